namespace MovieEditor
{
    partial class KCreateTrackGlobalObjectActionSelect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KCreateTrackGlobalObjectActionSelect));
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // listViewEx1
            // 
            resources.ApplyResources(this.listViewEx1, "listViewEx1");
            this.listViewEx1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.ForeColor = System.Drawing.Color.Silver;
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.List;
            this.listViewEx1.DoubleClick += new System.EventHandler(this.listViewEx1_DoubleClick);
            // 
            // KCreateTrackGlobalObjectActionSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.listViewEx1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.ForeColor = System.Drawing.Color.Gainsboro;
            this.Name = "KCreateTrackGlobalObjectActionSelect";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
    }
}
