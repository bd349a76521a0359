/*
 * Shows and edits a set of weather values held by a KG_EnvironmentCLR object through paired
 * sliders and numeric boxes, and saves or restores them as JSON. The form keeps its own copy in
 * m_weatherParam. Control handlers copy the controls into it, mirror it to the other control kind,
 * then push it with SetWeatherParameters. GetWeatherParameters goes the other way and refills
 * every control. m_bInUpdateData is raised around these control writes so the events they raise
 * don't echo back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using MovieEngineCLR;
using System.Security.Cryptography;
using Newtonsoft.Json;
using MovieEditor.Environment;


namespace MovieEditor
{
    public class DynamicWeatherForm : DevComponents.DotNetBar.Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Values are stored in numeric-box units, and the sliders show each one times 100. The
        /// first eight fields travel to and from the environment in this order, but nEnableWeather
        /// does not. Json.NET writes these public fields under their own names, so renaming one
        /// leaves JSON saved under the old name unread for it.
        /// </summary>
        private struct WEATHER_PARAM
        {
            public float fDetity;
            public float fSpeed;
            public float fLength;
            public float fWidth;

            public float fAlpha;
            public float fWind;
            public float fBright;
            /// <summary>
            /// Readers treat splash as on for any nonzero value, but treat weather as on only for
            /// exactly 1.
            /// </summary>
            public int nEnableSplash;
            public int nEnableWeather;
        };

        /// <summary>
        /// Raised while the form writes its own controls, so the handlers those writes trigger
        /// return at once instead of pushing half-updated values.
        /// </summary>
        private bool m_bInUpdateData;
        private KG_EnvironmentCLR m_environment;
        WEATHER_PARAM m_weatherParam;

        /// <summary>
        /// Serializes the cached struct rather than rereading the environment.
        /// </summary>
        public string SaveParamToJson()
        {
            return JsonConvert.SerializeObject(m_weatherParam);
        }

        public void LoadParamFromJson(string json)
        {
            // A null string leaves the values and controls unchanged.
            if (json == null)
            {
                return;
            }

            m_weatherParam = JsonConvert.DeserializeObject<WEATHER_PARAM>(json);
            // The Enable box is set first, then the loaded values are pushed, then they are read
            // back so the controls show the environment's values.
            checkBoxX_Enable.Checked = m_weatherParam.nEnableWeather == 1;
            SetWeatherParameters();
            GetWeatherParameters();
        }

        public DynamicWeatherForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            // Starts zeroed. GetWeatherParameters fills the eight environment values, while
            // nEnableWeather changes only through the Enable handler or a JSON load.
            m_weatherParam = new WEATHER_PARAM();

            KEnvironmentManager.Instance.AddEnvironmentView(this);

            InitializeComponent();
            // Must follow InitializeComponent because it writes into the controls created there.
            GetWeatherParameters();
        }

        private void checkBoxX_Enable_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no m_bInUpdateData check, so Checked changes made by
            // GetWeatherParameters or LoadParamFromJson also reach CommandHelper.
            m_weatherParam.nEnableWeather = checkBoxX_Enable.Checked ? 1 : 0;
            CommandHelper.EnableDynamicWeather(checkBoxX_Enable.Checked);
        }

        private void checkBoxX_EnableSplash_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during GetWeatherParameters, whose values came from the environment already.
            if (m_bInUpdateData)
                return;

            m_weatherParam.nEnableSplash = checkBoxX_Splash.Checked ? 1 : 0;
            // Sends the cached floats with the new flag, so those floats must already be current.
            m_environment.SetWeatherParameters(m_weatherParam.fDetity, m_weatherParam.fSpeed, m_weatherParam.fLength, m_weatherParam.fWidth,
                m_weatherParam.fAlpha, m_weatherParam.fWind, m_weatherParam.fBright, m_weatherParam.nEnableSplash);
        }

        private void sliderValueChanged(object sender, EventArgs e)
        {
            if (m_bInUpdateData)
                return;

            // While this flag is raised, the numeric-box writes in UpdateWeatherParameters land in
            // numericUpDownValueChanged and return there, instead of writing the sliders back.
            m_bInUpdateData = true;

            UpdateWeatherParameters();

            m_bInUpdateData = false;
        }

        private void numericUpDownValueChanged(object sender, EventArgs e)
        {
            if (m_bInUpdateData)
                return;

            // The slider writes made by UpdateWeatherParametersByNumericUpDown re-enter
            // sliderValueChanged and stop at its guard.
            m_bInUpdateData = true;

            UpdateWeatherParametersByNumericUpDown();

            m_bInUpdateData = false;
        }

        private void SetWeatherParameters()
        {
            m_environment.SetWeatherParameters(m_weatherParam.fDetity, m_weatherParam.fSpeed, m_weatherParam.fLength, m_weatherParam.fWidth,
                m_weatherParam.fAlpha, m_weatherParam.fWind, m_weatherParam.fBright, m_weatherParam.nEnableSplash);
        }

        /// <summary>
        /// Reads the environment into the struct by ref, then rewrites the controls under the
        /// guard. The (int) cast truncates, so 1.257 becomes slider 125. A numeric box throws
        /// ArgumentOutOfRangeException if given a value outside its Minimum and Maximum, so
        /// environment values must fit the ranges set in InitializeComponent.
        /// </summary>
        private void GetWeatherParameters()
        {
            m_environment.GetWeatherParameters(ref m_weatherParam.fDetity, ref m_weatherParam.fSpeed, ref m_weatherParam.fLength, ref m_weatherParam.fWidth,
                ref m_weatherParam.fAlpha, ref m_weatherParam.fWind, ref m_weatherParam.fBright, ref m_weatherParam.nEnableSplash);

            m_bInUpdateData = true;

            slider_Dentity.Value = (int)(m_weatherParam.fDetity * 100.0);
            slider_Speed.Value = (int)(m_weatherParam.fSpeed * 100.0);
            slider_Length.Value = (int)(m_weatherParam.fLength * 100.0);
            slider_Width.Value = (int)(m_weatherParam.fWidth * 100.0);
            slider_Alpha.Value = (int)(m_weatherParam.fAlpha * 100.0);
            slider_Wind.Value = (int)(m_weatherParam.fWind * 100.0);
            slider_Bright.Value = (int)(m_weatherParam.fBright * 100.0);

            numericUpDown_Density.Value = (decimal)m_weatherParam.fDetity;
            numericUpDown_Speed.Value = (decimal)m_weatherParam.fSpeed;
            numericUpDown_Length.Value = (decimal)m_weatherParam.fLength;
            numericUpDown_Width.Value = (decimal)m_weatherParam.fWidth;
            numericUpDown_Alpha.Value = (decimal)m_weatherParam.fAlpha;
            numericUpDown_Wind.Value = (decimal)m_weatherParam.fWind;
            numericUpDown_Brightness.Value = (decimal)m_weatherParam.fBright;
           
            checkBoxX_Splash.Checked = m_weatherParam.nEnableSplash != 0;

            m_bInUpdateData = false;

            checkBoxX_Enable.Checked = m_environment.IsEnableDynamicWeather();
        }
        

        /// <summary>
        /// Rereads all seven sliders, not just the one that moved. For example, slider 150 gives
        /// 1.5, which the box shows as 1.50. The Density, Speed, Length, Width and Wind sliders
        /// have limits 100 times their box limits (Speed ±200000 against ±2000), so these copies
        /// stay in range.
        /// </summary>
        private void UpdateWeatherParameters()
        {
            m_weatherParam.fDetity = (float)(slider_Dentity.Value / 100.0);
            m_weatherParam.fSpeed = (float)(slider_Speed.Value / 100.0);
            m_weatherParam.fLength = (float)(slider_Length.Value / 100.0);
            m_weatherParam.fWidth = (float)(slider_Width.Value / 100.0);
            m_weatherParam.fAlpha = (float)(slider_Alpha.Value / 100.0);
            m_weatherParam.fWind = (float)(slider_Wind.Value / 100.0);
            m_weatherParam.fBright = (float)(slider_Bright.Value / 100.0);

            m_weatherParam.nEnableSplash = checkBoxX_Splash.Checked ? 1 : 0;

            numericUpDown_Density.Value = (decimal)m_weatherParam.fDetity;
            numericUpDown_Speed.Value = (decimal)m_weatherParam.fSpeed;
            numericUpDown_Length.Value = (decimal)m_weatherParam.fLength;
            numericUpDown_Width.Value = (decimal)m_weatherParam.fWidth;
            numericUpDown_Alpha.Value = (decimal)m_weatherParam.fAlpha;
            numericUpDown_Wind.Value = (decimal)m_weatherParam.fWind;
            numericUpDown_Brightness.Value = (decimal)m_weatherParam.fBright;

            m_environment.SetWeatherParameters(m_weatherParam.fDetity, m_weatherParam.fSpeed, m_weatherParam.fLength, m_weatherParam.fWidth,
                m_weatherParam.fAlpha, m_weatherParam.fWind, m_weatherParam.fBright, m_weatherParam.nEnableSplash);
        }

        /// <summary>
        /// The reverse path turns box 0.37 into slider 37. The splash flag is not reread here and
        /// keeps its last stored value.
        /// </summary>
        private void UpdateWeatherParametersByNumericUpDown()
        {
            m_weatherParam.fDetity = (float)numericUpDown_Density.Value;
            m_weatherParam.fSpeed = (float)numericUpDown_Speed.Value;
            m_weatherParam.fLength = (float)numericUpDown_Length.Value;
            m_weatherParam.fWidth = (float)numericUpDown_Width.Value;
            m_weatherParam.fAlpha = (float)numericUpDown_Alpha.Value;
            m_weatherParam.fWind = (float)numericUpDown_Wind.Value;
            m_weatherParam.fBright = (float)numericUpDown_Brightness.Value;

            slider_Dentity.Value = (int)(m_weatherParam.fDetity * 100.0);
            slider_Speed.Value = (int)(m_weatherParam.fSpeed * 100.0);
            slider_Length.Value = (int)(m_weatherParam.fLength * 100.0);
            slider_Width.Value = (int)(m_weatherParam.fWidth * 100.0);
            slider_Alpha.Value = (int)(m_weatherParam.fAlpha * 100.0);
            slider_Wind.Value = (int)(m_weatherParam.fWind * 100.0);
            slider_Bright.Value = (int)(m_weatherParam.fBright * 100.0);

            m_environment.SetWeatherParameters(m_weatherParam.fDetity, m_weatherParam.fSpeed, m_weatherParam.fLength, m_weatherParam.fWidth,
                m_weatherParam.fAlpha, m_weatherParam.fWind, m_weatherParam.fBright, m_weatherParam.nEnableSplash);
        }
        #region IEnvironmentView 成员
        public void ReFreshView()
        {
            GetWeatherParameters();
        }

        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            // Ignores events sent by this form and every event id except ReFreshData.
            if (pSender == this)
                return;

            switch (e.EventId)
            {
                case EnvironmentEventEventId.ReFreshData:
                    GetWeatherParameters();
                    break;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Wires each slider to sliderValueChanged, each numeric box to numericUpDownValueChanged,
        /// and each checkbox to its own handler. The boxes use two decimal places to match the
        /// divide-by-100 slider scale.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicWeatherForm));
            this.checkBoxX_Enable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.slider_Dentity = new DevComponents.DotNetBar.Controls.Slider();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Density)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Brightness)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxX_Enable
            // 
            this.checkBoxX_Enable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxX_Enable, "checkBoxX_Enable");
            this.checkBoxX_Enable.Name = "checkBoxX_Enable";
            this.checkBoxX_Enable.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Enable.CheckedChanged += new System.EventHandler(this.checkBoxX_Enable_CheckedChanged);
            // 
            // slider_Dentity
            // 
            this.slider_Dentity.BackColor = System.Drawing.Color.Transparent;
            this.slider_Dentity.LabelWidth = 1;
            resources.ApplyResources(this.slider_Dentity, "slider_Dentity");
            this.slider_Dentity.Maximum = 2000;
            this.slider_Dentity.Name = "slider_Dentity";
            this.slider_Dentity.TextColor = System.Drawing.Color.Silver;
            this.slider_Dentity.Value = 12;
            this.slider_Dentity.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            // 
            // slider_Width
            // 
            this.slider_Width.BackColor = System.Drawing.Color.Transparent;
            this.slider_Width.LabelWidth = 1;
            resources.ApplyResources(this.slider_Width, "slider_Width");
            this.slider_Width.Maximum = 20000;
            this.slider_Width.Name = "slider_Width";
            this.slider_Width.TextColor = System.Drawing.Color.Silver;
            this.slider_Width.Value = 5;
            this.slider_Width.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            // 
            // slider_Alpha
            // 
            this.slider_Alpha.BackColor = System.Drawing.Color.Transparent;
            this.slider_Alpha.LabelWidth = 1;
            resources.ApplyResources(this.slider_Alpha, "slider_Alpha");
            this.slider_Alpha.Name = "slider_Alpha";
            this.slider_Alpha.TextColor = System.Drawing.Color.Silver;
            this.slider_Alpha.Value = 30;
            this.slider_Alpha.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            // 
            // slider_Wind
            // 
            this.slider_Wind.BackColor = System.Drawing.Color.Transparent;
            this.slider_Wind.LabelWidth = 1;
            resources.ApplyResources(this.slider_Wind, "slider_Wind");
            this.slider_Wind.Maximum = 100000;
            this.slider_Wind.Name = "slider_Wind";
            this.slider_Wind.TextColor = System.Drawing.Color.Silver;
            this.slider_Wind.Value = 11;
            this.slider_Wind.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            // 
            // slider_Speed
            // 
            this.slider_Speed.BackColor = System.Drawing.Color.Transparent;
            this.slider_Speed.LabelWidth = 1;
            resources.ApplyResources(this.slider_Speed, "slider_Speed");
            this.slider_Speed.Maximum = 200000;
            this.slider_Speed.Minimum = -200000;
            this.slider_Speed.Name = "slider_Speed";
            this.slider_Speed.TextColor = System.Drawing.Color.Silver;
            this.slider_Speed.Value = 60;
            this.slider_Speed.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            // 
            // slider_Length
            // 
            this.slider_Length.BackColor = System.Drawing.Color.Transparent;
            this.slider_Length.LabelWidth = 1;
            resources.ApplyResources(this.slider_Length, "slider_Length");
            this.slider_Length.Maximum = 20000;
            this.slider_Length.Name = "slider_Length";
            this.slider_Length.TextColor = System.Drawing.Color.Silver;
            this.slider_Length.Value = 5;
            this.slider_Length.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            // 
            // checkBoxX_Splash
            // 
            this.checkBoxX_Splash.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxX_Splash, "checkBoxX_Splash");
            this.checkBoxX_Splash.Name = "checkBoxX_Splash";
            this.checkBoxX_Splash.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Splash.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableSplash_CheckedChanged);
            // 
            // slider_Bright
            // 
            this.slider_Bright.BackColor = System.Drawing.Color.Transparent;
            this.slider_Bright.LabelWidth = 1;
            resources.ApplyResources(this.slider_Bright, "slider_Bright");
            this.slider_Bright.Maximum = 10000;
            this.slider_Bright.Name = "slider_Bright";
            this.slider_Bright.TextColor = System.Drawing.Color.Silver;
            this.slider_Bright.Value = 11;
            this.slider_Bright.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX5
            // 
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // labelX7
            // 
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
            this.numericUpDown_Density.ValueChanged += new System.EventHandler(this.numericUpDownValueChanged);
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
            this.numericUpDown_Speed.ValueChanged += new System.EventHandler(this.numericUpDownValueChanged);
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
            this.numericUpDown_Length.ValueChanged += new System.EventHandler(this.numericUpDownValueChanged);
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
            this.numericUpDown_Width.ValueChanged += new System.EventHandler(this.numericUpDownValueChanged);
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
            this.numericUpDown_Alpha.ValueChanged += new System.EventHandler(this.numericUpDownValueChanged);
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
            this.numericUpDown_Wind.ValueChanged += new System.EventHandler(this.numericUpDownValueChanged);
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
            this.numericUpDown_Brightness.ValueChanged += new System.EventHandler(this.numericUpDownValueChanged);
            // 
            // DynamicWeatherForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.numericUpDown_Brightness);
            this.Controls.Add(this.numericUpDown_Wind);
            this.Controls.Add(this.numericUpDown_Alpha);
            this.Controls.Add(this.numericUpDown_Width);
            this.Controls.Add(this.numericUpDown_Length);
            this.Controls.Add(this.numericUpDown_Speed);
            this.Controls.Add(this.numericUpDown_Density);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.slider_Bright);
            this.Controls.Add(this.slider_Dentity);
            this.Controls.Add(this.checkBoxX_Splash);
            this.Controls.Add(this.checkBoxX_Enable);
            this.Controls.Add(this.slider_Length);
            this.Controls.Add(this.slider_Width);
            this.Controls.Add(this.slider_Speed);
            this.Controls.Add(this.slider_Alpha);
            this.Controls.Add(this.slider_Wind);
            this.DoubleBuffered = true;
            this.Name = "DynamicWeatherForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Density)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Brightness)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// InitializeComponent never assigns this field, which is why Dispose checks it for null.
        /// </summary>
        private IContainer components;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Enable;
        private DevComponents.DotNetBar.Controls.Slider slider_Dentity;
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
        private NumericUpDown numericUpDown_Density;
        private NumericUpDown numericUpDown_Speed;
        private NumericUpDown numericUpDown_Length;
        private NumericUpDown numericUpDown_Width;
        private NumericUpDown numericUpDown_Alpha;
        private NumericUpDown numericUpDown_Wind;
        private NumericUpDown numericUpDown_Brightness;
    }
}
