/*
 * A terrain tool window that puts the editor into terrain state while it is shown and back into
 * select state when it closes. The export and import buttons open save and open dialogs that are
 * limited to .r32 height files and start in EditorLayer.SourcesDir.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class TerrainForm : Office2007Form
    {
        public TerrainForm()
        {
            InitializeComponent();
        }

        private void buttonItem_Up_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem_Down_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem_Flat_Click(object sender, EventArgs e)
        {
        }

        private void buttonX_export_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "32位浮点高度文件(*.r32)|*.r32";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            // Clearing FileName keeps any leftover name, such as the designer's default
            // "openFileDialog1", from being offered as the suggested file.
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
        }

        private void buttonX_import_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "32位浮点高度文件(*.r32)|*.r32";
            openFileDialog1.Multiselect = false;
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            openFileDialog1.ShowDialog();
        }

        private void TerrainForm_Shown(object sender, EventArgs e)
        {
            // The state switch runs on Shown rather than in the constructor, so it happens only
            // once the window is visible; the form passes itself to the call.
            PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_TERRAIN, true);
        }

        private void TerrainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs however the window is closed, so the editor always goes back to
            // select state.
            PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_SELECT, true);
        }
    }
}
