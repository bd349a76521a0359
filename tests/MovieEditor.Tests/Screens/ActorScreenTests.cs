/*
 * Tests of actor-editor screens, run against the editor assembly through the "editor" alias. One
 * checks that the material detail spin box writes only the body max back to the actor's data.
 * LoadResourcePacks builds a small resource catalogue as an XML file in a new folder and loads it
 * through ResourceHelper; the plug-in tests use it too. One test opens the actor editor from the
 * main window and checks its bind list and search against the shipped and the built catalogue, and
 * the part list of the redress tab. The last checks that a custom body file is stored relative to
 * the working folder.
 */
extern alias editor;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using editor::MovieEditor;
using editor::MovieEditor.ActorEditor;
using editor::MovieEditor.DataLayer;
using Xunit;
using EnumPartType = editor::MovieEditor.EnumPartType;

namespace MovieEditor.Tests.Screens
{
    public class ActorScreenTests
    {
        [Fact]
        public void MaterialDetail_SpinBoxWritesTheBodyMaxToTheActor()
        {
            MovieEngineCLR.KGMovieActorCLR actor = new MovieEngineCLR.KGMovieActorCLR();
            KMaterialDetailData data = new KMaterialDetailData();
            data.strName = "cloth"; data.fBodyMax = 1.0f; data.fBodyScale = 1.0f;
            // Stored in slot 2; InitData below is given the same slot, so the form edits this
            // record.
            ActorEditorCommandHelper.SetObjectProperty(actor, EnumPropertyType.EPT_MovieActor_MaterialDetailData, 2, data);

            using (MaterialDetailForm form = new MaterialDetailForm())
            {
                form.InitData(actor, 2, 0, "body", "7");
                form.Show();
                Assert.EndsWith(" - cloth", form.Text);
                // Changing the value is all the test does; the result is read after the form is
                // disposed.
                TestUtil.Field<NumericUpDown>(form, "numericUpDown_Main_Max").Value = 3.5m;
            }

            KMaterialDetailData kept = (KMaterialDetailData)ActorEditorCommandHelper.GetObjectProperty(actor, EnumPropertyType.EPT_MovieActor_MaterialDetailData, 2);
            Assert.Equal(3.5f, kept.fBodyMax);
            // Scale keeps the 1.0 it was stored with, so the spin box changed max alone.
            Assert.Equal(1.0f, kept.fBodyScale);
        }

        /// <summary>A user's resource catalogue, loaded as the program loads it: each path under Root ends in a model.</summary>
        internal static void LoadResourcePacks(params string[] models)
        {
            // Captured by the lambda and post-incremented, so ids follow creation order: for
            // ("A\\B", "A\\C") Root gets 0, A 1, B 2, C 3, and the shared A keeps its first id.
            int id = 0;
            System.Func<string, string, XElement> pack = (type, name) => new XElement("ResourcePack", new XAttribute("ResourceType", type),
                new XAttribute("ResourceID", id++), new XAttribute("PackName", name), new XAttribute("bBodyRoot", "False"));
            XElement root = pack("ERT_Folder", "Root");
            foreach (string model in models)
            {
                XElement parent = root;
                string[] names = model.Split('\\');
                for (int i = 0; i < names.Length; i++)
                {
                    // An existing child with the same PackName is reused, so paths with a common
                    // start share folder nodes; the match is an exact, case-sensitive comparison.
                    XElement child = parent.Elements().FirstOrDefault(e => (string)e.Attribute("PackName") == names[i]);
                    if (child == null)
                        parent.Add(child = pack(i < names.Length - 1 ? "ERT_Folder" : "ERT_MDL", names[i]));
                    parent = child;
                }
            }
            // A new folder on each call; with no paths the file holds only Root under ROOT.
            string dir = TestUtil.NewFolder();
            new XElement("ROOT", root).Save(Path.Combine(dir, "FolderTree.xml"));
            global::ResourcePack.ResourceHelper.Instance.LoadFromFile(dir);
        }

