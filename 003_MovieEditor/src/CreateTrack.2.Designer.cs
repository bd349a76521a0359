namespace MovieEditor
{
    partial class CreateTrack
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTrack));
            this.labelX_TrackName = new DevComponents.DotNetBar.LabelX();
            this.button_changeInterType = new DevComponents.DotNetBar.ButtonX();
            this.radioButton_Bezier = new System.Windows.Forms.RadioButton();
            this.radioButton_SegMent = new System.Windows.Forms.RadioButton();
            this.groupPanel_Tracklist = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonhideAll = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonshowAll = new System.Windows.Forms.Button();
            this.button_ChangeToBaseTrack = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.checkBox_Hide = new System.Windows.Forms.CheckBox();
            this.checkBox_InsertHead = new System.Windows.Forms.CheckBox();
            this.buttonX_InsertNode = new System.Windows.Forms.Button();
            this.buttonX_AddNode = new System.Windows.Forms.Button();
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.buttonItemCreate = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Circle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Arc = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Phylon = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Helix = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDelete = new DevComponents.DotNetBar.ButtonItem();
            this.slider_e = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_angleStart = new DevComponents.DotNetBar.Controls.Slider();
            this.doubleInput_Radius = new DevComponents.Editors.DoubleInput();
            this.label_Radius = new DevComponents.DotNetBar.LabelX();
            this.checkBox_clockWise = new System.Windows.Forms.CheckBox();
            this.label_AngleLength = new DevComponents.DotNetBar.LabelX();
            this.doubleInput_AngleLength = new DevComponents.Editors.DoubleInput();
            this.slider_PointNum = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_EndRadius = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanel_Tracklist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput_Radius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput_AngleLength)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX_TrackName
            // 
            resources.ApplyResources(this.labelX_TrackName, "labelX_TrackName");
            this.labelX_TrackName.BackColor = System.Drawing.Color.Transparent;
            this.labelX_TrackName.Name = "labelX_TrackName";
            // 
            // button_changeInterType
            // 
            resources.ApplyResources(this.button_changeInterType, "button_changeInterType");
            this.button_changeInterType.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_changeInterType.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_changeInterType.ForeColor = System.Drawing.Color.Black;
            this.button_changeInterType.Image = ((System.Drawing.Image)(resources.GetObject("button_changeInterType.Image")));
            this.button_changeInterType.Name = "button_changeInterType";
            this.button_changeInterType.Click += new System.EventHandler(this.button_changeInterType_Click);
            // 
            // radioButton_Bezier
            // 
            resources.ApplyResources(this.radioButton_Bezier, "radioButton_Bezier");
            this.radioButton_Bezier.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_Bezier.Name = "radioButton_Bezier";
            this.radioButton_Bezier.TabStop = true;
            this.radioButton_Bezier.UseVisualStyleBackColor = false;
            this.radioButton_Bezier.CheckedChanged += new System.EventHandler(this.radioButton_Bezier_CheckedChanged);
            // 
            // radioButton_SegMent
            // 
            resources.ApplyResources(this.radioButton_SegMent, "radioButton_SegMent");
            this.radioButton_SegMent.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_SegMent.Name = "radioButton_SegMent";
            this.radioButton_SegMent.TabStop = true;
            this.radioButton_SegMent.UseVisualStyleBackColor = false;
            this.radioButton_SegMent.CheckedChanged += new System.EventHandler(this.radioButton_SegMent_CheckedChanged);
            // 
            // groupPanel_Tracklist
            // 
            resources.ApplyResources(this.groupPanel_Tracklist, "groupPanel_Tracklist");
            this.groupPanel_Tracklist.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_Tracklist.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_Tracklist.Controls.Add(this.buttonhideAll);
            this.groupPanel_Tracklist.Controls.Add(this.buttonshowAll);
            this.groupPanel_Tracklist.Controls.Add(this.button_ChangeToBaseTrack);
            this.groupPanel_Tracklist.Controls.Add(this.buttonImport);
            this.groupPanel_Tracklist.Controls.Add(this.buttonExport);
            this.groupPanel_Tracklist.Controls.Add(this.checkBox_Hide);
            this.groupPanel_Tracklist.Controls.Add(this.checkBox_InsertHead);
            this.groupPanel_Tracklist.Controls.Add(this.buttonX_InsertNode);
            this.groupPanel_Tracklist.Controls.Add(this.buttonX_AddNode);
            this.groupPanel_Tracklist.Controls.Add(this.advTree1);
            this.groupPanel_Tracklist.Controls.Add(this.button_changeInterType);
            this.groupPanel_Tracklist.Controls.Add(this.labelX1);
            this.groupPanel_Tracklist.Controls.Add(this.labelX3);
            this.groupPanel_Tracklist.Controls.Add(this.radioButton_Bezier);
            this.groupPanel_Tracklist.Controls.Add(this.labelX_TrackName);
            this.groupPanel_Tracklist.Controls.Add(this.radioButton_SegMent);
            this.groupPanel_Tracklist.Name = "groupPanel_Tracklist";
            this.groupPanel_Tracklist.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel_Tracklist.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel_Tracklist.Style.BackColorGradientAngle = 90;
            this.groupPanel_Tracklist.Style.BorderBottomWidth = 1;
            this.groupPanel_Tracklist.Style.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel_Tracklist.Style.BorderLeftWidth = 1;
            this.groupPanel_Tracklist.Style.BorderRightWidth = 1;
            this.groupPanel_Tracklist.Style.BorderTopWidth = 1;
            this.groupPanel_Tracklist.Style.CornerDiameter = 4;
            this.groupPanel_Tracklist.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_Tracklist.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_Tracklist.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // buttonhideAll
            // 
            resources.ApplyResources(this.buttonhideAll, "buttonhideAll");
            this.buttonhideAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonhideAll.FlatAppearance.BorderSize = 0;
            this.buttonhideAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonhideAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonhideAll.ImageList = this.imageList1;
            this.buttonhideAll.Name = "buttonhideAll";
            this.buttonhideAll.UseVisualStyleBackColor = true;
            this.buttonhideAll.Click += new System.EventHandler(this.buttonhideAll_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "button_110X22.png");
            this.imageList1.Images.SetKeyName(1, "buttonMouseDown_110X22.png");
            this.imageList1.Images.SetKeyName(2, "buttonMouseMove_110X22.png");
            // 
            // buttonshowAll
            // 
            resources.ApplyResources(this.buttonshowAll, "buttonshowAll");
            this.buttonshowAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonshowAll.FlatAppearance.BorderSize = 0;
            this.buttonshowAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonshowAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonshowAll.ImageList = this.imageList1;
            this.buttonshowAll.Name = "buttonshowAll";
            this.buttonshowAll.UseVisualStyleBackColor = true;
            this.buttonshowAll.Click += new System.EventHandler(this.buttonshowAll_Click);
            // 
            // button_ChangeToBaseTrack
            // 
            resources.ApplyResources(this.button_ChangeToBaseTrack, "button_ChangeToBaseTrack");
            this.button_ChangeToBaseTrack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ChangeToBaseTrack.FlatAppearance.BorderSize = 0;
            this.button_ChangeToBaseTrack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ChangeToBaseTrack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ChangeToBaseTrack.ImageList = this.imageList1;
            this.button_ChangeToBaseTrack.Name = "button_ChangeToBaseTrack";
            this.button_ChangeToBaseTrack.UseVisualStyleBackColor = true;
            this.button_ChangeToBaseTrack.Click += new System.EventHandler(this.button_ChangeToBaseTrack_Click);
            this.button_ChangeToBaseTrack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_ChangeToBaseTrack_MouseDown);
            this.button_ChangeToBaseTrack.MouseLeave += new System.EventHandler(this.button_ChangeToBaseTrack_MouseLeave);
            this.button_ChangeToBaseTrack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_ChangeToBaseTrack_MouseMove);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonImport.FlatAppearance.BorderSize = 0;
            this.buttonImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonImport.ImageList = this.imageList1;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonExport.FlatAppearance.BorderSize = 0;
            this.buttonExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonExport.ImageList = this.imageList1;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // checkBox_Hide
            // 
            resources.ApplyResources(this.checkBox_Hide, "checkBox_Hide");
            this.checkBox_Hide.Name = "checkBox_Hide";
            this.checkBox_Hide.UseVisualStyleBackColor = true;
            this.checkBox_Hide.CheckedChanged += new System.EventHandler(this.checkBox_Hide_CheckedChanged);
            // 
            // checkBox_InsertHead
            // 
            resources.ApplyResources(this.checkBox_InsertHead, "checkBox_InsertHead");
            this.checkBox_InsertHead.Name = "checkBox_InsertHead";
            this.checkBox_InsertHead.UseVisualStyleBackColor = true;
            this.checkBox_InsertHead.CheckedChanged += new System.EventHandler(this.checkBox_InsertHead_CheckedChanged);
            // 
            // buttonX_InsertNode
            // 
            resources.ApplyResources(this.buttonX_InsertNode, "buttonX_InsertNode");
            this.buttonX_InsertNode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_InsertNode.FlatAppearance.BorderSize = 0;
            this.buttonX_InsertNode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_InsertNode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_InsertNode.ImageList = this.imageList1;
            this.buttonX_InsertNode.Name = "buttonX_InsertNode";
            this.buttonX_InsertNode.UseVisualStyleBackColor = true;
            this.buttonX_InsertNode.Click += new System.EventHandler(this.buttonX_InsertNode_Click);
            this.buttonX_InsertNode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX_InsertNode_MouseDown);
            this.buttonX_InsertNode.MouseLeave += new System.EventHandler(this.buttonX_InsertNode_MouseLeave);
            this.buttonX_InsertNode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonX_InsertNode_MouseMove);
            // 
            // buttonX_AddNode
            // 
            resources.ApplyResources(this.buttonX_AddNode, "buttonX_AddNode");
            this.buttonX_AddNode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_AddNode.FlatAppearance.BorderSize = 0;
            this.buttonX_AddNode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_AddNode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_AddNode.ImageList = this.imageList1;
            this.buttonX_AddNode.Name = "buttonX_AddNode";
            this.buttonX_AddNode.UseVisualStyleBackColor = true;
            this.buttonX_AddNode.Click += new System.EventHandler(this.buttonX_AddNode_Click);
            this.buttonX_AddNode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX_AddNode_MouseDown);
            this.buttonX_AddNode.MouseLeave += new System.EventHandler(this.buttonX_AddNode_MouseLeave);
            this.buttonX_AddNode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonX_AddNode_MouseMove);
            // 
            // advTree1
            // 
            resources.ApplyResources(this.advTree1, "advTree1");
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.BackColor = System.Drawing.SystemColors.Window;
            this.advTree1.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTree1.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTree1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.advTree1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.TextColor = System.Drawing.Color.Silver;
            this.advTree1.CellEdit = true;
            this.advTree1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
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
            this.advTree1.AfterCellEditComplete += new DevComponents.AdvTree.CellEditEventHandler(this.advTree1_AfterCellEditComplete);
            this.advTree1.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree1_AfterNodeSelect);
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
            this.nodeConnector1.LineWidth = 0;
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
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Name = "labelX1";
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Name = "labelX3";
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // bar1
            // 
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.bar1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.bar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.bar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.bar1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.bar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.bar1.Images = this.imageList2;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemCreate,
            this.buttonItem_Circle,
            this.buttonItem_Arc,
            this.buttonItem_Phylon,
            this.buttonItem_Helix,
            this.buttonItemDelete});
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabStop = false;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "ToolBar2_3_addTrack_24.png");
            this.imageList2.Images.SetKeyName(1, "ToolBar2_4_addNCircleTrack_24.png");
            this.imageList2.Images.SetKeyName(2, "ToolBar2_5_addArcTrack_24.png");
            this.imageList2.Images.SetKeyName(3, "ToolBar2_6_addNGonTrack_24.png");
            this.imageList2.Images.SetKeyName(4, "ToolBar2_7_addHelixTrack_24.png");
            this.imageList2.Images.SetKeyName(5, "ToolBar2_11_remove.png");
            // 
            // buttonItemCreate
            // 
            resources.ApplyResources(this.buttonItemCreate, "buttonItemCreate");
            this.buttonItemCreate.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemCreate.ImageIndex = 0;
            this.buttonItemCreate.ImagePaddingHorizontal = 8;
            this.buttonItemCreate.Name = "buttonItemCreate";
            this.buttonItemCreate.Click += new System.EventHandler(this.buttonItemCreate_Click);
            // 
            // buttonItem_Circle
            // 
            resources.ApplyResources(this.buttonItem_Circle, "buttonItem_Circle");
            this.buttonItem_Circle.ImageIndex = 1;
            this.buttonItem_Circle.ImagePaddingHorizontal = 8;
            this.buttonItem_Circle.Name = "buttonItem_Circle";
            this.buttonItem_Circle.Click += new System.EventHandler(this.buttonItem_Circle_Click);
            // 
            // buttonItem_Arc
            // 
            resources.ApplyResources(this.buttonItem_Arc, "buttonItem_Arc");
            this.buttonItem_Arc.ImageIndex = 2;
            this.buttonItem_Arc.ImagePaddingHorizontal = 8;
            this.buttonItem_Arc.Name = "buttonItem_Arc";
            this.buttonItem_Arc.Click += new System.EventHandler(this.buttonItem_Arc_Click);
            // 
            // buttonItem_Phylon
            // 
            resources.ApplyResources(this.buttonItem_Phylon, "buttonItem_Phylon");
            this.buttonItem_Phylon.ImageIndex = 3;
            this.buttonItem_Phylon.ImagePaddingHorizontal = 8;
            this.buttonItem_Phylon.Name = "buttonItem_Phylon";
            this.buttonItem_Phylon.Click += new System.EventHandler(this.buttonItem_Phylon_Click);
            // 
            // buttonItem_Helix
            // 
            resources.ApplyResources(this.buttonItem_Helix, "buttonItem_Helix");
            this.buttonItem_Helix.ImageIndex = 4;
            this.buttonItem_Helix.ImagePaddingHorizontal = 8;
            this.buttonItem_Helix.Name = "buttonItem_Helix";
            this.buttonItem_Helix.Click += new System.EventHandler(this.buttonItem_Helix_Click);
            // 
            // buttonItemDelete
            // 
            resources.ApplyResources(this.buttonItemDelete, "buttonItemDelete");
            this.buttonItemDelete.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemDelete.ImageIndex = 5;
            this.buttonItemDelete.ImagePaddingHorizontal = 8;
            this.buttonItemDelete.Name = "buttonItemDelete";
            this.buttonItemDelete.Click += new System.EventHandler(this.buttonItemDelete_Click);
            // 
            // slider_e
            // 
            resources.ApplyResources(this.slider_e, "slider_e");
            this.slider_e.BackColor = System.Drawing.Color.Transparent;
            this.slider_e.LabelWidth = 70;
            this.slider_e.Name = "slider_e";
            this.slider_e.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_e.TextColor = System.Drawing.Color.Silver;
            this.slider_e.Value = 0;
            // 
            // slider_angleStart
            // 
            resources.ApplyResources(this.slider_angleStart, "slider_angleStart");
            this.slider_angleStart.BackColor = System.Drawing.Color.Transparent;
            this.slider_angleStart.LabelWidth = 70;
            this.slider_angleStart.Maximum = 180;
            this.slider_angleStart.Minimum = -180;
            this.slider_angleStart.Name = "slider_angleStart";
            this.slider_angleStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.slider_angleStart.TextColor = System.Drawing.Color.Silver;
            this.slider_angleStart.Value = 0;
            this.slider_angleStart.ValueChanged += new System.EventHandler(this.slider_angleStart_ValueChanged);
            // 
            // doubleInput_Radius
            // 
            resources.ApplyResources(this.doubleInput_Radius, "doubleInput_Radius");
            this.doubleInput_Radius.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInput_Radius.ButtonClear.DisplayPosition = ((int)(resources.GetObject("doubleInput_Radius.ButtonClear.DisplayPosition")));
            this.doubleInput_Radius.ButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_Radius.ButtonClear.Image")));
            this.doubleInput_Radius.ButtonClear.Text = resources.GetString("doubleInput_Radius.ButtonClear.Text");
            this.doubleInput_Radius.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("doubleInput_Radius.ButtonCustom.DisplayPosition")));
            this.doubleInput_Radius.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_Radius.ButtonCustom.Image")));
            this.doubleInput_Radius.ButtonCustom.Text = resources.GetString("doubleInput_Radius.ButtonCustom.Text");
            this.doubleInput_Radius.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("doubleInput_Radius.ButtonCustom2.DisplayPosition")));
            this.doubleInput_Radius.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_Radius.ButtonCustom2.Image")));
            this.doubleInput_Radius.ButtonCustom2.Text = resources.GetString("doubleInput_Radius.ButtonCustom2.Text");
            this.doubleInput_Radius.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("doubleInput_Radius.ButtonDropDown.DisplayPosition")));
            this.doubleInput_Radius.ButtonDropDown.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_Radius.ButtonDropDown.Image")));
            this.doubleInput_Radius.ButtonDropDown.Text = resources.GetString("doubleInput_Radius.ButtonDropDown.Text");
            this.doubleInput_Radius.ButtonFreeText.DisplayPosition = ((int)(resources.GetObject("doubleInput_Radius.ButtonFreeText.DisplayPosition")));
            this.doubleInput_Radius.ButtonFreeText.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_Radius.ButtonFreeText.Image")));
            this.doubleInput_Radius.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInput_Radius.ButtonFreeText.Text = resources.GetString("doubleInput_Radius.ButtonFreeText.Text");
            this.doubleInput_Radius.DisplayFormat = "f2";
            this.doubleInput_Radius.ForeColor = System.Drawing.Color.Black;
            this.doubleInput_Radius.Increment = 10D;
            this.doubleInput_Radius.MaxValue = 10000D;
            this.doubleInput_Radius.MinValue = 0D;
            this.doubleInput_Radius.Name = "doubleInput_Radius";
            this.doubleInput_Radius.ShowUpDown = true;
            this.doubleInput_Radius.ValueChanged += new System.EventHandler(this.doubleInput_Radius_ValueChanged);
            // 
            // label_Radius
            // 
            resources.ApplyResources(this.label_Radius, "label_Radius");
            this.label_Radius.BackColor = System.Drawing.Color.Transparent;
            this.label_Radius.Name = "label_Radius";
            // 
            // checkBox_clockWise
            // 
            resources.ApplyResources(this.checkBox_clockWise, "checkBox_clockWise");
            this.checkBox_clockWise.Name = "checkBox_clockWise";
            this.checkBox_clockWise.UseVisualStyleBackColor = true;
            this.checkBox_clockWise.CheckedChanged += new System.EventHandler(this.checkBox_clockWise_CheckedChanged);
            // 
            // label_AngleLength
            // 
            resources.ApplyResources(this.label_AngleLength, "label_AngleLength");
            this.label_AngleLength.BackColor = System.Drawing.Color.Transparent;
            this.label_AngleLength.Name = "label_AngleLength";
            // 
            // doubleInput_AngleLength
            // 
            resources.ApplyResources(this.doubleInput_AngleLength, "doubleInput_AngleLength");
            this.doubleInput_AngleLength.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInput_AngleLength.ButtonClear.DisplayPosition = ((int)(resources.GetObject("doubleInput_AngleLength.ButtonClear.DisplayPosition")));
            this.doubleInput_AngleLength.ButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_AngleLength.ButtonClear.Image")));
            this.doubleInput_AngleLength.ButtonClear.Text = resources.GetString("doubleInput_AngleLength.ButtonClear.Text");
            this.doubleInput_AngleLength.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("doubleInput_AngleLength.ButtonCustom.DisplayPosition")));
            this.doubleInput_AngleLength.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_AngleLength.ButtonCustom.Image")));
            this.doubleInput_AngleLength.ButtonCustom.Text = resources.GetString("doubleInput_AngleLength.ButtonCustom.Text");
            this.doubleInput_AngleLength.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("doubleInput_AngleLength.ButtonCustom2.DisplayPosition")));
            this.doubleInput_AngleLength.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_AngleLength.ButtonCustom2.Image")));
            this.doubleInput_AngleLength.ButtonCustom2.Text = resources.GetString("doubleInput_AngleLength.ButtonCustom2.Text");
            this.doubleInput_AngleLength.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("doubleInput_AngleLength.ButtonDropDown.DisplayPosition")));
            this.doubleInput_AngleLength.ButtonDropDown.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_AngleLength.ButtonDropDown.Image")));
            this.doubleInput_AngleLength.ButtonDropDown.Text = resources.GetString("doubleInput_AngleLength.ButtonDropDown.Text");
            this.doubleInput_AngleLength.ButtonFreeText.DisplayPosition = ((int)(resources.GetObject("doubleInput_AngleLength.ButtonFreeText.DisplayPosition")));
            this.doubleInput_AngleLength.ButtonFreeText.Image = ((System.Drawing.Image)(resources.GetObject("doubleInput_AngleLength.ButtonFreeText.Image")));
            this.doubleInput_AngleLength.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInput_AngleLength.ButtonFreeText.Text = resources.GetString("doubleInput_AngleLength.ButtonFreeText.Text");
            this.doubleInput_AngleLength.DisplayFormat = "f2";
            this.doubleInput_AngleLength.ForeColor = System.Drawing.Color.Black;
            this.doubleInput_AngleLength.Increment = 10D;
            this.doubleInput_AngleLength.MaxValue = 10000D;
            this.doubleInput_AngleLength.MinValue = 0D;
            this.doubleInput_AngleLength.Name = "doubleInput_AngleLength";
            this.doubleInput_AngleLength.ShowUpDown = true;
            this.doubleInput_AngleLength.ValueChanged += new System.EventHandler(this.doubleInput_AngleLength_ValueChanged);
            // 
            // slider_PointNum
            // 
            resources.ApplyResources(this.slider_PointNum, "slider_PointNum");
            this.slider_PointNum.BackColor = System.Drawing.Color.Transparent;
            this.slider_PointNum.LabelWidth = 70;
            this.slider_PointNum.Maximum = 20;
            this.slider_PointNum.Name = "slider_PointNum";
            this.slider_PointNum.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.slider_PointNum.TextColor = System.Drawing.Color.Silver;
            this.slider_PointNum.Value = 0;
            this.slider_PointNum.ValueChanged += new System.EventHandler(this.slider_PointNum_ValueChanged);
            // 
            // slider_EndRadius
            // 
            resources.ApplyResources(this.slider_EndRadius, "slider_EndRadius");
            this.slider_EndRadius.BackColor = System.Drawing.Color.Transparent;
            this.slider_EndRadius.LabelWidth = 70;
            this.slider_EndRadius.Maximum = 50;
            this.slider_EndRadius.Minimum = -50;
            this.slider_EndRadius.Name = "slider_EndRadius";
            this.slider_EndRadius.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_EndRadius.TextColor = System.Drawing.Color.Silver;
            this.slider_EndRadius.Value = 0;
            this.slider_EndRadius.ValueChanged += new System.EventHandler(this.slider_EndRadius_ValueChanged);
            // 
            // CreateTrack
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.slider_angleStart);
            this.Controls.Add(this.slider_PointNum);
            this.Controls.Add(this.slider_EndRadius);
            this.Controls.Add(this.label_AngleLength);
            this.Controls.Add(this.doubleInput_AngleLength);
            this.Controls.Add(this.checkBox_clockWise);
            this.Controls.Add(this.label_Radius);
            this.Controls.Add(this.doubleInput_Radius);
            this.Controls.Add(this.slider_e);
            this.Controls.Add(this.groupPanel_Tracklist);
            this.Controls.Add(this.bar1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateTrack";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateTrack_FormClosing);
            this.Shown += new System.EventHandler(this.CreateTrack_Shown);
            this.groupPanel_Tracklist.ResumeLayout(false);
            this.groupPanel_Tracklist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput_Radius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput_AngleLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX_TrackName;
        private System.Windows.Forms.RadioButton radioButton_Bezier;
        private System.Windows.Forms.RadioButton radioButton_SegMent;
        private DevComponents.DotNetBar.ButtonX button_changeInterType;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_Tracklist;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemCreate;
        private DevComponents.DotNetBar.ButtonItem buttonItemDelete;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.Button buttonX_InsertNode;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonX_AddNode;
        private DevComponents.DotNetBar.Controls.Slider slider_e;
        private DevComponents.DotNetBar.Controls.Slider slider_angleStart;
        private DevComponents.DotNetBar.Controls.Slider slider_PointNum;
        private DevComponents.Editors.DoubleInput doubleInput_Radius;
        private DevComponents.DotNetBar.LabelX label_Radius;
        private System.Windows.Forms.CheckBox checkBox_clockWise;
        private DevComponents.DotNetBar.LabelX label_AngleLength;
        private DevComponents.Editors.DoubleInput doubleInput_AngleLength;
        private DevComponents.DotNetBar.Controls.Slider slider_EndRadius;
        private System.Windows.Forms.Button button_ChangeToBaseTrack;
        private System.Windows.Forms.CheckBox checkBox_InsertHead;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Circle;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Arc;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Phylon;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Helix;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.CheckBox checkBox_Hide;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonshowAll;
        private System.Windows.Forms.Button buttonhideAll;
    }
}
