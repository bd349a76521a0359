/*
 * Mutable records for packing links: an object pack pairs a parent and a child element ID, and an
 * action pack ties a segment's element ID to its parent segment's GUID and the GUIDs of the
 * segments derived from it.
 */
using System;
using System.Collections.Generic;
using MovieEditor.DataLayer;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 对象打包信息
    /// </summary>
    public class KObjecPackInfo
    {
        private uint m_ParentElementID;         //父对象的唯一ID
        private uint m_ChildElementID;          //子对象的唯一ID

        public uint ParentElementID             //父对象的唯一ID  
        {
            get { return m_ParentElementID; }
            set { m_ParentElementID = value; }
        }

        public uint ChildElementID             //子对象的唯一ID  
        {
            get { return m_ChildElementID; }
            set { m_ChildElementID = value; }
        }
    }

    /// <summary>
    /// 动作打包信息
    /// </summary>
    public class KActionPackInfo
    {
        private uint m_uElementID;      // 这个动作片段的唯一ID
        /// <summary>
        /// Holds Guid.Empty until it is assigned.
        /// </summary>
        private Guid m_parentActionGuid;        // 上一个动作片段
        /// <summary>
        /// Starts null and nothing here allocates it, so callers must assign a list before adding
        /// child GUIDs.
        /// </summary>
        private List<Guid> m_listChildActionGuid;// 本动作片段派生出来的动作片段列表 
        public uint ElementID       //动作对象的唯一ID  
        {
            get { return m_uElementID; }
            set { m_uElementID = value; }
        }

        public Guid ParentActionGuid        //父动作片段
        {
            get { return m_parentActionGuid; }
            set { m_parentActionGuid = value; }
        }

        public List<Guid> ChildActionGuids  //子动作片段,即本动作片段派生出来的动作片段
        {
            get { return m_listChildActionGuid; }
            // Stores the given reference and replaces any earlier list.
            set { m_listChildActionGuid = value; }
        }
    }
}
