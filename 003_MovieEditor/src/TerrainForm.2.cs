/*
 * Puts the editor into terrain mode, picks a terrain state on the engine's terrain layer, and
 * moves height maps between .r32 files and the engine. Showing the form and each of the three
 * toolbar buttons call ChangeMovieEditorState with MES_TERRAIN before passing a state code to
 * atlTerrain.SetTerrainState. Closing the form puts the editor back in MES_SELECT. Import and
 * export each reset their file dialog, start it in EditorLayer.SourcesDir, and pass the chosen
 * path to the engine only when the dialog returns OK with a non-empty name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EngineLayer;
using MovieEditor.DataLayer;

namespace MovieEditor
{
	public class TerrainForm : Office2007Form
	{
		public TerrainForm()
		{
			this.InitializeComponent();
		}

		private void buttonItem_Up_Click(object sender, EventArgs e)
		{
			// Terrain mode is set again before every state change, so the state code goes out with
			// the editor in terrain mode even if it switched away while the form stayed open.
			PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_TERRAIN, true);
			EngineLayer.atlTerrain.SetTerrainState(100);
		}

		private void buttonItem_Down_Click(object sender, EventArgs e)
		{
			PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_TERRAIN, true);
			EngineLayer.atlTerrain.SetTerrainState(101);
		}

		private void buttonItem_Flat_Click(object sender, EventArgs e)
		{
			PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_TERRAIN, true);
			EngineLayer.atlTerrain.SetTerrainState(102);
		}

		private void buttonX_export_Click(object sender, EventArgs e)
		{
			// The filter allows only *.r32 files.
			this.saveFileDialog1.Filter = "32位浮点高度文件(*.r32)|*.r32";
			this.saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
			// Clearing the name stops the dialog from offering the previous choice as the default.
			this.saveFileDialog1.FileName = "";
			if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// An empty name returns without calling the engine.
			if (this.saveFileDialog1.FileName == "")
			{
				return;
			}
			EngineLayer.atlTerrain.ExportHeightMap(this.saveFileDialog1.FileName);
		}

		private void buttonX_import_Click(object sender, EventArgs e)
		{
			this.openFileDialog1.Filter = "32位浮点高度文件(*.r32)|*.r32";
			this.openFileDialog1.Multiselect = false;
			// The designer sets this dialog's FileName to "openFileDialog1", and clearing it keeps
			// that text out of the name box.
			this.openFileDialog1.FileName = "";
			this.openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
			if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			if (this.openFileDialog1.FileName == "")
			{
				return;
			}
			EngineLayer.atlTerrain.ImportHeightMap(this.openFileDialog1.FileName);
		}

		private void TerrainForm_Shown(object sender, EventArgs e)
		{
			PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_TERRAIN, true);
			// Opening the form selects the same state code as the Up button, 100.
			EngineLayer.atlTerrain.SetTerrainState(100);
		}

		private void TerrainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// FormClosing runs for every way the form closes, so the editor always leaves terrain
			// mode with it.
			PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_SELECT, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TerrainForm));
			this.bar1 = new Bar();
			this.buttonItem_Up = new ButtonItem();
			this.buttonItem_Down = new ButtonItem();
			this.buttonItem_Flat = new ButtonItem();
			this.buttonX_export = new ButtonX();
			this.buttonX_import = new ButtonX();
			this.openFileDialog1 = new OpenFileDialog();
			this.saveFileDialog1 = new SaveFileDialog();
			this.labelX1 = new LabelX();
			this.labelX2 = new LabelX();
			this.labelX3 = new LabelX();
			this.labelX4 = new LabelX();
			((ISupportInitialize)this.bar1).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.bar1, "bar1");
			this.bar1.Items.AddRange(new BaseItem[]
			{
				this.buttonItem_Up,
				this.buttonItem_Down,
				this.buttonItem_Flat
			});
			this.bar1.Name = "bar1";
			this.bar1.Stretch = true;
			this.bar1.Style = eDotNetBarStyle.Office2007;
			this.bar1.TabStop = false;
			resources.ApplyResources(this.buttonItem_Up, "buttonItem_Up");
			this.buttonItem_Up.ImagePaddingHorizontal = 8;
			this.buttonItem_Up.Name = "buttonItem_Up";
			this.buttonItem_Up.Click += this.buttonItem_Up_Click;
			resources.ApplyResources(this.buttonItem_Down, "buttonItem_Down");
			this.buttonItem_Down.ImagePaddingHorizontal = 8;
			this.buttonItem_Down.Name = "buttonItem_Down";
			this.buttonItem_Down.Click += this.buttonItem_Down_Click;
			resources.ApplyResources(this.buttonItem_Flat, "buttonItem_Flat");
			this.buttonItem_Flat.ImagePaddingHorizontal = 8;
			this.buttonItem_Flat.Name = "buttonItem_Flat";
			this.buttonItem_Flat.Click += this.buttonItem_Flat_Click;
			resources.ApplyResources(this.buttonX_export, "buttonX_export");
			this.buttonX_export.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX_export.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX_export.Name = "buttonX_export";
			this.buttonX_export.Click += this.buttonX_export_Click;
			resources.ApplyResources(this.buttonX_import, "buttonX_import");
			this.buttonX_import.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX_import.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX_import.Name = "buttonX_import";
			this.buttonX_import.Click += this.buttonX_import_Click;
			this.openFileDialog1.FileName = "openFileDialog1";
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			resources.ApplyResources(this.labelX1, "labelX1");
			this.labelX1.Name = "labelX1";
			resources.ApplyResources(this.labelX2, "labelX2");
			this.labelX2.Name = "labelX2";
			resources.ApplyResources(this.labelX3, "labelX3");
			this.labelX3.Name = "labelX3";
			resources.ApplyResources(this.labelX4, "labelX4");
			this.labelX4.Name = "labelX4";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.labelX4);
			base.Controls.Add(this.labelX3);
			base.Controls.Add(this.labelX2);
			base.Controls.Add(this.labelX1);
			base.Controls.Add(this.buttonX_import);
			base.Controls.Add(this.buttonX_export);
			base.Controls.Add(this.bar1);
			this.DoubleBuffered = true;
			base.Name = "TerrainForm";
			this.FormClosing += this.TerrainForm_FormClosing;
			this.Shown += this.TerrainForm_Shown;
			((ISupportInitialize)this.bar1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private Bar bar1;

		private ButtonItem buttonItem_Up;

		private ButtonItem buttonItem_Down;

		private ButtonItem buttonItem_Flat;

		private ButtonX buttonX_export;

		private ButtonX buttonX_import;

		private OpenFileDialog openFileDialog1;

		private SaveFileDialog saveFileDialog1;

		private LabelX labelX1;

		private LabelX labelX2;

		private LabelX labelX3;

		private LabelX labelX4;
	}
}
