// Stand-in for the map editor host's resource browser controls (ResourceControls): what the plug-ins 016 and 018 call.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ResourcePack;

namespace ResourceControls
{
    /// <summary>Kinds of resource a ResourceView can be told to list (its EnableResource flags).</summary>
    public enum ResourceTypes
    {
        Library,
        Prefab,
        Raw,
        Other,
        Mesh,
        Material,
        Skeleton,
        Count,
    }

    public class ResourceSelectEventArgs : EventArgs
    {
        private object m_Value;
        public ResourceSelectEventArgs(object value) { m_Value = value; }
        /// <summary>The chosen resource (a KResourceInfo), or null.</summary>
        public object Value { get { return m_Value; } }
    }

    public delegate void ResouceSelectEvent(object sender, ResourceSelectEventArgs e);
    public delegate void PreViewButtonClickEvent(object sender, ResourceSelectEventArgs e);

    /// <summary>
    /// A tree of resource packs. Choosing a node that stands for a resource raises SelectEvent; the
    /// preview button raises PreViewClickEvent for the chosen resource.
    /// </summary>
    public class ResourceView : UserControl
    {
        private string m_strStartupPath;
        private string m_strRootDir;
        private List<KResourcePack> m_Packs = new List<KResourcePack>();
        private TreeView m_Tree = new TreeView();
        private Button m_PreviewButton = new Button();

        public bool[] EnableResource = new bool[(int)ResourceTypes.Count];
        public event ResouceSelectEvent SelectEvent;
        public event PreViewButtonClickEvent PreViewClickEvent;

        public ResourceView(string strStartupPath, string strRootDir)
        {
            m_strStartupPath = strStartupPath;
            m_strRootDir = strRootDir;
            m_Tree.Dock = DockStyle.Fill;
            m_Tree.HideSelection = false;
            m_Tree.AfterSelect += new TreeViewEventHandler(Tree_AfterSelect);
            m_PreviewButton.Dock = DockStyle.Bottom;
            m_PreviewButton.Text = "预览";
            m_PreviewButton.Click += new EventHandler(PreviewButton_Click);
            this.Controls.Add(m_Tree);
            this.Controls.Add(m_PreviewButton);
        }

        public void AddPack(KResourcePack pack)
        {
            if (pack != null)
                m_Packs.Add(pack);
        }

        /// <summary>Builds the tree from the packs added.</summary>
        public void Init()
        {
            m_Tree.Nodes.Clear();
            foreach (KResourcePack pack in m_Packs)
            {
                TreeNode node = MakeNode(pack);
                if (node != null)
                    m_Tree.Nodes.Add(node);
            }
            m_Tree.ExpandAll();
        }

        private TreeNode MakeNode(KResourcePack pack)
        {
            KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
            if (!pack.IsHaveSub() && info != null && !EnableResource[(int)KindOf(pack.ResourceType)])
                return null;
            TreeNode node = new TreeNode(pack.PackName);
            node.Tag = pack;
            foreach (KResourcePack sub in pack.Nodes.Values)
            {
                TreeNode subNode = MakeNode(sub);
                if (subNode != null)
                    node.Nodes.Add(subNode);
            }
            return node;
        }

        private static ResourceTypes KindOf(ResourceType type)
        {
            switch (type)
            {
                case ResourceType.ERT_Folder: return ResourceTypes.Library;
                case ResourceType.ERT_MESH: case ResourceType.ERT_MDL: return ResourceTypes.Mesh;
                case ResourceType.ERT_MTL: return ResourceTypes.Material;
                case ResourceType.ERT_ANI: case ResourceType.ERT_TANI: return ResourceTypes.Skeleton;
                case ResourceType.ERT_Inspack: case ResourceType.ERT_JsonIns: case ResourceType.ERT_SceneNode: return ResourceTypes.Prefab;
                case ResourceType.ERT_TEXTURE: return ResourceTypes.Raw;
                default: return ResourceTypes.Other;
            }
        }

        /// <summary>The resource of the chosen node, or null.</summary>
        private KResourceInfo SelectedResource()
        {
            if (m_Tree.SelectedNode == null)
                return null;
            KResourcePack pack = (KResourcePack)m_Tree.SelectedNode.Tag;
            return ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
        }

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            KResourceInfo info = SelectedResource();
            if (info != null && SelectEvent != null)
                SelectEvent(this, new ResourceSelectEventArgs(info));
        }

        private void PreviewButton_Click(object sender, EventArgs e)
        {
            if (PreViewClickEvent != null)
                PreViewClickEvent(this, new ResourceSelectEventArgs(SelectedResource()));
        }
    }
}
