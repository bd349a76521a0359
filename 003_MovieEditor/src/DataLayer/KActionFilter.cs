/*
 * Manages a filter action that stores a filter index of 0 and ten timelines whose property types
 * are consecutive enum values starting at EPT_Action_Filter_DeltaTimeLine1. Init and GetTimeLines
 * both walk i from 0 to 9 and pair type DeltaTimeLine1 + i with strTimeLineName[i].
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionFilter : KAction
    {
        /// <summary>
        /// Index i names the timeline at DeltaTimeLine1 + i. For example, i = 4 gives the type four
        /// past DeltaTimeLine1 and the name Filter_VignetteIntensity.
        /// </summary>
        private static string[] strTimeLineName =
        {
            "Filter_FilterIntensity",
            "Filter_ColorGradeGrain",
            "Filter_ColorGradeContrast",
            "Filter_ColorGradeSaturation",
            "Filter_VignetteIntensity",
            "Filter_GrainIntensity",
            "Filter_FixedExposure",
            "Filter_BloomThreshold",
            "Filter_ChromaticAbeerationIntensity",
            "Filter_RoughnessMulFactor"
        };
        /// <summary>
        /// This count must not exceed the array's ten entries, or strTimeLineName[i] throws
        /// IndexOutOfRangeException.
        /// </summary>
        private const int timelineCount = 10;
        public override void Init()
        {
            base.Init();
            this.AddKValue(EnumPropertyType.EPT_Action_Filter_FilterIndex, 0);
            for (int i = 0; i < timelineCount; ++i) {
                KTimeLine timeline = new KTimeLine();
                timeline.UsefulRangeMin = this.StartFrame;
                timeline.UsefulRangeMax = this.EndFrame;
                timeline.Name = strTimeLineName[i];
                this.AddKValue((EnumPropertyType)(EnumPropertyType.EPT_Action_Filter_DeltaTimeLine1 + i), timeline);
            }
        }
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> arrPlotDataActionTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();
            for (int i = 0; i < timelineCount; ++i)
            {
                EnumPropertyType type = (EnumPropertyType)(EnumPropertyType.EPT_Action_Filter_DeltaTimeLine1 + i);
                KTimeLineBase tl = (KTimeLineBase)this[type];
                if (bClone)
                {
                    tl = (KTimeLineBase)tl.Clone();
                }
                tl.Tag = type;
                // Name is assigned again here, so every returned timeline carries its array name
                // even if the stored one was renamed in the meantime.
                tl.Name = strTimeLineName[i];
                arrPlotDataActionTimeLine.Add(type, tl);
            }
            return arrPlotDataActionTimeLine;
        }
    }
}
