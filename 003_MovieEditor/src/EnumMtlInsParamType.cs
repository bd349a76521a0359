/*
 * Parameter value kinds numbered 0 to 5, with MPT_Count at 6 giving how many exist.
 */
namespace MovieEditor
{
    public enum EnumMtlInsParamType
    {
        MPT_Float = 0,
        MPT_Float2 = 1,
        MPT_Float3 = 2,
        MPT_Float4 = 3,
        MPT_Color = 4,
        MPT_Texture = 5,

        MPT_Count = 6
    };
};
