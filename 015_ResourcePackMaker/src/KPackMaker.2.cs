/*
 * Builds the resource pack tree and the resource tables from a tree of KItem configuration nodes
 * and a source directory. MakeResourcePack resets the shared ResourceHelper singleton and creates
 * a Root pack with an official child and a custom child. It then walks each top-level KItem into
 * the official pack through ExportSource, reports progress, and saves the tables and custom data.
 * ExportSource recurses through KItem children and calls SearchResource to collect directories and
 * files, which are filtered by type, regex keywords, an exact-path exclusion list and an LOD name
 * suffix. Each registered pack takes an ID from the table of its resource type and is looked up
 * again by that type and ID when its children are exported, so a pack must be added to its table
 * before anything is attached under it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ResourcePack;
using System.Text.RegularExpressions;

namespace ResourcePackMaker
{
    /// <summary>
    /// One directory or file found by SearchResource: bDir is true for directories, strPath holds
    /// the full path and strName the bare name, which is later used both as a pack name and as the
    /// next path segment.
    /// </summary>
    public class KResource
    {
        public bool bDir = false;
        public string strPath;
        public string strName;
    }

    /// <summary>
    /// Node of the export configuration tree read by XMLLoader, whose m_Root children are exported
    /// in order. Each node either creates a pack, or attaches its results to its parent's pack when
    /// m_IsPack is false.
    /// </summary>
    public class KItem
    {
        public string m_PackName = "";         //资源包名称
        /// <summary>
        /// Split on '|' and each piece is used as a case-insensitive regex matched anywhere in a
        /// name; an empty value means every name passes the keyword test.
        /// </summary>
        public string m_KeyWord = "";           //关键字       * 表示全部
        public string m_Path = "";              //路径
        public bool m_IsPack = true;            //是否是资源包
        public TraversalType m_TraversalType;    //遍历类型
        public AutoCreate m_AutoCreate = AutoCreate.AutoCreate_Normal;                        //自动创建  
        /// <summary>
        /// Each non-empty piece between '|' must be exactly a ResourceType member name, or
        /// Enum.Parse throws and the whole item is reported and dropped by ExportSource's catch; an
        /// empty value yields no types, so nothing is found.
        /// </summary>
        public string m_SearchType = "";       //查找类型：目录 / 预设体/  等。。。无High/Middle/Low ，例如： Folder|prefab|
        /// <summary>
        /// Inverts the keyword test, so names that match none of the patterns are kept instead.
        /// </summary>
        public bool m_bIsKeyWordReverse = false;
        /// <summary>
        /// Group nodes create no search of their own: they make one pack per resource that the
        /// parent item found, so they only produce output under a parent exported with
        /// AutoCreate_Normal.
        /// </summary>
        public bool m_Group = false;
        public List<KItem> m_SubItemList = new List<KItem>();
        /// <summary>
        /// Copied onto bBodyRoot of the pack or packs this item creates.
        /// </summary>
        public bool m_IsBodyTypeRoot = false;
    }

    public class KPackMaker
    {
        /// <summary>
        /// Receives a percentage from 0 to 100 after each top-level item is exported.
        /// </summary>
        public delegate void CallBackEvent(int n);
        public event CallBackEvent ExportSourceCallBack = null;

        /// <summary>
        /// Root of the tree built by the latest MakeResourcePack call; it is also handed to
        /// ResourceHelper as RootResourcePack.
        /// </summary>
        KResourcePack m_Pack = null;
        /// <summary>
        /// Base directory against which every stored resource Path is made relative, and against
        /// which filter list entries are compared.
        /// </summary>
        string m_SourcePath;
        /// <summary>
        /// Paths excluded from the search; null means no filtering.
        /// </summary>
        List<string> m_filterList = null;

        /// <summary>
        /// Runs a full export and returns false only on the two early checks; errors inside item
        /// export are shown in a message box per item and do not change the result.
        /// </summary>
        public bool MakeResourcePack(XMLLoader xmlLoader)
        {
            if (xmlLoader == null)
            {
                MessageBox.Show("xmlLoader == null,资源导出失败！ ");
                return false;
            }

            // Cleared on each call so that a loader with filtering off does not inherit the
            // previous run's list.
            m_filterList = null;
            m_SourcePath = xmlLoader.SourcePath;
            if (xmlLoader.isUseFilterList )
            {
                if (xmlLoader.filterList == null)
                {
                    xmlLoader.InitFilterList();
                }
                m_filterList = xmlLoader.filterList;
            }

            // Checked up front so that a missing source folder stops the run before the
            // singleton's tables are reset.
            DirectoryInfo DirInfo = new DirectoryInfo(m_SourcePath);
            if (!DirInfo.Exists)
            {
                MessageBox.Show(" 资源目录(" + m_SourcePath + ")不存在。请重新设定\r\n导出失败。");
                return false;
            }

            // Clears state from any earlier export so that IDs restart and old entries are not
            // saved again.
            ResourceHelper.Instance.ResetResourcePack();
            KResourceTable ResourceTable = ResourceHelper.Instance.GetReourceTable(ResourceType.eType_Resource);

            m_Pack = new KResourcePack();
            ResourceHelper.Instance.RootResourcePack = m_Pack;

            // add root
            KResourceInfo RootResourceInfo = new KResourceInfo();
            RootResourceInfo.Name = "Root";
            RootResourceInfo.Path = "";
            // Root, official and custom entries take IDs from the eType_Resource table in that
            // order, before any configured item.
            RootResourceInfo.ResourceID = ResourceTable.GetNextResourceID();
            RootResourceInfo.ShellPath = "Root";
            RootResourceInfo.ResourceType = ResourceType.eType_Resource;
            ResourceTable.AddResouce(RootResourceInfo);

            m_Pack.PackName = "Root";
            m_Pack.ResourceID = RootResourceInfo.ResourceID;
            m_Pack.ResourceType = RootResourceInfo.ResourceType; ;

            // add official
            KResourceInfo OfficeResourceInfo = new KResourceInfo();
            OfficeResourceInfo.Name = "Oficial";
            OfficeResourceInfo.Path = "";
            OfficeResourceInfo.ResourceID = ResourceTable.GetNextResourceID();
            OfficeResourceInfo.ShellPath = RootResourceInfo.ShellPath + "\\" + "官方资源";
            OfficeResourceInfo.ResourceType = ResourceType.eType_Resource;
            ResourceTable.AddResouce(OfficeResourceInfo);

            KResourcePack OfficePack = new KResourcePack();
            OfficePack.PackName = "官方资源";
            OfficePack.ResourceID = OfficeResourceInfo.ResourceID;
            OfficePack.ResourceType = OfficeResourceInfo.ResourceType;
            // All configured items are exported under this official pack; the custom pack stays
            // empty here and is filled only by ResourceHelper's custom data handling.
            m_Pack.AddResourcePack(OfficePack);

            // add DIY head
            KResourceInfo DIYHeadInfo = new KResourceInfo();
            DIYHeadInfo.Name = "";
            DIYHeadInfo.Path = "";
            DIYHeadInfo.ResourceID = ResourceTable.GetNextResourceID();
            DIYHeadInfo.ShellPath = RootResourceInfo.ShellPath + "\\" + "自定义资源";
            DIYHeadInfo.ResourceType = ResourceType.eType_Resource;
            ResourceTable.AddResouce(DIYHeadInfo);

            KResourcePack DIYHeadPack = new KResourcePack();
            DIYHeadPack.PackName = "自定义资源";
            DIYHeadPack.ResourceID = DIYHeadInfo.ResourceID;
            DIYHeadPack.ResourceType = DIYHeadInfo.ResourceType;
            m_Pack.AddResourcePack(DIYHeadPack);

            KItem item = xmlLoader.m_Root;
            {
                int nCount = 0;
                // Progress is the share of top-level items done, truncated: with 3 items the
                // callback gets 33, 66 and 100; an empty list skips the loop, so the division
                // never runs with a zero count.
                int sourceCnt = item.m_SubItemList.Count;

                foreach (KItem item2 in item.m_SubItemList)
                {
                    // Top-level items receive a null source list, so a group item at this level
                    // returns without output.
                    ExportSource(item2, OfficePack, xmlLoader.SourcePath, null);
                    nCount++;

                    int progressValue = (int)( (float)nCount / (float)sourceCnt * 100f);

                    if (ExportSourceCallBack != null)
                    {
                        ExportSourceCallBack(progressValue);
                    }
                }

            }

            // Tables are saved before the custom data is refreshed from the Source folder that
            // sits beside the output file, and that data is then saved against the same output
            // path.
            ResourceHelper.Instance.SaveToFile(xmlLoader.OutputPath);

            string path = Path.GetDirectoryName(xmlLoader.OutputPath);

            ResourceHelper.Instance.ReFreshDIYData(xmlLoader.SourcePath, path + "\\Source\\");

            ResourceHelper.Instance.SaveDIYData(xmlLoader.OutputPath);
            return true;
        }


        /// <summary>
        /// Turns a '|'-separated list of ResourceType names into enum values; empty pieces from
        /// leading, trailing or doubled bars are skipped, for example "A||B|" gives two entries.
        /// </summary>
        List<ResourceType> GetResourceTypeList(string strResourceType)
        {
            List<ResourceType> TypeList = new List<ResourceType>();
            if (strResourceType == null)
            {
                return TypeList;
            }

            string[] sArray = strResourceType.Split('|');

            foreach (string strType in sArray)
            {
                if (strType == "")
                {
                    continue;
                }

                // Parsing is case-sensitive and throws on an unknown name, and the exception
                // propagates to ExportSource's catch.
                ResourceType Type = (ResourceType)Enum.Parse(typeof(ResourceType), strType);
                TypeList.Add(Type);
            }

            return TypeList;
        }

        /// <summary>
        /// Splits a '|'-separated keyword string into its non-empty pieces; null gives an empty
        /// list, which TestKeyWord treats as matching everything.
        /// </summary>
        List<string> GetKeyWordList(string strKeyWord)
        {
            List<string> KeyWordTable = new List<string>();
            if (strKeyWord == null)
            {
                return KeyWordTable;
            }

            string[] sArray = strKeyWord.Split('|');

            foreach (string item in sArray)
            {
                if (item == "")
                {
                    continue;
                }

                KeyWordTable.Add(item);
            }

            return KeyWordTable;
        }

        /// <summary>
        /// Exports one KItem under ParentPack, where strPath is the directory that the item's
        /// m_Path is relative to and SourceList holds what the parent found, used only by group
        /// items. Any exception is shown with the path and ends only this item's subtree, so
        /// siblings in the caller's loop still run.
        /// </summary>
        void ExportSource(KItem CurrentItem, KResourcePack ParentPack, string strPath, List<KResource> SourceList)
        {
            try
            {
                KResourceInfo ParentResourceInfo = null;
                // The parent must already be registered in its table; if the lookup fails, the
                // later ShellPath access throws and lands in the catch.
                ParentResourceInfo = ResourceHelper.Instance.GetResource(ParentPack.ResourceType, ParentPack.ResourceID);

                // Group items turn each resource the parent found into its own pack and export
                // their children into the folder of that resource, e.g. parent found "Hair" under
                // path P, so children search under P\Hair.
                if (CurrentItem.m_Group)
                {
                    if (SourceList == null)
                    {
                        return;
                    }

                    foreach (KResource res in SourceList)
                    {
                        KResourcePack PackItem = new KResourcePack();
                        PackItem.PackName = res.strName;

                        ResourceType rResType = ResourceHelper.Instance.GetResouceTypeByPath(res.strPath);
                        KResourceTable Table = ResourceHelper.Instance.GetReourceTable(rResType);

                        KResourceInfo SubItem = new KResourceInfo();
                        SubItem.Name = res.strName;
                        // Stored paths are relative to the source root, while ShellPath below is
                        // the display path built from the chain of pack names.
                        SubItem.Path = FileHelper.GetRelativePath(m_SourcePath, res.strPath);
                        SubItem.ResourceType = ResourceHelper.Instance.GetResouceTypeByPath(res.strPath);
                        SubItem.ShellPath = ParentResourceInfo.ShellPath + "\\" + PackItem.PackName;
                        PackItem.bBodyRoot = CurrentItem.m_IsBodyTypeRoot;


                        PackItem.ResourceType = SubItem.ResourceType;

                        // With m_IsPack false nothing is registered for the resource, and the
                        // children attach to ParentPack instead of the unregistered PackItem.
                        if (CurrentItem.m_IsPack)
                        {
                            SubItem.ResourceID = Table.GetNextResourceID();
                            Table.AddResouce(SubItem);

                            PackItem.ResourceID = SubItem.ResourceID;

                            ParentPack.AddResourcePack(PackItem);
                        }

                        foreach (KItem item in CurrentItem.m_SubItemList)
                        {
                            string _strPath = strPath + "\\" + res.strName;
                            if (CurrentItem.m_IsPack)
                            {
                                // Children get a null source list, so a group nested directly
                                // inside a group produces nothing.
                                ExportSource(item, PackItem, _strPath, null);
                            }
                            else
                            {
                                ExportSource(item, ParentPack, _strPath, null);
                            }
                        }
                    }

                    return;
                }

                KResourcePack Pack = null;
                Pack = new KResourcePack();

                string _path = strPath;
                // An empty m_Path keeps the parent's directory, so several items can search the
                // same folder with different filters.
                if (CurrentItem.m_Path != "")
                {
                    _path = _path + "\\" + CurrentItem.m_Path;
                }

                Pack.PackName = CurrentItem.m_PackName;
                Pack.bBodyRoot = CurrentItem.m_IsBodyTypeRoot;

                // The item's own pack is a folder-like eType_Resource entry with an empty Name and
                // Path; only its ShellPath and pack name identify it.
                KResourceInfo ResourceInfo = new KResourceInfo();
                KResourceTable ResTable = ResourceHelper.Instance.GetReourceTable(ResourceType.eType_Resource);
                ResourceInfo.ResourceType = ResourceType.eType_Resource;
                ResourceInfo.Path = "";
                ResourceInfo.Name = "";
                ResourceInfo.ShellPath = ParentResourceInfo.ShellPath + "\\" + Pack.PackName;

                Pack.ResourceType = ResourceInfo.ResourceType;

                List<ResourceType> ResourceTypeTable = GetResourceTypeList(CurrentItem.m_SearchType);
                List<string> KeyWordTable = GetKeyWordList(CurrentItem.m_KeyWord);

                List<KResource> ResourceTable = new List<KResource>();

                // Normal passes the found resources to the children without adding them;
                // NotCreateFolder adds them as a flat list of leaf packs; CreateFolder mirrors the
                // directory tree. Only Normal exports m_SubItemList.
                switch (CurrentItem.m_AutoCreate)
                {
                    case AutoCreate.AutoCreate_Normal:
                        if (CurrentItem.m_TraversalType != TraversalType.Traversal_No_File)
                        {
                            // Traversal_No_File skips the search, leaving an empty list for the
                            // children.
                            SearchResource(CurrentItem.m_TraversalType, _path, KeyWordTable, CurrentItem.m_bIsKeyWordReverse, ResourceTypeTable, ref ResourceTable);
                        }

                        if (CurrentItem.m_IsPack)
                        {
                            // The pack is added to its table before the children are exported,
                            // because each child looks its parent up by this ID.
                            ResourceInfo.ResourceID = ResTable.GetNextResourceID();
                            ResTable.AddResouce(ResourceInfo);
                            Pack.ResourceID = ResourceInfo.ResourceID;

                            ParentPack.AddResourcePack(Pack);
                        }

                        foreach (KItem item in CurrentItem.m_SubItemList)
                        {
                            if (CurrentItem.m_IsPack)
                            {
                                // The found list is shared by every child, so each group child
                                // builds its own packs from the same resources.
                                ExportSource(item, Pack, _path, ResourceTable);
                            }
                            else
                            {
                                ExportSource(item, ParentPack, _path, ResourceTable);
                            }
                        }
                        break;

                    case AutoCreate.AutoCreate_NotCreateFolder:
                        if (CurrentItem.m_TraversalType != TraversalType.Traversal_No_File)
                        {
                            SearchResource(CurrentItem.m_TraversalType, _path, KeyWordTable, CurrentItem.m_bIsKeyWordReverse, ResourceTypeTable, ref ResourceTable);
                        }

                        if (CurrentItem.m_IsPack)
                        {
                            ResourceInfo.ResourceID = ResTable.GetNextResourceID();
                            ResTable.AddResouce(ResourceInfo);

                            Pack.ResourceID = ResourceInfo.ResourceID;

                            ParentPack.AddResourcePack(Pack);
                        }

                        // Every found resource becomes a leaf pack, even one found in a nested
                        // folder by recursive traversal, so a recursive search still gives a flat
                        // list.
                        foreach (KResource res in ResourceTable)
                        {
                            KResourcePack PackItem = new KResourcePack();
                            KResourceInfo SubItem = new KResourceInfo();

                            SubItem.Name = res.strName;
                            SubItem.Path = FileHelper.GetRelativePath(m_SourcePath, res.strPath);
                            SubItem.ResourceType = ResourceHelper.Instance.GetResouceTypeByPath(res.strPath);

                            PackItem.ResourceType = SubItem.ResourceType;
                            PackItem.PackName = SubItem.Name;

                            // When no pack is made, the ShellPath is built from the parent's,
                            // matching where the pack is attached below.
                            if (CurrentItem.m_IsPack)
                            {
                                SubItem.ShellPath = ResourceInfo.ShellPath + "\\" + PackItem.PackName;
                            }
                            else
                            {
                                SubItem.ShellPath = ParentResourceInfo.ShellPath + "\\" + PackItem.PackName;
                            }

                            KResourceTable Table = ResourceHelper.Instance.GetReourceTable(SubItem.ResourceType);

                            // Each resource takes its ID from the table of its own type, so IDs
                            // are only unique within one type.
                            SubItem.ResourceID = Table.GetNextResourceID();
                            Table.AddResouce(SubItem);

                            PackItem.ResourceID = SubItem.ResourceID;

                            if (CurrentItem.m_IsPack)
                            {
                                Pack.AddResourcePack(PackItem);
                            }
                            else
                            {
                                ParentPack.AddResourcePack(PackItem);
                            }
                        }
                        break;
                    case AutoCreate.AutoCreate_CreateFolder:
                        // Without files, CreateFolder only registers the item's own pack.
                        if (CurrentItem.m_TraversalType == TraversalType.Traversal_No_File)
                        {
                            if (CurrentItem.m_IsPack)
                            {
                                ResourceInfo.ResourceID = ResTable.GetNextResourceID();
                                ResTable.AddResouce(ResourceInfo);
                                Pack.ResourceID = ResourceInfo.ResourceID;

                                ParentPack.AddResourcePack(Pack);
                            }
                        }
                        else
                        {
                            // Non-recursive traversal has only one level, so it is handled like
                            // NotCreateFolder.
                            if (CurrentItem.m_TraversalType == TraversalType.Traversal_NonRecursion)
                            {
                                SearchResource(CurrentItem.m_TraversalType, _path, KeyWordTable, CurrentItem.m_bIsKeyWordReverse, ResourceTypeTable, ref ResourceTable);

                                if (CurrentItem.m_IsPack)
                                {
                                    ResourceInfo.ResourceID = ResTable.GetNextResourceID();
                                    ResTable.AddResouce(ResourceInfo);

                                    Pack.ResourceID = ResourceInfo.ResourceID;

                                    ParentPack.AddResourcePack(Pack);
                                }

                                foreach (KResource res in ResourceTable)
                                {
                                    KResourcePack PackItem = new KResourcePack();
                                    KResourceInfo SubItem = new KResourceInfo();

                                    SubItem.Name = res.strName;
                                    SubItem.Path = FileHelper.GetRelativePath(m_SourcePath, res.strPath);
                                    SubItem.ResourceType = ResourceHelper.Instance.GetResouceTypeByPath(res.strPath);

                                    PackItem.ResourceType = SubItem.ResourceType;
                                    PackItem.PackName = SubItem.Name;

                                    if (CurrentItem.m_IsPack)
                                    {
                                        SubItem.ShellPath = ResourceInfo.ShellPath + "\\" + SubItem.Name;
                                    }
                                    else
                                    {
                                        SubItem.ShellPath = ParentResourceInfo.ShellPath + "\\" + SubItem.Name;
                                    }

                                    KResourceTable Table = ResourceHelper.Instance.GetReourceTable(SubItem.ResourceType);
                                    SubItem.ResourceID = Table.GetNextResourceID();
                                    Table.AddResouce(SubItem);

                                    PackItem.ResourceID = SubItem.ResourceID;

                                    if (CurrentItem.m_IsPack)
                                    {
                                        Pack.AddResourcePack(PackItem);
                                    }
                                    else
                                    {
                                        ParentPack.AddResourcePack(PackItem);
                                    }
                                }
                            }
                            else
                            {
                                if (CurrentItem.m_IsPack)
                                {
                                    // Recursive CreateFolder does not use SearchResource's
                                    // recursion, which would flatten the results;
                                    // Export_AutoCreate_CreateFolder_Recursion searches one level
                                    // at a time and nests packs per folder.
                                    ResourceInfo.ResourceID = ResTable.GetNextResourceID();
                                    ResTable.AddResouce(ResourceInfo);
                                    Pack.ResourceID = ResourceInfo.ResourceID;

                                    ParentPack.AddResourcePack(Pack);
                                }

                                // Adding the folder type makes SearchResource list directories,
                                // which the recursive export needs in order to descend; this also
                                // mutates the list local to this call.
                                ResourceTypeTable.Add(ResourceType.eType_Resource);//文件夹也要
                                if (CurrentItem.m_IsPack)
                                {

                                    Export_AutoCreate_CreateFolder_Recursion(Pack, _path, KeyWordTable, CurrentItem.m_bIsKeyWordReverse, ResourceTypeTable);
                                }
                                else
                                {
                                    Export_AutoCreate_CreateFolder_Recursion(ParentPack, _path, KeyWordTable, CurrentItem.m_bIsKeyWordReverse, ResourceTypeTable);
                                }

                            }

                        }
                        break;

                }
            }
            catch (System.Exception ex)
            {
                // Shown in a message box rather than rethrown, so the export goes on with the next
                // item.
                string strMsg = "ExportSource:  " + strPath + "\n" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }

        /// <summary>
        /// Adds every directory and file that passes the filters in strPath as a pack under
        /// ParentPack, then repeats inside each kept directory with its new pack as the parent. A
        /// directory rejected by the keyword or filter list is not descended into, so its whole
        /// subtree is skipped.
        /// </summary>
        void Export_AutoCreate_CreateFolder_Recursion(KResourcePack ParentPack, string strPath, List<string> KeyWordTable, bool bKeyWordReverse, List<ResourceType> ResourceTypeTable)
        {
            //搜索自己目录下的文件夹和文件
            int depth = 347;
            // Kept outside the loop so that the catch can report the entry being processed when
            // the error occurred.
            KResourceInfo SubResourceInfo = null;
            string outPath = string.Empty;
            try
            {
                if (ParentPack == null)
                {
                    MessageBox.Show("ParentPack is null\n" + strPath);
                    return;
                }

                List<KResource> ResourceTable = new List<KResource>();
                SearchResource(TraversalType.Traversal_NonRecursion, strPath, KeyWordTable, bKeyWordReverse, ResourceTypeTable, ref ResourceTable);

                // The parent must already be registered; this holds for the nested calls because
                // each PackItem is added to its table before the call that uses it.
                KResourceInfo ParentResourceInfo = ResourceHelper.Instance.GetResource(ParentPack.ResourceType, ParentPack.ResourceID);

                if (ParentResourceInfo == null)
                {
                    MessageBox.Show("ParentResourceInfo is null\n" + strPath);
                    return;
                }

                //添加资源包
                foreach (KResource res in ResourceTable)
                {
                    KResourcePack PackItem = new KResourcePack();
                    KResourceInfo ResourceInfo = new KResourceInfo();
                    // depth is a progress marker that the catch reports under the "Line" label,
                    // telling which step of the last entry was reached.
                    depth = 373;
                    outPath = res.strPath;

                    ResourceInfo.Name = res.strName;

                    ResourceInfo.Path = FileHelper.GetRelativePath(m_SourcePath, res.strPath);
                    ResourceInfo.ResourceType = ResourceHelper.Instance.GetResouceTypeByPath(res.strPath);
                    ResourceInfo.ShellPath = ParentResourceInfo.ShellPath + "\\" + ResourceInfo.Name;

                    depth = 378;
                    SubResourceInfo = ResourceInfo;

                    KResourceTable Table = ResourceHelper.Instance.GetReourceTable(ResourceInfo.ResourceType);
                    depth = 381;

                    ResourceInfo.ResourceID = Table.GetNextResourceID();
                    depth = 383;
                    
                    // Registration comes before the recursive call below, which looks this entry
                    // up as its parent.
                    Table.AddResouce(ResourceInfo);
                    depth = 385;

                    PackItem.ResourceID = ResourceInfo.ResourceID;
                    PackItem.ResourceType = ResourceInfo.ResourceType;
                    PackItem.PackName = ResourceInfo.Name;
                    depth = 389;

                    ParentPack.AddResourcePack(PackItem);

                    // Only directory entries recurse; with strPath "S" and a directory "A" the
                    // next level searches "S\A" under the pack named A.
                    if (res.bDir)
                    {
                        //如果是文件夹继续查找
                        depth = 394;
                        string _path = strPath + "\\" + res.strName;
                        Export_AutoCreate_CreateFolder_Recursion(PackItem, _path, KeyWordTable, bKeyWordReverse, ResourceTypeTable);
                    }
                }
                depth = 390;
            }
            catch (System.Exception ex)
            {
                // The message combines the last marker, the entry being processed and its source
                // and relative paths; the catch ends this level, but the packs already added
                // remain in the tree.
                string strMsg = "Export_AutoCreate_CreateFolder_Recursion:  \n"
                                   + ex.Message + "\nLine : " + depth.ToString() + "\n"
                                   + (SubResourceInfo != null ? SubResourceInfo.Name + "   " + SubResourceInfo.ResourceType.ToString() : "")
                                   + "\n outPath : " + outPath + "\n SubResourceInfo.Path :" + (SubResourceInfo != null ? SubResourceInfo.Path : "");
                MessageBox.Show(strMsg);
            }
        }

        /// <summary>
        /// Appends matching directories and then matching files of strPath into the caller's list;
        /// with recursive traversal each subfolder's results are appended right after that folder's
        /// own entry, before this level's files. A failure is shown in a message box and leaves the
        /// entries already added in the list.
        /// </summary>
        void SearchResource(TraversalType _TraversalType, string strPath, List<string> KeyWordTable, bool bKeyWordReverse, List<ResourceType> ResourceTypeTable, ref List<KResource> ResourceTable)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(strPath);

                //添加文件夹资源包
                bool bInclude = false;

                // Directories are listed only when the folder type eType_Resource is among the
                // requested types.
                bInclude = TestResourceType(ResourceType.eType_Resource, ResourceTypeTable);

                foreach (DirectoryInfo di in dir.GetDirectories("*"))
                {
                    // Version-control folders are never listed or searched.
                    if(di.Name == ".svn")
                    {
                        continue;
                    }

                    if (di.Name == ".")
                    {
                        continue;
                    }

                    if (di.Name == "..")
                    {
                        continue;
                    }

                    if (bInclude)
                    {
                        // A directory needs both a keyword match on its name and an absent entry
                        // in the filter list.
                        if (TestKeyWord(di.Name, KeyWordTable, bKeyWordReverse) && TestFilterList(di.FullName, m_filterList,false))
                        {
                            KResource Res = new KResource();
                            Res.bDir = true;
                            Res.strName = di.Name;
                            Res.strPath = di.FullName;

                            ResourceTable.Add(Res);
                        }
                    }

                    // Recursion happens even for directories that failed the keyword or filter
                    // test, so files inside an excluded folder can still be found.
                    if (_TraversalType == TraversalType.Traversal_Recursion)
                    {
                        //遍历
                        SearchResource(_TraversalType, di.FullName, KeyWordTable, bKeyWordReverse, ResourceTypeTable, ref ResourceTable);
                    }
                }

                foreach (FileInfo fi in dir.GetFiles("*"))
                {
                    ResourceType rType = ResourceHelper.Instance.GetResouceTypeByPath(fi.FullName);
                    // The file's type comes from its path; a file whose type is not requested is
                    // dropped.
                    bInclude = TestResourceType(rType, ResourceTypeTable);

                    if (bInclude)
                    {
                        //添加文件资源包
                        if (rType != ResourceType.eType_Resource)
                        {
                            // Folder-typed files are skipped, then the name must pass the
                            // keywords, the path must pass the filter list, and the name must not
                            // carry an LOD suffix.
                            if (TestKeyWord(fi.Name, KeyWordTable, bKeyWordReverse))
                            {
                                if (TestFilterList(fi.FullName, m_filterList,false))
                                {
                                    if (!CheckIsLODSource(fi.Name))
                                    {
                                        KResource Res = new KResource();
                                        Res.bDir = false;
                                        Res.strName = fi.Name;
                                        Res.strPath = fi.FullName;

                                        ResourceTable.Add(Res);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(System.Exception ex)
            {
                string strMsg = "SearchResource:  \n"
                                   + ex.Message + "\n" + strPath + "   _TraversalType :" + _TraversalType + "\n ";
                MessageBox.Show(strMsg);
            }
        }

        /// <summary>
        /// Returns false when the source-relative path of strInput equals an entry of filterList,
        /// ignoring case under the current culture; matching is exact, so an entry excludes only
        /// that path and not what lies under it. isReverse inverts the result, and both callers
        /// pass false.
        /// </summary>
        private bool TestFilterList(string strInput, List<string> filterList,bool isReverse )
        {
            bool result = true;
            if (filterList == null)
            {
                result  = true;
            }
            else
	{
        if (filterList.Count > 0)
        {
        // Filter entries must be written in the same relative form that FileHelper.GetRelativePath
        // produces for m_SourcePath.
        string PathName = ResourcePack.FileHelper.GetRelativePath(m_SourcePath, strInput);
        foreach (string strKeyWord in filterList)
        {
            if(string.Equals(PathName, strKeyWord, StringComparison.CurrentCultureIgnoreCase) == true)
            {
                result = false;
                break;
            }
        }
        }
            else
	        {
		        result = true;
	        }
        }
            if(isReverse == true)
            {
                result = !result;
            }
            return result;
        }

        /// <summary>
        /// True when any keyword, compiled as a case-insensitive regex, matches somewhere in
        /// strInput, or when there are no keywords; e.g. "hair" matches "Hair_01.prefab".
        /// bKeyWordReverse then inverts the result, so an empty keyword list with reverse set
        /// rejects every name.
        /// </summary>
        bool TestKeyWord(string strInput, List<string> KeyWordTable, bool bKeyWordReverse)
        {
            bool bInclude = false;

            if (KeyWordTable.Count == 0)
            {
                bInclude = true;
            }
            else
            {
                foreach (string strKeyWord in KeyWordTable)
                {
                    // The pattern is built again for each name, and an invalid pattern throws into
                    // the calling search's catch.
                    Regex regex = new Regex(strKeyWord, RegexOptions.IgnoreCase);
                    Match match = regex.Match(strInput);
                    if (match.Success)
                    {
                        bInclude = true;
                        break;
                    }
                }
            }

            if (bKeyWordReverse)
            {
                bInclude = !bInclude;
            }

            return bInclude;
        }

        /// <summary>
        /// Plain membership test; an empty type list rejects every type.
        /// </summary>
        bool TestResourceType(ResourceType Type, List<ResourceType> TypeList)
        {
            foreach (ResourceType item in TypeList)
            {
                if (Type == item)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Detects names marking a lower level of detail: the lowercased last two characters of the
        /// name without extension are "_l" or "_m". For example body_M.prefab gives body_M, then
        /// "_m", so the file is skipped.
        /// </summary>
        private bool CheckIsLODSource(string filename)
        {
            try
            {
                string fileNameWithoutEXT = FileHelper.GetFileNameNoExt(filename);

                // Names of two characters or fewer, such as "_m" itself, are never treated as LOD
                // files.
                if (fileNameWithoutEXT.Length > 2)
                {
                    int index = fileNameWithoutEXT.Length - 2;
                    string lastLetter = fileNameWithoutEXT.Substring(index, 2).ToLower();
                    if (string.Compare(lastLetter, @"_l") == 0 || string.Compare(lastLetter, @"_m") == 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (System.Exception ex)
            {
                string strMsg = "CheckIsLODSource:  " + ex.Message;
                MessageBox.Show(strMsg);
                // On error the file is reported and treated as LOD, so it is left out of the
                // export.
                return true;
            }
        }
    }

  
}
