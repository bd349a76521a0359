namespace CurveDataEditControlLib.Utils
{
    /// <summary>
    /// 指定畫布縮放的類型
    /// </summary>
    public enum ZoomType
    {
        /// <summary>
        /// 水平縮放
        /// </summary>
        Horizonal,

        /// <summary>
        /// 垂直縮放
        /// </summary>
        Vertical,

        /// <summary>
        /// 水平與垂直一併縮放
        /// </summary>
        Both
    }
}
