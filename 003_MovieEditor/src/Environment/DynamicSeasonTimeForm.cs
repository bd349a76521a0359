/*
 * Edits a scene's season and wind settings. Season values go straight to the scene through
 * SetSeasonParam, while wind values are kept in an editor-side parameter object that is converted
 * and sent to the environment in full after each edit. UpdateParameters reads the season time and
 * wind settings back from the engine and refills the controls. During that refill the
 * bNoNeedToUpdate2Engine flag is set, so the wind handlers do not write the engine's values
 * straight back. Each slider mirrors a numeric box at 100 slider units per numeric unit. Wind
 * direction is edited as two angles and converted to and from a unit vector.
 */
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using System;

namespace MovieEditor.Environment
{
    public partial class DynamicSeasonTimeForm : Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Scene handle used for season time, season parameters and the wind arc-ball toggle.
        /// </summary>
        MovieEngineCLR.KGSceneCLR m_scene = null;
        /// <summary>
        /// Environment handle that all wind parameters are read from and written to.
        /// </summary>
        MovieEngineCLR.KG_EnvironmentCLR m_environment = null;
        /// <summary>
        /// Editor copy of the wind settings. GetWindParameters replaces this object with a new one
        /// on every refresh, so any reference taken earlier stops tracking the form.
        /// </summary>
        private EDITOR_WIND_PARAM m_editorWindParameter = new EDITOR_WIND_PARAM();
        /// <summary>
        /// Re-entrance guard. While it is true, every wind handler returns without touching the
        /// parameter object or the engine. The season handlers and checkBox1 do not check it.
        /// </summary>
        private bool bNoNeedToUpdate2Engine = false;

        /// <summary>
        /// Setting this sends the season time to the scene and all wind values to the environment,
        /// then reads both back. The form ends up showing what the engine holds, and it keeps the
        /// re-read object rather than the one that was assigned.
        /// </summary>
        public EDITOR_WIND_PARAM EditorWindParameter
        {
            set
            {
                m_editorWindParameter = value;
                m_scene.UpdateSeasonRelativeYearTime(m_editorWindParameter.seasonTime);
                SetWindPatameters();
                UpdateParameters();
            }
            // Returns the live object. Edits made through it reach the engine only when a later
            // handler or setter calls SetWindPatameters.
            get
            {
                return m_editorWindParameter;
            }
        }

        public string SaveParamToJson()
        {
            return "";
        }

        /// <summary>
        /// A null string leaves everything unchanged. Otherwise each JSON field is copied onto the
        /// editor object, and the wind direction gets a new three-element array. The order matters:
        /// season time first, then the wind push, then the read-back that refreshes the controls.
        /// </summary>
        public void LoadParamFromJson(string json)
        {
            if (json == null)
            {
                return;
            }

            WIND_PARAM windParam = JsonConvert.DeserializeObject<WIND_PARAM>(json);
            m_editorWindParameter.seasonTime = windParam.fSeasonTime;
            m_editorWindParameter.randomWind.enableRandomWind = windParam.nEnableRandomWind;
            m_editorWindParameter.randomWind.windStrengthDisturbRatio = windParam.fWindStrengthDisturbRatio;
            m_editorWindParameter.randomWind.windStrengthDisturbFreq = windParam.fWindStrengthDisturbFreq;
            m_editorWindParameter.randomWind.windDirDisturb = windParam.fWindDirDisturb;
            m_editorWindParameter.randomWind.windDirDisturbFreq = windParam.fWindDirDisturbFreq;
            m_editorWindParameter.gustingWind.enableGustingWind = windParam.nEnableGustingWind;
            m_editorWindParameter.gustingWind.gustingWindLifeTime = windParam.fGustingWindLifeTime;
            m_editorWindParameter.gustingWind.gustingWindSpaceTime = windParam.fGustingWindSpaceTime;
            m_editorWindParameter.gustingWind.gustingWindBlendTime = windParam.fGustingWindBlendTime;
            m_editorWindParameter.gustingWind.enableRandomLifeTime = windParam.nEnableRandomLifeTime;
            m_editorWindParameter.enableWind = windParam.bEnableWind;
            m_editorWindParameter.windStrength = windParam.fWindStrength;
            m_editorWindParameter.windDirection = new float[] { windParam.fWindDirx, windParam.fWindDiry, windParam.fWindDirz };
            m_editorWindParameter.enableGusting = windParam.bEnableGusting;

            m_scene.UpdateSeasonRelativeYearTime(m_editorWindParameter.seasonTime);
            SetWindPatameters();
            UpdateParameters();
        }

