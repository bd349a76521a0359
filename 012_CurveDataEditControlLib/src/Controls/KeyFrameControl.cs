/*
 * Draws one key frame as a bordered rectangle on the time shaft. Its size, position and colours
 * come from GraphSetting, and its fill follows the Selected flag of the wrapped KeyFrameElement.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Controls
{
    internal class KeyFrameControl : UserControl
    {
        private KeyFrameElement currentKeyFrameElement;


        public KeyFrameControl(KeyFrameElement keyFrameElement)
        {
            currentKeyFrameElement = keyFrameElement;

            Init();
        }

        public KeyFrameElement KeyFrameElement { get { return currentKeyFrameElement; } }

        #region Private Methods
        private void Init()
        {
            Panel.SetZIndex(this, 2);
            // The top is set so the rectangle's bottom edge sits 2 units above the bottom of the
            // time shaft area.
            Canvas.SetTop(this,GraphSetting.TimeShaftControlHeight - GraphSetting.KeyFrameSize.Height - 2);            
            this.Focusable = false;
            this.Cursor = GraphSetting.SelectLineControlerCursor;     
        }

        private Brush GetBackgroundBrush()
        {
            // Selected is read on each render pass, so a change to it shows only once the control
            // is rendered again.
            if (currentKeyFrameElement.Selected)
            {
                return GraphSetting.KeyFrameBackgroundSelectedBrush;
            }
            else
            {
                return GraphSetting.KeyFrameBackgroundNormalBrush;
            }
        }
        #endregion

        #region Protected Methods
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The rectangle is drawn at EmptyPoint in the control's own coordinates; where it
            // appears is set by the Canvas placement.
            Rect rect = new Rect(GraphSetting.EmptyPoint, GraphSetting.KeyFrameSize);
            Brush brush = GetBackgroundBrush();
            drawingContext.DrawRectangle(brush, GraphSetting.KeyFrameBorderPen, rect);
        }
        #endregion
       
    }
}
