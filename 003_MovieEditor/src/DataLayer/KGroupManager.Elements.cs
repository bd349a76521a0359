/*
 * Tracks which group each element belongs to, keeping KGroup objects in a dictionary keyed by
 * group id. An element's group is found by scanning every group's element list, with
 * UInt32.MaxValue meaning no group. Moving an element first takes it out of the group found
 * holding it, and calls naming an unknown group id change nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 数据管理类，管理分组数据
    /// </summary>
    public partial class KGroupManager
    {
        private Dictionary<uint, KGroup> m_mapElementGroup = new Dictionary<uint, KGroup>();
        private uint m_uCurGroupId = 0;
        private uint m_uDefaultId = 0;
        private uint GetGroupId()
        {
            // Post-increment, so the first call returns 0, the next 1, and so on.
            return m_uCurGroupId++;
        }

        public uint DefaultGroup
        {
            get { return m_uDefaultId; }
            set { m_uDefaultId = value; }
        }

        public List<uint> GetGroupElements(uint uGroupId)
        {
            if (m_mapElementGroup.ContainsKey(uGroupId))
            {
                return m_mapElementGroup[uGroupId].ListElement;
            }
            return null;
        }


        public void RemoveGroup(uint uGroupId)
        {
            m_mapElementGroup.Remove(uGroupId);
        }

        public void AddElementToGroup(uint uElementId, uint uGroupId)
        {
            if (m_mapElementGroup.ContainsKey(uGroupId))
            {
                // Looked up before adding, so an element moved from group 3 to group 5 leaves
                // group 3.
                uint uOldGroupId = GetGroupbyElementId(uElementId);
                if (uOldGroupId != UInt32.MaxValue)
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
        public uint GetGroupbyElementId(uint uElementId)
        {
            // Kept when no group lists the element; AddElementToGroup checks for it.
            uint uGroupId = UInt32.MaxValue;
            foreach(KGroup kGroup in m_mapElementGroup.Values)
            {
                if (kGroup.ListElement.Contains(uElementId))
                {
                    uGroupId = kGroup.ID;
                    break;
                }
            }
            return uGroupId;
        }
    }
}
