namespace LordaRo
{
    /// <summary>
    /// How a download ended, carried by DownloadEventArgs.
    /// </summary>
    public enum DownloadType
    {
        completed,
        error
    }
}
