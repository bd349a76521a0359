/*
 * Gathers Win32 interop for the editor: a hook-callback delegate, message, key and hit-test
 * constants, and P/Invoke declarations from user32 and kernel32. A low-level keyboard hook needs
 * them in this order: SetWindowsHookEx with WH_KEYBOARD_LL and a HookProc, then CallNextHookEx
 * inside the callback to pass each event on, and finally UnhookWindowsHookEx with the returned
 * handle. Clipboard viewing pairs SetClipboardViewer with ChangeClipboardChain on removal.
 */
using System;
using System.Runtime.InteropServices;

namespace MovieEditor.Managers
{
    /// <summary>
    /// 委托
    /// </summary>
    internal delegate void InvokeHandler();
    /// <summary>
    /// The delegate instance passed to SetWindowsHookEx must stay referenced while the hook is
    /// installed, or the garbage collector can free it while native code still calls it.
    /// </summary>
    internal delegate int HookProc(int nCode, int wParam, IntPtr lParam);
    /// <summary>
    /// Interop 类 
    /// </summary>
    internal static class InteropManager
    {
        //Hook消息类型
        public const int WH_KEYBOARD_LL = 13;//底层键盘Hook

        //消息定义
        public const int WM_MOVE = 0x0003;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_SYSKEYDOWN = 0x104;
        public const int WM_KEYUP = 0x0101;
        public const int WM_SYSKEYUP = 0x0105;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int WM_DRAWCLIPBOARD = 0x0308;
        public const int WM_CHANGECBCHAIN = 0x030D;
        public const int WM_COPYDATA = 0x004A;

        // 键的虚拟编码
        public const int VK_ESCAPE = 0x1B;                          // ESC
        // 标题快捷键定义
        public const int WM_NCHITTEST = 132;
        /// <summary>
        /// Answering WM_NCHITTEST with HTCAPTION instead of HTCLIENT makes Windows treat a
        /// client-area click as a title-bar drag.
        /// </summary>
        public const int HTCLIENT = 1;                                     // client area
        public const int HTCAPTION = 2;                                   // title area

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a false return.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        [DllImport("kernel32.dll")]
        public static extern int GetCurrentThreadId();

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetModuleHandle(string name);

        /// <summary>
        /// After ReleaseCapture, sending WM_NCLBUTTONDOWN with HTCAPTION starts a window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        //设置系统钩子
        [DllImport("user32.dll")]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        //卸载钩子
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        //继续下一个钩子
        [DllImport("user32.dll")]
        public static extern int CallNextHookEx(int idHook, int nCode, Int32 wParam, IntPtr lParam);

        //设置剪贴板查看器
        [DllImport("User32.dll")]
        public static extern int SetClipboardViewer(int hWndNewViewer);

        //从剪贴板链中移除
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        /// <summary>
        /// This second PostMessage overload takes int handles; the argument types pick the
        /// overload, so IntPtr and uint arguments select the earlier one.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int PostMessage(int hWnd, int Msg, int wParam, int lParam);
    }

}
