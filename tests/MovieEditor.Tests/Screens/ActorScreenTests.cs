extern alias editor;

using System.Linq;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.ActorEditor;
using Xunit;
using EnumPartType = editor::MovieEditor.EnumPartType;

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

        /// <summary>
        /// The check tool's redress tab (MainForm.buttonItem_ActorEdit_Click, then KPlayerCheckTool.InitPlayerDressForm)
        /// lists the part types of the shipped MEConfigure.xml. The form is made on its own: the check tool's bind tab,
        /// made after it in the same constructor, stops on Mono's ListView in virtual mode.
        /// </summary>
        [Fact]
        public void RedressTab_ListsTheConfiguredPartTypes()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            using (KPlayerRedressForm form = new KPlayerRedressForm(null))
            {
                form.Show();
                ComboBox parts = TestUtil.Field<ComboBox>(form, "comboBox_Part");
                Assert.Equal("头 身体 腿 手 腰带 辫子 刘海 脸谱 帽子 挂件 披风 左手套 右手套 头发",
                    string.Join(" ", parts.Items.Cast<object>().Select(parts.GetItemText)));
                parts.SelectedIndex = 2;
                Assert.Equal(EnumPartType.EPT_Leg, ((PartTypeItem)parts.SelectedItem).PartType);
            }
        }
    }
}
