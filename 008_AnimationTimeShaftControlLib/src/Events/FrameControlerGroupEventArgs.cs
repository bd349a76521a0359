/*
 * Event payload for a group of frame controllers. The constructor sorts the list into a dictionary
 * keyed by the ID of each controller's node, so handlers can work through the group node by node.
 * The grouping happens once; the list is kept by reference, so later changes to it do not reach
 * the dictionary.
 */
using AnimationTimeShaftControlLib.Elements;
using System;
using System.Collections.Generic;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// FrameControlerGroup相关事件
    /// </summary>
    public class FrameControlerGroupEventArgs : EventArgs
    {
        /// <summary>
        /// 当前选择的FC组
        /// </summary>
        private readonly List<FrameControler> frameControlerGroup;

        /// <summary>
        /// FC字典
        /// 其中Key值为FC所属的NodeElement的ID
        /// </summary>
        private readonly Dictionary<int, List<FrameControler>> frameControlerDic = new Dictionary<int, List<FrameControler>>();

        public FrameControlerGroupEventArgs(List<FrameControler> frameControlerGroup)
        {
            // Init must run after the list is stored, since it walks that list.
            this.frameControlerGroup = frameControlerGroup;

            Init();
        }

        public Dictionary<int, List<FrameControler>> FrameControlerDic
        {
            get
            {
                return frameControlerDic;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            foreach (var item in frameControlerGroup)
            {
                // Each controller must still have its node; after a controller's Uninit,
                // CurrentNode is null and this line throws.
                int nodeID = item.CurrentNode.ID;

                List<FrameControler> frameControlers;
                // Lists are created the first time a node appears; for example, controllers a, b
                // and c on nodes 3, 5 and 3 give {3: [a, c], 5: [b]}, with list order following
                // the input.
                if (frameControlerDic.ContainsKey(nodeID))
                {
                    frameControlers = frameControlerDic[nodeID];
                }
                else
                {
                    frameControlers = new List<FrameControler>();
                    frameControlerDic[nodeID] = frameControlers;
                }

                frameControlers.Add(item);
            }
        }
    }
}
