/*
 * Event data carrying a group of LineControlers; the constructor stores the list reference as
 * passed, so later edits to that list remain visible through the property.
 */
using CurveDataEditControlLib.Elements;
using System;
using System.Collections.Generic;

namespace CurveDataEditControlLib.Events
{
    public class LineControlerGroupEventArgs : EventArgs
    {
        public List<LineControler> LineControlerGroup { get; private set; }

        public LineControlerGroupEventArgs(List<LineControler> lineControlerGroup)
        {
            LineControlerGroup = lineControlerGroup;
        }
    }
}
