/*
 * Models one clip on a timeline track. It keeps a render-space left edge and a width split into a
 * base part and a repeated copy part, and converts these into begin, end and copy-end frames
 * through ElementManager. Logical, scale-independent copies of the position and widths let
 * AdjustPosition rebuild the render values after the graph's scale changes. Hover and press events
 * from the NodeControl pick an adjust mode (resize, copy or move) that is handed to the
 * GraphManager. The clip also owns and serialises a set of FrameControler objects, and batches
 * their canvas redraws with a lock flag. Move, Resize and Copy check the new geometry against the
 * sequence before changing any field. They then refresh the control, the frame values and the
 * sequence group's region width.
 */
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Canvas = System.Windows.Controls.Canvas;

namespace AnimationTimeShaftControlLib.Elements
{
    public class NodeElement : BaseElement
    {
        /// <summary>
        /// First frame of the base part, derived from the left edge; FrameControler frames are
        /// checked against this and endFrame.
        /// </summary>
        private int beginFrame;
        /// <summary>
        /// Frame at the end of the base part (BaseEnd), not of the whole width including copies.
        /// </summary>
        private int endFrame;
        /// <summary>
        /// Frame at End, the right edge of the full width including the copy part.
        /// </summary>
        private int copyEndFrame;
        /// <summary>
        /// Logical width the clip was created with; Scale divides the current logical base width by
        /// it.
        /// </summary>
        private double initialBaseWidth;
        /// <summary>
        /// Render width of one instance; Width is always baseWidth + copyWidth, recomputed by
        /// UpdateWidth.
        /// </summary>
        private double baseWidth;
        /// <summary>
        /// Logical counterpart of baseWidth, refreshed by UpdateLogicalWidth and used by
        /// AdjustWidth to rebuild render widths.
        /// </summary>
        private double logicalBaseWidth;
        /// <summary>
        /// Render width of the repeated part to the right of the base; zero when there are no
        /// copies.
        /// </summary>
        private double copyWidth;
        private double logicalCopyWidth;
        /// <summary>
        /// Number of copies from ElementManager.GetCopyCount; it raises the minimum width and
        /// splits resize offsets between base and copy parts.
        /// </summary>
        private int copyCount;
        private int typeID;
        /// <summary>
        /// Frame under the left edge captured by UpdateBeginFrameBeforeMove, so a move can be
        /// compared with where it started.
        /// </summary>
        private int beginFrameBeforeMove;
        /// <summary>
        /// Row within the sequence; CanvasY places rows 24 units apart.
        /// </summary>
        private int canvasIndex;
        private int originCanvasIndex;
        /// <summary>
        /// Hit regions in NodeControl-local coordinates: resize regions cover the lower half of
        /// each edge, copy regions the upper half, each 10 wide.
        /// </summary>
        private Rect leftResizeRegion;
        private Rect rightResizeRegion;
        private Rect leftCopyRegion;
        private Rect rightCopyRegion;
        private bool moving;
        /// <summary>
        /// While true, RefreshFrameControlerControl returns at once and GetFrameControlerGroup
        /// yields nothing; batch operations set it so they redraw once at the end.
        /// </summary>
        private bool lockRefreshFrameControlerControl;
        /// <summary>
        /// While true, the X, end and width checks all pass, so AdjustPosition can reapply logical
        /// values without being rejected.
        /// </summary>
        private bool suspendLayout;
        private bool canSplit;
        private bool previewMode;
        /// <summary>
        /// Cleared at the start of each Resize and set when CheckAndResetFrameControlerFrame shifts
        /// the controllers.
        /// </summary>
        private bool frameControlerMovedForLock;
        private AdjustMode currentAdjsutMode;
        private Direction adjustDirection;
        private NodeControl currentNodeControl;
        private SequenceElement currentSequenceElement;
        private double scale = 1;
        private Color backColor = GraphSetting.NodeBaseBackColor;
        private bool canMove = true;
        private bool canResize = true;
        private bool canAddFrameControler = true;
        /// <summary>
        /// Controllers keyed by FrameControler.ID; adding one with an existing ID replaces the old
        /// entry.
        /// </summary>
        private Dictionary<int, FrameControler> frameControlerDic = new Dictionary<int, FrameControler>();

        /// <summary>
        /// The sequence is stored before Init because CurrentGraphManager, which Init uses for unit
        /// conversion, is read through it.
        /// </summary>
        public NodeElement(SequenceElement sequenceElement, int id) : base(id)
        {
            this.currentSequenceElement = sequenceElement;
            Init();
        }

        public bool CanAddFrameControler { get => canAddFrameControler; set => canAddFrameControler = value; }

        public int FrameCoutrolerCount { get => frameControlerDic.Count; }

        /// <summary>
        /// HandleMovingChanged runs only on a real change, so setting the same value twice does not
        /// reset the adjust mode again.
        /// </summary>
        internal bool Moving
        {
            get => moving; set
            {
                if (moving != value)
                {
                    moving = value;
                    HandleMovingChanged();
                }
            }
        }

        public bool CanSplit { get => canSplit; set => canSplit = value; }

        internal int CanvasIndex { get => canvasIndex; set => canvasIndex = value; }

        internal int OriginCanvasIndex { get => originCanvasIndex; set => originCanvasIndex = value; }

        internal bool PreviewMode { get => previewMode; set => previewMode = value; }

        public bool CanMove { get => canMove; set => canMove = value; }

        public bool CanResize { get => canResize; set => canResize = value; }

        public int BeginFrameBeforeMove => beginFrameBeforeMove;

        internal GraphManager CurrentGraphManager => currentSequenceElement.CurrentGraphManager;

        public bool SuspendLayout { get => suspendLayout; set => suspendLayout = value; }

        public Color BackColor { get => backColor; set => backColor = value; }

        public int TypeID { get => typeID; set => typeID = value; }

        public int CopyCount => copyCount;

        public double BaseWidth => baseWidth;

        public double CopyWidth => copyWidth;

        /// <summary>
        /// These private setters update the control's formatted text, so they can only run once
        /// currentNodeControl exists; Init creates the control before the first UpdateElementValue.
        /// </summary>
        public int BeginFrame { get => beginFrame; private set { beginFrame = value; currentNodeControl.CurrentNodeBaseControl.UpdateBeginFrameFormattedText(); } }

        public int EndFrame { get => endFrame; private set { endFrame = value; currentNodeControl.CurrentNodeBaseControl.UpdateEndFrameFormattedText(); } }

        /// <summary>
        /// Counts only the base part; the copied part is not included.
        /// </summary>
        public int FrameCount => endFrame - beginFrame;

        public int CopyEndFrame { get => copyEndFrame; private set { copyEndFrame = value; currentNodeControl.CurrentNodeBaseControl.UpdateCopyEndFrameFormattedText(); } }

