/*
 * Event data that carries the sequence parameter element an event concerns; the element is set at
 * construction and cannot be changed afterwards.
 */
using System;

using SequenceManageControlLib.Elements;

namespace SequenceManageControlLib.Events
{
    public class SequenceParameterManageElementEventArgs : EventArgs
    {
        public SequenceParameterManageElement CurrentSequenceParameterManageElement { get; private set; }

        public SequenceParameterManageElementEventArgs(SequenceParameterManageElement sequenceParameterManageElement)
        {
            CurrentSequenceParameterManageElement = sequenceParameterManageElement;
        }
    }
}
