/*
 * Keeps one editable curve as a frame-sorted list of LineControler points, each with left and
 * right CurveAdjustor handles. The curve can also hold child curves, and it is drawn by a
 * LineControl that is created when the curve is constructed. The GraphManager handed to the
 * constructor allocates point IDs, places points on the canvas, removes points and receives name
 * and index change notifications. Edits follow a fixed order: add the point, re-sort by frame,
 * clamp the handles, then redraw. SaveData and LoadData turn the curve, its points and its child
 * curves, recursively, into string-keyed dictionaries and back. GetLogicalY samples the curve,
 * holding the end values flat outside the first and last points.
 */
using System.Collections.Generic;
using System;
using System.Windows;
using System.Windows.Media;

using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Managers;

namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// A curve element; its points are kept sorted by Frame, and most lookups below rely on that
    /// order.
    /// </summary>
    public class Line : BaseElement
    {
        private string name;
        private object data;

        /// <summary>
        /// A value of -1 means no border index has been assigned, so UpdateBorderPen leaves both
        /// pens as they are (null on a new curve).
        /// </summary>
        private int index = -1;

        private Pen borderPen;
        private Pen borderDashPen;

        /// <summary>
        /// Created in the constructor through Init, so it is never null once the constructor has
        /// returned.
        /// </summary>
        private LineControl currentLineControl;
        /// <summary>
        /// Set only through AddSubLine and RemoveSubLine, so a child is registered in at most this
        /// parent's subLines by those paths.
        /// </summary>
        private Line parent;

        private GraphManager currentGraphManager;

        /*
         * 曲线点排序条件
         * */
        private static Comparison<LineControler> comparisonOfLineControler = (a, b) => { return a.Frame - b.Frame; };

        #region 动态加载数据
         
        /*
         * 曲线有效范围
         * 
         * */
        private int minFrame = int.MinValue;

        /// <summary>
        /// The frame and Y limits default to the full int and double ranges, which means the curve
        /// is unbounded until LoadData or a caller narrows them.
        /// </summary>
        public int MinFrame
        {
            get { return minFrame; }
            set { minFrame = value;}
        }

        private int maxFrame = int.MaxValue;

        public int MaxFrame
        {
            get { return maxFrame; }
            set { maxFrame = value; }
        }

        private double minY = double.MinValue;
    
        public double MinY
        {
            get { return minY; }
            set { minY = value; }
        }

        private double maxY = double.MaxValue;

        public double MaxY
        {
            get { return maxY; }
            set { maxY = value; }
        }
        
        #endregion
        
        /*
         * 曲线点
         * 
         * */
        private List<LineControler> lineControlerGroup = new List<LineControler>();

        /*
         * 子曲线
         * */
        private List<Line> subLines = new List<Line>();
        
        #region 可视
        
        /// <summary>
        /// Defaults to shown; the setter below pushes changes to the drawing control and to every
        /// point of this curve, but not to child curves.
        /// </summary>
        private bool visible = true;
        /*
         * 控制曲线是否可见，可用这个控制子曲线
         * */
        internal bool Visible
        {
            get { return visible; }
            set 
            {
                // Setting the same value does nothing, so repeating the assignment does not touch
                // the controls.
                if (visible != value)
                {
                    visible = value;
                    UpdateControlVisible();
                }
            }
        }

        #endregion

        #region 可编辑
        
        /// <summary>
        /// CanAddLineControler refuses new points while this is false, and UpdateSubLineIndex gives
        /// indices only to child curves that are editable.
        /// </summary>
        private bool editable = true;
        /*
         * 控制曲线是否可以被编辑
         * */
        public bool Editable
        {
            get { return editable; }
            internal set {editable = value;}
        }
        
        #endregion
 
        /// <summary>
        /// Init sets the default name through the field, not the Name property, so no rename
        /// notification fires during construction.
        /// </summary>
        public Line(int id,GraphManager graphManager)
            : base(id)
        {
            this.currentGraphManager = graphManager;
            this.Init();
        }

        /*
         * 父曲线
         * 只允许父直线管理子直线的添加和删除操作
         * */
        public Line Parent
        {
            get { return this.parent; }
            internal set { parent = value; }
        }

        /*
         * 子曲线
         * */
        public List<Line> SubLines
        {
            get { return this.subLines; }
        }

        /*
         * 用户自定义数据
         * 
         * */
        public object Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        /*
         * 曲线边框索引
         */
        public int Index
        {
            get { return this.index; }
            // Any real change runs HandleIndexChanged, which rebuilds the pens, redraws and
            // notifies the graph manager; assigning the current value again does none of this.
            internal set
            {
                if (this.index != value)
                {
                    this.index = value;
                    HandleIndexChanged();
                }
            }
        }

        internal GraphManager CurrentGraphManager { get { return this.currentGraphManager; } }


        /*
         * 边框画笔
         * 
         * */
        internal Pen BorderDashPen
        {
            get { return this.borderDashPen; }
        }

        internal Pen BorderPen
        {
            get { return this.borderPen; }
        }

        /*
         * 曲线点列表
         * */
        public List<LineControler> LineControlerGroup
        {
            get { return lineControlerGroup; }
        }

        /*
         * 曲线控件
         * */
        internal LineControl LineControl
        {
            get { return this.currentLineControl; }
        }

        /*
         * 曲线名称
         * 
         * */
        public string Name
        {
            // The setter notifies the graph manager every time it is called, even when the new
            // name equals the old one.
            get { return this.name; }
            set 
            { 
                name = value;

                //通知名称已更改
                this.currentGraphManager.InvokeAfterLineNameChanged(this);
            }
        }

        /// <summary>
        /// Uses Hidden rather than Collapsed, so the hidden control still takes part in layout.
        /// </summary>
        private void UpdateControlVisible()
        {
            this.currentLineControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;

            foreach (LineControler lineControler in this.lineControlerGroup)
            {
                lineControler.Visible = this.visible;
            }
        }

        /// <summary>
        /// Only invalidates the curve's drawing control; the points redraw through
        /// RefreshLineControler.
        /// </summary>
        internal override void RefreshControl()
        {
            this.currentLineControl.InvalidateVisual();
        }

        /// <summary>
        /// Reads exactly the keys that SaveData writes, using direct casts, so a missing key or a
        /// value of another type throws.
        /// </summary>
        internal override void LoadData(Dictionary<string, object> elementData)
        {
            //加载自己和控件的数据
            base.LoadData(elementData);
            
            // Writes the field directly so HandleIndexChanged does not run during loading; the
            // pens are then rebuilt explicitly on the next step.
            this.index = (int)elementData["index"];

            UpdateBorderPen();
            
            // Goes through the Name property, so a rename notification is sent while loading.
            this.Name = elementData["name"] as string;
            this.minFrame = (int)elementData["minFrame"] ;
            this.maxFrame =  (int)elementData["maxFrame"];
            this.minY = (double)elementData["minY"];
            this.maxY = (double)elementData["maxY"];
            // Goes through the property, so the control and the points loaded so far are shown or
            // hidden only if the stored value differs from the current one.
            this.Visible = (bool)elementData["visible"];
            this.Editable = (bool)elementData["editable"];

            // The point data and child curve data are dictionaries keyed by ID, matching
            // SaveLineControlerData and SaveSublineData.
            Dictionary<int, object> _lineControlerData = elementData["lineControlerData"] as Dictionary<int, object>;
            LoadLineControlerData(_lineControlerData);

            Dictionary<int, object> _subLineData = elementData["subLineData"] as Dictionary<int, object>;
            LoadSubLineData(_subLineData);
        }

        /// <summary>
        /// Each point is first created at GraphSetting.EmptyPoint through the normal add path,
        /// which allocates a new ID and puts it on the canvas; its own saved data is then loaded
        /// into it.
        /// </summary>
        private void LoadLineControlerData(Dictionary<int, object> lineControlerData)
        {
            Dictionary<string, object> _eachLineControlerData;
            foreach (int _id in lineControlerData.Keys)
            {
                _eachLineControlerData = lineControlerData[_id] as Dictionary<string, object>;

                LineControler _lineControler = this.AddLineControler(GraphSetting.EmptyPoint);
                _lineControler.LoadData(_eachLineControlerData);
            }
        }

        /// <summary>
        /// Rebuilds each child curve with its saved ID, registers it under this curve through the
        /// graph manager, and then loads it, which recurses through any deeper children.
        /// </summary>
        private void LoadSubLineData(Dictionary<int, object> subLineData)
        {
            Dictionary<string, object> _eachLineData;
            foreach (int _id in subLineData.Keys)
            {
                _eachLineData = subLineData[_id] as Dictionary<string, object>;

                Line _line = new Line(_id,currentGraphManager);
                // Registration comes before LoadData so the child already has its parent while its
                // own data and children are restored.
                currentGraphManager.AddLine(this, _line);
                _line.LoadData(_eachLineData);
            }
        }
        
        /// <summary>
        /// Keys by point ID; the list is already frame-sorted, so entries are written in frame
        /// order.
        /// </summary>
        private Dictionary<int,object> SaveLineControlerData()
        {
            Dictionary<int, object> _lineControlerData = new Dictionary<int, object>();
            foreach (LineControler lineControler in lineControlerGroup)
            {
                _lineControlerData[lineControler.ID] = lineControler.SaveData();
            }

            return _lineControlerData;
        }

        /// <summary>
        /// Saves only direct children; each child's SaveData nests its own children under
        /// "subLineData".
        /// </summary>
        private Dictionary<int,object> SaveSublineData()
        {
            Dictionary<int, object> _subLineData = new Dictionary<int, object>();
            foreach (Line _subLine in this.subLines)
            {
                _subLineData[_subLine.ID] = _subLine.SaveData();
            }

            return _subLineData;
        }

        /// <summary>
        /// Extends the base dictionary with this curve's fields; every key here must match what
        /// LoadData reads.
        /// </summary>
        internal override Dictionary<string, object> SaveData()
        {
            Dictionary<string, object> _data = base.SaveData();
            _data["index"] = index;
            _data["name"] = this.name;
            _data["minFrame"] = this.minFrame;
            _data["maxFrame"] = this.maxFrame;
            _data["minY"] = this.minY;
            _data["maxY"] = this.maxY;
            _data["visible"] = this.visible;
            _data["editable"] = this.editable;
            _data["lineControlerData"] = SaveLineControlerData();
            _data["subLineData"] = SaveSublineData();

            return _data;
        }

        /*
         * 子曲线管理
         * 
         * */
        internal void AddSubLine(Line line)
        {
            // Adding a curve that is already a child of this one returns early, so it cannot
            // appear twice in subLines.
            if (line.Parent == this)
                return;

            // After the list changes, the editable children are renumbered, which can fire index
            // change events on them.
            line.Parent = this;
            subLines.Add(line);
           
            UpdateSubLineIndex();
        }

        internal void RemoveSubLine(Line line)
        {
            // A curve that is not a child of this one is ignored.
            if (line.Parent != this)
                return;
            line.Parent = null;
            subLines.Remove(line);

            UpdateSubLineIndex();
        }
        
        /*
         * 返回所有子曲线（递归）
         * */
        public List<Line> GetAllSubLine()
        {
            // Direct children come first, then each child's descendants in order; for example, A
            // with children B and C, where B has child D, gives [B, C, D].
            List<Line> _allSubLine = new List<Line>(subLines);
            foreach (Line line in subLines)
            {
                _allSubLine.AddRange(line.GetAllSubLine());
            }

            return _allSubLine;
        }

        internal void RefreshLineControler()
        {
            foreach (LineControler lineControler in lineControlerGroup)
            {
                lineControler.RefreshControl();
            }
        }

        /// <summary>
        /// Builds the default display name from the base id, then creates the drawing control bound
        /// to this curve.
        /// </summary>
        private void Init()
        {
            this.name = string.Format("曲线{0}", id);

            this.InitControl();
        }

        private void InitControl()
        {
            this.currentLineControl = new LineControl(this);
        }

        /*
         * 控制器索引
         *
         * 用于曲线组织控制器，需要遍历
         * */
        internal int GetLineControlerIndex(LineControler currentLineControler)
        {
            // Compares by reference and scans linearly; returns -1 when the point does not belong
            // to this curve.
            for (int i = 0; i < lineControlerGroup.Count; i++)
            {
                if (lineControlerGroup[i] == currentLineControler)
                    return i;
            }

            return -1;
        }

        /*
         * 控制器绝对位置
         *
         * 管理曲线控制器的位置信息，需要遍历
         * */
        internal void ResetCurveAdjustorPosition(LineControler lineControler)
        {
            // Places both handles of a point level with it, at the point's own Y.
            int _currentLineControlerIndex = GetLineControlerIndex(lineControler);
            // A point that is not in the list, or is the only one, gets both handles at the fixed
            // GraphSetting.CurveAdjustorSpan distance.
            if (_currentLineControlerIndex == -1 || lineControlerGroup.Count == 1)
            {
                lineControler.LeftCurveAdjustor.CenterPosition = new Point(lineControler.CenterPosition.X - GraphSetting.CurveAdjustorSpan
                    , lineControler.CenterPosition.Y);
                lineControler.RightCurveAdjustor.CenterPosition = new Point(lineControler.CenterPosition.X + GraphSetting.CurveAdjustorSpan
                    , lineControler.CenterPosition.Y);

                return;
            }

            // With a neighbour on the left, the left handle sits one third of the horizontal gap
            // back; for example, point X 90 and previous X 60 give a left handle at X 80.
            LineControler _previousLineControler = this.GetPreviousLineControler(lineControler);
            if (_previousLineControler != null)
            {
                double _halfTerm = (lineControler.CenterPosition.X - _previousLineControler.CenterPosition.X) / 3.0;;
                lineControler.LeftCurveAdjustor.CenterPosition = new Point(lineControler.CenterPosition.X - _halfTerm, lineControler.CenterPosition.Y);
            }
            else
            {
                lineControler.LeftCurveAdjustor.CenterPosition = new Point(lineControler.CenterPosition.X - GraphSetting.CurveAdjustorSpan
                    , lineControler.CenterPosition.Y);
            }

            // The right handle mirrors this: one third of the gap to the next point, or the fixed
            // span when there is no next point.
            LineControler _nextLineControler = this.GetNextLineControler(lineControler);
            if (_nextLineControler != null)
            {
                double _halfTerm = (_nextLineControler.CenterPosition.X - lineControler.CenterPosition.X) / 3.0;
                lineControler.RightCurveAdjustor.CenterPosition = new Point(lineControler.CenterPosition.X + _halfTerm, lineControler.CenterPosition.Y);
            }
            else
            {
                lineControler.RightCurveAdjustor.CenterPosition = new Point(lineControler.CenterPosition.X + GraphSetting.CurveAdjustorSpan
                    , lineControler.CenterPosition.Y);
            }
            
        }

        internal LineControler GetPreviousLineControler(LineControler lineControler)
        {
            int _index = this.GetLineControlerIndex(lineControler);
            if (_index == -1)
                return null;

            if (_index > 0)
                return this.lineControlerGroup[_index - 1];

            return null;
        }

        internal LineControler GetNextLineControler(LineControler lineControler)
        {
            int _index = this.GetLineControlerIndex(lineControler);
            if (_index == -1)
                return null;

            if (_index < this.lineControlerGroup.Count - 1)
                return this.lineControlerGroup[_index + 1];

            return null;
        }
        
        /// <summary>
        /// Sets a handle's AdjustPosition by extending the straight line from the point's centre
        /// through the handle's centre until it meets the neighbouring point's region edge.
        /// </summary>
        internal void UpdateAdjustPosition(CurveAdjustor curveAdjustor)
        {
            LineControler lineControler = curveAdjustor.LineControler;
            int _index = GetLineControlerIndex(lineControler);

            double _x;//调整控制器的X坐标
            // A left handle with no previous point, or a right handle with no next point, is
            // placed at the fixed span and skips the line projection.
            if (curveAdjustor == lineControler.LeftCurveAdjustor)
            {
                LineControler _previousLineControler = this.GetPreviousLineControler(lineControler);
                if (_previousLineControler == null)
                {
                    curveAdjustor.AdjustPosition = new Point(lineControler.CenterPosition.X - GraphSetting.CurveAdjustorSpan,
                        lineControler.CenterPosition.Y);
                    return;
                }
                else
                {
                    // The target X is the near edge of the neighbour's region rectangle: its right
                    // edge on the left side, its left edge on the right side.
                    _x = _previousLineControler.RegionRect.Right;
                }
            }
            else
            {
                LineControler _nextLineControler = this.GetNextLineControler(lineControler);
                if (_nextLineControler == null)
                {
                    curveAdjustor.AdjustPosition = new Point(lineControler.CenterPosition.X + GraphSetting.CurveAdjustorSpan,
                        lineControler.CenterPosition.Y);
                    return;
                }
                else
                {
                    _x = _nextLineControler.RegionRect.Left;
                }
            }

            double _thisBaseX = lineControler.CenterPosition.X;
            double _thisBaseY = lineControler.CenterPosition.Y;

            double _otherBaseX = curveAdjustor.CenterPosition.X;
            double _otherBaseY = curveAdjustor.CenterPosition.Y;
            // When the handle sits straight above or below the point, the horizontal gap would be
            // zero, so the handle's X is replaced with the point's region edge on that side.
            if (_otherBaseX == _thisBaseX)
            {
                _otherBaseX = curveAdjustor == lineControler.LeftCurveAdjustor ? 
                    lineControler.RegionRect.Left : lineControler.RegionRect.Right;
            }

            // Evaluates the line through the centre and the handle at _x; for example, centre
            // (100,50), handle (70,40) and _x 60 give a slope of 1/3 and y = 40 - (1/3)*10 ≈
            // 36.67.
            double _y = _otherBaseY - (_otherBaseY - _thisBaseY) / (_otherBaseX - _thisBaseX) * (_otherBaseX - _x);

            Point _realPosition = new Point(_x, _y);
            curveAdjustor.AdjustPosition = _realPosition;
        }

        /// <summary>
        /// A frame with no point is ignored; otherwise removal goes through the graph manager
        /// rather than RemoveLineControler.
        /// </summary>
        public void RemoveLineControlerByFrame(int frame)
        {
            LineControler _lineControler = this.GetLineControlerByFrame(frame);
            if (_lineControler == null)
                return;

            this.currentGraphManager.RemoveLineControler(_lineControler);
        }

        /// <summary>
        /// After a drag, settles points that share a frame; the list is assumed sorted, so such
        /// points sit next to each other.
        /// </summary>
        internal void AdjustLineControler()
        {
            List<LineControler> _removeLineControlerGroup = new List<LineControler>();
            for (int index = 0; index < lineControlerGroup.Count; index++)
            {

                //如果是最后一个，不需要调整
                if (index == lineControlerGroup.Count - 1)
                    break;

                LineControler firstLineControler = lineControlerGroup[index];
                LineControler secondLineControler = lineControlerGroup[index + 1];
                // When two neighbours share a frame, the selected one is kept; if neither is
                // selected, the first of the pair is removed.
                if (firstLineControler.Frame == secondLineControler.Frame)
                {
                    // Two selected points on one frame is an invalid state and throws.
                    if (firstLineControler.Selected && secondLineControler.Selected)
                        throw new InvalidOperationException("连接线控制点状态错误！");

                    if (firstLineControler.Selected)
                    {
                        _removeLineControlerGroup.Add(secondLineControler);
                        // Skips the second point after removing it, so it is not compared again
                        // with the point that follows it.
                        index++;
                    }
                    else
                        _removeLineControlerGroup.Add(firstLineControler);
                }
            }

            // All collected points are removed in one call to the graph manager once the scan is
            // done.
            this.currentGraphManager.RemoveLineControler(_removeLineControlerGroup);
        }

        /// <summary>
        /// Clamps the handles of every point that is not Smooth so they never cross into a
        /// neighbour's region: left handles no further left than the previous point's right edge,
        /// right handles no further right than the next point's left edge.
        /// </summary>
        internal void AdjustCurveAdjustor()
        {
            for (int i = 0; i < lineControlerGroup.Count; i++)
            {
                LineControler lineControler = lineControlerGroup[i];
                if (lineControler.LineType != LineType.Smooth)
                {
                    LineControler previousLineControler = this.GetPreviousLineControler(lineControler);
                    if (previousLineControler != null)
                    {
                        Point leftAdjustPosition = lineControler.LeftCurveAdjustor.AdjustPosition;
                        if (leftAdjustPosition.X < previousLineControler.RegionRect.Right)
                            lineControler.LeftCurveAdjustor.AdjustPosition = new Point(previousLineControler.RegionRect.Right,
                                lineControler.LeftCurveAdjustor.AdjustPosition.Y);
                    }

                    LineControler nextLineControler = this.GetNextLineControler(lineControler);
                    if (nextLineControler != null)
                    {
                        Point rightAdjustPosition = lineControler.RightCurveAdjustor.AdjustPosition;
                        if (rightAdjustPosition.X > nextLineControler.RegionRect.Left)
                            lineControler.RightCurveAdjustor.AdjustPosition = new Point(nextLineControler.RegionRect.Left,
                                lineControler.RightCurveAdjustor.AdjustPosition.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Both handles of the point must pass the position check for the point to be adjustable.
        /// </summary>
        internal bool CanAdjustCurveAdjustor(LineControler lineControler)
        {
            if (!this.CanAdjustCurveAdjustor(lineControler.LeftCurveAdjustor))
                return false;

            if (!this.CanAdjustCurveAdjustor(lineControler.RightCurveAdjustor))
                return false;

            return true;
        }

        internal bool CanAdjustCurveAdjustor(CurveAdjustor currentCurveAdjustor)
        {
            return this.CanAdjustCurveAdjustor(currentCurveAdjustor, currentCurveAdjustor.AdjustPosition);
        }

        /*
         * 检测调整器是否可以调整
         *
         * 进行逻辑位置判断
         * */
        internal bool CanAdjustCurveAdjustor(CurveAdjustor currentCurveAdjustor,Point newCenterPosition)
        {
            // Checks a proposed handle position against the point's own region and its neighbour's
            // region.
            LineControler lineControler = currentCurveAdjustor.LineControler;
            int _index = this.GetLineControlerIndex(lineControler);

            // Handles of a point outside the list, of the only point, or on the open outer side of
            // the first or last point are never limited.
            if (_index == -1 || lineControlerGroup.Count == 1)
                return true;

            if (_index == 0 && currentCurveAdjustor == lineControler.LeftCurveAdjustor)
                return true;

            if (_index == lineControlerGroup.Count - 1 && currentCurveAdjustor == lineControler.RightCurveAdjustor)
                return true;

            if (currentCurveAdjustor == lineControler.LeftCurveAdjustor)
            {
                // A left handle must stay between the previous point's right edge and this point's
                // left edge; a right handle must stay between this point's right edge and the next
                // point's left edge.
                if (newCenterPosition.X > lineControler.RegionRect.Left)
                    return false;

                LineControler _previousLineControler = this.GetPreviousLineControler(lineControler);
                if (newCenterPosition.X < _previousLineControler.RegionRect.Right)
                    return false;
            }
            else
            {
                if (newCenterPosition.X < lineControler.RegionRect.Right)
                    return false;

                LineControler _nextLineControler = this.GetNextLineControler(lineControler);
                if (newCenterPosition.X > _nextLineControler.RegionRect.Left)
                    return false;
            }

            return true;
        }

        /*
         * 检测该Frame是否已存在
         * 
         * */
        internal bool CanAdjustLineControler(LineControler currentLineControler)
        {
            // False when any other point already uses the same frame as the given one; the point
            // itself is skipped by reference.
            foreach (LineControler lineControler in lineControlerGroup)
            {
                if (lineControler != currentLineControler && lineControler.Frame == currentLineControler.Frame)
                    return false;
            }

            return true;
        }

        /*
         * 检测能否插入点
         * 
         * */
        internal bool CanAddLineControler(Point p)
        {
            // Adding a point needs an editable curve, a position accepted by Helper, and a frame
            // that is not already used by a point on this curve.
            if (!this.editable)
                return false;

            if (!Helper.CheckLineControlerCenterPositionValid(this, p))
                return false;

            // The screen X is turned into a frame first, so two clicks that round to the same
            // frame count as a duplicate.
            int _frame = Helper.RenderX2Frame(this.currentGraphManager, p.X);
            foreach (LineControler lineControler in lineControlerGroup)
            {
                if (lineControler.Frame == _frame)
                    return false;
            }

            return true;
        }

        /*
         * 根据视口缩放变动而进行调整
         * */
        internal void AdjustLineControlerPosition()
        {
            // Recomputes each point's screen position after the viewport scale changes, then
            // redraws the curve once.
            foreach (LineControler lineControler in this.lineControlerGroup)
            {
                lineControler.AdjustRenderPosition();
            }

            RefreshControl();
        }
        
        /*
         * 返回指定ID的点
         * */
        internal LineControler GetLineControler(int controlerID)
        {
            // Linear search by ID; returns null when no point has that ID.
            foreach (LineControler lineControler in this.lineControlerGroup)
            {
                if (lineControler.ID == controlerID)
                    return lineControler;
            }

            return null;
        }

        /*
         * 返回点击的点
         * 
         * */
        internal LineControler GetLineControler(Point p)
        {
            // Returns the first point in frame order whose control contains p, or null when none
            // does.
            foreach (LineControler lineControler in this.lineControlerGroup)
            {
                if (lineControler.PointInControl(p))
                    return lineControler;
            }
            
            return null;
        }

        /*
         * 返回多选框内所有的点
         * 
         * */
        internal List<LineControler> GetLineControler(MultiSelectMarkControl multiSelectMark)
        {
            // Returns the points inside the selection box, in frame order; the list is empty when
            // none match.
            List<LineControler> _lineControlerGroup = new List<LineControler>();
            foreach (LineControler lineControler in this.lineControlerGroup)
            {
                if (multiSelectMark.Contains(lineControler))
                    _lineControlerGroup.Add(lineControler);
            }

            return _lineControlerGroup;
        }

        /// <summary>
        /// Orders points by ascending Frame through the shared comparison.
        /// </summary>
        internal void SortLineControler()
        {
            this.lineControlerGroup.Sort(comparisonOfLineControler);
        }

        /*
         * 添加点
         * 
         * 给视口使用
         * */
        internal LineControler AddLineControler(Point p)
        {
            // The ID comes from the element manager and the line type from the graph manager's
            // current setting.
            int controlerID = currentGraphManager.ElementManager.AllocateLineControlerID();
            LineControler lineControler = new LineControler(controlerID, p, this.currentGraphManager.CurrentLineType, this);

            this.AddLineControler(lineControler);

            return lineControler;
        }

        /*
         * 添加点
         * 
         * */
        internal void AddLineControler(LineControler lineControler)
        {
            // A new point takes the curve's visibility so it does not show on a hidden curve.
            lineControler.Visible = this.visible;
            this.lineControlerGroup.Add(lineControler);

            // Sorting runs before the handles are clamped, because the clamping reads neighbours
            // from list positions.
            this.SortLineControler();

            this.AdjustCurveAdjustor();

            this.RefreshControl();

            // The point is placed on the canvas last, after it is in the list and the curve has
            // been redrawn.
            this.currentGraphManager.AddLineControlerToCanvas(lineControler);
        }

        internal void RemoveLineControler(LineControler lineControler)
        {
            // Only takes the point out of this curve's list and redraws.
            this.lineControlerGroup.Remove(lineControler);

            this.RefreshControl();
        }

        /*
         * 返回前一控制点的索引
         * */
        private int GetHeadLineControlerIndex(int frame)
        {
            // Returns the index just before the first point whose frame is greater than the given
            // frame, and -1 when there is no such point.
            for (int i = 0; i < lineControlerGroup.Count; i++)
            {
                LineControler _lineControler = lineControlerGroup[i];
                if (_lineControler.Frame > frame)
                    return i - 1;
            }

            return -1;
        }

        /*
         * 返回相应帧的点
         * */
        public LineControler GetLineControlerByFrame(int frame)
        {
            // Linear search; returns the first point on that frame, or null.
            foreach (LineControler lineControler in this.lineControlerGroup)
            {
                if (lineControler.Frame == frame)
                    return lineControler;
            }

            return null;
        }

        /// <summary>
        /// Picks the solid and dashed border pens for the current index from GraphSetting.
        /// </summary>
        private void UpdateBorderPen()
        {
            //非法索引
            if (this.index == -1)
                return;

            //创建索引
            this.borderPen = GraphSetting.GetLineBorderPen(this.index);
            this.borderDashPen = GraphSetting.GetLineDashBorderPen(this.index);
        }

        /// <summary>
        /// Gives consecutive indices from 0 to the editable children only; for example, children
        /// editable, read-only and editable get 0 and 1, and the read-only one keeps its index.
        /// </summary>
        private void UpdateSubLineIndex()
        {
            int subLineIndex = 0;
            foreach (Line _subLine in this.subLines)
            {
                if (_subLine.editable)
                {
                    _subLine.Index = subLineIndex;
                    subLineIndex++;
                }
            }
        }

        /// <summary>
        /// Runs only on a real index change: the pens are rebuilt before the redraw so the new
        /// colour is used, and listeners are notified last.
        /// </summary>
        private void HandleIndexChanged()
        {
            this.UpdateBorderPen();
            this.RefreshControl();

            this.currentGraphManager.InvokeAfterLineIndexChanged(this);
        }

        /// <summary>
        /// Finds the pair of points around logical X x; the list must not be empty, as GetY checks.
        /// </summary>
        private void GetSectionLineControler(double x, out LineControler headLineControler, out LineControler taiLineContoler)
        {
            headLineControler = null;
            taiLineContoler = null;

            // At or before the first point only head is set; at or after the last point only tail
            // is set; callers read a single set output as "hold that point's Y".
            if (x <= this.lineControlerGroup[0].LogicalPosition.X)
            {
                headLineControler = lineControlerGroup[0];
                return;
            }
            else if (x >= this.lineControlerGroup[this.lineControlerGroup.Count - 1].LogicalPosition.X)
            {
                taiLineContoler = this.lineControlerGroup[this.lineControlerGroup.Count - 1];
                return;
            }
            else
            {
                // Between the ends, head is the last point at or before x and tail is the first
                // point after x.
                int index = 1;
                while (index < lineControlerGroup.Count)
                {
                    if (lineControlerGroup[index].LogicalPosition.X > x)
                    {
                        headLineControler = lineControlerGroup[index - 1];
                        taiLineContoler = lineControlerGroup[index];
                        return;

                    }
                    index++;
                }
            }

        }

        /// <summary>
        /// Turns the frame into logical X and reads the curve there; the result is NaN when the
        /// curve has no points.
        /// </summary>
        public double GetLogicalY(int frame)
        {
            //lineControlerGroup排序由小到大
            double x = Helper.Frame2LogicalX(this.currentGraphManager, frame);

            double y = GetY(x);
            if (double.IsNaN(y))
                return double.NaN;

            return y;
        }

        /// <summary>
        /// Samples once per frame, which is the same as an interpolation count of 1.
        /// </summary>
        public double[] GetLogicalY(int beginFrame, int endFrame)
        {
            return GetLogicalY(beginFrame, endFrame, 1);
        }
        /// <summary>
        /// 
        /// 
        /// ***注意***如果没有控制点 会返回空
        /// </summary>
        /// <param name="beginFrame"></param>
        /// <param name="endFrame"></param>
        /// <param name="interpolationPerFrame">插值（每帧的插值数）</param>
        /// <returns></returns>
        public double[] GetLogicalY(int beginFrame, int endFrame, int interpolationPerFrame)
        {
            // Returns null when the range is reversed, the interpolation count is below 1, or the
            // curve has no points.
            if (endFrame < beginFrame)
                return null;

            if (interpolationPerFrame < 1)
                return null;//为1时相当于没插值

            //以一帧为单位
            if (lineControlerGroup.Count == 0)
                return null;

            // A range of one frame gives a single value.
            if (endFrame == beginFrame)
                return new double[] { GetLogicalY(beginFrame) };

            // For example, beginFrame 10, endFrame 12 and 4 samples per frame give arraySize 8 and
            // 9 values, both ends included.
            int arraySize = (endFrame - beginFrame) * interpolationPerFrame;

            double startX = Helper.Frame2LogicalX(this.CurrentGraphManager, beginFrame);
            double endX = Helper.Frame2LogicalX(this.CurrentGraphManager, endFrame);

            // The step is in logical X, so the samples are spaced evenly across the frame range.
            double valueXPerFrame = (endX - startX) / arraySize;

            double[] value = new double[arraySize + 1];

            for (int i = 0; i <= arraySize; i++)
            {

                double floatX = startX + i * valueXPerFrame;

                double floatY = GetY(floatX);


                value[i] = floatY;

            }
            return value;



        }

        /// <summary>
        /// Before the first point the curve holds the first point's Y, after the last point it
        /// holds the last point's Y, and between two points it uses Helper.GetY for that segment.
        /// </summary>
        private double GetY(double x)
        {
            if (lineControlerGroup.Count == 0)
                return double.NaN;

            LineControler headLineControler, taiLineControler;
            GetSectionLineControler(x, out headLineControler, out taiLineControler);
            // Only one neighbour means x lies beyond an end of the curve, so that end point's Y is
            // returned unchanged.
            if (headLineControler != null && taiLineControler == null)
                return headLineControler.LogicalPosition.Y;
            else if (headLineControler == null && taiLineControler != null)
                return taiLineControler.LogicalPosition.Y;

            return Helper.GetY(headLineControler, taiLineControler, x);
        }
    }
}
