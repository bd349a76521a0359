/*
 * Material action whose Init sets part and subset to -1 and adds a material value timeline
 * spanning the action's frames. GetTimeLines returns that single timeline under its property key
 * and prefixes its name with "Material:".
 */
using System.Drawing.Design;
using ResourcePack;
using System.Windows.Forms;
using MovieEditor.ResourceExplorer;
using System.Collections.Generic;
using MovieEditor;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 材质活动
    /// </summary>
    public class KActionMaterial : KAction
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();
            int nMtl = -1;
            AddKValue(EnumPropertyType.EPT_Action_Material_SubsetId, nMtl);
            int nDefIndex = -1;
            AddKValue(EnumPropertyType.EPT_Action_Material_PartID, nDefIndex);
            //参数的值轨迹
            KTimeLineMaterial timeLine = new KTimeLineMaterial();
            // The range is taken from StartFrame and EndFrame at Init time.
            timeLine.UsefulRangeMin = StartFrame;
            timeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Material_TimeLine, timeLine);
        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineMaterial timeParam = (KTimeLineMaterial)this[EnumPropertyType.EPT_Action_Material_TimeLine];
            // Without cloning, the stored timeline is returned and renamed in place.
            if (true == bClone)
            {
                timeParam = (KTimeLineMaterial)timeParam.Clone();
            }
            timeParam.Tag = EnumPropertyType.EPT_Action_Material_TimeLine;
            // Example: a clone of a timeline named P comes back as Material:P, while the stored
            // one keeps P.
            timeParam.Name = "Material:" + timeParam.Name;
            dicTimeLines.Add(EnumPropertyType.EPT_Action_Material_TimeLine, timeParam);

            return dicTimeLines;
        }
    }
}
