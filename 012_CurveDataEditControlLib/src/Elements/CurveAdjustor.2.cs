/*
 * A draggable handle that sets the curvature of one line segment, owned by a LineControler that
 * also holds a sibling handle. It tracks a center point (render coordinates, with a logical twin
 * kept by the base class) and a separate adjust point whose logical twin is recomputed whenever
 * the AdjustPosition setter runs. Moves go Move → ForceMove → UpdateRenderPosition, which
 * recomputes the top-left position, the adjust point, the logical center and the hit region.
 * CanMove is checked only afterwards, and on rejection the Line recomputes the adjust point while
 * the center stays moved. AdjustRenderPosition works the other way, rebuilding render coordinates
 * from the stored logical ones, and LoadData/SaveData persist the adjust point under two
 * dictionary keys.
 */
using System.Windows;
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Utils;
using System.Windows.Controls;

namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// 曲线线段调整点类，用于控制曲线线段曲率。
    /// </summary>
    public class CurveAdjustor : BaseElement
    {
        #region Fields
        /// <summary>
        /// 滑块最终渲染位置。
        /// </summary>
        Point adjustPosition;

        /// <summary>
        /// 调整点逻辑位置。
        /// </summary>
        Point logicalAdjustPosition;

        /// <summary>
        /// 调整点可拖放区域。
        /// </summary>
        Rect regionRect = new Rect(new Point(0, 0), GraphSetting.CurveAdjustorAdjustSize);

        /// <summary>
        /// 当前曲线线段控制器。
        /// </summary>
        readonly LineControler currentLineControler;

        /// <summary>
        /// 当前曲线线段调整点Control。
        /// </summary>
        CurveAdjustorControl currentCurveAdjustorControl;

        /// <summary>
        /// 调整点是否可见。
        /// </summary>
        bool visible;
        #endregion


        #region Constructors
        /// <summary>
        /// 初始化一个曲线线段调整点类实例。
        /// </summary>
        /// <param name="id">曲线线段调整点ID。</param>
        /// <param name="centerPosition">中心点渲染位置。</param>
        /// <param name="lineControler">当前曲线线段控制器。</param>
        public CurveAdjustor(int id, Point centerPosition, LineControler lineControler)
            : base(id)
        {
            //初始化基本属性
            this.centerPosition = centerPosition;
            // Must be assigned before Init runs, because UpdateRenderPosition reaches the graph
            // manager and the segment's Line through this reference; a still-null field would
            // throw during the first layout.
            this.currentLineControler = lineControler;

            //初始化
            Init();
        }
        #endregion


        #region Properties
        /// <summary>
        /// 调整点是否可见。
        /// </summary>
        internal bool Visible
        {
            get { return visible; }
            set
            {
                // The field starts as false, so assigning false to a new instance is a no-op and
                // UpdateControlVisible is not called.
                if (visible != value)
                {
                    visible = value;
                    UpdateControlVisible();
                }
            }
        }

        /// <summary>
        /// 当前图表管理器。
        /// </summary>
        internal Managers.GraphManager CurrentGraphManager
        {
            // Not cached; each read goes through the owning line controller, so coordinate
            // conversions always use that controller's current manager.
            get { return currentLineControler.CurrentGraphManager; }
        }

        /// <summary>
        /// 滑块最终渲染位置。
        /// </summary>
        internal Point AdjustPosition
        {
            get { return adjustPosition; }
            // Setting through the property keeps the logical adjust point in step; code that
            // writes the field directly (LoadData, AdjustRenderPosition) skips that recomputation.
            set
            {
                adjustPosition = value;
                UpdateLogicalAdjustPosiiton();
            }
        }

        /// <summary>
        /// 滑块逻辑位置。
        /// </summary>
        internal Point LogicalAdjustPosition
        {
            // Read-only; it changes only through the AdjustPosition setter and LoadData, and
            // AdjustRenderPosition reads it without changing it.
            get { return logicalAdjustPosition; }
        }

        /// <summary>
        /// 中心点渲染位置。
        /// </summary>
        internal Point CenterPosition
        {
            get { return centerPosition; }
            // Accepted without any bounds check; only the adjust point derived in
            // UpdateRenderPosition is validated through CanMove.
            set
            {
                centerPosition = value;

                //刷新
                UpdateRenderPosition();
            }
        }

        /// <summary>
        /// 调整点对应的曲线线段控制器。
        /// </summary>
        public LineControler LineControler
        {
            get { return currentLineControler; }
        }

        /// <summary>
        /// 调整点可拖放区域。
        /// </summary>
        internal Rect RegionRect
        {
            // Hit-test area sized by CurveAdjustorAdjustSize and centered on the center point,
            // which can differ from the drawn size CurveAdjustorSize used for Position.
            get { return regionRect; }
        }

        /// <summary>
        /// 调整点对应的Control。
        /// </summary>
        internal CurveAdjustorControl CurveAdjustorControl
        {
            get { return currentCurveAdjustorControl; }
        }

        /// <summary>
        /// 控件左上角渲染位置。
        /// </summary>
        internal Point Position
        {
            // Top-left corner of the drawn control: the center minus half of CurveAdjustorSize.
            get { return position; }
        }
        #endregion

        #region HandleFunctions
        /// <summary>
        /// 处理元素的激活状态变更。
        /// </summary>
        protected override void HandleActivatedChanged()
        {
            // Activation only changes appearance, so the control is repainted without touching any
            // position.
            RefreshControl();
        }

        /// <summary>
        /// 处理元素的选中状态变更。
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            RefreshControl();
        }

        /// <summary>
        /// 更新区域矩形。
        /// </summary>
        void UpdateRegionRect()
        {
            // Centers the region on the center point: with a 20 by 20 adjust size and center (100,
            // 50), the location becomes (90, 40).
            Point newLocation = new Point();
            newLocation.X = centerPosition.X - GraphSetting.CurveAdjustorAdjustSize.Width / 2;
            newLocation.Y = centerPosition.Y - GraphSetting.CurveAdjustorAdjustSize.Height / 2;

            // The size set by the field initializer is kept; only the location moves.
            regionRect.Location = newLocation;
        }
        #endregion

        /// <summary>
        /// 加载数据。
        /// </summary>
        /// <param name="elementData">元素数据。</param>
        internal override void LoadData(System.Collections.Generic.Dictionary<string, object> elementData)
        {
            base.LoadData(elementData);

            // The indexer throws if a key is missing and the cast throws if the value is not a
            // Point; the fields are written directly, so the setter's logical recomputation is
            // skipped.
            this.adjustPosition = (Point)elementData["adjustPosition"];
            this.logicalAdjustPosition = (Point)elementData["logicalAdjustPosition"];

            // UpdateRenderPosition runs UpdateAdjustPosition, so the loaded adjust point can be
            // replaced right away by the center or by the Line's recomputed value.
            UpdateRenderPosition();
        }

        /// <summary>
        /// 保存数据。
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, object> SaveData()
        {
            System.Collections.Generic.Dictionary<string, object> resultDictionary = base.SaveData();

            // Key names must match the ones LoadData reads.
            resultDictionary["adjustPosition"] = this.adjustPosition;
            resultDictionary["logicalAdjustPosition"] = this.logicalAdjustPosition;

            return resultDictionary;
        }


        #region General FuncStructions
        /// <summary>
        /// 初始化。
        /// </summary>
        void Init()
        {
            //初始化Control
            InitControl();

            // Must follow InitControl, because positioning sets Canvas attached properties on the
            // control instance.
            UpdateRenderPosition();
        }

        /// <summary>
        /// 初始化Control。
        /// </summary>
        void InitControl()
        {
            currentCurveAdjustorControl = new CurveAdjustorControl(this);
        }

        /// <summary>
        /// 判断指定点是否在区域内部。
        /// </summary>
        /// <param name="p">指定点。</param>
        /// <returns></returns>
        internal bool PointInControl(Point p)
        {
            return this.regionRect.Contains(p);
        }

        /// <summary>
        /// 刷新。
        /// </summary>
        internal override void RefreshControl()
        {
            this.currentCurveAdjustorControl.InvalidateVisual();
        }

        /// <summary>
        /// 更新Control可见性。
        /// </summary>
        void UpdateControlVisible()
        {
            // Hidden keeps the control's layout slot, unlike Collapsed.
            currentCurveAdjustorControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
        }
        
        /// <summary>
        /// 根据中心点渲染坐标更新滑块渲染位置。
        /// </summary>
        void UpdateAdjustPosition()
        {
            //判断能否移动，若不能移动则还原
            if (!CanMove(centerPosition, false))
            {
                // The center is not a legal spot for the slider, so the Line works out the adjust
                // point for this handle.
                currentLineControler.Line.UpdateAdjustPosition(this);
            }
            else
            {
                // Going through the property also refreshes the logical adjust point.
                AdjustPosition = centerPosition;
            }
        }

        /// <summary>
        /// 调整渲染坐标。
        /// </summary>
        internal void AdjustRenderPosition()
        {
            //以逻辑坐标为准，计算出合理的渲染坐标
            this.centerPosition = Helper.LogicalPosition2RenderPosition(CurrentGraphManager, this.logicalPosition);

            //同理更新数据滑块渲染位置
            this.adjustPosition = Helper.LogicalPosition2RenderPosition(CurrentGraphManager, this.logicalAdjustPosition);

            //根据新的逻辑坐标更新渲染坐标
            UpdatePosition();

            //更新区域
            UpdateRegionRect();
        }

        /// <summary>
        /// 根据渲染坐标计算出新的逻辑坐标，并更新。
        /// </summary>
        void UpdateLogicalAdjustPosiiton()
        {
            this.logicalAdjustPosition = Helper.RenderPosition2LogicalPosition(CurrentGraphManager, adjustPosition);
        }
        
        /// <summary>
        /// 更新渲染坐标。
        /// </summary>
        internal void UpdateRenderPosition()
        {
            //更新渲染坐标
            UpdatePosition();

            //根据新的渲染坐标计算出合理的滑块点渲染坐标
            UpdateAdjustPosition();

            //基于新的渲染坐标计算出新的逻辑坐标
            UpdateLogicalPosition(CurrentGraphManager);

            //更新区域
            UpdateRegionRect();
        }

        /// <summary>
        /// 由中心点坐标更新真正的渲染坐标。
        /// </summary>
        void UpdatePosition()
        {
            // With CurveAdjustorSize 10 by 10 and center (100, 50), the control's top-left becomes
            // (95, 45).
            this.position = this.centerPosition + new Vector(-GraphSetting.CurveAdjustorSize.Width / 2, -GraphSetting.CurveAdjustorSize.Height / 2);

            //更新控件坐标
            UpdateControlPosition();
        }

        /// <summary>
        /// 更新控件坐标。
        /// </summary>
        void UpdateControlPosition()
        {
            // These attached properties only place the control when its parent is a Canvas.
            Canvas.SetLeft(currentCurveAdjustorControl, position.X);
            Canvas.SetTop(currentCurveAdjustorControl, position.Y);
        }
        
        /// <summary>
        /// 获取另一个滑块引用。
        /// </summary>
        /// <returns></returns>
        internal CurveAdjustor GetAnotherCurveAdjustor()
        {
            // Returns the right handle only when this is the left one; any other instance gets the
            // left handle.
            return this == currentLineControler.LeftCurveAdjustor ? currentLineControler.RightCurveAdjustor : currentLineControler.LeftCurveAdjustor;
        }
        
        /// <summary>
        /// 强制移动。
        /// </summary>
        /// <param name="moveOffset">移动偏移量。</param>
        internal void ForceMove(Vector moveOffset)
        {
            // Unlike Move, no CanMove check is made here; the center takes the offset
            // unconditionally.
            Point newCenterPoint = centerPosition + moveOffset;

            centerPosition = newCenterPoint;

            //更新渲染坐标
            UpdateRenderPosition();
        }

        /// <summary>
        /// 判断滑块是否可以移动到指定中心点位置上。
        /// </summary>
        /// <param name="newCenterPosition">新中心点坐标。</param>
        /// <param name="balanceCurveAdjustor">是否调整另一个滑块。</param>
        /// <returns>返回指定位置能否移动。</returns>
        bool CanMove(Point newCenterPosition, bool balanceCurveAdjustor)
        {
            // The edit canvas supplies the height used as the lower bound below.
            Canvas canvas = this.currentLineControler.Line.CurrentGraphManager.CurveEditCanvas;

            //判断边界条件
            if (newCenterPosition.X < 0)
                return false;
            // Only X below zero and Y beyond the canvas ActualHeight are rejected here; every
            // other constraint comes from Line.CanAdjustCurveAdjustor.
            if (newCenterPosition.Y > canvas.ActualHeight)
                return false;

            //判断当前滑块是否可以移动到该位置
            if (!currentLineControler.Line.CanAdjustCurveAdjustor(this, newCenterPosition))
                return false;

            //如果需要平衡另一个滑块，则判断另一个滑块是否可以调整到对应的新位置
            if (balanceCurveAdjustor)
            {
                CurveAdjustor anotherCurveAdjustor = GetAnotherCurveAdjustor();

                // The line controller derives the sibling's matching position from this handle's
                // proposed center, and the move fails if the sibling cannot go there.
                Point anotherNewCenterPosition = currentLineControler.GetAnotherCurveAdjustorCenterPosition(this, newCenterPosition);

                if (!currentLineControler.Line.CanAdjustCurveAdjustor(anotherCurveAdjustor, anotherNewCenterPosition))
                    return false;
            }

            return true;
        }
        
        /// <summary>
        /// 移动滑块到指定逻辑位置。
        /// </summary>
        /// <param name="newPosition">滑块新中心点逻辑位置。</param>
        /// <param name="adjustTheOtherCurveAdjustor">是否调整另一个滑块。</param>
        public void MoveTo(Point newPosition, bool adjustTheOtherCurveAdjustor)
        {
            //将新中心点的逻辑坐标转化为渲染坐标
            newPosition.X = Helper.LogicalX2RenderX(currentLineControler.CurrentGraphManager, newPosition.X);
            // Both axes are converted in place on newPosition, a copy of the caller's Point
            // struct, so the caller's value is untouched and the offset below is taken in render
            // space.
            newPosition.Y = Helper.LogicalY2RenderY(currentLineControler.CurrentGraphManager, newPosition.Y);

            //计算中心点移动偏移量
            Vector moveOffset = newPosition - centerPosition;

            //试行移动滑块
            Move(moveOffset, adjustTheOtherCurveAdjustor);
        }

        /// <summary>
        /// 移动滑块。
        /// </summary>
        /// <param name="moveOffset">移动偏移量。</param>
        /// <param name="adjustTheOtherCurveAdjustor">是否平衡另一个滑块。</param>
        /// <returns>返回移动是否有效。</returns>
        internal bool Move(Vector moveOffset, bool adjustTheOtherCurveAdjustor)
        {
            //计算出移动的新位置
            Point newCenterPoint = centerPosition + moveOffset;

            //强制将估计的中心点渲染坐标赋给中心点并更新渲染坐标
            ForceMove(moveOffset);

            //判断试行后的位置是否可以移动
            if (!CanMove(newCenterPoint, adjustTheOtherCurveAdjustor))
            {
                //若不能移动则更新渲染坐标
                currentLineControler.Line.UpdateAdjustPosition(this);
            }

            //调整另一个滑块的位置
            if (adjustTheOtherCurveAdjustor)
            {
                // Runs whether or not CanMove accepted the target, so the sibling is rebalanced
                // against wherever this handle ended up.
                currentLineControler.UpdateCurveAdjustorPosition(this);
            }

            //刷新滑块以及曲线线段控制器对应的Control
            currentLineControler.RefreshControl();
            // Both the controller's control and the segment's control are repainted so the curve
            // reflects the new handle positions.
            currentLineControler.Line.RefreshControl();

            // Every path returns true, including the one where CanMove rejected the target.
            return true;
        }
        #endregion
    }
}
