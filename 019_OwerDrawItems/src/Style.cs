/*
 * Bundles the pen and brush for each of the three button states: waiting, move-on and selected.
 * Colour, dash and width setters change the existing Pen and Brush objects in place, so every
 * button already holding them picks up the change on its next paint. The base class only creates
 * pens. ButtonStyle_SolidBrush adds solid brushes, and ButtonStyles builds one shared default
 * instance in its static constructor.
 */
using System.Drawing;


namespace OwerDrawItems
{
    public class ButtonStyle
    {
        /// <summary>
        /// Pens start 2 pixels wide; SetPenWidth replaces that with twice its argument.
        /// </summary>
        protected Pen m_drawPen_Waiting = new Pen(Color.DarkGoldenrod, 2.0F);
        protected Pen m_drawPen_MoveOn = new Pen(Color.Green, 2.0F);
        protected Pen m_drawPen_Selected = new Pen(Color.Red, 2.0F);
        /// <summary>
        /// Brushes stay null in the base class; a subclass must create them before any button
        /// paints with this style.
        /// </summary>
        protected Brush m_drawBrush_Waiting;
        protected Brush m_drawBrush_MoveOn;
        protected Brush m_drawBrush_Selected;
        public Pen Pen_Waiting
        {
            get
            {
                return m_drawPen_Waiting;
            }
        }
        public Pen Pen_MoveOn
        {
            get
            {
                return m_drawPen_MoveOn;
            }
        }
        public Pen Pen_Selected
        {
            get
            {
                return m_drawPen_Selected;
            }
        }
        public Brush Brush_Waiting
        {
            get
            {
                return m_drawBrush_Waiting;
            }
        }
        public Brush Brush_MoveOn
        {
            get
            {
                return m_drawBrush_MoveOn;
            }
        }
        public Brush Brush_Selected
        {
            get
            {
                return m_drawBrush_Selected;
            }
        }
        public Color PenColor_Waiting
        {
            set
            {
                m_drawPen_Waiting.Color = value;
            }
        }
        public Color PenColor_MoveOn
        {
            set
            {
                m_drawPen_MoveOn.Color = value;
            }
        }
        public Color PenColor_Selected
        {
            set
            {
                m_drawPen_Selected.Color = value;
            }
        }
        public System.Drawing.Drawing2D.DashStyle PenDashStyle_Waiting
        {
            set
            {
                m_drawPen_Waiting.DashStyle = value;
            }
        }
        public System.Drawing.Drawing2D.DashStyle PenDashStyle_MoveOn
        {
            set
            {
                m_drawPen_MoveOn.DashStyle = value;
            }
        }
        public System.Drawing.Drawing2D.DashStyle PenDashStyle_Selected
        {
            set
            {
                m_drawPen_Selected.DashStyle = value;
            }
        }
        /// <summary>
        /// Protected, so only subclasses are instantiated.
        /// </summary>
        protected ButtonStyle() { }
        /// <summary>
        /// All three pens get the same doubled width: SetPenWidth(1.0F) gives 2.0-pixel pens and
        /// SetPenWidth(1.5F) gives 3.0.
        /// </summary>
        public void SetPenWidth(float width)
        {
            m_drawPen_Waiting.Width = width * 2;
            m_drawPen_MoveOn.Width = width * 2; ;
            m_drawPen_Selected.Width = width * 2;
        }

    }
    class ButtonStyle_SolidBrush : ButtonStyle
    {
        /// <summary>
        /// These setters assume the brushes are SolidBrush objects, which the constructor below
        /// provides. They recolour the existing brush instead of replacing it.
        /// </summary>
        public Color BrushColor_Waiting
        {
            set
            {
                (m_drawBrush_Waiting as SolidBrush).Color = value;
            }
        }
        public Color BrushColor_MoveOn
        {
            set
            {
                (m_drawBrush_MoveOn as SolidBrush).Color = value;
            }
        }
        public Color BrushColor_Selected
        {
            set
            {
                (m_drawBrush_Selected as SolidBrush).Color = value;
            }
        }

        public ButtonStyle_SolidBrush()
        {
            m_drawBrush_Waiting = new SolidBrush(Color.DarkSalmon);
            m_drawBrush_MoveOn = new SolidBrush(Color.Peru);
            m_drawBrush_Selected = new SolidBrush(Color.DarkSalmon);
        }

    }
    static class ButtonStyles
    {
        private static ButtonStyle_SolidBrush m_DefaultStyle;
        public static ButtonStyle DefaultStyle
        {
            get
            {
                return m_DefaultStyle;
            }
        }
        /// <summary>
        /// Only the waiting and move-on colours are overridden. The default selected pen therefore
        /// stays Red and the selected brush stays DarkSalmon from the initialisers, and the width
        /// ends at 2.0 after doubling.
        /// </summary>
        static ButtonStyles()
        {
            m_DefaultStyle = new ButtonStyle_SolidBrush();
            m_DefaultStyle.PenColor_Waiting = Color.FromArgb(255, 60, 130, 60);
            m_DefaultStyle.PenColor_MoveOn = Color.FromArgb(255, 150, 250, 150);
            m_DefaultStyle.BrushColor_Waiting = Color.FromArgb(255, 128, 211, 129);
            m_DefaultStyle.BrushColor_MoveOn = Color.FromArgb(255, 128, 211, 129);
            m_DefaultStyle.SetPenWidth(1.0F);
        }
    }

}
