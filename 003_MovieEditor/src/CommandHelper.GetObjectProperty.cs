/*
 * Reads one property of an engine object by type and returns it as a managed value. The work
 * happens in three stages. First, a long if-chain picks the byte size of a transfer buffer from
 * the property type; for some types it gets a count by calling this same method again, or by
 * asking the engine for a length. Second, it allocates an unmanaged buffer of that size and sends
 * a GET command through EngineLayer.atlEditor.OnDataAction. Third, a second if-chain decodes the
 * filled buffer into a wrapper struct, number, flag, Color, string, array or list. Every type must
 * appear in both chains with sizes that match what the decoding side reads.
 */
using MovieEditor.DataLayer;
using System;
using System.Collections.Generic;
using MovieEngineCLR;
using MovieEditor.Properties;
using MovieEditorControllers;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class CommandHelper
    {
        #region 从引擎获取各种数据
        // 获取对象指定属性
        public static object GetObjectProperty(UInt32 ObjectID, EnumPropertyType propertyType, UInt32 nPropertyID = 0)
        {
            // Stays null until one of the decoding branches after the engine call assigns it. A
            // type that is sized in the first chain but matched by no decoding branch therefore
            // comes back as null.
            object propertyValue = null;
            // Buffer size in bytes. It is set by every sizing branch below; the final else branch
            // returns before nLen is used.
            int nLen = 0;
            // The illegal type returns null at once, with no engine call and no message box.
            // Unknown types behave differently: they reach the final else branch and do show a
            // message.
            if (EnumPropertyType.EPT_IllEgalType == propertyType)
                return null;
            // Sizing chain. Each branch only fixes how many bytes the engine may write. The
            // matching decoding branch after the engine call must read exactly the layout this
            // size allows.
            if (EnumPropertyType.EPT_MovieActor_Socket_Trans == propertyType
                || EnumPropertyType.EPT_MovieActor_Bone_Trans == propertyType
                || EnumPropertyType.EPT_Object_Trans == propertyType
                || EnumPropertyType.EPT_Object_InitTrans == propertyType
                || EnumPropertyType.EPT_Object_LocalTrans == propertyType)
            {
                // Transform properties are sized by KTRSValue.Size(). The decoding branch copies
                // an RTS_Movie out of the buffer, so this size has to cover that struct.
                nLen = KTRSValue.Size();
            }
            else if (EnumPropertyType.EPT_FLEXEFFECT_Weight == propertyType)
            {
                // Marshal.SizeOf returns the unmanaged size of float2, which is the struct that
                // the decoding branch copies back before wrapping it in a KVector2.
                nLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float2));
            }
            else if (EnumPropertyType.EPT_Object_CameraTarget_Trans == propertyType
                || EnumPropertyType.EPT_Object_CameraTarget_InitTrans == propertyType
                || EnumPropertyType.EPT_Light_MaskPosPow== propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_BOX == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_LocalPos == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_EmitDir == propertyType 
                || EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseTexCoordScale == propertyType)
            {
                // These types share the float3 size but are decoded differently. The two
                // camera-target types become Positon3D; the other five become KVector3.
                nLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float3));
            }
            else if (EnumPropertyType.EPT_PointLight_CotrolPointDis == propertyType
                || EnumPropertyType.EPT_PointLight_CotrolPointAtten == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_Quad == propertyType)
            {
                // Sized as one float4; the decoding branch wraps it in a KVector4.
                nLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(float4));
            }
            else if (EnumPropertyType.EPT_FLEXEFFECT_Color == propertyType)
            {
                // Sized as one f4color. After the engine call, its four float components are
                // scaled to bytes and turned into a System.Drawing.Color.
                nLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(f4color));
            }
            else if (EnumPropertyType.EPT_Data_Track_KeyPoint == propertyType)
            {
                // Key points have no fixed size, so a preliminary GET is sent first. It has no
                // buffer and no nPropertyID set, and it only asks the engine how many bytes the
                // track needs.
                KMovieCommandArg arg = new KMovieCommandArg();
                arg.nActionType = (int)CMODelegator.KProp_ActionType.EProp_ActionType_GET;
                arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
                arg.nInstanceID = ObjectID;
                arg.nPropertyType = (int)EnumPropertyType.EPT_Data_Track_KeyPoint;

                InteractiveHelper<KMovieCommandArg> lengthHelper = new InteractiveHelper<KMovieCommandArg>();
                // Uses the same delegate and helper as the main request further down. The length
                // the engine reports comes back in arg.nTag.
                lengthHelper.OnAction(ref arg, EngineLayer.atlEditor.OnDataAction);
                // The reported length becomes the size of the real request's buffer.
                // KTrack.ParseFromBuffer later receives that buffer's pointer and length.
                nLen = arg.nTag;
            }
            else if (EnumPropertyType.EPT_MovieActor_SocketNum == propertyType
                || EnumPropertyType.EPT_MovieActor_BindInfoNum == propertyType
                || EnumPropertyType.EPT_MovieActor_CanSplitAni == propertyType
                || EnumPropertyType.EPT_MovieActor_BaseBoneNum == propertyType
                || EnumPropertyType.EPT_MovieActor_BoneParent == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBaseBoneNum == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBoneParent == propertyType
                || EnumPropertyType.EPT_MovieActor_SubsetNum == propertyType
                || EnumPropertyType.EPT_MovieActor_IsRealTimeInterpolate == propertyType
                || EnumPropertyType.EPT_MovieActor_EnableAutoScaleWhenBinded == propertyType
                || EnumPropertyType.EPT_MovieActor_EnableFlexibleAnimation == propertyType
                || EnumPropertyType.EPT_MovieActor_RtxForceEnable == propertyType
                || EnumPropertyType.EPT_MovieActor_RtxForceDisable == propertyType
                || EnumPropertyType.EPT_MovieActor_IsCreateApex == propertyType
                || EnumPropertyType.EPT_MovieActor_IsMainPlayer == propertyType
                || EnumPropertyType.EPT_MovieActor_EnableDecal == propertyType
                || EnumPropertyType.EPT_MovieActor_LodLevel == propertyType
                || EnumPropertyType.EPT_MovieActor_CullLevel == propertyType
                || EnumPropertyType.EPT_MovieActor_EnableCombiMesh == propertyType
                || EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag == propertyType
                || EnumPropertyType.EPT_Object_ElementID == propertyType
                || EnumPropertyType.EPT_Object_Camera_Enable == propertyType
                || EnumPropertyType.EPT_Data_Track_SelectID == propertyType
                || EnumPropertyType.EPT_Data_Track_ShowPointDummy == propertyType
                || EnumPropertyType.EPT_Object_Selectable == propertyType
                || EnumPropertyType.EPT_Object_Visable == propertyType
                || EnumPropertyType.EPT_Object_InLayer == propertyType
                || EnumPropertyType.EPT_Object_IsCharactor == propertyType
                || EnumPropertyType.EPT_GlobalObject_UseForExportAnchorPoint == propertyType
                || EnumPropertyType.EPT_GlobalObject_AnchorPointState == propertyType
                || EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint == propertyType
                || EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType == propertyType
                || EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise == propertyType
                || EnumPropertyType.EPT_MoviePlayer_HideSocket == propertyType
                || EnumPropertyType.EPT_MoviePlayer_BodyType == propertyType
                || EnumPropertyType.EPT_PointLight_Color == propertyType
                || EnumPropertyType.EPT_PointLight_EnableCustomAtten == propertyType
                || EnumPropertyType.EPT_Light_CastShadow == propertyType
                || EnumPropertyType.EPT_Light_IsDynamic == propertyType
                || EnumPropertyType.EPT_Light_TextureSizeMode == propertyType
                || EnumPropertyType.EPT_Light_ForPlayer == propertyType
                || EnumPropertyType.EPT_Light_UseIESIntensity == propertyType
                || EnumPropertyType.EPT_Light_EnableForPlayer == propertyType
                || EnumPropertyType.EPT_Light_EnableForScene == propertyType
                || EnumPropertyType.EPT_Light_EnableSpecifiedLight == propertyType
                || EnumPropertyType.EPT_Light_EnableCastOITShadow == propertyType
                || EnumPropertyType.EPT_Light_EnableShadowSharpen == propertyType
                || EnumPropertyType.EPT_Decal_OrderNum == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_Type == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_EntityCount == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_AlwaysAroundPlayer == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_IsSquare == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_IsEmitter == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_Emittance == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_IsEmitCyclic == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_Albedo == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_Emissive == propertyType)
                {
                // Four bytes hold one int. That int is decoded later in one of three ways: as a
                // plain int, as a flag where any nonzero value means true, or, for
                // PointLight_Color and the two volume colors, as a packed ARGB Color.
                nLen = 4;
            }
            else if (EnumPropertyType.EPT_MovieActor_FlexibleBodyImportance == propertyType
                || EnumPropertyType.EPT_MovieActor_AutoScaleValueMale == propertyType
                || EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleBoy == propertyType
                || EnumPropertyType.EPT_MovieActor_AutoScaleValueFemale == propertyType
                || EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleGirl == propertyType
                || EnumPropertyType.EPT_MovieActor_RtxRadius == propertyType
                || EnumPropertyType.EPT_Object_Camera_InitRoll == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio == propertyType
                || EnumPropertyType.EPT_PointLight_Radius == propertyType
                || EnumPropertyType.EPT_PointLight_InnerRadius == propertyType
                || EnumPropertyType.EPT_Light_Intensity == propertyType
                || EnumPropertyType.EPT_Light_NearPlane == propertyType
                || EnumPropertyType.EPT_Light_DepthBias == propertyType
                || EnumPropertyType.EPT_Light_Length == propertyType
                || EnumPropertyType.EPT_Light_RadialAttenuationStart == propertyType
                || EnumPropertyType.EPT_Light_AxialAttenuationStart == propertyType
                || EnumPropertyType.EPT_Light_Culloff == propertyType
                || EnumPropertyType.EPT_Light_InterCulloff == propertyType
                || EnumPropertyType.EPT_Light_Strength == propertyType
                || EnumPropertyType.EPT_Light_IntensityAtten == propertyType
                || EnumPropertyType.EPT_Light_Frequency == propertyType
                || EnumPropertyType.EPT_Light_FlashDarkness == propertyType
                || EnumPropertyType.EPT_Light_IESItensityScale == propertyType
                || EnumPropertyType.EPT_Light_SourceLength == propertyType
                || EnumPropertyType.EPT_Light_SourceRadius == propertyType
                || EnumPropertyType.EPT_Light_MaskLength == propertyType
                || EnumPropertyType.EPT_Light_MaskScale == propertyType
                || EnumPropertyType.EPT_Light_MaskOuterLength == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_EmitSpeed == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_Extinction == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseWeight == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseCustomTranslation == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_NoisePowValue == propertyType 
                || EnumPropertyType.EPT_MATERIAL_VOLUME_Phase == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_BoxEdgeAttenuation == propertyType
                ) 
                {
                // Also four bytes, but kept as a separate group because these types are decoded as
                // a single float rather than as an int.
                nLen = 4;
            }
            else if (EnumPropertyType.EPT_MovieActor_Sockets == propertyType)
            {
                // Recursive call that reads the socket count first. That nested call allocates and
                // frees its own buffer and comes back as a boxed int from the int decoding branch.
                object nestedNum = GetObjectProperty(ObjectID, EnumPropertyType.EPT_MovieActor_SocketNum, 0);
                if (nestedNum == null)
                    return null;
                // Unboxing to int works because the nested call boxed an int. Each socket name
                // takes a fixed 520-byte slot, so 4 sockets need 4 * 520 = 2080 bytes, and a count
                // of 0 gives a zero-length buffer.
                nLen = (int)nestedNum * 520;
            }
            else if (EnumPropertyType.EPT_MovieActor_PartMesh == propertyType
                || EnumPropertyType.EPT_MovieActor_BoneName == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBoneName == propertyType
                || EnumPropertyType.EPT_MovieActor_MtlInsName == propertyType
                || EnumPropertyType.EPT_MovieActor_DefaultAniName == propertyType
                || EnumPropertyType.EPT_MovieActor_TagName == propertyType
                || EnumPropertyType.EPT_Object_Actor_TemplateMDL == propertyType
                || EnumPropertyType.EPT_Object_Actor_FaceDefIni == propertyType
                || EnumPropertyType.EPT_Object_Actor_MetaFaceDefJson == propertyType
                || EnumPropertyType.EPT_Object_Actor_BodyDefIni == propertyType
                || EnumPropertyType.EPT_Object_Node_Text == propertyType
                || EnumPropertyType.EPT_SceneNode_SlotName == propertyType
                || EnumPropertyType.EPT_Material_ModelName == propertyType
                || EnumPropertyType.EPT_Light_TextureIES == propertyType
                || EnumPropertyType.EPT_Light_TextureMask == propertyType
                || EnumPropertyType.EPT_Decal_MaterialName == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_Material == propertyType)
            {
                // Each of these names or paths is transferred in one fixed 520-byte slot and
                // decoded with CopyTo(out string).
                nLen = 520;
            }
            else if (EnumPropertyType.EPT_MovieActor_BindInfo == propertyType)
            {
                // Reads the number of bound objects through a recursive call. If that nested call
                // fails, this one returns null as well.
                object nestedNum = GetObjectProperty(ObjectID, EnumPropertyType.EPT_MovieActor_BindInfoNum, 0);
                if (nestedNum == null)
                    return null;
                int nBindCount = (int)nestedNum;
                // Four leading bytes hold the count that the decoding branch reads first, followed
                // by one KBindObjInfo.Size() block per entry. For example, 2 bindings need 4 + 2 *
                // KBindObjInfo.Size() bytes.
                nLen = 4 + nBindCount * KBindObjInfo.Size();
            }
            else if (EnumPropertyType.EPT_MovieActor_BoneChildren == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBoneChildren == propertyType)
            {
                // Child lists get a fixed 240-byte buffer, which is room for 60 four-byte ints.
                // The number actually decoded is taken from argIn.nTag after the call, not from
                // this size.
                nLen = 120 * 2;
            }
            else if (EnumPropertyType.EPT_MovieActor_BaseBones == propertyType)
            {
                // Base bone indices are sized from a recursively read count, at four bytes each.
                // For example, 10 bones give 40 bytes. Decoding again trusts argIn.nTag for the
                // element count.
                object nestedNum = GetObjectProperty(ObjectID, EnumPropertyType.EPT_MovieActor_BaseBoneNum, 0);
                if (nestedNum == null)
                    return null;
                int nBoneCount = (int)nestedNum;
                nLen = 4 * nBoneCount;
            }
            else if (EnumPropertyType.EPT_MovieActor_BipBaseBones == propertyType)
            {
                // Same as the base-bone case, but the count comes from the Bip variant of the
                // bone-number property.
                object nestedNum = GetObjectProperty(ObjectID, EnumPropertyType.EPT_MovieActor_BipBaseBoneNum, 0);
                if (nestedNum == null)
                    return null;
                int nBoneCount = (int)nestedNum;
                nLen = 4 * nBoneCount;
            }
            else if (EnumPropertyType.EPT_Object_Actor_FaceParams == propertyType)
            {
                // 26 floats, which is 104 bytes. The decoding branch reads exactly 26 values into
                // a float array.
                nLen = 26 * 4;
            }
            else if (EnumPropertyType.EPT_Object_Actor_MetaFaceParams == propertyType)
            {
                // 187 floats, which is 748 bytes, decoded into a float array of the same length.
                nLen = 187 * 4;
            }
            else if (EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams == propertyType)
            {
                // 146 floats, which is 584 bytes, decoded into a float array of the same length.
                nLen = 146 * 4;
            }
            else if (EnumPropertyType.EPT_Object_Actor_BodyParams == propertyType)
            {
                // 30 four-byte values, which is 120 bytes. Unlike the face parameters, the
                // decoding branch reads these as ints, not floats.
                nLen = 30 * 4;
            }
            else if (EnumPropertyType.EPT_MovieActor_MaterialDetail == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_LifeTime == propertyType)
            {
                // Two four-byte ints, which is 8 bytes. They are copied straight into the
                // two-element ValueArray of a KIntVector2.
                nLen = 4 * 2;
            }
            else if (EnumPropertyType.EPT_Object_BoundBox == propertyType)
            {
                // Two float3 values, min followed by max, which is 3 * 4 * 2 = 24 bytes. The
                // decoding branch reads them in that order.
                nLen = 3 * 4 * 2;
            }
            else
            {
                // A type missing from the sizing chain pops up a modal message naming the type and
                // returns null without contacting the engine. A new property type must therefore
                // be added here and in the decoding chain.
                System.Windows.Forms.MessageBox.Show("PropertyType :" + propertyType.ToString() + " 值无效！");
                return null;
            }

            // The real request. It carries the caller's object ID, the property type and the
            // property ID.
            KMovieCommandArg argIn = new KMovieCommandArg();
            argIn.nActionType = (int)CMODelegator.KProp_ActionType.EProp_ActionType_GET;
            argIn.nInstanceType = (int)EnumInstanceType.EIT_Object;
            argIn.nInstanceID = ObjectID;
            argIn.nPropertyType = (int)propertyType;
            // Forwarded exactly as given. The recursive count queries above always pass 0 here.
            argIn.nPropertyID = nPropertyID;
            // Preset to 1, so only an explicit 0 written back by the engine counts as failure.
            argIn.nSuccess = 1;

            // Allocates an unmanaged buffer of nLen bytes. Its pointer and length are handed to
            // the engine, which writes the property into it. The buffer is released by FreeHGlobal
            // at the end of the method.
            AtlDataHelper dataHelper = new AtlDataHelper(nLen);
            argIn.pbyBuffer = dataHelper.Ptr;
            argIn.nBufferLength = dataHelper.Length;

            InteractiveHelper<KMovieCommandArg> actionHelper = new InteractiveHelper<KMovieCommandArg>();
            // The decoding below reads the buffer as soon as this call returns, so it relies on
            // the engine having filled the buffer and updated nSuccess and nTag by then.
            actionHelper.OnAction(ref argIn, EngineLayer.atlEditor.OnDataAction);

            // A failure reported by the engine yields null. Callers cannot tell this apart from an
            // illegal or unknown type.
            if (argIn.nSuccess == 0)
                return null;

            // Decoding chain. Branch membership and struct types must match the sizing chain
            // above; otherwise reads would run past or fall short of the bytes the engine wrote.
            if (EnumPropertyType.EPT_MovieActor_Socket_Trans == propertyType
                || EnumPropertyType.EPT_MovieActor_Bone_Trans == propertyType
                || EnumPropertyType.EPT_Object_Trans == propertyType
                || EnumPropertyType.EPT_Object_InitTrans == propertyType
                || EnumPropertyType.EPT_Object_LocalTrans == propertyType)
            {
                RTS_Movie trsinfo = new RTS_Movie();
                // The raw transform struct is copied out and wrapped in a KTRSValue, which is the
                // type callers receive for all five transform properties.
                dataHelper.CopyTo(out trsinfo);
                propertyValue = new KTRSValue
                {
                    TRS = trsinfo,
                };
            }
            else if (EnumPropertyType.EPT_FLEXEFFECT_Weight == propertyType)
            {
                float2 val = new float2();
                dataHelper.CopyTo(out val);
                propertyValue = new KVector2(val);
            }
            else if (EnumPropertyType.EPT_Light_MaskPosPow == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_BOX == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_LocalPos == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_EmitDir == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseTexCoordScale== propertyType)
            {
                float3 val = new float3();
                dataHelper.CopyTo(out val);
                propertyValue = new KVector3(val);
            }
            else if (EnumPropertyType.EPT_PointLight_CotrolPointDis == propertyType
                || EnumPropertyType.EPT_PointLight_CotrolPointAtten == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_Quad == propertyType)
            {
                float4 val = new float4();
                dataHelper.CopyTo(out val);
                propertyValue = new KVector4(val);
            }
            else if (EnumPropertyType.EPT_FLEXEFFECT_Color == propertyType)
            {
                f4color val = new f4color();
                dataHelper.CopyTo(out val);
                // Each 0..1 float component is multiplied by 255 and truncated, so a=1, r=0.5,
                // g=0, b=0.25 becomes (255, 127, 0, 63). Components must stay within 0..1, because
                // Color.FromArgb rejects values outside 0..255.
                propertyValue = System.Drawing.Color.FromArgb((int)(val.a * 255), (int)(val.r * 255), (int)(val.g * 255), (int)(val.b * 255));
            }
            else if (EnumPropertyType.EPT_Object_CameraTarget_Trans == propertyType
                || EnumPropertyType.EPT_Object_CameraTarget_InitTrans == propertyType)
            {
                float3 val = new float3();
                dataHelper.CopyTo(out val);
                // The camera-target properties share the float3 size with the vector group but
                // come back as Positon3D instead of KVector3.
                propertyValue = new Positon3D(val);
            }
            else if (EnumPropertyType.EPT_MovieActor_FlexibleBodyImportance == propertyType
                || EnumPropertyType.EPT_MovieActor_AutoScaleValueMale == propertyType
                || EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleBoy == propertyType
                || EnumPropertyType.EPT_MovieActor_AutoScaleValueFemale == propertyType
                || EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleGirl == propertyType
                || EnumPropertyType.EPT_MovieActor_RtxRadius == propertyType
                || EnumPropertyType.EPT_Object_Camera_InitRoll == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio == propertyType
                || EnumPropertyType.EPT_PointLight_Radius == propertyType
                || EnumPropertyType.EPT_PointLight_InnerRadius == propertyType
                || EnumPropertyType.EPT_Light_Intensity == propertyType
                || EnumPropertyType.EPT_Light_NearPlane == propertyType
                || EnumPropertyType.EPT_Light_DepthBias == propertyType
                || EnumPropertyType.EPT_Light_Length == propertyType
                || EnumPropertyType.EPT_Light_RadialAttenuationStart == propertyType
                || EnumPropertyType.EPT_Light_AxialAttenuationStart == propertyType
                || EnumPropertyType.EPT_Light_Culloff == propertyType
                || EnumPropertyType.EPT_Light_InterCulloff == propertyType
                || EnumPropertyType.EPT_Light_Strength == propertyType
                || EnumPropertyType.EPT_Light_IntensityAtten == propertyType
                || EnumPropertyType.EPT_Light_Frequency == propertyType
                || EnumPropertyType.EPT_Light_FlashDarkness == propertyType
                || EnumPropertyType.EPT_Light_IESItensityScale == propertyType
                || EnumPropertyType.EPT_Light_SourceLength == propertyType
                || EnumPropertyType.EPT_Light_SourceRadius == propertyType
                || EnumPropertyType.EPT_Light_MaskLength == propertyType
                || EnumPropertyType.EPT_Light_MaskScale == propertyType
                || EnumPropertyType.EPT_Light_MaskOuterLength == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_EmitSpeed == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_Extinction == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseWeight == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseCustomTranslation == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_NoisePowValue == propertyType 
                || EnumPropertyType.EPT_MATERIAL_VOLUME_Phase == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_BoxEdgeAttenuation == propertyType)
            {
                float val = 0;
                dataHelper.CopyTo(out val);
                // The single float is returned boxed, so callers must unbox it as float.
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_Data_Track_KeyPoint == propertyType)
            {
                // The track decoder receives the raw pointer and the length reported by the
                // preliminary length query. It parses the key points itself instead of using
                // CopyTo.
                propertyValue = KTrack.ParseFromBuffer(dataHelper.Ptr, dataHelper.Length);
            }
            else if (EnumPropertyType.EPT_MovieActor_SocketNum == propertyType
                || EnumPropertyType.EPT_MovieActor_BindInfoNum == propertyType
                || EnumPropertyType.EPT_MovieActor_BaseBoneNum == propertyType
                || EnumPropertyType.EPT_MovieActor_BoneParent == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBaseBoneNum == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBoneParent == propertyType
                || EnumPropertyType.EPT_MovieActor_SubsetNum == propertyType
                || EnumPropertyType.EPT_MovieActor_LodLevel == propertyType
                || EnumPropertyType.EPT_MovieActor_CullLevel == propertyType
                || EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag == propertyType
                || EnumPropertyType.EPT_Object_ElementID == propertyType
                || EnumPropertyType.EPT_Data_Track_SelectID == propertyType
                || EnumPropertyType.EPT_GlobalObject_AnchorPointState == propertyType
                || EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType == propertyType
                || EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum == propertyType
                || EnumPropertyType.EPT_MoviePlayer_BodyType == propertyType
                || EnumPropertyType.EPT_Light_TextureSizeMode == propertyType
                || EnumPropertyType.EPT_Decal_OrderNum == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_Type == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_EntityCount == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_Emittance == propertyType)
            {
                int val = 0;
                dataHelper.CopyTo(out val);
                // Returned as a boxed int. The recursive count queries above unbox this value
                // directly.
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_MovieActor_CanSplitAni == propertyType
                || EnumPropertyType.EPT_MovieActor_IsRealTimeInterpolate == propertyType
                || EnumPropertyType.EPT_MovieActor_EnableAutoScaleWhenBinded == propertyType
                || EnumPropertyType.EPT_MovieActor_EnableFlexibleAnimation == propertyType
                || EnumPropertyType.EPT_MovieActor_RtxForceEnable == propertyType
                || EnumPropertyType.EPT_MovieActor_RtxForceDisable == propertyType
                || EnumPropertyType.EPT_MovieActor_IsCreateApex == propertyType
                || EnumPropertyType.EPT_MovieActor_IsMainPlayer == propertyType
                || EnumPropertyType.EPT_MovieActor_EnableDecal == propertyType
                || EnumPropertyType.EPT_MovieActor_EnableCombiMesh == propertyType
                || EnumPropertyType.EPT_Object_Camera_Enable == propertyType
                || EnumPropertyType.EPT_Data_Track_ShowPointDummy == propertyType
                || EnumPropertyType.EPT_Object_Selectable == propertyType
                || EnumPropertyType.EPT_Object_Visable == propertyType
                || EnumPropertyType.EPT_Object_InLayer == propertyType
                || EnumPropertyType.EPT_Object_IsCharactor == propertyType
                || EnumPropertyType.EPT_GlobalObject_UseForExportAnchorPoint == propertyType
                || EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint == propertyType
                || EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise == propertyType
                || EnumPropertyType.EPT_MoviePlayer_HideSocket == propertyType
                || EnumPropertyType.EPT_PointLight_EnableCustomAtten == propertyType
                || EnumPropertyType.EPT_Light_CastShadow == propertyType
                || EnumPropertyType.EPT_Light_IsDynamic == propertyType 
                || EnumPropertyType.EPT_Light_ForPlayer == propertyType
                || EnumPropertyType.EPT_Light_UseIESIntensity == propertyType
                || EnumPropertyType.EPT_Light_EnableForPlayer == propertyType
                || EnumPropertyType.EPT_Light_EnableForScene == propertyType
                || EnumPropertyType.EPT_Light_EnableSpecifiedLight == propertyType
                || EnumPropertyType.EPT_Light_EnableCastOITShadow == propertyType
                || EnumPropertyType.EPT_Light_EnableShadowSharpen == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_AlwaysAroundPlayer == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_IsSquare == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_IsEmitter == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_IsEmitCyclic == propertyType)
            {
                int val = 0;
                dataHelper.CopyTo(out val);
                // Flags travel as four-byte ints. Any nonzero value maps to true; for example, 1
                // and -1 both give true, and only 0 gives false.
                propertyValue = val != 0 ? true : false;
            }
            else if (EnumPropertyType.EPT_MovieActor_Sockets == propertyType)
            {
                // The buffer was requested as SocketNum * 520 bytes, so dividing its Length by 520
                // recovers the count. For example, 1560 / 520 = 3 sockets.
                int nSocketCount = dataHelper.Length / 520;

                string[] val = new string[nSocketCount];
                // Reads nSocketCount consecutive fixed-size string slots into the array in order.
                dataHelper.CopyTo(val, nSocketCount);
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_MovieActor_PartMesh == propertyType
                || EnumPropertyType.EPT_MovieActor_BoneName == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBoneName == propertyType
                || EnumPropertyType.EPT_MovieActor_MtlInsName == propertyType
                || EnumPropertyType.EPT_MovieActor_DefaultAniName == propertyType
                || EnumPropertyType.EPT_MovieActor_TagName == propertyType
                || EnumPropertyType.EPT_Object_Actor_TemplateMDL == propertyType
                || EnumPropertyType.EPT_Object_Actor_FaceDefIni == propertyType
                || EnumPropertyType.EPT_Object_Actor_MetaFaceDefJson == propertyType
                || EnumPropertyType.EPT_Object_Actor_BodyDefIni == propertyType
                || EnumPropertyType.EPT_Object_Node_Text == propertyType
                || EnumPropertyType.EPT_SceneNode_SlotName == propertyType
                || EnumPropertyType.EPT_Material_ModelName == propertyType
                || EnumPropertyType.EPT_Light_TextureIES == propertyType
                || EnumPropertyType.EPT_Light_TextureMask == propertyType
                || EnumPropertyType.EPT_Decal_MaterialName == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_Material == propertyType)
            {
                string val = string.Empty;
                // Reads one string from the fixed 520-byte slot sized above.
                dataHelper.CopyTo(out val);
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_MovieActor_BindInfo == propertyType)
            {
                List<KBindObjInfo> val = new List<KBindObjInfo>();

                int nBindCount = 0;   // 绑定资源个数
                // The first four bytes of the buffer hold the binding count. This matches the
                // leading 4 added to the size earlier.
                dataHelper.CopyTo(out nBindCount);

                // Scratch array reused for all three vectors of every entry. Each value is copied
                // into an objInfo field right after it is read, so the next read does not disturb
                // earlier entries.
                float[] tmpVec3 = new float[3];

                // The loop count comes from the buffer itself, not from the earlier BindInfoNum
                // query. Each iteration consumes three strings and then nine floats, in the
                // engine's order.
                for (int i = 0; i < nBindCount; ++i)
                {
                    KBindObjInfo objInfo = new KBindObjInfo();
                    string str = "";

                    // 顺序一定不能乱，与引擎中是对应的
                    // Mesh名称
                    dataHelper.CopyTo(out str);
                    objInfo.MeshName = str;

                    // MaterialIns名称
                    dataHelper.CopyTo(out str);
                    objInfo.MtlName = str;

                    // 绑定接口名称
                    dataHelper.CopyTo(out str);
                    objInfo.SocketName = str;

                    // LocalTrans.Trans
                    dataHelper.CopyTo(tmpVec3, 3);
                    // First triple: translation components.
                    objInfo.LocalTrans.TranX = tmpVec3[0];
                    objInfo.LocalTrans.TranY = tmpVec3[1];
                    objInfo.LocalTrans.TranZ = tmpVec3[2];

                    // LocalTrans.Scale
                    dataHelper.CopyTo(tmpVec3, 3);
                    // Second triple: scale components.
                    objInfo.LocalTrans.ScaleX = tmpVec3[0];
                    objInfo.LocalTrans.ScaleY = tmpVec3[1];
                    objInfo.LocalTrans.ScaleZ = tmpVec3[2];

                    // LocalTrans.Rotation
                    dataHelper.CopyTo(tmpVec3, 3);
                    // Third triple: rotation components.
                    objInfo.LocalTrans.RotationX = tmpVec3[0];
                    objInfo.LocalTrans.RotationY = tmpVec3[1];
                    objInfo.LocalTrans.RotationZ = tmpVec3[2];

                    // Entries are appended in buffer order, so list index i matches the i-th
                    // binding in the engine.
                    val.Add(objInfo);
                }
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_MovieActor_BaseBones == propertyType
                || EnumPropertyType.EPT_MovieActor_BoneChildren == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBaseBones == propertyType
                || EnumPropertyType.EPT_MovieActor_BipBoneChildren == propertyType)
            {
                // The element count comes from nTag, which the engine writes during the main call.
                // It applies to all four bone-index types, including the fixed 240-byte child
                // lists.
                int arrylen = argIn.nTag;
                if (arrylen > 0)
                {
                    int[] val = new int[arrylen];
                    // Copies arrylen ints from the buffer. For example, nTag = 3 yields a
                    // three-element List<int>.
                    dataHelper.CopyTo(val, arrylen);
                    propertyValue = new List<int>(val);
                }
                else
                {
                    // A zero or negative nTag gives an empty list rather than null, so callers can
                    // iterate without a null check.
                    propertyValue = new List<int>();
                }
            }
            else if (EnumPropertyType.EPT_PointLight_Color == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_Albedo == propertyType
                || EnumPropertyType.EPT_MATERIAL_VOLUME_Emissive == propertyType)
            {
                int val = 0;
                dataHelper.CopyTo(out val);
                // FromArgb(int) treats the value as packed 32-bit ARGB with alpha in the top byte;
                // for example, 0xFFFF0000 is opaque red.
                propertyValue = System.Drawing.Color.FromArgb(val);
            }
            else if (EnumPropertyType.EPT_Object_Actor_FaceParams == propertyType)
            {
                int arrylen = 26;
                float[] val = new float[arrylen];
                dataHelper.CopyTo(val, arrylen);
                // Always a 26-element array; its length does not depend on anything the engine
                // reports.
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_Object_Actor_MetaFaceParams == propertyType)
            {
                int arrylen = 187;
                float[] val = new float[arrylen];
                dataHelper.CopyTo(val, arrylen);
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams == propertyType)
            {
                int arrylen = 146;
                float[] val = new float[arrylen];
                dataHelper.CopyTo(val, arrylen);
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_Object_Actor_BodyParams == propertyType)
            {
                int arrylen = 30;
                // Read as ints, matching 30 four-byte slots. Callers receive int[] here, not
                // float[].
                int[] val = new int[arrylen];
                dataHelper.CopyTo(val, arrylen);
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_MovieActor_MaterialDetail == propertyType
                || EnumPropertyType.EPT_FLEXEFFECT_LifeTime == propertyType)
            {
                KIntVector2 val = new KIntVector2();
                // Fills the KIntVector2's own ValueArray in place with the two ints from the
                // buffer.
                dataHelper.CopyTo(val.ValueArray, 2);
                propertyValue = val;
            }
            else if (EnumPropertyType.EPT_Object_BoundBox == propertyType)
            {
                float3 min, max;
                min.x = 0.0f; min.y = 0.0f; min.z = 0.0f;
                max.x = 0.0f; max.y = 0.0f; max.z = 0.0f;

                // Two successive reads take min first and max second. Swapping these lines would
                // swap the box corners.
                dataHelper.CopyTo(out min);
                dataHelper.CopyTo(out max);

                // The corners are converted to System.Numerics.Vector3 before being wrapped in a
                // KBoundBox.
                propertyValue = new KBoundBox(new System.Numerics.Vector3(min.x, min.y, min.z), new System.Numerics.Vector3(max.x, max.y, max.z));
            }
            // Releases the unmanaged buffer. It must stay after every decoding branch, because
            // those branches, including KTrack.ParseFromBuffer, read directly from it.
            dataHelper.FreeHGlobal();

            // The value is boxed or a reference; its runtime type depends on propertyType as
            // chosen by the decoding chain. It is null only when no decoding branch matched.
            return propertyValue;
        }
        #endregion
    }
}
