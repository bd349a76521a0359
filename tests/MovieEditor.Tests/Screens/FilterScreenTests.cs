extern alias editor;

using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.RCToolPanel;
using Xunit;

namespace MovieEditor.Tests.Screens
{
    public class FilterScreenTests
    {
        [Fact]
        public void Filter_ChosenFilterAndSliderReachTheMainRenderChain()
        {
            // The editor's start state the screen reads: the main form's scene form and its scene
            // (the main form's type loads its scene list from the start folder's map list).
            string startupPath = EditorLayer.m_StartupPath;
            EditorLayer.m_StartupPath = TestUtil.NewFolder();
            System.IO.Directory.CreateDirectory(EditorLayer.m_StartupPath + "/ResourcePack");
            System.IO.File.WriteAllText(EditorLayer.m_StartupPath + "/ResourcePack/MapList.tab", "ID\tName\tResourcePath\tUnderEditorTool\n");
            MovieEngineCLR.KGSceneCLR scene = new MovieEngineCLR.KGSceneCLR();
            SceneForm sceneForm = (SceneForm)FormatterServices.GetUninitializedObject(typeof(SceneForm));
            typeof(SceneForm).GetField("m_Scene", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sceneForm, scene);
            EditorLayer.MainFrm = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            EditorLayer.MainFrm.sceneform = sceneForm;
            MovieEngineCLR.KGRC_CLR rc = scene.GetMainRC();

            using (FilterForm form = new FilterForm())
            {
                form.Show();
                TestUtil.Field<ComboBox>(form, "comboBoxEx_FilterType").SelectedIndex = 3;
                TestUtil.Field<DevComponents.DotNetBar.Controls.Slider>(form, "slider_FixedExposure").Value = 150;
                editor::MovieEditor.DataLayer.PlotDataManager.Instance.RemoveView(form);
            }
            EditorLayer.MainFrm = null;
            EditorLayer.m_StartupPath = startupPath;

            Assert.Equal(3u, rc.GetPostRenderFilter());
            Assert.True(rc.IsEnableCapture());
            System.ValueType exposure = 0f;
            rc.GetEffectPropertyF32ByFilter(KFilterManager.PROPERTY_NAME_FIXED_EXPOSURE, ref exposure);
            Assert.Equal(1.5f, (float)exposure);
        }
    }
}
