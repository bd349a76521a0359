/*
 * A dialog that lists every .rcidx file under the RC data folder, including subfolders, and lets
 * the user pick one. Each change of selection sets SelectedRcidxPath and raises
 * AfterRcIndexPathChangeEvent, so listeners see each pick before the dialog closes. The OK button
 * closes the form and sets the flag that Accepted returns. ResetFlag clears that flag so the same
 * form can be shown again.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor
{
    /// <summary>
    /// Picks an RC index file (*.rcidx) under the RC data folder. Choosing one in the list reports
    /// it through AfterRcIndexPathChangeEvent; OK accepts it.
    /// </summary>
    public class GARLATIXIndexPanel : Form
    {
        /// <summary>
        /// Carries the full path of the .rcidx file that was just selected.
        /// </summary>
        public class RCIndexChangeEventArgs : EventArgs
        {
            public string RcidxPath { get; private set; }

            public RCIndexChangeEventArgs(string strRcidxPath)
            {
                RcidxPath = strRcidxPath;
            }
        }

        public event EventHandler<RCIndexChangeEventArgs> AfterRcIndexPathChangeEvent;

        private ListBox listBox_Rcidx = new ListBox();
        private Button button_OK = new Button();
        /// <summary>
        /// Set only by the OK button; closing the form any other way leaves it false.
        /// </summary>
        private bool m_bAccepted = false;

        public string SelectedRcidxPath { get; private set; }

        public GARLATIXIndexPanel()
        {
            listBox_Rcidx.Dock = DockStyle.Fill;
            listBox_Rcidx.SelectedIndexChanged += new EventHandler(listBox_Rcidx_SelectedIndexChanged);
            button_OK.Dock = DockStyle.Bottom;
            button_OK.Text = "确定";
            button_OK.Click += new EventHandler(button_OK_Click);
            this.Controls.Add(listBox_Rcidx);
            this.Controls.Add(button_OK);
            this.Text = "RC索引";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(GARLATIXIndexPanel_Shown);
        }

        /// <summary>
        /// Call before showing the form again, because the flag keeps its value from the previous
        /// showing.
        /// </summary>
        public void ResetFlag()
        {
            m_bAccepted = false;
        }

        public bool Accepted()
        {
            return m_bAccepted;
        }

        /// <summary>
        /// The list is rebuilt each time the form is shown, so files added since the last showing
        /// appear. If the folder does not exist, the list stays empty.
        /// </summary>
        private void GARLATIXIndexPanel_Shown(object sender, EventArgs e)
        {
            listBox_Rcidx.Items.Clear();
            string strDir = GARLATIXAttributeOperator.Instance.GetRcDataFullPath();
            if (Directory.Exists(strDir))
            {
                foreach (string strFile in Directory.GetFiles(strDir, "*.rcidx", SearchOption.AllDirectories))
                    listBox_Rcidx.Items.Add(strFile);
            }
        }

        private void listBox_Rcidx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the selection is cleared; in that case the path is left
            // unchanged and no event is raised.
            if (listBox_Rcidx.SelectedItem == null)
                return;

            SelectedRcidxPath = (string)listBox_Rcidx.SelectedItem;
            if (AfterRcIndexPathChangeEvent != null)
                AfterRcIndexPathChangeEvent(this, new RCIndexChangeEventArgs(SelectedRcidxPath));
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Accepted reports true only if some file was selected while the form was open.
            m_bAccepted = SelectedRcidxPath != null;
            this.Close();
        }
    }
}
