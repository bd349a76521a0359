/*
 * Shows the player and sun-light shadow-mask sharpen settings in a property grid and converts them
 * to and from the editor's stored form. The getters read the engine directly through the
 * environment. The setters go through the shared data source, which is also what the grid edits.
 * Like the other environment views, the form registers with the manager and redraws on ReFreshData
 * events that other views raise.
 */
using System;
using System.Windows.Forms;
using MovieEngineCLR;
using MovieEditor.DataSource.Environment;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Shadow-mask sharpen panel of the environment window: a property grid over
    /// KEnvShadowMaskSharpenDataSource, which reads and writes the player and sun light settings
    /// of the engine.
    /// </summary>
    public class ShadowMaskSharpenForm : Form, IEnvironmentView
    {
        private KG_EnvironmentCLR m_environment;
        /// <summary>
        /// A single data source object serves both the grid and the property setters, so both write
        /// through the same path.
        /// </summary>
        private KEnvShadowMaskSharpenDataSource m_DataSource;
        private PropertyGrid propertyGrid_ShadowMask;

        public ShadowMaskSharpenForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            m_DataSource = new KEnvShadowMaskSharpenDataSource(environment);
            KEnvironmentManager.Instance.AddEnvironmentView(this);
            InitializeComponent();
            propertyGrid_ShadowMask.SelectedObject = m_DataSource;
        }

        /// <summary>
        /// Reads the player settings from the engine and writes them through the data source; after
        /// a write the grid redraws.
        /// </summary>
        public EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM EditorPlayerEnvParam
        {
            get
            {
                EnvShadowMaskSharpenParamCLR desc = new EnvShadowMaskSharpenParamCLR();
                m_environment.GetPlayerShadowMaskSharpenDesc(ref desc);
                return KEnvTypeUtil.ShadowMaskSharpenParam2Editor(desc);
            }
            set
            {
                m_DataSource.ShadowMaskSharpenDesc = KEnvTypeUtil.Editor2ShadowMaskSharpenParam(value);
                ReFreshView();
            }
        }

        /// <summary>
        /// Reads the sun-light settings from the engine and writes them through the data source;
        /// after a write the grid redraws.
        /// </summary>
        public EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM EditorSunLightEnvParam
        {
            get
            {
                EnvShadowMaskSharpenParamCLR desc = new EnvShadowMaskSharpenParamCLR();
                m_environment.GetSunShadowMaskSharpenDesc(ref desc);
                return KEnvTypeUtil.SunLightShadowMaskSharpenParam2Editor(desc);
            }
            set
            {
                m_DataSource.SunLightShadowMaskSharpenDesc = KEnvTypeUtil.Editor2SunLightShadowMaskSharpenParam(value);
                ReFreshView();
            }
        }

        public void ReFreshView()
        {
            propertyGrid_ShadowMask.Refresh();
        }

        /// <summary>
        /// Skips its own events so a redraw request is not handled twice by the same form.
        /// </summary>
        public void UpdateView(Object pSender, EnvironmentEventArg e)
        {
            if (pSender == this)
                return;
            if (e.EventId == EnvironmentEventEventId.ReFreshData)
                ReFreshView();
        }

        private void InitializeComponent()
        {
            this.propertyGrid_ShadowMask = new PropertyGrid();
            this.SuspendLayout();
            this.propertyGrid_ShadowMask.Dock = DockStyle.Fill;
            this.propertyGrid_ShadowMask.Name = "propertyGrid_ShadowMask";
            this.propertyGrid_ShadowMask.ToolbarVisible = false;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.propertyGrid_ShadowMask);
            this.Name = "ShadowMaskSharpenForm";
            this.Text = "阴影后处理";
            this.ResumeLayout(false);
        }
    }
}
