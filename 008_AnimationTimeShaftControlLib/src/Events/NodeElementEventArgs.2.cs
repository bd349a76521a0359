/*
 * Carries one node element for an event, with a Cancel flag that stays false until a handler sets
 * it.
 */
using System;

using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class NodeElementEventArgs : EventArgs {
        private NodeElement currentNodeElement;

        private bool cancel;
        public NodeElementEventArgs(NodeElement nodeElement) {
            currentNodeElement = nodeElement;
        }

        public NodeElement NodeElement {
            get { return currentNodeElement; }
        }

        public bool Cancel {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
