/*
 * Shows and edits the speed, segment count and segment function type of one key point on a data
 * track. OnElementSelected and OnValueChange record the current track and point. UpdateControl
 * then copies that point's values into the text boxes and combo box. The Modify button parses the
 * boxes, applies them to a track rebuilt from the stored one, and passes it to
 * PlotDataManager.ChangeObjectValue. The three check boxes load from and write through to
 * KTrackEditorOption.Instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieEditor
{
    public partial class TrackPointEditPanel : Office2007Form
    {
        /// <summary>
        /// Element ID of the current track. 0xffffffff means not set, and both UpdateControl and
        /// button_Modify_Click return early while either ID still holds it.
        /// </summary>
        private UInt32 m_uTrackID = 0xffffffff;
        /// <summary>
        /// Index of the current key point within the track, using the same 0xffffffff not-set
        /// value.
        /// </summary>
        private UInt32 m_uTrackPointID = 0xffffffff;

        public TrackPointEditPanel()
        {
            InitializeComponent();
            // FillComList must run before any UpdateControl call, because UpdateControl selects an
            // item by its string.
            FillComList();


            // The CheckedChanged handlers are already wired by InitializeComponent, so a stored
            // true fires them and writes the same value back to the option object.
            this.checkBox_ShowSpeed.Checked = KTrackEditorOption.Instance.ShowSpeed;
            this.checkBox_ShowSegmentCount.Checked = KTrackEditorOption.Instance.ShowSegmentCount;
            this.checkBox_ShowUsedTime.Checked = KTrackEditorOption.Instance.ShowUsedTime;
        }

        /// <summary>
        /// These three strings are also the case labels in UpdateControl and button_Modify_Click,
        /// so changing the text here without changing them there breaks the mapping to
        /// EnumSegmentFunctionType.
        /// </summary>
        private void FillComList()
        { 
            comboBox_SegmentFuctionType.Items.Add("匀速");
            comboBox_SegmentFuctionType.Items.Add("匀加速");
            comboBox_SegmentFuctionType.Items.Add("Sin");
        }

        private void UpdateControl()
        {
            // Nothing is shown until both a track and a point have been chosen.
            if (m_uTrackID == 0xffffffff || m_uTrackPointID == 0xffffffff)
            {
                return;
            }
            // The stored point index is used directly as a list index, so it must be in range for
            // this track.
            MovieEditor.DataLayer.KTrack Track = (MovieEditor.DataLayer.KTrack)MovieEditor.DataLayer.PlotDataManager.Instance.GetElement(m_uTrackID).MovieObject[EnumPropertyType.EPT_Data_Track_KeyPoint];
            MovieEditor.DataLayer.KTrackKey Point = Track[(int)m_uTrackPointID];

            // Format f3 gives three decimals, e.g. a speed of 2.5 shows as 2.500.
            this.textBox_Speed.Text = Point.Speed.ToString("f3");
            this.textBoxX_SegmengCount.Text = Point.SegmentCount.ToString();
            // A function type outside the three enum cases keeps this default, so the first item
            // is selected.
            string sSatus = "匀速";

            switch ((EnumSegmentFunctionType)Point.SegmentFunctionType)
            { 
                case EnumSegmentFunctionType.ESFT_CONSTSPEED:
                    sSatus = "匀速";
                    break;
                case EnumSegmentFunctionType.ESFT_SPEEDUP:
                    sSatus = "匀加速";
                    break;
                case EnumSegmentFunctionType.ESFT_SIN:
                    sSatus = "Sin";
                    break;
            }
            // SelectedItem matches by string equality against the items added in FillComList.
            comboBox_SegmentFuctionType.SelectedItem = sSatus;
        }


        /// <summary>
        /// Only the first selected element is looked at. A selection that is not a data track
        /// leaves the previous track and point in place.
        /// </summary>
        public void OnElementSelected(Object Param1)
        {
            if (Param1 is MovieEditor.DataLayer.ElementsSelectedParam)
            {
                MovieEditor.DataLayer.ElementsSelectedParam paramSelect = Param1 as MovieEditor.DataLayer.ElementsSelectedParam;

                if (paramSelect.listSelectElements.Count < 1)
                {
                    return;
                }
                UInt32 nSelectObjectID = paramSelect.listSelectElements[0];
                MovieEditor.DataLayer.KElement pElement = MovieEditor.DataLayer.PlotDataManager.Instance.GetElement(nSelectObjectID);

                if (pElement.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
                {
                    m_uTrackID = nSelectObjectID;
                    // The track's EPT_Data_Track_SelectID property names the point to edit. It
                    // passes through int before UInt32, so -1 becomes 0xffffffff, the not-set
                    // value.
                    int nSelect = (int)CommandHelper.GetObjectProperty(pElement.MovieObject.ID, EnumPropertyType.EPT_Data_Track_SelectID, 0u);
                    m_uTrackPointID = (UInt32)nSelect;
                                        
                    UpdateControl();
                }
            }
        }


        /// <summary>
        /// Refreshes the controls when a changed object belongs to the current track. The
        /// notification carries an object ID, which is resolved to an element and compared by
        /// element ID.
        /// </summary>
        public void OnValueChange(Object Param1)
        {
            if (Param1 is MovieEditor.DataLayer.ValueChangedParam)
            {
                MovieEditor.DataLayer.ValueChangedParam paramSelect = Param1 as MovieEditor.DataLayer.ValueChangedParam;

                MovieEditor.DataLayer.KElement pElement = MovieEditor.DataLayer.PlotDataManager.Instance.PlotData.GetElementByObjectId(paramSelect.id);
                if (pElement == null)
                {
                    return;
                }
                if (pElement.ID == this.m_uTrackID)
                {
                    int nSelect = (int)CommandHelper.GetObjectProperty(pElement.MovieObject.ID, EnumPropertyType.EPT_Data_Track_SelectID, 0u);
                    m_uTrackPointID = (UInt32)nSelect;
                    UpdateControl();
                }
            }
        }

        /// <summary>
        /// The inputs are parsed before the selection checks, so bad text always reaches the catch,
        /// even when no point is selected.
        /// </summary>
        private void button_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // Both parses use the current culture. An empty box or text such as abc throws and
                // ends in the error message.
                float fSpeed = float.Parse(this.textBox_Speed.Text);
                int nTime = int.Parse(this.textBoxX_SegmengCount.Text);

                string sSelectSegType = this.comboBox_SegmentFuctionType.SelectedItem as string;

                // A null or unlisted selection keeps constant speed.
                EnumSegmentFunctionType sSegType = EnumSegmentFunctionType.ESFT_CONSTSPEED;
                switch(sSelectSegType)
                {
                    case "匀速":
                        sSegType = EnumSegmentFunctionType.ESFT_CONSTSPEED;
                        break;
                    case "匀加速":
                        sSegType = EnumSegmentFunctionType.ESFT_SPEEDUP;
                        break;
                    case "Sin":
                        sSegType = EnumSegmentFunctionType.ESFT_SIN;
                        break;
                }

                

                if (m_uTrackPointID == 0xffffffff)
                {
                    return;
                }
                if (m_uTrackID == 0xffffffff)
                {
                    return;
                }
                MovieEditor.DataLayer.KElement pElement = MovieEditor.DataLayer.PlotDataManager.Instance.GetElement(m_uTrackID);
                EnumObjectType eType = pElement.MovieObject.Type;

                // The edits go onto the track that KTrack.Parse rebuilds from the stored track's
                // string form, and that whole track is then passed to ChangeObjectValue.
                MovieEditor.DataLayer.KTrack Track = MovieEditor.DataLayer.KTrack.Parse(((MovieEditor.DataLayer.KTrack)pElement.MovieObject[EnumPropertyType.EPT_Data_Track_KeyPoint]).ToString());
                
                MovieEditor.DataLayer.KTrackKey Point = Track[(int)m_uTrackPointID];
                Point.Speed = fSpeed;
                Point.SegmentCount = nTime;
                Point.SegmentFunctionType = (int)sSegType;
                
                MovieEditor.DataLayer.PlotDataManager.Instance.ChangeObjectValue(null, pElement.MovieObject.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, Track, true, true);
            }
            catch
            {
                // One message covers every failure, from parse errors to a bad track lookup or
                // point index.
                System.Windows.Forms.MessageBox.Show("参数错误");
            }
        }

        private void checkBox_ShowSpeed_CheckedChanged(object sender, EventArgs e)
        {
            // Each check box writes through as soon as it changes, with no separate apply step.
            KTrackEditorOption.Instance.ShowSpeed = this.checkBox_ShowSpeed.Checked;
        }

        private void checkBox_ShowSegmentCount_CheckedChanged(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.ShowSegmentCount = this.checkBox_ShowSegmentCount.Checked;
        }

        private void checkBox_ShowUsedTime_CheckedChanged(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.ShowUsedTime = this.checkBox_ShowUsedTime.Checked;
        }
    }
}
