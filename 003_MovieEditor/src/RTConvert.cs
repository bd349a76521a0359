/*
 * Converts between the two resource-type enums by numeric cast, so matching members must share the
 * same underlying value; unmatched values pass through unchanged.
 */
using MovieEditor;
using ResourcePack;

namespace MovieEditor
{
    /// <summary>
    ///  ResourceType枚举转换类
    /// </summary>
    public class RTConvert
    {
        public static ResourceType ERTtoRT(EnumResourceType ERTtype)
        {
            ResourceType RTtype = (ResourceType)ERTtype;
            return RTtype;
        }

        public static EnumResourceType RTtoERT(ResourceType RTtype)
        {
            EnumResourceType ERTtype = (EnumResourceType)RTtype;
            return ERTtype;
        }
    }
}
