/*
 * Sets up a bloom post-effect action as four keyframe timelines: the colour gate, two exposure
 * factors and a Gauss coefficient. Init must run before GetTimeLines. Init stores each timeline
 * under its property key through AddKValue, and GetTimeLines reads each one back by the same key
 * through the indexer. A key added to one method therefore needs a matching entry in the other.
 */
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    public class KActionBloom : KAction
    {
        /// <summary>
        /// 后效初始化时序
        /// </summary>
        public override void Init()
        {
            // Base setup runs before the timelines are added. Each new timeline takes its usable
            // range from StartFrame and EndFrame as they are at this moment; an action spanning
            // frames 10 to 50 gets UsefulRangeMin 10 and UsefulRangeMax 50 on every timeline.
            base.Init();

            MovieEditor.TimeLine.KTimeLine kColorTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            // Stored under the gate key, which GetTimeLines labels as the colour threshold.
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_Bloom_Gate, kColorTimeLine);

            MovieEditor.TimeLine.KTimeLine kSrcTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1, kSrcTimeLine);

            MovieEditor.TimeLine.KTimeLine kBloomTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2, kBloomTimeLine);

            MovieEditor.TimeLine.KTimeLine kGuassTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient, kGuassTimeLine);
        }

        /// <summary>
        /// Builds a new dictionary rather than returning stored state. Tag and Name are written to
        /// what Clone returns, not to the stored timeline directly. Tag carries the property key,
        /// so each entry can still be mapped to its property once it leaves the dictionary.
        /// Dictionary.Add throws on a repeated key, so each block must use a distinct key.
        /// </summary>
        public override Dictionary<EnumPropertyType, MovieEditor.TimeLine.KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> kRet = new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
            {
                // If the value stored under this key is not a KTimeLineBase, the cast throws
                // InvalidCastException. Init must have registered the key before this runs.
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PostRender_Bloom_Gate])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_Bloom_Gate;
                kCloneTimeLine.Name = "颜色阈值";
                kRet.Add(EnumPropertyType.EPT_Action_PostRender_Bloom_Gate, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1;
                kCloneTimeLine.Name = "Source系数";
                kRet.Add(EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2;
                kCloneTimeLine.Name = "Bloom 系数";
                kRet.Add(EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient;
                kCloneTimeLine.Name = "Gauss 系数";
                kRet.Add(EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient, kCloneTimeLine);
            }
            return kRet;
        }
    }
}
