/*
 * Checks that the editor's plot values come back unchanged after being saved as text or XML and
 * read again, including under a locale that writes ',' decimals. Each test builds a value, saves
 * it with ToString or XmlConverter, parses it back, and compares the text or the fields. One test
 * checks that a track key that fails to parse is left out while the other keys are kept. Two tests
 * check that Clone keeps a string parameter and an array of doubles. Culture-sensitive steps run
 * inside TestUtil.UnderACommaDecimalCulture.
 */
extern alias editor;

using System.Xml.Linq;
using editor::MovieEditor.DataLayer;
using editor::MovieEditor.TimeLine;
using editor::MovieEditor.XmlFile;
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

            // Comparing the whole text covers all nine components at once; the two field checks
            // add a negative value and a fraction.
            KTRSValue loaded = KTRSValue.Parse(saved.ToString());

            Assert.Equal(saved.ToString(), loaded.ToString());
            Assert.Equal(-30f, loaded.RotationZ);
            Assert.Equal(0.5f, loaded.ScaleZ);
        }

        // One track key as a file written on a '.' decimal locale holds it: key point, control points, type, speed,
        // segment count and segment function.
        private const string TrackKeyText =
            "1.500,-2.000,3.250,1.000,2.000,0.500,10.000,20.000,-30.000;0.100,0.200,0.300;-0.100,-0.200,-0.300;1;1.500;4;ESFT_SIN";

        [Fact]
        public void Track_UnderACommaDecimalCulture_ReadsAnEarlierFileAndSurvivesItsSavedText()
        {
            TestUtil.UnderACommaDecimalCulture(() =>
            {
                KTrack track = KTrack.Parse(TrackKeyText);

                Assert.Equal(1.5f, track[0].KeyPoint.TranX);
                Assert.Equal(0.2f, track[0].Control1.Y);
                Assert.Equal(-0.3f, track[0].Control2.Z);
                Assert.Equal(1.5f, track[0].Speed);
                // Saving and parsing again must give back TrackKeyText exactly, so ToString writes
                // '.' decimals with three places even under the ',' culture.
                Assert.Equal(TrackKeyText, KTrack.Parse(track.ToString()).ToString());
            });
        }

        [Fact]
        public void Track_AKeyThatFailsToParseIsLeftOutAndTheRestKept()
        {
            KTrack track = null;
            // Keys are joined with '#'; the second differs only in its segment function name. The
            // message boxes the failure raises are closed, and the result holds only the first
            // key.
            TestUtil.ClosingMessageBoxes(() => track = KTrack.Parse(TrackKeyText + "#" + TrackKeyText.Replace("ESFT_SIN", "ESFT_BOUNCE")));

            Assert.Equal(TrackKeyText, track.ToString());
        }

        [Fact]
        public void EditorCamera_UnderACommaDecimalCulture_SurvivesItsSavedTextAndReadsAnEarlierFile()
        {
            TestUtil.UnderACommaDecimalCulture(() =>
            {
                EditorData saved = new EditorData();
                // Seven floats, in the order the earlier file's XML holds them: camera position x,
                // y, z, then look-at x, y, z, then roll.
                saved.CameraPosAnLookAtRoll = new float[] { 1.5f, -2f, 3.25f, 0.5f, 0f, -1.75f, 0.25f };
                EditorData loaded = new EditorData();
                EditorData earlier = new EditorData();

                // The saved element is wrapped in a PlotData element, the same shape as the
                // earlier file's XML below.
                XmlConverter.XmlToEditorData(new XElement("PlotData", XmlConverter.EditorDataToXml(saved)), ref loaded);
                XmlConverter.XmlToEditorData(XElement.Parse(
                    "<PlotData><EditorData CameraPos=\"1.500,-2.000,3.250\" CameraLookAt=\"0.500,0.000,-1.750\" CameraRoll=\"0.250\" /></PlotData>"), ref earlier);

                Assert.Equal(saved.CameraPosAnLookAtRoll, loaded.CameraPosAnLookAtRoll);
                Assert.Equal(saved.CameraPosAnLookAtRoll, earlier.CameraPosAnLookAtRoll);
            });
        }

        [Fact]
        public void PlotFile_UnderACommaDecimalCulture_ReadsItsFrameRate()
        {
            // An XAttribute holding a float writes invariant '.' text, so this checks that the
            // reader does not parse with the current culture.
            TestUtil.UnderACommaDecimalCulture(() =>
                Assert.Equal(29.97f, XmlConverter.XmlToPlotDataEx(new XElement("PlotData", new XAttribute("MapId", 1), new XAttribute("CurElementsId", 0u), new XAttribute("FrameRate", 29.97f))).fFrameRate));
        }

        [Fact]
        public void Script_CloneKeepsAStringValueWithACommaAndBrackets()
        {
            KScript script = new KScript();
            script.Name = "say";
            // The value holds a comma and brackets, so the clone must keep it as one whole string.
            script.AddParam("text", "hello, [world]");

            KScript copy = (KScript)script.Clone();

            Assert.Equal("hello, [world]", copy["text"]);
        }

        [Fact]
        public void FrameTimeLine_CloneKeepsItsFrameValuesUnderACommaDecimalCulture()
        {
            KFrameTimeLine line = new KFrameTimeLine();
            line.FrameData = new double[] { 1.5, 2.25, -3 };

            // Only Clone runs under the ',' culture; the expected values include a fraction and a
            // negative number.
            TestUtil.UnderACommaDecimalCulture(() =>
            {
                KFrameTimeLine copy = (KFrameTimeLine)line.Clone();

                Assert.Equal(new double[] { 1.5, 2.25, -3 }, copy.FrameData);
            });
        }
    }
}
