/*
 * A modal dialog that shows a message and the running assembly's version and returns Yes or No
 * from its two buttons. The static helpers center it on screen and return the ShowDialog result;
 * ShowModalDialogNoUpdate hides the Yes button.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using DevComponents.DotNetBar;

namespace MovieEditor
{
    public partial class VersionUpdataPanel : Office2007Form
    {
        public VersionUpdataPanel(string strShow)
        {
            InitializeComponent();

            this.labelX1.Text = strShow;
            this.labelAssemblyVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // No is the starting result.
            this.DialogResult = DialogResult.No;
        }

        #region static fuction
        public static DialogResult ShowModalDialog(String strShow)
        {
            VersionUpdataPanel panel = new VersionUpdataPanel(strShow);
            panel.StartPosition = FormStartPosition.CenterScreen;
            return panel.ShowDialog();
        }

        public static DialogResult ShowModalDialogNoUpdate(String strShow)
        {
            VersionUpdataPanel panel = new VersionUpdataPanel(strShow);
            panel.StartPosition = FormStartPosition.CenterScreen;
            panel.button_Add.Visible = false;
            return panel.ShowDialog();
        }

        #endregion

        #region Control Event
        private void button_Add_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so each button both picks the result
            // and ends ShowDialog.
            this.DialogResult = DialogResult.Yes;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        #endregion
    }
}
