/*
 * Empty partial class whose parameterless constructor does nothing here.
 */
using System.Collections.Generic;
using DevComponents.AdvTree;

namespace ResourcePackMaker
{
    public partial class KItem
    {
        public KItem()
        {
        }
    }
}
