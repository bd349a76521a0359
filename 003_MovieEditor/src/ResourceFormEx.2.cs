/*
 * Borderless form hosting a ResourceView explorer. Choosing a resource in it hands that resource
 * to CommandHelper.LoadObjInHand for adding to the scene. Construction builds the explorer once
 * from engine and editor paths, sets which resource types it shows, and subscribes to its select
 * event. Closing the form releases the explorer's scene, and AfterSaveActorFile asks it to refresh
 * its DIY list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using ResourcePack;
using MovieEditor.ResourceExplorer;

namespace MovieEditor
{
	/// <summary>
	/// ResourceForm 
	/// </summary>
	public class ResourceFormEx : System.Windows.Forms.Form
	{
        /// <summary>
        /// Created on the first InitResource call; null until then.
        /// </summary>
        private MovieEditor.ResourceExplorer.ResourceView m_ResourceView;
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public ResourceFormEx()
		{
            InitializeComponent();
            InitResource();
		}

        private void ResourceFormEx_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The null check makes repeated calls do nothing after the first.
        /// </summary>
        private void InitResource()
        {
            if (m_ResourceView == null)
            {
                m_ResourceView = new MovieEditor.ResourceExplorer.ResourceView(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir);
                // The flags are indexed by ResourceType cast to int. STATUS, POINTLIGHT and
                // MATERIAL are switched off here, though the switch in OnResouceSelectEvent still
                // handles them.
                // BLEND, UI, UIMUTI and SEQUENCE have no ResourcePack.ResourceType value: left out.
                m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.ERT_Actor] = true;
                // m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.BLEND] = true;
                m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.ERT_SFX] = true;
                // m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.UI] = true;
                // m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.UIMUTI] = true;
                m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.ERT_State] = false;
                m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.ERT_PointLight] = false;
                // m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.SEQUENCE] = true;
                m_ResourceView.EnableResource[(int)ResourcePack.ResourceType.ERT_MTL] = false;

                // Called only after all the type flags are set.
                m_ResourceView.InitExplorer();

                m_ResourceView.Dock = DockStyle.Fill;
                this.Controls.Add(m_ResourceView);
                // Every resource the user selects in the explorer arrives at OnResouceSelectEvent.
                m_ResourceView.SelectEvent += new ResouceSelectEvent(this.OnResouceSelectEvent);

                m_ResourceView.Show();
            }
        }

        private void ResourceFormEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_ResourceView != null)
            {
                // 事先删掉List，释放对应的FPK资源包
                m_ResourceView.ReleaseScene();
            }
        }

        /// <summary>
        /// The event value must be a KResourceInfo; a null value is ignored.
        /// </summary>
        public void OnResouceSelectEvent(Object sender, ResourceSelectEventArgs e)
        {
            KResourceInfo resInfo = (KResourceInfo)e.Value;
            if (resInfo == null)
            {
                return;
            }
            
            // The ID passed on is -1 cast to uint, which is 4294967295.
            int nSpliteID = -1;
            uint uID = (uint)nSpliteID;

            // MOT_ACTOR stays the object type for every resource type except the three handled in
            // the switch.
            EnumObjectType eot = EnumObjectType.MOT_ACTOR;
            EnumResourceType ert = RTConvert.RTtoERT(resInfo.ResourceType);
            switch (resInfo.ResourceType)
            {
                case ResourceType.ERT_State:
                    eot = EnumObjectType.MOT_STATUS;
                    break;

                case ResourceType.ERT_PointLight:
                    eot = EnumObjectType.MOT_POINTLIGHT;
                    break;

                case ResourceType.ERT_MTL:
                    eot = EnumObjectType.MOT_MATERIAL;
                    break; 

                default:
                    break;
            }

            //添加到场景中
            CommandHelper.LoadObjInHand(resInfo.Path, EnumInstanceType.EIT_Object, eot, uID, ert, resInfo.ResourceID);
        }

        /// <summary>
        /// Has the EventHandler signature, so it can be subscribed to a save event; it does nothing
        /// before the explorer exists.
        /// </summary>
        public void AfterSaveActorFile(object sender, EventArgs e)
        {
            if (m_ResourceView != null)
            {
                m_ResourceView.ReFreshDIYSource();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Load and FormClosing handlers; the form has no border.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ResourceFormEx
            // 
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
