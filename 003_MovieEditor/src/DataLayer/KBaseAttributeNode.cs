/*
 * Holds the data for one row of a property list (KAttribute) and the parent and child links of the
 * tree that arranges such rows (KBaseAttributeNode). AddChild and RemoveChild keep a node's
 * m_parentNode and its parent's m_listChildNode in step, so a node sits under only one parent at a
 * time.
 */
using System;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 定义属性列表两类基本属性行的数据类 
    /// </summary>
    public partial class KAttribute
    {
        /// <summary>
        /// The value's type tag and the value are stored side by side, with the value held as
        /// object.
        /// </summary>
        private EnumValueType m_eValType;
        private object m_objValue;

        private object m_objEditorInfo;

        /// <summary>
        /// A new row is named "unnamed", has an empty category, description and tips, and is
        /// editable and visible until these are set.
        /// </summary>
        private string m_strName = "unnamed";
        private string m_strCategory = string.Empty;
        private string m_strDesc = string.Empty;
        private string m_strTips = string.Empty;

        private bool m_bEditable = true;
        private bool m_bVisible = true;

        public string Category
        {
            get { return m_strCategory;}
            set { m_strCategory = value; }
        }

        public object EditorInfo
        {
            get { return m_objEditorInfo; }
            set { m_objEditorInfo = value; }
        }
    }
    /// <summary>
    /// 定义属性列表的基本树节点类
    /// 基本类型、定义类型SetCategory、定义类型SetCategoryItem、自定义类型
    /// </summary>
    public partial class KBaseAttributeNode
    {


        public void AddChild(KBaseAttributeNode childNode)
        {
            if (childNode == null)
                return;
            if (m_listChildNode.IndexOf(childNode) > 0)
                return;
            // Detaching from the old parent first keeps the node out of two child lists at once.
            if (childNode.Parent != null)
            {
                //先清除原来上级
                childNode.Parent.RemoveChild(childNode);
            }
            m_listChildNode.Add(childNode);
            // The back-link is set after the list add, so Parent always names the list that now
            // holds the node.
            childNode.m_parentNode = this;
        }
        public void RemoveChild(KBaseAttributeNode childNode)
        {
            if (m_listChildNode.IndexOf(childNode) < 0)
                return;
            // Clearing the back-link leaves the node parentless, so a later AddChild on another
            // node skips the detach step.
            childNode.m_parentNode = null;
            m_listChildNode.Remove(childNode);
        }
    }
}
