/*
 * Event data naming the LineControler an event concerns; the reference is set once in the
 * constructor and cannot be replaced.
 */
using CurveDataEditControlLib.Elements;
using System;

namespace CurveDataEditControlLib.Events
{
    public class LineControlerEventArgs : EventArgs
    {
        private readonly LineControler currentLineControler;

        public LineControlerEventArgs(LineControler lineControler)
        {
            currentLineControler = lineControler;
        }

        public LineControler CurrentLineControler => currentLineControler;
    }
}
