/*
 * Takes a flat list of frame controllers and sorts them once, in the constructor, into buckets
 * keyed by the ID of each one's CurrentNode, so handlers can work node by node.
 */
using System;
using System.Collections.Generic;

using AnimationTimeShaftControlLib.Elements;

namespace AnimationTimeShaftControlLib.Events {
    public class FrameControlerGroupEventArgs : EventArgs{
        private readonly List<FrameControler> frameControlerGroup;
        private readonly Dictionary<int, List<FrameControler>> frameControlerDic = new Dictionary<int, List<FrameControler>>();

        public FrameControlerGroupEventArgs(List<FrameControler> frameControlerGroup) {
            this.frameControlerGroup = frameControlerGroup;
            Init();
        }

        public Dictionary<int, List<FrameControler>> FrameControlerDic { get { return frameControlerDic; } }

        /// <summary>
        /// Order within each bucket follows the list: A(node 5), B(node 7), C(node 5) give
        /// {5:[A,C], 7:[B]}; an empty list gives an empty dictionary, and later changes to the list
        /// are not reflected.
        /// </summary>
        private void Init() {
            foreach (FrameControler frameControler in frameControlerGroup) {
                int nodeID = frameControler.CurrentNode.ID;
                List<FrameControler> tempFrameControlerGroup;
                if (frameControlerDic.ContainsKey(nodeID)) {
                    tempFrameControlerGroup = frameControlerDic[nodeID];
                }
                else {
                    tempFrameControlerGroup = new List<FrameControler>();
                    frameControlerDic[nodeID] = tempFrameControlerGroup;
                }
                tempFrameControlerGroup.Add(frameControler);
            }
        }
    }
}