        /// <summary>
        /// InitializeComponent must run first because the season controls are assigned below and
        /// their handlers use m_scene. Registering with the manager lets other views' refresh
        /// events reach UpdateView.
        /// </summary>
        public DynamicSeasonTimeForm(MovieEngineCLR.KGSceneCLR sceneCLR, MovieEngineCLR.KG_EnvironmentCLR environment)
        {
            InitializeComponent();
            m_scene = sceneCLR;
            m_environment = environment;
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            bool bUseSeason = false;
            float fSeason = 0.0f;
            float fSeasonIntensity = 0.0f;
            // The three locals are filled by reference with the scene's season enable flag, time
            // and intensity.
            m_scene.GetSeasonParam(ref bUseSeason, ref fSeason, ref fSeasonIntensity);
            // Read first: the refresh moves the season time slider, whose handler sends the enable
            // box and intensity, still at their designer defaults, to the scene.
            UpdateParameters();
            // Each assignment below fires a handler that sends the whole season triple to the
            // scene, so partial states are sent before the last line runs. For example, a season
            // time of 0.37 puts the slider at 37 before the intensity is applied.
            checkBox_EnableSeason.Checked = bUseSeason;
            slider_SeasonTime.Value = (int)(fSeason * 100.0f);
            numericUpDown_SeasonTime.Value = (decimal)fSeason;
            slider_SeasonIntensity.Value = (int)(fSeasonIntensity * 100.0f);
            numericUpDown_SeasonIntensity.Value = (decimal)fSeasonIntensity;
        }

        /// <summary>
        /// IEnvironmentView entry point. It does a full reload from the engine.
        /// </summary>
        public void ReFreshView()
        {
            UpdateParameters();
        }

        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            // Skips events this form raised itself, so its own edits do not trigger a reload.
            if (pSender == this)
            {
                return;
            }

