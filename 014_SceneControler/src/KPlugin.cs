/*
 * Plugin entry point. SetUp checks the host app and its main window, stores the app and its event
 * manager in GlobalObj, and then creates a KSceneControler subscribed to view events. GlobalObj
 * has to be filled before BindEvent runs, because BindEvent reads GlobalObj.EventManager and skips
 * registration when it is null.
 */
using KCommonData;
using AppFramework;

namespace SceneControler
{
    /// <summary>
    /// 模块插件类，继承自插件接口IPlugin
    /// </summary>
    internal class KPlugin : IPlugin
    {
        // 场景编辑接口对象
        KSceneControler m_SceneControler;
        /// <summary>
        /// 初始化接口
        /// </summary>
        /// <param name="piApp"></param>
        /// <returns></returns>
        public bool SetUp(IKApp piApp)
        {
            if (piApp == null)
            {
                return false;
            }

            MainWindow mainWindow = piApp.GetMainWindow();
            // If the app is null or has no main window, SetUp returns false before GlobalObj is
            // touched.
            if (mainWindow == null)
            {
                return false;
            }

            // 应用框架接口
            GlobalObj.App = piApp;
            // 事件通道
            GlobalObj.EventManager = piApp.GetEventManager();

            // 场景编辑接口
            m_SceneControler = new KSceneControler();
            m_SceneControler.BindEvent(EnumEventType.VIEW_EVENT);
            return true;
        }

        /// <summary>
        /// 释放DLL
        /// </summary>
        /// <returns></returns>
        public bool Release()
        {
            return true;
        }
    }
}
