extern alias editor;

using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.ActorEditor;
using Xunit;

namespace MovieEditor.Tests.Screens
{
    public class ActorScreenTests
    {
        [Fact]
        public void MaterialDetail_SpinBoxWritesTheBodyMaxToTheActor()
        {
            MovieEngineCLR.KGMovieActorCLR actor = new MovieEngineCLR.KGMovieActorCLR();
            KMaterialDetailData data = new KMaterialDetailData();
            data.strName = "cloth"; data.fBodyMax = 1.0f; data.fBodyScale = 1.0f;
            ActorEditorCommandHelper.SetObjectProperty(actor, EnumPropertyType.EPT_MovieActor_MaterialDetailData, 2, data);

            using (MaterialDetailForm form = new MaterialDetailForm())
            {
                form.InitData(actor, 2, 0, "body", "7");
                form.Show();
                Assert.EndsWith(" - cloth", form.Text);
                TestUtil.Field<NumericUpDown>(form, "numericUpDown_Main_Max").Value = 3.5m;
            }

            KMaterialDetailData kept = (KMaterialDetailData)ActorEditorCommandHelper.GetObjectProperty(actor, EnumPropertyType.EPT_MovieActor_MaterialDetailData, 2);
            Assert.Equal(3.5f, kept.fBodyMax);
            Assert.Equal(1.0f, kept.fBodyScale);
        }
    }
}
