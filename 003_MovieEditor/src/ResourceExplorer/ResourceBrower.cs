/*
 * Builds a tree over one or more resource packs and reports the resource the user picks. AddPack
 * queues packs with a show-root flag, and InitResourceBrower must be called afterwards to rebuild
 * the tree. MakeNode recurses through each pack, drops leaves whose resource is missing or whose
 * type is switched off, and tests a pack whose children were all dropped as a leaf itself.
 * Selecting a leaf stores its resource and raises SelectEvent. A double click on a leaf in a modal
 * browser closes it with OK. LoadModel searches the built tree by resource path to preselect a
 * node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MovieEngineCLR;
using ResourcePack;

namespace MovieEditor.ResourceExplorer
{
    public delegate void ResouceSelectEvent(object sender, ResourceSelectEventArgs e);
    public delegate void ResouceSelectChangeEvent(object sender, ResourceSelectChangeEventArgs e);

    /// <summary>
    /// Resource picker: a tree of the packs added, showing the resources whose type is switched on
    /// in EnableResource (indexed by ResourceType; none switched on shows all). Picking a resource
    /// sets SelectedResource and raises SelectEvent; OK or a double click closes with OK.
    /// </summary>
    public class ResourceBrower : Form
    {
        /// <summary>
        /// Indexed by (int)ResourceType. Setting only EnableResource[(int)ResourceType.ERT_JsonIns]
        /// to true hides every other type. A type numbered 64 or more shows only while no slot is
        /// on.
        /// </summary>
        public bool[] EnableResource = new bool[64];
        public bool EnableResourceTable;
        public event ResouceSelectEvent SelectEvent;

        private KGEngineCLR m_Engine;
        private string m_strStartupPath;
        private string m_strRootDir;
        /// <summary>
        /// These two lists run in parallel: the flag at index i belongs to the pack at index i.
        /// </summary>
        private List<KResourcePack> m_Packs = new List<KResourcePack>();
        private List<bool> m_PackShowRoot = new List<bool>();
        private TreeView m_Tree = new TreeView();
        private KResourceInfo m_SelectedResource;

        public ResourceBrower(KGEngineCLR engine, string strStartupPath, string strRootDir)
        {
            m_Engine = engine;
            m_strStartupPath = strStartupPath;
            m_strRootDir = strRootDir;

            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Dock = DockStyle.Bottom;
            m_Tree.Dock = DockStyle.Fill;
            m_Tree.HideSelection = false;
            m_Tree.AfterSelect += new TreeViewEventHandler(Tree_AfterSelect);
            m_Tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(Tree_NodeMouseDoubleClick);
            this.Controls.Add(m_Tree);
            this.Controls.Add(buttonOK);
            this.AcceptButton = buttonOK;
            this.ClientSize = new Size(360, 480);
            this.Text = "资源";
        }

        public KResourceInfo SelectedResource
        {
            get { return m_SelectedResource; }
        }

        /// <summary>
        /// bShowRoot true shows the pack as one top node; false puts its sub packs at the top.
        /// </summary>
        public void AddPack(KResourcePack pack, bool bShowRoot = true)
        {
            // A null pack is ignored, which keeps the two lists aligned.
            if (pack == null)
                return;
            m_Packs.Add(pack);
            m_PackShowRoot.Add(bShowRoot);
        }

        /// <summary>
        /// Clears and rebuilds, so it can be called again. Packs added or EnableResource changes
        /// made since the last call show only after it.
        /// </summary>
        public void InitResourceBrower()
        {
            m_Tree.BeginUpdate();
            m_Tree.Nodes.Clear();
            for (int i = 0; i < m_Packs.Count; i++)
            {
                if (m_PackShowRoot[i])
                {
                    TreeNode node = MakeNode(m_Packs[i]);
                    if (node != null)
                        m_Tree.Nodes.Add(node);
                }
                else
                {
                    // The pack's own node is omitted and each sub pack becomes a top node. A pack
                    // with no sub packs therefore shows nothing here.
                    foreach (KResourcePack sub in m_Packs[i].Nodes.Values)
                    {
                        TreeNode node = MakeNode(sub);
                        if (node != null)
                            m_Tree.Nodes.Add(node);
                    }
                }
            }
            m_Tree.EndUpdate();
        }

        private bool IsEnabled(ResourceType type)
        {
            // Scans every slot on each call. If only slot 3 is on, type 3 shows and type 5 does
            // not. With none on, every type shows.
            bool bAny = false;
            foreach (bool b in EnableResource)
                bAny |= b;
            int n = (int)type;
            return !bAny || (n >= 0 && n < EnableResource.Length && EnableResource[n]);
        }

        private TreeNode MakeNode(KResourcePack pack)
        {
            TreeNode node = new TreeNode(pack.PackName);
            // The pack is kept in Tag so selection and search can get back to its resource.
            node.Tag = pack;
            foreach (KResourcePack sub in pack.Nodes.Values)
            {
                TreeNode subNode = MakeNode(sub);
                if (subNode != null)
                    node.Nodes.Add(subNode);
            }
            // Any surviving child makes the node a branch, kept without a resource check of its
            // own.
            if (node.Nodes.Count > 0)
                return node;
            // A leaf stands for a resource; it is shown only when its type is switched on.
            KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
            if (info == null || !IsEnabled(info.ResourceType))
                return null;
            return node;
        }

        /// <summary>Selects the tree node of the resource at strPath (ignoring case), if listed.</summary>
        public void LoadModel(string strPath)
        {
            if (string.IsNullOrEmpty(strPath))
                return;
            TreeNode node = FindNode(m_Tree.Nodes, strPath);
            if (node != null)
            {
                // Setting SelectedNode raises AfterSelect, so preselecting a node also sets
                // SelectedResource and raises SelectEvent.
                m_Tree.SelectedNode = node;
                node.EnsureVisible();
            }
        }

        /// <summary>
        /// Searches depth first and returns the first match, so a parent's leaf children are tried
        /// before its later siblings.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, string strPath)
        {
            foreach (TreeNode node in nodes)
            {
                KResourceInfo info = NodeResource(node);
                if (info != null && string.Equals(info.Path, strPath, StringComparison.OrdinalIgnoreCase))
                    return node;
                TreeNode found = FindNode(node.Nodes, strPath);
                if (found != null)
                    return found;
            }
            return null;
        }

        private KResourceInfo NodeResource(TreeNode node)
        {
            // Only packs without sub packs resolve to a resource; branches and untagged nodes give
            // null.
            KResourcePack pack = node == null ? null : node.Tag as KResourcePack;
            if (pack == null || pack.IsHaveSub())
                return null;
            return ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
        }

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            KResourceInfo info = NodeResource(e.Node);
            // Picking a branch changes nothing: SelectedResource keeps its previous value and no
            // event is raised.
            if (info == null)
                return;
            m_SelectedResource = info;
            // The tag is the picked node's pack, which tells a tree pick from other values.
            if (SelectEvent != null)
                SelectEvent(this, new ResourceSelectEventArgs(info, e.Node.Tag));
        }

        private void Tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a leaf in a browser shown modally closes on a double click; AfterSelect has
            // already stored its resource. Setting DialogResult closes the modal form.
            if (NodeResource(e.Node) == null || !this.Modal)
                return;
            this.DialogResult = DialogResult.OK;
        }
    }
}
