using System.Windows;

namespace MovieEditor.Fbx
{
    /// <summary>
    /// Bit flags that choose texture kinds for FBX export; combine them with OR, e.g. ALBEDO |
    /// NORMAL = 3.
    /// </summary>
    internal enum IXMEREN_FBX_EXPORT_TEXTURE_OPTION_MANAGED
    {
        NONE = 0,
        ALBEDO = 1 << 0,
        NORMAL = 1 << 1,
        MRE = 1 << 2,
        SPECULAR = 1 << 3,
    };
}
