/*
 * Lets the user choose the game client folder the editor works from. On construction candidate
 * folders are gathered from several registry keys and then from LauncherConfig.ini into one list
 * deduplicated without regard to case, which FillTree shows as tree nodes whose Tag holds the
 * path. Add Path accepts a folder only when its bin64 folder holds the engine DLL in either build,
 * and Apply writes the selected path to RootDir in MovieEditor.ini, exposes it as WorkingPath and
 * closes. Closing, by Apply or otherwise, saves the whole list back to LauncherConfig.ini.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Microsoft.Win32;
using DevComponents.AdvTree;
using System.IO;

using Path = System.IO.Path;

namespace MovieEditor
{
    public partial class WorkingPathForm : DevComponents.DotNetBar.Office2007Form
    {
        #region Private Function
        /// <summary>
        /// Applies the same engine DLL test as IsClientPathValid to RootDir as read from
        /// MovieEditor.ini into a 260-character buffer.
        /// </summary>
        private bool IsConfigClientPathValid()
        {
            int MAX_PATH = 260;
            string initFile = EditorLayer.StartupPath + "\\MovieEditor.ini";
            StringBuilder strBuf = new StringBuilder(MAX_PATH);
            FileHelper.ReadIniFile("General", "RootDir", "", strBuf, MAX_PATH, initFile);

            FileInfo fi = new FileInfo(strBuf.ToString().Trim() + "\\bin64\\IXMERENEngineDX11EX64.dll");
            if (fi.Exists)
            {
                return true;
            }
            else
            {
                FileInfo fi1 = new FileInfo(strBuf.ToString().Trim() + "\\bin64\\IXMERENEngineDX11EX64D.dll");
                if (fi1.Exists)
                {
                    return true;
                }
                else
                {
                    return false;
                }                
            }
        }

        /// <summary>
        /// Valid means bin64 under the trimmed folder contains the engine DLL, under either the
        /// release name or the one with a D suffix; nothing else about the folder is checked.
        /// </summary>
        private bool IsClientPathValid(string  strClientFolder)
        {
            FileInfo fi = new FileInfo(strClientFolder.ToString().Trim() + "\\bin64\\IXMERENEngineDX11EX64.dll");
            if (fi.Exists)
            { 
                return true;
            }
            else
            { 
                FileInfo fi1 = new FileInfo(strClientFolder.ToString().Trim() + "\\bin64\\IXMERENEngineDX11EX64D.dll");
                if (fi1.Exists)
                {
                    return true;
                }
                else
                {
                    return false; 
                }
            }
        }

        /// <summary>
        /// Stores the chosen folder as RootDir in the General section of MovieEditor.ini, the same
        /// key IsConfigClientPathValid reads.
        /// </summary>
        private void ChangeConfigClientPath(string strClientPath)
        {          
            string initFile = EditorLayer.StartupPath + "\\MovieEditor.ini";
            FileHelper.WriteIniFile("General", "RootDir", strClientPath, initFile);
        }

        /// <summary>
        /// Registry entries are added before saved ones, and since AddClientInfo keeps the first
        /// copy they appear first in the tree.
        /// </summary>
        private void InitData()
        {
            SearchReg();

            LoadFromFile();
        }

        /// <summary>
        /// Adds installPath from the named HKLM key; any exception while reading or trimming it is
        /// swallowed, so a faulty key is just skipped.
        /// </summary>
        private void CheckPathIsExists(string strPath)
        {           
            try
            {
                RegistryKey hkml = Registry.LocalMachine;
                RegistryKey software = hkml.OpenSubKey(strPath);
                
                if (null != software)
                {
                    object obj = software.GetValue("installPath");
                    string installPath = obj.ToString();
                    // Drops the last character, so a value ending in a separator such as
                    // D:\Client\ becomes D:\Client.
                    string clientPath = installPath.Substring(0, installPath.Length - 1);
                    AddClientInfo(clientPath);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Both the plain and the Wow6432Node registry views are probed. The last key stores
        /// instPath instead, which is kept whole and has a fixed subfolder appended, and it is read
        /// only when the value exists.
        /// </summary>
        private void SearchReg()
        {
            CheckPathIsExists(@"SOFTWARE\Braririx\JX3\zhcn");
            CheckPathIsExists(@"SOFTWARE\Braririx\JX3\zhcn_exp");
            CheckPathIsExists(@"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn");
            CheckPathIsExists(@"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn_exp");

            CheckPathIsExists(@"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn_hd");
            CheckPathIsExists(@"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn_PakV3");

            RegistryKey hkml = Registry.LocalMachine;
            RegistryKey software = hkml.OpenSubKey(@"SOFTWARE\JX3Installer");
            if (null != software && null != software.GetValue("instPath"))
            {
                object obj = software.GetValue("instPath");
                string installPath = obj.ToString();
                string clientPath = installPath.Substring(0, installPath.Length);
                clientPath += "\\Game\\JX3\\bin\\zhcn_hd";

                AddClientInfo(clientPath);
            }
        }

        /// <summary>
        /// Linear scan with a case-insensitive compare; only identical text counts, so the same
        /// folder with and without a trailing separator is kept twice.
        /// </summary>
        private void AddClientInfo(string strPath)
        {
            foreach (string current in m_ClientPathList)
            {
                if (current.Equals(strPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    return;
                }
            }
            m_ClientPathList.Add(strPath);
        }

        /// <summary>
        /// Rebuilds the tree from scratch, dropping the designer's placeholder node; Apply reads
        /// the path back from each node's Tag.
        /// </summary>
        private void FillTree()
        {
            advTree1.Nodes.Clear();
            foreach (string current in m_ClientPathList)
            {
                DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();

                node.Name = current;
                node.Text = current;
                node.Tag = current;

                advTree1.Nodes.Add(node);
            }
        }
        #endregion

        #region Control
        private void buttonX_AddPath_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult;
            dlgResult = this.folderBrowserDialog1.ShowDialog(this);
            if (dlgResult == System.Windows.Forms.DialogResult.OK)
            {
                // An invalid folder is rejected with a message and the list is left unchanged.
                if (!IsClientPathValid(folderBrowserDialog1.SelectedPath))
                {
                    System.Windows.Forms.MessageBox.Show("非法路径");
                    return;
                }

                AddClientInfo(folderBrowserDialog1.SelectedPath);
                FillTree();
            }
        }

        private void buttonX_Apply_Click(object sender, EventArgs e)
        {
            // With nothing selected Apply does nothing and the form stays open; with several
            // selected only the first is used.
            if (this.advTree1.SelectedNodes.Count < 1)
            {
                return;
            }

            string strWorkingPath = (string)this.advTree1.SelectedNodes[0].Tag;

            ChangeConfigClientPath(strWorkingPath);

            this.m_strWorkingPath = strWorkingPath;

            System.Windows.Forms.MessageBox.Show("更改工作目录为 " + strWorkingPath);

            // Closing raises FormClosing, which saves the path list.
            this.Close();
        }

        #endregion

        #region File
        /// <summary>
        /// Reads nClientPathNum, defaulting to 0 so a missing file or key adds nothing, then
        /// ClientPath0 up to ClientPath(n-1), the layout SaveToFile writes.
        /// </summary>
        private void LoadFromFile()
        {
            int MAX_PATH = 260;
            int nClinetNum = 0;
            string initFile = EditorLayer.StartupPath + "\\LauncherConfig.ini";
            StringBuilder strBuf = new StringBuilder(MAX_PATH);
            FileHelper.ReadIniFile("General", "nClientPathNum", "0", strBuf, MAX_PATH, initFile);

            nClinetNum = int.Parse(strBuf.ToString().Trim());
            for (int i = 0; i < nClinetNum; i++)
            {
                string strClientPath = "";
                FileHelper.ReadIniFile("General", "ClientPath" + i.ToString(), "", strBuf, MAX_PATH, initFile);

                strClientPath = strBuf.ToString().Trim();
                AddClientInfo(strClientPath);            
            }
        }

        /// <summary>
        /// Writes the count first, then one ClientPath entry per list item in list order, so
        /// LoadFromFile reads them back in the same order.
        /// </summary>
        private void SaveToFile()
        {
            int nCount = 0;

            nCount = this.m_ClientPathList.Count;
            FileHelper.WriteIniFile("General", "nClientPathNum", nCount.ToString(), EditorLayer.StartupPath + "\\LauncherConfig.ini");


            for (int i = 0; i < nCount; ++i)
            {
                string str = this.m_ClientPathList[i];

    
                FileHelper.WriteIniFile("General", "ClientPath" + i.ToString(), str, EditorLayer.StartupPath + "\\LauncherConfig.ini");
            }
        }

        #endregion

        #region Member Data
        private List<string> m_ClientPathList = new List<string>();
        private string m_strWorkingPath = "";
        /// <summary>
        /// Empty until Apply succeeds; callers can read it after the form closes.
        /// </summary>
        public string WorkingPath
        {
            get { return m_strWorkingPath; }           
        }
        #endregion

        #region init
        public WorkingPathForm()
        {
            InitializeComponent();

            InitData();
            FillTree();
        }
        #endregion

        /// <summary>
        /// Runs on every close, including a close without Apply, so folders added through Add Path
        /// are kept even if none is applied.
        /// </summary>
        private void WorkingPathForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveToFile();
        }
    }
}
