/*
 * Shows the engine's indirect light volume settings in a property grid and copies them to and from
 * the editor's stored form. The form registers itself with the environment manager so that other
 * views can ask it to redraw. The editorIndirectLightVolumeParam property reads from and writes to
 * the engine directly. After a write, the grid redraws to show the new values.
 */
using System;
using System.Windows.Forms;
using MovieEngineCLR;
using MovieEditor.DataSource.Environment;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Indirect light volume panel of the environment window: a property grid over
    /// KEnvILVDataSource, which reads and writes the engine's indirect light volume settings.
    /// </summary>
    public class ILVForm : Form, IEnvironmentView
    {
        private KG_EnvironmentCLR m_environment;
        private PropertyGrid propertyGrid_ILV;

        /// <summary>
        /// The grid gets its own data source over the same environment, so edits made in the grid
        /// and edits made through the property reach the same engine state.
        /// </summary>
        public ILVForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            KEnvironmentManager.Instance.AddEnvironmentView(this);
            InitializeComponent();
            propertyGrid_ILV.SelectedObject = new KEnvILVDataSource(environment);
        }

        /// <summary>
        /// The engine's settings in the form the environment file keeps them (flags as 0 or 1).
        /// </summary>
        public EDITOR_INDIRECTLIGHT_VOLUME editorIndirectLightVolumeParam
        {
            // Each read asks the engine again, so the result is never cached; boolean flags become
            // 1 for true and 0 for false.
            get
            {
                IndirectLightVolumeDescCLR desc = new IndirectLightVolumeDescCLR();
                m_environment.GetIndirectLightVolumeParam(ref desc);
                EDITOR_INDIRECTLIGHT_VOLUME param = new EDITOR_INDIRECTLIGHT_VOLUME();
                param.enable = desc.bEnableILV ? 1 : 0;
                param.enableDiffLodSmoothFilter = desc.bEnableDiffLodSmoothFilter ? 1 : 0;
                param.diffLodSmoothFilterBeginPosScale = desc.fDiffLodSmoothFilterBeginPosScale;
                param.indirectLightVolumeWeight = desc.fIndirectLightVolumeWeight;
                param.surfelAlbedoIntensity = desc.fSurfelAlbedoIntensity;
                param.localLightAffect = desc.fLocalLightAffect;
                param.mainLightAffect = desc.fMainLightAffect;
                param.jitterPrevWeight = desc.fJitterPrevWeight;
                return param;
            }
            // Every field is written from value, so the engine gets a full set of settings. A flag
            // counts as enabled only when it equals exactly 1, so a stored 2 turns it off.
            set
            {
                IndirectLightVolumeDescCLR desc = new IndirectLightVolumeDescCLR();
                desc.bEnableILV = value.enable == 1;
                desc.bEnableDiffLodSmoothFilter = value.enableDiffLodSmoothFilter == 1;
                desc.fDiffLodSmoothFilterBeginPosScale = value.diffLodSmoothFilterBeginPosScale;
                desc.fIndirectLightVolumeWeight = value.indirectLightVolumeWeight;
                desc.fSurfelAlbedoIntensity = value.surfelAlbedoIntensity;
                desc.fLocalLightAffect = value.localLightAffect;
                desc.fMainLightAffect = value.mainLightAffect;
                desc.fJitterPrevWeight = value.jitterPrevWeight;
                m_environment.SetIndirectLightVolumeParam(desc);
                // The grid does not redraw by itself when the engine changes underneath it, so it
                // is refreshed here.
                ReFreshView();
            }
        }

        public void ReFreshView()
        {
            propertyGrid_ILV.Refresh();
        }

        /// <summary>
        /// Events this form raised itself are ignored. Only ReFreshData events cause a redraw;
        /// every other event id does nothing.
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
            this.propertyGrid_ILV = new PropertyGrid();
            this.SuspendLayout();
            this.propertyGrid_ILV.Dock = DockStyle.Fill;
            this.propertyGrid_ILV.Name = "propertyGrid_ILV";
            this.propertyGrid_ILV.ToolbarVisible = false;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.propertyGrid_ILV);
            this.Name = "ILVForm";
            this.Text = "间接光";
            this.ResumeLayout(false);
        }
    }
}
