/*
 * Batch-converts every .action file under a chosen folder by running an external converter once
 * per file with the /fixActionOffset switch. All processes are started first and then awaited
 * together, so the conversions run in parallel. Afterwards, each original is deleted only if a
 * file named "<name>_修正.action" now sits next to it, so failed conversions keep their source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor.ToolForm
{
    public partial class BatchFixActionOffsetForm : Form
    {
        /// <summary>
        /// Path of the converter, relative to the editor's startup folder.
        /// </summary>
        readonly string m_BatchFixCmdPath = "/bin64/RLMovieConverterX64CMD.exe";
        string m_strAtionPath = string.Empty;
        public BatchFixActionOffsetForm()
        {
            InitializeComponent();
        }

        private void buttonX_SelectDir_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                m_strAtionPath = folderBrowserDialog1.SelectedPath;
                textBoxX_filePath.Text = m_strAtionPath;
            }
        }


        private void buttonX_Fix_Click(object sender, EventArgs e)
        {
            List<Process> listProcess = new List<Process>();
            List<string> listActionFile = new List<string>();
            // With no folder chosen through the dialog, nothing is scanned.
            if (string.IsNullOrEmpty(m_strAtionPath))
            {
                return;
            }
            var listFilePath = Directory.EnumerateFiles(m_strAtionPath, "*.action", SearchOption.AllDirectories);
            foreach (var filePath in listFilePath)
            {
                listActionFile.Add(filePath);
                listProcess.Add(FixActionOffsetFile(filePath));
            }

            // Null entries come from processes that failed to start and are skipped.
            foreach (var p in listProcess)
            {
                if (p != null)
                {
                    p.WaitForExit();
                }
            }

            foreach (var filePath in listActionFile)
            {
                string strDirectory = Path.GetDirectoryName(filePath);
                string strActionName = Path.GetFileNameWithoutExtension(filePath);
                strActionName += "_修正.action";
                // Builds the converter's expected output path next to the source: "a/b.action"
                // gives "a/b_修正.action".
                strActionName = strDirectory + "\\" + strActionName;
                if (File.Exists(strActionName))
                {
                    File.Delete(filePath);
                }
            }
            DevComponents.DotNetBar.Controls.DesktopAlert.Show("Action修正完成!");
        }

        /// <summary>
        /// Starts the converter hidden, with the quoted file path, and returns immediately without
        /// waiting. Start failures are shown in a message box, and null is returned.
        /// </summary>
        Process FixActionOffsetFile(string strActionFileName)
        {
            Process p = null;
            string arg = string.Empty;

            ProcessStartInfo psi = new ProcessStartInfo();

            psi.FileName = EditorLayer.StartupPath + m_BatchFixCmdPath;
            psi.WorkingDirectory = EditorLayer.StartupPath + "/bin64";
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            arg = "/fixActionOffset \"" + strActionFileName + "\"";
            psi.Arguments = arg;
            try
            {
                p = Process.Start(psi);
            }
            catch (System.ComponentModel.Win32Exception win32Ex)
            {
                string msg1 = string.Format("{0}启动失败。\n{1}", psi.FileName, win32Ex.Message);
                string msg2 = string.Format("错误代码：{0}", win32Ex.NativeErrorCode);
                MessageBox.Show(msg1, msg2);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return p;
        }
    }
}
