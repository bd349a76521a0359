/*
 * Hosts the environment editors in one window: weather, sky box, far mountain, cloud, actor
 * environment and season/time sub-forms sit in the tabs of a tab control, and a global lighting
 * control sits beside them. The constructor builds the layout, creates each sub-form against the
 * engine environment, and then registers the window as a view with PlotDataManager. Incoming plot
 * events are filtered so that only a changed time-shaft value triggers a KEnvironmentManager
 * refresh. The save and load buttons gather each sub-form's own JSON text into one EnvParam object
 * in a file, and hand each string back to its sub-form on load.
 */
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using MovieEngineCLR;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor.Environment
{
    public class KEnvMainForm : Office2007Form, IView
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private DevComponents.DotNetBar.TabControl tabControl_SkyBox;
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
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_CameraLight;
        private DevComponents.DotNetBar.TabItem tabItem_CameraLight;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_Season;
        private DevComponents.DotNetBar.TabItem tabItem_Season;
        /// <summary>
        /// Not a tab: it goes in the upper panel of splitContainer2 and is given the actor
        /// environment panel when it is built.
        /// </summary>
        private KEnvGlobalLighting m_GlobalLightingForm;
        private DevComponents.DotNetBar.TabItem 镜头方向光;
        private DynamicWeatherForm m_WeatherPanel;
        private DynamicSkyBoxForm m_SkyBoxPanel;
        private DynamicFarMountainForm m_FarMountainPanel;
        private DynamicCloudForm m_CloudPanel;
        private DynamicActorEnvForm m_ActorEnvPanel;
        private DynamicSeasonTimeForm m_SeasonTimePanel;
        /// <summary>
        /// Assigned once in the constructor; only the season/time panel receives it.
        /// </summary>
        private KGSceneCLR m_scene;
        private SplitContainer splitContainer2;
        private System.Windows.Forms.Button button_LoadEnvParam;
        private System.Windows.Forms.Button button_SaveEnvParam;
        /// <summary>
        /// Set true by the Shown event and false by FormClosed; it is read through IsShow.
        /// </summary>
        private bool m_bShown;
        /// <summary>
        /// Starts at the int default 0, so a first ChangeTimeShaft event whose value is 0 causes no
        /// refresh.
        /// </summary>
        private int m_nLastTimeShaft;

        public KGSceneCLR scene
        {
            get
            {
                return m_scene;
            }
        }

        /// <summary>
        /// Reads EngineLayer.environment on every access; each sub-form keeps the value it was
        /// given when the constructor ran.
        /// </summary>
        public KG_EnvironmentCLR environment
        {
            get { return EngineLayer.environment; }
        }

        public bool IsShow
        {
            get { return m_bShown; }
        }

        /// <summary>
        /// The order matters here. InitializeComponent must run first because the Init methods add
        /// to tab panels it creates. m_scene must be set before InitSeasonTimePanel uses it.
        /// InitActorEnvPanel must come before InitGlobalLightingPanel, which takes m_ActorEnvPanel.
        /// AddView comes last so that no plot event arrives before the panels exist.
        /// </summary>
        public KEnvMainForm(KGSceneCLR scene)
        {
            InitializeComponent();

            m_scene = scene;
            InitWeatherPanel();
            InitSkyBoxPanel();
            InitFarMountainPanel();
            InitCloudPanel();
            InitActorEnvPanel();
            InitSeasonTimePanel();
            InitGlobalLightingPanel();

            PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// The control is added as built, without the TopLevel and Dock steps the other panels get;
        /// the lower panel of splitContainer2 holds the load and save buttons.
        /// </summary>
        private void InitGlobalLightingPanel()
        {
            m_GlobalLightingForm = new KEnvGlobalLighting(this, m_ActorEnvPanel);

            splitContainer2.Panel1.Controls.Add(m_GlobalLightingForm);
        }

        /// <summary>
        /// Each Init method follows this same pattern. WinForms refuses to add a top-level Form to
        /// another control's Controls, so TopLevel is cleared first. Clearing the border and
        /// filling the dock make the form read as part of the tab page. An embedded form stays
        /// hidden until Show is called.
        /// </summary>
        private void InitWeatherPanel()
        {
            m_WeatherPanel = new DynamicWeatherForm(environment);
            m_WeatherPanel.FormBorderStyle = FormBorderStyle.None;
            m_WeatherPanel.TopLevel = false;
            m_WeatherPanel.Dock = DockStyle.Fill;

            tabControlPanel_weather.Controls.Add(m_WeatherPanel);
            m_WeatherPanel.Show();
        }

        private void InitSkyBoxPanel()
        {
            m_SkyBoxPanel = new DynamicSkyBoxForm(environment);
            m_SkyBoxPanel.FormBorderStyle = FormBorderStyle.None;
            m_SkyBoxPanel.TopLevel = false;
            m_SkyBoxPanel.Dock = DockStyle.Fill;

            tabControlPanel_SkyBox.Controls.Add(m_SkyBoxPanel);
            m_SkyBoxPanel.Show();
        }

        private void InitFarMountainPanel()
        {
            m_FarMountainPanel = new DynamicFarMountainForm(environment);
            m_FarMountainPanel.FormBorderStyle = FormBorderStyle.None;
            m_FarMountainPanel.TopLevel = false;
            m_FarMountainPanel.Dock = DockStyle.Fill;

            tabControlPanel_FarMountain.Controls.Add(m_FarMountainPanel);
            m_FarMountainPanel.Show();
        }

        private void InitCloudPanel()
        {
            m_CloudPanel = new DynamicCloudForm(environment);
            m_CloudPanel.FormBorderStyle = FormBorderStyle.None;
            m_CloudPanel.TopLevel = false;
            m_CloudPanel.Dock = DockStyle.Fill;

            tabControlPanel_Cloud.Controls.Add(m_CloudPanel);
            m_CloudPanel.Show();
        }

        private void InitActorEnvPanel()
        {
            // The actor environment editor goes into the tab page shown by the 镜头方向光 tab item.
            m_ActorEnvPanel = new DynamicActorEnvForm(environment);
            m_ActorEnvPanel.FormBorderStyle = FormBorderStyle.None;
            m_ActorEnvPanel.TopLevel = false;
            m_ActorEnvPanel.Dock = DockStyle.Fill;

            tabControlPanel_CameraLight.Controls.Add(m_ActorEnvPanel);
            m_ActorEnvPanel.Show();
        }

        private void InitSeasonTimePanel()
        {
            // Unlike the other sub-forms, this one also needs the scene as well as the
            // environment.
            m_SeasonTimePanel = new DynamicSeasonTimeForm(m_scene, environment);
            m_SeasonTimePanel.FormBorderStyle = FormBorderStyle.None;
            m_SeasonTimePanel.TopLevel = false;
            m_SeasonTimePanel.Dock = DockStyle.Fill;

            tabControlPanel_Season.Controls.Add(m_SeasonTimePanel);
            m_SeasonTimePanel.Show();
        }

        private void KEnvMainForm_Shown(object sender, EventArgs e)
        {
            m_bShown = true;
        }

        private void KEnvMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_bShown = false;
        }

        /// <summary>
        /// Events raised by this window are ignored so it does not react to itself. Of all the
        /// event ids, only ChangeTimeShaft does any work. Any exception is swallowed so a failure
        /// here never reaches the sender.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == this)
                return;
            try
            {
                ViewEventId evt = e.EventId;
                switch (evt)
                {
                    case ViewEventId.EditStateChanged:
                        break;
                    case ViewEventId.ValueChanged:
                        break;
                    case ViewEventId.ActionAdded:
                        break;
                    case ViewEventId.ActionRemoved:
                        break;
                    case ViewEventId.ActionSelected:
                        break;
                    case ViewEventId.ChangeTimeShaft:
                        OnChangeTimeShaft(e);
                        break;
                    default:
                        break;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Param1 must hold a boxed int; any other type throws and is silently caught. For example,
        /// values 5, 5, 7 give a refresh on 5, none on the repeated 5, and another on 7.
        /// </summary>
        private void OnChangeTimeShaft(PlotEventArg e)
        {
            try
            {
                int nTimeShaft = (int)e.Param1;
                if (m_nLastTimeShaft != nTimeShaft)
                {
                    m_nLastTimeShaft = nTimeShaft;
                    KEnvironmentManager.Instance.ReFreshData();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each field holds one sub-form's JSON text as a plain string, so the saved file nests
        /// those documents as escaped string values. Json.NET writes public fields by name, so
        /// renaming a field stops older files from filling it.
        /// </summary>
        private struct EnvParam
        {
            public string strCloudParamJson;
            public string strActorEnvParamJson;
            public string strFarMountainParamJson;
            public string strSeasonTimeJson;
            public string strWeatherJson;
            public string strSkyBoxJson;
            public string strGlobalLightingJson;

            /// <summary>
            /// Each argument defaults to an empty string; the save path instead uses an object
            /// initializer that sets all seven fields.
            /// </summary>
            public EnvParam(string strCloudParam = "", string strActorEnvParamJson = "",
                string strFarMountainParamJson = "", string strSeasonTimeJson = "", 
                string strWeatherJson = "", string strSkyBoxJson = "",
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
        }

        /// <summary>
        /// Returns without writing if the dialog is cancelled or leaves the name empty. Every
        /// sub-form is asked for its JSON, the results are wrapped in one EnvParam, and the whole
        /// object is serialized to a string.
        /// </summary>
        private void button_SaveEnvParam_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "";
            dlg.InitialDirectory = EditorLayer.SourcesDir;
            dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (dlg.FileName == "")
            {
                return;
            }

            // StreamWriter replaces any existing file at this path.
            JsonTextWriter pJsonWriter = new JsonTextWriter(new StreamWriter(dlg.FileName));
            string strParam = JsonConvert.SerializeObject(new EnvParam
            {
                strCloudParamJson = m_CloudPanel.SaveParamToJson(),
                strActorEnvParamJson = m_ActorEnvPanel.SaveParamToJson(),
                strFarMountainParamJson = m_FarMountainPanel.SaveParamToJson(),
                strSeasonTimeJson = m_SeasonTimePanel.SaveParamToJson(),
                strWeatherJson = m_WeatherPanel.SaveParamToJson(),
                strSkyBoxJson = m_SkyBoxPanel.SaveParamToJson(),
                strGlobalLightingJson = m_GlobalLightingForm.SaveParamToJson(),
            });
            // WriteRaw emits the already-serialized text unchanged, and Close also closes the
            // underlying StreamWriter by the Json.NET default.
            pJsonWriter.WriteRaw(strParam);
            pJsonWriter.Close();
        }

        /// <summary>
        /// Reads the chosen file back into an EnvParam and passes each string to the sub-form that
        /// produced it on save. The order is cloud, actor environment, far mountain, season/time,
        /// weather, sky box, then global lighting.
        /// </summary>
        private void button_LoadEnvParam_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = EditorLayer.SourcesDir;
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
 
            JsonTextReader pJsonReader = new JsonTextReader(new StreamReader(dlg.FileName));
            // Moves the reader onto the first token so the serializer starts at the object.
            pJsonReader.Read();
            JsonSerializer pJsonSerializer = new JsonSerializer();
            EnvParam envParam = pJsonSerializer.Deserialize<EnvParam>(pJsonReader);

            m_CloudPanel.LoadParamFromJson(envParam.strCloudParamJson);
            m_ActorEnvPanel.LoadParamFromJson(envParam.strActorEnvParamJson);
            m_FarMountainPanel.LoadParamFromJson(envParam.strFarMountainParamJson);
            m_SeasonTimePanel.LoadParamFromJson(envParam.strSeasonTimeJson);
            m_WeatherPanel.LoadParamFromJson(envParam.strWeatherJson);
            m_SkyBoxPanel.LoadParamFromJson(envParam.strSkyBoxJson);
            m_GlobalLightingForm.LoadParamFromJson(envParam.strGlobalLightingJson);
            pJsonReader.Close();
        }

        /// <summary>
        /// components owns the tab items created with it in InitializeComponent, so disposing it
        /// releases them along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Using one grey for both gradient colors gives a flat fill. The border is drawn on the
        /// left, right and bottom only, leaving the top edge against the tab strip.
        /// InitializeComponent applies this to each of the seven tab panels.
        /// </summary>
        private void InitTabPanelStyle(DevComponents.DotNetBar.TabControlPanel panel)
        {
            panel.Style.BackColor1.Color = Color.FromArgb(83, 83, 83);
            panel.Style.BackColor2.Color = Color.FromArgb(83, 83, 83);
            panel.Style.Border = eBorderType.SingleLine;
            panel.Style.BorderColor.Color = Color.FromArgb(22, 22, 22);
            panel.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            panel.Style.GradientAngle = 90;
        }

        /// <summary>
        /// splitContainer1 puts splitContainer2 on one side, which holds global lighting above the
        /// buttons, and the tab control on the other. Tabs are added in a different order from
        /// their panels, and the Tabs order sets the strip order. SelectedTabIndex 0 opens on the
        /// weather tab. The Shown and FormClosed handlers that maintain m_bShown are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KEnvMainForm));
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            button_LoadEnvParam = new System.Windows.Forms.Button();
            button_SaveEnvParam = new System.Windows.Forms.Button();
            tabControl_SkyBox = new DevComponents.DotNetBar.TabControl();
            tabControlPanel_weather = new DevComponents.DotNetBar.TabControlPanel();
            tabItem_weather = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel_CameraLight = new DevComponents.DotNetBar.TabControlPanel();
            镜头方向光 = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel_Season = new DevComponents.DotNetBar.TabControlPanel();
            tabItem_Season = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel_flare = new DevComponents.DotNetBar.TabControlPanel();
            tabItem_flare = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel_Cloud = new DevComponents.DotNetBar.TabControlPanel();
            tabItem_cloud = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel_FarMountain = new DevComponents.DotNetBar.TabControlPanel();
            tabItem_mountain = new DevComponents.DotNetBar.TabItem(components);
            tabControlPanel_SkyBox = new DevComponents.DotNetBar.TabControlPanel();
            tabItem_sky = new DevComponents.DotNetBar.TabItem(components);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControl_SkyBox).BeginInit();
            tabControl_SkyBox.SuspendLayout();
            SuspendLayout();

            // splitContainer1
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel2.Controls.Add(tabControl_SkyBox);

            // splitContainer2
            resources.ApplyResources(splitContainer2, "splitContainer2");
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Panel2.Controls.Add(button_LoadEnvParam);
            splitContainer2.Panel2.Controls.Add(button_SaveEnvParam);

            // button_LoadEnvParam
            button_LoadEnvParam.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(button_LoadEnvParam, "button_LoadEnvParam");
            button_LoadEnvParam.ForeColor = Color.Silver;
            button_LoadEnvParam.Name = "button_LoadEnvParam";
            button_LoadEnvParam.UseVisualStyleBackColor = true;
            button_LoadEnvParam.Click += button_LoadEnvParam_Click;

            // button_SaveEnvParam
            button_SaveEnvParam.FlatAppearance.BorderColor = Color.FromArgb(60, 60, 60);
            button_SaveEnvParam.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(button_SaveEnvParam, "button_SaveEnvParam");
            button_SaveEnvParam.ForeColor = Color.Silver;
            button_SaveEnvParam.Name = "button_SaveEnvParam";
            button_SaveEnvParam.UseVisualStyleBackColor = true;
            button_SaveEnvParam.Click += button_SaveEnvParam_Click;

            // tabControl_SkyBox
            tabControl_SkyBox.BackColor = Color.FromArgb(60, 60, 60);
            tabControl_SkyBox.CanReorderTabs = false;
            tabControl_SkyBox.CloseButtonPosition = eTabCloseButtonPosition.Right;
            tabControl_SkyBox.ColorScheme.TabBackground = Color.FromArgb(60, 60, 60);
            tabControl_SkyBox.ColorScheme.TabBackground2 = Color.FromArgb(60, 60, 60);
            tabControl_SkyBox.ColorScheme.TabBorder = Color.FromArgb(22, 22, 22);
            tabControl_SkyBox.ColorScheme.TabItemBackground = Color.FromArgb(71, 71, 71);
            tabControl_SkyBox.ColorScheme.TabItemBackground2 = Color.FromArgb(43, 43, 43);
            tabControl_SkyBox.ColorScheme.TabItemBorder = Color.FromArgb(27, 27, 27);
            tabControl_SkyBox.ColorScheme.TabItemBorderDark = Color.FromArgb(34, 34, 34);
            tabControl_SkyBox.ColorScheme.TabItemBorderLight = Color.FromArgb(70, 70, 70);
            tabControl_SkyBox.ColorScheme.TabItemHotBackground = Color.FromArgb(107, 107, 107);
            tabControl_SkyBox.ColorScheme.TabItemHotBackground2 = Color.FromArgb(64, 64, 64);
            tabControl_SkyBox.ColorScheme.TabItemHotBorder = Color.FromArgb(27, 27, 27);
            tabControl_SkyBox.ColorScheme.TabItemHotBorderDark = Color.FromArgb(34, 34, 34);
            tabControl_SkyBox.ColorScheme.TabItemHotBorderLight = Color.FromArgb(70, 70, 70);
            tabControl_SkyBox.ColorScheme.TabItemHotText = Color.White;
            tabControl_SkyBox.ColorScheme.TabItemSelectedBackground = Color.FromArgb(90, 90, 90);
            tabControl_SkyBox.ColorScheme.TabItemSelectedBackground2 = Color.FromArgb(54, 54, 54);
            tabControl_SkyBox.ColorScheme.TabItemSelectedBorder = Color.FromArgb(27, 27, 27);
            tabControl_SkyBox.ColorScheme.TabItemSelectedBorderDark = Color.FromArgb(34, 34, 34);
            tabControl_SkyBox.ColorScheme.TabItemSelectedBorderLight = Color.FromArgb(70, 70, 70);
            tabControl_SkyBox.ColorScheme.TabItemSelectedText = Color.White;
            tabControl_SkyBox.ColorScheme.TabItemSeparator = Color.FromArgb(83, 83, 83);
            tabControl_SkyBox.ColorScheme.TabItemSeparatorShade = Color.FromArgb(83, 83, 83);
            tabControl_SkyBox.ColorScheme.TabItemText = Color.White;
            tabControl_SkyBox.ColorScheme.TabPanelBackground = Color.FromArgb(83, 83, 83);
            tabControl_SkyBox.ColorScheme.TabPanelBackground2 = Color.FromArgb(83, 83, 83);
            tabControl_SkyBox.ColorScheme.TabPanelBorder = Color.FromArgb(22, 22, 22);
            tabControl_SkyBox.Controls.Add(tabControlPanel_weather);
            tabControl_SkyBox.Controls.Add(tabControlPanel_CameraLight);
            tabControl_SkyBox.Controls.Add(tabControlPanel_Season);
            tabControl_SkyBox.Controls.Add(tabControlPanel_flare);
            tabControl_SkyBox.Controls.Add(tabControlPanel_Cloud);
            tabControl_SkyBox.Controls.Add(tabControlPanel_FarMountain);
            tabControl_SkyBox.Controls.Add(tabControlPanel_SkyBox);
            resources.ApplyResources(tabControl_SkyBox, "tabControl_SkyBox");
            tabControl_SkyBox.FixedTabSize = new Size(60, 24);
            tabControl_SkyBox.ForeColor = Color.Silver;
            tabControl_SkyBox.Name = "tabControl_SkyBox";
            tabControl_SkyBox.SelectedTabFont = new Font("宋体", 9f, FontStyle.Bold);
            tabControl_SkyBox.SelectedTabIndex = 0;
            tabControl_SkyBox.ShowFocusRectangle = false;
            tabControl_SkyBox.Style = eTabStripStyle.Metro;
            tabControl_SkyBox.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            tabControl_SkyBox.Tabs.Add(tabItem_weather);
            tabControl_SkyBox.Tabs.Add(tabItem_sky);
            tabControl_SkyBox.Tabs.Add(tabItem_mountain);
            tabControl_SkyBox.Tabs.Add(tabItem_cloud);
            tabControl_SkyBox.Tabs.Add(tabItem_flare);
            tabControl_SkyBox.Tabs.Add(镜头方向光);
            tabControl_SkyBox.Tabs.Add(tabItem_Season);

            // tabControlPanel_weather
            resources.ApplyResources(tabControlPanel_weather, "tabControlPanel_weather");
            tabControlPanel_weather.Name = "tabControlPanel_weather";
            InitTabPanelStyle(tabControlPanel_weather);
            tabControlPanel_weather.TabItem = tabItem_weather;

            // tabItem_weather
            tabItem_weather.AttachedControl = tabControlPanel_weather;
            tabItem_weather.ImageIndex = 1;
            tabItem_weather.Name = "tabItem_weather";
            resources.ApplyResources(tabItem_weather, "tabItem_weather");

            // tabControlPanel_CameraLight
            resources.ApplyResources(tabControlPanel_CameraLight, "tabControlPanel_CameraLight");
            tabControlPanel_CameraLight.Name = "tabControlPanel_CameraLight";
            InitTabPanelStyle(tabControlPanel_CameraLight);
            tabControlPanel_CameraLight.TabItem = 镜头方向光;

            // 镜头方向光
            镜头方向光.AttachedControl = tabControlPanel_CameraLight;
            镜头方向光.Name = "镜头方向光";
            resources.ApplyResources(镜头方向光, "镜头方向光");

            // tabControlPanel_Season
            resources.ApplyResources(tabControlPanel_Season, "tabControlPanel_Season");
            tabControlPanel_Season.Name = "tabControlPanel_Season";
            InitTabPanelStyle(tabControlPanel_Season);
            tabControlPanel_Season.TabItem = tabItem_Season;

            // tabItem_Season
            tabItem_Season.AttachedControl = tabControlPanel_Season;
            tabItem_Season.Name = "tabItem_Season";
            resources.ApplyResources(tabItem_Season, "tabItem_Season");

            // tabControlPanel_flare
            resources.ApplyResources(tabControlPanel_flare, "tabControlPanel_flare");
            tabControlPanel_flare.Name = "tabControlPanel_flare";
            InitTabPanelStyle(tabControlPanel_flare);
            tabControlPanel_flare.TabItem = tabItem_flare;

            // tabItem_flare
            tabItem_flare.AttachedControl = tabControlPanel_flare;
            tabItem_flare.ImageIndex = 6;
            tabItem_flare.Name = "tabItem_flare";
            resources.ApplyResources(tabItem_flare, "tabItem_flare");

            // tabControlPanel_Cloud
            resources.ApplyResources(tabControlPanel_Cloud, "tabControlPanel_Cloud");
            tabControlPanel_Cloud.Name = "tabControlPanel_Cloud";
            InitTabPanelStyle(tabControlPanel_Cloud);
            tabControlPanel_Cloud.TabItem = tabItem_cloud;

            // tabItem_cloud
            tabItem_cloud.AttachedControl = tabControlPanel_Cloud;
            tabItem_cloud.ImageIndex = 5;
            tabItem_cloud.Name = "tabItem_cloud";
            resources.ApplyResources(tabItem_cloud, "tabItem_cloud");

            // tabControlPanel_FarMountain
            resources.ApplyResources(tabControlPanel_FarMountain, "tabControlPanel_FarMountain");
            tabControlPanel_FarMountain.Name = "tabControlPanel_FarMountain";
            InitTabPanelStyle(tabControlPanel_FarMountain);
            tabControlPanel_FarMountain.TabItem = tabItem_mountain;

            // tabItem_mountain
            tabItem_mountain.AttachedControl = tabControlPanel_FarMountain;
            tabItem_mountain.ImageIndex = 4;
            tabItem_mountain.Name = "tabItem_mountain";
            resources.ApplyResources(tabItem_mountain, "tabItem_mountain");

            // tabControlPanel_SkyBox
            resources.ApplyResources(tabControlPanel_SkyBox, "tabControlPanel_SkyBox");
            tabControlPanel_SkyBox.Name = "tabControlPanel_SkyBox";
            InitTabPanelStyle(tabControlPanel_SkyBox);
            tabControlPanel_SkyBox.TabItem = tabItem_sky;

            // tabItem_sky
            tabItem_sky.AttachedControl = tabControlPanel_SkyBox;
            tabItem_sky.ImageIndex = 3;
            tabItem_sky.Name = "tabItem_sky";
            resources.ApplyResources(tabItem_sky, "tabItem_sky");

            // KEnvMainForm
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(60, 60, 60);
            Controls.Add(splitContainer1);
            DoubleBuffered = true;
            Name = "KEnvMainForm";
            FormClosed += KEnvMainForm_FormClosed;
            Shown += KEnvMainForm_Shown;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tabControl_SkyBox).EndInit();
            tabControl_SkyBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
