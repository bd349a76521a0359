/*
 * Declares enumerations of option and mode values, each starting with None, which as the first
 * member has value zero and is therefore the default of any uninitialized field of these types.
 */
namespace AnimationTimeShaftControlLib.Utils {
    public enum ScrollBarColorType {
        None,
        StandardBorderBrush,
        StandardBrush,
        PressedBrush,
        HoverBrush,
        GlyphBrush,
        BackColor
    }

    public enum OperateMode {
        None,
        SplitNode,
        CopyNode,
        MultiSelect
    }

    public enum AutoScaleMode {
        None,
        Viewport,
        TimeLine
    }

    public enum AdjustMode {
        None,
        Move,
        Resize,
        Copy
    }

    public enum Direction {
        None,
        Left,
        Right,
        Up,
        Down
    }
}
