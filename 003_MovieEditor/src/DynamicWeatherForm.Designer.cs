namespace MovieEditor
{
    partial class DynamicWeatherForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.Slider slider_Density;
        private DevComponents.DotNetBar.Controls.Slider slider_Width;
        private DevComponents.DotNetBar.Controls.Slider slider_Alpha;
        private DevComponents.DotNetBar.Controls.Slider slider_Wind;
        private DevComponents.DotNetBar.Controls.Slider slider_Speed;
        private DevComponents.DotNetBar.Controls.Slider slider_Length;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Splash;
        private DevComponents.DotNetBar.Controls.Slider slider_Bright;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.NumericUpDown numericUpDown_Density;
        private System.Windows.Forms.NumericUpDown numericUpDown_Speed;
        private System.Windows.Forms.NumericUpDown numericUpDown_Length;
        private System.Windows.Forms.NumericUpDown numericUpDown_Width;
        private System.Windows.Forms.NumericUpDown numericUpDown_Alpha;
        private System.Windows.Forms.NumericUpDown numericUpDown_Wind;
        private System.Windows.Forms.NumericUpDown numericUpDown_Brightness;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DropShockWave;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Type;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.Slider slider_SplashAlpha;
        private DevComponents.DotNetBar.LabelX labelX_SplashAlpha;
        private System.Windows.Forms.NumericUpDown numericUpDown_SplashAlpha;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicWeatherForm));
            this.slider_Density = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_Width = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_Alpha = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_Wind = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_Speed = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_Length = new DevComponents.DotNetBar.Controls.Slider();
            this.checkBoxX_Splash = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.slider_Bright = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Density = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Speed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Length = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Width = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Alpha = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Wind = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Brightness = new System.Windows.Forms.NumericUpDown();
            this.checkBoxX_DropShockWave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxEx_Type = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.slider_SplashAlpha = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX_SplashAlpha = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_SplashAlpha = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxX_Enable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_UseNew = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox_Water = new System.Windows.Forms.GroupBox();
            this.labelX_RainRippleIntensity = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_RainRippleIntensity = new System.Windows.Forms.NumericUpDown();
            this.slider_RainRippleIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX_WaveIntensity = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_WaveIntensity = new System.Windows.Forms.NumericUpDown();
            this.slider_WaveIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_NewParameters = new System.Windows.Forms.TableLayoutPanel();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_WindScale = new System.Windows.Forms.NumericUpDown();
            this.slider_WindScale = new DevComponents.DotNetBar.Controls.Slider();
            this.tableLayoutPanel_OldParameters = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Texture = new System.Windows.Forms.TableLayoutPanel();
            this.labelX_Texture = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Texture = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_TextureList = new System.Windows.Forms.Button();
            this.button_TextureLocal = new System.Windows.Forms.Button();
            this.tableLayoutPanel_UseMaterial = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxX_UseMaterial = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox_UseMaterial = new System.Windows.Forms.GroupBox();
            this.labelX_Material = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Material = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_MaterialPathLocal = new System.Windows.Forms.Button();
            this.button_MaterialPathList = new System.Windows.Forms.Button();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Splash = new System.Windows.Forms.GroupBox();
            this.labelX_SplashScale = new DevComponents.DotNetBar.LabelX();
            this.slider_SplashScale = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_SplashScale = new System.Windows.Forms.NumericUpDown();
            this.labelX_SpeedGate = new DevComponents.DotNetBar.LabelX();
            this.labelX_DensityGate = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_DensityGate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SpeedGate = new System.Windows.Forms.NumericUpDown();
            this.groupBox_UseNew = new System.Windows.Forms.GroupBox();
            this.listBox_RainTextures = new System.Windows.Forms.ListBox();
            this.labelX_RainColor = new DevComponents.DotNetBar.LabelX();
            this.buttonX_SelectRainTexture = new DevComponents.DotNetBar.ButtonX();
            this.button_rainColor = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Density)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Brightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SplashAlpha)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox_Water.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RainRippleIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WaveIntensity)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel_NewParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindScale)).BeginInit();
            this.tableLayoutPanel_OldParameters.SuspendLayout();
            this.tableLayoutPanel_Texture.SuspendLayout();
            this.tableLayoutPanel_UseMaterial.SuspendLayout();
            this.groupBox_UseMaterial.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBox_Splash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SplashScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DensityGate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpeedGate)).BeginInit();
            this.groupBox_UseNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // slider_Density
            // 
            this.slider_Density.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_Density.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Density.LabelWidth = 1;
            resources.ApplyResources(this.slider_Density, "slider_Density");
            this.slider_Density.Maximum = 2000;
            this.slider_Density.Name = "slider_Density";
            this.slider_Density.TextColor = System.Drawing.Color.Silver;
            this.slider_Density.Value = 12;
            // 
            // slider_Width
            // 
            this.slider_Width.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_Width.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Width.LabelWidth = 1;
            resources.ApplyResources(this.slider_Width, "slider_Width");
            this.slider_Width.Maximum = 20000;
            this.slider_Width.Name = "slider_Width";
            this.slider_Width.TextColor = System.Drawing.Color.Silver;
            this.slider_Width.Value = 5;
            // 
            // slider_Alpha
            // 
            this.slider_Alpha.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_Alpha.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Alpha.LabelWidth = 1;
            resources.ApplyResources(this.slider_Alpha, "slider_Alpha");
            this.slider_Alpha.Name = "slider_Alpha";
            this.slider_Alpha.TextColor = System.Drawing.Color.Silver;
            this.slider_Alpha.Value = 30;
            // 
            // slider_Wind
            // 
            this.slider_Wind.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_Wind.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Wind.LabelWidth = 1;
            resources.ApplyResources(this.slider_Wind, "slider_Wind");
            this.slider_Wind.Maximum = 100000;
            this.slider_Wind.Name = "slider_Wind";
            this.slider_Wind.TextColor = System.Drawing.Color.Silver;
            this.slider_Wind.Value = 11;
            // 
            // slider_Speed
            // 
            this.slider_Speed.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_Speed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Speed.LabelWidth = 1;
            resources.ApplyResources(this.slider_Speed, "slider_Speed");
            this.slider_Speed.Maximum = 200000;
            this.slider_Speed.Minimum = -200000;
            this.slider_Speed.Name = "slider_Speed";
            this.slider_Speed.TextColor = System.Drawing.Color.Silver;
            this.slider_Speed.Value = 60;
            // 
            // slider_Length
            // 
            this.slider_Length.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_Length.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Length.LabelWidth = 1;
            resources.ApplyResources(this.slider_Length, "slider_Length");
            this.slider_Length.Maximum = 20000;
            this.slider_Length.Name = "slider_Length";
            this.slider_Length.TextColor = System.Drawing.Color.Silver;
            this.slider_Length.Value = 5;
            // 
            // checkBoxX_Splash
            // 
            this.checkBoxX_Splash.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX_Splash.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_Splash, "checkBoxX_Splash");
            this.checkBoxX_Splash.Name = "checkBoxX_Splash";
            this.checkBoxX_Splash.TextColor = System.Drawing.Color.Silver;
            // 
            // slider_Bright
            // 
            this.slider_Bright.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_Bright.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Bright.LabelWidth = 1;
            resources.ApplyResources(this.slider_Bright, "slider_Bright");
            this.slider_Bright.Maximum = 10000;
            this.slider_Bright.Name = "slider_Bright";
            this.slider_Bright.TextColor = System.Drawing.Color.Silver;
            this.slider_Bright.Value = 11;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // numericUpDown_Density
            // 
            this.numericUpDown_Density.DecimalPlaces = 2;
            this.numericUpDown_Density.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Density, "numericUpDown_Density");
            this.numericUpDown_Density.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_Density.Name = "numericUpDown_Density";
            // 
            // numericUpDown_Speed
            // 
            this.numericUpDown_Speed.DecimalPlaces = 2;
            this.numericUpDown_Speed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Speed, "numericUpDown_Speed");
            this.numericUpDown_Speed.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown_Speed.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            -2147483648});
            this.numericUpDown_Speed.Name = "numericUpDown_Speed";
            // 
            // numericUpDown_Length
            // 
            this.numericUpDown_Length.DecimalPlaces = 2;
            this.numericUpDown_Length.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Length, "numericUpDown_Length");
            this.numericUpDown_Length.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_Length.Name = "numericUpDown_Length";
            // 
            // numericUpDown_Width
            // 
            this.numericUpDown_Width.DecimalPlaces = 2;
            this.numericUpDown_Width.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Width, "numericUpDown_Width");
            this.numericUpDown_Width.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_Width.Name = "numericUpDown_Width";
            // 
            // numericUpDown_Alpha
            // 
            this.numericUpDown_Alpha.DecimalPlaces = 2;
            this.numericUpDown_Alpha.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Alpha, "numericUpDown_Alpha");
            this.numericUpDown_Alpha.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Alpha.Name = "numericUpDown_Alpha";
            // 
            // numericUpDown_Wind
            // 
            this.numericUpDown_Wind.DecimalPlaces = 2;
            this.numericUpDown_Wind.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Wind, "numericUpDown_Wind");
            this.numericUpDown_Wind.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_Wind.Name = "numericUpDown_Wind";
            // 
            // numericUpDown_Brightness
            // 
            this.numericUpDown_Brightness.DecimalPlaces = 2;
            this.numericUpDown_Brightness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Brightness, "numericUpDown_Brightness");
            this.numericUpDown_Brightness.Name = "numericUpDown_Brightness";
            // 
            // checkBoxX_DropShockWave
            // 
            this.checkBoxX_DropShockWave.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX_DropShockWave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_DropShockWave, "checkBoxX_DropShockWave");
            this.checkBoxX_DropShockWave.Name = "checkBoxX_DropShockWave";
            this.checkBoxX_DropShockWave.TextColor = System.Drawing.Color.Silver;
            // 
            // comboBoxEx_Type
            // 
            this.comboBoxEx_Type.DisplayMember = "Text";
            this.comboBoxEx_Type.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Type.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEx_Type, "comboBoxEx_Type");
            this.comboBoxEx_Type.Name = "comboBoxEx_Type";
            this.comboBoxEx_Type.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.comboBoxEx_Type.Tag = "";
            // 
            // labelX8
            // 
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // slider_SplashAlpha
            // 
            this.slider_SplashAlpha.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_SplashAlpha.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_SplashAlpha.LabelWidth = 1;
            resources.ApplyResources(this.slider_SplashAlpha, "slider_SplashAlpha");
            this.slider_SplashAlpha.Name = "slider_SplashAlpha";
            this.slider_SplashAlpha.TextColor = System.Drawing.Color.Silver;
            this.slider_SplashAlpha.Value = 30;
            // 
            // labelX_SplashAlpha
            // 
            // 
            // 
            // 
            this.labelX_SplashAlpha.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_SplashAlpha.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_SplashAlpha, "labelX_SplashAlpha");
            this.labelX_SplashAlpha.Name = "labelX_SplashAlpha";
            // 
            // numericUpDown_SplashAlpha
            // 
            this.numericUpDown_SplashAlpha.DecimalPlaces = 2;
            this.numericUpDown_SplashAlpha.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_SplashAlpha, "numericUpDown_SplashAlpha");
            this.numericUpDown_SplashAlpha.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SplashAlpha.Name = "numericUpDown_SplashAlpha";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.slider_Bright);
            this.panel1.Controls.Add(this.numericUpDown_Brightness);
            this.panel1.Controls.Add(this.labelX7);
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_Water, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel_NewParameters, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel_OldParameters, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel_Texture, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel_UseMaterial, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_UseNew, 0, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBoxX_Enable);
            this.panel2.Controls.Add(this.checkBoxX_DropShockWave);
            this.panel2.Controls.Add(this.comboBoxEx_Type);
            this.panel2.Controls.Add(this.labelX8);
            this.panel2.Controls.Add(this.checkBoxX_UseNew);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // checkBoxX_Enable
            // 
            this.checkBoxX_Enable.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX_Enable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_Enable, "checkBoxX_Enable");
            this.checkBoxX_Enable.Name = "checkBoxX_Enable";
            this.checkBoxX_Enable.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_UseNew
            // 
            this.checkBoxX_UseNew.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX_UseNew.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_UseNew, "checkBoxX_UseNew");
            this.checkBoxX_UseNew.Name = "checkBoxX_UseNew";
            this.checkBoxX_UseNew.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_UseNew.CheckedChanged += new System.EventHandler(this.checkBoxX_UseNew_CheckedChanged);
            // 
            // groupBox_Water
            // 
            this.groupBox_Water.Controls.Add(this.labelX_RainRippleIntensity);
            this.groupBox_Water.Controls.Add(this.numericUpDown_RainRippleIntensity);
            this.groupBox_Water.Controls.Add(this.slider_RainRippleIntensity);
            this.groupBox_Water.Controls.Add(this.labelX_WaveIntensity);
            this.groupBox_Water.Controls.Add(this.numericUpDown_WaveIntensity);
            this.groupBox_Water.Controls.Add(this.slider_WaveIntensity);
            this.groupBox_Water.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.groupBox_Water, "groupBox_Water");
            this.groupBox_Water.Name = "groupBox_Water";
            this.groupBox_Water.TabStop = false;
            // 
            // labelX_RainRippleIntensity
            // 
            // 
            // 
            // 
            this.labelX_RainRippleIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_RainRippleIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_RainRippleIntensity, "labelX_RainRippleIntensity");
            this.labelX_RainRippleIntensity.Name = "labelX_RainRippleIntensity";
            // 
            // numericUpDown_RainRippleIntensity
            // 
            this.numericUpDown_RainRippleIntensity.DecimalPlaces = 2;
            this.numericUpDown_RainRippleIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_RainRippleIntensity, "numericUpDown_RainRippleIntensity");
            this.numericUpDown_RainRippleIntensity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RainRippleIntensity.Name = "numericUpDown_RainRippleIntensity";
            // 
            // slider_RainRippleIntensity
            // 
            this.slider_RainRippleIntensity.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_RainRippleIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_RainRippleIntensity.LabelWidth = 1;
            resources.ApplyResources(this.slider_RainRippleIntensity, "slider_RainRippleIntensity");
            this.slider_RainRippleIntensity.Name = "slider_RainRippleIntensity";
            this.slider_RainRippleIntensity.TextColor = System.Drawing.Color.Silver;
            this.slider_RainRippleIntensity.Value = 12;
            // 
            // labelX_WaveIntensity
            // 
            // 
            // 
            // 
            this.labelX_WaveIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_WaveIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_WaveIntensity, "labelX_WaveIntensity");
            this.labelX_WaveIntensity.Name = "labelX_WaveIntensity";
            // 
            // numericUpDown_WaveIntensity
            // 
            this.numericUpDown_WaveIntensity.DecimalPlaces = 2;
            this.numericUpDown_WaveIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_WaveIntensity, "numericUpDown_WaveIntensity");
            this.numericUpDown_WaveIntensity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_WaveIntensity.Name = "numericUpDown_WaveIntensity";
            // 
            // slider_WaveIntensity
            // 
            this.slider_WaveIntensity.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_WaveIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_WaveIntensity.LabelWidth = 1;
            resources.ApplyResources(this.slider_WaveIntensity, "slider_WaveIntensity");
            this.slider_WaveIntensity.Name = "slider_WaveIntensity";
            this.slider_WaveIntensity.TextColor = System.Drawing.Color.Silver;
            this.slider_WaveIntensity.Value = 12;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.slider_Speed, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_Speed, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelX2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelX1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.slider_Density, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_Density, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelX3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.slider_Length, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDown_Length, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel_NewParameters
            // 
            resources.ApplyResources(this.tableLayoutPanel_NewParameters, "tableLayoutPanel_NewParameters");
            this.tableLayoutPanel_NewParameters.Controls.Add(this.labelX9, 0, 0);
            this.tableLayoutPanel_NewParameters.Controls.Add(this.numericUpDown_WindScale, 2, 0);
            this.tableLayoutPanel_NewParameters.Controls.Add(this.slider_WindScale, 1, 0);
            this.tableLayoutPanel_NewParameters.Name = "tableLayoutPanel_NewParameters";
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // numericUpDown_WindScale
            // 
            this.numericUpDown_WindScale.DecimalPlaces = 2;
            this.numericUpDown_WindScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_WindScale, "numericUpDown_WindScale");
            this.numericUpDown_WindScale.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown_WindScale.Name = "numericUpDown_WindScale";
            // 
            // slider_WindScale
            // 
            this.slider_WindScale.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_WindScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_WindScale.LabelWidth = 1;
            resources.ApplyResources(this.slider_WindScale, "slider_WindScale");
            this.slider_WindScale.Maximum = 300000;
            this.slider_WindScale.Name = "slider_WindScale";
            this.slider_WindScale.TextColor = System.Drawing.Color.Silver;
            this.slider_WindScale.Value = 11;
            // 
            // tableLayoutPanel_OldParameters
            // 
            resources.ApplyResources(this.tableLayoutPanel_OldParameters, "tableLayoutPanel_OldParameters");
            this.tableLayoutPanel_OldParameters.Controls.Add(this.numericUpDown_Alpha, 2, 2);
            this.tableLayoutPanel_OldParameters.Controls.Add(this.slider_Alpha, 1, 2);
            this.tableLayoutPanel_OldParameters.Controls.Add(this.labelX5, 0, 2);
            this.tableLayoutPanel_OldParameters.Controls.Add(this.labelX4, 0, 0);
            this.tableLayoutPanel_OldParameters.Controls.Add(this.numericUpDown_Wind, 2, 1);
            this.tableLayoutPanel_OldParameters.Controls.Add(this.slider_Width, 1, 0);
            this.tableLayoutPanel_OldParameters.Controls.Add(this.numericUpDown_Width, 2, 0);
            this.tableLayoutPanel_OldParameters.Controls.Add(this.slider_Wind, 1, 1);
            this.tableLayoutPanel_OldParameters.Controls.Add(this.labelX6, 0, 1);
            this.tableLayoutPanel_OldParameters.Name = "tableLayoutPanel_OldParameters";
            // 
            // tableLayoutPanel_Texture
            // 
            resources.ApplyResources(this.tableLayoutPanel_Texture, "tableLayoutPanel_Texture");
            this.tableLayoutPanel_Texture.Controls.Add(this.labelX_Texture, 0, 0);
            this.tableLayoutPanel_Texture.Controls.Add(this.textBoxX_Texture, 1, 0);
            this.tableLayoutPanel_Texture.Controls.Add(this.button_TextureList, 2, 0);
            this.tableLayoutPanel_Texture.Controls.Add(this.button_TextureLocal, 3, 0);
            this.tableLayoutPanel_Texture.Name = "tableLayoutPanel_Texture";
            // 
            // labelX_Texture
            // 
            // 
            // 
            // 
            this.labelX_Texture.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Texture.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_Texture, "labelX_Texture");
            this.labelX_Texture.Name = "labelX_Texture";
            // 
            // textBoxX_Texture
            // 
            this.textBoxX_Texture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            // 
            // 
            // 
            this.textBoxX_Texture.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_Texture.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Texture.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_Texture.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Texture.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_Texture.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Texture.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_Texture.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Texture.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_Texture.Border.Class = "TextBoxBorder";
            this.textBoxX_Texture.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Texture, "textBoxX_Texture");
            this.textBoxX_Texture.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_Texture.Name = "textBoxX_Texture";
            // 
            // button_TextureList
            // 
            this.button_TextureList.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_TextureList, "button_TextureList");
            this.button_TextureList.Name = "button_TextureList";
            this.button_TextureList.UseVisualStyleBackColor = true;
            this.button_TextureList.Click += new System.EventHandler(this.button_TextureList_Click);
            // 
            // button_TextureLocal
            // 
            this.button_TextureLocal.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_TextureLocal, "button_TextureLocal");
            this.button_TextureLocal.Name = "button_TextureLocal";
            this.button_TextureLocal.UseVisualStyleBackColor = true;
            this.button_TextureLocal.Click += new System.EventHandler(this.button_TextureLocal_Click);
            // 
            // tableLayoutPanel_UseMaterial
            // 
            resources.ApplyResources(this.tableLayoutPanel_UseMaterial, "tableLayoutPanel_UseMaterial");
            this.tableLayoutPanel_UseMaterial.Controls.Add(this.checkBoxX_UseMaterial, 0, 0);
            this.tableLayoutPanel_UseMaterial.Controls.Add(this.groupBox_UseMaterial, 0, 1);
            this.tableLayoutPanel_UseMaterial.Name = "tableLayoutPanel_UseMaterial";
            // 
            // checkBoxX_UseMaterial
            // 
            this.checkBoxX_UseMaterial.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX_UseMaterial.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_UseMaterial, "checkBoxX_UseMaterial");
            this.checkBoxX_UseMaterial.Name = "checkBoxX_UseMaterial";
            this.checkBoxX_UseMaterial.TextColor = System.Drawing.Color.Silver;
            // 
            // groupBox_UseMaterial
            // 
            this.groupBox_UseMaterial.Controls.Add(this.labelX_Material);
            this.groupBox_UseMaterial.Controls.Add(this.textBoxX_Material);
            this.groupBox_UseMaterial.Controls.Add(this.button_MaterialPathLocal);
            this.groupBox_UseMaterial.Controls.Add(this.button_MaterialPathList);
            resources.ApplyResources(this.groupBox_UseMaterial, "groupBox_UseMaterial");
            this.groupBox_UseMaterial.Name = "groupBox_UseMaterial";
            this.groupBox_UseMaterial.TabStop = false;
            // 
            // labelX_Material
            // 
            // 
            // 
            // 
            this.labelX_Material.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Material.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_Material, "labelX_Material");
            this.labelX_Material.Name = "labelX_Material";
            // 
            // textBoxX_Material
            // 
            this.textBoxX_Material.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            // 
            // 
            // 
            this.textBoxX_Material.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_Material.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Material.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_Material.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Material.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_Material.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Material.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_Material.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Material.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_Material.Border.Class = "TextBoxBorder";
            this.textBoxX_Material.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Material, "textBoxX_Material");
            this.textBoxX_Material.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_Material.Name = "textBoxX_Material";
            // 
            // button_MaterialPathLocal
            // 
            this.button_MaterialPathLocal.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_MaterialPathLocal, "button_MaterialPathLocal");
            this.button_MaterialPathLocal.Name = "button_MaterialPathLocal";
            this.button_MaterialPathLocal.UseVisualStyleBackColor = true;
            this.button_MaterialPathLocal.Click += new System.EventHandler(this.button_MaterialPathLocal_Click);
            // 
            // button_MaterialPathList
            // 
            this.button_MaterialPathList.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_MaterialPathList, "button_MaterialPathList");
            this.button_MaterialPathList.Name = "button_MaterialPathList";
            this.button_MaterialPathList.UseVisualStyleBackColor = true;
            this.button_MaterialPathList.Click += new System.EventHandler(this.button_MaterialPathList_Click);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.checkBoxX_Splash, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.groupBox_Splash, 0, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // groupBox_Splash
            // 
            this.groupBox_Splash.Controls.Add(this.labelX_SplashScale);
            this.groupBox_Splash.Controls.Add(this.slider_SplashScale);
            this.groupBox_Splash.Controls.Add(this.numericUpDown_SplashScale);
            this.groupBox_Splash.Controls.Add(this.labelX_SplashAlpha);
            this.groupBox_Splash.Controls.Add(this.labelX_SpeedGate);
            this.groupBox_Splash.Controls.Add(this.labelX_DensityGate);
            this.groupBox_Splash.Controls.Add(this.slider_SplashAlpha);
            this.groupBox_Splash.Controls.Add(this.numericUpDown_SplashAlpha);
            this.groupBox_Splash.Controls.Add(this.numericUpDown_DensityGate);
            this.groupBox_Splash.Controls.Add(this.numericUpDown_SpeedGate);
            resources.ApplyResources(this.groupBox_Splash, "groupBox_Splash");
            this.groupBox_Splash.Name = "groupBox_Splash";
            this.groupBox_Splash.TabStop = false;
            // 
            // labelX_SplashScale
            // 
            // 
            // 
            // 
            this.labelX_SplashScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_SplashScale.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_SplashScale, "labelX_SplashScale");
            this.labelX_SplashScale.Name = "labelX_SplashScale";
            // 
            // slider_SplashScale
            // 
            this.slider_SplashScale.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider_SplashScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_SplashScale.LabelWidth = 1;
            resources.ApplyResources(this.slider_SplashScale, "slider_SplashScale");
            this.slider_SplashScale.Name = "slider_SplashScale";
            this.slider_SplashScale.TextColor = System.Drawing.Color.Silver;
            this.slider_SplashScale.Value = 30;
            // 
            // numericUpDown_SplashScale
            // 
            this.numericUpDown_SplashScale.DecimalPlaces = 2;
            this.numericUpDown_SplashScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_SplashScale, "numericUpDown_SplashScale");
            this.numericUpDown_SplashScale.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SplashScale.Name = "numericUpDown_SplashScale";
            // 
            // labelX_SpeedGate
            // 
            // 
            // 
            // 
            this.labelX_SpeedGate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_SpeedGate.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_SpeedGate, "labelX_SpeedGate");
            this.labelX_SpeedGate.Name = "labelX_SpeedGate";
            // 
            // labelX_DensityGate
            // 
            // 
            // 
            // 
            this.labelX_DensityGate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_DensityGate.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_DensityGate, "labelX_DensityGate");
            this.labelX_DensityGate.Name = "labelX_DensityGate";
            // 
            // numericUpDown_DensityGate
            // 
            resources.ApplyResources(this.numericUpDown_DensityGate, "numericUpDown_DensityGate");
            this.numericUpDown_DensityGate.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_DensityGate.Name = "numericUpDown_DensityGate";
            // 
            // numericUpDown_SpeedGate
            // 
            resources.ApplyResources(this.numericUpDown_SpeedGate, "numericUpDown_SpeedGate");
            this.numericUpDown_SpeedGate.Maximum = new decimal(new int[] {
            200000,
            0,
            0,
            0});
            this.numericUpDown_SpeedGate.Minimum = new decimal(new int[] {
            200000,
            0,
            0,
            -2147483648});
            this.numericUpDown_SpeedGate.Name = "numericUpDown_SpeedGate";
            // 
            // groupBox_UseNew
            // 
            this.groupBox_UseNew.Controls.Add(this.listBox_RainTextures);
            this.groupBox_UseNew.Controls.Add(this.labelX_RainColor);
            this.groupBox_UseNew.Controls.Add(this.buttonX_SelectRainTexture);
            this.groupBox_UseNew.Controls.Add(this.button_rainColor);
            resources.ApplyResources(this.groupBox_UseNew, "groupBox_UseNew");
            this.groupBox_UseNew.Name = "groupBox_UseNew";
            this.groupBox_UseNew.TabStop = false;
            // 
            // listBox_RainTextures
            // 
            this.listBox_RainTextures.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.listBox_RainTextures.FormattingEnabled = true;
            resources.ApplyResources(this.listBox_RainTextures, "listBox_RainTextures");
            this.listBox_RainTextures.Name = "listBox_RainTextures";
            // 
            // labelX_RainColor
            // 
            // 
            // 
            // 
            this.labelX_RainColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_RainColor.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_RainColor, "labelX_RainColor");
            this.labelX_RainColor.Name = "labelX_RainColor";
            // 
            // buttonX_SelectRainTexture
            // 
            this.buttonX_SelectRainTexture.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectRainTexture.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonX_SelectRainTexture, "buttonX_SelectRainTexture");
            this.buttonX_SelectRainTexture.Name = "buttonX_SelectRainTexture";
            this.buttonX_SelectRainTexture.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.buttonX_SelectRainTexture.Click += new System.EventHandler(this.buttonX_SelectRainTexture_Click);
            // 
            // button_rainColor
            // 
            this.button_rainColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_rainColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_rainColor, "button_rainColor");
            this.button_rainColor.ForeColor = System.Drawing.Color.Silver;
            this.button_rainColor.Name = "button_rainColor";
            this.button_rainColor.UseVisualStyleBackColor = false;
            this.button_rainColor.Click += new System.EventHandler(this.button_rainColor_Click);
            // 
            // DynamicWeatherForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "DynamicWeatherForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Density)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Brightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SplashAlpha)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox_Water.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RainRippleIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WaveIntensity)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel_NewParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindScale)).EndInit();
            this.tableLayoutPanel_OldParameters.ResumeLayout(false);
            this.tableLayoutPanel_Texture.ResumeLayout(false);
            this.tableLayoutPanel_UseMaterial.ResumeLayout(false);
            this.groupBox_UseMaterial.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.groupBox_Splash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SplashScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DensityGate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpeedGate)).EndInit();
            this.groupBox_UseNew.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Enable;
        private System.Windows.Forms.NumericUpDown numericUpDown_SpeedGate;
        private System.Windows.Forms.NumericUpDown numericUpDown_DensityGate;
        private DevComponents.DotNetBar.LabelX labelX_SpeedGate;
        private DevComponents.DotNetBar.LabelX labelX_DensityGate;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_UseMaterial;
        private DevComponents.DotNetBar.LabelX labelX_Material;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_UseNew;
        private DevComponents.DotNetBar.LabelX labelX_Texture;
        private DevComponents.DotNetBar.LabelX labelX_RainColor;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectRainTexture;
        private System.Windows.Forms.Button button_rainColor;
        private System.Windows.Forms.GroupBox groupBox_Splash;
        private System.Windows.Forms.GroupBox groupBox_UseNew;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Material;
        private System.Windows.Forms.Button button_MaterialPathLocal;
        private System.Windows.Forms.Button button_MaterialPathList;
        private System.Windows.Forms.Button button_TextureLocal;
        private System.Windows.Forms.Button button_TextureList;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Texture;
        private System.Windows.Forms.GroupBox groupBox_UseMaterial;
        private System.Windows.Forms.ListBox listBox_RainTextures;
        private DevComponents.DotNetBar.LabelX labelX_SplashScale;
        private DevComponents.DotNetBar.Controls.Slider slider_SplashScale;
        private System.Windows.Forms.NumericUpDown numericUpDown_SplashScale;
        private System.Windows.Forms.GroupBox groupBox_Water;
        private DevComponents.DotNetBar.LabelX labelX_RainRippleIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RainRippleIntensity;
        private DevComponents.DotNetBar.Controls.Slider slider_RainRippleIntensity;
        private DevComponents.DotNetBar.LabelX labelX_WaveIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_WaveIntensity;
        private DevComponents.DotNetBar.Controls.Slider slider_WaveIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_WindScale;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.Slider slider_WindScale;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_NewParameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_OldParameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Texture;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_UseMaterial;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    }
}
