using System;
using System.Collections.Generic;
using LuaInterface;
using System.Windows.Forms;

namespace MovieEditor
{
    /// <summary>
    /// Process-wide singleton around one Lua state. Every file run through it shares the same
    /// globals.
    /// </summary>
    partial class KScriptParser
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
            m_lua.DoFile(luaFileName);
        }

        #endregion
    }
}
