/*
 * Sets up an environment fog action with three animated values: one colour timeline and two scalar
 * timelines. Init creates them limited to the action's frame range, and GetTimeLines returns them
 * under the same keys with their Tag and display name set. Init must run before GetTimeLines.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
	public class KActionEnvFog : KActionEnvBase 
	{
		public KActionEnvFog()
			: base()
		{
		}
		
		#region implement KNodeBase
		public override void Init()
		{
			// The base setup runs before these three timelines are added. Each timeline copies
			// StartFrame and EndFrame once, here.
			base.Init();
            KFrameTimeLineColor oColor = new KFrameTimeLineColor();
            oColor.UsefulRangeMin = this.StartFrame;
            oColor.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvFog_Color, oColor);

            // The start and end values are separate KTimeLine objects, so each can be keyed on its
            // own.
            KTimeLine oStartValue = new KTimeLine();
            oStartValue.UsefulRangeMin = this.StartFrame;
            oStartValue.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvFog_StartValue, oStartValue);

            KTimeLine oEndValue = new KTimeLine();
            oEndValue.UsefulRangeMin = this.StartFrame;
            oEndValue.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvFog_EndValue, oEndValue);
        }

        //override and return correct timelines
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone)
        {
            // When bClone is false, the caller gets the stored objects, and setting Tag and Name
            // below changes them in place.
            Dictionary<EnumPropertyType, KTimeLineBase> ret = new Dictionary<EnumPropertyType, KTimeLineBase>();
            // The cast relies on Init having stored a KFrameTimeLineColor under this key.
            KFrameTimeLineColor color = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvFog_Color];
            if (bClone)
            {
                color = (KFrameTimeLineColor)color.Clone();
            }
            color.Tag = EnumPropertyType.EPT_Action_EnvFog_Color;
            color.Name = "颜色";
            ret.Add(EnumPropertyType.EPT_Action_EnvFog_Color, color);

            KTimeLine oStartValue = (KTimeLine)this[EnumPropertyType.EPT_Action_EnvFog_StartValue];
            if (bClone)
            {
                oStartValue = (KTimeLine)oStartValue.Clone();
            }
            oStartValue.Tag = EnumPropertyType.EPT_Action_EnvFog_StartValue;
            oStartValue.Name = "雾开始";
            ret.Add(EnumPropertyType.EPT_Action_EnvFog_StartValue, oStartValue);

            KTimeLine oEndValue = (KTimeLine)this[EnumPropertyType.EPT_Action_EnvFog_EndValue];
            if (bClone)
            {
                oEndValue = (KTimeLine)oEndValue.Clone();
            }
            oEndValue.Tag = EnumPropertyType.EPT_Action_EnvFog_EndValue;
            oEndValue.Name = "雾结束";
            ret.Add(EnumPropertyType.EPT_Action_EnvFog_EndValue, oEndValue);

            // The result holds three entries, one per key registered in Init.
            return ret;
        }
 
	    #endregion
	}
}
