/*
 * Keeps a camera and an output window in step: a timer that runs from the start ticks every 10 ms
 * and, each time, asks CommandHelper.SynchronizeCamera to sync the chosen camera's movie object
 * with OutputWindowID. Both IDs are set from outside through the properties.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class CameraViewWindow : Form
    {
        private int m_nOutputWindowId = -1;
        private UInt32 m_uCameraID;
        private SceneForm m_SceneForm;

        public int OutputWindowID
        {
            set { m_nOutputWindowId = value; }
            get { return m_nOutputWindowId; }
        }

        public UInt32 CameraID
        {
            get { return m_uCameraID; }
            set { m_uCameraID = value; }
        }

        public CameraViewWindow( SceneForm SceneFrm)
        {
            InitializeComponent();

            // 赋值
            m_uCameraID = UInt32.MaxValue;
            m_SceneForm = SceneFrm;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // 选择摄像机
            MovieEditor.DataLayer.KElement pElement = MovieEditor.DataLayer.PlotDataManager.Instance.PlotData.GetElement(m_uCameraID);
            // Until a camera element is found, each tick does nothing.
            if (pElement == null)
            {
                return;
            }

            // 定时刷新摄像机
            CommandHelper.SynchronizeCamera(pElement.MovieObject.ID, OutputWindowID);
        }
    }
}
