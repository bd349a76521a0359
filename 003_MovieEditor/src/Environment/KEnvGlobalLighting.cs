/*
 * Settings panel for the scene's sun light and environment map. ReFreshView pulls engine values
 * from the main form's environment into the cached parameter struct and into the controls. The
 * change handlers go the other way: they push control values into the cache and the engine, and
 * while player sync is on they also update the two player lights and refresh the dynamic actor
 * form. The shared m_bDataUpdating flag keeps control changes made by code from re-entering the
 * handlers and writing back to the engine. The panel registers with KEnvironmentManager so other
 * views' broadcasts reach UpdateView, and it chooses environment probes from
 * EditorLayer.EnvProbeList.
 */
using System;
using System.Windows.Forms;
using MovieEngineCLR;
using MovieEditor.ResourceExplorer;
using EditorControl;

namespace MovieEditor.Environment
{
    public partial class KEnvGlobalLighting : UserControl, IEnvironmentView
    {
        /// <summary>
        /// Supplies both the engine environment (light, colour and map values) and the scene
        /// (arcball and probe switch) that this panel reads and writes.
        /// </summary>
        private KEnvMainForm m_envMainForm;
        /// <summary>
        /// Refreshed after player-light values are changed here, so that form shows what this panel
        /// wrote.
        /// </summary>
        private DynamicActorEnvForm m_actorEnvForm;//同步到动态布景的环境设置

        /// <summary>
        /// Set while code assigns control values; every ValueChanged handler returns early while it
        /// is set, so programmatic updates never write back to the engine or bounce between a
        /// slider and its numeric box.
        /// </summary>
        private bool m_bDataUpdating = false;
        /// <summary>
        /// Shared by both colour buttons, so only one colour dialog can be open at a time; the
        /// dialogs are modeless, so this flag is what blocks a second one.
        /// </summary>
        private bool m_bIsColorPickerDialogBeingShowed = false;
        /// <summary>
        /// Mirrors checkBox_SyncPlayerEnv; when true, every sun-light edit is also written to
        /// player lights 0 and 1.
        /// </summary>
        private bool m_bSyncPlayerEnv = false;//是否同步到角色环境设置

        /// <summary>
        /// Cache of the values last read from or written to the engine; it is also what
        /// SaveParamToJson writes out.
        /// </summary>
        private struct ENVLIGHT_PARAM
        {
            /// <summary>
            /// Stored sun direction; when set from the sliders it is a unit vector built from the
            /// altitude (polar angle from +Y) and the heading.
            /// </summary>
            public float fSunDirX;
            public float fSunDirY;
            public float fSunDirZ;
            /// <summary>
            /// Colours are stored as ARGB ints, as produced by Color.ToArgb and read back with
            /// Color.FromArgb.
            /// </summary>
            public int nDiffuseColor;
            public int nSpecularColor;
            public float fDiffuseIntensity;
            public float fSpecularIntensity;
            public float fEnvMapIntensity;
            public float fEnvMapSaturation;
        }
        /// <summary>
        /// Starts as all zeros in the constructor, then ReFreshView fills it from the engine.
        /// </summary>
        private ENVLIGHT_PARAM m_envLightParam;


        #region json

        /// <summary>
        /// Serializes the cached struct's public fields. The result is only as current as the last
        /// refresh or handler; for example, the live diffuse preview does not touch the cache.
        /// </summary>
        public String SaveParamToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(m_envLightParam);
        }

