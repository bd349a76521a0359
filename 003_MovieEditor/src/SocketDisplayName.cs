/*
 * Maps socket names to their UI text, which is read once from Socket.tab into a dictionary when
 * the singleton is created.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


// 必须在Socket.tab里，定义Socket的英文名与中文描述
namespace MovieEditor
{
    class SocketDisplayName
    {
        /// <summary>
        /// Socket英文名 => 中文显示
        /// </summary>
        private Dictionary<string, string> m_mapSocket = new Dictionary<string, string>();
       
        /// <summary>
        /// Reads the SocketName and SocketText columns of each row, defaulting to "", and stores
        /// names lowercased. If the file cannot be opened the map stays empty. A thrown error, such
        /// as a duplicate lowercased name from Add, shows a message box and keeps only the rows
        /// read before it.
        /// </summary>
        private SocketDisplayName()
        {
            try
            {
                TabFile tab = new TabFile();
                string path = EditorLayer.StartupPath + @"\ResourcePack\Socket.tab";
                if (tab.OpenTabFile(path))
                {
                    for (int row = 0; row < tab.GetRowNum(); row++)
                    {
                        string name = string.Empty;
                        string text = string.Empty;

                        tab.GetString(row, "SocketName", "", out name);
                        tab.GetString(row, "SocketText", "", out text);

                        m_mapSocket.Add(name.ToLower(), text);
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("SocketTable() :" + e.Message);
            }
        }

        /// <summary>
        /// Created during type initialization, so the table is read the first time the class is
        /// used.
        /// </summary>
        public static SocketDisplayName Instance = new SocketDisplayName();

        /// <summary>
        /// 用索引器取出socket在UI上显示的文本
        /// </summary>
        /// <param name="strSocketName"></param>
        /// <returns></returns>
        public string this[string strSocketName]
        {
            get
            {
                // Keys are lowercase and this lookup does not lowercase its input, so a mixed-case
                // name falls through and is returned unchanged as its own display text.
                if (!m_mapSocket.ContainsKey(strSocketName))
                {
                    return strSocketName;
                }

                return m_mapSocket[strSocketName];
            }
        }
        
    }
}
