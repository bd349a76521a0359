/*
 * Declares the enums and plain structs the movie editor exchanges with unmanaged code. These cover
 * engine, scene-view and post-render options, event and command arguments with raw buffers,
 * resource arguments, hot key definitions, and small vector and color types. None of the structs
 * sets StructLayout, so the default sequential layout applies: field order fixes native offsets,
 * and inserting or reordering a field shifts every later one. Each bool carries MarshalAs
 * UnmanagedType.Bool and so occupies a four-byte BOOL, while ByValArray and ByValTStr fields place
 * arrays and strings inline instead of as pointers. Enum members carry explicit numbers, so casts
 * to and from int keep their meaning whatever the declaration order.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Reference line kinds; REFLINE_MAX equals the count of the entries above it (0 through 6) and
/// marks the end of the range rather than naming a line.
/// </summary>
public enum EnumRefLineType
{
    REFLINE_VIEWFINDER_1P1 = 0,
    REFLINE_VIEWFINDER_4P3 = 1,
    REFLINE_VIEWFINDER_16P10 = 2,
    REFLINE_VIEWFINDER_16P9 = 3,
    REFLINE_CENTERCROSS = 4,
    /// <summary>
    /// REFLINE_VIEWFINDER_1P2 and REFLINE_VIEWFINDER_9P16 come after REFLINE_CENTERCROSS at 5 and
    /// 6, so the viewfinder entries are not one contiguous run; a range test such as value &lt;= 3
    /// misses these two.
    /// </summary>
    REFLINE_VIEWFINDER_1P2 = 5,
    REFLINE_VIEWFINDER_9P16 = 6,
    REFLINE_MAX = 7,
}

/// <summary>
/// ERT_Error is 0, so a default-initialized or zero-filled field reads as ERT_Error rather than as
/// any real resource kind.
/// </summary>
public enum EnumResourceType
{
    ERT_Error = 0,
    ERT_Folder = 1,
    ERT_MESH = 2,
    ERT_MTL = 3,
    ERT_MDL = 4,
    ERT_ANI = 5,
    ERT_TANI = 6,
    ERT_Actor = 7,
    ERT_SFX = 8,
    ERT_State = 9,
    ERT_PointLight = 10,
    ERT_PSS = 11,
    ERT_TEXTURE = 12,
    ERT_TREE = 13,
    ERT_DEF = 14,
    ERT_Inspack = 15,
    ERT_Alembic = 16,
    ERT_JsonIns = 17,
    ERT_SceneNode = 18,
    ERT_TressFX = 19,
    ERT_SOUND = 20,
    ERT_NPC = 21,
    ERT_RootNPCInt = 22,
    ERT_PATH_NODE = 23,
    ERT_WEATHER = 24,
}

/// <summary>
/// ESFT_COUNT (3) equals the number of entries before it and marks the end of the range, not a
/// function kind.
/// </summary>
public enum EnumSegmentFunctionType
{
    ESFT_CONSTSPEED = 0,
    ESFT_SPEEDUP = 1,
    ESFT_SIN = 2,
    ESFT_COUNT = 3,
}

/// <summary>
/// Values are 0, 1 and 2, not bit flags: MSO_ZOOM | MSO_ADD gives 3, which names no member.
/// </summary>
public enum EnumSelectionOption
{
    MSO_DEFAULT = 0,
    MSO_ZOOM = 1,
    MSO_ADD = 2,
}

/// <summary>
/// NPC name is 0 and content is 1 here, the reverse of ME_SUBTITLE_TYPE; converting between the two
/// by integer cast swaps the meaning, so map them by name.
/// </summary>
public enum EnumSubTitlesType
{
    ESTT_NPCName = 0,
    ESTT_Content = 1,
}

/// <summary>
/// Only one member exists, yet C# accepts a cast from any int, so a stored value other than 0 falls
/// outside every named case.
/// </summary>
public enum EnumTimeLineType
{
    ETT_IKBone = 0,
}

public enum EnumTrackUsage
{
    ETU_Normal = 0,
    ETU_Camera = 1,
    ETU_CameraLookAt = 2,
}

/// <summary>
/// EVT_NoType is 0, so a zero-filled value means no type rather than Bool or any other kind.
/// </summary>
public enum EnumValueType
{
    EVT_NoType = 0,
    EVT_Bool = 1,
    EVT_Dword = 2,
    EVT_Float = 3,
    EVT_Float3 = 4,
    EVT_String = 5,
    EVT_StringArr = 6,
    EVT_Color = 7,
}

/// <summary>
/// Every field position is part of the native layout. Marshaled bools and the later int switches
/// each take four bytes, so changing a bool to int or back keeps offsets, while changing the field
/// count does not.
/// </summary>
public struct KENGINE_OPTION
{
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableVerticalSync;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bShowTrueSky;
    public int nWaterEffectLevel;
    public int nShadowType;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableInstanceRender;
    public int nMaxInstanceNumberPerBatch;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableShowDebugMessageBox;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnablePostRender;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableDebugLayer;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRCEditable;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableMDLUseDefaultMaterial;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableAllUseDefaultMaterial;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableOcclusionCull;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableFaceLift;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRecalculateFaceLiftVertexNormal;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableLookAtSystem;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableBodyReshaping;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableAnimationPrecompute;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableSkeletonBound;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableAsyncParticleSimulate;
    public int nMaterialRenderLevel;
    public int nEngineHostType;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableTextureLOD;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bForceLoadLODTexture;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableScreenSizeLimited;
    public float fScreenSizeLimitedRate;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnablePredicateCull;
    public int nTexLODLimit;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bTextureLODDebugFlag;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bTexAsync;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bTexDynUpgrade;
    public int nTexDynUpgradeMin;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bTexLodSetFixed0;
    public int nTexLodSetMinimum;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableStepCulling;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableRealTimeTerrainBake;
    public int nTerrainBakeScaleRate;
    public int nNewWaterQualityLevel;
    public int nClientMdlLimit;
    public int nClientSFXLimit;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableModelLodRadius;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableHLodCulster;
    /// <summary>
    /// ByValArray with SizeConst 4 stores four floats inline, 16 bytes, instead of a pointer; being
    /// a reference field, it is null in default(KENGINE_OPTION) until an array is assigned.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.R4)]
    public float[] fModelLodRadius;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bDisableClearUICommand;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableWater;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bBufferReaderCache;
    public int nBufferReaderCacheMax;
    public int nBufferReaderCacheDelta;
    public int nBufferReaderSingleThreshold;
    /// <summary>
    /// ByValTStr with SizeConst 64 reserves a fixed inline buffer; with the default Ansi character
    /// set that is 64 bytes, and longer strings are cut so the terminating null still fits.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string szBufferReaderPostfixWhitelist;
    /// <summary>
    /// From here on, the switches are plain int rather than marshaled bool; the size matches, but
    /// callers assign integers such as 0 or 1 instead of true or false.
    /// </summary>
    public int bBufferReaderCacheDebugOut;
    public int nBufferReaderCacheDebugOutInterval;
    public int bEnableShaderCache;
    public int bEnableBlobCache;
    public int bOptimShader;
    public int bGenerateShaderList;
    public int nMaxBuildingShaderCountHi;
    public int nMaxBuildingShaderCountLo;
    public int bEnableLogMovieModelViewAngle;
    public int bLogMovieModelFilterNpc;
    public int bForceUseNormalLODinMovie;
    public int nScaleUpMode;
    public int nEngineGraphicsLevel;
    public int nStochasitcSSRQualityLevel;
    public float fAngleCull;
    public float fSpeedTreeAngleCull;
    public int bEnableFur;
    public int bEnableTransitionEffect;
    public int bEnableOITRuntimeOptimise;
    public int bEnableCSMStepDownFlag;
    public int bEnableMainCullFrameDownFlag;
    public int bEnableCharacterFrameMoveOpt;
    public int bEnableWSSM;
    public int bEnableWSSMBlur;
    public int bForceShadowUpdateRealtime;
    public int bForceShadowNoPlayerLimit;
    public int bForceShadowUpdateNoTimeLimit;
    public int bEnableDayNightcycle;
    public int bEnableIndirectLightVolume;
    public int bEnableOfflineIndirectLightVolume;
    public int bEnableVolumetricHeightFog;
    public int bEnableSSPR;
    public int NVRTX_bEnable;
    public int NVRTX_bEnable_PointLightShadow;
    public int NVRTX_nSamplePerPixel;
    public int bEnableVXGI;
    public int bSaveResourceSnapshot;
    public int nSaveResourceSnapshotInterval;
    public int nShadowCullOpt;
    public int bEnableSeasonalVariation;
    public float fSeasonVariationTimer;
    public float fSeasonEffectIntensity;
    public int bEnableCASShape;
    public int bOpenLightOITShadow;
    public int bOpenLightShadowSharpen;
    public int bOpenSunLightShadowSharpen;
    public int nRenderLevel;
    /// <summary>
    /// The AAOPTION_ fields close the struct; fields appended after AAOPTION_DLSSParam leave all
    /// earlier offsets intact, while inserting anywhere else shifts them.
    /// </summary>
    public int AAOPTION_EnableTXAA;
    public int AAOPTION_EnableSMAA;
    public int AAOPTION_EnableDLSS;
    public float AAOPTION_DLSSParam;
}

/// <summary>
/// nBufferLength and pbyBuffer describe one unmanaged block; the IntPtr is passed as a bare
/// address, and the marshaler does not copy what it points to, so reading needs something like
/// Marshal.Copy over nBufferLength bytes while the memory is valid.
/// </summary>
public struct KEventArg
{
    public int nEventId;
    public int nInstanceType;
    /// <summary>
    /// IDs are uint while types and tags are int, so an ID above int.MaxValue stays positive here.
    /// </summary>
    public uint nInstanceID;
    public int nPropertyType;
    public uint nPropertyID;
    public int nTag;
    public int nTag2;
    public int nBufferLength;
    public IntPtr pbyBuffer;
}

public struct KMEngineOption
{
    public float fViewAngleFactor;
}

/// <summary>
/// The layout matches KEventArg only up to nTag; after it come nSuccess and nDataType instead of
/// nTag2, so the two structs have different offsets and cannot be reinterpreted as each other.
/// </summary>
public struct KMovieCommandArg
{
    public int nActionType;
    public int nInstanceType;
    public uint nInstanceID;
    public int nPropertyType;
    public uint nPropertyID;
    public int nTag;
    public int nSuccess;
    public int nDataType;
    public int nBufferLength;
    /// <summary>
    /// As in KEventArg, the length and pointer must describe the same block, since the struct holds
    /// only the address.
    /// </summary>
    public IntPtr pbyBuffer;
}

/// <summary>
/// ANY is -1, below the non-negative values of the other states, so it cannot collide with them.
/// </summary>
public enum KMovieHotKeyState
{
    DOWN = 0,
    CLICK = 1,
    DOUBLEDOWN = 2,
    DOUBLECLICK = 3,
    ANY = -1,
}

public struct KMovieUIHotKeyDef
{
    /// <summary>
    /// Inline 64-character ByValTStr buffer, so the struct keeps a fixed size whatever name is
    /// stored.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string szHotKeyName;
    public KMovieHotKeyState State;
}

public struct KPlayAniParam
{
    public uint dwPlayType;
    public float fSpeed;
    public int nOffsetTime;
    public int nAnimationControllerPriority;
}

/// <summary>
/// Fifteen four-byte fields, fourteen BOOLs with ModelShadowType as the eleventh, giving a 60-byte
/// native layout with no padding.
/// </summary>
public struct KPostRenderOption
{
    [MarshalAs(UnmanagedType.Bool)]
    public bool bPostEffect;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bAOE;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bSSAO;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bMotionBlur;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bDetail;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bShockWave;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bGodRay;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bHSI;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bCurveCMYK;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bBloom;
    public uint ModelShadowType;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bGlobalFog;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bDOF;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bHDR;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bCloud;
}

/// <summary>
/// An int, a uint, four floats and a pointer sit side by side, not overlapping, and no field says
/// which slot is meaningful, so writer and reader must agree per parameter. The six values take 24
/// bytes, so the pointer sits at offset 24, for 32 bytes in all on 64-bit and 28 on 32-bit.
/// </summary>
public struct KPostRenderParam
{
    public int nValue;
    public uint uValue;
    public float fValue;
    public float fValue1;
    public float fValue2;
    public float fValue3;
    public IntPtr pointer;
}

/// <summary>
/// Six ints with no pointers, 24 bytes, so it copies across the boundary as plain values.
/// </summary>
public struct KResourceArg
{
    public int nInstanceType;
    public int nObjType;
    public int nObjectId;
    public int nResourceType;
    public int nResourceId;
    public int nColorID;
}

public partial struct KSceneViewRenderOption
{
    /// <summary>
    /// KSceneViewRenderOption is partial, and C# leaves field order across multiple partial
    /// declarations unspecified, so keeping every field in this one declaration keeps the
    /// sequential layout predictable.
    /// </summary>
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnablePointLight;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableDirectionLight;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableRenderUnitCache;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableSpotLight;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableSkyLight;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableEnvProbe;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableSoundBall;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderMaterialVolume;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableSoundVolume;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableSoundReverb;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnableCullingStepDown;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderEditorEnvProbe;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bOnlyRenderAtmosphereSky;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderStaticObject;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderDynamicObject;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderHomelandObject;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSimpleModel;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSkinModel;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderCharacter;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSpeedTree;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderFoliage;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderTerrain;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderOcean;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderWater;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderDecal;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderAtmosphere;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSkyBox;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSFX;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderShadow;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderAO;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSSR;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderFog;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderDirectLighting;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderIndirectLighting;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSoundBall;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSoundVolume;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderSoundReverb;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderModelOutline;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnablePostProcess;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderGizmo;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderIcon;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bEnable_GBufferDebug;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderBBOX;
    [MarshalAs(UnmanagedType.Bool)]
    public bool bRenderOverDraw;
    /// <summary>
    /// After the forty-four BOOL switches come this float, the render mode enum and five int
    /// indices; the enum field marshals as its underlying integer type.
    /// </summary>
    public float fViewAngleFactor;
    public EnumIXMERENSceneViewRenderMode RenderMode;
    public int nDebugGBuffer_Index;
    public int nDebugMaterialInfo_Index;
    public int nDebugModel_Index;
    public int nDebugDeferLight_Index;
    public int nShadowType;
}


/// <summary>
/// ME_RT_Invalid is 0, so a zero-filled role reads as invalid; ME_RT_Total (7) equals the count of
/// entries above it, Invalid included.
/// </summary>
public enum ME_ROLETYPE
{
    ME_RT_Invalid = 0,
    ME_RT_StandardMale = 1,
    ME_RT_StandardFemale = 2,
    ME_RT_StrongMale = 3,
    ME_RT_SexyFemale = 4,
    ME_RT_LittleBoy = 5,
    ME_RT_LittleGirl = 6,
    ME_RT_Total = 7,
}

public enum ME_SUBTITLE_TYPE
{
    ME_ST_Content = 0,
    ME_ST_NPCName = 1,
}

/// <summary>
/// Action codes form two explicitly numbered runs, 0 to 86 and 1000 to 1053; tables or range checks
/// must allow for the gap, and new entries need unused numbers so existing codes keep their values.
/// </summary>
public enum MOVIEEDITOR_ACTION_TYPE
{
    ME_ACTION_UNDO = 0,
    ME_ACTION_REDO = 1,
    ME_ACTION_AddAction = 2,
    ME_ACTION_RemoveAction = 3,
    ME_ACTION_AddObject = 4,
    ME_ACTION_RemoveObject = 5,
    ME_ACTION_PlotLoop = 6,
    ME_ACTION_ClearPlot = 7,
    ME_ACTION_ResetPlot = 8,
    ME_ACTION_LoadKmscFile = 9,
    ME_ACTION_SetEditorState = 10,
    ME_ACTION_ChangeMaterialModel = 11,
    ME_ACTION_LoadModelToObject = 12,
    ME_ACTION_LoadModelToObject_RepresenID = 13,
    ME_ACTION_DropToFloor = 14,
    ME_ACTION_SelectedObj = 15,
    ME_ACTION_SelectedObjs = 16,
    ME_ACTION_UnselectedObjs = 17,
    ME_ACTION_SetObjSelectable = 18,
    ME_ACTION_ChangeENV = 19,
    ME_ACTION_ChangePlayerENV = 20,
    ME_ACTION_ChangePlayerSpotLightENV = 21,
    ME_ACTION_SetActiveObject = 22,
    ME_ACTION_ChangeMdl = 23,
    ME_ACTION_PreViewAction = 24,
    ME_ACTION_STOPPREVIEWACTION = 25,
    ME_ACTION_PreViewAni = 26,
    ME_ACTION_PauseAnimation = 27,
    ME_ACTION_ShowActorBone = 28,
    ME_ACTION_IsVaildBoneBound = 29,
    ME_ACTION_GenerateBonebound = 30,
    ME_ACTION_AddIKBoneNode = 31,
    ME_ACTION_RemoveIKBoneNode = 32,
    ME_ACTION_SetIKBoneNodeRootBone = 33,
    ME_ACTION_ActorBone_GetRelativePos = 34,
    ME_ACTION_ActorBone_PreviewBone = 35,
    ME_ACTION_ActorBone_SelectedBoneIDs = 36,
    ME_ACTION_ActorBone_SetBonesVisible = 37,
    ME_ACTION_ActorBone_EnableFK = 38,
    ME_ACTION_ActorBone_ClearIKFK = 39,
    ME_ACTION_ActorBone_EnablePostTransform = 40,
    ME_ACTION_ActorBone_ClearPostTransform = 41,
    ME_ACTION_ActorBone_AlwaysEnableBoneTransform = 42,
    ME_ACTION_ActorBone_EnableCover = 43,
    ME_ACTION_ActorBone_DisableCover = 44,
    ME_ACTION_ActorBone_GetBoneRotation = 45,
    ME_ACTION_AddSocketNode = 46,
    ME_ACTION_RemoveSocketNode = 47,
    ME_ACTION_RotateBone = 48,
    ME_ACTION_RotateBones = 49,
    ME_ACTION_ScaleBones = 50,
    ME_ACTION_PostScaleBones = 51,
    ME_ACTION_TranslateBones = 52,
    ME_ACTION_InsertTrackPoint = 53,
    ME_ACTION_AdjustTrackPoints = 54,
    ME_ACTION_SeekPlot = 55,
    ME_ACTION_SeekAction = 56,
    ME_ACTION_SeekActionByRate = 57,
    ME_ACTION_StartSeekPlot_Trans = 58,
    ME_ACTION_SeekPlot_Trans = 59,
    ME_ACTION_EndSeekPlot_Trans = 60,
    ME_ACTION_ChangeTrackPointInterType = 61,
    ME_ACTION_Enable_TrackEditMode = 62,
    ME_ACTION_ReloadScript = 63,
    ME_ACTION_ResetSetKeyTrans = 64,
    ME_ACTION_BindToObj = 65,
    ME_ACTION_UnBind = 66,
    ME_ACTION_LoadActor = 67,
    ME_ACTION_SaveActor = 68,
    ME_ACTION_BindObjTran = 69,
    ME_ACTION_ClearBind = 70,
    ME_ACTION_SetCoordMode = 71,
    ME_ACTION_GetAnimation3DNumFrame = 72,
    ME_ACTION_GetAnimationFrameLength = 73,
    ME_ACTION_GetAnimationLength = 74,
    ME_ACTION_GetSFXLength = 75,
    ME_ACTION_SynchronizeCamera = 76,
    ME_ACTION_SetActiveCamera = 77,
    ME_ACTION_UPDATECTRPARAM = 78,
    ME_ACTION_RemoveActionRunTime = 79,
    ME_ACTION_GetDependModelByActorFile = 80,
    ME_ACTION_OpenMovieRecDir = 81,
    ME_ACTION_ExportActionGroup = 82,
    ME_ACTION_PackAction = 83,
    ME_ACTION_UnPackAction = 84,
    ME_ACTION_PACKOBJECT = 85,
    ME_ACTION_UNPACKOBJECT = 86,
    /// <summary>
    /// ME_ACTION_Get_Param starts the second run at 1000, leaving 87 through 999 unassigned.
    /// </summary>
    ME_ACTION_Get_Param = 1000,
    ME_ACTION_Set_Param = 1001,
    ME_ACTION_LoadFile = 1002,
    ME_ACTION_SaveFile = 1003,
    ME_ACTION_SaveAction = 1004,
    ME_ACTION_EnableRefLine = 1005,
    ME_ACTION_GetRefLineEnabled = 1006,
    ME_ACTION_EnableGridLine = 1007,
    ME_ACTION_GetGridLineEnable = 1008,
    ME_ACTION_SetGridLineSize = 1009,
    ME_ACTION_GetGridLineSize = 1010,
    ME_ACTION_EnableSafeLine = 1011,
    ME_ACTION_EnableSafeActionLine = 1012,
    ME_ACTION_EnableSafeTitleLine = 1013,
    ME_ACTION_SafeActionLineLocked = 1014,
    ME_ACTION_SafeTitleLineLocked = 1015,
    ME_ACTION_SetSafeActionLine_PCT = 1016,
    ME_ACTION_SetSafeTitleLine_PCT = 1017,
    ME_ACTION_SetSafeActionLine_HV = 1018,
    ME_ACTION_SetSafeTitleLine_HV = 1019,
    ME_ACTION_GetSafeLineEnable = 1020,
    ME_ACTION_GetSafeActionLineEnable = 1021,
    ME_ACTION_GetSafeTitleLineEnable = 1022,
    ME_ACTION_GetSafeActionLine_PCT = 1023,
    ME_ACTION_GetSafeTitleLine_PCT = 1024,
    ME_ACTION_GetSafeActionLine_HV = 1025,
    ME_ACTION_GetSafeTitleLine_HV = 1026,
    ME_ACTION_GetSafeActionLineLocked = 1027,
    ME_ACTION_GetSafeTitleLineLocked = 1028,
    ME_ACTION_ExportObj = 1029,
    ME_ACTION_ExportSceneNode = 1030,
    ME_ACTION_SaveInsPackFile = 1031,
    ME_ACTION_LoadInsPackFile = 1032,
    ME_ACTION_SavePostRender = 1033,
    ME_ACTION_LoadPostRender = 1034,
    ME_ACTION_UpdateCameraPos = 1035,
    ME_ACTION_Place = 1036,
    ME_ACTION_PlaceAt = 1037,
    ME_ACTION_ShowRepresentLightModel = 1038,
    ME_ACTION_IsShowRepresentLightModel = 1039,
    ME_ACTION_AddLayer = 1040,
    ME_ACTION_RemoveLayer = 1041,
    ME_ACTION_AddActorToLayer = 1042,
    ME_ACTION_RemoveActorFromLayer = 1043,
    ME_ACTION_SelectActorInLayer = 1044,
    ME_ACTION_GetLayerCount = 1045,
    ME_ACTION_GetAllLayerInfo = 1046,
    ME_ACTION_GetLayerElementCount = 1047,
    ME_ACTION_GetLayerElementIDs = 1048,
    ME_ACTION_GetLayerObjectIDs = 1049,
    ME_ACTION_ShowLayerElement = 1050,
    ME_ACTION_HideLayerElement = 1051,
    ME_ACTION_RenameLayer = 1052,
    ME_ACTION_ExportCameraToUsd = 1053,
}


public partial struct RTS_Movie
{
    /// <summary>
    /// Three float3 fields, Trans first, pack to 36 bytes with no padding because every component
    /// is a float.
    /// </summary>
    public float3 Trans;
    public float3 Scaling;
    public float3 Rotation;
}

public partial struct RandomColor
{
    /// <summary>
    /// Max is declared before Min here and in Randomfloat2 and Randomfloat3, so native code reading
    /// these structs sees the maximum first.
    /// </summary>
    public f4color clrMax;
    public f4color clrMin;
}

public partial struct Randomfloat2
{
    public float2 Max;
    public float2 Min;
}

public partial struct Randomfloat3
{
    public float3 Max;
    public float3 Min;
}


public partial struct f4color
{
    /// <summary>
    /// Four floats in r, g, b, a order, 16 bytes; nothing here limits the component range.
    /// </summary>
    public float r;
    public float g;
    public float b;
    public float a;
}

public partial struct float2
{
    public float x;
    public float y;
}

public partial struct float3
{
    /// <summary>
    /// Three floats, 12 bytes, used by RTS_Movie, Randomfloat3 and KSceneViewRenderOption-free
    /// vector fields alike.
    /// </summary>
    public float x;
    public float y;
    public float z;
}

public partial struct float4
{
    /// <summary>
    /// Four floats in x, y, z, w order, 16 bytes, the same size as f4color.
    /// </summary>
    public float x;
    public float y;
    public float z;
    public float w;
}
