/*
 * Dialog for binding a camera to an actor or group object, optionally at a socket or bone on it,
 * in either position or look-at mode. The chosen object's id and socket or bone name sit in fields
 * that the radio-button and picker handlers share and update. The caller reads the result through
 * the read-only properties once the dialog closes with OK. The OK handler closes the dialog that
 * way only after an object has been chosen.
 */
using System;
using System.Windows.Forms;



namespace MovieEditor
{
    public partial class CameraBindForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 0xFFFFFFFF means no object is selected. The OK button and the picker check against it,
        /// and the bind group is enabled only when the id differs from it.
        /// </summary>
        uint m_BindElementId = 0xFFFFFFFF;
        /// <summary>
        /// Starts as BIND_SOCKET to match the socket radio button, which the designer checks by
        /// default.
        /// </summary>
        EnumBindType m_BindTye = EnumBindType.BIND_SOCKET;
        /// <summary>
        /// Holds a socket name or a bone name, depending on the bind type. It is reset to empty
        /// when a new object is chosen or None is picked.
        /// </summary>
        string m_SocketName = string.Empty;
        EnumBindCameraType m_CameraType;
        public CameraBindForm()
        {
            InitializeComponent();
        }

        public uint BindElementID
        {
            get
            {
                return m_BindElementId;
            }
        }

        public string SocketName
        {
            get
            {
                return m_SocketName;
            }
        }

        public EnumBindType BindType
        {
            get
            {
                return m_BindTye;
            }
        }
        public EnumBindCameraType BindCameraType
        {
            get
            {
                return m_CameraType;
            }
        }
        private void EnableBindGroup(bool bEnable)
        {
            this.groupPanel2.Enabled = bEnable;
        }

        /// <summary>
        /// Lets the user pick an actor or group. Picking the same object again returns early, so
        /// the chosen socket or bone is kept; a new object clears it.
        /// </summary>
        private void button_SelectObjForBind_Click(object sender, EventArgs e)
        {
            var ObjSelect = new ObjSelectEditor(new System.Collections.Generic.List<EnumObjectType>() { EnumObjectType.MOT_ACTOR, EnumObjectType.MOT_GROUP }, 0xFFFFFFFF);
            if (ObjSelect.bSelectSuccess)
            {
                uint selectId = ObjSelect.SelectedElementID;
                if (m_BindElementId == selectId)
                    return;

                m_BindElementId = selectId;
                m_SocketName = string.Empty;
                // With None checked, the text box keeps showing the None label instead of going
                // blank.
                textBoxSelectName.Text = radioButtonNone.Checked ? radioButtonNone.Text : string.Empty;
                var elem = DataLayer.PlotDataManager.Instance.GetElement(m_BindElementId);
                this.labelX_BindName.Text = elem.MovieObject.Text;
                EnableBindGroup(m_BindElementId != 0xFFFFFFFF);
            }
        }

        private void radioButton_Socket_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Socket.Checked)
            {
                // Opens the socket picker at once. The bind type is set afterward, whether or not
                // the picker was confirmed.
                buttonSelect_Click(sender, e);
                m_BindTye = EnumBindType.BIND_SOCKET;                
            }

        }

        private void radioButton_Bone_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButton_Bone.Checked)
            {
                buttonSelect_Click(sender, e);
                m_BindTye = EnumBindType.BIND_BONE;                
            }
        }

        private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButtonNone.Checked)
            {
                m_BindTye = EnumBindType.BIND_NONE;
                m_SocketName = "";
                textBoxSelectName.Text = radioButtonNone.Text;
            }
        }

        /// <summary>
        /// Shows the socket or bone picker that matches the checked radio button. If the picker is
        /// cancelled, m_SocketName and the text box keep their earlier values.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (m_BindElementId == 0xFFFFFFFF)
            {
                MessageBox.Show("请先选译绑定对象！");
            }

            if (radioButton_Socket.Checked)
            {
                SocketSelectPanel SocketSelectPanel = new SocketSelectPanel(m_BindElementId);
                if (SocketSelectPanel.ShowDialog() == DialogResult.OK)
                {
                    m_SocketName= SocketSelectPanel.SocketName;
                    // The stored name is the raw one; only the text box shows the readable form.
                    textBoxSelectName.Text = EditorConfig.Instance.GetBoneReadableName(m_SocketName);                
                }

            }
            else if (radioButton_Bone.Checked)
            {
                BoneSelectPlane BoneSelectPlane = new BoneSelectPlane(m_BindElementId);
                if (BoneSelectPlane.ShowDialog() == DialogResult.OK)
                {
                    m_SocketName = BoneSelectPlane.SelectedBone;
                    textBoxSelectName.Text = EditorConfig.Instance.GetBoneReadableName(m_SocketName);
                }
            }
        }

        /// <summary>
        /// Closes with OK only once an object has been bound; an empty socket name is accepted.
        /// </summary>
        private void buttonX_OK_Click(object sender, EventArgs e)
        {
            if (m_BindElementId == 0xFFFFFFFF)
            {
                MessageBox.Show("没有选择源");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Each camera handler tests the other radio button rather than its own, so the type is set
        /// by whichever handler runs while that tested button is checked.
        /// </summary>
        private void radioButtonCameraLookAt_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButtonCameraPos.Checked)
            {
                m_CameraType = EnumBindCameraType.ENUM_CAMERA_DEFAULT;
            }
        }

        private void radioButtonCameraPos_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButtonCameraLookAt.Checked)
            {
                m_CameraType = EnumBindCameraType.ENUM_CAMERA_LOOKAT;
            }
        }
    }
}
