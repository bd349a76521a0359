extern alias editor;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using Xunit;
using EnumObjectType = editor::MovieEditor.EnumObjectType;
using EnumActionType = editor::EnumActionType;

namespace MovieEditor.Tests.MainWindow
{
    /// <summary>The main window's movie file jobs: save, open and autosave, through MainForm's own handlers.</summary>
    public class MovieFileTests
    {
        private static void SetMainField(string name, object value)
        {
            typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(EditorLayer.MainFrm, value);
        }

        /// <summary>Answers the next message box (Mono's "MessageBoxForm") with the button of the given text.</summary>
        private static void AnswerMessageBox(string button)
        {
            TestUtil.Answer("message box", form => form.GetType().Name == "MessageBoxForm", form =>
            {
                foreach (Control c in form.Controls)
                    if (c is Button b && b.Text.Replace("&", "") == button)
                        b.PerformClick();
            });
        }

        private static KElement NewActorWithAction()
        {
            KElement actor = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR), null);
            List<KValue> frames = new List<KValue> { new KValue(EnumPropertyType.EPT_ActionStartFrame, 12), new KValue(EnumPropertyType.EPT_ActionLength, 30f) };
            PlotDataManager.Instance.AddAction(actor.ID, EnumActionType.EAT_Visible, frames, Guid.Empty, null);
            return actor;
        }

        [Fact]
        public void SaveButton_WritesTheMovie_OpenLoadsItBack()
        {
            EditorStart.EditorStartTests.LoadScene();
            PlotDataManager.Instance.ClearPloatData();
            KElement actor = NewActorWithAction();
            string file = Path.Combine(TestUtil.NewFolder(), "movie.kms");
            // The save dialog's choice (Mono's file dialog can't be driven): an earlier file of that name, as a
            // plain Save finds it after the movie was once saved or opened.
            File.WriteAllText(file, "");
            SetMainField("m_strSaveFileName", file);

            AnswerMessageBox("Yes");
            EditorStart.EditorStartTests.Click("buttonSaveFile_Click");

            Assert.Contains("EAT_Visible", File.ReadAllText(file));
            Assert.Equal(file, PlotDataManager.Instance.PlotFile);

            // Open: what the open button hands the controller with the open dialog's file. The open scene is
            // closed first, which clears the plot.
            // The window is not shown in tests, so its scene form has no handle yet, and a form without one closes
            // without its FormClosing (which clears the plot): it gets its handle here, as on screen.
            Assert.NotEqual(IntPtr.Zero, EditorLayer.MainFrm.sceneform.Handle);
            try
            {
                TestUtil.Field<editor::MovieEditor.Controller.MainController>(EditorLayer.MainFrm, "controller").LoadKmsFile(file);
            }
            catch (NullReferenceException e) when (e.StackTrace.Contains("DrawingControl.ResumeDrawing"))
            {
                // The load's last step resumes the animation panel, a WPF control Mono cannot make (so not made here).
            }

            KElement loaded = PlotDataManager.Instance.PlotData.Elements.Single();
            Assert.Equal(actor.ID, loaded.ID);
            Assert.Equal(EnumActionType.EAT_Visible, loaded.Actions.Single().Type);
            Assert.Equal(file, TestUtil.Field<object>(EditorLayer.MainFrm, "m_strSaveFileName"));

            EditorStart.EditorStartTests.LoadScene(); // a scene again for the tests that follow
        }

        /// <summary>Save As cancelled in its file dialog writes no file and keeps the movie's file.</summary>
        [Fact]
        public void SaveAs_CancelledInTheDialog_WritesNothing()
        {
            EditorStart.EditorStartTests.LoadScene();
            string file = Path.Combine(TestUtil.NewFolder(), "metest_" + Guid.NewGuid().ToString("N") + ".kms");
            File.WriteAllText(file, "");
            SetMainField("m_strSaveFileName", file);

            TestUtil.Answer("file dialog", dialog => dialog.GetType().Name == "DialogForm", dialog =>
            {
                BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
                FileDialog owner = (FileDialog)dialog.GetType().GetField("owner", own).GetValue(dialog);
                ((Button)typeof(FileDialog).GetField("cancelButton", own).GetValue(owner)).PerformClick();
            });
            try
            {
                EditorStart.EditorStartTests.Click("buttonSaveAs_Click");

                // The dialog had the movie's file name filled in; a cancel must not save under it in the working folder.
                Assert.False(File.Exists(Path.GetFileName(file)));
                Assert.Equal(file, TestUtil.Field<object>(EditorLayer.MainFrm, "m_strSaveFileName"));
            }
            finally
            {
                File.Delete(Path.GetFileName(file));
            }
        }

        [Fact]
        public void AutoSave_SetInItsDialog_WritesTheMovieWhenDue()
        {
            EditorStart.EditorStartTests.LoadScene();
            MainForm main = EditorLayer.MainFrm;
            bool enabled = EditorConfig.Instance.EnableAutoSave;
            double interval = EditorConfig.Instance.AutoSaveIntervalTime;
            string plotFile = PlotDataManager.Instance.PlotFile;
            PlotDataManager.Instance.AddView(main); // as the window's Load does
            try
            {
                TestUtil.WhenShown<AutoSaveForm>(form =>
                {
                    TestUtil.Field<CheckBox>(form, "checkBox_EnableAutoSave").Checked = true;
                    TestUtil.Field<NumericUpDown>(form, "numericUpDown_TimeInterval").Value = 1;
                    TestUtil.Field<Button>(form, "button_OK").PerformClick();
                });
                EditorStart.EditorStartTests.Click("buttonItem_AutoSave_Click");
                Assert.True(EditorConfig.Instance.EnableAutoSave);
                Assert.Equal(1.0, EditorConfig.Instance.AutoSaveIntervalTime);

                PlotDataManager.Instance.PlotFile = "autosavetest.kms";
                NewActorWithAction();
                Assert.True(main.isNeedAutoSave);
                SetMainField("m_lastSaveTime", DateTime.Now.Ticks - 2 * TimeSpan.TicksPerSecond);

                EditorStart.EditorStartTests.Click("timer_Tick");

                string folder = Path.Combine(EditorLayer.StartupPath, "AutoSave", "autosavetest");
                string saved = Directory.GetFiles(folder, "autosavetest-*.kms").Single();
                Assert.Contains("EAT_Visible", File.ReadAllText(saved));
                Assert.False(main.isNeedAutoSave);
                Directory.Delete(folder, true);
            }
            finally
            {
                PlotDataManager.Instance.RemoveView(main);
                PlotDataManager.Instance.PlotFile = plotFile;
                EditorConfig.Instance.EnableAutoSave = enabled;
                EditorConfig.Instance.AutoSaveIntervalTime = interval;
                EditorConfig.Instance.SaveConfig();
            }
        }

        [Fact]
        public void AutoSave_ToggledInItsDialogThenCancelled_KeepsTheSetting()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            bool enabled = EditorConfig.Instance.EnableAutoSave;
            try
            {
                TestUtil.WhenShown<AutoSaveForm>(form =>
                {
                    TestUtil.Field<CheckBox>(form, "checkBox_EnableAutoSave").Checked = !enabled;
                    TestUtil.Field<Button>(form, "button_Cancel").PerformClick();
                });
                EditorStart.EditorStartTests.Click("buttonItem_AutoSave_Click");

                Assert.Equal(enabled, EditorConfig.Instance.EnableAutoSave);
            }
            finally
            {
                EditorConfig.Instance.EnableAutoSave = enabled;
            }
        }
    }
}
