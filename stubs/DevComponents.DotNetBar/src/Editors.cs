// Stand-in for the DevComponents control suite, written from this project's calls: the DevComponents.Editors
// namespace (combo items and number inputs). The number inputs are NumericUpDowns whose Value is an int / double.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DevComponents.Editors
{
    /// <summary>An entry of a combo box: shows its Text.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class ComboItem : Component
    {
        /// <summary>
        /// ComboItem keeps Image, ImageIndex and ForeColor only as values, and ToString gives just
        /// Text, whereas the library's combo item draws its image and colour in the list.
        /// </summary>
        public ComboItem() { }
        public ComboItem(string text) { Text = text; }
        public string Text { get; set; } = "";
        public object Tag { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Image Image { get; set; }
        public Color ForeColor { get; set; }
        public override string ToString() { return Text; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class InputControlColors
    {
        public Color Highlight { get; set; }
        public Color HighlightText { get; set; }
    }

    /// <summary>Common part of the number inputs.</summary>
    public abstract partial class VisualInputBase : NumericUpDown
    {
        protected VisualInputBase() { Minimum = decimal.MinValue; Maximum = decimal.MaxValue; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputControlColors Colors { get; } = new InputControlColors();
        /// <summary>
        /// The clear, custom, drop-down and free-text button settings, the focus highlight and the
        /// watermark are only stored: this stub shows no such buttons, highlight or watermark,
        /// unlike the library's inputs, which draw them.
        /// </summary>
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        /// <summary>
        /// NumericUpDown always shows its spin buttons, whatever ShowUpDown holds, whereas the
        /// library's inputs show them only when it is true.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public Color FocusHighlightColor { get; set; }
        public bool FocusHighlightEnabled { get; set; }
        public string WatermarkText { get; set; }
    }

    public partial class IntegerInput : VisualInputBase
    {
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; }
        public new int Value { get { return (int)base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        public new int Increment { get { return (int)base.Increment; } set { base.Increment = value; } }
        public string DisplayFormat { get; set; }
    }

    public partial class DoubleInput : VisualInputBase
    {
        private string displayFormat;
        public DoubleInput() { DecimalPlaces = 2; Minimum = -7.9e27m; Maximum = 7.9e27m; }
        public new double Value { get { return (double)base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); } }
        public double MinValue { get { return (double)Minimum; } set { Minimum = (decimal)value; } }
        public double MaxValue { get { return (double)Maximum; } set { Maximum = (decimal)value; } }
        public new double Increment { get { return (double)base.Increment; } set { base.Increment = (decimal)value; } }

        /// <summary>A format such as "f2" or "0.000" sets the decimal places shown.</summary>
        public string DisplayFormat
        {
            get { return displayFormat; }
            set
            {
                displayFormat = value;
                if (string.IsNullOrEmpty(value)) return;
                int places;
                if ((value[0] == 'f' || value[0] == 'F' || value[0] == 'n' || value[0] == 'N') && int.TryParse(value.Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out places)) DecimalPlaces = places;
                else if (value.IndexOf('.') >= 0) DecimalPlaces = value.Length - value.IndexOf('.') - 1;
            }
        }
    }
}
