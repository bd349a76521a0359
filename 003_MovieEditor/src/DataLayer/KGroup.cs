/*
 * Holds a group's ID and name, both fixed at construction, plus a list of element IDs. AddElement
 * keeps that list free of duplicates, but ListElement hands out the list itself, so callers that
 * add to it directly bypass the check.
 */
using System.Collections.Generic;


namespace MovieEditor.DataLayer
{
    public class KGroup
    {
        private uint m_uID;
        public List<uint> ListElement
        {
            get
            {
                return m_listElement;
            }
        }

        private string m_strName;

        public string Name
        {
            get
            {
                return m_strName;
            }
        }
        public uint ID
        {
            get
            {
                return m_uID;
            }
        }

        private List<uint> m_listElement = new List<uint>();

        public KGroup(uint uId, string strName)
        {
            m_uID = uId;
            m_strName = strName;
        }

        public void AddElement(uint elementId)
        {
            if (!m_listElement.Contains(elementId))
            {
                m_listElement.Add(elementId);
            }
        }

        /// <summary>
        /// Removes the ID if it is present; an absent ID changes nothing.
        /// </summary>
        public void RemoveElement(uint elementId)
        {
            m_listElement.Remove(elementId);
        }
    }
}
