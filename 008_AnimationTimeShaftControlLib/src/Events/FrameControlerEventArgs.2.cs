/*
 * Wraps one FrameControler for an event, with a Cancel flag that starts false and that handlers
 * may set.
 */
using System;

using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class FrameControlerEventArgs : EventArgs {
        private readonly FrameControler currentFrameControler;
        private bool cancel = false;
        public FrameControlerEventArgs(FrameControler frameControler) {
            currentFrameControler = frameControler;
        }

        public FrameControler FrameControler {
            get { return currentFrameControler; }
        }

        public bool Cancel {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
