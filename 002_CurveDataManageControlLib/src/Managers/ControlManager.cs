using System.Windows.Controls;
using CurveDataEditControlLib;
using CurveDataEditControlLib.Elements;
using CurveDataManageControlLib.Controls;
using CurveDataManageControlLib.Utils;
using GenericSetting = CurveDataEditControlLib.Utils.GenericSetting;

using System.Collections.Generic;
using System;

namespace CurveDataManageControlLib.Managers
{
    /// <summary>
    /// manages controls of CurveDataManageControl.
    /// </summary>
    class ControlManager
    {
        #region fields
        /// <summary>
        /// Maps line ID to its tree item. It is filled by CreateTreeViewItem and emptied only by
        /// RemoveTreeViewItem; a repeated ID overwrites the earlier entry.
        /// </summary>
        private Dictionary<int, TreeViewItem> treeViewItemData = new Dictionary<int, TreeViewItem>();
        private TreeViewItem selectedTreeViewItem = null;
        private DocumentManager documentManager;
        #endregion

        #region constructors
        public ControlManager(DocumentManager documentManager)
        {
            this.documentManager = documentManager;
        }
        #endregion

        #region properties

        /// <summary>
        /// gets the current DocumentManager.
        /// </summary>
        public DocumentManager CurrentDocumentManager
        {
            get
            {
                return documentManager;
            }
        }

        /// <summary>
        /// gets the selected TreeViewItem.
        /// </summary>
        public TreeViewItem SelectedTreeViewItem
        {
            get
            {
                return selectedTreeViewItem;
            }
        }

        /// <summary>
        /// gets or sets the lineTree of CurveDataManageControl.
        /// </summary>
        public TreeView LineTree
        {
            get;
            set;
        }

        /// <summary>
        /// gets or sets the CurveDataEditControl of CurveDataManageControl.
        /// </summary>
        public CurveDataEditControl CurveDataEditControl
        {
            get;
            set;
        }

        /// <summary>
        /// gets or sets the lineControlerXBox of CurveDataManageControl.
        /// </summary>
        public TextBox LineControlerXBox
        {
            get;
            set;
        }

        /// <summary>
        /// gets or sets the lineControlerYBox of CurveDataManageControl.
        /// </summary>
        public TextBox LineControlerYBox
        {
            get;
            set;
        }
        #endregion

        #region methods

        /// <summary>
        /// updates the current yValuesBox visible of TreeView Control.
        /// </summary>
        /// <param name="treeViewItem"></param>
        /// <param name="visible"></param>
        public void UpdateCurrentYBoxVisible(TreeViewItem treeViewItem, bool visible)
        {
            // The Header must be a LineControl; any other header makes lineControl null and
            // throws.
            LineControl lineControl = treeViewItem.Header as LineControl;
            // Only editable lines show a Y box. The recursion below still visits the children of
            // lines that are not editable.
            if (lineControl.Editable)
            {
                lineControl.YValueBoxVisible = visible;
            }
            foreach (TreeViewItem item in treeViewItem.Items)
            {
                UpdateCurrentYBoxVisible(item, visible);
            }
        }

        /// <summary>
        /// sets the TreeViewItem Checked with specific lineID.
        /// </summary>
        /// <param name="lineIDGroup"></param>
        /// <param name="isChecked"></param>
        internal void SetTreeViewItemChecked(List<int> lineIDGroup, bool isChecked)
        {
            List<TreeViewItem> treeViewItemGroup = new List<TreeViewItem>();
            foreach (int lineID in lineIDGroup)
            {
                // Unknown IDs are skipped silently.
                TreeViewItem treeViewItem = this.GetTreeViewItem(lineID);
                if (treeViewItem != null)
                {
                    treeViewItemGroup.Add(treeViewItem);
                }
            }
            UpdateTreeViewItemChecked(treeViewItemGroup, isChecked);
        }

