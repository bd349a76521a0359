/*
 * Win32 message numbers for key down, key up and character input.
 */
namespace MovieEditor
{
    public class WM
    {
        public static int WM_KEYDOWN = 0x100;
        public static int WM_KEYUP = 0x101;
        public static int WM_CHAR = 0x102;
    }
}
