/*
 * Checks a body data file path and turns a .dat file into an .ini file that the editor can read.
 * CheckFileValidity rejects an empty path, a missing file or any extension other than ini or dat.
 * For a .dat file it calls ConvertDATToINI, which runs an external converter and waits for it to
 * finish, writing its output to SourcesDir + "BodyData\". The caller's path is swapped for the new
 * .ini only when that output file exists afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor.BodyCustom
{
    class BodyCustomFileHelper
    {
        /// <summary>
        /// Returns true with inOutFilePath pointing at a usable .ini. For example, "x\foo.dat"
        /// becomes SourcesDir + "BodyData\foo.ini" once converted, while an existing .ini passes
        /// through unchanged.
        /// </summary>
        public static bool CheckFileValidity(ref string inOutFilePath)
        {
            if (string.IsNullOrEmpty(inOutFilePath))
            {
                return false;
            }

            if (!File.Exists(inOutFilePath))
            {
                return false;
            }

            string strExt = FileHelper.GetFileExt(inOutFilePath);
            if(strExt != "ini" && strExt != "dat")
            {
                return false;
            }

            if (strExt == "dat")
            {
                string strNewInitPath = EditorLayer.SourcesDir + @"BodyData\" + FileHelper.GetFileNameNoExt(inOutFilePath) + ".ini";
                ConvertDATToINI(inOutFilePath, strNewInitPath);
                // The converter's exit code is not read, so the output file existing is the only
                // sign that conversion worked.
                if (File.Exists(strNewInitPath))
                {
                    inOutFilePath = strNewInitPath;
                }
                else
                {
                    return false;
                }
            }
           
            return true;
        }

        /// <summary>
        /// A non-.dat input returns without doing anything. Any exception is shown in a message box
        /// and not thrown, so callers must check for the output file themselves.
        /// </summary>
        public static void ConvertDATToINI(string strDatFilePath, string strOutIniPath)
        {
            try
            {
                if (FileHelper.GetFileExt(strDatFilePath) != "dat")
                {
                    return;
                }
                if (!Directory.Exists(FileHelper.GetDirectory(strOutIniPath)))
                {
                    Directory.CreateDirectory(FileHelper.GetDirectory(strOutIniPath));
                }

                string _LocalTmpFilePath = string.Empty;
                // The converter chosen matches the bitness of the running process.
                if(System.Environment.Is64BitProcess)
                {
                    _LocalTmpFilePath = EditorLayer.StartupPath + @"\bin64\FaceLiftDataConverterX64.exe";
                }
                else
                {
                    _LocalTmpFilePath = EditorLayer.StartupPath + @"\FaceLiftDataConverter.exe";
                }
                // Arguments are the quoted input path, the quoted output path and the literal
                // token "KBODY".
                string strCmdCommand = "\"" + strDatFilePath + "\" \"" + strOutIniPath +"\" \"KBODY\"";
                Process process = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, Arguments = strCmdCommand, FileName = _LocalTmpFilePath } };
                process.Start();
                process.WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

    }
}
