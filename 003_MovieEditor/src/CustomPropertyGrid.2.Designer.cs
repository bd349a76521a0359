namespace MovieEditor
{
    partial class CustomPropertyGrid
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
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.labelName = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CategoryForeColor = System.Drawing.Color.Silver;
            this.propertyGrid1.CommandsLinkColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.HelpBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.propertyGrid1.HelpForeColor = System.Drawing.Color.Silver;
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.LineColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.propertyGrid1.Location = new System.Drawing.Point(0, 25);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid1.Size = new System.Drawing.Size(262, 570);
            this.propertyGrid1.TabIndex = 0;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.ViewBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.propertyGrid1.ViewForeColor = System.Drawing.Color.Silver;
            // 
            // bar1
            // 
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
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelName,
            this.buttonItem1,
            this.buttonItem2});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(262, 25);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.bar1.TabIndex = 1;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelName.ForeColor = System.Drawing.Color.Silver;
            this.labelName.Name = "labelName";
            this.labelName.Text = "名字";
            this.labelName.Visible = false;
            // 
            // buttonItem1
            // 
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "添加";
            this.buttonItem1.Visible = false;
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.ImagePaddingHorizontal = 8;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "删除";
            this.buttonItem2.Visible = false;
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // CustomPropertyGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.bar1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "CustomPropertyGrid";
            this.Size = new System.Drawing.Size(262, 595);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.LabelItem labelName;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
    }
}
