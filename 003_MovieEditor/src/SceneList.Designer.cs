namespace MovieEditor
{
    partial class SceneList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneList));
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
            this.tabItemDIY = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItemOfficial = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.BackColor = System.Drawing.SystemColors.Window;
            this.advTree1.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTree1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.advTree1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.advTree1, "advTree1");
            this.advTree1.LicenseKey = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeSpacing = 0;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.NodeStyleSelected = this.elementStyle2;
            this.advTree1.PathSeparator = ";";
            this.advTree1.SelectionBox = false;
            this.advTree1.Styles.Add(this.elementStyle1);
            this.advTree1.Styles.Add(this.elementStyle2);
            this.advTree1.DoubleClick += new System.EventHandler(this.listViewEx1_DoubleClick);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            resources.ApplyResources(this.node1, "node1");
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 2;
            this.elementStyle1.PaddingTop = 2;
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.buttonX_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Cancel.FlatAppearance.BorderSize = 0;
            this.buttonX_Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.buttonX_Cancel, "buttonX_Cancel");
            this.buttonX_Cancel.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_Cancel.ImageList = this.imageList1;
            this.buttonX_Cancel.Name = "buttonX_Cancel";
            this.buttonX_Cancel.UseVisualStyleBackColor = false;
            this.buttonX_Cancel.Click += new System.EventHandler(this.buttonX_Cancel_Click);
            this.buttonX_Cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX_Cancel_MouseDown);
            this.buttonX_Cancel.MouseLeave += new System.EventHandler(this.buttonX_Cancel_MouseLeave);
            this.buttonX_Cancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonX_Cancel_MouseMove);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.buttonXFind);
            this.groupPanel1.Controls.Add(this.textBoxX1);
            this.groupPanel1.Controls.Add(this.buttonX_Load);
            this.groupPanel1.Controls.Add(this.buttonX_Cancel);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonXFind
            // 
            resources.ApplyResources(this.buttonXFind, "buttonXFind");
            this.buttonXFind.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonXFind.FlatAppearance.BorderSize = 0;
            this.buttonXFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonXFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.buttonXFind.Name = "buttonXFind";
            this.buttonXFind.UseVisualStyleBackColor = true;
            this.buttonXFind.Click += new System.EventHandler(this.buttonXFind_Click);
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
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxX1, "textBoxX1");
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.TextChanged += new System.EventHandler(this.textBoxX1_TextChanged);
            // 
            // buttonX_Load
            // 
            this.buttonX_Load.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Load.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Load.FlatAppearance.BorderSize = 0;
            this.buttonX_Load.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Load.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.buttonX_Load, "buttonX_Load");
            this.buttonX_Load.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_Load.ImageList = this.imageList1;
            this.buttonX_Load.Name = "buttonX_Load";
            this.buttonX_Load.UseVisualStyleBackColor = false;
            this.buttonX_Load.Click += new System.EventHandler(this.buttonX_Load_Click);
            this.buttonX_Load.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX_Load_MouseDown);
            this.buttonX_Load.MouseLeave += new System.EventHandler(this.buttonX_Load_MouseLeave);
            this.buttonX_Load.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonX_Load_MouseMove);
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
            resources.ApplyResources(this.tabStrip1, "tabStrip1");
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.SelectedTab = this.tabItemDIY;
            this.tabStrip1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabStrip1.Tabs.Add(this.tabItemOfficial);
            this.tabStrip1.Tabs.Add(this.tabItemDIY);
            this.tabStrip1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabStrip1_SelectedTabChanged);
            this.tabStrip1.Click += new System.EventHandler(this.tabStrip1_Click);
            // 
            // tabItemDIY
            // 
            this.tabItemDIY.Name = "tabItemDIY";
            resources.ApplyResources(this.tabItemDIY, "tabItemDIY");
            // 
            // tabItemOfficial
            // 
            this.tabItemOfficial.Name = "tabItemOfficial";
            resources.ApplyResources(this.tabItemOfficial, "tabItemOfficial");
            // 
            // SceneList
            // 
            this.AcceptButton = this.buttonX_Load;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.CancelButton = this.buttonX_Cancel;
            this.Controls.Add(this.advTree1);
            this.Controls.Add(this.tabStrip1);
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "SceneList";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.SceneList_Shown);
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
