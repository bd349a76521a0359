/*
 * A dialog that gathers what a camera-track export needs and then runs the export. The inputs are
 * a camera element, one of its EAT_Track actions, one of its EAT_TrackCLK actions and an optional
 * actor used as a reference. Picks arrive from two places: editor selection events through
 * UpdateView, and the picker buttons. Both routes store only IDs, with uint.MaxValue meaning
 * unset. UpdateCtr then resolves those IDs again through PlotDataManager and GetAction to refresh
 * the labels. Apply checks that the two tracks line up, asks for a path, hands the play settings
 * to the engine and calls CommandHelper.ExportCameraTrack.
 */
using System;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEngine;
namespace MovieEditor
{
    /// <summary>
    /// 导出摄像机轨迹
    /// </summary>
    public partial class CameraTrackExportPanel2 : DevComponents.DotNetBar.Office2007Form, IView
    {
        /// <summary>
        /// Each ID starts as uint.MaxValue, meaning nothing chosen. The panel keeps IDs rather than
        /// object references, so every use looks the element or action up again.
        /// </summary>
        private uint m_CameraID = uint.MaxValue;
        private uint m_CameraTrackID = uint.MaxValue;
        /// <summary>
        /// Both track IDs name actions of the camera in m_CameraID. OnAttachCamera resets them
        /// whenever the camera changes.
        /// </summary>
        private uint m_CameraTrackCLKID = uint.MaxValue;
        private uint m_ConsultID = uint.MaxValue;

