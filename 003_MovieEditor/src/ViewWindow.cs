/*
 * Hosts a borderless render view that turns WinForms mouse and keyboard input into calls on a
 * SceneForm and on the PlotDataManager and KCopyManager singletons. Key events go through
 * _OnKeyDown and _OnKeyUp, and both reuse _OnKey for WASD camera motion and the speed keys. Mouse
 * events pack the cursor position into one int with MakeLParam and pass it to SceneExecAction. The
 * last key pressed is remembered so that losing focus can replay its release, and m_bChangeState
 * carries state from MouseMove to MouseUp so a right-drag is told apart from a right-click.
 */
using System;
using System.Windows.Forms;

using MovieEditorControllers;
using MovieEditor.DataLayer;


namespace MovieEditor
{
    public partial class ViewWindow : Form
    {    
        /// <summary>
        /// Receives every editing call; it is null for a view built from a standalone scene, and
        /// that constructor detaches the handlers that use it.
        /// </summary>
        SceneForm m_SceneForm = null;

        /// <summary>
        /// Skipping base.WndProc for WM_ERASEBKGND means the default erase, which would fill the
        /// client area with BackColor, is not run; every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            int WM_ERASEBKGND = 0x0014;

            if (m.Msg == WM_ERASEBKGND)
            {
                // 不清除背景
                m.Result = (IntPtr)(0);
                return;
            }
            base.WndProc(ref m);
        }

        private int m_nMouseX;
        private int m_nMouseY;

        /// <summary>
        /// Packs two 16-bit coordinates the way a Win32 lParam does, x in the low word and y in the
        /// high word. For x = 10, y = 20 the result is (20 &lt;&lt; 16) | 10 = 1310730; the mask
        /// keeps a negative x from spilling into the high word, so x = -1 becomes 0xFFFF.
        /// </summary>
        private static int MakeLParam(int loWord, int hiWord)
        {
            return (hiWord << 16) | (loWord & 0xffff);
        }

        /// <summary>
        /// LostFocus is routed to the same handler as Leave, so a held key is released whichever of
        /// the two events fires.
        /// </summary>
        public ViewWindow(SceneForm SceneFrm)
        {
            InitializeComponent();
            m_SceneForm = SceneFrm;

            this.LostFocus += new EventHandler(ViewWindow_Leave);
        }        


        /// <summary>
        /// Cleared by a right-button drag in MouseMove and reset after every MouseUp, so a right
        /// release switches to select mode only when no drag happened in between.
        /// </summary>
        bool m_bChangeState = true;

