/*
 * Shows the environment panel inside the main window in response to events. Once an event type is
 * bound, the event manager calls ReceiveEvent, which passes view events to _ReceiveViewEvent, and
 * that opens or removes the embedded EnvironmentForm. App and EventManager must be set before
 * BindEvent, and App is read with no null check when an event arrives.
 */
using System;
using System.Windows.Forms;

using AppFramework;
using KCommonData;
using Environment;

namespace Environment
{
	public class EnvironmentControler : IReceiver
	{
		#region MemberData

		private IKApp m_App = null;
		private KEventManager m_EventManager = null;

		private EnvironmentForm m_EnvironmentForm = null;

		public IKApp	 App		{get{return m_App;}	 set{m_App = value;}}
		public KEventManager EventManager {get{return m_EventManager;} set{m_EventManager = value;}}

		#endregion

		#region Event

		public void BindEvent( EnumEventType eType)
		{
			// Without an event manager, binding does nothing and no events ever reach this object.
			if ( m_EventManager != null )
			{
				m_EventManager.AddReceiver( eType, this);
			}
		}

		private void _ReceiveViewEvent(object pSender, KEventArg e)
		{
			EnumViewEvent eId = (EnumViewEvent)e.EventId;
			switch ( eId)
			{
				case EnumViewEvent.VE_ShowMapSetting:
					OnShowFrm();
					break;
				case EnumViewEvent.VE_CloseMapSetting:
					OnRemoveFrm();
					break;
				default:
					break;
			}
		}

		public void ReceiveEvent(object pSender, KEventArg e)
		{
			// Events this object raised itself are ignored.
			if ( pSender == this)
				return;

			EnumEventType eType = e.eType;
			switch (e.eType)
			{
				case EnumEventType.ET_ViewEvent:
					_ReceiveViewEvent( pSender, e);
					break;
				default:
					break;
			}
		}

		#endregion

		private void OnRemoveFrm()
		{
			if ( m_EnvironmentForm == null )
				return;
			MainWindow mainFrm = App.GetMainWindow();
			if (  mainFrm == null )
				return;
			mainFrm.RemoveControl( m_EnvironmentForm);
		}
		private void OnShowFrm()
		{
			// A new form is created on every show request, even when the main window turns out to
			// be null.
			m_EnvironmentForm = new EnvironmentForm();
			MainWindow mainFrm = App.GetMainWindow();
			if (  mainFrm == null )
				return;
			m_EnvironmentForm.Dock = DockStyle.Fill;
			m_EnvironmentForm.TopLevel = false;
			m_EnvironmentForm.FormBorderStyle = FormBorderStyle.None;
			mainFrm.AddControl( m_EnvironmentForm);
			mainFrm.CheckToolVisable();
			m_EnvironmentForm.Show();
		}

	}
}
