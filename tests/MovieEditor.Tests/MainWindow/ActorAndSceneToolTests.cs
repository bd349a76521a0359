extern alias editor;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using MovieEditor.Tests.EditorStart;
using Xunit;
using EnumObjectType = editor::MovieEditor.EnumObjectType;
using EnumPropertyType = editor::MovieEditor.EnumPropertyType;
using EnumActionType = editor::EnumActionType;
using MovieEngineCLR;
using KMovieCommandArg = editor::KMovieCommandArg;

namespace MovieEditor.Tests.MainWindow
{
    /// <summary>The main window's actor and scene tools, opened from its own buttons on a loaded scene.</summary>
    public class ActorAndSceneToolTests
    {
        [Fact]
        public void OutLineAndLayerViews_ListSelectLayerAndDeleteTheActor()
        {
            SceneForm scene = EditorStartTests.LoadScene();
            KElement actor = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR), null);

            EditorStartTests.Click("buttonOutLineView_Click");
            OutLineView view = TestUtil.Field<OutLineView>(EditorLayer.MainFrm, "m_outLineView");
            try
            {
                AdvTree tree = TestUtil.Field<AdvTree>(view, "advTreeItem");
                Node node = tree.FindNodeByName(actor.MovieObject.Name);
                Assert.Equal(actor.ID, (uint)node.Tag);
                Assert.Equal(actor.MovieObject.Text, node.Text);
                Assert.Equal("ActorNode", node.Parent.Name);

                // The user clicks the actor: the engine selects it and tells the views.
                tree.SelectedNode = node;
                Assert.Equal(new[] { actor.ID }, scene.SelectedElements);

                // In the layer view the user adds a layer and puts the selected actor in it.
                EditorStartTests.Click("buttonItem_Layer_Click");
                using (Form layers = TestUtil.Field<Form>(EditorLayer.MainFrm, "m_layerView"))
                {
                    ListView list = TestUtil.Field<ListView>(layers, "listView_Layer");
                    TestUtil.Field<TextBox>(layers, "textBox_LayerName").Text = "Props";
                    LayerButton(layers, "Add").PerformClick();
                    list.Items[list.Items.Count - 1].Selected = true;
                    LayerButton(layers, "Add Selected").PerformClick();
                    ListViewItem layer = list.Items[list.Items.Count - 1];
                    Assert.Equal("Props", layer.Text);
                    Assert.Equal("1", layer.SubItems[1].Text);
                    layer.Selected = true;
                    LayerButton(layers, "Remove").PerformClick();
                    Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), item => item.Text == "Props");
                }

                // ... and deletes it from the node's menu.
                TestUtil.Field<ButtonItem>(view, "buttonItem_DelElement").RaiseClick();
                Assert.Null(PlotDataManager.Instance.GetElement(actor.ID));
                Assert.Null(tree.FindNodeByName(actor.MovieObject.Name));
                Assert.Empty(scene.SelectedElements);
            }
            finally
            {
                view.Close();
            }
        }

        private static Button LayerButton(Form layers, string text)
        {
            return TestUtil.Field<FlowLayoutPanel>(layers, "panel_Buttons").Controls.Cast<Button>().Single(b => b.Text == text);
        }

        /// <summary>
        /// MainForm.buttonItemMtlIns_Click calls MaterialInsForm.ShowForm, which takes the actor from the main
        /// window's animation panel (a WPF control that Mono cannot make): the form is opened as ShowForm does,
        /// and the actor is chosen in the outline view, whose selection the form follows.
        /// </summary>
        [Fact]
        public void MaterialInsForm_ShowsTheSelectedActorsMaterialAndSendsAnEditToTheEngine()
        {
            EditorStartTests.LoadScene();
            KElement actor = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR), null);
            uint objId = actor.MovieObject.ID;
            // The model the engine loaded for the actor: one subset, its material with one float parameter.
            AtlDataHelper mtl = new AtlDataHelper(520 + 6 * 4 + 4 + 520 + 4);
            mtl.CopyFrom("data/skin.mtl"); mtl.CopyFrom(new[] { 1, 0, 0, 0, 0, 0 }, 6);
            mtl.CopyFrom(3); mtl.CopyFrom("Gloss"); mtl.CopyFrom(0.5f);
            AtlDataHelper count = new AtlDataHelper(4);
            count.CopyFrom(1);
            Engine(EnumAtlAction.AA_MOVIE_SET_COMMAND, objId, (int)EnumPropertyType.EPT_MovieActor_SubsetNum, count);
            Engine(EnumAtlAction.AA_MOVIE_SET_COMMAND, objId, (int)EnumMovieProperty.atSceneParam_SubModelMetrial_ParamList, mtl);
            Engine(EnumAtlAction.AA_MOVIE_SET_COMMAND, objId, (int)EnumMovieProperty.atSceneParam_SubModelMetrial, mtl);

            MaterialInsForm form = new MaterialInsForm();
            form.Show(EditorLayer.MainFrm);
            EditorStartTests.Click("buttonOutLineView_Click");
            OutLineView outline = TestUtil.Field<OutLineView>(EditorLayer.MainFrm, "m_outLineView");
            try
            {
                AdvTree outlineTree = TestUtil.Field<AdvTree>(outline, "advTreeItem");
                outlineTree.SelectedNode = outlineTree.FindNodeByName(actor.MovieObject.Name);

                AdvTree subsets = TestUtil.Field<AdvTree>(form, "advTree1");
                Assert.Equal("Subset0 : data/skin.mtl", subsets.Nodes[0].Text);
                subsets.SelectedNode = subsets.Nodes[0];
                object material = TestUtil.Field<AdvPropertyGrid>(form, "propertyGrid1").SelectedObject;
                TypeDescriptor.GetProperties(material)["Gloss"].SetValue(material, 0.8f);

                AtlDataHelper sent = new AtlDataHelper(8);
                Engine(EnumAtlAction.AA_MOVIE_COMMAND, objId, (int)EnumMovieProperty.atSceneParam_SubModelMetrial_Value, sent);
                Assert.Equal(3, Marshal.ReadInt32(sent.Ptr));
                Assert.Equal(0.8f, BitConverter.ToSingle(BitConverter.GetBytes(Marshal.ReadInt32(sent.Ptr, 4)), 0));
            }
            finally
            {
                outline.Close();
                form.Close();
                PlotDataManager.Instance.RemoveElement(actor.ID, null);
            }
        }

        /// <summary>
        /// The main window's tool panel (property grid, RC panel, ...), made as MainForm.LoadScene makes it on a
        /// load: before the scene form. LoadScene first makes the animation panel, a WPF control Mono cannot make.
        /// </summary>
        /// <summary>The tool panel's track tab, opened.</summary>
        private static CreateTrack TrackTool()
        {
            ToolPanel tools = Tools();
            TestUtil.Field<DevComponents.DotNetBar.TabControl>(tools, "tabControl1").SelectedTab = TestUtil.Field<TabItem>(tools, "tabItem_Track");
            return ToolPanel.GetCreateTrack;
        }

        private static ToolPanel Tools()
        {
            SceneForm scene = EditorStartTests.LoadScene();
            MainForm main = EditorLayer.MainFrm;
            if (TestUtil.Field<ToolPanel>(main, "m_ToolPanel") == null)
            {
                main.sceneform = null;
                typeof(MainForm).GetMethod("InitToolPanal", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
                main.sceneform = scene;
            }
            return TestUtil.Field<ToolPanel>(main, "m_ToolPanel");
        }

        /// <summary>An action chosen on the timeline (which tells the views) shows in the property panel.</summary>
        [Fact]
        public void PropertyPanel_ListsTheChosenActionsTemplateAndSendsAnEditToTheAction()
        {
            CustomPropertyGrid panel = TestUtil.Field<CustomPropertyGrid>(Tools(), "m_PropertyGrid");
            KElement actor = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR), null);
            List<KValue> frames = new List<KValue> { new KValue(EnumPropertyType.EPT_ActionStartFrame, 0), new KValue(EnumPropertyType.EPT_ActionLength, 30f) };
            KAction action = PlotDataManager.Instance.AddAction(actor.ID, EnumActionType.EAT_Visible, frames, Guid.Empty, null);
            try
            {
                PlotDataManager.Instance.UpdateAllView(null, ViewEventId.ActionSelected, action, null);

                object shown = TestUtil.Field<AdvPropertyGrid>(panel, "propertyGrid1").SelectedObject;
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(shown);
                Assert.Equal(new[] { "TEXT", "ActionStartFrame", "ActionLength", "ActionIsDuration", "ActionShowRepesent", "ActionPlaySpeed", "Action_Visible" },
                    properties.Cast<PropertyDescriptor>().Select(p => p.DisplayName));
                bool visible = (bool)action[EnumPropertyType.EPT_Action_Visible];
                properties["Action_Visible"].SetValue(shown, !visible);
                Assert.Equal(!visible, action[EnumPropertyType.EPT_Action_Visible]);
                Assert.Equal(!visible, CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_Visible));
            }
            finally
            {
                PlotDataManager.Instance.RemoveElement(actor.ID, null);
            }
        }

        /// <summary>The RC panel lists the effects in the client's data\rcdata; choosing one switches the scene's RC to it.</summary>
        [Fact]
        public void RcPanel_ListsTheClientsEffectsAndSwitchesTheSceneToTheChosenOne()
        {
            GARLATIXAttributePanel panel = TestUtil.Field<GARLATIXAttributePanel>(Tools(), "m_RCAttribute");
            ComboBox effects = TestUtil.Field<ComboBox>(panel, "comboBoxRCEffect");

            Assert.Equal(new[] { "Default" }, effects.Items.Cast<string>());
            effects.SelectedIndex = 0;
            Assert.Equal("Default", EngineLayer.MainScene.GetMainRC().GetCurrentEffect());
        }

        /// <summary>
        /// The tool panel's track tab makes a data track from a chosen key track action: the new track reads its key
        /// points back from the engine (none yet, as the points are placed by the engine afterwards).
        /// </summary>
        [Fact]
        public void TrackTool_TrackFromAKeyTrackActionReadsItsKeyPointsFromTheEngine()
        {
            CreateTrack tool = TrackTool();
            KElement actor = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR), null);
            List<KValue> frames = new List<KValue> { new KValue(EnumPropertyType.EPT_ActionStartFrame, 0), new KValue(EnumPropertyType.EPT_ActionLength, 30f) };
            PlotDataManager.Instance.AddAction(actor.ID, EnumActionType.EAT_KeyTrack, frames, Guid.Empty, null);
            HashSet<uint> before = new HashSet<uint>(PlotDataManager.Instance.PlotData.Elements.Select(el => el.ID));
            try
            {
                TestUtil.WhenShown<KActionSelectPanel>(dlg =>
                {
                    TestUtil.Field<ListBox>(dlg, "listBox_Actions").SelectedIndex = 0;
                    TestUtil.Field<Button>(dlg, "button_OK").PerformClick();
                });
                TestUtil.ClosingMessageBoxes(() => TestUtil.Raise(TestUtil.Field<Button>(tool, "buttonX_GenTrackFromAction"), "OnClick", EventArgs.Empty));

                KElement track = PlotDataManager.Instance.PlotData.Elements.Single(el => !before.Contains(el.ID));
                Assert.Equal(EnumObjectType.MOT_DATATRACK, track.MovieObject.Type);
                Assert.Equal("", track.MovieObject[EnumPropertyType.EPT_Data_Track_KeyPoint].ToString());
            }
            finally
            {
                foreach (KElement el in PlotDataManager.Instance.PlotData.Elements.Where(el => !before.Contains(el.ID)).ToList())
                    PlotDataManager.Instance.RemoveElement(el.ID, null);
                PlotDataManager.Instance.RemoveElement(actor.ID, null);
            }
        }

        /// <summary>
        /// Choosing a track in the track tab's list shows its start angle on the whole-degree slider; the track keeps its
        /// own angle (0.5 radians, about 28.65 degrees), in the engine and in the plot data.
        /// </summary>
        [Fact]
        public void TrackTool_ChoosingATrackKeepsItsFractionalStartAngle()
        {
            CreateTrack tool = TrackTool();
            KElement track = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_DATATRACK), null);
            try
            {
                PlotDataManager.Instance.ChangeObjectValue(null, track.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian, 0.5f, true);
                AdvTree tracks = TestUtil.Field<AdvTree>(tool, "advTree1");
                // The list has its window, as on screen (the main window is not shown here), so a choice raises AfterNodeSelect.
                Assert.NotEqual(IntPtr.Zero, tracks.Handle);
                tracks.SelectedNode = null;
                tracks.SelectedNode = tracks.FindNodeByName(track.MovieObject.Name);

                Assert.Equal(28, TestUtil.Field<DevComponents.DotNetBar.Controls.Slider>(tool, "slider_angleStart").Value);
                Assert.Equal(0.5f, CommandHelper.GetObjectProperty(track.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian));
                Assert.Equal(0.5f, track.MovieObject[EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian]);
            }
            finally
            {
                PlotDataManager.Instance.RemoveElement(track.ID, null);
            }
        }

        /// <summary>Subset 0's property of a scene node, written to or read from the engine.</summary>
        private static void Engine(EnumAtlAction action, uint objId, int propertyType, AtlDataHelper buffer)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)action;
            arg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            arg.nInstanceID = objId;
            arg.nPropertyType = propertyType;
            arg.pbyBuffer = buffer.Ptr;
            arg.nBufferLength = buffer.Length;
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, EngineLayer.atlEditor.OnDataAction);
        }
    }
}
