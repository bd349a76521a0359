/*
 * Event payload for a single FrameControler, plus a Cancel flag that starts false. A handler can
 * set the flag, and the raising code can read it back to decide whether to go on.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// FrameControler相关事件
    /// </summary>
    public class FrameControlerEventArgs : EventArgs
    {
        /// <summary>
        /// 当前FC
        /// </summary>
        private readonly FrameControler currentFrameControler;

        /// <summary>
        /// 事件取消
        /// </summary>
        private bool cancel;

        public FrameControlerEventArgs(FrameControler frameControler)
        {
            // The controller is kept as given, without a null check, and the readonly field cannot
            // be swapped later.
            currentFrameControler = frameControler;
        }

        /// <summary>
        /// 当前FC
        /// </summary>
        public FrameControler FrameControler
        {
            get
            {
                return currentFrameControler;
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
