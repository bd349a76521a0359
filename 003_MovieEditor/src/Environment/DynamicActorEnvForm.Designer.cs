namespace MovieEditor.Environment
{
	partial class DynamicActorEnvForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicActorEnvForm));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.button_BaseColor = new System.Windows.Forms.Button();
            this.numericUpDown_Intensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Radius = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Length = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RadialAttenuationStart = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AxialAttenuationStart = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_EnableCameraLight_Third = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_EnableCameraLight_Second = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_EnableCameraLight_First = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_EnableDirectionalLight = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.comboBox_ActorType = new System.Windows.Forms.ComboBox();
            this.groupBox_ActorLight = new System.Windows.Forms.GroupBox();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_AmbientLightIntensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CommonLightIntensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SkyLightIntensity = new System.Windows.Forms.NumericUpDown();
            this.button_AmbientLightColor = new System.Windows.Forms.Button();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.button_CommonLightColor = new System.Windows.Forms.Button();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.button_SkyLightColor = new System.Windows.Forms.Button();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.groupBox_ActorEnvMap = new System.Windows.Forms.GroupBox();
            this.slider_EnvMapShadowDarkValue = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_EnvMapShadowDarkValue = new System.Windows.Forms.NumericUpDown();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.slider_EnvMapRotationAxisYAngle = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_EnvMapRotationAxisYAngle = new System.Windows.Forms.NumericUpDown();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_EnvProbeMix = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.button_SpecularEnvProbe = new System.Windows.Forms.Button();
            this.button_DiffuseEnvProbe = new System.Windows.Forms.Button();
            this.textBox_SpecularEnvProbe = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_DiffuseEnvProbe = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.slider_EnvMapSaturation = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_EnvMapIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_EnvMapSaturation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EnvMapIntensity = new System.Windows.Forms.NumericUpDown();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX1_SpecularIntensity = new DevComponents.DotNetBar.LabelX();
            this.labelX1_DiffuseIntensity = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_SpecularIntensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DiffuseIntensity = new System.Windows.Forms.NumericUpDown();
            this.button_SpecularColor = new System.Windows.Forms.Button();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.button_DiffuseColor = new System.Windows.Forms.Button();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_LoadActorSpotLightParam = new System.Windows.Forms.Button();
            this.button_SaveActorSpotLightParam = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_LightShapeCutoffSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LightShapeLengthSecond = new System.Windows.Forms.NumericUpDown();
            this.labelX44 = new DevComponents.DotNetBar.LabelX();
            this.labelX45 = new DevComponents.DotNetBar.LabelX();
            this.labelX46 = new DevComponents.DotNetBar.LabelX();
            this.labelX47 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_NearPlaneSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DepthBiasSecond = new System.Windows.Forms.NumericUpDown();
            this.labelX48 = new DevComponents.DotNetBar.LabelX();
            this.comboBox_TextureSizeSecond = new System.Windows.Forms.ComboBox();
            this.labelX49 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_SourceRadiusSecond = new System.Windows.Forms.NumericUpDown();
            this.checkBoxX_ShadowSharpenSecond = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX50 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_ForSceneSecond = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX51 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_ForPlayerSecond = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX52 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_CastOITShadowSecond = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX53 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_DynamicSecond = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX54 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_CastShadowSecond = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX55 = new DevComponents.DotNetBar.LabelX();
            this.labelX56 = new DevComponents.DotNetBar.LabelX();
            this.labelX57 = new DevComponents.DotNetBar.LabelX();
            this.labelX58 = new DevComponents.DotNetBar.LabelX();
            this.labelX59 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_IntensityMaxSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RotationMinSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_IntensityMinSecond = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SpotLightLengthSecond = new System.Windows.Forms.NumericUpDown();
            this.button_BaseColorSecond = new System.Windows.Forms.Button();
            this.labelX60 = new DevComponents.DotNetBar.LabelX();
            this.labelX42 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_EnableSecondLight = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX41 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_EnableFirstLight = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_LightShapeCutoffFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LightShapeLengthFirst = new System.Windows.Forms.NumericUpDown();
            this.labelX37 = new DevComponents.DotNetBar.LabelX();
            this.labelX38 = new DevComponents.DotNetBar.LabelX();
            this.labelX39 = new DevComponents.DotNetBar.LabelX();
            this.labelX40 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_NearPlaneFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DepthBiasFirst = new System.Windows.Forms.NumericUpDown();
            this.labelX36 = new DevComponents.DotNetBar.LabelX();
            this.comboBox_TextureSizeFirst = new System.Windows.Forms.ComboBox();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_SourceRadiusFirst = new System.Windows.Forms.NumericUpDown();
            this.checkBoxX_ShadowSharpenFirst = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_ForSceneFirst = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_ForPlayerFirst = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_CastOITShadowFirst = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_DynamicFirst = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_CastShadowFirst = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_IntensityMaxFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RotationMinFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_IntensityMinFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SpotLightLengthFirst = new System.Windows.Forms.NumericUpDown();
            this.button_BaseColorFirst = new System.Windows.Forms.Button();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Intensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Radius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RadialAttenuationStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AxialAttenuationStart)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_ActorLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AmbientLightIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommonLightIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SkyLightIntensity)).BeginInit();
            this.groupBox_ActorEnvMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapShadowDarkValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapRotationAxisYAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvProbeMix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpecularIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DiffuseIntensity)).BeginInit();
            this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightShapeCutoffSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightShapeLengthSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NearPlaneSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DepthBiasSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SourceRadiusSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IntensityMaxSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotationMinSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IntensityMinSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpotLightLengthSecond)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightShapeCutoffFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightShapeLengthFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NearPlaneFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DepthBiasFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SourceRadiusFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IntensityMaxFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotationMinFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IntensityMinFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpotLightLengthFirst)).BeginInit();
            this.SuspendLayout();
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // checkBoxX_EnableDirectionalLight
            this.checkBoxX_EnableDirectionalLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_EnableDirectionalLight, "checkBoxX_EnableDirectionalLight");
            this.checkBoxX_EnableDirectionalLight.Name = "checkBoxX_EnableDirectionalLight";
            this.checkBoxX_EnableDirectionalLight.TextVisible = false;
            this.checkBoxX_EnableDirectionalLight.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableDirectionalLight_CheckedChanged);
            // labelX2
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // labelX3
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // labelX4
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // labelX5
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // labelX6
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // labelX7
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // button_BaseColor
            resources.ApplyResources(this.button_BaseColor, "button_BaseColor");
            this.button_BaseColor.Name = "button_BaseColor";
            this.button_BaseColor.UseVisualStyleBackColor = true;
            this.button_BaseColor.Click += new System.EventHandler(this.button_BaseColor_Click);
            // numericUpDown_Intensity
            this.numericUpDown_Intensity.DecimalPlaces = 2;
            this.numericUpDown_Intensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_Intensity, "numericUpDown_Intensity");
            this.numericUpDown_Intensity.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown_Intensity.Name = "numericUpDown_Intensity";
            this.numericUpDown_Intensity.ValueChanged += new System.EventHandler(this.numericUpDown_Intensity_ValueChanged);
            // numericUpDown_Radius
            this.numericUpDown_Radius.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Radius, "numericUpDown_Radius");
            this.numericUpDown_Radius.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_Radius.Name = "numericUpDown_Radius";
            this.numericUpDown_Radius.ValueChanged += new System.EventHandler(this.numericUpDown_Radius_ValueChanged);
            // numericUpDown_Length
            this.numericUpDown_Length.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Length, "numericUpDown_Length");
            this.numericUpDown_Length.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_Length.Name = "numericUpDown_Length";
            this.numericUpDown_Length.ValueChanged += new System.EventHandler(this.numericUpDown_Length_ValueChanged);
            // numericUpDown_RadialAttenuationStart
            this.numericUpDown_RadialAttenuationStart.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RadialAttenuationStart, "numericUpDown_RadialAttenuationStart");
            this.numericUpDown_RadialAttenuationStart.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_RadialAttenuationStart.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_RadialAttenuationStart.Name = "numericUpDown_RadialAttenuationStart";
            this.numericUpDown_RadialAttenuationStart.ValueChanged += new System.EventHandler(this.numericUpDown_RadialAttenuationStart_ValueChanged);
            // numericUpDown_AxialAttenuationStart
            this.numericUpDown_AxialAttenuationStart.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_AxialAttenuationStart, "numericUpDown_AxialAttenuationStart");
            this.numericUpDown_AxialAttenuationStart.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_AxialAttenuationStart.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_AxialAttenuationStart.Name = "numericUpDown_AxialAttenuationStart";
            this.numericUpDown_AxialAttenuationStart.ValueChanged += new System.EventHandler(this.numericUpDown_AxialAttenuationStart_ValueChanged);
            // groupBox1
            this.groupBox1.Controls.Add(this.labelX21);
            this.groupBox1.Controls.Add(this.labelX16);
            this.groupBox1.Controls.Add(this.labelX15);
            this.groupBox1.Controls.Add(this.checkBoxX_EnableCameraLight_Third);
            this.groupBox1.Controls.Add(this.checkBoxX_EnableCameraLight_Second);
            this.groupBox1.Controls.Add(this.checkBoxX_EnableCameraLight_First);
            this.groupBox1.Controls.Add(this.checkBoxX_EnableDirectionalLight);
            this.groupBox1.Controls.Add(this.numericUpDown_AxialAttenuationStart);
            this.groupBox1.Controls.Add(this.numericUpDown_RadialAttenuationStart);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.labelX7);
            this.groupBox1.Controls.Add(this.numericUpDown_Length);
            this.groupBox1.Controls.Add(this.labelX6);
            this.groupBox1.Controls.Add(this.button_BaseColor);
            this.groupBox1.Controls.Add(this.numericUpDown_Radius);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.numericUpDown_Intensity);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // labelX21
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX21, "labelX21");
            this.labelX21.Name = "labelX21";
            // labelX16
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX16, "labelX16");
            this.labelX16.Name = "labelX16";
            // labelX15
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX15, "labelX15");
            this.labelX15.Name = "labelX15";
            // checkBoxX_EnableCameraLight_Third
            this.checkBoxX_EnableCameraLight_Third.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_EnableCameraLight_Third, "checkBoxX_EnableCameraLight_Third");
            this.checkBoxX_EnableCameraLight_Third.Name = "checkBoxX_EnableCameraLight_Third";
            this.checkBoxX_EnableCameraLight_Third.TextVisible = false;
            this.checkBoxX_EnableCameraLight_Third.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableCameraLight_Third_CheckedChanged);
            // checkBoxX_EnableCameraLight_Second
            this.checkBoxX_EnableCameraLight_Second.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_EnableCameraLight_Second, "checkBoxX_EnableCameraLight_Second");
            this.checkBoxX_EnableCameraLight_Second.Name = "checkBoxX_EnableCameraLight_Second";
            this.checkBoxX_EnableCameraLight_Second.TextVisible = false;
            this.checkBoxX_EnableCameraLight_Second.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableCameraLight_Second_CheckedChanged);
            // checkBoxX_EnableCameraLight_First
            this.checkBoxX_EnableCameraLight_First.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_EnableCameraLight_First, "checkBoxX_EnableCameraLight_First");
            this.checkBoxX_EnableCameraLight_First.Name = "checkBoxX_EnableCameraLight_First";
            this.checkBoxX_EnableCameraLight_First.TextVisible = false;
            this.checkBoxX_EnableCameraLight_First.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableCameraLight_First_CheckedChanged);
            // labelX8
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // comboBox_ActorType
            this.comboBox_ActorType.FormattingEnabled = true;
            this.comboBox_ActorType.Items.AddRange(new object[] {
            resources.GetString("comboBox_ActorType.Items"),
            resources.GetString("comboBox_ActorType.Items1")});
            resources.ApplyResources(this.comboBox_ActorType, "comboBox_ActorType");
            this.comboBox_ActorType.Name = "comboBox_ActorType";
            this.comboBox_ActorType.SelectedIndexChanged += new System.EventHandler(this.comboBox_ActorType_SelectedIndexChanged);
            // groupBox_ActorLight
            this.groupBox_ActorLight.Controls.Add(this.labelX14);
            this.groupBox_ActorLight.Controls.Add(this.labelX13);
            this.groupBox_ActorLight.Controls.Add(this.labelX9);
            this.groupBox_ActorLight.Controls.Add(this.numericUpDown_AmbientLightIntensity);
            this.groupBox_ActorLight.Controls.Add(this.numericUpDown_CommonLightIntensity);
            this.groupBox_ActorLight.Controls.Add(this.numericUpDown_SkyLightIntensity);
            this.groupBox_ActorLight.Controls.Add(this.button_AmbientLightColor);
            this.groupBox_ActorLight.Controls.Add(this.labelX12);
            this.groupBox_ActorLight.Controls.Add(this.button_CommonLightColor);
            this.groupBox_ActorLight.Controls.Add(this.labelX11);
            this.groupBox_ActorLight.Controls.Add(this.button_SkyLightColor);
            this.groupBox_ActorLight.Controls.Add(this.labelX10);
            this.groupBox_ActorLight.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox_ActorLight, "groupBox_ActorLight");
            this.groupBox_ActorLight.Name = "groupBox_ActorLight";
            this.groupBox_ActorLight.TabStop = false;
            // labelX14
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.Name = "labelX14";
            // labelX13
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            // labelX9
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // numericUpDown_AmbientLightIntensity
            this.numericUpDown_AmbientLightIntensity.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_AmbientLightIntensity, "numericUpDown_AmbientLightIntensity");
            this.numericUpDown_AmbientLightIntensity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_AmbientLightIntensity.Name = "numericUpDown_AmbientLightIntensity";
            this.numericUpDown_AmbientLightIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_AmbientLightIntensity_ValueChanged);
            // numericUpDown_CommonLightIntensity
            this.numericUpDown_CommonLightIntensity.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_CommonLightIntensity, "numericUpDown_CommonLightIntensity");
            this.numericUpDown_CommonLightIntensity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_CommonLightIntensity.Name = "numericUpDown_CommonLightIntensity";
            this.numericUpDown_CommonLightIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_CommonLightIntensity_ValueChanged);
            // numericUpDown_SkyLightIntensity
            this.numericUpDown_SkyLightIntensity.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_SkyLightIntensity, "numericUpDown_SkyLightIntensity");
            this.numericUpDown_SkyLightIntensity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_SkyLightIntensity.Name = "numericUpDown_SkyLightIntensity";
            this.numericUpDown_SkyLightIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_SkyLightIntensity_ValueChanged);
            // button_AmbientLightColor
            resources.ApplyResources(this.button_AmbientLightColor, "button_AmbientLightColor");
            this.button_AmbientLightColor.Name = "button_AmbientLightColor";
            this.button_AmbientLightColor.UseVisualStyleBackColor = true;
            this.button_AmbientLightColor.Click += new System.EventHandler(this.button_AmbientLightColor_Click);
            // labelX12
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.Name = "labelX12";
            // button_CommonLightColor
            resources.ApplyResources(this.button_CommonLightColor, "button_CommonLightColor");
            this.button_CommonLightColor.Name = "button_CommonLightColor";
            this.button_CommonLightColor.UseVisualStyleBackColor = true;
            this.button_CommonLightColor.Click += new System.EventHandler(this.button_CommonLightColor_Click);
            // labelX11
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.Name = "labelX11";
            // button_SkyLightColor
            resources.ApplyResources(this.button_SkyLightColor, "button_SkyLightColor");
            this.button_SkyLightColor.Name = "button_SkyLightColor";
            this.button_SkyLightColor.UseVisualStyleBackColor = true;
            this.button_SkyLightColor.Click += new System.EventHandler(this.button_SkyLightColor_Click);
            // labelX10
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // groupBox_ActorEnvMap
            this.groupBox_ActorEnvMap.Controls.Add(this.slider_EnvMapShadowDarkValue);
            this.groupBox_ActorEnvMap.Controls.Add(this.numericUpDown_EnvMapShadowDarkValue);
            this.groupBox_ActorEnvMap.Controls.Add(this.labelX23);
            this.groupBox_ActorEnvMap.Controls.Add(this.slider_EnvMapRotationAxisYAngle);
            this.groupBox_ActorEnvMap.Controls.Add(this.numericUpDown_EnvMapRotationAxisYAngle);
            this.groupBox_ActorEnvMap.Controls.Add(this.labelX22);
            this.groupBox_ActorEnvMap.Controls.Add(this.numericUpDown_EnvProbeMix);
            this.groupBox_ActorEnvMap.Controls.Add(this.label3);
            this.groupBox_ActorEnvMap.Controls.Add(this.button_SpecularEnvProbe);
            this.groupBox_ActorEnvMap.Controls.Add(this.button_DiffuseEnvProbe);
            this.groupBox_ActorEnvMap.Controls.Add(this.textBox_SpecularEnvProbe);
            this.groupBox_ActorEnvMap.Controls.Add(this.label2);
            this.groupBox_ActorEnvMap.Controls.Add(this.textBox_DiffuseEnvProbe);
            this.groupBox_ActorEnvMap.Controls.Add(this.label1);
            this.groupBox_ActorEnvMap.Controls.Add(this.slider_EnvMapSaturation);
            this.groupBox_ActorEnvMap.Controls.Add(this.slider_EnvMapIntensity);
            this.groupBox_ActorEnvMap.Controls.Add(this.numericUpDown_EnvMapSaturation);
            this.groupBox_ActorEnvMap.Controls.Add(this.numericUpDown_EnvMapIntensity);
            this.groupBox_ActorEnvMap.Controls.Add(this.labelX20);
            this.groupBox_ActorEnvMap.Controls.Add(this.labelX19);
            this.groupBox_ActorEnvMap.Controls.Add(this.labelX1_SpecularIntensity);
            this.groupBox_ActorEnvMap.Controls.Add(this.labelX1_DiffuseIntensity);
            this.groupBox_ActorEnvMap.Controls.Add(this.numericUpDown_SpecularIntensity);
            this.groupBox_ActorEnvMap.Controls.Add(this.numericUpDown_DiffuseIntensity);
            this.groupBox_ActorEnvMap.Controls.Add(this.button_SpecularColor);
            this.groupBox_ActorEnvMap.Controls.Add(this.labelX17);
            this.groupBox_ActorEnvMap.Controls.Add(this.button_DiffuseColor);
            this.groupBox_ActorEnvMap.Controls.Add(this.labelX18);
            this.groupBox_ActorEnvMap.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox_ActorEnvMap, "groupBox_ActorEnvMap");
            this.groupBox_ActorEnvMap.Name = "groupBox_ActorEnvMap";
            this.groupBox_ActorEnvMap.TabStop = false;
            // slider_EnvMapShadowDarkValue
            this.slider_EnvMapShadowDarkValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_EnvMapShadowDarkValue.LabelVisible = false;
            this.slider_EnvMapShadowDarkValue.LabelWidth = 1;
            resources.ApplyResources(this.slider_EnvMapShadowDarkValue, "slider_EnvMapShadowDarkValue");
            this.slider_EnvMapShadowDarkValue.Name = "slider_EnvMapShadowDarkValue";
            this.slider_EnvMapShadowDarkValue.Value = 0;
            this.slider_EnvMapShadowDarkValue.ValueChanged += new System.EventHandler(this.slider_EnvMapShadowDarkValue_ValueChanged);
            // numericUpDown_EnvMapShadowDarkValue
            this.numericUpDown_EnvMapShadowDarkValue.DecimalPlaces = 2;
            this.numericUpDown_EnvMapShadowDarkValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_EnvMapShadowDarkValue, "numericUpDown_EnvMapShadowDarkValue");
            this.numericUpDown_EnvMapShadowDarkValue.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_EnvMapShadowDarkValue.Name = "numericUpDown_EnvMapShadowDarkValue";
            this.numericUpDown_EnvMapShadowDarkValue.ValueChanged += new System.EventHandler(this.numericUpDown_EnvMapShadowDarkValue_ValueChanged);
            // labelX23
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX23, "labelX23");
            this.labelX23.Name = "labelX23";
            // slider_EnvMapRotationAxisYAngle
            this.slider_EnvMapRotationAxisYAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_EnvMapRotationAxisYAngle.LabelVisible = false;
            this.slider_EnvMapRotationAxisYAngle.LabelWidth = 1;
            resources.ApplyResources(this.slider_EnvMapRotationAxisYAngle, "slider_EnvMapRotationAxisYAngle");
            this.slider_EnvMapRotationAxisYAngle.Maximum = 360;
            this.slider_EnvMapRotationAxisYAngle.Name = "slider_EnvMapRotationAxisYAngle";
            this.slider_EnvMapRotationAxisYAngle.Value = 0;
            this.slider_EnvMapRotationAxisYAngle.ValueChanged += new System.EventHandler(this.slider_EnvMapRotationAxisYAngle_ValueChanged);
            // numericUpDown_EnvMapRotationAxisYAngle
            this.numericUpDown_EnvMapRotationAxisYAngle.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_EnvMapRotationAxisYAngle, "numericUpDown_EnvMapRotationAxisYAngle");
            this.numericUpDown_EnvMapRotationAxisYAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_EnvMapRotationAxisYAngle.Name = "numericUpDown_EnvMapRotationAxisYAngle";
            this.numericUpDown_EnvMapRotationAxisYAngle.ValueChanged += new System.EventHandler(this.numericUpDown_EnvMapRotationAxisYAngle_ValueChanged);
            // labelX22
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX22, "labelX22");
            this.labelX22.Name = "labelX22";
            // numericUpDown_EnvProbeMix
            this.numericUpDown_EnvProbeMix.DecimalPlaces = 2;
            this.numericUpDown_EnvProbeMix.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_EnvProbeMix, "numericUpDown_EnvProbeMix");
            this.numericUpDown_EnvProbeMix.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_EnvProbeMix.Name = "numericUpDown_EnvProbeMix";
            this.numericUpDown_EnvProbeMix.ValueChanged += new System.EventHandler(this.numericUpDown_EnvProbeMix_ValueChanged);
            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // button_SpecularEnvProbe
            this.button_SpecularEnvProbe.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_SpecularEnvProbe, "button_SpecularEnvProbe");
            this.button_SpecularEnvProbe.Name = "button_SpecularEnvProbe";
            this.button_SpecularEnvProbe.UseVisualStyleBackColor = true;
            this.button_SpecularEnvProbe.Click += new System.EventHandler(this.button_SpecularEnvProbe_Click);
            // button_DiffuseEnvProbe
            this.button_DiffuseEnvProbe.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_DiffuseEnvProbe, "button_DiffuseEnvProbe");
            this.button_DiffuseEnvProbe.Name = "button_DiffuseEnvProbe";
            this.button_DiffuseEnvProbe.UseVisualStyleBackColor = true;
            this.button_DiffuseEnvProbe.Click += new System.EventHandler(this.button_DiffuseEnvProbe_Click);
            // textBox_SpecularEnvProbe
            resources.ApplyResources(this.textBox_SpecularEnvProbe, "textBox_SpecularEnvProbe");
            this.textBox_SpecularEnvProbe.Name = "textBox_SpecularEnvProbe";
            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // textBox_DiffuseEnvProbe
            resources.ApplyResources(this.textBox_DiffuseEnvProbe, "textBox_DiffuseEnvProbe");
            this.textBox_DiffuseEnvProbe.Name = "textBox_DiffuseEnvProbe";
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // slider_EnvMapSaturation
            this.slider_EnvMapSaturation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_EnvMapSaturation.LabelVisible = false;
            this.slider_EnvMapSaturation.LabelWidth = 1;
            resources.ApplyResources(this.slider_EnvMapSaturation, "slider_EnvMapSaturation");
            this.slider_EnvMapSaturation.Name = "slider_EnvMapSaturation";
            this.slider_EnvMapSaturation.Value = 0;
            this.slider_EnvMapSaturation.ValueChanged += new System.EventHandler(this.slider_EnvMapSaturation_ValueChanged);
            // slider_EnvMapIntensity
            this.slider_EnvMapIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_EnvMapIntensity.LabelVisible = false;
            this.slider_EnvMapIntensity.LabelWidth = 1;
            resources.ApplyResources(this.slider_EnvMapIntensity, "slider_EnvMapIntensity");
            this.slider_EnvMapIntensity.Maximum = 1000;
            this.slider_EnvMapIntensity.Name = "slider_EnvMapIntensity";
            this.slider_EnvMapIntensity.Value = 0;
            this.slider_EnvMapIntensity.ValueChanged += new System.EventHandler(this.slider_EnvMapIntensity_ValueChanged);
            // numericUpDown_EnvMapSaturation
            this.numericUpDown_EnvMapSaturation.DecimalPlaces = 2;
            this.numericUpDown_EnvMapSaturation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_EnvMapSaturation, "numericUpDown_EnvMapSaturation");
            this.numericUpDown_EnvMapSaturation.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_EnvMapSaturation.Name = "numericUpDown_EnvMapSaturation";
            this.numericUpDown_EnvMapSaturation.ValueChanged += new System.EventHandler(this.numericUpDown_EnvMapSaturation_ValueChanged);
            // numericUpDown_EnvMapIntensity
            this.numericUpDown_EnvMapIntensity.DecimalPlaces = 2;
            this.numericUpDown_EnvMapIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_EnvMapIntensity, "numericUpDown_EnvMapIntensity");
            this.numericUpDown_EnvMapIntensity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_EnvMapIntensity.Name = "numericUpDown_EnvMapIntensity";
            this.numericUpDown_EnvMapIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_EnvMapIntensity_ValueChanged);
            // labelX20
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX20, "labelX20");
            this.labelX20.Name = "labelX20";
            // labelX19
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX19, "labelX19");
            this.labelX19.Name = "labelX19";
            // labelX1_SpecularIntensity
            this.labelX1_SpecularIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1_SpecularIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1_SpecularIntensity, "labelX1_SpecularIntensity");
            this.labelX1_SpecularIntensity.Name = "labelX1_SpecularIntensity";
            // labelX1_DiffuseIntensity
            this.labelX1_DiffuseIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1_DiffuseIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1_DiffuseIntensity, "labelX1_DiffuseIntensity");
            this.labelX1_DiffuseIntensity.Name = "labelX1_DiffuseIntensity";
            // numericUpDown_SpecularIntensity
            this.numericUpDown_SpecularIntensity.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_SpecularIntensity, "numericUpDown_SpecularIntensity");
            this.numericUpDown_SpecularIntensity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_SpecularIntensity.Name = "numericUpDown_SpecularIntensity";
            this.numericUpDown_SpecularIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_SpecularIntensity_ValueChanged);
            // numericUpDown_DiffuseIntensity
            this.numericUpDown_DiffuseIntensity.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_DiffuseIntensity, "numericUpDown_DiffuseIntensity");
            this.numericUpDown_DiffuseIntensity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_DiffuseIntensity.Name = "numericUpDown_DiffuseIntensity";
            this.numericUpDown_DiffuseIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_DiffuseIntensity_ValueChanged);
            // button_SpecularColor
            resources.ApplyResources(this.button_SpecularColor, "button_SpecularColor");
            this.button_SpecularColor.Name = "button_SpecularColor";
            this.button_SpecularColor.UseVisualStyleBackColor = true;
            this.button_SpecularColor.Click += new System.EventHandler(this.button_SpecularColor_Click);
            // labelX17
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX17, "labelX17");
            this.labelX17.Name = "labelX17";
            // button_DiffuseColor
            resources.ApplyResources(this.button_DiffuseColor, "button_DiffuseColor");
            this.button_DiffuseColor.Name = "button_DiffuseColor";
            this.button_DiffuseColor.UseVisualStyleBackColor = true;
            this.button_DiffuseColor.Click += new System.EventHandler(this.button_DiffuseColor_Click);
            // labelX18
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX18, "labelX18");
            this.labelX18.Name = "labelX18";
            // panel1
            resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox_ActorEnvMap);
            this.panel1.Controls.Add(this.labelX8);
            this.panel1.Controls.Add(this.groupBox_ActorLight);
            this.panel1.Controls.Add(this.comboBox_ActorType);
            this.panel1.Name = "panel1";
            // groupBox2
            this.groupBox2.Controls.Add(this.button_LoadActorSpotLightParam);
            this.groupBox2.Controls.Add(this.button_SaveActorSpotLightParam);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.labelX42);
            this.groupBox2.Controls.Add(this.checkBoxX_EnableSecondLight);
            this.groupBox2.Controls.Add(this.labelX41);
            this.groupBox2.Controls.Add(this.checkBoxX_EnableFirstLight);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // button_LoadActorSpotLightParam
            this.button_LoadActorSpotLightParam.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_LoadActorSpotLightParam, "button_LoadActorSpotLightParam");
            this.button_LoadActorSpotLightParam.Name = "button_LoadActorSpotLightParam";
            this.button_LoadActorSpotLightParam.UseVisualStyleBackColor = true;
            this.button_LoadActorSpotLightParam.Click += new System.EventHandler(this.button_LoadActorSpotLightParam_Click);
            // button_SaveActorSpotLightParam
            this.button_SaveActorSpotLightParam.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_SaveActorSpotLightParam, "button_SaveActorSpotLightParam");
            this.button_SaveActorSpotLightParam.Name = "button_SaveActorSpotLightParam";
            this.button_SaveActorSpotLightParam.UseVisualStyleBackColor = true;
            this.button_SaveActorSpotLightParam.Click += new System.EventHandler(this.button_SaveActorSpotLightParam_Click);
            // groupBox4
            this.groupBox4.Controls.Add(this.numericUpDown_LightShapeCutoffSecond);
            this.groupBox4.Controls.Add(this.numericUpDown_LightShapeLengthSecond);
            this.groupBox4.Controls.Add(this.labelX44);
            this.groupBox4.Controls.Add(this.labelX45);
            this.groupBox4.Controls.Add(this.labelX46);
            this.groupBox4.Controls.Add(this.labelX47);
            this.groupBox4.Controls.Add(this.numericUpDown_NearPlaneSecond);
            this.groupBox4.Controls.Add(this.numericUpDown_DepthBiasSecond);
            this.groupBox4.Controls.Add(this.labelX48);
            this.groupBox4.Controls.Add(this.comboBox_TextureSizeSecond);
            this.groupBox4.Controls.Add(this.labelX49);
            this.groupBox4.Controls.Add(this.numericUpDown_SourceRadiusSecond);
            this.groupBox4.Controls.Add(this.checkBoxX_ShadowSharpenSecond);
            this.groupBox4.Controls.Add(this.labelX50);
            this.groupBox4.Controls.Add(this.checkBoxX_ForSceneSecond);
            this.groupBox4.Controls.Add(this.labelX51);
            this.groupBox4.Controls.Add(this.checkBoxX_ForPlayerSecond);
            this.groupBox4.Controls.Add(this.labelX52);
            this.groupBox4.Controls.Add(this.checkBoxX_CastOITShadowSecond);
            this.groupBox4.Controls.Add(this.labelX53);
            this.groupBox4.Controls.Add(this.checkBoxX_DynamicSecond);
            this.groupBox4.Controls.Add(this.labelX54);
            this.groupBox4.Controls.Add(this.checkBoxX_CastShadowSecond);
            this.groupBox4.Controls.Add(this.labelX55);
            this.groupBox4.Controls.Add(this.labelX56);
            this.groupBox4.Controls.Add(this.labelX57);
            this.groupBox4.Controls.Add(this.labelX58);
            this.groupBox4.Controls.Add(this.labelX59);
            this.groupBox4.Controls.Add(this.numericUpDown_IntensityMaxSecond);
            this.groupBox4.Controls.Add(this.numericUpDown_RotationMinSecond);
            this.groupBox4.Controls.Add(this.numericUpDown_IntensityMinSecond);
            this.groupBox4.Controls.Add(this.numericUpDown_SpotLightLengthSecond);
            this.groupBox4.Controls.Add(this.button_BaseColorSecond);
            this.groupBox4.Controls.Add(this.labelX60);
            this.groupBox4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // numericUpDown_LightShapeCutoffSecond
            this.numericUpDown_LightShapeCutoffSecond.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_LightShapeCutoffSecond, "numericUpDown_LightShapeCutoffSecond");
            this.numericUpDown_LightShapeCutoffSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_LightShapeCutoffSecond.Name = "numericUpDown_LightShapeCutoffSecond";
            this.numericUpDown_LightShapeCutoffSecond.ValueChanged += new System.EventHandler(this.numericUpDown_LightShapeCutoffSecond_ValueChanged);
            // numericUpDown_LightShapeLengthSecond
            this.numericUpDown_LightShapeLengthSecond.Cursor = System.Windows.Forms.Cursors.Default;
            this.numericUpDown_LightShapeLengthSecond.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_LightShapeLengthSecond, "numericUpDown_LightShapeLengthSecond");
            this.numericUpDown_LightShapeLengthSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_LightShapeLengthSecond.Name = "numericUpDown_LightShapeLengthSecond";
            this.numericUpDown_LightShapeLengthSecond.ValueChanged += new System.EventHandler(this.numericUpDown_LightShapeLengthSecond_ValueChanged);
            // labelX44
            this.labelX44.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX44.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX44, "labelX44");
            this.labelX44.Name = "labelX44";
            // labelX45
            this.labelX45.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX45.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX45, "labelX45");
            this.labelX45.Name = "labelX45";
            // labelX46
            this.labelX46.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX46.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX46, "labelX46");
            this.labelX46.Name = "labelX46";
            // labelX47
            this.labelX47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX47.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX47, "labelX47");
            this.labelX47.Name = "labelX47";
            // numericUpDown_NearPlaneSecond
            this.numericUpDown_NearPlaneSecond.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_NearPlaneSecond, "numericUpDown_NearPlaneSecond");
            this.numericUpDown_NearPlaneSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_NearPlaneSecond.Name = "numericUpDown_NearPlaneSecond";
            this.numericUpDown_NearPlaneSecond.ValueChanged += new System.EventHandler(this.numericUpDown_NearPlaneSecond_ValueChanged);
            // numericUpDown_DepthBiasSecond
            this.numericUpDown_DepthBiasSecond.DecimalPlaces = 2;
            this.numericUpDown_DepthBiasSecond.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_DepthBiasSecond, "numericUpDown_DepthBiasSecond");
            this.numericUpDown_DepthBiasSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_DepthBiasSecond.Name = "numericUpDown_DepthBiasSecond";
            this.numericUpDown_DepthBiasSecond.ValueChanged += new System.EventHandler(this.numericUpDown_DepthBiasSecond_ValueChanged);
            // labelX48
            this.labelX48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX48.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX48, "labelX48");
            this.labelX48.Name = "labelX48";
            // comboBox_TextureSizeSecond
            this.comboBox_TextureSizeSecond.FormattingEnabled = true;
            this.comboBox_TextureSizeSecond.Items.AddRange(new object[] {
            resources.GetString("comboBox_TextureSizeSecond.Items"),
            resources.GetString("comboBox_TextureSizeSecond.Items1"),
            resources.GetString("comboBox_TextureSizeSecond.Items2"),
            resources.GetString("comboBox_TextureSizeSecond.Items3"),
            resources.GetString("comboBox_TextureSizeSecond.Items4"),
            resources.GetString("comboBox_TextureSizeSecond.Items5")});
            resources.ApplyResources(this.comboBox_TextureSizeSecond, "comboBox_TextureSizeSecond");
            this.comboBox_TextureSizeSecond.Name = "comboBox_TextureSizeSecond";
            this.comboBox_TextureSizeSecond.SelectedIndexChanged += new System.EventHandler(this.comboBox_TextureSizeSecond_SelectedIndexChanged);
            // labelX49
            this.labelX49.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX49.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX49, "labelX49");
            this.labelX49.Name = "labelX49";
            // numericUpDown_SourceRadiusSecond
            this.numericUpDown_SourceRadiusSecond.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_SourceRadiusSecond, "numericUpDown_SourceRadiusSecond");
            this.numericUpDown_SourceRadiusSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_SourceRadiusSecond.Name = "numericUpDown_SourceRadiusSecond";
            this.numericUpDown_SourceRadiusSecond.ValueChanged += new System.EventHandler(this.numericUpDown_SourceRadiusSecond_ValueChanged);
            // checkBoxX_ShadowSharpenSecond
            this.checkBoxX_ShadowSharpenSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_ShadowSharpenSecond, "checkBoxX_ShadowSharpenSecond");
            this.checkBoxX_ShadowSharpenSecond.Name = "checkBoxX_ShadowSharpenSecond";
            this.checkBoxX_ShadowSharpenSecond.TextVisible = false;
            this.checkBoxX_ShadowSharpenSecond.CheckedChanged += new System.EventHandler(this.checkBoxX_ShadowSharpenSecond_CheckedChanged);
            // labelX50
            this.labelX50.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX50.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX50, "labelX50");
            this.labelX50.Name = "labelX50";
            // checkBoxX_ForSceneSecond
            this.checkBoxX_ForSceneSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_ForSceneSecond, "checkBoxX_ForSceneSecond");
            this.checkBoxX_ForSceneSecond.Name = "checkBoxX_ForSceneSecond";
            this.checkBoxX_ForSceneSecond.TextVisible = false;
            this.checkBoxX_ForSceneSecond.CheckedChanged += new System.EventHandler(this.checkBoxX_ForSceneSecond_CheckedChanged);
            // labelX51
            this.labelX51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX51.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX51, "labelX51");
            this.labelX51.Name = "labelX51";
            // checkBoxX_ForPlayerSecond
            this.checkBoxX_ForPlayerSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_ForPlayerSecond, "checkBoxX_ForPlayerSecond");
            this.checkBoxX_ForPlayerSecond.Name = "checkBoxX_ForPlayerSecond";
            this.checkBoxX_ForPlayerSecond.TextVisible = false;
            this.checkBoxX_ForPlayerSecond.CheckedChanged += new System.EventHandler(this.checkBoxX_ForPlayerSecond_CheckedChanged);
            // labelX52
            this.labelX52.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX52.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX52, "labelX52");
            this.labelX52.Name = "labelX52";
            // checkBoxX_CastOITShadowSecond
            this.checkBoxX_CastOITShadowSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_CastOITShadowSecond, "checkBoxX_CastOITShadowSecond");
            this.checkBoxX_CastOITShadowSecond.Name = "checkBoxX_CastOITShadowSecond";
            this.checkBoxX_CastOITShadowSecond.TextVisible = false;
            this.checkBoxX_CastOITShadowSecond.CheckedChanged += new System.EventHandler(this.checkBoxX_CastOITShadowSecond_CheckedChanged);
            // labelX53
            this.labelX53.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX53.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX53, "labelX53");
            this.labelX53.Name = "labelX53";
            // checkBoxX_DynamicSecond
            this.checkBoxX_DynamicSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_DynamicSecond, "checkBoxX_DynamicSecond");
            this.checkBoxX_DynamicSecond.Name = "checkBoxX_DynamicSecond";
            this.checkBoxX_DynamicSecond.TextVisible = false;
            this.checkBoxX_DynamicSecond.CheckedChanged += new System.EventHandler(this.checkBoxX_DynamicSecond_CheckedChanged);
            // labelX54
            this.labelX54.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX54.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX54, "labelX54");
            this.labelX54.Name = "labelX54";
            // checkBoxX_CastShadowSecond
            this.checkBoxX_CastShadowSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_CastShadowSecond, "checkBoxX_CastShadowSecond");
            this.checkBoxX_CastShadowSecond.Name = "checkBoxX_CastShadowSecond";
            this.checkBoxX_CastShadowSecond.TextVisible = false;
            this.checkBoxX_CastShadowSecond.CheckedChanged += new System.EventHandler(this.checkBoxX_CastShadowSecond_CheckedChanged);
            // labelX55
            this.labelX55.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX55.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX55, "labelX55");
            this.labelX55.Name = "labelX55";
            // labelX56
            this.labelX56.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX56.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX56, "labelX56");
            this.labelX56.Name = "labelX56";
            // labelX57
            this.labelX57.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX57.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX57, "labelX57");
            this.labelX57.Name = "labelX57";
            // labelX58
            this.labelX58.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX58.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX58, "labelX58");
            this.labelX58.Name = "labelX58";
            // labelX59
            this.labelX59.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX59.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX59, "labelX59");
            this.labelX59.Name = "labelX59";
            // numericUpDown_IntensityMaxSecond
            this.numericUpDown_IntensityMaxSecond.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_IntensityMaxSecond, "numericUpDown_IntensityMaxSecond");
            this.numericUpDown_IntensityMaxSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_IntensityMaxSecond.Name = "numericUpDown_IntensityMaxSecond";
            this.numericUpDown_IntensityMaxSecond.ValueChanged += new System.EventHandler(this.numericUpDown_IntensityMaxSecond_ValueChanged);
            // numericUpDown_RotationMinSecond
            this.numericUpDown_RotationMinSecond.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RotationMinSecond, "numericUpDown_RotationMinSecond");
            this.numericUpDown_RotationMinSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_RotationMinSecond.Name = "numericUpDown_RotationMinSecond";
            this.numericUpDown_RotationMinSecond.ValueChanged += new System.EventHandler(this.numericUpDown_RotationMinSecond_ValueChanged);
            // numericUpDown_IntensityMinSecond
            this.numericUpDown_IntensityMinSecond.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_IntensityMinSecond, "numericUpDown_IntensityMinSecond");
            this.numericUpDown_IntensityMinSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_IntensityMinSecond.Name = "numericUpDown_IntensityMinSecond";
            this.numericUpDown_IntensityMinSecond.ValueChanged += new System.EventHandler(this.numericUpDown_IntensityMinSecond_ValueChanged);
            // numericUpDown_SpotLightLengthSecond
            this.numericUpDown_SpotLightLengthSecond.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_SpotLightLengthSecond, "numericUpDown_SpotLightLengthSecond");
            this.numericUpDown_SpotLightLengthSecond.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_SpotLightLengthSecond.Name = "numericUpDown_SpotLightLengthSecond";
            this.numericUpDown_SpotLightLengthSecond.ValueChanged += new System.EventHandler(this.numericUpDown_SpotLightLengthSecond_ValueChanged);
            // button_BaseColorSecond
            resources.ApplyResources(this.button_BaseColorSecond, "button_BaseColorSecond");
            this.button_BaseColorSecond.Name = "button_BaseColorSecond";
            this.button_BaseColorSecond.ForeColor = System.Drawing.Color.Silver;
            this.button_BaseColorSecond.UseVisualStyleBackColor = true;
            this.button_BaseColorSecond.Click += new System.EventHandler(this.button_BaseColorSecond_Click);
            // labelX60
            this.labelX60.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX60.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX60, "labelX60");
            this.labelX60.Name = "labelX60";
            // labelX42
            this.labelX42.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX42.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX42, "labelX42");
            this.labelX42.Name = "labelX42";
            // checkBoxX_EnableSecondLight
            this.checkBoxX_EnableSecondLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_EnableSecondLight, "checkBoxX_EnableSecondLight");
            this.checkBoxX_EnableSecondLight.Name = "checkBoxX_EnableSecondLight";
            this.checkBoxX_EnableSecondLight.TextVisible = false;
            this.checkBoxX_EnableSecondLight.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableSecondLight_CheckedChanged);
            // labelX41
            this.labelX41.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX41.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX41, "labelX41");
            this.labelX41.Name = "labelX41";
            // checkBoxX_EnableFirstLight
            this.checkBoxX_EnableFirstLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_EnableFirstLight, "checkBoxX_EnableFirstLight");
            this.checkBoxX_EnableFirstLight.Name = "checkBoxX_EnableFirstLight";
            this.checkBoxX_EnableFirstLight.TextVisible = false;
            this.checkBoxX_EnableFirstLight.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableFirstLight_CheckedChanged);
            // groupBox3
            this.groupBox3.Controls.Add(this.numericUpDown_LightShapeCutoffFirst);
            this.groupBox3.Controls.Add(this.numericUpDown_LightShapeLengthFirst);
            this.groupBox3.Controls.Add(this.labelX37);
            this.groupBox3.Controls.Add(this.labelX38);
            this.groupBox3.Controls.Add(this.labelX39);
            this.groupBox3.Controls.Add(this.labelX40);
            this.groupBox3.Controls.Add(this.numericUpDown_NearPlaneFirst);
            this.groupBox3.Controls.Add(this.numericUpDown_DepthBiasFirst);
            this.groupBox3.Controls.Add(this.labelX36);
            this.groupBox3.Controls.Add(this.comboBox_TextureSizeFirst);
            this.groupBox3.Controls.Add(this.labelX35);
            this.groupBox3.Controls.Add(this.numericUpDown_SourceRadiusFirst);
            this.groupBox3.Controls.Add(this.checkBoxX_ShadowSharpenFirst);
            this.groupBox3.Controls.Add(this.labelX34);
            this.groupBox3.Controls.Add(this.checkBoxX_ForSceneFirst);
            this.groupBox3.Controls.Add(this.labelX33);
            this.groupBox3.Controls.Add(this.checkBoxX_ForPlayerFirst);
            this.groupBox3.Controls.Add(this.labelX32);
            this.groupBox3.Controls.Add(this.checkBoxX_CastOITShadowFirst);
            this.groupBox3.Controls.Add(this.labelX31);
            this.groupBox3.Controls.Add(this.checkBoxX_DynamicFirst);
            this.groupBox3.Controls.Add(this.labelX30);
            this.groupBox3.Controls.Add(this.checkBoxX_CastShadowFirst);
            this.groupBox3.Controls.Add(this.labelX29);
            this.groupBox3.Controls.Add(this.labelX28);
            this.groupBox3.Controls.Add(this.labelX27);
            this.groupBox3.Controls.Add(this.labelX26);
            this.groupBox3.Controls.Add(this.labelX25);
            this.groupBox3.Controls.Add(this.numericUpDown_IntensityMaxFirst);
            this.groupBox3.Controls.Add(this.numericUpDown_RotationMinFirst);
            this.groupBox3.Controls.Add(this.numericUpDown_IntensityMinFirst);
            this.groupBox3.Controls.Add(this.numericUpDown_SpotLightLengthFirst);
            this.groupBox3.Controls.Add(this.button_BaseColorFirst);
            this.groupBox3.Controls.Add(this.labelX24);
            this.groupBox3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // numericUpDown_LightShapeCutoffFirst
            this.numericUpDown_LightShapeCutoffFirst.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_LightShapeCutoffFirst, "numericUpDown_LightShapeCutoffFirst");
            this.numericUpDown_LightShapeCutoffFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_LightShapeCutoffFirst.Name = "numericUpDown_LightShapeCutoffFirst";
            this.numericUpDown_LightShapeCutoffFirst.ValueChanged += new System.EventHandler(this.numericUpDown_LightShapeCutoffFirst_ValueChanged);
            // numericUpDown_LightShapeLengthFirst
            this.numericUpDown_LightShapeLengthFirst.Cursor = System.Windows.Forms.Cursors.Default;
            this.numericUpDown_LightShapeLengthFirst.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_LightShapeLengthFirst, "numericUpDown_LightShapeLengthFirst");
            this.numericUpDown_LightShapeLengthFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_LightShapeLengthFirst.Name = "numericUpDown_LightShapeLengthFirst";
            this.numericUpDown_LightShapeLengthFirst.ValueChanged += new System.EventHandler(this.numericUpDown_LightShapeLengthFirst_ValueChanged);
            // labelX37
            this.labelX37.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX37.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX37, "labelX37");
            this.labelX37.Name = "labelX37";
            // labelX38
            this.labelX38.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX38.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX38, "labelX38");
            this.labelX38.Name = "labelX38";
            // labelX39
            this.labelX39.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX39.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX39, "labelX39");
            this.labelX39.Name = "labelX39";
            // labelX40
            this.labelX40.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX40.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX40, "labelX40");
            this.labelX40.Name = "labelX40";
            // numericUpDown_NearPlaneFirst
            this.numericUpDown_NearPlaneFirst.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_NearPlaneFirst, "numericUpDown_NearPlaneFirst");
            this.numericUpDown_NearPlaneFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_NearPlaneFirst.Name = "numericUpDown_NearPlaneFirst";
            this.numericUpDown_NearPlaneFirst.ValueChanged += new System.EventHandler(this.numericUpDown_NearPlaneFirst_ValueChanged);
            // numericUpDown_DepthBiasFirst
            this.numericUpDown_DepthBiasFirst.DecimalPlaces = 2;
            this.numericUpDown_DepthBiasFirst.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_DepthBiasFirst, "numericUpDown_DepthBiasFirst");
            this.numericUpDown_DepthBiasFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_DepthBiasFirst.Name = "numericUpDown_DepthBiasFirst";
            this.numericUpDown_DepthBiasFirst.ValueChanged += new System.EventHandler(this.numericUpDown_DepthBiasFirst_ValueChanged);
            // labelX36
            this.labelX36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX36.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX36, "labelX36");
            this.labelX36.Name = "labelX36";
            // comboBox_TextureSizeFirst
            this.comboBox_TextureSizeFirst.FormattingEnabled = true;
            this.comboBox_TextureSizeFirst.Items.AddRange(new object[] {
            resources.GetString("comboBox_TextureSizeFirst.Items"),
            resources.GetString("comboBox_TextureSizeFirst.Items1"),
            resources.GetString("comboBox_TextureSizeFirst.Items2"),
            resources.GetString("comboBox_TextureSizeFirst.Items3"),
            resources.GetString("comboBox_TextureSizeFirst.Items4"),
            resources.GetString("comboBox_TextureSizeFirst.Items5")});
            resources.ApplyResources(this.comboBox_TextureSizeFirst, "comboBox_TextureSizeFirst");
            this.comboBox_TextureSizeFirst.Name = "comboBox_TextureSizeFirst";
            this.comboBox_TextureSizeFirst.SelectedIndexChanged += new System.EventHandler(this.comboBox_TextureSizeFirst_SelectedIndexChanged);
            // labelX35
            this.labelX35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX35.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX35, "labelX35");
            this.labelX35.Name = "labelX35";
            // numericUpDown_SourceRadiusFirst
            this.numericUpDown_SourceRadiusFirst.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_SourceRadiusFirst, "numericUpDown_SourceRadiusFirst");
            this.numericUpDown_SourceRadiusFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_SourceRadiusFirst.Name = "numericUpDown_SourceRadiusFirst";
            this.numericUpDown_SourceRadiusFirst.ValueChanged += new System.EventHandler(this.numericUpDown_SourceRadiusFirst_ValueChanged);
            // checkBoxX_ShadowSharpenFirst
            this.checkBoxX_ShadowSharpenFirst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_ShadowSharpenFirst, "checkBoxX_ShadowSharpenFirst");
            this.checkBoxX_ShadowSharpenFirst.Name = "checkBoxX_ShadowSharpenFirst";
            this.checkBoxX_ShadowSharpenFirst.TextVisible = false;
            this.checkBoxX_ShadowSharpenFirst.CheckedChanged += new System.EventHandler(this.checkBoxX_ShadowSharpenFirst_CheckedChanged);
            // labelX34
            this.labelX34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX34.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX34, "labelX34");
            this.labelX34.Name = "labelX34";
            // checkBoxX_ForSceneFirst
            this.checkBoxX_ForSceneFirst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_ForSceneFirst, "checkBoxX_ForSceneFirst");
            this.checkBoxX_ForSceneFirst.Name = "checkBoxX_ForSceneFirst";
            this.checkBoxX_ForSceneFirst.TextVisible = false;
            this.checkBoxX_ForSceneFirst.CheckedChanged += new System.EventHandler(this.checkBoxX_ForSceneFirst_CheckedChanged);
            // labelX33
            this.labelX33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX33.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX33, "labelX33");
            this.labelX33.Name = "labelX33";
            // checkBoxX_ForPlayerFirst
            this.checkBoxX_ForPlayerFirst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_ForPlayerFirst, "checkBoxX_ForPlayerFirst");
            this.checkBoxX_ForPlayerFirst.Name = "checkBoxX_ForPlayerFirst";
            this.checkBoxX_ForPlayerFirst.TextVisible = false;
            this.checkBoxX_ForPlayerFirst.CheckedChanged += new System.EventHandler(this.checkBoxX_ForPlayerFirst_CheckedChanged);
            // labelX32
            this.labelX32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX32.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX32, "labelX32");
            this.labelX32.Name = "labelX32";
            // checkBoxX_CastOITShadowFirst
            this.checkBoxX_CastOITShadowFirst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_CastOITShadowFirst, "checkBoxX_CastOITShadowFirst");
            this.checkBoxX_CastOITShadowFirst.Name = "checkBoxX_CastOITShadowFirst";
            this.checkBoxX_CastOITShadowFirst.TextVisible = false;
            this.checkBoxX_CastOITShadowFirst.CheckedChanged += new System.EventHandler(this.checkBoxX_CastOITShadowFirst_CheckedChanged);
            // labelX31
            this.labelX31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX31.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX31, "labelX31");
            this.labelX31.Name = "labelX31";
            // checkBoxX_DynamicFirst
            this.checkBoxX_DynamicFirst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_DynamicFirst, "checkBoxX_DynamicFirst");
            this.checkBoxX_DynamicFirst.Name = "checkBoxX_DynamicFirst";
            this.checkBoxX_DynamicFirst.TextVisible = false;
            this.checkBoxX_DynamicFirst.CheckedChanged += new System.EventHandler(this.checkBoxX_DynamicFirst_CheckedChanged);
            // labelX30
            this.labelX30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX30.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX30, "labelX30");
            this.labelX30.Name = "labelX30";
            // checkBoxX_CastShadowFirst
            this.checkBoxX_CastShadowFirst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_CastShadowFirst, "checkBoxX_CastShadowFirst");
            this.checkBoxX_CastShadowFirst.Name = "checkBoxX_CastShadowFirst";
            this.checkBoxX_CastShadowFirst.TextVisible = false;
            this.checkBoxX_CastShadowFirst.CheckedChanged += new System.EventHandler(this.checkBoxX_CastShadowFirst_CheckedChanged);
            // labelX29
            this.labelX29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX29.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX29, "labelX29");
            this.labelX29.Name = "labelX29";
            // labelX28
            this.labelX28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX28.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX28, "labelX28");
            this.labelX28.Name = "labelX28";
            // labelX27
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX27.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX27, "labelX27");
            this.labelX27.Name = "labelX27";
            // labelX26
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX26.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX26, "labelX26");
            this.labelX26.Name = "labelX26";
            // labelX25
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX25, "labelX25");
            this.labelX25.Name = "labelX25";
            // numericUpDown_IntensityMaxFirst
            this.numericUpDown_IntensityMaxFirst.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_IntensityMaxFirst, "numericUpDown_IntensityMaxFirst");
            this.numericUpDown_IntensityMaxFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_IntensityMaxFirst.Name = "numericUpDown_IntensityMaxFirst";
            this.numericUpDown_IntensityMaxFirst.ValueChanged += new System.EventHandler(this.numericUpDown_IntensityMaxFirst_ValueChanged);
            // numericUpDown_RotationMinFirst
            this.numericUpDown_RotationMinFirst.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_RotationMinFirst, "numericUpDown_RotationMinFirst");
            this.numericUpDown_RotationMinFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_RotationMinFirst.Name = "numericUpDown_RotationMinFirst";
            this.numericUpDown_RotationMinFirst.ValueChanged += new System.EventHandler(this.numericUpDown_RotationMinFirst_ValueChanged);
            // numericUpDown_IntensityMinFirst
            this.numericUpDown_IntensityMinFirst.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_IntensityMinFirst, "numericUpDown_IntensityMinFirst");
            this.numericUpDown_IntensityMinFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_IntensityMinFirst.Name = "numericUpDown_IntensityMinFirst";
            this.numericUpDown_IntensityMinFirst.ValueChanged += new System.EventHandler(this.numericUpDown_IntensityMinFirst_ValueChanged);
            // numericUpDown_SpotLightLengthFirst
            this.numericUpDown_SpotLightLengthFirst.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_SpotLightLengthFirst, "numericUpDown_SpotLightLengthFirst");
            this.numericUpDown_SpotLightLengthFirst.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_SpotLightLengthFirst.Name = "numericUpDown_SpotLightLengthFirst";
            this.numericUpDown_SpotLightLengthFirst.ValueChanged += new System.EventHandler(this.numericUpDown_SpotLightLengthFirst_ValueChanged);
            // button_BaseColorFirst
            resources.ApplyResources(this.button_BaseColorFirst, "button_BaseColorFirst");
            this.button_BaseColorFirst.Name = "button_BaseColorFirst";
            this.button_BaseColorFirst.ForeColor = System.Drawing.Color.Silver;
            this.button_BaseColorFirst.UseVisualStyleBackColor = true;
            this.button_BaseColorFirst.Click += new System.EventHandler(this.button_BaseColorFirst_Click);
            // labelX24
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX24, "labelX24");
            this.labelX24.Name = "labelX24";
			// DynamicActorEnvForm
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "DynamicActorEnvForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Intensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Radius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RadialAttenuationStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AxialAttenuationStart)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox_ActorLight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AmbientLightIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommonLightIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SkyLightIntensity)).EndInit();
            this.groupBox_ActorEnvMap.ResumeLayout(false);
            this.groupBox_ActorEnvMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapShadowDarkValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapRotationAxisYAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvProbeMix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpecularIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DiffuseIntensity)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightShapeCutoffSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightShapeLengthSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NearPlaneSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DepthBiasSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SourceRadiusSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IntensityMaxSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotationMinSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IntensityMinSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpotLightLengthSecond)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightShapeCutoffFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LightShapeLengthFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NearPlaneFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DepthBiasFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SourceRadiusFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IntensityMaxFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotationMinFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IntensityMinFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpotLightLengthFirst)).EndInit();
            this.ResumeLayout(false);
		}

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableDirectionalLight;
        private System.Windows.Forms.Button button_BaseColor;
        private System.Windows.Forms.NumericUpDown numericUpDown_Intensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_Radius;
        private System.Windows.Forms.NumericUpDown numericUpDown_Length;
        private System.Windows.Forms.NumericUpDown numericUpDown_RadialAttenuationStart;
        private System.Windows.Forms.NumericUpDown numericUpDown_AxialAttenuationStart;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.ComboBox comboBox_ActorType;
        private System.Windows.Forms.GroupBox groupBox_ActorLight;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX9;
        private System.Windows.Forms.NumericUpDown numericUpDown_AmbientLightIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_CommonLightIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_SkyLightIntensity;
        private System.Windows.Forms.Button button_AmbientLightColor;
        private DevComponents.DotNetBar.LabelX labelX12;
        private System.Windows.Forms.Button button_CommonLightColor;
        private DevComponents.DotNetBar.LabelX labelX11;
        private System.Windows.Forms.Button button_SkyLightColor;
        private DevComponents.DotNetBar.LabelX labelX10;
        private System.Windows.Forms.GroupBox groupBox_ActorEnvMap;
        private DevComponents.DotNetBar.Controls.Slider slider_EnvMapShadowDarkValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvMapShadowDarkValue;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.Controls.Slider slider_EnvMapRotationAxisYAngle;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvMapRotationAxisYAngle;
        private DevComponents.DotNetBar.LabelX labelX22;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvProbeMix;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_SpecularEnvProbe;
        private System.Windows.Forms.Button button_DiffuseEnvProbe;
        private System.Windows.Forms.TextBox textBox_SpecularEnvProbe;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_DiffuseEnvProbe;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.Slider slider_EnvMapSaturation;
        private DevComponents.DotNetBar.Controls.Slider slider_EnvMapIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvMapSaturation;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvMapIntensity;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX1_SpecularIntensity;
        private DevComponents.DotNetBar.LabelX labelX1_DiffuseIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_SpecularIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_DiffuseIntensity;
        private System.Windows.Forms.Button button_SpecularColor;
        private DevComponents.DotNetBar.LabelX labelX17;
        private System.Windows.Forms.Button button_DiffuseColor;
        private DevComponents.DotNetBar.LabelX labelX18;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableCameraLight_Third;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableCameraLight_Second;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableCameraLight_First;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevComponents.DotNetBar.LabelX labelX42;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableSecondLight;
        private DevComponents.DotNetBar.LabelX labelX41;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableFirstLight;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_BaseColorSecond;
        private DevComponents.DotNetBar.LabelX labelX60;
        private System.Windows.Forms.NumericUpDown numericUpDown_IntensityMaxSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_RotationMinSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_IntensityMinSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_SpotLightLengthSecond;
        private DevComponents.DotNetBar.LabelX labelX50;
        private DevComponents.DotNetBar.LabelX labelX51;
        private DevComponents.DotNetBar.LabelX labelX52;
        private DevComponents.DotNetBar.LabelX labelX53;
        private DevComponents.DotNetBar.LabelX labelX54;
        private DevComponents.DotNetBar.LabelX labelX55;
        private DevComponents.DotNetBar.LabelX labelX56;
        private DevComponents.DotNetBar.LabelX labelX57;
        private DevComponents.DotNetBar.LabelX labelX58;
        private DevComponents.DotNetBar.LabelX labelX59;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShadowSharpenSecond;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ForSceneSecond;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ForPlayerSecond;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CastOITShadowSecond;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DynamicSecond;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CastShadowSecond;
        private DevComponents.DotNetBar.LabelX labelX48;
        private System.Windows.Forms.ComboBox comboBox_TextureSizeSecond;
        private DevComponents.DotNetBar.LabelX labelX49;
        private System.Windows.Forms.NumericUpDown numericUpDown_SourceRadiusSecond;
        private DevComponents.DotNetBar.LabelX labelX46;
        private DevComponents.DotNetBar.LabelX labelX47;
        private System.Windows.Forms.NumericUpDown numericUpDown_NearPlaneSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_DepthBiasSecond;
        private DevComponents.DotNetBar.LabelX labelX44;
        private DevComponents.DotNetBar.LabelX labelX45;
        private System.Windows.Forms.NumericUpDown numericUpDown_LightShapeCutoffSecond;
        private System.Windows.Forms.NumericUpDown numericUpDown_LightShapeLengthSecond;
        private DevComponents.DotNetBar.LabelX labelX37;
        private DevComponents.DotNetBar.LabelX labelX38;
        private DevComponents.DotNetBar.LabelX labelX39;
        private DevComponents.DotNetBar.LabelX labelX40;
        private System.Windows.Forms.NumericUpDown numericUpDown_NearPlaneFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_DepthBiasFirst;
        private DevComponents.DotNetBar.LabelX labelX36;
        private System.Windows.Forms.ComboBox comboBox_TextureSizeFirst;
        private DevComponents.DotNetBar.LabelX labelX35;
        private System.Windows.Forms.NumericUpDown numericUpDown_SourceRadiusFirst;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShadowSharpenFirst;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ForSceneFirst;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ForPlayerFirst;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CastOITShadowFirst;
        private DevComponents.DotNetBar.LabelX labelX31;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DynamicFirst;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CastShadowFirst;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.LabelX labelX28;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX labelX25;
        private System.Windows.Forms.NumericUpDown numericUpDown_IntensityMaxFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_RotationMinFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_IntensityMinFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_SpotLightLengthFirst;
        private System.Windows.Forms.Button button_BaseColorFirst;
        private DevComponents.DotNetBar.LabelX labelX24;
        private System.Windows.Forms.Button button_LoadActorSpotLightParam;
        private System.Windows.Forms.Button button_SaveActorSpotLightParam;
	}
}