            // Only ReFreshData reloads the form; any other event id is ignored.
            if (e.EventId == EnvironmentEventEventId.ReFreshData)
            {
                UpdateParameters();
            }
        }

        /// <summary>
        /// The slider assignment goes through the truncating int cast, for example 0.255 becomes
        /// 25. The slider handler then sets the numeric box to 0.25 and sends the season triple,
        /// because season handlers ignore the guard flag.
        /// </summary>
        public void UpdateParameters()
        {
            float fSeasonTime = m_scene.GetSeasonRelativeYearTime();
            m_editorWindParameter.seasonTime = fSeasonTime;
            int nTime = (int)(fSeasonTime * 100.0f);
            slider_SeasonTime.Value = nTime;

            // The wind refresh runs last and sets the guard flag itself.
            UpdateWindParameters();
        }

        /// <summary>
        /// Snaps any value within 1e-12 of either bound, or beyond it, to that bound. This keeps
        /// Acos and Asin inside their domain when rounding pushes a ratio slightly past 1. For
        /// example, 1.0000000000001 returns 1.0.
        /// </summary>
        private double Clamp(double dSrc, double dMin, double dMax)
        {
            if(dSrc - dMin <= 0.000000000001)
            {
                return dMin;
            }

            if(dMax - dSrc <= 0.000000000001)
            {
                return dMax;
            }

            return dSrc;
        }

        /// <summary>
        /// Replaces the editor object with a new one built from the engine's wind description.
        /// Anything not in that description is lost.
        /// </summary>
        private void GetWindParameters()
        {
            // get wind param
            MovieEngineCLR.EnvWindDescCLR windParam = new MovieEngineCLR.EnvWindDescCLR();
            m_environment.GetWindParameters(ref windParam);
            m_editorWindParameter = KEnvTypeUtil.WindParam2Editor(windParam);
        }

        /// <summary>
        /// Converts and sends the whole parameter object, so every single edit also resends all the
        /// other wind fields.
        /// </summary>
        private void SetWindPatameters()
        {
            MovieEngineCLR.EnvWindDescCLR windParam = KEnvTypeUtil.Editor2WindParam(m_editorWindParameter);
            m_environment.SetWindParameters(windParam);
        }

        /// <summary>
        /// Called only from UpdateWindParameters while the guard flag is set, so the assignments
        /// below do not write back to the engine. NumericUpDown.Value throws when a value is
        /// outside Minimum and Maximum. The catch then shows a message box, and every assignment
        /// after the failing one is skipped.
        /// </summary>
        private void SetupWindParameters()
        {
            try
            {
                checkBox_EnableWind.Checked = m_editorWindParameter.enableWind == 1;
                checkBox_EnableGust1.Checked = m_editorWindParameter.enableGusting == 1;

                // strength
                numericUpDown_WindStrength.Value = (decimal)m_editorWindParameter.windStrength;
                // The slider holds strength times 100, truncated. For example, 0.35 becomes 35.
                slider_WindStrength.Value = (int)(m_editorWindParameter.windStrength * 100.0);

                // clothing wind
                numericUpDown_ClothingWind.Value = (decimal)m_editorWindParameter.clothingWindAdaption;
                // direction
                labelX_WindDir.Text = "(" + m_editorWindParameter.windDirection[0].ToString("#0.00")
                    + " ," + m_editorWindParameter.windDirection[1].ToString("#0.00")
                    + " ," + m_editorWindParameter.windDirection[2].ToString("#0.00") + ")";

                // random wind
                checkBox_EnableRandomWind.Checked = m_editorWindParameter.randomWind.enableRandomWind == 1;
                // The four disturbance boxes accept values from -10,000,000 to 10,000,000.
                numericUpDown_WindStrengthDisturbRatio.Value = (decimal)m_editorWindParameter.randomWind.windStrengthDisturbRatio;
                numericUpDown_WindStrengthDisturbFreq.Value = (decimal)m_editorWindParameter.randomWind.windStrengthDisturbFreq;
                numericUpDown_WindDirDisturb.Value = (decimal)m_editorWindParameter.randomWind.windDirDisturb;
                numericUpDown_WindDirDisturbFreq.Value = (decimal)m_editorWindParameter.randomWind.windDirDisturbFreq;
                // gusting wind
                checkBox_EnableGust.Checked = m_editorWindParameter.gustingWind.enableGustingWind == 1;
                numericUpDown_GustingWindLifeTime.Value = (decimal)m_editorWindParameter.gustingWind.gustingWindLifeTime;
                // Goes through SafeAssignValue because this box has a Minimum of 2, so a smaller
                // engine value is raised to 2 instead of throwing.
                SafeAssignValue(numericUpDown_GustingWindSpaceTime, m_editorWindParameter.gustingWind.gustingWindSpaceTime);
                numericUpDown_GustingWindBlendTime.Value = (decimal)m_editorWindParameter.gustingWind.gustingWindBlendTime;
                checkBox_EnableRandomLifeTime.Checked = m_editorWindParameter.gustingWind.enableRandomLifeTime == 1;

                // wind altitude/horizon 
                UpdateWindAngle();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message + '\n' + e.StackTrace);
            }
        }

        /// <summary>
        /// Only the exact value 1 enables the controls; any other value disables them. The clothing
        /// box and checkBox1 are left enabled either way.
        /// </summary>
        private void EnableWindPanel()
        {
            if (m_editorWindParameter.enableWind == 1)
            {
                numericUpDown_WindStrength.Enabled = true;
                slider_WindStrength.Enabled = true;
                numericUpDown_Altitude.Enabled = true;
                slider_Altitude.Enabled = true;
                numericUpDown_Horizon.Enabled = true;
                slider_Horizon.Enabled = true;
                // Enabling a group panel does not override the Enabled state that
                // EnableRandomWindPanel and EnableGustingWindPanel set on the controls inside it.
                groupPanel_RandomWind.Enabled = true;
                groupPanel_Gusting.Enabled = true;
            }
            else
            {
                numericUpDown_WindStrength.Enabled = false;
                slider_WindStrength.Enabled = false;
                numericUpDown_Altitude.Enabled = false;
                slider_Altitude.Enabled = false;
                numericUpDown_Horizon.Enabled = false;
                slider_Horizon.Enabled = false;
                groupPanel_RandomWind.Enabled = false;
                groupPanel_Gusting.Enabled = false;
            }
        }

        private void EnableRandomWindPanel()
        {
            if (m_editorWindParameter.randomWind.enableRandomWind == 1)
            {
                numericUpDown_WindStrengthDisturbRatio.Enabled = true;
                numericUpDown_WindStrengthDisturbFreq.Enabled = true;

                numericUpDown_WindDirDisturb.Enabled = true;
                numericUpDown_WindDirDisturbFreq.Enabled = true;
            }
            else
            {
                numericUpDown_WindStrengthDisturbRatio.Enabled = false;
                numericUpDown_WindStrengthDisturbFreq.Enabled = false;

                numericUpDown_WindDirDisturb.Enabled = false;
                numericUpDown_WindDirDisturbFreq.Enabled = false;
            }
        }

        /// <summary>
        /// The random life time box is not part of this toggle and stays as it is.
        /// </summary>
        private void EnableGustingWindPanel()
        {
            if (m_editorWindParameter.gustingWind.enableGustingWind == 1)
            {
                numericUpDown_GustingWindLifeTime.Enabled = true;
                numericUpDown_GustingWindSpaceTime.Enabled = true;
                numericUpDown_GustingWindBlendTime.Enabled = true;

            }
            else
            {
                numericUpDown_GustingWindLifeTime.Enabled = false;
                numericUpDown_GustingWindSpaceTime.Enabled = false;
                numericUpDown_GustingWindBlendTime.Enabled = false;
            }
        }

        /// <summary>
        /// Converts the direction vector to degrees. Altitude is the angle from +Y, so y =
        /// cos(altitude) and the range is 0 to 180. Horizon comes from x / sin(altitude) through
        /// Acos, in 0 to 180, and takes a negative sign when z / sin(altitude) gives a negative
        /// Asin, giving -180 to 180. For example, (0.5, 0.7071, 0.5) gives altitude 45 and horizon
        /// +45.
        /// </summary>
        private void UpdateWindAngle()
        {
            double angle1 = 0.0;
            double angle2 = 0.0;
            double angle3 = 0.0;

            float x = m_editorWindParameter.windDirection[0];
            float y = m_editorWindParameter.windDirection[1];
            float z = m_editorWindParameter.windDirection[2];

            angle2 = Math.Acos(double.Parse(y.ToString()));

            double dTemp = Math.Sin(angle2);
            // When the vector points almost straight along Y, sin(altitude) is near zero and
            // horizon has no meaning. It stays 0 to avoid dividing by zero.
            if (dTemp > 0.000000000000001)
            {
                angle1 = Math.Acos(Clamp(double.Parse(x.ToString()) / dTemp, -1.0, 1.0));
                angle3 = Math.Asin(Clamp(double.Parse(z.ToString()) / dTemp, -1.0, 1.0));
            }

            angle2 *= 180.0 / Math.PI;
            angle1 *= 180.0 / Math.PI;
            if (angle3 < 0.0)
            {
                angle1 = -(angle1);
            }

            // The flag is saved and restored rather than cleared, because this also runs inside
            // UpdateWindParameters, where the flag must stay set. Keeping it set stops these
            // assignments from calling UpdateWindDir and rebuilding the vector from rounded
            // angles.
            bool bTemp = bNoNeedToUpdate2Engine;
            bNoNeedToUpdate2Engine = true;
            try
            {
                numericUpDown_Altitude.Value = (decimal)angle2;
                numericUpDown_Horizon.Value = (decimal)angle1;

                // Sliders hold degrees times 100, truncated. For example, 45.5 degrees becomes
                // 4550.
                slider_Altitude.Value = (int)(angle2 * 100.0);
                slider_Horizon.Value = (int)(angle1 * 100.0);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("DynamicWelrizaTimeForm::UpdateWindowAngle " + ex.Message);
            }

            // Runs after the catch as well, so a failed assignment still restores the caller's
            // flag.
            bNoNeedToUpdate2Engine = bTemp;
        }

        /// <summary>
        /// Inverse of UpdateWindAngle, producing a unit vector from the two numeric boxes. The
        /// slider handlers must update their numeric box before calling this. For example, altitude
        /// 90 and horizon -90 give (0, 0, -1).
        /// </summary>
        private void UpdateWindDir()
        {
            double dLatitude = (double)(numericUpDown_Altitude.Value);
            double dLongitude = (double)(numericUpDown_Horizon.Value);

            m_editorWindParameter.windDirection[0] = (float)(Math.Sin(dLatitude * Math.PI / 180.0) * Math.Cos(dLongitude * Math.PI / 180.0));
            m_editorWindParameter.windDirection[2] = (float)(Math.Sin(dLatitude * Math.PI / 180.0) * Math.Sin(dLongitude * Math.PI / 180.0));
            m_editorWindParameter.windDirection[1] = (float)(Math.Cos(dLatitude * Math.PI / 180.0));

            labelX_WindDir.Text = "(" + m_editorWindParameter.windDirection[0].ToString("#0.00")
                + " ," + m_editorWindParameter.windDirection[1].ToString("#0.00")
                + " ," + m_editorWindParameter.windDirection[2].ToString("#0.00") + ")";
        }

        public void UpdateWindParameters()
        {
            // Set for the read and refill so control changes are not echoed to the engine.
            bNoNeedToUpdate2Engine = true;

            GetWindParameters();
            SetupWindParameters();

            // Cleared to false rather than restored, so a caller that had the flag set finds it
            // cleared afterwards.
            bNoNeedToUpdate2Engine = false;

            // Panel states are taken from the freshly read values. Changing Enabled does not raise
            // the value events.
            EnableWindPanel();
            EnableRandomWindPanel();
            EnableGustingWindPanel();
        }

        /// <summary>
        /// Reads all three season values from the controls. Any single season edit therefore sends
        /// the whole triple, using whatever the other two controls hold at that moment.
        /// </summary>
        private void UpdateSeasonParam()
        {
            m_scene.SetSeasonParam(checkBox_EnableSeason.Checked, (float)(numericUpDown_SeasonTime.Value), (float)(numericUpDown_SeasonIntensity.Value));
        }

        private void checkBox_EnableSeason_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSeasonParam();
        }

        /// <summary>
        /// For example, slider value 37 becomes 0.37. Setting the numeric box fires its handler,
        /// which writes the slider back and calls UpdateSeasonParam again, so one slider move can
        /// send the triple twice.
        /// </summary>
        private void sliderSeasonTime_ValueChanged(object sender, EventArgs e)
        {
            float fValue = slider_SeasonTime.Value / 100.0f;
            numericUpDown_SeasonTime.Value = (decimal)fValue;
            UpdateSeasonParam();
        }

        private void slider_SeasonIntensity_ValueChanged(object sender, EventArgs e)
        {
            float fValue = slider_SeasonIntensity.Value / 100.0f;
            numericUpDown_SeasonIntensity.Value = (decimal)fValue;
            UpdateSeasonParam();
        }

        /// <summary>
        /// Numeric to slider at times 100, truncated. For example, 0.5 becomes 50.
        /// </summary>
        private void numericUpDown_SeasonTime_ValueChanged(object sender, EventArgs e)
        {
            float val = (float)(numericUpDown_SeasonTime.Value);
            slider_SeasonTime.Value = (int)(val * 100.0f);
            UpdateSeasonParam();
        }

        private void numericUpDown_SeasonIntensity_ValueChanged(object sender, EventArgs e)
        {
            float val = (float)(numericUpDown_SeasonIntensity.Value);
            slider_SeasonIntensity.Value = (int)(val * 100.0f);
            UpdateSeasonParam();
        }

        private void checkBox_EnableWind_CheckedChanged(object sender, EventArgs e)
		{
            // Skips the change while a refresh is filling the controls.
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

			System.Windows.Forms.CheckBox pCheckBox = sender as System.Windows.Forms.CheckBox;
            // The engine field is an int flag: 1 when checked, 0 when not.
            m_editorWindParameter.enableWind = pCheckBox.Checked ? 1 : 0;

            EnableWindPanel();
            SetWindPatameters();
		}

        private void checkBox_EnableRandomWind_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.CheckBox pCheckBox = sender as System.Windows.Forms.CheckBox;
            m_editorWindParameter.randomWind.enableRandomWind = pCheckBox.Checked ? 1 : 0;

            EnableRandomWindPanel();
            SetWindPatameters();
        }

        /// <summary>
        /// Sends the value before updating the panel; neither step reads the other's result.
        /// </summary>
        private void checkBox_EnableGust_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.CheckBox pCheckBox = sender as System.Windows.Forms.CheckBox;
            m_editorWindParameter.gustingWind.enableGustingWind = pCheckBox.Checked ? 1 : 0;

            SetWindPatameters();
            EnableGustingWindPanel();
        }

        /// <summary>
        /// Writes the top-level enableGusting field. This is separate from
        /// gustingWind.enableGustingWind, which is set by the checkbox inside the gusting panel.
        /// </summary>
        private void checkBox_EnableGust1_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.CheckBox pCheckBox = sender as System.Windows.Forms.CheckBox;
            m_editorWindParameter.enableGusting = pCheckBox.Checked ? 1 : 0;

            EnableGustingWindPanel();
            SetWindPatameters();
        }


        private void numericUpDown_WindStrength_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            // Set so the slider assignment below returns early instead of reprocessing the same
            // value.
            bNoNeedToUpdate2Engine = true;

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.windStrength = (float)(numUp_Bar.Value);
            // For example, a strength of 0.42 puts the slider at 42.
            slider_WindStrength.Value = (int)(numUp_Bar.Value * 100);

            SetWindPatameters();

            // Cleared to false, not restored to the earlier value.
            bNoNeedToUpdate2Engine = false;
        }

        private void slider_WindStrength_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            bNoNeedToUpdate2Engine = true;

            DevComponents.DotNetBar.Controls.Slider slider_Bar = sender as DevComponents.DotNetBar.Controls.Slider;
            // For example, slider value 42 gives a strength of 0.42. The numeric box below is set
            // under the guard, so its handler does not send the value a second time.
            m_editorWindParameter.windStrength = (float)(slider_Bar.Value / 100.0);
            numericUpDown_WindStrength.Value = (decimal)(slider_Bar.Value / 100.0);

            SetWindPatameters();

            bNoNeedToUpdate2Engine = false;
        }

        private void numericUpDown_Horizon_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            bNoNeedToUpdate2Engine = true;

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            slider_Horizon.Value = (int)(numUp_Bar.Value * 100); // only -180 ~ 180 degree can be set to engine

            // The vector is rebuilt from both numeric boxes. The one that changed already holds
            // its new value.
            UpdateWindDir();
            SetWindPatameters();

            bNoNeedToUpdate2Engine = false;
        }

        private void slider_Horizon_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            bNoNeedToUpdate2Engine = true;

            DevComponents.DotNetBar.Controls.Slider slider_Bar = sender as DevComponents.DotNetBar.Controls.Slider;
            // The slider range of -18000 to 18000 maps to -180 to 180 degrees.
            numericUpDown_Horizon.Value = (decimal)(slider_Bar.Value / 100.0);

            UpdateWindDir();
            SetWindPatameters();

            bNoNeedToUpdate2Engine = false;
        }

        private void numericUpDown_Altitude_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            bNoNeedToUpdate2Engine = true;

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            // The altitude box runs from 0 to 180 degrees, so the slider runs from 0 to 18000.
            slider_Altitude.Value = (int)(numUp_Bar.Value * 100);

            UpdateWindDir();
            SetWindPatameters();

            bNoNeedToUpdate2Engine = false;
        }

        private void slider_Altitude_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            bNoNeedToUpdate2Engine = true;

            DevComponents.DotNetBar.Controls.Slider slider_Bar = sender as DevComponents.DotNetBar.Controls.Slider;
            // For example, slider value 9000 sets altitude to 90 degrees.
            numericUpDown_Altitude.Value = (decimal)(slider_Bar.Value / 100.0);

            UpdateWindDir();
            SetWindPatameters();

            bNoNeedToUpdate2Engine = false;
        }

        /// <summary>
        /// No partner control is touched here, so the guard is only checked and never set.
        /// </summary>
        private void numericUpDown_WindStrengthDisturbRatio_ValueChanged(object sender, System.EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.randomWind.windStrengthDisturbRatio = (float)(numUp_Bar.Value);
            SetWindPatameters();
        }

        private void numericUpDown_WindStrengthDisturbFreq_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.randomWind.windStrengthDisturbFreq = (float)(numUp_Bar.Value);
            SetWindPatameters();
        }

        private void numericUpDown_WindDirDisturb_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.randomWind.windDirDisturb = (float)(numUp_Bar.Value);
            SetWindPatameters();
        }

        private void numericUpDown_WindDirDisturbFreq_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.randomWind.windDirDisturbFreq = (float)(numUp_Bar.Value);
            SetWindPatameters();
        }

        // gusting wind
        private void numericUpDown_GustingWindLifeTime_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.gustingWind.gustingWindLifeTime = (float)(numUp_Bar.Value);
            SetWindPatameters();
        }

        private void numericUpDown_GustingWindSpaceTime_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.gustingWind.gustingWindSpaceTime = (float)(numUp_Bar.Value);
            SetWindPatameters();
        }

        private void numericUpDown_GustingWindBlendTime_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.gustingWind.gustingWindBlendTime = (float)(numUp_Bar.Value);
            SetWindPatameters();
        }

        /// <summary>
        /// Not gated by the guard, and never set during a refresh, so it changes only on a user
        /// click. It sends 1 or 0 to the scene.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            int bArc = (sender as System.Windows.Forms.CheckBox).Checked? 1:0;
            m_scene.EnableWindArcBall(bArc);
        }

        private void checkBox_EnableRandomLifeTime_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            // Reads the control field directly instead of the sender; both refer to the same box.
            m_editorWindParameter.gustingWind.enableRandomLifeTime = checkBox_EnableRandomLifeTime.Checked ? 1 : 0;
            SetWindPatameters();
        }

        /// <summary>
        /// Moves the value into the control's range before assigning, so the Value setter cannot
        /// throw for being out of range. For example, 0.5 put into the space time box (Minimum 2)
        /// shows 2. The editor object keeps 0.5 until the user edits the box.
        /// </summary>
        private void SafeAssignValue(System.Windows.Forms.NumericUpDown numericUpDown, float fValue)
        {
            decimal decValue = (decimal)(fValue);
            if (decValue < numericUpDown.Minimum)
            {
                decValue = numericUpDown.Minimum;
            }

            if (decValue > numericUpDown.Maximum)
            {
                decValue = numericUpDown.Maximum;
            }

            numericUpDown.Value = decValue;
        }

        private void numericUpDown_ClothingWind_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            // Sets the guard even though no partner control is updated, then clears it to false
            // afterwards.
            bNoNeedToUpdate2Engine = true;


            System.Windows.Forms.NumericUpDown numUp_Bar = sender as System.Windows.Forms.NumericUpDown;
            m_editorWindParameter.clothingWindAdaption = (float)(numUp_Bar.Value);
            SetWindPatameters();

            bNoNeedToUpdate2Engine = false;
        }
    }
}
