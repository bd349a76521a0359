/*
 * Routes WPF input from the curve edit canvas to the GraphManager. Init stores the canvas, the
 * data edit control and the manager, then subscribes the handlers and builds the hotkey table, so
 * it must run before any event arrives. Mouse handlers take the pointer position relative to the
 * canvas and dispatch by button. Key presses first go through the hotkey table and are then
 * exposed to users through the data edit control, while resize, load and scroll notifications go
 * straight to the manager.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Items;
using System.Collections.Generic;

namespace CurveDataEditControlLib.Managers
{
    /// <summary>
    /// 事件管理器。
    /// </summary>
    internal class EventManager
    {
        #region Fields
        /// <summary>
        /// The element whose events are subscribed and against which every mouse position is
        /// measured.
        /// </summary>
        private Canvas curveEditCanvas;

        /// <summary>
        /// 数据编辑控件。
        /// </summary>
        CurveDataEditControl curveDataEditControl;

        /// <summary>
        /// 当前图表管理器。
        /// </summary>
        GraphManager currentGraphManager;

        /// <summary>
        /// 快捷键处理项。
        /// </summary>
        List<HotkeyHandleItem> hotkeyHandleItemData = new List<HotkeyHandleItem>();
        #endregion


        #region Public FieldAddition
        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="graphManager">图表管理器。</param>
        /// <param name="curveEditCanvas">操作画布。</param>
        /// <param name="curveDataEditControl">数据编辑控件。</param>
        public void Init(GraphManager graphManager, Canvas curveEditCanvas, CurveDataEditControl curveDataEditControl)
        {
            this.curveEditCanvas = curveEditCanvas;
            this.curveDataEditControl = curveDataEditControl;
            // Assigned before InitHotkey because that method binds a delegate to this manager
            // instance.
            this.currentGraphManager = graphManager;

            //事件绑定
            BindEvent();

            //初始化快捷键
            InitHotkey();
        }

        /// <summary>
        /// 事件绑定。
        /// </summary>
        void BindEvent()
        {
            //绑定鼠标键盘相关事件
            curveEditCanvas.MouseDown += new MouseButtonEventHandler(canvas_MouseDown);
            // Each Init call subscribes again, so calling Init twice would make every handler run
            // twice per event.
            curveEditCanvas.MouseUp += new MouseButtonEventHandler(canvas_MouseUp);
            curveEditCanvas.MouseMove += new MouseEventHandler(canvas_MouseMove);
            curveEditCanvas.MouseEnter += new MouseEventHandler(canvas_MouseEnter);
            curveEditCanvas.MouseLeave += new MouseEventHandler(canvas_MouseLeave);
            // The preview (tunneling) wheel event reaches the canvas before its children; marking
            // it handled also stops the bubbling MouseWheel, so an enclosing ScrollViewer does not
            // scroll.
            curveEditCanvas.PreviewMouseWheel += new MouseWheelEventHandler(canvas_MouseWheel);
            // Preview key events let hotkeys run before any child element handles the key.
            curveEditCanvas.PreviewKeyDown += new KeyEventHandler(canvas_KeyDown);
            curveEditCanvas.PreviewKeyUp += new KeyEventHandler(canvas_KeyUp);

            //绑定御用控件事件
            curveEditCanvas.SizeChanged += new System.Windows.SizeChangedEventHandler(canvas_SizeChanged);
            curveEditCanvas.Loaded += new System.Windows.RoutedEventHandler(canvas_Loaded);
        }

        /// <summary>
        /// 事件解除绑定。
        /// </summary>
        void UnbindEvent()
        {
            //解除绑定鼠标键盘相关事件
            curveEditCanvas.MouseDown -= new MouseButtonEventHandler(canvas_MouseDown);
            // Removal with fresh delegate instances works because delegate equality compares
            // target and method.
            curveEditCanvas.MouseUp -= new MouseButtonEventHandler(canvas_MouseUp);
            curveEditCanvas.MouseMove -= new MouseEventHandler(canvas_MouseMove);
            curveEditCanvas.MouseEnter -= new MouseEventHandler(canvas_MouseEnter);
            curveEditCanvas.MouseLeave -= new MouseEventHandler(canvas_MouseLeave);
            curveEditCanvas.PreviewMouseWheel -= new MouseWheelEventHandler(canvas_MouseWheel);
            curveEditCanvas.PreviewKeyDown -= new KeyEventHandler(canvas_KeyDown);
            curveEditCanvas.PreviewKeyUp -= new KeyEventHandler(canvas_KeyUp);

            //解除绑定御用控件事件
            curveEditCanvas.SizeChanged -= new System.Windows.SizeChangedEventHandler(canvas_SizeChanged);
            curveEditCanvas.Loaded -= new System.Windows.RoutedEventHandler(canvas_Loaded);
        }

        /// <summary>
        /// 注册事件处理器。
        /// </summary>
        /// <param name="graphManager">图表管理器。</param>
        /// <param name="scrollViewer">图表ScrollViewer。</param>
        public void RegistEventHandler(GraphManager graphManager, ScrollViewer scrollViewer)
        {
            // The handler forwards to the manager stored by Init, so Init must have run before the
            // first ScrollChanged.
            scrollViewer.ScrollChanged += new ScrollChangedEventHandler(scrollViewer_ScrollChanged);
        }

        /// <summary>
        /// ScrollViewer用事件处理器。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            currentGraphManager.ScrollChanged(e);
        }
        #endregion


        #region Event Handle Functions
        #region Mouse Handle
        private void canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            // Position relative to the canvas, matching the coordinates used by every other mouse
            // handler.
            Point p = e.GetPosition(curveEditCanvas);
            currentGraphManager.MouseLeave(p);
        }

        private void canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            // Taking focus on entry lets the canvas's key handlers receive keystrokes; Focus only
            // succeeds if the canvas is focusable.
            curveEditCanvas.Focus();
        }

        private void canvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The manager's return value decides whether the wheel event is consumed.
            e.Handled = currentGraphManager.MouseWheel(e.Delta);
        }

        private void canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(curveEditCanvas);

            // Only the button that changed is dispatched; extra mouse buttons reach no manager
            // call.
            if (e.ChangedButton == MouseButton.Left)
            {
                currentGraphManager.LeftMouseDown(p);
            }
            else if (e.ChangedButton == MouseButton.Right)
            {
                currentGraphManager.RightMouseDown(p);
            }
            else if (e.ChangedButton == MouseButton.Middle)
            {
                currentGraphManager.MiddleMouseDown(p);
            }
        }

        private void canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(curveEditCanvas);

            // Only left and middle releases are forwarded; a right release goes nowhere.
            if (e.ChangedButton == MouseButton.Left)
            {
                currentGraphManager.LeftMouseUp(p);
            }
            else if (e.ChangedButton == MouseButton.Right)
            {

            }
            else if (e.ChangedButton == MouseButton.Middle)
            {
                currentGraphManager.MiddleMouseUp(p);
            }

            // Focus is taken back after any release so hotkeys keep working after clicks on child
            // elements.
            curveEditCanvas.Focus();
        }

        private void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = e.GetPosition(curveEditCanvas);

            // Left takes priority over right, and right over middle: with left and middle both
            // held only LeftMouseMove runs, and a held right button suppresses all forwarding,
            // including plain MouseMove.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                currentGraphManager.LeftMouseMove(p);
            }
            else if (e.RightButton == MouseButtonState.Pressed)
            {

            }
            else if (e.MiddleButton == MouseButtonState.Pressed)
            {
                currentGraphManager.MiddleMouseMove(p);
            }
            else
            {
                // Plain moves are forwarded only when no tested button is down.
                currentGraphManager.MouseMove(p);
            }
        }
        #endregion

        #region Keyboard Handle
        private void canvas_KeyDown(object sender, KeyEventArgs e)
        {
            //快捷键相关处理
            if (InvokeHotkey(e.Key))
            {
                // Even when a hotkey consumed the key, the editor's KeyDown event below is still
                // raised.
                e.Handled = true;
            }

            //开放数据编辑KeyDown事件
            curveDataEditControl.InvokeOnEditorKeyDown(e);
        }

        private void canvas_KeyUp(object sender, KeyEventArgs e)
        {
            //开放数据编辑KeyUp事件
            curveDataEditControl.InvokeOnEditorKeyUp(e);
        }
        #endregion

        #region UserControl Event Handle
        private void canvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Any canvas size change is forwarded so the manager can recompute its layout.
            currentGraphManager.SizeChanged();
        }

        private void canvas_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Loaded can fire more than once if the canvas leaves and rejoins the visual tree, and
            // each time the manager is notified.
            currentGraphManager.Loaded();
        }
        #endregion
        #endregion


        #region FuncStructures
        #region General FuncStructions
        /// <summary>
        /// 初始化键盘快捷键。
        /// </summary>
        void InitHotkey()
        {
            // Table order matters: InvokeHotkey runs only the first entry whose CanInvoke accepts
            // the key.
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Delete, ModifierKeys.None, new HandleHotkeyInvoked(RemoveSelectedLineControler)));

            // Arrow keys with Ctrl scroll by CanvasScrollOffset, and with Ctrl+Shift they zoom
            // along the matching axis.
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Left, ModifierKeys.Control, new HandleHotkeyInvoked(ScrollAndResizeLeft)));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Left, ModifierKeys.Control | ModifierKeys.Shift, new HandleHotkeyInvoked(ZoomInCanvasX)));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Right, ModifierKeys.Control, new HandleHotkeyInvoked(ScrollAndResizeRight)));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Right, ModifierKeys.Control | ModifierKeys.Shift, new HandleHotkeyInvoked(ZoomOutCanvasX)));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Up, ModifierKeys.Control, new HandleHotkeyInvoked(ScrollAndResizeUp)));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Up, ModifierKeys.Control | ModifierKeys.Shift, new HandleHotkeyInvoked(ZoomInCanvasY)));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Down, ModifierKeys.Control, new HandleHotkeyInvoked(ScrollAndResizeDown)));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Down, ModifierKeys.Control | ModifierKeys.Shift, new HandleHotkeyInvoked(ZoomOutCanvasY)));
            // Bound directly to the manager's method, with the instance captured when Init runs.
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Space, ModifierKeys.None, new HandleHotkeyInvoked(currentGraphManager.SwitchOperateMode)));

        }

        /// <summary>
        /// 执行快捷键。
        /// </summary>
        /// <param name="key">具体快捷键。</param>
        /// <returns>返回是否执行了事件处理。</returns>
        bool InvokeHotkey(Key key)
        {
            foreach (HotkeyHandleItem item in hotkeyHandleItemData)
            {
                // At most one handler runs per key press, because the loop returns on the first
                // match.
                if (item.CanInvoke(key))
                {
                    item.Invoke();
                    return true;
                }
            }

            // False leaves the event unhandled, so the key keeps routing to other elements.
            return false;
        }
        #endregion

        #region Hotkey Handle Functions
        /// <summary>
        /// 移除选中的线段控制器。
        /// </summary>
        void RemoveSelectedLineControler()
        {
            currentGraphManager.RemoveSelectedLineControler();
        }

        /// <summary>
        /// 缩小水平缩放比例。
        /// </summary>
        void ZoomInCanvasX()
        {
            // Reached by Ctrl+Shift+Left.
            currentGraphManager.ZoomInCanvas(ZoomType.Horizonal);
        }

        /// <summary>
        /// 增大水平缩放比例。
        /// </summary>
        void ZoomOutCanvasX()
        {
            // Reached by Ctrl+Shift+Right.
            currentGraphManager.ZoomOutCanvas(ZoomType.Horizonal);
        }

        /// <summary>
        /// 增大垂直缩放比例。
        /// </summary>
        void ZoomInCanvasY()
        {
            // Reached by Ctrl+Shift+Up.
            currentGraphManager.ZoomInCanvas(ZoomType.Vertical);
        }

        /// <summary>
        /// 缩小垂直缩放比例。
        /// </summary>
        void ZoomOutCanvasY()
        {
            // Reached by Ctrl+Shift+Down.
            currentGraphManager.ZoomOutCanvas(ZoomType.Vertical);
        }

        /// <summary>
        /// 画布向左滚动。
        /// </summary>
        void ScrollAndResizeLeft()
        {
            // With a CanvasScrollOffset of 50, Ctrl+Left requests an offset of (-50, 0);
            // GraphSetting.EmptyPoint is passed as the second argument.
            currentGraphManager.ScrollAndResizeCanvas(new Vector(-GraphSetting.CanvasScrollOffset, 0d), GraphSetting.EmptyPoint);
        }

        /// <summary>
        /// 画布向右滚动。
        /// </summary>
        void ScrollAndResizeRight()
        {
            // Same offset as Ctrl+Left with the sign flipped, for example (50, 0).
            currentGraphManager.ScrollAndResizeCanvas(new Vector(GraphSetting.CanvasScrollOffset, 0d), GraphSetting.EmptyPoint);
        }

        /// <summary>
        /// 画布向上滚动。
        /// </summary>
        void ScrollAndResizeUp()
        {
            // Up uses a negative Y offset, for example (0, -50).
            currentGraphManager.ScrollAndResizeCanvas(new Vector(0d, -GraphSetting.CanvasScrollOffset), GraphSetting.EmptyPoint);
        }

        /// <summary>
        /// 画布向下滚动。
        /// </summary>
        void ScrollAndResizeDown()
        {
            // Down uses a positive Y offset, for example (0, 50).
            currentGraphManager.ScrollAndResizeCanvas(new Vector(0d, GraphSetting.CanvasScrollOffset), GraphSetting.EmptyPoint);
        }
        #endregion
        #endregion
    }
}
