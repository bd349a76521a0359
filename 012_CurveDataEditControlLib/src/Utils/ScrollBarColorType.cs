/*
 * Scroll bar color slots: border, fill, pressed, hover, glyph and back color.
 */
namespace CurveDataEditControlLib.Utils
{
    /// <summary>
    /// ScrollBar顏色相關
    /// </summary>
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
