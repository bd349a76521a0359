/*
 * Exercises the editor's plot data layer, undo history, plot XML reader, configuration files,
 * material property grid and scene list through their public entry points. The alias "editor"
 * reaches these types as editor::, including EnumActionType, which sits outside any namespace
 * there. Plot and history tests call Start and then ClearPloatData on the shared PlotDataManager
 * singleton, so each begins from an empty plot whatever ran before. Tests that change static paths
 * on EditorLayer or EditorConfig put the old values back in finally blocks. Files are written only
 * into folders made by TestUtil.NewFolder.
 */
extern alias editor;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using editor::MovieEditor.History;
using editor::MovieEditor.XmlFile;
using Xunit;
using EnumObjectType = editor::MovieEditor.EnumObjectType;
using EnumActionType = editor::EnumActionType;

namespace MovieEditor.Tests.Editor
{
    public class EditorJobsTests
    {
        // The editor's start, once for the test process: the engine, then the data layer (which registers the history).
        private static void Start()
        {
            // A false result from the editor's start fails the calling test here, before any plot
            // call is made.
            Assert.True(EditorStart.EditorStartTests.Start());
        }

        /// <summary>
        /// Only TranX varies between calls; the other components are fixed. Trs(1f) and Trs(2f)
        /// therefore differ in one field, and the tests compare them through ToString.
        /// </summary>
        private static KTRSValue Trs(float x)
        {
            KTRSValue trs = new KTRSValue();
            trs.TranX = x; trs.TranY = 2f; trs.ScaleX = 1f; trs.ScaleY = 1f; trs.ScaleZ = 1f; trs.RotationY = 0.5f;
            return trs;
        }

