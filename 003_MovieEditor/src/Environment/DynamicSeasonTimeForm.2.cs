/*
 * Runs a tool window that edits the scene's season time and the environment's wind settings,
 * keeping one WIND_PARAM struct as the working copy of every value. UpdateParameters and
 * UpdateWindParameters read the values from the engine, write them into the controls and then
 * enable or disable the dependent controls. Most control handlers change one field of the struct
 * and then send the whole struct back through SetWindPatameters. The shared flag
 * bNoNeedToUpdate2Engine is set while code assigns control values, so the handlers those
 * assignments raise return early instead of echoing values back to the engine. The form registers
 * with KEnvironmentManager when built and unregisters on dispose, and the struct can be saved to
 * or loaded from JSON.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Implements IEnvironmentView so KEnvironmentManager can reach it through UpdateView and
    /// ReFreshView, and it also broadcasts changes to the other registered views.
    /// </summary>
    public class DynamicSeasonTimeForm : Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Receives every wind read and write; it is null until the constructor assigns it.
        /// </summary>
        private MovieEngineCLR.KG_EnvironmentCLR m_environment;

        /// <summary>
        /// Holds the season time and the wind arc-ball toggle, neither of which goes through the
        /// environment object.
        /// </summary>
        private MovieEngineCLR.KGSceneCLR m_scene;
        /// <summary>
        /// The form's working copy of all the values; SaveParamToJson serializes it and
        /// LoadParamFromJson replaces it.
        /// </summary>
        private WIND_PARAM m_windParameter;
        /// <summary>
        /// Re-entrancy guard: while it is true, every value handler except the season slider's and
        /// checkBox1's returns at once, so values set by code are not sent to the engine again.
        /// </summary>
        private bool bNoNeedToUpdate2Engine;
        /// <summary>
        /// Toggles the scene's wind arc ball directly; its state is not kept in m_windParameter, so
        /// it is neither saved to JSON nor refreshed from the engine.
        /// </summary>
        private CheckBox checkBox1;
        private CheckBox checkBox_EnableGust;
        /// <summary>
        /// Drives bEnableGusting, a separate flag from the nEnableGustingWind that
        /// checkBox_EnableGust drives.
        /// </summary>
        private CheckBox checkBox_EnableGust1;
        private CheckBox checkBox_EnableRandomLifeTime;
        private CheckBox checkBox_EnableRandomWind;
        private CheckBox checkBox_EnableWind;
        private System.ComponentModel.IContainer components = null;
        private GroupPanel groupPanel_Gusting;
        private GroupPanel groupPanel_RandomWind;
        private GroupPanel groupPanel_Wind;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX_WindDir;
        private DevComponents.DotNetBar.LabelX labelX_WindStrengthDisturbRatio;
        private Label labelSeason;
        private NumericUpDown numericUpDown_Altitude;
        private NumericUpDown numericUpDown_GustingWindBlendTime;
        private NumericUpDown numericUpDown_GustingWindLifeTime;
        private NumericUpDown numericUpDown_GustingWindSpaceTime;
        private NumericUpDown numericUpDown_Horizon;
        private NumericUpDown numericUpDown_WindDirDisturb;
        private NumericUpDown numericUpDown_WindDirDisturbFreq;
        private NumericUpDown numericUpDown_WindStrength;
        private NumericUpDown numericUpDown_WindStrengthDisturbFreq;
        private NumericUpDown numericUpDown_WindStrengthDisturbRatio;
        private DevComponents.DotNetBar.Controls.Slider sliderSeasonTime;
        private DevComponents.DotNetBar.Controls.Slider slider_Altitude;
        private DevComponents.DotNetBar.Controls.Slider slider_Horizon;
        private DevComponents.DotNetBar.Controls.Slider slider_WindStrength;

        /// <summary>
        /// 保存环境窗口的参数到Json
        /// </summary>
        /// <returns>返回Json字符串</returns>
        public string SaveParamToJson()
        {
            // Json.NET writes the struct's public fields by name. The output therefore holds
            // whatever the struct last received from the engine or from the controls.
            return Newtonsoft.Json.JsonConvert.SerializeObject(m_windParameter);
        }
        /// <summary>
        /// 从Json数据中加载参数
        /// </summary>
        /// <param name="json">Json字符串</param>
        public void LoadParamFromJson(string json)
        {
            // A null string leaves the struct, the scene and the engine untouched.
            if (json == null)
                return;
            // Replaces the whole struct; fields missing from the JSON come out as 0 because a new
            // struct is built.
            m_windParameter = Newtonsoft.Json.JsonConvert.DeserializeObject<WIND_PARAM>(json);

            // Season time is pushed to the scene separately because SetWindParameters does not
            // carry it.
            m_scene.UpdateSeasonRelativeYearTime(m_windParameter.fSeasonTime);
            SetWindPatameters();
            // Re-reads season and wind from the engine after pushing them, so the controls show
            // what the engine actually holds.
            UpdateParameters();
        }

        /// <summary>
        /// InitializeComponent must run first so the controls exist before UpdateParameters writes
        /// into them.
        /// </summary>
        public DynamicSeasonTimeForm(MovieEngineCLR.KGSceneCLR sceneCLR, MovieEngineCLR.KG_EnvironmentCLR environment)
        {
            InitializeComponent();
            m_scene = sceneCLR;
            m_environment = environment;
            // Registration happens before the first load, so this view also receives broadcasts
            // raised during that load.
            KEnvironmentManager.Instance.AddEnvironmentView(this);
            UpdateParameters();
        }

        public void ReFreshView()
        {
            UpdateParameters();
        }

        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            // Skips events this form raised itself, which avoids reloading values it has just
            // written.
            if (pSender == this)
            {
                return;
            }
            // Only ReFreshData is handled; any other event id is ignored.
            switch (e.EventId)
            {
                case EnvironmentEventEventId.ReFreshData:
                    UpdateParameters();
                    break;
            }
        }

        /// <summary>
        /// Reloads the season time and then every wind value from the engine into the struct and
        /// the controls.
        /// </summary>
        public void UpdateParameters()
        {
            // The slider works in hundredths, so a season time of 0.375 becomes 37 after
            // truncation. Its handler is not guarded, so a change in the slider value sends 37 /
            // 100 = 0.37 back to the scene.
            m_windParameter.fSeasonTime = m_scene.GetSeasonRelativeYearTime();
            var val = (int) (m_windParameter.fSeasonTime * 100.0f);
            sliderSeasonTime.Value = val;

            UpdateWindParameters();
        }

        /// <summary>
        /// Snaps values that lie within 1e-12 of a bound, or beyond it, onto that bound. For
        /// example, Clamp(1.0000001, -1, 1) gives 1 and Clamp(0.5, -1, 1) gives 0.5.
        /// UpdateWindAngle uses it to keep Acos and Asin arguments in [-1, 1] after a float
        /// division.
        /// </summary>
        private double Clamp(double dSrc, double dMin, double dMax)
        {
            if (dSrc - dMin <= 1.0e-12)
            {
                return dMin;
            }
            if (dMax - dSrc <= 1.0e-12)
            {
                return dMax;
            }

            return dSrc;
        }

        private void GetWindParameters()
        {
            // The engine fills every field through ref. The argument order must match the order
            // used in SetWindPatameters and the engine's signature, ending with
            // nEnableRandomLifeTime.
            m_environment.GetWindParameters(ref m_windParameter.nEnableRandomWind,
                ref m_windParameter.fWindStrengthDisturbRatio,
                ref m_windParameter.fWindStrengthDisturbFreq,
                ref m_windParameter.fWindDirDisturb,
                ref m_windParameter.fWindDirDisturbFreq,
                ref m_windParameter.nEnableGustingWind,
                ref m_windParameter.fGustingWindLifeTime,
                ref m_windParameter.fGustingWindSpaceTime,
                ref m_windParameter.fGustingWindBlendTime,
                ref m_windParameter.bEnableWind,
                ref m_windParameter.fWindStrength,
                ref m_windParameter.fWindDirx,
                ref m_windParameter.fWindDiry,
                ref m_windParameter.fWindDirz,
                ref m_windParameter.bEnableGusting,
                ref m_windParameter.nEnableRandomLifeTime);
        }

        private void SetWindPatameters()
        {
            // Sends every wind field at once, so each handler that changes one field also resends
            // all the others. fSeasonTime is not part of this call.
            m_environment.SetWindParameters(m_windParameter.nEnableRandomWind,
                m_windParameter.fWindStrengthDisturbRatio,
                m_windParameter.fWindStrengthDisturbFreq,
                m_windParameter.fWindDirDisturb,
                m_windParameter.fWindDirDisturbFreq,
                m_windParameter.nEnableGustingWind,
                m_windParameter.fGustingWindLifeTime,
                m_windParameter.fGustingWindSpaceTime,
                m_windParameter.fGustingWindBlendTime,
                m_windParameter.bEnableWind,
                m_windParameter.fWindStrength,
                m_windParameter.fWindDirx,
                m_windParameter.fWindDiry,
                m_windParameter.fWindDirz,
                m_windParameter.bEnableGusting,
                m_windParameter.nEnableRandomLifeTime);
        }

        /// <summary>
        /// Copies the struct into the controls; callers set bNoNeedToUpdate2Engine first so the
        /// handlers these assignments raise do nothing. NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside the control's Minimum and Maximum, so engine values
        /// must fall within those ranges, for example fGustingWindSpaceTime not below 2.
        /// </summary>
        private void SetupWindParameters()
        {
            checkBox_EnableWind.Checked = m_windParameter.bEnableWind == 1;
            checkBox_EnableGust1.Checked = m_windParameter.bEnableGusting == 1;
            numericUpDown_WindStrength.Value = (decimal) m_windParameter.fWindStrength;
            // The slider holds hundredths, so a strength of 2.5 becomes 250; its maximum of 100000
            // matches the numeric maximum of 1000.
            slider_WindStrength.Value = (int) (m_windParameter.fWindStrength * 100.0);

            labelX_WindDir.Text = "(" + m_windParameter.fWindDirx.ToString("#0.00") + " ," +
                                  m_windParameter.fWindDiry.ToString("#0.00") + " ," +
                                  m_windParameter.fWindDirz.ToString("#0.00") + ")";

            checkBox_EnableRandomWind.Checked = m_windParameter.nEnableRandomWind == 1;
            numericUpDown_WindStrengthDisturbRatio.Value =
                (decimal) m_windParameter.fWindStrengthDisturbRatio;
            numericUpDown_WindStrengthDisturbFreq.Value =
                (decimal) m_windParameter.fWindStrengthDisturbFreq;
            numericUpDown_WindDirDisturb.Value = (decimal) m_windParameter.fWindDirDisturb;
            numericUpDown_WindDirDisturbFreq.Value = (decimal) m_windParameter.fWindDirDisturbFreq;

            checkBox_EnableGust.Checked = m_windParameter.nEnableGustingWind == 1;
            numericUpDown_GustingWindLifeTime.Value = (decimal) m_windParameter.fGustingWindLifeTime;
            numericUpDown_GustingWindSpaceTime.Value = (decimal) m_windParameter.fGustingWindSpaceTime;
            numericUpDown_GustingWindBlendTime.Value = (decimal) m_windParameter.fGustingWindBlendTime;
            checkBox_EnableRandomLifeTime.Checked = m_windParameter.nEnableRandomLifeTime == 1;

            // Altitude and horizon are not stored in the struct; they are recomputed here from the
            // direction vector.
            UpdateWindAngle();
        }

        /// <summary>
        /// The wind switch controls strength, both angles and both sub-panels together; the panels'
        /// own checkboxes lie inside them and are disabled with them.
        /// </summary>
        private void EnableWindPanel()
        {
            if (m_windParameter.bEnableWind == 1)
            {
                numericUpDown_WindStrength.Enabled = true;
                slider_WindStrength.Enabled = true;
                numericUpDown_Altitude.Enabled = true;
                slider_Altitude.Enabled = true;
                numericUpDown_Horizon.Enabled = true;
                slider_Horizon.Enabled = true;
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

        /// <summary>
        /// Depends only on nEnableRandomWind; the random-wind checkbox itself stays enabled so it
        /// can be turned back on.
        /// </summary>
        private void EnableRandomWindPanel()
        {
            if (m_windParameter.nEnableRandomWind == 1)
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
        /// Depends only on nEnableGustingWind, not on bEnableGusting, even though
        /// checkBox_EnableGust1's handler also calls it.
        /// </summary>
        private void EnableGustingWindPanel()
        {
            if (m_windParameter.nEnableGustingWind == 1)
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
        /// Converts the unit direction into spherical angles in degrees, using y = cos(t), x =
        /// sin(t)cos(p), z = sin(t)sin(p). For (0, 0, 1): t = acos(0) = 90, sin t = 1, p = acos(0)
        /// = 90, and asin(1) &gt; 0 keeps p = 90; for (0, 0, -1) the negative asin flips p to -90.
        /// </summary>
        private void UpdateWindAngle()
        {
            double p = 0;
            double t;
            double ct = 0;
            // Going through the float's string form gives its short decimal value, so 0.1f becomes
            // 0.1 rather than the widened 0.100000001490116. fWindDiry is not clamped, so it must
            // lie in [-1, 1]; otherwise Acos returns NaN and the later decimal cast throws.
            t = Math.Acos((double.Parse(m_windParameter.fWindDiry.ToString())));
            var st = Math.Sin(t);
            // Near straight up or down, sin t is about 0 and the division would blow up, so the
            // horizon angle stays 0.
            if (st > 0.000000000000001)
            {
                p = Math.Acos(Clamp((double.Parse(m_windParameter.fWindDirx.ToString())) / st, -1.0, 1.0));
                ct = Math.Asin(Clamp((double.Parse(m_windParameter.fWindDirz.ToString())) / st, -1.0, 1.0));
            }
            t *= 180.0 / Math.PI;
            p *= 180.0 / Math.PI;

            // Acos only gives 0 to 180 degrees, so the sign of the z component, taken from asin,
            // decides whether the horizon angle becomes negative.
            if (ct < 0.0)
                p = -p;

            // 暂避免反复更新？
            var bPreNoNeedToUpdate2Engine = bNoNeedToUpdate2Engine;
            // Saves and restores the flag instead of clearing it, because SetupWindParameters
            // calls this while the flag is already true and it must stay true for that caller.
            bNoNeedToUpdate2Engine = true;
            // t falls in 0 to 180 and p in -180 to 180, matching the control ranges; the sliders
            // again take hundredths.
            numericUpDown_Altitude.Value = (decimal) t;
            numericUpDown_Horizon.Value = (decimal) p;
            slider_Altitude.Value = (int) (t * 100.0);
            slider_Horizon.Value = (int) (p * 100.0);
            bNoNeedToUpdate2Engine = bPreNoNeedToUpdate2Engine;
        }

        /// <summary>
        /// Inverse of UpdateWindAngle: it reads both numeric boxes, so each handler must update its
        /// own box before calling this. For t = 90 and p = -90 it gives roughly (0, 0, -1), shown
        /// as "(0.00 ,0.00 ,-1.00)".
        /// </summary>
        private void UpdateWindDir()
        {
            double t = (double) numericUpDown_Altitude.Value;
            double p = (double) numericUpDown_Horizon.Value;
            m_windParameter.fWindDirx =
                (float) (Math.Sin(t * Math.PI / 180.0) *
                         Math.Cos(p * Math.PI / 180.0));
            m_windParameter.fWindDirz =
                (float) (Math.Sin(t * Math.PI / 180.0) *
                         Math.Sin(p * Math.PI / 180.0));
            m_windParameter.fWindDiry = (float) Math.Cos(t * Math.PI / 180.0);

            labelX_WindDir.Text = "(" + m_windParameter.fWindDirx.ToString("#0.00") + " ," +
                                  m_windParameter.fWindDiry.ToString("#0.00") + " ," +
                                  m_windParameter.fWindDirz.ToString("#0.00") + ")";
        }

        /// <summary>
        /// The guard is cleared before the panel enabling because toggling Enabled assigns no
        /// values and raises no value handlers.
        /// </summary>
        public void UpdateWindParameters()
        {
            bNoNeedToUpdate2Engine = true;
            GetWindParameters();
            SetupWindParameters();
            bNoNeedToUpdate2Engine = false;

            EnableWindPanel();
            EnableRandomWindPanel();
            EnableGustingWindPanel();
        }

        private void sliderSeasonTime_ValueChanged(object sender, EventArgs e)
        {
            var val = sliderSeasonTime.Value;
            m_windParameter.fSeasonTime = val / 100.0f;
            m_scene.UpdateSeasonRelativeYearTime(m_windParameter.fSeasonTime);
        }

        /// <summary>
        /// Each checkbox handler stores the state as 1 or 0, updates the panels that depend on it
        /// and resends the whole struct.
        /// </summary>
        private void checkBox_EnableWind_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            CheckBox checkBox = sender as CheckBox;
            m_windParameter.bEnableWind = checkBox.Checked ? 1 : 0;

            this.EnableWindPanel();
            this.SetWindPatameters();
        }

        private void checkBox_EnableRandomWind_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            CheckBox checkBox = sender as CheckBox;
            m_windParameter.nEnableRandomWind = checkBox.Checked ? 1 : 0;

            this.EnableRandomWindPanel();
            this.SetWindPatameters();
        }

        private void checkBox_EnableGust_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            CheckBox checkBox = sender as CheckBox;
            m_windParameter.nEnableGustingWind = checkBox.Checked ? 1 : 0;

            this.SetWindPatameters();
            this.EnableGustingWindPanel();
        }

        private void checkBox_EnableGust1_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            CheckBox checkBox = sender as CheckBox;
            m_windParameter.bEnableGusting = checkBox.Checked ? 1 : 0;

            this.EnableGustingWindPanel();
            this.SetWindPatameters();
        }

        /// <summary>
        /// The guard is set again so that the slider assignment below does not run
        /// slider_WindStrength_ValueChanged and send a second update.
        /// </summary>
        private void numericUpDown_WindStrength_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            bNoNeedToUpdate2Engine = true;
            NumericUpDown numericUpDown = sender as NumericUpDown;
            m_windParameter.fWindStrength = (float) (numericUpDown.Value);
            slider_WindStrength.Value = (int) (numericUpDown.Value * 100);
            this.SetWindPatameters();
            bNoNeedToUpdate2Engine = false;
        }

        private void slider_WindStrength_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            bNoNeedToUpdate2Engine = true;
            DevComponents.DotNetBar.Controls.Slider slider = sender as DevComponents.DotNetBar.Controls.Slider;
            // The reverse scaling of the numeric handler, so 250 on the slider becomes a strength
            // of 2.5.
            m_windParameter.fWindStrength = (float) (slider.Value / 100.0);
            numericUpDown_WindStrength.Value = (decimal) (slider.Value / 100.0);
            this.SetWindPatameters();
            bNoNeedToUpdate2Engine = false;
        }

        /// <summary>
        /// The angle handlers do not write the struct directly; UpdateWindDir rebuilds the vector
        /// from both numeric boxes.
        /// </summary>
        private void numericUpDown_Horizon_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            bNoNeedToUpdate2Engine = true;
            NumericUpDown numericUpDown = sender as NumericUpDown;
            slider_Horizon.Value = (int) (numericUpDown.Value * 100);
            this.UpdateWindDir();
            this.SetWindPatameters();
            bNoNeedToUpdate2Engine = false;
        }

        private void slider_Horizon_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            bNoNeedToUpdate2Engine = true;
            DevComponents.DotNetBar.Controls.Slider slider = sender as DevComponents.DotNetBar.Controls.Slider;
            // The numeric box must be set before UpdateWindDir, which reads the angle from it
            // rather than from the slider.
            numericUpDown_Horizon.Value = (decimal) (slider.Value / 100.0);
            this.UpdateWindDir();
            this.SetWindPatameters();
            bNoNeedToUpdate2Engine = false;
        }

        private void numericUpDown_Altitude_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            bNoNeedToUpdate2Engine = true;
            NumericUpDown numericUpDown = sender as NumericUpDown;
            // An altitude of 45.5 degrees becomes 4550 on the slider.
            slider_Altitude.Value = (int) (numericUpDown.Value * 100);
            this.UpdateWindDir();
            this.SetWindPatameters();
            bNoNeedToUpdate2Engine = false;
        }

        private void slider_Altitude_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            bNoNeedToUpdate2Engine = true;
            DevComponents.DotNetBar.Controls.Slider slider = sender as DevComponents.DotNetBar.Controls.Slider;
            numericUpDown_Altitude.Value = (decimal) (slider.Value / 100.0);
            this.UpdateWindDir();
            this.SetWindPatameters();
            bNoNeedToUpdate2Engine = false;
        }

        /// <summary>
        /// The disturbance and gust handlers update no other control, so they only check the guard
        /// and do not set it.
        /// </summary>
        private void numericUpDown_WindStrengthDisturbRatio_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            NumericUpDown numericUpDown = sender as NumericUpDown;
            m_windParameter.fWindStrengthDisturbRatio = (float) (numericUpDown.Value);
            this.SetWindPatameters();
        }

        private void numericUpDown_WindStrengthDisturbFreq_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            NumericUpDown numericUpDown = sender as NumericUpDown;
            m_windParameter.fWindStrengthDisturbFreq = (float) (numericUpDown.Value);
            this.SetWindPatameters();
        }

        private void numericUpDown_WindDirDisturb_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            NumericUpDown numericUpDown = sender as NumericUpDown;
            m_windParameter.fWindDirDisturb = (float) (numericUpDown.Value);
            this.SetWindPatameters();
        }

        private void numericUpDown_WindDirDisturbFreq_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            NumericUpDown numericUpDown = sender as NumericUpDown;
            m_windParameter.fWindDirDisturbFreq = (float) (numericUpDown.Value);
            this.SetWindPatameters();
        }

        private void numericUpDown_GustingWindLifeTime_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            NumericUpDown numericUpDown = sender as NumericUpDown;
            m_windParameter.fGustingWindLifeTime = (float) (numericUpDown.Value);
            this.SetWindPatameters();
        }

        private void numericUpDown_GustingWindSpaceTime_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            NumericUpDown numericUpDown = sender as NumericUpDown;
            m_windParameter.fGustingWindSpaceTime = (float) (numericUpDown.Value);
            this.SetWindPatameters();
        }

        private void numericUpDown_GustingWindBlendTime_ValueChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }
            NumericUpDown numericUpDown = sender as NumericUpDown;
            m_windParameter.fGustingWindBlendTime = (float) (numericUpDown.Value);
            this.SetWindPatameters();
        }

        /// <summary>
        /// Not guarded, because no code assigns this box; the value goes straight to the scene and
        /// skips the struct.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            var nValue = checkBox.Checked ? 1 : 0;

            this.m_scene.EnableWindArcBall(nValue);
        }

        private void checkBox_EnableRandomLifeTime_CheckedChanged(object sender, EventArgs e)
        {
            if (bNoNeedToUpdate2Engine)
            {
                return;
            }

            // Reads the form's own checkbox rather than the sender; the two are the same control,
            // since only this box is wired to the handler.
            m_windParameter.nEnableRandomLifeTime = this.checkBox_EnableRandomLifeTime.Checked ? 1 : 0;
            this.SetWindPatameters();
        }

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

        /// <summary>
        /// Builds the controls. Each slider range is its numeric box's range times 100, so the two
        /// stay in step: altitude 0 to 180, horizon -180 to 180, strength 0 to 1000. The handlers
        /// are attached after the initial values are assigned, so no handler runs while m_scene and
        /// m_environment are still null.
        /// </summary>
        private void InitializeComponent()
        {
            var resources =
                new System.ComponentModel.ComponentResourceManager(typeof (DynamicSeasonTimeForm));
            this.sliderSeasonTime = new DevComponents.DotNetBar.Controls.Slider();
            this.labelSeason = new System.Windows.Forms.Label();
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
            this.numericUpDown_WindStrength = new System.Windows.Forms.NumericUpDown();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.slider_WindStrength = new DevComponents.DotNetBar.Controls.Slider();
            this.checkBox_EnableWind = new System.Windows.Forms.CheckBox();
            this.groupPanel_Gusting = new DevComponents.DotNetBar.Controls.GroupPanel();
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
            this.checkBox_EnableRandomLifeTime = new System.Windows.Forms.CheckBox();
            this.groupPanel_Wind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Altitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Horizon)).BeginInit();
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
            this.SuspendLayout();
            // 
            // sliderSeasonTime
            // 
            this.sliderSeasonTime.LabelVisible = false;
            this.sliderSeasonTime.LabelWidth = 1;
            resources.ApplyResources(this.sliderSeasonTime, "sliderSeasonTime");
            this.sliderSeasonTime.Name = "sliderSeasonTime";
            this.sliderSeasonTime.Value = 0;
            this.sliderSeasonTime.ValueChanged += new System.EventHandler(this.sliderSeasonTime_ValueChanged);
            // 
            // labelSeason
            // 
            resources.ApplyResources(this.labelSeason, "labelSeason");
            this.labelSeason.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (60)))), ((int) (((byte) (60)))), ((int) (((byte) (60)))));
            this.labelSeason.ForeColor = System.Drawing.SystemColors.Control;
            this.labelSeason.Name = "labelSeason";
            // 
            // groupPanel_Wind
            // 
            this.groupPanel_Wind.Style.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (60)))), ((int) (((byte) (60)))), ((int) (((byte) (60)))));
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
            this.groupPanel_Wind.Controls.Add(this.numericUpDown_WindStrength);
            this.groupPanel_Wind.Controls.Add(this.labelX7);
            this.groupPanel_Wind.Controls.Add(this.slider_WindStrength);
            this.groupPanel_Wind.Controls.Add(this.checkBox_EnableWind);
            this.groupPanel_Wind.Controls.Add(this.groupPanel_Gusting);
            this.groupPanel_Wind.Controls.Add(this.groupPanel_RandomWind);
            this.groupPanel_Wind.DrawTitleBox = false;
            resources.ApplyResources(this.groupPanel_Wind, "groupPanel_Wind");
            this.groupPanel_Wind.Name = "groupPanel_Wind";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.ForeColor = System.Drawing.Color.Silver;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox_EnableGust1
            // 
            resources.ApplyResources(this.checkBox_EnableGust1, "checkBox_EnableGust1");
            this.checkBox_EnableGust1.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableGust1.Name = "checkBox_EnableGust1";
            this.checkBox_EnableGust1.UseVisualStyleBackColor = true;
            this.checkBox_EnableGust1.CheckedChanged += new System.EventHandler(this.checkBox_EnableGust1_CheckedChanged);
            // 
            // labelX_WindDir
            // 
            this.labelX_WindDir.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_WindDir, "labelX_WindDir");
            this.labelX_WindDir.Name = "labelX_WindDir";
            // 
            // labelX10
            // 
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // numericUpDown_Altitude
            // 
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
            // 
            // labelX9
            // 
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // slider_Altitude
            // 
            this.slider_Altitude.LabelVisible = false;
            resources.ApplyResources(this.slider_Altitude, "slider_Altitude");
            this.slider_Altitude.Maximum = 18000;
            this.slider_Altitude.Name = "slider_Altitude";
            this.slider_Altitude.Value = 0;
            this.slider_Altitude.ValueChanged += new System.EventHandler(this.slider_Altitude_ValueChanged);
            // 
            // numericUpDown_Horizon
            // 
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
            // 
            // labelX8
            // 
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // slider_Horizon
            // 
            this.slider_Horizon.LabelVisible = false;
            resources.ApplyResources(this.slider_Horizon, "slider_Horizon");
            this.slider_Horizon.Maximum = 18000;
            this.slider_Horizon.Minimum = -18000;
            this.slider_Horizon.Name = "slider_Horizon";
            this.slider_Horizon.Value = 0;
            this.slider_Horizon.ValueChanged += new System.EventHandler(this.slider_Horizon_ValueChanged);
            // 
            // numericUpDown_WindStrength
            // 
            this.numericUpDown_WindStrength.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_WindStrength, "numericUpDown_WindStrength");
            this.numericUpDown_WindStrength.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_WindStrength.Name = "numericUpDown_WindStrength";
            this.numericUpDown_WindStrength.ValueChanged += new System.EventHandler(this.numericUpDown_WindStrength_ValueChanged);
            // 
            // labelX7
            // 
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // slider_WindStrength
            // 
            this.slider_WindStrength.LabelVisible = false;
            resources.ApplyResources(this.slider_WindStrength, "slider_WindStrength");
            this.slider_WindStrength.Maximum = 100000;
            this.slider_WindStrength.Name = "slider_WindStrength";
            this.slider_WindStrength.Value = 0;
            this.slider_WindStrength.ValueChanged += new System.EventHandler(this.slider_WindStrength_ValueChanged);
            // 
            // checkBox_EnableWind
            // 
            resources.ApplyResources(this.checkBox_EnableWind, "checkBox_EnableWind");
            this.checkBox_EnableWind.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableWind.Name = "checkBox_EnableWind";
            this.checkBox_EnableWind.UseVisualStyleBackColor = true;
            this.checkBox_EnableWind.CheckedChanged += new System.EventHandler(this.checkBox_EnableWind_CheckedChanged);
            // 
            // groupPanel_Gusting
            // 
            this.groupPanel_Gusting.Style.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (60)))), ((int) (((byte) (60)))), ((int) (((byte) (60)))));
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
            this.groupPanel_Gusting.DrawTitleBox = false;
            resources.ApplyResources(this.groupPanel_Gusting, "groupPanel_Gusting");
            this.groupPanel_Gusting.Name = "groupPanel_Gusting";
            // 
            // numericUpDown_GustingWindBlendTime
            // 
            this.numericUpDown_GustingWindBlendTime.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_GustingWindBlendTime, "numericUpDown_GustingWindBlendTime");
            this.numericUpDown_GustingWindBlendTime.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_GustingWindBlendTime.Name = "numericUpDown_GustingWindBlendTime";
            this.numericUpDown_GustingWindBlendTime.ValueChanged += new System.EventHandler(this.numericUpDown_GustingWindBlendTime_ValueChanged);
            // 
            // labelX6
            // 
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // numericUpDown_GustingWindSpaceTime
            // 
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
            // 
            // labelX5
            // 
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // numericUpDown_GustingWindLifeTime
            // 
            this.numericUpDown_GustingWindLifeTime.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_GustingWindLifeTime, "numericUpDown_GustingWindLifeTime");
            this.numericUpDown_GustingWindLifeTime.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown_GustingWindLifeTime.Name = "numericUpDown_GustingWindLifeTime";
            this.numericUpDown_GustingWindLifeTime.ValueChanged += new System.EventHandler(this.numericUpDown_GustingWindLifeTime_ValueChanged);
            // 
            // labelX4
            // 
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // checkBox_EnableGust
            // 
            resources.ApplyResources(this.checkBox_EnableGust, "checkBox_EnableGust");
            this.checkBox_EnableGust.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableGust.Name = "checkBox_EnableGust";
            this.checkBox_EnableGust.UseVisualStyleBackColor = true;
            this.checkBox_EnableGust.CheckedChanged += new System.EventHandler(this.checkBox_EnableGust_CheckedChanged);
            // 
            // groupPanel_RandomWind
            // 
            this.groupPanel_RandomWind.Style.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (60)))), ((int) (((byte) (60)))), ((int) (((byte) (60)))));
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
            this.groupPanel_RandomWind.DrawTitleBox = false;
            resources.ApplyResources(this.groupPanel_RandomWind, "groupPanel_RandomWind");
            this.groupPanel_RandomWind.Name = "groupPanel_RandomWind";
            // 
            // numericUpDown_WindDirDisturbFreq
            // 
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
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // numericUpDown_WindDirDisturb
            // 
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
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // numericUpDown_WindStrengthDisturbFreq
            // 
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
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX_WindStrengthDisturbRatio
            // 
            this.labelX_WindStrengthDisturbRatio.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_WindStrengthDisturbRatio, "labelX_WindStrengthDisturbRatio");
            this.labelX_WindStrengthDisturbRatio.Name = "labelX_WindStrengthDisturbRatio";
            // 
            // numericUpDown_WindStrengthDisturbRatio
            // 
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
            // 
            // checkBox_EnableRandomWind
            // 
            resources.ApplyResources(this.checkBox_EnableRandomWind, "checkBox_EnableRandomWind");
            this.checkBox_EnableRandomWind.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableRandomWind.Name = "checkBox_EnableRandomWind";
            this.checkBox_EnableRandomWind.UseVisualStyleBackColor = true;
            this.checkBox_EnableRandomWind.CheckedChanged += new System.EventHandler(this.checkBox_EnableRandomWind_CheckedChanged);
            // 
            // checkBox_EnableRandomLifeTime
            // 
            resources.ApplyResources(this.checkBox_EnableRandomLifeTime, "checkBox_EnableRandomLifeTime");
            this.checkBox_EnableRandomLifeTime.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableRandomLifeTime.Name = "checkBox_EnableRandomLifeTime";
            this.checkBox_EnableRandomLifeTime.UseVisualStyleBackColor = true;
            this.checkBox_EnableRandomLifeTime.CheckedChanged += new System.EventHandler(this.checkBox_EnableRandomLifeTime_CheckedChanged);
            // 
            // DynamicSeasonTimeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (60)))), ((int) (((byte) (60)))), ((int) (((byte) (60)))));
            this.Controls.Add(this.groupPanel_Wind);
            this.Controls.Add(this.labelSeason);
            this.Controls.Add(this.sliderSeasonTime);
            this.DoubleBuffered = true;
            this.Name = "DynamicSeasonTimeForm";
            this.groupPanel_Wind.ResumeLayout(false);
            this.groupPanel_Wind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Altitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Horizon)).EndInit();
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Flags are stored as int 1 or 0 to match the engine calls. The field names serve as the
        /// JSON keys, so renaming a field stops older saved JSON from loading into it.
        /// </summary>
        private struct WIND_PARAM
        {
            /// <summary>
            /// The only field that goes to the scene instead of SetWindParameters.
            /// </summary>
            public float fSeasonTime;

            public int nEnableRandomWind;
            public float fWindStrengthDisturbRatio;
            public float fWindStrengthDisturbFreq;
            public float fWindDirDisturb;
            public float fWindDirDisturbFreq;

            public int nEnableGustingWind;
            public float fGustingWindLifeTime;
            public float fGustingWindSpaceTime;
            public float fGustingWindBlendTime;
            public int nEnableRandomLifeTime;

            public int bEnableWind;

            public float fWindStrength;
            public float fWindDirx;
            public float fWindDiry;
            public float fWindDirz;

            public int bEnableGusting;

            public WIND_PARAM(int nEnableRandomWind, float fWindStrengthDisturbRatio, float fWindStrengthDisturbFreq,
                float fWindDirDisturb, float fWindDirDisturbFreq, int nEnableGustingWind, float fGustingWindLifeTime,
                float fGustingWindSpaceTime,
                float fGustingWindBlendTime, int bEnableWind, float fWindStrength, float fWindDirx, float fWindDiry,
                float fWindDirz, int bEnableGusting, int nEnableRandomLifeTime = 0)
            {
                // C# requires a struct constructor to assign every field, and season time is not a
                // parameter, so it starts at 0.
                fSeasonTime = 0;

                this.nEnableRandomWind = nEnableRandomWind;
                this.fWindStrengthDisturbRatio = fWindStrengthDisturbRatio;
                this.fWindStrengthDisturbFreq = fWindStrengthDisturbFreq;
                this.fWindDirDisturb = fWindDirDisturb;
                this.fWindDirDisturbFreq = fWindDirDisturbFreq;

                this.nEnableGustingWind = nEnableGustingWind;
                this.fGustingWindLifeTime = fGustingWindLifeTime;
                this.fGustingWindSpaceTime = fGustingWindSpaceTime;
                this.fGustingWindBlendTime = fGustingWindBlendTime;

                this.nEnableRandomLifeTime = nEnableRandomLifeTime;

                this.bEnableWind = bEnableWind;

                this.fWindStrength = fWindStrength;
                this.fWindDirx = fWindDirx;
                this.fWindDiry = fWindDiry;
                this.fWindDirz = fWindDirz;

                this.bEnableGusting = bEnableGusting;
            }
        };
    }
}
