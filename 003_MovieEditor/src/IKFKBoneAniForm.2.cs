/*
 * Edits one actor's bone-animation action in a curve editor: InitData or ReAttachAction load the
 * actor, build the bone tree from the engine's bone hierarchy, then RefreshAction attaches an
 * action (creating one if none is given) and switches to the current edit mode. AttchAction stores
 * clones of the action's IK, FK rotation, FK scale, post-scale and translation timelines plus its
 * bone-cover map in fields, so editing works on those copies. In IK mode each IK bone gets a
 * helper scene node, tracked by bone name in m_mapIkBoneInfo together with its curve line id.
 * Curve-editor events turn control points into KFrameKey objects with frames relative to
 * m_nStartFrame and resample each line's FrameData over the action range. Flag pairs such as
 * m_bSelectFromTree/m_bSelectFromPlane, m_bClearLines and m_bNotifyToCurveDataEdit stop handlers
 * from reacting to events raised by this code's own updates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using MovieEditor.Controls;
using CurveDataEditWinFormControl;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Events;
using AnimationTimeShaftControlLib.Events;

using OwerDrawItems;
using ResourcePack;
using CurveDataEditControlLib;
using MovieEditor.Presenters;
using MovieEditor.DataLayer;
using MovieEditor.History;
using MovieEditor.CameraAni;
using MovieEditor.TimeLine;
using MovieEditor.Event;
using WwiseControls;
using EditorControl.ForceSetKey;
using IKFKBoneAniLib;

namespace MovieEditor
{
    public partial class IKFKBoneAniForm : Office2007Form, IView
    {
        /// <summary>
        /// Only a bone-animation action is reloaded; null or any other action type is ignored. The
        /// form is emptied first, then rebuilt through InitData using the actor that owns the
        /// action.
        /// </summary>
        private void ReAttachAction(KAction action)
        {
            if (action != null && action.Type == EnumActionType.EAT_BoneAni)
            {
                //将原数据清空
                ClearAllData();

                //重新注入
                KElement actor = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                // The group guid passed here is the field itself, so InitData keeps the same
                // action group.
                InitData(actor, action, m_actionGroupGuid);
            }
        }

        // 与BoneEditorForm不一样的地方在于，此接口不需要再进行InitAction操作
        public void InitData(KElement element, KAction orgAction, Guid actionGroupGuid)
        {
            try
            {
                // Both fields are assigned before the null check, so a null element still leaves
                // m_Actor null and the form empty.
                m_Actor = element;
                m_actionGroupGuid = actionGroupGuid;

                if (m_Actor == null)
                {
                    return;
                }
                CommandHelper.ShowBone(m_Actor.MovieObject.ID, true, false);

                // 所有骨骼显示状态恢复到Visible_None
                CommandHelper.SetActorBonesVisible(0);

                // If the actor's template model cannot be found as a resource, initialisation
                // stops here, before the bone tree is filled or any action is attached.
                string modelName = (string)CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_TemplateMDL);
                if (ResourceHelper.Instance.GetResource(modelName) == null)
                {
                    return;
                }

                FillBoneTree();

                // The IK buttons are enabled only when the actor already has a valid bone bound;
                // buttonGenerateBonebound_Click recomputes this after generating one.
                bool bIsVaildBoneBound = CommandHelper.IsVaildBoneBound(m_Actor.MovieObject.ID);
                IKButtonEnable(bIsVaildBoneBound);

                // orgAction may be null, in which case RefreshAction creates a new action through
                // GetEditAction.
                RefreshAction(orgAction, true);

                //界面打开的时候默认方向在骨骼内部会遮挡点击骨骼的事件 传入View Layer的判断
                //所以在界面打开的时候需要将Actor设置成不可选择 退出的时候会调用engine设置回来
                CommandHelper.SetSelectable(m_Actor.MovieObject.ID, false);
            }
            catch (System.Exception ex)
            {
                // Any exception during setup is only reported, so the form can be left partly
                // initialised.
                MessageBox.Show("IKFKBoneAniForm::InitData :" + ex.Message);
            }
        }

        /// <summary>
        /// A null action is replaced by a newly created one. If that also fails, no action is
        /// attached, but the editor mode is still refreshed and the title shows an empty action
        /// name. m_Actor must be non-null here because the title reads it.
        /// </summary>
        void RefreshAction(KAction action, bool bIsNeedClear = true)
        {
            string actionName = string.Empty;
            if (action == null)
            {
                action = GetEditAction();
            }

            if (action != null)
            {
                actionName = action.Name;
                AttchAction(action, bIsNeedClear);
            }
            // Re-enters the mode that is already current, which reloads the panel for the newly
            // attached timelines.
            SwitchEditorMode(m_EditorMode, bIsNeedClear);
            Text = string.Format("骨骼动画编辑  -- [{0}] - ({1})", m_Actor.MovieObject.Text, actionName);
        }

        /// <summary>
        /// FK rotation, FK scale, post-scale and translation each record the mode and reload the
        /// panel; IK is delegated to EnterIKMode. A value not listed leaves everything unchanged.
        /// </summary>
        void SwitchEditorMode(ENUM_BONE_EDIT_MODE editMode, bool bIsNeedClear = true)
        {
            switch (editMode)
            {
                case ENUM_BONE_EDIT_MODE.IKRotation: // IK控制
                    {
                        EnterIKMode();
                        break;
                    }
                case ENUM_BONE_EDIT_MODE.FKRotation: // FK控制 - 旋转
                    {
                        m_EditorMode = ENUM_BONE_EDIT_MODE.FKRotation;
                        RefreshCurPanel(bIsNeedClear);
                        break;
                    }
                case ENUM_BONE_EDIT_MODE.FKScale:
                    {
                        m_EditorMode = ENUM_BONE_EDIT_MODE.FKScale;
                        RefreshCurPanel(bIsNeedClear);
                        break;
                    }
                case ENUM_BONE_EDIT_MODE.PostScale:
                    {
                        m_EditorMode = ENUM_BONE_EDIT_MODE.PostScale;
                        RefreshCurPanel(bIsNeedClear);
                        break;
                    }
                case ENUM_BONE_EDIT_MODE.FKTranslation:
                    {
                        m_EditorMode = ENUM_BONE_EDIT_MODE.FKTranslation;
                        RefreshCurPanel(bIsNeedClear);
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates a new bone-animation action 90 frames long, starting at the current global time
        /// shaft, in the current action group. For example, with the time shaft at 30 the action
        /// starts at frame 30 with length 90. The result is whatever AddAction returns; it is null
        /// when there is no actor.
        /// </summary>
        KAction GetEditAction()
        {
            if (m_Actor == null)
            {
                return null;
            }

            List<KValue> actionProperties = new List<KValue>();

            // 动作初始时长为90帧
            float actionTime = 90f;
            actionProperties.Add(new KValue(EnumPropertyType.EPT_ActionLength, actionTime));
            actionProperties.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, PlotDataManager.Instance.TimeShaft));

            return PlotDataManager.Instance.AddAction(m_Actor.ID, EnumActionType.EAT_BoneAni, actionProperties, m_actionGroupGuid, this, true);
        }

        /// <summary>
        /// Top-level tree nodes come from the actor's base bones and children are added
        /// recursively. Each node's Name holds the engine bone name, Text holds the readable name
        /// and Tag holds the int bone id, which advTreeBone_AfterNodeSelect and buttonX_AddIK_Click
        /// cast back. Selector-panel buttons are added only in FillChildrenBone, so base bones get
        /// none.
        /// </summary>
        void FillBoneTree()
        {
            if (m_Actor != null)
            {
                uint uObjId = m_Actor.MovieObject.ID;
                List<int> boneIds = (List<int>)CommandHelper.GetObjectProperty(uObjId, EnumPropertyType.EPT_MovieActor_BipBaseBones);
                boneSelectorControl1.ModifyPlayer(m_Actor.MovieObject.Text);
                foreach (int node in boneIds)
                {
                    string strName = (string)CommandHelper.GetObjectProperty(uObjId, EnumPropertyType.EPT_MovieActor_BipBoneName, (uint)node);
                    Node rootNode = new Node();

                    string strReadableName = EditorConfig.Instance.GetBoneReadableName(strName);
                    rootNode.Name = strName;
                    rootNode.Text = strReadableName;
                    rootNode.Tag = node;
                    rootNode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                    rootNode.CheckBoxVisible = true;
                    rootNode.NodeClick += new EventHandler(this.advTreeBone_AfterCheck);
                    advTreeBone.Nodes.Add(rootNode);
                    // Indexer assignment, so a bone id seen twice overwrites its name instead of
                    // throwing.
                    m_mapBoneIDName[node] = strName;
                    FillChildrenBone(uObjId, rootNode, node);
                }

                // Expands the whole tree after all bones are added.
                advTreeBone.ExpandAll();
            }
        }

        /// <summary>
        /// Depth-first recursion over the engine's child list of nBoneId. A child's panel button is
        /// added only after its whole subtree has been filled, so buttons appear in post-order. For
        /// a chain B then C under a base bone, C's button is added before B's.
        /// </summary>
        void FillChildrenBone(uint uObjId, Node node, int nBoneId)
        {
            List<int> children = (List<int>)CommandHelper.GetObjectProperty(uObjId, EnumPropertyType.EPT_MovieActor_BipBoneChildren, (uint)nBoneId);
            foreach (int child in children)
            {
                string strName = (string)CommandHelper.GetObjectProperty(uObjId, EnumPropertyType.EPT_MovieActor_BipBoneName, (uint)child);
                Node currNode = new Node();
                string strReadableName = EditorConfig.Instance.GetBoneReadableName(strName);
                currNode.Name = strName;
                currNode.Text = strReadableName;
                currNode.Tag = child;
                currNode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                currNode.CheckBoxVisible = true;
                currNode.NodeClick += new EventHandler(this.advTreeBone_AfterCheck);
                node.Nodes.Add(currNode);
                m_mapBoneIDName[child] = strName;
                FillChildrenBone(uObjId, currNode, child);

                BonePlane_AddButton(strName);
            }
        }

        /// <summary>
        /// Does nothing without a resource pack. Otherwise it rebuilds the list from the pack's
        /// skeletal and keyframed animation entries. Each node's Tag is the KResourceInfo looked up
        /// by type and id, which buttonGenerateBonebound_Click reads back.
        /// </summary>
        void FillAniList()
        {
            if (m_AniResourcePack == null)
            {
                return;
            }
            advTreeAni.Nodes.Clear();
            foreach (KResourcePack child in m_AniResourcePack.Nodes.Values)
            {
                if (ResourceType.ResType_SkeletalAnimation == child.ResourceType
                    || ResourceType.ResType_KeyframedAnimation == child.ResourceType)
                {
                    ListViewItem aniItem = new ListViewItem(child.PackName);
                    KResourceInfo ri = ResourceHelper.Instance.GetResource(child.ResourceType, child.ResourceID);
                    Node node = new Node();
                    node.Name = child.PackName;
                    node.Text = node.Name;
                    node.Tag = ri;
                    node.FullRowBackground = true;
                    advTreeAni.Nodes.Add(node);

                }
            }
        }

        private void radioButtonIK_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButtonFK_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rejects any action that is not a bone animation with a message box. For a valid action
        /// it records its id and type, copies its timelines and cover map, optionally clears edit
        /// state, and marks the action's frame range in the curve editor.
        /// </summary>
        private void AttchAction(KAction action, bool bIsNeedClear = true)
        {
            if (action == null)
            {
                return;
            }

            if (EnumActionType.EAT_BoneAni != action.Type)
            {
                MessageBox.Show("传入的Action不是EAT_BoneAni类型！ ", "错误！");
                return;
            }

            m_nEditorActionId = action.ID;
            ActionType = action.Type;

            // @ 记录数据库里的值，有可能是编辑器没改动仅仅是查看，所以在上下文改动之后才会真的改动数据库
            KTimeLineIKBone ikTimeLine = (action[EnumPropertyType.EPT_Action_Animation_IKTimeLine] as KTimeLineIKBone);
            // Each timeline is cloned, and its Tag records the action property the copy came from.
            m_IKBoneTimeline = ikTimeLine.Clone() as KTimeLineIKBone;
            m_IKBoneTimeline.Tag = EnumPropertyType.EPT_Action_Animation_IKTimeLine;

            KTimeLineIKBone fkTimeLine = (action[EnumPropertyType.EPT_Action_Animation_FKTimeLine] as KTimeLineIKBone);
            m_FKBoneTimeLine = fkTimeLine.Clone() as KTimeLineIKBone;
            m_FKBoneTimeLine.Tag = EnumPropertyType.EPT_Action_Animation_FKTimeLine;

            KTimeLineIKBone fkScaleTimeLine = (action[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale] as KTimeLineIKBone);
            m_FKBoneScaleTimeLine = fkScaleTimeLine.Clone() as KTimeLineIKBone;
            m_FKBoneScaleTimeLine.Tag = EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale;

            KTimeLineIKBone postScaleTimeLine = (action[EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale] as KTimeLineIKBone);
            m_BonePostScaleTimeLine = postScaleTimeLine.Clone() as KTimeLineIKBone;
            m_BonePostScaleTimeLine.Tag = EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale;

            KTimeLineIKBone translationTimeLine = (action[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation] as KTimeLineIKBone);
            m_FKBoneTranslationTimeLine = translationTimeLine.Clone() as KTimeLineIKBone;
            m_FKBoneTranslationTimeLine.Tag = EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation;

            SerializableDictionary<string, bool> dicCover = action[EnumPropertyType.EPT_Action_Animation_EnableBoneCover] as SerializableDictionary<string, bool>;
            // The bone-cover dictionary is cloned in the same way as the timelines.
            m_mapFKBoneCover = dicCover.Clone();

            // Edit data is cleared only when the caller asks for it; RefreshAction passes its own
            // flag through.
            if (bIsNeedClear)
            {
                ClearAllEditData();
            }

            // Start and end frames are cached because key frames are stored relative to
            // m_nStartFrame and FrameData is resampled over this range.
            m_nStartFrame = action.StartFrame;
            m_nEndFrame = action.EndFrame;
            CurveDataEdit.MarkRegion(m_nStartFrame, m_nEndFrame);
        }

        void CheckActionLength()
        {
        }

        /// <summary>
        /// Collects the paths of skeletal-animation entries in the animation list, skipping
        /// keyframed ones, and asks the engine to generate the actor's bone bound from them. The
        /// Tag cast assumes every node was created by FillAniList.
        /// </summary>
        private void buttonGenerateBonebound_Click(object sender, EventArgs e)
        {


            if (m_Actor == null)
            {
                return;
            }
            List<string> aniPackName = new List<string>();
            foreach (Node node in advTreeAni.Nodes)
            {
                KResourceInfo BoneAniInfo = (KResourceInfo)node.Tag;
                if (BoneAniInfo.ResourceType == ResourceType.ResType_SkeletalAnimation)
                {
                    aniPackName.Add(BoneAniInfo.Path);
                }
            }

            CommandHelper.GenerateBonebound(m_Actor.MovieObject.ID, aniPackName);

            MessageBox.Show("骨骼约束已生成！");

            // IK Button状态
            bool bIsVaildBoneBound = CommandHelper.IsVaildBoneBound(m_Actor.MovieObject.ID);
            IKButtonEnable(bIsVaildBoneBound);
        }

        /// <summary>
        /// Registers the selection callback and points the selector panel at the BonePanelConfig
        /// folder under the editor's startup path.
        /// </summary>
        private void BonePlane_Init()
        {
            boneSelectorControl1.RegistOnSelect(this.BonePlane_OnSelected);
            boneSelectorControl1.SetConfigFilesPath(EditorLayer.m_StartupPath + "\\ResourcePack\\BonePanelConfig\\");
        }

        private void BonePlane_AddButton(string name)
        {
            boneSelectorControl1.AddButton(name);
        }

        /// <summary>
        /// Tree and panel selection keep each other in sync. Setting the tree's SelectedNode raises
        /// advTreeBone_AfterNodeSelect, which would otherwise call ChangeSelect back on the panel.
        /// The two flags stop that round trip in both directions.
        /// </summary>
        private void BonePlane_OnSelected(BindData b)
        {
            if (m_bSelectFromTree)
            {
                return;
            }
            // Looks the node up by engine bone name, which FillBoneTree stored in Node.Name.
            Node node = advTreeBone.FindNodeByName(b.name);
            if (node != null)
            {
                m_bSelectFromPlane = true;
                advTreeBone.SelectedNode = node;
                m_bSelectFromPlane = false;
            }
        }

        /// <summary>
        /// In IK mode, selecting a bone that already has an IK node does nothing: no preview,
        /// m_SelectedBoneNode stays as it was and the panel is not updated. Otherwise the bone is
        /// previewed in the scene and mirrored to the panel unless the selection came from the
        /// panel.
        /// </summary>
        private void advTreeBone_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            // Tag holds the int bone id set in FillBoneTree or FillChildrenBone.
            int nBoneId = (int)e.Node.Tag;
            string strBoneName = e.Node.Name;

            if (m_EditorMode == ENUM_BONE_EDIT_MODE.IKRotation
                && m_mapIkBoneInfo.ContainsKey(strBoneName)
                )
            {
                return;
            }

            CommandHelper.SetActorBonePreviewBone(nBoneId);

            m_SelectedBoneNode = GetSelectedBoneNode(advTreeBone);
            if (!m_bSelectFromPlane)
            {
                m_bSelectFromTree = true;
                boneSelectorControl1.ChangeSelect(strBoneName);
                m_bSelectFromTree = false;
            }
        }

        /// <summary>
        /// Needs a selected, non-root bone. Only in IK mode does it add an XYZ sub line named after
        /// the bone under its parent's name, show it as a curve line, create the IK helper node
        /// linked to that line id and make the line current. In every mode the bone preview is
        /// cleared with -1 at the end.
        /// </summary>
        private void buttonX_AddIK_Click(object sender, EventArgs e)
        {
            Node selNode = advTreeBone.SelectedNode;
            if (selNode == null)
            {
                MessageBox.Show("请先选择骨骼！");
                return;
            }
            if (selNode.Parent == null)
            {
                MessageBox.Show("请选择非根骨骼！");
                return;
            }
            string strBoneName = selNode.Name;
            string parentName = selNode.Parent.Name;

            KTimeLineXYZ subLine = new KTimeLineXYZ();
            subLine.Name = strBoneName;

            if (m_EditorMode == ENUM_BONE_EDIT_MODE.IKRotation)
            {
                //判断是否存在默认时间线上
                if (m_mapIkBoneInfo.ContainsKey(strBoneName))
                {
                    // A bone can hold only one IK entry, keyed by its name.
                    MessageBox.Show("骨骼已存在IK列表中！");
                    return;
                }

                m_IKBoneTimeline.AddSubLine(subLine, parentName);
                AddCurveLine(subLine);
                AddIKBoneNode(strBoneName, (int)selNode.Tag, subLine.LineID);

                CurveDataEdit.SetCurrentLine(subLine.LineID);
            }
            
            CommandHelper.SetActorBonePreviewBone(-1);
        }

        /// <summary>
        /// Works on the root of the current curve line. Its timeline's Name must be a key in
        /// m_mapIkBoneInfo; that entry's bone index and the new root id are sent to the engine. The
        /// IK timeline copy is then updated and pushed to the engine.
        /// </summary>
        private void SetRootBone(string strRootBone, int nRootBoneId)
        {
            Line line = GetRootLine(m_CurrentLine);
            if (line == null)
            {
                return;
            }

            KTimeLineBase root = line.Data as KTimeLineBase;

            if (!m_mapIkBoneInfo.ContainsKey(root.Name))
            {
                MessageBox.Show("m_mapIkBoneInfo里没找到：" + line.Name);
                return;
            }
            CommandHelper.SetIKBoneNodeRootName(m_mapIkBoneInfo[root.Name].nBoneIndex, nRootBoneId);

            m_IKBoneTimeline.SetRootBone(root.Name, strRootBone);
            UpdateLineDataToEngine(m_IKBoneTimeline);
        }

        /// <summary>
        /// If the bone already has an entry, only its bone index and line id are updated and no new
        /// scene node is created. Otherwise a helper node is created and registered while history
        /// recording is switched off, and the previous history setting is restored on both exit
        /// paths.
        /// </summary>
        private void AddIKBoneNode(string boneName, int nBoneIndex, int nLineId)
        {
            if (m_mapIkBoneInfo.ContainsKey(boneName))
            {
                m_mapIkBoneInfo[boneName].nBoneIndex = nBoneIndex;
                m_mapIkBoneInfo[boneName].nLineId = nLineId;
                return;
            }

            bool bHistoryEnable = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;

            KBoneInfo info = new KBoneInfo();
            info.boneName = boneName;
            info.nBoneIndex = nBoneIndex;
            info.nLineId = nLineId;

            KTRSValue bone_Value = (KTRSValue)CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_MovieActor_Bone_Trans, (uint)info.nBoneIndex);
            KTRSValue actor_Value = m_Actor.MovieObject[EnumPropertyType.EPT_Object_Trans] as KTRSValue;
            // The node is placed at the bone translation plus the actor translation; only
            // translations are added. For example, bone (1,2,0) on an actor at (10,0,5) gives
            // (11,2,5).
            bone_Value.TranX = bone_Value.TranX + actor_Value.TranX;
            bone_Value.TranY = bone_Value.TranY + actor_Value.TranY;
            bone_Value.TranZ = bone_Value.TranZ + actor_Value.TranZ;

            string fileName = "data\\editor\\MovieModel\\controler.Mesh";
            List<KValue> lisValue = new List<KValue>();
            lisValue.AddRange(new KValue[] { new KValue(EnumPropertyType.EPT_RESOURCE_NAME, fileName), new KValue(EnumPropertyType.EPT_Object_Trans, bone_Value), new KValue(EnumPropertyType.EPT_Object_Node_Text, info.boneName) });
            ObjectParam OP = new ObjectParam(
                uint.MaxValue, uint.MaxValue, EnumObjectType.MOT_NODE, fileName
                , lisValue, new List<ActionParam>()
                 );

            // If element creation fails, nothing is added to m_mapIkBoneInfo.
            KElement neweElement = PlotDataManager.Instance.AddNewElement(OP, this);
            if (neweElement == null)
            {
                KHistoryManager.Instance.Enable = bHistoryEnable;
                return;
            }
            info.uElementId = neweElement.ID;

            // The helper node is marked as not deletable and then attached to the actor bone in
            // the engine.
            CommandHelper.SetObjectProperty(neweElement.MovieObject.ID, EnumPropertyType.EPT_Object_CanDelete, 0u, false);
            CommandHelper.AddIKBoneNodeToActorBone(neweElement.MovieObject.ID, boneName, nBoneIndex);
            // The map entry is added only after the element exists and is attached, so every entry
            // has a valid uElementId.
            m_mapIkBoneInfo.Add(boneName, info);

            KHistoryManager.Instance.Enable = bHistoryEnable;
        }

        /// <summary>
        /// Detaches and deletes every IK helper node and empties the map. It then clears every
        /// curve line with m_bClearLines set, so AfterLineControlerRemoved and
        /// AfterCurrentLineChanged ignore the events this raises. History recording is off
        /// throughout and its previous setting is restored.
        /// </summary>
        private void ClearAllIkBoneNode()
        {
            bool bHistoryEnable = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;
            foreach (KeyValuePair<string, KBoneInfo> kv in m_mapIkBoneInfo)
            {
                CommandHelper.RemoveIKBoneNodeFormActorBone(kv.Key);
                uint uId = kv.Value.uElementId;
                PlotDataManager.Instance.RemoveElement(uId, this, true);
            }
            m_mapIkBoneInfo.Clear();

            m_bClearLines = true;
            CurveDataEdit.ClearLine();
            m_bClearLines = false;
            KHistoryManager.Instance.Enable = bHistoryEnable;
        }

        /// <summary>
        /// An unknown bone name only shows a message and changes nothing. Otherwise the node is
        /// detached from the bone, its element removed, and the entry dropped from the map.
        /// </summary>
        private void RemoveIKBoneNode(string boneName)
        {
            if (!m_mapIkBoneInfo.ContainsKey(boneName))
            {
                MessageBox.Show(boneName + " 不存在m_mapIkBoneInfo列表中");
                return;
            }

            KHistoryManager.Instance.Enable = false;

            KBoneInfo info = m_mapIkBoneInfo[boneName];
            CommandHelper.RemoveIKBoneNodeFormActorBone(boneName);
            PlotDataManager.Instance.RemoveElement(info.uElementId, this, true);

            info.uElementId = uint.MaxValue;
            m_mapIkBoneInfo.Remove(boneName);

            KHistoryManager.Instance.Enable = true;
        }

        /// <summary>
        /// Syncs the editor cursor to the global time shaft before setting m_bInited. If that
        /// assignment raises AfterTimeShaftCursorMoved, the handler returns early and does not
        /// write the time back.
        /// </summary>
        private void AfterLoaded(object sender, EventArgs e)
        {
            // @ 刷新时间线和编辑时间线的关系
            CurveDataEdit.TimeShaftCursorFrame = PlotDataManager.Instance.TimeShaft;
            m_bInited = true;
            CurveDataEdit.ScrollToX(PlotDataManager.Instance.TimeShaft);
        }

        private void AfterUserOperated(object sender, EventArgs e)
        {
            // Every user operation in the curve editor pushes the current timeline copy to the
            // engine.
            UpdateCurTimeLineDataToEngine();
        }

        #region LineElement 处理相关函数

        /// <summary>
        /// Skipped unless m_bEnableFrameKeyAdd is set. Each new control point becomes a KFrameKey
        /// stored in the controller's Data, with its frame relative to the action start. For
        /// example, a controller at frame 45 with m_nStartFrame 30 gives key frame 15.
        /// </summary>
        private void AfterLineControlerAdded(object sender, LineControlerEventArgs e)
        {
            if (!m_bEnableFrameKeyAdd)
            {
                return;
            }
            KFrameKey obj = new KFrameKey();
            obj.ID = e.CurrentLineControler.ID;
            obj.Frame = e.CurrentLineControler.Frame - m_nStartFrame;
            obj.Y = e.CurrentLineControler.Y;
            obj.ControlPoint1 = e.CurrentLineControler.LeftCurveAdjustor.LogicalPosition;
            obj.ControlPoint2 = e.CurrentLineControler.RightCurveAdjustor.LogicalPosition;
            obj.lineType = e.CurrentLineControler.LineType;
            e.CurrentLineControler.Data = obj;

            KFrameTimeLine line = (KFrameTimeLine)e.CurrentLineControler.Line.Data;
            // Added with the unique variant, unlike the copy handler, which uses AddFrameKey.
            line.AddFrameKeyUnique(obj);

            int fm = line.MaxFrame;

            // FrameData is resampled from the curve over the whole action range after every
            // change.
            line.FrameData = e.CurrentLineControler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
        }

        /// <summary>
        /// Ignored while ClearAllIkBoneNode is clearing lines. Otherwise each removed controller's
        /// KFrameKey, taken from its Data, is removed from its timeline and the line is resampled.
        /// This relies on Data having been set by the added or copied handler.
        /// </summary>
        private void AfterLineControlerRemoved(object sender, LineControlerGroupEventArgs e)
        {
            if (m_bClearLines)
            {
                return;
            }

            foreach (LineControler lnGrl in e.LineControlerGroup)
            {
                KFrameTimeLine line = (KFrameTimeLine)lnGrl.Line.Data;
                KFrameKey key = (KFrameKey)lnGrl.Data;
                line.RemoveFrameKey(key);
                line.FrameData = lnGrl.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
            }
        }

        private void AfterLineControlerMoved(object sender, LineControlerEventArgs e)
        {
            OnChangeFrameKey(e.CurrentLineControler);
        }

        /// <summary>
        /// Builds keys like AfterLineControlerAdded but without the m_bEnableFrameKeyAdd gate, then
        /// pushes the result to the engine once for the whole group.
        /// </summary>
        private void AfterLineControlerCopied(object sender, LineControlerGroupEventArgs e)
        {
            foreach (LineControler lineControler in e.LineControlerGroup)
            {
                KFrameKey keyFrame = new KFrameKey();
                keyFrame.ID = lineControler.ID;
                keyFrame.Frame = lineControler.Frame - m_nStartFrame;
                keyFrame.Y = lineControler.Y;
                keyFrame.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
                keyFrame.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
                keyFrame.lineType = lineControler.LineType;
                lineControler.Data = keyFrame;

                KFrameTimeLine line = (KFrameTimeLine)lineControler.Line.Data;
                line.AddFrameKey(keyFrame);
                line.FrameData = lineControler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
            }

            UpdateCurTimeLineDataToEngine();
        }

        private void AfterLineControlerChanged(object sender, LineControlerEventArgs e)
        {
        }

        private void AfterLineControlerLineTypeChanged(object sender, LineControlerEventArgs e)
        {
            OnChangeFrameKey(e.CurrentLineControler);
            OnChangeFrameKey(e.CurrentLineControler);
        }

        /// <summary>
        /// Clears both the single selection and the multi-selection of the current tree.
        /// </summary>
        private void ClearAdvFKSelectedNode()
        {

            CurAdvTree.SelectedNode = null;
            CurAdvTree.SelectedNodes.Clear();
        }
        #endregion

        #region TimeShaft 处理相关函数
        /// <summary>
        /// Runs only when line-change handling is enabled, lines are not being cleared, and the
        /// change did not come from this handler's own scene selection. Handling works on the root
        /// line of the new current line.
        /// </summary>
        private void AfterCurrentLineChanged(object sender, LineEventArgs e)
        {
            if (m_bEnableCurrentLineChanged == false)
            {
                return;
            }

            if (m_bClearLines)
            {
                return;
            }

            if (m_bNotifyToCurveDataEdit == false)
            {
                return;
            }

            m_CurrentLine = e.CurrentLine;
            if (m_CurrentLine == null)
            {
                return;
            }
            Line line = GetRootLine(m_CurrentLine);

            if (m_EditorMode == ENUM_BONE_EDIT_MODE.IKRotation)
            {
                // In IK mode the root line id identifies the IK bone; lines with no IK entry are
                // ignored.
                KBoneInfo info = GetBoneInfoByLineId(line.ID);
                if (info == null)
                {
                    return;
                }
                if (m_bNotifyToScene)
                {
                    // Turned off while selecting the helper node in the scene, so a selection
                    // notification coming back to this handler returns at the gate above.
                    m_bNotifyToCurveDataEdit = false;

                    KElement element = PlotDataManager.Instance.GetElement(info.uElementId);
                    if (element != null)
                    {
                        CommandHelper.SelectedObj(element.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
                    }
                    m_bNotifyToCurveDataEdit = true;
                }
            }
            else
            {
                // In the FK modes the root line's timeline name is the bone name, and that bone
                // becomes the selected FK bone.
                KTimeLineBase subLine = line.Data as KTimeLineBase;
                if (subLine != null)
                {
                    ClearAdvFKSelectedNode();
                    FKBoneSelectChange(subLine.Name);
                }
            }
        }

        /// <summary>
        /// In IK mode a key is set only when an IK node is selected and a current line exists. In
        /// FK modes there must be FK bones. Then either every selected line id or just the current
        /// line gets a key at the editor cursor frame. Invoke runs each call on the UI thread and
        /// waits for it, so all keys are set before the data is pushed to the engine.
        /// </summary>
        private void _OnSetKeyFrame()
        {
            if (m_EditorMode == ENUM_BONE_EDIT_MODE.IKRotation)
            {
                if (m_nSelectedIKBoneNodeId == uint.MaxValue)
                {
                    return;
                }
                if (m_CurrentLine == null)
                {
                    return;
                }

                // form事件处理尽量都要使用当前线程才能操作的问题
                this.Invoke(new Action(() =>
                {
                    ForceSetKeyIK(m_CurrentLine, CurveDataEdit.TimeShaftCursorFrame);
                }));
            }
            else
            {
                if (m_vCurrentFKBoneInfos.Count <= 0)
                {
                    return;
                }

                if (m_SelectedLineIDs.Count <= 0)
                {
                    if (m_CurrentLine == null)
                    {
                        return;
                    }

                    this.Invoke(new Action(() =>
                    {
                        ForceSetKeyFK(m_CurrentLine, CurveDataEdit.TimeShaftCursorFrame); 
                    }));
                }
                else
                {
                    for (int i = 0; i < m_SelectedLineIDs.Count; i++)
                    {
                        Line tmpLine = CurveDataEdit.GetLine(m_SelectedLineIDs[i]);
                        if (tmpLine != null)
                        {
                            // tmpLine is declared inside the loop, so each delegate captures its
                            // own line.
                            Invoke(new Action(() =>
                            {
                                ForceSetKeyFK(tmpLine, CurveDataEdit.TimeShaftCursorFrame); 
                            }));

                        }
                    }
                }
            }
            UpdateCurTimeLineDataToEngine();
            CheckActionLength();
        }


        private void OnAddKeyFrame(object sender, EventArgs e)
        {
            _OnSetKeyFrame();
        }

        private void OnBeginAnimation(object sender, EventArgs e)
        {
            // Switches the whole movie editor into play state.
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLAY);
        }

        private void OnStopAnimation(object sender, EventArgs e)
        {
            // Stopping resets the global time shaft to frame 0 before switching to the stop state.
            PlotDataManager.Instance.ChangeTimeShaft(this, 0);
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP);
        }

        /// <summary>
        /// Ignored until AfterLoaded has run. While playing or recording the cursor is not written
        /// back to the global time shaft; otherwise the time is updated and FK slider data is
        /// resampled.
        /// </summary>
        private void AfterTimeShaftCursorMoved(object sender, EventArgs e)
        {
            if (!m_bInited)
            {
                return;
            }

            if (PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_PLAY
                && PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_REC)
            {
                int nTimeShaft = CurveDataEdit.TimeShaftCursorFrame;
                PlotDataManager.Instance.ChangeTimeShaft(this, nTimeShaft);

                UpdateFkEditDataByTimeShaft();
            }
        }

        /// <summary>
        /// Samples the bone's three sub timelines, taken as x, y, z, at the global time shaft
        /// relative to the action start. For example, time 50 with m_nStartFrame 20 samples frame
        /// 30. Bones without a sub line or without exactly three tracks are left unchanged.
        /// </summary>
        private void UpdateFKBoneEditDataByTimeShaft(string strBoneName)
        {
            KTimeLineBase timeLineBase = CurBoneTimeLine.GetSubLine(strBoneName);
            if (timeLineBase == null)
            {
                return;
            }
            List<KFrameTimeLine> frameTimeLines = timeLineBase.TimeLines;
            if (frameTimeLines.Count == 3)
            {
                float3 boneData = new float3();
                boneData.x = (float)(frameTimeLines[0].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame));
                boneData.y = (float)(frameTimeLines[1].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame));
                boneData.z = (float)(frameTimeLines[2].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame));

                CurMapBoneEditData[strBoneName] = boneData;
            }

        }

        /// <summary>
        /// Rebuilds the FK edit map from scratch, sampling every bone already in it at the current
        /// time. Bones whose sub line is missing or lacks exactly three tracks are dropped from the
        /// map.
        /// </summary>
        private void UpdateFkEditDataByTimeShaft()
        {
            Dictionary<string, float3> mapSliderData = new Dictionary<string, float3>();
            foreach (string boneName in CurMapBoneEditData.Keys)
            {
                KTimeLineBase timeLineBase = CurBoneTimeLine.GetSubLine(boneName);
                if (timeLineBase == null)
                {
                    continue;
                }

                List<KFrameTimeLine> frameTimeLines = timeLineBase.TimeLines;
                if (frameTimeLines.Count == 3)
                {
                    float3 boneData = new float3();
                    boneData.x = (float)(frameTimeLines[0].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame));
                    boneData.y = (float)(frameTimeLines[1].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame));
                    boneData.z = (float)(frameTimeLines[2].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame));

                    mapSliderData[boneName] = boneData;
                }
            }

            CurMapBoneEditData = mapSliderData;
            // If the current bone is no longer in the map, the current FK bone is cleared so the
            // indexer below is not reached with a missing key.
            if (m_CurrentFKBoneInfo != null && !CurMapBoneEditData.ContainsKey(m_CurrentFKBoneInfo.boneName))
            {
                m_CurrentFKBoneInfo = null;
            }

            // Only the current FK bone's sampled value is pushed to the sliders.
            if (m_CurrentFKBoneInfo != null)
            {
                float3 boneData = CurMapBoneEditData[m_CurrentFKBoneInfo.boneName];
                UpdateCurSliderValue(boneData);
            }
        }

        /// <summary>
        /// Chooses by runtime type. Any KTimeLineIKBone goes to AddCurveLineIKBone, which includes
        /// the FK, scale and translation timelines because AttchAction stores them as that type.
        /// Other timelines go to AddCurveLineBase.
        /// </summary>
        public void AddCurveLine(KTimeLineBase _Line)
        {
            if (_Line is KTimeLineIKBone)
            {
                AddCurveLineIKBone(_Line as KTimeLineIKBone);
                return;
            }
            AddCurveLineBase(_Line);
        }

        #endregion
    }
}
