namespace MovieEditor.ObjectPack
{
    partial class ElementHierarchyPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementHierarchyPanel));
            this.advTree_Element = new DevComponents.AdvTree.AdvTree();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.movetoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem_Import = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BatchHide = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BatchShow = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BatchFreeze = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BatchMelt = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BatchDelete = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxItem_Serach = new DevComponents.DotNetBar.TextBoxItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ToolStripMenuItem_Rename = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Element)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // advTree_Element
            // 
            this.advTree_Element.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Element.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTree_Element.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_Element.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree_Element.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.advTree_Element, "advTree_Element");
            this.advTree_Element.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Element.GridRowLines = true;
            this.advTree_Element.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Element.MultiSelect = true;
            this.advTree_Element.Name = "advTree_Element";
            this.advTree_Element.NodesConnector = this.nodeConnector1;
            this.advTree_Element.NodeStyle = this.elementStyle1;
            this.advTree_Element.NodeStyleSelected = this.elementStyle2;
            this.advTree_Element.PathSeparator = ";";
            this.advTree_Element.Styles.Add(this.elementStyle1);
            this.advTree_Element.Styles.Add(this.elementStyle2);
            this.advTree_Element.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTree_Element_AfterCheck);
            this.advTree_Element.SelectionChanged += new System.EventHandler(this.advTree_Element_SelectionChanged);
            this.advTree_Element.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree_Element_AfterNodeSelect);
            this.advTree_Element.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.advTree_Element_BeforeNodeDrop);
            this.advTree_Element.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.advTree_Element_AfterNodeDrop);
            this.advTree_Element.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTree_Element_DoubleClick);
            this.advTree_Element.DragDrop += new System.Windows.Forms.DragEventHandler(this.advTree_Element_DragDrop);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.movetoMenuItem,
            this.ExportToolStripMenuItem,
            this.ToolStripMenuItem_Rename});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // movetoMenuItem
            // 
            this.movetoMenuItem.Name = "movetoMenuItem";
            resources.ApplyResources(this.movetoMenuItem, "movetoMenuItem");
            this.movetoMenuItem.Click += new System.EventHandler(this.MoveToToolStripMenuItem_Click);
            // 
            // ExportToolStripMenuItem
            // 
            this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            resources.ApplyResources(this.ExportToolStripMenuItem, "ExportToolStripMenuItem");
            this.ExportToolStripMenuItem.Click += new System.EventHandler(this.ExportToolStripMenuItem_Click);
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
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.White;
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(228, 228, 240);
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Description = "Gray";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // bar1
            // 
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Import,
            this.buttonItem_BatchHide,
            this.buttonItem_BatchShow,
            this.buttonItem_BatchFreeze,
            this.buttonItem_BatchMelt,
            this.buttonItem_BatchDelete,
            this.textBoxItem_Serach});
            this.bar1.Name = "bar1";
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.bar1.TabStop = false;
            // 
            // buttonItem_Import
            // 
            this.buttonItem_Import.Name = "buttonItem_Import";
            resources.ApplyResources(this.buttonItem_Import, "buttonItem_Import");
            this.buttonItem_Import.Click += new System.EventHandler(this.buttonItem_Import_Click);
            // 
            // buttonItem_BatchHide
            // 
            this.buttonItem_BatchHide.Name = "buttonItem_BatchHide";
            resources.ApplyResources(this.buttonItem_BatchHide, "buttonItem_BatchHide");
            this.buttonItem_BatchHide.Click += new System.EventHandler(this.buttonItem_BatchHide_Click);
            // 
            // buttonItem_BatchShow
            // 
            this.buttonItem_BatchShow.Name = "buttonItem_BatchShow";
            resources.ApplyResources(this.buttonItem_BatchShow, "buttonItem_BatchShow");
            this.buttonItem_BatchShow.Click += new System.EventHandler(this.buttonItem_BatchShow_Click);
            // 
            // buttonItem_BatchFreeze
            // 
            this.buttonItem_BatchFreeze.Name = "buttonItem_BatchFreeze";
            resources.ApplyResources(this.buttonItem_BatchFreeze, "buttonItem_BatchFreeze");
            this.buttonItem_BatchFreeze.Click += new System.EventHandler(this.buttonItem_BatchFreeze_Click);
            // 
            // buttonItem_BatchMelt
            // 
            this.buttonItem_BatchMelt.Name = "buttonItem_BatchMelt";
            resources.ApplyResources(this.buttonItem_BatchMelt, "buttonItem_BatchMelt");
            this.buttonItem_BatchMelt.Click += new System.EventHandler(this.buttonItem_BatchMelt_Click);
            // 
            // buttonItem_BatchDelete
            // 
            this.buttonItem_BatchDelete.Name = "buttonItem_BatchDelete";
            resources.ApplyResources(this.buttonItem_BatchDelete, "buttonItem_BatchDelete");
            this.buttonItem_BatchDelete.Click += new System.EventHandler(this.buttonItem_BatchDelete_Click);
            // 
            // textBoxItem_Serach
            // 
            this.textBoxItem_Serach.Name = "textBoxItem_Serach";
            this.textBoxItem_Serach.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItem_Serach.TextChanged += new System.EventHandler(this.textBoxItem_Serach_TextChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ToolStripMenuItem_Rename
            // 
            this.ToolStripMenuItem_Rename.Name = "ToolStripMenuItem_Rename";
            resources.ApplyResources(this.ToolStripMenuItem_Rename, "ToolStripMenuItem_Rename");
            this.ToolStripMenuItem_Rename.Click += new System.EventHandler(this.ToolStripMenuItem_Rename_Click);
            // 
            // ElementHierarchyPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.advTree_Element);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "ElementHierarchyPanel";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ElementHierarchyPanel_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Element)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.AdvTree.AdvTree advTree_Element;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem movetoMenuItem;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Import;
        private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BatchHide;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BatchFreeze;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BatchShow;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BatchMelt;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BatchDelete;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem_Serach;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rename;
    }
}
