/*
 * Hosts an actor check window with four child forms and a 3D view that shows one model at a time.
 * The player list sits in the left split panel, and the redress, bind and animation forms sit in
 * tabs on the right. The constructor must call InitScene before InitForm, because InitViewFrom
 * builds the view and its output window from m_Scene. OnChangeSelectActor and
 * OnChangeShowModelHandle swap the model in the scene, track it in m_nShowModelHandle, and pass
 * each change to whichever tab forms exist. Closing removes the shown model, releases the scene
 * and closes the child forms.
 */
using MovieEngineCLR;
using System;
using System.Windows.Forms;
using MovieEditor.ResourceExplorer;

namespace MovieEditor.ActorEditor
{
    public partial class KPlayerCheckTool : Form
    {
        KPlayerListForm m_PlayerListForm;

        KPlayerRedressForm m_PlayerRedressForm;
        KPlayerBindForm m_PlayerBindForm;
        KPlayerAniform  m_PlayerAniForm;

        /// <summary>
        /// Embedded render view that draws m_Scene into its PanelView.
        /// </summary>
        ViewWindow m_ViewControl;
        KGSceneCLR m_Scene;
        /// <summary>
        /// Handle of the model currently appended to m_Scene; 0 means no model is shown, and the
        /// swap methods test for that value before calling RemoveModel.
        /// </summary>
        long m_nShowModelHandle;

        /// <summary>
        /// Raised through OnAfterSaveActorFile, which passes on the sender and arguments it
        /// receives.
        /// </summary>
        public event AfterSaveFile AfterSaveActorFile;

        public KPlayerCheckTool()
        {
            InitializeComponent();
            // Must run before InitForm, since the view window and its output window are built from
            // m_Scene.
            InitScene();
            InitForm();
        }

        private void InitForm()
        {
            InitPlayerListForm();
            InitPlayerDressForm();
            InitPlayerBindForm();
            InitPlayerAniForm();
            InitViewFrom();
        }

        private void InitPlayerListForm()
        {
            m_PlayerListForm = new KPlayerListForm(this);
            // WinForms will not add a top-level Form to another control's Controls, so each
            // embedded form clears TopLevel before it is added.
            m_PlayerListForm.TopLevel = false;
            splitContainer1.Panel1.Controls.Add(m_PlayerListForm);
            m_PlayerListForm.Dock = DockStyle.Fill;
            m_PlayerListForm.Show();
        }

        private void InitPlayerDressForm()
        {
            m_PlayerRedressForm = new KPlayerRedressForm(this);
            m_PlayerRedressForm.TopLevel = false;
            this.tabControlPanel_Redress.Controls.Add(m_PlayerRedressForm);
            m_PlayerRedressForm.Dock = DockStyle.Fill;
            m_PlayerRedressForm.Show();
        }

        private void InitPlayerBindForm()
        {
            // Unlike the list and redress forms, the bind and animation forms are built without a
            // reference to this window.
            m_PlayerBindForm = new KPlayerBindForm();
            m_PlayerBindForm.TopLevel = false;
            this.tabControlPanel_Bind.Controls.Add(m_PlayerBindForm);
            m_PlayerBindForm.Dock = DockStyle.Fill;
            m_PlayerBindForm.Show();
        }

        private void InitPlayerAniForm()
        {
            m_PlayerAniForm = new KPlayerAniform();
            m_PlayerAniForm.TopLevel = false;
            this.tabControlPanel_Ani.Controls.Add(m_PlayerAniForm);
            m_PlayerAniForm.Dock = DockStyle.Fill;
            m_PlayerAniForm.Show();
        }

        private void InitScene()
        {
            KGEngineCLR Engine = null;
            Engine = EngineLayer.atlEngine;
            // If the engine layer has no engine, no scene is created and m_Scene stays null.
            if (Engine != null)
            {
                m_Scene = Engine.NewEmptyScene();
            }
        }

        private void InitViewFrom()
        {
            m_ViewControl = new ViewWindow(m_Scene);
            m_ViewControl.TopLevel = false;
            this.panelEx_Scene.Controls.Add(m_ViewControl);
            m_ViewControl.Show();
            m_ViewControl.Dock = DockStyle.Fill;

            long nOutputWindowID = -1;
            // Registers the view panel's native window handle with the scene as a render target,
            // and stores the returned ID on the view.
            nOutputWindowID = m_Scene.AddOutputWindow(
                "",                                
                (long)m_ViewControl.PanelView.Handle,
                2
            );
            m_ViewControl.OutputWindowID = nOutputWindowID;
            // The view's own size changes also trigger a scene resize, as well as those of the
            // hosting panel.
            m_ViewControl.SizeChanged += new EventHandler(panelEx_Scene_SizeChanged);
        }

