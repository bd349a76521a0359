/*
 * Plugin entry point: SetUp fails if the host app or its main window is null, and otherwise
 * creates a TerrainControler tied to the app and subscribes it to view and data events.
 */
using AppFramework;
using KCommonData;

namespace TerrainTool
{
    class KPlugin : IPlugin
    {
        public bool SetUp(IKApp piApp)
        {
            if (null == piApp)
                return false;

            MainWindow Wnd = piApp.GetMainWindow();
            if (null == Wnd)
                return false;

            // The controller is kept in a field so it stays referenced after SetUp returns.
            m_Controler = new TerrainControler();
            m_Controler.App = piApp;

            m_Controler.EventManager = piApp.GetEventManager();
            m_Controler.BindEvent(EnumEventType.ViewEvent);
            m_Controler.BindEvent(EnumEventType.DataEvent);

            return true;
        }

        public bool Release()
        {
            return true;
        }

        private TerrainControler m_Controler = null;
    }
}
