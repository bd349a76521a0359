/*
 * Event payload that carries the BaseElement an event is about, plus a Cancel flag that starts
 * false. Handlers can set Cancel, and the code that raised the event can read it back once they
 * return.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// BaseElement相关事件
    /// </summary>
    public class BaseElementEventArgs : EventArgs
    {
        /// <summary>
        /// 当前元素
        /// </summary>
        private readonly BaseElement currentElement;

        /// <summary>
        /// 事件取消
        /// </summary>
        private bool cancel;

        public BaseElementEventArgs(BaseElement baseElement)
        {
            // The element is stored as given, without a null check, and cannot be replaced
            // afterwards.
            currentElement = baseElement;
        }

        /// <summary>
        /// 当前元素
        /// </summary>
        public BaseElement CurrentElement
        {
            get
            {
                return currentElement;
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
