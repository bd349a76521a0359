/*
 * Wraps calls into the editor engine behind static helpers. Most of them fill a KMovieCommandArg
 * with an action code, instance type and id, and an optional tag or unmanaged AtlDataHelper
 * buffer. They then pass it through InteractiveHelper to an atlEditor entry point.
 * GetEditorProperty is the read path: a first switch sizes the buffer for the requested property,
 * and the engine fills that buffer through OnDataAction. A second switch then decodes the bytes
 * into a boxed float, int, bool, enum, float array, string or font list before the buffer is
 * freed. The other methods send commands through OnAction, OnObjectAdded or LoadObjInHand, or read
 * a result back through the ref argument or GetLastFunctionResult.
 */
using System;
using MovieEngineCLR;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MovieEditor
{
    public partial class CommandHelper
    {
        #region GetEditorProperty

        /// <summary>
        /// Returns the value of propertyType as a boxed object, and the caller must cast it to the
        /// type picked by the second switch. The two switches work as a pair: the first decides how
        /// many bytes the engine may write, and the second decides how those bytes are read. A
        /// property listed in neither switch keeps bufLen at 0 and res at null, so the method
        /// returns null after the engine call.
        /// </summary>
        public static object GetEditorProperty(EnumPropertyType propertyType)
        {
            // Stays null unless a case in the decoding switch below matches.
            object res = null;
            // Byte size of the unmanaged buffer handed to the engine; any property not listed in
            // the first switch leaves it at 0.
            int bufLen = 0;

            switch (propertyType)
            {

                case EnumPropertyType.EPT_Editor_CameraSpeed:
                    {
                        // Sized as an int and decoded in the plain int group, so callers get an
                        // int, not a bool.
                        bufLen = sizeof(int);
                        break;
                    }
                // Each of these single camera values gets a 4-byte buffer and is read back as a
                // float in the second switch.
                case EnumPropertyType.EPT_Editor_CameraFov: 
                //摄像机参数 AsPect
                case EnumPropertyType.EPT_Editor_CameraAsPect:
                //摄像机参数 Near
                case EnumPropertyType.EPT_Editor_CameraNear:
                //摄像机参数 far
                case EnumPropertyType.EPT_Editor_CameraFar: //摄像机参数 far.
                case EnumPropertyType.EPT_Editor_CameraRoll:
                    {
                        bufLen =  sizeof(float);
                        break;
                    }
                //摄像机参数 Rotation
                case EnumPropertyType.EPT_Editor_CameraRotation:
                    {
                        // Three floats, 3 * 4 = 12 bytes, decoded into a float[3].
                        bufLen =  3 * sizeof(float);
                        break;
                    }
                //摄像机参数 pos lookat roll
                case EnumPropertyType.EPT_Editor_CameraPosLookAtRoll:
                    {
                        // Seven floats, 7 * 4 = 28 bytes, decoded into a float[7] in the order the
                        // engine writes them.
                        bufLen =  7 * sizeof(float);
                        break;
                    }

                // Sized as an int but returned as a bool, where only the value 1 counts as true.
                case EnumPropertyType.EPT_Editor_ShowFocus:
                    {
                        bufLen =  sizeof(int);
                        break;
                    }

                case EnumPropertyType.EPT_Editor_DofTest:
                    {
                        bufLen =  sizeof(int);
                        break;
                    }
                
                // Single float, decoded in the float group.
                case EnumPropertyType.EPT_Editor_CameraFocus:
                    {
                        bufLen = sizeof(float);
                        break;
                    }

                // Travels as an int and is cast to EnumInterpolationType after the call.
                case EnumPropertyType.EPT_Editor_TrackInterType:
                    {
                        bufLen = sizeof(int);
                        break;
                    }

                // Int-sized flag returned as a bool.
                case EnumPropertyType.EPT_Editor_TrackRefine:
                    {
                        bufLen = sizeof(int);
                        break;
                    }


                // Travels as an int and is cast to enumAddTrackMode after the call.
                case EnumPropertyType.EPT_Editor_TrackAddMode:
                    {
                        bufLen = sizeof(int);
                        break;
                    }
                // These LOD and data-track display settings are int-sized and all come back as
                // bools, so an LOD value other than 1 reads as false.
                case EnumPropertyType.EPT_Editor_TerrainLod:
                case EnumPropertyType.EPT_Editor_ObjectLod:
                case EnumPropertyType.EPT_Editor_DataTrackShowSpeed:
                case EnumPropertyType.EPT_Editor_DataTrackShowSegmentCount:
                case EnumPropertyType.EPT_Editor_DataTrackShowUsedTime:
                    {
                        bufLen = sizeof(int);
                        break;
                    }
                // These subtitle settings travel as ints and come back as plain ints, not bools,
                // ShowSubTitles included.
                case EnumPropertyType.EPT_Editor_ShowSubTitles:
                case EnumPropertyType.EPT_Editor_SubTitlesFontID:
                case EnumPropertyType.EPT_Editor_SubTitlesBorder:
                case EnumPropertyType.EPT_Editor_SubTitlesShadow:
                case EnumPropertyType.EPT_Editor_SubTitlesBorderColor:
                case EnumPropertyType.EPT_Editor_SubTitlesShadowColor:
                case EnumPropertyType.EPT_Editor_SubTitlesFontColor:
                    {
                        bufLen = sizeof(int);
                        break;
                    }
                // Subtitle scale and spacing are floats.
                case EnumPropertyType.EPT_Editor_SubTitlesScal:
                case EnumPropertyType.EPT_Editor_SubTitlesSpace:
                    {
                        bufLen = sizeof(float);
                        break;
                    }
                // The list size depends on how many fonts exist, so the count is fetched first.
                case EnumPropertyType.EPT_Editor_FontList:
                    {
                        // Recursive call that takes the FontNum branch, which returns a boxed int,
                        // so this unboxing cast works. If FontNum were moved to another decode
                        // group, the cast would throw InvalidCastException.
                        int nFontNum = (int)GetEditorProperty(EnumPropertyType.EPT_Editor_FontNum);
                        // Reserves 4 bytes for the leading count plus 524 bytes for each font
                        // entry. For example, 3 fonts give 4 + 3 * 524 = 1576 bytes.
                        bufLen = sizeof(int) + 524 * nFontNum; //这里要算的循环内字符串的长度，因为字符的长度大于sizeof(int)
                        break;
                    }
                case EnumPropertyType.EPT_Editor_FontNum:
                    {
                        bufLen = sizeof(int);
                        break;
                    }
                // These recording settings travel as ints and come back as plain ints, including
                // flag-like ones such as AutoSize and UseCustomOutputDirectory.
                case EnumPropertyType.EPT_Editor_MovieRec_Height:
                case EnumPropertyType.EPT_Editor_MovieRec_Width:
                case EnumPropertyType.EPT_Editor_MovieRec_ImageType:
                case EnumPropertyType.EPT_Editor_MovieRec_AutoSize:
                case EnumPropertyType.EPT_Editor_MovieRec_MovieRecType:
                case EnumPropertyType.EPT_Editor_MovieRec_UseCustomOutputDirectory:
                case EnumPropertyType.EPT_Editor_MovieRec_UseProjectPrefix:
                case EnumPropertyType.EPT_Editor_MovieRec_DisableRenderOptimization:
                    {
                        bufLen = sizeof(int);
                        break;
                    }
                // Recording frame rate is a float.
                case EnumPropertyType.EPT_Editor_MovieRec_FPS:
                    {
                        bufLen = sizeof(float);
                        break;
                    }
                // Path-like text values get a MAX_PATH-sized buffer and are decoded with the
                // string overload of CopyTo.
                case EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory:
                case EnumPropertyType.EPT_Editor_MovieRec_ProjectName:
                case EnumPropertyType.EPT_Editor_MovieRec_OutputDirSuffix:
                case EnumPropertyType.EPT_Editor_MovieRec_OutputFilename:
                    {
                        bufLen = DataLayer.DataHelper.MAX_PATH;
                        break;
                    }  
                
                // Render and engine option toggles are int-sized and returned as bools in which
                // only 1 means on.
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
                case EnumPropertyType.EPT_ENGINE_PARAM_SHOW_DEBUGINFO:
                    {
                        bufLen = sizeof(int);
                        break;
                    }

                // These four share a 4-byte buffer but decode differently: DLSS_PARAM is read back
                // as a float, BackGroundColor as an int, and the two render settings as bools.
                case EnumPropertyType.EPT_ENGINE_OPTION_DLSS_PARAM:
                case EnumPropertyType.EPT_Editor_BackGroundColor:
                case EnumPropertyType.EPT_Editor_Render_EnvCubeMap:
                case EnumPropertyType.EPT_Editor_Render_BackGround:
                    {
                        bufLen = sizeof(int);
                        break;
                    }

                // Int-sized flag returned as a bool.
                case EnumPropertyType.EPT_Editor_CameraAsMainPlayer:
                    {
                        bufLen = sizeof(int);
                        break;
                    }
            }

            // Allocates the unmanaged buffer of bufLen bytes. Its pointer and length go into the
            // argument so the engine writes the property value there.
            AtlDataHelper data = new AtlDataHelper(bufLen);
            KMovieCommandArg arg = new KMovieCommandArg();
            // DELB_GET_PROPERTY on the editor instance, together with the property code, selects
            // which value the engine writes.
            arg.nActionType = (int)EMOATION.DELB_GET_PROPERTY;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Editor;
            arg.nPropertyType = (int)propertyType;
            arg.pbyBuffer = data.Ptr;
            arg.nBufferLength = data.Length;
            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            // OnDataAction is the read entry point used by the getters here. The decoding below
            // reads what this call wrote, so it has to come after this line.
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnDataAction);

            // Decodes the filled buffer into the managed type for each property; the grouping here
            // must agree with the sizing switch above.
            switch (propertyType)
            {
                // The raw int is cast to the enum without a range check, so a number with no named
                // member still comes back as that enum type.
                case EnumPropertyType.EPT_Editor_TrackInterType:
                    {
                        int enumInterType = 0;
                        data.CopyTo(out enumInterType);
                        res = (EnumInterpolationType)enumInterType;
                        break;
                    }
                // Same unchecked int-to-enum cast as the interpolation type.
                case EnumPropertyType.EPT_Editor_TrackAddMode:
                    {
                        int enumAddTrackM = 0;
                        data.CopyTo(out enumAddTrackM);
                        res = (enumAddTrackMode)enumAddTrackM;
                        break;
                    }
                case EnumPropertyType.EPT_Editor_CameraFov:
                //摄像机参数 AsPect
                case EnumPropertyType.EPT_Editor_CameraAsPect:
                //摄像机参数 Near
                case EnumPropertyType.EPT_Editor_CameraNear:
                //摄像机参数 far
                case EnumPropertyType.EPT_Editor_CameraFar:
                case EnumPropertyType.EPT_Editor_SubTitlesScal:
                case EnumPropertyType.EPT_Editor_SubTitlesSpace:
                case EnumPropertyType.EPT_Editor_CameraRoll:
                case EnumPropertyType.EPT_Editor_CameraFocus:
                case EnumPropertyType.EPT_Editor_MovieRec_FPS:
                case EnumPropertyType.EPT_ENGINE_OPTION_DLSS_PARAM:
                    {
                        // Reads 4 bytes as a float and boxes it.
                        float fVal = 0.0f;
                        data.CopyTo(out fVal);
                        res = fVal;
                        break;
                    }
                case EnumPropertyType.EPT_Editor_CameraSpeed:
                case EnumPropertyType.EPT_Editor_ShowSubTitles:
                case EnumPropertyType.EPT_Editor_SubTitlesFontID:
                case EnumPropertyType.EPT_Editor_SubTitlesBorder:
                case EnumPropertyType.EPT_Editor_SubTitlesShadow:
                case EnumPropertyType.EPT_Editor_SubTitlesBorderColor:
                case EnumPropertyType.EPT_Editor_SubTitlesShadowColor:
                case EnumPropertyType.EPT_Editor_SubTitlesFontColor:
                case EnumPropertyType.EPT_Editor_FontNum:
                case EnumPropertyType.EPT_Editor_MovieRec_Height:
                case EnumPropertyType.EPT_Editor_MovieRec_Width:
                case EnumPropertyType.EPT_Editor_MovieRec_ImageType:
                case EnumPropertyType.EPT_Editor_MovieRec_AutoSize:
                case EnumPropertyType.EPT_Editor_MovieRec_MovieRecType:
                case EnumPropertyType.EPT_Editor_MovieRec_UseCustomOutputDirectory:
                case EnumPropertyType.EPT_Editor_MovieRec_UseProjectPrefix:
                case EnumPropertyType.EPT_Editor_MovieRec_DisableRenderOptimization:
                case EnumPropertyType.EPT_Editor_BackGroundColor:
                    {
                        // Reads 4 bytes as an int and boxes it unchanged.
                        int nVal = 0;
                        data.CopyTo(out nVal);
                        res = nVal;
                        break;
                    }
                case EnumPropertyType.EPT_Editor_ShowFocus:
                case EnumPropertyType.EPT_Editor_DofTest:
                case EnumPropertyType.EPT_Editor_TrackRefine:
				case EnumPropertyType.EPT_Editor_TerrainLod:
                case EnumPropertyType.EPT_Editor_ObjectLod:
                case EnumPropertyType.EPT_Editor_DataTrackShowSpeed:
                case EnumPropertyType.EPT_Editor_DataTrackShowSegmentCount:
                case EnumPropertyType.EPT_Editor_DataTrackShowUsedTime:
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
                case EnumPropertyType.EPT_ENGINE_PARAM_SHOW_DEBUGINFO:
                case EnumPropertyType.EPT_Editor_Render_EnvCubeMap:
                case EnumPropertyType.EPT_Editor_Render_BackGround:
                case EnumPropertyType.EPT_Editor_CameraAsMainPlayer:
                    {
                        // Only an exact 1 becomes true; 0, 2 or -1 all give false.
                        int nVal = 0;
                        data.CopyTo(out nVal);
                        res = (nVal == 1) ? true: false;
                        break;
                    }
                case EnumPropertyType.EPT_Editor_CameraRotation:
                    {
                        // Copies three floats out of the 12-byte buffer into the array.
                        float[] arrVal = new float[3];
                        data.CopyTo(arrVal, 3);
                        res = arrVal;
                        break;
                    }
                case EnumPropertyType.EPT_Editor_CameraPosLookAtRoll:
                    {
                        // Copies seven floats out of the 28-byte buffer into the array.
                        float[] arrVal = new float[7];
                        data.CopyTo(arrVal, 7);
                        res = arrVal;
                        break;
                    }
                case EnumPropertyType.EPT_Editor_FontList:
                    {
                        // The buffer holds an int count followed by one entry per font, an int id
                        // and then a string name. Successive CopyTo calls read these fields in
                        // order, so the read sequence below has to match that layout.
                        List<MovieEditor.DataLayer.KFontInfo> TrempList = new List<MovieEditor.DataLayer.KFontInfo>();

                        int nFontNum = 0;
                        // The count is taken from this buffer, not from the earlier FontNum query
                        // used for sizing. A count of 0 yields an empty list rather than null.
                        data.CopyTo(out nFontNum);
                        for (int i = 0; i < nFontNum; ++i)
                        {
                            MovieEditor.DataLayer.KFontInfo value = new MovieEditor.DataLayer.KFontInfo();
                            int _temp;
                            string _tempstr = "";
                            // The id is read before the name in each entry, in line with the
                            // layout above.
                            data.CopyTo(out _temp);
                            data.CopyTo(out _tempstr);
                            value.FontName = _tempstr;
                            value.FontID = _temp;
                            TrempList.Add(value);
                        }
                        res = TrempList;
                        break;
                    }
                case EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory:
                case EnumPropertyType.EPT_Editor_MovieRec_ProjectName:
                case EnumPropertyType.EPT_Editor_MovieRec_OutputDirSuffix:
                case EnumPropertyType.EPT_Editor_MovieRec_OutputFilename:
                    {
                        // Reads the text from the MAX_PATH buffer; _key stays empty if CopyTo
                        // writes nothing.
                        string _key = string.Empty;
                        data.CopyTo(out _key);
                        res = _key;
                        break;
                    }

            }
            // The buffer is released only after all decoding, because every branch above reads
            // from it.
            data.FreeHGlobal();
            return res;
        }
        #endregion

        #region Editor Commands
        /// <summary>
        /// Asks the engine to set the model of object objectID from filename. The AtlDataHelper
        /// string constructor builds the buffer, which goes to OnAction with DELB_SET_OBJ_MODEL.
        /// </summary>
        public static void ChangeMaterialModel(UInt32 objectID, string filename)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_SET_OBJ_MODEL;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = objectID;

            AtlDataHelper sData = new AtlDataHelper(filename);
            arg.pbyBuffer = sData.Ptr;
            arg.nBufferLength = sData.Length;
            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// Same buffer setup as ChangeMaterialModel but with DELB_LOAD_MODEL_TO_OBJ. nColorID rides
        /// in nTag and defaults to -1 when the caller passes none.
        /// </summary>
        public static void LoadModelToObject(UInt32 objectID, string filename, int nColorID = -1)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_LOAD_MODEL_TO_OBJ;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = objectID;

            AtlDataHelper sData = new AtlDataHelper(filename);
            arg.pbyBuffer = sData.Ptr;
            arg.nBufferLength = sData.Length;
            arg.nTag = nColorID;
            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        //获取Editor函数的返回结果
        public static EnumFunResultType GetLastFuncResult()
        {
            // The engine writes its last result code into nV, and the int is cast to
            // EnumFunResultType without validation. If nothing is written, the result is the enum
            // value for 0.
            int nV = 0;
            EngineLayer.atlEditor.GetLastFunctionResult(ref nV);
            return (EnumFunResultType)nV;
        }

        /// <summary>
        /// The action id goes in nTag, not nInstanceID, unlike SeekAction, which puts its action id
        /// in nInstanceID.
        /// </summary>
        public static void PreViewAction( int nActionID )
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_PRE_VIEW_ACTION;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Action;
            arg.nTag = nActionID;
            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// Carries only the action code and instance type; no action id is sent to stop a specific
        /// preview.
        /// </summary>
        public static void StopPreViewAction()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_STOP_PRE_VIEW_ACTION;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Action;
            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }


        /// <summary>
        /// Reads the EPT_Object_TemplateModel property of one object through the same OnDataAction
        /// read path as GetEditorProperty, but with an object instance and its id. The result is
        /// returned as an Object holding a string.
        /// </summary>
        public static Object GetTemplateMDL(UInt32 nObjectId)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_GET_PROPERTY;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = nObjectId;
            arg.nPropertyType = (int)EnumPropertyType.EPT_Object_TemplateModel;
            arg.nPropertyID = 0;

            // MAX_PATH bytes are reserved for the path the engine writes.
            AtlDataHelper dateHelper = new AtlDataHelper(MovieEditor.DataLayer.DataHelper.MAX_PATH);
            arg.pbyBuffer = dateHelper.Ptr;
            arg.nBufferLength = dateHelper.Length;
            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnDataAction);

            // Reads a null-terminated ANSI string directly from the pointer rather than through
            // CopyTo. It must run before FreeHGlobal, since it reads the unmanaged buffer.
            String str = Marshal.PtrToStringAnsi(dateHelper.Ptr);
            dateHelper.FreeHGlobal();
            return str;
        }


        //载入对象到Hand
        public static void LoadObjInHand(string filename, EnumInstanceType InstanceType, EnumObjectType objType,
            UInt32 nObjectID, EnumResourceType resourceType = EnumResourceType.ERT_Error, int resourceId = -1, int nColorID = 0)
        {
            // Uses KResourceArg instead of KMovieCommandArg and passes filename separately to
            // SetProperty with the LoadObjInHand entry point. With the defaults, resourceType is
            // ERT_Error, resourceId is -1 and the color id is 0.
            KResourceArg arg = new KResourceArg();
            arg.nInstanceType = (int)InstanceType;
            arg.nObjType = (int)objType;
            // In C#'s default unchecked context, ids above 2147483647 become negative ints with
            // the same bits, so 4294967295 arrives as -1.
            arg.nObjectId = (int)nObjectID;
            arg.nResourceType = (int)resourceType;
            arg.nResourceId = resourceId;
            arg.nColorID = nColorID;


            InteractiveHelper<KResourceArg> interHelper = new InteractiveHelper<KResourceArg>();
            interHelper.SetProperty(ref arg, filename, EngineLayer.atlEditor.LoadObjInHand);
        }

        //对象添加到轨道
        public static void AddTrackObject(Int32 m_TrackElementId, RTS_Movie kTrans)
        {
            // Only Trans, Scaling and Rotation are copied into the new struct, so only those
            // fields of kTrans reach OnObjectAdded, together with the track element id.
            RTS_Movie arg = new RTS_Movie();
            arg.Trans = kTrans.Trans;
            arg.Scaling = kTrans.Scaling;
            arg.Rotation = kTrans.Rotation;


            InteractiveHelper<RTS_Movie> interHelper = new InteractiveHelper<RTS_Movie>();
            interHelper.SetProperty(ref arg, m_TrackElementId, EngineLayer.atlEditor.OnObjectAdded);
        }

        //放置手上对象在默认位置
        public static void PlaceObjByHand()
        {
            // Carries only the action code, with no instance or position, unlike the overload
            // below that supplies a TRS value.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_PLACE_OBJ_BY_HAND;
            
            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// Sends a transform with DELB_PLACE_OBJ_BY_HAND_TO_POINT. The buffer is sized by
        /// KTRSValue.Size(), filled from trsValue.TRS, and freed once OnAction returns.
        /// </summary>
        public static void PlaceObjByHand(MovieEditor.DataLayer.KTRSValue trsValue)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_PLACE_OBJ_BY_HAND_TO_POINT;

            AtlDataHelper sData = new AtlDataHelper(MovieEditor.DataLayer.KTRSValue.Size());
            sData.CopyFrom(trsValue.TRS);
            arg.pbyBuffer = sData.Ptr;
            arg.nBufferLength = sData.Length;
            
            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            sData.FreeHGlobal();
        }

        // 在轨道在面板的引擎调整
        // 单点插入
        public static void InsertTrackPoint(UInt32 nTrackID)
        {
            // The track id is passed as an EIT_Object instance id.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_TRACK_INSERT;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = nTrackID;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        // 手调轨道最后一个点
        public static void AdjustTrackPoints(UInt32 nTrackID)
        {
            // Same argument shape as InsertTrackPoint, differing only in the DELB_TRACK_ADJUST
            // action code.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_TRACK_ADJUST;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = nTrackID;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        // 改变轨道点的插值类型, 只对显示轨道点时选中的插值点有效果
        public static void ChangeSelectedTrackPointInterType()
        {
            // Carries only the action code; the argument names no track and no interpolation type.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_TRACK_BATCH_CHANGE_POINT_TYPE;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        // 相机定位当前时间
        public static void PlotSeekFrame(Int32 nFrame)
        {
            // The frame number travels in nTag under DELB_FORCE_PLAY_AT_FPS.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_FORCE_PLAY_AT_FPS;
            arg.nTag = nFrame;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        //显示轨道点
        //每次只显示一个轨道的轨道点
        //把所有标记为选择的点都进行显示
        //当bEnable为false时，把选择的轨道显示的点收起来
        //如果矩阵栏目没有选择点,侧显示所有轨道点
        public static void EnableTrackEditMode(bool bEnable)
        {
            // The bool is sent as 1 or 0 in nTag.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_TRACK_SET_SHOW_TRACK_EVENT_POINT;
            arg.nTag = bEnable ? 1 : 0;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        //显示相机跟随的点光源模型
        public static void ShowRepresentLightModel(bool bEnable)
        {
            // The bool is sent as 1 or 0 in nTag.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_ARCBALLCAMERA_REPRESENTLIGHT;
            arg.nTag = bEnable ? 1 : 0;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        //是否 显示相机跟随点光源模型
        public static bool IsShowRepresentLightModel()
        {
            // The query goes through the same OnAction call as commands. After it returns, the ref
            // argument holds the nTag written back, and any nonzero value reads as true, unlike
            // GetEditorProperty, where only 1 is true.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_ARCBALLCAMERA_ISREPRESENTLIGHT;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            return arg.nTag != 0;
        }

        // 动作定位到指定帧
        public static void SeekAction(UInt32 nActionID, Int32 nFrame)
        {
            // The action id goes in nInstanceID and the frame in nTag; no instance type is set.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_ACTION_SEEK_FRAME;
            arg.nInstanceID = nActionID;
            arg.nTag = nFrame;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// Seeks by a fraction instead of a frame. The float cannot ride in the int nTag, so it
        /// goes into a 4-byte buffer that is freed after the call.
        /// </summary>
        public static void SeekActionByRate(UInt32 nActionID, Single fRate)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_ACTION_SEEK_RATE;
            arg.nInstanceID = nActionID;

            AtlDataHelper data = new AtlDataHelper(sizeof(Single));
            data.CopyFrom(fRate);
            arg.pbyBuffer = data.Ptr;
            arg.nBufferLength = data.Length;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            data.FreeHGlobal();
        }

        // 调用脚本目录内所有脚本的OnReload函数
        public static void ReloadAllScript()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_RELOAD_SCRIPT_DIRECTORY;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        // setkey action类型的会存储动画的变换属性, 有时播放动画后需要恢复动画变换, 如在场景编辑中设置了变换, 会影响到这种动画的播放
        public static void ResetSetKeyTrans(UInt32 nActionID)
        {
            // The action id is sent with instance type EIT_Track, not EIT_Action as in the preview
            // calls.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_ACTION_RESET_SETKEY_TRANS;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Track;
            arg.nInstanceID = nActionID;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// The bool is sent as 1 or 0 in nTag for the given object.
        /// </summary>
        public static void SetSelectable(UInt32 nObjectId, bool bSelectable)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_ACTION_OBJECTS_SET_SELECTABLE;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = nObjectId;
            arg.nTag = bSelectable ? 1 : 0;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// The main object goes in nInstanceID, the bind type in nPropertyType, and the second
        /// object id in nTag through the same unchecked uint-to-int cast as LoadObjInHand. The
        /// socket name is copied into a MAX_PATH buffer that is freed after the call.
        /// </summary>
        public static void BindToObj(UInt32 uMainObjId, UInt32 uSecondObjId, string szSocket, EnumBindType bindType)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_BIND_OBJECT;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = uMainObjId;
            arg.nPropertyType = (int)bindType;
            arg.nTag = (int)uSecondObjId;

            AtlDataHelper sData = new AtlDataHelper(MovieEditor.DataLayer.DataHelper.MAX_PATH);
            sData.CopyFrom(szSocket);
            arg.nBufferLength = sData.Length;
            arg.pbyBuffer = sData.Ptr;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            sData.FreeHGlobal();
        }

        /// <summary>
        /// Same id placement as BindToObj, with no socket buffer and no bind type.
        /// </summary>
        public static void ObjectUnBind(UInt32 uMainObjId, UInt32 uSecondObjId)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_UNBIND_OBJECT;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = uMainObjId;
            arg.nTag = (int)uSecondObjId;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// Packs the animation playback parameters and the animation file name into one buffer and
        /// sends them with DELB_PLAY_ANIMATION for object uObjId.
        /// </summary>
        public static void PreViewObjAnimation(UInt32 uObjId, string szAniFileName, ANIMATIONPLAYMODE ePlayType, Single fSpeed,
            Int32 nOffsetTime, Int32 nAniControllPriority)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_PLAY_ANIMATION;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = uObjId;

            // The struct is declared without new, so C# requires all four fields to be assigned
            // before it can be passed to CopyFrom.
            KPlayAniParam pAniPara;
            pAniPara.dwPlayType = (uint)ePlayType;
            pAniPara.fSpeed = fSpeed;
            pAniPara.nOffsetTime = nOffsetTime;
            pAniPara.nAnimationControllerPriority = nAniControllPriority;

            // Buffer size is the marshalled size of KPlayAniParam plus MAX_PATH bytes for the file
            // name.
            AtlDataHelper sData = new AtlDataHelper(Marshal.SizeOf(typeof(KPlayAniParam)) + MovieEditor.DataLayer.DataHelper.MAX_PATH);
            // The second CopyFrom writes after the first, so the file name follows the parameter
            // block in the buffer.
            sData.CopyFrom(pAniPara);
            sData.CopyFrom(szAniFileName);
            arg.pbyBuffer = sData.Ptr;
            arg.nBufferLength = sData.Length;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            sData.FreeHGlobal();
        }

        /// <summary>
        /// The mode number is forwarded unchanged in nTag with no range check.
        /// </summary>
        public static void OnSetCoodMode(Int32 nMode)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_SET_COOD_MODE;
            arg.nTag = nMode;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// bShow travels in nTag and bClear in nDataType, each as 1 or 0.
        /// </summary>
        public static void ShowBone(UInt32 uObjId, Boolean bShow, Boolean bClear = false)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_SHOW_BOND;
            arg.nInstanceType = (int)EnumInstanceType.EIT_Object;
            arg.nInstanceID = uObjId;
            arg.nTag = bShow ? 1 : 0;
            arg.nDataType = bClear ? 1 : 0;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// The bone id is the only payload, carried in nTag with no object instance set.
        /// </summary>
        public static void SetActorBonePreviewBone(Int32 nBondId)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EMOATION.DELB_SET_ACTOR_BOND_SKELETON_PREVIEW_BOND;
            arg.nTag = nBondId;

            InteractiveHelper<KMovieCommandArg> interHelper = new InteractiveHelper<KMovieCommandArg>();
            interHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }
        #endregion
    }
}
