/*
 * Design-time helpers for a property grid. KRangeAttribute tags a numeric property with a min, max
 * and step, and KSliderEditor reads that tag to offer a drop-down slider. KColorEditor opens the
 * colour dialog, and KFloat3Converter and KAxisConverter turn float3 values and axis numbers into
 * text and back. A property uses these by naming them in its Editor or TypeConverter attribute.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MovieEditor
{
    /// <summary>
    /// Range and step of a numeric property, read by KSliderEditor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KRangeAttribute : Attribute
    {
        public double Min { get; private set; }
        public double Max { get; private set; }
        public double Step { get; private set; }

        public KRangeAttribute(double min, double max, double step)
        {
            Min = min;
            Max = max;
            Step = step;
        }
    }

    /// <summary>
    /// Drop-down slider over the property's KRangeAttribute range.
    /// </summary>
    public class KSliderEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // The range is looked up on the property being edited, so a property without
            // KRangeAttribute, or one edited without a context, gets its value back unchanged.
            KRangeAttribute range = context == null || context.PropertyDescriptor == null ? null : context.PropertyDescriptor.Attributes[typeof(KRangeAttribute)] as KRangeAttribute;
            if (service == null || range == null || range.Step <= 0)
            {
                return value;
            }

            double current = Convert.ToDouble(value);
            TrackBar bar = new TrackBar();
            bar.Minimum = 0;
            // The track bar counts steps rather than values: with Min 0, Max 10 and Step 0.5 it
            // runs from 0 to 20.
            bar.Maximum = (int)Math.Round((range.Max - range.Min) / range.Step);
            // The current value becomes a step index clamped to the bar, so 3.2 becomes round(6.4)
            // = 6, and out-of-range values sit at either end; Math.Round rounds halves to the even
            // neighbour.
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, (int)Math.Round((current - range.Min) / range.Step)));
            bar.TickStyle = TickStyle.None;
            // Blocks until the drop-down closes, after which bar.Value holds the user's choice.
            service.DropDownControl(bar);

            // Turns the step index back into a value, 0 + 6 * 0.5 = 3.0, then converts it to the
            // property's own type, so an int property gets an int.
            double result = range.Min + bar.Value * range.Step;
            return Convert.ChangeType(result, value.GetType());
        }
    }

    /// <summary>
    /// Colour property edited through the colour dialog.
    /// </summary>
    public class KColorEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = (System.Drawing.Color)value;
                // Cancelling the dialog returns the original value untouched.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.Color : value;
            }
        }
    }

    /// <summary>
    /// Shows a float3 as "x, y, z" and reads it back from that text.
    /// </summary>
    public class KFloat3Converter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }
            // Expects at least three comma-separated numbers in invariant culture, so "1.5, 2, -3"
            // reads as x 1.5, y 2, z -3; any parts after the third are ignored.
            string[] parts = text.Split(',');
            float3 result = new float3();
            result.x = float.Parse(parts[0].Trim(), CultureInfo.InvariantCulture);
            result.y = float.Parse(parts[1].Trim(), CultureInfo.InvariantCulture);
            result.z = float.Parse(parts[2].Trim(), CultureInfo.InvariantCulture);
            return result;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is float3)
            {
                float3 v = (float3)value;
                // Also formats with the invariant culture, so the text reads back through
                // ConvertFrom in any locale.
                return string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}", v.x, v.y, v.z);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Shows an axis number 0, 1, 2 as X, Y, Z and offers those three.
    /// </summary>
    public class KAxisConverter : Int32Converter
    {
        private static readonly string[] s_Axes = { "X", "Y", "Z" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Exclusive standard values limit the grid's drop-down to these three numbers, which
            // ConvertTo shows as X, Y and Z.
            return new StandardValuesCollection(new[] { 0, 1, 2 });
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Text is trimmed and upper-cased, so " y " maps to 1; anything that is not an axis
            // letter goes to Int32Converter, which parses plain numbers such as "2".
            int index = Array.IndexOf(s_Axes, (value as string ?? string.Empty).Trim().ToUpperInvariant());
            return index >= 0 ? index : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Int32Converter shows numbers outside 0..2 as plain numbers instead of letters.
            if (destinationType == typeof(string) && value is int && (int)value >= 0 && (int)value < s_Axes.Length)
            {
                return s_Axes[(int)value];
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
