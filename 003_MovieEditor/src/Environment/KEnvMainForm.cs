/*
 * Hosts the scene environment editor, a window that embeds one child form for each environment
 * aspect and links them to the engine environment object and to JSON files. The child forms cover
 * weather, sky box, far mountains, clouds, lens flare, actor environment, season and wind, global
 * lighting, TrueSky, cloud sea, indirect light volume and shadow mask sharpening. The constructor
 * caches some lighting and shadow flags from the engine, builds the child forms in a fixed order,
 * and registers the window with PlotDataManager so that UpdateView receives plot events and turns
 * them into KEnvironmentManager refreshes. Saving gathers each panel's typed editor parameters
 * into one EDITOR_ALL_ENV_PARAM JSON document, optionally merged with an existing file through
 * MergeJsonObject, and loading pushes those values back into the engine and the panels. A close
 * normally only hides the window; a real close, allowed through CanClose, unregisters the panels
 * and the view.
 */
using DevComponents.DotNetBar;
using EditorControl;
using MovieEditor.DataLayer;
using MovieEngineCLR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor.Environment
{
    //场景环境参数编辑
    public class KEnvMainForm : Office2007Form, IView
    {
        //子面板
        private KEnvGlobalLighting m_GlobalLightingForm = null;
        /// <summary>
        /// Each embedded panel stays null if its Init method throws, because every Init catches the
        /// exception and only shows a message. m_CloudSeaForm also stays null when the engine
        /// reports the cloud sea disabled.
        /// </summary>
        private DynamicWeatherForm m_WeatherPanel = null;
        private DynamicSkyBoxForm m_SkyBoxPanel = null;
        private DynamicFarMountainForm m_FarMountainPanel = null;
        private DynamicCloudForm m_CloudPanel = null;
        private DynamicActorEnvForm m_ActorEnvPanel = null;
        private DynamicSeasonTimeForm m_SeasonTimePanel = null;
        private DynamicLensFlareForm m_LensFlarePanel = null;
        private TrueSkyForm m_TrueSkyForm = null;
        private CloudSeaForm m_CloudSeaForm = null;
        private ILVForm m_ILVForm = null;
        private SceneFogForm m_SceneFogForm = null;
        private ShadowMaskSharpenForm m_ShadowMaskForm = null;

        /// <summary>
        /// Flags read from the engine in the constructor and replaced by LoadNewEnvParam; the
        /// initialisers here are always overwritten during construction.
        /// </summary>
        int m_nLightSource = 0;
        int m_nEnableCovermap = 0;
        int m_nEnableWssmBlur = 0;
        int m_nEnableWssm = 1;

        /// <summary>
        /// Written unchanged into saved files as wssmBlurBrightness; the shown code changes it only
        /// in the constructor and in LoadNewEnvParam.
        /// </summary>
        float m_fWssmBlurBrightness = 0.1f;

        /// <summary>
        /// Scene passed to the constructor, handed on to the season/time and TrueSky panels.
        /// </summary>
        KGSceneCLR m_scene = null;

        public KGSceneCLR scene
        {
            get
            {
                return m_scene;
            }
        }

        /// <summary>
        /// Not derived from m_scene: it returns the engine layer's shared environment object, which
        /// the Init methods pass to most panels.
        /// </summary>
        public KG_EnvironmentCLR environment
        {
            get
            {
                return EngineLayer.environment;
            }
        }

        /// <summary>
        /// Becomes true on the Shown event and false again when a close is turned into a hide or
        /// the window really closes.
        /// </summary>
        bool m_bShown = false;
        public bool IsShow
        {
            get
            {
                return m_bShown;
            }
        }

        /// <summary>
        /// While false, a user close is cancelled and the window is only hidden, which keeps the
        /// panels and the view registration alive. Set it to true before closing to really close
        /// the window.
        /// </summary>
        bool m_bCanClose = false;
        public bool CanClose
        {
            get
            {
                return m_bCanClose;
            }
            set
            {
                m_bCanClose = value;
            }
        }

        public KEnvMainForm(KGSceneCLR scene)
        {
            // Must run first, because the Init methods below add panels to tab pages and split
            // panels that are created here.
            InitializeComponent();

            m_scene = scene;

            // Snapshot of engine state taken before any panel exists; these cached values are what
            // SaveNewEnvParam writes for the cover map and WSSM settings until a load replaces
            // them.
            m_nLightSource = environment.GetMainLightState();
            m_nEnableCovermap = environment.IsEnableConverMap();
            m_nEnableWssm = environment.IsEnableWSSM();
            m_nEnableWssmBlur = environment.IsEnableWSSMBlur();
            m_fWssmBlurBrightness = environment.GetWSSMBlurBrightness();

            // Each Init catches its own exception, so a failing panel leaves its field null and
            // construction continues with the next one.
            InitWeatherPanel();
            InitSkyBoxPanel();
            InitFarMountainPanel();
            InitCloudPanel();
            InitActorEnvPanel();
            InitSeasonTimePanel();
            // Must stay after InitActorEnvPanel: KEnvGlobalLighting receives m_ActorEnvPanel,
            // which is still null before that call.
            InitGlobalLightingPanel();
            InitLensFlarePanle();
            tabItem_SceneFog.Visible = false;// 大气雾先不用
            InitTrueSky();
            InitCloudSea();
            InitILV();
            InitShadowMaskSharpen();

            // Registers the window as a view so PlotDataManager can deliver plot events to
            // UpdateView; FormClosed removes the registration again.
            PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// Lower-cased type name of EDITOR_UI_ATTRIBUTE. SaveEditorUIAttributeToEvnParam stores UI
        /// state under this JSON key, and IsFocusEnvParameter treats it as a key that may always be
        /// overwritten.
        /// </summary>
        static readonly string ms_strUIAttributeName = typeof(EDITOR_UI_ATTRIBUTE).Name.ToLower();

        /// <summary>
        /// Unregisters the embedded panels from KEnvironmentManager and skips fields left null by a
        /// failed or skipped Init. It is called from FormClosed, so it runs only on a real close
        /// and not when closing merely hides the window.
        /// </summary>
        public void RemoveAllEnvironmentViews()
        {
            if(m_GlobalLightingForm != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_GlobalLightingForm);
            if(m_WeatherPanel != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_WeatherPanel);
            if (m_SkyBoxPanel != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_SkyBoxPanel);
            if (m_FarMountainPanel != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_FarMountainPanel);
            if (m_CloudPanel != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_CloudPanel);
            if (m_ActorEnvPanel != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_ActorEnvPanel);
            if (m_SeasonTimePanel != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_SeasonTimePanel);
            if (m_LensFlarePanel != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_LensFlarePanel);
            if (m_CloudSeaForm != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_CloudSeaForm);
            if (m_ILVForm != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_ILVForm);
            if (m_ShadowMaskForm != null)
                KEnvironmentManager.Instance.RemoveEnvironmentView(m_ShadowMaskForm);
        }

        /// <summary>
        /// The global lighting panel is not a tab: it goes into the first panel of splitContainer2,
        /// is not re-styled or docked here, and receives this form together with the actor
        /// environment panel.
        /// </summary>
        void InitGlobalLightingPanel()
        {
            try
            {
                m_GlobalLightingForm = new KEnvGlobalLighting(this, m_ActorEnvPanel);
                splitContainer2.Panel1.Controls.Add(m_GlobalLightingForm);
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitGlobalLightPanel " + ex.Message);
            }
        }

        /// <summary>
        /// Shared pattern for the tab panels. A Form can be added to another control's Controls
        /// only when TopLevel is false; the border is removed and Dock Fill makes the form fill its
        /// tab page. The form is also stored in the tab's Tag so the tab-change handlers can show
        /// and hide it.
        /// </summary>
        void InitWeatherPanel()
        {
            try
            {
                m_WeatherPanel = new DynamicWeatherForm(environment);
                m_WeatherPanel.FormBorderStyle = FormBorderStyle.None;
                m_WeatherPanel.TopLevel = false;
                m_WeatherPanel.Dock = DockStyle.Fill;
                tabControlPanel_weather.Controls.Add(m_WeatherPanel);
                tabItem_weather.Tag = m_WeatherPanel;
                // Only the weather panel is shown here, because its tab is the one selected at
                // start (first in Tabs, SelectedTabIndex 0). The other panels are shown by
                // tabControl_Env_SelectedTabChanged when their tab is chosen.
                m_WeatherPanel.Show();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("KEnvMainForm::InitWeatherPanel " + ex.Message);
            }
        }

        void InitSkyBoxPanel()
        {
            try
            {
                m_SkyBoxPanel = new DynamicSkyBoxForm(environment);
                m_SkyBoxPanel.FormBorderStyle = FormBorderStyle.None;
                m_SkyBoxPanel.TopLevel = false;
                m_SkyBoxPanel.Dock = DockStyle.Fill;
                tabControlPanel_SkyBox.Controls.Add(m_SkyBoxPanel);
                tabItem_sky.Tag = m_SkyBoxPanel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitSkyBoxPanel " + ex.Message);
            }
        }

        void InitFarMountainPanel()
        {
            try
            {
                m_FarMountainPanel = new DynamicFarMountainForm(environment);
                m_FarMountainPanel.FormBorderStyle = FormBorderStyle.None;
                m_FarMountainPanel.TopLevel = false;
                m_FarMountainPanel.Dock = DockStyle.Fill;
                tabControlPanel_FarMountain.Controls.Add(m_FarMountainPanel);
                tabItem_mountain.Tag = m_FarMountainPanel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitFarMountainPanel " + ex.Message);
            }
        }

        void InitCloudPanel()
        {
            try
            {
                m_CloudPanel = new DynamicCloudForm(environment);
                m_CloudPanel.FormBorderStyle = FormBorderStyle.None;
                m_CloudPanel.TopLevel = false;
                m_CloudPanel.Dock = DockStyle.Fill;
                tabControlPanel_Cloud.Controls.Add(m_CloudPanel);
                tabItem_cloud.Tag = m_CloudPanel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitCloudPanel "+ ex.Message);
            }
        }

        void InitActorEnvPanel()
        {
            try
            {
                m_ActorEnvPanel = new DynamicActorEnvForm(environment);
                m_ActorEnvPanel.FormBorderStyle = FormBorderStyle.None;
                m_ActorEnvPanel.TopLevel = false;
                m_ActorEnvPanel.Dock = DockStyle.Fill;
                tabControlPanelActorEnv.Controls.Add(m_ActorEnvPanel);
                tabItem_ActorEnv.Tag = m_ActorEnvPanel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitActorEnvPanel " + ex.Message);
            }
        }

        void InitSeasonTimePanel()
        {
            try
            {
                // This is the only panel that receives both the scene and the environment object.
                m_SeasonTimePanel = new DynamicSeasonTimeForm(m_scene, environment);
                m_SeasonTimePanel.FormBorderStyle = FormBorderStyle.None;
                m_SeasonTimePanel.TopLevel = false;
                m_SeasonTimePanel.Dock = DockStyle.Fill;
                tabControlPanel_Season.Controls.Add(m_SeasonTimePanel);
                tabItem_Season.Tag = m_SeasonTimePanel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitSeasonPanel " + ex.Message);
            }
        }

        void InitLensFlarePanle()
        {
            try
            {
                m_LensFlarePanel = new DynamicLensFlareForm(environment);
                m_LensFlarePanel.FormBorderStyle = FormBorderStyle.None;
                m_LensFlarePanel.TopLevel = false;
                m_LensFlarePanel.Dock = DockStyle.Fill;
                tabControlPanel_flare.Controls.Add(m_LensFlarePanel);
                tabItem_flare.Tag = m_LensFlarePanel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitLensFlarePanel " + ex.Message);
            }
        }

        void InitTrueSky()
        {
            try
            {
                // TrueSky is built from the scene rather than from the environment object.
                m_TrueSkyForm = new TrueSkyForm(scene);
                m_TrueSkyForm.FormBorderStyle = FormBorderStyle.None;
                m_TrueSkyForm.TopLevel = false;
                m_TrueSkyForm.Dock = DockStyle.Fill;
                tabControlPanel_trueSky.Controls.Add(m_TrueSkyForm);
                tabItem_TrueSky.Tag = m_TrueSkyForm;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitTrueSky " + ex.Message);
            }
        }

        void InitCloudSea()
        {
            try
            {
                // When the engine reports the cloud sea disabled (0), no panel is built.
                // m_CloudSeaForm and the tab's Tag stay null, so the tab shows an empty page and
                // the tab handlers skip it.
                if(environment.IsCloudSeaEnable() == 0)
                {
                    return;
                }
                m_CloudSeaForm = new CloudSeaForm(environment);
                m_CloudSeaForm.FormBorderStyle = FormBorderStyle.None;
                m_CloudSeaForm.TopLevel = false;
                m_CloudSeaForm.Dock = DockStyle.Fill;
                tabControlPanel_CloudSea.Controls.Add(m_CloudSeaForm);
                tabItem_CloudSea.Tag = m_CloudSeaForm;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitCloudSea " + ex.Message);
            }
        }
        void InitILV()
        {
            try
            {
                m_ILVForm = new ILVForm( environment);
                m_ILVForm.FormBorderStyle = FormBorderStyle.None;
                m_ILVForm.TopLevel = false;
                m_ILVForm.Dock = DockStyle.Fill;
                tabControlPanel_ILV.Controls.Add(m_ILVForm);
                tabItem_ILV.Tag = m_ILVForm;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitILV " + ex.Message);
            }
        }

        void InitSceneFog()
        {
            try
            {
                m_SceneFogForm = new SceneFogForm(environment);
                m_SceneFogForm.FormBorderStyle = FormBorderStyle.None;
                m_SceneFogForm.TopLevel = false;
                m_SceneFogForm.Dock = DockStyle.Fill;
                tabControlPanel_SceneFog.Controls.Add(m_SceneFogForm);
                tabItem_SceneFog.Tag = m_SceneFogForm;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitSceneFog" + ex.Message);
            }
        }

        void InitShadowMaskSharpen()
        {
            try
            {
                m_ShadowMaskForm = new ShadowMaskSharpenForm( environment);
                m_ShadowMaskForm.FormBorderStyle = FormBorderStyle.None;
                m_ShadowMaskForm.TopLevel = false;
                m_ShadowMaskForm.Dock = DockStyle.Fill;
                tabControlPanel_ShadowMasKSharpen.Controls.Add(m_ShadowMaskForm);
                tabItem_ShadowMask.Tag = m_ShadowMaskForm;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KEnvMainForm::InitSceneFog" + ex.Message);
            }
        }

        /// <summary>
        /// The only place where m_bShown becomes true.
        /// </summary>
        private void KEnvMainForm_Shown(object sender, EventArgs e)
        {
            m_bShown = true;
        }

        /// <summary>
        /// Runs only on a real close, since FormClosing cancels a close while CanClose is false. It
        /// undoes the registrations made during construction.
        /// </summary>
        private void KEnvMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_bShown = false;

            RemoveAllEnvironmentViews();
            PlotDataManager.Instance.RemoveView(this);
        }

        /// <summary>
        /// Entry point for plot events. Events sent by this window are ignored, which stops the
        /// ChangePlotValue calls in the button handlers from coming back here. Events arriving
        /// while the window is hidden are dropped, because KEnvMainForm_VisibleChanged refreshes
        /// everything when the window reappears. Any exception raised while handling an event is
        /// swallowed.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == this)
            {
                return;
            }
            if (Visible == false)
            {
                return;
            }
            try
            {
                switch (e.EventId)
                {
                    //刷新普通绑定参数
                    case ViewEventId.ValueChanged:
                        {
                            // ValueChanged carries its parameter in Param2, whereas
                            // EngineOptionChanged uses Param1. A parameter of another type gives
                            // null and the event is ignored.
                            ValueChangedParam param = e.Param2 as ValueChangedParam;
                            if (param != null)
                            {
                                // Only changes to the environment, player environment or player
                                // spot light configuration force a refresh; other plot values
                                // leave the panels alone.
                                if (param.propertyType == EnumPropertyType.EPT_Plot_EnvConfig
                                    || param.propertyType == EnumPropertyType.EPT_Plot_PlayerEnvConfig
                                    || param.propertyType == EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig)
                                {
                                    KEnvironmentManager.Instance.ReFreshData();
                                }
                            }
                        }
                        break;
                    case ViewEventId.ChangeTimeShaft:
                        OnChangeTimeShaft(e);
                        break;
                    case ViewEventId.EngineOptionChanged:
                        {
                            EngineOptionChangedParam param = e.Param1 as EngineOptionChangedParam;
                            if (param != null)
                            {
                                // Only the two shadow-sharpen engine options trigger a refresh
                                // here.
                                if (param.propertyType == EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_SHADOW_SHARPEN
                                    || param.propertyType == EnumPropertyType.EPT_ENGINE_OPTION_OPEN_SUNLIGHT_SHADOW_SHARPEN)
                                {
                                    KEnvironmentManager.Instance.ReFreshData();
                                }
                            }
                        }
                        break;
                    // The remaining event ids are accepted and do nothing in this view.
                    case ViewEventId.EditStateChanged:
                        break;
                    case ViewEventId.ActionAdded:
                        break;
                    case ViewEventId.ActionRemoved:
                        break;
                    case ViewEventId.ActionSelected:
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Refreshes only when the time shaft index differs from the last one seen. For example,
        /// events carrying 3, 3 and 5 refresh on 3, skip the repeat and refresh on 5. The first
        /// event always refreshes unless it carries -1, the starting value of the cache. Param1
        /// must be a boxed int; any other value makes the unboxing cast throw, which is swallowed
        /// without updating the cache.
        /// </summary>
        private void OnChangeTimeShaft(PlotEventArg e)
        {
            try
            {
                int i = (int)e.Param1;

                if (m_nLastTimeShaft != i)
                {
                    m_nLastTimeShaft = i;
                    KEnvironmentManager.Instance.ReFreshData();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Last time shaft index handled by OnChangeTimeShaft; -1 means no event has been handled
        /// yet.
        /// </summary>
        int m_nLastTimeShaft = -1;

        /// <summary>
        /// Writes an older format: a JSON object with seven string fields, each holding one panel's
        /// own JSON, so the inner documents appear as escaped strings. The StreamWriter creates or
        /// truncates the file before the panels are queried. A null panel field therefore throws
        /// NullReferenceException and leaves that file empty.
        /// </summary>
        public void SaveEnvParam(string strFileName)
        {
            using (StreamWriter file = new StreamWriter(strFileName))
            using (JsonTextWriter writer = new JsonTextWriter(file))
            {
                var ss = JsonConvert.SerializeObject(new EnvParam
                {
                    strCloudParamJson = m_CloudPanel.SaveParamToJson(),
                    strActorEnvParamJson = m_ActorEnvPanel.SaveParamToJson(),
                    strFarMountainParamJson = m_FarMountainPanel.SaveParamToJson(),
                    strSeasonTimeJson = m_SeasonTimePanel.SaveParamToJson(),
                    strWeatherJson = m_WeatherPanel.SaveParamToJson(),
                    strSkyBoxJson = m_SkyBoxPanel.SaveParamToJson(),
                    strGlobalLightingJson = m_GlobalLightingForm.SaveParamToJson()
                });

                // WriteRaw emits the already serialised text unchanged, so the JsonTextWriter adds
                // no formatting of its own.
                writer.WriteRaw(ss);
            }
        }

        /// <summary>
        /// Reads the EnvParam format written by SaveEnvParam and hands each string back to the
        /// panel that produced it. The first Read moves the reader onto the opening token before
        /// deserialising. Exceptions propagate to the caller, and any panels restored before the
        /// failure keep their new values.
        /// </summary>
        public void LoadEnvParam(string strFileName)
        {
            using (StreamReader file = new StreamReader(strFileName))
            using (JsonTextReader reader = new JsonTextReader(file))
            {
                reader.Read();
                JsonSerializer serializer = new JsonSerializer();
                EnvParam param = serializer.Deserialize<EnvParam>(reader);
                m_CloudPanel.LoadParamFromJson(param.strCloudParamJson);
                m_ActorEnvPanel.LoadParamFromJson(param.strActorEnvParamJson);
                m_FarMountainPanel.LoadParamFromJson(param.strFarMountainParamJson);
                m_SeasonTimePanel.LoadParamFromJson(param.strSeasonTimeJson);
                m_WeatherPanel.LoadParamFromJson(param.strWeatherJson);
                m_SkyBoxPanel.LoadParamFromJson(param.strSkyBoxJson);
                m_GlobalLightingForm.LoadParamFromJson(param.strGlobalLightingJson);
            };
        }

        /// <summary>
        /// Delegates straight to the engine environment; no panel and no cached flag is touched
        /// here.
        /// </summary>
        public void ResetEnvParam(string strEnvFileName, string strPlayerEnvFileName)
        {
            environment.ResetEnvironment("", strEnvFileName, strPlayerEnvFileName);
        }

        /// <summary>
        /// The field names are the JSON keys of the older format, so renaming a field stops
        /// existing files from loading. The object initializer in SaveEnvParam uses the
        /// parameterless struct constructor, so the empty-string defaults below apply only when
        /// this constructor is called explicitly.
        /// </summary>
        struct EnvParam
        {
            public string strCloudParamJson;
            public string strActorEnvParamJson;
            public string strFarMountainParamJson;
            public string strSeasonTimeJson;
            public string strWeatherJson;
            public string strSkyBoxJson;
            public string strGlobalLightingJson;

            /// <summary>
            /// The first parameter is named strCloudParam but fills strCloudParamJson; the
            /// positional order follows the field order.
            /// </summary>
            public EnvParam(string strCloudParam = "",
                string strActorEnvParamJson = "",
                string strFarMountainParamJson = "",
                string strSeasonTimeJson = "",
                string strWeatherJson = "",
                string strSkyBoxJson = "",
                string strGlobalLightingJson = "")
            {
                this.strCloudParamJson = strCloudParam;
                this.strActorEnvParamJson = strActorEnvParamJson;
                this.strFarMountainParamJson = strFarMountainParamJson;
                this.strSeasonTimeJson = strSeasonTimeJson;
                this.strWeatherJson = strWeatherJson;
                this.strSkyBoxJson = strSkyBoxJson;
                this.strGlobalLightingJson = strGlobalLightingJson;
            }
        };

        /// <summary>
        /// Builds the newer single-document format from the panels' typed editor parameters. With
        /// bCover false and an existing strOinginFileName, the file's JSON is merged in through
        /// MergeJsonObject. In that case keys absent from the new data are kept, and the UI
        /// attribute, environmentType and enableDayNightCycle keep the file's values. With bCover
        /// true, the default, the origin file is not read.
        /// </summary>
        public void SaveNewEnvParam(string strFileName, string strOinginFileName = "", bool bCover = true)
        {
            object originObj = null;
            if (!bCover && File.Exists(strOinginFileName))
            {
                // Read with Encoding.Default, the same encoding this class uses when writing and
                // loading these files.
                originObj = JObject.Parse(File.ReadAllText(strOinginFileName, Encoding.Default));
            }

            // The day/night flag comes from the engine's current options, not from any panel.
            KGEngineOptionProxyCLR enginOption = new KGEngineOptionProxyCLR();
            EngineLayer.atlEngine.GetEngineOption(ref enginOption);

            EDITOR_ALL_ENV_PARAM allEnvParam = new EDITOR_ALL_ENV_PARAM();
            allEnvParam.environmentType = 1;
            allEnvParam.enableDayNightCycle = (enginOption.bEnableDayNightCycle) ? 1 : 0;
            // The light source written here comes from the global lighting panel's current state,
            // not from the cached m_nLightSource.
            allEnvParam.lightSource = m_GlobalLightingForm.MainLightState;
            allEnvParam.enableCovermap = m_nEnableCovermap;
            allEnvParam.enableWssm = m_nEnableWssm;
            allEnvParam.enableWssmBlur = m_nEnableWssmBlur;
            allEnvParam.wssmBlurBrightness = m_fWssmBlurBrightness;

            // Lists are stored as JSON objects with a fresh GUID key for each entry. The keys
            // carry no meaning: LoadNewEnvParam keeps only the values, in enumeration order, and
            // each save writes different keys even when the data is unchanged.
            allEnvParam.cloudList = new Dictionary<string, EDITOR_CLOUD_PARAM>();
            foreach (EDITOR_CLOUD_PARAM cloudParam in m_CloudPanel.EditorCloudParam)
            {
                allEnvParam.cloudList.Add(Guid.NewGuid().ToString(), cloudParam);
            }


            allEnvParam.farMountainList = new Dictionary<string, EDITOR_FAR_MOUNTAIN_PARAM>();
            foreach (EDITOR_FAR_MOUNTAIN_PARAM farMountain in m_FarMountainPanel.EditorFarmountainParam)
            {
                allEnvParam.farMountainList.Add(Guid.NewGuid().ToString(), farMountain);
            }


            allEnvParam.wind = m_SeasonTimePanel.EditorWindParameter;
            allEnvParam.oldSkyWeather = m_WeatherPanel.EditorWeatherParam;
            allEnvParam.oldSkySkyBox = m_SkyBoxPanel.EditorSkyBoxParam;
            allEnvParam.sunlight = m_GlobalLightingForm.EditorSunLightParam;
            allEnvParam.moonlight = m_GlobalLightingForm.EditorMoonLightParam;
            allEnvParam.envMap = m_GlobalLightingForm.EditorEnvMap;

            // The description is copied first, and its flare list is then replaced by a GUID-keyed
            // dictionary built from the panel's separate flare list. Whatever list the description
            // itself carried is therefore not saved.
            allEnvParam.lensflares.sunLensflareDesc = m_LensFlarePanel.SunLensFlareParam;
            allEnvParam.lensflares.sunLensflareDesc.lensflareList = new Dictionary<string, EDITOR_LENSFLARE>();
            foreach (EDITOR_LENSFLARE sunLensFlare in m_LensFlarePanel.SunLensFlareList)
            {
                allEnvParam.lensflares.sunLensflareDesc.lensflareList.Add(Guid.NewGuid().ToString(), sunLensFlare);
            }

            allEnvParam.lensflares.moonLensflareDesc = m_LensFlarePanel.MoonLensFlareParam;
            allEnvParam.lensflares.moonLensflareDesc.lensflareList = new Dictionary<string, EDITOR_LENSFLARE>();
            foreach (EDITOR_LENSFLARE moonLensFlare in m_LensFlarePanel.MoonLensFlareList)
            {
                allEnvParam.lensflares.moonLensflareDesc.lensflareList.Add(Guid.NewGuid().ToString(), moonLensFlare);
            }

            allEnvParam.indirectLightVolume = m_ILVForm.editorIndirectLightVolumeParam;

            // Both shadow sharpen parameter sets are flattened into one shadowMaskSharpen object.
            // Player values use unprefixed keys and sun light values use sun-prefixed keys, which
            // are the fallback keys LoadShadowMaskSharpenFromFile reads.
            allEnvParam.shadowMaskSharpen.blurHScale = m_ShadowMaskForm.EditorPlayerEnvParam.blurHScale;
            allEnvParam.shadowMaskSharpen.blurHDistribution = m_ShadowMaskForm.EditorPlayerEnvParam.blurHDistribution;
            allEnvParam.shadowMaskSharpen.blurVScale = m_ShadowMaskForm.EditorPlayerEnvParam.blurVScale;
            allEnvParam.shadowMaskSharpen.blurVDistribution = m_ShadowMaskForm.EditorPlayerEnvParam.blurVDistribution;
            allEnvParam.shadowMaskSharpen.contrastFactor = m_ShadowMaskForm.EditorPlayerEnvParam.contrastFactor;
            allEnvParam.shadowMaskSharpen.gaussianBias = m_ShadowMaskForm.EditorPlayerEnvParam.gaussianBias;

            allEnvParam.shadowMaskSharpen.sunBlurHScale = m_ShadowMaskForm.EditorSunLightEnvParam.sunLightBlurHScale;
            allEnvParam.shadowMaskSharpen.sunBlurHDistribution = m_ShadowMaskForm.EditorSunLightEnvParam.sunLightBlurHDistribution;
            allEnvParam.shadowMaskSharpen.sunBlurVScale = m_ShadowMaskForm.EditorSunLightEnvParam.sunLightBlurVScale;
            allEnvParam.shadowMaskSharpen.sunBlurVDistribution = m_ShadowMaskForm.EditorSunLightEnvParam.sunLightBlurVDistribution;
            allEnvParam.shadowMaskSharpen.sunContrastFactor = m_ShadowMaskForm.EditorSunLightEnvParam.sunLightContrastFactor;
            allEnvParam.shadowMaskSharpen.sunGaussianBias = m_ShadowMaskForm.EditorSunLightEnvParam.sunLightGaussianBias;

            // MergeJsonObject returns null if merging throws a SystemException; SerializeObject
            // then produces the text null, and that is what gets written.
            var allEnvJObject = JToken.FromObject(allEnvParam);
            var strMainJson = JsonConvert.SerializeObject(MergeJsonObject(allEnvJObject, originObj), Newtonsoft.Json.Formatting.Indented);
            // Opening with append set to false truncates any existing file; the indentation comes
            // from SerializeObject, not from the writer.
            using (StreamWriter file = new StreamWriter(strFileName, false, Encoding.Default))
            using (JsonTextWriter writer = new JsonTextWriter(file))
            {
                writer.WriteRaw(strMainJson);
            }
        }

        private void ProcessError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
        {
            MessageBox.Show(e.ToString());
        }

        /// <summary>
        /// Loads the format written by SaveNewEnvParam into the engine and the panels. Everything
        /// runs inside one try, so an exception shows its message and skips the later steps, while
        /// panels set before the failure keep their new values. The shadow mask section is read in
        /// a second pass over the same file after the typed read.
        /// </summary>
        public void LoadNewEnvParam(string strFileName)
        {
            try
            {
                using (StreamReader file = new StreamReader(strFileName, Encoding.Default))
                using (JsonTextReader reader = new JsonTextReader(file))
                {
                    // Moves the reader onto the opening token before deserialising.
                    reader.Read();
                    var serializer = JsonSerializer.Create();
                    EDITOR_ALL_ENV_PARAM allEnvParam = serializer.Deserialize<EDITOR_ALL_ENV_PARAM>(reader);

                    //先把灯光阴影之类的属性设置了，这样下面设置灯光的时候才是正确的（因为calctransdata的时候就要用到这些属性）
                    m_nLightSource = allEnvParam.lightSource;
                    m_nEnableCovermap = allEnvParam.enableCovermap;
                    m_nEnableWssm = allEnvParam.enableWssm;
                    m_nEnableWssmBlur = allEnvParam.enableWssmBlur;
                    m_fWssmBlurBrightness = allEnvParam.wssmBlurBrightness;

                    // Reads the current engine options and writes them back unchanged, before the
                    // WSSM flags are applied through CommandHelper.
                    KGEngineOptionProxyCLR enginOption = new KGEngineOptionProxyCLR();
                    EngineLayer.atlEngine.GetEngineOption(ref enginOption);
                    EngineLayer.atlEngine.SetEngineOption(enginOption);
                    // The WSSM flags go to the engine through the editor's engine option; the cover
                    // map flag and blur brightness have no engine setter and stay cached only.
                    KENGINE_OPTION engineOption = CommandHelper.GetEngineOption();
                    engineOption.bEnableWSSM = m_nEnableWssm;
                    engineOption.bEnableWSSMBlur = m_nEnableWssmBlur;
                    CommandHelper.SetEngineOption(engineOption);


                    // The dictionary keys (GUIDs on save) are discarded and only the values are
                    // kept, in enumeration order. If the deserialised list is null, the foreach
                    // throws and the load ends here.
                    List<EDITOR_CLOUD_PARAM> cloudList = new List<EDITOR_CLOUD_PARAM>();
                    foreach (var item in allEnvParam.cloudList)
                    {
                        cloudList.Add(item.Value);
                    }
                    m_CloudPanel.EditorCloudParam = cloudList;


                    List<EDITOR_FAR_MOUNTAIN_PARAM> farMountainList = new List<EDITOR_FAR_MOUNTAIN_PARAM>();
                    foreach (var item in allEnvParam.farMountainList)
                    {
                        farMountainList.Add(item.Value);
                    }
                    m_FarMountainPanel.EditorFarmountainParam = farMountainList;


                    // Wind is optional: a null value keeps the panel's current wind settings.
                    if (allEnvParam.wind != null)
                    {
                        m_SeasonTimePanel.EditorWindParameter = allEnvParam.wind;
                    }

                    m_WeatherPanel.EditorWeatherParam = allEnvParam.oldSkyWeather;
                    m_SkyBoxPanel.EditorSkyBoxParam = allEnvParam.oldSkySkyBox;
                    // The light source read from the file is passed in one call together with the
                    // sun, moon and environment map parameters.
                    m_GlobalLightingForm.SetEditorLightParam(m_nLightSource, allEnvParam.sunlight, allEnvParam.moonlight, allEnvParam.envMap);

                    // Each flare set is applied only when the file has a flare list; otherwise the
                    // panel keeps its current description and list for the sun or the moon. The
                    // list is rebuilt from the dictionary values, and the panel view is refreshed
                    // after each set.
                    if (allEnvParam.lensflares.sunLensflareDesc.lensflareList != null)
                    {
                        m_LensFlarePanel.SunLensFlareParam = allEnvParam.lensflares.sunLensflareDesc;

                        List<EDITOR_LENSFLARE> sunLensFlareList = new List<EDITOR_LENSFLARE>();
                        foreach (var lensFlare in allEnvParam.lensflares.sunLensflareDesc.lensflareList)
                        {
                            sunLensFlareList.Add(lensFlare.Value);
                        }

                        m_LensFlarePanel.SunLensFlareList = sunLensFlareList;
                        m_LensFlarePanel.ReFreshView();
                    }

                    if (allEnvParam.lensflares.moonLensflareDesc.lensflareList != null)
                    {
                        m_LensFlarePanel.MoonLensFlareParam = allEnvParam.lensflares.moonLensflareDesc;

                        List<EDITOR_LENSFLARE> moonLensFlareList = new List<EDITOR_LENSFLARE>();
                        foreach (var lensFlare in allEnvParam.lensflares.moonLensflareDesc.lensflareList)
                        {
                            moonLensFlareList.Add(lensFlare.Value);
                        }
                        m_LensFlarePanel.MoonLensFlareList = moonLensFlareList;
                        m_LensFlarePanel.ReFreshView();
                    }

                    m_ILVForm.editorIndirectLightVolumeParam = allEnvParam.indirectLightVolume;
                }

                // Runs after the using block has closed the file and reopens it to read the shadow
                // mask section as raw JSON. It is skipped when any earlier step throws.
                LoadShadowMaskSharpenFromFile(strFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Applies the same merge rule as SaveNewEnvParam to the actor environment panel's player
        /// parameters; with the default bCover true the origin file is not read.
        /// </summary>
        public void SaveActorEnvParam(string strFileName, string strOringinFileName, bool bCover = true)
        {
            object originObj = null;
            if (!bCover && File.Exists(strOringinFileName))
            {
                originObj = JObject.Parse(File.ReadAllText(strOringinFileName, Encoding.Default));
            }

            var actorenvJObject = JToken.FromObject(m_ActorEnvPanel.EditorPlayerEnvParam);
            var strMainJson = JsonConvert.SerializeObject(MergeJsonObject(actorenvJObject, originObj), Newtonsoft.Json.Formatting.Indented);

            using (StreamWriter file = new StreamWriter(strFileName, false, Encoding.Default))
            using (JsonTextWriter writer = new JsonTextWriter(file))
            {
                writer.WriteRaw(strMainJson);
            }
        }

        public void LoadActorEnvParam(string strFileName)
        {
            try
            {
                using (StreamReader file = new StreamReader(strFileName, Encoding.Default))
                using (JsonTextReader reader = new JsonTextReader(file))
                {
                    reader.Read();

                    JsonSerializer serializer = new JsonSerializer();
                    EDITOR_PLAYER_ENV_PARAM scenePlayerParam = m_ActorEnvPanel.EditorPlayerEnvParam; //这里先保存环境数据，因为环境数据由环境滚动条写进去，env滚动条会在第二次加载的时候覆盖这些数据。为了防止这个问题，这里先存，后续再读出来覆盖。
                    EDITOR_PLAYER_ENV_PARAM paramObj = serializer.Deserialize<EDITOR_PLAYER_ENV_PARAM>(reader);
                    // Copies both camera spot light fields for entries 0 and 1 from the current
                    // data into the loaded data. envSet must have at least two entries in both;
                    // otherwise the index throws, the message box appears and the panel keeps its
                    // old data.
                    for (int i = 0; i < 2; ++i)
                    {
                        paramObj.envSet[i].cameraSpotLightFirst = scenePlayerParam.envSet[i].cameraSpotLightFirst;
                        paramObj.envSet[i].cameraSpotLightSecond = scenePlayerParam.envSet[i].cameraSpotLightSecond;
                    }
                    m_ActorEnvPanel.EditorPlayerEnvParam = paramObj;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Spot light parameters are saved and loaded by the actor environment panel itself,
        /// without the merge used by the other savers.
        /// </summary>
        public void SaveActorSpotLightEnvParam(string strFileName)
        {
            m_ActorEnvPanel.SaveSpotLightParam(strFileName);
        }

        public void LoadActorSpotLightEnvParam(string strFileName)
        {
            m_ActorEnvPanel.LoadActorSpotLightParam(strFileName);
        }

        /// <summary>
        /// Writes the movie editor's current animation frame into a JSON file and keeps all other
        /// content of strOringinFileName. The new object has a single key, the lower-cased
        /// EDITOR_UI_ATTRIBUTE name. Because IsFocusEnvParameter lists that key, MergeJsonObject
        /// replaces it if it is present and adds it otherwise. A missing origin file starts from an
        /// empty object, so the output then holds only that key.
        /// </summary>
        public void SaveEditorUIAttributeToEvnParam(string strFileName, string strOringinFileName)
        {
            object originObj = new JObject();
            if (File.Exists(strOringinFileName))
            {
                originObj = JObject.Parse(File.ReadAllText(strOringinFileName, Encoding.Default));
            }

            EDITOR_UI_ATTRIBUTE uiAttribute = new EDITOR_UI_ATTRIBUTE();
            uiAttribute.movieEditorCurrFrame = EditorLayer.MainFrm.AnimationCurrentFrame;

            // An anonymous empty object becomes an empty JObject, to which the attribute is then
            // added under ms_strUIAttributeName.
            var newobj = JToken.FromObject(new { });
            var editorUIAttributeEnvParamJObject = JToken.FromObject(uiAttribute);
            newobj[ms_strUIAttributeName] = editorUIAttributeEnvParamJObject;
            // The argument order is the reverse of the other savers: the file content is the main
            // object and the new attribute is the reference.
            var strMainJson = JsonConvert.SerializeObject(MergeJsonObject(originObj, newobj), Newtonsoft.Json.Formatting.Indented);
            using (StreamWriter file = new StreamWriter(strFileName, false, Encoding.Default))
            using (JsonTextWriter writer = new JsonTextWriter(file))
            {
                writer.WriteRaw(strMainJson);
            }
        }

        //输出
        private void button_SaveEnvParam_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = "";
                dlg.InitialDirectory = EditorLayer.SourcesDir; //初始化目录
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (dlg.FileName == "")
                {
                    return;
                }

                SaveEnvParam(dlg.FileName);
            }
        }

        //导入
        private void button_LoadEnvParam_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = EditorLayer.SourcesDir; //初始化目录
                dlg.Multiselect = false;
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (dlg.FileName == "")
                {
                    return;
                }

                LoadEnvParam(dlg.FileName);
            }
        }

        /// <summary>
        /// A close while CanClose is false becomes a hide, and m_bShown is cleared to match. Owned
        /// ColorPickerDialog windows are closed in both cases, so no picker stays open on its own.
        /// </summary>
        private void KEnvMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bCanClose)
            {
                e.Cancel = true;
                m_bShown = false;
                Hide();
            }

            foreach (var frm in OwnedForms.OfType<ColorPickerDialog>())
            {
                frm.Close();
            }
        }

        /// <summary>
        /// The path is recorded only after SaveNewEnvParam returns, so an exception from the save
        /// leaves the plot value unchanged. The file is passed as its own origin, but bCover keeps
        /// its default of true, so no merge happens. The path is stored relative to the working
        /// directory, and passing this as the sender makes UpdateView ignore the resulting event.
        /// </summary>
        private void button_SaveNewEnvParam_Click(object sender, EventArgs e)
        {
            string strFileName = string.Empty;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = "";
                dlg.InitialDirectory = EditorLayer.SourcesDir; //初始化目录
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (dlg.FileName == "")
                {
                    return;
                }
                strFileName = dlg.FileName;
            }

            SaveNewEnvParam(strFileName, strFileName);
            var customPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strFileName);
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_EnvConfig, customPath, false);
            ToastNotification.Show(this, "已保存环境参数路径到大纲视图 " + customPath, DevComponents.DotNetBar.eToastPosition.BottomCenter);
        }

        /// <summary>
        /// LoadNewEnvParam catches its own exceptions, so the relative path is recorded and the
        /// toast is shown even when loading failed.
        /// </summary>
        private void button_LoadNewEnvParam_Click(object sender, EventArgs e)
        {
            string strFileName = string.Empty;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = EditorLayer.SourcesDir; //初始化目录
                dlg.Multiselect = false;
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (dlg.FileName == "")
                {
                    return;
                }
                strFileName = dlg.FileName;
            }

            LoadNewEnvParam(strFileName);
            var customPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strFileName);
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_EnvConfig, customPath, false);
            ToastNotification.Show(this, "已保存环境参数路径到大纲视图 " + customPath, DevComponents.DotNetBar.eToastPosition.BottomCenter);
        }

        /// <summary>
        /// Records the path under the player environment key after SaveActorEnvParam. The origin is
        /// the target file itself, but the default bCover true skips the merge.
        /// </summary>
        private void button_SaveActorEnvParam_Click(object sender, EventArgs e)
        {
            string strFileName = string.Empty;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = "";
                dlg.InitialDirectory = EditorLayer.SourcesDir; //初始化目录
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (dlg.FileName == "")
                {
                    return;
                }
                strFileName = dlg.FileName;
            }

            SaveActorEnvParam(strFileName, strFileName);
            var customPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strFileName);
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_PlayerEnvConfig, customPath, false);
            ToastNotification.Show(this, "已保存角色环境参数路径到大纲视图 " + customPath, DevComponents.DotNetBar.eToastPosition.BottomCenter);
        }

        /// <summary>
        /// LoadActorEnvParam reports its own errors, so the path is recorded here whether or not
        /// loading succeeded.
        /// </summary>
        private void button_LoadActorEnvParam_Click(object sender, EventArgs e)
        {
            string strFileName = string.Empty;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = EditorLayer.SourcesDir; //初始化目录
                dlg.Multiselect = false;
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (dlg.FileName == "")
                {
                    return;
                }
                strFileName = dlg.FileName;
            }

            LoadActorEnvParam(strFileName);
            var customPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strFileName);
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_PlayerEnvConfig, customPath, false);
            ToastNotification.Show(this, "已保存角色环境参数路径到大纲视图 " + customPath, DevComponents.DotNetBar.eToastPosition.BottomCenter);
        }

        /// <summary>
        /// Uses the chosen file as both target and origin, so the UI attribute is merged into that
        /// file's existing content.
        /// </summary>
        private void button_SaveUIInfoToEnvParam_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.InitialDirectory = EditorLayer.SourcesDir; //初始化目录
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                if (dlg.FileName.Length == 0)
                {
                    return;
                }

                SaveEditorUIAttributeToEvnParam(dlg.FileName, dlg.FileName);
            }
        }

        /// <summary>
        /// Refreshes all environment views each time the window becomes visible, making up for the
        /// events UpdateView drops while it is hidden.
        /// </summary>
        private void KEnvMainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                KEnvironmentManager.Instance.ReFreshData();
            }
        }

        /// <summary>
        /// MergeJsonObject overwrites the names listed here with the reference value even when the
        /// main object already has them. The comparison ignores case and uses the current culture.
        /// </summary>
        private bool IsFocusEnvParameter(string strParamName)
        {
            string[] anotherAttrObj = new string[] { ms_strUIAttributeName, "environmentType", "enableDayNightCycle" };
            for (int n = 0, count = anotherAttrObj.Length; n < count; n++)
            {
                if (strParamName.Equals(anotherAttrObj[n], StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a copy of objMain extended with the top-level keys of objReference. A key
        /// missing from the copy is added; a key present in both keeps the main value unless
        /// IsFocusEnvParameter lists it, in which case the reference value wins. Example: main
        /// {a:1, environmentType:1} and reference {a:9, environmentType:2, b:3} give {a:1,
        /// environmentType:2, b:3}. Nested objects are replaced or kept whole, never merged. A null
        /// reference returns the copy alone.
        /// </summary>
        private object MergeJsonObject(object objMain, object objReference)
        {
            try
            {
                JObject originObj = null;
                // A JObject is copied so the caller's object stays unchanged; any other value is
                // passed to the JObject constructor as content.
                JObject anotherObj = objMain as JObject;
                if (anotherObj == null)
                    originObj = new JObject(objMain);
                else
                    originObj = new JObject(anotherObj);

                if (objReference == null)
                    return originObj;

                JObject anotherAttrObj = objReference as JObject;
                if (anotherAttrObj == null)
                    anotherAttrObj = new JObject(objReference);

                foreach (var t in anotherAttrObj)
                {
                    string strParamName = t.Key;
                    var v = t.Value;
                    if (originObj.GetValue(strParamName) != null)
                    {
                        //原本里面就有的字段，只有指定字段强制替换
                        if (IsFocusEnvParameter(strParamName))
                        {
                            originObj[strParamName] = anotherAttrObj[strParamName];
                        }
                    }
                    else
                    {
                        originObj.Add(strParamName, v);
                    }
                }
                return originObj;
            }
            catch (System.SystemException e)
            {
                // A SystemException, such as content the JObject constructor rejects, is shown
                // through the WPF MessageBox, and the method then returns null.
                System.Windows.MessageBox.Show(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Shows the embedded form stored in the new tab's Tag. Tabs without a panel have a null
        /// Tag and are skipped: the cloud sea tab when it is disabled, a tab whose Init failed, or
        /// a tab never initialised.
        /// </summary>
        private void tabControl_Env_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            if (e.NewTab.Tag == null)
            {
                return;
            }
            (e.NewTab.Tag as Control).Show();
        }

        /// <summary>
        /// Hides the outgoing tab's form before the switch, so only the selected tab's form is
        /// visible.
        /// </summary>
        private void tabControl_Env_SelectedTabChanging(object sender, TabStripTabChangingEventArgs e)
        {
            if (e.OldTab.Tag == null)
            {
                return;
            }
            (e.OldTab.Tag as Control).Hide();
        }

        /// <summary>
        /// Reads both shadow mask sharpen parameter sets from raw JSON so that two file layouts
        /// load. One layout has separate playerShadowMaskSharpenParam and
        /// sunLightShadowMaskSharpenParam sections; the other is the single shadowMaskSharpen
        /// section that SaveNewEnvParam writes, with sun-prefixed keys for the sun values. Missing
        /// keys fall back to 1.0 for scales, 5.0 for distributions and 0.0 for contrast and bias.
        /// Any exception is swallowed silently, and one raised in the player part also skips the
        /// sun part.
        /// </summary>
        private void LoadShadowMaskSharpenFromFile(string strFileName)
        {
            try
            {
                using (StreamReader file = new StreamReader(strFileName, Encoding.Default))
                using (JsonTextReader reader = new JsonTextReader(file))
                {
                    reader.Read();

                    // The cast requires the file's root to be a JSON object; an array or a plain
                    // value throws, and nothing is applied.
                    var jsonObj = (JObject)JToken.Load(reader);
                    {
                        JToken jtmp = null;
                        JToken pl = null;
                        // When neither section exists, the player panel still receives these
                        // constructor values and loses whatever it held.
                        EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM editorSandwichParamObj = new EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM(1.0f, 5.0f, 1.0f, 5.0f, 0.0f, 0.0f);
                        // The dedicated section is preferred; the short-circuit consults
                        // shadowMaskSharpen only when it is missing. Player keys are unprefixed in
                        // both layouts.
                        if (jsonObj.TryGetValue("playerShadowMaskSharpenParam", out pl) || jsonObj.TryGetValue("shadowMaskSharpen", out pl))
                        {
                            var playerObj = (JObject)pl;
                            // The float cast converts a numeric token; a non-numeric value throws
                            // and ends the whole method.
                            editorSandwichParamObj.blurHDistribution = playerObj.TryGetValue("blurHDistribution", out jtmp) ? (float)jtmp : 5.0f;
                            editorSandwichParamObj.blurHScale = playerObj.TryGetValue("blurHScale", out jtmp) ? (float)jtmp : 1.0f;
                            editorSandwichParamObj.blurVDistribution = playerObj.TryGetValue("blurVDistribution", out jtmp) ? (float)jtmp : 5.0f;
                            editorSandwichParamObj.blurVScale = playerObj.TryGetValue("blurVScale", out jtmp) ? (float)jtmp : 1.0f;
                            editorSandwichParamObj.contrastFactor = playerObj.TryGetValue("contrastFactor", out jtmp) ? (float)jtmp : 0.0f;
                            editorSandwichParamObj.gaussianBias = playerObj.TryGetValue("gaussianBias", out jtmp) ? (float)jtmp : 0.0f;
                        }
                        //skillview需要用到的shadow-mask属性
                        m_ShadowMaskForm.EditorPlayerEnvParam = editorSandwichParamObj;
                    }
                    {
                        JToken jtmp = null;
                        JToken temp = null;
                        // As with the player set, the sun panel always receives a value, the
                        // constructor defaults when no section is found.
                        EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM editorShadowMaskParamObj = new EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM(1.0f, 5.0f, 1.0f, 5.0f, 0.0f, 0.0f);
                        if (jsonObj.TryGetValue("sunLightShadowMaskSharpenParam", out temp))
                        {
                            var sunLightSandwichParamObj = (JObject)temp;
                            editorShadowMaskParamObj.sunLightBlurHDistribution = sunLightSandwichParamObj.TryGetValue("sunLightBlurHDistribution", out jtmp) ? (float)jtmp : 5.0f;
                            editorShadowMaskParamObj.sunLightBlurHScale = sunLightSandwichParamObj.TryGetValue("sunLightBlurHScale", out jtmp) ? (float)jtmp : 1.0f;
                            editorShadowMaskParamObj.sunLightBlurVDistribution = sunLightSandwichParamObj.TryGetValue("sunLightBlurVDistribution", out jtmp) ? (float)jtmp : 5.0f;
                            editorShadowMaskParamObj.sunLightBlurVScale = sunLightSandwichParamObj.TryGetValue("sunLightBlurVScale", out jtmp) ? (float)jtmp : 1.0f;
                            editorShadowMaskParamObj.sunLightContrastFactor = sunLightSandwichParamObj.TryGetValue("sunLightContrastFactor", out jtmp) ? (float)jtmp : 0.0f;
                            editorShadowMaskParamObj.sunLightGaussianBias = sunLightSandwichParamObj.TryGetValue("sunLightGaussianBias", out jtmp) ? (float)jtmp : 0.0f;
                        }
                        else if (jsonObj.TryGetValue("shadowMaskSharpen", out temp))
                        {
                            var sunLightSandwichParamObj = (JObject)temp;
                            editorShadowMaskParamObj.sunLightBlurHDistribution = sunLightSandwichParamObj.TryGetValue("sunBlurHDistribution", out jtmp) ? (float)jtmp : 5.0f;
                            editorShadowMaskParamObj.sunLightBlurHScale = sunLightSandwichParamObj.TryGetValue("sunBlurHScale", out jtmp) ? (float)jtmp : 1.0f;
                            editorShadowMaskParamObj.sunLightBlurVDistribution = sunLightSandwichParamObj.TryGetValue("sunBlurVDistribution", out jtmp) ? (float)jtmp : 5.0f;
                            editorShadowMaskParamObj.sunLightBlurVScale = sunLightSandwichParamObj.TryGetValue("sunBlurVScale", out jtmp) ? (float)jtmp : 1.0f;
                            editorShadowMaskParamObj.sunLightContrastFactor = sunLightSandwichParamObj.TryGetValue("sunContrastFactor", out jtmp) ? (float)jtmp : 0.0f;
                            editorShadowMaskParamObj.sunLightGaussianBias = sunLightSandwichParamObj.TryGetValue("sunGaussianBias", out jtmp) ? (float)jtmp : 0.0f;
                        }
                        //skillview需要用到的shadow-mask属性
                        m_ShadowMaskForm.EditorSunLightEnvParam = editorShadowMaskParamObj;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// base.Dispose also disposes child controls, which include the panel forms embedded in the
        /// tab pages and split panel.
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
        /// Designer layout. The first panel of splitContainer1 holds splitContainer2, with the
        /// global lighting area and the five buttons; the second holds the tab control. Tab display
        /// order follows the Tabs.Add sequence, not the Controls.Add order. The tab-change and form
        /// lifecycle handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KEnvMainForm));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.button_SaveUIInfoToEnvParam = new System.Windows.Forms.Button();
            this.button_LoadActorEnvParam = new System.Windows.Forms.Button();
            this.button_SaveActorEnvParam = new System.Windows.Forms.Button();
            this.button_LoadNewEnvParam = new System.Windows.Forms.Button();
            this.button_SaveNewEnvParam = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl_Env = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel_ShadowMasKSharpen = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_ShadowMask = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_weather = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_weather = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_SceneFog = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_SceneFog = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_ILV = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_ILV = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelActorEnv = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_ActorEnv = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_FarMountain = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_mountain = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_SkyBox = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_sky = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_CloudSea = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_CloudSea = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_trueSky = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_TrueSky = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_Season = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_Season = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_Cloud = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_cloud = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_flare = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_flare = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_Env)).BeginInit();
            this.tabControl_Env.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.button_SaveUIInfoToEnvParam);
            this.splitContainer2.Panel2.Controls.Add(this.button_LoadActorEnvParam);
            this.splitContainer2.Panel2.Controls.Add(this.button_SaveActorEnvParam);
            this.splitContainer2.Panel2.Controls.Add(this.button_LoadNewEnvParam);
            this.splitContainer2.Panel2.Controls.Add(this.button_SaveNewEnvParam);
            // 
            // button_SaveUIInfoToEnvParam
            // 
            this.button_SaveUIInfoToEnvParam.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.button_SaveUIInfoToEnvParam.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SaveUIInfoToEnvParam.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_SaveUIInfoToEnvParam, "button_SaveUIInfoToEnvParam");
            this.button_SaveUIInfoToEnvParam.ForeColor = System.Drawing.Color.Silver;
            this.button_SaveUIInfoToEnvParam.Name = "button_SaveUIInfoToEnvParam";
            this.button_SaveUIInfoToEnvParam.UseVisualStyleBackColor = false;
            this.button_SaveUIInfoToEnvParam.Click += new System.EventHandler(this.button_SaveUIInfoToEnvParam_Click);
            // 
            // button_LoadActorEnvParam
            // 
            this.button_LoadActorEnvParam.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.button_LoadActorEnvParam.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_LoadActorEnvParam.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_LoadActorEnvParam, "button_LoadActorEnvParam");
            this.button_LoadActorEnvParam.ForeColor = System.Drawing.Color.Silver;
            this.button_LoadActorEnvParam.Name = "button_LoadActorEnvParam";
            this.button_LoadActorEnvParam.UseVisualStyleBackColor = false;
            this.button_LoadActorEnvParam.Click += new System.EventHandler(this.button_LoadActorEnvParam_Click);
            // 
            // button_SaveActorEnvParam
            // 
            this.button_SaveActorEnvParam.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.button_SaveActorEnvParam.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SaveActorEnvParam.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_SaveActorEnvParam, "button_SaveActorEnvParam");
            this.button_SaveActorEnvParam.ForeColor = System.Drawing.Color.Silver;
            this.button_SaveActorEnvParam.Name = "button_SaveActorEnvParam";
            this.button_SaveActorEnvParam.UseVisualStyleBackColor = false;
            this.button_SaveActorEnvParam.Click += new System.EventHandler(this.button_SaveActorEnvParam_Click);
            // 
            // button_LoadNewEnvParam
            // 
            this.button_LoadNewEnvParam.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.button_LoadNewEnvParam.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_LoadNewEnvParam, "button_LoadNewEnvParam");
            this.button_LoadNewEnvParam.ForeColor = System.Drawing.Color.Silver;
            this.button_LoadNewEnvParam.Name = "button_LoadNewEnvParam";
            this.button_LoadNewEnvParam.UseVisualStyleBackColor = false;
            this.button_LoadNewEnvParam.Click += new System.EventHandler(this.button_LoadNewEnvParam_Click);
            // 
            // button_SaveNewEnvParam
            // 
            this.button_SaveNewEnvParam.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.button_SaveNewEnvParam.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SaveNewEnvParam.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_SaveNewEnvParam, "button_SaveNewEnvParam");
            this.button_SaveNewEnvParam.ForeColor = System.Drawing.Color.Silver;
            this.button_SaveNewEnvParam.Name = "button_SaveNewEnvParam";
            this.button_SaveNewEnvParam.UseVisualStyleBackColor = false;
            this.button_SaveNewEnvParam.Click += new System.EventHandler(this.button_SaveNewEnvParam_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl_Env);
            // 
            // tabControl_Env
            // 
            this.tabControl_Env.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl_Env.CanReorderTabs = false;
            this.tabControl_Env.CloseButtonPosition = DevComponents.DotNetBar.eTabCloseButtonPosition.Right;
            this.tabControl_Env.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl_Env.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl_Env.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl_Env.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(71, 71, 71);
            this.tabControl_Env.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(43, 43, 43);
            this.tabControl_Env.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl_Env.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl_Env.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl_Env.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tabControl_Env.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabControl_Env.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl_Env.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl_Env.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl_Env.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabControl_Env.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(90, 90, 90);
            this.tabControl_Env.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabControl_Env.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl_Env.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl_Env.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl_Env.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl_Env.ColorScheme.TabItemSeparator = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl_Env.ColorScheme.TabItemSeparatorShade = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl_Env.ColorScheme.TabItemText = System.Drawing.Color.White;
            this.tabControl_Env.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl_Env.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl_Env.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_ShadowMasKSharpen);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_weather);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_SceneFog);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_ILV);
            this.tabControl_Env.Controls.Add(this.tabControlPanelActorEnv);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_FarMountain);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_SkyBox);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_CloudSea);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_trueSky);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_Season);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_Cloud);
            this.tabControl_Env.Controls.Add(this.tabControlPanel_flare);
            resources.ApplyResources(this.tabControl_Env, "tabControl_Env");
            this.tabControl_Env.FixedTabSize = new System.Drawing.Size(80, 24);
            this.tabControl_Env.ForeColor = System.Drawing.Color.Silver;
            this.tabControl_Env.Name = "tabControl_Env";
            this.tabControl_Env.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl_Env.SelectedTabIndex = 0;
            this.tabControl_Env.ShowFocusRectangle = false;
            this.tabControl_Env.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabControl_Env.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl_Env.Tabs.Add(this.tabItem_weather);
            this.tabControl_Env.Tabs.Add(this.tabItem_sky);
            this.tabControl_Env.Tabs.Add(this.tabItem_mountain);
            this.tabControl_Env.Tabs.Add(this.tabItem_cloud);
            this.tabControl_Env.Tabs.Add(this.tabItem_flare);
            this.tabControl_Env.Tabs.Add(this.tabItem_ActorEnv);
            this.tabControl_Env.Tabs.Add(this.tabItem_Season);
            this.tabControl_Env.Tabs.Add(this.tabItem_TrueSky);
            this.tabControl_Env.Tabs.Add(this.tabItem_CloudSea);
            this.tabControl_Env.Tabs.Add(this.tabItem_ILV);
            this.tabControl_Env.Tabs.Add(this.tabItem_SceneFog);
            this.tabControl_Env.Tabs.Add(this.tabItem_ShadowMask);
            this.tabControl_Env.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl_Env_SelectedTabChanged);
            this.tabControl_Env.SelectedTabChanging += new DevComponents.DotNetBar.TabStrip.SelectedTabChangingEventHandler(this.tabControl_Env_SelectedTabChanging);
            // 
            // tabControlPanel_ShadowMasKSharpen
            // 
            this.tabControlPanel_ShadowMasKSharpen.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_ShadowMasKSharpen, "tabControlPanel_ShadowMasKSharpen");
            this.tabControlPanel_ShadowMasKSharpen.Name = "tabControlPanel_ShadowMasKSharpen";
            this.tabControlPanel_ShadowMasKSharpen.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_ShadowMasKSharpen.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_ShadowMasKSharpen.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_ShadowMasKSharpen.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_ShadowMasKSharpen.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_ShadowMasKSharpen.Style.GradientAngle = 90;
            this.tabControlPanel_ShadowMasKSharpen.TabItem = this.tabItem_ShadowMask;
            // 
            // tabItem_ShadowMask
            // 
            this.tabItem_ShadowMask.AttachedControl = this.tabControlPanel_ShadowMasKSharpen;
            this.tabItem_ShadowMask.Name = "tabItem_ShadowMask";
            resources.ApplyResources(this.tabItem_ShadowMask, "tabItem_ShadowMask");
            // 
            // tabControlPanel_weather
            // 
            this.tabControlPanel_weather.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_weather, "tabControlPanel_weather");
            this.tabControlPanel_weather.Name = "tabControlPanel_weather";
            this.tabControlPanel_weather.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_weather.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_weather.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_weather.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_weather.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_weather.Style.GradientAngle = 90;
            this.tabControlPanel_weather.TabItem = this.tabItem_weather;
            // 
            // tabItem_weather
            // 
            this.tabItem_weather.AttachedControl = this.tabControlPanel_weather;
            this.tabItem_weather.ImageIndex = 1;
            this.tabItem_weather.Name = "tabItem_weather";
            resources.ApplyResources(this.tabItem_weather, "tabItem_weather");
            // 
            // tabControlPanel_SceneFog
            // 
            this.tabControlPanel_SceneFog.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_SceneFog, "tabControlPanel_SceneFog");
            this.tabControlPanel_SceneFog.Name = "tabControlPanel_SceneFog";
            this.tabControlPanel_SceneFog.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_SceneFog.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_SceneFog.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_SceneFog.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_SceneFog.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_SceneFog.Style.GradientAngle = 90;
            this.tabControlPanel_SceneFog.TabItem = this.tabItem_SceneFog;
            // 
            // tabItem_SceneFog
            // 
            this.tabItem_SceneFog.AttachedControl = this.tabControlPanel_SceneFog;
            this.tabItem_SceneFog.Name = "tabItem_SceneFog";
            resources.ApplyResources(this.tabItem_SceneFog, "tabItem_SceneFog");
            // 
            // tabControlPanel_ILV
            // 
            this.tabControlPanel_ILV.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_ILV, "tabControlPanel_ILV");
            this.tabControlPanel_ILV.Name = "tabControlPanel_ILV";
            this.tabControlPanel_ILV.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_ILV.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_ILV.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_ILV.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_ILV.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_ILV.Style.GradientAngle = 90;
            this.tabControlPanel_ILV.TabItem = this.tabItem_ILV;
            // 
            // tabItem_ILV
            // 
            this.tabItem_ILV.AttachedControl = this.tabControlPanel_ILV;
            this.tabItem_ILV.Name = "tabItem_ILV";
            resources.ApplyResources(this.tabItem_ILV, "tabItem_ILV");
            // 
            // tabControlPanelActorEnv
            // 
            this.tabControlPanelActorEnv.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanelActorEnv, "tabControlPanelActorEnv");
            this.tabControlPanelActorEnv.Name = "tabControlPanelActorEnv";
            this.tabControlPanelActorEnv.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanelActorEnv.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanelActorEnv.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelActorEnv.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanelActorEnv.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelActorEnv.Style.GradientAngle = 90;
            this.tabControlPanelActorEnv.TabItem = this.tabItem_ActorEnv;
            // 
            // tabItem_ActorEnv
            // 
            this.tabItem_ActorEnv.AttachedControl = this.tabControlPanelActorEnv;
            this.tabItem_ActorEnv.Name = "tabItem_ActorEnv";
            resources.ApplyResources(this.tabItem_ActorEnv, "tabItem_ActorEnv");
            // 
            // tabControlPanel_FarMountain
            // 
            this.tabControlPanel_FarMountain.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_FarMountain, "tabControlPanel_FarMountain");
            this.tabControlPanel_FarMountain.Name = "tabControlPanel_FarMountain";
            this.tabControlPanel_FarMountain.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_FarMountain.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_FarMountain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_FarMountain.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_FarMountain.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_FarMountain.Style.GradientAngle = 90;
            this.tabControlPanel_FarMountain.TabItem = this.tabItem_mountain;
            // 
            // tabItem_mountain
            // 
            this.tabItem_mountain.AttachedControl = this.tabControlPanel_FarMountain;
            this.tabItem_mountain.ImageIndex = 4;
            this.tabItem_mountain.Name = "tabItem_mountain";
            resources.ApplyResources(this.tabItem_mountain, "tabItem_mountain");
            // 
            // tabControlPanel_SkyBox
            // 
            this.tabControlPanel_SkyBox.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_SkyBox, "tabControlPanel_SkyBox");
            this.tabControlPanel_SkyBox.Name = "tabControlPanel_SkyBox";
            this.tabControlPanel_SkyBox.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_SkyBox.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_SkyBox.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_SkyBox.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_SkyBox.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_SkyBox.Style.GradientAngle = 90;
            this.tabControlPanel_SkyBox.TabItem = this.tabItem_sky;
            // 
            // tabItem_sky
            // 
            this.tabItem_sky.AttachedControl = this.tabControlPanel_SkyBox;
            this.tabItem_sky.ImageIndex = 3;
            this.tabItem_sky.Name = "tabItem_sky";
            resources.ApplyResources(this.tabItem_sky, "tabItem_sky");
            // 
            // tabControlPanel_CloudSea
            // 
            this.tabControlPanel_CloudSea.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_CloudSea, "tabControlPanel_CloudSea");
            this.tabControlPanel_CloudSea.Name = "tabControlPanel_CloudSea";
            this.tabControlPanel_CloudSea.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_CloudSea.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_CloudSea.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_CloudSea.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_CloudSea.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_CloudSea.Style.GradientAngle = 90;
            this.tabControlPanel_CloudSea.TabItem = this.tabItem_CloudSea;
            // 
            // tabItem_CloudSea
            // 
            this.tabItem_CloudSea.AttachedControl = this.tabControlPanel_CloudSea;
            this.tabItem_CloudSea.Name = "tabItem_CloudSea";
            resources.ApplyResources(this.tabItem_CloudSea, "tabItem_CloudSea");
            // 
            // tabControlPanel_trueSky
            // 
            this.tabControlPanel_trueSky.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_trueSky, "tabControlPanel_trueSky");
            this.tabControlPanel_trueSky.Name = "tabControlPanel_trueSky";
            this.tabControlPanel_trueSky.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_trueSky.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_trueSky.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_trueSky.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_trueSky.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_trueSky.Style.GradientAngle = 90;
            this.tabControlPanel_trueSky.TabItem = this.tabItem_TrueSky;
            // 
            // tabItem_TrueSky
            // 
            this.tabItem_TrueSky.AttachedControl = this.tabControlPanel_trueSky;
            this.tabItem_TrueSky.Name = "tabItem_TrueSky";
            resources.ApplyResources(this.tabItem_TrueSky, "tabItem_TrueSky");
            // 
            // tabControlPanel_Season
            // 
            this.tabControlPanel_Season.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_Season, "tabControlPanel_Season");
            this.tabControlPanel_Season.Name = "tabControlPanel_Season";
            this.tabControlPanel_Season.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Season.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Season.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_Season.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_Season.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_Season.Style.GradientAngle = 90;
            this.tabControlPanel_Season.TabItem = this.tabItem_Season;
            // 
            // tabItem_Season
            // 
            this.tabItem_Season.AttachedControl = this.tabControlPanel_Season;
            this.tabItem_Season.Name = "tabItem_Season";
            resources.ApplyResources(this.tabItem_Season, "tabItem_Season");
            // 
            // tabControlPanel_Cloud
            // 
            this.tabControlPanel_Cloud.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_Cloud, "tabControlPanel_Cloud");
            this.tabControlPanel_Cloud.Name = "tabControlPanel_Cloud";
            this.tabControlPanel_Cloud.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Cloud.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Cloud.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_Cloud.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_Cloud.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_Cloud.Style.GradientAngle = 90;
            this.tabControlPanel_Cloud.TabItem = this.tabItem_cloud;
            // 
            // tabItem_cloud
            // 
            this.tabItem_cloud.AttachedControl = this.tabControlPanel_Cloud;
            this.tabItem_cloud.ImageIndex = 5;
            this.tabItem_cloud.Name = "tabItem_cloud";
            resources.ApplyResources(this.tabItem_cloud, "tabItem_cloud");
            // 
            // tabControlPanel_flare
            // 
            this.tabControlPanel_flare.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_flare, "tabControlPanel_flare");
            this.tabControlPanel_flare.Name = "tabControlPanel_flare";
            this.tabControlPanel_flare.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_flare.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_flare.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_flare.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_flare.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_flare.Style.GradientAngle = 90;
            this.tabControlPanel_flare.TabItem = this.tabItem_flare;
            // 
            // tabItem_flare
            // 
            this.tabItem_flare.AttachedControl = this.tabControlPanel_flare;
            this.tabItem_flare.ImageIndex = 6;
            this.tabItem_flare.Name = "tabItem_flare";
            resources.ApplyResources(this.tabItem_flare, "tabItem_flare");
            // 
            // KEnvMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "KEnvMainForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KEnvMainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KEnvMainForm_FormClosed);
            this.Shown += new System.EventHandler(this.KEnvMainForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.KEnvMainForm_VisibleChanged);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_Env)).EndInit();
            this.tabControl_Env.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls. Each tabControlPanel_* hosts one embedded panel form, and the
        /// matching tabItem_* holds that form in its Tag.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.TabControl tabControl_Env;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_weather;
        private DevComponents.DotNetBar.TabItem tabItem_weather;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_flare;
        private DevComponents.DotNetBar.TabItem tabItem_flare;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_Cloud;
        private DevComponents.DotNetBar.TabItem tabItem_cloud;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_FarMountain;
        private DevComponents.DotNetBar.TabItem tabItem_mountain;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_SkyBox;
        private DevComponents.DotNetBar.TabItem tabItem_sky;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelActorEnv;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_Season;
        private DevComponents.DotNetBar.TabItem tabItem_Season;
        private DevComponents.DotNetBar.TabItem tabItem_ActorEnv;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button button_SaveNewEnvParam;
        private System.Windows.Forms.Button button_LoadNewEnvParam;
        private System.Windows.Forms.Button button_SaveActorEnvParam;
        private System.Windows.Forms.Button button_LoadActorEnvParam;
        private System.Windows.Forms.Button button_SaveUIInfoToEnvParam;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_trueSky;
        private DevComponents.DotNetBar.TabItem tabItem_TrueSky;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_CloudSea;
        private DevComponents.DotNetBar.TabItem tabItem_CloudSea;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_ILV;
        private DevComponents.DotNetBar.TabItem tabItem_ILV;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_SceneFog;
        private DevComponents.DotNetBar.TabItem tabItem_SceneFog;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_ShadowMasKSharpen;
        private DevComponents.DotNetBar.TabItem tabItem_ShadowMask;
    }
}
