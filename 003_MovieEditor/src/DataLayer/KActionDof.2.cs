/*
 * Sets up a depth-of-field post-effect action as three scalar timelines, one each for focus
 * distance, near plane and far plane. Each timeline is limited to the action's start and end
 * frames. Init stores them by property key and GetTimeLines returns relabelled clones under the
 * same keys, so the two key lists must stay in step.
 */
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    public class KActionDof : KAction
    {
        /// <summary>
        /// 后效Dof初始化时序
        /// </summary>
        public override void Init()
        { 
            // Base setup comes first. The timeline ranges then copy StartFrame and EndFrame as
            // they stand now.
            base.Init();

            // Distance, near and far each get their own timeline, so each can be keyed
            // independently over the same frame span.
            MovieEditor.TimeLine.KTimeLine kRadiusTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_DofDis, kRadiusTimeLine);

            MovieEditor.TimeLine.KTimeLine kRangeTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_DofNear, kRangeTimeLine);

            MovieEditor.TimeLine.KTimeLine kFarZTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_DofFar, kFarZTimeLine);
        }

        /// <summary>
        /// Produces three entries in the same order as Init. Each clone carries its key in Tag and
        /// its display label in Name: distance, near plane or far plane. Init must have run first
        /// so every key read here is present.
        /// </summary>
        public override Dictionary<EnumPropertyType, MovieEditor.TimeLine.KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> kRet = new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PostRender_DofDis])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_DofDis;
                kCloneTimeLine.Name = "景深距离";
                kRet.Add(EnumPropertyType.EPT_Action_PostRender_DofDis, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PostRender_DofNear])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_DofNear;
                kCloneTimeLine.Name = "景深近平面";
                kRet.Add(EnumPropertyType.EPT_Action_PostRender_DofNear, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PostRender_DofFar])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_DofFar;
                kCloneTimeLine.Name = "景深远平面";
                kRet.Add(EnumPropertyType.EPT_Action_PostRender_DofFar, kCloneTimeLine);
            }
            return kRet;
        }
    }
}
