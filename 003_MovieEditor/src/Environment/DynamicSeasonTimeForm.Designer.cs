using System.Resources;
using DevComponents.DotNetBar;

namespace MovieEditor.Environment
{
    partial class DynamicSeasonTimeForm : DevComponents.DotNetBar.Office2007Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicSeasonTimeForm));
            this.slider_SeasonTime = new DevComponents.DotNetBar.Controls.Slider();
            this.labelSeasonTime = new System.Windows.Forms.Label();
            this.groupPanel_Wind = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableGust1 = new System.Windows.Forms.CheckBox();
            this.labelX_WindDir = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Altitude = new System.Windows.Forms.NumericUpDown();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.slider_Altitude = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_Horizon = new System.Windows.Forms.NumericUpDown();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.slider_Horizon = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_ClothingWind = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_WindStrength = new System.Windows.Forms.NumericUpDown();
            this.labelX_ClothingWindAdaption = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.slider_WindStrength = new DevComponents.DotNetBar.Controls.Slider();
            this.checkBox_EnableWind = new System.Windows.Forms.CheckBox();
            this.groupPanel_Gusting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBox_EnableRandomLifeTime = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GustingWindBlendTime = new System.Windows.Forms.NumericUpDown();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_GustingWindSpaceTime = new System.Windows.Forms.NumericUpDown();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_GustingWindLifeTime = new System.Windows.Forms.NumericUpDown();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.checkBox_EnableGust = new System.Windows.Forms.CheckBox();
            this.groupPanel_RandomWind = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.numericUpDown_WindDirDisturbFreq = new System.Windows.Forms.NumericUpDown();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_WindDirDisturb = new System.Windows.Forms.NumericUpDown();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_WindStrengthDisturbFreq = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX_WindStrengthDisturbRatio = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_WindStrengthDisturbRatio = new System.Windows.Forms.NumericUpDown();
            this.checkBox_EnableRandomWind = new System.Windows.Forms.CheckBox();
            this.groupPanel_Season = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBox_EnableSeason = new System.Windows.Forms.CheckBox();
            this.slider_SeasonIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.label_SeasonIntensity = new System.Windows.Forms.Label();
            this.numericUpDown_SeasonTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SeasonIntensity = new System.Windows.Forms.NumericUpDown();
            this.groupPanel_Wind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Altitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Horizon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ClothingWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindStrength)).BeginInit();
            this.groupPanel_Gusting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GustingWindBlendTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GustingWindSpaceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GustingWindLifeTime)).BeginInit();
            this.groupPanel_RandomWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindDirDisturbFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindDirDisturb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindStrengthDisturbFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindStrengthDisturbRatio)).BeginInit();
            this.groupPanel_Season.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SeasonTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SeasonIntensity)).BeginInit();
            this.SuspendLayout();
            // slider_SeasonTime
            this.slider_SeasonTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_SeasonTime.LabelVisible = false;
            this.slider_SeasonTime.LabelWidth = 1;
            resources.ApplyResources(this.slider_SeasonTime, "slider_SeasonTime");
            this.slider_SeasonTime.Name = "slider_SeasonTime";
            this.slider_SeasonTime.Value = 0;
            this.slider_SeasonTime.ValueChanged += new System.EventHandler(this.sliderSeasonTime_ValueChanged);
            // labelSeasonTime
            resources.ApplyResources(this.labelSeasonTime, "labelSeasonTime");
            this.labelSeasonTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelSeasonTime.ForeColor = System.Drawing.SystemColors.Control;
            this.labelSeasonTime.Name = "labelSeasonTime";
            // groupPanel_Wind
            this.groupPanel_Wind.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_Wind.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_Wind.Controls.Add(this.checkBox1);
            this.groupPanel_Wind.Controls.Add(this.checkBox_EnableGust1);
            this.groupPanel_Wind.Controls.Add(this.labelX_WindDir);
            this.groupPanel_Wind.Controls.Add(this.labelX10);
            this.groupPanel_Wind.Controls.Add(this.numericUpDown_Altitude);
            this.groupPanel_Wind.Controls.Add(this.labelX9);
            this.groupPanel_Wind.Controls.Add(this.slider_Altitude);
            this.groupPanel_Wind.Controls.Add(this.numericUpDown_Horizon);
            this.groupPanel_Wind.Controls.Add(this.labelX8);
            this.groupPanel_Wind.Controls.Add(this.slider_Horizon);
            this.groupPanel_Wind.Controls.Add(this.numericUpDown_ClothingWind);
            this.groupPanel_Wind.Controls.Add(this.numericUpDown_WindStrength);
            this.groupPanel_Wind.Controls.Add(this.labelX_ClothingWindAdaption);
            this.groupPanel_Wind.Controls.Add(this.labelX7);
            this.groupPanel_Wind.Controls.Add(this.slider_WindStrength);
            this.groupPanel_Wind.Controls.Add(this.checkBox_EnableWind);
            this.groupPanel_Wind.Controls.Add(this.groupPanel_Gusting);
            this.groupPanel_Wind.Controls.Add(this.groupPanel_RandomWind);
            this.groupPanel_Wind.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel_Wind.DrawTitleBox = false;
            resources.ApplyResources(this.groupPanel_Wind, "groupPanel_Wind");
            this.groupPanel_Wind.Name = "groupPanel_Wind";
            this.groupPanel_Wind.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Wind.Style.BackColorGradientAngle = 90;
            this.groupPanel_Wind.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Wind.Style.BorderBottomWidth = 1;
            this.groupPanel_Wind.Style.BorderColor = System.Drawing.Color.Silver;
            this.groupPanel_Wind.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Wind.Style.BorderLeftWidth = 1;
            this.groupPanel_Wind.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Wind.Style.BorderRightWidth = 1;
            this.groupPanel_Wind.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Wind.Style.BorderTopWidth = 1;
            this.groupPanel_Wind.Style.CornerDiameter = 4;
            this.groupPanel_Wind.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_Wind.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_Wind.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_Wind.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_Wind.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel_Wind.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // checkBox1
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.ForeColor = System.Drawing.Color.Silver;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // checkBox_EnableGust1
            resources.ApplyResources(this.checkBox_EnableGust1, "checkBox_EnableGust1");
            this.checkBox_EnableGust1.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableGust1.Name = "checkBox_EnableGust1";
            this.checkBox_EnableGust1.UseVisualStyleBackColor = true;
            this.checkBox_EnableGust1.CheckedChanged += new System.EventHandler(this.checkBox_EnableGust1_CheckedChanged);
            // labelX_WindDir
            this.labelX_WindDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_WindDir.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_WindDir, "labelX_WindDir");
            this.labelX_WindDir.Name = "labelX_WindDir";
            // labelX10
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // numericUpDown_Altitude
            this.numericUpDown_Altitude.DecimalPlaces = 2;
            this.numericUpDown_Altitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_Altitude, "numericUpDown_Altitude");
            this.numericUpDown_Altitude.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_Altitude.Name = "numericUpDown_Altitude";
            this.numericUpDown_Altitude.ValueChanged += new System.EventHandler(this.numericUpDown_Altitude_ValueChanged);
            // labelX9
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // slider_Altitude
            this.slider_Altitude.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Altitude.LabelVisible = false;
            resources.ApplyResources(this.slider_Altitude, "slider_Altitude");
            this.slider_Altitude.Maximum = 18000;
            this.slider_Altitude.Name = "slider_Altitude";
            this.slider_Altitude.Value = 0;
            this.slider_Altitude.ValueChanged += new System.EventHandler(this.slider_Altitude_ValueChanged);
            // numericUpDown_Horizon
            this.numericUpDown_Horizon.DecimalPlaces = 2;
            this.numericUpDown_Horizon.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_Horizon, "numericUpDown_Horizon");
            this.numericUpDown_Horizon.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_Horizon.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDown_Horizon.Name = "numericUpDown_Horizon";
            this.numericUpDown_Horizon.ValueChanged += new System.EventHandler(this.numericUpDown_Horizon_ValueChanged);
            // labelX8
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // slider_Horizon
            this.slider_Horizon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Horizon.LabelVisible = false;
            resources.ApplyResources(this.slider_Horizon, "slider_Horizon");
            this.slider_Horizon.Maximum = 18000;
            this.slider_Horizon.Minimum = -18000;
            this.slider_Horizon.Name = "slider_Horizon";
            this.slider_Horizon.Value = 0;
            this.slider_Horizon.ValueChanged += new System.EventHandler(this.slider_Horizon_ValueChanged);
            // numericUpDown_ClothingWind
            this.numericUpDown_ClothingWind.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_ClothingWind, "numericUpDown_ClothingWind");
            this.numericUpDown_ClothingWind.Name = "numericUpDown_ClothingWind";
            this.numericUpDown_ClothingWind.ValueChanged += new System.EventHandler(this.numericUpDown_ClothingWind_ValueChanged);
            // numericUpDown_WindStrength
            this.numericUpDown_WindStrength.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_WindStrength, "numericUpDown_WindStrength");
            this.numericUpDown_WindStrength.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_WindStrength.Name = "numericUpDown_WindStrength";
            this.numericUpDown_WindStrength.ValueChanged += new System.EventHandler(this.numericUpDown_WindStrength_ValueChanged);
            // labelX_ClothingWindAdaption
            this.labelX_ClothingWindAdaption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_ClothingWindAdaption.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_ClothingWindAdaption, "labelX_ClothingWindAdaption");
            this.labelX_ClothingWindAdaption.Name = "labelX_ClothingWindAdaption";
            // labelX7
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // slider_WindStrength
            this.slider_WindStrength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_WindStrength.LabelVisible = false;
            resources.ApplyResources(this.slider_WindStrength, "slider_WindStrength");
            this.slider_WindStrength.Name = "slider_WindStrength";
            this.slider_WindStrength.Value = 0;
            this.slider_WindStrength.ValueChanged += new System.EventHandler(this.slider_WindStrength_ValueChanged);
            // checkBox_EnableWind
            resources.ApplyResources(this.checkBox_EnableWind, "checkBox_EnableWind");
            this.checkBox_EnableWind.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableWind.Name = "checkBox_EnableWind";
            this.checkBox_EnableWind.UseVisualStyleBackColor = true;
            this.checkBox_EnableWind.CheckedChanged += new System.EventHandler(this.checkBox_EnableWind_CheckedChanged);
            // groupPanel_Gusting
            this.groupPanel_Gusting.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_Gusting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_Gusting.Controls.Add(this.checkBox_EnableRandomLifeTime);
            this.groupPanel_Gusting.Controls.Add(this.numericUpDown_GustingWindBlendTime);
            this.groupPanel_Gusting.Controls.Add(this.labelX6);
            this.groupPanel_Gusting.Controls.Add(this.numericUpDown_GustingWindSpaceTime);
            this.groupPanel_Gusting.Controls.Add(this.labelX5);
            this.groupPanel_Gusting.Controls.Add(this.numericUpDown_GustingWindLifeTime);
            this.groupPanel_Gusting.Controls.Add(this.labelX4);
            this.groupPanel_Gusting.Controls.Add(this.checkBox_EnableGust);
            this.groupPanel_Gusting.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel_Gusting.DrawTitleBox = false;
            resources.ApplyResources(this.groupPanel_Gusting, "groupPanel_Gusting");
            this.groupPanel_Gusting.Name = "groupPanel_Gusting";
            this.groupPanel_Gusting.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Gusting.Style.BackColorGradientAngle = 90;
            this.groupPanel_Gusting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Gusting.Style.BorderBottomWidth = 1;
            this.groupPanel_Gusting.Style.BorderColor = System.Drawing.Color.Silver;
            this.groupPanel_Gusting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Gusting.Style.BorderLeftWidth = 1;
            this.groupPanel_Gusting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Gusting.Style.BorderRightWidth = 1;
            this.groupPanel_Gusting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Gusting.Style.BorderTopWidth = 1;
            this.groupPanel_Gusting.Style.CornerDiameter = 4;
            this.groupPanel_Gusting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_Gusting.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_Gusting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_Gusting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel_Gusting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // checkBox_EnableRandomLifeTime
            resources.ApplyResources(this.checkBox_EnableRandomLifeTime, "checkBox_EnableRandomLifeTime");
            this.checkBox_EnableRandomLifeTime.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableRandomLifeTime.Name = "checkBox_EnableRandomLifeTime";
            this.checkBox_EnableRandomLifeTime.UseVisualStyleBackColor = true;
            this.checkBox_EnableRandomLifeTime.CheckedChanged += new System.EventHandler(this.checkBox_EnableRandomLifeTime_CheckedChanged);
            // numericUpDown_GustingWindBlendTime
            this.numericUpDown_GustingWindBlendTime.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_GustingWindBlendTime, "numericUpDown_GustingWindBlendTime");
            this.numericUpDown_GustingWindBlendTime.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_GustingWindBlendTime.Name = "numericUpDown_GustingWindBlendTime";
            this.numericUpDown_GustingWindBlendTime.ValueChanged += new System.EventHandler(this.numericUpDown_GustingWindBlendTime_ValueChanged);
            // labelX6
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // numericUpDown_GustingWindSpaceTime
            this.numericUpDown_GustingWindSpaceTime.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_GustingWindSpaceTime, "numericUpDown_GustingWindSpaceTime");
            this.numericUpDown_GustingWindSpaceTime.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_GustingWindSpaceTime.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GustingWindSpaceTime.Name = "numericUpDown_GustingWindSpaceTime";
            this.numericUpDown_GustingWindSpaceTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GustingWindSpaceTime.ValueChanged += new System.EventHandler(this.numericUpDown_GustingWindSpaceTime_ValueChanged);
            // labelX5
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // numericUpDown_GustingWindLifeTime
            this.numericUpDown_GustingWindLifeTime.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_GustingWindLifeTime, "numericUpDown_GustingWindLifeTime");
            this.numericUpDown_GustingWindLifeTime.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_GustingWindLifeTime.Name = "numericUpDown_GustingWindLifeTime";
            this.numericUpDown_GustingWindLifeTime.ValueChanged += new System.EventHandler(this.numericUpDown_GustingWindLifeTime_ValueChanged);
            // labelX4
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // checkBox_EnableGust
            resources.ApplyResources(this.checkBox_EnableGust, "checkBox_EnableGust");
            this.checkBox_EnableGust.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableGust.Name = "checkBox_EnableGust";
            this.checkBox_EnableGust.UseVisualStyleBackColor = true;
            this.checkBox_EnableGust.CheckedChanged += new System.EventHandler(this.checkBox_EnableGust_CheckedChanged);
            // groupPanel_RandomWind
            this.groupPanel_RandomWind.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_RandomWind.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_RandomWind.Controls.Add(this.numericUpDown_WindDirDisturbFreq);
            this.groupPanel_RandomWind.Controls.Add(this.labelX3);
            this.groupPanel_RandomWind.Controls.Add(this.numericUpDown_WindDirDisturb);
            this.groupPanel_RandomWind.Controls.Add(this.labelX1);
            this.groupPanel_RandomWind.Controls.Add(this.numericUpDown_WindStrengthDisturbFreq);
            this.groupPanel_RandomWind.Controls.Add(this.labelX2);
            this.groupPanel_RandomWind.Controls.Add(this.labelX_WindStrengthDisturbRatio);
            this.groupPanel_RandomWind.Controls.Add(this.numericUpDown_WindStrengthDisturbRatio);
            this.groupPanel_RandomWind.Controls.Add(this.checkBox_EnableRandomWind);
            this.groupPanel_RandomWind.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel_RandomWind.DrawTitleBox = false;
            resources.ApplyResources(this.groupPanel_RandomWind, "groupPanel_RandomWind");
            this.groupPanel_RandomWind.Name = "groupPanel_RandomWind";
            this.groupPanel_RandomWind.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_RandomWind.Style.BackColorGradientAngle = 90;
            this.groupPanel_RandomWind.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_RandomWind.Style.BorderBottomWidth = 1;
            this.groupPanel_RandomWind.Style.BorderColor = System.Drawing.Color.Silver;
            this.groupPanel_RandomWind.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_RandomWind.Style.BorderLeftWidth = 1;
            this.groupPanel_RandomWind.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_RandomWind.Style.BorderRightWidth = 1;
            this.groupPanel_RandomWind.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_RandomWind.Style.BorderTopWidth = 1;
            this.groupPanel_RandomWind.Style.CornerDiameter = 4;
            this.groupPanel_RandomWind.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_RandomWind.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_RandomWind.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_RandomWind.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel_RandomWind.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // numericUpDown_WindDirDisturbFreq
            this.numericUpDown_WindDirDisturbFreq.DecimalPlaces = 2;
            this.numericUpDown_WindDirDisturbFreq.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_WindDirDisturbFreq, "numericUpDown_WindDirDisturbFreq");
            this.numericUpDown_WindDirDisturbFreq.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_WindDirDisturbFreq.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_WindDirDisturbFreq.Name = "numericUpDown_WindDirDisturbFreq";
            this.numericUpDown_WindDirDisturbFreq.ValueChanged += new System.EventHandler(this.numericUpDown_WindDirDisturbFreq_ValueChanged);
            // labelX3
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // numericUpDown_WindDirDisturb
            this.numericUpDown_WindDirDisturb.DecimalPlaces = 2;
            this.numericUpDown_WindDirDisturb.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_WindDirDisturb, "numericUpDown_WindDirDisturb");
            this.numericUpDown_WindDirDisturb.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_WindDirDisturb.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_WindDirDisturb.Name = "numericUpDown_WindDirDisturb";
            this.numericUpDown_WindDirDisturb.ValueChanged += new System.EventHandler(this.numericUpDown_WindDirDisturb_ValueChanged);
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // numericUpDown_WindStrengthDisturbFreq
            this.numericUpDown_WindStrengthDisturbFreq.DecimalPlaces = 2;
            this.numericUpDown_WindStrengthDisturbFreq.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_WindStrengthDisturbFreq, "numericUpDown_WindStrengthDisturbFreq");
            this.numericUpDown_WindStrengthDisturbFreq.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_WindStrengthDisturbFreq.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_WindStrengthDisturbFreq.Name = "numericUpDown_WindStrengthDisturbFreq";
            this.numericUpDown_WindStrengthDisturbFreq.ValueChanged += new System.EventHandler(this.numericUpDown_WindStrengthDisturbFreq_ValueChanged);
            // labelX2
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // labelX_WindStrengthDisturbRatio
            this.labelX_WindStrengthDisturbRatio.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_WindStrengthDisturbRatio.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_WindStrengthDisturbRatio, "labelX_WindStrengthDisturbRatio");
            this.labelX_WindStrengthDisturbRatio.Name = "labelX_WindStrengthDisturbRatio";
            // numericUpDown_WindStrengthDisturbRatio
            this.numericUpDown_WindStrengthDisturbRatio.DecimalPlaces = 2;
            this.numericUpDown_WindStrengthDisturbRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_WindStrengthDisturbRatio, "numericUpDown_WindStrengthDisturbRatio");
            this.numericUpDown_WindStrengthDisturbRatio.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_WindStrengthDisturbRatio.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_WindStrengthDisturbRatio.Name = "numericUpDown_WindStrengthDisturbRatio";
            this.numericUpDown_WindStrengthDisturbRatio.ValueChanged += new System.EventHandler(this.numericUpDown_WindStrengthDisturbRatio_ValueChanged);
            // checkBox_EnableRandomWind
            resources.ApplyResources(this.checkBox_EnableRandomWind, "checkBox_EnableRandomWind");
            this.checkBox_EnableRandomWind.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableRandomWind.Name = "checkBox_EnableRandomWind";
            this.checkBox_EnableRandomWind.UseVisualStyleBackColor = true;
            this.checkBox_EnableRandomWind.CheckedChanged += new System.EventHandler(this.checkBox_EnableRandomWind_CheckedChanged);
            // groupPanel_Season
            this.groupPanel_Season.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_Season.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_Season.Controls.Add(this.checkBox_EnableSeason);
            this.groupPanel_Season.Controls.Add(this.label_SeasonIntensity);
            this.groupPanel_Season.Controls.Add(this.slider_SeasonIntensity);
            this.groupPanel_Season.Controls.Add(this.labelSeasonTime);
            this.groupPanel_Season.Controls.Add(this.slider_SeasonTime);
            this.groupPanel_Season.Controls.Add(this.numericUpDown_SeasonIntensity);
            this.groupPanel_Season.Controls.Add(this.numericUpDown_SeasonTime);
            this.groupPanel_Season.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanel_Season, "groupPanel_Season");
            this.groupPanel_Season.Name = "groupPanel_Season";
            this.groupPanel_Season.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Season.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Season.Style.BackColorGradientAngle = 90;
            this.groupPanel_Season.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Season.Style.BorderBottomWidth = 1;
            this.groupPanel_Season.Style.BorderColor = System.Drawing.Color.Silver;
            this.groupPanel_Season.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Season.Style.BorderLeftWidth = 1;
            this.groupPanel_Season.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Season.Style.BorderRightWidth = 1;
            this.groupPanel_Season.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Season.Style.BorderTopWidth = 1;
            this.groupPanel_Season.Style.CornerDiameter = 4;
            this.groupPanel_Season.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_Season.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_Season.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_Season.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_Season.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel_Season.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // checkBox_EnableSeason
            resources.ApplyResources(this.checkBox_EnableSeason, "checkBox_EnableSeason");
            this.checkBox_EnableSeason.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableSeason.Name = "checkBox_EnableSeason";
            this.checkBox_EnableSeason.UseVisualStyleBackColor = true;
            this.checkBox_EnableSeason.CheckedChanged += new System.EventHandler(this.checkBox_EnableSeason_CheckedChanged);
            // slider_SeasonIntensity
            this.slider_SeasonIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_SeasonIntensity.LabelVisible = false;
            this.slider_SeasonIntensity.LabelWidth = 1;
            resources.ApplyResources(this.slider_SeasonIntensity, "slider_SeasonIntensity");
            this.slider_SeasonIntensity.Name = "slider_SeasonIntensity";
            this.slider_SeasonIntensity.Value = 0;
            this.slider_SeasonIntensity.ValueChanged += new System.EventHandler(this.slider_SeasonIntensity_ValueChanged);
            // label_SeasonIntensity
            resources.ApplyResources(this.label_SeasonIntensity, "label_SeasonIntensity");
            this.label_SeasonIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.label_SeasonIntensity.ForeColor = System.Drawing.SystemColors.Control;
            this.label_SeasonIntensity.Name = "label_SeasonIntensity";
            // numericUpDown_SeasonTime
            this.numericUpDown_SeasonTime.DecimalPlaces = 2;
            this.numericUpDown_SeasonTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_SeasonTime, "numericUpDown_SeasonTime");
            this.numericUpDown_SeasonTime.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SeasonTime.Name = "numericUpDown_SeasonTime";
            this.numericUpDown_SeasonTime.ValueChanged += new System.EventHandler(this.numericUpDown_SeasonTime_ValueChanged);
            // numericUpDown_SeasonIntensity
            this.numericUpDown_SeasonIntensity.DecimalPlaces = 2;
            this.numericUpDown_SeasonIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_SeasonIntensity, "numericUpDown_SeasonIntensity");
            this.numericUpDown_SeasonIntensity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SeasonIntensity.Name = "numericUpDown_SeasonIntensity";
            this.numericUpDown_SeasonIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_SeasonIntensity_ValueChanged);
            // DynamicSeasonTimeForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.groupPanel_Season);
            this.Controls.Add(this.groupPanel_Wind);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "DynamicSeasonTimeForm";
            this.ShowIcon = false;
            this.groupPanel_Wind.ResumeLayout(false);
            this.groupPanel_Wind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Altitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Horizon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ClothingWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindStrength)).EndInit();
            this.groupPanel_Gusting.ResumeLayout(false);
            this.groupPanel_Gusting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GustingWindBlendTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GustingWindSpaceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GustingWindLifeTime)).EndInit();
            this.groupPanel_RandomWind.ResumeLayout(false);
            this.groupPanel_RandomWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindDirDisturbFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindDirDisturb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindStrengthDisturbFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WindStrengthDisturbRatio)).EndInit();
            this.groupPanel_Season.ResumeLayout(false);
            this.groupPanel_Season.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SeasonTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SeasonIntensity)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevComponents.DotNetBar.Controls.Slider slider_SeasonTime;
        private System.Windows.Forms.Label labelSeasonTime;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_Wind;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_RandomWind;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_Gusting;
        private System.Windows.Forms.CheckBox checkBox_EnableRandomWind;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX_WindStrengthDisturbRatio;
        private System.Windows.Forms.NumericUpDown numericUpDown_WindStrengthDisturbRatio;
        private System.Windows.Forms.NumericUpDown numericUpDown_WindStrengthDisturbFreq;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown numericUpDown_WindDirDisturb;
        private System.Windows.Forms.NumericUpDown numericUpDown_WindDirDisturbFreq;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.CheckBox checkBox_EnableGust;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.NumericUpDown numericUpDown_GustingWindLifeTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GustingWindBlendTime;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.NumericUpDown numericUpDown_GustingWindSpaceTime;
        private System.Windows.Forms.CheckBox checkBox_EnableWind;
        private System.Windows.Forms.NumericUpDown numericUpDown_Horizon;
		private DevComponents.DotNetBar.LabelX labelX8;
		private DevComponents.DotNetBar.Controls.Slider slider_Horizon;
        private System.Windows.Forms.NumericUpDown numericUpDown_WindStrength;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.Controls.Slider slider_WindStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_Altitude;
		private DevComponents.DotNetBar.LabelX labelX9;
		private DevComponents.DotNetBar.Controls.Slider slider_Altitude;
		private DevComponents.DotNetBar.LabelX labelX_WindDir;
		private DevComponents.DotNetBar.LabelX labelX10;
        private System.Windows.Forms.CheckBox checkBox_EnableGust1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox_EnableRandomLifeTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_ClothingWind;
        private DevComponents.DotNetBar.LabelX labelX_ClothingWindAdaption;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_Season;
        private System.Windows.Forms.CheckBox checkBox_EnableSeason;
        private System.Windows.Forms.Label label_SeasonIntensity;
        private DevComponents.DotNetBar.Controls.Slider slider_SeasonIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_SeasonIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_SeasonTime;
    }
}
