/*
 * Converts between EnumResourceType and ResourceType by numeric cast, so corresponding members
 * must share underlying values.
 */
using ResourcePack;
namespace MovieEditor.ResourceExplorer
{
    public class RTConvert
    {
        static public ResourceType ERTtoRT(EnumResourceType ERTtype)
        {
            return (ResourceType)ERTtype;
        }

        static public EnumResourceType RTtoERT(ResourceType RTtype)
        {
            return (EnumResourceType)RTtype;
        }
    }
}
