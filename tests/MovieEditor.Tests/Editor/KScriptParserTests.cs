/*
 * Checks that the Lua parameter reader runs a script file and turns the table returned by its
 * GetParamTable function into a dictionary keyed by name.
 */
extern alias editor;

using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace MovieEditor.Tests.Editor
{
    public class KScriptParserTests
    {
        [Fact]
        public void GetLuaParamTable_ReadsTheTableTheScriptReturns()
        {
            string script = Path.Combine(TestUtil.NewFolder(), "param.lua");
            File.WriteAllText(script, "function GetParamTable() return { Speed = 2.5, Name = \"fog\", [1] = \"skipped\" } end");

            Dictionary<string, object> table = editor::MovieEditor.KScriptParser.Instance.GetLuaParamTable(script);

            // The test expects two entries, not three: the entry with the numeric key [1] is left
            // out.
            Assert.Equal(2, table.Count);
            Assert.Equal(2.5, Convert.ToDouble(table["Speed"]));
            Assert.Equal("fog", table["Name"]);
        }
    }
}
