/*
 * A dialog that lets the user pick a map from two lists and reports the choice through MapId,
 * MapName and FilePath. The constructor reads the official list from MapList.tab, and the list of
 * original maps is built from a folder scan only when the form is shown. FillListView rebuilds the
 * tree from the active list and records that list in m_curMapList. Each node's Tag is its position
 * in that list, which the load handler uses to map a selected node back to its MapData. Typing in
 * the search box filters the official list by name substring.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using KCommonData;
using ResourcePack;

namespace SceneControler
{
    /// <summary>
    /// 地图列表对话框
    /// </summary>
    public partial class MapList : DevComponents.DotNetBar.Office2007Form
    {
        public MapList()
        {
            InitializeComponent();
            InitMapList();
            FillListView( m_MapList);
        }

        /// <summary>
        /// Entry of either list; a nonzero nUnderEditorTool makes InitMapList prefix ResourcePath
        /// with the application folder.
        /// </summary>
        public class MapData
        {
            public Int32    nId;
            public String   strMapName;
            public String   strMapPath;
            public Int32    nUnderEditorTool; // 1:该地图是原创地图
        }

        private List<MapData> m_DIYMapList = new List<MapData>();//原创场景列表
        private List<MapData> m_MapList = new List<MapData>();//官方场景列表
        /// <summary>
        /// The list the tree currently shows; node Tags index into it, so it must be replaced
        /// together with the tree's nodes.
        /// </summary>
        private List<MapData> m_curMapList;
        private int m_MapId;
        public int MapId
        {
            get { return m_MapId; }
        }
        private string m_MapName;
        public string MapName
        {
            get { return m_MapName; }
        }
        private string m_FilePath;
        public string FilePath
        {
            get { return m_FilePath; }
        }
        /// <summary>
        /// Looks the id up in the official list first, then in the original list, and takes the
        /// first match. With no match the outputs become empty strings and -1. The original list is
        /// filled only in the Shown handler, so before the form is shown only official ids can
        /// match.
        /// </summary>
        public void SetSelectedMap(int nMapId)
        {
            MapData MapData = m_MapList.Find(delegate(MapData data) { return data.nId == nMapId; });
            if (MapData != null)
            {
                m_FilePath = MapData.strMapPath;
                m_MapName = MapData.strMapName;
                m_MapId = MapData.nId;
                return;
            }
            MapData = m_DIYMapList.Find(delegate(MapData data) { return data.nId == nMapId; });
            if (MapData != null)
            {
                m_FilePath = MapData.strMapPath;
                m_MapName = MapData.strMapName;
                m_MapId = MapData.nId;
                return;
            }
            m_FilePath = String.Empty;
            m_MapName = String.Empty;
            m_MapId = -1;
        }

        /// <summary>
        /// 初始化资源列表
        /// </summary>
        private void InitMapList()
        {
            // 获取文件路径
            TabFile TabResFile = new TabFile();
            // The table is read from the ResourcePack folder beside the executable. If it cannot
            // be opened, the official list is left as it was, which is empty on the first call.
            string path = Application.StartupPath + "\\ResourcePack\\MapList.tab";
            bool bResult = TabResFile.OpenTabFile(path);
            if (bResult)
            {
                m_MapList.Clear();
                for (int i = 0; i < TabResFile.GetRowNum(); i++)
                {
                    MapData ResInfo = new MapData();
                    // Missing cells fall back to id 0, the name NoName and an empty path.
                    TabResFile.GetInteger(i, "ID", 0, out ResInfo.nId);
                    TabResFile.GetString(i, "Name", "NoName", out ResInfo.strMapName);
                    TabResFile.GetString(i, "ResourcePath", "", out ResInfo.strMapPath);
                    TabResFile.GetInteger(i, "UnderEditorTool", 0, out ResInfo.nUnderEditorTool);
                    // Only rows marked as editor-tool maps get the startup folder prepended. For
                    // example, a ResourcePath of maps\a.map becomes the startup folder plus
                    // \maps\a.map, while other rows keep the path as written.
                    if (ResInfo.nUnderEditorTool != 0)
                    {
                        ResInfo.strMapPath = Application.StartupPath + "\\" + ResInfo.strMapPath;
                    }                    
                    m_MapList.Add(ResInfo);                    
                }
            }
        }

        /// <summary>
        /// 填充
        /// </summary>
        /// <param name="MapList">资源列表</param>
        private void FillListView(List<MapData> MapList)
        {
            try
            {
                advTree1.Nodes.Clear();
                int i = 0;
                // Set before the nodes are added, so the Tag indices written below refer to this
                // list.
                m_curMapList = MapList;
                foreach (MapData MapInfo in MapList)
                {
                    Node node = new Node();
                    node.Name = MapInfo.strMapName;
                    node.Text = node.Name;
                    // Tag holds the entry's position in MapList; for example, the third entry gets
                    // Tag 2, and buttonX_Load_Click then reads m_curMapList[2].
                    node.Tag = i++;
                    node.FullRowBackground = true;
                    this.advTree1.Nodes.Add(node);
                }
                // The window title carries the count of entries currently shown.
                this.Text = "场景列表  " + m_curMapList.Count;
            }
            catch (Exception ex)
            {
                string info = "MapList::FillListView :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(info);
            }
        }

        /// <summary>
        /// 载入场景
        /// </summary>
        private void buttonX_Load_Click(object sender, EventArgs e)
        {
            Node selectNode = advTree1.SelectedNode;
            if (selectNode == null)
            {
                return;
            }
            // The Tag is the index written by FillListView. It stays valid only while m_curMapList
            // is the list the tree was filled from.
            int index = (int)selectNode.Tag;
            MapData MapData = m_curMapList[index];
            m_FilePath = MapData.strMapPath;
            m_MapName = MapData.strMapName;
            m_MapId = MapData.nId;
            // Callers read MapId, MapName and FilePath after a Yes result.
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// 取消场景
        /// </summary>
        private void buttonX_Cancel_Click(object sender, EventArgs e)
        {
            // Clears the path and name but leaves m_MapId as it was.
            m_FilePath = "";
            m_MapName = "";
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// 双击列表
        /// </summary>
        private void listViewEx1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses the load handler, so it does nothing when no node is selected.
            buttonX_Load_Click(sender, e);
        }

        /// <summary>
        /// 取消按钮点下
        /// </summary>
        private void buttonX_Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            // imageList1 holds the normal, pressed and hover images at indices 0, 1 and 2, and
            // both buttons switch among them on mouse events.
            buttonX_Cancel.ImageIndex = 1;
        }

        /// <summary>
        /// 取消按钮移开
        /// </summary>
        private void buttonX_Cancel_MouseLeave(object sender, EventArgs e)
        {
            buttonX_Cancel.ImageIndex = 0;
        }

        /// <summary>
        /// 取消按钮高亮
        /// </summary>
        private void buttonX_Cancel_MouseMove(object sender, MouseEventArgs e)
        {
            buttonX_Cancel.ImageIndex = 2;
        }

        /// <summary>
        /// 载入按钮点下
        /// </summary>
        private void buttonX_Load_MouseDown(object sender, MouseEventArgs e)
        {
            buttonX_Load.ImageIndex = 1;
        }

        /// <summary>
        /// 载入按钮移开
        /// </summary>
        private void buttonX_Load_MouseLeave(object sender, EventArgs e)
        {
            buttonX_Load.ImageIndex = 0;
        }

        /// <summary>
        /// 载入按钮高亮
        /// </summary>
        private void buttonX_Load_MouseMove(object sender, MouseEventArgs e)
        {
            buttonX_Load.ImageIndex = 2;
        }

        /// <summary>
        /// 搜索场景
        /// </summary>
        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {
            // An empty box restores the full official list, whichever tab is selected.
            if (textBoxX1.Text == "")
            {
                FillListView(m_MapList);
                return;
            }
            List<MapData> listMap = new List<MapData>();
            // The search draws only from the official list, even when the original-map tab is
            // selected.
            this.SearchResource(textBoxX1.Text, listMap);
            FillListView(listMap);
        }

        //判断是否是子串
        private bool IsSubString(string searchText, string CurString)
        {
            bool bFind = false;
            // Uses string.IndexOf, which is case-sensitive. For example, searching ab in cabin
            // gives index 1 and a match, while AB gives -1 and no match.
            int nIndex = CurString.IndexOf(searchText);
            if (nIndex != -1)
            {
                bFind = true;
            }
            return bFind;
        }

        private void SearchResource(string searchText, List<MapData> listMap)
        {
            foreach (MapData MapData in m_MapList)
            {
                if (IsSubString(searchText, MapData.strMapName))
                {
                    listMap.Add(MapData);
                }
            }
        }

        private void InitDIYMapList()
        {
            m_DIYMapList.Clear();
            // Scans each direct subfolder of the editor's Map source directory for .map files.
            // Files lying in the Map folder itself, or in deeper folders, are not picked up.
            string sSourceDir = KCommonData.EditorLayer.SourcesDir + "\\Map\\";
            DirectoryInfo dir = new DirectoryInfo(sSourceDir);
            //当路径不存在时，就退出。
            if (!dir.Exists) return;

            DirectoryInfo[] subdirArray = dir.GetDirectories();

            foreach (DirectoryInfo subdir in subdirArray)
            {
                FileInfo[] subdirFileI = subdir.GetFiles("*.map");
                foreach (FileInfo file in subdirFileI)
                {
                    MapData mData = new MapData();
                    // The id is the file name's hash code, so same-named files in different
                    // subfolders share an id, and SetSelectedMap returns the first of them. The
                    // display name is the file name with its extension.
                    mData.nId = file.Name.GetHashCode();
                    mData.strMapName = file.Name;
                    mData.strMapPath = file.FullName;
                    mData.nUnderEditorTool = 1;
                    m_DIYMapList.Add(mData);
                }
            }
        }
        private void tabStrip1_Click(object sender, EventArgs e)
        {

        }

        private void tabStrip1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Index 0 shows the official list and 1 the original list; any other index leaves the
            // tree unchanged.
            switch (tabStrip1.SelectedTabIndex)
            {
                case 0:
                    this.FillListView(m_MapList);
                    break;
                case 1:
                    this.FillListView(m_DIYMapList);
                    break;
            }
        }

        private void MapList_Shown(object sender, EventArgs e)
        {
            // The original list is rebuilt each time the form is shown, before the first tab is
            // selected.
            InitDIYMapList();
            tabStrip1.SelectedTabIndex = 0;
        }
    }
}
