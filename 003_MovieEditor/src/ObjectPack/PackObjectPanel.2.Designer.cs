namespace MovieEditor.ObjectPack
{
    partial class PackObjectPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackObjectPanel));
            this.button_SelectParent = new System.Windows.Forms.Button();
            this.button_Pack = new System.Windows.Forms.Button();
            this.listViewEx_SubObject = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.listViewEx_Object = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // button_SelectParent
            // 
            resources.ApplyResources(this.button_SelectParent, "button_SelectParent");
            this.button_SelectParent.Name = "button_SelectParent";
            this.button_SelectParent.UseVisualStyleBackColor = true;
            this.button_SelectParent.Click += new System.EventHandler(this.button_SelectParent_Click);
            // 
            // button_Pack
            // 
            resources.ApplyResources(this.button_Pack, "button_Pack");
            this.button_Pack.Name = "button_Pack";
            this.button_Pack.UseVisualStyleBackColor = true;
            this.button_Pack.Click += new System.EventHandler(this.button_Pack_Click);
            // 
            // listViewEx_SubObject
            // 
            resources.ApplyResources(this.listViewEx_SubObject, "listViewEx_SubObject");
            this.listViewEx_SubObject.Border.Class = "ListViewBorder";
            this.listViewEx_SubObject.Name = "listViewEx_SubObject";
            this.listViewEx_SubObject.UseCompatibleStateImageBehavior = false;
            this.listViewEx_SubObject.View = System.Windows.Forms.View.List;
            // 
            // listViewEx_Object
            // 
            resources.ApplyResources(this.listViewEx_Object, "listViewEx_Object");
            this.listViewEx_Object.Border.Class = "ListViewBorder";
            this.listViewEx_Object.Name = "listViewEx_Object";
            this.listViewEx_Object.UseCompatibleStateImageBehavior = false;
            this.listViewEx_Object.View = System.Windows.Forms.View.List;
            // 
            // PackObjectPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewEx_Object);
            this.Controls.Add(this.listViewEx_SubObject);
            this.Controls.Add(this.button_Pack);
            this.Controls.Add(this.button_SelectParent);
            this.Name = "PackObjectPanel";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_SelectParent;
        private System.Windows.Forms.Button button_Pack;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx_SubObject;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx_Object;
    }
}
