/*
 * Segment shapes chosen by a head controller; LineControl draws nothing for None.
 */
namespace CurveDataEditControlLib.Utils
{
    public enum LineType
    {
        None,
        Linear,
        Smooth,
        Bezier,
        Poly
    }
}
