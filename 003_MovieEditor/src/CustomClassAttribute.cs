/*
 * Builds a tree of property-grid classes from a tree of KBaseAttributeNode objects and keeps the
 * two linked. Attach turns each data node with children into a nested CustomClassAttribute, shown
 * as a read-only group property, and each other node into a leaf CustomProperty whose Tag points
 * back to its node. Afterwards the Update methods copy values and visibility from the nodes into
 * the properties, the Find methods map a property back to its node, and the event methods push one
 * event table through the whole subtree. Detach empties the tree from the bottom up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using MovieEditor.DataLayer;
using MovieEditor.Property;
using System.Drawing.Design;

namespace MovieEditor
{
    /// <summary>
    /// 属性树类
    /// </summary>
    public class CustomClassAttribute : CustomClass, ICustomTypeDescriptor
    {

        /// <summary>
        /// Back-reference to the owning class; it is written by AddChild and RemoveChild, not by
        /// the Parent setter itself.
        /// </summary>
        protected CustomClassAttribute m_parentNode = null;
        /// <summary>
        /// Nested classes created for branch nodes; the recursive lookup, refresh, event and Detach
        /// methods all walk this list.
        /// </summary>
        protected List<CustomClassAttribute> m_listChildNode = new List<CustomClassAttribute>();
        /// <summary>
        /// Maps each leaf CustomProperty made on this level to its data node; group properties made
        /// by BindAttributeBranch are not entered here.
        /// </summary>
        protected Hashtable m_hashProperty2Attribute = new Hashtable();


        public CustomClassAttribute()
        {

        }

        public CustomClassAttribute Parent
        {
            get
            {
                return m_parentNode;
            }
            set
            {
                // Assigning a parent goes through AddChild, which also unlinks the node from its
                // old parent; assigning null removes it from its current parent.
                if (value != null)
                {
                    value.AddChild(this);

                }
                else
                {
                    if (m_parentNode != null)
                    {
                        m_parentNode.RemoveChild(this);
                    }
                }
            }
        }

        public List<CustomClassAttribute> ChildList
        {
            get
            {
                return m_listChildNode;
            }
        }

        /// <summary>
        /// Any child node with a non-empty ChildList becomes a nested group, and the rest become
        /// leaf properties on this level; nodes with null Data are skipped in both cases.
        /// </summary>
        public void Attach(KBaseAttributeNode dataNode)
        {
            foreach (KBaseAttributeNode baseNode in dataNode.ChildList)
            {
                if (baseNode.ChildList != null && baseNode.ChildList.Count > 0)
                {
                    BindAttributeBranch(baseNode);
                    continue;
                }
                else
                {
                    BindAttribute(baseNode, this);
                }
            }
        }


        public void Detach()
        {
            // Children are cleared first, so the whole subtree is emptied before this level's
            // child list, property map and base property list.
            foreach (CustomClassAttribute child in m_listChildNode)
            {
                child.Detach();
            }
            m_listChildNode.Clear();
            m_hashProperty2Attribute.Clear();
            this.List.Clear();
        }




        public void AddChild(CustomClassAttribute childNode)
        {
            // Returns early if the node is already in the list, unless it sits at index 0.
            if (m_listChildNode.IndexOf(childNode) > 0)
            {
                return;
            }
            // The node is removed from any previous parent before being added here, so it ends up
            // in one child list.
            if (childNode.Parent != null)
            {
                childNode.Parent.RemoveChild(childNode);
            }

            m_listChildNode.Add(childNode);
            childNode.m_parentNode = this;
        }

        public void RemoveChild(CustomClassAttribute childNode)
        {
            // Unknown nodes are ignored; otherwise the link is cut on both sides.
            if (m_listChildNode.IndexOf(childNode) < 0)
            {
                return;
            }
            m_listChildNode.Remove(childNode);
            childNode.m_parentNode = null;
        }

        public void AttachCustomEvent(Hashtable hashEventTab)
        {
            // The same event table is applied to this class and then to every descendant.
            base.SetEvents(hashEventTab);
            foreach (CustomClassAttribute child in m_listChildNode)
            {
                child.AttachCustomEvent(hashEventTab);
            }
        }

        public void DetachCustomEvent(Hashtable hashEventTab)
        {
            base.CloseEvent(hashEventTab);
            foreach (CustomClassAttribute child in m_listChildNode)
            {
                child.DetachCustomEvent(hashEventTab);
            }
        }

        /// <summary>
        /// 从控件对象获取属性对象
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        public KAttribute FindAttributeFromProperty(CustomProperty prop)
        {
            KBaseAttributeNode node = FindAttributeNodeFromProperty(prop);
            if (node != null)
            {
                return node.Data;
            }

            return null;
        }

        /// <summary>
        /// 从控件对象获取属性节点
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        public KBaseAttributeNode FindAttributeNodeFromProperty(CustomProperty prop)
        {
            // Checks this level's map first, then searches the children depth-first; the first
            // match is returned and null if none is found, so group properties never resolve here.
            if(m_hashProperty2Attribute.Contains(prop))
            {
                return m_hashProperty2Attribute[prop] as KBaseAttributeNode;
            }
            foreach (CustomClassAttribute childNode in m_listChildNode)
            {
                KBaseAttributeNode node = childNode.FindAttributeNodeFromProperty(prop);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        public List<KBaseAttributeNode> GetAttributeNodes()
        {
            List<KBaseAttributeNode> nodes = new List<KBaseAttributeNode>();
            // Returns only this level's leaf nodes, not those of nested groups, and in the
            // Hashtable's undefined order.
            foreach (KBaseAttributeNode node in m_hashProperty2Attribute.Values)
            {
                nodes.Add(node);
            }
            
            return nodes;
        }


        public bool UpdateAttributeValue()
        {
            foreach (CustomProperty customProp in this.List)
            {
                //数值型
                if (customProp.ValueType != enumValueType.ValueType_ObjectCollection)
                {
                    KBaseAttributeNode node = customProp.Tag as KBaseAttributeNode;
                    if (node != null && node.Data != null)
                    {
                        customProp.Value = node.Data.Data;
                    }
                }
            }

            foreach (CustomClassAttribute customAttr in this.ChildList)
            {
                customAttr.UpdateAttributeValue();
            }

            return true;
        }

        public bool UpdateAttreibuteVisible()
        {
            // Unlike the value refresh, visibility is also copied for group properties, since they
            // carry their node in Tag as well.
            foreach (CustomProperty customProp in this.List)
            {
                KBaseAttributeNode node = customProp.Tag as KBaseAttributeNode;
                if (node != null && node.Data != null)
                {
                    customProp.Visible = node.Data.Visible;
                }

            }

            foreach (CustomClassAttribute customAttr in this.ChildList)
            {
                customAttr.UpdateAttreibuteVisible();
            }
            return true;
        }

        private void BindAttribute(KBaseAttributeNode attrNode, CustomClassAttribute parent)
        {
            KAttribute attr = attrNode.Data;
            if (attr == null) return;
            // The read-only flag is the inverse of Editable, and the grid type comes from
            // TranslateValueType2PropertyType.
            CustomProperty customProp = new CustomProperty(parent, attr.Name, attr.Data, !attr.Editable, attr.Visible,
                TranslateValueType2PropertyType(attr.DataType), attr.Category);
            customProp.Description = attr.Describe;
            // Tag is how UpdateAttributeValue and UpdateAttreibuteVisible find the data node
            // again.
            customProp.Tag = attrNode;

            //字符串下拉框
            if (EnumValueType.EVT_StringArr == attr.DataType)
            {
                EditorInfoComboBox editorInfo = attr.EditorInfo as EditorInfoComboBox;
                if (editorInfo != null && editorInfo.strKeyArr != null && editorInfo.objValueArr != null)
                {
                    //构造下拉框内容
                    string strComboBoxValues = TranslateStringArr2ComboBoxString(editorInfo.strKeyArr, editorInfo.objValueArr);

                    customProp.SetValues(strComboBoxValues);
                    // The current value is set after the option list has been given.
                    customProp.SetValue(attr.Data);
                }
            }
            else if (EnumValueType.EVT_Float == attr.DataType)  //滑动条
            {
                EditorInfoSlider editorInfo = attr.EditorInfo as EditorInfoSlider;
                if (editorInfo != null)
                {
                    customProp.EditorExternInfo = editorInfo;
                }
            }


            // The property is added to the base list and then mapped to its node for
            // FindAttributeNodeFromProperty.
            Add(customProp);

            m_hashProperty2Attribute.Add(customProp, attrNode);
        }

        private void BindAttributeBranch(KBaseAttributeNode attrNode)
        {
            KAttribute attr = attrNode.Data;
            // Nodes without data produce no group entry.
            if (attr == null) return;

            CustomClassAttribute newCustomClass = new CustomClassAttribute();
            // The group property is read-only, and its value is the new nested class that holds
            // the child attributes.
            CustomProperty customProp = new CustomProperty(this, attr.Name, newCustomClass, true, attr.Visible,
                enumValueType.ValueType_ObjectCollection, attr.Category);
            customProp.Description = attr.Describe;

            customProp.Tag = attrNode;

            // This puts the nested class into ChildList, so later recursive calls reach it.
            newCustomClass.Parent = this;

            this.Add(customProp);

            // The nested class fills itself from the branch's children and can create deeper
            // groups in turn.
            newCustomClass.Attach(attrNode);
           
        }

        private enumValueType TranslateValueType2PropertyType(EnumValueType eType)
        {
            switch (eType)
            {
                // Both Dword and Float are shown as Single; any type not listed falls back to
                // ValueType_Default.
                case EnumValueType.EVT_Dword:
                    return enumValueType.ValueType_Single;
                case EnumValueType.EVT_Float:
                    return enumValueType.ValueType_Single;
                case EnumValueType.EVT_Bool:
                    return enumValueType.ValueType_Boolean;
                case EnumValueType.EVT_StringArr:
                    return enumValueType.ValueType_EnumString;
                case EnumValueType.EVT_Color:
                    return enumValueType.ValueType_Color;
                default:
                    return enumValueType.ValueType_Default;
            }
        }

        private string TranslateStringArr2ComboBoxString(string[] strKeyArr, object[] objValueArr)
        {
            String strComboBoxValues = String.Empty;
            // If there are more keys than values the result is an empty string; extra values
            // beyond the keys are ignored.
            if (strKeyArr.Length > objValueArr.Length) // 枚举项内容横纵数量不匹配
            {
                return strComboBoxValues;
            }
            for (int i = 0; i < strKeyArr.Length; ++i)
            {
                // Each pair becomes one "key,value" line ending in CRLF.
                strComboBoxValues += strKeyArr[i] + "," + objValueArr[i].ToString() + "\r\n";
            }
            return strComboBoxValues;
        }

    }
}