        [Fact]
        public void ActorEdit_RedressListsThePartTypesAndTheBindTabFiltersTheModels()
        {
            // Opens the actor editor twice: with the shipped catalogue the bind list is empty, and
            // with a two-model catalogue it lists both and filters them by search. It then checks
            // the redress part list and moves the pointer over the tool's view.
            EditorStart.EditorStartTests.LoadScene();
            // The catalogue that the build ships, as EditorLayer.InitResoucePack loads it.
            global::ResourcePack.ResourceHelper.Instance.LoadFromFile(EditorLayer.StartupPath + @"\ResourcePack");
            // The main window's tool panel, which the button reads, is made as a map loads (MainForm.LoadScene), which
            // the tests' start leaves out: it is made here, and taken out again with the views it added afterwards.
            List<IView> views = TestUtil.Field<List<IView>>(PlotDataManager.Instance, "m_listView");
            // Copy of the shared view list, written back into the same list in the finally block.
            IView[] viewsBefore = views.ToArray();
            FieldInfo toolPanel = typeof(MainForm).GetField("m_ToolPanel", BindingFlags.Instance | BindingFlags.NonPublic);
            // Every message box raised while the panel is built and the editor opened is closed
            // for the test.
            TestUtil.ClosingMessageBoxes(() =>
            {
                typeof(MainForm).GetMethod("InitToolPanal", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(EditorLayer.MainFrm, null);
                EditorStart.EditorStartTests.Click("buttonItem_ActorEdit_Click");
                KPlayerCheckTool shipped = TestUtil.Field<KPlayerCheckTool>(EditorLayer.MainFrm, "m_PlayerCheckTool");
                // With the shipped catalogue the bind list has no items.
                Assert.Equal(0, TestUtil.Field<ListView>(TestUtil.Field<KPlayerBindForm>(shipped, "m_PlayerBindForm"), "listViewEx_Item").VirtualListSize);
                // The first tool is disposed before the second click; the rest of the test reads
                // the tool from the same field.
                shipped.Dispose();
                LoadResourcePacks("官方资源\\道具\\Lamp", "官方资源\\武器\\Sword");
                EditorStart.EditorStartTests.Click("buttonItem_ActorEdit_Click");
            });
            try
            {
                using (KPlayerCheckTool tool = TestUtil.Field<KPlayerCheckTool>(EditorLayer.MainFrm, "m_PlayerCheckTool"))
                {
                    KPlayerBindForm bind = TestUtil.Field<KPlayerBindForm>(tool, "m_PlayerBindForm");
                    ListView list = TestUtil.Field<ListView>(bind, "listViewEx_Item");
                    // Two items: the Lamp and Sword models just loaded.
                    Assert.Equal(2, list.VirtualListSize);

                    TestUtil.Field<TextBox>(bind, "textBoxX_Search").Text = "Sword";
                    Assert.Equal(1, list.VirtualListSize);
                    // The pack is named "Sword" but the item text is "sword".
                    Assert.Equal("sword", list.Items[0].Text);

                    // The redress tab lists the part types of the shipped MEConfigure.xml.
                    ComboBox parts = TestUtil.Field<ComboBox>(TestUtil.Field<KPlayerRedressForm>(tool, "m_PlayerRedressForm"), "comboBox_Part");
                    // Fourteen names in the order of the shipped configuration, joined with spaces
                    // through GetItemText.
                    Assert.Equal("头 身体 腿 手 腰带 辫子 刘海 脸谱 帽子 挂件 披风 左手套 右手套 头发",
                        string.Join(" ", parts.Items.Cast<object>().Select(parts.GetItemText)));
                    // The third entry carries EPT_Leg.
                    parts.SelectedIndex = 2;
                    Assert.Equal(EnumPartType.EPT_Leg, ((PartTypeItem)parts.SelectedItem).PartType);

                    // The pointer over the tool's own view, which has no scene form to drive.
                    Control view = TestUtil.Field<Control>(tool, "m_ViewControl");
                    // No assert follows: the test checks that entering and moving over the view
                    // does not throw.
                    TestUtil.Raise(view, "OnMouseEnter", EventArgs.Empty);
                    TestUtil.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
                }
            }
            finally
            {
                ((Form)toolPanel.GetValue(EditorLayer.MainFrm)).Dispose();
                // The field is set back to null as well as disposed, so the panel is rebuilt the
                // next time it is needed.
                toolPanel.SetValue(EditorLayer.MainFrm, null);
                views.Clear();
                // Refilled in place, since PlotDataManager keeps this same list object.
                views.AddRange(viewsBefore);
            }
        }

        /// <summary>
        /// The redress tab's custom body button on an actor whose custom body file lies in a subfolder of the working
        /// folder: the file chosen beside it is kept relative to the working folder, as the button reads it back.
        /// </summary>
        [Fact]
        public void RedressBodyCustom_FileInASubfolderIsKeptRelativeToTheWorkingFolder()
        {
            // Start must succeed; the actor's body file is set to a file in a new subfolder of the
            // working folder, a file beside it is chosen, and the stored path must be relative to
            // the working folder.
            Assert.True(EditorStart.EditorStartTests.Start());
            // The "N" format gives 32 hex digits with no hyphens, so each run gets its own folder.
            string dir = Path.Combine(EditorLayer.WorkingDir, "bodytest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "new.ini"), "[Body]\n");
            string folder = Path.GetFileName(dir);
            MovieEngineCLR.KGMovieActorCLR actor = new MovieEngineCLR.KGMovieActorCLR();
            // Only the folder name plus file is stored; old.ini itself is never created.
            ActorEditorCommandHelper.SetObjectProperty(actor, EnumPropertyType.EPT_Object_Actor_BodyDefIni, 0, folder + "\\old.ini");

            using (KPlayerRedressForm form = new KPlayerRedressForm(null))
            {
                form.Show();
                form.OnChangeMovieActor(actor);
                // The next file dialog answers with the full path, which the button must turn into
                // folder\new.ini.
                TestUtil.AnswerFileDialog(Path.Combine(dir, "new.ini"));
                TestUtil.ClosingMessageBoxes(() => TestUtil.Field<Button>(form, "button_LoadBodyCustom").PerformClick());
            }

            Assert.Equal(folder + "\\new.ini", ActorEditorCommandHelper.GetObjectProperty(actor, EnumPropertyType.EPT_Object_Actor_BodyDefIni, 0));
        }
    }
}
