namespace MovieEditor
{
    partial class ActionTrackSelectPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionTrackSelectPanel));
            this.listView_TrackList = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.button_OK = new DevComponents.DotNetBar.ButtonX();
            this.button_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // listView_TrackList
            // 
            resources.ApplyResources(this.listView_TrackList, "listView_TrackList");
            this.listView_TrackList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.listView_TrackList.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listView_TrackList.Border.BorderBottomWidth = 1;
            this.listView_TrackList.Border.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.listView_TrackList.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listView_TrackList.Border.BorderLeftWidth = 1;
            this.listView_TrackList.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listView_TrackList.Border.BorderRightWidth = 1;
            this.listView_TrackList.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listView_TrackList.Border.BorderTopWidth = 1;
            this.listView_TrackList.Border.Class = "ListViewBorder";
            this.listView_TrackList.ForeColor = System.Drawing.Color.Silver;
            this.listView_TrackList.Name = "listView_TrackList";
            this.listView_TrackList.UseCompatibleStateImageBehavior = false;
            this.listView_TrackList.View = System.Windows.Forms.View.List;
            this.listView_TrackList.SelectedIndexChanged += new System.EventHandler(this.listView_TrackList_SelectedIndexChanged);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_OK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.button_OK.Name = "button_OK";
            this.button_OK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // ActionTrackSelectPanel
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.listView_TrackList);
            this.DoubleBuffered = true;
            this.Name = "ActionTrackSelectPanel";
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.ListViewEx listView_TrackList;
        private DevComponents.DotNetBar.ButtonX button_OK;
        private DevComponents.DotNetBar.ButtonX button_Cancel;
    }
}
