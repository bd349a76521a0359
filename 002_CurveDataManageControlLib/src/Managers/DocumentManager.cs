/*
 * Connects one CurveDataEditControl to the tree view and property box managed by a ControlManager
 * that it creates for that control. The constructor stores the edit control, then Init builds the
 * ControlManager, hands it the edit control and subscribes to the control's events. Line events
 * add, remove, select, rename or recolour tree items; line controler events refresh or clear the
 * property box; and several events also rewrite the Y values shown in LineControl headers. Every Y
 * refresh ends in one method that reads each editable line's logical Y at a frame and writes it
 * into the matching tree item's header.
 */
using System.Collections.Generic;

using CurveDataEditControlLib;
using CurveDataEditControlLib.Events;
using CurveDataEditControlLib.Elements;

using CurveDataManageControlLib.Controls;
using CurveDataManageControlLib.Utils;

namespace CurveDataManageControlLib.Managers
{
    /// <summary>
    /// ControlManager作用于一个CurveDataEditControl
    /// CurveDataEditControl下包含一个ControlManager
    /// ControlManager的主要作用如下：
    /// 1、管理LineControler、LineControlerBox、TreeViewItem
    /// </summary>
    internal class DocumentManager
    {
        /// <summary>
        /// 当前的CurveDataEditControl
        /// </summary>
        private CurveDataEditControl currentCurveDataEditControl = null;
        /// <summary>
        /// 当前的ControlManager
        /// </summary>
        private ControlManager controlManager = null;

        /// <summary>
        /// 当前是否正在播放动画
        /// </summary>
        private bool isBeginAnimation = true;

        public DocumentManager(CurveDataEditControl curveDataEditControl)
        {
            // Stored before Init, because Init and BindEvent read this field.
            this.currentCurveDataEditControl = curveDataEditControl;
            Init();
        }

        public CurveDataEditControl CurrentCurveDataEditControl
        {
            get { return this.currentCurveDataEditControl; }
        }

        public ControlManager CurrentControlManager
        {
            get { return this.controlManager; }
        }

        public int TimeShaftCursorFrame
        {
            get { return currentCurveDataEditControl.TimeShaftCursorFrame; }
        }

        public bool IsBeginAnimation
        {
            get { return this.isBeginAnimation; }
            set { this.isBeginAnimation = value; }
        }

        public void Init()
        {
            // The ControlManager is created before BindEvent so every handler has a manager to
            // forward to; Init runs from the constructor, and a further call would create a new
            // manager and subscribe every handler a second time.
            this.controlManager = new ControlManager(this);
            this.controlManager.CurveDataEditControl = currentCurveDataEditControl;

            BindEvent();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            currentCurveDataEditControl.AfterLineControlerSelected += curveDataEditControl_AfterLineControlerSelected;
            currentCurveDataEditControl.OnLineControlerMove += curveDataEditControl_OnLineControlerMove;
            currentCurveDataEditControl.AfterLineControlerAdded += curveDataEditControl_AfterLineControlerAdded;
            currentCurveDataEditControl.AfterLineControlerRemoved += curveDataEditControl_AfterLineControlerRemoved;

            currentCurveDataEditControl.AfterLineAdded += curveDataEditControl_AfterLineAdded;
            currentCurveDataEditControl.AfterLineRemoved += curveDataEditControl_AfterLineRemoved;
            currentCurveDataEditControl.AfterCurrentLineChanged += curveDataEditControl_AfterCurrentLineChanged;
            currentCurveDataEditControl.AfterLineNameChanged += curveDataEditControl_AfterLineNameChanged;
            currentCurveDataEditControl.AfterLineIndexChanged += curveDataEditControl_AfterLineIndexChanged;

            currentCurveDataEditControl.AfterTimeShaftCursorMoved += curveDataEditControl_AfterTimeShaftCursorMoved;
            currentCurveDataEditControl.AfterClearSelection += curveDataEditControl_AfterClearSelection;
        }

        /// <summary>
        /// Removes exactly the handlers BindEvent adds; a handler added there without a matching
        /// removal here would stay attached to the edit control.
        /// </summary>
        private void UnbindEvent()
        {
            currentCurveDataEditControl.AfterLineControlerSelected -= curveDataEditControl_AfterLineControlerSelected;
            currentCurveDataEditControl.OnLineControlerMove -= curveDataEditControl_OnLineControlerMove;
            currentCurveDataEditControl.AfterLineControlerAdded -= curveDataEditControl_AfterLineControlerAdded;
            currentCurveDataEditControl.AfterLineControlerRemoved -= curveDataEditControl_AfterLineControlerRemoved;

            currentCurveDataEditControl.AfterLineAdded -= curveDataEditControl_AfterLineAdded;
            currentCurveDataEditControl.AfterLineRemoved -= curveDataEditControl_AfterLineRemoved;
            currentCurveDataEditControl.AfterCurrentLineChanged -= curveDataEditControl_AfterCurrentLineChanged;
            currentCurveDataEditControl.AfterLineNameChanged -= curveDataEditControl_AfterLineNameChanged;
            currentCurveDataEditControl.AfterLineIndexChanged -= curveDataEditControl_AfterLineIndexChanged;

            currentCurveDataEditControl.AfterTimeShaftCursorMoved -= curveDataEditControl_AfterTimeShaftCursorMoved;
            currentCurveDataEditControl.AfterClearSelection -= curveDataEditControl_AfterClearSelection;
        }

