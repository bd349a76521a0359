/*
 * Holds one resource record: its type, numeric ID, source path, display name, shell path and a
 * color ID, each kept as a plain get/set property with no checks. KResourceTable fills these from
 * a tab file or from XML, then indexes the records by ID and by lowercased path.
 */
using System.Windows.Forms;

namespace ResourcePack
{
    public class KResourceInfo
    {
        ResourceType    m_ResourceType;
        int             m_nResourceID;
        string          m_Path;
        string          m_Name;
        string          m_ShellPath;

        public ResourceType ResourceType
        {
            get
            {
                return m_ResourceType;
            }
            set
            {
                m_ResourceType = value;
            }
        }

        public int ResourceID
        {
            get
            {
                return m_nResourceID;
            }
            set
            {
                m_nResourceID = value;
            }
        }

        public string Path
        {
            get
            {
                return m_Path;
            }
            set
            {
                m_Path = value;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        public string ShellPath
        {
            get
            {
                return m_ShellPath;
            }
            set
            {
                m_ShellPath = value;
            }
        }

        public int ColorID
        {
            get
            {
                return m_nColorID;
            }
            set
            {
                m_nColorID = value;
            }
        }
        /// <summary>
        /// Starts at -1 and stays there unless a loader sets it. The tab-file loader writes the
        /// ColorID column into it, while the XML loader never touches it.
        /// </summary>
        int m_nColorID = -1;
    }
}
