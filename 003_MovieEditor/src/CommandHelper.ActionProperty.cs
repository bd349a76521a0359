/*
 * Moves single action properties between the editor and the engine through one command record.
 * Each call fills a KMovieCommandArg with the action ID, the property type and the property ID,
 * points it at an AtlDataHelper buffer, and passes it to EngineLayer.atlEditor.OnDataAction
 * through InteractiveHelper. GetActionProperty sizes the buffer from the property type before the
 * call and decodes it afterwards, so its two switches must list each type in matching groups.
 * SetActionProperty picks the layout from the runtime type of the value instead, encoding it the
 * way the getter decodes it. Both release the buffer only after the engine call and every read
 * from it have finished.
 */
using MovieEditor.DataLayer;
using MovieEngineCLR;
using System;
using System.Collections.Generic;
using System.Drawing.Design;

namespace MovieEditor
{
    /// <summary>
    /// 宏命令辅助工具
    /// </summary>
    public partial class CommandHelper
    {
        /// <summary>
        /// get 一个特定ActionID的属性值的值
        /// </summary>
        /// <param name="actionID">ActionID</param>
        /// <param name="propertyType">属性类型枚举EPT_*</param>
        /// <param name="nPropertyID">属性id</param>
        /// <returns></returns>
        public static object GetActionProperty(uint actionID,EnumPropertyType propertyType,uint nPropertyID = 0)
        {
            // Stays null for any property type that the decoding switch below does not list, so
            // callers must expect null as well as a typed value.
            var returnValue =  (object)null;

