extern alias editor;

using System;
using System.Collections.Generic;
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
            RecordDoesNotStart(panel => TestUtil.Field<Control>(panel, "textBox_Width").Text = "abc");
        }

        /// <summary>In the 180 type, a height of 0 shows the error and starts no recording.</summary>
        [Fact]
        public void MovieRecPanel_Record180WithAZeroHeight_ShowsTheErrorAndDoesNotRecord()
        {
            RecordDoesNotStart(panel =>
            {
                TestUtil.Field<ComboBox>(panel, "comboBox_MovieRecType").SelectedIndex = (int)EditorDefine.MOVIE_REC_TYPE.MRT_180;
                TestUtil.Field<Control>(panel, "textBox_Height").Text = "0";
            });
        }

        /// <summary>Opens the recording panel, fills its boxes, presses record and sees no recording start.</summary>
        private static void RecordDoesNotStart(Action<Form> fillBoxes)
        {
            SceneForm sceneForm = EditorStart.EditorStartTests.LoadScene();
            TestUtil.ClosingMessageBoxes(() => TestUtil.Field<DevComponents.DotNetBar.ButtonItem>(sceneForm, "buttonItem_MovieRec").RaiseClick());
            Form panel = TestUtil.Field<Form>(sceneForm, "m_RecPanel");
            try
            {
                fillBoxes(panel);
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

        /// <summary>Reset tells the bound views that the controls changed, so they show the neutral pose.</summary>
        [Fact]
        public void FacePoseViewModel_Reset_NotifiesTheBoundViews()
        {
            FacePoseUserControlVM vm = new FacePoseUserControlVM();
            vm.R_Brow_Up_Dowm = 0.5;
            vm.C_Mouth_UDRL = new System.Windows.Point(0.2, -0.3);
            List<string> changed = new List<string>();
            vm.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            vm.Reset();

            Assert.Equal(0, vm.R_Brow_Up_Dowm);
            Assert.Contains(changed, name => string.IsNullOrEmpty(name) || name == "R_Brow_Up_Dowm");
            Assert.Contains(changed, name => string.IsNullOrEmpty(name) || name == "C_Mouth_UDRL");
        }
    }
}
