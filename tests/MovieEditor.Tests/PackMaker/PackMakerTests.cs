/*
 * Tests the resource pack maker's filter file and pack generation. KFilter builds a tree of packs
 * from each item's backslash-separated ShellPath and writes that tree back to XML. The round-trip
 * tests save a filter, load it into a new KFilter, and look items up by shell path or by relative
 * path. The last test runs KPackMaker on a PackMaker.xml that names a source folder, a keyword and
 * a type, then loads the output into a fresh ResourceHelper and checks which files became pack
 * nodes.
 */
using System.IO;
using System.Linq;
using ResourcePack;
using ResourcePackMaker;
using Xunit;

namespace MovieEditor.Tests.PackMaker
{
    // Shares ResourceHelper.Instance with the ResourcePack tests, so they must not run at the same time.
    [Collection("ResourceHelper")]
    public class PackMakerTests
    {
        /// <summary>
        /// Adds an item with the given name and relative path under the node that ExpandShellPath
        /// returns for the shell path.
        /// </summary>
        static void MoveToFilter(KFilter filter, string shellPath, string name, string relPath)
        {
            KFilter.KFilterItem item = new KFilter.KFilterItem(name, false);
            item.SetRelPath(relPath);
            filter.ExpandShellPath(shellPath).AddItem(item);
        }

        [Fact]
        public void FilterSavedAndLoadedKeepsEachItemUnderItsPack()
        {
            string file = Path.Combine(TestUtil.NewFolder(), "Filter.xml");
            KFilter filter = new KFilter();
            filter.Init(file);
            MoveToFilter(filter, "Root\\官方资源\\模型", "a.mesh", "data\\model\\a.mesh");
            MoveToFilter(filter, "Root\\官方资源\\模型\\sub", "d.mesh", "data\\model\\sub\\d.mesh");
            filter.SaveToFile();

            KFilter loaded = new KFilter();
            loaded.Init(file);
            Assert.NotNull(loaded.ExpandShellPath("Root\\官方资源\\模型").SearchItemByRelPath("data\\model\\a.mesh"));
            // TestPackFilter reports false here for a path that the loaded filter holds.
            Assert.False(loaded.TestPackFilter("data\\model\\a.mesh"));
            Assert.NotNull(loaded.ExpandShellPath("Root\\官方资源\\模型\\sub").SearchItemByRelPath("data\\model\\sub\\d.mesh"));
        }

        /// <summary>
        /// Walks down from the root one name at a time using SearchItem. Once a step finds nothing,
        /// the result stays null for every later name.
        /// </summary>
        static KFilter.KFilterItem Pack(KFilter filter, params string[] names)
        {
            KFilter.KFilterItem pack = filter.GetRoot();
            foreach (string name in names)
                pack = pack == null ? null : pack.SearchItem(name);
            return pack;
        }

        [Fact]
        public void FilterOfItemsUnderRootKeepsThemWhenSaved()
        {
            string file = Path.Combine(TestUtil.NewFolder(), "Filter.xml");
            // A hand-written file whose only item sits directly under the root.
            File.WriteAllText(file, "<Root><Item PackName=\"a.mesh\" RelPath=\"data\\a.mesh\" ShellPath=\"Root\" /></Root>");
            KFilter filter = new KFilter();
            filter.Init(file);
            filter.SaveToFile();

            KFilter loaded = new KFilter();
            loaded.Init(file);
            Assert.NotNull(loaded.GetRoot().SearchItemByRelPath("data\\a.mesh"));
        }

