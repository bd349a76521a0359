/*
 * Event data naming the Line an event concerns, set once at construction.
 */
using CurveDataEditControlLib.Elements;
using System;

namespace CurveDataEditControlLib.Events
{
    public class LineEventArgs : EventArgs
    {
        private readonly Line currentLine;

        public LineEventArgs(Line currentLine)
        {
            this.currentLine = currentLine;
        }

        public Line CurrentLine => currentLine;
    }
}
