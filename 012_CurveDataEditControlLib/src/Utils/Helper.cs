/*
 * These are the static math and utility routines behind a curve editor. They convert between
 * render (canvas) coordinates, logical values and integer frames using a GraphManager's zero
 * position, scales and quotieties, and they snap positions and offsets to the per-frame grid. They
 * also evaluate a segment's Y as linear, as a held step (Poly) or as a cubic Bezier, and place the
 * adjustors around Smooth segments from the neighbouring controllers. The Smooth path starts at
 * UpdateSmoothLineAdjustPosition(Line), walks each adjacent controller pair, picks a third
 * reference point by LineType, and builds a tangent through the middle point that
 * GetSmoothLineAdjustPosition scales toward each side. Smaller helpers cover binary serialization
 * through one shared BinaryFormatter, exact modifier-key checks, frozen gray brushes and pens,
 * cursors, message boxes, and console dumps of nested dictionaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Managers;
using System.Globalization;
using System.Windows.Interop;

namespace CurveDataEditControlLib.Utils
{
    internal static partial class Helper
    {
        /// <summary>
        /// Parameter step for the linear search in GetBezierT; 0.0001 allows up to about 10001
        /// samples across t in [0, 1].
        /// </summary>
        private static double bezierTIncreasement = 0.0001;
        /// <summary>
        /// Tolerance in render units used by the six-argument CheckBezierTValid when it compares a
        /// re-evaluated x with the wanted x.
        /// </summary>
        private static double bezierTErrorValue = 1;

        /// <summary>
        /// One formatter instance is shared by SerializeData and DeserializeData, so both use the
        /// same binary format.
        /// </summary>
        private static IFormatter serializeFormatter = new BinaryFormatter();

        public static object DeserializeData(byte[] buffer)
        {
            // Reads a single object graph from the start of the buffer; the caller must cast the
            // returned object to the type that was serialized.
            MemoryStream ms = new MemoryStream(buffer);
            object obj = serializeFormatter.Deserialize(ms);
            ms.Close();
            return obj;
        }

         public static byte[] SerializeData(object data)
        {
            MemoryStream ms = new MemoryStream();
            serializeFormatter.Serialize(ms, data);
            // After Serialize, the stream position is at the end, so it is rewound before the full
            // length is copied into a buffer of exactly that size.
            byte[] buffer = new byte[ms.Length];
            ms.Seek(0, SeekOrigin.Begin);
            ms.Read(buffer, 0, (int)ms.Length);
            ms.Close();
            return buffer;
        }

        #region 控制按键相关API

        //检测alt
        public static bool CheckAltKeyPressed()
        {
            // Equality rather than a flag test means this is true only when Alt is the sole
            // modifier; Alt+Shift returns false. The Ctrl and Shift checks below follow the same
            // rule.
            return Keyboard.Modifiers == ModifierKeys.Alt;
        }

        //检测ctrl
        public static bool CheckControlKeyPressed()
        {
            return Keyboard.Modifiers == ModifierKeys.Control;
        }

        //检测shift
        public static bool CheckShiftKeyPressed()
        {
            return Keyboard.Modifiers == ModifierKeys.Shift;
        }

        #endregion

        #region 贝塞尔曲线

        /// <summary>  
        /// 求贝塞尔曲线t值（频率越高，精度越精确）  
        /// </summary>  
        private static double GetBezierT(double x1, double x2, double x3, double x4, double x)
        {
            // Both t and errE start at -1 as "not yet set" markers, and the first sample always
            // replaces them.
            double t = -1;
            double errE = -1;
            double tCurrent = 0;
            // Steps t upward from 0 and keeps the sample whose x is closest to the target. It
            // stops at the first sample whose error stops shrinking, so it assumes x grows
            // monotonically with t. For control x values 0, 100, 200, 300, x(t) is 300t, and a
            // target of 150 stops just after t ≈ 0.5.
            while (tCurrent <= 1)
            {
                double xCurrent = GetBezierX(x1, x2, x3, x4, tCurrent);
                double err = Math.Abs(x - xCurrent);
                // The errE == -1 test makes the first sample always accepted; every later sample
                // must strictly improve the error.
                if (err < errE || errE == -1)
                {
                    errE = err;
                    t = tCurrent;
                }
                else if (errE != -1)
                {
                    // The error has begun to grow, so the closest t lies behind and scanning
                    // further is pointless.
                    break;
                }
                tCurrent += bezierTIncreasement;
            }
            return t;
        }

        /// <summary>  
        /// 快速求贝塞尔曲线t值（通过求解一元三次方程，操作比较细腻）  
        /// </summary>  
        private static double GetBezierT1(double x1, double x2, double x3, double x4, double x)
        {
            double result = -1;
            // These rewrite the Bezier x(t) in power form, a·t³ + d·t² + p·t + x1, where p, d and
            // a are the first, second and third degree coefficients.
            double p = 3 * (x2 - x1);
            double d = 3 * (x3 - x2) - p;
            double a = x4 - x1 - p - d;
            // Moving the target x to the left side turns the problem into the cubic a·t³ + d·t² +
            // p·t + b = 0.
            double b = x1 - x;
            double qq = d * d - 3 * a * p;
            double tt = d * p - 9 * a * b;
            double yy = p * p - 3 * d * b;
            if (qq == 0 && tt == 0)
            {
                result = -p / d;
                return result;
            }
            double deltal = tt * tt - 4 * qq * yy;
            if (deltal > 0)
            {
                double t1 = qq * d + 3 * a * (-tt + Math.Pow(deltal, 0.5) / 2);
                double t2 = qq * d + 3 * a * (-tt - Math.Pow(deltal, 0.5) / 2);
                result = (-d - Math.Pow(t1, 0) - Math.Pow(t2, 0)) / (3 * a);
            }
            else if (deltal == 0)
            {
                double t = tt / qq;
                result = -d / a + t;
                if (!CheckBezierTValid(result))
                {
                    result = -t / 2;
                }
            }
            return result;
        }

        /// <summary>  
        /// 使用2个控制点求Bezier曲线上指定x的y  
        /// </summary>  
        public static double GetBezierY(Point p1, Point p2, Point p3, Point p4, double x)
        {
            // Only the x coordinates are used to find t, and the y coordinates are then evaluated
            // at that same t, so the result is the curve's y at the point whose x is closest to
            // the requested one.
            double t = GetBezierT(p1.X, p2.X, p3.X, p4.X, x);
            if (t == -1)
            {
                return double.NaN;
            }
            return GetBezierY(p1.Y, p2.Y, p3.Y, p4.Y, t);
        }

        /// <summary>  
        /// 求贝塞尔曲线上的x点  
        /// </summary>  
        private static double GetBezierX(double x1, double x2, double x3, double x4, double t)
        {
            // Standard cubic Bernstein form: (1−t)³·x1 + 3t(1−t)²·x2 + 3t²(1−t)·x3 + t³·x4. At t =
            // 0 it gives x1 and at t = 1 it gives x4.
            double cx = 1 - t;
            return Math.Pow(cx, 3) * x1
                + 3 * t * Math.Pow(cx, 2) * x2
                + 3 * Math.Pow(t, 2) * cx * x3
                + Math.Pow(t, 3) * x4;
        }

        /// <summary>  
        /// 求贝赛尔曲线上的y点  
        /// </summary>  
        private static double GetBezierY(double y1, double y2, double y3, double y4, double t)
        {
            double cy = 1 - t;
            return Math.Pow(cy, 3) * y1
                + 3 * t * Math.Pow(cy, 2) * y2
                + 3 * Math.Pow(t, 2) * cy * y3
                + Math.Pow(t, 3) * y4;
        }

        //检测x的t是否是一个可使用的Bezier t
        private static bool CheckBezierTValid(double t)
        {
            if (t >= 0 && t <= 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Strict comparison: a difference exactly equal to errorValue counts as not equal.
        /// </summary>
        private static bool ValueEquals(double d1, double d2, double errorValue)
        {
            if (Math.Abs(d1 - d2) < errorValue)
            {
                return true;
            }
            return false;
        }

        private static bool CheckBezierTValid(double x1, double x2, double x3, double x4, double x, double t)
        {
            // Re-evaluates x at the candidate t and accepts t when it lands within
            // bezierTErrorValue (1 render unit) of the wanted x.
            double renderValue = GetBezierX(x1, x2, x3, x4, t);
            if (ValueEquals(renderValue, x, bezierTErrorValue))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 位置检测API

        //检测线控制点的中心点位置是否可用
        public static bool CheckLineControlerCenterPositionValid(Line line, Point p)
        {
            GraphManager currentGraphManager = line.CurrentGraphManager;
            // The render position is converted back to a rounded frame and a logical Y so that it
            // can be compared against the line's limits, which are stored in those units.
            int frame = RenderX2Frame(currentGraphManager, p.X);
            // Both limits are inclusive, so a point exactly on MinFrame or MaxFrame is still
            // valid.
            if (frame < line.MinFrame || frame > line.MaxFrame)
            {
                return false;
            }
            double y = RenderY2LogicalY(currentGraphManager, p.Y);
            if (y < line.MinY || y > line.MaxY)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 获取基础图形对象

        /// <summary>
        /// Builds an opaque gray where 0 is black and 255 is white.
        /// </summary>
        public static Color GetColor(byte b)
        {
            return Color.FromRgb(b, b, b);
        }

        public static Brush GetBrush(byte b)
        {
            SolidColorBrush brush = new SolidColorBrush(GetColor(b));
            // Freezing makes the brush immutable, so one instance can be shared by many drawings
            // and across threads.
            brush.Freeze();
            return brush;
        }

        public static Pen GetPen(byte b)
        {
            SolidColorBrush brush = new SolidColorBrush(GetColor(b));
            brush.Freeze();
            // The pen is one unit thick and is frozen along with its brush.
            Pen pen = new Pen(brush, 1);
            pen.Freeze();
            return pen;
        }

        #endregion

        public static Point GetCenterPosition(Rect regionRect)
        {
            // Each coordinate is truncated toward zero through an int cast; for example, Rect(0,
            // 0, 5, 3) has centre (2.5, 1.5) and returns (2, 1).
            double x = (int)((regionRect.Left + regionRect.Right) / 2);
            double y = (int)((regionRect.Top + regionRect.Bottom) / 2);
            return new Point(x, y);
        }

        public static FormattedText GetMarkText(double markValue, int decimalCount)
        {
            // The number is formatted by FormatDoubleString, and the typeface, size and brush come
            // from GraphSetting, so every mark shares one look.
            return new FormattedText(Helper.FormatDoubleString(markValue, decimalCount),
                                     System.Globalization.CultureInfo.CurrentCulture,
                                     FlowDirection.LeftToRight,
                                     GraphSetting.TextTypeface,
                                     GraphSetting.TextSize,
                                     GraphSetting.ForegroundBrush);
        }

        public static Cursor GetCursor(System.Drawing.Bitmap bitmap)
        {
            // Conversion from the GDI+ bitmap to a WPF cursor is delegated entirely to
            // BitmapCursor.CreateCursor.
            return BitmapCursor.CreateCursor(bitmap);
        }

        public static Cursor GetCursor(System.Drawing.Icon icon)
        {
            // The icon is first converted to a bitmap so the same bitmap cursor path can be used.
            return BitmapCursor.CreateCursor(icon.ToBitmap());
        }

        public static Rect GetRegion(GraphManager graphManager, List<LineControler> lineControlerGroup)
        {
            // NaN marks each edge as unset, so the first controller's centre initialises all four.
            // With an empty list, all four remain NaN when passed to Rect.
            double left = double.NaN;
            double right = double.NaN;
            double top = double.NaN;
            double bottom = double.NaN;
            foreach (LineControler lineControler in lineControlerGroup)
            {
                Point p = lineControler.CenterPosition;
                if (double.IsNaN(left) || p.X < left)
                {
                    left = p.X;
                }
                if (double.IsNaN(right) || p.X > right)
                {
                    right = p.X;
                }
                if (double.IsNaN(top) || p.Y < top)
                {
                    top = p.Y;
                }
                if (double.IsNaN(bottom) || p.Y > bottom)
                {
                    bottom = p.Y;
                }
            }
            // The result is the render-space bounding box of all controller centres; Y grows
            // downward, so top is the smallest Y.
            return new Rect(left, top, right - left, bottom - top);
        }

        public static Size GetCanvasSize(GraphManager graphManager, Size viewportSize, Rect rect)
        {
            double canvasWidth = viewportSize.Width;
            // The width doubles only when the rectangle lies entirely on one side of the zero
            // line; a rectangle that touches or straddles 0 keeps the viewport width. For example,
            // viewport 800 with left 10 and right 50 gives 1600.
            if ((rect.Left > 0 && rect.Right > 0) || (rect.Left < 0 && rect.Right < 0)) //全部在画布外
            {
                canvasWidth = viewportSize.Width * 2;
            }
            // A scroll margin of CanvasScrollOffset is added on both sides, whichever branch was
            // taken.
            canvasWidth += GraphSetting.CanvasScrollOffset * 2;
            double canvasHeight = viewportSize.Height;
            // Same rule vertically, using the rectangle's top and bottom.
            if ((rect.Top > 0 && rect.Bottom > 0) || (rect.Top < 0 && rect.Bottom < 0))
            {
                canvasHeight = viewportSize.Height * 2;
            }
            canvasHeight += GraphSetting.CanvasScrollOffset * 2;
            return new Size(canvasWidth, canvasHeight);
        }

        public static Vector FormatMoveOffset(GraphManager graphManager, Vector moveOffset)
        {
            Vector formatedMoveOffset = new Vector(moveOffset.X, moveOffset.Y);
            double gridOffsetX = GetGridXOffset(graphManager);

            // Only X is snapped: it is cut down to a whole number of grid steps, truncating toward
            // zero. With a grid of 12, X = 30 becomes 24 and X = −30 becomes −24. Y passes through
            // unchanged.
            formatedMoveOffset.X = (int)(formatedMoveOffset.X / gridOffsetX) * gridOffsetX;
            return formatedMoveOffset;
        }

        /// <summary>
        /// 线控制点是否在格子包覆区之内
        /// </summary>
        public static bool IsFormattedPosition(GraphManager graphManager, Point p)
        {
            double x1 = p.X;

            double gridOffsetX = GetGridXOffset(graphManager);
            // Rounds the offset from the zero position to the nearest grid multiple. Math.Round
            // uses banker's rounding here, so a half step goes to the even multiple.
            double x2 = graphManager.ZeroValuePosition.X + Math.Round((p.X - graphManager.ZeroValuePosition.X) / gridOffsetX) * gridOffsetX;

            // Exact double comparison: with zero at 100 and a grid of 10, 130 passes, but 135
            // rounds to 140 and fails, as does any value with a tiny floating error.
            if (x1 == x2)
            {
                return true;
            }
            return false;
        }

        public static Point GetLineControlerFormattedPosition(Point zeroValuePosition, Point position, double xScale)
        {
            Point formattedPosition = new Point();
            formattedPosition.Y = position.Y;

            //这里选择用得到的值最接近的左右边界中的值得原因是
            //在使用Int16进行12帧的放大倍数进行计算的时候
            //因为int的强制转换导致的精度问题会很明显
            //特别是在叠加上了整百的x值的时候

            //如果存在明显的误差的时候则转而选择四舍五入
            double width = GraphSetting.FrameWidth * xScale;
            // x1 is the grid line reached by truncating the offset toward zero, so it lies between
            // the zero position and the point or on it.
            double x1 = zeroValuePosition.X + (int)((position.X - zeroValuePosition.X) / width) * width;
            double x2 = x1 + width;
            // For points left of zero, the other candidate line must be one step further left;
            // otherwise x2 is one step to the right of x1.
            if (x1 < zeroValuePosition.X)
            {
                x2 = x1 - width;
            }
            // Picks the nearer of the two grid lines, and a tie keeps x1. With zero at 0 and width
            // 10, position 17 gives x1 = 10 and x2 = 20 and snaps to 20; −17 gives x1 = −10 and x2
            // = −20 and snaps to −20.
            if (Math.Abs(position.X - x1) > Math.Abs(position.X - x2))
            {
                formattedPosition.X = x2;
            }
            else
            {
                formattedPosition.X = x1;
            }
            return formattedPosition;
        }

        public static double GetPositionDistance(Point position1, Point position2)
        {
            return Math.Sqrt(Math.Pow(position2.X - position1.X, 2) + Math.Pow(position2.Y - position1.Y, 2));
        }

        public static string FormatDoubleString(double value, int decimalCount)
        {
            // A decimalCount of −1, or a whole-number value, prints as an integer with no
            // decimals; for example, 3.0 with 2 decimals gives "3".
            if (decimalCount == -1 || Math.Floor(value) == value)
            {
                return string.Format("{0}", (int)value);
            }
            else
            {
                // Builds a format such as "{0:F2}" at run time, so 2.5 with 2 decimals gives
                // "2.50", using the current culture's decimal separator.
                return string.Format(string.Format("{{0:F{0}}}", decimalCount), value);
            }
        }

        //检测角平分线是否符合计算坐标的合法条件
        //1: radian的值正常
        //2: 三个点中点2的角平分线的角度要经过点1和点3的线段
        private static bool CheckAngularBisectorRadianValid(double radian, Point connectorPosition1, Point connectorPosition2, Point connectorPosition3)
        {
            // An angle that rounds to 0 at two decimals is rejected outright.
            if (Math.Round(radian, 2) == 0)
            {
                return false;
            }

            // A vertical bisector is accepted without the intersection test, because its tangent
            // cannot be used in the line equations below.
            if (Math.Round(radian, 2) == Math.Round(Math.PI / 2, 2))
            {
                return true;
            }

            //根据三个已知点获取线段的方程y = a*x+b
            double x1 = connectorPosition1.X;
            double y1 = connectorPosition1.Y;
            double x2 = connectorPosition2.X;
            double y2 = connectorPosition2.Y;
            double x3 = connectorPosition3.X;
            double y3 = connectorPosition3.Y;

            //求解角平分线1的方程，角度爲Radian，经过点2(x2, y2)
            double k1 = Math.Tan(radian);
            // b1 is chosen so that the line with slope tan(radian) passes through point 2.
            double b1 = y2 - k1 * x2;

            //求解点1-点3线的方程
            double line130k = (y3 - y1) / (x3 - x1);
            // This line passes through points 1 and 3. If those two points share an X, the slope
            // is infinite or NaN.
            double line130b = y1 - line130k * x1;

            //求解两个方程的交点
            double intersectionX = (line130b - b1) / (k1 - line130k);

            //如果方程式计算后得到的交点的x位置在点1-点3线的x最大最小值之间则是符合条件的
            if (intersectionX > x1 && intersectionX < x3)
            {
                // The intersection must lie strictly between x1 and x3, which assumes x1 < x3; an
                // intersection at an endpoint fails.
                return true;
            }

            return false;
        }

        //对制定的Line进行控制点调整值的更新
        public static void UpdateSmoothLineAdjustPosition(Line line)
        {
            List<LineControler> lineControlers = line.LineControlerGroup;
            // Walks every adjacent pair in order, so a line with n controllers gives n − 1 pairs,
            // and a list of 0 or 1 controllers does nothing.
            for (int i = 0; i < lineControlers.Count - 1; i++)
            {
                LineControler headLineControler = lineControlers[i];
                LineControler tailLineControler = lineControlers[i + 1];
                UpdateSmoothLineAdjustPosition(headLineControler, tailLineControler);
            }
        }

        private static void UpdateSmoothLineAdjustPosition(LineControler headLineControler, LineControler tailLineControler)
        {
            //检测是否进行更新
            //1: 同一帧的时候不进行处理
            if (headLineControler.CenterPosition.X == tailLineControler.CenterPosition.X)
            {
                // Controllers on the same X have no horizontal span, and the one-third spacing
                // used for the adjustors would be zero.
                return;
            }

            //2: Lines距离太近的情况下不进行处理
            if (GetPositionDistance(headLineControler.CenterPosition, tailLineControler.CenterPosition) < GraphSetting.MinRenderLineDistance)
            {
                // Pairs closer than GraphSetting.MinRenderLineDistance keep their current
                // adjustors.
                return;
            }

            //进行更新操作
            if (headLineControler.LineType != LineType.Smooth)
            {
                // The segment type belongs to the head controller, so only segments that start at
                // a Smooth controller get their adjustors recalculated.
                return;
            }

            // The neighbour before the head and the neighbour after the tail supply the third
            // reference point for each end; either may be null, and the callees below handle that.
            LineControler previousLineControler = headLineControler.Line.GetPreviousLineControler(headLineControler);
            LineControler nextLineControler = headLineControler.Line.GetNextLineControler(tailLineControler);
            // The head side is processed first and writes both of the head's adjustors, then the
            // tail side writes the tail's left adjustor.
            UpdateSmoothLineAdjustPosition(headLineControler, tailLineControler, previousLineControler, nextLineControler);
        }

        //调整smooth线的两个调整点的位置
        public static void UpdateSmoothLineAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler previousLineControler, LineControler nextLineControler)
        {
            UpdateSmoothLineHeadAdjustPosition(headLineControler, tailLineControler, previousLineControler);
            UpdateSmoothLineTailAdjustPosition(headLineControler, tailLineControler, nextLineControler);
        }

        //调整左调整点
        private static void UpdateSmoothLineHeadAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler previousLineControler)
        {
            // One third of the pair's horizontal span is used as the distance to a virtual
            // neighbour when none exists.
            double overallDistance = (tailLineControler.CenterPosition.X - headLineControler.CenterPosition.X) / 3;

            double verticalOffsetY = Math.Abs(tailLineControler.CenterPosition.Y - headLineControler.CenterPosition.Y) / 2;
            Point[] pointGroup = null;
            // With no previous controller, a virtual point one third of the span to the left at
            // the head's Y is used, so the curve leaves the head as if continuing a horizontal
            // line.
            if (previousLineControler == null)
            {
                Point prev = new Point(headLineControler.CenterPosition.X - overallDistance, headLineControler.CenterPosition.Y);
                pointGroup = GetSmoothLineAdjustPosition(prev, headLineControler.CenterPosition, tailLineControler.CenterPosition);
            }
            else
            {
                // The previous controller's LineType describes the segment that ends at the head,
                // and it decides which point stands in for "point 1" of the tangent.
                switch (previousLineControler.LineType)
                {
                    case LineType.Bezier:
                        pointGroup = GetSmoothLineHeadBezierAdjustPosition(headLineControler, tailLineControler, previousLineControler);
                        break;
                    case LineType.Linear:
                        pointGroup = GetSmoothLineHeadLinearAdjustPosition(headLineControler, tailLineControler, previousLineControler);
                        break;
                    case LineType.Poly:
                        pointGroup = GetSmoothLinePolyHeadAdjustPosition(headLineControler, tailLineControler, previousLineControler);
                        break;
                    case LineType.Smooth:
                        pointGroup = GetSmoothLineHeadSmoothAdjustPosition(headLineControler, tailLineControler, previousLineControler);
                        break;
                }
            }
            // Index 0 feeds the head's left adjustor and index 1 its right adjustor, which shapes
            // the outgoing curve.
            if (pointGroup != null)
            {
                headLineControler.LeftCurveAdjustor.CenterPosition = pointGroup[0];
                headLineControler.RightCurveAdjustor.CenterPosition = pointGroup[1];
            }
            else
            {
                // When no tangent could be built, both adjustors collapse onto the head, which
                // gives a sharp corner there.
                headLineControler.LeftCurveAdjustor.CenterPosition = headLineControler.CenterPosition;
                headLineControler.RightCurveAdjustor.CenterPosition = headLineControler.CenterPosition;
            }
        }

        //调整右调整点
        private static void UpdateSmoothLineTailAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler nextLineControler)
        {
            // Mirrors the head calculation: one third of the span becomes the distance to a
            // virtual next point.
            double overallDistance = (tailLineControler.CenterPosition.X - headLineControler.CenterPosition.X) / 3;

            double verticalOffsetY = Math.Abs(tailLineControler.CenterPosition.Y - headLineControler.CenterPosition.Y) / 2;
            Point[] pointGroup = null;
            if (nextLineControler == null)
            {
                // The virtual next point lies to the right of the tail at the tail's Y, so the
                // curve arrives flat.
                Point next = new Point(tailLineControler.CenterPosition.X + overallDistance, tailLineControler.CenterPosition.Y);
                pointGroup = GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, next);
            }
            else
            {
                // The tail's own LineType describes the segment leaving the tail, and it decides
                // the third reference point.
                switch (tailLineControler.LineType)
                {
                    case LineType.Bezier:
                        pointGroup = GetSmoothLineTailBezierAdjustPosition(headLineControler, tailLineControler, nextLineControler);
                        break;
                    case LineType.Linear:
                        pointGroup = GetSmoothLineTailLinearAdjustPosition(headLineControler, tailLineControler, nextLineControler);
                        break;
                    case LineType.Poly:
                        pointGroup = GetSmoothLineTailPolyAdjustPosition(headLineControler, tailLineControler, nextLineControler);
                        break;
                    case LineType.Smooth:
                        pointGroup = GetSmoothLineTailSmoothAdjustPosition(headLineControler, tailLineControler, nextLineControler);
                        break;
                }
            }
            if (pointGroup != null)
            {
                // Only the tail's left adjustor, which controls the incoming curve, is written
                // here; its right adjustor belongs to the following segment and is left untouched.
                tailLineControler.LeftCurveAdjustor.CenterPosition = pointGroup[0];
            }
            else
            {
                // With no valid tangent, the incoming adjustor collapses onto the tail.
                tailLineControler.LeftCurveAdjustor.CenterPosition = tailLineControler.CenterPosition;
            }
        }

        private static Point[] GetSmoothLineTailBezierAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler nextLineControler)
        {
            // For a following Bezier segment, the tail's own outgoing adjustor stands in for the
            // next point, so the curve stays aligned with that handle.
            Point connectorPosition3 = tailLineControler.RightCurveAdjustor.CenterPosition;
            return GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, connectorPosition3);
        }

        private static Point[] GetSmoothLineTailLinearAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler nextLineControler)
        {
            return GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextLineControler.CenterPosition);
        }

        private static Point[] GetSmoothLineTailPolyAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler nextLineControler)
        {
            // A Poly segment holds its start Y, so the reference point is the next controller's X
            // at the tail's Y.
            Point connectorPosition3 = new Point(nextLineControler.CenterPosition.X, tailLineControler.CenterPosition.Y);
            return GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, connectorPosition3);
        }

        private static Point[] GetSmoothLineTailSmoothAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler nextLineControler)
        {
            return GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextLineControler.CenterPosition);
        }

        private static Point[] GetSmoothLinePolyHeadAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler previousLineControler)
        {
            // For a Poly segment ending at the head, the reference point is taken at the previous
            // controller's X but at the head's Y.
            Point connectorPosition1 = new Point(previousLineControler.CenterPosition.X, headLineControler.CenterPosition.Y);
            return GetSmoothLineAdjustPosition(connectorPosition1, headLineControler.CenterPosition, tailLineControler.CenterPosition);
        }

        private static Point[] GetSmoothLineHeadLinearAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler previousLineControler)
        {
            // Linear and Smooth neighbours both use the neighbour's centre directly as the third
            // point.
            return GetSmoothLineAdjustPosition(previousLineControler.CenterPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
        }

        private static Point[] GetSmoothLineHeadBezierAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler previousLineControler)
        {
            // A Bezier segment ending at the head contributes the previous controller's outgoing
            // adjustor, not its centre.
            return GetSmoothLineAdjustPosition(previousLineControler.RightCurveAdjustor.CenterPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
        }

        private static Point[] GetSmoothLineHeadSmoothAdjustPosition(LineControler headLineControler, LineControler tailLineControler, LineControler previousLineControler)
        {
            return GetSmoothLineAdjustPosition(previousLineControler.CenterPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
        }

        //根据3个点位置获取角平分线与所过的点所在的线段的交点
        public static Point[] GetSmoothLineAdjustPosition(Point connectorPosition1, Point connectorPosition2, Point connectorPosition3)
        {
            // The point pair returned is [adjustor toward point 1, adjustor toward point 3], or
            // null when no usable tangent is found.
            double x1 = connectorPosition1.X;
            double y1 = connectorPosition1.Y;
            double x2 = connectorPosition2.X;
            double y2 = connectorPosition2.Y;
            double x3 = connectorPosition3.X;
            double y3 = connectorPosition3.Y;

            // Atan gives inclinations in (−π/2, π/2); a vertical segment is assigned π/2 directly
            // to avoid dividing by zero.
            double radian1 = Math.PI / 2;   //线段1的倾角
            if (x2 != x1)
            {
                //如果x1==x2, 那么线1则为垂直线， radian值为PI/2
                radian1 = Math.Atan((y2 - y1) / (x2 - x1));
            }

            double radian2 = Math.PI / 2;   //线段2的倾角
            if (x3 != x2)
            {
                //如果x2==x3, 那么线2则为垂直线， radian值为PI/2
                radian2 = Math.Atan((y3 - y2) / (x3 - x2));
            }

            //角平分线的radian
            double additionRadian = (radian1 + radian2) / 2;
            // The mean of the two inclinations is one bisector direction; radian is first set to
            // the perpendicular direction, obtained by turning a quarter turn back or forward.
            double radian = additionRadian;
            if (additionRadian >= Math.PI / 2)
            {
                radian -= Math.PI / 2;
            }
            else
            {
                radian += Math.PI / 2;
            }

            // If the mean direction fails the bisector test, the mean itself becomes the tangent
            // and the perpendicular direction is tested instead. If both fail, null is returned.
            if (!CheckAngularBisectorRadianValid(additionRadian, connectorPosition1, connectorPosition2, connectorPosition3))
            {
                // Worked case: for P1(0,0), P2(10,10) and P3(20,0), the inclinations are π/4 and
                // −π/4, and the mean of 0 fails the test. So radian becomes 0, and the π/2
                // direction passes, giving the horizontal tangent y = 10.
                radian = additionRadian;
                if (additionRadian >= Math.PI / 2)
                {
                    additionRadian -= Math.PI / 2;
                }
                else
                {
                    additionRadian += Math.PI / 2;
                }
                if (!CheckAngularBisectorRadianValid(additionRadian, connectorPosition1, connectorPosition2, connectorPosition3))
                {
                    return null;
                }
            }

            //角平分线的角度k值
            double k = Math.Tan(radian);
            //角平分線的b值
            double b = y2 - k * x2;

            //求去点x的位置向左10后的点在线2上的交点
            double x = x2 - 10;
            // A probe point 10 units left of point 2 is placed on the tangent line to verify the
            // choice below.
            double y = k * x + b;
            Point p = new Point(x, y);
            // A true angle bisector is equidistant from both segment lines. In the worked case,
            // the probe (0, 10) is about 7.07 from both y = x and y = −x + 20.
            double distance1 = GetDistance(connectorPosition1, connectorPosition2, p);
            double distance2 = GetDistance(connectorPosition3, connectorPosition2, p);
            // Distances are compared after rounding to two decimals; NaN from coincident points
            // also fails this test and returns null.
            if (Math.Round(distance1, 2) != Math.Round(distance2, 2))
            {
                return null;
            }

            // The adjustor toward point 1 is kept right of the midpoint between points 1 and 2 by
            // at least one unit, so it cannot reach past halfway toward point 1.
            Point point1 = GetSmoothLineAdjustPosition(connectorPosition1, connectorPosition2, k, b);
            double aimX = (connectorPosition1.X + connectorPosition2.X) / 2;
            if (point1.X < aimX)
            {
                // In the worked case with offset rate r, point1 is (10 − 10r, 10). If r > 0.5,
                // that falls left of the midpoint 5 and is moved to 6.
                point1.X = aimX + 1;
            }

            // The adjustor toward point 3 is kept at least one unit left of the midpoint between
            // points 2 and 3; in the worked case, 10 + 10r is clamped to 14 when it exceeds 15.
            Point point2 = GetSmoothLineAdjustPosition(connectorPosition3, connectorPosition2, k, b);
            aimX = (connectorPosition3.X + connectorPosition2.X) / 2;
            if (point2.X > aimX)
            {
                point2.X = aimX - 1;
            }
            return new Point[] { point1, point2 };
        }

        public static Point GetSmoothLineAdjustPosition(Point borderPosition, Point centerPosition, double tangentK, double tangentB)
        {
            // This scales a step from the centre toward the border point, measured along the
            // tangent line, by GraphSetting.LineSmoothOffsetRate.
            double x1 = borderPosition.X;
            double y1 = borderPosition.Y;
            double x2 = centerPosition.X;
            double y2 = centerPosition.Y;

            double aimX = 0;
            double aimY = 0;

            double distance = 0;
            //如果tangentK == 0， 说明是平行线
            if (tangentK == 0)
            {
                // With a horizontal tangent, the step is the horizontal gap times the rate, taken
                // toward the side where the border point lies, and Y stays at the centre's Y.
                distance = Math.Abs(x2 - x1) * GraphSetting.LineSmoothOffsetRate;
                aimX = x2 - distance;
                if (x1 > x2)
                {
                    aimX = x2 + distance;
                }
                aimY = y2;
            }
            else
            {
                //求两个方程的交点
                double vertialK = -1 / tangentK;
                // Intersects the tangent with the perpendicular through the border point, which
                // gives the border point's projection onto the tangent.
                double intersectionX = (y1 - vertialK * x1 - tangentB) / (tangentK - vertialK);
                double intersectionY = tangentK * intersectionX + tangentB;

                distance = GetPositionDistance(new Point(intersectionX, intersectionY), centerPosition) * GraphSetting.LineSmoothOffsetRate;
                // The adjustor lies on the tangent, a fraction LineSmoothOffsetRate of the way
                // from the centre to that projection.
                double endX = (intersectionX - x2) * GraphSetting.LineSmoothOffsetRate;
                aimX = x2 + endX;
                double endY = (intersectionY - y2) * GraphSetting.LineSmoothOffsetRate;
                aimY = y2 + endY;
            }
            return new Point(aimX, aimY);
        }

        //点到直线价格算法获取点的距离
        public static double GetDistance(Point linePoint1, Point linePoint2, Point currentPoint)
        {
            double x1 = linePoint1.X;
            double y1 = linePoint1.Y;
            double x2 = linePoint2.X;
            double y2 = linePoint2.Y;
            double cX = currentPoint.X;
            double cY = currentPoint.Y;

            // A, B and C define the line through both points as A·x + B·y + C = 0; both points
            // satisfy it.
            double A = y2 - y1;
            double B = x1 - x2;
            double C = y2 * (x2 - x1) - x2 * (y2 - y1);
            // Standard point-to-line distance |A·x + B·y + C| / √(A² + B²); if the two line points
            // coincide, this is 0/0, which is NaN.
            return Math.Abs(A * cX + B * cY + C) / Math.Sqrt(A * A + B * B);
        }

        /// <summary>
        /// 计算渲染每frame宽度的长度的格子的长度
        /// </summary>
        public static double GetGridXOffset(GraphManager graphManager)
        {
            // Render width of one frame: FrameWidth scaled by the canvas X scale and divided by
            // the X quotiety. Frame conversions and grid snapping all step by this value.
            return GraphSetting.FrameWidth * graphManager.CanvasXScale / graphManager.XValueQuotiety;
        }

        public static double RenderValue2LogicalValue(double renderValue, double valueScale, double valueQuotiety)
        {
            // Inverse of LogicalValue2RenderValue: divide by the scale and multiply by the
            // quotiety.
            return (renderValue / valueScale) * valueQuotiety;
        }

        public static double LogicalValue2RenderValue(double logicalValue, double valueScale, double valueQuotiety)
        {
            // Logical units times the scale, divided by the quotiety, give render units; the zero
            // offset is not applied here.
            return (logicalValue * valueScale) / valueQuotiety;
        }

        public static Point RenderPosition2LogicalPosition(GraphManager graphManager, Point renderPosition)
        {
            double logicalX = RenderX2LogicalX(graphManager, renderPosition.X);
            double logicalY = RenderY2LogicalY(graphManager, renderPosition.Y);
            return new Point(logicalX, logicalY);
        }

        public static Point LogicalPosition2RenderPosition(GraphManager graphManager, Point logicalPosition)
        {
            double renderX = LogicalX2RenderX(graphManager, logicalPosition.X);
            double renderY = LogicalY2RenderY(graphManager, logicalPosition.Y);
            return new Point(renderX, renderY);
        }

        public static double RenderX2LogicalX(GraphManager graphManager, double renderX)
        {
            // Offset from the zero position is scaled back to logical units; with zero at 50,
            // scale 2 and quotiety 1, render X 70 becomes 10.
            return ((renderX - graphManager.ZeroValuePosition.X) / (graphManager.CanvasXScale)) * graphManager.XValueQuotiety;
        }

        public static double RenderY2LogicalY(GraphManager graphManager, double renderY)
        {
            // The difference is reversed because render Y grows downward while logical Y grows
            // upward.
            return ((graphManager.ZeroValuePosition.Y - renderY) / graphManager.CanvasYScale) * graphManager.YValueQuotiety;
        }

        public static double LogicalX2RenderX(GraphManager graphManager, double logicalX)
        {
            // Unpacks the manager's zero position, scale and quotiety into the parameter-only
            // overload below.
            return LogicalX2RenderX(graphManager.ZeroValuePosition.X, graphManager.CanvasXScale, graphManager.XValueQuotiety, logicalX);
        }

        public static double LogicalX2RenderX(double zeroValuePositionX, double canvasXScale, double xValueQuotiety, double logicalX)
        {
            // The logical value is scaled to render units first, then shifted by the zero
            // position.
            double renderX = (logicalX * canvasXScale) / xValueQuotiety;
            renderX = zeroValuePositionX + renderX;
            return renderX;
        }

        public static double LogicalY2RenderY(GraphManager graphManager, double logicalY)
        {
            return LogicalY2RenderY(graphManager.ZeroValuePosition.Y, graphManager.CanvasYScale, graphManager.YValueQuotiety, logicalY);
        }

        public static double LogicalY2RenderY(double zeroValuePositionY, double canvasYScale, double yValueQuotiety, double logicalY)
        {
            double renderY = (logicalY * canvasYScale) / yValueQuotiety;
            // Subtracts from the zero position because render Y grows downward.
            renderY = zeroValuePositionY - renderY;
            return renderY;
        }

        /// <summary>
        /// 逻辑值帧转换
        /// </summary>
        public static int LogicalX2Frame(double logicalX)
        {
            // Rounds to the nearest frame, with banker's rounding at exact halves, so 2.5 frames
            // becomes 2.
            return (int)Math.Round(logicalX / GraphSetting.FrameWidth);
        }

        //Double -> Y:Double
        public static double RenderY2LogicalY(double zeroValueY, double yScale, double yValueQuotiety, double renderY)
        {
            // Same mapping as the GraphManager overload, written with the values passed in
            // directly and with the sign reversed for the Y flip.
            return -((renderY - zeroValueY) / yScale * yValueQuotiety);
        }

        /// <summary>
        /// 根据帧值获取渲染的Canvas位置信息
        /// </summary>
        public static double Frame2RenderX(GraphManager graphManager, int frame)
        {
            // A frame becomes a render X as the zero position plus the frame count times the
            // per-frame grid width.
            return graphManager.ZeroValuePosition.X + Frame2RenderValue(graphManager, frame);
        }

        public static double Frame2RenderValue(GraphManager graphManager, int frame)
        {
            double stepWidth = GetGridXOffset(graphManager);
            // A relative width only: negative frames give negative offsets, and the zero position
            // is not added.
            return frame * stepWidth;
        }

        public static int RenderX2Frame(GraphManager graphManager, double x)
        {
            double stepWidth = GetGridXOffset(graphManager);
            // Inverse of Frame2RenderX, rounded to the nearest frame; with a grid of 12 and zero
            // at 0, x = 20 gives 1.67, which rounds to frame 2.
            return (int)Math.Round((x - graphManager.ZeroValuePosition.X) / stepWidth);
        }

        public static double Frame2LogicalX(GraphManager graphManager, int frame)
        {
            // The graphManager argument is not used; logical X depends only on FrameWidth.
            return frame * GraphSetting.FrameWidth;
        }

        public static Point GetRenderPosition(GraphManager graphManager, int frame, double logicalY)
        {
            // Combines a frame number and a logical Y into a render point in one call.
            double x = Frame2RenderX(graphManager, frame);
            double y = LogicalY2RenderY(graphManager, logicalY);
            return new Point(x, y);
        }

        public static double GetLinearY(LineControler headLineControler, LineControler tailLineControler, double x)
        {
            // Slope between the two controllers in logical units; controllers sharing an X give an
            // infinite or NaN slope.
            double k = (tailLineControler.LogicalPosition.Y - headLineControler.LogicalPosition.Y) / (tailLineControler.LogicalPosition.X - headLineControler.LogicalPosition.X);
            double y1 = (x - headLineControler.LogicalPosition.X) * k;
            return headLineControler.LogicalPosition.Y + y1;
        }

        public static double GetPolyY(LineControler headLineControler, LineControler tailLineControler, double x)
        {
            // A Poly segment holds the head's Y until the tail, so x does not matter.
            return headLineControler.LogicalPosition.Y;
        }

        //根据当前帧的位置计算渲染曲线后的x位置处所在的y值
        public static double GetBezierY(LineControler headLineControler, LineControler tailLineControler, double x)
        {
            // The curve is evaluated in render space, so x is converted there first and the
            // resulting Y is converted back to logical units.
            double renderX = LogicalX2RenderX(headLineControler.Line.CurrentGraphManager, x);
            // The head centre, the head's right adjustor, the tail's left adjustor and the tail
            // centre form the four Bezier control points.
            double renderY = GetBezierY(headLineControler.CenterPosition,
                                        headLineControler.RightCurveAdjustor.AdjustPosition,
                                        tailLineControler.LeftCurveAdjustor.AdjustPosition,
                                        tailLineControler.CenterPosition,
                                        renderX);
            return RenderY2LogicalY(headLineControler.Line.CurrentGraphManager, renderY);
        }

        public static double GetY(LineControler headLineControler, LineControler tailLineControler, double x)
        {
            // The head controller's LineType decides how the segment from head to tail is
            // interpolated; Smooth and Bezier share the cubic Bezier evaluation.
            switch (headLineControler.LineType)
            {
                case LineType.Linear:
                    return GetLinearY(headLineControler, tailLineControler, x);
                case LineType.Poly:
                    return GetPolyY(headLineControler, tailLineControler, x);
                case LineType.Smooth:
                case LineType.Bezier:
                    return GetBezierY(headLineControler, tailLineControler, x);
            }
            // Any LineType not listed yields NaN, which callers must treat as "no value".
            return double.NaN;
        }

        public static void ShowInformationBox(string message, string title)
        {
            // Shows a modal dialog with only an OK button.
            MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static bool ShowQuestionBox(string message, string title)
        {
            // Returns true only when OK is chosen; Cancel or closing the dialog gives false.
            return MessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK;
        }

        public static void PrintControlData(Dictionary<string, object> controlData, string indentation)
        {
            // Prints one line per entry and adds one space of indentation per nesting level.
            foreach(var kvp in controlData)
            {
                // Nested string-keyed and int-keyed dictionaries are printed as "key=" followed by
                // their entries, through the two mutually recursive overloads.
                if(kvp.Value is Dictionary<string, object>)
                {
                    Console.WriteLine(indentation + kvp.Key + "=");
                    PrintControlData(kvp.Value as Dictionary<string, object>, indentation + " ");
                     continue;
                }
                if(kvp.Value is Dictionary<int, object>)
                {
                    Console.WriteLine(indentation + kvp.Key + "=");
                    PrintControlData(kvp.Value as Dictionary<int, object>, indentation + " ");
                    continue;
                }
                // Other values are printed through string concatenation, so a null value prints as
                // an empty string after "=".
                Console.WriteLine(indentation + kvp.Key + "=" + kvp.Value);
            }
        }

        public static void PrintControlData(Dictionary<int, object> controlData, string indentation)
        {
            // Same walk as the string-keyed overload, for dictionaries keyed by int.
            foreach (var kvp in controlData)
            {
                if (kvp.Value is Dictionary<string, object>)
                {
                    Console.WriteLine(indentation + kvp.Key + "=");
                    PrintControlData(kvp.Value as Dictionary<string, object>, indentation + " ");
                    continue;
                }
                if (kvp.Value is Dictionary<int, object>)
                {
                    Console.WriteLine(indentation + kvp.Key + "=");
                    PrintControlData(kvp.Value as Dictionary<int, object>, indentation + " ");
                    continue;
                }
                Console.WriteLine(indentation + kvp.Key + "=" + kvp.Value);
            }
        }
    }
}

// Members of Helper.2.cs that this file did not hold; Helper.2.cs itself repeats this class and stays out of the build.
namespace CurveDataEditControlLib.Utils {
    internal static partial class Helper {

        /// <summary>
        /// The graphManager argument is not used; the result equals LogicalX2Frame(logicalX),
        /// rounded with banker's rounding.
        /// </summary>
        public static int LogicalX2Frame(GraphManager graphManager, Double logicalX) {
            return (int)Math.Round(logicalX / GraphSetting.FrameWidth);
        }

    }
}
