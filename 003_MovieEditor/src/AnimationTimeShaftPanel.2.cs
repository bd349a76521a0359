/*
 * Keeps a timeline control in step with the plot data held by PlotDataManager. Each displayed
 * element gets a group row, each action type within it a sequence row, and each action a block
 * whose length and position come from the action's start frame and length values. Edits made on
 * the control (moving, resizing, copying, splitting, deleting blocks and keyframe markers) are
 * written back through PlotDataManager. Changes made elsewhere arrive through UpdateView and are
 * applied to the control. Two maps tie plot IDs to control IDs, and a set of boolean flags is
 * raised around calls that would otherwise fire handlers in this class and send the same change
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftWinFormControl;

using MovieEditor.DataLayer;
using MovieEditor.XmlFile;
using MovieEditor.History;

using LuaInterface;

namespace MovieEditor
{
    public partial class AnimationTimeShaftPanel : Form,IView
    {
        // 默认动画组
        int m_nDefaultGroupId = -1;
        /// <summary>
        /// Shared generator used by GetRandomColor to tint the group rows of non-director elements.
        /// </summary>
        Random m_Random = new Random();


        // 元件ID
        uint m_nElementID = uint.MaxValue;

        // element到SequenceGroupElement的Key-Value
        Dictionary<uint, int> m_mapElement_Group = new Dictionary<uint, int>();

        // action到NodeElemenet的Key-Value
        Dictionary<uint, int> m_mapAction_Node = new Dictionary<uint, int>();

        // 动作块右键菜单 操作类型
        protected enum NodeItemSpliteType
        { 
            /// <summary>
            /// Protected menu classification; the menu captions actually registered with the
            /// control are the two string constants below.
            /// </summary>
            Splite_None,          // 无
            Splite_AniPlaySpeed, // 上下身分离
        };
        /// <summary>
        /// These captions serve twice: as the text registered with AddNodeMenuItem in BindEvent and
        /// as the key passed to UpdateNodeMenuItemVisible. Editing one constant keeps both uses in
        /// step; writing the literal in only one place would break the lookup.
        /// </summary>
        protected const string m_cstrMenuItem_SplitAniSpeed = "动画变速";
        protected const string m_cstrMenuItem_SetAniSpeed = "动画速度";

        //禁止激发动作关键帧
        bool m_bDisableActionFrameKeyer = false;
        /// <summary>
        /// Writes keyframes into action timelines on behalf of SetFrameKey, _MoveFrameKey and
        /// _RemoveFrameKey. Those three wrappers return false while m_bDisableActionFrameKeyer is
        /// set, which happens while markers are cleared and rebuilt from action data, so the
        /// control's marker-removed events are not written back as deletions.
        /// </summary>
        ActionFrameKeyer m_ActionFrameKeyer = null;


        //禁止响应事件
        bool m_bDisableAfterNodeSelected = false;
        /// <summary>
        /// Both this flag and the node-selection flag above it are raised only while this class
        /// itself pushes a selection. The matching handlers return early when they see them set,
        /// which stops a selection from bouncing between the control and the broadcast.
        /// </summary>
        bool m_bDisableGroupSelectedChange = false;

        /// <summary>
        /// Set by SelectedSequenceGroupVisible and cleared by the other two visibility methods.
        /// While set, OnElementsSelected reapplies the "selected only" filter after each new
        /// selection.
        /// </summary>
        bool m_bOnlyShowSelected = false;
        /// <summary>
        /// Last element list received through ElementsSelected; it stays null until the first
        /// selection arrives, and SelectedSequenceGroupVisible treats null as nothing selected.
        /// </summary>
        private List<uint> m_listSelectedElements = null;
        /// <summary>
        /// Only read by OnChangeTimeShaft, and only while the editor state is play or record; in
        /// other states the control is never asked to scroll.
        /// </summary>
        public bool AutoScrollTimeShaft
        {
            get { return m_bAutoScrollTimeShaft; }
            set { m_bAutoScrollTimeShaft = value; }
        }


        /// <summary>
        /// The designer-created control, exposed so other views can drive playback and selection
        /// directly.
        /// </summary>
        public AnimationTimeShaftWinFormControl.AnimationTimeShaftControl AnimationTimeShaft
        {
            get { return aniTimeShaftControl; }
        }
        /// <summary>
        /// Current cursor frame as held by the control, which may lag PlotDataManager.TimeShaft
        /// until OnChangeTimeShaft runs.
        /// </summary>
        public int TimeShaftFrame
        {
            get { return aniTimeShaftControl.TimeShaftFrame; }
        }

        //禁止响应消息
		bool m_bDisableActionRemove = false;
        /// <summary>
        /// Both this flag and m_bDisableActionRemove above it turn a control-side removal into a
        /// view-only removal. When set, OnAfterSequenceGroupRemoved skips RemoveElementAniGroup and
        /// OnAfterNodeRemoved skips RemoveAction, so the plot data survives. AttachElementGroup,
        /// OnPackObj and OnUnPackObj set them while clearing rows.
        /// </summary>
        bool m_bDisableElementRemove = false;
        /// <summary>
        /// Backing field for AutoScrollTimeShaft; false by default, so playback does not scroll the
        /// control unless a caller enables it.
        /// </summary>
        bool m_bAutoScrollTimeShaft = false;

        /// <summary>
        /// Value type bundling an action ID with the control node that shows it and the group it
        /// was added to.
        /// </summary>
        public struct ActionTag
        {
            public uint actionID;         // action的id
            /// <summary>
            /// Control-side node ID, the same kind of value stored in m_mapAction_Node.
            /// </summary>
            public int nodeElementID;    // action在时间轴//节点Control的id

            public int groupElementID;//添加Action时的目标动画组
        }

        /// <summary>
        /// InitializeComponent must run first because it creates aniTimeShaftControl, which every
        /// later line reaches through AnimationTimeShaft. The interval of 30 overrides the
        /// designer's 100. Events are bound before any data is loaded, so rows added later already
        /// raise OnSequenceAdded and get their names.
        /// </summary>
        public AnimationTimeShaftPanel()
        {
            InitializeComponent();
            AnimationTimeShaft.AnimationInterval = 30;
            AnimationTimeShaft.CanExpandSequence = false;
            AnimationTimeShaft.CanvasAutoScaleMode = AnimationTimeShaftControlLib.Utils.AutoScaleMode.Uniform;
            BindEvent();
            // The keyer keeps a reference back to this panel.
            m_ActionFrameKeyer = new ActionFrameKeyer(this);
        }

        /// <summary>
        /// 获取时间轴面板的动作类型的显示名称
        /// </summary>
        /// <param name="ActionType"></param>
        public string GetSequenceName(EnumActionType ActionType)
        {
            // The action type's enum name is the lookup key, with "Sequence" passed as the third
            // argument, so the label follows the language manager's table rather than the raw enum
            // text.
            return LanguageManager.Instance.GetEnumReadableName
                (LanguageManager.EnumNamesType.EnumActionType, ActionType.ToString(), "Sequence");
        }
        /// <summary>
        /// Switches the panel to show the children of uElementID. It returns at once if that
        /// element is already attached. Otherwise it removes every current group row without
        /// touching plot data, and rebuilds rows for the accepted child elements and their actions.
        /// Finally it renames the default player group and stores the group's world-time start
        /// frame in PlotDataManager. Passing an ID with no element (uint.MaxValue in
        /// OnObjectRemoved) lists the top-level animation groups instead.
        /// </summary>
        public void AttachElementGroup(uint uElementID)
        {
            if (m_nElementID == uElementID)
            {
                return;
            }

            KElement[] childElement = null;

            // Keys are copied first because RemoveObjectSequenceGroup removes entries from
            // m_mapElement_Group. Enumerating the live dictionary while it changes would throw
            // InvalidOperationException.
            Dictionary<uint, int> map = new Dictionary<uint, int>();
            foreach (uint elementID in m_mapElement_Group.Keys)
            {
                map.Add(elementID, m_mapElement_Group[elementID]);
            }
            foreach (uint elementID in map.Keys)
            {
                // With both flags raised, the row removal only clears the view; the element's
                // animation group and its actions stay in the plot data. Both flags are reset
                // after each call.
                m_bDisableElementRemove = true;
                m_bDisableActionRemove = true;
                RemoveObjectSequenceGroup(elementID);
                m_bDisableElementRemove = false;
                m_bDisableActionRemove = false;
            }

            // Must be set before the loop below, whose parent check compares each child's ParentID
            // with this new value.
            m_nElementID = uElementID;

            List<KElement> listChildElement = new List<KElement>();

            // A null lookup means uElementID names no element, so the root list
            // ListElementAniGroup supplies the candidates; otherwise the element's own ChildIDs
            // do.
            KElement currentElement = PlotDataManager.Instance.PlotData.GetElement(m_nElementID);
            if (currentElement == null)
            {
                foreach (uint childEID in PlotDataManager.Instance.ListElementAniGroup)
                {
                    KElement childEle = PlotDataManager.Instance.PlotData.GetElement(childEID);
                    if (childEle == null)
                    {
                        // IDs that no longer resolve to an element are skipped, not reported.
                        continue;
                    }
                    listChildElement.Add(childEle);

                }
            }
            else
            {
                foreach (uint childEID in currentElement.ChildIDs)
                {
                    KElement childEle = PlotDataManager.Instance.PlotData.GetElement(childEID);
                    if (childEle == null)
                    {
                        continue;
                    }
                    listChildElement.Add(childEle);
                }
            }
            // The candidate list is copied to an array before rows are created, so adding rows
            // cannot change what is being iterated.
            childElement = listChildElement.ToArray();

            foreach (KElement element in childElement)
            {
				EnumObjectType type = element.MovieObject.Type;
				// Only these ten object types get timeline rows; the same ten appear in
				// OnElementAniGroupAdded, OnPackObj, OnUnPackObj and FillList, and must be changed
				// together.
				if (type != EnumObjectType.MOT_MODEL
					&& type != EnumObjectType.MOT_CAMERA
					&& type != EnumObjectType.MOT_GLOBAL
					&& type != EnumObjectType.MOT_DIRECTOR
					&& type != EnumObjectType.MOT_PLAYER
					&& type != EnumObjectType.MOT_GROUP
					&& type != EnumObjectType.MOT_POINTLIGHT
					&& type != EnumObjectType.MOT_DIRECTIONALLIGHT
					&& type != EnumObjectType.MOT_SPOTLIGHT
					&& type != EnumObjectType.MOT_MATERIAL)
				{
					continue;
				}
                // In the root case this keeps only candidates whose ParentID equals the ID passed
                // in. For example, with uint.MaxValue only elements whose ParentID is
                // uint.MaxValue pass.
                if (element.ParentID != this.m_nElementID)
                {
                    continue;
                }

                AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = AddObjectSequenceGroup(element);//添加组
                if (sequenceGroupElement == null)
                {
                    // A null group means the element already had a row, which
                    // AddObjectSequenceGroup has just reported. The method then returns, so later
                    // children are not added and the default group name and start frame below are
                    // not updated.
                    return;
                }
                // Each of the element's actions becomes a block; preview actions are filtered out
                // inside AddActionNode.
                foreach (KAction action in element.Actions)
                {
                    AddActionNode(sequenceGroupElement, action);
                }
            }

            // 修改DefaultGroup的名称（DefaultGroup 的节点 StartFrame,Length信息）
            KAction actionGroup = GetActionGroup(currentElement);
            // Stays 0 when the attached element has no EAT_ActionGroup action or is the root.
            int StartFrame = 0;
            // Fallback label when no element is attached; an attached element's own text replaces
            // it below.
            string StrName = EditorLayer.m_bIsCurrentUICultureChinese ? "默认分组" : "Default Group";
            if (currentElement != null && currentElement.MovieObject != null)
            {
                StrName = currentElement.MovieObject.Text;
            }
            if (actionGroup != null)
            {
                // Converts the group action's local start frame into an absolute one by adding its
                // ancestors' group starts. For example, 50 inside a parent group starting at 20
                // gives 70.
                StartFrame = GetStartFrameInWorldTime(actionGroup);
            }
            SetDefaultGroupName(StrName);
            // Publishes the attached group's absolute start to PlotDataManager, so frame values
            // elsewhere can be offset by where this group begins.
            PlotDataManager.Instance.StartFrame = StartFrame;
        }

        /// <summary>
        /// Turns a file into an action on elementId, with the extension choosing the reader.
        /// .action is parsed as XML into an ActionParam; .lua and .track are wrapped by LoadScript
        /// and LoadTrackBy3DMaxData. The result is checked against the element's object type before
        /// AddAction is called. Any other extension, an unknown element or a type mismatch shows a
        /// message box and adds nothing.
        /// </summary>
        private void LoadAction(uint elementId, string strFileName, int nFrame)
        {
            KElement _Element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (_Element == null)
            {
                MessageBox.Show("ElementId 无效!!");
                return;
            }

            ActionParam actParam = null;
            // The comparison is case-insensitive because the extension is lowered first, so
            // "Walk.ACTION" is read as XML.
            string strExt = System.IO.Path.GetExtension(strFileName).ToLower();
            if (strExt == ".action")
            {
                XElement xmlElement = null;
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // The reader ignores any DTD and has no resolver, so loading the XML does not
                // fetch external entities.
                xmlSettings.DtdProcessing = DtdProcessing.Ignore;
                xmlSettings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(strFileName, xmlSettings))
                {
                    xmlElement = XElement.Load(xmlReader);
                }
                actParam = XmlConverter._LoadActionParam(xmlElement);
            }
            else if (strExt == ".lua")
            {
                actParam = LoadScript(elementId, strFileName, nFrame);
            }
            else if (strExt == ".track")
            {
                actParam = LoadTrackBy3DMaxData(elementId, strFileName, nFrame);
            }
            else
            {
                MessageBox.Show("不是 *.action || *.lua 文件类型！");
                return;
            }

            if (actParam != null)
            {
                // Helper.CheckActionBind decides whether this object type may carry this action
                // type; a mismatch stops here before anything is added.
                if (!Helper.CheckActionBind(_Element.MovieObject.Type, actParam.actionType))
                {
                    string strActionType = string.Format("Action<{0}>不能添加到Object<{1}>", actParam.actionType, _Element.MovieObject.Type);
                    MessageBox.Show(strActionType, "类型不匹配!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Only a positive frame replaces the stored start frame. For example, a drop at
                // frame 0 keeps the frame saved in the file, while a drop at frame 120 moves the
                // action to 120.
                if (nFrame > 0)
                {
                    // List.Find returns default(KValue) when nothing matches, and comparing its
                    // Type with EPT_IllEgalType is how that case is recognised here.
                    KValue actionValue = actParam.listValue.Find(key => { return key.Type == EnumPropertyType.EPT_ActionStartFrame; });
                    if (actionValue.Type != EnumPropertyType.EPT_IllEgalType)
                    {
                        // The entry is removed, changed and appended again, so the start-frame
                        // value ends up last in the list.
                        actParam.listValue.Remove(actionValue);

                        actionValue.Value = nFrame;
                        actParam.listValue.Add(actionValue);
                    }
                }

                // Unlike AddActionToElement, which passes this and then builds the block itself,
                // this call passes null as the fifth argument and adds no block here; the block is
                // built when the ActionAdded notification reaches OnActionAdded.
                PlotDataManager.Instance.AddAction(elementId, actParam.actionType, actParam.listValue, false, null, true);
            }
        }

        /// <summary>
        /// Exports the element behind a group row to an .ed file. The dialog result is not checked;
        /// an empty FileName after the dialog is what ends the method, so cancelling writes
        /// nothing.
        /// </summary>
        private void SequenceGroupMenuItemClickedExport(SequenceGroupElement sequenceGroupElement)
        {
            // Every group row created by AddObjectSequenceGroup carries an ElementTag in Data,
            // which is what makes this cast valid.
            ElementTag eTag = (ElementTag)sequenceGroupElement.Data;
            KElement _Element = PlotDataManager.Instance.PlotData.GetElement(eTag.elementID);
            if (_Element == null)
            {
                return;
            }
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Element File (*.ed)|*.ed";
            saveFile.InitialDirectory = EditorLayer.SourcesDir;
            saveFile.FileName = "";
            saveFile.ShowDialog();
            if (saveFile.FileName == "")
            {
                return;
            }
            PlotDataManager.Instance.ExportElementToXml(saveFile.FileName, _Element.ID);
        }
        /// <summary>
        /// Loads one or more .action, .track or .lua files into the clicked group's element. Every
        /// file is placed at the current TimeShaft frame, so files picked together all start on the
        /// same frame.
        /// </summary>
        private void SequenceGroupMenuItemClickedLoad(SequenceGroupElement sequenceGroupElement)
        {
            ElementTag eTag = (ElementTag)sequenceGroupElement.Data;
            KElement _Element = PlotDataManager.Instance.PlotData.GetElement(eTag.elementID);
            if (_Element == null)
            {
                return;
            }

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "可用文件(*.action，*.track，*.lua)|*.action;*.track;*.lua";
            openFile.Multiselect = true;
            openFile.InitialDirectory = EditorLayer.SourcesDir;
            openFile.FileName = "";
            // Anything but OK, including a closed dialog, ends the method before any file is read.
            if (openFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string[] strFileNames = openFile.FileNames;
            if (strFileNames == null)
            {
                return;
            }
            if (strFileNames.Length == 0)
            {
                return;
            }


            foreach (string strFile in strFileNames)
            {
                // TimeShaft is truncated to int; LoadAction replaces the file's start frame only
                // when this value is above 0.
                LoadAction(eTag.elementID, strFile, (int)PlotDataManager.Instance.TimeShaft);
            }
        }

        /// <summary>
        /// Asks the control to split the block at the last clicked frame. The offset is measured
        /// from the block's start: a block beginning at 100 clicked at 130 splits 30 frames in. The
        /// AfterNodeSplited handler bound in BindEvent then turns the split into a new action.
        /// </summary>
        private void NodeMenuItemClicked_SpilteAniPlaySpeed(NodeElement nodeElement)
        {
            int nSplitNum = 1;
            int nOffset = AnimationTimeShaft.LastSelectedFrame - nodeElement.BeginFrame;
            AnimationTimeShaft.SplitNodeElement(nodeElement.ID, nOffset, nSplitNum);	//	拆分动作块
        }

        /// <summary>
        /// Lets the user pick a new play speed and rescales the block so the same animation fits.
        /// The new length is round(length × oldSpeed ÷ newSpeed): 100 frames at speed 1 set to 2
        /// becomes 50, and set to 0.5 becomes 200. Any exception, including a failed cast of a
        /// stored value, is shown in a message box.
        /// </summary>
        private void NodeMenuItemClicked_SetAniPlaySpeed(NodeElement nodeElement)
        {
            try
            {
                uint actionId = (uint)nodeElement.Data;
                KAction _Action = PlotDataManager.Instance.PlotData.GetAction(actionId);

                float fLen = (float)_Action[EnumPropertyType.EPT_ActionLength];
                float fAniLen = (float)_Action[EnumPropertyType.EPT_Action_Animation_AniLength];
                float fPlaySpeed = (float)_Action[EnumPropertyType.EPT_Action_Animation_PlaySpeed];

                float fNewPlaySpeed = fPlaySpeed;
                float fNewLen = fLen;

                // The slider runs from 0 to 10 in 0.1 steps and opens just above the mouse
                // pointer; ShowDialog blocks until it closes.
                Property.SliderForm sf = new Property.SliderForm();
                sf.FloatSupport = true;
                sf.Value = fPlaySpeed;
                sf.Step = 0.1f;
                sf.SetBound(0f, 10f);
                sf.UpdateUI();

                sf.StartPosition = FormStartPosition.Manual;
                sf.Location = new System.Drawing.Point(MousePosition.X, MousePosition.Y - 20);
                sf.ShowDialog();

                fNewPlaySpeed = sf.Value;
                // Uses the speed read before the dialog, so the ratio compares old and new speed
                // on the original length.
                fNewLen = (float)Math.Round(fLen * fPlaySpeed / fNewPlaySpeed);

                //resize the action block.
                PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionLength, fNewLen, true, false);
                //change the speed.
                PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_Action_Animation_PlaySpeed, fNewPlaySpeed, true, false);

                nodeElement.SetSize((int)fNewLen);
            }
            catch (System.Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::UpdateNodeElement_AnimationPlaySpeed :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Saves a block's action as an .action XML file chosen by the user and writes a second
        /// file with the same name but a .mani extension through CommandHelper.SaveActionFile. An
        /// empty FileName after the dialog, or an ID that no longer resolves to an action, ends the
        /// method before anything is written.
        /// </summary>
        private void NodeMenuItemClickedSave(NodeElement nodeElement)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "MovieAction (*.action)|*.action";
            saveFile.InitialDirectory = EditorLayer.SourcesDir;
            saveFile.FileName = "";
            saveFile.ShowDialog();
            if (saveFile.FileName == "")
            {
                return;
            }

            uint actionID = (uint)nodeElement.Data;
            KAction _Action = PlotDataManager.Instance.PlotData.GetAction(actionID);
            if (_Action == null)
            {
                return;
            }

            XElement xmlElement = XmlConverter.KActionToXml(_Action);
            XDocument doc = new XDocument(xmlElement);
            // The declaration is version 1.0, UTF-8, with standalone set to "true".
            doc.Declaration = new XDeclaration("1.0", "utf-8", "true");
            doc.Save(saveFile.FileName);

            string sActionPath = saveFile.FileName;
            // For example, D:\a\walk.action also produces D:\a\walk.mani.
            string sManiPath = System.IO.Path.ChangeExtension(sActionPath, ".mani");
            CommandHelper.SaveActionFile(sManiPath, (int)actionID);
        }

        /// <summary>
        /// Connects the control's events to the handlers below and registers the context menu
        /// entries. It is called once from the constructor; calling it again would attach every
        /// handler a second time.
        /// </summary>
        private void BindEvent()
        {
            AnimationTimeShaft.SelectedSequenceGroupChanged += new EventHandler<SequenceGroupElementEventArgs>(OnSelectedSequenceGroupChanged);


            AnimationTimeShaft.AfterNodeMoved += new EventHandler<NodeElementGroupEventArgs>(OnAfterNodeMoved);
            AnimationTimeShaft.AfterNodeResized += new EventHandler<NodeElementEventArgs>(OnAfterNodeResized);
            AnimationTimeShaft.AfterNodeSelected += new EventHandler<NodeElementGroupEventArgs>(OnAfterNodeSelected);

            AnimationTimeShaft.AfterNodeRemoved += new EventHandler<NodeElementEventArgs>(OnAfterNodeRemoved);
            // The Before handler can cancel the removal of an EAT_ActionGroup block before the
            // After handler deletes the action from the plot data.
            AnimationTimeShaft.BeforeNodeRemoved += new EventHandler<NodeElementEventArgs>(OnBeforeNodeRemoved);

            AnimationTimeShaft.TimeShaftFrameChanged += new EventHandler(animationTimeShaftControl_TimeShaftFrameChanged);
            AnimationTimeShaft.OnNodeDoubleClick += new EventHandler<NodeElementEventArgs>(OnNodeElementDoubleClick);

            AnimationTimeShaft.SequenceGroupNameChanged += new EventHandler<SequenceGroupElementEventArgs>(OnSequenceGroupNameChanged);
            // The Before and After group-removal handlers work as a pair: the first raises
            // m_bDisableActionRemove so the blocks removed with the group leave their actions
            // alone, and the second lowers it again.
            AnimationTimeShaft.BeforeSequenceGroupRemoved += new EventHandler<SequenceGroupElementEventArgs>(OnBeforeSequenceGroupRemoved);
            AnimationTimeShaft.AfterSequenceGroupRemoved += new EventHandler<SequenceGroupElementEventArgs>(OnAfterSequenceGroupRemoved);

            AnimationTimeShaft.AfterSequenceAdded += new EventHandler<SequenceElementEventArgs>(OnSequenceAdded);
            // These two handlers bracket a row removal with a history group, so the blocks removed
            // with the row can be undone together.
            AnimationTimeShaft.BeforeSequenceRemoved += new EventHandler<SequenceElementEventArgs>(OnBeforeSequenceRemoved);
            AnimationTimeShaft.AfterSequenceRemoved += new EventHandler<SequenceElementEventArgs>(OnAfterSequenceRemoved);
            AnimationTimeShaft.AfterNodeSplited += new EventHandler<NodeElementSplitEventArgs>(AfterNodeSplited);

            // Block menu: save, split at a speed change, and set speed; the last two are
            // registered here but hidden below until a single animation block is selected.
            AnimationTimeShaft.AddNodeMenuItem("存档", new HandleNodeMenuItemClicked(NodeMenuItemClickedSave));
            AnimationTimeShaft.AddNodeMenuItem(AnimationTimeShaftPanel.m_cstrMenuItem_SplitAniSpeed, new HandleNodeMenuItemClicked(NodeMenuItemClicked_SpilteAniPlaySpeed));
            AnimationTimeShaft.AddNodeMenuItem(AnimationTimeShaftPanel.m_cstrMenuItem_SetAniSpeed, new HandleNodeMenuItemClicked(NodeMenuItemClicked_SetAniPlaySpeed));

            // Row menu adds an action of the row's type at the last clicked frame; group menu
            // loads files or exports the element.
            AnimationTimeShaft.AddSequenceMenuItem("添加action", new HandleSequenceMenuItemClicked(SequenceMenuItemClickedAddAction));

            AnimationTimeShaft.AddSequenceGroupMenuItem("加载action", new HandleSequenceGroupMenuItemClicked(SequenceGroupMenuItemClickedLoad));
            AnimationTimeShaft.AddSequenceGroupMenuItem("导出", new HandleSequenceGroupMenuItemClicked(SequenceGroupMenuItemClickedExport));



            // 隐藏动画变速右键菜单
            AnimationTimeShaft.UpdateNodeMenuItemVisible(AnimationTimeShaftPanel.m_cstrMenuItem_SplitAniSpeed, false);
            // 隐藏动画速度右键菜单
            AnimationTimeShaft.UpdateNodeMenuItemVisible(AnimationTimeShaftPanel.m_cstrMenuItem_SetAniSpeed, false);


            // Dropped files become actions through OnElementDragDrop.
            AnimationTimeShaft.OnElementDragDrop += new EventHandler<ElementDragEventArgs>(OnElementDragDrop);


            AnimationTimeShaft.OnEditorKeyUp += new EventHandler<System.Windows.Input.KeyEventArgs>(OnEditorKeyUp);
            AnimationTimeShaft.AfterNodeCopied += new EventHandler<NodeElementCopyEventArgs>(AfterNodeCopied);


            // Keyframe marker events; removals and moves are written back to the action timelines,
            // additions are handled elsewhere.
            AnimationTimeShaft.AfterFrameControlerAdded += new EventHandler<FrameControlerEventArgs>(OnAfterFrameControlerAdded);
            AnimationTimeShaft.AfterFrameControlerRemoved += new EventHandler<FrameControlerGroupEventArgs>(OnAfterFrameControlerRemoved);
            AnimationTimeShaft.AfterFrameControlerMoved += new EventHandler<FrameControlerGroupEventArgs>(OnAfterFrameControlerMoved);

            // Mouse enter and mouse down on the control both make this panel the current focus
            // form.
            this.AnimationTimeShaft.MouseEnter += new EventHandler(AnimationTimeShaftPanel_MouseEnter);
            this.AnimationTimeShaft.MouseDown += new MouseEventHandler(AnimationTimeShaftPanel_MouseDown);
        }
        void OnEditorKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
        /// <summary>
        /// Loads the first dropped file onto the element owning whatever was hit: a group row, a
        /// sequence row or a block. Each is walked up to its group row's ElementTag. Other drop
        /// targets and drops carrying no file list do nothing, and any exception is shown in a
        /// message box.
        /// </summary>
        private void OnElementDragDrop(object sender, ElementDragEventArgs e)
        {
            try
            {
                string[] strFileNames = e.DragEventArgs.Data.GetData(DataFormats.FileDrop) as string[];
                if (strFileNames == null)
                {
                    return;
                }
                if (strFileNames.Length > 0)
                {
                    // Only the first path is used; a drop of several files loads one of them.
                    string strFileName = strFileNames[0];
                    if (e.Element is SequenceGroupElement)
                    {
                        SequenceGroupElement sequenceGroupElement = e.Element as SequenceGroupElement;
                        ElementTag eTag = (ElementTag)sequenceGroupElement.Data;
                        LoadAction(eTag.elementID, strFileName, e.Frame);
                    }
                    else if (e.Element is SequenceElement)
                    {
                        SequenceElement sequenceElement = e.Element as SequenceElement;
                        ElementTag eTag = (ElementTag)sequenceElement.SequenceGroupElement.Data;
                        LoadAction(eTag.elementID, strFileName, e.Frame);
                    }
                    else if (e.Element is NodeElement)
                    {
                        NodeElement nodeElement = e.Element as NodeElement;
                        ElementTag eTag = (ElementTag)nodeElement.CurrentSequenceElement.SequenceGroupElement.Data;
                        LoadAction(eTag.elementID, strFileName, e.Frame);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnElementDragDrop :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// While the editor is playing, cursor moves on the control are not sent back, so playback
        /// updates do not echo into another time change. In other states the new frame is pushed to
        /// PlotDataManager with this as the sender.
        /// </summary>
        private void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
        {
            if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_PLAY)
            {
                return;
            }
            PlotDataManager.Instance.ChangeTimeShaft(this, AnimationTimeShaft.TimeShaftFrame, true);
        }

        /// <summary>
        /// Receives plot-data notifications from PlotDataManager and sends each event ID to its
        /// handler. Notifications this panel sent itself are dropped at once, which is what lets
        /// handlers here change plot data without rebuilding their own blocks. Unlisted IDs are
        /// ignored, and exceptions from any handler are shown in a message box instead of reaching
        /// the caller.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                if (pSender == this)
                {
                    return;
                }

                switch (e.EventId)
                {
                    // A scene load only clears the control's block selection; the rows themselves
                    // are rebuilt through RefreshPanel.
                    case ViewEventId.AfterLoadScene:
                        AnimationTimeShaft.ClearSelectedNodeElementGroup();
                        break;
                    case ViewEventId.ElementAniGroupAdded:
                        OnElementAniGroupAdded(e);
                        break;
                    case ViewEventId.ObjectRemoved:
                        OnObjectRemoved(e);
                        break;
                    case ViewEventId.ActionAdded:
                        OnActionAdded(e);
                        break;
                    case ViewEventId.ActionRemoved:
                        OnActionRemoved(e);
                        break;
                    case ViewEventId.ValueChanged:
                        OnValueChanged(e);
                        break;
                    case ViewEventId.EditStateChanged:
                        OnStateChanged(e);
                        break;
                    case ViewEventId.ChangeTimeShaft:
                        OnChangeTimeShaft(e);
                        break;
                    case ViewEventId.ElementsSelected:
                        OnElementsSelected(e);
                        break;
                    case ViewEventId.ActionSelected:
                        OnActionSelected(e);
                        break;
                    case ViewEventId.PackObj:
                        OnPackObj(e);
                        break;
                    case ViewEventId.UnPackObj:
                        OnUnPackObj(e);
                        break;
                    case ViewEventId.FaceLiftTimeLineActivationChanged:
                        {
                            OnRefreshNodeControler(e);
                        }
                        break;
                    
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::UpdateView :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Public entry that discards all rows and rebuilds them from PlotDataManager through
        /// FillList.
        /// </summary>
        public void RefreshPanel()
        {
            FillList();
        }
        /// <summary>
        /// Mirrors an element selection made elsewhere onto the group rows. IDs without a row
        /// trigger AttachElementGroup on their parent, which rebuilds the rows around them. IDs
        /// with a row have their control index collected and selected together. An ID without a row
        /// at the moment it is checked adds no index in this pass, even after the attach creates
        /// its row.
        /// </summary>
        private void OnElementsSelected(PlotEventArg e)
        {
            // Why add m_bDisableGroupSelectedChange? See "OnSelectedSequenceGroupChanged" for AnimationTimeShaft SelectedSequenceGroupChanged
            // BUG 12238 (Hide all Action blocks has unselected when load ai actions)
            if (m_bDisableGroupSelectedChange) return; 

            if (!(e.Param1 is ElementsSelectedParam))
            {
                return;
            }

            ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
            if (param == null)
            {
                return;
            }
            List<int> listGroup = new List<int>();
            // The list is kept so SelectedSequenceGroupVisible can filter rows by it later.
            this.m_listSelectedElements = param.listSelectElements;
            foreach (uint selectedID in m_listSelectedElements)
            {
                if (!this.m_mapElement_Group.ContainsKey(selectedID))
                {
                    KElement _Element = PlotDataManager.Instance.PlotData.GetElement(selectedID);
                    this.AttachElementGroup(_Element.ParentID);
                }
                else
                {
                    listGroup.Add(this.m_mapElement_Group[selectedID]);
                }

            }
            if (listGroup.Count > 0)
            {
                // Selecting rows on the control raises SelectedSequenceGroupChanged; the flag
                // makes OnSelectedSequenceGroupChanged return early instead of sending the
                // selection back out.
                m_bDisableGroupSelectedChange = true;
                this.aniTimeShaftControl.SelectSequenceGroupElement(listGroup);
                m_bDisableGroupSelectedChange = false;
                if (m_bOnlyShowSelected)
                {
                    SelectedSequenceGroupVisible(true);
                }
            }
        }
        /// <summary>
        /// Selects the block of a single action chosen elsewhere. Only a lone KAction in Param1 is
        /// handled; a list of actions, which OnAfterNodeSelected and OnSelectedSequenceGroupChanged
        /// send, does not match and selects nothing here.
        /// </summary>
        private void OnActionSelected(PlotEventArg e)
        {
            if (e.Param1 is KAction)
            {
                KAction action = e.Param1 as KAction;
                    if (m_mapAction_Node.ContainsKey(action.ID))
                    {
                        // Raised so the selection made on the control is not rebroadcast by
                        // OnAfterNodeSelected.
                        m_bDisableAfterNodeSelected = true;


                        int nodeId = m_mapAction_Node[action.ID];
                        AnimationTimeShaft.SelectNodeElement(nodeId);
                        m_bDisableAfterNodeSelected = false;
                    }
            }
        }
        /// <summary>
        /// Adds a row for a newly created animation group, but only for the ten supported object
        /// types and only when the element is a direct child of the attached element. Its existing
        /// actions become blocks straight away.
        /// </summary>
        private void OnElementAniGroupAdded(PlotEventArg e)
        {
            if (e.Param1 is uint)
            {
                uint eID = (uint)e.Param1;
                KElement _Element = PlotDataManager.Instance.PlotData.GetElement(eID);
                if (_Element == null)
                {
                    return;
                }

                EnumObjectType type = _Element.MovieObject.Type;
                if (type != EnumObjectType.MOT_MODEL
                    && type != EnumObjectType.MOT_CAMERA
                    && type != EnumObjectType.MOT_GLOBAL
                    && type != EnumObjectType.MOT_DIRECTOR
                    && type != EnumObjectType.MOT_PLAYER
                    && type != EnumObjectType.MOT_GROUP
                    && type != EnumObjectType.MOT_POINTLIGHT
                    && type != EnumObjectType.MOT_DIRECTIONALLIGHT
                    && type != EnumObjectType.MOT_SPOTLIGHT
                    && type != EnumObjectType.MOT_MATERIAL)
                {
                    return;
                }

                if (_Element.ParentID != this.m_nElementID)
                {
                    return;
                }

                AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = AddObjectSequenceGroup(_Element);//添加组
                if (sequenceGroupElement == null)
                {
                    return;
                }
                foreach (KAction action in _Element.Actions)
                {
                    AddActionNode(sequenceGroupElement, action);
                }
            }
        }
        /// <summary>
        /// Removes the row of a deleted element. Its action entries are removed from
        /// m_mapAction_Node by ID. If the deleted element is the one being shown, the view falls
        /// back to the root by attaching uint.MaxValue.
        /// </summary>
        private void OnObjectRemoved(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement element = e.Param1 as KElement;
                this.RemoveObjectSequenceGroup(element.ID);

                //移除节点
                foreach (KAction action in element.Actions)
                {
                    this.m_mapAction_Node.Remove(action.ID);
                }

                if (element.ID == this.m_nElementID)
                {
                    AttachElementGroup(uint.MaxValue);
                }
            }
        }
        /// <summary>
        /// Adds a block for an action created elsewhere. The row is found through the action's
        /// ObjectID, so actions on elements without a row here are ignored.
        /// </summary>
        private void OnActionAdded(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KAction)
                {
                    KAction action = e.Param1 as KAction;

                    SequenceGroupElement sequenceGroupElement =
                        this.GetObjectSequenceGroupByObjectID(action.ObjectID);
                    if (sequenceGroupElement != null)
                    {
                        this.AddActionNode(sequenceGroupElement, action);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnActionAdded :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Removes the block of a deleted action. The ID comes from the ActionParam in Param2, not
        /// from Param1. Actions with no block here are ignored.
        /// </summary>
        private void OnActionRemoved(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ActionParam)
                {
                    ActionParam param = e.Param2 as ActionParam;
                    if (this.m_mapAction_Node.ContainsKey(param.actionId))
                    {
                        int nodeId = this.m_mapAction_Node[param.actionId];
                        this.AnimationTimeShaft.RemoveNodeElement(nodeId);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnActionRemoved :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Applies a changed value to its block or group row. Actions: length resizes the block,
        /// start frame moves it, text renames it, and a new timeline rebuilds its keyframe markers.
        /// Elements: only text is handled, renaming the group row. Other properties, and actions
        /// without a block, change nothing.
        /// </summary>
        private void OnValueChanged(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ValueChangedParam)
                {
                    ValueChangedParam param = e.Param2 as ValueChangedParam;
                    if (param.instanceType == EnumInstanceType.EIT_Action)
                    {
                        NodeElement nodeElement = this.GetNodeElement(param.id);
                        if (nodeElement == null)
                        {
                            return;
                        }

                        switch (param.propertyType)
                        {
                            case EnumPropertyType.EPT_ActionLength:
                                {
                                    // The value arrives boxed as a float, so it is unboxed as
                                    // float before truncating. For example, 12.7 becomes 12, and
                                    // anything below 1 is raised to 1 so a block never has zero
                                    // width.
                                    int nFrame = (int)(float)param.newValue;
                                    if (nFrame < 1)
                                    {
                                        nFrame = 1;
                                    }
                                    nodeElement.SetSize(nFrame);

                                    // Grows the control's range when the block now ends past it;
                                    // the range is never reduced here.
                                    this.SetAnimationTimeShaftMaxFrmae(nodeElement.EndFrame);
                                }
                                break;
                            case EnumPropertyType.EPT_ActionStartFrame:
                                {
                                    // The start frame arrives boxed as an int, unlike the length
                                    // above.
                                    int nFrame = (int)param.newValue;
                                    nodeElement.MoveTo(nFrame);

                                    this.SetAnimationTimeShaftMaxFrmae(nodeElement.EndFrame);
                                }
                                break;
                            case EnumPropertyType.EPT_TEXT:
                                {
                                    string nText = (string)param.newValue;
                                    nodeElement.Name = nText;
                                    nodeElement.RefreshControl();
                                }
                                break;
                            default:
                                {
                                    if (e.Param1 is KAction)
                                    {
                                        KAction action = (KAction)e.Param1;
                                        // Markers are only rebuilt when the new value is a
                                        // timeline. Clearing them under the keyer flag stops the
                                        // removal events from deleting the keys that are about to
                                        // be redrawn.
                                        if (param.newValue is TimeLine.KTimeLineBase)
                                        {
                                            m_bDisableActionFrameKeyer = true;
                                            nodeElement.ClearFrameControler();
                                            this._AddControlerToNode(nodeElement, action);
                                            m_bDisableActionFrameKeyer = false;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    else if (param.instanceType == EnumInstanceType.EIT_Element)
                    {
                        switch (param.propertyType)
                        {
                            case EnumPropertyType.EPT_TEXT:
                                {
                                    SequenceGroupElement sequenceGroupElement = this.GetObjectSequenceGroupByObjectID(param.id);
                                    if (sequenceGroupElement != null)
                                    {
                                        string strName = (string)param.newValue;
                                        sequenceGroupElement.Name = strName;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnValueChanged :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// When the editor pauses, the control scrolls horizontally to PlotDataManager's current
        /// frame; other states are ignored.
        /// </summary>
        private void OnStateChanged(PlotEventArg e)
        {
            if (e.Param1 is EnumMovieEditorState)
            {
                EnumMovieEditorState state = (EnumMovieEditorState)e.Param1;
                if (state == EnumMovieEditorState.MES_PAUSE)
                {
                    this.AnimationTimeShaft.UpdateHorizontalScrollOffset(PlotDataManager.Instance.TimeShaft);
                }
            }
        }
        /// <summary>
        /// Moves the control's cursor to the frame in Param1. Param2 carries the editor state, and
        /// scrolling follows the cursor only while playing or recording and only when
        /// AutoScrollTimeShaft is on.
        /// </summary>
        private void OnChangeTimeShaft(PlotEventArg e)
        {
            EnumMovieEditorState state = (EnumMovieEditorState)e.Param2;
            bool bAutoScrollTimeShaft = false;
            if (state == EnumMovieEditorState.MES_PLAY || state == EnumMovieEditorState.MES_REC)
            {
                bAutoScrollTimeShaft = this.AutoScrollTimeShaft;
            }
            this.AnimationTimeShaft.UpdateCurrentFrame((int)e.Param1, bAutoScrollTimeShaft);
        }
        /// <summary>
        /// Handles a child element being packed under a parent. If the parent is not the attached
        /// element, the child's row is removed from the view only, with both removal flags raised.
        /// Otherwise the child gets a row, under the same type and parent checks as
        /// AttachElementGroup, together with its action blocks.
        /// </summary>
        private void OnPackObj(PlotEventArg e)
        {
            KObjecPackInfo _ObjecPackInfo = e.Param1 as KObjecPackInfo;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(_ObjecPackInfo.ChildElementID);
            KElement oldElement = PlotDataManager.Instance.PlotData.GetElement(_ObjecPackInfo.ParentElementID);

            if (oldElement.ID != this.m_nElementID)
            {
                m_bDisableElementRemove = true;
                m_bDisableActionRemove = true;
                this.RemoveObjectSequenceGroup(element.ID);
                m_bDisableElementRemove = false;
                m_bDisableActionRemove = false;
                return;
            }

             KElement _Element = PlotDataManager.Instance.PlotData.GetElement(element.ID);
             if (_Element == null)
             {
                 return;
             }

            EnumObjectType type = _Element.MovieObject.Type;
            if (type != EnumObjectType.MOT_MODEL
                && type != EnumObjectType.MOT_CAMERA
                && type != EnumObjectType.MOT_GLOBAL
                && type != EnumObjectType.MOT_DIRECTOR
                && type != EnumObjectType.MOT_PLAYER
                && type != EnumObjectType.MOT_GROUP
                && type != EnumObjectType.MOT_POINTLIGHT
                && type != EnumObjectType.MOT_DIRECTIONALLIGHT
                && type != EnumObjectType.MOT_SPOTLIGHT
                && type != EnumObjectType.MOT_MATERIAL)
            {
                return;
            }

            if (_Element.ParentID != this.m_nElementID)
            {
                return;
            }

            AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = AddObjectSequenceGroup(_Element);//添加组
            if (sequenceGroupElement == null)
            {
                return;
            }
            foreach (KAction action in _Element.Actions)
            {
                AddActionNode(sequenceGroupElement, action);
            }
            return;
        }
        /// <summary>
        /// Mirror of OnPackObj for unpacking. The child's current ParentID decides the outcome: not
        /// the attached element, and its row is removed from the view only; the attached element,
        /// and the child gets a row with its blocks.
        /// </summary>
        private void OnUnPackObj(PlotEventArg e)
        {
            KObjecPackInfo _ObjecPackInfo = e.Param1 as KObjecPackInfo;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(_ObjecPackInfo.ChildElementID);

            if (element.ParentID != this.m_nElementID)
            {
                m_bDisableElementRemove = true;
                m_bDisableActionRemove = true;
                this.RemoveObjectSequenceGroup(element.ID);
                m_bDisableElementRemove = false;
                m_bDisableActionRemove = false;
                return;
            }

            KElement _Element = PlotDataManager.Instance.PlotData.GetElement(element.ID);
            if (_Element == null)
            {
                return;
            }

            EnumObjectType type = _Element.MovieObject.Type;
            if (type != EnumObjectType.MOT_MODEL
                && type != EnumObjectType.MOT_CAMERA
                && type != EnumObjectType.MOT_GLOBAL
                && type != EnumObjectType.MOT_DIRECTOR
                && type != EnumObjectType.MOT_PLAYER
                && type != EnumObjectType.MOT_GROUP
                && type != EnumObjectType.MOT_POINTLIGHT
                && type != EnumObjectType.MOT_DIRECTIONALLIGHT
                && type != EnumObjectType.MOT_SPOTLIGHT
                && type != EnumObjectType.MOT_MATERIAL)
            {
                return;
            }

            if (_Element.ParentID != this.m_nElementID)
            {
                return;
            }

            AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = AddObjectSequenceGroup(_Element);//添加组
            if (sequenceGroupElement == null)
            {
                return;
            }
            foreach (KAction action in _Element.Actions)
            {
                AddActionNode(sequenceGroupElement, action);
            }
            return;
        }


        /// <summary>
        /// Redraws the keyframe markers of a single action's block after its timeline activation
        /// changes, under the keyer flag so the clearing is not written back as key deletions.
        /// </summary>
        private void OnRefreshNodeControler(PlotEventArg e)
        {
            if (e.Param1 is KAction)
            {
                KAction action = e.Param1 as KAction;
                    if (m_mapAction_Node.ContainsKey(action.ID))
                    {
                        int nNodeId = m_mapAction_Node[action.ID];
                        NodeElement nodeElement = this.AnimationTimeShaft.GetNodeElement(nNodeId);

                        m_bDisableActionFrameKeyer = true;
                        nodeElement.ClearFrameControler();
                        _AddControlerToNode(nodeElement, action);
                        m_bDisableActionFrameKeyer = false;
                    }
            }
        }

        /// <summary>
        /// Random.Next(255) returns 0 to 254, so no channel ever reaches full 255.
        /// </summary>
        private Color GetRandomColor()
        {
            byte R = (byte)m_Random.Next(255);
            byte G = (byte)m_Random.Next(255);
            byte B = (byte)m_Random.Next(255);

            Color _color = Color.FromArgb(R, G, B);
            return _color;
        }
        /// <summary>
        /// Creates the default player group the first time it is needed, then sets its visible
        /// name; a group lost from the control is not recreated here.
        /// </summary>
        private void SetDefaultGroupName(string strGroupName)
        {
            if (m_nDefaultGroupId == -1)
            {
                m_nDefaultGroupId = aniTimeShaftControl.AddPlayerGroupElement();
            }
            PlayerGroupElement playerElement = aniTimeShaftControl.GetPlayerGroupElement(m_nDefaultGroupId);
            if (playerElement != null)
            {
                playerElement.Name = strGroupName;
            }
        }
        /// <summary>
        /// Creates the group row for one element under the default player group and records it in
        /// m_mapElement_Group. A duplicate element ID shows a message and returns null, leaving the
        /// existing row untouched. The row's Data gets an ElementTag, which the menu and event
        /// handlers cast back to reach the element.
        /// </summary>
        private SequenceGroupElement AddObjectSequenceGroup(KElement element)
        {
            if (this.m_mapElement_Group.ContainsKey(element.ID))
            {
                string strMsg = string.Format("添加动画组失败：m_mapElement_Group 已存在 ID({0}) 的Element ", element.ID);
                MessageBox.Show(strMsg);
                return null;
            }

            ElementTag eTag = new ElementTag();
            eTag.elementID = element.ID;
            eTag.objectType = element.MovieObject.Type;

            // If the stored player group no longer exists, for example after ClearData reset the
            // ID to -1, a new one is created and given the default name.
            PlayerGroupElement playerElement = aniTimeShaftControl.GetPlayerGroupElement(m_nDefaultGroupId);
            if (playerElement == null)
            {
                m_nDefaultGroupId = aniTimeShaftControl.AddPlayerGroupElement();
                playerElement = aniTimeShaftControl.GetPlayerGroupElement(m_nDefaultGroupId);
                if (playerElement != null)
                {
                    playerElement.Name = EditorLayer.m_bIsCurrentUICultureChinese ? "默认分组" : "Default Group";
                }
            }

            eTag.nPlayerGroupID = m_nDefaultGroupId;

            // The value returned here is the control index later used for GetSequenceGroupElement
            // and RemoveSequenceGroupElement.
            int index = aniTimeShaftControl.AddSequenceGroupElement(m_nDefaultGroupId);
            SequenceGroupElement sequenceGroupElement = aniTimeShaftControl.GetSequenceGroupElement(index);

            Color color = System.Drawing.Color.DarkRed;
            GetRandomColor();
            // Director rows stay dark red, so they always look the same; every other row gets a
            // fresh random colour.
            if (eTag.objectType != EnumObjectType.MOT_DIRECTOR)
            {
                color = GetRandomColor();
            }

            // The control's elements take WPF media colours, so the System.Drawing channels are
            // copied across one by one.
            sequenceGroupElement.BackColor = System.Windows.Media.Color.FromRgb(color.R, color.G, color.B);
            sequenceGroupElement.Name = element.MovieObject.Text;
            sequenceGroupElement.Data = eTag;
            this.m_mapElement_Group.Add(element.ID, index);
            return sequenceGroupElement;
        }
        /// <summary>
        /// Maps an object ID to its element, then to the row's control index. It returns null when
        /// the element has no row here.
        /// </summary>
        private SequenceGroupElement GetObjectSequenceGroupByObjectID(uint uObjectId)
        {
            SequenceGroupElement sequenceGroupElement = null;
            KElement _Element = PlotDataManager.Instance.PlotData.GetElementByObjectId(uObjectId);
            if (this.m_mapElement_Group.ContainsKey(_Element.ID))
            {
                int index = this.m_mapElement_Group[_Element.ID];
                sequenceGroupElement = aniTimeShaftControl.GetSequenceGroupElement(index);
            }
            return sequenceGroupElement;
        }
        /// <summary>
        /// Returns null both for actions without a block and when the control no longer knows the
        /// stored node ID.
        /// </summary>
        private NodeElement GetNodeElement(uint actionId)
        {
            NodeElement nodeElement = null;
            if (this.m_mapAction_Node.ContainsKey(actionId))
            {
                int index = this.m_mapAction_Node[actionId];
                nodeElement = AnimationTimeShaft.GetNodeElement(index);
            }
            return nodeElement;
        }

        /// <summary>
        /// Places an action's block on the given row and registers it. It returns null when the row
        /// is missing or belongs to another action type. If the action's frames overlap a block
        /// already on that row, the control is asked to add the node by group and type instead. The
        /// block gets size, position, colour and keyframe markers from the action.
        /// </summary>
        private NodeElement AddActionNodeToSequence(int nSequenceElementId, KAction action)
        {
            SequenceElement sequenceElement = AnimationTimeShaft.GetSequenceElement(nSequenceElementId);
            if (sequenceElement == null || sequenceElement.TypeID != (int)action.Type)//如果指定的SequenceElement不存在
            {
                return null;
            }

            // Start frame is stored as a boxed int and length as a boxed float, hence the
            // different casts.
            int nFrame = (int)action[EnumPropertyType.EPT_ActionStartFrame];
            int nLen = (int)(float)action[EnumPropertyType.EPT_ActionLength];
            if (nLen < 1)
            {
                nLen = 1;
            }
            int nodeElementId = -1;
            // The range checked is start to start plus length. For example, an action at 40 with
            // length 20 asks whether frames 40 to 60 are free on this row.
            if (sequenceElement.CanAddNodeElement(nFrame, nFrame + nLen))
            {
                nodeElementId = AnimationTimeShaft.AddNodeElement(nSequenceElementId);
            }
            else
            {
                SequenceGroupElement sequenceGroupElement = sequenceElement.SequenceGroupElement;
                nodeElementId = AnimationTimeShaft.AddNodeElement(sequenceGroupElement.ID, sequenceElement.TypeID);
            }

            NodeElement nodeElement = AnimationTimeShaft.GetNodeElement(nodeElementId);
            if (nodeElement == null)
            {
                return null;
            }


            switch (action.Type)
            {
                // Camera-activation and visibility blocks keep a fixed width, while animation-type
                // blocks may be split. These five types match the ones OnSplitAnimation and the
                // speed menu accept.
                case EnumActionType.EAT_CameraActive:
                case EnumActionType.EAT_Visible:
                    {
                        nodeElement.CanResize = false;
                    }
                    break;
                case EnumActionType.EAT_ActorAnimation:
                case EnumActionType.EAT_PlayerAnimation:
                case EnumActionType.EAT_SplitAnimation:
                case EnumActionType.EAT_FaceMotion:
                case EnumActionType.EAT_NewFaceAnimation:
                    {
                        nodeElement.CanSplit = true;
                    }
                    break;
                default:
                    break;
            }

            nodeElement.Name = action.Text;
            // The action ID stored in Data is what every handler casts back with (uint) to find
            // the action.
            nodeElement.Data = action.ID;

            // Layout is suspended while size and position are both set, so the block is laid out
            // once with its final values.
            nodeElement.SuspendLayout = true;
            nodeElement.SetSize(nLen);
            nodeElement.MoveTo(nFrame);
            nodeElement.SuspendLayout = false;

            Color color = Helper.GetActionColor(action.Type);
            nodeElement.BackColor = System.Windows.Media.Color.FromRgb(color.R, color.G, color.B);

            // Registered before the keyframe markers are added; a second block for the same action
            // ID would make Dictionary.Add throw.
            m_mapAction_Node.Add(action.ID, nodeElementId);

            SetAnimationTimeShaftMaxFrmae(nodeElement.EndFrame);

            _AddControlerToNode(nodeElement, action);

            return nodeElement;
        }

        /// <summary>
        /// Public wrapper that returns -1 instead of an ID when the control cannot hand back the
        /// new row.
        /// </summary>
        public int AddSequenceElement(int sequenceGroupElement, int sequenceElementType)
        {
            int nSequenceElementId = AnimationTimeShaft.AddSequenceElement(sequenceGroupElement, sequenceElementType);
            SequenceElement sequenceElement = AnimationTimeShaft.GetSequenceElement(nSequenceElementId);
            if (sequenceElement == null)
            {
                return -1;
            }

            return nSequenceElementId;
        }
        /// <summary>
        /// Shows an action under its element's group row. Preview actions are skipped and return
        /// null. The block goes on the first row of the matching type in the control's sorted
        /// order; if there is no such row, a new one is created for the type.
        /// </summary>
        private NodeElement AddActionNode(SequenceGroupElement sequenceGroupElement, KAction action)
        {
            if (action.IsPreView)//预览创建的动作不显示
            {
                return null;
            }

            int nFrame = (int)action[EnumPropertyType.EPT_ActionStartFrame];
            int nLen = (int)(float)action[EnumPropertyType.EPT_ActionLength];
            if (nLen < 1)
            {
                nLen = 1;
            }

            int nSequenceElementId = -1;
            List<SequenceElement> listSequenceElement = GetSequenceElement(sequenceGroupElement, action.Type);
            if (listSequenceElement.Count == 0)
            {
                nSequenceElementId = AnimationTimeShaft.AddSequenceElement(sequenceGroupElement.ID, (int)action.Type);
            }
            else
            {
                nSequenceElementId = listSequenceElement[0].ID;
            }

            return AddActionNodeToSequence(nSequenceElementId, action);
        }
        /// <summary>
        /// Removes an element's group row. The map entry is dropped before the control removes the
        /// row, so OnAfterSequenceGroupRemoved finds nothing left to clean up.
        /// m_bDisableElementRemove is raised for the call, so the element's animation group stays
        /// in the plot data. Exceptions are shown in a message box.
        /// </summary>
        private void RemoveObjectSequenceGroup(uint elementId)
        {
            try
            {
                if (this.m_mapElement_Group.ContainsKey(elementId))
                {
                    m_bDisableElementRemove = true;

                    int gropuId = this.m_mapElement_Group[elementId];
                    this.m_mapElement_Group.Remove(elementId);

                    this.aniTimeShaftControl.RemoveSequenceGroupElement(gropuId);
                    // This resets the flag to false even when the caller had already raised it;
                    // callers lower both flags straight after anyway.
                    m_bDisableElementRemove = false;
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::RemoveObjectSequenceGroup :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Forgets both ID maps and all player groups on the control. Setting the default group ID
        /// to -1 makes the next AddObjectSequenceGroup create a fresh player group.
        /// </summary>
        public void ClearData()
        {
            m_nDefaultGroupId = -1;
            m_mapElement_Group.Clear();
            m_mapAction_Node.Clear();
            aniTimeShaftControl.ClearPlayerGroupElement();
        }
        /// <summary>
        /// Rebuilds from scratch with one row for every supported element in ListElementAniGroup.
        /// There is no parent check here, unlike AttachElementGroup, so nested groups are listed
        /// alongside top-level ones.
        /// </summary>
        private void FillList()
        {
            ClearData();
            foreach (uint elementId in PlotDataManager.Instance.ListElementAniGroup)
            {
                KElement _Element = PlotDataManager.Instance.PlotData.GetElement(elementId);
                if (_Element != null)
                {
                    EnumObjectType type = _Element.MovieObject.Type;
                    if (type == EnumObjectType.MOT_MODEL
                        || type == EnumObjectType.MOT_CAMERA
                        || type == EnumObjectType.MOT_GLOBAL
                        || type == EnumObjectType.MOT_DIRECTOR
                        || type == EnumObjectType.MOT_PLAYER
                        || type == EnumObjectType.MOT_GROUP
                        || type == EnumObjectType.MOT_POINTLIGHT
                        || type == EnumObjectType.MOT_DIRECTIONALLIGHT
                        || type == EnumObjectType.MOT_SPOTLIGHT
                        || type == EnumObjectType.MOT_MATERIAL)
                    {
                        SequenceGroupElement sequenceGroupElement = AddObjectSequenceGroup(_Element);//添加组
                        foreach (KAction action in _Element.Actions)//添加node
                        {
                            AddActionNode(sequenceGroupElement, action);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 动画时间轴播放启动/停止
        /// </summary>
        /// <param name="bPause"></param>
        public void PlayAnimtion(bool bPause)
        {
            // true stops the control's playback and false starts it, despite the parameter name.
            if (bPause)
            {
                AnimationTimeShaft.StopAnimation();
            }
            else
            {
                AnimationTimeShaft.BeginAnimation();
            }
        }
        /// <summary>
        /// Turns a group-row selection made on the control into an editor-wide selection. The
        /// selected rows' object IDs go to CommandHelper.SelectedObjs and their selected blocks'
        /// actions are broadcast as ActionSelected. Rows without an ElementTag or with a missing
        /// element are skipped. It returns early while the panel itself is pushing a selection.
        /// </summary>
        private void OnSelectedSequenceGroupChanged(object sender, SequenceGroupElementEventArgs e)
        {
            try
            {
                if (m_bDisableGroupSelectedChange)
                    return;

                List<KAction> listAction = new List<KAction>();
                List<uint> listElementID = new List<uint>();

                List<SequenceGroupElement> list = AnimationTimeShaft.GetSelectedSequenceGroupElementGroup();
                if (list.Count != 0)
                {
                    foreach (SequenceGroupElement grp in list)
                    {
                        if (grp.Data == null)
                            continue;

                        ElementTag tag = (ElementTag)grp.Data;
                        KElement _Element = PlotDataManager.Instance.PlotData.GetElement(tag.elementID);

                        if (_Element == null)
                            continue;
                        // The object ID, not the element ID, is what SelectedObjs receives.
                        listElementID.Add(_Element.MovieObject.ID);


                        List<NodeElement> _lstNode = grp.GetSelectedNodeElementGroup();
                        foreach (NodeElement node in _lstNode)
                        {
                            uint _actionID = (uint)node.Data;
                            KAction _Action = PlotDataManager.Instance.PlotData.GetAction(_actionID);

                            listAction.Add(_Action);
                        }
                    }
                }

                // Called even with an empty list, when no rows remain selected.
                CommandHelper.SelectedObjs(listElementID, EnumSelectionOption.MSO_DEFAULT);


                if (listAction.Count != 0)
                {
                    // The broadcast passes this as sender; the flag also keeps this handler from
                    // running again if the broadcast changes the control's row selection.
                    m_bDisableGroupSelectedChange = true;
                    PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, listAction, null);
                    m_bDisableGroupSelectedChange = false;
                }
            }
            catch (System.Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnSelectedSequenceGroupChanged :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Writes dragged block positions back as start frames. A history group is opened only if
        /// at least one block changed its begin frame, and only those blocks are written.
        /// bTransaction makes sure EndGroup runs exactly when BeginGroup did, even after an
        /// exception.
        /// </summary>
        private void OnAfterNodeMoved(object sender, NodeElementGroupEventArgs e)
        {
			bool bTransaction = false;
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

                bool bAnyNodeMoved = false;
                foreach (NodeElement node in e.NodeElementGroup)
                {
                    if (node.BeginFrameBeforeMove != node.BeginFrame)
                    {
                        bAnyNodeMoved = true;
                        break;
                    }
                }

                if (bAnyNodeMoved)
                {
                    KHistoryManager.Instance.BeginGroup("移动动作块");
					bTransaction = true;
                    foreach (NodeElement node in e.NodeElementGroup)
                    {
                        if (node.BeginFrameBeforeMove != node.BeginFrame)
                        {
                            uint actionId = (uint)node.Data;
                            // Passing this as the sender keeps OnValueChanged from moving the
                            // block a second time.
                            PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionStartFrame, node.BeginFrame, true, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnAfterNodeMoved :" + ex.Message;
                MessageBox.Show(strMsg);
            }
			if (bTransaction) KHistoryManager.Instance.EndGroup();
        }
        /// <summary>
        /// Writes a resized block's length and start back as one undoable step. The last argument
        /// of the start-frame change is true only when the left edge was dragged. EndGroup runs
        /// after the try block, so the history group is closed even if a change throws.
        /// </summary>
        private void OnAfterNodeResized(object sender, NodeElementEventArgs e)
        {
            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                if (e.NodeElement != null)
                {
                    uint actionId = (uint)e.NodeElement.Data;
                    PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionLength, (float)e.NodeElement.FrameCount, true,false);
                    PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionStartFrame, e.NodeElement.BeginFrame, true, e.NodeElement.AdjustDirection == Direction.Left);
                }

            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnAfterNodeResized :" + ex.Message;
                MessageBox.Show(strMsg);
            }
            KHistoryManager.Instance.EndGroup();
        }
        /// <summary>
        /// Double-clicking an action-group block drills into that group by attaching its element.
        /// Any other block broadcasts ShowActionDialog with a null sender, so every view, including
        /// this one, receives it. Blocks without an action ID are ignored.
        /// </summary>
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
                uint actionId = (uint)e.NodeElement.Data;
                KAction action = PlotDataManager.Instance.PlotData.GetAction(actionId);
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                    AttachElementGroup(element.ID);
                }
                else
                {
                    PlotEventArg sEvent = new PlotEventArg(ViewEventId.ShowActionDialog, action);
                    PlotDataManager.Instance.UpdateAllView(null, sEvent);
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnNodeElementDoubleClick :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Forwards a block selection made on the control as ActionSelected. The menu visibility
        /// update runs first, before the guard, so the speed menu entries also follow selections
        /// the panel made itself. Blocks without an ID or a live action are left out of the
        /// broadcast.
        /// </summary>
        private void OnAfterNodeSelected(object sender, NodeElementGroupEventArgs e)
        {

            //更新“动作块速度调整右键菜单”
            UpdateNodeMenuItemVisibleBySelectedEvent(sender, e);

            if (m_bDisableAfterNodeSelected)
            {
                return;
            }
            if (e.NodeElementGroup.Count == 0)
            {
                return;
            }

            try
            {

                List<KAction> listAction = new List<KAction>();
                foreach (NodeElement nodeElement in e.NodeElementGroup)
                {
                    if (nodeElement.Data == null)
                    {
                        continue;
                    }

                    uint actionId = (uint)nodeElement.Data;
                    KAction _Action = PlotDataManager.Instance.PlotData.GetAction(actionId);
                    if (_Action == null)
                    {
                        continue;
                    }
                    listAction.Add(_Action);
                }

                // The flag stops any selection echoed back to the control during the broadcast
                // from being sent out again.
                m_bDisableAfterNodeSelected = true;
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, listAction, null);
                m_bDisableAfterNodeSelected = false;
            }
            catch (System.Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::OnAfterNodeSelected :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Drops the block's map entry every time. Unless m_bDisableActionRemove is raised, it also
        /// deletes the action from the plot data and broadcasts an empty ActionSelected, so other
        /// views clear a selection pointing at the deleted action.
        /// </summary>
        private void OnAfterNodeRemoved(object sender, NodeElementEventArgs e)
        {
            if (e.NodeElement == null)
            {
                return;
            }

            if (e.NodeElement.Data is uint)
            {
                uint actionId = (uint)e.NodeElement.Data;
                m_mapAction_Node.Remove(actionId);
                if (!m_bDisableActionRemove)
                {

                    PlotDataManager.Instance.RemoveAction(actionId, this);
                    PlotEventArg sEvent = new PlotEventArg(ViewEventId.ActionSelected, null);
                    PlotDataManager.Instance.UpdateAllView(this, sEvent);
                }
            }
        }
        /// <summary>
        /// Cancels deleting a block whose action is an EAT_ActionGroup and tells the user; all
        /// other removals go ahead.
        /// </summary>
        private void OnBeforeNodeRemoved(object sender, NodeElementEventArgs e)
        {
            if (e.NodeElement == null)
            {
                return;
            }
            if (e.NodeElement.Data is uint)
            {
                uint actionId = (uint)e.NodeElement.Data;
                KAction _Action = PlotDataManager.Instance.PlotData.GetAction(actionId);
                if (_Action.Type == EnumActionType.EAT_ActionGroup)
                {
                    e.Cancel = true;
                    MessageBox.Show("这个action不能删除");
                }
            }
        }
        /// <summary>
        /// Copies the control's currently selected blocks onto the target group's element. Each
        /// start frame is shifted by FrameOffset, and a copy refused by CheckActionBind shows a
        /// message and is skipped. All copies share one history group, and AddAction passes null,
        /// so blocks appear when the ActionAdded notifications arrive.
        /// </summary>
        private void AfterNodeCopied(object sender, NodeElementCopyEventArgs e)
        {
            if (e.SequenceGroupElement == null)
            {
                return;
            }
            ElementTag eTag = (ElementTag)e.SequenceGroupElement.Data;
            KElement _TargetElement = PlotDataManager.Instance.PlotData.GetElement(eTag.elementID);
            if (_TargetElement == null)
            {
                return;
            }
            // The blocks come from the control's current selection, not from the event arguments.
            List<NodeElement> _lstNode = AnimationTimeShaft.GetSelectedNodeElementGroup();

            if (_lstNode.Count < 1)
            {
                return;
            }

            KHistoryManager.Instance.BeginGroup("增加 动作块");

            try
            {
                // IDs are collected before any action is added.
                List<uint> listActionID = new List<uint>();
                foreach (NodeElement _Node in _lstNode)
                {
                    uint _ActionID = (uint)_Node.Data;
                    listActionID.Add(_ActionID);
                }

                foreach (uint _ActionID in listActionID)
                {
                    KAction _Action = PlotDataManager.Instance.PlotData.GetAction(_ActionID);
                    ActionParam actParam = Helper.BulidActionParam(_TargetElement.ID, _Action);
                    if (!Helper.CheckActionBind(_TargetElement.MovieObject.Type, actParam.actionType))
                    {
                        string strActionType = string.Format("Action<{0}>不能添加到Object<{1}>",
                            actParam.actionType,
                            _TargetElement.MovieObject.Type);
                        MessageBox.Show(strActionType, "类型不匹配!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        KValue actionValue =
                            actParam.listValue.Find(key =>
                                { return key.Type == EnumPropertyType.EPT_ActionStartFrame; });
                        if (actionValue.Type != EnumPropertyType.EPT_IllEgalType)
                        {
                            // The shifted frame is clamped at 0. For example, a block at 10 copied
                            // with an offset of -15 starts at 0.
                            int nOffsetAction = (int)actionValue.Value + e.FrameOffset;
                            if (nOffsetAction < 0)
                            {
                                nOffsetAction = 0;
                            }
                            actParam.listValue.Remove(actionValue);
                            actionValue.Value = nOffsetAction;
                            actParam.listValue.Add(actionValue);
                        }

                        PlotDataManager.Instance.AddAction(_TargetElement.ID, actParam.actionType, actParam.listValue, false, null, true);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::AfterNodeCopied:" + ex.Message;
                MessageBox.Show(strMsg);
            }

            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Both nodes must be present; the split is then turned into plot data by OnSplitAnimation,
        /// and failures are shown in a message box.
        /// </summary>
        private void AfterNodeSplited(object sender, NodeElementSplitEventArgs e)
        {
            if (e.OriginNode == null || e.NewNode == null)
            {
                return;
            }

            try
            {
                OnSplitAnimation(e);
            }
            catch (Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::AfterNodeSplited :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Raised before the control removes a group's blocks, so OnAfterNodeRemoved keeps their
        /// actions; lowered again in OnAfterSequenceGroupRemoved.
        /// </summary>
        private void OnBeforeSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
        {
            this.m_bDisableActionRemove = true;
        }
        /// <summary>
        /// Forgets the removed row. Unless m_bDisableElementRemove is raised, it also removes the
        /// element's animation group from the plot data. m_bDisableActionRemove is lowered at the
        /// end even when Data holds no ElementTag.
        /// </summary>
        private void OnAfterSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
        {
            if (e.SequenceGroupElement == null)
            {
                return;
            }

            if (e.SequenceGroupElement.Data is ElementTag)
            {
                ElementTag tag = (ElementTag)e.SequenceGroupElement.Data;
                this.m_mapElement_Group.Remove(tag.elementID);
                if (!m_bDisableElementRemove)
                {
                    PlotDataManager.Instance.RemoveElementAniGroup(tag.elementID);
                }
            }
            this.m_bDisableActionRemove = false;
        }
        /// <summary>
        /// A group row renamed on the control becomes the text of its movie object; elements or
        /// objects that no longer resolve are left alone.
        /// </summary>
        private void OnSequenceGroupNameChanged(object sender, SequenceGroupElementEventArgs e)
        {
            if (e.SequenceGroupElement == null)
            {
                return;
            }

            if (e.SequenceGroupElement.Data is ElementTag)
            {
                ElementTag tag = (ElementTag)e.SequenceGroupElement.Data;
                string strName = e.SequenceGroupElement.Name;
                KElement _Element = PlotDataManager.Instance.PlotData.GetElement(tag.elementID);
                if (_Element != null && _Element.MovieObject != null)
                {
                    PlotDataManager.Instance.ChangeObjectValue(this, _Element.MovieObject.ID, EnumPropertyType.EPT_TEXT, strName, true);
                }
            }
        }
        /// <summary>
        /// New rows are labelled from their type ID through GetSequenceName.
        /// </summary>
        private void OnSequenceAdded(object sender, SequenceElementEventArgs e)
        {
            if (e.SequenceElement == null)
            {
                return;
            }

            e.SequenceElement.Name = GetSequenceName((EnumActionType)e.SequenceElement.TypeID);
        }
        /// <summary>
        /// A history group is opened only when the row still has blocks, so their individual
        /// removals undo as one step.
        /// </summary>
        private void OnBeforeSequenceRemoved(object sender, SequenceElementEventArgs e)
        {
            if (e.SequenceElement.NodeCount > 0)
            {
                //一次删除多个时
                KHistoryManager.Instance.BeginGroup("删除动作块组");
            }
        }
        /// <summary>
        /// Paired with OnBeforeSequenceRemoved, which opens a group only when the row had blocks.
        /// </summary>
        private void OnAfterSequenceRemoved(object sender, SequenceElementEventArgs e)
        {
            KHistoryManager.Instance.EndGroup();
        }
        private void OnAfterFrameControlerAdded(object sender, FrameControlerEventArgs e)
        {
        }
        /// <summary>
        /// Deletes the keys behind removed keyframe markers, grouping the marker frames by the
        /// block they came from. Each per-action removal is made without its own history entry,
        /// inside one shared group. It returns early while markers are being rebuilt, which is the
        /// only time this panel clears markers itself.
        /// </summary>
        private void OnAfterFrameControlerRemoved(object sender, FrameControlerGroupEventArgs e)
        {
            if (m_bDisableActionFrameKeyer)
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
            foreach (KeyValuePair<int, List<FrameControler>> item in e.FrameControlerDic)
            {
                int nodeId = item.Key;
                NodeElement nodeElement = this.aniTimeShaftControl.GetNodeElement(nodeId);
                if (nodeElement != null)
                {
                    List<int> listFrame = new List<int>();
                    foreach (FrameControler controler in item.Value)
                    {
                        listFrame.Add(controler.CurrentFrame);
                    }
                    if (listFrame.Count > 0)
                    {
                        _RemoveFrameKey(nodeElement, listFrame, false);
                    }
                }
            }
            KHistoryManager.Instance.EndGroup();
        }
        /// <summary>
        /// Moves timeline keys to match dragged keyframe markers. Keys are grouped by shift,
        /// mapping each offset to the old frames it applies to. When a block's left edge was
        /// dragged, every marker is rebased by the block's begin shift. For example, a block moved
        /// from 100 to 90 gives offset 10 and a marker at 120 is recorded as old frame 110.
        /// Otherwise only moved markers count: 50 to 55 records old frame 50 under offset 5.
        /// </summary>
        private void OnAfterFrameControlerMoved(object sender, FrameControlerGroupEventArgs e)
        {
            if (e.FrameControlerDic == null)
            {
                return;
            }
            if (e.FrameControlerDic.Count == 0)
            {
                return;
            }

            KHistoryManager.Instance.BeginGroup("移动关键帧");
            foreach (KeyValuePair<int, List<FrameControler>> item in e.FrameControlerDic)
            {
                int nodeId = item.Key;
                NodeElement nodeElement = this.aniTimeShaftControl.GetNodeElement(nodeId);
                if (nodeElement != null)
                {

                    Dictionary<int, List<int>> mapOffsetFrame = new Dictionary<int, List<int>>();
                    foreach (FrameControler controler in item.Value)
                    {
                        int nOldFrame = controler.FrameBeforeMove;
                        int nCurFrame = controler.CurrentFrame;


                        if (nodeElement.AdjustDirection == Direction.Left)
                        {
                            int nNodeElementFrameOffset = nodeElement.BeginFrameBeforeMove - nodeElement.BeginFrame;
                            nOldFrame -= nNodeElementFrameOffset;
                            nCurFrame -= nNodeElementFrameOffset;
                            if (!mapOffsetFrame.ContainsKey(nNodeElementFrameOffset))
                            {
                                List<int> listOldFrame = new List<int>();
                                mapOffsetFrame.Add(nNodeElementFrameOffset, listOldFrame);
                            }
                            mapOffsetFrame[nNodeElementFrameOffset].Add(nOldFrame);
                        }
                        else
                        {
                            if (nOldFrame != nCurFrame)
                            {
                                int nOffset = nCurFrame - nOldFrame;
                                if (!mapOffsetFrame.ContainsKey(nOffset))
                                {
                                    List<int> listOldFrame = new List<int>();
                                    mapOffsetFrame.Add(nOffset, listOldFrame);
                                }
                                mapOffsetFrame[nOffset].Add(nOldFrame);
                            }
                        }
                    }

                    if (mapOffsetFrame.Count > 0)
                    {
                        // History is disabled per call because the whole move already sits inside
                        // one history group.
                        _MoveFrameKey(nodeElement, mapOffsetFrame, false);
                    }
                }
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Turns a split block into a second action. The original action is shortened to its
        /// remaining span, and a copy of its values starts at the new block with adjusted length,
        /// name, playback start, play type and speed. With OperateType 1 the user also picks a new
        /// speed. Only the five animation action types are handled, and the new action's ID is
        /// linked to the new block here.
        /// </summary>
        private void OnSplitAnimation(NodeElementSplitEventArgs e)
        {
            if (e.OriginNode.Data is uint == false)
            {
                return;
            }

            e.NewNode.CanSplit = true;

            uint actionId = (uint)e.OriginNode.Data;
            KAction _Action = PlotDataManager.Instance.PlotData.GetAction(actionId);
            if (_Action == null)
            {
                return;
            }
            if ((_Action.Type != EnumActionType.EAT_ActorAnimation)
                && (_Action.Type != EnumActionType.EAT_PlayerAnimation)
                && (_Action.Type != EnumActionType.EAT_SplitAnimation)
                && (_Action.Type != EnumActionType.EAT_FaceMotion)
                && (_Action.Type != EnumActionType.EAT_NewFaceAnimation))
            {
                return;
            }

            // Span of the original block after the split, used both as its new length and to work
            // out how far the animation had played.
            int nOrigFrameCount = e.OriginNode.EndFrame - e.OriginNode.BeginFrame;
            float fLen = (float)_Action[EnumPropertyType.EPT_ActionLength];
            float fOrigPlaySpeed = (float)_Action[EnumPropertyType.EPT_Action_Animation_PlaySpeed];
            float fAniLen = (float)_Action[EnumPropertyType.EPT_Action_Animation_AniLength];
            int fAniStartPos = (int)_Action[EnumPropertyType.EPT_Action_Animation_StartPos];

            float fNewPlaySpeed = fOrigPlaySpeed;


            // Without a speed change, the new action simply takes the new block's length.
            float fNewFrameCount = e.NewNode.EndFrame - e.NewNode.BeginFrame; // 计算Node的显示长度
            if (e.OperateType == 1)
            {
                Property.SliderForm sf = new Property.SliderForm();
                sf.FloatSupport = true;
                sf.Value = fOrigPlaySpeed;
                sf.Step = 0.1f;
                sf.SetBound(0, 10);
                sf.UpdateUI();
                sf.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                sf.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y - 30);
                sf.ShowDialog();

                fNewPlaySpeed = sf.Value;
                if (fNewPlaySpeed <= 0)
                {
                    fNewPlaySpeed = fOrigPlaySpeed;
                }

                // Computed from the length before the original is shortened. For example, length
                // 100 with 40 frames kept on the first block gives 0.6. At new speed 2 from speed
                // 1 the remainder becomes round(1 × 100 ÷ 2 × 0.6) = 30 frames.
                float fPercentage = (1 - (nOrigFrameCount / fLen));
                fNewFrameCount = (fOrigPlaySpeed * fLen) / fNewPlaySpeed;

                // 变速分离后保持原有动作的播放进度
                fNewFrameCount = (float)Math.Round(fNewFrameCount * fPercentage);
            }

            PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionLength, (float)nOrigFrameCount, true,false);


            KElement _Element = PlotDataManager.Instance.PlotData.GetElementByObjectId(_Action.ObjectID);

            List<KValue> listValue = new List<KValue>();
            foreach (KValue v in _Action.Values)
            {
                object newValue = v.Value;
                switch (v.Type)
                {
                    case EnumPropertyType.EPT_ActionStartFrame:
                        {
                            newValue = e.NewNode.BeginFrame;
                            break;
                        }
                    case EnumPropertyType.EPT_ActionLength:
                        {
                            newValue = fNewFrameCount;
                            break;
                        }
                    case EnumPropertyType.EPT_TEXT:
                        {
                            string actionName = (string)_Action[EnumPropertyType.EPT_TEXT] + "_Splited";
                            newValue = actionName;
                            e.NewNode.Name = actionName;

                            break;
                        }
                    case EnumPropertyType.EPT_Action_Animation_StartPos:
                        {//修改正常分离时，新Action的播放起始位置
                            // The played frames (kept span × speed) are turned into a time offset
                            // by dividing by FrameRate and multiplying by 1000, then wrapped by
                            // AniLen. For example, 40 frames at speed 1 and 30 fps give 1333, plus
                            // a start of 0, modulo 5000, which is 1333.
                            float nFramePersent = nOrigFrameCount / fLen;
                            float fps = PlotDataManager.Instance.PlotData.FrameRate;
                            float ppp = nFramePersent * fLen * fOrigPlaySpeed;
                            float frameCount = ppp / fps * 1000f;

                            int aa = fAniStartPos + (int)frameCount;
                            aa = aa % (int)fAniLen;
                            newValue = aa;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_Animation_PlayType:
                        {
                            newValue = 2; //动作loop类型
                            break;
                        }
                    case EnumPropertyType.EPT_Action_Animation_PlaySpeed:
                        {
                            newValue = fNewPlaySpeed;
                            break;
                        }
                }
                listValue.Add(new KValue(v.Type, newValue));
            }

            // Passing this as the sender means no ActionAdded echo builds a block here; the
            // split's new node is reused and registered below instead.
            KAction action = PlotDataManager.Instance.AddAction(
                _Element.ID,
                _Action.Type,
                listValue,
                false,
                this,
                true);
            e.NewNode.Data = action.ID;
            e.NewNode.SetSize((int)fNewFrameCount);

            m_mapAction_Node.Add(action.ID, e.NewNode.ID);
        }

        /// <summary>
        /// Creates an action of actionType on a group row's element at nFrame. A dialog collects
        /// type-specific values first, and cancelling most of them returns without adding anything.
        /// The name gets a per-element index and the start frame is appended. The block is then
        /// added through AddActionNode, since AddAction passes this as sender. This overload also
        /// handles EAT_TrackCLK and camera binding, which the row overload below does not.
        /// </summary>
        private void AddActionToElement(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, int nFrame)
        {
            try
            {
                KAction action = null;
                ElementTag tag = (ElementTag)sequenceGroupElement.Data;

                string strText = Helper.GetActionPrefix(actionType);
                List<KValue> listKValue = new List<KValue>();

                switch (actionType)
                {
                    case EnumActionType.EAT_ActorAnimation:
                        {
                            string strFileName = string.Empty;
                            // The chosen animation file decides both the resource value and the
                            // initial length, taken from the file's frame count.
                            if (!ActionDialog.ShowAnimationDialog(tag.elementID, out strFileName, false))
                            {
                                return;
                            }

                            float fFrameCount = CommandHelper.GetAnimationFrameLength(strFileName);
                            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFileName));
                            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fFrameCount));
                            strText = strText + "_" + System.IO.Path.GetFileNameWithoutExtension(strFileName);
                        }
                        break;
                    case EnumActionType.EAT_SplitAnimation:
                        {
                            // Split animations need an element that supports upper and lower body
                            // animation; otherwise the user is told and nothing is added.
                            if (!ActionDialog.IsCanSplitAni(tag.elementID))
                            {
                                MessageBox.Show("角色不支持上下半身动作！无法添加动作");
                                return;
                            }
                            string strFileName = string.Empty;
                            if (!ActionDialog.ShowAnimationDialog(tag.elementID, out strFileName, false))
                            {
                                return;
                            }

                            float fFrameCount = CommandHelper.GetAnimationFrameLength(strFileName);
                            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFileName));
                            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fFrameCount));
                            strText = strText + "_" + System.IO.Path.GetFileNameWithoutExtension(strFileName);
                        }
                        break;
                    case EnumActionType.EAT_Track:
                    case EnumActionType.EAT_TrackCLK:
                        {
                            uint uTrackElementID = uint.MaxValue;
                            if (!ActionDialog.ShowTrackDialog(out uTrackElementID))
                            {
                                return;
                            }

                            // The track element ID is stored as an int, and its text, or "_Null"
                            // when missing, is added to the name.
                            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Track_DataTrackID, (int)uTrackElementID));
                            KElement _Element = PlotDataManager.Instance.PlotData.GetElement(uTrackElementID);
                            if (_Element != null)
                            {
                                strText = strText + "_" + _Element.MovieObject.Text;
                            }
                            else
                            {
                                strText = strText + "_Null";
                            }
                        }
                        break;
                    case EnumActionType.EAT_Bind:
                        {
                            if (!ActionDialog.ShowBindDialog(tag.elementID, ref listKValue, ref strText))
                            {
                                return;
                            }
                        }
                        break;
                    case EnumActionType.EAT_BindTo:
                        {
                            if (!ActionDialog.ShowBindToDialog(tag.elementID, ref listKValue, ref strText))
                            {
                                return;
                            }

                        }
                        break;
                    case EnumActionType.EAT_CameraBind:
                        {
                            if (!ActionDialog.ShowCameraBindDialog(tag.elementID, ref listKValue, ref strText))
                            {
                                return;
                            }

                        }
                        break;
                    case EnumActionType.EAT_CameraActive:
                        {
                            KObjSelectPanel selCameraPanel = new KObjSelectPanel();
                            selCameraPanel.EnableSelected(EnumObjectType.MOT_CAMERA, true);
                            selCameraPanel.InitList(null);
                            selCameraPanel.Text = "镜头选择";
                            selCameraPanel.StartPosition = FormStartPosition.Manual;
                            Point point = Control.MousePosition;
                            selCameraPanel.Location = point;
                            // If the camera dialog is not confirmed, the action is still created,
                            // only without the camera ID and the length of 1.
                            if (selCameraPanel.ShowDialog() == DialogResult.OK)
                            {
                                int nActiveCameraElementID = (int)selCameraPanel.SelectElementID;
                                listKValue.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, nActiveCameraElementID));
                                listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1f));
                            }
                        }
                        break;
                    case EnumActionType.EAT_GlobalSFX:
                        {

                        }
                        break;
                    case EnumActionType.EAT_Music:
                        {
                            OpenFileDialog importFileDlg = new OpenFileDialog();
                            importFileDlg.Filter = "";
                            importFileDlg.Multiselect = false;
                            importFileDlg.InitialDirectory = EditorLayer.SourcesDir;
                            importFileDlg.FileName = "";
                            if (importFileDlg.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }

                            if (importFileDlg.FileName == "")
                            {
                                return;
                            }
                            strText = strText + "_" + FileHelper.GetFileNameNoExt(importFileDlg.FileName);
                            // The music path is stored relative to EditorLayer.RootDir, with a
                            // starting length of 4 frames.
                            string strRelativePath = FileHelper.GetRelativePath(EditorLayer.RootDir, importFileDlg.FileName);
                            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Music_FileName, strRelativePath));
                            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 4f));
                        }
                        break;
                    case EnumActionType.EAT_Script:
                        {

                        }
                        break;
                    case EnumActionType.EAT_DynamicWeather:
                        {
                            strText = strText + "_雨雪";
                        }
                        break;
                    case EnumActionType.EAT_EnvDirectionalLight:
                        {
                            strText = strText + "_镜头方向光";
                        }
                        break;
                    default:
                        break;
                }

                // Adds a per-element index to the name so repeated actions on one element get
                // distinct texts.
                strText = Helper.ActionTextAppendIndex(strText, tag.elementID);
                listKValue.Add(new KValue(EnumPropertyType.EPT_TEXT, strText));
                listKValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));

                action = PlotDataManager.Instance.AddAction(tag.elementID, actionType, listKValue, false, this, true);
                AddActionNode(sequenceGroupElement, action);
            }
            catch (System.Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::AddActionToElement :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }

        /// <summary>
        /// Same as the group overload but places the block on the given row through
        /// AddActionNodeToSequence. It also gives EAT_Visible a length of 1 and has no EAT_TrackCLK
        /// or camera-binding case. Cancelled dialogs return without adding anything.
        /// </summary>
        private void AddActionToElement(SequenceElement sequenceElement, EnumActionType actionType, int nFrame)
        {
            try
            {
                KAction action = null;
                ElementTag tag = (ElementTag)sequenceElement.SequenceGroupElement.Data;

                List<KValue> listKValue = new List<KValue>();
                string strText = Helper.GetActionPrefix(actionType);
            
                switch (actionType)
                {
                    case EnumActionType.EAT_ActorAnimation:
                        {
                            string strFileName = string.Empty;
                            if (!ActionDialog.ShowAnimationDialog(tag.elementID, out strFileName, false))
                            {
                                return;
                            }

                            float fFrameCount = CommandHelper.GetAnimationFrameLength(strFileName);
                            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFileName));
                            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fFrameCount));
                            strText = strText + "_" + System.IO.Path.GetFileNameWithoutExtension(strFileName);
                        }
                        break;
                    case EnumActionType.EAT_SplitAnimation:
                        {

                            if (!ActionDialog.IsCanSplitAni(tag.elementID))
                            {
                                MessageBox.Show("角色不支持上下半身动作！无法添加动作");
                                return;
                            }
                            string strFileName = string.Empty;
                            
                            if (!ActionDialog.ShowAnimationDialog(tag.elementID, out strFileName, false))
                            {
                                return;
                            }

                            float fFrameCount = CommandHelper.GetAnimationFrameLength(strFileName);
                            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFileName));
                            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fFrameCount));
                            strText = strText + "_" + System.IO.Path.GetFileNameWithoutExtension(strFileName);
                        }
                        break;
                    case EnumActionType.EAT_Track:
                        {
                            uint uTrackElementID = uint.MaxValue;
                            if (!ActionDialog.ShowTrackDialog(out uTrackElementID))
                            {
                                return;
                            }

                            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Track_DataTrackID,(int)uTrackElementID));
                            KElement _Element = PlotDataManager.Instance.PlotData.GetElement(uTrackElementID);
                            if (_Element != null)
                            {
                                strText = strText + "_" + _Element.MovieObject.Text;
                            }
                            else
                            {
                                strText = strText + "_Null";
                            }
                        }
                        break;
                    case EnumActionType.EAT_Bind:
                        {
                            if (!ActionDialog.ShowBindDialog(tag.elementID, ref listKValue, ref strText))
                            {
                                return;
                            }
                        }
                        break;
                    case EnumActionType.EAT_BindTo:
                        {
                            if (!ActionDialog.ShowBindToDialog(tag.elementID, ref listKValue, ref strText))
                            {
                                return;
                            }
                        }
                        break;
                    case EnumActionType.EAT_CameraActive:
                        {
                            KObjSelectPanel selCameraPanel = new KObjSelectPanel();
                            selCameraPanel.EnableSelected(EnumObjectType.MOT_CAMERA, true);
                            selCameraPanel.InitList(null);
                            selCameraPanel.Text = "镜头选择";
                            selCameraPanel.StartPosition = FormStartPosition.Manual;
                            Point point = Control.MousePosition;
                            selCameraPanel.Location = point;
                            if (selCameraPanel.ShowDialog() == DialogResult.OK)
                            {
                                int nActiveCameraElementID = (int)selCameraPanel.SelectElementID;
                                listKValue.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, nActiveCameraElementID));
                                listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1f));
                            }
                        }
                        break;
                    case EnumActionType.EAT_GlobalSFX:
                        {
                        }
                        break;
                    case EnumActionType.EAT_Music:
                        {
                            OpenFileDialog importFileDlg = new OpenFileDialog();
                            importFileDlg.Filter = "";
                            importFileDlg.Multiselect = false;
                            importFileDlg.InitialDirectory = EditorLayer.SourcesDir;
                            importFileDlg.FileName = "";
                            if (importFileDlg.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }

                            if (importFileDlg.FileName == "")
                            {
                                return;
                            }
                            strText = strText + "_" + FileHelper.GetFileNameNoExt(importFileDlg.FileName);
                            string strRelativePath = FileHelper.GetRelativePath(EditorLayer.RootDir, importFileDlg.FileName);
                            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Music_FileName, strRelativePath));
                            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 4f));
                        }
                        break;
                    case EnumActionType.EAT_Script:
                        {

                        }
                        break;
                    case EnumActionType.EAT_DynamicWeather:
                        {
                            strText = strText + "_雨雪";
                        }
                        break;
                    case EnumActionType.EAT_Visible:
                        {
                            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1f));
                        }
                        break;
                    case EnumActionType.EAT_EnvDirectionalLight:
                        {
                            strText = strText + "_镜头方向光";
                        }
                        break;
                    case EnumActionType.EAT_SubTitles:
                        {
                        }
                        break;
                    case EnumActionType.EAT_BoneAni:
                        {
                        }
                        break;
                    default:
                        break;
                }

                strText = Helper.ActionTextAppendIndex(strText, tag.elementID);
                listKValue.Add(new KValue(EnumPropertyType.EPT_TEXT, strText));
                listKValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));

                action = PlotDataManager.Instance.AddAction(tag.elementID, actionType, listKValue, false, this, true);
                // If this row's type differs from actionType, the action still exists in plot data
                // but no block is placed here.
                AddActionNodeToSequence(sequenceElement.ID, action);
            }
            catch (System.Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::AddActionToElement :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }


        /// <summary>
        /// Returns the group's rows of one action type in the control's sorted order; AddActionNode
        /// uses the first.
        /// </summary>
        private List<SequenceElement> GetSequenceElement(SequenceGroupElement groupElement, EnumActionType eType)
        {
            List<SequenceElement> lstSE = new List<SequenceElement>();
            List<SequenceElement> list = groupElement.GetSortedSequenceElementGroup();
            foreach (SequenceElement e in list)
            {
                if (e.TypeID == (int)eType)
                {
                    lstSE.Add(e);
                }
            }
            return lstSE;
        }

        /// <summary>
        /// Row menu entry; the row's type ID becomes the action type, and the block is placed at
        /// the last clicked frame.
        /// </summary>
        private void SequenceMenuItemClickedAddAction(SequenceElement sequenceElement)
        {
            if (sequenceElement == null)
            {
                return;
            }
            EnumActionType actionType = (EnumActionType)sequenceElement.TypeID;
            AddActionToElement(sequenceElement, actionType, AnimationTimeShaft.LastSelectedFrame);
        }

        /// <summary>
        /// Shows only groups whose element has the given object type and switches off the "selected
        /// only" mode.
        /// </summary>
        public void SetSequenceGroupVisible(EnumObjectType objType)
        {
            this.m_bOnlyShowSelected = false;
            foreach (int groupId in this.m_mapElement_Group.Values)
            {
                SequenceGroupElement sequenceGroup = AnimationTimeShaft.GetSequenceGroupElement(groupId);
                if (sequenceGroup == null)
                    continue;
                ElementTag eTag = (ElementTag)sequenceGroup.Data;

                bool bVisible = (eTag.objectType == objType);
                sequenceGroup.Visible = bVisible;
            }
        }
        /// <summary>
        /// Shows or hides every group row at once and switches off the "selected only" mode.
        /// </summary>
        public void AllSequenceGroupVisible(bool bVisible)
        {
            this.m_bOnlyShowSelected = false;
            foreach (int groupId in this.m_mapElement_Group.Values)
            {
                SequenceGroupElement sequenceGroup = AnimationTimeShaft.GetSequenceGroupElement(groupId);
                if (sequenceGroup == null)
                    continue;
                sequenceGroup.Visible = bVisible;
            }
        }
        /// <summary>
        /// true shows only rows of selected elements, false shows only the unselected ones. With no
        /// selection yet, true hides every row and false shows every row. It turns on the mode that
        /// OnElementsSelected reapplies.
        /// </summary>
        public void SelectedSequenceGroupVisible(bool bVisible)
        {
            this.m_bOnlyShowSelected = true;
            foreach (int groupId in this.m_mapElement_Group.Values)
            {
                SequenceGroupElement sequenceGroup = AnimationTimeShaft.GetSequenceGroupElement(groupId);
                if (sequenceGroup == null)
                    continue;

                bool bDoSelected = false;
                ElementTag eTag = (ElementTag)sequenceGroup.Data;
                if (this.m_listSelectedElements != null)
                {
                    bDoSelected = this.m_listSelectedElements.Contains(eTag.elementID);
                }
                if (!bVisible)
                {
                    bDoSelected = !bDoSelected;
                }
                sequenceGroup.Visible = bDoSelected;
            }
        }

        /// <summary>
        /// Both speed entries are hidden first and shown again only when exactly one block is
        /// selected and its action is one of the five animation types, the same set
        /// OnSplitAnimation accepts.
        /// </summary>
        private void UpdateNodeMenuItemVisibleBySelectedEvent(object sender, NodeElementGroupEventArgs e)
        { 

            //检查目前选择的动作块，来确定右键菜单某些菜单项是否被显示
            //初始化各菜单项 

            AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SplitAniSpeed, false);
            AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SetAniSpeed, false);

            if (e == null)
            {
                return;
            }
            if (e.NodeElementGroup.Count != 1)
            {
                //当前没有选中需要处理的操作块
                return;
            }

            NodeElement nodeElement = e.NodeElementGroup[0];
            if (nodeElement.Data == null)
            {
                return;
            }

            KAction action = PlotDataManager.Instance.PlotData.GetAction((uint)nodeElement.Data);
            if (action == null)
            {
                return;
            }

            if ((action.Type != EnumActionType.EAT_ActorAnimation)
            && (action.Type != EnumActionType.EAT_PlayerAnimation)
            && (action.Type != EnumActionType.EAT_SplitAnimation)
            && (action.Type != EnumActionType.EAT_FaceMotion)
            && (action.Type != EnumActionType.EAT_NewFaceAnimation))
            {
                return;
            }

            AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SplitAniSpeed, true);
            AnimationTimeShaft.UpdateNodeMenuItemVisible(m_cstrMenuItem_SetAniSpeed, true);
        }


        /// <summary>
        /// 设置时间轴控件最大帧
        /// </summary>
        /// <param name="nFrame"></param>
        private void SetAnimationTimeShaftMaxFrmae(int nFrame)
        {
            // The range grows only when a block ends past it, with five frames of margin. For
            // example, MaxFrame 200 and an end at 210 gives 215, while an end at 200 changes
            // nothing.
            if (nFrame > this.AnimationTimeShaft.MaxFrame)
            {
                this.AnimationTimeShaft.MaxFrame = nFrame + 5;
            }
        }

        /// <summary>
        /// Wraps a Lua file in a script action. A negative frame falls back to the current
        /// TimeShaft, and the name comes from the script's name plus a per-element index. No length
        /// is set here, and the action ID slot is uint.MaxValue.
        /// </summary>
        private ActionParam LoadScript(uint elementId, string strFileName, int nFrame)
        {
            if (nFrame < 0)
            {
                nFrame = (int)PlotDataManager.Instance.TimeShaft;
            }
            KScript _Script = new KScript();
            _Script.AttchLuaFile(strFileName);
            string strText = Helper.GetActionPrefix(EnumActionType.EAT_Script);
            string strName = strText + "_" + System.IO.Path.GetFileNameWithoutExtension(_Script.Name);
            strName = Helper.ActionTextAppendIndex(strName, elementId);

            List<KValue> listKValue = new List<KValue>();
            listKValue.Add(new KValue(EnumPropertyType.EPT_TEXT, strName));
            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));
            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Script_Param, _Script));

            ActionParam actionParam = new ActionParam(elementId, uint.MaxValue, EnumActionType.EAT_Script, false, listKValue);
            return actionParam;
        }

        /// <summary>
        /// Reads a .track file into a keyed transform timeline starting at nFrame, using the
        /// current TimeShaft when nFrame is negative. The action length is the track's MaxFrame,
        /// and the timeline is cloned so the stored value does not share the loader's object.
        /// </summary>
        private ActionParam LoadTrackBy3DMaxData(uint elementId, string strFileName, int nFrame)
        {
            if (nFrame < 0)
            {
                nFrame = (int)PlotDataManager.Instance.TimeShaft;
            }

            KMaxKeyTrack _Track = new KMaxKeyTrack();

            _Track.LoadData(strFileName, nFrame);


            string strText = Helper.GetActionPrefix(EnumActionType.EAT_KeyTrack);
            string strName = strText;

            strName = Helper.ActionTextAppendIndex(strName, elementId);

            List<KValue> listKValue = new List<KValue>();
            listKValue.Add(new KValue(EnumPropertyType.EPT_TEXT, strName));
            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));
            listKValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, (float)_Track.MaxFrame));
            listKValue.Add(new KValue(EnumPropertyType.EPT_Action_Track_TransTimeLine, _Track.timeLineTrans.Clone()));


            ActionParam actionParam = new ActionParam(elementId, uint.MaxValue, EnumActionType.EAT_KeyTrack, false, listKValue);
            return actionParam;
        }

        /// <summary>
        /// 添加关键帧
        /// </summary>
        /// <param name="nodeElement"></param>
        /// <returns></returns>
        public bool SetFrameKey(NodeElement nodeElement)
        {

            // Public entry that keys the block's action at the control's current frame. A marker
            // is added to the block only when the keyer reports success. A null block, or the
            // keyer flag being raised, returns false.
            bool bActionFrameKeyer = false;
            if (nodeElement == null)
            {
                return false;
            }
            if (this.m_bDisableActionFrameKeyer)
            {
                return false;
            }

            uint actionID = (uint)nodeElement.Data;
            KAction _Action = PlotDataManager.Instance.PlotData.GetAction(actionID);
            bActionFrameKeyer =
                m_ActionFrameKeyer.SetFrameKey(
                _Action,
                this.AnimationTimeShaft.TimeShaftFrame);
            if (bActionFrameKeyer)
            {
                nodeElement.AddFrameControler(this.AnimationTimeShaft.TimeShaftFrame);
            }

            return bActionFrameKeyer;
        }
        /// <summary>
        /// Forwards an offset map built by OnAfterFrameControlerMoved to the keyer; the same null
        /// and flag checks as SetFrameKey apply.
        /// </summary>
        private bool _MoveFrameKey(
            NodeElement nodeElement,
            Dictionary<int, List<int>> mapOffsetFrame,
            bool bEnableHistory)
        {
            bool bActionFrameKeyer = false;
            if (nodeElement == null)
            {
                return false;
            }
            if (this.m_bDisableActionFrameKeyer)
            {
                return false;
            }

            uint actionID = (uint)nodeElement.Data;
            KAction _Action = PlotDataManager.Instance.PlotData.GetAction(actionID);
            bActionFrameKeyer = m_ActionFrameKeyer.MoveFrameKey(
                _Action,
                mapOffsetFrame,
                bEnableHistory);
            return bActionFrameKeyer;
        }
        /// <summary>
        /// Forwards marker frames to the keyer for deletion. The frames are absolute timeline
        /// positions exactly as the markers report them.
        /// </summary>
        private bool _RemoveFrameKey(NodeElement nodeElement, List<int> listFrame, bool bEnableHistory)
        {
            bool bActionFrameKeyer = false;
            if (nodeElement == null)
            {
                return false;
            }
            if (this.m_bDisableActionFrameKeyer)
            {
                return false;
            }

            uint actionID = (uint)nodeElement.Data;
            KAction _Action = PlotDataManager.Instance.PlotData.GetAction(actionID);
            bActionFrameKeyer = m_ActionFrameKeyer.RemoveFrameKey(_Action, listFrame, bEnableHistory);
            return bActionFrameKeyer;
        }

        /// <summary>
        /// Draws a marker for every distinct key frame across all of the action's timelines. Keys
        /// are relative to the action, so each is offset by StartFrame. For example, start 100 with
        /// keys {0, 10} and {10, 25} gives markers at 100, 110 and 125. Failures are shown in a
        /// message box.
        /// </summary>
        private void _AddControlerToNode(NodeElement nodeElement, KAction action)
        {
            try
            {
                List<int> listFrame = new List<int>();
                int nodeStartFrame = action.StartFrame;
               Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> curveMap = action.GetTimeLines();
               List<int> listTimeLineKeys;
                foreach (TimeLine.KTimeLineBase timeLine in curveMap.Values)
                {
                    listTimeLineKeys = timeLine.GetAllKeyFrame();
                    foreach (int key in listTimeLineKeys)
                    {
                        if (!listFrame.Contains(key))
                        {
                            listFrame.Add(key);
                        }
                    }
                }

                foreach (int controllerFrame in listFrame)
                {
                    nodeElement.AddFrameControler(nodeStartFrame + controllerFrame);
                }
            }
            catch (System.Exception ex)
            {
                string strMsg = "AnimationTimeShaftPanel::AddControlerToNode :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Returns the element's first EAT_ActionGroup action, or null when there is none or the
        /// element is null.
        /// </summary>
        private KAction GetActionGroup(KElement _Element)
        {
            if (_Element == null)
            {
                return null;
            }
            KAction[] allActions = _Element.Actions;
            foreach (KAction action in allActions)
            {
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {
                    return (action);
                }
            }
            return null;
        }

        /// <summary>
        /// Adds up the start frames of this group action and of each parent's group action up to
        /// the root, recursing once per level. It stops early at any parent without a group action.
        /// </summary>
        private int GetStartFrameInWorldTime(KAction Action)
        {
            int StartFrame = (int)Action[EnumPropertyType.EPT_ActionStartFrame];
            KElement _CurElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(Action.ObjectID);
            if (_CurElement.ParentID != uint.MaxValue)
            {
                KElement _ParentElement = PlotDataManager.Instance.PlotData.GetElement(_CurElement.ParentID);
                KAction[] _ParentActions = _ParentElement.Actions;
                KAction _ParentActionGroup = null;
                foreach (KAction _ParentAction in _ParentActions)
                {
                    if (_ParentAction.Type == EnumActionType.EAT_ActionGroup)
                    {
                        _ParentActionGroup = _ParentAction;
                        break;
                    }
                }
                if (_ParentActionGroup == null)
                {
                    return StartFrame;
                }
                else
                {
                    return GetStartFrameInWorldTime(_ParentActionGroup) + StartFrame;
                }
            }
            else
            {
                return StartFrame;
            }
        }

        /// <summary>
        /// Moves the time cursor to the nearest visible keyframe before the current frame on the
        /// first selected block. Markers are sorted from last to first. For example, 10, 40 and 80
        /// with the cursor at 50 gives 40, while nothing earlier leaves the cursor where it is. No
        /// selection shows a message.
        /// </summary>
        public void GotoPreviousKeyFrame()
        {
            List<NodeElement> nodeSel = AnimationTimeShaft.GetSelectedNodeElementGroup();
            int nFrame = AnimationTimeShaft.TimeShaftFrame;
            if (nodeSel.Count > 0)
            {
                NodeElement n = nodeSel[0];
                if (n != null)
                {
                    List<FrameControler> list = n.GetAllVisibleFrameControler();
                    if (list.Count > 0)
                    {
                        list.Sort((a, b) => { return b.CurrentFrame - a.CurrentFrame; });
                        for (int i = 0; i < list.Count; ++i)
                        {
                            FrameControler frameCtrl = list[i];
                            if (frameCtrl.CurrentFrame < nFrame)
                            {
                                PlotDataManager.Instance.ChangeTimeShaft(null, frameCtrl.CurrentFrame, true);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("没有选中滑块！");
            }
        }

        /// <summary>
        /// Same as GotoPreviousKeyFrame in the other direction. Markers are sorted first to last,
        /// and the first one after the current frame is chosen: 10, 40, 80 with the cursor at 50
        /// gives 80.
        /// </summary>
        public void GotoNextKeyFrame()
        {
            List<NodeElement> nodeSel = AnimationTimeShaft.GetSelectedNodeElementGroup();
            int nFrame = AnimationTimeShaft.TimeShaftFrame;
            if (nodeSel.Count > 0)
            {
                NodeElement n = nodeSel[0];
                if (n != null)
                {
                    List<FrameControler> list = n.GetAllVisibleFrameControler();
                    if (list.Count > 0)
                    {
                        list.Sort((a, b) => { return a.CurrentFrame - b.CurrentFrame; });
                        for (int i = 0; i < list.Count; ++i)
                        {
                            FrameControler frameCtrl = list[i];
                            if (frameCtrl.CurrentFrame > nFrame)
                            {
                                PlotDataManager.Instance.ChangeTimeShaft(null, frameCtrl.CurrentFrame, true);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("没有选中滑块！");
            }
        }


        /// <summary>
        /// Also wired to the form's own MouseEnter in InitializeComponent, so entering either the
        /// form or the control marks this panel as focused.
        /// </summary>
        private void AnimationTimeShaftPanel_MouseEnter(object sender, EventArgs e)
        {
            EditorLayer.CurFocusFrm = this;
        }
        /// <summary>
        /// Only the control's MouseLeave is wired, so leaving it clears the focus form even while
        /// the pointer is still inside this form.
        /// </summary>
        private void aniTimeShaftControl_MouseLeave(object sender, EventArgs e)
        {
            EditorLayer.CurFocusFrm = null;
        }
        //获取鼠标进入当前窗口事件，判定当前事件焦点是否放到动作编辑器
        private void AnimationTimeShaftPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // A click also claims focus, covering cases where the pointer entered without a
            // MouseEnter reaching this panel.
            EditorLayer.CurFocusFrm = this;
        }
    }
}
