/*
 * Event payload for copying a sequence group. It carries the group being copied and a frame
 * offset, both fixed at construction and read through getters. The event has no Cancel flag.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// 节点复制相关事件
    /// </summary>
    public class NodeElementCopyEventArgs : EventArgs
    {
        /// <summary>
        /// 帧偏移
        /// </summary>
        private int frameOffset;

        /// <summary>
        /// 当前操作的节点
        /// </summary>
        private SequenceGroupElement currentSequenceGroupElement;

        public NodeElementCopyEventArgs(SequenceGroupElement sequenceGroupElement, int frameOffset)
        {
            currentSequenceGroupElement = sequenceGroupElement;
            // The offset is stored as given, with no range check, so negative values pass through
            // unchanged.
            this.frameOffset = frameOffset;
        }

        /// <summary>
        /// 当前操作的序列组节点
        /// </summary>
        public SequenceGroupElement SequenceGroupElement
        {
            get
            {
                return currentSequenceGroupElement;
            }
        }

        /// <summary>
        /// 帧偏移
        /// </summary>
        public int FrameOffset
        {
            get
            {
                return frameOffset;
            }
        }
    }
}
