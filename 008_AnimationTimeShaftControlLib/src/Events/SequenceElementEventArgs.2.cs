/*
 * Gives event handlers a sequence element, an optional parameter name and a Cancel flag that
 * starts false.
 */
using System;

using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class SequenceElementEventArgs : EventArgs {
        private readonly SequenceElement currentSequenceElement;
        private readonly string currentParameterName;
        private bool cancel;

        /// <summary>
        /// Passes null to the two-argument constructor, so ParameterName is null for args built
        /// this way.
        /// </summary>
        public SequenceElementEventArgs(SequenceElement sequenceElement) 
            : this(sequenceElement, null) {
        }

        public SequenceElementEventArgs(SequenceElement sequenceElement, string parameterName) {
            currentSequenceElement = sequenceElement;
            currentParameterName = parameterName;
        }

        public SequenceElement SequenceElement {
            get {return currentSequenceElement;}
        }

        public string ParameterName {
            get {return currentParameterName;}
        }

        public bool Cancel {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
