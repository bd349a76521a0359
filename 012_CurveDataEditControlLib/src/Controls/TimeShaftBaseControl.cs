/*
 * Draws a time ruler: a highlighted selection range, section labels with major and minor ticks,
 * and key frame markers, in that order. Scale, zero position and scroll offset come from
 * GraphManager, while selection and key frame state come from TimeShaftControl. Each render clears
 * and refills the key-frame rectangle dictionary, so hit tests in GetKeyFrameElement and
 * OnMouseMove see only the markers drawn in the latest pass. The two GetFormattedX overloads
 * convert between this control's X and logical X, shifted by XOffset plus one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 时间刻度基础控件
    /// </summary>
    internal partial class TimeShaftBaseControl : UserControl
    {
        /// <summary>
        /// 绘图管理器
        /// </summary>
        private GraphManager _graphManager;
        /// <summary>
        /// 时间刻度控制器
        /// </summary>
        private TimeShaftControl _timeShaftControl;

        /// <summary>
        /// x偏移值
        /// </summary>
        public double XOffset { get; set; }

        /// <summary>
        /// 关键帧元素控件对应的矩形位置大小
        /// </summary>
        private Dictionary<KeyFrameElement, Rect> _renderKeyFrameElementRenderRectDic = new Dictionary<KeyFrameElement, Rect>();

        #region init
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="graphManager">绘图管理器</param>
        /// <param name="timeShaftControl">时间刻度控制器</param>
        public TimeShaftBaseControl(GraphManager graphManager, TimeShaftControl timeShaftControl)
        {
            _graphManager = graphManager;
            _timeShaftControl = timeShaftControl;

            Init();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            this.Focusable = false;
        }
        #endregion

        /// <summary>
        /// 获取点击的点在哪个关键帧元素控件内
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal KeyFrameElement GetKeyFrameElement(Point p)
        {
            // Returns the first rectangle containing p in dictionary enumeration order, so with
            // overlapping markers the winner depends on that order. Returns null when p hits none,
            // including before any render.
            foreach (var valuePair in _renderKeyFrameElementRenderRectDic)
            {
                if (valuePair.Value.Contains(p))
                {
                    return valuePair.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取格式化x偏移值
        /// </summary>
        /// <returns>格式化x偏移值</returns>
        private double GetFormattedXOffset()
        {
            // Every conversion and the tick layout shift by this same XOffset plus one, so
            // changing it moves all of them together.
            return XOffset + 1;
        }

        #region render
        /// <summary>
        /// 获取需要显示小节的数量
        /// </summary>
        private int GetSectionCount()
        {
            ScrollViewer scrollViewer = _graphManager.CanvasScrollViewer;
            double sectionWidth = GraphSetting.CanvasGridSize.Width * _graphManager.CanvasXScale;
            // Counts whole sections between ZeroValuePosition.X and the left scroll edge; the int
            // cast truncates toward zero. Example: section width 100, zero at 0 and
            // HorizontalOffset 250 give 2, and since 200 < 250 the count becomes 3. At an offset
            // of exactly 200 it stays 2.
            int sectionCount = (int)((scrollViewer.HorizontalOffset - _graphManager.ZeroValuePosition.X) / sectionWidth);
            if (sectionCount > 0 && sectionCount * sectionWidth < scrollViewer.HorizontalOffset)
            {
                sectionCount++;
            }
            return sectionCount;
        }

        /// <summary>
        /// 格式化x值
        /// </summary>
        /// <param name="x"></param>
        internal double GetFormattedX(double x, out double logicalX)
        {
            x += GetFormattedXOffset();

            double frameWidth = GraphSetting.FrameWidth * _graphManager.CanvasXScale;
            // Snaps to the nearest frame. Example: XOffset 0 and x 49 become 50. With zero X 10,
            // FrameWidth 5 and scale 2, frameWidth is 10, and (50 − 10) / 10 = 4 gives 40 pixels.
            // With scroll 0, renderX is 50 and the out value becomes 40 / 2 × XValueQuotiety.
            logicalX = Math.Round((x - _graphManager.ZeroValuePosition.X) / frameWidth) * frameWidth;

            double renderX = logicalX - _graphManager.CanvasScrollViewer.HorizontalOffset + _graphManager.ZeroValuePosition.X;

            // The snapped pixel distance is divided by the scale and then multiplied by
            // XValueQuotiety, so the out value is in value units rather than pixels.
            logicalX = (logicalX / _graphManager.CanvasXScale) * _graphManager.XValueQuotiety;
            return renderX;
        }

        /// <summary>
        /// 格式化x值
        /// </summary>
        /// <param name="logicalX"></param>
        /// <returns></returns>
        internal double GetFormattedX(double logicalX)
        {
            // Goes the other way, from a logical X to a render X, minus the same XOffset + 1 shift
            // that the other overload adds.
            return Helper.LogicalX2RenderX(_graphManager, logicalX) - GetFormattedXOffset();
        }

        /// <summary>
        /// 渲染时间刻度控件的选中区域边界
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderRegionSelectionBorder(DrawingContext drawingContext)
        {
            double renderX = _timeShaftControl.MinRegionSelectionX;
            if (renderX == -1)
            {
                //如果左边范围为-1，说明右边选中
                renderX = _timeShaftControl.MaxRegionSelectionX;
            }

            Point beginPosition = new Point(renderX, 0);
            Point endPosition = new Point(renderX, this.ActualHeight);
            drawingContext.DrawLine(GraphSetting.TimeShaftControlRegionSelectionBorderPen, beginPosition, endPosition);
        }

        /// <summary>
        /// 渲染时间刻度控件的选中区域
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderRegionSelection(DrawingContext drawingContext)
        {
            if (!_timeShaftControl.RegionSelectionVisible)
            {
                return;
            }
            // Equal bounds mean a zero-width selection, which is drawn as one border line instead
            // of a rectangle.
            if(_timeShaftControl.MinRegionSelectionX == _timeShaftControl.MaxRegionSelectionX)
            {
                RenderRegionSelectionBorder(drawingContext);
                return;
            }

            // Rect rejects a negative width, so MaxRegionSelectionX must not be less than
            // MinRegionSelectionX here. The rectangle spans the full control height.
            Rect rengionSelectionRect = new Rect(_timeShaftControl.MinRegionSelectionX, 0, _timeShaftControl.MaxRegionSelectionX - _timeShaftControl.MinRegionSelectionX, this.ActualHeight);
            drawingContext.DrawRectangle(GraphSetting.TimeShaftControlRegionSelectionBrush, null, rengionSelectionRect);
        }

        /// <summary>
        /// 渲染时间刻度分段
        /// </summary>
        /// <param name="drawingContext">绘图的上下文</param>
        private void RenderTimeShaftValueMark(DrawingContext drawingContext)
        {
            double sectionWidth = GraphSetting.CanvasGridSize.Width * _graphManager.CanvasXScale;
            //需要显示多少小节
            int sectionCount = GetSectionCount();
            //计算出第一个小节对应的x位置
            double beginX = _graphManager.ZeroValuePosition.X + sectionCount * sectionWidth;
            // X of the first major tick: the section index times the section width from zero,
            // minus the shared offset. Each further section adds GridXValueIncreasement ×
            // XValueQuotiety to the label value.
            beginX -= GetFormattedXOffset();

            double xValueIncreasement = GraphSetting.GridXValueIncreasement * _graphManager.XValueQuotiety;
            //第一个小节的值
            double beginValue = sectionCount * xValueIncreasement;

            //小格子的宽度
            double miniSectionWidth = sectionWidth / GraphSetting.TimeShaftMiniSectionPerSection;

            // Minor ticks left of the first major tick are drawn separately, since the loop below
            // only walks rightwards from beginX.
            RenderBeginMiniSectionMark(drawingContext, beginX, beginValue, miniSectionWidth);

            double endX = this.ActualWidth;
            // One pass per section until the control's width. Example: ActualWidth 450, beginX 20
            // and width 100 draw sections at 20, 120, 220, 320 and 420.
            for (double x = beginX; x < endX; x += sectionWidth)
            {
                //绘制小节的值
                RenderSectionValue(drawingContext, beginValue, x);
                //绘制刻度
                RenderTimeShaftValueMark(drawingContext, x, miniSectionWidth);
                beginValue += xValueIncreasement;
            }
        }

        /// <summary>
        /// 横坐标小节值
        /// </summary>
        /// <param name="drawingContext">绘图的上下文</param>
        /// <param name="value">值</param>
        /// <param name="x">x值</param>
        private void RenderSectionValue(DrawingContext drawingContext, double value, double x)
        {
            // Labels anchored left of the control are skipped. The text is centred on x by
            // subtracting half its width, so a label near 0 can start slightly past the left edge.
            if (x < 0)
            {
                return;
            }
            FormattedText text = Helper.GetMarkText(value, 2);
            double formattedX = x - text.Width / 2;
            Point position = new Point(formattedX, GraphSetting.TimeShaftTextSpan);
            drawingContext.DrawText(text, position);
        }

        /// <summary>
        /// 渲染开始的小节标记
        /// </summary>
        /// <param name="drawingContext">绘图的上下文</param>
        /// <param name="beginX">开始的x位置</param>
        /// <param name="beginValue">开始的值</param>
        /// <param name="miniSectionWidth">小节宽度</param>
        private void RenderBeginMiniSectionMark(DrawingContext drawingContext, double beginX, double beginValue, double miniSectionWidth)
        {
            double height = this.ActualHeight;
            int index = 1;
            // Walks left one minor width at a time while x stays positive. Every
            // TimeShaftMiniSectionPerSection-th step is drawn tall and labelled; the others are
            // short.
            double x = beginX - miniSectionWidth;
            //渲染<=0之前的节点
            while (x > 0)
            {
                Point beginPosition = new Point(x, height - GraphSetting.TimeShaftValueMiniMarkHeight);
                Point endPosition = new Point(x, height);
                if (index % GraphSetting.TimeShaftMiniSectionPerSection == 0 && index > 0)
                {
                    beginPosition.Y = height - GraphSetting.TimeShaftValueMarkHeight;
                    RenderSectionValue(drawingContext, beginValue - index * _graphManager.XValueQuotiety, x);
                }
                drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, beginPosition, endPosition);
                x -= miniSectionWidth;
                index++;
            }
        }

        /// <summary>
        /// 渲染刻度
        /// </summary>
        /// <param name="drawingContext">绘图上下文</param>
        /// <param name="x">左上角x位置</param>
        /// <param name="miniSectionWidth">小格子的长度</param>
        private void RenderTimeShaftValueMark(DrawingContext drawingContext, double x, double miniSectionWidth)
        {
            double height = this.ActualHeight;
            Point beginPosition = new Point(x, height - GraphSetting.TimeShaftValueMarkHeight);
            Point endPosition = new Point(x, height);
            if (beginPosition.X >= 0)
            {
                drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, beginPosition, endPosition);
            }

            // Minor ticks are drawn for i from 1 to GridXMarkMiniSectionCount − 1. With count 5,
            // width 20 and x 100 they fall at 120, 140, 160 and 180. Ticks with negative X are not
            // drawn.
            for (int i = 1; i < GraphSetting.GridXMarkMiniSectionCount; i++)
            {
                beginPosition = new Point(x + i * miniSectionWidth, height - GraphSetting.TimeShaftValueMiniMarkHeight);
                endPosition = new Point(x + i * miniSectionWidth, height);
                if (beginPosition.X >= 0)
                {
                    drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, beginPosition, endPosition);
                }
            }
        }

        /// <summary>
        /// 渲染关键帧
        /// </summary>
        /// <param name="drawingContext">绘图上下文图</param>
        private void RenderKeyFrameControl(DrawingContext drawingContext)
        {
            // Cleared before the visibility check, so hidden key frames leave no stale hit areas.
            _renderKeyFrameElementRenderRectDic.Clear();
            if (!_timeShaftControl.KeyFrameElementVisible)
            {
                return;
            }
            double leftRenderX = GetFormattedXOffset();
            double rightRenderX = leftRenderX + this.Width;
            // The visible logical range runs from the shifted left edge across this.Width.
            double leftLogicalX = Helper.RenderX2LogicalX(_graphManager, leftRenderX);
            double rightLogicalX = Helper.RenderX2LogicalX(_graphManager, rightRenderX);

            double halfKeyFrameWidth = GraphSetting.KeyFrameSize.Width / 2;
            foreach (KeyFrameElement keyFrameElement in _timeShaftControl.KeyFrameElementGroup)
            {
                if (!(keyFrameElement.LogicalX < leftLogicalX))
                {
                    // Returns at the first element past the right edge, so no element after it is
                    // drawn. This relies on KeyFrameElementGroup being in ascending LogicalX
                    // order.
                    if (keyFrameElement.LogicalX > rightLogicalX)
                    {
                        return;
                    }
                    double x = keyFrameElement.X - halfKeyFrameWidth;
                    // The marker is centred on the element's X, and its bottom sits 2 units above
                    // the control's bottom edge.
                    double y = this.Height - GraphSetting.KeyFrameSize.Height - 2;
                    Rect rect = new Rect(new Point(x, y), GraphSetting.KeyFrameSize);
                    Brush brush = keyFrameElement.Selected ? GraphSetting.KeyFrameBackgroundSelectedBrush : GraphSetting.KeyFrameBackgroundNormalBrush;
                    drawingContext.DrawRectangle(brush, GraphSetting.KeyFrameBorderPen, rect);

                    _renderKeyFrameElementRenderRectDic[keyFrameElement] = rect;
                }
            }
        }

        /// <summary>
        /// 渲染
        /// </summary>
        /// <param name="drawingContext">绘图上下文</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The selection is drawn first so ticks, labels and key frames paint over it.
            RenderRegionSelection(drawingContext);
            RenderTimeShaftValueMark(drawingContext);
            RenderKeyFrameControl(drawingContext);
        }
        #endregion

        #region override
        /// <summary>
        /// 鼠标移动处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point position = e.GetPosition(this);
            KeyFrameElement keyFrameElement = GetKeyFrameElement(position);
            //鼠标滑过控制器上时为手状
            this.Cursor = keyFrameElement != null ? GraphSetting.SelectLineControlerCursor : Cursors.Arrow;

            base.OnMouseMove(e);
        }
        #endregion
    }
}

// Members of TimeShaftBaseControl.2.cs that this file did not hold; TimeShaftBaseControl.2.cs itself repeats this class and stays out of the build.
namespace CurveDataEditControlLib.Controls
{
    internal partial class TimeShaftBaseControl : UserControl
    {
        private GraphManager currentGraphManager;
        private TimeShaftControl currentTimeShaftControl;
        private double xOffset;

    }
}
