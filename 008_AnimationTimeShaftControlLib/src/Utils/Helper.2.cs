/*
 * Static helpers for a WPF animation timeline control. They round-trip objects through binary
 * serialization and read the current modifier-key and mouse-button state. They convert between
 * frame numbers, render offsets and logical values using a GraphManager's XScale and
 * XValueQuotiety, and snap positions to the frame grid. They also evaluate cubic Bezier curves by
 * solving for t from x, convert colors to and from text, apply GraphSetting brushes to controls,
 * and keep an in-memory log. The log state is one shared StringBuilder: AddLog fills it and
 * SaveLog writes it out, alongside one shared BinaryFormatter and a lazily created Random.
 */
using System;
using System.Text;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;

using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Elements;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace AnimationTimeShaftControlLib.Utils
{
    static class Helper
    {
        #region 成员变量

        /// <summary>
        /// PrintMessage writes to the console only when this is true; it starts false and nothing
        /// shown here sets it.
        /// </summary>
        private static bool debugMode = false;
        /// <summary>
        /// Maximum number of characters FormatTextBlockText keeps; longer text is cut, not
        /// ellipsized.
        /// </summary>
        private static int maxTextBlockLength = 50;
        /// <summary>
        /// Tolerance, in x units, within which a solved Bezier t must reproduce the requested x to
        /// be accepted.
        /// </summary>
        private static double bezierErrorValue = 1;

        /// <summary>
        /// Created on first use by InitRandomObject, so GetRandomColor must go through that call
        /// before using it.
        /// </summary>
        private static System.Random randomObject;

        /// <summary>
        /// One formatter instance shared by SerializeData and DeserializeData, so data written by
        /// one can be read back by the other.
        /// </summary>
        private static IFormatter serializeFormatter = new BinaryFormatter();

        #endregion

        #region 序列函数

        public static object DeserializeData(byte[] buffer)
        {
            // The stream wraps the caller's buffer, which must hold exactly what SerializeData
            // produced.
            MemoryStream stream = new MemoryStream(buffer);
            object data = serializeFormatter.Deserialize(stream);
            stream.Close();
            return data;
        }

        public static byte[] SerializeData(object data)
        {
            MemoryStream stream = new MemoryStream();
            // After Serialize the stream position sits at the end, so the buffer is sized from
            // Length and the stream is rewound before reading it back.
            serializeFormatter.Serialize(stream, data);
            byte[] buffer = new byte[stream.Length];
            stream.Seek(0, SeekOrigin.Begin);
            stream.Read(buffer, 0, (int)stream.Length);
            stream.Close();
            return buffer;
        }

        #endregion

        #region 按键检测

        public static bool CheckControlKeyPressed()
        {
            // Keyboard.Modifiers reports the keys held at the moment of the call, not when an
            // earlier input event fired.
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                return true;
            }
            return false;
        }

        public static bool CheckShiftKeyPressed()
        {
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0)
            {
                return true;
            }
            return false;
        }

        public static bool CheckAltKeyPressed()
        {
            if ((Keyboard.Modifiers & ModifierKeys.Alt) != 0)
            {
                return true;
            }
            return false;
        }

        public static bool MouseButtonPressed(MouseEventArgs e)
        {
            // True if any of left, right or middle is held; the extra X buttons are not checked.
            if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed || e.MiddleButton == MouseButtonState.Pressed)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 转换

        /// <summary>
        /// 获取帧在坐标系中的x偏移值
        /// </summary>
        public static double GetGridXOffset(GraphManager graphManager)
        {
            // With no manager, scale and quotiety are treated as 1, so one grid cell is just the
            // raw frame width.
            if (graphManager == null)
            {
                return GraphSetting.FrameWidth;
            }

            // The render width of a single frame is the grid spacing that the snapping helpers
            // below divide by.
            double value = Frame2RenderValue(graphManager, 1);
            return value;
        }

        public static string FormatTextBlockText(string content)
        {
            if (content.Length <= maxTextBlockLength)
            {
                return content;
            }
            // Text of exactly 50 characters is returned whole; a 60-character name keeps its first
            // 50.
            return content.Substring(0, maxTextBlockLength);
        }

        /// <summary>
        /// 获取所对应的渲染偏移值
        /// </summary>
        public static double Frame2RenderValue(GraphManager graphManager, int frame)
        {
            // For example, with a frame width of 10, XScale 2 and XValueQuotiety 4, frame 10 maps
            // to 10 * 10 * 2 / 4 = 50.
            double value = frame * GraphSetting.FrameWidth * graphManager.XScale / graphManager.XValueQuotiety;
            return value;
        }

        /// <summary>
        /// 获取所对应的逻辑帧
        /// </summary>
        public static int RenderValue2Frame(GraphManager graphManager, double renderValue)
        {
            // Inverse of Frame2RenderValue, rounded to the nearest frame: with the same settings,
            // 50 gives 50 / 10 / 2 * 4 = 10, and 52 still rounds to 10.
            int frame = (int)Math.Round(renderValue / GraphSetting.FrameWidth / graphManager.XScale * graphManager.XValueQuotiety);
            return frame;
        }

        #endregion

        #region 逻辑点转换为渲染点

        public static double RenderValue2LogicalValue(GraphManager graphManager, double renderValue)
        {
            return RenderValue2LogicalValue(graphManager.XScale, graphManager.XValueQuotiety, renderValue);
        }
        public static double RenderValue2LogicalValue(double scale, double valueQuotiety, double renderValue)
        {
            // Unlike the frame conversions, no frame width or rounding is applied, so the result
            // stays fractional; scale 2, quotiety 4 and render value 5 give 10.
            double logicalValue = renderValue / scale * valueQuotiety;
            return logicalValue;
        }

        public static double LogicalValue2RenderValue(GraphManager graphManager, double logicalValue)
        {
            return LogicalValue2RenderValue(graphManager.XScale, graphManager.XValueQuotiety, logicalValue);
        }
        public static double LogicalValue2RenderValue(double scale, double valueQuotiety, double logicalValue)
        {
            // Exact inverse of RenderValue2LogicalValue: logical 10 with scale 2 and quotiety 4
            // gives 5.
            double renderValue = logicalValue * scale / valueQuotiety;
            return renderValue;
        }

        #endregion

        #region 对象构造帮助函数

        public static ImageSource GetImageSource(string imageName)
        {
            // Pack URI into the Images folder of the AnimationTimeShaftControlLib assembly's
            // resources; imageName must include the extension.
            string resoursePath = string.Format("pack://application:,,,/AnimationTimeShaftControlLib;component/Images/{0}", imageName);
            Uri imageUri = new Uri(resoursePath);
            BitmapImage bitmapImage = new BitmapImage(imageUri);
            // Freezing makes the bitmap unmodifiable, so it can be shared freely, including across
            // threads.
            bitmapImage.Freeze();
            return bitmapImage;
        }

        /// <summary>
        /// 初始化随机数
        /// </summary>
        private static void InitRandomObject()
        {
            if (randomObject == null)
            {
                randomObject = new Random();
            }
        }

        public static Color GetRandomColor()
        {
            InitRandomObject();
            // Random.Next(255) returns 0 to 254, so no channel ever reaches 255; alpha is always
            // opaque via FromRgb.
            byte r = (byte)randomObject.Next(255);
            byte g = (byte)randomObject.Next(255);
            byte b = (byte)randomObject.Next(255);
            Color color = Color.FromRgb(r, g, b);
            return color;
        }

        public static string Color2String(Color color)
        {
            // Alpha comes first, so opaque red becomes "255,255,0,0"; String2Color reads the same
            // order back.
            string str = string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
            return str;
        }

        public static Color String2Color(string str)
        {
            // Needs at least four comma-separated fields; fewer throws IndexOutOfRangeException,
            // and a non-numeric or out-of-range field throws from byte.Parse.
            string[] fields = str.Split(',');
            byte a = byte.Parse(fields[0]);
            byte r = byte.Parse(fields[1]);
            byte g = byte.Parse(fields[2]);
            byte b = byte.Parse(fields[3]);
            Color color = Color.FromArgb(a, r, g, b);
            return color;
        }

        public static Color GetColor(byte b)
        {
            // Same value in all three channels gives an opaque gray, 0 black to 255 white.
            Color color = Color.FromRgb(b, b, b);
            return color;
        }

        public static bool ValueEquals(double d1, double d2, double errorValue)
        {
            // The comparison is strict, so a difference exactly equal to errorValue counts as not
            // equal.
            if (Math.Abs(d1 - d2) < errorValue)
            {
                return true;
            }
            return false;
        }

        //计算过两点(x0,y0), (x1,y1)的直线上x0 <= x <= x1范围内的直线对应于指定的x值的y值
        public static double GetIntersectLineY(Point point1, Point point2, double x)
        {
            double x0 = point1.X;
            double y0 = point1.Y;
            double x1 = point2.X;
            double y1 = point2.Y;
            // Linear interpolation from point2 back towards point1: for (0,0), (10,20) and x = 5
            // it gives 20 - 5 * 20 / 10 = 10; equal x values divide by zero.
            double y = y1 - (x1 - x) * (y1 - y0) / (x1 - x0);
            return y;
        }

        //计算过两点(x0,y0), (x1,y1)的直线上y0 <= y <= y1范围内的直线对应于指定的y值的x值
        public static double GetIntersectLineX(Point point1, Point point2, double y)
        {
            double x0 = point1.X;
            double y0 = point1.Y;
            double x1 = point2.X;
            double y1 = point2.Y;
            // Mirror of GetIntersectLineY with the axes swapped: for (0,0), (10,20) and y = 10 it
            // gives 10 - 10 * 10 / 20 = 5.
            double x = x1 - (y1 - y) * (x1 - x0) / (y1 - y0);
            return x;
        }

        public static void PrintMessage(string content)
        {
            if (!debugMode)
            {
                return;
            }
            Console.WriteLine(content);
        }

        /// <summary>
        /// 得到横坐标x对应的是第几帧
        /// </summary>
        public static int GetFrame(GraphManager graphManager, double x)
        {
            // Removes the border and sequence-label widths so x is measured from the start of the
            // frame area.
            x = x - GraphSetting.BorderWidth - GraphSetting.SequenceLabelWidth;
            double offsetX = GetGridXOffset(graphManager);
            double fx = GetFormattedX(graphManager, x);
            // Rounds to the nearest frame: with a grid offset of 10, x = 27 gives 3 and x = 24
            // gives 2.
            int alignIndex = (int)Math.Round(x / offsetX);
            return alignIndex;
        }

        /// <summary>
        /// 得到横坐标X对应的坐标系中的偏移值
        /// </summary>
        public static double GetFormattedX(GraphManager graphManager, double x)
        {
            return GetFormattedMoveOffset(graphManager, x);
        }

        /// <summary>
        /// 得到移动偏移值对应的坐标系中的偏移值
        /// </summary>
        public static double GetFormattedMoveOffset(GraphManager graphManager, double moveOffset)
        {
            double offsetX = GetGridXOffset(graphManager);
            // The cast truncates towards zero, so with an offset of 10, 27 snaps to 20 and -27 to
            // -20, unlike GetFrame's rounding.
            int num = (int)(moveOffset / offsetX);
            double fx = num * offsetX;
            return fx;
        }

        public static bool ShowQuestionMessage(string message, string title)
        {
            MessageBoxResult result = MessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            // Cancel and closing the box both yield false; only OK yields true.
            return result == MessageBoxResult.OK;
        }

        public static void ShowInformationMessage(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        #endregion

        #region Bezier

        public static double GetBezierY(Point p1, Point p2, Point p3, Point p4, double x)
        {
            // x is first mapped to the curve parameter t, and then y is evaluated at that t; -1 is
            // the marker for no usable t.
            double t = GetBezierT(p1.X, p2.X, p3.X, p4.X, x);
            if (t == -1)
            {
                return -1;
            }
            double y = GetBezierY(p1.Y, p2.Y, p3.Y, p4.Y, t);
            return y;
        }

        private static double GetBezierY(double y1, double y2, double y3, double y4, double t)
        {
            double t2 = 1 - t;
            // Standard cubic Bernstein form: (1-t)^3 y1 + 3t(1-t)^2 y2 + 3t^2(1-t) y3 + t^3 y4, so
            // t = 0 gives y1 and t = 1 gives y4.
            double y = Math.Pow(t2, 3) * y1 + 3 * t * Math.Pow(t2, 2) * y2 + 3 * Math.Pow(t, 2) * t2 * y3 + Math.Pow(t, 3) * y4;
            return y;
        }

        private static double GetBezierT(double b, double c, double d)
        {
            // A negative discriminant makes the square root NaN, both roots then fail the range
            // check, and -1 is returned.
            double temp = Math.Pow(Math.Pow(c, 2) - 4 * b * d, 0.5);
            double t1 = (-c + temp) / (2 * b);
            double t2 = (-c - temp) / (2 * b);
            // Only roots within [0, 1] are accepted, and t1 is preferred when both qualify; this
            // path does not verify x against the tolerance.
            if (CheckBezierTValid(t1))
            {
                return t1;
            }
            if (CheckBezierTValid(t2))
            {
                return t2;
            }
            return -1;
        }

        private static bool CheckBezierTValid(double t)
        {
            if (t >= 0 && t <= 1)
            {
                return true;
            }
            return false;
        }

        private static double CubeRoot(double v)
        {
            // Math.Pow returns NaN for a negative base with a fractional exponent, so the sign is
            // split off to get real cube roots of negative values.
            return Math.Sign(v) * Math.Pow(Math.Abs(v), 1.0 / 3);
        }

        /// <summary>
        /// 计算每个节点的关于x坐标的bezier曲线上的点t(-x1-t)^3 + 3(x2-t)(-x1-t)^2 + 3(x3-t)^2(x1-t) + (x4-t)^3 = 0
        /// </summary>
        private static double GetBezierT(double x1, double x2, double x3, double x4, double x)
        {
            // Expanding the Bernstein form gives a t^3 + b t^2 + c t + d = 0, with d moving the
            // target x to the left side.
            double a = 3 * x2 - x1 - 3 * x3 + x4;
            double b = 3 * (x1 - 2 * x2 + x3);
            double c = 3 * (x2 - x1);
            double d = x1 - x;
            // With no cubic term the equation is quadratic and is solved by the formula in the
            // three-argument overload.
            if (a == 0)
            {
                return GetBezierT(b, c, d);
            }
            double b2 = b / a;
            double c2 = c / a;
            double d2 = d / a;
            // Dividing by a and substituting t = s - b2/3 gives the depressed cubic s^3 + q s + r
            // = 0.
            double q = c2 - Math.Pow(b2, 2) / 3;
            double r = d2 + 2 * Math.Pow(b2, 3) / 27 - b2 * c2 / 3;
            double x1_ = 1;
            double x12 = 1 + b2 / 3;
            double x13 = Math.Pow(x1_, 3);
            double x123 = Math.Pow(x1_, 2);
            double x12_3 = Math.Pow(x12, 3);
            double q_3 = q / 3;
            double r_2 = r / 2;
            double sqrt = Math.Sqrt(Math.Pow(r_2, 2) + Math.Pow(q_3, 3));
            // Cardano's formula yields one real root; a negative (r/2)^2 + (q/3)^3 makes sqrt NaN,
            // so t is NaN and the check below fails.
            double t = CubeRoot(-r_2 + sqrt) + CubeRoot(-r_2 - sqrt);
            double t3 = Math.Pow(t, 3);
            // Undoes the substitution to turn the depressed-cubic root back into t.
            t -= b2 / 3;
            //判断是否可行
            if (CheckBezierTValid(x1, x2, x3, x4, x, t))
            {
                PrintMessage("t valid!");
                return t;
            }
            return -1;
        }

        private static bool CheckBezierTValid(double x1, double x2, double x3, double x4, double x, double t)
        {
            double t2 = 1 - t;
            double x_ = Math.Pow(t2, 3) * x1 + 3 * t * Math.Pow(t2, 2) * x2 + 3 * Math.Pow(t, 2) * t2 * x3 + Math.Pow(t, 3) * x4;
            // Compares the x recomputed from t with the requested x, so a NaN t always fails
            // because NaN comparisons are false.
            if (ValueEquals(x_, x, bezierErrorValue))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 自定义光标

        public static System.Windows.Input.Cursor GetCursor(System.Drawing.Bitmap bmp)
        {
            return BitmapCursor.CreateCursor(bmp);
        }

        public static System.Windows.Input.Cursor GetCursor(System.Drawing.Icon icon)
        {
            // Icons are converted to a bitmap so both overloads go through the same cursor
            // builder.
            return BitmapCursor.CreateCursor(icon.ToBitmap());
        }

        #endregion

        #region 更新组件

        public static void UpdateNameTextBlock(TextBlock textBlock, BaseElement element)
        {
            // Underscores are doubled before truncation, so the 50-character limit applies to the
            // escaped text.
            string str = element.Name.Replace("_", "__");
            str = FormatTextBlockText(str);
            textBlock.Text = str;
            // Bold marks the selected element, and normal weight is set explicitly so a previously
            // selected name is reset.
            if (element.Selected)
            {
                textBlock.FontWeight = FontWeights.Bold;
            }
            else
            {
                textBlock.FontWeight = FontWeights.Normal;
            }
        }

        public static void UpdateNameLabel(Label label, BaseElement element)
        {
            // In a Label a single underscore marks an access key, and doubling it makes it display
            // literally; unlike the TextBlock version, no length limit is applied.
            string str = element.Name.Replace("_", "__");
            label.Content = str;
            if (element.Selected)
            {
                label.FontWeight = FontWeights.Bold;
            }
            else
            {
                label.FontWeight = FontWeights.Normal;
            }
        }

        #endregion

        #region 通用组件初始化

        public static void InitSeparator(Separator separator)
        {
            // Each Init method copies the shared GraphSetting brushes so controls follow one color
            // scheme.
            separator.Background = GraphSetting.BorderNormalBrush;
        }

        public static void InitBorder(Border border)
        {
            border.BorderBrush = GraphSetting.BorderNormalBrush;
        }

        public static void InitButton(Button button)
        {
            button.Foreground = GraphSetting.ForegroundBrush;
            button.Background = GraphSetting.ControlBackgroundBrush;
            button.BorderBrush = GraphSetting.BorderNormalBrush;
        }

        public static void InitLabel(Label label)
        {
            label.Foreground = GraphSetting.ForegroundBrush;
        }

        public static void InitTextBlock(TextBlock textBlock)
        {
            textBlock.Foreground = GraphSetting.ForegroundBrush;
        }

        public static void InitMenu(Menu menu)
        {
            menu.Background = GraphSetting.ControlBackgroundBrush;
            menu.Foreground = GraphSetting.ForegroundBrush;
        }

        public static void InitTextBox(TextBox textBox)
        {
            textBox.BorderBrush = GraphSetting.BorderNormalBrush;
            textBox.Background = GraphSetting.ControlBackgroundBrush;
            textBox.Foreground = GraphSetting.ForegroundBrush;
        }

        #endregion

        public static SolidColorBrush GetSolidColorBrush(byte r, byte g, byte b)
        {
            Color color = Color.FromRgb(r, g, b);
            SolidColorBrush brush = new SolidColorBrush(color);
            // The frozen brush cannot be modified afterwards, and it can be shared between
            // controls.
            brush.Freeze();
            return brush;
        }

        #region 日志功能

        private static StringBuilder logContent = new StringBuilder();

        public static void AddLog(string content)
        {
            // Entries stay in memory until SaveLog is called; each line starts with the current
            // local time in brackets and a tab.
            logContent.AppendLine(string.Format("[{0}]\t{1}", DateTime.Now, content));
        }

        public static void ClearLog()
        {
        }

        private static void CheckAndCreateDirectory(string fileName)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        public static void SaveLog()
        {
            // The default log file sits in the application's base directory.
            string fileName = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "AnimationTimeShaftControlLib.log");
            SaveLog(fileName);
        }

        public static void SaveLog(string fileName)
        {
            // A null or empty path is ignored silently instead of throwing.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            CheckAndCreateDirectory(fileName);
            // WriteAllText overwrites the file with the whole buffer, and the buffer is kept, so
            // each save repeats earlier entries.
            File.WriteAllText(fileName, logContent.ToString());
        }

        #endregion
    }
}
