using System;
using System.Windows.Forms;
using MovieEngineCLR;
using MovieEditor.DataSource.Environment;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Scene fog panel of the environment window: a property grid over KEnvFogVolumeDataSource,
    /// which reads and writes the engine's fog volume settings.
    /// </summary>
    public class SceneFogForm : Form
    {
        private PropertyGrid propertyGrid_Fog;

        public SceneFogForm(KG_EnvironmentCLR environment)
        {
            InitializeComponent();
            propertyGrid_Fog.SelectedObject = new KEnvFogVolumeDataSource(environment);
        }

        private void InitializeComponent()
        {
            this.propertyGrid_Fog = new PropertyGrid();
            this.SuspendLayout();
            this.propertyGrid_Fog.Dock = DockStyle.Fill;
            this.propertyGrid_Fog.Name = "propertyGrid_Fog";
            this.propertyGrid_Fog.ToolbarVisible = false;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.propertyGrid_Fog);
            this.Name = "SceneFogForm";
            this.Text = "场景雾";
            this.ResumeLayout(false);
        }
    }
}
