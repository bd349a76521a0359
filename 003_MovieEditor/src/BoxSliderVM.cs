/*
 * Holds three integer sizes for binding, with the rectangle size driving the other two. Its setter
 * stores the value, then assigns a tenth of it to Size_Ellipse and Size_Line through their own
 * setters, so each of them raises its own change notification.
 */
using System.Windows;
using System.Windows.Controls;


namespace MovieEditor
{
    public class BoxSliderVM : VMBase
    {
        public int Size_Rectangle
        {
            get { return _size_Rectangle; }
            set
            {                
                SetProperty(ref _size_Rectangle, value);                
                // Integer division truncates, so 105 gives 10 and 9 gives 0. These two assignments
                // run even when the rectangle value did not change; the ellipse and line setters
                // then notify only if their own values differ.
                Size_Ellipse = value / 10;
                Size_Line = value / 10;                
            }
        }
        public int Size_Ellipse
        {
            get { return _size_Ellipse; }
            set
            {                
                SetProperty(ref _size_Ellipse, value);                
            }
        }
        public int Size_Line
        {
            get { return _size_Line; }
            set
            {
                SetProperty(ref _size_Line, value);                
            }
        }

        private int _size_Rectangle = 100;
        private int _size_Ellipse = 10;
        private int _size_Line = 10;
        public BoxSliderVM()
        {

        }
    }
}
