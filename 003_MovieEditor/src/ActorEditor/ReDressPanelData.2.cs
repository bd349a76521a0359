/*
 * Holds, in one shared instance, the choice lists for part types and body types. Part types come
 * from KActorEditorConfig. Body types come from the child nodes of six resource packs looked up by
 * fixed shell paths. Both lists are filled once when the type is first used and are never rebuilt.
 * Callers read the lists directly or look up a body type by name.
 */
using System;
using System.Collections.Generic;
using ResourcePack;
using MovieEngine;

namespace MovieEditor.ActorEditor
{
    /// <summary>
    /// Pairs a display name with its EnumPartType value. Only InitPartType fills these here.
    /// </summary>
    public class PartTypeItem
    {
        private String m_PartName;
        private EnumPartType m_PartType;
        public String PartName
        {
            set { m_PartName = value; }
            get { return m_PartName; }
        }
        public EnumPartType PartType
        {
            set { m_PartType = value; }
            get { return m_PartType; }
        }
    }

    /// <summary>
    /// Pairs a body type name with the resource pack node behind it. Pack is null for the leading
    /// entry that InitBodyType adds.
    /// </summary>
    public class KBodyTypeItem
    {
        private KResourcePack m_ResourcePack;
        private String m_BodyTypeName;

        public KBodyTypeItem(String _BodyTypeName, KResourcePack _ResourcePack)
        {
            m_BodyTypeName = _BodyTypeName;
            m_ResourcePack = _ResourcePack;
        }
        public String BodyTypeName
        {
            set { m_BodyTypeName = value; }
            get { return m_BodyTypeName; }
        }
        public KResourcePack Pack
        {
            set { m_ResourcePack = value; }
            get { return m_ResourcePack; }
        }
    }

    public class ReDressPanelData
    {
        /// <summary>
        /// Created during type initialization. Any exception thrown by the config or resource
        /// lookups in Init will surface as a TypeInitializationException on first use of the type.
        /// </summary>
        public static ReDressPanelData Instance = new ReDressPanelData();

        /// <summary>
        /// Field initializers run before the constructor body, so both lists already exist when
        /// Init adds to them.
        /// </summary>
        private List<PartTypeItem> m_PartTypeItem = new List<PartTypeItem>();
        private List<KBodyTypeItem> m_BodyTypeItem = new List<KBodyTypeItem>();

        protected ReDressPanelData()
        {
            Init();
        }

        private void Init()
        {
            InitPartType();
            InitBodyType();
        }

        private void InitPartType()
        {
            // Adds one item per returned type, keeping the order the config returns them in.
            EnumPartType[] m_Types = KActorEditorConfig.Instance.GetPartTypes();
            foreach (EnumPartType m_EquipType in m_Types)
            {
                PartTypeItem m_Item = new PartTypeItem();
                m_Item.PartName = KActorEditorConfig.Instance.GetPartTypeName(m_EquipType);
                m_Item.PartType = m_EquipType;
                m_PartTypeItem.Add(m_Item);
            }
        }

        private void InitBodyType()
        {
            // Each lookup may return null. A null pack is skipped below, so a missing folder just
            // contributes no entries.
            KResourcePack m_ResourcePack1 = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\主角模型");
            KResourcePack m_ResourcePack2 = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\NPC模型\动物NPC");
            KResourcePack m_ResourcePack3 = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\NPC模型\战斗NPC");
            KResourcePack m_ResourcePack4 = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\NPC模型\人形NPC");
            KResourcePack m_ResourcePack5 = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\NPC模型\马");
            KResourcePack m_ResourcePack6 = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\NPC模型\其他");
            // Always added first with a null pack, so index 0 of the list never has a Pack. Code
            // that reads Pack must check for null.
            m_BodyTypeItem.Add(new KBodyTypeItem("没选择体型", null));
            if (m_ResourcePack1 != null)
            {
                // Each child node key becomes a body type name, in the order Nodes enumerates
                // them. The six packs are appended in a fixed order, and the same key in two packs
                // produces two entries.
                foreach (string m_Key in m_ResourcePack1.Nodes.Keys)
                {
                    KResourcePack m_ResourcePack = m_ResourcePack1.Nodes[m_Key];
                    m_BodyTypeItem.Add(new KBodyTypeItem(m_Key, m_ResourcePack));
                }
            }
            if (m_ResourcePack2 != null)
            {
                foreach (string m_Key in m_ResourcePack2.Nodes.Keys)
                {
                    KResourcePack m_ResourcePack = m_ResourcePack2.Nodes[m_Key];
                    m_BodyTypeItem.Add(new KBodyTypeItem(m_Key, m_ResourcePack));
                }
            }
            if (m_ResourcePack3 != null)
            {
                foreach (string m_Key in m_ResourcePack3.Nodes.Keys)
                {
                    KResourcePack m_ResourcePack = m_ResourcePack3.Nodes[m_Key];
                    m_BodyTypeItem.Add(new KBodyTypeItem(m_Key, m_ResourcePack));
                }
            }
            if (m_ResourcePack4 != null)
            {
                foreach (string m_Key in m_ResourcePack4.Nodes.Keys)
                {
                    KResourcePack m_ResourcePack = m_ResourcePack4.Nodes[m_Key];
                    m_BodyTypeItem.Add(new KBodyTypeItem(m_Key, m_ResourcePack));
                }
            }
            if (m_ResourcePack5 != null)
            {
                foreach (string m_Key in m_ResourcePack5.Nodes.Keys)
                {
                    KResourcePack m_ResourcePack = m_ResourcePack5.Nodes[m_Key];
                    m_BodyTypeItem.Add(new KBodyTypeItem(m_Key, m_ResourcePack));
                }
            }
            if (m_ResourcePack6 != null)
            {
                foreach (string m_Key in m_ResourcePack6.Nodes.Keys)
                {
                    KResourcePack m_ResourcePack = m_ResourcePack6.Nodes[m_Key];
                    m_BodyTypeItem.Add(new KBodyTypeItem(m_Key, m_ResourcePack));
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. Changes made by a caller are seen by every other user
        /// of Instance.
        /// </summary>
        public List<PartTypeItem> GetPartTypeItemList()
        {
            return m_PartTypeItem;
        }

        public List<KBodyTypeItem> GetBodyTypeItemList()
        {
            return m_BodyTypeItem;
        }

        /// <summary>
        /// Linear search with ordinal string equality. The first match wins, so if a name exists
        /// under both the first and fourth packs, the first pack's entry is returned. Returns null
        /// when nothing matches.
        /// </summary>
        public KBodyTypeItem GetBodyTypeItem(string strBodyType)
        {
            foreach (KBodyTypeItem item in m_BodyTypeItem)
            {
                if (item.BodyTypeName == strBodyType)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
