using System.Windows;
using System.Windows.Media;

namespace CurveDataManageControlLib.Utils
{
    /// <summary>
    /// provides graph static setting.
    /// </summary>
    static class GraphSetting
    {
        #region fields
        /// <summary>
        /// gets the LineControl height.
        /// </summary>
        public static double LineControlHeight
        {
            get
            {
                // Fixed at 25 and read-only; there is no setter.
                return lineControlHeight;
            }
        }

        /// <summary>
        /// gets the lineControler selected background brush.
        /// </summary>
        public static Brush LineControlerSelectedBackgroundBrush
        {
            get
            {
                // Created lazily on first read and then reused.
                if (lineControlerSelectedBackgroundBrush == null)
                {
                    lineControlerSelectedBackgroundBrush = Brushes.Gray;
                }
                return lineControlerSelectedBackgroundBrush;
            }
        }

        /// <summary>
        /// gets the lineControler margin.
        /// </summary>
        public static Thickness LineControlerMargin
        {
            get
            {
                return lineControlerMargin;
            }
        }


        /// <summary>
        /// Read-only through LineControlHeight; changing it affects every line row that reads it.
        /// </summary>
        private static double lineControlHeight = 25;
        private static Brush lineControlerSelectedBackgroundBrush;
        private static Thickness lineControlerMargin = new Thickness(1, 1, 1, 1);
        #endregion
    }
}
