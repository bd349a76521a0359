using System;

public enum EnumConstant
{
    /// <summary>
    /// Frame number that marks where preview actions start.
    /// </summary>
    PreviewActionStratFrame = 324000,
}

/// <summary>
/// 剧情状态枚举
/// </summary>
public enum EnumEventID
{
    //  [0]添加对象事件
    EEID_Object_Add = 0,
    //  [1]动作动画长度改变事件，第一参数为改变后的长度
    EEID_Action_AniLengthChanged,
    // [2]动作长度改变事件，第一参数为改变后的长度
    EEID_Action_ActionLengthChanged,
    //  [3] TrackPoint列表经过OPC洗刷后最新数据，第一参数为窗口句柄,第二参数为TrackPoint列表数据指针，第三个参数为数据个数
    EEID_TrackPoint_Changed,
    //  [4] Tracks数据改变，第一参数为窗口句柄,第二参数为TrackPoint列表数据指针，第三个参数为数据个数
    EEID_Tracks_ValueChange,
    // [5] 删除物体
    EEID_Delete_Objects,
    // [6] 移动物体
    EEID_Translation_Objects,
    // [7] 调节Bone
    EEID_Translation_Bones,
    // [8] 选择物体
    EEID_Selected_Objects,
    // [9] 选择骨骼
    EEID_Selected_Bones,

    /// <summary>
    /// The members below continue the numbering after 9, as 10 and 11.
    /// </summary>
    EEID_Plot_TheEnd,
    EEID_Plot_FrameMove,
    EEID_Action_ValueChanged,
    EEID_ObjectTrack_Add,
    EEID_Object_LoadModelFinished,
}

//----------------------------------[MovieEditorHD]-----------------------------------------
// 编辑器目前状态
public enum EnumMovieEditorState
{
    /// <summary>
    /// -1 means no state. The gaps at 100 and 200 keep these two modes apart from the sequential
    /// tool states.
    /// </summary>
    MES_NONE = -1,
    MES_SELECT = 0,   // 选择物体的状态
    MES_MOVE,    // 移动选定物体的状态
    MES_ROTATE,   // 旋转选定物体的状态
    MES_SCALE,   // 调整选定物体大小的状态
    MES_PLAY,   // 播放选定          
    MES_STOP,   // 停止
    MES_COPY,  // 复制
    MES_REC,   //录像
    MES_PAUSE, //暂停

    MES_TERRAIN = 100,  // 调节地形高度的状态
    MES_PLACEOBJ = 200,  // 摆放物体状态
}
// 视角观察的渲染模式
public enum EnumIXMERENSceneViewRenderMode
{
    Enu_FullEffect_Proxy, //全特效状态
    Enu_LightOnly_Proxy, //去除特效状态
    Enu_WireFrame_Proxy,  //线框
    Enu_DebugGbuffer_Proxy, //Gbuffer信息
    Enu_DebugMaterialInfo_Proxy, //材质信息
    Enu_OverDraw_Proxy, // Overdraw显示
    Enu_DebugModel_Proxy,
    Enu_DebugDeferLighting_Proxy,
    Enu_OcclusionWireFrame_Proxy,
}

///////////////////////////////////////////////////////////////////////////////
// 操作的数据类型
public enum EnumObjectType
{    
    MOT_ACTOR,        // Actor
    MOT_CAMERA,       // Camera
    MOT_GLOBAL,       // 全局的数据
    MOT_DATATRACK,    // 骨骼数据 
    MOT_TRACKPOINT,   // 骨骼数据点 
    MOT_DIRECTOR,     // 导演   
    MOT_NODE,         // 轨迹点
    MOT_CAMERATARGET, //摄像机目标点
    MOT_PLAYER,       //Player类型
    MOT_STATUS,       //状态量（时间线）
    MOT_GROUP,        // 添加组
    MOT_POINTLIGHT,   // 点光源（暂时没用，预留）
    MOT_MATERIAL,      // 外部材质类型
    MOT_DIRECTIONALLIGHT,	// 平行光源
    MOT_SPOTLIGHT, // 聚光灯
}