            // A type missing from every case below keeps a length of 0. The command is still built
            // and sent with a zero-length buffer, and the default branch of the decoding switch
            // then returns null.
            int bufferLength = 0;
            // Picks the size of the buffer the engine fills. Each type listed here must also
            // appear in the matching group of the decoding switch, because CopyTo reads as many
            // bytes as the decoded type needs. For example, a type sized here as 4 bytes but
            // decoded as a string would read past the buffer.
            switch(propertyType)
            {
                // Returns before anything is allocated or sent to the engine, so the illegal type
                // has no cost and no side effects.
                case EnumPropertyType.EPT_IllEgalType:
                    return null;
                // Integer-sized values: flags that the decoder turns into bool, IDs and enum-like
                // numbers returned as int, and EPT_Action_Ghost_Color, which is read as a packed
                // ARGB int.
                case EnumPropertyType.EPT_ActionStartFrame:
                case EnumPropertyType.EPT_ActionIsDuration:
                case EnumPropertyType.EPT_ActionShowRepesent:
                case EnumPropertyType.EPT_ActionTrackUpdateState:
                case EnumPropertyType.EPT_Action_Animation_PlayType:
                case EnumPropertyType.EPT_Action_Animation_StartPos:
                case EnumPropertyType.EPT_Action_Animation_TweenTime:
                case EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish:
                case EnumPropertyType.EPT_Action_Animation_SplitType:
                case EnumPropertyType.EPT_Action_FaceMotionType:
                case EnumPropertyType.EPT_Action_Animation_AniID:
                case EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXLOOP:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXPAUSE:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXStartPos:
                case EnumPropertyType.EPT_Action_Track_IsAutoDropGround:
                case EnumPropertyType.EPT_Action_Track_IsConstantSpeed:
                case EnumPropertyType.EPT_Action_Track_EnableEditOffset:
                case EnumPropertyType.EPT_Action_Track_DataTrackID:
                case EnumPropertyType.EPT_Action_FollowMode:
                case EnumPropertyType.EPT_Action_FollowType:
                case EnumPropertyType.EPT_Action_FollowFlip:
                case EnumPropertyType.EPT_Action_Track_Usage:
                case EnumPropertyType.EPT_Action_CameraTrack_EnableEditOffset:
                case EnumPropertyType.EPT_Action_ActiveCameraElementID:
                case EnumPropertyType.EPT_Action_PostRender_KeepState:
                case EnumPropertyType.EPT_Action_PostRender_ShockBlurEnable:
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_EnableContinue:
                case EnumPropertyType.EPT_Action_Bind_SourceElementID:
                case EnumPropertyType.EPT_Action_Bind_SFXLOOP:
                case EnumPropertyType.EPT_Action_Bind_EditElementID:
                case EnumPropertyType.EPT_Action_Bind_Type:
                case EnumPropertyType.EPT_Action_Bind_EnableRoll:
                case EnumPropertyType.EPT_Action_Bind_CameraType:
                case EnumPropertyType.EPT_Action_Music_IsBGMusic:
                case EnumPropertyType.EPT_Action_Music_SoundType:
                case EnumPropertyType.EPT_Action_Music_UseClientVolume:
                case EnumPropertyType.EPT_Action_Wwise_Prepare:
                case EnumPropertyType.EPT_Action_Wwise_PlayWhenAnimationJump:
                case EnumPropertyType.EPT_Action_Weather_Enable:
                case EnumPropertyType.EPT_Action_Weather_KeepState:
                case EnumPropertyType.EPT_Action_Weather_UseMaterial:
                case EnumPropertyType.EPT_Action_Weather_EnableSplash:
                case EnumPropertyType.EPT_Action_Weather_UseNew:
                case EnumPropertyType.EPT_Action_Weather_NewRainColor:
                case EnumPropertyType.EPT_Action_EnvBase_EnvType:
                case EnumPropertyType.EPT_Action_EnvBase_EnvIndex:
                case EnumPropertyType.EPT_Action_Visible:
                case EnumPropertyType.EPT_Action_Ghost_Color:
                case EnumPropertyType.EPT_Action_Ghost_Type:
                case EnumPropertyType.EPT_Action_Ghost_Follow:
                case EnumPropertyType.EPT_Action_Ghost_SolidColor:
                case EnumPropertyType.EPT_Action_SubTitles_ContentID:
                case EnumPropertyType.EPT_Action_TransitionType:
                case EnumPropertyType.EPT_Action_Transition_BlendColor:
                case EnumPropertyType.EPT_Action_Material_SubsetId:
                case EnumPropertyType.EPT_Action_Material_IndexOfDef:
                case EnumPropertyType.EPT_Action_Material_PartID:
                case EnumPropertyType.EPT_Action_Material_Visible:
                case EnumPropertyType.EPT_Action_LookAt_BindType:
                case EnumPropertyType.EPT_Action_LookAt_Object:
                case EnumPropertyType.EPT_Action_EnvGlobalLight_MainLightState:
                case EnumPropertyType.EPT_Action_EnvSunMoonState_State:
                case EnumPropertyType.EPT_Action_EnvSunMoonState_Keep:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_Enable:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_KeepState:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex:
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex:
                case EnumPropertyType.EPT_Action_EnvWind_Enable:
                case EnumPropertyType.EPT_Action_EnvWind_KeepState:
                case EnumPropertyType.EPT_Action_EnvWind_EnableRandomWind:
                case EnumPropertyType.EPT_Action_EnvWind_EnableGusting:
                case EnumPropertyType.EPT_Action_CameraNearPlane_Enable:
                case EnumPropertyType.EPT_Action_CameraNearPlane_KeepState:
                case EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_State:
                case EnumPropertyType.EPT_Action_QTEResponse_HotKey_State:
                case EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_State:
                case EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource:
                case EnumPropertyType.EPT_Action_SFXChannel_BindTypeSource:
                case EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest:
                case EnumPropertyType.EPT_Action_SFXChannel_BindTypeDest:
                case EnumPropertyType.EPT_Action_MaterialRain_Rain:
                case EnumPropertyType.EPT_Action_MaterialRain_Snow:
                case EnumPropertyType.EPT_Action_AutoMove_Axis:
                case EnumPropertyType.EPT_Action_AutoMove_AutoDropGround:
                case EnumPropertyType.EPT_Action_AutoMove_LocalAxis:
                case EnumPropertyType.EPT_Action_FullBodyIK_BodyType:
                case EnumPropertyType.EPT_Action_FullBodyIK_EffectorType:
                case EnumPropertyType.EPT_Action_ILV_EnableILV:
                case EnumPropertyType.EPT_Action_ILV_EnableDiffLodSmoothFilter:
                    // Four bytes holds one 32-bit int. Booleans travel as ints too, matching the
                    // 1/0 the setter writes.
                    bufferLength = 4;
                    break;
                // Floating-point values. They are also 4 bytes, but they sit in a group of their
                // own so this list mirrors the float group of the decoding switch, where the bytes
                // are read as a float rather than an int.
                case EnumPropertyType.EPT_ActionLength:
                case EnumPropertyType.EPT_ActionPlaySpeed:
                case EnumPropertyType.EPT_Action_CameraTrack_Roll:
                case EnumPropertyType.EPT_Action_Animation_AniLength:
                case EnumPropertyType.EPT_Action_Animation_PlaySpeed:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXSpeed:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXAlpha:
                case EnumPropertyType.EPT_Action_TrackBlur_SampleDist:
                case EnumPropertyType.EPT_Action_TrackBlur_SampleStrength:
                case EnumPropertyType.EPT_Action_Bind_SFXSpeed:
                case EnumPropertyType.EPT_Action_Music_Volume:
                case EnumPropertyType.EPT_Action_Wwise_FadeOutTime:
                case EnumPropertyType.EPT_Action_SubTitles_X:
                case EnumPropertyType.EPT_Action_SubTitles_Y:
                case EnumPropertyType.EPT_Action_SubTitles_Height:
                case EnumPropertyType.EPT_Action_SubTitles_Width:
                case EnumPropertyType.EPT_Action_SubTitles_Alpha:
                case EnumPropertyType.EPT_Action_SubTitles_Rotation:
                case EnumPropertyType.EPT_Action_Weather_SpeedGate:
                case EnumPropertyType.EPT_Action_Weather_DensityGate:
                case EnumPropertyType.EPT_Action_Ghost_LifeTime:
                case EnumPropertyType.EPT_Action_Ghost_Alpha:
                case EnumPropertyType.EPT_Action_Ghost_Distance:
                case EnumPropertyType.EPT_Action_ScreenSFX_X:
                case EnumPropertyType.EPT_Action_ScreenSFX_Y:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z:
                case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED:
                case EnumPropertyType.EPT_Action_ScreenSFX_Alpha:
                case EnumPropertyType.EPT_Action_CameraNearPlane_Value:
                case EnumPropertyType.EPT_Action_MoviePlaySpeed_Value:
                case EnumPropertyType.EPT_Action_QTEResponse_PlaySpeed:
                case EnumPropertyType.EPT_Action_AutoMove_Speed:
                case EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeight:
                case EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeight:
                    // Four bytes holds one single-precision float, the width the setter produces
                    // through Convert.ToSingle.
                    bufferLength = 4;
                    break;
                // Transform values, read back as an RTS_Movie and wrapped in a KTRSValue.
                case EnumPropertyType.EPT_Action_Track_Offset:
                case EnumPropertyType.EPT_Action_Track_RelativeTrans:
                case EnumPropertyType.EPT_Action_CameraTrack_Offset:
                    // The size comes from KTRSValue.Size(), so it follows the transform layout
                    // rather than a literal count.
                    bufferLength = KTRSValue.Size();
                    break;
                // Text values such as resource names, file names, audio event names, textures and
                // hot-key names, all decoded as strings.
                case EnumPropertyType.EPT_Action_Animation_AniResource:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID:
                case EnumPropertyType.EPT_Action_Bind_SocketName:
                case EnumPropertyType.EPT_Action_Bind_BindMeshName:
                case EnumPropertyType.EPT_Action_Music_FileName:
                case EnumPropertyType.EPT_Action_Wwise_Event:
                case EnumPropertyType.EPT_Action_Wwise_Bank:
                case EnumPropertyType.EPT_Action_Wwise_State:
                case EnumPropertyType.EPT_Action_Wwise_StateGroup:
                case EnumPropertyType.EPT_Action_Weather_NewRainTextures:
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex:
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex1:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTex:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTex1:
                case EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName:
                case EnumPropertyType.EPT_Action_Material_Texture:
                case EnumPropertyType.EPT_Action_LookAt_BindName:
                case EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_Name:
                case EnumPropertyType.EPT_Action_QTEResponse_HotKey_Name:
                case EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_Name:
                case EnumPropertyType.EPT_Action_SFXChannel_SocketNameSource:
                case EnumPropertyType.EPT_Action_SFXChannel_SocketNameDest:
                    // 512 + 8 = 520 bytes, the same text buffer size SetActionProperty allocates.
                    // Reads and writes of a string property therefore use identical capacity.
                    bufferLength = 512 + 8;
                    break;
            }

            

