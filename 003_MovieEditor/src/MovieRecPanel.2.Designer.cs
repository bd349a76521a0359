namespace MovieEditor
{
    partial class MovieRecPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MovieRecPanel));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Height = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Width = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Inv = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.comboBox_ImageType = new System.Windows.Forms.ComboBox();
            this.comboBox_FliterType = new System.Windows.Forms.ComboBox();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.checkBox_AutoSize = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.button_Modify = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button_View = new System.Windows.Forms.Button();
            this.button_Play = new System.Windows.Forms.Button();
            this.checkBoxX_StaticResolution = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.textBoxX_OutputPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_browse = new System.Windows.Forms.Button();
            this.checkBoxX_UseCustomOuputDir = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonAVI = new System.Windows.Forms.Button();
            this.checkBoxAVI = new System.Windows.Forms.CheckBox();
            this.checkBoxCompress = new System.Windows.Forms.CheckBox();
            this.checkBoxGif = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // textBox_Height
            // 
            this.textBox_Height.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Height, "textBox_Height");
            this.textBox_Height.Name = "textBox_Height";
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // textBox_Width
            // 
            this.textBox_Width.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Width, "textBox_Width");
            this.textBox_Width.Name = "textBox_Width";
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // textBox_Inv
            // 
            this.textBox_Inv.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Inv, "textBox_Inv");
            this.textBox_Inv.Name = "textBox_Inv";
            // 
            // labelX4
            // 
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // comboBox_ImageType
            // 
            this.comboBox_ImageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ImageType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_ImageType, "comboBox_ImageType");
            this.comboBox_ImageType.Name = "comboBox_ImageType";
            // 
            // comboBox_FliterType
            // 
            this.comboBox_FliterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FliterType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_FliterType, "comboBox_FliterType");
            this.comboBox_FliterType.Name = "comboBox_FliterType";
            // 
            // labelX5
            // 
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // checkBox_AutoSize
            // 
            resources.ApplyResources(this.checkBox_AutoSize, "checkBox_AutoSize");
            this.checkBox_AutoSize.Name = "checkBox_AutoSize";
            this.checkBox_AutoSize.TextColor = System.Drawing.Color.Silver;
            // 
            // button_Modify
            // 
            resources.ApplyResources(this.button_Modify, "button_Modify");
            this.button_Modify.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_Modify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_Modify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_Modify.ForeColor = System.Drawing.Color.Silver;
            this.button_Modify.ImageList = this.imageList1;
            this.button_Modify.Name = "button_Modify";
            this.button_Modify.UseVisualStyleBackColor = true;
            this.button_Modify.Click += new System.EventHandler(this.button_Rec_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "button_65X22.png");
            // 
            // button_View
            // 
            resources.ApplyResources(this.button_View, "button_View");
            this.button_View.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_View.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_View.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_View.ForeColor = System.Drawing.Color.Silver;
            this.button_View.ImageList = this.imageList1;
            this.button_View.Name = "button_View";
            this.button_View.UseVisualStyleBackColor = true;
            this.button_View.Click += new System.EventHandler(this.button_View_Click);
            // 
            // button_Play
            // 
            this.button_Play.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.button_Play, "button_Play");
            this.button_Play.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_Play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_Play.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.button_Play.ForeColor = System.Drawing.Color.Silver;
            this.button_Play.Name = "button_Play";
            this.button_Play.UseVisualStyleBackColor = false;
            this.button_Play.Click += new System.EventHandler(this.button_Play_Click);
            // 
            // checkBoxX_StaticResolution
            // 
            resources.ApplyResources(this.checkBoxX_StaticResolution, "checkBoxX_StaticResolution");
            this.checkBoxX_StaticResolution.Name = "checkBoxX_StaticResolution";
            this.checkBoxX_StaticResolution.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_StaticResolution.CheckedChanged += new System.EventHandler(this.checkBoxX_StaticResolution_CheckedChanged);
            // 
            // textBoxX_OutputPath
            // 
            this.textBoxX_OutputPath.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBoxX_OutputPath, "textBoxX_OutputPath");
            this.textBoxX_OutputPath.Name = "textBoxX_OutputPath";
            // 
            // button_browse
            // 
            resources.ApplyResources(this.button_browse, "button_browse");
            this.button_browse.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_browse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_browse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_browse.ForeColor = System.Drawing.Color.Silver;
            this.button_browse.ImageList = this.imageList1;
            this.button_browse.Name = "button_browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // checkBoxX_UseCustomOuputDir
            // 
            resources.ApplyResources(this.checkBoxX_UseCustomOuputDir, "checkBoxX_UseCustomOuputDir");
            this.checkBoxX_UseCustomOuputDir.Name = "checkBoxX_UseCustomOuputDir";
            this.checkBoxX_UseCustomOuputDir.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_UseCustomOuputDir.CheckedChanged += new System.EventHandler(this.checkBoxX_UseCustomOuputDir_CheckedChanged);
            // 
            // buttonAVI
            // 
            this.buttonAVI.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.buttonAVI, "buttonAVI");
            this.buttonAVI.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonAVI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonAVI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.buttonAVI.ForeColor = System.Drawing.Color.Silver;
            this.buttonAVI.Name = "buttonAVI";
            this.buttonAVI.UseVisualStyleBackColor = false;
            this.buttonAVI.Click += new System.EventHandler(this.buttonAVI_Click);
            // 
            // checkBoxAVI
            // 
            resources.ApplyResources(this.checkBoxAVI, "checkBoxAVI");
            this.checkBoxAVI.ForeColor = System.Drawing.Color.LightGray;
            this.checkBoxAVI.Name = "checkBoxAVI";
            this.checkBoxAVI.UseVisualStyleBackColor = true;
            // 
            // checkBoxCompress
            // 
            resources.ApplyResources(this.checkBoxCompress, "checkBoxCompress");
            this.checkBoxCompress.ForeColor = System.Drawing.Color.LightGray;
            this.checkBoxCompress.Name = "checkBoxCompress";
            this.checkBoxCompress.UseVisualStyleBackColor = true;
            // 
            // checkBoxGif
            // 
            resources.ApplyResources(this.checkBoxGif, "checkBoxGif");
            this.checkBoxGif.ForeColor = System.Drawing.Color.LightGray;
            this.checkBoxGif.Name = "checkBoxGif";
            this.checkBoxGif.UseVisualStyleBackColor = true;
            // 
            // MovieRecPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.checkBoxGif);
            this.Controls.Add(this.checkBoxCompress);
            this.Controls.Add(this.checkBoxAVI);
            this.Controls.Add(this.buttonAVI);
            this.Controls.Add(this.checkBoxX_UseCustomOuputDir);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.textBoxX_OutputPath);
            this.Controls.Add(this.checkBoxX_StaticResolution);
            this.Controls.Add(this.button_Play);
            this.Controls.Add(this.button_View);
            this.Controls.Add(this.button_Modify);
            this.Controls.Add(this.checkBox_AutoSize);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.comboBox_FliterType);
            this.Controls.Add(this.comboBox_ImageType);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.textBox_Inv);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.textBox_Width);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.textBox_Height);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "MovieRecPanel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MovieRecPanel_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Height;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Width;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Inv;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.ComboBox comboBox_ImageType;
        private System.Windows.Forms.ComboBox comboBox_FliterType;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_AutoSize;
        private System.Windows.Forms.Button button_Modify;
        private System.Windows.Forms.Button button_View;
        private System.Windows.Forms.Button button_Play;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_StaticResolution;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_OutputPath;
        private System.Windows.Forms.Button button_browse;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_UseCustomOuputDir;
        private System.Windows.Forms.Button buttonAVI;
        private System.Windows.Forms.CheckBox checkBoxAVI;
        private System.Windows.Forms.CheckBox checkBoxCompress;
        private System.Windows.Forms.CheckBox checkBoxGif;
    }
}
