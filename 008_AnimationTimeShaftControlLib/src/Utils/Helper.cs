using AnimationTimeShaftControlLib.Managers;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AnimationTimeShaftControlLib.Utils
{
    // A set of helper methods, supplied in various areas of the source code for calling
    static class Helper
    {
        // One of the debugging switches, which controls whether logging should be printed
        private static bool debugMode = false;

        // In the pane of the TextBlock, the maximum number of characters that can be displayed
        private static int maxTextBlockLength = 50;

        #region Util object

        // For use when calling methods for randomly generated colours
        private static Random randomObject;

        // Serializing objects
        private static IFormatter serializeFormatter = new BinaryFormatter();

        // Deserializing objects
        public static object DeserializeData(byte[] buffer)
        {
            MemoryStream ms = new MemoryStream(buffer);

            // Binary deformatting
            object data = serializeFormatter.Deserialize(ms);
            ms.Close();

            return data;
        }

        // Serialize c# objects
        public static byte[] SerializeData(object data)
        {
            MemoryStream ms = new MemoryStream();

            // Serialize into memory
            serializeFormatter.Serialize(ms, data);

            // The steam length to the intermediate variable
            byte[] buffer = new byte[ms.Length];

            // Stream reset
            ms.Seek(0, SeekOrigin.Begin);

            // The contents of the memorized flow entered intermediate variables
            ms.Read(buffer, 0, (int)ms.Length);

            // C # stream read after writing to memory flow must be turned off to prevent excessive memory consumption
            ms.Close();

            return buffer;
        }
        #endregion

        #region Input detection

        // Detect if the Ctrl key is currently pressed
        public static bool CheckControlKeyPressed()
        {
            // This is a flag test, so it is also true while other modifiers are held.
            return (Keyboard.Modifiers & ModifierKeys.Control) != 0;
        }

        // Check if the Shift key is currently pressed
        public static bool CheckShiftKeyPressed()
        {
            return (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
        }

        // Check if the Alt key is currently pressed
        public static bool CheckAltKeyPressed()
        {
            return (Keyboard.Modifiers & ModifierKeys.Alt) != 0;
        }

        // Check whether any of the left button, right button and middle button of the mouse are pressed
        public static bool MouseButtonPressed(MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed || e.MiddleButton == MouseButtonState.Pressed)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Rendering methodology
        // Get the X-way offset when the current lattice is rendered
        public static double GetGridXOffset(GraphManager graphManager)
        {
            // Without a manager the grid step is 10, the same as a scale of 1 and a quotiety of 1.
            if (graphManager == null)
            {
                return 10;
            }

            return Frame2RenderValue(graphManager, 1);
        }

        // For the TextBlock content is too long, some of the replacement
        public static string FormatTextBlockText(string content)
        {
            // The text is cut to its first 50 characters with no ellipsis. Null content throws
            // NullReferenceException.
            if (content.Length <= maxTextBlockLength)
            {
                return content;
            }

            return content.Substring(0, maxTextBlockLength);
        }

        // Convert the frame to a bitmap scale
        public static double Frame2RenderValue(GraphManager graphManager, int frame)
        {
            // At scale 1 a frame spans 10 render units. For example, frame 3 with XScale 2 and
            // XValueQuotiety 1 gives 60.
            return frame * 10d * graphManager.XScale / graphManager.XValueQuotiety;
        }

        // Converts the scale frame to the frame number
        public static int RenderValue2Frame(GraphManager graphManager, double renderValue)
        {
            // This is the inverse of Frame2RenderValue, rounded to the nearest frame. For example,
            // 61 with XScale 2 and XValueQuotiety 1 gives 3.05, which rounds to 3.
            return (int)Math.Round(renderValue / 10d / graphManager.XScale * graphManager.XValueQuotiety);
        }

        // Converts the scaled value to the value of the backend data
        public static double RenderValue2LogicalValue(GraphManager graphManager, double renderValue)
        {
            return RenderValue2LogicalValue(graphManager.XScale, graphManager.XValueQuotiety, renderValue);
        }

        // Convert the scaled value to the value of the backend data
        public static double RenderValue2LogicalValue(double scale, double valueQuotiety, double renderValue)
        {
            // Unlike the frame conversions, there is no factor of 10 here. For example, render
            // value 60 with scale 2 and quotiety 1 gives 30.
            return renderValue / scale * valueQuotiety;
        }

        // Backend data is converted to render value
        public static double LogicalValue2RenderValue(GraphManager graphManager, double logicalValue)
        {
            return LogicalValue2RenderValue(graphManager.XScale, graphManager.XValueQuotiety, logicalValue);
        }

        // Backend data is converted to render value
        public static double LogicalValue2RenderValue(double scale, double valueQuotiety, double logicalValue)
        {
            return logicalValue * scale / valueQuotiety;
        }

        // Escape non-open type picture source
        public static ImageSource GetImageSource(string imageName)
        {
            // The pack URI resolves to a resource compiled into this library's Images folder.
            // Freezing makes the bitmap read-only and usable across threads.
            BitmapImage bitmap = new BitmapImage(new Uri(string.Format("pack://application:,,,/AnimationTimeShaftControlLib;component/Images/{0}", imageName)));
            bitmap.Freeze();

            return bitmap;
        }
        #endregion

        #region Color processing

        // Create a random number generator
        private static void InitRandomObject()
        {
            // Since the random number generator is derived from the system time, it is necessary to create a singleton and call it
            if (randomObject == null)
            {
                randomObject = new Random();
            }
        }

        // Generate a random color
        public static Color GetRandomColor()
        {
            InitRandomObject();
            byte r = (byte)randomObject.Next(255);
            byte g = (byte)randomObject.Next(255);
            byte b = (byte)randomObject.Next(255);

            return Color.FromRgb(r, g, b);
        }

        // The color is converted to a string
        public static string Color2String(Color color)
        {
            // The channel order A,R,G,B must match String2Color. For example, opaque red becomes
            // "255,255,0,0".
            return string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
        }

        // The string is converted to color
        public static Color String2Color(string str)
        {
            // At least four comma-separated parts are needed: fewer throw
            // IndexOutOfRangeException, and a part outside 0-255 or non-numeric makes byte.Parse
            // throw. Extra parts are ignored.
            string[] channels = str.Split(new char[] { ',' });
            byte a = byte.Parse(channels[0]);
            byte r = byte.Parse(channels[1]);
            byte g = byte.Parse(channels[2]);
            byte b = byte.Parse(channels[3]);

            return Color.FromArgb(a, r, g, b);
        }

        // The gray value is converted to color
        public static Color GetColor(byte b)
        {
            return Color.FromRgb(b, b, b);
        }
        #endregion

        #region Point and line calculation

        // Judging whether two numbers are the same
        public static bool IsSubstantiallySame(double d1, double d2, double deviation)
        {
            // A difference exactly equal to deviation counts as different.
            if (Math.Abs(d1 - d2) < deviation)
            {
                return true;
            }

            return false;
        }

        // Determine whether two points are agreed
        public static bool IsSubstantiallySame(Point p1, Point p2, double deviation)
        {
            return IsSubstantiallySame(p1.X, p2.X, deviation) && IsSubstantiallySame(p1.Y, p2.Y, deviation);
        }

        // Given X coordinates, find the Y coordinates of the line
        public static double GetIntersectLineY(Point point1, Point point2, double x)
        {
            double x1 = point1.X;
            double y1 = point1.Y;
            double x2 = point2.X;
            double y2 = point2.Y;
            // This interpolates along the line through both points. For example, (0,0) and (10,20)
            // at x 5 give 10. Equal X values divide by zero.
            return y2 - (x2 - x) * (y2 - y1) / (x2 - x1);
        }

        // Given a Y coordinate, find the X coordinate of the line
        public static double GetIntersectLineX(Point point1, Point point2, double y)
        {
            double x1 = point1.X;
            double y1 = point1.Y;
            double x2 = point2.X;
            double y2 = point2.Y;
            // This is the same interpolation with the axes swapped. Equal Y values divide by zero.
            return x2 - (y2 - y) * (x2 - x1) / (y2 - y1);
        }

        // Print the log
        public static void PrintMessage(string content)
        {
            // Output appears only when debugMode is true.
            if (debugMode == false)
            {
                return;
            }

            Console.WriteLine(content);
        }

        // Convert the frame index based on the X-coordinate of the System.Windows.Input.MouseEventArgs 
        /*
         * x  represents the x coordinate, the range of possible values greater than or equal to 11.
         */
        public static int GetFrame(GraphManager graphManager, double x)
        {
            // The actual position of X needs to reduce the width of the NameCanvas and the width of the border line.
            x = x - 1 - 10;

            // For example, x = 36 becomes 25 after the shift and, with step 10, rounds to frame 2.
            double offset = Helper.GetGridXOffset(graphManager);

            // Get the x coordinates that are in accordance with the rendering logic.
            var formatedX = GetFormattedX(graphManager, x);

            return (int)Math.Round(x / offset);
        }

        // Formatting point X according to the rendering logic
        public static double GetFormattedX(GraphManager graphManager, double x)
        {
            return GetFormattedMoveOffset(graphManager, x);
        }

        // Calculate the X-scale according to the rendering logic
        public static double GetFormattedMoveOffset(GraphManager graphManager, double moveOffset)
        {
            double gridXOffset = GetGridXOffset(graphManager);

            // Truncates toward zero to a whole grid step. For example, with step 10, 27 gives 20
            // and -27 gives -20.
            return (int)(moveOffset / gridXOffset) * gridXOffset;
        }
        #endregion

        #region Message popup

        // Pop up a confirmation message box and get the user to confirm the results
        public static bool ShowQuestionMessage(string message, string title)
        {
            // Only OK returns true. Closing the box counts as Cancel.
            return MessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK;
        }

        // Pop up an information message
        public static void ShowInformationMessage(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        #endregion

        #region Calculate the Bezier curve formula

        // Calculating the Bessel curve equation, given an x-coordinate, looks for a point whose y-coordinate value is on the Bezier curve.
        public static double GetBezierY(Point p1, Point p2, Point p3, Point p4, double x)
        {
            // -1 is the no-solution sentinel and is returned as the y value itself.
            double t = GetBezierT(p1.X, p2.X, p3.X, p4.X, x);
            if (t == -1)
            {
                return -1;
            }

            return GetBezierY(p1.Y, p2.Y, p3.Y, p4.Y, t);
        }

        // Bezier curve equation solution
        private static double GetBezierY(double y1, double y2, double y3, double y4, double t)
        {
            double s = 1 - t;
            // This is the cubic Bernstein form: t = 0 gives y1 and t = 1 gives y4.
            return Math.Pow(s, 3) * y1 + 3 * t * Math.Pow(s, 2) * y2 + 3 * Math.Pow(t, 2) * s * y3 + Math.Pow(t, 3) * y4;
        }

        // Bezier curve t find formula solution
        private static double GetBezierT(double b, double c, double d)
        {
            // Solves b t² + c t + d = 0 when the cubic term vanishes. A negative discriminant
            // gives NaN, every range test on NaN is false, and so the result is -1.
            double a = Math.Pow(Math.Pow(c, 2) - 4 * b * d, 0.5);
            double t1 = -(c + a) / (2 * b);
            double t2 = -(c - a) / (2 * b);

            // When both roots lie in [0, 1], t1 wins.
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

        // Check t is valid
        private static bool CheckBezierTValid(double t)
        {
            if (t >= 0 && t <= 1)
            {
                return true;
            }

            return false;
        }

        // Bezier curve t find the solution
        private static double GetBezierT(double x1, double x2, double x3, double x4, double x)
        {
            // These are the coefficients of x(t) - x written as a t³ + b t² + c t + d, expanded
            // from the Bernstein form used in GetBezierY.
            double a = 3 * x2 - x1 - 3 * x3 + x4;
            double b = 3 * (x1 - 2 * x2 + x3);
            double c = 3 * (x2 - x1);
            double d = x1 - x;

            if (a == 0)
            {
                return GetBezierT(b, c, d);
            }

            // Normalizes to the monic form t³ + r t² + s t + p, then substitutes t = u - r/3 to
            // get u³ + q u + v1 = 0, which is solved with Cardano's formula; x5 -= r/3 undoes the
            // substitution.
            double r = b / a;
            double s = c / a;
            double p = d / a;

            double q = s - Math.Pow(r, 2) / 3;
            double v1 = p + 2 * Math.Pow(r, 3) / 27 - r * s / 3;
            double v3 = q / 3;
            double v4 = v1 / 2;
            // Only one real root is produced. A negative value under Sqrt gives NaN, which fails
            // the check below and yields -1.
            double v5 = Math.Sqrt(Math.Pow(v4, 2) + Math.Pow(v3, 3));
            double x5 = CubeRoot(-v4 + v5) + CubeRoot(-v4 - v5);
            x5 -= r / 3;

            // Evaluates the curve again at the candidate t and accepts it only within
            // bezierErrorValue of x. NaN candidates are rejected here too.
            if (CheckBezierTValid(x1, x2, x3, x4, x, x5))
            {
                PrintMessage("t valid!");
                return x5;
            }

            return -1;
        }

        // Real cube root, keeping the sign of the value
        private static double CubeRoot(double v)
        {
            // Math.Pow returns NaN for a negative base with a fractional exponent, so the sign is
            // split off first. For example, -8 gives -2.
            return v < 0 ? -Math.Pow(-v, 1.0 / 3) : Math.Pow(v, 1.0 / 3);
        }

        // Checking t is correct
        private static double bezierErrorValue = 1;

        /// <summary>
        /// The tolerance is 1 coordinate unit, compared with a strict less-than.
        /// </summary>
        private static bool CheckBezierTValid(double x1, double x2, double x3, double x4, double x, double t)
        {
            double k = 1 - t;
            double x5 = Math.Pow(k, 3) * x1 + 3 * t * Math.Pow(k, 2) * x2 + 3 * Math.Pow(t, 2) * k * x3 + Math.Pow(t, 3) * x4;
            if (IsSubstantiallySame(x5, x, bezierErrorValue))
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Cursor and Icon Conversion

        // Create a mouse from the bitmap
        public static Cursor GetCursor(System.Drawing.Bitmap bmp)
        {
            return BitmapCursor.CreateCursor(bmp);
        }

        // The Icon was created to the mouse
        public static Cursor GetCursor(System.Drawing.Icon icon)
        {
            return BitmapCursor.CreateCursor(icon.ToBitmap());
        }
        #endregion

        #region Control initialization

        // Update the TextBlock property
        public static void UpdateNameTextBlock(TextBlock textBlock, Elements.BaseElement element)
        {
            string content = element.Name.Replace("_", "__");
            // Truncation happens after doubling, so each underscore counts twice toward the
            // 50-character limit.
            content = FormatTextBlockText(content);
            textBlock.Text = content;

            if (element.Selected)
            {
                textBlock.FontWeight = FontWeights.Bold;
            }
            else
            {
                textBlock.FontWeight = FontWeights.Normal;
            }
        }

        // Update the Label property
        public static void UpdateNameLabel(Label label, Elements.BaseElement element)
        {
            // A single underscore in Label content marks an access key, so doubling it shows the
            // underscore literally.
            string content = element.Name.Replace("_", "__");
            label.Content = content;

            if (element.Selected)
            {
                label.FontWeight = FontWeights.Bold;
            }
            else
            {
                label.FontWeight = FontWeights.Normal;
            }
        }

        // Initialize the Separator simple properties
        public static void InitSeparator(Separator separator)
        {
            separator.Background = GraphSetting.BorderNormalBrush;
        }

        // Initialize the Border simple properties
        public static void InitBorder(Border border)
        {
            border.BorderBrush = GraphSetting.BorderNormalBrush;
        }

        // Initialize Button
        public static void InitButton(Button button)
        {
            button.Foreground = GraphSetting.ForegroundBrush;
            button.Background = GraphSetting.ControlBackgroundBrush;
            button.BorderBrush = GraphSetting.BorderNormalBrush;
        }

        // Initialize Label
        public static void InitLabel(Label label)
        {
            label.Foreground = GraphSetting.ForegroundBrush;
        }

        // Initialize TextBlock
        public static void InitTextBlock(TextBlock textBlock)
        {
            textBlock.Foreground = GraphSetting.ForegroundBrush;
        }

        // Initialize Menu
        public static void InitMenu(Menu menu)
        {
            menu.Background = GraphSetting.ControlBackgroundBrush;
            menu.Foreground = GraphSetting.ForegroundBrush;
        }

        // Initialize the TextBox
        public static void InitTextBox(TextBox textBox)
        {
            textBox.BorderBrush = GraphSetting.BorderNormalBrush;
            textBox.Background = GraphSetting.ControlBackgroundBrush;
            textBox.Foreground = GraphSetting.ForegroundBrush;
        }

        // Create a Brush from the gray value
        public static SolidColorBrush GetSolidColorBrush(byte b)
        {
            return GetSolidColorBrush(b, b, b);
        }

        // Create a Brush from the rgb value
        public static SolidColorBrush GetSolidColorBrush(byte r, byte g, byte b)
        {
            SolidColorBrush brush = new SolidColorBrush(Color.FromRgb(r, g, b));
            // A frozen brush is immutable and can be shared between threads and elements.
            brush.Freeze();

            return brush;
        }
        #endregion

        #region Logging and output

        // Log content
        private static StringBuilder logContent = new StringBuilder();

        // Output the log
        public static void AddLog(string content)
        {
            // The timestamp uses the current culture. Entries stay in memory until ClearLog.
            logContent.AppendLine(string.Format("[{0}]\t{1}", DateTime.Now, content));
        }

        // clear up log
        public static void ClearLog()
        {
            logContent.Clear();
        }

        // Determine the directory of the file name is not exist to create it
        private static void CheckAndCreateDirectory(string fileName)
        {
            string path = Path.GetDirectoryName(fileName);
            // A bare file name has no directory part, so nothing is created and the file lands
            // relative to the current directory.
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        //Save the log to the default file
        public static void SaveLog()
        {
            SaveLog(Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "AnimationTimeShaftControlLib.log"));
        }

        // Save the log to the specified file
        public static void SaveLog(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            CheckAndCreateDirectory(fileName);
            // This overwrites any existing file and leaves the in-memory log intact.
            File.WriteAllText(fileName, logContent.ToString());
        }
        #endregion
    }
}
