/*
 * Dialog listing the plot's data-track elements plus one "empty" entry. A double-click stores the
 * chosen entry's ID, sets DialogResult to OK and closes, after which the caller reads
 * SelectElementID. uint.MaxValue means the dialog closed without a pick, or the empty entry was
 * chosen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditorControllers;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class KTrackSelectPanel : Office2007Form
    {
        /// <summary>
        /// uint.MaxValue is the "none" value: it is both the starting value and the empty entry's
        /// Tag.
        /// </summary>
        private uint m_uSelectElementID = uint.MaxValue;
        public KTrackSelectPanel()
        {
            InitializeComponent();
            Init();
        }
        public uint SelectElementID
        {
            get { return m_uSelectElementID; }
        }
        private void Init()
        {
            foreach (KElement element in PlotDataManager.Instance.PlotData.Elements)
            {
                // Skips elements without a MovieObject and lists only MOT_DATATRACK ones, keeping
                // the element ID in Tag.
                if (element.MovieObject != null && element.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
                {
                    ListViewItem viewItem = new ListViewItem();
                    viewItem.Name = element.MovieObject.Name;
                    viewItem.Text = element.MovieObject.Text;
                    viewItem.Tag = element.ID;
                    listViewEx1.Items.Add(viewItem);
                }
            }
            //append "NULL" to list
            ListViewItem nullViewItem = new ListViewItem();
            nullViewItem.Name = "空";
            nullViewItem.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "空" : "Empty";
            // Same sentinel as the field's start value, so picking this entry and not picking at
            // all look alike.
            nullViewItem.Tag = uint.MaxValue;
            listViewEx1.Items.Add(nullViewItem);
        }

        private void listViewEx1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewEx1.SelectedItems.Count < 1)
                return;
            ListViewItem viewItem = listViewEx1.SelectedItems[0];
            if (viewItem == null)
                return;
            // Tag is unboxed as uint, so each entry's Tag has to hold a uint.
            m_uSelectElementID = (uint)viewItem.Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
