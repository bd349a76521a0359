/*
 * Creates, removes and activates camera elements in the plot and raises events so other code can
 * react. AddCamera reads the editor's current camera position and look-at point, builds the
 * camera's property values, adds the element through PlotDataManager, gives it a default animation
 * group, and then raises AfterCameraAdd. SetActiveCamera acts only on elements whose object type
 * is MOT_CAMERA: it tells the engine to switch cameras and then raises CameraActive.
 */
using System;
using System.Collections.Generic;
using MovieEditor.DataLayer;
using MovieEditor.DataSource;

namespace MovieEditor.Controller
{
    /// <summary>
    /// Carries the affected element for both AfterCameraAdd and CameraActive.
    /// </summary>
    public class CameraEventArgs : EventArgs
    {
        KElement m_element;
        public CameraEventArgs(KElement element)
        {
            m_element = element;
        }
        public KElement Element
        {
            get { return m_element; }
        }
    }
    internal class CameraController
    {
        // Singleton.
        static CameraController s_CameraController = new CameraController();
        public static CameraController Instance { get { return s_CameraController; } }

        /// <summary>
        /// Owned by this controller and exposed read-only through CameraDataSource.
        /// </summary>
        private KCameraDataSource m_CameraDataSource = new KCameraDataSource();
        #region 摄像机事件
        /// <summary>  添加摄像机回调  </summary>
        public delegate void OnAfterCameraAdd(CameraEventArgs e);
        public event OnAfterCameraAdd AfterCameraAdd;
        /// <summary>  摄像机激活回调  </summary>
        public delegate void OnCameraActive(CameraEventArgs e);
        public event OnCameraActive CameraActive;
        #endregion 摄像机事件

        public KCameraDataSource CameraDataSource { get { return m_CameraDataSource; } }

        public KElement AddCamera(string name = "")
        {
            string strResPath = "data\\editor\\MovieModel\\Camera.Mesh";
            EditorData editorData = new EditorData();
            // The cast needs GetEditorProperty to return a float[]. The position and look-at
            // fields are read from editorData only after this array has been assigned.
            editorData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
            // The editor camera's position is used with unit scale and zero rotation. The same
            // value is stored below as both the current and the initial transform.
            KTRSValue tran = new KTRSValue()
            {
                TranX = editorData.m_CameraPosX,
                TranY = editorData.m_CameraPosY,
                TranZ = editorData.m_CameraPosZ,
                ScaleX = 1f,
                ScaleY = 1f,
                ScaleZ = 1f,
                RotationX = 0f,
                RotationY = 0f,
                RotationZ = 0f,
            };
            Positon3D lookAtTrans = new Positon3D()
            {
                X = editorData.m_CameraLookAtX,
                Y = editorData.m_CameraLookAtY,
                Z = editorData.m_CameraLookAtZ
            };

            System.Collections.Generic.List<KValue> listValue = new System.Collections.Generic.List<KValue>();
            // The ID is formatted with at least three digits: 7 becomes "007" and 1234 stays
            // "1234". An empty name therefore gives "Camera_007", or the Chinese form when the UI
            // culture is Chinese.
            string strCurID = PlotDataManager.Instance.PlotData.CurElementID.ToString("D3");
            string cameraName = name;
            if (string.IsNullOrEmpty(cameraName))
            {
                cameraName = EditorLayer.m_bIsCurrentUICultureChinese ? ("摄像机_" + strCurID) : ("Camera_" + strCurID);
            }
            listValue.AddRange(new KValue[]
            {
                new KValue(EnumPropertyType.EPT_RESOURCE_NAME, strResPath),//模型
		        new KValue(EnumPropertyType.EPT_Object_Trans, tran),                //位置
                new KValue(EnumPropertyType.EPT_Object_InitTrans, tran),
		        new KValue(EnumPropertyType.EPT_Object_CameraTarget_Trans, lookAtTrans),//注视点
                new KValue(EnumPropertyType.EPT_Object_CameraTarget_InitTrans, lookAtTrans),
                new KValue(EnumPropertyType.EPT_Object_Visable, false),
		        new KValue(EnumPropertyType.EPT_TEXT, cameraName)});
            ObjectParam param = new ObjectParam(EnumObjectType.MOT_CAMERA, strResPath, listValue);
            KElement element = PlotDataManager.Instance.AddNewElement(param, this);
            // If AddNewElement returns null, no animation group is added, but AfterCameraAdd is
            // still raised and null is returned.
            if (element != null)
            {
                //default add aniGroup
                PlotDataManager.Instance.AddElementAniGroup(element.ID);   
            }
            AfterCameraAdd(new CameraEventArgs(element));
            return element;
        }

        public void RemoveCamera(KElement element)
        {
            if (element == null)
                return;
            uint  id = element.ID;
            // Removal is left to PlotDataManager, with this controller as sender and true.
            PlotDataManager.Instance.RemoveElement(id, this, true);
        }

        public void SetActiveCamera(KElement element)
        {
            if (element == null)
                return;
            if (element.MovieObject.Type == EnumObjectType.MOT_CAMERA)
            {
                // The engine is given the movie object's ID, not the element's ID.
                CommandHelper.SetActiveCamera(element.MovieObject.ID);
                CameraActive(new CameraEventArgs(element));
            }
        }
        public void SetActiveCamera(uint elementID)
        {
            KElement element = PlotDataManager.Instance.GetElement(elementID);
            SetActiveCamera(element);
        }
    }
}
