extern alias editor;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using editor::MovieEditor.TimeLine;
using MovieEditor.Tests.EditorStart;
using Newtonsoft.Json.Linq;
using Xunit;
using EnumActionType = editor::EnumActionType;
using EnumObjectType = editor::MovieEditor.EnumObjectType;

namespace MovieEditor.Tests.MainWindow
{
    public class ImportExportTests
    {
        /// <summary>
        /// The main window's "Max camera import" opens a file dialog, then the scene list, then loads the map (which
        /// makes the WPF animation panel); the step after those, the loader on the chosen file, is driven here.
        /// </summary>
        [Fact]
        public void MaxCameraImport_PutsTheFileKeysOnANewCameraTrack()
        {
            Assert.True(EditorStartTests.Start());
            string file = TestUtil.NewFolder() + "/cam.ini";
            File.WriteAllText(file, "[ROOT]\nframeNum=2\n"
                + "[0frame]\nPosition=0,0,0\nLookAt=0,10,0\nFOV=50\n"
                + "[1frame]\nPosition=1,2,3\nLookAt=0,10,0\nFOV=55.5\n"
                + "[2frame]\nPosition=2,4,6\nLookAt=0,10,0\nFOV=60\n");
            HashSet<uint> before = new HashSet<uint>(PlotDataManager.Instance.PlotData.Elements.Select(el => el.ID));

            // The file writes '.' decimals; a locale with ',' decimals reads them the same.
            TestUtil.UnderACommaDecimalCulture(() => TestUtil.ClosingMessageBoxes(() => new KMaxCameraAniLoader().ImportMaxAni(file)));

            List<KElement> added = PlotDataManager.Instance.PlotData.Elements.Where(el => !before.Contains(el.ID)).ToList();
            try
            {
                KElement camera = added.Single(el => el.MovieObject.Type == EnumObjectType.MOT_CAMERA);
                KAction track = camera.Actions.Single(a => a.Type == EnumActionType.EAT_CameraTrack);
                Assert.Equal(2f, (float)track[EnumPropertyType.EPT_ActionLength]);
                KTimeLineXYZ pos = (KTimeLineXYZ)track[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline];
                // The file's "1,2,3" at frame 1: X = 1 * 2.54, Y from the third value, Z from the second.
                Assert.Equal(new[] { 0, 1, 2 }, pos.TimeLines[0].FrameKeys.Select(k => k.nFrame));
                Assert.Equal(2.54, pos.TimeLines[0].FrameKeys[1].Y, 3);
                Assert.Equal(7.62, pos.TimeLines[1].FrameKeys[1].Y, 3);
                Assert.Equal(5.08, pos.TimeLines[2].FrameKeys[1].Y, 3);

                KElement director = added.Single(el => el.MovieObject.Type == EnumObjectType.MOT_DIRECTOR);
                KTimeLine fov = (KTimeLine)director.Actions.Single(a => a.Type == EnumActionType.EAT_CameraPerspective)
                    [EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine];
                Assert.Equal(new[] { 50.0, 55.5, 60.0 }, fov.TimeLines[0].FrameKeys.Select(k => k.Y));
                KAction active = director.Actions.Single(a => a.Type == EnumActionType.EAT_CameraActive);
                Assert.Equal((int)camera.ID, (int)active[EnumPropertyType.EPT_Action_ActiveCameraElementID]);
            }
            finally
            {
                foreach (KElement el in added)
                    PlotDataManager.Instance.RemoveElement(el.ID, null);
            }
        }

        /// <summary>
        /// A Max key track dropped on the timeline (a ".track" file) is read into a key track's position timeline, in
        /// the file's '.' decimals whatever the locale; the panel's drop makes the action from this.
        /// </summary>
        [Fact]
        public void MaxTrackDrop_ReadsTheFilesDecimalPositions()
        {
            Assert.True(EditorStartTests.Start());
            string file = TestUtil.NewFolder() + "/walk.track";
            File.WriteAllText(file, "[ROOT]\nframeNum=2\n[0frame]\nPosition=0,0,0\n[1frame]\nPosition=12.5,0.5,2.25\n");
            KMaxKeyTrack track = new KMaxKeyTrack();

            TestUtil.UnderACommaDecimalCulture(() => track.LoadData(file, 10));

            Assert.Equal(1, track.MaxFrame);
            Assert.Equal(new[] { 10, 11 }, track.timeLineTrans.TimeLines[0].FrameKeys.Select(k => k.nFrame));
            // X from the first value, Y from the third, Z from the second, each times 2.54.
            Assert.Equal(31.75, track.timeLineTrans.TimeLines[0].FrameKeys[1].Y, 3);
            Assert.Equal(5.715, track.timeLineTrans.TimeLines[1].FrameKeys[1].Y, 3);
            Assert.Equal(1.27, track.timeLineTrans.TimeLines[2].FrameKeys[1].Y, 3);
        }

        /// <summary>The main window's "export batch place info": the save dialog is answered as a user would.</summary>
        [Fact]
        public void ExportBatchPlaceInfo_WritesThePlotsActorsToTheChosenFile()
        {
            Assert.True(EditorStartTests.Start());
            KTRSValue trs = new KTRSValue();
            trs.TranX = 3f; trs.TranY = 4f; trs.TranZ = 5f; trs.ScaleX = 1f; trs.ScaleY = 1f; trs.ScaleZ = 1f;
            KElement actor = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR, string.Empty, new List<KValue> {
                new KValue(EnumPropertyType.EPT_RESOURCE_NAME, "data/source/npc/place.mdl"),
                new KValue(EnumPropertyType.EPT_TEXT, "PlaceActor"), new KValue(EnumPropertyType.EPT_Object_Trans, trs) }), null);
            string file = TestUtil.NewFolder() + "/place.json";
            try
            {
                TestUtil.AnswerFileDialog(file);
                EditorStartTests.Click("buttonItem_ExportBatchPlaceInfo_Click");
            }
            finally
            {
                PlotDataManager.Instance.RemoveElement(actor.ID, null);
            }

            JObject item = JObject.Parse(File.ReadAllText(file))["worldObjects"].Children<JProperty>()
                .Select(p => (JObject)p.Value).Single(o => (string)o["_tableName"] == "PlaceActor");
            Assert.Equal("Actor", (string)item["_tableType"]);
            Assert.Equal("data/source/npc/place.mdl", (string)item["comRender"]["actorModel"]);
            Assert.Equal(new[] { 3f, 4f, 5f }, item["comBasic"]["actorLocalMatrix"].Skip(12).Take(3).Select(v => (float)v));
        }

        /// <summary>Types the file name into the dialog once it shows, and presses its Save/Open button.</summary>
    }
}
