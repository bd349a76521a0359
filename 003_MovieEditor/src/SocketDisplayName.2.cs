/*
 * Translates socket names used by models into display text loaded once from
 * ResourcePack\Socket.tab under the startup path. Lookups ignore case by lowercasing both stored
 * and requested names, and unknown names are returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor
{
    /// <summary>
    /// 显示的Socket名，实现以下目的：
    /// 实际播放中用到的是mdl中的Socket名
    /// 若为了转向动画的骨骼命名更合理直观
    /// 要求能根据mdl的socket可能被修改这样的情况下而能正确显示
    /// 添加了此类，这里进行一个中转
    /// 
    /// 目前只有Bind特殊处理
    /// </summary>
    class SocketDisplayName
    {
        public static SocketDisplayName Instance = new SocketDisplayName();

        private Dictionary<string, string> m_mapSocket = new Dictionary<string, string>();


        public string this[string strSocketName]
        {
            get
            {
                string strKey = strSocketName.ToLower();
                // Example: if a row maps Socket_A to some text, socket_a and SOCKET_A both return
                // that text.
                if (!m_mapSocket.ContainsKey(strKey))
                    return strSocketName;
                return m_mapSocket[strKey];
            }

        }
        private SocketDisplayName()
        {
            // If the file does not open, the map stays empty. Add throws when a later row's name
            // lowercases to an existing key; the catch shows a message, and the rows loaded before
            // it are kept.
            try
            {
                TabFile file = new TabFile();
                string strPath = EditorLayer.StartupPath + "\\ResourcePack\\Socket.tab";
                bool bSucceed = file.OpenTabFile(strPath);
                if (bSucceed)
                {
                    for (int i = 0; i < file.GetRowNum(); i++)
                    {
                        string strSocketName=string.Empty;
                        string strSocketText = string.Empty;
                        file.GetString(i, "SocketName", "", out strSocketName);
                        file.GetString(i, "SocketText", "", out strSocketText);
                        m_mapSocket.Add(strSocketName.ToLower(), strSocketText);
                    }
                }
            }
            catch (Exception e)
            {
                string strInfo = "SocketTable() :" + e.Message;
                MessageBox.Show(strInfo);
            }
        }

    }
}
