/*
 * Shows director objects on an animation time shaft: each director element gets a sequence group,
 * each action type gets a sequence row inside that group, and each action gets a node in its row.
 * The form registers with PlotDataManager as a view. UpdateView takes plot events raised elsewhere
 * and applies them to the time shaft, while the time-shaft handlers (move, resize, select, remove,
 * rename, frame change) push edits back into PlotDataManager with this form as sender. Two
 * dictionaries map element IDs to group IDs and action IDs to node IDs, and every later lookup
 * goes through them. FillList rebuilds the groups from ListElementAniGroup each time the form is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Type;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftWinFormControl;
using MovieEditor.CommonUtils;
using MovieEditor.DataLayer;
using MovieEditor.TaskManager;
using MovieEngineCLR;
using Color = System.Drawing.Color;


namespace MovieEditor
{

    public partial class BlendTimeShaftPanel : System.Windows.Forms.Form ,IView
    {
        /// <summary>
        /// A single instance is reused across calls to GetRandomColor, the only place it is read.
        /// </summary>
        Random m_Random = new Random();

        /// <summary>
        /// 人物ID -  Group  索引
        /// group id = tag.objectid
        /// </summary>
        private Dictionary<uint, int> m_mapElement_Group = new Dictionary<uint, int>();

        /// <summary>
        /// actionid - node 索引
        /// node id = tag.actionid
        /// </summary>
        private Dictionary<uint, int> m_mapAction_Node = new Dictionary<uint, int>();


        /// <summary>
        /// Exposes the embedded time shaft control; the constructor binds sequenceManageControl1 to
        /// this same control.
        /// </summary>
        public AnimationTimeShaftControl AnimationTimeShaft
        {
            get { return this.animationTimeShaftControl1; }
        }

        /// <summary>
        /// This frame is relative to the panel; animationTimeShaftControl_TimeShaftFrameChanged
        /// adds PlotDataManager.StartFrame to it before seeking.
        /// </summary>
        public int TimeShaftFrame
        {
            get { return this.animationTimeShaftControl1.TimeShaftFrame; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BlendTimeShaftPanel()
        {
            // Must run first, because the lines after it use the designer-created controls.
            InitializeComponent();// 界面构造初始化

            // From here on UpdateView receives plot broadcasts; BlendTimeShaftPanel_FormClosing
            // undoes this registration.
            PlotDataManager.Instance.AddView(this);   // 添加窗口View
            this.sequenceManageControl1.Bind(AnimationTimeShaft); // 绑定动画时间轴控件
            BindEvent();         // 绑定动作
        }

        #region 绑定事件

        /// <summary>
        /// Subscribes the handlers below to the two controls. It also registers a sequence
        /// context-menu item whose click passes the clicked sequence element to
        /// SequenceMenuItemClickedAddAction.
        /// </summary>
        void BindEvent()
        {
            this.sequenceManageControl1.OnAddNode += new EventHandler<SequenceGroupElementEventArgs>(animationSequenceManageControl_OnAddNode);
            this.animationTimeShaftControl1.SelectedSequenceGroupChanged += OnSelectedSequenceGroupChanged;
            this.animationTimeShaftControl1.SequenceGroupNameChanged += OnSequenceGroupNameChanged;
            this.animationTimeShaftControl1.AfterNodeMoved += OnAfterNodeMoved;
            this.animationTimeShaftControl1.AfterNodeResized += OnAfterNodeResized;
            this.animationTimeShaftControl1.AfterNodeSelected += OnAfterNodeSelected;
            this.animationTimeShaftControl1.AfterNodeRemoved += OnAfterNodeRemoved;
            this.animationTimeShaftControl1.TimeShaftFrameChanged += animationTimeShaftControl_TimeShaftFrameChanged;
            this.animationTimeShaftControl1.OnNodeDoubleClick += OnNodeElementDoubleClick;

            // 添加右键事件
            this.AnimationTimeShaft.AddSequenceMenuItem("添加action", SequenceMenuItemClickedAddAction);
        }

        #endregion 绑定事件

        #region IView接口

        /// <summary>
        /// 所有事件分发后调用的View显示更新接口函数
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Any exception from a handler is shown in a message box and does not reach the code
            // that broadcast the event.
            try
            {
                // Edits made by this panel are sent to PlotDataManager with this form as sender,
                // so they come back here and are dropped, since the time shaft already shows them.
                if (pSender == this)
                    return;

                switch (e.EventId)
                {
                    // These three ids are accepted and ignored; any id not listed also falls
                    // through the switch without effect.
                    case ViewEventId.FullScreen:
                    case ViewEventId.ExitFullScreen:
                    case ViewEventId.EditStateChanged:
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
                }
            }
            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::UpdateView :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
         }

        /// <summary>
        /// Param1 must be a KElement. Its group is removed if it is mapped, and each of its actions
        /// loses its entry in the action-to-node map.
        /// </summary>
        private void OnObjectRemoved(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KElement)
                {
                    KElement pElement = e.Param1 as KElement;

                    RemoveObjectSequenceGroup(pElement.ID);
                    foreach (KAction pAction in pElement.Actions)
                    {
                        m_mapAction_Node.Remove(pAction.ID);
                    }
                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnObjectRemoved :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// Param1 must be a KAction. The group is found from the action's object ID, so actions of
        /// objects that have no group on this panel are ignored.
        /// </summary>
        private void OnActionAdded(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KAction)
                {
                    KAction pAction = e.Param1 as KAction;
                    SequenceGroupElement pGroup = GetObjectSequenceGroupByObjectID(pAction.ObjectID);
                    if (pGroup != null)
                    {
                        // Finds or creates the row for the action's type, then adds the node;
                        // AddActionNodeToSequenceElement rejects a row whose type differs.
                        int nSequenceId = GetSequenceElementId(pGroup, pAction.Type);
                        AddActionNodeToSequenceElement(nSequenceId, pAction);
                    }
                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnActionAdded :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// The action ID is read from Param2 as an ActionParam, not from Param1; actions with no
        /// mapped node are ignored.
        /// </summary>
        private void OnActionRemoved(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ActionParam)
                {
                    ActionParam pParam = e.Param2 as ActionParam;
                    if (m_mapAction_Node.ContainsKey(pParam.actionId))
                    {
                        int nNodeId = m_mapAction_Node[pParam.actionId];
                        this.animationTimeShaftControl1.RemoveNodeElement(nNodeId);
                    }
                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnActionRemoved :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// Param2 must be a ValueChangedParam. For EIT_Action its id is an action ID resolved
        /// through m_mapAction_Node, and for EIT_Object it is an object ID; property types not
        /// listed are ignored.
        /// </summary>
        private void OnValueChanged(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ValueChangedParam)
                {
                    ValueChangedParam pParam = e.Param2 as ValueChangedParam;
                    if (pParam.instanceType == EnumInstanceType.EIT_Action)
                    {
                        NodeElement pPair = GetNodeElement(pParam.id);
                        if (pPair == null)
                        {
                            return;
                        }

                        switch (pParam.propertyType)
                        {
                            case EnumPropertyType.EPT_ActionLength:
                                // newValue must be a boxed float. It is unboxed as float, then
                                // truncated, then clamped to at least one frame: 2.7f gives 2, and
                                // 0.5f gives 0, which becomes 1.
                                int nLength = (int)(float)pParam.newValue;
                                if (nLength < 1)
                                {
                                    nLength = 1;
                                }
                                pPair.SetSize(nLength);
                                break;
                            case EnumPropertyType.EPT_ActionStartFrame:
                                // Here newValue is unboxed directly as int, so the start frame
                                // must arrive as a boxed int, not a float.
                                int nStartFrame = (int)pParam.newValue;
                                pPair.MoveTo(nStartFrame);
                                break;
                            case EnumPropertyType.EPT_TEXT:
                                string strText = (string)pParam.newValue;
                                pPair.Name = strText;
                                // Setting Name alone is followed by RefreshControl so the node
                                // redraws with the new text.
                                pPair.RefreshControl();
                                break;
                        }
                    }
                    else if (pParam.instanceType == EnumInstanceType.EIT_Object)
                    {
                        // Only text changes apply to object groups; the group keeps other object
                        // properties unchanged.
                        switch (pParam.propertyType)
                        {
                            case EnumPropertyType.EPT_TEXT:
                                SequenceGroupElement pGroup = GetObjectSequenceGroupByObjectID(pParam.id);
                                if (pGroup != null)
                                {
                                    string strText = (string)pParam.newValue;
                                    pGroup.Name = strText;
                                }
                                break;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnValueChanged :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// Param1 must be a boxed UInt32 element ID; payloads of any other type are ignored.
        /// </summary>
        private void OnElementAniGroupAdded(PlotEventArg e)
        {
            if (e.Param1 is UInt32)
            {
                uint elementId = (UInt32)e.Param1;
                AddDirector(elementId);
            }
        }

        /// <summary>
        /// Only elements whose MovieObject type is MOT_DIRECTOR get a group; an unknown ID or any
        /// other type returns without change.
        /// </summary>
        private void AddDirector(uint elementId)
        {
            KElement pElement = PlotDataManager.Instance.PlotData.GetElement(elementId);

            if (pElement == null)
                return;

            if (pElement.MovieObject.Type != EnumObjectType.MOT_DIRECTOR)
            {
                return;
            }
            SequenceGroupElement pGroup = AddObjectSequenceGroup(pElement);
            // Called for its side effect: every director group gets a camera-active row even with
            // no actions, so the add-action menu has a row to target. The returned id is
            // overwritten in the loop.
            int nSequenceId = GetSequenceElementId(pGroup, EnumActionType.EAT_CameraActive);
            // Each action goes to the row for its own type, and rows for new types are created as
            // they appear.
            foreach (KAction pAction in pElement.Actions)
            {
                nSequenceId = GetSequenceElementId(pGroup, pAction.Type);
                AddActionNodeToSequenceElement(nSequenceId, pAction);
            }
        }

#endregion

        /// <summary>
        /// 关闭窗口回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BlendTimeShaftPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops PlotDataManager from sending UpdateView calls to the closed form.
            PlotDataManager.Instance.RemoveView(this);
        }

        private void BlendTimeShaftPanel_Shown(object sender, EventArgs e)
        {
            // Every time the form is shown, the whole time shaft is rebuilt from the plot data.
            RefreshPanel();
        }



        /// <summary>
        /// 导演在时间轴上添加action事件弹出菜单命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopupCommand(object sender, EventArgs e)
        {
            // CommandParameter names an EnumActionType member, such as "EAT_CameraActive" on the
            // CamearActive item; Enum.Parse throws for a name that is not a member.
            ICommandSource item = sender as ICommandSource;
            if (item.CommandParameter is String)
            {
                EnumActionType type = (EnumActionType)Enum.Parse(typeof(EnumActionType), item.CommandParameter.ToString());

                // Makes sure the selected group has a row for the chosen type, creating it if
                // needed.
                SequenceGroupElement pGroup = this.animationTimeShaftControl1.GetSelectedSequenceGroupElement();
                int nSequenceId = GetSequenceElementId(pGroup, type);
            }
        }

        /// <summary>
        /// Only MOT_DIRECTOR has a popup; other object types show nothing. The menu opens at the
        /// current mouse position.
        /// </summary>
        private void ShowContextMenu(EnumObjectType objType)
        {
            ButtonItem pButtonItem = null;
            switch (objType)
            {
                case EnumObjectType.MOT_DIRECTOR:
                    pButtonItem = DirectorPopup;
                    break;
            }

            if(pButtonItem != null)
            {
                pButtonItem.PopupMenu(Control.MousePosition);
            }
        }

        /// <summary>
        /// 在Panel View Select后 调用更新
        /// </summary>
        public void RefreshPanel()
        {
            // Public entry point for a full rebuild; it delegates to FillList.
            FillList();
        }

        Color GetRandomColor()
        {
            // Random.Next(255) returns 0 to 254, so no channel reaches 255.
            byte r = (byte)m_Random.Next(255);
            byte g = (byte)m_Random.Next(255);
            byte b = (byte)m_Random.Next(255);
            // The three-argument FromArgb gives an opaque colour.
            Color randomcolor = Color.FromArgb(r, g, b);

            return randomcolor;
        }

        #region 绑定TimeShaft

        /// <summary>
        /// 添加对象序列组
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        SequenceGroupElement AddObjectSequenceGroup(KElement element)
        {
            // The tag is stored in the group's Data, so later handlers can get the element ID and
            // object type back from a group.
            ElementTag tag;
            tag.elementID = element.ID;
            tag.objectType = element.MovieObject.Type;
            int groupId = AnimationTimeShaft.AddSequenceGroupElement(0);
            SequenceGroupElement pGroup = AnimationTimeShaft.GetSequenceGroupElement(groupId);
            Color pColor = GetRandomColor();
            // The group's BackColor is a WPF media colour, so the WinForms colour is copied
            // channel by channel.
            pGroup.BackColor = System.Windows.Media.Color.FromRgb(pColor.R, pColor.G, pColor.B);
            pGroup.Name = element.MovieObject.Text;
            pGroup.Data = tag;

            // Dictionary.Add throws if the element already has a group; FillList clears the map
            // before re-adding.
            m_mapElement_Group.Add(element.ID, groupId);

            return pGroup;
        }

        /// <summary>
        /// 获取序列组
        /// </summary>
        /// <param name="uObjectId">对象ID</param>
        /// <returns></returns>
        SequenceGroupElement GetObjectSequenceGroupByObjectID(uint uObjectId)
        {
            // The object ID is first turned into an element ID through the plot data, and then
            // mapped to a group. The result is null when that element has no group here.
            SequenceGroupElement pGroup = null;
            KElement pElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(uObjectId);
            if (m_mapElement_Group.ContainsKey(pElement.ID))
            {
                int nSGId = m_mapElement_Group[pElement.ID];
                pGroup = animationTimeShaftControl1.GetSequenceGroupElement(nSGId);
            }
            return pGroup;
        }

        /// <summary>
        /// Returns null when the action has no mapped node.
        /// </summary>
        NodeElement GetNodeElement(uint actionId)
        {
            NodeElement pPair = null;
            if (m_mapAction_Node.ContainsKey(actionId))
            {
                int nNodeId = m_mapAction_Node[actionId];
                pPair = AnimationTimeShaft.GetNodeElement(nNodeId);
            }

            return pPair;
        }

        /// <summary>
        /// The map entry is dropped before the control removes the group, so the map stops pointing
        /// at the group even if removal throws.
        /// </summary>
        void RemoveObjectSequenceGroup(uint elementId)
        {
            try
            {
                if (m_mapElement_Group.ContainsKey(elementId))
                {
                    int groupId = m_mapElement_Group[elementId];
                    m_mapElement_Group.Remove(elementId);
                    this.animationTimeShaftControl1.RemoveSequenceGroupElement(groupId);
                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::RemoveObjectSequenceGroup :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// Scans the group's sorted rows for the first one whose TypeID equals the action type.
        /// Only if none matches is a new row added and its id returned, so this method adds at most
        /// one row per type to a group.
        /// </summary>
        int GetSequenceElementId(SequenceGroupElement groupElement, EnumActionType eType)
        {
            List<SequenceElement> pSortedSeqElements = groupElement.GetSortedSequenceElementGroup();
            foreach (SequenceElement pSeq in pSortedSeqElements)
            {
                if (pSeq.TypeID == (int)eType)
                {
                    return pSeq.ID;
                }
            }

            return AnimationTimeShaft.AddSequenceElement(groupElement.ID, (int)eType);
        }

        /// <summary>
        /// 清理数据
        /// </summary>
        public void ClearData()
        {
            // Clears only the two maps and leaves the time shaft control untouched; FillList
            // removes the groups first.
            m_mapElement_Group.Clear();
            m_mapAction_Node.Clear();
        }

        /// <summary>
        /// 填充对象队列
        /// </summary>
        void FillList()
        {
            // Existing groups are removed and the id maps reset. The groups come from ListElementAniGroup.
            foreach (uint elementId in new List<uint>(m_mapElement_Group.Keys))
            {
                // The keys were copied into a list before the loop because this call removes
                // entries from m_mapElement_Group; enumerating the live key collection while
                // changing it would throw.
                RemoveObjectSequenceGroup(elementId);
            }
            // Also empties the action map, whose entries point at nodes of the groups just
            // removed.
            ClearData();

            // ListElementAniGroup supplies element IDs; AddDirector skips any that are not
            // directors.
            foreach (uint elementId in PlotDataManager.Instance.ListElementAniGroup)
            {
                AddDirector(elementId);
            }
        }

        #endregion 绑定TimeShaft


        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="bPause"></param>
        public void PlayAnimtion(bool bPause)
        {
            // true stops the animation; false starts it.
            if (bPause)
            {
                animationTimeShaftControl1.StopAnimation();
                return;
            }
            animationTimeShaftControl1.BeginAnimation();
        }

        void AddCameraActiveAction(SequenceElement sequenceElement, int nFrame)
        {
            try
            {
                // A modal picker that lets only camera objects be selected.
                KObjSelectPanel objSelect = new KObjSelectPanel();
                objSelect.EnableSelected(EnumObjectType.MOT_CAMERA, true);
                objSelect.InitList(null);
                objSelect.Text = "镜头选择";
                objSelect.StartPosition = FormStartPosition.Manual;                
                objSelect.Location = MousePosition;
                // A new action is created only on OK; cancelling leaves the plot unchanged.
                if (objSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The selected camera's element ID becomes the action's active-camera value.
                    int nCameraElementId = (int)objSelect.SelectElementID;
                    List<KValue> listValue = new List<KValue>();
                    listValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));
                    listValue.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, nCameraElementId));
                    // The length is stored as a float, the form that OnValueChanged and
                    // AddActionNodeToSequenceElement unbox, while the start frame is stored as an
                    // int.
                    listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1f));

                    // The group's Data must be an ElementTag, or this cast throws and the catch
                    // reports it.
                    ElementTag tag = (ElementTag)sequenceElement.SequenceGroupElement.Data;

                    // This panel is passed as sender, so its own UpdateView ignores broadcasts
                    // carrying it; the node is therefore added directly on the next line.
                    KAction pAction = PlotDataManager.Instance.AddAction(tag.elementID, EnumActionType.EAT_CameraActive, listValue, false, this, true);
                    AddActionNodeToSequenceElement(sequenceElement.ID, pAction);
                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::AddCameraActiveAction :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        #region 时间轴事件

        /// <summary>
        /// The group is selected first, so the popup commands that read the selected group act on
        /// it. Then the menu for the group's object type is shown; the group's Data must be an
        /// ElementTag.
        /// </summary>
        private void animationSequenceManageControl_OnAddNode(object sender, SequenceGroupElementEventArgs e)
        {
            SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;
            //获取需要添加的元素

            this.animationTimeShaftControl1.SelectSequenceGroupElement(sequenceGroupElement.ID);    // 选中该element

            ElementTag tag = (ElementTag)sequenceGroupElement.Data;

            ShowContextMenu(tag.objectType);        
        }

        private void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
        {
            int frame = this.animationTimeShaftControl1.TimeShaftFrame;
            // The seek target is the panel's time-shaft frame offset by the plot's start frame. For
            // example, frame 30 with StartFrame 100 seeks frame 130.
            frame = frame + PlotDataManager.Instance.StartFrame;
            // Asks the plot to seek the computed absolute frame.
            CommandHelper.PlotSeekFrame(frame); 
        }

        /// <summary>
        /// The object is selected only when no node in the group is selected, so picking a node
        /// does not also select its owner object.
        /// </summary>
        private void OnSelectedSequenceGroupChanged(object sender, SequenceGroupElementEventArgs e)
        {
            try
            {
                if (e.SequenceGroupElement == null)
                {
                    return;
                }

                List<NodeElement> pNodeElements = e.SequenceGroupElement.GetSelectedNodeElementGroup();
                if (pNodeElements.Count != 0)
                {
                    return;
                }

                if (e.SequenceGroupElement.Data is ElementTag)
                {
                    ElementTag tag = (ElementTag)e.SequenceGroupElement.Data;
                    KElement pElement = PlotDataManager.Instance.PlotData.GetElement(tag.elementID);

                    // Selection uses the MovieObject ID, not the element ID kept in the tag.
                    CommandHelper.SelectedObj(pElement.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnSelectedSequenceGroupChanged :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// Writes the group's new name to the object's text with this form as sender, so the
        /// resulting broadcast does not come back into OnValueChanged here.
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
                string name = e.SequenceGroupElement.Name;

                KElement pElement = PlotDataManager.Instance.PlotData.GetElement(tag.elementID);
                if (pElement != null && pElement.MovieObject != null)
                {
                    PlotDataManager.Instance.ChangeObjectValue(this, pElement.MovieObject.ID, EnumPropertyType.EPT_TEXT, name, true);                  
                }
            }
        }

        /// <summary>
        /// Every moved node must carry its action ID as a boxed uint in Data; each node's new
        /// BeginFrame is written back as that action's start frame.
        /// </summary>
        private void OnAfterNodeMoved(object sender, NodeElementGroupEventArgs e)
        {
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

                foreach (NodeElement pair in e.NodeElementGroup)
                {
                    uint actionId = (uint)pair.Data;
                    PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionStartFrame, pair.BeginFrame, true, false);
                }
            }
            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnAfterNodeMoved :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// Length is sent as a float, matching how it is stored, and the start frame is sent as
        /// well, so both values the node reports are written back.
        /// </summary>
        private void OnAfterNodeResized(object sender, NodeElementEventArgs e)
        {
            try
            {
                if (e.NodeElement != null)
                {
                    uint actionId = (uint)e.NodeElement.Data;
                    PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionLength, (float)e.NodeElement.FrameCount, true, false);
                    PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionStartFrame, e.NodeElement.BeginFrame, true, false);

                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnAfterNodeResized :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// Only guards against a null node; a double click has no further effect.
        /// </summary>
        private void OnNodeElementDoubleClick(object sender, NodeElementEventArgs e)
        {
            try
            {
                if (e.NodeElement == null)
                {
                    return;
                }
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnNodeElementDoubleClick :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// Only the first selected node is reported; a node without Data is ignored, and the
        /// matching action is broadcast as ActionSelected.
        /// </summary>
        private void OnAfterNodeSelected(object sender, NodeElementGroupEventArgs e)
        {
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

                if (e.NodeElementGroup[0].Data == null)
                {
                    return;
                }

                uint actionId = (uint)e.NodeElementGroup[0].Data;
                KAction pAction = PlotDataManager.Instance.PlotData.GetAction(actionId);
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, pAction, null);   // 出发事件
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::OnAfterNodeSelected :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }
        }

        /// <summary>
        /// The action is removed from the model, its node entry is dropped, and then ActionSelected
        /// with no action is broadcast so other views clear their selection.
        /// </summary>
        private void OnAfterNodeRemoved(object sender, NodeElementEventArgs e)
        {
            if (e.NodeElement == null)
            {
                return;
            }
            uint actionId = (uint)e.NodeElement.Data;
            PlotDataManager.Instance.RemoveAction(actionId, this);//移除Action

            m_mapAction_Node.Remove(actionId);    // 移除该node索引
            PlotEventArg pArg = new PlotEventArg(ViewEventId.ActionSelected, null);
            PlotDataManager.Instance.UpdateAllView(this, pArg);
        }

        #endregion 时间轴事件

        #region 菜单回调

        /// <summary>
        /// 添加Action回调
        /// </summary>
        /// <param name="sequenceElement"></param>
        void SequenceMenuItemClickedAddAction(SequenceElement sequenceElement)
        {
            // The row's TypeID gives the action type; only EAT_CameraActive is handled, starting
            // at the last frame selected on the time shaft.
            EnumActionType eType = (EnumActionType)sequenceElement.TypeID;
            switch (eType)
            {
                case EnumActionType.EAT_CameraActive:
                    AddCameraActiveAction(sequenceElement, AnimationTimeShaft.LastSelectedFrame);
                    break;
            }
         
        }

        #endregion 菜单回调
 
        /// <summary>
        /// Returns null when the row is missing or its TypeID differs from the action's type, so a
        /// node always sits in the row for its own type. Data is set to the action ID, which the
        /// node handlers unbox as uint.
        /// </summary>
        NodeElement AddActionNodeToSequenceElement(int nSequenceElementId, KAction action)
        {
            try
            {
                SequenceElement pSequence = AnimationTimeShaft.GetSequenceElement(nSequenceElementId);
                if (pSequence == null || pSequence.TypeID != (int)action.Type)
                {
                    return null;
                }

                int nodeId = AnimationTimeShaft.AddNodeElement(nSequenceElementId);
                NodeElement pPair = AnimationTimeShaft.GetNodeElement(nodeId);
                pPair.Name = action.Text;
                pPair.Data = action.ID;
                pPair.CanResize = action.Type != EnumActionType.EAT_CameraActive; // 镜头激活无法拉伸大小

                // The start frame is unboxed as int and the length as float, which is how
                // AddCameraActiveAction stores them.
                int nStartFrame = (int)action[EnumPropertyType.EPT_ActionStartFrame];
                pPair.MoveTo(nStartFrame);

                // The length is truncated and then clamped to at least one frame: 0.4f gives 0,
                // which becomes 1.
                int nLength = (int)(float)action[EnumPropertyType.EPT_ActionLength];
                if (nLength <1)
                {
                    nLength = 1;
                }
                pPair.SetSize(nLength);

                Color pColor = Helper.GetActionColor(action.Type);
                pPair.BackColor = System.Windows.Media.Color.FromRgb(pColor.R, pColor.G, pColor.B);
                // The map entry is added last; a duplicate action ID makes Add throw, and the
                // catch reports it and the method returns null.
                m_mapAction_Node.Add(action.ID, nodeId);

                return pPair;
            }

            catch (Exception ex)
            {
                string strTips = "BlendTimeShaftPanel::AddActionNodeToSequenceElement :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strTips);
            }

            return null;
        }
    }

    #region NODE tag
    public partial class BlendTimeShaftPanel
    {
        /// <summary>
        /// Groups an action ID with the IDs of its node and group on the time shaft.
        /// </summary>
        public struct ActionTag
        {
            public uint actionID;
            public int nodeElementID;
            public int groupElementID;
        }

        /// <summary>
        /// Stored in SequenceGroupElement.Data. It is a value type, so each cast out of Data yields
        /// a separate copy.
        /// </summary>
        public struct ElementTag
        {
            public uint elementID;
            public EnumObjectType objectType;
        }
    }

    #endregion NODE tag
}
