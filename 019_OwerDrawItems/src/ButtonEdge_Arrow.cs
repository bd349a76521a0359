using System;
using System.Drawing;

namespace OwerDrawItems
{
    /// <summary>
    /// Outline is an arrow: a shaft half as wide as the rectangle and a head on the half that m_Direction
    /// points to.
    /// </summary>
    class ButtonEdge_Arrow : ButtonEdgeWithDirection
    {
        public ButtonEdge_Arrow()
        {
            m_fOffectX = -0.4f;
            m_fOffectY = -0.4f;
        }

        /// <summary>
        /// Reset first so each call replaces the outline instead of adding to it.
        /// </summary>
        public override void SetRect( Rectangle rect )
        {
            m_edgePath.Reset();
            m_Rect = rect;
            int x = rect.X, y = rect.Y, w = rect.Width, h = rect.Height;
            // Each outline has seven points. For a Down arrow in (0,0,40,20), the shaft spans x 10
            // to 30 from y 0 to 10. The head runs from (40,10) to the tip (20,20) and back to
            // (0,10). Integer division rounds down, so w = 10 gives a shaft from x 2 to 7.
            switch( m_Direction )
            {
                case GraphicDirection.Direction_Down:
                    m_edgePath.AddPolygon( new Point[] {
                        new Point( x + w / 4, y ), new Point( x + w * 3 / 4, y ), new Point( x + w * 3 / 4, y + h / 2 ),
                        new Point( x + w, y + h / 2 ), new Point( x + w / 2, y + h ), new Point( x, y + h / 2 ),
                        new Point( x + w / 4, y + h / 2 ) } );
                    break;
                case GraphicDirection.Direction_Left:
                    m_edgePath.AddPolygon( new Point[] {
                        new Point( x + w, y + h / 4 ), new Point( x + w, y + h * 3 / 4 ), new Point( x + w / 2, y + h * 3 / 4 ),
                        new Point( x + w / 2, y + h ), new Point( x, y + h / 2 ), new Point( x + w / 2, y ),
                        new Point( x + w / 2, y + h / 4 ) } );
                    break;
                case GraphicDirection.Direction_Right:
                    m_edgePath.AddPolygon( new Point[] {
                        new Point( x, y + h / 4 ), new Point( x, y + h * 3 / 4 ), new Point( x + w / 2, y + h * 3 / 4 ),
                        new Point( x + w / 2, y + h ), new Point( x + w, y + h / 2 ), new Point( x + w / 2, y ),
                        new Point( x + w / 2, y + h / 4 ) } );
                    break;
                // Direction_Up and any other value draw an upward arrow, with its tip at the top
                // centre.
                default:
                    m_edgePath.AddPolygon( new Point[] {
                        new Point( x + w / 4, y + h ), new Point( x + w * 3 / 4, y + h ), new Point( x + w * 3 / 4, y + h / 2 ),
                        new Point( x + w, y + h / 2 ), new Point( x + w / 2, y ), new Point( x, y + h / 2 ),
                        new Point( x + w / 4, y + h / 2 ) } );
                    break;
            }
        }
    }
}