// Action动作的类型(原期设计的类型，含参数情况较复杂)
public enum EnumActionType
{
    /// <summary>
    /// Values are implicit up to EAT_HDR, which falls on 39, and the explicit 40 continues that
    /// run. The member names are stored in saved files, so renaming or reordering breaks both
    /// loading and numeric interop.
    /// </summary>
    EAT_IllEgalActionType = -1,
    EAT_CameraRoll = 0,  // 滚动摄像机
    EAT_ActorAnimation,  // Actor播放动作
    EAT_GlobalSFX ,      // 全局特效表现
    EAT_Track,	
    EAT_PostRender,      // 后处理特效
    EAT_TrackBlur,       // 景深跟踪特效
    EAT_CameraActive,    // 摄像机激活
    EAT_Script,		     // 脚本执行
    EAT_Bind,			 // 绑定骨骼动作
    EAT_CameraPerspective, // 摄像机透视   
    EAT_CameraTrack,       // 摄像机轨迹
    EAT_FaceMotion,        // 面部动画
    EAT_FKBoneAni,         // FK送动作
    EAT_IKBoneAni,         // IK送动作
    EAT_TrackCLK,          // 跟踪根据上次关键帧偏差值执行骨骼动作
    EAT_KeyTrack,          // 目前给混合特殊对象用的轨迹
    EAT_KeyTrackCLK,       // 给混合对象用的动态控制类型的轨迹
    EAT_Visible,           // 控制显隐属性
    EAT_Music,             // 音效

    EAT_SubTitles,         // 字幕特效
    EAT_BoneAni,           // 播放Actor动作       
    EAT_DynamicWeather,    // 动态天气

    EAT_PlayerAnimation,   // 播放Player动作 
    EAT_EnvLight,          // 场景光类型
    EAT_Ghost,			   // 影子
    EAT_ActionGroup,	   // 动作组
    EAT_EnvFarMountain,    // 远山动作
    EAT_EnvCloud,          // 云层動作
    EAT_EnvFog,            // 环境雾
    EAT_EnvSkyBox,         // 天空体动作
    EAT_EnvLensFlare_Sun,  // 镜头光晕太阳
    EAT_EnvLensFlare_Moon, // 镜头光晕月亮
    EAT_PDCameraTrack,     // 基于引擎中观察点的镜头动画
    EAT_Transition,        // 转场特效
    EAT_SplitAnimation,     // 播放Actor的split动画
    EAT_PointLight,        // 点光源
    EAT_Dof,               // 调节DOF参数
    EAT_Bloom,             // 辉光参数
    EAT_GodRay,            // 体积光参数
    EAT_HDR,               // HDR动作
    /// <summary>
    /// From 40 to 45 the values are pinned explicitly, and the members after 45 continue from 46.
    /// </summary>
    EAT_ScreenSFX = 40,   // 全屏特效
    EAT_CallBack = 41,    // 回调
    EAT_FaceLiftAnimation = 42,        // 面部动作表情包
    EAT_Material = 43,         //材质动画
    EAT_MatTexture = 44,         //贴图UV动画
    EAT_NewFaceAnimation = 45,         //控制面片
    EAT_CameraBind,    //挂载在摄像机上的动作
    EAT_LookAt,      //LookAt动作类型
    EAT_RadioKeyTrack,   // 由剧情状态类型驱动，给混合对象用的轨迹控制
    EAT_CameraRadioTrack,
    EAT_FreezeAnimation,  //冻结动画
    EAT_DirectionalLight,	// <Action> 平行光源
    EAT_SpotLight,			// <Action> 聚光灯
    EAT_EnvGlobalLighting,  //环境动画
    EAT_EnvDirectionalLight,  //环境动画
    EAT_BindTo,		//挂到Actor节点
    EAT_RCEffect,		// <Action> 特效
    EAT_SeasonTime,
    EAT_EnvWind,
    EAT_CameraNearPlane,
    EAT_EnvActorEnvLight,   //人物光照动画
    EAT_CameraFarPlane,
    EAT_GlobalSFXFreeze,
    EAT_PlayerFaceAnimation,
    EAT_MetaFaceAnimation,
    EAT_MetaFacePoseAnimation,
    EAT_FullBodyIK,
    EAT_AutoMove,
    EAT_MoviePlaySpeed,
    EAT_QTEResponseSetPlaySpeed,
    EAT_ScreenSFXQTE,
    EAT_SubTitlesQTE,
    EAT_SFXChannel,
    EAT_Filter,
    EAT_FogVolume,
    EAT_EnvIndirectLightVolume,
    EAT_EnvSunMoonState,
    EAT_TrueSky,
    EAT_MaterialRain,
    EAT_MatSubsetVisible,
    EAT_RCEffect_DOF,
    EAT_RCEffectGroup_ColorTuner,
    EAT_RCEffectGroup_DOF,
    EAT_RCEffectGroup_DayNightCircle,
    EAT_RCEffectGroup_GlobalIllumination,
    EAT_RCEffectGroup_UnderWater,
    EAT_RCEffectGroup_UserCustom,
    EAT_RealSys_AutoStarTrails,
    EAT_WwiseEvent,
    EAT_WwiseState,
    EAT_WwiseSubtitles,
}


