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

        /// <summary>The start as Program.Main runs it with "NOTLAUCNER": Init (which makes the main window), on the shipped data.</summary>
        internal static bool Start()
        {
            if (s_init.HasValue) return s_init.Value;
            // The program's folder is where the build copies the shipped data (not the test host's folder, nor the shadow copy).
            EditorLayer.m_StartupPath = Path.GetDirectoryName(new System.Uri(typeof(EditorLayer).Assembly.CodeBase).LocalPath);
            s_init = EditorLayer.Init();

            // Init starts the resource pack load without waiting for it; let it finish before the test ends.
            for (int i = 0; i < 100 && global::ResourcePack.ResourceHelper.Instance.RootResourcePack == null; i++)
                Thread.Sleep(100);
            Thread.Sleep(1000);
            return s_init.Value;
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

        private static void Click(string handler)
        {
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(EditorLayer.MainFrm, new object[] { null, System.EventArgs.Empty });
        }
    }
}
