 
/*
 * Lists the directions a shaped edge can face; Direction_None builds like Up in
 * ButtonEdge_HalfEllipse.
 */
namespace OwerDrawItems
{
    public enum GraphicDirection
    {
        Direction_None,
        Direction_Up,
        Direction_Down,
        Direction_Left,
        Direction_Right
    }
}