        public double Scale { get => scale; private set { scale = value; currentNodeControl.CurrentNodeBaseControl.UpdateFrameCountFormattedText(); } }

        public Direction AdjustDirection => adjustDirection;

        internal AdjustMode AdjustMode => currentAdjsutMode;

        public SequenceElement CurrentSequenceElement { get => currentSequenceElement; set => currentSequenceElement = value; }

        
        internal NodeControl CurrentNodeControl => currentNodeControl;

        /// <summary>
        /// centerPosition.X is used as the left edge: it is passed to Canvas.SetLeft and End adds
        /// the width to it.
        /// </summary>
        internal double X => centerPosition.X;

        /// <summary>
        /// Shifts node-row X into canvas X by the width of the sequence label column.
        /// </summary>
        internal double CanvasX => X + GraphSetting.SequenceLabelWidth;

        /// <summary>
        /// Example: with canvasIndex 2, the node's top is 48 below the sequence's Y.
        /// </summary>
        internal double CanvasY => currentSequenceElement.CenterPosition.Y + canvasIndex * 24d;

        /// <summary>
        /// End includes copies, while BaseEnd stops after the base part; EndFrame comes from
        /// BaseEnd and CopyEndFrame from End.
        /// </summary>
        internal double End => centerPosition.X + width;

        internal double BaseEnd => centerPosition.X + baseWidth;

        internal override void ClearData()
        {
            base.ClearData();
        }

        /// <summary>
        /// The uninited guard makes repeated calls harmless. Events are unbound while
        /// currentNodeControl is still set, because the fields are nulled afterwards.
        /// </summary>
        internal override void Uninit()
        {
            if (uninited)
                return;
            ClearData();
            UnbindEvent();
            currentNodeControl.Uninit();
            currentSequenceElement.RemoveNodeElement(id, true);
            currentNodeControl = null;
            data = null;
            currentSequenceElement = null;
            base.Uninit();
        }

        /// <summary>
        /// Each key must be present and boxed as the exact type cast here (int or double), or the
        /// unboxing cast throws. Fields are written directly, bypassing the text-updating setters.
        /// The calls at the end then rebuild width, position, hit regions and frame values from the
        /// loaded data. The frameControlerData entry is optional.
        /// </summary>
        internal override void SetData(Dictionary<string, object> elementData)
        {
            base.SetData(elementData);
            this.beginFrame = (int)elementData["beginFrame"];
            this.endFrame = (int)elementData["endFrame"];
            this.copyEndFrame=(int)elementData["copyEndFrame"];
            this.initialBaseWidth = (double)elementData["initialBaseWidth"];
            this.baseWidth=(double)elementData["baseWidth"];
            this.logicalBaseWidth = (double)elementData["logicalBaseWidth"];
            this.copyWidth = (double)elementData["copyWidth"];
            this.logicalCopyWidth=(double)elementData["logicalCopyWidth"];
            this.name = elementData["name"] as string;
            this.copyCount = (int)elementData["copyCount"];
            this.typeID = (int)elementData["typeID"];
            this.backColor=Helper.String2Color(elementData["backColor"] as string) ;
            if (elementData.ContainsKey("frameControlerData"))
            {
                Dictionary<int, Dictionary<string, object>> frameControlerData = elementData["frameControlerData"] as Dictionary<int, Dictionary<string, object>>;
                SetFrameControlerData(frameControlerData);
            }
            UpdateWidth();
            UpdateControlPosition();
            UpdateControlWidth();
            UpdateElementValue();
        }

        /// <summary>
        /// Each entry gets a new controller that is loaded from its data and stored under its ID.
        /// It is then moved to its saved frame so its position matches. Because the refresh lock is
        /// not set here, each add triggers a canvas refresh.
        /// </summary>
        private void SetFrameControlerData(Dictionary<int, Dictionary<string, object>> frameControlerData)
        {
            foreach(KeyValuePair<int, Dictionary<string, object>> kvp in frameControlerData)
            {
                FrameControler fc = new FrameControler(0, this);
                fc.SetData(kvp.Value);
                AddFrameControler(fc);
                fc.MoveTo(fc.CurrentFrame);
            }
        }

        /// <summary>
        /// Writes the same keys SetData reads. frameControlerData is always written, even when it
        /// is empty.
        /// </summary>
        internal override Dictionary<string, object> GetData()
        {
            Dictionary<string, object> elementData = base.GetData();
            elementData["beginFrame"] = this.beginFrame;
            elementData["endFrame"] = this.endFrame;
            elementData["copyEndFrame"] = this.copyEndFrame;
            elementData["initialBaseWidth"] = this.initialBaseWidth;
            elementData["baseWidth"] = this.baseWidth;
            elementData["logicalBaseWidth"] = this.logicalBaseWidth;
            elementData["copyWidth"] = this.copyWidth;
            elementData["logicalCopyWidth"] = this.logicalCopyWidth;
            elementData["name"] = name;
            elementData["copyCount"] = this.copyCount;
            elementData["typeID"] = this.typeID;
            elementData["backColor"] = Helper.Color2String(backColor);
            elementData["frameControlerData"] = GetFrameControlerData();
            return elementData;
        }

        /// <summary>
        /// Builds a new dictionary keyed like frameControlerDic, holding each controller's own
        /// GetData output.
        /// </summary>
        private Dictionary<int, Dictionary<string, object>> GetFrameControlerData()
        {
            Dictionary<int, Dictionary<string, object>> frameControlerData = new Dictionary<int, Dictionary<string, object>>();
            foreach (KeyValuePair<int, FrameControler> kvp in frameControlerDic)
            {
                frameControlerData[kvp.Key] = kvp.Value.GetData();
            }
            return frameControlerData;
        }

        /// <summary>
        /// When the node is deactivated the adjust mode is cleared, unless a move is in progress;
        /// in that case the mode is kept until Moving turns false.
        /// </summary>
        protected override void HandleActivatedChanged()
        {
            if (!activated && !moving)
                ResetAdjustMode();
            if (currentNodeControl != null)
                currentNodeControl.UpdateBorderBrush();
        }

        /// <summary>
        /// Losing selection always clears the adjust mode; the border brush is refreshed whenever
        /// the control exists.
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            if (!selected)
                ResetAdjustMode();
            if (currentNodeControl != null)
                currentNodeControl.UpdateBorderBrush();
        }

        protected override void HandleNameChanged()
        {
            currentNodeControl.CurrentNodeBaseControl.UpdateElementNameFormattedText();
            CurrentGraphManager.InvokeNodeNameChanged(this);
        }

        /// <summary>
        /// Ending a move clears the adjust mode that was chosen when the press started.
        /// </summary>
        private void HandleMovingChanged()
        {
            if (uninited) return;
            if (!moving)
                ResetAdjustMode();
        }