        void panelEx_Scene_SizeChanged(object sender, EventArgs e)
        {
            // m_Scene is null once the form has closed, or if no engine was available.
            if (m_Scene != null)
            {
                m_Scene.OnResizeWindow();
            }
        }

        private void KPlayerCheckTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Scene != null)
            {
                // The shown model is removed from the scene before the scene is released, and the
                // handle is reset so later swaps see no model.
                m_Scene.RemoveModel(m_nShowModelHandle);
                m_nShowModelHandle = 0;

                m_Scene.ReleaseScene();
                m_Scene = null;
            }

            if (m_PlayerRedressForm != null)
            {
                m_PlayerRedressForm.Close();
            }

            if (m_PlayerAniForm != null)
            {
                m_PlayerAniForm.Close();
            }

            if (m_PlayerListForm != null)
            {
                m_PlayerListForm.Close();
            }
        }

        private void EnableEditorForm(bool bEnable)
        {
            splitContainer1.Panel2.Enabled = bEnable;
        }

        public void OnChangeSelectActor(KGMovieActorCLR CurActor)
        {
            long nModelHandle = 0;

            // Only one model is displayed at a time: the previous one is removed before the new
            // actor's model is appended. Selecting null just clears the view.
            if (m_nShowModelHandle != 0)
            {
                m_Scene.RemoveModel(m_nShowModelHandle);
                m_nShowModelHandle = 0;
            }

            if (CurActor != null)
            {
                nModelHandle = CurActor.GetModelHandle();

                m_Scene.AppendModel(nModelHandle);
                m_nShowModelHandle = nModelHandle;
            }

            // Disables the whole tab area while no actor is selected, so the editors cannot act on
            // nothing.
            EnableEditorForm(CurActor != null);

            if (m_PlayerRedressForm != null)
            {
                m_PlayerRedressForm.OnChangeMovieActor(CurActor);
            }

            if (m_PlayerBindForm != null)
            {
                m_PlayerBindForm.OnChangeMovieActor(CurActor);
            }

            if (m_PlayerAniForm != null)
            {
                m_PlayerAniForm.OnChangeMovieActor(CurActor);
            }
        }

        public void OnChangeShowModelHandle(long nModelHandle, Object Sender)
        {
            // Unlike OnChangeSelectActor, this always appends the given handle and moves the
            // camera to it. Sender is passed on so each tab form can tell who made the change.
            if (m_nShowModelHandle != 0)
            {
                m_Scene.RemoveModel(m_nShowModelHandle);
                m_nShowModelHandle = 0;
            }

            m_Scene.AppendModel(nModelHandle);
            m_Scene.FocusOnModel();
            m_nShowModelHandle = nModelHandle;

            if (m_PlayerRedressForm != null)
            {
                m_PlayerRedressForm.OnChangeShowModelHandle(nModelHandle,Sender);
            }

            if (m_PlayerBindForm != null)
            {
                m_PlayerBindForm.OnChangeShowModelHandle(nModelHandle, Sender);
            }

            if (m_PlayerAniForm != null)
            {
                m_PlayerAniForm.OnChangeShowModelHandle(nModelHandle, Sender);
            }
        }

        public void OnChangePartMesh(EnumPartType PartType, Object Sender)
        {
        }

        /// <summary>
        /// Relays a save notification to AfterSaveActorFile subscribers, and does nothing when
        /// there are none.
        /// </summary>
        public void OnAfterSaveActorFile(object sender, EventArgs e)
        {
            if (AfterSaveActorFile != null)
            {
                AfterSaveActorFile(sender, e as EventArgs);
            }
        }

        public void ExportFbx(string strFileName)
        {
            // The dialog runs modally over this window and is disposed once it closes. Skinning is
            // exported, and ExportSelected is false, so the export is not limited to a selection.
            using (MovieEditor.Fbx.FbxExportForm form = new MovieEditor.Fbx.FbxExportForm(m_Scene))
            {
                form.EnableExportSkin = true;
                form.ExportFileName = strFileName;
                form.ExportSelected = false;

                form.ShowDialog(this);
            }
        }

        public void ExportUSD(string strFileName)
        {
            using (MovieEditor.USD.USDExportForm form = new MovieEditor.USD.USDExportForm(m_Scene))
            {
                form.ExportFileName = strFileName;

                form.ShowDialog(this);
            }
        }

        public delegate void AfterSaveFile(object sender, EventArgs e);

        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Socket data is refreshed only when the bind tab becomes the selected tab.
            if (e.NewTab == this.tabItem_Bind)
            {
                m_PlayerBindForm.RefreshSocket();
            }
        }
    }
}
