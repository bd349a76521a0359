/*
 * Runs a bone-animation editor window for one actor and one bone-animation action, with an IK mode
 * and an FK mode. Attaching an action clones its IK and FK timelines. Each bone sub-timeline is
 * shown as a parent curve line with one child line per channel. Curve edits, slider rotations and
 * forced key-setting write into those clones, and UpdateLineDataToEngine sends a fresh clone back
 * to the action as an action-value change. Dictionaries keyed by bone name link each bone to its
 * curve line id, its engine bone index and, in IK mode, a scene control-node element. Events come
 * in through UpdateView and through the curve-control and tree handlers, and boolean flags set
 * around calls stop those handlers from re-triggering one another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using MovieEditor.History;
using MovieEditor.TimeLine;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;
using ResourcePack;
using OwerDrawItems;
using System.Linq;
using BoneSelector;
using System.Windows.Media;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using CurveDataManageWinFormControlLib;
using System.Drawing.Drawing2D;


namespace MovieEditor
{    
    public partial class IKFKBoneAniForm : Office2007Form, IView
    {
        /// <summary>
        /// Per-bone record shared by the IK and FK dictionaries. uElementId is only filled for IK
        /// bones, where it holds the scene element created as the bone's control node. nLineId is
        /// the top-level curve line of the bone's timeline, and nBoneIndex is the engine bone id
        /// that is passed to CommandHelper calls.
        /// </summary>
        private class KBoneInfo
        {
            public uint uElementId;   //节点在引擎中的id
            public int nLineId;       //曲线line id
            public int nBoneIndex;    //骨骼在引擎中的ID
            public string boneName;  //骨骼名称
        }

        #region 变量定义
        //IK 是否需要刷新曲线
        private bool m_RefreshCurveControl = false;
        private string m_strAniShellPath = string.Empty;
        /// <summary>
        /// Loop guard between the curve editor and the scene. AfterCurrentLineChanged clears it
        /// while it selects the IK control node in the scene, so the resulting OnElementsSelected
        /// does not set the current line again. AfterCurrentLineChanged also returns early whenever
        /// it is false.
        /// </summary>
        private bool m_bNotifyToCurveDataEdit = true;
        /// <summary>
        /// The opposite guard. OnElementsSelected clears it while it sets the current curve line,
        /// so AfterCurrentLineChanged does not push a scene selection back for a selection that
        /// came from the scene.
        /// </summary>
        private bool m_bNotifyToScene = true;
        /// <summary>
        /// Id of the attached action, or uint.MaxValue when no action is attached. IsValid tests
        /// it, and OnActionRemoved and OnValueChanged compare incoming action ids against it.
        /// </summary>
        private uint m_nEditorActionId = uint.MaxValue;
        /// <summary>
        /// Animation sub-pack of the actor's body-type root pack. InitData sets it and FillAniList
        /// lists its ERT_ANI children. It can be null, and FillAniList then does nothing.
        /// </summary>
        private ResourcePack.KResourcePack m_AniResourcePack;

        //每次更改只需要修改 m_Actor.m_nSelectedBoneID;
        private bool m_bClearLines = false;
        /// <summary>
        /// Element whose MovieObject is being edited. It is null before InitData and after
        /// ClearAllData, and most methods return early on null.
        /// </summary>
        private KElement m_Actor;
        /// <summary>
        /// Absolute timeline frames of the attached action. Key frames are stored relative to
        /// m_nStartFrame and shifted back by it when drawn, so moving the action does not change
        /// its keys.
        /// </summary>
        private int m_nStartFrame = 0;
        private int m_nEndFrame = 0;

        #region IK部分的变量定义

        //IK缓存相关变量
        //Key ：骨骼名称
        //Value ：骨骼相关信息（如所关联成员Plot对象的ID，曲线ID，骨骼ID等）
        private Dictionary<string, KBoneInfo> m_mapIkBoneInfo = new Dictionary<string, KBoneInfo>();

        /// <summary>
        /// Element id of the IK control node last picked in the scene, or uint.MaxValue for none.
        /// IK key-setting refuses to run without it, and GetKeyValue reads the position of this
        /// node.
        /// </summary>
        private uint m_nSelectedIKBoneNodeId = uint.MaxValue;
        //当前IK骨骼所对应的父骨骼ID（用于程序内UI操作变更父骨骼节点）
        private DevComponents.AdvTree.Node m_curSelectedIKNode = null;

        //存储整体背景框的颜色
        private System.Windows.Media.Color m_TimeShaftControlBackColor;

        ////IK相关变量END

        //IK跟时间轴相关变量
        private TimeLine.KTimeLineIKBone m_IKBoneTimeline = null;

        //Begin数据操作相关
        private List<Line> m_vCurrentLines = new List<Line>();
        /// <summary>
        /// Line most recently reported by AfterCurrentLineChanged. It can be a channel sub-line, so
        /// callers climb to the bone's line with GetRootLine.
        /// </summary>
        private CurveDataEditControlLib.Elements.Line m_CurrentLine = null; //当前line

        //End数据操作相关

        //绑定实际骨骼Node和plane中的按钮
        private bool m_bSelectFromTree = false;
        /// <summary>
        /// The pair of flags m_bSelectFromTree and m_bSelectFromPlane keeps the bone tree and the
        /// bone selector panel in step. Each side sets its own flag while it drives the other, so
        /// the echo event is ignored and the selection does not bounce back and forth.
        /// </summary>
        private bool m_bSelectFromPlane = false;

        ////当前骨骼选择模式:IK or FK
        private bool m_bIKorFK = true;

        ////骨骼面板配置管理对象
        private CfgManger m_planeBoneCfg = new CfgManger();

        #endregion // IK部分的变量定义

        #region FK部分的变量定义

        ////FK缓存相关变量
        ////Key ：骨骼名称
        ////Value ：骨骼相关信息（如所关联成员Plot对象的ID，曲线ID，骨骼ID等）
        private Dictionary<string, KBoneInfo> m_mapFKBoneInfo = new Dictionary<string, KBoneInfo>();

        /// <summary>
        /// Working clone of the action's FK timeline. Its Tag holds the action property type that
        /// UpdateLineDataToEngine writes back to.
        /// </summary>
        private TimeLine.KTimeLineIKBone m_FKBoneTimeLine = null;
        /// <summary>
        /// Bone that single-bone FK operations act on. FKBoneSelectChange sets it to the last
        /// selected tracked bone, and it is cleared when an FK bone is removed.
        /// </summary>
        private KBoneInfo m_CurrentFKBoneInfo = null;
        /// <summary>
        /// Tracked FK bones currently selected. RotateBones writes the slider rotation into the
        /// edit data of each of them, and FK key-setting needs at least one.
        /// </summary>
        private List<KBoneInfo> m_vCurrentFKBoneInfos = new List<KBoneInfo>();
        /// <summary>
        /// Per-bone FK rotation in degrees, keyed by bone name. Sliders write it through
        /// RotateBones, and UpdateFkEditData resamples it from the curves whenever the time cursor
        /// moves. GetKeyValue reads it as the value for an FK key.
        /// </summary>
        private Dictionary<string, float3> m_MapFkBoneEditData = new Dictionary<string, float3>();

        /// <summary>
        /// Bones picked in the main bone tree. It is refreshed on each selection there.
        /// </summary>
        private List<DevComponents.AdvTree.Node> m_SelectedBoneNode = new List<DevComponents.AdvTree.Node>(); //当前选中的骨骼树节点
        /// <summary>
        /// Bones in the current FK selection. It comes from advTreeFK or from a scene bone pick,
        /// and every name in it is expected to be a key of m_mapFKBoneInfo.
        /// </summary>
        private List<DevComponents.AdvTree.Node> m_SelectedBoneNodeWithTrack = new List<DevComponents.AdvTree.Node>(); //当前选中的骨骼树节点
        /// <summary>
        /// Top-level curve line ids of the selected FK bones. When it is non-empty, FK key-setting
        /// keys every line in it instead of only the current line.
        /// </summary>
        private List<int> m_SelectedLineIDs = new List<int>(); //当前选中的骨骼树节点对应的曲线ID
        /// <summary>
        /// Engine bone ids of the selected FK bones. They are sent with SetActorBoneSelectedIDs and
        /// passed to RotateBones.
        /// </summary>
        private List<int> m_SelectedBoneIDs = new List<int>(); //当前选中骨骼在引擎中的ID
        /// <summary>
        /// Map from bone id to bone name for every bone added to the tree. It lets scene bone
        /// picks, which carry ids, be matched against the name-keyed FK map.
        /// </summary>
        private Dictionary<int, string> m_mapBoneIDName = new Dictionary<int, string>();

        /// <summary>
        /// Set once the curve workspace reports AfterLoaded. Time-cursor moves reported before that
        /// are ignored.
        /// </summary>
        private bool m_bInited = false;
        #endregion // FK部分的变量定义

        //是否需要对骨骼移动
        private bool m_bEnableRotateBones = true;
        /// <summary>
        /// Cleared while selection code checks or unchecks curve lines itself, so
        /// AfterCurrentLineChanged does not treat those changes as a user switching bones.
        /// </summary>
        private bool m_bEnableCurrentLineChanged = true;
        #endregion // 变量定义

        public CurveDataEditWinFormControlLib.CurveDataEditWinFormControl CurveDataEdit
        {
            get
            {
                return this.curveDataEditWinFormControl1;
            }
        }

        public CurveDataManageWinFormControlLib.CurveDataManageWinFormControl CurveDataManage
        {
            get
            {
                return this.curveDataManageWinFormControl1;
            }
        }

        private EnumActionType m_eActionType;

        public EnumActionType ActionType
        {
            get { return m_eActionType; }
            set { m_eActionType = value; }
        }

        #region 方法定义

        /// <summary>
        /// The order of these calls matters. The controls must exist before InitCurveData and
        /// BindEvent reach them, and the bone-name map must be loaded before FillBoneTree asks it
        /// for readable names. The form registers as a view last, so UpdateView only starts
        /// receiving events once the form is fully set up.
        /// </summary>
        public IKFKBoneAniForm()
        {
            EditorConfig.Instance.BoneAniEditing = true;
            this.InitializeComponent();
            EditorConfig.Instance.LoadBoneNameMap();
            this.InitCurveData();
            this.BindEvent();
            this.BonePlane_Init();
            PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// Entry point for broadcasts from PlotDataManager, dispatched by event id. Any exception
        /// thrown by a handler is shown in a message box instead of being passed back to the
        /// sender.
        /// </summary>
        public void UpdateView(Object pSender, PlotEventArg e)
        {
            // Ignores events this form raised itself, for example its own ChangeActionValue or
            // ChangeTimeShaft calls.
            if (pSender == this) return;
            try
            {
                
                switch (e.EventId)
                {
                    case ViewEventId.ElementsSelected:
                        {
                            this.OnElementsSelected(e);
                        }
                        break;

                    case ViewEventId.BoneSelected:
                        {
                            this.OnBoneSelected(e);
                        }
                        break;

                    case ViewEventId.ActionSelected:
                        {
                            this.OnActionSelected(e);
                        }
                        break;
                    case ViewEventId.ValueChanged:
                        {
                            this.OnValueChanged(e);
                        }
                        break;
                    case ViewEventId.ChangeTimeShaft:
                        {
                            this.OnChangeTimeShaft(e);
                        }
                        break;
                    case ViewEventId.ActionRemoved:
                        {
                            this.OnActionRemoved(e);
                        }
                        break;
                    case ViewEventId.SetKey:
                        {
                            this.OnSetKey(e);
                        }
                        break;
                    case ViewEventId.ActionAdded:
                    break;
                    case ViewEventId.SaveFile:
                    break;
                    default:
                    break;
                }
                
            }
            catch (Exception ex)
            {
                string strMessageBox = "IKFKBoneAniForm::UpdateView :" + ex.Message;
                MessageBox.Show(strMessageBox);
            }
        }

        /// <summary>
        /// Accepts either a single KAction or a generic collection holding exactly one action.
        /// Selections of zero or several actions leave the editor unchanged.
        /// </summary>
        private void OnActionSelected(PlotEventArg e)
        {
            if (e.Param1 == null) return;
            if (e.Param1 is KAction)
            {
                KAction selectedAction = e.Param1 as KAction;
                this.RefreshData(selectedAction);
            }
            else if (e.Param1.GetType().IsGenericType && (e.Param1 is System.Collections.IEnumerable)) //泛型集合
            {
                // Any generic enumerable other than List<KAction> makes this cast throw, and
                // UpdateView's catch then shows the message.
                List<KAction> selectActions = (List<KAction>)e.Param1;
                if (selectActions.Count != 1) return;

                KAction selectedAction = selectActions[0];
                this.RefreshData(selectedAction);
            }
        }

        /// <summary>
        /// Wipes the editor only when the removed action is the one being edited. Removals of other
        /// actions are ignored.
        /// </summary>
        private void OnActionRemoved(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ActionParam)
                {
                    ActionParam actionParam = e.Param2 as ActionParam;
                    if (actionParam.actionId == m_nEditorActionId) this.ClearAllData();
                }
            }
            catch (System.Exception ex)
            {
                string strMessageBox = "IKFKBoneAniForm::OnActionRemoved :" + ex.Message;
                MessageBox.Show(strMessageBox);
            }
        }

        //点击锚点
        public void OnElementsSelected(PlotEventArg e)
        {            
            // Only the first selected element counts. An empty selection, or an element that is
            // not an IK control node, resets the picked IK node to none.
            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam selectElements = e.Param1 as ElementsSelectedParam;
                if (selectElements.listSelectElements.Count < 1)
                {
                    m_nSelectedIKBoneNodeId = uint.MaxValue;
                    return;
                }
                uint nControlPointID = selectElements.listSelectElements[0];

                // Looks up the IK bone whose control node is the picked element, so only IK
                // control nodes are recognised here.
                KBoneInfo boneInfo = this.GetBoneInfo(nControlPointID);

                if (boneInfo == null)
                {
                    m_nSelectedIKBoneNodeId = uint.MaxValue;
                    return;
                }

                m_nSelectedIKBoneNodeId = nControlPointID;

                // Makes the bone's curve line current, with m_bNotifyToScene cleared so the line
                // change does not send a scene selection back.
                if (m_bNotifyToCurveDataEdit)
                {
                    m_bNotifyToScene = false;
                    this.CurveDataEdit.SetCurrentLine(boneInfo.nLineId);
                    m_bNotifyToScene = true;
                }

                this.ChangeSelectedIKBone(boneInfo.boneName);
            }
        }

        //选择实际骨骼
        public void OnBoneSelected(PlotEventArg e)
        {
            // Handles bones picked in the scene by engine bone id. Any bone without an FK track
            // triggers a prompt first, and the FK selection is only changed if the user agrees.
            if (!(e.Param1 is MovieEditor.DataLayer.ElementsSelectedParam))
            {
                return;
            }
            MovieEditor.DataLayer.ElementsSelectedParam param = e.Param1 as MovieEditor.DataLayer.ElementsSelectedParam;
            if (param.listSelectElements.Count < 1)
            {
                return;
            }

            // Returns false only when untracked bones were found and the user declined to add
            // them. Bones missing from m_mapBoneIDName are skipped without a prompt.
            bool bResult = CheckIfBonesAddedToTrack(param.listSelectElements);
            if (bResult == false)
            {
                return;
            }

            // Picked bone ids become advTreeFK nodes. Ids with no FK node are dropped, so the
            // result can be shorter than the picked list.
            m_SelectedBoneNodeWithTrack = SelectBoneNodesOfTreeFK(param.listSelectElements);
           
            AfterFKBoneNodesWithTrackSelect();
        }

        /// <summary>
        /// For each bone id, walks every advTreeFK node and takes the first one whose Tag matches.
        /// The cost is ids × nodes, and the order of the result follows the order of the input ids.
        /// </summary>
        private List<DevComponents.AdvTree.Node> SelectBoneNodesOfTreeFK(List<uint> boneIDs)
        {
            List<DevComponents.AdvTree.Node> ret = new List<DevComponents.AdvTree.Node>();
            foreach (uint nboneid in boneIDs)
            {
                foreach (DevComponents.AdvTree.Node node in KAdvTreeHelper.GetAdvTreeAllNodes(this.advTreeFK.Nodes))
                {
                    if (node.Tag == null)
                    {
                        MessageBox.Show(node.Name + "居然没有tag？？？");
                        continue;
                    }
                    // Tag holds a boxed int, so it must be unboxed as int before it is converted
                    // to uint. Unboxing it straight to uint would throw.
                    uint boneid = (uint)(int)node.Tag;
                    if (nboneid == boneid)
                    {
                        ret.Add(node);
                        break;//骨骼只可能出现1次，无需再找下去
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Gathers the names of known bones that have no FK track and asks one yes/no question for
        /// all of them. On yes, each bone gets an FK track through DoAddBoneFK.
        /// </summary>
        private bool CheckIfBonesAddedToTrack(List<uint> boneIDs)
        {
            bool bResult = true;
            List<string> unAddedBonesName = new List<string>();
            foreach (uint i in boneIDs)
            {
                int nBoneID = (int)i;

                if (m_mapBoneIDName.ContainsKey(nBoneID))
                {
                    string strBoneName = m_mapBoneIDName[nBoneID];
                    if (!m_mapFKBoneInfo.ContainsKey(strBoneName))
                    {
                        unAddedBonesName.Add(strBoneName);
                    }
                }
            }

            if (unAddedBonesName.Count > 0)
            {
                // The prompt names the first missing bone and the total count. For example, three
                // untracked bones give the first name followed by 3.
                string strPrompt = unAddedBonesName[0] + " 等" + unAddedBonesName.Count.ToString() + "根骨骼尚未添加FK骨骼，后续所有调整操作将无效！是否将其添加FK骨骼？";
                DialogResult result = MessageBox.Show(strPrompt, "温馨提示", MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    return false;//点否，不再选中此骨骼
                }
                foreach (string strBoneName in unAddedBonesName)
                {
                    DoAddBoneFK(strBoneName);
                }
            }
            return bResult;
        }

        //1、如果骨骼没有添加FK，radioButtonFK此时被点击上之后，提示将骨骼加入曲线operate界面重新选择。
        //2、在这个方法被调用完之后，就往CurveDataManage的submanage里加入了骨骼，所以retry就得到骨骼的FK编辑界面了。
        private void CheckIfBoneAddedToTrack(int nBoneID)
        {
            if (!m_mapBoneIDName.ContainsKey(nBoneID))
            {
                string strMsg = "找不到ID = " + nBoneID.ToString() + "的骨骼。";
                MessageBox.Show(strMsg);
                return;
            }
            string strBoneName = m_mapBoneIDName[nBoneID];
            if (!m_mapFKBoneInfo.ContainsKey(strBoneName))
            {
                string strPrompt = "所选骨骼 " + strBoneName + " 未添加FK，调整将无效，是否添加？";
                DialogResult result = MessageBox.Show(strPrompt, "温馨提示", MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    return;//点否，不再选中此骨骼
                }
                DoAddBoneFK(strBoneName);//点是，则添加到曲线编辑界面
            }
        }

        //动作编辑中IK添加关键帧后
        private void OnValueChanged(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KBaseClass && e.Param2 is ValueChangedParam)
                {
                    KBaseClass keyObject = e.Param1 as KBaseClass;
                    ValueChangedParam valueChangedParam = e.Param2 as ValueChangedParam;                
                    switch (valueChangedParam.propertyType)
                    {
                        // An FK timeline change made elsewhere to the action being edited reloads
                        // the whole editor from that action.
                        case EnumPropertyType.EPT_Action_Animation_FKTimeLine:
                            {
                                if ( e.Param1 is KAction )
                                {
                                    KAction refreshKAction = e.Param1 as KAction;
                                    if (m_nEditorActionId == refreshKAction.ID)
                                    {
                                        RefreshData(refreshKAction);
                                    }
                                }

                              
                            }
                            break;
                        // Length and start-frame changes only update the cached range and raise
                        // m_RefreshCurveControl. timer1_Tick later re-marks the region and
                        // rebuilds the curves.
                        case EnumPropertyType.EPT_ActionLength:
                        case EnumPropertyType.EPT_ActionStartFrame:
                            {
                                // ui可能未更新，所以需要在这儿更新一次
                                if (e.Param1 is KAction)
                                {
                                    KAction action = e.Param1 as KAction;
                                    if (action != null && m_nEditorActionId == action.ID && 
                                        (m_nStartFrame != action.StartFrame || m_nEndFrame != action.EndFrame))
                                    {
                                        m_nStartFrame = action.StartFrame;
                                        m_nEndFrame = action.EndFrame;
                                        m_RefreshCurveControl = true;
                                    }
                                }
                            }
                            break;
                        case MovieEditor.EnumPropertyType.EPT_TEXT:
                            {
                                //若名字变化则重新刷新
                                if (keyObject is KObject)
                                {
                                    // When the edited actor's object is renamed, the window title
                                    // is rebuilt from the new text.
                                    if (keyObject.ID == m_Actor.MovieObject.ID)
                                    {
                                        this.Text = string.Format("骨骼动画编辑  -- [{0}]", m_Actor.MovieObject.Text);
                                    }
                                }
                            }
                            break;
                            
                    }
                }
            }
            catch (Exception ex)
            {
                string strMessageBox = "IKFKBoneAniForm::OnValueChanged :" + ex.Message;
                MessageBox.Show(strMessageBox);
            }
        }

        //动作编辑中时间轴发生变化时
        private void OnChangeTimeShaft(PlotEventArg e)
        {
           // Param1 must hold a boxed int frame. The curve control's cursor follows the global
           // time shaft.
           this.CurveDataEdit.UpdateCurrentFrame((int)e.Param1, false);

        }

        //动作编辑中尝试新增数据
        private void OnSetKey(PlotEventArg e)
        {
            // A key is set only when Param1 is a boxed true. Any other payload is ignored.
            if (e.Param1 is bool)
            {
                bool bNotify = (bool)e.Param1;
                if (bNotify)
                {
                    _OnSetKeyFrame();
                }
            }
        }

        //获取BoneInfo通过LineId
        private KBoneInfo GetBoneInfoByLineId(int nlineID)
        {
            // Searches only the IK map, matching the bone's top-level line id. It returns null for
            // channel sub-lines and for FK lines.
            foreach (var boneInfo in m_mapIkBoneInfo.Values)
            {
                if (boneInfo.nLineId == nlineID)
                {
                    return boneInfo;
                }
            }
            return null;
        }

        //获取BoneInfo通过控制点ID
        private KBoneInfo GetBoneInfo(uint uControlPointID)
        {
            // Linear search of the IK map by control-node element id. It returns null for any
            // element that is not an IK control node.
            foreach (var boneInfo in m_mapIkBoneInfo.Values)
            {
                if (boneInfo.uElementId == uControlPointID)
                {
                    return boneInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// True once AttchAction has stored an action id. UpdateLineDataToEngine refuses to write
        /// anything until then.
        /// </summary>
        private bool IsValid()
        {
            return ( m_nEditorActionId != uint.MaxValue);
        }

        /// <summary>
        /// Adding and deleting IK bones is allowed only when the actor has a valid bone binding.
        /// Generating a binding is allowed only when it has none, so the two states exclude each
        /// other.
        /// </summary>
        private void IKButtonEnable( bool bEnable )
        {
            this.buttonX_AddControlPoint.Enabled = bEnable;
            this.button_DelIK.Enabled = bEnable;
            this.buttonGenerateBonebound.Enabled = !bEnable;
        }
        #endregion // 方法定义


        #region 共同界面UI绘制
        //初始化CurveDataEditControlLib
        private void InitCurveData()
        {
            // Hooks the manage control to the edit control and hides three context-menu entries by
            // their captions. Keys are then added through this form's own key-setting paths.
            this.CurveDataManage.GotoKeyFrameButtonVisible = true ;
            this.CurveDataManage.Init(this.CurveDataEdit);
            m_TimeShaftControlBackColor = this.CurveDataEdit.TimeShaftControlBackColor; //存储整体背景框的颜色
            this.CurveDataEdit.UpdateContextMenuVisible("添加关键帧", false);
            this.CurveDataEdit.UpdateContextMenuVisible("删除关键帧", false);
            this.CurveDataEdit.UpdateContextMenuVisible("调整关键帧", false);
        }

        //绑定CurveDataEditControlLib事件
        private void BindEvent()
        {
            //工作区已加载
            this.CurveDataEdit.AfterLoaded += new EventHandler(AfterLoaded);

            //用户操作完毕
            this.CurveDataEdit.AfterUserRemoveLineControler += new EventHandler(AfterUserOperated);
            // Removing, moving and retyping controllers all end in AfterUserOperated, which sends
            // the whole timeline of the current mode to the action.
            this.CurveDataEdit.AfterUserMoveLineControler += new EventHandler(AfterUserOperated);
            this.CurveDataEdit.AfterUserUpdateLineType += new EventHandler(AfterUserOperated);

            //锚点移动
            this.CurveDataEdit.AfterLineControlerMoved += new EventHandler<CurveDataEditControlLib.Events.LineControlerEventArgs>(AfterLineControlerMoved);
            //锚点删除
            this.CurveDataEdit.AfterLineControlerRemoved += new EventHandler<CurveDataEditControlLib.Events.LineControlerGroupEventArgs>(AfterLineControlerRemoved);
            ////锚点调整连线类型 
            this.CurveDataEdit.AfterLineControlerLineTypeChanged += new EventHandler<CurveDataEditControlLib.Events.LineControlerEventArgs>(AfterLineControlerLineTypeChanged);
            //锚点复制
            this.CurveDataEdit.AfterLineControlerCopied += new EventHandler<CurveDataEditControlLib.Events.LineControlerGroupEventArgs>(AfterLineControlerCopied);

            //当前操作line改变了
            this.CurveDataEdit.AfterCurrentLineChanged += new EventHandler<CurveDataEditControlLib.Events.LineEventArgs>(AfterCurrentLineChanged);

            //点击标尺
            this.CurveDataEdit.AfterTimeShaftCursorMoved += new EventHandler(AfterTimeShaftCursorMoved);

            //编辑器响应键盘事件
            this.CurveDataEdit.OnEditorKeyUp += new EventHandler<System.Windows.Input.KeyEventArgs>(CurveDataEditor_KeyUp);

            //设置关键帧
            this.CurveDataManage.OnAddKeyFrame += new EventHandler(OnAddKeyFrame);
            //播放动作
            this.CurveDataManage.OnBeginAnimation += new EventHandler(OnBeginAnimation);
            //停止播放动作
            this.CurveDataManage.OnStopAnimation += new EventHandler(OnStopAnimation);
        }
        #endregion //  共同界面UI绘制

        /// <summary>
        /// Used when a different action should be shown. Only bone-animation actions are accepted,
        /// the current state is cleared, and the editor is rebuilt for the element that owns the
        /// action.
        /// </summary>
        private void RefreshData(KAction action)
        {
            if (action != null && action.Type == EnumActionType.EAT_BoneAni)
            {
                this.ClearAllData();
                KElement element = MovieEditor.DataLayer.PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                this.InitData(element, action);
            }
        }

        /// <summary>
        /// Builds the editor for one actor. It shows the bones, resolves the animation pack from
        /// the actor's template resource, fills the animation and bone trees, sets the IK button
        /// states, attaches or creates an action, enters the current mode, and locks the actor
        /// against scene selection. Any exception is shown in a message box.
        /// </summary>
        public void InitData(KElement element,KAction orgAction)
        {
            try
            {
                m_Actor = element;
                if (m_Actor == null)
                {
                    return;
                }

                // Bones are made visible and the checkbox is ticked to match. ClearAllData undoes
                // both.
                CommandHelper.ShowBone(m_Actor.MovieObject.ID, true);
                this.checkBoxShowBones.Checked = true;

                // Chain from template path to resource, to its root pack, to the body-type root
                // pack, and from there to the animation sub-pack.
                string strResPackPath = (string)CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
                KResourceInfo resInfo = ResourceHelper.Instance.GetResource(strResPackPath);

                // Without a resource entry the method stops here, so no trees are filled and no
                // action is attached.
                if (resInfo == null) return;

                KResourcePack rootResPack = ResourceHelper.Instance.GetResourcePackbyShellPath(resInfo.ShellPath);

                KResourcePack bodyrootResPack = ResourceHelper.Instance.GetBodyTypeRootpack(rootResPack);
                m_AniResourcePack = bodyrootResPack.GetSubPack("动作");

                this.FillAniList();
                this.FillBoneTree();


                bool bBonesBind = CommandHelper.IsVaildBoneBound(m_Actor.MovieObject.ID);
                //设置IK按钮可用性 有骨骼绑定后才可使用
                IKButtonEnable(bBonesBind);

                KAction action = orgAction;
                string strActionName = string.Empty;

                // When no action is given, a new bone-animation action is created for the actor
                // (see GetEditAction).
                if(action == null)
                {
                    action = GetEditAction();
                }
                if (action != null)
                {
                    strActionName = action.Name;
                    this.AttchAction(action);
                }

                // The mode comes from m_bIKorFK, which is true at construction. EnterIKMode or
                // EnterFKMode rebuilds the curve lines from the cloned timelines.
                if (m_bIKorFK)
                {
                    this.EnterIKMode();
                }
                else
                {
                    this.EnterFKMode();
                }
               
                this.Text = string.Format("骨骼动画编辑  -- [{0}] - ({1})", m_Actor.MovieObject.Text, strActionName);

                uint nActorID = m_Actor.MovieObject.ID;
                // The actor is made unselectable while it is being edited. ClearAllData makes it
                // selectable again.
                CommandHelper.SetSelectable(nActorID, false);
            }
            catch (Exception ex)
            {
                string strMessageBox = "IKFKBoneAniForm::InitData :" + ex.Message;
                MessageBox.Show(strMessageBox);
            }
        }

        /// <summary>
        /// Adds a bone-animation action that is 90 frames long and starts at the current global
        /// time shaft. For example, with the shaft at 200 it covers frames 200 to 290 if EndFrame
        /// is start plus length. It returns null when there is no actor.
        /// </summary>
        private KAction GetEditAction()
        {
            if (m_Actor == null) return null;

            List<KValue> listValue = new List<KValue>();
            float fActionLenth = 90;
            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLenth));
            listValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, PlotDataManager.Instance.TimeShaft));
            KAction eAction = MovieEditor.DataLayer.PlotDataManager.Instance.AddAction(m_Actor.ID, EnumActionType.EAT_BoneAni, listValue, null, Guid.Empty, false, this, true);

            return eAction;
        }

        //填充骨骼列表
        private void FillBoneTree()
        {
            // Fills advTreeBone from the actor's base bones down through every descendant. Each
            // node stores the bone name in Name, the readable name in Text and the bone id in Tag.
            if (m_Actor == null) return;

            uint nObjID = m_Actor.MovieObject.ID;

            // The base bones become top-level nodes. Their click handler runs the FK add/remove
            // logic, so ticking a node's checkbox adds or removes that bone's FK track.
            List<int> listBaseBoneID = (List<int>)CommandHelper.GetObjectProperty(nObjID, EnumPropertyType.EPT_MovieActor_BaseBones, 0);
            this.boneSelectorControl1.ModifyPlayer(m_Actor.MovieObject.Text);
            foreach (int nBoneID in listBaseBoneID)
            {
                string strBoneName = (string)CommandHelper.GetObjectProperty(nObjID, EnumPropertyType.EPT_MovieActor_BoneName, (uint)nBoneID);
                DevComponents.AdvTree.Node baseNode = new DevComponents.AdvTree.Node();
                string strBoneCName = EditorConfig.Instance.GetBoneReadableName(strBoneName);
                baseNode.Name = strBoneName;
                baseNode.Text = strBoneCName;
                // The bone id is stored boxed as int. Elsewhere it is read back with (int) casts.
                baseNode.Tag = nBoneID;

                baseNode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                baseNode.CheckBoxVisible = true;
                baseNode.NodeClick += advTreeBone_AfterCheck;

                this.advTreeBone.Nodes.Add(baseNode);

                // 为Bone选择界面中按钮添加索引
                m_mapBoneIDName[nBoneID] = strBoneName;

                // 递归查找所有子节点
                FillChildrenBone(nObjID, baseNode, nBoneID);
            }

            // Expands the whole tree so every bone node is visible.
            this.advTreeBone.ExpandAll();
        }


        //填充子节点
        private void FillChildrenBone(uint uObjId, DevComponents.AdvTree.Node node, int nBoneId)
        {
            // Depth-first recursion over the engine's child-bone lists. Each child's panel button
            // is added after its whole subtree has been filled, so the selector buttons come in
            // post-order. Base bones get no panel button.
            List<int> listChildBoneID = (List<int>)CommandHelper.GetObjectProperty(uObjId, EnumPropertyType.EPT_MovieActor_BoneChildren, (uint)nBoneId);
            foreach (int nBoneID in listChildBoneID)
            {
                string strBoneName = (string)CommandHelper.GetObjectProperty(uObjId, EnumPropertyType.EPT_MovieActor_BoneName, (uint)nBoneID);
                DevComponents.AdvTree.Node subNode = new DevComponents.AdvTree.Node();
                string strBoneCName = EditorConfig.Instance.GetBoneReadableName(strBoneName);
                subNode.Name = strBoneName;
                subNode.Text = strBoneCName;
                subNode.Tag = nBoneID;

                subNode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                subNode.CheckBoxVisible = true;
                subNode.NodeClick += advTreeBone_AfterCheck;

                node.Nodes.Add(subNode);

                // 为Bone选择界面中按钮添加索引
                m_mapBoneIDName[nBoneID] = strBoneName;

                // 递归查找所有子节点
                FillChildrenBone(uObjId, subNode, nBoneID);

                // Registers this bone with the bone selector panel so a click there can find the
                // tree node by name.
                this.BonePlane_AddButton(strBoneName);
            }
        }


        //填充动作列表
        private void FillAniList()
        {
            // Only animation files (ERT_ANI; ResourcePack has no auto-animation type) are listed. Each node's Tag is the
            // KResourceInfo used for preview and for generating the binding.
            if (m_AniResourcePack == null) return;

            // Rebuilt from the current animation pack on each call.
            this.advTreeAni.Nodes.Clear();

            foreach (ResourcePack.KResourcePack pack in m_AniResourcePack.Nodes.Values)
            {
                // Only ERT_ANI entries are listed. Each node's Tag keeps the KResourceInfo that is
                // later used for preview and for generating the binding.
                if (pack.ResourceType == ResourcePack.ResourceType.ERT_ANI)
                {
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(pack.PackName);
                    KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
                    DevComponents.AdvTree.Node aniNode = new DevComponents.AdvTree.Node();
                    aniNode.Name = pack.PackName;
                    aniNode.Text = aniNode.Name;
                    aniNode.Tag = info;
                    aniNode.FullRowBackground = true;
                    this.advTreeAni.Nodes.Add(aniNode);
                }
            }
        }



        #region IK界面UI控制

        //点击IK按钮
        private void radioButtonIK_CheckedChanged(object sender, EventArgs e)
        {
            // Only records the chosen mode. The curves are switched by InitData or by the tab
            // change.
            m_bIKorFK = true;
        }

        //点击FK按钮
        private void radioButtonFK_CheckedChanged(object sender, EventArgs e)
        {
            m_bIKorFK = false;
        }

        //传入输入action
        private void AttchAction(KAction action)
        {
            // Binds the editor to a bone-animation action and rejects any other type with an error
            // box.
            if (action == null) return;
            if (action.Type != EnumActionType.EAT_BoneAni)
            {
                MessageBox.Show("传入的Action不是EAT_BoneAni类型！ ","错误！");
                return;
            }

            m_nEditorActionId = action.ID;
            this.ActionType = action.Type;

   
            //克隆时间轴数据
            TimeLine.KTimeLineIKBone IkBoneTimeLine = action[EnumPropertyType.EPT_Action_Animation_IKTimeLine] as KTimeLineIKBone;
            // Clones are edited so the action is only touched when UpdateLineDataToEngine sends a
            // fresh copy.
            m_IKBoneTimeline = IkBoneTimeLine.Clone() as KTimeLineIKBone;
            // The Tag records which action property this clone is written back to.
            m_IKBoneTimeline.Tag = EnumPropertyType.EPT_Action_Animation_IKTimeLine;

            //克隆时间轴数据
            TimeLine.KTimeLineIKBone FkBoneTimeLine = action[EnumPropertyType.EPT_Action_Animation_FKTimeLine] as KTimeLineIKBone;
            m_FKBoneTimeLine = FkBoneTimeLine.Clone() as KTimeLineIKBone;
            m_FKBoneTimeLine.Tag = EnumPropertyType.EPT_Action_Animation_FKTimeLine;
            // Cached FK rotations belong to the previous action, so they are cleared.
            this.m_MapFkBoneEditData.Clear();
        
            m_nStartFrame = action.StartFrame;
            m_nEndFrame = action.EndFrame;
            // Highlights the action's frame range in the curve control.
            this.CurveDataEdit.MarkRegion(m_nStartFrame, m_nEndFrame);

        }

        //检查动作长度是否足够
        void CheckActionLength()
        {
        }

        //生成绑定表
        private void buttonGenerateBonebound_Click(object sender, EventArgs e)
        {
            // Collects the paths of every listed animation and asks the engine to generate the
            // actor's bone binding from them. The IK buttons are then switched according to
            // whether the binding is now valid.
            if (m_Actor == null) return;
            List<string> listStr = new List<string>();
            foreach (DevComponents.AdvTree.Node node in this.advTreeAni.Nodes)
            {
                KResourceInfo info = (KResourceInfo)node.Tag;
                if (info.ResourceType == ResourceType.ERT_ANI)
                {
                    listStr.Add(info.Path);
                }
            }
            CommandHelper.GenerateBonebound(m_Actor.MovieObject.ID, listStr);
            MessageBox.Show("骨骼约束已生成！");

            bool bVaildBound = CommandHelper.IsVaildBoneBound(m_Actor.MovieObject.ID);
            //设置IK按钮可用性 有骨骼绑定后才可使用
            IKButtonEnable(bVaildBound);
        }

        #endregion // IK界面UI控制

        #region 骨骼面板

        /// <summary>
        /// Routes bone selector panel clicks to BonePlane_OnSelected and points the selector at its
        /// configuration folder under the startup path.
        /// </summary>
        private void BonePlane_Init()
        {
            boneSelectorControl1.RegistOnSelect(new ButtonSelectPanel.Selected(BonePlane_OnSelected));
            boneSelectorControl1.SetConfigFilesPath(EditorLayer.m_StartupPath + "\\ResourcePack\\BonePanelConfig\\");
        }

        private void BonePlane_AddButton(string name)
        {
            this.boneSelectorControl1.AddButton(name);
        }

        /// <summary>
        /// Selects the tree node named by the panel button. m_bSelectFromPlane stops
        /// advTreeBone_AfterNodeSelect from echoing the change back to the panel.
        /// </summary>
        private void BonePlane_OnSelected(BindData b)
        {
            if (m_bSelectFromTree) return;

            DevComponents.AdvTree.Node n = advTreeBone.FindNodeByName(b.name);
            if (n != null)
            {
                m_bSelectFromPlane = true;
                advTreeBone.SelectedNode = n;
                m_bSelectFromPlane = false;
            }
        }

        #endregion //骨骼面板

        //点击骨骼Tree中节点
        private void advTreeBone_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            //更新骨骼节点显示
            if (e.Node == null) return;
            // The tree node's Tag holds the bone id, stored boxed as int by FillBoneTree.
            int nBoneId = (int)e.Node.Tag;
            string strBoneName = e.Node.Name;
            // 在IK模式下，若节点已被添加为IK，则只作选择提示，不预览调节骨骼
            if (m_bIKorFK == true && m_mapIkBoneInfo.ContainsKey(strBoneName))
            {
                return;
            }
            // Highlights the clicked bone in the engine preview.
            CommandHelper.SetActorBonePreviewBone(nBoneId);

            // Re-reads every selected node, since advTreeBone allows multi-select.
            m_SelectedBoneNode = GetSelectedBoneNode(advTreeBone);

            // Mirrors the selection on the bone selector panel, unless the panel itself started
            // this selection.
            if (m_bSelectFromPlane == false)
            {
                m_bSelectFromTree = true;
                this.boneSelectorControl1.ChangeSelect(strBoneName);
                m_bSelectFromTree = false;
            }
        }

        //点击增加IK骨骼按钮
        private void buttonX_AddIK_Click(object sender, EventArgs e)
        {
            // Adds an IK track for the selected bone, using its parent bone as the initial root. A
            // root bone is refused because it has no parent to act as root.
            DevComponents.AdvTree.Node curNode = this.advTreeBone.SelectedNode;
            if (curNode == null)
            {
                MessageBox.Show("请先选择骨骼！");
                return;
            }
            if (curNode.Parent == null)
            {
                MessageBox.Show("请选择非根骨骼！");
                return;
            }
            
            string strBoneName = curNode.Name;
            string strRootName = curNode.Parent.Name;
            TimeLine.KTimeLineXYZ ikBone = new TimeLine.KTimeLineXYZ();
            ikBone.Name = strBoneName;

            // Only IK mode adds a track. In FK mode the click just clears the bone preview.
            if (m_bIKorFK)
            {
                if (this.m_mapIkBoneInfo.ContainsKey(strBoneName))
                {
                    MessageBox.Show("骨骼已存在IK列表中！");
                    return;
                }
                // Order matters here. AddSubLine records the bone under its root, AddCurveLine
                // then assigns ikBone.LineID, and AddIKBoneNode stores that line id.
                m_IKBoneTimeline.AddSubLine(ikBone, strRootName);
                this.AddCurveLine(ikBone); //增加曲线线条
                this.AddIKBoneNode(strBoneName, (int)curNode.Tag, ikBone.LineID);
                this.CurveDataEdit.SetCurrentLine(ikBone.LineID);
                
            }

            // The bone preview is cleared with -1 whether or not a track was added.
            CommandHelper.SetActorBonePreviewBone(-1);
        }

        //设置根骨骼
        private void SetRootBone(string strRootBone, int nRootBoneId)
        {
            // Changes the IK root of the bone whose line is current. The engine node is rebound to
            // the new root bone id, the name is recorded in the IK timeline, and the timeline is
            // sent to the action.
            Line _rootLine = GetRootLine( m_CurrentLine) as Line;
            if (_rootLine == null)
            {
                return;
            }

            KTimeLineBase rootTimeLine = _rootLine.Data as KTimeLineBase;
            // The bone's line must match an IK map entry. Otherwise a message names the line and
            // nothing changes.
            if (!m_mapIkBoneInfo.ContainsKey(rootTimeLine.Name))
            {
                string strMsg = "m_mapIkBoneInfo里没找到：" + _rootLine.Name;
                MessageBox.Show(strMsg);
                return;
            }
            int nIKBone = this.m_mapIkBoneInfo[rootTimeLine.Name].nBoneIndex;
            CommandHelper.SetIKBoneNodeRootName(nIKBone, nRootBoneId);
            this.m_IKBoneTimeline.SetRootBone(rootTimeLine.Name, strRootBone);

            UpdateLineDataToEngine(this.m_IKBoneTimeline);
        }

        //添加IK骨骼节点
        private void AddIKBoneNode(string boneName, int nBoneIndex, int nLineId)
        {

            // A bone that is already registered only gets its new bone index and line id.
            // EnterIKMode depends on this because rebuilding the curves gives the bones new line
            // ids while their control nodes stay.
            if (this.m_mapIkBoneInfo.ContainsKey(boneName))
            {
                m_mapIkBoneInfo[boneName].nBoneIndex = nBoneIndex;
                m_mapIkBoneInfo[boneName].nLineId = nLineId;
                return;
            }
            //屏蔽历史
            bool isHistoryEnable = KHistoryManager.Instance.Enable;
            // History is turned off so creating and binding the control node does not become an
            // undo step. The previous setting is restored on both exit paths.
            KHistoryManager.Instance.Enable = false;

            //建立骨骼信息
            KBoneInfo info = new KBoneInfo();
            info.boneName = boneName;
            info.nBoneIndex = nBoneIndex;
            info.nLineId = nLineId;

            // The node's start position is the bone's translation offset by the actor's own
            // translation. For example, bone (0, 1.5, 0) with the actor at (10, 0, 5) gives (10,
            // 1.5, 5).
            KTRSValue trsValue = (KTRSValue)CommandHelper.GetObjectProperty(this.m_Actor.MovieObject.ID, EnumPropertyType.EPT_MovieActor_Bone_Trans, (uint)info.nBoneIndex);
            KTRSValue ownerPos = this.m_Actor.MovieObject[EnumPropertyType.EPT_Object_Trans] as KTRSValue;
                  
            trsValue.TranX += ownerPos.TranX;
            trsValue.TranY += ownerPos.TranY;
            trsValue.TranZ += ownerPos.TranZ;

            //创建一个控制节点
            string strResName = @"data\editor\MovieModel\controler.Mesh";
            List<KValue> valueList = new List<KValue>();
            valueList.AddRange(new KValue[] { new KValue(EnumPropertyType.EPT_RESOURCE_NAME, strResName)
                                                , new KValue(EnumPropertyType.EPT_Object_Trans, trsValue)
                                                , new KValue(EnumPropertyType.EPT_Object_Node_Text, info.boneName) });

            // MaxValue ids are passed in the ObjectParam, and AddNewElement returns the element
            // that was created.
            ObjectParam objParam = new ObjectParam(uint.MaxValue, uint.MaxValue, EnumObjectType.MOT_NODE, strResName, valueList, new List<ActionParam>());
            KElement nodeElement = PlotDataManager.Instance.AddNewElement(objParam, this);

            // When the element cannot be created, history is restored and the bone is left out of
            // the map.
            if (nodeElement == null)
            {
                KHistoryManager.Instance.Enable = isHistoryEnable;
                return;
            }

            info.uElementId = nodeElement.ID;

            //禁止删除
            CommandHelper.SetObjectProperty(nodeElement.MovieObject.ID, EnumPropertyType.EPT_Object_CanDelete, 0, false);
            //绑定到骨骼
            CommandHelper.AddIKBoneNodeToActorBone(nodeElement.MovieObject.ID, boneName, nBoneIndex);
            // The bone is registered only after its node is created, undeletable and bound, so
            // every map entry has a live control node.
            this.m_mapIkBoneInfo.Add(boneName, info);
            KHistoryManager.Instance.Enable = isHistoryEnable;
            
        }

        //清除所有的IK骨骼节点
        private void ClearAllIkBoneNode()
        {
            //屏蔽历史
            bool isHistoryEnable = KHistoryManager.Instance.Enable;
            // Unbinds and removes every IK control node, empties the IK map and clears all curve
            // lines. History is paused and then restored to its previous setting.
            KHistoryManager.Instance.Enable = false;
            foreach (var item in m_mapIkBoneInfo)
            {
                //从骨骼上移除
                CommandHelper.RemoveIKBoneNodeFormActorBone(item.Key);

                //模型上移除
                uint uEleId = item.Value.uElementId;
                PlotDataManager.Instance.RemoveElement(uEleId, this, true);
            }
            m_mapIkBoneInfo.Clear();
            
            // m_bClearLines makes the removal and line-change handlers skip the events fired by
            // ClearLine, so the timelines keep their keys.
            m_bClearLines = true;
            this.CurveDataEdit.ClearLine();
            m_bClearLines = false;
            KHistoryManager.Instance.Enable = isHistoryEnable;
        }

        //移除一个IK骨骼节点
        private void RemoveIKBoneNode(string boneName)
        {
            // Unknown bone names are reported and ignored. Otherwise the control node is unbound
            // and removed, and the bone leaves the IK map.
            if (!this.m_mapIkBoneInfo.ContainsKey(boneName))
            {
                string strErr = boneName + " 不存在m_mapIkBoneInfo列表中";
                MessageBox.Show(strErr);
                return;
            }
            KHistoryManager.Instance.Enable = false;

            KBoneInfo info = m_mapIkBoneInfo[boneName];

            //从骨骼上移除
            CommandHelper.RemoveIKBoneNodeFormActorBone(boneName);

            //模型上移除
            PlotDataManager.Instance.RemoveElement(info.uElementId, this, true);
            // The id is reset before the entry is dropped, so any code still holding this
            // KBoneInfo sees no element.
            info.uElementId = uint.MaxValue;

            this.m_mapIkBoneInfo.Remove(boneName);

            KHistoryManager.Instance.Enable = true;
        }

        #region UI数据处理类事件响应         

        //工作区已加载
        private void AfterLoaded(Object sender, EventArgs e)
        {
            // Once the curve workspace exists, its cursor is synced to the global time shaft and
            // scrolled into view, and time-cursor events are accepted from then on.
            this.CurveDataEdit.TimeShaftCursorFrame = PlotDataManager.Instance.TimeShaft;
            m_bInited = true;
            this.CurveDataEdit.ScrollToX(PlotDataManager.Instance.TimeShaft);
        }

        //用户操作完毕
        private void AfterUserOperated(Object sender, EventArgs e)
        {      
            // Sends the timeline of the current mode, so edits are written to the IK or FK
            // property to match.
            if (m_bIKorFK)
            {     
                UpdateLineDataToEngine(this.m_IKBoneTimeline);
            }
            else
            {
                UpdateLineDataToEngine(this.m_FKBoneTimeLine);
            }

            
        }

        //增加了ControlPoint
        private void AfterLineControlerAdded(Object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e)
        {
            KFrameKey frameKey = new KFrameKey();
            frameKey.ID = e.CurrentLineControler.ID;
            frameKey.Frame = e.CurrentLineControler.Frame - m_nStartFrame;
            frameKey.Y = e.CurrentLineControler.Y;
            frameKey.ControlPoint1 = e.CurrentLineControler.LeftCurveAdjustor.LogicalPosition;
            frameKey.ControlPoint2 = e.CurrentLineControler.RightCurveAdjustor.LogicalPosition;
            frameKey.lineType = e.CurrentLineControler.LineType;
            e.CurrentLineControler.Data = frameKey;

            KFrameTimeLine frameTimeLine = (KFrameTimeLine)e.CurrentLineControler.Line.Data;
            frameTimeLine.AddFrameKey(frameKey);
            int nLength = frameTimeLine.MaxFrame;
            frameTimeLine.FrameData = e.CurrentLineControler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);


        }

        //删除了ControlPoint
        private void AfterLineControlerRemoved(Object sender, CurveDataEditControlLib.Events.LineControlerGroupEventArgs e)
        {
            // Ignored while lines are being cleared. Otherwise each removed controller's key
            // leaves its channel timeline and the channel is resampled.
            if (m_bClearLines == true)
                return;

            foreach (LineControler controler in e.LineControlerGroup)
            {
                KFrameTimeLine frameTimeLine = (KFrameTimeLine)controler.Line.Data;
                KFrameKey frameKey = (KFrameKey)controler.Data;

                frameTimeLine.RemoveFrameKey(frameKey);

                // FrameData is the channel sampled from m_nStartFrame to m_nEndFrame, rebuilt
                // after every key change.
                frameTimeLine.FrameData = controler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
            }
        }

        //ControlPoint移动
        private void AfterLineControlerMoved(Object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e)
        {
            // Copies the moved controller's frame, value, handles and line type into its
            // KFrameKey.
            OnChangeFrameKey(e.CurrentLineControler);
        }

        //ControlPoint复制
        private void AfterLineControlerCopied(Object sender, CurveDataEditControlLib.Events.LineControlerGroupEventArgs e)
        {
            // Each pasted controller gets a new KFrameKey with its frame made relative to the
            // action start, and the channel is resampled. The timeline of the current mode is then
            // sent to the action.
            foreach (LineControler controler in e.LineControlerGroup)
            {
                KFrameKey frameKey = new KFrameKey();
                frameKey.ID = controler.ID;
                // Keys are stored relative to the action start. A controller at frame 130 in an
                // action starting at 100 is stored as 30.
                frameKey.Frame = controler.Frame - m_nStartFrame;
                frameKey.Y = controler.Y;
                frameKey.ControlPoint1 = controler.LeftCurveAdjustor.LogicalPosition;
                frameKey.ControlPoint2 = controler.RightCurveAdjustor.LogicalPosition;
                frameKey.lineType = controler.LineType;
                controler.Data = frameKey;

                KFrameTimeLine frameTimeLine = (KFrameTimeLine)controler.Line.Data;
                frameTimeLine.AddFrameKey(frameKey);
                frameTimeLine.FrameData = controler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
            }

            if (m_bIKorFK)
            {
                UpdateLineDataToEngine(this.m_IKBoneTimeline);
            }
            else
            {
                UpdateLineDataToEngine(this.m_FKBoneTimeLine);
            }
        }

        //ControlPoint线条类型
        private void AfterLineControlerLineTypeChanged(Object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e)
        {
            OnChangeFrameKey(e.CurrentLineControler);
            OnChangeFrameKey(e.CurrentLineControler);
        }

        //当前Line改变了，工程中只有IK骨骼曲线，根骨骼和FK骨骼可切换。IK切换后，可在此对Show Control Point赋值。
        private void AfterCurrentLineChanged(object sender, CurveDataEditControlLib.Events.LineEventArgs e)
        {
            // Three guards: a caller has suppressed line-change handling, lines are being cleared,
            // or a scene-driven change is in progress.
            if (!m_bEnableCurrentLineChanged)
                return;

            if (m_bClearLines)
                return;//加载新插件，此时旧骨骼需要清除，不要通知引擎了

            if (!m_bNotifyToCurveDataEdit)
                return;
            
            m_CurrentLine = e.CurrentLine;
            if (m_CurrentLine == null)
                return;
            // Bone data lives on the bone's top-level line, so a channel sub-line is first climbed
            // to its root.
            Line rootLine = GetRootLine(m_CurrentLine);
            if (m_bIKorFK)
            {
                // IK bones are found by the root line id. Lines without an IK entry do nothing.
                KBoneInfo boneInfo = GetBoneInfoByLineId(rootLine.ID);
                if (boneInfo == null)
                    return;

                if (m_bNotifyToScene)
                {
                    // Selects the bone's control node in the scene, with the curve-side guard
                    // cleared so OnElementsSelected does not set the line again.
                    m_bNotifyToCurveDataEdit = false;
                    KElement element = PlotDataManager.Instance.PlotData.GetElement(boneInfo.uElementId);
                    if (element != null)
                    {
                        CommandHelper.SelectedObj(element.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
                    }
                    m_bNotifyToCurveDataEdit = true;
                }
            }
            else
            {
                // In FK mode the root line's timeline name is the bone name, and the FK state
                // switches to that single bone.
                KTimeLineBase baseTimeLine = rootLine.Data as KTimeLineBase;
                if (baseTimeLine != null)
                {
                    FKBoneSelectChange(baseTimeLine.Name);
                }
            }
        }
        #endregion UI数据响应


        #region 数据处理

        /// <summary>
        /// Keys the current mode at the curve cursor frame. IK needs a picked control node and a
        /// current line. FK needs at least one current bone and a current line, and keys every
        /// selected FK line when there are any, otherwise only the current line. The whole timeline
        /// is then sent to the action.
        /// </summary>
        private void _OnSetKeyFrame()
        {

            if (m_bIKorFK)
            {
                if (m_nSelectedIKBoneNodeId == uint.MaxValue)
                {
                    return;
                }

                if (m_CurrentLine == null)
                {
                    return;
                }

                // Invoke runs the keying synchronously on the form's UI thread before the timeline
                // is sent.
                this.Invoke(new Action(() =>
                {
                    ForceSetKeyIK(m_CurrentLine, this.CurveDataEdit.TimeShaftCursorFrame);
                }));

                this.UpdateLineDataToEngine(this.m_IKBoneTimeline);
            }
            else
            {
                if (m_vCurrentFKBoneInfos.Count <= 0)
                {
                    return;
                }

                if (m_CurrentLine == null)
                {
                    return;
                }

                // With no selected line ids, only the current line is keyed.
                if (m_SelectedLineIDs.Count <= 0)
                {
                    this.Invoke(new Action(() =>
                    {
                        ForceSetKeyFK(m_CurrentLine, this.CurveDataEdit.TimeShaftCursorFrame);
                    }));
                }
                else
                {
                    for (int i = 0; i < m_SelectedLineIDs.Count; ++i)
                    {
                        // Ids that no longer resolve to a line are skipped.
                        Line TheLine = this.CurveDataEdit.GetLine(m_SelectedLineIDs[i]);
                        if(TheLine!=null)
                            this.Invoke(new Action(() =>
                            {
                                ForceSetKeyFK(TheLine, this.CurveDataEdit.TimeShaftCursorFrame);
                            }));
                    }
                }

                this.UpdateLineDataToEngine(this.m_FKBoneTimeLine);

                
            }

            CheckActionLength();
        }

        //Tool菜单添加关键帧调用
        private void OnAddKeyFrame(Object sender, EventArgs e)
        {
            _OnSetKeyFrame();
        }

        //Tool菜单播放动作调用
        private void OnBeginAnimation(Object sender, EventArgs e)
        {
            // Switches the global editor state to play.
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLAY, true);
        }

        //Tool菜单停止播放动作调用
        private void OnStopAnimation(Object sender, EventArgs e)
        {
            // Rewinds the global time shaft to frame 0 before stopping.
            PlotDataManager.Instance.ChangeTimeShaft(this, 0, true);
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP, true);
        }

        /// <summary>
        /// While the editor is neither playing nor recording, moving the curve cursor moves the
        /// global time shaft and refreshes the FK slider values. During play or record, cursor
        /// moves are not sent back.
        /// </summary>
        private void AfterTimeShaftCursorMoved(object sender, EventArgs e)
        {
            if(!m_bInited)
                return;

            if (PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_PLAY
                && PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_REC)
            {
                int nFrame = this.CurveDataEdit.TimeShaftCursorFrame;
                PlotDataManager.Instance.ChangeTimeShaft(this, nFrame, true);
                UpdateFkEditData();
            }


        }

        /// <summary>
        /// Rebuilds the FK rotation cache by sampling each tracked bone's channels at the current
        /// time shaft. It then shows the current bone's values on the sliders.
        /// </summary>
        private void UpdateFkEditData()
        {
            Dictionary<string, float3> updatedData = new Dictionary<string, float3>();
            KTimeLineBase boneTimeLine;
            List<KFrameTimeLine> frameTimeLines;
            float3 rot;
            foreach (string strboneName in m_MapFkBoneEditData.Keys)
            {
                boneTimeLine = m_FKBoneTimeLine.GetSubLine(strboneName);
                frameTimeLines = boneTimeLine.TimeLines;
                // Only bone timelines with exactly three channels are sampled. Bones with any
                // other count are dropped from the rebuilt map.
                if (frameTimeLines.Count == 3)
                {
                    rot = new float3();
                    // Channels are sampled in action-relative frames. A time shaft of 130 with the
                    // action starting at 100 reads frame 30.
                    rot.x = (float)frameTimeLines[0].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame);
                    rot.y = (float)frameTimeLines[1].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame);
                    rot.z = (float)frameTimeLines[2].GetFrameValue(PlotDataManager.Instance.TimeShaft - m_nStartFrame);
                    updatedData[strboneName] = rot;
                }          
            }
            // Replaces the cache as a whole, so bones that were not sampled disappear from it.
            m_MapFkBoneEditData = updatedData;
            if (m_MapFkBoneEditData.Count == 0)
            {
                m_CurrentFKBoneInfo = null;
            }
            if (m_CurrentFKBoneInfo != null)
            {
                rot = m_MapFkBoneEditData[m_CurrentFKBoneInfo.boneName];
                // Sliders are set with RotateBones disabled, so showing values does not rotate
                // bones or write the cache again. The (int) casts drop fractions, so 45.7 degrees
                // shows as 45.
                m_bEnableRotateBones = false;
                this.slider_RotX.Value = (int)rot.x;
                this.slider_RotY.Value = (int)rot.y;
                this.slider_RotZ.Value = (int)rot.z;
                m_bEnableRotateBones = true;
            }
            
        }

        /// <summary>
        /// Bone-group timelines expand into their sub-timelines. Any other timeline becomes one
        /// curve line plus channel sub-lines.
        /// </summary>
        public void AddCurveLine(TimeLine.KTimeLineBase _Line)
        {
            if (_Line is TimeLine.KTimeLineIKBone)
            {
                AddCurveLineIKBone(_Line as TimeLine.KTimeLineIKBone);
            }
            else
            {
                AddCurveLineBase(_Line);
            }
        }

        /// <summary>
        /// Creates a top-level line for the bone and stores its id in the timeline. It then adds
        /// one sub-line per channel, whose id goes into the channel's Tag, and one controller per
        /// stored key with its handles.
        /// </summary>
        private void AddCurveLineBase(TimeLine.KTimeLineBase _Line)
        {
            int nLine = this.CurveDataEdit.AddLine(false);
            _Line.LineID = nLine;
            int nLineFrameTimeLine = -1;
            Line line = this.CurveDataEdit.GetLine(nLine);
            line.Name = EditorConfig.Instance.GetBoneReadableName(_Line.Name);
            line.Data = _Line;

            foreach (TimeLine.KFrameTimeLine frameTimeLine in _Line.TimeLines)
            {
                nLineFrameTimeLine = this.CurveDataEdit.AddLine(line, true);
                frameTimeLine.Tag = nLineFrameTimeLine;
                Line lineFrameTimeLine = this.CurveDataEdit.GetLine(nLineFrameTimeLine);
                lineFrameTimeLine.Data = frameTimeLine;
                lineFrameTimeLine.Name = frameTimeLine.Name;

                foreach (KFrameKey frameKey in frameTimeLine.FrameKeys)
                {
                    // Stored keys are action-relative, so the start frame is added back. Key 30 in
                    // an action starting at 100 is drawn at 130.
                    int nFrame = frameKey.nFrame + m_nStartFrame;
                    int nControlPoint = this.CurveDataEdit.AddLineControler(lineFrameTimeLine.ID, nFrame, frameKey.Y);
                    // The key takes the controller's new id, linking the two for later edits.
                    frameKey.ID = nControlPoint;
                    LineControler controler = this.CurveDataEdit.GetLineControler(nControlPoint);
                    controler.LineType = frameKey.lineType;
                    controler.Data = frameKey;
                    controler.LeftCurveAdjustor.MoveTo(frameKey.ControlPoint1, false);
                    controler.RightCurveAdjustor.MoveTo(frameKey.ControlPoint2, false);
                }
            }
        }

        /// <summary>
        /// Adds curve lines for each sub-timeline in order.
        /// </summary>
        private void AddCurveLineIKBone(TimeLine.KTimeLineIKBone _Line)
        {
            foreach (TimeLine.KTimeLineBase subBone in _Line.SubLines)
            {
                AddCurveLine(subBone);
            }
        }

        public void AddCurveLine(int nLine,TimeLine.KTimeLineBase _Line)
        {
            Line rootLine = this.CurveDataEdit.GetLine(nLine);
            if (rootLine == null)
            {
                return;
            }

            int nLineNum = this.CurveDataEdit.AddLine(rootLine, false);

            _Line.LineID = nLineNum;

            int nLineFrameTimeLineNum = -1;
            Line line = this.CurveDataEdit.GetLine(nLineNum);
            line.Name = _Line.Name;
            line.Data = _Line;

            foreach (TimeLine.KFrameTimeLine frameTimeLine in _Line.TimeLines)
            {
                nLineFrameTimeLineNum = this.CurveDataEdit.AddLine(line, true);
                frameTimeLine.Tag = nLineFrameTimeLineNum;
                Line lineFrameTimeLine = this.CurveDataEdit.GetLine(nLineFrameTimeLineNum);
                lineFrameTimeLine.Data = frameTimeLine;
                lineFrameTimeLine.Name = frameTimeLine.Name;

                foreach (KFrameKey frameKey in frameTimeLine.FrameKeys)
                {
                    int nFrame = frameKey.nFrame + m_nStartFrame;
                    int nControlPoint = this.CurveDataEdit.AddLineControler(lineFrameTimeLine.ID, nFrame, frameKey.Y);
                    frameKey.ID = nControlPoint;
                    LineControler controler = this.CurveDataEdit.GetLineControler(nControlPoint);
                    controler.LineType = frameKey.lineType;
                    controler.Data = frameKey;
                    controler.LeftCurveAdjustor.MoveTo(frameKey.ControlPoint1, false);
                    controler.RightCurveAdjustor.MoveTo(frameKey.ControlPoint2, false);
                }
            }
        }

        /// <summary>
        /// Moves an existing controller to the frame and value, then copies the result back into
        /// its key.
        /// </summary>
        private void ModifyFrmaeKeyValue(LineControler lineControler, int nFrame, double fValue)
        {
            lineControler.MoveTo(nFrame, fValue);
            OnChangeFrameKey(lineControler);
        }

        /// <summary>
        /// Copies the controller's value, relative frame, both handle positions and line type into
        /// its KFrameKey, then resamples the channel over the action range.
        /// </summary>
        private void OnChangeFrameKey(LineControler lineControler)
        {
            KFrameKey frameKey = (KFrameKey)lineControler.Data;
            frameKey.Y = lineControler.Y;
            frameKey.Frame = lineControler.Frame - m_nStartFrame;
            frameKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            frameKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            frameKey.lineType = lineControler.LineType;
            KFrameTimeLine frameTimeLine = (KFrameTimeLine)lineControler.Line.Data;
            
            frameTimeLine.FrameData = lineControler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
        }

        /// <summary>
        /// Value for a new key on one channel. Lines that are not channels give 0. The three
        /// components come from the picked IK node's position relative to its bone, or from the
        /// cached FK rotation of the channel's bone, and the channel's Index picks the component.
        /// </summary>
        private double GetKeyValue(Line _Line)
        {
            if (!(_Line.Data is KFrameTimeLine))
            {
                return 0;
            }

            KFrameTimeLine timeLine = _Line.Data as KFrameTimeLine;
            KTimeLineBase boneTimeLine = timeLine.Parent;
            double nValue = 0;
            float[] aTRSValues = { 0, 0, 0 };
            if (m_bIKorFK)
            {
                string strName = boneTimeLine.Name;
                
                // IK values come from the picked control node, not from the bone that owns the
                // line. If the node's element is gone, the value is 0.
                KElement element = PlotDataManager.Instance.PlotData.GetElement(m_nSelectedIKBoneNodeId);
                if (element == null)
                {
                    return 0;
                }

                //只获取位移值
                float3 TRSValues = CommandHelper.GetActorBoneRelativePos(element.MovieObject.ID);
                aTRSValues[0] = TRSValues.x;
                aTRSValues[1] = TRSValues.y;
                aTRSValues[2] = TRSValues.z;
            }
            else
            {
                // FK values read the cached rotation by bone name, and that bone must already be
                // in the cache.
                float3 eulerAngles = m_MapFkBoneEditData[boneTimeLine.Name];
                aTRSValues[0] = eulerAngles.x;
                aTRSValues[1] = eulerAngles.y;
                aTRSValues[2] = eulerAngles.z;
            }

            // Index 0, 1 and 2 select x, y and z.
            nValue = aTRSValues[timeLine.Index];
            return nValue;
        }

        /// <summary>
        /// Recursively keys every channel under a line. Each leaf channel gets a new controller and
        /// key at the frame, or its existing controller at that frame is moved to the new value.
        /// Exceptions are shown in a message box.
        /// </summary>
        private void ForceSetKeyIK(Line _Line, int nFrame)
        {
            try
            {
                if (m_nSelectedIKBoneNodeId == uint.MaxValue)
                {
                    return;
                }

                if (_Line.SubLines.Count != 0)//这个Line下还有子Line
                {
                    List<Line> subs = _Line.SubLines;
                    foreach (Line line in subs)
                    {
                        ForceSetKeyIK(line, nFrame);
                    }
                }
                else//这个Line下没有子Line，则添加关键帧
                {
                    double nValue = GetKeyValue(_Line);
                    // A controller already at this frame is updated, so repeated key-setting does
                    // not stack keys on the same frame.
                    LineControler lineControler = _Line.GetLineControlerByFrame(nFrame);
                    if (lineControler == null)
                    {
                        int nControlPoint = this.CurveDataEdit.AddLineControler(_Line.ID, nFrame, nValue);
                        lineControler = this.CurveDataEdit.GetLineControler(nControlPoint);
                        this.AddFrameKey(lineControler);
                    }
                    else
                    {
                        this.ModifyFrmaeKeyValue(lineControler, nFrame, nValue);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMessageBox = "AnimationForm::ForceSetKeyIK :" + ex.Message;
                MessageBox.Show(strMessageBox);
            }

        }

        /// <summary>
        /// Creates and attaches a KFrameKey for a freshly added controller, with its frame made
        /// relative to the action start, and resamples the channel.
        /// </summary>
        private void AddFrameKey(LineControler lineControler)
        {
            if (lineControler == null)
                return;

            KFrameKey frameKey = new KFrameKey();
            frameKey.ID = lineControler.ID;
            frameKey.Frame = lineControler.Frame - m_nStartFrame;
            frameKey.Y = lineControler.Y;
            frameKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            frameKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            frameKey.lineType = lineControler.LineType;
            lineControler.Data = frameKey;

            KFrameTimeLine frameTimeLine = (KFrameTimeLine)lineControler.Line.Data;
            frameTimeLine.AddFrameKey(frameKey);
            int nLength = frameTimeLine.MaxFrame;
            frameTimeLine.FrameData = lineControler.Line.GetLogicalY(m_nStartFrame, m_nEndFrame);
        }
        #endregion 数据处理


        #region FK编辑界面

        /// <summary>
        /// Switches to FK. It clears all lines, the FK map and the FK tree, then rebuilds lines and
        /// FK nodes from the cloned FK timeline. Cached rotations are re-applied to the engine, and
        /// new bones start at zero. It finishes by syncing the sliders and the main tree's
        /// checkboxes.
        /// </summary>
        private void EnterFKMode()
        {
            m_bIKorFK = false;
            // m_bClearLines keeps the cleared lines' removal events from deleting keys.
            m_bClearLines = true;
            this.CurveDataEdit.ClearLine();
            m_bClearLines = false;
            this.m_mapFKBoneInfo.Clear();
            this.advTreeFK.Nodes.Clear();
            //添加曲线
            if (m_FKBoneTimeLine != null)
            {
                // Line ids are assigned here, before AddFKBoneNode stores them.
                AddCurveLineIKBone(m_FKBoneTimeLine);
                foreach (TimeLine.KTimeLineBase boneTimeLine in m_FKBoneTimeLine.SubLines)
                {
                    DevComponents.AdvTree.Node node = advTreeBone.FindNodeByName(boneTimeLine.Name);
                    if (node != null)
                    {
                        DevComponents.AdvTree.Node newNode = new DevComponents.AdvTree.Node();
                        newNode.FullRowBackground = true;
                        newNode.Name = node.Name;
                        newNode.Text = node.Text;
                        newNode.Tag = node.Tag;
                        this.advTreeFK.Nodes.Add(newNode);
                        // Bones whose names are not in the main tree get neither an FK node nor a
                        // map entry.
                        this.AddFKBoneNode(boneTimeLine.Name, (int)node.Tag, boneTimeLine.LineID);
                    }
                    if (m_MapFkBoneEditData.ContainsKey(boneTimeLine.Name))
                    {
                        float3 rot = m_MapFkBoneEditData[boneTimeLine.Name];
                        // The cache is in degrees and the engine takes radians. For example, 90 ×
                        // 3.1415926 / 180 ≈ 1.5708.
                        CommandHelper.RotateBone(boneTimeLine.Name, rot.x * 3.1415926f / 180f, rot.y * 3.1415926f / 180f, rot.z * 3.1415926f / 180f);
                    }
                    else
                    {
                        float3 rot = new float3();
                        rot.x = rot.y = rot.z = 0;
                        m_MapFkBoneEditData[boneTimeLine.Name] = rot;
                    }
                }
                if (m_FKBoneTimeLine.SubLines.Count > 0)
                {
                    // The first FK bone's line becomes current, which through
                    // AfterCurrentLineChanged makes it the current FK bone.
                    this.CurveDataEdit.SetCurrentLine(m_FKBoneTimeLine.SubLines[0].LineID);
                }
            }
            // Resamples rotations at the current time and then ticks the tree nodes of tracked
            // bones.
            UpdateFkEditData();
            SetBoneNodeCheckState();
        }


        /// <summary>
        /// Switches to IK. It clears the lines, rebuilds them from the cloned IK timeline, and
        /// updates or creates each bone's control-node entry with its new line id.
        /// </summary>
        private void EnterIKMode()
        {
            m_bIKorFK = true;
            m_bClearLines = true;
            this.CurveDataEdit.ClearLine();
            m_bClearLines = false;
            if (m_IKBoneTimeline != null)
            {
                AddCurveLineIKBone(m_IKBoneTimeline);
                foreach (TimeLine.KTimeLineBase boneTimeLine in m_IKBoneTimeline.SubLines)
                {
                    DevComponents.AdvTree.Node node = advTreeBone.FindNodeByName(boneTimeLine.Name);
                    // Each IK bone is found in the main tree by name for its bone id.
                    AddIKBoneNode(boneTimeLine.Name, (int)node.Tag, boneTimeLine.LineID);
                }
                if (m_IKBoneTimeline.SubLines.Count > 0)
                {
                    this.CurveDataEdit.SetCurrentLine(m_IKBoneTimeline.SubLines[0].LineID);
                }
            }
        }



        //改变 选中的树节点 同时 改变 树节点 选中的IK骨骼
        private void ChangeSelectedIKBone(string boneName)
        {
            // Shows the root-candidate chain for an IK bone and selects its current root. Bones
            // without an IK entry or a tree node are ignored.
            if (! this.m_mapIkBoneInfo.ContainsKey(boneName))
            {
                return;
            }

            DevComponents.AdvTree.Node node = this.advTreeBone.FindNodeByName(boneName);
            if (node == null)
            {
                return;
            }

            // Candidates are built from the bone's parent upward.
            this.FillIKBoneTree(node.Parent);

            // Selecting the recorded root fires advTreeIk_AfterNodeSelect, which also pushes it to
            // the engine.
            string strRootName = m_IKBoneTimeline.GetRootBone(boneName);
            DevComponents.AdvTree.Node rootNode = this.advTreeIk.FindNodeByName(strRootName);
            if (rootNode != null)
            {
                this.advTreeIk.SelectedNode = rootNode;
            }
        }

        //填充骨骼TREE结构
        private void FillIKBoneTree(DevComponents.AdvTree.Node node)
        {
            // Builds a single chain in advTreeIk from the given node's ancestors, leaving out the
            // topmost base bone. For Root > Spine > Arm > Hand, passing Arm gives Spine > Arm.
            this.advTreeIk.Nodes.Clear();

            List<DevComponents.AdvTree.Node> nodeFather = new List<DevComponents.AdvTree.Node>();
            if (node != null)
            {
                DevComponents.AdvTree.Node father = node;
                while (father.Parent != null)
                {
                    nodeFather.Add(father);
                    father = father.Parent;
                }
            }

            int nCountFather = nodeFather.Count;
            // A null node or a base bone gives an empty chain.
            if (nCountFather == 0)
            {
                return;
            }

            DevComponents.AdvTree.Node prevRootNode = null;
            for (int i = (nCountFather - 1); i >= 0; --i)
            {
                DevComponents.AdvTree.Node husband = nodeFather[i];
                if (prevRootNode == null)
                {
                    prevRootNode = new DevComponents.AdvTree.Node();
                    prevRootNode.Name = husband.Name;
                    prevRootNode.Text = husband.Text;
                    prevRootNode.Tag = husband.Tag;
                    this.advTreeIk.Nodes.Add(prevRootNode);
                }
                else
                {
                    DevComponents.AdvTree.Node currentNode = new DevComponents.AdvTree.Node();
                    currentNode.Name = husband.Name;
                    currentNode.Text = husband.Text;
                    currentNode.Tag = husband.Tag;
                    prevRootNode.Nodes.Add(currentNode);

                    prevRootNode = currentNode;
                }
            }
            
            this.advTreeIk.ExpandAll();
        }


        //获取根骨骼
        private TimeLine.KTimeLineBase GetRootTimeLine(TimeLine.KTimeLineBase timeLine)
        {
            if (timeLine == null)
            {
                return null;
            }

            TimeLine.KTimeLineBase timeLineBase = timeLine;
            while (timeLineBase.Parent != null)
            {
                timeLineBase = timeLineBase.Parent;
            }

            return timeLineBase;
        }

        /// <summary>
        /// Follows Parent links up to the top-level line. A null input gives null.
        /// </summary>
        private Line GetRootLine(Line _Line)
        {
            if (_Line == null)
            {
                return null;
            }

            Line _rootLine = _Line;
            while (_rootLine.Parent != null)
            {
                _rootLine = _rootLine.Parent;
            }

            return _rootLine;
        }

        //更新曲线数据到引擎中
        private void UpdateLineDataToEngine(TimeLine.KTimeLineBase timeLine)
        {
            // Nothing is written until an action is attached.
            if (!IsValid())
            {
                MessageBox.Show("m_nEditorActionId值无效！");
                return;
            }

            // Only a whole timeline, not a sub-timeline, can be written to the action.
            if (timeLine.Parent == null)
            {
                // The usable range is stamped with the action's frames, and a clone is sent so
                // later edits to the working copy do not change the stored value.
                timeLine.UsefulRangeMin = m_nStartFrame;
                timeLine.UsefulRangeMax = m_nEndFrame;
                EnumPropertyType propertyType = (EnumPropertyType)timeLine.Tag;
                PlotDataManager.Instance.ChangeActionValue(this, m_nEditorActionId, propertyType, timeLine.Clone(), true, false); //改变动作
            }
            else
            {
                string strErr = "无效！！不是根节点的 TimeLineBase";
                MessageBox.Show(strErr);
            }
        }

        /// <summary>
        /// Finds the main tree node with this bone name. An unknown name does nothing.
        /// </summary>
        private void DoAddBoneFK(string boneName)
        {
            DevComponents.AdvTree.Node node = null;
            foreach (DevComponents.AdvTree.Node curNode in KAdvTreeHelper.GetAdvTreeAllNodes(this.advTreeBone.Nodes))
            {
                if (curNode.Name == boneName)
                {
                    node = curNode;
                    break;
                }
            }

            DoAddBoneFK(node);
        }

        /// <summary>
        /// Adds an FK track for a bone. It copies its node into advTreeFK, adds an XYZ
        /// sub-timeline, builds curve lines, registers the bone as the sole current FK bone, zeroes
        /// the sliders, makes its line current and previews it. FK driving of actor bones is then
        /// enabled in the engine.
        /// </summary>
        private void DoAddBoneFK(DevComponents.AdvTree.Node node)
        {
            if (node == null)
            {
                return;
            }

            string strBoneName = node.Name;
            // A bone that is already tracked is left as is.
            if (this.m_mapFKBoneInfo.ContainsKey(strBoneName))
            {
                return;
            }
            DevComponents.AdvTree.Node newNode = new DevComponents.AdvTree.Node();
            newNode.FullRowBackground = true;
            newNode.Name = node.Name;
            newNode.Text = node.Text;
            newNode.Tag = node.Tag;
            this.advTreeFK.Nodes.Add(newNode);

            TimeLine.KTimeLineXYZ fkBone = new TimeLine.KTimeLineXYZ();
            fkBone.Name = strBoneName;
            // FK sub-timelines are added with the literal root name "null".
            m_FKBoneTimeLine.AddSubLine(fkBone, "null");
            this.AddCurveLine(fkBone);
            this.AddFKBoneNode(strBoneName, (int)node.Tag, fkBone.LineID);
            // Zeroing a slider fires ValueChanged, and RotateBones then stores zero rotation for
            // the new bone, since it is now the only current one.
            this.slider_RotX.Value = 0;
            this.slider_RotY.Value = 0;
            this.slider_RotZ.Value = 0;
            this.CurveDataEdit.SetCurrentLine(fkBone.LineID);
            CommandHelper.SetActorBonePreviewBone((int)node.Tag);
            if (m_mapFKBoneInfo.Count > 0)
            {
                //此方法会使真实骨骼受两个骨骼节点的控制。1、美术给的实际骨骼2、引擎给的对应控制点骨骼
                CommandHelper.EnableFKToActorBone(true);
            }
        }

        /// <summary>
        /// Explains that adding FK is now done by ticking bones in the tree.
        /// </summary>
        private void buttonX_AddBoneFK_Click(object sender, EventArgs e)
        {
            MessageBox.Show("此功能已改为在左侧骨骼列表中“勾选”对应的骨骼操作。\n" +
                "例如要添加“胸椎”骨骼的FK，只需要使其成为勾选状态：\n" +
                "√胸椎\n" +
                "即可。","功能已转移");
        }

        //旋转骨骼
        private void RotateBone()
        {
            if (m_CurrentFKBoneInfo == null)
                return;

            float fRotX = this.slider_RotX.Value * 3.1415926f / 180f;
            float fRotY = this.slider_RotY.Value * 3.1415926f / 180f;
            float fRotZ = this.slider_RotZ.Value * 3.1415926f / 180f;

            CommandHelper.RotateBone(m_CurrentFKBoneInfo.boneName, fRotX, fRotY, fRotZ);

            float3 rot = new float3();
            rot.x = this.slider_RotX.Value;
            rot.y = this.slider_RotY.Value;
            rot.z = this.slider_RotZ.Value;
            m_MapFkBoneEditData[m_CurrentFKBoneInfo.boneName] = rot;
        }

        //旋转骨骼
        private void RotateBones()
        {
            if (m_bEnableRotateBones == false)
                return;

            if (m_vCurrentFKBoneInfos.Count <= 0)
                return;

            // A slider value of 45 becomes 45 × 3.1415926 / 180 ≈ 0.7854 radians.
            float fRotX = this.slider_RotX.Value * 3.1415926f / 180f;
            float fRotY = this.slider_RotY.Value * 3.1415926f / 180f;
            float fRotZ = this.slider_RotZ.Value * 3.1415926f / 180f;

            CommandHelper.RotateBones(m_SelectedBoneIDs, fRotX, fRotY, fRotZ);

            float3 rot = new float3();
            rot.x = this.slider_RotX.Value;
            rot.y = this.slider_RotY.Value;
            rot.z = this.slider_RotZ.Value;
            for(int i=0;i< m_vCurrentFKBoneInfos.Count;i++)
            {
                m_MapFkBoneEditData[m_vCurrentFKBoneInfos[i].boneName] = rot;
            }
        }

        //添加FK骨骼节点
        private void AddFKBoneNode(string boneName, int nBoneIndex, int nLineId)
        {

            if (this.m_mapFKBoneInfo.ContainsKey(boneName))
            {
                m_mapFKBoneInfo[boneName].nBoneIndex = nBoneIndex;
                m_mapFKBoneInfo[boneName].nLineId = nLineId;
                return;
            }

            //建立骨骼信息
            KBoneInfo info = new KBoneInfo();
            info.boneName = boneName;
            info.nBoneIndex = nBoneIndex;
            info.nLineId = nLineId;
            this.m_mapFKBoneInfo.Add(boneName, info);

            m_CurrentFKBoneInfo = info;
            this.m_vCurrentFKBoneInfos.Clear();
            m_vCurrentFKBoneInfos.Add(m_CurrentFKBoneInfo);
        }

        //状态跟选中的骨骼同步（单个选中骨骼时）
        private void FKBoneSelectChange(string boneName)
        {
            m_vCurrentFKBoneInfos.Clear();
            m_SelectedBoneIDs.Clear();
            if (this.m_mapFKBoneInfo.ContainsKey(boneName))
            {
                m_CurrentFKBoneInfo = this.m_mapFKBoneInfo[boneName];
                m_vCurrentFKBoneInfos.Add(m_CurrentFKBoneInfo);
                m_SelectedBoneIDs.Add(m_CurrentFKBoneInfo.nBoneIndex);
                CommandHelper.SetActorBonePreviewBone(m_CurrentFKBoneInfo.nBoneIndex);

                // A tracked bone must have a cached rotation here, or the lookup throws.
                var rot = m_MapFkBoneEditData[boneName];
                m_bEnableRotateBones = false;
                this.slider_RotX.Value = (int)rot.x;
                this.slider_RotY.Value = (int)rot.y;
                this.slider_RotZ.Value = (int)rot.z;
                m_bEnableRotateBones = true;

                this.labelXFKBONE.Text = (EditorConfig.Instance.GetBoneReadableName(boneName));
            }
        }

        //状态跟选中的骨骼同步 (骨骼树多选时)
        private void FKBoneSelectChange() 
        {
            this.labelXFKBONE.Text = "";
            m_vCurrentFKBoneInfos.Clear();
            foreach (DevComponents.AdvTree.Node node in m_SelectedBoneNodeWithTrack)
            {
                string boneName = node.Name;
                if (this.m_mapFKBoneInfo.ContainsKey(boneName))
                {
                    m_CurrentFKBoneInfo = this.m_mapFKBoneInfo[boneName];
                    m_vCurrentFKBoneInfos.Add(m_CurrentFKBoneInfo);
                    CommandHelper.SetActorBonePreviewBone(m_CurrentFKBoneInfo.nBoneIndex);

                    var rot = m_MapFkBoneEditData[boneName];
                    m_bEnableRotateBones = false;
                    this.slider_RotX.Value = (int)rot.x;
                    this.slider_RotY.Value = (int)rot.y;
                    this.slider_RotZ.Value = (int)rot.z;
                    m_bEnableRotateBones = true;
                    this.labelXFKBONE.Text += (EditorConfig.Instance.GetBoneReadableName(boneName) + ";");
                }
            }
            if (m_SelectedBoneNodeWithTrack.Count > 1)
            {
                m_bEnableRotateBones = false;
                this.slider_RotX.Value = 0;
                this.slider_RotY.Value = 0;
                this.slider_RotZ.Value = 0;
                m_bEnableRotateBones = true;
            }
        }


        /// <summary>
        /// FK counterpart of ForceSetKeyIK. It needs a current FK bone, and leaf values come from
        /// the cached FK rotation.
        /// </summary>
        private void ForceSetKeyFK(Line _Line, int nFrame)
        {
            try
            {
                if (this.m_CurrentFKBoneInfo == null)
                {
                    return;
                }

                if (_Line.SubLines.Count != 0)//这个Line下还有子Line
                {
                    List<Line> subs = _Line.SubLines;
                    foreach (Line line in subs)
                    {
                        ForceSetKeyFK(line, nFrame);
                    }
                }
                else//这个Line下没有子Line，则添加关键帧
                {
                    double nValue = GetKeyValue(_Line);
                    LineControler lineControler = _Line.GetLineControlerByFrame(nFrame);
                    if (lineControler == null)
                    {
                        int nControlPoint = this.CurveDataEdit.AddLineControler(_Line.ID, nFrame, nValue);
                        lineControler = this.CurveDataEdit.GetLineControler(nControlPoint);
                        this.AddFrameKey(lineControler);
                    }
                    else
                    {
                        this.ModifyFrmaeKeyValue(lineControler, nFrame, nValue);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMessageBox = "AnimationForm::ForceSetKeyFK :" + ex.Message;
                MessageBox.Show(strMessageBox);
            }
        }

        #region 事件响应

        //Tree点击事件 进入界面后，按下FK，就不好再切换骨骼节点了。被CurveDataEdit.SetCurrentLine(fkBone.LineID);遮盖
        private void advTreeFK_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {          
            // 防止按下时的默认选中
            if (this.advTreeFK.SelectedNode == null)
            {
                return;
            }

            m_SelectedBoneNodeWithTrack = GetSelectedBoneNode(advTreeFK);

            AfterFKBoneNodesWithTrackSelect();           
        }

        /// <summary>
        /// Order matters. Bone state and engine ids update first, then all FK lines are unchecked
        /// and the selected ones checked with line-change handling suppressed, and finally the main
        /// tree selects the matching bone.
        /// </summary>
        private void AfterFKBoneNodesWithTrackSelect()
        {
            FKBoneSelectChange();
            SetSelectedBoneIDToEngineByBoneNode();
            m_bEnableCurrentLineChanged = false;
            UnSelectAllLine();
            m_bEnableCurrentLineChanged = true;
            // Line ids are read after the FK state is updated, so key-setting targets the new
            // selection.
            m_SelectedLineIDs = GetSelectedLineIDByBoneNode();

            m_bEnableCurrentLineChanged = false;
            CurveDataManage.SetTreeViewItemChecked(m_SelectedLineIDs, true);
            m_bEnableCurrentLineChanged = true;
         
            // 反向选择动作面板上的骨骼节点
            DevComponents.AdvTree.Node boneNode = advTreeBone.FindNodeByName(advTreeFK.SelectedNode.Name);
            if (boneNode != null)
            {
                advTreeBone.SelectedNode = boneNode;
            }
            
        }

        /// <summary>
        /// Each slider change rotates the selected bones, unless RotateBones is suppressed.
        /// </summary>
        private void slider_RotX_ValueChanged(object sender, EventArgs e)
        {
            this.RotateBones();
        }

        private void slider_RotY_ValueChanged(object sender, EventArgs e)
        {
            this.RotateBones();
        }

        private void slider_RotZ_ValueChanged(object sender, EventArgs e)
        {
            this.RotateBones();
        }
        #endregion // 事件响应


        //填充FK骨骼TREE结构(骨骼TREE)
        private void FillFKBoneTree()
        {
            this.advTreeFK.Nodes.Clear();

            if (m_FKBoneTimeLine == null)
                return;

            foreach (TimeLine.KTimeLineBase boneTimeLine in m_FKBoneTimeLine.SubLines)
            {
                DevComponents.AdvTree.Node node = advTreeBone.FindNodeByName(boneTimeLine.Name);
                if (node != null)
                {
                    DevComponents.AdvTree.Node newNode = new DevComponents.AdvTree.Node();
                    newNode.FullRowBackground = true;
                    newNode.Name = node.Name;
                    newNode.Text = node.Text;
                    newNode.Tag = node.Tag;
                    newNode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                    this.advTreeFK.Nodes.Add(newNode);
                }
            }
        }

        /// <summary>
        /// Removes a bone's FK track. It deletes the line, drops the sub-timeline, sends the
        /// timeline to the action, and removes the bookkeeping. FK driving is disabled once no FK
        /// bones remain.
        /// </summary>
        private void DoDelBoneFK(Line line)
        {
            KTimeLineBase timeBase = line.Data as TimeLine.KTimeLineBase;

            string strBoneName = timeBase.Name;

            this.CurveDataEdit.RemoveLine(line.ID);
            m_FKBoneTimeLine.RemoveSubLine(timeBase);
            UpdateLineDataToEngine(this.m_FKBoneTimeLine);

            this.RemoveFKBoneNode(strBoneName);

            if (m_mapFKBoneInfo.Count == 0)
            {
                //不再有FK骨骼时，骨骼节点失去控制。几个骨骼节点的脚本引擎里，OnUpdateDone判断绑定，不再赋值位置了。
                CommandHelper.EnableFKToActorBone(false);
            }
        }

        /// <summary>
        /// Explains that removing FK is now done by unticking bones in the tree.
        /// </summary>
        private void buttonX_DelBoneFK_Click(object sender, EventArgs e)
        {
            MessageBox.Show("此功能已改为在左侧骨骼列表中“取消勾选”对应的骨骼操作。\n" +
                "例如要删除“胸椎”骨骼的FK，只需要使其成为非勾选状态：\n" +
                "□胸椎\n" +
                "即可。", "功能已转移");
        }

        //移除一个FK骨骼节点
        private void RemoveFKBoneNode(string boneName)
        {
            if (!this.m_mapFKBoneInfo.ContainsKey(boneName))
            {
                string strErr = boneName + " 不存在m_mapFKBoneInfo列表中";
                MessageBox.Show(strErr);
                return;
            }

            bool isHistoryEnable = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;

            this.m_mapFKBoneInfo.Remove(boneName);
            this.m_MapFkBoneEditData.Remove(boneName);

            this.m_CurrentFKBoneInfo = null;
            this.m_vCurrentFKBoneInfos.Clear();

            KHistoryManager.Instance.Enable = isHistoryEnable;

            DevComponents.AdvTree.Node node = this.advTreeFK.FindNodeByName(boneName);
            if (node != null)
            {
                node.Remove();
            }
        }
        #endregion // FK编辑界面

        /// <summary>
        /// Tab 0 is IK and tab 1 is FK. Each switch rebuilds the curves for the chosen mode.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            //FK、IK切换
            if (this.tabControl1.SelectedTabIndex == 0)//IK
            {
                EnterIKMode();

            }
            else if (this.tabControl1.SelectedTabIndex == 1)//FK
            {
                EnterFKMode();

            }
        }


        /// <summary>
        /// Makes the chosen chain node the IK root. Only that node shows a ticked checkbox, the
        /// label shows it, and SetRootBone writes it to the engine and the timeline.
        /// </summary>
        private void advTreeIk_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // 防止按下时的默认选中
            if (this.advTreeIk.SelectedNode == null)
            {
                return;
            }

            // 去掉上一次选中骨骼的选择框
            if (m_curSelectedIKNode != null)
            {
                m_curSelectedIKNode.Checked = false;
                m_curSelectedIKNode.CheckBoxVisible = false;
            }
            
            //更新骨骼节点显示
            m_curSelectedIKNode = this.advTreeIk.SelectedNode;
            m_curSelectedIKNode.Checked = true;
            m_curSelectedIKNode.CheckBoxVisible = true;

            this.labelX_RootBoneName.Text = "父骨骼: " + m_curSelectedIKNode.Text;
            
            int nBoneId = (int)m_curSelectedIKNode.Tag;

            this.SetRootBone(m_curSelectedIKNode.Name, nBoneId);
            CommandHelper.SetActorBonePreviewBone(nBoneId);
        }
        
        /// <summary>
        /// Undoes InitData's scene changes. It clears the preview, hides bones, removes IK control
        /// nodes and lines, empties the IK and FK trees and the FK map, clears the bone tree, and
        /// makes the actor selectable again before dropping it.
        /// </summary>
        public void ClearAllData()
        {
            //清空骨骼节点
            CommandHelper.SetActorBonePreviewBone(-1);
            CommandHelper.SetActorBonesVisible(0);
            this.checkBoxShowBones.Checked = false;
            
            ClearAllIkBoneNode();

            this.advTreeIk.Nodes.Clear();
            this.advTreeFK.Nodes.Clear();

            this.m_CurrentFKBoneInfo = null;
            this.m_mapFKBoneInfo.Clear();

            this.advTreeBone.Nodes.Clear();
            
            if (m_Actor != null)
            {
                uint nActorID = m_Actor.MovieObject.ID;
                CommandHelper.SetSelectable(nActorID, true);
            }

            m_Actor = null;
        }

        //关闭界面
        private void IKFKBoneAniForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Actor != null)
            {
                CommandHelper.ShowBone(this.m_Actor.MovieObject.ID, false);
            }
            this.ClearAllData();
            PlotDataManager.Instance.RemoveView(this);
            EditorConfig.Instance.BoneAniEditing = false;
        }

        //点击移除IK骨骼按钮
        private void button_DelIK_Click(object sender, EventArgs e)
        {
            // Deletes the IK track of the bone that owns the current line, after confirmation. The
            // line and sub-timeline go first, then the timeline is sent to the action, then the
            // control node is removed.
            if (m_CurrentLine == null)
            {
                return;
            }

            Line rootLine = GetRootLine(m_CurrentLine);

            if (rootLine == null)
                return;

            string strErr = "确定要删除 " + rootLine.Name + "的IK数据？";
            if (MessageBox.Show(strErr, "提示！", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                TimeLine.KTimeLineBase timeLineBase = rootLine.Data as TimeLine.KTimeLineBase;
                string strBoneName = timeLineBase.Name;
                this.CurveDataEdit.RemoveLine(rootLine.ID);
                m_IKBoneTimeline.RemoveSubLine(timeLineBase);
                this.UpdateLineDataToEngine(this.m_IKBoneTimeline);
                RemoveIKBoneNode(strBoneName);
                this.advTreeIk.Nodes.Clear();
            }
        }

        //替换树节点选中的的动画文件
        private void advTreeAni_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Previews the selected animation file once on the actor at speed 1.
            if (this.advTreeAni.SelectedNode == null)
            {
                return;
            }
            if (this.m_Actor == null)
            {
                return;
            }
            KResourceInfo selectedInfo = (KResourceInfo)this.advTreeAni.SelectedNode.Tag;
            string strActionPath = selectedInfo.Path;
            CommandHelper.PreViewObjAnimation(this.m_Actor.MovieObject.ID, strActionPath, ANIMATIONPLAYMODE.ONCE, 1f, 0, 0);
        }

        private void CurveDataEditor_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Delete key moves the global time shaft back one frame, for example from 40 to 39.
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                //发全局消息TimeShaft往左移动一帧
                int nCurFrame = CurveDataEdit.TimeShaftCursorFrame - 1;
                PlotDataManager.Instance.ChangeTimeShaft(this, nCurFrame, true);
            }
        }

        /// <summary>
        /// Deferred refresh requested by OnValueChanged. Once the flag is up, the next tick
        /// re-marks the range and rebuilds the curves in the current mode.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //IK模式下，调整其他动作后，回来时，刷新曲线控件
            if (m_RefreshCurveControl)
            {
                this.CurveDataEdit.MarkRegion(m_nStartFrame, m_nEndFrame);
                if (m_bIKorFK)
                {
                    EnterIKMode();
                }
                else
                {
                    EnterFKMode();
                }
                m_RefreshCurveControl = false;
            }
        }


        //在treebone面板通过点击checkbox添加删除FK骨骼
        private void AddOrDelBoneFKByNodeCheckState(DevComponents.AdvTree.Node node)
        {
            // Unticking a tracked bone asks before deleting its FK data, and re-ticks the node if
            // the user declines. Ticking an untracked bone adds its FK track, and ticking a
            // tracked bone does nothing.
            if (!node.Checked)// 取消勾选删除fk骨骼
            {
                if (m_mapFKBoneInfo.ContainsKey(node.Name))
                {
                    string strErr = "确定要删除 " + node.Name + "的FK数据？";
                    if (MessageBox.Show(strErr, "提示！", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Line line = GetLineByBoneName(node.Name);
                        DoDelBoneFK(line);
                    }
                    else
                    {
                        node.CheckState = CheckState.Checked;// 用户取消则保持已勾选
                    }
                }
            }
            else if (!m_mapFKBoneInfo.ContainsKey(node.Name))// 勾选未添加过的fk骨骼
            {
                DoAddBoneFK(node);
            }
        }

        /// <summary>
        /// Wired to NodeClick, so the sender is the clicked node and its checkbox state is read
        /// after the click.
        /// </summary>
        private void advTreeBone_AfterCheck(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node node = sender as DevComponents.AdvTree.Node;
            if (node == null)
            {
                return;
            }
            AddOrDelBoneFKByNodeCheckState(node);
        }


        /// <summary>
        /// Walks every node of the main bone tree and keeps the ticked ones.
        /// </summary>
        private List<DevComponents.AdvTree.Node> GetCheckedBoneNode()
        {
            List<DevComponents.AdvTree.Node> checkedNodes = new List<DevComponents.AdvTree.Node>();
            foreach (DevComponents.AdvTree.Node node in KAdvTreeHelper.GetAdvTreeAllNodes(this.advTreeBone.Nodes))
            {
                if (node.Checked)
                {
                    checkedNodes.Add(node);
                }
            }
            return checkedNodes;
        }

        /// <summary>
        /// Walks every node of the given tree and keeps the selected ones.
        /// </summary>
        private List<DevComponents.AdvTree.Node> GetSelectedBoneNode(DevComponents.AdvTree.AdvTree tree,bool bAddToSelectedBoneIDs = false)
        {
            List<DevComponents.AdvTree.Node> selectedNodes = new List<DevComponents.AdvTree.Node>();
            foreach (DevComponents.AdvTree.Node node in KAdvTreeHelper.GetAdvTreeAllNodes(tree.Nodes))
            {
                if (node.IsSelected)
                {
                    selectedNodes.Add(node);
                }
            }
            return selectedNodes;
        }

        /// <summary>
        /// Each node's name must be an FK map key, or the lookup throws.
        /// </summary>
        private List<int> GetSelectedLineIDByBoneNode()
        {
            List<int> LineIDs = new List<int>();
            foreach (DevComponents.AdvTree.Node node in m_SelectedBoneNodeWithTrack)
            {
                KBoneInfo info = m_mapFKBoneInfo[node.Name];
                LineIDs.Add(info.nLineId);
            }
            return LineIDs;
        }

        /// <summary>
        /// Rebuilds the selected engine bone ids from the FK selection and sends them to the
        /// engine.
        /// </summary>
        private void SetSelectedBoneIDToEngineByBoneNode()
        {
            m_SelectedBoneIDs.Clear();
            foreach (DevComponents.AdvTree.Node node in m_SelectedBoneNodeWithTrack)
            {
                KBoneInfo info = m_mapFKBoneInfo[node.Name];
                m_SelectedBoneIDs.Add(info.nBoneIndex);
            }

            CommandHelper.SetActorBoneSelectedIDs(m_SelectedBoneIDs);
        }


        /// <summary>
        /// Only ticks nodes of tracked bones. Untracked nodes keep their current state.
        /// </summary>
        private void SetBoneNodeCheckState()
        {
            foreach (DevComponents.AdvTree.Node node in KAdvTreeHelper.GetAdvTreeAllNodes(this.advTreeBone.Nodes))
            {
                if (m_mapFKBoneInfo.ContainsKey(node.Name))
                {
                    node.Checked = true;
                }
            }
        }


        /// <summary>
        /// Returns null for bones without an FK track.
        /// </summary>
        private Line GetLineByBoneName(string strBoneName)
        {
            Line ret = null;
            if (m_mapFKBoneInfo.ContainsKey(strBoneName))
            {
                KBoneInfo info = m_mapFKBoneInfo[strBoneName];
                ret = this.CurveDataEdit.GetLine(info.nLineId);
            }
            return ret;
        }

        /// <summary>
        /// Unchecks the curve lines of every bone in advTreeFK. Every node there must have an FK
        /// map entry.
        /// </summary>
        private void UnSelectAllLine()
        {
            List<int> linIds = new List<int>();
            foreach (DevComponents.AdvTree.Node node in KAdvTreeHelper.GetAdvTreeAllNodes(this.advTreeFK.Nodes))
            {
                KBoneInfo info = m_mapFKBoneInfo[node.Name];
                linIds.Add(info.nLineId);
            }
            CurveDataManage.SetTreeViewItemChecked(linIds, false);
        }

        /// <summary>
        /// Adds FK tracks for all ticked bones. Bones that are already tracked are reported one by
        /// one and skipped.
        /// </summary>
        private void buttonX_AddSelectedBoneFK_Click(object sender, EventArgs e)
        {
            

            List<DevComponents.AdvTree.Node> selectedBones = GetCheckedBoneNode();
            if (selectedBones.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请先勾选要添加FKBone的骨骼！");
                return;
            }

            foreach (DevComponents.AdvTree.Node node in selectedBones)
            {
                string boneName = node.Name;
                if (this.m_mapFKBoneInfo.ContainsKey(boneName))
                {
                    string strMsg = "骨骼";
                    strMsg += boneName;
                    strMsg += "已存在FK列表中！";
                    System.Windows.Forms.MessageBox.Show(strMsg);
                    continue; 
                }
                else
                {
                    DoAddBoneFK(node);
                }
            }
            
        }

        /// <summary>
        /// Resetting a slider fires ValueChanged, so the selected bones rotate back on that axis.
        /// </summary>
        private void btn_RotXReset_Click(object sender, EventArgs e)
        {
            this.slider_RotX.Value = 0;
        }

        private void btn_RotYReset_Click(object sender, EventArgs e)
        {
            this.slider_RotY.Value = 0;

        }

        private void btn_RotZReset_Click(object sender, EventArgs e)
        {
            this.slider_RotZ.Value = 0;
        }

        /// <summary>
        /// Shows or hides the actor's bones in the engine, passing 1 or 0.
        /// </summary>
        private void checkBoxShowBones_CheckedChanged(object sender, EventArgs e)
        {
            int nshow = this.checkBoxShowBones.Checked ? 1 : 0;
            CommandHelper.SetActorBonesVisible(nshow);
        }


    }
}
