/*
 * Fills a spot-light object with property values on Init. After the base initialization, nine
 * properties are each fetched from CommandHelper by this object's ID and property type, unboxed to
 * their expected types, and added with AddKValue in the order listed.
 */
using System;

namespace MovieEditor.DataLayer
{
    public class KObjectSpotLight : KObject
    {
        public KObjectSpotLight()
            : base()
        {

        }
        public override void Init()
        {
            base.Init();

            // Each unboxing cast needs the returned object to hold exactly that type. Null or
            // another boxed numeric type throws, and Init stops with only the earlier values
            // added.
            Single Light_Length = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_Length, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_Length, Light_Length);

            System.Drawing.Color PointLight_Color = (System.Drawing.Color)(CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_PointLight_Color, 0));
            this.AddKValue(EnumPropertyType.EPT_PointLight_Color, PointLight_Color);

            Single Light_Intensity = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_Intensity, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_Intensity, Light_Intensity);

            // Compared with KObjectDirectionalLight, Light_Culloff and Light_Strength are read
            // here, while radius and the two attenuation starts are not.
            Single Light_Culloff = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_Culloff, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_Culloff, Light_Culloff);

            Single Light_Strength = (Single)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_Strength, 0);
            this.AddKValue(EnumPropertyType.EPT_Light_Strength, Light_Strength);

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
