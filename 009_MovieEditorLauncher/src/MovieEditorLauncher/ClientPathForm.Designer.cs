namespace MovieEditorLauncher
{
    partial class ClientPathForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientPathForm));
            this.advTree_ClientPath = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.button_AddClientPath = new System.Windows.Forms.Button();
            this.button_Apply = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_ClientPath)).BeginInit();
            this.SuspendLayout();
            // 
            // advTree_ClientPath
            // 
            this.advTree_ClientPath.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_ClientPath.AllowDrop = true;
            this.advTree_ClientPath.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.advTree_ClientPath.BackgroundStyle.Class = "TreeBorderKey";
            resources.ApplyResources(this.advTree_ClientPath, "advTree_ClientPath");
            this.advTree_ClientPath.LicenseKey = "YOUR_LICENSE_KEY";
            this.advTree_ClientPath.Name = "advTree_ClientPath";
            this.advTree_ClientPath.NodesConnector = this.nodeConnector1;
            this.advTree_ClientPath.NodeStyle = this.elementStyle1;
            this.advTree_ClientPath.PathSeparator = ";";
            this.advTree_ClientPath.Styles.Add(this.elementStyle1);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // button_AddClientPath
            // 
            resources.ApplyResources(this.button_AddClientPath, "button_AddClientPath");
            this.button_AddClientPath.Name = "button_AddClientPath";
            this.button_AddClientPath.UseVisualStyleBackColor = true;
            this.button_AddClientPath.Click += new System.EventHandler(this.button_AddClientPath_Click);
            // 
            // button_Apply
            // 
            resources.ApplyResources(this.button_Apply, "button_Apply");
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.UseVisualStyleBackColor = true;
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // ClientPathForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.button_AddClientPath);
            this.Controls.Add(this.advTree_ClientPath);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "ClientPathForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClientPathForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_ClientPath)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.AdvTree.AdvTree advTree_ClientPath;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.Button button_AddClientPath;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
