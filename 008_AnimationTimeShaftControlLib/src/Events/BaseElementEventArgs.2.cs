/*
 * Carries the element an event is about, plus a Cancel flag that a handler can set; the flag
 * starts false.
 */
using System;
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class BaseElementEventArgs : EventArgs{
        private readonly BaseElement currentElement;
        private bool cancel;

        public BaseElementEventArgs(BaseElement baseElement) {
            currentElement = baseElement;
        }

        public BaseElement CurrentElement {
            get { return currentElement; }
        }

        public bool Cancel {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
