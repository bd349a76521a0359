/*
 * Defines a light action whose animated properties are six timelines over the action's frame span:
 * one colour timeline and five scalar ones for radius, intensity, length and the radial and axial
 * attenuation starts. Init registers them under property keys. GetTimeLines returns tagged,
 * labelled clones keyed the same way. KActionEnvDirectionalLight derives from this class and
 * reuses both methods, so changing the key set here also changes what that subclass exposes.
 */
using System.Collections.Generic;
using KEngine;

namespace MovieEditor.DataLayer
{
    public class KActionDirectionalLight : KAction
    {
        public KActionDirectionalLight()
        {

        }

        #region override
        /// <summary>
        /// Calls base.Init first, then registers each timeline with its usable range set to the
        /// current StartFrame..EndFrame.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // When tracing a property, go by the key rather than the local variable name. This
            // timeline goes under the point-light radius key. The one after the colour timeline
            // goes under the intensity key.
            MovieEditor.TimeLine.KTimeLine kLightIntensityTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, kLightIntensityTimeLine);

            // Colour is the only property here kept in a KFrameTimeLineColor; the rest use the
            // scalar KTimeLine type.
            MovieEditor.TimeLine.KFrameTimeLineColor kTimeLineColor = new MovieEditor.TimeLine.KFrameTimeLineColor()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, kTimeLineColor);

            MovieEditor.TimeLine.KTimeLine kRadiusTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, kRadiusTimeLine);

            MovieEditor.TimeLine.KTimeLine kLightPointLengthTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            // The length key and the intensity key are also registered by the spot light action,
            // so both actions store those properties under the same keys.
            this.AddKValue(EnumPropertyType.EPT_Action_Light_LengthTimeLine, kLightPointLengthTimeLine);

            MovieEditor.TimeLine.KTimeLine kRadialTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine, kRadialTimeLine);

            MovieEditor.TimeLine.KTimeLine kAxialTimeLine = new MovieEditor.TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine, kAxialTimeLine);
        }

        /// <summary>
        /// Returns six entries, one per key registered in Init. Each entry is the Clone of the
        /// stored timeline, with Tag set to its key and Name set to its display label: light
        /// radius, light colour, intensity, length, attenuation start radius and attenuation start
        /// length. Init must have registered every key read here. Reusing a key in a new block
        /// would make Dictionary.Add throw.
        /// </summary>
        public override Dictionary<EnumPropertyType, MovieEditor.TimeLine.KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> kRet = new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine;
                kCloneTimeLine.Name = "光源半径";
                kRet.Add(EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, kCloneTimeLine);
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
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_Light_LengthTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_Light_LengthTimeLine;
                kCloneTimeLine.Name = "光源长度";
                kRet.Add(EnumPropertyType.EPT_Action_Light_LengthTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine;
                kCloneTimeLine.Name = "起始衰减半径";
                kRet.Add(EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine;
                kCloneTimeLine.Name = "起始衰减长度";
                kRet.Add(EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine, kCloneTimeLine);
            }
            return kRet;
        }
        #endregion
    }
}
