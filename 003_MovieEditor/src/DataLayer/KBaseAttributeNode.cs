using System;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 定义属性列表两类基本属性行的数据类 
    /// </summary>
    public class KAttribute
    {
        private EnumValueType m_eValType;
        private object m_objValue;
        private object m_objUserData;
        private object m_objEditorInfo;

        private string m_strName = "unnamed";
        private string m_strCategory = string.Empty;
        private string m_strDesc = string.Empty;
        private string m_strTips = string.Empty;

        private bool m_bEditable = true;
        private bool m_bVisible = true;
        public KAttribute(EnumValueType eType, object objVal)
        {
            SetData(eType, objVal);
        }
        public void SetData(EnumValueType eType, object objVal)
        {
            m_eValType = eType;
            m_objValue = objVal;
        }
        public EnumValueType DataType
        {
            get { return m_eValType; }
        }
        public object Data
        {
            get { return m_objValue; }
        }
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public string Category
        {
            get { return m_strCategory;}
            set { m_strCategory = value; }
        }
        public string Describe
        {
            get { return m_strDesc; }
            set { m_strDesc = value; }
        }
        public bool Editable
        {
            get { return m_bEditable; }
            set { m_bEditable = value; }
        }
        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }
        public object UserData
        {
            get { return m_objUserData; }
            set { m_objUserData = value; }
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
    public class KBaseAttributeNode
    {
        /// <summary>
        /// Written only through AddChild or RemoveChild; the Parent setter does not assign it
        /// directly.
        /// </summary>
        KBaseAttributeNode m_parentNode;
        KAttribute m_attrData;
        List<KBaseAttributeNode> m_listChildNode = new List<KBaseAttributeNode>();

        /// <summary>
        /// A null parent leaves the node detached; otherwise the node links itself in as that
        /// parent's last child.
        /// </summary>
        public KBaseAttributeNode(KBaseAttributeNode parent)
        {
            Parent = parent;
        }
        public KAttribute Data
        {
            get { return m_attrData; }
            set { m_attrData = value; }
        }

        public KBaseAttributeNode Parent
        {
            get { return m_parentNode; }
            // Setting null does nothing: it does not detach the node from its current parent. Use
            // RemoveChild to detach.
            set { if (value != null)
                {
                    value.AddChild(this);
                }
            }
        }
        public List<KBaseAttributeNode> ChildList
        {
            get { return m_listChildNode; }
        }

        public KBaseAttributeNode GetChild(int nIndex)
        {
            return m_listChildNode[nIndex];
        }

        public void AddChild(KBaseAttributeNode childNode)
        {
            if (childNode == null)
                return;
            // Only a match at index 0 or later would be a real duplicate, but this checks > 0, so
            // a child already at index 0 passes this test.
            if (m_listChildNode.IndexOf(childNode) > 0)
                return;
            // Detaching from the old parent first keeps each node in at most one ChildList.
            if (childNode.Parent != null)
            {
                //先清除原来上级
                childNode.Parent.RemoveChild(childNode);
            }
            m_listChildNode.Add(childNode);
            // Set after the add so the back link matches the list the node was just added to.
            childNode.m_parentNode = this;
        }
        public void RemoveChild(KBaseAttributeNode childNode)
        {
            // A node that is not a child here is ignored, which leaves its parent link untouched.
            if (m_listChildNode.IndexOf(childNode) < 0)
                return;
            childNode.m_parentNode = null;
            m_listChildNode.Remove(childNode);
        }
    }
}
