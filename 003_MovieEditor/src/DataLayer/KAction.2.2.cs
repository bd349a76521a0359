/*
 * Defines several KAction subclasses for post-render effects (GodRay, HDR, resource effects), 2D
 * screen effects, callbacks, materials, face animation, keyframe tracks and camera binding. Each
 * Init runs base.Init first, then registers property values and timelines through AddKValue. Every
 * timeline gets its useful range from the action's StartFrame and EndFrame as they are at that
 * moment. GetTimeLines overrides read those stored timelines back and return clones tagged with
 * their property key and a display name. Some Init methods read starting values from the engine
 * through CommandHelper.GetActionProperty, so the action's ID must already be valid. The
 * material-texture handlers preview a texture on the engine object while a browser is open, then
 * restore it and commit the choice when the dialog closes.
 */
using Engine;
using KEngine;
using Microsoft.Win32;
using MovieEditor.Common;
using MovieEditor.Config;
using MovieEditor.MovieLibInterop;
using MovieEditor.Properties;
using MovieEditor.ResourceExplorer;
using MovieEditor.TimeLine;
using MovieEditorHD.UndoRedo;
using MovieEditorHD.UndoRedo.Command;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 全屏特效--体积雾
    /// </summary>
    public class KActionGodRay : KAction
    {
        /// <summary>
        /// Stores one scalar timeline for each of the five GodRay parameters, keyed by its property
        /// type; GetTimeLines later reads them back by these same keys.
        /// </summary>
        public override void Init()
        {
            // Runs first so the base action is set up, including StartFrame and EndFrame, before
            // they are copied into the timelines' ranges.
            base.Init();
            // 添加时间线
            KTimeLine kDensityTL = new KTimeLine();
            // The range is copied from the frame values at Init time; this code does not refresh
            // it if the action's frames change later.
            kDensityTL.UsefulRangeMin = this.StartFrame;
            kDensityTL.UsefulRangeMax = this.EndFrame;
            // GetTimeLines casts the value under this key to KTimeLineBase, so whatever is stored
            // here must stay a timeline.
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Density, kDensityTL);

            KTimeLine kWeightTL = new KTimeLine();
            kWeightTL.UsefulRangeMin = this.StartFrame;
            kWeightTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Weight, kWeightTL);

            KTimeLine kDecayTL = new KTimeLine();
            kDecayTL.UsefulRangeMin = this.StartFrame;
            kDecayTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Decay, kDecayTL);

            KTimeLine kExposureTL = new KTimeLine();
            kExposureTL.UsefulRangeMin = this.StartFrame;
            kExposureTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure, kExposureTL);

            KTimeLine kAngleTL = new KTimeLine();
            kAngleTL.UsefulRangeMin = this.StartFrame;
            kAngleTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Angle, kAngleTL);
        }

        /// <summary>
        /// Builds a new dictionary on every call, holding a labelled clone of each of the five
        /// stored timelines, so callers get the objects Clone returns rather than the stored
        /// instances.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            // Dictionary.Add throws on a repeated key; each key below differs, so five entries
            // come back.
            Dictionary<EnumPropertyType, KTimeLineBase> dictValues = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Relies on Init having stored a timeline under this key; if the value is missing or
            // not a KTimeLineBase, the 'as' cast yields null and the Clone call throws.
            KTimeLineBase densityTL = (this[EnumPropertyType.EPT_Action_PostRender_GodRay_Density] as KTimeLineBase).Clone() as KTimeLineBase;
            // Tag carries the property key on the clone itself, so a consumer holding only the
            // timeline can tell which GodRay parameter it belongs to.
            densityTL.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Density;
            densityTL.Name = "密度";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Density, densityTL);

            KTimeLineBase weightTL = (this[EnumPropertyType.EPT_Action_PostRender_GodRay_Weight] as KTimeLineBase).Clone() as KTimeLineBase;
            weightTL.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Weight;
            weightTL.Name = "权重";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Weight, weightTL);

            KTimeLineBase decayTL = (this[EnumPropertyType.EPT_Action_PostRender_GodRay_Decay] as KTimeLineBase).Clone() as KTimeLineBase;
            decayTL.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Decay;
            decayTL.Name = "衰减";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Decay, decayTL);

            KTimeLineBase exposureTL = (this[EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure] as KTimeLineBase).Clone() as KTimeLineBase;
            exposureTL.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure;
            exposureTL.Name = "曝光度";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure, exposureTL);

            KTimeLineBase angleTL = (this[EnumPropertyType.EPT_Action_PostRender_GodRay_Angle] as KTimeLineBase).Clone() as KTimeLineBase;
            angleTL.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Angle;
            angleTL.Name = "角度";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Angle, angleTL);

            // Entries come back in Density, Weight, Decay, Exposure, Angle order, but a Dictionary
            // does not promise to keep insertion order when enumerated.
            return dictValues;
        }
    }
    /// <summary>
    /// 全屏特效--光晕
    /// </summary>
    public class KActionHDR : KAction
    {
        /// <summary>
        /// Follows the same pattern as the GodRay action, with six scalar timelines for the HDR
        /// parameters instead of five.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // 添加时间线
            KTimeLine kBrightGateTL = new KTimeLine();
            kBrightGateTL.UsefulRangeMin = this.StartFrame;
            kBrightGateTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate, kBrightGateTL);

            KTimeLine kRectifyTL = new KTimeLine();
            kRectifyTL.UsefulRangeMin = this.StartFrame;
            kRectifyTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_Rectify, kRectifyTL);

            KTimeLine kGrayLevelTL = new KTimeLine();
            kGrayLevelTL.UsefulRangeMin = this.StartFrame;
            kGrayLevelTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel, kGrayLevelTL);

            KTimeLine kBloomScaleTL = new KTimeLine();
            kBloomScaleTL.UsefulRangeMin = this.StartFrame;
            kBloomScaleTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale, kBloomScaleTL);

            KTimeLine kStarScaleTL = new KTimeLine();
            kStarScaleTL.UsefulRangeMin = this.StartFrame;
            kStarScaleTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_StarScale, kStarScaleTL);

            KTimeLine kScaleTL = new KTimeLine();
            kScaleTL.UsefulRangeMin = this.StartFrame;
            kScaleTL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale, kScaleTL);
        }

        /// <summary>
        /// Returns six tagged, named clones, one for each HDR timeline stored by Init; the Name
        /// strings are the labels users see.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dictValues = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Throws if Init has not stored a timeline under this key, because the 'as' cast then
            // yields null before Clone is called.
            KTimeLineBase brightGateTL = (this[EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate] as KTimeLineBase).Clone() as KTimeLineBase;
            brightGateTL.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate;
            brightGateTL.Name = "亮度阈值";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate, brightGateTL);

            KTimeLineBase rectifyTL = (this[EnumPropertyType.EPT_Action_PostRender_HDR_Rectify] as KTimeLineBase).Clone() as KTimeLineBase;
            rectifyTL.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_Rectify;
            rectifyTL.Name = "校正参数";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_HDR_Rectify, rectifyTL);

            KTimeLineBase grayLevelTL = (this[EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel] as KTimeLineBase).Clone() as KTimeLineBase;
            grayLevelTL.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel;
            grayLevelTL.Name = "明暗等级";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel, grayLevelTL);

            KTimeLineBase bloomScaleTL = (this[EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale] as KTimeLineBase).Clone() as KTimeLineBase;
            bloomScaleTL.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale;
            bloomScaleTL.Name = "曝光范围";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale, bloomScaleTL);

            KTimeLineBase starScaleTL = (this[EnumPropertyType.EPT_Action_PostRender_HDR_StarScale] as KTimeLineBase).Clone() as KTimeLineBase;
            starScaleTL.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_StarScale;
            starScaleTL.Name = "星光范围";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_HDR_StarScale, starScaleTL);

            KTimeLineBase HDRScaleTL = (this[EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale] as KTimeLineBase).Clone() as KTimeLineBase;
            HDRScaleTL.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale;
            HDRScaleTL.Name = "整体缩放";
            dictValues.Add(EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale, HDRScaleTL);

            return dictValues;
        }
    }

    /// <summary>
    /// 全屏特效--资源列表中的特效
    /// </summary>
    public class KActionRCEffect : KAction
    {
        /// <summary>
        /// Stores plain values that identify which resource-list effect property this action
        /// drives, then one timeline for each value shape: scalar, XY, XYZ and XYZW. Only one shape
        /// is used at a time, picked in GetTimeLines from the TypeID value.
        /// </summary>
        public override void Init()
        {
            // The Index and TypeID values registered next start at -1 and the names start empty,
            // so before any lookup succeeds no timeline is chosen.
            base.Init();

            // 资源索引
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Index, -1);
            // 参数类型
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID, -1);
            // 特效名称
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, "");
            // 是否相和
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_EnableContinue, false);
            // 参数名称
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName, "");

            // 添加时间线
            KTimeLine kF32TL = new KTimeLine();
            // The scalar, XY, XYZ and XYZW timelines are all created even though GetTimeLines
            // returns at most one of them, so a change of property type can reuse the matching
            // stored timeline.
            kF32TL.UsefulRangeMin = this.StartFrame;
            kF32TL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_F32, kF32TL);

            KTimeLineXY kVector2TL = new KTimeLineXY();
            kVector2TL.UsefulRangeMin = this.StartFrame;
            kVector2TL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2, kVector2TL);

            KTimeLineXYZ kVector3TL = new KTimeLineXYZ();
            kVector3TL.UsefulRangeMin = this.StartFrame;
            kVector3TL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3, kVector3TL);

            KTimeLineXYZW kVector4TL = new KTimeLineXYZW();
            kVector4TL.UsefulRangeMin = this.StartFrame;
            kVector4TL.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4, kVector4TL);
        }

        /// <summary>
        /// Returns at most one timeline: the one whose shape matches the effect property's type. It
        /// comes back empty when the type is unknown.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dictValues = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Refreshes Index, TypeID and PropertyName from the resource list before they are read
            // below; when the name cannot be found, the values stored earlier are left as they
            // are.
            this.ResEffectValueTypeFromPropertyName();

            // Unboxes to int, which works because Init stored an int; storing any other type under
            // this key would make this cast throw.
            int nTypeID = (int)this[EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID];
            string strPropertyName = (string)this[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName];

            // Shifts the TypeID by the enum value of the scalar key; for example, TypeID 0 gives
            // EPT_Action_PostRender_RCEffect_F32 itself.
            EnumPropertyType eType = (EnumPropertyType)(nTypeID + (int)EnumPropertyType.EPT_Action_PostRender_RCEffect_F32);
            // Guards against IDs that map to none of the four timeline keys, such as the -1
            // default; in that case nothing is added and the dictionary comes back empty.
            if (eType == EnumPropertyType.EPT_Action_PostRender_RCEffect_F32 ||
                eType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2 ||
                eType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3 ||
                eType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4)
            {
                // Uses the effect's property name as the timeline label, so the timeline is shown
                // under the resource's own name rather than a fixed string.
                KTimeLineBase kTlF32 = (this[eType] as KTimeLineBase).Clone() as KTimeLineBase;
                kTlF32.Tag = eType;
                kTlF32.Name = strPropertyName;

                dictValues.Add(eType, kTlF32);
            }

            return dictValues;
        }

        /// <summary>
        /// Resolves the stored PropertyName against the resource list and writes back the found
        /// index, a TypeID from 0 to 3 (or -1 for an unrecognised type string) and the canonical
        /// property name. Returns -1 without touching any value when the name is not found,
        /// otherwise 1.
        /// </summary>
        private int ResEffectValueTypeFromPropertyName()
        {
            // Stays -1 when the type string matches none of the four names below; it is still
            // written back in that case, and GetTimeLines then returns nothing.
            int nTypeID = -1; // 0:F32, 1:VECTOR2, 2:VECTOR3, 3:VECTOR4

            string strPropertyName = (string)this[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName];
            // The full-name lookup is tried first; a negative result means not found.
            int nIndexInResList = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(strPropertyName);
            //编辑器不依赖于资源包了 因为会造成崩溃
            if (nIndexInResList < 0)
            {
                // Falls back to a lookup by the short property name when the full name gives no
                // match.
                nIndexInResList = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByPropertyName(strPropertyName);
            }
            // With both lookups failing, the stored Index, TypeID and PropertyName keep their
            // previous values.
            if (nIndexInResList < 0)
            {
                return -1;
            }

            string strPropertyType = GARLATIXAttributeOperator.Instance.GetRCEffectPropertyTypeByIndex(nIndexInResList);
            // The last argument makes the comparison ignore case, so "F32" and "f32" both give
            // TypeID 0.
            if (string.Compare(strPropertyType, "f32", true) == 0)
            {
                nTypeID = 0;
            }
            else if (string.Compare(strPropertyType, "dvector2f", true) == 0)
            {
                nTypeID = 1;
            }
            else if (string.Compare(strPropertyType, "dvector3f", true) == 0)
            {
                nTypeID = 2;
            }
            else if (string.Compare(strPropertyType, "dvector4f", true) == 0)
            {
                nTypeID = 3;
            }

            // Replaces the stored name with the one the resource list holds at this index, so a
            // name that matched only the short-name lookup is saved in the list's own form.
            strPropertyName = GARLATIXAttributeOperator.Instance.GetRCEffectPropertyNameByIndex(nIndexInResList);
            // All three values are written together, so Index, TypeID and PropertyName always come
            // from the same list entry.
            this[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index] = nIndexInResList;
            this[EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID] = nTypeID;
            this[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName] = strPropertyName;

            return 1;
        }
    }

    /// <summary>
    /// 2D造型
    /// </summary>
    public class KActionScreenSFX : KActionTrack
    {
        public KActionScreenSFX() { }

        /// <summary>
        /// Registers the resource name, a static position of 0,0, scales of 1 and a play speed of
        /// 1, plus one scalar timeline for each of these six numeric values.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // 特效
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName, "");
            // These are float literals, so any code that unboxes these values must cast to float;
            // an unboxing cast to double or int would throw.
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_X, 0.0f);
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_Y, 0.0f);
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X, 1.0f);
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y, 1.0f);
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z, 1.0f);
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED, 1.0f);

            // The timelines sit alongside the static values above under separate keys; this code
            // does not link a static value to its timeline.
            KTimeLine kXTimeLine = new KTimeLine();
            kXTimeLine.UsefulRangeMin = this.StartFrame;
            kXTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine, kXTimeLine);

            KTimeLine kYTimeLine = new KTimeLine();
            kYTimeLine.UsefulRangeMin = this.StartFrame;
            kYTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine, kYTimeLine);

            KTimeLine kScaleXTimeLine = new KTimeLine();
            kScaleXTimeLine.UsefulRangeMin = this.StartFrame;
            kScaleXTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine, kScaleXTimeLine);

            KTimeLine kScaleYTimeLine = new KTimeLine();
            kScaleYTimeLine.UsefulRangeMin = this.StartFrame;
            kScaleYTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine, kScaleYTimeLine);

            KTimeLine kScaleZTimeLine = new KTimeLine();
            kScaleZTimeLine.UsefulRangeMin = this.StartFrame;
            kScaleZTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine, kScaleZTimeLine);

            KTimeLine kPlaySpeedTimeLine = new KTimeLine();
            kPlaySpeedTimeLine.UsefulRangeMin = this.StartFrame;
            kPlaySpeedTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine, kPlaySpeedTimeLine);
        }

        /// <summary>
        /// Returns named clones of the six ScreenSFX timelines for display; the static values are
        /// not included.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dictValues = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Requires Init to have stored a timeline under this key, otherwise the null result of
            // the cast makes Clone throw.
            KTimeLineBase kXTimeLine = (this[EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            kXTimeLine.Tag = EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine;
            kXTimeLine.Name = "中心X坐标";
            dictValues.Add(EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine, kXTimeLine);

            KTimeLineBase kYTimeLine = (this[EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            kYTimeLine.Tag = EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine;
            kYTimeLine.Name = "中心Y坐标";
            dictValues.Add(EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine, kYTimeLine);

            KTimeLineBase kScaleXTimeLine = (this[EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            kScaleXTimeLine.Tag = EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine;
            kScaleXTimeLine.Name = "X轴缩放";
            dictValues.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine, kScaleXTimeLine);

            KTimeLineBase kScaleYTimeLine = (this[EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            kScaleYTimeLine.Tag = EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine;
            kScaleYTimeLine.Name = "Y轴缩放";
            dictValues.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine, kScaleYTimeLine);

            KTimeLineBase kScaleZTimeLine = (this[EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            kScaleZTimeLine.Tag = EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine;
            kScaleZTimeLine.Name = "Z轴缩放";
            dictValues.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine, kScaleZTimeLine);

            KTimeLineBase kPlaySpeedTimeLine = (this[EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            kPlaySpeedTimeLine.Tag = EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine;
            kPlaySpeedTimeLine.Name = "播放速度";
            dictValues.Add(EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine, kPlaySpeedTimeLine);

            return dictValues;
        }
    }



    /// <summary>
    /// 回调时间段
    /// </summary>
    public class KActionCallBack : KAction
    {
        public KActionCallBack(){}

        /// <summary>
        /// Adds nothing beyond the base setup, so GetTimeLines here depends entirely on KAction.
        /// </summary>
        public override void Init()
        { 
            base.Init();
        }
    }

    /// <summary>
    /// 材质
    /// </summary>
    public class KActionMaterial : KAction
    {
        public KActionMaterial() { }

        /// <summary>
        /// Stores a subset id of -1 and a single material timeline that covers the action's frame
        /// range.
        /// </summary>
        public override void Init()
        {
            base.Init();
            
            // KActionMaterialTexture below starts its subset id at 0 instead, so the two classes
            // do not share a default.
            int nSubsetId = -1;
            this.AddKValue(EnumPropertyType.EPT_Action_Material_SubsetId, nSubsetId);

            // 时间线
            KTimeLineMaterial kActionTimeLine = new KTimeLineMaterial();
            kActionTimeLine.UsefulRangeMin = StartFrame;
            kActionTimeLine.UsefulRangeMax = EndFrame;
            // Unlike the other classes, the material timeline is stored as a KTimeLineMaterial,
            // and GetTimeLines casts it back to that type.
            AddKValue(EnumPropertyType.EPT_Action_Material_TimeLine, kActionTimeLine);
        }

        /// <summary>
        /// Returns one clone of the material timeline, labelled with a prefix added to its current
        /// name.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dictValues = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // The cast is to KTimeLineMaterial, so a plain KTimeLineBase stored under this key
            // would give null and Clone would throw.
            KTimeLineMaterial kActionTimeLine = (this[EnumPropertyType.EPT_Action_Material_TimeLine] as KTimeLineMaterial).Clone() as KTimeLineMaterial;
            kActionTimeLine.Tag = EnumPropertyType.EPT_Action_Material_TimeLine;
            // Prefixes the clone's existing name; the stored timeline keeps its name unchanged.
            // For example, a name of "Diffuse" becomes "Material:Diffuse".
            kActionTimeLine.Name = "Material:" + kActionTimeLine.Name;
            dictValues.Add(EnumPropertyType.EPT_Action_Material_TimeLine, kActionTimeLine);

            return dictValues;
        }
    }

    /// <summary>
    /// Holds one texture parameter for a material slot. The two static handlers are meant to be
    /// attached to a texture browser whose Tag is the action: one previews a selection, the other
    /// restores or commits it when the browser closes.
    /// </summary>
    public class KActionMaterialTexture : KAction
    {
        public KActionMaterialTexture() { }

        /// <summary>
        /// Previews a newly selected texture by setting the engine object's material parameter
        /// directly; the action's stored Texture value is not changed here.
        /// </summary>
        public static void AfterTextureChangeEvent(object sender, ResourceSelectChangeEventArgs e)
        {
            // The early return happens when either Tag or NewValue is null, so the code below
            // only runs with both present.
            if (null == e.Tag || null == e.NewValue)
                return;
            // NewValue is expected to be a ResourcePack.KResourceInfo; any other type makes the
            // cast yield null, and reading Path further down then throws.
            ResourcePack.KResourceInfo selTexture = e.NewValue as ResourcePack.KResourceInfo;

            // The event's Tag must be the KAction whose material is being edited; its IndexOfDef
            // and SubsetId pick the parameter and the subset to change.
            KAction material = e.Tag as KAction;
            int indexOfDef = (int)material[EnumPropertyType.EPT_Action_Material_IndexOfDef];
            int nSubsetId = (int)material[EnumPropertyType.EPT_Action_Material_SubsetId];

            // The path of the selected resource becomes the parameter value for slot indexOfDef.
            MTL_PARAM trueMaterialParam = new MTL_PARAM((uint)indexOfDef, 5u, selTexture.Path);

            // Looks up the scene element that owns this action by ObjectID, because the engine
            // call needs the element's movie object ID.
            KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(material.ObjectID);
            CommandHelper.SetMaterailParamValue(element.MovieObject.ID, (uint)nSubsetId, trueMaterialParam);
        }

        /// <summary>
        /// Runs as the browser closes. It first restores the texture stored on the action, undoing
        /// any previews, and only on OK saves the new path, both locally and through CommandHelper.
        /// </summary>
        public static void CloseTextureDialog(object sender, FormClosingEventArgs e)
        {
            // Assumes the sender is a TextureBrowser; if it is not, browser is null and reading
            // Tag throws.
            TextureBrowser browser = sender as TextureBrowser;
            if (null == browser.Tag)
                return;

            KAction material = browser.Tag as KAction;
            int indexOfDef = (int)material[EnumPropertyType.EPT_Action_Material_IndexOfDef];
            //恢复动画的值
            int nSubsetId = (int)material[EnumPropertyType.EPT_Action_Material_SubsetId];
            // Uses the value saved in the action, not the last previewed selection, so cancelling
            // leaves the object as it was before the browser opened.
            string recoverString = material[EnumPropertyType.EPT_Action_Material_Texture] as string;
            MTL_PARAM trueMaterialParam = new MTL_PARAM((uint)indexOfDef, 5u, recoverString);

            KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(material.ObjectID);

            // This restore runs before the OK check, so on OK the engine parameter is first reset
            // to the old texture and the new path is then passed through SetActionProperty.
            CommandHelper.SetMaterailParamValue(element.MovieObject.ID, (uint)nSubsetId, trueMaterialParam);


            // Only an OK result commits; any other DialogResult keeps the restored texture.
            if (DialogResult.OK == browser.DialogResult)
            {         
                // Updates the local copy first so the next CloseTextureDialog restores the
                // committed path; the following call passes the same path through
                // CommandHelper.SetActionProperty.
                material[EnumPropertyType.EPT_Action_Material_Texture] = browser.SelectResourceInfo.Path;
                CommandHelper.SetActionProperty(material.ID, EnumPropertyType.EPT_Action_Material_Texture, 0, browser.SelectResourceInfo.Path);
            }
        }

        /// <summary>
        /// Stores fixed defaults for the subset and the definition index, then reads the current
        /// texture and stop flag from the engine using this.ID.
        /// </summary>
        public override void Init()
        {
            base.Init();

            int subsetId = 0; // 0代表整个element，大于等于1代表某个单独的model
            AddKValue(EnumPropertyType.EPT_Action_Material_SubsetId, subsetId);

            int indexOfDef = 0; // 如果它未大于或等于零，则忽略它 
            AddKValue(EnumPropertyType.EPT_Action_Material_IndexOfDef, indexOfDef);

     
            // A null result casts to string as null; the stored value is what CloseTextureDialog
            // restores later.
            string Texture = (string)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Material_Texture, 0); 
            AddKValue(EnumPropertyType.EPT_Action_Material_Texture, Texture);

            // Unboxing to bool throws if the engine returns null or a value of another type for
            // this property.
            bool IsStopWhenActionFinish = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, IsStopWhenActionFinish);
        }
    }
    /// <summary>
    /// 表情动画
    /// </summary>
    public class KActionNewFaceAnimation : KAction
    {
        public KActionNewFaceAnimation() { }

        /// <summary>
        /// Starts most animation values from the engine's current state for this action ID, while
        /// the play mode and tween time come from the editor configuration.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // 动画资源名称（如果是此资源，则用此资源，否则对动作赋空值）
            string animationname = (string)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_AniResource, 0); 
            // The (string) cast accepts null, but the float, int and bool casts on the next reads
            // throw if the engine returns null or a different boxed type.
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniResource, animationname);

            // 动画长度
            float nValue = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_AniLength, 0);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, nValue);

            // 播放速率
            float fSpeed = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed, 0); //播放速度
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, fSpeed);

            // 起点
            int nStartPos = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StartPos, 0); //开始时间
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, nStartPos);

            // 循环类型
            int nCircleType = (int)EditorConfig.Instance.AniPlayMode; // 播放正反序列
            // The configured play mode is written to the engine before it is stored locally, so
            // the engine and the editor start with the same value.
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0, nCircleType);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, nCircleType);

            // 动画平滑时间
            int nTweenTime = EditorConfig.Instance.TweenTime; // ms
            // The tween time is stored only locally in milliseconds; this code does not send it to
            // the engine.
            AddKValue(EnumPropertyType.EPT_Action_Animation_TweenTime, nTweenTime);

            //播放完是否暂停标记（放到命令队列中处理）
            bool IsStopWhenActionFinish = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, IsStopWhenActionFinish);
        }
    }
    /// <summary>
    /// 关键帧
    /// </summary>
    public class KActionKeyTrack : KAction
    {
        public KActionKeyTrack() { }
        /// <summary>
        /// Reads the auto-ground flag from the engine and adds three XYZ timelines for translation,
        /// rotation and scaling across the action's frame range.
        /// </summary>
        public override void Init()
        {
            base.Init();

            //自动贴地
            // 尽量在命令队列中处理（这是一个开关变量，影响命令队列的计算结果）
            bool bIsAutoDropGround = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Track_IsAutoDropGround, 0);
            // Stored as a bool, so readers must unbox it as bool.
            AddKValue(EnumPropertyType.EPT_Action_Track_IsAutoDropGround, bIsAutoDropGround);

            // Each XYZ timeline holds three components together, so position, rotation and scale
            // each need one key rather than three.
            KTimeLineXYZ kTranTimeLine = new KTimeLineXYZ();
            kTranTimeLine.UsefulRangeMin = this.StartFrame;
            kTranTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Track_TransTimeLine, kTranTimeLine);

            KTimeLineXYZ kRotationTimeLine = new KTimeLineXYZ();
            kRotationTimeLine.UsefulRangeMin = this.StartFrame;
            kRotationTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Track_RotationTimeLine, kRotationTimeLine);

            KTimeLineXYZ kScalingTimeLine = new KTimeLineXYZ();
            kScalingTimeLine.UsefulRangeMin = this.StartFrame;
            kScalingTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Track_ScalingTimeLine, kScalingTimeLine);
        }

        /// <summary>
        /// Returns named clones of the position, rotation and scale timelines; subclasses such as
        /// KActionCameraBind inherit this unchanged.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dictValues = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase kTranTimeLine = (this[EnumPropertyType.EPT_Action_Track_TransTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            kTranTimeLine.Tag = EnumPropertyType.EPT_Action_Track_TransTimeLine;
            kTranTimeLine.Name = "位置";
            dictValues.Add(EnumPropertyType.EPT_Action_Track_TransTimeLine, kTranTimeLine);

            KTimeLineBase kRotationTimeLine = (this[EnumPropertyType.EPT_Action_Track_RotationTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            kRotationTimeLine.Tag = EnumPropertyType.EPT_Action_Track_RotationTimeLine;
            kRotationTimeLine.Name = "旋转";
            dictValues.Add(EnumPropertyType.EPT_Action_Track_RotationTimeLine, kRotationTimeLine);

            KTimeLineBase KScalingTimeLine = (this[EnumPropertyType.EPT_Action_Track_ScalingTimeLine] as KTimeLineBase).Clone() as KTimeLineBase;
            KScalingTimeLine.Tag = EnumPropertyType.EPT_Action_Track_ScalingTimeLine;
            KScalingTimeLine.Name = "缩放";
            dictValues.Add(EnumPropertyType.EPT_Action_Track_ScalingTimeLine, KScalingTimeLine);
            return dictValues;
        }

    }

    /// <summary>
    /// 摄影机绑定
    /// </summary>
    public class KActionCameraBind : KActionKeyTrack
    {
        public KActionCameraBind() { }

        /// <summary>
        /// uint.MaxValue marks that no element is being edited; IsCanFrameKey tests for this value.
        /// </summary>
        private uint m_nEditElementID = uint.MaxValue;
        public uint EditElementID
        {
            get { return m_nEditElementID; }
            set { m_nEditElementID = value; }
        }
        /// <summary>
        /// Adds bind values on top of the three inherited track timelines; the socket name and
        /// source element start empty or at -1, and the bind type, roll flag and camera type come
        /// from the engine.
        /// </summary>
        public override void Init()
        {
            // Must run first, because it also performs the KeyTrack setup that adds the
            // translation, rotation and scaling timelines.
            base.Init();

            //模型槽名字
            string socketName = "";
            AddKValue(EnumPropertyType.EPT_Action_Bind_SocketName, socketName);

            int nSourceElement = -1;
            AddKValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, nSourceElement);

            //绑定类型
            // 这是优先在引擎里面实现的属性（由于其影响到引擎的计算），请尽量在引擎里实现，不要在编辑器里实现
            int nBindType = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Bind_Type, 0);
            // Taken from the engine so the editor shows the engine's current bind type.
            AddKValue(EnumPropertyType.EPT_Action_Bind_Type, nBindType);

            // The edit flag always starts false, so a new action never begins in transform-edit
            // mode.
            bool bEdit = false;
            AddKValue(EnumPropertyType.EPT_Action_Bind_EditTrans, bEdit);

            //是否支持横滚
            bool bEnableRoll = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Bind_EnableRoll, 0);
            AddKValue(EnumPropertyType.EPT_Action_Bind_EnableRoll, bEnableRoll);

            //摄影机类型
            int nCameraType = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Bind_CameraType, 0); 
            AddKValue(EnumPropertyType.EPT_Action_Bind_CameraType, nCameraType);
        }

        /// <summary>
        /// Reacts only to EditTrans changes; changes to any other property are ignored here.
        /// </summary>
        public override void AfterValueChange(EnumPropertyType eType)
        {
            if (eType == EnumPropertyType.EPT_Action_Bind_EditTrans)
            {
                bool bEdit = (bool)this[EnumPropertyType.EPT_Action_Bind_EditTrans];
                // Only switching the flag on notifies the views; switching it off sends nothing
                // from this method.
                if (bEdit)
                {
                    // Broadcasts EditBindTrans to every view, passing this action as both the
                    // sender and the event data.
                    PlotDataManager.Instance.UpdateAllView(this, ViewEventId.EditBindTrans, this, null);
                }
            }
        }

        /// <summary>
        /// Key frames are allowed only once EditElementID has been set to something other than the
        /// uint.MaxValue marker; for example, the default marker returns false and an ID of 7
        /// returns true.
        /// </summary>
        public override bool IsCanFrameKey()
        {
            if (m_nEditElementID == uint.MaxValue)
            {
                return false;
            }
            return true;
        }
    }
}
