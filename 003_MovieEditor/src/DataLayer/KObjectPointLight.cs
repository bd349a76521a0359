/*
 * Builds the property tables for four kinds of light: point, directional, spot and rectangular
 * area lights. Each Init calls base.Init() first and then registers its keys one at a time. Most
 * keys are read by ID through CommandHelper.GetObjectProperty and unboxed to the expected type; a
 * few are set to fixed values. The classes share many keys, including EPT_PointLight_Color, used
 * by all four, and EPT_PointLight_Radius, used by every class except the spot light. A change to
 * how a shared key is read or typed has to be repeated in each class that adds it.
 */
using System.Drawing;

namespace MovieEditor.DataLayer
{
    //-----------点光源
    public class KObjectPointLight : KObject
    {
        public KObjectPointLight()
        {

        }

        /// <summary>
        /// Registers the point light's keys in a fixed order: radius, color and inner radius, then
        /// intensity and shadow settings, then frequency and flash darkness. After those come the
        /// IES and mask settings, the player and scene flags, the custom attenuation control
        /// points, and finally the OIT shadow and sharpen flags.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Every query unboxes straight to its target type. A different boxed type, such as a
            // double where float is expected, or null for a value type, makes the cast throw. Init
            // then ends with only the earlier keys added.
            float fRadius = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_Radius, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Radius, fRadius);