        //json的载入不应该发生怎热更新和资源载入过程
        public void LoadParamFromJson(String json)
        {
            // A null string leaves the engine and controls unchanged.
            if (json == null) return;
            // Replaces the whole cache; any field missing from the JSON comes back as zero.
            m_envLightParam = Newtonsoft.Json.JsonConvert.DeserializeObject<ENVLIGHT_PARAM>(json);

            // All seven cached values are pushed to the engine before the refresh, because
            // ReFreshView reads them back from the engine and would otherwise overwrite the loaded
            // cache. Player lights are not updated here.
            m_envMainForm.environment.SetDirection_SunLight(m_envLightParam.fSunDirX, m_envLightParam.fSunDirY, m_envLightParam.fSunDirZ);
            m_envMainForm.environment.SetDffiuseColor_SunLight(m_envLightParam.nDiffuseColor);
            m_envMainForm.environment.SetSpecularColor_SunLight(m_envLightParam.nSpecularColor);
            m_envMainForm.environment.SetDiffuseIntensity_SunLight(m_envLightParam.fDiffuseIntensity);
            m_envMainForm.environment.SetSpecularIntensity_SunLight(m_envLightParam.fSpecularIntensity);
            m_envMainForm.environment.SetEnvironmentMapIntensity(m_envLightParam.fEnvMapIntensity);
            m_envMainForm.environment.SetEnvironmentMapSaturation(m_envLightParam.fEnvMapSaturation);
            // Re-reads from the engine so the controls show what the engine actually stored.
            ReFreshView();
        }

        #endregion
        /// <summary>
        /// Control fields exist only after InitializeComponent, and ReFreshView needs
        /// m_envMainForm, so the order of the first steps matters.
        /// </summary>
        public KEnvGlobalLighting(KEnvMainForm parentForm, DynamicActorEnvForm actorEnvForm)
        {
            InitializeComponent();

            m_envMainForm = parentForm;
            m_actorEnvForm = actorEnvForm;

           // Turns the sun arcball off when the main form closes, whatever the checkbox state.
           m_envMainForm.FormClosing += new FormClosingEventHandler(ParentFormClosing);

            m_envLightParam = new ENVLIGHT_PARAM();
            // Runs before registration, so the first broadcast the view receives already finds the
            // controls filled.
            ReFreshView();

            KEnvironmentManager.Instance.AddEnvironmentView(this);
            
            //环境贴图的信息
            comboBox_EnvMapType.Items.Clear();
            // The probe whose lowercased diffuse texture path equals this string exactly is
            // preselected; if none matches, the first probe is selected.
            String currEnvTexPath = m_envMainForm.environment.GetDiffuseEnvironment();
            int currEnvProbeIndex = 0;
            for(int i= 0, isize= EditorLayer.EnvProbeList.Count; i < isize; ++i)
            {
                comboBox_EnvMapType.Items.Add(EditorLayer.EnvProbeList[i].strProbeName);

                if (EditorLayer.EnvProbeList[i].strDiffTexPath.ToLower() == currEnvTexPath)
                    currEnvProbeIndex = i;
            }

            // Guards the selection so the handler does not write EditorLayer.CurrEnvProbeIndex or
            // reapply the probe during construction.
            m_bDataUpdating = true;
            comboBox_EnvMapType.SelectedIndex = currEnvProbeIndex;
            m_bDataUpdating = false;
        }

