namespace TerrainTool
{
    partial class TerrainObject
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
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelXBindTexture = new DevComponents.DotNetBar.LabelX();
            this.panelGrassModel = new System.Windows.Forms.Panel();
            this.buttonXManualRemoveGrass = new DevComponents.DotNetBar.ButtonX();
            this.numericUpDownDensity = new System.Windows.Forms.NumericUpDown();
            this.buttonXAutoRemoveGrass = new DevComponents.DotNetBar.ButtonX();
            this.numericUpDownHeightMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeightMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWidthMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWidthMin = new System.Windows.Forms.NumericUpDown();
            this.comboBoxExTextureBind = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.advTreeGrassModelList = new DevComponents.AdvTree.AdvTree();
            this.node3 = new DevComponents.AdvTree.Node();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.labelXGrassDensity = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelXHeightRange = new DevComponents.DotNetBar.LabelX();
            this.labelXWidthRange = new DevComponents.DotNetBar.LabelX();
            this.buttonXManualGenerateGrass = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAutoGenerateGrass = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxXBindTexture = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelXGrassModel = new DevComponents.DotNetBar.LabelX();
            this.panelGrassTex = new System.Windows.Forms.Panel();
            this.labelXGrassTexture = new DevComponents.DotNetBar.LabelX();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.buttonTextureBrowse = new DevComponents.DotNetBar.ButtonX();
            this.textBoxXGrassTexture = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.expandablePanel7 = new DevComponents.DotNetBar.ExpandablePanel();
            this.textBoxXStoneTexture = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonStoneTexture = new DevComponents.DotNetBar.ButtonX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.expandablePanel5 = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelStoneTex = new System.Windows.Forms.Panel();
            this.numericUpDownStoneHeightMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStoneDensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStoneHeightMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStoneWidthMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStoneWidthMin = new System.Windows.Forms.NumericUpDown();
            this.advTreeStoneModelList = new DevComponents.AdvTree.AdvTree();
            this.node2 = new DevComponents.AdvTree.Node();
            this.node4 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.panelStoneModel = new System.Windows.Forms.Panel();
            this.buttonXDeleteStone = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAddStone = new DevComponents.DotNetBar.ButtonX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.expandablePanel8 = new DevComponents.DotNetBar.ExpandablePanel();
            this.buttonXFrutexTextureBrowse = new DevComponents.DotNetBar.ButtonX();
            this.textBoxXFrutexTexture = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.expandablePanel6 = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelFrutexTex = new System.Windows.Forms.Panel();
            this.numericUpDownFrutexDensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFrutexHeightMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFrutexHeightMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFrutexWidthMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFrutexWidthMin = new System.Windows.Forms.NumericUpDown();
            this.advTreeFrutexModelList = new DevComponents.AdvTree.AdvTree();
            this.node5 = new DevComponents.AdvTree.Node();
            this.node6 = new DevComponents.AdvTree.Node();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.panelFrutexModel = new System.Windows.Forms.Panel();
            this.buttonXDeleteFrutex = new DevComponents.DotNetBar.ButtonX();
            this.buttonAddFrutex = new DevComponents.DotNetBar.ButtonX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.textBoxDropDown2 = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeightMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeGrassModelList)).BeginInit();
            this.expandablePanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.expandablePanel7.SuspendLayout();
            this.expandablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneHeightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneHeightMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneWidthMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneWidthMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeStoneModelList)).BeginInit();
            this.tabControlPanel3.SuspendLayout();
            this.expandablePanel8.SuspendLayout();
            this.expandablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexHeightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexHeightMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexWidthMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexWidthMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeFrutexModelList)).BeginInit();
            this.expandablePanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(71, 71, 71);
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(43, 43, 43);
            this.tabControl1.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tabControl1.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabControl1.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(90, 90, 90);
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSeparator = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabItemSeparatorShade = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabItemText = System.Drawing.Color.Silver;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 1;
            this.tabControl1.Size = new System.Drawing.Size(521, 951);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.expandablePanel2);
            this.tabControlPanel1.Controls.Add(this.expandablePanel1);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(521, 925);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 4;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel2.Controls.Add(this.labelXBindTexture);
            this.expandablePanel2.Controls.Add(this.panelGrassModel);
            this.expandablePanel2.Controls.Add(this.buttonXManualRemoveGrass);
            this.expandablePanel2.Controls.Add(this.numericUpDownDensity);
            this.expandablePanel2.Controls.Add(this.buttonXAutoRemoveGrass);
            this.expandablePanel2.Controls.Add(this.numericUpDownHeightMax);
            this.expandablePanel2.Controls.Add(this.numericUpDownHeightMin);
            this.expandablePanel2.Controls.Add(this.numericUpDownWidthMax);
            this.expandablePanel2.Controls.Add(this.numericUpDownWidthMin);
            this.expandablePanel2.Controls.Add(this.comboBoxExTextureBind);
            this.expandablePanel2.Controls.Add(this.advTreeGrassModelList);
            this.expandablePanel2.Controls.Add(this.labelXGrassDensity);
            this.expandablePanel2.Controls.Add(this.labelX5);
            this.expandablePanel2.Controls.Add(this.labelX4);
            this.expandablePanel2.Controls.Add(this.labelXHeightRange);
            this.expandablePanel2.Controls.Add(this.labelXWidthRange);
            this.expandablePanel2.Controls.Add(this.buttonXManualGenerateGrass);
            this.expandablePanel2.Controls.Add(this.buttonXAutoGenerateGrass);
            this.expandablePanel2.Controls.Add(this.checkBoxXBindTexture);
            this.expandablePanel2.Controls.Add(this.labelXGrassModel);
            this.expandablePanel2.Controls.Add(this.panelGrassTex);
            this.expandablePanel2.Controls.Add(this.labelXGrassTexture);
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel2.ExpandButtonVisible = false;
            this.expandablePanel2.ExpandOnTitleClick = true;
            this.expandablePanel2.Location = new System.Drawing.Point(1, 102);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(519, 768);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 1;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel2.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(27, 27, 27);
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel2.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "添加地表草";
            // 
            // labelXBindTexture
            // 
            this.labelXBindTexture.ForeColor = System.Drawing.Color.Silver;
            this.labelXBindTexture.Location = new System.Drawing.Point(55, 596);
            this.labelXBindTexture.Name = "labelXBindTexture";
            this.labelXBindTexture.Size = new System.Drawing.Size(75, 23);
            this.labelXBindTexture.TabIndex = 42;
            this.labelXBindTexture.Text = "选择贴图:";
            // 
            // panelGrassModel
            // 
            this.panelGrassModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGrassModel.Location = new System.Drawing.Point(35, 264);
            this.panelGrassModel.Name = "panelGrassModel";
            this.panelGrassModel.Padding = new System.Windows.Forms.Padding(2);
            this.panelGrassModel.Size = new System.Drawing.Size(268, 170);
            this.panelGrassModel.TabIndex = 41;
            // 
            // buttonXManualRemoveGrass
            // 
            this.buttonXManualRemoveGrass.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXManualRemoveGrass.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXManualRemoveGrass.Location = new System.Drawing.Point(285, 627);
            this.buttonXManualRemoveGrass.Name = "buttonXManualRemoveGrass";
            this.buttonXManualRemoveGrass.Size = new System.Drawing.Size(200, 23);
            this.buttonXManualRemoveGrass.TabIndex = 14;
            this.buttonXManualRemoveGrass.Text = "手动除草";
            this.buttonXManualRemoveGrass.Click += new System.EventHandler(this.buttonXManualRemoveGrass_Click);
            // 
            // numericUpDownDensity
            // 
            this.numericUpDownDensity.DecimalPlaces = 2;
            this.numericUpDownDensity.Location = new System.Drawing.Point(115, 527);
            this.numericUpDownDensity.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownDensity.Name = "numericUpDownDensity";
            this.numericUpDownDensity.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownDensity.TabIndex = 40;
            this.numericUpDownDensity.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            // 
            // buttonXAutoRemoveGrass
            // 
            this.buttonXAutoRemoveGrass.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAutoRemoveGrass.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAutoRemoveGrass.Enabled = false;
            this.buttonXAutoRemoveGrass.Location = new System.Drawing.Point(55, 627);
            this.buttonXAutoRemoveGrass.Name = "buttonXAutoRemoveGrass";
            this.buttonXAutoRemoveGrass.Size = new System.Drawing.Size(200, 23);
            this.buttonXAutoRemoveGrass.TabIndex = 13;
            this.buttonXAutoRemoveGrass.Text = "自动除草";
            this.buttonXAutoRemoveGrass.Click += new System.EventHandler(this.buttonXAutoRemoveGrass_Click);
            // 
            // numericUpDownHeightMax
            // 
            this.numericUpDownHeightMax.DecimalPlaces = 2;
            this.numericUpDownHeightMax.Location = new System.Drawing.Point(268, 496);
            this.numericUpDownHeightMax.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownHeightMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHeightMax.Name = "numericUpDownHeightMax";
            this.numericUpDownHeightMax.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownHeightMax.TabIndex = 39;
            this.numericUpDownHeightMax.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // numericUpDownHeightMin
            // 
            this.numericUpDownHeightMin.DecimalPlaces = 2;
            this.numericUpDownHeightMin.Location = new System.Drawing.Point(115, 496);
            this.numericUpDownHeightMin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownHeightMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHeightMin.Name = "numericUpDownHeightMin";
            this.numericUpDownHeightMin.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownHeightMin.TabIndex = 38;
            this.numericUpDownHeightMin.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // numericUpDownWidthMax
            // 
            this.numericUpDownWidthMax.DecimalPlaces = 2;
            this.numericUpDownWidthMax.Location = new System.Drawing.Point(268, 465);
            this.numericUpDownWidthMax.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownWidthMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownWidthMax.Name = "numericUpDownWidthMax";
            this.numericUpDownWidthMax.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownWidthMax.TabIndex = 37;
            this.numericUpDownWidthMax.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // numericUpDownWidthMin
            // 
            this.numericUpDownWidthMin.DecimalPlaces = 2;
            this.numericUpDownWidthMin.Location = new System.Drawing.Point(115, 465);
            this.numericUpDownWidthMin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownWidthMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownWidthMin.Name = "numericUpDownWidthMin";
            this.numericUpDownWidthMin.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownWidthMin.TabIndex = 36;
            this.numericUpDownWidthMin.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // comboBoxExTextureBind
            // 
            this.comboBoxExTextureBind.DisplayMember = "Text";
            this.comboBoxExTextureBind.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExTextureBind.Enabled = false;
            this.comboBoxExTextureBind.FormattingEnabled = true;
            this.comboBoxExTextureBind.ItemHeight = 15;
            this.comboBoxExTextureBind.Location = new System.Drawing.Point(127, 596);
            this.comboBoxExTextureBind.Name = "comboBoxExTextureBind";
            this.comboBoxExTextureBind.PreventEnterBeep = true;
            this.comboBoxExTextureBind.Size = new System.Drawing.Size(350, 21);
            this.comboBoxExTextureBind.TabIndex = 35;
            this.comboBoxExTextureBind.SelectedIndexChanged += new System.EventHandler(this.comboBoxExTextureBind_SelectedIndexChanged);
            // 
            // advTreeGrassModelList
            // 
            this.advTreeGrassModelList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeGrassModelList.AllowDrop = true;
            this.advTreeGrassModelList.AllowUserToResizeColumns = false;
            this.advTreeGrassModelList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeGrassModelList.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeGrassModelList.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeGrassModelList.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeGrassModelList.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.advTreeGrassModelList.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeGrassModelList.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeGrassModelList.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeGrassModelList.BackgroundStyle.Class = "TextBoxBorder";
            this.advTreeGrassModelList.BackgroundStyle.TextColor = System.Drawing.Color.Silver;
            this.advTreeGrassModelList.DoubleClickTogglesNode = false;
            this.advTreeGrassModelList.DragDropEnabled = false;
            this.advTreeGrassModelList.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.advTreeGrassModelList.Location = new System.Drawing.Point(309, 264);
            this.advTreeGrassModelList.MultiSelect = true;
            this.advTreeGrassModelList.Name = "advTreeGrassModelList";
            this.advTreeGrassModelList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node3,
            this.node1});
            this.advTreeGrassModelList.NodesConnector = this.nodeConnector3;
            this.advTreeGrassModelList.NodeStyle = this.elementStyle5;
            this.advTreeGrassModelList.NodeStyleSelected = this.elementStyle6;
            this.advTreeGrassModelList.PathSeparator = ";";
            this.advTreeGrassModelList.SelectionBox = false;
            this.advTreeGrassModelList.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advTreeGrassModelList.Size = new System.Drawing.Size(182, 182);
            this.advTreeGrassModelList.Styles.Add(this.elementStyle5);
            this.advTreeGrassModelList.Styles.Add(this.elementStyle6);
            this.advTreeGrassModelList.TabIndex = 34;
            this.advTreeGrassModelList.Text = "advTreeGrassModelList";
            // 
            // node3
            // 
            this.node3.FullRowBackground = true;
            this.node3.Name = "node3";
            this.node3.Text = "node1";
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Text = "node1";
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle5
            // 
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.PaddingBottom = 2;
            this.elementStyle5.PaddingTop = 2;
            this.elementStyle5.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle6
            // 
            this.elementStyle6.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle6.BackColor2 = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.TextColor = System.Drawing.Color.White;
            // 
            // labelXGrassDensity
            // 
            this.labelXGrassDensity.ForeColor = System.Drawing.Color.Silver;
            this.labelXGrassDensity.Location = new System.Drawing.Point(35, 523);
            this.labelXGrassDensity.Name = "labelXGrassDensity";
            this.labelXGrassDensity.Size = new System.Drawing.Size(62, 23);
            this.labelXGrassDensity.TabIndex = 21;
            this.labelXGrassDensity.Text = "密度:";
            // 
            // labelX5
            // 
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            this.labelX5.Location = new System.Drawing.Point(241, 496);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(21, 23);
            this.labelX5.TabIndex = 19;
            this.labelX5.Text = "至";
            // 
            // labelX4
            // 
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            this.labelX4.Location = new System.Drawing.Point(241, 463);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(21, 23);
            this.labelX4.TabIndex = 16;
            this.labelX4.Text = "至";
            // 
            // labelXHeightRange
            // 
            this.labelXHeightRange.ForeColor = System.Drawing.Color.Silver;
            this.labelXHeightRange.Location = new System.Drawing.Point(35, 494);
            this.labelXHeightRange.Name = "labelXHeightRange";
            this.labelXHeightRange.Size = new System.Drawing.Size(62, 23);
            this.labelXHeightRange.TabIndex = 14;
            this.labelXHeightRange.Text = "高度随机:";
            // 
            // labelXWidthRange
            // 
            this.labelXWidthRange.ForeColor = System.Drawing.Color.Silver;
            this.labelXWidthRange.Location = new System.Drawing.Point(35, 463);
            this.labelXWidthRange.Name = "labelXWidthRange";
            this.labelXWidthRange.Size = new System.Drawing.Size(62, 23);
            this.labelXWidthRange.TabIndex = 13;
            this.labelXWidthRange.Text = "宽度随机:";
            // 
            // buttonXManualGenerateGrass
            // 
            this.buttonXManualGenerateGrass.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXManualGenerateGrass.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXManualGenerateGrass.Location = new System.Drawing.Point(285, 656);
            this.buttonXManualGenerateGrass.Name = "buttonXManualGenerateGrass";
            this.buttonXManualGenerateGrass.Size = new System.Drawing.Size(200, 23);
            this.buttonXManualGenerateGrass.TabIndex = 10;
            this.buttonXManualGenerateGrass.Text = "手动刷草";
            this.buttonXManualGenerateGrass.Click += new System.EventHandler(this.buttonXManualGenerateGrass_Click);
            // 
            // buttonXAutoGenerateGrass
            // 
            this.buttonXAutoGenerateGrass.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAutoGenerateGrass.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAutoGenerateGrass.Enabled = false;
            this.buttonXAutoGenerateGrass.Location = new System.Drawing.Point(55, 656);
            this.buttonXAutoGenerateGrass.Name = "buttonXAutoGenerateGrass";
            this.buttonXAutoGenerateGrass.Size = new System.Drawing.Size(200, 23);
            this.buttonXAutoGenerateGrass.TabIndex = 9;
            this.buttonXAutoGenerateGrass.Text = "自动刷草";
            this.buttonXAutoGenerateGrass.Click += new System.EventHandler(this.buttonXAutoGenerateGrass_Click);
            // 
            // checkBoxXBindTexture
            // 
            this.checkBoxXBindTexture.Location = new System.Drawing.Point(35, 572);
            this.checkBoxXBindTexture.Name = "checkBoxXBindTexture";
            this.checkBoxXBindTexture.Size = new System.Drawing.Size(167, 23);
            this.checkBoxXBindTexture.TabIndex = 6;
            this.checkBoxXBindTexture.Text = "启用贴图锁定";
            this.checkBoxXBindTexture.TextColor = System.Drawing.Color.Silver;
            this.checkBoxXBindTexture.CheckedChanged += new System.EventHandler(this.checkBoxXBindTexture_CheckedChanged);
            // 
            // labelXGrassModel
            // 
            this.labelXGrassModel.ForeColor = System.Drawing.Color.Silver;
            this.labelXGrassModel.Location = new System.Drawing.Point(35, 241);
            this.labelXGrassModel.Name = "labelXGrassModel";
            this.labelXGrassModel.Size = new System.Drawing.Size(111, 23);
            this.labelXGrassModel.TabIndex = 3;
            this.labelXGrassModel.Text = "请选择草模型:";
            // 
            // panelGrassTex
            // 
            this.panelGrassTex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGrassTex.Location = new System.Drawing.Point(35, 51);
            this.panelGrassTex.Name = "panelGrassTex";
            this.panelGrassTex.Padding = new System.Windows.Forms.Padding(2);
            this.panelGrassTex.Size = new System.Drawing.Size(450, 187);
            this.panelGrassTex.TabIndex = 1;
            // 
            // labelXGrassTexture
            // 
            this.labelXGrassTexture.ForeColor = System.Drawing.Color.Silver;
            this.labelXGrassTexture.Location = new System.Drawing.Point(35, 31);
            this.labelXGrassTexture.Name = "labelXGrassTexture";
            this.labelXGrassTexture.Size = new System.Drawing.Size(111, 23);
            this.labelXGrassTexture.TabIndex = 2;
            this.labelXGrassTexture.Text = "请选择草贴图:";
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.buttonTextureBrowse);
            this.expandablePanel1.Controls.Add(this.textBoxXGrassTexture);
            this.expandablePanel1.Controls.Add(this.labelX1);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.ExpandOnTitleClick = true;
            this.expandablePanel1.Location = new System.Drawing.Point(1, 1);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(519, 101);
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 0;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel1.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(27, 27, 27);
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel1.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "全局草贴图";
            // 
            // buttonTextureBrowse
            // 
            this.buttonTextureBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonTextureBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonTextureBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonTextureBrowse.Location = new System.Drawing.Point(419, 60);
            this.buttonTextureBrowse.Name = "buttonTextureBrowse";
            this.buttonTextureBrowse.Size = new System.Drawing.Size(66, 23);
            this.buttonTextureBrowse.TabIndex = 3;
            this.buttonTextureBrowse.Text = "浏览";
            this.buttonTextureBrowse.Click += new System.EventHandler(this.buttonTextureBrowse_Click);
            // 
            // textBoxXGrassTexture
            // 
            this.textBoxXGrassTexture.Border.Class = "TextBoxBorder";
            this.textBoxXGrassTexture.Location = new System.Drawing.Point(34, 60);
            this.textBoxXGrassTexture.Name = "textBoxXGrassTexture";
            this.textBoxXGrassTexture.ReadOnly = true;
            this.textBoxXGrassTexture.Size = new System.Drawing.Size(360, 21);
            this.textBoxXGrassTexture.TabIndex = 2;
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Location = new System.Drawing.Point(35, 36);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.Color.Silver;
            this.labelX1.Size = new System.Drawing.Size(168, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "全局草贴图 :";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "草地";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.expandablePanel7);
            this.tabControlPanel2.Controls.Add(this.expandablePanel5);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(521, 925);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // expandablePanel7
            // 
            this.expandablePanel7.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel7.Controls.Add(this.textBoxXStoneTexture);
            this.expandablePanel7.Controls.Add(this.buttonStoneTexture);
            this.expandablePanel7.Controls.Add(this.labelX19);
            this.expandablePanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel7.ExpandButtonVisible = false;
            this.expandablePanel7.ExpandOnTitleClick = true;
            this.expandablePanel7.Location = new System.Drawing.Point(1, 1);
            this.expandablePanel7.Name = "expandablePanel7";
            this.expandablePanel7.Size = new System.Drawing.Size(519, 101);
            this.expandablePanel7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel7.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel7.Style.GradientAngle = 90;
            this.expandablePanel7.TabIndex = 4;
            this.expandablePanel7.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel7.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel7.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(27, 27, 27);
            this.expandablePanel7.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel7.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel7.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel7.TitleStyle.GradientAngle = 90;
            this.expandablePanel7.TitleText = "全局碎石贴图";
            // 
            // textBoxXStoneTexture
            // 
            this.textBoxXStoneTexture.Border.Class = "TextBoxBorder";
            this.textBoxXStoneTexture.Location = new System.Drawing.Point(34, 60);
            this.textBoxXStoneTexture.Name = "textBoxXStoneTexture";
            this.textBoxXStoneTexture.ReadOnly = true;
            this.textBoxXStoneTexture.Size = new System.Drawing.Size(360, 21);
            this.textBoxXStoneTexture.TabIndex = 42;
            // 
            // buttonStoneTexture
            // 
            this.buttonStoneTexture.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStoneTexture.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStoneTexture.Location = new System.Drawing.Point(420, 58);
            this.buttonStoneTexture.Name = "buttonStoneTexture";
            this.buttonStoneTexture.Size = new System.Drawing.Size(67, 23);
            this.buttonStoneTexture.TabIndex = 41;
            this.buttonStoneTexture.Text = "浏览";
            this.buttonStoneTexture.Click += new System.EventHandler(this.buttonStoneTexture_Click);
            // 
            // labelX19
            // 
            this.labelX19.ForeColor = System.Drawing.Color.Silver;
            this.labelX19.Location = new System.Drawing.Point(35, 36);
            this.labelX19.Name = "labelX19";
            this.labelX19.SingleLineColor = System.Drawing.Color.Silver;
            this.labelX19.Size = new System.Drawing.Size(168, 23);
            this.labelX19.TabIndex = 1;
            this.labelX19.Text = "全局碎石贴图 :";
            // 
            // expandablePanel5
            // 
            this.expandablePanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel5.Controls.Add(this.panelStoneTex);
            this.expandablePanel5.Controls.Add(this.numericUpDownStoneHeightMax);
            this.expandablePanel5.Controls.Add(this.numericUpDownStoneDensity);
            this.expandablePanel5.Controls.Add(this.numericUpDownStoneHeightMin);
            this.expandablePanel5.Controls.Add(this.numericUpDownStoneWidthMax);
            this.expandablePanel5.Controls.Add(this.numericUpDownStoneWidthMin);
            this.expandablePanel5.Controls.Add(this.advTreeStoneModelList);
            this.expandablePanel5.Controls.Add(this.labelX3);
            this.expandablePanel5.Controls.Add(this.labelX6);
            this.expandablePanel5.Controls.Add(this.labelX7);
            this.expandablePanel5.Controls.Add(this.labelX8);
            this.expandablePanel5.Controls.Add(this.labelX9);
            this.expandablePanel5.Controls.Add(this.panelStoneModel);
            this.expandablePanel5.Controls.Add(this.buttonXDeleteStone);
            this.expandablePanel5.Controls.Add(this.buttonXAddStone);
            this.expandablePanel5.Controls.Add(this.labelX11);
            this.expandablePanel5.Controls.Add(this.labelX12);
            this.expandablePanel5.ExpandButtonVisible = false;
            this.expandablePanel5.ExpandOnTitleClick = true;
            this.expandablePanel5.Location = new System.Drawing.Point(1, 100);
            this.expandablePanel5.Name = "expandablePanel5";
            this.expandablePanel5.Size = new System.Drawing.Size(519, 789);
            this.expandablePanel5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel5.Style.GradientAngle = 90;
            this.expandablePanel5.TabIndex = 3;
            this.expandablePanel5.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel5.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel5.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(27, 27, 27);
            this.expandablePanel5.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel5.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel5.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel5.TitleStyle.GradientAngle = 90;
            this.expandablePanel5.TitleText = "碎石面板";
            // 
            // panelStoneTex
            // 
            this.panelStoneTex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStoneTex.Location = new System.Drawing.Point(35, 51);
            this.panelStoneTex.Name = "panelStoneTex";
            this.panelStoneTex.Padding = new System.Windows.Forms.Padding(2);
            this.panelStoneTex.Size = new System.Drawing.Size(450, 187);
            this.panelStoneTex.TabIndex = 44;
            // 
            // numericUpDownStoneHeightMax
            // 
            this.numericUpDownStoneHeightMax.DecimalPlaces = 2;
            this.numericUpDownStoneHeightMax.Location = new System.Drawing.Point(268, 496);
            this.numericUpDownStoneHeightMax.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownStoneHeightMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownStoneHeightMax.Name = "numericUpDownStoneHeightMax";
            this.numericUpDownStoneHeightMax.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownStoneHeightMax.TabIndex = 43;
            this.numericUpDownStoneHeightMax.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // numericUpDownStoneDensity
            // 
            this.numericUpDownStoneDensity.DecimalPlaces = 2;
            this.numericUpDownStoneDensity.Location = new System.Drawing.Point(115, 527);
            this.numericUpDownStoneDensity.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownStoneDensity.Name = "numericUpDownStoneDensity";
            this.numericUpDownStoneDensity.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownStoneDensity.TabIndex = 40;
            this.numericUpDownStoneDensity.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            // 
            // numericUpDownStoneHeightMin
            // 
            this.numericUpDownStoneHeightMin.DecimalPlaces = 2;
            this.numericUpDownStoneHeightMin.Location = new System.Drawing.Point(115, 496);
            this.numericUpDownStoneHeightMin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownStoneHeightMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownStoneHeightMin.Name = "numericUpDownStoneHeightMin";
            this.numericUpDownStoneHeightMin.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownStoneHeightMin.TabIndex = 38;
            this.numericUpDownStoneHeightMin.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDownStoneWidthMax
            // 
            this.numericUpDownStoneWidthMax.DecimalPlaces = 2;
            this.numericUpDownStoneWidthMax.Location = new System.Drawing.Point(268, 465);
            this.numericUpDownStoneWidthMax.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownStoneWidthMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownStoneWidthMax.Name = "numericUpDownStoneWidthMax";
            this.numericUpDownStoneWidthMax.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownStoneWidthMax.TabIndex = 37;
            this.numericUpDownStoneWidthMax.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // numericUpDownStoneWidthMin
            // 
            this.numericUpDownStoneWidthMin.DecimalPlaces = 2;
            this.numericUpDownStoneWidthMin.Location = new System.Drawing.Point(115, 465);
            this.numericUpDownStoneWidthMin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownStoneWidthMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownStoneWidthMin.Name = "numericUpDownStoneWidthMin";
            this.numericUpDownStoneWidthMin.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownStoneWidthMin.TabIndex = 36;
            this.numericUpDownStoneWidthMin.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // advTreeStoneModelList
            // 
            this.advTreeStoneModelList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeStoneModelList.AllowDrop = true;
            this.advTreeStoneModelList.AllowUserToResizeColumns = false;
            this.advTreeStoneModelList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeStoneModelList.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeStoneModelList.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeStoneModelList.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeStoneModelList.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.advTreeStoneModelList.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeStoneModelList.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeStoneModelList.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeStoneModelList.BackgroundStyle.Class = "TextBoxBorder";
            this.advTreeStoneModelList.BackgroundStyle.TextColor = System.Drawing.Color.Silver;
            this.advTreeStoneModelList.DoubleClickTogglesNode = false;
            this.advTreeStoneModelList.DragDropEnabled = false;
            this.advTreeStoneModelList.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.advTreeStoneModelList.Location = new System.Drawing.Point(308, 264);
            this.advTreeStoneModelList.MultiSelect = true;
            this.advTreeStoneModelList.Name = "advTreeStoneModelList";
            this.advTreeStoneModelList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node2,
            this.node4});
            this.advTreeStoneModelList.NodesConnector = this.nodeConnector1;
            this.advTreeStoneModelList.NodeStyle = this.elementStyle1;
            this.advTreeStoneModelList.NodeStyleSelected = this.elementStyle2;
            this.advTreeStoneModelList.PathSeparator = ";";
            this.advTreeStoneModelList.SelectionBox = false;
            this.advTreeStoneModelList.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advTreeStoneModelList.Size = new System.Drawing.Size(182, 182);
            this.advTreeStoneModelList.Styles.Add(this.elementStyle1);
            this.advTreeStoneModelList.Styles.Add(this.elementStyle2);
            this.advTreeStoneModelList.TabIndex = 34;
            this.advTreeStoneModelList.Text = "advTreeStoneModelList";
            // 
            // node2
            // 
            this.node2.FullRowBackground = true;
            this.node2.Name = "node2";
            this.node2.Text = "node1";
            // 
            // node4
            // 
            this.node4.Expanded = true;
            this.node4.Name = "node4";
            this.node4.Text = "node1";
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
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.White;
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            this.labelX3.Location = new System.Drawing.Point(35, 523);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(62, 23);
            this.labelX3.TabIndex = 21;
            this.labelX3.Text = "密度:";
            // 
            // labelX6
            // 
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            this.labelX6.Location = new System.Drawing.Point(241, 496);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(21, 23);
            this.labelX6.TabIndex = 19;
            this.labelX6.Text = "至";
            // 
            // labelX7
            // 
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            this.labelX7.Location = new System.Drawing.Point(241, 463);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(21, 23);
            this.labelX7.TabIndex = 16;
            this.labelX7.Text = "至";
            // 
            // labelX8
            // 
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            this.labelX8.Location = new System.Drawing.Point(35, 494);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(62, 23);
            this.labelX8.TabIndex = 14;
            this.labelX8.Text = "高度随机:";
            // 
            // labelX9
            // 
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            this.labelX9.Location = new System.Drawing.Point(35, 463);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(62, 23);
            this.labelX9.TabIndex = 13;
            this.labelX9.Text = "宽度随机:";
            // 
            // panelStoneModel
            // 
            this.panelStoneModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStoneModel.Location = new System.Drawing.Point(35, 264);
            this.panelStoneModel.Name = "panelStoneModel";
            this.panelStoneModel.Padding = new System.Windows.Forms.Padding(2);
            this.panelStoneModel.Size = new System.Drawing.Size(267, 182);
            this.panelStoneModel.TabIndex = 12;
            // 
            // buttonXDeleteStone
            // 
            this.buttonXDeleteStone.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXDeleteStone.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXDeleteStone.Location = new System.Drawing.Point(34, 615);
            this.buttonXDeleteStone.Name = "buttonXDeleteStone";
            this.buttonXDeleteStone.Size = new System.Drawing.Size(455, 23);
            this.buttonXDeleteStone.TabIndex = 10;
            this.buttonXDeleteStone.Text = "删除碎石";
            this.buttonXDeleteStone.Click += new System.EventHandler(this.buttonXDeleteStone_Click);
            // 
            // buttonXAddStone
            // 
            this.buttonXAddStone.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAddStone.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAddStone.Location = new System.Drawing.Point(34, 573);
            this.buttonXAddStone.Name = "buttonXAddStone";
            this.buttonXAddStone.Size = new System.Drawing.Size(455, 23);
            this.buttonXAddStone.TabIndex = 9;
            this.buttonXAddStone.Text = "添加碎石";
            this.buttonXAddStone.Click += new System.EventHandler(this.buttonXAddStone_Click);
            // 
            // labelX11
            // 
            this.labelX11.ForeColor = System.Drawing.Color.Silver;
            this.labelX11.Location = new System.Drawing.Point(35, 241);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(111, 23);
            this.labelX11.TabIndex = 3;
            this.labelX11.Text = "请选择碎石模型:";
            // 
            // labelX12
            // 
            this.labelX12.ForeColor = System.Drawing.Color.Silver;
            this.labelX12.Location = new System.Drawing.Point(35, 31);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(111, 23);
            this.labelX12.TabIndex = 2;
            this.labelX12.Text = "请选择碎石贴图:";
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "石头";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.expandablePanel8);
            this.tabControlPanel3.Controls.Add(this.expandablePanel6);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(521, 925);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // expandablePanel8
            // 
            this.expandablePanel8.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel8.Controls.Add(this.buttonXFrutexTextureBrowse);
            this.expandablePanel8.Controls.Add(this.textBoxXFrutexTexture);
            this.expandablePanel8.Controls.Add(this.labelX20);
            this.expandablePanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel8.ExpandButtonVisible = false;
            this.expandablePanel8.ExpandOnTitleClick = true;
            this.expandablePanel8.Location = new System.Drawing.Point(1, 1);
            this.expandablePanel8.Name = "expandablePanel8";
            this.expandablePanel8.Size = new System.Drawing.Size(519, 101);
            this.expandablePanel8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel8.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel8.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel8.Style.GradientAngle = 90;
            this.expandablePanel8.TabIndex = 6;
            this.expandablePanel8.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel8.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel8.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(27, 27, 27);
            this.expandablePanel8.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel8.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel8.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel8.TitleStyle.GradientAngle = 90;
            this.expandablePanel8.TitleText = "全局灌木贴图";
            // 
            // buttonXFrutexTextureBrowse
            // 
            this.buttonXFrutexTextureBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXFrutexTextureBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXFrutexTextureBrowse.Location = new System.Drawing.Point(418, 60);
            this.buttonXFrutexTextureBrowse.Name = "buttonXFrutexTextureBrowse";
            this.buttonXFrutexTextureBrowse.Size = new System.Drawing.Size(67, 23);
            this.buttonXFrutexTextureBrowse.TabIndex = 41;
            this.buttonXFrutexTextureBrowse.Text = "浏览";
            this.buttonXFrutexTextureBrowse.Click += new System.EventHandler(this.buttonXFrutexTextureBrowse_Click);
            // 
            // textBoxXFrutexTexture
            // 
            this.textBoxXFrutexTexture.Border.Class = "TextBoxBorder";
            this.textBoxXFrutexTexture.Location = new System.Drawing.Point(34, 60);
            this.textBoxXFrutexTexture.Name = "textBoxXFrutexTexture";
            this.textBoxXFrutexTexture.ReadOnly = true;
            this.textBoxXFrutexTexture.Size = new System.Drawing.Size(360, 21);
            this.textBoxXFrutexTexture.TabIndex = 42;
            // 
            // labelX20
            // 
            this.labelX20.ForeColor = System.Drawing.Color.Silver;
            this.labelX20.Location = new System.Drawing.Point(35, 36);
            this.labelX20.Name = "labelX20";
            this.labelX20.SingleLineColor = System.Drawing.Color.Silver;
            this.labelX20.Size = new System.Drawing.Size(168, 23);
            this.labelX20.TabIndex = 1;
            this.labelX20.Text = "全局灌木贴图 :";
            // 
            // expandablePanel6
            // 
            this.expandablePanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel6.Controls.Add(this.panelFrutexTex);
            this.expandablePanel6.Controls.Add(this.numericUpDownFrutexDensity);
            this.expandablePanel6.Controls.Add(this.numericUpDownFrutexHeightMax);
            this.expandablePanel6.Controls.Add(this.numericUpDownFrutexHeightMin);
            this.expandablePanel6.Controls.Add(this.numericUpDownFrutexWidthMax);
            this.expandablePanel6.Controls.Add(this.numericUpDownFrutexWidthMin);
            this.expandablePanel6.Controls.Add(this.advTreeFrutexModelList);
            this.expandablePanel6.Controls.Add(this.labelX10);
            this.expandablePanel6.Controls.Add(this.labelX13);
            this.expandablePanel6.Controls.Add(this.labelX14);
            this.expandablePanel6.Controls.Add(this.labelX15);
            this.expandablePanel6.Controls.Add(this.labelX16);
            this.expandablePanel6.Controls.Add(this.panelFrutexModel);
            this.expandablePanel6.Controls.Add(this.buttonXDeleteFrutex);
            this.expandablePanel6.Controls.Add(this.buttonAddFrutex);
            this.expandablePanel6.Controls.Add(this.labelX17);
            this.expandablePanel6.Controls.Add(this.labelX18);
            this.expandablePanel6.ExpandButtonVisible = false;
            this.expandablePanel6.ExpandOnTitleClick = true;
            this.expandablePanel6.Location = new System.Drawing.Point(1, 100);
            this.expandablePanel6.Name = "expandablePanel6";
            this.expandablePanel6.Size = new System.Drawing.Size(519, 812);
            this.expandablePanel6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel6.Style.GradientAngle = 90;
            this.expandablePanel6.TabIndex = 5;
            this.expandablePanel6.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel6.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel6.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(27, 27, 27);
            this.expandablePanel6.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel6.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel6.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel6.TitleStyle.GradientAngle = 90;
            this.expandablePanel6.TitleText = "灌木面板";
            // 
            // panelFrutexTex
            // 
            this.panelFrutexTex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrutexTex.Location = new System.Drawing.Point(35, 51);
            this.panelFrutexTex.Name = "panelFrutexTex";
            this.panelFrutexTex.Padding = new System.Windows.Forms.Padding(2);
            this.panelFrutexTex.Size = new System.Drawing.Size(450, 187);
            this.panelFrutexTex.TabIndex = 45;
            // 
            // numericUpDownFrutexDensity
            // 
            this.numericUpDownFrutexDensity.DecimalPlaces = 2;
            this.numericUpDownFrutexDensity.Location = new System.Drawing.Point(115, 527);
            this.numericUpDownFrutexDensity.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownFrutexDensity.Name = "numericUpDownFrutexDensity";
            this.numericUpDownFrutexDensity.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownFrutexDensity.TabIndex = 40;
            this.numericUpDownFrutexDensity.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            // 
            // numericUpDownFrutexHeightMax
            // 
            this.numericUpDownFrutexHeightMax.DecimalPlaces = 2;
            this.numericUpDownFrutexHeightMax.Location = new System.Drawing.Point(268, 496);
            this.numericUpDownFrutexHeightMax.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownFrutexHeightMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFrutexHeightMax.Name = "numericUpDownFrutexHeightMax";
            this.numericUpDownFrutexHeightMax.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownFrutexHeightMax.TabIndex = 39;
            this.numericUpDownFrutexHeightMax.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // numericUpDownFrutexHeightMin
            // 
            this.numericUpDownFrutexHeightMin.DecimalPlaces = 2;
            this.numericUpDownFrutexHeightMin.Location = new System.Drawing.Point(115, 496);
            this.numericUpDownFrutexHeightMin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownFrutexHeightMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFrutexHeightMin.Name = "numericUpDownFrutexHeightMin";
            this.numericUpDownFrutexHeightMin.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownFrutexHeightMin.TabIndex = 38;
            this.numericUpDownFrutexHeightMin.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDownFrutexWidthMax
            // 
            this.numericUpDownFrutexWidthMax.DecimalPlaces = 2;
            this.numericUpDownFrutexWidthMax.Location = new System.Drawing.Point(268, 465);
            this.numericUpDownFrutexWidthMax.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownFrutexWidthMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFrutexWidthMax.Name = "numericUpDownFrutexWidthMax";
            this.numericUpDownFrutexWidthMax.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownFrutexWidthMax.TabIndex = 37;
            this.numericUpDownFrutexWidthMax.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // numericUpDownFrutexWidthMin
            // 
            this.numericUpDownFrutexWidthMin.DecimalPlaces = 2;
            this.numericUpDownFrutexWidthMin.Location = new System.Drawing.Point(115, 465);
            this.numericUpDownFrutexWidthMin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownFrutexWidthMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFrutexWidthMin.Name = "numericUpDownFrutexWidthMin";
            this.numericUpDownFrutexWidthMin.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownFrutexWidthMin.TabIndex = 36;
            this.numericUpDownFrutexWidthMin.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // advTreeFrutexModelList
            // 
            this.advTreeFrutexModelList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeFrutexModelList.AllowDrop = true;
            this.advTreeFrutexModelList.AllowUserToResizeColumns = false;
            this.advTreeFrutexModelList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeFrutexModelList.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeFrutexModelList.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeFrutexModelList.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeFrutexModelList.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.advTreeFrutexModelList.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeFrutexModelList.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeFrutexModelList.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeFrutexModelList.BackgroundStyle.Class = "TextBoxBorder";
            this.advTreeFrutexModelList.BackgroundStyle.TextColor = System.Drawing.Color.Silver;
            this.advTreeFrutexModelList.DoubleClickTogglesNode = false;
            this.advTreeFrutexModelList.DragDropEnabled = false;
            this.advTreeFrutexModelList.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.advTreeFrutexModelList.Location = new System.Drawing.Point(309, 264);
            this.advTreeFrutexModelList.MultiSelect = true;
            this.advTreeFrutexModelList.Name = "advTreeFrutexModelList";
            this.advTreeFrutexModelList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node5,
            this.node6});
            this.advTreeFrutexModelList.NodesConnector = this.nodeConnector2;
            this.advTreeFrutexModelList.NodeStyle = this.elementStyle3;
            this.advTreeFrutexModelList.NodeStyleSelected = this.elementStyle4;
            this.advTreeFrutexModelList.PathSeparator = ";";
            this.advTreeFrutexModelList.SelectionBox = false;
            this.advTreeFrutexModelList.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advTreeFrutexModelList.Size = new System.Drawing.Size(182, 169);
            this.advTreeFrutexModelList.Styles.Add(this.elementStyle3);
            this.advTreeFrutexModelList.Styles.Add(this.elementStyle4);
            this.advTreeFrutexModelList.TabIndex = 34;
            this.advTreeFrutexModelList.Text = "advTree1";
            // 
            // node5
            // 
            this.node5.FullRowBackground = true;
            this.node5.Name = "node5";
            this.node5.Text = "node1";
            // 
            // node6
            // 
            this.node6.Expanded = true;
            this.node6.Name = "node6";
            this.node6.Text = "node1";
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle3
            // 
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 2;
            this.elementStyle3.PaddingTop = 2;
            this.elementStyle3.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle4
            // 
            this.elementStyle4.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.Color.White;
            // 
            // labelX10
            // 
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            this.labelX10.Location = new System.Drawing.Point(35, 523);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(62, 23);
            this.labelX10.TabIndex = 21;
            this.labelX10.Text = "密度:";
            // 
            // labelX13
            // 
            this.labelX13.ForeColor = System.Drawing.Color.Silver;
            this.labelX13.Location = new System.Drawing.Point(241, 496);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(21, 23);
            this.labelX13.TabIndex = 19;
            this.labelX13.Text = "至";
            // 
            // labelX14
            // 
            this.labelX14.ForeColor = System.Drawing.Color.Silver;
            this.labelX14.Location = new System.Drawing.Point(241, 463);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(21, 23);
            this.labelX14.TabIndex = 16;
            this.labelX14.Text = "至";
            // 
            // labelX15
            // 
            this.labelX15.ForeColor = System.Drawing.Color.Silver;
            this.labelX15.Location = new System.Drawing.Point(35, 494);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(62, 23);
            this.labelX15.TabIndex = 14;
            this.labelX15.Text = "高度随机:";
            // 
            // labelX16
            // 
            this.labelX16.ForeColor = System.Drawing.Color.Silver;
            this.labelX16.Location = new System.Drawing.Point(35, 463);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(62, 23);
            this.labelX16.TabIndex = 13;
            this.labelX16.Text = "宽度随机:";
            // 
            // panelFrutexModel
            // 
            this.panelFrutexModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrutexModel.Location = new System.Drawing.Point(35, 264);
            this.panelFrutexModel.Name = "panelFrutexModel";
            this.panelFrutexModel.Padding = new System.Windows.Forms.Padding(2);
            this.panelFrutexModel.Size = new System.Drawing.Size(267, 169);
            this.panelFrutexModel.TabIndex = 12;
            // 
            // buttonXDeleteFrutex
            // 
            this.buttonXDeleteFrutex.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXDeleteFrutex.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXDeleteFrutex.Location = new System.Drawing.Point(34, 615);
            this.buttonXDeleteFrutex.Name = "buttonXDeleteFrutex";
            this.buttonXDeleteFrutex.Size = new System.Drawing.Size(455, 23);
            this.buttonXDeleteFrutex.TabIndex = 10;
            this.buttonXDeleteFrutex.Text = "删除灌木";
            this.buttonXDeleteFrutex.Click += new System.EventHandler(this.buttonXDeleteFrutex_Click);
            // 
            // buttonAddFrutex
            // 
            this.buttonAddFrutex.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAddFrutex.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAddFrutex.Location = new System.Drawing.Point(34, 573);
            this.buttonAddFrutex.Name = "buttonAddFrutex";
            this.buttonAddFrutex.Size = new System.Drawing.Size(455, 23);
            this.buttonAddFrutex.TabIndex = 9;
            this.buttonAddFrutex.Text = "添加灌木";
            this.buttonAddFrutex.Click += new System.EventHandler(this.buttonXAddFrutex_Click);
            // 
            // labelX17
            // 
            this.labelX17.ForeColor = System.Drawing.Color.Silver;
            this.labelX17.Location = new System.Drawing.Point(35, 241);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(111, 23);
            this.labelX17.TabIndex = 3;
            this.labelX17.Text = "请选择灌木模型:";
            // 
            // labelX18
            // 
            this.labelX18.ForeColor = System.Drawing.Color.Silver;
            this.labelX18.Location = new System.Drawing.Point(35, 31);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(111, 23);
            this.labelX18.TabIndex = 2;
            this.labelX18.Text = "请选择灌木贴图:";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "灌木";
            // 
            // expandablePanel4
            // 
            this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel4.Controls.Add(this.buttonX1);
            this.expandablePanel4.Controls.Add(this.buttonX2);
            this.expandablePanel4.Controls.Add(this.textBoxDropDown2);
            this.expandablePanel4.Controls.Add(this.labelX2);
            this.expandablePanel4.Controls.Add(this.checkBoxX1);
            this.expandablePanel4.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Size = new System.Drawing.Size(200, 100);
            this.expandablePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel4.Style.GradientAngle = 90;
            this.expandablePanel4.TabIndex = 0;
            this.expandablePanel4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel4.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(27, 27, 27);
            this.expandablePanel4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel4.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.expandablePanel4.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel4.TitleStyle.GradientAngle = 90;
            this.expandablePanel4.TitleText = "Title Bar";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(395, 488);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 10;
            this.buttonX1.Text = "手动刷草";
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Enabled = false;
            this.buttonX2.Location = new System.Drawing.Point(395, 445);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 23);
            this.buttonX2.TabIndex = 9;
            this.buttonX2.Text = "自动刷草";
            // 
            // textBoxDropDown2
            // 
            this.textBoxDropDown2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxDropDown2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.textBoxDropDown2.BackgroundStyle.Class = "TextBoxBorder";
            this.textBoxDropDown2.ButtonDropDown.Visible = true;
            this.textBoxDropDown2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textBoxDropDown2.Enabled = false;
            this.textBoxDropDown2.Location = new System.Drawing.Point(135, 447);
            this.textBoxDropDown2.Name = "textBoxDropDown2";
            this.textBoxDropDown2.Size = new System.Drawing.Size(219, 21);
            this.textBoxDropDown2.TabIndex = 8;
            this.textBoxDropDown2.Text = "";
            this.textBoxDropDown2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // labelX2
            // 
            this.labelX2.Enabled = false;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Location = new System.Drawing.Point(53, 448);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "选择贴图";
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.Location = new System.Drawing.Point(35, 415);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(167, 23);
            this.checkBoxX1.TabIndex = 6;
            this.checkBoxX1.Text = "启用刷草贴图绑定";
            this.checkBoxX1.TextColor = System.Drawing.Color.Silver;
            // 
            // TerrainObject
            // 
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(521, 862);
            this.Controls.Add(this.tabControl1);
            this.Name = "TerrainObject";
            this.Text = "地形物体管理器";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeightMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeightMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidthMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeGrassModelList)).EndInit();
            this.expandablePanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.expandablePanel7.ResumeLayout(false);
            this.expandablePanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneHeightMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneHeightMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneWidthMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoneWidthMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeStoneModelList)).EndInit();
            this.tabControlPanel3.ResumeLayout(false);
            this.expandablePanel8.ResumeLayout(false);
            this.expandablePanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexHeightMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexHeightMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexWidthMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrutexWidthMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeFrutexModelList)).EndInit();
            this.expandablePanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonTextureBrowse;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXGrassTexture;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.LabelX labelXGrassModel;
        private DevComponents.DotNetBar.LabelX labelXGrassTexture;
        private System.Windows.Forms.Panel panelGrassTex;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXBindTexture;
        private DevComponents.DotNetBar.ButtonX buttonXAutoGenerateGrass;
        private DevComponents.DotNetBar.ButtonX buttonXManualGenerateGrass;
        private DevComponents.DotNetBar.ButtonX buttonXAutoRemoveGrass;
        private DevComponents.DotNetBar.ButtonX buttonXManualRemoveGrass;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.TextBoxDropDown textBoxDropDown2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.LabelX labelXHeightRange;
        private DevComponents.DotNetBar.LabelX labelXWidthRange;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelXGrassDensity;
        private DevComponents.AdvTree.AdvTree advTreeGrassModelList;
        private DevComponents.AdvTree.Node node3;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExTextureBind;
        private System.Windows.Forms.NumericUpDown numericUpDownWidthMin;
        private System.Windows.Forms.NumericUpDown numericUpDownDensity;
        private System.Windows.Forms.NumericUpDown numericUpDownHeightMax;
        private System.Windows.Forms.NumericUpDown numericUpDownHeightMin;
        private System.Windows.Forms.NumericUpDown numericUpDownWidthMax;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel5;
        private System.Windows.Forms.NumericUpDown numericUpDownStoneDensity;
        private System.Windows.Forms.NumericUpDown numericUpDownStoneHeightMin;
        private System.Windows.Forms.NumericUpDown numericUpDownStoneWidthMax;
        private System.Windows.Forms.NumericUpDown numericUpDownStoneWidthMin;
        private DevComponents.AdvTree.AdvTree advTreeStoneModelList;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Node node4;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private System.Windows.Forms.Panel panelStoneModel;
        private DevComponents.DotNetBar.ButtonX buttonXDeleteStone;
        private DevComponents.DotNetBar.ButtonX buttonXAddStone;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXStoneTexture;
        private DevComponents.DotNetBar.ButtonX buttonStoneTexture;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel6;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXFrutexTexture;
        private DevComponents.DotNetBar.ButtonX buttonXFrutexTextureBrowse;
        private System.Windows.Forms.NumericUpDown numericUpDownFrutexDensity;
        private System.Windows.Forms.NumericUpDown numericUpDownFrutexHeightMax;
        private System.Windows.Forms.NumericUpDown numericUpDownFrutexHeightMin;
        private System.Windows.Forms.NumericUpDown numericUpDownFrutexWidthMax;
        private System.Windows.Forms.NumericUpDown numericUpDownFrutexWidthMin;
        private DevComponents.AdvTree.AdvTree advTreeFrutexModelList;
        private DevComponents.AdvTree.Node node5;
        private DevComponents.AdvTree.Node node6;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private System.Windows.Forms.Panel panelFrutexModel;
        private DevComponents.DotNetBar.ButtonX buttonXDeleteFrutex;
        private DevComponents.DotNetBar.ButtonX buttonAddFrutex;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private System.Windows.Forms.Panel panelGrassModel;
        private System.Windows.Forms.NumericUpDown numericUpDownStoneHeightMax;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel7;
        private DevComponents.DotNetBar.LabelX labelX19;
        private System.Windows.Forms.Panel panelStoneTex;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel8;
        private DevComponents.DotNetBar.LabelX labelX20;
        private System.Windows.Forms.Panel panelFrutexTex;
        private DevComponents.DotNetBar.LabelX labelXBindTexture;
    }
}
