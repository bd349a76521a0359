namespace MovieEditor.ActorEditor
{
    partial class KPlayerRedressForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPlayerRedressForm));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.comboBox_BodyType = new System.Windows.Forms.ComboBox();
            this.comboBox_Part = new System.Windows.Forms.ComboBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX_MeshName = new DevComponents.DotNetBar.LabelX();
            this.label_MtlName = new DevComponents.DotNetBar.LabelX();
            this.advTree_Mesh = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.advTree_Mtl = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button_SearchBodyType = new System.Windows.Forms.Button();
            this.button_Search = new System.Windows.Forms.Button();
            this.textBoxX_Search = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.checkBox_HDResourceOnly = new System.Windows.Forms.CheckBox();
            this.button_MtlDetail = new System.Windows.Forms.Button();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.button_LoadFaceDef = new System.Windows.Forms.Button();
            this.buttonX_SelectFromNPC = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_loadSamePart = new DevComponents.DotNetBar.ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.advTree_Detail = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Mesh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Mtl)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Detail)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // comboBox_BodyType
            // 
            this.comboBox_BodyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BodyType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_BodyType, "comboBox_BodyType");
            this.comboBox_BodyType.Name = "comboBox_BodyType";
            this.comboBox_BodyType.SelectedIndexChanged += new System.EventHandler(this.comboBox_BodyType_SelectedIndexChanged);
            // 
            // comboBox_Part
            // 
            this.comboBox_Part.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Part, "comboBox_Part");
            this.comboBox_Part.FormattingEnabled = true;
            this.comboBox_Part.Name = "comboBox_Part";
            this.comboBox_Part.SelectedIndexChanged += new System.EventHandler(this.comboBox_Part_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX_MeshName
            // 
            this.labelX_MeshName.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_MeshName, "labelX_MeshName");
            this.labelX_MeshName.Name = "labelX_MeshName";
            // 
            // label_MtlName
            // 
            this.label_MtlName.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_MtlName, "label_MtlName");
            this.label_MtlName.Name = "label_MtlName";
            // 
            // advTree_Mesh
            // 
            this.advTree_Mesh.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Mesh.AllowDrop = true;
            this.advTree_Mesh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.advTree_Mesh.BackgroundStyle.Class = "TreeBorderKey";
            resources.ApplyResources(this.advTree_Mesh, "advTree_Mesh");
            this.advTree_Mesh.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Mesh.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Mesh.Name = "advTree_Mesh";
            this.advTree_Mesh.NodesConnector = this.nodeConnector2;
            this.advTree_Mesh.NodeStyle = this.elementStyle2;
            this.advTree_Mesh.NodeStyleSelected = this.elementStyle4;
            this.advTree_Mesh.PathSeparator = ";";
            this.advTree_Mesh.SelectionBox = false;
            this.advTree_Mesh.Styles.Add(this.elementStyle2);
            this.advTree_Mesh.Styles.Add(this.elementStyle4);
            this.advTree_Mesh.SelectedIndexChanged += new System.EventHandler(this.advTree_Mesh_SelectedIndexChanged);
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
            this.elementStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.Color.White;
            // 
            // advTree_Mtl
            // 
            this.advTree_Mtl.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Mtl.AllowDrop = true;
            this.advTree_Mtl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.advTree_Mtl.BackgroundStyle.Class = "TreeBorderKey";
            resources.ApplyResources(this.advTree_Mtl, "advTree_Mtl");
            this.advTree_Mtl.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Mtl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Mtl.Name = "advTree_Mtl";
            this.advTree_Mtl.NodesConnector = this.nodeConnector1;
            this.advTree_Mtl.NodeStyle = this.elementStyle1;
            this.advTree_Mtl.NodeStyleSelected = this.elementStyle3;
            this.advTree_Mtl.PathSeparator = ";";
            this.advTree_Mtl.SelectionBox = false;
            this.advTree_Mtl.Styles.Add(this.elementStyle1);
            this.advTree_Mtl.Styles.Add(this.elementStyle3);
            this.advTree_Mtl.SelectedIndexChanged += new System.EventHandler(this.advTree_Mtl_SelectedIndexChanged);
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
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.TextColor = System.Drawing.Color.White;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.button_SearchBodyType);
            this.groupPanel1.Controls.Add(this.button_Search);
            this.groupPanel1.Controls.Add(this.textBoxX_Search);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.checkBox_HDResourceOnly);
            this.groupPanel1.Controls.Add(this.button_MtlDetail);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.button_LoadFaceDef);
            this.groupPanel1.Controls.Add(this.buttonX_SelectFromNPC);
            this.groupPanel1.Controls.Add(this.buttonX_loadSamePart);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.comboBox_BodyType);
            this.groupPanel1.Controls.Add(this.comboBox_Part);
            this.groupPanel1.Controls.Add(this.label_MtlName);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX_MeshName);
            this.groupPanel1.Controls.Add(this.labelX4);
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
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
            // 
            // button_SearchBodyType
            // 
            resources.ApplyResources(this.button_SearchBodyType, "button_SearchBodyType");
            this.button_SearchBodyType.Name = "button_SearchBodyType";
            this.button_SearchBodyType.UseVisualStyleBackColor = true;
            this.button_SearchBodyType.Click += new System.EventHandler(this.button_SearchBodyType_Click);
            // 
            // button_Search
            // 
            this.button_Search.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_Search, "button_Search");
            this.button_Search.Name = "button_Search";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // textBoxX_Search
            // 
            this.textBoxX_Search.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBoxX_Search, "textBoxX_Search");
            this.textBoxX_Search.Name = "textBoxX_Search";
            this.textBoxX_Search.TextChanged += new System.EventHandler(this.textBoxX_Search_TextChanged);
            // 
            // labelX6
            // 
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // checkBox_HDResourceOnly
            // 
            resources.ApplyResources(this.checkBox_HDResourceOnly, "checkBox_HDResourceOnly");
            this.checkBox_HDResourceOnly.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_HDResourceOnly.Name = "checkBox_HDResourceOnly";
            this.checkBox_HDResourceOnly.UseVisualStyleBackColor = true;
            this.checkBox_HDResourceOnly.CheckedChanged += new System.EventHandler(this.checkBox_HDResourceOnly_CheckedChanged);
            // 
            // button_MtlDetail
            // 
            resources.ApplyResources(this.button_MtlDetail, "button_MtlDetail");
            this.button_MtlDetail.Name = "button_MtlDetail";
            this.button_MtlDetail.UseVisualStyleBackColor = true;
            this.button_MtlDetail.Click += new System.EventHandler(this.button_MtlDetail_Click);
            // 
            // labelX5
            // 
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // button_LoadFaceDef
            // 
            resources.ApplyResources(this.button_LoadFaceDef, "button_LoadFaceDef");
            this.button_LoadFaceDef.Name = "button_LoadFaceDef";
            this.button_LoadFaceDef.UseVisualStyleBackColor = true;
            this.button_LoadFaceDef.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonX_SelectFromNPC
            // 
            this.buttonX_SelectFromNPC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectFromNPC.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_SelectFromNPC, "buttonX_SelectFromNPC");
            this.buttonX_SelectFromNPC.Name = "buttonX_SelectFromNPC";
            this.buttonX_SelectFromNPC.Click += new System.EventHandler(this.buttonX_SelectFromNPC_Click);
            // 
            // buttonX_loadSamePart
            // 
            this.buttonX_loadSamePart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_loadSamePart.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_loadSamePart, "buttonX_loadSamePart");
            this.buttonX_loadSamePart.Name = "buttonX_loadSamePart";
            this.buttonX_loadSamePart.Click += new System.EventHandler(this.buttonX_loadSamePart_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.tabControl1.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabControl1.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControl1.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.tabControl1.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.tabControl1.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.tabControl1.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.tabControl1.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControl1.ColorScheme.TabItemSeparatorShade = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControl1.ColorScheme.TabItemText = System.Drawing.Color.Silver;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControl1.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem3);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.advTree_Mesh);
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.advTree_Mtl);
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.advTree_Detail);
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // advTree_Detail
            // 
            this.advTree_Detail.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Detail.AllowDrop = true;
            this.advTree_Detail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.advTree_Detail.BackgroundStyle.Class = "TreeBorderKey";
            resources.ApplyResources(this.advTree_Detail, "advTree_Detail");
            this.advTree_Detail.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Detail.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Detail.Name = "advTree_Detail";
            this.advTree_Detail.NodesConnector = this.nodeConnector3;
            this.advTree_Detail.NodeStyle = this.elementStyle5;
            this.advTree_Detail.NodeStyleSelected = this.elementStyle6;
            this.advTree_Detail.PathSeparator = ";";
            this.advTree_Detail.SelectionBox = false;
            this.advTree_Detail.Styles.Add(this.elementStyle5);
            this.advTree_Detail.Styles.Add(this.elementStyle6);
            this.advTree_Detail.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree_Detail_AfterNodeSelect);
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle5
            // 
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle6
            // 
            this.elementStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.TextColor = System.Drawing.Color.White;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // KPlayerRedressForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KPlayerRedressForm";
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Mesh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Mtl)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Detail)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.ComboBox comboBox_BodyType;
        private System.Windows.Forms.ComboBox comboBox_Part;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX_MeshName;
        private DevComponents.DotNetBar.LabelX label_MtlName;
        private DevComponents.AdvTree.AdvTree advTree_Mtl;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.AdvTree advTree_Mesh;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.ButtonX buttonX_loadSamePart;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectFromNPC;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.AdvTree.AdvTree advTree_Detail;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.Button button_LoadFaceDef;
        private System.Windows.Forms.Button button_MtlDetail;
        private System.Windows.Forms.CheckBox checkBox_HDResourceOnly;
        private System.Windows.Forms.Button button_Search;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Search;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.Button button_SearchBodyType;
    }
}
