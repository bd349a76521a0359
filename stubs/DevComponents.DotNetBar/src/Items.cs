// Stand-in for the DevComponents control suite, written from this project's calls: items (buttons, labels,
// boxes, containers) that bars, menus and ribbons hold. An item keeps its text, state and events; a bar shows it
// as a ToolStrip item (see ItemView), and a click on that raises the item's Click and runs its Command.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>The items an item, bar or container holds; the holder is told when they change.</summary>
    public partial class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem parent;
        internal Action Changed;

        public SubItemsCollection(BaseItem parent) { this.parent = parent; }

        public void AddRange(BaseItem[] items) { foreach (BaseItem item in items) Add(item); }

        public BaseItem this[string name]
        {
            get { foreach (BaseItem item in this) if (item.Name == name) return item; return null; }
        }

        public bool Contains(string name) { return this[name] != null; }

        public void Remove(string name) { BaseItem item = this[name]; if (item != null) Remove(item); }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Parent = parent;
            Notify();
        }
        protected override void SetItem(int index, BaseItem item) { base.SetItem(index, item); item.Parent = parent; Notify(); }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); Notify(); }
        protected override void ClearItems() { foreach (BaseItem item in this) item.Parent = null; base.ClearItems(); Notify(); }

        private void Notify()
        {
            parent?.OnSubItemsChanged();
            Changed?.Invoke();
        }
    }

    public partial class PopupOpenEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>Base of every item: text, state, sub-items, Click and the command run by it.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class BaseItem : Component, ICommandSource
    {
        private string text = "";
        private bool visible = true, enabled = true;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public BaseItem() { SubItems = new SubItemsCollection(this); }
        public BaseItem(string name) : this() { Name = name; }
        public BaseItem(string name, string text) : this(name) { this.text = text; }

        public string Name { get; set; }
        public virtual string Text { get { return text; } set { text = value; Refresh(); } }
        public string Tooltip { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public object Tag { get; set; }
        public bool GlobalItem { get; set; }
        public bool CanCustomize { get; set; } = true;
        public bool BeginGroup { get; set; }
        public bool Stretch { get; set; }
        public bool AutoCollapseOnClick { get; set; } = true;
        public eItemAlignment ItemAlignment { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Command Command { get; set; }
        public object CommandParameter { get; set; }
        public SubItemsCollection SubItems { get; }
        public BaseItem Parent { get; internal set; }
        private bool expanded;

        /// <summary>Whether the item's sub-items are shown; a change raises ExpandChange on buttons.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set { if (expanded == value) return; expanded = value; OnExpandChange(); }
        }
        protected virtual void OnExpandChange() { }
        public bool ShowSubItems { get; set; } = true;
        public AccessibleRole AccessibleRole { get; set; }
        public Size Size { get; set; }

        /// <summary>The drop-down or menu that shows the sub-items while it is open.</summary>
        public Control PopupControl { get; internal set; }

        /// <summary>Gives the focus to the bar or menu that shows the item.</summary>
        public void Focus()
        {
            foreach (ToolStripItem view in Views) { view.Owner?.Focus(); view.Select(); return; }
        }

        public virtual bool Visible { get { return visible; } set { visible = value; Refresh(); } }
        public virtual bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }

        public event EventHandler Click;
        public event EventHandler TextChanged;
        public event EventHandler LostFocus;

        /// <summary>What the user's click on the item's view does.</summary>
        public virtual void RaiseClick()
        {
            if (!Enabled) return;
            OnClick();
        }
        protected virtual void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            Command?.Execute(this);
        }
        protected void RaiseTextChanged() { TextChanged?.Invoke(this, EventArgs.Empty); }
        internal void RaiseLostFocus() { LostFocus?.Invoke(this, EventArgs.Empty); }

        internal virtual void OnSubItemsChanged()
        {
            foreach (ToolStripItem view in Views)
                if (view is ToolStripDropDownItem dd) ItemView.Fill(dd.DropDownItems, SubItems, true);
            Parent?.OnSubItemsChanged();
        }

        /// <summary>Pushes text and state to the shown views.</summary>
        public virtual void Refresh()
        {
            foreach (ToolStripItem view in Views) UpdateView(view);
        }

        protected internal virtual void UpdateView(ToolStripItem view)
        {
            if (!(view is ToolStripControlHost)) view.Text = Text;
            view.ToolTipText = Tooltip;
            view.Visible = Visible;
            view.Enabled = Enabled;
        }

        /// <summary>The ToolStrip item that shows this item in a bar or menu.</summary>
        protected internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view;
            if (SubItems.Count > 0 && ShowSubItems)
            {
                var dd = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                ItemView.Fill(dd.DropDownItems, SubItems, true);
                view = dd;
            }
            else view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) => RaiseClick();
            return view;
        }

        internal ToolStripItem NewView(bool inMenu)
        {
            ToolStripItem view = CreateView(inMenu);
            view.Name = Name;
            view.Tag = this;
            UpdateView(view);
            Views.Add(view);
            view.Disposed += (s, e) => Views.Remove(view);
            return view;
        }

        public virtual BaseItem Copy()
        {
            var copy = (BaseItem)Activator.CreateInstance(GetType());
            // Only the name, text, Tag, tooltip and sub-items are carried over; state such as
            // Visible, Enabled, Command, Checked or Image is left at its default, unlike the
            // library's Copy, which copies the item's settings.
            copy.Name = Name; copy.text = text; copy.Tag = Tag; copy.Tooltip = Tooltip;
            foreach (BaseItem sub in SubItems) copy.SubItems.Add(sub.Copy());
            return copy;
        }

        public override string ToString() { return Text; }
    }

    /// <summary>Builds and rebuilds the ToolStrip items that show a list of items.</summary>
    internal static partial class ItemView
    {
        public static void Fill(ToolStripItemCollection target, IEnumerable<BaseItem> items, bool inMenu)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem v in target) old.Add(v);
            target.Clear();
            foreach (ToolStripItem v in old) if (v.Tag is BaseItem) v.Dispose();
            Add(target, items, inMenu);
        }

        private static void Add(ToolStripItemCollection target, IEnumerable<BaseItem> items, bool inMenu)
        {
            foreach (BaseItem item in items)
            {
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                if (item is ItemContainer)
                {
                    Add(target, item.SubItems, inMenu);
                    continue;
                }
                ToolStripItem view = item.NewView(inMenu);
                if (item.ItemAlignment == eItemAlignment.Far) view.Alignment = ToolStripItemAlignment.Right;
                target.Add(view);
            }
        }
    }

    public partial class ButtonItem : BaseItem
    {
        private bool isChecked;
        private Image image;
        private ContextMenuStrip popup;

        public ButtonItem() { }
        public ButtonItem(string name) : base(name) { }
        public ButtonItem(string name, string text) : base(name, text) { }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                // Items of one option group behave as radio buttons.
                if (value && !string.IsNullOrEmpty(OptionGroup) && Parent != null)
                    foreach (BaseItem sibling in Parent.SubItems)
                        if (sibling != this && sibling is ButtonItem b && b.OptionGroup == OptionGroup) b.Checked = false;
                Refresh();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public bool AutoCheckOnClick { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public string OptionGroup { get; set; }
        public Image Image { get { return image; } set { image = value; Refresh(); } }
        public int ImageIndex { get; set; } = -1;
        public Size ImageFixedSize { get; set; }
        /// <summary>
        /// ImageIndex, the image padding and position, ButtonStyle, ColorTable, HotKey, PulseSpeed,
        /// the Symbol settings and MenuVisibility are only stored: the view shows just Text, Image
        /// and Checked, while the library's button draws symbols and colour tables and hides items
        /// that are not recently used.
        /// </summary>
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public string HotKey { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public int PulseSpeed { get; set; }
        public string Symbol { get; set; }
        public Color SymbolColor { get; set; }
        public eSymbolSet SymbolSet { get; set; }
        public float SymbolSize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }
        public event EventHandler CheckedChanged;
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;
        public event EventHandler PopupShowing;
        public event EventHandler PopupClose;
        public event EventHandler ExpandChange;

        protected override void OnClick()
        {
            if (AutoCheckOnClick) Checked = !Checked;
            base.OnClick();
        }

        /// <summary>Raised before the sub-items are shown; the handler may still fill them.</summary>
        internal bool OnPopupOpen()
        {
            var args = new PopupOpenEventArgs();
            PopupOpen?.Invoke(this, args);
            PopupShowing?.Invoke(this, EventArgs.Empty);
            return !args.Cancel;
        }
        internal void OnPopupClose() { PopupClose?.Invoke(this, EventArgs.Empty); }
        protected override void OnExpandChange() { ExpandChange?.Invoke(this, EventArgs.Empty); }

        /// <summary>Adds one button per text, each raising the given Click handler.</summary>
        public void AddSubItems(string[] texts, EventHandler click = null)
        {
            foreach (string text in texts)
            {
                var item = new ButtonItem(null, text);
                if (click != null) item.Click += click;
                SubItems.Add(item);
            }
        }

        /// <summary>Shows the sub-items as a context menu at a screen point.</summary>
        public void PopupMenu(Point screenLocation)
        {
            if (!OnPopupOpen()) return;
            if (popup == null)
            {
                popup = new ContextMenuStrip();
                popup.Closed += (s, e) => { Expanded = false; PopupControl = null; OnPopupClose(); };
            }
            ItemView.Fill(popup.Items, SubItems, true);
            Expanded = true;
            PopupControl = popup;
            popup.Show(screenLocation);
        }
        public void PopupMenu(int x, int y) { PopupMenu(new Point(x, y)); }
        public void Popup(Point screenLocation) { PopupMenu(screenLocation); }

        protected internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.Image = image;
            if (view is ToolStripButton tb) tb.Checked = isChecked;
            else if (view is ToolStripMenuItem mi) mi.Checked = isChecked;
        }

        protected internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = base.CreateView(inMenu);
            if (view is ToolStripDropDownItem dd)
            {
                dd.DropDownOpening += (s, e) => { if (OnPopupOpen()) { Expanded = true; PopupControl = dd.DropDown; ItemView.Fill(dd.DropDownItems, SubItems, true); } };
                dd.DropDownClosed += (s, e) => { Expanded = false; OnPopupClose(); };
            }
            return view;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) popup?.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class LabelItem : BaseItem
    {
        public LabelItem() { }
        public LabelItem(string name) : base(name) { }
        public LabelItem(string name, string text) : base(name, text) { }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        /// <summary>
        /// Of the label's settings, UpdateView applies only Font and ForeColor; borders, padding,
        /// width, BackColor, TextAlignment and Image are only stored, whereas the library's label
        /// draws them.
        /// </summary>
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Color SingleLineColor { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int Width { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public Image Image { get; set; }

        protected internal override ToolStripItem CreateView(bool inMenu) { return new ToolStripLabel(); }
        protected internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (Font != null) view.Font = Font;
            if (!ForeColor.IsEmpty) view.ForeColor = ForeColor;
        }
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public partial class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(CheckBoxItem newChecked, CheckBoxItem oldChecked, eEventSource source) { NewChecked = newChecked; OldChecked = oldChecked; EventSource = source; }
        public CheckBoxItem NewChecked { get; }
        public CheckBoxItem OldChecked { get; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>A check box (or radio button) item; a click toggles it.</summary>
    public partial class CheckBoxItem : BaseItem
    {
        private bool isChecked;
        public CheckBoxItem() { }
        public CheckBoxItem(string name) : base(name) { }
        public CheckBoxItem(string name, string text) : base(name, text) { }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public event CheckBoxChangeEventHandler CheckedChanging;
        public event CheckBoxChangeEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                // Every change here reports eEventSource.Code, a user's click included, unlike the
                // library, which reports the mouse or keyboard as the source of a user's change.
                var args = new CheckBoxChangeEventArgs(value ? this : null, value ? null : this, eEventSource.Code);
                CheckedChanging?.Invoke(this, args);
                if (args.Cancel) return;
                isChecked = value;
                Refresh();
                CheckedChanged?.Invoke(this, args);
            }
        }

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        protected internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) => RaiseClick();
            return view;
        }
        protected internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripButton tb) tb.Checked = isChecked;
            else if (view is ToolStripMenuItem mi) mi.Checked = isChecked;
        }
    }

    /// <summary>A text box item; its text follows what the user types.</summary>
    public partial class TextBoxItem : BaseItem
    {
        public delegate void TextChangedEventHandler(object sender);
        private readonly TextBox textBox = new TextBox();

        public TextBoxItem() : this(null, "") { }
        public TextBoxItem(string name) : this(name, "") { }
        public TextBoxItem(string name, string text) : base(name, text)
        {
            textBox.Width = 100;
            textBox.TextChanged += (s, e) => { InputTextChanged?.Invoke(this); RaiseTextChanged(); };
            textBox.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            textBox.LostFocus += (s, e) => RaiseLostFocus();
        }
        public TextBox TextBox { get { return textBox; } }
        public string ControlText { get { return textBox.Text; } set { textBox.Text = value; } }
        public int TextBoxWidth { get { return textBox.Width; } set { textBox.Width = value; } }
        /// <summary>
        /// WatermarkText and WatermarkColor are only stored and no watermark is drawn in the empty
        /// box, unlike the library's text box item.
        /// </summary>
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
        public event TextChangedEventHandler InputTextChanged;
        public event KeyEventHandler KeyDown;

        protected internal override ToolStripItem CreateView(bool inMenu)
        {
            var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, BackColor = Color.Transparent, Margin = Padding.Empty };
            if (!string.IsNullOrEmpty(Text)) panel.Controls.Add(new Label { Text = Text, AutoSize = true, Anchor = AnchorStyles.Left });
            if (textBox.Parent != null) textBox.Parent.Controls.Remove(textBox);
            panel.Controls.Add(textBox);
            return new ToolStripControlHost(panel);
        }
    }

    /// <summary>A combo box item.</summary>
    public partial class ComboBoxItem : BaseItem
    {
        private readonly ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public ComboBoxItem() : this(null) { }
        public ComboBoxItem(string name) : base(name)
        {
            comboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }
        /// <summary>
        /// The property is a plain Windows Forms ComboBox here, not the library's ComboBoxEx
        /// control, so members that only ComboBoxEx has are not available through it.
        /// </summary>
        public ComboBox ComboBoxEx { get { return comboBox; } }
        public ComboBox.ObjectCollection Items { get { return comboBox.Items; } }
        public int SelectedIndex { get { return comboBox.SelectedIndex; } set { comboBox.SelectedIndex = value; } }
        public object SelectedItem { get { return comboBox.SelectedItem; } set { comboBox.SelectedItem = value; } }
        public int DropDownHeight { get { return comboBox.DropDownHeight; } set { comboBox.DropDownHeight = value; } }
        public int ItemHeight { get { return comboBox.ItemHeight; } set { comboBox.ItemHeight = value; } }
        public ComboBoxStyle DropDownStyle { get { return comboBox.DropDownStyle; } set { comboBox.DropDownStyle = value; } }
        public event EventHandler SelectedIndexChanged;

        protected internal override ToolStripItem CreateView(bool inMenu)
        {
            if (comboBox.Parent != null) comboBox.Parent.Controls.Remove(comboBox);
            return new ToolStripControlHost(comboBox);
        }
    }

    /// <summary>Hosts a control in a bar or menu.</summary>
    public partial class ControlContainerItem : BaseItem
    {
        private Control control;
        public ControlContainerItem() { }
        public ControlContainerItem(string name) : base(name) { }
        public ControlContainerItem(string name, string text) : base(name, text) { }
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }
        public Control Control
        {
            get { return control; }
            set { control = value; Parent?.OnSubItemsChanged(); }
        }

        protected internal override ToolStripItem CreateView(bool inMenu)
        {
            if (control == null) return new ToolStripLabel();
            if (control.Parent != null) control.Parent.Controls.Remove(control);
            return new ToolStripControlHost(control);
        }
    }

    /// <summary>Groups items; bars show its sub-items in its place.</summary>
    public partial class ItemContainer : BaseItem
    {
        public ItemContainer() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleMouseOverStyle { get; } = new ElementStyle();
        /// <summary>
        /// Orientation, alignments, spacing, minimum size, MultiLine and the title settings are
        /// only stored; bars put the sub-items inline in the container's place, whereas the
        /// library's container lays them out itself and draws its title and background.
        /// </summary>
        public eOrientation LayoutOrientation { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
        public bool MultiLine { get; set; }
        public string TitleText { get; set; }
    }

    /// <summary>Groups items in a gallery; bars show them like a container.</summary>
    public partial class GalleryContainer : ItemContainer
    {
        /// <summary>
        /// Both gallery settings are only stored; no gallery popup or scroll bars appear, because
        /// bars show the gallery's items as plain sub-items.
        /// </summary>
        public bool EnableGalleryPopup { get; set; }
        public bool PopupUsesStandardScrollbars { get; set; }
    }

    public partial class ProgressBarItem : BaseItem
    {
        private int value, minimum, maximum = 100;
        public ProgressBarItem() { }
        public ProgressBarItem(string name) : base(name) { }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }
        public float ChunkGradientAngle { get; set; }
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public int Width { get; set; } = 100;
        public int Minimum { get { return minimum; } set { minimum = value; Refresh(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Refresh(); } }
        public int Value { get { return value; } set { this.value = value; Refresh(); } }

        protected internal override ToolStripItem CreateView(bool inMenu) { return new ToolStripProgressBar { Width = Width }; }
        protected internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripProgressBar pb)
            {
                pb.Minimum = minimum; pb.Maximum = maximum;
                pb.Value = Math.Max(minimum, Math.Min(maximum, value));
            }
        }
    }

    /// <summary>The application button of a ribbon; shows its sub-items as a menu.</summary>
    public partial class Office2007StartButton : ButtonItem
    {
        public Office2007StartButton() { }
    }
}
