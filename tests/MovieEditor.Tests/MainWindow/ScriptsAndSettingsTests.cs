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

            TestUtil.AnswerFileDialog(script);
            Click("buttonItem_ExecuteScript_Click");

            object kept = TestUtil.Field<object>(EngineLayer.atlEditor, "m_kept");
            Assert.Equal("camera_shake", TestUtil.Field<Dictionary<string, object>>(kept, "m_values")["ExecScript"]);
        }

        [Fact]
        public void LogicInfo_LoadsTheMapsNpcsAndAddsThemToTheScene()
        {
            SceneForm sceneForm = LoadScene();
            string oldMapPath = PlotDataManager.Instance.PlotData.MapPath;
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
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(25);
                }
                Assert.True(addAll.Enabled);

                ((Button)addAll).PerformClick();
                Assert.Equal(new List<int> { 266 }, TestUtil.Field<List<int>>(sceneForm.Scene, "m_representModels"));

                TestUtil.Field<Button>(form, "buttonX_ClearAllNpc").PerformClick();
                Assert.Empty(TestUtil.Field<List<int>>(sceneForm.Scene, "m_representModels"));
                // Closing waits for the load task to end.
                for (int i = 0; i < 200 && !form.IsDisposed; i++)
                {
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
            string startup = TestUtil.NewFolder();
            Directory.CreateDirectory(startup + "/ResourcePack/Config");
            File.WriteAllLines(startup + "/ResourcePack/Config/VideoSetting_hd.txt", new[]
            {
                "Desc\tEnglishDesc\tRenderLevel\tDayNight",
                "最高HD\tHyperHD\t5\t0",
                "高配\tHigh\t3\t1",
            });
            File.WriteAllLines(startup + "/ResourcePack/Config/VideoSettingConfig_hd.tab", new[]
            {
                "Name\tGroup\tType\tMIN\tMAX\tINC\tParam\tText\tEnglishText",
                "RenderLevel\tRENDER_EFFECT\tINT_TEXT\t0\t5\t1\tnRenderLevel\t渲染等级\tRender level",
                "DayNight\tRENDER_EFFECT\tBOOL_COMBO\t0\t1\t1\tbEnableDayNightCycle\t昼夜\tDay and night",
            });
            string oldStartup = EditorLayer.m_StartupPath;
            MovieEngineCLR.KGEngineOptionProxyCLR oldOption = new MovieEngineCLR.KGEngineOptionProxyCLR();
            EngineLayer.atlEngine.GetEngineOption(ref oldOption);
            EditorLayer.m_StartupPath = startup;
            try
            {
                Click("buttonItemVideoSetting_Click");
                VideoSettingForm form = Application.OpenForms.OfType<VideoSettingForm>().Single();
                DevComponents.DotNetBar.TabStrip tabs = TestUtil.Field<DevComponents.DotNetBar.TabStrip>(form, "tabStrip1");
                tabs.SelectedTab = tabs.Tabs[3]; // "高配" / "High"
                TestUtil.Field<Button>(form, "buttonApply").PerformClick();
                form.Close();

                MovieEngineCLR.KGEngineOptionProxyCLR option = new MovieEngineCLR.KGEngineOptionProxyCLR();
                EngineLayer.atlEngine.GetEngineOption(ref option);
                Assert.Equal(3, option.nRenderLevel);
                Assert.True(option.bEnableDayNightCycle);
            }
            finally
            {
                EditorLayer.m_StartupPath = oldStartup;
                EngineLayer.atlEngine.SetEngineOption(oldOption);
            }
        }
    }
}
