/*
 * Shows the map list form over a tab-separated map table and a folder of the user's own maps. It
 * switches between the form's two tabs and loads a map, checking that the tree is refilled from
 * whichever source is chosen.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Xunit;

namespace MovieEditor.Tests.EditorControl
{
    /// <summary>A screen whose job rests on the control suite's events: the tab strip's change and the tree's selection.</summary>
    [Collection("EditorControl forms")]
    public class StandInEventTests
    {
        [Fact]
        public void MapListSwitchesToOwnMapsByTabAndLoadsTheChosenOne()
        {
            string tab = Application.StartupPath + "\\ResourcePack\\MapList.tab";
            string source = Application.StartupPath + "\\source";
            string map = source + "\\Map\\";
            Directory.CreateDirectory(Path.GetDirectoryName(tab));
            Directory.CreateDirectory(Path.Combine(map, "mine"));
            // The table has one header row and one data row; that row's Name column, Official, is
            // what the first tab lists, while the second tab lists file names found under
            // source\Map.
            File.WriteAllText(tab, "ID\tName\tResourcePath\tUnderEditorTool\n7\tOfficial\tdata\\official.map\t0\n");
            File.WriteAllText(Path.Combine(map, "mine", "mine.map"), "");
            try
            {
                var form = new SceneControler.MapList();
                form.Show();
                Application.DoEvents();
                AdvTree tree = TestUtil.Field<AdvTree>(form, "advTree1");
                Assert.Equal(new[] { "Official" }, tree.Nodes.Select(n => n.Text));

                TabStrip strip = TestUtil.Field<TabStrip>(form, "tabStrip1");
                // Setting SelectedTab raises the strip's change event, and the tree is refilled
                // with the user's maps.
                strip.SelectedTab = TestUtil.Field<TabItem>(form, "tabItemDIY");
                Assert.Equal(new[] { "mine.map" }, tree.Nodes.Select(n => n.Text));

                tree.SelectedNode = tree.Nodes[0];
                TestUtil.Field<Button>(form, "buttonX_Load").PerformClick();
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Equal("mine.map", form.MapName);
                Assert.EndsWith("mine.map", form.FilePath);
            }
            finally
            {
                // Removes the table and the folders made above so that later tests start without
                // them.
                File.Delete(tab);
                Directory.Delete(Directory.Exists(source) ? source : map, true);
            }
        }
    }
}