            // MOVIE_COMMAND_ACTION_CONFIG marks this command as a read. The setter sends MCA_DATA
            // instead, and that action type is what separates a get from a set for the same action
            // and property.
            KMovieCommandArg ptrArg = new KMovieCommandArg();
            ptrArg.nActionType = (int)EnumMovieCommandType.MOVIE_COMMAND_ACTION_CONFIG;
            ptrArg.nInstanceType = (int)EnumMovieCommandInstanceType.MOVIE_INSTANCE_TYPE_ACTION;
            // Selects which action instance the engine reads from. Together with nInstanceType, it
            // addresses one action.
            ptrArg.nInstanceID = actionID;
            ptrArg.nPropertyType = (int)propertyType;
            // nPropertyID defaults to 0 for properties that need no sub-index. The same number is
            // also copied into nTag as an int.
            ptrArg.nPropertyID =  nPropertyID;
            // The uint is cast to int. In C#'s default unchecked context, a value above
            // int.MaxValue wraps: for example 4294967295 becomes -1 in nTag while nPropertyID
            // keeps 4294967295.
            ptrArg.nTag = (int)nPropertyID;

            // Allocates bufferLength bytes for the engine to write the property into. When
            // bufferLength is still 0, this is an empty buffer.
            AtlDataHelper helper = new AtlDataHelper(bufferLength);
            // The engine sees only this pointer and the length below, so both must describe the
            // same allocation.
            ptrArg.pbyBuffer = helper.Ptr;
            ptrArg.nBufferLength = bufferLength;

