/*
 * Stores an object's properties as a list of KValue entries, one per property type, which are read
 * and written by type through the indexer and removed with RemoveKValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace MovieEditor.DataLayer
{
    public partial class KBaseClass
    {


        public void RemoveKValue(EnumPropertyType eType)
        {
            // Removes every entry of that type, not only the first.
            m_listValue.RemoveAll((x)=>{return x.Type == eType;});
        }

        public object this[EnumPropertyType eType]
        {
            get 
            {
                // The getter returns the first matching entry's value, or null when no entry has
                // that type.
                foreach (KValue val in m_listValue)
                {
                    if(val.Type == eType)
                        return val.Value;
                }
                
                return null;
            }

            set
            {
                // Only an existing entry is replaced; with no match the list is left unchanged,
                // yet AfterValueChange still runs either way.
                for (int i = 0; i < m_listValue.Count; i++)
                {
                    if (m_listValue[i].Type == eType)
                    {
                        m_listValue[i] = new KValue(eType, value);
                        break;
                    }
                }
                AfterValueChange(eType);
            }
        }

    }
}
