namespace MovieEditor
{
    /// <summary>
    /// Extra editing information a property carries for its editor (CustomProperty.EditorExternInfo).
    /// </summary>
    public interface IKEditorExternInfo
    {
    }

    /// <summary>
    /// A float or int property edited with a slider: its range, step and shown decimals.
    /// </summary>
    public class ExternInfoSlider : IKEditorExternInfo
    {
        public float fMinimum;
        public float fMaximum;
        public float fStep;
        public int nDecimals;
        public bool bFloatSupport;
    }

    /// <summary>The same slider information under the name the attribute code gives it.</summary>
    public class EditorInfoSlider : ExternInfoSlider
    {
    }
}
