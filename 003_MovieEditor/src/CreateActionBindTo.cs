/*
 * Lets the user pick a parent element to bind a target element to and, for character objects, a
 * socket or bone to attach to. Init stores the target id and builds an embedded KObjSelectPanel
 * that lists bindable object types. Picking an entry there resets the binding to none and enables
 * the socket/bone group only for NPC or player objects. The radio buttons set the bind kind and
 * open a picker through buttonSelect_Click, which fills m_SocketName. The confirm button checks
 * target and parent, then closes with DialogResult.OK so the caller can read ParentElementID,
 * TargetElementID, SocketName and BindType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class CreateActionBindTo : Office2007Form, IView
    {
        /// <summary>
        /// Chosen bind kind. The radio handlers set it, and each new parent selection resets it to
        /// BIND_NONE.
        /// </summary>
        EnumBindType m_BindTye;
        /// <summary>
        /// Created in InitSceneObjectList, so Init must run before either button is clicked, since
        /// both read SelectElementID from it.
        /// </summary>
        KObjSelectPanel m_ObjSelectPanel;
        /// <summary>
        /// Id currently highlighted in the panel. buttonX1_Click copies it into m_nParentElementId
        /// on confirm.
        /// </summary>
        private uint SelectedParentElementID
        {
            get { return m_ObjSelectPanel.SelectElementID; }
        }
        public uint ParentElementID 
        {
            get { return m_nParentElementId; }
        }
        public uint TargetElementID
        {
            get { return m_TargetElementID; }
        }
        public string SocketName
        {
            get { return m_SocketName; }
        }
        public EnumBindType BindType
        {
            get { return m_BindTye; }
        }
        /// <summary>
        /// uint.MaxValue means no element; buttonX1_Click and buttonSelect_Click test for it.
        /// </summary>
        uint m_nParentElementId = uint.MaxValue;
        uint m_TargetElementID = uint.MaxValue;
        /// <summary>
        /// Name of the chosen socket or bone. It is emptied whenever the bind kind or the parent
        /// changes.
        /// </summary>
        string m_SocketName = string.Empty;

        List<string> m_listSocket = new List<string>();
        public CreateActionBindTo()
        {
            InitializeComponent();
        }
        public bool IsShow
        {
            get { return m_bShown; }
        }
        /// <summary>
        /// True from the Shown event until FormClosing.
        /// </summary>
        bool m_bShown = false;
        /// <summary>
        /// bDialog only controls whether the confirm button is visible; without it the form never
        /// sets DialogResult.OK.
        /// </summary>
        public void Init(bool bDialog, uint uElementId, string objName)
        {
            buttonX1.Visible = bDialog;
            m_TargetElementID = uElementId;
            labelX_TargetName.Text = objName;
            InitSceneObjectList();
        }
        /// <summary>
        /// Only the six listed object types are made selectable. The target id is passed to
        /// InitList as a one-element list.
        /// </summary>
        void InitSceneObjectList()
        {
            List<EnumObjectType> arrSupportBind = new List<EnumObjectType>
            {
                EnumObjectType.MOT_NPC, 
                EnumObjectType.MOT_PLAYER,
                EnumObjectType.MOT_CAMERA,
                EnumObjectType.MOT_POINTLIGHT,
                EnumObjectType.MOT_DIRECTIONALLIGHT,
                EnumObjectType.MOT_SPOTLIGHT,
            };
            m_ObjSelectPanel = new KObjSelectPanel();
            m_ObjSelectPanel.AddNullElement = false;
            m_ObjSelectPanel.DoubleClickColse = false;
            m_ObjSelectPanel.SelectEvent += new KObjSelectPanel.ObjSelectEvent(OnObjSelectEvent);
            foreach (EnumObjectType objType in arrSupportBind)
            {
                m_ObjSelectPanel.EnableSelected(objType, true);
            }
            List<uint> arrElementId = new List<uint>() { m_TargetElementID };
            m_ObjSelectPanel.InitList(arrElementId);
            
            // A Form must have TopLevel false before it can be added to another control's Controls
            // collection; otherwise WinForms throws.
            m_ObjSelectPanel.TopLevel = false;
            m_ObjSelectPanel.FormBorderStyle = FormBorderStyle.None;
            groupPanel3.Controls.Add(m_ObjSelectPanel);
            m_ObjSelectPanel.Dock = DockStyle.Fill;
            m_ObjSelectPanel.Show();
        }
        /// <summary>
        /// Every new selection clears the socket name and bind kind and checks radioButtonNone,
        /// whose handler puts its own text in textBoxSelectName. For example, picking a camera
        /// disables groupPanel2, so no socket or bone can be chosen for it.
        /// </summary>
        public void OnObjSelectEvent(object sender, uint uSelectedID)
        {
            m_nParentElementId = uSelectedID;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(m_nParentElementId);
            if (element.MovieObject.Type != EnumObjectType.MOT_NPC
                && element.MovieObject.Type != EnumObjectType.MOT_PLAYER)
            {
                groupPanel2.Enabled = false;
            }
            else
            {
                groupPanel2.Enabled = true;
            }
            m_BindTye = EnumBindType.BIND_NONE;
            m_SocketName = string.Empty;
            radioButtonNone.Checked = true;
        }
        #region IView 成员

        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Ignores events this view raised itself.
            if (pSender == this)
                return;

            switch (e.EventId)
            {
                case ViewEventId.ObjectRemoved:
                    OnObjectRemoved(e);
                    break;
                case ViewEventId.ElementsSelected:
                    OnElementSelected(e);
                    break;
            }
        }
        /// <summary>
        /// Acts only when the removed element is this dialog's target. The id then returns to
        /// uint.MaxValue, so a later confirm stops at the first check.
        /// </summary>
        void OnObjectRemoved(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement removed = e.Param1 as KElement;
                if (removed.ID == m_TargetElementID)
                {
                    m_TargetElementID = uint.MaxValue;
                    labelX_TargetName.Text = "No Object";
                }
            }
        }
        void OnElementSelected(PlotEventArg e)
        {
            ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
            if (param.listSelectElements.Count < 1)
                return;
            KElement element = PlotDataManager.Instance.GetElement(param.listSelectElements[0]);
        }

        #endregion

        /// <summary>
        /// Unregisters from PlotDataManager so UpdateView no longer receives events after the form
        /// closes.
        /// </summary>
        private void CreateActionBind_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bShown = false;
            PlotDataManager.Instance.RemoveView(this);
        }

        /// <summary>
        /// Registers as a view only once the form is on screen, pairing with the removal in
        /// FormClosing.
        /// </summary>
        private void CreateActionBind_Shown(object sender, EventArgs e)
        {
            m_bShown = true;
            PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// The checks run in order: target present, parent selected, parent differs from target;
        /// each failure shows a message and keeps the form open. For a parent that is neither NPC
        /// nor player, any earlier socket choice is dropped before closing.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (m_TargetElementID == uint.MaxValue)
            {
                string strMsg = "没有选择目标";
                MessageBox.Show(strMsg);
                return;
            }

            if (m_ObjSelectPanel.SelectElementID == uint.MaxValue)
            {
                string strMsg = "没有选择源";
                MessageBox.Show(strMsg);
                return;
            }

            if (m_ObjSelectPanel.SelectElementID == m_TargetElementID)
            {
                string strMsg = "目标跟源不能是同一个";
                MessageBox.Show(strMsg);
                return;
            }
            m_nParentElementId = m_ObjSelectPanel.SelectElementID;
            uint uParentElementId = SelectedParentElementID;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(uParentElementId);
            if (element.MovieObject.Type != EnumObjectType.MOT_NPC
                && element.MovieObject.Type != EnumObjectType.MOT_PLAYER)
            {
                m_SocketName = string.Empty;
                m_BindTye = EnumBindType.BIND_NONE;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Nothing opens unless a parent is selected and it is an NPC; a player parent returns here
        /// even though groupPanel2 is enabled for it. Cancelling a picker leaves m_SocketName and
        /// the text box unchanged.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (SelectedParentElementID == uint.MaxValue)
                return;

            uint uParentElementId = SelectedParentElementID;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(uParentElementId);
            if (element.MovieObject.Type != EnumObjectType.MOT_NPC)
            {
                return;
            }

            if (radioButton_Socket.Checked)
            {
                SocketSelectPanel selectPlane = new SocketSelectPanel(uParentElementId);
                if (selectPlane.ShowDialog() == DialogResult.OK)
                {
                    m_SocketName = selectPlane.SocketName;

                    textBoxSelectName.Text = EditorConfig.Instance.GetBoneReadableName(m_SocketName);
                }
            }
            else if (radioButton_Bone.Checked)
            {
                BoneSelectPlane boneSelectPlane = new BoneSelectPlane(uParentElementId);
                if (boneSelectPlane.ShowDialog() == DialogResult.OK)
                {
                    m_SocketName = boneSelectPlane.SelectedBone;

                    textBoxSelectName.Text = EditorConfig.Instance.GetBoneReadableName(m_SocketName);
                }
            }
        }

        /// <summary>
        /// The name is cleared before the picker opens, so a cancelled picker leaves it empty. The
        /// bind kind is set after the picker returns, whatever its result. The designer sets
        /// Checked before attaching this handler, so it does not run during construction.
        /// </summary>
        private void radioButton_Socket_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Socket.Checked)
            {
                m_SocketName = string.Empty;
                textBoxSelectName.Text = string.Empty;
                buttonSelect_Click(sender, e);
                m_BindTye = EnumBindType.BIND_SOCKET;
            }
        }

        private void radioButton_Bone_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Bone.Checked)
            {
                m_SocketName = string.Empty;
                textBoxSelectName.Text = string.Empty;
                buttonSelect_Click(sender, e);
                m_BindTye = EnumBindType.BIND_BONE;
            }
        }

        private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNone.Checked)
            {
                m_BindTye = EnumBindType.BIND_NONE;
                m_SocketName = "";
                // The None button's own caption is shown as the selection text.
                textBoxSelectName.Text = radioButtonNone.Text;
            }
        }
    }
}
