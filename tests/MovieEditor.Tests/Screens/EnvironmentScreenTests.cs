extern alias editor;

using System.Windows.Forms;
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
    }
}
