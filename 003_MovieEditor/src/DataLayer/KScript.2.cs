/*
 * Keeps a named script and its parameters as a string-keyed map of values and moves it between
 * three forms: the map filled from a Lua file or by AddParam, a text form
 * "name;[key,Type,value]..." written by ToString and read by Parse, and a fixed-slot buffer for
 * native memory. GetBufferSize is meant to size the buffer that WriteToBuffer fills, since both
 * count the same float, double and string parameters. Clone and Equals both go through the text
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace MovieEditor.DataLayer
{
    public class KScript
    {
        ///<summary>
        ///  Command ID
        ///</summary>
        protected uint m_ID;

        ///<summary>
        ///  Script params
        ///</summary>
        protected Dictionary<string, object> m_mapParam = new Dictionary<string, object>();

        ///<summary>
        ///  Script name
        ///</summary>
        protected string m_Name = string.Empty;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Replaces the whole parameter map with the one the parser returns, dropping any params
        /// added before, and takes the name from the file part of the path, e.g. "scripts\cam.lua"
        /// gives "cam.lua".
        /// </summary>
        public void AttchLuaFile(string luaFilePath)
        {
            //分析出参数要求，但是不要敢参数，参数在应用时添加
            m_mapParam = KScriptParser.Instance.GetLuaParamTable(luaFilePath);

            m_Name = System.IO.Path.GetFileName(luaFilePath);
        }
        #region Interface

        ///<summary>
        ///  Get params' HashTable
        ///</summary>
        public Dictionary<string, object> Params
        {
            get { return m_mapParam; }
        }

        ///<summary>
        ///  Get value by param name
        ///</summary>
        public object this[string key]
        {
            get
            {
                // A missing key reads as null, and the setter ignores a missing key, so only
                // AddParam or AttchLuaFile can add new entries.
                if (m_mapParam.ContainsKey(key))
                    return m_mapParam[key];
                return null;
            }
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
            // Adding an existing name overwrites its value instead of throwing as Dictionary.Add
            // would.
            if (m_mapParam.ContainsKey(paramName))
            {
                m_mapParam[paramName] = value;
                return;
            }
            m_mapParam.Add(paramName, value);
        }

        /// <summary>
        /// Everything before the first ';' is the name. The rest is split on each ']' that is
        /// followed by '[' or ends the text, so each piece
        /// looks like "[key,Type,value" and Substring(1) drops the '['. The empty piece after the
        /// last ']' is skipped by the length check. On any error it shows a message box and returns
        /// null.
        /// </summary>
        public static KScript Parse(string content)
        {
            try
            {
                KScript script = new KScript();
                // With no ';' IndexOf returns -1 and Substring(0, -1) throws, which the catch
                // turns into a message box and null.
                int nIndex = content.IndexOf(";");
                script.Name = content.Substring(0,nIndex);
                string paramsString = content.Substring(nIndex+1);
                // Example: "cam;[fov,Single,45][tag,String,a]" gives the name "cam" and the pieces
                // "[fov,Single,45", "[tag,String,a" and "".
                string[] paramItem = Regex.Split(paramsString, @"\](?=\[|$)");
                foreach (string item in paramItem)
                {
                    if (item.Length >= 1)
                    {
                        string itemString = item.Substring(1);
                        // The limit of 3 keeps any further commas in the value, so "[t,String,a,b"
                        // gives the value "a,b"; fewer than three parts throws
                        // IndexOutOfRangeException.
                        string[] pairString = itemString.Split(new[] { ',' }, 3);

                        object value = KParser.Instance.ToValue(pairString[1], pairString[2]);
                        script.AddParam(pairString[0], value);
                    }
                }
                return script;
            }
            catch (Exception exp)
            {
                string str = "KScript::Parse :" + exp.Message;
                System.Windows.Forms.MessageBox.Show(str);
                return null;
            }
        }

        ///<summary>
        ///  Transfer self to legal command string
        ///</summary>
        public override string ToString()
        {
            // Parameter order follows the dictionary's enumeration; every value must be non-null,
            // since GetType on null throws here.
            string result = m_Name+";";
            foreach (KeyValuePair<string, object> item in m_mapParam)
			{
                Type valType = item.Value.GetType();
                string typeName = valType.ToString();
                int nIndex = typeName.IndexOf(".");
                // The type name keeps everything after its first '.', so a float's "System.Single"
                // becomes "Single" and the param is written as "[fov,Single,45]".
                typeName = typeName.Substring(nIndex+1);
 
                result += string.Format("[{0},{1},{2}]", item.Key,typeName,item.Value.ToString());
			}
            
            return result;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // Two scripts are equal when their text forms match, so the same params enumerated in
            // a different order compare unequal; a null obj throws NullReferenceException.
            string thisObj = ToString();
            string otherObj = obj.ToString();

            bool result = thisObj == otherObj;

            return result;
        }
        public object Clone()
        {
            // Copies by writing the text form and parsing it back, so every value goes through
            // KParser.ToValue again; if parsing fails the result is null after a message box.
            string val = this.ToString();
            KScript newObj = KScript.Parse(val);
            return newObj;
        }

        public int GetBufferSize()
        {
            int floatNum = 0;
            int strNum = 0;

            foreach (KeyValuePair<string,object> item in m_mapParam)
            {
                if (item.Value is double || item.Value is float)
                {
                    floatNum++;
                }
                else if (item.Value is string)
                {
                    strNum++;
                }
            }

            // Layout: a 520-byte name slot, two 4-byte counts, 524 bytes per float or double param
            // (name slot plus value) and 1040 per string param (name and value slots). With two
            // floats and one string: 520 + 8 + 1048 + 1040 = 2616. Other value types are not
            // counted.
            int size = 260 * 2 + 8 + floatNum * (260 * 2 + 4) + strNum * 260 * 2 * 2;
            return size;
        }

        public int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                IntPtr ptr = BufferPtr;
                int left = nBufferSize;
                int totalSize = 0;

                string nameString = m_Name + "\0";
                int charCount = 260 * 2;

                char[] charString = nameString.ToCharArray();
                // Marshal.Copy of a char[] writes two bytes per char, and at most 260 chars go
                // into the 520-byte slot; slot bytes after the copied chars are not written.
                Marshal.Copy(charString, 0, ptr, charString.Length > 260 ? 260 : charString.Length);

                ptr = Helper.MovePtr(ptr, charCount);
                left -= charCount;
                totalSize += charCount;

                Dictionary<string, float> paramValue = new Dictionary<string, float>();
                Dictionary<string, string> paramString = new Dictionary<string, string>();

                foreach (KeyValuePair<string, object> item in m_mapParam)
                {
                    // Doubles are narrowed to float; params of any other type are skipped, as in
                    // GetBufferSize.
                    if (item.Value is double valDouble)
                    {
                        paramValue.Add(item.Key, (float)valDouble);
                    }
                    else if (item.Value is float valFloat)
                    {
                        paramValue.Add(item.Key, valFloat);
                    }
                    else if (item.Value is string str)
                    {
                        paramString.Add(item.Key, str);
                    }
                }

                int[] items = { paramValue.Count,paramString.Count };
                // The float count comes before the string count, and all float params are written
                // before any string params, whatever the map's order.
                Marshal.Copy(items, 0, ptr, 2);

                charCount = 4 * 2;
                ptr = Helper.MovePtr(ptr, charCount);
                left -= charCount;
                totalSize += charCount;

                float[] array = new float[1];

                foreach (KeyValuePair<string, float> paramItem in paramValue)
                {
                    nameString = paramItem.Key + "\0";
                    charCount = 260*2;

                    charString = nameString.ToCharArray();
                    Marshal.Copy(charString, 0, ptr, charString.Length > 260 ? 260 : charString.Length);

                    ptr = Helper.MovePtr(ptr, charCount);
                    left -= charCount;
                    totalSize += charCount;

                    array[0] = paramItem.Value;
                    Marshal.Copy(array, 0, ptr, 1);
                    charCount = 4;
                    ptr = Helper.MovePtr(ptr, charCount);
                    left -= charCount;
                    totalSize += charCount;
                }
                foreach (KeyValuePair<string, string> paramItem in paramString)
                {
                    nameString = paramItem.Key + "\0";
                    charCount = 260 * 2;

                    charString = nameString.ToCharArray();
                    Marshal.Copy(charString, 0, ptr, charString.Length > 260 ? 260 : charString.Length);

                    ptr = Helper.MovePtr(ptr, charCount);
                    left -= charCount;
                    totalSize += charCount;

                    nameString = paramItem.Value + "\0";
                    charCount = 260 * 2;

                    charString = nameString.ToCharArray();
                    Marshal.Copy(charString, 0, ptr, charString.Length > 260 ? 260 : charString.Length);

                    ptr = Helper.MovePtr(ptr, charCount);
                    left -= charCount;
                    totalSize += charCount;
                }
                // On success this equals GetBufferSize() for the same params, since both walk the
                // same three value types with the same slot sizes.
                return totalSize;
            }
            catch (Exception exp)
            {
                string str = "KScript::WriteToBuffer :" + exp.ToString();
                System.Windows.Forms.MessageBox.Show(str);
                return 0;
            }
        }

        #endregion
    }
}
