/*
 * Gives an attribute node its payload and its links to one parent and an ordered list of children,
 * forming a tree.
 */
using System;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    public partial class KBaseAttributeNode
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
        /// <summary>
        /// The setter never writes m_parentNode itself but passes the link to value.AddChild. A
        /// null value is ignored, so assigning null does not detach the node.
        /// </summary>
        public KBaseAttributeNode Parent
        {
            get { return m_parentNode; }
            set { if (value != null) value.AddChild(this); }
        }

        // 子坐标
        List<KBaseAttributeNode> m_listChildNode = new List<KBaseAttributeNode>(); // 子节点链表

        public List<KBaseAttributeNode> ChildList { get { return m_listChildNode; } }

        public KBaseAttributeNode GetChild(int nIndex) { return m_listChildNode[nIndex]; }

    }
}