        private void curveDataEditControl_AfterClearSelection(object sender, System.EventArgs e)
        {
            controlManager.ClearLineControlerPropertyBox();
        }

        private void curveDataEditControl_AfterLineControlerAdded(object sender, LineControlerEventArgs e)
        {
            // Refreshes the Y values of the added controler's line and its sub-lines at the time
            // shaft cursor frame.
            UpdateLineCurrentY(e.CurrentLineControler);
        }

        private void curveDataEditControl_AfterLineControlerRemoved(object sender, LineControlerGroupEventArgs e)
        {
            // The property box is cleared first; if the removed group is empty nothing else
            // happens, otherwise only the first controler's line and its sub-lines have their Y
            // values refreshed.
            controlManager.ClearLineControlerPropertyBox();

            List<LineControler> lineControlers = e.LineControlerGroup;
            if (lineControlers.Count > 0)
            {
                UpdateLineCurrentY(lineControlers[0]);
            }
        }

        private void curveDataEditControl_OnLineControlerMove(object sender, LineControlerEventArgs e)
        {
            // Both the property box and the Y values follow the controler while it moves, though
            // the Y values are read at the cursor frame, not at the controler's position.
            controlManager.UpdateLineControlerPropertyBox(e.CurrentLineControler);

            UpdateLineCurrentY(e.CurrentLineControler);
        }

        private void curveDataEditControl_AfterLineControlerSelected(object sender, LineControlerEventArgs e)
        {
            controlManager.UpdateLineControlerPropertyBox(e.CurrentLineControler);
        }

        private void curveDataEditControl_AfterLineAdded(object sender, LineEventArgs e)
        {
            controlManager.AddTreeViewItem(e.CurrentLine);
        }

        private void curveDataEditControl_AfterLineRemoved(object sender, LineEventArgs e)
        {
            controlManager.RemoveTreeViewItem(e.CurrentLine);
        }

        private void curveDataEditControl_AfterCurrentLineChanged(object sender, LineEventArgs e)
        {
            controlManager.SelectTreeViewItem(e.CurrentLine);
        }

        private void curveDataEditControl_AfterLineNameChanged(object sender, LineEventArgs e)
        {
            controlManager.UpdateTreeViewItemText(e.CurrentLine);
        }

        private void curveDataEditControl_AfterLineIndexChanged(object sender, LineEventArgs e)
        {
            controlManager.UpdateTreeViewItemColor(e.CurrentLine);
        }

        private void curveDataEditControl_AfterTimeShaftCursorMoved(object sender, System.EventArgs e)
        {
            // Only the current line and its sub-lines are refreshed, at the cursor frame read from
            // the edit control.
            UpdateLineCurrentY(currentCurveDataEditControl.TimeShaftCursorFrame);
        }

        #region Public Methods

        /// <summary>
        /// 跳转到上一关键帧
        /// </summary>
        public void GotoPreviousKeyFrame()
        {
            currentCurveDataEditControl.GotoPreviousKeyFrame();
        }

        /// <summary>
        /// 跳转到下一关键帧
        /// </summary>
        public void GotoNextKeyFrame()
        {
            currentCurveDataEditControl.GotoNextKeyFrame();
        }

        #endregion

        #region Private Members

        private void UpdateLineCurrentY(int currentFrame)
        {
            // Without a current line there is nothing to show.
            if (currentCurveDataEditControl.CurrentLine == null)
            {
                return;
            }

            // A current line that has no tree item is skipped, and so are its sub-lines, even if
            // they have items of their own.
            if (controlManager.GetTreeViewItem(currentCurveDataEditControl.CurrentLine.ID) == null)
            {
                return;
            }

            UpdateLineCurrentY(currentCurveDataEditControl.CurrentLine, currentFrame);
        }

        private void UpdateLineCurrentY(LineControler lineControler)
        {
            // Guards both the controler and its line; the frame used is the time shaft cursor's,
            // never one taken from the controler.
            if (lineControler == null || lineControler.Line == null)
            {
                return;
            }

            UpdateLineCurrentY(lineControler.Line, currentCurveDataEditControl.TimeShaftCursorFrame);
        }

        private void UpdateLineCurrentY(Line line, int currentFrame)
        {
            // The line comes first, followed by what GetAllSubLine returns. For example, with
            // editable line A whose sub-lines are B (editable) and C (not editable), A and B get
            // new text while C keeps its old value; a line without a tree item is also left
            // unchanged.
            List<Line> allLines = new List<Line>();
            allLines.Add(line);
            allLines.AddRange(line.GetAllSubLine());
            foreach (Line currentLine in allLines)
            {
                if (currentLine.Editable)
                {
                    System.Windows.Controls.TreeViewItem treeViewItem = controlManager.GetTreeViewItem(currentLine.ID);
                    if (treeViewItem != null)
                    {
                        double logicalY = currentLine.GetLogicalY(currentFrame);
                        // The tree item's header is expected to be a LineControl; its
                        // CurrentYValue setter formats the number for display.
                        LineControl lineControl = treeViewItem.Header as LineControl;
                        lineControl.CurrentYValue = logicalY;
                    }
                }
            }
        }

        #endregion

        public void BeginAnimation()
        {

        }

        public void StopAnimation()
        {

        }
    }
}
