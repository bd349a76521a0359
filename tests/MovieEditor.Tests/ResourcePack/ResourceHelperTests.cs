/*
 * Tests the resource catalogue in two ways: ResourceHelper reads a folder holding a pack tree and
 * tab-separated tables, and KResourceTable saves, loads and reloads a single table. Each table
 * file is a header row of ID, Name, SourcePath and ShellPath, followed by one row per resource.
 * Lookups by shell path or source path are expected to ignore case, and lookups by source path to
 * accept either slash.
 */
using System.IO;
using ResourcePack;
using Xunit;

namespace MovieEditor.Tests.ResourcePack
{
    /// <summary>
    /// ResourceHelper.Instance is one shared object, and xUnit runs the tests of one collection one
    /// at a time, so these loads never overlap with each other.
    /// </summary>
    [Collection("ResourceHelper")]
    public class ResourceHelperTests
    {
        [Fact]
        public void LoadsTablesAndTreeAndFindsPackByShellPath()
        {
            string root = TestUtil.NewFolder();
            // A root pack holding one "Models" folder pack. Its ResourceID 1 matches row 1 of
            // Folader.rt, which supplies its source path.
            File.WriteAllText(Path.Combine(root, "FolderTree.xml"),
                "<ROOT><ResourcePack ResourceType=\"ERT_Folder\" ResourceID=\"0\" PackName=\"Root\" bBodyRoot=\"False\">" +
                "<ResourcePack ResourceType=\"ERT_Folder\" ResourceID=\"1\" PackName=\"Models\" bBodyRoot=\"True\" /></ResourcePack></ROOT>");
            File.WriteAllText(Path.Combine(root, "Folader.rt"), "ID\tName\tSourcePath\tShellPath\n0\tRoot\t\tRoot\n1\tModels\tdata\\models\tRoot\\Models\n");
            File.WriteAllText(Path.Combine(root, "Mdl.rt"), "ID\tName\tSourcePath\tShellPath\n3\tHero\tdata\\models\\Hero.mdl\tRoot\\Models\\Hero\n");

            ResourceHelper helper = ResourceHelper.Instance;
            helper.LoadFromFile(root);

            // The lower-case "models" still finds the "Models" pack, so the shell path lookup
            // ignores case.
            KResourcePack pack = helper.GetResourcePackbyShellPath("Root\\models");
            Assert.Equal("Models", pack.PackName);
            Assert.Equal("data\\models", helper.GetResource(pack.ResourceType, pack.ResourceID).Path);
            // Forward slashes and lower case still match the Mdl.rt row written as
            // data\models\Hero.mdl, and the resource's type comes from the table it was read from.
            KResourceInfo hero = helper.GetResource("data/models/hero.mdl");
            Assert.Equal(ResourceType.ERT_MDL, hero.ResourceType);
            Assert.Equal(5, helper.GetReourceTable(ResourceType.ERT_MDL).GetNextResourceID());
            // A shell path under an unknown first folder gives null rather than an exception.
            Assert.Null(helper.GetResourcePackbyShellPath("Other\\Models"));
        }

        [Fact]
        public void SavedTablesLoadBack()
        {
            string root = TestUtil.NewFolder();
            KResourceTable table = new KResourceTable(ResourceType.ERT_ANI);
            table.AddResouce(new KResourceInfo { ResourceID = 7, Name = "run", Path = "data\\run.ani", ShellPath = "Root\\run" });
            string file = Path.Combine(root, "Ani.rt");
            table.SaveToFile(file);

            KResourceTable loaded = new KResourceTable(ResourceType.ERT_ANI);
            loaded.LoadFromFile(file);
            Assert.Equal("Root\\run", loaded.GetResourceInfo(7).ShellPath);
            // The type is expected to come from the table the row is loaded into, here ERT_ANI.
            Assert.Equal(ResourceType.ERT_ANI, loaded.GetResourceInfo(7).ResourceType);
        }

        /// <summary>A table file with two rows of one ID fails its load (the editor's start reports it) instead of leaving half a table.</summary>
        [Fact]
        public void TableFileWithADuplicateIdFailsTheLoad()
        {
            string file = Path.Combine(TestUtil.NewFolder(), "Mdl.rt");
            File.WriteAllText(file, "ID\tName\tSourcePath\tShellPath\n3\tHero\tdata\\models\\Hero.mdl\tRoot\\Hero\n3\tLamp\tdata\\models\\Lamp.mdl\tRoot\\Lamp\n");

            KResourceTable table = new KResourceTable(ResourceType.ERT_MDL);
            // Any exception type passes; only its message must name the failing load.
            System.Exception e = Assert.ThrowsAny<System.Exception>(() => table.LoadFromFile(file));
            Assert.Contains("LoadFromFile", e.Message);
        }

        [Fact]
        public void ReloadedTableForgetsPathsOfTheFormerFile()
        {
            string root = TestUtil.NewFolder();
            string first = Path.Combine(root, "Mdl.rt");
            string second = Path.Combine(root, "Mdl2.rt");
            File.WriteAllText(first, "ID\tName\tSourcePath\tShellPath\n3\tHero\tdata\\models\\Hero.mdl\tRoot\\Hero\n");
            File.WriteAllText(second, "ID\tName\tSourcePath\tShellPath\n4\tLamp\tdata\\models\\Lamp.mdl\tRoot\\Lamp\n");

            KResourceTable table = new KResourceTable(ResourceType.ERT_MDL);
            table.LoadFromFile(first);
            // A second load into the same table replaces what the first load read, including its
            // path index.
            table.LoadFromFile(second);

            // Hero came only from the first file, so after the reload it must not be found, while
            // Lamp's path resolves to its ID 4.
            Assert.Null(table.GetResourceInfo("data\\models\\hero.mdl"));
            Assert.Equal(4, table.GetResourceInfo("data\\models\\lamp.mdl").ResourceID);
        }
    }
}
