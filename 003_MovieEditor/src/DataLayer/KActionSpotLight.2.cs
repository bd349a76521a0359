/*
 * Sets up a spot light action as five timelines over its frame span: length, colour, intensity,
 * cutoff angle and shadow strength. The length, colour and intensity keys are the same ones the
 * directional light action uses; the cutoff and strength keys belong to this action alone. Init
 * registers the timelines, and GetTimeLines hands back tagged, labelled clones under the same
 * keys.
 */
using System.Collections.Generic;
using KEngine;

namespace MovieEditor.DataLayer
{
    public class KActionSpotLight : KAction
    {
        public KActionSpotLight()
        {

        }

        #region override
        /// <summary>
        /// base.Init runs first. Each timeline then takes the current StartFrame and EndFrame as
        /// its usable range, for example 30 and 90 for an action over those frames.
        /// </summary>
        public override void Init()
        {
            base.Init();

            MovieEditor.TimeLine.KTimeLine kLightTupoTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_Light_LengthTimeLine, kLightTupoTimeLine);

            MovieEditor.TimeLine.KFrameTimeLineColor kTimeLineColor = new MovieEditor.TimeLine.KFrameTimeLineColor()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            // Colour is stored under the point-light colour key, the same key the directional
            // light action uses for its colour.
            this.AddKValue(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, kTimeLineColor);

            MovieEditor.TimeLine.KTimeLine kIntensityTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, kIntensityTimeLine);

            // GetTimeLines labels this cutoff timeline as the light angle.
            MovieEditor.TimeLine.KTimeLine kCulloffTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_Light_CulloffTimeLine, kCulloffTimeLine);

            // GetTimeLines labels this timeline as shadow strength.
            MovieEditor.TimeLine.KTimeLine kStrengthTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_Light_StrengthTimeLine, kStrengthTimeLine);
        }

        /// <summary>
        /// Returns five entries matching the keys from Init. Each is the Clone of the stored
        /// timeline, with Tag set to its key and Name set to its label. Init must have run so that
        /// every key read here exists.
        /// </summary>
        public override Dictionary<EnumPropertyType, MovieEditor.TimeLine.KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> kRet = new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_Light_LengthTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_Light_LengthTimeLine;
                kCloneTimeLine.Name = "光源长度";
                kRet.Add(EnumPropertyType.EPT_Action_Light_LengthTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PointLight_ColorTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PointLight_ColorTimeLine;
                kCloneTimeLine.Name = "光源颜色";
                kRet.Add(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_Light_IntensityTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_Light_IntensityTimeLine;
                kCloneTimeLine.Name = "光源强度";
                kRet.Add(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_Light_CulloffTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_Light_CulloffTimeLine;
                kCloneTimeLine.Name = "光源角度";
                kRet.Add(EnumPropertyType.EPT_Action_Light_CulloffTimeLine, kCloneTimeLine);
            }
            {
                // A new property needs both an AddKValue call in Init and a block here with its
                // own key, since Add throws on duplicates.
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_Light_StrengthTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_Light_StrengthTimeLine;
                kCloneTimeLine.Name = "阴影强度";
                kRet.Add(EnumPropertyType.EPT_Action_Light_StrengthTimeLine, kCloneTimeLine);
            }
            return kRet;
        }
        #endregion 
    }
}
