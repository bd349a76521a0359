/*
 * Turns mouse and keyboard input on this borderless view form into scene actions on the owning
 * SceneForm and into editor-wide requests on the PlotDataManager singleton. Mouse handlers record
 * the cursor position and pack it into one int with MakeLParam before sending it. Key handlers
 * share the last pressed key, so that Leave and LostFocus can replay its release. A flag set while
 * right-dragging tells the next right mouse-up not to switch the editor to select mode.
 */
using System;
using System.Windows.Forms;

using MovieEditor.DataLayer;
namespace MovieEditor
{
    public partial class ViewWindow : Form
    {
        /// <summary>
        /// Stays -1 until a caller sets it; each mouse entry passes it to SetCurOutputWindow to
        /// make this window the current output.
        /// </summary>
        public int OutputWindowID
        {
            get { return m_nOutputWindowId; }
            set { m_nOutputWindowId = value; }
        }
        private SceneForm   m_SceneForm;
        /// <summary>
        /// Cleared by a right-button drag and set back to true at the end of every mouse-up, so
        /// only a right click without a drag switches to select mode.
        /// </summary>
        private bool        m_bChangeState = true;
        private int         m_nOutputWindowId = -1;
        /// <summary>
        /// Updated on every mouse down and move; the bracket brush keys build their coordinates
        /// from it.
        /// </summary>
        private int         m_nMouseX; // 上次鼠标的位置
        private int         m_nMouseY;
        /// <summary>
        /// Hold only the most recent key press, not every key held; any key-up clears both
        /// whichever key was released.
        /// </summary>
        private bool        m_bKeyDown;
        private Keys        m_keyCode;

