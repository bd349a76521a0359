// Stand-in for the DevComponents control suite, written from this project's calls: the DotNetBar.Controls namespace.
// Each control is the nearest Windows Forms control; values and checked states are kept and read back,
// and the events the screens subscribe to are raised when the user acts.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Settings of a button a text or input box may show; the settings are kept.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class InputButtonSettings
    {
        public bool Visible { get; set; }
        public bool Enabled { get; set; } = true;
        public string Text { get; set; }
        public Image Image { get; set; }
        public int DisplayPosition { get; set; }
        public string Tooltip { get; set; }
        public eShortcut Shortcut { get; set; }
    }

    public partial class TextBoxX : TextBox
    {
        public TextBoxX() { }
        public ElementStyle Border { get; } = new ElementStyle();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
        public bool PreventEnterBeep { get; set; }
        public string WatermarkText { get; set; }
        public Image WatermarkImage { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }
        public Color WatermarkColor { get; set; }
        public bool FocusHighlightEnabled { get; set; }
        public Color FocusHighlightColor { get; set; }
        public Color DisabledBackColor { get; set; }
    }

    /// <summary>A text box with a drop-down button; the text is the value.</summary>
    public partial class TextBoxDropDown : TextBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
    }

    public delegate void CheckBoxXChangeEventHandler(object sender, CheckBoxXChangeEventArgs e);

    public partial class CheckBoxXChangeEventArgs : EventArgs
    {
        public CheckBoxXChangeEventArgs(CheckState oldState, CheckState newState, eEventSource source) { OldCheckState = oldState; NewCheckState = newState; EventSource = source; }
        public CheckState OldCheckState { get; }
        public CheckState NewCheckState { get; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>A check box (or radio button by CheckBoxStyle); CheckedChanging may cancel a click's change.</summary>
    public partial class CheckBoxX : CheckBox
    {
        public CheckBoxX() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// Only stored: the box always behaves as a check box. The library's radio-button style
        /// unchecks the other radio-style boxes in the same container when one is checked.
        /// </summary>
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public Color TextColor { get { return ForeColor; } set { ForeColor = value; } }
        public bool TextVisible { get; set; } = true;
        public bool FocusCuesEnabled { get; set; }
        public Image CheckBoxImageChecked { get; set; }
        public Image CheckBoxImageUnChecked { get; set; }
        public object CheckValue { get { return Checked ? CheckValueChecked : CheckValueUnchecked; } set { Checked = Equals(value, CheckValueChecked); } }
        public object CheckValueChecked { get; set; } = "Y";
        public object CheckValueUnchecked { get; set; } = "N";
        public event CheckBoxXChangeEventHandler CheckedChanging;

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheck && CheckedChanging != null)
            {
                CheckState next = CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                var args = new CheckBoxXChangeEventArgs(CheckState, next, eEventSource.Mouse);
                CheckedChanging(this, args);
                if (args.Cancel) return;
            }
            base.OnClick(e);
        }
    }

    /// <summary>A combo box; Items may hold ComboItems, which show their Text.</summary>
    public partial class ComboBoxEx : ComboBox
    {
        public ComboBoxEx() { }
        public eDotNetBarStyle Style { get; set; }
        public bool PreventEnterBeep { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public Color FocusHighlightColor { get; set; }
        public bool FocusHighlightEnabled { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public ImageList Images { get; set; }
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
    }

    /// <summary>A panel with a caption; Text is the caption.</summary>
    public partial class GroupPanel : GroupBox
    {
        public GroupPanel() { }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool DrawTitleBox { get; set; } = true;
    }

    /// <summary>Shows its image.</summary>
    public partial class ReflectionImage : PictureBox
    {
        public ReflectionImage() { SizeMode = PictureBoxSizeMode.Zoom; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public partial class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool TextVisible { get; set; }
    }

    /// <summary>Shows its symbol text; clicks come from the label.</summary>
    public partial class SymbolBox : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public string Symbol { get { return Text; } set { Text = value; } }
        public eSymbolSet SymbolSet { get; set; }
        public Color SymbolColor { get; set; }
    }

    /// <summary>A label and a track bar side by side; ValueChanged fires when the value changes by the user or code.</summary>
    public partial class Slider : UserControl, ICommandSource
    {
        private readonly Label label = new Label();
        private readonly TrackBar track = new TrackBar();

        public Slider()
        {
            label.Dock = DockStyle.Left;
            label.Width = 38;
            label.TextAlign = ContentAlignment.MiddleLeft;
            track.Dock = DockStyle.Fill;
            track.AutoSize = false;
            track.TickStyle = TickStyle.None;
            track.Maximum = 100;
            track.ValueChanged += (s, e) => OnValueChanged(e);
            track.MouseClick += (s, e) => OnMouseClick(e);
            Controls.Add(track);
            Controls.Add(label);
            Height = 23;
        }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public Color TextColor { get { return label.ForeColor; } set { label.ForeColor = value; } }
        public bool TrackMarker { get; set; } = true;
        public Command Command { get; set; }
        public object CommandParameter { get; set; }
        public event EventHandler ValueChanged;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return label.Text; } set { label.Text = value; } }
        public bool LabelVisible { get { return label.Visible; } set { label.Visible = value; } }
        public int LabelWidth { get { return label.Width; } set { label.Width = value; } }
        public int Minimum { get { return track.Minimum; } set { track.Minimum = value; } }
        public int Maximum { get { return track.Maximum; } set { track.Maximum = value; } }
        public int Step { get { return track.SmallChange; } set { track.SmallChange = value; track.LargeChange = value; } }
        public int Value
        {
            get { return track.Value; }
            set { track.Value = Math.Max(track.Minimum, Math.Min(track.Maximum, value)); }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
            Command?.Execute(this);
        }
    }

    /// <summary>A small window that shows a message at the bottom right of the screen and closes itself.</summary>
    public static partial class DesktopAlert
    {
        public static int AutoCloseTimeOut { get; set; } = 5;
        public static eAlertPosition AlertPosition { get; set; } = eAlertPosition.BottomRight;
        public static Size MaximumAlertSize { get; set; } = new Size(320, 110);

        public static void Show(string text) { Show(text, AlertPosition); }

        public static void Show(string text, eAlertPosition position) { Open(text, position); }

        /// <summary>Shows the alert; a click on it closes it and hands alertId to clickHandler.</summary>
        public static void Show(string text, int alertId, Action<int> clickHandler)
        {
            Form form = Open(text, AlertPosition);
            EventHandler click = (s, e) => { form.Close(); clickHandler?.Invoke(alertId); };
            form.Click += click;
            form.Controls[0].Click += click;
        }

        private static Form Open(string text, eAlertPosition position)
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = MaximumAlertSize };
            form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(position == eAlertPosition.BottomLeft || position == eAlertPosition.TopLeft ? area.Left + 8 : area.Right - form.Width - 8,
                                      position == eAlertPosition.TopLeft || position == eAlertPosition.TopRight ? area.Top + 8 : area.Bottom - form.Height - 8);
            var timer = new Timer { Interval = AutoCloseTimeOut * 1000 };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            form.Show();
            timer.Start();
            return form;
        }
    }
}