        /// <summary>
        /// Disables the sun arcball on the scene when the owning form closes.
        /// </summary>
        private void ParentFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_envMainForm.scene.EnableSunLightArcBall(0);
        }

        /// <summary>
        /// Pulls direction, colours, map values and intensities from the engine into the cache and
        /// the controls, with the flag set so no handler writes back.
        /// </summary>
        public void ReFreshView()
        {
            m_bDataUpdating = true;

            InitSunlightDir();
            InitLightColor();
            InitEnvMapParam();

            m_envLightParam.fDiffuseIntensity = m_envMainForm.environment.GetDiffuseIntensity_SunLight();
            m_envLightParam.fSpecularIntensity = m_envMainForm.environment.GetSpecularIntensity_SunLight();
            numericUpDown_diff.Value = (decimal)(m_envLightParam.fDiffuseIntensity);
            numericUpDown_specular.Value = (decimal)(m_envLightParam.fSpecularIntensity);

            // The scene's probe switch is inverted: 0 means enabled, matching the 0/1 written in
            // checkBox_EnableEnvProbe_CheckedChanged.
            checkBox_EnableEnvProbe.Checked = (m_envMainForm.scene.GetEnableEnvironmentProbe() == 0);
            comboBox_EnvMapType.Enabled = checkBox_EnableEnvProbe.Checked;

            m_bDataUpdating = false;
        }

        /// <summary>
        /// Ignores events this view raised itself and reacts only to ReFreshData; any exception
        /// during the refresh is swallowed.
        /// </summary>
        public void UpdateView(Object pSender, EnvironmentEventArg e)
        {
            if (pSender == this) return;
            try
            {
                EnvironmentEventEventId eEventId = e.EventId;
                switch (eEventId)
                {
                    case EnvironmentEventEventId.ReFreshData:
                        this.OnReFreshData();
                        break;
                }
            }
            catch
            { }
        }

        private void OnReFreshData()
        {
            ReFreshView();
        }

        /// <summary>
        /// Reads both sun colours into the cache and shows them as the buttons' back colours.
        /// </summary>
        private void InitLightColor()
        {
            m_envLightParam.nDiffuseColor = m_envMainForm.environment.GetDffiuseColor_SunLight();
            m_envLightParam.nSpecularColor = m_envMainForm.environment.GetSpecularColor_SunLight();
            button_DiffuseColor.BackColor = System.Drawing.Color.FromArgb(m_envLightParam.nDiffuseColor);
            button_SpecColor.BackColor = System.Drawing.Color.FromArgb(m_envLightParam.nSpecularColor);
        }

        /// <summary>
        /// Converts the engine's direction vector into the two angle controls. Altitude is acos(Y);
        /// heading is acos(X / sin altitude), negated when Z is negative. Example: (0, 0, 1) gives
        /// altitude 90 and heading 90, which UpdateSunlightDir turns back into (0, 0, 1).
        /// </summary>
        private void InitSunlightDir()
        {
            System.Double fTheta = 0.0f, fPhi;
            System.Double fSpotAngle = 0.0f;
            m_envMainForm.environment.GetDirection_SunLight(ref m_envLightParam.fSunDirX, ref m_envLightParam.fSunDirY, ref m_envLightParam.fSunDirZ);
            // The label shows the negated stored vector, with two decimals per component.
            label_sunlightDir.Text = "(" + (-m_envLightParam.fSunDirX).ToString("#0.00") + ", " +
                                             (-m_envLightParam.fSunDirY).ToString("#0.00") + ", " +
                                             (-m_envLightParam.fSunDirZ).ToString("#0.00") + ")";
            // The float goes through its text form, so the double gets the printed digits rather
            // than the float's exact binary value.
            fPhi = Math.Acos(double.Parse(m_envLightParam.fSunDirY.ToString()));
            double SinPhi = Math.Sin(fPhi);
            // When the direction is nearly straight up or down, sin(altitude) is close to zero and
            // dividing by it is meaningless, so the heading stays 0.
            if (Math.Abs(SinPhi) > 0.000000000000001)
            {
                // Clamp keeps the ratio inside [-1, 1]; float rounding can push it slightly past
                // 1, and acos or asin would then return NaN.
                fTheta = Math.Acos(Clamp((double.Parse(m_envLightParam.fSunDirX.ToString()) / SinPhi), -1.0, 1.0));
                fSpotAngle = Math.Asin(Clamp((double.Parse(m_envLightParam.fSunDirZ.ToString()) / SinPhi), -1.0f, 1.0f));
            }
            fPhi *= 180.0f / Math.PI;
            fTheta *= 180.0f / Math.PI;
            if (fSpotAngle < 0.0f)
                fTheta = -fTheta;
            // These bounds keep the angles inside the ranges set in the designer (altitude 0.01 to
            // 179.99, heading up to ±180); assigning a NumericUpDown value outside its range
            // throws.
            if (fPhi >= 180.0f)
                fPhi = 179.99f;
            if (fTheta >= 180.0f)
                fTheta = 179.99f;
            if (fPhi <= 0.0f)
                fPhi = 0.01f;
            if (fTheta <= -180.0f)
                fTheta = -179.99f;
            numericUpDown_altitudeAngle.Value = (decimal)fPhi;
            numericUpDown_headingAngle.Value = (decimal)fTheta;
            // Sliders work in hundredths of a degree, and the cast truncates: 45.678 becomes 4567.
            slider_altitudeAngle.Value = (int)(fPhi * 100);
            slider_headingAngle.Value = (int)(fTheta * 100);
        }

        /// <summary>
        /// Environment-map sliders also use a scale of 100: an intensity of 2.5 gives slider value
        /// 250, and the slider maximum of 1000 matches the numeric box's maximum of 10.
        /// </summary>
        private void InitEnvMapParam()
        {
            m_envLightParam.fEnvMapIntensity = m_envMainForm.environment.GetEnvironmentMapIntensity();
            m_envLightParam.fEnvMapSaturation = m_envMainForm.environment.GetEnvironmentMapSaturation();
            numericUpDown_EnvMapIntensity.Value = (decimal)(m_envLightParam.fEnvMapIntensity);
            numericUpDown_EnvMapSaturation.Value = (decimal)(m_envLightParam.fEnvMapSaturation);            
            slider_EnvMapIntensity.Value = (int)(m_envLightParam.fEnvMapIntensity * 100.0);
            slider_EnvMapSaturation.Value = (int)(m_envLightParam.fEnvMapSaturation * 100.0);
        }

        /// <summary>
        /// Copies the cached colours, intensities and map values to player lights 0 and 1. The sun
        /// direction is not copied, so the cache must be current before this runs.
        /// </summary>
        private void SyncPlayerEnv()
        {
            for (uint i = 0; i < 2; ++i )
            {
                m_envMainForm.environment.SetDiffuseColor_PlayerLight(m_envLightParam.nDiffuseColor, i);
                m_envMainForm.environment.SetSpecularColor_PlayerLight(m_envLightParam.nSpecularColor, i);
                m_envMainForm.environment.SetDiffuseIntensity_PlayerLight(m_envLightParam.fDiffuseIntensity, i);
                m_envMainForm.environment.SetSpecularIntensity_PlayerLight(m_envLightParam.fSpecularIntensity, i);
                m_envMainForm.environment.SetEnvironmentMapIntensity_Player(m_envLightParam.fEnvMapIntensity, i);
                m_envMainForm.environment.SetEnvironmentMapSaturation_Player(m_envLightParam.fEnvMapSaturation, i);
            }

            m_actorEnvForm.ReFreshView();
        }

        /// <summary>
        /// Rebuilds the direction from the slider values, not from the numeric boxes. Here the
        /// altitude value plays the polar angle from +Y. Example: altitude slider 9000 and heading
        /// 0 give X = 1, Z = 0 and Y ≈ 0.
        /// </summary>
        private void UpdateSunlightDir()
        {
            if (m_bDataUpdating == true) return;

            double dTheta = (double)(slider_altitudeAngle.Value) / 100.0;
            double dPhi = (double)(slider_headingAngle.Value) / 100.0;
            m_envLightParam.fSunDirX = (float)(Math.Sin(dTheta * Math.PI / (180.0)) * Math.Cos(dPhi * Math.PI / (180.0f)));
            m_envLightParam.fSunDirZ = (float)(Math.Sin(dTheta * Math.PI / (180.0)) * Math.Sin(dPhi * Math.PI / (180.0f)));
            m_envLightParam.fSunDirY = (float)Math.Cos(dTheta * Math.PI / (180.0f));
            label_sunlightDir.Text = "(" + (-m_envLightParam.fSunDirX).ToString("#0.00") + ", " +
                                             (-m_envLightParam.fSunDirY).ToString("#0.00") + ", " +
                                             (-m_envLightParam.fSunDirZ).ToString("#0.00") + ")";
            m_envMainForm.environment.SetDirection_SunLight(m_envLightParam.fSunDirX, m_envLightParam.fSunDirY, m_envLightParam.fSunDirZ);
        }

        /// <summary>
        /// Snaps a value within 1e-12 of either bound, or beyond it, to that bound. Example:
        /// Clamp(1.0000001, -1, 1) returns 1.
        /// </summary>
        private double Clamp(double dSrc, double dMin, double dMax)
        {
            if (dSrc - dMin <= 0.000000000001) return dMin;
            if (dMax - dSrc <= 0.000000000001) return dMax;//极值
            return dSrc;
        }

        #region 方向光,颜色修改

        /// <summary>
        /// Opens a modeless picker. While it is open, colour changes are previewed on the engine
        /// through AfterChangeEvent_DiffuseColor, and the closing handler decides the final colour.
        /// </summary>
        private void button_DiffuseColor_Click(object sender, EventArgs e)
        {
            if (m_bIsColorPickerDialogBeingShowed) return;
            m_bIsColorPickerDialogBeingShowed = true;
            EditorControl.ColorPickerDialog currentColorDialog = new EditorControl.ColorPickerDialog(button_DiffuseColor.BackColor);

            currentColorDialog.Text = currentColorDialog.Text + "--" + label_diffuse.Text;
            // Starting the new colour at the old one makes an unchanged dialog read as no edit.
            currentColorDialog.colorNew = currentColorDialog.colorOld;
            currentColorDialog.updateValue();
            currentColorDialog.AfterColorChangeEvent += new ColorChangeEvent(this.AfterChangeEvent_DiffuseColor);
            currentColorDialog.FormClosing += new FormClosingEventHandler(this.CloseColorDialog_DiffuseColor);
            currentColorDialog.Show(this);
        }

        /// <summary>
        /// Unlike the diffuse picker, this one has no live preview; the engine changes only when
        /// the dialog closes with OK.
        /// </summary>
        private void button_SpecColor_Click(object sender, EventArgs e)
        {
            if (m_bIsColorPickerDialogBeingShowed) return;
            m_bIsColorPickerDialogBeingShowed = true;
            EditorControl.ColorPickerDialog currentColorDialog = new EditorControl.ColorPickerDialog(button_SpecColor.BackColor);

            currentColorDialog.Text = currentColorDialog.Text + "--" + label_specular.Text;
            currentColorDialog.colorNew = currentColorDialog.colorOld;
            currentColorDialog.updateValue();
            currentColorDialog.FormClosing += new FormClosingEventHandler(this.CloseColorDialog_SpecColor);
            currentColorDialog.Show(this);
        }

        private void CloseColorDialog_SpecColor(object sender, FormClosingEventArgs e)
        {
            // The lock is released before the result checks, so a cancelled dialog still allows a
            // new one to open.
            m_bIsColorPickerDialogBeingShowed = false;
            ColorPickerDialog currentColorDialog = sender as ColorPickerDialog;
            if (currentColorDialog == null || currentColorDialog.DialogResult != DialogResult.OK) return;
            button_SpecColor.BackColor = currentColorDialog.colorNew;
            m_envLightParam.nSpecularColor = button_SpecColor.BackColor.ToArgb();
            m_envMainForm.environment.SetSpecularColor_SunLight(m_envLightParam.nSpecularColor);
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetSpecularColor_PlayerLight(m_envLightParam.nSpecularColor, 0);
                m_envMainForm.environment.SetSpecularColor_PlayerLight(m_envLightParam.nSpecularColor, 1);
                m_actorEnvForm.ReFreshView();
            }
        }

        /// <summary>
        /// The scene takes 1 to enable the sun arcball and 0 to disable it.
        /// </summary>
        private void checkBoxAcrBall_CheckedChanged(object sender, EventArgs e)
        {
            int nEnableAcrBall = checkBoxAcrBall.Checked ? 1 : 0;
            m_envMainForm.scene.EnableSunLightArcBall(nEnableAcrBall);
        }

        /// <summary>
        /// Mirrors the numeric box into the slider under the flag. The flag must be cleared before
        /// UpdateSunlightDir, which returns early while it is set. Example: 12.34 gives slider
        /// value 1234.
        /// </summary>
        private void numericUpDown_headingAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating) return;
            m_bDataUpdating = true;
            slider_headingAngle.Value = (int)(numericUpDown_headingAngle.Value * 100);
            m_bDataUpdating = false;
            UpdateSunlightDir();
        }

        /// <summary>
        /// Slider value 4567 becomes 45.67 in the numeric box; the direction is then rebuilt from
        /// the sliders.
        /// </summary>
        private void slider_headingAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating) return;
            m_bDataUpdating = true;
            numericUpDown_headingAngle.Value = (decimal)(slider_headingAngle.Value / 100.0);
            m_bDataUpdating = false;
            UpdateSunlightDir();
        }

        private void numericUpDown_altitudeAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating) return;
            m_bDataUpdating = true;
            slider_altitudeAngle.Value = (int)(numericUpDown_altitudeAngle.Value * 100);
            m_bDataUpdating = false;
            UpdateSunlightDir();
        }

        private void slider_altitudeAngle_ValueChanged(object sender, EventArgs e)
        {
			if (m_bDataUpdating) return;
			m_bDataUpdating = true;
			numericUpDown_altitudeAngle.Value = (decimal)(slider_altitudeAngle.Value / 100.0);
			m_bDataUpdating = false;
			UpdateSunlightDir();
		}

		#endregion

		/// <summary>
		/// Live preview only: it writes the colour to the engine (and to the player lights when
		/// synced) without touching the button, the cache or the actor form; the closing handler
		/// settles the final state.
		/// </summary>
		private void AfterChangeEvent_DiffuseColor(object sender, ColorChangeEventArgs e)
		{
			int nColor = e.NewColor.ToArgb();
			m_envMainForm.environment.SetDffiuseColor_SunLight(nColor);

			if(m_bSyncPlayerEnv)
			{
				m_envMainForm.environment.SetDiffuseColor_PlayerLight(nColor, 0);
				m_envMainForm.environment.SetDiffuseColor_PlayerLight(nColor, 1);
			}
		}

		/// <summary>
		/// On OK the new colour is kept; on any other result the old colour is restored to the
		/// engine, undoing the live preview. Exceptions are swallowed.
		/// </summary>
		private void CloseColorDialog_DiffuseColor(object sender, FormClosingEventArgs e)
		{
			try
			{
				ColorPickerDialog currentColorDialog = sender as ColorPickerDialog;
				if (currentColorDialog == null) return;

				if (currentColorDialog.DialogResult == DialogResult.OK)
				{
					button_DiffuseColor.BackColor = currentColorDialog.colorNew;
				}
				else
				{
					button_DiffuseColor.BackColor = currentColorDialog.colorOld;
				}
				m_envLightParam.nDiffuseColor = button_DiffuseColor.BackColor.ToArgb();
				m_envMainForm.environment.SetDffiuseColor_SunLight(m_envLightParam.nDiffuseColor);
				// The lock is released only after the engine call succeeds inside the try block.
				m_bIsColorPickerDialogBeingShowed = false;

				if (m_bSyncPlayerEnv)
				{
					m_envMainForm.environment.SetDiffuseColor_PlayerLight(m_envLightParam.nDiffuseColor, 0);
					m_envMainForm.environment.SetDiffuseColor_PlayerLight(m_envLightParam.nDiffuseColor, 1);
					m_actorEnvForm.ReFreshView();
				}
			}
			catch
			{ }
		}

		#region 亮度调整

		/// <summary>
		/// Writes the diffuse intensity straight from the numeric box; this value has no paired
		/// slider.
		/// </summary>
		private void numericUpDown_diff_ValueChanged(object sender, EventArgs e)
		{
			if (m_bDataUpdating) return;
			m_envLightParam.fDiffuseIntensity = (float)(numericUpDown_diff.Value);
			m_envMainForm.environment.SetDiffuseIntensity_SunLight(m_envLightParam.fDiffuseIntensity);
			if(m_bSyncPlayerEnv)
			{
				m_envMainForm.environment.SetDiffuseIntensity_PlayerLight(m_envLightParam.fDiffuseIntensity, 0);
				m_envMainForm.environment.SetDiffuseIntensity_PlayerLight(m_envLightParam.fDiffuseIntensity, 1);
				m_actorEnvForm.ReFreshView();
			}
		}

		private void numericUpDown_specular_ValueChanged(object sender, EventArgs e)
		{
			if (m_bDataUpdating) return;

			m_envLightParam.fSpecularIntensity = (float)(numericUpDown_specular.Value);
			m_envMainForm.environment.SetSpecularIntensity_SunLight(m_envLightParam.fSpecularIntensity);
			if (m_bSyncPlayerEnv)
			{
				m_envMainForm.environment.SetSpecularIntensity_PlayerLight(m_envLightParam.fSpecularIntensity, 0);
				m_envMainForm.environment.SetSpecularIntensity_PlayerLight(m_envLightParam.fSpecularIntensity, 1);
				m_actorEnvForm.ReFreshView();
			}
		}
		#endregion

		#region 环境贴图cube
		/// <summary>
		/// Slider to number: 557 gives 5.57. The numeric box is updated under the flag so its own
		/// handler does not run again.
		/// </summary>
		private void slider_EnvMapIntensity_ValueChanged(object sender, EventArgs e)
		{
			if (m_bDataUpdating) return;

			m_envLightParam.fEnvMapIntensity = slider_EnvMapIntensity.Value / 100.0f;
			m_bDataUpdating = true;
			numericUpDown_EnvMapIntensity.Value = (decimal)(m_envLightParam.fEnvMapIntensity);
			m_bDataUpdating = false;
			m_envMainForm.environment.SetEnvironmentMapIntensity(m_envLightParam.fEnvMapIntensity);			
			if (m_bSyncPlayerEnv)
			{
				m_envMainForm.environment.SetEnvironmentMapIntensity_Player(m_envLightParam.fEnvMapIntensity, 0);
				m_envMainForm.environment.SetEnvironmentMapIntensity_Player(m_envLightParam.fEnvMapIntensity, 1);
				m_actorEnvForm.ReFreshView();
			}
		}

		/// <summary>
		/// Number to slider truncates: 5.579 gives 557.
		/// </summary>
		private void numericUpDown_EnvMapIntensity_ValueChanged(object sender, EventArgs e)
		{
			if (m_bDataUpdating) return;
			m_envLightParam.fEnvMapIntensity = (float)(numericUpDown_EnvMapIntensity.Value);
			m_bDataUpdating = true;
			slider_EnvMapIntensity.Value = (int)(m_envLightParam.fEnvMapIntensity * 100.0);
			m_bDataUpdating = false;
			m_envMainForm.environment.SetEnvironmentMapIntensity(m_envLightParam.fEnvMapIntensity);			
			if (m_bSyncPlayerEnv)
			{
				m_envMainForm.environment.SetEnvironmentMapIntensity_Player(m_envLightParam.fEnvMapIntensity, 0);
				m_envMainForm.environment.SetEnvironmentMapIntensity_Player(m_envLightParam.fEnvMapIntensity, 1);
				m_actorEnvForm.ReFreshView();
			}
		}
		private void slider_EnvMapSaturation_ValueChanged(object sender, EventArgs e)
		{
			if (m_bDataUpdating) return;
			m_envLightParam.fEnvMapSaturation = slider_EnvMapSaturation.Value / 100.0f;
			m_bDataUpdating = true;
			numericUpDown_EnvMapSaturation.Value = (decimal)(m_envLightParam.fEnvMapSaturation);
			m_bDataUpdating = false;
			m_envMainForm.environment.SetEnvironmentMapSaturation(m_envLightParam.fEnvMapSaturation);
			if (m_bSyncPlayerEnv)
			{
				m_envMainForm.environment.SetEnvironmentMapSaturation_Player(m_envLightParam.fEnvMapSaturation, 0);
				m_envMainForm.environment.SetEnvironmentMapSaturation_Player(m_envLightParam.fEnvMapSaturation, 1);
				m_actorEnvForm.ReFreshView();
			}
		}
		private void numericUpDown_EnvMapSaturation_ValueChanged(object sender, EventArgs e)
		{
			if (m_bDataUpdating) return;
			m_envLightParam.fEnvMapSaturation = (float)(numericUpDown_EnvMapSaturation.Value);
			m_bDataUpdating = true;
			slider_EnvMapSaturation.Value = (int)(m_envLightParam.fEnvMapSaturation * 100.0);
			m_bDataUpdating = false;
			m_envMainForm.environment.SetEnvironmentMapSaturation(m_envLightParam.fEnvMapSaturation);
			if (m_bSyncPlayerEnv)
			{
				m_envMainForm.environment.SetEnvironmentMapSaturation_Player(m_envLightParam.fEnvMapSaturation, 0);
				m_envMainForm.environment.SetEnvironmentMapSaturation_Player(m_envLightParam.fEnvMapSaturation, 1);
				m_actorEnvForm.ReFreshView();
			}
		}
		/// <summary>
		/// Turning sync on pushes the current cache to the player lights at once; turning it off
		/// leaves them as they are.
		/// </summary>
		private void checkBox_SyncPlayerEnv_CheckedChanged(object sender, EventArgs e)
		{
			var cb = sender as CheckBox;
			m_bSyncPlayerEnv = cb.Checked;
			if (m_bSyncPlayerEnv) SyncPlayerEnv();
		}

		/// <summary>
		/// The selected index is stored globally in EditorLayer before the probe is applied.
		/// </summary>
		private void comboBox_EnvMapType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bDataUpdating) return;

			EditorLayer.CurrEnvProbeIndex = comboBox_EnvMapType.SelectedIndex;
			UpdateEnvProbe();
		}

		//各种环境判断
		private void UpdateEnvProbe(int index = -1)
		{
			// The default -1 uses the stored current index. An explicit index past the end of the
			// list returns without changing anything.
			if (index < 0) index = EditorLayer.CurrEnvProbeIndex;
			else if (index >= EditorLayer.EnvProbeList.Count) return;

			var envProbe = EditorLayer.EnvProbeList[index];
			// The probe's diffuse and specular textures are applied whether or not its extra
			// parameters are used.
			m_envMainForm.environment.SetDiffuseEnvironment(envProbe.strDiffTexPath);//漫反射
			m_envMainForm.environment.SetSpecularEnvironment(envProbe.strSpecTexPath);//镜面

			//更新ini参数...
			if (envProbe.bEnvParamAvaliable && m_bLoadIniParam)
			{
				//太阳光方向
				m_envMainForm.environment.SetDirection_SunLight(envProbe.fLightDirectionX, envProbe.fLightDirectionY, envProbe.fLightDirectionZ);
				//太阳光颜色
				m_envMainForm.environment.SetDffiuseColor_SunLight(envProbe.nDirectLightColor);
				//太阳光强度
				m_envMainForm.environment.SetDiffuseIntensity_SunLight(envProbe.fDirectLightBrightness);

				// Pulls the probe's direction, colour and intensity back from the engine, so the
				// controls and the cache agree before any player sync.
				ReFreshView();
			}

			// Syncing here copies what the probe just set (through the refreshed cache) to the
			// player lights.
			if (m_bSyncPlayerEnv) SyncPlayerEnv();//主角的环境也要变动
		}

		/// <summary>
		/// Read by UpdateEnvProbe; it starts true, matching the checkbox's designer default.
		/// </summary>
		private bool m_bLoadIniParam = true;
		//是否使用环境贴图
		private void checkBox_EnableEnvProbe_CheckedChanged(object sender, EventArgs e)
		{
			// Skipped during ReFreshView, which sets this box from the scene state.
			if (m_bDataUpdating) return;

			//处理开关...
			m_envMainForm.scene.SetEnableEnvironmentProbe(checkBox_EnableEnvProbe.Checked ? 0 : 1);
			// The combo and the option for probe parameters are usable only while probes are on;
			// ReFreshView updates the combo's state but not the option's visibility.
			comboBox_EnvMapType.Enabled = checkBox_EnableEnvProbe.Checked;
			checkBox_LoadIniParam.Visible = checkBox_EnableEnvProbe.Checked;

			//开启环境贴图
			if (checkBox_EnableEnvProbe.Checked)
			{
				// Enabling the probe applies the stored current probe. Disabling it applies probe
				// 0 but leaves the stored index and the combo selection unchanged.
				UpdateEnvProbe();
				return;
			}
			
			//关闭环境贴图
			UpdateEnvProbe(0);//使用第一个默认贴图。
		}
		#endregion

		/// <summary>
		/// Only affects later probe changes; values already applied stay in place.
		/// </summary>
		private void checkBox_LoadIniParam_CheckedChanged(object sender, EventArgs e)
		{
			m_bLoadIniParam = checkBox_LoadIniParam.Checked;
		}
	}
}
