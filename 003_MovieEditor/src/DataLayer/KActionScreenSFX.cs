/*
 * Screen-effect track action. On Init it stores a resource name plus static defaults for centre
 * position, three scale axes, play speed and alpha, then gives each of the seven numeric settings
 * its own KTimeLine bounded by the action's frame range. GetTimeLines collects those seven
 * timelines into a dictionary keyed by their property types, tags each with its key and names it
 * with a display label. By default each entry is a clone, so the caller can edit the returned
 * curves without touching the stored ones; with bClone false the stored timelines are returned and
 * relabelled directly.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 屏幕特效的Action
    /// </summary>
    public class KActionScreenSFX : KActionTrack
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            // Base setup runs before any screen-effect key is added.
            base.Init();
            // These are fixed defaults, not engine reads: position 0.0, and scales, play speed and
            // alpha all 1.0.
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName, "");
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_X, 0.0f);
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_Y, 0.0f);
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X, 1.0f);
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y, 1.0f);
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z, 1.0f);
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED, 1.0f);
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_Alpha, 1.0f);

            ////X坐标
            KTimeLine timeX = new KTimeLine();
            timeX.UsefulRangeMin = StartFrame;
            timeX.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine, timeX);
            //Y坐标
            KTimeLine timeY = new KTimeLine();
            timeY.UsefulRangeMin = StartFrame;
            timeY.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine, timeY);
            //X缩放
            KTimeLine timeScaleX = new KTimeLine();
            timeScaleX.UsefulRangeMin = StartFrame;
            timeScaleX.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine, timeScaleX);
            //Y缩放
            KTimeLine timeScaleY = new KTimeLine();
            timeScaleY.UsefulRangeMin = StartFrame;
            timeScaleY.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine, timeScaleY);
            //Z缩放
            KTimeLine timeScaleZ = new KTimeLine();
            timeScaleZ.UsefulRangeMin = StartFrame;
            timeScaleZ.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine, timeScaleZ);
            //播放速度
            KTimeLine timePlaySpeed = new KTimeLine();
            timePlaySpeed.UsefulRangeMin = StartFrame;
            timePlaySpeed.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine, timePlaySpeed);
            //透明度
            KTimeLine timeAlpha = new KTimeLine();
            timeAlpha.UsefulRangeMin = StartFrame;
            timeAlpha.UsefulRangeMax = EndFrame;
            // The alpha timeline is the last of the seven; the static values above stay as
            // separate keys from their timelines.
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_AlphaTimeLine, timeAlpha);
        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // A new dictionary is built on each call; adding the same key twice would throw, but
            // the seven keys here are distinct.
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();

            //X坐标
            KTimeLineBase timeX = (KTimeLineBase)this[EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine];
            // The same clone choice applies to every entry below.
            if (true == bClone)
            {
                timeX = (KTimeLineBase)timeX.Clone();
            }
            // Tag repeats the dictionary key, so a timeline handed on alone still identifies its
            // property.
            timeX.Tag = EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine;
            // Name holds the display label for each curve.
            timeX.Name = "中心X坐标";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine, timeX);

            //Y坐标
            KTimeLineBase timeY = (KTimeLineBase)this[EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine];
            if (true == bClone)
            {
                timeY = (KTimeLineBase)timeY.Clone();
            }
            timeY.Tag = EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine;
            timeY.Name = "中心Y坐标";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine, timeY);

            //X缩放
            KTimeLineBase timeScaleX = (KTimeLineBase)this[EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine];
            if (true == bClone)
            {
                timeScaleX = (KTimeLineBase)timeScaleX.Clone();
            }
            timeScaleX.Tag = EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine;
            timeScaleX.Name = "X轴缩放";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine, timeScaleX);

            //Y缩放
            KTimeLineBase timeScaleY = (KTimeLineBase)this[EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine];
            if (true == bClone)
            {
                timeScaleY = (KTimeLineBase)timeScaleY.Clone();
            }
            timeScaleY.Tag = EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine;
            timeScaleY.Name = "Y轴缩放";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine, timeScaleY);

            //Z缩放
            KTimeLineBase timeScaleZ = (KTimeLineBase)this[EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine];
            if (true == bClone)
            {
                timeScaleZ = (KTimeLineBase)timeScaleZ.Clone();
            }
            timeScaleZ.Tag = EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine;
            timeScaleZ.Name = "Z轴缩放";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine, timeScaleZ);

            //播放速度
            KTimeLineBase timePlaySpeed = (KTimeLineBase)this[EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine];
            if (true == bClone)
            {
                timePlaySpeed = (KTimeLineBase)timePlaySpeed.Clone();
            }
            timePlaySpeed.Tag = EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine;
            timePlaySpeed.Name = "播放速度";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine, timePlaySpeed);

            //透明度
            KTimeLineBase timeAlpha = (KTimeLineBase)this[EnumPropertyType.EPT_Action_ScreenSFX_AlphaTimeLine];
            if (true == bClone)
            {
                timeAlpha = (KTimeLineBase)timeAlpha.Clone();
            }
            timeAlpha.Tag = EnumPropertyType.EPT_Action_ScreenSFX_AlphaTimeLine;
            timeAlpha.Name = "透明度";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_ScreenSFX_AlphaTimeLine, timeAlpha);

            // Returns seven entries: X, Y, three scale axes, play speed and alpha; the static
            // resource name has no timeline.
            return dicTimeLines;
        }
    }
}
