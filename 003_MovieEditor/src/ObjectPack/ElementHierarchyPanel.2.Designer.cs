namespace MovieEditor.ObjectPack
{
    partial class ElementHierarchyPanel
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
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Element)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // advTree_Element
            // 
            this.advTree_Element.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Element.AllowDrop = true;
            this.advTree_Element.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // 
            // 
            this.advTree_Element.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_Element.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.advTree_Element, "advTree_Element");
            this.advTree_Element.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Element.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.advTree_Element.MultiSelect = true;
            this.advTree_Element.Name = "advTree_Element";
            this.advTree_Element.NodesConnector = this.nodeConnector1;
            this.advTree_Element.NodeStyle = this.elementStyle1;
            this.advTree_Element.NodeStyleSelected = this.elementStyle2;
            this.advTree_Element.PathSeparator = ";";
            this.advTree_Element.Styles.Add(this.elementStyle1);
            this.advTree_Element.Styles.Add(this.elementStyle2);
            this.advTree_Element.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree_Element_AfterNodeSelect);
            this.advTree_Element.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.advTree_Element_BeforeNodeDrop);
            this.advTree_Element.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.advTree_Element_AfterNodeDrop);
            this.advTree_Element.DragDrop += new System.Windows.Forms.DragEventHandler(this.advTree_Element_DragDrop);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.movetoMenuItem,
            this.ExportToolStripMenuItem});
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
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.White;
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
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
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Import});
            this.bar1.Name = "bar1";
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabStop = false;
            // 
            // buttonItem_Import
            // 
            this.buttonItem_Import.ImagePaddingHorizontal = 8;
            this.buttonItem_Import.Name = "buttonItem_Import";
            resources.ApplyResources(this.buttonItem_Import, "buttonItem_Import");
            this.buttonItem_Import.Click += new System.EventHandler(this.buttonItem_Import_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ElementHierarchyPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.advTree_Element);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.Name = "ElementHierarchyPanel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ElementHierarchyPanel_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Element)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
