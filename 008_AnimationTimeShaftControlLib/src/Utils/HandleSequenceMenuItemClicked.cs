/*
 * Void callback signature; any method taking a SequenceElement and returning void fits.
 */
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Utils
{
    public delegate void HandleSequenceMenuItemClicked(SequenceElement sequenceElement);
}