        /// <summary>
        /// creates the LineControl with specific line.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private LineControl CreateLineControl(Line line)
        {
            var lineControl = new LineControl(this);
            lineControl.LineName = line.Name;
            lineControl.Checked = true;
            lineControl.ColorLabelVisible = false;
            // The new row shows the line's Y value at the cursor frame.
            lineControl.CurrentYValue = line.GetLogicalY(documentManager.TimeShaftCursorFrame);
            lineControl.YValueBoxVisible = line.Editable;
            lineControl.Editable = line.Editable;
            if (line.Editable)
            {
                // Lines that are not editable keep the default brush.
                lineControl.LineBrush = GenericSetting.GetLineBrush(line.Index);
            }
            return lineControl;
        }

        /// <summary>
        /// creates the TreeViewItem with specific line.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private TreeViewItem CreateTreeViewItem(Line line)
        {
            TreeViewItem treeViewItem = new TreeViewItem();
            treeViewItem.Header = CreateLineControl(line);
            treeViewItem.Tag = line;
            // Registered before the item is attached, so when the parent is missing below, the map
            // still holds an item that was never added to the tree.
            treeViewItemData[line.ID] = treeViewItem;
            return treeViewItem;
        }

        /// <summary>
        /// adds a new TreeViewItem with specific line.
        /// </summary>
        /// <param name="line"></param>
        public void AddTreeViewItem(Line line)
        {
            TreeViewItem newTreeViewItem = CreateTreeViewItem(line);
            // A parent must be added before its children; otherwise the child is never placed in
            // the tree.
            if (line.Parent == null)
            {
                LineTree.Items.Add(newTreeViewItem);
            }
            else
            {
                TreeViewItem parentTreeViewItem = GetTreeViewItem(line.Parent.ID);
                if (parentTreeViewItem == null)
                {
                    return;
                }
                parentTreeViewItem.Items.Add(newTreeViewItem);
            }
        }

        /// <summary>
        /// removes the specific Line.
        /// </summary>
        /// <param name="line"></param>
        public void RemoveTreeViewItem(Line line)
        {
            TreeViewItem currentTreeViewItem = GetTreeViewItem(line.ID);
            // An item that was never attached has a null Parent and is left both in the map and
            // out of the tree.
            if (currentTreeViewItem == null || currentTreeViewItem.Parent == null)
            {
                return;
            }
            if (currentTreeViewItem.Parent is TreeViewItem)
            {
                (currentTreeViewItem.Parent as TreeViewItem).Items.Remove(currentTreeViewItem);
            }
            else
            {
                // Parent is not a TreeViewItem here, so the item sits at the root of LineTree.
                LineTree.Items.Remove(currentTreeViewItem);
            }
            treeViewItemData.Remove(line.ID);
        }

        /// <summary>
        /// selects the current TreeViewItem according to specific Line.
        /// </summary>
        /// <param name="line"></param>
        public void SelectTreeViewItem(Line line)
        {
            // The previous row's Y boxes are hidden even when the line is not found below.
            if (selectedTreeViewItem != null)
            {
                this.UpdateCurrentYBoxVisible(selectedTreeViewItem, false);
            }
            TreeViewItem currentTreeViewItem = GetTreeViewItem(line.ID);
            if (currentTreeViewItem == null)
            {
                return;
            }
            MakeTreeViewItemVisible(currentTreeViewItem);
            SelectTreeViewItem(currentTreeViewItem);
        }

        /// <summary>
        /// makes the specific TreeViewItem visible.
        /// </summary>
        /// <param name="treeViewItem"></param>
        private void MakeTreeViewItemVisible(TreeViewItem treeViewItem)
        {
            // Expands only the ancestors; the item itself is left collapsed.
            TreeViewItem currentParent = treeViewItem.Parent as TreeViewItem;
            while (currentParent != null)
            {
                currentParent.IsExpanded = true;
                currentParent = currentParent.Parent as TreeViewItem;
            }
        }

        /// <summary>
        /// updates the text of specific TreeViewItem.
        /// </summary>
        /// <param name="line"></param>
        public void UpdateTreeViewItemText(Line line)
        {
            TreeViewItem treeViewItem = GetTreeViewItem(line.ID);
            if (treeViewItem == null)
            {
                return;
            }
            (treeViewItem.Header as LineControl).LineName = line.Name;
        }

