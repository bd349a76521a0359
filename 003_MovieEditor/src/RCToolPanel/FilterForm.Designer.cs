namespace MovieEditor.RCToolPanel
{
    partial class FilterForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_FilterType;
        private DevComponents.DotNetBar.LabelX labelX_FilterType;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableCapture;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;
        private DevComponents.DotNetBar.Controls.Slider slider_Gain;
        private DevComponents.DotNetBar.Controls.Slider slider_Contrast;
        private DevComponents.DotNetBar.Controls.Slider slider_Saturation;
        private DevComponents.DotNetBar.Controls.Slider slider_FilterIntensity;
        private DevComponents.DotNetBar.Controls.Slider slider_VignetteIntensity;
        private DevComponents.DotNetBar.Controls.Slider slider_GrainIntensity;
        private DevComponents.DotNetBar.Controls.Slider slider_FixedExposure;
        private DevComponents.DotNetBar.Controls.Slider slider_BloomThreshold;
        private DevComponents.DotNetBar.Controls.Slider slider_ChromaticAmberrationIntensity;
        private DevComponents.DotNetBar.Controls.Slider slider_RoughnessMulFactor;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_FilterIntensity;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ColorGradeGain;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ColorGradeContrast;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ColorGradeSaturation;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_VignetteIntensity;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_GrainIntensity;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_FixedExposure;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_BloomThreshold;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ChromaticAmberrationIntensity;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_RoughnessMulFactor;
        private DevComponents.DotNetBar.ButtonX buttonX_Reset;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterForm));
            this.comboBoxEx_FilterType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            this.labelX_FilterType = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_EnableCapture = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.slider_Gain = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_Contrast = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_Saturation = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_FilterIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_VignetteIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_GrainIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_FixedExposure = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_BloomThreshold = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_ChromaticAmberrationIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_RoughnessMulFactor = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_FilterIntensity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ColorGradeGain = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ColorGradeContrast = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ColorGradeSaturation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_VignetteIntensity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_GrainIntensity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_FixedExposure = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_BloomThreshold = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ChromaticAmberrationIntensity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_RoughnessMulFactor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX_Reset = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // comboBoxEx_FilterType
            // 
            this.comboBoxEx_FilterType.DisplayMember = "Text";
            this.comboBoxEx_FilterType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_FilterType.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEx_FilterType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEx_FilterType, "comboBoxEx_FilterType");
            this.comboBoxEx_FilterType.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10,
            this.comboItem11,
            this.comboItem12,
            this.comboItem13,
            this.comboItem14,
            this.comboItem15,
            this.comboItem16,
            this.comboItem17,
            this.comboItem18,
            this.comboItem19,
            this.comboItem20,
            this.comboItem21,
            this.comboItem22,
            this.comboItem23,
            this.comboItem24});
            this.comboBoxEx_FilterType.Name = "comboBoxEx_FilterType";
            this.comboBoxEx_FilterType.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.comboBoxEx_FilterType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_FilterType_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // comboItem2
            // 
            resources.ApplyResources(this.comboItem2, "comboItem2");
            // 
            // comboItem3
            // 
            resources.ApplyResources(this.comboItem3, "comboItem3");
            // 
            // comboItem4
            // 
            resources.ApplyResources(this.comboItem4, "comboItem4");
            // 
            // comboItem5
            // 
            resources.ApplyResources(this.comboItem5, "comboItem5");
            // 
            // comboItem6
            // 
            resources.ApplyResources(this.comboItem6, "comboItem6");
            // 
            // comboItem7
            // 
            resources.ApplyResources(this.comboItem7, "comboItem7");
            // 
            // comboItem8
            // 
            resources.ApplyResources(this.comboItem8, "comboItem8");
            // 
            // comboItem9
            // 
            resources.ApplyResources(this.comboItem9, "comboItem9");
            // 
            // comboItem10
            // 
            resources.ApplyResources(this.comboItem10, "comboItem10");
            // 
            // comboItem11
            // 
            resources.ApplyResources(this.comboItem11, "comboItem11");
            // 
            // comboItem12
            // 
            resources.ApplyResources(this.comboItem12, "comboItem12");
            // 
            // comboItem13
            // 
            resources.ApplyResources(this.comboItem13, "comboItem13");
            // 
            // comboItem14
            // 
            resources.ApplyResources(this.comboItem14, "comboItem14");
            // 
            // comboItem15
            // 
            resources.ApplyResources(this.comboItem15, "comboItem15");
            // 
            // comboItem16
            // 
            resources.ApplyResources(this.comboItem16, "comboItem16");
            // 
            // comboItem17
            // 
            resources.ApplyResources(this.comboItem17, "comboItem17");
            // 
            // comboItem18
            // 
            resources.ApplyResources(this.comboItem18, "comboItem18");
            // 
            // comboItem19
            // 
            resources.ApplyResources(this.comboItem19, "comboItem19");
            // 
            // comboItem20
            // 
            resources.ApplyResources(this.comboItem20, "comboItem20");
            // 
            // comboItem21
            // 
            resources.ApplyResources(this.comboItem21, "comboItem21");
            // 
            // comboItem22
            // 
            resources.ApplyResources(this.comboItem22, "comboItem22");
            // 
            // comboItem23
            // 
            resources.ApplyResources(this.comboItem23, "comboItem23");
            // 
            // comboItem24
            // 
            resources.ApplyResources(this.comboItem24, "comboItem24");
            // 
            // labelX_FilterType
            // 
            // 
            // 
            // 
            this.labelX_FilterType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_FilterType.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_FilterType, "labelX_FilterType");
            this.labelX_FilterType.Name = "labelX_FilterType";
            this.labelX_FilterType.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            // 
            // checkBoxX_EnableCapture
            // 
            // 
            // 
            // 
            this.checkBoxX_EnableCapture.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_EnableCapture, "checkBoxX_EnableCapture");
            this.checkBoxX_EnableCapture.Name = "checkBoxX_EnableCapture";
            this.checkBoxX_EnableCapture.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.checkBoxX_EnableCapture.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_EnableCapture.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableCapture_CheckedChanged);
            // 
            // slider_Gain
            // 
            // 
            // 
            // 
            this.slider_Gain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Gain.LabelWidth = 60;
            resources.ApplyResources(this.slider_Gain, "slider_Gain");
            this.slider_Gain.Maximum = 200;
            this.slider_Gain.Name = "slider_Gain";
            this.slider_Gain.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_Gain.TextColor = System.Drawing.Color.Silver;
            this.slider_Gain.Value = 0;
            // 
            // slider_Contrast
            // 
            // 
            // 
            // 
            this.slider_Contrast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Contrast.LabelWidth = 60;
            resources.ApplyResources(this.slider_Contrast, "slider_Contrast");
            this.slider_Contrast.Maximum = 200;
            this.slider_Contrast.Name = "slider_Contrast";
            this.slider_Contrast.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_Contrast.TextColor = System.Drawing.Color.Silver;
            this.slider_Contrast.Value = 0;
            // 
            // slider_Saturation
            // 
            // 
            // 
            // 
            this.slider_Saturation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Saturation.LabelWidth = 60;
            resources.ApplyResources(this.slider_Saturation, "slider_Saturation");
            this.slider_Saturation.Maximum = 200;
            this.slider_Saturation.Name = "slider_Saturation";
            this.slider_Saturation.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_Saturation.TextColor = System.Drawing.Color.Silver;
            this.slider_Saturation.Value = 0;
            // 
            // slider_FilterIntensity
            // 
            // 
            // 
            // 
            this.slider_FilterIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_FilterIntensity.LabelWidth = 60;
            resources.ApplyResources(this.slider_FilterIntensity, "slider_FilterIntensity");
            this.slider_FilterIntensity.Name = "slider_FilterIntensity";
            this.slider_FilterIntensity.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_FilterIntensity.TextColor = System.Drawing.Color.Silver;
            this.slider_FilterIntensity.Value = 0;
            // 
            // slider_VignetteIntensity
            // 
            // 
            // 
            // 
            this.slider_VignetteIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_VignetteIntensity.LabelWidth = 60;
            resources.ApplyResources(this.slider_VignetteIntensity, "slider_VignetteIntensity");
            this.slider_VignetteIntensity.Name = "slider_VignetteIntensity";
            this.slider_VignetteIntensity.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_VignetteIntensity.TextColor = System.Drawing.Color.Silver;
            this.slider_VignetteIntensity.Value = 0;
            // 
            // slider_GrainIntensity
            // 
            // 
            // 
            // 
            this.slider_GrainIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_GrainIntensity.LabelWidth = 60;
            resources.ApplyResources(this.slider_GrainIntensity, "slider_GrainIntensity");
            this.slider_GrainIntensity.Name = "slider_GrainIntensity";
            this.slider_GrainIntensity.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_GrainIntensity.TextColor = System.Drawing.Color.Silver;
            this.slider_GrainIntensity.Value = 0;
            // 
            // slider_FixedExposure
            // 
            // 
            // 
            // 
            this.slider_FixedExposure.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_FixedExposure.LabelWidth = 60;
            resources.ApplyResources(this.slider_FixedExposure, "slider_FixedExposure");
            this.slider_FixedExposure.Maximum = 500;
            this.slider_FixedExposure.Minimum = -500;
            this.slider_FixedExposure.Name = "slider_FixedExposure";
            this.slider_FixedExposure.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_FixedExposure.TextColor = System.Drawing.Color.Silver;
            this.slider_FixedExposure.Value = 0;
            // 
            // slider_BloomThreshold
            // 
            // 
            // 
            // 
            this.slider_BloomThreshold.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_BloomThreshold.LabelWidth = 60;
            resources.ApplyResources(this.slider_BloomThreshold, "slider_BloomThreshold");
            this.slider_BloomThreshold.Maximum = 800;
            this.slider_BloomThreshold.Minimum = -100;
            this.slider_BloomThreshold.Name = "slider_BloomThreshold";
            this.slider_BloomThreshold.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_BloomThreshold.TextColor = System.Drawing.Color.Silver;
            this.slider_BloomThreshold.Value = 0;
            // 
            // slider_ChromaticAmberrationIntensity
            // 
            // 
            // 
            // 
            this.slider_ChromaticAmberrationIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_ChromaticAmberrationIntensity.LabelWidth = 60;
            resources.ApplyResources(this.slider_ChromaticAmberrationIntensity, "slider_ChromaticAmberrationIntensity");
            this.slider_ChromaticAmberrationIntensity.Name = "slider_ChromaticAmberrationIntensity";
            this.slider_ChromaticAmberrationIntensity.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_ChromaticAmberrationIntensity.TextColor = System.Drawing.Color.Silver;
            this.slider_ChromaticAmberrationIntensity.Value = 0;
            // 
            // slider_RoughnessMulFactor
            // 
            // 
            // 
            // 
            this.slider_RoughnessMulFactor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_RoughnessMulFactor.LabelWidth = 60;
            resources.ApplyResources(this.slider_RoughnessMulFactor, "slider_RoughnessMulFactor");
            this.slider_RoughnessMulFactor.Name = "slider_RoughnessMulFactor";
            this.slider_RoughnessMulFactor.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.slider_RoughnessMulFactor.TextColor = System.Drawing.Color.Silver;
            this.slider_RoughnessMulFactor.Value = 0;
            // 
            // textBoxX_FilterIntensity
            // 
            // 
            // 
            // 
            this.textBoxX_FilterIntensity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_FilterIntensity, "textBoxX_FilterIntensity");
            this.textBoxX_FilterIntensity.Name = "textBoxX_FilterIntensity";
            this.textBoxX_FilterIntensity.PreventEnterBeep = true;
            this.textBoxX_FilterIntensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_ColorGradeGain
            // 
            // 
            // 
            // 
            this.textBoxX_ColorGradeGain.Border.Class = "TextBoxBorder";
            this.textBoxX_ColorGradeGain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_ColorGradeGain, "textBoxX_ColorGradeGain");
            this.textBoxX_ColorGradeGain.Name = "textBoxX_ColorGradeGain";
            this.textBoxX_ColorGradeGain.PreventEnterBeep = true;
            this.textBoxX_ColorGradeGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_ColorGradeContrast
            // 
            // 
            // 
            // 
            this.textBoxX_ColorGradeContrast.Border.Class = "TextBoxBorder";
            this.textBoxX_ColorGradeContrast.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_ColorGradeContrast, "textBoxX_ColorGradeContrast");
            this.textBoxX_ColorGradeContrast.Name = "textBoxX_ColorGradeContrast";
            this.textBoxX_ColorGradeContrast.PreventEnterBeep = true;
            this.textBoxX_ColorGradeContrast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_ColorGradeSaturation
            // 
            // 
            // 
            // 
            this.textBoxX_ColorGradeSaturation.Border.Class = "TextBoxBorder";
            this.textBoxX_ColorGradeSaturation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_ColorGradeSaturation, "textBoxX_ColorGradeSaturation");
            this.textBoxX_ColorGradeSaturation.Name = "textBoxX_ColorGradeSaturation";
            this.textBoxX_ColorGradeSaturation.PreventEnterBeep = true;
            this.textBoxX_ColorGradeSaturation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_VignetteIntensity
            // 
            // 
            // 
            // 
            this.textBoxX_VignetteIntensity.Border.Class = "TextBoxBorder";
            this.textBoxX_VignetteIntensity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_VignetteIntensity, "textBoxX_VignetteIntensity");
            this.textBoxX_VignetteIntensity.Name = "textBoxX_VignetteIntensity";
            this.textBoxX_VignetteIntensity.PreventEnterBeep = true;
            this.textBoxX_VignetteIntensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_GrainIntensity
            // 
            // 
            // 
            // 
            this.textBoxX_GrainIntensity.Border.Class = "TextBoxBorder";
            this.textBoxX_GrainIntensity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_GrainIntensity, "textBoxX_GrainIntensity");
            this.textBoxX_GrainIntensity.Name = "textBoxX_GrainIntensity";
            this.textBoxX_GrainIntensity.PreventEnterBeep = true;
            this.textBoxX_GrainIntensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_FixedExposure
            // 
            // 
            // 
            // 
            this.textBoxX_FixedExposure.Border.Class = "TextBoxBorder";
            this.textBoxX_FixedExposure.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_FixedExposure, "textBoxX_FixedExposure");
            this.textBoxX_FixedExposure.Name = "textBoxX_FixedExposure";
            this.textBoxX_FixedExposure.PreventEnterBeep = true;
            this.textBoxX_FixedExposure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_BloomThreshold
            // 
            // 
            // 
            // 
            this.textBoxX_BloomThreshold.Border.Class = "TextBoxBorder";
            this.textBoxX_BloomThreshold.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_BloomThreshold, "textBoxX_BloomThreshold");
            this.textBoxX_BloomThreshold.Name = "textBoxX_BloomThreshold";
            this.textBoxX_BloomThreshold.PreventEnterBeep = true;
            this.textBoxX_BloomThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_ChromaticAmberrationIntensity
            // 
            // 
            // 
            // 
            this.textBoxX_ChromaticAmberrationIntensity.Border.Class = "TextBoxBorder";
            this.textBoxX_ChromaticAmberrationIntensity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_ChromaticAmberrationIntensity, "textBoxX_ChromaticAmberrationIntensity");
            this.textBoxX_ChromaticAmberrationIntensity.Name = "textBoxX_ChromaticAmberrationIntensity";
            this.textBoxX_ChromaticAmberrationIntensity.PreventEnterBeep = true;
            this.textBoxX_ChromaticAmberrationIntensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_RoughnessMulFactor
            // 
            // 
            // 
            // 
            this.textBoxX_RoughnessMulFactor.Border.Class = "TextBoxBorder";
            this.textBoxX_RoughnessMulFactor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_RoughnessMulFactor, "textBoxX_RoughnessMulFactor");
            this.textBoxX_RoughnessMulFactor.Name = "textBoxX_RoughnessMulFactor";
            this.textBoxX_RoughnessMulFactor.PreventEnterBeep = true;
            this.textBoxX_RoughnessMulFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // buttonX_Reset
            // 
            this.buttonX_Reset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Reset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonX_Reset, "buttonX_Reset");
            this.buttonX_Reset.Name = "buttonX_Reset";
            this.buttonX_Reset.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.buttonX_Reset.Click += new System.EventHandler(this.buttonX_Reset_Click);
            // 
            // FilterForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonX_Reset);
            this.Controls.Add(this.textBoxX_RoughnessMulFactor);
            this.Controls.Add(this.textBoxX_ChromaticAmberrationIntensity);
            this.Controls.Add(this.textBoxX_BloomThreshold);
            this.Controls.Add(this.textBoxX_FixedExposure);
            this.Controls.Add(this.textBoxX_GrainIntensity);
            this.Controls.Add(this.textBoxX_VignetteIntensity);
            this.Controls.Add(this.textBoxX_ColorGradeSaturation);
            this.Controls.Add(this.textBoxX_ColorGradeContrast);
            this.Controls.Add(this.textBoxX_ColorGradeGain);
            this.Controls.Add(this.textBoxX_FilterIntensity);
            this.Controls.Add(this.slider_RoughnessMulFactor);
            this.Controls.Add(this.slider_ChromaticAmberrationIntensity);
            this.Controls.Add(this.slider_BloomThreshold);
            this.Controls.Add(this.slider_FixedExposure);
            this.Controls.Add(this.slider_GrainIntensity);
            this.Controls.Add(this.slider_VignetteIntensity);
            this.Controls.Add(this.slider_Saturation);
            this.Controls.Add(this.slider_Contrast);
            this.Controls.Add(this.slider_FilterIntensity);
            this.Controls.Add(this.slider_Gain);
            this.Controls.Add(this.checkBoxX_EnableCapture);
            this.Controls.Add(this.labelX_FilterType);
            this.Controls.Add(this.comboBoxEx_FilterType);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "FilterForm";
            this.ShowIcon = false;
            this.TitleText = "Filter";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FilterForm_FormClosing);
            this.Load += new System.EventHandler(this.FilterForm_Load);
            this.Shown += new System.EventHandler(this.FilterForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
