/*
 * Event payload for a node split, carrying the original node, the new node and an integer
 * OperateType, all fixed at construction through private setters.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    public class NodeElementSplitEventArgs : EventArgs
    {
        public NodeElement OriginNode { get; private set; }

        public NodeElement NewNode { get; private set; }

        public int OperateType { get; private set; }

        public NodeElementSplitEventArgs(NodeElement originNode, NodeElement newNode, int operateType)
        {
            OriginNode = originNode;
            NewNode = newNode;
            OperateType = operateType;
        }
    }
}
