/*
 * Turns mouse, wheel and keyboard input on a borderless form into integer action codes sent to a
 * scene object through ExecAction, usually with a press flag (1 to start or continue, 0 to end)
 * and the cursor packed into one int. Entering the render panel points the scene at this window's
 * output window id and takes focus, so later key events arrive here. KeyDown and KeyUp record the
 * last pressed key, and losing focus replays that key's release so held actions are not left
 * running. The edit state held by KDataLayer gates the terrain smoothing, reverse-action and
 * bracket keys, and the number keys change that state.
 */
using DevComponents.DotNetBar;
using KCommonData;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SceneControler
{
    public class ViewWindow : Form
    {
        /// <summary>
        /// Each value is passed unchanged as the first argument of ExecAction; gaps between the
        /// numbers are codes this form never sends.
        /// </summary>
        private enum SceneAction
        {
            DragUp = 1,
            DragPivotPoint = 3,
            DragViewAndUp = 4,
            ReverseAction = 5,
            CameraForward = 6,
            CameraBack = 7,
            CameraLeft = 10,
            CameraRight = 11,
            AdjustGroundRadius = 17,
            SetEdit = 18,
            Drag = 19,
            DragCell = 20,
            DragCellBox = 21,
            SmoothTerrain = 23,
            Zoom = 24,
            UnZoom = 25,
            CameraUp = 26,
            CameraDown = 27,
            DragWindow = 30,
            DragWindowLine = 31,
            DeleteSelectedObject = 53,
            GetFocusBack = 1001,
        }

        /// <summary>
        /// Packs two coordinates the way a Win32 LPARAM does: x in the low 16 bits, y in the high
        /// 16. For x=100, y=200 the result is 200*65536+100 = 13107300. Each half is masked first,
        /// so a coordinate of -1 becomes 0xFFFF in its half.
        /// </summary>
        private static int MakeLParam(int loWord, int hiWord)
        {
            return ((hiWord & 0xffff) << 16) | (loWord & 0xffff);
        }

        /// <summary>
        /// Set only when Ctrl-down actually started ReverseAction, so Ctrl-up sends the matching
        /// end (press flag 0) just once and only after a start.
        /// </summary>
        private bool m_bInverAction;
        /// <summary>
        /// Same pairing for SmoothTerrain: set on Shift-down with the left button held, cleared
        /// when Shift-up ends it.
        /// </summary>
        private bool m_bSmoothTerrain;
        /// <summary>
        /// Cleared while a right-button drag sends view or up drags, and set back to true on every
        /// mouse-up on the panel.
        /// </summary>
        private bool m_bChangeState = true;
        private IContainer components = null;
        private Bar bar1;
        private PanelEx panelEx1;
        private EngineInterop.KGSceneCLR m_Scene;
        /// <summary>
        /// Stays -1 until OutputWindowID is assigned; mouse enter passes it to SetCurOutputWindow
        /// as is.
        /// </summary>
        private int m_nOutputWindowId = -1;
        /// <summary>
        /// Last cursor position on the panel, updated on mouse down and move; the bracket keys
        /// build their packed coordinates from it.
        /// </summary>
        private int m_nMouseX;
        private int m_nMouseY;

        /// <summary>
        /// 渲染窗口索引
        /// Here is a little explaination about Output Window.
        /// First of all, Output Window Id is just a sort of renderred Surface Id (not all surface is special )
        /// Windows user and engine dll is separated, user could not know where the surface is.
        /// So, the windows user(Me) could invoke engine capability only by it's output window id they possessed
        /// The engine(Me) could get the rendered surface(special surface) of output window the user provide with the SwapChainIndex or TextureIndex. 
        /// </summary>
        public int OutputWindowID
        {
            get { return m_nOutputWindowId; }
            set { m_nOutputWindowId = value; }
        }

        public PanelEx PanelView
        {
            get { return panelEx1; }
        }

        /// <summary>
        /// LostFocus is hooked here in addition to the designer's Leave hookup, so both events
        /// replay a held key's release.
        /// </summary>
        public ViewWindow(EngineInterop.KGSceneCLR Scene)
        {
            this.InitializeComponent();
            m_Scene = Scene;
            this.LostFocus += new EventHandler(ViewWindow_Leave);
        }

        private void panelEx1_MouseEnter(object sender, EventArgs e)
        {           
            // Selects this window as the scene's current output before any action is sent, then
            // takes focus so key events reach this form's handlers.
            m_Scene.SetCurOutputWindow(m_nOutputWindowId);
            this.Focus();
        }

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            m_nMouseX = e.X;
            m_nMouseY = e.Y;
            int lParam = MakeLParam(e.X, e.Y);
            if (e.Button == MouseButtons.Left)
            {
                // ModifierKeys is compared with ==, so only exact combinations match: Ctrl or
                // Ctrl+Shift gives DragCell, Alt alone gives DragCellBox, and anything else
                // (including Ctrl+Alt or Shift alone) falls to a plain Drag.
                if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control))
                {
                    m_Scene.ExecAction((int)SceneAction.DragCell, 1, 0, lParam);
                }
                else if (Control.ModifierKeys == Keys.Alt)
                {
                    m_Scene.ExecAction((int)SceneAction.DragCellBox, 1, 0, lParam);
                }
                else
                {
                    m_Scene.ExecAction((int)SceneAction.Drag, 1, 0, lParam);
                }
            }
        }

        private void panelEx1_MouseMove(object sender, MouseEventArgs e)
        {
            m_nMouseX = e.X;
            m_nMouseY = e.Y;

            int lParam = MakeLParam(e.X, e.Y);

            // Middle with no modifiers drags the pivot point; right with no modifiers sends
            // DragViewAndUp, and Ctrl+right sends DragUp. Any other modifier mix sends none of
            // these.
            if (e.Button == MouseButtons.Middle)
            {
                if (Control.ModifierKeys == Keys.None)
                {
                    m_Scene.ExecAction((int)SceneAction.DragPivotPoint, 1, 0, lParam);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (Control.ModifierKeys == Keys.None)
                {
                    m_bChangeState = false;
                    m_Scene.ExecAction((int)SceneAction.DragViewAndUp, 1, 0, lParam);
                }
                else if (Control.ModifierKeys == Keys.Control)
                {
                    m_bChangeState = false;
                    m_Scene.ExecAction((int)SceneAction.DragUp, 1, 0, lParam);
                }
            }

            // Sent on every move, with or without a button pressed.
            m_Scene.ExecAction((int)SceneAction.DragWindow, 1, 0, lParam);

            // Continues the Drag begun in MouseDown with press flag 1; the left-button release in
            // MouseUp sends flag 0.
            if (e.Button == MouseButtons.Left)
                m_Scene.ExecAction((int)SceneAction.Drag, 1, 0, lParam);
        }

        private void panelEx1_MouseUp(object sender, MouseEventArgs e)
        {
            int lParam = MakeLParam(e.X, e.Y);

            // Only a left release ends the Drag; releasing other buttons just resets
            // m_bChangeState.
            if(e.Button == MouseButtons.Left)
                m_Scene.ExecAction((int)SceneAction.Drag, 0, 0, lParam);
            m_bChangeState = true;
        }

        /// <summary>
        /// Direction travels in the third argument: 0 for a negative delta and 1 for a positive
        /// one, with the fourth fixed at 1. A zero delta sends nothing, and the call is skipped
        /// while no scene is set.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.m_Scene != null)
            {
                if (e.Delta < 0)
                {
                    this.m_Scene.ExecAction((int)SceneAction.DragWindowLine, 1, 0, 1);
                }
                else if (e.Delta > 0)
                {
                    this.m_Scene.ExecAction((int)SceneAction.DragWindowLine, 1, 1, 1);
                }
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Called with 1 from key-down and 0 from key-up, so each camera action starts on press and
        /// stops on release. Keys are tested one by one; any other key sends nothing.
        /// </summary>
        private void _OnKey(Keys KeyCode, int nPress)
        {
            if (KeyCode == Keys.W)
            {
                m_Scene.ExecAction((int)SceneAction.CameraForward, nPress, 0, 0);
            }
            if (KeyCode == Keys.S)
            {
                m_Scene.ExecAction((int)SceneAction.CameraBack, nPress, 0, 0);
            }
            if (KeyCode == Keys.A)
            {
                m_Scene.ExecAction((int)SceneAction.CameraLeft, nPress, 0, 0);
            }
            if (KeyCode == Keys.D)
            {
                m_Scene.ExecAction((int)SceneAction.CameraRight, nPress, 0, 0);
            }
            if (KeyCode == Keys.Q)
            {
                m_Scene.ExecAction((int)SceneAction.CameraUp, nPress, 0, 0);
            }
            if (KeyCode == Keys.E)
            {
                m_Scene.ExecAction((int)SceneAction.CameraDown, nPress, 0, 0);
            }
            if (KeyCode == Keys.Add)
            {
                m_Scene.ExecAction((int)SceneAction.Zoom, nPress, 0, 0);
            }
            if (KeyCode == Keys.Subtract)
            {
                m_Scene.ExecAction((int)SceneAction.UnZoom, nPress, 0, 0);
            }
        }

        /// <summary>
        /// Camera movement starts only when none of Ctrl, Alt or Shift is held, but _OnKeyUp always
        /// sends the release, so a move still stops if a modifier is pressed before the key comes
        /// up.
        /// </summary>
        private void _OnKeyDown(Keys KeyCode)
        {
            bool bCtrlPressed = HelperFun.IsCtrlPressed();
            bool bAltPressed = HelperFun.IsAltPressed();
            bool bShitPressed = HelperFun.IsShitPressed();

            if (!bCtrlPressed && !bAltPressed && !bShitPressed)
            {
                this._OnKey(KeyCode, 1);
            }      

            switch (KeyCode)
            {
                // Shift starts smoothing only in edit state and only while the left button is
                // already down; the flag lets the Shift-up case send the matching end.
                case Keys.ShiftKey:
                    {
                        if (KDataLayer.Instance.EditState == SCENESTATE.SCENESTATE_EDIT)
                        {
                            if (Control.MouseButtons == MouseButtons.Left)
                            {
                                m_Scene.ExecAction((int)SceneAction.SmoothTerrain, 1, 0, 0);
                                m_bSmoothTerrain = true;
                            }
                        }
                    }
                    break;
                case Keys.ControlKey:
                    {
                        if (KDataLayer.Instance.EditState == SCENESTATE.SCENESTATE_EDIT)
                        {
                            if (Control.MouseButtons == MouseButtons.Left)
                            {
                                m_Scene.ExecAction((int)SceneAction.ReverseAction, 1, 0, 0);
                                m_bInverAction = true;
                            }
                        }
                    }
                    break;
                case Keys.OemOpenBrackets:
                    {
                        if (KDataLayer.Instance.EditState == SCENESTATE.SCENESTATE_EDIT)
                        {
                            // The bracket keys shift the last cursor position by one pixel on both
                            // axes, -1 for '[' and +1 for ']'. With the cursor at (100,50), '['
                            // sends (99,49) and ']' sends (101,51). AdjustGroundRadius and then
                            // SetEdit receive the same packed value.
                            int lParam = MakeLParam(m_nMouseX - 1, m_nMouseY - 1);
                            m_Scene.ExecAction((int)SceneAction.AdjustGroundRadius, 1, 0, lParam);
                            m_Scene.ExecAction((int)SceneAction.SetEdit, 1, 0, lParam);
                        }
                    }
                    break;
                case Keys.OemCloseBrackets:
                    {
                        if (KDataLayer.Instance.EditState == SCENESTATE.SCENESTATE_EDIT)
                        {
                            int lParam = MakeLParam(m_nMouseX + 1, m_nMouseY + 1);
                            m_Scene.ExecAction((int)SceneAction.AdjustGroundRadius, 1, 0, lParam);
                            m_Scene.ExecAction((int)SceneAction.SetEdit, 1, 0, lParam);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The camera release is sent first and for every key, whatever modifiers are down.
        /// </summary>
        private void _OnKeyUp(Keys KeyCode)
        {
            _OnKey(KeyCode, 0);

            switch (KeyCode)
            {
                // The number-row keys 1 to 4 change the shared edit state when they are released,
                // not when pressed.
                case Keys.D1:
                    {
                        KDataLayer.Instance.SetEditState(SCENESTATE.SCENESTATE_GAME);
                    }
                    break;
                case Keys.D2:
                    {
                        KDataLayer.Instance.SetEditState(SCENESTATE.SCENESTATE_OBJECT);
                    }
                    break;

                case Keys.D3:
                    {
                        KDataLayer.Instance.SetEditState(SCENESTATE.SCENESTATE_TERRAIN);
                    }
                    break;

                case Keys.D4:
                    {
                        KDataLayer.Instance.SetEditState(SCENESTATE.SCENESTATE_REGION);
                    }
                    break;

                case Keys.Delete:
                    {
                        m_Scene.ExecAction((int)SceneAction.DeleteSelectedObject, 0, 0, 0);
                    }
                    break;

                // Z alone sends GetFocusBack; Ctrl+Z, with or without Shift but without Alt, calls
                // OnUndoRedo(true, 1).
                case Keys.Z:
                    {
                        bool bCtrlPressed = HelperFun.IsCtrlPressed();
                        bool bAltPressed = HelperFun.IsAltPressed();
                        bool bShitPressed = HelperFun.IsShitPressed();

                        if (!bCtrlPressed && !bAltPressed && !bShitPressed)
                        {
                            m_Scene.ExecAction((int)SceneAction.GetFocusBack, 0, 0, 0);
                        }
                        else if (bCtrlPressed && !bAltPressed)
                        {
                            KDataLayer.Instance.OnUndoRedo(true, 1);
                        }
                    }
                    break;
                case Keys.Y:
                    {
                        bool bCtrlPressed = HelperFun.IsCtrlPressed();
                        bool bAltPressed = HelperFun.IsAltPressed();
                        bool bShitPressed = HelperFun.IsShitPressed();

                        // The first clause is implied by the second, so this matches only Ctrl
                        // alone, which calls OnUndoRedo(false, 1).
                        if ((bCtrlPressed || bAltPressed || bShitPressed) &&
                            bCtrlPressed && !bShitPressed && !bAltPressed)
                        {
                            KDataLayer.Instance.OnUndoRedo(false, 1);
                        }
                    }
                    break;
                case Keys.ControlKey:
                    {
                        // Ends ReverseAction only if Ctrl-down started it; a Ctrl release outside
                        // edit state leaves the flag as it was.
                        if (KDataLayer.Instance.EditState == SCENESTATE.SCENESTATE_EDIT)
                        {
                            if (m_bInverAction)
                            {
                                m_Scene.ExecAction((int)SceneAction.ReverseAction, 0, 0, 0);
                                m_bInverAction = false;
                            }
                        }
                    }
                    break;
                case Keys.ShiftKey:
                    {
                        if (KDataLayer.Instance.EditState == SCENESTATE.SCENESTATE_EDIT)
                        {
                            if (m_bSmoothTerrain)
                            {
                                m_Scene.ExecAction((int)SceneAction.SmoothTerrain, 0, 0, 0);
                                m_bSmoothTerrain = false;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the most recent key is kept; with two keys held, focus loss replays the release of
        /// the last one pressed.
        /// </summary>
        private void ViewWindow_KeyDown(object sender, KeyEventArgs e)
        {
            m_bKeyDown = true;
            m_keyCode = e.KeyCode;
            this._OnKeyDown(e.KeyCode);
        }

        private void ViewWindow_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key-up clears the record, even if a different key is still held.
            m_bKeyDown = false;
            m_keyCode = Keys.None;
            this._OnKeyUp(e.KeyCode);
        }

        private bool m_bKeyDown = false;
        private Keys m_keyCode = Keys.None;


        /// <summary>
        /// Runs on Leave and on LostFocus. Clearing m_bKeyDown before replaying the key-up stops
        /// the second of the two events from sending the release again.
        /// </summary>
        private void ViewWindow_Leave(object sender, EventArgs e)
        {
            if (m_bKeyDown)
            {
                this.m_bKeyDown = false;
                this._OnKeyUp(this.m_keyCode);
            }
        }

        /// <summary>
        /// A right double-click returns the shared edit state to game mode.
        /// </summary>
        private void panelEx1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                KDataLayer.Instance.SetEditState(SCENESTATE.SCENESTATE_GAME);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The hidden top bar and the fill-docked panel share the client area; the panel's mouse
        /// events and the form's key, leave and focus events are wired here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.bar1 = new Bar();
            this.panelEx1 = new PanelEx();
            ((ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.Dock = DockStyle.Top;
            this.bar1.Location = new Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new Size(439, 25);
            this.bar1.Stretch = true;
            this.bar1.Style = eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            this.bar1.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = Color.FromArgb(60, 60, 60);
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 25);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(439, 297);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = Color.FromArgb(60, 60, 60);
            this.panelEx1.Style.BackColor2.Color = Color.FromArgb(60, 60, 60);
            this.panelEx1.Style.BorderColor.Color = Color.FromArgb(22, 22, 22);
            this.panelEx1.Style.ForeColor.Color = Color.Silver;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            this.panelEx1.Text = "Loading...";
            this.panelEx1.MouseMove += new MouseEventHandler(this.panelEx1_MouseMove);
            this.panelEx1.MouseDoubleClick += new MouseEventHandler(this.panelEx1_MouseDoubleClick);
            this.panelEx1.MouseDown += new MouseEventHandler(this.panelEx1_MouseDown);
            this.panelEx1.MouseUp += new MouseEventHandler(this.panelEx1_MouseUp);
            this.panelEx1.MouseEnter += new EventHandler(this.panelEx1_MouseEnter);
            // 
            // ViewWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(439, 322);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.bar1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ViewWindow";
            this.Text = "ViewWindow";
            this.Leave += new EventHandler(this.ViewWindow_Leave);
            this.KeyUp += new KeyEventHandler(this.ViewWindow_KeyUp);
            this.KeyDown += new KeyEventHandler(this.ViewWindow_KeyDown);
            ((ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
