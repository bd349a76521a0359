// Stand-in for the DevComponents control suite, written from this project's calls: the ribbon, style manager,
// metro status bar and colour pickers. The ribbon shows its quick-access and other items in a ToolStrip above
// its panels; the colour pickers pop up a palette whose entries preview on hover and select on click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    public partial class RibbonControl : Control
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly BarItemsOwner items = new BarItemsOwner();
        private readonly BarItemsOwner quickItems = new BarItemsOwner();

        public RibbonControl()
        {
            items.Changed = quickItems.Changed = Rebuild;
            Controls.Add(strip);
        }
        public SubItemsCollection Items { get { return items.SubItems; } }
        public SubItemsCollection QuickToolbarItems { get { return quickItems.SubItems; } }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public eDotNetBarStyle Style { get; set; }
        public eOffice2007ColorScheme Office2007ColorTable { get; set; }
        public ImageList Images { get { return strip.ImageList; } set { strip.ImageList = value; } }
        public Font KeyTipsFont { get; set; }
        public bool CanCustomize { get; set; }
        /// <summary>
        /// CaptionVisible is only stored in this stub, whereas the suite's ribbon shows or hides
        /// the form caption drawn inside the ribbon.
        /// </summary>
        public bool CaptionVisible { get; set; }
        public int TabGroupHeight { get; set; }
        public bool UseCustomizeDialog { get; set; }

        private void Rebuild()
        {
            var all = new List<BaseItem>(QuickToolbarItems);
            all.AddRange(Items);
            ItemView.Fill(strip.Items, all, false);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonPanel) { e.Control.Dock = DockStyle.Fill; e.Control.BringToFront(); }
        }
    }

    public partial class RibbonPanel : PanelEx
    {
        public RibbonPanel() { }
    }

    /// <summary>Tints the ribbons of a form from a base scheme and a colour.</summary>
    public static partial class RibbonPredefinedColorSchemes
    {
        public static void ChangeOffice2007ColorTable(Control owner, eOffice2007ColorScheme baseScheme, Color tint)
        {
            foreach (Control c in owner.Controls)
            {
                if (c is RibbonControl r)
                {
                    r.Office2007ColorTable = baseScheme;
                    r.BackColor = tint;
                }
                ChangeOffice2007ColorTable(c, baseScheme, tint);
            }
        }
    }

    public partial class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// ManagerStyle is only stored in this stub and restyles nothing, whereas the suite's style
        /// manager applies the chosen style to the suite's controls in the application.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        /// <summary>
        /// MetroColorParameters is only stored in this stub, whereas the suite's style manager
        /// builds its Metro colours from these parameters.
        /// </summary>
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);

    public partial class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }

    /// <summary>The palette the colour pickers pop up: hovering an entry previews it, clicking selects it.</summary>
    internal static partial class ColorPalette
    {
        private static readonly Color[] Colors =
        {
            Color.White, Color.Silver, Color.Gray, Color.Black, Color.Red, Color.Orange, Color.Yellow, Color.Lime,
            Color.Green, Color.Cyan, Color.Blue, Color.Navy, Color.Magenta, Color.Purple, Color.Brown, Color.Pink
        };

        public static void Fill(ToolStripItemCollection target, Action<Color> preview, Action<Color> select)
        {
            target.Clear();
            foreach (Color color in Colors)
            {
                var swatch = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(swatch)) g.Clear(color);
                Color c = color;
                var entry = new ToolStripMenuItem(color.Name, swatch);
                entry.MouseEnter += (s, e) => preview(c);
                entry.Click += (s, e) => select(c);
                target.Add(entry);
            }
            var more = new ToolStripMenuItem("...");
            more.Click += (s, e) =>
            {
                using (var dialog = new ColorDialog())
                    if (dialog.ShowDialog() == DialogResult.OK) select(dialog.Color);
            };
            target.Add(more);
        }
    }

    /// <summary>A menu item that pops up a colour palette.</summary>
    public partial class ColorPickerDropDown : ButtonItem
    {
        private Color selected;
        public ColorPickerDropDown() { }
        public ColorPickerDropDown(string name) : base(name) { }
        public ColorPickerDropDown(string name, string text) : base(name, text) { }
        public event EventHandler SelectedColorChanged;
        public event ColorPreviewEventHandler ColorPreview;
        public Rectangle SelectedColorImageRectangle { get; set; }

        public Color SelectedColor
        {
            get { return selected; }
            set { selected = value; SelectedColorChanged?.Invoke(this, EventArgs.Empty); }
        }

        private void Select(Color c)
        {
            SelectedColor = c;
            RaiseClick();
        }

        protected internal override ToolStripItem CreateView(bool inMenu)
        {
            var view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            ColorPalette.Fill(view.DropDownItems, c => ColorPreview?.Invoke(this, new ColorPreviewEventArgs(c)), Select);
            view.DropDownOpening += (s, e) => { Expanded = true; OnPopupOpen(); };
            view.DropDownClosed += (s, e) => { Expanded = false; OnPopupClose(); };
            return view;
        }
    }

    /// <summary>A button that pops up a colour palette and keeps the chosen colour.</summary>
    public partial class ColorPickerButton : ButtonX
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private Color selected;

        public ColorPickerButton()
        {
            ColorPalette.Fill(menu.Items, c => ColorPreview?.Invoke(this, new ColorPreviewEventArgs(c)), c => SelectedColor = c);
        }
        public Rectangle SelectedColorImageRectangle { get; set; }
        public event EventHandler SelectedColorChanged;
        public event ColorPreviewEventHandler ColorPreview;

        public Color SelectedColor
        {
            get { return selected; }
            set { selected = value; Invalidate(); SelectedColorChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            menu.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = SelectedColorImageRectangle.IsEmpty ? new Rectangle(4, 4, 12, 12) : SelectedColorImageRectangle;
            using (var b = new SolidBrush(selected)) e.Graphics.FillRectangle(b, r);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>An on/off switch item; a click flips Value and raises ValueChanged.</summary>
    public partial class SwitchButtonItem : BaseItem
    {
        private bool value;
        public SwitchButtonItem() { }
        public SwitchButtonItem(string name) : base(name) { }
        public SwitchButtonItem(string name, string text) : base(name, text) { }
        public string OnText { get; set; } = "ON";
        public string OffText { get; set; } = "OFF";
        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return value; }
            set { if (this.value == value) return; this.value = value; Refresh(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override void OnClick() { Value = !Value; base.OnClick(); }

        protected internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.Text = (string.IsNullOrEmpty(Text) ? "" : Text + " ") + (value ? OnText : OffText);
            if (view is ToolStripButton b) b.Checked = value;
        }
    }

    /// <summary>A slider item: a track bar in the bar; ValueChanged fires on each change.</summary>
    public partial class SliderItem : BaseItem
    {
        private readonly TrackBar track = new TrackBar { AutoSize = false, Height = 22, Width = 100, TickStyle = TickStyle.None };

        public SliderItem() : this(null) { }
        public SliderItem(string name) : base(name) { track.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e); }
        public SliderItem(string name, string text) : this(name) { Text = text; }
        public int Minimum { get { return track.Minimum; } set { track.Minimum = value; } }
        public int Maximum { get { return track.Maximum; } set { track.Maximum = value; } }
        public int Step { get { return track.SmallChange; } set { track.SmallChange = value; } }
        public int Width { get { return track.Width; } set { track.Width = value; } }
        /// <summary>
        /// LabelVisible and LabelWidth are only stored in this stub, so no label appears beside the
        /// track bar, whereas the suite's slider shows its text in a label of that width.
        /// </summary>
        public bool LabelVisible { get; set; }
        public int LabelWidth { get; set; }
        public event EventHandler ValueChanged;

        public int Value
        {
            get { return track.Value; }
            set { track.Value = Math.Max(track.Minimum, Math.Min(track.Maximum, value)); }
        }

        protected internal override ToolStripItem CreateView(bool inMenu)
        {
            if (track.Parent != null) track.Parent.Controls.Remove(track);
            return new ToolStripControlHost(track);
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public partial class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { CanvasColor = canvasColor; BaseColor = baseColor; }
        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>A status bar showing its items.</summary>
    public partial class MetroStatusBar : Bar
    {
        public MetroStatusBar() { Dock = DockStyle.Bottom; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
    }
}
