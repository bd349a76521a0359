// Stand-in for the DevComponents control suite, written from this project's calls: the basic controls.
// Each one is the nearest Windows Forms control, so it shows, takes input and raises its events under Mono;
// the style properties are kept and the plain look is drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A label; Text, colours and the background style are kept.</summary>
    public partial class LabelX : Label
    {
        public LabelX() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public Color SingleLineColor { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public bool WordWrap { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            // TextLineAlignment is kept but never applied, so the text always sits in the middle
            // row; DotNetBar uses it for the vertical place.
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }

    /// <summary>A push button; it keeps the style set on it and its extra images.</summary>
    public partial class ButtonX : Button, ICommandSource
    {
        private Image normalImage;
        private bool over, down;

        public ButtonX() { }
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public bool FadeEffect { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public Color TextColor { get { return ForeColor; } set { ForeColor = value; } }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public string Symbol { get; set; }
        public float SymbolSize { get; set; }
        public eImagePosition ImagePosition
        {
            get { return TextImageRelation == TextImageRelation.ImageAboveText ? eImagePosition.Top : TextImageRelation == TextImageRelation.TextAboveImage ? eImagePosition.Bottom : TextImageRelation == TextImageRelation.TextBeforeImage ? eImagePosition.Right : eImagePosition.Left; }
            set { TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : value == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : value == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText; }
        }
        /// <summary>
        /// Kept with no parent and never shown, unlike DotNetBar, where a ButtonX opens its
        /// sub-items as a drop-down.
        /// </summary>
        public SubItemsCollection SubItems { get; } = new SubItemsCollection(null);
        public Command Command { get; set; }
        public object CommandParameter { get; set; }

        // The hover and pressed images replace the image while the mouse is over or down on the button.
        private void ShowStateImage()
        {
            if (!over && !down) { if (normalImage != null) { base.Image = normalImage; normalImage = null; } return; }
            Image img = down && PressedImage != null ? PressedImage : HoverImage;
            if (img == null) return;
            if (normalImage == null) normalImage = base.Image;
            base.Image = img;
        }
        protected override void OnMouseEnter(EventArgs e) { over = true; ShowStateImage(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { over = down = false; ShowStateImage(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { down = true; ShowStateImage(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { down = false; ShowStateImage(); base.OnMouseUp(e); }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Command?.Execute(this);
        }
    }

    /// <summary>A plain panel with a kept style.</summary>
    public partial class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool ThemeAware { get; set; }
        public ColorScheme ColorScheme { get; set; } = new ColorScheme();
        public bool AntiAlias { get; set; }
    }

    /// <summary>A panel with a title bar; clicking the title's button (or the title) folds the panel to its title.</summary>
    public partial class ExpandablePanel : PanelEx
    {
        // A label draws its text in the whole title height (a button under Mono leaves out text taller than its inner box).
        private readonly Label titleBar = new Label();
        private bool expanded = true;
        private int expandedHeight;

        public ExpandablePanel()
        {
            titleBar.Dock = DockStyle.Top;
            titleBar.Height = 26;
            titleBar.TextAlign = ContentAlignment.MiddleLeft;
            titleBar.FlatStyle = FlatStyle.Flat;
            // No expand button is drawn, so the whole title stands for it and toggles while
            // ExpandButtonVisible is set; DotNetBar needs ExpandOnTitleClick for a title click.
            titleBar.Click += (s, e) => { if (ExpandButtonVisible || ExpandOnTitleClick) Expanded = !Expanded; };
            Controls.Add(titleBar);
        }
        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public string TitleText { get { return titleBar.Text; } set { titleBar.Text = value; } }
        public int TitleHeight { get { return titleBar.Height; } set { titleBar.Height = value; } }
        public bool ExpandButtonVisible { get; set; } = true;
        public bool ExpandOnTitleClick { get; set; }
        public bool HideControlsWhenCollapsed { get; set; }
        public event ExpandChangeEventHandler ExpandedChanged;
        public event ExpandChangeEventHandler ExpandedChanging;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                var args = new ExpandedChangeEventArgs(eEventSource.Code, value);
                ExpandedChanging?.Invoke(this, args);
                if (args.Cancel) return;
                expanded = value;
                if (!value) { expandedHeight = Height; Height = titleBar.Height; }
                else if (expandedHeight > 0) Height = expandedHeight;
                if (HideControlsWhenCollapsed)
                    foreach (Control c in Controls) if (c != titleBar) c.Visible = value;
                ExpandedChanged?.Invoke(this, args);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != titleBar) titleBar.SendToBack();
        }
    }

    public enum eEventSource { Code, Mouse, Keyboard }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public partial class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(eEventSource source, bool newExpandedValue) { EventSource = source; NewExpandedValue = newExpandedValue; }
        public eEventSource EventSource { get; }
        public bool NewExpandedValue { get; }
        public bool Cancel { get; set; }
    }
}
