/*
 * Event payload for a single NodeElement, plus a Cancel flag that starts false. A handler sets the
 * flag, and the raising code can read it once the handlers have run.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// NodeElement相关事件
    /// </summary>
    public class NodeElementEventArgs : EventArgs
    {
        /// <summary>
        /// 当前NE
        /// </summary>
        private NodeElement currentNodeElement;      

        /// <summary>
        /// 事件取消
        /// </summary>
        private bool cancel;

        public NodeElementEventArgs(NodeElement nodeElement)
        {
            // The node is stored without a null check; there is no setter, so it stays fixed.
            currentNodeElement = nodeElement;
        }

        /// <summary>
        /// 当前NE
        /// </summary>
        public NodeElement NodeElement
        {
            get
            {
                return currentNodeElement;
            }
        }

        /// <summary>
        /// 事件取消
        /// </summary>
        public bool Cancel
        {
            get
            {
                return cancel;
            }
            set
            {
                cancel = value;
            }
        }
    }
}
