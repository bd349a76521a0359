namespace MovieEditor
{
    /// <summary>
    /// Each effect value is a single bit, running from 1 &lt;&lt; 3 up to 1 &lt;&lt; 19 and then 1
    /// &lt;&lt; 29 and 1 &lt;&lt; 30. Effects can therefore be combined with | and tested with
    /// &amp;.
    /// </summary>
    public enum EnumPostRender
    {
        /// <summary>
        /// Zero sets no effect bit.
        /// </summary>
        EP_PostRendr = 0,

        EP_EFFECT_CLOUD = 8,
        EP_EFFECT_AOE = 16,
        EP_EFFECT_SSAO = 32,    //SSAO
        EP_EFFECT_FXAA = 64,
        EP_EFFECT_MOTIONBLUE = 128,
        EP_EFFECT_DETAIL = 256,
        EP_EFFECT_SOCKWARE = 512,
        EP_EFFECT_NEWSHOCKWAVE = 1024,
        EP_EFFECT_GODRAY = 2048,
        EP_EFFECT_CURVE_CMYK = 4096,
        EP_EFFECT_BLOOM = 8192,
        EP_EFFECT_SHADOW = 16384,
        EP_EFFECT_FOG = 32768,
        EP_EFFECT_DOF = 65536,
        EP_EFFECT_HSI = 131072,
        EP_EFFECT_COLORGRADE = 262144,
        EP_EFFECT_TRACKBLUR = 524288,

        /// <summary>
        /// Bits 20 to 28 are not used here.
        /// </summary>
        EP_EFFECT_HDR = 536870912,//1 << 29 HDR
        /// <summary>
        /// 1 &lt;&lt; 30 equals 1073741824 and is the highest bit that stays positive in a 32-bit
        /// int.
        /// </summary>
        EP_EFFECT_TRANSITIONS = (536870912 << 1) //TRANSITIONS
    };

    /// <summary>
    /// Values are implicit, counting from 0 in declaration order. Adding a setting anywhere but at
    /// the end shifts the number of every setting after it.
    /// </summary>
    public enum EnumPostRenderParamType
    {
        ShadowMap_Softeness,	//	ShadowMap模糊软硬参数
        ShadowMap_Jitter,	//	ShadowMap抖动参数
        ShadowMap_Dark,	//	ShadowMap深浅参数
        ShadowMap_KernerSize,	//	ShadowMap过滤卷积大小
        ShadowMap_EnableAreaShow,	//	ShadowMap启用区域阴影
        ShadowMap_DarkForPlayer,

        Fog_Density,	//	雾密度
        Fog_SlopeTreshold,	//	阈值
        Fog_HeightFalloff,	//	高度衰减
        Fog_Color,	//	雾颜色

        Bloom_Gate,  //泛光阈值
        Bloom_Exposure1,  //曝光度
        Bloom_Exposure2,  //曝光度
        Bloom_GaussCoefficient,  //高斯采样缩放系数
        Bloom_SampleNum,  //采用点数

        ShockWare_Power,	//	权重

        HSI_HueScale,	//	色相乘数
        HSI_HueBias,	//	色相偏值
        HSI_SaturationScale,	//	饱和度乘数
        HSI_SaturationBias,	//	饱和度偏值
        HSI_IntensityScale,	//	亮度乘数
        HSI_IntensityBias,	//	亮度偏值

        Detail_DetailPower,	//	细节增强权重
        Detail_BlurPower,	//	模糊增强权重
        Detail_BlurDistance,	//	模糊采样距离

        GodRay_SampleNum,	//	采样点数
        GodRay_Density,	//	   缩放
        GodRay_Weight,	//	   权重
        GodRay_Decay,	     //	衰减
        GodRay_Exposure,	 //	   曝光
        GodRay_Angle,	     //	  角度

        SSAO_Level, //  SSAO等级
        SSAO_SampRadius,	   //	采样半径
        SSAO_DarkFact,	 //	暗度系数
        SSAO_BlurWeight, //	模糊权重

        //HDR
        HDR_BrightGate, //亮度门槛
        HDR_Rectify,    //亮度修正
        HDR_GrayLevel,  //灰阶强度
        HDR_BloomScale, //Bloom比重
        HDR_StarScale,  //Star比重    
        HDR_StarType,   //Star类型    
        HDR_Scale,      //整体亮度缩放
        HDR_EnableBlueShift, //是否允许蓝移

        /// <summary>
        /// The Get entries read state and the Set entries write it.
        /// </summary>
        ColorCurve_Get_RedSplinePoints,	//	当前的红色结点列表
        ColorCurve_Get_RedSplinePointNum,	//	当前的红色结点数量
        ColorCurve_Get_GreenSplinePoints,	//	当前的绿色结点列表
        ColorCurve_Get_GreenSplinePointNum,	//	当前的绿色结点数量
        ColorCurve_Get_BlueSplinePoints,	//	当前的蓝色结点列表
        ColorCurve_Get_BlueSplinePointNum,	//	当前的蓝色结点数量

        ColorCurve_Set_ActiveCurveRedPoints,     //将当前选中的风格的红色结点设置进去
        ColorCurve_Set_ActiveCurveGreenPoints,    //将当前选中的风格的绿色结点设置进去
        ColorCurve_Set_ActiveCurveBluePoints,     //将当前选中的风格的蓝色结点设置进去

        ColorCurve_Set_CloneActiveStype,  //克隆选中的风格 

        ColorCurve_Set_DelActiveStype,    //删除选中的风格

        ColorCurve_Set_ResetActiveStype,  //将选中的风格重置为未调整过的状态


        //风格


        ColorCurve_Get_StypeCount,      //获得风格总数量
        /// <summary>
        /// Read the name length first so that the buffer for ColorCurve_Get_StypeName can be sized.
        /// </summary>
        ColorCurve_Get_StypeName_CharCount, // 获得风格名称【返回名称的长度】
        ColorCurve_Get_StypeName,       //获得风格名称

        ColorCurve_Set_StypeName,       //设置风格名称【用于新建、克隆、重命名，没有找到相应的名字就默认拷贝当前的，否则拷贝选中的风格】
        /// <summary>
        /// Used to both read and write the index of the selected style.
        /// </summary>
        ColorCurve_ActiveStype,         //设置、获得选中的风格下标

        ColorCurve_CMYK_KC,             //获得、设置cmk的kc缩放颜色
        ColorCurve_CMYK_KM,             //获得、设置cmk的km缩放颜色
        ColorCurve_CMYK_KY,             //获得、设置cmk的ky缩放颜色

        ColorGrade_Lut,
        ColorGrade_Brightness,    //亮度
        ColorGrade_Saturation,    //饱和度
        ColorGrade_Contrast,      //对比度

        DOF_UseCameraParam,
        DOF_Dis,    //焦点距离
        DOF_Degree, //模糊系数
        DOF_Range,  //变化范围
        DOF_Far,    //外散焦量 
        DOF_Near,   //内散焦量

        TrackBlur_SampleDist,     //采样半径
        TrackBlur_SampleStrength, //采样强度
    };
}
