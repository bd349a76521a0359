/*
 * Builds a property-grid object tree from a tree of attribute nodes. Attach turns each leaf into a
 * CustomProperty on this object, and each node with children into a nested CustomClassAttribute
 * shown through an EVT_BINDCHILD property. Each property's Tag keeps its source attribute node, so
 * UpdateAttributeValue and UpdateAttreibuteVisible can later copy values and visibility back from
 * the data, down the whole tree. A map from leaf property to node lets FindAttributeFromProperty
 * search this level and then each child. Detach empties the children, map and property list
 * recursively, so Attach can be run again on a new data node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;

using MovieEditor.DataLayer;
using MovieEditor.Property;


namespace MovieEditor
{
    public class CustomClassAttribute : CustomClass, ICustomTypeDescriptor
    {
        /// <summary>
        /// Set only by AddChild and RemoveChild; the Parent setter goes through them so the child
        /// list and this link change together.
        /// </summary>
        protected CustomClassAttribute m_parentNode = null;
        protected System.Collections.Generic.List<CustomClassAttribute> m_listChildNode = new List<CustomClassAttribute>();
        /// <summary>
        /// Maps each leaf CustomProperty made by BindAttribute to its KBaseAttributeNode; branch
        /// properties are not entered here and are reached through their Tag instead.
        /// </summary>
        protected System.Collections.Hashtable m_hashProperty2Attribute = new System.Collections.Hashtable();

        public CustomClassAttribute Parent
        {
            get
            {
                return m_parentNode;
            }
            // Assigning a parent registers this node in that parent's child list; assigning null
            // takes it out of its current parent's list.
            set
            {
                if (value != null)
                {
                    value.AddChild(this);
                }
                else
                {
                    if (m_parentNode != null)
                        m_parentNode.RemoveChild(this);
                }
            }
        }

        public System.Collections.Generic.List<CustomClassAttribute> ChildList
        {

            get
            {
                return m_listChildNode;
            }
        }
        public CustomClassAttribute():base()
        {
            
        }

        /// <summary>
        /// Walks only the direct children of dataNode: a child with its own children becomes a
        /// nested object, any other becomes a property here. Deeper levels are reached because
        /// BindAttributeBranch calls Attach on the nested object.
        /// </summary>
        public void Attach(KBaseAttributeNode dataNode)
        {

            foreach (KBaseAttributeNode nodeChild in dataNode.ChildList)
            {
                if (nodeChild.ChildList != null && nodeChild.ChildList.Count > 0)
                {
                    BindAttributeBranch(nodeChild);
                }
                else
                {
                    BindAttribute(nodeChild, this);
                }
            }
        }

        /// <summary>
        /// Children are detached before the list is cleared so the whole subtree drops its
        /// properties and maps; this node's own parent link is left as it is.
        /// </summary>
        public void Detach()
        {
            foreach (CustomClassAttribute childNode in m_listChildNode)
            {
                childNode.Detach();
            }

            m_listChildNode.Clear();

            m_hashProperty2Attribute.Clear();

            List.Clear();
        }

        /// <summary>
        /// Before linking, childNode is taken out of its former parent's list, so it is not left
        /// listed under the old parent.
        /// </summary>
        public void AddChild(CustomClassAttribute childNode)
        {
            if (m_listChildNode.IndexOf(childNode) > 0)
                return;

            if (childNode.Parent != null)
                childNode.Parent.RemoveChild(childNode);

            m_listChildNode.Add(childNode);

            childNode.m_parentNode = this;
        }

        /// <summary>
        /// Returns at once if childNode is not listed here, so a second call for the same child
        /// changes nothing.
        /// </summary>
        public void RemoveChild(CustomClassAttribute childNode)
        {
            if (m_listChildNode.IndexOf(childNode) < 0)
                return;

            m_listChildNode.Remove(childNode);

            childNode.m_parentNode = null;

        }

        /// <summary>
        /// Hands the same event table to SetEvents on this object and then on every nested object,
        /// depth first.
        /// </summary>
        public  void AttachCustomEvent(System.Collections.Hashtable	hashEventTab)
        {
            SetEvents(hashEventTab);

            foreach (CustomClassAttribute childNode in m_listChildNode)
            {
                childNode.AttachCustomEvent(hashEventTab);
            }

        }

        public void DetachCustomEvent()
        {
            foreach (CustomClassAttribute childNode in m_listChildNode)
            {
               
            }

        }

        /*
         *  通过属性项发现对应属性项的 Attribute 信息存储
         */ 
        public KAttribute FindAttributeFromProperty(CustomProperty prop)
        {
            KBaseAttributeNode dataNode = FindAttributeNodeFromProperty(prop);
            if (dataNode != null)
                return dataNode.Data;
            return null;
        }

        /// <summary>
        /// Looks in this object's map first, then asks each child in order and returns the first
        /// match; returns null when no level holds prop.
        /// </summary>
        public KBaseAttributeNode FindAttributeNodeFromProperty(CustomProperty prop)
        {
            if (m_hashProperty2Attribute.Contains(prop))
                return m_hashProperty2Attribute[prop] as KBaseAttributeNode;

            foreach (CustomClassAttribute itemNode in m_listChildNode)
            {
                KBaseAttributeNode dataNode = itemNode.FindAttributeNodeFromProperty(prop);
                if (dataNode != null)
                    return dataNode;
            }

            return null;
        }

        /// <summary>
        /// Copies each property's value from the Data of the attribute in its Tag, skipping
        /// nested-object properties whose value is the child object itself, then recurses into the
        /// children. Always returns true.
        /// </summary>
        public bool UpdateAttributeValue()
        {

            foreach (CustomProperty prop in List)
            {
                if (prop.ValueType == enumValueType.EVT_BINDCHILD) continue;

                KBaseAttributeNode nodeAttr = prop.Tag as KBaseAttributeNode;

                if (nodeAttr != null && nodeAttr.Data != null)
                    prop.Value = nodeAttr.Data.Data;
            }

            foreach (CustomClassAttribute childnode in ChildList)
            {
                childnode.UpdateAttributeValue();
            }
            return true;
        }

        /// <summary>
        /// Unlike the value refresh, nested-object properties are included here, so a whole branch
        /// follows its attribute's Visible flag.
        /// </summary>
        public bool UpdateAttreibuteVisible()
        {

            foreach (CustomProperty prop in List)
            {

                KBaseAttributeNode nodeAttr = prop.Tag as KBaseAttributeNode;

                if (nodeAttr != null && nodeAttr.Data != null)
                    prop.Visible = nodeAttr.Data.Visible;
            }

            foreach (CustomClassAttribute childnode in ChildList)
            {
                childnode.UpdateAttreibuteVisible();
            }

            return true;
        }

        /// <summary>
        /// Leaf binding: read-only is the inverse of Editable, and the property goes into both the
        /// base list and the map.
        /// </summary>
        private void BindAttribute(KBaseAttributeNode attrNode, CustomClassAttribute parent)
        {
            KAttribute attribute = attrNode.Data;

            if (attribute == null)
                return;

            CustomProperty prop = new CustomProperty(parent, attribute.Name,
                attribute.Data, !attribute.Editable, attribute.Visible,
                TranslateValueType2PropertyType(attribute.DataType), attribute.Describe);
            prop.Tag = attrNode;
            // String arrays get a combo box only when ExternInfoComboBox has both key and value
            // arrays; the current data is applied after the choice list is set.
            if (attribute.DataType == EnumValueType.EVT_StringArr)
            {
                ExternInfoComboBox extInfo = attribute.ExternInfo as ExternInfoComboBox;
                if (extInfo != null && extInfo.strKeyArr != null && extInfo.objValueArr != null)
                {
                    string comboBoxString = TranslateStringArr2ComboBoxString(extInfo.strKeyArr, extInfo.objValueArr);
                    prop.SetValues(comboBoxString);
                    prop.SetValue(attribute.Data);
                }
            }
            else if (attribute.DataType == EnumValueType.EVT_Float)
            {
                // Float attributes may carry slider settings, which are passed to the property
                // editor.
                ExternInfoSlider extInfoSlider = attribute.ExternInfo as ExternInfoSlider;
                if (extInfoSlider != null)
                {
                    prop.EditorExternInfo = extInfoSlider;
                }
            }

            base.Add(prop);

            // Hashtable.Add throws on a duplicate key, but each call creates a new property
            // object, so the key is always new here.
            m_hashProperty2Attribute.Add(prop, attrNode);
        }

        /*
         * 属性节点有子节点
         */
        private void BindAttributeBranch(KBaseAttributeNode attrNode)
        {
            // The branch property is read-only and its value is the nested object, so the grid
            // shows the child attributes under it.
            KAttribute attribute = attrNode.Data;
            CustomClassAttribute classPropSub = new CustomClassAttribute();
            // Pass this class by Object type
            CustomProperty prop = new CustomProperty(this, attribute.Name,
                classPropSub , true, attribute.Visible,
                enumValueType.EVT_BINDCHILD, attribute.Describe);
            prop.Tag = attrNode;

            // Linked as a child before being filled, so value, visibility and lookup walks from
            // this object reach it.
            classPropSub.Parent = this;

            base.Add(prop);

            classPropSub.Attach(attrNode);
        }


        /// <summary>
        /// Dword and Float both map to the float editor; any type without a case here falls back to
        /// EVT_STRING.
        /// </summary>
        private enumValueType TranslateValueType2PropertyType(EnumValueType eType)
        {
            switch (eType)
            {
                case EnumValueType.EVT_Dword:
                    return enumValueType.EVT_FLOAT;
                case EnumValueType.EVT_Float:
                    return enumValueType.EVT_FLOAT;
                case EnumValueType.EVT_Bool:
                    return enumValueType.EVT_BOOL;
                case EnumValueType.EVT_StringArr:
                    return enumValueType.EVT_COMBOBOX;
                case EnumValueType.EVT_Color:
                    return enumValueType.EVT_COLOR;
            }

            return enumValueType.EVT_STRING;
        }

        /// <summary>
        /// Builds one "key,value" line per key, each ending in CRLF; e.g. keys {A,B} with values
        /// {1,2} give "A,1\r\nB,2\r\nB". If there are more keys than values, the result is empty;
        /// extra values are ignored.
        /// </summary>
        private string TranslateStringArr2ComboBoxString(string[] strKeyArr, object[] objValueArr)
        {
            string strRet = string.Empty;

            if (strKeyArr.Length > objValueArr.Length)
                return strRet;

            for (int i = 0; i < strKeyArr.Length; i++)
                strRet += strKeyArr[i] + "," + objValueArr[i].ToString() + "\r\n";

            return strRet;
        }



    }

}
