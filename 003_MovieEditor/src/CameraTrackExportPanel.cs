/*
 * Shows one camera element and the two action tracks chosen for it, one for the camera position
 * and one for its look-at point, and prepares them for export to a .CameraTrack file. The form
 * registers with PlotDataManager when built and unregisters when closing, and in between receives
 * change events through UpdateView. Selecting an element switches the camera and clears both track
 * choices. A text change on either chosen action, or on the element's object, refreshes the
 * labels. Tracks are picked in a modal ActionTrackSelectPanel, and SetLableText rebuilds every
 * label from the stored IDs.
 */
using System;
using System.Windows.Forms;

using MovieEditor.DataLayer;
namespace MovieEditor
{
    public partial class CameraTrackExportPanel : DevComponents.DotNetBar.Office2007Form , IView
    {
        //Element对象 ID
        private UInt32  m_ElementID = UInt32.MaxValue;
        //相机点Action ID
        private UInt32  m_CameraPositionTrack = UInt32.MaxValue;
        //相机视点Action ID
        private UInt32 m_CameraLookatPositionTrack = UInt32.MaxValue;
        /// <summary>
        /// All three ID fields start at UInt32.MaxValue, which stands for "nothing chosen yet".
        /// </summary>
        public CameraTrackExportPanel()
        {
            InitializeComponent();
            // This registration is undone by RemoveView in the FormClosing handler; without that,
            // the manager would keep calling UpdateView on a closed form.
            PlotDataManager.Instance.AddView(this);
        }
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                // Events this panel raised itself are skipped, so its own changes don't echo back.
                if (pSender != this)
                {
                    switch (e.EventId)
                    {
                        case ViewEventId.ValueChanged:
                            {
                                // Param1 tells what kind of item changed, and Param2 carries the
                                // ValueChangedParam that the handlers inspect.
                                if (e.Param1 is KAction) { OnChangeActionValue(e.Param2); }
                                else if (e.Param1 is KObject) { OnChangeObjectValue(e.Param2); }
                            }
                            break;
                        case ViewEventId.ElementsSelected:
                            {
                                if (e.Param1 is ElementsSelectedParam)
                                {
                                    ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
                                    if (param.listSelectElements.Count > 0)
                                    {
                                        // Only the first selected element becomes the camera, so
                                        // selecting ids 7 and 9 attaches 7. An empty selection
                                        // keeps the current camera.
                                        uint id = param.listSelectElements[0]; 
                                        KElement element = PlotDataManager.Instance.GetElement(id);
                                        AttachElement(element);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception raised while handling an event is shown in a message box instead
                // of reaching the sender.
                MessageBox.Show("CameraTrackExportPanel::UpdateView :" + ex.Message);
            }
        }
        /// <summary>
        /// 设置当前相机Element
        /// </summary>
        public void AttachElement(KElement element)
        {
            // Reselecting the same element keeps both chosen tracks. A different element resets
            // them, so tracks from the previous camera are not carried over.
            if (element.ID == this.m_ElementID)
            {
                return;
            }
            this.m_ElementID = element.ID;
            this.m_CameraLookatPositionTrack = UInt32.MaxValue;
            this.m_CameraPositionTrack = UInt32.MaxValue;

            SetLableText();
        }
        private void SetLableText()
        {
            KElement kElement = PlotDataManager.Instance.GetElement(this.m_ElementID);
            // If the element or its object can't be found, the labels keep their old text.
            if (kElement == null) { return; }
            KObject kCamera = kElement.MovieObject;
            if (kCamera == null) { return; }
            this.label_CurrentCameraName.Text = kCamera.Text;
            
            // With the ID still at UInt32.MaxValue this lookup is expected to find nothing, and
            // the label is cleared.
            KAction kCameraPositionAction = kElement.GetAction(this.m_CameraPositionTrack);
            if (kCameraPositionAction != null)
            {
                this.label_CameraPositionTrack.Text = kCameraPositionAction.Text;
            }
            else
            {
                this.label_CameraPositionTrack.Text = "";
            }
            
            // The look-at label is handled the same way as the position label, with an empty label
            // when no action is found.
            KAction kCameraLookatAction = kElement.GetAction(this.m_CameraLookatPositionTrack);
            if (kCameraLookatAction == null) { this.label_CameraLookatPositionTrack.Text = ""; return; }
            this.label_CameraLookatPositionTrack.Text = kCameraLookatAction.Text;
        }
        private void OnChangeActionValue(object ValueParam)
        {
            if (ValueParam is ValueChangedParam)
            {
                ValueChangedParam propertyParam = ValueParam as ValueChangedParam;
                if (propertyParam.propertyType == EnumPropertyType.EPT_Object_Node_Text)
                {
                    // Only renames of the two chosen actions matter here; renames of other actions
                    // are ignored.
                    if (propertyParam.id == this.m_CameraPositionTrack ||
                        propertyParam.id == this.m_CameraLookatPositionTrack)
                    {
                        SetLableText();
                    }
                }
            }
        }
        private void OnChangeObjectValue(object ValueParam)
        {
            if (ValueParam is ValueChangedParam)
            {
                ValueChangedParam propertyParam = ValueParam as ValueChangedParam;
                if (propertyParam.propertyType == EnumPropertyType.EPT_Object_Node_Text)
                {
                    // The event carries an object id, so it is mapped back to its owning element
                    // before being compared with the attached camera.
                    KElement kElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(propertyParam.id);
                    if (kElement == null) { return; }

                    if (kElement.ID == this.m_ElementID)
                    {
                        SetLableText();
                    }
                }
            }
        }
        private void button_OpenTrackList_Click(object sender, EventArgs e)
        {
            // If the position radio button is not checked, including when neither button is
            // checked, the look-at track is the one being chosen.
            bool bSelectCameraPosTrack = this.radioButton_SelectCameraPosTrack.Checked;
            ActionTrackSelectPanel selectPanel = new ActionTrackSelectPanel();
            selectPanel.Init(this.m_ElementID, bSelectCameraPosTrack ? EnumTrackUsage.ETU_Camera  : EnumTrackUsage.ETU_CameraLookAt );
            // Cancelling the dialog leaves both stored track IDs unchanged.
            if(selectPanel.ShowDialog(this) == DialogResult.OK)
            {
                if (bSelectCameraPosTrack)
                {
                    this.m_CameraPositionTrack = selectPanel.SelectActionID;
                }
                else
                {
                    this.m_CameraLookatPositionTrack = selectPanel.SelectActionID;
                }
                SetLableText();
            }
        }
        private void CameraTrackExportPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            PlotDataManager.Instance.RemoveView(this);
        }
        private void button_Export_Click(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric text makes Parse throw, and the catch below reports it in a message
                // box.
                float fLengthSecond = System.Single.Parse(this.textBox_Lenght.Text);

                bool bCameraTrackMode = this.checkBox_CameraTrackMode.Checked;

                this.saveFileDialog1.Filter = "CameraTrack (*.CameraTrack)|*.CameraTrack";
                this.saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
                // FileName is cleared first because the ShowDialog result is not checked; a name
                // that is still empty afterwards is treated as a cancel.
                this.saveFileDialog1.FileName = "";
                this.saveFileDialog1.ShowDialog();

                if (this.saveFileDialog1.FileName == "")
                {
                    return;
                }

                KElement kElement = PlotDataManager.Instance.GetElement(this.m_ElementID);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("CameraTrackExportPanel::button_Export_Click :" + ex.Message);
            }
        }
    }
}
