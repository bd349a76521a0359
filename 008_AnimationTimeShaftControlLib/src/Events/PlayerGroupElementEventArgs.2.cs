/*
 * Carries one player group element for an event, along with a Cancel flag that starts false and
 * that a handler can set.
 */
using System;

using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class PlayerGroupElementEventArgs : EventArgs {
        private PlayerGroupElement currentPlayerGroupElement;

        private bool cancel;
        public PlayerGroupElementEventArgs(PlayerGroupElement playerGroupElement) {
            currentPlayerGroupElement = playerGroupElement;
        }

        public PlayerGroupElement PlayerGroupElement {
            get { return currentPlayerGroupElement; }
        }

        public bool Cancel {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
