/*
 * Holds the host application and its event manager in static properties; KPlugin.SetUp sets them
 * and KSceneControler reads them.
 */
using AppFramework;
using KCommonData;

namespace SceneControler
{
    internal class GlobalObj
    {
        static IKApp m_App;
        static KEventManager m_EventManager;
        public static IKApp App { get { return m_App; } set { m_App = value; } }
        public static KEventManager EventManager
        { get { return m_EventManager; } set { m_EventManager = value; } }
    }
}
