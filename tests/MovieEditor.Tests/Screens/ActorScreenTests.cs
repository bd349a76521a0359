extern alias editor;

using System.IO;
using System.Reflection;
using System.Windows.Forms;
using editor::MovieEditor;
using editor::MovieEditor.ActorEditor;
using Xunit;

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
            ActorEditorCommandHelper.SetObjectProperty(actor, EnumPropertyType.EPT_MovieActor_MaterialDetailData, 2, data);

            using (MaterialDetailForm form = new MaterialDetailForm())
            {
                form.InitData(actor, 2, 0, "body", "7");
                form.Show();
                Assert.EndsWith(" - cloth", form.Text);
                TestUtil.Field<NumericUpDown>(form, "numericUpDown_Main_Max").Value = 3.5m;
            }

            KMaterialDetailData kept = (KMaterialDetailData)ActorEditorCommandHelper.GetObjectProperty(actor, EnumPropertyType.EPT_MovieActor_MaterialDetailData, 2);
            Assert.Equal(3.5f, kept.fBodyMax);
            Assert.Equal(1.0f, kept.fBodyScale);
        }

        [Fact]
        public void ActorEdit_BindTabListsTheItemAndWeaponModelsAndFiltersThem()
        {
            // The user's resource catalogue: a lamp among the items, a sword among the weapons.
            string root = TestUtil.NewFolder();
            System.Func<string, int, string, string, string> pack = (type, id, name, inner) =>
                "<ResourcePack ResourceType=\"" + type + "\" ResourceID=\"" + id + "\" PackName=\"" + name + "\" bBodyRoot=\"False\">" + inner + "</ResourcePack>";
            File.WriteAllText(Path.Combine(root, "FolderTree.xml"), "<ROOT>" + pack("ERT_Folder", 0, "Root", pack("ERT_Folder", 1, "官方资源",
                pack("ERT_Folder", 2, "道具", pack("ERT_MDL", 5, "Lamp", "")) + pack("ERT_Folder", 3, "武器", pack("ERT_MDL", 6, "Sword", "")))) + "</ROOT>");
            File.WriteAllText(Path.Combine(root, "Mdl.rt"), "ID\tName\tSourcePath\tShellPath\n5\tLamp\tdata\\lamp.mdl\tRoot\n6\tSword\tdata\\sword.mdl\tRoot\n");
            global::ResourcePack.ResourceHelper.Instance.LoadFromFile(root);

            // The main window's tool panel is made before a map loads (MainForm.LoadScene); the actor edit button then opens the tool.
            EditorStart.EditorStartTests.LoadScene();
            EnvironmentScreenTests.ClosingMessageBoxes(() =>
            {
                typeof(MainForm).GetMethod("InitToolPanal", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(EditorLayer.MainFrm, null);
                EditorStart.EditorStartTests.Click("buttonItem_ActorEdit_Click");
            });
            using (KPlayerCheckTool tool = TestUtil.Field<KPlayerCheckTool>(EditorLayer.MainFrm, "m_PlayerCheckTool"))
            {
                KPlayerBindForm bind = TestUtil.Field<KPlayerBindForm>(tool, "m_PlayerBindForm");
                ListView list = TestUtil.Field<ListView>(bind, "listViewEx_Item");
                Assert.Equal(2, list.VirtualListSize);

                TestUtil.Field<TextBox>(bind, "textBoxX_Search").Text = "Sword";
                Assert.Equal(1, list.VirtualListSize);
                Assert.Equal("sword", list.Items[0].Text);
            }
        }
    }
}
