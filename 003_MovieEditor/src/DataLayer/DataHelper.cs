namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Sizes shared by the buffers handed to the engine.
    /// </summary>
    public static class DataHelper
    {
        // Longest path, in characters, a path buffer holds.
        public const int MAX_PATH = 260;
    }
}
