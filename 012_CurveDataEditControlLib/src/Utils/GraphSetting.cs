/*
 * Holds the drawing defaults for a curve-editing canvas, its axis marks and a time axis: sizes,
 * spacings, scale limits, colors, pens, brushes, font, culture, cursors and a scroll-bar resource
 * dictionary. Plain values are fixed initializers exposed through get-only properties. Pens,
 * brushes, cursors and the dictionary are built on first read and cached in static fields, so
 * callers share one instance. The time-axis background color is the one value with a setter, and
 * it rebuilds its cached brush. Line colors come from a four-entry palette whose brush, solid-pen
 * and dashed-pen lists share indices, and UpdateScrollBarStyle swaps named brushes in the shared
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using CurveDataEditControlLib.Properties;
using Icon = System.Drawing.Icon;

namespace CurveDataEditControlLib.Utils
{
    /// <summary>
    /// 作图配置
    /// </summary>
    internal static  class GraphSetting
    {
        /// <summary>
        /// 画布网格线样式
        /// </summary>
        static double canvasGridWidth = 1;
        /// <summary>
        /// Most pens and brushes below follow one pattern: a static field starts null, the getter
        /// builds the object on the first read, and later reads return that same instance. This
        /// grid pen is not frozen, so a change made through one caller shows up wherever the shared
        /// pen is drawn.
        /// </summary>
        static Pen canvasGridPen;
        public static Pen CanvasGridPen
        {
            get
            {
                if(canvasGridPen == null)
                    canvasGridPen = new Pen(Brushes.Gray, canvasGridWidth);
                return canvasGridPen;
            }
        }

        static Brush canvasBackgroundBrush;
        /// <summary>
        /// Brushes.Black is a predefined WPF brush that is already frozen, so callers cannot modify
        /// the cached value.
        /// </summary>
        public static Brush CanvasBackgroundBrush
        {
            get
            {
                if (canvasBackgroundBrush == null)
                    canvasBackgroundBrush = Brushes.Black;
                return canvasBackgroundBrush;
            }
        }

        /// <summary>
        /// An initializer-only auto-property: the value 0.8 is set once and cannot be reassigned.
        /// </summary>
        public static double CanvasMarkRegionOpacity { get; } =0.8;
        static Brush markRegionBackgroundBrush;
        public static Brush MarkRegionBackgroundBrush
        {
            get
            {
                // Uses ?? instead of an if, with the same effect: Helper.GetBrush runs only on the
                // first read and its result is reused afterwards.
                markRegionBackgroundBrush = markRegionBackgroundBrush ?? Helper.GetBrush(74);
                return markRegionBackgroundBrush;
            }
        }

        /// <summary>
        /// const fields are inlined at each use site, so both values of 5 are compiled into the
        /// callers rather than read at run time.
        /// </summary>
        public const int XValueScaleOffset = 5;
        public const int YValueScaleOffset = 5;

        static double canvasZoomScaleOffset = 0.05;
        /// <summary>
        /// From here on most settings are a private static field behind a get-only property, so a
        /// value can only be changed by editing its initializer.
        /// </summary>
        public static double CanvasZoomScaleOffset
        {
            get { return canvasZoomScaleOffset; }
        }

        static Vector addCursorPositionOffset = new Vector(0, -4);
        /// <summary>
        /// WPF's y axis grows downward, so adding this vector to a point moves it 4 units up and
        /// leaves x unchanged; being a struct, each read returns a copy.
        /// </summary>
        public static Vector AddCursorPositionOffset
        {
            get { return addCursorPositionOffset; }
        }

        /// <summary>
        /// 画布网格大小
        /// </summary>
        static Size canvasGridSize = new Size(50, 40);
        /// <summary>
        /// Size is a struct, so callers receive a copy of 50 by 40 and cannot change the stored
        /// grid size through it.
        /// </summary>
        public static Size CanvasGridSize
        {
            get { return canvasGridSize; }
        }
        /// <summary>
        /// 画布最小网格大小
        /// </summary>
        static Size canvasMinGridSize = new Size(40, 25);
        /// <summary>
        /// 画布可调整的X轴方向的放大率
        /// </summary>
        static double canvasXMinScale = 0.5;
        /// <summary>
        /// The X and Y limits are both 0.5 to 2, so on either axis the largest allowed scale is
        /// four times the smallest.
        /// </summary>
        public static double CanvasXMinScale
        {
            get { return canvasXMinScale; }
        }
        static double canvasXMaxScale = 2;
        public static double CanvasXMaxScale
        {
            get { return canvasXMaxScale; }
        }
        /// <summary>
        /// 画布可调整的Y轴方向的放大率
        /// </summary>
        static double canvasYMinScale = 0.5;
        public static double CanvasYMinScale
        {
            get { return canvasYMinScale; }
        }
        static double canvasYMaxScale = 2;
        public static double CanvasYMaxScale
        {
            get { return canvasYMaxScale; }
        }
        /// <summary>
        /// 画布滚动超出视图范围的像素数称为缓冲区，当滚动超过缓冲区时系统会自动向右侧增加和数据等宽的内容使得能继续滚动
        /// </summary>
        static double canvasScrollOffset = 50;
        public static double CanvasScrollOffset
        {
            get { return canvasScrollOffset; }
        }
        /// <summary>
        /// 画布每次扩大的宽度，在定义中说明的像素数
        /// </summary>
        static double canvasResizeOffset = 100;
        public static double CanvasResizeOffset
        {
            get { return canvasResizeOffset; }
        }

        /// <summary>
        /// 画线相关配置
        /// </summary>
        static double lineWidth = 1;
        /// <summary>
        /// LineWidth is also the thickness of every pen in the line palette built by
        /// InitLineBorderPenGroup and InitLineDashBorderPenGroup, so changing it changes the solid
        /// and dashed curve pens together.
        /// </summary>
        public static double LineWidth
        {
            get { return lineWidth; }
        }
        /// <summary>
        /// 虚线宽度
        /// </summary>
        static double lineDashWidth = 5;
        /// <summary>
        /// WPF dash lengths are multiples of the pen thickness; with LineDashWidth 5 and LineWidth
        /// 1, the dashed palette pens draw 5-unit dashes separated by 5-unit gaps.
        /// </summary>
        public static double LineDashWidth
        {
            get { return lineDashWidth; }
        }

        /// <summary>
        /// 两个画线控制点之间的最小距离，单位是像素点
        /// </summary>
        static double minRenderLineDistance = 10;
        public static double MinRenderLineDistance
        {
            get { return minRenderLineDistance; }
        }

        /// <summary>
        /// 画线的平滑因子，取值范围0.1-2.0为宜，太大导致出现奇怪的线条，太小导致和直线没区别
        /// </summary>
        static double lineSmoothOffsetRate = 0.3;
        public static double LineSmoothOffsetRate
        {
            get { return lineSmoothOffsetRate; }
        }

        /// <summary>
        /// 画线控制点控制器边框样式
        /// </summary>
        static double lineControlerBorderWidth = 1;
        static Pen lineControlerBorderNormalPen;
        /// <summary>
        /// The normal and selected borders are both white at width 1 but are separate Pen
        /// instances; none of the controller border pens is frozen, so each stays mutable.
        /// </summary>
        public static Pen LineControlerBorderNormalPen
        {
            get
            {
                if (lineControlerBorderNormalPen == null)
                    lineControlerBorderNormalPen = new Pen(Brushes.White, lineControlerBorderWidth);
                return lineControlerBorderNormalPen;
            }
        }
        static Pen lineControlerBorderActivatedPen;
        /// <summary>
        /// Orange is the only border color that differs from the white normal and selected borders.
        /// </summary>
        public static Pen LineControlerBorderActivatedPen
        {
            get
            {
                if (lineControlerBorderActivatedPen == null)
                    lineControlerBorderActivatedPen = new Pen(Brushes.Orange, lineControlerBorderWidth);
                return lineControlerBorderActivatedPen;
            }
        }
        static Pen lineControlerBorderSelectedPen;
        public static Pen LineControlerBorderSelectedPen
        {
            get
            {
                if (lineControlerBorderSelectedPen == null)
                    lineControlerBorderSelectedPen = new Pen(Brushes.White, lineControlerBorderWidth);
                return lineControlerBorderSelectedPen;
            }
        }
        static double lineControlerAdjustLineWidth = 1;
        static Pen lineControlerAdjustLinePen;
        /// <summary>
        /// Built once with the yellow brush and width 1, and left unfrozen like the other
        /// controller pens.
        /// </summary>
        public static Pen LineControlerAdjustLinePen
        {
            get
            {
                if (lineControlerAdjustLinePen == null)
                    lineControlerAdjustLinePen = new Pen(Brushes.Yellow, lineControlerAdjustLineWidth);
                return lineControlerAdjustLinePen;
            }
        }

        /// <summary>
        /// 画线控制点控制器背景样式
        /// </summary>
        static Brush lineControlerBackgroundNormalBrush;
        /// <summary>
        /// The three controller backgrounds are predefined frozen WPF brushes. Activated and
        /// selected both resolve to white, so in these settings those two states differ only by
        /// border pen: orange when activated, white when selected.
        /// </summary>
        public static Brush LineControlerBackgroundNormalBrush
        {
            get
            {
                if (lineControlerBackgroundNormalBrush == null)
                    lineControlerBackgroundNormalBrush = Brushes.Black;
                return lineControlerBackgroundNormalBrush;
            }
        }
        static Brush lineControlerBackgroundActivatedBrush;
        public static Brush LineControlerBackgroundActivatedBrush
        {
            get
            {
                if (lineControlerBackgroundActivatedBrush == null)
                    lineControlerBackgroundActivatedBrush = Brushes.White;
                return lineControlerBackgroundActivatedBrush;
            }
        }
        static Brush lineControlerBackgroundSelectedBrush;
        public static Brush LineControlerBackgroundSelectedBrush
        {
            get
            {
                if (lineControlerBackgroundSelectedBrush == null)
                    lineControlerBackgroundSelectedBrush = Brushes.White;
                return lineControlerBackgroundSelectedBrush;
            }
        }

        /// <summary>
        /// 曲线调整器背景样式
        /// </summary>
        static Brush curveAdjustorBackgroundNormalBrush;
        /// <summary>
        /// Unlike the controller backgrounds, the curve adjustor has a distinct color for each
        /// state: royal blue when normal, orange when activated and red when selected.
        /// </summary>
        public static Brush CurveAdjustorBackgroundNormalBrush
        {
            get
            {
                if (curveAdjustorBackgroundNormalBrush == null)
                    curveAdjustorBackgroundNormalBrush = Brushes.RoyalBlue;
                return curveAdjustorBackgroundNormalBrush;
            }
        }
        static Brush curveAdjustorBackgroundActivatedBrush;
        public static Brush CurveAdjustorBackgroundActivatedBrush
        {
            get
            {
                if (curveAdjustorBackgroundActivatedBrush == null)
                    curveAdjustorBackgroundActivatedBrush = Brushes.Orange;
                return curveAdjustorBackgroundActivatedBrush;
            }
        }
        static Brush curveAdjustorBackgroundSelectedBrush;
        public static Brush CurveAdjustorBackgroundSelectedBrush
        {
            get
            {
                if (curveAdjustorBackgroundSelectedBrush == null)
                    curveAdjustorBackgroundSelectedBrush = Brushes.Red;
                return curveAdjustorBackgroundSelectedBrush;
            }
        }

        /// <summary>
        /// 两个曲线调整器之间的连线样式
        /// </summary>
        static double curveAdjustorConnectLineBorderWidth = 1;
        static Pen curveAdjustorConnectLineBorderPen;
        /// <summary>
        /// The dash style is assigned inside the null check, so it is applied once, right after
        /// construction. DashStyles.Dash is a predefined pattern whose lengths also scale with this
        /// pen's width of 1. The pen is not frozen afterwards.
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

        /// <summary>
        /// 曲线调节器距离原始点的屏幕距离
        /// </summary>
        static double curveAdjustorSpan = 50;
        public static double CurveAdjustorSpan
        {
            get { return curveAdjustorSpan; }
        }
        /// <summary>
        /// 曲线调整器的大小
        /// </summary>
        static Size curveAdjustorSize = new Size(5, 5);
        public static Size CurveAdjustorSize
        {
            get { return curveAdjustorSize; }
        }
        /// <summary>
        /// 曲线调整器的大小
        /// </summary>
        static Size curveAdjustorAdjsutSize = new Size(7, 7);
        /// <summary>
        /// 7 by 7, two units larger in each direction than the 5 by 5 adjustor size above.
        /// </summary>
        public static Size CurveAdjustorAdjustSize
        {
            get { return curveAdjustorAdjsutSize; }
        }
        /// <summary>
        /// 曲线调整器边框线条宽度
        /// </summary>
        static double curveAdjustorBorderWidth = 1;
        public static double CurveAdjustorBorderWidth
        {
            get { return curveAdjustorBorderWidth; }
        }
        /// <summary>
        /// 曲线调整器边框笔
        /// </summary>
        public static Pen CurveAdjustorBorderNormalPen
        {
            // Returns null on every read, as do the activated and selected variants below; no pen
            // is created or cached for any of the three adjustor border states.
            get { return null; }
        }
        /// <summary>
        /// 曲线调整器边框笔
        /// </summary>
        public static Pen CurveAdjustorBorderActivatedPen
        {
            get { return null; }
        }
        /// <summary>
        /// 曲线调整器边框笔
        /// </summary>
        public static Pen CurveAdjustorBorderSelectedPen
        {
            get { return null; }
        }

        /// <summary>
        /// 曲线控制点的大小
        /// </summary>
        static Size lineControlerSize = new Size(5, 5);
        public static Size LineControlerSize
        {
            get { return lineControlerSize; }
        }
        /// <summary>
        /// 曲线控制点指向的线段的大小
        /// </summary>
        static Size lineControlerAdjustSize = new Size(9, 9);
        /// <summary>
        /// 9 by 9 against the 5 by 5 control point size, so this size extends 2 units beyond the
        /// point on each side when both are centered on the same spot.
        /// </summary>
        public static Size LineControlerAdjustSize
        {
            get { return lineControlerAdjustSize; }
        }
        

        /// <summary>
        /// 网格刻度线的样式种类
        /// </summary>
        static double gridMarkWidth = 1;
        static Pen gridMarkPen;
        /// <summary>
        /// The grid mark pen and GridMarkBorderPen below are both gray at width 1, but they are
        /// separate cached instances and neither is frozen.
        /// </summary>
        public static Pen GridMarkPen
        {
            get
            {
                if (gridMarkPen == null)
                    gridMarkPen = new Pen(Brushes.Gray, gridMarkWidth);
                return gridMarkPen;
            }
        }

        /// <summary>
        /// X轴刻度每一个大块中包含的子块数量
        /// </summary>
        static int gridXMarkMiniSectionCount = 5;
        /// <summary>
        /// Together with GridXValueIncreasement of 5, five sub-blocks per block make each sub-block
        /// cover a value step of 1.
        /// </summary>
        public static int GridXMarkMiniSectionCount
        {
            get { return gridXMarkMiniSectionCount; }
        }

        static double gridMarkBorderWidth = 1;
        static Pen gridMarkBorderPen;
        public static Pen GridMarkBorderPen
        {
            get
            {
                if (gridMarkBorderPen == null)
                    gridMarkBorderPen = new Pen(Brushes.Gray, gridMarkBorderWidth);
                return gridMarkBorderPen;
            }
        }

        static Brush gridMarkBackgroundBrush;
        public static Brush GridMarkBackgroundBrush
        {
            get
            {
                if (gridMarkBackgroundBrush == null)
                    gridMarkBackgroundBrush = Brushes.Black;
                return gridMarkBackgroundBrush;
            }
        }

        /// <summary>
        /// 边框宽度
        /// </summary>
        static double frameWidth = 10;
        public static double FrameWidth
        {
            get { return frameWidth; }
        }

        /// <summary>
        /// Y轴刻度每1大块覆盖的数字差值
        /// </summary>
        static double gridYValueIncreasement = 50;
        /// <summary>
        /// X轴刻度每1大块覆盖的数字差值
        /// </summary>
        static double gridXValueIncreasement = 5;
        /// <summary>
        /// Each block on the Y axis covers 50 value units against 5 on the X axis, so a Y block
        /// spans ten times the value range of an X block.
        /// </summary>
        public static double GridYValueIncreasement
        {
            get { return gridYValueIncreasement; }
        }
        public static double GridXValueIncreasement
        {
            get { return gridXValueIncreasement; }
        }
        /// <summary>
        /// 显示坐标轴上刻度值的字体大小
        /// </summary>
        static double textSize = 10;
        /// <summary>
        /// 显示坐标轴上刻度值的字体样式
        /// </summary>
        static Typeface textTypeface;
        /// <summary>
        /// 显示坐标轴上刻度值的字体颜色
        /// </summary>
        static Brush textBrush;
        /// <summary>
        /// 当前环境的文化和区域性格式
        /// </summary>
        static CultureInfo currentCultureInfo;
        public static Brush TextBrush
        {
            get
            {
                if (textBrush == null)
                    textBrush = Brushes.Gray;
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
        /// Built from a family-name string on the first read and reused for all later text.
        /// </summary>
        public static Typeface TextTypeface
        {
            get
            {
                if (textTypeface == null)
                    textTypeface = new Typeface(@"宋体-18030");
                return textTypeface;
            }
        }
        /// <summary>
        /// CultureInfo.GetCultureInfo returns a cached, read-only culture. If the name is not
        /// available on the system, it throws CultureNotFoundException on the first read, and later
        /// reads retry because the field stays null.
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

        /// <summary>
        /// 文本和刻度之间的差异
        /// </summary>
        static double gridMarkTextSpan = 5;
        public static double GridMarkTextSpan
        {
            get { return gridMarkTextSpan; }
        }
        /// <summary>
        /// gridYTextOffset is declared below this getter, but all static field initializers run
        /// before any property is read, so the getter returns (2, -2): 2 units right and 2 units
        /// up.
        /// </summary>
        public static Vector GridYTextOffset
        {
            get { return gridYTextOffset; }
        }
        static Vector gridYTextOffset = new Vector(2, -2);

        /// <summary>
        /// 控件的可扩充的每一格之间拥有等步长个内容格
        /// </summary>
        static int timeShaftMiniSectionPerSection = 5;
        public static int TimeShaftMiniSectionPerSection
        {
            get { return timeShaftMiniSectionPerSection; }
        }

        /// <summary>
        /// 时间轴Y轴高度
        /// </summary>
        static double timeShaftControlHeight = 25;
        public static double TimeShaftControlHeight
        {
            get { return timeShaftControlHeight; }
        }

        /// <summary>
        /// 时间轴Y方向上，刻度和文本的距离
        /// </summary>
        static double timeShaftTextSpan = 1;
        public static double TimeShaftTextSpan
        {
            get { return timeShaftTextSpan; }
        }

        /// <summary>
        /// 时间轴Y方向上，较大刻度的长度
        /// </summary>
        static double timeShaftValueMarkHeight = 10;
        public static double TimeShaftValueMarkHeight
        {
            get { return timeShaftValueMarkHeight; }
        }
        /// <summary>
        /// 时间轴Y方向上，较小刻度的长度
        /// </summary>
        static double timeShaftValueMiniMarkHeight = 8;
        public static double TimeShaftValueMiniMarkHeight
        {
            get { return timeShaftValueMiniMarkHeight; }
        }

        /// <summary>
        /// 时间轴区域选择框的边框粗细
        /// </summary>
        static double timeShaftControlRegionSelectionBorderWidth = 1;
        static Pen timeShaftControlRegionSelectionBorderPen;
        /// <summary>
        /// Freeze makes the pen immutable and usable from threads other than its creator's. Each
        /// time-axis and key-frame pen below is frozen right after creation, and their brushes are
        /// either frozen the same way or predefined frozen WPF brushes.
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
        /// 时间轴区域选择框的填充颜色
        /// </summary>
        static Brush timeShaftControlRegionSelectionBrush;
        public static Brush TimeShaftControlRegionSelectionBrush
        {
            get
            {
                if (timeShaftControlRegionSelectionBrush == null)
                {
                    // Brushes.Gray is predefined and already frozen, so no Freeze call is needed
                    // here.
                    timeShaftControlRegionSelectionBrush = Brushes.Gray;
                }
                return timeShaftControlRegionSelectionBrush;
            }
        }
        /// <summary>
        /// 时间轴的背景色
        /// </summary>
        static Color timeShaftControlBackColor = Helper.GetColor(55);
        static Brush timeShaftControlBackgroundBrush;
        /// <summary>
        /// This is the only setting with a setter. The initial color comes from Helper.GetColor
        /// during type initialization, before any member is read. Setting the color stores it and
        /// immediately builds a new frozen brush, so the next read of
        /// TimeShaftControlBackgroundBrush reflects it. Code holding the earlier brush keeps the
        /// old color.
        /// </summary>
        public static Color TimeShaftControlBackColor
        {
            get
            {
                return timeShaftControlBackColor;
            }
            set
            {
                timeShaftControlBackColor = value;
                UpdateTimeShaftControlBackgroundBrush();
            }
        }
        public static Brush TimeShaftControlBackgroundBrush
        {
            get
            {
                // If the setter has never run, the first read builds the brush from the initial
                // color; after that the setter keeps the field current.
                if (timeShaftControlBackgroundBrush == null)
                {
                    UpdateTimeShaftControlBackgroundBrush();
                }
                return timeShaftControlBackgroundBrush;
            }
        }
        /// <summary>
        /// Replaces the field instead of changing the existing brush. The previous brush is frozen,
        /// so it cannot be recolored, and callers may still hold it.
        /// </summary>
        static void UpdateTimeShaftControlBackgroundBrush()
        {
            timeShaftControlBackgroundBrush = new SolidColorBrush(timeShaftControlBackColor);
            timeShaftControlBackgroundBrush.Freeze();
        }

        /// <summary>
        /// 时间轴选择框的边框粗细
        /// </summary>
        static double timeShaftCursorBorderWidth = 1;
        static Pen timeShaftCursorBorderPen;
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
        /// 时间轴选择框的填充颜色
        /// </summary>
        static double timeShaftCursorOpacity = 0.5;
        static Brush timeShaftCursorBackgroundBrush;
        public static Brush TimeShaftCursorBackgroundBrush
        {
            get
            {
                // Opacity 0.5 on an opaque blue brush draws it at half strength, so content under
                // the cursor stays visible. Freezing after setting Opacity fixes that value for
                // good.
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
        /// 时间轴选择框的大小
        /// </summary>
        static Size timeShaftCursorSize = new Size(8, 12);
        public static Size TimeShaftCursorSize
        {
            get { return timeShaftCursorSize; }
        }

        /// <summary>
        /// 时间轴的线段样式
        /// </summary>
        static double timeShaftLineBorderWidth = 1;
        static Pen timeShaftLineBorderPen;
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

        /// <summary>
        /// 分镜头大小
        /// </summary>
        static Size keyFrameSize = new Size(8, 8);
        public static Size KeyFrameSize
        {
            get { return keyFrameSize; }
        }
        /// <summary>
        /// 分镜头样式
        /// </summary>
        static double keyFrameBorderWidth = 1;
        static Pen keyFrameBorderPen;
        public static Pen KeyFrameBorderPen
        {
            get
            {
                if(keyFrameBorderPen == null)
                {
                    keyFrameBorderPen = new Pen(Brushes.Black, keyFrameBorderWidth);
                    keyFrameBorderPen.Freeze();
                }
                return keyFrameBorderPen;
            }
        }
        static Brush keyFrameBackgroundNormalBrush;
        /// <summary>
        /// keyFrameOpacity is declared below these getters. Static initializers finish before any
        /// getter runs, so both key-frame brushes get 0.5 and never the default 0.
        /// </summary>
        public static Brush KeyFrameBackgroundNormalBrush
        {
            get
            {
                if(keyFrameBackgroundNormalBrush == null)
                {
                    var brush = new SolidColorBrush(Colors.Red);
                    brush.Opacity = keyFrameOpacity;
                    brush.Freeze();
                    keyFrameBackgroundNormalBrush = brush;
                }
                return keyFrameBackgroundNormalBrush;
            }
        }
        static Brush keyFrameBackgroundSelectedBrush;
        /// <summary>
        /// Same construction as the normal brush, but white; both key-frame brushes share one
        /// opacity field, so changing its initializer affects both.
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
        static double keyFrameOpacity = 0.5;

        /// <summary>
        /// 框选区域样式
        /// </summary>
        static double multiSelectMarkBorderWidth = 1;
        static Pen multiSelectMarkBorderPen;
        /// <summary>
        /// Unlike the time-axis objects, the multi-select pen and brush are not frozen. They stay
        /// mutable shared objects tied to the thread that created them.
        /// </summary>
        public static Pen MultiSelectMarkBorderPen
        {
            get
            {
                if (multiSelectMarkBorderPen == null)
                {
                    multiSelectMarkBorderPen = new Pen(Brushes.RoyalBlue, multiSelectMarkBorderWidth);
                }
                return multiSelectMarkBorderPen;
            }
        }
        static Brush multiSelectMarkBackgroundBrush;
        public static Brush MultiSelectMarkBackgroundBrush
        {
            get
            {
                // multiSelectMarkOpacity is declared after this getter but is already 0.5 when the
                // brush is first built, so the royal blue fill is drawn at half strength.
                if (multiSelectMarkBackgroundBrush == null)
                {
                    var brush = new SolidColorBrush(Colors.RoyalBlue);
                    brush.Opacity = multiSelectMarkOpacity;
                    multiSelectMarkBackgroundBrush = brush;
                }
                return multiSelectMarkBackgroundBrush;
            }
        }
        static double multiSelectMarkOpacity = 0.5;
    

        /// <summary>
        /// 公用大小
        /// </summary>
        static Point emptyPoint = new Point(0, 0);
        static Size emptySize = new Size(0, 0);
        static Rect emptyRect = new Rect(0, 0, 0, 0);
        /// <summary>
        /// These are zero-valued structs, not WPF's Size.Empty or Rect.Empty, which use infinities
        /// and report IsEmpty as true. EmptySize.IsEmpty and EmptyRect.IsEmpty are false, and a
        /// zero rect still has a location at the origin.
        /// </summary>
        public static Size EmptySize
        {
            get { return emptySize; }
        }
        public static Point EmptyPoint
        {
            get { return emptyPoint; }
        }
        public static Rect EmptyRect
        {
            get { return emptyRect; }
        }

        public static Brush ForegroundBrush
        {
            get
            {
                // The backing fields for this brush, the highlight brush and the border pen are
                // declared further down; placement makes no difference, since all three are null
                // until the first read.
                if (foregroundBrush == null)
                    foregroundBrush = Helper.GetBrush(233);
                return foregroundBrush;
            }
        }
        public static Brush HeighLightForegroundBrush
        {
            get
            {
                if (heighlightForegroundBrush == null)
                    heighlightForegroundBrush = Brushes.White;
                return heighlightForegroundBrush;
            }
        }
        static double foregroundBorderWidth = 1;
        public static Pen ForegroundBorderPen
        {
            get
            {
                // Reading ForegroundBrush here builds that brush too if it does not exist yet.
                // Freezing the pen also freezes the brush it holds, and that is the same object
                // ForegroundBrush hands out.
                if (foregroundBorderPen == null)
                {
                    foregroundBorderPen = new Pen(ForegroundBrush, foregroundBorderWidth);
                    foregroundBorderPen.Freeze();
                }
                return foregroundBorderPen;
            }
        }
        static Brush borderNormalBrush;
        public static Brush BorderNormalBrush
        {
            get
            {
                if (borderNormalBrush == null)
                    borderNormalBrush = Helper.GetBrush(154);
                return borderNormalBrush;
            }
        }
        static Brush borderActivatedBrush;
        public static Brush BorderActivatedBrush
        {
            get
            {
                if (borderActivatedBrush == null)
                    borderActivatedBrush = Helper.GetBrush(211);
                return borderActivatedBrush;
            }
        }
        static Brush borderSelectedBrush;
        public static Brush BorderSelectedBrush
        {
            get
            {
                // Calls Helper.GetBrush with the same argument as ForegroundBrush, but the two
                // fields are cached independently of each other.
                if (borderSelectedBrush == null)
                    borderSelectedBrush = Helper.GetBrush(233);
                return borderSelectedBrush;
            }
        }
        static Brush backgroundBrush;
        public static Brush BackgroundBrush
        {
            get
            {
                if (backgroundBrush == null)
                    backgroundBrush = Helper.GetBrush(60);
                return backgroundBrush;
            }
        }

        static Brush controlBackgroundBrush;
        public static Brush ControlBackgroundBrush
        {
            get
            {
                // Calls Helper.GetBrush with the same argument as the initial time-axis color, but
                // this brush is cached separately and does not follow later changes made through
                // the TimeShaftControlBackColor setter.
                if (controlBackgroundBrush == null)
                    controlBackgroundBrush = Helper.GetBrush(55);
                return controlBackgroundBrush;
            }
        }

        static Brush foregroundBrush;
        static Brush heighlightForegroundBrush;
        static Pen foregroundBorderPen;
        
        static ResourceDictionary scrollViewerResourceDictionary;
        public static ResourceDictionary ScrollViewerResourceDictionary
        {
            get
            {
                // Runs the init method on every read; it returns early once the dictionary exists,
                // so the XAML is loaded only on the first read.
                InitScrollViewerResourceDictionary();
                return scrollViewerResourceDictionary;
            }
        }

        static List<Brush> lineBrushGroup;
        static List<Pen> lineBorderPenGroup;
        static List<Pen> lineDashBorderPenGroup;

        /// <summary>
        /// The guard checks only the brush list, which is filled before the pen lists. Each pen
        /// list is built from it in the same order, so position i holds the same color in all three
        /// lists: 0 red, 1 green, 2 blue, 3 cyan.
        /// </summary>
        static void InitLineBorderResource()
        {
            if (lineBrushGroup != null) return;
            lineBrushGroup = new List<Brush>();
            lineBrushGroup.Add(Brushes.Red);
            lineBrushGroup.Add(Brushes.Green);
            lineBrushGroup.Add(Brushes.Blue);
            lineBrushGroup.Add(Brushes.Cyan);

            InitLineBorderPenGroup();
            InitLineDashBorderPenGroup();
        }
        static void InitLineBorderPenGroup()
        {
            lineBorderPenGroup = new List<Pen>();
            foreach(var brush in lineBrushGroup)
            {
                // Each palette pen takes its thickness from lineWidth and is frozen, so the shared
                // pens cannot be altered by callers.
                var pen = new Pen(brush, lineWidth);
                pen.Freeze();
                lineBorderPenGroup.Add(pen);
            }
        }
        static void InitLineDashBorderPenGroup()
        {
            lineDashBorderPenGroup = new List<Pen>();
            foreach (var brush in lineBrushGroup)
            {
                var pen = new Pen(brush, lineWidth);
                // Dash and gap lengths are both lineDashWidth in units of pen thickness: with 5
                // and 1, this gives 5 on and 5 off. The pattern starts at offset 0.
                pen.DashStyle = new DashStyle(new double[] { lineDashWidth, lineDashWidth }, 0);
                pen.Freeze();
                lineDashBorderPenGroup.Add(pen);
            }
        }

        public static Pen GetLineDashBorderPen(int index)
        {
            InitLineBorderResource();
            // Any index at or above Count - 1 maps to the last entry. With four colors, index 3
            // and index 10 both return the cyan dashed pen. The three palette getters clamp the
            // same way, so brush and pens stay in step for every index.
            if (index >= lineDashBorderPenGroup.Count - 1)
                index = lineDashBorderPenGroup.Count - 1;
            return lineDashBorderPenGroup[index];
        }
        public static Pen GetLineBorderPen(int index)
        {
            InitLineBorderResource();
            if (index >= lineBorderPenGroup.Count - 1)
                index = lineBorderPenGroup.Count - 1;
            return lineBorderPenGroup[index];
        }
        public static Brush GetLineBrush(int index)
        {
            InitLineBorderResource();
            if (index >= lineBrushGroup.Count - 1)
                index = lineBrushGroup.Count - 1;
            return lineBrushGroup[index];
        }

        private static Cursor zoomCanvasCursor;
        private static Cursor scrollCanvasCursor;
        private static Cursor addLineControlerCursor;
        private static Cursor selectLineControlerCursor;
        /// <summary>
        /// Each cursor is created once by Helper.GetCursor from a resource icon requested at 32 by
        /// 32, and later reads return the cached Cursor.
        /// </summary>
        public static Cursor SelectLineControlerCursor
        {
            get
            {
                if (selectLineControlerCursor == null)
                {
                    selectLineControlerCursor = Helper.GetCursor(new System.Drawing.Icon(Properties.Resources.cursorSelect, 32, 32));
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
                    scrollCanvasCursor = Helper.GetCursor(new System.Drawing.Icon(Properties.Resources.cursorMove, 32, 32));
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
                    addLineControlerCursor = Helper.GetCursor(new System.Drawing.Icon(Properties.Resources.cursorAdd, 32, 32));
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
                    zoomCanvasCursor = Helper.GetCursor(new System.Drawing.Icon(Properties.Resources.cursorZoom, 32, 32));
                }
                return zoomCanvasCursor;
            }
        }
        
        static void InitScrollViewerResourceDictionary()
        {
            if (scrollViewerResourceDictionary != null) return;

            scrollViewerResourceDictionary = new ResourceDictionary();
            // Setting Source loads the XAML at once from a pack URI inside this library's
            // assembly, so the dictionary's initial entries exist before any caller reads it.
            scrollViewerResourceDictionary.Source = new Uri("pack://application:,,,/CurveDataEditControlLib;component/Styles/ScrollBar.xaml");
        }
        /// <summary>
        /// Each case replaces one named brush in the shared dictionary. Remove comes first because
        /// ResourceDictionary.Add throws when the key is already present, which happens when the
        /// loaded XAML or an earlier call has added it. An enum value with no matching case leaves
        /// the dictionary unchanged.
        /// </summary>
        public static void UpdateScrollBarStyle(ScrollBarColorType type, Brush brush)
        {
            switch (type)
            {
                case ScrollBarColorType.BackColor:
                    {
                        // Reading the property loads the XAML first on the initial access, so the
                        // brush added here overrides the entry loaded from the file.
                        ScrollViewerResourceDictionary.Remove("BackgroundBrush");
                        ScrollViewerResourceDictionary.Add("BackgroundBrush", brush);
                    }
                    break;
                case ScrollBarColorType.StandardBorderBrush:
                    {
                        ScrollViewerResourceDictionary.Remove("StandardBorderBrush");
                        ScrollViewerResourceDictionary.Add("StandardBorderBrush", brush);
                    }
                    break;
                case ScrollBarColorType.StandardBrush:
                    {
                        ScrollViewerResourceDictionary.Remove("StandardBrush");
                        ScrollViewerResourceDictionary.Add("StandardBrush", brush);
                    }
                    break;
                case ScrollBarColorType.PressedBrush:
                    {
                        ScrollViewerResourceDictionary.Remove("PressedBrush");
                        ScrollViewerResourceDictionary.Add("PressedBrush", brush);
                    }
                    break;
                case ScrollBarColorType.HoverBrush:
                    {
                        ScrollViewerResourceDictionary.Remove("HoverBrush");
                        ScrollViewerResourceDictionary.Add("HoverBrush", brush);
                    }
                    break;
                case ScrollBarColorType.GlyphBrush:
                    {
                        ScrollViewerResourceDictionary.Remove("GlyphBrush");
                        ScrollViewerResourceDictionary.Add("GlyphBrush", brush);
                    }
                    break;
            }
        }
    }
}