        /// <summary>
        /// With Ctrl held the wheel changes the resolution ratio instead of being sent to the
        /// scene.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Helper.IsCtrlPressed())
            {
                int iRatio = 100;
                m_SceneForm.GetResolutionRatio(out iRatio);

                // Integer division truncates toward zero: one notch down (Delta -120) gives +1,
                // one notch up gives -1, and a Delta smaller than 100 in size gives 0. Starting at
                // 100, a notch down yields 101, which the clamp brings back to 100, so the ratio
                // stays within 10 to 100.
                int iValue = -e.Delta / 100;
                iRatio += iValue;
                iRatio = Math.Min(iRatio, 100);
                iRatio = Math.Max(10, iRatio);

                m_SceneForm.SetResolutionRatio(iRatio);
            }
            else
            {
                if (m_SceneForm != null)
                {
                    // The third argument carries the direction, 0 for down and 1 for up; a zero
                    // Delta sends nothing.
                    if (e.Delta < 0)
                    {
                        m_SceneForm.SceneExecAction(EXEACTION.MOUSE_WHEEL, 1, 0, 1);
                    }
                    else if (e.Delta > 0)
                    {
                        m_SceneForm.SceneExecAction(EXEACTION.MOUSE_WHEEL, 1, 1, 1);
                    }
                }
            }
            base.OnMouseWheel(e);
        }
        

        /// <summary>
        /// Shared by press and release: nPress is 1 on key down and 0 on key up, so the same key
        /// mapping starts and stops each camera motion. The direction flag is ORed with either the
        /// fast-move or the snap option.
        /// </summary>
        void _OnKey(System.Windows.Forms.Keys KeyCode, int nPress, bool bFastMove)
        {
            int nOption = bFastMove ? (int)IXMERENCameraOption.OPTION_FASTMOVE : (int)IXMERENCameraOption.OPTION_SNAP;

            if (KeyCode == System.Windows.Forms.Keys.W)
            {
                m_SceneForm.MoveCamera(nOption | (int)IXMERENCameraOption.OPTION_FORWARD, nPress);
            }
            if (KeyCode == System.Windows.Forms.Keys.S)
            {
                m_SceneForm.MoveCamera(nOption | (int)IXMERENCameraOption.OPTION_BACKWARD, nPress);
            }
            if (KeyCode == System.Windows.Forms.Keys.A)
            {
                m_SceneForm.MoveCamera(nOption | (int)IXMERENCameraOption.OPTION_LEFTWARD, nPress);
            }
            if (KeyCode == System.Windows.Forms.Keys.D)
            {
                m_SceneForm.MoveCamera(nOption | (int)IXMERENCameraOption.OPTION_RIGHTWARD, nPress);
            }

            if (KeyCode == System.Windows.Forms.Keys.Add)
            {
                m_SceneForm.SceneExecAction(EXEACTION.SPEED_UP, nPress, 0, 0);
            }
            if (KeyCode == System.Windows.Forms.Keys.Subtract)
            {
                m_SceneForm.SceneExecAction(EXEACTION.SPEED_DOWN, nPress, 0, 0);
            }
            // Shift on its own toggles fast movement, sent without any direction flag.
            if (KeyCode == System.Windows.Forms.Keys.ShiftKey)
            {
                m_SceneForm.MoveCamera((int)IXMERENCameraOption.OPTION_FASTMOVE, nPress);
            }
        }

        /// <summary>
        /// Camera keys are forwarded only when neither Ctrl nor Alt is held, so combinations such
        /// as Alt+X or Alt+F do not also move the camera.
        /// </summary>
        void _OnKeyDown(System.Windows.Forms.Keys KeyCode, bool bFastMove)
        {
            bool bCtrl = Helper.IsCtrlPressed();
            bool bAlt = Helper.IsAltPressed();
            bool bShift = Helper.IsShitPressed();

            if (!bCtrl && !bAlt)
            {
                _OnKey(KeyCode, 1, bFastMove);
            }

            switch (KeyCode)
            {
                // Escape and Alt+X are broadcast to every view through PlotDataManager rather than
                // handled in this window.
                case System.Windows.Forms.Keys.Escape:
                    PlotEventArg args1 = new PlotEventArg(ViewEventId.ExitFullScreen, null);
                    PlotDataManager.Instance.UpdateAllView(null, args1);
                    break;

                case System.Windows.Forms.Keys.X:
                    if (bAlt)
                    {
                        PlotEventArg args = new PlotEventArg(ViewEventId.FullScreen, null);
                        PlotDataManager.Instance.UpdateAllView(null, args);
                    }
                    else
                    {
                        // Without Alt, X drops objects to the floor even when Ctrl or Shift is
                        // held.
                        CommandHelper.ObjectDropToFloor();
                    }
                    break;
                case System.Windows.Forms.Keys.F:
                    if (bAlt)
                    {
                        m_SceneForm.SceneExecAction(EXEACTION.LOCATE_TO_OBJECT, 0, 0, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Unlike _OnKeyDown, the release is passed to _OnKey whatever modifiers are held, so a
        /// motion started by a key is stopped even if Ctrl or Alt was pressed meanwhile. Mode,
        /// delete and clipboard commands fire on release, not on press.
        /// </summary>
        void _OnKeyUp(System.Windows.Forms.Keys KeyCode, bool bFastMove)
        {
            _OnKey(KeyCode, 0, bFastMove);

            switch (KeyCode)
            {
                case System.Windows.Forms.Keys.D1:
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);
                        break;
                    }
                case System.Windows.Forms.Keys.D2:
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_MOVE, true);
                        break;
                    }
                case System.Windows.Forms.Keys.D3:
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_ROTATE, true);
                        break;
                    }
                case System.Windows.Forms.Keys.D4:
                    {
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SCALE, true);
                        break;
                    }                
                case System.Windows.Forms.Keys.D5:
                    {
                        // The time shaft is reset to 0 before the stop state is set.
                        PlotDataManager.Instance.ChangeTimeShaft(this, 0, true);
                        PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP, true);
                        break;
                    }                    
                case System.Windows.Forms.Keys.Delete:
                    {
                        // Delete acts only when no modifier is held.
                        bool ctrl = Helper.IsCtrlPressed();
                        bool alt = Helper.IsAltPressed();
                        bool shift = Helper.IsShitPressed();
                        if (ctrl || alt || shift)
                            break;

                        m_SceneForm.SceneExecAction(EXEACTION.DELETE, 0, 0, 0);                      
                        break;
                    }
                case System.Windows.Forms.Keys.L:
                    {
                        CommandHelper.OnSetCoodMode((int)EditorControl.CoodinateMode.Local);
                        break;
                    }
                case System.Windows.Forms.Keys.K:
                    {
                        CommandHelper.OnSetCoodMode((int)EditorControl.CoodinateMode.World);
                        break;
                    }
                case System.Windows.Forms.Keys.C:
                    {
                        // Modifiers are checked in the order Ctrl, Alt, Shift, so with several
                        // held only the first applies. The Alt and Shift variants need at least
                        // one selected element, and CopySRT uses only the first one.
                        if (Helper.IsCtrlPressed())
                        {
                            KCopyManager.Instance.Copy(m_SceneForm.SelectedElements);
                        }
                        else if (Helper.IsAltPressed())
                        {
                            if (m_SceneForm.SelectedElements.Count > 0)
                            {
                                KCopyManager.Instance.CopySRT(m_SceneForm.SelectedElements[0]);
                            }
                        }
                        else if (Helper.IsShitPressed())
                        {
                            if (m_SceneForm.SelectedElements.Count > 0)
                            {
                                KCopyManager.Instance.AlignBegin(m_SceneForm.SelectedElements);
                            }
                        }
                        else
                        {
                            m_SceneForm.SynchronizeCamera();
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.V:
                    {
                        // Mirrors the C case: Ctrl pastes, Alt pastes the copied SRT onto all
                        // selected elements, Shift ends the alignment on the first selected one,
                        // and a plain V calls SetCameraVisible.
                        if (Helper.IsCtrlPressed())
                        {
                            KCopyManager.Instance.Paste();
                        }
                        else if (Helper.IsAltPressed())
                        {
                            if (m_SceneForm.SelectedElements.Count > 0)
                            {
                                KCopyManager.Instance.PasteSRT(m_SceneForm.SelectedElements);
                            }
                        }
                        else if (Helper.IsShitPressed())
                        {
                            if (m_SceneForm.SelectedElements.Count > 0)
                            {
                                KCopyManager.Instance.AlignEnd(m_SceneForm.SelectedElements[0]);
                            }
                        }
                        else
                        {
                            m_SceneForm.SetCameraVisible();
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.ShiftKey:
                case System.Windows.Forms.Keys.ControlKey:
                default:
                    break;


            }
            
        }

        /// <summary>
        /// Only the most recent key is remembered; Leave uses it to send the release that KeyUp no
        /// longer delivers once focus is gone.
        /// </summary>
        bool m_bKeyDown = false;
        Keys m_keyCode = Keys.None;

        private void ViewWindow_KeyDown(object sender, KeyEventArgs e)
        {
            m_bKeyDown = true;
            m_keyCode = e.KeyCode;

            // Shift held on press selects fast movement for the camera keys.
            _OnKeyDown(e.KeyCode, e.Shift);
        }

        private void ViewWindow_KeyUp(object sender, KeyEventArgs e)
        {
            m_bKeyDown = false;
            m_keyCode = Keys.None;

            // Release always passes true, so the option sent on key up is the fast-move one
            // whatever the press used.
            _OnKeyUp(e.KeyCode, true);
        }

        /// <summary>
        /// If a key is still marked down, its release is replayed so a camera motion started inside
        /// the view does not keep going; the flag is cleared first, so when both Leave and
        /// LostFocus fire only the first replays it. Clearing CurFocusFrm undoes what MouseEnter
        /// set.
        /// </summary>
        private void ViewWindow_Leave(object sender, EventArgs e)
        {
            if (m_bKeyDown == true)
            {
                m_bKeyDown = false;
                _OnKeyUp(m_keyCode, true);
            }

            EditorLayer.CurFocusFrm = null;
        }

        private void ViewWindow_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A right double-click returns the editor to select mode.
        /// </summary>
        private void ViewWindow_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    MovieEditor.DataLayer.PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);
                    break;
            }
        }

        /// <summary>
        /// Ctrl adds and Alt subtracts, with Ctrl winning if both are held, while Shift adds the
        /// no-group action on its own; the left-press action is sent last in every case with the
        /// packed cursor position.
        /// </summary>
        private void ViewWindow_MouseDown(object sender, MouseEventArgs e)
        {
            m_nMouseX = e.X;
            m_nMouseY = e.Y;
            int l = MakeLParam(e.X, e.Y);

            switch (e.Button)
            {
                case MouseButtons.Left:
                    {
                        if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0)
                        {
                            m_SceneForm.SceneExecAction(EXEACTION.SELECTION_ADD, 1, 0, l);
                        }
                        else if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) != 0)
                        {
                            m_SceneForm.SceneExecAction(EXEACTION.SELECTION_SUTRACT, 1, 0, l);
                        }

                        if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) != 0)
                        {
                            m_SceneForm.SceneExecAction(EXEACTION.SELECTION_NOGROUP, 1, 0, l);
                        }

                        m_SceneForm.SceneExecAction(EXEACTION.LEFE_KEY_DOWN, 1, 0, l);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Selects this view's output window on the scene form and takes keyboard focus on hover,
        /// so key events reach this form without a click.
        /// </summary>
        private void ViewWindow_MouseEnter(object sender, EventArgs e)
        {
            m_SceneForm.SetCurOutputWindow(m_nOutputWindowId);
            Focus();

            EditorLayer.CurFocusFrm = m_SceneForm;
        }

        /// <summary>
        /// A middle drag pans only with no modifier. A right drag rotates the view with no modifier
        /// or Shift alone and rotates the camera with Alt alone, and both clear m_bChangeState;
        /// other combinations do nothing for that button.
        /// </summary>
        private void ViewWindow_MouseMove(object sender, MouseEventArgs e)
        {
            int l = MakeLParam(e.X, e.Y);

            m_nMouseX = e.X;
            m_nMouseY = e.Y;
            if (e.Button == MouseButtons.Middle)
            {
                if (System.Windows.Forms.Control.ModifierKeys == Keys.None)
                {
                    m_SceneForm.SceneExecAction(EXEACTION.PAN_VIEW, 1, 0, l);
                }
            }
            else if(e.Button == MouseButtons.Right)
            {
                if (System.Windows.Forms.Control.ModifierKeys == Keys.None
                    || System.Windows.Forms.Control.ModifierKeys == Keys.Shift)
                {
                    m_bChangeState = false;
                    m_SceneForm.SceneExecAction(EXEACTION.ROTATE_VIEW, 1, 0, l);
                }
                else if (System.Windows.Forms.Control.ModifierKeys == Keys.Alt)
                {
                    m_bChangeState = false;
                    m_SceneForm.SceneExecAction(EXEACTION.ROTATE_CAMERA, 1, 0, l);
                }
            }

            // Every move is reported; while the left button is held the press action is sent again
            // with the new position, so the scene can follow the drag.
            m_SceneForm.SceneExecAction(EXEACTION.MOUSE_MOVE, 1, 0, l);
            if (e.Button == MouseButtons.Left)
            {
                m_SceneForm.SceneExecAction(EXEACTION.LEFE_KEY_DOWN, 1, 0, l);
            }
        }

        private void ViewWindow_MouseUp(object sender, MouseEventArgs e)
        {
            int l = MakeLParam(e.X, e.Y);

            switch (e.Button)
            {
                case MouseButtons.Left:
                    {
                        // The second argument 0 marks the left release that pairs with the 1 sent
                        // by MouseDown and MouseMove.
                        m_SceneForm.SceneExecAction(EXEACTION.LEFE_KEY_DOWN, 0, 0, l);	
                        break;
                    }
                case MouseButtons.Right:
                    {
                        // Exactly Ctrl opens the context menu; otherwise select mode is restored
                        // only if the right button was not dragged.
                        if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                        {
                            m_SceneForm.ShowContextMenu();
                        }
                        else if(m_bChangeState)
                        {
                            MovieEditor.DataLayer.PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);
                        }
                        break;
                    }
                case MouseButtons.Middle:
                    {
                        // Exactly Ctrl with the middle button opens the add-object menu.
                        if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                        {
                            m_SceneForm.ShowAddObjectContextMenu();
                        }
                        break;
                    }
                default:
                    break;
            }

            // Reset after every button so the next right click starts from the no-drag state.
            m_bChangeState = true;
        }

        // A view on a scene of its own (the player check tool) renders into the form itself.
        MovieEngineCLR.KGSceneCLR m_Scene = null;
        /// <summary>
        /// Chaining to the SceneForm constructor runs InitializeComponent first, and the handlers
        /// it subscribed can only be removed after that.
        /// </summary>
        public ViewWindow(MovieEngineCLR.KGSceneCLR scene) : this((SceneForm)null)
        {
            m_Scene = scene;
            // The mouse and key handlers drive a scene form's editing, which this view has not.
            MouseEnter -= ViewWindow_MouseEnter; MouseMove -= ViewWindow_MouseMove; MouseDown -= ViewWindow_MouseDown; MouseUp -= ViewWindow_MouseUp;
            KeyDown -= ViewWindow_KeyDown; KeyUp -= ViewWindow_KeyUp;
        }
        /// <summary>
        /// Returns the form itself as the control to host or render into.
        /// </summary>
        public Control PanelView
        {
            get { return this; }
        }

        /// <summary>
        /// Stays -1 until OutputWindowID is set; MouseEnter passes it to SetCurOutputWindow.
        /// </summary>
        private long m_nOutputWindowId = -1;
        public long OutputWindowID
        { 
            get { return m_nOutputWindowId; }
            set { m_nOutputWindowId = value; }
        }
    }
}
