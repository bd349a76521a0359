/*
 * Lets the user choose a .blueprintx file, either by typing a path or through a file dialog, then
 * runs an external converter from the editor's bin64 folder on it and reports the result by exit
 * code. Both input handlers write the path into m_strBluePrintFile, and the Import click reads it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace MovieEditor.ToolForm
{
    public partial class BluePrintImport : Form
    {
        /// <summary>
        /// Holds whichever path was last typed or chosen.
        /// </summary>
        private string m_strBluePrintFile = String.Empty;

        public BluePrintImport()
        {
            InitializeComponent();

        }
        private void textBoxX_filePath_TextChanged(object sender, EventArgs e)
        {
            m_strBluePrintFile = textBoxX_filePath.Text;
        }

        private void buttonX_SelectFile_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Plot File (*.blueprintx)|*.blueprintx";
            this.openFileDialog1.Multiselect = false;
            this.openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            // Clearing FileName first means a cancelled dialog leaves it empty, so the previous
            // path is kept.
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.ShowDialog();
            if (this.openFileDialog1.FileName == "")
                return;

            m_strBluePrintFile = this.openFileDialog1.FileName;
            // Setting Text also raises TextChanged, which stores the same value again.
            this.textBoxX_filePath.Text = this.openFileDialog1.FileName;
            
        }

        private void buttonX_Import_Click(object sender, EventArgs e)
        {
            // The comparison is case-sensitive, so ".BLUEPRINTX" is rejected. An empty path gives
            // an empty extension and also stops here.
            if (Path.GetExtension(m_strBluePrintFile) != ".blueprintx")
            {
                MessageBox.Show(this, "文件后缀不正确!");
                return;
            }

            if (!File.Exists(m_strBluePrintFile))
            {
                MessageBox.Show(this, "文件不存在!");
                return;
            }
            string argument = String.Empty;
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = EditorLayer.StartupPath + "/bin64/SO3HomelandConvertorCmdX64.exe";
            info.WorkingDirectory = EditorLayer.StartupPath + "/bin64";
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            // Passes two quoted arguments, the source file and the bin64 directory, e.g.
            // "C:\a.blueprintx" "<startup>/bin64".
            argument = "\"" + m_strBluePrintFile + "\" " + "\"" + info.WorkingDirectory + "\"";
            info.Arguments = argument;
            Process proc = Process.Start(info);
            // Blocks the UI thread until the converter exits.
            proc.WaitForExit();
            int nr = proc.ExitCode;
            switch (nr)
            {
                case 0:
                    DesktopAlert.Show("蓝图文件转换完成!");
                    // Opens Explorer with the source path plus ".SceneNode" selected, e.g.
                    // a.blueprintx.SceneNode.
                    Process.Start("explorer.exe", "/select," + m_strBluePrintFile + ".SceneNode");
                    break;
                case 1:
                    DesktopAlert.Show("转换失败，参数错误!");
                    break;
                case 2:
                    DesktopAlert.Show("转换失败，covertor初始化失败!");
                    break;
                case 3:
                    DesktopAlert.Show("转换失败，转换到蓝图时发生错误!");
                    break;
                // Any other exit code shows no message.
                default:
                    break;
            }
        }
    }
}
