namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Pairs a font id with its name.
    /// </summary>
    public partial class KFontInfo
    {


    }
}
