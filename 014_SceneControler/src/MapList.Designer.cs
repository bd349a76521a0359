namespace SceneControler
{
    partial class MapList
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapList));
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonX_Cancel = new System.Windows.Forms.Button();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonXFind = new System.Windows.Forms.Button();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX_Load = new System.Windows.Forms.Button();
            this.tabStrip1 = new DevComponents.DotNetBar.TabStrip();
            this.tabItemOfficial = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItemDIY = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.BackColor = System.Drawing.SystemColors.Window;
            this.advTree1.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTree1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.advTree1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.advTree1.Location = new System.Drawing.Point(0, 23);
            this.advTree1.Margin = new System.Windows.Forms.Padding(0);
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeSpacing = 0;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.NodeStyleSelected = this.elementStyle2;
            this.advTree1.PathSeparator = ";";
            this.advTree1.SelectionBox = false;
            this.advTree1.Size = new System.Drawing.Size(277, 376);
            this.advTree1.Styles.Add(this.elementStyle1);
            this.advTree1.Styles.Add(this.elementStyle2);
            this.advTree1.TabIndex = 3;
            this.advTree1.Text = "advTree1";
            this.advTree1.DoubleClick += new System.EventHandler(this.listViewEx1_DoubleClick);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Text = "node1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 2;
            this.elementStyle1.PaddingTop = 2;
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 2;
            this.elementStyle2.PaddingTop = 2;
            this.elementStyle2.TextColor = System.Drawing.Color.White;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "button_110X22.png");
            this.imageList1.Images.SetKeyName(1, "buttonMouseDown_110X22.png");
            this.imageList1.Images.SetKeyName(2, "buttonMouseMove_110X22.png");
            // 
            // buttonX_Cancel
            // 
            this.buttonX_Cancel.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Cancel.FlatAppearance.BorderSize = 0;
            this.buttonX_Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonX_Cancel.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_Cancel.ImageIndex = 0;
            this.buttonX_Cancel.ImageList = this.imageList1;
            this.buttonX_Cancel.Location = new System.Drawing.Point(136, 41);
            this.buttonX_Cancel.Name = "buttonX_Cancel";
            this.buttonX_Cancel.Size = new System.Drawing.Size(110, 22);
            this.buttonX_Cancel.TabIndex = 5;
            this.buttonX_Cancel.Text = "取消";
            this.buttonX_Cancel.UseVisualStyleBackColor = false;
            this.buttonX_Cancel.MouseLeave += new System.EventHandler(this.buttonX_Cancel_MouseLeave);
            this.buttonX_Cancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonX_Cancel_MouseMove);
            this.buttonX_Cancel.Click += new System.EventHandler(this.buttonX_Cancel_Click);
            this.buttonX_Cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX_Cancel_MouseDown);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.buttonXFind);
            this.groupPanel1.Controls.Add(this.textBoxX1);
            this.groupPanel1.Controls.Add(this.buttonX_Load);
            this.groupPanel1.Controls.Add(this.buttonX_Cancel);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupPanel1.Location = new System.Drawing.Point(0, 399);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(277, 75);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 4;
            // 
            // buttonXFind
            // 
            this.buttonXFind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonXFind.BackgroundImage")));
            this.buttonXFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonXFind.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonXFind.FlatAppearance.BorderSize = 0;
            this.buttonXFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonXFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.buttonXFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonXFind.Location = new System.Drawing.Point(207, 10);
            this.buttonXFind.Name = "buttonXFind";
            this.buttonXFind.Size = new System.Drawing.Size(24, 24);
            this.buttonXFind.TabIndex = 11;
            this.buttonXFind.UseVisualStyleBackColor = true;
            // 
            // textBoxX1
            // 
            this.textBoxX1.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX1.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX1.Border.BackColor2 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX1.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX1.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX1.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX1.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX1.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX1.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX1.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX1.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.ForeColor = System.Drawing.SystemColors.Window;
            this.textBoxX1.Location = new System.Drawing.Point(12, 14);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(180, 21);
            this.textBoxX1.TabIndex = 10;
            this.textBoxX1.TextChanged += new System.EventHandler(this.textBoxX1_TextChanged);
            // 
            // buttonX_Load
            // 
            this.buttonX_Load.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Load.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Load.FlatAppearance.BorderSize = 0;
            this.buttonX_Load.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Load.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Load.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonX_Load.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_Load.ImageIndex = 0;
            this.buttonX_Load.ImageList = this.imageList1;
            this.buttonX_Load.Location = new System.Drawing.Point(12, 41);
            this.buttonX_Load.Name = "buttonX_Load";
            this.buttonX_Load.Size = new System.Drawing.Size(110, 22);
            this.buttonX_Load.TabIndex = 6;
            this.buttonX_Load.Text = "载入场景";
            this.buttonX_Load.UseVisualStyleBackColor = false;
            this.buttonX_Load.MouseLeave += new System.EventHandler(this.buttonX_Load_MouseLeave);
            this.buttonX_Load.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonX_Load_MouseMove);
            this.buttonX_Load.Click += new System.EventHandler(this.buttonX_Load_Click);
            this.buttonX_Load.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX_Load_MouseDown);
            // 
            // tabStrip1
            // 
            this.tabStrip1.AutoSelectAttachedControl = true;
            this.tabStrip1.CanReorderTabs = true;
            this.tabStrip1.CloseButtonVisible = true;
            this.tabStrip1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabStrip1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabStrip1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabStrip1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabStrip1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabStrip1.ColorScheme.TabItemHotText = System.Drawing.Color.Silver;
            this.tabStrip1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tabStrip1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tabStrip1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabStrip1.ColorScheme.TabItemText = System.Drawing.Color.Silver;
            this.tabStrip1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabStrip1.Location = new System.Drawing.Point(0, 0);
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.SelectedTab = this.tabItemOfficial;
            this.tabStrip1.Size = new System.Drawing.Size(277, 23);
            this.tabStrip1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabStrip1.TabIndex = 5;
            this.tabStrip1.Tabs.Add(this.tabItemOfficial);
            this.tabStrip1.Tabs.Add(this.tabItemDIY);
            this.tabStrip1.Text = "tabStrip1";
            this.tabStrip1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabStrip1_SelectedTabChanged);
            this.tabStrip1.Click += new System.EventHandler(this.tabStrip1_Click);
            // 
            // tabItemOfficial
            // 
            this.tabItemOfficial.Name = "tabItemOfficial";
            this.tabItemOfficial.Text = "官方地图";
            // 
            // tabItemDIY
            // 
            this.tabItemDIY.Name = "tabItemDIY";
            this.tabItemDIY.Text = "原创地图";
            // 
            // MapList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(277, 474);
            this.Controls.Add(this.advTree1);
            this.Controls.Add(this.tabStrip1);
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "MapList";
            this.Text = "地图列表";
            this.Shown += new System.EventHandler(this.MapList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonX_Cancel;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Button buttonX_Load;
        private System.Windows.Forms.Button buttonXFind;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.TabStrip tabStrip1;
        private DevComponents.DotNetBar.TabItem tabItemOfficial;
        private DevComponents.DotNetBar.TabItem tabItemDIY;
    }
}
