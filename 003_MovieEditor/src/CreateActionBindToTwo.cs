/*
 * Dialog that collects two binding sides, a source and a dest, for one target element, each side
 * holding a chosen parent element, a bind type and a socket or bone name. Every per-side value
 * lives in a two-slot array indexed by ID_SOURCE or ID_DEST, and the shared handlers take that
 * index so both halves of the form run the same code. Init must run first: it fills the control
 * arrays and builds the two embedded object pickers. Picker selections and radio changes update
 * the arrays, and the OK button validates them and closes with DialogResult.OK, after which
 * callers read the public getters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    /// <summary>
    /// this panel is used to create action bind to an element
    /// with a socket name
    /// </summary>
    public partial class CreateActionBindToTwo : DevComponents.DotNetBar.Office2007Form, IView
    {
        /// <summary>
        /// Slot indices into every per-side array; ID_COUNT sizes those arrays, so a third side
        /// would need a new index here plus matching controls wired in Init.
        /// </summary>
        private const int ID_SOURCE = 0;
        private const int ID_DEST = 1;
        private const int ID_COUNT = 2;

        private uint[] m_vParentElementId = new uint[ID_COUNT]; // 父对象ID列表

        /// <summary>
        /// Dest-side getters mirror the unsuffixed source-side ones below, reading slot ID_DEST of
        /// the same arrays.
        /// </summary>
        public uint   ParentElementIDDest
        {
            get { return m_vParentElementId[ID_DEST]; }
        }
        public EnumBindType BindTypeDest
        {
            get { return m_vBindTye[ID_DEST]; }
        }
        public string SocketNameDest
        {
            get { return m_vSocketName[ID_DEST]; }
        }

        public uint ParentElementID
        {
            get { return m_vParentElementId[ID_SOURCE]; }
        }

        /// <summary>
        /// uint.MaxValue marks "no target"; OnObjectRemoved sets it back to this, and the OK
        /// handler refuses to close while it holds.
        /// </summary>
        private uint m_TargetElementID = uint.MaxValue; // 目标对象ID
        public uint TargetElementID
        {
            get { return m_TargetElementID; }
        }
        public string SocketName
        {
            get{ return m_vSocketName[ID_SOURCE]; }
        }


        /// <summary>
        /// Per-side bind type, kept in step with the Socket, Bone and None radio buttons by
        /// radioButton_CheckedChanged.
        /// </summary>
        private EnumBindType[] m_vBindTye = new EnumBindType[ID_COUNT];
        public EnumBindType BindType
        {
            get{ return m_vBindTye[ID_SOURCE]; }
        }

        /// <summary>
        /// Per-side socket or bone name; empty string means nothing picked, which the OK handler
        /// rejects unless binding to none is allowed.
        /// </summary>
        private string[] m_vSocketName = new string[ID_COUNT];
        /// <summary>
        /// When false, the OK handler demands a real socket or bone bind with a name on both sides.
        /// </summary>
        private bool m_bSupportBindNone = false; // 是否支持没有绑定
        /// <summary>
        /// Set by the Shown handler and cleared by FormClosing, so IsShow reports whether the form
        /// is currently registered as a view.
        /// </summary>
        private bool m_bShown = false;

        // 界面控件列表
        private RadioButton[] m_vRadioButtonSocket = new RadioButton[ID_COUNT];
        /// <summary>
        /// The arrays below let the shared handlers reach the source or dest control by slot index;
        /// they stay null until Init fills them.
        /// </summary>
        private RadioButton[] m_vRadioButtonBone = new RadioButton[ID_COUNT];
        private RadioButton[] m_vRadioButtonNone = new RadioButton[ID_COUNT];
        private DevComponents.DotNetBar.Controls.TextBoxX[] m_vTexboxSelectName = new DevComponents.DotNetBar.Controls.TextBoxX[ID_COUNT];
        private DevComponents.DotNetBar.Controls.GroupPanel[] m_vGroupPanelType = new DevComponents.DotNetBar.Controls.GroupPanel[ID_COUNT];
        private DevComponents.DotNetBar.Controls.GroupPanel[] m_vGroupPanelObject = new DevComponents.DotNetBar.Controls.GroupPanel[ID_COUNT];

        /// <summary>
        /// One embedded object picker per side, created in InitSceneObjectList.
        /// </summary>
        private KObjSelectPanel[] m_vObjSelectPanel = new KObjSelectPanel[ID_COUNT];


        public CreateActionBindToTwo()
        {
            InitializeComponent();
        }

        public bool IsShow
        {
            get { return m_bShown; }
        }

        /// <summary>
        /// bDialog controls only whether the OK button is visible, so a non-dialog use has no way
        /// to reach the validation in buttonX1_Click.
        /// </summary>
        public void Init(bool bDialog, 
                         uint uElementId, 
                         string objName,
                         bool bSupportBindNone)
        {
            buttonOK.Visible         = bDialog;
            m_TargetElementID        = uElementId;
            labelX_TargetName.Text   = objName;
            m_bSupportBindNone       = bSupportBindNone;

            // Resets both sides, so calling Init again clears earlier choices.
            for (int a = 0; a < ID_COUNT; ++a)
            {
                m_vParentElementId[a]  = uint.MaxValue;
                m_vBindTye[a]          = EnumBindType.BIND_NONE;
                m_vSocketName[a]       = string.Empty;
            }

            // 初始化绑定按钮列表
            m_vRadioButtonSocket[ID_SOURCE]   = radioButton_Socket;
            m_vRadioButtonSocket[ID_DEST]     = radioButton_SocketDest;
            m_vRadioButtonBone[ID_SOURCE]     = radioButton_Bone;
            m_vRadioButtonBone[ID_DEST]       = radioButton_BoneDest;
            m_vRadioButtonNone[ID_SOURCE]     = radioButtonNone;
            m_vRadioButtonNone[ID_DEST]       = radioButtonNoneDest;

            m_vTexboxSelectName[ID_SOURCE]    = textBoxSelectName;
            m_vTexboxSelectName[ID_DEST]      = textBoxSelectNameDest;
            m_vGroupPanelType[ID_SOURCE]      = groupPanelSourceType;
            m_vGroupPanelType[ID_DEST]        = groupPanelDestType;
            m_vGroupPanelObject[ID_SOURCE]    = groupPanelSourceObject;
            m_vGroupPanelObject[ID_DEST]      = groupPanelDestObject;


            // Must follow the array assignments above and the target ID assignment, because
            // InitSceneObjectList adds the picker to m_vGroupPanelObject and passes
            // m_TargetElementID to it.
            InitSceneObjectList(ID_SOURCE, OnObjSelectEvent);
            InitSceneObjectList(ID_DEST, OnObjSelectEventDest);


        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        /// <param name="nTypeID"></param>
        private void InitSceneObjectList(int nTypeID, KObjSelectPanel.ObjSelectEvent SelectEvent)
        {
            // Only these object types are enabled for selection in the picker; the bone and socket
            // panel is further limited to actors and players in OnObjSelectEvent.
            List<EnumObjectType> EnableTypeGroup = new List<EnumObjectType> 
            {EnumObjectType.MOT_ACTOR, EnumObjectType.MOT_PLAYER, EnumObjectType.MOT_CAMERA,
             EnumObjectType.MOT_POINTLIGHT, EnumObjectType.MOT_DIRECTIONALLIGHT, EnumObjectType.MOT_SPOTLIGHT,EnumObjectType.MOT_RECTLIGHT}; 

            // The picker is built with uint.MaxValue and its SelectEvent gets the side-specific
            // forwarder, so each picker reports into its own slot.
            m_vObjSelectPanel[nTypeID] = new KObjSelectPanel(uint.MaxValue);
            m_vObjSelectPanel[nTypeID].AddNullElement = false;
            m_vObjSelectPanel[nTypeID].DoubleClickColse = false;

            m_vObjSelectPanel[nTypeID].SelectEvent += SelectEvent;

            foreach (EnumObjectType Type in EnableTypeGroup)
            {
                m_vObjSelectPanel[nTypeID].EnableSelected(Type, true);
            }
            // The picker's list is initialised from a list holding only the target element ID.
            List<uint> IdList = new List<uint> { m_TargetElementID };
            m_vObjSelectPanel[nTypeID].InitList(IdList);

            // 将界面放入Layout.
            m_vObjSelectPanel[nTypeID].TopLevel = false;
            m_vObjSelectPanel[nTypeID].FormBorderStyle = FormBorderStyle.None;

            m_vGroupPanelObject[nTypeID].Controls.Add(m_vObjSelectPanel[nTypeID]); //Add the form to the parent's form controls
            m_vObjSelectPanel[nTypeID].Dock = DockStyle.Fill;
            m_vObjSelectPanel[nTypeID].Show();

        }


        /// <summary>
        /// Records the newly picked parent for one side and resets that side to no binding. The
        /// bone and socket panel is enabled only when the parent is an actor or player. Checking
        /// the None radio fires its CheckedChanged handler, which also sets the side's text box to
        /// the None button's caption.
        /// </summary>
        public void OnObjSelectEvent(int nTypeID, object sender, uint uSelectedID)
        {
            // 改变选择绑定父亲
            m_vParentElementId[nTypeID] = uSelectedID;
            KElement pElement = PlotDataManager.Instance.GetElement(m_vParentElementId[nTypeID]);
            if (pElement.MovieObject.Type != EnumObjectType.MOT_ACTOR && pElement.MovieObject.Type != EnumObjectType.MOT_PLAYER)
            {
                m_vGroupPanelType[nTypeID].Enabled = false;
            }
            else
            {
                m_vGroupPanelType[nTypeID].Enabled = true;
            }

            m_vBindTye[nTypeID]     = EnumBindType.BIND_NONE;
            m_vSocketName[nTypeID]  = string.Empty;
            m_vRadioButtonNone[nTypeID].Checked = true;
        }
        /// <summary>
        /// The two overloads below give each picker a handler with the picker event's signature and
        /// fix the slot index for it.
        /// </summary>
        public void OnObjSelectEvent(object sender, uint uSelectedID)
        {
            OnObjSelectEvent(ID_SOURCE, sender, uSelectedID);

        }

        public void OnObjSelectEventDest(object sender, uint uSelectedID)
        {
            OnObjSelectEvent(ID_DEST, sender, uSelectedID);
        }
        #region IView
        /// <summary>
        /// Called by PlotDataManager for views registered in the Shown handler; events raised by
        /// this form itself are ignored.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == this) 
                return;
            switch(e.EventId)
            {
                case MovieEditor.DataLayer.ViewEventId.ObjectRemoved:
                    OnObjectRemoved(e);
                    break;
                case MovieEditor.DataLayer.ViewEventId.ElementsSelected:
                    OnElementSelected(e);
                    break;
            }

        }

        /// <summary>
        /// If the removed element is the target, the form falls back to the "no target" state and
        /// the OK handler will reject it until Init is called again.
        /// </summary>
        private void OnObjectRemoved(PlotEventArg e)
        {
            if( e.Param1 is KElement && 
                (e.Param1 as KElement).ID == m_TargetElementID)
            {
                m_TargetElementID = uint.MaxValue;
                labelX_TargetName.Text = "No Object";
            }
        }

        /// <summary>
        /// Reads the first selected element ID and returns early on an empty selection; the ID is
        /// not stored or used further.
        /// </summary>
        private void OnElementSelected(PlotEventArg e)
        {
            ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
            if (param.listSelectElements.Count < 1)
                return;
            uint elemID = param.listSelectElements[0];
        }

        /// <summary>
        /// Unregisters the view so PlotDataManager stops sending updates to a closed form.
        /// </summary>
        private void CreateActionBind_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bShown = false;
            PlotDataManager.Instance.RemoveView(this);
        }

        private void CreateActionBind_Shown(object sender, EventArgs e)
        {
            m_bShown = true;
            PlotDataManager.Instance.AddView(this);
        }
        
        #endregion

        /// <summary>
        /// Checks run in a fixed order and the first failure shows a message and returns without
        /// closing: target set, source picked and not the target, dest picked and not the target.
        /// Parent IDs are then copied from the pickers, and any side whose parent is not an actor
        /// or player is forced to no binding. Example: source is a camera, so its bind type becomes
        /// BIND_NONE and, with m_bSupportBindNone false, the dialog refuses to close.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if ( m_TargetElementID == uint.MaxValue )
            {
                MessageBox.Show("没有选择目标");
                return;
            }

            if( m_vObjSelectPanel[ID_SOURCE].SelectElementID == uint.MaxValue )
            {
                MessageBox.Show("没有选择Source源");
                return;
            }
            if (m_vObjSelectPanel[ID_SOURCE].SelectElementID == m_TargetElementID)
            {
                MessageBox.Show("目标跟Source源不能是同一个");
                return;
            }

            if (m_vObjSelectPanel[ID_DEST].SelectElementID == uint.MaxValue)
            {
                MessageBox.Show("没有选择Dest源");
                return;
            }
            if (m_vObjSelectPanel[ID_DEST].SelectElementID == m_TargetElementID)
            {
                MessageBox.Show("目标跟Dest源不能是同一个");
                return;
            }

            // Reads the pickers directly instead of relying on the IDs stored by OnObjSelectEvent.
            for (int a = 0; a < ID_COUNT; ++a)
            {
                m_vParentElementId[a] = m_vObjSelectPanel[a].SelectElementID;
                // 如果父亲类型是摄像机,就确保绑定类型为BIND_NONE
                uint nSelectID = m_vObjSelectPanel[a].SelectElementID;
                KElement SelectElement = PlotDataManager.Instance.GetElement(nSelectID);
                if (SelectElement.MovieObject.Type != EnumObjectType.MOT_ACTOR && SelectElement.MovieObject.Type != EnumObjectType.MOT_PLAYER)
                {
                    m_vSocketName[a] = string.Empty;
                    m_vBindTye[a] = EnumBindType.BIND_NONE;
                }
            }



            // Bind type is checked before the names because a BIND_NONE side always has an empty
            // name; the name checks catch a Socket or Bone choice whose selection dialog was
            // cancelled.
            if (!m_bSupportBindNone)
            {
                if (m_vBindTye[ID_SOURCE] == EnumBindType.BIND_NONE || m_vBindTye[ID_DEST] == EnumBindType.BIND_NONE)
                {
                    MessageBox.Show("不支持原点绑定模式");
                    return;
                }
                if (m_vSocketName[ID_SOURCE] == string.Empty)
                {
                    MessageBox.Show("Source骨骼或插槽不能为空");
                    return;
                }
                if (m_vSocketName[ID_DEST] == string.Empty)
                {
                    MessageBox.Show("Dest骨骼或插槽不能为空");
                    return;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Opens the socket or bone chooser matching the side's checked radio, returning quietly
        /// when no parent is picked or the parent is not an actor or player. The name is stored
        /// only on DialogResult.OK, and the text box shows the readable form from EditorConfig.
        /// </summary>
        private void buttonSelect_ClickByID(int nTypeID, object sender, System.EventArgs e)
        {
            if (m_vObjSelectPanel[nTypeID].SelectElementID == uint.MaxValue)
            {
                return;
            }
            uint nSelectID = m_vObjSelectPanel[nTypeID].SelectElementID;
            KElement SelectElement = PlotDataManager.Instance.GetElement(nSelectID);
            if (SelectElement.MovieObject.Type != EnumObjectType.MOT_ACTOR &&
                SelectElement.MovieObject.Type != EnumObjectType.MOT_PLAYER)
            {
                return;
            }

            if (m_vRadioButtonSocket[nTypeID].Checked)
            {
                SocketSelectPanel socketSP = new SocketSelectPanel(nSelectID);
                if (socketSP.ShowDialog() == DialogResult.OK)
                {
                    m_vSocketName[nTypeID] = socketSP.SocketName;
                    m_vTexboxSelectName[nTypeID].Text = EditorConfig.Instance.GetBoneReadableName(m_vSocketName[nTypeID]);
                }
            }
            else if (m_vRadioButtonBone[nTypeID].Checked)
            {
                BoneSelectPlane bfrm = new BoneSelectPlane(nSelectID);
                if (bfrm.ShowDialog() == DialogResult.OK)
                {
                    m_vSocketName[nTypeID] = bfrm.SelectedBone;
                    m_vTexboxSelectName[nTypeID].Text = EditorConfig.Instance.GetBoneReadableName(m_vSocketName[nTypeID]);
                }
            }
        }
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            buttonSelect_ClickByID(ID_SOURCE, sender, e);
        }

        /// <summary>
        /// Tells the shared radio handler which of the three buttons raised the event.
        /// </summary>
        private enum CheckBoxType
        {
            Socket = 0,
            Bone = 1,
            None =2,
        };

        private void radioButton_Socket_CheckedChanged(object sender, System.EventArgs e)
        {
            radioButton_CheckedChanged(ID_SOURCE, CheckBoxType.Socket, sender, e);
        }

        private void radioButton_Bone_CheckedChanged(object sender, System.EventArgs e)
        {
            radioButton_CheckedChanged(ID_SOURCE, CheckBoxType.Bone, sender, e);
        }

        private void radioButtonNone_CheckedChanged(object sender, System.EventArgs e)
        {
            radioButton_CheckedChanged(ID_SOURCE, CheckBoxType.None, sender, e);
        }
        /// <summary>
        /// CheckedChanged fires both for the button being unchecked and for the one being checked,
        /// so each case acts only when its own button is now checked. Socket and Bone open the
        /// chooser first and then set the bind type whatever the chooser returned; for example,
        /// picking Bone and cancelling leaves BIND_BONE with an empty name, which OK then rejects.
        /// None clears the name.
        /// </summary>
        private void radioButton_CheckedChanged(int nTypeID, CheckBoxType checkBoxType, object sender, EventArgs e)
        {
            switch (checkBoxType)
            {
                case CheckBoxType.Socket:
                    if (m_vRadioButtonSocket[nTypeID].Checked)
                    {
                        buttonSelect_ClickByID(nTypeID, sender, e);
                        m_vBindTye[nTypeID] = EnumBindType.BIND_SOCKET;
                    }
                    break;
                case CheckBoxType.Bone:
                    if (m_vRadioButtonBone[nTypeID].Checked)
                    {
                        buttonSelect_ClickByID(nTypeID, sender, e);
                        m_vBindTye[nTypeID] = EnumBindType.BIND_BONE;
                    }
                    break;
                case CheckBoxType.None:
                    if (m_vRadioButtonNone[nTypeID].Checked)
                    {
                        m_vBindTye[nTypeID] = EnumBindType.BIND_NONE;
                        m_vSocketName[nTypeID] = "";
                        m_vTexboxSelectName[nTypeID].Text = m_vRadioButtonNone[nTypeID].Text;
                    }
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Dest-side handlers below forward to the same shared methods with ID_DEST.
        /// </summary>
        private void buttonSelectDest_Click(object sender, EventArgs e)
        {
            buttonSelect_ClickByID(ID_DEST, sender, e);
        }

        private void radioButton_SocketDest_CheckedChanged(object sender, EventArgs e)
        {
            radioButton_CheckedChanged(ID_DEST, CheckBoxType.Socket, sender, e);
        }

        private void radioButton_BoneDest_CheckedChanged(object sender, EventArgs e)
        {
            radioButton_CheckedChanged(ID_DEST, CheckBoxType.Bone, sender, e);
        }

        private void radioButtonNoneDest_CheckedChanged(object sender, EventArgs e)
        {
            radioButton_CheckedChanged(ID_DEST, CheckBoxType.None, sender, e);
        }
    }
}