        /// <summary>
        /// Redraws only when the mode actually changes, so repeated resets are cheap.
        /// </summary>
        internal void ResetAdjustMode()
        {
            if (currentAdjsutMode != AdjustMode.None)
            {
                currentAdjsutMode = AdjustMode.None;
                RefreshControl();
            }
        }

        /// <summary>
        /// Uses the adjustDirection stored by the last GetAdjustMode call; with Direction.None it
        /// returns GraphSetting.EmptyRect.
        /// </summary>
        internal Rect GetResizeRegion()
        {
            if (adjustDirection == Direction.Left)
                return leftResizeRegion;
            else if (adjustDirection == Direction.Right)
                return rightResizeRegion;
            return GraphSetting.EmptyRect;
        }

        internal Rect GetCopyRegion()
        {
            if (adjustDirection == Direction.Left)
                return leftCopyRegion;
            else if (adjustDirection == Direction.Right)
                return rightCopyRegion;
            return GraphSetting.EmptyRect;
        }

        private void UpdateAdjustRegion()
        {
            UpdateResizeRegion();
            UpdateCopyRegion();
        }

        /// <summary>
        /// Example: with a base control height of 24, both resize regions span y 12–24. With Width
        /// 100 and BorderWidth 1, the right one starts at x 88.
        /// </summary>
        private void UpdateResizeRegion()
        {
            double nodeBaseControlHeight = ElementManager.GetNodeBaseControlHeight(this);
            double resizeRegionHeight = nodeBaseControlHeight / 2.0;
            double resizeRegionOffsetY = nodeBaseControlHeight / 2.0;
            leftResizeRegion = new Rect(0, resizeRegionOffsetY, 10, resizeRegionHeight);
            rightResizeRegion = new Rect(Width - 10 - GraphSetting.BorderWidth * 2, resizeRegionOffsetY, 10, resizeRegionHeight);
        }

        /// <summary>
        /// Same columns as the resize regions but covering the top half. With height 24 the copy
        /// regions span y 0–12, so the two kinds never overlap vertically.
        /// </summary>
        private void UpdateCopyRegion()
        {
            double nodeBaseControlHeight = ElementManager.GetNodeBaseControlHeight(this);
            double copyRegionHeight = nodeBaseControlHeight / 2.0;
            double copyRegionOffsetY = 0;
            leftCopyRegion = new Rect(0, copyRegionOffsetY, 10, copyRegionHeight);
            rightCopyRegion = new Rect(Width - 10 - GraphSetting.BorderWidth * 2, copyRegionOffsetY, 10, copyRegionHeight);
        }

        /// <summary>
        /// The right region is tested first, so on a node narrow enough for both regions to
        /// overlap, Right wins here; IsInCopyRegion tests Left first.
        /// </summary>
        private bool IsInResizeRegion(Point p, out Direction resizeDirection)
        {
            resizeDirection = Direction.None;
            if (rightResizeRegion.Contains(p))
            {
                resizeDirection = Direction.Right;
                return true;
            }
            else if (leftResizeRegion.Contains(p))
            {
                resizeDirection = Direction.Left;
                return true;
            }
            return false;
        }

