/*
 * Declares value types in the global namespace. Empty partial render-option, math and random
 * structs are marked with one-byte packing so sequential fields get no padding. Enums cover
 * model-load options, loading by name or by ID, and head or tail track editing.
 */
using System.Runtime.InteropServices;

    public partial struct KSceneViewRenderOption
    {

    };

    public enum LOADMODELOPTION
    {
        OPTION_DEFAULT = 0,
        OPTION_NEW_INSTANCE = 1,
    };


    public enum MOVIEEDITOR_LOAD_TYPE
    {
        /// <summary>
        /// These members get 0 and 1 by position, so inserting a member before them shifts their
        /// values.
        /// </summary>
        ME_LOAD_BY_FileName,//通过名称
        ME_LOAD_BY_RepresentID,
    };

	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public partial struct float2
	{

	};
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public partial struct float3
	{

	};
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public partial struct float4
	{

	};
	public partial struct f4color
	{

	};
	
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public partial struct RTS_Movie
	{   //基本的数学数据类型构造， 请使用新的数学系统代替

	};

    //随机数结构类定义
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public partial struct Randomfloat2
    {

    };

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public partial struct Randomfloat3
    {

    };

    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public partial struct RandomColor
    {

    };

    /// <summary>
    /// 轨迹修改类型定义
    /// </summary>
    public enum enumAddTrackMode
    {
        EATM_HEAD = 0,
        EATM_TAIL = 1,
    };
