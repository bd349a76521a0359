using System.Runtime.InteropServices;

    /// <summary>
    /// Field order and types form the layout handed to native code, so reordering or retyping any
    /// field moves the offsets of every field after it.
    /// </summary>
    public struct KSceneViewRenderOption
    {
        /// <summary>
        /// UnmanagedType.Bool marshals each of these flags as a four-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnablePointLight;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnableDirectionLight;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnableSpotLight;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnableSkyLight;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnableEnvProbe;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnableSoundBall;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnableSoundVolume;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnableSoundReverb;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEnableCullingStepDown;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bRenderEditorEnvProbe;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bRenderSimpleModel;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bRenderSkinModel;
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
        /// <summary>
        /// Unlike the flags above, this one marshals as a single byte. Changing either attribute
        /// shifts the offsets of the fields that follow.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool bEnable_GBufferDebug;
        public float fViewAngleFactor;
        public EnumIXMERENSceneViewRenderMode RenderMode;
        public int nDebugGBuffer_Index;
        public int nDebugMaterialInfo_Index;
        public int nShadowType;
    };

    public enum LOADMODELOPTION
    {
        OPTION_DEFAULT = 0,
        OPTION_NEW_INSTANCE = 1,
    };

    /// <summary>
    /// Members take implicit values, so ME_RT_Total is 7 and counts ME_RT_Invalid too. The real
    /// roles run from 1 to 6. New roles go before ME_RT_Total so it stays the count.
    /// </summary>
    public enum ME_ROLETYPE
    {
        ME_RT_Invalid,
        ME_RT_StandardMale,
        ME_RT_StandardFemale,
        ME_RT_StrongMale,
        ME_RT_SexyFemale,
        ME_RT_LittleBoy,
        ME_RT_LittleGirl,
        ME_RT_Total,
    };

    public enum ME_SUBTITLE_TYPE
    {
        ME_ST_Content,
        ME_ST_NPCName,
    };

    /// <summary>
    /// Members up to ME_ACTION_UNPACKOBJECT are numbered implicitly from 0. Inserting or removing
    /// one changes the value of every later implicit member.
    /// </summary>
    public enum MOVIEEDITOR_ACTION_TYPE
    {
        ME_ACTION_UNDO,////撤销
        ME_ACTION_REDO,//重做

        ME_ACTION_AddAction,
        ME_ACTION_RemoveAction,
        ME_ACTION_AddObject,
        ME_ACTION_RemoveObject,
        ME_ACTION_PlotLoop,
        ME_ACTION_ClearPlot,
        ME_ACTION_LoadKmscFile,
        ME_ACTION_SetEditorState,
        ME_ACTION_ChangeMaterialModel,
        ME_ACTION_LoadModelToObject,
        ME_ACTION_LoadModelToObject_RepresenID,
        ME_ACTION_DropToFloor,
        ME_ACTION_SelectedObj,//选择表现物件
        ME_ACTION_SelectedObjs,//选择多个表现物件
        ME_ACTION_SetObjSelectable,//设置表现物件为可选择状态或不可选择状态
        ME_ACTION_ChangeENV,//更换天空盒
        ME_ACTION_SetActiveObject,//设置当前活动物体
        ME_ACTION_ChangeMdl,//更换模型
        //IK动作相关
        ME_ACTION_PreViewAction,
        ME_ACTION_STOPPREVIEWACTION,
        ME_ACTION_PreViewAni,
        ME_ACTION_PauseAnimation,
        ME_ACTION_ShowActorBone,///显示Actor骨骼
        ME_ACTION_IsVaildBoneBound,//判断物体包围盒是否有效
        ME_ACTION_GenerateBonebound,//生成包围盒
        ME_ACTION_AddIKBoneNode,//添加IK骨骼
        ME_ACTION_RemoveIKBoneNode,//移除IK骨骼
        ME_ACTION_SetIKBoneNodeRootBone,//添加根骨骼
        ME_ACTION_ActorBone_GetRelativePos,
        ME_ACTION_ActorBone_PreviewBone,
        ME_ACTION_ActorBone_SelectedBoneIDs,
        ME_ACTION_ActorBone_SetBonesVisible,    //设置部分骨骼可见
        ME_ACTION_ActorBone_EnableFK,           //更改FK状态，并影响Bone显示
        ME_ACTION_ActorBone_ClearIKFK,         //清除FK。IK的信息。 
        //增删挂接点相关
        ME_ACTION_AddSocketNode,
        ME_ACTION_RemoveSocketNode,
        //旋转骨骼相关
        ME_ACTION_RotateBone,
        ME_ACTION_RotateBones,
        //动作编辑相关
        ME_ACTION_InsertTrackPoint,//插入一个轨迹点
        ME_ACTION_SeekPlot,
        ME_ACTION_SeekAction,
        ME_ACTION_SeekActionByRate,
        ME_ACTION_StartSeekPlot_Trans,//设置基准点
        ME_ACTION_SeekPlot_Trans,
        ME_ACTION_EndSeekPlot_Trans,
        ME_ACTION_ChangeTrackPointInterType,//改变轨迹点插值类型
        ME_ACTION_Enable_TrackEditMode,//启动编辑模式
        ME_ACTION_ReloadScript,
        ME_ACTION_ResetSetKeyTrans,
        ME_ACTION_BindToObj,//绑定物体
        ME_ACTION_UnBind,//解除绑定
        ME_ACTION_LoadActor,//动作编辑器加载Actor
        ME_ACTION_SaveActor,//动作编辑器保存Actor
        ME_ACTION_BindObjTran,//绑定的物体动画
        ME_ACTION_ClearBind,//清空所有绑定
        ME_ACTION_SetCoordMode,//设置选择模式
        ME_ACTION_GetAnimation3DNumFrame,//根据动作名称获取动作帧数
        ME_ACTION_GetAnimationFrameLength,//根据动作名称获取动作结束时间
        ME_ACTION_GetAnimationLength,//得到动画总长度
        ME_ACTION_SynchronizeCamera,//同步相机
        ME_ACTION_SetActiveCamera,//设置为活动像机
        ME_ACTION_UPDATECTRPARAM,
        ME_ACTION_RemoveActionRunTime,//项目更改删除动作时需要更新动作组保存的信息
        ME_ACTION_GetDependModelByActorFile,
        ME_ACTION_OpenMovieRecDir,
        ME_ACTION_ExportActionGroup,
        ME_ACTION_PackAction,
        ME_ACTION_PACKOBJECT,
        ME_ACTION_UNPACKOBJECT,

        /// <summary>
        /// The numbering restarts at 1000, so these values stay fixed however the implicit block
        /// above changes. They would clash only if that block reached 1000 members.
        /// </summary>
        ME_ACTION_Get_Param = 1000,
        ME_ACTION_Set_Param = 1001,
        ME_ACTION_LoadFile = 1002,
        ME_ACTION_SaveFile = 1003,
        ME_ACTION_SaveAction = 1004,
        ME_ACTION_EnableRefLine = 1005,
        ME_ACTION_GetRefLineEnabled = 1006,
        ME_ACTION_ExportObj = 1007,
        ME_ACTION_SavePostRender = 1008,
        ME_ACTION_LoadPostRender = 1009,
        ME_ACTION_UpdateCameraPos = 1010,
    };

    public enum MOVIEEDITOR_LOAD_TYPE
    {
        ME_LOAD_BY_FileName,//通过名称
        ME_LOAD_BY_RepresentID,
    };

	/// <summary>
	/// With Pack=1 there is no padding, so float2 is 8 bytes, float3 12 and float4 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct float2
	{
		public float x;
		public float y;
	};
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct float3
	{
		public float x;
		public float y;
		public float z;
	};
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct float4
	{
		public float x;
		public float y;
		public float z;
		public float w;
	};
	/// <summary>
	/// There is no layout attribute here. The C# default for structs is sequential, so this is
	/// still 16 bytes in r, g, b, a order.
	/// </summary>
	public struct f4color
	{
		public float r;
		public float g;
		public float b;
		public float a;
	};
	
	/// <summary>
	/// Thirty-six bytes in the order Trans, Scaling, Rotation, each 12 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct RTS_Movie
	{   //基本的数学数据类型构造， 请使用新的数学系统代替
		public float3		Trans;
		public float3		Scaling;	
		public float3		Rotation;
	};

    //随机数结构类定义
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct Randomfloat2
    {
        /// <summary>
        /// Max is laid out before Min, here and in Randomfloat3 and RandomColor. Swapping the
        /// fields changes which value the other side reads as the upper bound.
        /// </summary>
        public float2 Max;
        public float2 Min;
    };

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct Randomfloat3
    {
        public float3 Max;
        public float3 Min;
    };

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct RandomColor
    {
        public f4color clrMax;
        public f4color clrMin;
    };

    /// <summary>
    /// 轨迹修改类型定义
    /// </summary>
    public enum enumAddTrackMode
    {
        /// <summary>
        /// Explicit values, so 0 is the head and 1 the tail whatever order the members are listed
        /// in.
        /// </summary>
        EATM_HEAD = 0,
        EATM_TAIL = 1,
    };
