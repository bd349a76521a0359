/*
 * Void callback signature that receives the NodeElement a handler should act on.
 */
using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Utils
{
    public delegate void HandleNodeMenuItemClicked(NodeElement nodeElement);
}
