using System;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows.Interop;
using Microsoft.Win32.SafeHandles;

namespace CurveDataEditControlLib.Utils
{
    /// <summary>
    /// Turns a bitmap into a WPF cursor through a Win32 cursor handle.
    /// </summary>
    internal static class BitmapCursor
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        [DllImport("user32.dll")]
        private static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

        [DllImport("user32.dll")]
        private static extern IntPtr CreateIconIndirect(ref IconInfo icon);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The bitmap stays the caller's; the cursor's size and hot spot come from the icon that
        /// GetHicon makes from it.
        /// </summary>
        public static Cursor CreateCursor(System.Drawing.Bitmap bitmap)
        {
            IntPtr hIcon = bitmap.GetHicon();
            IconInfo info = new IconInfo();
            GetIconInfo(hIcon, ref info);
            // The hot spot stays where the icon has it (its center).
            info.fIcon = false;
            // With fIcon false, CreateIconIndirect builds a cursor, which takes its hot spot from
            // xHotspot and yHotspot.
            IntPtr hCursor = CreateIconIndirect(ref info);
            // GetIconInfo hands back new mask and colour bitmaps that the caller must delete;
            // CreateIconIndirect has copied them by now.
            DeleteObject(info.hbmMask);
            DeleteObject(info.hbmColor);
            // The icon was only the source, so its handle is destroyed once the cursor exists.
            DestroyIcon(hIcon);
            // ownsHandle true gives the cursor handle to the SafeHandle, so nothing here frees it.
            return CursorInteropHelper.Create(new SafeFileHandle(hCursor, true));
        }
    }
}
