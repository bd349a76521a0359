/*
 * Three scaling choices; None is zero, so it is the default value.
 */
namespace AnimationTimeShaftControlLib.Utils
{
    public enum AutoScaleMode
    {
        None,
        Viewport,
        TimeLine,
    }
}
