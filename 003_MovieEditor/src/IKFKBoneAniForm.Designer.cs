namespace MovieEditor
{
    partial class IKFKBoneAniForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IKFKBoneAniForm));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.advTreeIk = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonGenerateBonebound = new System.Windows.Forms.Button();
            this.button_DelIK = new System.Windows.Forms.Button();
            this.labelX_RootBoneName = new DevComponents.DotNetBar.LabelX();
            this.buttonX_AddControlPoint = new System.Windows.Forms.Button();
            this.tabItemIK = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.advTreeFK = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxShowBones = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonX_AddSelectedBoneFK = new System.Windows.Forms.Button();
            this.buttonX_DelBoneFK = new System.Windows.Forms.Button();
            this.buttonX_AddBoneFK = new System.Windows.Forms.Button();
            this.labelXFKBONE = new DevComponents.DotNetBar.LabelX();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btn_RotZReset = new System.Windows.Forms.Button();
            this.btn_RotYReset = new System.Windows.Forms.Button();
            this.btn_RotXReset = new System.Windows.Forms.Button();
            this.slider_RotX = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_RotY = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_RotZ = new DevComponents.DotNetBar.Controls.Slider();
            this.tabItemFK = new DevComponents.DotNetBar.TabItem(this.components);
            this.advTreeBone = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.panel_bone = new System.Windows.Forms.Panel();
            this.boneSelectorControl1 = new BoneSelector.BoneSelectorControl();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.curveDataManageWinFormControl1 = new CurveDataManageWinFormControlLib.CurveDataManageWinFormControl();
            this.curveDataEditWinFormControl1 = new CurveDataEditWinFormControlLib.CurveDataEditWinFormControl();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.advTreeAni = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector4 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle7 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle8 = new DevComponents.DotNetBar.ElementStyle();
            this.node1 = new DevComponents.AdvTree.Node();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeIk)).BeginInit();
            this.groupPanel4.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeFK)).BeginInit();
            this.groupPanel6.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeBone)).BeginInit();
            this.panel_bone.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeAni)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            // 
            // 
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.tabControl1);
            this.groupPanel1.Controls.Add(this.advTreeBone);
            this.groupPanel1.Controls.Add(this.panel_bone);
            this.groupPanel1.Name = "groupPanel1";
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.CanReorderTabs = true;
            // 
            // 
            // 
            // 
            // 
            // 
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.tabControl1.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(220)))), ((int)(((byte)(226))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(189)))), ((int)(((byte)(199))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(217)))), ((int)(((byte)(223))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235))))), 1F)});
            this.tabControl1.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabControl1.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControl1.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.tabControl1.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.tabControl1.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.tabControl1.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.tabControl1.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247))))), 1F)});
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.tabControl1.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.tabControl1.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemText = System.Drawing.Color.Silver;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 1;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItemIK);
            this.tabControl1.Tabs.Add(this.tabItemFK);
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // tabControlPanel1
            // 
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.tabControlPanel1.Controls.Add(this.advTreeIk);
            this.tabControlPanel1.Controls.Add(this.groupPanel4);
            this.tabControlPanel1.Name = "tabControlPanel1";
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom)
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.tabControlPanel1.Style.ForeColor.Color = System.Drawing.Color.Silver;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItemIK;
            // 
            // advTreeIk
            // 
            resources.ApplyResources(this.advTreeIk, "advTreeIk");
            this.advTreeIk.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeIk.AllowDrop = true;
            this.advTreeIk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // 
            // 
            this.advTreeIk.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.advTreeIk.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeIk.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.advTreeIk.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeIk.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeIk.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeIk.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeIk.ForeColor = System.Drawing.Color.Silver;
            this.advTreeIk.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeIk.Name = "advTreeIk";
            this.advTreeIk.NodesConnector = this.nodeConnector2;
            this.advTreeIk.NodeSpacing = 0;
            this.advTreeIk.NodeStyle = this.elementStyle2;
            this.advTreeIk.NodeStyleSelected = this.elementStyle5;
            this.advTreeIk.PathSeparator = ";";
            this.advTreeIk.SelectionBox = false;
            this.advTreeIk.Styles.Add(this.elementStyle2);
            this.advTreeIk.Styles.Add(this.elementStyle5);
            this.advTreeIk.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeIk_AfterNodeSelect);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 2;
            this.elementStyle2.PaddingTop = 2;
            this.elementStyle2.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle5
            // 
            this.elementStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.PaddingBottom = 2;
            this.elementStyle5.PaddingTop = 2;
            this.elementStyle5.TextColor = System.Drawing.Color.White;
            // 
            // groupPanel4
            // 
            resources.ApplyResources(this.groupPanel4, "groupPanel4");
            // 
            // 
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.buttonGenerateBonebound);
            this.groupPanel4.Controls.Add(this.button_DelIK);
            this.groupPanel4.Controls.Add(this.labelX_RootBoneName);
            this.groupPanel4.Controls.Add(this.buttonX_AddControlPoint);
            this.groupPanel4.Name = "groupPanel4";
            // 
            // 
            // 
            this.groupPanel4.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel4.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // buttonGenerateBonebound
            // 
            resources.ApplyResources(this.buttonGenerateBonebound, "buttonGenerateBonebound");
            this.buttonGenerateBonebound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonGenerateBonebound.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonGenerateBonebound.FlatAppearance.BorderSize = 0;
            this.buttonGenerateBonebound.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.buttonGenerateBonebound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.buttonGenerateBonebound.ForeColor = System.Drawing.Color.Silver;
            this.buttonGenerateBonebound.Name = "buttonGenerateBonebound";
            this.buttonGenerateBonebound.UseVisualStyleBackColor = false;
            this.buttonGenerateBonebound.Click += new System.EventHandler(this.buttonGenerateBonebound_Click);
            // 
            // button_DelIK
            // 
            resources.ApplyResources(this.button_DelIK, "button_DelIK");
            this.button_DelIK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.button_DelIK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.button_DelIK.FlatAppearance.BorderSize = 0;
            this.button_DelIK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.button_DelIK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.button_DelIK.ForeColor = System.Drawing.Color.Silver;
            this.button_DelIK.Name = "button_DelIK";
            this.button_DelIK.UseVisualStyleBackColor = false;
            this.button_DelIK.Click += new System.EventHandler(this.button_DelIK_Click);
            // 
            // labelX_RootBoneName
            // 
            resources.ApplyResources(this.labelX_RootBoneName, "labelX_RootBoneName");
            this.labelX_RootBoneName.BackColor = System.Drawing.Color.Transparent;
            this.labelX_RootBoneName.ForeColor = System.Drawing.Color.Silver;
            this.labelX_RootBoneName.Name = "labelX_RootBoneName";
            // 
            // buttonX_AddControlPoint
            // 
            resources.ApplyResources(this.buttonX_AddControlPoint, "buttonX_AddControlPoint");
            this.buttonX_AddControlPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonX_AddControlPoint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonX_AddControlPoint.FlatAppearance.BorderSize = 0;
            this.buttonX_AddControlPoint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.buttonX_AddControlPoint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.buttonX_AddControlPoint.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_AddControlPoint.Name = "buttonX_AddControlPoint";
            this.buttonX_AddControlPoint.UseVisualStyleBackColor = false;
            this.buttonX_AddControlPoint.Click += new System.EventHandler(this.buttonX_AddIK_Click);
            // 
            // tabItemIK
            // 
            this.tabItemIK.AttachedControl = this.tabControlPanel1;
            this.tabItemIK.Name = "tabItemIK";
            resources.ApplyResources(this.tabItemIK, "tabItemIK");
            this.tabItemIK.Visible = false;
            // 
            // tabControlPanel2
            // 
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Controls.Add(this.advTreeFK);
            this.tabControlPanel2.Controls.Add(this.groupPanel6);
            this.tabControlPanel2.Controls.Add(this.groupPanel5);
            this.tabControlPanel2.Name = "tabControlPanel2";
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom)
            | DevComponents.DotNetBar.eBorderSide.Left)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItemFK;
            // 
            // advTreeFK
            // 
            resources.ApplyResources(this.advTreeFK, "advTreeFK");
            this.advTreeFK.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeFK.AllowDrop = true;
            this.advTreeFK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // 
            // 
            this.advTreeFK.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.advTreeFK.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeFK.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.advTreeFK.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeFK.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeFK.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeFK.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeFK.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeFK.MultiSelect = true;
            this.advTreeFK.Name = "advTreeFK";
            this.advTreeFK.NodesConnector = this.nodeConnector3;
            this.advTreeFK.NodeSpacing = 0;
            this.advTreeFK.NodeStyle = this.elementStyle3;
            this.advTreeFK.NodeStyleSelected = this.elementStyle6;
            this.advTreeFK.PathSeparator = ";";
            this.advTreeFK.SelectionBox = false;
            this.advTreeFK.Styles.Add(this.elementStyle3);
            this.advTreeFK.Styles.Add(this.elementStyle6);
            this.advTreeFK.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeFK_AfterNodeSelect);
            this.advTreeFK.AfterNodeDeselect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeFK_AfterNodeSelect);
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.Color.Silver;
            // 
            // elementStyle3
            // 
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 2;
            this.elementStyle3.PaddingTop = 2;
            this.elementStyle3.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle6
            // 
            this.elementStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.PaddingBottom = 2;
            this.elementStyle6.PaddingTop = 2;
            this.elementStyle6.TextColor = System.Drawing.Color.White;
            // 
            // groupPanel6
            // 
            resources.ApplyResources(this.groupPanel6, "groupPanel6");
            // 
            // 
            // 
            this.groupPanel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.checkBoxShowBones);
            this.groupPanel6.Controls.Add(this.buttonX_AddSelectedBoneFK);
            this.groupPanel6.Controls.Add(this.buttonX_DelBoneFK);
            this.groupPanel6.Controls.Add(this.buttonX_AddBoneFK);
            this.groupPanel6.Controls.Add(this.labelXFKBONE);
            this.groupPanel6.Name = "groupPanel6";
            // 
            // 
            // 
            this.groupPanel6.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel6.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // checkBoxShowBones
            // 
            resources.ApplyResources(this.checkBoxShowBones, "checkBoxShowBones");
            this.checkBoxShowBones.Name = "checkBoxShowBones";
            this.checkBoxShowBones.TextColor = System.Drawing.Color.Red;
            this.checkBoxShowBones.CheckedChanged += new System.EventHandler(this.checkBoxShowBones_CheckedChanged);
            // 
            // buttonX_AddSelectedBoneFK
            // 
            resources.ApplyResources(this.buttonX_AddSelectedBoneFK, "buttonX_AddSelectedBoneFK");
            this.buttonX_AddSelectedBoneFK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonX_AddSelectedBoneFK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonX_AddSelectedBoneFK.FlatAppearance.BorderSize = 0;
            this.buttonX_AddSelectedBoneFK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.buttonX_AddSelectedBoneFK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.buttonX_AddSelectedBoneFK.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_AddSelectedBoneFK.Name = "buttonX_AddSelectedBoneFK";
            this.buttonX_AddSelectedBoneFK.UseVisualStyleBackColor = false;
            this.buttonX_AddSelectedBoneFK.Click += new System.EventHandler(this.buttonX_AddSelectedBoneFK_Click);
            // 
            // buttonX_DelBoneFK
            // 
            resources.ApplyResources(this.buttonX_DelBoneFK, "buttonX_DelBoneFK");
            this.buttonX_DelBoneFK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonX_DelBoneFK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonX_DelBoneFK.FlatAppearance.BorderSize = 0;
            this.buttonX_DelBoneFK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.buttonX_DelBoneFK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.buttonX_DelBoneFK.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_DelBoneFK.Name = "buttonX_DelBoneFK";
            this.buttonX_DelBoneFK.UseVisualStyleBackColor = false;
            this.buttonX_DelBoneFK.Click += new System.EventHandler(this.buttonX_DelBoneFK_Click);
            // 
            // buttonX_AddBoneFK
            // 
            resources.ApplyResources(this.buttonX_AddBoneFK, "buttonX_AddBoneFK");
            this.buttonX_AddBoneFK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonX_AddBoneFK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.buttonX_AddBoneFK.FlatAppearance.BorderSize = 0;
            this.buttonX_AddBoneFK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.buttonX_AddBoneFK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.buttonX_AddBoneFK.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_AddBoneFK.Name = "buttonX_AddBoneFK";
            this.buttonX_AddBoneFK.UseVisualStyleBackColor = false;
            this.buttonX_AddBoneFK.Click += new System.EventHandler(this.buttonX_AddBoneFK_Click);
            // 
            // labelXFKBONE
            // 
            resources.ApplyResources(this.labelXFKBONE, "labelXFKBONE");
            this.labelXFKBONE.BackColor = System.Drawing.Color.Transparent;
            this.labelXFKBONE.ForeColor = System.Drawing.Color.Silver;
            this.labelXFKBONE.Name = "labelXFKBONE";
            this.labelXFKBONE.WordWrap = true;
            // 
            // groupPanel5
            // 
            resources.ApplyResources(this.groupPanel5, "groupPanel5");
            // 
            // 
            // 
            this.groupPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.btn_RotZReset);
            this.groupPanel5.Controls.Add(this.btn_RotYReset);
            this.groupPanel5.Controls.Add(this.btn_RotXReset);
            this.groupPanel5.Controls.Add(this.slider_RotX);
            this.groupPanel5.Controls.Add(this.slider_RotY);
            this.groupPanel5.Controls.Add(this.slider_RotZ);
            this.groupPanel5.Name = "groupPanel5";
            // 
            // 
            // 
            this.groupPanel5.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // btn_RotZReset
            // 
            resources.ApplyResources(this.btn_RotZReset, "btn_RotZReset");
            this.btn_RotZReset.Name = "btn_RotZReset";
            this.btn_RotZReset.UseVisualStyleBackColor = true;
            this.btn_RotZReset.Click += new System.EventHandler(this.btn_RotZReset_Click);
            // 
            // btn_RotYReset
            // 
            resources.ApplyResources(this.btn_RotYReset, "btn_RotYReset");
            this.btn_RotYReset.Name = "btn_RotYReset";
            this.btn_RotYReset.UseVisualStyleBackColor = true;
            this.btn_RotYReset.Click += new System.EventHandler(this.btn_RotYReset_Click);
            // 
            // btn_RotXReset
            // 
            resources.ApplyResources(this.btn_RotXReset, "btn_RotXReset");
            this.btn_RotXReset.Name = "btn_RotXReset";
            this.btn_RotXReset.UseVisualStyleBackColor = true;
            this.btn_RotXReset.Click += new System.EventHandler(this.btn_RotXReset_Click);
            // 
            // slider_RotX
            // 
            resources.ApplyResources(this.slider_RotX, "slider_RotX");
            this.slider_RotX.BackColor = System.Drawing.Color.Transparent;
            this.slider_RotX.LabelWidth = 32;
            this.slider_RotX.Maximum = 180;
            this.slider_RotX.Minimum = -180;
            this.slider_RotX.Name = "slider_RotX";
            this.slider_RotX.TextColor = System.Drawing.Color.Silver;
            this.slider_RotX.Value = 0;
            this.slider_RotX.ValueChanged += new System.EventHandler(this.slider_RotX_ValueChanged);
            // 
            // slider_RotY
            // 
            resources.ApplyResources(this.slider_RotY, "slider_RotY");
            this.slider_RotY.BackColor = System.Drawing.Color.Transparent;
            this.slider_RotY.LabelWidth = 32;
            this.slider_RotY.Maximum = 180;
            this.slider_RotY.Minimum = -180;
            this.slider_RotY.Name = "slider_RotY";
            this.slider_RotY.TextColor = System.Drawing.Color.Silver;
            this.slider_RotY.Value = 0;
            this.slider_RotY.ValueChanged += new System.EventHandler(this.slider_RotY_ValueChanged);
            // 
            // slider_RotZ
            // 
            resources.ApplyResources(this.slider_RotZ, "slider_RotZ");
            this.slider_RotZ.BackColor = System.Drawing.Color.Transparent;
            this.slider_RotZ.LabelWidth = 32;
            this.slider_RotZ.Maximum = 180;
            this.slider_RotZ.Minimum = -180;
            this.slider_RotZ.Name = "slider_RotZ";
            this.slider_RotZ.TextColor = System.Drawing.Color.Silver;
            this.slider_RotZ.Value = 0;
            this.slider_RotZ.ValueChanged += new System.EventHandler(this.slider_RotZ_ValueChanged);
            // 
            // tabItemFK
            // 
            this.tabItemFK.AttachedControl = this.tabControlPanel2;
            this.tabItemFK.Name = "tabItemFK";
            resources.ApplyResources(this.tabItemFK, "tabItemFK");
            // 
            // advTreeBone
            // 
            resources.ApplyResources(this.advTreeBone, "advTreeBone");
            this.advTreeBone.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeBone.AllowDrop = true;
            this.advTreeBone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // 
            // 
            this.advTreeBone.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.advTreeBone.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeBone.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.advTreeBone.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeBone.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeBone.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeBone.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeBone.DragDropEnabled = false;
            this.advTreeBone.ForeColor = System.Drawing.Color.Silver;
            this.advTreeBone.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeBone.MultiSelect = true;
            this.advTreeBone.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AnyNode;
            this.advTreeBone.Name = "advTreeBone";
            this.advTreeBone.NodesConnector = this.nodeConnector1;
            this.advTreeBone.NodeSpacing = 0;
            this.advTreeBone.NodeStyle = this.elementStyle1;
            this.advTreeBone.NodeStyleSelected = this.elementStyle4;
            this.advTreeBone.PathSeparator = ";";
            this.advTreeBone.Styles.Add(this.elementStyle1);
            this.advTreeBone.Styles.Add(this.elementStyle4);
            this.advTreeBone.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeBone_AfterNodeSelect);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.Color.Silver;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 2;
            this.elementStyle1.PaddingTop = 2;
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle4
            // 
            this.elementStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.PaddingBottom = 2;
            this.elementStyle4.PaddingTop = 2;
            this.elementStyle4.TextColor = System.Drawing.Color.White;
            // 
            // panel_bone
            // 
            resources.ApplyResources(this.panel_bone, "panel_bone");
            this.panel_bone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.panel_bone.Controls.Add(this.boneSelectorControl1);
            this.panel_bone.ForeColor = System.Drawing.Color.Silver;
            this.panel_bone.Name = "panel_bone";
            // 
            // boneSelectorControl1
            // 
            resources.ApplyResources(this.boneSelectorControl1, "boneSelectorControl1");
            this.boneSelectorControl1.ForeColor = System.Drawing.Color.DimGray;
            this.boneSelectorControl1.Name = "boneSelectorControl1";
            // 
            // groupPanel2
            // 
            resources.ApplyResources(this.groupPanel2, "groupPanel2");
            // 
            // 
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.splitContainer1);
            this.groupPanel2.Name = "groupPanel2";
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.curveDataManageWinFormControl1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.curveDataEditWinFormControl1);
            // 
            // curveDataManageWinFormControl1
            // 
            resources.ApplyResources(this.curveDataManageWinFormControl1, "curveDataManageWinFormControl1");
            this.curveDataManageWinFormControl1.Name = "curveDataManageWinFormControl1";
            // 
            // curveDataEditWinFormControl1
            // 
            resources.ApplyResources(this.curveDataEditWinFormControl1, "curveDataEditWinFormControl1");
            this.curveDataEditWinFormControl1.AnimationInterval = 100;
            this.curveDataEditWinFormControl1.AutoResize = true;
            this.curveDataEditWinFormControl1.CurrentLineType = CurveDataEditControlLib.Utils.LineType.None;
            this.curveDataEditWinFormControl1.CurrentOperateMode = CurveDataEditControlLib.Utils.OperateMode.None;
            this.curveDataEditWinFormControl1.GridXMarkVisible = true;
            this.curveDataEditWinFormControl1.MaxFrame = -1;
            this.curveDataEditWinFormControl1.MinRenderX = -11D;
            this.curveDataEditWinFormControl1.Name = "curveDataEditWinFormControl1";
            this.curveDataEditWinFormControl1.TimeShaftControlBackColor = System.Windows.Media.Color.FromArgb(255, 55, 55, 55);
            this.curveDataEditWinFormControl1.TimeShaftControlKeyFrameVisible = true;
            this.curveDataEditWinFormControl1.TimeShaftCursorFrame = 0;
            this.curveDataEditWinFormControl1.TimeShaftCursorVisible = true;
            // 
            // groupPanel3
            // 
            resources.ApplyResources(this.groupPanel3, "groupPanel3");
            // 
            // 
            // 
            this.groupPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.advTreeAni);
            this.groupPanel3.Name = "groupPanel3";
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // advTreeAni
            // 
            resources.ApplyResources(this.advTreeAni, "advTreeAni");
            this.advTreeAni.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeAni.AllowDrop = true;
            this.advTreeAni.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // 
            // 
            this.advTreeAni.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.advTreeAni.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeAni.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.advTreeAni.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeAni.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeAni.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advTreeAni.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeAni.ForeColor = System.Drawing.Color.Silver;
            this.advTreeAni.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeAni.Name = "advTreeAni";
            this.advTreeAni.NodesConnector = this.nodeConnector4;
            this.advTreeAni.NodeSpacing = 0;
            this.advTreeAni.NodeStyle = this.elementStyle7;
            this.advTreeAni.NodeStyleSelected = this.elementStyle8;
            this.advTreeAni.PathSeparator = ";";
            this.advTreeAni.SelectionBox = false;
            this.advTreeAni.Styles.Add(this.elementStyle7);
            this.advTreeAni.Styles.Add(this.elementStyle8);
            this.advTreeAni.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeAni_AfterNodeSelect);
            // 
            // nodeConnector4
            // 
            this.nodeConnector4.LineColor = System.Drawing.Color.Silver;
            // 
            // elementStyle7
            // 
            this.elementStyle7.Name = "elementStyle7";
            this.elementStyle7.PaddingBottom = 2;
            this.elementStyle7.PaddingTop = 2;
            this.elementStyle7.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle8
            // 
            this.elementStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle8.Name = "elementStyle8";
            this.elementStyle8.PaddingBottom = 2;
            this.elementStyle8.PaddingTop = 2;
            this.elementStyle8.TextColor = System.Drawing.Color.White;
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            resources.ApplyResources(this.node1, "node1");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // IKFKBoneAniForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel3);
            this.DoubleBuffered = true;
            this.Name = "IKFKBoneAniForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IKFKBoneAniForm_FormClosing);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeIk)).EndInit();
            this.groupPanel4.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeFK)).EndInit();
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeBone)).EndInit();
            this.panel_bone.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeAni)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Panel panel_bone;
        private DevComponents.DotNetBar.LabelX labelX_RootBoneName;
        
        private DevComponents.AdvTree.AdvTree advTreeBone;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.AdvTree advTreeIk;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CurveDataManageWinFormControlLib.CurveDataManageWinFormControl curveDataManageWinFormControl1;
        private CurveDataEditWinFormControlLib.CurveDataEditWinFormControl curveDataEditWinFormControl1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItemIK;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItemFK;
        
        private DevComponents.DotNetBar.Controls.Slider slider_RotZ;
        private DevComponents.DotNetBar.Controls.Slider slider_RotY;
        private DevComponents.AdvTree.AdvTree advTreeFK;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.LabelX labelXFKBONE;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.Button buttonGenerateBonebound;
        private System.Windows.Forms.Button button_DelIK;
        private System.Windows.Forms.Button buttonX_AddControlPoint;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private System.Windows.Forms.Button buttonX_DelBoneFK;
        private System.Windows.Forms.Button buttonX_AddBoneFK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.AdvTree.AdvTree advTreeAni;
        private DevComponents.AdvTree.NodeConnector nodeConnector4;
        private DevComponents.DotNetBar.ElementStyle elementStyle7;
        private DevComponents.DotNetBar.ElementStyle elementStyle8;
        private BoneSelector.BoneSelectorControl boneSelectorControl1;
        private DevComponents.AdvTree.Node node1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonX_AddSelectedBoneFK;
        private DevComponents.DotNetBar.Controls.Slider slider_RotX;
        private System.Windows.Forms.Button btn_RotXReset;
        private System.Windows.Forms.Button btn_RotZReset;
        private System.Windows.Forms.Button btn_RotYReset;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowBones;
    }
}
