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
            NativeLuaBesideShadowCopy();
            string script = Path.Combine(TestUtil.NewFolder(), "param.lua");
            File.WriteAllText(script, "function GetParamTable() return { Speed = 2.5, Name = \"fog\", [1] = \"skipped\" } end");

            Dictionary<string, object> table = editor::MovieEditor.KScriptParser.Instance.GetLuaParamTable(script);

            Assert.Equal(2, table.Count);
            Assert.Equal(2.5, Convert.ToDouble(table["Speed"]));
            Assert.Equal("fog", table["Name"]);
        }

        // xunit shadow-copies the assemblies; the native Lua library the build put in the output
        // folder must lie beside the copied KeraLua.dll for Mono to load it.
        private static void NativeLuaBesideShadowCopy()
        {
            string shadowDir = Path.GetDirectoryName(typeof(KeraLua.Lua).Assembly.Location);
            foreach (string lib in new[] { "liblua54.so", "liblua54.dylib", "lua54.dll" })
            {
                string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, lib);
                string target = Path.Combine(shadowDir, lib);
                if (File.Exists(source) && !File.Exists(target))
                    File.Copy(source, target);
            }
        }
    }
}
