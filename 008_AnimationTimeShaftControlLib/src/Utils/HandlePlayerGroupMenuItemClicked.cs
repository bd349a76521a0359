/*
 * Void callback signature that passes a single PlayerGroupElement to its handler.
 */
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Utils
{
    public delegate void HandlePlayerGroupMenuItemClicked(
        PlayerGroupElement playerGroupElement);
}
