/*
 * Holds a named script and its parameter map, and moves it between three forms. One is a Lua file
 * read through KScriptParser; another is the text form "name;[key,type,value]..." that ToString
 * writes and Parse reads back; the third is a fixed-slot binary buffer. Clone, Equals and
 * GetHashCode all go through the text form, so two scripts match when their names and parameters
 * print the same. For the buffer, call GetBufferSize first, allocate at least that many bytes,
 * then pass the pointer to WriteToBuffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    public class KScript
    {
        protected uint m_ID;
        protected Dictionary<string, object> m_mapParam = new Dictionary<string, object>();
        protected string m_Name = string.Empty;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }

        }

        /// <summary>
        /// Replaces the whole parameter map with the table read from the file and takes the file
        /// name without its directory, so "scripts/move.lua" becomes "move.lua".
        /// </summary>
        public void AttchLuaFile(string luaFilePath)
        {
            m_mapParam = KScriptParser.Instance.GetLuaParamTable(luaFilePath);
            m_Name = Path.GetFileName(luaFilePath);
        }

        public Dictionary<string, object> Params
        {
            get { return m_mapParam; }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public object this[string key]
        {
            get
            {
                if (m_mapParam.ContainsKey(key))
                {
                    return m_mapParam[key];
                }
                return null;
            }
            // The setter only changes keys that already exist and ignores unknown keys, so new
            // parameters have to go through AddParam.
            set
            {
                if (m_mapParam.ContainsKey(key))
                {
                    m_mapParam[key] = value;
                }
            }
        }

        public void AddParam(string paramName, object value)
        {
            if (m_mapParam.ContainsKey(paramName))
            {
                m_mapParam[paramName] = value;
                return;
            }
            m_mapParam.Add(paramName, value);
        }
        /// <summary>
        /// The text before the first ';' becomes the name. Any failure, including a missing ';'
        /// (IndexOf gives -1, so Substring throws), shows a message box and returns null.
        /// </summary>
        public static KScript Parse(string content)
        {
            try
            {
                KScript ret = new KScript();
                //获取名字
                int nIndex = content.IndexOf(";");
                ret.Name = content.Substring(0, nIndex);

                string paramstr = content.Substring(nIndex + 1);
                // Splitting on each ']' that is followed by '[' or ends the text leaves
                // "[key,type,value" pieces plus an empty tail, which is skipped.
                string[] paramstrs = Regex.Split(paramstr, @"\](?=\[|$)");
                foreach (var param in paramstrs)
                {
                    if (param.Length < 1)
                        continue;
                    //去中括号
                    string[] parts = param.Substring(1).Split(new char[] { ',' }, 3);
                    object value = KParser.Instance.ToValue(parts[1], parts[2]);
                    ret.AddParam(parts[0], value);
                }
                return ret;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KScript::Parse :" + ex.Message);
                return null;
            }
        }

        public override string ToString()
        {
            string strContent = m_Name + ";";
            foreach (var item in m_mapParam)
            {
                // Only the text after the first '.' of the type name is kept, so System.Single is
                // written as "Single" and System.Double as "Double".
                string strtype = item.Value.GetType().ToString();
                int index = strtype.IndexOf(".");
                strtype = strtype.Substring(index+1);
                strContent += string.Format("[{0},{1},{2}]", item.Key, strtype, item.Value.ToString());
            }
            return strContent;
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// Compares printed forms, so obj must not be null, and any object whose ToString matches
        /// this script's text counts as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            string thisStr = this.ToString();
            string objstr = obj.ToString();
            return thisStr == objstr;
        }

        /// <summary>
        /// Copies by printing and reparsing, so the copy holds whatever KParser rebuilds from each
        /// value's text, and a parse failure yields null.
        /// </summary>
        public Object Clone()
        {
            return KScript.Parse(this.ToString()) as KScript;
        }

        /// <summary>
        /// The size mirrors the layout WriteToBuffer writes: a 520-byte name slot, 8 bytes of
        /// counts, 524 bytes per float (a 520-byte key plus a 4-byte value) and 1040 bytes per
        /// string (two 520-byte slots). For example, two floats and one string give 528 + 1048 +
        /// 1040 = 2616.
        /// </summary>
        public int GetBufferSize()
        {
            int FloatNum = 0;
            int StringNum = 0;
            foreach (var item in m_mapParam)
            {
                // Parameters of any other type are left out both here and in WriteToBuffer.
                if (item.Value is Double || item.Value is float)
                {
                    FloatNum++;
                }
                else if (item.Value is string)
                {
                    StringNum++;
                }
            }

            int fSize = 520;
            int sSize = 520;//fromLua中m_strStringParam的大小为260
            return fSize + 8 + FloatNum * (sSize + 4) + StringNum * (sSize + fSize);
        }

        /// <summary>
        /// 将数据到Buffer，大小匹配需要提前计算。
        /// </summary>
        /// <param name="BufferPtr"></param>
        /// <param name="nBufferSize"></param>
        /// <returns>已经写入的Buffer数据大小</returns>
        public int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                //名字
                IntPtr iter = BufferPtr;
                int usedsize = nBufferSize;
                int iFillIndex = 0;
                string strTemp = m_Name + "\0";
                const int len = 520;
                //填充fromLua中的m_strScriptFileName
                char[] bytes = strTemp.ToCharArray();
                Marshal.Copy(bytes, 0, iter, bytes.Length > 260 ? 260 : bytes.Length);
                iter = Helper.MovePtr(iter, len);
                usedsize -= len;
                iFillIndex += len;

                Dictionary<string, float> fmap = new Dictionary<string, float>();
                Dictionary<string, string> smap = new Dictionary<string, string>();
                // Doubles are narrowed to float, and floats are kept apart from strings so that
                // all float entries are written before all string entries.
                foreach (var item in m_mapParam)
                {
                    if (item.Value is Double)
                    {
                        fmap.Add(item.Key, (float)(double)item.Value);
                    }
                    else if (item.Value is float)
                    {
                        fmap.Add(item.Key, (float)item.Value);
                    }
                    else if (item.Value is string)
                    {
                        smap.Add(item.Key, item.Value as string);
                    }
                }
                // The two counts go out as two 4-byte ints, float count first, filling the 8 bytes
                // that are skipped next.
                Marshal.Copy(new int[] { fmap.Count, smap.Count }, 0, iter, 2);
                const int slen = 8;
                iter = Helper.MovePtr(iter, slen);
                usedsize -= slen;
                iFillIndex += slen;

                float[] temp = new float[1];
                foreach (var item in fmap)
                {
                    strTemp = item.Key + "\0";
                    const int flen = 520;
                    bytes = strTemp.ToCharArray();
                    Marshal.Copy(bytes, 0, iter, bytes.Length > 260 ? 260 : bytes.Length);
                    iter = Helper.MovePtr(iter, flen);
                    usedsize -= flen;
                    iFillIndex += flen;

                    temp[0] = item.Value;
                    Marshal.Copy(temp, 0, iter, 1);

                    const int ltemp = 4;
                    iter = Helper.MovePtr(iter, ltemp);
                    usedsize -= ltemp;
                    iFillIndex += ltemp;
                }

                foreach (var item in smap)
                {
                    //写键
                    strTemp = item.Key + "\0";
                    const int flen = 520;
                    bytes = strTemp.ToCharArray();
                    Marshal.Copy(bytes, 0, iter, bytes.Length > 260 ? 260 : bytes.Length);
                    iter = Helper.MovePtr(iter, flen);
                    usedsize -= flen;
                    iFillIndex += flen;
                    //写值
                    strTemp = item.Value + "\0";
                    const int sflen = 520;
                    bytes = strTemp.ToCharArray();
                    Marshal.Copy(bytes, 0, iter, bytes.Length > 260 ? 260 : bytes.Length);
                    iter = Helper.MovePtr(iter, sflen);
                    usedsize -= sflen;
                    iFillIndex += sflen;
                }
                // iFillIndex adds up every slot length, so it equals GetBufferSize for the same
                // parameters. An exception instead shows a message and returns 0.
                return iFillIndex;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("KScript::WriteToBuffer :" + ex.ToString());
                return 0;
            }
        }
    }
}