//动作组合的类型
public enum EnumInstanceType
{
    /// <summary>
    /// -1 marks an illegal type, so valid members start at 0.
    /// </summary>
    EIT_IllEgal = -1,
    EIT_Object,
    EIT_Action,
    EIT_Plot,
    EIT_Editor,
    EIT_Root,
    EIT_Track,
    EIT_AREASOUND,
}

public enum EnumFunResultType
{
    EFRT_OK = 0,
    EFRT_Error = 1,
}

//插值类型
public enum EnumInterpolationType
{
    EIP_SegMent,            // 分段插值，最快  
    EIP_Bezier              // 贝塞尔插值
}

//轨迹类型枚举
public enum EnumDataTrackType
{
    EDTT_BASE = 0,          // 线性轨迹
    EDTT_CIRCLE,            // 圆形轨迹
    EDTT_PHLYON,            // 多边形(不规则闭包)轨迹
    EDTT_ARC,               // 沿轨迹移动扇行轨迹
    EDTT_HELIX,             // 螺旋线轨迹
}

//摄像机轨迹模式枚举
public enum EnumCameraTrackMode
{
    ECTM_DISJION = 0,          // 脱离摄像机
    ECTM_JOIN,                 // 脱离后合并会现在的摄像机
    /// <summary>
    /// ECTM_LOCALSPACE shares 0 with ECTM_DISJION, so the two cannot be told apart by value and
    /// ToString may return either name.
    /// </summary>
    ECTM_LOCALSPACE = 0,
    ECTM_WORLDSPACE = 2,       //用世界坐标来记录摄像机轨迹
}

public enum EnumBindCameraType
{
    ENUM_CAMERA_DEFAULT = 0,                  // 绑定摄像机的方式(跟角色移动，摄像机绕着角色土拨鼠打滚)
    ENUM_CAMERA_LOOKAT = 1,                   // 摄像机LookAt物体(跟角色移动，摄像机朝着&盯着角色看)
}

//后处理特效类型
public enum EnumPostRender
{
    /// <summary>
    /// The effect flags are single bits and can be combined as a mask; EP_PostRendr is 0 and so
    /// adds no bit. For example, FXAA | BLOOM is 64 + 8192 = 8256.
    /// </summary>
    EP_PostRendr = 0,	// 后处理的渲染
    EP_EFFECT_CLOUD = 8,			            //云	
    EP_EFFECT_AOE = 16,				            //范围显示	
    EP_EFFECT_SSAO = 32,			            //SSAO	
    EP_EFFECT_FXAA = 64,			            //FXAA 反走样
    EP_EFFECT_MOTIONBLUE = 128,		            //运动模糊	
    EP_EFFECT_DETAIL = 256,			            //细节增强	
    EP_EFFECT_SOCKWARE = 512, 		            //震动	
    EP_EFFECT_NEWSHOCKWAVE = 1024,		        //遮罩震动	
    EP_EFFECT_GODRAY = 2048,				    //体积光	
    EP_EFFECT_CURVE_CMYK = 4096,	    	        //基于曲线的颜色调整	
    EP_EFFECT_BLOOM = 8192,				        //辉光	
    EP_EFFECT_SHADOW = 16384,			        //ShadowMap	
    EP_EFFECT_FOG = 32768,				        //雾	
    EP_EFFECT_DOF = 65536,				        //镜深	
    EP_EFFECT_HSI = 131072,			            //基于HSI的颜色调整	
    EP_EFFECT_COLORGRADE = 262144,		        //颜色级调整	
    EP_EFFECT_TRACKBLUR = 524288,	    	        //景深跟踪	
    /// <summary>
    /// Bits 2^20 through 2^28 are unassigned here.
    /// </summary>
    EP_EFFECT_HDR = 536870912,			        //HDR	
    EP_EFFECT_TRANSITIONS = 1073741824, //  ( 0x40000000 )   // 转场
}

