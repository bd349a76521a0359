/*
 * A WinForms panel for editing global lighting: the sun and moon directional lights, three extra
 * sun colour and intensity channels (ambient, sky light, common light), environment map intensity
 * and saturation, and which environment probe is used. Every edit goes straight to the engine
 * through m_envMainForm.environment or m_envMainForm.scene. ReFreshView reads the engine back into
 * the cached editor structs and then into the controls, so the engine is the source of truth.
 * While it writes controls it raises m_bDataUpdating, and the control handlers return early
 * instead of echoing values back. When player sync is on, each edit is also copied to player light
 * slots 0 and 1, and the actor environment form is refreshed.
 */
using EditorControl;
using LuaInterface;
using MovieEditor.Environment;
using MovieEditor.ResourceExplorer;
using MovieEngineCLR;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;


namespace MovieEditor.Environment
{
    /// <summary>
    /// Implements IEnvironmentView. The constructor adds this instance to KEnvironmentManager,
    /// which then delivers environment events through UpdateView.
    /// </summary>
    public class KEnvGlobalLighting : UserControl, IEnvironmentView
    {
        /// <summary>
        /// Chooses which of the three extra sun channels the shared colour and intensity code
        /// targets. Enu_None maps to no button and to null engine setters, so the shared paths do
        /// nothing for it.
        /// </summary>
        private enum EnuEditType
        {
            Enu_SunAmibient,
            Enu_SunSkyLight,
            Enu_SunCommonLight,
            Enu_None
        }
        /// <summary>
        /// These signatures let a single code path call whichever engine setter the edit type
        /// picks. The player variants take a slot index, and callers always pass 0 and then 1.
        /// </summary>
        private delegate int SetColorEnv(int nColor);
        private delegate int SetColorPlayer(int nColor, uint uIndex);
        private delegate int SetIntensityEnv(float fIntensity);
        private delegate int SetIntensityPlayer(float fIntensity, uint uIndex);

        private KEnvMainForm m_envMainForm;
        private DynamicActorEnvForm m_actorEnvForm;

        /// <summary>
        /// Raised while code writes values into controls. Each ValueChanged handler checks it and
        /// returns, so a programmatic update is not sent back to the engine and does not start a
        /// chain of slider and numeric-box updates.
        /// </summary>
        private bool m_bDataUpdating = false;
        /// <summary>
        /// Raised when any colour picker opens and cleared by that picker's close handler. Every
        /// colour button checks it, so at most one picker from this panel is open at a time.
        /// </summary>
        private bool m_bIsColorPickerDialogBeingShowed = false; // anti-reentrant flag

        /// <summary>
        /// Mirrors checkBox_SyncPlayerEnv. When it is true, each setter below also writes the same
        /// value to player slots 0 and 1 and refreshes m_actorEnvForm.
        /// </summary>
        private bool m_bSyncPlayerEnv = false;

        /// <summary>
        /// Holds the selected index of comboBox_MainLight. SyncPlayerEnv copies sun values to the
        /// players when it is 0 and moon values for any other value.
        /// </summary>
        private int m_nMainLight;
        /// <summary>
        /// These are editor-side copies of engine state. GetEnvParamFromEngine replaces them on
        /// every ReFreshView. dir holds three floats; the panel displays and converts their
        /// negation.
        /// </summary>
        private EDITOR_GLOBAL_LIGHT_PARAM m_editorSunLightParam;
        private EDITOR_GLOBAL_LIGHT_PARAM m_editorMoonLightParam;
        private EDITOR_ENV_MAP m_editorEnvMap;

        /// <summary>
        /// The setter sends the value to the engine and then refreshes. ReFreshView reads
        /// GetMainLightState back, so afterwards the field holds whatever the engine reports, not
        /// necessarily the value assigned.
        /// </summary>
        public int MainLightState
        {
            get { return m_nMainLight; }
            set
            {
                m_nMainLight = value;
                m_envMainForm.environment.SetMainLight(m_nMainLight);
                ReFreshView();
            }
        }

        /// <summary>
        /// Converts the editor struct to the engine descriptor and applies it, then refreshes. The
        /// refresh replaces the field with the engine's read-back, including a normalized
        /// direction. OnGlobalSunLightUpdate runs after the view is current.
        /// </summary>
        public EDITOR_GLOBAL_LIGHT_PARAM EditorSunLightParam
        {
            get { return m_editorSunLightParam; }
            set
            {
                m_editorSunLightParam = value;

                EnvGlobalLightDescCLR globalLightParam = KEnvTypeUtil.Editor2GlobalLightParam(m_editorSunLightParam);
                m_envMainForm.environment.SetSunLightParameters(globalLightParam);
                ReFreshView();

                OnGlobalSunLightUpdate();
            }
        }

        /// <summary>
        /// Works the same way as the sun property, using the moon setter and
        /// OnGlobalMoonLightUpdate.
        /// </summary>
        public EDITOR_GLOBAL_LIGHT_PARAM EditorMoonLightParam
        {
            get { return m_editorMoonLightParam; }
            set
            {
                m_editorMoonLightParam = value;

                EnvGlobalLightDescCLR globalLightParam = KEnvTypeUtil.Editor2GlobalLightParam(m_editorMoonLightParam);
                m_envMainForm.environment.SetMoonLightParameters(globalLightParam);
                ReFreshView();

                OnGlobalMoonLightUpdate();
            }
        }

        /// <summary>
        /// Only intensity and saturation reach the engine here. The player copies are not touched,
        /// even when sync is on.
        /// </summary>
        public EDITOR_ENV_MAP EditorEnvMap
        {
            get { return m_editorEnvMap; }
            set
            {
                m_editorEnvMap = value;

                m_envMainForm.environment.SetEnvironmentMapIntensity(m_editorEnvMap.intensity);
                m_envMainForm.environment.SetEnvironmentMapSaturation(m_editorEnvMap.saturation);
                ReFreshView();
            }
        }

        /// <summary>
        /// Applies all four values to the engine in one pass and refreshes once at the end, instead
        /// of once per property setter. The OnGlobal...Update hooks are not called on this path.
        /// </summary>
        public void SetEditorLightParam(int nMainLight, EDITOR_GLOBAL_LIGHT_PARAM sunLightParam, EDITOR_GLOBAL_LIGHT_PARAM moonLightParam, EDITOR_ENV_MAP envMap)
        {
            m_nMainLight = nMainLight;
            m_editorSunLightParam = sunLightParam;
            m_editorMoonLightParam = moonLightParam;
            m_editorEnvMap = envMap;

            m_envMainForm.environment.SetMainLight(m_nMainLight);

            EnvGlobalLightDescCLR globalSunLightParam = KEnvTypeUtil.Editor2GlobalLightParam(m_editorSunLightParam);
            m_envMainForm.environment.SetSunLightParameters(globalSunLightParam);

            EnvGlobalLightDescCLR globalMoonLightParam = KEnvTypeUtil.Editor2GlobalLightParam(m_editorMoonLightParam);
            m_envMainForm.environment.SetMoonLightParameters(globalMoonLightParam);

            m_envMainForm.environment.SetEnvironmentMapIntensity(m_editorEnvMap.intensity);
            m_envMainForm.environment.SetEnvironmentMapSaturation(m_editorEnvMap.saturation);

            ReFreshView();
        }

        public string SaveParamToJson()
        {
            return "";
        }

        /// <summary>
        /// A null string returns with nothing changed. Only direction, diffuse and specular values,
        /// the main light and the environment map values are read; the ambient, sky light and
        /// common light channels keep their engine values. The final ReFreshView reloads every
        /// cache from the engine.
        /// </summary>
        public void LoadParamFromJson(string json)
        {
            if (json == null)
                return;
            ENVLIGHT_PARAM envLightParam = new ENVLIGHT_PARAM(); envLightParam = Newtonsoft.Json.JsonConvert.DeserializeObject<ENVLIGHT_PARAM>(json);
            m_nMainLight = envLightParam.nMainLight;
            // sunlight
            float fSunDirX = envLightParam.fSunDirX;
            float fSunDirY = envLightParam.fSunDirY;
            float fSunDirZ = envLightParam.fSunDirZ;
            int nSunDiffuseColor = envLightParam.nDiffuseColor;
            int nSunSpecularColor = envLightParam.nSpecularColor;
            float fSunDiffuseIntensity = envLightParam.fDiffuseIntensity;
            float fSunSpecularIntensity = envLightParam.fSpecularIntensity;
            //moonlight
            float fMoonDirX = envLightParam.fMoonDirX;
            float fMoonDirY = envLightParam.fMoonDirY;
            float fMoonDirZ = envLightParam.fMoonDirZ;
            int nMoonDiffuseColor = envLightParam.nMoonDiffuseColor;
            int nMoonSpecularColor = envLightParam.nMoonSpecularColor;
            float fMoonDiffuseIntensity = envLightParam.fMoonDiffuseIntensity;
            float fMoonSpecularIntensity = envLightParam.fMoonSpecularIntensity;

            // These writes change the cached structs, but ReFreshView replaces those caches from
            // the engine below, so the engine calls that follow decide the final state.
            m_editorSunLightParam.dir[0] = fSunDirX;
            m_editorSunLightParam.dir[1] = fSunDirY;
            m_editorSunLightParam.dir[2] = fSunDirZ;
            m_editorSunLightParam.diffuse = KEnvTypeUtil.Int2Color(nSunDiffuseColor);
            m_editorSunLightParam.specular = KEnvTypeUtil.Int2Color(nSunSpecularColor);
            m_editorSunLightParam.diffuseIntensity = fSunDiffuseIntensity;
            m_editorSunLightParam.specularIntensity = fSunSpecularIntensity;

            m_editorMoonLightParam.dir[0] = fMoonDirX;
            m_editorMoonLightParam.dir[1] = fMoonDirY;
            m_editorMoonLightParam.dir[2] = fMoonDirZ;
            m_editorMoonLightParam.diffuse = KEnvTypeUtil.Int2Color(nMoonDiffuseColor);
            m_editorMoonLightParam.specular = KEnvTypeUtil.Int2Color(nMoonSpecularColor);
            m_editorMoonLightParam.diffuseIntensity = fMoonDiffuseIntensity;
            m_editorMoonLightParam.specularIntensity = fMoonSpecularIntensity;


            // Engine order: main light first, then the sun components, the moon components and the
            // environment map, each sent as a separate scalar or colour call.
            m_envMainForm.environment.SetMainLight(m_nMainLight);
            // sunlight
            m_envMainForm.environment.SetDirection_SunLight(fSunDirX, fSunDirY, fSunDirZ);
            m_envMainForm.environment.SetDffiuseColor_SunLight(nSunDiffuseColor);
            m_envMainForm.environment.SetSpecularColor_SunLight(nSunSpecularColor);
            m_envMainForm.environment.SetDiffuseIntensity_SunLight(fSunDiffuseIntensity);
            m_envMainForm.environment.SetSpecularIntensity_SunLight(fSunSpecularIntensity);
            // moonlight
            m_envMainForm.environment.SetDirection_MoonLight(fMoonDirX, fMoonDirY, fMoonDirZ);
            m_envMainForm.environment.SetDiffuseColor_MoonLight(nMoonDiffuseColor);
            m_envMainForm.environment.SetSpecularColor_MoonLight(nMoonSpecularColor);
            m_envMainForm.environment.SetDiffuseIntensity_MoonLight(fMoonDiffuseIntensity);
            m_envMainForm.environment.SetSpecularIntensity_MoonLight(fMoonSpecularIntensity);
            //EnvMap
            m_envMainForm.environment.SetEnvironmentMapIntensity(envLightParam.fEnvMapIntensity);
            m_envMainForm.environment.SetEnvironmentMapSaturation(envLightParam.fEnvMapSaturation);

            ReFreshView();
        }
    
        /// <summary>
        /// InitializeComponent must run before anything touches a control, and m_envMainForm must
        /// be set before ReFreshView, which reads the engine through it. The first refresh happens
        /// before the instance is added to the manager, so the view is filled before any broadcast
        /// can arrive.
        /// </summary>
        public KEnvGlobalLighting(KEnvMainForm parentForm, DynamicActorEnvForm actorEnvForm)
        {
            InitializeComponent();

            m_envMainForm = parentForm;
            m_actorEnvForm = actorEnvForm;
            m_envMainForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ParentFormClosing);

            m_editorSunLightParam = new EDITOR_GLOBAL_LIGHT_PARAM();
            m_editorMoonLightParam = new EDITOR_GLOBAL_LIGHT_PARAM();
            m_editorEnvMap = new EDITOR_ENV_MAP();

            ReFreshView();
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            // 下拉选择框中，环境贴图选择
            comboBox_EnvMapType.Items.Clear();
            // The probe combo lists EditorLayer.EnvProbeList in order, so a combo index equals a
            // list index. The entry whose lowercased diffuse texture path equals the engine's
            // string becomes the default. For example, a match at entry 2 selects index 2; if
            // several entries match, the last one wins; with no match, index 0 is used.
            string engineDiffTexPath = m_envMainForm.environment.GetDiffuseEnvironment();            
            int defaultSelectIndex = 0;
            for (int i = 0; i < EditorLayer.EnvProbeList.Count; ++i)
            {
                comboBox_EnvMapType.Items.Add(EditorLayer.EnvProbeList[i].strProbeName);
                if (EditorLayer.EnvProbeList[i].strDiffTexPath.ToLower() == engineDiffTexPath)
                    defaultSelectIndex = i;
            }

