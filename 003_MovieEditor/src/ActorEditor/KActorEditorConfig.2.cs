/*
 * Loads MEConfigure.xml from the startup directory into two dictionaries. One maps each part type
 * to its display name and mesh-name keyword, and the other maps body type names to pack paths. The
 * shared Instance runs Init when it is created, and Init is public so it can be called again to
 * reload. The lookup methods answer part-type queries from the part dictionary, including picking
 * a part for a mesh name by keyword.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MovieEditor.ActorEditor
{
    /// <summary>
    /// One configured part: its type, its display name and the keyword searched for in mesh names.
    /// </summary>
    public class KPartConfig
    {
        public EnumPartType m_PartType;
        public string m_Name;
        public string m_KeyWords;
    }

    public class KActorEditorConfig
    {
        /// <summary>
        /// Built on first use of the type. The protected constructor means no other instance can be
        /// made outside this class and its subclasses.
        /// </summary>
        public static KActorEditorConfig Instance = new KActorEditorConfig();

        private Dictionary<EnumPartType, KPartConfig> m_PartDictionary = new Dictionary<EnumPartType, KPartConfig>();
        public Dictionary<EnumPartType, KPartConfig> PartDictionary { get { return m_PartDictionary; } }
        private Dictionary<string, string> m_mapBodyTypePackPath = new Dictionary<string, string>();
        public Dictionary<string, string> BodyTypePackPaths { get { return m_mapBodyTypePackPath; } }

        protected KActorEditorConfig()
        {
            Init();
        }

        /// <summary>
        /// A missing or malformed file makes XElement.Load throw before the dictionaries are
        /// cleared, so earlier entries survive. Failures after clearing, such as an unknown Type
        /// name, a repeated key, or a BodyType lacking Name or Path, end in the catch and leave the
        /// dictionaries partly filled.
        /// </summary>
        public void Init()
        {
            try
            {
                string strFileName = EditorLayer.StartupPath + "\\MEConfigure.xml";
                XElement root = XElement.Load(strFileName);
                if (root == null)
                {
                    MessageBox.Show("Load文件失败！" + strFileName);
                    return;
                }

                m_mapBodyTypePackPath.Clear();
                m_PartDictionary.Clear();

                // 读取部位，并前置解析
                XElement _RootPart = root.Element("Parts");
                if (_RootPart != null)
                {
                    IEnumerable<XElement> ElementsPart = _RootPart.Elements("Part");
                    foreach (XElement p in ElementsPart)
                    {
                        if (p == null)
                            continue;

                        KPartConfig pConfig = new KPartConfig();
                        {
                            // A Part missing Type, Name or KeyWord is skipped. Type is parsed as
                            // an EnumPartType name, ignoring case.
                            XAttribute _attribute = p.Attribute("Type");
                            if (_attribute == null)
                                continue;
                            pConfig.m_PartType = (EnumPartType)Enum.Parse(typeof(EnumPartType), (string)_attribute.Value, true);

                            _attribute = p.Attribute("Name");
                            if (_attribute == null)
                                continue;
                            pConfig.m_Name = _attribute.Value;

                            _attribute = p.Attribute("KeyWord");
                            if (_attribute == null)
                                continue;
                            pConfig.m_KeyWords = _attribute.Value;
                        }

                        // Add throws on a repeated Type, which stops parsing of the remaining
                        // parts and of all body types.
                        m_PartDictionary.Add(pConfig.m_PartType, pConfig);
                    }
                }

                XElement _RootBodyType = root.Element("BodyTypes");
                if (_RootBodyType != null)
                {
                    IEnumerable<XElement> BodyTypePairs = _RootBodyType.Elements("BodyType");
                    foreach (XElement p in BodyTypePairs)
                    {
                        string strName = p.Attribute("Name").Value;
                        string strPath = p.Attribute("Path").Value;
                        m_mapBodyTypePackPath.Add(strName, strPath);
                    }
                }
            }
            catch (System.Exception e)
            {
                string strMessage = "KConfig::Init :" + e.Message;
                MessageBox.Show(strMessage);
            }
        }

        /// <summary>
        /// Returns a copy of the keys, so later changes to the dictionary do not alter the returned
        /// array.
        /// </summary>
        public EnumPartType[] GetPartTypes()
        {
            EnumPartType[] eResult = new EnumPartType[PartDictionary.Keys.Count];
            PartDictionary.Keys.CopyTo(eResult, 0);
            return eResult;
        }

        /// <summary>
        /// Returns an empty string for a part type that is not configured.
        /// </summary>
        public string GetPartTypeName(EnumPartType _PartType)
        {
            if (!PartDictionary.ContainsKey(_PartType))
                return "";

            var subdict = PartDictionary[_PartType];
            if (subdict == null)
                return "";
            return subdict.m_Name;
        }

        public string GetPartKeyWord(EnumPartType _PartType)
        {
            if (!PartDictionary.ContainsKey(_PartType))
                return "";

            var subdict = PartDictionary[_PartType];
            if (subdict == null)
                return "";
            return subdict.m_KeyWords;
        }

        /// <summary>
        /// Checks, ignoring case, whether the mesh name contains each keyword. The first match in
        /// dictionary enumeration order wins, so overlapping keywords depend on that order.
        /// EPT_Error is returned when nothing matches.
        /// </summary>
        public EnumPartType GetPartTypebyMeshName(string strMeshName)
        {
            foreach (EnumPartType _PartType in PartDictionary.Keys)
            {
                var subdict = PartDictionary[_PartType];
                if (strMeshName.ToLower().IndexOf(subdict.m_KeyWords.ToLower()) != -1)
                {
                    return _PartType;
                }
            }
            return EnumPartType.EPT_Error;
        }
    }
}
