/*
 * Modal dialog that shows a message and the running assembly's version. Setting DialogResult on a
 * modal form closes it, and ShowDialog returns that value: button_Add gives Yes and button1 gives
 * No.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Reflection;
using ResourcePack;

namespace MovieEditor
{
    public partial class VersionUpdataPanel : Office2007Form
    {
        public VersionUpdataPanel(String strShow)
        {
            InitializeComponent();

            this.labelX1.Text = strShow;
            this.labelAssemblyVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        static public DialogResult ShowModalDialog(string strShow)
        {
            {
                Form form = new VersionUpdataPanel(strShow);
                form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                return form.ShowDialog();
            }
        }
        static public DialogResult ShowModalDialogNoUpdate(string strShow)
        {
            VersionUpdataPanel form = new VersionUpdataPanel(strShow);
            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // With button_Add hidden, only button1 is left to click, so Yes is not offered.
            form.button_Add.Visible = false;
            return form.ShowDialog();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }
    }
}
