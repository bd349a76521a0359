/*
 * Reports a node split: the node it came from, the node it produced and an integer operation type,
 * all set once in the constructor.
 */
using System;

using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftControlLib.Events {
    public class NodeElementSplitEventArgs : EventArgs{

        public NodeElement OriginNode { get; private set; }
        public NodeElement NewNode { get; private set; }
        public int OperateType { get; private set; }

        public NodeElementSplitEventArgs(NodeElement originNode, NodeElement newNode, int operateType) {
            OriginNode = originNode;
            NewNode = newNode;
            OperateType = operateType;
        }
    }
}
