/*
 * Entry point of the editor executable. Main sets the rendering mode, visual styles, exception
 * handlers, an optional console and the thread culture. It then runs the editor through
 * EditorLayer when the first argument is "NOTLAUCNER"; otherwise it starts MovieEditorLauncher.exe
 * from the startup path and returns. Two handlers report unhandled exceptions in message boxes:
 * the UI-thread one lets the user abort or continue, and the app-domain one only reports. The
 * SceneForm part here only adds a nested struct to that partial class.
 */
using DevComponents.DotNetBar;
using Microsoft.Win32;
using MovieEditor.DataLayer;
using MovieEngineCLR;
using NAudio.MediaFoundation;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class SceneForm : System.Windows.Forms.Form, MovieEditor.DataLayer.IView
    {

        /// <summary>
        /// Private value type inside SceneForm holding an integer type code, a single path and an
        /// array of paths.
        /// </summary>
        private struct QDragData
        {
            public int eAssertType;
            public string strPath;
            public string[] arrPath;
        }
    }

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // Makes WPF content in this process render in software rather than through hardware
            // acceleration.
            System.Windows.Media.RenderOptions.ProcessRenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both handlers are attached before EditorLayer.Init or Run is called, so exceptions
            // raised there reach these message boxes.
            Application.ThreadException +=
    new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            if (MovieEditor.Properties.Settings.Default.EnableConsole)
                ConsoleHelperCLR.OpenConsole();
            // The culture is changed only when a second argument exists. Any value other than
            // "en-US" falls back to zh-CN, so "fr-FR" also gives zh-CN.
            if (args.Length > 1)
            {
                switch (args[1])
                {
                    case "en-US":
                        Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                        break;
                    case "zh-CN":
                        Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("zh-CN");
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
                        break;
                    default:
                        Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("zh-CN");
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
                        break;
                }
            }

            // With no arguments, or any other first argument, the editor is not started in this
            // process.
            if (args.Length != 0 && args[0] == "NOTLAUCNER")
            {
                if (EditorLayer.Init())
                    EditorLayer.Run();
                else
                {
                    MessageBox.Show("编辑器初始化失败!");
                }

                // Uninit runs whether Init succeeded or failed, and after Run has returned.
                EditorLayer.Uninit();
            }
            else
            {
                // On this path the console is closed only after the launcher process has been
                // started.
                Process.Start(new ProcessStartInfo(@EditorLayer.StartupPath + "\\MovieEditorLauncher.exe"));
                if (MovieEditor.Properties.Settings.Default.EnableConsole)
                    ConsoleHelperCLR.CloseConsole();
            }
        }
        #region 增加异常检测处理
        private static void Application_ThreadException(object sender,
      System.Threading.ThreadExceptionEventArgs e)
        {
            // Cancel is the starting value, so if showing the dialog throws, only the Exit in the
            // catch block runs and no second Exit follows.
            DialogResult dr = DialogResult.Cancel;

            try
            {
                dr = ShowThreadExceptionDialog("Application Thread Exception!",
                                        e.Exception);
            }
            catch
            {
                Application.Exit();
            }

            // Retry and Ignore both leave the application running after the exception.
            if (dr == DialogResult.Abort) //按下终止按钮
            {
                Application.Exit();
            }
        }

        private static DialogResult
            ShowThreadExceptionDialog(string title, Exception e)
        {
            return MessageBox.Show("一个应用程序错误发生：\n\n" + e.Message +
                        "\n\nStack Trace:\n" + e.StackTrace,
                        title, MessageBoxButtons.AbortRetryIgnore,
                        MessageBoxIcon.Stop);
        }
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string e_str = string.Empty;
            Exception ex = e.ExceptionObject as Exception;
            e_str += "Unhandle Exception: " + ex.Message + "\n";
            if (ex.InnerException != null)
                e_str += "Inner Exception: " + ex.InnerException.Message + "\n";

            e_str += ex.StackTrace + "\n";
            // IsTerminating shows whether the runtime ends the process after this handler returns;
            // the message box only reports it.
            e_str += "Runtime terminating: " + e.IsTerminating.ToString();
            MessageBox.Show(e_str);
        }
        #endregion
    }
}
