/*
 * Routes input from the curve edit canvas and a scroll viewer to the graph manager, and maps
 * certain key presses to graph actions. Init takes the graph manager, canvas and control; it
 * stores them, subscribes to the canvas mouse, wheel, key, size and load events, then builds the
 * hotkey table. Mouse handlers convert the event position to canvas coordinates and call the graph
 * manager method for the button involved. A key press is first tried against the hotkey table in
 * the order it was built, then forwarded to the owning control whether or not a hotkey ran.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Items;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Managers
{
    /// <summary>
    /// カーブ編集コントロールのイベント管理クラス
    /// </summary>
    internal class EventManager
    {
        /// <summary>
        /// カーブエディットキャンバス
        /// </summary>
        private Canvas curveEditCanvas;
        /// <summary>
        /// グラフ管理クラス
        /// </summary>
        private GraphManager currentGraphManager;
        /// <summary>
        /// グラフ編集コントロール本体
        /// </summary>
        private CurveDataEditControl curveDataEditControl;

        /// <summary>
        /// ホットキー処理データ
        /// </summary>
        private List<HotkeyHandleItem> hotkeyHandleItemData = new List<HotkeyHandleItem>();

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Init(GraphManager graphManager,
                         Canvas curveEditCanvas, CurveDataEditControl curveDataEditControl) {
            // The fields must be set before BindEvent and InitHotkey run, because InitHotkey makes
            // a delegate from currentGraphManager.SwitchOperateMode, which binds that entry to the
            // graph manager instance passed in here.
            this.curveEditCanvas = curveEditCanvas;
            this.curveDataEditControl = curveDataEditControl;
            this.currentGraphManager = graphManager;
            this.BindEvent();
            this.InitHotkey();
        }

        /// <summary>
        /// イベントバインド
        /// </summary>
        private void BindEvent() {
            // Wheel and key events use the Preview (tunnelling) events, and setting Handled on
            // them also stops the paired bubbling MouseWheel or KeyDown from reaching ordinary
            // handlers further along the route.
            this.curveEditCanvas.MouseDown += new MouseButtonEventHandler(this.canvas_MouseDown);
            this.curveEditCanvas.MouseUp += new MouseButtonEventHandler(this.canvas_MouseUp);
            this.curveEditCanvas.MouseMove += new MouseEventHandler(this.canvas_MouseMove);
            this.curveEditCanvas.MouseEnter += new MouseEventHandler(this.canvas_MouseEnter);
            this.curveEditCanvas.MouseLeave += new MouseEventHandler(this.canvas_MouseLeave);
            this.curveEditCanvas.PreviewMouseWheel += new MouseWheelEventHandler(this.canvas_MouseWheel);
            this.curveEditCanvas.PreviewKeyDown += new KeyEventHandler(this.canvas_KeyDown);
            this.curveEditCanvas.PreviewKeyUp += new KeyEventHandler(this.canvas_KeyUp);
            this.curveEditCanvas.SizeChanged += new SizeChangedEventHandler(this.canvas_SizeChanged);
            this.curveEditCanvas.Loaded += new RoutedEventHandler(this.canvas_Loaded);
        }

        /// <summary>
        /// イベントアンバインド
        /// </summary>
        private void UnbindEvent() {
            // New delegates work for removal because delegates built over the same method and
            // target compare equal, so this undoes exactly what BindEvent added.
            this.curveEditCanvas.MouseDown -= new MouseButtonEventHandler(this.canvas_MouseDown);
            this.curveEditCanvas.MouseUp -= new MouseButtonEventHandler(this.canvas_MouseUp);
            this.curveEditCanvas.MouseMove -= new MouseEventHandler(this.canvas_MouseMove);
            this.curveEditCanvas.MouseEnter -= new MouseEventHandler(this.canvas_MouseEnter);
            this.curveEditCanvas.MouseLeave -= new MouseEventHandler(this.canvas_MouseLeave);
            this.curveEditCanvas.PreviewMouseWheel -= new MouseWheelEventHandler(this.canvas_MouseWheel);
            this.curveEditCanvas.PreviewKeyDown -= new KeyEventHandler(this.canvas_KeyDown);
            this.curveEditCanvas.PreviewKeyUp -= new KeyEventHandler(this.canvas_KeyUp);
            this.curveEditCanvas.SizeChanged -= new SizeChangedEventHandler(this.canvas_SizeChanged);
            this.curveEditCanvas.Loaded -= new RoutedEventHandler(this.canvas_Loaded);
        }


        /// <summary>ScrollViewerイベントの登録
        /// </summary>
        public void RegistEventHandler(GraphManager graphManager, ScrollViewer scrollViewer) {
            // The handler passes scroll changes to the graph manager stored by Init, so Init must
            // have run before any scroll change arrives.
            scrollViewer.ScrollChanged += new ScrollChangedEventHandler(this.scrollViewer_ScrollChanged);
        }


        #region スクロールビューイベント

        /// <summary>スクロール変更時
        /// </summary>
        private void scrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e) {
            this.currentGraphManager.ScrollChanged(e);
        }
        #endregion



        #region キャンバスイベント
        /// <summary>マウスリーブ時
        /// </summary>
        /// <remarks>コントロールの外にマウスが出たときに呼び出される
        /// </remarks>
        private void canvas_MouseLeave(object sender, MouseEventArgs e) {
            // The position is relative to the canvas, so it can fall outside the canvas bounds
            // once the pointer has left.
            var mousePosition = e.GetPosition(this.curveEditCanvas);
            this.currentGraphManager.MouseLeave(mousePosition);
        }
        /// <summary>マウスエンター時
        /// </summary>
        private void canvas_MouseEnter(object sender, MouseEventArgs e) {
            // Taking focus on enter lets key events go to the canvas, and so reach the hotkeys,
            // without a click first.
            this.curveEditCanvas.Focus();           //フォーカスを取る
        }
        /// <summary>マウスホイールによる回転
        /// </summary>
        private void canvas_MouseWheel(object sender, MouseWheelEventArgs e) {
            // The graph manager's return value decides whether the wheel event is marked handled;
            // when it returns false, the event carries on to other handlers such as an enclosing
            // scrolling element.
            e.Handled = this.currentGraphManager.MouseWheel(e.Delta);
        }

        /// <summary>マウスダウン時
        /// </summary>
        private void canvas_MouseDown(object sender, MouseButtonEventArgs e) {
            // Only the button whose state changed is dispatched, so buttons other than left, right
            // and middle are ignored.
            var mousePosition = e.GetPosition(this.curveEditCanvas);
            if (e.ChangedButton == MouseButton.Left) {
                this.currentGraphManager.LeftMouseDown(mousePosition);
            }
            else if (e.ChangedButton == MouseButton.Right) {
                this.currentGraphManager.RightMouseDown(mousePosition);
            }
            else if (e.ChangedButton == MouseButton.Middle) {
                this.currentGraphManager.MiddleMouseDown(mousePosition);
            }
        }
        /// <summary>マウスアップ時
        /// </summary>
        private void canvas_MouseUp(object sender, MouseButtonEventArgs e) {
            // A right button release has no graph action here; only left and middle releases are
            // passed on.
            var mousePosition = e.GetPosition(this.curveEditCanvas);
            if (e.ChangedButton == MouseButton.Left) {
                this.currentGraphManager.LeftMouseUp(mousePosition);
            }
            else if (e.ChangedButton == MouseButton.Right) {
            }
            else if (e.ChangedButton == MouseButton.Middle) {
                this.currentGraphManager.MiddleMouseUp(mousePosition);
            }

            // Focus is taken after every release, including buttons that were not dispatched
            // above.
            curveEditCanvas.Focus(); //Keyイベントを受けるために必要
        }
        /// <summary>マウスムーブ時
        /// </summary>
        private void canvas_MouseMove(object sender, MouseEventArgs e) {
            var mousePosition = e.GetPosition(this.curveEditCanvas);
            // Buttons are tested in the order left, right, middle, so with several held only the
            // first in that order counts. A drag with the right button does nothing, and a move
            // with no button held goes to the plain MouseMove.
            if (e.LeftButton == MouseButtonState.Pressed) {
                this.currentGraphManager.LeftMouseMove(mousePosition);
            }
            else if (e.RightButton == MouseButtonState.Pressed) {
            }
            else if (e.MiddleButton == MouseButtonState.Pressed) {
                this.currentGraphManager.MiddleMouseMove(mousePosition);
            }
            else {
                this.currentGraphManager.MouseMove(mousePosition);
            }
        }

        /// <summary>キー押下時
        /// </summary>
        private void canvas_KeyDown(object sender, KeyEventArgs e) {
            // A matching hotkey marks the event handled, but the key still goes to the control's
            // key-down hook afterwards, so its listeners see every key, hotkeys included.
            if (this.InvokeHotkey(e.Key)) {
                e.Handled = true;
            }
            this.curveDataEditControl.InvokeOnEditorKeyDown(e);
        }
        /// <summary>キー開放時イベント
        /// </summary>
        private void canvas_KeyUp(object sender, KeyEventArgs e) {
            // Key releases are never checked against the hotkey table; they are only forwarded.
            this.curveDataEditControl.InvokeOnEditorKeyUp(e);
        }

        /// <summary>ロードされたとき
        /// </summary>
        private void canvas_Loaded(object sender, RoutedEventArgs e) {
            // Loaded and SizeChanged pass no event data on to the graph manager.
            this.currentGraphManager.Loaded();
        }
        /// <summary>サイズ変更時
        /// </summary>
        private void canvas_SizeChanged(object sender, SizeChangedEventArgs e) {
            this.currentGraphManager.SizeChanged();
        }
        #endregion

        #region ホットキー関係


        /// <summary>ホットキー初期化
        /// </summary>
        private void InitHotkey() {
            // Each entry pairs a key and a modifier combination with an action. Ctrl+arrow scrolls
            // by a fixed step, Ctrl+Shift+arrow zooms, Delete removes the selected line control
            // point and Space switches the operate mode. InvokeHotkey scans entries in the order
            // they are added here, so if more than one entry accepts a key, only the earliest
            // runs.
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Delete, ModifierKeys.None,
                                                               this.RemoveSelectedLineControler));
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Left, ModifierKeys.Control,
                                                               this.ScrollAndResizeLeft));
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Left, ModifierKeys.Control | ModifierKeys.Shift,
                                                               this.ZoomInCanvasX));
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Right, ModifierKeys.Control,
                                                               this.ScrollAndResizeRight));
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Right, ModifierKeys.Control | ModifierKeys.Shift,
                                                               this.ZoomOutCanvasX));
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Up, ModifierKeys.Control, this.ScrollAndResizeUp));
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Up, ModifierKeys.Control | ModifierKeys.Shift,
                                                               this.ZoomInCanvasY));
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Down, ModifierKeys.Control, this.ScrollAndResizeDown));
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Down, ModifierKeys.Control | ModifierKeys.Shift,
                                                               this.ZoomOutCanvasY));
            // Unlike the other entries, this one holds a delegate taken straight from the graph
            // manager rather than a wrapper method of this class that reads the field on each
            // call.
            this.hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Space, ModifierKeys.None, this.currentGraphManager.SwitchOperateMode));
        }


        /// <summary>キー押下通知
        /// </summary>
        /// <remarks>押下されたキーに基づいてホットキーを呼び出す
        /// </remarks>
        private bool InvokeHotkey(Key key) {
            // Stops at the first entry whose CanInvoke accepts the key, runs it and returns true,
            // so later entries are never checked; false means no entry accepted the key.
            foreach (HotkeyHandleItem hotkeyHandleItem in hotkeyHandleItemData) {
                if (hotkeyHandleItem.CanInvoke(key)) {
                    hotkeyHandleItem.Invoke();
                    return true;
                }
            }
            return false;
        }
        /// <summary>選択情報の削除
        /// </summary>
        private void RemoveSelectedLineControler() {
            // Delete with no modifiers reaches here and hands the removal to the graph manager.
            this.currentGraphManager.RemoveSelectedLineControler();
        }
        /// <summary>キャンバスを横方向にサイズ変更
        /// </summary>
        private void ZoomInCanvasX() {
            // Ctrl+Shift+Left zooms in horizontally and Ctrl+Shift+Right zooms out; Up and Down do
            // the same vertically through the two methods below.
            this.currentGraphManager.ZoomInCanvas(ZoomType.Horizonal);
        }
        /// <summary>キャンバスを横方向にサイズ変更
        /// </summary>
        private void ZoomOutCanvasX() {
            this.currentGraphManager.ZoomOutCanvas(ZoomType.Horizonal);
        }
        /// <summary>キャンバスを縦方向にサイズ変更
        /// </summary>
        private void ZoomInCanvasY() {
            this.currentGraphManager.ZoomInCanvas(ZoomType.Vertical);
        }
        /// <summary>キャンバスを縦方向にサイズ変更
        /// </summary>
        private void ZoomOutCanvasY() {
            this.currentGraphManager.ZoomOutCanvas(ZoomType.Vertical);
        }

        /// <summary>キャンバスをスクロールとサイズ変更
        /// </summary>
        private void ScrollAndResizeLeft() {
            // Moves by GraphSetting.CanvasScrollOffset along one axis, negative for left. The
            // second argument is GraphSetting.EmptyPoint for every keyboard scroll.
            this.currentGraphManager.ScrollAndResizeCanvas(new Vector(-1 * GraphSetting.CanvasScrollOffset, 0),
                                                           GraphSetting.EmptyPoint);
        }
        /// <summary>キャンバスをスクロールとサイズ変更
        /// </summary>
        private void ScrollAndResizeRight() {
            // The same step as left with a positive X, so Left then Right gives a net offset of
            // zero.
            this.currentGraphManager.ScrollAndResizeCanvas(new Vector(GraphSetting.CanvasScrollOffset, 0),
                                                           GraphSetting.EmptyPoint);
        }
        /// <summary>キャンバスをスクロールとサイズ変更
        /// </summary>
        private void ScrollAndResizeUp() {
            // Negative Y means up because WPF canvas coordinates grow downward.
            this.currentGraphManager.ScrollAndResizeCanvas(new Vector(0, -1 * GraphSetting.CanvasScrollOffset),
                                                           GraphSetting.EmptyPoint);
        }
        /// <summary>キャンバスをスクロールとサイズ変更
        /// </summary>
        private void ScrollAndResizeDown() {
            // A positive Y step scrolls down by the same GraphSetting.CanvasScrollOffset used for
            // the other three directions.
            this.currentGraphManager.ScrollAndResizeCanvas(new Vector(0, GraphSetting.CanvasScrollOffset),
                                                           GraphSetting.EmptyPoint);
        }
        #endregion
    }
}
