/*
 * Shows a borderless form whose only content is a ResourceView explorer that fills it. The
 * constructor creates the explorer once. Selecting a resource maps its type to an object type and
 * passes its path and IDs to CommandHelper.LoadObjInHand. Closing the form releases the explorer's
 * scene, and AfterSaveActorFile refreshes its DIY list.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;

using EditorControl;

using LuaInterface;

using MovieEditor.ResourceExplorer;
using MovieEditor.ResourceExplorer.DIYModel;

using MovieEngineCLR;
using ResourcePack;
using MovieEditorHD;

namespace MovieEditor
{
    public class ResourceFormEx : Form
    {
        #region DetailDefinition
        /// <summary>
        /// Stays null until InitResource runs, so the close and refresh handlers check it first.
        /// </summary>
        private ResourceView m_ResourceView = null;
        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// InitializeComponent runs first, setting the form's layout and handlers before the view
        /// is docked into Controls.
        /// </summary>
        public ResourceFormEx()
        {
            InitializeComponent();
            InitResource();
         
        }
        private void ResourceFormEx_Load(object sender, EventArgs e)
        {

        }



        #region ResourceView
        /// <summary>
        /// The null check makes repeat calls do nothing. Every EnableResource flag is set before
        /// InitExplorer, with Status, PointLight and NoviceGuide turned off.
        /// </summary>
        private void InitResource()
        {
            if (m_ResourceView == null)
            {
                m_ResourceView = new ResourceView(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir, EditorConfig.Instance.EnableModelAsyncLoad);
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_Ani] = true;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_ActorCfg] = true;

                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_Material] = true;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_FX] = true;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_Atlas] = true;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_Status] = false;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_PointLight] = false;

                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_ShadingMaterial] = true;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_NoviceGuide] = false;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_Cfg] = true;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_Scene] = true;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_SceneBuilding] = true;
                m_ResourceView.EnableResource[(int)EnumResourceClass.ERC_SceneEffect] = true;
                m_ResourceView.InitExplorer();
                


                m_ResourceView.Dock = DockStyle.Fill;
                this.Controls.Add(m_ResourceView);

                // The handler is attached once, since the view is created only once.
                m_ResourceView.SelectEvent += OnResouceSelectEvent;
                m_ResourceView.Show();
            }
        }
        private void ResourceFormEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_ResourceView != null)
                m_ResourceView.ReleaseScene();
        }
        /// <summary>
        /// e.Value is cast directly, so a non-null value of another type throws instead of
        /// returning. Types outside the switch keep MOT_ACTOR; for example, an Ani resource loads
        /// as an actor, while SceneBuilding loads as a scene node.
        /// </summary>
        public void OnResouceSelectEvent(Object sender, ResourceSelectEventArgs e)
        {
            KResourceInfo model = (KResourceInfo)e.Value;
            if (model == null) return;
            // uint.MaxValue is passed unchanged as the entity ID.
            uint entityID = uint.MaxValue;
            EnumObjectType objType = EnumObjectType.MOT_ACTOR;


            // resType comes from the same ResourceType as the switch, but through RTConvert
            // instead of the case list.
            EnumResourceType resType = RTConvert.RTtoERT(model.ResourceType);

            switch (model.ResourceType)
            {
                case ResourceType.Status: objType = EnumObjectType.MOT_STATUS; break;
                case ResourceType.PointLight: objType = EnumObjectType.MOT_POINTLIGHT; break;
                case ResourceType.Material: objType = EnumObjectType.MOT_MATERIAL; break;
                case ResourceType.SceneBuilding: objType = EnumObjectType.MOT_SCENENODE; break;
            }
            CommandHelper.LoadObjInHand(model.Path, EnumInstanceType.EIT_Object, objType, entityID, resType, model.ResourceID, model.ColorID);
        }
        /// <summary>
        /// Does nothing if the view was never created.
        /// </summary>
        public void AfterSaveActorFile(Object sender, EventArgs e)
        {
            if (m_ResourceView != null)
                m_ResourceView.ReFreshDIYSource();
        }
        #endregion

        /// <summary>
        /// Only the designer container is disposed here. The docked view is a child control, so
        /// base.Dispose handles it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load and FormClosing handlers are wired here, so this call must come before any
        /// scene release can happen.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 552);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ResourceFormEx";
            this.Text = "ResourceFormEx";
            this.Load += new System.EventHandler(this.ResourceFormEx_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ResourceFormEx_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
