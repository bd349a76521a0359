/*
 * A WinForms button painted as a custom shape. The ButtonEdge path both clips the control through
 * Region and is filled and outlined in OnPaint, while the ButtonStyle supplies the pen and brush.
 * Hover, leave and selection swap the current pen and brush between the style's waiting, move-on
 * and selected pairs. A click toggles selection and raises OnSelected when selection turns on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace OwerDrawItems
{
    public class OwnerDrawButton : Button
    {
        /// <summary>
        /// Starts on the shared static default style, so all buttons without their own style share
        /// one set of Pen and Brush objects.
        /// </summary>
        private ButtonStyle m_ButtonStyle = ButtonStyles.DefaultStyle;
        private ButtonEdge m_Edge;
        public BindData m_bindData = new BindData();
        public delegate void Selected(OwnerDrawButton selectButton);
        /// <summary>
        /// Called only when the button becomes selected, before its colours switch and it repaints.
        /// </summary>
        public Selected OnSelected;
        public ButtonEdge Edge
        {
            get
            {
                return m_Edge;
            }
            // The value must not be null, since SetRect is called on it at once. The path is sized
            // to the control's current size from 0,0, and the Region clips both painting and mouse
            // hits to that shape.
            set
            {
                m_Edge = value;
                m_Edge.SetRect(new Rectangle(0, 0, this.Width, this.Height));
                this.Region = new Region(m_Edge.EdgePath);
            }
        }
        private Pen m_drawPen_Current;
        private Brush m_drawBrush_Current;
        public bool ifSelected
        {
            get
            {
                return m_bSelected;
            }
            // Assigning runs SelectChanged even when the value is unchanged, so setting true twice
            // raises OnSelected twice.
            set
            {
                m_bSelected = value;
                SelectChanged();
            }
        }
        private bool m_bSelected = false;
        public ButtonStyle Style
        {
            get
            {
                return m_ButtonStyle;
            }
            // Switches straight to the new style's waiting or selected pair, so a hover in
            // progress is not reflected until the mouse re-enters. No repaint is requested here.
            set
            {
                m_ButtonStyle = value;
                if (!m_bSelected)
                {
                    m_drawPen_Current = m_ButtonStyle.Pen_Waiting;
                    m_drawBrush_Current = m_ButtonStyle.Brush_Waiting;
                }
                else
                {
                    m_drawPen_Current = m_ButtonStyle.Pen_Selected;
                    m_drawBrush_Current = m_ButtonStyle.Brush_Selected;
                }
            }
        }



        public OwnerDrawButton()
        {
            m_drawPen_Current = m_ButtonStyle.Pen_Waiting;
            m_drawBrush_Current = m_ButtonStyle.Brush_Waiting;
            m_bSelected = false;
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (m_Edge != null)
            {
                // Shifts by the edge's offset, for example −0.5 pixels on each axis for the
                // rectangle. The fill is drawn first and the outline second, so the outline sits
                // over the fill.
                pevent.Graphics.TranslateTransform(m_Edge.OffsetX,m_Edge.OffsetY);
                pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                pevent.Graphics.FillPath(m_drawBrush_Current, m_Edge.EdgePath);
                pevent.Graphics.DrawPath(m_drawPen_Current, m_Edge.EdgePath);
            }
            else
            {
                base.OnPaint(pevent);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Hover colours apply only while unselected, keeping the selected look under the
            // mouse; no Invalidate is called here.
            if (!m_bSelected)
            {
                m_drawPen_Current = m_ButtonStyle.Pen_MoveOn;
                m_drawBrush_Current = m_ButtonStyle.Brush_MoveOn;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!m_bSelected)
            {
                m_drawPen_Current = m_ButtonStyle.Pen_Waiting;
                m_drawBrush_Current = m_ButtonStyle.Brush_Waiting;
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            m_bSelected = !m_bSelected;
            SelectChanged();
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (m_Edge != null)
            {
                // At sizes of 5 pixels or less, the previous path and region are kept.
                if (this.Width > 5 && this.Height > 5)
                {
                    m_Edge.SetRect(new Rectangle(0, 0, this.Width, this.Height));
                    this.Region = new Region(m_Edge.EdgePath);
                }
            }
        }
        private void SelectChanged()
        {
            if (!m_bSelected)
            {
                m_drawPen_Current = m_ButtonStyle.Pen_Waiting;
                m_drawBrush_Current = m_ButtonStyle.Brush_Waiting;
                this.Invalidate();
            }
            else
            {
                // OnSelected runs before the selected colours are set, so a handler sees the
                // button still with its old pen and brush.
                if (OnSelected != null)
                {
                    OnSelected(this);
                }
                m_drawPen_Current = m_ButtonStyle.Pen_Selected;
                m_drawBrush_Current = m_ButtonStyle.Brush_Selected;
                this.Invalidate();
            }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // OwnerDrawButton
            this.ResumeLayout(false);

        }

    }


}
