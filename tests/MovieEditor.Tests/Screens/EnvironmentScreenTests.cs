/*
 * Drives the editor's environment panels against engine scene objects and checks both directions:
 * each control's value must reach the engine, and each engine value must show in its control. Some
 * tests open the full environment window from a loaded scene through OpenEnvironment. Others build
 * one panel directly over a fresh KGSceneCLR environment after the editor has started. Several
 * tests remove their panel from KEnvironmentManager before it is disposed. Two tests leave a
 * dialog open while another layer is selected, then check that cancelling it changes neither
 * layer.
 */
extern alias editor;

using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using editor::MovieEditor;
using editor::MovieEditor.Environment;
using Xunit;

namespace MovieEditor.Tests.Screens
{
    public class EnvironmentScreenTests
    {
        [Fact]
        public void TrueSky_HourButtonAndSliderSetTheScenesDayTime()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            MovieEngineCLR.KGSceneCLR scene = new MovieEngineCLR.KGSceneCLR();
            // The slider counts thousandths of a day: 0.5 shows as 500, and setting 750 below
            // gives 0.75.
            scene.SetTrueSkyDayTime(0.5f);

            using (TrueSkyForm form = new TrueSkyForm(scene))
            {
                form.Show();
                Assert.Equal(500, TestUtil.Field<DevComponents.DotNetBar.Controls.Slider>(form, "slider_TrueSkyDayTime").Value);

                ((Button)TestUtil.Field<Control>(form, "flowLayoutPanel_Hour").Controls[6]).PerformClick();
                Assert.Equal(0.25f, scene.GetTrueSkyDayTime());

                TestUtil.Field<DevComponents.DotNetBar.Controls.Slider>(form, "slider_TrueSkyDayTime").Value = 750;
                Assert.Equal(0.75f, scene.GetTrueSkyDayTime());
            }
        }

        /// <summary>The loaded scene's weather button opens the environment window.</summary>
        private static KEnvMainForm OpenEnvironment()
        {
            SceneForm scene = EditorStart.EditorStartTests.LoadScene();
            // Any message box raised while the weather button opens the window is closed, so the
            // click does not wait on it. The window the click creates is then read back from the
            // scene form's field.
            TestUtil.ClosingMessageBoxes(() => TestUtil.Field<ButtonItem>(scene, "buttonItemWeather").RaiseClick());
            return TestUtil.Field<KEnvMainForm>(scene, "m_EnvMainForm");
        }

        [Fact]
        public void GlobalLighting_ListsTheDefaultProbeAndSetsTheSunsIntensity()
        {
            KEnvMainForm env = OpenEnvironment();
            KEnvGlobalLighting panel = TestUtil.Field<KEnvGlobalLighting>(env, "m_GlobalLightingForm");

            // A fresh scene's environment map is "Default", and its sun direction is (0, 1, 0),
            // shown to two decimals with a space after each comma.
            Assert.Equal("Default", TestUtil.Field<ComboBox>(panel, "comboBox_EnvMapType").Text);
            Assert.Equal("(0.00, 1.00, 0.00)", TestUtil.Field<Control>(panel, "label_sunlightDir").Text);
            // Setting the value runs the box's change handler, which must write the decimal 2.5 to
            // the engine as the float 2.5.
            TestUtil.Field<NumericUpDown>(panel, "numericUpDown_SunDiffuseIntensity").Value = 2.5m;
            Assert.Equal(2.5f, env.environment.GetDiffuseIntensity_SunLight());
        }

        [Fact]
        public void Weather_TheTextureListButtonOpensTheBrowserOnTheShippedCatalogue()
        {
            KEnvMainForm env = OpenEnvironment();
            // The texture browser lists the shipped resource catalogue, so ResourceHelper is
            // loaded from the editor's ResourcePack folder before the button is clicked.
            global::ResourcePack.ResourceHelper.Instance.LoadFromFile(EditorLayer.StartupPath + @"\ResourcePack");
            DynamicWeatherForm panel = TestUtil.Field<DynamicWeatherForm>(env, "m_WeatherPanel");
            TestUtil.Field<Button>(panel, "button_TextureList").PerformClick();

            // The one browser found among the open forms is disposed by the using, so it does not
            // stay open for later tests. Its title must end with "--" followed by the panel's
            // texture label.
            using (editor::MovieEditor.ResourceExplorer.TextureBrowser browser = Application.OpenForms.OfType<editor::MovieEditor.ResourceExplorer.TextureBrowser>().Single())
            {
                Assert.True(browser.Visible);
                Assert.EndsWith("--" + TestUtil.Field<Control>(panel, "labelX_Texture").Text, browser.Text);
            }
        }