        public CameraTrackExportPanel2()
        {
            InitializeComponent();
            // Starting on the first of the two play methods gives SelectedIndex a real value.
            // Without it, the uint cast in Apply would see -1.
            comboBox_PlayMethod.SelectedIndex = 0;
            // Registering makes UpdateView receive editor events. The FormClosing handler undoes
            // this with RemoveView.
            PlotDataManager.Instance.AddView(this);
        }
        //-------IVIew-------------------------------------------------------
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                // Events this panel raised itself are ignored.
                if (pSender == this)
                {
                    return;
                }
                switch (e.EventId)
                {
                    case ViewEventId.ElementsSelected:
                        {
                            if (e.Param1 is ElementsSelectedParam)
                            {
                                ElementsSelectedParam pParam = e.Param1 as ElementsSelectedParam;
                                // Only the first selected element counts. A camera becomes the
                                // camera and an actor becomes the reference. Any other type, or an
                                // element with no MovieObject, changes nothing.
                                if (pParam.listSelectElements.Count > 0)
                                {
                                    uint primaryID = pParam.listSelectElements[0];
                                    KElement primaryElement = PlotDataManager.Instance.GetElement(primaryID);
                                    if (primaryElement == null)
                                    {
                                        return;
                                    }
                                    if (primaryElement.MovieObject == null)
                                    {
                                        return;
                                    }
                                    if (primaryElement.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                                    {
                                        this.OnAttachCamera(primaryElement);
                                    }
                                    else if (primaryElement.MovieObject.Type == EnumObjectType.MOT_ACTOR)
                                    {
                                        this.OnAttachConsult(primaryElement);
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("CameraTrackExportPanel2::UpdateView :" + ex.Message);
            }
        }
        public void OnAttachCamera(KElement Camera)
        {
            if (Camera == null)
            {
                MessageBox.Show("没选择相机");
                return;
            }
            // Picking the same camera again returns early, so the tracks already chosen are kept.
            if (m_CameraID == Camera.ID)
            {
                return;
            }
            m_CameraID = Camera.ID;
            // The old track IDs are actions of the previous camera, so they are cleared before the
            // labels refresh.
            m_CameraTrackCLKID = uint.MaxValue;
            m_CameraTrackID = uint.MaxValue;
            UpdateCtr();
        }
        private void OnAttachConsult(KElement Consult)
        {
            if (Consult == null)
            {
                MessageBox.Show("没选择参照物");
                return;
            }
            // Changing the reference leaves the camera and track choices alone.
            if (m_ConsultID == Consult.ID)
            {
                return;
            }
            m_ConsultID = Consult.ID;
            UpdateCtr();
        }
        private void UpdateCtr()
        {
            try
            {
                KElement pCamera = PlotDataManager.Instance.GetElement(m_CameraID);
                if ((pCamera != null) && (pCamera.MovieObject != null))
                {
                    this.label_CameraText.Text = pCamera.MovieObject.Text;
                }
                else
                {
                    this.label_CameraText.Text = "None";
                }
                // With no camera found, the method returns here. The track labels and the
                // reference label keep their earlier text.
                if (pCamera == null)
                {
                    return;
                }
                // Either ID may be uint.MaxValue. A null result shows "None" on the matching
                // label.
                KAction pCameraTrack = pCamera.GetAction(m_CameraTrackID);
                KAction pCameraTrackCLK = pCamera.GetAction(m_CameraTrackCLKID);
                if (pCameraTrack != null)
                {
                    this.label_CameraTrackText.Text = pCameraTrack.Text;
                }
                else
                {
                    this.label_CameraTrackText.Text = "None";
                }
                if (pCameraTrackCLK != null)
                {
                    this.label_CameraLookatTrack_Text.Text = pCameraTrackCLK.Text;
                }
                else
                {
                    this.label_CameraLookatTrack_Text.Text = "None";
                }
                KElement pConsult = PlotDataManager.Instance.GetElement(m_ConsultID);
                if ((pConsult != null) && (pConsult.MovieObject != null))
                {
                    this.label_Consult.Text = pConsult.MovieObject.Text;
                }
                else
                {
                    this.label_Consult.Text = "None";
                }
            }
            catch (System.Exception EEE)
            {
                MessageBox.Show(EEE.Message);
            }
        }

        private void CameraTrackExportPanel2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters the view that the constructor added, so it gets no more events once
            // closed.
            PlotDataManager.Instance.RemoveView(this);
        }

        private void button_CameraTrack_Click(object sender, EventArgs e)
        {
            KElement pCamera = PlotDataManager.Instance.GetElement(m_CameraID);
            if (pCamera == null)
            {
                return;
            }
            // The picker lists only this camera's EAT_Track actions. The ID changes only when the
            // picker closes with OK, which a double-click on a node gives.
            CameraTrackSelectPanel Select = new CameraTrackSelectPanel(pCamera, EnumActionType.EAT_Track);
            Select.ShowDialog(this);
            if (Select.DialogResult == System.Windows.Forms.DialogResult.OK)
            { 
                m_CameraTrackID = Select.SelectID;
                this.UpdateCtr();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            KElement pCamera = PlotDataManager.Instance.GetElement(m_CameraID);
            if (pCamera == null)
            {
                return;
            }
            // This is the same flow as the track button, but it lists EAT_TrackCLK actions and
            // stores the look-at track ID.
            CameraTrackSelectPanel Select = new CameraTrackSelectPanel(pCamera, EnumActionType.EAT_TrackCLK);
            Select.ShowDialog(this);
            if (Select.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_CameraTrackCLKID = Select.SelectID;
                this.UpdateCtr();
            }
        }

        private void button_Camera_Click(object sender, EventArgs e)
        {
            // The picker is restricted to camera objects. The chosen element goes through
            // OnAttachCamera, which reports a null element and resets the tracks for a new camera.
            KObjSelectPanel objSelectPanel = new KObjSelectPanel(uint.MaxValue);

            objSelectPanel.EnableSelected(EnumObjectType.MOT_CAMERA, true);
            objSelectPanel.InitList(null);
            objSelectPanel.ShowDialog(this);
            if (objSelectPanel.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                KElement pElement = PlotDataManager.Instance.GetElement(objSelectPanel.SelectElementID);
                this.OnAttachCamera(pElement);
            }
        }

        private void button_Apply_Click(object sender, EventArgs e)
        {
            KElement pCamera = PlotDataManager.Instance.GetElement(m_CameraID);
            if (pCamera == null)
            {
                MessageBox.Show("没选择相机");
                return;
            }
            KAction pCameraTrack = pCamera.GetAction(m_CameraTrackID);
            KAction pCameraTrackCLK = pCamera.GetAction(m_CameraTrackCLKID);
            if (pCameraTrack == null)
            {
                MessageBox.Show("没选择摄像机轨迹");
                return;
            }
            if (pCameraTrackCLK == null)
            {
                MessageBox.Show("没选择摄像机视点轨迹");
                return;
            }
            //Consult参照物不一定要选
            if ((int)pCameraTrack[EnumPropertyType.EPT_ActionStartFrame] != (int)pCameraTrackCLK[EnumPropertyType.EPT_ActionStartFrame])
            {
                MessageBox.Show("起始帧不一致");
                return;
            }
            if ((float)pCameraTrack[EnumPropertyType.EPT_ActionLength] != (float)pCameraTrackCLK[EnumPropertyType.EPT_ActionLength])
            {
                MessageBox.Show("帧长不一致");
                return;
            }
            this.saveFileDialog1.Filter = "CameraTrack (*.mani)|*.mani|CameraAni (*.CameraAni)|*.CameraAni";
            this.saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            // Clearing FileName first means a cancelled dialog leaves it empty, and the check
            // below then stops the export. The dialog's own result is not read.
            this.saveFileDialog1.FileName = "";
            this.saveFileDialog1.ShowDialog();
            if (this.saveFileDialog1.FileName == "")
            {
                return;
            }
            // The spinner allows 0.00 to 1.00 in steps of 0.01 and starts at 0.05. The play method
            // is the combo index, 0 or 1. Both are given to the engine just before the export
            // call.
            EngineLayer.atlEditor.SetCameraTrackPlaySpeedPerMS((float)this.numericUpDown_playSpeedPerMS.Value);
            EngineLayer.atlEditor.SetCameraTrackPlayMethod((uint)this.comboBox_PlayMethod.SelectedIndex);
            // The uint IDs are cast to int. An unset reference (uint.MaxValue) becomes -1 under
            // C#'s default unchecked conversion.
            CommandHelper.ExportCameraTrack(this.saveFileDialog1.FileName, (int)m_CameraTrackID, (int)m_CameraTrackCLKID, (int)m_ConsultID);
        }

        private void button_Consult_Click(object sender, EventArgs e)
        {
            // This is the camera-picker flow restricted to actors. The result is routed through
            // OnAttachConsult.
            KObjSelectPanel objSelectPanel = new KObjSelectPanel(uint.MaxValue);

            objSelectPanel.EnableSelected(EnumObjectType.MOT_ACTOR, true);
            objSelectPanel.InitList(null);
            objSelectPanel.ShowDialog(this);
            if (objSelectPanel.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                KElement pElement = PlotDataManager.Instance.GetElement(objSelectPanel.SelectElementID);
                this.OnAttachConsult(pElement);
            }
        }
    }
}
