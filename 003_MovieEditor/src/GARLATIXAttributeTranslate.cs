/*
 * Maps attribute keys to display text for the current language. The text is loaded from a
 * tab-separated file with a "key" column and a column named after the LanguageType value, either
 * "en" or "ch". Keys are stored lower-cased, so lookups ignore case. The shared instance loads the
 * table on first access and reloads it whenever Language changes.
 */
using System;
using System.Collections;

namespace MovieEditor
{
    /// <summary>
    /// 属性名翻译程序
    /// </summary>
    public class GARLATIXAttributeTranslate
    {
        private static GARLATIXAttributeTranslate s_instance;
        public static GARLATIXAttributeTranslate Instance
        {
            get 
            {
                if (s_instance == null)
                {
                    s_instance = new GARLATIXAttributeTranslate();
                    s_instance.Setup();
                }
                return s_instance; 
            }
        }


        /// <summary>
        /// 当前语言
        /// </summary>
        public enum LanguageType : int
        {
            en,
            ch,
        };

        private Hashtable m_mapKey2Translate = new Hashtable();
        private LanguageType m_eLan = LanguageType.ch;

        /// <summary>
        /// A directly constructed instance never runs Setup, so its table stays empty until
        /// Language is set to a different value.
        /// </summary>
        public GARLATIXAttributeTranslate()
        {
        }

        public LanguageType Language
        {
            get { return m_eLan; }
            set
            {
                if (value != m_eLan)
                {
                    m_eLan = value;
                    Setup();
                }
            }
        }

        public bool Contain(string strKey)
        {
            return m_mapKey2Translate.Contains(strKey.ToLower());
        }

        public string Tr(string strKey)
        {
            string strKeyLower = strKey.ToLower();
            if (m_mapKey2Translate.Contains(strKeyLower))
            {
                return m_mapKey2Translate[strKeyLower].ToString();
            }
            // A missing key falls back to the key in its original casing; Tr2 returns an empty
            // string instead, so callers can tell when a key is missing.
            return strKey;
        }

        public string Tr2(string strKey)
        {
            string strKeyLower = strKey.ToLower();
            if (m_mapKey2Translate.Contains(strKeyLower))
            {
                return m_mapKey2Translate[strKeyLower].ToString();
            }
            return string.Empty;
        }

        private void Setup()
        {
            string strFilePath = EditorLayer.m_StartupPath + "/ResourcePack/RcParameterConfig/RcTranslate.tab";
            string strColunmName = m_eLan.ToString();

            TabFile tabFile = new TabFile();
            if (!tabFile.OpenTabFile(strFilePath))
            {
                // If the file does not open, the old table stays unchanged, so a language switch
                // keeps the previous language's text.
                return;
            }

            m_mapKey2Translate.Clear();

            for (int i = 0; i < tabFile.GetRowNum(); i++)
            {
                string strKey = string.Empty;
                tabFile.GetString(i, "key", string.Empty, out strKey);

                string strTranslate = string.Empty;
                tabFile.GetString(i, strColunmName, string.Empty, out strTranslate);

                if (strKey.Length != 0 && strTranslate.Length != 0)
                {
                    // Hashtable.Add throws on a duplicate key, so two rows whose keys differ only
                    // in case abort loading partway.
                    m_mapKey2Translate.Add(strKey.ToLower(), strTranslate);
                }
            }
        }
    }
}
