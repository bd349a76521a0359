/*
 * Modal dialog that chooses what a camera look-at action follows: a movie object plus an
 * attachment mode, which is origin (0), bone (1) or socket (2). Radio handlers set m_nBindType,
 * the object and bone/socket pickers fill m_nLookAtObjectID and m_lookAtBindName, and btnOK_Click
 * checks these before closing with OK. One DoModel starts from defaults and appends KValue
 * entries; the other preloads a binding and returns edits through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Validator;
using DevComponents.DotNetBar.Controls;
using MovieEditor;
using MovieEditor.DataLayer;


namespace MovieEditor
{
    public partial class ActorLookAtPanel : Office2007Form
    {
		/// <summary>
		/// Starts at 0, matching btnRatioOrg being checked in the designer.
		/// </summary>
		private int m_nBindType;
        /// <summary>
        /// -1 means none chosen; btnOK_Click will not close while it stays -1.
        /// </summary>
        private int m_nLookAtObjectID; //镜头跟随的物体
        /// <summary>
        /// Raw picker name, not the readable text in textBoxBind; empty means none chosen.
        /// </summary>
        private string m_lookAtBindName;

        public ActorLookAtPanel()
        {
            this.InitializeComponent();

            m_nBindType = 0;
            m_nLookAtObjectID = -1;
            m_lookAtBindName = "";
        }

        private void button_SelectObjForBind_MouseClick(object sender, MouseEventArgs e)
        {
            List<EnumObjectType> listObjType = new List<EnumObjectType>(new EnumObjectType[]{
                                                                                    default(EnumObjectType),
                                                                                    EnumObjectType.MOT_PLAYER,
                                                                                    EnumObjectType.MOT_POINTLIGHT,
                                                                                    EnumObjectType.MOT_DIRECTIONALLIGHT,
                                                                                    EnumObjectType.MOT_SPOTLIGHT
            });
            ObjSelectEditor selectDlg = new ObjSelectEditor(listObjType);
            if (selectDlg.bSelectSuccess)
            {
                if (selectDlg.SelectedElementID != uint.MaxValue && selectDlg.SelectedElementID == m_nLookAtObjectID)
                {
                    string strErrorInfo = "目标跟源不能是同一个";
                    MessageBox.Show(strErrorInfo);
                    return;
                }
                // In an unchecked context a SelectedElementID of uint.MaxValue becomes -1 here,
                // which btnOK_Click treats as no object.
                m_nLookAtObjectID = (int)(selectDlg.SelectedElementID);
                KElement ele = PlotDataManager.Instance.PlotData.GetElement(selectDlg.SelectedElementID);
                this.textBoxBindObjectName.Text = ele.MovieObject.Text;
            }
        }

        /// <summary>
        /// With no element for elementId it returns false without showing the dialog; on OK it
        /// appends three entries to listValues, keeping existing ones, and sets strText.
        /// </summary>
        public bool DoModel( uint elementId, ref List<KValue> listValues, ref string strText)  
        {
            KElement ele = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (ele == null)
            {
                return false;
            }

            DialogResult dlgRes = this.ShowDialog();
            if (dlgRes == DialogResult.OK)
            {
                KValue value = new KValue(EnumPropertyType.EPT_Action_LookAt_BindType,m_nBindType);
                listValues.Add(value);
                KValue value1 = new KValue(EnumPropertyType.EPT_Action_LookAt_Object, m_nLookAtObjectID);
                listValues.Add(value1);
                KValue value2 = new KValue(EnumPropertyType.EPT_Action_LookAt_BindName, m_lookAtBindName);
                listValues.Add(value2);
                // Uses the edited element's ResourceName, not the look-at object's: a resource
                // named Hero gives the camera-bind prefix plus _[Hero].
                strText = Helper.GetActionPrefix(EnumActionType.EAT_CameraBind) + "_[" + ele.MovieObject.ResourceName + "]";
                return true;

            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// The ref parameters change only on OK; an unknown bindObj returns false before the dialog
		/// opens.
		/// </summary>
		public bool DoModel(ref int bindType, ref int bindObj, ref string bindName)
        {
			// Checking a radio button runs its CheckedChanged handler, which sets m_nBindType; a
			// bindType outside 0 to 2 leaves the designer's origin choice.
			switch(bindType)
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
			}
            KElement ele = PlotDataManager.Instance.PlotData.GetElement((uint)bindObj);
            if (ele == null)
            {
                return false;
            }

            this.m_nLookAtObjectID = bindObj;
            this.textBoxBindObjectName.Text = ele.MovieObject.Text;
            this.textBoxBind.Text = bindName;
            this.m_lookAtBindName = bindName;

            DialogResult dlgRes = this.ShowDialog();
            if (dlgRes != DialogResult.OK)
			{
                return false;
			}

            bindType = this.m_nBindType;
            bindObj = this.m_nLookAtObjectID;
			bindName = this.m_lookAtBindName;
            return true;
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Bone and socket modes also need a picked name; a failed check shows a message and
            // keeps the dialog open.
            if (-1 == m_nLookAtObjectID)
            {
                MessageBox.Show("没有选择有效的MovieObject");
            }
            else if (0 != m_nBindType && "" == m_lookAtBindName)
            {
                MessageBox.Show("没有选择有效的绑定位置");
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void buttonSelectBindLoc_Click(object sender, EventArgs e)
        {
            // Mode 0 does nothing, as the button is disabled then; textBoxBind shows the readable
            // name while m_lookAtBindName keeps the raw one, and switching mode does not clear a
            // name picked earlier.
            switch(this.m_nBindType)
			{
				case 1:
					
					BoneSelectPlane bonePlane = new BoneSelectPlane((uint)m_nLookAtObjectID);
					if (DialogResult.OK == bonePlane.ShowDialog())
					{
						string strSelectedBoneName = bonePlane.SelectedBone;
						this.textBoxBind.Text = EditorConfig.Instance.GetBoneReadableName(strSelectedBoneName);
                        m_lookAtBindName = strSelectedBoneName;
					}
					
					break;
				
				case 2:
					
					SocketSelectPanel socketDlg = new SocketSelectPanel((uint)m_nLookAtObjectID );
					if (DialogResult.OK == socketDlg.ShowDialog())
					{
						string strSelectSocketName = socketDlg.SocketName;
						this.textBoxBind.Text = EditorConfig.Instance.GetBoneReadableName(strSelectSocketName);
                        m_lookAtBindName = strSelectSocketName;
					}
					break;
			}
        }

        /// <summary>
        /// Each of these three handlers runs on checking and on unchecking and never reads Checked,
        /// so m_nBindType ends with whichever handler fires last in a radio switch.
        /// </summary>
        private void btnRatioBone_CheckedChanged(object sender, EventArgs e)
        {
            m_nBindType = 1;
            this.buttonSelectBindLoc.Enabled = true;
        }

        private void btnRatioSocket_CheckedChanged(object sender, EventArgs e)
        {
            m_nBindType = 2;
            this.buttonSelectBindLoc.Enabled = true;
        }

        private void btnRatioOrg_CheckedChanged(object sender, EventArgs e)
        {
            m_nBindType = 0;
            this.buttonSelectBindLoc.Enabled = false;
        }
    }
}
