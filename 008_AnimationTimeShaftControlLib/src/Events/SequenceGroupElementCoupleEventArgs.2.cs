/*
 * Carries two sequence group elements to a handler in the order given to the constructor; neither
 * can be reassigned from outside.
 */
using System;
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class SequenceGroupElementCoupleEventArgs : EventArgs{

        public SequenceGroupElement SequenceGroupElement1 {
            get;
            private set;
        }

        public SequenceGroupElement SequenceGroupElement2 {
            get;
            private set;
        }

        public SequenceGroupElementCoupleEventArgs(SequenceGroupElement sequenceGroupElement1, SequenceGroupElement sequenceGroupElement2) {
            SequenceGroupElement1 = sequenceGroupElement1;
            SequenceGroupElement2 = sequenceGroupElement2;
        }
    }
}
