/*
 * Exercises the AI facial capture screen through the running editor, as a user would. Each test
 * loads the scene, sets the editor's private source folder to a folder it chooses, and opens the
 * screen through the main window's click handler. It then selects a new actor in the outline and
 * presses the screen's private buttons. Results are read from the actor's face parameters and from
 * its single face-lift action, whose 26 channels hold one key per frame file. Replies that arrive
 * later (server answers, the recorder's stop, playback ticks) are waited for with PumpUntil, and
 * each test closes the screen in finally.
 */
extern alias editor;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using editor::MovieEditor.TimeLine;
using editor::MovieEditor.ToolForm;
using MovieEditor.Tests.EditorStart;
using Xunit;
using EnumObjectType = editor::MovieEditor.EnumObjectType;
using EnumPropertyType = editor::MovieEditor.EnumPropertyType;
using EnumActionType = editor::EnumActionType;

namespace MovieEditor.Tests.Screens
{
    /// <summary>The AI facial capture screen, opened from the main window's button, with an actor selected in the outline.</summary>
    public class FacialCaptureScreenTests
    {
        /// <summary>Opens the screen as the main window's button does, with the editor's source folder at sources.</summary>
        private static AiFacialCaptureForm Open(string sources)
        {
            // The scene is loaded first so the main window exists, and m_SourcesDir is set by
            // reflection before the click, so the value is already in place when the button's
            // handler runs.
            EditorStartTests.LoadScene();
            Directory.CreateDirectory(sources);
            typeof(EditorLayer).GetField("m_SourcesDir", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, sources);
            EditorStartTests.Click("buttonItem_FacialCapture_Click");
            // The last AiFacialCaptureForm the main window owns is taken, so an older screen still
            // listed is not picked up; Last() throws if the click opened none.
            return EditorLayer.MainFrm.OwnedForms.OfType<AiFacialCaptureForm>().Last();
        }

