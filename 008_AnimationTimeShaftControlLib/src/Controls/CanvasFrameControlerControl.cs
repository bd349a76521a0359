/*
 * Draws and hit-tests groups of frame controllers, keyed by node ID, on a layer above the nodes.
 * Callers fill the two dictionaries through Reset, RefreshData and UpdateAbbreviateLineMark. A
 * node that has a rect in nodeRectDic is drawn as a single collapsed bar instead of its
 * controllers, unless it is the node whose row is under the mouse. OnMouseMove clears
 * editableAbbreviateLineNodeID, and GetFrameControler sets it again as a side effect, so hovering
 * a row expands it and moving away collapses it. A left click selects the controller under the
 * point through the GraphManager.
 */
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{
    internal class CanvasFrameControlerControl : UserControl
    {
        /// <summary>
        /// Node whose collapsed row is currently expanded; 0 stands for none, and OnMouseLeave only
        /// repaints when the value is above 0.
        /// </summary>
        private int editableAbbreviateLineNodeID = 0;
        private Rect viewportRect;
        public GraphManager CurrentGraphManager { get; private set; }
        /// <summary>
        /// For each node ID, its controllers; GetFrameControler treats the first controller's
        /// vertical extent as the row band for the whole list.
        /// </summary>
        private Dictionary<int, List<FrameControler>> frameControlerDic = new Dictionary<int, List<FrameControler>>();
        /// <summary>
        /// An entry here switches that node to the collapsed bar in OnRender; with no entry, its
        /// controllers are drawn individually.
        /// </summary>
        private Dictionary<int, Rect> nodeRectDic = new Dictionary<int, Rect>();
        public CanvasFrameControlerControl(GraphManager graphManager)
        {
            CurrentGraphManager = graphManager;
            Init();
        }

        private void Init()
        {
            Panel.SetZIndex(this, 2);
        }

        public void Uninit()
        {
            CurrentGraphManager = null;
        }

        /// <summary>
        /// Both dictionaries are emptied, but editableAbbreviateLineNodeID is left as it is.
        /// </summary>
        public void Reset(Rect viewportRect)
        {
            this.viewportRect = viewportRect;
            frameControlerDic.Clear();
            nodeRectDic.Clear();
        }

        public void RemoveFrameControeler(int nodeID)
        {
            frameControlerDic.Remove(nodeID);
            nodeRectDic.Remove(nodeID);
            // Clears the expanded ID so it cannot match a node that is no longer stored.
            if (nodeID == editableAbbreviateLineNodeID)
            {
                editableAbbreviateLineNodeID = 0;
            }
        }

        public void RefreshData(int nodeID, List<FrameControler> frameControlerGroup, Nullable<Rect> nodeRect)
        {
            frameControlerDic[nodeID] = frameControlerGroup;
            // A null rect removes the node's entry, so the node goes back to drawing its full
            // controllers.
            if (nodeRect.HasValue)
            {
                nodeRectDic[nodeID] = nodeRect.Value;
            }
            else
            {
                nodeRectDic.Remove(nodeID);
            }
        }

        public void UpdateAbbreviateLineMark(int nodeID, Nullable<Rect> nodeRect)
        {
            if (nodeRect.HasValue)
            {
                nodeRectDic[nodeID] = nodeRect.Value;
            }
            else
            {
                nodeRectDic.Remove(nodeID);
            }
        }

        private void ActivateFrameControler(Point p)
        {
            FrameControler frameControler = GetFrameControler(p);
            if (frameControler == null)
            {
                return;
            }
            CurrentGraphManager.ActivateFrameControler(frameControler);
            CurrentGraphManager.UpdateCursor(Utils.GraphSetting.FrameControlerCursor);
        }

        private void SelectFrameControler(Point p)
        {
            FrameControler selectedFrameControler = GetFrameControler(p);
            if (selectedFrameControler == null)
            {
                return;
            }
            selectedFrameControler.CurrentNode.ResetAdjustDirection();
            CurrentGraphManager.SelectFrameControler(selectedFrameControler);
        }

        /// <summary>
        /// Walks the groups in dictionary order and skips any group whose first controller's
        /// Top..Bottom (inclusive) does not contain p.Y. For a group that matches, it records that
        /// node as expanded, even if no controller in it is hit, and a later matching group
        /// overwrites that ID. It returns the first visible controller whose canvas rect contains
        /// p, or null.
        /// </summary>
        public FrameControler GetFrameControler(Point p)
        {
            foreach (KeyValuePair<int, List<FrameControler>> listPair in frameControlerDic)
            {
                List<FrameControler> frameControlers = listPair.Value;
                if (frameControlers.Count == 0) { continue; }
                FrameControler frameControler = frameControlers[0];
                if (p.Y < frameControler.CanvasRenderRect.Top || p.Y > frameControler.CanvasRenderRect.Bottom)
                {
                    continue;
                }
                editableAbbreviateLineNodeID = listPair.Key;
                frameControler = frameControlers.Find((FrameControler a) =>
                {
                    return a.Visible && a.PointInCanvasRenderRect(p);
                });
                if (frameControler != null)
                {
                    return frameControler;
                }
            }
            return null;
        }

        private void RenderAbbreviateLine(DrawingContext drawingContext,Rect nodeRect,bool renderAsBackground)
        {
            // Clips the bar horizontally to the viewport, so only the visible part of the node is
            // drawn.
            double left = Math.Max(nodeRect.Left, viewportRect.Left);
            double right = Math.Min(nodeRect.Right, viewportRect.Right);
            // Centres the bar vertically in the node row, e.g. a row at Top 100 with Height 30 and
            // a controller height of 10 gives top = 100 + 10 = 110.
            double top = nodeRect.Top + (nodeRect.Height - Utils.GraphSetting.FrameControlerSize.Height) / 2;
            double width = right - left;
            // A node lying fully outside the viewport gives a width of 0 or less and draws
            // nothing.
            if (width <= 0) {return;}
            Rect currentViewportRect = new Rect(left, top, width, Utils.GraphSetting.FrameControlerSize.Height);
            // The background version (used for the expanded row) has no border and sits behind the
            // individual controllers drawn over it.
            Brush brush = renderAsBackground ? Utils.GraphSetting.FrameControlerAbbreviateLineBackgroundBrush : Utils.GraphSetting.FrameControlerBackgroundNormalBrush;
            Pen pen = renderAsBackground ? null : Utils.GraphSetting.FrameControlerBorderPen;
            drawingContext.DrawRectangle(brush, pen, currentViewportRect);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Three cases: a collapsed node under the mouse gets a background bar plus its
            // controllers, any other collapsed node gets only the bordered bar, and a node without
            // a rect gets only its controllers.
            foreach (KeyValuePair<int, List<FrameControler>> controlerGroup in frameControlerDic)
            {
                if (nodeRectDic.ContainsKey(controlerGroup.Key))
                {
                    if (controlerGroup.Key == editableAbbreviateLineNodeID)
                    {
                        RenderAbbreviateLine(drawingContext, nodeRectDic[controlerGroup.Key], true);
                        controlerGroup.Value.ForEach((FrameControler a) =>
                        {
                            a.RenderByCanvas(drawingContext);
                        });
                        continue;
                    }
                    RenderAbbreviateLine(drawingContext, nodeRectDic[controlerGroup.Key], false);
                    continue;
                }
                controlerGroup.Value.ForEach((FrameControler a) =>
                {
                    a.RenderByCanvas(drawingContext);
                });
                
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Uses SequenceCanvas coordinates because the controllers' CanvasRenderRect values are
            // tested in that space.
            Point mousePosition = e.GetPosition(CurrentGraphManager.SequenceCanvas);
            SelectFrameControler(mousePosition);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Saves the old ID and clears it before the hit test, so that a point outside every
            // row collapses the previously expanded one.
            int lastNodeID = editableAbbreviateLineNodeID;
            editableAbbreviateLineNodeID = 0;
            Point mousePosition = e.GetPosition(CurrentGraphManager.SequenceCanvas);
            ActivateFrameControler(mousePosition);
            // Repaints only when the expanded row has changed, not on every mouse move.
            if (lastNodeID != editableAbbreviateLineNodeID)
                InvalidateVisual();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (editableAbbreviateLineNodeID > 0)
            {
                editableAbbreviateLineNodeID = 0;
                InvalidateVisual();
            }
        }
    }
}
