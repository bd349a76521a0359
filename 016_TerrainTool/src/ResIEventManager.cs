/*
 * A process-wide publish/subscribe channel for resource-edit messages. Receivers register with the
 * single shared instance. SendEvent then calls every registered receiver synchronously, in
 * registration order, with the sender and an REArg. The REArg carries a message id and up to two
 * untyped parameters whose meaning depends on that id.
 */
using System.Collections.Generic;

namespace TerrainTool
{
    //--资源编辑消息Id-------------------------------------------------------------
    public enum REId
    {
        Null,
        ResourceSelected,
    }

    //--资源编辑消息参数-------------------------------------------------------------
    public class REArg
    {
        public REId Id = REId.Null;
        public object Param1 = null;
        public object Param2 = null;

        public REArg(REId id, object Param1)
        {
            Id = id;
            this.Param1 = Param1;
            // Single-parameter messages leave Param2 null, so receivers must not assume it is set.
            this.Param2 = null;
        }
        public REArg(REId id, object Param1, object Param2)
        {
            Id = id;
            this.Param1 = Param1;
            this.Param2 = Param2;
        }
    }

    //-资源接收者接口----------------
    public interface IResReceiver
    {
        void ReceiveEvent(object pSender, REArg e);
    }


    //-资源事件管理类------------------------
    public class ResEventManager
    {
        public static ResEventManager Instance
        {
            get { return s_EventManager; }
        }

        public void AddReceiver(IResReceiver pIReceiver)
        {
            // Duplicates are not checked, so a receiver added twice is called twice per event, and
            // one Remove drops only its first entry.
            m_listReceiver.Add(pIReceiver);
        }

        public void RemoveReceiver(IResReceiver pIReceiver)
        {
            m_listReceiver.Remove(pIReceiver);
        }

        public void SendEvent(object pSender, REArg eArg)
        {
            // Count is re-read on every pass, so a receiver added during dispatch is also called
            // in the same send.
            for (int i = 0; i < m_listReceiver.Count; ++i)
            {
                IResReceiver pReceiver = m_listReceiver[i];
                pReceiver.ReceiveEvent(pSender, eArg);
            }
        }

        private List<IResReceiver> m_listReceiver = new List<IResReceiver>();
        /// <summary>
        /// Created once, when the type is first used, and returned by Instance.
        /// </summary>
        private static ResEventManager s_EventManager = new ResEventManager();
    }
}
