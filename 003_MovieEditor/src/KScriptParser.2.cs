/*
 * Wraps one process-wide Lua interpreter that runs script files and reads parameter tables from
 * them. Every call shares that interpreter, so globals from earlier files stay visible to later
 * ones.
 */
using CurveDataEditWinFormControlLib;
using System;
using System.Collections.Generic;

namespace MovieEditor
{
    /// <summary>
    /// 脚本载入
    /// </summary>
    class KScriptParser
    {

        public static KScriptParser Instance
        {
            get { return s_Instance; }
        }

        public void DoFile(string luaFileName)
        {
            m_lua.DoFile(luaFileName);
        }

        public Dictionary<string, Object> GetLuaParamTable(string luaFileName)
        {
            Dictionary<string, Object> res = new Dictionary<string, object>();
            // Runs the file, calls its global GetParamTable, and copies only the string-keyed
            // entries of the first returned table. Any error is shown in a message box, and the
            // entries copied so far are returned, possibly none.
            try
            {
                m_lua.DoFile(luaFileName);
                object[] Tables = m_lua.GetFunction("GetParamTable").Call();
                LuaInterface.LuaTable table = Tables[0] as LuaInterface.LuaTable;
                foreach (object key in table.Keys)
                {
                    if(key is string)
                        res.Add(key as string, table[key]);
                }
                
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("KScriptParser.GetLuaParamTable " + e.Message);
            }
            return res;
        }

        private static KScriptParser s_Instance = new KScriptParser();
        public LuaInterface.Lua m_lua = new LuaInterface.Lua();
        
    }

}