        [Fact]
        public void SeasonTime_ShowsTheWindDirectionAndEnablesTheWind()
        {
            KEnvMainForm env = OpenEnvironment();
            // The season panel sits on its own tab and becomes visible only once that tab is
            // selected.
            TestUtil.Field<DevComponents.DotNetBar.TabControl>(env, "tabControl_Env").SelectedTab = TestUtil.Field<TabItem>(env, "tabItem_Season");
            DynamicSeasonTimeForm panel = TestUtil.Field<DynamicSeasonTimeForm>(env, "m_SeasonTimePanel");
            Assert.True(panel.Visible);

            // The wind direction label uses a different layout from the sun's, with the space
            // before each comma.
            Assert.Equal("(0.00 ,-1.00 ,0.00)", TestUtil.Field<Control>(panel, "labelX_WindDir").Text);
            TestUtil.Field<CheckBox>(panel, "checkBox_EnableWind").Checked = true;
            MovieEngineCLR.EnvWindDescCLR wind = new MovieEngineCLR.EnvWindDescCLR();
            env.environment.GetWindParameters(ref wind);
            // bEnableWind is an int on the engine side, so the checked box must arrive as 1.
            Assert.Equal(1, wind.bEnableWind);
        }

        /// <summary>
        /// An environment file whose WSSM and WSSM blur flags are on, loaded while the engine has them off: the engine
        /// option takes the file's flags.
        /// </summary>
        [Fact]
        public void LoadingAnEnvironmentFileSetsItsWssmFlagsOnTheEngine()
        {
            KEnvMainForm env = OpenEnvironment();
            string strFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "env_wssm_" + System.Guid.NewGuid().ToString("N") + ".json");
            KEnvGlobalLighting lighting = TestUtil.Field<KEnvGlobalLighting>(env, "m_GlobalLightingForm");
            // Only the two WSSM flags are set by hand. The weather, sky box, light and environment
            // map entries are serialised from the window's current panels, and the cloud and far
            // mountain lists are empty, so the file differs from the loaded state only in those
            // flags.
            Newtonsoft.Json.Linq.JObject json = new Newtonsoft.Json.Linq.JObject
            {
                { "enableWssm", 1 }, { "enableWssmBlur", 1 },
                { "cloudList", new Newtonsoft.Json.Linq.JObject() }, { "farMountainList", new Newtonsoft.Json.Linq.JObject() },
                { "oldSkyWeather", Newtonsoft.Json.Linq.JToken.FromObject(TestUtil.Field<DynamicWeatherForm>(env, "m_WeatherPanel").EditorWeatherParam) },
                { "oldSkySkyBox", Newtonsoft.Json.Linq.JToken.FromObject(TestUtil.Field<DynamicSkyBoxForm>(env, "m_SkyBoxPanel").EditorSkyBoxParam) },
                { "sunlight", Newtonsoft.Json.Linq.JToken.FromObject(lighting.EditorSunLightParam) },
                { "moonlight", Newtonsoft.Json.Linq.JToken.FromObject(lighting.EditorMoonLightParam) },
                { "envMap", Newtonsoft.Json.Linq.JToken.FromObject(lighting.EditorEnvMap) },
            };
            System.IO.File.WriteAllText(strFile, json.ToString());

