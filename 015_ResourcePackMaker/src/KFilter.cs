/*
 * Keeps a tree of packs and items loaded from an XML file of Item elements, lets callers move a
 * current-pack cursor through it by backslash-separated shell paths, and writes the tree back in
 * the same flat form. Init loads the file, and InitFilterTable replays each Item by moving the
 * cursor to its ShellPath, creating any missing packs on the way, before adding the item there.
 * The cursor is the pair m_currPack and m_strCurrShellPath, which ExpandPack, BackToParentPack,
 * ExpandShellPath and SearchShellPath update together. Each node counts its visible children, so a
 * pack becomes visible once it holds a visible item and hidden again when the last one is removed.
 * TestPackFilter then checks a relative path against the current pack's direct children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace ResourcePackMaker
{
    public class KFilter
    {
        /// <summary>
        /// 是否启用过滤器
        /// </summary>
        public bool IsEnable
        {
            get
            {
                return m_bIsEnable;
            }
            set
            {
                m_bIsEnable = value;
            }
        }

        /// <summary>
        /// 过滤器树节点
        /// </summary>
        public class KFilterItem
        {
            /// <summary>
            /// 构造子节点
            /// </summary>
            public KFilterItem(string strName = "", bool bIsPack = false)
            {
                m_strName = strName;
                m_bIsPack = bIsPack;
                // Leaves start visible and packs start hidden; a pack becomes visible only when
                // AddItem or a child's SetVisible gives it its first visible child.
                m_bVisible = !bIsPack;
                m_strRelPath = "";
                m_nLevel = 0;
                m_nVisibleItemCount = 0;
                Items = new List<KFilterItem>();
                m_parentItem = null;
            }

            /// <summary>
            /// 添加子节点
            /// </summary>
            public void AddItem(KFilterItem item)
            {
                Items.Add(item);
                item.ParentItem = this;
                // A visible child raises the count, and the first one also makes this node
                // visible, which raises its own parent's count. For example, adding a leaf to pack
                // B under pack A under Root makes B visible, raises A's count from 0 to 1 (A, as a
                // child of Root, is forced visible), and then sets B's count to 1.
                if (item.bVisible == true)
                {
                    if (m_nVisibleItemCount == 0)
                    {
                        SetVisible(true);
                    }
                    m_nVisibleItemCount += 1;
                }
            }

            /// <summary>
            /// 删除子节点
            /// </summary>
            public bool RemoveItem(KFilterItem item)
            {
                // Mirrors AddItem: removing the last visible child hides this node and lowers its
                // parent's count in turn.
                if (item.bVisible == true)
                {
                    m_nVisibleItemCount -= 1;
                    if (m_nVisibleItemCount == 0)
                    {
                        SetVisible(false);
                    }
                }
                return Items.Remove(item);
            }

            /// <summary>
            /// 按节点名查询子节点
            /// </summary>
            public KFilterItem SearchItem(string strItemName)
            {
                // Returns the first direct child whose name matches exactly, case-sensitive, or
                // null; only one level is searched.
                return Items.Find(
                    delegate (KFilterItem item)
                    {
                        return item.strName == strItemName;
                    }
                );
            }

            /// <summary>
            /// 设置相对路径
            /// </summary>
            public void SetRelPath(string strRelPath)
            {
                // Lowercases the path so that SearchItemByRelPath, which lowercases its argument,
                // can match it.
                m_strRelPath = strRelPath.ToLower();
            }

            /// <summary>
            /// 按相对路径查询子节点
            /// </summary>
            public KFilterItem SearchItemByRelPath(string strItemRelPath)
            {
                // Only the argument is lowercased here, so a stored path matches only if it was
                // stored in lowercase, as SetRelPath does; the strRelPath setter and
                // InitFilterTable store the value as given.
                strItemRelPath = strItemRelPath.ToLower();
                return Items.Find(
                    delegate (KFilterItem item)
                    {
                        return item.strRelPath == strItemRelPath;
                    }
                );
            }

            /// <summary>
            /// 是否显示，当无子节点时影响父节点的显示
            /// </summary>
            public void SetVisible(bool bVisible)
            {
                // A node with no parent, or whose parent is named Root, is always made visible
                // whatever the argument, and it returns before touching its parent's count.
                if ((m_parentItem == null) || (m_parentItem.strName == "Root"))
                {
                    m_bVisible = true;
                    return;
                }
                // Returning when nothing changes keeps each child counted at most once in its
                // parent's nVisibleItemCount.
                if (m_bVisible == bVisible)
                {
                    return;
                }
                m_bVisible = bVisible;
                // Recursion goes upward only when the parent's count crosses between 0 and 1, so
                // each change costs at most one step per ancestor.
                if (bVisible == true)
                {
                    if (m_parentItem.nVisibleItemCount == 0)
                    {
                        m_parentItem.SetVisible(true);
                    }
                    m_parentItem.nVisibleItemCount += 1;
                }
                else
                {
                    m_parentItem.nVisibleItemCount -= 1;
                    if (m_parentItem.nVisibleItemCount == 0)
                    {
                        m_parentItem.SetVisible(false);
                    }
                }
            }

            /// <summary>
            /// Adding or removing through this public list directly skips the visible-count
            /// bookkeeping and parent links that AddItem and RemoveItem maintain.
            /// </summary>
            public List<KFilterItem> Items;
            private KFilterItem m_parentItem;
            private string m_strName;
            private string m_strRelPath;
            private bool m_bIsPack;
            /// <summary>
            /// Depth below Root, where Root is 0. It is set for packs created by ExpandPack or
            /// SearchShellPath and read by SaveToFile to rebuild shell paths; leaves keep 0.
            /// </summary>
            private int m_nLevel;
            private bool m_bVisible;
            /// <summary>
            /// Number of direct children that are currently visible; 0 means this node is hidden
            /// unless it sits directly under Root.
            /// </summary>
            private int m_nVisibleItemCount;

            public string strName
            {
                get { return m_strName; }
                set { m_strName = value; }
            }

            public bool bIsPack
            {
                get { return m_bIsPack; }
                set { m_bIsPack = value; }
            }

            public KFilterItem ParentItem
            {
                get { return m_parentItem; }
                set { m_parentItem = value; }
            }

            public int nLevel
            {
                get { return m_nLevel; }
                set { m_nLevel = value; }
            }

            public string strRelPath
            {
                get { return m_strRelPath; }
                set { m_strRelPath = value; }
            }

            public bool bVisible
            {
                get { return m_bVisible; }
                set { m_bVisible = value; }
            }

            public int nVisibleItemCount
            {
                get { return m_nVisibleItemCount; }
                set { m_nVisibleItemCount = value; }
            }
        }

        /// <summary>
        /// 初始化过滤器
        /// </summary>
        public void Init(string strPath)
        {
            // Any exception while loading or building the tree is swallowed, so after a failed
            // parse m_FilterRoot keeps its earlier value, which is null on a first call. A missing
            // file starts an empty Root.
            try
            {
                m_strFileSavePath = strPath;
                if (File.Exists(strPath) == true)
                {
                    m_xFile = XElement.Load(strPath);
                }
                else
                {
                    m_xFile = new XElement("Root");
                }

                InitFilterTable();
            }
            catch { }
        }

        /// <summary>
        /// 根据加载的xml构造整颗过滤器树
        /// </summary>
        private void InitFilterTable()
        {
            m_FilterRoot = new KFilterItem("Root", true);
            m_currPack = m_FilterRoot;
            m_strCurrShellPath = "Root";
            // Root is built as a pack and so starts hidden; having no parent, this marks it
            // visible.
            m_currPack.SetVisible(true);

            // Items are replayed in file order, and the cursor moves only when an item's ShellPath
            // differs from the current one, so consecutive items with the same ShellPath land in
            // the same pack.
            IEnumerable<XElement> floders = m_xFile.Elements("Item");
            foreach (XElement floder in floders)
            {
                KFilterItem item = new KFilterItem();
                item.strName = (string)floder.Attribute("PackName");
                item.strRelPath = (string)floder.Attribute("RelPath");
                string strShellPath = (string)floder.Attribute("ShellPath");
                if (strShellPath != m_strCurrShellPath)
                {
                    ExpandShellPath(strShellPath);
                }
                m_currPack.AddItem(item);
                item.ParentItem = m_currPack;
            }
        }

        public KFilterItem GetRoot()
        {
            return m_FilterRoot;
        }

        public KFilterItem GetCurrItem()
        {
            return m_currPack;
        }

        /// <summary>
        /// Moves the cursor one level down into the named child pack, creating it if it is missing.
        /// Creating a child also marks the current node as a pack. The level is set only on
        /// creation, so an existing child keeps its earlier level.
        /// </summary>
        public KFilterItem ExpandPack(string strPack)
        {
            KFilterItem item = m_currPack.SearchItem(strPack);
            if (item == null)
            {
                item = new KFilterItem(strPack, true);
                m_currPack.AddItem(item);
                m_currPack.bIsPack = true;
                item.nLevel = m_currPack.nLevel + 1;
            }
            m_strCurrShellPath = m_strCurrShellPath + "\\" + strPack;
            m_currPack = item;
            return m_currPack;
        }

        /// <summary>
        /// At Root this returns null and leaves the cursor unchanged; otherwise it drops the last
        /// segment of the shell path, so Root\A\B becomes Root\A.
        /// </summary>
        public KFilterItem BackToParentPack()
        {
            if (m_currPack.ParentItem == null)
            {
                return null;
            }
            int nSubPos = m_strCurrShellPath.LastIndexOf("\\");
            if (nSubPos >= 0)
            {
                m_strCurrShellPath = m_strCurrShellPath.Substring(0, nSubPos);
            }

            m_currPack = m_currPack.ParentItem;
            return m_currPack;
        }

        /// <summary>
        /// 打开将要显示的Shell目录，需要时将自动打开所有父节点
        /// </summary>
        public KFilterItem ExpandShellPath(string strShellPath)
        {
            // Picks the shortest route: descend from the cursor, climb from it, or resolve the
            // whole path from Root.
            if (m_strCurrShellPath == strShellPath)
            {
                return m_currPack;
            }
            // Descends only when the current path followed by a separator prefixes the target;
            // the substring below skips that separator.
            if (strShellPath.IndexOf(m_strCurrShellPath + "\\") == 0)
            {
                // For example, with the cursor at Root\A and a target of Root\A\B\C, strExpand is
                // B\C, so ExpandPack(B) and then ExpandPack(C) run, creating either pack if it is
                // absent.
                string strExpand = strShellPath.Substring(
                    m_strCurrShellPath.Length + 1,
                    strShellPath.Length - m_strCurrShellPath.Length - 1
                );
                int nSubPos = strExpand.IndexOf("\\");
                while (nSubPos >= 0)
                {
                    ExpandPack(strExpand.Substring(0, nSubPos));
                    strExpand = strExpand.Substring(nSubPos + 1, strExpand.Length - nSubPos - 1);
                    nSubPos = strExpand.IndexOf("\\");
                }
                ExpandPack(strExpand);
            }
            else if (m_strCurrShellPath.IndexOf(strShellPath) == 0)
            {
                // Climbs until the path is no longer than the target, then re-resolves from Root
                // if the climb landed on a different branch.
                while (m_strCurrShellPath.Length > strShellPath.Length)
                {
                    BackToParentPack();
                }
                // For example, with the cursor at Root\AB\C and a target of Root\A, the prefix
                // test passes, and climbing stops at Root (length 4). Root differs from the
                // target, so the path is resolved from Root.
                if (m_strCurrShellPath != strShellPath)
                {
                    m_currPack = m_FilterRoot;
                    m_strCurrShellPath = strShellPath;
                    SearchShellPath(strShellPath);
                }
            }
            else
            {
                // Paths unrelated to the cursor are resolved from Root. The shell path is set to
                // the target before the walk because SearchShellPath moves only m_currPack.
                m_currPack = m_FilterRoot;
                m_strCurrShellPath = strShellPath;
                SearchShellPath(strShellPath);
            }
            return m_currPack;
        }

        /// <summary>
        /// Consumes one backslash-separated segment per recursive call, moving m_currPack into the
        /// matching child pack and creating it when missing. Any segment named Root is skipped
        /// rather than looked up, so Root\A and A both reach the same pack.
        /// </summary>
        private void SearchShellPath(string strShellPath)
        {
            if (strShellPath == "")
            {
                return;
            }
            int nSubPos = strShellPath.IndexOf("\\");
            string strPack = "";
            if (nSubPos >= 0)
            {
                strPack = strShellPath.Substring(0, nSubPos);
                strShellPath = strShellPath.Substring(nSubPos + 1, strShellPath.Length - nSubPos - 1);
            }
            else
            {
                strPack = strShellPath;
                strShellPath = "";
            }

            if (strPack == "Root")
            {
                SearchShellPath(strShellPath);
                return;
            }

            KFilterItem item = m_currPack.SearchItem(strPack);
            if (item == null)
            {
                item = new KFilterItem(strPack, true);
                m_currPack.AddItem(item);
                m_currPack.bIsPack = true;
                item.nLevel = m_currPack.nLevel + 1;
            }
            m_currPack = item;
            SearchShellPath(strShellPath);
        }

        /// <summary>
        /// Returns true when no direct child of the current pack has this relative path; sub-packs
        /// are not searched.
        /// </summary>
        public bool TestPackFilter(string relatedPath)
        {
            KFilterItem item = m_currPack.SearchItemByRelPath(relatedPath);
            return item == null;
        }
        /// <summary>
        /// fileSavePath为空则保存到原始文件，否则另存为
        /// </summary>
        public void SaveToFile(string strFilePath="")
        {
            // An empty argument falls back to the path given to Init.
            if (strFilePath == "")
            {
                strFilePath = m_strFileSavePath;
            }

            XDocument xFile = new XDocument();
            XElement xFileRoot = new XElement("Root");
            xFile.Add(xFileRoot);

            //遍历树并把item保存到xml
            KFilterItem item;
            string strCurPath;
            #region 深度优先遍历
            item = m_FilterRoot;
            strCurPath = "Root";
            Stack<KFilterItem> stack = new Stack<KFilterItem>();
            stack.Push(item);
            // nLevel tracks the depth of strCurPath so that each popped pack can rewrite the path:
            // a deeper pack appends its name, a pack at the same level replaces the last segment,
            // and a shallower pack strips segments until the depths match.
            int nLevel = 0;
            do
            {
                item = stack.Pop();
                if (item == null)
                {
                    break;
                }
                else
                {
                    if (item.bIsPack == false)
                    {
                        XElement xFileFloder = new XElement("Item",
                            new XAttribute("PackName", item.strName),
                            new XAttribute("RelPath", item.strRelPath),
                            new XAttribute("ShellPath", strCurPath)
                        );
                        // AddFirst prepends, so Items appear in the file in reverse of the order
                        // they are popped.
                        xFileRoot.AddFirst(xFileFloder);
                    }
                    else
                    {
                        if (item.nLevel > nLevel)
                        {
                            strCurPath = strCurPath + "\\" + item.strName;
                            nLevel = item.nLevel;
                        }
                        else if (item.nLevel == nLevel)
                        {
                            int nSubPos = strCurPath.LastIndexOf("\\");
                            if (nSubPos >= 0)
                            {
                                strCurPath = strCurPath.Substring(0, nSubPos);
                                strCurPath = strCurPath + "\\" + item.strName;
                            }
                        }
                        else
                        {
                            // Each loop step removes two segments, appends the name and lowers
                            // nLevel by one. For example, with path Root\A\B at level 2 and pack C
                            // at level 1, removing the last two segments leaves Root, and the path
                            // becomes Root\C.
                            while (nLevel > item.nLevel)
                            {
                                int nSubPos = strCurPath.LastIndexOf("\\");
                                nSubPos = strCurPath.Substring(0, nSubPos).LastIndexOf("\\");
                                if (nSubPos >= 0)
                                {
                                    strCurPath = strCurPath.Substring(0, nSubPos);
                                    strCurPath = strCurPath + "\\" + item.strName;
                                }
                                nLevel -= 1;
                            }
                        }
                        // Sub-packs are pushed first so this pack's own items pop while the path is still its own.
                        foreach (KFilterItem subItem in item.Items.OrderByDescending(i => i.bIsPack))
                        {
                            stack.Push(subItem);
                        }
                    }
                }
            }
            while (stack.Count > 0);
            #endregion
            //保存xml为文件
            xFile.Save(strFilePath);
        }

        private bool m_bIsEnable;
        private XElement m_xFile;
        private KFilterItem m_FilterRoot;
        /// <summary>
        /// m_currPack and m_strCurrShellPath form the cursor and must stay in step: the shell path
        /// is Root followed by the backslash-joined pack names down to m_currPack.
        /// </summary>
        private KFilterItem m_currPack;
        private string m_strCurrShellPath = "";
        /// <summary>
        /// Target of SaveToFile when it is called without a path; set by Init.
        /// </summary>
        private string m_strFileSavePath = "";
    }
}
