/*
 * Event payload for a list of NodeElements. The list is kept and returned by reference, so a
 * handler that changes the list changes the caller's list too.
 */
using AnimationTimeShaftControlLib.Elements;
using System;
using System.Collections.Generic;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// NodeElementGroup相关事件
    /// </summary>
    public class NodeElementGroupEventArgs : EventArgs
    {
        /// <summary>
        /// 当前NE组
        /// </summary>
        private List<NodeElement> currentNodeElementGroup;

        public NodeElementGroupEventArgs(List<NodeElement> nodeElementGroup)
        {
            currentNodeElementGroup = nodeElementGroup;
        }

        /// <summary>
        /// 当前NE组
        /// </summary>
        public List<NodeElement> NodeElementGroup
        {
            get
            {
                return currentNodeElementGroup;
            }
        }
    }
}
