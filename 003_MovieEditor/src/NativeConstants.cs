/// <summary>
/// Hotkey name strings for Shift, Ctrl, Alt, W+Space and W+Shift, a hotkey name size of 64, and
/// five constants whose value is an empty string.
/// </summary>
public class NativeConstants
{
    public const string IENVIRONMENTTYPEDEFINE_H = "";
    public const string D3DVECTOR_DEFINED = "";
    public const string D3DCOLORVALUE_DEFINED = "";
    public const string _INCLUDE_KGTYPEDEF_H = "";
    public const string _IKMOVIETYPEDEF_H_ = "";
    public const string STR_MOVIE_HOTKEY_SHIFT = "SHIFT";
    public const string STR_MOVIE_HOTKEY_CTRL = "CTRL";
    public const string STR_MOVIE_HOTKEY_ALT = "ALT";
    public const string STR_MOVIE_HOTKEY_W_SPACE = "W+SPACE";
    public const string STR_MOVIE_HOTKEY_W_SHIFT = "W+SHIFT";
    public const int KMovieUIHotKeyDef_HotKeyName_Size = 64;
}
