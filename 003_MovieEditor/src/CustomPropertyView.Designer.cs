namespace MovieEditor
{
    partial class CustomPropertyView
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
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_Search = new System.Windows.Forms.TextBox();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid.BackColor = System.Drawing.Color.White;
            this.propertyGrid.CategoryForeColor = System.Drawing.Color.Silver;
            this.propertyGrid.CommandsForeColor = System.Drawing.Color.Silver;
            this.propertyGrid.CommandsLinkColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.propertyGrid.DisabledItemForeColor = System.Drawing.Color.FromArgb(127, 192, 192, 192);
            this.propertyGrid.HelpBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.propertyGrid.HelpForeColor = System.Drawing.Color.Silver;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.LineColor = System.Drawing.Color.DimGray;
            this.propertyGrid.Location = new System.Drawing.Point(0, 29);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(299, 394);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.ViewBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.propertyGrid.ViewForeColor = System.Drawing.Color.Silver;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_ExpandAll,
            this.MenuItem_CollapseAll});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(145, 48);
            // 
            // MenuItem_ExpandAll
            // 
            this.MenuItem_ExpandAll.Name = "MenuItem_ExpandAll";
            this.MenuItem_ExpandAll.Size = new System.Drawing.Size(144, 22);
            this.MenuItem_ExpandAll.Text = "Expand All";
            this.MenuItem_ExpandAll.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // MenuItem_CollapseAll
            // 
            this.MenuItem_CollapseAll.Name = "MenuItem_CollapseAll";
            this.MenuItem_CollapseAll.Size = new System.Drawing.Size(144, 22);
            this.MenuItem_CollapseAll.Text = "Collapse All";
            this.MenuItem_CollapseAll.Click += new System.EventHandler(this.collposAllToolStripMenuItem_Click);
            // 
            // textBox_Search
            // 
            this.textBox_Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Search.BackColor = System.Drawing.Color.LightGray;
            this.textBox_Search.Location = new System.Drawing.Point(2, 3);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new System.Drawing.Size(293, 21);
            this.textBox_Search.TabIndex = 1;
            this.textBox_Search.TextChanged += new System.EventHandler(this.textBox_Search_TextChanged);
            // 
            // CustomPropertyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.textBox_Search);
            this.Controls.Add(this.propertyGrid);
            this.Name = "CustomPropertyView";
            this.Size = new System.Drawing.Size(299, 423);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ExpandAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_CollapseAll;
        private System.Windows.Forms.TextBox textBox_Search;
    }
}