        [Fact]
        public void FilterPutsItemsOfPacksWhoseNamesStartAlikeEachInItsOwnPack()
        {
            string file = Path.Combine(TestUtil.NewFolder(), "Filter.xml");
            // The pack names 模型 and 模型2 start alike. The first item's path goes through 模型2 before
            // any item names 模型, and the expected child order below follows that.
            File.WriteAllText(file, "<Root>" +
                "<Item PackName=\"c.mesh\" RelPath=\"data\\c.mesh\" ShellPath=\"Root\\官方资源\\模型2\\sub\" />" +
                "<Item PackName=\"a.mesh\" RelPath=\"data\\a.mesh\" ShellPath=\"Root\\官方资源\\模型\" />" +
                "<Item PackName=\"b.mesh\" RelPath=\"data\\b.mesh\" ShellPath=\"Root\\官方资源\\模型2\" /></Root>");
            KFilter filter = new KFilter();
            filter.Init(file);

            Assert.Equal(new[] { "模型2", "模型" }, Pack(filter, "官方资源").Items.Select(i => i.strName));
            Assert.NotNull(Pack(filter, "官方资源", "模型", "a.mesh"));
            Assert.NotNull(Pack(filter, "官方资源", "模型2", "b.mesh"));
            Assert.NotNull(Pack(filter, "官方资源", "模型2", "sub", "c.mesh"));
        }

        [Fact]
        public void MakeResourcePackExportsMatchingKeywordAndTypeLessFilteredOnes()
        {
            string root = TestUtil.NewFolder();
            string model = Path.Combine(root, "src", "data", "model");
            Directory.CreateDirectory(Path.Combine(model, "sub"));
            Directory.CreateDirectory(Path.Combine(root, "out", "ResourcePack"));
            Directory.CreateDirectory(Path.Combine(root, "out", "Source"));
            // Only b_hd.mesh and sub/d_hd.mesh should become nodes. a.mesh lacks the "_hd"
            // keyword, x_hd.mtl is not a mesh, and c_hd.mesh is listed in Filter.xml. d_hd.mesh is
            // found only because the traversal is recursive.
            foreach (string name in new[] { "a.mesh", "b_hd.mesh", "c_hd.mesh", "x_hd.mtl", "sub/d_hd.mesh" })
                File.WriteAllText(Path.Combine(model, name), "");
            File.WriteAllText(Path.Combine(root, "Filter.xml"),
                "<Root><Item PackName=\"c_hd.mesh\" RelPath=\"data\\model\\c_hd.mesh\" ShellPath=\"Root\\官方资源\\模型\" /></Root>");
            // The paths in this file are relative to the folder holding it, so they resolve to
            // src, out\ResourcePack and Filter.xml under the root.
            File.WriteAllText(Path.Combine(root, "PackMaker.xml"),
                "<Root SourcePath=\"src\" OutputPath=\"out\\ResourcePack\" FilterPath=\"Filter.xml\">" +
                "<Item PackName=\"模型\" Path=\"data\\model\" KeyWord=\"_hd\" SearchType=\"ERT_MESH\" TraversalType=\"Traversal_Recursion\" AutoCreate=\"AutoCreate_NotCreateFolder\" /></Root>");

            // The pack maker is a program of its own: its resource helper holds no pack that the editor's start loaded.
            typeof(ResourceHelper).GetField("s_ResourceHelper", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .SetValue(null, System.Activator.CreateInstance(typeof(ResourceHelper), true));
            XMLLoader loader = new XMLLoader(Path.Combine(root, "PackMaker.xml"));
            Assert.True(new KPackMaker().MakeResourcePack(loader));

            // The generated output is read back through the freshly made helper so that its packs
            // can be checked.
            ResourceHelper.Instance.LoadFromFile(loader.OutputPath);
            KResourcePack pack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\模型");
            Assert.Equal(new[] { "b_hd.mesh", "d_hd.mesh" }, pack.Nodes.Keys.OrderBy(k => k).ToArray());
            // The node's resource ID resolves to the full relative path, including the sub folder
            // where the recursion found the file.
            Assert.Equal("data\\model\\sub\\d_hd.mesh", ResourceHelper.Instance.GetResource(ResourceType.ERT_MESH, pack.Nodes["d_hd.mesh"].ResourceID).Path);
        }
    }
}
