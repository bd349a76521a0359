/*
 * Gathers user32 and kernel32 P/Invoke declarations and the message, hook and hit-test constants
 * used with them. They send and post window messages, install and chain keyboard hooks, and join
 * or leave the clipboard viewer chain.
 */
using System;
using System.Runtime.InteropServices;

namespace MovieEditor.Managers
{
    delegate void InvokeHandler();
    /// <summary>
    /// Signature of a hook callback passed to SetWindowsHookEx; hold a reference to the delegate
    /// while the hook is installed, because native code keeps only a function pointer and a
    /// collected delegate breaks the callback.
    /// </summary>
    delegate int HookProc(int nCode, int wParam, IntPtr lParam);

    static class InteropManager
    {
        //2021.03.11 将所有的大写定义的C++结构体对应到C#中，统一名称（使用DllImport语句），方便查找
        //仅DllImport，无结构体定义。
        #region DllImport

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(nint hwnd, int wMsg, nint wParam, nint lParam);

        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error report why PostMessage returned
        /// false.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool PostMessage(nint hWnd, uint Msg, int wParam, int lParam);
        [DllImport("kernel32.dll")]
        public static extern int GetCurrentThreadId();
        [DllImport("kernel32.dll")]
        public static extern nint GetModuleHandle(string name);

        //为了操作以窗体发送消息，用此操作窗体时不需要激活窗体：
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The returned hook handle is what UnhookWindowsHookEx and CallNextHookEx take.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, nint hInstance, int threadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        /// <summary>
        /// Called from a hook procedure to pass the event on to the next hook in the chain.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int CallNextHookEx(int idHook, int nCode, int wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern int SetClipboardViewer(int hWndNewViewer);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(System.IntPtr hWndRemove, System.IntPtr hWndNewNext);

        /// <summary>
        /// This overload takes int handles and sets no SetLastError, so Marshal.GetLastWin32Error
        /// is not meaningful after it.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int PostMessage(int hWnd, int Msg, int wParam, int lParam);

        public const int VK_ESCAPE = 27;
        public const int WM_MOVE = 0x3;
        public const int WM_KEYDOWN =0x0100;
        public const int WM_SYSKEYDOWN=0x0104;
        public const int WM_KEYUP = 0x0101;
        public const int WM_SYSKEYUP = 0x0105;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_DRAWCLIPBOARD = 0x0308;
        public const int WM_CHANGECBCHAIN = 0x030D;
        public const int WM_COPYDATA = 0x004A;
        public const int WM_NCHITTEST = 0x0084;
        /// <summary>
        /// WH_KEYBOARD (2) hooks one thread's keyboard messages; WH_KEYBOARD_LL (13) hooks
        /// low-level keyboard input.
        /// </summary>
        public const int WH_KEYBOARD = 2;
        public const int WH_KEYBOARD_LL = 13;
        /// <summary>
        /// Results for WM_NCHITTEST: answering HTCAPTION instead of HTCLIENT makes a drag in the
        /// client area move the window.
        /// </summary>
        public const int HTCLIENT = 0x0001;
        public const int HTCAPTION = 0x0002;
        #endregion
    }
}
