/*
 * Exports the scene given at construction to a USD text file when the button is clicked. The path
 * is built from a fixed root folder, ExportFileName and Scene.usda. The default camera is then
 * exported to that same path.
 */
using System;
using System.Windows.Forms;

using MovieEngineCLR;
using DevComponents.DotNetBar;

namespace MovieEditor.USD
{
	public partial class USDExportForm : Form
	{
		private string m_strExportFileName = String.Empty;

		public string ExportFileName
		{
			get { return m_strExportFileName; }
			set { m_strExportFileName = value; }
		}
		
		KGSceneCLR m_scene;

		public USDExportForm(KGSceneCLR scene)
		{
			InitializeComponent();
			m_scene = scene;
		}

		private void buttonX_Export_Click(object sender, EventArgs e)
		{
			String exportPath = "E:\\usd\\" + m_strExportFileName + "\\Scene.usda";

			m_scene.ExportSceneToUsd(exportPath);

			//导出默认相机给maya使用
			CommandHelper.ExportCameraToUsd(exportPath);
		}
	}
}
