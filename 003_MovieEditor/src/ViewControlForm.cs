using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    /// <summary>
    /// Holds the scene's render views: the main view, docked inside this form, and one window per
    /// camera shown through its own output window. Undocked, the form takes the set resolution
    /// scaled by Ratio (a percentage).
    /// </summary>
    public class ViewControlForm : Form
    {
        private SceneForm m_SceneForm;
        private ViewWindow m_MainView;
        private Dictionary<uint, ViewWindow> m_CameraViews = new Dictionary<uint, ViewWindow>();
        private int m_nResolutionWidth = 1280;
        private int m_nResolutionHeight = 720;
        private int m_nRatio = 100;

        public ViewControlForm(SceneForm SceneFrm)
        {
            m_SceneForm = SceneFrm;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ViewControlForm";
        }

        public int ResolutionWidth
        {
            get { return m_nResolutionWidth; }
            set { m_nResolutionWidth = value; }
        }

        public int ResolutionHeight
        {
            get { return m_nResolutionHeight; }
            set { m_nResolutionHeight = value; }
        }

        public int Ratio
        {
            get { return m_nRatio; }
            set { m_nRatio = value; }
        }

        /// <summary>Sizes the undocked form to the resolution times the ratio.</summary>
        public void ResetResolution()
        {
            if (this.Dock != DockStyle.None)
                return;
            this.Size = new Size(m_nResolutionWidth * m_nRatio / 100, m_nResolutionHeight * m_nRatio / 100);
        }

        /// <summary>Creates the main view and its output window; false when the scene refuses it.</summary>
        public bool AddView()
        {
            if (m_MainView != null)
                return true;
            ViewWindow view = new ViewWindow(m_SceneForm);
            view.TopLevel = false;
            view.FormBorderStyle = FormBorderStyle.None;
            view.Dock = DockStyle.Fill;
            this.Controls.Add(view);
            view.Show();

            long nOutputWindowID = m_SceneForm.AddOutputWindow("", view.Handle, OUTPUTWND.SCENE_MAIN);
            if (nOutputWindowID == -1)
            {
                this.Controls.Remove(view);
                view.Dispose();
                return false;
            }
            view.OutputWindowID = nOutputWindowID;
            m_SceneForm.SetCurOutputWindow(nOutputWindowID);
            m_MainView = view;
            return true;
        }

        /// <summary>Opens a window that shows what the camera element sees; one per camera.</summary>
        public void AddCameraView(uint nCameraElementId, IWin32Window owner = null)
        {
            if (m_CameraViews.ContainsKey(nCameraElementId))
                return;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(nCameraElementId);
            if (element == null)
                return;

            ViewWindow view = new ViewWindow(m_SceneForm);
            view.Text = element.Name;
            view.Size = new Size(m_nResolutionWidth / 4, m_nResolutionHeight / 4);
            if (owner != null)
                view.Show(owner);
            else
                view.Show();

            long nOutputWindowID = m_SceneForm.AddOutputWindow(element.Name, view.Handle, OUTPUTWND.SCENE_MAIN);
            if (nOutputWindowID == -1)
            {
                view.Dispose();
                return;
            }
            view.OutputWindowID = nOutputWindowID;
            m_CameraViews[nCameraElementId] = view;
            view.FormClosed += delegate (object sender, FormClosedEventArgs e) { RemoveCameraView(nCameraElementId); };
            CommandHelper.SynchronizeCamera(element.MovieObject.ID, nOutputWindowID);
        }

        public void RemoveCameraView(uint nCameraElementId)
        {
            ViewWindow view;
            if (!m_CameraViews.TryGetValue(nCameraElementId, out view))
                return;
            m_CameraViews.Remove(nCameraElementId);
            m_SceneForm.RemoveOutputWindow(view.OutputWindowID);
            if (!view.IsDisposed)
                view.Close();
        }

        /// <summary>The camera's output window, or -1 when the camera has no view.</summary>
        public long GetOutputWndID(uint nCameraElementId)
        {
            ViewWindow view;
            if (!m_CameraViews.TryGetValue(nCameraElementId, out view))
                return -1;
            return view.OutputWindowID;
        }

        public void RemoveAllView()
        {
            foreach (uint nCameraElementId in new List<uint>(m_CameraViews.Keys))
                RemoveCameraView(nCameraElementId);
            if (m_MainView != null)
            {
                m_SceneForm.RemoveOutputWindow(m_MainView.OutputWindowID);
                this.Controls.Remove(m_MainView);
                m_MainView.Dispose();
                m_MainView = null;
            }
        }

        /// <summary>Binds every output window again to its view's (new) native window.</summary>
        public void RecreateAllView()
        {
            if (m_MainView != null)
                m_SceneForm.RecreateOutputWindow(m_MainView.OutputWindowID, m_MainView.Handle);
            foreach (ViewWindow view in m_CameraViews.Values)
                m_SceneForm.RecreateOutputWindow(view.OutputWindowID, view.Handle);
        }

        /// <summary>
        /// Per frame: a camera view whose element is gone is closed; the others follow their
        /// camera.
        /// </summary>
        public void FrameMove()
        {
            foreach (uint nCameraElementId in new List<uint>(m_CameraViews.Keys))
            {
                KElement element = PlotDataManager.Instance.PlotData.GetElement(nCameraElementId);
                if (element == null)
                    RemoveCameraView(nCameraElementId);
                else
                    CommandHelper.SynchronizeCamera(element.MovieObject.ID, m_CameraViews[nCameraElementId].OutputWindowID);
            }
        }
    }
}
