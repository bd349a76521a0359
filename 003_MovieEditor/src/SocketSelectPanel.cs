/*
 * Shows a modal list of the attachment sockets of an element's actor or player object, and returns
 * the one the user clicks. The constructor only stores the element ID; the list is filled in the
 * Shown handler. Each item's Name keeps the raw socket name, while its Text shows the readable
 * bone name from EditorConfig. Clicking a selected item stores the raw name in SocketName and
 * closes with OK; otherwise SocketName stays "".
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class SocketSelectPanel : Office2007Form
    {
        /// <summary>
        /// uint.MaxValue means no element, and the Shown handler then leaves the list empty.
        /// </summary>
        private uint m_nElementID = uint.MaxValue;
        private string m_socketName = "";

        public string SocketName
        {
            get { return m_socketName; }
        }

        public SocketSelectPanel(uint nElementID)
        {
            InitializeComponent();
            m_nElementID = nElementID;
        }

        private void SocketSelectPanel_Shown(object sender, EventArgs e)
        {
            if (m_nElementID == uint.MaxValue)
                return;

            KElement element = PlotDataManager.Instance.GetElement(m_nElementID);
            // Socket lists are read only for actor and player objects; for any other object type
            // the list stays empty.
            if (element.MovieObject.Type != EnumObjectType.MOT_ACTOR && element.MovieObject.Type != EnumObjectType.MOT_PLAYER)
                return;

            string[] sockets = (string[])CommandHelper.GetObjectProperty(element.MovieObject.ID, EnumPropertyType.EPT_MovieActor_Sockets, 0u);
            foreach (string socket in sockets)
            {
                ListViewItem item = new ListViewItem();
                // Name holds the raw socket name that is returned, while Text holds only the
                // display form.
                item.Name = socket;
                item.Text = EditorConfig.Instance.GetBoneReadableName(socket);
                listView_Socket.Items.Add(item);
            }
        }

        private void listView_Socket_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on empty space leaves nothing selected, so nothing is returned.
            if (listView_Socket.SelectedItems.Count < 1)
                return;

            ListViewItem item = listView_Socket.SelectedItems[0];
            if (item == null)
                return;

            m_socketName = item.Name;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