        public ViewWindow(SceneForm SceneFrm)
        {
            InitializeComponent();

            m_SceneForm = SceneFrm;
            // LostFocus gets the same handler as Leave, so a held key is released whichever of the
            // two events fires.
            LostFocus += new EventHandler(ViewWindow_Leave);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (m_SceneForm != null)
            {
                // The third argument carries the wheel direction: 0 for a negative delta and 1 for
                // a positive one; a zero delta sends nothing.
                if (e.Delta < 0)
                {
                    m_SceneForm.SceneExecAction(EXEACTION.MOUSE_WHEEL, 1, 0, 1);
                }
                else if (e.Delta > 0)
                {
                    m_SceneForm.SceneExecAction(EXEACTION.MOUSE_WHEEL, 1, 1, 1);
                }
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Puts the low 16 bits of hiWord in the high half and the low 16 bits of loWord in the low
        /// half, e.g. (10, 20) gives 20 &lt;&lt; 16 | 10 = 1310730; -1 becomes 0xFFFF, and a high
        /// word of 0x8000 or more makes the result negative.
        /// </summary>
        private static int MakeLParam(int loWord, int hiWord)
        {
            return ((int)((((int)(ushort)hiWord) << 16) | (((int)(ushort)loWord) & 0x0000FFFF)));
        }

        /// <summary>
        /// nPress is 1 on key-down and 0 on key-up, so each movement or speed action stays on only
        /// while its key is held; keys not listed are ignored.
        /// </summary>
        private void _OnKey(Keys KeyCode, int nPress)
        {
            if (KeyCode == Keys.W)
            {
                m_SceneForm.MoveCamera(CAMERA_MOVE_STATE.cmsFoward, nPress);
            }
            if (KeyCode == Keys.S)
            {
                m_SceneForm.MoveCamera(CAMERA_MOVE_STATE.cmsBack, nPress);
            }
            if (KeyCode == Keys.A)
            {
                m_SceneForm.MoveCamera(CAMERA_MOVE_STATE.cmsMoveLeft, nPress);
            }
            if (KeyCode == Keys.D)
            {
                m_SceneForm.MoveCamera(CAMERA_MOVE_STATE.cmsMoveRight, nPress);
            }
            if (KeyCode == Keys.Q)
            {
                m_SceneForm.MoveCamera(CAMERA_MOVE_STATE.cmsCamareUp, nPress);
            }
            if (KeyCode == Keys.E)
            {
                m_SceneForm.MoveCamera(CAMERA_MOVE_STATE.cmsCamareDown, nPress);
            }
            if (KeyCode == Keys.Add)
            {
                // 加速
                m_SceneForm.SceneExecAction(EXEACTION.SPEED_UP, nPress, 0, 0);
            }
            if (KeyCode == Keys.Subtract)
            {
                // 减速
                m_SceneForm.SceneExecAction(EXEACTION.SPEED_DOWN, nPress, 0, 0);
            }
        }

        private void _OnKeyDown(Keys KeyCode)
        {
            bool log_key = Helper.IsCtrlPressed();
            bool backspace_key = Helper.IsAltPressed();
            bool del_key = Helper.IsShitPressed();
            // Movement and speed keys start only with Ctrl, Alt and Shift all released; the switch
            // below still runs in every case.
            if (!(log_key || backspace_key || del_key))
            {
                _OnKey(KeyCode, 1);
            }
            switch (KeyCode)
            {
                case Keys.Escape:
                    {
                        PlotEventArg _e = new PlotEventArg(ViewEventId.ExitFullScreen, null);
                        PlotDataManager.Instance.UpdateAllView(null, _e);
                    }
                    break;
                // backspace_key holds the IsAltPressed result, so Alt+X broadcasts full screen and
                // plain X calls ObjectDropToFloor.
                case Keys.X:
                    if (backspace_key)
                    {
                        PlotEventArg _e = new PlotEventArg(ViewEventId.FullScreen, null);
                        PlotDataManager.Instance.UpdateAllView(null, _e);
                    }
                    else
                    {
                        CommandHelper.ObjectDropToFloor();
                    }
                    break;
                case Keys.OemOpenBrackets:
                    // 增大笔刷
                    if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_TERRAIN)
                    {
                        // Only in terrain mode: both brush circles receive the last mouse position
                        // moved by -1 in x and y; the closing bracket sends +1 instead.
                        int ml = MakeLParam(m_nMouseX - 1, m_nMouseY - 1);
                        m_SceneForm.SceneExecAction(EXEACTION.INNER_CIRCLE, 1, 0, ml);
                        m_SceneForm.SceneExecAction(EXEACTION.OUTTER_CIRCLE, 1, 0, ml);
                    }
                    break;
                case Keys.OemCloseBrackets:
                    // 减小笔刷
                    if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_TERRAIN)
                    {
                        int ml = MakeLParam(m_nMouseX + 1, m_nMouseY + 1);
                        m_SceneForm.SceneExecAction(EXEACTION.INNER_CIRCLE, 1, 0, ml);
                        m_SceneForm.SceneExecAction(EXEACTION.OUTTER_CIRCLE, 1, 0, ml);
                    }
                    break;
                // Ctrl and Shift key-down start invert and smoothing in terrain mode; the matching
                // cases in _OnKeyUp send 0 to end them.
                case Keys.ControlKey:
                    if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_TERRAIN)
                    {
                        m_SceneForm.SceneExecAction(EXEACTION.INVERT_ACTION, 1, 0, 0);
                    }
                    break;
                case Keys.ShiftKey:
                    if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_TERRAIN)
                    {
                        m_SceneForm.SceneExecAction(EXEACTION.SMOOTH_TERRAIN, 1, 0, 0);
                    }
                    break;
                case Keys.OemPipe:
                default:
                    break;
            }
        }
        private void _OnKeyUp(Keys KeyCode)
        {
            // Unlike _OnKeyDown, the release is always sent whatever modifiers are held, so a
            // movement started before a modifier was pressed still stops.
            _OnKey(KeyCode, 0);

            switch (KeyCode)
            {
                case Keys.D1:
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);
                    }
                    break;
                case Keys.D2:
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_MOVE, true);
                    }
                    break;
                case Keys.D3:
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_ROTATE, true);
                    }
                    break;
                case Keys.D4:
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SCALE, true);
                    }
                    break;
                case Keys.D5:
                    {
                        // Key 5 sets the time shaft to 0 before switching to the stop state.
                        PlotDataManager.Instance.ChangeTimeShaft(this, 0, true);
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP, true);
                    }
                    break;

                case Keys.Delete:
                    {
                        bool log_key = Helper.IsCtrlPressed();
                        bool backspace_key = Helper.IsAltPressed();
                        bool del_key = Helper.IsShitPressed();
                        // Delete removes the selection only when Ctrl, Alt and Shift are all
                        // released.
                        if (!(log_key || backspace_key || del_key))
                        {
                            m_SceneForm.SceneExecAction(EXEACTION.DELETE, 0, 0, 0);
                        }
                    }
                    break;
                case Keys.L:
                    {
                        CommandHelper.OnSetCoodMode((int)LocationType.CHARACTER_LOCATION);
                    }
                    break;
                case Keys.K:
                    {
                        CommandHelper.OnSetCoodMode((int)LocationType.CAMERA_LOCATION);
                    }
                    break;
                case Keys.C:
                    // C and V act on key-up: with Ctrl held they copy the SceneForm's selected
                    // elements or paste; without Ctrl they go to the camera methods.
                    if (Helper.IsCtrlPressed())
                    {
                        // 复制
                        KCopyManager.Instance.Copy(m_SceneForm.SelectedElements);
                    }
                    else
                    {
                        // 同步鼠标处相机朝向
                        m_SceneForm.SynchronizeCamera();
                    }
                    break;
                case Keys.V:
                    if (Helper.IsCtrlPressed())
                    {
                        // 粘贴
                        KCopyManager.Instance.Paste();
                    }
                    else
                    {
                        // 显示相机
                        m_SceneForm.SetCameraVisible();
                    }
                    break;

                case Keys.ControlKey:
                    if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_TERRAIN)
                    {
                        m_SceneForm.SceneExecAction(EXEACTION.INVERT_ACTION, 0, 0, 0);
                    }
                    break;
                case Keys.ShiftKey:
                    if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_TERRAIN)
                    {
                        m_SceneForm.SceneExecAction(EXEACTION.SMOOTH_TERRAIN, 0, 0, 0);
                    }
                    break;
                default:
                    break;
            }
        }

        private void ViewWindow_KeyDown(object sender, KeyEventArgs e)
        {
            m_bKeyDown = true;
            m_keyCode = e.KeyCode;

            _OnKeyDown(e.KeyCode);
        }

        private void ViewWindow_KeyUp(object sender, KeyEventArgs e)
        {
            // Cleared here before dispatch, so a later Leave or LostFocus does not send a second
            // release.
            m_bKeyDown = false;
            m_keyCode = Keys.None;
            _OnKeyUp(e.KeyCode);
        }

        private void ViewWindow_Leave(object sender, EventArgs e)
        {
            // When focus goes away with a key still down, its key-up never reaches this form;
            // sending it here stops camera motion or terrain modes started by that key.
            if (m_bKeyDown)
            {
                m_bKeyDown = false;

                _OnKeyUp(m_keyCode);
            }
            EditorLayer.CurFocusFrm = null;
        }

        private void ViewWindow_DoubleClick(object sender, EventArgs e)
        {
        }

        private void ViewWindow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // 改变为选择状态
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);
            }
        }

        private void ViewWindow_MouseDown(object sender, MouseEventArgs e)
        {
            m_nMouseX = e.X;
            m_nMouseY = e.Y;
            int ml = MakeLParam(e.X, e.Y);
            if (e.Button == MouseButtons.Left)
            {
                // Ctrl and Ctrl+Shift add to the selection and Alt subtracts; any other modifier
                // mix, including none, sends a plain left press at the same point.
                if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Control | Keys.Shift))
                {
                    m_SceneForm.SceneExecAction(EXEACTION.SELECTION_ADD, 1, 0, ml);
                }
                else if (Control.ModifierKeys == Keys.Alt)
                {
                    m_SceneForm.SceneExecAction(EXEACTION.SELECTION_SUTRACT, 1, 0, ml);
                }
                else
                {
                    m_SceneForm.SceneExecAction(EXEACTION.LEFE_KEY_DOWN, 1, 0, ml);
                }
            }
        }

        private void ViewWindow_MouseEnter(object sender, EventArgs e)
        {
            // Focus moves to this window when the mouse enters, so keyboard input reaches it
            // without a click; CurFocusFrm is set here and cleared again in ViewWindow_Leave.
            m_SceneForm.SetCurOutputWindow(m_nOutputWindowId);
            this.Focus();
            EditorLayer.CurFocusFrm = m_SceneForm;
            EngineLayer.atlEngine.ReloadTexture();
        }

        private void ViewWindow_MouseMove(object sender, MouseEventArgs e)
        {
            m_nMouseX = e.X;
            m_nMouseY = e.Y;
            int ml = MakeLParam(e.X, e.Y);

            // Pan and rotate need the button held and no modifiers, except that Ctrl with the
            // right button rotates the camera instead of the view.
            if (e.Button == MouseButtons.Middle)
            {
                if (Control.ModifierKeys == Keys.None)
                {
                    m_SceneForm.SceneExecAction(EXEACTION.PAN_VIEW, 1, 0, ml);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (Control.ModifierKeys == Keys.None)
                {
                    // 改变相机 lookat
                    m_bChangeState = false;
                    m_SceneForm.SceneExecAction(EXEACTION.ROTATE_VIEW, 1, 0, ml);
                }
                else if (Control.ModifierKeys == Keys.Control)
                {
                    // 同步时一并修改视图朝向
                    m_bChangeState = false;
                    m_SceneForm.SceneExecAction(EXEACTION.ROTATE_CAMERA, 1, 0, ml);
                }
            }

            // MOUSE_MOVE is sent on every move whatever the buttons; with the left button held,
            // each move also sends the left press again at the new position.
            m_SceneForm.SceneExecAction(EXEACTION.MOUSE_MOVE, 1, 0, ml);
            if (e.Button == MouseButtons.Left)
            {
                // 鼠标左键
                m_SceneForm.SceneExecAction(EXEACTION.LEFE_KEY_DOWN, 1, 0, ml);
            }
        }

        private void ViewWindow_MouseUp(object sender, MouseEventArgs e)
        {
            int ml = MakeLParam(e.X, e.Y);
            if (e.Button == MouseButtons.Left)
            {
                // The left release reaches the scene as LEFE_KEY_DOWN with 0, ending the press
                // begun in MouseDown.
                m_SceneForm.SceneExecAction(EXEACTION.LEFE_KEY_DOWN, 0, 0, ml);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // 显示右键菜单
                if (Control.ModifierKeys == Keys.Control)
                {
                    m_SceneForm.ShowContextMenu();
                }
                else
                {
                    // 改变为选择状态
                    if (m_bChangeState)
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);
                    }
                }
            }

            m_bChangeState = true;
        }
    }
}
