namespace MovieEditor
{
    partial class CustomPropertyTree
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyGrid = new DevComponents.DotNetBar.AdvPropertyGrid();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_ExpandAll,
            this.MenuItem_CollapseAll,
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem1,
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem2});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(292, 76);
            // 
            // MenuItem_ExpandAll
            // 
            this.MenuItem_ExpandAll.Name = "MenuItem_ExpandAll";
            this.MenuItem_ExpandAll.Size = new System.Drawing.Size(291, 22);
            this.MenuItem_ExpandAll.Text = "Expand All";
            this.MenuItem_ExpandAll.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // MenuItem_CollapseAll
            // 
            this.MenuItem_CollapseAll.Name = "MenuItem_CollapseAll";
            this.MenuItem_CollapseAll.Size = new System.Drawing.Size(291, 22);
            this.MenuItem_CollapseAll.Text = "Collapse All";
            this.MenuItem_CollapseAll.Click += new System.EventHandler(this.collposAllToolStripMenuItem_Click);
            // 
            // currentValueSetIntoAllFrameKeyToolStripMenuItem1
            // 
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem1.Name = "currentValueSetIntoAllFrameKeyToolStripMenuItem1";
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem1.Size = new System.Drawing.Size(288, 6);
            // 
            // currentValueSetIntoAllFrameKeyToolStripMenuItem2
            // 
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem2.Name = "currentValueSetIntoAllFrameKeyToolStripMenuItem2";
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem2.Size = new System.Drawing.Size(291, 22);
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem2.Text = "Current Value Set Into All Frame Key ";
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem2.Click += new System.EventHandler(this.currentValueSetIntoAllFrameKeyToolStripMenuItem_Click);
            // 
            // currentValueSetIntoAllFrameKeyToolStripMenuItem
            // 
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem.Name = "currentValueSetIntoAllFrameKeyToolStripMenuItem";
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem.Text = "Current Value Set Into All Frame Key";
            this.currentValueSetIntoAllFrameKeyToolStripMenuItem.Click += new System.EventHandler(this.currentValueSetIntoAllFrameKeyToolStripMenuItem_Click);
            // 
            // propertyGrid
            // 
            this.propertyGrid.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this.propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.propertyGrid.ForeColor = System.Drawing.Color.DarkGray;
            this.propertyGrid.GridLinesColor = System.Drawing.Color.Black;
            this.propertyGrid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.propertyGrid.Location = new System.Drawing.Point(3, 3);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(293, 417);
            this.propertyGrid.TabIndex = 2;
            this.propertyGrid.Text = "propertyGrid";
            // 
            // CustomPropertyTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.propertyGrid);
            this.Name = "CustomPropertyTree";
            this.Size = new System.Drawing.Size(299, 423);
            this.Load += new System.EventHandler(this.CustomPropertyTree_Load);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ExpandAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_CollapseAll;
        private System.Windows.Forms.ToolStripSeparator currentValueSetIntoAllFrameKeyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem currentValueSetIntoAllFrameKeyToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem currentValueSetIntoAllFrameKeyToolStripMenuItem;
        private DevComponents.DotNetBar.AdvPropertyGrid propertyGrid;
    }
}
