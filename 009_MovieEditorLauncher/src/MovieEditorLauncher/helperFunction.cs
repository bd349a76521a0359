/*
 * Static helpers that keep launcher settings in MovieEditor.ini next to the executable, check a
 * client folder for its 64-bit binaries, register or unregister COM DLLs through regsvr32, and
 * test for administrator rights. Each ini access uses the General section, through FileHelper: the
 * key RootDir holds the client folder and the key bUseClientDLL holds a 0/1 flag.
 */
using System;
using System.Text;

using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;

namespace MovieEditorLauncher
{
    public class HelperFunction
    {
        public static bool IsConfigClientPathValid()
        {
            //从ini文件取
            int initValLen = 260;
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";

            StringBuilder strFolder = new StringBuilder(initValLen);
            // An empty default means a missing RootDir makes the checks below look for the files
            // under a relative bin64 path.
            FileHelper.ReadIniFile("General", "RootDir", "", strFolder, initValLen, strIniPath);
            //查询 是否是x64
            FileInfo file1 = new FileInfo(strFolder.ToString().Trim() + "\\bin64\\IXMERENEngineDX11EX64.dll");
            FileInfo file2 = new FileInfo(strFolder.ToString().Trim() + "\\bin64\\JX3ClientX64.exe");
            // Both the engine DLL and the client executable must exist under bin64; unlike
            // IsClientPathValid, only one DLL name is accepted here.
            return file1.Exists && file2.Exists;
        }

        public static string GetConfigClientPath()
        {
            int initValLen = 260;
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";

            StringBuilder strFolder = new StringBuilder(initValLen);
            FileHelper.ReadIniFile("General", "RootDir", "", strFolder, initValLen, strIniPath);

            // The value is trimmed so stray whitespace in the ini does not break paths built from
            // it.
            return strFolder.ToString().Trim();
        }

        public static bool IsClientPathValid(string strClientFolder)
        {
            FileInfo file = new FileInfo(strClientFolder.ToString().Trim() + "\\bin64\\IXMERENEngineDX11EX64.dll");
            if (file.Exists)
                return true;

            // Either of two engine DLL names under bin64 is enough to accept the folder.
            file = new FileInfo(strClientFolder.ToString().Trim() + "\\bin64\\IXMERENEngineDX11EX64D.dll");
       
            return file.Exists;
        }

        public static void ChangeConfigClientPath(string strClientPath)
        {
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";
            FileHelper.WriteIniFile("General", "RootDir", strClientPath, strIniPath);
        }

        public static bool IsUseClientDLL()
        {
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";
            StringBuilder strUseClientDLL = new StringBuilder(250);
            FileHelper.ReadIniFile("General", "bUseClientDLL", "0", strUseClientDLL, 250, strIniPath);

            // int.Parse throws on a value that is not an integer; any nonzero number counts as
            // true, so 2 also enables the flag.
            return int.Parse(strUseClientDLL.ToString()) == 0 ? false:true;
        }

        public static void SetUseClientDLL(bool bUse)
        {
            int iUse = bUse ? 1 : 0;
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";
            // The flag is always written as 1 or 0, which IsUseClientDLL reads back.
            FileHelper.WriteIniFile("General", "bUseClientDLL", iUse.ToString(), strIniPath);
        }

        public static bool Register(string file)
        {
            bool ok = false;
            // The path is quoted so a path containing spaces reaches regsvr32 as one argument.
            string param = "\"" + file + "\"";
            // use regsvr32.exe to register the COM DLL
            Process regProcess = Process.Start("regsvr32", param + " /s");
            if (regProcess != null)
                regProcess.WaitForExit();
            // Success needs a started process that exited with code 0; /s suppresses regsvr32's
            // dialogs, so the exit code is the only signal.
            if (regProcess != null && regProcess.HasExited && regProcess.ExitCode == 0)
                ok = true;
            return ok;
        }

        public static bool UnRegister(string file)
        {
            bool ok = false;
            string param = "\"" + file + "\"";
            // use regsvr32.exe to unregister the COM DLL
            Process regProcess = Process.Start("regsvr32", param + " /s /u");
            if (regProcess != null)
                regProcess.WaitForExit();
            if (regProcess != null && regProcess.HasExited && regProcess.ExitCode == 0)
                ok = true;
            return ok;
        }

        public static bool IsRunByAdminstrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            // Under UAC a non-elevated process gets false here even when the user belongs to the
            // Administrators group.
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
