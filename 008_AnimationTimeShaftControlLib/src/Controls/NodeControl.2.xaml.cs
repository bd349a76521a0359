/*
 * Outer node control, built from XAML (nodeCanvas, nodeBorder) around a NodeBaseControl that does
 * the painting. Init takes its size from the element, attaches the manager's shared context menu,
 * creates the inner control and places itself at canvas (0,0). Each SizeChanged resizes the inner
 * control to nodeCanvas's actual size. The owner calls UpdateBorderBrush to show a change in
 * selection.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;
namespace AnimationTimeShaftControlLib.Controls
{
    /// <summary>
    /// NodeControl.xaml 的交互逻辑
    /// </summary>
    public partial class NodeControl : UserControl
    {
        #region 构造函数
        public NodeControl(NodeElement nodeElement)
        {
            currentNodeElement = nodeElement;
            // InitializeComponent has to come before Init, because Init uses nodeCanvas and
            // nodeBorder, which the XAML creates.
            InitializeComponent();
            Init();
        }
        #endregion

        #region 属性
        internal NodeBaseControl CurrentNodeBaseControl
        {
            get { return nodeBaseControl; }
        }

        public NodeElement CurrentElement
        {
            get { return currentNodeElement; }
        }
        #endregion

        #region 实例化处理区
        /// <summary>
        /// 初始化.
        /// </summary>
        private void Init()
        {
            Width = currentNodeElement.Width;        //节点控制点要采用整数类型

            Height = ElementManager.GetNodeCanvasHeight(currentNodeElement.CurrentSequenceElement); //要采用整数类型

            Focusable = false;  //节点控制点不需要获得焦点
            AllowDrop = true;   //允许进行拖放处理

            // The menu is the manager's single shared instance, not one built per node.
            ContextMenu = currentNodeElement.CurrentGraphManager.NodeContextMenu;

            InitNodeBaseControl();

            UpdateBorderBrush();

            Canvas.SetLeft(this, 0);
            Canvas.SetTop(this, 0);
        }

        /// <summary>
        /// 实例化处理.
        /// </summary>
        internal void Uninit()
        {
            currentNodeElement = null;

            // The inner control is uninitialised before the reference is dropped, so it stops
            // drawing.
            nodeBaseControl.Uninit();
            nodeBaseControl = null;
        }

        private void InitNodeBaseControl()
        {
            nodeBaseControl = new NodeBaseControl(currentNodeElement);
            nodeCanvas.Children.Add(nodeBaseControl);
        }
        #endregion

        #region 控件状态处理
        internal void UpdateControlSize()
        {
            // SizeChanged can still fire after Uninit has cleared the inner control.
            if (nodeBaseControl == null)
            {
                return;
            }
            nodeBaseControl.Width = nodeCanvas.ActualWidth;
            nodeBaseControl.Height = nodeCanvas.ActualHeight;
        }

        private Brush GetBorderBrush()
        {
            // Selected nodes get the selected border brush; all others get the normal one.
            if (currentNodeElement.Selected)
            {
                return GraphSetting.BorderSelectedBrush;
            }
            return GraphSetting.BorderNormalBrush;
        }

        internal void UpdateBorderBrush()
        {
            nodeBorder.BorderBrush = GetBorderBrush();
        }

        #endregion

        #region 事件处理区
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateControlSize();
        }
        #endregion

        #region 字段
        private NodeElement currentNodeElement;

        private NodeBaseControl nodeBaseControl;
        #endregion
    }
}
