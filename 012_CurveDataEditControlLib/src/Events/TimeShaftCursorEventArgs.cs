/*
 * Event data for a time-shaft cursor move, holding the old and new X in both logical and render
 * coordinates; the setters are private, so all four values are fixed after construction.
 */
using System;

namespace CurveDataEditControlLib.Events
{
    public class TimeShaftCursorEventArgs : EventArgs
    {
        public double OldLogicalX { get; private set; }
        public double OldRenderX { get; private set; }
        public double NewLogicalX { get; private set; }
        public double NewRenderX { get; private set; }

        public TimeShaftCursorEventArgs(double oldLogicalX, double oldRenderX, double newLogicalX, double newRenderX)
        {
            OldLogicalX = oldLogicalX;
            OldRenderX = oldRenderX;
            NewLogicalX = newLogicalX;
            NewRenderX = newRenderX;
        }
    }
}
