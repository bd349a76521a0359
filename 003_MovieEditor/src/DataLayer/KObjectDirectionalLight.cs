/*
 * Fills a directional-light object with its property values on Init. After the base
 * initialization, each property is fetched from CommandHelper by this object's ID and property
 * type, unboxed to its expected type, and stored with AddKValue, one at a time in a fixed order.
 */
using System;
namespace MovieEditor.DataLayer
{
    public class KObjectDirectionalLight:KObject
    {
        public KObjectDirectionalLight() : base()
        {

        }
        public override void Init()
        {
            // Base initialization runs first, before this subclass adds any values of its own.
            base.Init();

            // The unboxing cast needs the returned object to be exactly a boxed Single. A boxed
            // Double, a boxed Int32 or null throws, which stops Init midway with only the earlier
            // values added.
            Single PointLight_Radius = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_PointLight_Radius, 0);
            this.AddKValue(EnumPropertyType.EPT_PointLight_Radius, PointLight_Radius);
           
            // Color is a struct, so this cast also throws on null or on any other boxed type
            // instead of falling back to a default color.
            System.Drawing.Color PointLight_Color = (System.Drawing.Color)(CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_PointLight_Color, 0));
            this.AddKValue(EnumPropertyType.EPT_PointLight_Color, PointLight_Color);
            
            Single Light_Intensity = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_Intensity, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_Intensity, Light_Intensity);

            Single Light_Length = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_Length, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_Length, Light_Length);

            Single Light_RadialAttenuationStart = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_RadialAttenuationStart, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_RadialAttenuationStart, Light_RadialAttenuationStart);

            Single Light_AxialAttenuationStart = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_AxialAttenuationStart, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_AxialAttenuationStart, Light_AxialAttenuationStart);

            // The same unboxing rule applies here: a boxed integer such as 1 is not accepted as
            // true.
            Boolean Light_CastShadow = (Boolean)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_CastShadow, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_CastShadow, Light_CastShadow);

            Single Light_NearPlane = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_NearPlane, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_NearPlane, Light_NearPlane);

            Single Light_DepthBias = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_DepthBias, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_DepthBias, Light_DepthBias);

            // This value is read as Int32, unlike the Single values above, so the stored property
            // must be a boxed int.
            Int32 Light_TextureSizeMode = (Int32)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_TextureSizeMode, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_TextureSizeMode, Light_TextureSizeMode);


        }


    }
}
