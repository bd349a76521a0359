// Stand-in for the DevComponents control suite, written from this project's calls: style holders the designers fill.
// The values are kept for the code to read back; bars draw with their scheme's colours, the rest with the plain Windows Forms look.
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public partial class ColorScheme
    {
        /// <summary>
        /// Both constructors leave every colour at Color.Empty until it is set, and the
        /// style-taking one only stores the style. The library's scheme instead fills its colours
        /// from its style. Here an empty colour means the bar keeps its plain Windows Forms colour.
        /// </summary>
        public ColorScheme() { }
        public ColorScheme(eDotNetBarStyle style) { Style = style; }
        public eDotNetBarStyle Style { get; set; }
        public Color BarBackground { get; set; }
        public Color BarBackground2 { get; set; }
        public Color BarCaptionBackground { get; set; }
        public Color BarCaptionBackground2 { get; set; }
        public Color BarCaptionInactiveBackground { get; set; }
        public Color BarCaptionInactiveBackground2 { get; set; }
        public Color BarCaptionInactiveText { get; set; }
        public Color BarDockedBorder { get; set; }
        public Color BarFloatingBorder { get; set; }
        public Color BarPopupBackground { get; set; }
        public Color BarPopupBorder { get; set; }
        public Color BarStripeColor { get; set; }
        public Color DockSiteBackColor { get; set; }
        public Color DockSiteBackColor2 { get; set; }
        public Color ExplorerBarBackground { get; set; }
        public Color ExplorerBarBackground2 { get; set; }
        public Color ItemBackground { get; set; }
        public Color ItemBackground2 { get; set; }
        public Color ItemCheckedBackground { get; set; }
        public Color ItemCheckedBackground2 { get; set; }
        public Color ItemCheckedBorder { get; set; }
        public Color ItemCheckedText { get; set; }
        public Color ItemDesignTimeBorder { get; set; }
        public Color ItemHotBackground { get; set; }
        public Color ItemHotBackground2 { get; set; }
        public Color ItemHotBorder { get; set; }
        public Color ItemHotText { get; set; }
        public Color ItemPressedBackground { get; set; }
        public Color ItemPressedBackground2 { get; set; }
        public Color ItemPressedBorder { get; set; }
        public Color ItemPressedText { get; set; }
        public Color ItemSeparator { get; set; }
        public Color ItemText { get; set; }
        public Color MenuBackground { get; set; }
        public Color MenuBackground2 { get; set; }
        public Color MenuBarBackground { get; set; }
        public Color MenuBorder { get; set; }
        public Color MenuSide { get; set; }
        public Color MenuSide2 { get; set; }
        public Color PanelBackground { get; set; }
        public Color PanelBackground2 { get; set; }
        public Color PanelBorder { get; set; }
        public Color PanelText { get; set; }
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public Color TabBorder { get; set; }
        public Color TabItemBackground { get; set; }
        public Color TabItemBackground2 { get; set; }
        public Color TabItemBorder { get; set; }
        public Color TabItemBorderDark { get; set; }
        public Color TabItemBorderLight { get; set; }
        public Color TabItemHotBackground { get; set; }
        public Color TabItemHotBackground2 { get; set; }
        public Color TabItemHotBorder { get; set; }
        public Color TabItemHotBorderDark { get; set; }
        public Color TabItemHotBorderLight { get; set; }
        public Color TabItemHotText { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemSelectedBackground2 { get; set; }
        public Color TabItemSelectedBorder { get; set; }
        public Color TabItemSelectedBorderDark { get; set; }
        public Color TabItemSelectedBorderLight { get; set; }
        public Color TabItemSelectedText { get; set; }
        public Color TabItemSeparator { get; set; }
        public Color TabItemSeparatorShade { get; set; }
        public Color TabItemText { get; set; }
        public Color TabPanelBackground { get; set; }
        public Color TabPanelBackground2 { get; set; }
        public Color TabPanelBorder { get; set; }
        public BackgroundColorBlendCollection TabItemBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemSelectedBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
    }
}
