/*
 * Models a named tree of resource packs, each with a resource type, an ID and a body-root flag,
 * and its children held in a dictionary keyed by pack name. AddResourcePack links a child to its
 * parent. LoadFromXML and SaveToXML read and write the same nested ResourcePack elements
 * recursively. GetResourcePackByShellPath walks the tree by peeling pack names off a backslash
 * path. DeterMinePackHasWhichChildType must run after the tree is built, because HaveSubPackType
 * only reads the flags it fills in.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;

namespace ResourcePack
{
    public class KResourcePack
    {
        /// <summary>
        /// Size of the per-type flag array: every ResourceType cast to int that reaches
        /// HaveSubPackType or DeterMinePackHasWhichChildType must be below 20, or the array index
        /// throws.
        /// </summary>
        private const int TYPECOUNT = 20;     
        private string m_PackName;
        private ResourceType m_ResourceType;
        private int m_nResourceID;

        /// <summary>
        /// One flag per ResourceType value, true when that type occurs anywhere below this pack;
        /// all are false until DeterMinePackHasWhichChildType runs.
        /// </summary>
        private bool[] m_HasSubPackType = new bool[TYPECOUNT];
        //最下层文件夹下的模型，这个属性都是true;
        private bool m_bBodyRoot;
        
        private KResourcePack m_FatherPack;
        private Dictionary<string, KResourcePack> m_SubNodes = new Dictionary<string, KResourcePack>();
        
        public KResourcePack()
        {
            for (int i = 0; i < m_HasSubPackType.Length; i++)
            {
                m_HasSubPackType[i] = false;
            }
        }

        public string PackName
        {
            get { return m_PackName; }
            set { m_PackName = value; }
        }

        public bool HaveSubPackType(ResourceType SubType)
        {
            return m_HasSubPackType[(int)SubType];
        }
        public ResourceType ResourceType
        {
            get { return m_ResourceType; }
            set { m_ResourceType = value; }
        }
        public int ResourceID
        {
            get { return m_nResourceID; }
            set { m_nResourceID = value; }
        }
        public bool bBodyRoot
        {
            get { return m_bBodyRoot; }
            set { m_bBodyRoot = value; }
        }
        public KResourcePack FatherPack
        {
            get { return m_FatherPack; }
            set { m_FatherPack = value; }
        }

        public Dictionary<string, KResourcePack> Nodes
        {
            get { return m_SubNodes; }
        }
        public bool IsHaveSub()
        {
            return m_SubNodes.Count != 0;
        }
        public void Clear()
        {
            foreach (var info in m_SubNodes.Values)
            {
                // Depth first: each child's descendants are cleared and passed to ResourceHelper
                // before the child's own type and ID are, and this pack itself is not passed.
                info.Clear();
                ResourceHelper.Instance.RemoveResource(info.ResourceType, info.ResourceID);
            }
            m_SubNodes.Clear();
        }
        public bool AddResourcePack(KResourcePack SubResourcePack)
        {
            // Returns false and keeps the existing child when a sibling with the same name is
            // already present; only an accepted child gets FatherPack set.
            if (!m_SubNodes.ContainsKey(SubResourcePack.m_PackName))
            {
                m_SubNodes.Add(SubResourcePack.m_PackName, SubResourcePack);
                SubResourcePack.FatherPack = this;
                return true;
            }
            return false;
        }
        public bool LoadFromXML(XElement xRoot)
        {
            // All four attributes are required: a missing one makes .Value throw a
            // NullReferenceException, and malformed numbers or booleans make the Parse calls
            // throw.
            m_nResourceID = int.Parse(xRoot.Attribute("ResourceID").Value);
            m_ResourceType = (ResourceType)Enum.Parse(typeof(ResourceType),
                                                        xRoot.Attribute("ResourceType").Value, true);
            m_PackName = xRoot.Attribute("PackName").Value;
            m_bBodyRoot = bool.Parse(xRoot.Attribute("bBodyRoot").Value);
            foreach (XElement AdvBox in xRoot.Elements("ResourcePack"))
            {
                KResourcePack SubResourcePack = new KResourcePack();
                SubResourcePack.LoadFromXML(AdvBox);
                // The return value is ignored, so a child whose PackName repeats an earlier
                // sibling is dropped here.
                AddResourcePack(SubResourcePack);
            }
            return true;
        }
        public KResourcePack GetSubPack(string strPackName)
        {
            if (string.IsNullOrEmpty(strPackName))
            {
                return null;
            }
            if (m_SubNodes.ContainsKey(strPackName))
            {
                return m_SubNodes[strPackName];
            }
            return null;
        }
        public void RemoveSubPack(string strPackName)
        {
            if (m_SubNodes.ContainsKey(strPackName))
            {
                m_SubNodes.Remove(strPackName);
            }
        }
        public void RemoveSubPack(KResourcePack SubPack)
        {
            if (SubPack == null)
            {
                return;
            }
            if (m_SubNodes.ContainsKey(SubPack.PackName))
            {
                m_SubNodes.Remove(SubPack.PackName);
            }
        }
        public XElement SaveToXML()
        {
            // Writes the four attributes LoadFromXML reads, then nests each child recursively, so
            // a saved tree loads back with the same shape.
            XElement xRoot = new XElement("ResourcePack",
                                            new XAttribute("ResourceType", m_ResourceType),
                                            new XAttribute("ResourceID", m_nResourceID),
                                            new XAttribute("PackName", m_PackName),
                                            new XAttribute("bBodyRoot", m_bBodyRoot)
                                            );
            foreach (var SubPack in m_SubNodes.Values)
            {
                XElement ele = SubPack.SaveToXML();
                xRoot.Add(ele);
            }
            return xRoot;
        }

        public KResourcePack GetResourcePackByShellPath(string strShellPath)
        {
            // Matching ignores case and only tests that the path begins with this pack's name.
            // Example: pack "Root" with child "Body" gets "root\body", drops "root" and then the
            // backslash, leaving "body"; the child matches that with nothing left and is returned.
            if (strShellPath.ToLower().StartsWith(m_PackName.ToLower()))
            {
                //把自己的名字从字符串里删除掉
                string strNewFilePath = strShellPath.Remove(0, m_PackName.Length);
                //如果剩下的第一个字符是'\',那么就删掉这个字符
                if (strNewFilePath.StartsWith("\\"))
                {
                    strNewFilePath = strNewFilePath.Remove(0, 1);
                }
                //如果字符串空了
                if (strNewFilePath == "")
                {
                    // This pack and its ancestors have consumed the whole path, so this pack is
                    // the target.
                    return this;
                }
                //否则继续匹配子节点
                foreach (KResourcePack SubPack in m_SubNodes.Values)
                {
                    KResourcePack ResultPack = SubPack.GetResourcePackByShellPath(strNewFilePath);
                    if (ResultPack != null)
                    {
                        return ResultPack;
                    }
                }
                return null;
            }
            return null;
        }
        //判断这个包哪一种类型的子资源
        public void DeterMinePackHasWhichChildType()
        {
            // Flags are reset first so that a child removed since the last call no longer counts.
            for(int i = 0; i < m_HasSubPackType.Length; i++)
            {
                m_HasSubPackType[i] = false;
            }
            foreach (KResourcePack SubPack in m_SubNodes.Values)
            {
                m_HasSubPackType[(int)SubPack.m_ResourceType] = true;
                // The child computes its own flags before they are merged, so each pack ends up
                // with the union of its descendants' types, not just those of its direct children.
                SubPack.DeterMinePackHasWhichChildType();
                for (int i = 0; i < m_HasSubPackType.Length; i++)
                {
                    if (SubPack.HaveSubPackType((ResourceType)i))
                    {
                        m_HasSubPackType[i] = true;
                    }
                }
            }
        }
    }
}
