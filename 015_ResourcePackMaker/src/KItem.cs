using System.Collections.Generic;
using DevComponents.AdvTree;

namespace ResourcePackMaker
{
    /// <summary>
    /// A pack or search definition: name, keyword, path and search options, with nested sub-items.
    /// </summary>
    public class KItem
    {
        public KItem()
        {
        }


        public List<KItem> m_SubItemList = new List<KItem>();
        public string m_PackName = "";
        public string m_KeyWord = "";
        public string m_Path = "";
        /// <summary>
        /// Choice between a pack node and a search node.
        /// </summary>
        public bool m_IsPack = true; //true pack, false Search
        public string m_SearchType = "";
        public TraversalType m_TraversalType;
        public AutoCreate m_AutoCreate;
        public bool m_bIsKeyWordReverse;
        public bool m_Group;
        public bool m_IsBodyTypeRoot;
    }
}
