using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppFramework;
using DevComponents.AdvTree;
using EngineInterop;
using KCommonData;
using ResourceControls;
using ResourcePack;
using Xunit;

namespace MovieEditor.Tests.Plugins
{
    /// <summary>Each plug-in set up and driven as the map editor host does: SetUp with an IKApp, then view events.</summary>
    public class PluginTests
    {
        /// <summary>
        /// Stands in for the host: it is the IKApp handed to SetUp and also a receiver on its own
        /// event manager, so one object both sends view events and records them.
        /// </summary>
        class TestApp : IKApp, IReceiver
        {
            public AppFramework.MainWindow Main = new AppFramework.MainWindow();
            public KEventManager Events = new KEventManager();
            /// <summary>
            /// Event ids in arrival order; the test after NEW_MAP looks here for MAP_OPEND.
            /// </summary>
            public List<EnumViewEvent> Heard = new List<EnumViewEvent>();

            public TestApp(Type typeInPlugin)
            {
                Main.Show();
                // Single throws unless exactly one type in the assembly is assignable to IPlugin,
                // so a plug-in assembly with none or with two fails here.
                Type pluginType = typeInPlugin.Assembly.GetTypes().Single(t => typeof(IPlugin).IsAssignableFrom(t));
                // The true argument lets Activator use a non-public parameterless constructor; a
                // SetUp that returns false fails the test.
                Assert.True(((IPlugin)Activator.CreateInstance(pluginType, true)).SetUp(this));
                Events.AddReceiver(EnumEventType.ViewEvent, this);
            }

            /// <summary>What the plug-ins added to the main window's tool area.</summary>
            public Control.ControlCollection Tools { get { return Main.Controls.OfType<Panel>().Single().Controls; } }

            public AppFramework.MainWindow GetMainWindow() { return Main; }
            public KEventManager GetEventManager() { return Events; }
            /// <summary>
            /// Every EventId is cast to EnumViewEvent, matching the ViewEvent registration made in
            /// the constructor.
            /// </summary>
            public void ReceiveEvent(object pSender, KEventArg e) { Heard.Add((EnumViewEvent)e.EventId); }

            public void Send(EnumViewEvent eId)
            {
                // Always a ViewEvent with no parameter and this app as sender; data events are
                // sent through Events directly instead.
                Events.SendEvent(this, new KEventArg(EnumEventType.ViewEvent, eId, null));
            }
        }

        /// <summary>
        /// Writes a two-row environment table, shows the map setting form, checks the skybox tree
        /// lists the rows by Name in file order, selects the second row and expects its
        /// ResourcePath on the scene, then closes the form.
        /// </summary>
        [Fact]
        public void EnvironmentShowsItsSettingFormAppliesTheChosenSettingAndRemovesIt()
        {
            string strDir = Application.StartupPath + "\\ResourcePack";
            // Remembered so the finally block removes the folder only if this test made it.
            bool bNewDir = !Directory.Exists(strDir);
            Directory.CreateDirectory(strDir);
            // Tab-separated with a header row; row 2 gives the node text "Night" and the path
            // "env\\night.ini" asserted below.
            File.WriteAllText(strDir + "\\SceneEnv.Env", "ID\tName\tResourcePath\n1\tDay\tenv\\day.ini\n2\tNight\tenv\\night.ini\n");
            try
            {
                // A fresh scene, so the Environment asserted can only have come from the selection
                // below.
                KDataLayer.Instance.Scene = new KGSceneCLR();
                TestApp app = new TestApp(typeof(global::Environment.EnvironmentForm));
                app.Send(EnumViewEvent.VE_ShowMapSetting);
                global::Environment.EnvironmentForm form = app.Tools.OfType<global::Environment.EnvironmentForm>().Single();

                AdvTree tree = TestUtil.Field<AdvTree>(form, "advTreeSkybox");
                Assert.Equal(new[] { "Day", "Night" }, tree.Nodes.Cast<Node>().Select(n => n.Text));
                // Nodes[1] is the Night row; setting SelectedNode is enough, with no click.
                tree.SelectedNode = tree.Nodes[1];
                Assert.Equal("env\\night.ini", KDataLayer.Instance.Scene.Environment);

                app.Send(EnumViewEvent.VE_CloseMapSetting);
                // Only the form is taken out: Tools reads the controls of the main window's single
                // Panel, and that Panel must still be there for Single to succeed.
                Assert.Empty(app.Tools);
                app.Main.Close();
            }
            finally
            {
                File.Delete(strDir + "\\SceneEnv.Env");
                if (bNewDir)
                    Directory.Delete(strDir);
            }
        }

