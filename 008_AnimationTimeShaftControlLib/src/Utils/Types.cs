/*
 * Declares callback delegate types that return nothing: one takes no arguments, and each of the
 * other four receives a single element of the type in its parameter.
 */
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Utils {
    public delegate void HandleHotkeyInvoked();
    public delegate void HandleNodeMenuItemClicked(NodeElement nodeElement);
    public delegate void HandlePlayerGroupMenuItemClicked(PlayerGroupElement playerGroupElement);
    public delegate void HandleSequenceGroupMenuItemClicked(SequenceGroupElement sequenceGroupElement);
    public delegate void HandleSequenceMenuItemClicked(SequenceElement sequenceElement);
}
