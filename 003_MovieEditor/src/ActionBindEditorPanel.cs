/*
 * Tool window that lets the user edit, in the scene, the transform of the object bound by a bind
 * or camera-bind action. Init registers the window as a view and calls ReloadData. For a bind
 * action, ReloadData either reuses the source element, saving its transforms, or creates a
 * temporary actor from the bound mesh name. For a camera bind, it hides the action's object and
 * creates a temporary camera mesh. The edit element is then bound in the engine, selected and
 * recorded on the action. clearData undoes that setup with history recording off, and the m_
 * fields carry the IDs between these steps, with uint.MaxValue meaning none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MovieEditor;
using MovieEditor.DataLayer;
using MovieEditor.History;

namespace MovieEditor
{
    public partial class ActionBindEditorPanel : Form, IView
    {
        /// <summary>
        /// Each constructed panel adds one to ActionBindTransEditNum, and FormClosing subtracts it
        /// again, so the counter tracks panels that are open.
        /// </summary>
        public ActionBindEditorPanel()
        {
            InitializeComponent();
            EditorConfig.Instance.ActionBindTransEditNum += 1;
        }

        /// <summary>
        /// Must be called after construction. m_ActionID has to be set before ReloadData, because
        /// ReloadData looks the action up by that ID.
        /// </summary>
        public void Init(KAction CurAction)
        {
            PlotDataManager.Instance.AddView(this);
            labelX1.Text = EditorLayer.m_bIsCurrentUICultureChinese ? CurAction.Text + " 编辑绑定位移" : CurAction.Text + " Editor Bind Transform";
            m_ActionID = CurAction.ID;
            ReloadData();
        }

        /// <summary>
        /// Events whose sender is this panel are ignored. The panel's own changes are sent with
        /// this as sender, for example the EditTrans=false sent while closing, so without the check
        /// they would trigger clearData and Close a second time. Any exception is swallowed.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                if (pSender == this)
                    return;

                switch (e.EventId)
                {
                    case ViewEventId.ObjectRemoved:
                        OnObjectRemove(e);
                        break;
                    case ViewEventId.ActionRemoved:
                        OnActionRemove(e);
                        break;
                    case ViewEventId.ValueChanged:
                        OnValueChange(e);
                        break;

                    default:
                        break;
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Only a removal of the target element closes the panel. m_EditElementID is reset first,
        /// so clearData finds no edit element and skips the engine unbind, the action reset and the
        /// history-filter removal.
        /// </summary>
        void OnObjectRemove(PlotEventArg e)
        {
            //被编辑的对象被删除，则Close
            if (e.Param1 is KElement)
            {

                if ((e.Param1 as KElement).ID == m_TargetElementID)
                {
                    m_EditElementID = uint.MaxValue;
                    m_ActionID = uint.MaxValue;
                    this.clearData();                    
                    this.Close();
                }
            }
            
        }
        /// <summary>
        /// Only m_ActionID is reset here. clearData therefore still unbinds in the engine and
        /// removes the history filter entry, but skips the branch that clears the action's edit
        /// element and removes or restores that element.
        /// </summary>
        void OnActionRemove(PlotEventArg e)
        {
            //目标编辑的Action被删除了
            if (e.Param1 is KAction)
            {
                if ((e.Param1 as KAction).ID == m_ActionID)
                {
                    m_ActionID = uint.MaxValue;
                    this.clearData();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Reacts only to KActionBind changes for the action being edited. A new source element,
        /// mesh or socket rebuilds the setup through ReloadData, which calls clearData first.
        /// EditTrans turning false means editing was switched off elsewhere, so the panel cleans up
        /// and closes. A text change only refreshes the caption.
        /// </summary>
        void OnValueChange(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KActionBind && e.Param2 is ValueChangedParam)
                {
                    ValueChangedParam valueChangedParam = e.Param2 as ValueChangedParam;
                    KActionBind Action = e.Param1 as KActionBind;

                    if (Action.ID != m_ActionID || Action.ID == uint.MaxValue)
                        return;

                    EnumPropertyType type = valueChangedParam.propertyType;

                    switch (type)
                    {
                        case EnumPropertyType.EPT_Action_Bind_SourceElementID:
                        case EnumPropertyType.EPT_Action_Bind_BindMeshName:
                        case EnumPropertyType.EPT_Action_Bind_SocketName:
                            ReloadData();
                            break;

                        case EnumPropertyType.EPT_Action_Bind_EditTrans:
                            {
                                if ((Boolean)valueChangedParam.newValue == false)
                                {
                                    clearData();
                                    Close();
                                }
                            }
                            break;

                        case EnumPropertyType.EPT_TEXT:
                            labelX1.Text = EditorLayer.m_bIsCurrentUICultureChinese ? Action.Text + " 编辑绑定位移" : Action.Text + " Editor Bind Transform";
                            break;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reverses what the reload methods set up. The element ID and the movie object ID are
        /// looked up before anything is removed, because RemoveFilterObj needs both and receives
        /// them in the same order that AddFilterObj got them. Calling it a second time does nothing
        /// once m_EditElementID is back to uint.MaxValue.
        /// </summary>
        void clearData()
        {
            KElement targetElement = null;
            if (m_TargetElementID != uint.MaxValue)
                targetElement = PlotDataManager.Instance.GetElement(m_TargetElementID);


            KElement editElement = null;
            
            uint SceneId = uint.MaxValue;
            uint ToRemoveSceneId = uint.MaxValue;

            if (m_EditElementID != uint.MaxValue)
            {
                editElement = PlotDataManager.Instance.GetElement(m_EditElementID);
            
                if (editElement != null)
                {
                    if (editElement.MovieObject != null)
                        SceneId = editElement.MovieObject.ID;
                    ToRemoveSceneId = editElement.ID;
                }
            }
            

            // 取消引擎的绑定
            if (targetElement != null && targetElement.MovieObject != null && editElement != null && editElement.MovieObject != null)
                CommandHelper.ObjectUnBind(targetElement.MovieObject.ID, editElement.MovieObject.ID);

            // The whole cleanup runs with history and automatic animation-group creation turned
            // off, so removing the temporary element or restoring transforms does not become an
            // undo step. Both flags are put back at the end.
            if (m_EditElementID != uint.MaxValue)
            {
                bool bHistoryEnable = KHistoryManager.Instance.Enable;
                bool bAutoAddAniGroup = EditorConfig.Instance.AutoAddAniGroup;

                KHistoryManager.Instance.Enable = false;
                EditorConfig.Instance.AutoAddAniGroup = false;

                if (m_ActionID != uint.MaxValue)
                {
                    // Writes -1 as the action's edit element, in the same int form that the reload
                    // methods use when they write the real ID.
                    CommandHelper.SetActionProperty(m_ActionID, EnumPropertyType.EPT_Action_Bind_EditElementID, 0, -1);

                    //如果之前有临时生成的物件，把它删掉
                    KAction editAction = PlotDataManager.Instance.GetAction(m_ActionID);
                    if (editAction != null)
                    {
                        if (editAction.Type == EnumActionType.EAT_Bind)
                        {
                            (editAction as KActionBind).EditElementID = uint.MaxValue;

                            //如果原来存在被绑定的物件，则将绑去的物件调回去；
                            if (m_SourceElementID == uint.MaxValue)
                            {
                                //将临时生成的物件移除了
                                //历史队列中不能记录这步的
                                PlotDataManager.Instance.RemoveElement(m_EditElementID, this, true);
                            }
                            else
                            {
                                //重新设定物件的位移
                                CommandHelper.SetObjectProperty(editElement.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, 0, m_SourceElementTrans);
                                // Together with the line above, this puts back the Trans and
                                // InitTrans saved in _ReloadBindData, so the reused source element
                                // loses any moves made while it was being edited.
                                CommandHelper.SetObjectProperty(editElement.MovieObject.ID, EnumPropertyType.EPT_Object_InitTrans, 0, m_SourceElementInitTrans);
                            }
                            // Resetting both IDs makes the next clearData call, for example from
                            // FormClosing after an earlier Close, skip this cleanup.
                            m_EditElementID = uint.MaxValue;

                            m_SourceElementID = uint.MaxValue;
                        }
                        else if (editAction.Type == EnumActionType.EAT_CameraBind)
                        {
                            (editAction as KActionCameraBind).EditElementID = uint.MaxValue;

                            //将临时生成的物件移除了
                            //历史队列中不能记录这步的
                            PlotDataManager.Instance.RemoveElement(m_EditElementID, this, true);
                            // A camera bind always uses a temporary camera element, so it is
                            // always removed here. There are no transforms to restore.
                            m_EditElementID = uint.MaxValue;
                        }

                    }
                }

                // 将物件的ID从过滤列表里面移除
                KHistoryManager.Instance.RemoveFilterObj(ToRemoveSceneId, SceneId);

                // Restores the flags captured before the cleanup, whatever they were.
                KHistoryManager.Instance.Enable = bHistoryEnable;
                EditorConfig.Instance.AutoAddAniGroup = bAutoAddAniGroup;
            }

            
        }

        /// <summary>
        /// Saves the action type for timer1_Tick. An unknown action, or a type other than bind or
        /// camera bind, leaves the current setup untouched.
        /// </summary>
        void ReloadData()
        {
            KAction CurAction = PlotDataManager.Instance.GetAction(m_ActionID);

            if (CurAction == null)
                return;

            m_ActionType = CurAction.Type;

            if (CurAction.Type == EnumActionType.EAT_Bind)
            {
                _ReloadBindData(CurAction as KActionBind);
            }           
            else if (CurAction.Type == EnumActionType.EAT_CameraBind)
            {
                _ReloadCameraBindData(CurAction as KActionCameraBind);
            }


        }

        /// <summary>
        /// Target is the element that owns the action's ObjectID, and the edit element gets
        /// attached to it.
        /// </summary>
        void _ReloadBindData(KActionBind CurAction)
        {
            if (CurAction == null)
                return;

            KElement TargetEle = PlotDataManager.Instance.PlotData.GetElementByObjectId(CurAction.ObjectID);

            if (TargetEle == null)
                return;

            // Assigned before clearData runs, so clearData unbinds from this target, not from an
            // earlier one.
            m_TargetElementID = TargetEle.ID;

            if (TargetEle.MovieObject == null)
                return;

            KElement OntEle = null;
            bool bHistoryEnable = false;
            bool bAutoAddAniGroup = false;


            // -1 means the action binds a mesh name rather than an existing element.
            int SourceElementID = -1;
            String MeshName = "";
            String Socket = "";
            EnumBindType BindType = EnumBindType.BIND_SOCKET;

            // Tears down any earlier edit setup before building a new one. This must run before
            // m_SourceElementID is overwritten below, because clearData uses the old value to
            // decide between restoring and removing.
            clearData();


            //由于编辑的时候，只编辑共享设置，和位移
            SourceElementID = (int)CurAction[EnumPropertyType.EPT_Action_Bind_SourceElementID];
            MeshName = (String)CurAction[EnumPropertyType.EPT_Action_Bind_BindMeshName];
            Socket = (String)CurAction[EnumPropertyType.EPT_Action_Bind_SocketName];
            BindType = (EnumBindType)(int)CurAction[EnumPropertyType.EPT_Action_Bind_Type];

            String strMeshName = "";
            //绑定的对象不是一个物件，被绑定的是MeshName,这时候给他一个默认 Mesh,然后再绑在上面
            if (SourceElementID == -1)
            {
                strMeshName = MeshName;

                // History is off while the temporary actor is created, so adding it cannot be
                // undone by the user. The flags are restored right after.
                bHistoryEnable = KHistoryManager.Instance.Enable;
                bAutoAddAniGroup = EditorConfig.Instance.AutoAddAniGroup;

                KHistoryManager.Instance.Enable = false;
                EditorConfig.Instance.AutoAddAniGroup = false;

                // 创建物件属性
                List<KValue> ValueList = new List<KValue>();

                // Identity transform: zero translation and rotation, unit scale. InitTrans gets a
                // Clone rather than the same instance.
                KTRSValue trans = new KTRSValue();
                trans.TranX = 0;
                trans.TranY = 0;
                trans.TranZ = 0;
                trans.ScaleX = 1.0f;
                trans.ScaleY = 1.0f;
                trans.ScaleZ = 1.0f;
                trans.RotationX = 0.0f;
                trans.RotationY = 0.0f;
                trans.RotationZ = 0.0f;

                ValueList.AddRange(new KValue[] {
                    new KValue(EnumPropertyType.EPT_Object_Trans,     trans),
                    new KValue(EnumPropertyType.EPT_Object_InitTrans, trans.Clone()),
                    new KValue(EnumPropertyType.EPT_RESOURCE_NAME,    strMeshName),
                });

                // 创建一个物件
                ObjectParam objParam = new ObjectParam(uint.MaxValue, uint.MaxValue, EnumObjectType.MOT_ACTOR, strMeshName, ValueList, new List<ActionParam>());
                // Passed this as sender, so UpdateView ignores the event this addition raises.
                OntEle = PlotDataManager.Instance.AddNewElement(objParam, this);

                //放入历史队列中
                KHistoryManager.Instance.Enable = bHistoryEnable;
                EditorConfig.Instance.AutoAddAniGroup = bAutoAddAniGroup;
            }
            else
            {
                //物件也是一个物件
                KElement element = PlotDataManager.Instance.GetElement((uint)SourceElementID);

                // Returns before m_SourceElementID is set, so a later clearData will not try to
                // restore transforms for an element that does not exist.
                if (element == null)
                    return;

                OntEle = element;

                KObject obj = element.MovieObject;
                if (obj == null)
                    return;

                //保存原来的物件的位移属性
                m_SourceElementID = (uint)SourceElementID;
                // Saved so that clearData can return the reused element to these values.
                m_SourceElementTrans = obj[EnumPropertyType.EPT_Object_Trans] as KTRSValue;
                m_SourceElementInitTrans = obj[EnumPropertyType.EPT_Object_InitTrans] as KTRSValue;
            }


            

            // 将物件的ID加入到过滤列表里面, 让他的属性变化不被过滤            
            KHistoryManager.Instance.AddFilterObj(OntEle.ID, OntEle.MovieObject.ID);
            // The edit element ID goes both on the action object and through a property command.
            // The command is written as int, with uint.MaxValue becoming -1 in the clearData path.
            CurAction.EditElementID = OntEle.ID;
            CommandHelper.SetActionProperty(m_ActionID, EnumPropertyType.EPT_Action_Bind_EditElementID, 0, (int)CurAction.EditElementID);
            // Marks the edit element as not deletable while it is being edited.
            CommandHelper.SetObjectProperty(OntEle.MovieObject.ID, EnumPropertyType.EPT_Object_CanDelete, 0, false);
            // The action's runtime is removed before the engine binding below is set up.
            CommandHelper.RemoveActionRunTime((int)m_ActionID);

            //引擎绑定
            if (OntEle.MovieObject != null)
                CommandHelper.BindToObj(TargetEle.MovieObject.ID, OntEle.MovieObject.ID, Socket, BindType);

            //通知前端被编辑绑定状态，除非绑定的是骨骼，否则显示坐标全局位移
            CommandHelper.SelectedObj(OntEle.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);

            // Set last. Any early return above leaves m_EditElementID at uint.MaxValue, so
            // clearData will not act on a half-built setup.
            m_EditElementID = CurAction.EditElementID;
        }

        /// <summary>
        /// The target comes from the action's SourceElementID, not from its ObjectID. The action's
        /// own object is hidden, and a temporary camera mesh is bound to the source object in its
        /// place. A SourceElementID of -1 casts to uint.MaxValue, the same sentinel as "none",
        /// before the lookup.
        /// </summary>
        void _ReloadCameraBindData(KActionCameraBind CurAction)
        {
            if (CurAction == null)
                return;


            KElement OntEle = null;
            bool bHistoryEnable = false;
            bool bAutoAddAniGroup = false;


            int SourceElementID = -1;
            String Socket = "";
            EnumBindType BindType = EnumBindType.BIND_SOCKET;

            clearData();

            //由于编辑的时候，只编辑共享设置，和位移
            SourceElementID = (int)CurAction[EnumPropertyType.EPT_Action_Bind_SourceElementID];
            Socket = (String)CurAction[EnumPropertyType.EPT_Action_Bind_SocketName];
            BindType = (EnumBindType)(int)CurAction[EnumPropertyType.EPT_Action_Bind_Type];

            KElement sourceEle = PlotDataManager.Instance.GetElement((uint)SourceElementID);
            if (sourceEle == null)
                return;

            m_TargetElementID = sourceEle.ID;

            KObject sourceObj = sourceEle.MovieObject;
            if (sourceObj == null)
                return;




            // 创建物件属性
            String strMeshName = "data\\editor\\MovieModel\\Camera.Mesh";
            List<KValue> ValueList = new List<KValue>();

            KTRSValue trans = new KTRSValue();
            trans.TranX = 0;
            trans.TranY = 0;
            trans.TranZ = 0;
            trans.ScaleX = 1.0f;
            trans.ScaleY = 1.0f;
            trans.ScaleZ = 1.0f;
            trans.RotationX = 0.0f;
            trans.RotationY = 0.0f;
            trans.RotationZ = 0.0f;

            ValueList.AddRange(new KValue[] {
                    new KValue(EnumPropertyType.EPT_Object_Trans,     trans),
                    new KValue(EnumPropertyType.EPT_Object_InitTrans, trans.Clone()),
                    new KValue(EnumPropertyType.EPT_RESOURCE_NAME,    strMeshName),
                });

            // 创建一个物件
            ObjectParam objParam = new ObjectParam(uint.MaxValue, uint.MaxValue, EnumObjectType.MOT_ACTOR, strMeshName, ValueList, new List<ActionParam>());

            // History is turned off only after objParam is built, and it covers both hiding the
            // action's object and adding the camera element.
            bHistoryEnable = KHistoryManager.Instance.Enable;
            bAutoAddAniGroup = EditorConfig.Instance.AutoAddAniGroup;

            KHistoryManager.Instance.Enable = false;
            EditorConfig.Instance.AutoAddAniGroup = false;


            // 隐藏原物件
            PlotDataManager.Instance.ChangeObjectValue(this, CurAction.ObjectID, EnumPropertyType.EPT_Object_Visable, false, false, true);

            // 添加个摄像机物件
            OntEle = PlotDataManager.Instance.AddNewElement(objParam, this);


            // 放入历史队列中
            KHistoryManager.Instance.Enable = bHistoryEnable;
            // Restored before AddFilterObj and the property commands below, so those run with the
            // caller's history setting.
            EditorConfig.Instance.AutoAddAniGroup = bAutoAddAniGroup;


            // 将物件的ID加入到过滤列表里面, 让他的属性变化不被过滤
            KHistoryManager.Instance.AddFilterObj(OntEle.ID, OntEle.MovieObject.ID);
            CurAction.EditElementID = OntEle.ID;
            CommandHelper.SetActionProperty(m_ActionID, EnumPropertyType.EPT_Action_Bind_EditElementID, 0, (int)CurAction.EditElementID);
            CommandHelper.SetObjectProperty(OntEle.MovieObject.ID, EnumPropertyType.EPT_Object_CanDelete, 0, false);
            CommandHelper.RemoveActionRunTime((int)m_ActionID);

            //引擎绑定
            if (OntEle.MovieObject != null)
                CommandHelper.BindToObj(sourceObj.ID, OntEle.MovieObject.ID, Socket, BindType);

            //通知前端被编辑绑定状态，除非绑定的是骨骼，否则显示坐标全局位移
            CommandHelper.SelectedObj(OntEle.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);

            m_EditElementID = CurAction.EditElementID;
            // Saved for timer1_Tick, which passes it to UpdataCameraPos.
            m_editObjId = OntEle.MovieObject.ID;

            // The camera position is refreshed on every tick from here on. The designer sets no
            // Interval, so the WinForms default of 100 ms applies.
            timer1.Enabled = true;
        }

        /// <summary>
        /// EditTrans=false is sent with history off and with this as sender, so UpdateView skips it
        /// and the close does not run twice. The action is checked first because it may already
        /// have been removed. clearData runs before RemoveView, and the open-panel count is
        /// decremented last.
        /// </summary>
        private void ActionBindEditorPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bHistoryEnable = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;

            if (PlotDataManager.Instance.GetAction(m_ActionID) != null)
                PlotDataManager.Instance.ChangeActionValue(this, m_ActionID, EnumPropertyType.EPT_Action_Bind_EditTrans, false, true, false, true);

            KHistoryManager.Instance.Enable = bHistoryEnable;

            clearData();
            PlotDataManager.Instance.RemoveView(this);
            EditorConfig.Instance.ActionBindTransEditNum -= 1;
        }

        private void ActionBindEditorPanel_Click(object sender, EventArgs e)
        {
        }

        private void labelX1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the edit object again whenever the panel gets focus, so the engine's selection
        /// follows the panel.
        /// </summary>
        private void ActionBindEditorPanel_Activated(object sender, EventArgs e)
        {
            SelectObj();
        }

        void SelectObj()
        {
            KElement editElement = PlotDataManager.Instance.GetElement(m_EditElementID);
            if (editElement != null && editElement.MovieObject != null)
                CommandHelper.SelectedObj(editElement.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
        }

        /// <summary>
        /// Only camera binds use the tick. Each tick sends the action's object, the camera edit
        /// object and the action's EnableRoll flag to UpdataCameraPos.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_ActionType == EnumActionType.EAT_CameraBind)
            {
                KAction CurAction = PlotDataManager.Instance.GetAction(m_ActionID);
                bool bEnableRoll = (bool)CurAction[EnumPropertyType.EPT_Action_Bind_EnableRoll];
                CommandHelper.UpdataCameraPos(CurAction.ObjectID, m_editObjId, bEnableRoll);
            }
        }


        /// <summary>
        /// uint.MaxValue marks "no ID" in all of these fields.
        /// </summary>
        uint m_ActionID = uint.MaxValue;
        uint m_TargetElementID = uint.MaxValue;
        uint m_EditElementID = uint.MaxValue;
        uint m_editObjId = uint.MaxValue;

        /// <summary>
        /// uint.MaxValue means the edit element is temporary and is removed on cleanup. Any other
        /// value means an existing element whose transforms are restored from the two fields below.
        /// </summary>
        uint m_SourceElementID = uint.MaxValue;
        KTRSValue m_SourceElementTrans;
        KTRSValue m_SourceElementInitTrans;

        EnumActionType m_ActionType;
    }
}
