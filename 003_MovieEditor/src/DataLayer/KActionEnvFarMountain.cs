/*
 * Sets up an environment action for a distant mountain layer with three kinds of animated values:
 * eleven scalar timelines, two colour timelines and one three-axis timeline. Init registers an
 * index and creates every timeline, each limited to the action's start and end frames.
 * GetTimeLines fetches them back by the same keys, tags and labels each, and returns them in a
 * dictionary, cloned unless bClone is false. Each type table is paired by position with its name
 * table, so the two must change together.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionEnvFarMountain : KActionEnvBase
    {
        public KActionEnvFarMountain()
        {
        }

        /// <summary>
        /// A new eleven-entry array is built on each call. Position i here must describe the same
        /// property as position i in GetEnvFarMountainTimelineName.
        /// </summary>
        private EnumPropertyType[] GetEnvFarMountainTimelineType()
        {
            return new EnumPropertyType[] {
                                        EnumPropertyType.EPT_Action_EnvFarMountain_BlendTextureRatio,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_Radius,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_Height,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_ZRotation,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_TexCordUTies,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_BotmZPos,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_CylinderAngleDegree,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_BotmBlendHeight,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_TexFactor,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_FogBlendFactor,
                                        EnumPropertyType.EPT_Action_EnvFarMountain_Speed,
            };
        }

        /// <summary>
        /// These labels pair by index with the scalar type table. Reordering one table without the
        /// other would attach a label to the wrong timeline.
        /// </summary>
        private string[] GetEnvFarMountainTimelineName()
        {
            return new string[] {
                "贴图融合比例",
                "形体参数-半径",
                "形体参数-高度",
                "形体参数-Y旋转",
                "形体参数-贴图U",
                "形体参数-Z Min",
                "形体参数-角度",
                "渐变融合-混合高度",
                "渐变融合-贴图颜色系数",
                "渐变融合-偏色系数",
                "Other-速度",
            };
        }

        /// <summary>
        /// These two colour types are kept apart from the scalar table because they are stored as
        /// KFrameTimeLineColor, and GetTimeLines casts them to that class.
        /// </summary>
        private EnumPropertyType[] GetEnvFarMountainColorTimelineType()
        {
            return new EnumPropertyType[] {
                EnumPropertyType.EPT_Action_EnvFarMountain_Color,
                EnumPropertyType.EPT_Action_EnvFarMountain_FogColor,
            };
        }

        /// <summary>
        /// These labels pair by position with GetEnvFarMountainColorTimelineType, so both tables
        /// must hold two entries in the same order.
        /// </summary>
        private string[] GetEnvFarMountainColorTimelineName()
        {
            return new string[] {
                "渐变融合-颜色",
                "渐变融合-偏色",
            };
        }

        #region implement KNodeBase
        public override void Init()
        {
            // The base setup runs first. The frame range is copied into every timeline once, at
            // this point.
            base.Init();
            //env far mountain index
            AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_Index, -1);

            //init timelines
            EnumPropertyType[] timelineTypes = GetEnvFarMountainTimelineType();
            // Each scalar type gets its own new KTimeLine, so no two keys share an object.
            for (int i = 0; i < timelineTypes.Length; i++)
            {
                KTimeLine oTimeLine = new KTimeLine();
                oTimeLine.UsefulRangeMin = this.StartFrame;
                oTimeLine.UsefulRangeMax = this.EndFrame;
                AddKValue(timelineTypes[i], oTimeLine);
            }

            EnumPropertyType[] colortimelineTypes = GetEnvFarMountainColorTimelineType();
            // The colour loop mirrors the scalar loop but builds KFrameTimeLineColor, which must
            // match the cast in GetTimeLines.
            for (int i = 0; i < colortimelineTypes.Length; i++)
            {
                KFrameTimeLineColor oTimeLine = new KFrameTimeLineColor();
                oTimeLine.UsefulRangeMin = this.StartFrame;
                oTimeLine.UsefulRangeMax = this.EndFrame;
                AddKValue(colortimelineTypes[i], oTimeLine);
            }

            // The Up value is a single KTimeLineXYZ, stored under its own key outside both tables.
            KTimeLineXYZ oTimeLineXYZ = new KTimeLineXYZ();
            oTimeLineXYZ.UsefulRangeMin = this.StartFrame;
            oTimeLineXYZ.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_Up, oTimeLineXYZ);
        }

        //override and return correct timelines
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // When bClone is false, Tag and Name are written onto the stored timelines themselves,
            // not onto copies.
            Dictionary<EnumPropertyType, KTimeLineBase> ret = new Dictionary<EnumPropertyType, KTimeLineBase>();

            var timelinesName = GetEnvFarMountainTimelineName();
            var timelinesType = GetEnvFarMountainTimelineType();
            // The loop is bounded by the name table but reads the type table at the same i, so the
            // two tables must be equal in length.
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
                ret.Add(timelineType, oTimeLine);
            }

            var colortimelinesName = GetEnvFarMountainColorTimelineName();
            var colortimelinesType = GetEnvFarMountainColorTimelineType();
            // The same pairing rule applies to the colour tables. Dictionary.Add would throw if a
            // colour type repeated a scalar type.
            for (int i = 0; i < colortimelinesName.Length; i++)
            {
                var timelineType = colortimelinesType[i];
                KFrameTimeLineColor oTimeLineColor = (KFrameTimeLineColor)this[timelineType];
                if (bClone)
                {
                    oTimeLineColor = (KFrameTimeLineColor)oTimeLineColor.Clone();
                }
                oTimeLineColor.Tag = timelineType;
                oTimeLineColor.Name = colortimelinesName[i];
                ret.Add(timelineType, oTimeLineColor);
            }

            // The cast relies on Init having stored a KTimeLineXYZ under this key.
            KTimeLineXYZ oTimeLineXYZ = (KTimeLineXYZ)this[EnumPropertyType.EPT_Action_EnvFarMountain_Up];
            if (bClone)
            {
                oTimeLineXYZ = (KTimeLineXYZ)oTimeLineXYZ.Clone();
            }
            oTimeLineXYZ.Tag = EnumPropertyType.EPT_Action_EnvFarMountain_Up;
            oTimeLineXYZ.Name = "整体旋转";
            ret.Add(EnumPropertyType.EPT_Action_EnvFarMountain_Up, oTimeLineXYZ);

            // The result holds 11 + 2 + 1 = 14 entries.
            return ret;
        }

        #endregion
    }
}
