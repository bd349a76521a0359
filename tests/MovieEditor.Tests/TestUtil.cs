using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// Windows Forms under Mono is not safe to drive from several test threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MovieEditor.Tests
{
    /// <summary>What the tests share: a fresh folder, and a user's input raised on a control as Windows Forms would.</summary>
    public static class TestUtil
    {
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "metest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Raise(Control control, string onMethod, EventArgs e)
        {
            typeof(Control).GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>Acts once on the first visible form of type T, as a user would in a modal dialog the code opens.</summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form is T shown && form.Visible)
                    {
                        timer.Dispose();
                        act(shown);
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>Answers the next file dialog (Mono's own) as a user would: types the file's path and presses Open or Save.</summary>
        public static void AnswerFileDialog(string file)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                    if (dialog.Visible && dialog.GetType().Name == "DialogForm")
                    {
                        timer.Dispose();
                        BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
                        FileDialog owner = (FileDialog)dialog.GetType().GetField("owner", own).GetValue(dialog);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", own).GetValue(owner)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", own).GetValue(owner)).PerformClick();
                        return;
                    }
            };
            timer.Start();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
