/*
 * Packs one editor property value into an unmanaged buffer and sends it to the engine as a data
 * command, for either a scene object (SetObjectProperty) or the plot as a whole (SetPlotProperty).
 * Each method works in two passes over the property type: the first switch picks the buffer size
 * and the second converts the boxed value into that buffer. The methods then fill a
 * KMovieCommandArg that points at the buffer and pass it to EngineLayer.atlEditor.OnDataAction
 * through InteractiveHelper. The buffer is released only after that call returns. When a property
 * is added, both switches and the size must be kept in step.
 */
using System;
using MovieEngineCLR;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MovieEditor.DataLayer;
namespace MovieEditor
{
    public partial class CommandHelper
    {
        /// <summary>
        /// 设置角色的属性，每个角色种类可以有不同的属性
        /// </summary>
        public static void SetObjectProperty(uint ObjectID, EnumPropertyType propertyType, UInt32 nPropertyID, object _Value)
        {
            // The length chosen here is the exact size the second switch must write. If a case is
            // added to one switch and not the other, the buffer and the bytes copied into it will
            // not match.
            int nBufferLength = 0;
            // First pass: decides only the byte count. It does not touch _Value, except for track
            // key points, whose size depends on the instance.
            switch (propertyType)
            {
                // These three types return without allocating anything or calling the engine, so
                // setting them through this method has no effect.
                case EnumPropertyType.EPT_IllEgalType:
                case EnumPropertyType.EPT_TEXT:
                case EnumPropertyType.EPT_RESOURCE_NAME:
                    return;
                case EnumPropertyType.EPT_MovieActor_IsRealTimeInterpolate:
                case EnumPropertyType.EPT_MovieActor_FlexibleBodyImportance:
                case EnumPropertyType.EPT_MovieActor_EnableAutoScaleWhenBinded:
                case EnumPropertyType.EPT_MovieActor_AutoScaleValueMale:
                case EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleBoy:
                case EnumPropertyType.EPT_MovieActor_AutoScaleValueFemale:
                case EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleGirl:
                case EnumPropertyType.EPT_MovieActor_EnableFlexibleAnimation:
                case EnumPropertyType.EPT_MovieActor_RtxForceEnable:
                case EnumPropertyType.EPT_MovieActor_RtxForceDisable:
                case EnumPropertyType.EPT_MovieActor_RtxRadius:
                case EnumPropertyType.EPT_MovieActor_IsCreateApex:
                case EnumPropertyType.EPT_MovieActor_IsMainPlayer:
                case EnumPropertyType.EPT_MovieActor_EnableDecal:
                case EnumPropertyType.EPT_MovieActor_LodLevel:
                case EnumPropertyType.EPT_MovieActor_CullLevel:
                case EnumPropertyType.EPT_MovieActor_EnableCombiMesh:
                    // This 4-byte group mixes flags, floats and ints. The width is shared, but the
                    // encoding is picked separately in the second switch. For example,
                    // IsMainPlayer is written as 0 or 1, RtxRadius as a float, and LodLevel as an
                    // int.
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_MovieActor_PartMesh:
                case EnumPropertyType.EPT_MovieActor_DefaultAniName:
                case EnumPropertyType.EPT_MovieActor_TagName:
                    // String properties get a fixed 520-byte buffer, whatever the length of the
                    // string passed in.
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    // 8 bytes holds the two-element ValueArray of the KIntVector2 that the second
                    // switch copies. EPT_FLEXEFFECT_LifeTime uses the same size and the same copy.
                    nBufferLength = 8;
                    break;
                case EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag:
                case EnumPropertyType.EPT_Object_ElementID:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Object_Camera_InitRoll:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Object_Camera_Enable:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Object_CameraTarget_Trans:
                case EnumPropertyType.EPT_Object_CameraTarget_InitTrans:
                    // Sized by the marshaled layout of float3, because the second switch copies a
                    // Positon3D converted with ToFloat3.
                    nBufferLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float3));
                    break;
                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    // 26 four-byte elements, giving 104 bytes. The second switch copies 26 floats
                    // from a float[] to match.
                    nBufferLength = 26 * 4;
                    break;
                case EnumPropertyType.EPT_Object_Actor_MetaFaceParams:
                    // 187 × 4 = 748 bytes, matching the 187 floats copied later.
                    nBufferLength = 187 * 4;
                    break;
                case EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams:
                    // 146 × 4 = 584 bytes, matching the 146 floats copied later.
                    nBufferLength = 146 * 4;
                    break;
                case EnumPropertyType.EPT_Object_Actor_BodyDefIni:
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_Object_Actor_BodyParams:
                    // 30 × 4 = 120 bytes, filled later from an int[] of 30 entries.
                    nBufferLength = 30 * 4;
                    break;
                case EnumPropertyType.EPT_Object_CanDelete:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Data_Track_KeyPoint:
                    // The size comes from the track instance itself, so this is the only case in
                    // the first pass that casts _Value. A value that is not a KTrack throws
                    // InvalidCastException here, before any buffer is allocated.
                    nBufferLength = ((KTrack)_Value).Size();
                    break;
                case EnumPropertyType.EPT_Data_Track_ShowPointDummy:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Object_Selectable:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Object_Visable:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Object_Trans:
                case EnumPropertyType.EPT_Object_InitTrans:
                case EnumPropertyType.EPT_Object_LocalTrans:
                    // KTRSValue.Size() is called on the type and needs no instance. All three
                    // transform properties share this size and the later copy from ktrs.TRS.
                    nBufferLength = KTRSValue.Size();
                    break;
                case EnumPropertyType.EPT_Object_Node_Text:
                case EnumPropertyType.EPT_SceneNode_SlotName:
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_MoviePlayer_HideSocket:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_MoviePlayer_BodyType:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_PointLight_Color:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_PointLight_Radius:
                case EnumPropertyType.EPT_PointLight_InnerRadius:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_PointLight_CotrolPointDis:
                case EnumPropertyType.EPT_PointLight_CotrolPointAtten:
                    // Both control-point properties are sized as one float4. The second switch
                    // accepts either a KVector4 or a string that parses to one.
                    nBufferLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float4));
                    break;
                case EnumPropertyType.EPT_PointLight_EnableCustomAtten:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Light_CastShadow:
                case EnumPropertyType.EPT_Light_IsDynamic:
                case EnumPropertyType.EPT_Light_TextureSizeMode:
                case EnumPropertyType.EPT_Light_ForPlayer:
                case EnumPropertyType.EPT_Light_UseIESIntensity:
                case EnumPropertyType.EPT_Light_EnableForPlayer:
                case EnumPropertyType.EPT_Light_EnableForScene:
                case EnumPropertyType.EPT_Light_EnableSpecifiedLight:
                case EnumPropertyType.EPT_Light_EnableCastOITShadow:
                case EnumPropertyType.EPT_Light_EnableShadowSharpen:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Light_Intensity:
                case EnumPropertyType.EPT_Light_NearPlane:
                case EnumPropertyType.EPT_Light_DepthBias:
                case EnumPropertyType.EPT_Light_Length:
                case EnumPropertyType.EPT_Light_RadialAttenuationStart:
                case EnumPropertyType.EPT_Light_AxialAttenuationStart:
                case EnumPropertyType.EPT_Light_Culloff:
                case EnumPropertyType.EPT_Light_InterCulloff:
                case EnumPropertyType.EPT_Light_Strength:
                case EnumPropertyType.EPT_Light_IntensityAtten:
                case EnumPropertyType.EPT_Light_Frequency:
                case EnumPropertyType.EPT_Light_FlashDarkness:
                case EnumPropertyType.EPT_Light_IESItensityScale:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Light_SourceLength:
                case EnumPropertyType.EPT_Light_SourceRadius:
                case EnumPropertyType.EPT_Light_MaskLength:
                case EnumPropertyType.EPT_Light_MaskScale:
                case EnumPropertyType.EPT_Light_MaskOuterLength:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Light_MaskPosPow:
                    nBufferLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float3));
                    break;
                case EnumPropertyType.EPT_Light_TextureIES:
                case EnumPropertyType.EPT_Light_TextureMask:
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_Decal_MaterialName:
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_Decal_OrderNum:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_Type:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_EntityCount:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_AlwaysAroundPlayer:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_IsSquare:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_Quad:
                    // Sized as float4 to match the KVector4.ToFloat4 copy below.
                    nBufferLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float4));
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_BOX:
                case EnumPropertyType.EPT_FLEXEFFECT_LocalPos:
                case EnumPropertyType.EPT_FLEXEFFECT_EmitDir:
                    nBufferLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float3));
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_Weight:
                    // Sized as float2 to match the KVector2.ToFloat2 copy below.
                    nBufferLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float2));
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_EmitSpeed:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_IsEmitter:
                    nBufferLength = 4;
                    break;                
                case EnumPropertyType.EPT_FLEXEFFECT_Emittance:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_Color:
                    // Sized by the marshaled f4color layout. The second switch fills it with four
                    // channels scaled to the range 0 to 1.
                    nBufferLength = Marshal.SizeOf(typeof(f4color));
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_LifeTime:
                    // 8 bytes, filled with the two values of a KIntVector2, the same as
                    // EPT_MovieActor_MaterialDetail.
                    nBufferLength = 8;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_IsEmitCyclic:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_FLEXEFFECT_Material:
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_Material_ModelName:
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_GlobalObject_UseForExportAnchorPoint:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_GlobalObject_AnchorPointState:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_WWISE_EVENT_ID:
                    // Convert.ToInt32(4) simply yields 4, the width of the uint event ID written
                    // later.
                    nBufferLength = Convert.ToInt32(4);
                    break;
                case EnumPropertyType.EPT_WWISE_BANK_NAME:
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_WWISE_EVENT_NAME:
                    nBufferLength = 520;
                    break;
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Albedo:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Emissive:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Extinction:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseWeight:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseCustomTranslation:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_NoisePowValue:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Phase:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_BoxEdgeAttenuation:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseTexCoordScale:
                    nBufferLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float3));
                    break;
                default:
                    // Any type not listed above shows a message box naming the type and returns.
                    // Nothing is allocated and the engine is not called.
                    MessageBox.Show("CommandHelper::SetObjectProperty, PropertyType < " + propertyType.ToString() + " >值无效！");
                    return;
            }

            // Allocates the unmanaged buffer of the chosen length. Its pointer and length are
            // passed to the engine below, and it is freed at the end of the method.
            AtlDataHelper VariableIn = new AtlDataHelper(nBufferLength);
            // Second pass: converts _Value into the buffer. Checked case by case, every type that
            // reaches here from the first switch has a matching case below. The casts throw if the
            // caller passes a value of a different runtime type.
            switch (propertyType)
            {
                case EnumPropertyType.EPT_Object_Trans:
                case EnumPropertyType.EPT_Object_InitTrans:
                case EnumPropertyType.EPT_Object_LocalTrans:
                    // Copies the TRS payload of the transform into the KTRSValue.Size() bytes
                    // allocated for it.
                    KTRSValue ktrs = (KTRSValue)_Value;
                    VariableIn.CopyFrom(ktrs.TRS);
                    break;

                case EnumPropertyType.EPT_FLEXEFFECT_Weight:
                    KVector2 v2 = (KVector2)_Value;
                    // Converts the 2D vector to float2 so the bytes match the marshaled size
                    // reserved above.
                    VariableIn.CopyFrom(v2.ToFloat2());
                    break;

                case EnumPropertyType.EPT_Light_MaskPosPow:
                case EnumPropertyType.EPT_FLEXEFFECT_BOX:
                case EnumPropertyType.EPT_FLEXEFFECT_LocalPos:
                case EnumPropertyType.EPT_FLEXEFFECT_EmitDir:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseTexCoordScale:
                    KVector3 v3 = (KVector3)_Value;
                    // These five properties all take a KVector3, flattened to float3 to match
                    // their float3-sized buffer.
                    VariableIn.CopyFrom(v3.ToFloat3());
                    break;
                
                case EnumPropertyType.EPT_FLEXEFFECT_Quad:
                    KVector4 v4 = (KVector4)_Value;
                    // A 4-component vector flattened to float4 for the quad property.
                    VariableIn.CopyFrom(v4.ToFloat4());
                    break;

                case EnumPropertyType.EPT_PointLight_CotrolPointDis:
                case EnumPropertyType.EPT_PointLight_CotrolPointAtten:
                    // The control-point properties accept either a KVector4 or its string form,
                    // parsed with KVector4.Parse. Any other value type writes nothing into the
                    // buffer before it is sent.
                    if (_Value is KVector4)
                    {
                        KVector4 vec4 = (KVector4)_Value;
                        VariableIn.CopyFrom(vec4.ToFloat4());
                    }
                    else if (_Value is string)
                    {
                        KVector4 vec4 = KVector4.Parse((string)_Value);
                        VariableIn.CopyFrom(vec4.ToFloat4());
                    }
                    break;

                case EnumPropertyType.EPT_FLEXEFFECT_Color:
                    // Converts each 0 to 255 channel of the Color to a float in 0 to 1. For
                    // example, R = 255 becomes 1.0 and R = 128 becomes about 0.502. Alpha is
                    // scaled the same way.
                    Color val = (Color)_Value;
                    f4color colorVal;
                    colorVal.r = ((float)val.R) / 255.0f;
                    colorVal.g = ((float)val.G) / 255.0f;
                    colorVal.b = ((float)val.B) / 255.0f;
                    colorVal.a = ((float)val.A) / 255.0f;

                    VariableIn.CopyFrom(colorVal);
                    break;

                case EnumPropertyType.EPT_Object_CameraTarget_Trans:
                case EnumPropertyType.EPT_Object_CameraTarget_InitTrans:
                    // The camera-target position is flattened to float3, matching the float3 size
                    // chosen in the first pass.
                    Positon3D vec = (Positon3D)_Value;
                    VariableIn.CopyFrom(vec.ToFloat3());
                    break;

                case EnumPropertyType.EPT_MovieActor_FlexibleBodyImportance:
                case EnumPropertyType.EPT_MovieActor_AutoScaleValueMale:
                case EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleBoy:
                case EnumPropertyType.EPT_MovieActor_AutoScaleValueFemale:
                case EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleGirl:
                case EnumPropertyType.EPT_MovieActor_RtxRadius:
                case EnumPropertyType.EPT_Object_Camera_InitRoll:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio:
                case EnumPropertyType.EPT_PointLight_Radius:
                case EnumPropertyType.EPT_PointLight_InnerRadius:
                case EnumPropertyType.EPT_Light_Intensity:
                case EnumPropertyType.EPT_Light_NearPlane:
                case EnumPropertyType.EPT_Light_DepthBias:
                case EnumPropertyType.EPT_Light_Length:
                case EnumPropertyType.EPT_Light_RadialAttenuationStart:
                case EnumPropertyType.EPT_Light_AxialAttenuationStart:
                case EnumPropertyType.EPT_Light_Culloff:
                case EnumPropertyType.EPT_Light_InterCulloff:
                case EnumPropertyType.EPT_Light_Strength:
                case EnumPropertyType.EPT_Light_IntensityAtten:
                case EnumPropertyType.EPT_Light_Frequency:
                case EnumPropertyType.EPT_Light_FlashDarkness:
                case EnumPropertyType.EPT_Light_IESItensityScale:
                case EnumPropertyType.EPT_Light_SourceLength:
                case EnumPropertyType.EPT_Light_SourceRadius:
                case EnumPropertyType.EPT_Light_MaskLength:
                case EnumPropertyType.EPT_Light_MaskScale:
                case EnumPropertyType.EPT_Light_MaskOuterLength:
                case EnumPropertyType.EPT_FLEXEFFECT_EmitSpeed:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Extinction:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseWeight:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseCustomTranslation:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_NoisePowValue:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Phase:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_BoxEdgeAttenuation:
                    float fVal = (float)Convert.ToDouble(_Value);
                    VariableIn.CopyFrom(fVal);
                    break;

                case EnumPropertyType.EPT_Data_Track_KeyPoint:
                    // The track serializes itself straight into the unmanaged buffer, using the
                    // pointer and the length taken from KTrack.Size() in the first pass.
                    KTrack.WriteToBuffer((KTrack)_Value, VariableIn.Ptr, VariableIn.Length);
                    break;

                case EnumPropertyType.EPT_MovieActor_LodLevel:
                case EnumPropertyType.EPT_MovieActor_CullLevel:
                case EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag:
                case EnumPropertyType.EPT_Object_ElementID:
                case EnumPropertyType.EPT_GlobalObject_AnchorPointState:
                case EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType:
                case EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum:
                case EnumPropertyType.EPT_MoviePlayer_BodyType:
                case EnumPropertyType.EPT_Light_TextureSizeMode:
                case EnumPropertyType.EPT_Decal_OrderNum:
                case EnumPropertyType.EPT_FLEXEFFECT_Type:
                case EnumPropertyType.EPT_FLEXEFFECT_EntityCount:
                case EnumPropertyType.EPT_FLEXEFFECT_Emittance:
                    // This is an unboxing cast, so _Value must be a boxed int exactly. A boxed
                    // uint, long or enum of another underlying type throws InvalidCastException.
                    int nIntVal = (int)_Value;
                    VariableIn.CopyFrom(nIntVal);
                    break;

                case EnumPropertyType.EPT_WWISE_EVENT_ID:
                    // The event ID must arrive as a boxed uint. A boxed int throws
                    // InvalidCastException even when its value is non-negative.
                    uint nEventID = (uint)_Value;
                    VariableIn.CopyFrom(nEventID);
                    break;

                case EnumPropertyType.EPT_MovieActor_IsRealTimeInterpolate:
                case EnumPropertyType.EPT_MovieActor_EnableAutoScaleWhenBinded:
                case EnumPropertyType.EPT_MovieActor_EnableFlexibleAnimation:
                case EnumPropertyType.EPT_MovieActor_RtxForceEnable:
                case EnumPropertyType.EPT_MovieActor_RtxForceDisable:
                case EnumPropertyType.EPT_MovieActor_IsCreateApex:
                case EnumPropertyType.EPT_MovieActor_IsMainPlayer:
                case EnumPropertyType.EPT_MovieActor_EnableDecal:
                case EnumPropertyType.EPT_MovieActor_EnableCombiMesh:
                case EnumPropertyType.EPT_Object_Camera_Enable:
                case EnumPropertyType.EPT_Object_CanDelete:
                case EnumPropertyType.EPT_Data_Track_ShowPointDummy:
                case EnumPropertyType.EPT_Object_Selectable:
                case EnumPropertyType.EPT_Object_Visable:
                case EnumPropertyType.EPT_GlobalObject_UseForExportAnchorPoint:
                case EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint:
                case EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise:
                case EnumPropertyType.EPT_MoviePlayer_HideSocket:
                case EnumPropertyType.EPT_PointLight_EnableCustomAtten:
                case EnumPropertyType.EPT_Light_CastShadow:
                case EnumPropertyType.EPT_Light_IsDynamic:
                case EnumPropertyType.EPT_Light_ForPlayer:
                case EnumPropertyType.EPT_Light_UseIESIntensity:
                case EnumPropertyType.EPT_Light_EnableForPlayer:
                case EnumPropertyType.EPT_Light_EnableForScene:
                case EnumPropertyType.EPT_Light_EnableSpecifiedLight:
                case EnumPropertyType.EPT_Light_EnableCastOITShadow:
                case EnumPropertyType.EPT_Light_EnableShadowSharpen:
                case EnumPropertyType.EPT_FLEXEFFECT_AlwaysAroundPlayer:
                case EnumPropertyType.EPT_FLEXEFFECT_IsSquare:
                case EnumPropertyType.EPT_FLEXEFFECT_IsEmitter:
                case EnumPropertyType.EPT_FLEXEFFECT_IsEmitCyclic:
                    // Flags travel as a 4-byte int: true becomes 1 and false becomes 0. _Value
                    // must be a boxed bool.
                    int iVal = ((bool)_Value) ? 1 : 0;
                    VariableIn.CopyFrom(iVal);
                    break;

                case EnumPropertyType.EPT_MovieActor_PartMesh:
                case EnumPropertyType.EPT_MovieActor_DefaultAniName:
                case EnumPropertyType.EPT_MovieActor_TagName:
                case EnumPropertyType.EPT_Object_Actor_BodyDefIni:
                case EnumPropertyType.EPT_Object_Node_Text:
                case EnumPropertyType.EPT_SceneNode_SlotName:
                case EnumPropertyType.EPT_Material_ModelName:
                case EnumPropertyType.EPT_Light_TextureIES:
                case EnumPropertyType.EPT_Light_TextureMask:
                case EnumPropertyType.EPT_Decal_MaterialName:
                case EnumPropertyType.EPT_FLEXEFFECT_Material:
                case EnumPropertyType.EPT_WWISE_BANK_NAME:
                case EnumPropertyType.EPT_WWISE_EVENT_NAME:
                    // All of these names and paths are copied into the fixed 520-byte buffer
                    // reserved for them in the first pass.
                    string sVal = (string)_Value;
                    VariableIn.CopyFrom(sVal);
                    break;

                case EnumPropertyType.EPT_PointLight_Color:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Albedo:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Emissive:
                    System.Drawing.Color color = (System.Drawing.Color)_Value;
                    // The colour is packed with ToArgb into one 32-bit int, with alpha in the high
                    // byte. For example, opaque red gives 0xFFFF0000, which is -65536 as an Int32.
                    Int32 clrVal = color.ToArgb();
                    VariableIn.CopyFrom(clrVal);
                    break;

                case EnumPropertyType.EPT_Object_Actor_FaceParams:
                    float[] m_FaceParams = _Value as float[];
                    // Copies 26 elements, matching the 104 bytes allocated. The "as" cast gives
                    // null when _Value is not a float[].
                    VariableIn.CopyFrom(m_FaceParams, 26);
                    break;
                case EnumPropertyType.EPT_Object_Actor_MetaFaceParams:
                    float[] m_MetaFaceParams = _Value as float[];
                    // Copies 187 floats into the 748-byte buffer.
                    VariableIn.CopyFrom(m_MetaFaceParams, 187);
                    break;
                case EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams:
                    float[] m_MetaFacePoseParams = _Value as float[];
                    // Copies 146 floats into the 584-byte buffer.
                    VariableIn.CopyFrom(m_MetaFacePoseParams, 146);
                    break;
                case EnumPropertyType.EPT_Object_Actor_BodyParams:
                    int[] m_BodyParams = _Value as int[];
                    // Copies 30 ints into the 120-byte buffer.
                    VariableIn.CopyFrom(m_BodyParams, 30);
                    break;
                case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                case EnumPropertyType.EPT_FLEXEFFECT_LifeTime:
                    // KIntVector2 is used with "as", so a value of another type gives null, and
                    // reading ValueArray then throws NullReferenceException. The two array entries
                    // fill the 8 bytes reserved above.
                    KIntVector2 iVec2 = _Value as KIntVector2;
                    VariableIn.CopyFrom(iVec2.ValueArray, 2);
                    break;
            }
            // The command names the object by ID and the property by its enum value, and it
            // carries the raw buffer pointer and length that the engine reads the value from.
            KMovieCommandArg Arg = new KMovieCommandArg();
            // MCA_DATA together with EIT_Object marks this as a data change on a single scene
            // object.
            Arg.nActionType = (int)EnumCommandAction.MCA_DATA;
            Arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            Arg.nInstanceID = ObjectID;
            Arg.nPropertyType = (int)propertyType;
            // The argument holds only a pointer into the unmanaged buffer, not a copy of it, so
            // the buffer must stay allocated until the engine call returns.
            Arg.pbyBuffer = VariableIn.Ptr;
            Arg.nBufferLength = VariableIn.Length;
            // Hands the argument, by reference, to InteractiveHelper together with the engine's
            // OnDataAction handler.
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref Arg, EngineLayer.atlEditor.OnDataAction);

            // Freed only after OnAction has returned. Freeing earlier would leave pbyBuffer
            // pointing at released memory during the call.
            VariableIn.FreeHGlobal();
        }

        /// <summary>
        /// Sends a plot-wide property to the engine, using the same two-pass pattern as
        /// SetObjectProperty but with EIT_Plot as the instance type and no object ID. A type not
        /// listed in the first switch leaves the length at zero, and the second switch writes
        /// nothing into that buffer. Unlike SetObjectProperty, no message box is shown in that
        /// case.
        /// </summary>
        public static void SetPlotProperty(EnumPropertyType propertyType, object Value)
        {
            // Starts at zero, and stays zero for any plot property not listed below.
            int nBufferLength = 0;
            switch (propertyType)
            {
                // The flags and the two resolution values share a 4-byte slot. The second switch
                // writes the flags as 0 or 1 and the resolutions as int.
                case EnumPropertyType.EPT_Plot_LockCameraWhenPlaying:
                case EnumPropertyType.EPT_Plot_UseCameraActiveAction:
                case EnumPropertyType.EPT_Plot_EnableGameDOF:
                case EnumPropertyType.EPT_Plot_DisableGameBGMusic:
                case EnumPropertyType.EPT_Plot_EnableGameMusic:
                case EnumPropertyType.EPT_Plot_ResolutionX:
                case EnumPropertyType.EPT_Plot_ResolutionY:
                case EnumPropertyType.EPT_Plot_RenderUI:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Plot_FrameRate:
                    nBufferLength = 4;
                    break;
                case EnumPropertyType.EPT_Plot_EnvConfig:
                case EnumPropertyType.EPT_Plot_PlayerEnvConfig:
                case EnumPropertyType.EPT_Plot_PostRenderConfig:
                case EnumPropertyType.EPT_Plot_RCidx:
                case EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig:
                    // The config names and RCidx are strings, given the same fixed 520 bytes as
                    // the object string properties.
                    nBufferLength = 520;
                    break;
            }

            // Allocated for the size found above and freed after the engine call at the end of the
            // method.
            AtlDataHelper VariableIn = new AtlDataHelper(nBufferLength);
            switch (propertyType)
            {
                case EnumPropertyType.EPT_Plot_LockCameraWhenPlaying:
                case EnumPropertyType.EPT_Plot_UseCameraActiveAction:
                case EnumPropertyType.EPT_Plot_EnableGameDOF:
                case EnumPropertyType.EPT_Plot_DisableGameBGMusic:
                case EnumPropertyType.EPT_Plot_EnableGameMusic:
                case EnumPropertyType.EPT_Plot_RenderUI:
                    // Boolean plot settings become a 4-byte 1 or 0. Value must be a boxed bool.
                    int iVal = ((bool)Value) ? 1 : 0;
                    VariableIn.CopyFrom(iVal);
                    break;

                case EnumPropertyType.EPT_Plot_FrameRate:
                    // An unboxing cast, so the frame rate must be passed as a boxed float. A boxed
                    // double or int throws InvalidCastException.
                    float nrate = (float)Value;
                    VariableIn.CopyFrom(nrate);
                    break;

                case EnumPropertyType.EPT_Plot_ResolutionX:
                case EnumPropertyType.EPT_Plot_ResolutionY:
                    // Resolution values must be boxed ints and are written as 4-byte integers.
                    int nVal = (int)Value;
                    VariableIn.CopyFrom(nVal);
                    break;
                case EnumPropertyType.EPT_Plot_EnvConfig:
                case EnumPropertyType.EPT_Plot_PlayerEnvConfig:
                case EnumPropertyType.EPT_Plot_PostRenderConfig:
                case EnumPropertyType.EPT_Plot_RCidx:
                case EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig:
                    // Config strings are copied into the 520-byte buffer sized in the first pass.
                    string sVal = (string)Value;
                    VariableIn.CopyFrom(sVal);
                    break;
            }
            // nInstanceID is left at the default from new KMovieCommandArg(). The plot is
            // identified only by EIT_Plot and the property type.
            KMovieCommandArg Arg = new KMovieCommandArg();
            Arg.nActionType = (int)EnumCommandAction.MCA_DATA;
            Arg.nInstanceType = (int)EnumInstanceType.EIT_Plot;
            Arg.nPropertyType = (int)propertyType;
            Arg.pbyBuffer = VariableIn.Ptr;
            Arg.nBufferLength = VariableIn.Length;

            // The same dispatch path as object properties: InteractiveHelper passes the argument
            // to OnDataAction while the buffer is still allocated.
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref Arg, EngineLayer.atlEditor.OnDataAction);

            // Releases the unmanaged buffer once the engine call has returned, the same order as
            // in SetObjectProperty.
            VariableIn.FreeHGlobal();
        }
    }
}
