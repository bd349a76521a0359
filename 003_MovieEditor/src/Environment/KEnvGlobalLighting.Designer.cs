namespace MovieEditor.Environment
{
    partial class KEnvGlobalLighting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The view was registered in the constructor; a disposed view must not stay in the
            // manager's list, or later broadcasts update its disposed controls.
            if (disposing)
            {
                KEnvironmentManager.Instance.RemoveEnvironmentView(this);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KEnvGlobalLighting));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadIniParam = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableEnvProbe = new System.Windows.Forms.CheckBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.comboBox_EnvMapType = new System.Windows.Forms.ComboBox();
            this.checkBox_SyncPlayerEnv = new System.Windows.Forms.CheckBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label_altitudeAngle = new DevComponents.DotNetBar.LabelX();
            this.slider_altitudeAngle = new DevComponents.DotNetBar.Controls.Slider();
            this.label_headingAngle = new DevComponents.DotNetBar.LabelX();
            this.slider_headingAngle = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_EnvMapSaturation = new System.Windows.Forms.NumericUpDown();
            this.label_EnvMapIntensity = new DevComponents.DotNetBar.LabelX();
            this.label_EnvMapSaturation = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_EnvMapIntensity = new System.Windows.Forms.NumericUpDown();
            this.slider_EnvMapSaturation = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_EnvMapIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_altitudeAngle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_headingAngle = new System.Windows.Forms.NumericUpDown();
            this.label_sunlightDir = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_specular = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_diff = new System.Windows.Forms.NumericUpDown();
            this.label_specular_strength = new DevComponents.DotNetBar.LabelX();
            this.label_diff_strength = new DevComponents.DotNetBar.LabelX();
            this.checkBoxAcrBall = new System.Windows.Forms.CheckBox();
            this.button_SpecColor = new System.Windows.Forms.Button();
            this.label_specular = new DevComponents.DotNetBar.LabelX();
            this.button_DiffuseColor = new System.Windows.Forms.Button();
            this.label_diffuse = new DevComponents.DotNetBar.LabelX();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_altitudeAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_headingAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_specular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_diff)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.checkBox_LoadIniParam);
            this.groupBox1.Controls.Add(this.checkBox_EnableEnvProbe);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.comboBox_EnvMapType);
            this.groupBox1.Controls.Add(this.checkBox_SyncPlayerEnv);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.label_altitudeAngle);
            this.groupBox1.Controls.Add(this.slider_altitudeAngle);
            this.groupBox1.Controls.Add(this.label_headingAngle);
            this.groupBox1.Controls.Add(this.slider_headingAngle);
            this.groupBox1.Controls.Add(this.numericUpDown_EnvMapSaturation);
            this.groupBox1.Controls.Add(this.label_EnvMapIntensity);
            this.groupBox1.Controls.Add(this.label_EnvMapSaturation);
            this.groupBox1.Controls.Add(this.numericUpDown_EnvMapIntensity);
            this.groupBox1.Controls.Add(this.slider_EnvMapSaturation);
            this.groupBox1.Controls.Add(this.slider_EnvMapIntensity);
            this.groupBox1.Controls.Add(this.numericUpDown_altitudeAngle);
            this.groupBox1.Controls.Add(this.numericUpDown_headingAngle);
            this.groupBox1.Controls.Add(this.label_sunlightDir);
            this.groupBox1.Controls.Add(this.numericUpDown_specular);
            this.groupBox1.Controls.Add(this.numericUpDown_diff);
            this.groupBox1.Controls.Add(this.label_specular_strength);
            this.groupBox1.Controls.Add(this.label_diff_strength);
            this.groupBox1.Controls.Add(this.checkBoxAcrBall);
            this.groupBox1.Controls.Add(this.button_SpecColor);
            this.groupBox1.Controls.Add(this.label_specular);
            this.groupBox1.Controls.Add(this.button_DiffuseColor);
            this.groupBox1.Controls.Add(this.label_diffuse);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox_LoadIniParam
            // 
            resources.ApplyResources(this.checkBox_LoadIniParam, "checkBox_LoadIniParam");
            this.checkBox_LoadIniParam.Checked = true;
            this.checkBox_LoadIniParam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_LoadIniParam.Name = "checkBox_LoadIniParam";
            this.checkBox_LoadIniParam.UseVisualStyleBackColor = true;
            this.checkBox_LoadIniParam.CheckedChanged += new System.EventHandler(this.checkBox_LoadIniParam_CheckedChanged);
            // 
            // checkBox_EnableEnvProbe
            // 
            resources.ApplyResources(this.checkBox_EnableEnvProbe, "checkBox_EnableEnvProbe");
            this.checkBox_EnableEnvProbe.Name = "checkBox_EnableEnvProbe";
            this.checkBox_EnableEnvProbe.UseVisualStyleBackColor = true;
            this.checkBox_EnableEnvProbe.CheckedChanged += new System.EventHandler(this.checkBox_EnableEnvProbe_CheckedChanged);
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Name = "labelX2";
            // 
            // comboBox_EnvMapType
            // 
            resources.ApplyResources(this.comboBox_EnvMapType, "comboBox_EnvMapType");
            this.comboBox_EnvMapType.FormattingEnabled = true;
            this.comboBox_EnvMapType.Name = "comboBox_EnvMapType";
            this.comboBox_EnvMapType.SelectedIndexChanged += new System.EventHandler(this.comboBox_EnvMapType_SelectedIndexChanged);
            // 
            // checkBox_SyncPlayerEnv
            // 
            resources.ApplyResources(this.checkBox_SyncPlayerEnv, "checkBox_SyncPlayerEnv");
            this.checkBox_SyncPlayerEnv.Name = "checkBox_SyncPlayerEnv";
            this.checkBox_SyncPlayerEnv.UseVisualStyleBackColor = true;
            this.checkBox_SyncPlayerEnv.CheckedChanged += new System.EventHandler(this.checkBox_SyncPlayerEnv_CheckedChanged);
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            // 
            // label_altitudeAngle
            // 
            resources.ApplyResources(this.label_altitudeAngle, "label_altitudeAngle");
            this.label_altitudeAngle.ForeColor = System.Drawing.Color.Silver;
            this.label_altitudeAngle.Name = "label_altitudeAngle";
            // 
            // slider_altitudeAngle
            // 
            resources.ApplyResources(this.slider_altitudeAngle, "slider_altitudeAngle");
            this.slider_altitudeAngle.Maximum = 17999;
            this.slider_altitudeAngle.Minimum = 1;
            this.slider_altitudeAngle.Name = "slider_altitudeAngle";
            this.slider_altitudeAngle.Step = 10;
            this.slider_altitudeAngle.Value = 1;
            this.slider_altitudeAngle.ValueChanged += new System.EventHandler(this.slider_altitudeAngle_ValueChanged);
            // 
            // label_headingAngle
            // 
            resources.ApplyResources(this.label_headingAngle, "label_headingAngle");
            this.label_headingAngle.ForeColor = System.Drawing.Color.Silver;
            this.label_headingAngle.Name = "label_headingAngle";
            // 
            // slider_headingAngle
            // 
            resources.ApplyResources(this.slider_headingAngle, "slider_headingAngle");
            this.slider_headingAngle.Maximum = 18000;
            this.slider_headingAngle.Minimum = -18000;
            this.slider_headingAngle.Name = "slider_headingAngle";
            this.slider_headingAngle.Step = 10;
            this.slider_headingAngle.Value = 0;
            this.slider_headingAngle.ValueChanged += new System.EventHandler(this.slider_headingAngle_ValueChanged);
            // 
            // numericUpDown_EnvMapSaturation
            // 
            resources.ApplyResources(this.numericUpDown_EnvMapSaturation, "numericUpDown_EnvMapSaturation");
            this.numericUpDown_EnvMapSaturation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_EnvMapSaturation.DecimalPlaces = 2;
            this.numericUpDown_EnvMapSaturation.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_EnvMapSaturation.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_EnvMapSaturation.Name = "numericUpDown_EnvMapSaturation";
            this.numericUpDown_EnvMapSaturation.ValueChanged += new System.EventHandler(this.numericUpDown_EnvMapSaturation_ValueChanged);
            // 
            // label_EnvMapIntensity
            // 
            resources.ApplyResources(this.label_EnvMapIntensity, "label_EnvMapIntensity");
            this.label_EnvMapIntensity.ForeColor = System.Drawing.Color.Silver;
            this.label_EnvMapIntensity.Name = "label_EnvMapIntensity";
            // 
            // label_EnvMapSaturation
            // 
            resources.ApplyResources(this.label_EnvMapSaturation, "label_EnvMapSaturation");
            this.label_EnvMapSaturation.ForeColor = System.Drawing.Color.Silver;
            this.label_EnvMapSaturation.Name = "label_EnvMapSaturation";
            // 
            // numericUpDown_EnvMapIntensity
            // 
            resources.ApplyResources(this.numericUpDown_EnvMapIntensity, "numericUpDown_EnvMapIntensity");
            this.numericUpDown_EnvMapIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_EnvMapIntensity.DecimalPlaces = 2;
            this.numericUpDown_EnvMapIntensity.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_EnvMapIntensity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_EnvMapIntensity.Name = "numericUpDown_EnvMapIntensity";
            this.numericUpDown_EnvMapIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_EnvMapIntensity_ValueChanged);
            // 
            // slider_EnvMapSaturation
            // 
            resources.ApplyResources(this.slider_EnvMapSaturation, "slider_EnvMapSaturation");
            this.slider_EnvMapSaturation.Maximum = 1000;
            this.slider_EnvMapSaturation.Name = "slider_EnvMapSaturation";
            this.slider_EnvMapSaturation.Step = 10;
            this.slider_EnvMapSaturation.Value = 0;
            this.slider_EnvMapSaturation.ValueChanged += new System.EventHandler(this.slider_EnvMapSaturation_ValueChanged);
            // 
            // slider_EnvMapIntensity
            // 
            resources.ApplyResources(this.slider_EnvMapIntensity, "slider_EnvMapIntensity");
            this.slider_EnvMapIntensity.Maximum = 1000;
            this.slider_EnvMapIntensity.Name = "slider_EnvMapIntensity";
            this.slider_EnvMapIntensity.Step = 10;
            this.slider_EnvMapIntensity.Value = 0;
            this.slider_EnvMapIntensity.ValueChanged += new System.EventHandler(this.slider_EnvMapIntensity_ValueChanged);
            // 
            // numericUpDown_altitudeAngle
            // 
            resources.ApplyResources(this.numericUpDown_altitudeAngle, "numericUpDown_altitudeAngle");
            this.numericUpDown_altitudeAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_altitudeAngle.DecimalPlaces = 2;
            this.numericUpDown_altitudeAngle.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_altitudeAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_altitudeAngle.Maximum = new decimal(new int[] {
            17999,
            0,
            0,
            131072});
            this.numericUpDown_altitudeAngle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_altitudeAngle.Name = "numericUpDown_altitudeAngle";
            this.numericUpDown_altitudeAngle.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_altitudeAngle.ValueChanged += new System.EventHandler(this.numericUpDown_altitudeAngle_ValueChanged);
            // 
            // numericUpDown_headingAngle
            // 
            resources.ApplyResources(this.numericUpDown_headingAngle, "numericUpDown_headingAngle");
            this.numericUpDown_headingAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_headingAngle.DecimalPlaces = 2;
            this.numericUpDown_headingAngle.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_headingAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_headingAngle.Maximum = new decimal(new int[] {
            18000,
            0,
            0,
            131072});
            this.numericUpDown_headingAngle.Minimum = new decimal(new int[] {
            18000,
            0,
            0,
            -2147352576});
            this.numericUpDown_headingAngle.Name = "numericUpDown_headingAngle";
            this.numericUpDown_headingAngle.ValueChanged += new System.EventHandler(this.numericUpDown_headingAngle_ValueChanged);
            // 
            // label_sunlightDir
            // 
            resources.ApplyResources(this.label_sunlightDir, "label_sunlightDir");
            this.label_sunlightDir.Name = "label_sunlightDir";
            // 
            // numericUpDown_specular
            // 
            resources.ApplyResources(this.numericUpDown_specular, "numericUpDown_specular");
            this.numericUpDown_specular.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_specular.DecimalPlaces = 2;
            this.numericUpDown_specular.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_specular.Name = "numericUpDown_specular";
            this.numericUpDown_specular.ValueChanged += new System.EventHandler(this.numericUpDown_specular_ValueChanged);
            // 
            // numericUpDown_diff
            // 
            resources.ApplyResources(this.numericUpDown_diff, "numericUpDown_diff");
            this.numericUpDown_diff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_diff.DecimalPlaces = 2;
            this.numericUpDown_diff.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_diff.Name = "numericUpDown_diff";
            this.numericUpDown_diff.ValueChanged += new System.EventHandler(this.numericUpDown_diff_ValueChanged);
            // 
            // label_specular_strength
            // 
            resources.ApplyResources(this.label_specular_strength, "label_specular_strength");
            this.label_specular_strength.ForeColor = System.Drawing.Color.Silver;
            this.label_specular_strength.Name = "label_specular_strength";
            // 
            // label_diff_strength
            // 
            resources.ApplyResources(this.label_diff_strength, "label_diff_strength");
            this.label_diff_strength.ForeColor = System.Drawing.Color.Silver;
            this.label_diff_strength.Name = "label_diff_strength";
            // 
            // checkBoxAcrBall
            // 
            resources.ApplyResources(this.checkBoxAcrBall, "checkBoxAcrBall");
            this.checkBoxAcrBall.Name = "checkBoxAcrBall";
            this.checkBoxAcrBall.UseVisualStyleBackColor = true;
            this.checkBoxAcrBall.CheckedChanged += new System.EventHandler(this.checkBoxAcrBall_CheckedChanged);
            // 
            // button_SpecColor
            // 
            resources.ApplyResources(this.button_SpecColor, "button_SpecColor");
            this.button_SpecColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.button_SpecColor.Name = "button_SpecColor";
            this.button_SpecColor.UseVisualStyleBackColor = true;
            this.button_SpecColor.Click += new System.EventHandler(this.button_SpecColor_Click);
            // 
            // label_specular
            // 
            resources.ApplyResources(this.label_specular, "label_specular");
            this.label_specular.ForeColor = System.Drawing.Color.Silver;
            this.label_specular.Name = "label_specular";
            // 
            // button_DiffuseColor
            // 
            resources.ApplyResources(this.button_DiffuseColor, "button_DiffuseColor");
            this.button_DiffuseColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_DiffuseColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.button_DiffuseColor.ForeColor = System.Drawing.Color.Silver;
            this.button_DiffuseColor.Name = "button_DiffuseColor";
            this.button_DiffuseColor.UseVisualStyleBackColor = false;
            this.button_DiffuseColor.Click += new System.EventHandler(this.button_DiffuseColor_Click);
            // 
            // label_diffuse
            // 
            resources.ApplyResources(this.label_diffuse, "label_diffuse");
            this.label_diffuse.ForeColor = System.Drawing.Color.Silver;
            this.label_diffuse.Name = "label_diffuse";
            // 
            // KEnvGlobalLighting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "KEnvGlobalLighting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_altitudeAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_headingAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_specular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_diff)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_DiffuseColor;
        private DevComponents.DotNetBar.LabelX label_diffuse;
        private System.Windows.Forms.Button button_SpecColor;
        private DevComponents.DotNetBar.LabelX label_specular;
        private System.Windows.Forms.CheckBox checkBoxAcrBall;
        private System.Windows.Forms.NumericUpDown numericUpDown_diff;
        private DevComponents.DotNetBar.LabelX label_specular_strength;
        private DevComponents.DotNetBar.LabelX label_diff_strength;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvMapSaturation;
        private DevComponents.DotNetBar.LabelX label_EnvMapIntensity;
        private DevComponents.DotNetBar.LabelX label_EnvMapSaturation;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvMapIntensity;
        private DevComponents.DotNetBar.Controls.Slider slider_EnvMapSaturation;
        private DevComponents.DotNetBar.Controls.Slider slider_EnvMapIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_altitudeAngle;
        private System.Windows.Forms.NumericUpDown numericUpDown_headingAngle;
        private DevComponents.DotNetBar.LabelX label_sunlightDir;
        private System.Windows.Forms.NumericUpDown numericUpDown_specular;
        private DevComponents.DotNetBar.LabelX label_altitudeAngle;
        private DevComponents.DotNetBar.Controls.Slider slider_altitudeAngle;
        private DevComponents.DotNetBar.LabelX label_headingAngle;
        private DevComponents.DotNetBar.Controls.Slider slider_headingAngle;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.CheckBox checkBox_SyncPlayerEnv;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.ComboBox comboBox_EnvMapType;
        private System.Windows.Forms.CheckBox checkBox_EnableEnvProbe;
        private System.Windows.Forms.CheckBox checkBox_LoadIniParam;
    }
}
