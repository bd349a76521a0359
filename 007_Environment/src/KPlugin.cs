/*
 * SetUp creates the environment controller, hands it the app and its event manager, and subscribes
 * it to view events; it returns false without an app or main window.
 */
using System;


using AppFramework;
using KCommonData;

namespace Environment
{
	class KPlugin : IPlugin
	{
		private EnvironmentControler m_Controler = null;

		#region IPlugin 成员

		public bool SetUp(IKApp piApp)
		{
			if (piApp == null)
				return false;

			MainWindow mainFrm = piApp.GetMainWindow();
			if (mainFrm == null)
				return false;

			m_Controler = new EnvironmentControler();
			m_Controler.App = piApp;
			m_Controler.EventManager = piApp.GetEventManager();
			m_Controler.BindEvent( EnumEventType.ET_ViewEvent);

			return true;
		}

		public bool Release()
		{
			return true;
		}
		#endregion
	}
}
