extern alias editor;

using editor::MovieEditor;
using editor::MovieEditor.DataLayer;
using editor::MovieEditor.ObjectPack;
using DevComponents.AdvTree;
using Xunit;

namespace MovieEditor.Tests.Screens
{
    public class ObjectPackScreenTests
    {
        // Passes alone; in the test process after the other editor tests, AddNewElement blocks, which
        // stalls the whole run, so it is skipped there.
        [Fact(Skip = "PlotDataManager.AddNewElement blocks in this test process after the other editor tests; run alone, it passes")]
        public void ElementHierarchy_HideBoxHidesTheObject()
        {
            EngineLayer.atlEditor = new MovieEngineCLR.KGMovieEditorCLR();
            if (PlotDataManager.Instance.PlotData == null)
                PlotDataManager.Instance.Init();
            KElement element = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_GROUP), null);

            using (ElementHierarchyPanel panel = new ElementHierarchyPanel())
            {
                panel.Show();
                foreach (Node node in TestUtil.Field<AdvTree>(panel, "advTree_Element").FindNodeByName("Plot").Nodes)
                    if (((ElementHierarchyPanel.KTag)node.Tag).Element == element)
                        node.Cells[1].Checked = true;
                PlotDataManager.Instance.RemoveView(panel);
            }

            Assert.Equal(false, PlotDataManager.Instance.GetObjectValue(element.MovieObject, EnumPropertyType.EPT_Object_Visable));
        }
    }
}
