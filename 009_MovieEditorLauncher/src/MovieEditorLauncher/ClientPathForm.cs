/*
 * Builds a list of candidate client folders from registry install entries and from
 * LauncherConfig.ini, shows them in a tree, and lets the user add a folder or apply the selected
 * one. The list lives in m_ClientPathList, which AddClientInfo keeps free of case-insensitive
 * duplicates. FillTree rebuilds the tree from it after each change, and closing the form writes
 * the whole list back to the ini file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MovieEditorLauncher
{
    public partial class ClientPathForm : DevComponents.DotNetBar.Office2007Form
    {
        private List<string> m_ClientPathList = new List<string>();
        /// <summary>
        /// Subkeys of HKEY_LOCAL_MACHINE whose installPath value is read as a client folder.
        /// </summary>
        private static string[] registryList = new string[] {
                                                                @"SOFTWARE\Braririx\JX3\zhcn",
                                                                @"SOFTWARE\Braririx\JX3\zhcn_exp",
                                                                @"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn",
                                                                @"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn_exp",
                                                                @"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn_hd",
                                                                @"SOFTWARE\Wow6432Node\Braririx\JX3\zhcn_PakV3" };

        public ClientPathForm()
        {
            InitializeComponent();
            // Must run before FillTree, which only reads the list.
            InitData();
            FillTree();
        }

        private void InitData()
        {
            SearchReg();
            LoadFromFile();
        }

        private void SearchReg()
        {
            // A key that lacks the value makes ToString throw, and this single catch then ends the
            // whole search, skipping the remaining keys.
            try
            {
                RegistryKey reg = null;
                for (int i = 0; i < registryList.Length; i++ )
                {
                    reg = Registry.LocalMachine.OpenSubKey(registryList[i]);
                    if (reg != null)
                    {
                        string tmpPath = reg.GetValue("installPath").ToString();
                        // Drops the last character of the stored path before adding it.
                        string tmpPath2 = tmpPath.Substring(0, tmpPath.Length - 1);
                        AddClientInfo(tmpPath2);
                    }
                }
                reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\JX3Installer");
                if (reg != null)
                {
                    string tmpPath = reg.GetValue("instPath").ToString();
                    // Takes the whole value; a fixed subfolder is then appended to it.
                    string tmpPath2 = tmpPath.Substring(0, tmpPath.Length );
                    tmpPath2 += @"\Game\JX3\bin\zhcn_hd";
                    AddClientInfo(tmpPath2);
                }
            }
            catch (System.Exception ex)
            {
		    }
        }
        private void AddClientInfo(string strPath)
        {
            // The comparison ignores case, so "C:\Game" and "c:\game" count as one entry, and the
            // spelling added first is kept.
            foreach (string tmpPath in m_ClientPathList)
            {
                if (tmpPath.Equals(strPath, StringComparison.CurrentCultureIgnoreCase))
                    //遍历所有启动器可能启动的客户端路径，发现相同的路径，直接返回
                    return;
            }
            m_ClientPathList.Add(strPath);
        }

        private void FillTree()
        {
            advTree_ClientPath.Nodes.Clear();

            foreach (string tmpPath in m_ClientPathList)
            {
                DevComponents.AdvTree.Node tmpNode = new DevComponents.AdvTree.Node();
                tmpNode.Name = tmpPath;
                tmpNode.Text = tmpPath;
                // Tag carries the path that button_Apply_Click reads back.
                tmpNode.Tag = tmpPath;
                advTree_ClientPath.Nodes.Add(tmpNode);
            }
        }

        private void button_AddClientPath_Click(object sender, EventArgs e)
        {
            if(DialogResult.OK == folderBrowserDialog1.ShowDialog(this))
            {
                // Only folders that HelperFunction.IsClientPathValid accepts reach the list.
                if(!HelperFunction.IsClientPathValid(folderBrowserDialog1.SelectedPath))
                {
                    MessageBox.Show("非法路径");
                    return;
                }
                    
                AddClientInfo(folderBrowserDialog1.SelectedPath);
                FillTree();
            }
        }

        private void button_Apply_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing; with several selected, the first one
            // wins.
            if (advTree_ClientPath.SelectedNodes.Count < 1)
                return;

            string strPath = (string)advTree_ClientPath.SelectedNodes[0].Tag;

            HelperFunction.ChangeConfigClientPath(strPath);

            MessageBox.Show("更改客户端目录为 " + strPath);
            // Closing raises FormClosing, so the list is also saved after the path change.
            this.Close();
        }

        private void ClientPathForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveToFile();
        }

        //加载老的配置文件，添加可能未列出的客户端路径
        private void LoadFromFile()
        {
            int nValueLen = 260;
            int nAutoFillNum = 0;
            string strPath = Application.StartupPath + "\\LauncherConfig.ini";
            System.Text.StringBuilder pStr = new System.Text.StringBuilder(nValueLen);
            FileHelper.ReadIniFile("General", "nClientPathNum", "0", pStr, nValueLen, strPath);
            // The count must parse as an integer; with nClientPathNum=2, keys ClientPath0 and
            // ClientPath1 are read, and a missing key reads as an empty string that is added like
            // any other path.
            nAutoFillNum = int.Parse(pStr.ToString().Trim());

            for (int i = 0; i < nAutoFillNum; i++)
            {
                string strValue = "";
                FileHelper.ReadIniFile("General", "ClientPath" + i.ToString(), "", pStr, nValueLen, strPath);
                strValue = pStr.ToString().Trim();
                AddClientInfo(strValue);
            }
        }

        //保存客户端路径列表，以后可以手动添加路径(在界面上设置)
        private void SaveToFile()
        {
            int nAutoFillNum = 0;
            nAutoFillNum = m_ClientPathList.Count;
            // The count is written first, then entries at indexes 0 to Count-1 in list order,
            // matching the keys LoadFromFile reads.
            FileHelper.WriteIniFile("General", "nClientPathNum", nAutoFillNum.ToString(), Application.StartupPath + "\\LauncherConfig.ini");
            for (int i = 0; i < nAutoFillNum; i++)
            {
                string strValue = m_ClientPathList[i];
                FileHelper.WriteIniFile("General", "ClientPath" + i.ToString(), strValue, Application.StartupPath + "\\LauncherConfig.ini");
            }
        }

    }
}
