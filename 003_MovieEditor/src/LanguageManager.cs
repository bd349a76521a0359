/*
 * Loads per-culture display names for editor enums from an XML file and serves them through one
 * shared instance. The culture and folder are captured when the static instance is created, so the
 * file read is ResourcePack/LanguageResource/EnumNames_<culture>.xml under the startup path, for
 * example EnumNames_en-US.xml. Init must run before lookups; until then, or if the file is
 * missing, every table is null and GetEnumReadableName falls back to the key or the given default.
 * Each EnumType element fills the table of the category at the same position in EnumNamesType.
 */
using System;
using System.Resources;
using System.Threading;
using System.Collections;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor
{
	/// <summary>
	/// 语言资源管理,加载对应语言资源,并给出读取接口
	/// </summary>
    class LanguageManager
    {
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

		/// <summary>
		/// 枚举类型
		/// </summary>
        public enum EnumNamesType
        {
            /// <summary>
            /// These values are also indexes into m_tableEnumNames, so their order must match the
            /// order of the EnumType elements in the XML.
            /// </summary>
            EnumOutlineNodeType = 0,
            EnumActionType,
            EnumPropertyType,
            EnumPropertyTypeCategory,
            EnumSubTitlesType,

			/// <summary>
			/// 枚举类型个数
			/// </summary>
			EnumNamesType_Count, 
        };

		/// <summary>
		/// 单例
		/// </summary>
        public static LanguageManager Instance
        {
            get
            {
                return s_languageManager;
            }
        }
		/// <summary>
		/// 读取EnumOutlineNodeType对应的名字反射表
		/// </summary>
        public Hashtable EnumOutlineNodeTypeNames
        {
            // Returns null if the file was not loaded or held no named entries for this category;
            // the other table getters below behave the same way.
            get
            {
                return m_tableEnumNames[(int)EnumNamesType.EnumOutlineNodeType];

            }
        }
		/// <summary>
		/// 读取EnumActionType对应的名字反射表
		/// </summary>
        public Hashtable EnumActionTypeNames
        {
            get
            {
                return m_tableEnumNames[(int)EnumNamesType.EnumActionType];

            }
        }
		/// <summary>
		/// 读取EnumPropertyType对应的名字反射表
		/// </summary>
        public Hashtable EnumPropertyTypeNames
        {
            get
            {
                return m_tableEnumNames[(int)EnumNamesType.EnumPropertyType];

            }
        }
		/// <summary>
		/// 读取EnumPropertyTypeCategory对应的名字反射表
		/// </summary>
        public Hashtable EnumPropertyTypeCategoryNames
        {
            get
            {
                return m_tableEnumNames[(int)EnumNamesType.EnumPropertyTypeCategory];

            }
        }
		/// <summary>
		/// 读取EnumSubTitlesType对应的名字反射表
		/// </summary>
        public Hashtable EnumSubTitlesTypeNames
        {
            get
            {
                return m_tableEnumNames[(int)EnumNamesType.EnumSubTitlesType];

            }
        }

		/// <summary>
		/// 初始化,加载各种配置文件
		/// </summary>
        public void Init()
        {
            ReadEnumNames();
        }
		/// <summary>
		/// 加载并读取多语言Enum名字表
		/// </summary>
        private void ReadEnumNames()
        {
            //计算出xml文件名
            string strFileName = m_strXmlFilePath + "EnumNames_" + m_strCurrentCulture + ".xml";
            XmlReader xmlTextReader = null;
            try
            {
                FileInfo fileInfo = new FileInfo(strFileName);
                // A missing file is not treated as an error: loading stops silently and the tables
                // stay as they were.
                if (!fileInfo.Exists) return;

                xmlTextReader = new XmlTextReader(strFileName);
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(xmlTextReader);

                //找到并遍历
                XmlNode rootNode = xmldoc.DocumentElement;
                if (rootNode == null) return;
                XmlNodeList enumNames = rootNode.SelectNodes("EnumType");
                int nIndex = 0;
                foreach (XmlNode enumnode in enumNames)
                {
                    // EnumType elements beyond the category count are ignored.
                    if (nIndex >= (int)EnumNamesType.EnumNamesType_Count) break;
                    foreach (XmlNode node in enumnode)
                    {
                        try
                        {
                            //获取名字
                            XmlNode nameNode = node.SelectSingleNode("@name");
                            //获取text
                            XmlNode textNode = node.SelectSingleNode("@text");
                            if (nameNode != null)
                            {
                                // A table is created only when its category has at least one named
                                // entry.
                                if (m_tableEnumNames[nIndex] == null)
                                {
                                    m_tableEnumNames[nIndex] = new Hashtable();
                                }

                                // Hashtable.Add throws on a repeated name, and InnerText throws
                                // when the text attribute is missing. The inner catch skips that
                                // entry, so the first value for a name wins, including when Init
                                // is called again.
                                m_tableEnumNames[nIndex].Add(nameNode.InnerText, textNode.InnerText);

                            }
                        }
                        catch (Exception)
                        {
                        }

                    }
                    nIndex++;
                }
            }
            catch (Exception ex)
            {
                String strMsg = ex.Message;
                // Malformed XML and other load errors are shown to the user with the file name
                // instead of being thrown.
                MessageBox.Show(String.Format("Load File {0},{1}",strFileName, strMsg));
            }
            finally
            {
                if (xmlTextReader != null)
                {
                    xmlTextReader.Close();
                    xmlTextReader.Dispose();
                }
            }
        }

		/// <summary>
		/// 获取枚举的不正式但可读的名字，用于界面显示
		/// </summary>
		/// <param name="enumType">枚举类型</param>
		/// <param name="key">Code</param>
		/// <param name="strDefaultValue">没取到时的默认值</param>
		/// <returns></returns>
		public string GetEnumReadableName(EnumNamesType enumType, string key, string strDefaultValue = null)
        {
            // The count value has no table, so the key is returned unchanged.
            if (enumType == EnumNamesType.EnumNamesType_Count) return key;

            string strValue = null;
            //查表返回Text
            Hashtable table = m_tableEnumNames[(int)enumType];
            if (table != null)
            {
                strValue = (string)table[key];
            }
            // A missing table, a missing key or empty text all fall back: key "Camera" with no
            // entry returns "Camera", or "Cam" if that default is passed.
            if (string.IsNullOrEmpty(strValue))
            {
				//如果没取到，取Code对应的文字，不进行修改
				if (strDefaultValue == null)
				{
					strValue = key;
				}
				else
				{
					strValue = strDefaultValue;
				}
            }
            return strValue;
        }

		/// <summary>
		/// 枚举的ReadableName反射表Hashtable数组。每个成员对应一个枚举
		/// </summary>
        private Hashtable[] m_tableEnumNames = new Hashtable[(int)EnumNamesType.EnumNamesType_Count];
		/// <summary>
		/// 语言种类
		/// </summary>
        private string m_strCurrentCulture = Thread.CurrentThread.CurrentCulture.ToString();
		/// <summary>
		/// xml所在的文件夹路径
		/// </summary>
        private string m_strXmlFilePath = EditorLayer.m_StartupPath + "/ResourcePack/LanguageResource/";

        /// <summary>
        /// Created during type initialization; Init is not called here.
        /// </summary>
        private static LanguageManager s_languageManager = new LanguageManager();
    }
}
