namespace MovieEditor
{
    partial class CreateTrackObjSelect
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listViewEx_ObjList = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // listViewEx_ObjList
            // 
            this.listViewEx_ObjList.Border.Class = "ListViewBorder";
            this.listViewEx_ObjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx_ObjList.Location = new System.Drawing.Point(0, 0);
            this.listViewEx_ObjList.Name = "listViewEx_ObjList";
            this.listViewEx_ObjList.Size = new System.Drawing.Size(284, 262);
            this.listViewEx_ObjList.TabIndex = 0;
            this.listViewEx_ObjList.UseCompatibleStateImageBehavior = false;
            this.listViewEx_ObjList.View = System.Windows.Forms.View.List;
            this.listViewEx_ObjList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewEx_ObjList_MouseDoubleClick);
            // 
            // CreateTrackObjSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.listViewEx_ObjList);
            this.Name = "CreateTrackObjSelect";
            this.Text = "CreateTrackObjSelect";
            this.Load += new System.EventHandler(this.CreateTrackObjSelect_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CreateTrackObjSelect_MouseDoubleClick);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx_ObjList;
    }
}
