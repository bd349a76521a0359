/*
 * Three camera screens run on the started editor: the position editor must move the camera without
 * touching look-at or roll, the resolution panel must open at 100, and the recording panel must
 * show the engine's image type and start and stop recording.
 */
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
            // Seven floats: position 0,0,0, then 7,8,9 and 0.5, which the test name calls look-at
            // and roll.
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, new float[] { 0, 0, 0, 7, 8, 9, 0.5f });

            using (CameraPosEditForm form = new CameraPosEditForm())
            {
                form.Show();
                // The text "1,2,3" must replace only the first three values.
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
            // The click handler is invoked directly with a null sender.
            typeof(SceneForm).GetMethod("button_SolutionRate_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(sceneForm, new object[] { null, EventArgs.Empty });

            using (Form panel = TestUtil.Field<Form>(sceneForm, "m_SolutionRatePanel"))
                Assert.Equal(100, TestUtil.Field<NumericUpDown>(panel, "numericUpDown_Ratio").Value);
        }

        /// <summary>
        /// The scene form's movie recording button opens the recording panel on the engine's recording settings;
        /// its record button applies the chosen image type and starts the recording into a new output folder.
        /// </summary>
        [Fact]
        public void MovieRecPanel_ShowsTheEnginesImageTypeAndRecordsWithTheChosenOne()
        {
            SceneForm sceneForm = EditorStart.EditorStartTests.LoadScene();
            // A failing Init shows a box and leaves the combos empty.
            TestUtil.ClosingMessageBoxes(() => TestUtil.Field<DevComponents.DotNetBar.ButtonItem>(sceneForm, "buttonItem_MovieRec").RaiseClick());
            Form panel = TestUtil.Field<Form>(sceneForm, "m_RecPanel");
            try
            {
                ComboBox imageType = TestUtil.Field<ComboBox>(panel, "comboBox_ImageType");
                // Before any choice the panel shows jpg, and the movie type is at index 0.
                Assert.Equal("jpg", imageType.Text);
                Assert.Equal(0, TestUtil.Field<ComboBox>(panel, "comboBox_MovieRecType").SelectedIndex);

                imageType.SelectedItem = "png";
                TestUtil.Field<Control>(panel, "textBoxX_OutputDirFormat").Text = "metest_" + Guid.NewGuid().ToString("N");
                TestUtil.Field<Button>(panel, "button_Play").PerformClick();
                Assert.Equal(EnumMovieEditorState.MES_REC, PlotDataManager.Instance.EditorState);
                // Choosing png stores image type 4.
                Assert.Equal(4, CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_ImageType));
                string dir = (string)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory);
                Assert.True(System.IO.Directory.Exists(dir));
                // The recording's output folder is removed once its existence is checked.
                System.IO.Directory.Delete(dir);
            }
            finally
            {
                panel.Close(); // closing it while recording stops the recording
            }
            // After the panel closes the editor is back in the stopped state.
            Assert.Equal(EnumMovieEditorState.MES_STOP, PlotDataManager.Instance.EditorState);
        }
    }
}
