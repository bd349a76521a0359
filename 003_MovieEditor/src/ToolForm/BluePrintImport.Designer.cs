namespace MovieEditor.ToolForm
{
    partial class BluePrintImport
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX_SelectDir = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_filePath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX_SelectFile = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Import = new DevComponents.DotNetBar.ButtonX();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelX_SelectDir);
            this.flowLayoutPanel1.Controls.Add(this.textBoxX_filePath);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_SelectFile);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_Import);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(404, 32);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // labelX_SelectDir
            // 
            this.labelX_SelectDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_SelectDir.Location = new System.Drawing.Point(3, 3);
            this.labelX_SelectDir.Name = "labelX_SelectDir";
            this.labelX_SelectDir.Size = new System.Drawing.Size(75, 23);
            this.labelX_SelectDir.TabIndex = 2;
            this.labelX_SelectDir.Text = "选择文件：";
            // 
            // textBoxX_filePath
            // 
            this.textBoxX_filePath.Border.Class = "TextBoxBorder";
            this.textBoxX_filePath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_filePath.Location = new System.Drawing.Point(84, 3);
            this.textBoxX_filePath.Name = "textBoxX_filePath";
            this.textBoxX_filePath.PreventEnterBeep = true;
            this.textBoxX_filePath.Size = new System.Drawing.Size(178, 21);
            this.textBoxX_filePath.TabIndex = 3;
            this.textBoxX_filePath.TextChanged += new System.EventHandler(this.textBoxX_filePath_TextChanged);
            // 
            // buttonX_SelectFile
            // 
            this.buttonX_SelectFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_SelectFile.Location = new System.Drawing.Point(268, 3);
            this.buttonX_SelectFile.Name = "buttonX_SelectFile";
            this.buttonX_SelectFile.Size = new System.Drawing.Size(55, 23);
            this.buttonX_SelectFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_SelectFile.Symbol = "\uF07C";
            this.buttonX_SelectFile.TabIndex = 4;
            this.buttonX_SelectFile.Click += new System.EventHandler(this.buttonX_SelectFile_Click);
            // 
            // buttonX_Import
            // 
            this.buttonX_Import.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Import.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Import.Location = new System.Drawing.Point(329, 3);
            this.buttonX_Import.Name = "buttonX_Import";
            this.buttonX_Import.Size = new System.Drawing.Size(60, 23);
            this.buttonX_Import.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Import.TabIndex = 5;
            this.buttonX_Import.Text = "导入";
            this.buttonX_Import.Click += new System.EventHandler(this.buttonX_Import_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // BluePrintImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 32);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "BluePrintImport";
            this.Text = "蓝图导入";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevComponents.DotNetBar.LabelX labelX_SelectDir;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_filePath;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectFile;
        private DevComponents.DotNetBar.ButtonX buttonX_Import;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
