/*
 * Shows a character's bone animation timelines in a curve editor and keeps the two in sync. Each
 * bone timeline becomes a container line with one leaf line per channel, and each frame key
 * becomes a line controller placed at the key's frame plus m_nStartFrame. When a controller
 * changes or is added, its values are copied back into a KFrameKey and the channel's FrameData is
 * resampled over m_nStartFrame to m_nEndFrame. The form also rebuilds the bone trees when the mode
 * or the set of edited bones changes, sends slider values to the engine through CommandHelper and
 * keeps a per-bone record of them, and pushes the root timeline to PlotDataManager.
 * m_bEnableFrameKeyAdd, m_bEnableCurrentLineChanged and m_bClearLines are set around calls into
 * CurveDataEdit and then reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.AdvTree;
using CurveDataEditControlLib;
using CurveDataEditControlLib.LineController;
using CurveDataEditControlLib.Elements;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using MovieEditor.EVENTS;
using MovieEditor.History;
using MovieEditorControllers;
using MovieEngineCLR;
using CurveDataManageControlLib;

namespace MovieEditor
{
    public partial class IKFKBoneAniForm : DevComponents.DotNetBar.Office2007Form, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// Builds a root container line for one bone timeline, named through GetBoneReadableName.
        /// Its Data points back at the timeline. Under it, one leaf line is made per channel
        /// timeline and one controller per stored key. Example: a key with nFrame 5 and
        /// m_nStartFrame 100 becomes a controller at frame 105; OnChangeFrameKey and AddFrameKey
        /// subtract the offset again.
        /// </summary>
        private void AddCurveLineBase(MovieEditor.TimeLine.KTimeLineBase _Line)
        {
            // The container's ID is stored in _Line.LineID, which RefreshCurPanel and DoAddBoneFK
            // later use to select the line.
            int nLine = CurveDataEdit.AddLine(false);        // container line
            _Line.LineID = nLine;

            int lineID = -1;
            CurveDataEditControlLib.Elements.Line lineContainer = CurveDataEdit.GetLine(nLine);
            lineContainer.Name = EditorConfig.Instance.GetBoneReadableName(_Line.Name);
            lineContainer.Data = (_Line);

            foreach (MovieEditor.TimeLine.KFrameTimeLine timelimeLeafNode in _Line.TimeLines)
            {
                lineID = CurveDataEdit.AddLine(lineContainer, true);      // leaf line
                // The leaf line ID is kept in the channel timeline's Tag, so the timeline can be
                // matched to its curve later.
                timelimeLeafNode.Tag = lineID;
                CurveDataEditControlLib.Elements.Line lineTemp = CurveDataEdit.GetLine(lineID);
                lineTemp.Data = (timelimeLeafNode);
                lineTemp.Name = timelimeLeafNode.Name;

                foreach (KFrameKey kfk in timelimeLeafNode.FrameKeys)
                {
                    int nFrame = kfk.nFrame + m_nStartFrame;

                    // The flag is cleared only for the duration of this one AddLineControler call
                    // and is set back right after.
                    m_bEnableFrameKeyAdd = false;
                    int controlerID = CurveDataEdit.AddLineControler(lineTemp.ID, nFrame, (double)(kfk.Y));
                    m_bEnableFrameKeyAdd = true;

                    // kfk.ID ties the stored key to its controller. Data links on both sides let
                    // later edits find the KFrameKey again.
                    kfk.ID = controlerID;
                    CurveDataEditControlLib.Elements.LineControler frameKeyControler = CurveDataEdit.GetLineControler(controlerID);
                    // When GetLineControler returns null, the key still keeps the new ID, but its
                    // line type, data link and tangent handles are not set.
                    if(frameKeyControler != null)
                    {
                        frameKeyControler.LineType = kfk.lineType;
                        frameKeyControler.Data = (kfk);
                        // Places the controller's tangent handles at the stored control points, so
                        // the curve shape matches the saved key.
                        frameKeyControler.LeftCurveAdjustor.MoveTo(kfk.ControlPoint1, false);
                        frameKeyControler.RightCurveAdjustor.MoveTo(kfk.ControlPoint2, false);
                    }
                }
            }
        }

        /// <summary>
        /// KTimeLineIKBone
        /// </summary>
        /// <param name="_Line"></param>
        private void AddCurveLineIKBone(MovieEditor.TimeLine.KTimeLineIKBone _Line)
        {
            // The IK bone timeline gets no line of its own. Only its direct sub-lines are added,
            // each through the single-argument AddCurveLine.
            foreach (MovieEditor.TimeLine.KTimeLineBase child in _Line.SubLines)
            {
                AddCurveLine(child);
            }
        }

        /// <summary>
        /// Works like AddCurveLineBase, but it nests the new container under the existing line
        /// nLine and uses the raw timeline name instead of the readable name. If nLine is not
        /// found, it returns without creating anything and leaves _Line.LineID unchanged.
        /// </summary>
        public void AddCurveLine(int nLine, MovieEditor.TimeLine.KTimeLineBase _Line)
        {
            // 获取 lineParent
            CurveDataEditControlLib.Elements.Line lineParent = CurveDataEdit.GetLine(nLine);
            if (lineParent == null)
            {
                return;
            }

            int nLine2 = CurveDataEdit.AddLine(lineParent, false);       // container line
            _Line.LineID = nLine2;

            int lineID = -1;
            CurveDataEditControlLib.Elements.Line lineContainer = CurveDataEdit.GetLine(nLine2);
            lineContainer.Name = _Line.Name;
            lineContainer.Data = (_Line);

            foreach (MovieEditor.TimeLine.KFrameTimeLine _TimeLine in _Line.TimeLines)
            {
                lineID = CurveDataEdit.AddLine(lineContainer, true);      // leaf line

                _TimeLine.Tag = lineID;

                CurveDataEditControlLib.Elements.Line l1 = CurveDataEdit.GetLine(lineID);
                l1.Data = (_TimeLine);
                l1.Name = _TimeLine.Name;

                foreach (KFrameKey kfk in _TimeLine.FrameKeys)
                {
                    // The same frame offset as in AddCurveLineBase applies: the stored key frame
                    // plus m_nStartFrame gives the editor frame.
                    int nFrame = kfk.nFrame + m_nStartFrame;
                    m_bEnableFrameKeyAdd = false;
                    int controlerID = CurveDataEdit.AddLineControler(l1.ID, nFrame, (double)(kfk.Y));
                    m_bEnableFrameKeyAdd = true;

                    kfk.ID = controlerID;

                    CurveDataEditControlLib.Elements.LineControler l2 = CurveDataEdit.GetLineControler(controlerID);
                    l2.LineType = kfk.lineType;
                    l2.Data = (kfk);
                    l2.LeftCurveAdjustor.MoveTo(kfk.ControlPoint1, false);
                    l2.RightCurveAdjustor.MoveTo(kfk.ControlPoint2, false);
                }
            }
        }

        /// <summary>
        /// Moves the controller first, then copies its new state back into the key and the sampled
        /// curve. Callers therefore need no separate sync step.
        /// </summary>
        private void ModifyFrameKeyValue(CurveDataEditControlLib.Elements.LineControler lineControler, int nFrame, double fValue)
        {
            lineControler.MoveTo(nFrame, fValue);

            OnChangeFrameKey(lineControler);
        }

        /// <summary>
        /// Converts the editor frame back to a timeline-relative frame; for example, controller
        /// frame 105 with m_nStartFrame 100 is stored as 5. The controller's Data must be a
        /// KFrameKey and its line's Data a KFrameTimeLine, as set by AddCurveLine* or AddFrameKey.
        /// Otherwise the as-casts give null and the assignments throw.
        /// </summary>
        private void OnChangeFrameKey(CurveDataEditControlLib.Elements.LineControler lineControler)
        {
            KFrameKey pFrameKey = (lineControler.Data as KFrameKey);
            pFrameKey.Y = lineControler.Y;
            pFrameKey.Frame = lineControler.Frame - m_nStartFrame;
            pFrameKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            pFrameKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            pFrameKey.lineType = lineControler.LineType;
  
            (lineControler.Line.Data as KFrameTimeLine).FrameData = lineControler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
        }

        /// <summary>
        /// Returns the current value of one channel, chosen by the channel's Index into the x, y, z
        /// triple, so Index must be 0 to 2. Lines whose Data is not a channel timeline give 0.
        /// </summary>
        private double GetKeyValue(CurveDataEditControlLib.Elements.Line _Line)
        {
            if (!(_Line.Data is MovieEditor.TimeLine.KFrameTimeLine))
            {
                return 0.0;
            }
            MovieEditor.TimeLine.KFrameTimeLine _FrameTimeLine = (_Line.Data as MovieEditor.TimeLine.KFrameTimeLine);
            int nIndex = _FrameTimeLine.Index;
            MovieEditor.TimeLine.KTimeLineBase parent = _FrameTimeLine.Parent;
            float[] curValues = { 0.0f, 0.0f, 0.0f };
            // In IK mode, the value comes from the engine's relative bone position for the
            // selected IK element. If that element is not found, the result is 0.
            if (m_EditorMode == ENUM_BONE_EDIT_MODE.IKRotation)
            {
                // IK 编辑
                string strBoneName = parent.Name;
                MovieEditor.DataLayer.KElement element = MovieEditor.DataLayer.PlotDataManager.Instance.GetElement(m_nSelectedIKBoneNodeId);
                if (element == null)
                {
                    return 0.0;
                }
                
                float3 boneRelativePos = CommandHelper.GetActorBoneRelativePos(element.MovieObject.ID);
                curValues[0] = boneRelativePos.x;
                curValues[1] = boneRelativePos.y;
                curValues[2] = boneRelativePos.z;
            }
            else if (m_EditorMode != ENUM_BONE_EDIT_MODE.FKRotation || _Line.Name != "")
            {
                float3 boneTransform = CurMapBoneEditData[parent.Name];

                curValues[0] = boneTransform.x;
                curValues[1] = boneTransform.y;
                curValues[2] = boneTransform.z;
            }

            return curValues[nIndex];
        }

        /// <summary>
        /// 强制设置所有骨骼曲线图关键帧，使 IK 骨骼相对 FK 骨骼偏移量为初始值
        /// </summary>
        /// <param name="nFrame"></param>
        private void ForceSetKeyIK(CurveDataEditControlLib.Elements.Line _Line, int nFrame)
        {
            // Walks the line tree: container lines recurse into their sub-lines, and each leaf
            // line gets a key at nFrame set to GetKeyValue. Each recursive call has its own try,
            // so a leaf that throws reports in a message box and its siblings are still keyed.
            // uint.MaxValue means no IK bone is selected.
            try
            {
                if (m_nSelectedIKBoneNodeId == uint.MaxValue)
                {
                    return;
                }

                if (_Line.SubLines.Count != 0)
                {
                    foreach (CurveDataEditControlLib.Elements.Line item in _Line.SubLines)
                    {
                        ForceSetKeyIK(item, nFrame);
                    }

                    return;
                }

                double fValue = GetKeyValue(_Line);
                CurveDataEditControlLib.Elements.LineControler lineControler = _Line.GetLineControlerByFrame(nFrame);
                // When there is no key at nFrame, one is created and registered with AddFrameKey.
                // Otherwise the existing key is moved to the new value.
                if (lineControler == null)
                {
                    m_bEnableFrameKeyAdd = false;
                    int controlerID = CurveDataEdit.AddLineControler(_Line.ID, nFrame, fValue);
                    m_bEnableFrameKeyAdd = true;
                    lineControler = CurveDataEdit.GetLineControler(controlerID);
                    AddFrameKey(lineControler);
                }
                else
                {
                    ModifyFrameKeyValue(lineControler, nFrame, fValue);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("AnimationForm::ForceSetKeyIK :" + e.Message);
            }
        }

        /// <summary>
        /// Creates the data-side key for a controller made in the editor. It stores the frame
        /// relative to m_nStartFrame, attaches the key as the controller's Data, adds it to the
        /// leaf timeline and resamples FrameData. A null controller is ignored.
        /// </summary>
        private void AddFrameKey(CurveDataEditControlLib.Elements.LineControler lineControler)
        {
            if (lineControler == null)
            {
                return;
            }

            KFrameKey frameKey = new KFrameKey();
            frameKey.ID = lineControler.ID;
            frameKey.Frame = lineControler.Frame - m_nStartFrame;
            frameKey.Y = lineControler.Y;
            frameKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            frameKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            frameKey.lineType = lineControler.LineType;
            lineControler.Data = frameKey;

            KFrameTimeLine frameLine = (KFrameTimeLine)(lineControler.Line.Data);
            frameLine.AddFrameKey(frameKey);

            int nMaxframe = frameLine.MaxFrame;
            frameLine.FrameData = lineControler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
        }

        /// <summary>
        /// Adds default edit values for a bone only if it has none, so existing values are never
        /// overwritten. Rotation and translation start at 0, and both scale modes start at 100, the
        /// percent the scale sliders later divide by 100. Any other mode keeps default(float3),
        /// which is all zeros.
        /// </summary>
        private void InitEditData(string strBoneName)
        {
            if (CurMapBoneEditData.ContainsKey(strBoneName))
            {
                return;
            }

            float3 curEditVal = default(float3);
            if (m_EditorMode == ENUM_BONE_EDIT_MODE.FKRotation || m_EditorMode == ENUM_BONE_EDIT_MODE.FKTranslation)
            {
                curEditVal.x = 0.0f;
                curEditVal.y = 0.0f;
                curEditVal.z = 0.0f;
            }
            else if (m_EditorMode == ENUM_BONE_EDIT_MODE.FKScale || m_EditorMode == ENUM_BONE_EDIT_MODE.PostScale)
            {
                curEditVal.x = 100.0f;
                curEditVal.y = 100.0f;
                curEditVal.z = 100.0f;
            }
            CurMapBoneEditData[strBoneName] = curEditVal;
        }

        /// <summary>
        /// Rebuilds the curve view and the edit-bone tree from CurBoneTimeLine. It clears lines,
        /// bone info, tree nodes and all checks in advTreeBone first. The selected bone's name is
        /// captured before clearing, so the same bone can be reselected by name after the rebuild.
        /// </summary>
        private void RefreshCurPanel(bool bIsNeedClear = true)
        {
            int nSelectLineId = -1;
            string strSelectBoneName = string.Empty;
            if (m_CurrentFKBoneInfo != null)
            {
                strSelectBoneName = m_CurrentFKBoneInfo.boneName;
            }

            m_bClearLines = true;
            CurveDataEdit.ClearLine();
            m_bClearLines = false;

            CurMapBoneInfo.Clear();
            CurAdvTree.Nodes.Clear();

            foreach (DevComponents.AdvTree.Node checkedNode in advTreeBone.CheckedNodes)
            {
                checkedNode.Checked = false;
            }
            advTreeBone.CheckedNodes.Clear();

            // With no current bone timeline, the panel is left empty after clearing.
            if (CurBoneTimeLine == null)
            {
                return;
            }

            m_bEnableCurrentLineChanged = false;
            AddCurveLineIKBone(CurBoneTimeLine);
            m_bEnableCurrentLineChanged = true;

            foreach (MovieEditor.TimeLine.KTimeLineBase child in CurBoneTimeLine.SubLines)
            {
                DevComponents.AdvTree.Node node = advTreeBone.FindNodeByName(child.Name);
                if (node != null)
                {
                    // The bone tree node's Tag holds the bone index, unboxed as int. Because
                    // CurMapBoneInfo was just cleared, AddFKBoneNode takes its "new bone" path for
                    // each bone. That resets the bone's edit values and makes it the current bone.
                    DevComponents.AdvTree.Node cNode = CreateBoneEditNode(node);
                    CurAdvTree.Nodes.Add(cNode);
                    AddFKBoneNode(child.Name, (int)cNode.Tag, child.LineID);
                }

                // Runs for every sub-line, including bones without a tree node. For bones that
                // AddFKBoneNode already handled, it is a no-op because the entry already exists.
                InitEditData(child.Name);

                if (child.Name == strSelectBoneName)
                {
                    nSelectLineId = child.LineID;
                }
            }

            // If the previously selected bone is gone, the first sub-line is selected instead.
            if (nSelectLineId == -1 && CurBoneTimeLine.SubLines.Count > 0)
            {
                nSelectLineId = CurBoneTimeLine.SubLines[0].LineID;
            }

            if (nSelectLineId != -1)
            {
                m_bEnableCurrentLineChanged = false;
                CurveDataEdit.SetCurrentLine(nSelectLineId);
                m_bEnableCurrentLineChanged = true;

                DevComponents.AdvTree.Node selectNode = CurAdvTree.FindNodeByName(strSelectBoneName);
                CurAdvTree.SelectedNode = selectNode;
            }

            // These calls come last, after the lines and bone nodes exist again.
            UpdateFkEditDataByTimeShaft();
            SetBoneNodeCheckState();
        }

        #region IK
        private void EnterIKMode()
        {
            // Entering IK mode replaces the whole curve view with the IK bone timeline's lines.
            m_EditorMode = ENUM_BONE_EDIT_MODE.IKRotation;

            // 切换骨骼节点树到 IK 骨骼
            m_bClearLines = true;
            CurveDataEdit.ClearLine();
            m_bClearLines = false;

            if (m_IKBoneTimeline != null)
            {
                AddCurveLineIKBone(m_IKBoneTimeline);

                foreach (MovieEditor.TimeLine.KTimeLineBase child in m_IKBoneTimeline.SubLines)
                {
                    DevComponents.AdvTree.Node node = advTreeBone.FindNodeByName(child.Name);
                    // Each IK sub-line name must match a node in advTreeBone, because its Tag is
                    // unboxed directly as the bone index.
                    AddIKBoneNode(child.Name, (int)node.Tag, child.LineID);
                }

                if (m_IKBoneTimeline.SubLines.Count > 0)
                {
                    CurveDataEdit.SetCurrentLine(m_IKBoneTimeline.SubLines[0].LineID);
                }
            }
        }

        /// <summary>
        /// Bones not registered as IK bones, or missing from advTreeBone, are ignored. Otherwise,
        /// advTreeIk is rebuilt from the bone's parent chain, and the chain's root bone from
        /// m_IKBoneTimeline is selected in it.
        /// </summary>
        private void ChangeSelectedIKBone(string boneName)
        {
            if(!m_mapIkBoneInfo.ContainsKey(boneName))
            {
                return;
            }

            DevComponents.AdvTree.Node boneNode = advTreeBone.FindNodeByName(boneName);
            if (boneNode == null)
            {
                return;
            }

            FillIKBoneTree(boneNode.Parent);

            string strBoneRoot = m_IKBoneTimeline.GetRootBone(boneName);
            DevComponents.AdvTree.Node node = advTreeIk.FindNodeByName(strBoneRoot);
            if (node != null)
            {
                advTreeIk.SelectedNode = node;
            }
        }

        /// <summary>
        /// Copies the ancestor path of node into advTreeIk as a single branch. The walk stops
        /// before the top-level node, because it only adds nodes that have a parent; so a top-level
        /// or null node leaves the tree empty. Example: Root &gt; Spine &gt; Chest with node Chest
        /// collects Chest and Spine, then builds Spine &gt; Chest.
        /// </summary>
        private void FillIKBoneTree(DevComponents.AdvTree.Node node)
        {
            advTreeIk.Nodes.Clear();

            List<DevComponents.AdvTree.Node> curNodes = new List<Node>();

            if (node != null)
            {
                DevComponents.AdvTree.Node cur = node;
                while (cur.Parent != null)
                {
                    curNodes.Add(cur);

                    cur = cur.Parent;
                }
            }

            int n = curNodes.Count;
            if (n == 0)
            {
                return;
            }

            DevComponents.AdvTree.Node curProxyNode = null;
            // Iterates in reverse, so the highest collected ancestor becomes the top node and each
            // later node nests under the one before.
            for (int i = n - 1; i >= 0; i--)
            {
                DevComponents.AdvTree.Node curTreeNode = curNodes[i];

                if (curProxyNode == null)
                {
                    curProxyNode = new Node();
                    // Proxy nodes copy Name, Text and Tag, so FindNodeByName and the bone index
                    // still work on advTreeIk.
                    curProxyNode.Name = curTreeNode.Name;
                    curProxyNode.Text = curTreeNode.Text;
                    curProxyNode.Tag = curTreeNode.Tag;

                    advTreeIk.Nodes.Add(curProxyNode);
                }
                else
                {
                    Node childProxyNode = new Node();
                    childProxyNode.Name = curTreeNode.Name;
                    childProxyNode.Text = curTreeNode.Text;
                    childProxyNode.Tag = curTreeNode.Tag;

                    curProxyNode.Nodes.Add(childProxyNode);
                    curProxyNode = childProxyNode;
                }
            }

            // 展开所有节点
            advTreeIk.ExpandAll();
        }
        #endregion

        /// <summary>
        /// Climbs Parent links to the topmost timeline; a null input returns null. GetRootLine does
        /// the same for curve lines.
        /// </summary>
        private MovieEditor.TimeLine.KTimeLineBase GetRootTimeLine(MovieEditor.TimeLine.KTimeLineBase timeLine)
        {
            if (timeLine == null)
            {
                return null;
            }
            MovieEditor.TimeLine.KTimeLineBase root = timeLine;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            return root;
        }

        private CurveDataEditControlLib.Elements.Line GetRootLine(CurveDataEditControlLib.Elements.Line _Line)
        {
            if (_Line == null)
            {
                return null;
            }
            CurveDataEditControlLib.Elements.Line root = _Line;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            return root;
        }

        private void UpdateCurTimeLineDataToEngine()
        {
            UpdateLineDataToEngine(CurBoneTimeLine);
        }

        /// <summary>
        /// Only a root timeline (no Parent) is sent. Its usable range is first set to the current
        /// start and end frames, and its Tag must hold an EnumPropertyType. The data manager
        /// receives the result of Clone(), not the edited instance. Invalid state or a non-root
        /// timeline only shows a message box.
        /// </summary>
        private void UpdateLineDataToEngine(MovieEditor.TimeLine.KTimeLineBase timeLine)
        {
            if (!IsValid())
            {
                MessageBox.Show("m_nEditorActionId值无效！");
                return;
            }
            if (timeLine.Parent == null)
            {
                timeLine.UsefulRangeMin = m_nStartFrame;
                timeLine.UsefulRangeMax = m_nEndFrame;
                MovieEditor.EVENTS.EnumPropertyType parentType = (MovieEditor.EVENTS.EnumPropertyType)timeLine.Tag;

                MovieEditor.DataLayer.PlotDataManager.Instance.ChangeActionValue(this, m_nEditorActionId, parentType, timeLine.Clone(), true, false, true);
            }
            else
            {
                MessageBox.Show("无效！！不是根节点的 TimeLineBase");
            }

        }

        #region Tools
        /// <summary>
        /// Finds the first node in the whole bone tree whose Name matches. It adds FK for it before
        /// marking it checked; an unknown name does nothing.
        /// </summary>
        private void DoAddBoneFK(string boneName)
        {
            DevComponents.AdvTree.Node boneNode = null;
            foreach (DevComponents.AdvTree.Node node in KAdvTreeHelper.GetAdvTreeAllNodes(advTreeBone.Nodes))
            {
                if (node.Name == boneName)
                {
                    boneNode = node;
                    break;
                }
            }

            if (boneNode != null)
            {
                DoAddBoneFK(boneNode);
                boneNode.Checked = true;
            }
        }

        /// <summary>
        /// Makes a copy of a bone tree node for the edit-bone tree. Only in FKRotation mode is a
        /// check box shown. It starts checked only when m_mapFKBoneCover has the bone mapped to
        /// true.
        /// </summary>
        private DevComponents.AdvTree.Node CreateBoneEditNode(DevComponents.AdvTree.Node node)
        {
            DevComponents.AdvTree.Node cNode = new Node();
            cNode.FullRowBackground = true;
            cNode.Name = node.Name;
            cNode.Text = node.Text;
            cNode.Tag = node.Tag;

            if (m_EditorMode == ENUM_BONE_EDIT_MODE.FKRotation)
            {
                cNode.CheckBoxVisible = true;
                cNode.Tooltip = "选中 check box 表示当前骨骼数据覆盖现有的角色动画的骨骼数据";
                string boneName = node.Name;
                if(m_mapFKBoneCover.ContainsKey(boneName))
                {
                    if (m_mapFKBoneCover[boneName])
                    {
                        cNode.Checked = true;
                    }
                }
            }

            return cNode;
        }

        /// <summary>
        /// Adds one bone to the current edit set. A null node or a bone already in CurMapBoneInfo
        /// is ignored, so adding the same bone twice creates nothing.
        /// </summary>
        private void DoAddBoneFK(DevComponents.AdvTree.Node node)
        {
            if (node == null)
            {
                return;
            }

            string strBoneName = node.Name;

            if (CurMapBoneInfo.ContainsKey(strBoneName))
            {
                return;
            }

            // 添加 node 到 CurAdvTree
            DevComponents.AdvTree.Node newNode = CreateBoneEditNode(node);
            CurAdvTree.Nodes.Add(newNode);

            // 创建并添加新的时间线
            MovieEditor.TimeLine.KTimeLineXYZ line1 = new MovieEditor.TimeLine.KTimeLineXYZ();
            line1.Name = strBoneName;

            // Scale timelines start at 100 for every frame in the range. Example: start 10, end 70
            // gives 60 values per channel. The range needs m_nEndFrame at least m_nStartFrame,
            // since the array length comes from their difference.
            if (m_EditorMode == ENUM_BONE_EDIT_MODE.FKScale || m_EditorMode == ENUM_BONE_EDIT_MODE.PostScale)
            {
                int len = m_nEndFrame - m_nStartFrame;
                double[] values = new double[len];
                for (int i = 0; i < len; i++)
                {
                    values[i] = 100;
                }

                foreach (MovieEditor.TimeLine.KFrameTimeLine timeline in line1.TimeLines)
                {
                    timeline.FrameData = values;
                }
            }

            CurBoneTimeLine.AddSubLine(line1, "null");

            InitCurSliderValue();

            // CurveDataEdit
            m_bEnableCurrentLineChanged = false;
            // AddFKBoneNode and SetCurrentLine read line1.LineID, so they run after the curve line
            // is added.
            AddCurveLine(line1);
            m_bEnableCurrentLineChanged = true;

            AddFKBoneNode(strBoneName, (int)(node.Tag), line1.LineID);

            CurveDataEdit.SetCurrentLine(line1.LineID);

            CommandHelper.SetActorBonePreviewBone((int)(node.Tag));

            // Engine FK is switched on when any of the three FK maps has entries, and post
            // transform when the post-scale map has entries.
            if (m_mapFKBoneInfo.Count > 0 || m_mapFKBoneScaleInfo.Count > 0 || m_mapFKBoneTranslationInfo.Count > 0)
			{
				CommandHelper.EnableFKToActorBone(true);
			}

            if (m_mapBonePostScaleInfo.Count > 0)
            {
                CommandHelper.EnablePostTransformToActorBone(true);
            }
        }

        /// <summary>
        /// Only shows a notice. Adding a bone's FK is now done by checking the bone in the left
        /// bone tree.
        /// </summary>
        private void buttonX_AddBoneFK_Click(object sender, EventArgs e)
        {
            MessageBox.Show("此功能已改为在左侧骨骼列表中“勾选”对应的骨骼操作。\n例如要添加“胸椎”骨骼的FK，只需要使其成为勾选状态：\n√胸椎\n即可。", "功能已转移");
        }

        private void RotateBone()
        {
            if (m_CurrentFKBoneInfo == null)
            {
                return;
            }

            // Slider values are degrees converted to radians; for example, 90 becomes about
            // 1.5708. The stored edit value keeps the raw slider degrees.
            float x = slider_RotX.Value * 3.1415925f / 180.0f;
            float y = slider_RotY.Value * 3.1415925f / 180.0f;
            float z = slider_RotZ.Value * 3.1415925f / 180.0f;

            CommandHelper.RotateBone(m_CurrentFKBoneInfo.boneName, x, y, z);

            float3 curEditVal;
            curEditVal.x = slider_RotX.Value;
            curEditVal.y = slider_RotY.Value;
            curEditVal.z = slider_RotZ.Value;

            m_MapFkBoneEditData[m_CurrentFKBoneInfo.boneName] = curEditVal;
        }

        /// <summary>
        /// Runs only while transforms are enabled and at least one bone is selected. The rotation
        /// goes to every ID in m_SelectedBoneIDs, and each selected bone records the same slider
        /// values.
        /// </summary>
        private void RotateBones()
        {
            if (!m_bEnableTransformBones)
            {
                return;
            }

            if (m_vCurrentFKBoneInfos.Count <= 0)
            {
                return;
            }

            float z = slider_RotZ.Value * 3.1415925f / 180.0f;
            float y = slider_RotY.Value * 3.1415925f / 180.0f;
            float x = slider_RotX.Value * 3.1415925f / 180.0f;

            CommandHelper.RotateBones(m_SelectedBoneIDs, x, y, z);

            float3 curEditVal;
            curEditVal.x = slider_RotX.Value;
            curEditVal.y = slider_RotY.Value;
            curEditVal.z = slider_RotZ.Value;

            for (int i = 0; i < m_vCurrentFKBoneInfos.Count; ++i)
            {
                m_MapFkBoneEditData[m_vCurrentFKBoneInfos[i].boneName] = curEditVal;
            }
        }

        private void ScaleBones()
        {
            if (!m_bEnableTransformBones)
            {
                return;
            }

            if (m_vCurrentFKBoneInfos.Count <= 0)
            {
                return;
            }

            // Scale sliders are percent: 150 becomes a factor of 1.5, while the recorded edit
            // value stays 150.
            float x = (float)(slider_ScaleX.Value / 100.0f);
            float y = (float)(slider_ScaleY.Value / 100.0f);
            float z = (float)(slider_ScaleZ.Value / 100.0f);

            CommandHelper.ScaleBones(m_SelectedBoneIDs, x, y, z);

            float3 curEditVal;
            curEditVal.x = slider_ScaleX.Value;
            curEditVal.y = slider_ScaleY.Value;
            curEditVal.z = slider_ScaleZ.Value;

            for (int i = 0; i < m_vCurrentFKBoneInfos.Count; ++i)
            {
                m_MapFkBoneScaleEditData[m_vCurrentFKBoneInfos[i].boneName] = curEditVal;
            }
        }

        private void PostScaleBones()
        {
            if (!m_bEnableTransformBones)
            {
                return;
            }

            if (m_vCurrentFKBoneInfos.Count <= 0)
            {
                return;
            }

            // Same percent mapping as ScaleBones, but applied as post scale and recorded in the
            // post-scale edit map.
            float x = (float)(slider_PostScaleX.Value / 100.0f);
            float y = (float)(slider_PostScaleY.Value / 100.0f);
            float z = (float)(slider_PostScaleZ.Value / 100.0f);

            CommandHelper.PostScaleBones(m_SelectedBoneIDs, x, y, z);

            float3 curEditVal;
            curEditVal.x = slider_PostScaleX.Value;
            curEditVal.y = slider_PostScaleY.Value;
            curEditVal.z = slider_PostScaleZ.Value;

            for (int i = 0; i < m_vCurrentFKBoneInfos.Count; ++i)
            {
                m_mapBonePostScaleEditData[m_vCurrentFKBoneInfos[i].boneName] = curEditVal;
            }
        }

        private void TranslateBones()
        {
            if (!m_bEnableTransformBones)
            {
                return;
            }

            if (m_vCurrentFKBoneInfos.Count <= 0)
            {
                return;
            }

            // Translation sliders are divided by 100 before they are sent; for example, 250
            // becomes 2.5. The recorded value stays the raw slider value.
            float x = (float)(slider_TranslationX.Value / 100.0f);
            float y = (float)(slider_TranslationY.Value / 100.0f);
            float z = (float)(slider_TranslationZ.Value / 100.0f);

            CommandHelper.TranslateBones(m_SelectedBoneIDs, x, y, z);

            float3 curEditVal;
            curEditVal.x = slider_TranslationX.Value;
            curEditVal.y = slider_TranslationY.Value;
            curEditVal.z = slider_TranslationZ.Value;

            for (int i = 0; i < m_vCurrentFKBoneInfos.Count; ++i)
            {
                m_mapFKBoneTranslationEditData[m_vCurrentFKBoneInfos[i].boneName] = curEditVal;
            }
        }

        /// <summary>
        /// For a known bone, only the bone index and line ID are updated; selection and edit values
        /// stay as they were. A new bone becomes the only current bone, and its edit values are set
        /// to 0, or 100 in scale modes, replacing any existing entry.
        /// </summary>
        private void AddFKBoneNode(string boneName, int nBoneIndex, int nLineId)
        {
            if (CurMapBoneInfo.ContainsKey(boneName))
            {
                CurMapBoneInfo[boneName].nBoneIndex = nBoneIndex;
                CurMapBoneInfo[boneName].nLineId = nLineId;
                return;
            }

            KBoneInfo info = new KBoneInfo();
            info.boneName = boneName;
            info.nBoneIndex = nBoneIndex;
            info.nLineId = nLineId;
            CurMapBoneInfo.Add(boneName, info);

            m_CurrentFKBoneInfo = info;
            m_vCurrentFKBoneInfos.Clear();
            m_vCurrentFKBoneInfos.Add(m_CurrentFKBoneInfo);

            float3 curEditVal;
            curEditVal.x = 0.0f;
            curEditVal.y = 0.0f;
            curEditVal.z = 0.0f;
            if (m_EditorMode == ENUM_BONE_EDIT_MODE.FKScale || m_EditorMode == ENUM_BONE_EDIT_MODE.PostScale)
            {
                curEditVal.x = 100.0f;
                curEditVal.y = 100.0f;
                curEditVal.z = 100.0f;
            }
            CurMapBoneEditData[boneName] = curEditVal;
        }

        /// <summary>
        /// Single-bone selection. If the name is not in CurMapBoneInfo, the previous current bone
        /// is used instead. If that is null, or the bone has no edit data, the exception is shown
        /// in a message box. The matching edit-tree node is added to SelectedNodes without clearing
        /// earlier ones.
        /// </summary>
        private void FKBoneSelectChange(string boneName)
        {
            try
            {
                m_vCurrentFKBoneInfos.Clear();
                m_SelectedBoneIDs.Clear();

                if (CurMapBoneInfo.ContainsKey(boneName))
                {
                    m_CurrentFKBoneInfo = CurMapBoneInfo[boneName];
                }

                m_vCurrentFKBoneInfos.Add(m_CurrentFKBoneInfo);
                m_SelectedBoneIDs.Add(m_CurrentFKBoneInfo.nBoneIndex);

                CommandHelper.SetActorBonePreviewBone(m_CurrentFKBoneInfo.nBoneIndex);

                labelXFKBONE.Text = EditorConfig.Instance.GetBoneReadableName(boneName);

                float3 curEditVal = CurMapBoneEditData[boneName];
                UpdateCurSliderValue(curEditVal);

                DevComponents.AdvTree.Node node = CurAdvTree.FindNodeByName(boneName);
                if (node != null)
                {
                    CurAdvTree.SelectedNodes.Add(node);
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("FKBoneSelectChanged:" + boneName + "\n" + e.Message);
            }
        }

        /// <summary>
        /// Multi-bone selection from m_SelectedBoneNodeWithTrack. The label gathers readable names,
        /// each followed by ';', for example "A;B;". Each matched bone updates the sliders, so the
        /// last one wins. When more than one node is selected, the sliders are reset instead.
        /// </summary>
        private void FKBoneSelectChange()
        {
            labelXFKBONE.Text = "";
            m_vCurrentFKBoneInfos.Clear();

            // 启用 FK 的骨骼节点
            foreach (DevComponents.AdvTree.Node innerNode in m_SelectedBoneNodeWithTrack)
            {
                string boneName = innerNode.Name;
                if (CurMapBoneInfo.ContainsKey(boneName))
                {
                    m_CurrentFKBoneInfo = CurMapBoneInfo[boneName];
                    m_vCurrentFKBoneInfos.Add(m_CurrentFKBoneInfo);

                    CommandHelper.SetActorBonePreviewBone(m_CurrentFKBoneInfo.nBoneIndex);

                    labelXFKBONE.Text += EditorConfig.Instance.GetBoneReadableName(boneName) + ";";

                    float3 curEditVal = CurMapBoneEditData[boneName];
                    UpdateCurSliderValue(curEditVal);
                }
            }
            if (m_SelectedBoneNodeWithTrack.Count > 1)
            {
                InitCurSliderValue();
            }

        }

        /// <summary>
        /// 强制设置所有骨骼曲线图关键帧，使 FK 骨骼相对 IK 骨骼偏移量为初始值（0）
        /// </summary>
        /// <param name="nFrame"></param>
        private void ForceSetKeyFK(CurveDataEditControlLib.Elements.Line _Line, int nFrame)
        {
            // Same recursion as ForceSetKeyIK, but it does nothing when no FK bone is current. The
            // values come from GetKeyValue in the current mode.
            try
            {
                if (m_CurrentFKBoneInfo == null)
                {
                    return;
                }

                if (_Line.SubLines.Count != 0)
                {
                    foreach (CurveDataEditControlLib.Elements.Line item in _Line.SubLines)
                    {
                        ForceSetKeyFK(item, nFrame);
                    }

                    return;
                }

                double fValue = GetKeyValue(_Line);
                CurveDataEditControlLib.Elements.LineControler lineControler = _Line.GetLineControlerByFrame(nFrame);
                if (lineControler == null)
                {
                    m_bEnableFrameKeyAdd = false;
                    int controlerID = CurveDataEdit.AddLineControler(_Line.ID, nFrame, fValue);
                    m_bEnableFrameKeyAdd = true;
                    lineControler = CurveDataEdit.GetLineControler(controlerID);
                    AddFrameKey(lineControler);
                }
                else
                {
                    ModifyFrameKeyValue(lineControler, nFrame, fValue);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("AnimationForm::ForceSetKeyFK :" + e.Message);
            }
        }

        /// <summary>
        /// 执行骨骼节点操作之后需要
        /// </summary>
        private void AfterFKBoneNodesWithTrackSelect()
        {
            // Order matters: the FK selection is updated first, then the selected bone IDs go to
            // the engine. After that, line selection is rebuilt from the selected nodes, and the
            // edit tree's selected node is mirrored into advTreeBone by name.
            FKBoneSelectChange();
            SetSelectedBoneIDToEngineByBoneNode();

            UnSelectAllLine();
            m_SelectedLineIDs = GetSelectedLineIDByBoneNode();
            CurveDataManage.SetTreeViewItemChecked(m_SelectedLineIDs, true, false);

            DevComponents.AdvTree.Node selectNode = null;
            if (CurAdvTree.SelectedNode != null)
            {
                selectNode = advTreeBone.FindNodeByName(CurAdvTree.SelectedNode.Name);
            }
            if (selectNode != null)
            {
                advTreeBone.SelectedNode = selectNode;
            }
        }

        private void slider_RotX_ValueChanged(object sender, EventArgs e)
        {
            // Each of the three handlers applies the full X, Y and Z rotation, since RotateBones
            // reads all three sliders.
            RotateBones();
        }

        private void slider_RotY_ValueChanged(object sender, EventArgs e)
        {
            RotateBones();
        }

        private void slider_RotZ_ValueChanged(object sender, EventArgs e)
        {
            RotateBones();
        }
        #endregion


        #region 旧代码
        /// <summary>
        /// Rebuilds advTreeFK from m_FKBoneTimeLine. Sub-lines without a matching node in
        /// advTreeBone are skipped.
        /// </summary>
        private void FillFKBoneTree()
        {
            advTreeFK.Nodes.Clear();

            if (m_FKBoneTimeLine == null)
            {
                return;
            }
            foreach (MovieEditor.TimeLine.KTimeLineBase child in m_FKBoneTimeLine.SubLines)
            {
                DevComponents.AdvTree.Node node = advTreeBone.FindNodeByName(child.Name);
                if (node != null)
                {
                    DevComponents.AdvTree.Node cNode = CreateBoneEditNode(node);
                    advTreeFK.Nodes.Add(cNode);
                }
            }
        }

        /// <summary>
        /// line.Data must be the bone's container timeline. The curve and sub-timeline are removed,
        /// the root timeline is pushed to the engine, and the bone info is dropped. Engine FK or
        /// post transform is switched off only once the matching maps are empty.
        /// </summary>
        private void DoDelBoneFK(CurveDataEditControlLib.Elements.Line line)
        {
            MovieEditor.TimeLine.KTimeLineBase timeLine = line.Data as MovieEditor.TimeLine.KTimeLineBase;
            string strBoneName = timeLine.Name;
            CurveDataEdit.RemoveLine(line.ID);
            CurBoneTimeLine.RemoveSubLine(timeLine);

            UpdateLineDataToEngine(CurBoneTimeLine);

            RemoveFKBoneNode(strBoneName);

            if (m_mapFKBoneInfo.Count == 0 && m_mapFKBoneScaleInfo.Count == 0 && m_mapFKBoneTranslationInfo.Count == 0)
			{
				CommandHelper.EnableFKToActorBone(false);
			}

            if (m_mapBonePostScaleInfo.Count == 0)
            {
                CommandHelper.EnablePostTransformToActorBone(false);
            }
        }

        /// <summary>
        /// Only shows a notice. Removing a bone's FK is now done by unchecking the bone in the left
        /// bone tree.
        /// </summary>
        private void buttonX_DelBoneFK_Click(object sender, EventArgs e)
        {
            MessageBox.Show("此功能已改为在左侧骨骼列表中“取消勾选”对应的骨骼操作。\n例如要删除“胸椎”骨骼的FK，只需要使其成为非勾选状态：\n□胸椎\n即可。", "功能已转移");
        }

        private void RemoveFKBoneNode(string boneName)
        {
            if (!CurMapBoneInfo.ContainsKey(boneName))
            {
                MessageBox.Show(boneName + " 不存在m_mapFKBoneInfo列表中");
                return;
            }

            // History is turned off only around the map removals, then restored to its previous
            // state rather than forced on.
            bool bEnablePreHistory = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;

            CurMapBoneInfo.Remove(boneName);
            CurMapBoneEditData.Remove(boneName);
            // Removing any bone clears the current FK selection, not just the removed bone's
            // entry.
            m_CurrentFKBoneInfo = null;
            m_vCurrentFKBoneInfos.Clear();

            KHistoryManager.Instance.Enable = bEnablePreHistory;

            DevComponents.AdvTree.Node node = null;
            node = CurAdvTree.FindNodeByName(boneName);
            if (node != null)
            {
                node.Remove();
            }
        }
        #endregion

        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Tab changes before initialization is done are ignored.
            if (!m_bInited)
            {
                return;
            }

            CurAdvTree.SelectedNodes.Clear();
            checkBoxShowBones.Checked = false;
            CommandHelper.SetActorBonesVisible(0);

            // Any tab not listed below falls back to FKRotation. Before switching, bone display is
            // turned off and the edit-tree selection is cleared.
            ENUM_BONE_EDIT_MODE editMode = ENUM_BONE_EDIT_MODE.FKRotation;
            if (e.NewTab == tabItemIK)
            {
                editMode = ENUM_BONE_EDIT_MODE.IKRotation;
            }
            else if (e.NewTab == tabItem_FKRotation)
            {
                editMode = ENUM_BONE_EDIT_MODE.FKRotation;
            }
            else if (e.NewTab == tabItem_FKScale)
            {
                editMode = ENUM_BONE_EDIT_MODE.FKScale;
            }
            else if (e.NewTab == tabItem_PostScale)
            {
                editMode = ENUM_BONE_EDIT_MODE.PostScale;
            }
            else if (e.NewTab == tabItem_FKTranslation)
            {
                editMode = ENUM_BONE_EDIT_MODE.FKTranslation;
            }

            SwitchEditorMode(editMode, true);
        }
    }
}
