namespace MovieEditor.Fbx
{
    partial class FbxImportForm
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
            this.labelX_FbxFileName = new DevComponents.DotNetBar.LabelX();
            this.labelX_ExportPath = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_FbxFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ExportPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.symbolBox_FbxFileName = new DevComponents.DotNetBar.Controls.SymbolBox();
            this.symbolBox_ExportPath = new DevComponents.DotNetBar.Controls.SymbolBox();
            this.openFileDialog_FbxImport = new System.Windows.Forms.OpenFileDialog();
            this.buttonX_ExportAni = new DevComponents.DotNetBar.ButtonX();
            this.folderBrowserDialog_ExportPath = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel_BatchImport = new DevComponents.DotNetBar.TabControlPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonX_BatchImport = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_None = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_All = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_OpenPlayer = new DevComponents.DotNetBar.ButtonX();
            this.advTree_FbxFile = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.BatchImport = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_SingleImport = new DevComponents.DotNetBar.TabControlPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SingleImport = new DevComponents.DotNetBar.TabItem(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AllCancel = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel_BatchImport.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_FbxFile)).BeginInit();
            this.tabControlPanel_SingleImport.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX_FbxFileName
            // 
            this.labelX_FbxFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX_FbxFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_FbxFileName.ForeColor = System.Drawing.Color.Silver;
            this.labelX_FbxFileName.Location = new System.Drawing.Point(7, 6);
            this.labelX_FbxFileName.Name = "labelX_FbxFileName";
            this.labelX_FbxFileName.Size = new System.Drawing.Size(96, 23);
            this.labelX_FbxFileName.TabIndex = 0;
            this.labelX_FbxFileName.Text = "Fbx文件：";
            // 
            // labelX_ExportPath
            // 
            this.labelX_ExportPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX_ExportPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_ExportPath.ForeColor = System.Drawing.Color.Silver;
            this.labelX_ExportPath.Location = new System.Drawing.Point(7, 47);
            this.labelX_ExportPath.Name = "labelX_ExportPath";
            this.labelX_ExportPath.Size = new System.Drawing.Size(96, 23);
            this.labelX_ExportPath.TabIndex = 1;
            this.labelX_ExportPath.Text = "Ani输出目录：";
            // 
            // textBoxX_FbxFileName
            // 
            this.textBoxX_FbxFileName.Border.Class = "TextBoxBorder";
            this.textBoxX_FbxFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_FbxFileName.Location = new System.Drawing.Point(110, 6);
            this.textBoxX_FbxFileName.Name = "textBoxX_FbxFileName";
            this.textBoxX_FbxFileName.PreventEnterBeep = true;
            this.textBoxX_FbxFileName.Size = new System.Drawing.Size(227, 21);
            this.textBoxX_FbxFileName.TabIndex = 2;
            // 
            // textBoxX_ExportPath
            // 
            this.textBoxX_ExportPath.Border.Class = "TextBoxBorder";
            this.textBoxX_ExportPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_ExportPath.Location = new System.Drawing.Point(110, 48);
            this.textBoxX_ExportPath.Name = "textBoxX_ExportPath";
            this.textBoxX_ExportPath.PreventEnterBeep = true;
            this.textBoxX_ExportPath.Size = new System.Drawing.Size(227, 21);
            this.textBoxX_ExportPath.TabIndex = 3;
            // 
            // symbolBox_FbxFileName
            // 
            this.symbolBox_FbxFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.symbolBox_FbxFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.symbolBox_FbxFileName.Location = new System.Drawing.Point(344, 5);
            this.symbolBox_FbxFileName.Name = "symbolBox_FbxFileName";
            this.symbolBox_FbxFileName.Size = new System.Drawing.Size(50, 23);
            this.symbolBox_FbxFileName.Symbol = "\uF07B";
            this.symbolBox_FbxFileName.TabIndex = 4;
            this.symbolBox_FbxFileName.Text = "symbolBox1";
            this.symbolBox_FbxFileName.Click += new System.EventHandler(this.symbolBox_FbxFileName_Click);
            // 
            // symbolBox_ExportPath
            // 
            this.symbolBox_ExportPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.symbolBox_ExportPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.symbolBox_ExportPath.Location = new System.Drawing.Point(344, 48);
            this.symbolBox_ExportPath.Name = "symbolBox_ExportPath";
            this.symbolBox_ExportPath.Size = new System.Drawing.Size(50, 23);
            this.symbolBox_ExportPath.Symbol = "58055";
            this.symbolBox_ExportPath.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.symbolBox_ExportPath.TabIndex = 5;
            this.symbolBox_ExportPath.Text = "symbolBox1";
            this.symbolBox_ExportPath.Click += new System.EventHandler(this.symbolBox_ExportPath_Click);
            // 
            // openFileDialog_FbxImport
            // 
            this.openFileDialog_FbxImport.Filter = "Fbx File (*.fbx)|*.fbx";
            // 
            // buttonX_ExportAni
            // 
            this.buttonX_ExportAni.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_ExportAni.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_ExportAni.Location = new System.Drawing.Point(261, 102);
            this.buttonX_ExportAni.Name = "buttonX_ExportAni";
            this.buttonX_ExportAni.Size = new System.Drawing.Size(75, 23);
            this.buttonX_ExportAni.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_ExportAni.TabIndex = 6;
            this.buttonX_ExportAni.Text = "导出Ani";
            this.buttonX_ExportAni.Click += new System.EventHandler(this.buttonX_ExportAni_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Black;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemBorder = System.Drawing.Color.Black;
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.Black;
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.Black;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.Black;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControl1.Controls.Add(this.tabControlPanel_BatchImport);
            this.tabControl1.Controls.Add(this.tabControlPanel_SingleImport);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 1;
            this.tabControl1.Size = new System.Drawing.Size(408, 248);
            this.tabControl1.TabIndex = 7;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.SingleImport);
            this.tabControl1.Tabs.Add(this.BatchImport);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel_BatchImport
            // 
            this.tabControlPanel_BatchImport.Controls.Add(this.flowLayoutPanel1);
            this.tabControlPanel_BatchImport.Controls.Add(this.advTree_FbxFile);
            this.tabControlPanel_BatchImport.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel_BatchImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel_BatchImport.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel_BatchImport.Name = "tabControlPanel_BatchImport";
            this.tabControlPanel_BatchImport.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel_BatchImport.Size = new System.Drawing.Size(408, 222);
            this.tabControlPanel_BatchImport.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControlPanel_BatchImport.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControlPanel_BatchImport.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_BatchImport.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.tabControlPanel_BatchImport.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_BatchImport.Style.GradientAngle = 90;
            this.tabControlPanel_BatchImport.TabIndex = 5;
            this.tabControlPanel_BatchImport.TabItem = this.BatchImport;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.flowLayoutPanel1.Controls.Add(this.buttonX_BatchImport);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_None);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_All);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_OpenPlayer);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 190);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(406, 31);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // buttonX_BatchImport
            // 
            this.buttonX_BatchImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_BatchImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_BatchImport.Location = new System.Drawing.Point(328, 3);
            this.buttonX_BatchImport.Name = "buttonX_BatchImport";
            this.buttonX_BatchImport.Size = new System.Drawing.Size(75, 23);
            this.buttonX_BatchImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_BatchImport.TabIndex = 0;
            this.buttonX_BatchImport.Text = "导出Ani";
            this.buttonX_BatchImport.Click += new System.EventHandler(this.buttonX_BatchImport_Click);
            // 
            // buttonX_None
            // 
            this.buttonX_None.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_None.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_None.Location = new System.Drawing.Point(247, 3);
            this.buttonX_None.Name = "buttonX_None";
            this.buttonX_None.Size = new System.Drawing.Size(75, 23);
            this.buttonX_None.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_None.TabIndex = 1;
            this.buttonX_None.Text = "None";
            this.buttonX_None.Click += new System.EventHandler(this.buttonX_None_Click);
            // 
            // buttonX_All
            // 
            this.buttonX_All.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_All.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_All.Location = new System.Drawing.Point(166, 3);
            this.buttonX_All.Name = "buttonX_All";
            this.buttonX_All.Size = new System.Drawing.Size(75, 23);
            this.buttonX_All.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_All.TabIndex = 2;
            this.buttonX_All.Text = "All";
            this.buttonX_All.Click += new System.EventHandler(this.buttonX_All_Click);
            // 
            // buttonX_OpenPlayer
            // 
            this.buttonX_OpenPlayer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_OpenPlayer.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_OpenPlayer.Location = new System.Drawing.Point(85, 3);
            this.buttonX_OpenPlayer.Name = "buttonX_OpenPlayer";
            this.buttonX_OpenPlayer.Size = new System.Drawing.Size(75, 23);
            this.buttonX_OpenPlayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_OpenPlayer.TabIndex = 3;
            this.buttonX_OpenPlayer.Text = "player dir";
            this.buttonX_OpenPlayer.Click += new System.EventHandler(this.buttonX_OpenPlayer_Click);
            // 
            // advTree_FbxFile
            // 
            this.advTree_FbxFile.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_FbxFile.AllowDrop = false;
            this.advTree_FbxFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.advTree_FbxFile.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_FbxFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree_FbxFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree_FbxFile.DragDropEnabled = false;
            this.advTree_FbxFile.DragDropNodeCopyEnabled = false;
            this.advTree_FbxFile.ForeColor = System.Drawing.Color.Silver;
            this.advTree_FbxFile.LicenseKey = "YOUR-LICENSE-KEY";
            this.advTree_FbxFile.Location = new System.Drawing.Point(1, 1);
            this.advTree_FbxFile.MultiSelect = true;
            this.advTree_FbxFile.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AnyNode;
            this.advTree_FbxFile.Name = "advTree_FbxFile";
            this.advTree_FbxFile.NodesConnector = this.nodeConnector1;
            this.advTree_FbxFile.NodeStyle = this.elementStyle1;
            this.advTree_FbxFile.PathSeparator = ";";
            this.advTree_FbxFile.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.NodeMarker;
            this.advTree_FbxFile.SelectionPerCell = true;
            this.advTree_FbxFile.Size = new System.Drawing.Size(406, 220);
            this.advTree_FbxFile.Styles.Add(this.elementStyle1);
            this.advTree_FbxFile.TabIndex = 0;
            this.advTree_FbxFile.Text = "advTree1";
            this.advTree_FbxFile.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTree_FbxFile_NodeClick);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // BatchImport
            // 
            this.BatchImport.AttachedControl = this.tabControlPanel_BatchImport;
            this.BatchImport.Name = "BatchImport";
            this.BatchImport.Text = "批量导入";
            this.BatchImport.TextColor = System.Drawing.Color.Silver;
            // 
            // tabControlPanel_SingleImport
            // 
            this.tabControlPanel_SingleImport.Controls.Add(this.panel1);
            this.tabControlPanel_SingleImport.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel_SingleImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel_SingleImport.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel_SingleImport.Name = "tabControlPanel_SingleImport";
            this.tabControlPanel_SingleImport.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel_SingleImport.Size = new System.Drawing.Size(408, 222);
            this.tabControlPanel_SingleImport.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tabControlPanel_SingleImport.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.tabControlPanel_SingleImport.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_SingleImport.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.tabControlPanel_SingleImport.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_SingleImport.Style.GradientAngle = 90;
            this.tabControlPanel_SingleImport.TabIndex = 1;
            this.tabControlPanel_SingleImport.TabItem = this.SingleImport;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.panel1.Controls.Add(this.buttonX_ExportAni);
            this.panel1.Controls.Add(this.labelX_FbxFileName);
            this.panel1.Controls.Add(this.textBoxX_ExportPath);
            this.panel1.Controls.Add(this.symbolBox_FbxFileName);
            this.panel1.Controls.Add(this.labelX_ExportPath);
            this.panel1.Controls.Add(this.textBoxX_FbxFileName);
            this.panel1.Controls.Add(this.symbolBox_ExportPath);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 220);
            this.panel1.TabIndex = 7;
            // 
            // SingleImport
            // 
            this.SingleImport.AttachedControl = this.tabControlPanel_SingleImport;
            this.SingleImport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.SingleImport.CloseButtonVisible = false;
            this.SingleImport.Name = "SingleImport";
            this.SingleImport.Text = "单个导入";
            this.SingleImport.TextColor = System.Drawing.Color.Silver;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AllSelect,
            this.ToolStripMenuItem_AllCancel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 70);
            // 
            // ToolStripMenuItem_AllSelect
            // 
            this.ToolStripMenuItem_AllSelect.Name = "ToolStripMenuItem_AllSelect";
            this.ToolStripMenuItem_AllSelect.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItem_AllSelect.Text = "全选";
            this.ToolStripMenuItem_AllSelect.Click += new System.EventHandler(this.ToolStripMenuItem_AllSelect_Click);
            // 
            // ToolStripMenuItem_AllCancel
            // 
            this.ToolStripMenuItem_AllCancel.Name = "ToolStripMenuItem_AllCancel";
            this.ToolStripMenuItem_AllCancel.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItem_AllCancel.Text = "取消";
            this.ToolStripMenuItem_AllCancel.Click += new System.EventHandler(this.ToolStripMenuItem_AllCancel_Click);
            // 
            // FbxImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(408, 248);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "FbxImportForm";
            this.Text = "FbxImportForm";
            this.TitleText = "FBX导入动作";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel_BatchImport.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_FbxFile)).EndInit();
            this.tabControlPanel_SingleImport.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelX_FbxFileName;
        private DevComponents.DotNetBar.LabelX labelX_ExportPath;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_FbxFileName;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ExportPath;
        private DevComponents.DotNetBar.Controls.SymbolBox symbolBox_FbxFileName;
        private DevComponents.DotNetBar.Controls.SymbolBox symbolBox_ExportPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FbxImport;
        private DevComponents.DotNetBar.ButtonX buttonX_ExportAni;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_ExportPath;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_BatchImport;
        private DevComponents.DotNetBar.TabItem BatchImport;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_SingleImport;
        private DevComponents.DotNetBar.TabItem SingleImport;
        private DevComponents.AdvTree.AdvTree advTree_FbxFile;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ButtonX buttonX_BatchImport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevComponents.DotNetBar.ButtonX buttonX_None;
        private DevComponents.DotNetBar.ButtonX buttonX_All;
        private DevComponents.DotNetBar.ButtonX buttonX_OpenPlayer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AllSelect;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AllCancel;
    }
}
