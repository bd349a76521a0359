/*
 * Drives main-window commands and checks what reaches the engine or the scene: running a chosen
 * Lua script, loading a map's logical NPC file, applying a video settings tier, and entering a
 * command. Each test clicks the window's own handler, answers any dialog it opens, and then reads
 * private fields by reflection to see the result. Tests that change shared state, such as the
 * plot's map path, the engine options or an open panel, put it back in a finally block.
 */
extern alias editor;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using editor::MovieEditor.LogicalInfo;
using Xunit;
using static MovieEditor.Tests.EditorStart.EditorStartTests;

namespace MovieEditor.Tests.MainWindow
{
    public class ScriptsAndSettingsTests
    {
        [Fact]
        public void ExecuteScript_TheChosenFilesScriptNameReachesTheEngine()
        {
            Assert.True(Start());
            string script = Path.Combine(TestUtil.NewFolder(), "camera_shake.lua");
            File.WriteAllText(script, "function OnReload() end");

            // The answer is set up before the click, because the click is what opens the file
            // dialog.
            TestUtil.AnswerFileDialog(script);
            Click("buttonItem_ExecuteScript_Click");

            // The engine keeps the last values it was sent in a dictionary inside m_kept. The key
            // "ExecScript" holds the file name with its folder and extension removed, so
            // "camera_shake.lua" becomes "camera_shake".
            object kept = TestUtil.Field<object>(EngineLayer.atlEditor, "m_kept");
            Assert.Equal("camera_shake", TestUtil.Field<Dictionary<string, object>>(kept, "m_values")["ExecScript"]);
        }

        [Fact]
        public void LogicInfo_LoadsTheMapsNpcsAndAddsThemToTheScene()
        {
            SceneForm sceneForm = LoadScene();
            string oldMapPath = PlotDataManager.Instance.PlotData.MapPath;
            // The logical file sits in a folder named after the map and takes the map's name with
            // ".Map.Logical", to match the MapPath set below.
            string logicDir = Path.Combine(EditorLayer.WorkingDir, "logictest");
            Directory.CreateDirectory(logicDir);
            File.WriteAllText(Path.Combine(logicDir, "logictest.Map.Logical"),
                "[MAIN]\nNumNPC=1\n[NPC0]\nszName=guard\ndwRepresentID=0A010000\nvPosition=1,2,3\nvRotation=0,0,0,1\n");
            PlotDataManager.Instance.PlotData.MapPath = "logictest/logictest.map";
            try
            {
                Click("buttonItem_LogicInfoForm_Click");
                LogicalInfoForm form = TestUtil.Field<LogicalInfoForm>(EditorLayer.MainFrm, "m_LogicInfoForm");
                Control addAll = TestUtil.Field<Control>(form, "buttonX_LoadAllNpc");
                // The load runs on a task and reports to the form through Invoke.
                for (int i = 0; i < 200 && !addAll.Enabled; i++)
                {
                    // Pumping messages lets the task's Invoke calls run on this thread. With 200
                    // passes of 25 ms, the wait stops after about 5 seconds.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
                Assert.True(addAll.Enabled);

                ((Button)addAll).PerformClick();
                // After "load all", the scene's represent-model list holds one entry for the
                // file's single NPC.
                Assert.Equal(new List<int> { 266 }, TestUtil.Field<List<int>>(sceneForm.Scene, "m_representModels"));

                TestUtil.Field<Button>(form, "buttonX_ClearAllNpc").PerformClick();
                Assert.Empty(TestUtil.Field<List<int>>(sceneForm.Scene, "m_representModels"));
                // Closing waits for the load task to end.
                for (int i = 0; i < 200 && !form.IsDisposed; i++)
                {
                    // Each pass asks the form to close again and pumps messages, until the form is
                    // disposed or 200 tries have passed.
                    form.Close();
                    Application.DoEvents();
                }
                Assert.True(form.IsDisposed);
            }
            finally
            {
                PlotDataManager.Instance.PlotData.MapPath = oldMapPath;
                Directory.Delete(logicDir, true);
            }
        }

        [Fact]
        public void VideoSetting_ApplySendsTheChosenTiersOptionsToTheEngine()
        {
            Assert.True(Start());
            // The current options are read first so that the finally block can restore them for
            // later tests.
            MovieEngineCLR.KGEngineOptionProxyCLR oldOption = new MovieEngineCLR.KGEngineOptionProxyCLR();
            EngineLayer.atlEngine.GetEngineOption(ref oldOption);
            try
            {
                Click("buttonItemVideoSetting_Click");
                // The click gives back no form, so the open settings window is found by its type.
                VideoSettingForm form = Application.OpenForms.OfType<VideoSettingForm>().Single();
                DevComponents.DotNetBar.TabStrip tabs = TestUtil.Field<DevComponents.DotNetBar.TabStrip>(form, "tabStrip1");
                tabs.SelectedTab = tabs.Tabs[4]; // "中配" / "Medium" in the shipped ResourcePack/Config/VideoSetting_hd.txt
                DataGridView effects = TestUtil.Field<DataGridView>(form, "dataGridViewRenderEffect");
                Assert.Equal("250", effects.Rows[0].Cells[1].Value);
                TestUtil.Field<Button>(form, "buttonApply").PerformClick();
                form.Close();

                MovieEngineCLR.KGEngineOptionProxyCLR option = new MovieEngineCLR.KGEngineOptionProxyCLR();
                EngineLayer.atlEngine.GetEngineOption(ref option);
                // Applying the medium tier sets the engine's render level to the grid's 250 and
                // turns off the day-night cycle.
                Assert.Equal(250, option.nRenderLevel);
                Assert.False(option.bEnableDayNightCycle);
            }
            finally
            {
                EngineLayer.atlEngine.SetEngineOption(oldOption);
            }
        }

        [Fact]
        public void CommandPanel_OnlyTheEnginePrefixEntered_IsKeptInTheHistory()
        {
            Assert.True(Start());
            // ShowCommandPanel is private, so it is called by reflection.
            typeof(MainForm).GetMethod("ShowCommandPanel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(EditorLayer.MainFrm, null);
            CommandPanel panel = TestUtil.Field<CommandPanel>(EditorLayer.MainFrm, "m_CommandPanel");
            try
            {
                TextBox input = TestUtil.Field<TextBox>(panel, "textBoxX_CommandInput");
                input.Text = "/engine";
                // Raising OnKeyDown with Return acts as if Enter were pressed in the input box.
                TestUtil.Raise(input, "OnKeyDown", new KeyEventArgs(Keys.Return));

                Assert.Contains("/engine", TestUtil.Field<TextBox>(panel, "textBoxX_CmdHistory").Text);
                Assert.Equal("", input.Text);
                Assert.True(panel.TopMost);
            }
            finally
            {
                panel.Close();
            }
        }
    }
}
