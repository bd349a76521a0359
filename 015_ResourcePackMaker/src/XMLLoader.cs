using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace ResourcePackMaker
{
    /// <summary>
    /// Reads the pack maker's configuration: source and output folders, the filter file, the exclusion
    /// list and the tree of Item rules. Relative paths are taken from the configuration file's folder.
    /// </summary>
    public class XMLLoader
    {
        public string SourcePath;
        public string OutputPath;
        public bool isUseFilterList;
        public List<string> filterList;
        public KItem m_Root = new KItem();
        public KFilter XmlFilter = new KFilter();

        private XElement m_xConfig;

        public XMLLoader(string strConfigFile)
        {
            m_xConfig = XElement.Load(strConfigFile);
            // Relative paths resolve against the configuration file's folder, not the working
            // directory: C:\cfg\pack.xml with SourcePath "..\src" gives C:\src.
            string strDir = Path.GetDirectoryName(Path.GetFullPath(strConfigFile));
            // A missing attribute combines with "" and so gives the configuration folder itself.
            SourcePath = Path.GetFullPath(Path.Combine(strDir, (string)m_xConfig.Attribute("SourcePath") ?? ""));
            OutputPath = Path.GetFullPath(Path.Combine(strDir, (string)m_xConfig.Attribute("OutputPath") ?? ""));
            // A missing attribute means false; a value that is not a valid xs:boolean makes the
            // cast throw FormatException.
            isUseFilterList = (bool?)m_xConfig.Attribute("UseFilterList") ?? false;

            string strFilter = (string)m_xConfig.Attribute("FilterPath");
            // Without FilterPath, Init still runs with "" and the next line turns the filter off.
            XmlFilter.Init(strFilter == null ? "" : Path.Combine(strDir, strFilter));
            XmlFilter.IsEnable = strFilter != null;

            LoadItems(m_xConfig, m_Root);
        }

        /// <summary>
        /// Fills filterList with the relative paths of the FilterList elements.
        /// </summary>
        public void InitFilterList()
        {
            // Each call starts a new list rather than adding to the old one.
            filterList = new List<string>();
            foreach (XElement xItem in m_xConfig.Elements("FilterList"))
            {
                // A FilterList element without Path adds null.
                filterList.Add((string)xItem.Attribute("Path"));
            }
        }

        /// <summary>
        /// Item elements nested in an Item become its sub items, in document order, at any depth.
        /// </summary>
        private void LoadItems(XElement xParent, KItem Parent)
        {
            foreach (XElement xItem in xParent.Elements("Item"))
            {
                KItem item = new KItem();
                item.m_PackName = (string)xItem.Attribute("PackName") ?? "";
                item.m_KeyWord = (string)xItem.Attribute("KeyWord") ?? "";
                item.m_Path = (string)xItem.Attribute("Path") ?? "";
                // Defaults for a missing attribute: IsPack true, TraversalType Traversal_None and
                // AutoCreate AutoCreate_All.
                item.m_IsPack = (bool?)xItem.Attribute("IsPack") ?? true;
                item.m_SearchType = (string)xItem.Attribute("SearchType") ?? "";
                // Enum.Parse is case-sensitive and throws ArgumentException for a name that
                // TraversalType does not define.
                item.m_TraversalType = (TraversalType)Enum.Parse(typeof(TraversalType), (string)xItem.Attribute("TraversalType") ?? "Traversal_None");
                item.m_AutoCreate = (AutoCreate)Enum.Parse(typeof(AutoCreate), (string)xItem.Attribute("AutoCreate") ?? "AutoCreate_All");
                item.m_bIsKeyWordReverse = (bool?)xItem.Attribute("KeyWordReverse") ?? false;
                item.m_Group = (bool?)xItem.Attribute("Group") ?? false;
                item.m_IsBodyTypeRoot = (bool?)xItem.Attribute("BodyTypeRoot") ?? false;
                Parent.m_SubItemList.Add(item);
                LoadItems(xItem, item);
            }
        }
    }
}
