/*
 * Lets the user pick a map from two lists and gives the caller the chosen map's id, name, path and
 * middle-map settings. The constructor reads the official list from MapList.tab and builds the
 * custom list by scanning folders. Tab index 0 shows the official list and index 1 the custom one.
 * FillListView adds one tree node per entry and tags it with its index into m_curMapList, so
 * loading, searching and tab changes all go through that shared list. Loading a map, or calling
 * SetSelectedMap, first fills the map's middle-map data from ini files in its folder, then copies
 * the result into the public properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevComponents.AdvTree;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class SceneList : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// One map entry; middleMapData starts at the class defaults and is filled lazily by
        /// InitMiddleMapData.
        /// </summary>
        public class MapData
        {
            public int	     nId;					// 地图id
            // 地图名
            public string      strMapName;	        
            // 地图路径( _W.map )
            public string      strMapPath;
            //地图资支持编辑器修改本地路径
            public int nUnderEditorTool = 0;        //0:非编辑器目录  1:编辑器目录下

            /// <summary>
            /// Reads the middle-map settings for this map from two ini files. Each file is copied
            /// out of the package to a local file with EngineLayer.atlBaselib.LoadPakFileToLocal,
            /// read, and then deleted.
            /// </summary>
            public void InitMiddleMapData()
            {
                // An entry without a path has no folder to read from, so the defaults stay.
                if (strMapPath == "")
                    return;
                // Acts as a cache: once strMiddleMapPath is non-empty, later calls from
                // SetSelectedMap or the Load button return at once.
                if (middleMapData.strMiddleMapPath != "")
                    return;

                StringBuilder buildString = new StringBuilder(260);
                string strDirFile = FileHelper.GetDirectory(strMapPath);

                //读取minimap下的config.ini
                string strMiddleConfig = strDirFile + "minimap\\config.ini";
                // The local copy goes in the startup folder, its name being the "mininap" prefix
                // joined directly to the config file name.
                string strLocalFile = System.Windows.Forms.Application.StartupPath + "\\mininap" + Path.GetFileName(strMiddleConfig);
                try
                {
                    EngineLayer.atlBaselib.LoadPakFileToLocal(strMiddleConfig, strLocalFile);

                    // If the copy did not appear, the defaults stay and the scene-area settings
                    // are not read either.
                    if (!File.Exists(strLocalFile))
                        return;

                    string strAppName = "middlemap0";     //先写死，只处理一个大地图的情况

                    FileHelper.ReadIniFile(strAppName, "name", "", buildString, 260, strLocalFile);
                    middleMapData.strMiddleMapName = buildString.ToString();
                    FileHelper.ReadIniFile(strAppName, "image", "", buildString, 260, strLocalFile);
                    // This is set even when the image key is empty, because the folder prefix is
                    // always added. From this line on the entry counts as loaded, even if a later
                    // parse throws.
                    middleMapData.strMiddleMapPath = strDirFile + "minimap\\" + buildString.ToString();
                    FileHelper.ReadIniFile(strAppName, "width", "1024", buildString, 260, strLocalFile);
                    // The default strings match the MiddleMapData defaults. A value that is not a
                    // number makes Parse throw, which lands in the catch below, keeping the fields
                    // read so far.
                    middleMapData.nWidth = int.Parse(buildString.ToString().Trim());
                    FileHelper.ReadIniFile(strAppName, "height", "896", buildString, 260, strLocalFile);
                    middleMapData.nHeight = int.Parse(buildString.ToString().Trim());
                    FileHelper.ReadIniFile(strAppName, "scale", "0.001", buildString, 260, strLocalFile);
                    middleMapData.fScale = double.Parse(buildString.ToString().Trim());
                    FileHelper.ReadIniFile(strAppName, "startx", "0", buildString, 260, strLocalFile);
                    middleMapData.fStartX = double.Parse(buildString.ToString().Trim());
                    FileHelper.ReadIniFile(strAppName, "starty", "0", buildString, 260, strLocalFile);
                    middleMapData.fStartY = double.Parse(buildString.ToString().Trim());

                    //读取地图3D区域的坐标起点
                    File.Delete(strLocalFile);
                    // For a map path ending in "town.jsonmap" the settings file is
                    // "town_Setting.ini" in the same folder.
                    string strMapNameFile = Path.GetFileNameWithoutExtension(strMapPath);
                    string strMapConfig = strDirFile + "\\" + strMapNameFile + "_Setting.ini";
                    strLocalFile = System.Windows.Forms.Application.StartupPath + "\\mininap" + Path.GetFileName(strMapConfig);
                    EngineLayer.atlBaselib.LoadPakFileToLocal(strMapConfig, strLocalFile);

                    // Without a settings file the minimap values read above are kept and the four
                    // scene-area fields stay at zero.
                    if (!File.Exists(strLocalFile))
                        return;
                    string strAppName_Setting = "LogicalScene";
                    FileHelper.ReadIniFile(strAppName_Setting, "X_Start", "0", buildString, 260, strLocalFile);
                    middleMapData.nSceneX_Start = int.Parse(buildString.ToString().Trim());
                    FileHelper.ReadIniFile(strAppName_Setting, "Z_Start", "0", buildString, 260, strLocalFile);
                    middleMapData.nSceneZ_Start = int.Parse(buildString.ToString().Trim());
                    FileHelper.ReadIniFile(strAppName_Setting, "X_Width", "0", buildString, 260, strLocalFile);
                    middleMapData.nSceneX_Width = int.Parse(buildString.ToString().Trim());
                    FileHelper.ReadIniFile(strAppName_Setting, "Z_Width", "0", buildString, 260, strLocalFile);
                    middleMapData.nSceneZ_Width = int.Parse(buildString.ToString().Trim());
                    File.Delete(strLocalFile);
                }
                catch (System.Exception err)
                {
                    // Errors are shown to the user and not rethrown, so callers carry on with
                    // whatever was filled in.
                    MessageBox.Show("SceneList::InitMiddleMapData \n" + err.Message);
                }

            }

            /// <summary>
            /// Middle-map image name, path, size, scale and world origin, plus the map's scene
            /// area. The initial values are what a caller gets when the ini files cannot be read.
            /// </summary>
            public class MiddleMapData
            {
                // 大地图名
                public string strMiddleMapName = "";
                // 大地图路径
                public string strMiddleMapPath = "";
                // 大地图的宽
                public int nWidth = 1024;
                // 大地图的高
                public int nHeight = 896;
                //大地图的尺寸
                public double fScale = 0.001;
                //大地图左点的世界坐标x
                public double fStartX = 0.0;
                //大地图左点的世界坐标Y
                public double fStartY = 0.0;
                //本地图3D区域的左边点坐标的x
                public int nSceneX_Start = 0;
                //本地图3D区域的左边点坐标的z
                public int nSceneZ_Start = 0;
                //本地图3D区域的宽
                public int nSceneX_Width = 0;
                //本地图3D区域的高
                public int nSceneZ_Width = 0;
                public MiddleMapData() { }
            }
            /// <summary>
            /// Each entry owns its instance; the dialog hands out this same object through
            /// MiddleMapData, since it is a class and only the reference is assigned.
            /// </summary>
            public MapData.MiddleMapData middleMapData = new MapData.MiddleMapData();
        }
        /// <summary>
        /// The list currently shown. Tree node tags are indexes into it, so it must change together
        /// with the tree nodes, which FillListView does.
        /// </summary>
        private List<MapData> m_curMapList;		//当前的列表
        public List<MapData> CurMapList
        {
            get { return m_curMapList; }
        }

        //记录地图的名字、ID、路径、大小
        private List<MapData> m_DIYMapList = new List<MapData>();        //自定义地图列表
        /// <summary>
        /// Official maps, filled from MapList.tab in the constructor.
        /// </summary>
        private List<MapData> m_MapList = new List<MapData>();		// 地图列表，动态

        private int m_MapId;
        public int MapId
        {
            get { return m_MapId; }
        }

        private String m_MapName;
        public String MapName
        {
            get { return m_MapName; }
        }

        private String m_FilePath;
        public String FilePath
        {
            get { return m_FilePath; }
        }

        private MapData.MiddleMapData m_middleMapData;
        public MapData.MiddleMapData MiddleMapData
        {
            get { return m_middleMapData; }
        }

        /// <summary>
        /// The lists are filled before FillListView so the first display shows the official maps.
        /// </summary>
        public SceneList()
        {
            InitializeComponent();
            InitMapList();
            InitDIYMapList();
            FillListView(m_MapList);
        }

        /// <summary>
        /// Selects a map without the dialog. It tries an official map by id first, then a custom
        /// one, and as a last resort takes the given id and path as they are.
        /// </summary>
        public void SetSelectedMap(int nMapId, String strMapPath)
        {
            MapData mapData = m_MapList.Find(delegate (MapData data)
            {
                return data.nId == nMapId;
            });
            if (mapData != null)
            {
                m_FilePath = mapData.strMapPath;
                m_MapName = mapData.strMapName;
                m_MapId = mapData.nId;
                mapData.InitMiddleMapData();
                m_middleMapData = mapData.middleMapData;
               return;
            }
            
            //检测下是否为自定义场景
            MapData diyMapData = m_DIYMapList.Find(delegate (MapData data)
            {
                // Entries with a real id match on it alone; UGC entries all share -1, so they also
                // need the path to tell them apart.
                if (data.nId != -1)
                    return data.nId == nMapId;
                return data.nId == nMapId && data.strMapPath == strMapPath;
            });
            // A custom map reads its own middle-map data here, as an official map does above.
            if (diyMapData != null)
            {
                m_FilePath = diyMapData.strMapPath;
                m_MapName = diyMapData.strMapName;
                m_MapId = diyMapData.nId;
                diyMapData.InitMiddleMapData();
                m_middleMapData = diyMapData.middleMapData;
                return;
            }

            // No list has the map. Its name becomes the file name without extension, or empty for
            // a null or empty path, and m_middleMapData keeps whatever it held before.
            m_FilePath = strMapPath;
            string mapName = "";
            if (!String.IsNullOrEmpty(strMapPath))
            {
                mapName = Path.GetFileNameWithoutExtension(strMapPath);
            }
            m_MapName = mapName;
            m_MapId = nMapId;

        }

        //地图列表
        void InitMapList()
        {
            TabFile pTabFile = new TabFile();
            String strPath = EditorLayer.StartupPath + "\\ResourcePack\\MapList.tab";
            // If the table cannot be opened, a message is shown and the official list stays empty.
            if (!pTabFile.OpenTabFile(strPath))
            {
                MessageBox.Show("文件打开失败！" + strPath);
                return;
            }
            m_MapList.Clear();
            for (int i = 0; i < pTabFile.GetRowNum(); i++)
            {
                MapData pMapData = new MapData();
                // Missing cells take the defaults given: id 0, name "NoName", empty path, and 0
                // for UnderEditorTool.
                pTabFile.GetInteger(i, "ID", 0, out pMapData.nId);
                pTabFile.GetString(i, "Name", "NoName", out pMapData.strMapName);
                pTabFile.GetString(i, "ResourcePath", "", out pMapData.strMapPath);
                pTabFile.GetInteger(i, "UnderEditorTool", 0, out pMapData.nUnderEditorTool);

                // If a file exists at the path FileHelper.ReplaceFileExt gives for the jsonmap
                // extension, under the working folder, the entry uses that path instead of the
                // table's.
                string strNewPath = FileHelper.ReplaceFileExt(pMapData.strMapPath, "jsonmap");
                if (File.Exists(EditorLayer.WorkingDir + "\\" + strNewPath))
                {
                    pMapData.strMapPath = strNewPath;
                }

                // Maps kept under the editor folder get the startup path in front, making their
                // path absolute; others stay relative to the working folder.
                if (pMapData.nUnderEditorTool != 0)
                {
                    pMapData.strMapPath = EditorLayer.StartupPath + "\\" + pMapData.strMapPath;
                }

                m_MapList.Add(pMapData);
            }
        }

        /// <summary>
        /// Rebuilds the tree from the given list and makes that list current. The title shows its
        /// count, for example "Scene List  3" for three maps on a non-Chinese UI.
        /// </summary>
        private void FillListView(List<MapData> MapList)
        {
            try
            {
                advTree1.Nodes.Clear();
                int i = 0;
                m_curMapList = MapList;
                foreach (MapData rMapData in MapList)
                {
                    Node n = new Node();
                    n.Name = rMapData.strMapName;
                    n.Text = n.Name;
                    // The tag is the position in MapList. buttonX_Load_Click uses it to index
                    // m_curMapList, so a node from a filtered list maps back to the right entry.
                    n.Tag = i++;
                    n.FullRowBackground = true;
                    advTree1.Nodes.Add(n);
                }
                this.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "场景列表  " + m_curMapList.Count.ToString() : "Scene List  " + m_curMapList.Count.ToString();
            }
            catch (Exception err)
            {
                MessageBox.Show("SceneList::FillListView :" + err.Message);
            }
        }
        private void buttonX_Load_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open.
            if (advTree1.SelectedNode == null)
                return;
            int nIndex = (int)advTree1.SelectedNode.Tag;
            MapData mapData = (MapData)m_curMapList[nIndex];

            //填充中小地图的信息
            mapData.InitMiddleMapData();

            m_FilePath = mapData.strMapPath;
            m_MapName = mapData.strMapName;
            m_MapId = mapData.nId;
            m_middleMapData = mapData.middleMapData;
            
            // Yes tells the caller to read MapId, MapName, FilePath and MiddleMapData, all set
            // just above.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void buttonX_Cancel_Click(object sender, EventArgs e)
        {
            // Only the path and name are cleared; MapId and MiddleMapData keep their previous
            // values.
            m_FilePath = "";
            m_MapName = "";
            DialogResult = DialogResult.No;
            Close();
        }
        /// <summary>
        /// Double-clicking a node loads it just as the Load button does.
        /// </summary>
        private void listViewEx1_DoubleClick(object sender, EventArgs e)
        {
            buttonX_Load_Click(sender, e);
        }

        /// <summary>
        /// Image indexes follow imageList1: 0 normal, 1 pressed, 2 hovered. The Load button
        /// handlers below use the same indexes.
        /// </summary>
        private void buttonX_Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            buttonX_Cancel.ImageIndex = 1;
        }

        private void buttonX_Cancel_MouseLeave(object sender, EventArgs e)
        {
            buttonX_Cancel.ImageIndex = 0;
        }

        private void buttonX_Cancel_MouseMove(object sender, MouseEventArgs e)
        {
            buttonX_Cancel.ImageIndex = 2;
        }

        private void buttonX_Load_MouseDown(object sender, MouseEventArgs e)
        {
            buttonX_Load.ImageIndex = 1;
        }

        private void buttonX_Load_MouseLeave(object sender, EventArgs e)
        {
            buttonX_Load.ImageIndex = 0;
        }

        private void buttonX_Load_MouseMove(object sender, MouseEventArgs e)
        {
            buttonX_Load.ImageIndex = 2;
        }

        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {
            SearchMap();
        }

        /// <summary>
        /// Filters the current tab's list by the search box text and shows the result, or restores
        /// the whole list when the box is empty.
        /// </summary>
        private void SearchMap()
        {
            if (textBoxX1.Text == "")
            {
                //清空了搜索条件就用全部的老表
                switch (tabStrip1.SelectedTabIndex)
                {
                    case 0:
                        FillListView(m_MapList);
                        break;
                    case 1:
                        FillListView(m_DIYMapList);
                        break;
                }
                return;
            }

            // Matches go into a new list, so a search never changes the source lists.
            List<MapData> lstMap = new List<MapData>();
            switch (tabStrip1.SelectedTabIndex)
            {
                case 0:
                    SearchResource(textBoxX1.Text, m_MapList, lstMap);
                    break;
                case 1:
                    SearchResource(textBoxX1.Text, m_DIYMapList, lstMap);
                    break;
            }

            FillListView(lstMap);
        }

        //判断指定字符串是否为字符串的子集
        private bool IsSubString(string text, string CurString)
        {
            bool bSucceed = false;
            // The match is case-sensitive and uses the current culture; for example "own" matches
            // "Town" but "town" does not.
            if (CurString.IndexOf(text) != -1)
            {
                bSucceed = true;
            }
            return bSucceed;
        }

        //根据输入查找名字符合条件的地图
        private void SearchResource(string text, List<MapData> sourceList,List<MapData> outlistMap)
        {
            foreach (MapData mapdata in sourceList)
            {
                if (IsSubString(text, mapdata.strMapName))
                {
                    outlistMap.Add(mapdata);
                }
            }
        }

        //处理自定义地图
        void InitDIYMapList()
        {
            //1. 编辑器源目录下的
            {
                // Clearing first matters because this runs in the constructor and again when the
                // dialog is shown. Without it, every custom map would be listed twice.
                m_DIYMapList.Clear();
                DirectoryInfo di = new DirectoryInfo(EditorLayer.SourcesDir + @"Map\");
                // With no Map folder under the sources folder, no folders are scanned here and the
                // data\UGC maps are still read below.
                DirectoryInfo[] dirsList = di.Exists ? di.GetDirectories() : new DirectoryInfo[0];
                if (dirsList == null)
                {
                    return;
                }

                // Only the direct subfolders of Map are scanned; map files placed in Map itself or
                // deeper are not listed.
                foreach (DirectoryInfo dirs in dirsList)
                {
                    foreach (FileInfo fileName in dirs.GetFiles("*.jsonmap"))
                    {
                        MapData mapData = new MapData();
                        // The id comes from Helper.CalculateHash over the file name alone, not the
                        // folder it sits in.
                        mapData.nId = (int)Helper.CalculateHash(fileName.Name, false);
                        mapData.strMapName = fileName.Name;
                        mapData.strMapPath = fileName.FullName;
                        mapData.nUnderEditorTool = 1;
                        m_DIYMapList.Add(mapData);
                    }
                    // Both .jsonmap and .map files are listed, the jsonmap ones first within each
                    // subfolder.
                    foreach (FileInfo fileName in dirs.GetFiles("*.map"))
                    {                      
                        MapData mapData = new MapData();
                        mapData.nId = (int)Helper.CalculateHash(fileName.Name, false);
                        mapData.strMapName = fileName.Name;
                        mapData.strMapPath = fileName.FullName;
                        mapData.nUnderEditorTool = 1;
                        m_DIYMapList.Add(mapData);
                    }
                    
                }
            }

            //2. 资源管理器下载的data\UGC的
            {
                string strUGCruntimeMapPath = EditorLayer.WorkingDir + @"\data\UGC";
                if (System.IO.Directory.Exists(strUGCruntimeMapPath))
                {
                    foreach (string strDirName in System.IO.Directory.GetDirectories(strUGCruntimeMapPath))
                    {
                        // UGC maps sit two levels down, as data\UGC\<folder>\<task folder>, and
                        // each task folder gives at most one entry.
                        foreach (string strTaskDirName in System.IO.Directory.GetDirectories(strDirName))
                        {
                            // Only the first jsonmap returned is used. Its path is stored relative
                            // to the working folder, like the official table paths.
                            string[] fileListMap = System.IO.Directory.GetFiles(strTaskDirName, "*.jsonmap");
                            if (fileListMap.Length > 0)
                            {
                                MapData mapData = new MapData();
                                mapData.nId = -1;   //这里给-1， 可能存在老的没有ID
                                mapData.strMapName = FileHelper.GetFileNameNoExt(fileListMap[0]);
                                string strMapPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, fileListMap[0]);
                                mapData.strMapPath = strMapPath;
                                mapData.nUnderEditorTool = 0;
                                m_DIYMapList.Add(mapData);
                            }
                        }
                    }
                }
            }
        }

        private void tabStrip1_Click(object sender, EventArgs e)
        {
        }

        private void tabStrip1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            switch (tabStrip1.SelectedTabIndex)
            {
                case 0:
                    FillListView(m_MapList);
                    break;
                case 1:
                    FillListView(m_DIYMapList);
                    break;
            }
        }

        /// <summary>
        /// Rescans the custom maps so files added since construction appear, then selects the
        /// official tab.
        /// </summary>
        private void SceneList_Shown(object sender, EventArgs e)
        {
            InitDIYMapList();
            tabStrip1.SelectedTabIndex = 0;
        }

        private void buttonXFind_Click(object sender, EventArgs e)
        {
            SearchMap();
        }
    }
}
