/*
 * Sets up an environment action whose cloud parameters are animated over frames. Init registers an
 * index value, one scalar timeline for each entry of the type table, and two colour timelines,
 * each limited to the action's start and end frames. GetTimeLines reads those same entries back by
 * key, tags each one with its property type and a display label, and returns them in a dictionary,
 * cloned by default. Init must run before GetTimeLines, and the type table and the name table must
 * stay in step.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionEnvCloud : KActionEnvBase
    {
        public KActionEnvCloud()
        {
        }

        /// <summary>
        /// A new array is built on every call, so neither caller can change a shared table. Its
        /// order must match GetEnvCloudTimelineName entry for entry, because both tables are read
        /// with the same index.
        /// </summary>
        private EnumPropertyType[] GetEnvCloudTimelineType()
        {
            return new EnumPropertyType[] {
                                        EnumPropertyType.EPT_Action_EnvCloud_Height,
                                        EnumPropertyType.EPT_Action_EnvCloud_Speed,
                                        EnumPropertyType.EPT_Action_EnvCloud_Angle,
                                        EnumPropertyType.EPT_Action_EnvCloud_Size,
                                        EnumPropertyType.EPT_Action_EnvCloud_UVRepeat,
                                        EnumPropertyType.EPT_Action_EnvCloud_Visibility,
                                        EnumPropertyType.EPT_Action_EnvCloud_AlphaRef,
                                        EnumPropertyType.EPT_Action_EnvCloud_BlendTexRatio,
                                        EnumPropertyType.EPT_Action_EnvCloud_TexFactor,
            };
        }

        /// <summary>
        /// These display labels pair by position with GetEnvCloudTimelineType: the first label
        /// names the first type, and so on for all nine.
        /// </summary>
        private string[] GetEnvCloudTimelineName()
        {
            return new string[] {
                "高度",
                "速度",
                "方向",
                "大小",
                "UV重复",
                "透明度",
                "AlphaRef",
                "贴图融合比例",
                "贴图系数",
            };
        }

        #region implement KNodeBase
        public override void Init()
        {
            // The base setup runs before this subclass adds its own values. StartFrame and
            // EndFrame are copied into each timeline once, here, and nothing in this class updates
            // them later.
            base.Init();
            //env cloud index
            AddKValue(EnumPropertyType.EPT_Action_EnvCloud_Index, -1);

            //init timelines
            EnumPropertyType[] timelineTypes = GetEnvCloudTimelineType();
            // Each of the nine scalar types gets its own new KTimeLine. Reusing one instance would
            // map every key to the same object.
            for (int i = 0; i < timelineTypes.Length; i++)
            {
                KTimeLine oTimeLine = new KTimeLine();
                oTimeLine.UsefulRangeMin = this.StartFrame;
                oTimeLine.UsefulRangeMax = this.EndFrame;
                AddKValue(timelineTypes[i], oTimeLine);
            }

            // The two colours are KFrameTimeLineColor rather than KTimeLine. GetTimeLines casts
            // them back to that type, so the classes used here and there must agree.
            KFrameTimeLineColor diffuseColor = new KFrameTimeLineColor();
            diffuseColor.UsefulRangeMin = this.StartFrame;
            diffuseColor.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor, diffuseColor);

            KFrameTimeLineColor ambientColor = new KFrameTimeLineColor();
            ambientColor.UsefulRangeMin = this.StartFrame;
            ambientColor.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvCloud_AmbientColor, ambientColor);
        }

        //override and return correct timelines
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // A new dictionary is built on each call. When bClone is true, Tag and Name are set on
            // the object returned by Clone. When it is false, they are written onto the stored
            // instance, and the caller receives the very objects Init registered.
            Dictionary<EnumPropertyType, KTimeLineBase> ret = new Dictionary<EnumPropertyType, KTimeLineBase>();

            var timelinesName = GetEnvCloudTimelineName();
            var timelinesType = GetEnvCloudTimelineType();
            // The loop runs over the name table and reads the type table with the same i. A longer
            // name table would throw IndexOutOfRangeException, and a shorter one would leave the
            // trailing types out.
            for (int i = 0; i < timelinesName.Length; i++)
            {
                var timelineType = timelinesType[i];
                KTimeLine oTimeLine = (KTimeLine)this[timelineType];
                if (bClone)
                {
                    oTimeLine = (KTimeLine)oTimeLine.Clone();
                }
                oTimeLine.Tag = timelineType;
                oTimeLine.Name = timelinesName[i];
                // Dictionary.Add throws on a repeated key, so each property type may appear only
                // once here and in the colour entries below. The result holds 9 + 2 = 11 entries.
                ret.Add(timelineType, oTimeLine);
            }

            KFrameTimeLineColor diffuseColor = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor];
            if (bClone)
            {
                diffuseColor = (KFrameTimeLineColor)diffuseColor.Clone();
            }
            diffuseColor.Tag = EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor;
            diffuseColor.Name = "漫反射";
            ret.Add(EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor, diffuseColor);

            KFrameTimeLineColor ambientColor = (KFrameTimeLineColor)this[EnumPropertyType.EPT_Action_EnvCloud_AmbientColor];
            if (bClone)
            {
                ambientColor = (KFrameTimeLineColor)ambientColor.Clone();
            }
            ambientColor.Tag = EnumPropertyType.EPT_Action_EnvCloud_AmbientColor;
            ambientColor.Name = "环境光";
            ret.Add(EnumPropertyType.EPT_Action_EnvCloud_AmbientColor, ambientColor);

            return ret;
        }

        #endregion
    }
}
