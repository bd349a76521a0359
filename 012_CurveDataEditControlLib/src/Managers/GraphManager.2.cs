/*
 * Runs a WPF curve-editing canvas. It holds the lines and their key-point controllers, the
 * selection and hover state, the zoom and scroll position, the frame ruler cursor, the right-click
 * menu, and the save and load of all of these. The mouse entry points switch on the operate mode:
 * a left press adds or selects, a move drags the held element or stretches a rubber band, and
 * release or leave finishes the drag and raises the outward events through the owning control.
 * Zoom has two levels, a canvas scale kept between configured limits and a quotiety that absorbs
 * each overflow; the canvas size is derived as a base size divided by the scale, with the zero
 * point recomputed as the canvas centre. Scroll helpers convert between logical, frame and render
 * coordinates through Helper and clamp offsets before moving the ScrollViewer, and
 * lastSelectedPosition is the drag anchor that the move handlers read and update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Controls;

namespace CurveDataEditControlLib.Managers
{
    public class GraphManager
    {
        /// <summary>
        /// Hooked to the canvas and the owning control in InitCurveEditCanvas, and to the scroll
        /// viewer in InitCanvasScrollViewer.
        /// </summary>
        private EventManager eventManager = new EventManager();
        /// <summary>
        /// Allocates line and controller IDs. Its own state is saved and restored under the
        /// elementManagerData key.
        /// </summary>
        private ElementManager elementManager = new ElementManager();

        /// <summary>
        /// The drawing surface. Half of its Width and Height is the zero point, and the zoom,
        /// resize and load code grow, shrink and restore both dimensions.
        /// </summary>
        private Canvas curveEditCanvas;
        /// <summary>
        /// Owning control. Every outward event is raised through it, and the constructor takes the
        /// canvas, scroll viewer and time shaft control from it.
        /// </summary>
        private CurveDataEditControl curveDataEditControl;
        private ScrollViewer canvasScrollViewer;
        /// <summary>
        /// Vertical marker on the canvas that follows the ruler cursor. In adjust mode it can also
        /// be hit and dragged directly.
        /// </summary>
        private TimeShaftLine currentTimeShaftLine;
        private TimeShaftControl currentTimeShaftControl;
        private GridLineControl gridLineControl;
        private MarkRegionControl markRegionControl;
        /// <summary>
        /// Rubber-band rectangle shown while dragging over empty space. On mouse up or leave, its
        /// bounds pick the controllers to select.
        /// </summary>
        private MultiSelectMarkControl multiSelectMark = new MultiSelectMarkControl();
        /// <summary>
        /// Line shown during controller drags. Each applied move sets its X to the drag anchor, and
        /// a left mouse up hides it.
        /// </summary>
        private CanvasAdjustLineControl canvasAdjustLineControl;
        

        /// <summary>
        /// Shared right-click menu. The menu-item fields below keep references so that check marks
        /// and enabled states can be set before the menu opens.
        /// </summary>
        private ContextMenu lineControlerContextMenu;
        private MenuItem setAddControlerModeMenuItem;
        private MenuItem setAdjustControlerModeMenuItem;
        private MenuItem removeLineControlerMenuItem;
        private MenuItem setLineControlerSmoothTypeMenuItem;
        private MenuItem setLineControlerBezierTypeMenuItem;
        private MenuItem setLineControlerLinearTypeMenuItem;
        private MenuItem setLineControlerPolyTypeMenuItem;

        /// <summary>
        /// Parent item of the default-type submenu. It has no click handler and only hosts the four
        /// items that set currentLineType.
        /// </summary>
        private MenuItem defaultLineControlerTypeMenuItem;
        private MenuItem defaultLineControlerSmoothTypeMenuItem;
        private MenuItem defaultLineControlerBezierTypeMenuItem;
        private MenuItem defaultLineControlerLinearTypeMenuItem;
        private MenuItem defaultLineControlerPolyTypeMenuItem;

        //curveEditCanvas宽度跟随自动调整
        private bool autoResize = true;
        //在网格上是否显示光标
        private bool gridXMarkVisible = true;
        private bool gridYMarkVisible = true;

        /// <summary>
        /// Drives every mouse handler. It starts as None, in which the left-button handlers do
        /// nothing. Set it through the OperateMode property so the cursor follows.
        /// </summary>
        private OperateMode currentOperateMode = OperateMode.None;
        /// <summary>
        /// Default line type. It is exposed as CurrentLineType, checked in the default-type submenu
        /// and saved with the manager data.
        /// </summary>
        private LineType currentLineType = LineType.Linear;
        /// <summary>
        /// The line whose tree (the line plus all its sublines) scopes the key frames, the
        /// controller lists used for frame-based moves and the rubber-band selection. Null when no
        /// line is current.
        /// </summary>
        private Line currentLine;
        /// <summary>
        /// Every line, roots and sublines alike, in insertion order. This order decides hit-test
        /// priority and the numbering of editable indexes.
        /// </summary>
        private List<Line> lineData = new List<Line>();

        /// <summary>
        /// Gate for dragging during one press. SelectElement sets it true. A refused controller or
        /// adjustor move, or the mouse leaving, clears it, and later moves in that drag are then
        /// ignored.
        /// </summary>
        private bool canMoveElement = false;

        /// <summary>
        /// Current controller selection. Each member has Selected set true, and
        /// AddToSelectedLineControlerGroup keeps members unique.
        /// </summary>
        private List<LineControler> selectedLineControlerGroup = new List<LineControler>();
        private List<LineControler> copiedLineControlerGroup = new List<LineControler>();               //拷贝的控制点(Mouse Down时拷贝)
        /// <summary>
        /// Becomes true on the first accepted controller move of a drag, so the before-move event
        /// fires only once. CheckAndValidateLineControlerMove resets it.
        /// </summary>
        private bool movingElement = false;
        /// <summary>
        /// Set on each adjust-mode left press. It is true only when Shift made copies, and such
        /// drags are limited to horizontal movement.
        /// </summary>
        private bool movingCopyElement = false;

        /// <summary>
        /// Hover and press targets. Each field holds at most one element, and the old element is
        /// deactivated or deselected when another replaces it.
        /// </summary>
        private CurveAdjustor lastActivatedCurveAdjustor = null;
        private CurveAdjustor lastSelectedCurveAdjustor = null;
        private LineControler lastActivatedLineControler = null;

        //画布
        private double canvasXScale = 1;
        /// <summary>
        /// Zoom factors. The canvas dimension is derived as canvasOriginSize divided by the scale,
        /// so a larger scale gives a smaller canvas.
        /// </summary>
        private double canvasYScale = 1;
        //横坐标比例
        private double xValueQuotiety = 1;
        //纵坐标比例
        private double yValueQuotiety = 1;
        /// <summary>
        /// Base size that zoomed sizes are derived from. UpdateCanvasXScaleAndQuotiety sets it to
        /// size × scale, so dividing by that same scale gives the size back.
        /// </summary>
        private Size canvasOriginSize;
        //帧数渲染的最小横坐标
        private double minRenderX = -11;

        //当前帧数零点在Canvas的位置
        private Point zeroValuePosition;

        //上次Scroll帧数和缩放伸展比例
        private double lastUpdatedCanvasXScale = double.NaN;
        /// <summary>
        /// With the fields on either side, caches the last triple given to UpdateHorizontalScroll.
        /// NaN means no update has arrived yet, and InitHorizontalScroll then scrolls to the zero
        /// point instead.
        /// </summary>
        private double lastUpdatedCanvasXQuotiety = double.NaN;
        private double lastUpdateZeroFrameLogicalOffset = double.NaN;

        //标记区域帧数
        private bool enableMarkRegion = false;
        /// <summary>
        /// Either bound may be null. When both are set, MarkRegion keeps the begin frame no greater
        /// than the end frame.
        /// </summary>
        private int? markRegionBeginFrame = null;
        private int? markRegionEndFrame = null;

        /// <summary>
        /// Stays -1 until MaxFrame is given a non-negative value.
        /// </summary>
        private int maxFrame = -1;
        /// <summary>
        /// Drag anchor in canvas render coordinates. A press sets it, each applied move offset
        /// advances it, and it is one corner of the rubber band.
        /// </summary>
        private Point lastSelectedPosition;
        /// <summary>
        /// Render position where the current press began, either a controller centre or an
        /// empty-space point.
        /// </summary>
        private Point beginMovePosition;

        public GraphManager(CurveDataEditControl curveDataEditControl)
        {
            // The canvas, scroll viewer and time shaft control must already exist on the control,
            // because Init immediately attaches handlers and children to them.
            this.curveDataEditControl = curveDataEditControl;

            this.curveEditCanvas = curveDataEditControl.CurveEditCanvas;
            this.canvasScrollViewer = curveDataEditControl.CurveEditScrollViewer;
            this.currentTimeShaftControl = curveDataEditControl.TimeShaftControl;

            Init();
        }

        public bool KeyFrameElementVisible
        {
            get { return this.currentTimeShaftControl.KeyFrameElementVisible; }
            set { this.currentTimeShaftControl.KeyFrameElementVisible = value; }
        }

        /// <summary>
        /// Left scroll limit relative to the zero point, in render units.
        /// UpdateHorizontalScrollOffset never scrolls further left than zero.X plus this value, and
        /// NaN removes the limit.
        /// </summary>
        public double MinRenderX
        {
            get { return this.minRenderX; }
            set { this.minRenderX = value; }
        }

        /// <summary>
        /// These four render-range values are read from the grid line control, so they are only
        /// available after InitCurveEditCanvas has created it.
        /// </summary>
        public double MaxRenderY
        {
            get { return this.gridLineControl.MaxRenderY; }
        }

        public double MinRenderY
        {
            get { return this.gridLineControl.MinRenderY; }
        }

        public int MaxRenderFrame
        {
            get { return this.gridLineControl.MaxRenderFrame; }
        }

        public int MinRenderFrame
        {
            get { return this.gridLineControl.MinRenderFrame; }
        }

        public int MaxFrame
        {
            get { return this.maxFrame; }
            set
            {
                // Negative values are ignored. A valid value can only widen the canvas, never
                // narrow it; see AdjustMaxFrame.
                if (value < 0)
                {
                    return;
                }

                maxFrame = value;
                AdjustMaxFrame(maxFrame);
            }
        }

        public bool EnableMarkRegion
        {
            get { return this.enableMarkRegion; }
        }

        public int? MarkRegionBeginFrame
        {
            get { return this.markRegionBeginFrame; }
        }

        public int? MarkRegionEndFrame
        {
            get { return this.markRegionEndFrame; }
        }

        public bool GridXMarkVisible
        {
            get { return this.gridXMarkVisible; }
            set { this.gridXMarkVisible = value; }
        }

        public bool GridYMarkVisible
        {
            get { return this.gridYMarkVisible; }
            set { this.gridYMarkVisible = value; }
        }

        public bool AutoResize
        {
            get { return this.autoResize; }
            set { this.autoResize = value; }
        }

        internal System.Windows.Media.Color TimeShaftControlBackColor
        {
            get { return GraphSetting.TimeShaftControlBackColor; }
            set
            {
                // GraphSetting is used as a static type, so every manager in the process sees this
                // change. The time shaft control then rebuilds its brush.
                GraphSetting.TimeShaftControlBackColor = value;
                this.currentTimeShaftControl.UpdateBackgroundBrush();
            }
        }

        internal List<LineControler> SelectedLineControlerGroup
        {
            // Returns the live list, so callers see later selection changes and could alter the
            // selection directly.
            get { return this.selectedLineControlerGroup; }
        }

        internal ElementManager CurrentElementManager
        {
            get { return this.elementManager; }
        }

        public bool TimeShaftCursorVisible
        {
            get { return this.currentTimeShaftControl.TimeShaftCursorVisible; }
            set { this.currentTimeShaftControl.TimeShaftCursorVisible = value; }
        }

        public int TimeShaftCursorFrame
        {
            // The getter converts the cursor's logical X back to a frame. The setter moves the
            // cursor and centres it in the viewport, but does nothing when the cursor already maps
            // to that frame.
            get { return Helper.LogicalX2Frame(this, this.currentTimeShaftControl.TimeShaftCursorLogicalX); }
            set { UpdateCurrentFrame(value, true); }
        }

        public Line CurrentLine
        {
            get { return this.currentLine; }
        }

        public List<Line> LineGroup
        {
            // Live list of all lines, sublines included.
            get { return this.lineData; }
        }

        internal ElementManager ElementManager
        {
            get { return this.elementManager; }
        }

        public double XValueQuotiety
        {
            get { return this.xValueQuotiety; }
        }

        public double YValueQuotiety
        {
            get { return this.yValueQuotiety; }
        }

        /// <summary>
        /// The canvas centre as last computed by UpdateZeroValuePosition. Code that resizes the
        /// canvas must recompute it before converting coordinates.
        /// </summary>
        public Point ZeroValuePosition
        {
            get { return this.zeroValuePosition; }
        }

        public OperateMode OperateMode
        {
            get { return this.currentOperateMode; }
            set
            {
                // Setting the mode also swaps the canvas cursor. It does not clear the selection
                // or the hover state.
                this.currentOperateMode = value;
                UpdateCursor();
            }
        }

        public Canvas CurveEditCanvas
        {
            get { return this.curveEditCanvas; }
        }

        public ScrollViewer CanvasScrollViewer
        {
            get { return this.canvasScrollViewer; }
        }

        public double CanvasXScale
        {
            get { return this.canvasXScale; }
        }

        public double CanvasYScale
        {
            get { return this.canvasYScale; }
        }

        public LineType CurrentLineType
        {
            get { return this.currentLineType; }
            set
            {
                this.currentLineType = value;
            }
        }

        private void UpdateCursor()
        {
            // Only AddControler has its own cursor; None and AdjustControler both show the arrow.
            switch (this.currentOperateMode)
            {
                case OperateMode.AddControler:
                    UpdateCursor(GraphSetting.AddLineControlerCursor);
                    break;
                default:
                    UpdateCursor(Cursors.Arrow);
                    break;
            }
        }

        private void UpdateCursor(Cursor cursor)
        {
            this.curveEditCanvas.Cursor = cursor;
        }

        /// <summary>
        /// 返回当前滚动条位置对应的帧数和QuadZoomControl的比例信息
        /// </summary>
        /// <param name="zeroFrameLogicalOffset"></param>
        /// <param name="xScale"></param>
        /// <param name="xValueQuotiety"></param>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out double xValueQuotiety)
        {
            // Returns the scale pair together with where the viewport's left edge sits relative to
            // the zero point, in logical units. For example, a horizontal offset of 700 with
            // zero.X 500 gives the logical equivalent of 200 render units.
            xScale = this.canvasXScale;
            xValueQuotiety = this.xValueQuotiety;

            var offset = this.CanvasScrollViewer.HorizontalOffset - this.zeroValuePosition.X;
            zeroFrameLogicalOffset = Helper.RenderValue2LogicalValue(offset, xScale, xValueQuotiety);
        }

        public void InitHorizontalScroll()
        {
            // A NaN means UpdateHorizontalScroll has never stored values, so the view falls back
            // to the zero point. Otherwise the cached triple is passed back to
            // UpdateHorizontalScroll.
            if ((double.IsNaN(lastUpdateZeroFrameLogicalOffset) == true) ||
                (double.IsNaN(lastUpdatedCanvasXScale) == true) ||
                (double.IsNaN(lastUpdatedCanvasXQuotiety) == true))
            {
                AutoScrollToZeroValuePosition();
            }
            else
            {
                UpdateHorizontalScroll(this.lastUpdateZeroFrameLogicalOffset, this.lastUpdatedCanvasXScale, lastUpdatedCanvasXQuotiety);
            }
        }

        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, double xValueQuotiety)
        {
            // The same triple as last time needs no work. The cache is refreshed before the next
            // check, so repeating a call returns here even if the view has moved in between.
            if ((zeroFrameLogicalOffset == this.lastUpdateZeroFrameLogicalOffset) &&
                (xScale == this.lastUpdatedCanvasXScale) &&
                (xValueQuotiety == this.lastUpdatedCanvasXQuotiety))
            {
                return;
            }

            this.lastUpdateZeroFrameLogicalOffset = zeroFrameLogicalOffset;
            this.lastUpdatedCanvasXScale = xScale;
            this.lastUpdatedCanvasXQuotiety = xValueQuotiety;

            var offset = this.CanvasScrollViewer.HorizontalOffset - this.zeroValuePosition.X;
            // The current left-edge offset in logical units, computed with the incoming scale pair
            // so it can be compared with the requested offset.
            var oldZeroFrameLogicalOffset = Helper.RenderValue2LogicalValue(offset, xScale, xValueQuotiety);

            // The view already matches the request in scale, quotiety and offset.
            if ((xScale == this.canvasXScale) &&
                (xValueQuotiety == this.xValueQuotiety) &&
                (zeroFrameLogicalOffset == oldZeroFrameLogicalOffset))
            {
                return;
            }

            // Only the quotiety is stored directly. The scale is applied by UpdateCanvasXScale,
            // which discards it when autoResize is off.
            this.xValueQuotiety = xValueQuotiety;
            // The request names the viewport's left edge, but UpdateCanvasXScale centres the
            // logical X it is given. Half the viewport width, in logical units, is therefore added
            // first.
            zeroFrameLogicalOffset += Helper.RenderValue2LogicalValue(this.CanvasScrollViewer.ViewportWidth / 2, xScale, xValueQuotiety);
            UpdateCanvasXScale(xScale, zeroFrameLogicalOffset);
        }

        private double GetXZoomOutScale()
        {
            // Zooming out steps the scale up by CanvasZoomScaleOffset. Rounding to two decimals
            // stops repeated steps from drifting past the exact limit comparisons.
            var nextXScale = this.canvasXScale + GraphSetting.CanvasZoomScaleOffset;
            var nextXQuotiety = this.xValueQuotiety;
            nextXScale = Math.Round(nextXScale, 2);

            // At the maximum, the overflow moves into the quotiety: it is divided by
            // XValueScaleOffset and the scale restarts at 1. For example, with an offset of 2, a
            // quotiety of 4 becomes 2 and the scale becomes 1.
            if (nextXScale >= GraphSetting.CanvasXMaxScale)
            {
                nextXQuotiety /= GraphSetting.XValueScaleOffset;

                // A quotiety that would drop below 1 is refused and the current scale is returned
                // unchanged, so horizontal zoom-out stops there.
                if (nextXQuotiety < 1)
                {
                    return this.canvasXScale;
                }

                // The quotiety is committed here, before the caller applies the returned scale of
                // 1.
                this.xValueQuotiety = nextXQuotiety;
                ResetCanvasXScale();
                return this.canvasXScale;
            }

            return nextXScale;
        }

        private double GetYZoomOutScale()
        {
			// Uses the same stepping as the X version, but with no lower bound on the resulting
			// quotiety, so repeated vertical zoom-out keeps dividing it.
			var nextScale = this.canvasYScale + GraphSetting.CanvasZoomScaleOffset;
			nextScale = Math.Round(nextScale, 2);
			
			if (nextScale >= GraphSetting.CanvasYMaxScale)
			{				
                this.yValueQuotiety /= GraphSetting.YValueScaleOffset;
				ResetCanvasYScale();
				return this.canvasYScale;
			}
			
			return nextScale;
        }

        private void ResetCanvasXScale()
        {
            this.canvasXScale = 1;
        }

        private void ResetCanvasYScale()
        {
            this.canvasYScale = 1;
        }

        private double GetXZoomInScale()
        {
            // Zooming in steps the scale down. At or below the minimum, the quotiety is multiplied
            // by XValueScaleOffset and the scale restarts at 1, with no upper bound on the
            // quotiety.
            var nextXScale = this.canvasXScale - GraphSetting.CanvasZoomScaleOffset;
            nextXScale = Math.Round(nextXScale, 2);

            if (nextXScale <= GraphSetting.CanvasXMinScale)
            {
                this.xValueQuotiety *= GraphSetting.XValueScaleOffset;
                ResetCanvasXScale();
                return this.canvasXScale;
            }

            return nextXScale;
        }

        private double GetYZoomInScale()
        {
            // Vertical twin of GetXZoomInScale, using CanvasYMinScale and YValueScaleOffset.
            var nextScale = this.canvasYScale - GraphSetting.CanvasZoomScaleOffset;
            nextScale = Math.Round(nextScale, 2);
			
			if (nextScale <= GraphSetting.CanvasYMinScale)
			{
				this.yValueQuotiety *= GraphSetting.YValueScaleOffset;
				ResetCanvasYScale();
				return this.canvasYScale;
			}
			
            return nextScale;
        }

        public void ZoomOutCanvas(ZoomType zoomType)
        {
            //缩小Canvas，显示出更多的像素
            //Canvas渲染与逻辑坐标之间的转换
            var hOffset = this.canvasScrollViewer.HorizontalOffset + this.canvasScrollViewer.ViewportWidth / 2;
            // The viewport centre is captured in logical units before any scale changes. The
            // update below can then scroll that same logical point back to the centre after the
            // canvas resizes.
            hOffset = Helper.RenderX2LogicalX(this, hOffset);

            var vOffset = this.canvasScrollViewer.VerticalOffset + this.canvasScrollViewer.ViewportHeight / 2;
            // The vertical centre is also taken before the horizontal update, so in Both mode the
            // Y recentring is not affected by the X resize.
            vOffset = Helper.RenderY2LogicalY(this, vOffset);

            // MouseWheel maps Ctrl to Horizonal and Shift to Vertical, and otherwise uses Both.
            switch (zoomType)
            {
                case ZoomType.Horizonal:
                    var newXScale = GetXZoomOutScale();
                    UpdateCanvasXScale(newXScale, hOffset);
                    break;
                case ZoomType.Vertical:
                    var newYScale = GetYZoomOutScale();
                    UpdateCanvasYScale(newYScale, vOffset);
                    break;
                case ZoomType.Both:
                    newXScale = GetXZoomOutScale();
                    UpdateCanvasXScale(newXScale, hOffset);
                    newYScale = GetYZoomOutScale();
                    UpdateCanvasYScale(newYScale, vOffset);
                    break;
            }            
        }

        public void ZoomInCanvas(ZoomType zoomType)
        {
            //放大Canvas，显示出更少的像素
            var hOffset = this.canvasScrollViewer.HorizontalOffset + this.canvasScrollViewer.ViewportWidth / 2;
            // Mirror of ZoomOutCanvas using the zoom-in step functions; the logical point at the
            // viewport centre is kept in the same way.
            hOffset = Helper.RenderX2LogicalX(this, hOffset);

            var vOffset = this.canvasScrollViewer.VerticalOffset + this.canvasScrollViewer.ViewportHeight / 2;
            vOffset = Helper.RenderY2LogicalY(this, vOffset);

            switch (zoomType)
            {
                case ZoomType.Horizonal:
                    var newXScale = GetXZoomInScale();
                    UpdateCanvasXScale(newXScale, hOffset);
                    break;
                case ZoomType.Vertical:
                    var newYScale = GetYZoomInScale();
                    UpdateCanvasYScale(newYScale, vOffset);
                    break;
                case ZoomType.Both:
                    newXScale = GetXZoomInScale();
                    UpdateCanvasXScale(newXScale, hOffset);
                    newYScale = GetYZoomInScale();
                    UpdateCanvasYScale(newYScale, vOffset);
                    break;
            }           
        }

        private void UpdateCanvasXScale(double newXScale, double logicalHorizontalOffset)
        {
            // With autoResize off, the new scale is dropped entirely: neither canvasXScale nor the
            // width changes.
            if (!this.autoResize)
            {
                return;
            }

            // The zoomed width is the base width divided by the scale, for example base 2000 at
            // scale 1.25 gives 1600. It is never allowed below the viewport width.
            var newWidth = this.canvasOriginSize.Width / newXScale;

            if (newWidth < this.canvasScrollViewer.ViewportWidth)
            {
                newWidth = this.canvasScrollViewer.ViewportWidth;
            }

            double widthOffset;

            // If centring the requested logical X needs more canvas than that, the width is
            // enlarged by the shortfall.
            if (!CanScrollToCanvasRenderCenterXPosition(logicalHorizontalOffset, newXScale, newWidth, out widthOffset))
            {
                newWidth += widthOffset;
            }

            // The order matters. Scale and width are set first, then the zero point is recomputed
            // from the new width, and only then is the view scrolled, because that step converts
            // logical to render using both.
            this.canvasXScale = newXScale;
            this.curveEditCanvas.Width = newWidth;
            UpdateZeroValuePosition();
            AutoScrollToHorizontalVisibleOffset(logicalHorizontalOffset);
        }

        private void UpdateCanvasYScale(double newYScale, double logicalVerticalOffset)
        {
            if (!this.autoResize)
            {
                return;
            }

            // Vertical twin of UpdateCanvasXScale, using the base height, the viewport height and
            // the Y helpers.
            var newHeight = this.canvasOriginSize.Height / newYScale;

            if (newHeight < this.canvasScrollViewer.ViewportHeight)
            {
                newHeight = this.canvasScrollViewer.ViewportHeight;
            }

            double heightOffset;

            if (!CanScrollToCanvasRenderCenterYPosition(logicalVerticalOffset, newYScale, newHeight, out heightOffset))
            {
                newHeight += heightOffset;
            }

            this.canvasYScale = newYScale;
            this.curveEditCanvas.Height = newHeight;
            UpdateZeroValuePosition();
            AutoScrollToVerticalVisibleOffset(logicalVerticalOffset);
        }

        private bool CanScrollToCanvasRenderCenterXPosition(double logicalHorizontalOffset, double newXScale, double newWidth, out double widthOffset)
        {
            widthOffset = 0;

            // Converts the logical offset with the new scale and the current quotiety, adds half a
            // viewport, then doubles. Example: logical 100, scale 1, quotiety 1 and viewport 400
            // give (100 + 200) × 2 = 600, so a 500-wide canvas reports a shortfall of 100.
            var renderHOffset = logicalHorizontalOffset * newXScale / this.xValueQuotiety;
            renderHOffset += this.canvasScrollViewer.ViewportWidth / 2;
            renderHOffset *= 2;//scroll位置必须在Canvas中心点两侧

            if (newWidth >= renderHOffset)
            {
                return true;
            }

            widthOffset = renderHOffset - newWidth;
            return false;
        }

        private bool CanScrollToCanvasRenderCenterYPosition(double logicalVerticalOffset, double newYScale, double newHeight, out double heightOffset)
        {
            heightOffset = 0;

            // Vertical twin of the check above. Example: logical 50, scale 1, quotiety 1 and
            // viewport 300 need (50 + 150) × 2 = 400 of height.
            var renderVOffset = logicalVerticalOffset * newYScale / this.yValueQuotiety;
            renderVOffset += this.canvasScrollViewer.ViewportHeight / 2;
            renderVOffset *= 2;//scroll位置必须在Canvas中心点两侧

            if (newHeight >= renderVOffset)
            {
                return true;
            }

            heightOffset = renderVOffset - newHeight;
            return false;
        }

        private Point GetViewportCenterLogicalPosition()
        {
            // The viewport centre in logical coordinates, the same computation the zoom methods do
            // inline.
            var x = this.canvasScrollViewer.HorizontalOffset + this.canvasScrollViewer.ViewportWidth / 2;
            x = Helper.RenderX2LogicalX(this, x);
            var y = this.canvasScrollViewer.VerticalOffset + this.canvasScrollViewer.ViewportHeight / 2;
            y = Helper.RenderY2LogicalY(this, y);

            var p = new Point(x, y);
            return p;
        }

        private void AutoScrollToHorizontalVisibleOffset(double logicalHorizontalOffset)
        {
            // Converts to render X and centres it through ScrollToX, so the minRenderX and zero
            // clamps apply.
            var renderHOffset = Helper.LogicalX2RenderX(this, logicalHorizontalOffset);
            ScrollToX(renderHOffset);
        }

        private void AutoScrollToVerticalVisibleOffset(double logicalVerticalOffset)
        {
            var renderVOffset = Helper.LogicalY2RenderY(this, logicalVerticalOffset);
            ScrollToY(renderVOffset);
        }

        public void SizeChanged()
        {
            // The zero point is recomputed from the new canvas size before every line repositions
            // its controllers.
            UpdateZeroValuePosition();
            AddjustLineControlerPosition();
        }

        #region Scroll Canvas
        /// <summary>
        /// 水平方向滚动Canvas视区显示区域
        /// </summary>
        public void ScrollToRenderX(int frame)
        {
            // Takes a frame, converts it to render X and centres it in the viewport, subject to
            // the horizontal clamps.
            var renderX = Helper.Frame2RenderX(this, frame);
            ScrollToX(renderX);
        }

        /// <summary>
        /// 垂直方向滚动Canvas视区显示区域
        /// </summary>
        public void ScrollToRenderY(double y)
        {
            // Takes a logical Y and centres it vertically; a resulting offset below 0 is clamped
            // to 0.
            var renderY = Helper.LogicalY2RenderY(this, y);
            ScrollToY(renderY);
        }

        #endregion

        #region Resize Canvas

        /// <summary>
		/// 重新设置比例和Canvas大小，使得Canvas以及其上所有的控制点不超出可视区域
		/// </summary>
        public void Adjust(int maxFrame, double maxY)
        {
            // Non-positive limits are ignored, and scales and size are left unchanged.
            if (maxFrame <= 0 || maxY <= 0)
            {
                return;
            }
			
            // Target sizes and viewport sizes are both doubled because the zero point sits at the
            // canvas centre. The scale is their ratio: a viewport of 400 with maxLogicalX 100
            // gives 800 / 200 = 4 before normalisation.
            var maxLogicalX = Helper.Frame2LogicalX(this, maxFrame);
            var newWidth = maxLogicalX * 2;
            var newHeight = maxY * 2;
            var viewportWidth = this.canvasScrollViewer.ViewportWidth * 2;
            var viewportHeight = this.canvasScrollViewer.ViewportHeight * 2;

            // A zero viewport means layout has not happened yet. It would give a zero scale, which
            // the normalisation loops could never bring inside the limits.
            if (viewportWidth == 0 || viewportHeight == 0)
            {
                return;
            }

            var newXScale = viewportWidth / newWidth;
            var newYScale = viewportHeight / newHeight;

            // Each call normalises its scale into the configured limits, sets the canvas size, and
            // rewrites the base size to size × scale.
            UpdateCanvasXScaleAndQuotiety(viewportWidth, newXScale);
            UpdateCanvasYScaleAndQuotiety(viewportHeight, newYScale);

            UpdateZeroValuePosition();
            // Hidden scroll bars are not shown, but the ScrollViewer can still be scrolled
            // programmatically by the helpers in this class.
            this.canvasScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            this.canvasScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
        }

        public void AutoResizeAndScroll()
        {
            // Works on the current line tree only. With no current line, or no controllers,
            // nothing happens.
            var lcGroup = GetAllLineControler();
            if (lcGroup.Count == 0)
            {
                return;
            }

            // The bounds are turned into logical values before any rescale, so the same points can
            // be found again after the canvas changes size.
            var region = Helper.GetRegion(this, lcGroup);
            var logicalLeft = Helper.RenderX2LogicalX(this, region.Left);
            var logicalRight = Helper.RenderX2LogicalX(this, region.Right);
            var logicalTop = Helper.RenderY2LogicalY(this, region.Top);
            var logicalBottom = Helper.RenderY2LogicalY(this, region.Bottom);

            var newXScale = (double)1;
            var newYScale = (double)1;

            // Rescaling happens only for two or more controllers. A lone controller is just
            // centred at the current scale.
            if (lcGroup.Count > 1)
            {
                // The region is shifted to be relative to the zero point before GetCanvasSize
                // works out the canvas around it.
                region.Location = new Point(region.X - this.zeroValuePosition.X, region.Y - this.zeroValuePosition.Y);
                var newSize = Helper.GetCanvasSize(this, new Size(this.canvasScrollViewer.ViewportWidth, this.canvasScrollViewer.ViewportHeight), region);
                // The new scale compares the proposed size with the current one and folds in the
                // current scale-to-quotiety ratio. The normalisation calls then split it back into
                // a scale and a quotiety.
                newXScale = (newSize.Width / this.curveEditCanvas.Width) * (this.canvasXScale / this.xValueQuotiety);
                newYScale = (newSize.Height / this.curveEditCanvas.Height) * (this.canvasYScale / this.yValueQuotiety);
                UpdateCanvasXScaleAndQuotiety(newSize.Width, newXScale);
                UpdateCanvasYScaleAndQuotiety(newSize.Height, newYScale);
                UpdateZeroValuePosition();
            }

            AutoScrollToCenter(logicalLeft, logicalRight, logicalTop, logicalBottom);
        }

        private void AutoScrollToCenter(double logicalLeft, double logicalRight, double logicalTop, double logicalBottom)
        {
            // Takes the midpoint of the box in render coordinates under the new scale, then
            // centres the view on it on each axis.
            var renderLeft = Helper.LogicalX2RenderX(this, logicalLeft);
            var renderRight = Helper.LogicalX2RenderX(this, logicalRight);
            var centerX = renderLeft + (renderRight - renderLeft) / 2;
            ScrollToX(centerX);

            var renderTop = Helper.LogicalY2RenderY(this, logicalTop);
            var renderBottom = Helper.LogicalY2RenderY(this, logicalBottom);
            var centerY = renderTop + (renderBottom - renderTop) / 2;
            ScrollToY(centerY);
        }

        private void UpdateCanvasXScaleAndQuotiety(double newCanvasWidth, double newScale)
        {
            // Starts from quotiety 1, discarding the previous one, and moves factors of
            // XValueScaleOffset between scale and quotiety until the scale is within the limits.
            // Example: with an offset of 2 and a maximum of 3, scale 10 becomes 5 then 2.5, while
            // the quotiety becomes 0.5 then 0.25.
            var newQuotiety = (double)1;

            if (newScale > 1)
            {
				while (newScale > GraphSetting.CanvasXMaxScale)
				{					
					newScale /= GraphSetting.XValueScaleOffset;
					newQuotiety /= GraphSetting.XValueScaleOffset;
				}
            }
            else
            {
                while (newScale < GraphSetting.CanvasXMinScale)
                {
                    newScale *= GraphSetting.XValueScaleOffset;
                    newQuotiety *= GraphSetting.XValueScaleOffset;
                }
            }

            this.xValueQuotiety = newQuotiety;
            this.canvasXScale = newScale;

            // The base width is set so that base / scale gives back the new width, which keeps
            // later UpdateCanvasXScale calls consistent with this fit.
            this.canvasOriginSize.Width = newCanvasWidth * this.canvasXScale;
            this.curveEditCanvas.Width = newCanvasWidth;
        }


        private void UpdateCanvasYScaleAndQuotiety(double newCanvasHeight, double newScale)
        {
            // Vertical twin of UpdateCanvasXScaleAndQuotiety, using the Y limits and
            // YValueScaleOffset; the previous yValueQuotiety is discarded.
            var newQuotiety = (double)1;

            if (newScale > 1)
            {
				while (newScale > GraphSetting.CanvasYMaxScale)
				{
					newScale /= GraphSetting.YValueScaleOffset;
					newQuotiety /= GraphSetting.YValueScaleOffset;
				}
            }
            else
            {
				while (newScale < GraphSetting.CanvasYMinScale)
				{
					newScale *= GraphSetting.YValueScaleOffset;
					newQuotiety *= GraphSetting.YValueScaleOffset;
				}
            }
			
            this.yValueQuotiety = newQuotiety;
            this.canvasYScale = newScale;

            this.canvasOriginSize.Height = newCanvasHeight * this.canvasYScale;
            this.curveEditCanvas.Height = newCanvasHeight;
        }

        public void AutoScrollToZeroValuePosition()
        {
            // Horizontally, the viewport's left edge is placed at width/2 + minRenderX, so the
            // zero point sits just inside the left edge (11 px with the default -11). Vertically,
            // the zero point is centred through ScrollToY.
            var offset = curveEditCanvas.Width / 2 + this.minRenderX;
            UpdateHorizontalScrollOffset(offset);
            offset = curveEditCanvas.Height / 2;
            ScrollToY(offset);
        }
        #endregion

        public void ScrollToCurrentLine()
        {
            // Centres on the first controller of the current line. With no current line the
            // visible group is empty too, so nothing scrolls.
            var line = currentLine;
            if (line == null)
            {
                var lineGroup = GetVisibleLineGroup();
                if (lineGroup.Count > 0)
                {
                    line = lineGroup[0];
                }
            }

            if (line == null || line.LineControlerGroup.Count == 0)
            {
                return;
            }

            // CenterPosition is already in canvas render coordinates, so it goes straight to the
            // scroll helpers.
            var lc = line.LineControlerGroup[0];
            ScrollToX(lc.CenterPosition.X);
            ScrollToY(lc.CenterPosition.Y);
        }

        private void ScrollToX(double x)
        {
            // Turns a render X into the offset that puts it at the viewport centre. For example, x
            // 900 with a 400-wide viewport scrolls to 700.
            var offset = x - this.canvasScrollViewer.ViewportWidth / 2;
            UpdateHorizontalScrollOffset(offset);
        }

        private void UpdateHorizontalScrollOffset(double newOffset)
        {
            // Left limit: never show more than minRenderX left of the zero point; a NaN minRenderX
            // skips this check. The offset is then clamped at 0.
            if (!double.IsNaN(this.minRenderX) && newOffset < (this.minRenderX + this.zeroValuePosition.X))
            {
                newOffset = this.minRenderX + this.zeroValuePosition.X;
            }

            if (newOffset < 0)
            {
                newOffset = 0;
            }

            this.canvasScrollViewer.ScrollToHorizontalOffset(newOffset);
        }

        private void UpdateVerticalScrollOffset(double newOffset)
        {
            // The vertical offset has no minRenderX-style limit, only the clamp at 0.
            if (newOffset < 0)
            {
                newOffset = 0;
            }

            this.canvasScrollViewer.ScrollToVerticalOffset(newOffset);
        }

        private void ScrollToY(double y)
        {
            var offset = y - this.canvasScrollViewer.ViewportHeight / 2;
            UpdateVerticalScrollOffset(offset);
        }

        public void ScrollToCenter()
        {
            // Puts the zero point at the viewport centre on both axes, horizontally still subject
            // to the minRenderX limit.
            ScrollToX(this.zeroValuePosition.X);
            ScrollToY(this.zeroValuePosition.Y);
        }

        private void AdjustMaxFrame(int frame)
        {
            // Width for frames 0 through frame on one side of the centre, doubled for the other
            // side. The canvas only grows here.
            var width = Helper.GetGridXOffset(this) * frame * 2;
            if (width > curveEditCanvas.Width)
            {
                UpdateCanvasWidth(width);
            }
        }

        private void UpdateCanvasWidth(double newWidth)
        {
            // Also sets the base size, without dividing by the scale, and leaves the zero point
            // for the caller to recompute.
            this.curveEditCanvas.Width = newWidth;
            this.canvasOriginSize.Width = newWidth;
        }

        private void UpdateCanvasHeight(double newHeight)
        {
            this.curveEditCanvas.Height = newHeight;
            this.canvasOriginSize.Height = newHeight;
        }

        public void UpdateCanvasSize(Size newSize)
        {
            // Sizes are doubled because the zero point is the centre. Each dimension only grows,
            // never shrinks.
            newSize.Width *= 2;
            newSize.Height *= 2;

            if (newSize.Width > this.curveEditCanvas.Width)
            {
                UpdateCanvasWidth(newSize.Width);
            }

            if (newSize.Height > this.curveEditCanvas.Height)
            {
                UpdateCanvasHeight(newSize.Height);
            }
        }

        #region Handle Mouse Event
        public void ScrollAndResizeCanvas(Vector moveOffset, Point mousePosition)
        {
            // Pans by moveOffset and stores the mouse position shifted by the distance actually
            // scrolled, so the next delta is measured against content that has moved under the
            // cursor.
            var newMousePosition = mousePosition;

            if (moveOffset.X != 0)
            {
                var viewportOriginOffset = this.canvasScrollViewer.HorizontalOffset;
                var canvasCenterOriginOffset = this.canvasScrollViewer.HorizontalOffset + this.canvasScrollViewer.ViewportWidth / 2;
                // The viewport centre is recorded as a distance from the zero point before any
                // resize, because growing the canvas moves the zero point.
                var canvasCenterOriginOffsetToZero = canvasCenterOriginOffset - this.zeroValuePosition.X;
                var newOffset = this.canvasScrollViewer.HorizontalOffset + moveOffset.X;

                if (this.autoResize)
                {
                    //Scroll超出检视区域的部分
                    if (newOffset < 0 || newOffset > this.canvasScrollViewer.ScrollableWidth)
                    {
                        // Grows by twice the step, so the zero point, still at the centre, moves
                        // by exactly one step.
                        UpdateCanvasWidth(curveEditCanvas.Width + Math.Abs(moveOffset.X) * 2);
                        UpdateZeroValuePosition();
                    }
                }

                // The new offset keeps the old centre-to-zero distance against the possibly moved
                // zero point, adds the step, and turns the centre back into a left edge.
                newOffset = zeroValuePosition.X + canvasCenterOriginOffsetToZero + moveOffset.X;
                newOffset -= this.canvasScrollViewer.ViewportWidth / 2;
                if (newOffset < 0)
                {
                    newOffset = 0;
                }

                // The clamps here may absorb part of the step; the distance actually scrolled is
                // what shifts the mouse position below.
                UpdateHorizontalScrollOffset(newOffset);
                var scrollXOffset = newOffset - viewportOriginOffset;
                newMousePosition.X = mousePosition.X + scrollXOffset;
            }

            if (moveOffset.Y != 0)
            {
                // Vertical pass, the same logic as the horizontal one but using heights and
                // ScrollableHeight.
                var viewportOriginOffset = this.canvasScrollViewer.VerticalOffset;
                var canvasCenterOriginOffset = this.canvasScrollViewer.VerticalOffset + this.canvasScrollViewer.ViewportHeight / 2;
                var canvasCenterOriginOffsetToZero = canvasCenterOriginOffset - this.zeroValuePosition.Y;
                var newOffset = this.canvasScrollViewer.VerticalOffset + moveOffset.Y;

                if (this.autoResize)
                {
                    //Scroll超出检视区域的部分
                    if (newOffset < 0 || newOffset > this.canvasScrollViewer.ScrollableHeight)
                    {
                        UpdateCanvasHeight(curveEditCanvas.Height + Math.Abs(moveOffset.Y) * 2);
                        UpdateZeroValuePosition();
                    }
                }

                newOffset = zeroValuePosition.Y + canvasCenterOriginOffsetToZero + moveOffset.Y;
                newOffset -= this.canvasScrollViewer.ViewportHeight / 2;
                if (newOffset < 0)
                {
                    newOffset = 0;
                }

                UpdateVerticalScrollOffset(newOffset);
                var scrollYOffset = newOffset - viewportOriginOffset;
                newMousePosition.Y = mousePosition.Y + scrollYOffset;
            }

            // The adjusted position becomes the new anchor that the next middle-drag delta is
            // measured from.
            UpdateLastSelectedPosition(newMousePosition);
        }

        private void ScrollAndResizeCanvas(Point mousePosition)
        {
            // The offset is the mouse minus the anchor, negated, so dragging right scrolls left
            // and the content follows the cursor.
            var vector = mousePosition - this.lastSelectedPosition;
            vector.X = -(vector.X);
            vector.Y = -(vector.Y);
            ScrollAndResizeCanvas(vector, mousePosition);
        }
        #endregion

        #region Init

        /// <summary>
        /// 初始化控制器
        /// </summary>
        private void Init()
        {
            // The canvas goes first, because it creates the grid control that the render-range
            // properties read and it initialises the event manager; the context menu comes last.
            InitCurveEditCanvas();
            InitTimeShaftControl();
            InitTimeShaftLine();
            InitCanvasScrollViewer();
            InitLineControlerContextMenu();
        }

        /// <summary>
        /// 初始化关键帧右键菜单
        /// </summary>
        private void InitLineControlerContextMenu()
        {
            // The menu opens at the mouse point, and its Opened handler refreshes the check marks
            // of both type groups every time.
            this.lineControlerContextMenu = new ContextMenu();
            this.lineControlerContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
            this.lineControlerContextMenu.Opened += new RoutedEventHandler(lineControlerContextMenu_Opened);

            // Header strings double as lookup keys for UpdateContextMenuVisible and
            // UpdateContextMenuEnable, which compare them exactly.
            this.setAddControlerModeMenuItem = AddMenuItem(this.lineControlerContextMenu, "添加关键帧", false, new RoutedEventHandler(setAddControlerModeMenuItem_Click));
            this.setAdjustControlerModeMenuItem = AddMenuItem(this.lineControlerContextMenu, "调整关键帧", false, new RoutedEventHandler(setAdjustControlerModeMenuItem_Click));
            this.removeLineControlerMenuItem = AddMenuItem(this.lineControlerContextMenu, "删除关键帧", false, new RoutedEventHandler(removeLineControlerMenuItem_Click));

            AddSeparator(this.lineControlerContextMenu);

            // Checkable items: these four change the selected controllers, while the submenu items
            // below only set the default line type.
            this.setLineControlerBezierTypeMenuItem = AddMenuItem(this.lineControlerContextMenu, "自动", true, new RoutedEventHandler(setLineControlerBezierTypeMenuItem_Click));
            this.setLineControlerSmoothTypeMenuItem = AddMenuItem(this.lineControlerContextMenu, "光滑", true, new RoutedEventHandler(setLineControlerSmoothTypeMenuItem_Click));
            this.setLineControlerLinearTypeMenuItem = AddMenuItem(this.lineControlerContextMenu, "线性", true, new RoutedEventHandler(setLineControlerLinearTypeMenuItem_Click));
            this.setLineControlerPolyTypeMenuItem = AddMenuItem(this.lineControlerContextMenu, "折线", true, new RoutedEventHandler(setLineControlerPolyTypeMenuItem_Click));

            AddSeparator(this.lineControlerContextMenu);
            // The null handler leaves the submenu parent without a Click subscription.
            this.defaultLineControlerTypeMenuItem = AddMenuItem(this.lineControlerContextMenu, "默认类型", false, null);
            this.defaultLineControlerBezierTypeMenuItem = AddMenuItem(this.defaultLineControlerTypeMenuItem, "自动", true, new RoutedEventHandler(defaultLineControlerBezierTypeMenuItem_Click));
            this.defaultLineControlerSmoothTypeMenuItem = AddMenuItem(this.defaultLineControlerTypeMenuItem, "光滑", true, new RoutedEventHandler(defaultLineControlerSmoothTypeMenuItem_Click));
            this.defaultLineControlerLinearTypeMenuItem = AddMenuItem(this.defaultLineControlerTypeMenuItem, "线性", true, new RoutedEventHandler(defaultLineControlerLinearTypeMenuItem_Click));
            this.defaultLineControlerPolyTypeMenuItem = AddMenuItem(this.defaultLineControlerTypeMenuItem, "折线", true, new RoutedEventHandler(defaultLineControlerPolyTypeMenuItem_Click));
        }

        /// <summary>
        /// 初始化帧轴栏
        /// </summary>
        private void InitTimeShaftControl()
        {
            // The control gets its back reference before Init. The two handlers keep the canvas
            // line and the outward events in step with the ruler cursor.
            this.currentTimeShaftControl.CurrentGraphManager = this;
            this.currentTimeShaftControl.Init();
            this.currentTimeShaftControl.AfterTimeShaftCursorMoved += new EventHandler(timeShaftControl_AfterTimeShaftCursorMoved);
            this.currentTimeShaftControl.AfterTimeShaftCursorVisibleChanged += new EventHandler(timeShaftControl_AfterTimeShaftCursorVisibleChanged);
        }

        /// <summary>
        /// 初始化帧时间线
        /// </summary>
        private void InitTimeShaftLine()
        {
            // Created after the time shaft control, whose cursor-moved handler repositions it.
            this.currentTimeShaftLine = new TimeShaftLine(0, this);
        }

        /// <summary>
        /// 初始化编辑画布
        /// </summary>
        private void InitCurveEditCanvas()
        {
            // Focusable lets Loaded give the canvas keyboard focus.
            this.curveEditCanvas.Focusable = true;
            this.curveEditCanvas.Background = GraphSetting.BackgroundBrush;
            eventManager.Init(this, curveEditCanvas, curveDataEditControl);

            // Children are added in this order, so with equal Z-index the later ones draw on top:
            // grid, mark region, adjust line, then the rubber band. Lines and controllers are
            // appended later and draw above all four.
            gridLineControl = new GridLineControl(this);
            this.curveEditCanvas.Children.Add(gridLineControl);

            markRegionControl = new MarkRegionControl(this);
            this.curveEditCanvas.Children.Add(markRegionControl);

            canvasAdjustLineControl = new CanvasAdjustLineControl(this);
            this.curveEditCanvas.Children.Add(canvasAdjustLineControl);

            this.curveEditCanvas.Children.Add(this.multiSelectMark);
        }

        /// <summary>
        /// 初始化画布Scroll控制器
        /// </summary>
        private void InitCanvasScrollViewer()
        {
            // The scroll viewer's events are routed through the same event manager as the canvas.
            eventManager.RegistEventHandler(this, this.canvasScrollViewer);
        }
        #endregion

        #region LineControlerContextMenu

        private MenuItem AddMenuItem(string itemHeader, bool isCheckable, RoutedEventHandler routedEventHandler)
        {
            // Base factory that builds a MenuItem without a parent; the overloads below add it to
            // a submenu or to the context menu.
            var menuItem = new MenuItem();
            menuItem.Header = itemHeader;
            menuItem.IsCheckable = isCheckable;

            if (routedEventHandler != null)
            {
                menuItem.Click += routedEventHandler;
            }

            return menuItem;
        }

        private MenuItem AddMenuItem(MenuItem menu, string itemHeader, bool isCheckable, RoutedEventHandler routedEventHandler)
        {
            var menuItem = this.AddMenuItem(itemHeader, isCheckable, routedEventHandler);
            menu.Items.Add(menuItem);
            return menuItem;
        }

        private MenuItem AddMenuItem(ContextMenu menu, string itemHeader, bool isCheckable, RoutedEventHandler routedEventHandler)
        {
            var menuItem = this.AddMenuItem(itemHeader, isCheckable, routedEventHandler);
            menu.Items.Add(menuItem);
            return menuItem;
        }

        private void AddSeparator(ContextMenu menu)
        {
            var sep = new Separator();
            menu.Items.Add(sep);
        }

        private void CheckAndOpenLineControlerContextMenu()
        {
            // Removal and the per-controller type items need a selection. The mode items and the
            // default-type submenu stay enabled. The menu is then opened by setting IsOpen.
            var bHaveSelectedControler = this.selectedLineControlerGroup.Count > 0;
            this.removeLineControlerMenuItem.IsEnabled = bHaveSelectedControler;
            this.setLineControlerBezierTypeMenuItem.IsEnabled = bHaveSelectedControler;
            this.setLineControlerLinearTypeMenuItem.IsEnabled = bHaveSelectedControler;
            this.setLineControlerPolyTypeMenuItem.IsEnabled = bHaveSelectedControler;
            this.setLineControlerSmoothTypeMenuItem.IsEnabled = bHaveSelectedControler;

            this.lineControlerContextMenu.IsOpen = true;
        }

        private void UpdateLineControlerTypeMenuItem(LineType lineType)
        {
            // All four marks are cleared first, so LineType.None, or any other value, leaves none
            // checked.
            this.setLineControlerBezierTypeMenuItem.IsChecked = false;
            this.setLineControlerLinearTypeMenuItem.IsChecked = false;
            this.setLineControlerPolyTypeMenuItem.IsChecked = false;
            this.setLineControlerSmoothTypeMenuItem.IsChecked = false;

            switch (lineType)
            {
                case LineType.Bezier:
                    this.setLineControlerBezierTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Linear:
                    this.setLineControlerLinearTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Poly:
                    this.setLineControlerPolyTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Smooth:
                    this.setLineControlerSmoothTypeMenuItem.IsChecked = true;
                    break;
            }
        }

        private void UpdateLineControlerTypeMenuItem()
        {
            // A mark only shows when exactly one controller is selected; with zero or several
            // selected, none is checked.
            if (this.selectedLineControlerGroup.Count != 1)
            {
                UpdateLineControlerTypeMenuItem(LineType.None);
                return;
            }

            var lc = this.selectedLineControlerGroup[0];
            UpdateLineControlerTypeMenuItem(lc.LineType);
        }

        private void UpdateDefaultLineControlerTypeMenuItem()
        {
            // Same pattern for the default submenu, driven by currentLineType.
            this.defaultLineControlerBezierTypeMenuItem.IsChecked = false;
            this.defaultLineControlerLinearTypeMenuItem.IsChecked = false;
            this.defaultLineControlerPolyTypeMenuItem.IsChecked = false;
            this.defaultLineControlerSmoothTypeMenuItem.IsChecked = false;

            switch (currentLineType)
            {
                case LineType.Bezier:
                    this.defaultLineControlerBezierTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Linear:
                    this.defaultLineControlerLinearTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Poly:
                    this.defaultLineControlerPolyTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Smooth:
                    this.defaultLineControlerSmoothTypeMenuItem.IsChecked = true;
                    break;
            }
        }

        private MenuItem GetMenuItem(ContextMenu contextMenu, string headerText)
        {
            // Searches top-level items only, compares string headers exactly and returns the first
            // match. Separators and submenu children are never matched.
            foreach (var i in contextMenu.Items)
            {
                var mItem = i as MenuItem;
                if (mItem != null)
                {
                    if (mItem.Header as string == headerText)
                    {
                        return mItem;
                    }
                }
            }

            return null;
        }

        public void UpdateContextMenuVisible(string menuHeaderText, bool visible)
        {
            // An unknown header is silently ignored. Collapsed takes the item out of the menu
            // layout instead of leaving a gap.
            var mItem = GetMenuItem(this.lineControlerContextMenu, menuHeaderText);
            if (mItem == null)
            {
                return;
            }

            mItem.Visibility = visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        public void UpdateContextMenuEnable(string menuHeaderText, bool enable)
        {
            var mItem = GetMenuItem(this.lineControlerContextMenu, menuHeaderText);
            if (mItem == null)
            {
                return;
            }

            mItem.IsEnabled = enable;
        }
        #endregion

        #region ContextMenu Event

        private void lineControlerContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // Runs each time the menu opens, so the marks reflect the selection and default at
            // that moment.
            UpdateLineControlerTypeMenuItem();
            UpdateDefaultLineControlerTypeMenuItem();
        }

        private void setAddControlerModeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Mode items go through the OperateMode property so the cursor changes too.
            this.OperateMode = OperateMode.AddControler;
        }

        private void setAdjustControlerModeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.OperateMode = OperateMode.AdjustControler;
        }

        private void removeLineControlerMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RemoveSelectedLineControler();
        }

        private void setLineControlerSmoothTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            UpdateSelectedLineControlerLineType(LineType.Smooth);
        }

        private void setLineControlerBezierTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            UpdateSelectedLineControlerLineType(LineType.Bezier);
        }

        private void setLineControlerLinearTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            UpdateSelectedLineControlerLineType(LineType.Linear);
        }

        private void setLineControlerPolyTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            UpdateSelectedLineControlerLineType(LineType.Poly);
        }

        private void defaultLineControlerSmoothTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Default-type items only change the field; the selected controllers are left
            // untouched.
            this.currentLineType = LineType.Smooth;
        }

        private void defaultLineControlerBezierTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.currentLineType = LineType.Bezier;
        }

        private void defaultLineControlerLinearTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.currentLineType = LineType.Linear;
        }

        private void defaultLineControlerPolyTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.currentLineType = LineType.Poly;
        }
        #endregion

        #region Save&Load Data

        internal byte[] SaveData()
        {
            // Full snapshot: canvas state plus the default line type, the element manager data and
            // the root lines, serialized by Helper.
            var managerData = SaveManagerData();
            byte[] buffer = Helper.SerializeData(managerData);
            return buffer;
        }

        internal byte[] SaveCanvasData()
        {
            // Canvas-only snapshot, using the same keys that LoadCanvasData(byte[]) expects.
            var managerData = new Dictionary<string, object>();
            SaveCanvasData(managerData);

            var buffer = Helper.SerializeData(managerData);
            return buffer;
        }
        
        private Dictionary<int, object> SaveLineData()
        {
            // Only root lines get entries, keyed by ID; sublines are not written as separate
            // entries here.
            var lineData = new Dictionary<int, object>();

            var lineGroup = GetRootLineGroup();
            foreach (var line in lineGroup)
            {
                lineData[line.ID] = line.SaveData();
            }

            return lineData;
        }

        private void SaveCanvasData(Dictionary<string, object> managerData)
        {
            // LoadCanvasData reads every key written here back with a direct cast, so the names
            // and value types must stay in step on both sides.
            managerData["canvasOriginSize"] = this.canvasOriginSize;
            managerData["canvasWidth"] = this.curveEditCanvas.Width;
            managerData["canvasHeight"] = this.curveEditCanvas.Height;
            managerData["canvasXScale"] = this.canvasXScale;
            managerData["canvasYScale"] = this.canvasYScale;
            managerData["xValueQuotiety"] = this.xValueQuotiety;
            managerData["yValueQuotiety"] = this.yValueQuotiety;
            managerData["horizontalOffset"] = this.canvasScrollViewer.HorizontalOffset;
            managerData["verticalOffset"] = this.canvasScrollViewer.VerticalOffset;

            var cursorFrame = Helper.LogicalX2Frame(this, this.currentTimeShaftControl.TimeShaftCursorLogicalX);
            managerData["cursorFrame"] = cursorFrame;
        }

        private Dictionary<string, object> SaveManagerData()
        {
            // Canvas keys go first, then the manager-level entries; LoadManagerData reads a
            // dictionary of the same shape.
            var managerData = new Dictionary<string, object>();
            SaveCanvasData(managerData);
            managerData["currentLineType"] = this.currentLineType;
            managerData["elementManagerData"] = this.elementManager.SaveData();
            managerData["lineData"] = SaveLineData();
            return managerData;
        }

        internal void LoadData(byte[] data)
        {
            // A null payload is ignored, and the existing data is not cleared.
            if (data == null)
            {
                return;
            }

            // Existing lines, selection and adjustor state are cleared before deserializing. If
            // the payload is not a Dictionary<string, object>, the cast gives null and the key
            // lookups in LoadManagerData throw, after the clear.
            ResetData();

            var managerData = Helper.DeserializeData(data) as Dictionary<string, object>;
            LoadManagerData(managerData);
        }

        internal void LoadCanvasData(byte[] data)
        {
            // Restores only the canvas view; lines and selection are left as they are.
            if (data == null)
            {
                return;
            }

            var managerData = Helper.DeserializeData(data) as Dictionary<string, object>;
            LoadCanvasData(managerData);
        }

        private void LoadLineData(Dictionary<int, object> data)
        {
            // Each entry becomes a root line with its saved ID. Adding it also makes it current
            // and raises the added event, and only then does the line load its own data.
            foreach (var id in data.Keys)
            {
                var line = new Line(id, this);
                AddLine(null, line);

                var lineData = data[id] as Dictionary<string, object>;
                line.LoadData(lineData);
            }
        }

        private void LoadCanvasData(Dictionary<string, object> managerData)
        {
            // Base size, quotiety and scale are set first so UpdateCanvasXScale derives the width
            // and zero point from them. The logical offset 0 scrolls towards the zero point, and
            // the saved offsets override that at the end.
            this.canvasOriginSize = (Size)managerData["canvasOriginSize"];
            var scale = (double)managerData["canvasXScale"];
            this.xValueQuotiety = (double)managerData["xValueQuotiety"];
            this.canvasXScale = scale;
            UpdateCanvasXScale(scale, 0);

            scale = (double)managerData["canvasYScale"];
            this.yValueQuotiety = (double)managerData["yValueQuotiety"];
            this.canvasYScale = scale;
            UpdateCanvasYScale(scale, 0);

            // The saved sizes then replace the derived ones, so the canvas comes back at its saved
            // size even when autoResize skipped the updates above.
            this.curveEditCanvas.Width = (double)managerData["canvasWidth"];
            this.curveEditCanvas.Height = (double)managerData["canvasHeight"];

            var frame = (int)managerData["cursorFrame"];
            // Goes through the TimeShaftCursorFrame setter, which also auto-scrolls; the explicit
            // offsets below are applied afterwards, so they win.
            this.TimeShaftCursorFrame = frame;

            var hOffset = (double)managerData["horizontalOffset"];
            // The saved offsets pass through the usual clamps, minRenderX for horizontal and 0 for
            // both.
            UpdateHorizontalScrollOffset(hOffset);

            var vOffset = (double)managerData["verticalOffset"];
            UpdateVerticalScrollOffset(vOffset);

        }

        private void LoadManagerData(Dictionary<string, object> managerData)
        {
            // Every key written by SaveManagerData is required; a missing key throws
            // KeyNotFoundException from the dictionary indexer.
            LoadCanvasData(managerData);
            this.currentLineType = (LineType)managerData["currentLineType"];

            var elementManagerData = managerData["elementManagerData"] as Dictionary<string, object>;
            this.elementManager.LoadData(elementManagerData);

            var lineData = managerData["lineData"] as Dictionary<int, object>;
            LoadLineData(lineData);
        }

        private void ResetData()
        {
            // The curve-adjustor hover and press references and the controller selection are
            // cleared before the lines themselves are removed.
            ResetLastActivatedCurveAdjustor();
            ResetLastSelectedCurveAdjustor();
            ClearSelectedLineControlerGroup();
            ClearLine();
        }
        #endregion

        #region Time Shaft Control Method
        public void UpdateCurrentFrame(int newFrame, bool autoScroll)
        {
            // Public wrapper; it does nothing when the cursor already maps to newFrame.
            UpdateTimeShaftCursorPosition(newFrame, autoScroll);
        }

        void timeShaftControl_AfterTimeShaftCursorMoved(object sender, EventArgs e)
        {
            // Each ruler cursor move repositions the canvas line and is forwarded to the owning
            // control.
            UpdateTimeShaftLinePosition();
            InvokeAfterTimeShaftCursorMoved();
        }

        void timeShaftControl_AfterTimeShaftCursorVisibleChanged(object sender, EventArgs e)
        {
            // The canvas line mirrors the ruler cursor's visibility.
            this.currentTimeShaftLine.Visible = this.currentTimeShaftControl.TimeShaftCursorVisible;
            InvokeAfterTimeShaftCursorVisibleChanged();
        }

        private void UpdateTimeShaftControl()
        {
            // Skipped entirely while the X grid marks are hidden.
            if (!gridXMarkVisible)
            {
                return;
            }

            // The canvas origin is mapped through screen coordinates into the ruler's space. Its
            // negated X is how far the canvas has scrolled relative to the ruler: a canvas
            // scrolled 300 px left gives X = -300 and XOffset 300.
            var topLeftScreenPoint = this.curveEditCanvas.PointToScreen(GraphSetting.EmptyPoint);
            topLeftScreenPoint = this.currentTimeShaftControl.PointFromScreen(topLeftScreenPoint);

            this.currentTimeShaftControl.XOffset = -(topLeftScreenPoint.X);
            // Key frames, cursor position and a cursor-moved notification are then refreshed so
            // the ruler matches the new scroll.
            UpdateKeyFrame();
            this.currentTimeShaftControl.UpdateCursorPosition();
            this.currentTimeShaftControl.InvokeAfterTimeShaftCursorMoved();
        }

        public void UpdateTimeShaftControlVisible()
        {
            this.currentTimeShaftControl.Visibility = this.gridXMarkVisible ? Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        private void UpdateTimeShaftLinePosition()
        {
            // The ruler cursor is held as a logical X, while the canvas line needs a render X.
            var renderX = Helper.LogicalX2RenderX(this, currentTimeShaftControl.TimeShaftCursorLogicalX);
            this.currentTimeShaftLine.MoveTo(renderX);
        }

        internal void UpdateTimeShaftCursorPosition(int frame, bool autoScroll)
        {
            // Compares frames rather than logical values, so a cursor whose logical X maps to the
            // same frame counts as already there and no scroll happens.
            var currentFrame = Helper.LogicalX2Frame(this, currentTimeShaftControl.TimeShaftCursorLogicalX);
            if (currentFrame == frame)
            {
                return;
            }

            var logicalX = Helper.Frame2LogicalX(this, frame);
            UpdateTimeShaftCursorPosition(logicalX, autoScroll);
        }

        internal void UpdateTimeShaftCursorPosition(double logicalX, bool autoScroll)
        {
            // The cursor moves first; with autoScroll, the same position is then centred in the
            // viewport.
            this.currentTimeShaftControl.UpdateCursorPosition(logicalX);

            if (!autoScroll)
            {
                return;
            }

            var renderX = Helper.LogicalX2RenderX(this, logicalX);
            ScrollToX(renderX);
        }

        private bool SelectTimeShaftLine(Point mousePosition)
        {
            // Selected is set on every call, so a miss also deselects the line. A hit snaps the
            // anchor to the line's centre, so the drag is measured from there.
            var bHitTimeShaftLine = this.currentTimeShaftLine.PointInElement(mousePosition);
            this.currentTimeShaftLine.Selected = bHitTimeShaftLine;

            if (bHitTimeShaftLine)
            {
                UpdateLastSelectedPosition(this.currentTimeShaftLine.CenterPosition);
            }

            return bHitTimeShaftLine;
        }

        private void MoveTimeShaftLine(Point mousePosition)
        {
            // The delta from the anchor passes through FormatMoveOffset. When that leaves no X
            // movement, the anchor is kept, so later moves are measured from the same point.
            var vector = mousePosition - this.lastSelectedPosition;
            vector = Helper.FormatMoveOffset(this, vector);

            if (vector.X == 0)
            {
                return;
            }

            // The anchor advances by the formatted delta, Y included, and the ruler cursor follows
            // the anchor's X.
            UpdateLastSelectedPosition(vector);
            var logicalX = Helper.RenderX2LogicalX(this, lastSelectedPosition.X);
            this.currentTimeShaftControl.UpdateCursorPosition(logicalX);
        }
        #endregion

        #region Line Method

        public void ClearLine()
        {
            // Loops over a snapshot because RemoveLine removes items from lineData while the loop
            // runs.
            var l = new List<Line>(this.lineData);

            foreach (var line in l)
            {
                RemoveLine(line);
            }
        }

        private List<Line> GetRootLineGroup()
        {
            // Root lines are those with no Parent, kept in lineData order.
            var rootLineGroup = new List<Line>();           
            foreach (var line in this.lineData)
            {
                if (line.Parent == null)
                {
                    rootLineGroup.Add(line);
                }
            }

            return rootLineGroup;
        }

        public void SetLineVisible(int id, bool lineVisible)
        {
            // Unknown IDs are ignored.
            var line = GetLine(id);
            if (line == null)
            {
                return;
            }

            line.Visible = lineVisible;
        }

        public void UpdateSelectedLineControlerLineType(LineType lineType)
        {
            // With no selection, nothing changes and no before or after events fire. Otherwise the
            // user before and after events bracket one type-changed event per selected controller.
            if (selectedLineControlerGroup.Count == 0)
            {
                return;
            }

            this.curveDataEditControl.InvokeBeforeUserUpdateLineType();

            foreach (var lc in selectedLineControlerGroup)
            {
                lc.LineType = lineType;
                InvokeAfterLineControlerLineTypeChanged(lc);
            }

            this.curveDataEditControl.InvokeAfterUserUpdateLineType();
        }        

        #region 增加 Line方法

        public int AddLine(bool editable)
        {
            return this.AddLine(null, editable);
        }

        public int AddLine(Line parentLine, bool editable)
        {
            // A fresh ID from the element manager; the caller gets only the ID back.
            var id = elementManager.AllocateLineID();
            AddLine(id, editable, parentLine);
            return id;
        }

        private Line AddLine(int id, bool editable, Line parentLine)
        {
            var line = new Line(id, this);
            // Editable is set before AddLine, so the index renumbering inside it already counts
            // this line.
            line.Editable = editable;
            AddLine(parentLine, line);
            return line;
        }

        /// <summary>
        /// 增加一条线line, 增加到父线条parentLine中
        /// </summary>
        internal void AddLine(Line parentLine, Line line)
        {
            // Registration order: list, canvas visual, then parent link or index renumbering, the
            // added event, and finally the line becomes current.
            this.lineData.Add(line);

            this.curveEditCanvas.Children.Add(line.LineControl);

            // Sublines are attached to their parent; only root additions renumber the indexes.
            if (parentLine != null)
            {
                parentLine.AddSubLine(line);
            }
            else
            {
                UpdateLineIndex();
            }

            InvokeAfterLineAdded(line);
            // Every added line becomes current, which refreshes key frames and may switch to
            // AdjustControler mode.
            UpdateCurrentLine(line);
        }

        private void UpdateLineIndex()
        {
            // Only editable lines are numbered 0, 1, 2… in lineData order; other lines keep
            // whatever Index they had. For example, editable, read-only, editable gives 0,
            // unchanged, 1.
            var index = 0;

            foreach (var line in this.lineData)
            {
                if (line.Editable)
                {
                    line.Index = index;
                    index++;
                }
            }
        }
        #endregion

        public void SetCurrentLine(int id)
        {
            // An unknown ID makes GetLine return null, which clears the current line without
            // raising the changed event or refreshing key frames.
            var line = GetLine(id);
            UpdateCurrentLine(line);
        }

        public Line GetLine(int id)
        {
            // Linear search over all lines, sublines included; the first ID match wins.
            foreach (var line in this.lineData)
            {
                if (line.ID == id)
                {
                    return line;
                }
            }

            return null;
        }

        #region 删除 Line方法
        public void RemoveLine(int id)
        {
            var line = GetLine(id);
            if (line == null)
            {
                return;
            }

            RemoveLine(line);
        }

        private void RemoveLine(Line line)
        {
            // Sublines are removed first, recursively, so a line's tree is torn down from the
            // bottom up.
            var subLineGroup = line.GetAllSubLine();
            foreach (var l in subLineGroup)
            {
                RemoveLine(l);
            }

            // A copy is passed because removing each controller takes it out of the line's own
            // list.
            RemoveLineControler(new List<LineControler>(line.LineControlerGroup));
            this.lineData.Remove(line);
            this.curveEditCanvas.Children.Remove(line.LineControl);

            if (line.Parent != null)
            {
                line.Parent.RemoveSubLine(line);
            }

            // Removing the current line leaves no current line; no other line is chosen.
            if (line == this.currentLine)
            {
                this.currentLine = null;
            }

            InvokeAfterLineRemoved(line);
        }

        #endregion

        private void UpdateCurrentLine(Line line)
        {
            // The same line raises no event, and null clears the field quietly.
            if (this.currentLine == line)
            {
                return;
            }

            this.currentLine = line;

            if (this.currentLine == null)
            {
                return;
            }

            UpdateKeyFrame();
            InvokeAfterCurrentLineChanged(line);

            // A non-editable line forces AdjustControler, which also swaps the add cursor for the
            // arrow.
            if (!line.Editable)
            {
                OperateMode = OperateMode.AdjustControler;
            }
        }

        internal void UpdateLineVisible(List<Line> visibleLineGroup)
        {
            // Every line's visibility is set, so any line missing from the list is hidden.
            foreach (var line in this.lineData)
            {
                if (!visibleLineGroup.Contains(line))
                {
                    line.Visible = false;
                }
                else
                {
                    line.Visible = true;
                }
            }
        }

        private List<Line> GetVisibleLineGroup()
        {
            // The current line followed by the result of GetAllSubLine; empty when no line is
            // current.
            var visibleLineGroup = new List<Line>();

            if (this.currentLine != null)
            {
                visibleLineGroup.Add(this.currentLine);

                var subLineGroup = this.currentLine.GetAllSubLine();
                visibleLineGroup.AddRange(subLineGroup);
            }

            return visibleLineGroup;
        }
        #endregion

        #region Key Frame Method
        public void GotoPreviousKeyFrame()
        {
            this.currentTimeShaftControl.GotoPreviousKeyFrame();
        }

        public void GotoNextKeyFrame()
        {
            this.currentTimeShaftControl.GotoNextKeyFrame();
        }

        private List<double> GetKeyFrameLogicalXData()
        {
            var logicalXGroup = new List<double>();

            // Returns an empty list when there is no current line.
            if (this.currentLine == null)
            {
                return logicalXGroup;
            }

            UpdateKeyFrameLogicalXData(logicalXGroup, currentLine);

            var subLineGroup = this.currentLine.GetAllSubLine();
            foreach (var line in subLineGroup)
            {
                UpdateKeyFrameLogicalXData(logicalXGroup, line);
            }

            // Sorted ascending for the ruler. Duplicates were skipped while collecting, so a frame
            // shared by several lines appears once.
            logicalXGroup.Sort();

            return logicalXGroup;
        }

        private void UpdateKeyFrameLogicalXData(List<double> logicalXGroup, Line line)
        {
            foreach (var lc in line.LineControlerGroup)
            {
                double logicalX = Helper.Frame2LogicalX(this, lc.Frame);
                if (!logicalXGroup.Contains(logicalX))
                {
                    logicalXGroup.Add(logicalX);
                }
            }
        }

        internal void UpdateKeyFrame()
        {
            // Recomputed from scratch on every call and pushed to the ruler, which redraws. It
            // runs after changes to controllers or to the current line.
            var logicalXGroup = GetKeyFrameLogicalXData();
            this.currentTimeShaftControl.UpdateKeyFrameLogicalXData(logicalXGroup);
            this.currentTimeShaftControl.RefreshControl();
        }
        #endregion

        public void Refresh()
        {
            RefreshBackground();            
        }

        public void RefreshBackground()
        {
            // Redraws the background layers and the cursor line; lines and controllers are not
            // refreshed here.
            gridLineControl.InvalidateVisual();
            markRegionControl.InvalidateVisual();
            canvasAdjustLineControl.CheckAndRefreshControl();
            this.currentTimeShaftLine.RefreshControl();
        }

        /// <summary>
        /// 更新控制点控件帧数零点位置
        /// </summary>
        private void UpdateZeroValuePosition()
        {
            // The zero point is the canvas centre: a 2000×800 canvas gives (1000, 400). Call this
            // after any width or height change.
            this.zeroValuePosition.X = curveEditCanvas.Width / 2;
            this.zeroValuePosition.Y = curveEditCanvas.Height / 2;
        }

        public void AddAndMoveLineControler(double logicalY)
        {
            // With no current line nothing happens. The frame is taken from the ruler cursor.
            if (this.currentLine == null)
            {
                return;
            }

            var frame = TimeShaftCursorFrame;

            // An existing controller at that frame is reused. Otherwise one is created, which
            // selects and announces it, and a failed creation ends the call.
            var lc = this.currentLine.GetLineControlerByFrame(frame);
            if (lc == null)
            {
                lc = this.AddLineControler(this.currentLine.ID, frame, logicalY);
                if (lc == null)
                {
                    return;
                }
            }

            // Either way the controller is moved to exactly the requested frame and Y before the
            // user-move event.
            lc.MoveTo(frame, logicalY);

            InvokeAfterUserMoveLineControler();
        }

        #region Copy & Paste controllers

        internal void ClearCopiedLineControlerGroup()
        {
            this.copiedLineControlerGroup.Clear();
        }
		
        /// <summary>
        ///  拷贝控制点
        /// </summary>		
        internal void CopyLineControler()
        {
            // Every selected controller is copied with a fresh ID, and the copies replace the
            // selection, so the following drag moves the copies rather than the originals.
            foreach (var lc in selectedLineControlerGroup)
            {
                var id = elementManager.AllocateLineControlerID();
                var copyLC = lc.Copy(id);
                copiedLineControlerGroup.Add(copyLC);
            }

            this.ClearSelectedLineControlerGroup();
            foreach (var lc in copiedLineControlerGroup)
            {
                InvokeAfterLineControlerAdded(lc);
                AddToSelectedLineControlerGroup(lc);
            }

            UpdateKeyFrame();
        }
        #endregion

        #region Line Controler Syncronize

        /// <summary>
        /// 调整Line Control位置信息
        /// </summary>
        private void AddjustLineControlerPosition()
        {                
            foreach (var line in this.lineData)
            {
                line.AdjustLineControlerPosition();
            }
        }

        /// <summary>
        /// 刷新Line Control
        /// </summary>
        private void RefreshLine()
        {
            foreach (var line in this.lineData)
            {
                line.RefreshControl();
            }
        }

        public void SelectLineControler(int frame)
        {
            // Adds every controller at that frame in the current line tree to the selection,
            // without clearing the selection first.
            var lcGroup = GetLineControlerByFrame(frame);
            foreach (var lc in lcGroup)
            {
                AddToSelectedLineControlerGroup(lc);
            }
        }

        private List<LineControler> GetLineControlerByFrame(int frame)
        {
            // Searches only the current line and its sublines; with no current line the list is
            // empty.
            var lcGroup = new List<LineControler>();
            var allLcGroup = GetAllLineControler();

            foreach (var lc in allLcGroup)
            {
                if (lc.Frame == frame)
                {
                    lcGroup.Add(lc);
                }
            }

            return lcGroup;
        }

        /// <summary>
        /// 添加Line Control
        /// </summary>		
        public LineControler AddLineControler(int lineID, int frame, double logicalY)
        {
            // Frame and logical Y become a render point. On success the private overload has
            // already selected the controller and refreshed key frames, and only then is the added
            // event raised. Null means the point was rejected or the line is unknown.
            var renderPosition = Helper.GetRenderPosition(this, frame, logicalY);
            var lc = AddLineControler(lineID, renderPosition);
            if (lc != null)
            {
                InvokeAfterLineControlerAdded(lc);
            }

            return lc;
        }

        /// <summary>
        /// 添加Line Control
        /// </summary>
        /// <param name="lineID">line ID</param>
        /// <param name="frameGroup">Frame group</param>
        /// <param name="logicalYGroup">YValue group</param>
        /// <returns>Line controler list</returns>
        public List<LineControler> AddLineControler(int lineID, List<int> frameGroup, List<double> logicalYGroup)
        {
            // An unknown line or lists of different lengths give an empty result with no work
            // done.
            var lcGroup = new List<LineControler>();
            var line = GetLine(lineID);
            if (line == null)
            {
                return lcGroup;
            }

            if (frameGroup.Count != logicalYGroup.Count)
            {
                return lcGroup;
            }

            for (int i = 0; i < frameGroup.Count; i++)
            {
                var frame = frameGroup[i];
                var logicalY = logicalYGroup[i];
                var renderPosition = Helper.GetRenderPosition(this, frame, logicalY);

                // Points rejected by IsFormattedPosition or by the line are skipped silently, so
                // the result may be shorter than the input.
                if (Helper.IsFormattedPosition(this, renderPosition))
                {
                    // The canvas is grown before the line is asked, so even a point the line then
                    // rejects can enlarge it.
                    CheckAndResizeCanvas(renderPosition);

                    if (line.CanAddLineControler(renderPosition))
                    {
                        var lc = line.AddLineControler(renderPosition);
                        lcGroup.Add(lc);
                    }
                }
            }

            // Unlike the single-point overload, these controllers are not selected; key frames
            // refresh once for the whole batch.
            if (lcGroup.Count > 0)
            {
                UpdateKeyFrame();
            }

            // The added events fire only after all points are in place.
            lcGroup.ForEach(a => { this.InvokeAfterLineControlerAdded(a); });

            return lcGroup;
        }

        internal void CheckAndResizeCanvas(Point p)
        {
            // Each axis needs twice the point's distance from the zero point plus a margin: zero.X
            // 500 and x 1300 need 1600 plus CanvasResizeOffset. Sizes only grow, and
            // zeroValuePosition is not updated here.
            var newWidth = Math.Abs(p.X - zeroValuePosition.X) * 2 + GraphSetting.CanvasResizeOffset;
            if (newWidth > curveEditCanvas.Width)
            {
                UpdateCanvasWidth(newWidth);
            }

            var newHeight = Math.Abs(p.Y - zeroValuePosition.Y) * 2 + GraphSetting.CanvasResizeOffset;
            if (newHeight > curveEditCanvas.Height)
            {
                UpdateCanvasHeight(newHeight);
            }
        }

        private LineControler AddLineControler(int lineID, Point p)
        {
            // Checks run in order: format check, canvas growth, then the line's existence and its
            // own acceptance.
            if (!Helper.IsFormattedPosition(this, p))
            {
                return null;
            }

            CheckAndResizeCanvas(p);

            var line = GetLine(lineID);
            if (line == null || !line.CanAddLineControler(p))
            {
                return null;
            }

            return AddLineControler(line, p);
        }

        private LineControler AddLineControler(Line line, Point p)
        {
            // Adds the controller to the line, selects it (Ctrl adds to the selection) and
            // refreshes key frames; raising the added event is left to the callers.
            var lc = line.AddLineControler(p);
            SelectLineControler(lc);
            UpdateKeyFrame();

            return lc;
        }

        /// <summary>
        /// 添加点击位置生成的Line Controler
        /// </summary>
        private void AddLineControler(Point mousePosition)
        {
            // The click point is shifted by AddCursorPositionOffset, then formatted by
            // GetLineControlerFormattedPosition using the zero point and the horizontal scale.
            mousePosition += GraphSetting.AddCursorPositionOffset;
            var p = Helper.GetLineControlerFormattedPosition(this.zeroValuePosition, mousePosition, this.canvasXScale);

            // Needs a current line that accepts the point; unlike the public overloads, this path
            // does not grow the canvas.
            if (currentLine == null ||
                !currentLine.CanAddLineControler(p))
            {
                return;
            }

            var lc = AddLineControler(currentLine, p);
            // Two events fire: the generic added event and the user-add event.
            InvokeAfterLineControlerAdded(lc);
            InvokeAfterUserAddLineControler();
        }

        internal void AddControlToCanvas(UserControl userControl)
        {
            this.curveEditCanvas.Children.Add(userControl);
        }

        internal void AddLineControlerToCanvas(LineControler lineControler)
        {
            // A controller has three visuals, its body and its left and right curve adjustors;
            // RemoveLineControlerWithoutInvokeEvent removes the same three.
            AddControlToCanvas(lineControler.LineControlerControl);
            AddControlToCanvas(lineControler.LeftCurveAdjustor.CurveAdjustorControl);
            AddControlToCanvas(lineControler.RightCurveAdjustor.CurveAdjustorControl);
        }

        public void RemoveLineControler(List<LineControler> lineControlerGroup)
        {
            // Callers pass a copy when the list may be the selection itself, because each removal
            // takes the controller out of the selection.
            if (lineControlerGroup.Count == 0)
            {
                return;
            }

            lineControlerGroup.ForEach(a => RemoveLineControlerWithoutInvokeEvent(a));
            // One batched removed event for the whole group, then a single key frame refresh.
            InvokeAfterLineControlerRemoved(lineControlerGroup);
            UpdateKeyFrame();
        }

        public void RemoveLineControler(LineControler lineControler)
        {
            RemoveLineControlerWithoutInvokeEvent(lineControler);
            InvokeAfterLineControlerRemoved(new List<LineControler>() { lineControler });
            UpdateKeyFrame();
        }

        private void RemoveLineControlerWithoutInvokeEvent(LineControler lineControler)
        {
            // Detaches the controller from its line, removes its three visuals and drops it from
            // the selection, without raising any event.
            lineControler.Line.RemoveLineControler(lineControler);
            this.curveEditCanvas.Children.Remove(lineControler.LeftCurveAdjustor.CurveAdjustorControl);
            this.curveEditCanvas.Children.Remove(lineControler.RightCurveAdjustor.CurveAdjustorControl);
            this.curveEditCanvas.Children.Remove(lineControler.LineControlerControl);

            RemoveFromSelectedLineControlerGroup(lineControler);
        }

        internal List<LineControler> GetAllLineControler()
        {
            var lineControlerGroup = new List<LineControler>();

            if (this.currentLine == null)
            {
                return lineControlerGroup;
            }

            // Collects the current line tree and collapses it by ID through a dictionary, so a
            // controller reached twice appears once; the order follows the dictionary's
            // enumeration.
            var idToLCDictionary = new Dictionary<int, LineControler>();
            var lcGroup = GetAllLineControler(this.currentLine);
            foreach (var lc in lcGroup)
            {
                idToLCDictionary[lc.ID] = lc;
            }

            lineControlerGroup.AddRange(idToLCDictionary.Values);
            return lineControlerGroup;
        }

        internal List<LineControler> GetAllLineControler(Line line)
        {
            // Recursive: the line's own controllers, then those of every subline returned by
            // GetAllSubLine, with no duplicate filtering here.
            var lineControlerGroup = new List<LineControler>(line.LineControlerGroup);
            var subLineGroup = line.GetAllSubLine();
            foreach (var l in subLineGroup)
            {
                lineControlerGroup.AddRange(GetAllLineControler(l));
            }

            return lineControlerGroup;
        }

        public LineControler GetLineControler(int id)
        {
            // Searches every line, not only the current tree; the first line that knows the ID
            // wins.
            foreach (var line in this.lineData)
            {
                var lc = line.GetLineControler(id);
                if (lc != null)
                {
                    return lc;
                }
            }

            return null;
        }

        public void RemoveLineControler(int id)
        {
            var lineControler = GetLineControler(id);
            if (lineControler == null)
            {
                return;
            }

            RemoveLineControler(lineControler);
        }

        public void RemoveSelectedLineControler()
        {
            if (selectedLineControlerGroup.Count == 0)
            {
                return;
            }

            // Wrapped in the user before and after remove events. A copy of the selection is
            // removed, since removal edits the selection list.
            this.curveDataEditControl.InvokeBeforeUserRemoveLineControler();
            RemoveLineControler(new List<LineControler>(selectedLineControlerGroup));
            this.curveDataEditControl.InvokeAfterUserRemoveLineControler();
        }

        internal void ClearSelectedLineControlerGroup()
        {
            // Clears each member's Selected flag before emptying the list; no selection event is
            // raised.
            foreach (var lc in selectedLineControlerGroup)
            {
                lc.Selected = false;
            }
            selectedLineControlerGroup.Clear();
        }

        private void SelectLineControler(LineControler lineControler)
        {
            // Click rules: null clears everything. Clicking a selected controller with Ctrl
            // deselects it, and without Ctrl keeps the whole selection so a group can be dragged.
            // Clicking an unselected one replaces the selection, or adds to it with Ctrl.
            if (lineControler == null)
            {
                ClearSelectedLineControlerGroup();
                return;
            }

            if (this.selectedLineControlerGroup.Contains(lineControler))
            {
                if (Helper.CheckControlKeyPressed())
                {
                    RemoveFromSelectedLineControlerGroup(lineControler);
                }
                return;
            }
            else
            {
                if (!Helper.CheckControlKeyPressed())
                {
                    ClearSelectedLineControlerGroup();
                }
            }

            AddToSelectedLineControlerGroup(lineControler);
        }

        private void AddToSelectedLineControlerGroup(LineControler lineControler)
        {
            // Duplicate adds are ignored, so the selected event fires once per controller.
            if (this.selectedLineControlerGroup.Contains(lineControler))
            {
                return;
            }

            lineControler.Selected = true;
            selectedLineControlerGroup.Add(lineControler);
            InvokeAfterLineControlerSelected(lineControler);
        }

        private void RemoveFromSelectedLineControlerGroup(LineControler lineControler)
        {
            // Controllers not in the selection are left untouched.
            if (selectedLineControlerGroup.Contains(lineControler))
            {
                lineControler.Selected = false;
                selectedLineControlerGroup.Remove(lineControler);
            }
        }

        private bool SelectLineControler(Point mousePosition)
        {
            // Hit-tests all lines in lineData order. On a hit, the anchor and start position snap
            // to the controller's centre; on a miss, they take the mouse point and the
            // clear-selection event fires.
            var lineControler = GetLineControlerInPoint(mousePosition);
            SelectLineControler(lineControler);
            if (lineControler != null)
            {
                UpdateLastSelectedPosition(lineControler.CenterPosition);
                this.beginMovePosition = lineControler.CenterPosition;
            }
            else
            {
                InvokeAfterClearSelection();
                UpdateLastSelectedPosition(mousePosition);
                this.beginMovePosition = mousePosition;
            }

            return lineControler != null;
        }

        private void SelectLineControlerInRegion()
        {
            // Replaces the selection with the controllers inside the rubber band on the current
            // line and its sublines.
            ClearSelectedLineControlerGroup();
            var visibleLineGroup = GetVisibleLineGroup();
            var lcGroup = new List<LineControler>();

            foreach (var line in visibleLineGroup)
            {
                lcGroup.AddRange(line.GetLineControler(this.multiSelectMark));
            }

            foreach (var lc in lcGroup)
            {
                AddToSelectedLineControlerGroup(lc);
            }

            // An empty band result is reported as clearing the selection.
            if (lcGroup.Count == 0)
            {
                InvokeAfterClearSelection();
            }
        }

        public void CheckAndValidateLineControlerMove()
        {
            if (selectedLineControlerGroup.Count == 0)
            {
                return;
            }

            var lineGroup = new List<Line>();
            var lcGroup = new List<LineControler>(selectedLineControlerGroup);
            // Stays true for a drag of existing controllers and becomes false when copies were
            // made, in which case the copied event replaces the moved events.
            var copyPasteDone = true;

            //1.check and validate copy&paste operation
            if (this.copiedLineControlerGroup.Count > 0)
            {
                // The copies are reported once and the list is cleared, so the next drag is a
                // plain move again.
                InvokeAfterLineControlerCopied(copiedLineControlerGroup);
                ClearCopiedLineControlerGroup();
                copyPasteDone = false;
            }

            //2.check and validate Move operation
            foreach (var lc in lcGroup)
            {
                if (!lineGroup.Contains(lc.Line))
                {
                    lineGroup.Add(lc.Line);
                }

                // Per-controller moved events fire only for a real drag of existing controllers.
                if (this.movingElement)
                {
                    if (copyPasteDone)
                    {
                        InvokeAfterLineControlerMoved(lc);
                    }
                }
            }

            // Each touched line adjusts once, however many of its controllers moved.
            lineGroup.ForEach(a => { a.AdjustLineControler(); });

            if (this.movingElement)
            {
                if (copyPasteDone)
                {
                    InvokeAfterUserMoveLineControler();
                }
            }

            // Curve adjustors on the affected lines are refreshed, and movingElement is reset so
            // the next drag raises the before-move event again.
            CheckAndValidateCurveAdjustor();
            this.movingElement = false;
        }

        private bool CheckSelectedLineControlerCanMove(Vector moveOffset)
        {
            // All or nothing: one controller that cannot take the offset blocks the whole group.
            foreach (var lc in this.selectedLineControlerGroup)
            {
                if (!lc.CanMove(moveOffset))
                {
                    return false;
                }
            }

            return true;
        }

        private void MoveSelectedLineControler(Point mousePosition)
        {
            // The delta from the anchor is passed through FormatMoveOffset before any controller
            // moves.
            var vector = mousePosition - this.lastSelectedPosition;
            vector = Helper.FormatMoveOffset(this, vector);
            MoveSelectedLineControler(vector);
        }

        public void MoveSelectedLineControler(Vector moveOffset)
        {
            // Copy drags are horizontal only, so the Y component is dropped.
            if (this.movingCopyElement)
            {
                moveOffset.Y = 0;
            }

            if (moveOffset.Y == 0 && moveOffset.X == 0)
            {
                return;
            }

            if (!CheckSelectedLineControlerCanMove(moveOffset))
            {
                // A refused move also disables further moves until the next press.
                this.canMoveElement = false;
                return;
            }

            // On the first accepted move of a drag, the user before-move event is raised once.
            if (!this.movingElement)
            {
                this.curveDataEditControl.InvokeBeforeUserMoveLineControler();
                this.movingElement = true;
            }

            foreach (var lc in this.selectedLineControlerGroup)
            {
                lc.Move(moveOffset);
            }

            // The anchor advances by the applied offset rather than jumping to the mouse, so any
            // part of the delta that FormatMoveOffset left out carries into the next move.
            UpdateLastSelectedPosition(moveOffset);
            this.canvasAdjustLineControl.UpdatePosition(this.lastSelectedPosition.X);
        }

        public void MoveLineControler(int frame, int newFrame)
        {
            // Moves every controller at frame in the current tree by the frame difference
            // converted to render units.
            if (frame == newFrame)
            {
                return;
            }

            var lcGroup = GetLineControlerByFrame(frame);
            if (lcGroup.Count == 0)
            {
                return;
            }

            var offset = Helper.Frame2RenderValue(this, newFrame - frame);
            var vector = new Vector(offset, 0);

            foreach (var lc in lcGroup)
            {
                // For each controller that can move, a different controller already at the target
                // frame on the same line is removed first, so the moved one takes its place.
                if (lc.CanMove(vector))
                {
                    var otherLC = lc.Line.GetLineControlerByFrame(newFrame);
                    if (otherLC != null && !lcGroup.Contains(otherLC))
                    {
                        RemoveLineControler(otherLC);
                    }

                    lc.Move(vector);
                    InvokeAfterLineControlerMoved(lc);
                }
            }
        }

        public void MoveLineControler(List<LineControler> lineControlerGroup, int frameOffset)
        {
            // An empty group or a zero offset does nothing.
            if (lineControlerGroup.Count == 0 || frameOffset == 0)
            {
                return;
            }

            var xOffset = Helper.Frame2RenderValue(this, frameOffset);
            var vector = new Vector(xOffset, 0);

            foreach (var lc in lineControlerGroup)
            {
                // Controllers that cannot move are skipped one by one, and the others still move.
                if (!lc.CanMove(vector))
                {
                    continue;
                }

                // Here the move happens first, and the collision check below uses the controller's
                // new frame.
                lc.Move(vector);
                InvokeAfterLineControlerMoved(lc);
                
                //移动控制点到某一帧时，若该帧的组内有控制点，则移走该控制点
                var otherLC = lc.Line.GetLineControlerByFrame(lc.Frame);
                if (otherLC != null && !lineControlerGroup.Contains(otherLC))
                {
                    RemoveLineControler(otherLC);
                }
            }
        }

        public void MoveLineControler(List<int> frameGroup, int frameOffset)
        {
            // 获取存在控制点的逻辑帧数
            var offsetLCGroup = new List<LineControler>();
            // All controllers at the listed frames in the current tree go into one group, so
            // members of that group never evict each other.
            foreach (var frame in frameGroup)
            {
                var tmp = GetLineControlerByFrame(frame);
                if (tmp.Count > 0)
                {
                    offsetLCGroup.AddRange(tmp);
                }
            }

            MoveLineControler(offsetLCGroup, frameOffset);
        }

        public void RemoveLineControlerByFrame(int frame)
        {
            // Removes every controller at that frame in the current tree as one batch.
            var lcGroup = GetLineControlerByFrame(frame);
            RemoveLineControler(lcGroup);
        }

        private void ResetLastActivatedLineControler()
        {
            if (this.lastActivatedLineControler == null)
            {
                return;
            }

            this.lastActivatedLineControler.Activated = false;
            this.lastActivatedLineControler = null;
        }

        private void ActivateLineControler(LineControler lineControler)
        {
            // Hover highlight: null clears it, and a new controller is activated before the old
            // one is deactivated.
            if (lineControler == null)
            {
                ResetLastActivatedLineControler();
                return;
            }

            if (lineControler != lastActivatedLineControler)
            {
                lineControler.Activated = true;
                ResetLastActivatedLineControler();
                lastActivatedLineControler = lineControler;
            }

            this.lastActivatedLineControler = lineControler;
        }

        private void ActivateLineControler(Point mousePosition)
        {
            var lineControler = GetLineControlerInPoint(mousePosition);
            ActivateLineControler(lineControler);
        }

        private LineControler GetLineControlerInPoint(Point p)
        {
            // The first hit in lineData order wins.
            foreach (var line in this.lineData)
            {
                var lineControler = line.GetLineControler(p);
                if (lineControler != null)
                {
                    return lineControler;
                }
            }

            return null;
        }

        private CurveAdjustor GetCurveAdjustorInPoint(Point p)
        {
            // Only adjustors of selected controllers can be hit, tested in selection order.
            foreach (var lc in this.selectedLineControlerGroup)
            {
                var curveAdjustor = lc.GetCurveAdjustorInPoint(p);
                if (curveAdjustor != null)
                {
                    return curveAdjustor;
                }
            }

            return null;
        }

        private void ResetLastSelectedCurveAdjustor()
        {
            if (this.lastSelectedCurveAdjustor == null)
            {
                return;
            }

            this.lastSelectedCurveAdjustor.Selected = false;
            this.lastSelectedCurveAdjustor = null;
        }

        private bool SelectCurveAdjustor(CurveAdjustor curveAdjustor)
        {
            // Null deselects the previous adjustor and reports a miss; hitting the same adjustor
            // again keeps it selected.
            if (curveAdjustor == null)
            {
                ResetLastSelectedCurveAdjustor();
                return false;
            }

            if (curveAdjustor != lastSelectedCurveAdjustor)
            {
                curveAdjustor.Selected = true;
                ResetLastSelectedCurveAdjustor();
                lastSelectedCurveAdjustor = curveAdjustor;
            }

            return true;
        }

        private bool SelectCurveAdjustor(Point mousePosition)
        {
            // The anchor and start position take the mouse point whether or not an adjustor was
            // hit.
            var curveAdjustor = GetCurveAdjustorInPoint(mousePosition);
            var isHitCurveAdjustor = SelectCurveAdjustor(curveAdjustor);
            UpdateLastSelectedPosition(mousePosition);
            this.beginMovePosition = mousePosition;

            return isHitCurveAdjustor;
        }        

        private void CheckAndValidateCurveAdjustorMove(Point mousePosition)
        {
            // Reports the selected adjustor after release. It fires whenever one is selected, even
            // if it did not move.
            if (lastSelectedCurveAdjustor == null)
            {
                return;
            }

            InvokeAfterCurveAdjustoMoved(lastSelectedCurveAdjustor);
        }

        private void CheckAndValidateCurveAdjustor()
        {
            // Each line with a selected controller adjusts its curve adjustors, then redraws its
            // controllers and itself once.
            var lineGroup = new List<Line>();

            foreach (var lc in selectedLineControlerGroup)
            {
                if (!lineGroup.Contains(lc.Line))
                {
                    lineGroup.Add(lc.Line);
                }
            }

            foreach (var line in lineGroup)
            {
                line.AdjustCurveAdjustor();
                line.RefreshLineControler();
                line.RefreshControl();
            }
        }

        private void MoveSelectedCurveAdjustor(Point mousePosition)
        {
            // Uses the raw delta, not passed through FormatMoveOffset. Holding only Ctrl passes
            // canMirror false. A refused move stops the drag, yet the anchor still jumps to the
            // mouse.
            var vector = mousePosition - this.lastSelectedPosition;

            var canMirror = !(Keyboard.Modifiers == ModifierKeys.Control);
            var canMove = this.lastSelectedCurveAdjustor.Move(vector, canMirror);
            if (!canMove)
            {
                this.canMoveElement = false;
            }

            UpdateLastSelectedPosition(mousePosition);
        }
        #endregion

        #region Activate CurveAdjustor
        private void ResetLastActivatedCurveAdjustor()
        {
            if (this.lastActivatedCurveAdjustor == null)
            {
                return;
            }

            this.lastActivatedCurveAdjustor.Activated = false;
            this.lastActivatedCurveAdjustor = null;
        }

        private void ActivateCurveAdjustor(CurveAdjustor curveAdjustor)
        {
            // Same activation pattern as for controllers: the new adjustor is activated before the
            // old one is reset.
            if (curveAdjustor == null)
            {
                ResetLastActivatedCurveAdjustor();
                return;
            }

            if (curveAdjustor != lastActivatedCurveAdjustor)
            {
                curveAdjustor.Activated = true;
                ResetLastActivatedCurveAdjustor();
                lastActivatedCurveAdjustor = curveAdjustor;
            }
        }

        private void ActivateCurveAdjustor(Point mousePosition)
        {
            var curveAdjustor = GetCurveAdjustorInPoint(mousePosition);
            ActivateCurveAdjustor(curveAdjustor);
        }
        #endregion

        #region Region Mark
        public void MarkRegion(int? beginFrame, int? endFrame)
        {
            // Either bound may be null, leaving that side open. Only begin greater than end with
            // both set is rejected, and the previous region then stays as it was.
            if (beginFrame != null && endFrame != null)
            {
                if (beginFrame > endFrame && beginFrame != null && endFrame != null)
                {
                    return;
                }
            }
            markRegionBeginFrame = beginFrame;
            markRegionEndFrame = endFrame;
            enableMarkRegion = true;
            RefreshBackground();
        }

        public void UnmarkRegion()
        {
            // Only the flag changes; the stored frames stay for a later MarkRegion.
            enableMarkRegion = false;
            RefreshBackground();
        }
        #endregion

        #region Mouse Event

        private void SelectElement(Point mousePosition)
        {
            // Hit order on a press: adjustors of selected controllers, then any controller, then
            // the cursor line, stopping at the first hit. Moving is enabled even on a miss, so an
            // empty-space drag can draw the rubber band.
            var isHitElement = SelectCurveAdjustor(mousePosition);
            isHitElement = isHitElement || SelectLineControler(mousePosition);
            isHitElement = isHitElement || SelectTimeShaftLine(mousePosition);
            this.canMoveElement = true;
        }

        private void CheckAndValidateMove(Point mousePosition)
        {
            // The adjustor report comes first, then the controller drag is finished.
            CheckAndValidateCurveAdjustorMove(mousePosition);
            CheckAndValidateLineControlerMove();
        }

        private bool MoveSelectedElement(Point mousePosition)
        {
            // When moving is disabled, the method still reports the move as handled, so no rubber
            // band is drawn. Otherwise the priority is adjustor, controllers, cursor line; false
            // means nothing is held.
            if (!this.canMoveElement)
            {
                return true;
            }

            if (lastSelectedCurveAdjustor != null)
            {
                MoveSelectedCurveAdjustor(mousePosition);
                return true;
            }

            if (selectedLineControlerGroup.Count > 0)
            {
                MoveSelectedLineControler(mousePosition);
                return true;
            }

            if (this.currentTimeShaftLine.Selected)
            {
                MoveTimeShaftLine(mousePosition);
                return true;
            }

            return false;
        }

        private void AutoSelectGraphElementInRegion()
        {
            // Band selection on leave only applies when nothing is selected and the band is
            // showing.
            if (selectedLineControlerGroup.Count != 0)
            {
                return;
            }

            if (this.multiSelectMark.Visibility != System.Windows.Visibility.Visible)
            {
                return;
            }

            SelectLineControlerInRegion();
            HideMultiSelectMark();
        }

        private void ActivateGraphElement(Point mousePosition)
        {
            // Controllers take hover priority; adjustors are checked only when no controller is
            // under the mouse. The select cursor shows while either hover field is set.
            ActivateLineControler(mousePosition);
            if (this.lastActivatedLineControler == null)
            {
                ActivateCurveAdjustor(mousePosition);
            }

            if (lastActivatedLineControler != null || lastActivatedCurveAdjustor != null)
            {
                UpdateCursor(GraphSetting.SelectLineControlerCursor);
            }
            else
            {
                UpdateCursor();
            }
        }

        public void LeftMouseMove(Point mousePosition)
        {
            // Only AdjustControler reacts: it drags the held element, or stretches the rubber band
            // from the anchor.
            switch (this.currentOperateMode)
            {
                case OperateMode.AddControler:
                    break;

                case OperateMode.AdjustControler:
                    if (!MoveSelectedElement(mousePosition))
                    {
                        AdjustMultiSelectMark(mousePosition);
                    }
                    break;

                default:
                    break;
            }
        }

        public void MiddleMouseMove(Point mousePosition)
        {
            // Middle-button drag pans the canvas in every mode.
            ScrollAndResizeCanvas(mousePosition);
        }

        public void LeftMouseUp(Point mousePosition)
        {
            switch (this.currentOperateMode)
            {
                case OperateMode.AddControler:
                    break;

                case OperateMode.AdjustControler:
                    // With nothing selected, the release completes a band selection. The drag is
                    // then finished and the cursor and adjust line are restored.
                    if (selectedLineControlerGroup.Count == 0)
                    {
                        SelectLineControlerInRegion();
                        HideMultiSelectMark();
                    }
                    CheckAndValidateMove(mousePosition);
                    UpdateCursor();
                    UpdateCanvasAdjustLineVisible(false);
                    break;

                default:
                    break;
            }
        }

        public void RightMouseUp(Point mousePosition)
        {
        }

        public void MiddleMouseUp(Point mousePosition)
        {
            UpdateCursor();
        }

        public bool MouseWheel(int wheelOffset)
        {
            // Ctrl zooms horizontally and Shift vertically, with Ctrl winning if both are held. A
            // positive delta zooms out and zero or negative zooms in. The wheel is always reported
            // as handled.
            var zoomType = ZoomType.Both;
            bool isCtrlPressed = Helper.CheckControlKeyPressed();

            if (isCtrlPressed)
            {
                zoomType = ZoomType.Horizonal;
            }
            else if (Helper.CheckShiftKeyPressed())
            {
                zoomType = ZoomType.Vertical;
            }

            if (wheelOffset > 0)
            {
                ZoomOutCanvas(zoomType);
            }
            else
            {
                ZoomInCanvas(zoomType);
            }

            return true;
        }

        internal void LeftMouseDown(Point mousePosition)
        {
            // Ruler key frame selection is cleared on every left press, whatever the mode.
            this.currentTimeShaftControl.ClearSelectedKeyFrameElementGroup();
            switch (this.currentOperateMode)
            {
                case OperateMode.AddControler:
                    AddLineControler(mousePosition);
                    break;

                case OperateMode.AdjustControler:
                    SelectElement(mousePosition);

                    // Shift-press duplicates the selection straight after selecting, and the
                    // copies are then dragged horizontally only.
                    if (Helper.CheckShiftKeyPressed())
                    {
                        CopyLineControler();
                        this.movingCopyElement = true;
                    }
                    else
                    {
                        this.movingCopyElement = false;
                    }
                    
                    break;

                default:
                    break;
            }
        }

        internal void RightMouseDown(Point mousePosition)
        {
            // Opens the menu on any right press, in every mode.
            CheckAndOpenLineControlerContextMenu();
        }

        internal void MiddleMouseDown(Point mousePosition)
        {
            // Sets the pan cursor and the anchor that MiddleMouseMove measures from.
            UpdateCursor(GraphSetting.ScrollCanvasCursor);
            UpdateLastSelectedPosition(mousePosition);
        }

        internal void MouseLeave(Point mousePosition)
        {
            switch (this.currentOperateMode)
            {
                case OperateMode.AddControler:
                    break;

                case OperateMode.AdjustControler:
                    // Leaving the canvas stops the drag, finishes any moves and completes a
                    // pending band selection.
                    this.canMoveElement = false;
                    CheckAndValidateLineControlerMove();
                    AutoSelectGraphElementInRegion();
                    break;

                default:
                    break;
            }
        }

        internal void MouseMove(Point mousePosition)
        {
            // Hover tracking runs only in adjust mode.
            switch (this.currentOperateMode)
            {
                case OperateMode.AddControler:
                    break;
                case OperateMode.AdjustControler:
                    ActivateGraphElement(mousePosition);
                    break;
            }
        }

        internal void Loaded()
        {
            // Takes keyboard focus, then computes the zero point from the laid-out size and sets
            // the cursor for the current mode.
            this.curveEditCanvas.Focus();
            UpdateZeroValuePosition();
            UpdateCursor();
        }

        internal void ScrollChanged(ScrollChangedEventArgs e)
        {
            // Every scroll redraws the background, lines, ruler and cursor line before forwarding
            // the event.
            RefreshBackground();            
            RefreshLine();
            UpdateTimeShaftControl();
            this.currentTimeShaftLine.RefreshControl();
            InvokeScrollChanged(e);
        }
        #endregion

        #region Event Invoker

        internal void InvokeOnLineControlerMove(LineControler lineControler)
        {
            // The controller-level invokers raise their own event on the control and then the
            // generic changed event; the line-level ones below raise only their own.
            this.curveDataEditControl.InvokeOnLineControlerMove(lineControler);
            InvokeAfterLineControlerChanged(lineControler);
        }

        internal void InvokeAfterLineControlerMoved(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerMoved(lineControler);
            InvokeAfterLineControlerChanged(lineControler);
        }

        internal void InvokeAfterLineControlerAdded(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerAdded(lineControler);
            InvokeAfterLineControlerChanged(lineControler);
        }

        internal void InvokeAfterLineControlerRemoved(List<LineControler> lineControlerGroup)
        {
            // One batch event, then the changed event for each controller.
            this.curveDataEditControl.InvokeAfterLineControlerRemoved(lineControlerGroup);
            lineControlerGroup.ForEach(a => { this.InvokeAfterLineControlerChanged(a); });
        }

        internal void InvokeAfterLineControlerCopied(List<LineControler> lineControlerGroup)
        {
            this.curveDataEditControl.InvokeAfterLineControlerCopied(lineControlerGroup);
            lineControlerGroup.ForEach(a => { this.InvokeAfterLineControlerChanged(a); });
        }

        internal void InvokeAfterLineAdded(Line line)
        {
            this.curveDataEditControl.InvokeAfterLineAdded(line);
        }

        internal void InvokeAfterLineRemoved(Line line)
        {
            this.curveDataEditControl.InvokeAfterLineRemoved(line);
        }

        internal void InvokeAfterCurrentLineChanged(Line line)
        {
            this.curveDataEditControl.InvokeAfterCurrentLineChanged(line);
        }

        internal void InvokeAfterLineNameChanged(Line line)
        {
            this.curveDataEditControl.InvokeAfterLineNameChanged(line);
        }

        internal void InvokeAfterLineIndexChanged(Line line)
        {
            this.curveDataEditControl.InvokeAfterLineIndexChanged(line);
        }

        internal void InvokeAfterCurveAdjustoMoved(CurveAdjustor curveAdjustor)
        {
            // Forwards to InvokeAfterCurveAdjustorMoved on the control; no changed event follows.
            this.curveDataEditControl.InvokeAfterCurveAdjustorMoved(curveAdjustor);
        }

        internal void InvokeAfterLineControlerSelected(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerSelected(lineControler);
            InvokeAfterLineControlerChanged(lineControler);
        }

        internal void InvokeAfterLineControlerLineTypeChanged(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerLineTypeChanged(lineControler);
            InvokeAfterLineControlerChanged(lineControler);
        }

        internal void InvokeAfterLineControlerChanged(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerChanged(lineControler);
        }

        internal void InvokeAfterTimeShaftCursorMoved()
        {
            this.curveDataEditControl.InvokeAfterTimeShaftCursorMoved();
        }

        internal void InvokeAfterTimeShaftCursorVisibleChanged()
        {
            this.curveDataEditControl.InvokeAfterTimeShaftCursorVisibleChanged();
        }

        internal void InvokeAfterClearSelection()
        {
            this.curveDataEditControl.InvokeAfterClearSelection();
        }

        internal void InvokeAfterUserMoveLineControler()
        {
            this.curveDataEditControl.InvokeAfterUserMoveLineControler();
        }

        internal void InvokeAfterUserAddLineControler()
        {
            this.curveDataEditControl.InvokeAfterUserAddLineControler();
        }

        internal void InvokeScrollChanged(ScrollChangedEventArgs e)
        {
            this.curveDataEditControl.InvokeScrollChanged(e);
        }
        #endregion

        #region Operate Canvas
        internal void SwitchOperateMode()
        {
            // Cycles None → AddControler → AdjustControler → AddControler; this switch never
            // returns to None.
            switch (OperateMode)
            {
                case OperateMode.None:
                    OperateMode = OperateMode.AddControler;
                    break;
                case OperateMode.AddControler:
                    OperateMode = OperateMode.AdjustControler;
                    break;
                case OperateMode.AdjustControler:
                    OperateMode = OperateMode.AddControler;
                    break;
                default:
                    break;
            }
        }

        #region 操作 MultiSelectMark
        private void HideMultiSelectMark()
        {
            // Hidden keeps the band in layout. AutoSelectGraphElementInRegion checks for Visible,
            // so a hidden band is skipped on leave.
            this.multiSelectMark.Visibility = System.Windows.Visibility.Hidden;
        }

        private void AdjustMultiSelectMark(Point mousePosition)
        {
            // The band spans from the anchor to the mouse. For a press on empty space, the anchor
            // is the press point.
            this.multiSelectMark.Adjust(lastSelectedPosition, mousePosition);
            this.multiSelectMark.Visibility = System.Windows.Visibility.Visible;
        }
        #endregion

        #region 操作 canvasAdjustLine
        public void UpdateCanvasAdjustLineVisible(bool visible)
        {
            this.canvasAdjustLineControl.Visibility = visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }
        #endregion
        #endregion

        internal void UpdateLastSelectedPosition(Point p)
        {
            // The Point overload sets the anchor outright, while the Vector overload below
            // advances it.
            this.lastSelectedPosition = p;
        }

        internal void UpdateLastSelectedPosition(Vector moveOffset)
        {
            this.lastSelectedPosition += moveOffset;
        }
    }

}
