/*
 * Void callback signature that passes one SequenceGroupElement to whatever method handles it.
 */
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Utils
{
    public delegate void HandleSequenceGroupMenuItemClicked(
        SequenceGroupElement sequenceGroupElement);
}