        /// <summary>
        /// updates the color of specific TreeViewItem.
        /// </summary>
        /// <param name="line"></param>
        public void UpdateTreeViewItemColor(Line line)
        {
            TreeViewItem treeViewItem = GetTreeViewItem(line.ID);
            if (treeViewItem == null)
            {
                return;
            }
            (treeViewItem.Header as LineControl).LineBrush = GenericSetting.GetLineBrush(line.Index);
        }

        /// <summary>
        ///  gets the TreeViewItem according to specific ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TreeViewItem GetTreeViewItem(int id)
        {
            if (treeViewItemData.ContainsKey(id))
            {
                return treeViewItemData[id];
            }
            return null;
        }

        /// <summary>
        /// gets the visibleLineGroup.
        /// </summary>
        /// <returns></returns>
        private List<Line> GetVisibleLineGroup()
        {
            List<Line> visibleLineGroup = new List<Line>();
            foreach (TreeViewItem item in LineTree.Items)
            {
                UpdateVisibleLineGroup(item, visibleLineGroup);
            }
            return visibleLineGroup;
        }

        /// <summary>
        /// updates the visibleLineGroup of specific treeViewItem.
        /// </summary>
        /// <param name="treeViewItem"></param>
        private void UpdateVisibleLineGroup(TreeViewItem treeViewItem, List<Line> visibleLineGroup)
        {
            LineControl lineControl = (treeViewItem.Header as LineControl);
            // An unchecked item hides its whole subtree, even when some of the children are
            // checked.
            if (!lineControl.Checked)
            {
                return;
            }
            Line childLine = treeViewItem.Tag as Line;
            visibleLineGroup.Add(childLine);
            foreach (TreeViewItem childTreeViewItem in treeViewItem.Items)
            {
                UpdateVisibleLineGroup(childTreeViewItem, visibleLineGroup);
            }
        }

        /// <summary>
        /// updates LineVisible state.
        /// </summary>
        internal void UpdateLineVisible()
        {
            var visibleLineGroup = GetVisibleLineGroup();
            CurveDataEditControl.UpdateLineVisible(visibleLineGroup);
        }

        /// <summary>
        /// uncheck all other TreeViewItems except the checked TreeViewItem.
        /// </summary>
        /// <param name="treeViewItem"></param>
        private void UncheckOtherTreeViewItem(TreeViewItem treeViewItem)
        {
            // Keeps the item's ancestors, its descendants and the item itself checked; every other
            // item is unchecked.
            List<TreeViewItem> checkedTreeViewItemGroup = Helper.GetParentTreeViewItemGroup(treeViewItem);
            checkedTreeViewItemGroup.AddRange(Helper.GetSubTreeViewItemGroup(treeViewItem));
            checkedTreeViewItemGroup.Add(treeViewItem);
            foreach (TreeViewItem item in treeViewItemData.Values)
            {
                if (checkedTreeViewItemGroup.Contains(item) == false)
                {
                    UpdateTreeViewItemChecked(item, false);
                }
            }
        }

        /// <summary>
        /// updates the checked status of TreeViewItem.
        /// </summary>
        /// <param name="treeViewItem"></param>
        /// <param name="itemChecked"></param>
        private void UpdateTreeViewItemChecked(TreeViewItem treeViewItem, bool itemChecked)
        {
            (treeViewItem.Header as LineControl).Checked = itemChecked;
        }

        /// <summary>
        /// updates the checked status of TreeViewItem.
        /// </summary>
        /// <param name="treeViewItem"></param>
        /// <param name="itemChecked"></param>
        private void UpdateTreeViewItemChecked(TreeViewItem treeViewItem, bool itemChecked, bool updateSubItem, bool updateParentItem)
        {
            UpdateTreeViewItemChecked(treeViewItem, itemChecked);
            if (updateSubItem)
            {
                foreach (TreeViewItem item in treeViewItem.Items)
                {
                    UpdateTreeViewItemChecked(item, itemChecked, updateSubItem, updateParentItem);
                }
            }
            // Checking also checks every ancestor, so a checked item is never hidden under an
            // unchecked parent. Unchecking leaves the parents as they are.
            if (updateParentItem & itemChecked)
            {
                TreeViewItem currentParent = treeViewItem.Parent as TreeViewItem;
                while (currentParent != null)
                {
                    UpdateTreeViewItemChecked(currentParent, itemChecked);
                    currentParent = currentParent.Parent as TreeViewItem;
                }
            }
        }

