/*
 * Sets up an environment sky box action with three colour timelines for the top, middle and
 * bottom, plus five scalar timelines. Two of the scalars are band percentages, two are blends
 * between neighbouring bands, and the last is the bottom percentage. Init creates all eight,
 * limited to the action's frame range. GetTimeLines reads them back by key, sets each one's Tag
 * and display name, and returns them in a dictionary, cloned unless bClone is false. Init must run
 * before GetTimeLines.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
	public class KActionEnvSkyBox : KActionEnvBase 
	{
		public KActionEnvSkyBox()
			: base()
		{
		}

		#region implement KNodeBase
		public override void Init()
		{
			// The base setup runs first. StartFrame and EndFrame are copied into every timeline
			// once, here.
			base.Init();
            // The three colour timelines are KFrameTimeLineColor, which GetTimeLines casts back
            // to, so the class used here and the cast there must agree.
            KFrameTimeLineColor topColor = new KFrameTimeLineColor();
            topColor.UsefulRangeMin = this.StartFrame;
            topColor.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_TopColor, topColor);

            KFrameTimeLineColor midColor = new KFrameTimeLineColor();
            midColor.UsefulRangeMin = this.StartFrame;
            midColor.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_MidColor, midColor);

            KFrameTimeLineColor botmColor = new KFrameTimeLineColor();
            botmColor.UsefulRangeMin = this.StartFrame;
            botmColor.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_BotmColor, botmColor);


            // The scalar timelines are registered in the order top, middle, top-middle blend,
            // middle-bottom blend, bottom. Registration order does not matter for the keyed
            // lookups in GetTimeLines.
            KTimeLine topPercent = new KTimeLine();
            topPercent.UsefulRangeMin = this.StartFrame;
            topPercent.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent, topPercent);

            KTimeLine midPercent = new KTimeLine();
            midPercent.UsefulRangeMin = this.StartFrame;
            midPercent.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent, midPercent);

            KTimeLine topMidBlendPercent = new KTimeLine();
            topMidBlendPercent.UsefulRangeMin = this.StartFrame;
            topMidBlendPercent.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent, topMidBlendPercent);

            KTimeLine midBotmBlendPercent = new KTimeLine();
            midBotmBlendPercent.UsefulRangeMin = this.StartFrame;
            midBotmBlendPercent.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent, midBotmBlendPercent);
        

            KTimeLine botmPercent = new KTimeLine();
            botmPercent.UsefulRangeMin = this.StartFrame;
            botmPercent.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent, botmPercent);
        }

        //override and return correct timelines
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // When bClone is false, Tag and Name are written onto the stored timelines, and the
            // caller receives those same objects.
            Dictionary<EnumPropertyType, KTimeLineBase> ret = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Each cast relies on Init having stored this exact class under the key.
            KFrameTimeLineColor topColor = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvSkyBox_TopColor];
            if (bClone)
            {
                topColor = (KFrameTimeLineColor)topColor.Clone();
            }
            topColor.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_TopColor;
            topColor.Name = "天顶颜色";
            ret.Add(EnumPropertyType.EPT_Action_EnvSkyBox_TopColor, topColor);

            KFrameTimeLineColor midColor = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvSkyBox_MidColor];
            if (bClone)
            {
                midColor = (KFrameTimeLineColor)midColor.Clone();
            }
            midColor.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_MidColor;
            midColor.Name = "中天颜色";
            ret.Add(EnumPropertyType.EPT_Action_EnvSkyBox_MidColor, midColor);

            KFrameTimeLineColor botmColor = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvSkyBox_BotmColor];
            if (bClone)
            {
                botmColor = (KFrameTimeLineColor)botmColor.Clone();
            }
            botmColor.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_BotmColor;
            botmColor.Name = "天底颜色";
            ret.Add(EnumPropertyType.EPT_Action_EnvSkyBox_BotmColor, botmColor);


            // The scalars are added as top, top-middle blend, middle, middle-bottom blend, bottom.
            // Each blend therefore sits between the two bands it joins, which differs from the
            // order Init used.
            KTimeLine topPercent = (KTimeLine)this[EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent];
            if (bClone)
            {
                topPercent = (KTimeLine)topPercent.Clone();
            }
            topPercent.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent;
            topPercent.Name = "天顶颜色百分比";
            ret.Add(EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent, topPercent);

            KTimeLine topMidBlendPercent = (KTimeLine)this[EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent];
            if (bClone)
            {
                topMidBlendPercent = (KTimeLine)topMidBlendPercent.Clone();
            }
            // Dictionary.Add throws on a repeated key, so every key in this method must be
            // distinct. Any new sky box value needs its own block here.
            topMidBlendPercent.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent;
            topMidBlendPercent.Name = "天顶与中天过渡";
            ret.Add(EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent, topMidBlendPercent);

            KTimeLine midPercent = (KTimeLine)this[EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent];
            if (bClone)
            {
                midPercent = (KTimeLine)midPercent.Clone();
            }
            midPercent.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent;
            midPercent.Name = "中天百分比";
            ret.Add(EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent, midPercent);

            KTimeLine midBotmBlendPercent = (KTimeLine)this[EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent];
            if (bClone)
            {
                midBotmBlendPercent = (KTimeLine)midBotmBlendPercent.Clone();
            }
            midBotmBlendPercent.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent;
            midBotmBlendPercent.Name = "中天与天底过渡";
            ret.Add(EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent, midBotmBlendPercent);

            KTimeLine botmPercent = (KTimeLine)this[EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent];
            if (bClone)
            {
                botmPercent = (KTimeLine)botmPercent.Clone();
            }
            botmPercent.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent;
            botmPercent.Name = "天底百分比";
            ret.Add(EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent, botmPercent);

            // The result holds 3 + 5 = 8 entries, one for each value Init added.
            return ret;
        }

		#endregion
	}
}
