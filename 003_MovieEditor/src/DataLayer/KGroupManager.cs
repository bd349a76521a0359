/*
 * Creates named groups, optionally seeded with element ids, and registers each one in the
 * manager's group map under a fresh id taken from GetGroupId.
 */
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    public partial class KGroupManager
    {


        public uint CreateGroup(List<uint> listElements)
        {
            uint uGroupId = GetGroupId();
            // D3 pads the id to at least three digits: id 7 gives "Group007" and id 1234 gives
            // "Group1234".
            string strName = "Group" + uGroupId.ToString("D3");

            KGroup grp = new KGroup(uGroupId, strName);

            foreach (uint uElementId in listElements)
            {
                grp.AddElement(uElementId);
            }
            m_mapElementGroup.Add(uGroupId, grp);

            return uGroupId;
        }

        /// <summary>
        /// Works the same as the list overload, but the group starts with no elements.
        /// </summary>
        public uint CreateGroup()
        {
            uint uGroupId = GetGroupId();
            string strName = "Group" + uGroupId.ToString("D3");

            KGroup grp = new KGroup(uGroupId, strName);

            m_mapElementGroup.Add(uGroupId, grp);

            return uGroupId;
        }


    }
}
