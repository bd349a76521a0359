using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Keeps element groups keyed by id; an element is meant to sit in at most one group, which
    /// AddElementToGroup enforces by moving it.
    /// </summary>
    public class KGroupManager
    {
        private uint m_uCurGroupId;
        private Dictionary<uint, KGroup> m_mapElementGroup = new Dictionary<uint, KGroup>();
        private uint m_uDefaultId;

        /// <summary>
        /// Ids come from a running counter starting at 0 and are never reused after RemoveGroup, so
        /// names stay unique while the counter lasts.
        /// </summary>
        private uint GetGroupId()
        {   
            return m_uCurGroupId++;
        }
        public uint DefaultGroup
        {
            get { return m_uDefaultId; }
            set { m_uDefaultId = value; }
        }
        /// <summary>
        /// Returns the group's own list, not a copy, so callers that change it change the group; an
        /// unknown id gives null.
        /// </summary>
        public List<uint> GetGroupElements(uint uGroupId)
        {
            if (m_mapElementGroup.ContainsKey(uGroupId))
            {
                return m_mapElementGroup[uGroupId].ListElement;
            }
            return null;
        }

        public uint CreateGroup(List<uint> listElements)
        {
            uint uGroupId = GetGroupId();
            // "D3" pads to three digits, so id 7 becomes "Group007"; ids of 1000 and up just grow
            // longer.
            string strName = "Group" + uGroupId.ToString("D3");

            KGroup grp = new KGroup(uGroupId, strName);

            foreach (uint uElementId in listElements)
            {
                grp.AddElement(uElementId);
            }
            m_mapElementGroup.Add(uGroupId, grp);

            return uGroupId;
        }

        public uint CreateGroup()
        {
            uint uGroupId = GetGroupId();
            string strName = "Group" + uGroupId.ToString("D3");

            KGroup grp = new KGroup(uGroupId, strName);

            m_mapElementGroup.Add(uGroupId, grp);

            return uGroupId;
        }

        public void RemoveGroup(uint uGroupId)
        {
            m_mapElementGroup.Remove(uGroupId);
        }

        /// <summary>
        /// Does nothing if the target group does not exist; otherwise the element is first taken
        /// out of whatever group held it.
        /// </summary>
        public void AddElementToGroup(uint uElementId, uint uGroupId)
        {
            if (m_mapElementGroup.ContainsKey(uGroupId))
            {
                uint uOldGroupId = GetGroupbyElementId(uElementId);
                if (uOldGroupId != uint.MaxValue)
                {
                    m_mapElementGroup[uOldGroupId].RemoveElement(uElementId);
                }
                m_mapElementGroup[uGroupId].AddElement(uElementId);
            }
        }

        public void RemoveElementToGroup(uint uElementId, uint uGroupId)
        {
            if (m_mapElementGroup.ContainsKey(uGroupId))
            {
                m_mapElementGroup[uGroupId].RemoveElement(uElementId);
            }
        }

        /// <summary>
        /// Scans every group in turn and returns uint.MaxValue when no group holds the element, so
        /// that value works as "none".
        /// </summary>
        public uint GetGroupbyElementId(uint uElementId)
        {
            uint uGroupId = uint.MaxValue;
            foreach (KGroup grp in m_mapElementGroup.Values)
            {
                if (grp.ListElement.Contains(uElementId))
                {
                    uGroupId = grp.ID;
                    break;                    
                }
            }
            return uGroupId;
        }

    }
}
