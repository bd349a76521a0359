/*
 * Carries typed .NET values to and from the engine through one command structure,
 * KMovieCommandArg, for editor settings and plot settings. Both methods work the same way: a first
 * switch picks a byte length from the property type, an AtlDataHelper buffer of that length is
 * created, its pointer and length go into the command, and the command is passed to
 * EngineLayer.atlEditor.OnDataAction through InteractiveHelper.OnAction. SetEditorProperty fills
 * the buffer before the call. GetPlotProperty reads the buffer after the call and boxes the
 * result. Each method then frees the buffer as its last step, so no pointer from the command is
 * used after the method returns.
 */
using System;
using System.Collections.Generic;

namespace MovieEditor
{
    public partial class CommandHelper
    {
        #region Editor
        /// <summary>
        /// Sends one editor property to the engine. Value must hold the boxed type that the second
        /// switch expects for propertyType: float, float[7], int, bool or string. The value is
        /// turned into raw bytes in a native buffer sized by the first switch, so the two switches
        /// must agree. Adding a property means adding it to both switches, with a size at least as
        /// large as the bytes written.
        /// </summary>
        public static void SetEditorProperty(EnumPropertyType propertyType, object Value)
        {
            // Stays 0 for any property type listed in neither switch. The method then builds a
            // zero-length helper, writes nothing, and still sends the command.
            int nBufferLength = 0;
            switch (propertyType)
            {
                // Single-float properties take 4 bytes each.
                case EnumPropertyType.EPT_Editor_PlaySpeed:
                case EnumPropertyType.EPT_Editor_CameraFov:
                case EnumPropertyType.EPT_Editor_CameraAsPect:
                case EnumPropertyType.EPT_Editor_CameraNear:
                case EnumPropertyType.EPT_Editor_CameraFar:
                case EnumPropertyType.EPT_Editor_CameraRoll:
                case EnumPropertyType.EPT_Editor_CameraFocus:
                case EnumPropertyType.EPT_Editor_SubTitlesScal:
                case EnumPropertyType.EPT_Editor_SubTitlesSpace:
                case EnumPropertyType.EPT_Editor_MovieRec_FPS:
                    nBufferLength = sizeof(float);
                    break;
                // Seven floats in one buffer: 7 × 4 = 28 bytes.
                case EnumPropertyType.EPT_Editor_CameraPosLookAtRoll:
                    nBufferLength = sizeof(float) * 7;
                    break;
                // This sizing group mixes properties written below as raw ints with properties
                // written as bools converted to 1 or 0. Both forms take sizeof(int), which is 4
                // bytes.
                case EnumPropertyType.EPT_Editor_CameraSpeed:
                case EnumPropertyType.EPT_Editor_ShowFocus:
                case EnumPropertyType.EPT_Editor_DofTest:
                case EnumPropertyType.EPT_Editor_TrackInterType:
                case EnumPropertyType.EPT_Editor_TrackRefine:
                case EnumPropertyType.EPT_Editor_TrackAddMode:
                case EnumPropertyType.EPT_Editor_TerrainLod:
                case EnumPropertyType.EPT_Editor_ObjectLod:
                case EnumPropertyType.EPT_Editor_DataTrackShowSpeed:
                case EnumPropertyType.EPT_Editor_DataTrackShowSegmentCount:
                case EnumPropertyType.EPT_Editor_DataTrackShowUsedTime:
                case EnumPropertyType.EPT_Editor_ShowSubTitles:
                case EnumPropertyType.EPT_Editor_SubTitlesFontID:
                case EnumPropertyType.EPT_Editor_SubTitlesBorder:
                case EnumPropertyType.EPT_Editor_SubTitlesShadow:
                case EnumPropertyType.EPT_Editor_SubTitlesBorderColor:
                case EnumPropertyType.EPT_Editor_SubTitlesShadowColor:
                case EnumPropertyType.EPT_Editor_SubTitlesFontColor:
                case EnumPropertyType.EPT_Editor_MovieRec_Height:
                case EnumPropertyType.EPT_Editor_MovieRec_Width:
                case EnumPropertyType.EPT_Editor_MovieRec_ImageType:
                case EnumPropertyType.EPT_Editor_MovieRec_AutoSize:
                case EnumPropertyType.EPT_Editor_MovieRec_MovieRecType:
                case EnumPropertyType.EPT_Editor_MovieRec_UseCustomOutputDirectory:
                case EnumPropertyType.EPT_Editor_MovieRec_UseProjectPrefix:
                case EnumPropertyType.EPT_Editor_MovieRec_HightPrecisionCloth:
                case EnumPropertyType.EPT_Editor_MovieRec_DisableRenderOptimization:
                case EnumPropertyType.EPT_Editor_MovieRec_EnableFrameGap:
                //Render
                case EnumPropertyType.EPT_RENDER_OPTION_TERRAIN:
                case EnumPropertyType.EPT_RENDER_OPTION_GRASS:
                case EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENT:
                case EnumPropertyType.EPT_RENDER_OPTION_WATER:
                case EnumPropertyType.EPT_RENDER_OPTION_ENTITY:
                case EnumPropertyType.EPT_RENDER_OPTION_CLIENT:
                case EnumPropertyType.EPT_RENDER_OPTION_SCENE_AID_OBJ:
                case EnumPropertyType.EPT_RENDER_OPTION_SFX:
                case EnumPropertyType.EPT_RENDER_OPTION_TREE:
                case EnumPropertyType.EPT_RENDER_OPTION_POINT_SIGN:
                case EnumPropertyType.EPT_RENDER_OPTION_INFO:
                case EnumPropertyType.EPT_RENDER_OPTION_VIDEO_MEMERY_INFO:
                case EnumPropertyType.EPT_RENDER_OPTION_STONE:
                case EnumPropertyType.EPT_RENDER_OPTION_FRUTEX:
                case EnumPropertyType.EPT_RENDER_OPTION_FPSHISTORY:
                case EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENTVOLUME:
                case EnumPropertyType.EPT_RENDER_OPTION_LIGHTONLY:
                //EngineOptions
                case EnumPropertyType.EPT_ENGINE_OPTION_FAR_GRASS:
                case EnumPropertyType.EPT_ENGINE_OPTION_FAR_TREE:
                case EnumPropertyType.EPT_ENGINE_OPTION_GRASS_OPTIMAZATION:
                case EnumPropertyType.EPT_ENGINE_OPTION_BAKED_SHADOW:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_FUR:
                case EnumPropertyType.EPT_ENGINE_OPTION_NV_FLEX:
                case EnumPropertyType.EPT_ENGINE_OPTION_OCCLUSION_CULL:
                case EnumPropertyType.EPT_ENGINE_OPTION_PROJNUM_CULL:
                case EnumPropertyType.EPT_ENGINE_OPTION_TEXTURE_LOD:
                case EnumPropertyType.EPT_ENGINE_OPTION_SPEEDTREE_LOD:
                case EnumPropertyType.EPT_ENGINE_OPTION_SHOW_TRUESKY:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_TESSELLATION:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_VIRTUAL_TEXTURE:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_RUNTIME_BAKE:
                case EnumPropertyType.EPT_ENGINE_OPTION_VT_ENABLE_FEEDBACK:
                case EnumPropertyType.EPT_ENGINE_OPTION_VG_ENABLE:
                case EnumPropertyType.EPT_ENGINE_OPTION_VG_AUTOCONVERT_MODELLOADING:
                case EnumPropertyType.EPT_ENGINE_OPTION_VG_AUTOCONVERT_PLAYERONLY:
                case EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_SHADOW_SHARPEN:
                case EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_OIT_SHADOW:
                case EnumPropertyType.EPT_ENGINE_OPTION_OPEN_SUNLIGHT_SHADOW_SHARPEN:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_TXAA:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_SMAA:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_DLSS:
                //EngineParam
                case EnumPropertyType.EPT_ENGINE_OPTION_DLSS_PARAM:
                case EnumPropertyType.EPT_ENGINE_PARAM_SHOW_DEBUGINFO:
                //EditorSetting
                case EnumPropertyType.EPT_Editor_Render_EnvCubeMap:
                case EnumPropertyType.EPT_Editor_Render_BackGround:
                case EnumPropertyType.EPT_Editor_BackGroundColor:
                case EnumPropertyType.EPT_Editor_CameraAsMainPlayer:
                    nBufferLength = sizeof(int);
                    break;
                // Every string property gets a fixed 520-byte buffer, whatever the length of the
                // string passed in.
                case EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory:
                case EnumPropertyType.EPT_Editor_MovieRec_ProjectName:
                case EnumPropertyType.EPT_Editor_MovieRec_OutputDirSuffix:
                case EnumPropertyType.EPT_Editor_MovieRec_OutputFilename:
                    nBufferLength = 520;
                    break;
            }



            // The Ptr and Length of this helper later go into the command unchanged, so the engine
            // sees exactly the buffer allocated here.
            AtlDataHelper dataHelper = new AtlDataHelper(nBufferLength);
            // Writes Value into the buffer. Each case here must be matched by a large-enough size
            // in the first switch.
            switch (propertyType)
            {
                case EnumPropertyType.EPT_Editor_PlaySpeed:
                case EnumPropertyType.EPT_Editor_CameraFov:
                case EnumPropertyType.EPT_Editor_CameraAsPect:
                case EnumPropertyType.EPT_Editor_CameraNear:
                case EnumPropertyType.EPT_Editor_CameraFar:
                case EnumPropertyType.EPT_Editor_CameraRoll:
                case EnumPropertyType.EPT_Editor_CameraFocus:
                case EnumPropertyType.EPT_Editor_SubTitlesScal:
                case EnumPropertyType.EPT_Editor_SubTitlesSpace:
                case EnumPropertyType.EPT_Editor_MovieRec_FPS:
                case EnumPropertyType.EPT_ENGINE_OPTION_DLSS_PARAM:
                    {
                        // This is an unboxing cast, so Value must be a boxed float. A boxed double
                        // or int throws InvalidCastException. For example, passing 1.5 fails and
                        // passing 1.5f works.
                        float I = (float)Value;
                        dataHelper.CopyFrom(I);
                    }
                    break;
                case EnumPropertyType.EPT_Editor_CameraPosLookAtRoll:
                    {
                        // Value must be a float[]. Seven elements are copied into the 28-byte
                        // buffer sized above.
                        float[] fFloatParam = (float[])Value;
                        dataHelper.CopyFrom(fFloatParam, 7);
                    }
                    break;
                case EnumPropertyType.EPT_Editor_CameraSpeed:
                case EnumPropertyType.EPT_Editor_TrackInterType:
                case EnumPropertyType.EPT_Editor_TrackAddMode:
                case EnumPropertyType.EPT_Editor_ShowSubTitles:
                case EnumPropertyType.EPT_Editor_SubTitlesFontID:
                case EnumPropertyType.EPT_Editor_SubTitlesBorder:
                case EnumPropertyType.EPT_Editor_SubTitlesShadow:
                case EnumPropertyType.EPT_Editor_SubTitlesBorderColor:
                case EnumPropertyType.EPT_Editor_SubTitlesShadowColor:
                case EnumPropertyType.EPT_Editor_SubTitlesFontColor:
                case EnumPropertyType.EPT_Editor_MovieRec_Height:
                case EnumPropertyType.EPT_Editor_MovieRec_Width:
                case EnumPropertyType.EPT_Editor_MovieRec_ImageType:
                case EnumPropertyType.EPT_Editor_MovieRec_AutoSize:
                case EnumPropertyType.EPT_Editor_MovieRec_MovieRecType:
                case EnumPropertyType.EPT_Editor_MovieRec_UseCustomOutputDirectory:
                case EnumPropertyType.EPT_Editor_MovieRec_UseProjectPrefix:
                case EnumPropertyType.EPT_Editor_MovieRec_HightPrecisionCloth:
                case EnumPropertyType.EPT_Editor_MovieRec_DisableRenderOptimization:
                case EnumPropertyType.EPT_Editor_MovieRec_EnableFrameGap:
                case EnumPropertyType.EPT_Editor_BackGroundColor:
                    {
                        // Value must be a boxed int. A boxed long or short fails the unboxing
                        // cast.
                        int RawValue = (int)Value;
                        dataHelper.CopyFrom(RawValue);
                    }
                    break;

                // These properties take a bool from the caller and send it as a 4-byte int, with
                // true as 1 and false as 0. A caller that passes a boxed int here gets
                // InvalidCastException.
                case EnumPropertyType.EPT_Editor_ShowFocus:
                case EnumPropertyType.EPT_Editor_DofTest:
                case EnumPropertyType.EPT_Editor_TrackRefine:
                case EnumPropertyType.EPT_Editor_TerrainLod:
                case EnumPropertyType.EPT_Editor_ObjectLod:
                case EnumPropertyType.EPT_Editor_DataTrackShowSpeed:
                case EnumPropertyType.EPT_Editor_DataTrackShowSegmentCount:
                case EnumPropertyType.EPT_Editor_DataTrackShowUsedTime:
                //Render
                case EnumPropertyType.EPT_RENDER_OPTION_TERRAIN:
                case EnumPropertyType.EPT_RENDER_OPTION_GRASS:
                case EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENT:
                case EnumPropertyType.EPT_RENDER_OPTION_WATER:
                case EnumPropertyType.EPT_RENDER_OPTION_ENTITY:
                case EnumPropertyType.EPT_RENDER_OPTION_CLIENT:
                case EnumPropertyType.EPT_RENDER_OPTION_SCENE_AID_OBJ:
                case EnumPropertyType.EPT_RENDER_OPTION_SFX:
                case EnumPropertyType.EPT_RENDER_OPTION_TREE:
                case EnumPropertyType.EPT_RENDER_OPTION_POINT_SIGN:
                case EnumPropertyType.EPT_RENDER_OPTION_INFO:
                case EnumPropertyType.EPT_RENDER_OPTION_VIDEO_MEMERY_INFO:
                case EnumPropertyType.EPT_RENDER_OPTION_STONE:
                case EnumPropertyType.EPT_RENDER_OPTION_FRUTEX:
                case EnumPropertyType.EPT_RENDER_OPTION_FPSHISTORY:
                case EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENTVOLUME:
                case EnumPropertyType.EPT_RENDER_OPTION_LIGHTONLY:
                //EngineOptions
                case EnumPropertyType.EPT_ENGINE_OPTION_FAR_GRASS:
                case EnumPropertyType.EPT_ENGINE_OPTION_FAR_TREE:
                case EnumPropertyType.EPT_ENGINE_OPTION_GRASS_OPTIMAZATION:
                case EnumPropertyType.EPT_ENGINE_OPTION_BAKED_SHADOW:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_FUR:
                case EnumPropertyType.EPT_ENGINE_OPTION_NV_FLEX:
                case EnumPropertyType.EPT_ENGINE_OPTION_OCCLUSION_CULL:
                case EnumPropertyType.EPT_ENGINE_OPTION_PROJNUM_CULL:
                case EnumPropertyType.EPT_ENGINE_OPTION_TEXTURE_LOD:
                case EnumPropertyType.EPT_ENGINE_OPTION_SPEEDTREE_LOD:
                case EnumPropertyType.EPT_ENGINE_OPTION_SHOW_TRUESKY:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_TESSELLATION:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_VIRTUAL_TEXTURE:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_RUNTIME_BAKE:
                case EnumPropertyType.EPT_ENGINE_OPTION_VT_ENABLE_FEEDBACK:
                case EnumPropertyType.EPT_ENGINE_OPTION_VG_ENABLE:
                case EnumPropertyType.EPT_ENGINE_OPTION_VG_AUTOCONVERT_MODELLOADING:
                case EnumPropertyType.EPT_ENGINE_OPTION_VG_AUTOCONVERT_PLAYERONLY:
                case EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_SHADOW_SHARPEN:
                case EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_OIT_SHADOW:
                case EnumPropertyType.EPT_ENGINE_OPTION_OPEN_SUNLIGHT_SHADOW_SHARPEN:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_TXAA:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_SMAA:
                case EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_DLSS:
                //EngineParam
                case EnumPropertyType.EPT_ENGINE_PARAM_SHOW_DEBUGINFO:
                //EditorSetting
                case EnumPropertyType.EPT_Editor_Render_EnvCubeMap:
                case EnumPropertyType.EPT_Editor_Render_BackGround:
                case EnumPropertyType.EPT_Editor_CameraAsMainPlayer:
                    {
                        int CRawValue = (bool)Value ? 1 : 0;
                        dataHelper.CopyFrom(CRawValue);
                    }
                    break;
                case EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory:
                case EnumPropertyType.EPT_Editor_MovieRec_ProjectName:
                case EnumPropertyType.EPT_Editor_MovieRec_OutputDirSuffix:
                case EnumPropertyType.EPT_Editor_MovieRec_OutputFilename:
                    {
                        // This is a reference cast from object to string. The string's bytes go
                        // into the fixed 520-byte buffer.
                        string S = (string)Value;
                        dataHelper.CopyFrom(S);
                    }
                    break;
            }
            // The command carries only an action code, an instance kind, the property id, and the
            // buffer pointer and length. The engine tells properties apart by nPropertyType, and
            // the bytes have no type tag.
            KMovieCommandArg CmdArg;
            CmdArg = new KMovieCommandArg();

            // GetPlotProperty sends 1000 in this field, and this method sends 1001. Apart from the
            // instance kind, this value is the only fixed field that differs between the two
            // commands.
            CmdArg.nActionType = 1001;
            // Editor properties go to EIT_Editor, and plot properties in GetPlotProperty go to
            // EIT_Plot.
            CmdArg.nInstanceType = (int)EnumInstanceType.EIT_Editor;
            CmdArg.nPropertyType = (int)propertyType;
            CmdArg.pbyBuffer = dataHelper.Ptr;
            CmdArg.nBufferLength = dataHelper.Length;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            // CmdArg is passed by ref together with the handler. The buffer must still be
            // allocated during this call because the command holds only its raw pointer.
            interHelper.OnAction(ref CmdArg, EngineLayer.atlEditor.OnDataAction);

            // Frees the buffer only after dispatch. Freeing it earlier would leave pbyBuffer
            // pointing at released memory while the engine reads it.
            dataHelper.FreeHGlobal();
        }
        #endregion
        #region Plot
        /// <summary>
        /// Reads one plot property from the engine and returns it boxed. The result is a float for
        /// FrameRate, a bool for the flag properties, a string for the config properties, and an
        /// int for ResolutionX, ResolutionY and ActiveCameraID. Any other property type returns
        /// null. Callers must unbox to the matching type.
        /// </summary>
        public static object GetPlotProperty(EnumPropertyType propertyType)
        {
            object RVal = null;
            // A type not listed here keeps length 0. The command is still sent, the read switch
            // finds no case, and null is returned.
            int nBufferLength = 0;
            switch (propertyType)
            {
                case EnumPropertyType.EPT_Plot_FrameRate:
                    {
                        nBufferLength = sizeof(float);
                    }
                    break;
                case EnumPropertyType.EPT_Plot_LockCameraWhenPlaying:
                case EnumPropertyType.EPT_Plot_UseCameraActiveAction:
                case EnumPropertyType.EPT_Plot_EnableGameDOF:
                case EnumPropertyType.EPT_Plot_DisableGameBGMusic:
                case EnumPropertyType.EPT_Plot_EnableGameMusic:
                // ResolutionX, ResolutionY and ActiveCameraID share the int size with the flags,
                // but the read switch returns them as plain ints, not as bools.
                case EnumPropertyType.EPT_Plot_ResolutionX:
                case EnumPropertyType.EPT_Plot_ResolutionY:
                case EnumPropertyType.EPT_Plot_ActiveCameraID:
                case EnumPropertyType.EPT_Plot_RenderUI:
                    {
                        nBufferLength = sizeof(int);
                    }
                    break;
                // Config strings are read back from a fixed 520-byte buffer.
                case EnumPropertyType.EPT_Plot_EnvConfig:
                case EnumPropertyType.EPT_Plot_PlayerEnvConfig:
                case EnumPropertyType.EPT_Plot_PostRenderConfig:
                case EnumPropertyType.EPT_Plot_RCidx:
                case EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig:
                    {
                        nBufferLength = 520;
                    }
                    break;
            }
            // Unlike the set path, nothing is written here. The buffer only receives the engine's
            // reply during OnAction.
            AtlDataHelper dataHelper = new AtlDataHelper(nBufferLength);
            KMovieCommandArg CmdArg;
            CmdArg = new KMovieCommandArg();

