/*
 * Implements a draggable adjustor handle tied to a LineControler, tracking its center, its
 * control's top-left corner, an adjust position with a logical counterpart, and a hit-test
 * rectangle centred on the center. UpdateRenderPosition is the central recompute: it places the
 * control, takes the center as the adjust position only if the Line accepts it (otherwise the Line
 * sets it), then refreshes the logical position and the rectangle. Move applies the offset first,
 * then asks the Line, optionally realigns the sibling adjustor through the LineControler, and
 * finally redraws the controler and line. SaveData and LoadData add both adjust positions to the
 * base dictionary.
 */
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Events;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace CurveDataEditControlLib.Elements
{
    public class CurveAdjustor : BaseElement
    {
        /// <summary>
        /// Render-space point; the AdjustPosition setter keeps logicalAdjustPosition in step, but
        /// writes to this field directly do not.
        /// </summary>
        private Point adjustPosition;
        /// <summary>
        /// 调节位置相对坐标点，用于保存数据
        /// </summary>
        private Point logicalAdjustPosition;
        private readonly LineControler currentLineControler;
        private CurveAdjustorControl currentCurveAdjustorControl;
        /// <summary>
        /// Its size is fixed here; UpdateRegionRect moves only its location.
        /// </summary>
        private Rect regionRect = new Rect(new Point(0, 0), GraphSetting.CurveAdjustorAdjustSize);
        private bool visible;
        /// <summary>
        /// The LineControler is assigned before Init because Init reaches the GraphManager through
        /// it.
        /// </summary>
        public CurveAdjustor(int id, Point centerPosition, LineControler lineControler) : base(id)
        {
            this.centerPosition = centerPosition;
            currentLineControler = lineControler;
            Init();
        }

        internal bool Visible
        {
            get => visible;
            set
            {
                if (visible != value)
                {
                    visible = value;
                    UpdateControlVisible();
                }
            }
        }
        internal GraphManager CurrentGraphManager => currentLineControler.CurrentGraphManager;
        /// <summary>
        /// Setting this also converts the point to logical coordinates with the current
        /// GraphManager.
        /// </summary>
        internal Point AdjustPosition
        {
            get => adjustPosition;
            set
            {
                adjustPosition = value;
                UpdateLogicalAdjustPosiiton();
            }
        }
        internal Point LogicalAdjustPosition { get => logicalAdjustPosition; }
        /// <summary>
        /// Setting the center triggers the full UpdateRenderPosition recompute, including the
        /// Line's check on the adjust position.
        /// </summary>
        internal Point CenterPosition
        {
            get => centerPosition;
            set
            {
                centerPosition = value;
                UpdateRenderPosition();
            }
        }
        public LineControler LineControler => currentLineControler;
        internal Rect RegionRect => regionRect;
        internal CurveAdjustorControl CurveAdjustorControl => currentCurveAdjustorControl;

        internal Point Position => position;

        protected override void HandleActivatedChanged()
        {
            RefreshControl();
        }
        protected override void HandleSelectedChanged()
        {
            RefreshControl();
        }


        /// <summary>
        /// Centres the hit rectangle on the center; with a 10x10 adjust size and center (50,30) its
        /// location becomes (45,25).
        /// </summary>
        private void UpdateRegionRect()
        {
            Point rp;
            rp = new Point();
            rp.X = centerPosition.X - GraphSetting.CurveAdjustorAdjustSize.Width / 2;
            rp.Y = centerPosition.Y - GraphSetting.CurveAdjustorAdjustSize.Height / 2;
            regionRect.Location = rp;
        }

        #region 数据操作
        /// <summary>
        /// After loading, UpdateRenderPosition rederives the adjust position and the logical
        /// position from the loaded center, so those loaded values can be overwritten.
        /// </summary>
        internal override void LoadData(Dictionary<string, object> elementData)
        {
            base.LoadData(elementData);
            adjustPosition = (Point)elementData["adjustPosition"];
            logicalAdjustPosition = (Point)elementData["logicalAdjustPosition"];
            UpdateRenderPosition();
        }
        internal override Dictionary<string, object> SaveData()
        {
            Dictionary<string, object> elementData = base.SaveData();
            elementData["adjustPosition"] = adjustPosition;
            elementData["logicalAdjustPosition"] = logicalAdjustPosition;
            return elementData;
        }
        #endregion

        private void Init()
        {
            InitControl();
            UpdateRenderPosition();
        }
        private void InitControl()
        {
            currentCurveAdjustorControl = new CurveAdjustorControl(this);
        }
        internal bool PointInControl(Point p)
        {
            return regionRect.Contains(p);
        }

        internal override void RefreshControl()
        {
            currentCurveAdjustorControl.InvalidateVisual();
        }

        private void UpdateControlVisible()
        {
            // The control is put on the canvas only the first time it has no parent, and only if
            // the GraphManager enables line controlers; otherwise just its visibility changes.
            if (currentCurveAdjustorControl.Parent == null && this.LineControler.Line.CurrentGraphManager.EnableLineControler)
            {
                CurrentGraphManager.AddControlToCanvas(currentCurveAdjustorControl);
            }
            currentCurveAdjustorControl.Visibility = visible == true ? Visibility.Visible : Visibility.Hidden;
        }
        /// <summary>
        /// When the Line rejects the center as an adjust position, the Line chooses the adjust
        /// position itself instead.
        /// </summary>
        private void UpdateAdjustPosition()
        {
            if (!CanMove(centerPosition, false))
            {
                currentLineControler.Line.UpdateAdjustPosition(this);
                return;
            }
            AdjustPosition = centerPosition;
        }
        /// <summary>
        /// Works in the opposite direction from UpdateRenderPosition: the logical values stay fixed
        /// and the render points are rederived from them, with no Line check.
        /// </summary>
        internal void AdjustRenderPosition()
        {
            centerPosition = Helper.LogicalPosition2RenderPosition(CurrentGraphManager, logicalPosition);
            adjustPosition = Helper.LogicalPosition2RenderPosition(CurrentGraphManager, logicalAdjustPosition);
            UpdatePosition();
            UpdateRegionRect();
        }
        private void UpdateLogicalAdjustPosiiton()
        {
            logicalAdjustPosition = Helper.RenderPosition2LogicalPosition(CurrentGraphManager, adjustPosition);
        }
        internal void UpdateRenderPosition()
        {
            UpdatePosition();
            UpdateAdjustPosition();
            UpdateLogicalPosition(CurrentGraphManager);
            UpdateRegionRect();
        }
        private void UpdatePosition()
        {
            // Converts center to top-left; with an 8x8 adjustor size, center (100,40) gives
            // position (96,36).
            position = centerPosition + new Vector(-GraphSetting.CurveAdjustorSize.Width / 2, -GraphSetting.CurveAdjustorSize.Height / 2);
            UpdateControlPosition();
        }
        private void UpdateControlPosition()
        {
            Canvas.SetLeft(currentCurveAdjustorControl, position.X);
            Canvas.SetTop(currentCurveAdjustorControl, position.Y);
        }

        /// <summary>
        /// Any adjustor that is not the controler's left one, whichever it is, gets the left one
        /// back.
        /// </summary>
        internal CurveAdjustor GetAnotherCurveAdjustor()
        {
            if (this == currentLineControler.LeftCurveAdjustor)
            {
                return currentLineControler.RightCurveAdjustor;
            }
            else
            {
                return currentLineControler.LeftCurveAdjustor;
            }
        }

        /// <summary>
        /// Moves with no validity check and then runs the full recompute.
        /// </summary>
        internal void ForceMove(Vector moveOffset)
        {
            Point newCenterPosition = centerPosition + moveOffset;
            centerPosition = newCenterPosition;
            UpdateRenderPosition();
        }
        /// <summary>
        /// With balanceCurveAdjustor set, the move is allowed only if the Line also accepts the
        /// position the LineControler derives for the sibling adjustor.
        /// </summary>
        private bool CanMove(Point newCenterPosition, bool balanceCurveAdjustor)
        {
            if (!currentLineControler.Line.CanAdjustCurveAdjustor(this, newCenterPosition))
            {
                return false;
            }
            if (balanceCurveAdjustor)
            {
                CurveAdjustor anotherCurveAdjustor = GetAnotherCurveAdjustor();
                Point anotherCurveAdjustorPosition = currentLineControler.GetAnotherCurveAdjustorCenterPosition(this, newCenterPosition);
                if (!currentLineControler.Line.CanAdjustCurveAdjustor(anotherCurveAdjustor, anotherCurveAdjustorPosition))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// The incoming point is logical; each axis is converted to render space before the offset
        /// from the current center is taken.
        /// </summary>
        public void MoveTo(Point newPosition, bool adjustTheOtherCurveAdjustor)
        {
            newPosition.X = Helper.LogicalX2RenderX(currentLineControler.CurrentGraphManager, newPosition.X);
            newPosition.Y = Helper.LogicalY2RenderY(currentLineControler.CurrentGraphManager, newPosition.Y);
            Vector moveOffset = newPosition - centerPosition;
            Move(moveOffset, adjustTheOtherCurveAdjustor);
            return;
        }
        /// <summary>
        /// The offset is applied before the check, so a rejected position leaves the center moved
        /// and only hands the adjust position back to the Line; the result is true in every case.
        /// </summary>
        internal bool Move(Vector moveOffset, bool adjustTheOtherCurveAdjustor)
        {
            Point newCenterPosition = centerPosition + moveOffset;
            ForceMove(moveOffset);
            if (!CanMove(newCenterPosition, adjustTheOtherCurveAdjustor))
            {
                currentLineControler.Line.UpdateAdjustPosition(this);
            }
            if (adjustTheOtherCurveAdjustor)
            {
                currentLineControler.UpdateCurveAdjustorPosition(this);
            }
            currentLineControler.RefreshControl();
            currentLineControler.Line.RefreshControl();
            return true;
        }



    }
}