        /// <summary>A new actor, with the given face if any, selected in the main window's outline.</summary>
        private static KElement SelectNewActor(float[] face = null)
        {
            // The actor is added at the top level (null parent); when a face is given, its face
            // parameters are overwritten before the actor is selected.
            KElement actor = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR), null);
            if (face != null)
                CommandHelper.SetObjectProperty(actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0, face);
            // Selection goes through the outline view: the view is opened, the actor's node is
            // found by the object's name and selected, and the view is closed. The screen's title
            // then names the actor, which the Convert test checks.
            EditorStartTests.Click("buttonOutLineView_Click");
            Form outline = TestUtil.Field<Form>(EditorLayer.MainFrm, "m_outLineView");
            AdvTree tree = TestUtil.Field<AdvTree>(outline, "advTreeItem");
            tree.SelectedNode = tree.FindNodeByName(actor.MovieObject.Name);
            outline.Close();
            return actor;
        }

        private static float[] Face(KElement actor)
        {
            return (float[])CommandHelper.GetObjectProperty(actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
        }

        private static KAction FaceAction(KElement actor)
        {
            // Gives null while the actor has no face-lift action, which the polling tests wait on;
            // throws if there are two.
            return actor.Actions.SingleOrDefault(a => a.Type == EnumActionType.EAT_FaceLiftAnimation);
        }

        private static void Press(Form form, string button)
        {
            TestUtil.Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs the screen's message loop until done() holds (the server's answer, the recorder's stop and the timer come
        /// through it); an error box that comes up meanwhile is closed, and the test fails.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            // Each pass handles pending messages and sleeps 20 ms, for at most 15 s. The closing
            // Assert re-checks done(), so running out of time fails the test instead of passing
            // quietly.
            TestUtil.ClosingMessageBoxes(() =>
            {
                for (DateTime end = DateTime.Now.AddSeconds(15); !done() && DateTime.Now < end; )
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            });
            Assert.True(done());
        }

        private static string Frames(params float[][] frames)
        {
            // Frame i becomes i.txt in a new folder with its values tab-separated, so three frames
            // give 0.txt, 1.txt and 2.txt.
            string dir = TestUtil.NewFolder();
            for (int i = 0; i < frames.Length; i++)
                File.WriteAllText(Path.Combine(dir, i + ".txt"), string.Join("\t", frames[i]));
            return dir;
        }

        private static float[] Values(Func<int, float> value)
        {
            // The 26 face channel values value(0) to value(25); for example Values(k => 2 * k + 1)
            // is 1, 3, 5, ..., 51.
            return Enumerable.Range(0, 26).Select(value).ToArray();
        }

        [Fact]
        public void Convert_MakesTheFramesAFaceLiftActionThatPlayMovesTheFaceThrough()
        {
            string sources = TestUtil.NewFolder() + "/source/";
            // The last two frames are equal, so once playback ends the face must show 1, 3, ...,
            // 51.
            string frames = Frames(Values(k => k), Values(k => 2 * k + 1), Values(k => 2 * k + 1));
            AiFacialCaptureForm form = Open(sources);
            try
            {
                // With no actor selected the screen refuses.
                string refused = null;
                // The box is answered from a background thread, which keeps its text and closes
                // it, so the Convert press returns.
                TestUtil.Answer("message box", box => box.GetType().Name == "MessageBoxForm", box => { refused = MessageText(box); box.Close(); });
                TestUtil.Field<Control>(form, "textBoxX_DataPath").Text = frames;
                Press(form, "button_Facial_Convert");
                Assert.Equal("请选中角色后进行操作!", refused);

                KElement actor = SelectNewActor();
                float[] original = Face(actor);
                Assert.Equal("当前选择角色" + actor.MovieObject.Text, form.Text);
                Press(form, "button_Facial_Convert");

                KAction action = FaceAction(actor);
                // Three frame files give an action length of 3.
                Assert.Equal(3f, (float)action[EnumPropertyType.EPT_ActionLength]);
                for (int k = 0; k < 26; k++)
                {
                    // Channel k sits at the property one past EPT_Action_FaceLift_Animation plus
                    // k, and its key Y values are the k-th column of the frames; for example
                    // channel 2 holds 2, 5, 5.
                    KTimeLine channel = (KTimeLine)action[(EnumPropertyType)((int)EnumPropertyType.EPT_Action_FaceLift_Animation + 1 + k)];
                    Assert.Equal(new double[] { k, 2 * k + 1, 2 * k + 1 }, channel.TimeLines[0].FrameKeys.Select(key => key.Y));
                }

                // Play runs the frames of the data path on the face; Reset puts the face back.
                Press(form, "button_Start");
                // Playback advances on the message loop, so the test pumps until the face equals
                // the last frame.
                PumpUntil(() => Face(actor).SequenceEqual(Values(k => 2 * k + 1)));
                Press(form, "button_Reset");
                // original was read right after selection, so Reset must bring back the face the
                // actor had then.
                Assert.Equal(original, Face(actor));
            }
            finally
            {
                form.Close(); // as the user closes it: the screen leaves the views
            }
        }

        [Fact]
        public void Capture_StartsTheClientWhoseFramesConvertIntoTheAction()
        {
            // The client is reached as source\..\AI\FacialCapture\Client.exe from the editor's folder.
            string sources = EditorLayer.StartupPath + "/source/";
            // Here sources is the real folder under the editor's startup path, because the client
            // is found relative to it.
            AiFacialCaptureForm form = Open(sources);
            try
            {
                KElement actor = SelectNewActor();
                // The press launches the client; boxes shown meanwhile are closed, then the
                // process read from m_FacialCaptureProcess is given up to 15 s to exit.
                TestUtil.ClosingMessageBoxes(() => Press(form, "button_StartFacialCapture"));
                Process client = TestUtil.Field<Process>(form, "m_FacialCaptureProcess");
                Assert.True(client.WaitForExit(15000));
                string frames = TestUtil.Field<Control>(form, "textBoxX_DataPath").Text;
                // Once the client has ended, the data path box names its rt_filter_txt output
                // folder beside sources.
                Assert.StartsWith(sources + @"..\AI\FacialCapture\rt_filter_txt\", frames);
                int count = Directory.GetFiles(frames, "*.txt").Length;
                Assert.NotEqual(0, count);

                Press(form, "button_Facial_Convert");
                // One frame per file: the action length equals the number of .txt files.
                Assert.Equal((float)count, (float)FaceAction(actor)[EnumPropertyType.EPT_ActionLength]);
            }
            finally
            {
                form.Close(); // as the user closes it: the screen leaves the views
            }
        }

        [Fact]
        public void Capture_PlaysTheClientsFramesOnTheFaceWhileItCaptures()
        {
            string sources = EditorLayer.StartupPath + "/source/";
            AiFacialCaptureForm form = Open(sources);
            Process client = null;
            try
            {
                KElement actor = SelectNewActor();
                float[] original = Face(actor);
                TestUtil.ClosingMessageBoxes(() => Press(form, "button_StartFacialCapture"));
                client = TestUtil.Field<Process>(form, "m_FacialCaptureProcess");
                // Passes once any face value differs from the one read before capture, that is,
                // frames were played while the client ran.
                PumpUntil(() => !Face(actor).SequenceEqual(original));
            }
            finally
            {
                // The client is given up to 15 s to end before the screen is closed.
                if (client != null)
                    client.WaitForExit(15000);
                form.Close(); // as the user closes it: the screen leaves the views
            }
        }

        [Fact]
        public void TextConvert_PostsTheTextToTheServerAndMakesItsFramesTheAction()
        {
            string sources = TestUtil.NewFolder() + "/source/";
            // The local server is started, and the editor's server setting points at it, before
            // the screen opens.
            FacialServer.Server server = StartServer();
            AiFacialCaptureForm form = Open(sources);
            try
            {
                KElement actor = SelectNewActor();
                TestUtil.Field<Control>(form, "textBox_TextContent").Text = "你好";
                Press(form, "button_Text_Convert");
                // The post and its reply pass through the message loop; the action's appearance
                // marks the end of the conversion.
                PumpUntil(() => FaceAction(actor) != null);

                // m_strCurDataDir is where the screen put the server's reply: ReceivedAudio.wav
                // plus one .txt per frame.
                string received = TestUtil.Field<string>(form, "m_strCurDataDir");
                Assert.True(File.Exists(Path.Combine(received, "ReceivedAudio.wav")));
                Assert.Equal((float)Directory.GetFiles(received, "*.txt").Length, (float)FaceAction(actor)[EnumPropertyType.EPT_ActionLength]);
                // The text sent is also written as the only file in TextConv beside the source
                // folder, so its content must equal the input.
                Assert.Equal("你好", File.ReadAllText(Directory.GetFiles(sources + "../AI/FacialCapture/TextConv/").Single()));
            }
            finally
            {
                form.Close(); // as the user closes it: the screen leaves the views
                server.Stop();
            }
        }

        [Fact]
        public void TextConvert_AddsTheServersOffsetsToAFaceWithFractions()
        {
            FacialServer.Server server = StartServer();
            AiFacialCaptureForm form = Open(TestUtil.NewFolder() + "/source/");
            try
            {
                // Starting values of k + 0.5 show that the offsets are added to the face, not
                // written over it or rounded.
                KElement actor = SelectNewActor(Values(k => k + 0.5f));
                TestUtil.Field<Control>(form, "textBox_TextContent").Text = "a";
                Press(form, "button_Text_Convert");
                PumpUntil(() => FaceAction(actor) != null);

                // The server's offset of channel k for the character 'a'.
                float[] expected = Values(k => k + 0.5f + (('a' >> k % 8) + 'a' * (k + 1)) % 11 - 5);
                for (int k = 0; k < 26; k++)
                {
                    KTimeLine channel = (KTimeLine)FaceAction(actor)[(EnumPropertyType)((int)EnumPropertyType.EPT_Action_FaceLift_Animation + 1 + k)];
                    // One character gives one frame, so each channel holds exactly one key.
                    Assert.Equal(expected[k], channel.TimeLines[0].FrameKeys.Single().Y);
                }
            }
            finally
            {
                form.Close(); // as the user closes it: the screen leaves the views
                server.Stop();
            }
        }

        [Fact]
        public void RecordThenAudioConvert_SendsTheRecordingAndMakesTheAction()
        {
            FacialServer.Server server = StartServer();
            AiFacialCaptureForm form = Open(TestUtil.NewFolder() + "/source/");
            try
            {
                KElement actor = SelectNewActor();
                Control audioPath = TestUtil.Field<Control>(form, "textBox_AudioPath");
                // The path box holds the audio folder until a recording is made: no file to send.
                string refused = null;
                TestUtil.Answer("message box", box => box.GetType().Name == "MessageBoxForm", box => { refused = MessageText(box); box.Close(); });
                Press(form, "button_Audio_Convert");
                // The expected text includes the box's current content, so it matches whatever
                // folder the screen filled in.
                Assert.Equal("ERROR: " + audioPath.Text + " 音频文件不存在，请检查路径", refused);

                Button record = TestUtil.Field<Button>(form, "button_Record");
                record.PerformClick();
                // Record disables its own button while recording; the button is enabled again only
                // after the stop has been handled on the message loop, which PumpUntil waits for.
                Assert.False(record.Enabled);
                Press(form, "button_StopRecord");
                PumpUntil(() => record.Enabled);
                // The recorded file's path replaces the folder in the path box.
                Assert.True(File.Exists(audioPath.Text));

                Press(form, "button_Audio_Convert");
                PumpUntil(() => FaceAction(actor) != null);
                // As with text, the action length counts the frame files the reply left in
                // m_strCurDataDir.
                Assert.Equal((float)Directory.GetFiles(TestUtil.Field<string>(form, "m_strCurDataDir"), "*.txt").Length,
                    (float)FaceAction(actor)[EnumPropertyType.EPT_ActionLength]);
            }
            finally
            {
                form.Close(); // as the user closes it: the screen leaves the views
                server.Stop();
            }
        }

        /// <summary>The conversion server's stand-in on a free port, with the editor's setting pointed at it.</summary>
        private static FacialServer.Server StartServer()
        {
            // The port was free when probed but is not held, so the server binds it right after.
            int port = TestUtil.FreePort();
            FacialServer.Server server = new FacialServer.Server(port);
            server.Start();
            // Written by key into the editor's settings, so the screen's AiFacialServerUrl now
            // names this local server's text_audio2emotion address.
            editor::MovieEditor.Properties.Settings.Default["AiFacialServerUrl"] = "http://127.0.0.1:" + port + "/text_audio2emotion";
            return server;
        }

        private static string MessageText(Form box)
        {
            // Reads the box's private msgbox_text field by reflection, because MessageBoxForm is
            // only matched by its type name and never referenced directly.
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }
    }
}
