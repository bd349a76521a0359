/*
 * Full-body IK action. On Init it reuses the look-at binding keys (bind type, target object, bone
 * name) and adds body part, effector and weight settings, all from fixed defaults rather than the
 * engine. The position and rotation weights each also get a KTimeLine limited to the action's
 * frame range. GetTimeLines hands those two curves on under their property keys, cloned by
 * default.
 */
using MovieEditor.TimeLine;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 全身体IK
    /// </summary>
    public class KActionFullBodyIK : KAction
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();

            //目标方式
            AddKValue(EnumPropertyType.EPT_Action_LookAt_BindType, 0);

            //绑定的Element
            AddKValue(EnumPropertyType.EPT_Action_LookAt_Object, -1);
            //绑定的骨架名称
            string sName = "";
            AddKValue(EnumPropertyType.EPT_Action_LookAt_BindName, sName);
            //身体组件
            AddKValue(EnumPropertyType.EPT_Action_FullBodyIK_BodyType, -1);
            //目标身体部分
            AddKValue(EnumPropertyType.EPT_Action_FullBodyIK_EffectorType, 0);
            //位置权重
            AddKValue(EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeight, 1.0f);
            //旋转权重
            AddKValue(EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeight, 0.0f);
            //位置的时间轨迹
            KTimeLine timePosWeight = new KTimeLine();
            // The useful range takes StartFrame and EndFrame as they are when Init runs.
            timePosWeight.UsefulRangeMin = StartFrame;
            timePosWeight.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeightTimeLine, timePosWeight);
            //旋转的时间轨迹
            KTimeLine timeRotWeight = new KTimeLine();
            timeRotWeight.UsefulRangeMin = StartFrame;
            timeRotWeight.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeightTimeLine, timeRotWeight);
        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();

            //位置权重
            KTimeLineBase timePosWeight = (KTimeLineBase)this[EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeightTimeLine];
            // With bClone false the stored timeline itself is returned, and the Tag and Name set
            // below change it in place.
            if (true == bClone)
            {
                timePosWeight = (KTimeLineBase)timePosWeight.Clone();
            }
            // Tag records which property key the timeline belongs to, matching its dictionary key.
            timePosWeight.Tag = EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeightTimeLine;
            timePosWeight.Name = "位置权重";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeightTimeLine, timePosWeight);

            //旋转权重
            KTimeLineBase timeRotWeight = (KTimeLineBase)this[EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeightTimeLine];
            if (true == bClone)
            {
                timeRotWeight = (KTimeLineBase)timeRotWeight.Clone();
            }
            timeRotWeight.Tag = EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeightTimeLine;
            timeRotWeight.Name = "旋转权重";
            dicTimeLines.Add(EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeightTimeLine, timeRotWeight);

            // Always holds exactly these two entries.
            return dicTimeLines;
        }
    }
}