public enum EnumPostRenderParamType
{
    //Shadowmap参数
    ShadowMap_Softeness = 0,
    /// <summary>
    /// Values are pinned explicitly from 0 to 71, grouped by effect, so each number identifies a
    /// parameter on its own.
    /// </summary>
    ShadowMap_Jitter = 1,
    ShadowMap_Dark = 2,
    ShadowMap_KernerSize = 3,
    ShadowMap_EnableAreaShow = 4,

    Fog_Density = 5,          // 浓度
    Fog_SlopeTreshold = 6,
    Fog_HeightFalloff = 7,    // 衰减
    Fog_Color = 8,            // 颜色

    Bloom_Gate = 9,              // 辉光阈值
    Bloom_Exposure1 = 10,        // 辉光扫光强度
    Bloom_Exposure2 = 11,        // 辉光全局强度
    Bloom_GaussCoefficient = 12,     // 光晕的高斯模糊
    Bloom_SampleNum = 13,    // 光晕迭代次数

    // 震动波参数
    ShockWare_Power = 14,    // 冲击强度

    // HSI参数
    HSI_HueScale = 15,               // 色相 - 系数
    HSI_HueBias = 16,                // 色相 - 偏移
    HSI_SaturationScale = 17,        // 饱和度 - 系数
    HSI_SaturationBias = 18,         // 饱和度 - 偏移
    HSI_IntensityScale = 19,         // 亮度 - 系数
    HSI_IntensityBias = 20,          // 亮度 - 偏移

    // 细节增强参数
    Detail_DetailPower = 21,         // 细节强度
    Detail_BlurPower = 22,           // 模糊强度
    Detail_BlurDistance = 23,        // 模糊距离

    // 体积光参数
    GodRay_SampleNum = 24,         // 采样次数
    GodRay_Density = 25,         // 密度
    GodRay_Weight = 26,         // 权重
    GodRay_Decay = 27,         // 衰变
    GodRay_Exposure = 28,         // 全局曝光值
    GodRay_Angle = 29,         // 光照角度

    // SSAO参数
    SSAO_Level = 30,         // SSAO过滤次数
    SSAO_SampRadius = 31,         // 采样半径
    SSAO_DarkFact = 32,         // 阴影的暗度
    SSAO_BlurWeight = 33,         // 模糊强度


    // HDR参数
    HDR_BrightGate = 34,         // 亮度阈值
    HDR_Rectify = 35,         // 校正
    HDR_GrayLevel = 36,         // 均值灰度
    HDR_BloomScale = 37,        //光晕的系数
    HDR_StarScale = 38,         // 星光的系数
    HDR_StarType = 39,         // 星光的方向性
    HDR_Scale = 40,         // HDR的系数
    HDR_EnableBlueShift = 41,         // HDR是否开启蓝移效果

