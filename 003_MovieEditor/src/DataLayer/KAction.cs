/*
 * Defines the scene-wide environment actions for the movie timeline: global lighting, wind, sun
 * and moon state, a fog volume and an indirect light volume, each a KAction subclass. Each Init
 * calls base.Init and then registers its properties with AddKValue under EnumPropertyType keys.
 * The properties are either plain flags and states, or keyframe timelines whose useful range is
 * set to the action's StartFrame..EndFrame. Wind, sun/moon and indirect-light flags are read from
 * CommandHelper.GetActionProperty by the action's ID, while the lighting flag starts as false.
 * GetTimeLines reads the timelines back through the indexer by the same keys, optionally clones
 * them, stamps each with its key as Tag and a display Name, and returns them in a dictionary keyed
 * by property type, so Init must have run first.
 */
using System;
using System.Collections.Generic;


using MovieEditor.TimeLine;

using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    //环境动作
    public class KActionEnvGlobalLighting : KAction
    {
        /// <summary>
        /// Global lighting action: one main-light flag plus a direction timeline, a range of colour
        /// timelines and a range of scalar timelines, all created in Init and handed out by
        /// GetTimeLines.
        /// </summary>
        public KActionEnvGlobalLighting()
            : base()
        {

        }

        /// <summary>
        /// Creates every value this action owns; GetTimeLines later reads each timeline back by the
        /// same key and casts it to the same type used here.
        /// </summary>
        public override void Init()
        {
            // Base setup runs before StartFrame and EndFrame are read for the timelines below.
            base.Init();

            // A plain bool that starts false here rather than being loaded from CommandHelper as
            // the other actions' flags are; it is not a timeline, so GetTimeLines does not return
            // it.
            AddKValue(EnumPropertyType.EPT_Action_EnvGlobalLight_MainLightState, false);

            // Direction has three components, hence the XYZ timeline; its useful range is the
            // frame span this action covers when Init runs.
            KTimeLineXYZ XYZTL = new KTimeLineXYZ();
            XYZTL.UsefulRangeMin = StartFrame;
            XYZTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine, XYZTL);

            // Walks the enum by integer from DiffuseColorTimeLine to AmbientColorTimeLine, so
            // every member value in between gets a colour timeline; GetTimeLines walks the same
            // bounds and indexes a name array by the offset, so both loops and that array must
            // stay in step.
            for (int i = (int)EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine;
                i <= (int)EnumPropertyType.EPT_Action_EnvGlobalLight_AmbientColorTimeLine; i++)
            {
                // A separate object per key, so each colour property is keyed on its own.
                KFrameTimeLineColor C = new KFrameTimeLineColor();
                C.UsefulRangeMin = StartFrame;
                C.UsefulRangeMax = EndFrame;
                AddKValue((EnumPropertyType)i, C);
            }

            // Same integer walk for the scalar properties, from EnvMapIntensityTimeLine to
            // AmbientIntensityTimeLine; each value in that span receives a plain KTimeLine.
            for (int i = (int)EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine;
                i <= (int)EnumPropertyType.EPT_Action_EnvGlobalLight_AmbientIntensityTimeLine; i++)
            {
                KTimeLine T = new KTimeLine();
                T.UsefulRangeMin = StartFrame;
                T.UsefulRangeMax = EndFrame;
                AddKValue((EnumPropertyType)i, T);
            }
        }

        /// <summary>
        /// Builds the editor view of the lighting timelines. Unlike the other overrides, bClone has
        /// no default here. C# takes an optional parameter's default from the static type at the
        /// call site, so a caller holding this exact type must pass it. With bClone false, the Tag
        /// and Name writes below land on the timelines stored in the action itself.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone) 
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dResult = new Dictionary<EnumPropertyType, KTimeLineBase>();
           
            //方向
            {
                // The cast must match the type Init stored under this key; any other type makes
                // the as cast yield null, and the Tag write then throws NullReferenceException.
                KTimeLineXYZ tl = this[EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine] as KTimeLineXYZ;
                if (bClone) 
                {
                    tl = tl.Clone() as KTimeLineXYZ;
                }
                // Tag repeats the dictionary key on the timeline object itself, so the key travels
                // with the timeline once it leaves the dictionary.
                tl.Tag = EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine;
                tl.Name = "光照方向";
                dResult.Add(EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine, tl as KTimeLineBase);
            }
            
            //颜色
            {
                // Display names in enum order, one per colour key; the array must hold at least as
                // many entries as the colour range has values.
                string[] ColorName = { "漫反射", "高光", "天光", "补光", "环境光" };
                for (int i = (int)EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine;
                    i <= (int)EnumPropertyType.EPT_Action_EnvGlobalLight_AmbientColorTimeLine; i++)
                {
                    EnumPropertyType eType = (EnumPropertyType)i;
                    KFrameTimeLineColor tl = this[eType] as KFrameTimeLineColor;
                    if (bClone) 
                    {
                        tl = tl.Clone() as KFrameTimeLineColor;
                    }
                    tl.Tag = eType;
                    // The offset from the first colour key selects the name. For
                    // DiffuseColorTimeLine + 2 the offset is 2, so ColorName[2], the third entry,
                    // is used. A range longer than the array throws IndexOutOfRangeException.
                    tl.Name = ColorName[i - (int)EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine];
                    dResult.Add(eType, tl as KTimeLineBase);
                }
            }

            //浮点
            {
                // Seven names for the scalar range, chosen by the same offset rule as the colour
                // names.
                string[] FloatName = { "环境贴图强度", "环境贴图饱和度", "漫反射强度", "高光强度", "天光强度", "补光强度", "环境光强度" };
                for (int i = (int)EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine;
                    i <= (int)EnumPropertyType.EPT_Action_EnvGlobalLight_AmbientIntensityTimeLine; i++)
                {
                    EnumPropertyType eType = (EnumPropertyType)i;
                    KTimeLine tl = this[eType] as KTimeLine;
                    if (bClone) 
                    {
                        tl = tl.Clone() as KTimeLine;
                    }
                    tl.Tag = eType;
                    // The last entry, FloatName[6], is reached when i equals
                    // EnvMapIntensityTimeLine + 6; a key beyond that has no name and throws.
                    tl.Name = FloatName[i - (int)EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine];
                    // Dictionary.Add throws ArgumentException on a repeated key, so the direction,
                    // colour and scalar groups must never share a key.
                    dResult.Add((EnumPropertyType)i, tl as KTimeLineBase);
                }
            }

            return dResult;
        }
    };

    //全局的风场
    public class KActionEnvWind : KAction
    {
        /// <summary>
        /// Wind action: four bool switches loaded per action ID and five timelines for direction,
        /// intensity, gusting, random wind and clothing wind adaption.
        /// </summary>
        public KActionEnvWind()
            : base()
        {

        }

        public override void Init()
        {
            base.Init();

            // GetActionProperty returns an object that is unboxed to bool. A boxed value of
            // another type throws InvalidCastException, and null throws NullReferenceException.
            // The same applies to the three flags that follow.
            bool IsEnableWind = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvWind_Enable, 0);
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_Enable, IsEnableWind);

            bool IsKeepState = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvWind_KeepState, 0);
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_KeepState, IsKeepState);

            bool IsEnableRandomWind = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvWind_EnableRandomWind, 0);
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_EnableRandomWind, IsEnableRandomWind);

            bool IsEnableGusting = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvWind_EnableGusting, 0);
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_EnableGusting, IsEnableGusting);

            // Wind direction has three components, so it uses the XYZ timeline; GetTimeLines casts
            // it back to KTimeLineXYZ.
            KTimeLineXYZ WindDirectionTimeLine = new KTimeLineXYZ();
            WindDirectionTimeLine.UsefulRangeMin = StartFrame;
            WindDirectionTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine, WindDirectionTimeLine);

            KTimeLine WindIntensityTimeLine = new KTimeLine();
            WindIntensityTimeLine.UsefulRangeMin = StartFrame;
            WindIntensityTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine, WindIntensityTimeLine);

            // Gusting is also three-component, stored and read back as KTimeLineXYZ.
            KTimeLineXYZ GustingTimeLine = new KTimeLineXYZ();
            GustingTimeLine.UsefulRangeMin = StartFrame;
            GustingTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_GustingTimeLine, GustingTimeLine);

            // Random wind is the only four-component timeline in this action; its GetTimeLines
            // block must cast to KTimeLineXYZW to match.
            KTimeLineXYZW RandomWindTimeLine = new KTimeLineXYZW();
            RandomWindTimeLine.UsefulRangeMin = StartFrame;
            RandomWindTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_RandomWindTimeLine, RandomWindTimeLine);

            // Scalar timeline; like the others, its useful range is the action's frame span at
            // Init time.
            KTimeLine ClothingWindAdaptionTimeLine = new KTimeLine();
            ClothingWindAdaptionTimeLine.UsefulRangeMin = StartFrame;
            ClothingWindAdaptionTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvWind_ClothingWindAdaptionTimeLine, ClothingWindAdaptionTimeLine);
        }

        /// <summary>
        /// Each block fetches one timeline by key, clones it when bClone is true (the default
        /// here), then sets Tag to the key and a display Name. The four bool switches are not
        /// returned, because they are not timelines.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dResult = new Dictionary<EnumPropertyType, KTimeLineBase>();

            //Wind Direction
            {
                KTimeLineXYZ tl = this[EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine] as KTimeLineXYZ;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLineXYZ;
                }
                tl.Tag = EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine;
                tl.Name = "风向";
                dResult.Add(EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine, tl as KTimeLineBase);
            }

            //Wind Intensity
            {
                KTimeLine tl = this[EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine] as KTimeLine;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLine;
                }
                tl.Tag = EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine;
                tl.Name = "风力";
                dResult.Add(EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine, tl as KTimeLineBase);
            }

            //Gusting
            {
                KTimeLineXYZ tl = this[EnumPropertyType.EPT_Action_EnvWind_GustingTimeLine] as KTimeLineXYZ;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLineXYZ;
                }
                tl.Tag = EnumPropertyType.EPT_Action_EnvWind_GustingTimeLine;
                tl.Name = "阵风";
                dResult.Add(EnumPropertyType.EPT_Action_EnvWind_GustingTimeLine, tl as KTimeLineBase);
            }

            //Random Wind
            {
                // The as cast to KTimeLineXYZW must match what Init stored under this key;
                // otherwise tl is null and the Tag write throws.
                KTimeLineXYZW tl = this[EnumPropertyType.EPT_Action_EnvWind_RandomWindTimeLine] as KTimeLineXYZW;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLineXYZW;
                }
                tl.Tag = EnumPropertyType.EPT_Action_EnvWind_RandomWindTimeLine;
                tl.Name = "随机风";
                dResult.Add(EnumPropertyType.EPT_Action_EnvWind_RandomWindTimeLine, tl as KTimeLineBase);
            }

            //Clothing Wind Adaption
            {
                KTimeLine tl = this[EnumPropertyType.EPT_Action_EnvWind_ClothingWindAdaptionTimeLine] as KTimeLine;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLine;
                }
                tl.Tag = EnumPropertyType.EPT_Action_EnvWind_ClothingWindAdaptionTimeLine;
                // Every block follows the same fetch, clone, tag and add steps; adding a wind
                // timeline needs both an AddKValue in Init and a block here.
                tl.Name = "布料风";
                dResult.Add(EnumPropertyType.EPT_Action_EnvWind_ClothingWindAdaptionTimeLine, tl as KTimeLineBase);
            }

            return dResult;
        }
    };
    
    //全局的太阳月亮状态
    public class KActionEnvSunMoonState : KAction
    {
        /// <summary>
        /// Sun/moon action holding an int state and a keep flag, both loaded from CommandHelper; it
        /// creates no timelines and does not override GetTimeLines.
        /// </summary>
        public KActionEnvSunMoonState()
            : base()
        {

        }

        public override void Init()
        {
            base.Init();

            // Unboxed to int, so the stored property must be a boxed int or int-based enum; a
            // boxed long or short throws InvalidCastException.
            int MoonState = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvSunMoonState_State, 0);
            AddKValue(EnumPropertyType.EPT_Action_EnvSunMoonState_State, MoonState);

            // Same unboxing rule as the state, but to bool.
            bool IsKeepState = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvSunMoonState_Keep, 0);
            AddKValue(EnumPropertyType.EPT_Action_EnvSunMoonState_Keep, IsKeepState);
        }
    };

    /// <summary>
    /// Fog volume action whose properties are all timelines: colours as KFrameTimeLineColor, scroll
    /// as XYZ and the rest scalar, each spanning StartFrame..EndFrame. Its GetTimeLines needs no
    /// per-key code, because it picks the timelines out of Values by type.
    /// </summary>
    public class KActionFogVolume : KAction
    {
        public override void Init()
        {
            base.Init();

            // No flags are read from CommandHelper for this action; each timeline starts as a
            // fresh object with only its useful range set.
            KTimeLine Intensity = new KTimeLine();
            Intensity.UsefulRangeMin = StartFrame;
            Intensity.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Intensity, Intensity);

            KTimeLine Softness = new KTimeLine();
            Softness.UsefulRangeMin = StartFrame;
            Softness.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Softness, Softness);


            KTimeLine Jitter = new KTimeLine();
            Jitter.UsefulRangeMin = StartFrame;
            Jitter.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Jitter, Jitter);


            KTimeLine IterationStepSize = new KTimeLine();
            IterationStepSize.UsefulRangeMin = StartFrame;
            IterationStepSize.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_IterationStepSize, IterationStepSize);


            KTimeLine DrawDistance = new KTimeLine();
            DrawDistance.UsefulRangeMin = StartFrame;
            DrawDistance.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_DrawDistance, DrawDistance);


            // Colour properties use KFrameTimeLineColor; the generic GetTimeLines still returns
            // them, since the type is added to a KTimeLineBase dictionary elsewhere in this class
            // family.
            KFrameTimeLineColor FogColor = new KFrameTimeLineColor();
            FogColor.UsefulRangeMin = StartFrame;
            FogColor.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_FogColor, FogColor);


            KTimeLine FogVisibility = new KTimeLine();
            FogVisibility.UsefulRangeMin = StartFrame;
            FogVisibility.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_FogVisibility, FogVisibility);

            KFrameTimeLineColor AmbientColor = new KFrameTimeLineColor();
            AmbientColor.UsefulRangeMin = StartFrame;
            AmbientColor.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_AmibentColor, AmbientColor);


            KTimeLine Absorption = new KTimeLine();
            Absorption.UsefulRangeMin = StartFrame;
            Absorption.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Absorption, Absorption);


            KTimeLine HeightAbsorption = new KTimeLine();
            HeightAbsorption.UsefulRangeMin = StartFrame;
            HeightAbsorption.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_HeightAbsorption, HeightAbsorption);


            KFrameTimeLineColor DirectionalLightColor = new KFrameTimeLineColor();
            DirectionalLightColor.UsefulRangeMin = StartFrame;
            DirectionalLightColor.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_DirectionalLightColor, DirectionalLightColor);

            KTimeLine DirectionalLightDistance = new KTimeLine();
            DirectionalLightDistance.UsefulRangeMin = StartFrame;
            DirectionalLightDistance.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_DirectionalLightDistance, DirectionalLightDistance);


            KTimeLine DirectionalLightDensity = new KTimeLine();
            DirectionalLightDensity.UsefulRangeMin = StartFrame;
            DirectionalLightDensity.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_DirectionalLightDensity, DirectionalLightDensity);


            KTimeLine NoiseScale = new KTimeLine();
            NoiseScale.UsefulRangeMin = StartFrame;
            NoiseScale.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_NoiseScale, NoiseScale);

            // Scroll is the only three-component value here. The generic GetTimeLines needs no
            // special case for it, because it only tests for KTimeLineBase.
            KTimeLineXYZ Scroll = new KTimeLineXYZ();
            Scroll.UsefulRangeMin = StartFrame;
            Scroll.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Scroll, Scroll);


            KTimeLine Swirl = new KTimeLine();
            Swirl.UsefulRangeMin = StartFrame;
            Swirl.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Swirl, Swirl);


            KTimeLine RotationSpeed = new KTimeLine();
            RotationSpeed.UsefulRangeMin = StartFrame;
            RotationSpeed.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_RotationSpeed, RotationSpeed);


            KTimeLine Rotation = new KTimeLine();
            Rotation.UsefulRangeMin = StartFrame;
            Rotation.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Rotation, Rotation);


            KTimeLine Coverage = new KTimeLine();
            Coverage.UsefulRangeMin = StartFrame;
            Coverage.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Coverage, Coverage);


            KTimeLine Contrast = new KTimeLine();
            Contrast.UsefulRangeMin = StartFrame;
            Contrast.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Contrast, Contrast);


            KTimeLine Density = new KTimeLine();
            Density.UsefulRangeMin = StartFrame;
            Density.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_Density, Density);

            KTimeLine BaseTiling = new KTimeLine();
            BaseTiling.UsefulRangeMin = StartFrame;
            BaseTiling.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_BaseTiling, BaseTiling);

            KTimeLine BaseSpeed = new KTimeLine();
            BaseSpeed.UsefulRangeMin = StartFrame;
            BaseSpeed.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FogVolume_BaseSpeed, BaseSpeed);

        }

        /// <summary>
        /// Scans Values instead of naming keys and keeps each entry whose Value is a KTimeLineBase.
        /// The is test is false for null and for plain flags, so those are skipped. A timeline
        /// added in Init shows up here with no further change.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dResult = new Dictionary<EnumPropertyType, KTimeLineBase>();
            foreach (KValue v in Values)
            {
                if (v.Value is KTimeLineBase)
                {
                    KTimeLineBase tl = v.Value as KTimeLineBase;
                    if (bClone)
                    {
                        tl = tl.Clone() as KTimeLineBase;
                    }
                    tl.Tag = v.Type;
                    // The display name is just the enum member's identifier, for example
                    // EPT_Action_FogVolume_Intensity, not a written label as in the other actions.
                    tl.Name = v.Type.ToString();
                    // Add throws ArgumentException if Values ever holds two entries with the same
                    // Type.
                    dResult.Add(v.Type, tl as KTimeLineBase);
                }
            }

            return dResult;
        }
    };

    /// <summary>
    /// Indirect light volume action: two bool switches loaded per action ID and six scalar
    /// timelines, all six returned by GetTimeLines with display names.
    /// </summary>
    public class KActionEnvIndirectLightVolume : KAction
    {
        public override void Init()
        {
            base.Init();

            // Unboxed to bool like the wind flags; a null or non-bool property value throws during
            // Init.
            bool IsEnableIndirectLight = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_ILV_EnableILV, 0);
            AddKValue(EnumPropertyType.EPT_Action_ILV_EnableILV, IsEnableIndirectLight);

            bool IsEnableDiffLodSmoothFilter = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_ILV_EnableDiffLodSmoothFilter, 0);
            AddKValue(EnumPropertyType.EPT_Action_ILV_EnableDiffLodSmoothFilter, IsEnableDiffLodSmoothFilter);

            // Each scalar timeline spans the action's frames; GetTimeLines reads all six back as
            // KTimeLine.
            KTimeLine IndirectLightVolumeWeight = new KTimeLine();
            IndirectLightVolumeWeight.UsefulRangeMin = StartFrame;
            IndirectLightVolumeWeight.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ILV_IndirectLightVolumeWeightTimeline, IndirectLightVolumeWeight);


            KTimeLine JitterPrevWeight = new KTimeLine();
            JitterPrevWeight.UsefulRangeMin = StartFrame;
            JitterPrevWeight.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ILV_JitterPrevWeightTimeline, JitterPrevWeight);

            KTimeLine LocalLightAffect = new KTimeLine();
            LocalLightAffect.UsefulRangeMin = StartFrame;
            LocalLightAffect.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ILV_LocalLightAffectTimeline, LocalLightAffect);

            KTimeLine MainLightAffect = new KTimeLine();
            MainLightAffect.UsefulRangeMin = StartFrame;
            MainLightAffect.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ILV_MainLightAffectTimeline, MainLightAffect);

            KTimeLine SurfelAlbedoIntensity = new KTimeLine();
            SurfelAlbedoIntensity.UsefulRangeMin = StartFrame;
            SurfelAlbedoIntensity.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ILV_SurfelAlbedoIntensityTimeline, SurfelAlbedoIntensity);

            KTimeLine DiffLodSmoothFilterBeginPosScale = new KTimeLine();
            DiffLodSmoothFilterBeginPosScale.UsefulRangeMin = StartFrame;
            DiffLodSmoothFilterBeginPosScale.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_ILV_DiffLodSmoothFilterBeginPosScaleTimeline, DiffLodSmoothFilterBeginPosScale);

        }

        /// <summary>
        /// Adds the six timelines in a different order from the one Init creates them in. The
        /// result is keyed by property type, so lookups by key do not depend on that order. The two
        /// bool switches are left out because they are not timelines.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dResult = new Dictionary<EnumPropertyType, KTimeLineBase>();

            {
                // With bClone false, this and the following blocks rename the stored timelines in
                // place, so their Name stays changed on the action.
                KTimeLine tl = this[EnumPropertyType.EPT_Action_ILV_DiffLodSmoothFilterBeginPosScaleTimeline] as KTimeLine;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLine;
                }
                tl.Tag = EnumPropertyType.EPT_Action_ILV_DiffLodSmoothFilterBeginPosScaleTimeline;
                tl.Name = "起始位置占当前lod的比例";
                dResult.Add(EnumPropertyType.EPT_Action_ILV_DiffLodSmoothFilterBeginPosScaleTimeline, tl as KTimeLineBase);
            }

            {
                KTimeLine tl = this[EnumPropertyType.EPT_Action_ILV_IndirectLightVolumeWeightTimeline] as KTimeLine;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLine;
                }
                tl.Tag = EnumPropertyType.EPT_Action_ILV_IndirectLightVolumeWeightTimeline;
                tl.Name = "间接光体积强度";
                dResult.Add(EnumPropertyType.EPT_Action_ILV_IndirectLightVolumeWeightTimeline, tl as KTimeLineBase);
            }

            {
                KTimeLine tl = this[EnumPropertyType.EPT_Action_ILV_SurfelAlbedoIntensityTimeline] as KTimeLine;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLine;
                }
                tl.Tag = EnumPropertyType.EPT_Action_ILV_SurfelAlbedoIntensityTimeline;
                tl.Name = "反射率";
                dResult.Add(EnumPropertyType.EPT_Action_ILV_SurfelAlbedoIntensityTimeline, tl as KTimeLineBase);
            }

            {
                KTimeLine tl = this[EnumPropertyType.EPT_Action_ILV_LocalLightAffectTimeline] as KTimeLine;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLine;
                }
                tl.Tag = EnumPropertyType.EPT_Action_ILV_LocalLightAffectTimeline;
                tl.Name = "局部光源影响系数";
                dResult.Add(EnumPropertyType.EPT_Action_ILV_LocalLightAffectTimeline, tl as KTimeLineBase);
            }

            {
                KTimeLine tl = this[EnumPropertyType.EPT_Action_ILV_MainLightAffectTimeline] as KTimeLine;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLine;
                }
                tl.Tag = EnumPropertyType.EPT_Action_ILV_MainLightAffectTimeline;
                tl.Name = "主光源影响系数";
                dResult.Add(EnumPropertyType.EPT_Action_ILV_MainLightAffectTimeline, tl as KTimeLineBase);
            }

            {
                KTimeLine tl = this[EnumPropertyType.EPT_Action_ILV_JitterPrevWeightTimeline] as KTimeLine;
                if (bClone)
                {
                    tl = tl.Clone() as KTimeLine;
                }
                tl.Tag = EnumPropertyType.EPT_Action_ILV_JitterPrevWeightTimeline;
                tl.Name = "抖动采样权重";
                dResult.Add(EnumPropertyType.EPT_Action_ILV_JitterPrevWeightTimeline, tl as KTimeLineBase);
            } 

            // Returns a new dictionary on each call; only its timeline entries may be shared with
            // the action, when bClone is false.
            return dResult;
        }
    };
}
