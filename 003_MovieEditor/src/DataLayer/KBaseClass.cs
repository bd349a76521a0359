using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Base property bag for editor items: an ordered list of typed values where lookups return the
    /// first match for a property type.
    /// </summary>
    public class KBaseClass
    {
        protected EnumInstanceType   m_InstanceType;
        protected int                m_nPropertyTemplateID;
        protected uint               m_ID;
        /// <summary>
        /// May hold several entries with the same type, because AddKValue does not check for
        /// duplicates; the indexer only sees the first.
        /// </summary>
        protected List<KValue> m_listValue = new List<KValue>();
        protected string m_Name = string.Empty;

        public EnumInstanceType InstanceType
        {
            get { return m_InstanceType; }
        }
        public int PropertyTemplateID
        {
            get{return m_nPropertyTemplateID;}
        }
        public uint ID
        {
            get{return m_ID;}
        }
        public string Name
        {
            get 
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        /// <summary>
        /// Falls back to Name when no EPT_TEXT value exists or its value is null. A non-string
        /// value there throws InvalidCastException.
        /// </summary>
        public string Text
        {
            get 
            {
                object obj =  this[EnumPropertyType.EPT_TEXT];
                if (obj != null)
                    return (string)obj;
                else
                    return Name;
            }
        }
        /// <summary>
        /// Always appends, even if a value of this type already exists, so a later indexer read
        /// still returns the older value.
        /// </summary>
        public KValue AddKValue(EnumPropertyType eType,object value)
        {
            KValue val = new KValue(eType, value);
            m_listValue.Add(val) ;
            return val;
        }

        /// <summary>
        /// Removes every entry of this type, not just the first.
        /// </summary>
        public void RemoveKValue(EnumPropertyType eType)
        {
            m_listValue.RemoveAll((x)=>{return x.Type == eType;});
        }

        /// <summary>
        /// Read returns null both when the type is absent and when its stored value is null.
        /// </summary>
        public object this[EnumPropertyType eType]
        {
            get 
            {
                foreach (KValue val in m_listValue)
                {
                    if(val.Type == eType)
                        return val.Value;
                }
                
                return null;
            }

            // The setter only replaces an existing entry. It never adds, so setting a type that
            // was never added is silently dropped, yet AfterValueChange still runs.
            set
            {
                for (int i = 0; i < m_listValue.Count; i++)
                {
                    if (m_listValue[i].Type == eType)
                    {
                        // Replaced with a new KValue instead of changed in place, which keeps the
                        // list position and so the first-match order.
                        m_listValue[i] = new KValue(eType, value);
                        break;
                    }
                }
                // Called whether or not a matching entry was found.
                AfterValueChange(eType);
            }
        }

        /// <summary>
        /// Hook for subclasses; it runs after every indexer write.
        /// </summary>
        public virtual void AfterValueChange(EnumPropertyType eType)
        {

        }
        /// <summary>
        /// Returns a copy of the list, so changing the array does not change the bag.
        /// </summary>
        public KValue[] Values
        {
            get { return m_listValue.ToArray(); }
        }
    }
}
