namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Untyped holder for two values.
    /// </summary>
    public partial class KPair
    {

    }
}
