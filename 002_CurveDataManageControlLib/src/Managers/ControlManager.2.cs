/*
 * Keeps a TreeView of LineControl headers in step with the lines of a CurveDataEditControl,
 * storing each TreeViewItem by line ID so handlers can find it again. Selecting an item marks its
 * LineControl selected, makes its line current in the edit control, and updates checked states. It
 * then sends the checked lines to the edit control as the visible set and moves the Y-value boxes
 * to the new selection. It also shows a line controler's frame and rounded Y in two text boxes.
 * LineTree, CurveDataEditControl and both TextBoxes must be assigned before the methods that use
 * them run.
 */
using CurveDataEditControlLib;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;
using CurveDataManageControlLib.Controls;
using CurveDataManageControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace CurveDataManageControlLib.Managers {
	// a class for controlling UI controls' state

	class ControlManager {
		/// <summary>
		/// Filled in CreateTreeViewItem and trimmed in RemoveTreeViewItem; a second line with the
		/// same ID overwrites the entry, so only the later item can be looked up.
		/// </summary>
		Dictionary<int, TreeViewItem> treeViewItemData = new Dictionary<int, TreeViewItem>();
		TreeViewItem selectedTreeViewItem;
		DocumentManager documentManager;

		// constructor
		public ControlManager(DocumentManager documentManager) {
			this.documentManager = documentManager;
		}

		public DocumentManager CurrentDocumentManager {
			get { return documentManager; }
		}

		public TreeViewItem SelectedTreeViewItem {
			get { return selectedTreeViewItem; }
		}

		// controls for operating
		public TreeView LineTree { get; set; }
		public CurveDataEditControl CurveDataEditControl { get; set; }

		// controls for displaying
		public TextBox LineControlerXBox { get; set; }
		public TextBox LineControlerYBox { get; set; }

		// update the TextBox for displaying the current Y value
		public void UpdateCurrentYBoxVisible(TreeViewItem treeViewItem, bool visible) {
			// The cast holds because CreateTreeViewItem always sets Header to a LineControl; only
			// editable lines get their Y box toggled, but the recursion walks the whole subtree.
			LineControl lineControl = (LineControl)treeViewItem.Header;
			if(lineControl.Editable) {
				lineControl.YValueBoxVisible = visible;
			}
			foreach(TreeViewItem subTreeViewItem in treeViewItem.Items) {
				UpdateCurrentYBoxVisible(subTreeViewItem, visible);
			}
		}

		// create a LineControl
		private LineControl CreateLineControl(Line line) {
			LineControl lineControl = new LineControl(this);
			lineControl.LineName = line.Name;
			lineControl.Checked = true;
			lineControl.ColorLabelVisible = false;
			// The starting value is read at the time-shaft cursor frame, so documentManager must
			// already be set.
			lineControl.CurrentYValue = line.GetLogicalY(documentManager.TimeShaftCursorFrame);
			lineControl.YValueBoxVisible = line.Editable;
			lineControl.Editable = line.Editable;
			// Lines that are not editable get no brush here, though UpdateTreeViewItemColor later
			// assigns one whatever Editable is.
			if(line.Editable) {
				lineControl.LineBrush = GenericSetting.GetLineBrush(line.Index);
			}
			return lineControl;
		}

		// create a TreeViewItem
		private TreeViewItem CreateTreeViewItem(Line line) {
			TreeViewItem treeViewItem = new TreeViewItem();
			treeViewItem.Header = CreateLineControl(line);
			// Tag carries the Line so that UpdateVisibleLineGroup and SelectTreeViewItem can get
			// back from the item to its line.
			treeViewItem.Tag = line;
			treeViewItemData[line.ID] = treeViewItem;
			return treeViewItem;
		}

		// add a TreeViewItem
		public void AddTreeViewItem(Line line) {
			TreeViewItem treeViewItem = CreateTreeViewItem(line);
			// A line whose parent has no item is not added to the tree, yet CreateTreeViewItem has
			// already registered it, so lookups by its ID still return an item that is not shown.
			if(line.Parent == null) {
				LineTree.Items.Add(treeViewItem);
			} else {
				TreeViewItem parentTreeViewItem = GetTreeViewItem(line.Parent.ID);
				if(parentTreeViewItem == null) {
					return;
				}
				parentTreeViewItem.Items.Add(treeViewItem);
			}
		}

		// remove a TreeViewItem
		public void RemoveTreeViewItem(Line line) {
			TreeViewItem treeViewItem = GetTreeViewItem(line.ID);
			// Only this line's entry leaves the dictionary; entries for items nested under it stay
			// unless they are removed on their own.
			if(treeViewItem == null || treeViewItem.Parent == null) {
				return;
			}
			// A nested item's Parent is its TreeViewItem; a root item's Parent is the TreeView, so
			// it is removed from LineTree instead.
			if(treeViewItem.Parent is TreeViewItem) {
				TreeViewItem parentTreeViewItem = (TreeViewItem)treeViewItem.Parent;
				parentTreeViewItem.Items.Remove(treeViewItem);
			} else {
				LineTree.Items.Remove(treeViewItem);
			}
			treeViewItemData.Remove(line.ID);
		}

		// select a TreeViewItem
		public void SelectTreeViewItem(Line line) {
			// The old selection's Y boxes are hidden before the lookup, so they end up hidden even
			// when the new line has no item.
			if(selectedTreeViewItem != null) {
				UpdateCurrentYBoxVisible(selectedTreeViewItem, false);
			}
			TreeViewItem treeViewItem = GetTreeViewItem(line.ID);
			if(treeViewItem == null) {
				return;
			}
			MakeTreeViewItemVisible(treeViewItem);
			SelectTreeViewItem(treeViewItem);
		}

		/// <summary>
		/// IDs without an item are skipped; checking also checks ancestors, but the visible set is
		/// not refreshed here, so UpdateLineVisible must follow.
		/// </summary>
		internal void SetTreeViewItemChecked(List<int> lineIDGroup, bool isChecked) {
			List<TreeViewItem> treeViewItemGroup = new List<TreeViewItem>();
			foreach(int lineID in lineIDGroup) {
				TreeViewItem treeViewItem = GetTreeViewItem(lineID);
				if(treeViewItem != null) {
					treeViewItemGroup.Add(treeViewItem);
				}
			}
			UpdateTreeViewItemChecked(treeViewItemGroup, isChecked);
		}

		// make the TreeViewItem visible
		private void MakeTreeViewItemVisible(TreeViewItem treeViewItem) {
			// The walk stops at a root item, whose Parent is the TreeView rather than a
			// TreeViewItem.
			TreeViewItem parentTreeViewItem = treeViewItem.Parent as TreeViewItem;
			while(parentTreeViewItem != null) {
				parentTreeViewItem.IsExpanded = true;
				parentTreeViewItem = parentTreeViewItem.Parent as TreeViewItem;
			}
		}

		// update the TreeViewItem's text
		public void UpdateTreeViewItemText(Line line) {
			TreeViewItem treeViewItem = GetTreeViewItem(line.ID);
			if(treeViewItem == null) {
				return;
			}
			LineControl lineControl = (LineControl)treeViewItem.Header;
			lineControl.LineName = line.Name;
		}

		// update the TreeViewItem's color
		public void UpdateTreeViewItemColor(Line line) {
			TreeViewItem treeViewItem = GetTreeViewItem(line.ID);
			if(treeViewItem == null) {
				return;
			}
			LineControl lineControl = (LineControl)treeViewItem.Header;
			lineControl.LineBrush = GenericSetting.GetLineBrush(line.Index);
		}

		// get a TreeViewItem with specified id
		public TreeViewItem GetTreeViewItem(int id) {
			// Unknown IDs give null rather than an exception, and every caller here tests for it.
			if(treeViewItemData.ContainsKey(id)) {
				return treeViewItemData[id];
			} else {
				return null;
			}
		}

		// get all Lines whose belonged TreeViewItem is checked
		private List<Line> GetVisibleLineGroup() {
			List<Line> visibleLineGroup = new List<Line>();
			foreach(TreeViewItem treeViewItem in LineTree.Items) {
				UpdateVisibleLineGroup(treeViewItem, visibleLineGroup);
			}
			return visibleLineGroup;
		}

		// update the list of all Lines whose belonged TreeViewItem is checked
		private void UpdateVisibleLineGroup(TreeViewItem treeViewItem, List<Line> visibleLineGroup) {
			LineControl selectedLineControl = (LineControl)treeViewItem.Header;
			// An unchecked item prunes its whole subtree; e.g. A checked, its child B unchecked,
			// and B's child C checked gives [A] only.
			if(!selectedLineControl.Checked) {
				return;
			}
			Line line = (Line)treeViewItem.Tag;
			visibleLineGroup.Add(line);
			foreach(TreeViewItem subTreeViewItem in treeViewItem.Items) {
				UpdateVisibleLineGroup(subTreeViewItem, visibleLineGroup);
			}
		}

		// update visible Lines
		internal void UpdateLineVisible() {
			List<Line> visibleLineGroup = GetVisibleLineGroup();
			CurveDataEditControl.UpdateLineVisible(visibleLineGroup);
		}

		// set the checked state of TreeViewItems except currents' ancestor, current and descendant
		private void UncheckOtherTreeViewItem(TreeViewItem treeViewItem) {
			// The ancestors, the descendants and the item itself are spared; every other
			// registered item is unchecked without any propagation.
			List<TreeViewItem> ignoredTreeViewItems = Helper.GetParentTreeViewItemGroup(treeViewItem);
			ignoredTreeViewItems.AddRange(Helper.GetSubTreeViewItemGroup(treeViewItem));
			ignoredTreeViewItems.Add(treeViewItem);
			foreach(TreeViewItem otherTreeViewItem in treeViewItemData.Values) {
				if(!ignoredTreeViewItems.Contains(otherTreeViewItem)) {
					UpdateTreeViewItemChecked(otherTreeViewItem, false);
				}
			}
		}

		// update the TreeViewItem's checked state
		private void UpdateTreeViewItemChecked(TreeViewItem treeViewItem, bool itemChecked) {
			LineControl lineControl = (LineControl)treeViewItem.Header;
			lineControl.Checked = itemChecked;
		}

		// update the TreeViewItem's checked state
		private void UpdateTreeViewItemChecked(TreeViewItem treeViewItem, bool itemChecked, bool updateSubItem, bool updateParentItem) {
			UpdateTreeViewItemChecked(treeViewItem, itemChecked);
			if(updateSubItem) {
				foreach(TreeViewItem subTreeViewItem in treeViewItem.Items) {
					UpdateTreeViewItemChecked(subTreeViewItem, itemChecked, updateSubItem, updateParentItem);
				}
			}
			if(updateParentItem) {
				if(itemChecked) {
					TreeViewItem parentTreeViewItem = treeViewItem.Parent as TreeViewItem;
					while(parentTreeViewItem != null) {
						UpdateTreeViewItemChecked(parentTreeViewItem, itemChecked);
						parentTreeViewItem = parentTreeViewItem.Parent as TreeViewItem;
					}
				}
			}
		}

		// check whether the TreeViewItem is checked
		private bool CheckTreeViewItemChecked(TreeViewItem treeViewItem) {
			LineControl lineControl = (LineControl)treeViewItem.Header;
			return lineControl.Checked;
		}

		// select the TreeViewItem
		public void SelectTreeViewItem(TreeViewItem treeViewItem) {
			// The steps run in order: selection flags, current line, checked states, visible
			// lines, then the Y boxes, which rely on the final selection.
			treeViewItem.IsSelected = true;
			UpdateLineControlState(treeViewItem);

			// update Line Editing
			Line line = (Line)treeViewItem.Tag;
			CurveDataEditControl.SetCurrentLine(line.ID);

			// Ctrl alone toggles the item and its subtree; e.g. Ctrl on a checked item unchecks it
			// and its descendants and leaves its ancestors as they are. Otherwise the item, its
			// descendants and its ancestors are checked and all other items are unchecked.
			if(Helper.CheckControlKeyPressed()) {
				bool isChecked = CheckTreeViewItemChecked(treeViewItem);
				UpdateTreeViewItemChecked(treeViewItem, !isChecked, true, true);
			} else {
				UpdateTreeViewItemChecked(treeViewItem, true, true, true);
				UncheckOtherTreeViewItem(treeViewItem);
			}

			UpdateLineVisible();

			// If the new item lies inside the old selection's subtree, hiding the old boxes also
			// hides the new ones, and the call after the assignment shows them again.
			if(selectedTreeViewItem != treeViewItem && selectedTreeViewItem != null) {
				UpdateCurrentYBoxVisible(selectedTreeViewItem, false);
			}
			selectedTreeViewItem = treeViewItem;
			UpdateCurrentYBoxVisible(treeViewItem, true);
		}

		// update TreeViewItems' checked state
		public void UpdateTreeViewItemChecked(List<TreeViewItem> treeViewItemGroup, bool isChecked) {
			foreach(TreeViewItem treeViewItem in treeViewItemGroup) {
				UpdateTreeViewItemChecked(treeViewItem, isChecked, true, true);
			}
		}

		// update all LineControls' state
		private void UpdateLineControlState(TreeViewItem currentTreeViewItem) {
			// Afterwards exactly one registered LineControl has Selected set, the current one.
			LineControl lineControl = (LineControl)currentTreeViewItem.Header;
			lineControl.Selected = true;
			foreach(TreeViewItem treeViewItem in treeViewItemData.Values) {
				if(treeViewItem != currentTreeViewItem) {
					lineControl = (LineControl)treeViewItem.Header;
					lineControl.Selected = false;
				}
			}
		}

		// clear the text of the LineControlerPropertyBox
		public void ClearLineControlerPropertyBox() {
			LineControlerXBox.Text = "";
			LineControlerYBox.Text = "";
		}

		// update the LineControlerPropertyBox
		public void UpdateLineControlerPropertyBox(LineControler lineControler) {
			LineControlerXBox.Text = lineControler.Frame.ToString();
			// Y is rounded to LineControlerYDecimalCount places; with 2, a Y of 3.14159 shows as
			// "3.14".
			LineControlerYBox.Text = Math.Round(lineControler.Y, ApplicationSetting.LineControlerYDecimalCount).ToString();
		}
	}
}
