/*
 * Shows a small tool window for editing the transform of a bind action. It does this by creating a
 * temporary actor element that is attached to the bind target and selected for the user. Init
 * registers the window as a view and calls ReloadData, which picks the object bind or the camera
 * bind path. Each path first calls clearData to tear down any earlier edit element, then builds a
 * new element with history recording and AutoAddAniGroup switched off, binds it and stores its ID
 * on the action. UpdateView rebuilds or closes the window when the target, the action or its bind
 * properties change. Closing undoes everything and unregisters the view. MoveFrame is a separate
 * value pair of old and new frame numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.History;
using DevComponents.DotNetBar.Rendering;

namespace MovieEditor
{
    /// <summary>
    /// Acts as both a form and a view of PlotDataManager, so it receives plot change events for as
    /// long as it stays registered.
    /// </summary>
    public class ActionBindEditorPanel : Form, MovieEditor.DataLayer.IView
    {
/// <summary>
/// The shared ActionBindTransEditNum counter goes up here and down again in
/// ActionBindEditorPanel_FormClosing, so it tracks how many of these windows are open.
/// </summary>
public ActionBindEditorPanel()
            : base()
        {   
            InitializeComponent();
            EditorConfig.Instance.ActionBindTransEditNum += 1;
        }

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// uint.MaxValue means no action. OnActionRemove resets it to this value so that clearData
        /// and FormClosing stop writing back to an action that no longer exists.
        /// </summary>
        private uint m_ActionID = uint.MaxValue;
        /// <summary>
        /// Set by ReloadData. timer1_Tick reads it so that only camera binds push camera positions.
        /// </summary>
        private EnumActionType m_ActionType;
        /// <summary>
        /// The element whose object the edit element is bound to. OnObjectRemove compares removed
        /// elements against it, and clearData uses it to unbind.
        /// </summary>
        private uint m_TargetElementID = uint.MaxValue;
        /// <summary>
        /// The temporary edit element. uint.MaxValue means none exists, and clearData then skips
        /// unbinding and removal.
        /// </summary>
        private uint m_EditElementID = uint.MaxValue;

        /// <summary>
        /// Object ID of the camera edit element. It is only set by _ReloadCameraBindData and read
        /// by the timer.
        /// </summary>
        private uint m_editObjId = uint.MaxValue;

        #region IView成员

        /// <summary>
        /// Must run before the window does anything else. It registers the view, sets the label in
        /// the current UI language, stores the action ID that ReloadData needs, and then builds the
        /// edit element.
        /// </summary>
        public void Init(MovieEditor.DataLayer.KAction CurAction)
        {
            PlotDataManager.Instance.AddView(this);
            this.labelX1.Text = EditorLayer.m_bIsCurrentUICultureChinese ? CurAction.Text + " 编辑绑定位移" : CurAction.Text + " Editor Bind Transform";
            m_ActionID = CurAction.ID;
            ReloadData();
        }

        /// <summary>
        /// Ignores events raised with this window as sender, such as its own AddNewElement,
        /// RemoveElement and value changes, so it does not react to its own edits. Every exception
        /// is swallowed, and ActionAdded is ignored.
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
                    case ViewEventId.ActionAdded:                      
                        break;
                }
            }
            catch
            {
            }
            return;
        }

        /// <summary>
        /// Fires only when the bind target element is removed. Clearing m_EditElementID first makes
        /// clearData skip both the unbind and the removal, and Close then runs FormClosing.
        /// </summary>
        void OnObjectRemove(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement RemoveElement = e.Param1 as KElement;
                if (RemoveElement.ID == m_TargetElementID)
                {
                    m_EditElementID = uint.MaxValue;
                    m_ActionID = uint.MaxValue;
                    clearData();
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Resetting m_ActionID before clearData lets the edit element still be removed while
        /// skipping the write-back of EditElementID. It also makes FormClosing skip its EditTrans
        /// change.
        /// </summary>
        void OnActionRemove(PlotEventArg e)
        {
            if (e.Param1 is KAction)
            {
                KAction RemoveAction = e.Param1 as KAction;
                if (RemoveAction.ID == m_ActionID)
                {
                    m_ActionID = uint.MaxValue;
                    clearData();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Reacts only to KActionBind senders that carry a ValueChangedParam for this window's
        /// action. Exceptions are swallowed here as well.
        /// </summary>
        void OnValueChange(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KActionBind && e.Param2 is ValueChangedParam)
                {
                    ValueChangedParam ValueChange = e.Param2 as ValueChangedParam;
                    KActionBind ChangeAction = e.Param1 as KActionBind;
                    // The second test also rejects events once m_ActionID has been reset to the
                    // no-action value.
                    if (ChangeAction.ID != m_ActionID || ChangeAction.ID == uint.MaxValue)
                        return;
                    switch (ValueChange.propertyType)
                    {
                        // A mesh change needs a new edit element. ReloadData clears the old one
                        // first.
                        case EnumPropertyType.EPT_Action_Bind_BindMeshName:
                            {
                                ReloadData();
                            }
                            break;
                        // Speed and loop settings do not affect the edit element, so nothing is
                        // done.
                        case EnumPropertyType.EPT_Action_Bind_SFXSpeed:
                        case EnumPropertyType.EPT_Action_Bind_SFXLOOP:
                            break;
                        case EnumPropertyType.EPT_TEXT:
                            {
                                this.labelX1.Text = EditorLayer.m_bIsCurrentUICultureChinese ? ChangeAction.Text + " 编辑绑定位移" : ChangeAction.Text + " Editor Bind Transform";
                            }
                            break;
                        // Turning EditTrans off closes the window. FormClosing then sends
                        // EditTrans false again with this window as sender, so UpdateView does not
                        // see it a second time.
                        case EnumPropertyType.EPT_Action_Bind_EditTrans:
                            {
                                bool bEditTrans = (bool)ValueChange.newValue;
                                if (!bEditTrans)
                                {
                                    clearData();
                                    this.Close();
                                }
                            }
                            break;
                        // A new source element can change the mesh, so the edit element is
                        // rebuilt.
                        case EnumPropertyType.EPT_Action_Bind_SourceElementID:
                            {
                                ReloadData();
                            }
                            break;
                        // A new socket needs a new binding, so the edit element is rebuilt.
                        case EnumPropertyType.EPT_Action_Bind_SocketName:
                            {
                                ReloadData();
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
            return;
        }

        /// <summary>
        /// Undoes what the reload methods set up. It unbinds the edit object from the target
        /// object, removes the edit element without recording history, resets the action's edit
        /// element reference, and removes the history filter pair. It does nothing harmful when no
        /// edit element exists, which is why every reload calls it first.
        /// </summary>
        private void clearData()
        {
            KElement CurElement = null;
            KElement EditCurElement = null;

            // These IDs are read before RemoveElement so that RemoveFilterObj receives the same
            // element and object pair that AddFilterObj registered.
            uint nObjId = uint.MaxValue;
            uint nElementId2 = uint.MaxValue;

            if (m_TargetElementID != uint.MaxValue)
            {
                CurElement = PlotDataManager.Instance.PlotData.GetElement(m_TargetElementID);
            }

            if (m_EditElementID != uint.MaxValue)
            {
                
                EditCurElement = PlotDataManager.Instance.PlotData.GetElement(m_EditElementID);
                if (EditCurElement != null)
                {
                    if (EditCurElement.MovieObject != null)
                        nObjId = EditCurElement.MovieObject.ID;
                    nElementId2 = EditCurElement.ID;
                }
            }
            

            // Unbinding happens only when both elements and both of their objects still exist.
            if (CurElement != null && CurElement.MovieObject != null
               && EditCurElement != null && EditCurElement.MovieObject != null)
            {
                CommandHelper.ObjectUnBind(CurElement.MovieObject.ID, EditCurElement.MovieObject.ID);
            }            

            if (m_EditElementID != uint.MaxValue)
            {
                // The history and auto-group flags are saved here and restored at the end, so
                // removing the helper element leaves no undo entry and creates no animation group.
                bool bOldHistroyRecord = KHistoryManager.Instance.Enable;
                bool bOldAutoAddAniGroup = EditorConfig.Instance.AutoAddAniGroup;
                KHistoryManager.Instance.Enable = false;
                EditorConfig.Instance.AutoAddAniGroup = false;
                //删除元素      
                PlotDataManager.Instance.RemoveElement(m_EditElementID, this, true);
                m_EditElementID = uint.MaxValue;
                if (m_ActionID != uint.MaxValue)
                {
                    // The action's property is set to -1 through the command, while the field on
                    // the action object is set to uint.MaxValue. Both mean there is no edit
                    // element.
                    CommandHelper.SetActionProperty(m_ActionID, EnumPropertyType.EPT_Action_Bind_EditElementID, 0, -1);
                    KAction CurAction = PlotDataManager.Instance.PlotData.GetAction(m_ActionID);
                    if (CurAction != null)
                    {
                        if (CurAction.Type == EnumActionType.EAT_Bind)
                        {
                            KActionBind ActionInfo = CurAction as KActionBind;
                            ActionInfo.EditElementID = uint.MaxValue;
                        }
                        else if (CurAction.Type == EnumActionType.EAT_CameraBind)
                        {
                            KActionCameraBind ActionInfo = CurAction as KActionCameraBind;
                            ActionInfo.EditElementID = uint.MaxValue;
                        }
                    }
                }
                KHistoryManager.Instance.RemoveFilterObj(nElementId2, nObjId);
                KHistoryManager.Instance.Enable = bOldHistroyRecord;
                EditorConfig.Instance.AutoAddAniGroup = bOldAutoAddAniGroup;
            }
            return;
        }
        /// <summary>
        /// Does nothing if the action is gone. Action types other than Bind and CameraBind only
        /// record m_ActionType.
        /// </summary>
        private void ReloadData()
        {
            //清除数据
            //重新创建
            KAction CurAction = PlotDataManager.Instance.PlotData.GetAction(m_ActionID);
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
            return;
        }
        #endregion

        #region 加入绑定物件编辑相关
        /// <summary>
        /// Builds the edit element for an object bind. Its mesh comes from either the source
        /// element or the bind's mesh name, and the new element is attached to the element that
        /// owns the action's object.
        /// </summary>
        private void _ReloadBindData(KActionBind CurAction)
        {
            if (CurAction == null)
                return;
            //按照绑定类型加载数据
            KElement TargetElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(CurAction.ObjectID);
            if (TargetElement == null)
                return;
            // The target ID is recorded before the MovieObject check, so clearData and
            // OnObjectRemove know it even when no edit element gets built.
            m_TargetElementID = TargetElement.ID;
            if (TargetElement.MovieObject == null)
                return;

            //先删除原先设置的编辑用元素
            KElement newElement = null;

            bool bOldHistroyRecord = false;
            bool bOldAutoAddAniGroup = false;

            #region 加载信息，显示参数
            // Runs after m_TargetElementID has already been updated to this action's target.
            clearData();

            int nElementID = -1;
            string strMeshName = "";
            string strSocketName = "";
            EnumBindType nBindType = EnumBindType.BIND_SOCKET;
            nElementID = (int)CurAction[EnumPropertyType.EPT_Action_Bind_SourceElementID];
            strMeshName = (string)CurAction[EnumPropertyType.EPT_Action_Bind_BindMeshName];
            strSocketName = (string)CurAction[EnumPropertyType.EPT_Action_Bind_SocketName];
            nBindType = (EnumBindType)(int)CurAction[EnumPropertyType.EPT_Action_Bind_Type];
            string ModelFilePath = "";
            // A source element ID of -1 means the bind names a mesh directly. For example, -1 with
            // mesh name "a.Mesh" uses "a.Mesh"; otherwise the resource name of the source
            // element's object is used, and the method gives up if that element or object is
            // missing.
            if (nElementID == -1)
            {
                ModelFilePath = strMeshName;
            }
            else
            {
                KElement TempElement = PlotDataManager.Instance.PlotData.GetElement((uint)nElementID);
                if (TempElement == null)
                    return;
                KObject TempObject = TempElement.MovieObject;
                if (TempObject == null)
                    return;
                ModelFilePath = TempObject.ResourceName;
            }

            List<KValue> Param = new List<KValue>();
            // An identity transform with zero translation and rotation and unit scale. The initial
            // transform gets a clone of the same values.
            KTRSValue defaultTransValue = new KTRSValue();
            defaultTransValue.TranX = 0;
            defaultTransValue.TranY = 0;
            defaultTransValue.TranZ = 0;
            defaultTransValue.ScaleX = 1;
            defaultTransValue.ScaleY = 1;
            defaultTransValue.ScaleZ = 1;
            defaultTransValue.RotationX = 0;
            defaultTransValue.RotationY = 0;
            defaultTransValue.RotationZ = 0;

            Param.AddRange(new KValue[]{new KValue(EnumPropertyType.EPT_Object_Trans, defaultTransValue),
				                        new KValue(EnumPropertyType.EPT_Object_InitTrans, defaultTransValue.Clone()),
                                        new KValue(EnumPropertyType.EPT_RESOURCE_NAME, ModelFilePath)});
            var newObject = new ObjectParam(uint.MaxValue, uint.MaxValue, EnumObjectType.MOT_ACTOR, ModelFilePath,
                                                                    Param, new List<ActionParam>());
            //加载成绑定对象
            bOldHistroyRecord = KHistoryManager.Instance.Enable;
            bOldAutoAddAniGroup = EditorConfig.Instance.AutoAddAniGroup;
            KHistoryManager.Instance.Enable = false;
            EditorConfig.Instance.AutoAddAniGroup = false;
            newElement = PlotDataManager.Instance.AddNewElement(newObject, this);
            KHistoryManager.Instance.Enable = bOldHistroyRecord;
            EditorConfig.Instance.AutoAddAniGroup = bOldAutoAddAniGroup;
            // Registers the element and object pair with the history manager. clearData removes
            // the same pair.
            KHistoryManager.Instance.AddFilterObj(newElement.ID, newElement.MovieObject.ID);
            #endregion
            
            // The edit element ID is stored both on the action object and through the action
            // property command. clearData resets both.
            CurAction.EditElementID = newElement.ID;
            CommandHelper.SetActionProperty(m_ActionID, EnumPropertyType.EPT_Action_Bind_EditElementID, 0, (int)CurAction.EditElementID);
            // Marks the helper object as not deletable.
            CommandHelper.SetObjectProperty(newElement.MovieObject.ID, EnumPropertyType.EPT_Object_CanDelete, 0, false);

            CommandHelper.RemoveActionRunTime((int)m_ActionID);

            if (newElement.MovieObject != null)
            {
                //绑定物件
                CommandHelper.BindToObj(TargetElement.MovieObject.ID, newElement.MovieObject.ID, strSocketName, nBindType);
            }            

            // Selecting the helper object lets the user move it straight away.
            CommandHelper.SelectedObj(newElement.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
            // m_EditElementID is set only after everything succeeded. On the early returns above
            // it keeps the value that clearData left.
            this.m_EditElementID = CurAction.EditElementID;
        }
        #endregion

        /// <summary>
        /// Camera variant. The source element is itself the bind target, the helper uses a fixed
        /// camera mesh, the action's own object is hidden, and timer1 is started to keep the camera
        /// following the helper.
        /// </summary>
        private void _ReloadCameraBindData(KActionCameraBind CurAction)
        {
            if (CurAction == null)
                return;
                  
            KElement newElement = null;

            bool bOldHistroyRecord = false;
            bool bOldAutoAddAniGroup = false;

            #region init camera bind object
            clearData();

            int nElementID = -1;
            string strSocketName = "";
            EnumBindType nBindType = EnumBindType.BIND_SOCKET;
            nElementID = (int)CurAction[EnumPropertyType.EPT_Action_Bind_SourceElementID];
            strSocketName = (string)CurAction[EnumPropertyType.EPT_Action_Bind_SocketName];
            nBindType = (EnumBindType)(int)CurAction[EnumPropertyType.EPT_Action_Bind_Type];
            // Casting -1 to uint gives uint.MaxValue, the value this class uses for "none".
            KElement TargetElement = PlotDataManager.Instance.PlotData.GetElement((uint)nElementID);
            if (TargetElement == null)
                return;
            m_TargetElementID = TargetElement.ID;
            KObject TempObject = TargetElement.MovieObject;
            if (TempObject == null)
                return;
            
            // Every camera bind uses this fixed editor camera mesh instead of a mesh taken from
            // the action.
            string ModelFilePath = "data\\editor\\MovieModel\\Camera.Mesh";            
            string sResourceName = ModelFilePath;

            List<KValue> Param = new List<KValue>();
            KTRSValue defaultTransValue = new KTRSValue();
            defaultTransValue.TranX = 0;
            defaultTransValue.TranY = 0;
            defaultTransValue.TranZ = 0;
            defaultTransValue.ScaleX = 1;
            defaultTransValue.ScaleY = 1;
            defaultTransValue.ScaleZ = 1;
            defaultTransValue.RotationX = 0;
            defaultTransValue.RotationY = 0;
            defaultTransValue.RotationZ = 0;

            Param.AddRange(new KValue[]{new KValue(EnumPropertyType.EPT_Object_Trans, defaultTransValue),
				                        new KValue(EnumPropertyType.EPT_Object_InitTrans, defaultTransValue.Clone()),
                                        new KValue(EnumPropertyType.EPT_RESOURCE_NAME,sResourceName)});
            var newObject = new ObjectParam(uint.MaxValue, uint.MaxValue, EnumObjectType.MOT_ACTOR, sResourceName,
                                                                    Param, new List<ActionParam>());
            //加载成绑定对象
            bOldHistroyRecord = KHistoryManager.Instance.Enable;
            bOldAutoAddAniGroup = EditorConfig.Instance.AutoAddAniGroup;
            KHistoryManager.Instance.Enable = false;
            EditorConfig.Instance.AutoAddAniGroup = false;
            
            //隐藏目标
            PlotDataManager.Instance.ChangeObjectValue(this, CurAction.ObjectID,
                                                   EnumPropertyType.EPT_Object_Visable,
                                                   false, false);
            
            newElement = PlotDataManager.Instance.AddNewElement(newObject, this);
            KHistoryManager.Instance.Enable = bOldHistroyRecord;
            EditorConfig.Instance.AutoAddAniGroup = bOldAutoAddAniGroup;
            KHistoryManager.Instance.AddFilterObj(newElement.ID, newElement.MovieObject.ID);
            #endregion

            CurAction.EditElementID = newElement.ID;
            CommandHelper.SetActionProperty(m_ActionID, EnumPropertyType.EPT_Action_Bind_EditElementID, 0, (int)CurAction.EditElementID);
            CommandHelper.SetObjectProperty(newElement.MovieObject.ID, EnumPropertyType.EPT_Object_CanDelete, 0, false);

            CommandHelper.RemoveActionRunTime((int)m_ActionID);

            if (newElement.MovieObject != null)
            {
                //绑定物件
                CommandHelper.BindToObj(TempObject.ID, newElement.MovieObject.ID, strSocketName, nBindType);
            }

            CommandHelper.SelectedObj(newElement.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
            this.m_EditElementID = CurAction.EditElementID;
            m_editObjId = newElement.MovieObject.ID;
            // From here on, timer1_Tick pushes the camera position on every tick.
            timer1.Enabled = true;
        }

        /// <summary>
        /// While history is off, EditTrans is set to false on the action, and this runs before
        /// clearData while m_ActionID is still valid. The view is removed afterwards, so no further
        /// events arrive, and the open-window counter is decremented.
        /// </summary>
        private void ActionBindEditorPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bOldHistroyRecord = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;
            KAction CurAction = PlotDataManager.Instance.PlotData.GetAction(m_ActionID);
            if (CurAction != null)
            {
                PlotDataManager.Instance.ChangeActionValue(this, this.m_ActionID, EnumPropertyType.EPT_Action_Bind_EditTrans, false, true, false);
            }
            KHistoryManager.Instance.Enable = bOldHistroyRecord;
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
        /// Re-selects the helper object whenever the window is activated, so the user keeps editing
        /// it.
        /// </summary>
        private void ActionBindEditorPanel_Activated(object sender, EventArgs e)
        {
            SelectObj();
        }

        void SelectObj()
        {
            KElement CurElement = PlotDataManager.Instance.PlotData.GetElement(m_EditElementID);
            if (CurElement != null && CurElement.MovieObject != null)
            {
                CommandHelper.SelectedObj(CurElement.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
            }            
        }

        /// <summary>
        /// Only for camera binds: reads the action's EnableRoll flag and updates the camera from
        /// the action's object and the helper object.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_ActionType == EnumActionType.EAT_CameraBind)
            {
                KAction CurAction = PlotDataManager.Instance.PlotData.GetAction(m_ActionID);
                bool bRollEnabled = (bool)CurAction[EnumPropertyType.EPT_Action_Bind_EnableRoll];
                CommandHelper.UpdataCameraPos(CurAction.ObjectID, m_editObjId, bRollEnabled);
            }
        }

        /// <summary>
        /// timer1 is created inside components, so disposing components disposes the timer too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 starts disabled with the WinForms default interval of 100 ms.
        /// _ReloadCameraBindData is the only place that enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(13, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(306, 47);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "编辑位移";
            this.labelX1.Click += new System.EventHandler(this.labelX1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ActionBindEditorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(238, 204, 85);
            this.ClientSize = new System.Drawing.Size(331, 71);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ActionBindEditorPanel";
            this.Activated += new System.EventHandler(this.ActionBindEditorPanel_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActionBindEditorPanel_FormClosing);
            this.Click += new System.EventHandler(this.ActionBindEditorPanel_Click);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A plain value pair holding a frame number before and after a move.
    /// </summary>
    public struct MoveFrame
    {
        public MoveFrame(int nOld, int nNew)
        {
            nOldFrame = nOld;
            nNewFrame = nNew;
        }
        public int nOldFrame;
        public int nNewFrame;
    }
}
