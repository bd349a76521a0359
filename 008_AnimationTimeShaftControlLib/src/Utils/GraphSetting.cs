/*
 * Central table of the timeline's look: static brushes, pens, sizes, cursors and glyphs read by
 * the drawing and control code, plus a per-colour brush cache. Static initializers run top to
 * bottom, so any entry built from another entry must stay below it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Utils
{
    /// <summary>
    /// 作图配置: colours, pens, sizes and cursors of the timeline.
    /// </summary>
    public static class GraphSetting
    {
        /// <summary>
        /// EmptyPoint is the origin, whereas Rect.Empty has infinite position and negative infinite
        /// size, so it is not a zero-sized rectangle at the origin.
        /// </summary>
        public static readonly Point EmptyPoint = new Point(0, 0);
        public static readonly Rect EmptyRect = Rect.Empty;

        public static Brush BackgroundBrush { get; } = Helper.GetSolidColorBrush(45);
        public static Brush ControlBackgroundBrush { get; } = Helper.GetSolidColorBrush(60);
        public static Brush ForegroundBrush { get; } = Helper.GetSolidColorBrush(220);
        public static Brush ForegroundHighlightBrush { get; } = Helper.GetSolidColorBrush(255, 200, 0);
        public static Brush ElementTextBrush { get; } = Helper.GetSolidColorBrush(20);
        public static Brush BorderNormalBrush { get; } = Helper.GetSolidColorBrush(100);
        public static Brush BorderSelectedBrush { get; } = Helper.GetSolidColorBrush(255, 200, 0);
        /// <summary>
        /// Needs BorderNormalBrush to be set already; moved above it, the pen would get a null
        /// brush.
        /// </summary>
        public static Pen BorderNoramlPen { get; } = GetPen(BorderNormalBrush, 1);
        /// <summary>
        /// These three are aliases: the same objects as the border brushes and pen above, not new
        /// ones.
        /// </summary>
        public static Brush ControlBorderNormalBrush { get; } = BorderNormalBrush;
        public static Brush ControlBorderSelectedBrush { get; } = BorderSelectedBrush;
        public static Pen ControlBorderNormalPen { get; } = BorderNoramlPen;

        public static Brush SequenceBackgroundBrush { get; } = Helper.GetSolidColorBrush(52);
        public static Brush SequenceGroupControlRegionBrush { get; } = Helper.GetSolidColorBrush(80);
        /// <summary>
        /// A Color rather than a Brush; GetBrush turns it into a shared brush.
        /// </summary>
        public static Color SequenceGroupControlDefaultBackgroundColor { get; } = Helper.GetColor(70);
        public static Color NodeBaseBackColor { get; } = Color.FromRgb(120, 160, 200);
        public static Brush NodeCopyBackgroundBrush { get; } = Helper.GetSolidColorBrush(150, 150, 110);
        public static Brush AdjustRegionBackgroundBrush { get; } = Helper.GetSolidColorBrush(200, 200, 200);
        public static Pen NodePreviewBorderPen { get; } = GetPen(Brushes.White, 1);
        public static Pen MultiSelectMarkBorderPen { get; } = GetPen(Brushes.White, 1);
        public static Brush MarkRegionBackgroundBrush { get; } = Helper.GetSolidColorBrush(20);
        public static double CanvasMarkRegionOpacity { get; } = 0.6;

        public static Brush FrameControlerBackgroundNormalBrush { get; } = Helper.GetSolidColorBrush(230, 230, 230);
        public static Brush FrameControlerBackgroundSelectedBrush { get; } = Helper.GetSolidColorBrush(255, 200, 0);
        public static Brush FrameControlerAbbreviateLineBackgroundBrush { get; } = Helper.GetSolidColorBrush(140);
        public static Pen FrameControlerBorderPen { get; } = GetPen(Brushes.Black, 1);
        public static Size FrameControlerSize { get; } = new Size(8, 8);

        public static Brush TimeShaftControlBackgroundBrush { get; } = Helper.GetSolidColorBrush(60);
        /// <summary>
        /// Tick marks use the same brush as the text.
        /// </summary>
        public static Pen TimeMarkBorderPen { get; } = GetPen(ForegroundBrush, 1);
        public static Brush TimeShaftCursorBackgroundBrush { get; } = Helper.GetSolidColorBrush(255, 60, 60);
        public static Pen TimeShaftCursorBorderPen { get; } = GetPen(Brushes.Black, 1);
        public static Size TimeShaftCursorSize { get; } = new Size(10, 12);
        public static Pen AnimationTimeLineBorderPen { get; } = GetPen(Brushes.Red, 1);
        public static double TimeBaseMarkHeight { get; } = 4;
        public static double TimeSectionMarkHeight { get; } = 8;
        public static double TimeMarkTextSpan { get; } = 1;
        public static double TimeMarkTextSize { get; } = 10;
        /// <summary>
        /// Frames between two labelled section marks.
        /// </summary>
        public static int TimeSectionFrameCount { get; } = 5;

        public static Typeface TextTypeFace { get; } = new Typeface("Arial");
        public static Size NodeTextMargin { get; } = new Size(3, 2);
        public static Thickness SequenceControlMargin { get; } = new Thickness(2);
        /// <summary>
        /// Parameter rows are indented 14 units more on the left than SequenceControlMargin.
        /// </summary>
        public static Thickness ParameterControlMargin { get; } = new Thickness(16, 2, 2, 2);
        public static double SequenceGroupDefaultHeight { get; } = 24;
        public static double NodeCanvasDefaultHeight { get; } = 24;
        public static double BorderWidth { get; } = 1;
        public static double SequenceGroupAdjustRegionWidth { get; } = 14;
        public static double SequenceGroupTextSpan { get; } = 4;

        public static Cursor SplitNodeCursor { get; } = Cursors.IBeam;
        public static Cursor ScrollCanvasCursor { get; } = Cursors.ScrollAll;
        public static Cursor FrameControlerCursor { get; } = Cursors.Hand;

        /// <summary>
        /// Glyphs of the expand and collapse buttons, drawn rather than loaded from image files.
        /// </summary>
        public static Lazy<ImageSource> ExpandImageSource { get; } = new Lazy<ImageSource>(() => GetGlyph("M 0,2 L 8,2 L 4,7 Z"));
        /// <summary>
        /// Both glyphs fill an 8 by 8 box in Gainsboro with no outline: expand is a triangle
        /// pointing down, and collapse is one pointing right. Lazy defers building each glyph until
        /// its Value is first read.
        /// </summary>
        public static Lazy<ImageSource> CollapseImageSource { get; } = new Lazy<ImageSource>(() => GetGlyph("M 2,0 L 7,4 L 2,8 Z"));

        /// <summary>
        /// Scroll bars of the canvas take the timeline's colours.
        /// </summary>
        public static ResourceDictionary ScrollViewerResourceDictionary
        {
            // Each read builds a new dictionary, so changes one consumer makes do not reach
            // another; the values themselves are the shared brushes.
            get
            {
                ResourceDictionary dictionary = new ResourceDictionary();
                // Maps the system control colour keys onto the timeline's brushes for any element
                // under this dictionary that looks them up.
                dictionary[SystemColors.ControlBrushKey] = ControlBackgroundBrush;
                dictionary[SystemColors.ControlLightBrushKey] = BackgroundBrush;
                dictionary[SystemColors.ControlDarkBrushKey] = BorderNormalBrush;
                return dictionary;
            }
        }

        /// <summary>
        /// Cache behind GetBrush, keyed by the full Color. Because it is declared after the
        /// properties, it is set only once they are done, so no initializer above may call
        /// GetBrush.
        /// </summary>
        private static readonly Dictionary<Color, Brush> brushData = new Dictionary<Color, Brush>();

        /// <summary>
        /// One frozen brush per colour, made on first use.
        /// </summary>
        public static Brush GetBrush(Color color)
        {
            Brush brush;
            // The first call for a colour makes the brush and stores it; later calls return that
            // same instance.
            if (!brushData.TryGetValue(color, out brush))
            {
                brush = Helper.GetSolidColorBrush(color.R, color.G, color.B);
                brushData[color] = brush;
            }
            return brush;
        }

        private static Pen GetPen(Brush brush, double thickness)
        {
            Pen pen = new Pen(brush, thickness);
            // Freezing makes the pen read-only and usable from any thread, so no caller can change
            // the one shared instance.
            pen.Freeze();
            return pen;
        }

        private static ImageSource GetGlyph(string geometry)
        {
            // Geometry.Parse reads WPF path markup: M moves, L draws lines, and Z closes the
            // shape.
            DrawingImage image = new DrawingImage(new GeometryDrawing(Brushes.Gainsboro, null, Geometry.Parse(geometry)));
            image.Freeze();
            return image;
        }
    }
}
