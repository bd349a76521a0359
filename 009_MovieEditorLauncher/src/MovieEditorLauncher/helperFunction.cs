using System;
using System.Text;

using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;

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

            return strFolder.ToString().Trim();
        }

        public static bool IsUseClientDLL()
        {
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";
            StringBuilder strUseClientDLL = new StringBuilder(250);
            FileHelper.ReadIniFile("General", "bUseClientDLL", "0", strUseClientDLL, 250, strIniPath);

            return int.Parse(strUseClientDLL.ToString()) == 0 ? false:true;
        }

        public static void SetUseClientDLL(bool bUse)
        {
            int iUse = bUse ? 1 : 0;
            string strIniPath = System.Windows.Forms.Application.StartupPath + "\\MovieEditor.ini";
            FileHelper.WriteIniFile("General", "bUseClientDLL", iUse.ToString(), strIniPath);
        }
    }
}
