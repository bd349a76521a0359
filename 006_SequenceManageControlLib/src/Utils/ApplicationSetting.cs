/*
 * Shared constants: the header double-click window in milliseconds and the marker for an invalid
 * index or ID.
 */
namespace SequenceManageControlLib.Utils
{
    static class ApplicationSetting
    {
        public const int MouseDoubleClickWaitMiniseconds = 250;
        public const int InvalidID = -1;
    }
}
