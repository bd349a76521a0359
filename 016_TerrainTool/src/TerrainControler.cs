/*
 * Routes host events to the terrain form. After BindEvent subscribes it, view events create and
 * dock the form in the main window or remove it. Data-change events refresh the form's texture
 * tree. The form reference in m_TerrainForm is shared by these handlers and is only set by
 * ShowFrm. App and EventManager must be assigned before events arrive.
 */
using System.Windows.Forms;
using AppFramework;
using KCommonData;

namespace TerrainTool
{
    public class TerrainControler : IReceiver
    {
        private IKApp m_App = null;
        public IKApp App { get { return m_App; } set { m_App = value; } }

        private KEventManager m_EventManager = null;
        public KEventManager EventManager { get { return m_EventManager; } set { m_EventManager = value; } }

        public void BindEvent(EnumEventType eType)
        {
            // If EventManager is still unset, the subscription is silently skipped, so assign
            // EventManager before binding.
            if (null != m_EventManager)
                m_EventManager.AddReceiver(eType, this);
        }

        void _ReceiveDataEvent(object pSender, KEventArg e)
        {
            // The raw id is reinterpreted according to the event type. Only DataChanged has an
            // effect here.
            EnumDataEvent EventId = (EnumDataEvent)e.EventId;
            switch (EventId)
            {
                case EnumDataEvent.DataChanged:
                    OnTerrainCreated();
                    break;
                default:
                    break;
            }
        }

        void _ReceiveViewEvent(object pSender, KEventArg e)
        {
            EnumViewEvent EventId = (EnumViewEvent)e.EventId;
            switch (EventId)
            {
                case EnumViewEvent.ShowFrm:
                    OnShowFrm();
                    break;
                case EnumViewEvent.RemoveFrm:
                    OnRemoveFrm();
                    break;
                default:
                    break;
            }
        }

        public void ReceiveEvent(object pSender, KEventArg e)
        {
            // Events this controller sent itself are ignored so they do not loop back into it.
            if (pSender == this)
                return;

            switch (e.eType)
            {
                case EnumEventType.ViewEvent:
                    _ReceiveViewEvent(pSender, e);
                    break;

                case EnumEventType.DataEvent:
                    _ReceiveDataEvent(pSender, e);
                    break;
            }
        }

        private void OnRemoveFrm()
        {
            // Before the first ShowFrm there is nothing to remove. After removal, the field still
            // holds the old form.
            if (m_TerrainForm == null)
                return;

            MainWindow wnd = App.GetMainWindow();
            if (null == wnd)
                return;
            wnd.RemoveControl(m_TerrainForm);
        }

        private void OnShowFrm()
        {
            // Each ShowFrm builds a new form and replaces the previous reference. The field is set
            // even when the main window is missing.
            m_TerrainForm = new TerrainForm();
            MainWindow wnd = App.GetMainWindow();
            if (null == wnd)
                return;

            m_TerrainForm.Dock = DockStyle.Fill;
            // A Form must be non-top-level to be hosted as a child control in the main window.
            m_TerrainForm.TopLevel = false;
            m_TerrainForm.FillTextureTree();

            wnd.AddControl(m_TerrainForm);
            wnd.CheckToolVisable();
            m_TerrainForm.Show();
        }

        private void OnTerrainCreated()
        {
            // Data changes that arrive before the form exists are ignored, because ShowFrm fills
            // the tree when it creates the form.
            if(null == m_TerrainForm)
                return;

            m_TerrainForm.FillTextureTree();
        }

        private TerrainForm m_TerrainForm = null;
    }
}
