/*
 * Lists candidate client folders collected from four registry keys and from LauncherConfig.ini,
 * shows them in the tree, and writes the one the user applies into MovieEditor.ini as
 * General/RootDir. All additions go through AddClientInfo, so the list holds no paths that differ
 * only in letter case. Folders picked in the dialog are added only if they contain one of two
 * client executables under bin64. Closing the form, also after Apply, writes the whole list back
 * to LauncherConfig.ini.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class WorkingPathForm : Form
    {
        /// <summary>
        /// Empty unless Apply has been clicked with a node selected.
        /// </summary>
        public string WorkingPath
        {
            get { return m_strWorkingPath; }
        }
        private List<string> m_ClientPathList = new List<string>();
        private string m_strWorkingPath = "";

        public WorkingPathForm()
        {
            InitializeComponent();

            InitData();
            FillTree();
        }

        /// <summary>
        /// Reads RootDir from MovieEditor.ini into a 260-character buffer and accepts it if either
        /// the release or the D-suffixed executable exists under bin64.
        /// </summary>
        private bool IsConfigClientPathValid()
        {
            int nSize = 260;
            string strIniFile = EditorLayer.StartupPath + "\\MovieEditor.ini";
            StringBuilder clientPath = new StringBuilder(nSize);
            FileHelper.ReadIniFile("General", "RootDir", "", clientPath, nSize, strIniFile);
            string strPath = clientPath.ToString().Trim() + "\\bin64\\JX3ClientX64.exe";
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(strPath);
            if (fileInfo.Exists)
            {
                return true;
            }

            strPath = clientPath.ToString().Trim() + "\\bin64\\JX3ClientX64D.exe";
            fileInfo = new System.IO.FileInfo(strPath);
            if (fileInfo.Exists)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same test as IsConfigClientPathValid, applied to a given folder: true if either of the
        /// two bin64 executables exists.
        /// </summary>
        private bool IsClientPathValid(string strClientFolder)
        {
            string strPath = strClientFolder.ToString().Trim() + "\\bin64\\JX3ClientX64.exe";
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(strPath);
            if (fileInfo.Exists)
            {
                return true;
            }

            strPath = strClientFolder.ToString().Trim() + "\\bin64\\JX3ClientX64D.exe";
            fileInfo = new System.IO.FileInfo(strPath);
            if (fileInfo.Exists)
            {
                return true;
            }

            return false;
        }

        private void ChangeConfigClientPath(string strClientPath)
        {
            string strIniFile = EditorLayer.StartupPath + "\\MovieEditor.ini";
            FileHelper.WriteIniFile("General", "RootDir", strClientPath, strIniFile);
        }

        private void InitData()
        {
            // Registry paths come first, so a path also in LauncherConfig.ini keeps its registry
            // position in the list.
            SearchReg();
            LoadFromFile();
        }

        private void CheckPathIsExists(string strPath)
        {
            try
            {
                // A missing key or value throws inside the try and is swallowed by the empty
                // catch, so that location adds nothing.
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strPath);
                string strClientPath = Key.GetValue("installPath").ToString();

                // Drops the last character of the stored installPath before adding it; an empty
                // value throws here and is swallowed too.
                string strDir = strClientPath.Substring(0, strClientPath.Length - 1);

                AddClientInfo(strDir);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks each of the two subkeys both under SOFTWARE and under its Wow6432Node mirror for
        /// 32-bit registrations.
        /// </summary>
        private void SearchReg()
        {
            CheckPathIsExists(@"SOFTWARE\Braririx\JX3\zhcn");
            CheckPathIsExists(@"SOFTWARE\Braririx\JX3\zhcn_exp");
            CheckPathIsExists(@"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn");
            CheckPathIsExists(@"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn_exp");
        }

        private void AddClientInfo(string strPath)
        {
            foreach(string strItem in m_ClientPathList)
            {
                // The compare uses the current culture and ignores case, so the first spelling of
                // a path is the one kept.
                if (strItem.Equals(strPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    return;
                }
            }

            m_ClientPathList.Add(strPath);
        }

        private void FillTree()
        {
            advTree1.Nodes.Clear();
            foreach (string path in m_ClientPathList)
            {
                DevComponents.AdvTree.Node _node = new DevComponents.AdvTree.Node();
                _node.Name = path;
                _node.Text = path;
                // Tag holds the path that buttonX_Apply_Click reads back from the selected node.
                _node.Tag = path;
                advTree1.Nodes.Add(_node);
            }
        }

        private void buttonX_AddPath_Click(object sender, EventArgs e)
        {
            // Only a cancelled dialog or a folder failing IsClientPathValid leaves the list and
            // tree unchanged.
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog(this))
            {
                //判断目录是否正确
                if (false == IsClientPathValid(folderBrowserDialog1.SelectedPath))
                {
                    MessageBox.Show("非法路径");
                    return;
                }

                AddClientInfo(folderBrowserDialog1.SelectedPath);
                FillTree();
            }
        }

        private void buttonX_Apply_Click(object sender, EventArgs e)
        {
            if (advTree1.SelectedNodes.Count < 1)
            {
                return;
            }

            // Only the first selected node is used; Close below raises FormClosing, which saves
            // the list.
            DevComponents.AdvTree.Node _node = advTree1.SelectedNodes[0];
            string strPath = _node.Tag as string;

            // 修改ini文件
            ChangeConfigClientPath(strPath);
            m_strWorkingPath = strPath;

            MessageBox.Show("更改工作目录为 " + strPath);
            Close();
        }

        private void LoadFromFile()
        {
            int nSize = 260;            
            int nNum = 0;
            string strIniFile = EditorLayer.StartupPath + "\\LauncherConfig.ini";
            StringBuilder clientPath = new StringBuilder(nSize);
            // A missing count key gives the default "0"; Int32.Parse throws FormatException if the
            // stored value is not a number.
            FileHelper.ReadIniFile("General", "nClientPathNum", "0", clientPath, nSize, strIniFile);
            nNum = Int32.Parse(clientPath.ToString().Trim());

            for ( int i = 0; i < nNum; ++i )
            {
                string strClientPath = "";
                // The same StringBuilder is reused for each read; entries are named ClientPath0 up
                // to ClientPath(count-1).
                FileHelper.ReadIniFile("General", "ClientPath" + i.ToString(), "", clientPath, nSize, strIniFile);
                strClientPath = clientPath.ToString().Trim();
                AddClientInfo(strClientPath);
            }
        }

        private void SaveToFile()
        {
            int nNum = 0;

            nNum = m_ClientPathList.Count;
            // Entries from an earlier, longer list stay in the file, but LoadFromFile reads only
            // up to the new count.
            FileHelper.WriteIniFile("General", "nClientPathNum", nNum.ToString(), EditorLayer.StartupPath + "\\LauncherConfig.ini");

            for (int i = 0; i < nNum; ++i)
            {
                string strClientPath = m_ClientPathList[i];
                FileHelper.WriteIniFile("General", "ClientPath" + i.ToString(), strClientPath, EditorLayer.StartupPath + "\\LauncherConfig.ini");
            }
        }

        private void WorkingPathForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveToFile();
        }



    }
}
