/*
 * Checks the object pack panels against the plot data: the hierarchy panel's hide box and root
 * boxes, and the "move to" dialog's list of parents. Each test starts the editor, adds elements
 * through PlotDataManager and builds the panel directly. The hierarchy tests detach the panel from
 * the manager's views with RemoveView before it is disposed.
 */
extern alias editor;

using System.Collections.Generic;
using System.Linq;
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
                // The new group's node is found among the Plot root's children by the KTag in each
                // node's Tag; checking column 1, the hide box, must set the object's
                // EPT_Object_Visable to false.
                foreach (Node node in TestUtil.Field<AdvTree>(panel, "advTree_Element").FindNodeByName("Plot").Nodes)
                    if (((ElementHierarchyPanel.KTag)node.Tag).Element == element)
                        node.Cells[1].Checked = true;
                PlotDataManager.Instance.RemoveView(panel);
            }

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
                // The root's boxes are read after RemoveView, so they hold the state the panel
                // built on Show.
                Node root = TestUtil.Field<AdvTree>(panel, "advTree_Element").FindNodeByName("Plot");
                PlotDataManager.Instance.RemoveView(panel);

                // The scene holds at least the new group, which is shown and selectable, so
                // neither root box may be checked.
                Assert.False(root.Cells[1].Checked);
                Assert.False(root.Cells[2].Checked);
            }
        }

        /// <summary>
        /// "Move to" never offers an object being moved as its own new parent, also where it sits inside a group;
        /// the group's other members stay on offer.
        /// </summary>
        [Fact]
        public void MoveTo_LeavesOutTheMovedObjectInsideItsGroup()
        {
            Assert.True(EditorStart.EditorStartTests.Start());
            KElement group = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_GROUP), null);
            KElement stays = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_POINTLIGHT), null);
            KElement moved = PlotDataManager.Instance.AddNewElement(new ObjectParam(EnumObjectType.MOT_POINTLIGHT), null);
            // Both lights in the group, as packing leaves them (packing itself needs WPF).
            group.AddChild(stays);
            group.AddChild(moved);
            try
            {
                using (ElementHierarchySelectPanel dialog = new ElementHierarchySelectPanel())
                {
                    // Init takes the IDs being moved; each top node's Tag is an element ID as
                    // uint, which finds the group.
                    dialog.Init(new List<uint> { moved.ID });
                    Node groupNode = dialog.Controls.OfType<AdvTree>().Single().Nodes.Cast<Node>().Single(node => (uint)node.Tag == group.ID);

                    // Only stays is listed under the group; moved is left out even though it is a
                    // member.
                    Assert.Equal(new object[] { stays.ID }, groupNode.Nodes.Cast<Node>().Select(node => node.Tag));
                }
            }
            finally
            {
                // Cleanup undoes both memberships, then removes all three elements from the shared
                // plot data.
                group.RemoveChild(stays);
                group.RemoveChild(moved);
                foreach (KElement el in new[] { moved, stays, group })
                    PlotDataManager.Instance.RemoveElement(el.ID, null);
            }
        }
    }
}