            env.LoadNewEnvParam(strFile);
            // The flags are read back from the engine option rather than the window, because the
            // load must pass them on to the engine.
            editor::KENGINE_OPTION option = CommandHelper.GetEngineOption();
            Assert.Equal(1, option.bEnableWSSM);
            Assert.Equal(1, option.bEnableWSSMBlur);
            System.IO.File.Delete(strFile);
        }

        /// <summary>
        /// The season panel opened on a scene whose season is on, late in the year and at some intensity: it shows
        /// those values and leaves them in the scene.
        /// </summary>
        [Fact]
        public void SeasonTime_OpeningThePanelKeepsTheScenesSeasonSettings()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            MovieEngineCLR.KGSceneCLR scene = new MovieEngineCLR.KGSceneCLR();
            // The season is set before the panel is built, so building the panel must read these
            // values rather than write its own over them.
            scene.UpdateSeasonRelativeYearTime(0.75f);
            scene.SetSeasonParam(true, 0.75f, 0.5f);

            using (DynamicSeasonTimeForm panel = new DynamicSeasonTimeForm(scene, scene.GetEnvironment()))
            {
                bool bUseSeason = false;
                float fSeason = 0f, fIntensity = 0f;
                // Read from the scene after the panel exists: the panel must not have reset the
                // season flag or the intensity.
                scene.GetSeasonParam(ref bUseSeason, ref fSeason, ref fIntensity);
                Assert.True(bUseSeason);
                Assert.Equal(0.5f, fIntensity);
                Assert.True(TestUtil.Field<CheckBox>(panel, "checkBox_EnableSeason").Checked);
                Assert.Equal(0.5m, TestUtil.Field<NumericUpDown>(panel, "numericUpDown_SeasonIntensity").Value);
                // Unregisters the panel before the using disposes it, so the shared manager keeps
                // no disposed view for later tests.
                KEnvironmentManager.Instance.RemoveEnvironmentView(panel);
            }
        }

        /// <summary>
        /// The environment window's lens flare panel (KEnvMainForm.InitLensFlarePanle) on an environment whose flare
        /// descriptor names no texture: it lists the sun's flares and loads no texture, with no box for a file "\".
        /// </summary>
        [Fact]
        public void LensFlare_ListsTheSunsFlaresWhenTheDescriptorNamesNoTexture()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            MovieEngineCLR.KG_EnvironmentCLR environment = new MovieEngineCLR.KGSceneCLR().GetEnvironment();
            environment.AddLensFlare(new MovieEngineCLR.EnvLensFlareCLR(), 1);

            using (DynamicLensFlareForm form = new DynamicLensFlareForm(environment))
            {
                form.Show();
                Assert.Equal("", TestUtil.Field<Control>(form, "textBoxX_LensFlareTex").Text);
                Assert.Equal(1, TestUtil.Field<ListBox>(form, "listBox_LensFlare").Items.Count);
            }
        }

        /// <summary>An environment with two far mountain layers that differ in fog blend factor and colour.</summary>
        private static MovieEngineCLR.KG_EnvironmentCLR TwoFarMountains()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            MovieEngineCLR.KG_EnvironmentCLR environment = new MovieEngineCLR.KGSceneCLR().GetEnvironment();
            // Both colours are ARGB values above int.MaxValue, so they are cast unchecked. fArrUp
            // is given three zeros. The two layers differ in texture, fog blend factor and colour,
            // so each can be told apart.
            environment.AddFarMountain(new MovieEngineCLR.EnvFarMountainDescCLR { strTexturePath = @"\data\a.tga", strBlendTexturePath = "", fFogBlendFactor = 0.25f, nColor = unchecked((int)0xFF102030), fArrUp = new float[3] });
            environment.AddFarMountain(new MovieEngineCLR.EnvFarMountainDescCLR { strTexturePath = @"\data\b.tga", strBlendTexturePath = "", fFogBlendFactor = 0.75f, nColor = unchecked((int)0xFF405060), fArrUp = new float[3] });
            return environment;
        }

        [Fact]
        public void FarMountain_SelectingALayerShowsItsFogBlendFactor()
        {
            MovieEngineCLR.KG_EnvironmentCLR environment = TwoFarMountains();
            using (DynamicFarMountainForm form = new DynamicFarMountainForm(environment))
            {
                form.Show();
                // The first layer is selected when the form shows, so the box starts at its 0.25;
                // selecting index 1 must change it to 0.75.
                Assert.Equal(0.25m, TestUtil.Field<NumericUpDown>(form, "numericUpDown_SubColor").Value);
                TestUtil.Field<ListBox>(form, "listBox_FarMountain").SelectedIndex = 1;
                Assert.Equal(0.75m, TestUtil.Field<NumericUpDown>(form, "numericUpDown_SubColor").Value);
            }
        }

        /// <summary>The colour picker is not modal: the user may pick another layer before cancelling it.</summary>
        [Fact]
        public void FarMountain_CancellingTheColourPickerAfterPickingAnotherLayerLeavesThatLayersColour()
        {
            MovieEngineCLR.KG_EnvironmentCLR environment = TwoFarMountains();
            using (DynamicFarMountainForm form = new DynamicFarMountainForm(environment))
            {
                form.Show();
                // Opens the picker for layer 0, the layer selected at the time.
                TestUtil.Field<Button>(form, "button_Color").PerformClick();
                TestUtil.Field<ListBox>(form, "listBox_FarMountain").SelectedIndex = 1;
                // The one open picker is found among the open forms and disposed after its cancel.
                // Cancelling must restore the colour of layer 0, the layer it was opened for, and
                // leave layer 1 alone.
                using (global::EditorControl.ColorPickerDialog picker = Application.OpenForms.OfType<global::EditorControl.ColorPickerDialog>().Single())
                    TestUtil.Field<Button>(picker, "btn_cancel").PerformClick();

                MovieEngineCLR.EnvFarMountainDescCLR layer = new MovieEngineCLR.EnvFarMountainDescCLR();
                environment.GetFarMountainParameters(ref layer, 1);
                // Each layer still holds the colour TwoFarMountains gave it.
                Assert.Equal(unchecked((int)0xFF405060), layer.nColor);
                environment.GetFarMountainParameters(ref layer, 0);
                Assert.Equal(unchecked((int)0xFF102030), layer.nColor);
            }
        }

        /// <summary>
        /// The cloud panel refreshed from the engine after layers were removed elsewhere while a higher layer was
        /// selected: it lists the layers left and selects the last of them.
        /// </summary>
        [Fact]
        public void Cloud_RefreshAfterLayersRemovedElsewhereSelectsTheLastLayerLeft()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            MovieEngineCLR.KG_EnvironmentCLR environment = new MovieEngineCLR.KGSceneCLR().GetEnvironment();
            // Three layers, so removing two leaves one, and the selected index 2 then points past
            // the end of the list.
            foreach (string texture in new[] { "a", "b", "c" })
                environment.AddCloud(new MovieEngineCLR.EnvCloudDescCLR { strColorMapPath = @"data\cloud\" + texture + ".dds", strMaskMapPath = "", strBlendColorMapPath = "" });

            using (DynamicCloudForm form = new DynamicCloudForm(environment))
            {
                form.Show();
                ListBox list = TestUtil.Field<ListBox>(form, "listBox_Cloud");
                list.SelectedIndex = 2;
                // The higher index is deleted first so that index 1 still names the second layer.
                // Both deletions go straight to the engine without passing through the panel.
                environment.DeleteCloud(2u);
                environment.DeleteCloud(1u);

                // Refreshing must rebuild the list from the engine and move the selection back to
                // the last layer left, index 0.
                form.ReFreshView();
                Assert.Equal(1, list.Items.Count);
                Assert.Equal(0, list.SelectedIndex);
                KEnvironmentManager.Instance.RemoveEnvironmentView(form);
            }
        }

        /// <summary>
        /// The cloud panel's texture browser opened on one layer, another layer selected, then the browser cancelled:
        /// the first layer gets its old path back and the other layer keeps its own.
        /// </summary>
        [Fact]
        public void Cloud_TextureBrowserCancelledAfterSelectingAnotherLayerLeavesThatLayer()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            // Loaded so that the cloud texture button has a catalogue for its browser.
            global::ResourcePack.ResourceHelper.Instance.LoadFromFile(EditorLayer.StartupPath + @"\ResourcePack");
            MovieEngineCLR.KG_EnvironmentCLR environment = new MovieEngineCLR.KGSceneCLR().GetEnvironment();
            foreach (string texture in new[] { "a", "b" })
                environment.AddCloud(new MovieEngineCLR.EnvCloudDescCLR { strColorMapPath = @"data\cloud\" + texture + ".dds", strMaskMapPath = "", strBlendColorMapPath = "" });

            using (DynamicCloudForm form = new DynamicCloudForm(environment))
            {
                form.Show();
                ListBox list = TestUtil.Field<ListBox>(form, "listBox_Cloud");
                list.SelectedIndex = 0;
                // The browser opens for layer 0. Closing it after the selection has moved to layer
                // 1 is the cancel.
                TestUtil.Field<Button>(form, "button_CloudTexPath").PerformClick();
                list.SelectedIndex = 1;
                Application.OpenForms.OfType<editor::MovieEditor.ResourceExplorer.TextureBrowser>().Single().Close();

                MovieEngineCLR.EnvCloudDescCLR first = new MovieEngineCLR.EnvCloudDescCLR(), second = new MovieEngineCLR.EnvCloudDescCLR();
                environment.GetCloudParameters(ref first, 0u);
                environment.GetCloudParameters(ref second, 1u);
                // Both paths are unchanged: the close restored a.dds to layer 0 and did not write
                // it over layer 1's b.dds.
                Assert.Equal(@"data\cloud\a.dds", first.strColorMapPath);
                Assert.Equal(@"data\cloud\b.dds", second.strColorMapPath);
                KEnvironmentManager.Instance.RemoveEnvironmentView(form);
            }
        }
    }
}
