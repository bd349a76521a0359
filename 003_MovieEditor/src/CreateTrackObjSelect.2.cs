/*
 * Lists the movie objects in the current plot data so the user can pick one. bSelectTrack must be
 * set before the form loads and decides whether only data-track objects or only non-track objects
 * are listed. Double-clicking an entry stores its object in SelectObj and closes the form, so the
 * caller reads SelectObj afterwards; closing any other way leaves it unchanged.
 */
using System;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class CreateTrackObjSelect : Form
    {
        public CreateTrackObjSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only during Load, so changing it after the form is shown does not change the list.
        /// </summary>
        private bool m_bSelectTrack;
        public bool bSelectTrack
        {
            get { return m_bSelectTrack; }
            set { m_bSelectTrack = value; }
        }

        private KObject m_SelectObj;
        public KObject SelectObj
        {
            get { return m_SelectObj; }
            set { m_SelectObj = value; }
        }

        private void CreateTrackObjSelect_Load(object sender, EventArgs e)
        {
            // Clearing first keeps entries from being duplicated if Load runs again.
            listViewEx_ObjList.Clear();
            PlotDataLayer pdl = PlotDataManager.Instance.PlotData;
            KElement[] pTmpElement = pdl.Elements;
            if (pTmpElement != null)
            {
                foreach (KElement ele in pTmpElement)
                {
                    // Elements without a movie object are skipped.
                    if (ele.MovieObject != null)
                    {
                        if(bSelectTrack)
                        {
                            if (ele.MovieObject.Type != EnumObjectType.MOT_DATATRACK)
                                continue;
                        }
                        else
                        {
                            if (ele.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
                                continue;
                        }

                        ListViewItem item = new ListViewItem();
                        item.Name = ele.MovieObject.Name;
                        item.Text = ele.MovieObject.Text;
                        // Tag keeps the object itself, so the double-click handler can return it
                        // without a lookup.
                        item.Tag = ele.MovieObject;
                        listViewEx_ObjList.Items.Add(item);
                    }
                }
            }

        }
          private void CreateTrackObjSelect_MouseDoubleClick(object sender, MouseEventArgs e)
        { 
            
        }

        private void listViewEx_ObjList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking empty space selects nothing, so the form stays open.
            if (listViewEx_ObjList.SelectedItems.Count > 0)
            {
                ListViewItem item = listViewEx_ObjList.SelectedItems[0];
                m_SelectObj = (KObject)item.Tag;
                Close();
            }
        } 
    }
}
