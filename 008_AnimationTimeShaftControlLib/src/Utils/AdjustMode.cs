namespace AnimationTimeShaftControlLib.Utils
{
    /// <summary>
    /// 定义调节模式
    /// </summary>
    public enum AdjustMode
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,

        /// <summary>
        /// 移动
        /// </summary>
        Move,

        /// <summary>
        /// 重设大小
        /// </summary>
        Resize,

        /// <summary>
        /// 复制
        /// </summary>
        Copy
    }
}
