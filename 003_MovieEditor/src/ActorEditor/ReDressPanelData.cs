/*
 * Builds two lookup lists for a re-dress panel and shares them through a static singleton:
 * part-type entries named by KActorEditorConfig, and body-type entries drawn from resource packs.
 * The constructor calls Init, which fills the part types first and then the body types. The
 * body-type list starts with a placeholder whose Pack is null, followed by each child pack flagged
 * bBodyRoot under a fixed set of shell paths. Callers get the stored lists themselves and can look
 * up a body type by its name.
 */
using System.Collections.Generic;
using ResourcePack;

namespace MovieEditor.ActorEditor
{
    /// <summary>
    /// Pairs a part type with the display name KActorEditorConfig gives it.
    /// </summary>
    public class PartTypeItem
    { 
        private string m_PartName;
        private EnumPartType m_PartType;

        public string PartName
        {
            get { return m_PartName; }
            set { m_PartName = value; }
        }

        public EnumPartType PartType
        {
            get { return m_PartType; }
            set { m_PartType = value; }
        }
    };

    /// <summary>
    /// Names a body type and holds the pack it came from; the Pack is null for the placeholder
    /// entry.
    /// </summary>
    public class KBodyTypeItem
    { 
        private string m_BodyTypeName;
        private KResourcePack m_ResourcePack;

        public KBodyTypeItem(string _BodyTypeName, KResourcePack _ResourcePack)
        { 
            m_BodyTypeName = _BodyTypeName;
            m_ResourcePack = _ResourcePack;
        }

        public string BodyTypeName
        {
            get { return m_BodyTypeName; }
            set { m_BodyTypeName = value; }
        }

        public KResourcePack Pack
        {
            get { return m_ResourcePack; }
            set { m_ResourcePack = value; }
        }
    };

    public class ReDressPanelData
    {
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
            // Entries follow the order in which GetPartTypes yields the part types.
            List<EnumPartType> ListPartType = new List<EnumPartType>(KActorEditorConfig.Instance.GetPartTypes());
            foreach (EnumPartType eType in ListPartType)
            {
                PartTypeItem Item = new PartTypeItem();
                Item.PartName = KActorEditorConfig.Instance.GetPartTypeName(eType);
                Item.PartType = eType;
                m_PartTypeItem.Add(Item);
            }            
        }

        private void AddBodyRootPack(KResourcePack Pack)
        {
            // A null pack is skipped, so a shell path that yields no pack adds no entries.
            if (Pack != null)
            {
                // Only direct child nodes are checked; each child's key becomes its BodyTypeName.
                foreach (string strCategoryShellPath in Pack.Nodes.Keys)
                {
                    KResourcePack pack = Pack.Nodes[strCategoryShellPath];
                    if (pack.bBodyRoot == true)
                    {
                        m_BodyTypeItem.Add(new KBodyTypeItem(strCategoryShellPath, pack));
                    }
                }
            }
        }

        private void InitBodyType()
        {
            // The placeholder is added first, so it always sits at index 0 with a null Pack.
            m_BodyTypeItem.Add(new KBodyTypeItem("没选择体型", null));

            // The order of these calls sets the order of the entries that follow the placeholder.
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\主角模型"));
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\NPC模型\\动物NPC"));
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\NPC模型\\战斗NPC"));
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\NPC模型\\人形NPC"));
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\NPC模型\\马"));
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\NPC模型\\其他"));
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\道具"));
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\武器"));
            AddBodyRootPack(ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效挂件"));
        }

        /// <summary>
        /// The stored list itself is returned, so any change a caller makes is seen by every later
        /// reader.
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
        /// Linear search using exact string equality; with duplicate names, the first match wins,
        /// and null is returned when nothing matches.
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

        /// <summary>
        /// This initializer runs the constructor, so both lists are filled when the class is first
        /// used.
        /// </summary>
        public static ReDressPanelData Instance = new ReDressPanelData();
    }
}
