/*
 * Points EditorLayer's private static sources folder at a new folder, exports a scene to FBX, then
 * restores the old value and checks that an fbx folder was made under the new one.
 */
extern alias editor;

using System.IO;
using System.Reflection;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.Fbx;
using Xunit;

namespace MovieEditor.Tests.Screens
{
    public class ImportExportScreenTests
    {
        [Fact]
        public void FbxExport_MakesTheFbxFolderUnderTheSources()
        {
            // Ends in "/" because the check below appends "fbx/" directly.
            string sources = TestUtil.NewFolder() + "/";
            FieldInfo sourcesDir = typeof(EditorLayer).GetField("m_SourcesDir", BindingFlags.Static | BindingFlags.NonPublic);
            object before = sourcesDir.GetValue(null);
            sourcesDir.SetValue(null, sources);

            using (FbxExportForm form = new FbxExportForm(new MovieEngineCLR.KGSceneCLR()))
            {
                form.ExportFileName = "scene1";
                form.Show();
                TestUtil.Field<Button>(form, "buttonX_ExportFbx").PerformClick();
            }
            // Set back after the form is disposed, before the assert.
            sourcesDir.SetValue(null, before);

            Assert.True(Directory.Exists(sources + "fbx/"));
        }
    }
}