    //后置渲染颜色曲线
    ColorCurve_Get_RedSplinePoints = 42,             //读取红色曲线点数据
    ColorCurve_Get_RedSplinePointNum = 43,           //获取红色曲线点数量
    ColorCurve_Get_GreenSplinePoints = 44,           //读取绿色曲线点数据
    ColorCurve_Get_GreenSplinePointNum = 45,         //获取绿色曲线点数量
    ColorCurve_Get_BlueSplinePoints = 46,            //读取蓝色曲线点数据
    ColorCurve_Get_BlueSplinePointNum = 47,          //获取蓝色曲线点数量
    ColorCurve_Set_ActiveCurveRedPoints = 48,        //设置当前激活样式红色曲线点数据
    ColorCurve_Set_ActiveCurveGreenPoints = 49,      //设置当前激活样式绿色曲线点数据
    ColorCurve_Set_ActiveCurveBluePoints = 50,       //设置当前激活样式蓝色曲线点数据
    ColorCurve_Set_CloneActiveStype = 51,            //克隆当前激活曲线样式
    ColorCurve_Set_DelActiveStype = 52,              //删除当前激活曲线样式
    ColorCurve_Set_ResetActiveStype = 53,            //重置当前激活样式曲线点
    ColorCurve_Get_StypeCount = 54,                  //获取曲线样式种类数量
    ColorCurve_Get_StypeName_CharCount = 55,         //获取当前激活样式名称字符长度    
    ColorCurve_Get_StypeName = 56,                   //获取激活样式的名字
    ColorCurve_Set_StypeName = 57,                   //设置激活样式名字
    ColorCurve_ActiveStype = 58,                     //激活的曲线的样式
    ColorCurve_CMYK_KC = 59,                         //调整青色通道参数
    ColorCurve_CMYK_KM = 60,                         //调整品红通道参数
    ColorCurve_CMYK_KY = 61,                         //调整黄色通道参数

    ColorGrade_Lut = 62,		//查找表
    ColorGrade_Brightness = 63,		//亮度
    ColorGrade_Saturation = 64,		//饱和度	
    ColorGrade_Contrast = 65,		//对比度

    // 镜头型DOF
    DOF_UseCameraParam = 66,
    DOF_Dis = 67,
    DOF_Far = 68,
    DOF_Near = 69,

    //场景拖影
    TrackBlur_SampleDist = 70,			//采样距离	
    TrackBlur_SampleStrength = 71,			//特效强度
}

public enum EnumMtlInsParamType
{
    MPT_Float = 0,
    MPT_Float2,
    MPT_Float3,
    MPT_Float4,
    MPT_Color,
    MPT_Texture,
    /// <summary>
    /// The count of real members, not a real type.
    /// </summary>
    MPT_Count,
};


//Face Motion
public enum EnumFaceParamType
{
    FPT_YanjingKaihe,		//眼睛开合
    FPT_MeiguTuchu,			//眉骨突出 
    FPT_MeimaoQingxie,		//眉毛倾斜 
    FPT_MeimaoGaodu,		//眉毛高度 
    FPT_TongkongDaxiao,		//瞳孔大小 
    FPT_TongkongWeizhi,		//瞳孔位置 
    FPT_ShangyanjianGaodu,	//上眼睑高度 
    FPT_XiayanjianGaodu,	//下眼睑高度 
    FPT_ZuibaWeizhi,		//嘴巴位置 
    FPT_ZuibaDaxiao,		//嘴巴大小 
    FPT_ZuichunKaihe,		//嘴唇开合 
    FPT_ZuijiaoWeizhi,		//嘴角位置 
    FPT_ZuibaTuchu,			//嘴巴突出 
    FPT_ShangchunHoudu,		//上嘴唇厚度 
    FPT_XiachunHoudu,		//下嘴唇厚度 
    FPT_ShangchunWeizhi,	//上嘴唇位置 
    FPT_XiachunWeizhi,		//下嘴唇位置 
    FPT_ZuozuijiaoGaodu,	//左嘴角高度 
    FPT_YouzuijiaoGaodu,	//右嘴角高度 
    FPT_LianjiaKuandu,		//脸颊宽度 
    FPT_LianjiaGaodu,		//脸颊高度 
    FPT_ZuoyanXieshi,		//左眼斜视 
    FPT_YouyanXieshi,		//右眼斜视 
    FPT_ZuoyanKaihe,
    FPT_YouyanKaihe,
    FPT_XiabaKaihe,
    /// <summary>
    /// The count of face parameters, 26, not a real parameter.
    /// </summary>
    FPT_Count,				//总个数 
};
public enum EnumPartType
{
    /// <summary>
    /// 0 is reserved for errors, so valid parts start at 1.
    /// </summary>
    EPT_Error = 0,
    EPT_Head = 1,
    EPT_Body,
    EPT_Leg,
    EPT_Hand,
    EPT_Belt,
    EPT_Plait,
    EPT_Bang,
    EPT_Face,
    EPT_Hat,
    EPT_Tag,
};

public enum EnumGhostType
{
    EGT_STATIC = 0,
    EGT_DYNAMICS = 1,
};
