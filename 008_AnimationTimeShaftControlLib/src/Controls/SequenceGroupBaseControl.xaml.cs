/*
 * Draws the header strip of a sequence group directly in OnRender rather than through child
 * elements. Once an element is assigned, it paints in order: a background to the right of the
 * group's width, a colour label at the left edge, a region covering the group's width, the name
 * text and, in resize mode only, the adjust region. Each later layer is drawn over the earlier
 * ones. Nothing is drawn until CurrentElement is set, and assigning it also attaches the group
 * context menu from the element's graph manager.
 */
using System;
using System.Drawing;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;
using Rect = System.Windows.Rect;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using DrawingContext = System.Windows.Media.DrawingContext;
using Point = System.Windows.Point;
using Pen = System.Windows.Media.Pen;
using Color = System.Windows.Media.Color;
using FormattedText = System.Windows.Media.FormattedText;
using FontWeights = System.Windows.FontWeights;

namespace AnimationTimeShaftControlLib.Controls
{
    public class SequenceGroupBaseControl : UserControl
    {
        #region Attribute
        private SequenceGroupElement currentSequenceGroupElement;
        /// <summary>
        /// Caches the formatted name, which is rebuilt only when the element's name changes.
        /// </summary>
        private FormattedText elementText;
        #endregion

        #region Public Method
        public SequenceGroupBaseControl()
        {
            Init();
        }

        public SequenceGroupElement CurrentElement
        {
            set
            {
                this.currentSequenceGroupElement = value;
                InitContextMenu();
            }
            get { return this.currentSequenceGroupElement; }
        }
        #endregion

        #region Private Method
        private void Init()
        {
            // The height leaves room for the border inside the default row height.
            this.Height = GraphSetting.SequenceGroupDefaultHeight - GraphSetting.BorderWidth;
            this.Focusable = false;
            this.AllowDrop = true;
        }

        private void InitContextMenu()
        {
            this.ContextMenu = this.currentSequenceGroupElement.CurrentGraphManager.SequenceGroupContextMenu;
        }

        private void RenderBackground(DrawingContext drawingContext)
        {
            double left = 0.0f;
            if (currentSequenceGroupElement.SequenceElementData.Count > 0)
            {
                // With sequences present, the background starts after the label and the group's
                // width. With none, it covers the whole control from x 0.
                left = currentSequenceGroupElement.Width + GraphSetting.SequenceLabelWidth;
            }

            double top = 0.0f;
            // For example, ActualWidth 500, Width 200 and label width 10 give a rectangle that
            // starts at x 210 and is 290 wide. A negative width skips drawing.
            double width = this.ActualWidth - left;
            if (left > this.ActualWidth || width < 0) return;

            Rect rect = new Rect(left, top, width, this.ActualHeight);
            drawingContext.DrawRectangle(GraphSetting.BackgroundBrush, null, rect);
        }

        private void RenderColorLabel(DrawingContext drawingContext)
        {
            Rect rect = new Rect(0, 0, GraphSetting.SequenceLabelWidth, this.ActualHeight);
            Brush brush = GraphSetting.GetBrush(currentSequenceGroupElement.BackColor);
            drawingContext.DrawRectangle(brush, null, rect);
        }

        private void RenderElementRegion(DrawingContext drawingContext)
        {
            if (currentSequenceGroupElement.SequenceElementData.Count == 0) return;
            double width = currentSequenceGroupElement.Width + GraphSetting.SequenceLabelWidth;
            width -= GraphSetting.SequenceLabelWidth;
            Rect rect = new Rect(GraphSetting.SequenceLabelWidth, 0, width, this.ActualHeight);
            drawingContext.DrawRectangle(GraphSetting.SequenceGroupControlRegionBrush, null, rect);
        }

        private void RenderAdjustRegion(DrawingContext drawingContext)
        {
            // The adjust highlight is shown only while the element is in resize mode, and it is
            // drawn at the element's own AdjustRegion rectangle.
            if (currentSequenceGroupElement.AdjustMode != AdjustMode.Resize) return;
            drawingContext.DrawRectangle(GraphSetting.AdjustRegionBackgroundBrush, null, currentSequenceGroupElement.AdjustRegion);
        }

        private void RenderElementText(DrawingContext drawingContext)
        {
            if (string.IsNullOrEmpty(currentSequenceGroupElement.Name)) return;
            if (elementText == null || elementText.Text != currentSequenceGroupElement.Name)
            {
                elementText = ElementManager.GetElementFormattedText(currentSequenceGroupElement.Name);
            }

            // Weight and brush are reset on every render because the cached text keeps whatever
            // styling the previous render gave it.
            if (currentSequenceGroupElement.Selected)
            {
                elementText.SetFontWeight(FontWeights.Bold);
                elementText.SetForegroundBrush(GraphSetting.ForegroundHighlightBrush);
            }
            else
            {
                elementText.SetFontWeight(FontWeights.Normal);
                elementText.SetForegroundBrush(GraphSetting.ForegroundBrush);
            }

            double x = GraphSetting.SequenceGroupTextSpan;
            double y = 0.0f;
            // Centres the text vertically, for example a height of 24 and a text height of 16 give
            // y 4.
            y = (this.ActualHeight - elementText.Height) / 2.0f;

            Point origin = new Point(x, y);
            drawingContext.DrawText(elementText, origin);
        }
        #endregion

        #region Override Method
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (currentSequenceGroupElement == null) return;
            RenderBackground(drawingContext);
            RenderColorLabel(drawingContext);
            RenderElementRegion(drawingContext);
            RenderElementText(drawingContext);
            RenderAdjustRegion(drawingContext);
        }
        #endregion
    }
}
