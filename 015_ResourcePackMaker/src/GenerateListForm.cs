/*
 * A two-pane editor for a KFilter. The left tree shows resource packs under the "Root\\官方资源" shell
 * path from ResourceHelper, and the right tree shows the filter's item for that same path. Both
 * trees start with one root node and build children only when a node is first expanded. Moving a
 * selected leaf from the left adds a matching filter item under its parent shell path, and the
 * left tree then hides it because it is found in the filter. The search boxes and HD check boxes
 * replace either tree with a flat list of matches, and the filter is saved when the form closes.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ResourcePack;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ResourcePackMaker
{
    /// <summary>
    /// Keeps no state beyond the three fields below and the designer controls, and every tree
    /// rebuild reads the fields directly.
    /// </summary>
    public class GenerateListForm : Form
    {
        /// <summary>
        /// Shared filter model, changed in place by the move and delete buttons, queried by
        /// CheckInFilterList, and written out in FormClosing.
        /// </summary>
        KFilter m_xmlFilter = null;
        /// <summary>
        /// Root resource pack for the left tree and the starting point of the left-hand search.
        /// </summary>
        KResourcePack m_OffPack = null;
        /// <summary>
        /// Filter item for the same shell path as m_OffPack, used as the root of the right tree and
        /// of the right-hand search.
        /// </summary>
        KFilter.KFilterItem m_filterPack = null;
        public GenerateListForm(KFilter xmlFilter)
        {
            // The designer adds a placeholder "Root" node to each tree here, and the two Fill
            // calls below clear it, so they must run after the fields are set.
            InitializeComponent();
            m_xmlFilter = xmlFilter;
            m_OffPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源");
            m_filterPack = xmlFilter.ExpandShellPath("Root\\官方资源");
            // ExpandFilterNode skips items whose bVisible is false.
            m_filterPack.SetVisible(true);
            this.FillOutputAdvTree();
            this.FillFilterAdvTree();
        }

        /// <summary>
        /// Rebuilds the left tree as the single root node and drops any expanded children. The next
        /// expansion reloads them with the HD box and filter state in effect at that time.
        /// </summary>
        public void FillOutputAdvTree()
        {
            advTree_OutputList.Nodes.Clear();
            Node node = new Node();
            node.FullRowBackground = true;
            node.Name = m_OffPack.PackName;
            node.Text = m_OffPack.PackName;
            node.Tag = m_OffPack;

            node.ImageIndex = 0;
            node.ImageExpandedIndex = 1;
            // Folders show an expand arrow before their children are loaded in BeforeExpand.
            if (m_OffPack.ResourceType == ResourceType.ERT_Folder)
            {
                node.ExpandVisibility = eNodeExpandVisibility.Visible;
            }
            advTree_OutputList.Nodes.Add(node);
        }

        /// <summary>
        /// Shows search results as a flat, top-level list. A result node that is later moved to the
        /// filter is removed through the no-parent branch of button_MoveToFilter_Click.
        /// </summary>
        private void FillOutputAdvTree(List<KResourcePack> listPack)
        {
            advTree_OutputList.Nodes.Clear();
            foreach(KResourcePack item in listPack)
            {
                Node node = new Node();
                node.FullRowBackground = true;
                node.Name = item.PackName;
                node.Text = item.PackName;
                node.Tag = item;

                node.ImageIndex = 0;
                node.ImageExpandedIndex = 1;
                if (item.ResourceType == ResourceType.ERT_Folder)
                {
                    node.ExpandVisibility = eNodeExpandVisibility.Hidden;
                }
                advTree_OutputList.Nodes.Add(node);

            }
        }

        /// <summary>
        /// Rebuilds the right tree as the single filter root, which collapses it. New or deleted
        /// filter items become visible once it is expanded again.
        /// </summary>
        public void FillFilterAdvTree()
        {
            advTree_FilterList.Nodes.Clear();
            Node node = new Node();
            node.FullRowBackground = true;
            node.Name = m_filterPack.strName;
            node.Text = m_filterPack.strName;
            node.Tag = m_filterPack;

            node.ImageIndex = 0;
            node.ImageExpandedIndex = 1;
            if (m_filterPack.bIsPack)
            {
                node.ExpandVisibility = eNodeExpandVisibility.Visible;
            }
            advTree_FilterList.Nodes.Add(node);
        }

        /// <summary>
        /// Flat list used for filter search results.
        /// </summary>
        public void FillFilterAdvTree(List<KFilter.KFilterItem> listPack)
        {
            advTree_FilterList.Nodes.Clear();
            foreach (KFilter.KFilterItem item in listPack)
            {
                Node node = new Node();
                node.FullRowBackground = true;
                node.Name = item.strName;
                node.Text = item.strName;
                node.Tag = item;

                node.ImageIndex = 0;
                node.ImageExpandedIndex = 1;
                if (item.bIsPack)
                {
                    node.ExpandVisibility = eNodeExpandVisibility.Hidden;
                }
                advTree_FilterList.Nodes.Add(node);
            }
        }
        /// <summary>
        /// Children are built on demand each time a node is about to expand, and ExpandOutputNode
        /// does nothing if they already exist.
        /// </summary>
        private void advTree_OutputList_BeforeExpand(object sender, AdvTreeNodeCancelEventArgs e)
        {
            Node node = e.Node;
            this.ExpandOutputNode(node);
        }

        /// <summary>
        /// Returns true when the resource already has a filter entry. The parent shell path is
        /// found by cutting at the last backslash: "Root\\Pack\\icon_hd" gives "Root\\Pack". That
        /// folder's filter item is then searched by the resource's relative Path. ShellPath must
        /// contain a backslash, or Substring receives -1 and throws.
        /// </summary>
        private bool CheckInFilterList(KResourcePack pack)
        {
            KResourceInfo res = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
            string ShellPath = res.ShellPath;
            ShellPath = ShellPath.Substring(0, ShellPath.LastIndexOf("\\"));
            KFilter.KFilterItem packFilter = m_xmlFilter.ExpandShellPath(ShellPath);
            KFilter.KFilterItem spriteFilter = packFilter.SearchItemByRelPath(res.Path);
            return spriteFilter != null;
        }

        /// <summary>
        /// Loads one level of children. Because a node with children returns early, a node is
        /// populated only once. After that, changing the HD box does not change it until the tree
        /// is refreshed or rebuilt. A folder whose children were all filtered out stays empty and
        /// is rebuilt on its next expansion.
        /// </summary>
        private void ExpandOutputNode(Node ParentNode)
        {
            if (null == ParentNode)
            {
                return;
            }
            if (ParentNode.Nodes.Count > 0)
            {
                return;
            }
            KResourcePack pack = ParentNode.Tag as KResourcePack;
            // Batches the additions into one repaint, and EndUpdate below must always pair with
            // it.
            advTree_OutputList.BeginUpdate();
            foreach (KResourcePack item in pack.Nodes.Values)
            {
                // Folders are always listed. Only the other types are checked against the HD
                // setting and the filter.
                if (item.ResourceType != ResourceType.ERT_Folder)
                {
                    // Checks for the HD marker in a case-insensitive way, so "Icon_HD" is kept and
                    // "icon" is skipped when the box is checked.
                    if (checkBox_ShowOutputHDSourceOnly.Checked && !item.PackName.ToLower().Contains("_hd"))
                    {
                        continue;
                    }
                    // Resources already in the filter are hidden, which is why moved items stay
                    // out of the left tree on later expansions.
                    if (CheckInFilterList(item))
                    {
                        continue;
                    }
                }

                Node node = new Node();
                node.Name = item.PackName;
                node.Text = item.PackName;
                node.FullRowBackground = true;
                node.Tag = item;

                node.ImageIndex = 0;
                node.ImageExpandedIndex = 1;
                if (item.ResourceType == ResourceType.ERT_Folder)
                {
                    node.ExpandVisibility = eNodeExpandVisibility.Visible;
                }
                ParentNode.Nodes.Add(node);
            }
            advTree_OutputList.EndUpdate();
        }


        private void advTree_FilterList_BeforeExpand(object sender, AdvTreeNodeCancelEventArgs e)
        {
            Node node = e.Node;
            this.ExpandFilterNode(node);
        }

        /// <summary>
        /// Shows one level of filter items. Pack items are always shown with an expand arrow, and
        /// only leaf items are subject to the HD box.
        /// </summary>
        private void ExpandFilterNode(Node ParentNode)
        {
            if (null == ParentNode)
            {
                return;
            }
            if (ParentNode.Nodes.Count > 0)
            {
                return;
            }
            KFilter.KFilterItem pack = ParentNode.Tag as KFilter.KFilterItem;
            foreach (KFilter.KFilterItem item in pack.Items)
            {
                // Items marked invisible in the filter are never shown.
                if (!item.bVisible)
                {
                    continue;
                }
                Node node = new Node();
                node.Name = item.strName;
                node.Text = item.strName;
                node.FullRowBackground = true;
                node.Tag = item;

                node.ImageIndex = 0;
                node.ImageExpandedIndex = 1;
                if (item.bIsPack)
                {
                    node.ExpandVisibility = eNodeExpandVisibility.Visible;
                }
                else
                {
                    if (checkBox_ShowFilterHDResourceOnly.Checked && !node.Name.ToLower().Contains("_hd"))
                    {
                        // The node was created before the HD test, so it is disposed when dropped.
                        node.Dispose();
                        continue;
                    }
                }
                advTree_FilterList.BeginUpdate();
                ParentNode.Nodes.Add(node);
                advTree_FilterList.EndUpdate();
            }
        }

        /// <summary>
        /// Moves each selected leaf resource into the filter and removes it from the left tree. The
        /// selection is copied first, so the removals inside the loop do not run over the live
        /// selection collection.
        /// </summary>
        private void button_MoveToFilter_Click(object sender, EventArgs e)
        {
            if (0 == advTree_OutputList.SelectedNodes.Count)
            {
                return;
            }
            List<Node> listNode = new List<Node>();
            foreach (Node node in advTree_OutputList.SelectedNodes)
            {
                listNode.Add(node);
            }
            advTree_OutputList.BeginUpdate();
            foreach (Node node in listNode)
            {

                Node ParentNode = node.Parent;

                KResourcePack pack = node.Tag as KResourcePack;
                // Only packs with no children are moved, so a selected folder with contents is
                // ignored.
                if (pack.Nodes.Count <= 0)
                {
                    KResourceInfo res = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
                    string ShellPath = res.ShellPath;
                    ShellPath = ShellPath.Substring(0, ShellPath.LastIndexOf("\\"));
                    KFilter.KFilterItem packFilter = m_xmlFilter.ExpandShellPath(ShellPath);
                    KFilter.KFilterItem spriteFilter = packFilter.SearchItemByRelPath(res.Path);
                    // An existing entry is reused so no duplicate is created. The node is still
                    // removed from the left tree either way.
                    if (null == spriteFilter)
                    {
                        spriteFilter = new KFilter.KFilterItem(pack.PackName, false);
                        spriteFilter.SetRelPath(res.Path);
                        packFilter.AddItem(spriteFilter);
                    }

                    // Search results are top-level nodes with no parent, so they are removed from
                    // the tree's own collection.
                    if (null != ParentNode)
                    {
                        ParentNode.Nodes.Remove(node);
                    }
                    else
                    {
                        advTree_OutputList.Nodes.Remove(node);
                    }
                }
            }

            advTree_OutputList.EndUpdate();
            advTree_OutputList.SelectedNodes.Clear();
            // Rebuilds the right tree so the new entries appear when its root is expanded.
            this.FillFilterAdvTree();
        }

        private void GenerateListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes the filter on every close, including when nothing was changed.
            m_xmlFilter.SaveToFile("");
        }

        /// <summary>
        /// Removes selected leaf filter items from their parent item, and selected pack items are
        /// skipped. The left tree is not refreshed here, so a removed resource shows up there again
        /// only when its node is rebuilt.
        /// </summary>
        private void button_DeleteFilterItem_Click(object sender, EventArgs e)
        {
            NodeCollection nodes = advTree_FilterList.SelectedNodes;
            if(0 == nodes.Count)
            {
                return;
            }
            foreach(Node node in nodes)
            {
                KFilter.KFilterItem filter = node.Tag as KFilter.KFilterItem;
                if(false == filter.bIsPack)
                {
                    filter.ParentItem.RemoveItem(filter);
                }
            }
            // Clears the selection before the rebuild, because the selected nodes are about to be
            // discarded.
            nodes.Clear();
            this.FillFilterAdvTree();
        }

        /// <summary>
        /// Case-insensitive substring test using the current culture. An empty searchText would
        /// match everything, but every caller handles empty text before calling it.
        /// </summary>
        bool IsSubString(string searchText, string CurString)
        {
            bool bRet = false;
            if(-1 != CurString.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase))
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Folder packs are walked recursively and never added themselves. Other items are matched
        /// by name, must pass the HD setting, must not already be in the filter, and are collected
        /// into one flat list.
        /// </summary>
        private void SearchResource(string searchText, bool bHDResourceOnly, KResourcePack Pack, List<KResourcePack> listPack)
        {
            if(null == Pack)
            {
                return;
            }
            foreach(KResourcePack item in Pack.Nodes.Values)
            {
                if(item.ResourceType == ResourceType.ERT_Folder)
                {
                    SearchResource(searchText, bHDResourceOnly, item, listPack);
                    continue;
                }
                if (this.IsSubString(searchText, item.PackName))
                {
                    if (bHDResourceOnly)
                    {
                        if (!item.PackName.ToLower().Contains("_hd"))
                        {
                            continue;
                        }
                    }
                    // Uses the same rule as ExpandOutputNode, so search results never show
                    // resources already in the filter.
                    if (this.CheckInFilterList(item))
                    {
                        continue;
                    }
                    listPack.Add(item);
                }
            }

        }

        /// <summary>
        /// Walks filter packs recursively and collects matching leaf items into one flat list.
        /// Unlike ExpandFilterNode, it does not check bVisible.
        /// </summary>
        private void SearchResource(string searchText, bool bHDResourceOnly, KFilter.KFilterItem Pack, List<KFilter.KFilterItem> listPack)
        {
            if (null == Pack)
            {
                return;
            }
            foreach (KFilter.KFilterItem item in Pack.Items)
            {
                if (item.bIsPack)
                {
                    SearchResource(searchText, bHDResourceOnly, item, listPack);
                    continue;
                }
                if (this.IsSubString(searchText, item.strName))
                {
                    if (bHDResourceOnly)
                    {
                        if (!item.strName.ToLower().Contains("_hd"))
                        {
                            continue;
                        }
                    }
                    listPack.Add(item);
                }
            }
        }

        /// <summary>
        /// Runs a full recursive search on each keystroke. Empty text restores the lazy root view
        /// instead of listing everything.
        /// </summary>
        private void textBoxX_outputList_TextChanged(object sender, EventArgs e)
        {
            string searchText = this.textBoxX_outputList.Text;
            if(searchText == "")
            {
                this.FillOutputAdvTree();
                return;
            }

            
            List<KResourcePack> listPack = new List<KResourcePack>();
            SearchResource(searchText, checkBox_ShowOutputHDSourceOnly.Checked, m_OffPack, listPack);
            this.FillOutputAdvTree(listPack);
        }

        /// <summary>
        /// Re-runs the current search so the new HD setting takes effect at once. With no search
        /// text, the rebuilt root applies it on the next expansion.
        /// </summary>
        private void checkBox_ShowOutputHDSourceOnly_CheckedChanged(object sender, EventArgs e)
        {
            string searchText = this.textBoxX_outputList.Text;
            if (searchText == "")
            {
                this.FillOutputAdvTree();
                return;
            }


            List<KResourcePack> listPack = new List<KResourcePack>();
            SearchResource(searchText, checkBox_ShowOutputHDSourceOnly.Checked, m_OffPack, listPack);
            this.FillOutputAdvTree(listPack);
        }

        /// <summary>
        /// Same flow as the left search box, but over m_filterPack with the right-hand HD box.
        /// </summary>
        private void textBoxX_filterList_TextChanged(object sender, EventArgs e)
        {
            string searchText = this.textBoxX_filterList.Text;
            if (searchText == "")
            {
                this.FillFilterAdvTree();
                return;
            }


            List<KFilter.KFilterItem> listPack = new List<KFilter.KFilterItem>();
            SearchResource(searchText, checkBox_ShowFilterHDResourceOnly.Checked, m_filterPack, listPack);
            this.FillFilterAdvTree(listPack);
        }

        /// <summary>
        /// Re-applies the right-hand search when its HD setting changes.
        /// </summary>
        private void checkBox_ShowFilterHDResourceOnly_CheckedChanged(object sender, EventArgs e)
        {
            string searchText = this.textBoxX_filterList.Text;
            if (searchText == "")
            {
                this.FillFilterAdvTree();
                return;
            }


            List<KFilter.KFilterItem> listPack = new List<KFilter.KFilterItem>();
            SearchResource(searchText, checkBox_ShowFilterHDResourceOnly.Checked, m_filterPack, listPack);
            this.FillFilterAdvTree(listPack);
        }

        /// <summary>
        /// Collapses the left tree back to its root, which also discards any search results shown.
        /// </summary>
        private void button_RefreshOutputResource_Click(object sender, EventArgs e)
        {
            this.FillOutputAdvTree();
        }

        /// <summary>
        /// Collapses the right tree back to its filter root.
        /// </summary>
        private void button_RefreshFilterResource_Click(object sender, EventArgs e)
        {
            this.FillFilterAdvTree();
        }

        /// <summary>
        /// Designer component container, released in Dispose when present.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires every handler in this form: BeforeExpand on both trees,
        /// TextChanged, CheckedChanged, the button Click events and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.advTree_FilterList = new DevComponents.AdvTree.AdvTree();
            this.RootNode2 = new DevComponents.AdvTree.Node();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.button_RefreshFilterResource = new System.Windows.Forms.Button();
            this.checkBox_ShowFilterHDResourceOnly = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button_DeleteFilterItem = new System.Windows.Forms.Button();
            this.textBoxX_filterList = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.advTree_OutputList = new DevComponents.AdvTree.AdvTree();
            this.RootNode1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.button_RefreshOutputResource = new System.Windows.Forms.Button();
            this.checkBox_ShowOutputHDSourceOnly = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxX_outputList = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_MoveToFilter = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_FilterList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_OutputList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.91958F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.08043F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 439F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1090, 574);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(651, 5);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.advTree_FilterList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button_RefreshFilterResource);
            this.splitContainer1.Panel2.Controls.Add(this.checkBox_ShowFilterHDResourceOnly);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.button_DeleteFilterItem);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_filterList);
            this.splitContainer1.Size = new System.Drawing.Size(434, 564);
            this.splitContainer1.SplitterDistance = 470;
            this.splitContainer1.TabIndex = 0;
            // 
            // advTree_FilterList
            // 
            this.advTree_FilterList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_FilterList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.advTree_FilterList.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_FilterList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree_FilterList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree_FilterList.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTree_FilterList.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_FilterList.Location = new System.Drawing.Point(0, 0);
            this.advTree_FilterList.MultiSelect = true;
            this.advTree_FilterList.Name = "advTree_FilterList";
            this.advTree_FilterList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.RootNode2});
            this.advTree_FilterList.NodesConnector = this.nodeConnector2;
            this.advTree_FilterList.NodeStyle = this.elementStyle2;
            this.advTree_FilterList.NodeStyleSelected = this.elementStyle4;
            this.advTree_FilterList.PathSeparator = ";";
            this.advTree_FilterList.SelectionBox = false;
            this.advTree_FilterList.Size = new System.Drawing.Size(434, 470);
            this.advTree_FilterList.Styles.Add(this.elementStyle2);
            this.advTree_FilterList.Styles.Add(this.elementStyle4);
            this.advTree_FilterList.TabIndex = 0;
            this.advTree_FilterList.Text = "advTree2";
            this.advTree_FilterList.BeforeExpand += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.advTree_FilterList_BeforeExpand);
            // 
            // RootNode2
            // 
            this.RootNode2.Name = "RootNode2";
            this.RootNode2.Text = "Root";
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 2;
            this.elementStyle2.PaddingTop = 2;
            this.elementStyle2.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle4
            // 
            this.elementStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.PaddingBottom = 2;
            this.elementStyle4.PaddingTop = 2;
            this.elementStyle4.TextColor = System.Drawing.Color.White;
            // 
            // button_RefreshFilterResource
            // 
            this.button_RefreshFilterResource.Location = new System.Drawing.Point(275, 12);
            this.button_RefreshFilterResource.Name = "button_RefreshFilterResource";
            this.button_RefreshFilterResource.Size = new System.Drawing.Size(104, 28);
            this.button_RefreshFilterResource.TabIndex = 6;
            this.button_RefreshFilterResource.Text = "刷新资源";
            this.button_RefreshFilterResource.UseVisualStyleBackColor = true;
            this.button_RefreshFilterResource.Click += new System.EventHandler(this.button_RefreshFilterResource_Click);
            // 
            // checkBox_ShowFilterHDResourceOnly
            // 
            this.checkBox_ShowFilterHDResourceOnly.AutoSize = true;
            this.checkBox_ShowFilterHDResourceOnly.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_ShowFilterHDResourceOnly.Location = new System.Drawing.Point(7, 57);
            this.checkBox_ShowFilterHDResourceOnly.Name = "checkBox_ShowFilterHDResourceOnly";
            this.checkBox_ShowFilterHDResourceOnly.Size = new System.Drawing.Size(96, 16);
            this.checkBox_ShowFilterHDResourceOnly.TabIndex = 4;
            this.checkBox_ShowFilterHDResourceOnly.Text = "只显示HD资源";
            this.checkBox_ShowFilterHDResourceOnly.UseVisualStyleBackColor = true;
            this.checkBox_ShowFilterHDResourceOnly.CheckedChanged += new System.EventHandler(this.checkBox_ShowFilterHDResourceOnly_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(5, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "搜索";
            // 
            // button_DeleteFilterItem
            // 
            this.button_DeleteFilterItem.Location = new System.Drawing.Point(275, 50);
            this.button_DeleteFilterItem.Name = "button_DeleteFilterItem";
            this.button_DeleteFilterItem.Size = new System.Drawing.Size(104, 28);
            this.button_DeleteFilterItem.TabIndex = 1;
            this.button_DeleteFilterItem.Text = "删除选中资源";
            this.button_DeleteFilterItem.UseVisualStyleBackColor = true;
            this.button_DeleteFilterItem.Click += new System.EventHandler(this.button_DeleteFilterItem_Click);
            // 
            // textBoxX_filterList
            // 
            this.textBoxX_filterList.Border.Class = "TextBoxBorder";
            this.textBoxX_filterList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_filterList.Location = new System.Drawing.Point(40, 18);
            this.textBoxX_filterList.Name = "textBoxX_filterList";
            this.textBoxX_filterList.Size = new System.Drawing.Size(195, 21);
            this.textBoxX_filterList.TabIndex = 0;
            this.textBoxX_filterList.TextChanged += new System.EventHandler(this.textBoxX_filterList_TextChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(5, 5);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.advTree_OutputList);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.button_RefreshOutputResource);
            this.splitContainer2.Panel2.Controls.Add(this.checkBox_ShowOutputHDSourceOnly);
            this.splitContainer2.Panel2.Controls.Add(this.label1);
            this.splitContainer2.Panel2.Controls.Add(this.textBoxX_outputList);
            this.splitContainer2.Size = new System.Drawing.Size(424, 564);
            this.splitContainer2.SplitterDistance = 470;
            this.splitContainer2.TabIndex = 1;
            // 
            // advTree_OutputList
            // 
            this.advTree_OutputList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_OutputList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.advTree_OutputList.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_OutputList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree_OutputList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree_OutputList.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTree_OutputList.ForeColor = System.Drawing.Color.Silver;
            this.advTree_OutputList.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_OutputList.Location = new System.Drawing.Point(0, 0);
            this.advTree_OutputList.MultiSelect = true;
            this.advTree_OutputList.Name = "advTree_OutputList";
            this.advTree_OutputList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.RootNode1});
            this.advTree_OutputList.NodesConnector = this.nodeConnector1;
            this.advTree_OutputList.NodeStyle = this.elementStyle1;
            this.advTree_OutputList.NodeStyleSelected = this.elementStyle3;
            this.advTree_OutputList.PathSeparator = ";";
            this.advTree_OutputList.SelectionBox = false;
            this.advTree_OutputList.Size = new System.Drawing.Size(424, 470);
            this.advTree_OutputList.Styles.Add(this.elementStyle1);
            this.advTree_OutputList.Styles.Add(this.elementStyle3);
            this.advTree_OutputList.TabIndex = 0;
            this.advTree_OutputList.Text = "advTree1";
            this.advTree_OutputList.BeforeExpand += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.advTree_OutputList_BeforeExpand);
            // 
            // RootNode1
            // 
            this.RootNode1.Name = "RootNode1";
            this.RootNode1.Text = "Root";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 2;
            this.elementStyle1.PaddingTop = 2;
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 2;
            this.elementStyle3.PaddingTop = 2;
            this.elementStyle3.TextColor = System.Drawing.Color.White;
            // 
            // button_RefreshOutputResource
            // 
            this.button_RefreshOutputResource.Location = new System.Drawing.Point(270, 12);
            this.button_RefreshOutputResource.Name = "button_RefreshOutputResource";
            this.button_RefreshOutputResource.Size = new System.Drawing.Size(104, 28);
            this.button_RefreshOutputResource.TabIndex = 5;
            this.button_RefreshOutputResource.Text = "刷新资源";
            this.button_RefreshOutputResource.UseVisualStyleBackColor = true;
            this.button_RefreshOutputResource.Click += new System.EventHandler(this.button_RefreshOutputResource_Click);
            // 
            // checkBox_ShowOutputHDSourceOnly
            // 
            this.checkBox_ShowOutputHDSourceOnly.AutoSize = true;
            this.checkBox_ShowOutputHDSourceOnly.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_ShowOutputHDSourceOnly.Location = new System.Drawing.Point(9, 57);
            this.checkBox_ShowOutputHDSourceOnly.Name = "checkBox_ShowOutputHDSourceOnly";
            this.checkBox_ShowOutputHDSourceOnly.Size = new System.Drawing.Size(96, 16);
            this.checkBox_ShowOutputHDSourceOnly.TabIndex = 3;
            this.checkBox_ShowOutputHDSourceOnly.Text = "只显示HD资源";
            this.checkBox_ShowOutputHDSourceOnly.UseVisualStyleBackColor = true;
            this.checkBox_ShowOutputHDSourceOnly.CheckedChanged += new System.EventHandler(this.checkBox_ShowOutputHDSourceOnly_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "搜索";
            // 
            // textBoxX_outputList
            // 
            this.textBoxX_outputList.Border.Class = "TextBoxBorder";
            this.textBoxX_outputList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_outputList.Location = new System.Drawing.Point(42, 18);
            this.textBoxX_outputList.Name = "textBoxX_outputList";
            this.textBoxX_outputList.Size = new System.Drawing.Size(195, 21);
            this.textBoxX_outputList.TabIndex = 1;
            this.textBoxX_outputList.TextChanged += new System.EventHandler(this.textBoxX_outputList_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_MoveToFilter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(437, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(206, 564);
            this.panel1.TabIndex = 2;
            // 
            // button_MoveToFilter
            // 
            this.button_MoveToFilter.Location = new System.Drawing.Point(48, 194);
            this.button_MoveToFilter.Name = "button_MoveToFilter";
            this.button_MoveToFilter.Size = new System.Drawing.Size(106, 30);
            this.button_MoveToFilter.TabIndex = 0;
            this.button_MoveToFilter.Text = "---->";
            this.button_MoveToFilter.UseVisualStyleBackColor = true;
            this.button_MoveToFilter.Click += new System.EventHandler(this.button_MoveToFilter_Click);
            // 
            // GenerateListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(1090, 574);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GenerateListForm";
            this.Text = "过滤列表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenerateListForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_FilterList)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_OutputList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Left tree of KResourcePack nodes. MultiSelect is enabled here, so the move button can
        /// act on several nodes.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree_OutputList;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        /// <summary>
        /// Right tree of KFilter.KFilterItem nodes, also multi-select, which the delete button
        /// relies on.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree_FilterList;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        /// <summary>
        /// Placeholder root from the designer, replaced by FillFilterAdvTree in the constructor.
        /// </summary>
        private DevComponents.AdvTree.Node RootNode2;
        private DevComponents.AdvTree.Node RootNode1;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_MoveToFilter;
        private System.Windows.Forms.Button button_DeleteFilterItem;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_filterList;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_outputList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_ShowFilterHDResourceOnly;
        private System.Windows.Forms.CheckBox checkBox_ShowOutputHDSourceOnly;
        private System.Windows.Forms.Button button_RefreshOutputResource;
        private System.Windows.Forms.Button button_RefreshFilterResource;
    }
}
