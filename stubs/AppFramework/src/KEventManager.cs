// Stand-in for the map editor host's plug-in API (KCommonData events): what the plug-ins 007, 014, 016 and 018 call.
using System.Collections.Generic;

namespace KCommonData
{
    /// <summary>
    /// Event channels. The plug-ins were written against different releases of the host, so the view
    /// channel goes by several names; they are one channel.
    /// </summary>
    public enum EnumEventType
    {
        ViewEvent = 1,
        ET_ViewEvent = ViewEvent,
        VIEW_EVENT = ViewEvent,
        EnumET_ViewEvent = ViewEvent,
        DataEvent = 2,
    }

    /// <summary>Ids of the view channel's events.</summary>
    public enum EnumViewEvent
    {
        NEW_MAP = 1,
        OPEN_MAP,
        SAVE_MAP,
        SAVE_MAP_AS,
        MAP_OPEND,
        MAP_CLOSED,
        VE_ShowMapSetting,
        VE_CloseMapSetting,
        ShowFrm,
        RemoveFrm,
        EnumVE_ResourceFrmShow,
        EnumVE_ResourceFrmClose,
    }

    /// <summary>Ids of the data channel's events.</summary>
    public enum EnumDataEvent
    {
        DataChanged = 1,
    }

    public class KEventArg
    {
        private EnumEventType m_eType;
        private int m_nEventId;
        private object m_Param;

        public KEventArg(EnumEventType eType, EnumViewEvent eEventId, object param)
        {
            m_eType = eType;
            m_nEventId = (int)eEventId;
            m_Param = param;
        }

        public KEventArg(EnumEventType eType, EnumDataEvent eEventId, object param) : this(eType, (EnumViewEvent)eEventId, param) { }

        public EnumEventType eType { get { return m_eType; } }
        /// <summary>The event's id, read as the enum of its channel.</summary>
        public int EventId { get { return m_nEventId; } }
    }

    public interface IReceiver
    {
        void ReceiveEvent(object pSender, KEventArg e);
    }

    /// <summary>Hands each event to every receiver added for its channel, in the order they were added.</summary>
    public class KEventManager
    {
        private Dictionary<EnumEventType, List<IReceiver>> m_Receivers = new Dictionary<EnumEventType, List<IReceiver>>();

        public void AddReceiver(EnumEventType eType, IReceiver receiver)
        {
            List<IReceiver> list;
            if (!m_Receivers.TryGetValue(eType, out list))
            {
                list = new List<IReceiver>();
                m_Receivers.Add(eType, list);
            }
            list.Add(receiver);
        }

        public void SendEvent(object pSender, KEventArg e)
        {
            List<IReceiver> list;
            if (!m_Receivers.TryGetValue(e.eType, out list))
                return;
            // A copy, so a receiver may add or remove receivers while the event is delivered.
            foreach (IReceiver receiver in list.ToArray())
            {
                receiver.ReceiveEvent(pSender, e);
            }
        }
    }
}
