/*
 * Saves the owner-drawn button configuration to its two files, loads it back, and checks how the
 * buttons it builds draw and respond to a click. MakeCfg gives each test one style, "Body", and
 * one button bound to it. The drawing tests render that button into a 40 by 40 bitmap and read the
 * pixel at (20,30), a point they expect inside its shape.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OwerDrawItems;
using Xunit;

namespace MovieEditor.Tests.OwerDrawItems
{
    public class CfgMangerTests
    {
        static CfgManger MakeCfg()
        {
            CfgManger cfg = new CfgManger();
            // Six ARGB arrays. The round trip reads the fifth back as brushcolor_moveon. The
            // drawing tests show the fourth as the fill that RefreshStyle replaces through
            // brushcolor_waiting.
            cfg.AddStyleCfg(new StyleCfg("Body", 1.5f, new[] { 255, 10, 20, 30 }, new[] { 255, 40, 50, 60 }, new[] { 255, 70, 80, 90 },
                new[] { 255, 200, 10, 10 }, new[] { 255, 10, 200, 10 }, new[] { 255, 10, 10, 200 }));
            // The third of the four floats reads back as rect.Width, and "waist" becomes the
            // button's bind label.
            cfg.AddButtonCfg(new ButtonCfg("bip01 spine1", "Body", GraphicType.Arrow, GraphicDirection.Direction_Down, 0.1f, 0.2f, 0.3f, 0.4f, "waist"));
            return cfg;
        }

        [Fact]
        public void ConfigurationsSavedToFileLoadBack()
        {
            string dir = TestUtil.NewFolder();
            CfgManger cfg = MakeCfg();
            cfg.SaveStyleCfgsToFile(Path.Combine(dir, "style.cfg"));
            cfg.SaveButtonCfgsToFile(Path.Combine(dir, "button.cfg"));

            CfgManger loaded = new CfgManger();
            loaded.LoadStyleCfgsFromFile(Path.Combine(dir, "style.cfg"));
            ButtonSelectPanel panel = new ButtonSelectPanel();
            // Sized for the file's one button; the load writes that button's name into slot 0.
            string[] names = new string[1];
            loaded.LoadButtonCfgsFromFile(Path.Combine(dir, "button.cfg"), panel, names);

            Assert.Equal("bip01 spine1", names[0]);
            ButtonCfg button = loaded.GetButtonCfg("bip01 spine1");
            Assert.Equal(GraphicType.Arrow, button.type);
            Assert.Equal(GraphicDirection.Direction_Down, button.direct);
            // Compared to three decimal places, as a float read back from a file.
            Assert.Equal(0.3f, button.rect.Width, 3);
            Assert.Equal("waist", button.bindstr);
            Assert.Equal(Color.FromArgb(255, 10, 200, 10), loaded.GetStyleCfg("Body").brushcolor_moveon);
        }

        [Fact]
        public void ConfigurationsSavedUnderACommaDecimalCultureLoadBack()
        {
            // Repeats the whole round trip under a culture that writes 1.5 as "1,5", so saving and
            // loading must give the same values whatever the current decimal separator is.
            TestUtil.UnderACommaDecimalCulture(ConfigurationsSavedToFileLoadBack);
        }

        [Fact]
        public void RefreshedStyleRecoloursButtonsAlreadyMade()
        {
            CfgManger cfg = MakeCfg();
            OwnerDrawButton button = cfg.GetButtonElement("bip01 spine1").button;
            button.Size = new Size(40, 40);
            cfg.GetStyleCfg("Body").brushcolor_waiting = Color.FromArgb(255, 10, 10, 200);
            // The button already exists when the style's colour changes, so RefreshStyle must pass
            // the new colour on to it; otherwise the pixel below keeps the old fill.
            cfg.RefreshStyle("Body");

            using (Bitmap bmp = new Bitmap(40, 40))
            {
                button.DrawToBitmap(bmp, new Rectangle(0, 0, 40, 40));
                Assert.Equal(Color.FromArgb(255, 10, 10, 200).ToArgb(), bmp.GetPixel(20, 30).ToArgb());
            }
        }

        [Fact]
        public void ButtonDrawsItsShapeInItsStyleAndTogglesOnClick()
        {
            ButtonElement element = MakeCfg().GetButtonElement("bip01 spine1");
            OwnerDrawButton button = element.button;
            button.Size = new Size(40, 40);
            Assert.Equal("waist", button.m_bindData.lable);

            using (Bitmap bmp = new Bitmap(40, 40))
            {
                button.DrawToBitmap(bmp, new Rectangle(0, 0, 40, 40));
                Color inside = bmp.GetPixel(20, 30);
                Assert.Equal(Color.FromArgb(255, 200, 10, 10).ToArgb(), inside.ToArgb());
            }

            bool selected = false;
            button.OnSelected += b => selected = true;
            // A left click at (20,30), inside the drawn shape, must raise OnSelected.
            TestUtil.Raise(button, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 30, 0));
            Assert.True(selected);
        }
    }
}