        /// <summary>
        /// Adds an actor to the singleton's plot. Tests pass its ID to action calls and its
        /// MovieObject.ID to property changes.
        /// </summary>
        private static KElement NewActor()
        {
            return PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_ACTOR), null);
        }

        [Fact]
        public void Plot_SavedToAFile_LoadsBackWithItsTracksActionsAndValues()
        {
            Start();
            PlotDataManager manager = PlotDataManager.Instance;
            manager.ClearPloatData();
            KElement actor = NewActor();
            manager.ChangeObjectValue(null, actor.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, Trs(7f), false);
            List<KValue> frames = new List<KValue> { new KValue(EnumPropertyType.EPT_ActionStartFrame, 12), new KValue(EnumPropertyType.EPT_ActionLength, 30f) };
            // Start frame 12 with length 30 makes an action that the load check later expects to
            // end at frame 42.
            KAction action = manager.AddAction(actor.ID, EnumActionType.EAT_Visible, frames, Guid.Empty, null);
            string file = Path.Combine(TestUtil.NewFolder(), "plot.kms");

            Assert.True(manager.SaveKmsToXml(file));
            // Clearing before the load means Single() below can only find the element that came
            // back from the file.
            manager.ClearPloatData();
            Assert.True(manager.LoadKms(file));

            KElement loaded = manager.PlotData.Elements.Single();
            Assert.Equal(actor.ID, loaded.ID);
            Assert.Equal(Trs(7f).ToString(), loaded.MovieObject[EnumPropertyType.EPT_Object_Trans].ToString());
            KAction loadedAction = loaded.Actions.Single();
            Assert.Equal(EnumActionType.EAT_Visible, loadedAction.Type);
            // The guid made when the action was added must survive the file, not be replaced by a
            // new one.
            Assert.Equal(action.Guid, loadedAction.Guid);
            Assert.Equal(12, loadedAction.StartFrame);
            // 12 + 30 = 42: the end frame is rebuilt from the saved start and length.
            Assert.Equal(42, loadedAction.EndFrame);
        }

        [Fact]
        public void Plot_SavedToAFile_LoadsBackItsFrameLengthAfterALongerPlot()
        {
            Start();
            PlotDataManager manager = PlotDataManager.Instance;
            manager.ClearPloatData();
            KElement actor = NewActor();
            // The plot's length grows with a long action, which is then deleted; a short one stays.
            List<KValue> frames = new List<KValue> { new KValue(EnumPropertyType.EPT_ActionStartFrame, 12), new KValue(EnumPropertyType.EPT_ActionLength, 200f) };
            manager.RemoveAction(manager.AddAction(actor.ID, EnumActionType.EAT_Visible, frames, Guid.Empty, null).ID, null);
            frames = new List<KValue> { new KValue(EnumPropertyType.EPT_ActionStartFrame, 12), new KValue(EnumPropertyType.EPT_ActionLength, 30f) };
            manager.AddAction(actor.ID, EnumActionType.EAT_Visible, frames, Guid.Empty, null);
            // MaxFrame is read after the long action was deleted, whatever value the manager keeps
            // then. The test only asks that loading restores this same number.
            int savedMaxFrame = manager.MaxFrame;
            string file = Path.Combine(TestUtil.NewFolder(), "plot.kms");
            Assert.True(manager.SaveKmsToXml(file));

            // A longer plot is made, then the saved one is opened again.
            manager.ClearPloatData();
            // This action starts at the saved length and runs 100 frames, so the plot in memory
            // ends past the saved one. If the load kept that larger length, the final assert
            // fails.
            List<KValue> longer = new List<KValue> { new KValue(EnumPropertyType.EPT_ActionStartFrame, savedMaxFrame), new KValue(EnumPropertyType.EPT_ActionLength, 100f) };
            manager.AddAction(NewActor().ID, EnumActionType.EAT_Visible, longer, Guid.Empty, null);
            manager.ClearPloatData();
            Assert.True(manager.LoadKms(file));

            Assert.Equal(savedMaxFrame, manager.MaxFrame);
        }

        [Fact]
        public void FarMountainKey_TakesTheLayersBlendTextureRatio()
        {
            // Only the scene is loaded here: the test goes straight to the engine's environment
            // layer.
            EditorStart.EditorStartTests.LoadScene();
            // The count before adding is taken as the index the new far mountain gets.
            uint layer = EngineLayer.environment.GetFarMountainCount();
            // A blend texture ratio of 0.25 is the value the key must read back. The other fields
            // are filled so the description is complete.
            EngineLayer.environment.AddFarMountain(new MovieEngineCLR.EnvFarMountainDescCLR { strTexturePath = @"\data\a.tga", strBlendTexturePath = "", fBotmBlendHeight = 7f, fBlendTextureRatio = 0.25f, fArrUp = new float[3] });
            try
            {
                KActionEnvFarMountain action = new KActionEnvFarMountain();
                // The action points at the new layer only through this index.
                action.AddKValue(EnumPropertyType.EPT_Action_EnvFarMountain_Index, (int)layer);
                double value = 0;

                // GetValue reports success through its return value and writes the number into
                // value by ref.
                Assert.True(KFrameKeyHelper.GetValue(new KFrameKeyHelper.Param { GroupType = EnumPropertyType.EPT_Action_EnvFarMountain_BlendTextureRatio, SelectedAction = action }, ref value));
                Assert.Equal(0.25, value);
            }
            finally
            {
                // Deleting in finally restores the layer count for later tests, even when an
                // assert fails.
                EngineLayer.environment.DeleteFarMountain(layer);
            }
        }

        [Fact]
        public void History_RemovingAnElementThatIsGone_LeavesTheNextEditItsOwnUndoStep()
        {
            Start();
            PlotDataManager manager = PlotDataManager.Instance;
            manager.ClearPloatData();
            KHistoryManager.Instance.Enable = true; // as it stands once a map is loaded
            KElement actor = NewActor();
            // The first change, passed true, is the step Undo should return to.
            manager.ChangeObjectValue(null, actor.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, Trs(1f), true);

            // The plot holds a single actor, so ID + 100 names no element: this removal finds
            // nothing.
            manager.RemoveElement(actor.ID + 100, null);
            manager.ChangeObjectValue(null, actor.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, Trs(2f), true);
            // Undoing one step must land on Trs(1f). That holds only if the Trs(2f) change formed
            // its own step after the failed removal.
            KHistoryManager.Instance.Undo(1);

            Assert.Equal(Trs(1f).ToString(), actor.MovieObject[EnumPropertyType.EPT_Object_Trans].ToString());
        }

        [Fact]
        public void XmlConverter_ReadsAnOldPlotFileWithoutVersionGuidsOrTags()
        {
            // The older layout: no VERSION, FrameRate or MapPath, no TagName, no action guids.
            string old =
                "<PlotData MapId=\"3\" MaxFrame=\"90\" CurElementsId=\"5\">" +
                "<KPlotProperty />" +
                "<Elements Id=\"4\">" +
                "<KObject ObjectType=\"MOT_ACTOR\" Name=\"hero\" ResourceName=\"hero.mdl\"><KProperty /></KObject>" +
                "<KAction ActionType=\"EAT_Visible\" Name=\"show\"><KProperty /></KAction>" +
                "</Elements></PlotData>";

            // The converter takes the parsed root element, not a file path.
            PlotSaveData data = XmlConverter.XmlToPlotDataEx(System.Xml.Linq.XElement.Parse(old));

            Assert.Equal(3, data.nMapId);
            ElementData element = data.listElementData.Single();
            Assert.Equal(4u, element.uID);
            // An element with no parent recorded comes back with uint.MaxValue as its parent id.
            Assert.Equal(uint.MaxValue, element.uParentID);
            Assert.Equal("hero.mdl", element.objParam.listValue.Single(v => v.Type == EnumPropertyType.EPT_RESOURCE_NAME).Value);
            ActionParam action = element.listActionParam.Single();
            Assert.Equal(EnumActionType.EAT_Visible, action.actionType);
            // An action with no guid in the file reads as Guid.Empty.
            Assert.Equal(Guid.Empty, action.guid);
        }

        [Fact]
        public void XmlConverter_LeavesOutAnElementItCannotReadAndKeepsTheRest()
        {
            // The second element's object has lost its ResourceName.
            string plot =
                "<PlotData MapId=\"3\" MaxFrame=\"90\" CurElementsId=\"6\">" +
                "<KPlotProperty />" +
                "<Elements Id=\"4\"><KObject ObjectType=\"MOT_ACTOR\" Name=\"hero\" ResourceName=\"hero.mdl\"><KProperty /></KObject></Elements>" +
                "<Elements Id=\"5\"><KObject ObjectType=\"MOT_ACTOR\" Name=\"guard\"><KProperty /></KObject></Elements>" +
                "</PlotData>";

            PlotSaveData data = null;
            // The call runs inside TestUtil.ClosingMessageBoxes, so a message box shown while
            // reading the broken element does not hold up the test.
            TestUtil.ClosingMessageBoxes(() => data = XmlConverter.XmlToPlotDataEx(System.Xml.Linq.XElement.Parse(plot)));

            // Element 5 is dropped and element 4, read before it, is kept.
            Assert.Equal(4u, data.listElementData.Single().uID);
        }

        [Fact]
        public void EditorConfig_ReadsTheConfigFileBesideTheProgram()
        {
            // m_StartupPath is static and shared by every test, so it is saved here and restored
            // in finally.
            string saved = EditorLayer.m_StartupPath;
            try
            {
                EditorLayer.m_StartupPath = TestUtil.NewFolder();
                // AniPlayMode is written as the enum member's name through string concatenation.
                // ActorCreateOption is written as a name too and is expected back as the enum's
                // int value.
                File.WriteAllText(Path.Combine(EditorLayer.m_StartupPath, "MovieEditorConfig.xml"),
                    "<Config><TweenTime value=\"12\" /><MaxSaveFileCount value=\"3\" />" +
                    "<AniPlayMode value=\"" + ANIMATIONPLAYMODE.ADDCURRENT_CIRCLE + "\" /><ActorCreateOption value=\"APEX\" /></Config>");

                EditorConfig.Instance.LoadConfig();

                Assert.Equal(12, EditorConfig.Instance.TweenTime);
                Assert.Equal(3, EditorConfig.Instance.MaxSaveFileCount);
                Assert.Equal((int)ACTOR_CREATE_OPTION.APEX, EditorConfig.Instance.ActorCreateOption);
            }
            finally
            {
                EditorLayer.m_StartupPath = saved;
            }
        }

        [Fact]
        public void EditorConfig_RealKeyCodeTableHoldsTheCodesOfTheHotKeyFile()
        {
            string saved = EditorLayer.m_StartupPath;
            try
            {
                EditorLayer.m_StartupPath = TestUtil.NewFolder();
                Directory.CreateDirectory(Path.Combine(EditorLayer.m_StartupPath, "ResourcePack", "hotkey"));
                // Ctrl+S (0x20053) and F5 (0x74).
                File.WriteAllText(Path.Combine(EditorLayer.m_StartupPath, "ResourcePack", "hotkey", "default.txt"), "name\tkey1\tkey2\nsave\t131155\t116\n");

                EditorConfig.Instance.LoadUIRealKeyCodes();

                // The table is keyed by uint, so lookups use the u suffix. A boxed int key would
                // not match a boxed uint through IDictionary.
                System.Collections.IDictionary codes = EditorConfig.Instance.mapUIRealKeyCodes;
                Assert.Equal("Ctrl + S", codes[0x20053u]);
                Assert.Equal("F5", codes[0x74u]);
            }
            finally
            {
                EditorLayer.m_StartupPath = saved;
            }
        }

        [Fact]
        public void EditorConfig_ASavedClientObjectOnlyOptionLoadsBack()
        {
            string saved = EditorLayer.m_StartupPath;
            // ActorCreateOption lives on the singleton, so the test restores it along with the
            // path.
            int savedOption = EditorConfig.Instance.ActorCreateOption;
            try
            {
                EditorLayer.m_StartupPath = TestUtil.NewFolder();
                EditorConfig.Instance.ActorCreateOption = (int)ACTOR_CREATE_OPTION.CLIENT_OBJECT;
                // SaveConfig writes into the fresh startup folder, and LoadConfig reads that same
                // file back.
                EditorConfig.Instance.SaveConfig();

                TestUtil.ClosingMessageBoxes(() => EditorConfig.Instance.LoadConfig());

                Assert.Equal((int)ACTOR_CREATE_OPTION.CLIENT_OBJECT, EditorConfig.Instance.ActorCreateOption);
            }
            finally
            {
                EditorLayer.m_StartupPath = saved;
                EditorConfig.Instance.ActorCreateOption = savedOption;
            }
        }

        [Fact]
        public void MaterialGrid_EditingOneComponentOfAVector_ReportsTheVectorBeforeTheEdit()
        {
            KMaterial material = new KMaterial();
            KVector3 vector = new KVector3();
            vector.X = 1f; vector.Y = 2f; vector.Z = 3f;
            material.AddParam("tint", new MTL_PARAM(0, 0, vector));
            MaterailClass grid = new MaterailClass();
            MtlValueChangeEventArgs change = null;
            // The handler keeps the latest change the grid reports, so the asserts see the edit
            // made below.
            grid.MyValueChangeEvent += (sender, e) => change = e;
            grid.Attch(material);

            // The user types 5 into the Y row of the property grid.
            System.ComponentModel.TypeDescriptor.GetProperties(grid)["Y"].SetValue(grid, 5f);

            // OldValue still holds Y = 2 while NewValue holds 5, so the old vector is not the same
            // instance the edit changed.
            Assert.Equal(2f, ((KVector3)change.OldValue).Y);
            Assert.Equal(5f, ((KVector3)change.NewValue).Y);
        }

        [Fact]
        public void SceneList_APlotOnEitherOfTwoMapsWithALongCommonStart_FindsItsOwnMap()
        {
            Start();
            // Paths below are built by concatenation, so the folder needs a trailing slash.
            string sources = TestUtil.NewFolder() + "/";
            Directory.CreateDirectory(sources + "Map/forest");
            File.WriteAllText(sources + "Map/forest/forest_scene_day.map", "map");
            // The two map names share the long start "forest_scene_" and differ only after it.
            File.WriteAllText(sources + "Map/forest/forest_scene_night.map", "map");
            // m_SourcesDir is private and static, so it is reached by reflection and restored in
            // finally.
            System.Reflection.FieldInfo sourcesDir = typeof(EditorLayer).GetField("m_SourcesDir", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            object saved = sourcesDir.GetValue(null);
            try
            {
                sourcesDir.SetValue(null, sources);
                using (SceneList list = new SceneList())
                {
                    // The private map list is read to get each map's id and path as the scene list
                    // built them.
                    List<SceneList.MapData> maps = TestUtil.Field<List<SceneList.MapData>>(list, "m_DIYMapList");
                    Assert.Equal(2, maps.Count);
                    foreach (SceneList.MapData map in maps)
                    {
                        // A plot saved on the map holds its id and path; opening the plot selects the map by them.
                        list.SetSelectedMap(map.nId, map.strMapPath);
                        // For each of the two maps, selecting by its own id and path must give
                        // back its own path, not its neighbour's.
                        Assert.Equal(map.strMapPath, list.FilePath);
                    }
                }
            }
            finally
            {
                sourcesDir.SetValue(null, saved);
            }
        }
    }
}
