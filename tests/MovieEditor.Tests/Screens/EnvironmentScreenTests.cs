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
    }
}
