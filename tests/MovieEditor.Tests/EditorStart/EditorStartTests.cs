extern alias editor;

using System.IO;
using System.Reflection;
using System.Threading;
using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using editor::MovieEditor.History;
using Xunit;
using EnumObjectType = editor::MovieEditor.EnumObjectType;

namespace MovieEditor.Tests.EditorStart
{
    public class EditorStartTests
    {
        private static bool? s_init;
        /// <summary>The stand-in of the version check's and the usage report's server (stubs/LauncherServer).</summary>
        private static LauncherServer.Server s_server;

        /// <summary>
        /// The start as Program.Main runs it with "NOTLAUCNER": Init (which makes the main window), on the shipped data,
        /// with the editor's server addresses pointed at the stand-in server on a free 127.0.0.1 port.
        /// </summary>
        internal static bool Start()
        {
            if (s_init.HasValue) return s_init.Value;
            int port = TestUtil.FreePort();
            s_server = new LauncherServer.Server(port, "", "");
            s_server.Start();
            editor::MovieEditor.Properties.Settings.Default["VersionUrl"] = "http://127.0.0.1:" + port + "/api.php";
            editor::MovieEditor.Properties.Settings.Default["ReportUrl"] = "http://127.0.0.1:" + port + "/report/MovieEditor/Active";
            // The program's folder is where the build copies the shipped data (not the test host's folder, nor the shadow copy).
            EditorLayer.m_StartupPath = Path.GetDirectoryName(new System.Uri(typeof(EditorLayer).Assembly.CodeBase).LocalPath);
            s_init = EditorLayer.Init();
            // Run is not called: it shows the main window, whose Load hooks the Windows desktop's keyboard (user32,
            // not on Mono), and whose scene loads make the WPF animation panel; the tests drive the window's handlers.

            // Init starts the resource pack load without waiting for it; let it finish before the test ends.
            for (int i = 0; i < 100 && global::ResourcePack.ResourceHelper.Instance.RootResourcePack == null; i++)
                Thread.Sleep(100);
            Thread.Sleep(1000);
            return s_init.Value;
        }

        /// <summary>
        /// A user's map chosen in the main window's scene list (its second tab lists the maps under the sources
        /// folder's Map folder) and loaded into a scene form, as MainForm.LoadMap does. LoadMap itself first makes the
        /// animation panel, a WPF control that Mono cannot make, so the scene form is joined to the window here.
        /// </summary>
        internal static SceneForm LoadScene()
        {
            Assert.True(Start());
            MainForm main = EditorLayer.MainFrm;
            if (main.sceneform != null) return main.sceneform;
            string sources = TestUtil.NewFolder() + "/";
            Directory.CreateDirectory(sources + "Map/demo");
            File.WriteAllText(sources + "Map/demo/demo.map", "map");
            typeof(EditorLayer).GetField("m_SourcesDir", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, sources);

            TestUtil.WhenShown<SceneList>(list =>
            {
                TestUtil.Field<DevComponents.DotNetBar.TabStrip>(list, "tabStrip1").SelectedTabIndex = 1;
                DevComponents.AdvTree.AdvTree tree = TestUtil.Field<DevComponents.AdvTree.AdvTree>(list, "advTree1");
                tree.SelectedNode = tree.Nodes[0];
                TestUtil.Field<System.Windows.Forms.Button>(list, "buttonX_Load").PerformClick();
            });
            Assert.Equal(System.Windows.Forms.DialogResult.Yes, main.sceneList.ShowDialog(main));

            SceneForm sceneForm = new SceneForm();
            sceneForm.TopLevel = false;
            sceneForm.Text = main.sceneList.MapName;
            sceneForm.MovieMainForm = main;
            sceneForm.MdiParent = main;
            sceneForm.Show();
            Assert.True(sceneForm.LoadScene(main.sceneList.MapId, main.sceneList.FilePath));
            main.sceneform = sceneForm;
            return sceneForm;
        }

        [Fact]
        public void SceneList_ChosenMapLoadsIntoTheEngine()
        {
            SceneForm sceneForm = LoadScene();

            Assert.Equal("demo.map", sceneForm.Text);
            Assert.Same(sceneForm.Scene, EngineLayer.MainScene);
            Assert.EndsWith("Map/demo/demo.map", EditorLayer.MainFrm.sceneList.FilePath);
        }

        [Fact]
        public void Init_ReadsShippedDataAndMakesMainWindow()
        {
            Assert.True(Start());

            Assert.Equal("Root", global::ResourcePack.ResourceHelper.Instance.RootResourcePack.PackName);
            MainForm main = EditorLayer.MainFrm;
            Assert.NotNull(main);
            Assert.True(main.IsHandleCreated);
            Assert.NotEmpty(main.Controls);
            Assert.Equal(EnumHotKeyType.EHKT_SaveFile, EditorLayer.HotKeyTable[668]);
            Assert.Equal(30.0f, PlotDataManager.Instance.PlotData.FrameRate);
        }

        [Fact]
        public void CheckVersion_OffersTheVersionTheServerAnnounces()
        {
            Assert.True(Start());
            s_server.Version = "2.0";
            string shown = null;
            TestUtil.WhenShown<editor::MovieEditor.VersionUpdataPanel>(panel =>
            {
                shown = TestUtil.Field<System.Windows.Forms.Control>(panel, "labelX1").Text;
                TestUtil.Field<System.Windows.Forms.Button>(panel, "button1").PerformClick();
            });
            Click("buttonItem_CheckVersion_Click");

            Assert.Equal("您使用的版本是0.0，有新版本2.0可以更新，是否更新？", shown);
        }

        [Fact]
        public void MainForm_UndoAndRedoButtons_StepTheHistory()
        {
            Assert.True(Start());
            KHistoryManager.Instance.Enable = true; // as it stands once a map is loaded
            KElement actor = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR), null);
            uint objId = actor.MovieObject.ID;
            PlotDataManager.Instance.ChangeObjectValue(null, objId, EnumPropertyType.EPT_Object_Trans, Trs(1f), true);
            PlotDataManager.Instance.ChangeObjectValue(null, objId, EnumPropertyType.EPT_Object_Trans, Trs(2f), true);

            Click("buttonItemUndo_Click");
            Assert.Equal(Trs(1f).ToString(), actor.MovieObject[EnumPropertyType.EPT_Object_Trans].ToString());
            Click("buttonItemRedo_Click");
            Assert.Equal(Trs(2f).ToString(), actor.MovieObject[EnumPropertyType.EPT_Object_Trans].ToString());
        }

        private static KTRSValue Trs(float x)
        {
            KTRSValue trs = new KTRSValue();
            trs.TranX = x; trs.ScaleX = 1f; trs.ScaleY = 1f; trs.ScaleZ = 1f;
            return trs;
        }

        internal static void Click(string handler)
        {
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(EditorLayer.MainFrm, new object[] { null, System.EventArgs.Empty });
        }
    }
}
