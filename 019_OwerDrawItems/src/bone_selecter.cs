/*
 * Plain data holders for owner-drawn buttons: ButtonCfg describes one button's shape, direction,
 * rectangle, style name and bound text, and StyleCfg holds a named set of pen width plus pen and
 * brush colours for three states, waiting, moveon and selected. The two are joined only by name:
 * ButtonCfg.style_name is meant to match a StyleCfg.name.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;




namespace OwerDrawItems
{
    /// <summary>
    /// Pairs a live button with the rectangle it occupies.
    /// </summary>
    public class ButtonElement
    {
        public OwnerDrawButton button;
        public RectangleF rect;
    }

    public class BindData
    {
        public string name;
        public int id;
        public string lable;
    }

    public class ButtonCfg
    {
        public string name;
        public string style_name;
        public GraphicType type;
        public GraphicDirection direct;
        public RectangleF rect;
        public string bindstr;

        public ButtonCfg()
        {
        }

        /// <summary>
        /// Each string argument is copied with new string(ToCharArray()), so a null name, style or
        /// bind string throws NullReferenceException. The first two coordinates are stored
        /// unchanged as the rectangle's X and Y, with no conversion.
        /// </summary>
        public ButtonCfg(string ButtonName, string StyleName, GraphicType ButtonType, GraphicDirection Direct, float ButtonRect_centerX, float ButtonRect_centerY, float ButtonRect_Width, float ButtonRect_Height,string BindStr)
        {
            name = new string(ButtonName.ToCharArray());
            style_name = new string(StyleName.ToCharArray());
            type = ButtonType;
            direct = Direct;
            rect = new RectangleF(ButtonRect_centerX, ButtonRect_centerY, ButtonRect_Width, ButtonRect_Height);

            bindstr = new string(BindStr.ToCharArray());
        }
    }

    public class StyleCfg
    {
        public string name;
        public float penwidth;
        public Color pencolor_waiting;
        public Color pencolor_moveon;
        public Color pencolor_selected;
        public Color brushcolor_waiting;
        public Color brushcolor_moveon;
        public Color brushcolor_selected;

        public StyleCfg()
        {
        }

        /// <summary>
        /// Each colour array is read as A, R, G, B at indices 0 to 3, so it needs at least four
        /// entries; Color.FromArgb throws ArgumentException for any component outside 0 to 255. For
        /// example, {255, 250, 0, 0} gives an opaque colour with red 250 and no green or blue.
        /// </summary>
        public StyleCfg(string StyleName, float PenWidth, int[] PencolorWaiting_ARGB, int[] PencolorMoveon_ARGB, int[] PencolorSelected_ARGB, int[] BrushcolorWaiting_ARGB, int[] BrushcolorMoveon_ARGB, int[] BrushcolorSelected_ARGB)
        {
            name = new string(StyleName.ToCharArray());
            penwidth = PenWidth;
            pencolor_waiting = Color.FromArgb(PencolorWaiting_ARGB[0], PencolorWaiting_ARGB[1], PencolorWaiting_ARGB[2], PencolorWaiting_ARGB[3]);
            pencolor_moveon = Color.FromArgb(PencolorMoveon_ARGB[0], PencolorMoveon_ARGB[1], PencolorMoveon_ARGB[2], PencolorMoveon_ARGB[3]);
            pencolor_selected = Color.FromArgb(PencolorSelected_ARGB[0], PencolorSelected_ARGB[1], PencolorSelected_ARGB[2], PencolorSelected_ARGB[3]);
            brushcolor_waiting = Color.FromArgb(BrushcolorWaiting_ARGB[0], BrushcolorWaiting_ARGB[1], BrushcolorWaiting_ARGB[2], BrushcolorWaiting_ARGB[3]);
            brushcolor_moveon = Color.FromArgb(BrushcolorMoveon_ARGB[0], BrushcolorMoveon_ARGB[1], BrushcolorMoveon_ARGB[2], BrushcolorMoveon_ARGB[3]);
            brushcolor_selected = Color.FromArgb(BrushcolorSelected_ARGB[0], BrushcolorSelected_ARGB[1], BrushcolorSelected_ARGB[2], BrushcolorSelected_ARGB[3]);
        }

    }



}
