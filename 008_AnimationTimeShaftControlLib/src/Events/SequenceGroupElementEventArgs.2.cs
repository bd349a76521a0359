/*
 * Carries one sequence group element for an event, with a Cancel auto-property that starts false
 * and that handlers may set.
 */
using System;
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class SequenceGroupElementEventArgs : EventArgs{

        public SequenceGroupElement SequenceGroupElement {
            get;
            private set;
        }

        public bool Cancel {
            get;
            set;
        }

        public SequenceGroupElementEventArgs(SequenceGroupElement sequenceGroupElement) {
            SequenceGroupElement = sequenceGroupElement;
        }
    }
}
