extern alias editor;

using System.Globalization;
using System.Threading;
using editor::MovieEditor.DataLayer;
using editor::MovieEditor.TimeLine;
using Xunit;

namespace MovieEditor.Tests.Editor
{
    public class PlotValueTests
    {
        [Fact]
        public void TrsValue_SurvivesItsSavedText()
        {
            KTRSValue saved = new KTRSValue();
            saved.TranX = 1.5f; saved.TranY = -2f; saved.TranZ = 3.25f;
            saved.ScaleX = 1f; saved.ScaleY = 2f; saved.ScaleZ = 0.5f;
            saved.RotationX = 10f; saved.RotationY = 20f; saved.RotationZ = -30f;

            // A round trip through the saved text must give back every one of the nine fields,
            // negative and fractional values included.
            KTRSValue loaded = KTRSValue.Parse(saved.ToString());

            Assert.Equal(saved.ToString(), loaded.ToString());
            Assert.Equal(-30f, loaded.RotationZ);
            Assert.Equal(0.5f, loaded.ScaleZ);
        }

        [Fact]
        public void Script_CloneKeepsAStringValueWithACommaAndBrackets()
        {
            KScript script = new KScript();
            script.Name = "say";
            // A comma and brackets in a value must not split it or end it when cloned.
            script.AddParam("text", "hello, [world]");

            KScript copy = (KScript)script.Clone();

            Assert.Equal("hello, [world]", copy["text"]);
        }

        [Fact]
        public void FrameTimeLine_CloneKeepsItsFrameValuesUnderACommaDecimalCulture()
        {
            KFrameTimeLine line = new KFrameTimeLine();
            line.FrameData = new double[] { 1.5, 2.25, -3 };

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 1.5 as "1,5". A clone that writes text in one culture and reads it in
            // another would lose or split the values.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                KFrameTimeLine copy = (KFrameTimeLine)line.Clone();

                Assert.Equal(new double[] { 1.5, 2.25, -3 }, copy.FrameData);
            }
            finally
            {
                // The culture belongs to the thread, so it is put back for the tests that run
                // after this one.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
