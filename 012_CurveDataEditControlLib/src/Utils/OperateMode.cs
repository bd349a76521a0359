/*
 * Editing modes: none, adding controllers, or adjusting existing ones.
 */
namespace CurveDataEditControlLib.Utils
{
    public enum OperateMode
    {
        None,
        AddControler,
        AdjustControler
    }
}
