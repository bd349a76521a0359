extern alias editor;

using System;
using System.Reflection;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.Camera;
using editor::MovieEditor.DataLayer;
using Xunit;

namespace MovieEditor.Tests.Screens
{
    public class CameraScreenTests
    {
        [Fact]
        public void CameraPosEdit_MovesTheCameraAndKeepsLookAtAndRoll()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, new float[] { 0, 0, 0, 7, 8, 9, 0.5f });

            using (CameraPosEditForm form = new CameraPosEditForm())
            {
                form.Show();
                TestUtil.Field<Control>(form, "textBoxX_Pos").Text = "1,2,3";
                TestUtil.Field<Button>(form, "buttonX_Pos").PerformClick();
            }

            float[] kept = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
            Assert.Equal(new float[] { 1, 2, 3, 7, 8, 9, 0.5f }, kept);
        }

        [Fact]
        public void ResolutionPanel_OpensFromTheSceneFormAtTheViewsFullScale()
        {
            SceneForm sceneForm = EditorStart.EditorStartTests.LoadScene();
            typeof(SceneForm).GetMethod("button_SolutionRate_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(sceneForm, new object[] { null, EventArgs.Empty });

            using (Form panel = TestUtil.Field<Form>(sceneForm, "m_SolutionRatePanel"))
                Assert.Equal(100, TestUtil.Field<NumericUpDown>(panel, "numericUpDown_Ratio").Value);
        }
    }
}
