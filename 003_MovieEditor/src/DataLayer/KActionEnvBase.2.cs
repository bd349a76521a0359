/*
 * Defines environment actions. KActionEnvBase adds two environment selector values to the store
 * that KAction.Init fills. Each subclass calls base.Init first, then creates scalar, colour or XYZ
 * keyframe timelines limited to [StartFrame, EndFrame], storing each under its own property type.
 * The far-mountain and cloud actions also copy two texture path strings per action from the
 * engine. GetTimeLines returns tagged, labelled clones of the timelines only; the texture strings
 * are never included.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    //environment
    public class KActionEnvBase : KAction
    {
        public KActionEnvBase()
        { }

        public override void Init()
        {
            // Must come first, because the timelines added by subclasses read StartFrame and
            // EndFrame, which depend on the start frame and length that KAction.Init stores.
            base.Init();

            // Every environment action carries these two values on top of KAction's own. Type
            // starts at 0 and index at -1, and nothing in these classes changes them afterwards.
            this.AddKValue(EnumPropertyType.EPT_Action_EnvBase_EnvType, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_EnvBase_EnvIndex, -1);
        }
    }




    //全局光照
    public class KActionEnvLight : KActionEnvBase
    {
        public KActionEnvLight()
            : base() { }

        /// <summary>
        /// Adds seven colour timelines, Color0 through Color6, and one XYZ direction timeline, each
        /// limited to the action's frame span. GetTimeLines lists all eight.
        /// </summary>
        public override void Init()
        {
            base.Init();
            KFrameTimeLineColor DiffuseColor = new KFrameTimeLineColor();

            // As elsewhere, the range is taken once from the current span; for example, start 0
            // and length 50 give frames 0 to 50.
            DiffuseColor.UsefulRangeMin = this.StartFrame;
            DiffuseColor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color0, DiffuseColor);

            KFrameTimeLineColor AmbientColor = new KFrameTimeLineColor();
            AmbientColor.UsefulRangeMin = this.StartFrame;
            AmbientColor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color1, AmbientColor);

            KFrameTimeLineColor SpecularColor = new KFrameTimeLineColor();
            SpecularColor.UsefulRangeMin = this.StartFrame;
            SpecularColor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color2, SpecularColor);

            KFrameTimeLineColor SkyColor = new KFrameTimeLineColor();
            SkyColor.UsefulRangeMin = this.StartFrame;
            SkyColor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color3, SkyColor);

            KFrameTimeLineColor FrontLigth = new KFrameTimeLineColor();
            FrontLigth.UsefulRangeMin = this.StartFrame;
            FrontLigth.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color4, FrontLigth);

            KFrameTimeLineColor RoleAmbientColor = new KFrameTimeLineColor();
            RoleAmbientColor.UsefulRangeMin = this.StartFrame;
            RoleAmbientColor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color5, RoleAmbientColor);

            KFrameTimeLineColor Reserver = new KFrameTimeLineColor();
            Reserver.UsefulRangeMin = this.StartFrame;
            Reserver.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLight_Color6, Reserver);

            KTimeLineXYZ LightDirection = new KTimeLineXYZ();
            LightDirection.UsefulRangeMin = this.StartFrame;
            LightDirection.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvLight_Direction, LightDirection);

           
        }

        /// <summary>
        /// Returns clones of all eight timelines, so edits to the results do not touch the stored
        /// ones. Color1 and Color5 receive the same display label, so only the dictionary key or
        /// Tag tells them apart.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> retValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KFrameTimeLineColor DiffuseColor = this[EnumPropertyType.EPT_Action_EnvLight_Color0] as KFrameTimeLineColor;
            DiffuseColor = DiffuseColor.Clone() as KFrameTimeLineColor;
            DiffuseColor.Tag = EnumPropertyType.EPT_Action_EnvLight_Color0;
            DiffuseColor.Name = "漫反射";
            retValue.Add(EnumPropertyType.EPT_Action_EnvLight_Color0, DiffuseColor);

            KFrameTimeLineColor AmbientColor = this[EnumPropertyType.EPT_Action_EnvLight_Color1] as KFrameTimeLineColor;
            AmbientColor = AmbientColor.Clone() as KFrameTimeLineColor;
            AmbientColor.Tag = EnumPropertyType.EPT_Action_EnvLight_Color1;
            AmbientColor.Name = "环境光";
            retValue.Add(EnumPropertyType.EPT_Action_EnvLight_Color1, AmbientColor);

            KFrameTimeLineColor Highlight = this[EnumPropertyType.EPT_Action_EnvLight_Color2] as KFrameTimeLineColor;
            Highlight = Highlight.Clone() as KFrameTimeLineColor;
            Highlight.Tag = EnumPropertyType.EPT_Action_EnvLight_Color2;
            Highlight.Name = "高光";
            retValue.Add(EnumPropertyType.EPT_Action_EnvLight_Color2, Highlight);


            KFrameTimeLineColor SkyLight = this[EnumPropertyType.EPT_Action_EnvLight_Color3] as KFrameTimeLineColor;
            SkyLight = SkyLight.Clone() as KFrameTimeLineColor;
            SkyLight.Tag = EnumPropertyType.EPT_Action_EnvLight_Color3;
            SkyLight.Name = "天光";
            retValue.Add(EnumPropertyType.EPT_Action_EnvLight_Color3, SkyLight);

            KFrameTimeLineColor BackLight = this[EnumPropertyType.EPT_Action_EnvLight_Color4] as KFrameTimeLineColor;
            BackLight = BackLight.Clone() as KFrameTimeLineColor;
            BackLight.Tag = EnumPropertyType.EPT_Action_EnvLight_Color4;
            BackLight.Name = "补光";
            retValue.Add(EnumPropertyType.EPT_Action_EnvLight_Color4, BackLight);

            KFrameTimeLineColor ActorAmbientColor = this[EnumPropertyType.EPT_Action_EnvLight_Color5] as KFrameTimeLineColor;
            ActorAmbientColor = ActorAmbientColor.Clone() as KFrameTimeLineColor;
            ActorAmbientColor.Tag = EnumPropertyType.EPT_Action_EnvLight_Color5;
            ActorAmbientColor.Name = "环境光";
            retValue.Add(EnumPropertyType.EPT_Action_EnvLight_Color5, ActorAmbientColor);

            KFrameTimeLineColor Reservered = this[EnumPropertyType.EPT_Action_EnvLight_Color6] as KFrameTimeLineColor;
            Reservered = Reservered.Clone() as KFrameTimeLineColor;
            Reservered.Tag = EnumPropertyType.EPT_Action_EnvLight_Color6;
            Reservered.Name = "保留参数";
            retValue.Add(EnumPropertyType.EPT_Action_EnvLight_Color6, Reservered);

            // Cast to KTimeLineXYZ rather than KTimeLineBase, so the clone is also used as an XYZ
            // timeline. A missing or differently typed entry makes the cast null, and Clone then
            // throws.
            KTimeLineXYZ LightDirection = this[EnumPropertyType.EPT_Action_EnvLight_Direction] as KTimeLineXYZ;
            LightDirection = LightDirection.Clone() as KTimeLineXYZ;
            LightDirection.Tag = EnumPropertyType.EPT_Action_EnvLight_Direction;
            LightDirection.Name = "方向";
            retValue.Add(EnumPropertyType.EPT_Action_EnvLight_Direction, LightDirection);





            return retValue;
        }

       
       
    }



    /// <summary>
    /// Far-mountain environment action with four scalar timelines and a fog colour timeline, plus
    /// two texture paths held as plain strings.
    /// </summary>
    public class KActionEnvFarMountain : KActionEnvBase
    {
        public KActionEnvFarMountain()
            : base() { }

        public override void Init()
        {
            base.Init();
            // Each scalar timeline spans the action's frames, for example 10 to 40 for start 10
            // and length 30.
            KTimeLine FogBlendFactor = new KTimeLine();
            FogBlendFactor.UsefulRangeMin = this.StartFrame;
            FogBlendFactor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_FogBlendFactor, FogBlendFactor);


            KTimeLine TexFactor = new KTimeLine();
            TexFactor.UsefulRangeMin = this.StartFrame;
            TexFactor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_TexFactor, TexFactor);

            KTimeLine ColorTexBlendRatio = new KTimeLine();
            ColorTexBlendRatio.UsefulRangeMin = this.StartFrame;
            ColorTexBlendRatio.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_ColorTexBlendRatio, ColorTexBlendRatio);

            KTimeLine AlphaFactor = new KTimeLine();
            AlphaFactor.UsefulRangeMin = this.StartFrame;
            AlphaFactor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_AlphaFactor, AlphaFactor);

            KFrameTimeLineColor FogColor = new KFrameTimeLineColor();
            FogColor.UsefulRangeMin = this.StartFrame;
            FogColor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_FogColor, FogColor);


            // Texture paths are read from the engine for this action's ID and stored as strings.
            // The cast throws if the engine returns a non-string value. Because these are not
            // timelines, GetTimeLines leaves them out.
            string maptexure = (string)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex, maptexure);

            string maptexure1 = (string)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex1, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex1, maptexure1);
        }

        /// <summary>
        /// Returns five clones: four scalar timelines and the fog colour. Four labels end in %,
        /// marking those values as percentages in the display.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> retValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase FogBlendFactor = this[EnumPropertyType.EPT_Action_EnvFarMountain_FogBlendFactor] as KTimeLineBase;
            FogBlendFactor = FogBlendFactor.Clone() as KTimeLineBase;
            FogBlendFactor.Tag = EnumPropertyType.EPT_Action_EnvFarMountain_FogBlendFactor;
            FogBlendFactor.Name = "偏色系数 %";
            retValue.Add(EnumPropertyType.EPT_Action_EnvFarMountain_FogBlendFactor, FogBlendFactor);

            KTimeLineBase TexFactor = this[EnumPropertyType.EPT_Action_EnvFarMountain_TexFactor] as KTimeLineBase;
            TexFactor = TexFactor.Clone() as KTimeLineBase;
            TexFactor.Tag = EnumPropertyType.EPT_Action_EnvFarMountain_TexFactor;
            TexFactor.Name = "贴图明度 %";
            retValue.Add(EnumPropertyType.EPT_Action_EnvFarMountain_TexFactor, TexFactor);

            KTimeLineBase AlphaFactor = this[EnumPropertyType.EPT_Action_EnvFarMountain_AlphaFactor] as KTimeLineBase;
            AlphaFactor = AlphaFactor.Clone() as KTimeLineBase;
            AlphaFactor.Tag = EnumPropertyType.EPT_Action_EnvFarMountain_AlphaFactor;
            AlphaFactor.Name = "透明 %";
            retValue.Add(EnumPropertyType.EPT_Action_EnvFarMountain_AlphaFactor, AlphaFactor);

            KTimeLineBase ColorTexBlendRatio = this[EnumPropertyType.EPT_Action_EnvFarMountain_ColorTexBlendRatio] as KTimeLineBase;
            ColorTexBlendRatio = ColorTexBlendRatio.Clone() as KTimeLineBase;
            ColorTexBlendRatio.Tag = EnumPropertyType.EPT_Action_EnvFarMountain_ColorTexBlendRatio;
            ColorTexBlendRatio.Name = "贴图混合比 %";
            retValue.Add(EnumPropertyType.EPT_Action_EnvFarMountain_ColorTexBlendRatio, ColorTexBlendRatio);


            KTimeLineBase FogColor = this[EnumPropertyType.EPT_Action_EnvFarMountain_FogColor] as KTimeLineBase;
            FogColor = FogColor.Clone() as KTimeLineBase;
            FogColor.Tag = EnumPropertyType.EPT_Action_EnvFarMountain_FogColor;
            FogColor.Name = "偏色";
            retValue.Add(EnumPropertyType.EPT_Action_EnvFarMountain_FogColor, FogColor);

            return retValue;
        }

    }




    /// <summary>
    /// Cloud environment action with visibility and blend-ratio scalar timelines, diffuse and
    /// ambient colour timelines, and two texture paths.
    /// </summary>
    public class KActionEnvCloud : KActionEnvBase
    {
        public KActionEnvCloud()
            : base() { }

        public override void Init()
        {
            base.Init();


            // In GetTimeLines this timeline is labelled as a percentage value.
            KTimeLine Visibility = new KTimeLine();

            Visibility.UsefulRangeMin = this.StartFrame;
            Visibility.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvCloud_Visibility, Visibility);


            KFrameTimeLineColor DiffuseColor = new KFrameTimeLineColor();
            DiffuseColor.UsefulRangeMin = this.StartFrame;
            DiffuseColor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor, DiffuseColor);

            KFrameTimeLineColor AmbientColor = new KFrameTimeLineColor();
            AmbientColor.UsefulRangeMin = this.StartFrame;
            AmbientColor.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvCloud_AmbientColor, AmbientColor);


            KTimeLine ColorTexBlendRatio = new KTimeLine();
            ColorTexBlendRatio.UsefulRangeMin = this.StartFrame;
            ColorTexBlendRatio.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_EnvCloud_ColorTexBlendRatio, ColorTexBlendRatio);





            // Same engine read as for the far-mountain textures, using the cloud property keys.
            // The cast throws on a non-string value.
            string maptexure = (string)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvCloud_ColorTex, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_EnvCloud_ColorTex, maptexure);

            string maptexure1 = (string)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_EnvCloud_ColorTex1, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_EnvCloud_ColorTex1, maptexure1);
        }

        /// <summary>
        /// Returns clones of the four timelines, each tagged with its property key. The two texture
        /// strings stay out of the result.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> retValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase Visibility = this[EnumPropertyType.EPT_Action_EnvCloud_Visibility] as KTimeLineBase;
            Visibility = Visibility.Clone() as KTimeLineBase;
            Visibility.Tag = EnumPropertyType.EPT_Action_EnvCloud_Visibility;
            Visibility.Name = "透明 %";
            retValue.Add(EnumPropertyType.EPT_Action_EnvCloud_Visibility, Visibility);

            KTimeLineBase ColorTexBlendRatio = this[EnumPropertyType.EPT_Action_EnvCloud_ColorTexBlendRatio] as KTimeLineBase;
            ColorTexBlendRatio = ColorTexBlendRatio.Clone() as KTimeLineBase;
            ColorTexBlendRatio.Tag = EnumPropertyType.EPT_Action_EnvCloud_ColorTexBlendRatio;
            ColorTexBlendRatio.Name = "贴图混合比 %";
            retValue.Add(EnumPropertyType.EPT_Action_EnvCloud_ColorTexBlendRatio, ColorTexBlendRatio);


            KTimeLineBase DiffuseColor = this[EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor] as KTimeLineBase;
            DiffuseColor = DiffuseColor.Clone() as KTimeLineBase;
            DiffuseColor.Tag = EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor;
            DiffuseColor.Name = "主色";
            retValue.Add(EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor, DiffuseColor);

            KTimeLineBase AmbientColor = this[EnumPropertyType.EPT_Action_EnvCloud_AmbientColor] as KTimeLineBase;
            AmbientColor = AmbientColor.Clone() as KTimeLineBase;
            AmbientColor.Tag = EnumPropertyType.EPT_Action_EnvCloud_AmbientColor;
            AmbientColor.Name = "副色";
            retValue.Add(EnumPropertyType.EPT_Action_EnvCloud_AmbientColor, AmbientColor);

            return retValue;
        }

    }

}
