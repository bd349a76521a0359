/*
 * Loads the actor editor's part and body-type settings from MEConfigure.xml in the editor startup
 * folder into two maps, and answers lookups against them. Both maps belong to one shared instance.
 * Init runs from the constructor when Instance is created; it clears both maps and refills them
 * from the Parts and BodyTypes elements, and the getters only read them. A load error is shown in
 * a message box rather than thrown, so callers see whatever entries were added before the failure.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Linq;
using MovieEngineCLR;

namespace MovieEditor.ActorEditor
{
    /// <summary>
    /// One Parts/Part entry: the part type, its display name and the keyword matched against mesh
    /// names.
    /// </summary>
    public class KPartConfig
    {
        public EnumPartType m_PartType;
        public string m_Name;
        public string m_KeyWords;
    }

    public class KActorEditorConfig
    {
        public Dictionary<EnumPartType, KPartConfig> PartDictionary
        {
            get
            {
                return m_PartDictionary;
            }
        }
        public Dictionary<string, string> BodyTypePackPaths
        {
            get
            {
                return m_mapBodyTypePackPath;
            }
        }
        /// <summary>
        /// Created when the class is first used, so the config file is read at that moment; the
        /// protected constructor leaves this as the only instance outside subclasses.
        /// </summary>
        public static KActorEditorConfig Instance = new KActorEditorConfig();
        private Dictionary<EnumPartType, KPartConfig> m_PartDictionary = new Dictionary<EnumPartType, KPartConfig>();
        private Dictionary<string, string> m_mapBodyTypePackPath = new Dictionary<string, string>();

        protected KActorEditorConfig()
        {
            Init();
        }

        /// <summary>
        /// Both maps are cleared only after the file loads, so a load that throws leaves them
        /// unchanged. A Part is kept only when it has Type, Name and KeyWord attributes, and a
        /// missing one skips it quietly. An unknown Type name, a repeated Type, a repeated BodyType
        /// name or a BodyType lacking Name or Path throws. That ends the loading there and drops
        /// every later entry, including all BodyTypes if it happened inside Parts.
        /// </summary>
        public void Init()
        {
            try
            {
                string sConfigFile = EditorLayer.StartupPath + @"\MEConfigure.xml";
                XElement configXmlElement = XElement.Load(sConfigFile);
                if (configXmlElement == null)
                {
                    MessageBox.Show("Load文件失败！" + sConfigFile);
                    return;
                }
                m_mapBodyTypePackPath.Clear();
                m_PartDictionary.Clear();

                XElement PartsElement = configXmlElement.Element("Parts");
                if (PartsElement != null)
                {
                    foreach (XElement PartElement in PartsElement.Elements("Part"))
                    {
                        if (PartElement != null)
                        {
                            KPartConfig _Config = new KPartConfig();

                            XAttribute TypeAttr = PartElement.Attribute("Type");
                            if (TypeAttr != null)
                            {
                                // Parsing ignores case, so the Type text only has to match an
                                // EnumPartType member name apart from letter case.
                                _Config.m_PartType = (EnumPartType)(EnumPartType.Parse(typeof(EnumPartType), TypeAttr.Value, true));

                                XAttribute NameAttr = PartElement.Attribute("Name");
                                if (NameAttr != null)
                                {
                                    _Config.m_Name = NameAttr.Value;

                                    XAttribute KeyWordAttr = PartElement.Attribute("KeyWord");
                                    if (KeyWordAttr != null)
                                    {
                                        _Config.m_KeyWords = KeyWordAttr.Value;

                                        m_PartDictionary.Add(_Config.m_PartType, _Config);
                                    }
                                }
                            }
                        }
                    }
                }

                XElement BodyTypesElement = configXmlElement.Element("BodyTypes");
                if (BodyTypesElement != null)
                {
                    foreach (XElement BodyTypeElement in BodyTypesElement.Elements("BodyType"))
                    {
                        XAttribute NameAttr = BodyTypeElement.Attribute("Name");
                        XAttribute PackAttr = BodyTypeElement.Attribute("Path");
                        m_mapBodyTypePackPath.Add(NameAttr.Value, PackAttr.Value);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("KConfig::Init :" + e.Message);
            }
        }

        /// <summary>
        /// Snapshot of the loaded types in dictionary enumeration order; empty when the file gave
        /// no usable Part.
        /// </summary>
        public EnumPartType[] GetPartTypes()
        {
            EnumPartType[] _PartTypes = new EnumPartType[m_PartDictionary.Keys.Count];
            m_PartDictionary.Keys.CopyTo(_PartTypes, 0);
            return _PartTypes;
        }


        /// <summary>
        /// An empty string comes back for a type the config did not load; GetPartKeyWord below
        /// behaves the same way.
        /// </summary>
        public String GetPartTypeName(EnumPartType _PartType)
        {
            if (!m_PartDictionary.ContainsKey(_PartType))
            {
                return "";
            }
            KPartConfig _Config = m_PartDictionary[_PartType];
            if (_Config == null)
            {
                return "";
            }
            return _Config.m_Name;
        }

        public String GetPartKeyWord(EnumPartType _PartType)
        {
            if (!m_PartDictionary.ContainsKey(_PartType))
            {
                return "";
            }
            KPartConfig _Config = m_PartDictionary[_PartType];
            if (_Config == null)
            {
                return "";
            }
            return _Config.m_KeyWords;
        }

        /// <summary>
        /// Lower-cases both sides and looks for the keyword anywhere in the mesh name, so keyword
        /// "Hat" matches "hero_hat01". The first matching type in dictionary order wins, an empty
        /// keyword matches every name, and EPT_Error is returned when nothing matches.
        /// </summary>
        public EnumPartType GetPartTypebyMeshName(string strMeshName)
        {
            foreach (EnumPartType _Type in m_PartDictionary.Keys)
            {
                KPartConfig _Config = m_PartDictionary[_Type];
                if (strMeshName.ToLower().IndexOf(_Config.m_KeyWords.ToLower()) != -1)
                {
                    return _Type;
                }
            }
            return EnumPartType.EPT_Error;
        }
    }
}
