/*
 * Drives the editor's colour, alpha and integer input dialogs as a user would. Each test shows a
 * dialog, feeds mouse events or typed text into its controls, which it finds by name, and checks
 * the values the dialog reports and keeps after OK. Mouse events are raised on the control itself
 * through TestUtil.Raise, so no real pointer is involved.
 */
using System.Drawing;
using System.Windows.Forms;
using EditorControl;
using Xunit;

namespace MovieEditor.Tests.EditorControl
{
    /// <summary>
    /// Shares an xunit collection with the other form tests, so these tests run one after another
    /// rather than in parallel with them.
    /// </summary>
    [Collection("EditorControl forms")]
    public class PickerDialogTests
    {
        private static MouseEventArgs At(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match; a name that is not
        /// found fails with an index error.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        [Fact]
        public void ColorPickerTakesTheWheelAndTheFieldsReportsEachChangeAndHandsBackTheColour()
        {
            var dialog = new ColorPickerDialog(Color.Black);
            Color reported = Color.Empty;
            dialog.AfterColorChangeEvent += (s, e) => reported = e.NewColor;
            dialog.Show();

            // Below right of the wheel's centre and past its rim: hue 45, saturation 100, value 100.
            PictureBox wheel = Find<PictureBox>(dialog, "pB_ctrl");
            TestUtil.Raise(wheel, "OnMouseDown", At(200, 200));
            TestUtil.Raise(wheel, "OnMouseUp", At(200, 200));
            // With hue 45 in a 60-degree sector, green is 255 × 45 / 60 = 191.25, kept as 191,
            // while red stays full and blue stays at zero.
            Assert.Equal(Color.FromArgb(255, 255, 191, 0), reported);
            Assert.Equal("191", Find<TextBox>(dialog, "input_g").Text);

            Find<TextBox>(dialog, "input_r").Text = "10";
            // Typing in a channel field updates the reported colour at once: red becomes 10 and
            // the other channels stay as they were.
            Assert.Equal(Color.FromArgb(255, 10, 191, 0), reported);

            Find<Button>(dialog, "btn_ok").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(Color.FromArgb(255, 10, 191, 0), dialog.colorNew);
        }

        [Fact]
        public void ColorPickerOpenedOnAColourPutsTheRgbThumbsOnIt()
        {
            // As the property grid opens it: the colour in hand is both the old and the new one.
            Color orange = Color.FromArgb(255, 255, 128, 0);
            var dialog = new ColorPickerDialog(orange);
            dialog.colorNew = orange;
            dialog.colorOld = orange;
            dialog.updateValue();
            dialog.Show();

            int width = Find<PictureBox>(dialog, "pB_r").Width;
            Assert.Equal(width, Find<PictureBox>(dialog, "pB_sliderR").Left);
            // Each thumb sits at value / 255 of the bar's width: red 255 at the right end, green
            // 128 about half way, and blue 0 at the left.
            Assert.Equal((int)(128 / 255f * width), Find<PictureBox>(dialog, "pB_sliderG").Left);
            Assert.Equal(0, Find<PictureBox>(dialog, "pB_sliderB").Left);
            Assert.Equal("128", Find<TextBox>(dialog, "input_g").Text);
            dialog.Close();
        }

        [Fact]
        public void AlphaPickerTakesTheSliderAndTheFieldAndHandsBackTheAlpha()
        {
            var dialog = new AlphaPickerDialog();
            dialog.Show();

            PictureBox slider = Find<PictureBox>(dialog, "pB_slider");
            // Dragged 55 pixels left of the arrow's tip, which starts at 255.
            int tip = slider.Width / 2;
            TestUtil.Raise(slider, "OnMouseDown", At(tip, 6));
            TestUtil.Raise(slider, "OnMouseMove", At(tip - 55, 6));
            TestUtil.Raise(slider, "OnMouseUp", At(tip - 55, 6));
            // 255 − 55 = 200, so one pixel of drag is one step of alpha.
            Assert.Equal(200, dialog.newAlpha);
            Assert.Equal("200", Find<TextBox>(dialog, "input_a").Text);

            Find<TextBox>(dialog, "input_a").Text = "64";
            Assert.Equal(64, dialog.newAlpha);
            Assert.Equal(64, slider.Left);

            Find<Button>(dialog, "btn_ok").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // OK copies the new alpha into oldAlpha.
            Assert.Equal(64, dialog.oldAlpha);
        }

        [Fact]
        public void IntegerInputDialogHandsBackTheIntegerTyped()
        {
            var dialog = new IntegerInputDialog();
            dialog.TitleText = "移动选中的Action";
            dialog.PropName = "偏移帧数：";
            dialog.Show();

            Find<TextBox>(dialog, "input_value").Text = "-12";
            Find<Button>(dialog, "btn_ok").PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(-12, dialog.IntValue);
        }
    }
}
