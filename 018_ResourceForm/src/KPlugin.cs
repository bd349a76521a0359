/*
 * Connects this resource plugin to the host application. SetUp needs an app that has a main
 * window; it then builds a ResourceControler, gives it the app and event manager, and subscribes
 * it to view events. Release does nothing.
 */
using System.Windows.Forms;

using AppFramework;
using KCommonData;

namespace ResourceForm
{
    class KPlugin : IPlugin
    {
        ResourceControler m_Controler = null;
        #region IPlugin 成员

        public bool SetUp(AppFramework.IKApp piApp)
        {
            if (piApp == null)
            {
                return false;
            }

            MainWindow mainWindow = piApp.GetMainWindow();
            if (mainWindow == null)
            {
                return false;
            }

            KEventManager eventManager = piApp.GetEventManager();
            m_Controler = new ResourceControler();
            m_Controler.App = piApp;
            m_Controler.EventManager = eventManager;

            // EventManager must be set before this call, because BindEvent does nothing while the
            // manager is null.
            m_Controler.BindEvent(EnumEventType.EnumET_ViewEvent);

            return true;
        }

  
        public bool Release()
        {
            return true;
        }

        #endregion
    }
}
