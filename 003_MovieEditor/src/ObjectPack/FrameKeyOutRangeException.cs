using System;
using MovieEditor.DataLayer;

namespace MovieEditor.MovieException
{
    /// <summary>
    /// Thrown by KPackObjTool when packing meets a key frame outside 0..Action.Length.
    /// </summary>
    public class FrameKeyOutRangePackException : Exception
    {
        public FrameKeyOutRangePackException(KObject obj, KAction action, int nFrame)
            : base(string.Format("挂接失败：物体 {0} 的动作 {1} 在第 {2} 帧的关键帧超出动作范围", obj.Text, action.Text, nFrame))
        {
        }
    }

    /// <summary>
    /// Thrown by KPackObjTool when unpacking meets a key frame outside 0..Action.Length.
    /// </summary>
    public class FrameKeyOutRangeUnPackException : Exception
    {
        public FrameKeyOutRangeUnPackException(KObject obj, KAction action, int nFrame)
            : base(string.Format("解除挂接失败：物体 {0} 的动作 {1} 在第 {2} 帧的关键帧超出动作范围", obj.Text, action.Text, nFrame))
        {
        }
    }
}