            // Guarded so that comboBox_EnvMapType_SelectedIndexChanged does not overwrite
            // CurrEnvProbeIndex or reload a probe while the panel is being built.
            m_bDataUpdating = true;
            comboBox_EnvMapType.SelectedIndex = defaultSelectIndex;
            m_bDataUpdating = false;
        }

        /// <summary>
        /// When the parent form closes, passing 0 switches off both the sun light and wind arc
        /// balls in the scene. This matches the 1/0 convention used by checkBoxAcrBall.
        /// </summary>
        private void ParentFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_envMainForm.scene.EnableSunLightArcBall(0);
            m_envMainForm.scene.EnableWindArcBall(0);
        }

        /// <summary>
        /// Pulls engine state into the caches first and then writes the controls. The Init* helpers
        /// read the caches, so GetEnvParamFromEngine must run before them. The guard is cleared
        /// after the catch, so a failure part-way through does not leave the handlers disabled.
        /// </summary>
        public void ReFreshView()
        {
            m_bDataUpdating = true;

            try
            {
                m_nMainLight = m_envMainForm.environment.GetMainLightState();
                // The combo holds two items, so an engine state outside 0 or 1 throws here. The
                // catch below reports it in a message box.
                comboBox_MainLight.SelectedIndex = m_nMainLight;
                GetEnvParamFromEngine();

                InitSunlightDir();
                InitMoonlightDir();
                InitSunLightColor();
                InitMoonLightColor();
                InitEnvMapParam();

                Helper.SetNumericUpDownValue(numericUpDown_SunDiffuseIntensity,       m_editorSunLightParam.diffuseIntensity);
                Helper.SetNumericUpDownValue(numericUpDown_sunSpecularIntensity,      m_editorSunLightParam.specularIntensity);
                Helper.SetNumericUpDownValue(numericUpDown_SunAmbientColorIntensity,  m_editorSunLightParam.ambientIntensity);
                Helper.SetNumericUpDownValue(numericUpDown_SunCommonColorIntensity,   m_editorSunLightParam.commonLightIntensity);
                Helper.SetNumericUpDownValue(numericUpDown_SunSkylightIntensity,      m_editorSunLightParam.skyLightIntensity);
                Helper.SetNumericUpDownValue(numericUpDown_moonDiffuseIntensity,      m_editorMoonLightParam.diffuseIntensity);
                Helper.SetNumericUpDownValue(numericUpDown_moonSpecIntensity,         m_editorMoonLightParam.specularIntensity);

                // A nonzero engine flag checks the box. Because the guard is raised,
                // checkBox_EnableEnvProbe_CheckedChanged returns early and does not reapply a
                // probe. The probe combo and the ini-param checkbox follow the flag directly.
                checkBox_EnableEnvProbe.Checked = m_envMainForm.scene.GetEnableEnvironmentProbe() != 0 ? true : false;
                comboBox_EnvMapType.Enabled = checkBox_EnableEnvProbe.Checked;
                checkBox_LoadIniParam.Visible = checkBox_EnableEnvProbe.Checked;
               
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvGlobalLighting::RefreshView " + ex.Message);
            }
            m_bDataUpdating = false;
        }

        /// <summary>
        /// Events this panel raised itself are ignored, which prevents a refresh loop. Only
        /// ReFreshData is handled, and any exception from that refresh is swallowed.
        /// </summary>
        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            if (pSender == this)
                return;

            try
            {
                if (e.EventId == EnvironmentEventEventId.ReFreshData)
                {
                    OnReFreshData();
                }
            }
            catch (Exception)
            {
            }
        }
        private void OnReFreshData()
        {
            ReFreshView();
        }

        private void OnGlobalSunLightUpdate()
        {
            if (m_bSyncPlayerEnv)
            {
            }
        }
        private void OnGlobalMoonLightUpdate()
        {
            if (m_bSyncPlayerEnv)
            {
            }
        }

        /// <summary>
        /// Both directions are normalized only when their squared length is positive. For example,
        /// (0, 2, 0) becomes (0, 1, 0), while a zero vector is left as zero for InitMoonlightDir to
        /// deal with. Environment map values are copied directly.
        /// </summary>
        private void GetEnvParamFromEngine()
        {
            EnvGlobalLightDescCLR sunLightParam = new EnvGlobalLightDescCLR();
            m_envMainForm.environment.GetSunLightParameters(ref sunLightParam);
            m_editorSunLightParam = KEnvTypeUtil.GlobalLightParam2Editor(sunLightParam);
            Vector3 sun_dir = new Vector3(m_editorSunLightParam.dir[0], m_editorSunLightParam.dir[1], m_editorSunLightParam.dir[2]);
            if (sun_dir.LengthSquared() > 0f)
                sun_dir = Vector3.Normalize(sun_dir);
            m_editorSunLightParam.dir[0] = sun_dir.X;
            m_editorSunLightParam.dir[1] = sun_dir.Y;
            m_editorSunLightParam.dir[2] = sun_dir.Z;


            EnvGlobalLightDescCLR moonLightParam = new EnvGlobalLightDescCLR();
            m_envMainForm.environment.GetMoonLightParameters(ref moonLightParam);
            m_editorMoonLightParam = KEnvTypeUtil.GlobalLightParam2Editor(moonLightParam);
            Vector3 moon_dir = new Vector3(m_editorMoonLightParam.dir[0], m_editorMoonLightParam.dir[1], m_editorMoonLightParam.dir[2]);
            if (moon_dir.LengthSquared() > 0f)
                moon_dir = Vector3.Normalize(moon_dir);
            m_editorMoonLightParam.dir[0] = moon_dir.X;
            m_editorMoonLightParam.dir[1] = moon_dir.Y;
            m_editorMoonLightParam.dir[2] = moon_dir.Z;


            m_editorEnvMap.intensity = m_envMainForm.environment.GetEnvironmentMapIntensity();
            m_editorEnvMap.saturation = m_envMainForm.environment.GetEnvironmentMapSaturation();
        }

        /// <summary>
        /// Each cached float colour is packed into an ARGB int with Color2Int and shown as a
        /// button's background. The buttons are what the colour pickers open with, so this is also
        /// where a picker's starting colour comes from.
        /// </summary>
        private void InitSunLightColor()
        {
            button_sunDiffuseColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(m_editorSunLightParam.diffuse));
            button_sunSpecColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(m_editorSunLightParam.specular));


            // 环境光相关
            button_sunAmbientColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(m_editorSunLightParam.ambientColor));
            button_sunSkylightColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(m_editorSunLightParam.skyLightColor));
            button_sunCommonColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(m_editorSunLightParam.commonLightColor));
        }

        private void InitMoonLightColor()
        {
            button_moonDiffuseColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(m_editorMoonLightParam.diffuse));
            button_moonSpecColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(m_editorMoonLightParam.specular));
        }

        /// <summary>
        /// The stored direction is negated before it is converted to angles, so the angles and the
        /// label describe the opposite of dir. UpdateSunlightDir negates again when writing back,
        /// which keeps the two paths consistent.
        /// </summary>
        private void InitSunlightDir()
        {
            float fHeadingAngle = 0f;
            float fAltitudeAngle = 0f;
            float3 f3Dir = new float3();
            f3Dir.x = -m_editorSunLightParam.dir[0];
            f3Dir.y = -m_editorSunLightParam.dir[1];
            f3Dir.z = -m_editorSunLightParam.dir[2];
            PolarVector2Angle(ref fHeadingAngle, ref fAltitudeAngle, f3Dir);

            // Clamping to the numeric boxes' limits is needed because assigning
            // NumericUpDown.Value outside Minimum..Maximum throws ArgumentOutOfRangeException.
            fAltitudeAngle = fAltitudeAngle > (float)numericUpDown_altitudeAngle.Maximum ? (float)numericUpDown_altitudeAngle.Maximum : fAltitudeAngle;
            fAltitudeAngle = fAltitudeAngle < (float)numericUpDown_altitudeAngle.Minimum ? (float)numericUpDown_altitudeAngle.Minimum : fAltitudeAngle;
            fHeadingAngle = fHeadingAngle > (float)numericUpDown_headingAngle.Maximum ? (float)numericUpDown_headingAngle.Maximum : fHeadingAngle;
            fHeadingAngle = fHeadingAngle < (float)numericUpDown_headingAngle.Minimum ? (float)numericUpDown_headingAngle.Minimum : fHeadingAngle;

            numericUpDown_altitudeAngle.Value = (decimal)fAltitudeAngle;
            numericUpDown_headingAngle.Value = (decimal)fHeadingAngle;

            // The sliders store hundredths of a degree, truncated: an altitude of 45.567 becomes
            // 4556.
            slider_sunAltitudeAngle.Value = (int)(fAltitudeAngle * 100.0);
            slider_sunHeadingAngle.Value = (int)(fHeadingAngle * 100.0);

            // The label shows the negated vector with two decimals, for example (0.00, 0.71,
            // -0.71).
            label_sunlightDir.Text = "(" + f3Dir.x.ToString("#0.00") + ", " + f3Dir.y.ToString("#0.00") + ", " + f3Dir.z.ToString("#0.00") + ")";
        }
        /// <summary>
        /// If all three components are within 1e-6 of zero, z is set to -1 and sent to the engine,
        /// so there is a defined direction to convert. Traced through: the negated vector is (0, 0,
        /// 1), PolarVector2Angle returns heading 0 and altitude 0, and the moon controls show 0 and
        /// 0.
        /// </summary>
        private void InitMoonlightDir()
        {
            float x = m_editorMoonLightParam.dir[0];
            float y = m_editorMoonLightParam.dir[1];
            float z = m_editorMoonLightParam.dir[2];
            if (x >= -0.000001 && x <= 0.000001 &&
                y >= -0.000001 && y <= 0.000001 &&
                z >= -0.000001 && z <= 0.000001
                )
            {
                z = m_editorMoonLightParam.dir[2] = -1f;
                m_envMainForm.environment.SetDirection_MoonLight(m_editorMoonLightParam.dir[0], m_editorMoonLightParam.dir[1], m_editorMoonLightParam.dir[2]);
            }

            float fHeadingAngle = 0f;
            float fAltitudeAngle = 0f;
            float3 f3Dir = new float3();
            f3Dir.x = -x;
            f3Dir.y = -y;
            f3Dir.z = -z;
            PolarVector2Angle(ref fHeadingAngle, ref fAltitudeAngle, f3Dir);

            fAltitudeAngle = fAltitudeAngle > (float)numericUpDown_moonAltitudeAngle.Maximum ? (float)numericUpDown_moonAltitudeAngle.Maximum : fAltitudeAngle;
            fAltitudeAngle = fAltitudeAngle < (float)numericUpDown_moonAltitudeAngle.Minimum ? (float)numericUpDown_moonAltitudeAngle.Minimum : fAltitudeAngle;
            fHeadingAngle = fHeadingAngle > (float)numericUpDown_moonHeadingAngle.Maximum ? (float)numericUpDown_moonHeadingAngle.Maximum : fHeadingAngle;
            fHeadingAngle = fHeadingAngle < (float)numericUpDown_moonHeadingAngle.Minimum ? (float)numericUpDown_moonHeadingAngle.Minimum : fHeadingAngle;

            numericUpDown_moonAltitudeAngle.Value = ((decimal)fAltitudeAngle);
            numericUpDown_moonHeadingAngle.Value = ((decimal)fHeadingAngle);

            slider_moonAltitudeAngle.Value = (int)(fAltitudeAngle * 100.0);
            slider_moonHeadingAngle.Value = (int)(fHeadingAngle * 100.0);

            labelX_moonLightDir.Text = "(" + f3Dir.x.ToString("#0.00") + ", " + f3Dir.y.ToString("#0.00") + ", " + f3Dir.z.ToString("#0.00") + ")";
        }

        /// <summary>
        /// Unlike the angle helpers, these assignments are not clamped. A value outside a control's
        /// range throws, and ReFreshView catches it and reports it. Slider positions are the values
        /// times 100, truncated: 2.5 becomes 250.
        /// </summary>
        private void InitEnvMapParam()
        {
            numericUpDown_EnvMapIntensity.Value = (decimal)m_editorEnvMap.intensity;
            numericUpDown_EnvMapSaturation.Value = (decimal)m_editorEnvMap.saturation;
            slider_EnvMapIntensity.Value = (int)(m_editorEnvMap.intensity * 100.0);
            slider_EnvMapSaturation.Value = (int)(m_editorEnvMap.saturation * 100.0);
        }

        // 更新一些关键的环境参数
        private void SyncPlayerEnv()
        {
            for (uint i = 0; i < 2; ++i)
            {
                int diffuseColor = 0;
                int specularColor = 0;
                float diffuseIntensity = 0.0f;
                float specularIntensity = 0.0f;
                int nAmbientColor = 0;
                int nSkyLightColor = 0;
                int nCommonLightColor = 0;
                float fAmbientIntensity = 0.0f;
                float fSkyLightIntensity = 0.0f;
                float fCommonLightIntensity = 0.0f;

                if (m_nMainLight == 0)
                {
                    diffuseColor = KEnvTypeUtil.Color2Int(m_editorSunLightParam.diffuse);
                    specularColor = KEnvTypeUtil.Color2Int(m_editorSunLightParam.specular);
                    diffuseIntensity = m_editorSunLightParam.diffuseIntensity;
                    specularIntensity = m_editorSunLightParam.specularIntensity;

                    nAmbientColor = KEnvTypeUtil.Color2Int(m_editorSunLightParam.ambientColor);
                    nSkyLightColor = KEnvTypeUtil.Color2Int(m_editorSunLightParam.skyLightColor);
                    nCommonLightColor = KEnvTypeUtil.Color2Int(m_editorSunLightParam.commonLightColor);
                    fAmbientIntensity = m_editorSunLightParam.ambientIntensity;
                    fSkyLightIntensity = m_editorSunLightParam.skyLightIntensity;
                    fCommonLightIntensity = m_editorSunLightParam.commonLightIntensity;
                }
                else
                {
                    diffuseColor = KEnvTypeUtil.Color2Int(m_editorMoonLightParam.diffuse);
                    specularColor = KEnvTypeUtil.Color2Int(m_editorMoonLightParam.specular);
                    diffuseIntensity = m_editorMoonLightParam.diffuseIntensity;
                    specularIntensity = m_editorMoonLightParam.specularIntensity;

                    nAmbientColor = KEnvTypeUtil.Color2Int(m_editorMoonLightParam.ambientColor);
                    nSkyLightColor = KEnvTypeUtil.Color2Int(m_editorMoonLightParam.skyLightColor);
                    nCommonLightColor = KEnvTypeUtil.Color2Int(m_editorMoonLightParam.commonLightColor);
                    fAmbientIntensity = m_editorMoonLightParam.ambientIntensity;
                    fSkyLightIntensity = m_editorMoonLightParam.skyLightIntensity;
                    fCommonLightIntensity = m_editorMoonLightParam.commonLightIntensity;


                }



                float environmentMapIntensity = m_editorEnvMap.intensity;
                float environmentMapSaturation = m_editorEnvMap.saturation;
                if (environmentMapSaturation > 1.0f)
                    environmentMapSaturation = 1.0f;

                m_envMainForm.environment.SetDiffuseColor_PlayerLight(diffuseColor, i);
                m_envMainForm.environment.SetSpecularColor_PlayerLight(specularColor, i);
                m_envMainForm.environment.SetDiffuseIntensity_PlayerLight(diffuseIntensity, i);
                m_envMainForm.environment.SetSpecularIntensity_PlayerLight(specularIntensity, i);
                m_envMainForm.environment.SetEnvironmentMapIntensity_Player(environmentMapIntensity, i);
                m_envMainForm.environment.SetEnvironmentMapSaturation_Player(environmentMapSaturation, i);

                m_envMainForm.environment.SetAmbientColor_PlayerLight(nAmbientColor, i);
                m_envMainForm.environment.SetSkyLightColor_PlayerLight(nSkyLightColor, i);
                m_envMainForm.environment.SetCommonLightColor_PlayerLight(nCommonLightColor, i);
                m_envMainForm.environment.SetAmbientIntensity_PlayerLight(fAmbientIntensity, i);
                m_envMainForm.environment.SetSkyLightIntensity_PlayerLight(fSkyLightIntensity, i);
                m_envMainForm.environment.SetCommonLightIntensity_PlayerLight(fCommonLightIntensity, i);
            }

            m_actorEnvForm.ReFreshView();
        }
        /// <summary>
        /// Reads the sliders, not the numeric boxes, so the calling handler must sync the slider
        /// first. The result is negated into dir before it is sent to the engine. This path does
        /// not update the player copies, even when sync is on.
        /// </summary>
        private void UpdateSunlightDir()
        {
            if (m_bDataUpdating)
                return;

            float3 f3Dir = new float3();
            // For example, slider values 9000 and 0 become heading 90.0° and altitude 0.0°.
            // AngleToPolarVector turns these into (1, 0, 0), so dir becomes (-1, 0, 0).
            AngleToPolarVector(ref f3Dir, slider_sunHeadingAngle.Value / 100.0f, slider_sunAltitudeAngle.Value / 100.0f);
            m_editorSunLightParam.dir[0] = -f3Dir.x;
            m_editorSunLightParam.dir[1] = -f3Dir.y;
            m_editorSunLightParam.dir[2] = -f3Dir.z;            

            label_sunlightDir.Text = "(" + f3Dir.x.ToString("#0.00") + ", " + f3Dir.y.ToString("#0.00") + ", " + f3Dir.z.ToString("#0.00") + ")";

            m_envMainForm.environment.SetDirection_SunLight(m_editorSunLightParam.dir[0], m_editorSunLightParam.dir[1], m_editorSunLightParam.dir[2]);
        }
        /// <summary>
        /// The moon counterpart of UpdateSunlightDir, using the moon sliders, the moon label and
        /// the moon engine setter.
        /// </summary>
        private void UpdateMoonlightDir()
        {
            if (m_bDataUpdating)
                return;

            float3 f3Dir = new float3();
            AngleToPolarVector(ref f3Dir, slider_moonHeadingAngle.Value / 100.0f, slider_moonAltitudeAngle.Value / 100.0f);
            m_editorMoonLightParam.dir[0] = -f3Dir.x;
            m_editorMoonLightParam.dir[1] = -f3Dir.y;
            m_editorMoonLightParam.dir[2] = -f3Dir.z;            

            labelX_moonLightDir.Text = "(" + f3Dir.x.ToString("#0.00") + ", " + f3Dir.y.ToString("#0.00") + ", " + f3Dir.z.ToString("#0.00") + ")";

            m_envMainForm.environment.SetDirection_MoonLight(m_editorMoonLightParam.dir[0], m_editorMoonLightParam.dir[1], m_editorMoonLightParam.dir[2]);
        }
        private double Clamp(double dSrc, double dMin, double dMax)
        {
            if (dSrc - dMin <= 1e-12)
                return dMin;
            if (dMax - dSrc <= 1e-12)
                return dMax;

            return dSrc;
        }

        /// <summary>
        /// The picker is opened modeless with Show(this). AfterColorChangeEvent previews each
        /// change in the engine without touching the cache (updateEditorData false). FormClosing
        /// then commits the final colour to the cache and the engine, and clears the reentrancy
        /// flag.
        /// </summary>
        private void button_SunDiffuseColor_Click(object sender, EventArgs e)
        {
            if (m_bIsColorPickerDialogBeingShowed)
                return;

            m_bIsColorPickerDialogBeingShowed = true;
            ColorPickerDialog dialog = new ColorPickerDialog(button_sunDiffuseColor.BackColor);
            dialog.Text = dialog.Text + "--" + label_sunDiffuse.Text;
            // The dialog starts with its new colour equal to the old one, so closing it without a
            // change leaves the colour as it was.
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();

            dialog.AfterColorChangeEvent += new ColorChangeEvent(AfterChangeEvent_SunDiffuseColor);
            dialog.FormClosing += CloseColorDialog_SunDiffuseColor;
            dialog.Show(this);
        }

        private void button_SunSpecColor_Click(object sender, EventArgs e)
        {
            if (m_bIsColorPickerDialogBeingShowed)
                return;

            m_bIsColorPickerDialogBeingShowed = true;
            ColorPickerDialog dialog = new ColorPickerDialog(button_sunSpecColor.BackColor);
            dialog.Text = dialog.Text + "--" + label_sunSpecular.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();

            dialog.AfterColorChangeEvent += new ColorChangeEvent(AfterChangeEvent_SunSpecularColor);
            dialog.FormClosing += CloseColorDialog_SunSpecularColor;
            dialog.Show(this);
        }
        /// <summary>
        /// Live preview: the engine's sun specular colour follows the picker, but
        /// m_editorSunLightParam keeps the committed value.
        /// </summary>
        private void AfterChangeEvent_SunSpecularColor(object sender, ColorChangeEventArgs e)
        {
            int specular_color = e.NewColor.ToArgb();
            UpdateSunLightSpecularColor(specular_color, false);
        }
        /// <summary>
        /// OK commits the new colour and any other result restores the old one. Either way the
        /// engine is written again, which undoes a preview that was later cancelled. The button
        /// background is the value that gets sent.
        /// </summary>
        private void CloseColorDialog_SunSpecularColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                ColorPickerDialog colorDlg = sender as ColorPickerDialog;
                if (colorDlg == null)
                    return;

                if (colorDlg.DialogResult == DialogResult.OK)
                    button_sunSpecColor.BackColor = colorDlg.colorNew;
                else
                    button_sunSpecColor.BackColor = colorDlg.colorOld;
                int nSpecularColor = button_sunSpecColor.BackColor.ToArgb();
                UpdateSunLightSpecularColor(nSpecularColor, true);

                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Checked sends 1 and unchecked sends 0 to the scene's sun light arc ball.
        /// </summary>
        private void checkBoxAcrBall_CheckedChanged(object sender, EventArgs e)
        {
            int nEnableArcBall = checkBoxAcrBall.Checked ? 1 : 0;
            m_envMainForm.scene.EnableSunLightArcBall(nEnableArcBall);
        }

        /// <summary>
        /// Copies the box value into the slider under the guard, so
        /// slider_headingAngle_ValueChanged returns early, and then rebuilds the direction from the
        /// sliders. For example, 12.34 becomes a slider value of 1234.
        /// </summary>
        private void numericUpDown_headingAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_bDataUpdating = true;
            slider_sunHeadingAngle.Value = (int)(numericUpDown_headingAngle.Value * 100); 
            m_bDataUpdating = false;

            UpdateSunlightDir();
        }
        /// <summary>
        /// The reverse copy: a slider value of 1234 becomes 12.34 in the box, then the direction is
        /// rebuilt.
        /// </summary>
        private void slider_headingAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_bDataUpdating = true;
            numericUpDown_headingAngle.Value = (decimal)(slider_sunHeadingAngle.Value / 100.0);
            m_bDataUpdating = false;

            UpdateSunlightDir();
        }
        private void numericUpDown_altitudeAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_bDataUpdating = true;
            slider_sunAltitudeAngle.Value = (int)(numericUpDown_altitudeAngle.Value * 100);
            m_bDataUpdating = false;

            UpdateSunlightDir();
        }
        private void slider_altitudeAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_bDataUpdating = true;
            numericUpDown_altitudeAngle.Value = (decimal)(slider_sunAltitudeAngle.Value / 100.0);
            m_bDataUpdating = false;

            UpdateSunlightDir();
        }
        /// <summary>
        /// Live preview for the sun diffuse colour; only the engine changes until the picker
        /// closes.
        /// </summary>
        private void AfterChangeEvent_SunDiffuseColor(object sender, ColorChangeEventArgs e)
        {
            int diffuse_color = e.NewColor.ToArgb();
            UpdateSunLightDiffuseColor(diffuse_color, false);
        }
        private void CloseColorDialog_SunDiffuseColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                ColorPickerDialog colorDlg = sender as ColorPickerDialog;
                if (colorDlg == null)
                    return;

                if (colorDlg.DialogResult == DialogResult.OK)
                {
                    button_sunDiffuseColor.BackColor = colorDlg.colorNew;
                }
                else
                {
                    button_sunDiffuseColor.BackColor = colorDlg.colorOld;
                }
                int nDiffuseColor = button_sunDiffuseColor.BackColor.ToArgb();
                UpdateSunLightDiffuseColor(nDiffuseColor, true);

                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Updates the cache, then the engine, then the player slots when sync is on. The guard
        /// check is done by the caller.
        /// </summary>
        private void UpdateSunLightDiffuseIntensity(float fDiffuseIntensity)
        {
            m_editorSunLightParam.diffuseIntensity = fDiffuseIntensity;
            m_envMainForm.environment.SetDiffuseIntensity_SunLight(fDiffuseIntensity);
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetDiffuseIntensity_PlayerLight(fDiffuseIntensity, 0);
                m_envMainForm.environment.SetDiffuseIntensity_PlayerLight(fDiffuseIntensity, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        /// <summary>
        /// updateEditorData is false for picker previews, so the cache holds the committed colour
        /// while the engine shows the preview.
        /// </summary>
        private void UpdateSunLightDiffuseColor(int nDiffuseColor, bool updateEditorData = true)
        {
            if (updateEditorData)
                m_editorSunLightParam.diffuse = KEnvTypeUtil.Int2Color(nDiffuseColor);
            m_envMainForm.environment.SetDffiuseColor_SunLight(nDiffuseColor);
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetDiffuseColor_PlayerLight(nDiffuseColor, 0);
                m_envMainForm.environment.SetDiffuseColor_PlayerLight(nDiffuseColor, 1);

                m_actorEnvForm.ReFreshView();
            }
        }

        private void numericUpDown_diffuseIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fDiffuseIntensity = (float)numericUpDown_SunDiffuseIntensity.Value;
            UpdateSunLightDiffuseIntensity(fDiffuseIntensity);
        }

        /// <summary>
        /// Returns during programmatic updates. The helper reads the matching numeric box, stores
        /// the value in the sun cache and returns the engine setters, which are then called with
        /// that value. For example, 0.75 in the sky light box reaches SetSkyLightIntensity_SunLight
        /// and, when sync is on, both player slots.
        /// </summary>
        private void UpdateParamIntensity(EnuEditType enuEditType)
        {
            if (m_bDataUpdating)
                return;

            SetIntensityEnv SetIntensityDelegate;
            SetIntensityPlayer SetIntensityPlayerDelegate;
            float fIntensity = 0;
            fIntensity = SetIntensityAndGetFunctionByEditType(enuEditType, out SetIntensityDelegate, out SetIntensityPlayerDelegate);

            SetIntensityDelegate(fIntensity);
            if (m_bSyncPlayerEnv)
            {
                SetIntensityPlayerDelegate(fIntensity, 0);
                SetIntensityPlayerDelegate(fIntensity, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        private void UpdateSunLightSpecularIntensity(float fSpecularIntensity)
        {
            m_editorSunLightParam.specularIntensity = fSpecularIntensity;
            m_envMainForm.environment.SetSpecularIntensity_SunLight(fSpecularIntensity);
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetSpecularIntensity_PlayerLight(fSpecularIntensity, 0);
                m_envMainForm.environment.SetSpecularIntensity_PlayerLight(fSpecularIntensity, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        /// <summary>
        /// Same contract as UpdateSunLightDiffuseColor, for the specular colour.
        /// </summary>
        private void UpdateSunLightSpecularColor(int nSpecularColor, bool updateEidtorData = true)
        {
            if (updateEidtorData)
                m_editorSunLightParam.specular = KEnvTypeUtil.Int2Color(nSpecularColor);
            m_envMainForm.environment.SetSpecularColor_SunLight(nSpecularColor);
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetSpecularColor_PlayerLight(nSpecularColor, 0);
                m_envMainForm.environment.SetSpecularColor_PlayerLight(nSpecularColor, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        private void numericUpDown_SunSpecularIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fSpecularIntensity = (float)numericUpDown_sunSpecularIntensity.Value;
            UpdateSunLightSpecularIntensity(fSpecularIntensity);
        }
        /// <summary>
        /// Stores the value in the cache and sends it to the engine. The player copies get the same
        /// uncapped intensity.
        /// </summary>
        private void UpdateEnvMapIntensity(float fEnvMapIntensity)
        {
            m_editorEnvMap.intensity = fEnvMapIntensity;
            m_envMainForm.environment.SetEnvironmentMapIntensity(fEnvMapIntensity);

            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetEnvironmentMapIntensity_Player(fEnvMapIntensity, 0);
                m_envMainForm.environment.SetEnvironmentMapIntensity_Player(fEnvMapIntensity, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        private void slider_EnvMapIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fEnvMapIntensity = slider_EnvMapIntensity.Value / 100.0f;
            numericUpDown_EnvMapIntensity.Value = (decimal)fEnvMapIntensity;
            UpdateEnvMapIntensity(fEnvMapIntensity);
        }
        /// <summary>
        /// Mirrors the box into the slider as hundredths (3.25 becomes 325) and applies the value.
        /// Assigning the slider here raises the slider's change handler.
        /// </summary>
        private void numericUpDown_EnvMapIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fEnvMapIntensity = (float)numericUpDown_EnvMapIntensity.Value;
            slider_EnvMapIntensity.Value = (int)(fEnvMapIntensity * 100.0f);
            UpdateEnvMapIntensity(fEnvMapIntensity);
        }
        /// <summary>
        /// The main environment receives the full saturation, but the player copies are capped at
        /// 1.0. For example, 2.5 stays 2.5 in the engine and is sent to both player slots as 1.0.
        /// </summary>
        private void UpdateEnvMapSaturation(float fEnvMapSaturation)
        {
            m_editorEnvMap.saturation = fEnvMapSaturation;
            m_envMainForm.environment.SetEnvironmentMapSaturation(fEnvMapSaturation);
            if (m_bSyncPlayerEnv)
            {
                if (fEnvMapSaturation > 1.0f)
                    fEnvMapSaturation = 1.0f;
                m_envMainForm.environment.SetEnvironmentMapSaturation_Player(fEnvMapSaturation, 0);
                m_envMainForm.environment.SetEnvironmentMapSaturation_Player(fEnvMapSaturation, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        /// <summary>
        /// Slider 150 becomes saturation 1.5. The numeric box is set without raising the guard, so
        /// its own handler also runs and applies the same value.
        /// </summary>
        private void slider_EnvMapSaturation_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fEnvMapSaturation = slider_EnvMapSaturation.Value / 100.0f;
            numericUpDown_EnvMapSaturation.Value = (decimal)fEnvMapSaturation;
            UpdateEnvMapSaturation(fEnvMapSaturation);
        }
        private void numericUpDown_EnvMapSaturation_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fEnvMapSaturation = (float)numericUpDown_EnvMapSaturation.Value;
            slider_EnvMapSaturation.Value = (int)(fEnvMapSaturation * 100.0f);
            UpdateEnvMapSaturation(fEnvMapSaturation);
        }

        /// <summary>
        /// Turning sync on pushes the whole current light set to the players at once, so they do
        /// not have to wait for the next edit. Turning it off only stops the mirroring, and the
        /// player slots keep their last values.
        /// </summary>
        private void checkBox_SyncPlayerEnv_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            m_bSyncPlayerEnv = checkBox.Checked;
            if (m_bSyncPlayerEnv)
            {
                SyncPlayerEnv();
            }
        }

        /// <summary>
        /// The chosen index is stored in shared EditorLayer state before it is applied, so
        /// UpdateEnvProbe's default argument picks it up.
        /// </summary>
        private void comboBox_EnvMapType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating == true) return;

            EditorLayer.CurrEnvProbeIndex = comboBox_EnvMapType.SelectedIndex;

            UpdateEnvProbe();
        }
        /// <summary>
        /// -1 means use EditorLayer.CurrEnvProbeIndex. An explicit index at or past the end of the
        /// list returns without doing anything, so with an empty list UpdateEnvProbe(0) does
        /// nothing. The negative default is not checked against the list length.
        /// </summary>
        private void UpdateEnvProbe(int index = -1)
        {
            if(index < 0)
                index = EditorLayer.CurrEnvProbeIndex;
            else if (index >= EditorLayer.EnvProbeList.Count)
                return;

            EditorLayer.EnvProbeParam probeParam = EditorLayer.EnvProbeList[index];
            m_envMainForm.scene.SceneDefaultProbeUseFile(probeParam.strSpecTexPath, probeParam.strDiffTexPath);
            // Probe-provided sun direction, diffuse colour and brightness override the engine only
            // when the probe carries them and the ini-param checkbox is on. The refresh then shows
            // the new sun values.
            if (probeParam.bEnvParamAvaliable && m_bLoadIniParam)
            {
                m_envMainForm.environment.SetDirection_SunLight(
                    probeParam.fLightDirectionX,
                    probeParam.fLightDirectionY,
                    probeParam.fLightDirectionZ);
                m_envMainForm.environment.SetDffiuseColor_SunLight(probeParam.nDirectLightColor);
                m_envMainForm.environment.SetDiffuseIntensity_SunLight(probeParam.fDirectLightBrightness);

                ReFreshView();
            }

            if (m_bSyncPlayerEnv)
            {
                SyncPlayerEnv();
            }
        }

        /// <summary>
        /// Toggles the scene flag and the probe controls. Enabling reapplies the current probe;
        /// disabling loads probe 0.
        /// </summary>
        private void checkBox_EnableEnvProbe_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_envMainForm.scene.SetEnableEnvironmentProbe(checkBox_EnableEnvProbe.Checked ? 1 : 0);
            comboBox_EnvMapType.Enabled = checkBox_EnableEnvProbe.Checked;
            checkBox_LoadIniParam.Visible = checkBox_EnableEnvProbe.Checked;

            if (checkBox_EnableEnvProbe.Checked == true)
            {
                UpdateEnvProbe();
            }
            else
            {
                UpdateEnvProbe(0);
            }
        }
        /// <summary>
        /// Starts true, matching checkBox_LoadIniParam, which the designer creates checked.
        /// </summary>
        private bool m_bLoadIniParam = true;
        /// <summary>
        /// Set by the three extra sun colour buttons before a picker opens. The preview and close
        /// handlers read it when they run, to find the target button and engine setters.
        /// </summary>
        private EnuEditType m_curEditType = EnuEditType.Enu_None;
        private void checkBox_LoadIniParam_CheckedChanged(object sender, EventArgs e)
        {
            m_bLoadIniParam = checkBox_LoadIniParam.Checked;
        }

        /// <summary>
        /// The moon versions of the four angle handlers follow the same pattern as the sun ones:
        /// copy between the slider and the box under the guard, then rebuild the direction from the
        /// sliders.
        /// </summary>
        private void slider_moonHeadingAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_bDataUpdating = true;
            numericUpDown_moonHeadingAngle.Value = (decimal)(slider_moonHeadingAngle.Value / 100.0);
            m_bDataUpdating = false;

            UpdateMoonlightDir();
        }

        private void slider_moonAltitudeAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_bDataUpdating = true;
            numericUpDown_moonAltitudeAngle.Value = (decimal)(slider_moonAltitudeAngle.Value / 100.0);
            m_bDataUpdating = false;

            UpdateMoonlightDir();
        }

        private void numericUpDown_moonHeadingAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_bDataUpdating = true;
            slider_moonHeadingAngle.Value = (int)(numericUpDown_moonHeadingAngle.Value * 100);
            m_bDataUpdating = false;

            UpdateMoonlightDir();
        }

        private void numericUpDown_moonAltitudeAngle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_bDataUpdating = true;
            slider_moonAltitudeAngle.Value = (int)(numericUpDown_moonAltitudeAngle.Value * 100);
            m_bDataUpdating = false;

            UpdateMoonlightDir();
        }

        /// <summary>
        /// Same modeless picker flow as the sun diffuse button, wired to the moon diffuse preview
        /// and close handlers.
        /// </summary>
        private void button_moonDiffuseColor_Click(object sender, EventArgs e)
        {
            if (m_bIsColorPickerDialogBeingShowed)
                return;

            m_bIsColorPickerDialogBeingShowed = true;
            ColorPickerDialog dialog = new ColorPickerDialog(button_moonDiffuseColor.BackColor);
            dialog.Text = dialog.Text + "--" + labelX_moonDiffuse.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();

            dialog.AfterColorChangeEvent += new ColorChangeEvent(AfterChangeEvent_MoonDiffuseColor);
            dialog.FormClosing += CloseColorDialog_MoonDiffuseColor;
            dialog.Show(this);
        }
        private void AfterChangeEvent_MoonDiffuseColor(object sender, ColorChangeEventArgs e)
        {
            int diffuse_color = e.NewColor.ToArgb();
            UpdateMoonLightDiffuseColor(diffuse_color, false);
        }
        /// <summary>
        /// OK keeps the new colour and anything else restores the old one. The result is then
        /// committed to the moon cache and the engine.
        /// </summary>
        private void CloseColorDialog_MoonDiffuseColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                ColorPickerDialog colorDlg = sender as ColorPickerDialog;
                if (colorDlg == null)
                    return;

                if (colorDlg.DialogResult == DialogResult.OK)
                {
                    button_moonDiffuseColor.BackColor = colorDlg.colorNew;
                }
                else
                {
                    button_moonDiffuseColor.BackColor = colorDlg.colorOld;
                }
                int nSpecularColor = button_moonDiffuseColor.BackColor.ToArgb();
                UpdateMoonLightDiffuseColor(nSpecularColor, true);

                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// When sync is on, the players receive the moon intensity no matter which light
        /// m_nMainLight selects.
        /// </summary>
        private void UpdateMoonLightDiffuseIntensity(float fDiffuseIntensity)
        {
            m_envMainForm.environment.SetDiffuseIntensity_MoonLight(fDiffuseIntensity);
            m_editorMoonLightParam.diffuseIntensity = fDiffuseIntensity;
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetDiffuseIntensity_PlayerLight(fDiffuseIntensity, 0);
                m_envMainForm.environment.SetDiffuseIntensity_PlayerLight(fDiffuseIntensity, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        /// <summary>
        /// Same preview and commit contract as the sun colour setters, writing the moon diffuse
        /// colour.
        /// </summary>
        private void UpdateMoonLightDiffuseColor(int nDiffuseColor, bool updateEditorData = true)
        {
            if (updateEditorData)
                m_editorMoonLightParam.diffuse = KEnvTypeUtil.Int2Color(nDiffuseColor);
            m_envMainForm.environment.SetDiffuseColor_MoonLight(nDiffuseColor);
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetDiffuseColor_PlayerLight(nDiffuseColor, 0);
                m_envMainForm.environment.SetDiffuseColor_PlayerLight(nDiffuseColor, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        private void UpdateMoonLightSpecularIntensity(float fSpecularIntensity)
        {
            m_envMainForm.environment.SetSpecularIntensity_MoonLight(fSpecularIntensity);
            m_editorMoonLightParam.specularIntensity = fSpecularIntensity;
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetSpecularIntensity_PlayerLight(fSpecularIntensity, 0);
                m_envMainForm.environment.SetSpecularIntensity_PlayerLight(fSpecularIntensity, 1);

                m_actorEnvForm.ReFreshView();
            }
        }
        /// <summary>
        /// Same contract as UpdateMoonLightDiffuseColor, for the moon specular colour.
        /// </summary>
        private void UpdateMoonLightSpecularColor(int nSpecularColor, bool updateEditorData = true)
        {
            if (updateEditorData)
                m_editorMoonLightParam.specular = KEnvTypeUtil.Int2Color(nSpecularColor);
            m_envMainForm.environment.SetSpecularColor_MoonLight(nSpecularColor);
            if (m_bSyncPlayerEnv)
            {
                m_envMainForm.environment.SetSpecularColor_PlayerLight(nSpecularColor, 0);
                m_envMainForm.environment.SetSpecularColor_PlayerLight(nSpecularColor, 1);

                m_actorEnvForm.ReFreshView();
            }
        }

        private void numericUpDown_moonDiffuseIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fDiffuseIntensity = (float)numericUpDown_moonDiffuseIntensity.Value;
            UpdateMoonLightDiffuseIntensity(fDiffuseIntensity);
        }

        /// <summary>
        /// Only the field and the engine change. The view is not refreshed and the player slots are
        /// not re-synced until some other edit or a refresh happens.
        /// </summary>
        private void comboBox_MainLight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            m_nMainLight = comboBox_MainLight.SelectedIndex;
            m_envMainForm.environment.SetMainLight(m_nMainLight);
        }

        /// <summary>
        /// This is the handler the designer wires to slider_EnvMapIntensity. Slider 250 becomes
        /// intensity 2.5. The numeric box is set without the guard, so its handler also sets the
        /// slider to 250 and applies the value a second time.
        /// </summary>
        private void slider_EnvMapIntensity_ValueChanged_1(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fEnvMapIntensity = slider_EnvMapIntensity.Value / 100.0f;
            numericUpDown_EnvMapIntensity.Value = (decimal)fEnvMapIntensity;
            UpdateEnvMapIntensity(fEnvMapIntensity);
        }

        /// <summary>
        /// Rescales the vector to unit length in place using System.Numerics.
        /// </summary>
        private void NormalizeFloat3(ref float3 f3Result)
        {
            Vector3 vN = Vector3.Normalize(new Vector3(f3Result.x, f3Result.y, f3Result.z));
            f3Result.x = vN.X;
            f3Result.y = vN.Y;
            f3Result.z = vN.Z;
        }
        /// <summary>
        /// Single-precision π and π/2.
        /// </summary>
        private const float XM_PI = 3.1415927F;
        private const float XM_PIDIV2 = 1.5707964F;
        /// <summary>
        /// Turns heading and altitude in degrees into a unit vector with y pointing up. Heading is
        /// clamped to ±180. Altitude at or beyond ±90 becomes ±89.9, so the vector never sits
        /// exactly on a pole, where heading would be undefined. For example, heading 0 and altitude
        /// 0 give (0, 0, 1), and heading 90 and altitude 0 give (1, 0, 0).
        /// </summary>
        private void AngleToPolarVector(ref float3 f3Result, float fHeadingAngle, float fAltitudeAngle)
        {
            fHeadingAngle  = fHeadingAngle >  180.0f ?  180.0f : fHeadingAngle;
            fHeadingAngle  = fHeadingAngle < -180.0f ? -180.0f : fHeadingAngle;
            fAltitudeAngle = fAltitudeAngle >=  90.0f ?  89.9f : fAltitudeAngle;
            fAltitudeAngle = fAltitudeAngle <= -90.0f ? -89.9f : fAltitudeAngle;

            float3 v = new float3();
            // Degrees to radians: the multiplier is π/180.
            float fHeading = fHeadingAngle * 0.01745329251994329576923690768489f;
            float fAltitude = fAltitudeAngle * 0.01745329251994329576923690768489f;
            float fA = XM_PIDIV2 - fAltitude;
            float fB = XM_PIDIV2 - fHeading;
            // sin(π/2 − altitude) equals cos(altitude), the length of the horizontal part. The
            // horizontal part is then split by heading: cos(π/2 − heading) equals sin(heading) and
            // gives x; sin(π/2 − heading) equals cos(heading) and gives the horizontal component.
            float fCosA = (float)Math.Sin(fA);
            float fCosB = (float)Math.Cos(fB);
            float fSinB = (float)Math.Sin(fB);
            v.x = fCosA * fCosB;
            v.y = fCosA * fSinB;
            v.z = (float)Math.Cos(fA);

            // Swaps the last two components, so the computed vertical part becomes y and the
            // horizontal component becomes z.
            f3Result.x = v.x;
            f3Result.y = v.z;
            f3Result.z = v.y;

            NormalizeFloat3(ref f3Result);
        }
        /// <summary>
        /// The inverse of AngleToPolarVector. The vector is normalized, then altitude is π/2 minus
        /// acos of y, and heading comes from atan(z/x) adjusted by the sign of x. For example, (1,
        /// 0, 0) gives heading 90, (-1, 0, 0) gives -90, (0, 0, 1) gives 0 and (0, 0, -1) gives
        /// 180, all with altitude 0.
        /// </summary>
        private void PolarVector2Angle(ref float fHeadingAngle, ref float fAltitudeAngle, float3 f3PolarVec)
        {
            VectorNormailze(ref f3PolarVec, f3PolarVec);

            // 垂直向上或向下情况
            if (Object.Equals(f3PolarVec.x, 0f) && Object.Equals(f3PolarVec.z, 0f))
            {
                fHeadingAngle = 0.0f;
                fAltitudeAngle = f3PolarVec.y > 0 ? 90.0f : -90.0f;
                return;
            }
            // v reorders the input as (x, z, y), so v.z holds the vertical component that acos
            // uses.
            float3 v = new float3();
            v.x = f3PolarVec.x;
            v.y = f3PolarVec.z;
            v.z = f3PolarVec.y;

            float aCos = (float)Math.Acos(v.z / 1);
            float aTan = 0;
            if (!Object.Equals(v.x, 0f))
                aTan = (float)Math.Atan(v.y / v.x);

            float ang = 0;
            // atan only covers ±90°, so the sign of x chooses the half-plane. When x is exactly
            // zero, z alone decides between heading 0 (z > 0) and heading 180.
            if (v.x > 0) ang = XM_PIDIV2 - aTan;
            else if (Object.Equals(v.x, 0f)) ang = v.y > 0.0f ? 0.0f : XM_PI;
            else ang = -XM_PIDIV2 - aTan;

            float ga = XM_PIDIV2 - aCos;

            fHeadingAngle = (float)(180.0 / Math.PI) * ang;
            fAltitudeAngle = (float)(180.0 / Math.PI) * ga;
        }

        /// <summary>
        /// Writes a unit vector into f3Result only when the length is positive. A zero vector
        /// leaves f3Result unchanged.
        /// </summary>
        private void VectorNormailze(ref float3 f3Result, float3 f3)
        {
            float m = (float)Math.Sqrt(Math.Pow(f3.x, 2) + Math.Pow(f3.y, 2) + Math.Pow(f3.z, 2));
            if (m>0)
            {
                f3Result.x = (float)(f3.x / m);
                f3Result.y = (float)(f3.y / m);
                f3Result.z = (float)(f3.z / m);
            }
        }

        private void numericUpDown_moonSpecIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDataUpdating)
                return;

            float fSpecularIntensity = (float)numericUpDown_moonSpecIntensity.Value;
            UpdateMoonLightSpecularIntensity(fSpecularIntensity);
        }

        /// <summary>
        /// Same modeless picker flow, for the moon specular colour.
        /// </summary>
        private void button_moonSpecColor_Click(object sender, EventArgs e)
        {
            if (m_bIsColorPickerDialogBeingShowed)
                return;

            m_bIsColorPickerDialogBeingShowed = true;
            ColorPickerDialog dialog = new ColorPickerDialog(button_moonSpecColor.BackColor);
            dialog.Text = dialog.Text + "--" + label_moonSpecular.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();

            dialog.AfterColorChangeEvent += new ColorChangeEvent(AfterChangeEvent_MoonSpecularColor);
            dialog.FormClosing += CloseColorDialog_MoonSpecularColor;
            dialog.Show(this);
        }
        private void AfterChangeEvent_MoonSpecularColor(object sender, ColorChangeEventArgs e)
        {
            int specular_color = e.NewColor.ToArgb();
            UpdateMoonLightSpecularColor(specular_color, false);
        }
        private void CloseColorDialog_MoonSpecularColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                ColorPickerDialog colorDlg = sender as ColorPickerDialog;
                if (colorDlg == null)
                    return;

                if (colorDlg.DialogResult == DialogResult.OK)
                    button_moonSpecColor.BackColor = colorDlg.colorNew;
                else
                    button_moonSpecColor.BackColor = colorDlg.colorOld;
                int nSpecularColor = button_moonSpecColor.BackColor.ToArgb();
                UpdateMoonLightSpecularColor(nSpecularColor, true);

                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {
                
            }
        }








        /// <summary>
        /// Maps an edit type to its colour button and its caption label. Both come back null for
        /// Enu_None, and callers treat a null button as "nothing to edit".
        /// </summary>
        private void GetButtonAndLabelByEditType(EnuEditType enuEditType, ref Button button, ref DevComponents.DotNetBar.LabelX label)
        {
            button = null;
            label = null;

            switch(enuEditType)
            {
                case EnuEditType.Enu_SunAmibient:
                    button = button_sunAmbientColor;
                    label = label_sunAmbientColor;
                    break;
                case EnuEditType.Enu_SunSkyLight:
                    button = button_sunSkylightColor;
                    label = label_sunSkylight;
                    break;
                case EnuEditType.Enu_SunCommonLight:
                    button = button_sunCommonColor;
                    label = label_sunCommonLoght;
                    break;
            }
        }
        /// <summary>
        /// Shared opener for the three extra sun colour buttons. With no button, for Enu_None, the
        /// flag is reset and no dialog is shown. Otherwise it follows the same preview and commit
        /// flow as the other pickers, using m_curEditType to choose the target.
        /// </summary>
        private void OnButtonColorClicked()
        {
            if (m_bIsColorPickerDialogBeingShowed)
                return;

            Button button = null;
            DevComponents.DotNetBar.LabelX label = null;

            GetButtonAndLabelByEditType(m_curEditType, ref button, ref label);
            if (button == null)
            {
                m_bIsColorPickerDialogBeingShowed = false;
                return;
            }

            m_bIsColorPickerDialogBeingShowed = true;
            ColorPickerDialog dialog = new ColorPickerDialog(button.BackColor);
            dialog.Text = dialog.Text + "--" + label.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();

            dialog.AfterColorChangeEvent += new ColorChangeEvent(AfterChangeEvent_ColorButton);
            dialog.FormClosing += CloseColorDialog_ColorButton;
            dialog.Show(this);
        }
        /// <summary>
        /// Unlike the other close handlers, this one also clears the reentrancy flag if an
        /// exception is thrown, so a failed close does not block later pickers.
        /// </summary>
        private void CloseColorDialog_ColorButton(object sender, FormClosingEventArgs e)
        {
            try
            {
                ColorPickerDialog colorDlg = sender as ColorPickerDialog;
                if (colorDlg == null)
                    return;

                Button button = null;
                DevComponents.DotNetBar.LabelX label = null;
                GetButtonAndLabelByEditType(m_curEditType, ref button, ref label);

                if (button == null)
                {
                    m_bIsColorPickerDialogBeingShowed = false;
                    return;
                }

                if (colorDlg.DialogResult == DialogResult.OK)
                    button.BackColor = colorDlg.colorNew;
                else
                    button.BackColor = colorDlg.colorOld;
                int nColor = button.BackColor.ToArgb();
                UpdateEnviromentColor(nColor, true);

                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {
                m_bIsColorPickerDialogBeingShowed = false;
            }
        }
        /// <summary>
        /// Live preview for the current extra sun channel. Only the engine changes; the cache is
        /// not written.
        /// </summary>
        private void AfterChangeEvent_ColorButton(object sender, ColorChangeEventArgs e)
        {
            int color = e.NewColor.ToArgb();
            UpdateEnviromentColor(color, false);
        }

        /// <summary>
        /// When bUpdateParam is true, the float colour array is stored in the matching cache field.
        /// The engine setters are bound as delegates, so the engine methods must have the same
        /// int(int) and int(int, uint) shapes. Enu_None leaves both delegates null.
        /// </summary>
        private void GetParamAndSetColorFunctionByEditType(EnuEditType enuEditType, bool bUpdateParam, float[] param, out SetColorEnv SetColorDelegate, out SetColorPlayer SetColorPlayerDelegate)
        {
            SetColorDelegate = null;
            SetColorPlayerDelegate = null;

            switch (enuEditType)
            {
                case EnuEditType.Enu_SunAmibient:
                    if (bUpdateParam)
                        m_editorSunLightParam.ambientColor = param;
                    SetColorDelegate = m_envMainForm.environment.SetAmbientColor_SunLight;
                    SetColorPlayerDelegate = m_envMainForm.environment.SetAmbientColor_PlayerLight;
                    break;
                case EnuEditType.Enu_SunSkyLight:
                    if (bUpdateParam)
                        m_editorSunLightParam.skyLightColor = param;
                    SetColorDelegate = m_envMainForm.environment.SetSkyLightColor_SunLight;
                    SetColorPlayerDelegate = m_envMainForm.environment.SetSkyLightColor_PlayerLight;
                    break;
                case EnuEditType.Enu_SunCommonLight:
                    if (bUpdateParam)
                        m_editorSunLightParam.commonLightColor = param;
                    SetColorDelegate = m_envMainForm.environment.SetCommonLightColor_SunLight;
                    SetColorPlayerDelegate = m_envMainForm.environment.SetCommonLightColor_PlayerLight;
                    break;
                case EnuEditType.Enu_None:
                    break;
            }
        }
        /// <summary>
        /// Reads the matching numeric box, writes the value into the sun cache and returns it
        /// together with the setters. Enu_None returns 0 and null delegates.
        /// </summary>
        private float SetIntensityAndGetFunctionByEditType(EnuEditType enuEditType, out SetIntensityEnv SetIntensityDelegate, out SetIntensityPlayer SetIntensityPlayerDelegate)
        {
            float fIntensity = 0;

            SetIntensityDelegate = null;
            SetIntensityPlayerDelegate = null;

            switch (enuEditType)
            {
                case EnuEditType.Enu_SunAmibient:
                    fIntensity = m_editorSunLightParam.ambientIntensity = (float)numericUpDown_SunAmbientColorIntensity.Value;
                    SetIntensityDelegate = m_envMainForm.environment.SetAmbientIntensity_SunLight;
                    SetIntensityPlayerDelegate = m_envMainForm.environment.SetAmbientIntensity_PlayerLight;
                    break;
                case EnuEditType.Enu_SunSkyLight:
                    fIntensity = m_editorSunLightParam.skyLightIntensity = (float)numericUpDown_SunSkylightIntensity.Value;
                    SetIntensityDelegate = m_envMainForm.environment.SetSkyLightIntensity_SunLight;
                    SetIntensityPlayerDelegate = m_envMainForm.environment.SetSkyLightIntensity_PlayerLight;
                    break;
                case EnuEditType.Enu_SunCommonLight:
                    fIntensity = m_editorSunLightParam.commonLightIntensity = (float)numericUpDown_SunCommonColorIntensity.Value;
                    SetIntensityDelegate = m_envMainForm.environment.SetCommonLightIntensity_SunLight;
                    SetIntensityPlayerDelegate = m_envMainForm.environment.SetCommonLightIntensity_PlayerLight;
                    break;
                case EnuEditType.Enu_None:
                    break;
            }
            return fIntensity;
        }
        /// <summary>
        /// The int is converted to a float array once and handed to the helper, which stores it
        /// only when updateEditorData is true. A null environment setter (Enu_None) stops before
        /// any engine call. The parameter carries the colour for whichever channel is current, not
        /// only diffuse.
        /// </summary>
        private void UpdateEnviromentColor(int nDiffuseColor, bool updateEditorData = true)
        {
            float[] fColor = KEnvTypeUtil.Int2Color(nDiffuseColor);

            SetColorEnv SetColorDelegate;
            SetColorPlayer SetColorPlayerDelegate;
            GetParamAndSetColorFunctionByEditType(m_curEditType, updateEditorData, fColor, out SetColorDelegate, out SetColorPlayerDelegate);

            if (SetColorDelegate == null)
                return;

            SetColorDelegate(nDiffuseColor);
            if (m_bSyncPlayerEnv)
            {
                SetColorPlayerDelegate(nDiffuseColor, 0);
                SetColorPlayerDelegate(nDiffuseColor, 1);

                m_actorEnvForm.ReFreshView();
            }
        }

        /// <summary>
        /// Each extra-channel button sets m_curEditType first, because OnButtonColorClicked and its
        /// dialog handlers read it to find their target.
        /// </summary>
        private void button_sunSkylightColor_Click(object sender, EventArgs e)
        {
            m_curEditType = EnuEditType.Enu_SunSkyLight;
            OnButtonColorClicked();
        }

        private void button_sunCommonColor_Click(object sender, EventArgs e)
        {
            m_curEditType = EnuEditType.Enu_SunCommonLight;
            OnButtonColorClicked();
        }

        private void button_sunAmbientColor_Click(object sender, EventArgs e)
        {
            m_curEditType = EnuEditType.Enu_SunAmibient;
            OnButtonColorClicked();
        }

        /// <summary>
        /// These handlers have no guard of their own; UpdateParamIntensity returns while
        /// m_bDataUpdating is raised.
        /// </summary>
        private void numericUpDown_Skylight_ValueChanged(object sender, EventArgs e)
        {
            UpdateParamIntensity(EnuEditType.Enu_SunSkyLight);
        }
        private void numericUpDown_commonColor_ValueChanged(object sender, EventArgs e)
        {
            UpdateParamIntensity(EnuEditType.Enu_SunCommonLight);
        }
        private void numericUpDown_AmbientColor_ValueChanged(object sender, EventArgs e)
        {
            UpdateParamIntensity(EnuEditType.Enu_SunAmibient);
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// class release the control's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their localized layout from resources and wires the event
        /// handlers. The angle sliders hold hundredths of a degree. The environment map sliders run
        /// from 0 to 1000 hundredths, paired with numeric boxes whose maximum is 10.
        /// slider_EnvMapIntensity is wired to the _ValueChanged_1 handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KEnvGlobalLighting));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.label_sunAmbientColor = new DevComponents.DotNetBar.LabelX();
            this.button_sunAmbientColor = new System.Windows.Forms.Button();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_SunAmbientColorIntensity = new System.Windows.Forms.NumericUpDown();
            this.label_sunSkylight = new DevComponents.DotNetBar.LabelX();
            this.button_sunSkylightColor = new System.Windows.Forms.Button();
            this.label_sunCommonLoght = new DevComponents.DotNetBar.LabelX();
            this.button_sunCommonColor = new System.Windows.Forms.Button();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_SunSkylightIntensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SunCommonColorIntensity = new System.Windows.Forms.NumericUpDown();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.comboBox_MainLight = new System.Windows.Forms.ComboBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX_moonDiffuse = new DevComponents.DotNetBar.LabelX();
            this.button_moonDiffuseColor = new System.Windows.Forms.Button();
            this.label_moonSpecular = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.button_moonSpecColor = new System.Windows.Forms.Button();
            this.slider_moonAltitudeAngle = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX_moonDiffuseIntensity = new DevComponents.DotNetBar.LabelX();
            this.slider_moonHeadingAngle = new DevComponents.DotNetBar.Controls.Slider();
            this.label_moonSpecularIntensity = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_moonAltitudeAngle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_moonDiffuseIntensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_moonHeadingAngle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_moonSpecIntensity = new System.Windows.Forms.NumericUpDown();
            this.labelX_moonLightDir = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label_sunDiffuse = new DevComponents.DotNetBar.LabelX();
            this.checkBox_SyncPlayerEnv = new System.Windows.Forms.CheckBox();
            this.button_sunDiffuseColor = new System.Windows.Forms.Button();
            this.label_sunSpecular = new DevComponents.DotNetBar.LabelX();
            this.label_sunAltitudeAngle = new DevComponents.DotNetBar.LabelX();
            this.button_sunSpecColor = new System.Windows.Forms.Button();
            this.slider_sunAltitudeAngle = new DevComponents.DotNetBar.Controls.Slider();
            this.checkBoxAcrBall = new System.Windows.Forms.CheckBox();
            this.label_sunHeadingAngle = new DevComponents.DotNetBar.LabelX();
            this.label_sunDiffuseIntensity = new DevComponents.DotNetBar.LabelX();
            this.slider_sunHeadingAngle = new DevComponents.DotNetBar.Controls.Slider();
            this.label_sunSpecularIntensity = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_altitudeAngle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SunDiffuseIntensity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_headingAngle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_sunSpecularIntensity = new System.Windows.Forms.NumericUpDown();
            this.label_sunlightDir = new DevComponents.DotNetBar.LabelX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.slider_EnvMapIntensity = new DevComponents.DotNetBar.Controls.Slider();
            this.checkBox_LoadIniParam = new System.Windows.Forms.CheckBox();
            this.slider_EnvMapSaturation = new DevComponents.DotNetBar.Controls.Slider();
            this.checkBox_EnableEnvProbe = new System.Windows.Forms.CheckBox();
            this.numericUpDown_EnvMapIntensity = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label_EnvMapSaturation = new DevComponents.DotNetBar.LabelX();
            this.comboBox_EnvMapType = new System.Windows.Forms.ComboBox();
            this.label_EnvMapIntensity = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_EnvMapSaturation = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SunAmbientColorIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SunSkylightIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SunCommonColorIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moonAltitudeAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moonDiffuseIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moonHeadingAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moonSpecIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_altitudeAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SunDiffuseIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_headingAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sunSpecularIntensity)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapSaturation)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelX4);
            this.groupBox3.Controls.Add(this.label_sunAmbientColor);
            this.groupBox3.Controls.Add(this.button_sunAmbientColor);
            this.groupBox3.Controls.Add(this.labelX9);
            this.groupBox3.Controls.Add(this.numericUpDown_SunAmbientColorIntensity);
            this.groupBox3.Controls.Add(this.label_sunSkylight);
            this.groupBox3.Controls.Add(this.button_sunSkylightColor);
            this.groupBox3.Controls.Add(this.label_sunCommonLoght);
            this.groupBox3.Controls.Add(this.button_sunCommonColor);
            this.groupBox3.Controls.Add(this.labelX13);
            this.groupBox3.Controls.Add(this.labelX14);
            this.groupBox3.Controls.Add(this.numericUpDown_SunSkylightIntensity);
            this.groupBox3.Controls.Add(this.numericUpDown_SunCommonColorIntensity);
            this.groupBox3.Controls.Add(this.labelX10);
            this.groupBox3.Controls.Add(this.comboBox_MainLight);
            this.groupBox3.Controls.Add(this.labelX3);
            this.groupBox3.Controls.Add(this.labelX_moonDiffuse);
            this.groupBox3.Controls.Add(this.button_moonDiffuseColor);
            this.groupBox3.Controls.Add(this.label_moonSpecular);
            this.groupBox3.Controls.Add(this.labelX6);
            this.groupBox3.Controls.Add(this.button_moonSpecColor);
            this.groupBox3.Controls.Add(this.slider_moonAltitudeAngle);
            this.groupBox3.Controls.Add(this.labelX7);
            this.groupBox3.Controls.Add(this.labelX_moonDiffuseIntensity);
            this.groupBox3.Controls.Add(this.slider_moonHeadingAngle);
            this.groupBox3.Controls.Add(this.label_moonSpecularIntensity);
            this.groupBox3.Controls.Add(this.numericUpDown_moonAltitudeAngle);
            this.groupBox3.Controls.Add(this.numericUpDown_moonDiffuseIntensity);
            this.groupBox3.Controls.Add(this.numericUpDown_moonHeadingAngle);
            this.groupBox3.Controls.Add(this.numericUpDown_moonSpecIntensity);
            this.groupBox3.Controls.Add(this.labelX_moonLightDir);
            this.groupBox3.Controls.Add(this.labelX1);
            this.groupBox3.Controls.Add(this.label_sunDiffuse);
            this.groupBox3.Controls.Add(this.checkBox_SyncPlayerEnv);
            this.groupBox3.Controls.Add(this.button_sunDiffuseColor);
            this.groupBox3.Controls.Add(this.label_sunSpecular);
            this.groupBox3.Controls.Add(this.label_sunAltitudeAngle);
            this.groupBox3.Controls.Add(this.button_sunSpecColor);
            this.groupBox3.Controls.Add(this.slider_sunAltitudeAngle);
            this.groupBox3.Controls.Add(this.checkBoxAcrBall);
            this.groupBox3.Controls.Add(this.label_sunHeadingAngle);
            this.groupBox3.Controls.Add(this.label_sunDiffuseIntensity);
            this.groupBox3.Controls.Add(this.slider_sunHeadingAngle);
            this.groupBox3.Controls.Add(this.label_sunSpecularIntensity);
            this.groupBox3.Controls.Add(this.numericUpDown_altitudeAngle);
            this.groupBox3.Controls.Add(this.numericUpDown_SunDiffuseIntensity);
            this.groupBox3.Controls.Add(this.numericUpDown_headingAngle);
            this.groupBox3.Controls.Add(this.numericUpDown_sunSpecularIntensity);
            this.groupBox3.Controls.Add(this.label_sunlightDir);
            this.groupBox3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // label_sunAmbientColor
            // 
            this.label_sunAmbientColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunAmbientColor.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunAmbientColor, "label_sunAmbientColor");
            this.label_sunAmbientColor.Name = "label_sunAmbientColor";
            // 
            // button_sunAmbientColor
            // 
            this.button_sunAmbientColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_sunAmbientColor, "button_sunAmbientColor");
            this.button_sunAmbientColor.Name = "button_sunAmbientColor";
            this.button_sunAmbientColor.UseVisualStyleBackColor = true;
            this.button_sunAmbientColor.Click += new System.EventHandler(this.button_sunAmbientColor_Click);
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // numericUpDown_SunAmbientColorIntensity
            // 
            this.numericUpDown_SunAmbientColorIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_SunAmbientColorIntensity.DecimalPlaces = 2;
            this.numericUpDown_SunAmbientColorIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_SunAmbientColorIntensity, "numericUpDown_SunAmbientColorIntensity");
            this.numericUpDown_SunAmbientColorIntensity.Name = "numericUpDown_SunAmbientColorIntensity";
            this.numericUpDown_SunAmbientColorIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_AmbientColor_ValueChanged);
            // 
            // label_sunSkylight
            // 
            this.label_sunSkylight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunSkylight.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunSkylight, "label_sunSkylight");
            this.label_sunSkylight.Name = "label_sunSkylight";
            // 
            // button_sunSkylightColor
            // 
            this.button_sunSkylightColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_sunSkylightColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_sunSkylightColor, "button_sunSkylightColor");
            this.button_sunSkylightColor.ForeColor = System.Drawing.Color.Silver;
            this.button_sunSkylightColor.Name = "button_sunSkylightColor";
            this.button_sunSkylightColor.UseVisualStyleBackColor = false;
            this.button_sunSkylightColor.Click += new System.EventHandler(this.button_sunSkylightColor_Click);
            // 
            // label_sunCommonLoght
            // 
            this.label_sunCommonLoght.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunCommonLoght.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunCommonLoght, "label_sunCommonLoght");
            this.label_sunCommonLoght.Name = "label_sunCommonLoght";
            // 
            // button_sunCommonColor
            // 
            this.button_sunCommonColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_sunCommonColor, "button_sunCommonColor");
            this.button_sunCommonColor.Name = "button_sunCommonColor";
            this.button_sunCommonColor.UseVisualStyleBackColor = true;
            this.button_sunCommonColor.Click += new System.EventHandler(this.button_sunCommonColor_Click);
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.Name = "labelX14";
            // 
            // numericUpDown_SunSkylightIntensity
            // 
            this.numericUpDown_SunSkylightIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_SunSkylightIntensity.DecimalPlaces = 2;
            this.numericUpDown_SunSkylightIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_SunSkylightIntensity, "numericUpDown_SunSkylightIntensity");
            this.numericUpDown_SunSkylightIntensity.Name = "numericUpDown_SunSkylightIntensity";
            this.numericUpDown_SunSkylightIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_Skylight_ValueChanged);
            // 
            // numericUpDown_SunCommonColorIntensity
            // 
            this.numericUpDown_SunCommonColorIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_SunCommonColorIntensity.DecimalPlaces = 2;
            this.numericUpDown_SunCommonColorIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_SunCommonColorIntensity, "numericUpDown_SunCommonColorIntensity");
            this.numericUpDown_SunCommonColorIntensity.Name = "numericUpDown_SunCommonColorIntensity";
            this.numericUpDown_SunCommonColorIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_commonColor_ValueChanged);
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // comboBox_MainLight
            // 
            this.comboBox_MainLight.FormattingEnabled = true;
            this.comboBox_MainLight.Items.AddRange(new object[] {
            resources.GetString("comboBox_MainLight.Items"),
            resources.GetString("comboBox_MainLight.Items1")});
            resources.ApplyResources(this.comboBox_MainLight, "comboBox_MainLight");
            this.comboBox_MainLight.Name = "comboBox_MainLight";
            this.comboBox_MainLight.SelectedIndexChanged += new System.EventHandler(this.comboBox_MainLight_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX_moonDiffuse
            // 
            this.labelX_moonDiffuse.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_moonDiffuse.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_moonDiffuse, "labelX_moonDiffuse");
            this.labelX_moonDiffuse.Name = "labelX_moonDiffuse";
            // 
            // button_moonDiffuseColor
            // 
            this.button_moonDiffuseColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_moonDiffuseColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_moonDiffuseColor, "button_moonDiffuseColor");
            this.button_moonDiffuseColor.ForeColor = System.Drawing.Color.Silver;
            this.button_moonDiffuseColor.Name = "button_moonDiffuseColor";
            this.button_moonDiffuseColor.UseVisualStyleBackColor = false;
            this.button_moonDiffuseColor.Click += new System.EventHandler(this.button_moonDiffuseColor_Click);
            // 
            // label_moonSpecular
            // 
            this.label_moonSpecular.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_moonSpecular.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_moonSpecular, "label_moonSpecular");
            this.label_moonSpecular.Name = "label_moonSpecular";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // button_moonSpecColor
            // 
            this.button_moonSpecColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_moonSpecColor, "button_moonSpecColor");
            this.button_moonSpecColor.Name = "button_moonSpecColor";
            this.button_moonSpecColor.UseVisualStyleBackColor = true;
            this.button_moonSpecColor.Click += new System.EventHandler(this.button_moonSpecColor_Click);
            // 
            // slider_moonAltitudeAngle
            // 
            this.slider_moonAltitudeAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_moonAltitudeAngle.LabelVisible = false;
            resources.ApplyResources(this.slider_moonAltitudeAngle, "slider_moonAltitudeAngle");
            this.slider_moonAltitudeAngle.Maximum = 8999;
            this.slider_moonAltitudeAngle.Minimum = -8999;
            this.slider_moonAltitudeAngle.Name = "slider_moonAltitudeAngle";
            this.slider_moonAltitudeAngle.Step = 10;
            this.slider_moonAltitudeAngle.Value = 1;
            this.slider_moonAltitudeAngle.ValueChanged += new System.EventHandler(this.slider_moonAltitudeAngle_ValueChanged);
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // labelX_moonDiffuseIntensity
            // 
            this.labelX_moonDiffuseIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_moonDiffuseIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_moonDiffuseIntensity, "labelX_moonDiffuseIntensity");
            this.labelX_moonDiffuseIntensity.Name = "labelX_moonDiffuseIntensity";
            // 
            // slider_moonHeadingAngle
            // 
            this.slider_moonHeadingAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_moonHeadingAngle.LabelVisible = false;
            resources.ApplyResources(this.slider_moonHeadingAngle, "slider_moonHeadingAngle");
            this.slider_moonHeadingAngle.Maximum = 18000;
            this.slider_moonHeadingAngle.Minimum = -17999;
            this.slider_moonHeadingAngle.Name = "slider_moonHeadingAngle";
            this.slider_moonHeadingAngle.Step = 10;
            this.slider_moonHeadingAngle.Value = 0;
            this.slider_moonHeadingAngle.ValueChanged += new System.EventHandler(this.slider_moonHeadingAngle_ValueChanged);
            // 
            // label_moonSpecularIntensity
            // 
            this.label_moonSpecularIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_moonSpecularIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_moonSpecularIntensity, "label_moonSpecularIntensity");
            this.label_moonSpecularIntensity.Name = "label_moonSpecularIntensity";
            // 
            // numericUpDown_moonAltitudeAngle
            // 
            this.numericUpDown_moonAltitudeAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_moonAltitudeAngle.DecimalPlaces = 2;
            this.numericUpDown_moonAltitudeAngle.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_moonAltitudeAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_moonAltitudeAngle, "numericUpDown_moonAltitudeAngle");
            this.numericUpDown_moonAltitudeAngle.Maximum = new decimal(new int[] {
            8999,
            0,
            0,
            131072});
            this.numericUpDown_moonAltitudeAngle.Minimum = new decimal(new int[] {
            8999,
            0,
            0,
            -2147352576});
            this.numericUpDown_moonAltitudeAngle.Name = "numericUpDown_moonAltitudeAngle";
            this.numericUpDown_moonAltitudeAngle.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_moonAltitudeAngle.ValueChanged += new System.EventHandler(this.numericUpDown_moonAltitudeAngle_ValueChanged);
            // 
            // numericUpDown_moonDiffuseIntensity
            // 
            this.numericUpDown_moonDiffuseIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_moonDiffuseIntensity.DecimalPlaces = 2;
            this.numericUpDown_moonDiffuseIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_moonDiffuseIntensity, "numericUpDown_moonDiffuseIntensity");
            this.numericUpDown_moonDiffuseIntensity.Name = "numericUpDown_moonDiffuseIntensity";
            this.numericUpDown_moonDiffuseIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_moonDiffuseIntensity_ValueChanged);
            // 
            // numericUpDown_moonHeadingAngle
            // 
            this.numericUpDown_moonHeadingAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_moonHeadingAngle.DecimalPlaces = 2;
            this.numericUpDown_moonHeadingAngle.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_moonHeadingAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_moonHeadingAngle, "numericUpDown_moonHeadingAngle");
            this.numericUpDown_moonHeadingAngle.Maximum = new decimal(new int[] {
            18000,
            0,
            0,
            131072});
            this.numericUpDown_moonHeadingAngle.Minimum = new decimal(new int[] {
            17999,
            0,
            0,
            -2147352576});
            this.numericUpDown_moonHeadingAngle.Name = "numericUpDown_moonHeadingAngle";
            this.numericUpDown_moonHeadingAngle.ValueChanged += new System.EventHandler(this.numericUpDown_moonHeadingAngle_ValueChanged);
            // 
            // numericUpDown_moonSpecIntensity
            // 
            this.numericUpDown_moonSpecIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_moonSpecIntensity.DecimalPlaces = 2;
            this.numericUpDown_moonSpecIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_moonSpecIntensity, "numericUpDown_moonSpecIntensity");
            this.numericUpDown_moonSpecIntensity.Name = "numericUpDown_moonSpecIntensity";
            this.numericUpDown_moonSpecIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_moonSpecIntensity_ValueChanged);
            // 
            // labelX_moonLightDir
            // 
            this.labelX_moonLightDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX_moonLightDir, "labelX_moonLightDir");
            this.labelX_moonLightDir.Name = "labelX_moonLightDir";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // label_sunDiffuse
            // 
            this.label_sunDiffuse.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunDiffuse.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunDiffuse, "label_sunDiffuse");
            this.label_sunDiffuse.Name = "label_sunDiffuse";
            // 
            // checkBox_SyncPlayerEnv
            // 
            resources.ApplyResources(this.checkBox_SyncPlayerEnv, "checkBox_SyncPlayerEnv");
            this.checkBox_SyncPlayerEnv.Name = "checkBox_SyncPlayerEnv";
            this.checkBox_SyncPlayerEnv.UseVisualStyleBackColor = true;
            this.checkBox_SyncPlayerEnv.CheckedChanged += new System.EventHandler(this.checkBox_SyncPlayerEnv_CheckedChanged);
            // 
            // button_sunDiffuseColor
            // 
            this.button_sunDiffuseColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_sunDiffuseColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_sunDiffuseColor, "button_sunDiffuseColor");
            this.button_sunDiffuseColor.ForeColor = System.Drawing.Color.Silver;
            this.button_sunDiffuseColor.Name = "button_sunDiffuseColor";
            this.button_sunDiffuseColor.UseVisualStyleBackColor = false;
            this.button_sunDiffuseColor.Click += new System.EventHandler(this.button_SunDiffuseColor_Click);
            // 
            // label_sunSpecular
            // 
            this.label_sunSpecular.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunSpecular.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunSpecular, "label_sunSpecular");
            this.label_sunSpecular.Name = "label_sunSpecular";
            // 
            // label_sunAltitudeAngle
            // 
            this.label_sunAltitudeAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunAltitudeAngle.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunAltitudeAngle, "label_sunAltitudeAngle");
            this.label_sunAltitudeAngle.Name = "label_sunAltitudeAngle";
            // 
            // button_sunSpecColor
            // 
            this.button_sunSpecColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_sunSpecColor, "button_sunSpecColor");
            this.button_sunSpecColor.Name = "button_sunSpecColor";
            this.button_sunSpecColor.UseVisualStyleBackColor = true;
            this.button_sunSpecColor.Click += new System.EventHandler(this.button_SunSpecColor_Click);
            // 
            // slider_sunAltitudeAngle
            // 
            this.slider_sunAltitudeAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_sunAltitudeAngle.LabelVisible = false;
            resources.ApplyResources(this.slider_sunAltitudeAngle, "slider_sunAltitudeAngle");
            this.slider_sunAltitudeAngle.Maximum = 8999;
            this.slider_sunAltitudeAngle.Minimum = -8999;
            this.slider_sunAltitudeAngle.Name = "slider_sunAltitudeAngle";
            this.slider_sunAltitudeAngle.Step = 10;
            this.slider_sunAltitudeAngle.Value = 1;
            this.slider_sunAltitudeAngle.ValueChanged += new System.EventHandler(this.slider_altitudeAngle_ValueChanged);
            // 
            // checkBoxAcrBall
            // 
            resources.ApplyResources(this.checkBoxAcrBall, "checkBoxAcrBall");
            this.checkBoxAcrBall.Name = "checkBoxAcrBall";
            this.checkBoxAcrBall.UseVisualStyleBackColor = true;
            this.checkBoxAcrBall.CheckedChanged += new System.EventHandler(this.checkBoxAcrBall_CheckedChanged);
            // 
            // label_sunHeadingAngle
            // 
            this.label_sunHeadingAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunHeadingAngle.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunHeadingAngle, "label_sunHeadingAngle");
            this.label_sunHeadingAngle.Name = "label_sunHeadingAngle";
            // 
            // label_sunDiffuseIntensity
            // 
            this.label_sunDiffuseIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunDiffuseIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunDiffuseIntensity, "label_sunDiffuseIntensity");
            this.label_sunDiffuseIntensity.Name = "label_sunDiffuseIntensity";
            // 
            // slider_sunHeadingAngle
            // 
            this.slider_sunHeadingAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_sunHeadingAngle.LabelVisible = false;
            resources.ApplyResources(this.slider_sunHeadingAngle, "slider_sunHeadingAngle");
            this.slider_sunHeadingAngle.Maximum = 18000;
            this.slider_sunHeadingAngle.Minimum = -17999;
            this.slider_sunHeadingAngle.Name = "slider_sunHeadingAngle";
            this.slider_sunHeadingAngle.Step = 10;
            this.slider_sunHeadingAngle.Value = 0;
            this.slider_sunHeadingAngle.ValueChanged += new System.EventHandler(this.slider_headingAngle_ValueChanged);
            // 
            // label_sunSpecularIntensity
            // 
            this.label_sunSpecularIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_sunSpecularIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_sunSpecularIntensity, "label_sunSpecularIntensity");
            this.label_sunSpecularIntensity.Name = "label_sunSpecularIntensity";
            // 
            // numericUpDown_altitudeAngle
            // 
            this.numericUpDown_altitudeAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_altitudeAngle.DecimalPlaces = 2;
            this.numericUpDown_altitudeAngle.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_altitudeAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_altitudeAngle, "numericUpDown_altitudeAngle");
            this.numericUpDown_altitudeAngle.Maximum = new decimal(new int[] {
            8999,
            0,
            0,
            131072});
            this.numericUpDown_altitudeAngle.Minimum = new decimal(new int[] {
            8999,
            0,
            0,
            -2147352576});
            this.numericUpDown_altitudeAngle.Name = "numericUpDown_altitudeAngle";
            this.numericUpDown_altitudeAngle.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_altitudeAngle.ValueChanged += new System.EventHandler(this.numericUpDown_altitudeAngle_ValueChanged);
            // 
            // numericUpDown_SunDiffuseIntensity
            // 
            this.numericUpDown_SunDiffuseIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_SunDiffuseIntensity.DecimalPlaces = 2;
            this.numericUpDown_SunDiffuseIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_SunDiffuseIntensity, "numericUpDown_SunDiffuseIntensity");
            this.numericUpDown_SunDiffuseIntensity.Name = "numericUpDown_SunDiffuseIntensity";
            this.numericUpDown_SunDiffuseIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_diffuseIntensity_ValueChanged);
            // 
            // numericUpDown_headingAngle
            // 
            this.numericUpDown_headingAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_headingAngle.DecimalPlaces = 2;
            this.numericUpDown_headingAngle.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_headingAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_headingAngle, "numericUpDown_headingAngle");
            this.numericUpDown_headingAngle.Maximum = new decimal(new int[] {
            18000,
            0,
            0,
            131072});
            this.numericUpDown_headingAngle.Minimum = new decimal(new int[] {
            17999,
            0,
            0,
            -2147352576});
            this.numericUpDown_headingAngle.Name = "numericUpDown_headingAngle";
            this.numericUpDown_headingAngle.ValueChanged += new System.EventHandler(this.numericUpDown_headingAngle_ValueChanged);
            // 
            // numericUpDown_sunSpecularIntensity
            // 
            this.numericUpDown_sunSpecularIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_sunSpecularIntensity.DecimalPlaces = 2;
            this.numericUpDown_sunSpecularIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_sunSpecularIntensity, "numericUpDown_sunSpecularIntensity");
            this.numericUpDown_sunSpecularIntensity.Name = "numericUpDown_sunSpecularIntensity";
            this.numericUpDown_sunSpecularIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_SunSpecularIntensity_ValueChanged);
            // 
            // label_sunlightDir
            // 
            this.label_sunlightDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.label_sunlightDir, "label_sunlightDir");
            this.label_sunlightDir.Name = "label_sunlightDir";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.slider_EnvMapIntensity);
            this.groupBox2.Controls.Add(this.checkBox_LoadIniParam);
            this.groupBox2.Controls.Add(this.slider_EnvMapSaturation);
            this.groupBox2.Controls.Add(this.checkBox_EnableEnvProbe);
            this.groupBox2.Controls.Add(this.numericUpDown_EnvMapIntensity);
            this.groupBox2.Controls.Add(this.labelX2);
            this.groupBox2.Controls.Add(this.label_EnvMapSaturation);
            this.groupBox2.Controls.Add(this.comboBox_EnvMapType);
            this.groupBox2.Controls.Add(this.label_EnvMapIntensity);
            this.groupBox2.Controls.Add(this.numericUpDown_EnvMapSaturation);
            this.groupBox2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // slider_EnvMapIntensity
            // 
            this.slider_EnvMapIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_EnvMapIntensity.LabelWidth = 1;
            resources.ApplyResources(this.slider_EnvMapIntensity, "slider_EnvMapIntensity");
            this.slider_EnvMapIntensity.Maximum = 1000;
            this.slider_EnvMapIntensity.Name = "slider_EnvMapIntensity";
            this.slider_EnvMapIntensity.Step = 10;
            this.slider_EnvMapIntensity.Value = 0;
            this.slider_EnvMapIntensity.ValueChanged += new System.EventHandler(this.slider_EnvMapIntensity_ValueChanged_1);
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
            // slider_EnvMapSaturation
            // 
            this.slider_EnvMapSaturation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_EnvMapSaturation.LabelWidth = 1;
            resources.ApplyResources(this.slider_EnvMapSaturation, "slider_EnvMapSaturation");
            this.slider_EnvMapSaturation.Maximum = 1000;
            this.slider_EnvMapSaturation.Name = "slider_EnvMapSaturation";
            this.slider_EnvMapSaturation.Step = 10;
            this.slider_EnvMapSaturation.Value = 0;
            this.slider_EnvMapSaturation.ValueChanged += new System.EventHandler(this.slider_EnvMapSaturation_ValueChanged);
            // 
            // checkBox_EnableEnvProbe
            // 
            resources.ApplyResources(this.checkBox_EnableEnvProbe, "checkBox_EnableEnvProbe");
            this.checkBox_EnableEnvProbe.Name = "checkBox_EnableEnvProbe";
            this.checkBox_EnableEnvProbe.UseVisualStyleBackColor = true;
            this.checkBox_EnableEnvProbe.CheckedChanged += new System.EventHandler(this.checkBox_EnableEnvProbe_CheckedChanged);
            // 
            // numericUpDown_EnvMapIntensity
            // 
            this.numericUpDown_EnvMapIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_EnvMapIntensity.DecimalPlaces = 2;
            this.numericUpDown_EnvMapIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_EnvMapIntensity, "numericUpDown_EnvMapIntensity");
            this.numericUpDown_EnvMapIntensity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_EnvMapIntensity.Name = "numericUpDown_EnvMapIntensity";
            this.numericUpDown_EnvMapIntensity.ValueChanged += new System.EventHandler(this.numericUpDown_EnvMapIntensity_ValueChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // label_EnvMapSaturation
            // 
            this.label_EnvMapSaturation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_EnvMapSaturation.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_EnvMapSaturation, "label_EnvMapSaturation");
            this.label_EnvMapSaturation.Name = "label_EnvMapSaturation";
            // 
            // comboBox_EnvMapType
            // 
            this.comboBox_EnvMapType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_EnvMapType, "comboBox_EnvMapType");
            this.comboBox_EnvMapType.Name = "comboBox_EnvMapType";
            this.comboBox_EnvMapType.SelectedIndexChanged += new System.EventHandler(this.comboBox_EnvMapType_SelectedIndexChanged);
            // 
            // label_EnvMapIntensity
            // 
            this.label_EnvMapIntensity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_EnvMapIntensity.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_EnvMapIntensity, "label_EnvMapIntensity");
            this.label_EnvMapIntensity.Name = "label_EnvMapIntensity";
            // 
            // numericUpDown_EnvMapSaturation
            // 
            this.numericUpDown_EnvMapSaturation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.numericUpDown_EnvMapSaturation.DecimalPlaces = 2;
            this.numericUpDown_EnvMapSaturation.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.numericUpDown_EnvMapSaturation, "numericUpDown_EnvMapSaturation");
            this.numericUpDown_EnvMapSaturation.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_EnvMapSaturation.Name = "numericUpDown_EnvMapSaturation";
            this.numericUpDown_EnvMapSaturation.ValueChanged += new System.EventHandler(this.numericUpDown_EnvMapSaturation_ValueChanged);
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
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SunAmbientColorIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SunSkylightIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SunCommonColorIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moonAltitudeAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moonDiffuseIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moonHeadingAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_moonSpecIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_altitudeAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SunDiffuseIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_headingAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sunSpecularIntensity)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EnvMapSaturation)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_sunDiffuseColor;
        private DevComponents.DotNetBar.LabelX label_sunDiffuse;
        private System.Windows.Forms.Button button_sunSpecColor;
        private DevComponents.DotNetBar.LabelX label_sunSpecular;
        private System.Windows.Forms.CheckBox checkBoxAcrBall;
        private System.Windows.Forms.NumericUpDown numericUpDown_SunDiffuseIntensity;
        private DevComponents.DotNetBar.LabelX label_sunSpecularIntensity;
        private DevComponents.DotNetBar.LabelX label_sunDiffuseIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvMapSaturation;
        private DevComponents.DotNetBar.LabelX label_EnvMapIntensity;
        private DevComponents.DotNetBar.LabelX label_EnvMapSaturation;
        private System.Windows.Forms.NumericUpDown numericUpDown_EnvMapIntensity;
        /// <summary>
        /// Holds the environment map saturation times 100. The change handlers divide by 100.0 when
        /// reading it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider slider_EnvMapSaturation;
        private System.Windows.Forms.NumericUpDown numericUpDown_altitudeAngle;
        private System.Windows.Forms.NumericUpDown numericUpDown_headingAngle;
        private DevComponents.DotNetBar.LabelX label_sunlightDir;
        private System.Windows.Forms.NumericUpDown numericUpDown_sunSpecularIntensity;
        private DevComponents.DotNetBar.LabelX label_sunAltitudeAngle;
        /// <summary>
        /// Holds the sun altitude in hundredths of a degree, kept in step with
        /// numericUpDown_altitudeAngle by the paired handlers.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider slider_sunAltitudeAngle;
        private DevComponents.DotNetBar.LabelX label_sunHeadingAngle;
        /// <summary>
        /// Holds the sun heading in hundredths of a degree. UpdateSunlightDir reads this slider,
        /// not the numeric box.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider slider_sunHeadingAngle;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.CheckBox checkBox_SyncPlayerEnv;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Its item indices line up with EditorLayer.EnvProbeList, because the constructor adds one
        /// item per probe in list order.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_EnvMapType;
        private System.Windows.Forms.CheckBox checkBox_EnableEnvProbe;
        private System.Windows.Forms.CheckBox checkBox_LoadIniParam;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX_moonDiffuse;
        private System.Windows.Forms.Button button_moonDiffuseColor;
        private DevComponents.DotNetBar.LabelX label_moonSpecular;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.Button button_moonSpecColor;
        /// <summary>
        /// Moon altitude in hundredths of a degree. UpdateMoonlightDir reads it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider slider_moonAltitudeAngle;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX_moonDiffuseIntensity;
        /// <summary>
        /// Moon heading in hundredths of a degree. UpdateMoonlightDir reads it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider slider_moonHeadingAngle;
        private DevComponents.DotNetBar.LabelX label_moonSpecularIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_moonAltitudeAngle;
        private System.Windows.Forms.NumericUpDown numericUpDown_moonDiffuseIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_moonHeadingAngle;
        private System.Windows.Forms.NumericUpDown numericUpDown_moonSpecIntensity;
        private DevComponents.DotNetBar.LabelX labelX_moonLightDir;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.LabelX labelX10;
        /// <summary>
        /// Its SelectedIndex is the main light state: 0 makes SyncPlayerEnv copy the sun values,
        /// and any other value copies the moon values.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_MainLight;
        /// <summary>
        /// Holds the environment map intensity times 100. For example, 250 means an intensity of
        /// 2.5.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider slider_EnvMapIntensity;
        private DevComponents.DotNetBar.LabelX label_sunAmbientColor;
        private System.Windows.Forms.Button button_sunAmbientColor;
        private DevComponents.DotNetBar.LabelX labelX9;
        private System.Windows.Forms.NumericUpDown numericUpDown_SunAmbientColorIntensity;
        private DevComponents.DotNetBar.LabelX label_sunSkylight;
        private System.Windows.Forms.Button button_sunSkylightColor;
        private DevComponents.DotNetBar.LabelX label_sunCommonLoght;
        private System.Windows.Forms.Button button_sunCommonColor;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private System.Windows.Forms.NumericUpDown numericUpDown_SunSkylightIntensity;
        private System.Windows.Forms.NumericUpDown numericUpDown_SunCommonColorIntensity;
        private DevComponents.DotNetBar.LabelX labelX4;
    }
}
