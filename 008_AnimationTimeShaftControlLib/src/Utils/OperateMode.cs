/*
 * Four operating modes; None is zero, hence the default for unset fields.
 */
namespace AnimationTimeShaftControlLib.Utils
{
    public enum OperateMode
    {
        None,
        SplitNode,
        CopyNode,
        BatchSelect,
    }
}
