namespace MovieEditor
{
    partial class KOldDataConversionPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KOldDataConversionPanel));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_StartFrame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.textBoxX_OldFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBox_EndFrame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonX_Conversion = new System.Windows.Forms.Button();
            this.buttonX_SelectOldFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // textBoxX_StartFrame
            // 
            resources.ApplyResources(this.textBoxX_StartFrame, "textBoxX_StartFrame");
            this.textBoxX_StartFrame.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_StartFrame.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_StartFrame.Border.BackColor2 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_StartFrame.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_StartFrame.Border.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_StartFrame.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_StartFrame.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_StartFrame.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_StartFrame.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_StartFrame.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_StartFrame.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_StartFrame.Border.Class = "TextBoxBorder";
            this.textBoxX_StartFrame.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_StartFrame.ButtonCustom.DisplayPosition")));
            this.textBoxX_StartFrame.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_StartFrame.ButtonCustom.Image")));
            this.textBoxX_StartFrame.ButtonCustom.Text = resources.GetString("textBoxX_StartFrame.ButtonCustom.Text");
            this.textBoxX_StartFrame.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_StartFrame.ButtonCustom2.DisplayPosition")));
            this.textBoxX_StartFrame.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_StartFrame.ButtonCustom2.Image")));
            this.textBoxX_StartFrame.ButtonCustom2.Text = resources.GetString("textBoxX_StartFrame.ButtonCustom2.Text");
            this.textBoxX_StartFrame.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_StartFrame.Name = "textBoxX_StartFrame";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // textBoxX_OldFile
            // 
            resources.ApplyResources(this.textBoxX_OldFile, "textBoxX_OldFile");
            this.textBoxX_OldFile.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_OldFile.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_OldFile.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_OldFile.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_OldFile.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_OldFile.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_OldFile.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_OldFile.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_OldFile.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_OldFile.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_OldFile.Border.Class = "TextBoxBorder";
            this.textBoxX_OldFile.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_OldFile.ButtonCustom.DisplayPosition")));
            this.textBoxX_OldFile.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_OldFile.ButtonCustom.Image")));
            this.textBoxX_OldFile.ButtonCustom.Text = resources.GetString("textBoxX_OldFile.ButtonCustom.Text");
            this.textBoxX_OldFile.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_OldFile.ButtonCustom2.DisplayPosition")));
            this.textBoxX_OldFile.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_OldFile.ButtonCustom2.Image")));
            this.textBoxX_OldFile.ButtonCustom2.Text = resources.GetString("textBoxX_OldFile.ButtonCustom2.Text");
            this.textBoxX_OldFile.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_OldFile.Name = "textBoxX_OldFile";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // textBox_EndFrame
            // 
            resources.ApplyResources(this.textBox_EndFrame, "textBox_EndFrame");
            this.textBox_EndFrame.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_EndFrame.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_EndFrame.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBox_EndFrame.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_EndFrame.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBox_EndFrame.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_EndFrame.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBox_EndFrame.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_EndFrame.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBox_EndFrame.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_EndFrame.Border.Class = "TextBoxBorder";
            this.textBox_EndFrame.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_EndFrame.ButtonCustom.DisplayPosition")));
            this.textBox_EndFrame.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_EndFrame.ButtonCustom.Image")));
            this.textBox_EndFrame.ButtonCustom.Text = resources.GetString("textBox_EndFrame.ButtonCustom.Text");
            this.textBox_EndFrame.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_EndFrame.ButtonCustom2.DisplayPosition")));
            this.textBox_EndFrame.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_EndFrame.ButtonCustom2.Image")));
            this.textBox_EndFrame.ButtonCustom2.Text = resources.GetString("textBox_EndFrame.ButtonCustom2.Text");
            this.textBox_EndFrame.ForeColor = System.Drawing.Color.Silver;
            this.textBox_EndFrame.Name = "textBox_EndFrame";
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "button_220X22.png");
            this.imageList1.Images.SetKeyName(1, "buttonMouseDown_220X22.png");
            this.imageList1.Images.SetKeyName(2, "buttonMouseMove_220X22.png");
            // 
            // buttonX_Conversion
            // 
            resources.ApplyResources(this.buttonX_Conversion, "buttonX_Conversion");
            this.buttonX_Conversion.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Conversion.FlatAppearance.BorderSize = 0;
            this.buttonX_Conversion.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Conversion.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_Conversion.ImageList = this.imageList1;
            this.buttonX_Conversion.Name = "buttonX_Conversion";
            this.buttonX_Conversion.UseVisualStyleBackColor = true;
            this.buttonX_Conversion.Click += new System.EventHandler(this.buttonX_Conversion_Click);
            this.buttonX_Conversion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX_Conversion_MouseDown);
            this.buttonX_Conversion.MouseLeave += new System.EventHandler(this.buttonX_Conversion_MouseLeave);
            this.buttonX_Conversion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonX_Conversion_MouseMove);
            // 
            // buttonX_SelectOldFile
            // 
            resources.ApplyResources(this.buttonX_SelectOldFile, "buttonX_SelectOldFile");
            this.buttonX_SelectOldFile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_SelectOldFile.FlatAppearance.BorderSize = 0;
            this.buttonX_SelectOldFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonX_SelectOldFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.buttonX_SelectOldFile.Name = "buttonX_SelectOldFile";
            this.buttonX_SelectOldFile.UseVisualStyleBackColor = true;
            this.buttonX_SelectOldFile.Click += new System.EventHandler(this.buttonX_SelectOldFile_Click);
            // 
            // KOldDataConversionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.buttonX_SelectOldFile);
            this.Controls.Add(this.buttonX_Conversion);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.textBox_EndFrame);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.textBoxX_OldFile);
            this.Controls.Add(this.textBoxX_StartFrame);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "KOldDataConversionPanel";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_StartFrame;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_OldFile;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_EndFrame;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonX_Conversion;
        private System.Windows.Forms.Button buttonX_SelectOldFile;
    }
}
