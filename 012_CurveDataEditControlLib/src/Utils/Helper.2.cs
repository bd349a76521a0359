/*
 * Static helpers for a curve editor: binary (de)serialization, modifier-key checks, frozen gray
 * brushes and pens, message boxes, and conversion between render coordinates (y grows downward)
 * and logical coordinates (y grows upward) and frame numbers. Every conversion reads the same
 * GraphManager state: ZeroValuePosition, CanvasXScale/CanvasYScale and
 * XValueQuotiety/YValueQuotiety. GetY picks how a segment between two LineControlers is evaluated
 * from the head's LineType. The Bezier path turns logical x into render x, finds t by sampling,
 * evaluates y with the same t and turns it back into logical y. Smooth curves get their adjustor
 * points from the three-point GetSmoothLineAdjustPosition, which draws a tangent through the
 * middle point.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Managers;

namespace CurveDataEditControlLib.Utils {
    internal static class Helper {
        #region serialize
        /// <summary>
        /// Reads one object graph from the byte array with the shared static formatter; whatever
        /// the formatter throws on bad data reaches the caller.
        /// </summary>
        public static object DeserializeData(byte[] buffer) {
            MemoryStream ms = new MemoryStream(buffer);
            object data = serializeFormatter.Deserialize(ms);
            ms.Close();
            return data;
        }

        public static byte[] SerializeData(object data) {
            MemoryStream ms = new MemoryStream();
            // After Serialize the stream position sits at the end, so the buffer is sized from
            // Length before rewinding.
            serializeFormatter.Serialize(ms, data);
            byte[] buffer = new byte[ms.Length];
            // Rewinding is required; without it Read starts at the end, copies nothing and the
            // returned buffer stays all zeros.
            ms.Seek(0, SeekOrigin.Begin);
            ms.Read(buffer, 0, (int)ms.Length); 
            ms.Close();
            return buffer;
        }
        #endregion
        /// <summary>
        /// 检查Alt是否按住
        /// </summary>
        /// <returns></returns>
        public static bool CheckAltKeyPressed() {
            // Equality means Alt is the only modifier held; Alt+Ctrl or Alt+Shift returns false.
            return Keyboard.Modifiers == ModifierKeys.Alt;
        }

        /// <summary>
        /// 检查Ctrl是否按住
        /// </summary>
        /// <returns></returns>
        public static bool CheckControlKeyPressed() {
            // True only when Control is held alone; Ctrl+Shift returns false, so callers can tell
            // plain Ctrl from chords.
            return Keyboard.Modifiers == ModifierKeys.Control;
        }

        /// <summary>
        /// 检查Shift是否按住
        /// </summary>
        /// <returns></returns>
        public static bool CheckShiftKeyPressed() {
            // True only when Shift is the sole modifier pressed.
            return Keyboard.Modifiers == ModifierKeys.Shift;
        }
        /// <summary>
        /// Step used when GetBezierT samples t from 0 to 1, giving up to about ten thousand
        /// evaluations per lookup.
        /// </summary>
        private static double bezierTIncreasement = 0.0001;
        /// <summary>
        /// Tolerance, in the same units as the x values, that the six-argument CheckBezierTValid
        /// accepts as a match.
        /// </summary>
        private static double bezierTErrorValue = 1;
        /// <summary>
        /// One formatter instance serves both SerializeData and DeserializeData.
        /// </summary>
        private static IFormatter serializeFormatter = new BinaryFormatter();

        /// <summary>
        /// 获取贝塞尔曲线T值
        /// </summary>
        /// <param name="x1"></param>
        /// <param name="x2"></param>
        /// <param name="x3"></param>
        /// <param name="x4"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        private static double GetBezierT(double x1, double x2, double x3, double x4, double x) {
            // Starts at -1 as a "nothing seen yet" marker; the first sample always replaces both
            // values.
            var tValue = -1.0;
            var errorValue = -1.0;
            // Walks t forward and keeps the closest x found so far, stopping as soon as a sample
            // is no closer than the best. The result is the first local minimum of |x - X(t)|.
            // Example: with control xs 0, 33.33, 66.67, 100 the curve is about 100t, so target 25
            // stops near t = 0.25.
            for (var t = 0.0; t <= 1; t += bezierTIncreasement) {
                var xValue = GetBezierX(x1, x2, x3, x4, t);
                var temp = Math.Abs(x - xValue);
                if (temp < errorValue || errorValue == -1) {
                    errorValue = temp;
                    tValue = t;
                } else if (errorValue != -1) {
                    break;
                }
            }
            return tValue;
        }

        private static double GetBezierT1(double x1, double x2, double x3, double x4, double x) {
            var tValue = -1.0;
            double a = 3 * (x2 - x1);
            double b = 3 * (x3 - x2) - a;
            double c = x4 - x1 - a - b;
            double d = x1 - x;
            double equal1 = b * b - 3 * c * a;
            double equal2 = b * a - 9 * c * d;
            double equal3 = a * a - 3 * b * d;
            if (equal1 == 0 && equal2 == 0) {
                tValue = -a / b;
                return tValue;
            }
            double equal = equal2 * equal2 - 4.0 * equal1 * equal3;
            if (equal > 0) {
                var x11 = equal1 * b + 3 * c * (-equal2 + Math.Pow(equal, 0.5) / 2);
                var x22 = equal1 * b + 3 * c * (-equal2 - Math.Pow(equal, 0.5) / 2);
                tValue = (-b - Math.Pow(x11, 0) - Math.Pow(x22, 0)) / (3 * c);
            } else if (equal == 0) {
                double k = equal2 / equal1;
                tValue = -b / c + k;
                if (!CheckBezierTValid(tValue)) {
                    tValue = -k / 2;
                }
            }
            return tValue;
        }

        /// <summary>
        /// Finds t by matching the target against the four X coordinates, then evaluates Y at that
        /// same t. This gives the curve's y at render x, assuming the curve's x grows along t.
        /// </summary>
        public static double GetBezierY(Point p1, Point p2, Point p3, Point p4, double x) {
            double tValue = GetBezierT(p1.X, p2.X, p3.X, p4.X, x);
            if (tValue == -1) {
                return double.NaN;
            }
            double yValue = GetBezierY(p1.Y, p2.Y, p3.Y, p4.Y, tValue);
            return yValue;
        }

        /// <summary>
        /// 获取贝塞尔曲线的X坐标
        /// </summary>
        /// <param name="x1"></param>
        /// <param name="x2"></param>
        /// <param name="x3"></param>
        /// <param name="x4"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private static double GetBezierX(double x1, double x2, double x3, double x4, double t) {
            // Cubic Bernstein form (1-t)^3 x1 + 3t(1-t)^2 x2 + 3t^2(1-t) x3 + t^3 x4. At t = 0.5
            // it gives (x1 + 3x2 + 3x3 + x4) / 8; t = 0 and t = 1 return x1 and x4.
            var temp = 1 - t;
            var xValue = Math.Pow(temp, 3) * x1 + 3 * t * Math.Pow(temp, 2) * x2 + 3 * Math.Pow(t, 2) * temp * x3 + Math.Pow(t, 3) * x4;
            return xValue;
        }

        /// <summary>
        /// 获取贝塞尔曲线的Y坐标
        /// </summary>
        /// <param name="y1"></param>
        /// <param name="y2"></param>
        /// <param name="y3"></param>
        /// <param name="y4"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private static double GetBezierY(double y1, double y2, double y3, double y4, double t) {
            // Same cubic as GetBezierX applied to the y coordinates, so a t found from x gives the
            // matching y.
            var temp = 1 - t;
            var yValue = Math.Pow(temp, 3) * y1 + 3 * t * Math.Pow(temp, 2) * y2 + 3 * Math.Pow(t, 2) * temp * y3 + Math.Pow(t, 3) * y4;
            return yValue;
        }

        /// <summary>
        /// 检查t值是否有效
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private static bool CheckBezierTValid(double t) {
            // Inclusive range: exactly 0 and exactly 1 count as valid.
            if (t >= 0 && t <= 1) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查两个值是否在误差范围内相等
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <param name="errorValue"></param>
        /// <returns></returns>
        private static bool ValueEquals(double d1, double d2, double errorValue) {
            // Strict comparison; a difference exactly equal to errorValue counts as unequal.
            if (Math.Abs(d1 - d2) < errorValue) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查t值是否有效
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private static bool CheckBezierTValid(double x1, double x2, double x3, double x4, double x, double t) {
            // Recomputes the curve's x at t and accepts t when it lands within bezierTErrorValue
            // of the target x.
            var temp = 1 - t;
            var xValue = Math.Pow(temp, 3) * x1 + 3 * t * Math.Pow(temp, 2) * x2 + 3 * Math.Pow(t, 2) * temp * x3 + Math.Pow(t, 3) * x4;
            if (ValueEquals(xValue, x, bezierTErrorValue)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A render point is valid only if its nearest frame lies in [MinFrame, MaxFrame] and its
        /// logical y lies in [MinY, MaxY], both bounds inclusive. The frame is rounded, so a point
        /// up to half a grid cell past the edge can still pass.
        /// </summary>
        public static bool CheckLineControlerCenterPositionValid(Line line, Point p) {
            GraphManager graphManager = line.CurrentGraphManager;
            int frame = RenderX2Frame(graphManager, p.X);
            if (frame < line.MinFrame || frame > line.MaxFrame) {
                return false;
            }
            double y = RenderY2LogicalY(graphManager, p.Y);
            if (y < line.MinY || y > line.MaxY) {
                return false;
            }
            return true;
        }

        public static Color GetColor(byte b) {
            // All three channels take the same byte, so the result is always a gray from black (0)
            // to white (255).
            var color = Color.FromRgb(b, b, b);
            return color;
        }

        public static Brush GetBrush(byte b) {
            var c = GetColor(b);
            var brush = new SolidColorBrush(c);
            // Freezing makes the brush read-only and lets it be shared across threads and redraws
            // without change tracking.
            brush.Freeze();
            return brush;
        }

        public static Pen GetPen(byte b) {
            var c = GetColor(b);
            var brush = new SolidColorBrush(c);
            brush.Freeze();
            // One-unit-thick pen; the pen is frozen as well as its brush so it can be reused
            // freely.
            var pen = new Pen(brush, 1);
            pen.Freeze();
            return pen;
        }

        public static Point GetCenterPosition(Rect regionRect) {
            // The int cast truncates toward zero, so a center of 5.5 becomes 5 and -5.5 becomes
            // -5, keeping the point on whole units.
            double x = (int)((regionRect.Left + regionRect.Right) / 2);
            double y = (int)((regionRect.Top + regionRect.Bottom) / 2);
            Point position = new Point(x, y);
            return position;
        }

        public static FormattedText GetMarkText(double markValue, int decimalCount) {
            // Text passes through FormatDoubleString, so whole values print with no decimals
            // whatever decimalCount is; typeface, size and brush come from GraphSetting.
            string text = FormatDoubleString(markValue, decimalCount);
            FormattedText markText = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, GraphSetting.TextTypeface, GraphSetting.TextSize, GraphSetting.ForegroundBrush);
            return markText;
        }

        public static Cursor GetCursor(System.Drawing.Bitmap bitmap) {
            return BitmapCursor.CreateCursor(bitmap);
        }

        public static Cursor GetCursor(System.Drawing.Icon icon) {
            // The icon is turned into a bitmap first so both overloads go through the same
            // BitmapCursor path.
            return BitmapCursor.CreateCursor(icon.ToBitmap());
        }

        /// <summary>
        /// 获取选中线条的控制点区域
        /// </summary>
        /// <param name="lineControlerGroup"></param>
        /// <returns></returns>
        public static Rect GetRegion(GraphManager graphManager, List<LineControler> lineControlerGroup) {
            // NaN marks "no value yet", so the first controller sets all four bounds; with an
            // empty list they stay NaN and are passed to Rect.
            double minX = double.NaN;
            double maxX = double.NaN;
            double minY = double.NaN;
            double maxY = double.NaN;
            foreach (LineControler lineControler in lineControlerGroup) {
                var position = lineControler.CenterPosition;
                if (double.IsNaN(minX) || position.X < minX) {
                    minX = position.X;
                }
                if (double.IsNaN(maxX) || position.X > maxX) {
                    maxX = position.X;
                }
                if (double.IsNaN(minY) || position.Y < minY) {
                    minY = position.Y;
                }
                if (double.IsNaN(maxY) || position.Y > maxY) {
                    maxY = position.Y;
                }
            }
            // Bounding box of the controllers' center positions; a single controller gives a
            // zero-sized rect at its center.
            Rect region = new Rect(minX, minY, maxX - minX, maxY - minY);
            return region;
        }

        public static Size GetCanvasSize(GraphManager graphManager, Size viewportSize, Rect rect) {
            double canvasWidth = viewportSize.Width;
            // Width doubles when the rect lies wholly on one side of zero, both edges positive or
            // both negative. A rect that spans or touches zero keeps the viewport width. Example:
            // viewport 800 and rect 10..50 give 1600 plus twice CanvasScrollOffset.
            if (rect.Left > 0 && rect.Right > 0 || rect.Left < 0 && rect.Right < 0) {
                canvasWidth = viewportSize.Width * 2;
            }
            // The scroll margin is added on both sides whether or not the size was doubled.
            canvasWidth += GraphSetting.CanvasScrollOffset * 2;
            double canvasHeigth = viewportSize.Height;
            // Same rule on the vertical axis, using Top and Bottom.
            if (rect.Top > 0 && rect.Bottom > 0 || rect.Top < 0 && rect.Bottom < 0) {
                canvasHeigth = viewportSize.Height * 2;
            }
            canvasHeigth += GraphSetting.CanvasScrollOffset * 2;
            var canvasSize = new Size(canvasWidth, canvasHeigth);
            return canvasSize;
        }

        public static Vector FormatMoveOffset(GraphManager graphManager, Vector moveOffset) {
            Vector vector = new Vector(moveOffset.X, moveOffset.Y);
            var offsetX = GetGridXOffset(graphManager);
            // Cuts X down to whole grid cells toward zero; Y passes through unchanged. Example:
            // cell width 10 turns 27 into 20 and -27 into -20.
            vector.X = (int)(vector.X / offsetX) * offsetX;
            return vector;
        }

        /// <summary>
        /// 检查当前位置是否是格式化位置,以帧来衡量
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool IsFormattedPosition(GraphManager graphManager, Point p) {
            var currentX = p.X;
            var offsetX = GetGridXOffset(graphManager);
            // Rounds the offset from the zero line to the nearest cell and rebuilds the x. The
            // position counts as formatted only if the exact double equals that grid x, with no
            // tolerance.
            var formattedX = graphManager.ZeroValuePosition.X + Math.Round((p.X - graphManager.ZeroValuePosition.X) / offsetX) * offsetX;
            return currentX == formattedX;
        }

        /// <summary>
        /// 获取线条控制点的格式化位置，一个格子显示一帧
        /// </summary>
        /// <param name="zeroValuePosition"></param>
        /// <param name="position"></param>
        /// <param name="xScale"></param>
        /// <returns></returns>
        public static Point GetLineControlerFormattedPosition(Point zeroValuePosition, Point position, double xScale) {
            Point realPosition = new Point();
            realPosition.Y = position.Y;
            // Cell width here is FrameWidth times xScale, with no division by a value quotient,
            // unlike GetGridXOffset.
            var offset = GraphSetting.FrameWidth * xScale;
            // realX is the grid line reached by truncating toward the zero line.
            var realX = zeroValuePosition.X + (int)((position.X - zeroValuePosition.X) / offset) * offset;
            // temp is the neighbouring grid line one cell further from zero, on the same side as
            // position.
            var temp = realX + offset;
            if (realX < zeroValuePosition.X) {
                temp = realX - offset;
            }
            // Picks whichever of the two grid lines is closer, keeping realX on a tie. Example:
            // zero 100, cell 20, x 135 gives realX 120 and temp 140, so 140 wins. For x 65, realX
            // is 80 and temp is 60, so 60 wins.
            if (Math.Abs(position.X - realX) > Math.Abs(position.X - temp)) {
                realPosition.X = temp;
            } else {
                realPosition.X = realX;
            }
            return realPosition;
        }

        /// <summary>
        /// 获得两点之间的距离
        /// </summary>
        /// <param name="position1"></param>
        /// <param name="position2"></param>
        /// <returns></returns>
        public static double GetPositionDistance(Point position1, Point position2) {
            // Euclidean distance between the two points.
            var result = Math.Pow(position2.X - position1.X, 2) + Math.Pow(position2.Y - position1.Y, 2);
            result = Math.Sqrt(result);
            return result;
        }

        /// <summary>
        /// 以指定小数位数格式化一个double类型的值
        /// </summary>
        /// <param name="value">需要格式化的double值</param>
        /// <param name="decimalCount">小数位数，范围：0到15。-1表示不保留小数</param>
        /// <returns>格式化后的值</returns>
        public static string FormatDoubleString(double value, int decimalCount) {
            // A decimalCount of -1, or a value with no fractional part, prints through an int
            // cast. That cast truncates: -1 with 2.7 gives "2", and 3.0 gives "3".
            if (decimalCount == -1 || Math.Floor(value) == value) {
                return string.Format("{0}", (int)value);
            }
            // Builds a format such as "{0:F2}" for decimalCount 2, so 2.5 prints as "2.50" in the
            // current culture.
            var format = string.Format("{{0:F{0}}}", decimalCount);
            return string.Format(format, value);
        }

        /// <summary>
        /// 检查角平分线的弧度是否有效
        /// 曲线的切线不能垂直
        /// 不能与第一条直线平行
        /// 不能与第二条直线平行
        /// 不能是0
        /// </summary>
        /// <param name="radian"></param>
        /// <param name="connectorPosition1"></param>
        /// <param name="connectorPosition2"></param>
        /// <param name="connectorPosition3"></param>
        /// <returns></returns>
        private static bool CheckAngularBisectorRadianValid(double radian, Point connectorPosition1, Point connectorPosition2, Point connectorPosition3) {
            // Angles are compared after rounding to two decimals. A bisector rounding to 0 is
            // rejected; one rounding to 1.57 (vertical) is accepted without further checks.
            if (Math.Round(radian, 2) == 0) {
                return false;
            }
            if (Math.Round(radian, 2) == Math.Round(Math.PI / 2, 2)) {
                return true;
            }
            var x1 = connectorPosition1.X;
            var y1 = connectorPosition1.Y;
            var x2 = connectorPosition2.X;
            var y2 = connectorPosition2.Y;
            var x3 = connectorPosition3.X;
            var y3 = connectorPosition3.Y;
            // Line through the middle point with slope tan(radian), intersected with the chord
            // from point 1 to point 3.
            var k = Math.Tan(radian);
            var b = y2 - k * x2;
            var k1 = (y3 - y1) / (x3 - x1);
            var b1 = y1 - k1 * x1;
            var x = (b - b1) / (k1 - k);
            // Accepted only when the crossing falls strictly between x1 and x3, which needs x1 <
            // x3.
            if (x > x1 && x < x3) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 换算成角度
        /// </summary>
        /// <param name="radian"></param>
        /// <returns></returns>
        private static double GetAngle(double radian) {
            // Radians to degrees, e.g. PI/2 gives 90.
            double angle = (radian * 180) / Math.PI;
            return angle;
        }

        public static Point[] GetSmoothLineAdjustPosition(Point connectorPosition1, Point connectorPosition2, Point connectorPosition3) {
            var x1 = connectorPosition1.X;
            var y1 = connectorPosition1.Y;
            var x2 = connectorPosition2.X;
            var y2 = connectorPosition2.Y;
            var x3 = connectorPosition3.X;
            var y3 = connectorPosition3.Y;
            // Each segment's angle comes from Atan of its slope, in (-PI/2, PI/2); a vertical
            // segment is set to PI/2 directly instead of dividing by zero.
            var radian1 = Math.PI / 2;
            if (x2 != x1) {
                var k1 = (y2 - y1) / (x2 - x1);
                radian1 = Math.Atan(k1);
            }
            var radian2 = Math.PI / 2;
            if (x3 != x2) {
                double k2 = (y3 - y2) / (x3 - x2);
                radian2 = Math.Atan(k2);
            }
            // Average of the two segment angles. radianRight is its perpendicular, shifted by PI/2
            // in whichever direction stays near the range.
            var radian = (radian1 + radian2) / 2;
            var radianRight = radian;
            if (radian >= Math.PI / 2) {
                radianRight = radian - Math.PI / 2;
            } else {
                radianRight = radian + Math.PI / 2;
            }
            // If the averaged angle fails the check, the roles swap: the average becomes the
            // tangent and its perpendicular is checked. If that fails too, null is returned and no
            // adjustors exist. Example: points (0,0), (10,10), (20,0) average to 0, which fails,
            // so the tangent becomes horizontal through (10,10).
            if (!CheckAngularBisectorRadianValid(radian, connectorPosition1, connectorPosition2, connectorPosition3)) {
                radianRight = radian;
                if (radian >= Math.PI / 2) {
                    radian = radian - Math.PI / 2;
                } else {
                    radian = radian + Math.PI / 2;
                }
                if (!CheckAngularBisectorRadianValid(radian, connectorPosition1, connectorPosition2, connectorPosition3)) {
                    return null;
                }
            }
            var k = Math.Tan(radianRight);
            var b = y2 - k * x2;
            // Samples the tangent line ten units left of the middle point to test its symmetry.
            var x = x2 - 10;
            var y = k * x + b;
            var bezierPosition = new Point(x, y);
            var distance1 = Helper.GetDistance(connectorPosition1, connectorPosition2, bezierPosition);
            var distance2 = Helper.GetDistance(connectorPosition3, connectorPosition2, bezierPosition);
            // The tangent is kept only if that sample is equally far, to two decimals, from both
            // segment lines. In the example above, (0,10) is about 7.07 from both y = x and y = 20
            // - x.
            if (Math.Round(distance1, 2) != Math.Round(distance2, 2)) {
                return null;
            }
            // The left adjustor comes from point 1 and the tangent.
            var leftAdjustPosition = GetSmoothLineAdjustPosition(connectorPosition1, connectorPosition2, k, b);
            var positionX1 = (connectorPosition1.X + connectorPosition2.X) / 2;
            // If the left adjustor falls left of the midpoint between points 1 and 2, it moves to
            // one unit right of that midpoint.
            if (leftAdjustPosition.X < positionX1) {
                leftAdjustPosition.X = positionX1 + 1;
            }
            var rightAdjustPosition = GetSmoothLineAdjustPosition(connectorPosition3, connectorPosition2, k, b);
            var positionX2 = (connectorPosition3.X + connectorPosition2.X) / 2;
            // The right adjustor is mirrored: it is held one unit left of the midpoint between
            // points 2 and 3.
            if (rightAdjustPosition.X > positionX2) {
                rightAdjustPosition.X = positionX2 - 1;
            }
            // Order is left adjustor then right adjustor; callers get null instead of an array
            // whenever a check above failed.
            Point[] result = { leftAdjustPosition, rightAdjustPosition };
            return result;
        }

        public static Point GetSmoothLineAdjustPosition(Point borderPosition, Point centerPosition, double tangentK, double tangentB) {
            var borderPositionX = borderPosition.X;
            var borderPositionY = borderPosition.Y;
            var centerPositionX = centerPosition.X;
            var centerPositionY = centerPosition.Y;
            var distance = 0.0;
            double adjustPositionX, adjustPositionY;
            // With a horizontal tangent the perpendicular would have infinite slope, so this
            // branch offsets along x instead. It moves LineSmoothOffsetRate times the horizontal
            // gap toward the border point and keeps the center's y. Example: center x 10 and
            // border x 0 put the adjustor at 10 - 10*rate.
            if (tangentK == 0) {
                distance = Math.Abs(centerPositionX - borderPositionX) * GraphSetting.LineSmoothOffsetRate;
                adjustPositionX = centerPositionX - distance;
                if (borderPositionX > centerPositionX) {
                    adjustPositionX = centerPositionX + distance;
                }
                adjustPositionY = centerPositionY;
            } else {
                // Drops a perpendicular from the border point onto the tangent; its foot is the
                // intersection computed next.
                var chuizhiK = -1 / tangentK;
                var chuizhiB = borderPositionY - chuizhiK * borderPositionX;
                var tangentX = (chuizhiB - tangentB) / (tangentK - chuizhiK);
                var tangentY = tangentK * tangentX + tangentB;
                var tangentPosition = new Point(tangentX, tangentY);
                distance = Helper.GetPositionDistance(tangentPosition, centerPosition) * GraphSetting.LineSmoothOffsetRate;
                // The adjustor moves from the center toward that foot by LineSmoothOffsetRate.
                // Example: tangent y = x through (10,10) and border (0,4) give a foot at (2,2). A
                // rate of 0.5 would place the adjustor at (6,6).
                var offsetX = (tangentX - centerPositionX) * GraphSetting.LineSmoothOffsetRate;
                adjustPositionX = centerPositionX + offsetX;
                var offsetY = (tangentY - centerPositionY) * GraphSetting.LineSmoothOffsetRate;
                adjustPositionY = centerPositionY + offsetY;
            }
            var adjustPosition = new Point(adjustPositionX, adjustPositionY);
            return adjustPosition;
        }

        /// <summary>
        /// 获得点到直线的距离
        /// </summary>
        /// <param name="linePoint1"></param>
        /// <param name="linePoint2"></param>
        /// <param name="currentPoint"></param>
        /// <returns></returns>
        public static double GetDistance(Point linePoint1, Point linePoint2, Point currentPoint) {
            var x1 = linePoint1.X;
            var y1 = linePoint1.Y;
            var x2 = linePoint2.X;
            var y2 = linePoint2.Y;
            var x3 = currentPoint.X;
            var y3 = currentPoint.Y;
            // Line through the two points in the form a1*x + b1*y + c1 = 0. c1 reduces to x2*y1 -
            // x1*y2; the distance is |a1*x3 + b1*y3 + c1| / sqrt(a1^2 + b1^2).
            var a1 = y2 - y1;
            var b1 = x1 - x2;
            var c1 = y2 * (x2 - x1) - x2 * (y2 - y1);
            var distance = Math.Abs(a1 * x3 + b1 * y3 + c1) / Math.Sqrt(a1 * a1 + b1 * b1);
            return distance;
        }

        public static double GetGridXOffset(GraphManager graphManager) {
            // Render width of one frame: FrameWidth turned from logical to render units by the
            // same scale/quotient as LogicalX2RenderX, so frame n sits n cells from the zero line.
            var offset = GraphSetting.FrameWidth * graphManager.CanvasXScale / graphManager.XValueQuotiety;
            return offset;
        }

        /// <summary>
        /// 界面上的值转换为对应的逻辑值
        /// </summary>
        /// <param name="renderValue"></param>
        /// <param name="valueScale">值的缩放比例</param>
        /// <param name="valueQuotiety">值的系数比例</param>
        /// <returns></returns>
        public static double RenderValue2LogicalValue(double renderValue, double valueScale, double valueQuotiety) {
            // Inverse of LogicalValue2RenderValue; example: render 50, scale 2, quotient 10 gives
            // logical 250, and 250 goes back to 50.
            double logicalValue = renderValue / valueScale * valueQuotiety;
            return logicalValue;
        }

        /// <summary>
        /// 逻辑值转换为界面上的值
        /// </summary>
        /// <param name="logicalValue"></param>
        /// <param name="valueScale">值的缩放比例</param>
        /// <param name="valueQuotiety">值的系数比例</param>
        /// <returns></returns>
        public static double LogicalValue2RenderValue(double logicalValue, double valueScale, double valueQuotiety) {
            double renderValue = logicalValue * valueScale / valueQuotiety;
            return renderValue;
        }


        public static Point RenderPosition2LogicalPosition(GraphManager graphManager, Point renderPosition) {
            double logicalX = RenderX2LogicalX(graphManager, renderPosition.X);
            double logicalY = RenderY2LogicalY(graphManager, renderPosition.Y);
            Point logicalPosition = new Point(logicalX, logicalY);
            return logicalPosition;
        }
        public static Point LogicalPosition2RenderPosition(GraphManager graphManager, Point logicalPosition) {
            double renderX = LogicalX2RenderX(graphManager, logicalPosition.X);
            double renderY = LogicalY2RenderY(graphManager, logicalPosition.Y);
            Point renderPosition = new Point(renderX, renderY);
            return renderPosition;
        }
        public static double RenderX2LogicalX(GraphManager graphManager, double renderX) {
            // The x offset is measured from the zero position and then scaled, so render x equal
            // to ZeroValuePosition.X is logical 0.
            double logicalX = renderX - graphManager.ZeroValuePosition.X;
            logicalX = logicalX / graphManager.CanvasXScale * graphManager.XValueQuotiety;
            return logicalX;
        }

        public static double RenderY2LogicalY(GraphManager graphManager, double renderY) {
            // Subtracted the other way because render y grows downward. Example: zero y 300,
            // render y 200, scale and quotient 1 give logical 100.
            double logicalY = graphManager.ZeroValuePosition.Y - renderY;
            logicalY = logicalY / graphManager.CanvasYScale * graphManager.YValueQuotiety;
            return logicalY;
        }
        public static double LogicalX2RenderX(GraphManager graphManager, double logicalX) {
            return LogicalX2RenderX(graphManager.ZeroValuePosition.X, graphManager.CanvasXScale, graphManager.XValueQuotiety, logicalX);
        }

        public static double LogicalX2RenderX(double zeroValuePositionX, double canvasXScale, double xValueQuotiety, double logicalX) {
            // Inverse of RenderX2LogicalX: scale the logical value, then shift by the zero
            // position.
            double renderX = logicalX * canvasXScale / xValueQuotiety;
            renderX = zeroValuePositionX + renderX;
            return renderX;
        }

        public static double LogicalY2RenderY(GraphManager graphManager, double logicalY) {
            return LogicalY2RenderY(graphManager.ZeroValuePosition.Y, graphManager.CanvasYScale, graphManager.YValueQuotiety, logicalY);
        }

        public static double LogicalY2RenderY(double zeroValuePositionY, double canvasYScale, double yValueQuotiety, double logicalY) {
            double renderY = logicalY * canvasYScale / yValueQuotiety;
            // Subtracting flips the axis back so larger logical y draws higher on screen.
            renderY = zeroValuePositionY - renderY;
            return renderY;
        }


        public static int LogicalX2Frame(GraphManager graphManager, Double logicalX) {
            // Math.Round defaults to round-half-to-even, so logical x of exactly 2.5 frame widths
            // maps to frame 2 and 3.5 to frame 4.
            int frame = (int)Math.Round(logicalX / GraphSetting.FrameWidth);
            return frame;
        }

        public static double RenderY2LogicalY(double zeroValueY, double yScale, double yValueQuotiety, double renderY) {
            // Same result as the GraphManager overload, written as a negated (renderY - zero) so
            // it takes plain values.
            double logicalY = (renderY - zeroValueY) / yScale * yValueQuotiety;
            logicalY = -logicalY;
            return logicalY;
        }

        public static double Frame2RenderX(GraphManager graphManager, int frame) {
            // Frame to render x goes through GetGridXOffset, matching Frame2LogicalX followed by
            // LogicalX2RenderX.
            double renderX = graphManager.ZeroValuePosition.X + Frame2RenderValue(graphManager, frame);
            return renderX;
        }

        public static double Frame2RenderValue(GraphManager graphManager, int frame) {
            var offsetX = GetGridXOffset(graphManager);
            var value = frame * offsetX;
            return value;
        }

        public static int RenderX2Frame(GraphManager graphManager, double x) {
            var offsetX = GetGridXOffset(graphManager);
            // Nearest frame to a render x, with the same half-to-even rounding as LogicalX2Frame.
            int frame = (int)Math.Round((x - graphManager.ZeroValuePosition.X) / offsetX);
            return frame;
        }

        public static double Frame2LogicalX(GraphManager graphManager, int frame) {
            // A frame's logical x is a plain multiple of FrameWidth, with no scale or zero offset.
            double logicalX = frame * GraphSetting.FrameWidth;
            return logicalX;
        }

        public static Point GetRenderPosition(GraphManager graphManager, int frame, double logicalY) {
            // x snaps to the frame's grid line while y keeps its exact logical value.
            double x = Frame2RenderX(graphManager, frame);
            double y = LogicalY2RenderY(graphManager, logicalY);
            Point renderPosition = new Point(x, y);
            return renderPosition;
        }

        public static double GetLinearY(LineControler headLineControler, LineControler tailLineControler, double x) {
            // Straight line through the two controllers' logical positions. Example: head (0,10),
            // tail (10,30) and x 5 give slope 2 and y 20. Equal X values make the double division
            // give infinity or NaN rather than throw.
            var k = (tailLineControler.LogicalPosition.Y - headLineControler.LogicalPosition.Y) / (tailLineControler.LogicalPosition.X - headLineControler.LogicalPosition.X);
            var x2 = x - headLineControler.LogicalPosition.X;
            var y2 = x2 * k;
            var y3 = headLineControler.LogicalPosition.Y + y2;
            return y3;
        }

        public static double GetPolyY(LineControler headLineControler, LineControler tailLineControler, double x) {
            // Step segment: the head's Y holds across the whole span, whatever x is.
            return headLineControler.LogicalPosition.Y;
        }

        public static double GetBezierY(LineControler headLineControler, LineControler tailLineControler, double x) {
            // Controller centers and adjustor positions are used as render coordinates, so x goes
            // to render space first and the resulting y comes back to logical.
            double renderX = Helper.LogicalX2RenderX(headLineControler.Line.CurrentGraphManager, x);
            // The cubic's control points are the head's center, the head's right adjustor, the
            // tail's left adjustor and the tail's center, in that order.
            double renderY = Helper.GetBezierY(headLineControler.CenterPosition, headLineControler.RightCurveAdjustor.AdjustPosition, tailLineControler.LeftCurveAdjustor.AdjustPosition, tailLineControler.CenterPosition, renderX);
            var logicalY = Helper.RenderY2LogicalY(headLineControler.Line.CurrentGraphManager, renderY);
            return logicalY;
        }

        public static double GetY(LineControler headLineControler, LineControler tailLineControler, double x) {
            // Only the head controller's LineType decides the segment shape. Smooth and Bezier
            // share the same cubic evaluation, and any other type gives NaN.
            switch (headLineControler.LineType) {
                case LineType.Linear:
                    return GetLinearY(headLineControler, tailLineControler, x);
                case LineType.Poly:
                    return GetPolyY(headLineControler, tailLineControler, x);
                case LineType.Smooth:
                case LineType.Bezier:
                    return GetBezierY(headLineControler, tailLineControler, x);
            }
            return double.NaN;
        }

        public static void ShowInformationBox(string message, string title) {
            // Blocking OK-only dialog with an information icon.
            var result = MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static bool ShowQuestionBox(string message, string title) {
            // Returns true only for OK; Cancel or any other close result gives false.
            var result = MessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            return result == MessageBoxResult.OK;
        }
    }
}
