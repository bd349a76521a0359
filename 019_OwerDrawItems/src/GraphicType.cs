/*
 * Enumerates the shape kinds a graphic can take, from Rectangle through HalfEllipse.
 */
namespace OwerDrawItems
{
    public enum GraphicType
    {
        Rectangle,
        Rhomb,
        Ellipse,
        Triangle,     //triagle
        Arrow,        //arrow
        HalfEllipse
    }
}
