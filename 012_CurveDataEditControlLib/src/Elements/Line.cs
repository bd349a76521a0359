/*
 * Models one editable curve as a list of control points (LineControler), each with a left and
 * right curve adjustor, plus a tree of child lines that share the same GraphManager. Adding a
 * point goes through AddLineControler, which then sorts by frame, clamps adjustors and redraws,
 * unless SuspendUpdate is set. Removal and canvas placement are handed to the manager, which is
 * also notified when the name or index changes. LoadData and SaveData round-trip the whole line,
 * its points and its sub-lines through nested dictionaries with matching keys. GetLogicalY turns
 * frames into logical X and samples the curve between neighbouring points, holding the end values
 * flat outside the points' span. The list order and each point's cached Index must agree, and
 * SortLineControler restores that after changes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using System;

namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// A curve element owning its control points, its drawing control and its child lines.
    /// </summary>
    public class Line : BaseElement
    {
        private string name;
        private object data;
        private Pen borderPen;
        private Pen borderDashPen;
        private LineControl currentLineControl;
        private Line parent;
        private GraphManager currentGraphManager;

        /// <summary>
        /// -1 means no index has been assigned yet; UpdateBorderPen skips that case, so the pens
        /// stay null until a real index is set.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// The frame and Y limits default to the full range of their types, so an unloaded line is
        /// unbounded.
        /// </summary>
        private int minFrame = int.MinValue;
        private int maxFrame = int.MaxValue;
        private double minY = double.MinValue;
        private double maxY = double.MaxValue;

        /// <summary>
        /// After Update or SortLineControler this list is in ascending Frame order, and each
        /// point's Index equals its position here. The neighbour lookups below depend on that.
        /// </summary>
        private List<LineControler> lineControlerGroup = new List<LineControler>();
        private List<Line> subLines = new List<Line>();

        private bool visible = true;
        private bool editable = true;

        public Line(int id, GraphManager graphManager)
            : base(id)
        {
            currentGraphManager = graphManager;
            Init();
        }

        public int MinFrame { get => minFrame; set => minFrame = value; }
        public int MaxFrame { get => maxFrame; set => maxFrame = value; }
        public double MinY { get => minY; set => minY = value; }
        public double MaxY { get => maxY; set => maxY = value; }
        public bool Editable { get => editable; internal set => editable = value; }

        /// <summary>
        /// The setter acts only on a real change. It hides or shows the drawing control and every
        /// point, then pushes the new value down to every sub-line, which recurse in turn. Hidden
        /// is used rather than Collapsed.
        /// </summary>
        internal bool Visible
        {
            get => visible;
            set
            {
                if (visible != value)
                {
                    visible = value;
                    UpdateControlVisible();
                    subLines.ForEach(a => a.Visible = visible);
                }
            }
        }

        public Line Parent { get => parent; internal set => parent = value; }
        public List<Line> SubLines => subLines;
        public object Data { get => data; set => data = value; }
        /// <summary>
        /// Setting a different value reloads the pens, repaints and notifies the manager. LoadData
        /// writes the field directly, so loading does not raise this notification.
        /// </summary>
        public int Index
        {
            get => index;
            internal set
            {
                if (index != value)
                {
                    index = value;
                    HandleIndexChanged();
                }
            }
        }

        internal GraphManager CurrentGraphManager => currentGraphManager;
        internal Pen BorderDashPen => borderDashPen;
        internal Pen BorderPen => borderPen;
        public List<LineControler> LineControlerGroup => lineControlerGroup;
        internal LineControl LineControl => currentLineControl;

        /// <summary>
        /// Every assignment notifies the manager, even when the value is unchanged. LoadData goes
        /// through this property, so loading raises the event.
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                name = value;
                currentGraphManager.InvokeAfterLineNameChanged(this);
            }
        }

        /// <summary>
        /// While true, AddLineControler skips sorting, clamping and redrawing. Points added in that
        /// state stay unsorted, with provisional indexes, until Update runs.
        /// </summary>
        internal bool SuspendUpdate { get; set; }

        private void UpdateControlVisible()
        {
            currentLineControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
            lineControlerGroup.ForEach(a => a.Visible = visible);
        }

        internal override void RefreshControl()
        {
            currentLineControl.InvalidateVisual();
        }

        /// <summary>
        /// Order matters here. The index is set raw and the pens built before anything else, and
        /// Visible is applied before points load, so each new point copies the line's visibility. A
        /// missing key throws from the indexer, and a mistyped value makes the unboxing casts
        /// throw. A mistyped nested dictionary becomes null through 'as' and fails in the loaders'
        /// foreach.
        /// </summary>
        internal override void LoadData(Dictionary<string, object> elementData)
        {
            base.LoadData(elementData);
            index = (int)elementData["index"];
            UpdateBorderPen();
            Name = elementData["name"] as string;
            minFrame = (int)elementData["minFrame"];
            maxFrame = (int)elementData["maxFrame"];
            minY = (double)elementData["minY"];
            maxY = (double)elementData["maxY"];
            Visible = (bool)elementData["visible"];
            Editable = (bool)elementData["editable"];
            Dictionary<int, object> lineControlerData = elementData["lineControlerData"] as Dictionary<int, object>;
            LoadLineControlerData(lineControlerData);
            Dictionary<int, object> subLineData = elementData["subLineData"] as Dictionary<int, object>;
            LoadSubLineData(subLineData);
        }

        /// <summary>
        /// Each entry makes a new point at GraphSetting.EmptyPoint through AddLineControler, which
        /// also allocates its ID. LoadData then overwrites that point's state. The dictionary key
        /// is not used here.
        /// </summary>
        private void LoadLineControlerData(Dictionary<int, object> lineControlerData)
        {
            foreach (int key in lineControlerData.Keys)
            {
                Dictionary<string, object> lineControlerInfo = lineControlerData[key] as Dictionary<string, object>;
                LineControler lineControler = AddLineControler(GraphSetting.EmptyPoint);
                lineControler.LoadData(lineControlerInfo);
            }
        }

        /// <summary>
        /// Each key becomes the sub-line's id. The sub-line is registered with the manager under
        /// this line before its own LoadData runs, so nested sub-lines load depth-first.
        /// </summary>
        private void LoadSubLineData(Dictionary<int, object> subLineData)
        {
            foreach (int key in subLineData.Keys)
            {
                Dictionary<string, object> lineInfo = subLineData[key] as Dictionary<string, object>;
                Line subLine = new Line(key, currentGraphManager);
                currentGraphManager.AddLine(this, subLine);
                subLine.LoadData(lineInfo);
            }
        }

        /// <summary>
        /// Keyed by point ID, so two points with the same ID would leave only the later one in the
        /// result.
        /// </summary>
        private Dictionary<int, object> SaveLineControlerData()
        {
            Dictionary<int, object> data = new Dictionary<int, object>();
            lineControlerGroup.ForEach(a => data[a.ID] = a.SaveData());
            return data;
        }

        /// <summary>
        /// Each sub-line saves recursively, so the result nests the whole subtree under sub-line
        /// IDs.
        /// </summary>
        private Dictionary<int, object> SaveSublineData()
        {
            Dictionary<int, object> data = new Dictionary<int, object>();
            foreach (var subLine in subLines)
            {
                data[subLine.ID] = subLine.SaveData();
            }
            return data;
        }

        /// <summary>
        /// Writes the same keys LoadData reads, so the output of one can be fed back into the
        /// other.
        /// </summary>
        internal override Dictionary<string, object> SaveData()
        {
            Dictionary<string, object> elementData = base.SaveData();
            elementData["index"] = index;
            elementData["name"] = name;
            elementData["minFrame"] = minFrame;
            elementData["maxFrame"] = maxFrame;
            elementData["minY"] = minY;
            elementData["maxY"] = maxY;
            elementData["visible"] = visible;
            elementData["editable"] = editable;
            elementData["lineControlerData"] = SaveLineControlerData();
            elementData["subLineData"] = SaveSublineData();
            return elementData;
        }

        /// <summary>
        /// Returns early when the line is already a child, so it is never listed twice. Editable
        /// children are renumbered after the add.
        /// </summary>
        internal void AddSubLine(Line line)
        {
            if (line.Parent == this) { return; }
            line.Parent = this;
            this.subLines.Add(line);
            UpdateSubLineIndex();
        }

        /// <summary>
        /// Ignores lines that are not children of this one, then detaches the line and renumbers
        /// the remaining editable children.
        /// </summary>
        internal void RemoveSubLine(Line line)
        {
            if (line.Parent != this) { return; }
            line.Parent = null;
            this.subLines.Remove(line);
            UpdateSubLineIndex();
        }

        /// <summary>
        /// Returns direct children first, then each child's descendants in turn. Example: with
        /// children A and B, where A has A1, the result is [A, B, A1]. The list is a new copy.
        /// </summary>
        public List<Line> GetAllSubLine()
        {
            List<Line> subLines = new List<Line>(this.subLines);
            foreach (var subLine in this.subLines)
            {
                subLines.AddRange(subLine.GetAllSubLine());
            }
            return subLines;
        }

        internal void RefreshLineControler()
        {
            lineControlerGroup.ForEach(a => a.RefreshControl());
        }

        /// <summary>
        /// Writes the field, not the Name property, so construction raises no name-changed event.
        /// </summary>
        private void Init()
        {
            name = string.Format("曲线{0}", this.id);
            InitControl();
        }

        private void InitControl()
        {
            currentLineControl = new LineControl(this);
        }

        /// <summary>
        /// Trusts a cached Index of 0 or more without checking it against the list. Only when the
        /// index is negative does it search the list and cache the position. It returns -1 when the
        /// point is not in this line.
        /// </summary>
        internal int GetLineControlerIndex(LineControler lineControler)
        {
            if (lineControler.Index >= 0)
            {
                return lineControler.Index;
            }
            for (int i = 0; i < lineControlerGroup.Count; i++)
            {
                if (lineControlerGroup[i] == lineControler)
                {
                    lineControler.Index = i;
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A lone or unknown point gets both adjustors placed GraphSetting.CurveAdjustorSpan away
        /// horizontally. Otherwise each adjustor sits one third of the way toward its neighbour, at
        /// the point's own Y. Example: with the point at X=90, the previous at 60 and the next at
        /// 150, the left adjustor goes to 80 and the right to 120. An end point uses the fixed span
        /// on its open side.
        /// </summary>
        internal void ResetCurveAdjustorPosition(LineControler lineControler)
        {
            if (GetLineControlerIndex(lineControler) == -1 || lineControlerGroup.Count == 1)
            {
                lineControler.LeftCurveAdjustor.CenterPosition = new Point(lineControler.CenterPosition.X - GraphSetting.CurveAdjustorSpan,
                    lineControler.CenterPosition.Y);
                lineControler.RightCurveAdjustor.CenterPosition = new Point(
                    lineControler.CenterPosition.X + GraphSetting.CurveAdjustorSpan,
                    lineControler.CenterPosition.Y);
                return;
            }
            LineControler preLineControler = GetPreviousLineControler(lineControler);
            if (preLineControler != null)
            {
                double leftSpan = (lineControler.CenterPosition.X - preLineControler.CenterPosition.X) / 3;
                lineControler.LeftCurveAdjustor.CenterPosition = new Point(
                    lineControler.CenterPosition.X - leftSpan,
                    lineControler.CenterPosition.Y);
            }
            else
            {
                lineControler.LeftCurveAdjustor.CenterPosition = new Point(
                    lineControler.CenterPosition.X - GraphSetting.CurveAdjustorSpan,
                    lineControler.CenterPosition.Y);
            }

            LineControler nextLineController = GetNextLineControler(lineControler);
            if (nextLineController != null)
            {
                double rightSpan = (nextLineController.CenterPosition.X - lineControler.CenterPosition.X) / 3;
                lineControler.RightCurveAdjustor.CenterPosition = new Point(
                    lineControler.CenterPosition.X + rightSpan,
                    lineControler.CenterPosition.Y);
            }
            else
            {
                lineControler.RightCurveAdjustor.CenterPosition = new Point(
                    lineControler.CenterPosition.X + GraphSetting.CurveAdjustorSpan,
                    lineControler.CenterPosition.Y);
            }
        }

        /// <summary>
        /// Returns null for the first point or for one not in this line.
        /// </summary>
        internal LineControler GetPreviousLineControler(LineControler lineControler)
        {
            int index = GetLineControlerIndex(lineControler);
            if (index <= 0)
            {
                return null;
            }
            return lineControlerGroup[index - 1];
        }

        /// <summary>
        /// Returns null for the last point or for one not in this line.
        /// </summary>
        internal LineControler GetNextLineControler(LineControler lineControler)
        {
            int index = GetLineControlerIndex(lineControler);
            if (index < 0 || index >= lineControlerGroup.Count - 1)
            {
                return null;
            }
            return lineControlerGroup[index + 1];
        }

        /// <summary>
        /// Extends the line from the point's center through the adjustor until it reaches the near
        /// edge of the neighbouring point, and stores that spot as AdjustPosition. An end point
        /// with no neighbour on that side gets the fixed span instead.
        /// </summary>
        internal void UpdateAdjustPosition(CurveAdjustor curveAdjustor)
        {
            LineControler lineControler = curveAdjustor.LineControler;
            // The result is discarded. The call only fills the point's cached Index before the
            // neighbour lookups.
            GetLineControlerIndex(lineControler);
            double x;
            if (curveAdjustor == lineControler.LeftCurveAdjustor)
            {
                LineControler preLineControler = GetPreviousLineControler(lineControler);
                if (preLineControler == null)
                {
                    curveAdjustor.AdjustPosition = new Point(
                        lineControler.CenterPosition.X - GraphSetting.CurveAdjustorSpan,
                        lineControler.CenterPosition.Y);
                    return;
                }
                x = preLineControler.RegionRect.Right;
            }
            else
            {
                LineControler nextLineController = GetNextLineControler(lineControler);
                if (nextLineController == null)
                {
                    curveAdjustor.AdjustPosition = new Point(
                        lineControler.CenterPosition.X + GraphSetting.CurveAdjustorSpan,
                        lineControler.CenterPosition.Y);
                    return;
                }
                x = nextLineController.RegionRect.Left;
            }

            double x1, x2, y1, y2, y;
            Point point;
            x1 = lineControler.CenterPosition.X;
            y1 = lineControler.CenterPosition.Y;
            x2 = curveAdjustor.CenterPosition.X;
            y2 = curveAdjustor.CenterPosition.Y;

            // An adjustor directly above or below the center would divide by zero below. In that
            // case x2 moves to the point's own region edge on that side, while y2 stays the same.
            if (x2 == x1)
            {
                if (curveAdjustor == lineControler.LeftCurveAdjustor)
                {
                    x2 = lineControler.RegionRect.Left;
                }
                else
                {
                    x2 = lineControler.RegionRect.Right;
                }
            }
            // Example: with the center at (100,50), the adjustor at (130,60) and the next point's
            // Left at 160, the slope is 1/3, so y = 60 - (1/3)(130-160) = 70, giving (160,70).
            y = y2 - (y2 - y1) / (x2 - x1) * (x2 - x);

            point = new Point(x, y);
            curveAdjustor.AdjustPosition = point;
        }

        /// <summary>
        /// Does nothing when no point sits on the frame. Otherwise removal goes through the
        /// manager.
        /// </summary>
        public void RemoveLineControlerByFrame(int frame)
        {
            LineControler lineControler = GetLineControlerByFrame(frame);
            if (lineControler == null) { return; }
            currentGraphManager.RemoveLineControler(lineControler);
        }

        /// <summary>
        /// Groups points by frame. In each group with more than one point it keeps one and sends
        /// the others to the manager in a single batch, which may be empty. The loop keeps the
        /// first point unless a selected one appears, and then the last selected one wins. Example:
        /// with three points on frame 5 and only the second selected, the first and third are
        /// removed.
        /// </summary>
        internal void AdjustLineControler()
        {
            List<LineControler> removeLineController = new List<LineControler>();
            Dictionary<int, List<LineControler>> sameFrameLineControlers = new Dictionary<int, List<LineControler>>();
            foreach (var lineController in lineControlerGroup)
            {
                if (!sameFrameLineControlers.TryGetValue(lineController.Frame, out var sameFrames))
                {
                    sameFrames = new List<LineControler>();
                    sameFrameLineControlers[lineController.Frame] = sameFrames;
                }
                sameFrames.Add(lineController);
            }
            foreach (var lineControlers in sameFrameLineControlers.Values)
            {
                if (lineControlers.Count > 1)
                {
                    LineControler remainLineContoler = null;
                    foreach (var controler in lineControlers)
                    {
                        if (remainLineContoler == null || controler.Selected)
                        {
                            remainLineContoler = controler;
                        }
                    }
                    removeLineController.AddRange(lineControlers.FindAll(a => a != remainLineContoler));
                }
            }
            currentGraphManager.RemoveLineControler(removeLineController);
        }

        /// <summary>
        /// Relies on the list being sorted. Smooth points are skipped. For any other point, the
        /// left AdjustPosition is pushed right to the previous point's region Right, and the right
        /// one pulled left to the next point's region Left, keeping Y.
        /// </summary>
        internal void AdjustCurveAdjustor()
        {
            for (int i = 0; i < lineControlerGroup.Count; i++)
            {
                LineControler currentLineControl = lineControlerGroup[i];
                if (currentLineControl.LineType == LineType.Smooth) { continue; }
                LineControler preLineControl = i > 0 ? lineControlerGroup[i - 1] : null;
                if (preLineControl != null)
                {
                    if (currentLineControl.LeftCurveAdjustor.AdjustPosition.X < preLineControl.RegionRect.Right)
                    {
                        currentLineControl.LeftCurveAdjustor.AdjustPosition =
                            new Point(preLineControl.RegionRect.Right, currentLineControl.LeftCurveAdjustor.AdjustPosition.Y);
                    }
                }
                LineControler nextLineControl = i < lineControlerGroup.Count - 1 ? lineControlerGroup[i + 1] : null;
                if (nextLineControl != null)
                {
                    if (currentLineControl.RightCurveAdjustor.AdjustPosition.X > nextLineControl.RegionRect.Left)
                    {
                        currentLineControl.RightCurveAdjustor.AdjustPosition =
                            new Point(nextLineControl.RegionRect.Left, currentLineControl.RightCurveAdjustor.AdjustPosition.Y);
                    }
                }
            }
        }

        /// <summary>
        /// True only when both adjustors' current AdjustPositions pass the single-adjustor check.
        /// </summary>
        internal bool CanAdjustCurveAdjustor(LineControler lineControler)
        {
            if (!CanAdjustCurveAdjustor(lineControler.LeftCurveAdjustor))
            {
                return false;
            }
            if (!CanAdjustCurveAdjustor(lineControler.RightCurveAdjustor))
            {
                return false;
            }
            return true;
        }

        internal bool CanAdjustCurveAdjustor(CurveAdjustor currentCurveAdjustor)
        {
            return CanAdjustCurveAdjustor(currentCurveAdjustor, currentCurveAdjustor.AdjustPosition);
        }

        /// <summary>
        /// Any position is allowed for a lone or unknown point, or for the outer adjustor of the
        /// first or last point. The earlier returns also guarantee that the neighbour used below
        /// exists. A left adjustor must lie between the previous point's region Right and this
        /// point's region Left, and a right adjustor between this region's Right and the next
        /// point's region Left, with both bounds inclusive.
        /// </summary>
        internal bool CanAdjustCurveAdjustor(CurveAdjustor currentCurveAdjustor, Point newCenterPosition)
        {
            LineControler lineControler = currentCurveAdjustor.LineControler;
            int index = GetLineControlerIndex(lineControler);
            if (index == -1 || lineControlerGroup.Count == 1)
            {
                return true;
            }
            if (index == 0 && currentCurveAdjustor == lineControler.LeftCurveAdjustor)
            {
                return true;
            }
            if (index == lineControlerGroup.Count - 1 && currentCurveAdjustor == lineControler.RightCurveAdjustor)
            {
                return true;
            }
            if (currentCurveAdjustor == lineControler.LeftCurveAdjustor)
            {
                if (newCenterPosition.X > lineControler.RegionRect.Left)
                {
                    return false;
                }
                LineControler preLineControler = GetPreviousLineControler(lineControler);
                if (newCenterPosition.X < preLineControler.RegionRect.Right)
                {
                    return false;
                }
            }
            else
            {
                if (newCenterPosition.X < lineControler.RegionRect.Right)
                {
                    return false;
                }
                LineControler nextLineControler = GetNextLineControler(lineControler);
                if (newCenterPosition.X > nextLineControler.RegionRect.Left)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// False when any other point already sits on the same frame.
        /// </summary>
        internal bool CanAdjustLineControler(LineControler currentLineControler)
        {
            foreach (var lineControl in lineControlerGroup)
            {
                if (lineControl != currentLineControler && lineControl.Frame == currentLineControler.Frame)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The line must be editable, the position must pass the helper's validity check, and the
        /// frame mapped from the render X must not already hold a point.
        /// </summary>
        internal bool CanAddLineControler(Point p)
        {
            if (!editable) { return false; }
            if (!Helper.CheckLineControlerCenterPositionValid(this, p))
            {
                return false;
            }
            int frame = Helper.RenderX2Frame(currentGraphManager, p.X);
            foreach (var lineController in lineControlerGroup)
            {
                if (lineController.Frame == frame)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Repositions every point, then repaints the curve once.
        /// </summary>
        internal void AdjustLineControlerPosition()
        {
            lineControlerGroup.ForEach(a => a.AdjustRenderPosition());
            RefreshControl();
        }

        internal LineControler GetLineControler(int controlerID)
        {
            return lineControlerGroup.Find(a => a.ID == controlerID);
        }

        internal LineControler GetLineControler(Point p)
        {
            return lineControlerGroup.Find(a => a.PointInControl(p));
        }

        internal List<LineControler> GetLineControler(MultiSelectMarkControl multiSelectMark)
        {
            return lineControlerGroup.FindAll(a => multiSelectMark.Contains(a));
        }

        /// <summary>
        /// Orders by ascending frame, then rewrites every point's Index so the cached values match
        /// the new order.
        /// </summary>
        internal void SortLineControler()
        {
            lineControlerGroup.Sort((a, b) => { return a.Frame - b.Frame; });
            UpdateLineControlerIndex();
        }

        internal LineControler AddLineControler(Point p)
        {
            LineControler lineController = new LineControler(currentGraphManager.ElementManager.AllocateLineControlerID(), p, currentGraphManager.CurrentLineType, this);
            AddLineControler(lineController);
            return lineController;
        }

        /// <summary>
        /// The point copies the line's visibility and gets a provisional index at the end of the
        /// list. Update then sorts it into place and renumbers. It is put on the canvas only while
        /// the manager has line controls enabled.
        /// </summary>
        internal void AddLineControler(LineControler lineControler)
        {
            lineControler.Visible = visible;
            lineControlerGroup.Add(lineControler);
            lineControler.Index = lineControlerGroup.Count - 1;
            if (!SuspendUpdate)
            {
                Update();
            }
            if (currentGraphManager.EnableLineControler)
            {
                currentGraphManager.AddLineControlerToCanvas(lineControler);
            }
        }

        /// <summary>
        /// Sorting must come before clamping, because AdjustCurveAdjustor reads neighbours by list
        /// position.
        /// </summary>
        internal void Update()
        {
            SortLineControler();
            AdjustCurveAdjustor();
            RefreshControl();
        }

        internal void RemoveLineControler(LineControler lineControler)
        {
            lineControlerGroup.Remove(lineControler);
            RefreshControl();
        }

        internal void UpdateLineControlerIndex()
        {
            for (int i = 0; i < lineControlerGroup.Count; i++)
            {
                lineControlerGroup[i].Index = i;
            }
        }

        public LineControler GetLineControlerByFrame(int frame)
        {
            return lineControlerGroup.Find(a => a.Frame == frame);
        }

        public void UpdateLineType(LineType lineType)
        {
            lineControlerGroup.ForEach(a => a.UpdateLineType(lineType, true));
        }

        private void UpdateBorderPen()
        {
            if (index == -1) { return; }
            borderPen = GraphSetting.GetLineBorderPen(index);
            borderDashPen = GraphSetting.GetLineDashBorderPen(index);
        }

        /// <summary>
        /// Numbers only the editable sub-lines, counting up from 0. Non-editable ones keep their
        /// old index. Example: editable, non-editable, editable gives 0, unchanged, 1. Each real
        /// change fires that sub-line's index handler.
        /// </summary>
        private void UpdateSubLineIndex()
        {
            int total = 0;
            foreach (var subLine in subLines)
            {
                if (subLine.Editable)
                {
                    subLine.Index = total;
                    ++total;
                }
            }
        }

        /// <summary>
        /// The pens are rebuilt before the repaint so the redraw uses the colours for the new
        /// index.
        /// </summary>
        private void HandleIndexChanged()
        {
            UpdateBorderPen();
            RefreshControl();
            currentGraphManager.InvokeAfterLineIndexChanged(this);
        }

        /// <summary>
        /// Requires a non-empty list, which GetY checks first, and compares logical X. Left of or
        /// on the first point gives only the head. Right of or on the last point gives only the
        /// tail. Otherwise it returns the first point with X strictly greater than x as the tail
        /// and the point before it as the head. Example: with points at 0, 10 and 20, x=15 gives
        /// (10,20) and x=10 gives (10,20).
        /// </summary>
        private void GetSectionLineControler(double x, out LineControler headLineControler, out LineControler taiLineContoler)
        {
            headLineControler = null;
            taiLineContoler = null;
            if (x <= lineControlerGroup[0].LogicalPosition.X)
            {
                headLineControler = lineControlerGroup[0];
                return;
            }
            if (x >= lineControlerGroup[lineControlerGroup.Count - 1].LogicalPosition.X)
            {
                taiLineContoler = lineControlerGroup[lineControlerGroup.Count - 1];
                return;
            }
            for (int i = 1; i < lineControlerGroup.Count; i++)
            {
                if (lineControlerGroup[i].LogicalPosition.X > x)
                {
                    headLineControler = lineControlerGroup[i - 1];
                    taiLineContoler = lineControlerGroup[i];
                    return;
                }
            }
        }

        /// <summary>
        /// Returns NaN when the line has no points. Otherwise it returns the curve value at that
        /// frame's logical X.
        /// </summary>
        public double GetLogicalY(int frame)
        {
            double x = Helper.Frame2LogicalX(currentGraphManager, frame);
            double y = GetY(x);
            if (double.IsNaN(y))
            {
                return double.NaN;
            }
            return y;
        }

        public double[] GetLogicalY(int beginFrame, int endFrame)
        {
            return GetLogicalY(beginFrame, endFrame, 1);
        }

        /// <summary>
        /// Returns null for a reversed range, an interpolation count below 1, or no points. The
        /// range is inclusive, giving (end-begin)*interpolationPerFrame+1 evenly spaced samples.
        /// Example: frames 0 to 4 at 2 per frame give 8 steps and 9 values, each step being one
        /// eighth of the logical X distance.
        /// </summary>
        public double[] GetLogicalY(int beginFrame, int endFrame, int interpolationPerFrame)
        {
            if (endFrame < beginFrame) { return null; }
            if (interpolationPerFrame < 1) { return null; }
            if (lineControlerGroup.Count == 0) { return null; }
            if (endFrame == beginFrame) { return new double[] { GetLogicalY(beginFrame) }; }
            int totalCount = (endFrame - beginFrame) * interpolationPerFrame;
            double beginX = Helper.Frame2LogicalX(currentGraphManager, beginFrame);
            double span = (Helper.Frame2LogicalX(currentGraphManager, endFrame) - beginX) / totalCount;
            double[] result = new double[totalCount + 1];
            for (int i = 0; i <= totalCount; i++)
            {
                double x = beginX + i * span;
                double y = GetY(x);
                result[i] = y;
            }
            return result;
        }

        /// <summary>
        /// Outside the points' span the curve is held flat at the first or last point's Y. Between
        /// two points it is computed by Helper.GetY from the bracketing pair.
        /// </summary>
        private double GetY(double x)
        {
            if (lineControlerGroup.Count == 0)
            {
                return double.NaN;
            }
            GetSectionLineControler(x, out LineControler headLineControler, out LineControler taiLineContoler);
            if (headLineControler != null && taiLineContoler == null)
            {
                return headLineControler.LogicalPosition.Y;
            }
            if (headLineControler == null && taiLineContoler != null)
            {
                return taiLineContoler.LogicalPosition.Y;
            }
            return Helper.GetY(headLineControler, taiLineContoler, x);
        }
    }
}
