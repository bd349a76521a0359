/*
 * Builds a small, fixed-size window around a single label that fills it, with the application's
 * product name, version and startup folder on three lines.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieEditor
{
    /// <summary>
    /// Info window opened from MainForm: shows the editor's name, version and working folder.
    /// </summary>
    public class InfoForm : Office2007Form
    {
        private Label label_Info;

        public InfoForm()
        {
            label_Info = new Label();
            label_Info.Dock = DockStyle.Fill;
            label_Info.Padding = new Padding(12);
            // The CRLF separators put each value on its own line.
            label_Info.Text = string.Format("{0}\r\n{1}\r\n{2}",
                Application.ProductName, Application.ProductVersion, Application.StartupPath);
            Controls.Add(label_Info);
            ClientSize = new System.Drawing.Size(360, 110);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Info";
        }
    }
}
