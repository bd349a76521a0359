/*
 * Wraps one Lua interpreter in a singleton. DoFile runs a script in it, and GetLuaParamTable runs
 * a script, calls its global GetParamTable and copies the string-keyed entries of the returned
 * table into a new dictionary. Both share m_lua, so globals from earlier scripts remain visible to
 * later ones.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using System.Windows.Forms;

namespace MovieEditor
{
    class KScriptParser
    {
        #region private members variable
        public LuaInterface.Lua m_lua = new LuaInterface.Lua();
        static private KScriptParser s_Instance = new KScriptParser();
        #endregion

        #region properties
        static public KScriptParser Instance
        {
            get { return s_Instance; }
        }

        public void DoFile(string luaFileName)
        {
            // Unlike GetLuaParamTable, this lets script errors propagate to the caller.
            m_lua.DoFile(luaFileName);
        }

        public Dictionary<string, object> GetLuaParamTable(string luaFileName)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            try
            {
                m_lua.DoFile(luaFileName);
                // The function is called with no arguments, and only its first return value is
                // used; if that is not a table, paramTable is null and the loop throws.
                object[] retValue = m_lua.GetFunction("GetParamTable").Call();
                LuaTable paramTable = retValue[0] as LuaTable;
                foreach (var key in paramTable.Keys)
                {
                    // Non-string keys, such as the integer keys of a table's array part, are
                    // skipped.
                    if (key is string)
                    {
                        parms.Add(key as string, paramTable[key]);
                    }
                }
            }
            catch (Exception e)
            {
                // Any load, call or copy failure shows a message box, and the method returns
                // whatever entries were copied before the failure.
                MessageBox.Show("KScriptParser.GetLuaParamTable " + e.Message);
            }

            return parms;
        }
        #endregion
    }
}
