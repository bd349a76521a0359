namespace MovieEditor.ActorEditor
{
    partial class KPlayerAniform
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPlayerAniform));
            this.button_Search = new System.Windows.Forms.Button();
            this.textBox_Search = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.advTree_Ani = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Ani)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Search.BackgroundImage")));
            this.button_Search.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_Search.FlatAppearance.BorderSize = 0;
            this.button_Search.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_Search.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.button_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Search.ForeColor = System.Drawing.Color.Silver;
            this.button_Search.ImageIndex = 0;
            this.button_Search.Location = new System.Drawing.Point(125, 3);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(24, 24);
            this.button_Search.TabIndex = 7;
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // textBox_Search
            // 
            this.textBox_Search.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_Search.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_Search.Border.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)3;
            this.textBox_Search.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Search.Border.BorderLeft = (DevComponents.DotNetBar.eStyleBorderType)3;
            this.textBox_Search.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Search.Border.BorderRight = (DevComponents.DotNetBar.eStyleBorderType)3;
            this.textBox_Search.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Search.Border.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)3;
            this.textBox_Search.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Search.Border.Class = "TextBoxBorder";
            this.textBox_Search.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Search.Location = new System.Drawing.Point(9, 3);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new System.Drawing.Size(110, 21);
            this.textBox_Search.TabIndex = 6;
            // 
            // advTree_Ani
            // 
            this.advTree_Ani.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Ani.AllowDrop = true;
            this.advTree_Ani.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.advTree_Ani.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_Ani.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree_Ani.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Ani.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Ani.Location = new System.Drawing.Point(0, 0);
            this.advTree_Ani.Name = "advTree_Ani";
            this.advTree_Ani.NodesConnector = this.nodeConnector2;
            this.advTree_Ani.NodeStyle = this.elementStyle2;
            this.advTree_Ani.NodeStyleSelected = this.elementStyle4;
            this.advTree_Ani.PathSeparator = ";";
            this.advTree_Ani.SelectionBox = false;
            this.advTree_Ani.Size = new System.Drawing.Size(284, 499);
            this.advTree_Ani.Styles.Add(this.elementStyle2);
            this.advTree_Ani.Styles.Add(this.elementStyle4);
            this.advTree_Ani.TabIndex = 8;
            this.advTree_Ani.Text = "advTree2";
            this.advTree_Ani.SelectedIndexChanged += new System.EventHandler(this.advTree_Ani_SelectedIndexChanged);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle4
            // 
            this.elementStyle4.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.Color.White;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.textBox_Search);
            this.groupPanel1.Controls.Add(this.button_Search);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupPanel1.Location = new System.Drawing.Point(0, 462);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(284, 37);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 9;
            // 
            // KPlayerAniform
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(284, 499);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.advTree_Ani);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KPlayerAniform";
            this.Text = "KPlayerAni";
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Ani)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_Search;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Search;
        private DevComponents.AdvTree.AdvTree advTree_Ani;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
    }
}
