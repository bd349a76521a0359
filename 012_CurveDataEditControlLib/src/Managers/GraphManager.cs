/*
 * Runs a curve-editing canvas. It owns the lines and their key-point controllers, keeps the canvas
 * size, zoom scale, value quotiety and scroll position consistent, turns mouse, wheel and
 * context-menu input into edits, and reports each change to the owning CurveDataEditControl
 * through the Invoke methods. Logical values map to render positions around zeroValuePosition,
 * which UpdateZeroValuePosition always puts at the canvas centre, so canvas growth is symmetric
 * and resizes are usually followed by that call and a scroll that brings a chosen logical point
 * back into view. The constructor runs Init to wire the canvas, time shaft, scroll viewer and
 * context menu. In AdjustControler mode a left drag runs SelectElement on mouse down,
 * MoveSelectedElement or the rubber band on move, and CheckAndValidateMove on mouse up. Canvas and
 * line state can be saved to and loaded from byte arrays through dictionaries serialized by
 * Helper.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Events;
using System.Windows.Media;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Managers
{
    public partial class GraphManager
    {
        /// <summary>
        /// Receives the canvas and scroll-viewer input; Init hands it this manager, the canvas and
        /// the owning control, and InitCanvasScrollViewer registers the scroll viewer with it.
        /// </summary>
        private EventManager eventManager = new EventManager();
        /// <summary>
        /// Allocates the IDs for new lines and line controllers; its own state is saved and loaded
        /// together with the line data.
        /// </summary>
        private ElementManager elementManager = new ElementManager();

        private Canvas curveEditCanvas;
        private CurveDataEditControl curveDataEditControl;
        private ScrollViewer canvasScrollViewer;
        /// <summary>
        /// Rubber-band rectangle for region selection; it is added to the canvas in
        /// InitCurveEditCanvas and shown only while a left drag in AdjustControler mode hits no
        /// element.
        /// </summary>
        private Controls.MultiSelectMarkControl multiSelectMark = new Controls.MultiSelectMarkControl();

        /// <summary>
        /// Vertical cursor line drawn on the canvas; its X follows the time shaft control's cursor
        /// through UpdateTimeShaftLinePosition.
        /// </summary>
        private TimeShaftLine currentTimeShaftLine;
        private TimeShaftControl currentTimeShaftControl;
        private GridLineControl gridLineControl;
        private MarkRegionControl markRegionControl;
        private CanvasAdjustLineControl canvasAdjustLineControl;

        /// <summary>
        /// Right-click menu built once in InitLineControlerContextMenu; the fields below keep its
        /// items so their checked and enabled states can be updated when it opens.
        /// </summary>
        private ContextMenu lineControlerContextMenu;
        private MenuItem setAddControlerModeMenuItem;
        private MenuItem setAdjustControlerModeMenuItem;
        private MenuItem removeLineControlerMenuItem;
        private MenuItem setLineControlerSmoothTypeMenuItem;
        private MenuItem setLineControlerBezierTypeMenuItem;
        private MenuItem setLineControlerLinearTypeMenuItem;
        private MenuItem setLineControlerPolyTypeMenuItem;
        private MenuItem defaultLineControlerTypeMenuItem;
        private MenuItem defaultLineControlerSmoothTypeMenuItem;
        private MenuItem defaultLineControlerBezierTypeMenuItem;
        private MenuItem defaultLineControlerLinearTypeMenuItem;
        private MenuItem defaultLineControlerPolyTypeMenuItem;

        /// <summary>
        /// Starts as None, so left-button handling does nothing until a mode is set through
        /// OperateMode or SwitchOperateMode.
        /// </summary>
        private OperateMode currentOperateMode = OperateMode.None;
        private Line currentLine;

        /// <summary>
        /// Set true by SelectElement on each left mouse down and cleared when a move is refused or
        /// the mouse leaves; while false, MoveSelectedElement drops drag steps and returns true, so
        /// no rubber band is drawn either.
        /// </summary>
        private bool canMoveElement = false;
        /// <summary>
        /// True from the first accepted drag step of the selected controllers until
        /// CheckAndValidateLineControlerMove runs, so the before-move event fires once per drag and
        /// moved events fire only if something moved.
        /// </summary>
        private bool movingElement = false;
        /// <summary>
        /// True while dragging copies made with Shift held on mouse down; vertical movement is then
        /// dropped so copies change only frame.
        /// </summary>
        private bool movingCopyElement = false;
        /// <summary>
        /// When set, UpdateCanvasWidth, UpdateCanvasHeight and middle-button scrolling leave the
        /// canvas alone.
        /// </summary>
        private bool lockResizeAndScroll = false;
        /// <summary>
        /// When false, UpdateCanvasXScale and UpdateCanvasYScale return at once, so zooming and
        /// horizontal scroll syncing have no effect.
        /// </summary>
        private bool autoResize = true;
        private bool gridXMarkVisible = true;
        private bool gridYMarkVisible = true;

        /// <summary>
        /// Controller and adjustor under the mouse, marked Activated for hover feedback; at most
        /// one of each is activated at a time.
        /// </summary>
        private CurveAdjustor lastActivatedCurveAdjustor;
        /// <summary>
        /// Curve adjustor picked on left mouse down; while set, drags move it instead of the
        /// selected controllers.
        /// </summary>
        private CurveAdjustor lastSelectedCurveAdjustor;
        private LineControler lastActivatedLineControler;
        private LineType currentLineType = LineType.Linear;

        /// <summary>
        /// Canvas size read from saved data; NaN means no load is pending.
        /// AddjustLineControlerPosition compares them with the actual size once and then resets
        /// them to NaN.
        /// </summary>
        private double loadedCanvasWidth = double.NaN;
        private double loadedCanvasHeight = double.NaN;
        /// <summary>
        /// Zoom factors. The canvas width is canvasOriginSize.Width divided by canvasXScale, so a
        /// larger scale gives a narrower canvas and a more compressed curve.
        /// </summary>
        private double canvasXScale = 1;
        private double canvasYScale = 1;
        /// <summary>
        /// Integer multipliers used with the scales when converting between render and logical
        /// values; zooming past the scale limits divides or multiplies them by the configured step
        /// and resets the scale to 1.
        /// </summary>
        private int xValueQuotiety = 1;
        private int yValueQuotiety = 1;
        /// <summary>
        /// Left scroll limit relative to zeroValuePosition.X; UpdateHorizontalScrollOffset never
        /// scrolls further left than minRenderX + zeroValuePosition.X unless this is NaN.
        /// </summary>
        private double minRenderX = -11;
        /// <summary>
        /// Last arguments applied by UpdateHorizontalScroll; 0 and NaN mark that none have been
        /// applied, which makes InitHorizontalScroll scroll to the zero position instead.
        /// </summary>
        private int lastUpdatedCanvasXQuotiety = 0;
        private double lastUpdatedCanvasXScale = double.NaN;
        private double lastUpdateZeroFrameLogicalOffset = double.NaN;

        /// <summary>
        /// -1 until MaxFrame is set with a value of zero or more.
        /// </summary>
        private int maxFrame = -1;

        /// <summary>
        /// Base canvas size before the zoom scale is divided out; the scale-and-quotiety updates
        /// and UpdateCanvasWidth or UpdateCanvasHeight reset it.
        /// </summary>
        private Size canvasOriginSize;
        /// <summary>
        /// Render position of logical zero, the canvas centre after every UpdateZeroValuePosition
        /// call.
        /// </summary>
        private Point zeroValuePosition;
        /// <summary>
        /// Anchor for drag arithmetic: each move step is measured from here and then moved by the
        /// applied offset, or set to the mouse point, depending on what is dragged.
        /// </summary>
        private Point lastSelectedPosition;

        /// <summary>
        /// Flat list of every line, sub-lines included; parent links are kept by the lines, and
        /// only lines without a parent are saved as roots.
        /// </summary>
        private List<Line> lineGroup = new List<Line>();
        private List<LineControler> selectedLineControlerGroup = new List<LineControler>();
        /// <summary>
        /// Copies made by a Shift drag; CheckAndValidateLineControlerMove empties it after firing
        /// the copied event.
        /// </summary>
        private List<LineControler> copiedLineControlerGroup = new List<LineControler>();
        /// <summary>
        /// When false, the controllers' controls are taken off the canvas; see EnableLineControler.
        /// </summary>
        private bool enableLineControler = true;

        #region Properties

        public bool KeyFrameElementVisible
        {
            get { return currentTimeShaftControl.KeyFrameElementVisible; }
            set { currentTimeShaftControl.KeyFrameElementVisible = value;  }
        }
        public double MinRenderX
        {
            get { return minRenderX; }
            set { minRenderX = value; }
        }
        public double MaxRenderY
        {
            get
            {
                return gridLineControl.MaxRenderY;
            }
        }
        public double MinRenderY
        {
            get
            {
                return gridLineControl.MinRenderY;
            }
        }
        public int MaxRenderFrame
        {
            get
            {
                return gridLineControl.MaxRenderFrame;
            }
        }
        public int MinRenderFrame
        {
            get
            {
                return gridLineControl.MinRenderFrame;
            }
        }

        /// <summary>
        /// Negative values are ignored. A valid value may widen the canvas through AdjustMaxFrame
        /// but never narrows it.
        /// </summary>
        public int MaxFrame
        {
            get { return maxFrame; }
            set
            {
                if (value < 0) return;
                maxFrame = value;
                AdjustMaxFrame(maxFrame);
            }
        }

        public bool EnableMarkRegion{get;set;}
        public int? MarkRegionBeginFrame{get;set;}
        public int? MarkRegionEndFrame{get;set;}

        /// <summary>
        /// Only stores the flag; UpdateTimeShaftControlVisible applies it to the time shaft
        /// control, and UpdateTimeShaftControl skips its work while it is false.
        /// </summary>
        public bool GridXMarkVisible
        {
            get{ return gridXMarkVisible; }
            set
            {
                gridXMarkVisible = value;
            }
        }
        public bool GridYMarkVisible
        {
            get { return gridYMarkVisible; }
            set
            {
                gridYMarkVisible = value;
            }
        }

        public bool AutoResize
        {
            get { return autoResize; }
            set { autoResize = value; }
        }
        /// <summary>
        /// Locking also turns AutoResize off and unlocking turns it on, so setting AutoResize after
        /// this property overrides that pairing.
        /// </summary>
        public bool LockResizeAndScroll
        {
            get{ return lockResizeAndScroll; }
            set
            {
                lockResizeAndScroll = value;
                AutoResize = !value;
            }
        }
        /// <summary>
        /// Stores the colour in the shared GraphSetting and then redraws this manager's time shaft
        /// background.
        /// </summary>
        internal System.Windows.Media.Color TimeShaftControlBackColor
        {
            get { return GraphSetting.TimeShaftControlBackColor; }
            set { GraphSetting.TimeShaftControlBackColor = value; currentTimeShaftControl.UpdateBackgroundBrush(); }
        }
        internal List<LineControler> SelectedLineControlerGroup
        {
            get { return selectedLineControlerGroup; }
        }
        internal ElementManager CurrentElementManager
        {
            get
            {
                return elementManager;
            }
        }
        public bool TimeShaftCursorVisible
        {
            get { return currentTimeShaftControl.TimeShaftCursorVisible; }
            set { currentTimeShaftControl.TimeShaftCursorVisible = value; }
        }
        /// <summary>
        /// Reads the frame under the time shaft cursor; setting it moves the cursor and scrolls it
        /// into view, unless the cursor is already on that frame.
        /// </summary>
        public int TimeShaftCursorFrame
        {
            get { return Helper.LogicalX2Frame(currentTimeShaftControl.TimeShaftCursorLogicalX); }
            set { UpdateCurrentFrame(value, true); }
        }
        public Line CurrentLine
        {
            get { return currentLine; }
        }
        public List<Line> LineGroup
        {
            get { return lineGroup; }
        }

        internal ElementManager ElementManager
        {
            get { return elementManager; }
        }
        public int XValueQuotiety
        {
            get { return xValueQuotiety; }
        }
        public int YValueQuotiety
        {
            get { return yValueQuotiety; }
        }
        public Point ZeroValuePosition
        {
            get { return zeroValuePosition; }
        }
        /// <summary>
        /// Setting the mode also resets the canvas cursor to match it.
        /// </summary>
        public OperateMode OperateMode
        {
            get { return currentOperateMode; }
            set 
            {
                currentOperateMode = value;
                UpdateCursor();
            }
        }
        public Canvas CurveEditCanvas
        {
            get { return curveEditCanvas; }
        }
        public ScrollViewer CanvasScrollViewer
        {
            get { return canvasScrollViewer; }
        }
        public double CanvasXScale
        {
            get { return canvasXScale; }
        }
        public double CanvasYScale
        {
            get { return canvasYScale; }
        }
        /// <summary>
        /// Assigning the same type does nothing; a change raises the default-line-type event on the
        /// owning control.
        /// </summary>
        public LineType CurrentLineType
        {
            get { return currentLineType; }
            set 
            {
                if (currentLineType == value) return;
                currentLineType = value;
                InvokeDefaultLineTypeChanged();
            }
        }
        /// <summary>
        /// A change walks every line in lineGroup and its sub-lines to add or remove the
        /// controllers' controls from the canvas; assigning the same value does nothing.
        /// </summary>
        public bool EnableLineControler
        {
            get { return enableLineControler; }
            set
            {
                if (enableLineControler == value) return;
                enableLineControler = value;

                lineGroup.ForEach(a =>
                    {
                        UpdateLineControlerParent(a);
                    });
            }
        }
        #endregion

        /// <summary>
        /// Takes the canvas, scroll viewer and time shaft control from the owning control before
        /// Init, because Init uses all three.
        /// </summary>
        public GraphManager(CurveDataEditControl curveDataEditControl)
        {
            this.curveDataEditControl = curveDataEditControl;
            this.curveEditCanvas = curveDataEditControl.CurveEditCanvas;
            this.canvasScrollViewer = curveDataEditControl.CurveEditScrollViewer;
            this.currentTimeShaftControl = curveDataEditControl.TimeShaftControl;

            Init();
        }

        /// <summary>
        /// AddControler mode shows the configured add cursor; every other mode shows the arrow.
        /// </summary>
        private void UpdateCursor()
        {
            if (currentOperateMode == OperateMode.AddControler)
            {
                UpdateCursor(GraphSetting.AddLineControlerCursor);
            }
            else
            {
                UpdateCursor(Cursors.Arrow);
            }
        }
        private void UpdateCursor(Cursor cursor)
        {
            this.curveEditCanvas.Cursor = cursor;
        }

        #region ScrollAndResizeCanvas
        /// <summary>
        /// 水平方向的坐标转换
        /// </summary>
        /// <param name="zeroFrameLogicalOffset">对应的帧的游戏坐标偏移量</param>
        /// <param name="xScale">UI帧和游戏坐标的缩放比</param>
        /// <param name="xValueQuotiety">UI坐标的倍数</param>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset,out double xScale, out int xValueQuotiety)
        {
            xScale = this.canvasXScale;
            xValueQuotiety = this.xValueQuotiety;
            // Horizontal offset minus zero position gives the viewport's left edge measured from
            // logical zero in render units; negative when zero is to the right of that edge.
            double renderOffset = canvasScrollViewer.HorizontalOffset - zeroValuePosition.X;
            zeroFrameLogicalOffset = Helper.RenderValue2LogicalValue(renderOffset,xScale,xValueQuotiety);
        }

        /// <summary>
        /// 采用之前水平方向的坐标转换
        /// </summary>
        public void InitHorizontalScroll()
        {
           // If any remembered value is still at its unset marker, the view falls back to the zero
           // position.
           if (double.IsNaN(lastUpdateZeroFrameLogicalOffset) || double.IsNaN(lastUpdatedCanvasXScale) || lastUpdatedCanvasXQuotiety == 0)
           {
               AutoScrollToZeroValuePosition();
           }
           else
           {
               UpdateHorizontalScroll(lastUpdateZeroFrameLogicalOffset, lastUpdatedCanvasXScale, lastUpdatedCanvasXQuotiety);
           }
        }
        /// <summary>
        /// 水平方向的坐标转换
        /// </summary>
        /// <param name="zeroFrameLogicalOffset">对应的帧的游戏坐标偏移量</param>
        /// <param name="xScale">UI帧和游戏坐标的缩放比</param>
        /// <param name="xValueQuotiety">UI坐标的倍数</param>
        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale,int xValueQuotiety)
        {
            // A repeat of the last applied arguments is ignored, even if the view was scrolled
            // since.
            if (zeroFrameLogicalOffset == lastUpdateZeroFrameLogicalOffset
                && xScale == lastUpdatedCanvasXScale
                && xValueQuotiety == lastUpdatedCanvasXQuotiety)
            {
                return;
            }
            lastUpdateZeroFrameLogicalOffset = zeroFrameLogicalOffset;
            lastUpdatedCanvasXScale = xScale;
            lastUpdatedCanvasXQuotiety = xValueQuotiety;

            double renderOffset = canvasScrollViewer.HorizontalOffset - zeroValuePosition.X;
            double currentFrameLogicalOffset = Helper.RenderValue2LogicalValue(renderOffset, xScale, xValueQuotiety);
            // Also skipped when scale and quotiety already match and the viewport already starts
            // at the requested offset.
            if (xScale == canvasXScale
                && xValueQuotiety == this.xValueQuotiety
                && zeroFrameLogicalOffset == currentFrameLogicalOffset)
            {
                return;
            }
            this.xValueQuotiety = xValueQuotiety;
            // UpdateCanvasXScale centres the given logical offset in the viewport, so half a
            // viewport width, converted to logical units, is added to turn the left-edge offset
            // into a centre offset.
            zeroFrameLogicalOffset += Helper.RenderValue2LogicalValue(canvasScrollViewer.ViewportWidth / 2, xScale,xValueQuotiety);

            UpdateCanvasXScale(xScale, zeroFrameLogicalOffset);
        }
        /// <summary>
        /// Raises the X scale by one configured step, rounded to two decimals. At the maximum, the
        /// quotiety is divided by the step factor and the scale restarts at 1; if integer division
        /// would give 0 (the factor larger than the quotiety), the current scale is returned
        /// unchanged and zoom stops there.
        /// </summary>
        private double GetXZoomOutScale()
        {
            double scale = canvasXScale + GraphSetting.CanvasZoomScaleOffset;
            scale = Math.Round(scale, 2);
            if (scale >= GraphSetting.CanvasXMaxScale)
            {
                int newXValueQuotiety = xValueQuotiety/GraphSetting.XValueScaleOffset;
                if (newXValueQuotiety == 0) return canvasXScale;
                xValueQuotiety = newXValueQuotiety;
                ResetCanvasXScale();
                return canvasXScale;
            }
            return scale;
        }
        /// <summary>
        /// Same rule as GetXZoomOutScale for the Y scale and yValueQuotiety.
        /// </summary>
        private double GetYZoomOutScale()
        {
            double scale = canvasYScale + GraphSetting.CanvasZoomScaleOffset;
            scale = Math.Round(scale, 2);
            if (scale >= GraphSetting.CanvasYMaxScale)
            {
                int newYValueQuotiety = yValueQuotiety / GraphSetting.YValueScaleOffset;
                if (newYValueQuotiety == 0) return canvasYScale;
                yValueQuotiety = newYValueQuotiety;
                ResetCanvasYScale();
                return canvasYScale;
            }
            return scale;
        }
        private void ResetCanvasXScale()
        {
            canvasXScale = 1; 
        }
        private void ResetCanvasYScale()
        {
            canvasYScale = 1;
        }
        /// <summary>
        /// Lowers the X scale by one configured step, rounded to two decimals; at or below the
        /// minimum the quotiety is multiplied by the step factor and the scale restarts at 1
        /// instead.
        /// </summary>
        private double GetXZoomInScale()
        {
            double scale = canvasXScale - GraphSetting.CanvasZoomScaleOffset;
            scale = Math.Round(scale, 2);
            if (scale <= GraphSetting.CanvasXMinScale)
            {
                xValueQuotiety *= GraphSetting.XValueScaleOffset;
                ResetCanvasXScale();
                return canvasXScale;
            }
            return scale;
        }
        /// <summary>
        /// Same rule as GetXZoomInScale for the Y scale and yValueQuotiety.
        /// </summary>
        private double GetYZoomInScale()
        {
            double scale = canvasYScale - GraphSetting.CanvasZoomScaleOffset;
            scale = Math.Round(scale, 2);
            if (scale <= GraphSetting.CanvasYMinScale)
            {
                yValueQuotiety *= GraphSetting.YValueScaleOffset;
                ResetCanvasYScale();
                return canvasYScale;
            }
            return scale;
        }
        /// <summary>
        /// Wheel-up zoom: the logical point at the viewport centre is taken before the scale
        /// changes and passed on, so it is scrolled back to the centre afterwards.
        /// </summary>
        public void ZoomOutCanvas(ZoomType zoomType)
        {
            // Viewport centre in render coordinates, converted to logical X next with the current
            // scale and zero position.
            double x = canvasScrollViewer.HorizontalOffset + canvasScrollViewer.ViewportWidth / 2;
            x = Helper.RenderX2LogicalX(this, x);

            double y = canvasScrollViewer.VerticalOffset + canvasScrollViewer.ViewportHeight / 2;
            y = Helper.RenderY2LogicalY(this, y);

            switch (zoomType)
            {
                case ZoomType.Horizonal:
                    UpdateCanvasXScale(GetXZoomOutScale(),x);
                    break;
                case ZoomType.Vertical:
                    UpdateCanvasYScale(GetYZoomOutScale(), y);
                    break;
                case ZoomType.Both:
                    UpdateCanvasXScale(GetXZoomOutScale(), x);
                    UpdateCanvasYScale(GetYZoomOutScale(), y);
                    break;
            }
        }
        /// <summary>
        /// Wheel-down zoom, mirroring ZoomOutCanvas with the lower-scale helpers; the viewport
        /// centre's logical point stays centred.
        /// </summary>
        public void ZoomInCanvas(ZoomType zoomType)
        {
            double x = canvasScrollViewer.HorizontalOffset + canvasScrollViewer.ViewportWidth / 2;
            x = Helper.RenderX2LogicalX(this, x);

            double y = canvasScrollViewer.VerticalOffset + canvasScrollViewer.ViewportHeight / 2;
            y = Helper.RenderY2LogicalY(this, y);

            switch (zoomType)
            {
                case ZoomType.Horizonal:
                    UpdateCanvasXScale(GetXZoomInScale(), x);
                    break;
                case ZoomType.Vertical:
                    UpdateCanvasYScale(GetYZoomInScale(),y);
                    break;
                case ZoomType.Both:
                    UpdateCanvasXScale(GetXZoomInScale(), x);
                    UpdateCanvasYScale(GetYZoomInScale(), y);
                    break;
            }
        }
        /// <summary>
        /// Sets a new X scale and resizes the canvas so the given logical X can sit at the viewport
        /// centre, then recentres zero and scrolls there. Example: origin width 2000 at scale 2
        /// gives 1000; with a 1200-wide viewport the width is raised to 1200, then widened further
        /// if the centre check fails.
        /// </summary>
        private void UpdateCanvasXScale(double newXScale,double logicalHorizontalOffset)
        {
            if (!autoResize) return;

            // The width comes from canvasOriginSize each time rather than from the current width,
            // so repeated zooms do not compound.
            double newWidth = canvasOriginSize.Width/newXScale;
            if (newWidth < canvasScrollViewer.ViewportWidth) newWidth = canvasScrollViewer.ViewportWidth;

            double widthOffset;
            if (!CanScrollToCanvasRenderCenterXPosition(logicalHorizontalOffset, newXScale, newWidth,out widthOffset))
            {
                newWidth += widthOffset;
            }
            // The scale is stored before UpdateZeroValuePosition and the scroll, because the
            // logical-to-render conversion in AutoScrollToHorizontalVisibleOffset reads the new
            // scale.
            canvasXScale = newXScale;
            curveEditCanvas.Width = newWidth;
            UpdateZeroValuePosition();
            AutoScrollToHorizontalVisibleOffset(logicalHorizontalOffset);
        }
        /// <summary>
        /// Vertical counterpart of UpdateCanvasXScale, working from canvasOriginSize.Height,
        /// canvasYScale and the viewport height.
        /// </summary>
        private void UpdateCanvasYScale(double newYScale, double logicalVerticalOffset)
        {
            if (!autoResize) return;

            double newHeight = canvasOriginSize.Height / newYScale;
            if (newHeight < canvasScrollViewer.ViewportHeight) newHeight = canvasScrollViewer.ViewportHeight;
            double heightOffset;
            if (!CanScrollToCanvasRenderCenterYPosition(logicalVerticalOffset, newYScale, newHeight, out heightOffset))
            {
                newHeight += heightOffset;
            }
            canvasYScale = newYScale;
            curveEditCanvas.Height = newHeight;
            UpdateZeroValuePosition();
            AutoScrollToVerticalVisibleOffset(logicalVerticalOffset);
        }
        /// <summary>
        /// Checks whether a canvas of newWidth is wide enough to centre the logical X in the
        /// viewport. Zero is at the canvas centre, so the need is twice the render distance from
        /// zero plus half a viewport. Example: logical 100, scale 0.5, quotiety 1 gives 50; plus
        /// 200 for a 400 viewport is 250; doubled is 500, so a 450 width fails with widthOffset 50.
        /// </summary>
        private bool CanScrollToCanvasRenderCenterXPosition(double logicalHorizontalOffset, double newXScale,double newWidth, out double widthOffset)
        {
            widthOffset = 0;
            // Converts the logical offset to a render distance with the new scale and the current
            // quotiety; a negative offset lowers the need, and the true branch then keeps the
            // width.
            double needScrollOffset = logicalHorizontalOffset * newXScale / xValueQuotiety;
            needScrollOffset += canvasScrollViewer.ViewportWidth / 2;
            needScrollOffset *= 2;
            if (newWidth >= needScrollOffset)
            {
                return true;
            }
            widthOffset = needScrollOffset - newWidth;
            return false;
        }
        /// <summary>
        /// Vertical counterpart of CanScrollToCanvasRenderCenterXPosition, using the Y quotiety and
        /// viewport height.
        /// </summary>
        private bool CanScrollToCanvasRenderCenterYPosition(double logicalVerticalOffset, double newYScale, double newHeight,out double heightOffset)
        {
            heightOffset = 0;
            double needScrollOffset = logicalVerticalOffset * newYScale / yValueQuotiety;
            needScrollOffset += canvasScrollViewer.ViewportHeight / 2;
            needScrollOffset *= 2;
            if (newHeight >= needScrollOffset)
            {
                return true;
            }
            heightOffset = needScrollOffset - newHeight;
            return false;
        }
        private Point GetViewportCenterLogicalPosition()
        {
            double x = canvasScrollViewer.HorizontalOffset + canvasScrollViewer.ViewportWidth / 2;
            x = Helper.RenderX2LogicalX(this, x);

            double y = canvasScrollViewer.VerticalOffset + canvasScrollViewer.ViewportHeight / 2;
            y = Helper.RenderY2LogicalY(this, y);

            return new Point(x, y);
        }
        /// <summary>
        /// Converts the logical X with the current scale and zero position and scrolls so that
        /// render X is at the viewport centre.
        /// </summary>
        private void AutoScrollToHorizontalVisibleOffset(double logicalHorizontalOffset)
        {
            double renderOffset = Helper.LogicalX2RenderX(this, logicalHorizontalOffset);
            ScrollToX(renderOffset);
        }
        private void AutoScrollToVerticalVisibleOffset(double logicalVerticalOffset)
        {
            double renderOffset = Helper.LogicalY2RenderY(this, logicalVerticalOffset);
            ScrollToY(renderOffset);
        }
        /// <summary>
        /// Called on size changes: zero is recentred first, because the controller repositioning
        /// that follows reads it.
        /// </summary>
        public void SizeChanged()
        {
            UpdateZeroValuePosition();
            AddjustLineControlerPosition();
        }
        /// <summary>
        /// Centres the given frame horizontally in the viewport.
        /// </summary>
        public void ScrollToRenderX(int frame)
        {
            double renderOffset = Helper.Frame2RenderX(this, frame);
            ScrollToX(renderOffset);
        }
        public void ScrollToRenderY(double y)
        {
            double renderOffset = Helper.LogicalY2RenderY(this, y);
            ScrollToY(renderOffset);
        }
        /// <summary>
        /// Fits the range from zero to maxFrame and maxY into the viewport. Both ranges and the
        /// viewport sizes are doubled, because zero sits at the canvas centre and positive values
        /// take only half the canvas, so the scale equals viewport size over logical range.
        /// Non-positive input or a zero-size viewport leaves everything as is.
        /// </summary>
        public void Adjust(int maxFrame,double maxY)
        {
            if (maxFrame <= 0 || maxY <= 0) return;
            double maxLogicalX = Helper.Frame2LogicalX(this, maxFrame);
            maxLogicalX *= 2;
            double maxLogicalY = maxY * 2;

            double viewPortWidth = canvasScrollViewer.ViewportWidth * 2;
            double viewPortHeight = canvasScrollViewer.ViewportHeight * 2;
            if (viewPortWidth == 0 || viewPortHeight == 0) return;

            double xScale = viewPortWidth / maxLogicalX;
            double yScale = viewPortHeight / maxLogicalY;
            UpdateCanvasXScaleAndQuotiety(viewPortWidth, xScale);
            UpdateCanvasYScaleAndQuotiety(viewPortHeight, yScale);

            UpdateZeroValuePosition();
            // The fitted canvas is exactly twice the viewport, and both scroll bars are hidden
            // after the fit.
            canvasScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            canvasScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
        }
        /// <summary>
        /// Rescales so every controller on a visible line fits the viewport, then centres the view
        /// on them. With no controllers nothing happens; with one controller only the scroll
        /// changes.
        /// </summary>
        public void AutoResizeAndScroll()
        {
            List<LineControler> lineControlerGroup = GetAllLineControler();
            if (lineControlerGroup.Count == 0) return;

            Rect region = Helper.GetRegion(this, lineControlerGroup);
            // The region's bounds are taken in logical units before any rescaling, so the same
            // points can be centred again after the render positions change.
            double logicalLeft = Helper.RenderX2LogicalX(this, region.Left);
            double logicalRight = Helper.RenderX2LogicalX(this, region.Right);
            double logicalTop = Helper.RenderY2LogicalY(this, region.Top);
            double logicalBottom = Helper.RenderY2LogicalY(this, region.Bottom);

            if (lineControlerGroup.Count > 1)
            {
                // Moves the region to coordinates relative to zero before Helper.GetCanvasSize
                // computes the fitted size.
                region.Location = new Point(region.X-zeroValuePosition.X,region.Y-zeroValuePosition.Y);
                Size size = Helper.GetCanvasSize(this, new Size(canvasScrollViewer.ViewportWidth, canvasScrollViewer.ViewportHeight), region);
                // The new scale is the ratio of new to current canvas size applied to the current
                // scale, divided by the quotiety; the scale-and-quotiety update then brings it
                // back into the allowed range.
                double xScale = (size.Width / curveEditCanvas.Width)*canvasXScale/xValueQuotiety;
                double yScale = (size.Height / curveEditCanvas.Height) * canvasYScale/yValueQuotiety;
                UpdateCanvasXScaleAndQuotiety(size.Width, xScale);
                UpdateCanvasYScaleAndQuotiety(size.Height, yScale);

                UpdateZeroValuePosition();
            }

            AutoScrollToCenter(logicalLeft, logicalRight, logicalTop, logicalBottom);
        }
        /// <summary>
        /// Scrolls so the midpoint of the logical rectangle, converted with the current scale,
        /// lands at the viewport centre on both axes.
        /// </summary>
        private void AutoScrollToCenter(double logicalLeft,double logicalRight, double logicalTop, double logicalBottom)
        {
            double renderLeft = Helper.LogicalX2RenderX(this, logicalLeft);
            double renderRight = Helper.LogicalX2RenderX(this, logicalRight);
            double xLocation = renderLeft + (renderRight - renderLeft) / 2;
            ScrollToX(xLocation);

            double renderTop = Helper.LogicalY2RenderY(this, logicalTop);
            double renderBottom = Helper.LogicalY2RenderY(this, logicalBottom);
            double yLocation = renderTop + (renderBottom - renderTop) / 2;
            ScrollToY(yLocation);
        }
        /// <summary>
        /// Normalises a raw X scale into the range between the configured minimum and maximum by
        /// dividing or multiplying by the step factor and tracking the quotiety, then sets the
        /// canvas width and a matching origin width, so origin width divided by scale gives the
        /// same width again.
        /// </summary>
        private void UpdateCanvasXScaleAndQuotiety(double newCanvasWidth, double newScale)
        {
            int newxValueQuotiety = 1;
            if (newScale > 1)
            {
                while (newScale > GraphSetting.CanvasXMaxScale)
                {
                    newScale /= GraphSetting.XValueScaleOffset;
                    newxValueQuotiety /= GraphSetting.XValueScaleOffset;
                }
            }
            else
            {
                while (newScale < GraphSetting.CanvasXMinScale)
                {
                    newScale *= GraphSetting.XValueScaleOffset;
                    newxValueQuotiety *= GraphSetting.XValueScaleOffset;
                }
            }

            // The quotiety is clamped to at least 1 before being stored.
            newxValueQuotiety = Math.Max(newxValueQuotiety, 1);
            xValueQuotiety = newxValueQuotiety;
            canvasXScale = newScale;
            canvasOriginSize.Width = newCanvasWidth * this.canvasXScale;
            curveEditCanvas.Width = newCanvasWidth;
        }
        /// <summary>
        /// Vertical counterpart of UpdateCanvasXScaleAndQuotiety.
        /// </summary>
        private void UpdateCanvasYScaleAndQuotiety(double newCanvasHeight, double newScale)
        {
            int newyValueQuotiety = 1;
            if (newScale > 1)
            {
                while (newScale > GraphSetting.CanvasYMaxScale)
                {
                    newScale /= GraphSetting.YValueScaleOffset;
                    newyValueQuotiety /= GraphSetting.YValueScaleOffset;
                }
            }
            else
            {
                while (newScale < GraphSetting.CanvasYMinScale)
                {
                    newScale *= GraphSetting.YValueScaleOffset;
                    newyValueQuotiety *= GraphSetting.YValueScaleOffset;
                }
            }
            newyValueQuotiety = Math.Max(newyValueQuotiety, 1);
            yValueQuotiety = newyValueQuotiety;
            canvasYScale = newScale;
            canvasOriginSize.Height = newCanvasHeight * canvasYScale;
            curveEditCanvas.Height = newCanvasHeight;
        }
        /// <summary>
        /// Makes the canvas wide enough for frames up to the given one on the positive side of the
        /// centred zero, which is why the width is doubled; it never narrows the canvas.
        /// </summary>
        private void AdjustMaxFrame(int frame)
        {
            double width = Helper.GetGridXOffset(this) * frame * 2;
            if (width > curveEditCanvas.Width)
            {
                UpdateCanvasWidth(width);
            }
        }
        /// <summary>
        /// Sets both the canvas width and the origin width, so later zooms start from it; the lock
        /// blocks it, and the caller must recentre zero.
        /// </summary>
        private void UpdateCanvasWidth(double newWidth)
        {
            if (lockResizeAndScroll) return;
            curveEditCanvas.Width = newWidth;
            canvasOriginSize.Width = newWidth;
        }
        /// <summary>
        /// Height counterpart of UpdateCanvasWidth, with the same lock and recentring rule.
        /// </summary>
        private void UpdateCanvasHeight(double newHeight)
        {
            if (lockResizeAndScroll) return;
            curveEditCanvas.Height = newHeight;
            canvasOriginSize.Height = newHeight;
        }
        /// <summary>
        /// Treats the given size as a half-extent from the centred zero, doubling it, and only
        /// grows the canvas.
        /// </summary>
        public void UpdateCanvasSize(Size newSize)
        {
            newSize.Width *= 2;
            newSize.Height *= 2;
            if (newSize.Width > curveEditCanvas.Width)
            {
                UpdateCanvasWidth(newSize.Width);
            }
            if (newSize.Height > curveEditCanvas.Height)
            {
                UpdateCanvasHeight(newSize.Height);
            }
        }
        /// <summary>
        /// Scrolls by a render offset, growing the canvas when the move would pass an edge and
        /// AutoResize is on, and keeps the view on the same content. Example: offset 100, viewport
        /// 400, zero 500 give centre offset -200; a -150 move passes the left edge, so width grows
        /// 300 and zero becomes 650; 650-200-150-200 = 100 is the new scroll offset.
        /// </summary>
        public void ScrollAndResizeCanvas(Vector moveOffset, Point mousePosition)
        {
            Point newMousePosition = mousePosition;
            if (moveOffset.X != 0)
            {
                double oldHorizontalOffset = canvasScrollViewer.HorizontalOffset;
                // Viewport centre measured from zero, taken before any resize so it can be
                // restored against the new zero position.
                double centerOffset = canvasScrollViewer.HorizontalOffset + canvasScrollViewer.ViewportWidth / 2 - zeroValuePosition.X;
                double newHorizontalOffset = canvasScrollViewer.HorizontalOffset + moveOffset.X;
                if (autoResize)
                {
                    if (newHorizontalOffset < 0 || newHorizontalOffset > canvasScrollViewer.ScrollableWidth)
                    {
                        // Growth adds twice the move because zero stays at the centre, so each
                        // side gains the move's size.
                        UpdateCanvasWidth(curveEditCanvas.Width + Math.Abs(moveOffset.X) * 2);
                        UpdateZeroValuePosition();
                    }
                }
                double scrollOffset = zeroValuePosition.X + centerOffset + moveOffset.X;
                scrollOffset -= canvasScrollViewer.ViewportWidth / 2;
                if (scrollOffset < 0) scrollOffset = 0;
                UpdateHorizontalScrollOffset(scrollOffset);
                // The mouse point is shifted by the amount actually scrolled, so the next drag
                // step measures from the same content position.
                double scrolledOffset = scrollOffset - oldHorizontalOffset;
                newMousePosition.X = mousePosition.X + scrolledOffset;
            }
            if (moveOffset.Y != 0)
            {
                double oldVerticalOffset = canvasScrollViewer.VerticalOffset;
                double centerOffset = canvasScrollViewer.VerticalOffset + canvasScrollViewer.ViewportHeight / 2 - zeroValuePosition.Y;
                double newVerticalOffset = canvasScrollViewer.VerticalOffset + moveOffset.Y;
                if (autoResize)
                {
                    if (newVerticalOffset < 0 || newVerticalOffset > canvasScrollViewer.ScrollableHeight)
                    {
                        UpdateCanvasHeight(curveEditCanvas.Height + Math.Abs(moveOffset.Y) * 2);
                        UpdateZeroValuePosition();
                    }
                }
                double scrollOffset = zeroValuePosition.Y + centerOffset + moveOffset.Y;
                scrollOffset -= canvasScrollViewer.ViewportHeight / 2;
                if (scrollOffset < 0) scrollOffset = 0;
                UpdateVerticalScrollOffset(scrollOffset);
                double scrolledOffset = scrollOffset - oldVerticalOffset;
                newMousePosition.Y = mousePosition.Y + scrolledOffset;
            }
            // The stored anchor becomes the shifted mouse point, so the following middle-button
            // move continues from where this one ended.
            UpdateLastSelectedPosition(newMousePosition);
        }
        /// <summary>
        /// Middle-button drag: the offset is negated so the content follows the mouse, a rightward
        /// drag scrolling toward smaller offsets.
        /// </summary>
        private void ScrollAndResizeCanvas(Point mousePosition)
        {
            if (lockResizeAndScroll) return;
            Vector moveOffset = mousePosition - lastSelectedPosition;
            moveOffset.X = -moveOffset.X;
            moveOffset.Y = -moveOffset.Y;
            ScrollAndResizeCanvas(moveOffset, mousePosition);
        }
        #endregion

        #region Scroll
        /// <summary>
        /// Puts zero at the left scroll limit horizontally, since canvas width halved is
        /// zeroValuePosition.X after recentring, and centres zero vertically.
        /// </summary>
        public void AutoScrollToZeroValuePosition()
        {
            double x = (this.curveEditCanvas.Width / 2) + minRenderX;
            UpdateHorizontalScrollOffset(x);
            double y = (this.curveEditCanvas.Height / 2);
            ScrollToY(y);
        }
        /// <summary>
        /// Centres the view on the first controller of the current line, or of the first visible
        /// line when no line is current; with no line or no controllers nothing scrolls.
        /// </summary>
        public void ScrollToCurrentLine()
        {
            Line line = currentLine;
            if (line == null)
            {
                List<Line> list = this.GetVisibleLineGroup();
                if (list.Count > 0) line = list[0];
            }
            if (line == null || line.LineControlerGroup.Count == 0) return;
            LineControler lineControler = line.LineControlerGroup[0];
            ScrollToX(lineControler.CenterPosition.X);
            ScrollToY(lineControler.CenterPosition.Y);
        }
        /// <summary>
        /// Turns a render X into a scroll offset that puts it at the viewport centre.
        /// </summary>
        private void ScrollToX(double x)
        {
            double offset = x - (canvasScrollViewer.ViewportWidth / 2);
            UpdateHorizontalScrollOffset(offset);
        }
        /// <summary>
        /// Clamps the offset to the minRenderX limit (skipped when it is NaN) and then to zero,
        /// before the scroll viewer applies its own bounds.
        /// </summary>
        private void UpdateHorizontalScrollOffset(double newOffset)
        {
            if (!double.IsNaN(minRenderX) && newOffset < (minRenderX + zeroValuePosition.X))
            {
                newOffset = minRenderX + zeroValuePosition.X;
            }
            if (newOffset < 0) newOffset = 0;
            canvasScrollViewer.ScrollToHorizontalOffset(newOffset);
        }
        private void UpdateVerticalScrollOffset(double newOffset)
        {
            if (newOffset < 0) newOffset = 0;
            canvasScrollViewer.ScrollToVerticalOffset(newOffset);
        }
        private void ScrollToY(double y)
        {
            double offset = y - (canvasScrollViewer.ViewportHeight / 2);
            UpdateVerticalScrollOffset(offset);
        }
        /// <summary>
        /// Centres logical zero in the viewport on both axes.
        /// </summary>
        public void ScrollToCenter()
        {
            ScrollToX(zeroValuePosition.X);
            ScrollToY(zeroValuePosition.Y);
        }
        #endregion

        /// <summary>
        /// Serializes canvas state, the default line type, the element manager's state and the root
        /// lines into one dictionary.
        /// </summary>
        internal byte[] SaveData()
        {
            return Helper.SerializeData(SaveManagerData());
        }
        internal byte[] SaveCanvasData()
        {
            // Only the canvas layout, scroll offsets and cursor frame are saved here; lines are
            // left out.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            SaveCanvasData(dict);
            return Helper.SerializeData(dict);
        }
        /// <summary>
        /// Keys each root line's saved data by its ID; lines with a parent are left out of the
        /// keys.
        /// </summary>
        private Dictionary<int, object> SaveLineData()
        {
            Dictionary<int, object> dict = new Dictionary<int, object>();
            List<Line> lineGroup = GetRootLineGroup();
            foreach (Line line in lineGroup)
            {
                dict[line.ID] = line.SaveData();
            }
            return dict;
        }
        private void SaveCanvasData(Dictionary<string, object> managerData)
        {
            // Key names here must match the ones LoadCanvasData reads.
            managerData["canvasOriginSize"] = canvasOriginSize;
            managerData["canvasWidth"] = curveEditCanvas.Width;
            managerData["canvasHeight"] = curveEditCanvas.Height;
            managerData["canvasXScale"] = canvasXScale;
            managerData["canvasYScale"] = canvasYScale;
            managerData["xValueQuotiety"] = xValueQuotiety;
            managerData["yValueQuotiety"] = yValueQuotiety;
            managerData["horizontalOffset"] = canvasScrollViewer.HorizontalOffset;
            managerData["verticalOffset"] = canvasScrollViewer.VerticalOffset;
            managerData["cursorFrame"] = Helper.LogicalX2Frame(currentTimeShaftControl.TimeShaftCursorLogicalX);
        }
        private Dictionary<string, object> SaveManagerData()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            SaveCanvasData(dict);
            dict["currentLineType"] = currentLineType;
            dict["elementManagerData"] = elementManager.SaveData();
            dict["lineData"] = SaveLineData();
            return dict;
        }
        /// <summary>
        /// Null data is ignored. Otherwise every existing line and selection is cleared first, so
        /// the loaded lines replace them.
        /// </summary>
        internal void LoadData(byte[] data)
        {
            if (data == null)
                return;
            ResetData();
            Dictionary<string, object> dict = Helper.DeserializeData(data) as Dictionary<string, object>;
            LoadManagerData(dict);
        }
        /// <summary>
        /// Restores only the canvas layout and scroll position; lines and selection stay as they
        /// are.
        /// </summary>
        internal void LoadCanvasData(byte[] data)
        {
            if (data == null)
                return;
            Dictionary<string, object> dict = Helper.DeserializeData(data) as Dictionary<string, object>;
            LoadCanvasData(dict);
        }
        /// <summary>
        /// Each line is added as a root, which assigns it an index and makes it current, before its
        /// saved content is loaded.
        /// </summary>
        private void LoadLineData(Dictionary<int, object> data)
        {
            foreach (int id in data.Keys)
            {
                Line line = new Line(id, this);
                AddLine(null, line);
                Dictionary<string, object> subDict = data[id] as Dictionary<string, object>;
                line.LoadData(subDict);
            }
           
        }
        /// <summary>
        /// Restores scales and quotieties first, then the saved canvas size, then the cursor, and
        /// the scroll offsets last, so the offsets are applied to the final canvas size.
        /// </summary>
        private void LoadCanvasData(Dictionary<string, object> managerData)
        {
            canvasOriginSize = (Size)managerData["canvasOriginSize"];

            double xScale = (double)managerData["canvasXScale"];
            // The quotiety may have been stored as a double or an int; a double is rounded and
            // kept at least 1.
            object obj = managerData["xValueQuotiety"];
            if(obj is double)
            {
                xValueQuotiety = (int)Math.Round((double)obj);
                xValueQuotiety = Math.Max(xValueQuotiety, 1);
            }
            else if(obj is int)
            {
                xValueQuotiety = (int)obj;
            }
           
            // The scale is also stored directly because UpdateCanvasXScale returns at once when
            // AutoResize is off.
            canvasXScale = xScale;
            UpdateCanvasXScale(xScale, 0);

            double yScale = (double)managerData["canvasYScale"];
            obj = managerData["yValueQuotiety"];
            if (obj is double)
            {
                yValueQuotiety = (int)Math.Round((double)obj);
                yValueQuotiety = Math.Max(yValueQuotiety, 1);
            }
            else if (obj is int)
            {
                yValueQuotiety = (int)obj;
            }
            canvasYScale = yScale;
            UpdateCanvasYScale(yScale, 0);

            // The saved size is also kept in loadedCanvasWidth so the next
            // AddjustLineControlerPosition call can skip repositioning when the canvas comes up at
            // that size.
            loadedCanvasWidth = (double)managerData["canvasWidth"];
            curveEditCanvas.Width = loadedCanvasWidth;

            loadedCanvasHeight= (double)managerData["canvasHeight"];
            curveEditCanvas.Height = loadedCanvasHeight;

            // Goes through the TimeShaftCursorFrame setter, so the cursor is also scrolled into
            // view before the saved offsets overwrite the scroll.
            TimeShaftCursorFrame = (int)managerData["cursorFrame"];

            double x = (double)managerData["horizontalOffset"];
            UpdateHorizontalScrollOffset(x);

            double y = (double)managerData["verticalOffset"];
            UpdateVerticalScrollOffset(y);
        }

        /// <summary>
        /// Canvas first, then the default line type, then the element manager's state, and lines
        /// last.
        /// </summary>
        private void LoadManagerData(Dictionary<string, object> managerData)
        {
            LoadCanvasData(managerData);
            CurrentLineType = (LineType)managerData["currentLineType"];
            Dictionary<string, object> subDict = managerData["elementManagerData"] as Dictionary<string, object>;
            elementManager.LoadData(subDict);
            Dictionary<int, object> listData = managerData["lineData"] as Dictionary<int, object>;
            LoadLineData(listData);
        }
        /// <summary>
        /// Drops hover and selection references before removing lines, so none point at removed
        /// controllers.
        /// </summary>
        private void ResetData()
        {
            ResetLastActivatedCurveAdjustor();
            ResetLastSelectedCurveAdjustor();
            ClearSelectedLineControlerGroup();

            ClearLine();
        }
        public void UpdateCurrentFrame(int newFrame, bool autoScroll)
        {
            UpdateTimeShaftCursorPosition(newFrame, autoScroll);
        }
        /// <summary>
        /// Order matters: the canvas and its event manager exist before the time shaft is linked to
        /// this manager, and the context menu is built last.
        /// </summary>
        private void Init()
        {
            InitCurveEditCanvas();
            InitTimeShaftControl();
            InitTimeShaftLine();
            InitCanvasScrollViewer();
            InitLineControlerContextMenu();
        }

        /// <summary>
        /// The menu opens at the mouse point and refreshes its check marks each time it opens. The
        /// per-controller type items are checkable; the default-type items sit in a submenu.
        /// </summary>
        private void InitLineControlerContextMenu()
        {
            lineControlerContextMenu = new ContextMenu();
            lineControlerContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
            lineControlerContextMenu.Opened += lineControlerContextMenu_Opened;

            setAddControlerModeMenuItem = AddMenuItem(lineControlerContextMenu, "添加关键帧", false, setAddControlerModeMenuItem_Click);
            setAdjustControlerModeMenuItem = AddMenuItem(lineControlerContextMenu, "调整关键帧", false, setAdjustControlerModeMenuItem_Click);

            removeLineControlerMenuItem = AddMenuItem(lineControlerContextMenu, "删除关键帧", false, removeLineControlerMenuItem_Click);
            AddSeparator(lineControlerContextMenu);
            setLineControlerBezierTypeMenuItem = AddMenuItem(lineControlerContextMenu, "自动", true, setLineControlerBezierTypeMenuItem_Click);
            setLineControlerSmoothTypeMenuItem = AddMenuItem(lineControlerContextMenu, "光滑", true, setLineControlerSmoothTypeMenuItem_Click);
            setLineControlerLinearTypeMenuItem = AddMenuItem(lineControlerContextMenu, "线性", true, setLineControlerLinearTypeMenuItem_Click);
            setLineControlerPolyTypeMenuItem = AddMenuItem(lineControlerContextMenu, "折线", true, setLineControlerPolyTypeMenuItem_Click);
            AddSeparator(lineControlerContextMenu);
            defaultLineControlerTypeMenuItem = AddMenuItem(lineControlerContextMenu, "默认类型", false, null);
            defaultLineControlerBezierTypeMenuItem = AddMenuItem(defaultLineControlerTypeMenuItem, "自动", true, defaultLineControlerBezierTypeMenuItem_Click);
            defaultLineControlerSmoothTypeMenuItem = AddMenuItem(defaultLineControlerTypeMenuItem, "光滑", true, defaultLineControlerSmoothTypeMenuItem_Click);
            defaultLineControlerLinearTypeMenuItem = AddMenuItem(defaultLineControlerTypeMenuItem, "线性", true, defaultLineControlerLinearTypeMenuItem_Click);
            defaultLineControlerPolyTypeMenuItem = AddMenuItem(defaultLineControlerTypeMenuItem, "折线", true, defaultLineControlerPolyTypeMenuItem_Click);
        }
        /// <summary>
        /// Links the time shaft control to this manager before its Init, then listens for cursor
        /// moves and visibility changes.
        /// </summary>
        private void InitTimeShaftControl()
        {
            this.currentTimeShaftControl.CurrentGraphManager = this;
            this.currentTimeShaftControl.Init();
            this.currentTimeShaftControl.AfterTimeShaftCursorMoved += timeShaftControl_AfterTimeShaftCursorMoved;
            this.currentTimeShaftControl.AfterTimeShaftCursorVisibleChanged += timeShaftControl_AfterTimeShaftCursorVisibleChanged;
        }
        private void InitTimeShaftLine()
        {
            currentTimeShaftLine = new TimeShaftLine(0, this);
        }

        /// <summary>
        /// Makes the canvas focusable so Loaded can focus it, and adds the grid, mark region,
        /// adjust line and rubber band as children before any line control.
        /// </summary>
        private void InitCurveEditCanvas()
        {
            this.curveEditCanvas.Focusable = true;
            this.curveEditCanvas.Background = GraphSetting.BackgroundBrush;

            this.eventManager.Init(this,curveEditCanvas,curveDataEditControl);

            gridLineControl = new GridLineControl(this);
            this.curveEditCanvas.Children.Add(gridLineControl);
            markRegionControl = new MarkRegionControl(this);
            this.curveEditCanvas.Children.Add(markRegionControl);
            canvasAdjustLineControl = new CanvasAdjustLineControl(this);
            this.curveEditCanvas.Children.Add(canvasAdjustLineControl);

            this.curveEditCanvas.Children.Add(multiSelectMark);
        }

        private void InitCanvasScrollViewer()
        {
            this.eventManager.RegistEventHandler(this,canvasScrollViewer);
        }

        #region LineControlerContextMenu
        /// <summary>
        /// Builds one menu item; a null handler leaves it without a click action, as for the
        /// submenu parent.
        /// </summary>
        private MenuItem AddMenuItem(string itemHeader, bool isCheckable, RoutedEventHandler routedEventHandler)
        {
            MenuItem menuItem = new MenuItem();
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
            MenuItem menuItem = AddMenuItem(itemHeader, isCheckable, routedEventHandler);
            menu.Items.Add(menuItem);
            return menuItem;
        }
        private MenuItem AddMenuItem(ContextMenu menu, string itemHeader, bool isCheckable, RoutedEventHandler routedEventHandler)
        {
            MenuItem menuItem = AddMenuItem(itemHeader, isCheckable, routedEventHandler);
            menu.Items.Add(menuItem);
            return menuItem;
        }
        private void AddSeparator(ContextMenu menu)
        {
            Separator separator = new Separator();
            menu.Items.Add(separator);
        }

        /// <summary>
        /// Per-controller actions are enabled only when a controller is selected; the mode items
        /// and the default-type submenu stay as they are.
        /// </summary>
        private void CheckAndOpenLineControlerContextMenu()
        {
            bool enable = selectedLineControlerGroup.Count > 0;
            removeLineControlerMenuItem.IsEnabled = enable;
            setLineControlerBezierTypeMenuItem.IsEnabled = enable;
            setLineControlerLinearTypeMenuItem.IsEnabled = enable;
            setLineControlerPolyTypeMenuItem.IsEnabled = enable;
            setLineControlerSmoothTypeMenuItem.IsEnabled = enable;

            lineControlerContextMenu.IsOpen = true;
        }
        /// <summary>
        /// Clears all four check marks and then checks the one for the type; any other value, such
        /// as None, leaves all unchecked.
        /// </summary>
        private void UpdateLineControlerTypeMenuItem(LineType lineType)
        {
            setLineControlerBezierTypeMenuItem.IsChecked = false;
            setLineControlerLinearTypeMenuItem.IsChecked = false;
            setLineControlerPolyTypeMenuItem.IsChecked = false;
            setLineControlerSmoothTypeMenuItem.IsChecked = false;
            switch (lineType)
            {
                case LineType.Bezier:
                    setLineControlerBezierTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Smooth:
                    setLineControlerSmoothTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Linear:
                    setLineControlerLinearTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Poly:
                    setLineControlerPolyTypeMenuItem.IsChecked = true;
                    break;
            }
        }
        /// <summary>
        /// A check mark is shown only for exactly one selected controller; none or several show no
        /// type.
        /// </summary>
        private void UpdateLineControlerTypeMenuItem()
        {
            if (selectedLineControlerGroup.Count != 1)
            {
                UpdateLineControlerTypeMenuItem(LineType.None);
                return;
            }
            LineControler lineControler = selectedLineControlerGroup[0];
            UpdateLineControlerTypeMenuItem(lineControler.LineType);
        }
        /// <summary>
        /// Checks the default-type item that matches CurrentLineType.
        /// </summary>
        private void UpdateDefaultLineControlerTypeMenuItem()
        {
            defaultLineControlerBezierTypeMenuItem.IsChecked = false;
            defaultLineControlerLinearTypeMenuItem.IsChecked = false;
            defaultLineControlerPolyTypeMenuItem.IsChecked = false;
            defaultLineControlerSmoothTypeMenuItem.IsChecked = false;

            switch (CurrentLineType)
            {
                case LineType.Bezier:
                    defaultLineControlerBezierTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Smooth:
                    defaultLineControlerSmoothTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Linear:
                    defaultLineControlerLinearTypeMenuItem.IsChecked = true;
                    break;
                case LineType.Poly:
                    defaultLineControlerPolyTypeMenuItem.IsChecked = true;
                    break;
            }
        }
        /// <summary>
        /// Matches top-level items by their exact header text; submenu items and separators are
        /// never matched, and a miss returns null.
        /// </summary>
        private MenuItem GetMenuItem(ContextMenu contextMenu, string headerText)
        {
            foreach (object obj in contextMenu.Items)
            {
                MenuItem item = obj as MenuItem;
                if (item != null)
                {
                    if (item.Header as string == headerText)
                        return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Hides or shows a top-level menu item by header; an unknown header is ignored.
        /// </summary>
        public void UpdateContextMenuVisible(string menuHeaderText, bool visible)
        {
            MenuItem menuItem = GetMenuItem(lineControlerContextMenu, menuHeaderText);
            if (menuItem == null) return;
            menuItem.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }
        public void UpdateContextMenuEnable(string menuHeaderText, bool enable)
        {
            MenuItem menuItem = GetMenuItem(lineControlerContextMenu, menuHeaderText);
            if (menuItem == null) return;

            menuItem.IsEnabled = enable;
        }
        private void lineControlerContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            UpdateLineControlerTypeMenuItem();
            UpdateDefaultLineControlerTypeMenuItem();
        }
        private void setAddControlerModeMenuItem_Click(object sender, RoutedEventArgs e)
        {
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
            this.CurrentLineType = LineType.Smooth;
        }
        private void defaultLineControlerBezierTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentLineType = LineType.Bezier;
        }
        private void defaultLineControlerLinearTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentLineType = LineType.Linear;
        }
        private void defaultLineControlerPolyTypeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentLineType = LineType.Poly;
        }
        #endregion

        #region Line
        /// <summary>
        /// Unknown IDs are ignored.
        /// </summary>
        public void SetLineVisible(int id, bool lineVisible)
        {
            Line line = GetLine(id);
            if (line != null)
            {
                line.Visible = lineVisible;
            }
        }
        /// <summary>
        /// Sets the type on each controller of the line directly, without the before and after user
        /// events, and does nothing for an unknown ID.
        /// </summary>
        public void UpdateLineControlerLineType(int lineID, LineType lineType)
        {
            Line line = GetLine(lineID);
            if (line == null) return;
            line.LineControlerGroup.ForEach(a =>
                {
                    a.LineType = lineType;
                });

        }
        /// <summary>
        /// User change of type for the selected controllers, wrapped in the before and after
        /// events; an empty selection raises neither.
        /// </summary>
        public void UpdateSelectedLineControlerLineType(LineType lineType)
        {
            if (selectedLineControlerGroup.Count == 0) return;
            Dictionary<Line, bool> lineDic = new Dictionary<Line, bool>();
            this.curveDataEditControl.InvokeBeforeUserUpdateLineType();

            selectedLineControlerGroup.ForEach(a =>
                {
                    a.UpdateLineType(lineType, true);
                    lineDic[a.Line] = true;
                });

            this.curveDataEditControl.InvokeAfterUserUpdateLineType();
        }
        /// <summary>
        /// Adds the controllers' controls back to the canvas or removes them, depending on
        /// enableLineControler, then does the same for each sub-line.
        /// </summary>
        private void UpdateLineControlerParent(Line line)
        {
            foreach(LineControler lineControler in line.LineControlerGroup)
            {
                if (enableLineControler)
                {
                    if (lineControler.LineControlerControl != null && lineControler.LineControlerControl.Parent == null)
                        AddLineControlerToCanvas(lineControler);
                }
                else
                {
                    if (lineControler.LineControlerControl != null && lineControler.LineControlerControl.Parent != null)
                        curveEditCanvas.Children.Remove(lineControler.LineControlerControl);
                }
            }

            line.SubLines.ForEach(a =>
                {
                    UpdateLineControlerParent(a);
                });
        }
        /// <summary>
        /// Creates a root line with a new ID and returns that ID; the line also becomes current.
        /// </summary>
        public int AddLine(bool editable)
        {
            return AddLine(null, editable);
        }
        public int AddLine(Line parentLine, bool editable)
        {
            int lineID = elementManager.AllocateLineID();
            AddLine(lineID, editable, parentLine);
            return lineID;
        }
        private Line AddLine(int id, bool editable, Line parentLine)
        {
            Line line = new Line(id, this);
            line.Editable = editable;
            AddLine(parentLine, line);
            return line;
        }
        /// <summary>
        /// Every line joins the flat list and the canvas, sub-lines included. A sub-line is
        /// attached to its parent; a root triggers renumbering. The added event fires before the
        /// line becomes current.
        /// </summary>
        internal void AddLine(Line parentLine,Line line)
        {
            lineGroup.Add(line);
            curveEditCanvas.Children.Add(line.LineControl);
            if (parentLine != null)
            {
                parentLine.AddSubLine(line);
            }
            else
            {
                UpdateLineIndex();
            }
            InvokeAfterLineAdded(line);
            UpdateCurrentLine(line);
        }
        /// <summary>
        /// Gives the editable lines in lineGroup consecutive indexes from 0 in list order; lines
        /// that are not editable keep their current index.
        /// </summary>
        private void UpdateLineIndex()
        {
            int index = 0;
            foreach (Line line in lineGroup)
            {
                if (line.Editable)
                {
                    line.Index = index;
                    index++;
                }
            }
        }
        /// <summary>
        /// An unknown ID yields null, which clears the current line without raising the changed
        /// event.
        /// </summary>
        public void SetCurrentLine(int id)
        {
            Line newLine = GetLine(id);
            UpdateCurrentLine(newLine);
        }
        public Line GetCurrentLine()
        {
            return currentLine;
        }
        public Line GetLine(int id)
        {
            foreach (Line line in lineGroup)
            {
                if (line.ID == id)
                {
                    return line;
                }
            }
            return null;
        }
        public void RemoveLine(int id)
        {
            Line line = GetLine(id);
            if (line == null) return;
            RemoveLine(line);
        }
        /// <summary>
        /// Removes sub-lines first, then the controllers through a copy of the list, since removal
        /// changes it, then the line itself, its parent link and the current-line reference, firing
        /// the removed event last.
        /// </summary>
        private void RemoveLine(Line line)
        {
            List<Line> subLineGroup = line.GetAllSubLine();
            foreach (Line subLine in subLineGroup)
            {
                RemoveLine(subLine);
            }
            RemoveLineControler(new List<LineControler>(line.LineControlerGroup));
            lineGroup.Remove(line);
            curveEditCanvas.Children.Remove(line.LineControl);
            if (line.Parent != null)
            {
                line.Parent.RemoveSubLine(line);
            }
            if (line == currentLine)
            {
                currentLine = null;
            }
            InvokeAfterLineRemoved(line);
        }
        /// <summary>
        /// Works on a copy because RemoveLine changes lineGroup while it runs.
        /// </summary>
        public void ClearLine()
        {
            List<Line> tempLineGroup = new List<Line>(lineGroup);
            foreach (Line line in tempLineGroup)
            {
                RemoveLine(line);
            }
        }
        /// <summary>
        /// Setting the same line does nothing. A new line refreshes the key frames and raises the
        /// changed event, and a line that is not editable forces AdjustControler mode.
        /// </summary>
        private void UpdateCurrentLine(Line line)
        {
            if (line == currentLine) return;
            currentLine = line;
            if (currentLine == null) return;
            UpdateKeyFrame();
            InvokeAfterCurrentLineChanged(line);

            if (!line.Editable)
            {
                OperateMode = OperateMode.AdjustControler;
            }
        }
        /// <summary>
        /// Makes exactly the listed lines visible, hides the rest, and rebuilds the key frames,
        /// which only cover visible lines.
        /// </summary>
        internal void UpdateLineVisible(List<Line> visibleLineGroup)
        {
            foreach (Line line in lineGroup)
            {
                line.Visible = visibleLineGroup.Contains(line);
            }
            UpdateKeyFrame();
        }
        private List<Line> GetVisibleLineGroup()
        {
            return lineGroup.FindAll(a => a.Visible);
        }
        /// <summary>
        /// Lines without a parent, in lineGroup order; these are the keys of the saved line data.
        /// </summary>
        private List<Line> GetRootLineGroup()
        {
            List<Line> lineGroup = new List<Line>();
            foreach(Line line in this.lineGroup)
            {
                if (line.Parent == null)
                    lineGroup.Add(line);
            }
            return lineGroup;
        }
        #endregion

        #region TimeShaft
        /// <summary>
        /// The cursor line always follows the cursor, but the external event fires only when its
        /// logical X changed.
        /// </summary>
        private void timeShaftControl_AfterTimeShaftCursorMoved(object sender, TimeShaftCursorEventArgs e)
        {
            UpdateTimeShaftLinePosition();
            if (e.OldLogicalX != e.NewLogicalX)
            {
                InvokeAfterTimeShaftCursorMoved();
            }
        }
        private void timeShaftControl_AfterTimeShaftCursorVisibleChanged(object sender, EventArgs e)
        {
            currentTimeShaftLine.Visible = currentTimeShaftControl.TimeShaftCursorVisible;
            InvokeAfterTimeShaftCursorVisibleChanged();
        }
        /// <summary>
        /// Aligns the time shaft ruler with the scrolled canvas by mapping the canvas origin
        /// through screen coordinates into the ruler's space and using the negated X as its offset;
        /// skipped while grid X marks are hidden.
        /// </summary>
        private void UpdateTimeShaftControl()
        {
            if (!gridXMarkVisible) return;
            Point p = curveEditCanvas.PointToScreen(GraphSetting.EmptyPoint);
            p = currentTimeShaftControl.PointFromScreen(p);
            currentTimeShaftControl.XOffset = -p.X;
            UpdateKeyFrame();
            currentTimeShaftControl.UpdateCursorPosition();
            currentTimeShaftControl.InvokeAfterTimeShaftCursorMoved();
        }
        public void UpdateTimeShaftControlVisible()
        {
            currentTimeShaftControl.Visibility = gridXMarkVisible ? Visibility.Visible : Visibility.Collapsed;
        }
        private void UpdateTimeShaftLinePosition()
        {
            double renderX = Helper.LogicalX2RenderX(this, currentTimeShaftControl.TimeShaftCursorLogicalX);
            currentTimeShaftLine.MoveTo(renderX);
        }
        /// <summary>
        /// Returns at once if the cursor is already on that frame, so no scroll happens either.
        /// </summary>
        internal void UpdateTimeShaftCursorPosition(int frame, bool autoScroll)
        {
            if (Helper.LogicalX2Frame(currentTimeShaftControl.TimeShaftCursorLogicalX) == frame) return;
            double logicalX = Helper.Frame2LogicalX(this, frame);
            UpdateTimeShaftCursorPosition(logicalX, autoScroll);
        }
        /// <summary>
        /// Moves the cursor and, when asked, centres its render X in the viewport.
        /// </summary>
        internal void UpdateTimeShaftCursorPosition(double logicalX, bool autoScroll)
        {
            currentTimeShaftControl.UpdateCursorPosition(logicalX);
            if (!autoScroll) return;
            double renderX = Helper.LogicalX2RenderX(this, logicalX);
            ScrollToX(renderX);
        }
        /// <summary>
        /// Selects or deselects the cursor line depending on whether the point hits it; a hit
        /// anchors drags at the line's centre.
        /// </summary>
        private bool SelectTimeShaftLine(Point mousePosition)
        {
            bool selected = currentTimeShaftLine.PointInElement(mousePosition);
            currentTimeShaftLine.Selected = selected;
            if (selected)
            {
                UpdateLastSelectedPosition(currentTimeShaftLine.CenterPosition);
            }
            return selected;
        }
        /// <summary>
        /// The raw offset goes through Helper.FormatMoveOffset and the anchor moves by the result,
        /// not to the mouse, so any remainder is carried into the next step; a zero X result ends
        /// the step.
        /// </summary>
        private void MoveTimeShaftLine(Point mousePosition)
        {
            Vector moveOffset = mousePosition - lastSelectedPosition;
            moveOffset = Helper.FormatMoveOffset(this, moveOffset);
            if (moveOffset.X == 0) return;
            UpdateLastSelectedPosition(moveOffset);
            double logicalX = Helper.RenderX2LogicalX(this, lastSelectedPosition.X);
            currentTimeShaftControl.UpdateCursorPosition(logicalX);
        }
        public void GotoPreviousKeyFrame()
        {
            currentTimeShaftControl.GotoPreviousKeyFrame();
        }
        public void GotoNextKeyFrame()
        {
            currentTimeShaftControl.GotoNextKeyFrame();
        }
        /// <summary>
        /// Distinct logical X values of controller frames on visible lines, sorted ascending, for
        /// the time shaft key frames.
        /// </summary>
        private List<double> GetKeyFrameLogicalXData()
        {
            List<double> logicalXGroup = new List<double>();
            GetVisibleLineGroup().ForEach(a =>
                {
                    UpdateKeyFrameLogicalXData(logicalXGroup, a);
                });
            logicalXGroup.Sort();
            return logicalXGroup;
        }
        private void UpdateKeyFrameLogicalXData(List<double> logicalXGroup, Line line)
        {
           foreach (LineControler lineControler in line.LineControlerGroup)
           {
               double logicalX = Helper.Frame2LogicalX(this,lineControler.Frame);
               if (!logicalXGroup.Contains(logicalX))
               {
                   logicalXGroup.Add(logicalX);
               }
           }
        }
        /// <summary>
        /// Called after most structural changes so the time shaft's key-frame marks match the
        /// controllers.
        /// </summary>
        internal void UpdateKeyFrame()
        {
            List<double> logicalXGroup = GetKeyFrameLogicalXData();
            currentTimeShaftControl.UpdateKeyFrameLogicalXData(logicalXGroup);
            currentTimeShaftControl.RefreshControl();
        }
        /// <summary>
        /// Redraws the canvas background layers and the cursor line; called on scroll and when the
        /// mark region changes.
        /// </summary>
        public void RefreshBackground()
        {
            gridLineControl.InvalidateVisual();
            markRegionControl.InvalidateVisual();
            canvasAdjustLineControl.CheckAndRefreshControl();
            currentTimeShaftLine.RefreshControl();
        }
        #endregion

        /// <summary>
        /// Zero is always the canvas centre, so every width or height change must be followed by
        /// this call before logical-render conversions.
        /// </summary>
        private void UpdateZeroValuePosition()
        {
            zeroValuePosition.X = curveEditCanvas.Width / 2;
            zeroValuePosition.Y = curveEditCanvas.Height / 2;
        }
        #region LineControler
        /// <summary>
        /// Puts a controller on the current line at the cursor frame with the given logical Y,
        /// reusing one already on that frame; nothing happens without a current line or if adding
        /// fails.
        /// </summary>
        public void AddAndMoveLineControler(double logicalY)
        {
            if (currentLine == null) return;

            int newFrame = this.TimeShaftCursorFrame;
            LineControler lineControler = currentLine.GetLineControlerByFrame(newFrame);
            if (lineControler == null)
            {
                lineControler = AddLineControler(currentLine.ID,newFrame,logicalY);
            }
            if (lineControler == null) return;
            lineControler.MoveTo(newFrame, logicalY);
            Helper.UpdateSmoothLineAdjustPosition(currentLine);
            InvokeAfterUserMoveLineControler();
        }

        internal void ClearCopiedLineControlerGroup()
        {
            copiedLineControlerGroup.Clear();
        }
        /// <summary>
        /// Each selected controller is duplicated with a new ID and the copies replace the
        /// selection, so the drag that follows moves the copies. The added events fire now; the
        /// copied event waits for CheckAndValidateLineControlerMove.
        /// </summary>
        internal void CopyLineControler()
        {
            foreach (LineControler lineControler in selectedLineControlerGroup)
            {
                int id = elementManager.AllocateLineControlerID();
                LineControler newLineControler = lineControler.Copy(id);
                copiedLineControlerGroup.Add(newLineControler);
            }
            ClearSelectedLineControlerGroup();
            foreach (LineControler lineControler in copiedLineControlerGroup)
            {
                InvokeAfterLineControlerAdded(lineControler);
                AddToSelectedLineControlerGroup(lineControler);
            }
            UpdateKeyFrame();
        }
        /// <summary>
        /// Skips one repositioning when the canvas first appears at the size just loaded, clearing
        /// that marker so later size changes reposition the controllers of every line.
        /// </summary>
        private void AddjustLineControlerPosition()
        {
            if (loadedCanvasWidth == CurveEditCanvas.ActualWidth && loadedCanvasHeight == CurveEditCanvas.ActualHeight)
            {
                loadedCanvasWidth = double.NaN;
                loadedCanvasHeight = double.NaN;
                return;
            }
            lineGroup.ForEach(a =>
                {
                    a.AdjustLineControlerPosition();
                });
        }
        private void RefreshLine()
        {
            foreach (Line line in lineGroup)
            {
                line.RefreshControl();
            }
        }
        /// <summary>
        /// Adds every controller on a visible line at that frame to the selection without clearing
        /// it first.
        /// </summary>
        public void SelectLineControler(int frame)
        {
            List<LineControler> lineControlerGroup = this.GetLineControlerByFrame(frame);
            foreach (LineControler lineControler in lineControlerGroup)
            {
                AddToSelectedLineControlerGroup(lineControler);
            }
        }
        /// <summary>
        /// Searches only controllers of visible lines.
        /// </summary>
        private List<LineControler> GetLineControlerByFrame(int frame)
        {
            List<LineControler> lineControlerGroup = new List<LineControler>();
            foreach (LineControler lineControler in GetAllLineControler())
            {
                if (lineControler.Frame == frame) lineControlerGroup.Add(lineControler);
            }
            return lineControlerGroup;
        }
        /// <summary>
        /// Converts frame and logical Y to a render point and adds a controller through the
        /// position checks; on success the smooth-line handles are updated and the added event
        /// fires.
        /// </summary>
        public LineControler AddLineControler(int lineID, int frame, double logicalY)
        {
            Point p = Helper.GetRenderPosition(this, frame, logicalY);

            LineControler lineControler = this.AddLineControler(lineID, p);
            if(lineControler != null)
            {
                Helper.UpdateSmoothLineAdjustPosition(lineControler.Line);
                InvokeAfterLineControlerAdded(lineControler);
            }
            return lineControler;
        }
        /// <summary>
        /// Adds many controllers to one line in one pass. Unequal list lengths or an unknown line
        /// return an empty list. Line updates are suspended during the loop and the line updates
        /// once after it. Points that fail the format check are skipped; formatted points the line
        /// refuses still count for canvas growth.
        /// </summary>
        public List<LineControler> AddLineControler(int lineID, List<int> frameGroup, List<double> logicalYGroup)
        {
            List<LineControler> result = new List<LineControler>();
            Line line = GetLine(lineID);
            if (line == null) return result;
            if (frameGroup.Count != logicalYGroup.Count) return result;

            List<Point> lineControlerPositionGroup = new List<Point>();
            line.SuspendUpdate = true;
            for (int i = 0; i < frameGroup.Count;i++)
            {
                int frame = frameGroup[i];
                double logicalY = logicalYGroup[i];
                Point p = Helper.GetRenderPosition(this,frame,logicalY);
                if (Helper.IsFormattedPosition(this, p))
                {
                    lineControlerPositionGroup.Add(p);
                    if (line.CanAddLineControler(p))
                    {
                        LineControler lineControler = line.AddLineControler(p);
                        result.Add(lineControler);
                    }
                }
            }
            line.SuspendUpdate = false;
            line.Update();
            Helper.UpdateSmoothLineAdjustPosition(line);
            CheckAndResizeCanvas(lineControlerPositionGroup);
            if(result.Count>0)
                UpdateKeyFrame();
            result.ForEach(a =>
                {
                    InvokeAfterLineControlerAdded(a);
                });
            return result;
        }
        /// <summary>
        /// Grows the canvas so each point fits around the centred zero: twice its distance from
        /// zero plus a margin. Example: zero X 500 and point X 1200 need 1400 plus the margin. The
        /// canvas is never shrunk.
        /// </summary>
        internal void CheckAndResizeCanvas(List<Point> lineControlerPositionGroup)
        {
            double maxWidth = curveEditCanvas.Width;
            double maxHeight = curveEditCanvas.Height;
            foreach (Point lineControlerPosition in lineControlerPositionGroup)
            {
                double width = Math.Abs(lineControlerPosition.X - zeroValuePosition.X) * 2 + GraphSetting.CanvasResizeOffset;
                maxWidth = Math.Max(maxWidth, width);

                double height = Math.Abs(lineControlerPosition.Y - zeroValuePosition.Y) * 2 + GraphSetting.CanvasResizeOffset;
                maxHeight = Math.Max(maxHeight, height);
            }
            if (maxWidth > curveEditCanvas.Width)
            {
                UpdateCanvasWidth(maxWidth);
            }
            if (maxHeight > curveEditCanvas.Height)
            {
                UpdateCanvasHeight(maxHeight);
            }
        }
        /// <summary>
        /// Single-point form of CheckAndResizeCanvas, with the same doubling and margin.
        /// </summary>
        internal void CheckAndResizeCanvas(Point lineControlerPosition)
        {
            double width = Math.Abs(lineControlerPosition.X - zeroValuePosition.X) * 2 + GraphSetting.CanvasResizeOffset;
            if(width>curveEditCanvas.Width)
            {
                UpdateCanvasWidth(width);
            }

            double height = Math.Abs(lineControlerPosition.Y - zeroValuePosition.Y) * 2 + GraphSetting.CanvasResizeOffset;
            if (height > curveEditCanvas.Height)
            {
                UpdateCanvasHeight(height);
            }
        }
        /// <summary>
        /// Rejects points that fail the format check, grows the canvas, then adds only if the line
        /// exists and accepts the point; the new controller becomes selected.
        /// </summary>
        private LineControler AddLineControler(int lineID, Point p)
        {
            if (!Helper.IsFormattedPosition(this, p))
                return null;

            CheckAndResizeCanvas(p);

            Line line = GetLine(lineID);
            if (line == null || !line.CanAddLineControler(p))
                return null;

            return AddLineControler(line, p);
        }
        /// <summary>
        /// Selection follows SelectLineControler, so without Ctrl the new controller replaces the
        /// selection.
        /// </summary>
        private LineControler AddLineControler(Line line, Point p)
        {
            LineControler lineControler = line.AddLineControler(p);
            SelectLineControler(lineControler);
            UpdateKeyFrame();
            return lineControler;
        }
        /// <summary>
        /// Add-mode click: the point is shifted by the cursor offset and snapped with the zero
        /// position and X scale; it fails silently without a current line or when the line refuses
        /// the point.
        /// </summary>
        private void AddLineControler(Point mousePosition)
        {
            mousePosition += GraphSetting.AddCursorPositionOffset;
            Point p = Helper.GetLineControlerFormattedPosition(this.zeroValuePosition, mousePosition, canvasXScale);

            if (currentLine == null || !currentLine.CanAddLineControler(p)) return;
            LineControler lineControler = AddLineControler(currentLine,p);
            InvokeAfterLineControlerAdded(lineControler);
            InvokeAfterUserAddLineControler();
        }
        internal void AddControlToCanvas(UserControl userControl)
        {
            curveEditCanvas.Children.Add(userControl);
        }
        internal void AddLineControlerToCanvas(LineControler lineControler)
        {
            AddControlToCanvas(lineControler.LineControlerControl);
        }
        /// <summary>
        /// Removes many controllers with one removed event. Each affected line is reindexed once,
        /// after all removals, and the key frames are rebuilt last.
        /// </summary>
        public void RemoveLineControler(List<LineControler> lineControlerGroup)
        {
            if (lineControlerGroup.Count == 0) return;
            Dictionary<Line, bool> lineDic = new Dictionary<Line, bool>();
            lineControlerGroup.ForEach(a =>
                {
                    lineDic[a.Line] = true;
                    RemoveLineControlerWithoutInvokeEvent(a);
                });
            foreach(Line line in lineDic.Keys)
            {
                line.UpdateLineControlerIndex();
            }
            InvokeAfterLineControlerRemoved(lineControlerGroup);
            UpdateKeyFrame();
        }
        /// <summary>
        /// Single-controller removal; the line is read before removal and then reindexed.
        /// </summary>
        public void RemoveLineControler(LineControler lineControler)
        {
            Line line = lineControler.Line;
            RemoveLineControlerWithoutInvokeEvent(lineControler);
            line.UpdateLineControlerIndex();
            InvokeAfterLineControlerRemoved(new List<LineControler>() { lineControler });
            UpdateKeyFrame();
        }
        /// <summary>
        /// Takes the controller off its line, removes its two adjustor controls and its own control
        /// from the canvas where they are attached, and drops it from the selection.
        /// </summary>
        private void RemoveLineControlerWithoutInvokeEvent(LineControler lineControler)
        {
            lineControler.Line.RemoveLineControler(lineControler);

            if (lineControler.LeftCurveAdjustor.CurveAdjustorControl.Parent != null)
                this.curveEditCanvas.Children.Remove(lineControler.LeftCurveAdjustor.CurveAdjustorControl);
            if (lineControler.RightCurveAdjustor.CurveAdjustorControl.Parent != null)
                this.curveEditCanvas.Children.Remove(lineControler.RightCurveAdjustor.CurveAdjustorControl);
            if (lineControler.LineControlerControl != null && lineControler.LineControlerControl.Parent != null)
                this.curveEditCanvas.Children.Remove(lineControler.LineControlerControl);

            RemoveFromSelectedLineControlerGroup(lineControler);
        }
        /// <summary>
        /// Controllers of visible lines, with duplicates by ID collapsed; their order follows the
        /// dictionary, not the lines.
        /// </summary>
        internal List<LineControler> GetAllLineControler()
        {
            List<LineControler> result = new List<LineControler>();
            List<Line> visibleLineGroup = GetVisibleLineGroup();
            if (visibleLineGroup.Count == 0)
                return result;
            Dictionary<int, LineControler> lineControlerDic = new Dictionary<int, LineControler>();

            foreach (Line line in visibleLineGroup)
            {
                line.LineControlerGroup.ForEach(a =>
                    {
                        lineControlerDic[a.ID] = a;
                    });
            }

            result.AddRange(lineControlerDic.Values);
            return result;
        }
        /// <summary>
        /// Controllers of the line and, through recursion, of all its sub-lines, regardless of
        /// visibility.
        /// </summary>
        internal List<LineControler> GetAllLineControler(Line line)
        {
            List<LineControler> result = new List<LineControler>(line.LineControlerGroup);
            foreach (Line subLine in line.GetAllSubLine())
            {
                result.AddRange(GetAllLineControler(subLine));
            }
            return result;
        }
        public LineControler GetLineControler(int id)
        {
            foreach (Line line in lineGroup)
            {
                LineControler lineControler = line.GetLineControler(id);
                if (lineControler != null)
                    return lineControler;
            }
            return null;
        }
        /// <summary>
        /// Unknown IDs are ignored; the line is kept so its smooth handles can be updated after
        /// removal.
        /// </summary>
        public void RemoveLineControler(int id)
        {
            LineControler lineControler = GetLineControler(id);
            if (lineControler == null)
                return;
            Line line = lineControler.Line;
            RemoveLineControler(lineControler);
            Helper.UpdateSmoothLineAdjustPosition(line);
        }
        /// <summary>
        /// Works on a copy of the selection because removal empties the selection during the loop.
        /// </summary>
        public void RemoveSelectedLineControler()
        {
            if (selectedLineControlerGroup.Count == 0)
                return;
            this.curveDataEditControl.InvokeBeforeUserRemoveLineControler();
            RemoveLineControler(new List<LineControler>(selectedLineControlerGroup));
            this.curveDataEditControl.InvokeAfterUserRemoveLineControler();
        }
        internal void ClearSelectedLineControlerGroup()
        {
            foreach (LineControler lineControler in selectedLineControlerGroup)
            {
                lineControler.Selected = false;
            }
            selectedLineControlerGroup.Clear();
        }
        /// <summary>
        /// Null clears the selection. Ctrl-click on a selected controller deselects it; a plain
        /// click on it keeps the selection so a group can be dragged. Ctrl-click on another adds
        /// it; a plain click replaces the selection.
        /// </summary>
        private void SelectLineControler(LineControler lineControler)
        {
            if (lineControler == null)
            {
                ClearSelectedLineControlerGroup();
                return;
            }
            if (selectedLineControlerGroup.Contains(lineControler))
            {
                if (Helper.CheckControlKeyPressed())
                {
                    RemoveFromSelectedLineControlerGroup(lineControler);
                }
                return;
            }
            if (!Helper.CheckControlKeyPressed())
            {
                ClearSelectedLineControlerGroup();
            }
            AddToSelectedLineControlerGroup(lineControler);
        }
        /// <summary>
        /// Duplicates are ignored, so the selected event fires once per controller.
        /// </summary>
        private void AddToSelectedLineControlerGroup(LineControler lineControler)
        {
            if (selectedLineControlerGroup.Contains(lineControler)) return;
            lineControler.Selected = true;
            selectedLineControlerGroup.Add(lineControler);
            InvokeAfterLineControlerSelected(lineControler);
        }
        private void RemoveFromSelectedLineControlerGroup(LineControler lineControler)
        {
            if (selectedLineControlerGroup.Contains(lineControler))
            {
                lineControler.Selected = false;
                selectedLineControlerGroup.Remove(lineControler);
            }
        }
        /// <summary>
        /// A hit anchors drags at the controller's centre; a miss clears the selection, raises the
        /// clear event and anchors at the mouse for the rubber band.
        /// </summary>
        private bool SelectLineControler(Point mousePosition)
        {
            LineControler lineControler = GetLineControlerInPoint(mousePosition);
            SelectLineControler(lineControler);
            if (lineControler != null)
            {
                UpdateLastSelectedPosition(lineControler.CenterPosition);
            }
            else
            {
                InvokeAfterClearSelection();
                UpdateLastSelectedPosition(mousePosition);
            }
            return lineControler != null;
        }
        /// <summary>
        /// Replaces the selection with the controllers of visible lines inside the rubber band and
        /// raises the clear event when none are inside.
        /// </summary>
        private void SelectLineControlerInRegion()
        {
            ClearSelectedLineControlerGroup();
            List<Line> lineVisibleGroup = GetVisibleLineGroup();
            List<LineControler> lineControlerGroup = new List<LineControler>();
            foreach (Line line in lineVisibleGroup)
            {
                lineControlerGroup.AddRange(line.GetLineControler(multiSelectMark));
            }
            foreach (LineControler lineControler in lineControlerGroup)
            {
                AddToSelectedLineControlerGroup(lineControler);
            }
            if (lineControlerGroup.Count == 0)
            {
                InvokeAfterClearSelection();
            }
        }
        /// <summary>
        /// Commits a drag. If copies are pending, the copied event fires instead of per-controller
        /// moved events. Each affected line adjusts its controllers once, the adjustors are
        /// refreshed and the moving flag is reset. Returns at once when nothing is selected,
        /// without resetting the flag.
        /// </summary>
        public void CheckAndValidateLineControlerMove()
        {
            if (selectedLineControlerGroup.Count == 0) return;

            List<Line> lines = new List<Line>();
            // Works on a copy of the selection before the events fire.
            List<LineControler> newSelectedLineControlerGroup = new List<LineControler>(selectedLineControlerGroup);
            bool invokeEvent = true;
            if (copiedLineControlerGroup.Count > 0)
            {
                InvokeAfterLineControlerCopied(copiedLineControlerGroup);
                ClearCopiedLineControlerGroup();
                invokeEvent = false;
            }
            foreach (LineControler lineControler in newSelectedLineControlerGroup)
            {
                if (!lines.Contains(lineControler.Line))
                {
                    lines.Add(lineControler.Line);
                }
                if (movingElement && invokeEvent)
                {
                    InvokeAfterLineControlerMoved(lineControler);
                }
            }

            lines.ForEach(a =>
                {
                    a.AdjustLineControler();
                });

            if (movingElement && invokeEvent)
            {
                InvokeAfterUserMoveLineControler();
            }
            CheckAndValidateCurveAdjustor();
            movingElement = false;
        }
        /// <summary>
        /// All-or-nothing: one controller refusing the offset blocks the move for all.
        /// </summary>
        private bool CheckSelectedLineControlerCanMove(Vector moveOffset)
        {
            foreach (LineControler lineControler in selectedLineControlerGroup)
            {
                if (!lineControler.CanMove(moveOffset)) return false;
            }

            return true;
        }
        /// <summary>
        /// Mouse drag step: the offset from the anchor is formatted by Helper.FormatMoveOffset
        /// before it is applied.
        /// </summary>
        private void MoveSelectedLineControler(Point mousePosition)
        {
            Vector moveOffset = mousePosition - lastSelectedPosition;
            moveOffset = Helper.FormatMoveOffset(this, moveOffset);
            MoveSelectedLineControler(moveOffset);
        }
        /// <summary>
        /// Moves the whole selection by one offset. Copy drags lose their Y part, and a zero offset
        /// does nothing. A refused move sets canMoveElement false, which freezes the drag until the
        /// next mouse down. The before-move event fires on the first accepted step.
        /// </summary>
        public void MoveSelectedLineControler(Vector moveOffset)
        {
            if (movingCopyElement) moveOffset.Y = 0;
            if (moveOffset.Y == 0 && moveOffset.X == 0) return;

            if (!CheckSelectedLineControlerCanMove(moveOffset))
            {
                canMoveElement = false;
                return;
            }
            
            if (!movingElement)
            {
                curveDataEditControl.InvokeBeforeUserMoveLineControler();
                movingElement = true;
            }

            foreach (LineControler lineControler in selectedLineControlerGroup)
            {
                lineControler.Move(moveOffset);
            }

            // The anchor moves by the applied offset, so the unformatted remainder of the mouse
            // motion counts again in the next step.
            UpdateLastSelectedPosition(moveOffset);

            canvasAdjustLineControl.UpdatePosition(lastSelectedPosition.X);
        }
        /// <summary>
        /// Moves every visible controller at frame to newFrame on the same line. A controller
        /// already at newFrame on that line is removed first unless it is one of those being moved.
        /// Controllers that cannot move stay put.
        /// </summary>
        public void MoveLineControler(int frame, int newFrame)
        {
            if (frame == newFrame) return;
            List<LineControler> lineControlerGroup = this.GetLineControlerByFrame(frame);
            if (lineControlerGroup.Count == 0) return;
            // The frame difference is turned into a horizontal render offset; moves change frame
            // only, never value.
            double moveOffset = Helper.Frame2RenderValue(this, newFrame - frame);
            Vector activeMoveOffset = new Vector(moveOffset, 0);
            Dictionary<Line, bool> lineDictionary = new Dictionary<Line, bool>();
            foreach (LineControler lineControler in lineControlerGroup)
            {
                if (lineControler.CanMove(activeMoveOffset))
                {
                    LineControler destLineControler = lineControler.Line.GetLineControlerByFrame(newFrame);
                    if (destLineControler != null && !lineControlerGroup.Contains(destLineControler))
                        RemoveLineControler(destLineControler);
                    lineDictionary[lineControler.Line] = true;
                    lineControler.Move(activeMoveOffset);
                    InvokeAfterLineControlerMoved(lineControler);
                }
            }

            foreach (Line line in lineDictionary.Keys)
            {
                Helper.UpdateSmoothLineAdjustPosition(line);
            }
        }
        /// <summary>
        /// Shifts the given controllers by a frame offset. After each move any other controller now
        /// on that frame of the same line, and not in the group, is removed. An empty group or zero
        /// offset does nothing.
        /// </summary>
        public void MoveLineControler(List<LineControler> lineControlerGroup, int frameOffset)
        {
            if (lineControlerGroup.Count == 0 || frameOffset == 0) return;
            double moveOffset = Helper.Frame2RenderValue(this, frameOffset);
            Vector activeMoveOffset = new Vector(moveOffset, 0);
            Dictionary<Line, bool> lineDictionary = new Dictionary<Line, bool>();
            foreach (LineControler lineControler in lineControlerGroup)
            {
                if (lineControler.CanMove(activeMoveOffset))
                {
                    lineDictionary[lineControler.Line] = true;
                    lineControler.Move(activeMoveOffset);
                    InvokeAfterLineControlerMoved(lineControler);
                    LineControler destLineControler = lineControler.Line.GetLineControlerByFrame(lineControler.Frame);
                    if (destLineControler != null && !lineControlerGroup.Contains(destLineControler))
                        RemoveLineControler(destLineControler);
                }
            }
            foreach (Line line in lineDictionary.Keys)
            {
                Helper.UpdateSmoothLineAdjustPosition(line);
            }
        }
        /// <summary>
        /// Collects the visible controllers on each listed frame and shifts them all together by
        /// the frame offset.
        /// </summary>
        public void MoveLineControler(List<int> frameGroup, int frameOffset)
        {
            List<LineControler> lineControlerGroup = new List<LineControler>();
            foreach (int frame in frameGroup)
            {
                List<LineControler> result = GetLineControlerByFrame(frame);
                if (result.Count > 0)
                    lineControlerGroup.AddRange(result);
            }
            MoveLineControler(lineControlerGroup, frameOffset);
        }
        /// <summary>
        /// Lines are collected before removal so their smooth handles can be updated afterwards.
        /// </summary>
        public void RemoveLineControlerByFrame(int frame)
        {
            Dictionary<Line, bool> lineDictionary = new Dictionary<Line, bool>();
            List<LineControler> lineControlerGroup = GetLineControlerByFrame(frame);
            lineControlerGroup.ForEach(a =>
                {
                    lineDictionary[a.Line] = true;
                });
            RemoveLineControler(lineControlerGroup);
            foreach (Line line in lineDictionary.Keys)
            {
                Helper.UpdateSmoothLineAdjustPosition(line);
            }
        }
        #endregion

        #region Activate
        private void ResetLastActivatedLineControler()
        {
            if (lastActivatedLineControler == null)
                return;
            lastActivatedLineControler.Activated = false;
            lastActivatedLineControler = null;
        }
        /// <summary>
        /// Hover highlight for one controller: the new one is activated before the old one is
        /// reset, and null only resets the old one.
        /// </summary>
        private void ActivateLineControler(LineControler lineControler)
        {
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
            lastActivatedLineControler = lineControler;
        }
        private void ActivateLineControler(Point mousePosition)
        {
            LineControler lineControler = GetLineControlerInPoint(mousePosition);
            ActivateLineControler(lineControler);
        }
        /// <summary>
        /// Returns the first controller hit by the point, searching lines in lineGroup order,
        /// visible or not.
        /// </summary>
        private LineControler GetLineControlerInPoint(Point p)
        {
            foreach (Line line in lineGroup)
            {
                LineControler lineControler = line.GetLineControler(p);
                if (lineControler != null)
                    return lineControler;
            }
            return null;
        }
        #endregion

        #region CurveAdjustor
        /// <summary>
        /// Only adjustors of selected controllers are hit-tested.
        /// </summary>
        private CurveAdjustor GetCurveAdjustorInPoint(Point p)
        {
            foreach (LineControler lineControler in selectedLineControlerGroup)
            {
                CurveAdjustor result = lineControler.GetCurveAdjustorInPoint(p);
                if (result != null)
                    return result;
            }
            return null;
        }
        private void ResetLastSelectedCurveAdjustor()
        {
            if (lastSelectedCurveAdjustor == null)
                return;
            lastSelectedCurveAdjustor.Selected = false;
            lastSelectedCurveAdjustor = null;
        }
        /// <summary>
        /// Keeps a single selected adjustor: the new one is flagged before the old one is reset.
        /// Returns whether the point hit one, and a miss clears it.
        /// </summary>
        private bool SelectCurveAdjustor(CurveAdjustor curveAdjustor)
        {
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
        /// <summary>
        /// The anchor is set to the mouse point whether or not an adjustor was hit.
        /// </summary>
        private bool SelectCurveAdjustor(Point mousePosition)
        {
            CurveAdjustor curveAdjustor = GetCurveAdjustorInPoint(mousePosition);
            bool result = SelectCurveAdjustor(curveAdjustor);
            UpdateLastSelectedPosition(mousePosition);
            return result;
        }
        private void CheckAndValidateCurveAdjustorMove(Point mousePosition)
        {
            if (lastSelectedCurveAdjustor == null) return;
            InvokeAfterCurveAdjustoMoved(lastSelectedCurveAdjustor);
        }
        /// <summary>
        /// After a controller drag, each affected line recomputes its curve adjustors and redraws
        /// its controllers and curve.
        /// </summary>
        private void CheckAndValidateCurveAdjustor()
        {
            List<Line> lines = new List<Line>();
            foreach (LineControler lineControler in selectedLineControlerGroup)
            {
                if (!lines.Contains(lineControler.Line))
                {
                    lines.Add(lineControler.Line);
                }
            }
            foreach (Line line in lines)
            {
                line.AdjustCurveAdjustor();
                line.RefreshLineControler();
                line.RefreshControl();
            }
        }
        /// <summary>
        /// Ctrl held passes false for alertOppositeAdjustor. A refused move sets canMoveElement
        /// false; either way the anchor moves to the mouse.
        /// </summary>
        private void MoveSelectedCurveAdjustor(Point mousePosition)
        {
            Vector moveOffset = mousePosition - lastSelectedPosition;
            bool alertOppositeAdjustor = !(Keyboard.Modifiers == ModifierKeys.Control);
            if (!lastSelectedCurveAdjustor.Move(moveOffset, alertOppositeAdjustor))
            {
                canMoveElement = false;
            }
            UpdateLastSelectedPosition(mousePosition);
        }
        private void ResetLastActivatedCurveAdjustor()
        {
            if (lastActivatedCurveAdjustor == null)
                return;
            lastActivatedCurveAdjustor.Activated = false;
            lastActivatedCurveAdjustor = null;
        }
        /// <summary>
        /// Hover highlight for one adjustor; same hand-over as ActivateLineControler.
        /// </summary>
        private void ActivateCurveAdjustor(CurveAdjustor curveAdjustor)
        {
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
            CurveAdjustor curveAdjustor = GetCurveAdjustorInPoint(mousePosition);
            ActivateCurveAdjustor(curveAdjustor);
        }
        #endregion

        #region MarkRegion
        /// <summary>
        /// A reversed range is ignored when both ends are given; a null end is stored as given. The
        /// background is redrawn to show the mark.
        /// </summary>
        public void MarkRegion(int? beginFrame, int? endFrame)
        {
            if (beginFrame.HasValue && endFrame.HasValue)
            {
                if (beginFrame > endFrame) return;
            }
            MarkRegionBeginFrame = beginFrame;
            MarkRegionEndFrame = endFrame;
            EnableMarkRegion = true;
            this.RefreshBackground();
        }
        public void UnmarkRegion()
        {
            EnableMarkRegion = false;
            this.RefreshBackground();
        }
        #endregion

        #region MouseEventHandler

        /// <summary>
        /// Hit-test priority is adjustor, then controller, then cursor line; thanks to
        /// short-circuit evaluation, a hit stops the later tests. Dragging is then allowed whatever
        /// was hit.
        /// </summary>
        private void SelectElement(Point mousePosition)
        {
            bool select = (SelectCurveAdjustor(mousePosition) || SelectLineControler(mousePosition)) || SelectTimeShaftLine(mousePosition);
            canMoveElement = true;
        }
        private void CheckAndValidateMove(Point mousePosition)
        {
            CheckAndValidateCurveAdjustorMove(mousePosition);
            CheckAndValidateLineControlerMove();
        }
        /// <summary>
        /// Returns false only when dragging is allowed but nothing is selected, which tells the
        /// caller to draw the rubber band instead.
        /// </summary>
        private bool MoveSelectedElement(Point mousePosition)
        {
            if (!canMoveElement) return true;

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

            if (currentTimeShaftLine.Selected)
            {
                MoveTimeShaftLine(mousePosition);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Runs the region selection only when nothing is selected and the rubber band is showing,
        /// then hides the band.
        /// </summary>
        private void AutoSelectGraphElementInRegion()
        {
            if (selectedLineControlerGroup.Count != 0) return;
            if (multiSelectMark.Visibility != System.Windows.Visibility.Visible) return;

            SelectLineControlerInRegion();
            HideMultiSelectMark();
        }
        /// <summary>
        /// Controllers take hover priority; adjustors are tested only when no controller is under
        /// the mouse.
        /// </summary>
        private void ActivateGraphElement(Point mousePosition)
        {
            ActivateLineControler(mousePosition);
            if (lastActivatedLineControler == null)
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
        /// <summary>
        /// Left drag does something only in AdjustControler mode: move what was picked, else
        /// stretch the rubber band from the anchor.
        /// </summary>
        public void LeftMouseMove(Point mousePosition)
        {
            switch (currentOperateMode)
            {
                case OperateMode.AddControler:
                    break;
                case OperateMode.AdjustControler:
                    if (!MoveSelectedElement(mousePosition))
                    {
                        AdjustMultiSelectMark(mousePosition);
                    }
                    break;
            }
        }
        public void MiddleMouseMove(Point mousePosition)
        {
            ScrollAndResizeCanvas(mousePosition);
        }

        /// <summary>
        /// Ends a left drag: with no selection the rubber band selects, then the move is committed,
        /// the cursor reset and the adjust line hidden.
        /// </summary>
        public void LeftMouseUp(Point mousePosition)
        {
            switch (currentOperateMode)
            {
                case OperateMode.AddControler:
                    break;
                case OperateMode.AdjustControler:
                    if (selectedLineControlerGroup.Count == 0)
                    {
                        SelectLineControlerInRegion();
                        HideMultiSelectMark();
                    }
                    CheckAndValidateMove(mousePosition);
                    UpdateCursor();
                    UpdateCanvasAdjustLineVisible(false);
                   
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
        /// <summary>
        /// Ctrl zooms horizontally only, Shift vertically only, otherwise both axes; a positive
        /// wheel offset raises the scale. The wheel is always reported as handled.
        /// </summary>
        public bool MouseWheel(int wheelOffset)
        {
            ZoomType zoomType = ZoomType.Both;
            if (Helper.CheckControlKeyPressed())
            {
                zoomType = ZoomType.Horizonal; 
            }
            else if (Helper.CheckShiftKeyPressed())
            {
                zoomType = ZoomType.Vertical;
            }
            if (wheelOffset > 0)
            {
                ZoomOutCanvas(zoomType) ;
            }
            else
            {
                ZoomInCanvas(zoomType);
            }
            return true;
        }
        /// <summary>
        /// Clears the time shaft's key-frame selection on each left press. Add mode adds a
        /// controller; adjust mode picks an element, and Shift copies the selection so the drag
        /// moves the copies.
        /// </summary>
        internal void LeftMouseDown(Point mousePosition)
        {
            currentTimeShaftControl.ClearSelectedKeyFrameElementGroup();
            switch (currentOperateMode)
            {
                case OperateMode.AddControler:
                    AddLineControler(mousePosition);
                    break;
                case OperateMode.AdjustControler:
                    SelectElement(mousePosition);
                    if (Helper.CheckShiftKeyPressed())
                    {
                        this.CopyLineControler();
                        movingCopyElement = true;
                    }
                    else
                    {
                        movingCopyElement = false;
                    }
                    
                    break;
            }

        }
        /// <summary>
        /// Opens the context menu wherever the click lands; the mouse point is not used.
        /// </summary>
        internal void RightMouseDown(Point mousePosition)
        {
            CheckAndOpenLineControlerContextMenu();
        }
        /// <summary>
        /// Starts a middle-button scroll by setting the scroll cursor and anchoring at the press
        /// point.
        /// </summary>
        internal void MiddleMouseDown(Point mousePosition)
        {
            UpdateCursor(GraphSetting.ScrollCanvasCursor);
            this.UpdateLastSelectedPosition(mousePosition);
        }
        /// <summary>
        /// Leaving the canvas in adjust mode ends the drag, commits any move and completes a
        /// pending rubber-band selection.
        /// </summary>
        internal void MouseLeave(Point mousePosition)
        {
            switch (currentOperateMode)
            {
                case OperateMode.AddControler:
                    break;
                case OperateMode.AdjustControler:
                    canMoveElement = false;
                    CheckAndValidateLineControlerMove();
                    AutoSelectGraphElementInRegion();
                    break;
            }
        }
        /// <summary>
        /// Hover highlighting only runs in AdjustControler mode.
        /// </summary>
        internal void MouseMove(Point mousePosition)
        {
            if (currentOperateMode == OperateMode.AdjustControler)
                ActivateGraphElement(mousePosition);
        }
        /// <summary>
        /// Focus, zero position and cursor are set once the canvas is loaded and sized.
        /// </summary>
        internal void Loaded()
        {
            curveEditCanvas.Focus();
            UpdateZeroValuePosition();
            UpdateCursor();
        }
        /// <summary>
        /// Redraws everything tied to render positions after a scroll, realigns the ruler, then
        /// raises the scroll event.
        /// </summary>
        internal void ScrollChanged(System.Windows.Controls.ScrollChangedEventArgs e)
        {
            RefreshBackground();
            RefreshLine();
            UpdateTimeShaftControl();
            currentTimeShaftLine.RefreshControl();
            InvokeScrollChanged(e);
        }
        #endregion

        #region InvokeEvent

        /// <summary>
        /// Each controller event below also raises the general controller-changed event on the
        /// owning control, after the specific one.
        /// </summary>
        internal void InvokeOnLineControlerMove(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeOnLineControlerMove(lineControler);
            this.InvokeAfterLineControlerChanged(lineControler);
        }
        internal void InvokeAfterLineControlerMoved(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerMoved(lineControler);
            this.InvokeAfterLineControlerChanged(lineControler);
        }
        internal void InvokeAfterLineControlerAdded(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerAdded(lineControler);
            this.InvokeAfterLineControlerChanged(lineControler);
        }
        /// <summary>
        /// One removed event for the whole group, then a changed event for each controller.
        /// </summary>
        internal void InvokeAfterLineControlerRemoved(List<LineControler> lineControlerGroup)
        {
            this.curveDataEditControl.InvokeAfterLineControlerRemoved(lineControlerGroup);
            lineControlerGroup.ForEach(a =>
                {
                    this.InvokeAfterLineControlerChanged(a);
                });
        }
        internal void InvokeAfterLineControlerCopied(List<LineControler> lineControlerGroup)
        {
            this.curveDataEditControl.InvokeAfterLineControlerCopied(lineControlerGroup);
            lineControlerGroup.ForEach(a =>
                {
                    this.InvokeAfterLineControlerChanged(a);
                });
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
            this.curveDataEditControl.InvokeAfterCurveAdjustorMoved(curveAdjustor);
        }
        internal void InvokeAfterLineControlerSelected(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerSelected(lineControler);
            this.InvokeAfterLineControlerChanged(lineControler);
        }
        internal void InvokeAfterLineControlerLineTypeChanged(LineControler lineControler)
        {
            this.curveDataEditControl.InvokeAfterLineControlerLineTypeChanged(lineControler);
            this.InvokeAfterLineControlerChanged(lineControler);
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
        internal void InvokeDefaultLineTypeChanged()
        {
            this.curveDataEditControl.InvokeDefaultLineTypeChanged();
        }
        #endregion

        #region Control
        /// <summary>
        /// None and AdjustControler switch to AddControler, and AddControler switches to
        /// AdjustControler.
        /// </summary>
        internal void SwitchOperateMode()
        {
            switch (currentOperateMode)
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
            }
        }
        #endregion

        #region MultiSelectMark
        private void HideMultiSelectMark()
        {
            multiSelectMark.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// The band spans from the drag anchor to the current mouse point and is shown on each
        /// move.
        /// </summary>
        private void AdjustMultiSelectMark(Point mousePosition)
        {
            this.multiSelectMark.Adjust(lastSelectedPosition, mousePosition);		
            multiSelectMark.Visibility = System.Windows.Visibility.Visible;
        }
        #endregion

        #region CanvasAdjustLineControl
        /// <summary>
        /// 更新画布调整线条的可见性，这个线条是在非游戏坐标系上
        /// </summary>
        public void UpdateCanvasAdjustLineVisible(bool visible)
        {
            canvasAdjustLineControl.Visibility = visible?Visibility.Visible: System.Windows.Visibility.Hidden;
        }
        #endregion

        #region LastSelectedPosition
        /// <summary>
        /// Sets the drag anchor directly, as on a hit or a middle press.
        /// </summary>
        internal void UpdateLastSelectedPosition(Point p)
        {
            lastSelectedPosition = p;
        }
        /// <summary>
        /// Moves the anchor by an applied offset, keeping any formatted-away remainder for the next
        /// step.
        /// </summary>
        internal void UpdateLastSelectedPosition(Vector moveOffset)
        {
            lastSelectedPosition += moveOffset;
        }
        #endregion
    }
}

// Members of GraphManager.2.cs that this file did not hold; GraphManager.2.cs itself repeats this class and stays out of the build.
namespace CurveDataEditControlLib.Managers
{
    public partial class GraphManager
    {
        /// <summary>
        /// Redraws only the background layers and the cursor line; lines are not redrawn.
        /// </summary>
        public void Refresh()
        {
            RefreshBackground();            
        }

    }

}