            InteractiveHelper<KMovieCommandArg>  instHelper = new InteractiveHelper<KMovieCommandArg>();
            // The argument is passed by ref so the callee can update it. The decoding below
            // assumes that the buffer already holds the property value when OnAction returns.
            instHelper.OnAction(ref ptrArg, EngineLayer.atlEditor.OnDataAction);

            // Decodes the buffer according to the property type. Each group here corresponds to a
            // sizing group above, though the 4-byte int group is split into bools, plain ints and
            // the ghost colour.
            switch (propertyType)
            {
                // Flag properties. They are stored as a 4-byte int, and any nonzero value counts
                // as true.
                case EnumPropertyType.EPT_ActionIsDuration:
                case EnumPropertyType.EPT_ActionShowRepesent:
                case EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXLOOP:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXPAUSE:
                case EnumPropertyType.EPT_Action_Track_IsAutoDropGround:
                case EnumPropertyType.EPT_Action_Track_IsConstantSpeed:
                case EnumPropertyType.EPT_Action_Track_EnableEditOffset:
                case EnumPropertyType.EPT_Action_FollowMode:
                case EnumPropertyType.EPT_Action_FollowFlip:
                case EnumPropertyType.EPT_Action_CameraTrack_EnableEditOffset:
                case EnumPropertyType.EPT_Action_PostRender_KeepState:
                case EnumPropertyType.EPT_Action_PostRender_ShockBlurEnable:
                case EnumPropertyType.EPT_Action_Bind_SFXLOOP:
                case EnumPropertyType.EPT_Action_Bind_EnableRoll:
                case EnumPropertyType.EPT_Action_Music_IsBGMusic:
                case EnumPropertyType.EPT_Action_Music_UseClientVolume:
                case EnumPropertyType.EPT_Action_Wwise_Prepare:
                case EnumPropertyType.EPT_Action_Wwise_PlayWhenAnimationJump:
                case EnumPropertyType.EPT_Action_Weather_Enable:
                case EnumPropertyType.EPT_Action_Weather_KeepState:
                case EnumPropertyType.EPT_Action_Weather_UseMaterial:
                case EnumPropertyType.EPT_Action_Weather_EnableSplash:
                case EnumPropertyType.EPT_Action_Weather_UseNew:
                case EnumPropertyType.EPT_Action_Visible:
                case EnumPropertyType.EPT_Action_Ghost_Follow:
                case EnumPropertyType.EPT_Action_Ghost_SolidColor:
                case EnumPropertyType.EPT_Action_Material_Visible:
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_EnableContinue:
                case EnumPropertyType.EPT_Action_EnvSunMoonState_Keep:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_Enable:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_KeepState:
                case EnumPropertyType.EPT_Action_EnvWind_Enable:
                case EnumPropertyType.EPT_Action_EnvWind_KeepState:
                case EnumPropertyType.EPT_Action_EnvWind_EnableRandomWind:
                case EnumPropertyType.EPT_Action_EnvWind_EnableGusting:
                case EnumPropertyType.EPT_Action_CameraNearPlane_Enable:
                case EnumPropertyType.EPT_Action_CameraNearPlane_KeepState:
                case EnumPropertyType.EPT_Action_AutoMove_AutoDropGround:
                case EnumPropertyType.EPT_Action_AutoMove_LocalAxis:
                case EnumPropertyType.EPT_Action_ILV_EnableILV:
                case EnumPropertyType.EPT_Action_ILV_EnableDiffLodSmoothFilter:
                    {
                        int nValue = 0;
                        helper.CopyTo(out nValue);
                        // Tests for nonzero rather than for exactly 1, so an engine value of 2
                        // still decodes to true and only 0 gives false.
                        returnValue = nValue != 0 ? true : false;
                    }
                    break;
                // Numeric IDs, indices and enum-like settings. They are returned as a boxed int,
                // with no conversion to any enum type.
                case EnumPropertyType.EPT_ActionStartFrame:
                case EnumPropertyType.EPT_ActionTrackUpdateState:
                case EnumPropertyType.EPT_Action_Animation_PlayType:
                case EnumPropertyType.EPT_Action_Animation_StartPos:
                case EnumPropertyType.EPT_Action_Animation_TweenTime:
                case EnumPropertyType.EPT_Action_Animation_SplitType:
                case EnumPropertyType.EPT_Action_FaceMotionType:
                case EnumPropertyType.EPT_Action_Animation_AniID:
                case EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXStartPos:
                case EnumPropertyType.EPT_Action_Track_DataTrackID:
                case EnumPropertyType.EPT_Action_FollowType:
                case EnumPropertyType.EPT_Action_Track_Usage:
                case EnumPropertyType.EPT_Action_ActiveCameraElementID:
                case EnumPropertyType.EPT_Action_Bind_SourceElementID:
                case EnumPropertyType.EPT_Action_Bind_EditElementID:
                case EnumPropertyType.EPT_Action_Bind_Type:
                case EnumPropertyType.EPT_Action_Bind_CameraType:
                case EnumPropertyType.EPT_Action_Music_SoundType:
                case EnumPropertyType.EPT_Action_Weather_NewRainColor:
                case EnumPropertyType.EPT_Action_EnvBase_EnvType:
                case EnumPropertyType.EPT_Action_EnvBase_EnvIndex:
                case EnumPropertyType.EPT_Action_Ghost_Type:
                case EnumPropertyType.EPT_Action_SubTitles_ContentID:
                case EnumPropertyType.EPT_Action_TransitionType:
                case EnumPropertyType.EPT_Action_Transition_BlendColor:
                case EnumPropertyType.EPT_Action_Material_SubsetId:
                case EnumPropertyType.EPT_Action_Material_IndexOfDef:
                case EnumPropertyType.EPT_Action_Material_PartID:
                case EnumPropertyType.EPT_Action_LookAt_BindType:
                case EnumPropertyType.EPT_Action_LookAt_Object:
                case EnumPropertyType.EPT_Action_EnvGlobalLight_MainLightState:
                case EnumPropertyType.EPT_Action_EnvSunMoonState_State:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex:
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex:
                case EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_State:
                case EnumPropertyType.EPT_Action_QTEResponse_HotKey_State:
                case EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_State:
                case EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource:
                case EnumPropertyType.EPT_Action_SFXChannel_BindTypeSource:
                case EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest:
                case EnumPropertyType.EPT_Action_SFXChannel_BindTypeDest:
                case EnumPropertyType.EPT_Action_MaterialRain_Rain:
                case EnumPropertyType.EPT_Action_MaterialRain_Snow:
                case EnumPropertyType.EPT_Action_AutoMove_Axis:
                case EnumPropertyType.EPT_Action_FullBodyIK_BodyType:
                case EnumPropertyType.EPT_Action_FullBodyIK_EffectorType:
                    {
                        int nValue = 0;
                        // Reads the first 4 bytes of the buffer as a signed int. The caller
                        // unboxes the result with (int).
                        helper.CopyTo(out nValue);
                        returnValue = nValue;
                    }
                    break;
                // Decimal settings such as lengths, speeds, alpha, screen positions, scales and
                // weights, returned as a boxed float.
                case EnumPropertyType.EPT_ActionLength:
                case EnumPropertyType.EPT_ActionPlaySpeed:
                case EnumPropertyType.EPT_Action_CameraTrack_Roll:
                case EnumPropertyType.EPT_Action_Animation_AniLength:
                case EnumPropertyType.EPT_Action_Animation_PlaySpeed:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXSpeed:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXAlpha:
                case EnumPropertyType.EPT_Action_TrackBlur_SampleDist:
                case EnumPropertyType.EPT_Action_TrackBlur_SampleStrength:
                case EnumPropertyType.EPT_Action_Bind_SFXSpeed:
                case EnumPropertyType.EPT_Action_Music_Volume:
                case EnumPropertyType.EPT_Action_Wwise_FadeOutTime:
                case EnumPropertyType.EPT_Action_SubTitles_X:
                case EnumPropertyType.EPT_Action_SubTitles_Y:
                case EnumPropertyType.EPT_Action_SubTitles_Height:
                case EnumPropertyType.EPT_Action_SubTitles_Width:
                case EnumPropertyType.EPT_Action_SubTitles_Alpha:
                case EnumPropertyType.EPT_Action_SubTitles_Rotation:
                case EnumPropertyType.EPT_Action_Weather_SpeedGate:
                case EnumPropertyType.EPT_Action_Weather_DensityGate:
                case EnumPropertyType.EPT_Action_Ghost_LifeTime:
                case EnumPropertyType.EPT_Action_Ghost_Alpha:
                case EnumPropertyType.EPT_Action_Ghost_Distance:
                case EnumPropertyType.EPT_Action_ScreenSFX_X:
                case EnumPropertyType.EPT_Action_ScreenSFX_Y:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z:
                case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED:
                case EnumPropertyType.EPT_Action_ScreenSFX_Alpha:
                case EnumPropertyType.EPT_Action_CameraNearPlane_Value:
                case EnumPropertyType.EPT_Action_MoviePlaySpeed_Value:
                case EnumPropertyType.EPT_Action_QTEResponse_PlaySpeed:
                case EnumPropertyType.EPT_Action_AutoMove_Speed:
                case EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeight:
                case EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeight:
                    {
                        // Declared as float despite its prefix. CopyTo therefore reads the 4 bytes
                        // as a single-precision value, and callers must unbox with (float), not
                        // (double).
                        float nValue = 0;
                        helper.CopyTo(out nValue);
                        returnValue = nValue;

                    }
                    break;
                case EnumPropertyType.EPT_Action_Track_Offset:
                case EnumPropertyType.EPT_Action_Track_RelativeTrans:
                case EnumPropertyType.EPT_Action_CameraTrack_Offset:
                    {
                        // Receives the transform bytes from the buffer. The result is wrapped in a
                        // new KTRSValue, which the setter also accepts, so a value read here can
                        // be written back unchanged.
                        RTS_Movie TRS = new RTS_Movie();
                        helper.CopyTo(out TRS);
                        returnValue = new KTRSValue {TRS = TRS};
                    }

                    break;
                // Text properties. Each one is copied out of the 520-byte buffer as a managed
                // string.
                case EnumPropertyType.EPT_Action_Animation_AniResource:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID:
                case EnumPropertyType.EPT_Action_Bind_SocketName:
                case EnumPropertyType.EPT_Action_Bind_BindMeshName:
                case EnumPropertyType.EPT_Action_Music_FileName:
                case EnumPropertyType.EPT_Action_Wwise_Event:
                case EnumPropertyType.EPT_Action_Wwise_Bank:
                case EnumPropertyType.EPT_Action_Wwise_State:
                case EnumPropertyType.EPT_Action_Wwise_StateGroup:
                case EnumPropertyType.EPT_Action_Weather_NewRainTextures:
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex:
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex1:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTex:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTex1:
                case EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName:
                case EnumPropertyType.EPT_Action_Material_Texture:
                case EnumPropertyType.EPT_Action_LookAt_BindName:
                case EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_Name:
                case EnumPropertyType.EPT_Action_QTEResponse_HotKey_Name:
                case EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_Name:
                case EnumPropertyType.EPT_Action_SFXChannel_SocketNameSource:
                case EnumPropertyType.EPT_Action_SFXChannel_SocketNameDest:
                    {
                        string sValue = string.Empty;
                        // Produces a new managed string, so the returned value stays valid after
                        // the buffer is freed below.
                        helper.CopyTo(out sValue);
                        returnValue = sValue;
                    }
                    break;
                // The ghost colour is read as a packed int and expanded with Color.FromArgb, where
                // the top byte is alpha. For example, 0xFF0000FF (-16776961) gives opaque blue.
                // The setter's ToArgb turns that colour back into the same int.
                case EnumPropertyType.EPT_Action_Ghost_Color:
                    int colorInt = 0;
                    helper.CopyTo(out colorInt);
                    returnValue = System.Drawing.Color.FromArgb(colorInt);
                    break;
               

                // Reached by every type without a decode group. That includes types that were
                // never sized above, so returnValue stays null.
                default:
                    break;
            }

