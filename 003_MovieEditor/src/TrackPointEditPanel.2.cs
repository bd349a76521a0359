/*
 * Edits one key point of a data track. The panel keeps the selected element id and key index,
 * fills the speed, segment count and segment function controls from that key, and writes edited
 * values back as a whole track. OnElementSelected and OnValueChange set the ids and refresh the
 * controls. button_Modify_Click reads the controls, parses a new track from the stored one,
 * changes the key and passes that track to PlotDataManager.ChangeObjectValue. The three check
 * boxes mirror display options held in KTrackEditorOption.Instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class TrackPointEditPanel : DevComponents.DotNetBar.Office2007Form
    {
        //选择的track的id
        private uint m_uTrackID = uint.MaxValue;

        //选择的trackpoint的idx
        private uint m_uTrackPointID = uint.MaxValue;

        //ctor
        public TrackPointEditPanel()
        {
            InitializeComponent();

            // The three strings added here must match, character for character, the strings used
            // in UpdateControl and button_Modify_Click, because both map between text and
            // EnumSegmentFunctionType by string comparison.
            FillComList();

            // Setting Checked raises CheckedChanged, which writes the same value straight back to
            // the option, so loading these is harmless.
            checkBox_ShowSpeed.Checked = KTrackEditorOption.Instance.ShowSpeed;
            checkBox_ShowSegmentCount.Checked = KTrackEditorOption.Instance.ShowSegmentCount;
            checkBox_ShowUsedTime.Checked = KTrackEditorOption.Instance.ShowUsedTime;
        }
        //填充Combox
        private void FillComList()
        {
            comboBox_SegmentFuctionType.Items.Add("匀速");
            comboBox_SegmentFuctionType.Items.Add("匀加速");
            comboBox_SegmentFuctionType.Items.Add("Sin");
        }
        /// <summary>
        /// Does nothing while either id is still uint.MaxValue, which marks "nothing selected".
        /// Otherwise it reads the key at m_uTrackPointID from the KTrack stored in the element's
        /// EPT_Data_Track_KeyPoint property.
        /// </summary>
        private void UpdateControl()
        {
            if (m_uTrackID == uint.MaxValue || m_uTrackPointID == uint.MaxValue)
            {
                return;
            }

            MovieEditor.DataLayer.KElement ele = PlotDataManager.Instance.PlotData.GetElement(m_uTrackID);


            KTrack track = (KTrack)ele.MovieObject[EnumPropertyType.EPT_Data_Track_KeyPoint];

            KTrackKey vKey = track[(int)m_uTrackPointID];

            // Speed is shown with three decimals, e.g. 2.5 becomes "2.500".
            this.textBox_Speed.Text = vKey.Speed.ToString("f3");
            this.textBoxX_SegmengCount.Text = vKey.SegmentCount.ToString();
            // This default is kept for any SegmentFunctionType value outside the three cases
            // below.
            string sSegmentType = "匀速";
            switch((EnumSegmentFunctionType)vKey.SegmentFunctionType)
            {
                case EnumSegmentFunctionType.ESFT_CONSTSPEED:
                    sSegmentType="匀速";
                    break;
                case EnumSegmentFunctionType.ESFT_SPEEDUP:
                    sSegmentType="匀加速";
                    break;
                case EnumSegmentFunctionType.ESFT_SIN:
                    sSegmentType="Sin";
                    break;
            }
            this.comboBox_SegmentFuctionType.SelectedItem = sSegmentType;
        
        }
        //选中某个track，刷新控件
        public void OnElementSelected(object Param1)
        {
            // Any other parameter type, or an empty selection list, leaves the current ids
            // untouched. Only the first selected element is used.
            if (Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam esParam = Param1 as ElementsSelectedParam;
                if (esParam.listSelectElements.Count<1)
                {
                    return;
                }
                uint id = esParam.listSelectElements[0];
                MovieEditor.DataLayer.KElement ele = PlotDataManager.Instance.PlotData.GetElement(id);
                EnumObjectType vObjType = ele.MovieObject.Type;
                switch(vObjType)
                {
                    // Only data-track elements change the state; selecting another kind of object
                    // keeps the previous track and key on the panel.
                    case EnumObjectType.MOT_DATATRACK:
                    {
                        this.m_uTrackID = id;
                        // The selected key index is read from EPT_Data_Track_SelectID with 0 as
                        // default. A stored -1 casts to 4294967295, which is uint.MaxValue, so
                        // UpdateControl then treats it as no key selected.
                        int obj = (int)CommandHelper.GetObjectProperty(ele.MovieObject.ID, EnumPropertyType.EPT_Data_Track_SelectID, 0);
                        
                        this.m_uTrackPointID = (uint)obj;
                        this.UpdateControl();
                    }
                        break;
                    default:
                        break;
                }
            }
            
        }
        //track数据变化时，刷新相关控件
        public void OnValueChange(object Param1)
        {
            if (Param1 is ValueChangedParam)
            {
                ValueChangedParam esParam = Param1 as ValueChangedParam;
                // The parameter carries a movie-object id, not an element id, hence the lookup by
                // object id before comparing with m_uTrackID.
                KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(esParam.id);
                if (ele==null)
                {
                    return;
                }
                if (ele.ID == m_uTrackID)
                {
                    {
                        // The selected key index is read again, since the change may have moved
                        // the selection within the same track.
                        int obj = (int)CommandHelper.GetObjectProperty(ele.MovieObject.ID, EnumPropertyType.EPT_Data_Track_SelectID, 0);

                        this.m_uTrackPointID = (uint)obj;
                        this.UpdateControl();
                    }
                }
            }
            
        }
        private void button_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing happens before the selection checks, so bad text shows the error box
                // even when no key is selected. Any exception in this block, parse or lookup, ends
                // in that single message box.
                float speed = float.Parse(textBox_Speed.Text);
                int nSegmentCount = int.Parse(textBoxX_SegmengCount.Text);
                // With no combo selection this is null, no case matches, and the type stays
                // ESFT_CONSTSPEED.
                string typeString = this.comboBox_SegmentFuctionType.SelectedItem as string;
                EnumSegmentFunctionType type = EnumSegmentFunctionType.ESFT_CONSTSPEED;
                switch(typeString)
                {
                    case "匀速":
                        type = EnumSegmentFunctionType.ESFT_CONSTSPEED;
                        break;
                    case "匀加速":
                        type = EnumSegmentFunctionType.ESFT_SPEEDUP;
                        break;
                    case "Sin":
                        type = EnumSegmentFunctionType.ESFT_SIN;
                        break;
                }
                if (m_uTrackPointID==uint.MaxValue)
                {
                    return;
                }
                if (m_uTrackID == uint.MaxValue)
                {
                    return;
                }
                MovieEditor.DataLayer.KElement ele = PlotDataManager.Instance.PlotData.GetElement(m_uTrackID);
                EnumObjectType vObjType = ele.MovieObject.Type;
                KTrack track = (KTrack)ele.MovieObject[EnumPropertyType.EPT_Data_Track_KeyPoint];
                // The key edits below go to the track parsed from the stored track's text form,
                // and that parsed track is what ChangeObjectValue receives.
                KTrack ntrack = KTrack.Parse(track.ToString());
                KTrackKey vKey = ntrack[(int)m_uTrackPointID];
                vKey.Speed = speed;
                vKey.SegmentCount = nSegmentCount;
                vKey.SegmentFunctionType = (int)type;
                PlotDataManager.Instance.ChangeObjectValue(null,ele.MovieObject.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, ntrack, true);
            }
            catch
            {
                MessageBox.Show("参数错误");
            }
        }
        //修改配置-显示速度
        private void checkBox_ShowSpeed_CheckedChanged(object sender, EventArgs e)
        {
            // Each check box writes its state directly to the shared option singleton on every
            // change.
            KTrackEditorOption.Instance.ShowSpeed = this.checkBox_ShowSpeed.Checked;
        }

        //修改配置-显示线段数量
        private void checkBox_ShowSegmentCount_CheckedChanged(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.ShowSegmentCount = this.checkBox_ShowSegmentCount.Checked;
        }
        //修改配置-显示航程时间
        private void checkBox_ShowUsedTime_CheckedChanged(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.ShowUsedTime = this.checkBox_ShowUsedTime.Checked;
        }
    }
}