        private bool IsInCopyRegion(Point p, out Direction copyDirection)
        {
            copyDirection = Direction.None;
            if (leftCopyRegion.Contains(p))
            {
                copyDirection = Direction.Left;
                return true;
            }
            else if (rightCopyRegion.Contains(p))
            {
                copyDirection = Direction.Right;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resize outranks Copy, and both need canResize and a width above NodeMinEditWidth; Copy
        /// also needs the graph's CanCopyNode. Any other point gives Move if canMove, else None.
        /// adjustDirection is rewritten through the out parameters only when those earlier
        /// conditions let the region tests run. Otherwise it keeps its previous value.
        /// </summary>
        private AdjustMode GetAdjustMode(Point p)
        {
            bool baseWidthValid = width > GraphSetting.NodeMinEditWidth;
            if(canResize)
                if (baseWidthValid && IsInResizeRegion(p, out adjustDirection))
                    return AdjustMode.Resize;
            if(canResize)
                if (baseWidthValid && CurrentGraphManager.CanCopyNode && IsInCopyRegion(p, out adjustDirection))
                    return AdjustMode.Copy;
            if (canMove)
                return AdjustMode.Move;
            return AdjustMode.None;
        }

        /// <summary>
        /// Redraws only when the mode differs from the stored one, so hover moves inside one region
        /// cost no repaint.
        /// </summary>
        private void UpdateAdjustMode(Point p)
        {
            AdjustMode newAdjustMode = GetAdjustMode(p);
            bool change = newAdjustMode != currentAdjsutMode;
            currentAdjsutMode = newAdjustMode;
            if (change)
                RefreshControl();
        }

        /// <summary>
        /// Skipped while there is no control or the element is hidden; otherwise only the base
        /// control is invalidated and repainted.
        /// </summary>
        public override void RefreshControl()
        {
            if (currentNodeControl == null || !visible)
                return;
            currentNodeControl.CurrentNodeBaseControl.InvalidateVisual();
        }

        /// <summary>
        /// Honours the batch lock; otherwise it redraws against the current viewport.
        /// </summary>
        internal void RefreshFrameControlerControl()
        {
            if (lockRefreshFrameControlerControl)
                return;
            Rect viewportRect = CurrentGraphManager.GetViewportRect();
            RefreshFrameControlerControl(viewportRect);
        }

        /// <summary>
        /// Returns nothing when the whole node is outside the viewport, so no controller is tested.
        /// Otherwise every controller gets the node's current canvas offset before its own viewport
        /// test, so the test uses up-to-date coordinates.
        /// </summary>
        private List<FrameControler> GetFrameControlerGroup(Rect viewportRect)
        {
            List<FrameControler> returnList = new List<FrameControler>();
            if (currentNodeControl == null || !visible || lockRefreshFrameControlerControl)
                return returnList;
            double currentNodeX = CanvasX;
            double currentNodeEnd = currentNodeX + Width;
            double currentNodeY = CanvasY;
            double currentNodeBottom = currentNodeY + CurrentNodeControl.Height;

            if (currentNodeY > viewportRect.Bottom || currentNodeBottom < viewportRect.Top || currentNodeX > viewportRect.Right || currentNodeEnd < viewportRect.Left)
                return returnList;
            foreach(FrameControler fc in frameControlerDic.Values)
            {
                fc.CanvasOffset = new Size(CanvasX, CanvasY);
                if (fc.IsInViewport(viewportRect))
                    returnList.Add(fc);
            }
            return returnList;
        }

        /// <summary>
        /// When every frame of the clip holds a controller, a rectangle covering the whole node is
        /// passed along as well.
        /// </summary>
        internal void RefreshFrameControlerControl(Rect viewportRect)
        {
            List<FrameControler> frameControlerGroup = GetFrameControlerGroup(viewportRect);
            Nullable<Rect> currentFillRect = null;
            if (IsAllFillFrameControler())
            {
                currentFillRect = new Rect(CanvasX, CanvasY, Width, currentNodeControl.Height);
            }
            CurrentGraphManager.RefreshCanvasFrameControlerControl(id, frameControlerGroup, currentFillRect);
        }

        /// <summary>
        /// Events are bound right after the control is created, and frame values are computed only
        /// now that the text-updating setters have a control to update.
        /// </summary>
        private void InitNodeControl()
        {
            currentNodeControl = new NodeControl(this);
            BindEvent();
            UpdateElementValue();
        }

        /// <summary>
        /// Recomputes hit regions and all formatted text, since the region sizes depend on the base
        /// control's height.
        /// </summary>
        internal void InitAfterControlAdded()
        {
            UpdateAdjustRegion();
            currentNodeControl.CurrentNodeBaseControl.UpdateFormattedText();
        }

        /// <summary>
        /// Hit regions and logical X follow every change of the left edge.
        /// </summary>
        private void UpdateControlPosition()
        {
            Canvas.SetLeft(currentNodeControl, centerPosition.X);
            UpdateAdjustRegion();
            UpdateLogicalX();
        }

        /// <summary>
        /// Order matters: the control width is set first, because the right hit regions use Width.
        /// Frame values and the repaint follow, and finally the sequence group's region width is
        /// updated.
        /// </summary>
        private void UpdateControlWidth()
        {
            currentNodeControl.Width = width;
            UpdateLogicalWidth();
            UpdateAdjustRegion();
            UpdateElementValue();
            RefreshControl();
            UpdateSequenceGroupElementWidth();
        }

        private void UpdateBeginFrame()
        {
            BeginFrame = ElementManager.GetFrameValue(CurrentGraphManager, centerPosition.X);
        }

        public void UpdateBeginFrameBeforeMove()
        {
            beginFrameBeforeMove = ElementManager.GetFrameValue(CurrentGraphManager, centerPosition.X);
            UpdateFrameControlerFrameBeforeMove();
        }

        private void UpdateEndFrame()
        {
            EndFrame = ElementManager.GetFrameValue(CurrentGraphManager, BaseEnd);
        }

        private void UpdateCopyEndFrame()
        {
            CopyEndFrame = ElementManager.GetFrameValue(CurrentGraphManager, End);
        }

        /// <summary>
        /// Example: if logicalBaseWidth is twice initialBaseWidth, Scale is 2.
        /// </summary>
        private void UpdateScale()
        {
            Scale = logicalBaseWidth / initialBaseWidth;
        }

        /// <summary>
        /// Begin, end and copy-end frames are recomputed from the current render geometry, then the
        /// text is redrawn once.
        /// </summary>
        internal void UpdateElementValue()
        {
            UpdateBeginFrame();
            UpdateEndFrame();
            UpdateCopyEndFrame();
            UpdateScale();
            currentNodeControl.CurrentNodeBaseControl.UpdateFormattedText();
        }

        public bool IntersectWith(NodeElement nodeElement)
        {
            return IntersectWith(nodeElement.BeginFrame, nodeElement.EndFrame);
        }

        /// <summary>
        /// True when the given begin or end equals this clip's begin or end, or when the two
        /// ranges overlap by more than a shared end frame.
        /// </summary>
        public bool IntersectWith(int currentBeginFrame, int currentEndFrame)
        {
            if (currentBeginFrame == this.beginFrame || currentEndFrame == this.endFrame)
                return true;
            // Example: this clip 10–20 and another 20–30 share only frame 20, so 20 < 20 fails and
            // the result is false. A clip 12–25 overlaps and returns true.
            return currentBeginFrame < this.endFrame && currentEndFrame > this.beginFrame;
        }

        /// <summary>
        /// Both ends are exclusive: for a clip spanning 10–20, frames 10 and 20 return false and 15
        /// returns true.
        /// </summary>
        internal bool Contains(int frame)
        {
            if (frame > this.beginFrame && frame < this.endFrame)
                return true;
            return false;
        }

        /// <summary>
        /// Checks a render X, not a frame, against the full width including copies. Example: edges
        /// 100 and 200 with deviation 5: 103 and 198 return false, 150 returns true.
        /// </summary>
        internal bool Contains(double xOffset, double deviation)
        {
            if (xOffset > this.centerPosition.X && xOffset < this.End)
            {
                if (xOffset - this.centerPosition.X < deviation)
                    return false;
                if (this.End - xOffset < deviation)
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Identity is the element ID alone, matching GetHashCode.
        /// </summary>
        public bool Equals(NodeElement nodeElement)
        {
            return id == nodeElement.ID;
        }

        public override bool Equals(object obj)
        {
            return obj is NodeElement && Equals(obj as NodeElement);
        }

        public override int GetHashCode()
        {
            return id;
        }

        /// <summary>
        /// copyWidth starts at zero, so the first UpdateWidth makes Width equal the base width. The
        /// default name is built from the ID, for example Clip7 for ID 7. The control is created
        /// last because it needs the geometry computed above.
        /// </summary>
        private void Init()
        {
            initialBaseWidth = GraphSetting.NodeDedaultWidth;
            baseWidth = Helper.LogicalValue2RenderValue(CurrentGraphManager,GraphSetting.NodeDedaultWidth);
            UpdateWidth();
            UpdateLogicalX();
            UpdateLogicalWidth();
            this.name = string.Format("Clip{0}", id);
            InitNodeControl();
        }

        /// <summary>
        /// A node no wider than three border widths is treated as not drawn, and the hit tests
        /// below ignore it.
        /// </summary>
        internal bool CheckCanRender()
        {
            return width > GraphSetting.BorderWidth * 3;
        }

        internal Rect GetElementRect()
        {
            // Uses the full width including copies and a fixed height of 24, the same spacing
            // CanvasY uses between rows.
            Rect rect = new Rect(CanvasX, CanvasY, width, 24d);
            return rect;
        }

        /// <summary>
        /// Expects canvas coordinates; nodes in preview mode or already uninitialised never report
        /// a hit.
        /// </summary>
        internal bool PointInElement(Point p)
        {
            if (uninited || this.previewMode)
                return false;
            if (!CheckCanRender())
                return false;
            return GetElementRect().Contains(p);
        }

        /// <summary>
        /// Any overlap with the given canvas rectangle counts, not only full containment; hidden
        /// nodes are excluded as well.
        /// </summary>
        internal bool ElementInRect(Rect rect)
        {
            if (uninited || this.previewMode || !visible)
                return false;
            if (!CheckCanRender())
                return false;
            Rect elementRect = GetElementRect();
            if (rect.Contains(elementRect) || rect.IntersectsWith(elementRect))
                return true;
            return false;
        }

        /// <summary>
        /// Converts a canvas X into an offset from this node's left edge; for example, canvas X 250
        /// with CanvasX 200 gives 50.
        /// </summary>
        internal double GetRelevateX(double canvasX)
        {
            double relevateX = canvasX - CanvasX;
            return relevateX;
        }

        private void BindEvent()
        {
            currentNodeControl.MouseMove += nodeControl_MouseMove;
            currentNodeControl.MouseLeftButtonDown += nodeControl_MouseLeftButtonDown;
            currentNodeControl.MouseLeftButtonUp += nodeControl_MouseLeftButtonUp;
            currentNodeControl.MouseDown += nodeControl_MouseDown;
            currentNodeControl.MouseDoubleClick += nodeControl_MouseDoubleClick;
            currentNodeControl.MouseLeave += nodeControl_MouseLeave;
            currentNodeControl.DragEnter += nodeControl_DragEnter;
            currentNodeControl.Drop += nodeControl_Drop;
        }

        /// <summary>
        /// Must remove exactly the handlers BindEvent added, so the control no longer calls into
        /// this element after Uninit.
        /// </summary>
        private void UnbindEvent()
        {
            currentNodeControl.MouseMove -= nodeControl_MouseMove;
            currentNodeControl.MouseLeftButtonDown -= nodeControl_MouseLeftButtonDown;
            currentNodeControl.MouseLeftButtonUp -= nodeControl_MouseLeftButtonUp;
            currentNodeControl.MouseDown -= nodeControl_MouseDown;
            currentNodeControl.MouseDoubleClick -= nodeControl_MouseDoubleClick;
            currentNodeControl.MouseLeave -= nodeControl_MouseLeave;
            currentNodeControl.DragEnter -= nodeControl_DragEnter;
            currentNodeControl.Drop -= nodeControl_Drop;
        }

        private void nodeControl_MouseLeave(object sender, MouseEventArgs e)
        {
            CurrentGraphManager.DeactivateActivatedNodeElement();
        }

        /// <summary>
        /// An event already handled elsewhere is ignored. Marking it handled after forwarding keeps
        /// WPF from passing it to later handlers on the route that do not ask for handled events.
        /// </summary>
        private void nodeControl_DragEnter(object sender, DragEventArgs e)
        {
            if (uninited) return;
            if (e.Handled)
                return;
            CurrentGraphManager.InvokeOnElementDragEnter(this, e);
            e.Handled = true;
        }

        private void nodeControl_Drop(object sender, DragEventArgs e)
        {
            if (uninited) return;
            if (e.Handled)
                return;
            CurrentGraphManager.InvokeOnElementDragDrop(this, e);
            e.Handled=true;
        }

        private void nodeControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (uninited) return;
            CurrentGraphManager.InvokeOnNodeDoubleClick(this);
        }

        /// <summary>
        /// Only button-free hover changes the adjust mode; while any button is held the mode chosen
        /// at the press is kept.
        /// </summary>
        private void nodeControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (uninited) return;
            Point p = e.GetPosition(currentNodeControl);
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                return;
            }
            if (e.MiddleButton == MouseButtonState.Pressed)
            {
                return;
            }
            if (e.RightButton == MouseButtonState.Pressed)
            {
                return;
            }
            nodeControl_MouseNonButtonMove(p);

        }

        /// <summary>
        /// Hover is ignored while the graph is in any operate mode, so an ongoing operation is not
        /// disturbed.
        /// </summary>
        private void nodeControl_MouseNonButtonMove(Point p)
        {
            OperateMode mode = CurrentGraphManager.CurrentOperateMode;
            if (mode != OperateMode.None)
                return;
            UpdateAdjustMode(p);
            CurrentGraphManager.ActivateNodeElement(this);
        }

        /// <summary>
        /// Any press except one with the middle button held makes this node the context node and
        /// clears its adjust mode.
        /// </summary>
        private void nodeControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (uninited)
                return;
            if (e.MiddleButton != MouseButtonState.Pressed)
            {
                CurrentGraphManager.UpdateCurrentContextOperateNodeElement(this);
                ResetAdjustMode();
            }
        }

