/*
 * Five directions, with None first so an unset field defaults to it.
 */
namespace AnimationTimeShaftControlLib.Utils
{
    public enum Direction
    {
        None,
        Left,
        Right,
        Up,
        Down
    }
}
