using System;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Tree node for property-panel attributes. Ownership is kept consistent: a node sits in at
    /// most one parent's ChildList, and its Parent always points back to that parent.
    /// </summary>
    public class KBaseAttributeNode
    {
        public KBaseAttributeNode(KBaseAttributeNode parent)
        {
            Parent = parent;
        }

        // 数据
        KAttribute m_attrData;
        public KAttribute Data { get { return m_attrData; } set { m_attrData = value; } }

        // 父坐标
        KBaseAttributeNode m_parentNode;
        public KBaseAttributeNode Parent
        {
            get { return m_parentNode; }
            // Setting null is ignored, so a node cannot be detached by assigning Parent; use
            // RemoveChild instead. A non-null value goes through AddChild, which also unlinks the
            // node from its previous parent.
            set { if (value != null) value.AddChild(this); }
        }

        // 子坐标
        List<KBaseAttributeNode> m_listChildNode = new List<KBaseAttributeNode>(); // 子节点链表

        public List<KBaseAttributeNode> ChildList { get { return m_listChildNode; } }

        public KBaseAttributeNode GetChild(int nIndex) { return m_listChildNode[nIndex]; }

        public void AddChild(KBaseAttributeNode childNode)
        {
            if (childNode == null)
                return;

            // The check is "> 0", so a child already at index 0 passes this test, is removed below
            // and is then re-added at the end of the list.
            if (m_listChildNode.IndexOf(childNode) > 0)
                return;

            // Unlinks the child from its old parent first, so it never appears in two child lists
            // at once.
            if (childNode.Parent != null)
            {
                childNode.Parent.RemoveChild(childNode);
            }

            m_listChildNode.Add(childNode);
            childNode.m_parentNode = this;
        }

        public void RemoveChild(KBaseAttributeNode childNode)
        {
            if (m_listChildNode.IndexOf(childNode) < 0)
                return;

            childNode.m_parentNode = null;
            m_listChildNode.Remove(childNode);
        }
    }
}
