/*
 * Hosts a NodeBaseControl inside the nodeCanvas declared in XAML and sizes itself from the
 * element's width and its sequence's canvas height. A SizeChanged handler keeps the inner control
 * matched to the canvas's laid-out size. The border brush shows the element's Selected state, so
 * callers call UpdateBorderBrush after the selection changes. Uninit releases the inner control
 * first and then drops it.
 */
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{
    /// <summary>
    /// NodeControl.xaml 的交互逻辑
    /// </summary>
    public partial class NodeControl : UserControl
    {
        /// <summary>
        /// 当前元素数据
        /// </summary>
        private NodeElement currentNodeElement = null;

        /// <summary>
        /// 当前节点层
        /// </summary>
        internal NodeBaseControl CurrentNodeBaseControl
        {
            get { return nodeBaseControl; }
        }

        private NodeBaseControl nodeBaseControl = null;

        public NodeElement CurrentElement
        {
            get { return currentNodeElement; }
        }

        public NodeControl(NodeElement nodeElement)
        {
            currentNodeElement = nodeElement;
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // The width comes from the element, while the height comes from the sequence that owns
            // it.
            Width = currentNodeElement.Width;
            Height = ElementManager.GetNodeCanvasHeight(currentNodeElement.CurrentSequenceElement);
            Focusable = false;
            AllowDrop = true;
            // All nodes share the graph manager's context menu.
            ContextMenu = CurrentElement.CurrentGraphManager.NodeContextMenu;
            InitNodeBaseControl();
            UpdateBorderBrush();
            // Placed at the canvas origin on layer 1, below the frame controller layer (2) and the
            // mark layers (3).
            Canvas.SetLeft(this, 0);
            Canvas.SetTop(this, 0);
            Panel.SetZIndex(this, 1);
        }

        internal void Uninit()
        {
            currentNodeElement = null;
            // The inner control is released before its reference is dropped.
            nodeBaseControl.Uninit();
            nodeBaseControl = null;
        }

        /// <summary>
        /// 初始化节点数据层
        /// </summary>
        private void InitNodeBaseControl()
        {
            nodeBaseControl = new NodeBaseControl(currentNodeElement);
            nodeCanvas.Children.Add(nodeBaseControl);
        }

        /// <summary>
        /// 更新调整区域
        /// </summary>
        internal void UpdateControlSize()
        {
            if(nodeBaseControl != null)
            {
                // Uses ActualWidth and ActualHeight, which exist only after layout; this is why it
                // runs from SizeChanged rather than Init.
                nodeBaseControl.Width = nodeCanvas.ActualWidth;
                nodeBaseControl.Height = nodeCanvas.ActualHeight;
            }
        }

        private Brush GetBorderBrush()
        {
            return CurrentElement.Selected ? GraphSetting.BorderSelectedBrush : GraphSetting.BorderNormalBrush;
        }
        internal void UpdateBorderBrush()
        {
            nodeBorder.BorderBrush = GetBorderBrush();
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateControlSize();
        }
    }
}