            CmdArg.nActionType = 1000;
            CmdArg.nInstanceType = (int)EnumInstanceType.EIT_Plot;
            CmdArg.nPropertyType = (int)propertyType;
            CmdArg.pbyBuffer = dataHelper.Ptr;
            CmdArg.nBufferLength = dataHelper.Length;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            // After this call the buffer holds the reply, so every CopyTo below must come after it
            // and before FreeHGlobal.
            interHelper.OnAction(ref CmdArg, EngineLayer.atlEditor.OnDataAction);
            switch (propertyType)
            {
                case EnumPropertyType.EPT_Plot_FrameRate:
                    {
                        // Because the parameter is out, CopyTo must assign it before returning.
                        // The result therefore comes from the buffer, not from the 30 set here.
                        float Val = 30;
                        dataHelper.CopyTo(out Val);
                        RVal = Val;
                    }
                    break;
                case EnumPropertyType.EPT_Plot_LockCameraWhenPlaying:
                case EnumPropertyType.EPT_Plot_UseCameraActiveAction:
                case EnumPropertyType.EPT_Plot_EnableGameDOF:
                case EnumPropertyType.EPT_Plot_DisableGameBGMusic:
                case EnumPropertyType.EPT_Plot_EnableGameMusic:
                case EnumPropertyType.EPT_Plot_RenderUI:
                    {
                        int RawValue = 0;
                        dataHelper.CopyTo(out RawValue);
                        // Any nonzero int reads as true. For example, a reply of 0 gives false,
                        // and a reply of 1 or 2 gives true.
                        RVal = RawValue == 0 ? false : true;
                    }
                    break;
                case EnumPropertyType.EPT_Plot_EnvConfig:
                case EnumPropertyType.EPT_Plot_PlayerEnvConfig:
                case EnumPropertyType.EPT_Plot_PostRenderConfig:
                case EnumPropertyType.EPT_Plot_RCidx:
                case EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig:
                    {
                        // The reply is copied out into a managed string, which is a .NET object
                        // separate from the native buffer.
                        string Val = String.Empty;
                        dataHelper.CopyTo(out Val);
                        RVal = Val;
                    }
                    break;
                case EnumPropertyType.EPT_Plot_ResolutionX:
                case EnumPropertyType.EPT_Plot_ResolutionY:
                case EnumPropertyType.EPT_Plot_ActiveCameraID:
                    {
                        int RawValue = 0;
                        dataHelper.CopyTo(out RawValue);
                        // Returned as a boxed int, so callers must unbox with (int), not (bool).
                        RVal = RawValue;
                    }
                    break;
                // Leaves RVal as null for a type with no read case, including types that had no
                // size in the first switch.
                default: break;
            }

            // All values were already copied into managed objects above, so freeing the buffer
            // here does not affect RVal.
            dataHelper.FreeHGlobal();
            return RVal;
        }
        #endregion
    }
}
