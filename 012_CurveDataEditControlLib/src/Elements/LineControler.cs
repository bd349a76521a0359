/*
 * Models a curve control point: a render center, a logical position and the frame derived from it,
 * plus its on-canvas LineControlerControl and two CurveAdjustor handles. The handles show only for
 * visible, selected Bezier points. Move shifts the center, recomputes the top-left, hit rectangle,
 * logical position and frame, and drags both adjustors by the same offset. It then has the owning
 * Line re-sort and redraw, and the GraphManager refresh key frames and raise its move event.
 * Selection and activation are mirrored onto the Line, and SaveData/LoadData round-trip line type,
 * visibility and both adjustors on top of the base data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// 控制点
    /// </summary>
    public class LineControler : BaseElement
    {
        /// <summary>
        /// 帧值
        /// </summary>
        private int frame;
        /// <summary>
        /// 数据
        /// </summary>
        private object data;
        /// <summary>
        /// 线类型
        /// </summary>
        private LineType lineType;
        /// <summary>
        /// 线
        /// </summary>
        private readonly Line line;
        /// <summary>
        /// 当前显示的控件
        /// </summary>
        private LineControlerControl currentLineControlerControl;
        /// <summary>
        /// 左边的曲线调整器
        /// </summary>
        private CurveAdjustor leftCurveAdjustor;
        /// <summary>
        /// 右边的曲线调整器
        /// </summary>
        private CurveAdjustor rightCurveAdjustor;
        /// <summary>
        /// 区域矩形
        /// </summary>
        private Rect regionRect = new Rect(new Point(0, 0), GraphSetting.LineControlerAdjustSize);
        /// <summary>
        /// 可视性
        /// </summary>
        private bool visible = true;
        
        internal int Index{ get; set; } = -1;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">id值</param>
        /// <param name="centerPosition">中心位置</param>
        /// <param name="lineType">线类型</param>
        /// <param name="line">线</param>
        public LineControler(int id, Point centerPosition, LineType lineType, Line line) : base(id)
        {
            this.centerPosition = centerPosition;
            this.lineType = lineType;
            // line must be set before Init, because CurrentGraphManager reads it while the
            // adjustors are created.
            this.line = line;

            Init();
        }

        /// <summary>
        /// 当前绘图管理器
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get { return line.CurrentGraphManager; }
        }

        /// <summary>
        /// 可视性
        /// </summary>
        internal bool Visible
        {
            get { return visible; }
            set
            {
                // Only a real change updates the control's Visibility and the adjustors.
                if (visible != value)
                {
                    visible = value;
                    UpdateControlVisible();
                }
            }
        }

        /// <summary>
        /// 数据
        /// </summary>
        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// 帧值
        /// </summary>
        public int Frame
        {
            get { return frame; }
        }

        /// <summary>
        /// y值
        /// </summary>
        public double Y
        {
            get { return logicalPosition.Y; }
        }

        /// <summary>
        /// 中心位置
        /// </summary>
        internal Point CenterPosition
        {
            get { return centerPosition; }
        }

        /// <summary>
        /// 左边的曲线调整器
        /// </summary>
        public CurveAdjustor LeftCurveAdjustor
        {
            get { return leftCurveAdjustor; }
        }

        /// <summary>
        /// 右边的曲线调整器
        /// </summary>
        public CurveAdjustor RightCurveAdjustor
        {
            get { return rightCurveAdjustor; }
        }

        /// <summary>
        /// 线
        /// </summary>
        public Line Line
        {
            get { return line; } 
        }

        /// <summary>
        /// 线类型
        /// </summary>
        public LineType LineType
        {
            get { return lineType; }
            set
            {
                // Setting the same type does nothing, so no repositioning or redraw happens.
                if (lineType != value)
                {
                    lineType = value;

                    // Switching to Bezier first resets the adjustors through the line. Then
                    // smooth-line adjust positions are updated for the whole line, both controls
                    // are redrawn, and adjustor visibility is recomputed for the new type.
                    if (lineType == LineType.Bezier)
                    {
                        //调整一下曲线调整器位置
                        line.ResetCurveAdjustorPosition(this);
                    }
                    Helper.UpdateSmoothLineAdjustPosition(line);

                    RefreshControl();
                    line.RefreshControl();

                    UpdateLineAdjustorVisible();
                }
            }
        }

        /// <summary>
        /// 区域矩形
        /// </summary>
        internal Rect RegionRect
        {
            get { return regionRect; }
        }

        /// <summary>
        /// 当前显示的控件
        /// </summary>
        internal LineControlerControl LineControlerControl
        {
            get { return currentLineControlerControl; }
        }

        /// <summary>
        /// 位置
        /// </summary>
        internal Point Position
        {
            get { return position; }
        }

        /// <summary>
        /// 激活状态改变调用的方法
        /// </summary>
        protected override void HandleActivatedChanged()
        {
            //绑在一起的
            line.Activated = activated;
            RefreshControl();
        }

        /// <summary>
        /// 选中状态改变调用的方法
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            //绑在一起的
            line.Selected = selected;

            // Adjustor visibility depends on selected, so it is recomputed whenever selection
            // changes.
            RefreshControl();
            UpdateLineAdjustorVisible();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        internal override Dictionary<string, object> SaveData()
        {
            Dictionary<string, object> elementData = base.SaveData();
            elementData["lineType"] = LineType;
            elementData["visible"] = visible;
            elementData["leftCurveAdjustorData"] = leftCurveAdjustor.SaveData();
            elementData["rightCurveAdjustorData"] = rightCurveAdjustor.SaveData();
            return elementData;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="elementData"></param>
        internal override void LoadData(Dictionary<string, object> elementData)
        {
            base.LoadData(elementData);
            // Recomputes the frame from the logical position left by the base load, before the
            // LineType and Visible setters run their side effects.
            UpdateFrame();

            LineType = (LineType)elementData["lineType"];
            Visible = (bool)elementData["visible"];

            // A move by a zero offset still reruns UpdateRenderPosition, re-sorts and redraws the
            // line, updates key frames and raises the move event. The adjustor data loaded
            // afterwards overrides the positions this move gives the adjustors.
            MoveTo(centerPosition);

            // Each key must be present, or the indexer throws KeyNotFoundException. A value that
            // is not a Dictionary<string, object> becomes null through as.
            Dictionary<string, object> leftCurveAdjustorData = elementData["leftCurveAdjustorData"] as Dictionary<string, object>;
            LoadCurveAjustorData(leftCurveAdjustor, leftCurveAdjustorData);

            Dictionary<string, object> rightCurveAdjustorData = elementData["rightCurveAdjustorData"] as Dictionary<string, object>;
            LoadCurveAjustorData(rightCurveAdjustor, rightCurveAdjustorData);
        }

        /// <summary>
        /// 加载曲线调整器数据
        /// </summary>
        /// <param name="curveAdjustor"></param>
        /// <param name="curveAjdustorData"></param>
        private void LoadCurveAjustorData(CurveAdjustor curveAdjustor, Dictionary<string, object> curveAjdustorData)
        {
            curveAdjustor.LoadData(curveAjdustorData);
        }

        /// <summary>
        /// 设置控件的可视性
        /// </summary>
        private void UpdateControlVisible()
        {
            currentLineControlerControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
            UpdateLineAdjustorVisible();
        }

        /// <summary>
        /// 刷新显示的界面
        /// </summary>
        internal override void RefreshControl()
        {
            currentLineControlerControl.InvalidateVisual();
        }

        /// <summary>
        /// 点击的点是否在控件内
        /// </summary>
        /// <param name="p">点击的点</param>
        /// <returns>点击的点是否在控件内</returns>
        internal bool PointInControl(Point p)
        {
            return regionRect.Contains(p);
        }

        /// <summary>
        /// 更新线调整器的可视性
        /// </summary>
        internal void UpdateLineAdjustorVisible()
        {
            // The local visible shadows the field. Adjustors show only when the point is visible,
            // selected and Bezier.
            bool visible = this.visible && this.selected && lineType == LineType.Bezier;
            leftCurveAdjustor.Visible = visible;
            rightCurveAdjustor.Visible = visible;
        }

        /// <summary>
        /// 检查中心位置是否可用
        /// </summary>
        /// <returns>中心位置是否可用</returns>
        internal bool CheckPositionValid()
        {
            return line.CanAdjustLineControler(this);
        }

        /// <summary>
        /// 调整曲线调整器渲染的位置
        /// </summary>
        private void AdjustCurveAdjustorRenderPosition()
        {
            leftCurveAdjustor.AdjustRenderPosition();
            rightCurveAdjustor.AdjustRenderPosition();
        }

        /// <summary>
        /// 获取点所在的曲线调整器
        /// </summary>
        /// <param name="p">给定的点</param>
        /// <returns>曲线调整器</returns>
        internal CurveAdjustor GetCurveAdjustorInPoint(Point p)
        {
            if (leftCurveAdjustor.PointInControl(p))
            {
                return leftCurveAdjustor;
            }
            else if (rightCurveAdjustor.PointInControl(p))
            {
                return rightCurveAdjustor;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 移动曲线调整器的位置
        /// </summary>
        /// <param name="moveOffset">移动偏移值</param>
        private void MoveCurveAdjustor(Vector moveOffset)
        {
            leftCurveAdjustor.ForceMove(moveOffset);
            rightCurveAdjustor.ForceMove(moveOffset);
        }

        /// <summary>
        /// 获取另一个曲线调整器的中心位置
        /// </summary>
        /// <param name="curveAdjustor">给定的曲线调整器</param>
        /// <param name="curveAdjustorCenterPosition">给定的曲线调整器中心位置</param>
        /// <returns>另一个曲线调整器的中心位置</returns>
        internal Point GetAnotherCurveAdjustorCenterPosition(CurveAdjustor curveAdjustor, Point curveAdjustorCenterPosition)
        {
            // Reflects the given point through this center. Example: center (100, 50) and an
            // adjustor at (80, 40) give (120, 60).
            double x = centerPosition.X * 2 - curveAdjustorCenterPosition.X;
            double y = centerPosition.Y * 2 - curveAdjustorCenterPosition.Y;
            return new Point(x, y);
        }

        /// <summary>
        /// 更新曲线调整器位置
        /// </summary>
        /// <param name="curveAdjustor">曲线调整器</param>
        internal void UpdateCurveAdjustorPosition(CurveAdjustor curveAdjustor)
        {
            Point anotherPosition = GetAnotherCurveAdjustorCenterPosition(curveAdjustor, curveAdjustor.CenterPosition);
            CurveAdjustor anotherCurveAdjustor = curveAdjustor.GetAnotherCurveAdjustor();
            // Moves the opposite adjustor by the gap to its mirrored spot, so both handles stay on
            // one line through the center at equal distance.
            Vector moveOffset = anotherPosition - anotherCurveAdjustor.CenterPosition;
            anotherCurveAdjustor.Move(moveOffset, false);
        }

        /// <summary>
        /// 更新线类型
        /// </summary>
        /// <param name="lineType">线类型</param>
        /// <param name="invokeEvent">是否触发事件</param>
        internal void UpdateLineType(LineType lineType, bool invokeEvent)
        {
            // The early return keeps the event from firing when the type is unchanged.
            if (lineType == LineType)
            {
                return;
            }

            LineType = lineType;

            if (invokeEvent)
            {
                CurrentGraphManager.InvokeAfterLineControlerLineTypeChanged(this);
            }
        }

        /// <summary>
        /// 调整渲染的位置
        /// </summary>
        internal void AdjustRenderPosition()
        {
            // Rebuilds the render center from the stored logical position and derives everything
            // else from it, so the point keeps its logical spot when the graph mapping changes.
            // Only Bezier points are redrawn here.
            centerPosition = Helper.LogicalPosition2RenderPosition(CurrentGraphManager, logicalPosition);
            UpdateRenderPosition();

            AdjustCurveAdjustorRenderPosition();
            if (lineType == LineType.Bezier)
            {
                RefreshControl();
            }
        }

        /// <summary>
        /// 更新区域矩形
        /// </summary>
        private void UpdateRegionRect()
        {
            Point regionRectPosition = new Point();
            // Centres the hit rectangle on the center. Example: LineControlerAdjustSize 10×10 and
            // center (100, 50) place it at (95, 45).
            regionRectPosition.X = centerPosition.X - GraphSetting.LineControlerAdjustSize.Width / 2;
            regionRectPosition.Y = centerPosition.Y - GraphSetting.LineControlerAdjustSize.Height / 2;
            regionRect.Location = regionRectPosition;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The control must exist before UpdateRenderPosition, which positions it on the
            // Canvas.
            InitControl();

            UpdateRegionRect();
            UpdateRenderPosition();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            currentLineControlerControl = new LineControlerControl(this);

            int curveAdjustorID = CurrentGraphManager.CurrentElementManager.AllocateCurveAdjustorID();
            // Adjustors start level with the point, CurveAdjustorSpan × CanvasXScale to each side.
            // For example, span 30 and scale 2 put them at X − 60 and X + 60. Each gets its own ID
            // from the element manager.
            Point leftCurveAdjustorCenterPosition = new Point(centerPosition.X - GraphSetting.CurveAdjustorSpan * CurrentGraphManager.CanvasXScale, centerPosition.Y);
            leftCurveAdjustor = new CurveAdjustor(curveAdjustorID, leftCurveAdjustorCenterPosition, this);
            curveAdjustorID = CurrentGraphManager.CurrentElementManager.AllocateCurveAdjustorID();
            Point rightCurveAdjustorCenterPosition = new Point(centerPosition.X + GraphSetting.CurveAdjustorSpan * CurrentGraphManager.CanvasXScale, centerPosition.Y);
            rightCurveAdjustor = new CurveAdjustor(curveAdjustorID, rightCurveAdjustorCenterPosition, this);
        }

        /// <summary>
        /// 更新渲染的位置
        /// </summary>
        private void UpdateRenderPosition()
        {
            // Order matters here: the logical position is derived after the render position, and
            // the frame comes from the logical X.
            UpdatePosition();
            UpdateRegionRect();
            UpdateLogicalPosition(CurrentGraphManager);
            UpdateFrame();
        }

        /// <summary>
        /// 更新帧值
        /// </summary>
        private void UpdateFrame()
        {
            frame = Helper.LogicalX2Frame(logicalPosition.X);
        }

        /// <summary>
        /// 更新自己坐标
        /// </summary>
        private void UpdatePosition()
        {
            // Top-left of the drawn box, which uses LineControlerSize, while the hit rectangle
            // uses LineControlerAdjustSize.
            position = centerPosition + new Vector(-GraphSetting.LineControlerSize.Width / 2, -GraphSetting.LineControlerSize.Height / 2);
            Canvas.SetLeft(currentLineControlerControl, position.X);
            Canvas.SetTop(currentLineControlerControl, position.Y);
        }

        /// <summary>
        /// 检查是否能移动
        /// </summary>
        /// <param name="moveOffset">移动偏移值</param>
        /// <returns>是否能移动</returns>
        internal bool CanMove(Vector moveOffset)
        {
            // Tests the would-be center without moving the point.
            Point newPosition = centerPosition + moveOffset;
            return Helper.CheckLineControlerCenterPositionValid(line, newPosition);
        }

        /// <summary>
        /// 强制根据逻辑位置进行移动
        /// </summary>
        /// <param name="newFrame">新位置对应的帧值</param>
        /// <param name="newY">新位置对应的y值</param>
        public void MoveTo(int newFrame, double newY)
        {
            // Unlike the render-position overloads, this one also grows the canvas to contain the
            // new point and raises the after-moved event.
            Point newRenderPosition = new Point(Helper.Frame2RenderX(line.CurrentGraphManager, newFrame), Helper.LogicalY2RenderY(line.CurrentGraphManager, newY));
            MoveTo(newRenderPosition);

            GraphManager graphManager = line.CurrentGraphManager;
            graphManager.CheckAndResizeCanvas(newRenderPosition);
            graphManager.InvokeAfterLineControlerMoved(this);
        }

        /// <summary>
        /// 强制移动到某个渲染位置
        /// </summary>
        /// <param name="newPosition">新的渲染位置</param>
        internal void MoveTo(Point newPosition)
        {
            Vector moveOffset = newPosition - centerPosition;
            Move(moveOffset);
        }

        /// <summary>
        /// 强制移动
        /// </summary>
        /// <param name="moveOffset">移动偏移值</param>
        internal void Move(Vector moveOffset)
        {
            // No validity check happens here; that is done separately by CanMove. Adjustors move
            // by the same offset so the handle shape is kept, and the line is re-sorted because
            // the move can change the point's order.
            centerPosition += moveOffset;
            UpdateRenderPosition();
            MoveCurveAdjustor(moveOffset);

            line.SortLineControler();
            line.RefreshControl();

            GraphManager graphManager = line.CurrentGraphManager;
            graphManager.UpdateKeyFrame();
            graphManager.InvokeOnLineControlerMove(this);
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="newID">次新控制点的id值</param>
        /// <returns>一个和自己一摸一样的控制点</returns>
        public LineControler Copy(int newID)
        {
            // The constructor creates fresh adjustors at the default span, and their centers are
            // then overwritten with this point's. Data is assigned as the same reference, and the
            // copy is added to the same line.
            LineControler newLineControler = new LineControler(newID, centerPosition, lineType, line);

            newLineControler.LeftCurveAdjustor.CenterPosition = leftCurveAdjustor.CenterPosition;
            newLineControler.RightCurveAdjustor.CenterPosition = rightCurveAdjustor.CenterPosition;

            newLineControler.Data = Data;

            line.AddLineControler(newLineControler);

            return newLineControler;
        }
    }
}
