/*
 * Sets up an environment lighting action with seven colour timelines and one three-axis direction
 * timeline. Init creates each one limited to the action's frame range. GetTimeLines reads them
 * back by the same keys, sets each one's Tag to its key and a display name, and returns them in a
 * dictionary. The timelines are cloned by default, or returned as the stored objects when bClone
 * is false. Init must run before GetTimeLines, and every key read there must have been added here
 * with the same class.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
	public class KActionEnvLight : KActionEnvBase 
	{
		public KActionEnvLight()
			: base()
		{
		}

		#region implement KNodeBase
		public override void Init()
		{
			// The base setup runs first. Every timeline below copies StartFrame and EndFrame once,
			// at creation.
			base.Init();
            // Color0 through Color6 are created one by one with identical settings; only the key
            // differs. A new key needs a matching block in GetTimeLines, or it will not be
            // returned.
            KFrameTimeLineColor color = new KFrameTimeLineColor();
            color.UsefulRangeMin = this.StartFrame;
            color.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color0, color);

            KFrameTimeLineColor color1 = new KFrameTimeLineColor();
            color1.UsefulRangeMin = this.StartFrame;
            color1.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color1, color1);

            KFrameTimeLineColor color2 = new KFrameTimeLineColor();
            color2.UsefulRangeMin = this.StartFrame;
            color2.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color2, color2);

            KFrameTimeLineColor color3 = new KFrameTimeLineColor();
            color3.UsefulRangeMin = this.StartFrame;
            color3.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color3, color3);

            KFrameTimeLineColor color4 = new KFrameTimeLineColor();
            color4.UsefulRangeMin = this.StartFrame;
            color4.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color4, color4);

            KFrameTimeLineColor color5 = new KFrameTimeLineColor();
            color5.UsefulRangeMin = this.StartFrame;
            color5.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color5, color5);

            KFrameTimeLineColor color6 = new KFrameTimeLineColor();
            color6.UsefulRangeMin = this.StartFrame;
            color6.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color6, color6);

            // The direction is a KTimeLineXYZ rather than a colour, and GetTimeLines casts it back
            // to that class.
            KTimeLineXYZ oDirecation = new KTimeLineXYZ();
            oDirecation.UsefulRangeMin = this.StartFrame;
            oDirecation.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLight_Direction, oDirecation);
        }

        //override and return correct timelines
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // A new dictionary is built per call. When bClone is true, only the copies receive Tag
            // and Name. When it is false, those properties are overwritten on the stored
            // timelines.
            Dictionary<EnumPropertyType, KTimeLineBase> ret = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Each cast relies on Init having registered this exact class under the key. A missing
            // or different entry would fail here before anything is returned.
            KFrameTimeLineColor color = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvLight_Color0];
            if (bClone)
            {
                color = (KFrameTimeLineColor)color.Clone();
            }

            color.Tag = EnumPropertyType.EPT_Action_EnvLight_Color0;
            color.Name = "漫反射";
            ret.Add(EnumPropertyType.EPT_Action_EnvLight_Color0, color);

            KFrameTimeLineColor color1 = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvLight_Color1];
            if (bClone)
            {
                color1 = (KFrameTimeLineColor)color1.Clone();
            }

            color1.Tag = EnumPropertyType.EPT_Action_EnvLight_Color1;
            color1.Name = "环境光";
            ret.Add(EnumPropertyType.EPT_Action_EnvLight_Color1, color1);

            KFrameTimeLineColor color2 = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvLight_Color2];
            if (bClone)
            {
                color2 = (KFrameTimeLineColor)color2.Clone();
            }

            color2.Tag = EnumPropertyType.EPT_Action_EnvLight_Color2;
            color2.Name = "高光";
            ret.Add(EnumPropertyType.EPT_Action_EnvLight_Color2, color2);

            KFrameTimeLineColor color3 = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvLight_Color3];
            if (bClone)
            {
                color3 = (KFrameTimeLineColor)color3.Clone();
            }

            color3.Tag = EnumPropertyType.EPT_Action_EnvLight_Color3;
            color3.Name = "天光";
            ret.Add(EnumPropertyType.EPT_Action_EnvLight_Color3, color3);

            KFrameTimeLineColor color4 = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvLight_Color4];
            if (bClone)
            {
                color4 = (KFrameTimeLineColor)color4.Clone();
            }

            color4.Tag = EnumPropertyType.EPT_Action_EnvLight_Color4;
            color4.Name = "补光";
            ret.Add(EnumPropertyType.EPT_Action_EnvLight_Color4, color4);

            KFrameTimeLineColor color5 = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvLight_Color5];
            if (bClone)
            {
                color5 = (KFrameTimeLineColor)color5.Clone();
            }

            color5.Tag = EnumPropertyType.EPT_Action_EnvLight_Color5;
            // This label is the same string given to Color1. The two entries differ only by their
            // dictionary key and Tag.
            color5.Name = "环境光";
            ret.Add(EnumPropertyType.EPT_Action_EnvLight_Color5, color5);

            KFrameTimeLineColor color6 = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvLight_Color6];
            if (bClone)
            {
                color6 = (KFrameTimeLineColor)color6.Clone();
            }

            color6.Tag = EnumPropertyType.EPT_Action_EnvLight_Color6;
            color6.Name = "保留参数";
            ret.Add(EnumPropertyType.EPT_Action_EnvLight_Color6, color6);

            // The direction entry is handled last, after all seven colours.
            KTimeLineXYZ oDirecation = (KTimeLineXYZ)this[EnumPropertyType.EPT_Action_EnvLight_Direction];
            if (bClone)
            {
                oDirecation = (KTimeLineXYZ)oDirecation.Clone();
            }

            oDirecation.Tag = EnumPropertyType.EPT_Action_EnvLight_Direction;
            oDirecation.Name = "方向";
            ret.Add(EnumPropertyType.EPT_Action_EnvLight_Direction, oDirecation);

            // The result holds 7 + 1 = 8 entries.
            return ret;
        }

        #endregion
    }
}
