namespace MovieEditor
{
    /// <summary>
    /// Windows message, virtual-key and hook-type values used by MainForm's keyboard hook.
    /// </summary>
    public static class MessageConst
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_SYSKEYUP = 0x0105;

        public const int VK_LMENU = 0xA4;
        public const int VK_RMENU = 0xA5;

        public enum HookType
        {
            WH_KEYBOARD = 2,
            WH_KEYBOARD_LL = 13,
        }
    }
}
