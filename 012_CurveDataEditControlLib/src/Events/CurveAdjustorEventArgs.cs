/*
 * Event data naming the CurveAdjustor an event concerns, fixed at construction and exposed
 * read-only.
 */
using CurveDataEditControlLib.Elements;
using System;

namespace CurveDataEditControlLib.Events
{
    public class CurveAdjustorEventArgs : EventArgs
    {
        private readonly CurveAdjustor currentCurveAdjustor;

        public CurveAdjustorEventArgs(CurveAdjustor curveAdjustor)
        {
            currentCurveAdjustor = curveAdjustor;
        }

        public CurveAdjustor CurrentCurveAdjustor => currentCurveAdjustor;
    }
}
