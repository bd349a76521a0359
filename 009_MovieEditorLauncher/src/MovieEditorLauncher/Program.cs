/*
 * Entry point of the launcher. It installs handlers that show unhandled exceptions in message
 * boxes, then runs a version check that can end startup or start a download. Next it shows the
 * login dialog modally and opens MainForm only if that dialog returns OK. CheckVersion compares
 * the local version with the server's current and forced-update versions through VersionDetector,
 * and the user's answer decides whether startup continues.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace MovieEditorLauncher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Application.ThreadException receives exceptions raised on the UI message loop. The
            // AppDomain handler receives the rest, and it can only report them, not prevent
            // termination.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // A true result ends startup before any window opens. If CheckVersion throws, the
            // error is shown and startup continues as if no update were needed.
            try
            {
                if(CheckVersion())
                    return;
            }
            catch(Exception ex)
            {
                MessageBox.Show("CheckVersion" + ex.Message, "错误");
            }
            // Closing the login dialog with any result but OK ends the program without showing
            // MainForm.
            DialogResult dr = DialogResult.OK;
            using (LoginFormNew loginForm = new LoginFormNew())
            {
                dr = loginForm.ShowDialog();
            }
            if (dr == DialogResult.OK)
                Application.Run(new MainForm());
        }

        /// <summary>
        /// Returns true to stop startup. Example: client 1.2, server 1.3, forced 1.1 makes bIsOld
        /// true and bMustUpdate false, so the optional prompt appears. Client 1.0 with forced 1.1
        /// makes both true and uses the dialog without the update choice. Yes runs the Download
        /// form and then continues. OK opens the help page and stops. Any other answer stops only
        /// when the update is forced. A failed download yields "0.0", which never counts as newer,
        /// so an offline start skips all prompts.
        /// </summary>
        static bool CheckVersion()
        {
            string strClientVersion = "0.0";
            string strServerVersion = "0.0";
            string strForceUpdateServerVersion = "0.0";
            VersionDetector.GetVersionInfo(out strClientVersion, out strServerVersion, out strForceUpdateServerVersion);
            bool bIsOld = VersionDetector.IsVersionOld(strClientVersion, strServerVersion);
            bool bMustUpdate = VersionDetector.IsVersionOld(strClientVersion, strForceUpdateServerVersion);
            // Only the exact name zh-CN gets Chinese text; every other culture gets English.
            bool bIsZH = (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "zh-CN");
            DialogResult dialogResult = DialogResult.No;
            if (bIsOld)
            {
                string strInfo = String.Empty;
                if (bMustUpdate)
                {
                    strInfo = bIsZH ? String.Format("您使用的版本({0})过旧，请到官网下载({1})之后的版本。", strClientVersion, strForceUpdateServerVersion) :
                        String.Format("The Vesion({0}) of the Movie Editor is out of date. Please download ({1}) later version.", strClientVersion, strForceUpdateServerVersion);
                }
                else
                {
                    strInfo = bIsZH ? String.Format("您使用的版本是{0}，有新版本{1}可以更新，是否更新？", strClientVersion, strServerVersion) :
                        String.Format("Current Version: {0}  Last Version: {1}  Update Now?", strClientVersion, strServerVersion);
                }
                dialogResult = bMustUpdate ? VersionUpdataPanel.ShowModalDialogNoUpdate(strInfo) : VersionUpdataPanel.ShowModalDialog(strInfo);
                if (dialogResult == DialogResult.Yes)
                {
                    //自动更新
                    Form dialog = new Download();
                    dialog.StartPosition = FormStartPosition.CenterScreen;
                    dialog.ShowDialog();
                    return false;
                }

                if (dialogResult == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start(VersionDetector.sHelpUrl);
                    return true;
                }
                if (bMustUpdate)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Resource-version variant of the check. It prompts only when resources are behind, and
        /// Yes runs the Download form. Every path returns false, so it never stops startup by
        /// itself.
        /// </summary>
        static bool CheckVersionAutoUpdate()
        {
            string clientVersionStr = "0.0";
            string serverVersionStr = "0.0";
            bool isResourceOld = VersionDetector.IsResourceOld(out clientVersionStr, out serverVersionStr);
            bool bIsZH = (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "zh-CN");
            if (isResourceOld)
            {
                System.Windows.Forms.DialogResult dialogResult = (VersionUpdataPanel.ShowModalDialog(bIsZH ? String.Format("当前资源版本是{0}，最新资源版本{1}，是否更新资源？", clientVersionStr, serverVersionStr) :
                        String.Format("Current Resource Version: {0}  Last Resource Version: {1}  Update Now?", clientVersionStr, serverVersionStr)));
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    //自动更新
                    Form dialog = new Download();
                    dialog.StartPosition = FormStartPosition.CenterScreen;
                    dialog.ShowDialog();
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Shows the message, any inner message and the stack trace with Abort, Retry and Ignore
        /// buttons. Abort exits the application. Retry and Ignore both return, so the message loop
        /// carries on. If building or showing the box throws, the application exits.
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            DialogResult result = DialogResult.Cancel;
            try
            {
                String errorMsgInfo = String.Empty;
                Exception ex = e.Exception;
                errorMsgInfo += "Unhandle Application ThreadException Exception: " + ex.Message + "\n";
                if (ex.InnerException != null)
                    errorMsgInfo += "Inner Exception: " + ex.InnerException.Message + "\n";
                errorMsgInfo += ex.StackTrace + "\n";
                result = MessageBox.Show(errorMsgInfo, "Application Thread Exception!", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
            }
            catch
            {
                Application.Exit();
            }

            // Exits the program when the user clicks Abort.
            if (result == DialogResult.Abort)
                Application.Exit();
        }

        /// <summary>
        /// e.IsTerminating, appended to the text, tells whether the runtime will end the process
        /// once this box is closed.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            String errorMsgInfo = String.Empty;
            Exception ex = e.ExceptionObject as Exception;
            errorMsgInfo += "Unhandle Exception: " + ex.Message + "\n";
            if(ex.InnerException != null)
                errorMsgInfo += "Inner Exception: " + ex.InnerException.Message + "\n";
            errorMsgInfo += ex.StackTrace + "\n";
            errorMsgInfo += "Runtime terminating: " + e.IsTerminating.ToString();
            MessageBox.Show(errorMsgInfo);
        }
    }
}
