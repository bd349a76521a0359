/*
 * Scans a player folder for .fbx files into a checkbox tree, then runs an external command-line
 * tool once per chosen file to export animation data. The single-import tab passes one file and
 * output folder straight to ExportAniFromFbxFile. The batch tab collects checked file nodes
 * through TraverseTree and hands their paths to ExportAniFromFbxFiles. Folder nodes and file nodes
 * are told apart by TagString, which only file nodes fill. Every whole-tree walk starts from
 * m_rootNode, which the first FillTree call sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;

namespace MovieEditor.Fbx
{
    public partial class FbxImportForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Relative to EditorLayer.StartupPath and joined by plain concatenation, so it carries its
        /// own leading slash.
        /// </summary>
        private readonly string m_FbxImporterExePath = "/FbxTool/FbxCmd.exe";
        /// <summary>
        /// Assigned only when FillTree runs without a parent node; the All and None buttons start
        /// their walks here.
        /// </summary>
        private DevComponents.AdvTree.Node m_rootNode;
        /// <summary>
        /// Callback that TraverseTree applies to each node holding a file path in TagString.
        /// </summary>
        delegate void Traverser(Node node);

        public FbxImportForm()
        {
            // Must run before InitFbxFileTree so that advTree_FbxFile exists when nodes are added
            // to it.
            InitializeComponent();
            InitFbxFileTree();
        }

        void InitFbxFileTree()
        {
            // No separator is inserted here, so "player" is appended directly to whatever
            // SourcesDir ends with.
            string strDir = EditorLayer.SourcesDir + @"player";
            FillTree(strDir);
            advTree_FbxFile.ExpandAll();
        }

        /// <summary>
        /// With no parent, the scanned path itself becomes the root node. Subfolders are added
        /// first, each filled depth-first by recursion, then the .fbx files directly inside this
        /// folder.
        /// </summary>
        void FillTree(string strParentPath, Node nodeParent = null)
        {
            if (nodeParent == null)
            {
                Node node = new Node();
                node.Text = strParentPath;
                advTree_FbxFile.Nodes.Add(node);
                nodeParent = node;
                m_rootNode = node;
            }
            // 遍历文件夹
            foreach (string directory in Directory.EnumerateDirectories(strParentPath))
            {
                Node node = new Node();
                node.Text = directory;
                // Folder nodes hide their checkbox; advTree_FbxFile_NodeClick uses this flag to
                // show the context menu only for folders.
                node.CheckBoxVisible = false;
                nodeParent.Nodes.Add(node);

                FillTree(directory, node);
            }
            // 遍历文件（仅限fbx）
            foreach(string file in Directory.EnumerateFiles(strParentPath, "*.fbx", SearchOption.TopDirectoryOnly))
            {
                Node node = new Node();
                node.Text = Path.GetFileName(file);
                node.CheckBoxVisible = true;
                node.TagString = file; // 用TagString存储文件的完整路径
                nodeParent.Nodes.Add(node);
            }


        }

        private void symbolBox_FbxFileName_Click(object sender, EventArgs e)
        {
            if(openFileDialog_FbxImport.ShowDialog() == DialogResult.OK) {
                textBoxX_FbxFileName.Text = openFileDialog_FbxImport.FileName;
            }
                
        }

        private void symbolBox_ExportPath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog_ExportPath.ShowDialog() == DialogResult.OK)
            {
                textBoxX_ExportPath.Text = folderBrowserDialog_ExportPath.SelectedPath;
            }
        }

        /// <summary>
        /// Every export is started before any is awaited, so the tool processes run side by side. A
        /// null entry means the start failed and counts as an error, as does any non-zero exit
        /// code. An empty list starts nothing and still shows the success alert.
        /// </summary>
        void ExportAniFromFbxFiles(IEnumerable<string> strFbxFileNames)
        {
            List<Process> processes = new List<Process>();
            foreach (string singleFbxFile in strFbxFileNames)
            {
                processes.Add( ExportAniFromFbxFile(singleFbxFile) );
            }
            bool bError = false;
            foreach (var itr in processes)
            {
                if (itr == null)
                {
                    bError = true;
                    continue;
                }
                itr.WaitForExit();
                // Any non-zero exit code counts as failure.
                if (itr.ExitCode != 0)
                    bError = true;
            }
            if (!bError)
            {
                DevComponents.DotNetBar.Controls.DesktopAlert.Show("Ani导出完成");
            }
            else
            {
                DevComponents.DotNetBar.Controls.DesktopAlert.Show("导出程序异常退出!可能是缺少Microsoft Visual C++ 2008 Redistributable Package (x64)，尝试安装该运行时解决问题。",0,(nAlterID)=> { Process.Start("https://www.microsoft.com/en-us/download/details.aspx?id=15336"); } );
            }
        }

        /// <summary>
        /// The command line is the quoted .fbx path, the quoted output folder, then fixed flags. An
        /// empty output folder falls back to the file's own folder, e.g. "D:\a\b.fbx" exports to
        /// "D:\a". Start errors are shown in a message box and yield null rather than an exception.
        /// </summary>
        private Process ExportAniFromFbxFile(string strFbxFileName , string strExportPath = "" , bool bShellOpenDirectory = false)
        {
            Process winProc = null;
            String arguments = string.Empty;
            ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            psi.FileName = EditorLayer.StartupPath + m_FbxImporterExePath;
            psi.WorkingDirectory = EditorLayer.StartupPath + "/FbxTool";
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            if (string.IsNullOrEmpty(strExportPath))
            {
                strExportPath = Path.GetDirectoryName(strFbxFileName);
            }
            arguments += "\"" + strFbxFileName + "\"";
            arguments += " \"" + strExportPath + "\"";
            // 导入模型
            arguments += " -mdl";
            // 只导动画数据
            arguments += " -only_ani=yes";
            // 间隔（帧跳数）
            arguments += " -interval=1";
            // FPS
            arguments += " -fps=33";
            // 压缩
            arguments += " -compress=yes";
            // From
            arguments += " -framefrom=0";
            // To
            arguments += " -frameto=2147483647";
            psi.Arguments = arguments;
            try
            {
                // Explorer is opened only if the tool started, and right away, without waiting for
                // the export to finish.
                winProc = Process.Start(psi);

                if (bShellOpenDirectory)
                    Process.Start("explorer.exe", strExportPath);
            }
            catch (System.ComponentModel.Win32Exception wx)
            {
                // 简单处理Win32异常
                string msg = String.Format("{0}启动失败。\n{1}", psi.FileName, wx.Message);
                string caption = String.Format("错误代码：{0}", wx.NativeErrorCode);
                MessageBox.Show(msg, caption);
            }
            catch (System.Exception e)
            {
                // 其他异常则原样抛出详细信息
                MessageBox.Show(e.Message);
            }
            // 此处不显式释放进程，有可能会导致进程还没结束就失去了对进程的引用。
            return winProc;
        }

        private void buttonX_ExportAni_Click(object sender, EventArgs e)
        {
            // The returned process is not awaited here, so no completion or failure alert follows
            // a single export.
            ExportAniFromFbxFile(textBoxX_FbxFileName.Text, textBoxX_ExportPath.Text , true);
        }

        /// <summary>
        /// Recurses into nodes with an empty TagString (folders) and calls fun on nodes that hold a
        /// path. The starting node itself is never passed to fun.
        /// </summary>
        void TraverseTree(Node nodeParent, Traverser fun)
        {
            foreach (DevComponents.AdvTree.Node node in nodeParent.Nodes)
            {
                if (string.IsNullOrEmpty(node.TagString))
                    TraverseTree(node, fun);
                else
                    fun(node);
            }
        }

        private void buttonX_BatchImport_Click(object sender, EventArgs e)
        {
            List<string> lstFbxFiles = new List<string>();
            // Files are collected in depth-first tree order, which is the order their exports are
            // started.
            TraverseTree(m_rootNode, (node) => { 
                if(node.Checked)
                    lstFbxFiles.Add( node.TagString );
            });
            ExportAniFromFbxFiles(lstFbxFiles);
        }

        private void buttonX_All_Click(object sender, EventArgs e)
        {
            TraverseTree(m_rootNode, (node) => {
                    node.Checked = true;
            });
        }

        private void buttonX_None_Click(object sender, EventArgs e)
        {
            TraverseTree(m_rootNode, (node) => {
                    node.Checked = false;
            });
        }

        private void buttonX_OpenPlayer_Click(object sender, EventArgs e)
        {
            // Opens the same folder that InitFbxFileTree scanned.
            Process.Start("explorer.exe", EditorLayer.SourcesDir + @"player");
        }


        /// <summary>
        /// The click args are kept in the menu's Tag so that the menu items know which folder
        /// subtree to act on.
        /// </summary>
        private void advTree_FbxFile_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right && e.Node != null)
            {
                if(!e.Node.CheckBoxVisible)
                {

                    contextMenuStrip1.Tag = e;
                    contextMenuStrip1.Show(advTree_FbxFile , e.X , e.Y);
                }
            }
        }

        private void ToolStripMenuItem_AllSelect_Click(object sender, EventArgs e)
        {
            // Recovers the stored click args and checks every file under the right-clicked folder.
            ContextMenuStrip cms = (sender as ToolStripMenuItem).Owner as ContextMenuStrip;
            TreeNodeMouseEventArgs args = cms.Tag as TreeNodeMouseEventArgs;
            TraverseTree(args.Node, (node) => {
                node.Checked = true;
            });
        }

        private void ToolStripMenuItem_AllCancel_Click(object sender, EventArgs e)
        {
            // Same lookup as the select item, but clears the checks under that folder.
            ContextMenuStrip cms = (sender as ToolStripMenuItem).Owner as ContextMenuStrip;
            TreeNodeMouseEventArgs args = cms.Tag as TreeNodeMouseEventArgs;
            TraverseTree(args.Node, (node) => {
                node.Checked = false;
            });
        }
    }
}
