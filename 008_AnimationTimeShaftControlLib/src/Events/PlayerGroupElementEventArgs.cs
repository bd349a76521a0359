/*
 * Event payload for a single PlayerGroupElement, plus a Cancel flag that starts false. A handler
 * can set the flag, and the raising code can check it after the handlers return.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// PlayerGroupElement相关事件
    /// </summary>
    public class PlayerGroupElementEventArgs : EventArgs
    {
        /// <summary>
        /// 当前PGE
        /// </summary>
        private PlayerGroupElement currentPlayerGroupElement;

        /// <summary>
        /// 事件取消
        /// </summary>
        private bool cancel;

        public PlayerGroupElementEventArgs(PlayerGroupElement playerGroupElement)
        {
            // The element is kept as passed, without a null check, and cannot be changed after
            // construction.
            currentPlayerGroupElement = playerGroupElement;
        }

        /// <summary>
        /// 当前PGE
        /// </summary>
        public PlayerGroupElement PlayerGroupElement
        {
            get
            {
                return currentPlayerGroupElement;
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
