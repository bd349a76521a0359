/*
 * Named group holding a list of element IDs. AddElement keeps the list free of duplicates, and
 * RemoveElement drops an ID, doing nothing if the ID is absent.
 */
using System;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    public class KGroup
    {
        private uint m_uID;
        private string m_strName;

        private List<uint> m_listElement = new List<uint>();
        /// <summary>
        /// Returns the live list, so callers adding to it directly skip AddElement's duplicate
        /// check.
        /// </summary>
        public List<uint> ListElement
        {
            get { return m_listElement; ;}
        }

        public string Name
        {
            get { return m_strName; }
        }

        public uint ID
        {
            get { return m_uID; }
        }

        public KGroup(uint uId, string strName)
        {
            this.m_uID = uId;
            this.m_strName = strName;
        }

        public void AddElement(uint elementId)
        {
            bool contains = this.m_listElement.Contains(elementId);
            if (!contains)
            {
                this.m_listElement.Add(elementId);
            }
        }

        public void RemoveElement(uint elementId)
        {
            this.m_listElement.Remove(elementId);
        }
    }
}
