using System.Collections.Generic;

namespace MovieEditor
{
    /// <summary>
    /// Shared pool of subtitle texts and speaker-name texts, with parallel id lists.
    /// </summary>
    public partial class KSubTitleContentPool
    {

    }
}
