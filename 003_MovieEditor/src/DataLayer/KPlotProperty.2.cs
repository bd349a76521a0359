using System;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Plot-wide settings record; values are read from the engine once at creation and stored as
    /// KValues keyed by property type.
    /// </summary>
    public partial class KPlotProperty : KBaseClass
    {

};
}
