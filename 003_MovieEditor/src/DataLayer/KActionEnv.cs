/*
 * Defines five environment actions (fog, sky box, lens flare, global lighting and wind), each of
 * which registers a fixed set of keyed animation curves when it is initialised and later hands out
 * labelled copies of them. Init must run before GetTimeLines. GetTimeLines reads each curve back
 * through the indexer with the key Init stored it under and casts it with "as"; if a key is
 * missing or its type does not match, the cast yields null and the following Clone call throws
 * NullReferenceException. Every curve's usable frame range is taken from StartFrame and EndFrame
 * at the moment Init runs. Wind also stores four boolean switches fetched through CommandHelper,
 * keyed by the action's ID.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;

using MovieEditor.DataLayer;
using MovieEditor.DataLayer.Base;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 雾效果
    /// </summary>
    public class KActionEnvFog : KActionEnvBase
    {
        /// <summary>
        /// Empty constructor: all curve setup is deferred to Init, so a freshly constructed
        /// instance holds none of the fog keys yet.
        /// </summary>
        public KActionEnvFog()
        {
        }

        /// <summary>
        /// Registers three curves (colour, fog start and fog end) under their property keys;
        /// GetTimeLines depends on these exact keys and curve types.
        /// </summary>
        public override void Init()
        {
            // Base setup runs first; the ranges below read StartFrame and EndFrame, so they take
            // whatever values those hold after base initialisation.
            base.Init();

            // Colour curves use KFrameTimeLineColor rather than KTimeLine, and GetTimeLines casts
            // back to that same type, so the two must be kept in step.
            KFrameTimeLineColor colorTimeLine = new KFrameTimeLineColor();
            colorTimeLine.UsefulRangeMin = this.StartFrame;
            colorTimeLine.UsefulRangeMax = this.EndFrame;
            // Registering a key with AddKValue is what makes it reachable through this[...];
            // removing a registration here breaks the matching lookup in GetTimeLines.
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFog_Color, colorTimeLine);

            // Start and end distances are plain KTimeLine curves sharing the action's frame span;
            // for an action spanning frames 10 to 50, both get UsefulRangeMin 10 and
            // UsefulRangeMax 50.
            KTimeLine startTimeLine = new KTimeLine();
            startTimeLine.UsefulRangeMin = this.StartFrame;
            startTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFog_StartValue, startTimeLine);

            KTimeLine endTimeLine = new KTimeLine();
            endTimeLine.UsefulRangeMin = this.StartFrame;
            endTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFog_EndValue, endTimeLine);
        }

        /// <summary>
        /// 获得环境相关的曲线对象
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            // A new dictionary is built on every call, so the result holds only what this call
            // adds and Add cannot hit a duplicate key.
            Dictionary<EnumPropertyType, KTimeLineBase> timeLineList = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // The stored curve is fetched by key, cast back to its concrete type and cloned; Tag
            // and Name are then set on the object Clone returns.
            KFrameTimeLineColor fogColorTimeLine = (this[EnumPropertyType.EPT_Action_EnvFog_Color] as KFrameTimeLineColor).Clone() as KFrameTimeLineColor;
            // Tag carries the property key on the returned curve itself, so a consumer can tell
            // which property a curve belongs to without the dictionary key.
            fogColorTimeLine.Tag = EnumPropertyType.EPT_Action_EnvFog_Color;
            fogColorTimeLine.Name = "颜色";
            // The dictionary key and the curve's Tag are set to the same enum value.
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvFog_Color, fogColorTimeLine);

            KTimeLine fogStartTimeLine = (this[EnumPropertyType.EPT_Action_EnvFog_StartValue] as KTimeLine).Clone() as KTimeLine;
            fogStartTimeLine.Tag = EnumPropertyType.EPT_Action_EnvFog_StartValue;
            fogStartTimeLine.Name = "雾开始";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvFog_StartValue, fogStartTimeLine);

            KTimeLine fogEndTimeLine = (this[EnumPropertyType.EPT_Action_EnvFog_EndValue] as KTimeLine).Clone() as KTimeLine;
            fogEndTimeLine.Tag = EnumPropertyType.EPT_Action_EnvFog_EndValue;
            fogEndTimeLine.Name = "雾结束";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvFog_EndValue, fogEndTimeLine);

            // The result always holds exactly three entries, provided Init has registered all
            // three keys.
            return timeLineList;
        }
    }

    /// <summary>
    /// 天空盒效果
    /// </summary>
    public class KActionEnvSkyBox : KActionEnvBase
    {
        /// <summary>
        /// Empty constructor: the seven sky-box curves exist only after Init.
        /// </summary>
        public KActionEnvSkyBox()
        {
        }

        /// <summary>
        /// Registers seven curves: two colours (top and middle) and five percentages covering the
        /// top, middle and bottom bands and the two blends between neighbouring bands.
        /// </summary>
        public override void Init()
        {
            // Base setup runs before the frame range is read for the curves below.
            base.Init();

            // The top and middle colours are KFrameTimeLineColor curves; the bottom band has a
            // percentage curve here but no colour curve.
            KFrameTimeLineColor topColorTimeLine = new KFrameTimeLineColor();
            topColorTimeLine.UsefulRangeMin = this.StartFrame;
            topColorTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_TopColor, topColorTimeLine);

            KFrameTimeLineColor middleColorTimeLine = new KFrameTimeLineColor();
            middleColorTimeLine.UsefulRangeMin = this.StartFrame;
            middleColorTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_MidColor, middleColorTimeLine);

            // Each percentage curve is a separate KTimeLine spanning StartFrame to EndFrame; Init
            // places no bound on the values or their sum.
            KTimeLine topPercentTimeLine = new KTimeLine();
            topPercentTimeLine.UsefulRangeMin = this.StartFrame;
            topPercentTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent, topPercentTimeLine);

            KTimeLine midPercentTimeLine = new KTimeLine();
            midPercentTimeLine.UsefulRangeMin = this.StartFrame;
            midPercentTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent, midPercentTimeLine);

            KTimeLine topMidBlendPercentTimeLine = new KTimeLine();
            topMidBlendPercentTimeLine.UsefulRangeMin = this.StartFrame;
            topMidBlendPercentTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent, topMidBlendPercentTimeLine);

            // The blend between the middle and bottom bands is registered under the
            // MidBotmBlendPercent key, which GetTimeLines looks up under the same name.
            KTimeLine middleBottomColorBlendPercentTimeLine = new KTimeLine();
            middleBottomColorBlendPercentTimeLine.UsefulRangeMin = this.StartFrame;
            middleBottomColorBlendPercentTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent, middleBottomColorBlendPercentTimeLine);

            KTimeLine botmPercentTimeLine = new KTimeLine();
            botmPercentTimeLine.UsefulRangeMin = this.StartFrame;
            botmPercentTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent, botmPercentTimeLine);
        }

        /// <summary>
        /// 获得环境相关的曲线对象
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            // The result holds seven entries, matching every key registered in Init.
            Dictionary<EnumPropertyType, KTimeLineBase> timeLineList = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Each lookup casts to the type Init used for that key; asking for KTimeLine on a
            // colour key would give null and fail at Clone.
            KFrameTimeLineColor topColorTimeLine = (this[EnumPropertyType.EPT_Action_EnvSkyBox_TopColor] as KFrameTimeLineColor).Clone() as KFrameTimeLineColor;
            topColorTimeLine.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_TopColor;
            topColorTimeLine.Name = "天顶颜色";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvSkyBox_TopColor, topColorTimeLine);

            KFrameTimeLineColor midColorTimeLine = (this[EnumPropertyType.EPT_Action_EnvSkyBox_MidColor] as KFrameTimeLineColor).Clone() as KFrameTimeLineColor;
            midColorTimeLine.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_MidColor;
            midColorTimeLine.Name = "中天颜色";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvSkyBox_MidColor, midColorTimeLine);

            KTimeLine topPercentTimeLine = (this[EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent] as KTimeLine).Clone() as KTimeLine;
            topPercentTimeLine.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent;
            topPercentTimeLine.Name = "天顶颜色百分比";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent, topPercentTimeLine);

            // Entries are added in top, blend, middle, blend, bottom order, unlike the order used
            // in Init; Dictionary itself does not promise that enumeration follows insertion
            // order.
            KTimeLine topMidBlendPercentTimeLine = (this[EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent] as KTimeLine).Clone() as KTimeLine;
            topMidBlendPercentTimeLine.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent;
            topMidBlendPercentTimeLine.Name = "天顶与中天过渡";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent, topMidBlendPercentTimeLine);

            // The middle-band percentage is looked up under the MidPercent key set in Init.
            KTimeLine midPercentTimeLine = (this[EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent] as KTimeLine).Clone() as KTimeLine;
            midPercentTimeLine.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent;
            midPercentTimeLine.Name = "中天百分比";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent, midPercentTimeLine);

            KTimeLine middleBottomColorBlendPercentTimeLine = (this[EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent] as KTimeLine).Clone() as KTimeLine;
            middleBottomColorBlendPercentTimeLine.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent;
            middleBottomColorBlendPercentTimeLine.Name = "中天与天底过渡";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent, middleBottomColorBlendPercentTimeLine);

            KTimeLine botmPercentTimeLine = (this[EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent] as KTimeLine).Clone() as KTimeLine;
            botmPercentTimeLine.Tag = EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent;
            botmPercentTimeLine.Name = "天底百分比";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent, botmPercentTimeLine);

            // Every returned curve is a Clone result carrying its key in Tag and a display label
            // in Name.
            return timeLineList;
        }

    }

    /// <summary>
    /// 镜头光晕
    /// </summary>
    public class KActionEnvLeanFlare : KActionEnvBase
    {
        /// <summary>
        /// Empty constructor: the visibility curve is created only in Init.
        /// </summary>
        public KActionEnvLeanFlare()
        {
        }

        /// <summary>
        /// Registers a single KTimeLine for visibility across the action's frame span.
        /// </summary>
        public override void Init()
        {
            // Base setup runs first so StartFrame and EndFrame are ready before the range is set.
            base.Init();

            KTimeLine visibilityTimeLine = new KTimeLine();
            visibilityTimeLine.UsefulRangeMin = this.StartFrame;
            visibilityTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLensFlare_Visibility, visibilityTimeLine);
        }

        /// <summary>
        /// 获得环境相关的曲线对象
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> timeLineList = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Same lookup-and-clone step as the other actions; the result holds one entry.
            KTimeLine visibilityTimeLine = (this[EnumPropertyType.EPT_Action_EnvLensFlare_Visibility] as KTimeLine).Clone() as KTimeLine;
            visibilityTimeLine.Tag = EnumPropertyType.EPT_Action_EnvLensFlare_Visibility;
            // The label marks the curve as a percentage value; nothing here clamps its range.
            visibilityTimeLine.Name = "透明 %";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvLensFlare_Visibility, visibilityTimeLine);

            return timeLineList;
        }
    }

    /// <summary>
    /// 全局光照
    /// </summary>
    public class KActionEnvGlobalLighting : KAction
    {
        /// <summary>
        /// Empty constructor. This class derives from KAction directly rather than KActionEnvBase,
        /// yet still overrides GetTimeLines.
        /// </summary>
        public KActionEnvGlobalLighting()
        {

        }

        /// <summary>
        /// Registers five curves: a three-component direction, a diffuse colour, and three scalar
        /// curves for diffuse intensity, environment-map intensity and environment-map saturation.
        /// </summary>
        public override void Init()
        {
            // Base setup runs before the frame range is copied into each curve.
            base.Init();

            // Direction uses KTimeLineXYZ, a three-axis curve, and GetTimeLines casts back to
            // KTimeLineXYZ to match.
            KTimeLineXYZ lightDirectionTimeLine = new KTimeLineXYZ();
            lightDirectionTimeLine.UsefulRangeMin = this.StartFrame;
            lightDirectionTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine, lightDirectionTimeLine);

            // The diffuse colour is a KFrameTimeLineColor curve, the same curve type the fog and
            // sky-box colours use.
            KFrameTimeLineColor diffuseColorTimeLine = new KFrameTimeLineColor();
            diffuseColorTimeLine.UsefulRangeMin = this.StartFrame;
            diffuseColorTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine, diffuseColorTimeLine);

            // The intensity and environment-map curves are plain KTimeLine instances sharing the
            // same frame span.
            KTimeLine diffuseIntensityTimeLine = new KTimeLine();
            diffuseIntensityTimeLine.UsefulRangeMin = this.StartFrame;
            diffuseIntensityTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseIntensityTimeLine, diffuseIntensityTimeLine);

            KTimeLine envMapIntensityTimeLine = new KTimeLine();
            envMapIntensityTimeLine.UsefulRangeMin = this.StartFrame;
            envMapIntensityTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine, envMapIntensityTimeLine);

            KTimeLine envMapSaturationTimeLine = new KTimeLine();
            envMapSaturationTimeLine.UsefulRangeMin = this.StartFrame;
            envMapSaturationTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapSaturationTimeLine, envMapSaturationTimeLine);
        }

        /// <summary>
        /// 获得环境相关的曲线对象
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> timeLineList = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // The direction curve is cloned as KTimeLineXYZ; a type mismatch with Init would yield
            // null here.
            KTimeLineXYZ directionTimeLine = (this[EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine] as KTimeLineXYZ).Clone() as KTimeLineXYZ;
            directionTimeLine.Tag = EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine;
            directionTimeLine.Name = "光照方向";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine, directionTimeLine);

            KFrameTimeLineColor diffuseColorTimeLine = (this[EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine] as KFrameTimeLineColor).Clone() as KFrameTimeLineColor;
            diffuseColorTimeLine.Tag = EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine;
            diffuseColorTimeLine.Name = "漫反射";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine, diffuseColorTimeLine);

            // The three scalar curves follow the same fetch, cast, clone, tag and label sequence.
            KTimeLine diffuseIntensityTimeLine = (this[EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseIntensityTimeLine] as KTimeLine).Clone() as KTimeLine;
            diffuseIntensityTimeLine.Tag = EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseIntensityTimeLine;
            diffuseIntensityTimeLine.Name = "漫反射强度";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseIntensityTimeLine, diffuseIntensityTimeLine);

            KTimeLine envMapIntensityTimeLine = (this[EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine] as KTimeLine).Clone() as KTimeLine;
            envMapIntensityTimeLine.Tag = EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine;
            envMapIntensityTimeLine.Name = "环境贴图强度";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine, envMapIntensityTimeLine);

            KTimeLine envMapSaturationTimeLine = (this[EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapSaturationTimeLine] as KTimeLine).Clone() as KTimeLine;
            envMapSaturationTimeLine.Tag = EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapSaturationTimeLine;
            envMapSaturationTimeLine.Name = "环境贴图饱和度";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapSaturationTimeLine, envMapSaturationTimeLine);

            // The result holds five entries.
            return timeLineList;
        }
    }

    /// <summary>
    /// 风
    /// </summary>
    public class KActionEnvWind : KAction
    {
        /// <summary>
        /// Empty constructor: the switches and curves are loaded in Init.
        /// </summary>
        public KActionEnvWind()
        {

        }

        /// <summary>
        /// Besides its two curves, this action stores four boolean switches whose values come from
        /// CommandHelper rather than being created empty.
        /// </summary>
        public override void Init()
        {
            // Base setup must come first, since the property queries below read this.ID.
            base.Init();

            //需要调用WIND命令查询相关属性
            bool enable = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvWind_Enable, 0);
            // The value returned by GetActionProperty is unboxed with a (bool) cast, which throws
            // if the result is null or not a boxed bool; it is stored as a plain value, not a
            // curve.
            this.AddKValue(EnumPropertyType.EPT_Action_EnvWind_Enable, enable);

            // The keep-state, random-wind and gusting switches are each queried the same way, with
            // the same ID and the same final argument.
            bool keepState = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvWind_KeepState, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_EnvWind_KeepState, keepState);

            bool enableRandomWind = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvWind_EnableRandomWind, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_EnvWind_EnableRandomWind, enableRandomWind);

            bool enableGusting = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvWind_EnableGusting, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_EnvWind_EnableGusting, enableGusting);

            // Wind direction is a KTimeLineXYZ spanning the action's frames, like the global light
            // direction.
            KTimeLineXYZ windDirectionTimeLine = new KTimeLineXYZ();
            windDirectionTimeLine.UsefulRangeMin = this.StartFrame;
            windDirectionTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine, windDirectionTimeLine);

            // Wind strength is a single scalar KTimeLine over the same span.
            KTimeLine intensityTimeLine = new KTimeLine();
            intensityTimeLine.UsefulRangeMin = this.StartFrame;
            intensityTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine, intensityTimeLine);
        }

        /// <summary>
        /// 获得环境相关的曲线对象
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            // Only the two curves are returned; the four boolean switches stored in Init are not
            // part of this dictionary.
            Dictionary<EnumPropertyType, KTimeLineBase> timeLineList = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // The direction curve is cast back to KTimeLineXYZ before cloning, matching its type
            // in Init.
            KTimeLineXYZ windDirectionTimeLine = (this[EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine] as KTimeLineXYZ).Clone() as KTimeLineXYZ;
            windDirectionTimeLine.Tag = EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine;
            windDirectionTimeLine.Name = "风向";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine, windDirectionTimeLine);

            KTimeLine intensityTimeLine = (this[EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine] as KTimeLine).Clone() as KTimeLine;
            intensityTimeLine.Tag = EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine;
            intensityTimeLine.Name = "风力";
            timeLineList.Add(EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine, intensityTimeLine);

            // The result holds exactly two entries.
            return timeLineList;
        }
    }
}
