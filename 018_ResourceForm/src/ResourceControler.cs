/*
 * Opens and closes the resource panel in the host main window in response to view events. KPlugin
 * fills in App and EventManager and then calls BindEvent. After that, ReceiveEvent sends
 * EnumET_ViewEvent events to _ReceiveViewEvent, which calls OnShowFrm or OnRemoveFrm. Exceptions
 * from handling are shown in a message box rather than thrown.
 */
using System;
using System.Windows.Forms;

using KCommonData;
using AppFramework;

namespace ResourceForm
{
    public class ResourceControler
        : IReceiver
    {
        private AppFramework.IKApp m_App;
        public AppFramework.IKApp App
        {
            get
            {
                return m_App;
            }
            set
            {
                m_App = value;
            }
        }
        private KEventManager m_EventManager;
        public KEventManager EventManager
        {
            get
            {
                return m_EventManager;
            }
            set
            {
                m_EventManager = value;
            }
        }
        /// <summary>
        /// Without an event manager, nothing is registered and no events arrive.
        /// </summary>
        public void BindEvent(EnumEventType eType)
        {
            if (m_EventManager != null)
            {
                m_EventManager.AddReceiver(eType, this);
            }
        }

        #region 界面处理

        private void _ReceiveViewEvent(object pSender, KEventArg e)
        {

            try
            {
                // EventId is cast straight to EnumViewEvent; ids that match no case are ignored.
                EnumViewEvent eVid = (EnumViewEvent)e.EventId;
                switch (eVid)
                {
                    case EnumViewEvent.EnumVE_ResourceFrmShow:
                        OnShowFrm();
                        break;
                    case EnumViewEvent.EnumVE_ResourceFrmClose:
                        OnRemoveFrm();
                        break;
                    default:
                        break;
                }
            }
            catch(Exception ex)
            {
                string strErr = "ResourceControler::_ReceiveViewEvent :" + ex.Message;
                MessageBox.Show(strErr);
            }
        }

        #endregion

        #region IReceiver 成员

        public void ReceiveEvent(object pSender, KEventArg e)
        {
            // Skips events this controller sent itself.
            if (pSender == this) return;

            try
            {
                switch (e.eType)
                {
                    case EnumEventType.EnumET_ViewEvent:
                        {
                            _ReceiveViewEvent(pSender, e);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            (Exception ex)
            {
                string strErr = "ResourceControler::ReceiveEvent :" + ex.Message;
                MessageBox.Show(strErr);
            }
        }

        #endregion
        ResourceFormEx m_ResourceForm;
        private void OnRemoveFrm()
        {
            // The reference is kept after removal, so a later remove without a show passes the
            // same form again.
            if (m_ResourceForm == null) return;

            MainWindow mainWindow = App.GetMainWindow();
            if (mainWindow == null) return;

            mainWindow.RemoveControl(m_ResourceForm);
        }

        private void OnShowFrm()
        {
            // Each show creates a new form and replaces the stored reference. The form is created
            // even when the main window turns out to be null.
            m_ResourceForm = new ResourceFormEx();

            MainWindow mainWindow = App.GetMainWindow();
            if (mainWindow == null) return;
            m_ResourceForm.Dock = DockStyle.Fill;
            // Cleared so the form can be hosted as a child control of the main window rather than
            // as its own window.
            m_ResourceForm.TopLevel = false;

           
            mainWindow.AddControl(m_ResourceForm);
            mainWindow.CheckToolVisable();
            m_ResourceForm.Show();
        }
    }
}
