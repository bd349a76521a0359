/*
 * Event payload pairing two SequenceGroupElements, both set once in the constructor and readable
 * through getters with private setters.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    public class SequenceGroupElementCoupleEventArgs : EventArgs
    {
        public SequenceGroupElement SequenceGroupElement1 { get; private set; }

        public SequenceGroupElement SequenceGroupElement2 { get; private set; }

        public SequenceGroupElementCoupleEventArgs(SequenceGroupElement sequenceGroupElement1, SequenceGroupElement sequenceGroupElement2)
        {
            SequenceGroupElement1 = sequenceGroupElement1;
            SequenceGroupElement2 = sequenceGroupElement2;
        }
    }
}
