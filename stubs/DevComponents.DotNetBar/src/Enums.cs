// Stand-in for the DevComponents control suite, written from this project's calls: the enums the screens set.
namespace DevComponents.DotNetBar
{
    public enum eBorderSide { None, Left, Right, Top, Bottom, All }
    public enum eBorderType { None, SingleLine, Etched, Bump, Raised, RaisedInner, Sunken, SunkenInner, DoubleLine }
    public enum eButtonColor { Flat, BlueOrb, BlueWithBackground, Magenta, MagentaWithBackground, Office2007WithBackground, Orange, OrangeWithBackground }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal, Rectangular }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Office2010, Windows7, VS2010, Metro, OfficeMobile2014, Office, StyleManagerControlled }
    public enum eGrabHandleStyle { None, Caption, Office2003 }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eVerticalItemsAlignment { Top, Middle, Bottom }
    public enum eHotTrackingStyle { Default, None, Color, Image }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eLayoutType { Toolbar, TaskList, DockContainer }
    public enum eMenuVisibility { VisibleIfRecentlyUsed, VisibleAlways }
    public enum eOrientation { Horizontal, Vertical }
    public enum eSelectionMode { None, OneItem, MultipleItems }
    /// <summary>
    /// Only eleven shortcuts are listed here, so any other key combination the library's eShortcut
    /// offers cannot be named.
    /// </summary>
    public enum eShortcut { None, CtrlA, CtrlC, CtrlV, CtrlX, CtrlY, CtrlZ, Del, Ins, F1, F2 }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched, Dashed }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eSymbolSet { Awesome, Material }
    public enum eTabCloseButtonPosition { Left, Right }
    public enum eTabItemColor { Default, Blue, Teal, Orange, Green, Red }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineWithNavigationBox, MultilineNoNavigationBox }
    public enum eTabStripStyle { Flat, Office2003, OneNote, VS2005, VS2005Document, Office2007Document, Office2007Dock, RoundHeader, SimulatedTheme, Metro }
    public enum eSuperTabStyle { Office2007, Office2010BackstageBlue, OneNote2007, VisualStudio2008Dock, VisualStudio2008Document, WinMediaPlayer12 }
    public enum eToastPosition { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum eWatermarkBehavior { HideOnFocus, HideNonEmpty }
    public enum eColorSchemePart { None, BarBackground, BarBackground2, BarDockedBorder, ItemHotBackground, ItemHotBackground2, ItemHotBorder, ItemHotText, ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder, ItemPressedText, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
}
namespace DevComponents.DotNetBar
{
    public enum eStyle { Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Silver, Office2010Black, Metro }
}
namespace DevComponents.AdvTree
{
    public enum eNodeExpandVisibility { Auto, Visible, Hidden }
    public enum eExpandButtonType { Rectangle, Ellipse, Triangle, Image }
    public enum eSelectionStyle { HighlightCells, FullRowSelect, NodeMarker }
    public enum eMultiSelectRule { SameParent, AnyNode }
}
namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Blue, Black, Silver, VistaGlass }
}
namespace DevComponents.DotNetBar
{
    public enum eButtonPosition { Left, Right }
    public enum eTooltipColor { Default, Blue, Yellow, Green, Red, Magenta, BlueMist, Lemon, Apple, Silver, Gray, Office2003, System }
}
namespace DevComponents.DotNetBar.Controls
{
    public enum eAlertPosition { BottomLeft, BottomRight, TopLeft, TopRight }
}
