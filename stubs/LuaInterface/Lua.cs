// Stand-in for the LuaInterface names the editor calls (Lua, LuaFunction, LuaTable):
// a thin adapter that hands each call on to NLua (served package), wrapping the tables it returns.
using System;
using System.Collections;
using System.Linq;

namespace LuaInterface
{
    public class Lua : IDisposable
    {
        private readonly NLua.Lua m_lua = new NLua.Lua();

        public object[] DoFile(string fileName)
        {
            return LuaTable.WrapAll(m_lua.DoFile(fileName));
        }

        public LuaFunction GetFunction(string fullPath)
        {
            NLua.LuaFunction function = m_lua.GetFunction(fullPath);
            return function == null ? null : new LuaFunction(function);
        }

        public void Dispose()
        {
            m_lua.Dispose();
        }
    }

    public class LuaFunction
    {
        private readonly NLua.LuaFunction m_function;

        internal LuaFunction(NLua.LuaFunction function)
        {
            m_function = function;
        }

        public object[] Call(params object[] args)
        {
            return LuaTable.WrapAll(m_function.Call(args));
        }
    }

    public class LuaTable
    {
        private readonly NLua.LuaTable m_table;

        internal LuaTable(NLua.LuaTable table)
        {
            m_table = table;
        }

        internal static object Wrap(object value)
        {
            NLua.LuaTable table = value as NLua.LuaTable;
            return table == null ? value : new LuaTable(table);
        }

        internal static object[] WrapAll(object[] values)
        {
            return values == null ? null : values.Select(Wrap).ToArray();
        }

        public ICollection Keys
        {
            get { return m_table.Keys; }
        }

        public object this[object key]
        {
            get { return Wrap(m_table[key]); }
        }
    }
}
