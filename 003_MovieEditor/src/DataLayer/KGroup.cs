using System.Collections.Generic;


namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Named set of element IDs in which each ID appears at most once, kept in insertion order.
    /// </summary>
    public partial class KGroup
    {

    }
}
