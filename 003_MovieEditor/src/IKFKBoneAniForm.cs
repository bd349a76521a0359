/*
 * Edits the bone animation of one actor's action, covering IK control points and four FK channels:
 * rotation, scale, post scale and translation. Each channel has its own timeline, bone-info map,
 * edit-value map and tree, and m_EditorMode picks among them through the Cur* properties. The
 * constructor registers the form with PlotDataManager, and UpdateView then routes scene and
 * timeline events to handlers that keep the curve editor and bone trees in step. Flags such as
 * m_bNotifyToScene, m_bEnableBoneSelect and m_bEnableTransformBones are cleared around writes made
 * in response to an event, so those writes can be told apart from user actions. Curve-editor and
 * curve-manager events are wired once in BindEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using CurveDataEditControlLib.Elements;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using MovieEditor.DataLayer;
using ResourcePack;
using System.Numerics;
using CurveDataEditControlLib.Management;
using CurveDataEditWinFormControlLib;
using CurveDataManageWinFormControlLib;
using OwerDrawItems;
using MovieEditorControllers;
using CurveDataEditControlLib.Events;

using Newtonsoft.Json.Linq;
using MovieEditor.TimeLine;
using MovieEditorControllers.Tools;
using MovieEditorControllers.MovieActions;
using Newtonsoft.Json;
using CurveDataEditControlLice.Controlers;
using CurveDataEditControlLib.Tools;

namespace MovieEditor
{
	public partial class IKFKBoneAniForm : Office2007Form, MovieEditor.DataLayer.IView
	{
        /// <summary>
        /// Set by OnValueChanged when the edited action's start or end frame no longer matches the
        /// cached m_nStartFrame/m_nEndFrame pair.
        /// </summary>
        private bool m_RefreshCurveControl;
        private ResourcePack.KResourcePack m_AniResourcePack;
        private bool m_bClearLines;
        private bool m_bInited;
        private MovieEditor.DataLayer.KElement m_Actor;
        /// <summary>
        /// Cached frame range of the edited action. It is compared with the action's
        /// StartFrame/EndFrame on EPT_START/EPT_END events, and is only overwritten when one of the
        /// two differs.
        /// </summary>
        private int m_nStartFrame;
        private int m_nEndFrame;
        private DevComponents.AdvTree.Node m_curSelectedIKNode;
        private System.Windows.Media.Color m_TimeShaftControlBackColor;
        /// <summary>
        /// Timeline for IK mode. This and the four FK timelines below are returned by
        /// CurBoneTimeLine according to m_EditorMode.
        /// </summary>
        private TimeLine.KTimeLineIKBone m_IKBoneTimeline;
        private CurveDataEditControlLib.Elements.Line m_CurrentLine;
        private bool m_bSelectFromTree;
        private bool m_bSelectFromPlane;
        /// <summary>
        /// FK bone whose values the sliders show; OnBoneChanged only updates the sliders when the
        /// changed bone's nBoneIndex equals this bone's.
        /// </summary>
        private KBoneInfo m_CurrentFKBoneInfo;
        private TimeLine.KTimeLineIKBone m_FKBoneTimeLine;
        private TimeLine.KTimeLineIKBone m_FKBoneScaleTimeLine;
        private TimeLine.KTimeLineIKBone m_BonePostScaleTimeLine;
        private TimeLine.KTimeLineIKBone m_FKBoneTranslationTimeLine;
        private EnumActionType m_eActionType;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Panel panel_bone;
        private DevComponents.DotNetBar.LabelX labelX_RootBoneName;
        private DevComponents.AdvTree.AdvTree advTreeBone;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.AdvTree advTreeIk;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CurveDataManageWinFormControlLib.CurveDataManageWinFormControl curveDataManageWinFormControl1;
        private CurveDataEditWinFormControlLib.CurveDataEditWinFormControl curveDataEditWinFormControl1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItemIK;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_FKRotation;
        private DevComponents.DotNetBar.Controls.Slider slider_RotZ;
        private DevComponents.DotNetBar.Controls.Slider slider_RotY;
        private DevComponents.AdvTree.AdvTree advTreeFK;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.LabelX labelXFKBONE;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.Button buttonGenerateBonebound;
        private System.Windows.Forms.Button button_DelIK;
        private System.Windows.Forms.Button buttonX_AddControlPoint;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private System.Windows.Forms.Button buttonX_DelBoneFK;
        private System.Windows.Forms.Button buttonX_AddBoneFK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.AdvTree.AdvTree advTreeAni;
        private DevComponents.AdvTree.NodeConnector nodeConnector4;
        private DevComponents.DotNetBar.ElementStyle elementStyle7;
        private DevComponents.DotNetBar.ElementStyle elementStyle8;
        private BoneSelector.BoneSelectorControl boneSelectorControl1;
        private DevComponents.AdvTree.Node node1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonX_AddSelectedBoneFK;
        private DevComponents.DotNetBar.Controls.Slider slider_RotX;
        private System.Windows.Forms.Button btn_RotXReset;
        private System.Windows.Forms.Button btn_RotZReset;
        private System.Windows.Forms.Button btn_RotYReset;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowBones;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_FKScale;
        private System.Windows.Forms.Button button_ResetScaleZ;
        private System.Windows.Forms.Button button_ResetScaleY;
        private System.Windows.Forms.Button button_ResetScaleX;
        private DevComponents.DotNetBar.Controls.Slider slider_ScaleX;
        private DevComponents.DotNetBar.Controls.Slider slider_ScaleY;
        private DevComponents.DotNetBar.Controls.Slider slider_ScaleZ;
        private DevComponents.AdvTree.AdvTree advTreeFKScale;
        private DevComponents.AdvTree.NodeConnector nodeConnector5;
        private DevComponents.DotNetBar.ElementStyle elementStyle9;
        private DevComponents.DotNetBar.ElementStyle elementStyle10;
        private System.Windows.Forms.Button button_ResetScaleXYZ;
        private DevComponents.DotNetBar.Controls.Slider slider_ScaleXYZ;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem_PostScale;
        private DevComponents.AdvTree.AdvTree advTreePostScale;
        private DevComponents.AdvTree.NodeConnector nodeConnector6;
        private DevComponents.DotNetBar.ElementStyle elementStyle11;
        private DevComponents.DotNetBar.ElementStyle elementStyle12;
        private System.Windows.Forms.Button button_ResetPostScaleXYZ;
        private DevComponents.DotNetBar.Controls.Slider slider_PostScaleXYZ;
        private System.Windows.Forms.Button button_PostScaleZ;
        private System.Windows.Forms.Button button_PostScaleY;
        private System.Windows.Forms.Button button_PostScaleX;
        private DevComponents.DotNetBar.Controls.Slider slider_PostScaleX;
        private DevComponents.DotNetBar.Controls.Slider slider_PostScaleY;
        private DevComponents.DotNetBar.Controls.Slider slider_PostScaleZ;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabItem_FKTranslation;
        private DevComponents.AdvTree.AdvTree advTreeFKTranslation;
        private DevComponents.AdvTree.NodeConnector nodeConnector7;
        private DevComponents.DotNetBar.ElementStyle elementStyle13;
        private DevComponents.DotNetBar.ElementStyle elementStyle14;
        private System.Windows.Forms.Button button_ResetTranslationZ;
        private System.Windows.Forms.Button button_ResetTranslationY;
        private System.Windows.Forms.Button button_ResetTranslationX;
        private DevComponents.DotNetBar.Controls.Slider slider_TranslationX;
        private DevComponents.DotNetBar.Controls.Slider slider_TranslationY;
        private DevComponents.DotNetBar.Controls.Slider slider_TranslationZ;
        private System.Windows.Forms.Panel panel_Copy;
        private System.Windows.Forms.Button button_PasteLineControl;
        private System.Windows.Forms.Button button_CopyLineControl;
        private System.Windows.Forms.Label label_TipCopy;

		/// <summary>
		/// The form reaches the curve edit control through this property everywhere in the shown
		/// code (InitCurveData, BindEvent, the selection handlers), never through the field
		/// directly.
		/// </summary>
		public CurveDataEditWinFormControl CurveDataEdit
		{
			get { return this.curveDataEditWinFormControl1; }
		}

		public CurveDataManageWinFormControl CurveDataManage
		{
			get { return this.curveDataManageWinFormControl1; }
		}

        /// <summary>
        /// Plain pass-through to m_eActionType; nothing here reads it.
        /// </summary>
        public EnumActionType ActionType { get => m_eActionType; set => m_eActionType = value; }
        #region 骨骼编辑模式
        /// <summary>
        /// Starts in FK rotation mode, so until the mode changes every Cur* property resolves to
        /// the FK rotation timeline, map and tree.
        /// </summary>
        private ENUM_BONE_EDIT_MODE m_EditorMode = ENUM_BONE_EDIT_MODE.FKRotation;
        /// <summary>
        /// Maps the edit mode to its timeline; a mode outside the five listed returns null.
        /// </summary>
        private TimeLine.KTimeLineIKBone CurBoneTimeLine
        {
            get
            {
                switch (m_EditorMode)
                {
                    case ENUM_BONE_EDIT_MODE.IKRotation:        return m_IKBoneTimeline;
                    case ENUM_BONE_EDIT_MODE.FKRotation:        return m_FKBoneTimeLine;
                    case ENUM_BONE_EDIT_MODE.FKScale:           return m_FKBoneScaleTimeLine;
                    case ENUM_BONE_EDIT_MODE.PostScale:         return m_BonePostScaleTimeLine;
                    case ENUM_BONE_EDIT_MODE.FKTranslation:     return m_FKBoneTranslationTimeLine;
                    default:                                     return null;
                }
            }
        }
        /// <summary>
        /// Unlike CurMapBoneEditData and CurAdvTree, this one has an IK entry, so bone-info lookups
        /// work in every mode.
        /// </summary>
        private Dictionary<string, KBoneInfo> CurMapBoneInfo
        {
            get
            {
                switch (m_EditorMode)
                {
                    case ENUM_BONE_EDIT_MODE.IKRotation:        return m_mapIkBoneInfo;
                    case ENUM_BONE_EDIT_MODE.FKRotation:        return m_mapFKBoneInfo;
                    case ENUM_BONE_EDIT_MODE.FKScale:           return m_mapFKBoneScaleInfo;
                    case ENUM_BONE_EDIT_MODE.PostScale:         return m_mapBonePostScaleInfo;
                    case ENUM_BONE_EDIT_MODE.FKTranslation:     return m_mapFKBoneTranslationInfo;
                    default:                                     return null;
                }
            }
        }
        /// <summary>
        /// Per-bone float3 values for the active FK channel, keyed by bone name. IK mode has no
        /// entry, so the getter returns null and the setter silently does nothing. The setter
        /// replaces the whole map for the current mode rather than editing entries.
        /// </summary>
        private Dictionary<string, float3> CurMapBoneEditData
        {
            get
            {
                switch (m_EditorMode)
                {
                    case ENUM_BONE_EDIT_MODE.FKRotation:        return m_MapFkBoneEditData;
                    case ENUM_BONE_EDIT_MODE.FKScale:           return m_MapFkBoneScaleEditData;
                    case ENUM_BONE_EDIT_MODE.PostScale:         return m_mapBonePostScaleEditData;
                    case ENUM_BONE_EDIT_MODE.FKTranslation:     return m_mapFKBoneTranslationEditData;
                    default:                                     return null;
                }
            }
            set
            {
                switch (m_EditorMode)
                {
                    case ENUM_BONE_EDIT_MODE.FKRotation:        m_MapFkBoneEditData = value; break;
                    case ENUM_BONE_EDIT_MODE.FKScale:           m_MapFkBoneScaleEditData = value; break;
                    case ENUM_BONE_EDIT_MODE.PostScale:         m_mapBonePostScaleEditData = value; break;
                    case ENUM_BONE_EDIT_MODE.FKTranslation:     m_mapFKBoneTranslationEditData = value; break;
                    default:break;
                }
            }
        }
        /// <summary>
        /// Returns null in IK mode. OnBoneSelected tests for that null, and SelectBoneNodesOfTreeFK
        /// falls back to advTreeFK.
        /// </summary>
        private AdvTree CurAdvTree
        {
            get
            {
                switch (m_EditorMode)
                {
                    case ENUM_BONE_EDIT_MODE.FKRotation:   return advTreeFK;
                    case ENUM_BONE_EDIT_MODE.FKScale:      return advTreeFKScale;
                    case ENUM_BONE_EDIT_MODE.PostScale:    return advTreePostScale;
                    case ENUM_BONE_EDIT_MODE.FKTranslation:return advTreeFKTranslation;
                    default: return null;
                }
            }
        }
        #endregion
        //动画actor的路径，从对话框读
        private string m_strAniShellPath = string.Empty;
		//是否将编辑属性，如当前帧刷新之类的时间通知到CurveDataEdit控件
		private bool m_bNotifyToCurveDataEdit = true;
		//是否将当前操作变化通知给场景
		private bool m_bNotifyToScene = true;
		//是否允许添加关键帧
		private bool m_bEnableFrameKeyAdd = true;
        //动画动作ID
        private uint m_nEditorActionId = uint.MaxValue;
        /// <summary>
        /// OnBoneSelected clears this on entry and sets it again before returning, so a
        /// BoneSelected event raised while it updates tree selection is ignored.
        /// </summary>
        private bool m_bEnableBoneSelect = true;//根据动画编辑器中选择骨骼树而选中对应骨骼的功能，在过程中如果禁用则自动选中骨骼的操作不生效
        private bool m_bEnableBoneSelectWithTrackSelect = true;//动画编辑器中 选中骨骼树中骨骼 的功能， 在服务器执行队列中有骨骼选中时，动画编辑主界面会临时使能该功能，以实现选中元素，树中自动选中骨骼（双向选择）
       
        private Guid m_actionGroupGuid = Guid.Empty;

        /// <summary>
        /// IK bone info keyed by bone name. GetBoneInfo and GetBoneInfoByLineId scan its values
        /// linearly and return the first match.
        /// </summary>
        private Dictionary<string, KBoneInfo> m_mapIkBoneInfo = new Dictionary<string, KBoneInfo>();
        /// <summary>
        /// uint.MaxValue means no IK control point is selected; OnElementsSelected falls back to it
        /// on an empty selection or an unknown element id.
        /// </summary>
        private uint m_nSelectedIKBoneNodeId = uint.MaxValue;
        private List<CurveDataEditControlLib.Elements.Line> m_vCurrentLines = new List<CurveDataEditControlLib.Elements.Line>();
        private List<LineControlerInfo> m_vCopiedLineControls = new List<LineControlerInfo>();
        private CfgManger m_planeBoneCfg = new CfgManger();
        private List<KBoneInfo> m_vCurrentFKBoneInfos = new List<KBoneInfo>();
        /// <summary>
        /// FK rotation bone info keyed by bone name. CheckIfBonesAddedToTrack and
        /// CheckIfBoneAddedToTrack test membership here, whatever the current mode, to decide
        /// whether a bone already has FK.
        /// </summary>
        private Dictionary<string, KBoneInfo> m_mapFKBoneInfo = new Dictionary<string, KBoneInfo>();
        /// <summary>
        /// FK rotation edit values per bone name; OnBoneChanged stores rotations here in degrees,
        /// not truncated.
        /// </summary>
        private Dictionary<string, float3> m_MapFkBoneEditData = new Dictionary<string, float3>();
        private MovieEditor.DataLayer.SerializableDictionary<string, bool> m_mapFKBoneCover = new MovieEditor.DataLayer.SerializableDictionary<string, bool>();
        private Dictionary<string, KBoneInfo> m_mapFKBoneScaleInfo = new Dictionary<string, KBoneInfo>();
        private Dictionary<string, float3> m_MapFkBoneScaleEditData = new Dictionary<string, float3>();
        private Dictionary<string, KBoneInfo> m_mapBonePostScaleInfo = new Dictionary<string, KBoneInfo>();
        private Dictionary<string, float3> m_mapBonePostScaleEditData = new Dictionary<string, float3>();
        private Dictionary<string, KBoneInfo> m_mapFKBoneTranslationInfo = new Dictionary<string, KBoneInfo>();
        private Dictionary<string, float3> m_mapFKBoneTranslationEditData = new Dictionary<string, float3>();
        private List<Node> m_SelectedBoneNode = new List<Node>();
        private List<Node> m_SelectedBoneNodeWithTrack = new List<Node>();
        private List<int> m_SelectedLineIDs = new List<int>();
        private List<int> m_SelectedBoneIDs = new List<int>();
        /// <summary>
        /// Translates scene bone ids into bone names. CheckIfBonesAddedToTrack skips ids that are
        /// not in it, but OnBoneChanged indexes it directly, so a missing id throws there and ends
        /// in UpdateView's message box.
        /// </summary>
        private Dictionary<int, string> m_mapBoneIDName = new Dictionary<int, string>();
        /// <summary>
        /// OnBoneChanged clears this only for the span in which it writes scene rotations into the
        /// three rotation sliders.
        /// </summary>
        private bool m_bEnableTransformBones = true;
        private bool m_bEnableCurrentLineChanged = true;

        /// <summary>
        /// Order matters here: the editing flag is set before the designer controls are built, and
        /// InitializeComponent must create the controls before InitCurveData and BindEvent touch
        /// them. The bone name map is loaded before anything that resolves bone names. Registration
        /// with PlotDataManager comes last, so no view event reaches a form that is only half set
        /// up.
        /// </summary>
        public IKFKBoneAniForm()
        {
            EditorConfig.Instance.BoneAniEditing = true;
            InitializeComponent();
            EditorConfig.Instance.LoadBoneNameMap();
            InitCurveData();
            BindEvent();
            BonePlane_Init();
            PlotDataManager.Instance.AddView(this);
        }

		/// <summary>
		/// Events this form raised itself are dropped, so they do not bounce back. Event ids with
		/// no case here are ignored. Any exception from a handler is shown in a message box and
		/// goes no further back to the caller that broadcast the event.
		/// </summary>
		public void UpdateView(System.Object pSender, MovieEditor.DataLayer.PlotEventArg e)
		{
			if (pSender == this)
				return;
			try
			{
				switch (e.EventId)
				{
					case ViewEventId.ElementsSelected:
						OnElementsSelected(e);
						break;
					case ViewEventId.BoneSelected:
                        OnBoneSelected(e);
						break;
					case ViewEventId.ActionSelected:
						OnActionSelected(e);
						break;
					case ViewEventId.ValueChanged:
						OnValueChanged(e);
						break;
					case ViewEventId.ChangeTimeShaft:
						OnChangeTimeShaft(e);
						break;
					case ViewEventId.ActionRemoved:
						OnActionRemoved(e);
						break;
                    case ViewEventId.SetKey:
                        OnSetKey(e);
                        break;
                    case ViewEventId.BoneChanged://服务器拖拽后编辑器效果
                        OnBoneChanged(e);
                        break;
                    case ViewEventId.ObjectRemoved:
                        OnObjectRemove(e);
                        break;
                }
			}
			catch (Exception ex)
			{
				MessageBox.Show("IKFKBoneAniForm::UpdateView :" + ex.Message);
			}
		}

		/// <summary>
		/// Param1 is either one KAction or a generic enumerable that is cast to
		/// List&lt;KAction&gt;. In both shapes the action is reattached only when its ID differs
		/// from the one being edited, which avoids reloading the same action.
		/// </summary>
		private void OnActionSelected(MovieEditor.DataLayer.PlotEventArg e)
		{
			if (e.Param1 == null)
				return;
			if (e.Param1 is MovieEditor.DataLayer.KAction)//多选取消的情况
			{
				MovieEditor.DataLayer.KAction oAction = e.Param1 as MovieEditor.DataLayer.KAction;
				if (oAction.ID != m_nEditorActionId)
				{
					ReAttachAction(oAction);
				}
			}
			else if (e.Param1.GetType().IsGenericType
				&& e.Param1 is System.Collections.IEnumerable)//单选
			{
				List<MovieEditor.DataLayer.KAction> listActions = (List<MovieEditor.DataLayer.KAction>)(e.Param1);
				// A list with zero or several actions leaves the current action attached.
				if (listActions.Count != 1)
				{
					return;
				}
				MovieEditor.DataLayer.KAction oAction = listActions[0];
				if (oAction.ID != m_nEditorActionId)
				{
					ReAttachAction(oAction);
				}
			}
		}

		/// <summary>
		/// Clears the form only when the removed action, passed as an ActionParam in Param2, is the
		/// one being edited; removal of any other action is ignored.
		/// </summary>
		private void OnActionRemoved(MovieEditor.DataLayer.PlotEventArg e)
		{
			try
			{
				MovieEditor.DataLayer.ActionParam oParam = e.Param2 as MovieEditor.DataLayer.ActionParam;
				if (oParam != null && oParam.actionId == m_nEditorActionId)
				{
					ClearAllData();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("IKFKBoneAniForm::OnActionRemoved :" + ex.Message);
			}
		}
        //方块被选中
        public void OnElementsSelected(MovieEditor.DataLayer.PlotEventArg e)
        {
            // Only the first selected element matters. It is looked up as an IK control point by
            // element id; if no IK bone owns it, the selection is reset to uint.MaxValue and
            // nothing else changes.
            if (e.Param1 is MovieEditor.DataLayer.ElementsSelectedParam)
            {
                MovieEditor.DataLayer.ElementsSelectedParam oParam = e.Param1 as MovieEditor.DataLayer.ElementsSelectedParam;
                if (oParam.listSelectElements.Count < 1)
                {
                    m_nSelectedIKBoneNodeId = uint.MaxValue;
                    return;
                }
                uint parawIKControlPointID = oParam.listSelectElements[0];
                KBoneInfo oInfo = GetBoneInfo(parawIKControlPointID);
                if (oInfo == null)
                {
                    m_nSelectedIKBoneNodeId = uint.MaxValue;
                    return;
                }
                m_nSelectedIKBoneNodeId = parawIKControlPointID;
                if (m_bNotifyToCurveDataEdit)
                {
                    // Scene notification is off while the curve editor switches to the control
                    // point's line, so that line change is not reported back to the scene that
                    // sent this selection; it is turned on again right after.
                    m_bNotifyToScene = false;
                    CurveDataEdit.SetCurrentLine(oInfo.nLineId);
                    m_bNotifyToScene = true;
                }
                // Runs whether or not the curve editor was notified, so the IK bone selection
                // follows the scene selection either way.
                ChangeSelectedIKBone(oInfo.boneName);
            }
        }

        /// <summary>
        /// Mirrors a bone selection from the scene into the current FK tree. Nothing happens if
        /// re-entry is blocked, the parameter has the wrong type or the list is empty.
        /// </summary>
        public void OnBoneSelected(MovieEditor.DataLayer.PlotEventArg e)
        {
            if (!m_bEnableBoneSelect)return;

            if (!(e.Param1 is MovieEditor.DataLayer.ElementsSelectedParam))return;
            MovieEditor.DataLayer.ElementsSelectedParam oParam = e.Param1 as MovieEditor.DataLayer.ElementsSelectedParam;
            if (oParam.listSelectElements.Count < 1)return;

            // Both flags go off for the whole update, so tree selection changes made below do not
            // feed back as new selections.
            m_bEnableBoneSelect = false;
            m_bEnableBoneSelectWithTrackSelect = false;
            // Skipped in IK mode, where CurAdvTree is null, and also when the user declines to add
            // FK to bones that lack it.
            if (CurAdvTree != null && CheckIfBonesAddedToTrack(oParam.listSelectElements))
            {
                m_SelectedBoneNodeWithTrack = SelectBoneNodesOfTreeFK(oParam.listSelectElements);
                
                // The tree's selection is replaced rather than extended, so it ends up holding
                // exactly the matched nodes.
                CurAdvTree.SelectedNodes.Clear();
                for (int k = 0; k < m_SelectedBoneNodeWithTrack.Count; k++)
                {
                    CurAdvTree.SelectedNodes.Add(m_SelectedBoneNodeWithTrack[k]); //添加选项（选中元素）
                }
                // Track-select is on only while AfterFKBoneNodesWithTrackSelect runs, then off
                // again until the final restore below.
                m_bEnableBoneSelectWithTrackSelect = true;
                AfterFKBoneNodesWithTrackSelect();
                m_bEnableBoneSelectWithTrackSelect = false;
               
            }
            // Both flags are set back on every path that got past the early returns, including the
            // path where the block above was skipped.
            m_bEnableBoneSelectWithTrackSelect = true;
            m_bEnableBoneSelect = true;
        }

        /// <summary>
        /// For each id, in input order, this walks every node of the current tree (advTreeFK in IK
        /// mode) and takes the first node whose Tag holds that id. Ids with no matching node add
        /// nothing. Tag is unboxed as int and then converted to uint, so a Tag holding 5 matches
        /// bone id 5.
        /// </summary>
        private List<Node> SelectBoneNodesOfTreeFK(List<uint> boneIDs)//选中动画编辑窗口中的骨骼
        {
            List<Node> vNodes = new List<Node>();
            foreach (uint boneID in boneIDs)
            {
                foreach (Node n in KAdvTreeHelper.GetAdvTreeAllNodes((CurAdvTree ?? advTreeFK).Nodes))
                {
                    if (n.Tag == null)
                    {
                        // A node without a Tag cannot be matched; it is reported and skipped
                        // rather than stopping the search.
                        MessageBox.Show(n.Name + "居然没有tag？？？");
                        continue;
                    }
                    uint iserMaskTrackerBone = (uint)(int)n.Tag;
                    if (boneID == iserMaskTrackerBone)
                    {
                        vNodes.Add(n);
                        break;
                    }
                }
            }
            return vNodes;
        }

        /// <summary>
        /// Collects the names of known bones that have no FK rotation entry and asks once for the
        /// whole group. Declining returns false; accepting calls DoAddBoneFK for each one. Ids
        /// unknown to m_mapBoneIDName are skipped without a prompt. bRes never changes, so every
        /// other path returns true. Example: for ids {3, 7}, where 3 already has FK and 7 maps to
        /// "B", there is one prompt, accepting adds FK to "B", and the result is true.
        /// </summary>
        private bool CheckIfBonesAddedToTrack(List<uint> boneIDs)
        {
            bool bRes = true;
            List<string> vUnaddedInfoNames = new List<string>();
            foreach (uint i in boneIDs)
            {
                int nBoneID = (int)i;
                if (!m_mapBoneIDName.ContainsKey(nBoneID)) continue;
                string name = m_mapBoneIDName[nBoneID];
                if (!m_mapFKBoneInfo.ContainsKey(name))
                {
                    vUnaddedInfoNames.Add(name);
                }
            }
            if (vUnaddedInfoNames.Count > 0)
            {
                // The prompt names only the first missing bone plus the total count, e.g. three
                // missing bones show the first name followed by 3.
                if (MessageBox.Show(vUnaddedInfoNames[0] + " 等" + vUnaddedInfoNames.Count.ToString() + "根骨骼尚未添加FK骨骼，后续所有调整操作将无效！是否将其添加FK骨骼？", "温馨提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }
                foreach (string boneName in vUnaddedInfoNames)
                {
                    DoAddBoneFK(boneName);
                }
            }
            return bRes;
        }

        /// <summary>
        /// Single-bone form of the check above. It returns nothing, shows a message for an unknown
        /// id, and otherwise offers to add FK only if the bone lacks it.
        /// </summary>
        private void CheckIfBoneAddedToTrack(int nBoneID)
        {
            if (!m_mapBoneIDName.ContainsKey(nBoneID))
            {
                MessageBox.Show("找不到ID = " + nBoneID.ToString() + "的骨骼。");
                return;
            }
            string name = m_mapBoneIDName[nBoneID];
            if (!m_mapFKBoneInfo.ContainsKey(name))
            {
                if (MessageBox.Show("所选骨骼 " +name+" 未添加FK，调整将无效，是否添加？","温馨提示",MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                DoAddBoneFK(name);
            }
        }

        /// <summary>
        /// Acts only when Param1 is a KBaseClass and Param2 a ValueChangedParam, and then only for
        /// three groups of property types; any other property type falls through.
        /// </summary>
        private void OnValueChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            try
            {
                if (!(e.Param1 is MovieEditor.DataLayer.KBaseClass) || !(e.Param2 is MovieEditor.DataLayer.ValueChangedParam))
                    return;
                MovieEditor.DataLayer.KBaseClass obj = e.Param1 as MovieEditor.DataLayer.KBaseClass;
                EnumPropertyType propertyType = (e.Param2 as MovieEditor.DataLayer.ValueChangedParam).propertyType;
                switch (propertyType)
                {
                    // Frame and time changes of the edited action reload it through RefreshAction;
                    // changes to other actions are ignored.
                    case EnumPropertyType.EPT_STARTFRAME:
                    case EnumPropertyType.EPT_ENDFRAME:
                    case EnumPropertyType.EPT_ACTION_TIME:
                        if (e.Param1 is MovieEditor.DataLayer.KAction)
                        {
                            MovieEditor.DataLayer.KAction action = e.Param1 as MovieEditor.DataLayer.KAction;
                            if (action != null && m_nEditorActionId == action.ID)
                            {
                                RefreshAction(action, false);
                            }
                        }
                        break;
                    // Start/end changes only update the cached range and raise
                    // m_RefreshCurveControl, and do so only if a value actually differs.
                    case EnumPropertyType.EPT_START:
                    case EnumPropertyType.EPT_END:
                        if (e.Param1 is MovieEditor.DataLayer.KAction)
                        {
                            MovieEditor.DataLayer.KAction action = e.Param1 as MovieEditor.DataLayer.KAction;
                            if (action != null && m_nEditorActionId == action.ID)
                            {
                                if (m_nStartFrame != action.StartFrame || m_nEndFrame != action.EndFrame)
                                {
                                    m_nStartFrame = action.StartFrame;
                                    m_nEndFrame = action.EndFrame;
                                    m_RefreshCurveControl = true;
                                }
                            }
                        }
                        break;
                    case EnumPropertyType.EPT_TEXT:
                        // A rename of the actor's movie object is reflected in the window title;
                        // renames of other objects are ignored.
                        if (obj is MovieEditor.DataLayer.KObject && obj.ID == m_Actor.MovieObject.ID)
                        {
                            this.Text = string.Format("骨骼动画编辑  -- [{0}]", m_Actor.MovieObject.Text);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("IKFKBoneAniForm::OnValueChanged :" + ex.Message);
            }
        }

        private void OnChangeTimeShaft(MovieEditor.DataLayer.PlotEventArg e)
        {
            // Param1 must be a boxed int frame number. The current frame is moved in the curve
            // editor with false passed as its second argument.
            CurveDataEdit.UpdateCurrentFrame((int)e.Param1, false);
        }
        /// <summary>
        /// 改变帧时如果开启调整骨骼就自动提K帧
        /// </summary>
        /// <param name="e"></param>
        private void OnSetKey(MovieEditor.DataLayer.PlotEventArg e)
        {
            // A key is set only when Param1 is a boxed bool equal to true; any other payload,
            // including null, does nothing.
            if (e.Param1 is bool && (bool)e.Param1 == true)
            {
               _OnSetKeyFrame();
            }
        }


        /// <summary>
        /// With a KTRSValue in Param2, the scene has moved the bone and its rotation is copied into
        /// the editor. With no payload, a key is set instead if auto-key is enabled. The bone name
        /// is looked up before the mode check, so an unknown bone id throws even outside FK
        /// rotation mode.
        /// </summary>
        private void OnBoneChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            uint boneID = (uint)e.Param1;
            if (e.Param2 != null)
            {
                MovieEditor.DataLayer.KTRSValue value = e.Param2  as MovieEditor.DataLayer.KTRSValue;
                string name = m_mapBoneIDName[(int)boneID];
                if (m_EditorMode == ENUM_BONE_EDIT_MODE.FKRotation && m_CurrentFKBoneInfo != null)
                {
                    float3 floatvalue = new float3();
                    // Scene rotations arrive in radians and are turned into degrees, e.g.
                    // RotationX = π/2 gives 90.
                    floatvalue.x = (float)(value.RotationX * 180f / Math.PI);
                    floatvalue.y = (float)(value.RotationY * 180f / Math.PI);
                    floatvalue.z = (float)(value.RotationZ * 180f / Math.PI);
                    // Only the bone currently shown in the sliders is updated; changes to other
                    // bones are dropped here.
                    if (m_CurrentFKBoneInfo.nBoneIndex == boneID)
                    {
                        m_bEnableTransformBones = false;
                        // The int casts truncate toward zero, so 45.7 degrees shows as 45 on the
                        // slider, while the map below keeps 45.7.
                        slider_RotX.Value = (int)floatvalue.x;
                        slider_RotY.Value = (int)floatvalue.y;
                        slider_RotZ.Value = (int)floatvalue.z;
                        m_bEnableTransformBones = true;
                        // In FK rotation mode this writes to m_MapFkBoneEditData, adding the
                        // bone's entry if it is not there yet.
                        CurMapBoneEditData[name] = floatvalue;
                    }
                }
            }
            else if(EditorConfig.Instance.EnableAutoKey)
            {
                _OnSetKeyFrame();
            }
        }

        private void OnObjectRemove(MovieEditor.DataLayer.PlotEventArg e)
        {
            // Acts only when the removed object equals the edited actor. Its bones are hidden
            // through its movie object before the form's data is cleared.
            if (e.Param1 is MovieEditor.DataLayer.KElement)
            {
                MovieEditor.DataLayer.KElement element = e.Param1 as MovieEditor.DataLayer.KElement;
                if (element.Equals(m_Actor))
                {
                    CommandHelper.ShowBone(m_Actor.MovieObject.ID, false, true);
                    ClearAllData();
                }
            }
        }

        /// <summary>
        /// Searches IK bones only, in dictionary order; returns the first bone on the given curve
        /// line, or null.
        /// </summary>
        KBoneInfo GetBoneInfoByLineId(int nLineId)
        {
            foreach (KBoneInfo info in m_mapIkBoneInfo.Values)
            {
                if (info.nLineId == nLineId)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches IK bones only; returns the first bone whose control-point element id matches,
        /// or null.
        /// </summary>
        KBoneInfo GetBoneInfo(uint uControlPointID)
        {
            foreach (KBoneInfo info in m_mapIkBoneInfo.Values)
            {
                if (info.uElementId == uControlPointID)
                {
                    return info;
                }
            }
            return null;
        }

        bool IsValid()
        {
            // uint.MaxValue is the sentinel for no action attached; every other action id counts
            // as valid.
            return !(m_nEditorActionId == uint.MaxValue);
        }

        void IKButtonEnable(bool bEnable)
        {
            // The add and delete IK buttons are always in the opposite enabled state to the
            // generate-bound button.
            this.buttonX_AddControlPoint.Enabled = bEnable;
            this.button_DelIK.Enabled = bEnable;
            this.buttonGenerateBonebound.Enabled = !bEnable;
        }

        void InitCurveData()
		{
			// The manager must get the edit control before the editor's time-shaft color is read
			// or its menus are changed.
			CurveDataManage.GotoKeyFrameButtonVisible = true;
            CurveDataManage.Init(CurveDataEdit);
            this.m_TimeShaftControlBackColor = CurveDataEdit.TimeShaftControlBackColor;
			// Context menu entries are found by their exact display text, so these strings must
			// match the labels the curve editor uses.
			CurveDataEdit.UpdateContextMenuVisible("添加关键帧", false);
			CurveDataEdit.UpdateContextMenuVisible("删除关键帧", false);
            CurveDataEdit.UpdateContextMenuVisible("调整关键帧", false);
        }

        void BindEvent()
        {
			// Each handler is attached with +=, so calling this more than once would run every
			// handler once per call; the constructor calls it once. The three user-operation
			// events share AfterUserOperated.
			this.CurveDataEdit.AfterLoaded += AfterLoaded;
			CurveDataEdit.AfterUserRemoveLineControler += AfterUserOperated;
			CurveDataEdit.AfterUserMoveLineControler += AfterUserOperated;
			CurveDataEdit.AfterUserUpdateLineType += AfterUserOperated;
			CurveDataEdit.AfterLineControlerMoved += AfterLineControlerMoved;
			CurveDataEdit.AfterLineControlerAdded += AfterLineControlerAdded;
			CurveDataEdit.AfterLineControlerRemoved += AfterLineControlerRemoved;
			CurveDataEdit.AfterLineControlerLineTypeChanged += AfterLineControlerLineTypeChanged;
			CurveDataEdit.AfterLineControlerCopied += AfterLineControlerCopied;
			CurveDataEdit.AfterCurrentLineChanged += AfterCurrentLineChanged;
			CurveDataEdit.AfterTimeShaftCursorMoved += AfterTimeShaftCursorMoved;
			CurveDataEdit.OnEditorKeyUp += CurveDataEditor_KeyUp;

            CurveDataManage.OnAddKeyFrame += OnAddKeyFrame;
            CurveDataManage.OnBeginAnimation += OnBeginAnimation;
            CurveDataManage.OnStopAnimation += OnStopAnimation;   
        }
    }
}
