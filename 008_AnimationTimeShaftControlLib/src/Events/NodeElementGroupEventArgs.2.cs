/*
 * Passes a list of node elements to handlers; the list is held by reference, so the raiser sees
 * any changes a handler makes to it.
 */
using System;
using System.Collections.Generic;

using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class NodeElementGroupEventArgs : EventArgs {
        private List<NodeElement> currentNodeElementGroup;

        public NodeElementGroupEventArgs(List<NodeElement> nodeElementGroup) {
            currentNodeElementGroup = nodeElementGroup;
        }

        public List<NodeElement> NodeElementGroup {
            get { return currentNodeElementGroup; }
        }
    }
}