            // Runs only after every CopyTo above. Freeing earlier would leave the reads working on
            // released memory, and a returned string or KTRSValue is already a managed copy at
            // this point.
            helper.FreeHGlobal();
            return returnValue;
        }

        /// <summary>
        /// set 一个特定ActionID的属性值. The buffer takes the layout GetActionProperty reads back:
        /// bool and integer kinds as 4-byte ints, decimals as 4-byte floats, text in 520 bytes,
        /// transforms as RTS_Movie, colours as packed ARGB, and timelines in their own layout.
        /// </summary>
        public static void SetActionProperty(uint actionID, EnumPropertyType propertyType, uint nPropertyID, object value)
        {
            // The illegal type returns before any buffer is allocated or any command is sent, as
            // it does in GetActionProperty.
            if (propertyType == EnumPropertyType.EPT_IllEgalType)
                return;
            // The layout depends on the runtime type of value, not on propertyType. The caller
            // must therefore pass the type the getter returns for that property. For example,
            // passing a float for an int property would write float bits the engine reads as an
            // int.
            AtlDataHelper helper;
            // Strings are checked first, so they never reach the numeric fallback and its
            // Convert.ToInt64.
            if (value is string)
            {
                // 520 bytes, the same capacity GetActionProperty uses for text properties.
                helper = new AtlDataHelper(512 + 8);
                helper.CopyFrom((string)value);
            }
            else if (value is KTRSValue)
            {
                // Transforms get a fixed 36 bytes, filled from the RTS_Movie held in the
                // KTRSValue.
                helper = new AtlDataHelper(36);
                helper.CopyFrom(((KTRSValue)value).TRS);
            }
            else if (value is TimeLine.KTimeLineBase)
            {
                // A timeline writes its own layout, sized by GetBufferSize.
                helper = new AtlDataHelper(((TimeLine.KTimeLineBase)value).GetBufferSize());
                ((TimeLine.KTimeLineBase)value).WriteToBuffer(helper.Ptr, helper.Length);
            }
            else
            {
                // Every remaining value fits in 4 bytes, whether it is a flag, a number or a
                // packed colour.
                helper = new AtlDataHelper(4);
                // Booleans are written as 1 or 0, which the getter's nonzero test maps back to
                // true or false.
                if (value is bool)
                    helper.CopyFrom((bool)value ? 1 : 0);
                else if (value is float || value is double)
                    helper.CopyFrom(Convert.ToSingle(value));
                else if (value is System.Drawing.Color)
                    helper.CopyFrom(((System.Drawing.Color)value).ToArgb());
                else
                    helper.CopyFrom(unchecked((int)Convert.ToInt64(value)));
            }

            // MCA_DATA marks this command as a write, in contrast to the getter's
            // MOVIE_COMMAND_ACTION_CONFIG. The other fields address the action and the property
            // the same way the getter does.
            KMovieCommandArg ptrArg = new KMovieCommandArg();
            ptrArg.nActionType = (int)EnumCommandAction.MCA_DATA;
            ptrArg.nInstanceType = (int)EnumMovieCommandInstanceType.MOVIE_INSTANCE_TYPE_ACTION;
            ptrArg.nInstanceID = actionID;
            ptrArg.nPropertyType = (int)propertyType;
            ptrArg.nPropertyID = nPropertyID;
            // nTag again carries the property ID cast to int, so both directions address
            // sub-indexed properties identically.
            ptrArg.nTag = (int)nPropertyID;
            ptrArg.pbyBuffer = helper.Ptr;
            // The length comes from the helper itself. It is 520, 36 or 4 bytes, or the timeline's
            // GetBufferSize, so it always matches the allocation behind Ptr.
            ptrArg.nBufferLength = helper.Length;
            // The engine reads the encoded value through pbyBuffer during this call, so the buffer
            // must stay allocated until the call returns.
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref ptrArg, EngineLayer.atlEditor.OnDataAction);
            // Releases the buffer only after the engine has been given the value. Moving this line
            // above OnAction would hand the engine released memory.
            helper.FreeHGlobal();
        }
    }
}
