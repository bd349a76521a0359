using System;
using System.Windows.Forms;

namespace MovieEditor
{
    /// <summary>
    /// Stops and restarts the painting of a control (WM_SETREDRAW) while a scene or movie loads.
    /// </summary>
    public static class DrawingControl
    {
        private const int WM_SETREDRAW = 0x000B;

        public static void SuspendDrawing(Control parent)
        {
            SetRedraw(parent, false);
        }

        public static void ResumeDrawing(Control parent)
        {
            SetRedraw(parent, true);
            parent.Refresh();
        }

        private static void SetRedraw(Control parent, bool bRedraw)
        {
            try
            {
                MovieEditor.Managers.InteropManager.SendMessage(parent.Handle, WM_SETREDRAW, new IntPtr(bRedraw ? 1 : 0), IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
                // No user32 (Mono on Linux): the control keeps painting.
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
