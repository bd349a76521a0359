/*
 * Filter form changes must reach the main render chain of the loaded scene. Each form is taken out
 * of PlotDataManager's views before it is disposed.
 */
extern alias editor;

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
            // The screen works on the main window's loaded scene.
            MovieEngineCLR.KGSceneCLR scene = EditorStart.EditorStartTests.LoadScene().Scene;
            MovieEngineCLR.KGRC_CLR rc = scene.GetMainRC();

            using (FilterForm form = new FilterForm())
            {
                form.Show();
                // Index 3 is read back below as filter 3u, with capture turned on.
                TestUtil.Field<ComboBox>(form, "comboBoxEx_FilterType").SelectedIndex = 3;
                // The slider value 150 is read back as a fixed exposure of 1.5, a hundredth of the
                // slider value.
                TestUtil.Field<DevComponents.DotNetBar.Controls.Slider>(form, "slider_FixedExposure").Value = 150;
                // Removed while the form is still alive, so the shared view list keeps no disposed
                // form.
                editor::MovieEditor.DataLayer.PlotDataManager.Instance.RemoveView(form);
            }

            Assert.Equal(3u, rc.GetPostRenderFilter());
            Assert.True(rc.IsEnableCapture());
            // A boxed float, because the engine call takes the value by ref as a ValueType.
            System.ValueType exposure = 0f;
            rc.GetEffectPropertyF32ByFilter(KFilterManager.PROPERTY_NAME_FIXED_EXPOSURE, ref exposure);
            Assert.Equal(1.5f, (float)exposure);
        }

        [Fact]
        public void Filter_NoFilterAfterARealOne_ClearsTheMainRenderChainsFilter()
        {
            MovieEngineCLR.KGSceneCLR scene = EditorStart.EditorStartTests.LoadScene().Scene;
            MovieEngineCLR.KGRC_CLR rc = scene.GetMainRC();

            using (FilterForm form = new FilterForm())
            {
                form.Show();
                ComboBox filterType = TestUtil.Field<ComboBox>(form, "comboBoxEx_FilterType");
                filterType.SelectedIndex = 3;
                // Going back to index 0 must set the filter to 0 and turn capture off.
                filterType.SelectedIndex = 0;
                editor::MovieEditor.DataLayer.PlotDataManager.Instance.RemoveView(form);
            }

            Assert.Equal(0u, rc.GetPostRenderFilter());
            Assert.False(rc.IsEnableCapture());
        }
    }
}
