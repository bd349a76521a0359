/*
 * Models one control point on a curve: its render-space center, the frame and logical Y derived
 * from it, its line type, and two curve adjustors created on either side of it. All position
 * changes funnel into Move, which shifts the center, refreshes the control's canvas position,
 * click rectangle, logical position and frame, drags both adjustors by the same offset, then has
 * the owning line re-sort its points and redraw before the graph manager updates key frames and is
 * notified. The point keeps its paired LineControlerControl in step, passes activation and
 * selection up to its line, and shows the adjustors only for visible, selected Bezier points.
 * SaveData and LoadData round-trip type, visibility and adjustor state through string-keyed
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Managers;

namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// Line上的控制点
    /// </summary>
    public class LineControler : BaseElement
    {
        /// <summary>
        /// 控制器在帧坐标系中的帧号
        /// </summary>
        private int frame;

        /// <summary>
        /// 控制器上存储的数据
        /// </summary>
        private object data;

        /// <summary>
        /// 控制器的类型
        /// </summary>
        private LineType lineType;

        /// <summary>
        /// 调整区域矩形框，也即可以进行点击的矩形区域
        /// </summary>
        private Rect regionRect = new Rect(new Point(0, 0), GraphSetting.LineControlerAdjustSize);

        /// <summary>
        /// 是否可见
        /// </summary>
        private bool visible = true;

        /// <summary>
        /// 所属线条
        /// </summary>
        private readonly Line line;

        /// <summary>
        /// 当前控制点所对应的控件
        /// </summary>
        private LineControlerControl currentLineControlerControl;

        /// <summary>
        /// 左曲线调整器
        /// </summary>
        private CurveAdjustor leftCurveAdjustor;

        /// <summary>
        /// 右曲线调整器
        /// </summary>
        private CurveAdjustor rightCurveAdjustor;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">控制器的唯一标识符，在当前线条中是唯一的</param>
        /// <param name="centerPosition">控制点应显示在的渲染坐标系中的位置</param>
        /// <param name="lineType">控制点的类型</param>
        /// <param name="line">控制点所属的曲线</param>
        public LineControler(int id, Point centerPosition, LineType lineType, Line line)
            : base(id)
        {
            // Set before Init because InitControl places both adjustors relative to this center.
            this.centerPosition = centerPosition;
            this.lineType = lineType;
            // Must be assigned before Init: CurrentGraphManager reads through line, and
            // InitControl allocates adjustor IDs from that manager.
            this.line = line;

            Init();
        }

        /// <summary>
        /// Read through the line each time rather than stored on the point.
        /// </summary>
        internal GraphManager CurrentGraphManager { get { return line.CurrentGraphManager; } } 
        /// <summary>
        /// 获取或设置控制器是否可见
        /// </summary>
        internal bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                // Assigning the same value does nothing; a change hides or shows the control and
                // recomputes adjustor visibility.
                if (visible != value)
                {
                    visible = value;
                    UpdateControlVisible();
                }
            }
        }

        /// <summary>
        /// 在控制点上存储的数据
        /// </summary>
        public object Data
        {
            get
            {
                return data;
            }
            set
            {
                // Stored as given; Copy hands the same object to the new point.
                data = value;
            }
        }

        /// <summary>
        /// 控制器对应的帧
        /// </summary>
        public int Frame
        {
            get
            {
                return frame;
            }
        }

        /// <summary>
        /// 控制器对应的Y值
        /// </summary>
        public double Y
        {
            get
            {
                // Comes from logicalPosition, which UpdateRenderPosition refreshes after each
                // move, not from render coordinates.
                return logicalPosition.Y;
            }
        }

        /// <summary>
        /// 获取控制器的中心位置
        /// </summary>
        internal Point CenterPosition
        {
            get
            {
                return centerPosition;
            }
        }

        /// <summary>
        /// 获取控制器的左曲线调整器
        /// </summary>
        public CurveAdjustor LeftCurveAdjustor
        {
            get
            {
                return leftCurveAdjustor;
            }
        }

        /// <summary>
        /// 获取控制器的右曲线调整器
        /// </summary>
        public CurveAdjustor RightCurveAdjustor
        {
            get
            {
                return rightCurveAdjustor;
            }
        }

        /// <summary>
        /// 获取控制器所在的线条
        /// </summary>
        public Line Line
        {
            get
            {
                return line;
            }
        }

        /// <summary>
        /// 获取或设置控制器的类型
        /// </summary>
        public LineType LineType
        {
            get
            {
                return lineType;
            }
            set
            {
                // A real change resets adjustor positions when switching to Bezier, then redraws
                // this point (its connectors depend on type) and the line, and finally updates
                // adjustor visibility.
                if (lineType != value)
                {
                    lineType = value;
                    if (lineType == LineType.Bezier)
                    {
                        line.ResetCurveAdjustorPosition(this);
                    }
                    RefreshControl();
                    line.RefreshControl();
                    UpdateLineAdjustorVisible();
                }
            }
        }

        /// <summary>
        /// 获取调整区域矩阵框
        /// </summary>
        internal Rect RegionRect
        {
            get
            {
                return regionRect;
            }
        }

        /// <summary>
        /// 获取控制器对应的控件
        /// </summary>
        internal LineControlerControl LineControlerControl
        {
            get
            {
                return currentLineControlerControl;
            }
        }

        internal Point Position
		{
            get
			{
                // Top-left corner of the control, i.e. the center minus half of LineControlerSize,
                // as set in UpdatePosition.
                return position;
			}
		}

        /// <summary>
        /// 处理激活性发生变化
        /// </summary>
        protected override void HandleActivatedChanged()
        {
            // Activation is mirrored onto the owning line before this point repaints.
            line.Activated = activated;

            RefreshControl();
        }

        /// <summary>
        /// 处理选择行发生变化
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            line.Selected = selected;

            RefreshControl();
            // Selection also decides whether the adjustors are shown, so their visibility is
            // recomputed.
            UpdateLineAdjustorVisible();
        }

        internal override Dictionary<string, object> SaveData()
		{
            Dictionary<string, object> result = base.SaveData();

            // These keys must match the ones LoadData reads back.
            result["lineType"] = LineType;
            result["visible"] = visible;
            result["leftCurveAdjustorData"] = leftCurveAdjustor.SaveData();
            result["rightCurveAdjustorData"] = rightCurveAdjustor.SaveData();

            return result;
		}

        internal override void LoadData(Dictionary<string, object> elementData)
		{
            base.LoadData(elementData);

            // Frame has no key of its own, so it is recomputed from logicalPosition once the base
            // data is loaded.
            UpdateFrame();
            // Assigned through the properties so their side effects run: the LineType setter may
            // reset adjustors and redraw, and Visible updates the control.
            LineType = (LineType)elementData["lineType"];
            Visible = (bool)elementData["visible"];
            // Moving to the current center is a zero offset, but it still runs Move's full chain:
            // render position, region rect, logical position and frame, line re-sort and redraw,
            // key-frame update and the move notification.
            MoveTo(centerPosition);
            // Adjustor data is applied last so saved adjustor positions replace any reset done by
            // the LineType setter or the move above.
            var leftCurveAdjustorData = elementData["leftCurveAdjustorData"] as Dictionary<string, object>;
            LoadCurveAjustorData(leftCurveAdjustor, leftCurveAdjustorData);
            var rightCurveAdjustorData = elementData["rightCurveAdjustorData"] as Dictionary<string, object>;
            LoadCurveAjustorData(rightCurveAdjustor, rightCurveAdjustorData);
		}

        private void LoadCurveAjustorData(CurveAdjustor curveAdjustor, Dictionary<string,object> curveAjdustorData)
		{
            curveAdjustor.LoadData(curveAjdustorData);
		}

        /// <summary>
        /// 更新Visiable属性
        /// </summary>
        private void UpdateControlVisible()
        {
            currentLineControlerControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
            UpdateLineAdjustorVisible();
        }

        /// <summary>
        /// 刷新控件对应的控件
        /// </summary>
        internal override void RefreshControl()
        {
            // InvalidateVisual makes WPF call OnRender again, which re-reads this point's state.
            currentLineControlerControl.InvalidateVisual();
        }

        /// <summary>
        /// 判断指定位置点是否在当前控制点的位置
        /// </summary>
        /// <param name="p">要判断的点</param>
        /// <returns>如果在当前控制点的调整区间则返回true否则返回false</returns>
        internal bool PointInControl(Point p)
        {
            // The hit area uses LineControlerAdjustSize around the center, which need not equal
            // the drawn LineControlerSize.
            return regionRect.Contains(p);
        }

        /// <summary>
        /// 更新控制点上的“左曲线调整器”和“右曲线调整器”的可见性
        /// </summary>
        internal void UpdateLineAdjustorVisible()
        {
            // All three must hold; e.g. a selected, visible Linear point still hides both
            // adjustors.
            bool lineAdjustorVisible = visible && selected && lineType == LineType.Bezier;
            leftCurveAdjustor.Visible = lineAdjustorVisible;
            rightCurveAdjustor.Visible = lineAdjustorVisible;
        }

        /// <summary>
        /// 检查当前控制点的位置是否有效
        /// </summary>
        /// <returns>如果当前控制点所在的位置可用则返回true否则返回false</returns>
        internal bool CheckPositionValid()
        {
            return line.CanAdjustLineControler(this);
        }

        /// <summary>
        /// 校正“左、右曲线调整器”的渲染位置
        /// </summary>
        private void AdjustCurveAdjustorRenderPosition()
        {
            leftCurveAdjustor.AdjustRenderPosition();
            rightCurveAdjustor.AdjustRenderPosition();
        }

        /// <summary>
        /// 获取在指定坐标点所在的CurveAdjustor对象
        /// </summary>
        /// <param name="p">指定的坐标点</param>
        /// <returns>返回点所在的对象如果没有对象在那往返回null</returns>
        internal CurveAdjustor GetCurveAdjustorInPoint(Point p)
        {
            // The left adjustor is tested first, so where both contain the point the left one is
            // returned.
            if (leftCurveAdjustor.PointInControl(p))
            {
                return leftCurveAdjustor;
            }
            else if (rightCurveAdjustor.PointInControl(p))
            {
                return rightCurveAdjustor;
            }
            return null;
        }

        private void MoveCurveAdjustor(Vector moveOffset)
        {
            // Both adjustors shift by the same offset, keeping their placement relative to the
            // center.
            leftCurveAdjustor.ForceMove(moveOffset);
            rightCurveAdjustor.ForceMove(moveOffset);
        }

        internal Point GetAnotherCurveAdjustorCenterPosition(CurveAdjustor curveAdjustor, Point curveAdjustorCenterPosition)
        {
            // Reflects the given center through this point's center; e.g. center (100,50) and
            // adjustor at (80,60) give (120,40).
            double x = centerPosition.X * 2 - curveAdjustorCenterPosition.X;
            double y = centerPosition.Y * 2 - curveAdjustorCenterPosition.Y;
            Point anotherCenterPosition = new Point(x, y);
            return anotherCenterPosition;
        }

        internal void UpdateCurveAdjustorPosition(CurveAdjustor curveAdjustor)
        {
            // Keeps the pair mirrored: the other adjustor is moved by the difference between its
            // mirrored target and its current center.
            Point anotherCenterPosition = GetAnotherCurveAdjustorCenterPosition(curveAdjustor, curveAdjustor.CenterPosition);
            CurveAdjustor anotherCurveAdjustor = curveAdjustor.GetAnotherCurveAdjustor();
            Vector offset = anotherCenterPosition - anotherCurveAdjustor.CenterPosition;
            anotherCurveAdjustor.Move(offset, false);
        }

        /// <summary>
        /// 校正控制器的渲染位置
        /// </summary>
        internal void AdjustRenderPosition()
        {
            // The logical position is kept and the render center recomputed from it, then
            // everything derived from the center is refreshed.
            centerPosition = Helper.LogicalPosition2RenderPosition(CurrentGraphManager, logicalPosition);

            UpdateRenderPosition();

            AdjustCurveAdjustorRenderPosition();

            // Only Bezier points draw connector lines, which depend on the adjustor positions just
            // adjusted; other types draw only the rectangle.
            if (lineType == LineType.Bezier)
            {
                RefreshControl();
            }
        }

        /// <summary>
        /// 更新控制器的RegionRect属性
        /// </summary>
        private void UpdateRegionRect()
        {
            Point p = default(Point);
            // Centers the hit rectangle; e.g. center (100,50) with adjust size 20x20 puts its
            // top-left at (90,40).
            p.X = centerPosition.X - GraphSetting.LineControlerAdjustSize.Width / 2;
            p.Y = centerPosition.Y - GraphSetting.LineControlerAdjustSize.Height / 2;
            regionRect.Location = p;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The control is created first because UpdateRenderPosition positions it on the
            // canvas.
            InitControl();
            UpdateRegionRect();
            UpdateRenderPosition();
        }

        /// <summary>
        /// 初始化Control
        /// </summary>
        private void InitControl()
        {
            currentLineControlerControl = new LineControlerControl(this);

            // Each adjustor gets its own ID from the element manager.
            int curveAdjustorID = CurrentGraphManager.CurrentElementManager.AllocateCurveAdjustorID();
            // Adjustors sit CurveAdjustorSpan scaled by CanvasXScale to the left and right at the
            // same Y; e.g. span 20 and scale 1.5 put them 30 either side.
            Point leftCurveAdjustorPosition = new Point(centerPosition.X - GraphSetting.CurveAdjustorSpan * CurrentGraphManager.CanvasXScale, 
                                                        centerPosition.Y);
            leftCurveAdjustor = new CurveAdjustor(curveAdjustorID, leftCurveAdjustorPosition, this);

            curveAdjustorID = CurrentGraphManager.CurrentElementManager.AllocateCurveAdjustorID();
            Point rightCurveAdjustorPosition = new Point(centerPosition.X + GraphSetting.CurveAdjustorSpan * CurrentGraphManager.CanvasXScale, 
                                                         centerPosition.Y); 
            rightCurveAdjustor = new CurveAdjustor(curveAdjustorID, rightCurveAdjustorPosition, this);
        }

        /// <summary>
        /// 更新控制点的渲染位置
        /// </summary>
        private void UpdateRenderPosition()
        {
            // Order matters: position and region come from the center, and UpdateFrame reads
            // logicalPosition, so it runs after UpdateLogicalPosition.
            UpdatePosition();
            UpdateRegionRect();
            UpdateLogicalPosition(CurrentGraphManager);
            UpdateFrame();
        }

        /// <summary>
        /// 更新Frame属性
        /// </summary>
        private void UpdateFrame()
        {
            frame = Helper.LogicalX2Frame(CurrentGraphManager, logicalPosition.X);
        }

        /// <summary>
        /// 更新Position属性
        /// </summary>
        private void UpdatePosition()
        {
            // E.g. center (100,50) with a 10x10 size gives a top-left of (95,45), used for
            // Canvas.Left and Canvas.Top.
            position = centerPosition + new Vector(-GraphSetting.LineControlerSize.Width / 2, -GraphSetting.LineControlerSize.Height / 2);
            Canvas.SetLeft(currentLineControlerControl, position.X);
            Canvas.SetTop(currentLineControlerControl, position.Y);
        }

        /// <summary>
        /// 判断控制点是否可以移动指定的偏移量
        /// </summary>
        /// <param name="moveOffset">移动的偏移量</param>
        /// <returns></returns>
        internal bool CanMove(Vector moveOffset)
        {
            // Tests the target center without moving; Move performs no such check itself.
            Point newCenterPosition = centerPosition + moveOffset;
            return Helper.CheckLineControlerCenterPositionValid(line, newCenterPosition);
        }

        /// <summary>
        /// 移动当前控制器到指定的位置
        /// </summary>
        /// <param name="newFrame">新的帧坐标</param>
        /// <param name="newY">新的Y坐标</param>
        public void MoveTo(int newFrame, double newY)
        {
            // Converts frame and logical Y to render coordinates; after the move the canvas may be
            // resized to fit and an after-moved event is raised, on top of the move notification
            // raised inside Move.
            Point newPosition = new Point(Helper.Frame2RenderX(line.CurrentGraphManager, newFrame), 
                                          Helper.LogicalY2RenderY(line.CurrentGraphManager, newY));
            MoveTo(newPosition);
            GraphManager graphManager = line.CurrentGraphManager;
            graphManager.CheckAndResizeCanvas(newPosition);
            graphManager.InvokeAfterLineControlerMoved(this);
        }

        /// <summary>
        /// 移动当前控制点到指定的新位置
        /// </summary>
        /// <param name="newPosition">新位置</param>
        internal void MoveTo(Point newPosition)
        {
            // Expressed as an offset from the current center so the adjustors follow by the same
            // amount.
            Vector moveOffset = newPosition - centerPosition;
            Move(moveOffset);
        }

        /// <summary>
        /// 按指定偏移量移动当前控制器
        /// </summary>
        /// <param name="moveOffset">偏移量点</param>
        internal void Move(Vector moveOffset)
        {
            // The center changes first; every later step derives from it.
            centerPosition += moveOffset;
            UpdateRenderPosition();
            MoveCurveAdjustor(moveOffset);
            // The new center may place this point elsewhere among the line's points, so the line
            // re-sorts before redrawing.
            line.SortLineControler();
            line.RefreshControl();
            GraphManager graphManager = line.CurrentGraphManager;
            graphManager.UpdateKeyFrame();
            graphManager.InvokeOnLineControlerMove(this);
        }

        internal LineControler Copy(int newID)
        {
            // The new point starts with default adjustors, whose centers are then set to match the
            // source's adjustors before it is added to the same line.
            LineControler lineControler = new LineControler(newID, centerPosition, lineType, line);
            lineControler.LeftCurveAdjustor.CenterPosition = leftCurveAdjustor.CenterPosition;
            lineControler.RightCurveAdjustor.CenterPosition = rightCurveAdjustor.CenterPosition;
            lineControler.Data = Data;
            line.AddLineControler(lineControler);
            return lineControler;
        }
    }
}
