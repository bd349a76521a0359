namespace MovieEditor
{
    partial class CameraTrackSelectPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraTrackSelectPanel));
            this.advTree_Camera = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Camera)).BeginInit();
            this.SuspendLayout();
            // 
            // advTree_Camera
            // 
            resources.ApplyResources(this.advTree_Camera, "advTree_Camera");
            this.advTree_Camera.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Camera.AllowDrop = true;
            this.advTree_Camera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.advTree_Camera.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_Camera.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Camera.Name = "advTree_Camera";
            this.advTree_Camera.NodesConnector = this.nodeConnector1;
            this.advTree_Camera.NodeStyle = this.elementStyle1;
            this.advTree_Camera.NodeStyleSelected = this.elementStyle2;
            this.advTree_Camera.PathSeparator = ";";
            this.advTree_Camera.SelectionBox = false;
            this.advTree_Camera.Styles.Add(this.elementStyle1);
            this.advTree_Camera.Styles.Add(this.elementStyle2);
            this.advTree_Camera.DoubleClick += new System.EventHandler(this.advTree_Camera_DoubleClick);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // CameraTrackSelectPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.advTree_Camera);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "CameraTrackSelectPanel";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Camera)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.AdvTree.AdvTree advTree_Camera;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
    }
}
