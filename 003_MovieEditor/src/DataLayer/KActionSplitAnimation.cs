/*
 * Builds the editor-side data for several movie actions: a split animation clip, a point light, a
 * directional light, an environment-scene directional light and an environment-scene actor light.
 * Each class overrides Init, which runs base.Init first and then records its property values with
 * AddKValue. Some values are read from the action through CommandHelper.GetActionProperty, some
 * are taken from EditorConfig and written back to the action with SetActionProperty, and the light
 * classes create empty timelines bounded by the action's StartFrame and EndFrame. The light
 * classes also override GetTimeLines, which looks those timelines up by property key and returns
 * them tagged and named for display, so Init must run before GetTimeLines is called.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 分段动画片断
    /// </summary>
    public class KActionSplitAnimation : KAction
    {
        public KActionSplitAnimation() : base()
        {
        }

        /// <summary>
        /// Fills the clip's value table in one pass; every value except TweenTime ends up both on
        /// the action and in the local KValue table.
        /// </summary>
        public override void Init()
        {
            // The base initialisation runs before any of this class's values are added, so the
            // subclass entries sit on top of whatever the base has prepared.
            base.Init();
            // Each cast here assumes the property comes back as exactly that type (string, float,
            // int); a different type makes the cast fail and Init stops part way.
            string aniPath = (string)CommandHelper.GetActionProperty(ID,
                     EnumPropertyType.EPT_Action_Animation_AniResource, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniResource, aniPath);

            float aniLength = (float)CommandHelper.GetActionProperty(ID,
                EnumPropertyType.EPT_Action_Animation_AniLength, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, aniLength);

            float animationSpeedX =(float) CommandHelper.GetActionProperty(ID,
               EnumPropertyType.EPT_Action_Animation_PlaySpeed, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, animationSpeedX);

            int startPos = (int)CommandHelper.GetActionProperty(ID,
                       EnumPropertyType.EPT_Action_Animation_StartPos, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, startPos);


            // Play type flows the opposite way from the reads above: the editor-wide setting is
            // the source, and the enum is stored as its int value.
            int playMode = (int)EditorConfig.Instance.AniPlayMode;
            // Writing the setting to the action before mirroring it keeps the action and the
            // KValue table on the same value.
            CommandHelper.SetActionProperty(ID,
                EnumPropertyType.EPT_Action_Animation_PlayType, 0u, playMode);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, playMode);

            // Tween time is only added to the local table; unlike play type and stop-on-finish, it
            // is never written to the action here.
            int tweenTime = EditorConfig.Instance.TweenTime;
            AddKValue(EnumPropertyType.EPT_Action_Animation_TweenTime, tweenTime);

            // Like play type, this comes from the editor configuration and is pushed to the action
            // before being recorded.
            bool stop = EditorConfig.Instance.AniStopWhenFinish;
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0u, stop);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, stop);

            // The split type is read back from the action into a variable named eCurveType and
            // stored under the SplitType key.
            int eCurveType = (int)CommandHelper.GetActionProperty(ID,
                  EnumPropertyType.EPT_Action_Animation_SplitType, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_SplitType, eCurveType);
        }

    }

    /// <summary>
    /// 点光源
    /// </summary>
    public class KActionPointLight : KAction
    {
        public KActionPointLight() : base()
        {
        }

        /// <summary>
        /// Creates three empty timelines (radius, color, intensity), each limited to the action's
        /// current frame range.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The useful range copies StartFrame and EndFrame as they stand when Init runs; for an
            // action spanning frames 10 to 50 the range is 10..50.
            KTimeLine timeLine = new KTimeLine();
            timeLine.UsefulRangeMin = this.StartFrame;
            timeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, timeLine);

            // Color uses KFrameTimeLineColor rather than KTimeLine, while radius and intensity use
            // plain KTimeLine; both are later read back as KTimeLineBase.
            KFrameTimeLineColor timeLine2 = new KFrameTimeLineColor();
            timeLine2.UsefulRangeMin = this.StartFrame;
            timeLine2.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, timeLine2);

            KTimeLine timeLine3 = new KTimeLine();
            timeLine3.UsefulRangeMin = this.StartFrame;
            timeLine3.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, timeLine3);
        }

        /// <summary>
        /// Returns the three light timelines keyed by property type; with bClone true the caller
        /// gets copies, with bClone false it gets the action's own timeline objects.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // A new dictionary is built on each call, so changing its entries never alters what
            // the action stores.
            Dictionary<EnumPropertyType, KTimeLineBase> tls = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // The indexer result is cast to KTimeLineBase, so this key must hold a timeline, which
            // Init puts there.
            KTimeLineBase tl = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine];
            // When bClone is false, the Tag and Name set below are written onto the stored
            // timeline itself, and any edit the caller makes lands on the action's data.
            if (bClone) tl = (KTimeLineBase)tl.Clone();
            // Tag records which property the timeline belongs to, so a consumer holding only the
            // timeline can map it back to its key.
            tl.Tag = EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine;
            tl.Name = "光源半径";
            // Dictionary.Add throws on a repeated key; each of the three keys here is distinct.
            tls.Add(EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, tl);

            KTimeLineBase tl2 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PointLight_ColorTimeLine];
            if (bClone) tl2 = (KTimeLineBase)tl2.Clone();
            tl2.Tag = EnumPropertyType.EPT_Action_PointLight_ColorTimeLine;
            tl2.Name = "光源颜色";
            tls.Add(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, tl2);

            KTimeLineBase tl3 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_IntensityTimeLine];
            if (bClone) tl3 = (KTimeLineBase)tl3.Clone();
            tl3.Tag = EnumPropertyType.EPT_Action_Light_IntensityTimeLine;
            tl3.Name = "光源强度";
            tls.Add(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, tl3);

            return tls;
        }
    }

    /// <summary>
    /// 方向光
    /// </summary>
    public class KActionDirectionalLight : KAction
    {
        public KActionDirectionalLight() : base()
        {
        }

        /// <summary>
        /// Creates six empty timelines, the point light's three plus length, radial attenuation
        /// start and axial attenuation start, all limited to the action's frame range.
        /// </summary>
        public override void Init()
        {
            base.Init();

            KTimeLine timeLine = new KTimeLine();
            timeLine.UsefulRangeMin = this.StartFrame;
            timeLine.UsefulRangeMax = this.EndFrame;
            // Radius and color are stored under the PointLight keys, so both light classes share
            // these two keys.
            AddKValue(EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, timeLine);

            KFrameTimeLineColor timeLine2 = new KFrameTimeLineColor();
            timeLine2.UsefulRangeMin = this.StartFrame;
            timeLine2.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, timeLine2);

            KTimeLine timeLine3 = new KTimeLine();
            timeLine3.UsefulRangeMin = this.StartFrame;
            timeLine3.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, timeLine3);

            KTimeLine timeLine4 = new KTimeLine();
            timeLine4.UsefulRangeMin = this.StartFrame;
            timeLine4.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Light_LengthTimeLine, timeLine4);

            KTimeLine timeLine5 = new KTimeLine();
            timeLine5.UsefulRangeMin = this.StartFrame;
            timeLine5.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine, timeLine5);

            KTimeLine timeLine6 = new KTimeLine();
            timeLine6.UsefulRangeMin = this.StartFrame;
            timeLine6.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine, timeLine6);
        }

        /// <summary>
        /// Returns all six timelines in the same pattern as the point light: optional clone, then
        /// Tag set to the key and Name set to a display label.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> tls = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase tl = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine];
            if (bClone) tl = (KTimeLineBase)tl.Clone();
            tl.Tag = EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine;
            tl.Name = "光源半径";
            tls.Add(EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, tl);

            KTimeLineBase tl2 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PointLight_ColorTimeLine];
            if (bClone) tl2 = (KTimeLineBase)tl2.Clone();
            tl2.Tag = EnumPropertyType.EPT_Action_PointLight_ColorTimeLine;
            tl2.Name = "光源颜色";
            tls.Add(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, tl2);

            KTimeLineBase tl3 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_IntensityTimeLine];
            if (bClone) tl3 = (KTimeLineBase)tl3.Clone();
            tl3.Tag = EnumPropertyType.EPT_Action_Light_IntensityTimeLine;
            tl3.Name = "光源强度";
            tls.Add(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, tl3);

            // The three extra timelines follow the same lookup, clone, tag and name steps; each
            // requires Init to have added the matching key.
            KTimeLineBase tl4 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_LengthTimeLine];
            if (bClone) tl4 = (KTimeLineBase)tl4.Clone();
            tl4.Tag = EnumPropertyType.EPT_Action_Light_LengthTimeLine;
            tl4.Name = "光源长度";
            tls.Add(EnumPropertyType.EPT_Action_Light_LengthTimeLine, tl4);

            KTimeLineBase tl5 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine];
            if (bClone) tl5 = (KTimeLineBase)tl5.Clone();
            tl5.Tag = EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine;
            tl5.Name = "起始衰减半径";
            tls.Add(EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine, tl5);

            KTimeLineBase tl6 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine];
            if (bClone) tl6 = (KTimeLineBase)tl6.Clone();
            tl6.Tag = EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine;
            tl6.Name = "起始衰减长度";
            tls.Add(EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine, tl6);

            return tls;
        }
    }

    /// <summary>
    /// 环境球场景-->方向光
    /// </summary>
    public class KActionEnvDirectionalLight : KActionDirectionalLight
    {
        public KActionEnvDirectionalLight() : base()
        {
        }

        /// <summary>
        /// Adds the environment light's enable flag, keep-state flag and actor index on top of the
        /// six directional-light timelines.
        /// </summary>
        public override void Init()
        {
            // The parent Init runs first, so the six timelines exist and are bounded by the frame
            // range before the flags are added.
            base.Init();

            // The player's environment index is fetched once and reused below, both for the enable
            // query (cast to uint) and as the stored actor index.
            int envActorIndex = (int)EngineLayer.environment.GetPlayerEnvironmentIndex();

            // IsDLEnable returns a number that is turned into a bool: any value above zero means
            // enabled, while zero or a negative value means disabled.
            bool isEable = EngineLayer.environment.IsDLEnable((uint)envActorIndex) > 0;
            // The enable state comes from the engine's current environment and is written to the
            // action, so a new action starts matching the scene.
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_EnvDirectionalLight_Enable, 0u, isEable);
            AddKValue(EnumPropertyType.EPT_Action_EnvDirectionalLight_Enable, isEable);

            // Keep-state is not taken from the engine; it is read from the action as it already is
            // and only mirrored locally.
            bool keepState = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_EnvDirectionalLight_KeepState, 0u);
            AddKValue(EnumPropertyType.EPT_Action_EnvDirectionalLight_KeepState, keepState);

            // Storing the actor index on the action ties it to the environment that was current
            // when Init ran.
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex, 0u, envActorIndex);
            AddKValue(EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex, envActorIndex);
        }

        /// <summary>
        /// The flags and actor index are not timelines, so the result holds only the six
        /// directional-light timelines.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            return base.GetTimeLines(bClone);
        }
    }

    /// <summary>
    /// 环境球场景->ActorEnvLight
    /// </summary>
    public class KActionEnvActorEnvLight : KAction
    {
        public KActionEnvActorEnvLight() : base()
        {
        }

        /// <summary>
        /// Records the environment actor index and creates fifteen empty timelines for the
        /// environment light, all limited to the action's frame range.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // When EngineLayer.environment is null the index falls back to 0 instead of querying
            // the engine; that value is still written to the action and stored.
            int ActorIndex = (EngineLayer.environment != null) ? (int)EngineLayer.environment.GetPlayerEnvironmentIndex() : 0;
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex, 0u, ActorIndex);
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex, ActorIndex);

            // Intensity, saturation, rotation, shadow and mix values get plain KTimeLine objects
            // (ten in all), while the five color channels below get KFrameTimeLineColor.
            KTimeLine timeLine = new KTimeLine();
            timeLine.UsefulRangeMin = this.StartFrame;
            timeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine, timeLine);

            KTimeLine timeLine2 = new KTimeLine();
            timeLine2.UsefulRangeMin = this.StartFrame;
            timeLine2.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine, timeLine2);

            KTimeLine timeLine3 = new KTimeLine();
            timeLine3.UsefulRangeMin = this.StartFrame;
            timeLine3.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine, timeLine3);

            // Diffuse, specular, ambient, common and sky lights each have an intensity timeline
            // and a color timeline; this is the first of the color ones.
            KFrameTimeLineColor timeLine4 = new KFrameTimeLineColor();
            timeLine4.UsefulRangeMin = this.StartFrame;
            timeLine4.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine, timeLine4);

            KTimeLine timeLine5 = new KTimeLine();
            timeLine5.UsefulRangeMin = this.StartFrame;
            timeLine5.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine, timeLine5);

            KFrameTimeLineColor timeLine6 = new KFrameTimeLineColor();
            timeLine6.UsefulRangeMin = this.StartFrame;
            timeLine6.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine, timeLine6);

            KTimeLine timeLine7 = new KTimeLine();
            timeLine7.UsefulRangeMin = this.StartFrame;
            timeLine7.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine, timeLine7);

            KFrameTimeLineColor timeLine8 = new KFrameTimeLineColor();
            timeLine8.UsefulRangeMin = this.StartFrame;
            timeLine8.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine, timeLine8);

            KTimeLine timeLine9 = new KTimeLine();
            timeLine9.UsefulRangeMin = this.StartFrame;
            timeLine9.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine, timeLine9);

            KFrameTimeLineColor timeLine10 = new KFrameTimeLineColor();
            timeLine10.UsefulRangeMin = this.StartFrame;
            timeLine10.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine, timeLine10);

            KTimeLine timeLine11 = new KTimeLine();
            timeLine11.UsefulRangeMin = this.StartFrame;
            timeLine11.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine, timeLine11);

            KFrameTimeLineColor timeLine12 = new KFrameTimeLineColor();
            timeLine12.UsefulRangeMin = this.StartFrame;
            timeLine12.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine, timeLine12);

            // The last three timelines cover the environment map's rotation angle, shadow dark
            // value and probe mix, all plain KTimeLine.
            KTimeLine timeLine13 = new KTimeLine();
            timeLine13.UsefulRangeMin = this.StartFrame;
            timeLine13.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapRotationAngleTimeLine, timeLine13);

            KTimeLine timeLine14 = new KTimeLine();
            timeLine14.UsefulRangeMin = this.StartFrame;
            timeLine14.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapShadowDarkValueTimeLine, timeLine14);

            KTimeLine timeLine15 = new KTimeLine();
            timeLine15.UsefulRangeMin = this.StartFrame;
            timeLine15.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapProbeMixTimeLine, timeLine15);
        }

        /// <summary>
        /// Returns the fifteen environment timelines with display names, cloned when bClone is true
        /// and otherwise the stored objects with Tag and Name written onto them.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> tls = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Each lookup requires the key to have been added by Init; a key without a timeline
            // makes the cast or the lookup fail.
            KTimeLineBase tl = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine];
            if (bClone) tl = (KTimeLineBase)tl.Clone();
            tl.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine;
            tl.Name = "环境贴图系数";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine, tl);

            KTimeLineBase tl2 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine];
            if (bClone) tl2 = (KTimeLineBase)tl2.Clone();
            tl2.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine;
            tl2.Name = "环境贴图饱和度";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine, tl2);

            // From here on, each light's color entry is added before its intensity entry, the
            // reverse of Init's order; the local names follow that swap (tl4 before tl3, and so
            // on).
            KTimeLineBase tl4 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine];
            if (bClone) tl4 = (KTimeLineBase)tl4.Clone();
            tl4.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine;
            tl4.Name = "漫反射颜色";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine, tl4);

            // Diffuse intensity follows its color entry; the key, not the order of insertion, is
            // what a caller uses to find it.
            KTimeLineBase tl3 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine];
            if (bClone) tl3 = (KTimeLineBase)tl3.Clone();
            tl3.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine;
            tl3.Name = "漫反射系数";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine, tl3);

            KTimeLineBase tl6 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine];
            if (bClone) tl6 = (KTimeLineBase)tl6.Clone();
            tl6.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine;
            tl6.Name = "高光系数";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine, tl6);

            KTimeLineBase tl5 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine];
            if (bClone) tl5 = (KTimeLineBase)tl5.Clone();
            tl5.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine;
            tl5.Name = "高光颜色";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine, tl5);

            // Ambient light follows the same pattern: intensity is taken from the tl8 key and
            // color from the tl7 key, each tagged with its own property type.
            KTimeLineBase tl8 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine];
            if (bClone) tl8 = (KTimeLineBase)tl8.Clone();
            tl8.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine;
            tl8.Name = "环境光系数";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine, tl8);

            KTimeLineBase tl7 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine];
            if (bClone) tl7 = (KTimeLineBase)tl7.Clone();
            tl7.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine;
            tl7.Name = "环境光颜色";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine, tl7);

            KTimeLineBase tl10 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine];
            if (bClone) tl10 = (KTimeLineBase)tl10.Clone();
            tl10.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine;
            tl10.Name = "补光系数";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine, tl10);

            KTimeLineBase tl9 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine];
            if (bClone) tl9 = (KTimeLineBase)tl9.Clone();
            tl9.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine;
            tl9.Name = "补光颜色";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine, tl9);

            KTimeLineBase tl12 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine];
            if (bClone) tl12 = (KTimeLineBase)tl12.Clone();
            tl12.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine;
            tl12.Name = "天光系数";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine, tl12);

            KTimeLineBase tl11 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine];
            if (bClone) tl11 = (KTimeLineBase)tl11.Clone();
            tl11.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine;
            tl11.Name = "天光颜色";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine, tl11);

            // The three remaining entries (rotation, shadow darkness, probe mix) keep Init's
            // order.
            KTimeLineBase tl13 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapRotationAngleTimeLine];
            if (bClone) tl13 = (KTimeLineBase)tl13.Clone();
            tl13.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapRotationAngleTimeLine;
            tl13.Name = "环境球旋转角";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapRotationAngleTimeLine, tl13);

            KTimeLineBase tl14 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapShadowDarkValueTimeLine];
            if (bClone) tl14 = (KTimeLineBase)tl14.Clone();
            tl14.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapShadowDarkValueTimeLine;
            tl14.Name = "角色阴影暗度";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapShadowDarkValueTimeLine, tl14);

            KTimeLineBase tl15 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapProbeMixTimeLine];
            if (bClone) tl15 = (KTimeLineBase)tl15.Clone();
            tl15.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapProbeMixTimeLine;
            tl15.Name = "混合系数";
            tls.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapProbeMixTimeLine, tl15);

            // Every entry either is a clone or is the action's own timeline, depending on bClone,
            // the same for the whole call.
            return tls;

        }
    }

}
