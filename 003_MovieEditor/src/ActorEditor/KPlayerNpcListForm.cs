/*
 * Shows a borderless form filled entirely by one list view, which starts with no items or columns
 * since this code adds none.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MovieEditor.ActorEditor
{
    public class KPlayerNpcListForm : Form
    {
        private IContainer components;
        private DevComponents.DotNetBar.Controls.ListViewEx listView_NPC;

        public KPlayerNpcListForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing here assigns components, so this null check lets Dispose run without failing
            // while it stays unset.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView_NPC = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // listView_NPC
            // 
            this.listView_NPC.Border.Class = "ListViewBorder";
            this.listView_NPC.Dock = DockStyle.Fill;
            this.listView_NPC.Location = new Point(0, 0);
            this.listView_NPC.Name = "listView_NPC";
            this.listView_NPC.Size = new Size(284, 432);
            this.listView_NPC.TabIndex = 0;
            this.listView_NPC.UseCompatibleStateImageBehavior = false;
            // 
            // KPlayerNpcListForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(284, 432);
            this.Controls.Add(this.listView_NPC);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "KPlayerNpcListForm";
            this.Text = "KPlayerNpcList";
            this.ResumeLayout(false);
        }
    }
}