        /// <summary>
        /// NEW_MAP brings up the terrain dialog; choosing size index 1 must give a 256 scene, one
        /// MainForm MDI child holding one ViewWindow, and a MAP_OPEND event back to the host.
        /// </summary>
        [Fact]
        public void SceneControlerBuildsTerrainOfTheChosenSizeAndShowsItsViewWindow()
        {
            TestApp app = new TestApp(typeof(SceneControler.MapList));
            // The handler goes in before the event that opens the dialog, so it is waiting when
            // the dialog appears during Send.
            TestUtil.WhenShown<SceneControler.BulidTerrain>(dlg =>
            {
                // Index 1 of the size combo is the choice the 256 assert below depends on.
                TestUtil.Field<ComboBox>(dlg, "comboBoxEx1").SelectedIndex = 1;
                TestUtil.Field<Button>(dlg, "buttonOk").PerformClick();
            });
            app.Send(EnumViewEvent.NEW_MAP);

            Assert.Equal(256, KDataLayer.Instance.Scene.Size);
            SceneControler.MainForm mainForm = app.Main.MdiChildren.OfType<SceneControler.MainForm>().Single();
            Assert.Single(mainForm.Controls.OfType<SceneControler.ViewWindow>());
            Assert.Contains(EnumViewEvent.MAP_OPEND, app.Heard);
            app.Main.Close();
        }

