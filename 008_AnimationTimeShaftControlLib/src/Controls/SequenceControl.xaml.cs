/*
 * Shows one sequence row: a main node canvas plus any number of extra "plus" canvases stacked
 * beneath it, each holding NodeControl children. Canvas index 0 means the main canvas, and 1..n
 * mean the plus canvases in stack order. GetNodeCanvas maps an index to a canvas and AddNodeCanvas
 * appends one. Removing an empty plus canvas renumbers the CanvasIndex of nodes in the canvases
 * that remain. Existing plus canvases follow the element's ParameterVisible flag, and the border
 * follows its Selected flag, only when the matching Update method runs. The element is stored
 * before Init because Init reads its graph manager's context menu.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Collections.Generic;

namespace AnimationTimeShaftControlLib.Controls
{
    /// <summary>
    /// 序列控件
    /// </summary>
    public partial class SequenceControl : UserControl
    {
        /// <summary>
        /// 节点单元索引
        /// </summary>
        private int nodeCanvasIDIndex = 0;

        /// <summary>
        /// plus节点单元组
        /// </summary>
        private List<Canvas> plusNodeCanvasGroup = new List<Canvas>();

        /// <summary>
        /// 序列标签
        /// </summary>
        internal Label SequenceGroupLabel
        {
            get
            {
                return this.sequenceGroupLabel;
            }
        }

        /// <summary>
        /// 序列元素
        /// </summary>
        private SequenceElement currentSequenceElement;
        internal SequenceElement CurrentSequenceElement
        {
            get
            {
                return this.currentSequenceElement;
            }
        }

        /// <summary>
        /// 主节点单元
        /// </summary>
        internal Canvas NodeCanvas
        {
            get
            {
                return this.nodeCanvas;
            }
        }

        /// <summary>
        /// plus节点单元次数
        /// </summary>
        internal int PlusNodeCanvasCount
        {
            get
            {
                return plusNodeCanvasGroup.Count;
            }
        }

        /// <summary>
        /// 序列控件构造函数
        /// </summary>
        /// <param name="sequenceElement">序列元素</param>
        public SequenceControl(SequenceElement sequenceElement)
        {
            this.currentSequenceElement = sequenceElement;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化布局
        /// </summary>
        private void InitLayout()
        {
            this.Focusable = false;

            Canvas.SetLeft(this, 0);
            Canvas.SetTop(this, 0);
            Panel.SetZIndex(this, 1);

            this.nodeCanvas.Height = GraphSetting.NodeCanvasDefaultHeight;
        }

        /// <summary>
        /// 初始化画刷
        /// </summary>
        private void InitBrush()
        {
            this.Background = GraphSetting.ControlBackgroundBrush;
            this.nodeCanvas.Background = GraphSetting.SequenceBackgroundBrush;

            // 更新边框画刷
            UpdateBorderBrush();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            this.AllowDrop = true;
            // The menu comes from the element's graph manager, so the element must be non-null
            // here. The control takes whatever that manager's SequenceContextMenu returns.
            this.ContextMenu = currentSequenceElement.CurrentGraphManager.SequenceContextMenu;

            // Tag 0 marks the main canvas. Plus canvases get tags from 1 upward, matching the
            // index scheme GetNodeCanvas uses.
            this.nodeCanvas.Tag = 0;

            InitLayout();
            InitBrush();
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        internal void Uninit()
        {
            currentSequenceElement = null;
        }

        /// <summary>
        /// 获取边框画刷
        /// </summary>
        /// <returns>边框画刷</returns>
        private Brush GetBorderBrush()
        {
            // 选中与非选中边框色
            if (this.currentSequenceElement.Selected)
            {
                return GraphSetting.ControlBorderSelectedBrush;
            }

            return GraphSetting.ControlBorderNormalBrush;
        }

        /// <summary>
        /// 更新边框画刷
        /// </summary>
        internal void UpdateBorderBrush()
        {
            // Selected is read on each call, so a selection change shows only after this method
            // runs again.
            Brush borderBrush = GetBorderBrush();
            this.sequenceBorder.BorderBrush = borderBrush;
        }

        /// <summary>
        /// 更新序列权重值
        /// </summary>
        /// <param name="imageSource">images资源</param>
        internal void UpdateSequenceWeightImage(ImageSource imageSource)
        {
        }

        /// <summary>
        /// 分配节点单元ID
        /// </summary>
        /// <returns>节点单元ID</returns>
        private int AllocateNodeCanvasID()
        {
            // Pre-increments, so IDs start at 1 and rise by one per call. The counter is never
            // reset in this class.
            this.nodeCanvasIDIndex++;
            return nodeCanvasIDIndex;
        }

        /// <summary>
        /// 获得plus节点单元
        /// </summary>
        /// <returns>plus节点单元</returns>
        private Canvas GetPlusNodeCanvas()
        {
            // The Tag is the 1-based position the canvas will take once added, e.g. 3 when two
            // plus canvases already exist. It is fixed at creation and is not renumbered when a
            // canvas is removed.
            Canvas plusNodeCanvas = new Canvas()
                                        {
                                            Height = GraphSetting.NodeCanvasDefaultHeight,
                                            Background = GraphSetting.SequenceBackgroundBrush,
                                            Tag = plusNodeCanvasGroup.Count + 1,
                                        };

            return plusNodeCanvas;
        }

        /// <summary>
        /// 移除空白2级节点单元
        /// </summary>
        internal void RemoveEmptyPlusNodeCanvas()
        {
            Canvas emptyPlusNodeCanvas = null;

            // Only the first empty plus canvas in list order is removed per call. With two empty
            // canvases, the second stays until a later call.
            foreach (Canvas plusNodeCanvas in plusNodeCanvasGroup)
            {
                if (plusNodeCanvas.Children.Count == 0)
                {
                    emptyPlusNodeCanvas = plusNodeCanvas;
                    break;
                }
            }

            if (emptyPlusNodeCanvas == null)
            {
                return;
            }

            RemovePlusNodeCanvas(emptyPlusNodeCanvas);
        }

        /// <summary>
        /// 移除plus节点单元
        /// </summary>
        /// <param name="plusNodeCanvas">plus节点单元</param>
        private void RemovePlusNodeCanvas(Canvas plusNodeCanvas)
        {
            // The canvas is removed from both the visual stack and the list so the two stay in
            // step for index lookups.
            this.sequenceStackPanel.Children.Remove(plusNodeCanvas);
            plusNodeCanvasGroup.Remove(plusNodeCanvas);

            AdjustNodeCanavsIndex();
        }

        /// <summary>
        /// 调整节点单元索引
        /// </summary>
        private void AdjustNodeCanavsIndex()
        {
            // Node CanvasIndex values are rewritten from list position. Example: with plus
            // canvases A, B and C and B removed, nodes in A keep 1 and nodes in C change from 3 to
            // 2. The foreach casts every child to NodeControl.
            for (int i = 0; i < plusNodeCanvasGroup.Count; i++)
            {
                foreach (NodeControl nodeControl in plusNodeCanvasGroup[i].Children)
                {
                    nodeControl.CurrentElement.CanvasIndex = i + 1;
                }
            }
        }

        /// <summary>
        /// 获得节点单元
        /// </summary>
        /// <param name="index">节点单元索引</param>
        /// <returns>节点单元</returns>
        internal Canvas GetNodeCanvas(int index)
        {
            // Any index outside 1..n, including 0 and negatives, falls back to the main canvas.
            // Example with two plus canvases: index 2 returns the second plus canvas and index 5
            // returns the main canvas.
            if (index < 1 || index > plusNodeCanvasGroup.Count)
            {
                return this.nodeCanvas;
            }

            return plusNodeCanvasGroup[index - 1];
        }

        /// <summary>
        /// 增加节点单元
        /// </summary>
        /// <returns>节点单元</returns>
        internal Canvas AddNodeCanvas()
        {
            Canvas plusNodeCanvas = GetPlusNodeCanvas();
            plusNodeCanvas.Visibility = this.currentSequenceElement.ParameterVisible ? Visibility.Visible : Visibility.Collapsed;
            // Plus canvases occupy stack panel positions 1 to n. Inserting at n+1 places the new
            // one after the last plus canvas and before anything that follows them.
            this.sequenceStackPanel.Children.Insert(this.plusNodeCanvasGroup.Count + 1, plusNodeCanvas);
            plusNodeCanvasGroup.Add(plusNodeCanvas);

            return plusNodeCanvas;
        }

        /// <summary>
        /// 更新plus节点单元可见性
        /// </summary>
        internal void UpdatePlusNodeCanvasVisible()
        {
            foreach (Canvas plusNodeCanvas in plusNodeCanvasGroup)
            {
                plusNodeCanvas.Visibility = this.currentSequenceElement.ParameterVisible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 更新节点单元
        /// </summary>
        /// <param name="nodeControl">节点元素</param>
        /// <param name="nodeCanvasIndex">节点单元索引</param>
        internal bool UpdateNodeCanvas(NodeControl nodeControl, int nodeCanvasIndex)
        {
            // 如果移动之前的节点单元索引与需要移动的节点单元索引相同时，不作任何操作
            Canvas originNodeCanvas = nodeControl.Parent as Canvas;
            // Out-of-range indexes resolve to the main canvas, so moving a node to such an index
            // sends it there.
            Canvas plusNodeCanvas = GetNodeCanvas(nodeCanvasIndex);
            // Returns false without touching the tree when the node is already in the target
            // canvas. The node's parent must be a Canvas for the move below.
            if (originNodeCanvas == plusNodeCanvas)
            {
                return false;
            }

            // 节点转移节点单元
            originNodeCanvas.Children.Remove(nodeControl);
            // The node is detached first because a WPF element can have only one parent at a time.
            // The node's CanvasIndex is not changed here.
            plusNodeCanvas.Children.Add(nodeControl);

            return true;
        }

        /// <summary>
        /// 增加节点控件
        /// </summary>
        /// <param name="canvas">容器</param>
        /// <param name="nodeControl">节点控件</param>
        internal void AddNodeControl(Canvas canvas, NodeControl nodeControl)
        {
            canvas.Children.Add(nodeControl);
        }

        /// <summary>
        /// 增加节点控件为子元素
        /// </summary>
        /// <param name="nodeControl">节点控件</param>
        internal void AddNodeControl(NodeControl nodeControl)
        {
            this.AddNodeControl(this.nodeCanvas, nodeControl);
        }

        /// <summary>
        /// 移除节点控件
        /// </summary>
        /// <param name="canvas">容器</param>
        /// <param name="nodeControl">节点控件</param>
        internal void RemoveNodeControl(Canvas canvas, NodeControl nodeControl)
        {
            canvas.Children.Remove(nodeControl);
        }

        /// <summary>
        /// 移除节点控件
        /// </summary>
        /// <param name="nodeControl">节点控件</param>
        internal void RemoveNodeControl(NodeControl nodeControl)
        {
            this.RemoveNodeControl(this.nodeCanvas, nodeControl);
        }
    }
}
