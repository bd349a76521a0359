/*
 * Modal dialog asking for a file name, with labelX2 showing the actor source folder under
 * EditorLayer.StartupPath; callers read FileName after an OK result.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieEditor.ActorEditor
{
    public partial class ReNameForm : Office2007Form
    {
        public ReNameForm()
        {
            InitializeComponent();
            this.labelX2.Text = EditorLayer.StartupPath + @"\source\Actor\";

        }

        public string FileName
        {
            get
            {
                return this.textBoxX1.Text;
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // An empty name shows a message and keeps the dialog open.
            if(this.textBoxX1.Text==string.Empty)
            {
                MessageBox.Show("请输入文件名");
                return ;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        

        

    }
}
