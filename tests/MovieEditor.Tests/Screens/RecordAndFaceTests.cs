extern alias editor;

using System;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using Xunit;

namespace MovieEditor.Tests.Screens
{
    /// <summary>The movie recording panel's record button, and the face pose controls' view model.</summary>
    public class RecordAndFaceTests
    {
        /// <summary>A size box that does not parse shows the error and starts no recording.</summary>
        [Fact]
        public void MovieRecPanel_RecordWithAnUnparsableSize_ShowsTheErrorAndDoesNotRecord()
        {
            SceneForm sceneForm = EditorStart.EditorStartTests.LoadScene();
            TestUtil.ClosingMessageBoxes(() => TestUtil.Field<DevComponents.DotNetBar.ButtonItem>(sceneForm, "buttonItem_MovieRec").RaiseClick());
            Form panel = TestUtil.Field<Form>(sceneForm, "m_RecPanel");
            try
            {
                TestUtil.Field<Control>(panel, "textBox_Width").Text = "abc";
                TestUtil.Field<Control>(panel, "textBoxX_OutputDirFormat").Text = "metest_" + Guid.NewGuid().ToString("N");
                TestUtil.ClosingMessageBoxes(() => TestUtil.Field<Button>(panel, "button_Play").PerformClick());
                Assert.NotEqual(EnumMovieEditorState.MES_REC, PlotDataManager.Instance.EditorState);
                System.IO.Directory.Delete((string)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory));
            }
            finally
            {
                panel.Close();
            }
        }
    }
}
