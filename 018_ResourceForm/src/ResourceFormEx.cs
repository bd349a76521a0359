/*
 * Hosts a ResourceView browser inside a borderless form. The constructor builds the view once,
 * enables seven resource types, adds one resource pack and subscribes to selection and preview
 * clicks. A selection loads the item into the data layer and broadcasts its path through
 * ResEventManager. A preview click opens a new ModelView.
 */
using System;
using System.Windows.Forms;

using KCommonData;
using ResourcePack;
using ResourceControls;
namespace ResourceForm
{
    public partial class ResourceFormEx : Form
    {
        public ResourceFormEx()
        {
            InitializeComponent();
            InitResource();
        }

        private void ResourceFormEx_Load(object sender, EventArgs e)
        {

        }
        ResourceView m_ResourceView = null;
        private void InitResource()
        {
            // Guard so that repeated calls do not build a second view.
            if (m_ResourceView == null)
            {
                m_ResourceView = new ResourceView(Application.StartupPath, EditorLayer.RootDir);

                m_ResourceView.EnableResource[(int)ResourceTypes.Library] = true;
                m_ResourceView.EnableResource[(int)ResourceTypes.Prefab] = true;
                m_ResourceView.EnableResource[(int)ResourceTypes.Raw] = true;
                m_ResourceView.EnableResource[(int)ResourceTypes.Other] = true;

                m_ResourceView.EnableResource[(int)ResourceTypes.Mesh] = true;
                m_ResourceView.EnableResource[(int)ResourceTypes.Material] = true;
                m_ResourceView.EnableResource[(int)ResourceTypes.Skeleton] = true;

                KResourcePack pack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源");
                m_ResourceView.AddPack(pack);

                m_ResourceView.Init();
                m_ResourceView.Dock = DockStyle.Fill;
                this.Controls.Add(m_ResourceView);
                m_ResourceView.SelectEvent += new ResouceSelectEvent(OnResouceSelectEvent);
                m_ResourceView.PreViewClickEvent += new PreViewButtonClickEvent(OnPreviewButtonClick);
                m_ResourceView.Show();
            }
        }
        public void OnResouceSelectEvent(object sender, ResourceSelectEventArgs e)
        {
            // A direct cast, so a Value of another type throws; a null Value returns early.
            KResourceInfo rslt = (KResourceInfo)e.Value;
            if (rslt == null) return;
            KCommonData.KDataLayer.Instance.LoadObjInHand(rslt.Path, 0);

            // Sent with this form as the sender, so every registered ModelView loads the path.
            REArg agr = new REArg(REId.ResourceSelected, rslt.Path);
            ResEventManager.Instance.SendEvent(this, agr);
        }

        public void OnPreviewButtonClick(object sender, ResourceSelectEventArgs e)
        {
            // A new window opens on each click. It stays registered with ResEventManager, so it
            // also follows later selections until it is closed.
            ModelView modelView = new ModelView();
             KResourceInfo rslt = (KResourceInfo)e.Value;
            if (rslt != null)
            {
                modelView.LoadModel(rslt.Path);
            }
            modelView.Show(this);
        }
    }
}
