/*
 * Holds frame controllers grouped by node ID and draws each group one of two ways. If a node has a
 * rectangle in nodeRectDic, it draws as one collapsed bar clipped to the viewport; otherwise each
 * controller draws itself. Mouse moves hit-test in SequenceCanvas coordinates and record the node
 * row under the pointer in editableAbbreviateLineNodeID. When that ID changes, the control
 * repaints, so the hovered collapsed node shows its bar as background plus its real controllers.
 * Clicks and hovers that hit a visible controller go to the GraphManager for selection, activation
 * and the cursor. Every mouse handler reads CurrentGraphManager, so Uninit belongs after the
 * control stops taking input.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Collections.Generic;
using System.Linq;


namespace AnimationTimeShaftControlLib.Controls
{
    class CanvasFrameControlerControl : UserControl
    {
        #region 构造函数
        public CanvasFrameControlerControl(GraphManager graphManager)
        {
            CurrentGraphManager = graphManager;
            Init();
        }
        #endregion

        #region 初始化
        private void Init()
        {
            Panel.SetZIndex(this, 3);
        }
        #endregion

        #region 实例化
        public void Uninit()
        {
            CurrentGraphManager = null;
        }

        /// <summary>
        /// Drops every group and bar rectangle and stores the viewport used to clip bars. The
        /// hovered node ID is left as is. Nothing is repainted here.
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
            // 0 means no row is hovered. Clearing it stops a later group that reuses this ID from
            // starting out in the hovered state.
            if (nodeID == editableAbbreviateLineNodeID)
            {
                editableAbbreviateLineNodeID = 0;
            }
        }

        /// <summary>
        /// Replaces the node's whole controller list. A null rectangle removes the bar, so the node
        /// falls back to drawing its controllers one by one. The caller has to trigger the repaint.
        /// </summary>
        public void RefreshData(int nodeID,List<FrameControler> frameControlerGroup, Nullable<Rect> nodeRect)
        {
            frameControlerDic[nodeID] = frameControlerGroup;

            if (nodeRect != null)
            {
                nodeRectDic[nodeID] = nodeRect.Value;
            }
            else
            {
                nodeRectDic.Remove(nodeID);
            }
        }

        /// <summary>
        /// Changes only whether and where the node draws as a bar. Its controller list stays
        /// untouched.
        /// </summary>
        public void UpdateAbbreviateLineMark(int nodeID, Nullable<Rect> nodeRect)
        {
            if (nodeRect != null)
            {
                nodeRectDic[nodeID] = nodeRect.Value;
            }
            else
            {
                nodeRectDic.Remove(nodeID);
            }
        }

        /// <summary>
        /// Besides the hit test, GetFrameControler updates editableAbbreviateLineNodeID as a side
        /// effect, which OnMouseMove compares afterwards. The manager is told, and the cursor
        /// changed, only when a visible controller is actually under the point.
        /// </summary>
        private void ActivateFrameControler(Point p)
        {
            FrameControler frameControler = GetFrameControler(p);
            if (frameControler == null)
            {
                return;
            }
            CurrentGraphManager.ActivateFrameControler(frameControler);
            CurrentGraphManager.UpdateCursor(GraphSetting.FrameControlerCursor);
        }

        /// <summary>
        /// Runs on left click. A click on empty space or on a hidden controller is ignored.
        /// </summary>
        private void SelectFrameControler(Point p)
        {
            FrameControler frameControler = GetFrameControler(p);
            if (frameControler == null)
            {
                return;
            }
            CurrentGraphManager.SelectFrameControler(frameControler);
        }


        /// <summary>
        /// 获取当前位置上的控制器对象.
        /// </summary>
        public FrameControler GetFrameControler(Point p)
        {
            // Rows are matched only by the first controller's vertical span, so all controllers of
            // a node are taken to share one row. The first row that holds a shown controller under the
            // point wins.
            foreach (KeyValuePair<int, List<FrameControler>> current in frameControlerDic)
            {
                List<FrameControler> frameControlerList = current.Value;
                // An empty list has no first controller to take the row span from.
                if (frameControlerList.Count == 0)
                {
                    continue;
                }
                FrameControler firstFrameControler = frameControlerList[0];
                // The row span is inclusive: a point exactly on Top or Bottom counts as inside.
                if (p.Y < firstFrameControler.CanvasRenderRect.Top)
                {
                    continue;
                }
                if (p.Y > firstFrameControler.CanvasRenderRect.Bottom)
                {
                    continue;
                }

                //这里有一点需要注意下，当鼠标略过控制器时，或者控制器上时，都会记录这个节点ID
                //因此在显示缩略线在哪些节点上进行缩略时，是没问题的
                //但是需要需要显示真实控制器的节点时，则需要在鼠标进入一次的情况下，通过这个编辑Id去获取当前这个节点下的控制器，然后渲染出来
                editableAbbreviateLineNodeID = current.Key;

                // Find returns the first visible controller in list order whose rect holds the
                // point. Later overlapping controllers lose.
                FrameControler frameControler = frameControlerList.Find(a => a.Visible && a.PointInCanvasRenderRect(p));    //注意判断鼠标位置的时候，使用的是Canvas坐标
                if (frameControler != null)
                {
                    return frameControler;
                }
            }
            return null;
        }

        private void RenderAbbreviateLine(DrawingContext drawingContext, Rect nodeRect,bool renderAsBackground)
        {
            // Clips the node span to the viewport. Example: node 50..300 with viewport 100..250
            // gives left 100, right 250, width 150.
            double left = Math.Max(nodeRect.Left, viewportRect.Left);
            double right = Math.Min(nodeRect.Right, viewportRect.Right);

            // Centres a bar of controller height inside the node row. Example: row top 20, height
            // 30, controller height 10 gives top 30.
            double top = nodeRect.Top + (nodeRect.Height - GraphSetting.FrameControlerSize.Height)/2;
            double width = right - left;
            // A node lying wholly outside the viewport horizontally gives width 0 or less and
            // draws nothing.
            if (width <= 0)
            {
                return;
            }
            Rect rectangle = new Rect(left, top,width ,GraphSetting.FrameControlerSize.Height);
            // As a background (the hovered node) the bar uses its own brush and no border, so the
            // real controllers drawn over it stand out. Otherwise it uses the normal controller
            // fill with a border.
            Brush backgroundBrush = renderAsBackground ? GraphSetting.FrameControlerAbbreviateLineBackgroundBrush : GraphSetting.FrameControlerBackgroundNormalBrush;
            Pen borderPen = renderAsBackground ? null : GraphSetting.FrameControlerBorderPen;
            drawingContext.DrawRectangle(backgroundBrush, borderPen, rectangle);
        }

        #endregion

        #region 绘制区
        /// <summary>
        /// Three cases per group. With a bar and hovered, it draws the background bar plus all
        /// controllers. With a bar and not hovered, it draws the bar only. Without a bar, it draws
        /// the controllers only. Groups draw in dictionary order, so later ones paint over earlier
        /// ones.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            foreach (KeyValuePair<int, List<FrameControler>> current in frameControlerDic)
            {
                if (nodeRectDic.ContainsKey(current.Key))
                {
                    if (current.Key == editableAbbreviateLineNodeID)
                    {
                        //如果ID一致，不在一条原始中渲染
                        RenderAbbreviateLine(drawingContext, nodeRectDic[current.Key],true);
                        current.Value.ForEach(a =>
                            {
                                a.RenderByCanvas(drawingContext);
                            });
                    }
                    else
                    {
                        RenderAbbreviateLine(drawingContext, nodeRectDic[current.Key],false);
                    }
                }
                else
                {
                    current.Value.ForEach(a =>
                        {
                            a.RenderByCanvas(drawingContext);
                        });
                }
            }
        }
        #endregion

        #region 事件处理区
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // The position is taken relative to SequenceCanvas because controller hit rects are in
            // canvas coordinates, not this control's.
            Point currentPosition = e.GetPosition(CurrentGraphManager.SequenceCanvas);
            SelectFrameControler(currentPosition);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int lastID = editableAbbreviateLineNodeID;
            // The ID is cleared before the hit test, so leaving every row leaves it at 0.
            editableAbbreviateLineNodeID = 0;       //每次在移动前，恢复缩略线渲染状态
            Point currentPosition = e.GetPosition(CurrentGraphManager.SequenceCanvas);
            ActivateFrameControler(currentPosition);
            // A repaint happens only when the hovered row changes. Moving inside the same row, or
            // between two empty areas, costs no redraw.
            if (lastID != editableAbbreviateLineNodeID)
            {
                this.InvalidateVisual();
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            // Only a positive ID triggers the reset and repaint. 0 already means nothing is
            // hovered.
            if(editableAbbreviateLineNodeID > 0)
            {
                editableAbbreviateLineNodeID = 0;
                this.InvalidateVisual();
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// 时间轴管理器
        /// </summary>
        public GraphManager CurrentGraphManager
        {
            get;
            private set;
        }

        /// <summary>
        /// 当前可编辑的缩略线的节点Id，如果节点为0，则原始缩略线节点都不能编辑.
        /// </summary>
        private int editableAbbreviateLineNodeID;

        /// <summary>
        /// 当前显示在窗口中的控制器群集.
        /// </summary>
        private Dictionary<int, List<FrameControler>> frameControlerDic = new Dictionary<int, List<FrameControler>>();

        private Dictionary<int, Rect> nodeRectDic = new Dictionary<int, Rect>();        //记录缩略线区域的信息

        /// <summary>
        /// 控制器群集在Canvas中所渲染在区域.
        /// </summary>
        private Rect viewportRect;

        #endregion

    }
}
