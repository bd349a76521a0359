/*
 * Lets the user choose a camera, two of its actions (one of type EAT_Track, one of type
 * EAT_TrackCLK) and a reference element, then exports them to a .mani file. The form registers
 * with PlotDataManager when it is built and unregisters when it closes. While registered,
 * UpdateView attaches cameras or consult elements that are selected elsewhere. Each choice is kept
 * only as an ID, with uint.MaxValue meaning nothing chosen. UpdateCtr turns those IDs back into
 * label text after every change. Apply checks that both actions exist and share a start frame and
 * length, then asks for a file name and calls CommandHelper.ExportCameraTrack.
 */
using System;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class CameraTrackExportPanel2 : Form, IView
    {
        /// <summary>
        /// These IDs hold the current choices; UpdateCtr shows "None" for any of them whose lookup
        /// returns null.
        /// </summary>
        UInt32 m_CameraID;
        UInt32 m_CameraTrackID;
        UInt32 m_CameraTrackCLKID;
        UInt32 m_ConsultID;

        /// <summary>
        /// All IDs are cleared before AddView, so any update that arrives after registration sees a
        /// form with nothing chosen.
        /// </summary>
        public CameraTrackExportPanel2()
        {
            InitializeComponent();
            m_CameraID = uint.MaxValue;
            m_CameraTrackID = uint.MaxValue;
            m_CameraTrackCLKID = uint.MaxValue;
            m_ConsultID = uint.MaxValue;
            // 注册到数据管理器中
            PlotDataManager.Instance.AddView(this);
        }

        #region IView接口

        /// <summary>
        /// Only ElementsSelected is handled, and only the first selected ID counts: a selection of
        /// camera 5 followed by actor 9 attaches camera 5 alone. Any exception is shown in a
        /// message box instead of being passed back to the caller.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                // Notifications that this form raised itself are ignored.
                if (pSender == this)
                {
                    return;
                }

                switch (e.EventId)
                {
                    case ViewEventId.ElementsSelected:           //元素选择
                        if (e.Param1 is ElementsSelectedParam)
                        {
                            ElementsSelectedParam selectedElements = e.Param1 as ElementsSelectedParam;

                            if (selectedElements.listSelectElements.Count > 0)
                            {
                                UInt32 uiObjectID = selectedElements.listSelectElements[0];
                                KElement pElement = PlotDataManager.Instance.PlotData.GetElement(uiObjectID);


                                // 判断是否不为空
                                if (pElement == null)
                                {
                                    return;
                                }

                                if (pElement.MovieObject == null)
                                {
                                    return;
                                }

                                // A selected element of any other type leaves the current choices
                                // unchanged.
                                if (pElement.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                                {
                                    OnAttachCamera(pElement);
                                }
                                else if (pElement.MovieObject.Type == EnumObjectType.MOT_CONSULT)
                                {
                                    OnAttachConsult(pElement);
                                }
                            }
                        }
                        break;
                }

            }
            catch (System.Exception ex)
            {
                string strTemp = "CameraTrackExportPanel2::UpdateView :" + ex.Message;
                MessageBox.Show(strTemp);
            }
        }

        #endregion

        /// <summary>
        /// Called from UpdateView and from the camera picker. Picking the same camera again does
        /// nothing, so its chosen actions are kept. A different camera clears both action IDs,
        /// because those IDs are looked up through the camera's GetAction. A null element only
        /// shows a message.
        /// </summary>
        public void OnAttachCamera(KElement Camera)
        {
           
            if (Camera == null)
            {
                MessageBox.Show("没选择相机");
                return;
            }

            if (this.m_CameraID == Camera.ID)
            {
                return;
            }

            this.m_CameraID = Camera.ID;
            m_CameraTrackCLKID = uint.MaxValue;
            m_CameraTrackID = uint.MaxValue;

            UpdateCtr();

        }

        /// <summary>
        /// Works like OnAttachCamera but leaves the camera and its action IDs untouched.
        /// </summary>
        private void OnAttachConsult(KElement Consult)
        {
           

            if (Consult == null)
            {
                MessageBox.Show("没选择参照物");
                return;
            }

            if (m_ConsultID == Consult.ID)
            {
                return;
            }

            m_ConsultID = Consult.ID;

            UpdateCtr();
        }


        /// <summary>
        /// Rebuilds all four labels from the stored IDs and must run after any ID changes. Both
        /// actions are looked up on the current camera, so without a camera both action labels show
        /// "None".
        /// </summary>
        private void UpdateCtr()
        {
            KElement pCamera;

            pCamera = PlotDataManager.Instance.PlotData.GetElement(m_CameraID);

            if (pCamera != null && pCamera.MovieObject != null)
            {
                label_CameraText.Text = pCamera.MovieObject.Text;
            }
            else
            {
                label_CameraText.Text = "None";
            }

            KAction pTrack;
            pTrack = pCamera != null ? pCamera.GetAction(m_CameraTrackID) : null;

            KAction pTrackClk;

            pTrackClk = pCamera != null ? pCamera.GetAction(m_CameraTrackCLKID) : null;

            if (pTrack != null)
            {
                label_CameraTrackText.Text = pTrack.Text;
            }
            else
            {
                label_CameraTrackText.Text = "None";
            }

            if (pTrackClk != null)
            {
                label_CameraLookatTrack_Text.Text = pTrackClk.Text;
            }
            else
            {
                label_CameraLookatTrack_Text.Text = "None";
            }


            KElement pElement = PlotDataManager.Instance.PlotData.GetElement(m_ConsultID);

            if (pElement != null && pElement.MovieObject != null)
            {
                label_Consult.Text = pElement.MovieObject.Text;
            }
            else
            {
                label_Consult.Text = "None";
            }
        }


        /// <summary>
        /// Unregistering stops PlotDataManager from sending further updates to a closed form.
        /// </summary>
        private void CameraTrackExportPanel2_FormClosing(object sender, FormClosingEventArgs e)
        {
            PlotDataManager.Instance.RemoveView(this);
        }

        /// <summary>
        /// Does nothing until a camera is chosen. The picker lists that camera's EAT_Track actions,
        /// and the chosen ID is stored only when the dialog returns OK.
        /// </summary>
        private void button_CameraTrack_Click(object sender, EventArgs e)
        {
            KElement pCamera;

            pCamera = PlotDataManager.Instance.PlotData.GetElement(m_CameraID);

            if (pCamera == null)
            {
                return;
            }

            CameraTrackSelectPanel selectPanel = new CameraTrackSelectPanel(pCamera, EnumActionType.EAT_Track);
            selectPanel.ShowDialog(this);

            if (selectPanel.DialogResult == DialogResult.OK)
            {
                this.m_CameraTrackID = selectPanel.SelectID;
                UpdateCtr();
            }
        }

        /// <summary>
        /// Same as the track picker, but for EAT_TrackCLK actions, and the result goes into
        /// m_CameraTrackCLKID.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            KElement pCamera;

            pCamera = PlotDataManager.Instance.PlotData.GetElement(m_CameraID);

            if (pCamera == null)
            {
                return;
            }

            CameraTrackSelectPanel selectPanel = new CameraTrackSelectPanel(pCamera, 
                EnumActionType.EAT_TrackCLK);
            selectPanel.ShowDialog(this);

            if (selectPanel.DialogResult == DialogResult.OK)
            {
                this.m_CameraTrackCLKID = selectPanel.SelectID;
                UpdateCtr();
            }
        }

        /// <summary>
        /// EnableSelected limits the picker to cameras. The chosen element goes through
        /// OnAttachCamera, so a different camera resets both actions.
        /// </summary>
        private void button_Camera_Click(object sender, EventArgs e)
        {
            KObjSelectPanel selectPanel = new KObjSelectPanel();
            selectPanel.EnableSelected(EnumObjectType.MOT_CAMERA, true);
            selectPanel.InitList(null);
            selectPanel.ShowDialog(this);


            if (selectPanel.DialogResult == DialogResult.OK)
            {
                KElement pElement = PlotDataManager.Instance.PlotData.GetElement(selectPanel.SelectElementID);
                OnAttachCamera(pElement);
            }

        }

        /// <summary>
        /// The checks run in this order: camera, track, EAT_TrackCLK track, equal start frames
        /// (compared as int), then equal lengths (compared as exact floats). For example, start
        /// frames 0 and 0 with lengths 120.0 and 120.5 fail at the length check.
        /// </summary>
        private void button_Apply_Click(object sender, EventArgs e)
        {
            KElement pCamera = PlotDataManager.Instance.PlotData.GetElement(m_CameraID);
            if(pCamera == null)
            {
                MessageBox.Show("没选择相机");
                return;
            }

            KAction pTrack = pCamera.GetAction(m_CameraTrackID);
            KAction pTrackClk = pCamera.GetAction(m_CameraTrackCLKID);
            if(pTrack == null)
            {
                MessageBox.Show("没选择摄像机轨迹");
                return;
            }
            if(pTrackClk == null)
            {
                MessageBox.Show("没选择摄像机视点轨迹");
                return;
            }

            if((int)pTrack[EnumPropertyType.EPT_ActionStartFrame] != (int)pTrackClk[EnumPropertyType.EPT_ActionStartFrame])
            {
                MessageBox.Show("起始帧不一致");
                return;
            }

            if((float)pTrack[EnumPropertyType.EPT_ActionLength] != (float)pTrackClk[EnumPropertyType.EPT_ActionLength])
            {
                MessageBox.Show("帧长不一致");
                return;
            }

            saveFileDialog1.Filter = "CameraTrack (*.mani)|*.mani";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            // Clearing FileName first means an empty name after the dialog closes marks a cancel,
            // since cancelling leaves FileName as it was.
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();

            if(saveFileDialog1.FileName == "")
            {
                return;
            }

            // m_ConsultID is passed even when no consult was chosen, still holding uint.MaxValue
            // cast to int.
            CommandHelper.ExportCameraTrack(saveFileDialog1.FileName, (int)m_CameraTrackID, (int)m_CameraTrackCLKID, (int)m_ConsultID);
        }

        /// <summary>
        /// The picker is limited to MOT_ACTOR elements, while UpdateView attaches selected elements
        /// of type MOT_CONSULT.
        /// </summary>
        private void button_Consult_Click(object sender, EventArgs e)
        {
            KObjSelectPanel selectPanel = new KObjSelectPanel();
            selectPanel.EnableSelected(EnumObjectType.MOT_ACTOR, true);
            selectPanel.InitList(null);
            selectPanel.ShowDialog(this);


            if (selectPanel.DialogResult == DialogResult.OK)
            {
                KElement pElement = PlotDataManager.Instance.PlotData.GetElement(selectPanel.SelectElementID);
                OnAttachConsult(pElement);
            }

        }
    }
}
