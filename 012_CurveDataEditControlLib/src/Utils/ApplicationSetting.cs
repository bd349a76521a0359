namespace CurveDataEditControlLib.Utils
{
    /// <summary>
    /// Settings shared by every curve editor in the process.
    /// </summary>
    internal static class ApplicationSetting
    {
        public static int AnimationInterval { get; set; }
    }
}
