/*
 * Lists the JsonIns resources of a pack tree and lets the user pick one by path. The constructor
 * records the starting path in both OldJsonIns and NewJsonIns. Init walks the pack found for a
 * shell path down to its leaves, adds each JsonIns resource, and preselects the one whose path
 * equals the starting path ignoring case. Each selection of a different path updates NewJsonIns
 * and raises AfterJsonInsChangeEvent with the form's Tag. OK closes through the button's
 * DialogResult, and the caller reads NewJsonIns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ResourcePack;

namespace MovieEditor.ResourceExplorer
{
    /// <summary>
    /// Picks a JsonIns material from a resource pack. Each pick is reported through
    /// AfterJsonInsChangeEvent (with Tag) so the caller can preview it; OK closes with the pick in
    /// NewJsonIns, and OldJsonIns keeps the value the browser was opened with.
    /// </summary>
    public class JsonInsBrowser : Form
    {
        public event EventHandler<JsonInsChangeEventArgs> AfterJsonInsChangeEvent;

        private ListBox listBox_JsonIns = new ListBox();

        public string OldJsonIns { get; private set; }
        public string NewJsonIns { get; private set; }

        public JsonInsBrowser(string strOldJsonIns)
        {
            OldJsonIns = strOldJsonIns;
            NewJsonIns = strOldJsonIns;

            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            // On a modal form, a button with a DialogResult closes the form with that result, so
            // no click handler is needed.
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Dock = DockStyle.Bottom;
            listBox_JsonIns.Dock = DockStyle.Fill;
            listBox_JsonIns.DisplayMember = "Name";
            listBox_JsonIns.SelectedIndexChanged += new EventHandler(listBox_JsonIns_SelectedIndexChanged);
            this.Controls.Add(listBox_JsonIns);
            this.Controls.Add(buttonOK);
            // Enter also triggers OK.
            this.AcceptButton = buttonOK;
            this.ClientSize = new Size(320, 420);
            this.Text = "JsonIns";
        }

        /// <summary>
        /// Lists the JsonIns resources under the pack at strShellPath.
        /// </summary>
        public void Init(string strShellPath)
        {
            listBox_JsonIns.Items.Clear();
            // A shell path with no pack leaves the list empty.
            AddResources(ResourceHelper.Instance.GetResourcePackbyShellPath(strShellPath));
        }

        private void AddResources(KResourcePack pack)
        {
            if (pack == null)
                return;
            if (pack.IsHaveSub())
            {
                foreach (KResourcePack sub in pack.Nodes.Values)
                    AddResources(sub);
                return;
            }

            KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
            // Resources of other types are left out.
            if (info != null && info.ResourceType == ResourceType.ERT_JsonIns)
            {
                listBox_JsonIns.Items.Add(info);
                // Selecting here raises SelectedIndexChanged. A path equal to the starting one
                // returns early in the handler. A match differing only in case, such as "A.json"
                // against "a.json", passes the handler's case-sensitive check and raises
                // AfterJsonInsChangeEvent during Init.
                if (string.Equals(info.Path, OldJsonIns, StringComparison.OrdinalIgnoreCase))
                    listBox_JsonIns.SelectedItem = info;
            }
        }

        private void listBox_JsonIns_SelectedIndexChanged(object sender, EventArgs e)
        {
            KResourceInfo info = listBox_JsonIns.SelectedItem as KResourceInfo;
            // Null when the selection is cleared. Reselecting the current path raises no event.
            if (info == null || info.Path == NewJsonIns)
                return;

            NewJsonIns = info.Path;
            if (AfterJsonInsChangeEvent != null)
                AfterJsonInsChangeEvent(this, new JsonInsChangeEventArgs(NewJsonIns, this.Tag));
        }
    }
}
