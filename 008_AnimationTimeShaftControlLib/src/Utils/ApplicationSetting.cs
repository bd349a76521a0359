namespace AnimationTimeShaftControlLib.Utils
{
    internal static class ApplicationSetting
    {
        /// <summary>
        /// Milliseconds between two steps of the playback line (30 frames a second).
        /// </summary>
        public static int AnimaitonTimerInterval { get; set; } = 33;
    }
}
