using System.Windows.Forms;
using EngineInterop;
using KCommonData;

namespace SceneControler
{
    /// <summary>
    /// 场景编辑主窗体: holds the open scene and shows it in a view window.
    /// </summary>
    public class MainForm : Form
    {
        KGSceneCLR m_Scene;
        ViewWindow m_ViewWindow;

        public MainForm()
        {
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "MainForm";
        }

        /// <summary>
        /// 加载场景
        /// </summary>
        public void LoadScene(string strMapName)
        {
            m_Scene = new KGSceneCLR();
            m_Scene.LoadScene(strMapName);
            ShowScene();
        }

        /// <summary>
        /// 创建场景
        /// </summary>
        public void CreateScene(int nSceneSize)
        {
            m_Scene = new KGSceneCLR();
            m_Scene.CreateScene(nSceneSize);
            ShowScene();
        }

        /// <summary>
        /// 保存地图
        /// </summary>
        public void SaveMap(string strFileName)
        {
            if (m_Scene != null)
            {
                m_Scene.SaveScene(strFileName);
            }
        }

        /// <summary>
        /// The scene becomes the host's open scene, drawn into the view window's panel.
        /// </summary>
        void ShowScene()
        {
            KDataLayer.Instance.Scene = m_Scene;

            m_ViewWindow = new ViewWindow(m_Scene);
            m_ViewWindow.TopLevel = false;
            m_ViewWindow.Dock = DockStyle.Fill;
            this.Controls.Add(m_ViewWindow);
            m_ViewWindow.Show();

            int nOutputWindowId = -1;
            m_Scene.AddOutputWindow("SceneView", m_ViewWindow.PanelView.Handle.ToInt32(), ref nOutputWindowId);
            m_ViewWindow.OutputWindowID = nOutputWindowId;
        }
    }
}
