/*
 * Shows a modal list of one element's track actions that have a given usage, and returns the ID of
 * the one the user picks. Call Init before showing the dialog; it fills the list from
 * PlotDataManager and stores each action ID in its item's Tag. Picking an item, or pressing OK
 * with an item selected, copies that ID into SelectActionID and closes with DialogResult.OK.
 * Cancel, or OK with nothing selected, closes with DialogResult.No.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class ActionTrackSelectPanel : Office2007Form
    {
        /// <summary>
        /// uint.MaxValue means no action has been chosen; it stays that way unless an item is
        /// picked or the setter is used.
        /// </summary>
        private uint m_SelectActionID = uint.MaxValue;

        public ActionTrackSelectPanel()
        {
            InitializeComponent();
        }

        public uint SelectActionID
        {
            get { return m_SelectActionID; }
            set { m_SelectActionID = value; }
        }

        public void Init(uint nElementID, EnumTrackUsage TrackUsage)
        {
            // Clearing first stops repeated Init calls from adding to the old items; if the
            // element is unknown, the list stays empty.
            listView_TrackList.Clear();

            KElement element = PlotDataManager.Instance.GetElement(nElementID);
            if (element == null)
                return;

            foreach (KAction action in element.Actions)
            {
                // The list keeps only track actions whose usage property, cast to EnumTrackUsage,
                // equals the requested usage.
                if (action.Type == EnumActionType.EAT_Track && (EnumTrackUsage)action[EnumPropertyType.EPT_Action_Track_Usage] == TrackUsage)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = action.Text;
                    // The ID is stored boxed as a uint, so both handlers read it back with a
                    // (uint) cast.
                    item.Tag = action.ID;
                    listView_TrackList.Items.Add(item);
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listView_TrackList.SelectedItems.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
                ListViewItem item = listView_TrackList.SelectedItems[0];
                m_SelectActionID = (uint)item.Tag;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
            this.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void listView_TrackList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselection also raises this event with no items selected, so that case is ignored
            // rather than closing the dialog.
            if (listView_TrackList.SelectedItems.Count < 1)
                return;

            ListViewItem item = listView_TrackList.SelectedItems[0];
            m_SelectActionID = (uint)item.Tag;
            // Selecting any item commits it and closes right away, so the OK button is not needed
            // to confirm a choice.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
