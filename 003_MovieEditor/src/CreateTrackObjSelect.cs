/*
 * Dialog that lists the movie objects of the current plot data and lets the user pick one by
 * double-clicking. The caller sets bSelectTrack before the form loads: true lists only
 * MOT_DATATRACK objects, and false lists every other type. Double-clicking an item stores its
 * KObject in SelectObj and closes the form; closing it any other way leaves SelectObj unchanged.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class CreateTrackObjSelect : Form
    {
        public CreateTrackObjSelect()
        {
            InitializeComponent();
        }

        //是否选择的是轨道
        bool m_bSelectTrack;

        //选中的元素
        DataLayer.KObject m_SelectObj;

        #region public function

        public bool bSelectTrack
        {
            get { return m_bSelectTrack; }
            set { m_bSelectTrack = value; }
        }

        public DataLayer.KObject SelectObj
        {
            get { return m_SelectObj; }
            set { m_SelectObj = value; }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Rebuilds the list on every load; elements without a MovieObject are skipped, and a null
        /// element array leaves the list empty.
        /// </summary>
        private void CreateTrackObjSelect_Load(object sender, EventArgs e)
        {
            this.listViewEx_ObjList.Clear();

            DataLayer.KElement[] elements = DataLayer.PlotDataManager.Instance.PlotData.Elements;
            if (elements != null)
            {
                foreach (var element in elements)
                {
                    if (element.MovieObject != null)
                    {
                        if (bSelectTrack )
                        {
                            if (element.MovieObject.Type != EnumObjectType.MOT_DATATRACK)
                                continue;
                        }                            
                        else
                        {
                            if (element.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
                                continue;
                        }

                        ListViewItem item = new ListViewItem();
                        item.Name = element.MovieObject.Name;
                        item.Text = element.MovieObject.Text;
                        // The Tag holds the object itself, so the double-click handler can return
                        // it without a lookup.
                        item.Tag = element.MovieObject;

                        this.listViewEx_ObjList.Items.Add(item);
                    }
                }
            }             
        }

        private void CreateTrackObjSelect_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void listViewEx_ObjList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if(this.listViewEx_ObjList.SelectedItems.Count > 0)
            {
                ListViewItem item = this.listViewEx_ObjList.SelectedItems[0];

                // Only the first selected item is used, and the cast yields null if its Tag is not
                // a KObject.
                m_SelectObj = item.Tag as DataLayer.KObject;

                this.Close();
            }
        }

        #endregion
    }
}
