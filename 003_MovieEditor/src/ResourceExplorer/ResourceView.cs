using System;
using System.Windows.Forms;
using MovieEngineCLR;
using ResourcePack;

namespace MovieEditor.ResourceExplorer
{
    /// <summary>
    /// The resource panel: a tree of the root resource pack, showing the resources whose type is
    /// switched on in EnableResource (indexed by ResourceType). Picking a resource raises
    /// SelectEvent with its KResourceInfo.
    /// </summary>
    public class ResourceView : UserControl
    {
        public bool[] EnableResource = new bool[32];
        public event ResouceSelectEvent SelectEvent;

        private TreeView m_Tree = new TreeView();

        public ResourceView(KGEngineCLR engine, string strStartupPath, string strRootDir)
        {
            m_Tree.Dock = DockStyle.Fill;
            m_Tree.HideSelection = false;
            m_Tree.AfterSelect += new TreeViewEventHandler(Tree_AfterSelect);
            this.Controls.Add(m_Tree);
        }

        public void InitExplorer()
        {
            m_Tree.BeginUpdate();
            m_Tree.Nodes.Clear();
            KResourcePack root = ResourceHelper.Instance.RootResourcePack;
            if (root != null)
            {
                foreach (KResourcePack sub in root.Nodes.Values)
                {
                    TreeNode node = MakeNode(sub);
                    if (node != null)
                        m_Tree.Nodes.Add(node);
                }
            }
            m_Tree.EndUpdate();
        }

        /// <summary>
        /// Reads the packs again, e.g. after the user saved a resource of his own.
        /// </summary>
        public void ReFreshDIYSource()
        {
            InitExplorer();
        }

        /// <summary>
        /// Drops the listed packs before the panel closes.
        /// </summary>
        public void ReleaseScene()
        {
            m_Tree.Nodes.Clear();
        }

        private TreeNode MakeNode(KResourcePack pack)
        {
            TreeNode node = new TreeNode(pack.PackName);
            node.Tag = pack;
            if (pack.IsHaveSub())
            {
                foreach (KResourcePack sub in pack.Nodes.Values)
                {
                    TreeNode subNode = MakeNode(sub);
                    if (subNode != null)
                        node.Nodes.Add(subNode);
                }
                return node.Nodes.Count > 0 ? node : null;
            }

            KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
            int nType = info == null ? -1 : (int)info.ResourceType;
            if (nType < 0 || nType >= EnableResource.Length || !EnableResource[nType])
                return null;
            return node;
        }

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            KResourcePack pack = e.Node.Tag as KResourcePack;
            if (pack == null || pack.IsHaveSub())
                return;
            KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
            if (info != null && SelectEvent != null)
                SelectEvent(this, new ResourceSelectEventArgs(info, null));
        }
    }
}
