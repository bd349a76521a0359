/*
 * Loads localized display text for several enum groups from a per-culture XML file and answers
 * lookups with fallbacks. One shared instance fixes its file path from the startup path and the
 * current thread's culture when the type is first used. Init reads that file once and fills one
 * Hashtable per group, matching groups to the file's EnumType elements by position.
 * GetEnumReadableName looks a key up in its group's table and falls back to a given default or to
 * the key itself. A group that got no entries keeps a null table, so the typed properties can
 * return null.
 */
using System;
using System.Xml;
using System.Threading;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor
{
    class LanguageManager
    {
        /// <summary>
        /// Built during type initialization, so the culture and folder fields below are captured at
        /// that moment and never change later.
        /// </summary>
        static LanguageManager s_languageManager = new LanguageManager();
        public static LanguageManager Instance { get { return s_languageManager; } }


        public struct EnumElement
        {
            public string strName;
            public string strText;

            public EnumElement(string strName, string strText)
            {
                this.strName = strName;
                this.strText = strText;
            }
        }

        public enum EnumNamesType
        {
            EnumOutlineNodeType,
            EnumActionType,
            EnumPropertyType,
            EnumPropertyTypeCategory,
            EnumSubTitlesType,
            /// <summary>
            /// Not a real group: its value is the number of groups, it sizes m_tableEnumNames, and
            /// it bounds the reading loop.
            /// </summary>
            EnumNamesType_Count
        }

        public Hashtable EnumOutlineNodeTypeNames
        {
            get { return m_tableEnumNames[(int)EnumNamesType.EnumOutlineNodeType]; }
        }

        public Hashtable EnumActionTypeNames
        {
            get { return m_tableEnumNames[(int)EnumNamesType.EnumActionType]; }
        }

        public Hashtable EnumPropertyTypeNames
        {
            get { return m_tableEnumNames[(int)EnumNamesType.EnumPropertyType]; }
        }

        public Hashtable EnumPropertyTypeCategoryNames
        {
            get { return m_tableEnumNames[(int)EnumNamesType.EnumPropertyTypeCategory]; }
        }

        public Hashtable EnumSubTitlesTypeNames
        {
            get { return m_tableEnumNames[(int)EnumNamesType.EnumSubTitlesType]; }
        }

        public void Init()
        {
            ReadEnumNames();
        }
        void ReadEnumNames()
        {
            // For example, the culture "en-US" gives
            // ".../ResourcePack/LanguageResource/EnumNames_en-US.xml".
            string strEnumNamesFile = m_strXmlFilePath + "EnumNames_" + m_strCurrentCulture + ".xml";


            try
            {
                Hashtable namesDict = new Hashtable();


                XmlReader reader = null;
                // With no file for the current culture, every table stays null and no message is
                // shown.
                if (new FileInfo(strEnumNamesFile).Exists == false)
                {
                    return;
                }
                reader = new XmlTextReader(strEnumNamesFile);
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                XmlNode node = doc.DocumentElement;
                // EnumType elements map to groups by their order in the file: the first fills
                // EnumOutlineNodeType, the second EnumActionType, and so on.
                XmlNodeList nodes = node.SelectNodes("EnumType");
                int enumIdx = 0;
                foreach( XmlNode typeNode in nodes )
                {
                    // Any EnumType elements after the fifth are ignored.
                    if (enumIdx >= (int)EnumNamesType.EnumNamesType_Count)
                        break;
                    XmlNodeList enumNodeList = typeNode.ChildNodes;
                    foreach (XmlNode enumNode in enumNodeList)
                    {
                        try
                        {
                            XmlNode nameNode = enumNode.SelectSingleNode("@name");
                            XmlNode textNode = enumNode.SelectSingleNode("@text");
                            if (nameNode != null)
                            {
                                // A group's table is created only once it has at least one entry
                                // with a name attribute.
                                if (m_tableEnumNames[enumIdx] == null)
                                    m_tableEnumNames[enumIdx] = new System.Collections.Hashtable();
                                // Add throws on a duplicate name and textNode is null when there
                                // is no text attribute; the inner catch swallows both, so the
                                // first entry wins and a text-less entry is skipped.
                                m_tableEnumNames[enumIdx].Add(nameNode.InnerText, textNode.InnerText);
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                    enumIdx++;
                }

                reader.Close();
                reader.Dispose();
            }
            catch (Exception ex)
            {
                String strError = ex.Message;
                // Any other failure, such as malformed XML, is reported in a message box, and
                // whatever was read before it is kept.
                MessageBox.Show(String.Format("Load File {0},{1}", strEnumNamesFile, strError));
            }
        }

        //处理枚举信息
        public string GetEnumReadableName(EnumNamesType enumType, string key, string strDefaultValue = null)
        {
            // Count is not a group, so the key comes back unchanged.
            if (enumType == EnumNamesType.EnumNamesType_Count)
                return key;
            string text = null;
            Hashtable table = m_tableEnumNames[(int)enumType];
            if (table != null)
                text = (string)table[key];
            // Empty text counts as missing. For example, key "Move" with no entry returns "Move"
            // when no default is given, or the default when one is.
            if (string.IsNullOrEmpty(text))
            {
                if (strDefaultValue == null)
                    text = key;
                else
                    text = strDefaultValue;
            }
            return text;
        }
        /// <summary>
        /// One table per group, indexed by the EnumNamesType value; each maps an enum name to its
        /// display text.
        /// </summary>
        private Hashtable[] m_tableEnumNames = new Hashtable[(int)EnumNamesType.EnumNamesType_Count];
        
        string m_strCurrentCulture = Thread.CurrentThread.CurrentCulture.ToString();
        string m_strXmlFilePath = EditorLayer.m_StartupPath + "/ResourcePack/LanguageResource/";
    }
}
