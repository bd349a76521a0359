// Stand-in for the map editor host's plug-in API (KCommonData data layer): what the plug-ins 007, 014, 016 and 018 call.
using System.Windows.Forms;
using EngineInterop;

namespace KCommonData
{
    public enum SCENESTATE
    {
        SCENESTATE_GAME,
        SCENESTATE_EDIT,
        SCENESTATE_OBJECT,
        SCENESTATE_TERRAIN,
        SCENESTATE_REGION,
    }

    /// <summary>The host's data layer: the open scene and the editing state.</summary>
    public class KDataLayer
    {
        private static KDataLayer s_Instance = new KDataLayer();
        public static KDataLayer Instance { get { return s_Instance; } }

        // The host starts with an empty scene; the scene plug-in replaces it when a map is built or opened.
        private KGSceneCLR m_Scene = new KGSceneCLR();
        private SCENESTATE m_EditState = SCENESTATE.SCENESTATE_GAME;

        public KGSceneCLR Scene { get { return m_Scene; } set { m_Scene = value; } }
        public SCENESTATE EditState { get { return m_EditState; } }

        public void SetEditState(SCENESTATE eState)
        {
            m_EditState = eState;
        }

        public void OnUndoRedo(bool bUndo, int nStep)
        {
            if (m_Scene != null)
                m_Scene.UndoRedo(bUndo, nStep);
        }

        /// <summary>Puts the model at strPath in the user's hand, to be placed in the scene.</summary>
        public void LoadObjInHand(string strPath, int nType)
        {
            if (m_Scene != null)
                m_Scene.LoadObjInHand(strPath, nType);
        }
    }

    /// <summary>The host's folders.</summary>
    public static class EditorLayer
    {
        public static string WorkingDir { get { return Application.StartupPath; } }
        public static string RootDir { get { return Application.StartupPath; } }
        public static string SourcesDir { get { return Application.StartupPath + "\\source"; } }
    }

    /// <summary>The host's engine objects.</summary>
    public static class EngineLayer
    {
        public static KGBaseCLR Baselib = new KGBaseCLR();
    }

    public static class HelperFun
    {
        public static bool IsCtrlPressed() { return (Control.ModifierKeys & Keys.Control) != 0; }
        public static bool IsAltPressed() { return (Control.ModifierKeys & Keys.Alt) != 0; }
        public static bool IsShitPressed() { return (Control.ModifierKeys & Keys.Shift) != 0; }
    }
}
