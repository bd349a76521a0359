/*
 * Lets the user pick a look-at target object and, optionally, a bone or socket on it, then returns
 * the choice as three values. The three radio-button handlers set the bind type and enable or
 * disable the location button, the object button fills in the target ID, and the location button
 * opens a bone or socket picker for that target. btnOK_Click checks the fields before closing with
 * OK. Both DoModel overloads show the form modally and read the fields only after OK, the second
 * one first loading an existing choice into the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class ActorLookAtPanel : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Bind type as set by the radio handlers: 0 for the origin, 1 for a bone, 2 for a socket.
        /// </summary>
        private int m_nBindType;
        /// <summary>
        /// -1 means no target is chosen yet, and btnOK_Click refuses to close in that state.
        /// </summary>
        private int m_nLookAtObjectID;
        /// <summary>
        /// Raw bone or socket name, not the readable text shown in textBoxBind; empty means nothing
        /// is chosen.
        /// </summary>
        private string m_lookAtBindName;

        public ActorLookAtPanel()
        {
            InitializeComponent();

            m_nBindType = 0;
            m_nLookAtObjectID = -1;
            m_lookAtBindName = "";
        }
        #region EventProcess

        /// <summary>
        /// Opens a picker limited to actors, players, lights and cameras; a cancelled pick leaves
        /// the current target unchanged.
        /// </summary>
        private void button_SelectObjForBind_MouseClick(object sender, MouseEventArgs e)
        {
            //弹出MovieObject的通路
            ObjSelectEditor selecter = new ObjSelectEditor(new List<EnumObjectType>
            {
                EnumObjectType.MOT_ACTOR,
                EnumObjectType.MOT_PLAYER,
                EnumObjectType.MOT_POINTLIGHT,
                EnumObjectType.MOT_DIRECTIONALLIGHT,
                EnumObjectType.MOT_SPOTLIGHT,
                EnumObjectType.MOT_CAMERA,
                EnumObjectType.MOT_RECTLIGHT
            }, uint.MaxValue);

            if (selecter.bSelectSuccess)
            {
                // Picking the ID that is already stored only shows a message and keeps the
                // previous target and name text.
                if (selecter.SelectedElementID != uint.MaxValue && selecter.SelectedElementID == m_nLookAtObjectID)
                {
                    MessageBox.Show("目标跟源不能是同一个");
                    return;
                }

                // A pick that returns uint.MaxValue becomes -1 through this unchecked cast, so
                // btnOK_Click then treats it as no selection.
                m_nLookAtObjectID = (int)selecter.SelectedElementID;

                KElement element = PlotDataManager.Instance.GetElement(selecter.SelectedElementID);
                string objName = "";
                if (element != null)
                {
                    objName = element.MovieObject.Text;
                }
                this.textBoxBindObjectName.Text = objName;
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Returns false without showing the form if elementId is not found; on OK it appends the
        /// bind type, the object and the name to listValues, in that order.
        /// </summary>
        public bool DoModel(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            KElement element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            if (this.ShowDialog() == DialogResult.OK)
            {
                KValue bindTypeValue = new KValue(EnumPropertyType.EPT_Action_LookAt_BindType, m_nBindType);
                listValues.Add(bindTypeValue);

                KValue bindObjValue = new KValue(EnumPropertyType.EPT_Action_LookAt_Object, m_nLookAtObjectID);
                listValues.Add(bindObjValue);

                KValue bindNameValue = new KValue(EnumPropertyType.EPT_Action_LookAt_BindName, m_lookAtBindName);
                listValues.Add(bindNameValue);

                // With a resource name of Hero, strText becomes the camera-bind action prefix
                // followed by _[Hero].
                strText = Helper.GetActionPrefix(EnumActionType.EAT_CameraBind) + "_[" + element.MovieObject.ResourceName + "]";

                return true;
            }
            return false;
        }

        /// <summary>
        /// The values passed in are written back only when the dialog closes with OK; on cancel or
        /// a missing object they keep their original values.
        /// </summary>
        public bool DoModel(ref int bindType, ref int bindObj, ref string bindName)
        {
            // Setting Checked fires the CheckedChanged handlers, which set m_nBindType and the
            // location button's state; any value other than 0, 1 or 2 leaves the current radio
            // button in place.
            switch (bindType)
            {
                case 1:
                    btnRatioBone.Checked = true;
                    break;
                case 2:
                    btnRatioSocket.Checked = true;
                    break;
                case 0:
                    btnRatioOrg.Checked = true;
                    break;
                default:
                    break;
            }
            // The radio state has already been changed even if this lookup fails and the method
            // returns false.
            KElement element = PlotDataManager.Instance.GetElement((uint)bindObj);
            if (element == null)
                return false;
            m_nLookAtObjectID = bindObj;
            m_lookAtBindName = bindName;
            this.textBoxBindObjectName.Text = element.MovieObject.Text;
            this.textBoxBind.Text = bindName;

            if (this.ShowDialog() == DialogResult.OK)
            {
                bindType = m_nBindType;
                bindObj = m_nLookAtObjectID;
                bindName = m_lookAtBindName;
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// With bind type 0 (origin), no bone or socket name is needed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (-1 == m_nLookAtObjectID)
            {
                MessageBox.Show("没有选择有效的MovieObject");
                return;
            }
            if (m_nBindType != 0 && "" == m_lookAtBindName)
            {
                MessageBox.Show("没有选择有效的绑定位置");
                return;
            }

            // Setting DialogResult to OK is what lets both DoModel overloads read the fields.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonSelectBindLoc_Click(object sender, EventArgs e)
        {
            switch (m_nBindType)
            {
                // With m_nLookAtObjectID still -1, the cast passes uint.MaxValue to the picker.
                case 1:
                    //弹出骨骼面板
                    BoneSelectPlane planeBone = new BoneSelectPlane((uint)m_nLookAtObjectID);
                    if (planeBone.ShowDialog() == DialogResult.OK)
                    {
                        string selectBone = planeBone.SelectedBone;

                        // The readable name is shown in the box, while the raw name is kept for
                        // the output values; the socket branch below uses the same lookup.
                        textBoxBind.Text = EditorConfig.Instance.GetBoneReadableName(selectBone);
                        m_lookAtBindName = selectBone;
                    }
                    break;
                case 2:
                    //接口面板
                    SocketSelectPanel SocketPanel = new SocketSelectPanel((uint)m_nLookAtObjectID);

                    if (SocketPanel.ShowDialog() == DialogResult.OK)
                    {
                        string selectSocker = SocketPanel.SocketName;

                        this.textBoxBind.Text = EditorConfig.Instance.GetBoneReadableName(selectSocker);
                        m_lookAtBindName = selectSocker;
                    }
                    break;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, and these handlers do not read Checked,
        /// so m_nBindType ends up with the value from whichever handler ran last.
        /// </summary>
        private void btnRatioBone_CheckedChanged(object sender, EventArgs e)
        {
            m_nBindType = 1;//骨骼

            this.buttonSelectBindLoc.Enabled = true;
        }

        private void btnRatioSocket_CheckedChanged(object sender, EventArgs e)
        {
            m_nBindType = 2;//SOCKET

            this.buttonSelectBindLoc.Enabled = true;
        }

        private void btnRatioOrg_CheckedChanged(object sender, EventArgs e)
        {
            m_nBindType = 0;//原点

            this.buttonSelectBindLoc.Enabled = false;
        }
    }
}
