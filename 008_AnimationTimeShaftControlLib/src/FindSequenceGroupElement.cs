using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib
{
    /// <summary>
    /// 查找序列组方法
    /// </summary>
    /// <param name="sequenceGroupElement">序列组元素</param>
    /// <returns>委托值</returns>
    public delegate bool FindSequenceGroupElement(SequenceGroupElement sequenceGroupElement);
}
