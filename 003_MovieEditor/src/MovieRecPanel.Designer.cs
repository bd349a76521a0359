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
            this.button_Modify = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button_View = new System.Windows.Forms.Button();
            this.button_Play = new System.Windows.Forms.Button();
            this.button_browse = new System.Windows.Forms.Button();
            this.buttonAVI = new System.Windows.Forms.Button();
            this.checkBoxAVI = new System.Windows.Forms.CheckBox();
            this.checkBoxCompress = new System.Windows.Forms.CheckBox();
            this.checkBoxGif = new System.Windows.Forms.CheckBox();
            this.groupBoxSound = new System.Windows.Forms.GroupBox();
            this.checkBox_3P = new System.Windows.Forms.CheckBox();
            this.button_ClearSound = new System.Windows.Forms.Button();
            this.button_SelectSound = new System.Windows.Forms.Button();
            this.textBoxX_SoundPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBoxX_HightPrecisonCloth = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_DisableOptimization = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.toolTip_DisableOptimization = new System.Windows.Forms.ToolTip(this.components);
            this.labelX_MovieRecType = new DevComponents.DotNetBar.LabelX();
            this.comboBox_MovieRecType = new System.Windows.Forms.ComboBox();
            this.labelX_PreRenderStartFrame = new DevComponents.DotNetBar.LabelX();
            this.groupBox_PreRender = new System.Windows.Forms.GroupBox();
            this.labelX_CubeCaptureDelayFrame = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_CubeCaptureDelayFrame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX_PreRenderEveryFrame = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_PreRenderEveryFrame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_PreRenderStartFrame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBoxX_VersionAutoIncrement = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numericUpDown_CurrentVersion = new System.Windows.Forms.NumericUpDown();
            this.labelX_CurrentVersion = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_OutputDirFormat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_OutputFilenameFormat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.button_SaveFormatConfig = new System.Windows.Forms.Button();
            this.button_ResetFormat = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_InsertOutputFilenameFormat = new System.Windows.Forms.Button();
            this.button_SelectFormat = new System.Windows.Forms.Button();
            this.contextMenuStrip_SelectFormat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBoxSound.SuspendLayout();
            this.groupBox_PreRender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentVersion)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // textBox_Height
            // 
            this.textBox_Height.Border.Class = "TextBoxBorder";
            this.textBox_Height.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBox_Height, "textBox_Height");
            this.textBox_Height.Name = "textBox_Height";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // textBox_Width
            // 
            this.textBox_Width.Border.Class = "TextBoxBorder";
            this.textBox_Width.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBox_Width, "textBox_Width");
            this.textBox_Width.Name = "textBox_Width";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // textBox_Inv
            // 
            this.textBox_Inv.Border.Class = "TextBoxBorder";
            this.textBox_Inv.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBox_Inv, "textBox_Inv");
            this.textBox_Inv.Name = "textBox_Inv";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            // button_Modify
            // 
            resources.ApplyResources(this.button_Modify, "button_Modify");
            this.button_Modify.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_Modify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_Modify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_Modify.ForeColor = System.Drawing.Color.Silver;
            this.button_Modify.ImageList = this.imageList1;
            this.button_Modify.Name = "button_Modify";
            this.button_Modify.UseVisualStyleBackColor = false;
            this.button_Modify.Click += new System.EventHandler(this.button_Modity_Click);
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
            this.button_View.UseVisualStyleBackColor = false;
            this.button_View.Click += new System.EventHandler(this.button_View_Click);
            // 
            // button_Play
            // 
            this.button_Play.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.button_Play, "button_Play");
            this.button_Play.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_Play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_Play.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.button_Play.ForeColor = System.Drawing.Color.White;
            this.button_Play.Name = "button_Play";
            this.button_Play.UseVisualStyleBackColor = false;
            this.button_Play.Click += new System.EventHandler(this.button_Play_Click);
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
            this.button_browse.UseVisualStyleBackColor = false;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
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
            // groupBoxSound
            // 
            this.groupBoxSound.Controls.Add(this.checkBox_3P);
            this.groupBoxSound.Controls.Add(this.button_ClearSound);
            this.groupBoxSound.Controls.Add(this.button_SelectSound);
            this.groupBoxSound.Controls.Add(this.textBoxX_SoundPath);
            this.groupBoxSound.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBoxSound, "groupBoxSound");
            this.groupBoxSound.Name = "groupBoxSound";
            this.groupBoxSound.TabStop = false;
            // 
            // checkBox_3P
            // 
            resources.ApplyResources(this.checkBox_3P, "checkBox_3P");
            this.checkBox_3P.Checked = true;
            this.checkBox_3P.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_3P.ForeColor = System.Drawing.Color.LightGray;
            this.checkBox_3P.Name = "checkBox_3P";
            this.checkBox_3P.UseVisualStyleBackColor = true;
            // 
            // button_ClearSound
            // 
            resources.ApplyResources(this.button_ClearSound, "button_ClearSound");
            this.button_ClearSound.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ClearSound.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_ClearSound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_ClearSound.ForeColor = System.Drawing.Color.Silver;
            this.button_ClearSound.ImageList = this.imageList1;
            this.button_ClearSound.Name = "button_ClearSound";
            this.button_ClearSound.UseVisualStyleBackColor = false;
            this.button_ClearSound.Click += new System.EventHandler(this.button_ClearSound_Click);
            // 
            // button_SelectSound
            // 
            resources.ApplyResources(this.button_SelectSound, "button_SelectSound");
            this.button_SelectSound.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectSound.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_SelectSound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_SelectSound.ForeColor = System.Drawing.Color.Silver;
            this.button_SelectSound.ImageList = this.imageList1;
            this.button_SelectSound.Name = "button_SelectSound";
            this.button_SelectSound.UseVisualStyleBackColor = false;
            this.button_SelectSound.Click += new System.EventHandler(this.button_SelectSound_Click);
            // 
            // textBoxX_SoundPath
            // 
            this.textBoxX_SoundPath.Border.Class = "TextBoxBorder";
            this.textBoxX_SoundPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_SoundPath, "textBoxX_SoundPath");
            this.textBoxX_SoundPath.Name = "textBoxX_SoundPath";
            // 
            // checkBoxX_HightPrecisonCloth
            // 
            this.checkBoxX_HightPrecisonCloth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_HightPrecisonCloth, "checkBoxX_HightPrecisonCloth");
            this.checkBoxX_HightPrecisonCloth.Name = "checkBoxX_HightPrecisonCloth";
            this.checkBoxX_HightPrecisonCloth.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.checkBoxX_HightPrecisonCloth.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_HightPrecisonCloth.CheckedChanged += new System.EventHandler(this.checkBoxX_HightPrecisonCloth_CheckedChanged);
            // 
            // checkBoxX_DisableOptimization
            // 
            this.checkBoxX_DisableOptimization.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_DisableOptimization, "checkBoxX_DisableOptimization");
            this.checkBoxX_DisableOptimization.Name = "checkBoxX_DisableOptimization";
            this.checkBoxX_DisableOptimization.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.checkBoxX_DisableOptimization.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_DisableOptimization.CheckedChanged += new System.EventHandler(this.CheckBoxX_DisableOptimization_CheckedChanged);
            // 
            // toolTip_DisableOptimization
            // 
            this.toolTip_DisableOptimization.IsBalloon = true;
            this.toolTip_DisableOptimization.ShowAlways = true;
            // 
            // labelX_MovieRecType
            // 
            this.labelX_MovieRecType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_MovieRecType.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_MovieRecType, "labelX_MovieRecType");
            this.labelX_MovieRecType.Name = "labelX_MovieRecType";
            // 
            // comboBox_MovieRecType
            // 
            this.comboBox_MovieRecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MovieRecType.FormattingEnabled = true;
            this.comboBox_MovieRecType.Items.AddRange(new object[] {
            resources.GetString("comboBox_MovieRecType.Items"),
            resources.GetString("comboBox_MovieRecType.Items1"),
            resources.GetString("comboBox_MovieRecType.Items2"),
            resources.GetString("comboBox_MovieRecType.Items3"),
            resources.GetString("comboBox_MovieRecType.Items4")});
            resources.ApplyResources(this.comboBox_MovieRecType, "comboBox_MovieRecType");
            this.comboBox_MovieRecType.Name = "comboBox_MovieRecType";
            this.comboBox_MovieRecType.SelectedIndexChanged += new System.EventHandler(this.comboBox_MovieRecType_SelectedIndexChanged);
            // 
            // labelX_PreRenderStartFrame
            // 
            this.labelX_PreRenderStartFrame.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_PreRenderStartFrame.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_PreRenderStartFrame, "labelX_PreRenderStartFrame");
            this.labelX_PreRenderStartFrame.Name = "labelX_PreRenderStartFrame";
            // 
            // groupBox_PreRender
            // 
            this.groupBox_PreRender.Controls.Add(this.labelX_CubeCaptureDelayFrame);
            this.groupBox_PreRender.Controls.Add(this.textBoxX_CubeCaptureDelayFrame);
            this.groupBox_PreRender.Controls.Add(this.labelX_PreRenderEveryFrame);
            this.groupBox_PreRender.Controls.Add(this.textBoxX_PreRenderEveryFrame);
            this.groupBox_PreRender.Controls.Add(this.labelX_PreRenderStartFrame);
            this.groupBox_PreRender.Controls.Add(this.textBoxX_PreRenderStartFrame);
            this.groupBox_PreRender.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox_PreRender, "groupBox_PreRender");
            this.groupBox_PreRender.Name = "groupBox_PreRender";
            this.groupBox_PreRender.TabStop = false;
            // 
            // labelX_CubeCaptureDelayFrame
            // 
            this.labelX_CubeCaptureDelayFrame.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_CubeCaptureDelayFrame.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_CubeCaptureDelayFrame, "labelX_CubeCaptureDelayFrame");
            this.labelX_CubeCaptureDelayFrame.Name = "labelX_CubeCaptureDelayFrame";
            // 
            // textBoxX_CubeCaptureDelayFrame
            // 
            this.textBoxX_CubeCaptureDelayFrame.Border.Class = "TextBoxBorder";
            this.textBoxX_CubeCaptureDelayFrame.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_CubeCaptureDelayFrame, "textBoxX_CubeCaptureDelayFrame");
            this.textBoxX_CubeCaptureDelayFrame.Name = "textBoxX_CubeCaptureDelayFrame";
            // 
            // labelX_PreRenderEveryFrame
            // 
            this.labelX_PreRenderEveryFrame.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_PreRenderEveryFrame.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_PreRenderEveryFrame, "labelX_PreRenderEveryFrame");
            this.labelX_PreRenderEveryFrame.Name = "labelX_PreRenderEveryFrame";
            // 
            // textBoxX_PreRenderEveryFrame
            // 
            this.textBoxX_PreRenderEveryFrame.Border.Class = "TextBoxBorder";
            this.textBoxX_PreRenderEveryFrame.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_PreRenderEveryFrame, "textBoxX_PreRenderEveryFrame");
            this.textBoxX_PreRenderEveryFrame.Name = "textBoxX_PreRenderEveryFrame";
            // 
            // textBoxX_PreRenderStartFrame
            // 
            this.textBoxX_PreRenderStartFrame.Border.Class = "TextBoxBorder";
            this.textBoxX_PreRenderStartFrame.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_PreRenderStartFrame, "textBoxX_PreRenderStartFrame");
            this.textBoxX_PreRenderStartFrame.Name = "textBoxX_PreRenderStartFrame";
            // 
            // checkBoxX_VersionAutoIncrement
            // 
            this.checkBoxX_VersionAutoIncrement.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_VersionAutoIncrement.Checked = true;
            this.checkBoxX_VersionAutoIncrement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_VersionAutoIncrement.CheckValue = "Y";
            resources.ApplyResources(this.checkBoxX_VersionAutoIncrement, "checkBoxX_VersionAutoIncrement");
            this.checkBoxX_VersionAutoIncrement.Name = "checkBoxX_VersionAutoIncrement";
            this.checkBoxX_VersionAutoIncrement.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.checkBoxX_VersionAutoIncrement.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_VersionAutoIncrement.CheckedChanged += new System.EventHandler(this.checkBoxX_UseDirVersion_CheckedChanged);
            // 
            // numericUpDown_CurrentVersion
            // 
            resources.ApplyResources(this.numericUpDown_CurrentVersion, "numericUpDown_CurrentVersion");
            this.numericUpDown_CurrentVersion.Name = "numericUpDown_CurrentVersion";
            this.numericUpDown_CurrentVersion.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CurrentVersion.ValueChanged += new System.EventHandler(this.numericUpDown_CurrentVersion_ValueChanged);
            // 
            // labelX_CurrentVersion
            // 
            this.labelX_CurrentVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_CurrentVersion.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_CurrentVersion, "labelX_CurrentVersion");
            this.labelX_CurrentVersion.Name = "labelX_CurrentVersion";
            // 
            // textBoxX_OutputDirFormat
            // 
            this.textBoxX_OutputDirFormat.Border.Class = "TextBoxBorder";
            this.textBoxX_OutputDirFormat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_OutputDirFormat, "textBoxX_OutputDirFormat");
            this.textBoxX_OutputDirFormat.Name = "textBoxX_OutputDirFormat";
            this.textBoxX_OutputDirFormat.TextChanged += new System.EventHandler(this.textBoxX_OutputDirFormat_TextChanged);
            // 
            // textBoxX_OutputFilenameFormat
            // 
            this.textBoxX_OutputFilenameFormat.Border.Class = "TextBoxBorder";
            this.textBoxX_OutputFilenameFormat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_OutputFilenameFormat, "textBoxX_OutputFilenameFormat");
            this.textBoxX_OutputFilenameFormat.Name = "textBoxX_OutputFilenameFormat";
            this.textBoxX_OutputFilenameFormat.TextChanged += new System.EventHandler(this.textBoxX_OutputFilenameFormat_TextChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // button_SaveFormatConfig
            // 
            resources.ApplyResources(this.button_SaveFormatConfig, "button_SaveFormatConfig");
            this.button_SaveFormatConfig.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SaveFormatConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_SaveFormatConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_SaveFormatConfig.ForeColor = System.Drawing.Color.Silver;
            this.button_SaveFormatConfig.ImageList = this.imageList1;
            this.button_SaveFormatConfig.Name = "button_SaveFormatConfig";
            this.button_SaveFormatConfig.UseVisualStyleBackColor = false;
            this.button_SaveFormatConfig.Click += new System.EventHandler(this.button_SaveFormatConfig_Click);
            // 
            // button_ResetFormat
            // 
            resources.ApplyResources(this.button_ResetFormat, "button_ResetFormat");
            this.button_ResetFormat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ResetFormat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_ResetFormat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_ResetFormat.ForeColor = System.Drawing.Color.Silver;
            this.button_ResetFormat.ImageList = this.imageList1;
            this.button_ResetFormat.Name = "button_ResetFormat";
            this.button_ResetFormat.UseVisualStyleBackColor = false;
            this.button_ResetFormat.Click += new System.EventHandler(this.button_ResetFormat_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_InsertOutputFilenameFormat);
            this.groupBox1.Controls.Add(this.button_SelectFormat);
            this.groupBox1.Controls.Add(this.button_ResetFormat);
            this.groupBox1.Controls.Add(this.labelX_CurrentVersion);
            this.groupBox1.Controls.Add(this.button_SaveFormatConfig);
            this.groupBox1.Controls.Add(this.numericUpDown_CurrentVersion);
            this.groupBox1.Controls.Add(this.labelX6);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Controls.Add(this.checkBoxX_VersionAutoIncrement);
            this.groupBox1.Controls.Add(this.textBoxX_OutputFilenameFormat);
            this.groupBox1.Controls.Add(this.button_browse);
            this.groupBox1.Controls.Add(this.textBoxX_OutputDirFormat);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_InsertOutputFilenameFormat
            // 
            resources.ApplyResources(this.button_InsertOutputFilenameFormat, "button_InsertOutputFilenameFormat");
            this.button_InsertOutputFilenameFormat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_InsertOutputFilenameFormat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_InsertOutputFilenameFormat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_InsertOutputFilenameFormat.ForeColor = System.Drawing.Color.Silver;
            this.button_InsertOutputFilenameFormat.ImageList = this.imageList1;
            this.button_InsertOutputFilenameFormat.Name = "button_InsertOutputFilenameFormat";
            this.button_InsertOutputFilenameFormat.UseVisualStyleBackColor = false;
            this.button_InsertOutputFilenameFormat.Click += new System.EventHandler(this.button_InsertOutputFilenameFormat_Click);
            // 
            // button_SelectFormat
            // 
            resources.ApplyResources(this.button_SelectFormat, "button_SelectFormat");
            this.button_SelectFormat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectFormat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_SelectFormat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_SelectFormat.ForeColor = System.Drawing.Color.Silver;
            this.button_SelectFormat.ImageList = this.imageList1;
            this.button_SelectFormat.Name = "button_SelectFormat";
            this.button_SelectFormat.UseVisualStyleBackColor = false;
            this.button_SelectFormat.Click += new System.EventHandler(this.button_SelectFormat_Click);
            // 
            // contextMenuStrip_SelectFormat
            // 
            this.contextMenuStrip_SelectFormat.Name = "contextMenuStrip_SelectFormat";
            resources.ApplyResources(this.contextMenuStrip_SelectFormat, "contextMenuStrip_SelectFormat");
            this.contextMenuStrip_SelectFormat.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_SelectFormat_ItemClicked);
            // 
            // MovieRecPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_PreRender);
            this.Controls.Add(this.checkBoxX_DisableOptimization);
            this.Controls.Add(this.checkBoxX_HightPrecisonCloth);
            this.Controls.Add(this.groupBoxSound);
            this.Controls.Add(this.checkBoxGif);
            this.Controls.Add(this.checkBoxCompress);
            this.Controls.Add(this.checkBoxAVI);
            this.Controls.Add(this.buttonAVI);
            this.Controls.Add(this.button_Play);
            this.Controls.Add(this.button_View);
            this.Controls.Add(this.button_Modify);
            this.Controls.Add(this.comboBox_MovieRecType);
            this.Controls.Add(this.comboBox_ImageType);
            this.Controls.Add(this.labelX_MovieRecType);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.textBox_Inv);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.textBox_Width);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.textBox_Height);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "MovieRecPanel";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MovieRecPanel_FormClosing);
            this.groupBoxSound.ResumeLayout(false);
            this.groupBoxSound.PerformLayout();
            this.groupBox_PreRender.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentVersion)).EndInit();
            this.groupBox1.ResumeLayout(false);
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
        private System.Windows.Forms.Button button_Modify;
        private System.Windows.Forms.Button button_View;
        private System.Windows.Forms.Button button_Play;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Button buttonAVI;
        private System.Windows.Forms.CheckBox checkBoxAVI;
        private System.Windows.Forms.CheckBox checkBoxCompress;
        private System.Windows.Forms.CheckBox checkBoxGif;
        private System.Windows.Forms.GroupBox groupBoxSound;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_SoundPath;
        private System.Windows.Forms.CheckBox checkBox_3P;
        private System.Windows.Forms.Button button_ClearSound;
        private System.Windows.Forms.Button button_SelectSound;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_HightPrecisonCloth;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DisableOptimization;
        private System.Windows.Forms.ToolTip toolTip_DisableOptimization;
        private DevComponents.DotNetBar.LabelX labelX_MovieRecType;
        private System.Windows.Forms.ComboBox comboBox_MovieRecType;
        private DevComponents.DotNetBar.LabelX labelX_PreRenderStartFrame;
        private System.Windows.Forms.GroupBox groupBox_PreRender;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_PreRenderStartFrame;
        private DevComponents.DotNetBar.LabelX labelX_CubeCaptureDelayFrame;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_CubeCaptureDelayFrame;
        private DevComponents.DotNetBar.LabelX labelX_PreRenderEveryFrame;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_PreRenderEveryFrame;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_VersionAutoIncrement;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentVersion;
        private DevComponents.DotNetBar.LabelX labelX_CurrentVersion;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_OutputDirFormat;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_OutputFilenameFormat;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.Button button_SaveFormatConfig;
        private System.Windows.Forms.Button button_ResetFormat;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_SelectFormat;
        private System.Windows.Forms.Button button_InsertOutputFilenameFormat;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_SelectFormat;
    }
}