        /// <summary>
        /// The adjust mode is recomputed at the exact press point and handed to the graph manager
        /// together with the selection.
        /// </summary>
        private void nodeControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (uninited)
                return;
            Point p = e.GetPosition(currentNodeControl);
            OperateMode mode = CurrentGraphManager.CurrentOperateMode;
            if (mode != OperateMode.None)
                return;
            UpdateAdjustMode(p);
            CurrentGraphManager.SelectNodeElement(this, currentAdjsutMode);
        }

        private void nodeControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (uninited) return;
        }

        /// <summary>
        /// The left edge is saved before the move between sequences. MoveTo then reapplies it,
        /// running the position checks under the new sequence. Controllers are redrawn because
        /// CanvasY depends on the sequence.
        /// </summary>
        internal void UpdateSequenceElement(SequenceElement newSequenceElement)
        {
            currentSequenceElement.RemoveNodeElement(id, false);
            double newX = centerPosition.X;
            newSequenceElement.AddNodeElement(this);
            MoveTo(newX);
            RefreshFrameControlerControl();
        }

        private void UpdateSequenceGroupElementWidth()
        {
            currentSequenceElement.SequenceGroupElement.UpdateRegionWidth();
        }

        /// <summary>
        /// Duplicates are collected first and removed afterwards, because removing entries from the
        /// dictionary while enumerating its values would throw. Selected duplicates are kept, and a
        /// removal can still be vetoed by CheckCanRemoveFrameControler.
        /// </summary>
        internal void RemoveDumplicateFrameControler(FrameControler currentFrameControler)
        {
            List<FrameControler> dupList = new List<FrameControler>();
            foreach(FrameControler fc in frameControlerDic.Values)
            {
                if (fc != currentFrameControler && fc.CurrentFrame == currentFrameControler.CurrentFrame)
                {
                    if (!fc.Selected)
                        dupList.Add(fc);
                }
            }
            dupList.ForEach(fc => { RemoveFrameControler(fc, true); });
        }

        /// <summary>
        /// Returns null when adding is disabled, when the frame is outside the clip, or when a
        /// controller already sits on that frame. The range is inclusive: with frames 10–20, frame
        /// 20 is accepted and 21 is not, unlike Contains(int).
        /// </summary>
        public FrameControler AddFrameControler(int frame)
        {
            if (!canAddFrameControler)
                return null;
            if (frame < this.beginFrame || frame > this.endFrame)
                return null;
            FrameControler fc = GetFrameControlerByFrame(frame);
            if (fc != null)
                return null;
            int id = CurrentGraphManager.CurrentElementManager.GetFrameControlerID();
            FrameControler frameControler = new FrameControler(id, this);
            this.AddFrameControler(frameControler);
            frameControler.MoveTo(frame);
            CurrentGraphManager.InvokeAfterFrameControlerAdded(frameControler);
            return frameControler;
        }

        /// <summary>
        /// The lock suppresses the per-add canvas refresh, leaving one refresh at the end. Rejected
        /// frames are simply missing from the returned list.
        /// </summary>
        public List<FrameControler> AddFrameControler(List<int> frameGroup)
        {
            lockRefreshFrameControlerControl = true;
            List<FrameControler> returnList = new List<FrameControler>();
            foreach(int frame in frameGroup)
            {
                FrameControler fc = AddFrameControler(frame);
                if (fc != null)
                    returnList.Add(fc);
            }
            lockRefreshFrameControlerControl = false;
            RefreshFrameControlerControl();
            return returnList;
        }

        /// <summary>
        /// Stores by ID, replacing any entry with the same ID. New controllers follow the graph's
        /// global visibility setting when a graph manager is available.
        /// </summary>
        private void AddFrameControler(FrameControler frameControler)
        {
            frameControlerDic[frameControler.ID] = frameControler;
            if(CurrentGraphManager!=null)
                frameControler.Visible = CurrentGraphManager.FrameControlerVisible;
            RefreshFrameControlerControl();
        }

        /// <summary>
        /// Unknown IDs are ignored silently.
        /// </summary>
        public void RemoveFrameControler(int frameControlerID)
        {
            FrameControler fc = GetFrameControler(frameControlerID);
            if (fc == null)
                return;
            RemoveFrameControler(fc, true);
        }

        /// <summary>
        /// A true result from InvokeBeforeFrameControlerRemoved cancels the removal.
        /// </summary>
        internal bool CheckCanRemoveFrameControler(FrameControler frameControler)
        {
            if (!frameControler.CanRemove)
                return false;
            if (CurrentGraphManager.InvokeBeforeFrameControlerRemoved(frameControler))
                return false;
            return true;
        }

        /// <summary>
        /// The controller leaves the dictionary before the after-removed event and before it is
        /// uninitialised; a vetoed removal changes nothing.
        /// </summary>
        public void RemoveFrameControler(FrameControler frameControler, bool invokeEvent)
        {
            if (!CheckCanRemoveFrameControler(frameControler))
                return;
            frameControlerDic.Remove(frameControler.ID);
            if (invokeEvent)
                CurrentGraphManager.InvokeAfterFrameControlerRemoved(new List<FrameControler>() { frameControler });
            frameControler.Uninit();
            RefreshFrameControlerControl();
        }

        public FrameControler GetFrameControler(int frameControlerID)
        {
            if (frameControlerDic.ContainsKey(frameControlerID))
                return frameControlerDic[frameControlerID];
            return null;
        }

        /// <summary>
        /// Linear scan that returns the first controller on the frame, or null.
        /// </summary>
        public FrameControler GetFrameControlerByFrame(int frame)
        {
            foreach (FrameControler frameControler in frameControlerDic.Values)
            {
                if (frameControler.CurrentFrame == frame)
                    return frameControler;
            }
            return null;
        }

        /// <summary>
        /// Returns a new list, so callers can remove controllers while iterating it.
        /// </summary>
        public List<FrameControler> GetAllFrameControler()
        {
            return new List<FrameControler>(frameControlerDic.Values);
        }

        public List<FrameControler> GetAllVisibleFrameControler()
        {
            List<FrameControler> returnList = new List<FrameControler>();
            foreach (FrameControler frameControler in frameControlerDic.Values)
            {
                if (frameControler.Visible)
                    returnList.Add(frameControler);
            }
            return returnList;
        }

        private void AdjustFrameControlerPosition()
        {
            foreach (FrameControler frameControler in frameControlerDic.Values)
                frameControler.AdjustPosition();
        }

        /// <summary>
        /// Does nothing while the graph hides controllers globally. Otherwise each controller is
        /// shown only if its frame lies within the inclusive range BeginFrame–EndFrame. After a
        /// shrink, controllers outside the range are hidden, not removed, and return when the clip
        /// grows back.
        /// </summary>
        private void UpdateFrameControlerVisible()
        {
            if (CurrentGraphManager != null && !CurrentGraphManager.FrameControlerVisible)
                return;
            bool visibleChanged = false;
            lockRefreshFrameControlerControl = true;
            foreach (FrameControler frameControler in frameControlerDic.Values)
            {
                bool result = frameControler.CurrentFrame >= this.BeginFrame && frameControler.CurrentFrame <= this.EndFrame;
                if (result != frameControler.Visible)
                {
                    frameControler.Visible = result;
                    visibleChanged = true;
                }
            }
            lockRefreshFrameControlerControl = false;
            if (visibleChanged)
                RefreshFrameControlerControl();
        }

        /// <summary>
        /// Forces one visibility on every controller with a single refresh, ignoring the clip's
        /// frame range.
        /// </summary>
        public void UpdateFrameControlerVisible(bool frameControlerVisible)
        {
            if (frameControlerDic.Count == 0)
                return;
            lockRefreshFrameControlerControl = true;
            foreach (FrameControler frameControler in frameControlerDic.Values)
            {
                frameControler.Visible = frameControlerVisible;
            }
            lockRefreshFrameControlerControl = false;
            RefreshFrameControlerControl();
        }

        /// <summary>
        /// The after-removed event is raised once with the whole snapshot before any removal, so
        /// the per-controller removals pass false. CanRemove is set to true first, but
        /// InvokeBeforeFrameControlerRemoved can still veto each removal.
        /// </summary>
        public void ClearFrameControler()
        {
            if (frameControlerDic.Count == 0)
                return;
            lockRefreshFrameControlerControl = true;
            List<FrameControler> fcGroup = new List<FrameControler>(frameControlerDic.Values);
            CurrentGraphManager.InvokeAfterFrameControlerRemoved(fcGroup);
            foreach (FrameControler fc in fcGroup)
            {
                fc.CanRemove = true;
                RemoveFrameControler(fc, false);
            }
            lockRefreshFrameControlerControl = false;
            RefreshFrameControlerControl();
        }
        /// <summary>
        /// Frames are counted inclusively. For frames 10–14 that is 5, so exactly 5 controllers
        /// makes this true. It compares counts only and does not check which frames they sit on.
        /// </summary>
        internal bool IsAllFillFrameControler()
        {
            int fcFrameCount = endFrame - beginFrame + 1;
            return fcFrameCount == frameControlerDic.Count;
        }

        /// <summary>
        /// Each controller records its current frame as its frame before the move, alongside
        /// beginFrameBeforeMove.
        /// </summary>
        internal void UpdateFrameControlerFrameBeforeMove()
        {
            foreach (FrameControler fc in frameControlerDic.Values)
            {
                fc.UpdateFrameBeforeMove();
            }
        }

        /// <summary>
        /// Reports every controller, whether or not its frame changed.
        /// </summary>
        internal void CheckAndInvokeAfterFrameControlerMoved()
        {
            List<FrameControler> movedList = new List<FrameControler>(frameControlerDic.Values);
            CurrentGraphManager.InvokeAfterFrameControlerMoved(movedList);
        }

        /// <summary>
        /// The render offset is rounded to whole frames. Example: grid 10 and offset −24 give −2
        /// frames, so a controller at frame 1 would land on −1 and the move is refused.
        /// </summary>
        private bool CheckFrameControlerNewFrameValid(double moveOffset)
        {
            double gridXOffset = Helper.GetGridXOffset(CurrentGraphManager);
            int moveFrame = (int)Math.Round(moveOffset / gridXOffset);
            if (moveFrame == 0)
                return true;
            foreach(FrameControler fc in frameControlerDic.Values)
            {
                int newFrame = fc.CurrentFrame + moveFrame;
                if (newFrame < 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when any controller lies before the frame the new left edge would start at, which
        /// blocks a left-edge resize that would leave it outside the clip.
        /// </summary>
        private bool CheckIntersectWithFrameControlerFrame(double newX)
        {
            int newBeginFrame = ElementManager.GetFrameValue(CurrentGraphManager, newX);
            foreach (FrameControler fc in frameControlerDic.Values)
            {
                if (fc.CurrentFrame < newBeginFrame)
                {
                    return true;
                }
            }
            return false;
        }

        private void UpdateWidth()
        {
            width = baseWidth + copyWidth;
        }

        /// <summary>
        /// Under suspendLayout every X passes; otherwise a negative X or one the sequence rejects
        /// fails.
        /// </summary>
        private bool CheckNewXValid(double newX)
        {
            if (suspendLayout)
                return true;
            if (newX < 0)
                return false;
            if (!currentSequenceElement.CheckXOffsetValid(this, newX))
                return false;
            return true;
        }

        private void UpdateLogicalX()
        {
            logicalPosition.X = Helper.RenderValue2LogicalValue(CurrentGraphManager, centerPosition.X);
        }

        private void UpdateLogicalWidth()
        {
            logicalBaseWidth = Helper.RenderValue2LogicalValue(CurrentGraphManager, baseWidth);
            logicalCopyWidth = Helper.RenderValue2LogicalValue(CurrentGraphManager, copyWidth);
        }

        /// <summary>
        /// suspendLayout is set for the whole pass so MoveTo and SetSize skip their range checks. X
        /// is restored first, then width, so the width check uses the new left edge; controllers
        /// follow last.
        /// </summary>
        internal void AdjustPosition()
        {
            this.suspendLayout = true;
            AdjustX();
            AdjustWidth();
            //adjust frameControler pos
            AdjustFrameControlerPosition();
            this.suspendLayout = false;
        }

        private void AdjustX()
        {
            double newX = Helper.LogicalValue2RenderValue(CurrentGraphManager, logicalPosition.X);
            MoveTo(newX);
        }

        /// <summary>
        /// The base and copy logical widths are converted separately and summed, then applied
        /// through SetSize as a plain right-edge resize.
        /// </summary>
        private void AdjustWidth()
        {
            double newWidth = Helper.LogicalValue2RenderValue(CurrentGraphManager, logicalBaseWidth);
            newWidth += Helper.LogicalValue2RenderValue(CurrentGraphManager, logicalCopyWidth);
            SetSize(newWidth);
        }

        /// <summary>
        /// A result just below zero, such as −0.05, is snapped to 0 so rounding error does not
        /// block a move to the start. The start, the end and every controller's shifted frame must
        /// all be valid.
        /// </summary>
        internal bool CheckCanMove(double moveOffset)
        {
            double newX = centerPosition.X + moveOffset;
            if (newX < 0 && Math.Abs(newX) < 0.1)
                newX = 0;
            if (!CheckNewXValid(newX))
                return false;
            double newEnd = newX + Width;
            if (!CheckNewEndValid(newEnd))
                return false;
            if (!CheckFrameControlerNewFrameValid(moveOffset))
                return false;
            return true;
        }

        /// <summary>
        /// Applies the same near-zero snap to the stored position, which keeps it consistent with
        /// the value that was checked.
        /// </summary>
        internal bool Move(double moveOffset)
        {
            if (!CheckCanMove(moveOffset))
                return false;
            centerPosition.X += moveOffset;
            if (centerPosition.X < 0 && Math.Abs(centerPosition.X) < 0.1)
                centerPosition.X = 0;

            UpdateControlPosition();
            UpdateElementValue();
            RefreshControl();
            UpdateSequenceGroupElementWidth();
            return true;
        }

        /// <summary>
        /// A zero offset succeeds without running any check.
        /// </summary>
        internal bool MoveTo(double newX)
        {
            double moveOffset = newX - centerPosition.X;
            if (moveOffset == 0)
                return true;
            return Move(moveOffset);
        }

        /// <summary>
        /// Example: frame 12 with a grid width of 8 gives X 96. If the move is refused and the
        /// graph allows it, the node is moved to a new sequence and the move is retried once. The
        /// retry's result is not checked.
        /// </summary>
        public void MoveTo(int beginFrame)
        {
            double gridWidth = Helper.GetGridXOffset(CurrentGraphManager);
            double newX = beginFrame * gridWidth;
            if (!MoveTo(newX))
            {
                //将会发生越界
                if (CurrentGraphManager.AutoAddSequenceWhenAdjustNode)
                {
                    CurrentGraphManager.MoveToNewSequenceElement(this);
                    MoveTo(newX);
                }
            }
            RefreshFrameControlerControl();//刷新帧控制区
        }

        private bool CheckNewEndValid(double newEnd)
        {
            if (suspendLayout)
                return true;
            double canvasActualWidth = currentSequenceElement.CurrentSequenceControl.NodeCanvas.ActualWidth;
            if (!currentSequenceElement.CheckXOffsetValid(this, newEnd))
                return false;
            return true;
        }

        /// <summary>
        /// A width of zero or less is always too small. Otherwise the minimum scales with the
        /// copies: with a minimum render width of 20 and two copies, anything under 60 is too
        /// small.
        /// </summary>
        private bool CheckNewWidthIsLowerThanMin(double newWidth)
        {
            if (newWidth <= 0)
                return true;
            bool result = newWidth < Helper.LogicalValue2RenderValue(CurrentGraphManager, GraphSetting.NodeMinWidth) * (copyCount + 1);
            return result;
        }

        /// <summary>
        /// Checks the minimum width and the new right edge, measured from the current left edge.
        /// </summary>
        private bool CheckNewWidthValid(double newWidth)
        {
            if (suspendLayout)
                return true;
            if (CheckNewWidthIsLowerThanMin(newWidth))
                return false;
            double newEnd = centerPosition.X + newWidth;
            if (!CheckNewEndValid(newEnd))
                return false;
            return true;
        }

        /// <summary>
        /// Converts an absolute width into a right-edge resize offset.
        /// </summary>
        private void SetSize(double newSize)
        {
            double sizeOffset = newSize - Width;
            Resize(sizeOffset, false);
        }

        /// <summary>
        /// The frame count sets the whole width including copies: 5 frames at grid width 10 give
        /// 50. On failure it retries once on a new sequence when the graph allows it.
        /// </summary>
        public void SetSize(int frameCount)
        {
            double gridWidth = Helper.GetGridXOffset(CurrentGraphManager);
            double newWidth = frameCount * gridWidth;
            double sizeOffset = newWidth - Width;
            if (!Resize(sizeOffset, false))
            {
               
                if (CurrentGraphManager.AutoAddSequenceWhenAdjustNode)
                {
                    CurrentGraphManager.MoveToNewSequenceElement(this);
                    Resize(sizeOffset, false);
                }

            }
        }

        /// <summary>
        /// adjustPosition marks a left-edge drag. The offset is negated so that dragging the left
        /// edge right by 10 gives sizeOffset −10, a smaller width, and newX 10 to the right. For a
        /// left-edge drag, only falling below the minimum width refuses the resize. The offset is
        /// split across base and copies: 30 with two copies adds 10 to the base and 20 to the copy
        /// part.
        /// </summary>
        internal bool Resize(double sizeOffset, bool adjustPosition)
        {
            frameControlerMovedForLock = false;
            if (adjustPosition)
                sizeOffset = -sizeOffset;
            double newSize = Width + sizeOffset;
            double newX;
            if (adjustPosition)
            {
                newX = centerPosition.X - sizeOffset;
                if (!CheckNewXValid(newX) || CheckIntersectWithFrameControlerFrame(newX))
                    return false;
            }
            if (!CheckNewWidthValid(newSize))
            {
                if (CheckNewWidthIsLowerThanMin(newSize) || !adjustPosition)
                    return false;
            }
            double sizeOffsetPerCopy = sizeOffset / (1 + copyCount);
            baseWidth += sizeOffsetPerCopy;
            copyWidth += sizeOffsetPerCopy * copyCount;
            UpdateWidth();
            if (adjustPosition)
            {
                // The left edge moves by the opposite of the size change so the right edge stays
                // put. Controllers are shifted only if that move succeeded.
                if (Move(-sizeOffset))
                {
                    CheckAndResetFrameControlerFrame(sizeOffset);
                }
                
            }
               
            UpdateControlWidth();
            UpdateFrameControlerVisible();
            return true;
        }

        /// <summary>
        /// Only when the graph locks controllers on resize and the offset rounds to at least one
        /// frame. Each controller then moves by round(sizeOffset / grid): with grid 10 and
        /// sizeOffset −10, each moves back one frame.
        /// </summary>
        private void CheckAndResetFrameControlerFrame(double moveOffset)
        {
            double gridXOffset = Helper.GetGridXOffset(CurrentGraphManager);
            int moveFrame = (int)Math.Round(moveOffset / gridXOffset);
            if (!CurrentGraphManager.LockFrameControlerOnResize||moveFrame== 0)
                return;
            foreach(FrameControler fc in frameControlerDic.Values)
            {
                int newFrame = fc.CurrentFrame + moveFrame;
                fc.MoveTo(newFrame);
            }
            frameControlerMovedForLock = true;
        }

        /// <summary>
        /// Folds the whole width into the base part; the control is not refreshed here.
        /// </summary>
        internal void ClearCopy()
        {
            baseWidth = width;
            copyCount = 0;
            copyWidth = 0;
        }

        /// <summary>
        /// Changes only the copy part and the copy count, leaving baseWidth alone. A change that
        /// would make the copy width negative, or the total width invalid, is ignored without
        /// notice. For a left-edge copy drag the node moves so the right edge stays put.
        /// </summary>
        internal void Copy(double sizeOffset, bool adjustPosition)
        {
            if (adjustPosition)
                sizeOffset = -sizeOffset;
            double newCopyWidth = copyWidth + sizeOffset;
            if (newCopyWidth < 0)
                return;
            double newWidth = Width + sizeOffset;
            if (!CheckNewWidthValid(newWidth))
                return;
            copyWidth = newCopyWidth;
            UpdateWidth();
            if (adjustPosition)
                Move(-sizeOffset);
            UpdateCopyCount();
            UpdateControlWidth();
        }

        /// <summary>
        /// Recomputes the count from the current geometry and redraws the copy-end text only when
        /// it changed.
        /// </summary>
        private void UpdateCopyCount()
        {
            int newCopyCount = ElementManager.GetCopyCount(this);
            if (newCopyCount == copyCount)
                return;
            copyCount = newCopyCount;
            currentNodeControl.CurrentNodeBaseControl.UpdateCopyEndFrameFormattedText();
        }

        /// <summary>
        /// Snaps the copy part to a whole number of base widths: base 50 with count 2 gives 100.
        /// </summary>
        private void UpdateCopyWidth()
        {
            double newCopyWidth = copyCount * baseWidth;
            if (newCopyWidth == copyWidth)
                return;
            copyWidth = newCopyWidth;
            UpdateWidth();
            UpdateControlWidth();
        }

        /// <summary>
        /// The count must be recomputed before the width, because UpdateCopyWidth multiplies by it.
        /// </summary>
        internal void ValidateCopy()
        {
            UpdateCopyCount();
            UpdateCopyWidth();
        }

        /// <summary>
        /// Copies type, name and colour through the public setters, leaving geometry and
        /// controllers untouched.
        /// </summary>
        internal void CopyData(NodeElement sourceNodeElement)
        {
            TypeID = sourceNodeElement.TypeID;
            Name = sourceNodeElement.Name;
            BackColor = sourceNodeElement.BackColor;
        }

        /// <summary>
        /// The new element has default geometry and name on the same sequence; none of this
        /// element's data is carried over here, and CopyData handles type, name and colour.
        /// </summary>
        internal NodeElement Copy(int newID)
        {
            NodeElement newNodeElement = new NodeElement(currentSequenceElement, newID);
            return newNodeElement;
        }
    }
}
