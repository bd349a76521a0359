/*
 * Drives the bone-animation editing panel of IKFKBoneAniForm. Selecting a node in the IK tree sets
 * the root bone and the engine preview bone. Checking or unchecking nodes in the bone tree adds or
 * deletes FK curves, after a confirmation before any delete. The curve editor copies selected
 * control points into a shared buffer and pastes them at the time cursor, inside history groups,
 * then pushes the timeline to the engine. The sliders for rotation, scale, post-scale and
 * translation are written with m_bEnableTransformBones switched off, and ClearAllData resets the
 * engine state, the trees and the actor reference before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class IKFKBoneAniForm : DevComponents.DotNetBar.Office2007Form, MovieEditor.DataLayer.IView
    {
        #region IK骨骼部分


        /// <summary>
        /// Keeps only one IK node checked: the old node is unchecked and its checkbox hidden, then
        /// the new node is checked and shown. After that its bone is applied as the root bone and
        /// as the engine preview bone.
        /// </summary>
        private void advTreeIk_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            if (advTreeIk.SelectedNode == null)
            {
                return;
            }
            if (m_curSelectedIKNode != null)
            {
                m_curSelectedIKNode.Checked = false;
                m_curSelectedIKNode.CheckBoxVisible = false;
            }
            m_curSelectedIKNode = advTreeIk.SelectedNode;
            m_curSelectedIKNode.Checked = true;
            m_curSelectedIKNode.CheckBoxVisible = true;

            labelX_RootBoneName.Text = "父骨骼: "+ m_curSelectedIKNode.Text;

            // The node's Tag must hold a boxed int entity id, or the unboxing cast throws
            // InvalidCastException; the node Name is used as the bone name.
            int nBoneEntityId = (int)m_curSelectedIKNode.Tag;
            string strBoneName = m_curSelectedIKNode.Name;
            SetRootBone(strBoneName, nBoneEntityId);
            CommandHelper.SetActorBonePreviewBone(nBoneEntityId);
        }

        /// <summary>
        /// Empties only the four edit-data maps; the trees, the FK bone info and the actor are left
        /// as they are.
        /// </summary>
        public void ClearAllEditData()
        {
            m_MapFkBoneEditData.Clear();
            m_MapFkBoneScaleEditData.Clear();
            m_mapBonePostScaleEditData.Clear();
            m_mapFKBoneTranslationEditData.Clear();
        }
        /// <summary>
        /// Resets the engine side first (passes -1 as the preview bone and sets normal bone
        /// visibility), then empties every tree and the FK bone info, and releases the actor last.
        /// </summary>
        public void ClearAllData()
        {
            CommandHelper.SetActorBonePreviewBone(-1);
            CommandHelper.SetActorBonesVisible(ENUM_BONE_PLACEMENT_VISIBLE.ENUM_BPV_NORMAL_VISIBLE);//需要关闭
            // If the box was checked, this raises checkBoxShowBones_CheckedChanged, which sends
            // the same normal-visibility value again.
            checkBoxShowBones.Checked = false;
            //骨骼列表
            ClearAllIkBoneNode();
            advTreeIk.Nodes.Clear();
            //FK
            advTreeFK.Nodes.Clear();
            m_CurrentFKBoneInfo = null;
            m_mapFKBoneInfo.Clear();

            advTreeBone.Nodes.Clear();
            // The selection is cleared explicitly as well as the node collection, so no stale
            // selected node stays referenced.
            advTreeBone.SelectedNode = null;
            advTreeBone.SelectedNodes.Clear();

            advTreeFKScale.Nodes.Clear();


            // The actor is made selectable again while m_Actor is still set; the null assignment
            // below must stay after this.
            if (m_Actor != null)
            {
                CommandHelper.SetSelectable(m_Actor.MovieObject.ID, true);
            }

            m_Actor = null;
        }
        /// <summary>
        /// Bones are hidden before ClearAllData, because ClearAllData sets m_Actor to null. After
        /// that the form stops listening to PlotDataManager and the editing flag in EditorConfig is
        /// cleared.
        /// </summary>
        private void IKFKBoneAniForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (m_Actor != null)
            {
                CommandHelper.ShowBone(m_Actor.MovieObject.ID, false);
            }
            ClearAllData();
            //去除监听者
            MovieEditor.DataLayer.PlotDataManager.Instance.RemoveView(this);

            EditorConfig.Instance.BoneAniEditing = false;
        }
        /// <summary>
        /// Works on the root line of the current line rather than on the line itself, so a whole IK
        /// entry is deleted even when one of its sub-lines is current. Nothing happens if there is
        /// no current line or no root line.
        /// </summary>
        private void button_DelIK_Click(object sender, EventArgs e)
        {
            if (m_CurrentLine == null)
                return;

            var rootLine = GetRootLine(m_CurrentLine);
            if (rootLine == null)
                return;

            if (MessageBox.Show("确定要删除 " + rootLine.Name + "的IK数据？", "提示！", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // The root line's Data must be a KTimeLineBase. Its name is read here because the
                // line is removed from the editor and the timeline next.
                MovieEditor.TimeLine.KTimeLineBase data = rootLine.Data as MovieEditor.TimeLine.KTimeLineBase;
                String strName = data.Name;

                // The order is: the curve editor, then the IK timeline, then the engine update
                // from the changed timeline, then the tree node. The whole IK tree is emptied at
                // the end.
                CurveDataEdit.RemoveLine(rootLine.ID);
                m_IKBoneTimeline.RemoveSubLine(data);
                UpdateLineDataToEngine(m_IKBoneTimeline);

                RemoveIKBoneNode(strName);//removeFromTree

                advTreeIk.Nodes.Clear();
            }
        }

        #endregion

        #region 动作列表



        /// <summary>
        /// The selected node's Tag must be a ResourcePack.KResourceInfo. Its Path is played once on
        /// the current actor, so m_Actor must be set when this fires.
        /// </summary>
        private void advTreeAni_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            if (advTreeAni.SelectedNode == null)
                return;


            String strFile = ((ResourcePack.KResourceInfo)advTreeAni.SelectedNode.Tag).Path;

            CommandHelper.PreViewObjAnimation(m_Actor.MovieObject.ID, strFile, ANIMATIONPLAYMODE.ONCE,1.0f,0,0);
        }

        #endregion

        #region CurveEdit

        /// <summary>
        /// Handles WPF key-up events from the curve editor. Delete moves the time shaft, while C
        /// and V copy and paste only when Ctrl is held at the moment the key is released.
        /// </summary>
        private void CurveDataEditor_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(e.Key == System.Windows.Input.Key.Delete)
            {
                int curFrame = CurveDataEdit.TimeShaftCursorFrame - 1;//动作有偏移

                // With the cursor at frame 10, frame 9 is sent to ChangeTimeShaft together with
                // true.
                MovieEditor.DataLayer.PlotDataManager.Instance.ChangeTimeShaft(this, curFrame,true);
            }
            else if(e.Key == System.Windows.Input.Key.C)
            {
                if(Helper.IsCtrlPressed())
                {
                    CurveDataEditor_Copy();
                }
            }
            else if (e.Key == System.Windows.Input.Key.V)
            {
                if (Helper.IsCtrlPressed())
                {
                    CurveDataEditor_Paste();
                }
            }
        }

        /// <summary>
        /// Replaces the copy buffer with the currently selected control points. Each entry stores
        /// its frame, its Y value, its own line and its parent line ID. The order of the buffer
        /// matters, because paste measures every offset from the first entry.
        /// </summary>
        private void CurveDataEditor_Copy()
        {
            MovieEditor.History.KHistoryManager.Instance.BeginGroup("Copy");
            if (m_vCopiedLineControls.Count != 0)
            {
                m_vCopiedLineControls.Clear();	//若该数组有东西
            }

            // The loop runs over a new List built from the selection, not over the list
            // GetSelectedLineControler returns.
            foreach (CurveDataEditControlLib.Elements.LineControler lc in new List<CurveDataEditControlLib.Elements.LineControler>(curveDataEditWinFormControl1.CurrentCurveDataEditControl.GetSelectedLineControler()))
            {
                LineControlerInfo lcInfo = new LineControlerInfo();
                lcInfo.Frame = lc.Frame;
                lcInfo.Y = lc.Y;
                lcInfo.SelfLine = lc.Line;
                lcInfo.ParentLineID = lc.Line.Parent.ID;
                m_vCopiedLineControls.Add(lcInfo);
            }
            // The tip label reports how many points are now held in the buffer.
            label_TipCopy.Text = ("已复制控制点：" + m_vCopiedLineControls.Count.ToString() + "个");     
            MovieEditor.History.KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Pastes each buffered point at the time cursor, keeping its distance from the first
        /// buffered point. Points whose parent line no longer exists are skipped. The engine update
        /// and the end of the history group run even when the buffer is empty.
        /// </summary>
        private void CurveDataEditor_Paste()
        {
            MovieEditor.History.KHistoryManager.Instance.BeginGroup("Paste");
            if (m_vCopiedLineControls.Count != 0)
            {
                // Nothing can be pasted without at least one selected line, so the method returns
                // early here.
                if(m_SelectedLineIDs.Count==0)
                {
                    // The "Paste" history group is closed before returning.
                    MovieEditor.History.KHistoryManager.Instance.EndGroup();
                    return;
                }

                int nCurFrame = CurveDataEdit.TimeShaftCursorFrame;

                foreach (LineControlerInfo copyInfo in m_vCopiedLineControls)
                {
                    var parentline = CurveDataEdit.GetLine(copyInfo.ParentLineID);
                    if (parentline != null)
                    {
                        // This flag is reset for each key. It turns true only when exactly one
                        // line is selected and that line has as many sub-lines as the key's own
                        // parent line.
                        bool bSelectAll = false;
                        //仅选中一条骨骼
                        if (m_SelectedLineIDs.Count == 1) 
                        {
                            var parentlineSel = CurveDataEdit.GetLine(m_SelectedLineIDs[0]);
                            if (parentlineSel.SubLines.Count == parentline.SubLines.Count)
                            {
                                bSelectAll = true;
                            }
                        }

                        // Example: keys copied at frames 20 and 25 with the cursor at 100 give aim
                        // frames 100 and 105. The first key always lands on the cursor.
                        int relativeFrame = copyInfo.Frame - m_vCopiedLineControls[0].Frame;
                        int aimFrame = nCurFrame + relativeFrame;

                        CurveDataEditControlLib.Elements.Line aimLine =  copyInfo.SelfLine;

                        if (bSelectAll==true)
                        {
                            //选中了骨骼轨道，把轨道上对应的点Copy过去
                            int nRelativeSubLineID = GetRelativeSubLineID(copyInfo.SelfLine.ID, parentline.SubLines.Count);
                            // The sub-line is found by adding the offset to the selected line's
                            // ID. This relies on sub-line IDs following their parent's ID in
                            // blocks of subLineCount+1.
                            aimLine = CurveDataEdit.GetLine(m_SelectedLineIDs[0] + nRelativeSubLineID);
                        }
                        else
                        {
                            // Without a whole-track match, a key may only be pasted back onto its
                            // own line, and only if its parent line is selected. Otherwise that
                            // key is skipped.
                            if (!m_SelectedLineIDs.Contains(copyInfo.ParentLineID))
                            {
                                continue;
                            }
                            //选中了点
                        }
                        // Either maps the key onto the matching sub-line of the selected track, or
                        // puts it back on its own line at the new frame.
                        PasteLineControler(copyInfo, aimLine, aimFrame);
                    }
                }
            }
            UpdateCurTimeLineDataToEngine();
            MovieEditor.History.KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Writes the pasted value at the aim frame. If the line has no control point there, one is
        /// created and a frame key is added for it; otherwise the existing key's value is
        /// overwritten.
        /// </summary>
        void PasteLineControler(LineControlerInfo lineControlerToPaste, CurveDataEditControlLib.Elements.Line aimLine, int aimframe )
        {
            //计算新的偏移
            double d = lineControlerToPaste.Y;
            //查看该帧是否存在
            CurveDataEditControlLib.Elements.LineControler aimLc = aimLine.GetLineControlerByFrame(aimframe);
            if (aimLc == null)
            {
                // m_bEnableFrameKeyAdd is off only while AddLineControler runs. The frame key is
                // then added here explicitly through AddFrameKey.
                m_bEnableFrameKeyAdd = false;
                int newLcID = CurveDataEdit.AddLineControler(((CurveDataEditControlLib.Elements.BaseElement)aimLine).ID, aimframe, d);
                m_bEnableFrameKeyAdd = true;
                aimLc = CurveDataEdit.GetLineControler(newLcID);
                AddFrameKey(aimLc);
                ((MovieEditor.TimeLine.KFrameTimeLine)aimLc.Line.Data).AdjustFrameKey();
            }
            else
            {
                ModifyFrameKeyValue(aimLc, aimframe, d);
            }
        }

        /// <summary>
        /// 获取subline在父line下的ID
        /// </summary>
        /// <param name="subLineID"></param>
        /// <param name="subLineCount"></param>
        /// <returns></returns>
        int GetRelativeSubLineID(int subLineID, int subLineCount)
        {
            // Example with 3 sub-lines: blocks are 4 IDs long (root line plus 3), so sub-line ID 7
            // gives (7-1)%4 = 2 and ID 6 gives 1.
            return (subLineID - 1) % (1+subLineCount);//1是rootline（动作Line）
        }
        #endregion

        #region 外部调用
        /// <summary>
        /// Polls for a deferred refresh request. When one is pending it marks the frame range,
        /// re-applies the current editor mode with true, and then clears the flag so the refresh
        /// runs once per request.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_RefreshCurveControl)
            {
                CurveDataEdit.MarkRegion(m_nStartFrame, m_nEndFrame);
                SwitchEditorMode(m_EditorMode, true);
                m_RefreshCurveControl = false;
            }
        }

        #endregion

        #region FK骨骼处理
        /// <summary>
        /// Unchecking a bone that has FK data asks before deleting its line. Declining re-checks
        /// the node and returns. Checking a bone that has no FK entry yet adds one, and re-checking
        /// a bone that already has FK data does nothing.
        /// </summary>
        void AddOrDelBoneFKByNodeCheckState(DevComponents.AdvTree.Node node)
        {
            //AdvTree有一个BUG，用check控制checkbox时，会导致reload，它本身会触发AfterCheck。为了修C->R的Issue，这里只用ControlCheckBox做监听源

            if (!node.Checked)
            {
                if (CurMapBoneInfo.ContainsKey(node.Name))
                {
                    if (MessageBox.Show("确定要删除 " + node.Name + "的FK数据？", "提示！", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        var line = GetLineByBoneName(node.Name);
                        if (line != null)
                            DoDelBoneFK(line);
                    }
                    else
                    {
                        // If this re-check raises AfterCheck again, the node is now checked and
                        // the bone is still in the map, so that second call changes nothing.
                        node.CheckState = CheckState.Checked;
                        return;
                    }
                }
            }
            else
            {
                if (!CurMapBoneInfo.ContainsKey(node.Name))
                    DoAddBoneFK(node);
            }
        }
        /// <summary>
        /// Only senders that are AdvTree Nodes are handled. Bone selection handling is switched off
        /// while FK data is added or deleted, and switched back on afterwards.
        /// </summary>
        private void advTreeBone_AfterCheck(object sender, EventArgs e)
        {
            //AdvTree有一个BUG，用check控制checkbox时，会导致reload，它本身会触发AfterCheck。为了修C->R的Issue，这里只用ControlCheckBox做监听源
            DevComponents.AdvTree.Node oNode = sender as DevComponents.AdvTree.Node;
            if (oNode==null)
            {
                return;
            }
            m_bEnableBoneSelect = false;
            AddOrDelBoneFKByNodeCheckState(oNode);
            m_bEnableBoneSelect = true;
        }

        /// <summary>
        /// Flattens the whole bone tree and returns the checked nodes in the order the helper lists
        /// them.
        /// </summary>
        List<DevComponents.AdvTree.Node> GetCheckedBoneNode()
        {
            List<DevComponents.AdvTree.Node> listNode = new List<DevComponents.AdvTree.Node>();
            List<DevComponents.AdvTree.Node> listNodeAll = KAdvTreeHelper.GetAdvTreeAllNodes(advTreeBone.Nodes); //获得所有的骨骼节点
            foreach (DevComponents.AdvTree.Node node in listNodeAll)
            {
                if (node.Checked)
                {
                    listNode.Add(node);
                }
            }
            return listNode;
        }

        /// <summary>
        /// Flattens the given tree and returns its selected nodes; an empty list means that nothing
        /// is selected.
        /// </summary>
        List<DevComponents.AdvTree.Node> GetSelectedBoneNode(DevComponents.AdvTree.AdvTree tree, bool bAddToSelectedBoneIDs=false)
        {
            List<DevComponents.AdvTree.Node> listNode = new List<DevComponents.AdvTree.Node>();
            List<DevComponents.AdvTree.Node> listNodeAll = KAdvTreeHelper.GetAdvTreeAllNodes(tree.Nodes); //获得所有的骨骼节点
            foreach (DevComponents.AdvTree.Node node in listNodeAll)
            {
                if (node.IsSelected )
                {
                    listNode.Add(node);
                }
            }
            return listNode;

        }
        /// <summary>
        /// Bones without FK info are skipped, so the returned list can be shorter than
        /// m_SelectedBoneNodeWithTrack.
        /// </summary>
        List<int> GetSelectedLineIDByBoneNode()
        {
            List<int> listLineID = new List<int>();
            foreach(DevComponents.AdvTree.Node node in m_SelectedBoneNodeWithTrack)
            {
                if (CurMapBoneInfo.ContainsKey(node.Name))
                {
                    var boneInfo = CurMapBoneInfo[node.Name];
                    listLineID.Add(boneInfo.nLineId);
                }
            }
            return listLineID;
        }//获得骨骼节点对应的LineID

        /// <summary>
        /// Rebuilds m_SelectedBoneIDs from nothing on each call, using bone indices rather than
        /// line IDs, and sends the whole list to the engine.
        /// </summary>
        void SetSelectedBoneIDToEngineByBoneNode()
        {
            m_SelectedBoneIDs.Clear();
            foreach (DevComponents.AdvTree.Node node in m_SelectedBoneNodeWithTrack)
            {
                if (CurMapBoneInfo.ContainsKey(node.Name))
                {
                    var boneInfo = CurMapBoneInfo[node.Name];
                    m_SelectedBoneIDs.Add(boneInfo.nBoneIndex);
                }
            }

            CommandHelper.SetActorBoneSelectedIDs(m_SelectedBoneIDs);
        }//将选择的骨骼ID列表传入引擎

        /// <summary>
        /// Only ever sets Checked to true for bones that have FK info; nodes that are already
        /// checked are never unchecked here.
        /// </summary>
        void SetBoneNodeCheckState()
        {
            List<DevComponents.AdvTree.Node> listNodeAll = KAdvTreeHelper.GetAdvTreeAllNodes(advTreeBone.Nodes); //获得所有的骨骼节点

            foreach (DevComponents.AdvTree.Node node in listNodeAll)
            {
                if (CurMapBoneInfo.ContainsKey(node.Name))
                {
                    node.Checked = true; 
                }
            }

        }
        /// <summary>
        /// Returns null when the bone has no FK info or when the editor has no line with the stored
        /// ID.
        /// </summary>
        CurveDataEditControlLib.Elements.Line GetLineByBoneName(string strBoneName)
        {
            CurveDataEditControlLib.Elements.Line lineBone = null;
            if (CurMapBoneInfo.ContainsKey(strBoneName))
            {
                var boneInfo = CurMapBoneInfo[strBoneName];
                lineBone = CurveDataEdit.GetLine(boneInfo.nLineId);

            }
            return lineBone;
        }

        /// <summary>
        /// Gathers the line IDs of every node in the current tree that has FK info, and unchecks
        /// all of them in the curve data tree view in a single call.
        /// </summary>
        void UnSelectAllLine()
        {
            List<int> listLineID = new List<int>();
            List<DevComponents.AdvTree.Node> listNodeAll = KAdvTreeHelper.GetAdvTreeAllNodes(CurAdvTree.Nodes); //获得所有的骨骼节点
            foreach (DevComponents.AdvTree.Node node in listNodeAll)
            {
                if (CurMapBoneInfo.ContainsKey(node.Name))
                {
                    var boneInfo = CurMapBoneInfo[node.Name];
                    listLineID.Add(boneInfo.nLineId);
                }
            }
            CurveDataManage.SetTreeViewItemChecked(listLineID, false);
        }

        /// <summary>
        /// 添加已选择骨骼的FK曲线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX_AddSelectedBoneFK_Click(object sender, EventArgs e)
        {
            List<DevComponents.AdvTree.Node> listNodeChecked = GetCheckedBoneNode();
            // Stops early when no bone is checked in the tree.
            if (listNodeChecked.Count <= 0)
            {
                MessageBox.Show("请先勾选要添加FKBone的骨骼！");
                return;
            }
            foreach (var node in listNodeChecked)
            {
                string strBoneName = node.Name;
                // Bones that already have FK data are reported one message each and skipped; the
                // rest are still added.
                if (CurMapBoneInfo.ContainsKey(strBoneName))
                {
                    MessageBox.Show("骨骼" + strBoneName + "已存在FK列表中！");
                    continue;
                }
                DoAddBoneFK(node);
            }
        }

        private void btn_RotXReset_Click(object sender, EventArgs e)
        {
            slider_RotX.Value = 0;
        }

        private void btn_RotYReset_Click(object sender, EventArgs e)
        {
            slider_RotY.Value = 0;
        }

        private void btn_RotZReset_Click(object sender, EventArgs e)
        {
            slider_RotZ.Value = 0;
        }


        /// <summary>
        /// Checked means always-visible bones; unchecked goes back to normal visibility.
        /// </summary>
        private void checkBoxShowBones_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.SetActorBonesVisible(checkBoxShowBones.Checked ? ENUM_BONE_PLACEMENT_VISIBLE.ENUM_BPV_ALWAYS_VISIBLE : ENUM_BONE_PLACEMENT_VISIBLE.ENUM_BPV_NORMAL_VISIBLE);
        }

        /// <summary>
        /// Each scale axis slider runs ScaleBones on every value change, including changes made by
        /// the reset buttons.
        /// </summary>
        private void slider_ScaleX_ValueChanged(object sender, EventArgs e)
        {

            ScaleBones();
        }

        private void slider_ScaleY_ValueChanged(object sender, EventArgs e)
        {

            ScaleBones();
        }


        private void slider_ScaleZ_ValueChanged(object sender, EventArgs e)
        {
            ScaleBones();
        }

        /// <summary>
        /// Scale sliders reset to 100, not 0, in line with the 100 defaults in InitCurSliderValue.
        /// </summary>
        private void btn_ScaleXReset_Click(object sender, EventArgs e)
        {
            slider_ScaleX.Value = 100;
        }

        private void btn_ScaleYReset_Click(object sender, EventArgs e)
        {
            slider_ScaleY.Value = 100;
        }

        private void btn_ScaleZReset_Click(object sender, EventArgs e)
        {
            slider_ScaleZ.Value = 100;
        }

        private void slider_PostScale_ValueChanged(object sender, EventArgs e)
        {
            PostScaleBones();
        }

        private void slider_Translation_ValueChanged(object sender, EventArgs e)
        {

            TranslateBones();
        }


        #endregion


        #region 模式

        /// <summary>
        /// Sets the sliders of the current mode to neutral values: 0 for rotation and translation,
        /// 100 on every axis for both scale modes. The IK modes leave the sliders unchanged.
        /// </summary>
        void InitCurSliderValue()
        {
            switch (m_EditorMode)
            {
                case ENUM_BONE_EDIT_MODE.IKGoalPos:
                    break;

                case ENUM_BONE_EDIT_MODE.IKGoalQuat:
                    break;

                case ENUM_BONE_EDIT_MODE.FKRotation:
                    {
                        float3 rot = new float3();
                        UpdateSliderFKRotation(rot);
                    }

                    break;
                case ENUM_BONE_EDIT_MODE.FKScale:
                    {
                        float3 scale = new float3();
                        scale.x = 100;
                        scale.y = 100;
                        scale.z = 100;

                        UpdateSliderFKScale(scale);
                    }
                    break;

                case ENUM_BONE_EDIT_MODE.PostScale:
                    {
                        float3 scale = new float3();
                        scale.x = 100;
                        scale.y = 100;
                        scale.z = 100;

                        UpdateSliderPostScale(scale);
                    }
                    break;
                case ENUM_BONE_EDIT_MODE.FKTranslation:
                    {
                        float3 trans = new float3();
                        UpdateSliderFKTranslation(trans);
                    }
                    break;
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Sends engine values to the sliders of the current mode only; the IK modes and any other
        /// mode are ignored.
        /// </summary>
        void UpdateCurSliderValue(float3 f3)
        {
            switch (m_EditorMode)
            {
                case ENUM_BONE_EDIT_MODE.IKGoalPos:
                    break;

                case ENUM_BONE_EDIT_MODE.IKGoalQuat:
                    break;

                case ENUM_BONE_EDIT_MODE.FKRotation:

                    UpdateSliderFKRotation(f3);
                    break;
                case ENUM_BONE_EDIT_MODE.FKScale:

                    UpdateSliderFKScale(f3);
                    break;

                case ENUM_BONE_EDIT_MODE.PostScale:
                    {
                        UpdateSliderPostScale(f3);
                    }
                    break;
                case ENUM_BONE_EDIT_MODE.FKTranslation:
                    UpdateSliderFKTranslation(f3);
                    break;
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// m_bEnableTransformBones is false while the three sliders are written, so their
        /// ValueChanged handlers run with the flag off. The float-to-int cast drops the fraction,
        /// for example 12.7 becomes 12 and -3.9 becomes -3.
        /// </summary>
        void UpdateSliderFKRotation(float3 f3)
        {
            m_bEnableTransformBones = false;

            slider_RotX.Value = (int)f3.x;
            slider_RotY.Value = (int)f3.y;
            slider_RotZ.Value = (int)f3.z;

            m_bEnableTransformBones = true;
        }

        void UpdateSliderFKScale(float3 f3)
        {
            m_bEnableTransformBones = false;

            slider_ScaleX.Value = (int)f3.x;
            slider_ScaleY.Value = (int)f3.y;
            slider_ScaleZ.Value = (int)f3.z;

            m_bEnableTransformBones = true;
        }

        void UpdateSliderPostScale(float3 f3)
        {
            m_bEnableTransformBones = false;
            slider_PostScaleX.Value = (int)f3.x;
            slider_PostScaleY.Value = (int)f3.y;
            slider_PostScaleZ.Value = (int)f3.z;

            m_bEnableTransformBones = true;
        }

        void UpdateSliderFKTranslation(float3 f3)
        {
            m_bEnableTransformBones = false;
            slider_TranslationX.Value = (int)f3.x;
            slider_TranslationY.Value = (int)f3.y;
            slider_TranslationZ.Value = (int)f3.z;

            m_bEnableTransformBones = true;
        }
        /// <summary>
        /// Copies the combined value to all three axes with the flag off, then calls ScaleBones
        /// once with the flag back on.
        /// </summary>
        private void slider_ScaleXYZ_ValueChanged(object sender, EventArgs e)
        {
            m_bEnableTransformBones = false;

            slider_ScaleX.Value = slider_ScaleXYZ.Value;
            slider_ScaleY.Value = slider_ScaleXYZ.Value;
            slider_ScaleZ.Value = slider_ScaleXYZ.Value;

            m_bEnableTransformBones = true;
            ScaleBones();
        }

        /// <summary>
        /// Runs only while track-linked bone selection is enabled. It adds the node at most once,
        /// then recomputes with normal bone selection switched off.
        /// </summary>
        private void CurAdvTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            if (CurAdvTree.SelectedNode == null)
            {
                return;
            }
            if (!m_bEnableBoneSelectWithTrackSelect)
            {
                return;
            }
            m_bEnableBoneSelect = false;
            if (!m_SelectedBoneNodeWithTrack.Contains(e.Node))
            {
                m_SelectedBoneNodeWithTrack.Add(e.Node);
            }
            AfterFKBoneNodesWithTrackSelect();
            m_bEnableBoneSelect = true;
        }

        private void CurAdvTree_AfterNodeDeselect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            if (!m_bEnableBoneSelectWithTrackSelect)
            {
                return;
            }
            // Removing a node that is not in the list does nothing, but the recompute still runs.
            m_SelectedBoneNodeWithTrack.Remove(e.Node);
            AfterFKBoneNodesWithTrackSelect(); 
        }
        #endregion

        private void btn_ScaleXYZReset_Click(object sender, EventArgs e)
        {
            // Resetting the combined slider to 100 raises slider_ScaleXYZ_ValueChanged, which
            // resets all three axes.
            slider_ScaleXYZ.Value = 100;
        }

        /// <summary>
        /// Follows the same pattern as the combined scale slider, but calls PostScaleBones.
        /// </summary>
        private void slider_PostScaleXYZ_ValueChanged(object sender, EventArgs e)
        {
            m_bEnableTransformBones = false;

            slider_PostScaleX.Value = slider_PostScaleXYZ.Value;
            slider_PostScaleY.Value = slider_PostScaleXYZ.Value;
            slider_PostScaleZ.Value = slider_PostScaleXYZ.Value;

            m_bEnableTransformBones = true;
            PostScaleBones();
        }

        private void button_PostScaleX_Click(object sender, EventArgs e)
        {
            slider_PostScaleX.Value = 100;
        }

        private void button_PostScaleY_Click(object sender, EventArgs e)
        {
            slider_PostScaleY.Value = 100;
        }

        private void button_PostScaleZ_Click(object sender, EventArgs e)
        {
            slider_PostScaleZ.Value = 100;
        }

        private void button_ResetPostScaleXYZ_Click(object sender, EventArgs e)
        {
            slider_PostScaleXYZ.Value = 100;
        }

        private void button_ResetTranslationX_Click(object sender, EventArgs e)
        {
            slider_TranslationX.Value = 0;
        }

        private void button_ResetTranslationY_Click(object sender, EventArgs e)
        {
            slider_TranslationY.Value = 0;

        }

        private void button_ResetTranslationZ_Click(object sender, EventArgs e)
        {
            slider_TranslationZ.Value = 0;
        }

        /// <summary>
        /// The cell's Tag must be a boxed int bone index. The change is applied only when it
        /// matches the current FK bone, so m_CurrentFKBoneInfo must not be null; ClearAllData sets
        /// it to null.
        /// </summary>
        private void advTreeFK_AfterCheck(object sender, DevComponents.AdvTree.AdvTreeCellEventArgs e)
        {
            //如果cell指向的绑定还存在的话，设置骨骼的覆盖属性

            var nBoneIndex = (int)e.Cell.Tag;
            var bEnableCover = e.Cell.Checked;

            var strBoneName = m_CurrentFKBoneInfo.boneName;

            if (m_CurrentFKBoneInfo.nBoneIndex != nBoneIndex)
                return;
            // The cover map is keyed by bone name and upserted, so repeated toggles overwrite the
            // same entry.
            if(m_mapFKBoneCover.ContainsKey(strBoneName))
            {
                m_mapFKBoneCover[strBoneName] = bEnableCover;
            }
            else
            {
                m_mapFKBoneCover.Add(strBoneName, bEnableCover);
            }
            if(bEnableCover)
            {
                CommandHelper.EnableBoneCover(nBoneIndex);
            }
            else
            {
                CommandHelper.DisableBoneCover(nBoneIndex);
            }
            // A new SerializableDictionary built from the map is passed as the action value,
            // instead of m_mapFKBoneCover itself.
            MovieEditor.DataLayer.SerializableDictionary<String, bool> mapClone = new MovieEditor.DataLayer.SerializableDictionary<String, bool>(m_mapFKBoneCover);

            MovieEditor.DataLayer.PlotDataManager.Instance.ChangeActionValue(this, m_nEditorActionId, EnumPropertyType.EPT_Action_Animation_EnableBoneCover, mapClone);
        }

        /// <summary>
        /// The toolbar buttons run the same copy and paste routines as Ctrl+C and Ctrl+V in the
        /// curve editor.
        /// </summary>
        private void button_CopyLineControl_Click(object sender, EventArgs e)
        {
            CurveDataEditor_Copy();
        }

        private void button_PasteLineControl_Click(object sender, EventArgs e)
        {
            CurveDataEditor_Paste();
        }

        #region Component Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, and the base class is
            // always called afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