        /// <summary>
        /// Opens an existing 128-size map, builds a new 256 map, then saves; the new map must go to
        /// a newly named file while the opened map's file keeps its first line.
        /// </summary>
        [Fact]
        public void SceneControlerAsksANameForANewMapRatherThanSavingOverTheOpenedOne()
        {
            string tab = Application.StartupPath + "\\ResourcePack\\MapList.tab";
            string source = Application.StartupPath + "\\source";
            string oldMap = source + "\\Map\\old\\old.map";
            // The existing MapList.tab is kept so finally can write it back; null means there was
            // none and the file is deleted.
            string shippedTab = File.Exists(tab) ? File.ReadAllText(tab) : null;
            bool bNewSource = !Directory.Exists(source);
            Directory.CreateDirectory(Path.GetDirectoryName(tab));
            Directory.CreateDirectory(Path.GetDirectoryName(oldMap));
            // One row, ID 7, named "old", whose ResourcePath is relative to the startup folder and
            // points at oldMap.
            File.WriteAllText(tab, "ID\tName\tResourcePath\tUnderEditorTool\n7\told\tsource\\Map\\old\\old.map\t1\n");
            // 128 differs from the 256 the new map gets, so the two asserts below tell which file
            // was written.
            File.WriteAllText(oldMap, "Size\t128\n");
            try
            {
                TestApp app = new TestApp(typeof(SceneControler.MapList));
                // Picks the table's only row and clicks Load to open it.
                TestUtil.WhenShown<SceneControler.MapList>(dlg =>
                {
                    AdvTree tree = TestUtil.Field<AdvTree>(dlg, "advTree1");
                    tree.SelectedNode = tree.Nodes[0];
                    TestUtil.Field<Button>(dlg, "buttonX_Load").PerformClick();
                });
                app.Send(EnumViewEvent.OPEN_MAP);
                TestUtil.WhenShown<SceneControler.BulidTerrain>(dlg =>
                {
                    TestUtil.Field<ComboBox>(dlg, "comboBoxEx1").SelectedIndex = 1;
                    TestUtil.Field<Button>(dlg, "buttonOk").PerformClick();
                });
                app.Send(EnumViewEvent.NEW_MAP);

                // A plain save of the new map asks for its name, as it has none yet.
                TestUtil.WhenShown<SceneControler.SaveForm>(dlg =>
                {
                    TestUtil.Field<TextBox>(dlg, "textBoxX_Name").Text = "fresh";
                    TestUtil.Field<Button>(dlg, "buttonX_OK").PerformClick();
                });
                app.Send(EnumViewEvent.SAVE_MAP);
                // The opened map's file still begins with 128, so the save did not write over it.
                Assert.Equal("Size\t128", File.ReadAllLines(oldMap)[0]);
                // The typed name "fresh" sets both the folder and the file name:
                // source\Map\fresh\fresh.map.
                Assert.Equal("Size\t256", File.ReadAllLines(source + "\\Map\\fresh\\fresh.map")[0]);
                app.Main.Close();
            }
            finally
            {
                if (shippedTab != null)
                    File.WriteAllText(tab, shippedTab);
                else
                    File.Delete(tab);
                // If this test made the source folder the whole tree goes; otherwise only the two
                // map folders are removed.
                foreach (string dir in bNewSource ? new[] { source } : new[] { source + "\\Map\\old", source + "\\Map\\fresh" })
                    if (Directory.Exists(dir))
                        Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The texture tree lists the scene's detail textures in the order they were added, and a
        /// DataChanged data event fills it again from the scene.
        /// </summary>
        [Fact]
        public void TerrainToolShowsItsFormWithTheScenesTexturesAndRefillsThemWhenTheDataChanges()
        {
            KGSceneCLR scene = new KGSceneCLR();
            scene.AddDetailTexture("data\\grass.dds");
            scene.AddDetailTexture("data\\rock.dds");
            KDataLayer.Instance.Scene = scene;
            TestApp app = new TestApp(typeof(TerrainTool.TerrainForm));
            app.Send(EnumViewEvent.ShowFrm);

            TerrainTool.TerrainForm form = app.Tools.OfType<TerrainTool.TerrainForm>().Single();
            AdvTree tree = TestUtil.Field<AdvTree>(form, "advTreeTexture");
            Assert.Equal(new[] { "data\\grass.dds", "data\\rock.dds" }, tree.Nodes.Cast<Node>().Select(n => n.Text));

            // A map is built with another texture; the host tells the plug-ins that the data changed.
            scene.AddDetailTexture("data\\sand.dds");
            // A DataEvent rather than a ViewEvent, so it bypasses Send.
            app.Events.SendEvent(app, new KEventArg(EnumEventType.DataEvent, EnumDataEvent.DataChanged, null));
            // Three nodes, not five: the tree holds the scene's list once, with no copies of the
            // first two left over.
            Assert.Equal(3, tree.Nodes.Count);
            app.Send(EnumViewEvent.RemoveFrm);
            Assert.Empty(app.Tools);
            app.Main.Close();
        }

        /// <summary>
        /// The plant button opens the planting panel; the model view must sit in the grass model
        /// panel, the tool's maximum width is read back as 300, and the density spin box feeds the
        /// tool's per-square-metre count.
        /// </summary>
        [Fact]
        public void TerrainToolsPlantButtonOpensTheGrassTabAndSendsItsSizes()
        {
            // Each path becomes a chain of folder packs ending in a model pack, loaded as the
            // program's catalogue.
            Screens.ActorScreenTests.LoadResourcePacks("官方资源\\地形物件模型\\草模型\\Reed", "官方资源\\地形物件模型\\石头模型\\Rock",
                "官方资源\\地形物件模型\\灌木模型\\Bush");
            KDataLayer.Instance.Scene = new KGSceneCLR();
            TestApp app = new TestApp(typeof(TerrainTool.TerrainForm));
            app.Send(EnumViewEvent.ShowFrm);
            TerrainTool.TerrainForm form = app.Tools.OfType<TerrainTool.TerrainForm>().Single();
            TestUtil.Field<Button>(form, "buttonPlant").PerformClick();

            using (TerrainTool.TerrainObject plant = TestUtil.Field<TerrainTool.TerrainObject>(form, "m_TerrainObject"))
            {
                // Same instance, so the model view form was re-parented into the grass panel.
                Assert.Same(TestUtil.Field<Panel>(plant, "panelGrassModel"), TestUtil.Field<Form>(plant, "m_ModelView").Parent);
                KGTerrainToolCLR tool = TestUtil.Field<KGTerrainToolCLR>(plant, "m_TerrainTool");
                Assert.Equal(300f, TestUtil.Field<float>(tool, "m_fWidthMax"));
                // 2.5 is exact in both decimal and float, so the float comparison below is exact.
                TestUtil.Field<NumericUpDown>(plant, "numericUpDownDensity").Value = 2.5m;
                Assert.Equal(2.5f, TestUtil.Field<float>(tool, "m_fNumPerM2"));
            }
            app.Send(EnumViewEvent.RemoveFrm);
            app.Main.Close();
        }

        /// <summary>
        /// A 4-by-2 grass texture is browsed and its strides reach the scene; the tool's pattern
        /// list always holds the selected model of the tab being shown.
        /// </summary>
        [Fact]
        public void TerrainToolsPlantSendsTheBrowsedTexturesGridAndTheShownTabsModels()
        {
            Screens.ActorScreenTests.LoadResourcePacks("官方资源\\地形物件模型\\草模型\\Reed", "官方资源\\地形物件模型\\石头模型\\Rock",
                "官方资源\\地形物件模型\\石头模型\\Slab", "官方资源\\地形物件模型\\灌木模型\\Bush", "官方资源\\纹理\\GrassTexture\\grass");
            KResourcePack grass = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\纹理\\GrassTexture\\grass");
            // LoadResourcePacks makes every last path segment a model pack, so this one is turned
            // into a texture here.
            grass.ResourceType = ResourceType.ERT_TEXTURE;
            // The table entry shares the pack's ResourceID; its Path names grass.tga under the
            // plantgrid folder made below.
            ResourceHelper.Instance.GetReourceTable(ResourceType.ERT_TEXTURE).AddResouce(new KResourceInfo
                { ResourceID = grass.ResourceID, ResourceType = ResourceType.ERT_TEXTURE, Name = "grass", Path = "plantgrid\\grass.tga" });
            // Bush gets no model-table entry; only these three are registered.
            foreach (string model in new[] { "草模型\\Reed", "石头模型\\Rock", "石头模型\\Slab" })
            {
                KResourcePack pack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\地形物件模型\\" + model);
                ResourceHelper.Instance.GetReourceTable(ResourceType.ERT_MDL).AddResouce(new KResourceInfo
                    { ResourceID = pack.ResourceID, ResourceType = ResourceType.ERT_MDL, Name = pack.PackName, Path = "data\\" + pack.PackName + ".mdl" });
            }
            string grid = Application.StartupPath + "\\plantgrid";
            Directory.CreateDirectory(grid);
            // Lies in the same folder and has the same base name as the texture's Path; StrideX 4
            // and StrideY 2 are the values asserted after browsing.
            File.WriteAllText(grid + "\\grass.ini", "[Texture]\nStrideX=4\nStrideY=2\n");
            KGSceneCLR scene = new KGSceneCLR();
            KDataLayer.Instance.Scene = scene;
            TestApp app = new TestApp(typeof(TerrainTool.TerrainForm));
            app.Send(EnumViewEvent.ShowFrm);
            TerrainTool.TerrainForm form = app.Tools.OfType<TerrainTool.TerrainForm>().Single();
            TestUtil.Field<Button>(form, "buttonPlant").PerformClick();
            try
            {
                using (TerrainTool.TerrainObject plant = TestUtil.Field<TerrainTool.TerrainObject>(form, "m_TerrainObject"))
                {
                    // A grass sheet of 4 by 2 sub-images is chosen: the engine cuts it so.
                    TestUtil.WhenShown<TextureBrowser>(dlg =>
                    {
                        // Selects list item 0 and clicks the dialog's only button.
                        TestUtil.Field<ListBox>(dlg, "m_List").SelectedIndex = 0;
                        dlg.Controls.OfType<Button>().Single().PerformClick();
                    });
                    TestUtil.Field<Button>(plant, "buttonTextureBrowse").PerformClick();
                    // The scene keeps the strides under key 0 as {4, 2}.
                    Assert.Equal(new[] { 4, 2 }, TestUtil.Field<Dictionary<int, int[]>>(scene, "m_Strides")[0]);

                    // Reed on the grass tab, Rock then Slab on the stone tab; back on the grass tab, Reed is what is planted.
                    KGTerrainToolCLR tool = TestUtil.Field<KGTerrainToolCLR>(plant, "m_TerrainTool");
                    AdvTree grassList = TestUtil.Field<AdvTree>(plant, "advTreeGrassModelList");
                    AdvTree stoneList = TestUtil.Field<AdvTree>(plant, "advTreeStoneModelList");
                    DevComponents.DotNetBar.TabControl tabs = TestUtil.Field<DevComponents.DotNetBar.TabControl>(plant, "tabControl1");
                    grassList.SelectedNode = grassList.FindNodeByText("Reed");
                    tabs.SelectedTab = TestUtil.Field<DevComponents.DotNetBar.TabItem>(plant, "tabItem2");
                    stoneList.SelectedNode = stoneList.FindNodeByText("Rock");
                    stoneList.SelectedNode = stoneList.FindNodeByText("Slab");
                    // One entry, 1: choosing Slab replaced Rock rather than adding to it.
                    Assert.Equal(new[] { 1 }, TestUtil.Field<int[]>(tool, "m_PatternList"));
                    tabs.SelectedTab = TestUtil.Field<DevComponents.DotNetBar.TabItem>(plant, "tabItem1");
                    // Showing the grass tab again replaces the entry with Reed's, 0.
                    Assert.Equal(new[] { 0 }, TestUtil.Field<int[]>(tool, "m_PatternList"));
                }
            }
            finally
            {
                // Runs even if an assert fails, so the folder, form and window are cleaned up.
                Directory.Delete(grid, true);
                app.Send(EnumViewEvent.RemoveFrm);
                app.Main.Close();
            }
        }

        /// <summary>
        /// Collects Param1 of each resource event as a string; a Param1 that is not a string makes
        /// the cast throw.
        /// </summary>
        class ResReceiver : ResourceForm.IResReceiver
        {
            public List<string> Paths = new List<string>();
            public void ReceiveEvent(object pSender, ResourceForm.REArg e) { Paths.Add((string)e.Param1); }
        }

        /// <summary>
        /// Calls the form's selection handler directly; the resource event must carry the path once
        /// and the scene's ObjInHand must take the same path.
        /// </summary>
        [Fact]
        public void ResourceFormHandsTheChosenResourceOn()
        {
            KDataLayer.Instance.Scene = new KGSceneCLR();
            TestApp app = new TestApp(typeof(ResourceForm.ResourceFormEx));
            app.Send(EnumViewEvent.EnumVE_ResourceFrmShow);
            ResourceForm.ResourceFormEx form = app.Tools.OfType<ResourceForm.ResourceFormEx>().Single();

            ResReceiver receiver = new ResReceiver();
            // Registered only around the call, so the ResEventManager singleton holds no reference
            // to it after the test.
            ResourceForm.ResEventManager.Instance.AddReceiver(receiver);
            KResourceInfo info = new KResourceInfo();
            info.Path = "data\\tree.mesh";
            // Null sender: the handler is called directly, with no tree involved.
            form.OnResouceSelectEvent(null, new ResourceSelectEventArgs(info));
            ResourceForm.ResEventManager.Instance.RemoveReceiver(receiver);

            Assert.Equal(new[] { "data\\tree.mesh" }, receiver.Paths);
            Assert.Equal("data\\tree.mesh", KDataLayer.Instance.Scene.ObjInHand);
            app.Send(EnumViewEvent.EnumVE_ResourceFrmClose);
            Assert.Empty(app.Tools);
            app.Main.Close();
        }
    }
}
