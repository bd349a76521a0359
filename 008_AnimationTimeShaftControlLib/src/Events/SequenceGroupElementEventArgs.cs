/*
 * Event payload for one SequenceGroupElement, fixed at construction, plus a public Cancel flag
 * that starts false.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    public class SequenceGroupElementEventArgs : EventArgs
    {
        public SequenceGroupElement SequenceGroupElement { get; private set; }

        public bool Cancel { get; set; }

        public SequenceGroupElementEventArgs(SequenceGroupElement sequenceGroupElement)
        {
            SequenceGroupElement = sequenceGroupElement;
        }
    }
}
