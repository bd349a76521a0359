/*
 * Shared helpers for the sequence manager's WPF controls. They recognise the control's own
 * sequence group drags, read modifier keys, escape text for access keys, and pick brushes from an
 * element's Selected and Activated state. They also convert GDI+ bitmaps and colours to WPF, and
 * style controls with the timeline's GraphSetting colours.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SequenceManageControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using Brush = System.Windows.Media.Brush;
using Color = System.Windows.Media.Color;

namespace SequenceManageControlLib.Utils
{
    static class Helper
    {
        /// <summary>
        /// Start of the text a sequence group header puts on the drag when it is dragged to a new place.
        /// </summary>
        public const string SequenceGroupManageControlDragTag = "DragSequenceGroupControl";

        /// <summary>
        /// True when the dragged data is a sequence group being moved within this control rather
        /// than something dropped from outside.
        /// </summary>
        public static bool CheckSequenceGroupManageControlDragInfoValid(string data)
        {
            // The tag must be followed by a tab and is compared ordinally: the tag, a tab, then
            // anything passes, while null, other text or the bare tag without a tab fail.
            return data != null && data.StartsWith(SequenceGroupManageControlDragTag + "\t", StringComparison.Ordinal);
        }

        public static bool CheckSequenceGroupManageControlDragInfoValid(DragEventArgs e)
        {
            // GetData yields null when the drag carries no string, and the overload above turns
            // that into false.
            return CheckSequenceGroupManageControlDragInfoValid(e.Data.GetData(typeof(string)) as string);
        }

        public static bool CheckControlKeyPressed()
        {
            // Keyboard.IsKeyDown reports the key state WPF tracks at the moment of the call, and
            // either Ctrl key counts.
            return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
        }

        public static bool CheckShiftKeyPressed()
        {
            return Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
        }

        /// <summary>
        /// A single underscore would be taken as an access key, so each is doubled.
        /// </summary>
        public static string FormatTextBlockText(string content)
        {
            // For example, "a_b" becomes "a__b", and null becomes the empty string.
            return content == null ? "" : content.Replace("_", "__");
        }

        public static Brush GetBorderBrush(BaseManageElement element)
        {
            // Selection decides the border; activation decides the background in the method below.
            return element.Selected ? GraphSetting.BorderSelectedBrush : GraphSetting.BorderNormalBrush;
        }

        public static Brush GetBackgroundBrush(BaseManageElement element)
        {
            return element.Activated ? GraphSetting.SequenceGroupControlRegionBrush : GraphSetting.ControlBackgroundBrush;
        }

        public static ImageSource Bitmap2ImageSource(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }
            // Round-trips through PNG in memory so that WPF can decode the GDI+ bitmap.
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // Saving leaves the stream at its end; without rewinding, the decoder would read
                // nothing.
                stream.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes during EndInit, which has to happen before the using block
                // disposes the stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                // Once frozen, the image can be used from threads other than the one that made it.
                image.Freeze();
                return image;
            }
        }

        /// <summary>
        /// Null when the colour dialog is cancelled.
        /// </summary>
        public static Color? SelectColor(Color color)
        {
            using (System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog())
            {
                // Converts the WPF colour to the dialog's GDI+ colour channel by channel, and
                // converts back the same way on OK.
                dialog.Color = System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }
                return Color.FromArgb(dialog.Color.A, dialog.Color.R, dialog.Color.G, dialog.Color.B);
            }
        }

        public static bool ShowQuestionBox(string message, string title)
        {
            // True only when Yes is chosen.
            return MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        public static void InitBorder(Border border)
        {
            border.BorderBrush = GraphSetting.BorderNormalBrush;
            // The single BorderWidth value sets all four sides alike.
            border.BorderThickness = new Thickness(GraphSetting.BorderWidth);
        }

        public static void InitButton(Button button)
        {
            button.Background = GraphSetting.ControlBackgroundBrush;
            button.Foreground = GraphSetting.ForegroundBrush;
            button.BorderBrush = GraphSetting.BorderNormalBrush;
        }

        public static void InitTextBlock(TextBlock textBlock)
        {
            textBlock.Foreground = GraphSetting.ForegroundBrush;
        }

        public static void InitTextBox(TextBox textBox)
        {
            textBox.Background = GraphSetting.ControlBackgroundBrush;
            textBox.Foreground = GraphSetting.ForegroundBrush;
            textBox.BorderBrush = GraphSetting.BorderNormalBrush;
        }

        public static void InitSeparator(Separator separator)
        {
            separator.Background = GraphSetting.BorderNormalBrush;
        }
    }
}