            // The color is unboxed as System.Drawing.Color, which is a struct, so the query must
            // return a boxed Color. Null here throws rather than giving an empty color.
            System.Drawing.Color crColor = (System.Drawing.Color)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_Color, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Color, crColor);

            float fInnerRadius = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_InnerRadius, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_InnerRadius, fInnerRadius);

            // Intensity and the shadow keys below use the general EPT_Light_ prefix, and the other
            // light classes register these keys too. Radius, color and inner radius use the
            // EPT_PointLight_ prefix instead.
            float fIntensity = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Intensity, 0);
            AddKValue(EnumPropertyType.EPT_Light_Intensity, fIntensity);

            // The locals bshadowengine and bUpdateShadowMap carry the CastShadow and IsDynamic
            // values. The key passed to AddKValue, not the local name, decides where each value is
            // stored.
            bool bshadowengine = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_CastShadow, 0);
            AddKValue(EnumPropertyType.EPT_Light_CastShadow, bshadowengine);

            bool bUpdateShadowMap = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_IsDynamic, 0);
            AddKValue(EnumPropertyType.EPT_Light_IsDynamic, bUpdateShadowMap);

            float fStrength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Strength, 0);
            AddKValue(EnumPropertyType.EPT_Light_Strength, fStrength);
                                               
            float fNearPlane = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_NearPlane, 0);
            AddKValue(EnumPropertyType.EPT_Light_NearPlane, fNearPlane);

            float fDepthBias = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_DepthBias, 0);
            AddKValue(EnumPropertyType.EPT_Light_DepthBias, fDepthBias);


            // TextureSizeMode is the only int among the shadow settings, so its query must return
            // a boxed int.
            int nTextureSizeMode = (int)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_TextureSizeMode, 0);
            AddKValue(EnumPropertyType.EPT_Light_TextureSizeMode, nTextureSizeMode);


            float fIntensityAtten = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_IntensityAtten, 0);
            AddKValue(EnumPropertyType.EPT_Light_IntensityAtten, fIntensityAtten);
                      
            // Frequency and FlashDarkness are registered only by the point light, not by the
            // directional, spot or area light.
            float fFrequency = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Frequency, 0);
            AddKValue(EnumPropertyType.EPT_Light_Frequency, fFrequency);


            float fFlashDarkness = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_FlashDarkness, 0);
            AddKValue(EnumPropertyType.EPT_Light_FlashDarkness, fFlashDarkness);

            // The IES settings are a flag, a scale and a texture name, and they also appear only
            // in this class. The texture name is cast to string, so a null result is stored as
            // null instead of throwing.
            bool bUseIESIntensity = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_UseIESIntensity, 0);
            AddKValue(EnumPropertyType.EPT_Light_UseIESIntensity, bUseIESIntensity);

            float fIESItensityScale = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_IESItensityScale, 0);
            AddKValue(EnumPropertyType.EPT_Light_IESItensityScale, fIESItensityScale);

            string strTextureIES = (string)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_TextureIES, 0);
            AddKValue(EnumPropertyType.EPT_Light_TextureIES, strTextureIES);

            // SourceLength is also registered by the area light, which adds SourceRadius beside
            // it.
            float fSourceLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_SourceLength, 0);
            AddKValue(EnumPropertyType.EPT_Light_SourceLength, fSourceLength);
            
            // This group of mask length, scale, outer length, texture and MaskPosPow is repeated
            // with the same keys and types in the directional and spot lights.
            float fMaskLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskLength, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskLength, fMaskLength);

            float fMaskScale= (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskScale, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskScale, fMaskScale);

            float fMaskOuterLength= (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskOuterLength, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskOuterLength, fMaskOuterLength);

            string strTextureMask = (string)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_TextureMask, 0);
            AddKValue(EnumPropertyType.EPT_Light_TextureMask, strTextureMask); 

			// MaskPosPow is unboxed as KVector3, so the query must hand back exactly that type.
			KVector3 MaskPosPow = (KVector3)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskPosPow, 0);
			AddKValue(EnumPropertyType.EPT_Light_MaskPosPow, MaskPosPow); 

            bool bIsFroPlayer = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_ForPlayer, 0);
            AddKValue(EnumPropertyType.EPT_Light_ForPlayer, bIsFroPlayer);

            // These three are not queried. Each new light starts enabled for player and scene with
            // the specified-light flag off, and the directional and spot lights repeat the same
            // three defaults.
            bool bEnableForPlayer = true;            
            AddKValue(EnumPropertyType.EPT_Light_EnableForPlayer, bEnableForPlayer);
            bool bEnableForScene = true;
            AddKValue(EnumPropertyType.EPT_Light_EnableForScene, bEnableForScene);
            bool bEnableAssignedLight = false;
            AddKValue(EnumPropertyType.EPT_Light_EnableSpecifiedLight, bEnableAssignedLight);

            // The custom attenuation flag and its two KVector4 control point sets, CotrolPointDis
            // and CotrolPointAtten, are registered only by the point light.
            bool bEnableCustomAtten = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_EnableCustomAtten, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_EnableCustomAtten, bEnableCustomAtten);

            KVector4 ControlPointDis = (KVector4)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_CotrolPointDis, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_CotrolPointDis, ControlPointDis);

            KVector4 ControlPointAtten = (KVector4)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_CotrolPointAtten, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_CotrolPointAtten, ControlPointAtten);

            // The OIT shadow and shadow sharpen flags close the point light's list. The
            // directional and spot lights read the same pair just before their mask group.
            bool bEnableCastOITShadow = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_EnableCastOITShadow, 0);
            AddKValue(EnumPropertyType.EPT_Light_EnableCastOITShadow, bEnableCastOITShadow);

            bool bEnableShadowSharpen = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_EnableShadowSharpen, 0);
            AddKValue(EnumPropertyType.EPT_Light_EnableShadowSharpen, bEnableShadowSharpen);
        }
    }
    //-----------平行光
    public class KObjectDirectionalLight : KObject
    {
        public KObjectDirectionalLight()
        {

        }

        /// <summary>
        /// Registers directional light keys. It reuses the point light's radius and color keys,
        /// adds length and the radial and axial attenuation starts, then the shared shadow, player
        /// and scene, OIT and mask settings. It has no inner radius, IES, frequency or custom
        /// attenuation keys.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Radius and color are stored under EPT_PointLight_ keys here too, so a directional
            // light's radius and color sit under the same keys as a point light's.
            float fRadius = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_Radius, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Radius, fRadius);

            System.Drawing.Color crColor = (System.Drawing.Color)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_Color, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Color, crColor);

            float fIntensity = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Intensity, 0);
            AddKValue(EnumPropertyType.EPT_Light_Intensity, fIntensity);

            // Length and the two attenuation starts are read as floats. RadialAttenuationStart and
            // AxialAttenuationStart are registered only by this class.
            float fLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Length, 0);
            AddKValue(EnumPropertyType.EPT_Light_Length, fLength);
         
            float fRadialAttenuationStart = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_RadialAttenuationStart, 0);
            AddKValue(EnumPropertyType.EPT_Light_RadialAttenuationStart, fRadialAttenuationStart);

            float fAxialAttenuationStart = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_AxialAttenuationStart, 0);
            AddKValue(EnumPropertyType.EPT_Light_AxialAttenuationStart, fAxialAttenuationStart);

            bool bshadowengine = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_CastShadow, 0);
            AddKValue(EnumPropertyType.EPT_Light_CastShadow, bshadowengine);

            bool bUpdateShadowMap = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_IsDynamic, 0);
            AddKValue(EnumPropertyType.EPT_Light_IsDynamic, bUpdateShadowMap);

            float fStrength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Strength, 0);
            AddKValue(EnumPropertyType.EPT_Light_Strength, fStrength);

            float fNearPlane = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_NearPlane, 0);
            AddKValue(EnumPropertyType.EPT_Light_NearPlane, fNearPlane);

            float fDepthBias = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_DepthBias, 0);
            AddKValue(EnumPropertyType.EPT_Light_DepthBias, fDepthBias);


            int nTextureSizeMode = (int)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_TextureSizeMode, 0);
            AddKValue(EnumPropertyType.EPT_Light_TextureSizeMode, nTextureSizeMode);
         
            bool bIsFroPlayer = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_ForPlayer, 0);
            AddKValue(EnumPropertyType.EPT_Light_ForPlayer, bIsFroPlayer);

            // These are the same fixed defaults as the point light: enabled for player and scene,
            // specified-light flag off, none of them queried by ID.
            bool bEnableForPlayer = true;            
            AddKValue(EnumPropertyType.EPT_Light_EnableForPlayer, bEnableForPlayer);
            bool bEnableForScene = true;
            AddKValue(EnumPropertyType.EPT_Light_EnableForScene, bEnableForScene);
            bool bEnableAssignedLight = false;
            AddKValue(EnumPropertyType.EPT_Light_EnableSpecifiedLight, bEnableAssignedLight);

            bool bEnableCastOITShadow = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_EnableCastOITShadow, 0);
            AddKValue(EnumPropertyType.EPT_Light_EnableCastOITShadow, bEnableCastOITShadow);

            bool bEnableShadowSharpen = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_EnableShadowSharpen, 0);
            AddKValue(EnumPropertyType.EPT_Light_EnableShadowSharpen, bEnableShadowSharpen);

            // Here the mask group follows the OIT and sharpen flags, whereas the point light reads
            // it before the player flags. The keys and types are the same; only the order of
            // registration differs.
            float fMaskLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskLength, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskLength, fMaskLength);

            float fMaskScale = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskScale, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskScale, fMaskScale);

            float fMaskOuterLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskOuterLength, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskOuterLength, fMaskOuterLength);

            string strTextureMask = (string)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_TextureMask, 0);
            AddKValue(EnumPropertyType.EPT_Light_TextureMask, strTextureMask);

            KVector3 MaskPosPow = (KVector3)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskPosPow, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskPosPow, MaskPosPow);
        }
    }
    //-----------聚光灯
    public class KObjectSpotLight : KObject
    {
        public KObjectSpotLight()
        {

        }

        /// <summary>
        /// Registers spot light keys, starting with length instead of radius. Then come color,
        /// intensity and the Culloff and InterCulloff values, followed by the shadow, player and
        /// scene, OIT and mask settings shared with the directional light.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The spot light registers no EPT_PointLight_Radius key. It reads Length first, a key
            // also read by the directional light.
            float fLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Length, 0);
            AddKValue(EnumPropertyType.EPT_Light_Length, fLength);

            System.Drawing.Color crColor = (System.Drawing.Color)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_Color, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Color, crColor);

            float fIntensity = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Intensity, 0);
            AddKValue(EnumPropertyType.EPT_Light_Intensity, fIntensity);

            // Culloff and InterCulloff are read as floats and are registered only by the spot
            // light.
            float fCulloff = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Culloff, 0);
            AddKValue(EnumPropertyType.EPT_Light_Culloff, fCulloff);
            
            float fInterCulloff = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_InterCulloff, 0);
            AddKValue(EnumPropertyType.EPT_Light_InterCulloff, fInterCulloff);

            float fStrength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Strength, 0);
            AddKValue(EnumPropertyType.EPT_Light_Strength, fStrength);

            bool bshadowengine = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_CastShadow, 0);
            AddKValue(EnumPropertyType.EPT_Light_CastShadow, bshadowengine);

            bool bUpdateShadowMap = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_IsDynamic, 0);
            AddKValue(EnumPropertyType.EPT_Light_IsDynamic, bUpdateShadowMap);

            float fNearPlane = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_NearPlane, 0);
            AddKValue(EnumPropertyType.EPT_Light_NearPlane, fNearPlane);

            float fDepthBias = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_DepthBias, 0);
            AddKValue(EnumPropertyType.EPT_Light_DepthBias, fDepthBias);


            int nTextureSizeMode = (int)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_TextureSizeMode, 0);
            AddKValue(EnumPropertyType.EPT_Light_TextureSizeMode, nTextureSizeMode);
                                   
            bool bIsFroPlayer = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_ForPlayer, 0);
            AddKValue(EnumPropertyType.EPT_Light_ForPlayer, bIsFroPlayer);

            // These fixed defaults match the point and directional lights.
            bool bEnableForPlayer = true;            
            AddKValue(EnumPropertyType.EPT_Light_EnableForPlayer, bEnableForPlayer);
            bool bEnableForScene = true;
            AddKValue(EnumPropertyType.EPT_Light_EnableForScene, bEnableForScene);
            bool bEnableAssignedLight = false;
            AddKValue(EnumPropertyType.EPT_Light_EnableSpecifiedLight, bEnableAssignedLight);

            bool bEnableCastOITShadow = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_EnableCastOITShadow, 0);
            AddKValue(EnumPropertyType.EPT_Light_EnableCastOITShadow, bEnableCastOITShadow);

            bool bEnableShadowSharpen = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_EnableShadowSharpen, 0);
            AddKValue(EnumPropertyType.EPT_Light_EnableShadowSharpen, bEnableShadowSharpen);

            // The mask settings are read last, in the same order and with the same types as in the
            // directional light.
            float fMaskLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskLength, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskLength, fMaskLength);

            float fMaskScale = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskScale, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskScale, fMaskScale);

            float fMaskOuterLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskOuterLength, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskOuterLength, fMaskOuterLength);

            string strTextureMask = (string)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_TextureMask, 0);
            AddKValue(EnumPropertyType.EPT_Light_TextureMask, strTextureMask);

            KVector3 MaskPosPow = (KVector3)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_MaskPosPow, 0);
            AddKValue(EnumPropertyType.EPT_Light_MaskPosPow, MaskPosPow);
        }
    }
    //-----------区域光
    public class KObjectRectLight : KObject
    {
        public KObjectRectLight()
        {

        }

        /// <summary>
        /// Registers only six keys for the area light: radius, color, intensity, the cast-shadow
        /// flag, and the source length and radius. It has none of the player and scene flags,
        /// dynamic shadow, depth bias or mask settings the other lights add.
        /// </summary>
        public override void Init()
        {
            base.Init();

            float fRadius = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_Radius, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Radius, fRadius);

            // Color here is the short form, resolved through the using System.Drawing directive at
            // the top of the file. It names the same type as System.Drawing.Color in the other
            // classes.
            Color crColor = (System.Drawing.Color)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_PointLight_Color, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Color, crColor);

            float fIntensity = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_Intensity, 0);
            AddKValue(EnumPropertyType.EPT_Light_Intensity, fIntensity);

            bool bshadowengine = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_CastShadow, 0);
            AddKValue(EnumPropertyType.EPT_Light_CastShadow, bshadowengine);

            float fSourceLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_SourceLength, 0);
            AddKValue(EnumPropertyType.EPT_Light_SourceLength, fSourceLength);

            // SourceRadius is registered only by the area light; SourceLength is shared with the
            // point light.
            float fSourceRadius = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Light_SourceRadius, 0);
            AddKValue(EnumPropertyType.EPT_Light_SourceRadius, fSourceRadius);
        }
    }
}
