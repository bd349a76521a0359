/*
 * Two tool form tests drive the editor's own forms by setting private controls and clicking
 * buttons, then check files or form state. The export test fills a folder with one plot below a
 * subfolder and a stale group list. The offset test opens its form through the editor's menu
 * handler and presses Fix with no folder chosen.
 */
extern alias editor;

using System.IO;
using System.Linq;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.ToolForm;
using Xunit;

namespace MovieEditor.Tests.Screens
{
    public class ToolFormScreenTests
    {
        [Fact]
        public void KmscResourceListExport_EmptiesTheGroupListAndLoadsEachPlot()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            string dir = TestUtil.NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "a.kmsc"), "plot");
            string groupList = Path.Combine(dir, "AllKmscResourceList.list");
            // The group list starts non-empty, so a length of 0 afterwards shows that the export
            // rewrote it.
            File.WriteAllText(groupList, "left by an earlier run");

            using (KMSCResourceListExportForm form = new KMSCResourceListExportForm())
            {
                form.Show();
                TestUtil.Field<Control>(form, "textBoxX1").Text = dir;
                // The folder goes into the path box before the click, which starts the batch run
                // over that folder.
                TestUtil.Field<Button>(form, "buttonX_BatchCorrect").PerformClick();
            }

            // Both checks run after the using block has disposed the form, so they read only the
            // file and the engine's active scene.
            Assert.Equal(0, new FileInfo(groupList).Length);
            Assert.NotEqual(0, EngineLayer.atlEditor.GetActiveMoiveSceneID());
        }
        [Fact]
        public void BatchFixActionOffset_FixBeforeChoosingAFolderLeavesTheFormAsItWas()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            EditorStart.EditorStartTests.Click("buttonItem_BatchFixActionOffset_Click");
            // Single throws unless exactly one such form is open, so the menu click must have
            // opened one and only one.
            using (BatchFixActionOffsetForm form = Application.OpenForms.OfType<BatchFixActionOffsetForm>().Single())
            {
                TestUtil.Field<Button>(form, "buttonX_Fix").PerformClick();
                // The path box stays empty and the form stays shown after Fix.
                Assert.Equal("", TestUtil.Field<Control>(form, "textBoxX_filePath").Text);
                Assert.True(form.Visible);
            }
        }
    }
}
