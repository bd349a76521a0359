/*
 * Declares a predicate delegate that tests a SequenceGroupElement and returns whether it matches.
 */
using System.Windows.Controls.Primitives;
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib {
    public delegate bool FindSequenceGroupElement(SequenceGroupElement sequenceGroupElement);
}
