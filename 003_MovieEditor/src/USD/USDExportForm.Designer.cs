namespace MovieEditor.USD
{
	partial class USDExportForm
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
			this.buttonX_Export = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// buttonX_Export
			// 
			this.buttonX_Export.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonX_Export.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonX_Export.Location = new System.Drawing.Point(115, 76);
			this.buttonX_Export.Name = "buttonX_Export";
			this.buttonX_Export.Size = new System.Drawing.Size(75, 23);
			this.buttonX_Export.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonX_Export.TabIndex = 0;
			this.buttonX_Export.Text = "导出";
			this.buttonX_Export.Click += new System.EventHandler(this.buttonX_Export_Click);
			// 
			// USDExportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.ClientSize = new System.Drawing.Size(202, 111);
			this.Controls.Add(this.buttonX_Export);
			this.Name = "USDExportForm";
			this.Text = "USDExporter";
			this.ResumeLayout(false);
		}

		private DevComponents.DotNetBar.ButtonX buttonX_Export;
	}
}
