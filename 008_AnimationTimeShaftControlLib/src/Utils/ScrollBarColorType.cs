/*
 * Seven color slot names; None, valued zero, is the default when nothing is set.
 */
namespace AnimationTimeShaftControlLib.Utils
{
    public enum ScrollBarColorType
    {
        None,
        StandardBorderBrush,
        StandardBrush,
        PressedBrush,
        HoverBrush,
        GlyphBrush,
        BackColor
    }
}
