/*
 * Holds an element's identity (instance type, template ID, ID, name) and its list of typed KValue
 * entries, with a display text that falls back to the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using MovieEngineCLR;

namespace MovieEditor.DataLayer
{
    public partial class KBaseClass
    {
        /// <summary>
        /// Appends without checking for an existing entry of the same type, so repeated calls add
        /// duplicates; the new entry is returned for the caller to use.
        /// </summary>
        public KValue AddKValue(EnumPropertyType eType,object value)
        {
            KValue pValue = new KValue(eType, value);
            m_listValue.Add(pValue);
            return pValue;
        }


        /// <summary>
        /// An empty hook that subclasses can override to react when a property of the given type
        /// changes.
        /// </summary>
        public virtual void AfterValueChange(EnumPropertyType eType)
        {
            
        }

    #region attribute
        public EnumInstanceType InstanceType
        {
            get { return m_InstanceType; }
        }
        public int PropertyTemplateID
        {
            get { return m_nPropertyTemplateID; }
        }

        public uint ID
        {
            get { return m_ID; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Text
        {
            get 
            {
                // Reads EPT_TEXT through the class indexer; a non-null value is cast to string,
                // and otherwise Name is returned.
                object pTextValue = this[EnumPropertyType.EPT_TEXT];
                if (pTextValue != null)
                    return (string)pTextValue;
                else
                    return Name;
            }
        }
        /// <summary>
        /// ToArray builds a new array on each read, so adding to or removing from it leaves
        /// m_listValue unchanged.
        /// </summary>
        public KValue[] Values { get { return m_listValue.ToArray(); } }

        protected EnumInstanceType m_InstanceType;
        protected int m_nPropertyTemplateID;
        protected uint m_ID;
        protected string m_Name = string.Empty;
        protected List<KValue> m_listValue = new List<KValue>();
        #endregion
    }
}
