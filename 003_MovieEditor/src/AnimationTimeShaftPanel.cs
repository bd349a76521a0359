/*
 * Keeps an AnimationTimeShaftControl in step with the plot data held by PlotDataManager. Each
 * shown element gets a sequence group row, each action a node placed and sized from its
 * start-frame and length properties, and each timeline key a frame controller. Plot events from
 * other views arrive in UpdateView and edit the control. Control events such as moves, resizes,
 * splits, copies, removals and key edits are written back through PlotDataManager,
 * ActionFrameKeyer and KHistoryManager groups. Two maps tie rows to elements and nodes to actions,
 * and boolean flags raised around programmatic edits keep the control's own events from echoing
 * them back or deleting data.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using AnimationTimeShaftWinFormControl;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftControlLib.Utils;
using MovieEditor.DataLayer;
using MovieEditor.Property;
using MovieEditor.History;
using CurveDataEditControlLib.Utils;
using WwiseControls;
using EditorControl;
using MovieEditor.TimeLine;
using MovieEditor.XmlFile;
using System.Collections.Generic;
namespace MovieEditor
{
    public class AnimationTimeShaftPanel : Form, IView
    {   
        /// <summary>
        /// Menu caption for the split-speed node item. It is also the history group name in
        /// NodeMenuItemClicked_SpilteAniPlaySpeed and the key UpdateNodeMenuItemVisible uses to
        /// find the item, so renaming it changes all three uses at once.
        /// </summary>
        protected const string m_cstrMenuItem_SplitAniSpeed = "动画变速";
        /// <summary>
        /// Menu caption for the set-speed node item. Like the split caption, it doubles as the
        /// history group name and as the lookup key for UpdateNodeMenuItemVisible.
        /// </summary>
        protected const string m_cstrMenuItem_SetAniSpeed = "动画速度";

        /// <summary>
        /// Lower-cased culture name such as "zh-cn". AddActionNodeToSequence compares it with
        /// "zh-cn" to choose the language of split-animation sequence names.
        /// </summary>
        private string m_strCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.ToString().ToLower();
        /// <summary>
        /// ID of the single player group that parents every row. -1 means none exists yet;
        /// SetDefaultGroupName and AddObjectSequenceGroup create one on demand, and ClearData
        /// resets it to -1.
        /// </summary>
        private int m_nDefaultPlayerGroupId = -1;
        /// <summary>
        /// Cleared for the duration of OnSelectedSequenceGroupChanged, so that a selection the
        /// timeline itself started does not also make OnElementsSelected scroll the view when the
        /// selection comes back from other views.
        /// </summary>
        private bool m_bEnableScrollToElement = true;
        /// <summary>
        /// Source of the random row colours handed out by GetRandomColor to every non-director row.
        /// </summary>
        private System.Random m_Random = new Random();

        /// <summary>
        /// Raised while this panel selects nodes itself (SelectAction, SelectActions) or broadcasts
        /// a node selection. OnAfterNodeSelected then returns early instead of broadcasting
        /// ActionSelected again.
        /// </summary>
        private bool m_bDisableAfterNodeSelected = false;
        /// <summary>
        /// Two-way guard between OnElementsSelected and OnSelectedSequenceGroupChanged. Whichever
        /// side is pushing a selection raises it, so the other side does not answer with a
        /// selection of its own.
        /// </summary>
        private bool m_bDisableGroupSelectedChange = false;
        /// <summary>
        /// True after SelectedSequenceGroupVisible runs; every other visibility setter clears it.
        /// While it is true, each ElementsSelected event reapplies the show-only-selected filter to
        /// the new selection.
        /// </summary>
        private bool m_bOnlyShowSelected = false;
        /// <summary>
        /// Element IDs from the last ElementsSelected event, kept by reference. It is null until
        /// the first such event; the tag methods and GetSelectedElements read it and treat null as
        /// an empty selection.
        /// </summary>
        private List<uint> m_listSelectedElements;
        /// <summary>
        /// OnBeforeSequenceGroupRemoved cancels removal of the director's row unless this is true.
        /// Only AttachElementGroup raises it, while it clears the rows of the previous group.
        /// </summary>
        private bool m_bEnableDirectorGroupRemove = false;
        /// <summary>
        /// Backing field for AutoScrollTimeShaft. It is only consulted while the editor plays or
        /// records.
        /// </summary>
        private bool m_bAutoScrollTimeShaft = false;
        /// <summary>
        /// Player groups may be removed only while this is true. OnBeforePlayerGroupRemoved cancels
        /// every other attempt, and ClearData raises it around ClearPlayerGroupElement.
        /// </summary>
        private bool m_bEnableRemovePlayerGroup = false;
        /// <summary>
        /// Lowered while code writes a row name itself, for example the "origin:tag" display form.
        /// OnSequenceGroupNameChanged then does not copy that display text back into the object's
        /// EPT_TEXT value.
        /// </summary>
        private bool m_bEnableObjNameChange = true;

        /////////////////////////////////////////////////////////
        /// Data
        private uint m_uElementGroupID = uint.MaxValue;
        /// <summary>
        /// Action group whose child actions are shown; Guid.Empty shows actions that have no
        /// parent. It works together with m_uElementGroupID (uint.MaxValue when no element is
        /// attached) as the filter for what AttachElementGroup, OnActionAdded and the pack handlers
        /// display.
        /// </summary>
        private Guid m_actionGroupGuid = Guid.Empty;
        /// <summary>
        /// Element ID to sequence group (row) ID. Each element appears at most once, because
        /// AddObjectSequenceGroup refuses a second row for the same ID. Entries are removed by
        /// RemoveObjectSequenceGroup, OnAfterSequenceGroupRemoved and ClearData.
        /// </summary>
        private Dictionary<uint, int> m_mapElement_Group = new Dictionary<uint, int>();
        /// <summary>
        /// Action ID to node ID. Entries are added by AddActionNodeToSequence and by the split
        /// handlers for the new half. They are removed only in OnAfterNodeRemoved, OnObjectRemoved
        /// and ClearData, so a lookup miss means the action has no node in this view.
        /// </summary>
        private Dictionary<uint, int> m_mapAction_Node = new Dictionary<uint, int>();

        // Control
        private WwiseChooseDialog wwiseChooseDialog_Event = new WwiseChooseDialog(WwiseChooseDialog.ChooseType.Event, EditorLayer.WorkingDir, EditorConfig.Instance.IsPublish);
        /// <summary>
        /// Both Wwise choosers are built once together with the panel and reused.
        /// AddActionToElement calls RefreshUI on a chooser before each time it is shown.
        /// </summary>
        private WwiseChooseDialog wwiseChooseDialog_State = new WwiseChooseDialog(WwiseChooseDialog.ChooseType.State, EditorLayer.WorkingDir, EditorConfig.Instance.IsPublish);

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The hosted timeline control. It is created in InitializeComponent, and every other
        /// member reaches it either directly or through the AnimationTimeShaft property.
        /// </summary>
        private AnimationTimeShaftControl aniTimeShaftControl;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Context menu for selecting nodes, shown with Ctrl+right-click by
        /// AnimationTimeShaftPanel_MouseDown through ShowContextMenu.
        /// </summary>
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar_General;
        /// <summary>
        /// Root popup item of the context menu. Its action-type submenu is rebuilt on every popup,
        /// while the action-time submenu is fixed and built in InitializeComponent.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItem_SelectNode_Type;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActionTypes;
        private DevComponents.DotNetBar.ButtonItem GeneralPopup;
        private DevComponents.DotNetBar.ButtonItem buttonI;
        private DevComponents.DotNetBar.Command command_SelectAction_Type;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActionTime;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AfeterCurFrameStart;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BeforeCurFrameStart;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AfterCurFrameStop;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BeforeCurFrameStop;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CurFrameSelection;

        /////////////////////////////////////////////////////////
        /// property
        public bool AutoScrollTimeShaft
        {
            // Setter only stores the flag. OnChangeTimeShaft reads it to decide whether the
            // control follows the play head during play or record.
            set
            {
                m_bAutoScrollTimeShaft = value;
            }
            get
            {
                return m_bAutoScrollTimeShaft;
            }
        }

        /// <summary>
        /// Exposes the hosted control so that other views can query or drive it directly.
        /// </summary>
        public AnimationTimeShaftControl AnimationTimeShaft
        {
            get { return aniTimeShaftControl; }
        }

        /// <summary>
        /// Current frame of the timeline control, read straight from the control rather than from
        /// PlotDataManager.TimeShaft.
        /// </summary>
        public int TimeShaftFrame
        {
            get { return aniTimeShaftControl.TimeShaftFrame; }
        }

        /// <summary>
        /// Stays -1 until the first row or the title creates the default player group.
        /// </summary>
        public int DefaultPlayerGroupID
        {
            get { return m_nDefaultPlayerGroupId; }
        }
        /// <summary>
        /// uint.MaxValue when nothing specific is attached, which is the top-level listing of all
        /// animation groups.
        /// </summary>
        public UInt32 ElementGroupID
        {
            get { return m_uElementGroupID; }
        }
        /// <summary>
        /// Guid.Empty when the shown actions are the ones with no parent group.
        /// </summary>
        public Guid ActionGroupGuid
        {
            get { return m_actionGroupGuid; }
        }

        /////////////////////////////////////////////////////////
        /// Construct
        public AnimationTimeShaftPanel()
        {
            // Must run first, because the lines below configure aniTimeShaftControl, which
            // InitializeComponent creates.
            InitializeComponent();
            // Overrides the designer value of 100 set in InitializeComponent.
            this.AnimationTimeShaft.AnimationInterval = 30;
            this.AnimationTimeShaft.CanExpandSequence = false;
            // Parsing "Viewport" yields the same AutoScaleMode value the designer already assigns.
            this.AnimationTimeShaft.CanvasAutoScaleMode = (AnimationTimeShaftControlLib.Utils.AutoScaleMode)Enum.Parse(typeof(AnimationTimeShaftControlLib.Utils.AutoScaleMode), "Viewport");
            // Subscribes to the control's events and registers the node, sequence and group menu
            // items before any data is attached.
            this.BindEvent();
            // The key-frame helper is bound to this panel. It serves SetFrameKey, the
            // copy/move/remove wrappers, BindLineControler and the split handlers.
            m_ActionFrameKeyer = new ActionFrameKeyer(this);
        }

        /// <summary>
        /// Localised label for a sequence of the given action type, looked up through
        /// LanguageManager. OnSequenceAdded uses it as the sequence row name.
        /// </summary>
        public string GetSequenceName(EnumActionType ActionType)
        {
            string result = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumActionType, ActionType.ToString(), "Sequence");
            return result;
        }

        /// <summary>
        /// Rebuilds the timeline for one element and action group. It clears every current row,
        /// stores the new IDs, adds a row per qualifying element with its nodes, then sets the
        /// title and PlotDataManager.StartFrame. With bCheckID true, a request for the group
        /// already shown returns at once; UpdateView passes false after a scene load to force a
        /// rebuild.
        /// </summary>
        public void AttachElementGroup(uint uElementGroupID, Guid actionGroupGuid, bool bCheckID = true)
        {
            try
            {
                //加个判断，如果是当前编辑的，就直接跳出
                if (bCheckID == true)
                {
                    if (m_uElementGroupID == uElementGroupID && m_actionGroupGuid == actionGroupGuid)
                    {
                        return;
                    }
                }

                // remove all group
                Dictionary<uint, int> mapTempElementGroup = new Dictionary<uint, int>();
                // The keys are copied into a separate dictionary first, because
                // RemoveObjectSequenceGroup removes entries from m_mapElement_Group and a
                // Dictionary cannot be changed while it is being enumerated.
                foreach (uint uEID in m_mapElement_Group.Keys)
                {
                    mapTempElementGroup.Add(uEID, m_mapElement_Group[uEID]);
                }
                foreach (uint uEID in mapTempElementGroup.Keys)
                {
                    // These flags let the removal handlers drop only the rows. The elements and
                    // actions stay in the plot data, and the director's row, normally protected,
                    // may be removed as well.
                    this.m_bDisableElementRemove = true;
                    this.m_bDisableActionRemove = true;
                    this.m_bEnableDirectorGroupRemove = true;
                    RemoveObjectSequenceGroup(uEID);
                    m_bEnableDirectorGroupRemove = false;
                    this.m_bDisableElementRemove = false;
                    this.m_bDisableActionRemove = false;
                }
                // The new IDs are stored only after the old rows are gone, because the removal
                // handlers above must still see the previous state.
                this.m_uElementGroupID = uElementGroupID;
                this.m_actionGroupGuid = actionGroupGuid;

                // add all group
                List<KElement> listAddedElement = new List<KElement>();
                // When GetElement returns null, as it does for the uint.MaxValue passed after a
                // scene load, every animation group element in ListElementAniGroup is listed.
                KElement _Element = PlotDataManager.Instance.GetElement(m_uElementGroupID);

                if (_Element == null) //从外部进入Data，显示所有的AnimationGroup
                {
                    foreach (uint elementAniGroupId in PlotDataManager.Instance.ListElementAniGroup)
                    {
                        KElement element = PlotDataManager.Instance.GetElement(elementAniGroupId);
                        if (element != null)
                        {
                            listAddedElement.Add(element);
                        }
                    }
                }
                else //编辑GrowthGroup时候，进入Element
                {
                    // A group element contributes its children. A single object contributes
                    // itself, so its own row is shown.
                    if (_Element.MovieObject.Type == EnumObjectType.MOT_GROUP) //element 为group时
                    {
                        foreach (uint uCID in _Element.ChildIDs)
                        {
                            KElement child = PlotDataManager.Instance.GetElement(uCID);
                            if (child != null)
                            {
                                listAddedElement.Add(child);
                            }
                        }
                    }
                    else //element 为单个的obj时
                    {
                        listAddedElement.Add(_Element);
                    }
                }
                    

                // Only valid object types and the director get rows. In addition, an element must
                // be a child of the attached ID or be that element itself; in the top-level case
                // this matches elements whose ParentID is also uint.MaxValue.
                foreach (KElement element in listAddedElement.ToArray())
                {
                    EnumObjectType eOT = element.MovieObject.Type;
                    if (Helper.IsValidObjectType(eOT) || eOT == EnumObjectType.MOT_DIRECTOR)
                    {
                        if (element.ParentID == m_uElementGroupID || element.ID == m_uElementGroupID)
                        {
                            SequenceGroupElement sgeElement = this.AddObjectSequenceGroup(element);
                            // A null row means AddObjectSequenceGroup found the ID already mapped.
                            // The method then returns, so the title and StartFrame below are left
                            // unchanged for this call.
                            if (sgeElement == null)
                            {
                                return;
                            }
                            foreach (KAction action in element.Actions)
                            {
                                // Only actions that belong to the chosen action group become
                                // nodes. With Guid.Empty these are the actions that have no
                                // parent.
                                if (action.ParentGuid == actionGroupGuid)
                                {
                                    this.AddActionNode(sgeElement, action);
                                }
                            }

                            // set tag name here
                            ElementTag tag = (ElementTag)sgeElement.Data;
                            // A tagged object shows "origin:tag" as its row name. Name-change
                            // echoing is switched off around the assignment so the object's own
                            // text keeps its plain name.
                            if (!string.IsNullOrEmpty(tag.strTagName))
                            {
                                sgeElement.Data = tag;
                                this.m_bEnableObjNameChange = false;
                                sgeElement.Name = tag.strOriginName + ":" + tag.strTagName;
                                this.m_bEnableObjNameChange = true;
                            }
                        }
                    }
                }


                //设置TimeShaft标题（默认分组）
                //从外部进入时：Data_Name
                //从element进入时：Data_Name_ElementName_ActionGroupName
                KAction actionGroup = null;
                // Without an explicit group GUID, the element's first EAT_ActionGroup action
                // supplies the title suffix and start frame. GetActionGroup returns null for a
                // null element.
                if (actionGroupGuid == Guid.Empty)
                {
                    actionGroup = GetActionGroup(_Element);
                }
                else
                {
                    actionGroup = PlotDataManager.Instance.GetAction(actionGroupGuid);
                }
                int StartFrame = 0;
                // Title rules: with no element only the default caption is used; with an element
                // its text is used; with an action group "_" + the group name is appended. For
                // example "Cam01" with group "Intro" gives "Cam01_Intro".
                string strMainTitle = EditorLayer.m_bIsCurrentUICultureChinese? "默认分组": "Default Group";
                if (_Element!=null && _Element.MovieObject!=null)
                {
                    strMainTitle = _Element.MovieObject.Text;
                }
                if (actionGroup != null)
                {
                    strMainTitle = strMainTitle + "_" + actionGroup.Name;
                    // The group's start frame is converted to world time by adding the start
                    // frames of enclosing groups, so PlotDataManager.StartFrame gets an absolute
                    // offset. It is 0 when there is no action group.
                    StartFrame = GetStartFrameInWorldTime(actionGroup);
                }
                SetDefaultGroupName(strMainTitle);
                PlotDataManager.Instance.StartFrame = StartFrame;
            }
            catch (System.Exception e)
            {
                // Any failure during the rebuild is reported in a message box and not rethrown. In
                // that case the panel may be left with only part of the rows.
                MessageBox.Show("AnimationTimeShaftPanel::AttachElementGroup()" + e.Message);
            }
        }
        
        /// <summary>
        /// 导入文件
        /// </summary>
        /// <param name="elementId"></param>
        /// <param name="strFileName"></param>
        /// <param name="nFrame"></param>
        private void LoadAction(uint elementId, string strFileName, int nFrame)
        {
            // Imports one file onto an element, choosing the parser by extension. A single action
            // becomes one AddAction under the current action group and is selected in all views. A
            // group file is added action by action with fresh GUIDs and then repacked into its
            // groups. Actions whose type the element's object type cannot hold are skipped with a
            // toast message.
            KElement element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
            {
                ToastNotification.Show(this, "ElementId 无效!!", eToastPosition.MiddleCenter);
                return;
            }
            List<ActionParam> listLoadedActionParam = null;
            ActionParam actionParam = null;
            // The extension is lower-cased before comparison, so ".actionGroup" from the file
            // dialog filter matches the ".actiongroup" branch.
            string ext = System.IO.Path.GetExtension(strFileName).ToLower();
            if (ext == ".action")
            {
                actionParam = XmlConverter._LoadActionParam(System.Xml.Linq.XElement.Load(strFileName));
            }
            else if (ext == ".actiongroup") //.actiongroup(多个action打一个带分割符的xml档)
            {
                //------------增加actiongroup的导入---------------
                System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Load(strFileName);
                listLoadedActionParam = new List<ActionParam>();
                // The group file is parsed into a flat list of action parameters; the parent links
                // are carried in each parentGuid.
                XmlConverter.XMLToActionGroup(root, listLoadedActionParam);
                //--------替换guid----------------
                Dictionary<Guid, Guid> _dicactiongourpparent = new Dictionary<Guid, Guid>();
                // Every imported action gets a new GUID, and the old-to-new pairs are recorded.
                // Loading the same file twice therefore produces distinct actions.
                foreach (ActionParam actionParam1 in listLoadedActionParam)
                {
                    Guid newguid = Guid.NewGuid();
                    _dicactiongourpparent[actionParam1.guid] = newguid;
                    actionParam1.guid = newguid;
                }
                //-----parentguid替换-------------
                foreach (ActionParam actionParam2 in listLoadedActionParam)
                {
                    // Parent links that point inside the file are rewritten to the new GUIDs. A
                    // parent GUID not found in the file is left unchanged.
                    if (_dicactiongourpparent.ContainsKey(actionParam2.parentGuid))
                        actionParam2.parentGuid = _dicactiongourpparent[actionParam2.parentGuid];
                }
            }
            else if (ext == ".lua")
            {
                // A .lua file becomes a single script action placed at nFrame, or at the current
                // TimeShaft when nFrame is negative.
                actionParam = LoadScript(elementId, strFileName, nFrame);
            }
            else if (ext == ".track")
            {
                // A .track file becomes a single key-track action whose length and transform
                // timeline come from the loaded data.
                actionParam = LoadTrackBy3DMaxData(elementId, strFileName, nFrame);
            }
            else
            {
                // Any other extension is rejected before anything is added.
                ToastNotification.Show(this, "不是 *.action || *.lua || *.actionGroup 文件类型！", eToastPosition.MiddleCenter);
                return;
            }

            if (actionParam != null)
            {
                string str;
                // CheckActionBind decides whether this action type may be attached to this object
                // type. A mismatch stops the single-action import with a toast message.
                if (!Helper.CheckActionBind(element.MovieObject.Type, actionParam.actionType))
                {
                    str = string.Format("Action<{0}>不能添加到Object<{1}>", actionParam.actionType, element.MovieObject.Type);
                    ToastNotification.Show(this, str, eToastPosition.MiddleCenter);
                    return;
                }
                // 拖入文件之后自动定位到相应位置
                if (nFrame > 0)
                {
                    // Only a drop position above 0 overrides the file's start frame. The entry is
                    // found, removed, changed and appended again, so it ends up last in the list;
                    // a missing entry is recognised by its EPT_IllEgalType type.
                    KValue valueActionStartFrame = actionParam.listValue.Find((KValue key) => { return key.Type == EnumPropertyType.EPT_ActionStartFrame; });
                    if (valueActionStartFrame.Type != EnumPropertyType.EPT_IllEgalType)
                    {
                        actionParam.listValue.Remove(valueActionStartFrame);                       
                        valueActionStartFrame.Value = nFrame;
                        actionParam.listValue.Add(valueActionStartFrame);
                    }
                }                
                // The action is parented to the group currently shown, so it appears here through
                // OnActionAdded when the data layer reports it.
                KAction action = PlotDataManager.Instance.AddAction(elementId,
                                                    actionParam.actionType,
                                                    actionParam.listValue,
                                                    m_actionGroupGuid, //父亲为ActionGroupguid[m_actionGroupGuid]
                                                    null, true);
                // 刷新编辑界面, 选中自动导入的AniAction
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, action, null);
            }
            // Group import: each allowed action is added with its remapped GUID and no parent
            // first. The second loop then packs each child into its parent, one PackAction call
            // per child.
            if (listLoadedActionParam != null)
            {
                List<ActionParam> listaction = new List<ActionParam>();
                foreach (ActionParam param in listLoadedActionParam)
                {
                    if (!Helper.CheckActionBind(element.MovieObject.Type, param.actionType))
                    {
                        string str = string.Format("Action<{0}>不能添加到Object<{1}>", param.actionType, element.MovieObject.Type);
                        ToastNotification.Show(this, str, eToastPosition.MiddleCenter);   
                    }
                    else
                    {
                        listaction.Add(param);
                        // 拖入文件之后自动定位到相应位置
                        if (nFrame > 0)
                        {
                            KValue valueActionStartFrame = param.listValue.Find((KValue key) => { return key.Type == EnumPropertyType.EPT_ActionStartFrame; });
                            if (valueActionStartFrame.Type != EnumPropertyType.EPT_IllEgalType)
                            {
                                param.listValue.Remove(valueActionStartFrame);
                                valueActionStartFrame.Value = nFrame;
                                param.listValue.Add(valueActionStartFrame);
                            }
                        }  

                        // AddActionByGuid keeps the remapped GUID, so the parentGuid links fixed
                        // above still point at the right actions when packing.
                        PlotDataManager.Instance.AddActionByGuid(elementId, param.actionType, param.listValue, param.guid, Guid.Empty, null, true);
                    }
                }
                //------------导入actongroup时把action打包--------------
                foreach (ActionParam actionParam3 in listaction)
                {
                    if (actionParam3.parentGuid != Guid.Empty)
                        PlotDataManager.Instance.PackAction(null, elementId, actionParam3.parentGuid,
                                                        new List<Guid>() { actionParam3.guid }, true);
                }
            }
        }


        private void SequenceGroupMenuItemClickedExport(SequenceGroupElement sequenceGroupElement)
        {
            // Exports the row's element to an .ed file via ExportElementToXml. The director is
            // refused with a toast message, and an empty file name from the dialog is treated as
            // cancel.
            ElementTag tag = (ElementTag)sequenceGroupElement.Data;
            KElement element = PlotDataManager.Instance.GetElement(tag.elementID);
            if (element == null)
            {
                return;
            }
            if (element.MovieObject.Type == EnumObjectType.MOT_DIRECTOR)
            {
                ToastNotification.Show(this, "导演无法导出!", eToastPosition.MiddleCenter);
                return;
            }

            string strFileName = "";
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Element File (*.ed)|*.ed";
                sfd.InitialDirectory = EditorLayer.CurrentKmsDir;
                sfd.FileName = "";
                // The dialog result is not checked; an unchanged empty FileName is what signals
                // cancel.
                sfd.ShowDialog();

                if (sfd.FileName == "")
                {
                    return;
                }
                strFileName = sfd.FileName;

                PlotDataManager.Instance.ExportElementToXml(strFileName, element.ID);
            }
        }

        private void SequenceGroupMenuItemClickedLoad(SequenceGroupElement sequenceGroupElement)
        {
            // Loads one or more files onto the row's element. Each is placed at the current
            // PlotDataManager.TimeShaft, which LoadAction uses as the start frame only when it is
            // above 0.
            ElementTag tag = (ElementTag)sequenceGroupElement.Data;
            KElement element = PlotDataManager.Instance.GetElement(tag.elementID);
            if (element == null)
            {
                return;
            }

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "可用文件(*.action，*.track，*.lua，*.actionGroup)|*.action;*.track;*.lua;*.actionGroup";
                ofd.Multiselect = true;
                ofd.InitialDirectory = EditorLayer.SourcesDir;
                ofd.FileName = "";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string[] strFnames = ofd.FileNames;
                    if (strFnames == null)
                    {
                        return;
                    }
                    if (strFnames.Length == 0)
                    {
                        return;
                    }

                    foreach (string strFileName in strFnames)
                    {
                        // Files are loaded one by one in dialog order. A rejected file shows its
                        // toast and does not stop the others.
                        LoadAction(tag.elementID, strFileName, PlotDataManager.Instance.TimeShaft);
                    }
                }
            }
        }

        private void NodeMenuItemClicked_SpilteAniPlaySpeed(NodeElement nodeElement1)
        {
            // Splits every selected node at the same offset from its own start. The offset is the
            // last clicked frame minus the begin frame of the right-clicked node. For example,
            // frame 120 with a node starting at 100 gives 20, so each selected node is split 20
            // frames in.
            KHistoryManager.Instance.BeginGroup(m_cstrMenuItem_SplitAniSpeed);

            List<NodeElement> lstNodeElement = AnimationTimeShaft.GetSelectedNodeElementGroup();

            int frame = AnimationTimeShaft.LastSelectedFrame - nodeElement1.BeginFrame;
            foreach (NodeElement nodeElement in lstNodeElement)
            {
                // The third argument 1 equals the OperateType value for which OnSplitAnimation
                // asks for a new play speed for the second half.
                AnimationTimeShaft.SplitNodeElement(nodeElement.ID, frame, 1);
            }

            KHistoryManager.Instance.EndGroup();
        }

        private void NodeMenuItemClicked_SetAniPlaySpeed(NodeElement nodeElement1)
        {
            // Asks once for a new play speed and applies it to every selected node. Each length is
            // rescaled so that the animation content stays the same, and the key frames follow
            // through BindLineControler. All changes share one history group.
            KHistoryManager.Instance.BeginGroup(m_cstrMenuItem_SetAniSpeed);
            try
            {
                float fAniPlaySpeed = -1;
                using (SliderForm setForm = new SliderForm())
                {
                    setForm.FloatSupport = true;
                    // The slider starts at 0 although its lower bound is 0.001. A result of 0 or
                    // less is treated below as "keep each action's current speed".
                    setForm.Value = 0;
                    setForm.Step = 0.1f;
                    setForm.SetBound(0.001f, 10);
                    setForm.UpdateUI();
                    setForm.StartPosition = FormStartPosition.Manual;
                    setForm.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y - 20);
                    setForm.ShowDialog();
                    fAniPlaySpeed = setForm.Value;
                }


                List<NodeElement> lstNodeElement = AnimationTimeShaft.GetSelectedNodeElementGroup();
                foreach (NodeElement nodeElement in lstNodeElement)
                {
                    uint uActionId = (uint)nodeElement.Data;
                    KAction action = PlotDataManager.Instance.GetAction(uActionId);

                    EnumPropertyType eAniPlaySpd = EnumPropertyType.EPT_ActionPlaySpeed;
                    // The six character and face animation types keep their speed in
                    // EPT_Action_Animation_PlaySpeed. Every other type, action groups included,
                    // uses EPT_ActionPlaySpeed.
                    switch (action.Type)
                    {
                        case EnumActionType.EAT_ActorAnimation:
                        case EnumActionType.EAT_FaceMotion:
                        case EnumActionType.EAT_PlayerAnimation:
                        case EnumActionType.EAT_SplitAnimation:
                        case EnumActionType.EAT_NewFaceAnimation:
                        case EnumActionType.EAT_PlayerFaceAnimation:
                            eAniPlaySpd = EnumPropertyType.EPT_Action_Animation_PlaySpeed;
                            break;
                        case EnumActionType.EAT_ActionGroup:
                            eAniPlaySpd = EnumPropertyType.EPT_ActionPlaySpeed;
                            break;
                        default:
                            eAniPlaySpd = EnumPropertyType.EPT_ActionPlaySpeed;
                            break;
                    }


                    float oldlen = (float)action[EnumPropertyType.EPT_ActionLength];//原动画长度
                    float oldspeed = (float)action[eAniPlaySpd];//原动画速度
                    float newAniLength = oldlen; //新动画长度
                    float fNodeSpeed = fAniPlaySpeed;
                    if (fNodeSpeed <= 0)
                    {
                        fNodeSpeed = oldspeed;
                    }
                    // New length = old length × old speed / new speed, rounded. For example, 100
                    // frames at speed 1 set to speed 2 becomes 50 frames, and at speed 0.5 it
                    // becomes 200 frames.
                    newAniLength = (float)Math.Round(oldlen * oldspeed / fNodeSpeed);

                    // Keys and length are rescaled before the speed value is written, because
                    // BindLineControler reads the action's stored length as the old length for its
                    // scale factor.
                    BindLineControler(nodeElement, action, newAniLength, fNodeSpeed);
                    PlotDataManager.Instance.ChangeActionValue(this, uActionId, eAniPlaySpd, fNodeSpeed, true, false, true);
                    nodeElement.SetSize((int)newAniLength);

                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("AnimationTimeShaftPanel::UpdateNodeElement_AnimationPlaySpeed :" + e.Message);
            }
            KHistoryManager.Instance.EndGroup();

        }

        /// <summary>
        /// 动画速度变更时帧控制点同步变化
        /// </summary>
        /// <param name="nodeElement"> 节点 </param>
        /// <param name="action"> 动作 </param>
        /// <param name="fNewActionLength"> 新长度 </param>
        /// <param name="fNewAniSpeed"> 动画速度 </param>
        private void BindLineControler(NodeElement nodeElement,KAction action, float fNewActionLength, float fNewAniSpeed)
        {
            // Rescales an action's key frames and node to a new length while keeping their
            // relative positions. The scale is new length / stored length. The order depends on
            // direction: when growing, the length is extended first so that moved keys fit; when
            // shrinking, the keys are moved first and the length is cut afterwards.
            KHistoryManager.Instance.BeginGroup("动画条长度变化");

            // Example: a stored length of 100 and a new length of 50 give fScale 0.5, so a key 40
            // frames into the action moves to 20 frames in.
            float fScale = fNewActionLength / (float)action[EnumPropertyType.EPT_ActionLength];
            bool bIsLonger = (fNewActionLength > (float)action[EnumPropertyType.EPT_ActionLength]);
            bool ActionFrame = true;
            
            // Only actions that have a node in this view are processed.
            if (!m_mapAction_Node.ContainsKey(action.ID))
            {
                return;
            }                                                         

            if (action[EnumPropertyType.EPT_ActionLength] == null)
            {
                return;
            }
            // A node with no frame controllers needs only its length written; no keys have to
            // move.
            if (nodeElement.GetAllFrameControler() == null)
            {
                PlotDataManager.Instance.ChangeActionValue(this, (uint)nodeElement.Data, EnumPropertyType.EPT_ActionLength, fNewActionLength, true, false, true);
                return;
            }
  
            if (bIsLonger)
            {
                PlotDataManager.Instance.ChangeActionValue(this, (uint)nodeElement.Data, EnumPropertyType.EPT_ActionLength, fNewActionLength, true, false, true);
                nodeElement.SetSize((int)fNewActionLength);
                SetAnimationTimeShaftMaxFrmae(nodeElement.EndFrame);
            }

            //对KActionBoneAni动作块，把四元数六个分量的提出处理
            List<KTimeLineBase> listTimelines = new List<KTimeLineBase>();
            // All timelines are gathered. Bone animations use their FK timelines instead, and the
            // per-timeline key lists are united without duplicates.
            listTimelines = action.GetTimeLines(true).Values.ToList();
            List<int> listAllFrms = new List<int>();
            List<int> listOriAllFrms = new List<int>();
            if (action.Type == EnumActionType.EAT_BoneAni)
            {
                KActionBoneAni actionBoneAni = PlotDataManager.Instance.GetAction(action.ID) as KActionBoneAni;
                listTimelines = actionBoneAni.GetFKTimeLines();
            }
            foreach (KTimeLineBase Timeline in listTimelines)
            {
                listOriAllFrms = listOriAllFrms.Union(Timeline.GetAllKeyFrame()).ToList<int>();//去重 合集
            }
            // When growing, keys are processed from last to first; when shrinking, from first to
            // last. A moved key therefore never lands on a key that has not moved yet. For keys 10
            // and 20 with scale 2, 20 goes to 40 before 10 goes to 20.
            if(bIsLonger)
                listOriAllFrms.Sort((int a, int b) => { return b.CompareTo(a); });
            else
                listOriAllFrms.Sort();
            for (int i = 0; i < listOriAllFrms.Count; i++)
            { 
                // Target frame in world time = round(relative key × scale) + StartFrame. The
                // original list is converted to world time in place, so both lists below hold
                // absolute frames.
                int newfrm = (int)Math.Round((listOriAllFrms[i] * fScale)) + action.StartFrame;
                listAllFrms.Add(newfrm);
                listOriAllFrms[i] += action.StartFrame;
                m_ActionFrameKeyer.AddFrameKeyProportionly(action, listOriAllFrms[i], newfrm, ActionFrame);
            }
            // Controllers are ensured at the old positions first. For non-bone actions, old
            // controllers that are not also new positions are removed and the new positions are
            // added. Bone actions instead lose, from the data, the keys at old frames that no new
            // frame occupies.
            nodeElement.AddFrameControler(listOriAllFrms);
            if (action.Type != EnumActionType.EAT_BoneAni)
            {
                foreach (int listoFrm in listOriAllFrms)
                {
                    if (!listAllFrms.Contains(listoFrm))
                        nodeElement.RemoveFrameControler(nodeElement.GetFrameControlerByFrame(listoFrm), true);
                }
                nodeElement.AddFrameControler(listAllFrms);
            }
             //---KActionBoneAni需要删除移动后重叠的frm以及比新longth坐标更高的frm------
            else
            {
                IEnumerable<int> listRmv = from frame in listOriAllFrms select frame;
                IEnumerable<int> listTemp = from frame in listAllFrms select frame;
                // Old positions minus new positions gives the keys that must be removed after the
                // proportional move.
                listRmv = listRmv.Except(listTemp);

                KActionBoneAni actBonAni = PlotDataManager.Instance.GetAction(action.ID) as KActionBoneAni;
                m_ActionFrameKeyer.RemoveFrameKey(actBonAni, listRmv.ToList<int>(), true);
            }


            if (!bIsLonger)
            {
                PlotDataManager.Instance.ChangeActionValue(this, (uint)nodeElement.Data, EnumPropertyType.EPT_ActionLength, fNewActionLength, true, false, true);
                nodeElement.SetSize((int)fNewActionLength);
                SetAnimationTimeShaftMaxFrmae(nodeElement.EndFrame);
            }

            KHistoryManager.Instance.EndGroup();
        }


        private void GetAllActions(List<KAction> listActions)
        {
            // Collects the action behind every node in every row, sequence by sequence. Node Data
            // holds the action ID, and IDs that no longer resolve are skipped.
            List<SequenceGroupElement> listSGE = AnimationTimeShaft.GetAllSequenceGroupElement();
            foreach (SequenceGroupElement SGE in listSGE)
            {
                foreach (SequenceElement SE in SGE.SequenceElementData.Values)
                {
                    foreach (NodeElement NE in SE.NodeElementData.Values.ToList())
                    {
                        uint actionId = (uint)NE.Data;
                        KAction action = PlotDataManager.Instance.GetAction(actionId);
                        if (action != null)
                        {
                            listActions.Add(action);
                        }
                    }
                }
            }
        }
        private void GetAllActionTyps(List<EnumActionType> actionTypes)
        {
            // Fills actionTypes with the distinct action types found on the timeline, in order of
            // first appearance. ShowContextMenu builds its submenu from this list.
            List<KAction> listActions = new List<KAction>();
            this.GetAllActions(listActions);
            foreach (KAction action in listActions)
            {
                if (!actionTypes.Contains(action.Type))
                    actionTypes.Add(action.Type);
            }
        }

        private void SelectActionsByType(List<KAction> selectAction, List<EnumActionType> actionTypes)
        {
            // Adds every shown action of the given types to selectAction, then selects their nodes
            // on the control.
            List<KAction> listActions = new List<KAction>();
            GetAllActions(listActions);
            foreach (KAction action in listActions)
            {
                if (actionTypes.Contains(action.Type))
                {
                    selectAction.Add(action);
                }
            }
            SelectActions(selectAction);
        }

        private void NodeMenuItemClicked_PackAction(NodeElement nodeElement)
        {
            // Packs the selected actions into a new group on the right-clicked node's object.
            // Packing is refused when any selected action belongs to another object or is already
            // inside a group; nothing changes in that case.
            List<Guid> listChildAction = new List<Guid>();

            // 获取选中的action
            List<NodeElement> lstSelectedNodeElement = AnimationTimeShaft.GetSelectedNodeElementGroup();
            if (lstSelectedNodeElement.Count == 0)
            {
                return;
            }

            ElementTag elementTag = (ElementTag)nodeElement.CurrentSequenceElement.SequenceGroupElement.Data;
            KElement _Element = PlotDataManager.Instance.GetElement(elementTag.elementID);
            foreach (NodeElement _nodeElement in lstSelectedNodeElement)
            {
                if (_nodeElement.Data != null)
                {
                    uint uActionId = (uint)_nodeElement.Data;
                    KAction action = PlotDataManager.Instance.GetAction(uActionId);
                    listChildAction.Add(action.Guid);

                    // Ownership is checked by comparing the action's object ID with the row
                    // element's MovieObject ID.
                    if (action.ObjectID != _Element.MovieObject.ID)
                    {
                        ToastNotification.Show(this, "请确保所选action属于同一个演员!", eToastPosition.MiddleCenter);
                        return;
                    }
                    if (action.ParentGuid != Guid.Empty)
                    {
                        ToastNotification.Show(this, "所选action已打组", eToastPosition.MiddleCenter);
                        return;
                    }

                }
            }
            KHistoryManager.Instance.BeginGroup("打组Action");
            // Exceptions from PackAction are swallowed, so the history group opened above is
            // always closed.
            try
            {
                PlotDataManager.Instance.PackAction(null, _Element.ID, Guid.Empty, listChildAction, true);
            }
            catch (Exception)
            {

            }
            KHistoryManager.Instance.EndGroup();
        }

        private void NodeMenuItemClicked_UnPackAction(NodeElement nodeElement)
        {
            // Unpacks actions from their group. A single selected group action releases all its
            // children and is then deleted itself. A single plain action leaves its parent group.
            // Several actions must all share one parent; the first non-empty parent GUID seen
            // becomes the reference, and any later action with a different parent aborts with a
            // message.
            List<Guid> listChildAction = new List<Guid>();

            // 获取选中的action
            List<NodeElement> lstSelectedNodeElement = AnimationTimeShaft.GetSelectedNodeElementGroup();
            if (lstSelectedNodeElement.Count == 0)
            {
                return;
            }

            ElementTag elementTag = (ElementTag)nodeElement.CurrentSequenceElement.SequenceGroupElement.Data;
            KElement _Element = PlotDataManager.Instance.GetElement(elementTag.elementID);
            Guid parentActionGuid = Guid.Empty;

            bool bDirctUnPackActionParent = false;

            if (lstSelectedNodeElement.Count == 1)
            {
                uint uActionId = (uint)(lstSelectedNodeElement[0].Data);
                KAction action = PlotDataManager.Instance.GetAction(uActionId);
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {
                    parentActionGuid = action.Guid;
                    foreach (Guid guidChildAction in action.ChildGuids)
                    {
                        listChildAction.Add(guidChildAction);
                    }
                    bDirctUnPackActionParent = true;
                }
                else
                {
                    parentActionGuid = action.ParentGuid;
                    listChildAction.Add(action.Guid);
                }
            }
            else
            {
                foreach (NodeElement _nodeElement in lstSelectedNodeElement)
                {
                    if (_nodeElement.Data != null)
                    {
                        uint uActionId = (uint)_nodeElement.Data;
                        KAction action = PlotDataManager.Instance.GetAction(uActionId);
                        listChildAction.Add(action.Guid);
                        if (parentActionGuid == Guid.Empty)
                        {
                            parentActionGuid = action.ParentGuid;
                        }
                        if (action.ParentGuid != parentActionGuid)
                        {
                            MessageBox.Show("请确保所选action属于同一个action group!");
                            return;
                        }

                    }
                }
            }
            // No parent found means the selection was not grouped, and nothing is done.
            if (parentActionGuid == Guid.Empty)
            {
                MessageBox.Show("所选action没有打组!");
                return;
            }
            // The parent action is fetched before unpacking, so its ID is still known for the
            // RemoveAction call that follows a whole-group unpack.
            KAction parentAction = PlotDataManager.Instance.GetAction(parentActionGuid);
            KHistoryManager.Instance.BeginGroup("解组Action");
            try
            {
                bool bRemovedSuccess = PlotDataManager.Instance.UnPackAction(null, _Element.ID, parentActionGuid, listChildAction, true);
                if (bDirctUnPackActionParent && bRemovedSuccess)
                {
                    // The emptied group action is removed only when the unpack reported success.
                    PlotDataManager.Instance.RemoveAction(parentAction.ID, null);
                }
            }
            catch (Exception)
            {

            }
            KHistoryManager.Instance.EndGroup();
        }

        private void NodeMenuItemClicked_SaveActionGroup(NodeElement nodeElement)
        {
            // Writes the actions of all selected nodes into one .actionGroup file via
            // KActionHelper.SaveActionGroupToXML. An empty file name from the dialog is treated as
            // cancel.
            List<KAction> listActions = new List<KAction>();

            // 获取选中的action
            List<NodeElement> lstSelectedNodeElement = AnimationTimeShaft.GetSelectedNodeElementGroup();
            if (lstSelectedNodeElement.Count == 0)
            {
                return;
            }

            ElementTag elementTag = (ElementTag)nodeElement.CurrentSequenceElement.SequenceGroupElement.Data;
            KElement _Element = PlotDataManager.Instance.GetElement(elementTag.elementID);

            foreach (NodeElement _nodeElement in lstSelectedNodeElement)
            {
                if (_nodeElement.Data != null)
                {
                    uint uActionId = (uint)_nodeElement.Data;
                    KAction action = PlotDataManager.Instance.GetAction(uActionId);
                    listActions.Add(action);
                }
            }

            string strFileName;
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "MovieAction (*.actionGroup)|*.actionGroup";
                sfd.InitialDirectory = EditorLayer.CurrentKmsDir;
                sfd.FileName = "";
                sfd.ShowDialog();

                if (sfd.FileName == "")
                {
                    return;
                }
                strFileName = sfd.FileName;
            }
            KActionHelper.SaveActionGroupToXML(listActions, strFileName);
        }

        private void NodeMenuItemClickedSave(NodeElement nodeElement)
        {
            // Saves the clicked node's action to .actionGroup if it is a group and to .action
            // otherwise. A companion file with the same base name and a .mani extension is also
            // written, so "walk.action" also produces "walk.mani".
            string strFileName = string.Empty;
            uint uActionID = (uint)nodeElement.Data;
            KAction action = PlotDataManager.Instance.GetAction(uActionID);
            if (action == null)
            {
                return;
            }
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {
                    sfd.Filter = "MovieAction (*.actionGroup)|*.actionGroup";
                }
                else
                {
                    sfd.Filter = "MovieAction (*.action)|*.action";
                }
                sfd.InitialDirectory = EditorLayer.CurrentKmsDir;
                sfd.FileName = "";
                sfd.ShowDialog();

                if (sfd.FileName == "")
                {
                    return;
                }
                strFileName = sfd.FileName;
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {                    
                    KActionHelper.SaveActionGroupToXML(action, strFileName);
                }
                else
                {
                    KActionHelper.SaveActionToXML(action, strFileName);
                }
                string temp = System.IO.Path.ChangeExtension(strFileName, ".mani");
                CommandHelper.SaveActionFile(temp, (int)uActionID);
            }
        }

        private void BindEvent()
        {
            // Wires the control's events to this panel's handlers and registers the right-click
            // menu items. The two speed items start hidden;
            // UpdateNodeMenuItemVisibleBySelectedEvent shows them when nodes are selected.
            this.AnimationTimeShaft.BeforePlayerGroupRemoved += new EventHandler<PlayerGroupElementEventArgs>(OnBeforePlayerGroupRemoved);
            this.AnimationTimeShaft.SelectedSequenceGroupChanged += new EventHandler<SequenceGroupElementEventArgs>(OnSelectedSequenceGroupChanged);
            this.AnimationTimeShaft.AfterNodeMoved += new EventHandler<NodeElementGroupEventArgs>(OnAfterNodeMoved);
            this.AnimationTimeShaft.AfterNodeResized += new EventHandler<NodeElementEventArgs>(OnAfterNodeResized);
            this.AnimationTimeShaft.AfterNodeSelected += new EventHandler<NodeElementGroupEventArgs>(OnAfterNodeSelected);
            this.AnimationTimeShaft.AfterNodeRemoved += new EventHandler<NodeElementEventArgs>(OnAfterNodeRemoved);
            this.AnimationTimeShaft.BeforeNodeRemoved += new EventHandler<NodeElementEventArgs>(OnBeforeNodeRemoved);
            this.AnimationTimeShaft.TimeShaftFrameChanged += new EventHandler(animationTimeShaftControl_TimeShaftFrameChanged);
            this.AnimationTimeShaft.OnNodeDoubleClick += new EventHandler<NodeElementEventArgs>(OnNodeElementDoubleClick);
            this.AnimationTimeShaft.SequenceGroupNameChanged += new EventHandler<SequenceGroupElementEventArgs>(OnSequenceGroupNameChanged);
            this.AnimationTimeShaft.BeforeSequenceGroupRemoved += new EventHandler<SequenceGroupElementEventArgs>(OnBeforeSequenceGroupRemoved);
            this.AnimationTimeShaft.AfterSequenceGroupRemoved += new EventHandler<SequenceGroupElementEventArgs>(OnAfterSequenceGroupRemoved);
            this.AnimationTimeShaft.AfterSequenceAdded += new EventHandler<SequenceElementEventArgs>(OnSequenceAdded);
            this.AnimationTimeShaft.BeforeSequenceRemoved += new EventHandler<SequenceElementEventArgs>(OnBeforeSequenceRemoved);
            this.AnimationTimeShaft.AfterSequenceRemoved += new EventHandler<SequenceElementEventArgs>(OnAfterSequenceRemoved);
            this.AnimationTimeShaft.AfterNodeSplited += new EventHandler<NodeElementSplitEventArgs>(AfterNodeSplited);

            // 编辑器初始化，添加一些默认的菜单项
            this.AnimationTimeShaft.AddNodeMenuItem("存档", new HandleNodeMenuItemClicked(NodeMenuItemClickedSave));
            this.AnimationTimeShaft.AddNodeMenuItem(m_cstrMenuItem_SplitAniSpeed, new HandleNodeMenuItemClicked(NodeMenuItemClicked_SpilteAniPlaySpeed));
            this.AnimationTimeShaft.AddNodeMenuItem(m_cstrMenuItem_SetAniSpeed, new HandleNodeMenuItemClicked(NodeMenuItemClicked_SetAniPlaySpeed));
            this.AnimationTimeShaft.AddNodeMenuItem("打组action", new HandleNodeMenuItemClicked(NodeMenuItemClicked_PackAction));
            this.AnimationTimeShaft.AddNodeMenuItem("解组action", new HandleNodeMenuItemClicked(NodeMenuItemClicked_UnPackAction));
            this.AnimationTimeShaft.AddNodeMenuItem("保存actionGroup", new HandleNodeMenuItemClicked(NodeMenuItemClicked_SaveActionGroup));
            this.AnimationTimeShaft.AddSequenceMenuItem("添加action", new HandleSequenceMenuItemClicked(SequenceMenuItemClickedAddAction));
            this.AnimationTimeShaft.AddSequenceGroupMenuItem("加载action", new HandleSequenceGroupMenuItemClicked(SequenceGroupMenuItemClickedLoad));
            this.AnimationTimeShaft.AddSequenceGroupMenuItem("导出", new HandleSequenceGroupMenuItemClicked(SequenceGroupMenuItemClickedExport));

            // Hidden until a node selection is made; the visibility rules are in
            // UpdateNodeMenuItemVisibleBySelectedEvent.
            this.AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SplitAniSpeed, false);
            this.AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SetAniSpeed, false);

            this.AnimationTimeShaft.OnElementDragDrop += new EventHandler<ElementDragEventArgs>(OnElementDragDrop);
            this.AnimationTimeShaft.OnEditorKeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(OnEditorKeyDown);
            this.AnimationTimeShaft.OnEditorKeyUp += new EventHandler<System.Windows.Input.KeyEventArgs>(OnEditorKeyUp);
            this.AnimationTimeShaft.AfterNodeCopied += new EventHandler<NodeElementCopyEventArgs>(AfterNodeCopied);

            // Key-frame events from controllers: copy marks the next move as a copy, and remove
            // and move edit the underlying timelines.
            this.AnimationTimeShaft.AfterFrameControlerAdded += new EventHandler<FrameControlerEventArgs>(OnAfterFrameControlerAdded);
            this.AnimationTimeShaft.AfterFrameControlerCopied += new EventHandler<FrameControlerGroupEventArgs>(OnAfterFrameControlerCopied);
            this.AnimationTimeShaft.AfterFrameControlerRemoved += new EventHandler<FrameControlerGroupEventArgs>(OnAfterFrameControlerRemoved);
            this.AnimationTimeShaft.AfterFrameControlerMoved += new EventHandler<FrameControlerGroupEventArgs>(OnAfterFrameControlerMoved);
            this.AnimationTimeShaft.SelectedFrameControlerChanged += new EventHandler<FrameControlerGroupEventArgs>(OnSelectedFrameControlerChanged);

            // Mouse handlers make this panel the editor's focused form, and Ctrl+right-click opens
            // the node selection menu.
            this.AnimationTimeShaft.MouseEnter += new EventHandler(AnimationTimeShaftPanel_MouseEnter);
            this.AnimationTimeShaft.MouseDown += new MouseEventHandler(AnimationTimeShaftPanel_MouseDown);
        }

        /// <summary>
        /// 编辑器的按键按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // A and D step the control's frame by one frame back or forward. W and S jump to the
            // previous or next key frame using the control's own navigation methods, not the
            // public methods of this panel with the same names.
            switch (e.Key)
            {
                case System.Windows.Input.Key.A:
                    this.aniTimeShaftControl.TimeShaftFrame--;//左移
                    break;
                case System.Windows.Input.Key.D:
                    this.aniTimeShaftControl.TimeShaftFrame++;//右移
                    break;
                case System.Windows.Input.Key.W:
                    this.aniTimeShaftControl.GotoPreviousKeyFrame();
                    break;
                case System.Windows.Input.Key.S:
                    this.aniTimeShaftControl.GotoNextKeyFrame();
                    break;
            }
        }

        private void OnEditorKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        private void OnElementDragDrop(object sender, ElementDragEventArgs e)
        {
            try
            {
                string[] strFnames;
                // Only file drops are handled, and only the first dropped file is loaded.
                if ((strFnames = e.DragEventArgs.Data.GetData(DataFormats.FileDrop) as string[]) == null)
                {
                    return;
                }
                if (strFnames.Length == 0)
                {
                    return;
                }

                string strFileName = strFnames[0];

                // The target element is found from whatever was hit: a row, a sequence inside a
                // row, or a node inside a sequence. The drop frame becomes the start frame when it
                // is above 0.
                if (e.Element is SequenceGroupElement)
                {
                    ElementTag tag = (ElementTag)(e.Element as SequenceGroupElement).Data;
                    LoadAction(tag.elementID, strFileName, e.Frame);
                }
                else if (e.Element is SequenceElement)
                {
                    ElementTag tag = (ElementTag)(e.Element as SequenceElement).SequenceGroupElement.Data;
                    LoadAction(tag.elementID, strFileName, e.Frame);
                }
                else if (e.Element is NodeElement)
                {
                    ElementTag tag = (ElementTag)(e.Element as NodeElement).CurrentSequenceElement.SequenceGroupElement.Data;
                    LoadAction(tag.elementID, strFileName, e.Frame);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnElementDragDrop :" + ex.Message);
            }

        }

        private void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
        {
            // While playing, the data layer drives the frame through OnChangeTimeShaft. Only
            // manual frame changes are pushed back here, which avoids a feedback loop.
            if (PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_PLAY)
            {
                PlotDataManager.Instance.ChangeTimeShaft(this, this.AnimationTimeShaft.TimeShaftFrame, true);
            }
        }

        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                // While a scene is loading, only events that PlotDataManager marks as loading
                // events are processed; the rest are dropped.
                if (PlotDataManager.Instance.IsLoadingKms == true
                    && PlotDataManager.Instance.IsLoadingEvent(e.EventId) == false)
                {
                    return;
                }

                // 必须的条件 pSender != this,否则View会被循环叫用
                if (pSender != this)
                {
                    switch (e.EventId)
                    {
                        // 读取秘典结束后,加载animationGroup
                        case ViewEventId.AfterLoadScene:
                            // After a scene load the panel is rebuilt from the top level. bCheckID
                            // false forces this even if the stored IDs look unchanged.
                            AttachElementGroup(uint.MaxValue, System.Guid.Empty, false);
                            break;
                        // 添加 animationGroup
                        case ViewEventId.ElementAniGroupAdded:
                            OnElementAniGroupAdded(e);
                            break;
                        // 移除Object
                        case ViewEventId.ObjectRemoved:
                            OnObjectRemoved(e);
                            break;
                        // 添加Action
                        case ViewEventId.ActionAdded:
                            OnActionAdded(e);
                            break;
                        // 移除Action
                        case ViewEventId.ActionRemoved:
                            OnActionRemoved(e);
                            break;
                        // 改动Value
                        case ViewEventId.ValueChanged:
                            OnValueChanged(e);
                            break;
                        //改变了状态
                        case ViewEventId.EditStateChanged:
                            OnStateChanged(e);
                            break;
                        // 改动时间轴
                        case ViewEventId.ChangeTimeShaft:
                            OnChangeTimeShaft(e);
                            break;
                        // 选中一组Element
                        case ViewEventId.ElementsSelected:
                            OnElementsSelected(e);
                            break;
                        // 选中一个Action
                        case ViewEventId.ActionSelected:
                            OnActionSelected(e);
                            break;
                        case ViewEventId.PackObj:
                            OnPackObj(e);
                            break;
                        case ViewEventId.UnPackObj:
                            OnUnPackObj(e);
                            break;
                        case ViewEventId.PackAction:
                            OnPackAction(e);
                            break;
                        case ViewEventId.UnPackAction:
                            OnUnPackAction(e);
                            break;
                        case ViewEventId.FaceLiftTimeLineActivationChanged:
                            OnRefreshNodeControler(e);
                            break;
                        case ViewEventId.MetaFaceTimeLineActivationChanged:
                            OnRefreshNodeControler(e);
                            break;
                        case ViewEventId.DefaultLineTypeChanged:
                            // The default interpolation type is only forwarded to the key-frame
                            // helper; nothing on the timeline is redrawn.
                            LineType defaultType = (LineType)e.Param1;
                            m_ActionFrameKeyer.SetDefaultLineType(defaultType);
                            break;
                        case ViewEventId.AniFrameKeyModified:
                            OnFrameKeyModified(e);
                            break;
                    }
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::UpdateView :" + ex.Message);
            }

        }

        public void RefreshPanel()
        {
            // Full rebuild: clears everything and lists every animation group element together
            // with all of its actions.
            this.FillList();
        }

        /// <summary>
        /// When true, removing a row drops only the map entry; OnAfterSequenceGroupRemoved then
        /// leaves the element in the plot data.
        /// </summary>
        private bool m_bDisableElementRemove = false;
        /// <summary>
        /// When true, removing a node drops only the map entry; OnAfterNodeRemoved then leaves the
        /// action in the plot data.
        /// </summary>
        private bool m_bDisableActionRemove = false;
        /// <summary>
        /// Raised while controllers are rebuilt from data. The controller events and the
        /// SetFrameKey, copy, move and remove wrappers then do nothing, so the rebuild does not
        /// edit keys.
        /// </summary>
        private bool m_bDisableActionFrameKeyer = false;
        /// <summary>
        /// Set by a controller copy event and consumed by the next controller move event, which
        /// then copies keys by offset instead of moving them, and clears it.
        /// </summary>
        private bool m_bEnableCopyFrameKey = false;
        private ActionFrameKeyer m_ActionFrameKeyer;

        private void OnElementsSelected(PlotEventArg e)
        {
            // Selection pushed from other views. Selected elements that have no row here make the
            // panel attach their parent element, with that parent's action group, before the
            // matching rows are selected, scrolled to and, in show-only-selected mode, filtered.
            if (m_bDisableGroupSelectedChange == true)
            {
                return;
            }

            // data
            if (!(e.Param1 is ElementsSelectedParam))
            {
                return;
            }

            ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
            if (param == null)
            {
                return;
            }

            // logic
            List<Int32> lstSelectedSGE = new List<int>();
            m_listSelectedElements = param.listSelectElements;
            uint ParentElementId = uint.MaxValue;
            foreach (UInt32 uObjID in m_listSelectedElements)
            {
                if (m_mapElement_Group.ContainsKey(uObjID) == false)
                {
                    //增加判断，用于Data界面显示Element时刷新时间轴
                    KElement element = PlotDataManager.Instance.GetElement(uObjID);
                    Guid ActionGuid = Guid.Empty;
                    // For an element without a parent, ParentID is uint.MaxValue and the action
                    // group stays Guid.Empty, so the attach falls back to the top-level listing.
                    if (element.ParentID != uint.MaxValue)
                    {
                        KElement Parentelement = PlotDataManager.Instance.GetElement(element.ParentID);
                        KAction ActionGroup = GetActionGroup(Parentelement);
                        if (ActionGroup != null) 
                        {
                            ActionGuid = ActionGroup.Guid;   //由ParentID去查到该ParentID中的ActionGroupGuid传入                                                   
                        }
                    }
                    
                    // Only the first missing element triggers a re-attach in one event. The row
                    // list collected so far is cleared, because the rebuild replaced those rows.
                    if (ParentElementId == uint.MaxValue)
                    {
                        this.AttachElementGroup(element.ParentID, ActionGuid, true);
                        lstSelectedSGE.Clear();
                        ParentElementId = this.m_uElementGroupID;
                    }
                }
                if (m_mapElement_Group.ContainsKey(uObjID))
                {
                    lstSelectedSGE.Add(m_mapElement_Group[uObjID]);
                }
            }
            if (lstSelectedSGE.Count > 0)
            {
                // The guard stops OnSelectedSequenceGroupChanged from broadcasting this selection
                // back to the other views.
                this.m_bDisableGroupSelectedChange = true;
                this.aniTimeShaftControl.SelectSequenceGroupElement(lstSelectedSGE);
                this.m_bDisableGroupSelectedChange = false;

                if (m_bEnableScrollToElement)
                {
                    // Scrolls to the first selected row, unless the selection came from the
                    // timeline itself, in which case m_bEnableScrollToElement is false.
                    SequenceGroupElement SGElement = this.aniTimeShaftControl.GetSequenceGroupElement(lstSelectedSGE[0]);
                    if (SGElement != null)
                        this.aniTimeShaftControl.ScrollToElement(SGElement);
                }
                if (this.m_bOnlyShowSelected)
                {
                    SelectedSequenceGroupVisible(true);

                }
            }
        }

        private void OnActionSelected(PlotEventArg e)
        {
            // Only a single KAction payload is handled. The action lists that this panel's own
            // broadcasts carry are ignored here.
            if (e.Param1 is KAction)
            {
                KAction action = e.Param1 as KAction;
                SelectAction(action);
            }
        }

        private void OnElementAniGroupAdded(PlotEventArg e)
        {
            try
            {
                // Adds the row and nodes for a newly created animation group, but only when its
                // parent is the element currently attached. The row, node and tag-name handling is
                // the same as in AttachElementGroup.
                if (e.Param1 is uint)
                {
                    uint uElementID = (uint)e.Param1;
                    KElement element = PlotDataManager.Instance.GetElement(uElementID);
                    if (element == null)
                    {
                        return;
                    }
                    EnumObjectType eOT = element.MovieObject.Type;
                    if (Helper.IsValidObjectType(eOT) || eOT == EnumObjectType.MOT_DIRECTOR)
                    {
                        if (element.ParentID == m_uElementGroupID)
                        {
                            SequenceGroupElement sgeElement = AddObjectSequenceGroup(element);
                            if (sgeElement == null)
                            {
                                return;
                            }
                            foreach (KAction action in element.Actions)
                            {
                                if (action.ParentGuid == m_actionGroupGuid)
                                {
                                    AddActionNode(sgeElement, action);
                                }
                            }
                            ElementTag tag = (ElementTag)sgeElement.Data;
                            if (!string.IsNullOrEmpty(tag.strTagName))
                            {
                                sgeElement.Data = tag;
                                this.m_bEnableObjNameChange = false;
                                sgeElement.Name = tag.strOriginName + ":" + tag.strTagName;
                                this.m_bEnableObjNameChange = true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnElementAniGroupAdded()" + ex.Message);
            }
            

        }
        private void OnObjectRemoved(PlotEventArg e)
        {
            // Drops the removed object's row and the node mappings of its actions. If the removed
            // element is the one attached, the panel falls back to the top-level listing.
            if (e.Param1 is KElement)
            {
                KElement element = e.Param1 as KElement;
                // RemoveObjectSequenceGroup raises m_bDisableElementRemove itself, so the row
                // removal does not try to delete the element again.
                this.RemoveObjectSequenceGroup(element.ID);

                foreach (KAction action in element.Actions)
                {
                    m_mapAction_Node.Remove(action.ID);
                }
                if (element.ID == m_uElementGroupID)
                {
                    AttachElementGroup(uint.MaxValue, System.Guid.Empty, true);
                }
            }
        }
        private void OnActionAdded(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KAction)
                {
                    KAction action = e.Param1 as KAction;
                    // A node is added only when the new action belongs to the action group shown
                    // and its object has a row. The timeline selection moves to the new action in
                    // either case.
                    if (this.m_actionGroupGuid == action.ParentGuid)
                    {
                        SequenceGroupElement group = GetObjectSequenceGroupByObjectID(action.ObjectID);
                        if (group != null)
                            this.AddActionNode(group, action);
                    }
                    this.AnimationTimeShaft.ClearSelectedNodeElementGroup();
                    this.SelectAction(action);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnActionAdded :" + ex.Message);
            }
        }
        private void OnActionRemoved(PlotEventArg e)
        {
            try
            {
                // The removed action's ID arrives in an ActionParam in Param2. Its node is
                // removed, or its whole sequence if it was the last node there.
                if (e.Param2 is ActionParam)
                {
                    ActionParam param = e.Param2 as ActionParam;
                    this.RemoveActionNode(param.actionId);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnActionRemoved :" + ex.Message);
            }
        }
        private void OnValueChanged(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ValueChangedParam)
                {
                    ValueChangedParam param = e.Param2 as ValueChangedParam;
                    // Action changes update the matching node; object text changes rename the
                    // object's row. Values for actions without a node are ignored.
                    if (param.instanceType == EnumInstanceType.EIT_Action)
                    {
                        NodeElement NE1 = this.GetNodeElement(param.id);
                        if (NE1 == null)
                        {
                            return;
                        }

                        switch (param.propertyType)
                        {
                            case EnumPropertyType.EPT_ActionLength:
                                {
                                    // The length arrives as a boxed float. It is unboxed,
                                    // truncated and clamped to at least 1, so 12.7 gives 12 and
                                    // 0.4 gives 1.
                                    int newVal = (int)((float)param.newValue);
                                    if (newVal < 1)
                                    {
                                        newVal = 1;
                                    }
                                    NE1.SetSize(newVal);
                                    this.SetAnimationTimeShaftMaxFrmae(NE1.EndFrame);
                                }
                                break;
                            case EnumPropertyType.EPT_ActionStartFrame:
                                {
                                    int newValBegin = (int)param.newValue;
                                    // MoveTo shifts the node to the new start, and the timeline's
                                    // maximum frame grows if the end now lies past it.
                                    NE1.MoveTo(newValBegin);
                                    this.SetAnimationTimeShaftMaxFrmae(NE1.EndFrame);
                                }
                                break;
                            case EnumPropertyType.EPT_TEXT:
                                {
                                    string strText = (string)param.newValue;
                                    NE1.Name = strText;
                                    NE1.RefreshControl();
                                }
                                break;
                            default:
                                {
                                    if (e.Param1 is KAction)
                                    {
                                        KAction action = (KAction)e.Param1;


                                        // A changed timeline value means its keys may have
                                        // changed, so all controllers are rebuilt. The rebuild
                                        // runs under m_bDisableActionFrameKeyer so that the
                                        // controller events do not write keys back.
                                        if (param.newValue is KTimeLineBase)
                                        {
                                            this.m_bDisableActionFrameKeyer = true;
                                            NE1.ClearFrameControler();
                                            this._AddControlerToNode(NE1, action);
                                            this.m_bDisableActionFrameKeyer = false;
                                        }

                                    }
                                }
                                break;
                        }
                    }
                    if (param.instanceType == EnumInstanceType.EIT_Object)
                    {
                        if (param.propertyType == EnumPropertyType.EPT_TEXT)
                        {
                            SequenceGroupElement SGElement = GetObjectSequenceGroupByObjectID(param.id);
                            if (SGElement != null)
                            {
                                string strText = (string)param.newValue;
                                SGElement.Name = strText;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnValueChanged :" + ex.Message);
            }
        }
        private void OnStateChanged(PlotEventArg e)
        {
            if (e.Param1 is EnumMovieEditorState)
            {
                // On pause, the control's horizontal scroll is moved to the current
                // PlotDataManager.TimeShaft frame.
                if ((EnumMovieEditorState)e.Param1 == EnumMovieEditorState.MES_PAUSE)
                {
                    this.AnimationTimeShaft.UpdateHorizontalScrollOffset(PlotDataManager.Instance.TimeShaft);
                }
            }
        }
        private void OnChangeTimeShaft(PlotEventArg e)
        {
            // 播放视频时自动浏览时间轴
            EnumMovieEditorState state = (EnumMovieEditorState)e.Param2;
            bool bScroll = false;
            if (state == EnumMovieEditorState.MES_PLAY || state == EnumMovieEditorState.MES_REC)
            {
                bScroll = AutoScrollTimeShaft;
            }
            AnimationTimeShaft.UpdateCurrentFrame((int)e.Param1, bScroll);
        }
        private void OnPackObj(PlotEventArg e)
        {
            //增加判断，用于Data界面显示Element时刷新时间轴
            KObjecPackInfo objPackInfo = e.Param1 as KObjecPackInfo;
            KElement element = PlotDataManager.Instance.GetElement(objPackInfo.ChildElementID);
            if(PlotDataManager.Instance.GetElement(objPackInfo.ParentElementID).ID != m_uElementGroupID )
            {
                this.m_bDisableElementRemove = true;
                this.m_bDisableActionRemove = true;
                this.RemoveObjectSequenceGroup(element.ID);
                this.m_bDisableElementRemove = false;
                this.m_bDisableActionRemove = false;
            }
            else
            {
                KElement SeqeunceGroupElement = PlotDataManager.Instance.GetElement(element.ID);
                if (SeqeunceGroupElement == null)
                {
                    return;
                }
                EnumObjectType eOT = SeqeunceGroupElement.MovieObject.Type;
                if (Helper.IsValidObjectType(eOT) && SeqeunceGroupElement.ParentID == m_uElementGroupID)
                {
                    SequenceGroupElement sgeElement = AddObjectSequenceGroup(SeqeunceGroupElement);
                    if (sgeElement == null)
                    {
                        return;
                    }
                    foreach (KAction action in SeqeunceGroupElement.Actions)
                    {
                        if (action.ParentGuid == m_actionGroupGuid)
                        {
                            AddActionNode(sgeElement, action);
                        }
                    }
                }
            }

        }

        private void OnUnPackObj(PlotEventArg e)
        {

            //增加判断，用于Data界面显示Element时刷新时间轴
            KObjecPackInfo objPackInfo = e.Param1 as KObjecPackInfo;
            KElement element = PlotDataManager.Instance.GetElement(objPackInfo.ChildElementID);
            if(element.ParentID != m_uElementGroupID )
            {
                this.m_bDisableElementRemove = true;
                this.m_bDisableActionRemove = true;
                this.RemoveObjectSequenceGroup(element.ID);
                this.m_bDisableElementRemove = false;
                this.m_bDisableActionRemove = false;
            }
            else
            {
                KElement SeqeunceGroupElement = PlotDataManager.Instance.GetElement(element.ID);
                if (SeqeunceGroupElement == null)
                {
                    return;
                }
                EnumObjectType eOT = SeqeunceGroupElement.MovieObject.Type;
                if (Helper.IsValidObjectType(eOT) && SeqeunceGroupElement.ParentID == m_uElementGroupID)
                {
                    SequenceGroupElement sgeElement = AddObjectSequenceGroup(SeqeunceGroupElement);
                    if (sgeElement == null)
                    {
                        return;
                    }
                    foreach (KAction action in SeqeunceGroupElement.Actions)
                    {
                        if (action.ParentGuid == m_actionGroupGuid)
                        {
                            AddActionNode(sgeElement, action);
                        }
                    }
                }

            }

        }
        private void OnPackAction(PlotEventArg e)
        {
            //若此界面编辑的是该element则删除
            KActionPackInfo actionPackInfo = e.Param1 as KActionPackInfo;
            SequenceGroupElement _element = this.GetObjectSequenceGroupByElementID(actionPackInfo.ElementID);
            if (_element != null)
            {
                this.m_bDisableActionRemove = true;   
                foreach (Guid guid in actionPackInfo.ChildActionGuids)
                {
                    KAction action1 = PlotDataManager.Instance.GetAction(guid);
                    RemoveActionNode(action1.ID);
                }
                this.m_bDisableActionRemove = false;

            }
            
        }
        private void OnUnPackAction(PlotEventArg e)
        {
            //若父亲编辑的是父亲的action，则添加到时间轴上。
            //若子节点的父亲是自己，则移除
            KActionPackInfo actionPackInfo = e.Param1 as KActionPackInfo;
            SequenceGroupElement _element = this.GetObjectSequenceGroupByElementID(actionPackInfo.ElementID);
            if (_element != null)
            {
                this.m_bDisableActionRemove = true;
                if (this.m_actionGroupGuid != actionPackInfo.ParentActionGuid)
                {
                    foreach (Guid guid in actionPackInfo.ChildActionGuids)
                    {
                        KAction action1 = PlotDataManager.Instance.GetAction(guid);
                        if (this.m_actionGroupGuid == action1.ParentGuid)
                            this.AddActionNode(_element, action1);
                    }
                }
                else
                {
                    foreach (Guid guid in actionPackInfo.ChildActionGuids)
                    {
                        KAction action1 = PlotDataManager.Instance.GetAction(guid);
                        this.RemoveActionNode(action1.ID);
                    }

                }
                this.m_bDisableActionRemove = false;
            }
            
        }
        private void OnRefreshNodeControler(PlotEventArg e)
        {
            // Activation changes alter which keys show, so the action's controllers are cleared
            // and rebuilt under the key-frame guard.
            if (e.Param1 is KAction)
            {
                KAction action = e.Param1 as KAction;
                if (m_mapAction_Node.ContainsKey(action.ID))
                {
                    int nid1 = m_mapAction_Node[action.ID];
                    NodeElement NE1 = this.AnimationTimeShaft.GetNodeElement(nid1);
                    this.m_bDisableActionFrameKeyer = true;
                    NE1.ClearFrameControler();
                    _AddControlerToNode(NE1, action);
                    this.m_bDisableActionFrameKeyer = false;
                }
            }
        }
        private Color GetRandomColor()
        {
            // Next(255) yields 0 to 254 per channel, and FromArgb with three arguments gives an
            // opaque colour.
            byte r = (byte)m_Random.Next(255);
            byte g = (byte)m_Random.Next(255);
            byte b = (byte)m_Random.Next(255);
            return Color.FromArgb(r, g, b);
        }

        private void SetDefaultGroupName(string strGroupName)
        {
            // Creates the default player group on first use, then renames it. A failed lookup
            // leaves the name unchanged.
            if (this.m_nDefaultPlayerGroupId == -1)
            {
                this.m_nDefaultPlayerGroupId = this.AnimationTimeShaft.AddPlayerGroupElement();
            }

            PlayerGroupElement pge = this.AnimationTimeShaft.GetPlayerGroupElement(this.m_nDefaultPlayerGroupId);
            if (pge != null)
            {
                pge.Name = strGroupName;
            }
        }

        private SequenceGroupElement AddObjectSequenceGroup(KElement element)
        {
            // A second row for the same element is refused with a message, and null is returned.
            // Callers treat null as "stop".
            if (this.m_mapElement_Group.ContainsKey(element.ID) == true)
            {
                MessageBox.Show(string.Format("添加动画组失败：m_mapElement_Group 已存在 ID({0}) 的Element ", element.ID));
                return null;
            }

            // ElementTag is a struct stored boxed in the row's Data. Code that changes it must
            // assign it back to Data for the change to stick.
            ElementTag tag = default(ElementTag);
            tag.elementID = element.ID;
            tag.objectType = element.MovieObject.Type;
            tag.strOriginName = element.MovieObject.Text;
            tag.strTagName = element.MovieObject.TagName;


            //PlayerGroupElement作为每一个物件的父目录
            PlayerGroupElement playerGroup = this.AnimationTimeShaft.GetPlayerGroupElement(this.m_nDefaultPlayerGroupId);
            // If the default player group is missing, for example after ClearData, a new one is
            // created with the default caption.
            if (playerGroup == null)
            {
                m_nDefaultPlayerGroupId = this.AnimationTimeShaft.AddPlayerGroupElement();
                playerGroup = this.AnimationTimeShaft.GetPlayerGroupElement(m_nDefaultPlayerGroupId);
                if (playerGroup != null)
                    playerGroup.Name = EditorLayer.m_bIsCurrentUICultureChinese ? "默认分组" : "Default Group";
            }
            tag.nPlayerGroupID = m_nDefaultPlayerGroupId;


            int nSGId = this.AnimationTimeShaft.AddSequenceGroupElement(m_nDefaultPlayerGroupId);
            SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
            // The director's row is always dark red; other rows get a random colour, converted to
            // the WPF colour type the control uses.
            Color backColor = Color.DarkRed;
            if (tag.objectType != EnumObjectType.MOT_DIRECTOR)
            {
                backColor = this.GetRandomColor();
            }
            sge.BackColor = System.Windows.Media.Color.FromRgb(backColor.R, backColor.G, backColor.B);
            sge.Name = element.MovieObject.Text;
            sge.Data = tag;
            // The map entry is added last, after the row has been fully set up.
            m_mapElement_Group.Add(element.ID, nSGId);
            return sge;
        }

        public SequenceGroupElement GetObjectSequenceGroupByElementID(uint uElementID)
        {
            // Returns the row shown for an element, or null when the element has no row here.
            SequenceGroupElement sgeResult = null;
            KElement element = PlotDataManager.Instance.GetElement(uElementID);
            if (this.m_mapElement_Group.ContainsKey(element.ID) == true)
            {
                int nGSId = m_mapElement_Group[element.ID];
                sgeResult = this.AnimationTimeShaft.GetSequenceGroupElement(nGSId);
            }
            return sgeResult;
        }
        public SequenceGroupElement GetObjectSequenceGroupByObjectID(uint uObjectId)
        {
            // Resolves an object ID to its element first and then looks up that element's row;
            // null when none is shown.
            SequenceGroupElement sgeResult = null;
            KElement element = PlotDataManager.Instance.GetElementByObjectID(uObjectId);
            if (this.m_mapElement_Group.ContainsKey(element.ID) == true)
            {
                int nGSId = m_mapElement_Group[element.ID];
                sgeResult = this.AnimationTimeShaft.GetSequenceGroupElement(nGSId);
            }
            return sgeResult;
        }


        public int GetSequenceGroupIDByObjectID(uint uObjectID)
        {
            // Same lookup as above but returns the row ID, with 0 when the element has no row.
            int nGSId = 0;
            KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(uObjectID);
            if (this.m_mapElement_Group.ContainsKey(element.ID) == true)
            {
                nGSId = m_mapElement_Group[element.ID];
            }
            return nGSId;
        }

        private NodeElement GetNodeElement(uint actionId)
        {
            // Returns null for actions that have no node in this view.
            NodeElement eleResult = null;
            if (this.m_mapAction_Node.ContainsKey(actionId) == true)
            {
                int nEleId = m_mapAction_Node[actionId];
                eleResult = this.AnimationTimeShaft.GetNodeElement(nEleId);
            }
            return eleResult;
        }

        private NodeElement AddActionNodeToSequence(int nSequenceElementId, KAction action)
        {
            // Places an action's node in the given sequence. It returns null when that sequence's
            // type differs from the action's type. If the frame range is taken in that sequence,
            // the overload taking the row ID and type ID is used instead of the requested
            // sequence.
            SequenceElement se = this.AnimationTimeShaft.GetSequenceElement(nSequenceElementId);
            if (se == null || se.TypeID != (int)action.Type)
            {
                return null;
            }
            int beginFrame = (int)action[EnumPropertyType.EPT_ActionStartFrame];
            // The length is stored as a float and truncated; anything below 1 becomes one frame,
            // so zero-length actions stay visible.
            int frameCount = (int)(float)action[EnumPropertyType.EPT_ActionLength];
            if (frameCount < 1)
            {
                frameCount = 1;
            }
            int nNodeId = -1;
            if (se.CanAddNodeElement(beginFrame, beginFrame + frameCount))
            {
                nNodeId = this.AnimationTimeShaft.AddNodeElement(nSequenceElementId);
            }
            else
            {
                nNodeId = this.AnimationTimeShaft.AddNodeElement(se.SequenceGroupElement.ID, se.TypeID);
            }

            NodeElement ne = this.AnimationTimeShaft.GetNodeElement(nNodeId);
            if (ne == null)
            {
                return null;
            }
            switch (action.Type)
            {
                // Camera-activation and visibility nodes have a fixed size. The keyed and
                // animation types may be split with the control's split tool.
                case EnumActionType.EAT_CameraActive:
                case EnumActionType.EAT_Visible:
                    ne.CanResize = false;
                    break;
                case EnumActionType.EAT_FaceMotion:
                case EnumActionType.EAT_ActorAnimation:
                case EnumActionType.EAT_CameraTrack:
                case EnumActionType.EAT_CameraPerspective:
                case EnumActionType.EAT_KeyTrack:
                case EnumActionType.EAT_BoneAni:
                case EnumActionType.EAT_PlayerAnimation:
                case EnumActionType.EAT_FaceLiftAnimation:
                case EnumActionType.EAT_NewFaceAnimation:
                case EnumActionType.EAT_RadioKeyTrack:
                case EnumActionType.EAT_CameraRadioTrack:
                case EnumActionType.EAT_PlayerFaceAnimation:
                        ne.CanSplit = true;
                    break;
                case EnumActionType.EAT_SplitAnimation:
                    {
                        ne.CanSplit = true;
                        // A split animation names its sequence after its half (bottom or top), in
                        // Chinese when the thread culture is zh-cn and in English otherwise.
                        if ((ANI_SPLIT_TYPE)action[EnumPropertyType.EPT_Action_Animation_SplitType] == ANI_SPLIT_TYPE.SPLIT_BOTTOM)
                        {
                            ne.CurrentSequenceElement.Name = ((m_strCurrentCulture == "zh-cn") ? "下半身动作" : "Split Type Bottom");
                        }
                        else
                        {
                            ne.CurrentSequenceElement.Name = ((m_strCurrentCulture == "zh-cn") ? "上半身动作" : "Split Type Top");
                        }
                        break;
                    }

            }

            ne.Name = action.Text;
            ne.Data = action.ID;
            // Layout is suspended across SetSize and MoveTo, so both apply before the node is laid
            // out.
            ne.SuspendLayout = true;
            ne.SetSize(frameCount);
            ne.MoveTo(beginFrame);
            ne.SuspendLayout = false;
            Color color = Helper.GetActionColor(action.Type);
            ne.BackColor = System.Windows.Media.Color.FromRgb(color.R, color.G, color.B);
            // The map entry must exist before _AddControlerToNode runs and before later events
            // look the node up by action ID.
            m_mapAction_Node.Add(action.ID, nNodeId);
            SetAnimationTimeShaftMaxFrmae(ne.EndFrame);
            _AddControlerToNode(ne, action);

            return ne;
        }

        public int AddSequenceElement(int sequenceGroupElement, int sequenceElementType)
        {
            // Returns -1 when the control did not produce a sequence for the given row and type.
            int nSEId = this.AnimationTimeShaft.AddSequenceElement(sequenceGroupElement, sequenceElementType);
            SequenceElement se = this.AnimationTimeShaft.GetSequenceElement(nSEId);
            if (se == null)
            {
                return -1;
            }
            return nSEId;
        }

        private NodeElement AddActionNode(SequenceGroupElement sequenceGroupElement, KAction action)
        {
            try
            {
                // Preview actions never get nodes.
                if (action.IsPreView)
                {
                    return null;
                }
                int nBeginFrame = (int)action[EnumPropertyType.EPT_ActionStartFrame];
                int nFrameCount = (int)(float)action[EnumPropertyType.EPT_ActionLength];
                if (nFrameCount < 1)
                {
                    nFrameCount = 1;
                }
                //  取得nodeElementId
                int nSequenceElementId = -1;
                // Reuses the first sequence of the action's type, in the control's sorted order,
                // or creates one when the row has none of that type.
                List<SequenceElement> listSE = this.GetSequenceElement(sequenceGroupElement, action.Type);
                if (listSE.Count == 0)
                {
                    nSequenceElementId = this.AnimationTimeShaft.AddSequenceElement(sequenceGroupElement.ID, (int)action.Type);
                }
                else
                {
                    nSequenceElementId = listSE[0].ID;
                }
                return AddActionNodeToSequence(nSequenceElementId, action);
            }
            catch (Exception e)
            {
                MessageBox.Show("AnimationTimeShaftPanel::AddActionNode() " + e.Message);
                return null;
            }
        }

        void RemoveObjectSequenceGroup(uint elementId)
        {
            try
            {
                // The map entry is removed before the control removes the row.
                // m_bDisableElementRemove stops OnAfterSequenceGroupRemoved from deleting the
                // element's data. The flag is lowered again at the end, whatever the caller had
                // set.
                if (this.m_mapElement_Group.ContainsKey(elementId) == true)
                {
                    this.m_bDisableElementRemove = true;
                    int nSGId = m_mapElement_Group[elementId];
                    this.m_mapElement_Group.Remove(elementId);
                    this.AnimationTimeShaft.RemoveSequenceGroupElement(nSGId);
                    this.m_bDisableElementRemove = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("AnimationTimeShaftPanel::RemoveObjectSequenceGroup :" + e.Message);
            }

        }

        private void RemoveActionNode(UInt32 uActionID)
        {
            try
            {
                // If the node is the last one in its sequence, the whole sequence is removed;
                // otherwise only the node. m_mapAction_Node is not changed here; only
                // OnAfterNodeRemoved, OnObjectRemoved and ClearData drop action entries.
                if (this.m_mapAction_Node.ContainsKey(uActionID) == true)
                {
                    int nNodeElement = m_mapAction_Node[uActionID];
                    SequenceElement se = this.AnimationTimeShaft.GetNodeElement(nNodeElement).CurrentSequenceElement;
                    if (se.NodeCount > 1)
                    {
                        this.AnimationTimeShaft.RemoveNodeElement(nNodeElement);
                    }
                    else
                    {
                        this.AnimationTimeShaft.RemoveSequenceElement(se.ID);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("AnimationTimeShaftPanel::RemoveActionNode :" + e.Message);
            }
        }
        public void ClearData()
        {
            // Resets the IDs and maps, then removes every player group. Removal is allowed only
            // while m_bEnableRemovePlayerGroup is raised here. m_actionGroupGuid keeps its value.
            this.m_nDefaultPlayerGroupId = -1;
            this.m_uElementGroupID = uint.MaxValue;
            this.m_mapElement_Group.Clear();
            this.m_mapAction_Node.Clear();
            this.m_bEnableRemovePlayerGroup = true;
            this.AnimationTimeShaft.ClearPlayerGroupElement();
            this.m_bEnableRemovePlayerGroup = false;
        }

        private void FillList()
        {
            // Unlike AttachElementGroup, all actions of each listed element are added whatever
            // their parent group, and the director is not listed because only valid object types
            // pass.
            this.ClearData();
            foreach (uint ElementAniGroupID in PlotDataManager.Instance.ListElementAniGroup)
            {
                KElement element = PlotDataManager.Instance.GetElement(ElementAniGroupID);
                if (element != null && Helper.IsValidObjectType(element.MovieObject.Type))
                {
                    SequenceGroupElement sgeElement = this.AddObjectSequenceGroup(element);
                    foreach (KAction action in element.Actions)
                    {
                        this.AddActionNode(sgeElement, action);
                    }
                }
            }
        }

        public void PlayAnimtion(bool bPause)
        {
            // True stops the control's playback; false starts it.
            if (bPause == true)
            {
                AnimationTimeShaft.StopAnimation();
            }
            else
            {
                AnimationTimeShaft.BeginAnimation();
            }
        }

        #region event

        private void OnBeforePlayerGroupRemoved(object sender, PlayerGroupElementEventArgs e)
        {
            // Player groups may be removed only from ClearData; any other attempt is cancelled.
            if (m_bEnableRemovePlayerGroup == false)
            {
                e.Cancel = true;
            }
        }

        private void OnSelectedSequenceGroupChanged(object sender, SequenceGroupElementEventArgs e)
        {
            try
            {
                // Turns the timeline's row and node selection into editor selection. The objects
                // of the selected rows are selected first, then the actions of their selected
                // nodes are broadcast. Scrolling is off throughout and is turned back on even
                // after an exception.
                if (m_bDisableGroupSelectedChange == true)
                {
                    return;
                }

                m_bEnableScrollToElement = false;
                List<KAction> listSelectedActions = new List<KAction>();
                List<uint> listSelectedObjs = new List<uint>();
                List<SequenceGroupElement> lstSelectedSGE = this.AnimationTimeShaft.GetSelectedSequenceGroupElementGroup();
                if (lstSelectedSGE.Count > 0)
                {
                    foreach (SequenceGroupElement sgElement in lstSelectedSGE)
                    {
                        // Rows without a tag or whose element no longer exists are skipped. Nodes
                        // are collected only from the selected rows.
                        if (sgElement.Data == null)
                        {
                            continue;
                        }
                        ElementTag elementTag = (ElementTag)sgElement.Data;
                        KElement element = PlotDataManager.Instance.GetElement(elementTag.elementID);
                        if (element == null)
                        {
                            continue;
                        }
                        listSelectedObjs.Add(element.MovieObject.ID);

                        List<NodeElement> lstSelectedNE = sgElement.GetSelectedNodeElementGroup();
                        if (lstSelectedNE.Count == 0)
                        {
                            continue;
                        }
                        foreach (NodeElement neElement in lstSelectedNE)
                        {
                            uint uActionId = (uint)neElement.Data;
                            KAction action = PlotDataManager.Instance.GetAction(uActionId);
                            listSelectedActions.Add(action);
                        }
                    }
                }

                // 通知编辑器选择 Object,注意一定要放在UpdateAllView 之前否则UI不正确
                CommandHelper.SelectedObjs(listSelectedObjs, EnumSelectionOption.MSO_DEFAULT);

                if (listSelectedActions.Count > 0)
                {
                    // The guard stops OnElementsSelected from re-selecting rows while the action
                    // selection is broadcast.
                    this.m_bDisableGroupSelectedChange = true;
                    PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, listSelectedActions, null);
                    this.m_bDisableGroupSelectedChange = false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnSelectedSequenceGroupChanged :" + ex.Message);
            }
            m_bEnableScrollToElement = true;
        }

        private void OnAfterNodeMoved(object sender, NodeElementGroupEventArgs e)
        {
            bool bBeginHistoryGroup = false;

            // Writes the new start frames of moved nodes and refits their parent groups. Nodes
            // whose begin frame did not change are ignored; if none changed, no history group is
            // opened at all.
            try
            {
                if (e.NodeElementGroup == null)
                {
                    return;
                }
                if (e.NodeElementGroup.Count == 0)
                {
                    return;
                }

                bool isnullFlag = true;
                foreach (NodeElement nodeElement in e.NodeElementGroup)
                {
                    if (nodeElement.BeginFrameBeforeMove != nodeElement.BeginFrame)
                    {
                        isnullFlag = false;
                        break;
                    }
                }
                if (isnullFlag == false)
                {
                    KHistoryManager.Instance.BeginGroup("移动动作块");

                    bBeginHistoryGroup = true;
                    foreach (NodeElement ne in e.NodeElementGroup)
                    {
                        if (ne.BeginFrameBeforeMove != ne.BeginFrame)
                        {
                            uint uActionId = (uint)ne.Data;

                            // Each moved action gets its new start frame, then
                            // AdjustParentGroupActionSize refits any enclosing group to its
                            // children.
                            PlotDataManager.Instance.ChangeActionValue(this, uActionId, EnumPropertyType.EPT_ActionStartFrame, ne.BeginFrame, true, false, true);

                            PlotDataManager.Instance.AdjustParentGroupActionSize(uActionId, null);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnAfterNodeMoved :" + ex.Message);
            }
            // The history group is closed only if it was opened, including after an exception.
            if (bBeginHistoryGroup == true)
            {
                KHistoryManager.Instance.EndGroup();
            }
        }

        private void OnAfterNodeResized(object sender, NodeElementEventArgs e)
        {
            // After a resize, length and start frame are both written in one history group,
            // because a left-edge drag changes both. The sixth argument of the start-frame call is
            // true only when the node was resized from its right edge.
            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                if (e.NodeElement != null)
                {
                    uint uActionId = (uint)e.NodeElement.Data;
                    PlotDataManager.Instance.ChangeActionValue(this, uActionId, EnumPropertyType.EPT_ActionLength, (float)e.NodeElement.FrameCount, true, false, true);
                    PlotDataManager.Instance.ChangeActionValue(this, uActionId, EnumPropertyType.EPT_ActionStartFrame, e.NodeElement.BeginFrame, true, ((e.NodeElement.AdjustDirection == Direction.Right) ? true : false), true);

                    PlotDataManager.Instance.AdjustParentGroupActionSize(uActionId, null);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnAfterNodeResized :" + ex.Message);
            }
            KHistoryManager.Instance.EndGroup();
        }

        private void OnNodeElementDoubleClick(object sender, NodeElementEventArgs e)
        {
            try
            {
                if (e.NodeElement == null)
                {
                    return;
                }
                if (e.NodeElement.Data == null)
                {
                    return;
                }

                // Double-clicking a group action drills into that group on its element. Any other
                // action opens its dialog through a ShowActionDialog broadcast with a null sender,
                // so no view is skipped.
                uint actionId = (uint)e.NodeElement.Data;
                KAction action = PlotDataManager.Instance.GetAction(actionId);
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                    AttachElementGroup(element.ID, action.Guid, true);
                }
                else
                {
                    PlotEventArg eventArg = new PlotEventArg(ViewEventId.ShowActionDialog, action);
                    PlotDataManager.Instance.UpdateAllView(null, eventArg);
                } 
            }
            catch(System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnNodeElementDoubleClick :" + ex.Message);
            }
        }

        private void OnAfterNodeSelected(object sender, NodeElementGroupEventArgs e)
        {
            // Menu visibility is updated first and on every selection, even when the broadcast
            // below is suppressed.
            this.UpdateNodeMenuItemVisibleBySelectedEvent(sender, e);
            try
            {
                if (this.m_bDisableAfterNodeSelected == true)
                {
                    return;
                }

                if (e.NodeElementGroup.Count == 0)
                {
                    return;
                }

                List<KAction> listSelectedActions = new List<KAction>();
                foreach (NodeElement ne in e.NodeElementGroup)
                {
                    if (ne.Data != null)
                    {
                        // Nodes without data and actions that no longer exist are left out of the
                        // broadcast list.
                        uint uActionId = (uint)ne.Data;
                        KAction action = PlotDataManager.Instance.GetAction(uActionId);
                        if (action != null)
                        {
                            listSelectedActions.Add(action);
                        }
                    }
                }

                this.m_bDisableAfterNodeSelected = true;
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, listSelectedActions, null);
                this.m_bDisableAfterNodeSelected = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::OnAfterNodeSelected :" + ex.Message);
            }
        }

        private void OnAfterNodeRemoved(object sender, NodeElementEventArgs e)
        {
            if (e.NodeElement == null)
            {
                return;
            }

            // The node's map entry is dropped first. A group action on a group object is then kept
            // in the data; any other action is deleted, unless m_bDisableActionRemove is raised,
            // and the selection is cleared in every view.
            if (e.NodeElement.Data is uint)
            {
                uint uActionId = (uint)e.NodeElement.Data;
                // remove memory data
                this.m_mapAction_Node.Remove(uActionId);

                KAction action = PlotDataManager.Instance.GetAction(uActionId);
                if (action != null)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                    if (action.Type == EnumActionType.EAT_ActionGroup && element.MovieObject.Type == EnumObjectType.MOT_GROUP)
                    {
                        return;
                    }
                }

                // remove plot data
                if (m_bDisableActionRemove == false)
                {
                    // This panel is passed as sender, so its own OnActionRemoved does not try to
                    // remove the node again.
                    PlotDataManager.Instance.RemoveAction(uActionId, this);

                    // 自动选择下一个
                    PlotEventArg eventArg = new PlotEventArg(ViewEventId.ActionSelected, null);
                    PlotDataManager.Instance.UpdateAllView(this, eventArg);
                }
            }
        }

        private void OnBeforeNodeRemoved(object sender, NodeElementEventArgs e)
        {
            if (e.NodeElement == null)
            {
                return;
            }

            if (e.NodeElement.Data is uint)
            {
                // Cancels deletion of a group action that belongs to a group object, with a toast
                // message. This is the counterpart of the early return in OnAfterNodeRemoved.
                uint uActionId = (uint)e.NodeElement.Data;

                KAction action = PlotDataManager.Instance.GetAction(uActionId);
                if (action != null)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                    if (action.Type == EnumActionType.EAT_ActionGroup && element.MovieObject.Type == EnumObjectType.MOT_GROUP )
                    {
                        e.Cancel = true;
                        ToastNotification.Show(this, "ActionGroup类型不能删除", eToastPosition.MiddleCenter);
                    }
                }
            }
        }

        private void AfterNodeCopied(object sender, NodeElementCopyEventArgs e)
        {
            // copy selected nodes
            if (e.SequenceGroupElement == null)
            {
                return;
            }
            // Duplicates every selected node as a new action on the target row's element, shifted
            // by the copy's frame offset. The selection may include nodes from other rows. One
            // group action in the selection blocks the whole copy.
            ElementTag SGTag = (ElementTag)e.SequenceGroupElement.Data;
            KElement _Element = PlotDataManager.Instance.GetElement(SGTag.elementID);
            if (_Element == null)
            {
                return;
            }
            List<NodeElement> lstSelected = this.AnimationTimeShaft.GetSelectedNodeElementGroup();
            // 至少选择一个进行复制
            if (lstSelected.Count < 1)
            {
                return;
            }
            List<uint> lstActionId = new List<uint>();
            foreach (NodeElement ne in lstSelected)
            {
                uint uActionId = (uint)ne.Data;
                lstActionId.Add(uActionId);
            }

            //  ActionGroup类型不能复制
            foreach (uint uActionId in lstActionId)
            {
                if(PlotDataManager.Instance.GetAction(uActionId).Type == EnumActionType.EAT_ActionGroup)
                {
                    ToastNotification.Show(this, "ActionGroup类型不支持复制", eToastPosition.MiddleCenter);
                    return;
                }
            }

            KHistoryManager.Instance.BeginGroup("增加 动作块");

            try
            {
                foreach (UInt32 uActionId in lstActionId)
                {
                    KAction action = PlotDataManager.Instance.GetAction(uActionId);
                    ActionParam aParam = Helper.BulidActionParam(_Element.ID, action);
                    // A type the target object cannot hold is reported and skipped; the other
                    // copies still go through.
                    if (!Helper.CheckActionBind(_Element.MovieObject.Type, aParam.actionType))
                    {
                        MessageBox.Show(string.Format("Action<{0}>不能添加到Object<{1}>",
                                                       aParam.actionType, _Element.MovieObject.Type),
                                        "类型不匹配!!",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        continue;
                    }
                    KValue valueActionStartFrame = aParam.listValue.Find((KValue key) => { return key.Type == EnumPropertyType.EPT_ActionStartFrame; });
                    if (valueActionStartFrame.Type != EnumPropertyType.EPT_IllEgalType)
                    {
                        // The new start is the old start plus the offset, clamped at 0. For
                        // example, a start of 40 with offset -60 gives 0, and with offset 25 gives
                        // 65.
                        int offsetFrame = (int)valueActionStartFrame.Value + e.FrameOffset;
                        if (offsetFrame < 0)
                        {
                            offsetFrame = 0;
                        }
                        aParam.listValue.Remove(valueActionStartFrame);                       
                        valueActionStartFrame.Value = offsetFrame;
                        aParam.listValue.Add(valueActionStartFrame);
                    }
                    // Copies go into the current action group, and their nodes appear through
                    // OnActionAdded.
                    PlotDataManager.Instance.AddAction(_Element.ID, aParam.actionType, aParam.listValue, m_actionGroupGuid, null, true);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::AfterNodeCopied:" + ex.Message);
            }

            KHistoryManager.Instance.EndGroup();

        }

        private void AfterNodeSplited(object sender, NodeElementSplitEventArgs e)
        {
            // The control has already cut the node in two. This gives the second half its own
            // action, chosen by type: keyed tracks and face-lift animations keep their keys split,
            // bone animations split their FK keys, and all other types go through
            // OnSplitAnimation.
            if (e.OriginNode == null || e.NewNode == null)
            {
                return;
            }
            try
            {
                if ((e.OriginNode.Data is uint) == false)
                {
                    return;
                }
                // The second half may be split again.
                e.NewNode.CanSplit = true;

                uint actionId = (uint)e.OriginNode.Data;
                KAction action = PlotDataManager.Instance.GetAction(actionId);
                if (action == null)
                {
                    return;
                }

                switch (action.Type)
                {
                    case EnumActionType.EAT_CameraPerspective:
                    case EnumActionType.EAT_KeyTrack:
                    case EnumActionType.EAT_RadioKeyTrack:
                    case EnumActionType.EAT_CameraRadioTrack:
                    case EnumActionType.EAT_CameraTrack:
                        OnSplitAnimationWithKeyFrame(e);
                        break;

                    case EnumActionType.EAT_ActorAnimation:
                    case EnumActionType.EAT_FaceMotion:
                    case EnumActionType.EAT_SplitAnimation:
                    case EnumActionType.EAT_PlayerAnimation:
                    case EnumActionType.EAT_NewFaceAnimation:
                    case EnumActionType.EAT_PlayerFaceAnimation:
                        OnSplitAnimation(e);
                        break;
                    case EnumActionType.EAT_BoneAni:
                        OnSplitBoneAnimation(e);
                        break;
                    case EnumActionType.EAT_FaceLiftAnimation:
                        OnSplitAnimationWithKeyFrame(e);
                        break;
                    default:
                        OnSplitAnimation(e);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("AnimationTimeShaftPanel::AfterNodeSplited :" + ex.Message);
            }
        }

        private void OnBeforeSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
        {
            if (e.SequenceGroupElement == null)
            {
                return;
            }

            // The director's row may be removed only while AttachElementGroup allows it. For other
            // rows, action removal is suppressed during the removal, because the element's own
            // removal in OnAfterSequenceGroupRemoved takes its actions along.
            if (((ElementTag)e.SequenceGroupElement.Data).objectType == EnumObjectType.MOT_DIRECTOR)
            {
                e.Cancel = !m_bEnableDirectorGroupRemove;
            }
            else
            {
                m_bDisableActionRemove = true;
            }

        }

        private void OnAfterSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
        {
            if (e.SequenceGroupElement == null)
            {
                return;
            }
            if (e.SequenceGroupElement.Data is ElementTag)
            {
                // The map entry is always dropped. The element is deleted from the data only when
                // m_bDisableElementRemove is down, which means a user removed the row.
                ElementTag tag = (ElementTag)e.SequenceGroupElement.Data;
                m_mapElement_Group.Remove(tag.elementID);
                if (m_bDisableElementRemove == false)
                {
                    PlotDataManager.Instance.RemoveElement(tag.elementID, null, true);
                }
            }
            // Lowers the flag raised in OnBeforeSequenceGroupRemoved. It is lowered even when the
            // row had no tag.
            m_bDisableActionRemove = false;
        }

        private void OnSequenceGroupNameChanged(object sender, SequenceGroupElementEventArgs e)
        {
            // A user rename of a row is written to the object's EPT_TEXT value. Renames done by
            // code, such as the "origin:tag" display form, are filtered out by
            // m_bEnableObjNameChange.
            if (m_bEnableObjNameChange == false)
            {
                return;
            }

            if (e.SequenceGroupElement == null)
            {
                return;
            }
            if (e.SequenceGroupElement.Data is ElementTag)
            {
                ElementTag tag = (ElementTag)e.SequenceGroupElement.Data;

                string newName = e.SequenceGroupElement.Name;

                KElement element = PlotDataManager.Instance.GetElement(tag.elementID);
                if (element != null && element.MovieObject != null)
                {
                    PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_TEXT, newName, true, true);
                }
            }
        }

        private void OnSequenceAdded(object sender, SequenceElementEventArgs e)
        {
            if (e.SequenceElement == null)
            {
                return;
            }

            // Each new sequence is named after its action type through GetSequenceName.
            e.SequenceElement.Name = GetSequenceName((EnumActionType)e.SequenceElement.TypeID);
        }

        private void OnBeforeSequenceRemoved(object sender, SequenceElementEventArgs e)
        {
            // A history group is opened only for sequences that still hold nodes, so the node
            // removals that follow are recorded together.
            if (e.SequenceElement.NodeCount > 0)
            {
                KHistoryManager.Instance.BeginGroup("删除动作块组");
            }
        }

        private void OnAfterSequenceRemoved(object sender, SequenceElementEventArgs e)
        {
            // Closes the history group opened in OnBeforeSequenceRemoved.
            KHistoryManager.Instance.EndGroup();
        }

        private void OnAfterFrameControlerAdded(object sender, FrameControlerEventArgs e)
        {
        }

        private void OnAfterFrameControlerCopied(object sender, FrameControlerGroupEventArgs e)
        {
            // Only marks that the next controller move is a copy; OnAfterFrameControlerMoved does
            // the key work and clears the mark.
            if (m_bDisableActionFrameKeyer == true)
            {
                return;
            }
            if (e.FrameControlerDic == null)
            {
                return;
            }
            if (e.FrameControlerDic.Count == 0)
            {
                return;
            }

            m_bEnableCopyFrameKey = true;
        }

        private void OnAfterFrameControlerRemoved(object sender, FrameControlerGroupEventArgs e)
        {
            // Deletes the keys under the removed controllers from each affected node's action. The
            // frames are the controllers' absolute positions, and all deletions share one history
            // group.
            if (m_bDisableActionFrameKeyer == true)
            {
                return;
            }
            if (e.FrameControlerDic == null)
            {
                return;
            }
            if (e.FrameControlerDic.Count == 0)
            {
                return;
            }

            KHistoryManager.Instance.BeginGroup("删除关键帧");
            foreach (KeyValuePair<int, List<FrameControler>> kvPair in e.FrameControlerDic)
            {
                int nNodeId = kvPair.Key;
                NodeElement NE = this.aniTimeShaftControl.GetNodeElement(nNodeId);
                if (NE == null)
                {
                    continue;
                }
                List<int> listFrame = new List<int>();
                foreach (FrameControler fc in kvPair.Value)
                {
                    listFrame.Add(fc.CurrentFrame);
                }
                if (listFrame.Count > 0)
                {
                    this._RemoveFrameKey(NE, listFrame, false);
                }
            }
            KHistoryManager.Instance.EndGroup();
        }

        private void OnAfterFrameControlerMoved(object sender, FrameControlerGroupEventArgs e)
        {
            // Turns dragged controllers into key moves or copies grouped by offset, one node at a
            // time. Offsets map to lists of original frames, so ActionFrameKeyer can shift each
            // batch once. A preceding copy event turns the whole batch into copies.
            if (e.FrameControlerDic == null)
            {
                return;
            }
            if (e.FrameControlerDic.Count == 0)
            {
                return;
            }

            KHistoryManager.Instance.BeginGroup("移动关键帧");
            foreach (KeyValuePair<int, List<FrameControler>> kvPair in e.FrameControlerDic)
            {
                int nNodeId = kvPair.Key;
                NodeElement NE = this.aniTimeShaftControl.GetNodeElement(nNodeId);
                if (NE == null)
                {
                    continue;
                }
                Dictionary<int, List<int>> mapOffsetFrame = new Dictionary<int, List<int>>();
                foreach (FrameControler fc in kvPair.Value)
                {
                    int originFrame = fc.FrameBeforeMove;
                    int curFrame = fc.CurrentFrame;


                    // When the node itself was resized from its right edge, keys are grouped under
                    // the node's begin-frame shift, after taking that shift off their frames. For
                    // example, a begin that moved from 100 to 90 gives key 10, and a controller at
                    // 150 is recorded as 140.
                    if (NE.AdjustDirection == Direction.Right)
                    {
                        //当前帧与oldBeginFrame的距离
                        int originFrame_OldBeginFrame_Offset = NE.BeginFrameBeforeMove - NE.BeginFrame;
                        originFrame -= originFrame_OldBeginFrame_Offset;
                        curFrame -= originFrame_OldBeginFrame_Offset;
                        if (!mapOffsetFrame.ContainsKey(originFrame_OldBeginFrame_Offset))
                        {
                            List<int> listFrame = new List<int>();
                            mapOffsetFrame.Add(originFrame_OldBeginFrame_Offset, listFrame);
                        }
                        mapOffsetFrame[originFrame_OldBeginFrame_Offset].Add(originFrame);
                    }
                    else
                    {
                        // Otherwise only controllers that actually moved count, grouped by
                        // displacement. Moves from 150 to 160 and from 170 to 180 both go under
                        // offset 10.
                        if (originFrame != curFrame)
                        {
                            int offset = curFrame - originFrame;
                            if (!mapOffsetFrame.ContainsKey(offset))
                            {
                                List<int> listFrame = new List<int>();
                                mapOffsetFrame.Add(offset, listFrame);
                            }
                            mapOffsetFrame[offset].Add(originFrame);
                        }
                    }
                }
                if (mapOffsetFrame.Count > 0)
                {
                    if (m_bEnableCopyFrameKey)
                    {
                        _CopyFrameKey(NE, mapOffsetFrame, false);
                    }
                    else
                    {
                        _MoveFrameKey(NE, mapOffsetFrame, false);
                    }
                }
            }
            // The copy mark is cleared after all nodes, so one copy event covers one whole move.
            m_bEnableCopyFrameKey = false;
            KHistoryManager.Instance.EndGroup();
        }

        private void OnSelectedFrameControlerChanged(object sender, FrameControlerGroupEventArgs e)
        {
            if (e.FrameControlerDic == null)
            {
                return;
            }
            if (e.FrameControlerDic.Count == 0)
            {
                return;
            }
            // Only a selection within exactly one node is reported.
            if(e.FrameControlerDic.Count != 1)
            {
                return;
            }

            AniFrameKeySelectedParam param = null;
            foreach (KeyValuePair<int, List<FrameControler>> kvPair in e.FrameControlerDic)
            {
                int nNodeId = kvPair.Key;
                NodeElement NE = this.aniTimeShaftControl.GetNodeElement(nNodeId);
                if (NE == null || NE.Data == null || NE.GetAllFrameControler().Count == 0)
                {
                    continue;
                }

                uint actionId = (uint)NE.Data;
                List<uint> listFrame = new List<uint>();
                foreach (FrameControler fc in kvPair.Value)
                {
                    // Controller frames are absolute; they are sent relative to the node's begin.
                    // A controller at 130 on a node starting at 100 is sent as 30.
                    uint RelativeFrame = (uint)(fc.CurrentFrame - NE.BeginFrame);
                    listFrame.Add(RelativeFrame);
                }
                param = new AniFrameKeySelectedParam(actionId, listFrame);
                break;
            }
            if (param != null)
            {
                PlotEventArg eventArg = new PlotEventArg(ViewEventId.AniFrameKeySelected, param);
                PlotDataManager.Instance.UpdateAllView(this, eventArg);
            }
        }

        // 把一个 action拆分成两个
        private void OnSplitAnimation(NodeElementSplitEventArgs e)
        {
            // Gives the second half of a cut animation its own action. The original is shortened
            // to its remaining node length. The new action copies every value except start,
            // length, name, start position, play type and speed, which are derived from the cut
            // and, for the speed-change split, from a new speed.
            uint uOriActionId = (uint)e.OriginNode.Data;
            KAction oriAction = PlotDataManager.Instance.GetAction(uOriActionId);
            if (oriAction == null)
            {
                return;
            }

            // oriFrameCount is the original node's length after the cut, which becomes the
            // original action's new length.
            int oriFrameCount = e.OriginNode.EndFrame - e.OriginNode.BeginFrame;

            float fOriActionLength = (float)(oriAction[EnumPropertyType.EPT_ActionLength]);//原本动作的长度

            float fAniPlaySpeed = (float)(oriAction[EnumPropertyType.EPT_Action_Animation_PlaySpeed]);
            float fAniLength = (float)(oriAction[EnumPropertyType.EPT_Action_Animation_AniLength]);
            int startPos = (int)(oriAction[EnumPropertyType.EPT_Action_Animation_StartPos]);
            float fOriAniPlaySpeed = fAniPlaySpeed;

            float newFrameCount = e.NewNode.EndFrame - e.NewNode.BeginFrame;
            if (e.OperateType == 1) //CommandHelper.OperateType.Record_Speed_Change
            {
                using (SliderForm frm = new SliderForm())
                {
                    frm.FloatSupport = true;
                    frm.Value = fAniPlaySpeed;
                    frm.Step = 0.1f;
                    frm.SetBound(0, 10);

                    frm.UpdateUI();
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y - 30);
                    frm.ShowDialog();
                    fOriAniPlaySpeed = frm.Value;
                    if (fOriAniPlaySpeed <= 0)
                    {
                        fOriAniPlaySpeed = fAniPlaySpeed;
                    }
                }
                // Speed-change split: fMultiple is the share of the action after the cut point,
                // and the second half's length is rescaled by old speed / new speed. For example,
                // length 100 cut at 40, speed 1 changed to 2: 0.6 × (1 × 100 / 2) = 30 frames.
                float fMultiple = 1 - oriFrameCount / fOriActionLength;
                newFrameCount = fAniPlaySpeed * fOriActionLength / fOriAniPlaySpeed;
                newFrameCount = (float)Math.Round(newFrameCount * fMultiple);
            }

            // The original action is shortened to its part before the cut.
            PlotDataManager.Instance.ChangeActionValue(this, uOriActionId, EnumPropertyType.EPT_ActionLength, (float)oriFrameCount, true, false, true); ;
            // 构建新的ActionParam
            KElement ownerElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(oriAction.ObjectID);
            List<KValue> listValue = new List<KValue>();
            foreach (KValue value in oriAction.Values)
            {
                object _realValue = value.Value;
                EnumPropertyType _Type = value.Type;
                switch (_Type)
                {
                    case EnumPropertyType.EPT_ActionStartFrame:
                        _realValue = e.NewNode.BeginFrame;
                        break;
                    case EnumPropertyType.EPT_ActionLength:
                        _realValue = newFrameCount;
                        break;
                    case EnumPropertyType.EPT_TEXT:
                        {
                            string strText = (string)oriAction[EnumPropertyType.EPT_TEXT] + "_Splited";
                            _realValue = strText;
                            e.NewNode.Name = strText;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Animation_StartPos:
                        {
                            float fMultiple_NewAction = oriFrameCount / fOriActionLength;
                            float eachFrameLength = PlotDataManager.Instance.PlotData.FrameRate;
                            // The part before the cut corresponds to oriFrameCount × old speed /
                            // FrameRate × 1000 in animation units. The new half starts there,
                            // wrapped by the animation length. For example, 40 frames at speed 1
                            // with FrameRate 30 advances about 1333, and with AniLength 2000 and
                            // startPos 0 the new StartPos is 1333.
                            float fDisHaveStart = fMultiple_NewAction * fOriActionLength * fAniPlaySpeed / eachFrameLength * 1000;
                            _realValue = (startPos + (int)fDisHaveStart) % ((int)fAniLength);
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Animation_PlayType:
                        // The new half gets play type 2 regardless of the original's play type.
                        _realValue = 2;
                        break;
                    case EnumPropertyType.EPT_Action_Animation_PlaySpeed:
                        _realValue = fOriAniPlaySpeed;
                        break;

                }
                listValue.Add(new KValue(value.Type, _realValue));
            }
            // The new action joins the current action group. The node from the control is bound to
            // it, and the map entry is added by hand, because this panel is the sender and its own
            // UpdateView skips the add event.
            KAction newAction = PlotDataManager.Instance.AddAction(ownerElement.ID, oriAction.Type, listValue, m_actionGroupGuid, this, true);
            e.NewNode.Data = newAction.ID;
            e.NewNode.SetSize((int)newFrameCount);

            // 为node添加其它的idx
            this.m_mapAction_Node.Add(newAction.ID, e.NewNode.ID);
        }

        private void AddActionToElement(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, int nFrame)
        {
            // Builds the initial values for a new action of the given type on a row. Types that
            // need a resource or target open a chooser first, and cancelling most of them aborts.
            // A numbered name, start frame and the current action group are then applied, and the
            // node goes to the row's first sequence of that type.
            try
            {
                KAction action = null;
                ElementTag tag = (ElementTag)sequenceGroupElement.Data;
                string actionPrefix = Helper.GetActionPrefix(actionType);
                string actionName = actionPrefix;
                List<KValue> listActionValue = new List<KValue>();
                switch (actionType)
                {
                    case EnumActionType.EAT_SplitAnimation:
                        // Split animations require an object that supports upper/lower body
                        // animation. The action length is then taken from the chosen animation
                        // file.
                        if (!ActionDialog.IsCanSplitAni(tag.elementID))
                        {
                            MessageBox.Show("角色不支持上下半身动作！无法添加动作");
                            return;
                        }
                        string strFilePath1;
                        if (!ActionDialog.ShowAnimationDialog(tag.elementID, out strFilePath1, false))
                        {
                            return;
                        }
                        float aniLen = CommandHelper.GetAnimationFrameLength(strFilePath1);
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFilePath1));
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, aniLen));
                        actionName = actionPrefix + "_" + System.IO.Path.GetFileNameWithoutExtension(strFilePath1);
                        break;
                    case EnumActionType.EAT_ActorAnimation:
                        // 读取动画
                        string strFilePath;
                        if (!ActionDialog.ShowAnimationDialog(tag.elementID, out strFilePath, false))
                        {
                            return;
                        }
                        float aniLen1 = CommandHelper.GetAnimationFrameLength(strFilePath);
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFilePath));
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, aniLen1));
                        actionName = actionPrefix + "_" + System.IO.Path.GetFileNameWithoutExtension(strFilePath);
                        break;
                    case EnumActionType.EAT_Track:
                    case EnumActionType.EAT_TrackCLK:
                        // Track actions store the chosen track object's ID. The name falls back to
                        // "_Null" when that element no longer resolves.
                        uint uTrackObjId = uint.MaxValue;
                        if (ActionDialog.ShowTrackDialog(out uTrackObjId) == false)
                        {
                            return;
                        }
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Track_DataTrackID, (int)uTrackObjId));
                        KElement element = PlotDataManager.Instance.GetElement(uTrackObjId);
                        if (element != null)
                        {
                            actionName = actionPrefix + "_" + element.MovieObject.Text;
                        }
                        else
                        {
                            actionName = actionPrefix + "_" + "Null";
                        }
                        break;
                    case EnumActionType.EAT_Bind:
                        {
                            if (ActionDialog.ShowBindDialog(tag.elementID, ref listActionValue, ref actionName) == false)
                            {
                                return;
                            }
                        }
                        break;
                    case EnumActionType.EAT_BindTo:
                        {
                            if (ActionDialog.ShowBindToDialog(tag.elementID, ref listActionValue, ref actionName) == false)
                            {
                                return;
                            }
                        }
                        break;
                    case EnumActionType.EAT_SFXChannel:
                        {
                            if (ActionDialog.ShowBindToTwoDialog(tag.elementID, ref listActionValue, ref actionName) == false)
                            {
                                return;
                            }
                        }
                        break;
                    case EnumActionType.EAT_CameraActive:
                        // The camera chooser lists cameras only. The camera ID and a length of 1
                        // are added only when the dialog returns OK.
                        using (KObjSelectPanel panel = new KObjSelectPanel(uint.MaxValue))
                        {
                            panel.EnableSelected(EnumObjectType.MOT_CAMERA, true);
                            panel.InitList(null);
                            panel.Text = "镜头选择";
                            panel.StartPosition = FormStartPosition.Manual;
                            panel.Location = Control.MousePosition;
                            if (panel.ShowDialog() == DialogResult.OK)
                            {
                                int selectElmID = (int)panel.SelectElementID;
                                listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, selectElmID));
                                listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                            }
                        }
                        break;
                    case EnumActionType.EAT_Music:
                        using (OpenFileDialog fm = new OpenFileDialog())
                        {
                            fm.Filter = "";
                            fm.Multiselect = false;
                            fm.InitialDirectory = EditorLayer.SourcesDir;
                            fm.FileName = "";
                            if (fm.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            if (fm.FileName == "")
                            {
                                return;
                            }
                            actionName = actionPrefix + "_" + FileHelper.GetFileNameNoExt(fm.FileName);

                            // The music path is stored relative to EditorLayer.RootDir, and the
                            // action starts with a fixed length of 4 frames.
                            string strRelativePath = FileHelper.GetRelativePath(EditorLayer.RootDir, fm.FileName);

                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Music_FileName, strRelativePath));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 4.0f));
                        }
                        break;
                    case EnumActionType.EAT_WwiseEvent:
                        {
                            wwiseChooseDialog_Event.RefreshUI();
                            if (wwiseChooseDialog_Event.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            actionName = actionPrefix + "_" + wwiseChooseDialog_Event.GetEvent();
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Event, wwiseChooseDialog_Event.GetEvent()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Bank, wwiseChooseDialog_Event.GetEventBank()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Prepare, wwiseChooseDialog_Event.IsPrepareEvent()));
                            // The event action's length is taken from the chooser's maximum
                            // duration for the selected event.
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, wwiseChooseDialog_Event.GetDurationMax()));
                        }
                        break;
                    case EnumActionType.EAT_WwiseState:
                        {
                            wwiseChooseDialog_State.RefreshUI();
                            if (wwiseChooseDialog_State.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            actionName = actionPrefix + "_" + wwiseChooseDialog_State.GetState();
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_State, wwiseChooseDialog_State.GetState()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_StateGroup, wwiseChooseDialog_State.GetStateGroup()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                        }
                        break;
                    case EnumActionType.EAT_DynamicWeather:
                        {
                            actionName = actionPrefix + "_雨雪";
                        }
                        break;
                    case EnumActionType.EAT_CameraBind:
                        {
                            if (ActionDialog.ShowCameraBindDialog(tag.elementID, ref listActionValue, ref actionName) == false)
                            {
                                return;
                            }
                        }
                        break;
                    case EnumActionType.EAT_EnvDirectionalLight:
                        actionName = actionPrefix + "_镜头方向光";
                        break;
                    case EnumActionType.EAT_NewFaceAnimation:
                        break;   
                }

                // ActionTextAppendIndex adds an index to the name so that it is unique within the
                // element.
                actionName = Helper.ActionTextAppendIndex(actionName, tag.elementID);

                // 固定参数添加到listProperty中
                listActionValue.Add(new KValue(EnumPropertyType.EPT_TEXT, actionName));
                listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));

                // This panel is the sender, so it places the node itself right after the add
                // instead of waiting for OnActionAdded.
                action = PlotDataManager.Instance.AddAction(tag.elementID, actionType, listActionValue, m_actionGroupGuid, this, true);

                // 时间轴控件添加节点
                this.AddActionNode(sequenceGroupElement, action);
            }
            catch (Exception e)
            {
                MessageBox.Show("AnimationTimeShaftPanel::AddActionToElement :" + e.Message);
            }
        }

        private void AddActionToElement(SequenceElement sequenceElement, EnumActionType actionType, int nFrame)
        {
            // Same construction as the row overload, but the node goes into the given sequence. In
            // this overload EAT_Visible starts with a length of 1, EAT_TrackCLK falls to the
            // default values, and EAT_NewFaceAnimation has no case.
            try
            {
                KAction action = null;
                ElementTag tag = (ElementTag)sequenceElement.SequenceGroupElement.Data;

                List<KValue> listActionValue = new List<KValue>();
                string actionPrefix = Helper.GetActionPrefix(actionType); //取得action的名称
                string actionName = actionPrefix;

                switch (actionType)
                {
                    case EnumActionType.EAT_SplitAnimation:
                        if (!ActionDialog.IsCanSplitAni(tag.elementID))
                        {
                            MessageBox.Show("角色不支持上下半身动作！无法添加动作");
                            return;
                        }
                        string strFilePath1;
                        if (!ActionDialog.ShowAnimationDialog(tag.elementID, out strFilePath1, false))
                        {
                            return;
                        }
                        float aniLen = CommandHelper.GetAnimationFrameLength(strFilePath1);
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFilePath1));
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, aniLen));
                        actionName = actionPrefix + "_" + System.IO.Path.GetFileNameWithoutExtension(strFilePath1);
                        break;
                    case EnumActionType.EAT_ActorAnimation:
                        // 读取动画
                        string strFilePath;

                        if (!ActionDialog.ShowAnimationDialog(tag.elementID, out strFilePath, false))
                        {
                            return;
                        }
                        float aniLen1 = CommandHelper.GetAnimationFrameLength(strFilePath);
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFilePath));
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, aniLen1));
                        actionName = actionPrefix + "_" + System.IO.Path.GetFileNameWithoutExtension(strFilePath);
                        break;
                    case EnumActionType.EAT_Track:
                        uint uTrackObjId = uint.MaxValue;
                        if (ActionDialog.ShowTrackDialog(out uTrackObjId) == false)
                        {
                            return;
                        }
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Track_DataTrackID, (int)uTrackObjId));
                        KElement element = PlotDataManager.Instance.GetElement(uTrackObjId);
                        if (element != null)
                        {
                            actionName = actionPrefix + "_" + element.MovieObject.Text;
                        }
                        else
                        {
                            actionName = actionPrefix + "_" + "Null";
                        }
                        break;

                    case EnumActionType.EAT_Bind:
                        if (ActionDialog.ShowBindDialog(tag.elementID, ref listActionValue, ref actionName) == false)
                        {
                            return;
                        } 
                        break;
                    case EnumActionType.EAT_BindTo:
                        if (ActionDialog.ShowBindToDialog(tag.elementID, ref listActionValue, ref actionName) == false)
                        {
                            return;
                        }
                        break;
                    case EnumActionType.EAT_SFXChannel:
                        if (ActionDialog.ShowBindToTwoDialog(tag.elementID, ref listActionValue, ref actionName) == false)
                        {
                            return;
                        }
                        break;
                    case EnumActionType.EAT_CameraActive:
                        using (KObjSelectPanel panel = new KObjSelectPanel(uint.MaxValue))
                        {
                            panel.EnableSelected(EnumObjectType.MOT_CAMERA, true);
                            panel.InitList(null);
                            panel.Text = "镜头选择";
                            panel.StartPosition = FormStartPosition.Manual;
                            panel.Location = Control.MousePosition;
                            if (panel.ShowDialog() == DialogResult.OK)
                            {
                                int selectElmID = (int)panel.SelectElementID;
                                listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, selectElmID));
                                listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                            }
                        }
                        break;
                    case EnumActionType.EAT_Music:
                        using (OpenFileDialog fm = new OpenFileDialog())
                        {
                            fm.Filter = "";
                            fm.Multiselect = false;
                            fm.InitialDirectory = EditorLayer.SourcesDir;
                            fm.FileName = "";
                            if (fm.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            if (fm.FileName == "")
                            {
                                return;
                            }
                            actionName = actionPrefix + "_" + FileHelper.GetFileNameNoExt(fm.FileName);

                            string strRelativePath = FileHelper.GetRelativePath(EditorLayer.RootDir, fm.FileName);

                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Music_FileName, strRelativePath));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 4.0f));
                        }
                        break;
                    case EnumActionType.EAT_WwiseEvent:
                        {
                            wwiseChooseDialog_Event.RefreshUI();
                            if (wwiseChooseDialog_Event.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            actionName = actionPrefix + "_" + wwiseChooseDialog_Event.GetEvent();
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Event, wwiseChooseDialog_Event.GetEvent()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Bank, wwiseChooseDialog_Event.GetEventBank()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Prepare, wwiseChooseDialog_Event.IsPrepareEvent()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, wwiseChooseDialog_Event.GetDurationMax()));
                        }
                        break;
                    case EnumActionType.EAT_WwiseState:
                        {
                            wwiseChooseDialog_State.RefreshUI();
                            if (wwiseChooseDialog_State.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            actionName = actionPrefix + "_" + wwiseChooseDialog_State.GetState();
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_State, wwiseChooseDialog_State.GetState()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_StateGroup, wwiseChooseDialog_State.GetStateGroup()));
                            listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                        }
                        break;
                    case EnumActionType.EAT_DynamicWeather:
                        {
                            actionName = actionPrefix + "_雨雪";
                        }
                        break;
                    case EnumActionType.EAT_Visible:
                        listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                        break;
                    case EnumActionType.EAT_EnvDirectionalLight:
                        actionName = actionPrefix + "_镜头方向光";
                        break;
                }
                actionName = Helper.ActionTextAppendIndex(actionName, tag.elementID);

                // 固定参数添加到listProperty中
                listActionValue.Add(new KValue(EnumPropertyType.EPT_TEXT, actionName));
                listActionValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));
                //常规参数已设置

                action = PlotDataManager.Instance.AddAction(tag.elementID, actionType, listActionValue, m_actionGroupGuid, this, true);

                // 时间轴控件添加节点
                this.AddActionNodeToSequence(sequenceElement.ID, action);
            }
            catch (Exception e)
            {
                MessageBox.Show("AnimationTimeShaftPanel::AddActionToElement :" + e.Message);
            }
        }

        private List<SequenceElement> GetSequenceElement(SequenceGroupElement groupElement, EnumActionType eType)
        {
            // Returns the row's sequences of one action type, in the control's sorted order.
            // AddActionNode uses the first of them.
            List<SequenceElement> sequeceList = new List<SequenceElement>();
            foreach (SequenceElement seqElement in groupElement.GetSortedSequenceElementGroup())
            {
                if (seqElement.TypeID == (int)eType)
                {
                    sequeceList.Add(seqElement);
                }
            }
            return sequeceList;
        }

        private void SequenceMenuItemClickedAddAction(SequenceElement sequenceElement)
        {
            if (sequenceElement == null)
            {
                return;
            }

            // The sequence's type ID is the action type it holds. Group actions cannot be created
            // this way, and a new action starts at the last clicked frame.
            EnumActionType eType = (EnumActionType)sequenceElement.TypeID;
            if (eType == EnumActionType.EAT_ActionGroup)
            {
                ToastNotification.Show(this, "ActionGroup类型不能单独添加", eToastPosition.MiddleCenter);
                return;
            }
            this.AddActionToElement(sequenceElement, eType, this.AnimationTimeShaft.LastSelectedFrame);
        }
        #endregion

        public void SetSequenceGroupVisible(EnumObjectType objType)
        {
            // Shows only rows of one object type. Like every visibility setter except
            // SelectedSequenceGroupVisible, it leaves show-only-selected mode.
            m_bOnlyShowSelected = false;
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    bool visibled = ((ElementTag)sge.Data).objectType == objType;
                    sge.Visible = visibled;
                }
            }
        }
        public void SetSequenceGroupVisible(string strName)
        {
            // Shows rows whose displayed name contains the text, case-sensitively. The displayed
            // name includes any ":tag" suffix.
            m_bOnlyShowSelected = false;
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    bool visibled = false;
                    if (sge.Name.Contains(strName))
                    {
                        visibled = true;
                    }
                    sge.Visible = visibled;
                }
            }
        }

        public void SetSequenceGroupsVisible(EnumObjectType[] objTypes)
        {
            // Shows rows whose object type is any of the given types; an empty array hides every
            // row.
            m_bOnlyShowSelected = false;
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    ElementTag tag = (ElementTag)sge.Data;
                    bool visibled = false;
                    foreach (EnumObjectType objType in objTypes)
                    {
                        if (tag.objectType == objType)
                        {
                            visibled = true;
                            break;
                        }
                    }
                    sge.Visible = visibled;
                }
            }
        }
        public void SetSequenceGroupVisible(uint[] elementIDs)
        {
            // Shows rows of the listed elements, then scrolls to the first row met in the map,
            // whether or not that row was made visible.
            m_bOnlyShowSelected = false;
            SequenceGroupElement firstSGE = null;//第一个可见的animationGroup
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    ElementTag tag = (ElementTag)sge.Data;
                    bool visibled = elementIDs.Contains(tag.elementID);
                    sge.Visible = visibled;

                    if (firstSGE == null)
                        firstSGE = sge;

                }
            }
            if (firstSGE != null)
            {
                AnimationTimeShaft.ScrollToElement(firstSGE);
            }
        }

        public void AllSequenceGroupVisible(bool bVisible)
        {
            // Shows or hides every row at once.
            m_bOnlyShowSelected = false;
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    sge.Visible = bVisible;
                }
            }
        }
        public void SelectedSequenceGroupVisible(bool bVisible)
        {
            // Enters show-only-selected mode and shows the rows of the last ElementsSelected list.
            // Passing false inverts the filter and shows only the unselected rows. With no
            // selection yet, every row is treated as unselected.
            m_bOnlyShowSelected = true;
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    bool visibled = false;
                    ElementTag tag = (ElementTag)sge.Data;
                    if (m_listSelectedElements != null)
                    {
                        visibled = m_listSelectedElements.Contains(tag.elementID);
                    }

                    if (!bVisible)
                        visibled = !visibled;
                    sge.Visible = visibled;
                }
            }
        }
        public void SetSequenceGroupVisibleByTag(string strTagName)
        {
            // Shows rows whose tag equals the name exactly; an empty name shows the untagged rows.
            m_bOnlyShowSelected = false;
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    ElementTag tag = (ElementTag)sge.Data;
                    bool visibled = (tag.strTagName == strTagName);
                    sge.Visible = visibled;
                }
            }
        }

        public void SetSequenceGroupVisibleByTagList(List<string> listTagName)
        {
            // Shows rows whose tag is in the list.
            m_bOnlyShowSelected = false;
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    ElementTag tag = (ElementTag)sge.Data;
                    bool visibled = listTagName.Contains(tag.strTagName);
                    sge.Visible = visibled;
                }
            }
        }
        public void AssignTagToSelectedSequenceGroup(string strTagName)
        {
            // Tags every selected row, using the last ElementsSelected list. The tag is written to
            // the row's stored ElementTag (reassigned because it is a struct), to the displayed
            // "origin:tag" name under the rename guard, and to the object's TagName in the data.
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    ElementTag tag = (ElementTag)sge.Data;
                    if (m_listSelectedElements != null && m_listSelectedElements.Contains(tag.elementID))
                    {
                        tag.strTagName = strTagName;
                        sge.Data = tag;
                        this.m_bEnableObjNameChange = false;
                        sge.Name = tag.strOriginName + ":" + strTagName;
                        this.m_bEnableObjNameChange = true;

                        PlotDataManager.Instance.GetElement(tag.elementID).MovieObject.TagName = strTagName;
                    }
                }
            }
        }
        public void ClearTagInSelectedSequenceGroup()
        {
            // Removes the tag from every selected row: row data, display name and the object's
            // TagName in the data.
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    ElementTag tag = (ElementTag)sge.Data;
                    if (m_listSelectedElements != null && m_listSelectedElements.Contains(tag.elementID))
                    {
                        tag.strTagName = string.Empty;
                        sge.Data = tag;
                        this.m_bEnableObjNameChange = false;
                        sge.Name = tag.strOriginName;
                        this.m_bEnableObjNameChange = true;

                        PlotDataManager.Instance.GetElement(tag.elementID).MovieObject.TagName = string.Empty;
                    }
                }
            }
        }
        public void ClearTag(string strTagName)
        {
            // Removes one tag name from every row that carries it, including rows not currently
            // selected.
            foreach (int nSGId in m_mapElement_Group.Values)
            {
                SequenceGroupElement sge = this.AnimationTimeShaft.GetSequenceGroupElement(nSGId);
                if (sge != null)
                {
                    ElementTag tag = (ElementTag)sge.Data;
                    if (tag.strTagName == strTagName)
                    {
                        tag.strTagName = string.Empty;
                        sge.Data = tag;
                        this.m_bEnableObjNameChange = false;
                        sge.Name = tag.strOriginName;
                        this.m_bEnableObjNameChange = true;

                        PlotDataManager.Instance.GetElement(tag.elementID).MovieObject.TagName = string.Empty;
                    }
                }
            }
        }
        //////////////////////////////////////////////////////////////////////////
        private void UpdateNodeMenuItemVisibleBySelectedEvent(object sender, NodeElementGroupEventArgs e)
        {
            // The split-speed item is shown only when every selected action is one of the six
            // animation types; any other type, or an empty selection, hides it. The set-speed item
            // is made visible after any selection event.
            bool bVisible = false;
            bool bFK = false;
            if (e == null)
            {
                return;
            }
            foreach (NodeElement nodeElement in e.NodeElementGroup)
            {
                if (nodeElement.Data != null)
                {
                    KAction action = PlotDataManager.Instance.GetAction((uint)nodeElement.Data);
                    if (action != null)
                    {
                        if (action.Type == EnumActionType.EAT_ActorAnimation || action.Type == EnumActionType.EAT_PlayerAnimation || action.Type == EnumActionType.EAT_SplitAnimation || action.Type == EnumActionType.EAT_FaceMotion || action.Type == EnumActionType.EAT_NewFaceAnimation || action.Type == EnumActionType.EAT_PlayerFaceAnimation)
                        {
                            bVisible = true;
                        }
                        else
                            bFK = true;
                    }
                }
            }
            if (bFK)
                bVisible = false;
            if (bVisible == true)
            {
                AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SplitAniSpeed, true);
                AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SetAniSpeed, true);
            }
            else
            {
                this.AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SetAniSpeed, true);

                this.AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SplitAniSpeed, false);
            }
        }

        private void SetAnimationTimeShaftMaxFrmae(int nFrame)
        {
            // Only grows the maximum frame, leaving 5 frames of margin; an end frame of 200 over a
            // maximum of 180 sets it to 205.
            if (nFrame > AnimationTimeShaft.MaxFrame)
            {
                AnimationTimeShaft.MaxFrame = nFrame + 5;
            }
        }

        private ActionParam LoadScript(uint elementId, string strFileName, int nFrame)
        {
            // A negative frame is replaced by the current TimeShaft. Callers that pass 0 keep 0.
            if (nFrame<0)
            {
                nFrame = PlotDataManager.Instance.TimeShaft;
            }
            KScript _kScript = new KScript();
            _kScript.AttchLuaFile(strFileName);
            string actionName = Helper.GetActionPrefix(EnumActionType.EAT_Script) + "_" + System.IO.Path.GetFileNameWithoutExtension(_kScript.Name);
            actionName = Helper.ActionTextAppendIndex(actionName, elementId);

            List<KValue> _kValues = new List<KValue>();
            // 固定参数添加到listProperty中
            _kValues.Add(new KValue(EnumPropertyType.EPT_TEXT, actionName));
            _kValues.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));
            _kValues.Add(new KValue(EnumPropertyType.EPT_Action_Script_Param, _kScript));

            // The script action is returned with uint.MaxValue for the second ID and empty GUIDs.
            // LoadAction then adds it with the current action group as parent.
            return new ActionParam(elementId, uint.MaxValue, EnumActionType.EAT_Script, false, _kValues, System.Guid.Empty, System.Guid.Empty);
        }

        private ActionParam LoadTrackBy3DMaxData(uint elementId, string strFileName, int nFrame)
        {
            //导入track要指定nFrame,至少超过gstart,否则旧的track被销毁
            if (nFrame<0)
            {
                nFrame = PlotDataManager.Instance.TimeShaft;
            }
            KMaxKeyTrack _kMaxKeyTrack = new KMaxKeyTrack();
            // The track data is loaded relative to nFrame, and the action length comes from the
            // track's MaxFrame.
            _kMaxKeyTrack.LoadData(strFileName,nFrame);
            string actionName = Helper.GetActionPrefix(EnumActionType.EAT_KeyTrack) ;
            actionName = Helper.ActionTextAppendIndex(actionName, elementId);
            List<KValue> _kValues = new List<KValue>();
            // 固定参数添加到listProperty中
            _kValues.Add(new KValue(EnumPropertyType.EPT_TEXT, actionName));
            _kValues.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));
            _kValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, (float)_kMaxKeyTrack.MaxFrame));
            // The transform timeline is cloned, so the action does not share it with the loader
            // object.
            _kValues.Add(new KValue(EnumPropertyType.EPT_Action_Track_TransTimeLine, _kMaxKeyTrack.timeLineTrans.Clone()));
            return new ActionParam(elementId, uint.MaxValue, EnumActionType.EAT_KeyTrack, false, _kValues, System.Guid.Empty, System.Guid.Empty);
        }

        public bool SetFrameKey(NodeElement nodeElement)
        {
            // Keys the node's action at the control's current frame (absolute). A controller is
            // added only when ActionFrameKeyer reports success. It does nothing while key editing
            // is suppressed.
            if(nodeElement == null || m_bDisableActionFrameKeyer)
            {
                return false;
            }
            uint actionId = (uint)nodeElement.Data;
            KAction action = PlotDataManager.Instance.GetAction(actionId);
            bool success = m_ActionFrameKeyer.SetFrameKey(action, AnimationTimeShaft.TimeShaftFrame, false);
            if(success)
            {
                nodeElement.AddFrameControler(AnimationTimeShaft.TimeShaftFrame);
            }
            return success;
        }

        private bool _CopyFrameKey(NodeElement nodeElement, Dictionary<int, List<int>> mapOffsetFrame, bool bEnableHistory)
        {
            // The copy, move and remove wrappers below resolve the node's action and forward to
            // ActionFrameKeyer. They return false for a null node or while
            // m_bDisableActionFrameKeyer is raised.
            if(nodeElement == null || m_bDisableActionFrameKeyer)
            {
                return false;
            }
            uint actionId = (uint)nodeElement.Data;
            KAction action = PlotDataManager.Instance.GetAction(actionId);
            return m_ActionFrameKeyer.CopyFrameKey(action, mapOffsetFrame, bEnableHistory);
        }

        private bool _MoveFrameKey(NodeElement nodeElement, Dictionary<int, List<int>> mapOffsetFrame, bool bEnableHistory)
        {
            if (nodeElement == null || m_bDisableActionFrameKeyer)
            {
                return false;
            }
            uint actionId = (uint)nodeElement.Data;
            KAction action = PlotDataManager.Instance.GetAction(actionId);
            return m_ActionFrameKeyer.MoveFrameKey(action, mapOffsetFrame, bEnableHistory);
        }

        private bool _RemoveFrameKey(NodeElement nodeElement, List<int> listFrame, bool bEnableHistory)
        {
            if (nodeElement == null || m_bDisableActionFrameKeyer)
            {
                return false;
            }
            uint actionId = (uint)nodeElement.Data;
            KAction action = PlotDataManager.Instance.GetAction(actionId);
            return m_ActionFrameKeyer.RemoveFrameKey(action, listFrame, bEnableHistory);
        }

        private void _AddControlerToNode(NodeElement nodeElement, KAction action)
        {
            try
            {
                //关键帧是相对的值，这里加上起始帧
                int startframe = action.StartFrame;
                // Controllers are placed at action start plus relative key frame, with duplicates
                // across timelines merged. An action starting at 100 with keys 0 and 10 on two
                // timelines gets controllers at 100 and 110 only.
                Dictionary<EnumPropertyType, KTimeLineBase> dictAllTimeLines = action.GetTimeLines(false);
                HashSet<int> hashSetFrame = new HashSet<int>();
                foreach (KTimeLineBase timeLine in dictAllTimeLines.Values)
                {
                    foreach (int frame in timeLine.GetAllKeyFrame())
                    {
                        int relativeKeyFrameInWorldTime = startframe + frame;
                        if (!hashSetFrame.Contains(relativeKeyFrameInWorldTime))
                        {
                            hashSetFrame.Add(relativeKeyFrameInWorldTime);
                        }
                    }
                }
                nodeElement.AddFrameControler(hashSetFrame.ToList());

            }
            catch (System.Exception e)
            {
                MessageBox.Show("AnimationTimeShaftPanel::AddControlerToNode :" + e.Message);
            }
        }

        private KAction GetActionGroup(KElement _Element)
        {
            // Returns the element's first EAT_ActionGroup action, or null when the element is null
            // or has none.
            if (_Element == null) return null;//增加判空 用于Data界面显示Element时找不到KAction时使用
            foreach (KAction action in _Element.Actions)
            {
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {
                    return action;
                }
            }

            return null;//增加判空 用于Data界面显示Element时找不到AnimationGroup时使用
        }

        private int GetStartFrameInWorldTime(KAction Action)
        {
            // World start = own start + the world start of the parent element's first group
            // action, found recursively. For example, an action at 20 under a group at 100 whose
            // element has no parent yields 120. Recursion stops at an element without a parent or
            // a parent without a group action.
            int startframe = (int)Action[EnumPropertyType.EPT_ActionStartFrame];
            KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(Action.ObjectID);
            if (ele.ParentID != uint.MaxValue)
            {
                KElement Parentele = PlotDataManager.Instance.GetElement(ele.ParentID);
                KAction[] actions = Parentele.Actions;
                KAction ActionGroup = null;
                foreach (KAction item in actions)
                {
                    if (item.Type == EnumActionType.EAT_ActionGroup)
                    {
                        ActionGroup = item;
                        break;
                    }
                }
                if (ActionGroup == null)
                {
                    return startframe;
                }
                return GetStartFrameInWorldTime(ActionGroup) + startframe;

            }
            else return startframe;
        }

        public void GotoPreviousKeyFrame()
        {
            // Jumps to the nearest visible controller before the current frame on the first
            // selected node. Controllers at 10, 50 and 90 with the frame at 60 jump to 50. The
            // null sender means every view, this panel included, receives the change.
            List<NodeElement> selectedNodes = AnimationTimeShaft.GetSelectedNodeElementGroup();
            int currentTimeShaftFrame = AnimationTimeShaft.TimeShaftFrame;
            if (selectedNodes.Count > 0)
            {
                NodeElement nodeElement = selectedNodes[0];
                if (nodeElement != null)
                {
                    List<FrameControler> listFrameControler = nodeElement.GetAllVisibleFrameControler();
                    if (listFrameControler.Count > 0)
                    {
                        listFrameControler.Sort(delegate(FrameControler a, FrameControler b) { return b.CurrentFrame - a.CurrentFrame; });

                        for (int i = 0; i < listFrameControler.Count; i++)
                        {
                            FrameControler frame = listFrameControler[i];
                            if (frame.CurrentFrame < currentTimeShaftFrame)
                            {
                                PlotDataManager.Instance.ChangeTimeShaft(null, frame.CurrentFrame, true);
                                break;
                            }
                        }
                    }
                }
            }
            else MessageBox.Show("没有选中滑块！");
        }

        public void GotoNextKeyFrame()
        {
            // Mirror of the previous method, sorted ascending: with controllers at 10, 50 and 90
            // and the frame at 60 it jumps to 90. Nothing happens when no controller lies ahead.
            List<NodeElement> selectedNodes = AnimationTimeShaft.GetSelectedNodeElementGroup();
            int currentTimeShaftFrame = AnimationTimeShaft.TimeShaftFrame;
            if (selectedNodes.Count > 0)
            {
                NodeElement nodeElement = selectedNodes[0];
                if (nodeElement != null)
                {
                    List<FrameControler> listFrameControler = nodeElement.GetAllVisibleFrameControler();
                    if (listFrameControler.Count > 0)
                    {
                        listFrameControler.Sort(delegate(FrameControler a, FrameControler b) { return a.CurrentFrame - b.CurrentFrame; });

                        for (int i = 0; i < listFrameControler.Count; i++)
                        {
                            FrameControler frame = listFrameControler[i];
                            if (frame.CurrentFrame > currentTimeShaftFrame)
                            {
                                PlotDataManager.Instance.ChangeTimeShaft(null, frame.CurrentFrame, true);
                                break;
                            }
                        }
                    }
                }
            }
            else MessageBox.Show("没有选中滑块！");
        }

        private void AnimationTimeShaftPanel_MouseEnter(object sender, EventArgs e)
        {
            // Marks this panel as the editor's focused form; leaving the control clears it.
            EditorLayer.CurFocusFrm = this;
        }

        private void aniTimeShaftControl_MouseLeave(object sender, EventArgs e)
        {
            EditorLayer.CurFocusFrm = null;
        }

        private void AnimationTimeShaftPanel_MouseDown(object sender, MouseEventArgs e)
        {
            EditorLayer.CurFocusFrm = this;

            // Only Ctrl+right-click opens the node selection menu; a plain right-click is left to
            // the control's own menus.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && Control.ModifierKeys == Keys.Control)
            {
                ShowContextMenu(sender, e);
            }
        }
        public struct ActionTag
        {
            public uint actionID;
            public int nodeElementID;
            public int groupElementID;
        }
        protected enum NodeItemSpliteType
        {
            Splite_None,
            Splite_AniPlaySpeed
        }

        private void OnSplitBoneAnimation(NodeElementSplitEventArgs e)
        {
            // Splits a bone animation at the cut. It ensures a key at the cut, copies the action
            // for the second half, and rebuilds the copy's keys from the first key after the cut
            // onward, shifted by the first half's length. The original loses keys past its new
            // end, and both lengths are then written.
            uint uOriActionId = (uint)e.OriginNode.Data;
            KActionBoneAni oriAction = PlotDataManager.Instance.GetAction(uOriActionId) as KActionBoneAni;
            if (oriAction == null)
            {
                return;
            }

            //原节点帧数
            int oriFrameCount = e.OriginNode.EndFrame - e.OriginNode.BeginFrame;

            float fOriActionLength = (float)(oriAction[EnumPropertyType.EPT_ActionLength]);//原本动作的长度

            float newFrameCount = e.NewNode.EndFrame - e.NewNode.BeginFrame;//新节点的帧数

            //检查断点位置是否已有关键帧，没有则添加
            List<KTimeLineBase> listTimeLines = oriAction.GetFKTimeLines();//获取oriAction的6个四元数分量timeLine
            bool bNewFrame = true;
            foreach (KTimeLineBase Timeline in listTimeLines)
            {
                foreach (int frame in Timeline.GetAllKeyFrame())
                {                    
                     if (frame == e.NewNode.BeginFrame) //如果在oriAction的timeline找到关键帧的位置与请求关键帧列表相同
                    {
                        bNewFrame = false;//则不需要添加这个控制信息
                        break;
                    }
                }
                if (bNewFrame == false)
                {
                    break;
                }
            }
            if (bNewFrame == true)
            {
                // When no FK timeline has a key at the cut frame, one is set there so that both
                // halves keep the pose at the split.
                m_ActionFrameKeyer.SetFrameKey(oriAction, e.NewNode.BeginFrame, true);
            }

            KElement ownerElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(oriAction.ObjectID);
            // The new action starts as a copy of all original values; only the start frame
            // (clamped at 0) and the name with "_Splited" are replaced.
            ActionParam aParam = Helper.BulidActionParam(oriAction.ID, oriAction);
            KValue value = aParam.listValue.Find((KValue key) => { return key.Type == EnumPropertyType.EPT_ActionStartFrame; });
            if (value.Type != EnumPropertyType.EPT_IllEgalType)
            {
                int _beginFrame = e.NewNode.BeginFrame;                
                if (_beginFrame < 0)
                {
                    _beginFrame = 0;
                }
                aParam.listValue.Remove(value);                
                value.Value = _beginFrame;
                aParam.listValue.Add(value);
            }
            value = aParam.listValue.Find((KValue key) => { return key.Type == EnumPropertyType.EPT_TEXT; });
            if (value.Type != EnumPropertyType.EPT_IllEgalType)
            {
                string strText = (string)oriAction[EnumPropertyType.EPT_TEXT] + "_Splited";                
                aParam.listValue.Remove(value);                
                value.Value = strText;
                aParam.listValue.Add(value);
            }
            KActionBoneAni newAction = PlotDataManager.Instance.AddAction(ownerElement.ID, aParam.actionType, aParam.listValue, m_actionGroupGuid, this, true) as KActionBoneAni;
            //两段动作在editTimeShaft上显示
            e.NewNode.Data = newAction.ID;
            e.NewNode.SetSize((int)newFrameCount);
            // 为node添加其它的idx
            this.m_mapAction_Node.Add(newAction.ID, e.NewNode.ID);
            
            //---editTimeShaft界面处理FrameKey----
            Dictionary<int, List<int>> mapOffsetFrame = new Dictionary<int, List<int>>();
            IList<KTimeLineBase> List = newAction.GetFKTimeLines();
            List<int> listRemainframe = new List<int> ();
            List<int> listRemframe = new List<int>();
            bool bMoveFrame = true;
            foreach (KTimeLineBase Timeline in List)
            {
                foreach (int frmtime in Timeline.GetAllKeyFrame())
                {
                    // Example: the original node spans 100 to 200 and is cut at 140, so
                    // oriFrameCount is 40 and the new begin is 140. A copied key at relative 20
                    // maps to 160, minus 40 gives 120, which is before 140, so it is deleted. A
                    // key at relative 60 maps to 200 and gives 160, so it is kept and shifted by
                    // -40.
                    int frm = frmtime + e.NewNode.BeginFrame;
                    int Remainframe = frm - oriFrameCount;//缩短副本BoneAni的timeline，使其对齐begin
                    if (Remainframe == e.NewNode.BeginFrame)
                        bMoveFrame = false;
                    if (Remainframe < e.NewNode.BeginFrame)
                    {
                        if (!listRemframe.Contains(Remainframe))
                            listRemframe.Add(frm);
                    }
                    else
                    {
                        if(!listRemainframe.Contains(frm))
                            listRemainframe.Add(frm);
                    }
                    
                }
            }
            // If no kept key lands exactly on the new begin, a key is set at begin + oriFrameCount
            // and shifted with the rest, so the second half starts on a key.
            if (bMoveFrame == true)
            {
                m_ActionFrameKeyer.SetFrameKey(newAction, e.NewNode.BeginFrame + oriFrameCount, true);
                listRemainframe.Add(e.NewNode.BeginFrame + oriFrameCount);
            }
            //被截除的部分
            mapOffsetFrame.Add(-oriFrameCount, listRemainframe); //将事件偏移到正确位置
            m_ActionFrameKeyer.RemoveFrameKey(newAction, listRemframe, true);//清空被截除部分的事件
            m_ActionFrameKeyer.MoveFrameKey(newAction, mapOffsetFrame, true);
            this._AddControlerToNode(e.NewNode, newAction);//在editTimeShaft生成控制点
            
            //---editTimeShaft界面处理原本节点FrameKey-----
            List<KTimeLineBase> oriList = oriAction.GetFKTimeLines();
            List<int> removeframe = new List<int>();
            foreach (KTimeLineBase Timeline in oriList)
            {
                foreach(int frm in Timeline.GetAllKeyFrame())
                {
                    // Keys of the original that now lie past its node's end belong to the second
                    // half and are removed.
                    int frmnew = frm + e.OriginNode.BeginFrame; //关键帧为相对值，需加上节点起始帧
                    if (frmnew > e.OriginNode.EndFrame)
                    {
                        if (!removeframe.Contains(frmnew))
                            removeframe.Add(frmnew);
                    }
                }
            }
            m_ActionFrameKeyer.RemoveFrameKey(oriAction, removeframe.ToList<int>(), true);

            PlotDataManager.Instance.ChangeActionValue(this, uOriActionId, EnumPropertyType.EPT_ActionLength, (float)oriFrameCount, true, false, true);
            PlotDataManager.Instance.ChangeActionValue(this, newAction.ID, EnumPropertyType.EPT_ActionLength, (float)newFrameCount, true, false, true);
        }

        private void OnSplitAnimationWithKeyFrame(NodeElementSplitEventArgs e)
        {
            // Same split procedure as for bone animations, applied to all timelines of keyed
            // tracks and face-lift animations. The new half keeps the original's parent group
            // instead of the group currently shown. A key set at the cut also gets a controller on
            // the original node.
            uint uOriActionId = (uint)e.OriginNode.Data;
            KAction oriAction = PlotDataManager.Instance.GetAction(uOriActionId);
            if (oriAction == null)
            {
                return;
            }

            //原节点帧数
            int oriFrameCount = e.OriginNode.EndFrame - e.OriginNode.BeginFrame;

            float fOriActionLength = (float)(oriAction[EnumPropertyType.EPT_ActionLength]);//原本动作的长度

            float newFrameCount = e.NewNode.EndFrame - e.NewNode.BeginFrame;//新节点的帧数

            //----------拆分期间将timeline全部置为激活状态
            bool[] VisibleTimeLines = new bool[26];
            // Face-lift actions have 26 timelines whose activation affects which keys are handled.
            // All are switched on for the split and restored on both halves at the end.
            if (oriAction.Type == EnumActionType.EAT_FaceLiftAnimation)
            {
                KActionFaceLiftAnimation action = oriAction as KActionFaceLiftAnimation;
                for(int i=0;i<26;i++)
                {
                    VisibleTimeLines[i] = action.GetTimeLineActivation(i);
                    action.SetTimeLineActivation(i, true);
                }

            }

            //检查是否有timeline的关键帧位置与动作块断的位置重合：有则不加关键帧，无则加关键帧
            Dictionary<EnumPropertyType, KTimeLineBase> allTimeLines = oriAction.GetTimeLines(true);
            bool bNewFrame = true;
            foreach (KTimeLineBase Timeline in allTimeLines.Values)
            {
                foreach (int frame in Timeline.GetAllKeyFrame())
                {
                    if (frame == e.NewNode.BeginFrame) //如果在oriAction的timeline找到关键帧的位置与请求关键帧列表相同
                    {
                        bNewFrame = false;//则不需要添加这个控制信息
                        break;
                    }
                }
                if (bNewFrame == false)
                {
                    break;
                }
            }
            if (bNewFrame == true && m_ActionFrameKeyer.SetFrameKey(oriAction, e.NewNode.BeginFrame, true))
            {
                e.OriginNode.AddFrameControler(e.NewNode.BeginFrame);
            }

            KElement ownerElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(oriAction.ObjectID);
            ActionParam aParam = Helper.BulidActionParam(oriAction.ID, oriAction);
            KValue value = aParam.listValue.Find((KValue key) => { return key.Type == EnumPropertyType.EPT_ActionStartFrame; });
            if (value.Type != EnumPropertyType.EPT_IllEgalType)
            {
                int _beginFrame = e.NewNode.BeginFrame;                
                if (_beginFrame < 0)
                {
                    _beginFrame = 0;
                }
                aParam.listValue.Remove(value);                
                value.Value = _beginFrame;
                aParam.listValue.Add(value);
            }
            value = aParam.listValue.Find((KValue key) => { return key.Type == EnumPropertyType.EPT_TEXT; });
            if (value.Type != EnumPropertyType.EPT_IllEgalType)
            {
                string strText = (string)oriAction[EnumPropertyType.EPT_TEXT] + "_Splited";                
                aParam.listValue.Remove(value);                
                value.Value = strText;
                aParam.listValue.Add(value);
            }

            KAction newAction = PlotDataManager.Instance.AddAction(ownerElement.ID, aParam.actionType, aParam.listValue, aParam.parentGuid, this, true);
            //---新动作的timeline全部激活
            if (newAction.Type == EnumActionType.EAT_FaceLiftAnimation)
            {
                KActionFaceLiftAnimation action = newAction as KActionFaceLiftAnimation;
                for (int i = 0; i < 26; i++)
                {
                    action.SetTimeLineActivation(i, true);
                }

            }
            //两段动作在editTimeShaft上显示
            e.NewNode.Data = newAction.ID;
            e.NewNode.SetSize((int)newFrameCount);
            m_mapAction_Node.Add(newAction.ID, e.NewNode.ID);
            //---editTimeShaft界面处理FrameKey----
            Dictionary<int, List<int>> mapOffsetFrame = new Dictionary<int, List<int>>();
            Dictionary<EnumPropertyType, KTimeLineBase> allTimeLine = newAction.GetTimeLines(true);
            List<int> listRemainframe = new List<int>();//剩余部分的关键帧
            List<int> listRemframe = new List<int>();//准备删除的关键帧
            bool bMoveFrame = true;
            foreach (KTimeLineBase Timeline in allTimeLine.Values)
            {
                foreach (int frmtime in Timeline.GetAllKeyFrame())
                {
                    int frm = frmtime + e.NewNode.BeginFrame;
                    // Same trim-and-shift rule as in the bone split: keys that fall before the new
                    // begin after subtracting oriFrameCount are deleted, and the rest move back by
                    // oriFrameCount.
                    int Remainframe = frm - oriFrameCount;
                    if (Remainframe == e.NewNode.BeginFrame)
                        bMoveFrame = false;//断点已有关键帧则无需再添加关键帧
                    if (Remainframe < e.NewNode.BeginFrame)
                    {
                        if (!listRemframe.Contains(Remainframe))
                            listRemframe.Add(frm);
                    }
                    else
                    {
                        if (!listRemainframe.Contains(frm))
                            listRemainframe.Add(frm);
                    }
                }
            }
            if (bMoveFrame == true)
            {
                m_ActionFrameKeyer.SetFrameKey(newAction, e.NewNode.BeginFrame + oriFrameCount, true);
                listRemainframe.Add(e.NewNode.BeginFrame + oriFrameCount);
            }
            //被截除的部分
            mapOffsetFrame.Add(-oriFrameCount, listRemainframe); //将事件偏移到正确位置
            m_ActionFrameKeyer.RemoveFrameKey(newAction, listRemframe, true);//删除被截除部分的事件
            m_ActionFrameKeyer.MoveFrameKey(newAction, mapOffsetFrame, true);
            _AddControlerToNode(e.NewNode, newAction);//在editTimeShaft生成控制点

            //---editTimeShaft界面处理原本节点的FrameKey
            Dictionary<EnumPropertyType, KTimeLineBase> oriList = oriAction.GetTimeLines(true);
            List<int> removeframe = new List<int>();
            foreach (KTimeLineBase Timeline in oriList.Values)
            {
                foreach (int frm in Timeline.GetAllKeyFrame())
                {
                    int frmnew = frm + e.OriginNode.BeginFrame;

                    if (frmnew > e.OriginNode.EndFrame)//清除后面部分
                    {
                        if (!removeframe.Contains(frmnew))
                            removeframe.Add(frmnew);
                    }
                }
            }
            m_ActionFrameKeyer.RemoveFrameKey(oriAction, removeframe, true);//删除oriaction timeline中的关键帧

            

            PlotDataManager.Instance.ChangeActionValue(this, uOriActionId, EnumPropertyType.EPT_ActionLength, (float)oriFrameCount, true, false, true);
            PlotDataManager.Instance.ChangeActionValue(this, newAction.ID, EnumPropertyType.EPT_ActionLength, (float)newFrameCount, true, false, true);


            // The saved activation flags are restored on both halves only when the new action is a
            // face-lift animation.
            if (newAction.Type == EnumActionType.EAT_FaceLiftAnimation)
            {
                KActionFaceLiftAnimation action1 = newAction as KActionFaceLiftAnimation;
                KActionFaceLiftAnimation action2 = oriAction as KActionFaceLiftAnimation;
                for (int i = 0; i < 26; i++)
                {
                    action1.SetTimeLineActivation(i, VisibleTimeLines[i]);
                    action2.SetTimeLineActivation(i, VisibleTimeLines[i]);
                }
            }
        }

        private void OnFrameKeyModified(PlotEventArg e)
        {
            // If the modified action is the one ActionFrameKeyer is editing, the helper is
            // re-attached so it works on the current keys.
            if (e.Param1 is KTimeLineBase && e.Param2 is KAction)
            {
                KAction action = e.Param2 as KAction;
                if (action.ID == m_ActionFrameKeyer.EditDataActionId)
                {
                    m_ActionFrameKeyer.AttachAction(action);
                }
            }
        }

        public List<KAction> GetUISelectedAction()
        {
            // Maps the control's selected nodes to actions, skipping nodes without data or with
            // deleted actions.
            List<KAction> listActions = new List<KAction>();
            List<NodeElement> lstSelected = aniTimeShaftControl.GetSelectedNodeElementGroup();
            if (lstSelected.Count == 0)
            {
                return listActions;
            }
            foreach (NodeElement nodeElement in lstSelected)
            {
                if (nodeElement.Data != null)
                {
                    uint uActionId = (uint)nodeElement.Data;
                    KAction action = PlotDataManager.Instance.GetAction(uActionId);
                    if (action != null)
                    {
                        listActions.Add(action);
                    }
                }
            }
            return listActions;
        }

        public List<KElement> GetSelectedElements()
        {
            // Based on the last ElementsSelected event, not on the timeline's own selection;
            // elements that no longer exist are skipped.
            List<KElement> lstSelecteds = new List<KElement>();
            if (m_listSelectedElements == null)
            {
                return lstSelecteds;
            }
            foreach (uint uId in m_listSelectedElements)
            {
                KElement element = PlotDataManager.Instance.GetElement(uId);
                if (element != null)
                {
                    lstSelecteds.Add(element);
                }
            }
            return lstSelecteds;
        }

        public List<KElement> GetUISelectedElements()
        {
            // Based on the rows currently selected on the control.
            List<KElement> lstSelecteds = new List<KElement>();
            List<SequenceGroupElement> lstSeleced = aniTimeShaftControl.GetSelectedSequenceGroupElementGroup();
            foreach (SequenceGroupElement sge in lstSeleced)
            {
                if (sge.Data != null)
                {
                    ElementTag elementTag = (ElementTag)sge.Data;
                    KElement element = PlotDataManager.Instance.GetElement(elementTag.elementID);
                    lstSelecteds.Add(element);
                }
            }
            return lstSelecteds;
        }

        // 获得UI上选择的SequenceGroupElement
        public List<SequenceGroupElement> GetSelectedSequenceGroupElement()
        {
            return aniTimeShaftControl.GetSelectedSequenceGroupElementGroup();
        }

        public void SelectAction(KAction action)
        {
            // Selects the action's node without echoing a selection event; actions without a node
            // here are ignored.
            if (this.m_mapAction_Node.ContainsKey(action.ID))
            {
                this.m_bDisableAfterNodeSelected = true;
                int nNodeId = m_mapAction_Node[action.ID];
                this.AnimationTimeShaft.SelectNodeElement(nNodeId);
                this.m_bDisableAfterNodeSelected = false;
            }
        }

        public void SelectActions(List<KAction> lstActions)
        {
            // An empty list returns before touching the control, so the current node selection
            // stays. Actions without nodes are skipped.
            if(lstActions.Count == 0)
            {
                return;
            }

            List<int> lstNodeIds = new List<int>();
            foreach (KAction action in lstActions)
            {
                if (this.m_mapAction_Node.ContainsKey(action.ID))
                {
                    int nNodeId = m_mapAction_Node[action.ID];
                    lstNodeIds.Add(nNodeId);
                }
            }

            this.m_bDisableAfterNodeSelected = true;
            this.AnimationTimeShaft.SelectNodeElement(lstNodeIds);
            this.m_bDisableAfterNodeSelected = false;
        }

        #region ActionTime menu
        private void buttonItem_AfterFrameStart_Click(object sender, EventArgs e)
        {
            // The ActionTime menu items query every action in the plot data through a predicate on
            // the current TimeShaft. SelectActions then keeps only those with nodes here. Strict
            // comparisons exclude an action that starts exactly on the current frame from both
            // "after" and "before".
            List<KAction> selectAction = PlotDataManager.Instance.PlotData.GetActions(
                new PlotDataLayer.Judge(
                    delegate(KAction action)
                    {
                        return action.StartFrame > PlotDataManager.Instance.TimeShaft;
                    }));
            this.SelectActions(selectAction);
        }

        private void buttonItem_BeforeCurFrameStart_Click(object sender, EventArgs e)
        {
            List<KAction> selectAction = PlotDataManager.Instance.PlotData.GetActions(
                new PlotDataLayer.Judge(
                    delegate(KAction action)
                    {
                        return action.StartFrame < PlotDataManager.Instance.TimeShaft;
                    }));
            this.SelectActions(selectAction);
        }

        private void buttonItem_AfterCurFrameStop_Click(object sender, EventArgs e)
        {
            List<KAction> selectAction = PlotDataManager.Instance.PlotData.GetActions(
                new PlotDataLayer.Judge(
                    delegate(KAction action)
                    {
                        return action.EndFrame > PlotDataManager.Instance.TimeShaft;
                    }));
            this.SelectActions(selectAction);
        }

        private void buttonItem_BeforeCurFrameStop_Click(object sender, EventArgs e)
        {
            List<KAction> selectAction = PlotDataManager.Instance.PlotData.GetActions(
                new PlotDataLayer.Judge(
                    delegate(KAction action)
                    {
                        return action.EndFrame < PlotDataManager.Instance.TimeShaft;
                    }));
            this.SelectActions(selectAction);
        }

        private void buttonItem_CurFrameSelection_Click(object sender, EventArgs e)
        {
            // Includes the actions whose span contains the current frame, both ends included: with
            // frame 50, an action from 50 to 80 is selected.
            List<KAction> selectAction = PlotDataManager.Instance.PlotData.GetActions(
                new PlotDataLayer.Judge(
                    delegate(KAction action)
                    {
                        return PlotDataManager.Instance.TimeShaft >= action.StartFrame &&
                               !(PlotDataManager.Instance.TimeShaft > action.EndFrame);
                    }));
            this.SelectActions(selectAction);
        }
        #endregion
        #region 右击弹出菜单
        private void ShowContextMenu(object sender,MouseEventArgs e)
        {
            // Rebuilds the action-type submenu on each popup from the types shown on the timeline.
            // Each label is the enum name's part after the first underscore; for example
            // EAT_BoneAni becomes "BoneAni".
            List<EnumActionType> actionTypes = new List<EnumActionType> { };
            List<string> ButtonText = new List<string> { };
            GetAllActionTyps(actionTypes);
            buttonItem_ActionTypes.SubItems.Clear();

            actionTypes.ForEach(x =>
            {
                string str = x.ToString().Split(new char[] { '_' })[1];
                ButtonText.Add(str);

            });
            buttonItem_ActionTypes.AddSubItems(ButtonText.ToArray(), new System.EventHandler(this.buttonItem_SelectAction_Type_Click));
            buttonItem_SelectNode_Type.PopupMenu(Control.MousePosition);
        }

        private void buttonItem_SelectAction_Type_Click(object sender, EventArgs e)
        {
            // The clicked label is turned back into an enum name by prefixing "EAT_". Labels that
            // do not name a defined type are ignored; otherwise all shown actions of that type are
            // selected.
            DevComponents.DotNetBar.ButtonItem bt = sender as DevComponents.DotNetBar.ButtonItem;
            List<EnumActionType> actionTypes_1 = new List<EnumActionType> { };
            if (string.IsNullOrEmpty(bt.Text))
                return;
            if (Enum.IsDefined(typeof(EnumActionType), "EAT_" + bt.Text))
            {
                EnumActionType method = (EnumActionType)(Enum.Parse(typeof(EnumActionType), "EAT_" + bt.Text));
                List<KAction> lstSelectAct = new List<KAction> { };
                actionTypes_1.Add(method);
                SelectActionsByType(lstSelectAct, actionTypes_1);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and the components it owns, such as the image list
            // and command, then lets the base Form dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the image list, the timeline control docked to fill the form, the
        /// dark-themed context menu with its item tree and click handlers, and a borderless form
        /// that accepts drops. The constructor then overrides some control settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimationTimeShaftPanel));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.aniTimeShaftControl = new AnimationTimeShaftWinFormControl.AnimationTimeShaftControl();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuBar_General = new DevComponents.DotNetBar.ContextMenuBar();
            this.buttonItem_SelectNode_Type = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ActionTypes = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ActionTime = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AfeterCurFrameStart = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BeforeCurFrameStart = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AfterCurFrameStop = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BeforeCurFrameStop = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CurFrameSelection = new DevComponents.DotNetBar.ButtonItem();
            this.GeneralPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonI = new DevComponents.DotNetBar.ButtonItem();
            this.command_SelectAction_Type = new DevComponents.DotNetBar.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar_General)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "user.ico");
            this.imageList1.Images.SetKeyName(1, "fonfile.ico");
            this.imageList1.Images.SetKeyName(2, "warning.ico");
            // 
            // aniTimeShaftControl
            // 
            this.aniTimeShaftControl.AllowDrop = true;
            this.aniTimeShaftControl.AnimationInterval = 100;
            this.aniTimeShaftControl.AutoAdjustSequenceWhenAdjustNode = true;
            this.aniTimeShaftControl.AutoDockNodeOffset = 0D;
            this.aniTimeShaftControl.CanAutoAdjustSequence = true;
            this.aniTimeShaftControl.CanCopyNode = true;
            this.aniTimeShaftControl.CanExpandSequence = false;
            this.aniTimeShaftControl.CanvasAutoScaleMode = AnimationTimeShaftControlLib.Utils.AutoScaleMode.Viewport;
            this.aniTimeShaftControl.DisableInvokeEvent = false;
            this.aniTimeShaftControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aniTimeShaftControl.FrameControlerVisible = true;
            this.aniTimeShaftControl.Location = new System.Drawing.Point(0, 0);
            this.aniTimeShaftControl.LockFrameControlerOnResize = false;
            this.aniTimeShaftControl.MaxFrame = -1;
            this.aniTimeShaftControl.Name = "aniTimeShaftControl";
            this.aniTimeShaftControl.Size = new System.Drawing.Size(854, 271);
            this.aniTimeShaftControl.TabIndex = 0;
            this.aniTimeShaftControl.TimeShaftFrame = 0;
            this.aniTimeShaftControl.VerticalScrollOffset = 0D;
            this.aniTimeShaftControl.MouseLeave += new System.EventHandler(this.aniTimeShaftControl_MouseLeave);
            // 
            // contextMenuBar_General
            // 
            this.contextMenuBar_General.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.Empty;
            this.contextMenuBar_General.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.Empty;
            this.contextMenuBar_General.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar_General.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar_General.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar_General.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar_General.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar_General.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar_General.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar_General.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar_General.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar_General.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar_General.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar_General.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar_General.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar_General.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar_General.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar_General.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.contextMenuBar_General.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.contextMenuBar_General.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar_General.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.contextMenuBar_General.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.contextMenuBar_General.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar_General.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar_General.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar_General.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar_General.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar_General.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar_General.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.contextMenuBar_General.IsMaximized = false;
            this.contextMenuBar_General.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_SelectNode_Type});
            this.contextMenuBar_General.Location = new System.Drawing.Point(118, 103);
            this.contextMenuBar_General.Name = "contextMenuBar_General";
            this.contextMenuBar_General.Size = new System.Drawing.Size(179, 26);
            this.contextMenuBar_General.Stretch = true;
            this.contextMenuBar_General.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.contextMenuBar_General.TabIndex = 1;
            this.contextMenuBar_General.TabStop = false;
            this.contextMenuBar_General.Text = "contextMenuBar_General";
            // 
            // buttonItem_SelectNode_Type
            // 
            this.buttonItem_SelectNode_Type.AutoCheckOnClick = true;
            this.buttonItem_SelectNode_Type.AutoCollapseOnClick = false;
            this.buttonItem_SelectNode_Type.AutoExpandOnClick = true;
            this.buttonItem_SelectNode_Type.Name = "buttonItem_SelectNode_Type";
            this.buttonItem_SelectNode_Type.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ActionTypes,
            this.buttonItem_ActionTime});
            this.buttonItem_SelectNode_Type.Text = "SelectNode_Type";
            // 
            // buttonItem_ActionTypes
            // 
            this.buttonItem_ActionTypes.Name = "buttonItem_ActionTypes";
            this.buttonItem_ActionTypes.Text = "action类型";
            // 
            // buttonItem_ActionTime
            // 
            this.buttonItem_ActionTime.Name = "buttonItem_ActionTime";
            this.buttonItem_ActionTime.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_AfeterCurFrameStart,
            this.buttonItem_BeforeCurFrameStart,
            this.buttonItem_AfterCurFrameStop,
            this.buttonItem_BeforeCurFrameStop,
            this.buttonItem_CurFrameSelection});
            this.buttonItem_ActionTime.Text = "动画块时间";
            // 
            // buttonItem_AfeterCurFrameStart
            // 
            this.buttonItem_AfeterCurFrameStart.Name = "buttonItem_AfeterCurFrameStart";
            this.buttonItem_AfeterCurFrameStart.Text = "当前帧之后开始";
            this.buttonItem_AfeterCurFrameStart.Click += new System.EventHandler(this.buttonItem_AfterFrameStart_Click);
            // 
            // buttonItem_BeforeCurFrameStart
            // 
            this.buttonItem_BeforeCurFrameStart.Name = "buttonItem_BeforeCurFrameStart";
            this.buttonItem_BeforeCurFrameStart.Text = "当前帧之前开始";
            this.buttonItem_BeforeCurFrameStart.Click += new System.EventHandler(this.buttonItem_BeforeCurFrameStart_Click);
            // 
            // buttonItem_AfterCurFrameStop
            // 
            this.buttonItem_AfterCurFrameStop.Name = "buttonItem_AfterCurFrameStop";
            this.buttonItem_AfterCurFrameStop.Text = "当前帧之后结束";
            this.buttonItem_AfterCurFrameStop.Click += new System.EventHandler(this.buttonItem_AfterCurFrameStop_Click);
            // 
            // buttonItem_BeforeCurFrameStop
            // 
            this.buttonItem_BeforeCurFrameStop.Name = "buttonItem_BeforeCurFrameStop";
            this.buttonItem_BeforeCurFrameStop.Text = "当前帧之前结束";
            this.buttonItem_BeforeCurFrameStop.Click += new System.EventHandler(this.buttonItem_BeforeCurFrameStop_Click);
            // 
            // buttonItem_CurFrameSelection
            // 
            this.buttonItem_CurFrameSelection.Name = "buttonItem_CurFrameSelection";
            this.buttonItem_CurFrameSelection.Text = "包含当前帧";
            this.buttonItem_CurFrameSelection.Click += new System.EventHandler(this.buttonItem_CurFrameSelection_Click);
            // 
            // GeneralPopup
            // 
            this.GeneralPopup.AutoExpandOnClick = true;
            this.GeneralPopup.Name = "GeneralPopup";
            this.GeneralPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonI});
            this.GeneralPopup.Text = "GeneralPopup";
            // 
            // buttonI
            // 
            this.buttonI.Name = "buttonI";
            this.buttonI.Text = "New Item";
            // 
            // AnimationTimeShaftPanel
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 271);
            this.Controls.Add(this.contextMenuBar_General);
            this.Controls.Add(this.aniTimeShaftControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AnimationTimeShaftPanel";
            this.Text = "AnimationTimeShaftPanel";
            this.MouseEnter += new System.EventHandler(this.AnimationTimeShaftPanel_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar_General)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
