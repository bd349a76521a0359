/*
 * Lazily builds and caches the pens, brushes, cursors, typeface, culture and layout constants used
 * by the curve editing controls. Most reference-type values sit in static fields that stay null
 * until their property getter first runs, after which every caller gets the same instance; several
 * pens and brushes are frozen when created. Numeric sizes, offsets and scale limits are plain
 * static fields exposed through read-only properties. Line colours come from one indexed brush
 * list, and matching solid and dashed pen lists are built from it. The scroll-bar style dictionary
 * is loaded from packaged XAML on first use, and its brush entries can be replaced at run time.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Globalization;
using CurveDataEditControlLib.Properties;
using Icon = System.Drawing.Icon;

namespace CurveDataEditControlLib.Utils
{
    internal static class GraphSetting
    {
        #region 样式定义区域
        /// <summary>
        /// 虚拟画布控件区域
        /// </summary>
        static Pen canvasGridPen;
        /// <summary>
        /// The fields from here to the cursors are caches: each starts null and is filled on first
        /// access by its property getter or an Init or Update method, so later reads return that
        /// same shared object; the time shaft background brush is also rebuilt whenever its colour
        /// is set.
        /// </summary>
        static Brush canvasBackgroundBrush;
        static Brush markRegionBackgroundBrush;
        static List<Brush> lineBrushGroup;
        static List<Pen> lineBorderPenGroup;
        static List<Pen> lineDashBorderPenGroup;
        static Pen lineControlerBorderNormalPen;
        static Pen lineControlerBorderActivatedPen;
        static Pen lineControlerBorderSelectedPen;
        static Pen lineControlerAdjustLinePen;
        static Brush lineControlerBackgroundNormalBrush;
        static Brush lineControlerBackgroundActivatedBrush;
        static Brush lineControlerBackgroundSelectedBrush;
        static Brush curveAdjustorBackgroundNormalBrush;
        static Brush curveAdjustorBackgroundActivatedBrush;
        static Brush curveAdjustorBackgroundSelectedBrush;
        static Pen curveAdjustorConnectLineBorderPen;
        static Pen gridMarkPen;
        static Pen gridMarkBorderPen;
        static Brush gridMarkBackgroundBrush;
        static Pen timeShaftControlRegionSelectionBorderPen;
        static Brush timeShaftControlRegionSelectionBrush;
        static Brush timeShaftControlBackgroundBrush;
        static Pen timeShaftCursorBorderPen;
        static Brush timeShaftCursorBackgroundBrush;
        static Pen timeShaftLineBorderPen;
        static Pen keyFrameBorderPen;
        static Brush keyFrameBackgroundNormalBrush;
        static Brush keyFrameBackgroundSelectedBrush;
        static Pen multiSelectMarkBorderPen;
        static Brush multiSelectMarkBackgroundBrush;
        static CultureInfo currentCultureInfo;
        static Typeface textTypeface;
        static Brush textBrush;
        static Brush backgroundBrush;
        static Brush controlBackgroundBrush;
        static Brush borderNormalBrush;
        static Brush borderActivatedBrush;
        static Brush borderSelectedBrush;
        static Brush foregroundBrush;
        static Brush heighlightForegroundBrush;
        static Pen foregroundBorderPen;
        static ResourceDictionary scrollViewerResourceDictionary;
        static Cursor zoomCanvasCursor;
        static Cursor scrollCanvasCursor;
        static Cursor addLineControlerCursor;
        static Cursor selectLineControlerCursor;
        #endregion

        #region 虚拟画布样式定义
        /// <summary>
        /// Every read goes through InitScrollViewerResourceDictionary, so the first read loads the
        /// XAML and later reads return the same dictionary, including any entries swapped in by
        /// UpdateScrollBarStyle.
        /// </summary>
        public static ResourceDictionary ScrollViewerResourceDictionary
        {
            get
            {
                InitScrollViewerResourceDictionary();
                return scrollViewerResourceDictionary;
            }
        }

        /// <summary>
        /// Thickness for CanvasGridPen, read only when that pen is first built.
        /// </summary>
        static double canvasGridWidth = 1;//画布网格线宽
        /// <summary>
        /// Returns a copy of the Vector struct declared further down; static field initializers
        /// finish before any property can be read, so the value here is already (2, -2).
        /// </summary>
        public static Vector GridYTextOffset { get { return gridYTextOffset; } }


        static double canvasZoomScaleOffset = 0.05;
        /// <summary>
        /// A Vector struct, so callers reading AddCursorPositionOffset get a copy and cannot change
        /// the stored (0, -4) offset.
        /// </summary>
        static Vector addCursorPositionOffset = new Vector(0, -4);
        /// <summary>
        /// CanvasGridSize (50×40) and CanvasMinGridSize (40×25) are exposed as they are; the
        /// minimum is smaller in both dimensions.
        /// </summary>
        static Size canvasGridSize = new Size(50, 40);
        static Size canvasMinGridSize = new Size(40, 25);
        /// <summary>
        /// The X and Y scale limits share the same 0.5 to 2 range; nothing in this class checks
        /// that a minimum stays below its maximum, so edits must keep each pair in order.
        /// </summary>
        static double canvasXMinScale = 0.5;
        static double canvasXMaxScale = 2;
        static double canvasYMinScale = 0.5;
        static double canvasYMaxScale = 2;
        static double xValueScaleOffset = 5;
        static double yValueScaleOffset = 5;
        static double canvasScrollOffset = 50;
        static double canvasResizeOffset = 100;
        static double canvasMarkRegionOpacity = 0.8;
        /// <summary>
        /// lineWidth is the thickness of every pen in both line pen groups. lineDashWidth fills
        /// both the dash entry and the gap entry of the dash pattern. WPF dash lengths scale with
        /// pen thickness, so 5 at a thickness of 1 gives 5-unit dashes and 5-unit gaps.
        /// </summary>
        static double lineWidth = 1;
        static double lineDashWidth = 5;
        static double minRenderLineDistance = 10;
        static double lineSmoothOffsetRate = 0.3;
        static double lineControlerBorderWidth = 1;
        static double lineControlerAdjustLineWidth = 1;
        static Size lineControlerSize = new Size(5, 5);
        static Size lineControlerAdjustSize = new Size(9, 9);
        static double curveAdjustorBorderWidth = 1;
        static double curveAdjustorSpan = 50;
        static Size curveAdjustorSize = new Size(5, 5);
        /// <summary>
        /// Backs CurveAdjustorAdjustSize; at 7×7 it is larger than the 5×5 curveAdjustorSize, just
        /// as lineControlerAdjustSize (9×9) is larger than lineControlerSize (5×5).
        /// </summary>
        static Size curveAdjustorAdjsutSize = new Size(7, 7);
        static double curveAdjustorConnectLineBorderWidth = 1;
        static double gridMarkTextSpan = 5;
        static double gridMarkBorderWidth = 1;
        static double gridMarkWidth = 1;
        static double gridYValueIncreasement = 50;
        static double gridXValueIncreasement = 5;
        /// <summary>
        /// The grid X mark count and the time shaft mini-section count below are separate fields
        /// that both hold 5, so changing one does not change the other.
        /// </summary>
        static int gridXMarkMiniSectionCount = 5;
        static double frameWidth = 10;
        static Vector gridYTextOffset = new Vector(2, -2);
        #endregion

        #region 虚拟轴控件样式定义
        static int timeShaftMiniSectionPerSection = 5;
        static double timeShaftControlHeight = 25;
        static double timeShaftValueMarkHeight = 10;
        static double timeShaftValueMiniMarkHeight = 8;
        static double timeShaftControlRegionSelectionBorderWidth = 1;
        /// <summary>
        /// This initializer runs during type initialization, so an exception from Helper.GetColor
        /// here would surface as a TypeInitializationException on the first use of any GraphSetting
        /// member. The TimeShaftControlBackColor setter replaces the value.
        /// </summary>
        static Color timeShaftControlBackColor = Helper.GetColor(55);
        static double timeShaftCursorBorderWidth = 1;
        static double timeShaftTextSpan = 1;
        static double timeShaftCursorOpacity = 0.5;
        static Size timeShaftCursorSize = new Size(8, 12);
        static double timeShaftLineBorderWidth = 1;
        static Size keyFrameSize = new Size(8, 8);
        static double keyFrameBorderWidth = 1;
        static double keyFrameOpacity = 0.5;
        static double multiSelectMarkBorderWidth = 1;
        static double multiSelectMarkOpacity = 0.5;
        static double textSize = 10;
        /// <summary>
        /// Zero-valued structs returned by value through the Empty properties, so each caller
        /// receives an independent copy.
        /// </summary>
        static Point emptyPoint = new Point(0, 0);
        static Size emptySize = new Size(0, 0);
        static Rect emptyRect = new Rect(0, 0, 0, 0);
        static double foregroundBorderWidth = 1;
        /// <summary>
        /// Built once from gray at timeShaftControlRegionSelectionBorderWidth and then frozen.
        /// Freeze makes the shared pen immutable, so a caller that tries to alter it gets an
        /// InvalidOperationException instead of restyling every control that uses it.
        /// </summary>
        public static Pen TimeShaftControlRegionSelectionBorderPen
        {
            get
            {
                if (timeShaftControlRegionSelectionBorderPen == null)
                {
                    timeShaftControlRegionSelectionBorderPen = new Pen(Brushes.Gray, timeShaftControlRegionSelectionBorderWidth);
                    timeShaftControlRegionSelectionBorderPen.Freeze();
                }

                return timeShaftControlRegionSelectionBorderPen;
            }
        }
        /// <summary>
        /// Caches the built-in Brushes.Gray instance, which WPF already provides frozen, so no
        /// Freeze call is needed.
        /// </summary>
        public static Brush TimeShaftControlRegionSelectionBrush
        {
            get
            {
                if (timeShaftControlRegionSelectionBrush == null)
                {
                    timeShaftControlRegionSelectionBrush = Brushes.Gray;
                }

                return timeShaftControlRegionSelectionBrush;
            }
        }

        /// <summary>
        /// Setting the colour rebuilds the background brush at once, so later reads of
        /// TimeShaftControlBackgroundBrush return a new frozen brush. Brushes a caller fetched
        /// before the change keep the old colour, because a frozen brush cannot be updated.
        /// </summary>
        public static Color TimeShaftControlBackColor
        {
            get { return timeShaftControlBackColor; }
            set
            {
                timeShaftControlBackColor = value;
                UpdateTimeShaftControlBackgroundBrush();
            }
        }
        /// <summary>
        /// On first read the brush is created from the current colour; if the setter ran earlier,
        /// the field is already filled and is returned directly.
        /// </summary>
        public static Brush TimeShaftControlBackgroundBrush
        {
            get
            {
                if (timeShaftControlBackgroundBrush == null)
                {
                    UpdateTimeShaftControlBackgroundBrush();
                }
                return timeShaftControlBackgroundBrush;
            }
        }

        public static double CanvasResizeOffset
        {
            get
            {
                return canvasResizeOffset;
            }
        }

        public static double CanvasScrollOffset
        {
            get
            {
                return canvasScrollOffset;
            }
        }

        public static Size KeyFrameSize
        {
            get
            {
                return keyFrameSize;
            }
        }

        /// <summary>
        /// Black pen at keyFrameBorderWidth 1, frozen after creation like the other time shaft
        /// pens.
        /// </summary>
        public static Pen KeyFrameBorderPen
        {
            get
            {
                if (keyFrameBorderPen == null)
                {
                    keyFrameBorderPen = new Pen(Brushes.Black, keyFrameBorderWidth);
                    keyFrameBorderPen.Freeze();
                }
                return keyFrameBorderPen;
            }
        }

        /// <summary>
        /// Opacity is set before Freeze because a frozen brush rejects changes; with
        /// keyFrameOpacity 0.5 the white fill draws half transparent.
        /// </summary>
        public static Brush KeyFrameBackgroundSelectedBrush
        {
            get
            {
                if (keyFrameBackgroundSelectedBrush == null)
                {
                    var brush = new SolidColorBrush(Colors.White);
                    brush.Opacity = keyFrameOpacity;
                    brush.Freeze();
                    keyFrameBackgroundSelectedBrush = brush;
                }

                return keyFrameBackgroundSelectedBrush;
            }
        }

        /// <summary>
        /// Same steps as the selected brush but red, sharing the same keyFrameOpacity.
        /// </summary>
        public static Brush KeyFrameBackgroundNormalBrush
        {
            get
            {
                if (keyFrameBackgroundNormalBrush == null)
                {
                    var brush = new SolidColorBrush(Colors.Red);
                    brush.Opacity = keyFrameOpacity;
                    brush.Freeze();
                    keyFrameBackgroundNormalBrush = brush;
                }

                return keyFrameBackgroundNormalBrush;
            }
        }

        /// <summary>
        /// Takes ForegroundBrush, creating it first if needed, so the pen's colour is whatever that
        /// brush held when the pen was first built.
        /// </summary>
        public static Pen ForegroundBorderPen
        {
            get
            {
                if (foregroundBorderPen == null)
                {
                    foregroundBorderPen = new Pen(ForegroundBrush, foregroundBorderWidth);
                    foregroundBorderPen.Freeze();
                }

                return foregroundBorderPen;
            }
        }

        #endregion

        #region 网格及画布
        public static int TimeShaftMiniSectionPerSection
        {
            get { return timeShaftMiniSectionPerSection; }
        }



        public static double TimeShaftValueMiniMarkHeight
        {
            get { return timeShaftValueMiniMarkHeight; }
        }

        public static double TimeShaftValueMarkHeight
        {
            get { return timeShaftValueMarkHeight; }
        }

        public static double TimeShaftTextSpan
        {
            get { return timeShaftTextSpan; }
        }       

        public static double TimeShaftControlHeight
        {
            get { return timeShaftControlHeight; }
        }

        public static Rect EmptyRect
        {
            get
            {
                return emptyRect;
            }
        }

        public static Size EmptySize
        {
            get
            {
                return emptySize;
            }
        }

        public static Point EmptyPoint
        {
            get
            {
                return emptyPoint;
            }
        }

        /// <summary>
        /// Caches the result of Helper.GetBrush called with the same argument that
        /// BorderSelectedBrush uses; the two getters make separate calls, and each field keeps its
        /// own result.
        /// </summary>
        public static Brush ForegroundBrush
        {
            get
            {
                if (foregroundBrush == null)
                {
                    foregroundBrush = Helper.GetBrush(233);
                }

                return foregroundBrush;
            }
        }
        public static Brush HeighLightForegroundBrush
        {
            get
            {
                if (heighlightForegroundBrush == null)
                {
                    heighlightForegroundBrush = Brushes.White;
                }

                return heighlightForegroundBrush;
            }
        }
        /// <summary>
        /// The normal, activated and selected border brushes each cache one Helper.GetBrush call
        /// with its own argument.
        /// </summary>
        public static Brush BorderNormalBrush
        {
            get
            {
                if (borderNormalBrush == null)
                {
                    borderNormalBrush = Helper.GetBrush(154);
                }

                return borderNormalBrush;
            }
        }
        public static Brush BorderActivatedBrush
        {
            get
            {
                if (borderActivatedBrush == null)
                {
                    borderActivatedBrush = Helper.GetBrush(211);
                }

                return borderActivatedBrush;
            }
        }
        public static Brush BorderSelectedBrush
        {
            get
            {
                if (borderSelectedBrush == null)
                {
                    borderSelectedBrush = Helper.GetBrush(233);
                }

                return borderSelectedBrush;
            }
        }

        public static Brush BackgroundBrush
        {
            get
            {
                if (backgroundBrush == null)
                {
                    backgroundBrush = Helper.GetBrush(60);
                }

                return backgroundBrush;
            }
        }

        /// <summary>
        /// Uses the same argument as the default timeShaftControlBackColor, but it is cached
        /// independently and does not follow later changes made through TimeShaftControlBackColor.
        /// </summary>
        public static Brush ControlBackgroundBrush
        {
            get
            {
                if (controlBackgroundBrush == null)
                {
                    controlBackgroundBrush = Helper.GetBrush(55);
                }

                return controlBackgroundBrush;
            }
        }

        public static Size TimeShaftCursorSize
        {
            get
            {
                return timeShaftCursorSize;
            }
        }

        /// <summary>
        /// Black pen at timeShaftCursorBorderWidth, frozen on creation.
        /// </summary>
        public static Pen TimeShaftCursorBorderPen
        {
            get
            {
                if (timeShaftCursorBorderPen == null)
                {
                    timeShaftCursorBorderPen = new Pen(Brushes.Black, timeShaftCursorBorderWidth);
                    timeShaftCursorBorderPen.Freeze();
                }

                return timeShaftCursorBorderPen;
            }
        }

        /// <summary>
        /// Blue fill at timeShaftCursorOpacity 0.5; the opacity is applied before freezing for the
        /// same reason as the key frame brushes.
        /// </summary>
        public static Brush TimeShaftCursorBackgroundBrush
        {
            get
            {
                if (timeShaftCursorBackgroundBrush == null)
                {
                    var brush = new SolidColorBrush(Colors.Blue);
                    brush.Opacity = timeShaftCursorOpacity;
                    brush.Freeze();
                    timeShaftCursorBackgroundBrush = brush;
                }

                return timeShaftCursorBackgroundBrush;
            }
        }
        /// <summary>
        /// Red pen at timeShaftLineBorderWidth, frozen on creation.
        /// </summary>
        public static Pen TimeShaftLineBorderPen
        {
            get
            {
                if (timeShaftLineBorderPen == null)
                {
                    timeShaftLineBorderPen = new Pen(Brushes.Red, timeShaftLineBorderWidth);
                    timeShaftLineBorderPen.Freeze();
                }

                return timeShaftLineBorderPen;
            }
        }

        public static double LineSmoothOffsetRate
        {
            get
            {
                return lineSmoothOffsetRate;
            }
        }

        public static double CanvasXMinScale
        {
            get
            {
                return canvasXMinScale;
            }
        }

        public static double CanvasXMaxScale
        {
            get
            {
                return canvasXMaxScale;
            }
        }

        public static double CanvasYMinScale
        {
            get
            {
                return canvasYMinScale;
            }
        }

        public static double CanvasYMaxScale
        {
            get
            {
                return canvasYMaxScale;
            }
        }

        public static double MinRenderLineDistance
        {
            get
            {
                return minRenderLineDistance;
            }
        }

        public static Size CanvasMinGridSize
        {
            get
            {
                return canvasMinGridSize;
            }
        }

        public static double XValueScaleOffset
        {
            get
            {
                return xValueScaleOffset;
            }
        }

        public static double YValueScaleOffset
        {
            get
            {
                return yValueScaleOffset;
            }
        }

        public static Vector AddCursorPositionOffset
        {
            get
            {
                return addCursorPositionOffset;
            }
        }

        /// <summary>
        /// Cached yellow pen at lineControlerAdjustLineWidth; every caller gets the same instance.
        /// </summary>
        public static Pen LineControlerAdjustLinePen
        {
            get
            {
                if (lineControlerAdjustLinePen == null)
                {
                    lineControlerAdjustLinePen = new Pen(Brushes.Yellow, lineControlerAdjustLineWidth);
                }
                return lineControlerAdjustLinePen;
            }
        }

        public static double FrameWidth
        {
            get
            {
                return frameWidth;
            }
        }

        /// <summary>
        /// Returns curveAdjustorAdjsutSize.
        /// </summary>
        public static Size CurveAdjustorAdjustSize
        {
            get
            {
                return curveAdjustorAdjsutSize;
            }
        }

        public static Size LineControlerAdjustSize
        {
            get
            {
                return lineControlerAdjustSize;
            }
        }

        /// <summary>
        /// On first read this builds a 32×32 Icon from the cursorSelect resource and passes it to
        /// Helper.GetCursor; the resulting Cursor is cached, so the conversion runs once. The move,
        /// add and zoom cursors below follow the same steps with their own resources.
        /// </summary>
        public static Cursor SelectLineControlerCursor
        {
            get
            {
                if (selectLineControlerCursor == null)
                {
                    var icon = new Icon(Resources.cursorSelect, 32, 32);
                    selectLineControlerCursor = Helper.GetCursor(icon);
                }

                return selectLineControlerCursor;
            }
        }

        public static Cursor ScrollCanvasCursor
        {
            get
            {
                if (scrollCanvasCursor == null)
                {
                    var icon = new Icon(Resources.cursorMove, 32, 32);
                    scrollCanvasCursor = Helper.GetCursor(icon);
                }

                return scrollCanvasCursor;
            }
        }

        public static Cursor AddLineControlerCursor
        {
            get
            {
                if (addLineControlerCursor == null)
                {
                    var icon = new Icon(Resources.cursorAdd, 32, 32);
                    addLineControlerCursor = Helper.GetCursor(icon);
                }

                return addLineControlerCursor;
            }
        }

        public static Cursor ZoomCanvasCursor
        {
            get
            {
                if (zoomCanvasCursor == null)
                {
                    Icon icon = new Icon(Resources.cursorZoom, 32, 32);
                    zoomCanvasCursor = Helper.GetCursor(icon);
                }

                return zoomCanvasCursor;
            }
        }

        public static double CanvasZoomScaleOffset
        {
            get
            {
                return canvasZoomScaleOffset;
            }
        }

        #endregion

        #region 值轴信息
        
        /// <summary>
        /// Royal blue pen using the predefined DashStyles.Dash pattern, whose dash lengths scale
        /// with the pen thickness of curveAdjustorConnectLineBorderWidth.
        /// </summary>
        public static Pen CurveAdjustorConnectLineBorderPen
        {
            get
            {
                if (curveAdjustorConnectLineBorderPen == null)
                {
                    curveAdjustorConnectLineBorderPen = new Pen(Brushes.RoyalBlue, curveAdjustorConnectLineBorderWidth);
                    curveAdjustorConnectLineBorderPen.DashStyle = DashStyles.Dash;
                }
                return curveAdjustorConnectLineBorderPen;
            }
        }

        public static double CurveAdjustorSpan
        {
            get
            {
                return curveAdjustorSpan;
            }
        }

        /// <summary>
        /// The selected, activated and normal adjustor fills are red, orange and royal blue; each
        /// is a built-in Brushes instance cached in its field.
        /// </summary>
        public static Brush CurveAdjustorBackgroundSelectedBrush
        {
            get
            {
                if (curveAdjustorBackgroundSelectedBrush == null)
                {
                    curveAdjustorBackgroundSelectedBrush = Brushes.Red;
                }

                
                
                return curveAdjustorBackgroundSelectedBrush;
            }
        }
        public static Brush CurveAdjustorBackgroundActivatedBrush
        {
            get
            {
                if (curveAdjustorBackgroundActivatedBrush == null)
                {
                    curveAdjustorBackgroundActivatedBrush = Brushes.Orange;
                }

                return curveAdjustorBackgroundActivatedBrush;
            }
        }
        public static Brush CurveAdjustorBackgroundNormalBrush
        {
            get
            {
                if (curveAdjustorBackgroundNormalBrush == null)
                {
                    curveAdjustorBackgroundNormalBrush = Brushes.RoyalBlue;
                }

                return curveAdjustorBackgroundNormalBrush;
            }
        }
        /// <summary>
        /// The selected, activated and normal adjustor border pens all return null and store
        /// nothing. A null pen passed to a DrawingContext drawing method draws no outline.
        /// </summary>
        public static Pen CurveAdjustorBorderSelectedPen
        {
            get
            {
                return null;
            }
        }
        public static Pen CurveAdjustorBorderActivatedPen
        {
            get
            {
                return null;
            }
        }
        public static Pen CurveAdjustorBorderNormalPen
        {
            get
            {
                return null;
            }
        }
        public static Size CurveAdjustorSize
        {
            get
            {
                return curveAdjustorSize;
            }
        }
        
        public static double CurveAdjustorBorderWidth
        {
            get
            {
                return curveAdjustorBorderWidth;
            }
        }

        public static double LineDashWidth
        {
            get
            {
                return lineDashWidth;
            }
        }

        public static double LineWidth
        {
            get
            {
                return lineWidth;
            }
        }

        #endregion

        #region 多选菜单
        /// <summary>
        /// Royal blue at multiSelectMarkOpacity 0.5, set through an object initializer when the
        /// brush is first created, then cached.
        /// </summary>
        public static Brush MultiSelectMarkBackgroundBrush
        {
            get
            {
                if(multiSelectMarkBackgroundBrush == null)
                {
                    multiSelectMarkBackgroundBrush = new SolidColorBrush(Colors.RoyalBlue) { Opacity = multiSelectMarkOpacity };
                }
                return multiSelectMarkBackgroundBrush;
            }
        }
        /// <summary>
        /// Royal blue pen at multiSelectMarkBorderWidth, cached on first read and shared by every
        /// caller.
        /// </summary>
        public static Pen MultiSelectMarkBorderPen
        {
            get
            {
                if (multiSelectMarkBorderPen == null)
                {
                    multiSelectMarkBorderPen = new Pen(Brushes.RoyalBlue,multiSelectMarkBorderWidth);
                }

                return multiSelectMarkBorderPen;
            }
        }
        #endregion

        #region 中间的网格线
        /// <summary>
        /// GridMarkPen and GridMarkBorderPen are separate cached gray pens, each with its own width
        /// field (both 1).
        /// </summary>
        public static Pen GridMarkPen
        {
            get
            {
                if (gridMarkPen == null)
                {
                    gridMarkPen = new Pen(Brushes.Gray, gridMarkWidth);
                }

                return gridMarkPen;
            }
        }

        public static int GridXMarkMiniSectionCount
        {
            get
            {
                return gridXMarkMiniSectionCount;
            }
        }

        public static Pen GridMarkBorderPen
        {
            get
            {
                if (gridMarkBorderPen == null)
                {
                    gridMarkBorderPen = new Pen(Brushes.Gray, gridMarkBorderWidth);
                }

                return gridMarkBorderPen;
            }
        }

        /// <summary>
        /// Caches the built-in black brush, the same colour CanvasBackgroundBrush uses, but in a
        /// separate field.
        /// </summary>
        public static Brush GridMarkBackgroundBrush
        {
            get
            {
                if (gridMarkBackgroundBrush == null)
                {
                    gridMarkBackgroundBrush = Brushes.Black;
                }

                return gridMarkBackgroundBrush;
            }
        }

        public static double GridYValueIncreasement
        {
            get
            {
                return gridYValueIncreasement;
            }
        }

        public static double GridXValueIncreasement
        {
            get
            {
                return gridXValueIncreasement;
            }
        }

        public static Size CanvasGridSize
        {
            get
            {
                return canvasGridSize;
            }
        }

        public static Brush TextBrush
        {
            get
            {
                if (textBrush == null)
                {
                    textBrush = Brushes.Gray;
                }

                return textBrush;
            }
        }

        public static double TextSize
        {
            get
            {
                return textSize;
            }
        }

        /// <summary>
        /// Created once from a font family name string and shared by every caller.
        /// </summary>
        public static Typeface TextTypeface
        {
            get
            {
                if (textTypeface == null)
                {
                    textTypeface = new Typeface("宋体-18030");
                }

                return textTypeface;
            }
        }

        /// <summary>
        /// CultureInfo.GetCultureInfo returns a cached read-only culture and throws
        /// CultureNotFoundException if the name is not supported; storing the result means the
        /// lookup runs only once.
        /// </summary>
        public static CultureInfo CurrentCultureInfo
        {
            get
            {
                if (currentCultureInfo == null)
                {
                    currentCultureInfo = CultureInfo.GetCultureInfo("zh-CHS");
                }

                return currentCultureInfo;
            }
        }

        public static double GridMarkTextSpan
        {
            get
            {
                return gridMarkTextSpan;
            }
        }
        #endregion

        #region 画布控件
        
        /// <summary>
        /// Gray pen at canvasGridWidth, created on first read and cached.
        /// </summary>
        public static Pen CanvasGridPen
        {
            get
            {
                if (canvasGridPen == null)
                {
                    canvasGridPen = new Pen(Brushes.Gray, canvasGridWidth);
                }

                return canvasGridPen;
            }
        }

        public static Brush CanvasBackgroundBrush
        {
            get
            {
                if (canvasBackgroundBrush == null)
                {
                    canvasBackgroundBrush = Brushes.Black;
                }

                return canvasBackgroundBrush;
            }
        }

        /// <summary>
        /// Fill comes from Helper.GetBrush. CanvasMarkRegionOpacity (0.8) is exposed separately and
        /// is not applied to this brush here.
        /// </summary>
        public static Brush MarkRegionBackgroundBrush
        {
            get
            {
                if (markRegionBackgroundBrush == null)
                {
                    markRegionBackgroundBrush = Helper.GetBrush(74);
                }

                return markRegionBackgroundBrush;
            }
        }
        public static double CanvasMarkRegionOpacity
        {
            get
            {
                return canvasMarkRegionOpacity;
            }
        }
        #endregion

        #region 曲线绘制画笔
        /// <summary>
        /// Replaces the cached brush with a new one built from the current colour, then freezes it.
        /// The getter calls this on first read, and the colour setter calls it on every change.
        /// </summary>
        static void UpdateTimeShaftControlBackgroundBrush()
        {
            timeShaftControlBackgroundBrush = new SolidColorBrush(timeShaftControlBackColor);
            timeShaftControlBackgroundBrush.Freeze();
        }

        /// <summary>
        /// Builds the line colour list once, and the null check on lineBrushGroup is the only
        /// guard, so both pen groups must be built within this same call. The brushes go in before
        /// the pen groups are made because both pen builders iterate lineBrushGroup; this gives
        /// index i the same colour in all three lists (0 red, 1 green, 2 blue, 3 cyan).
        /// </summary>
        static void InitLineBorderResource()
        {
            if (lineBrushGroup != null)
            {
                return;
            }

            lineBrushGroup = new List<Brush>();
            lineBrushGroup.Add(Brushes.Red);
            lineBrushGroup.Add(Brushes.Green);
            lineBrushGroup.Add(Brushes.Blue);
            lineBrushGroup.Add(Brushes.Cyan);

            InitLineBorderPenGroup();
            InitLineDashBorderPenGroup();
        }

        /// <summary>
        /// Creates one solid pen per brush at lineWidth and freezes it so the list can hand the
        /// same pen to any caller. The list is replaced outright, so this must run only after
        /// lineBrushGroup is filled.
        /// </summary>
        static void InitLineBorderPenGroup()
        {
            lineBorderPenGroup = new List<Pen>();

            foreach (var item in lineBrushGroup)
            {
                var pen = new Pen(item, lineWidth);
                pen.Freeze();
                lineBorderPenGroup.Add(pen);
            }
        }

        /// <summary>
        /// Same as the solid group, but each pen gets its own DashStyle with dash and gap both set
        /// to lineDashWidth and offset 0; at width 1 the pattern repeats every 10 units.
        /// </summary>
        static void InitLineDashBorderPenGroup()
        {
            lineDashBorderPenGroup = new List<Pen>();

            foreach (var item in lineBrushGroup)
            {
                var pen = new Pen(item, lineWidth);
                pen.DashStyle = new DashStyle(new double[] { lineDashWidth, lineDashWidth },0);
                pen.Freeze();
                lineDashBorderPenGroup.Add(pen);
            }
        }

        /// <summary>
        /// Ensures the lists exist, then clamps only the upper end of the index before reading the
        /// list.
        /// </summary>
        public static Pen GetLineDashBorderPen(int index)
        {
            InitLineBorderResource();

            // With four pens, Count - 1 is 3: index 2 returns the blue dashed pen, while index 3
            // or 7 both end up as 3, the cyan one. A negative index is not clamped, so the list
            // indexer throws ArgumentOutOfRangeException.
            if (index >= lineDashBorderPenGroup.Count - 1)
            {
                index = lineDashBorderPenGroup.Count - 1;
            }

            return lineDashBorderPenGroup[index];
        }

        /// <summary>
        /// Same lazy build and upper clamp as the dashed getter, returning the solid pen of the
        /// same colour for the same index.
        /// </summary>
        public static Pen GetLineBorderPen(int index)
        {
            InitLineBorderResource();

            if (index >= lineBorderPenGroup.Count - 1)
            {
                index = lineBorderPenGroup.Count - 1;
            }

            return lineBorderPenGroup[index];
        }

        /// <summary>
        /// Same clamp on the brush list, so for any index the brush matches the colour of the two
        /// pens returned for that index.
        /// </summary>
        public static Brush GetLineBrush(int index)
        {
            InitLineBorderResource();

            if (index >= lineBrushGroup.Count - 1)
            {
                index = lineBrushGroup.Count - 1;
            }

            return lineBrushGroup[index];
        }
        #endregion

        #region 虚拟曲线依附样式
        /// <summary>
        /// The selected and normal borders are both white, and the activated border is orange; the
        /// three are separate cached pens at lineControlerBorderWidth.
        /// </summary>
        public static Pen LineControlerBorderSelectedPen
        {
            get
            {
                if (lineControlerBorderSelectedPen == null)
                {
                    lineControlerBorderSelectedPen = new Pen(Brushes.White, lineControlerBorderWidth);
                }

                return lineControlerBorderSelectedPen;
            }

        }
        public static Pen LineControlerBorderActivatedPen
        {
            get
            {
                if (lineControlerBorderActivatedPen == null)
                {
                    lineControlerBorderActivatedPen = new Pen(Brushes.Orange, lineControlerBorderWidth);
                }

                return lineControlerBorderActivatedPen;
            }
        }
        public static Pen LineControlerBorderNormalPen
        {
            get
            {
                if (lineControlerBorderNormalPen == null)
                {
                    lineControlerBorderNormalPen = new Pen(Brushes.White, lineControlerBorderWidth);
                }

                return lineControlerBorderNormalPen;
            }
        }

        /// <summary>
        /// The selected and activated fills are both white, and the normal fill is black; all three
        /// are built-in Brushes instances.
        /// </summary>
        public static Brush LineControlerBackgroundSelectedBrush
        {
            get
            {
                if (lineControlerBackgroundSelectedBrush == null)
                {
                    lineControlerBackgroundSelectedBrush = Brushes.White;
                }
                return lineControlerBackgroundSelectedBrush;
            }
        }
        public static Brush LineControlerBackgroundActivatedBrush
        {
            get
            {
                if (lineControlerBackgroundActivatedBrush == null)
                {
                    lineControlerBackgroundActivatedBrush = Brushes.White;
                }
                return lineControlerBackgroundActivatedBrush;
            }
        }
        public static Brush LineControlerBackgroundNormalBrush
        {
            get
            {
                if (lineControlerBackgroundNormalBrush == null)
                {
                    lineControlerBackgroundNormalBrush = Brushes.Black;
                }
                return lineControlerBackgroundNormalBrush;
            }
        }
        public static Size LineControlerSize
        {
            get
            {
                return lineControlerSize;
            }
        }
        #endregion

        /// <summary>
        /// Replaces one brush in the shared scroll-bar dictionary, reading it through the property
        /// so it is loaded first if needed. Remove before Add is what makes this a replacement:
        /// Remove ignores a missing key, while ResourceDictionary.Add throws ArgumentException when
        /// the key already exists. A type value outside the listed cases leaves the dictionary
        /// unchanged.
        /// </summary>
        public static void UpdateScrollBarStyle(ScrollBarColorType type,Brush brush)
        {
            switch (type)
            {
                case ScrollBarColorType.StandardBorderBrush:
                    ScrollViewerResourceDictionary.Remove("StandardBorderBrush");
                    ScrollViewerResourceDictionary.Add("StandardBorderBrush", brush);
                    break;
                case ScrollBarColorType.StandardBrush:
                    ScrollViewerResourceDictionary.Remove("StandardBrush");
                    ScrollViewerResourceDictionary.Add("StandardBrush", brush);
                    break;
                case ScrollBarColorType.PressedBrush:
                    ScrollViewerResourceDictionary.Remove("PressedBrush");
                    ScrollViewerResourceDictionary.Add("PressedBrush", brush);
                    break;
                case ScrollBarColorType.HoverBrush:
                    ScrollViewerResourceDictionary.Remove("HoverBrush");
                    ScrollViewerResourceDictionary.Add("HoverBrush", brush);
                    break;
                case ScrollBarColorType.GlyphBrush:
                    ScrollViewerResourceDictionary.Remove("GlyphBrush");
                    ScrollViewerResourceDictionary.Add("GlyphBrush", brush);
                    break;
                // BackColor maps to the key BackgroundBrush; every other case uses its enum name
                // as the key.
                case ScrollBarColorType.BackColor:
                    ScrollViewerResourceDictionary.Remove("BackgroundBrush");
                    ScrollViewerResourceDictionary.Add("BackgroundBrush", brush);
                    break;
            }
        }

        /// <summary>
        /// The null check makes this load run once. Assigning Source loads the
        /// Styles/ScrollBar.xaml component packaged with this library into the new dictionary,
        /// which then holds the brush keys that UpdateScrollBarStyle replaces.
        /// </summary>
        static void InitScrollViewerResourceDictionary()
        {
            if (scrollViewerResourceDictionary != null)
            {
                return;
            }
            scrollViewerResourceDictionary = new ResourceDictionary();
            scrollViewerResourceDictionary.Source = new Uri("pack://application:,,,/CurveDataEditControlLib;component/Styles/ScrollBar.xaml");
        }
    }
}
