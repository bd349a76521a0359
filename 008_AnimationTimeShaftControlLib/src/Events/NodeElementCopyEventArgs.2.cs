/*
 * Carries the sequence group a node copy concerns and the frame offset to use, both fixed at
 * construction and read-only.
 */
using System;

using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class NodeElementCopyEventArgs : EventArgs {
        private int frameOffset;
        private SequenceGroupElement currentSequenceGroupElement;
        public NodeElementCopyEventArgs(SequenceGroupElement sequenceGroupElement, int frameOffset) {
            currentSequenceGroupElement = sequenceGroupElement;
            this.frameOffset = frameOffset;
        }

        public SequenceGroupElement SequenceGroupElement {
            get { return currentSequenceGroupElement; }
        }

        public int FrameOffset {
            get { return frameOffset; }
        }
    }
}
