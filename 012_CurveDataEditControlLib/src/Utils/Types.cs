using System.Windows;

namespace CurveDataEditControlLib.Utils
{
    /// <summary>
    /// 线条类型
    /// </summary>
    public enum LineType
    {
        /// <summary>
        /// 无线条类型
        /// </summary>
        None,
        /// <summary>
        /// 线性线条
        /// </summary>
        Linear,
        /// <summary>
        /// 平滑线条
        /// </summary>
        Smooth,
        /// <summary>
        /// 贝塞尔线条
        /// </summary>
        Bezier,
        /// <summary>
        /// Poly线条
        /// </summary>
        Poly,
    }

    /// <summary>
    /// 工作模式
    /// </summary>
    public enum OperateMode
	{
        /// <summary>
        /// 无工作模式
        /// </summary>
        None,
        /// <summary>
        /// 添加线条控制器模式
        /// </summary>
        AddControler,
        /// <summary>
        /// 调整线条控制器模式
        /// </summary>
        AdjustControler,
	}

    /// <summary>
    /// 水平垂直滚动条的着色类型和背景
    /// </summary>
    public enum ScrollBarColorType
    {
        /// <summary>
        /// 没有类型
        /// </summary>
        None,
        /// <summary>
        /// ScrollBar的边框颜色
        /// </summary>
        StandardBorderBrush,
        /// <summary>
        /// ScrollBar的背景颜色
        /// </summary>
        StandardBrush,
        /// <summary>
        /// ScrollBar按下的颜色
        /// </summary>
        PressedBrush,
        /// <summary>
        /// ScrollBar被 “指针” 包含时的颜色
        /// </summary>
        HoverBrush,
        /// <summary>
        /// ScrollBar中的按钮的颜色（如果有的话）
        /// </summary>
        GlyphBrush,
        /// <summary>
        /// ScrollBar的底板颜色
        /// </summary>
        BackColor
    }

    /// <summary>
    /// 缩放时的缩放类型
    /// </summary>
    public enum ZoomType
    {
        /// <summary>
        /// 水平方向上缩放
        /// </summary>
        Horizonal,
        /// <summary>
        /// 垂直方向上缩放
        /// </summary>
        Vertical,
        /// <summary>
        /// 整个图形缩放
        /// </summary>
        Both
    }
}
