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
        [Fact]
        public void ElementHierarchy_HideBoxHidesTheObject()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            KElement element = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_GROUP), null);

            using (ElementHierarchyPanel panel = new ElementHierarchyPanel())
            {
                panel.Show();
                // Only the new group's node under the Plot root gets its cell 1 box checked.
                foreach (Node node in TestUtil.Field<AdvTree>(panel, "advTree_Element").FindNodeByName("Plot").Nodes)
                    if (((ElementHierarchyPanel.KTag)node.Tag).Element == element)
                        node.Cells[1].Checked = true;
                PlotDataManager.Instance.RemoveView(panel);
            }

            // GetObjectValue returns object, so the boxed false is compared with Assert.Equal.
            Assert.Equal(false, PlotDataManager.Instance.GetObjectValue(element.MovieObject, EnumPropertyType.EPT_Object_Visable));
        }

        [Fact]
        public void ElementHierarchy_RootBoxesUncheckedWhileAnObjectIsShownAndSelectable()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_GROUP), null);

            using (ElementHierarchyPanel panel = new ElementHierarchyPanel())
            {
                panel.Show();
                // A group is added first, so the Plot root has a shown, selectable child.
                Node root = TestUtil.Field<AdvTree>(panel, "advTree_Element").FindNodeByName("Plot");
                PlotDataManager.Instance.RemoveView(panel);

                // Neither of the root's boxes may be checked while that child is shown and
                // selectable.
                Assert.False(root.Cells[1].Checked);
                Assert.False(root.Cells[2].Checked);
            }
        }
    }
}
