using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Windows Forms under Mono is not safe to drive from several test threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
// A test whose dialog was not answered fails (TestUtil.Answer).
[assembly: MovieEditor.Tests.TestUtil.DialogsAnswered]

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

        /// <summary>A 127.0.0.1 port that is free now, for a test's stand-in server.</summary>
        public static int FreePort()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static void Raise(Control control, string onMethod, EventArgs e)
        {
            typeof(Control).GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>Acts once on the first visible form of type T, as a user would in a modal dialog the code opens.</summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            Answer(typeof(T).Name, form => form is T, form => act((T)form));
        }

        /// <summary>Answers the next file dialog (Mono's own) as a user would: types the file's path and presses Open or Save.</summary>
        public static void AnswerFileDialog(string file)
        {
            Answer("file dialog", dialog => dialog.GetType().Name == "DialogForm", dialog =>
            {
                BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
                FileDialog owner = (FileDialog)dialog.GetType().GetField("owner", own).GetValue(dialog);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", own).GetValue(owner)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", own).GetValue(owner)).PerformClick();
            });
        }

        private const int AnswerSeconds = 10;
        private static readonly List<Answered> s_answers = new List<Answered>(); // set by the running test
        private class Answered { public string What; public Exception Failure; public volatile bool Over; }

        /// <summary>
        /// A thread of its own looks for the dialog and hands the act to the dialog's own message loop. (A Windows Forms timer
        /// ticks only in the loop of the thread that started it; under Mono, on a thread with no message queue yet, only once
        /// some window is activated, and then on the activating thread; an exception in a tick leaves ShowDialog with the
        /// dialog still shown.) When the dialog is not shown, answered and closed within the bound, or the act throws, the
        /// dialog is closed, so that the code's ShowDialog returns, and DialogsAnsweredAttribute fails the test.
        /// </summary>
        internal static void Answer(string what, Func<Form, bool> match, Action<Form> act)
        {
            Answered answer = new Answered { What = what };
            lock (s_answers) s_answers.Add(answer);
            new Thread(() =>
            {
                DateTime end = DateTime.Now.AddSeconds(AnswerSeconds);
                Form form = null;
                while (form == null && DateTime.Now < end)
                {
                    Thread.Sleep(50);
                    try { form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)); }
                    catch (InvalidOperationException) { } // the list changed while read
                }
                if (form != null)
                {
                    form.BeginInvoke(new Action(() =>
                    {
                        try { act(form); }
                        catch (Exception e) { answer.Failure = new InvalidOperationException("Answering the " + what + " failed.", e); form.Close(); }
                    }));
                    while (form.Visible && DateTime.Now < end) Thread.Sleep(50);
                    if (form.Visible) form.BeginInvoke(new Action(form.Close));
                }
                if (answer.Failure == null && (form == null || form.Visible))
                    answer.Failure = new TimeoutException("The " + what + " was not " + (form == null ? "shown" : "answered and closed")
                        + " within " + AnswerSeconds + " s.");
                answer.Over = true;
            }) { IsBackground = true }.Start();
        }

        /// <summary>Fails a test whose dialog was not answered (see Answer).</summary>
        [AttributeUsage(AttributeTargets.Assembly)]
        public sealed class DialogsAnsweredAttribute : Xunit.Sdk.BeforeAfterTestAttribute
        {
            public override void After(MethodInfo methodUnderTest)
            {
                Answered[] answers;
                lock (s_answers) { answers = s_answers.ToArray(); s_answers.Clear(); }
                foreach (Answered answer in answers)
                    if (!SpinWait.SpinUntil(() => answer.Over, (AnswerSeconds + 2) * 1000) || answer.Failure != null)
                        throw answer.Failure ?? new TimeoutException("The " + answer.What + " driver did not end.");
            }
        }

        /// <summary>
        /// Does what the user does; a message box that comes up meanwhile is closed (from a thread of its own, through the
        /// box's message loop), so that the test goes on to its checks instead of waiting for ever.
        /// </summary>
        public static void ClosingMessageBoxes(Action act)
        {
            ManualResetEvent over = new ManualResetEvent(false);
            new Thread(() =>
            {
                while (!over.WaitOne(50))
                    try
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                            box.BeginInvoke(new Action(box.Close));
                    }
                    catch (InvalidOperationException) { } // the list changed while read
            }) { IsBackground = true }.Start();
            try { act(); }
            finally { over.Set(); }
        }

        /// <summary>Runs act under a locale that writes and reads ',' as the decimal separator.</summary>
        public static void UnderACommaDecimalCulture(Action act)
        {
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { act(); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
