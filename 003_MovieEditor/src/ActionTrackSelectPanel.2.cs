/*
 * A dialog that lists an element's track actions of one usage and returns the ID of the one
 * picked. Init clears the list and fills it from PlotDataManager, storing each action's ID in the
 * item's Tag. Picking an item, either by clicking it or by pressing OK, copies that Tag into
 * SelectActionID and closes the dialog with OK. Cancel, or OK with nothing selected, closes it
 * with No.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using DevComponents.DotNetBar.Controls;

namespace MovieEditor
{
    //选择动作状态track的窗口
    public partial class ActionTrackSelectPanel : Office2007Form
    {
        public ActionTrackSelectPanel()
        {
            InitializeComponent();
        }

        //选中的动作id
        uint m_SelectActionID = UInt32.MaxValue;
        /// <summary>
        /// Starts at UInt32.MaxValue, meaning nothing was picked, and Init does not reset it, so a
        /// reused dialog keeps the previous pick.
        /// </summary>
        public uint SelectActionID
        {
            get { return m_SelectActionID; }
            set { m_SelectActionID = value; }
        }

        //初始化
        public void Init(uint nElementID, EnumTrackUsage TrackUsage)
        {
            //清除
             this. listView_TrackList.Clear();

            //选中的元素
            MovieEditor.DataLayer.KElement element = PlotDataManager.Instance.PlotData.GetElement(nElementID);
            // An unknown element ID leaves the list empty.
            if (element == null)
                return;

            MovieEditor.DataLayer.KAction[] actions = element.Actions;
            for (int i = 0; i < actions.Length; i++)
            {
                // Only EAT_Track actions whose usage property equals the requested TrackUsage are
                // listed.
                if (actions[i].Type == EnumActionType.EAT_Track
                    && (EnumTrackUsage)actions[i][EnumPropertyType.EPT_Action_Track_Usage] == TrackUsage)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = actions[i].Text;
                    // The handlers unbox this as uint to get the chosen action ID.
                    item.Tag = actions[i].ID;
                    listView_TrackList.Items.Add(item);
                }
            }

        }

        //切换选择结果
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
            // Deselecting an item also raises this event with nothing selected, so the method
            // returns before indexing an empty collection.
            if (listView_TrackList.SelectedItems.Count == 0)
                return;
            ListViewItem item = listView_TrackList.SelectedItems[0];
            m_SelectActionID = (uint)item.Tag;
            // One click on an item picks it and closes the dialog without pressing OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
