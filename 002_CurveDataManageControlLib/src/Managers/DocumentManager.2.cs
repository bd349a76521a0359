/*
 * Links a CurveDataEditControl's events to a ControlManager that it creates in Init and hands the
 * same edit control. Line events (added, removed, renamed, index changed, made current) update the
 * tree items. Line controler events refresh the frame and Y boxes and the shown Y values. Cursor
 * moves refresh the Y values of the current line and its sub-lines. UnbindEvent detaches the same
 * handlers; calling Init again creates a new ControlManager and subscribes a second time unless
 * UnbindEvent runs first.
 */
using CurveDataEditControlLib;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Events;
using CurveDataManageControlLib.Controls;
using CurveDataManageControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace CurveDataManageControlLib.Managers {
	class DocumentManager {
		CurveDataEditControl currentCurveDataEditControl;
		ControlManager controlManager;
		/// <summary>
		/// Starts true and is only read or written through IsBeginAnimation here.
		/// </summary>
		bool isBeginAnimation = true;

		// constructor
		public DocumentManager(CurveDataEditControl curveDataEditControl) {
			currentCurveDataEditControl = curveDataEditControl;
			// Init runs in the constructor, so handlers are live as soon as the object exists.
			Init();
		}

		public CurveDataEditControl CurrentCurveDataEditControl {
			get { return currentCurveDataEditControl; }
		}
		public ControlManager CurrentControlManager {
			get { return controlManager; }
		}
		public int TimeShaftCursorFrame {
			// Read by ControlManager when a LineControl is built, so new items show Y at the
			// cursor.
			get { return currentCurveDataEditControl.TimeShaftCursorFrame; }
		}
		public bool IsBeginAnimation {
			get { return isBeginAnimation; }
			set { isBeginAnimation = value; }
		}

		// init the instance of DocumentManager
		public void Init() {
			controlManager = new ControlManager(this);
			// Assigned before BindEvent so that handlers that select items or refresh visibility
			// have the edit control to call.
			controlManager.CurveDataEditControl = currentCurveDataEditControl;
			BindEvent();
		}

		// bind events
		private void BindEvent() {
			currentCurveDataEditControl.AfterLineControlerSelected += new EventHandler<LineControlerEventArgs>(curveDataEditControl_AfterLineControlerSelected);
			currentCurveDataEditControl.OnLineControlerMove += new EventHandler<LineControlerEventArgs>(curveDataEditControl_OnLineControlerMove);
			currentCurveDataEditControl.AfterLineControlerAdded += new EventHandler<LineControlerEventArgs>(curveDataEditControl_AfterLineControlerAdded);
			currentCurveDataEditControl.AfterLineControlerRemoved += new EventHandler<LineControlerGroupEventArgs>(curveDataEditControl_AfterLineControlerRemoved);
			currentCurveDataEditControl.AfterLineAdded += new EventHandler<LineEventArgs>(curveDataEditControl_AfterLineAdded);
			currentCurveDataEditControl.AfterLineRemoved += new EventHandler<LineEventArgs>(curveDataEditControl_AfterLineRemoved);
			currentCurveDataEditControl.AfterCurrentLineChanged += new EventHandler<LineEventArgs>(curveDataEditControl_AfterCurrentLineChanged);
			currentCurveDataEditControl.AfterLineNameChanged += new EventHandler<LineEventArgs>(curveDataEditControl_AfterLineNameChanged);
			currentCurveDataEditControl.AfterLineIndexChanged += new EventHandler<LineEventArgs>(curveDataEditControl_AfterLineIndexChanged);
			currentCurveDataEditControl.AfterTimeShaftCursorMoved += new EventHandler(curveDataEditControl_AfterTimeShaftCursorMoved);
			currentCurveDataEditControl.AfterClearSelection += new EventHandler(curveDataEditControl_AfterClearSelection);
		}

		// unbind events
		private void UnbindEvent() {
			// A fresh delegate unsubscribes because delegates to the same method on the same
			// instance compare equal.
			currentCurveDataEditControl.AfterLineControlerSelected -= new EventHandler<LineControlerEventArgs>(curveDataEditControl_AfterLineControlerSelected);
			currentCurveDataEditControl.OnLineControlerMove -= new EventHandler<LineControlerEventArgs>(curveDataEditControl_OnLineControlerMove);
			currentCurveDataEditControl.AfterLineControlerAdded -= new EventHandler<LineControlerEventArgs>(curveDataEditControl_AfterLineControlerAdded);
			currentCurveDataEditControl.AfterLineControlerRemoved -= new EventHandler<LineControlerGroupEventArgs>(curveDataEditControl_AfterLineControlerRemoved);
			currentCurveDataEditControl.AfterLineAdded -= new EventHandler<LineEventArgs>(curveDataEditControl_AfterLineAdded);
			currentCurveDataEditControl.AfterLineRemoved -= new EventHandler<LineEventArgs>(curveDataEditControl_AfterLineRemoved);
			currentCurveDataEditControl.AfterCurrentLineChanged -= new EventHandler<LineEventArgs>(curveDataEditControl_AfterCurrentLineChanged);
			currentCurveDataEditControl.AfterLineNameChanged -= new EventHandler<LineEventArgs>(curveDataEditControl_AfterLineNameChanged);
			currentCurveDataEditControl.AfterLineIndexChanged -= new EventHandler<LineEventArgs>(curveDataEditControl_AfterLineIndexChanged);
			currentCurveDataEditControl.AfterTimeShaftCursorMoved -= new EventHandler(curveDataEditControl_AfterTimeShaftCursorMoved);
			currentCurveDataEditControl.AfterClearSelection -= new EventHandler(curveDataEditControl_AfterClearSelection);
		}

		private void curveDataEditControl_AfterClearSelection(object sender, EventArgs e) {
			controlManager.ClearLineControlerPropertyBox();
		}

		private void curveDataEditControl_AfterLineControlerAdded(object sender, LineControlerEventArgs e) {
			UpdateLineCurrentY(e.CurrentLineControler);
		}

		private void curveDataEditControl_AfterLineControlerRemoved(object sender, LineControlerGroupEventArgs e) {
			controlManager.ClearLineControlerPropertyBox();
			List<LineControler> lineControlerGroup = e.LineControlerGroup;
			// Only the first removed controler's line gets its Y refreshed; an empty list leaves
			// the Y values as they were.
			if(lineControlerGroup.Count > 0) {
				UpdateLineCurrentY(lineControlerGroup[0]);
			}
		}

		private void curveDataEditControl_OnLineControlerMove(object sender, LineControlerEventArgs e) {
			// The boxes and the Y values both follow the dragged controler, with Y read at the
			// cursor frame, not at the controler's frame.
			controlManager.UpdateLineControlerPropertyBox(e.CurrentLineControler);
			UpdateLineCurrentY(e.CurrentLineControler);
		}

		private void curveDataEditControl_AfterLineControlerSelected(object sender, LineControlerEventArgs e) {
			controlManager.UpdateLineControlerPropertyBox(e.CurrentLineControler);
		}

		private void curveDataEditControl_AfterLineAdded(object sender, LineEventArgs e) {
			controlManager.AddTreeViewItem(e.CurrentLine);
		}

		private void curveDataEditControl_AfterLineRemoved(object sender, LineEventArgs e) {
			controlManager.RemoveTreeViewItem(e.CurrentLine);
		}

		private void curveDataEditControl_AfterCurrentLineChanged(object sender, LineEventArgs e) {
			controlManager.SelectTreeViewItem(e.CurrentLine);
		}

		private void curveDataEditControl_AfterLineNameChanged(object sender, LineEventArgs e) {
			controlManager.UpdateTreeViewItemText(e.CurrentLine);
		}

		private void curveDataEditControl_AfterLineIndexChanged(object sender, LineEventArgs e) {
			controlManager.UpdateTreeViewItemColor(e.CurrentLine);
		}

		private void curveDataEditControl_AfterTimeShaftCursorMoved(object sender, EventArgs e) {
			// Only the current line and its sub-lines are refreshed, not every line in the tree.
			UpdateLineCurrentY(currentCurveDataEditControl.TimeShaftCursorFrame);
		}

		// go to the previous KeyFrame
		public void GotoPreviousKeyFrame() {
			currentCurveDataEditControl.GotoPreviousKeyFrame();
		}

		// go to the next KeyFrame
		public void GotoNextKeyFrame() {
			currentCurveDataEditControl.GotoNextKeyFrame();
		}
		
		// update the current y value of the selected line to the specified frame
		private void UpdateLineCurrentY(int currentFrame) {
			// Without a current line, or with no item for it, nothing is updated.
			if(currentCurveDataEditControl.CurrentLine == null) {
				return;
			}
			TreeViewItem treeViewItem = controlManager.GetTreeViewItem(currentCurveDataEditControl.CurrentLine.ID);
			if(treeViewItem == null) {
				return;
			}
			UpdateLineCurrentY(currentCurveDataEditControl.CurrentLine, currentFrame);
		}

		// update the current y value of the specified LineControler's Line
		private void UpdateLineCurrentY(LineControler lineControler) {
			// A null controler, or one with no Line, leaves every Y value unchanged.
			if(lineControler == null || lineControler.Line == null) {
				return;
			}
			UpdateLineCurrentY(lineControler.Line, currentCurveDataEditControl.TimeShaftCursorFrame);
		}

		// update the specified Line's current y value to the specified frame
		private void UpdateLineCurrentY(Line line, int currentFrame) {
			// The line and all its sub-lines are updated, skipping lines that are not editable and
			// lines with no item; e.g. an editable line with one editable and one read-only child
			// updates two controls.
			List<Line> lineGroup = new List<Line>();
			lineGroup.Add(line);
			lineGroup.AddRange(line.GetAllSubLine());
			foreach(Line tmpLine in lineGroup) {
				if(tmpLine.Editable) {
					TreeViewItem treeViewItem = controlManager.GetTreeViewItem(tmpLine.ID);
					if(treeViewItem != null) {
						double tmpLineLogicalY = tmpLine.GetLogicalY(currentFrame);
						LineControl lineControl = (LineControl)treeViewItem.Header;
						lineControl.CurrentYValue = tmpLineLogicalY;
					}
				}
			}
		}

		public void BeginAnimation() {
		}

		public void StopAnimation() {
		}
	}
}