        /// <summary>
        /// checks whether the TreeViewItem are checked.
        /// </summary>
        /// <param name="treeViewItem"></param>
        /// <returns></returns>
        private bool CheckTreeViewItemChecked(TreeViewItem treeViewItem)
        {
            LineControl lineControl = treeViewItem.Header as LineControl;
            return lineControl.Checked;
        }

        /// <summary>
        /// selects TreeViewItem.
        /// </summary>
        /// <param name="treeViewItem"></param>
        public void SelectTreeViewItem(TreeViewItem treeViewItem)
        {
            treeViewItem.IsSelected = true;
            // Marks only this row as selected and clears the selection on every other row.
            UpdateLineControlState(treeViewItem);
            Line line = treeViewItem.Tag as Line;

            CurveDataEditControl.SetCurrentLine(line.ID);
            // Ctrl+click toggles this branch's check and keeps the rest of the tree; a plain click
            // shows only this branch.
            if (Helper.CheckControlKeyPressed())
            {
                bool checkedValue = CheckTreeViewItemChecked(treeViewItem);
                UpdateTreeViewItemChecked(treeViewItem, !checkedValue, true, true);
            }
            else
            {
                UpdateTreeViewItemChecked(treeViewItem, true, true, true);
                UncheckOtherTreeViewItem(treeViewItem);
            }
            // Must run after the check changes so the edit control shows the new set of lines.
            UpdateLineVisible();
            // Hides the old row's Y boxes only when the selection actually moves to a different
            // row.
            if (selectedTreeViewItem != treeViewItem)
            {
                if (selectedTreeViewItem != null)
                {
                    UpdateCurrentYBoxVisible(selectedTreeViewItem, false);
                }
            }
            selectedTreeViewItem = treeViewItem;
            UpdateCurrentYBoxVisible(treeViewItem, true);
        }

        /// <summary>
        /// updates the checked status of specific treeViewItemGroup.
        /// </summary>
        /// <param name="treeViewItemGroup"></param>
        /// <param name="isChecked"></param>
        public void UpdateTreeViewItemChecked(List<TreeViewItem> treeViewItemGroup, bool isChecked)
        {
            // Each item is updated together with its subtree and, when checking, its ancestors.
            foreach (TreeViewItem treeViewItem in treeViewItemGroup)
            {
                UpdateTreeViewItemChecked(treeViewItem, isChecked, true, true);
            }
        }

        /// <summary>
        /// updates the state of the lineControl.
        /// </summary>
        /// <param name="currentTreeViewItem"></param>
        private void UpdateLineControlState(TreeViewItem currentTreeViewItem)
        {
            (currentTreeViewItem.Header as LineControl).Selected = true;
            foreach (TreeViewItem item in treeViewItemData.Values)
            {
                if (item != currentTreeViewItem)
                {
                    (item.Header as LineControl).Selected = false;
                }
            }
        }

        /// <summary>
        /// clears the lineControlerPropertyBox.
        /// </summary>
        public void ClearLineControlerPropertyBox()
        {
            this.LineControlerXBox.Text = "";
            this.LineControlerYBox.Text = "";
        }

        /// <summary>
        /// updates the lineControlerPropertyBox according to specific lineControler.
        /// </summary>
        /// <param name="lineControler"></param>
        public void UpdateLineControlerPropertyBox(LineControler lineControler)
        {
            this.LineControlerXBox.Text = lineControler.Frame.ToString();
            // The Y value is shown rounded to 2 decimals, e.g. 1.456 shows as "1.46", so the box
            // may not hold the exact stored value.
            this.LineControlerYBox.Text = Math.Round(lineControler.Y, 2).ToString();
        }
        #endregion
    }
}
