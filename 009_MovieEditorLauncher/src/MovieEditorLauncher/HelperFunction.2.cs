/*
 * Keeps the editor's settings in MovieEditor.ini beside the executable, under section General,
 * where RootDir holds the client folder and bUseClientDLL holds a 0/1 flag. The path checks accept
 * a folder when its bin64 subfolder holds JX3ClientX64.exe or, failing that, JX3ClientX64D.exe.
 * The other helpers run regsvr32 silently to register or unregister a file, and check whether the
 * current Windows identity is in the Administrator role.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Diagnostics;

using System.Text;

namespace MovieEditorLauncher
{
    public partial class HelperFunction
    {
        public static bool IsConfigClientPathValid()
        {
            // Reads RootDir with an empty default into a 260-character buffer, then checks the
            // same two executables that IsClientPathValid checks.
            int buffersize = 260;
            string iniFullFileName = System.Windows.Forms.Application.StartupPath + @"\MovieEditor.ini";
            StringBuilder temp = new StringBuilder(buffersize);
            FileHelper.ReadIniFile("General", "RootDir", "", temp, buffersize, iniFullFileName);
            // Example: a RootDir of " C:\Client " is trimmed and gives
            // C:\Client\bin64\JX3ClientX64.exe.
            string clientfile = temp.ToString().Trim() + @"\bin64\JX3ClientX64.exe";
            FileInfo fi = new FileInfo(clientfile);
            //如果软件安装包含了Client，优先选择安装路径下面的Client
            if (fi.Exists)
            {
                return true;
            }
            else
            {
                //debug版本，存放地址不同
                clientfile = temp.ToString().Trim() + @"\bin64\JX3ClientX64D.exe";
                fi = new FileInfo(clientfile);
                if (fi.Exists)
                {
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// A null folder throws on the ToString call, and an empty one checks paths starting with
        /// \bin64.
        /// </summary>
        public static bool IsClientPathValid(string strClientFolder)
        {
            //如果软件安装包含了Client，优先选择安装路径下面的Client
            string clientfile = strClientFolder.ToString().Trim() + @"\bin64\JX3ClientX64.exe";
            FileInfo fi = new FileInfo(clientfile);
            if (fi.Exists)
            {
                return true;
            }
            else
            {
                //debug版本，存放地址不同
                clientfile = strClientFolder.ToString().Trim() + @"\bin64\JX3ClientX64D.exe";
                fi = new FileInfo(clientfile);
                if (fi.Exists)
                {
                    return true;
                }

            }
            return false;
        }
        public static void ChangeConfigClientPath(string strClientPath)
        {
            string iniFullFileName = System.Windows.Forms.Application.StartupPath + @"\MovieEditor.ini";
            // Writes the folder exactly as given, without trimming or checking it.
            FileHelper.WriteIniFile("General", "RootDir", strClientPath, iniFullFileName);
        }

        public static bool Register(string file)
        {
            bool ret = false;
            // Quoting keeps a path with spaces as one regsvr32 argument, and /s stops regsvr32
            // from showing message boxes.
            string param = "\"" + file + "\"";
            Process p = Process.Start("regsvr32", param + " /s");

            if (p != null)
                p.WaitForExit();

            // Returns true only when regsvr32 exits with code 0; if Process.Start returns null,
            // the result stays false.
            if (p != null && p.HasExited)
            {
                int exitCode = p.ExitCode;
                if (exitCode == 0)
                {
                    ret = true;
                }
            }
            return ret;
        }

        public static bool UnRegister(string file)
        {
            bool ret = false;
            string param = "\"" + file + "\"";
            // Same as Register with /u added, so success again means exit code 0.
            Process p = Process.Start("regsvr32", param + " /s /u");

            if (p != null)
                p.WaitForExit();

            if (p != null && p.HasExited)
            {
                int exitCode = p.ExitCode;
                if (exitCode == 0)
                {
                    ret = true;
                }
            }
            return ret;
        }

        public static bool IsRunByAdminstrator()
        {
            bool result = false;
            //创建WindowsIdentity实例表示当前操作系统用户的Windows用户
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            //封装Windows用户的角色
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            //判定某Windows用户是否属于指定的Windows用户组
            result = principal.IsInRole(WindowsBuiltInRole.Administrator);
            return result;
        }
    }
}

// Members of helperFunction.cs that this file did not hold; helperFunction.cs itself repeats this class and stays out of the build.
namespace MovieEditorLauncher
{
    public partial class HelperFunction
    {
        public static string GetConfigClientPath()
        {
            int initValLen = 260;
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";

            StringBuilder strFolder = new StringBuilder(initValLen);
            FileHelper.ReadIniFile("General", "RootDir", "", strFolder, initValLen, strIniPath);

            // Trims the RootDir value, which is read with an empty default.
            return strFolder.ToString().Trim();
        }

        public static bool IsUseClientDLL()
        {
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";
            StringBuilder strUseClientDLL = new StringBuilder(250);
            FileHelper.ReadIniFile("General", "bUseClientDLL", "0", strUseClientDLL, 250, strIniPath);

            // int.Parse throws when the stored value is not an integer; 0 gives false and any
            // other number, such as 2, gives true.
            return int.Parse(strUseClientDLL.ToString()) == 0 ? false:true;
        }

        public static void SetUseClientDLL(bool bUse)
        {
            // Stores 1 or 0, the form IsUseClientDLL reads back.
            int iUse = bUse ? 1 : 0;
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";
            FileHelper.WriteIniFile("General", "bUseClientDLL", iUse.ToString(), strIniPath);
        }
    }
}
