/*
 * User-defined post-process group action whose timeline is stored without any config setup. Its
 * properties are supplied later through SetupAdditionValues, which turns each given value into a
 * property name for the timeline. GetTimeLines returns that timeline named RCGroup_UserCustom,
 * cloned by default.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    //--------------------------------UserCustom抓屏后处理特效组-----------------------------------------//
    /// <summary>
    /// 后处理特效组中的UserCustom效果组
    /// </summary>
    public class KActionRCEffectGroup_UserCustom : KActionRCEffectGroup
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();

            //值轨迹
            KTimeLineRCEffectGroup timeLine = new KTimeLineRCEffectGroup();
            timeLine.UsefulRangeMin = StartFrame;
            timeLine.UsefulRangeMax = EndFrame;
            // Unlike the config-based groups, the timeline is always added, since its layout comes
            // from SetupAdditionValues instead of a config entry.
            AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_UserCustom_Timeline, timeLine);
        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();
            EnumPropertyType eType = EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_UserCustom_Timeline;
            KTimeLineBase timeLine = (KTimeLineBase)this[eType];
            if (true == bClone)
            {
                timeLine = (KTimeLineBase)timeLine.Clone();
            }
            timeLine.Tag = eType;
            timeLine.Name = "RCGroup_UserCustom";
            dicTimeLines.Add(eType, timeLine);
            return dicTimeLines;
        }

        /// <summary>
        /// 设置额外参数
        /// </summary>
        /// <param name="listValue"></param>
        public override bool SetupAdditionValues(List<object> listValue)
        {
            List<string> listStr = new List<string>();
            // Each value becomes a name through ToString; for example 1 and "Gamma" become "1" and
            // "Gamma", and a null entry throws.
            foreach (var item in listValue)
            {
                listStr.Add(item.ToString());
            }
            EnumPropertyType eType = EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_UserCustom_Timeline;
            // Must run after Init; the result is whatever SetupWithPropertyNames reports.
            return ((KTimeLineRCEffectGroup)this[eType]).SetupWithPropertyNames(listStr);
        }
    }
}
