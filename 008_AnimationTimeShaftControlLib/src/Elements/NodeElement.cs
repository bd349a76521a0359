/*
 * Models one clip on a timeline row and keeps its pixel geometry, its zoom-independent logical
 * values and the frame numbers derived from them in step. Width is baseWidth plus copyWidth, where
 * the copy section is split into copyCount slices. Any move or resize first passes checks against
 * the owning SequenceElement. It then repositions the NodeControl and recomputes the frames and
 * text through UpdateElementValue. Mouse events on the NodeControl choose a resize, copy or move
 * mode from hotspot regions at its edges and pass the element to the GraphManager. Keyframe
 * FrameControlers are held in an ID dictionary and a frame-keyed cache, and the viewport-culled
 * set is sent to the manager for drawing.
 */
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Elements
{
    /// <summary>
    /// A clip element whose render position comes from centerPosition.X and whose render width is
    /// the width field; frames and logical values are derived from those two.
    /// </summary>
    public class NodeElement : BaseElement
    {
        /// <summary>
        /// Ratio of the current logical base width to initialBaseWidth, e.g. a logical base width
        /// of 300 over 150 gives 2.
        /// </summary>
        private double scale = 1.0;
        /// <summary>
        /// beginFrame, endFrame and copyEndFrame are recomputed by UpdateElementValue from pixel
        /// positions rather than set directly.
        /// </summary>
        private int beginFrame = 0;
        private int endFrame = 0;
        private int copyEndFrame = 0;
        /// <summary>
        /// Logical base width at creation (150 from Init, or the stored value after SetData);
        /// UpdateScale divides by it.
        /// </summary>
        private double initialBaseWidth = 0.0;
        /// <summary>
        /// Render-space width of the base section; End minus BaseEnd is copyWidth.
        /// </summary>
        private double baseWidth = 0.0;
        /// <summary>
        /// Logical counterparts of baseWidth and copyWidth; AdjustWidth rebuilds the render widths
        /// from these.
        /// </summary>
        private double logicalBaseWidth = 0.0;
        private double copyWidth = 0.0;
        private double logicalCopyWidth = 0.0;
        /// <summary>
        /// Number of copy slices; Resize shares a width change evenly over 1 + copyCount slices.
        /// </summary>
        private int copyCount = 0;
        private Color backColor = GraphSetting.NodeBaseBackColor;
        private int typeID = 0;
        /// <summary>
        /// Begin frame recorded by UpdateBeginFrameBeforeMove, read through BeginFrameBeforeMove.
        /// </summary>
        private int beginFrameBeforeMove = 0;
        /// <summary>
        /// Row offset inside the sequence; CanvasY adds canvasIndex times NodeCanvasDefaultHeight.
        /// </summary>
        private int canvasIndex = 0;
        private int originCanvasIndex = 0;

        private bool canMove = true;
        private bool canResize = true;
        private bool canAddFrameControler = true;

        /// <summary>
        /// Hotspots in NodeControl-local coordinates, 10 px wide at each edge; resize regions cover
        /// the lower half of the base control height and copy regions the upper half.
        /// </summary>
        private Rect leftResizeRegion = GraphSetting.EmptyRect;
        private Rect rightResizeRegion = GraphSetting.EmptyRect;
        private Rect leftCopyRegion = GraphSetting.EmptyRect;
        private Rect rightCopyRegion = GraphSetting.EmptyRect;

        private bool moving = false;

        /// <summary>
        /// Set while several FrameControlers change at once so that each change skips its own
        /// refresh, then cleared before one final RefreshFrameControlerControl.
        /// </summary>
        private bool lockRefreshFrameControlerControl = false;
        /// <summary>
        /// While true, CheckNewXValid, CheckNewEndValid, CheckNewWidthValid and CheckCanMove accept
        /// any value, and CheckIntersectWithFrameControlerFrame reports no clash.
        /// </summary>
        private bool suspendLayout = false;   // 改变位置时不需要进行冲突检测
        /// <summary>
        /// While true, position changes skip hotspot updates, and both moves and width changes skip
        /// frame recomputation, repainting and group-width updates; frame-controler refreshes are
        /// also skipped.
        /// </summary>
        private bool adjusting = false;       // 是否正在调整位置
        private bool canSplit = false;
        private bool previewMode = false;
        /// <summary>
        /// Cleared at the start of each Resize(double, bool) and set once
        /// CheckAndResetFrameControlerFrame has shifted the controlers.
        /// </summary>
        private bool frameControlerMovedForLock = false;

        /// <summary>
        /// Mode picked by GetAdjustMode from the last hover or left press position.
        /// </summary>
        private AdjustMode currentAdjsutMode = AdjustMode.None;
        private Direction adjustDirection = Direction.None;    // 拉伸方向

        private NodeControl currentNodeControl = null;

        /// <summary>
        /// Authoritative set of keyframes; FrameControlers, counts, removal and serialization all
        /// go through this dictionary.
        /// </summary>
        private Dictionary<int, FrameControler> frameControlerDic = new Dictionary<int, FrameControler>(); // 存储该元素中的FrameControler(ID-Element)
        /// <summary>
        /// Lookup by frame used by GetFrameControlerByFrame; entries are kept by AddToCache and
        /// RemoveFromCache, so a list may still hold a controler whose frame has since changed.
        /// </summary>
        private Dictionary<int, List<FrameControler>> frameControlerCache = new Dictionary<int, List<FrameControler>>(); // 存储该元素中的FrameControler(Frame-Element)

        internal IEnumerable<FrameControler> FrameControlers { get { return this.frameControlerDic.Values; } }
        private SequenceElement currentSequenceElement = null;

        /// <summary>
        /// The sequence is stored before Init because CurrentGraphManager reads through it and Init
        /// needs the manager for its render and logical conversions.
        /// </summary>
        public NodeElement(SequenceElement sequenceElement, int id) : base(id)
        {
            this.currentSequenceElement = sequenceElement;
            this.Init();
        }

        #region 公共属性(只读)

        public bool CanAddFrameControler { get { return this.canAddFrameControler; } set { this.canAddFrameControler = value; } } // 允许添加关键帧

        public int FrameCoutrolerCount { get { return this.frameControlerDic.Count; } } // 元素中关键帧控制器的数量

        /// <summary>
        /// The handler runs only on a real change; clearing the flag resets the adjust mode.
        /// </summary>
        internal bool Moving
        {
            get { return this.moving; }
            set
            {
                if (this.moving != value)
                {
                    this.moving = value;
                    this.HandleMovingChanged();
                }
            }
        }    // 是否正在移动中

        #endregion

        #region 公共属性(可读写)

        public bool CanSplit { get { return this.canSplit; } set { this.canSplit = value; } }

        internal int CanvasIndex
        {
            get { return this.canvasIndex; }
            set { this.canvasIndex = value; }
        }

        internal int OriginCanvasIndex
        {
            get { return this.originCanvasIndex; }
            set { this.originCanvasIndex = value; }
        }

        internal bool PreviewMode { get { return this.previewMode; } set { this.previewMode = value; } }
        
        public bool CanMove { get { return this.canMove; } set { this.canMove = value; } } // 允许移动

        public bool CanResize { get { return this.canResize; } set { this.canResize = value; } } // 允许调整大小

        public int BeginFrameBeforeMove { get { return this.beginFrameBeforeMove; } } // 移动之前的起始帧

        /// <summary>
        /// Reads through currentSequenceElement, so it is only usable while the element belongs to
        /// a sequence; Uninit sets that field to null.
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get { return this.currentSequenceElement.CurrentGraphManager; }
        }

        public bool SuspendLayout { get { return this.suspendLayout; } set { this.suspendLayout = value; } } // 停止布局

        public Color BackColor { get { return this.backColor; } set { this.backColor = value; } } // 背景色

        public int TypeID { get { return this.typeID; } set { this.typeID = value; } } // 分类ID

        #endregion

        #region 公共属性(只读)

        // 公共属性(只读)
        public int CopyCount { get { return this.copyCount; } } // 复制次数

        // NodeBaseControl的宽度
        public double BaseWidth { get { return this.baseWidth; } }

        // NodeControl中的CopyControl的宽度
        public double CopyWidth { get { return this.copyWidth; } }

        /// <summary>
        /// The private setters of BeginFrame, EndFrame, CopyEndFrame and Scale also refresh the
        /// matching text on the base control, so they need currentNodeControl to exist.
        /// </summary>
        public int BeginFrame
        {
            get { return this.beginFrame; }
            private set
            {
                this.beginFrame = value;
                this.currentNodeControl.CurrentNodeBaseControl.UpdateBeginFrameFormattedText(); // 更新起始帧的文本
            }
        } // 起始帧

        public int EndFrame
        {
            get { return this.endFrame; }
            private set
            {
                this.endFrame = value;
                this.currentNodeControl.CurrentNodeBaseControl.UpdateEndFrameFormattedText(); // 更新结束帧的文本
            }
        } // 结束帧

        /// <summary>
        /// Exclusive span, e.g. begin 10 and end 20 give 10, while IsAllFillFrameControler counts
        /// 11 frames for the same clip.
        /// </summary>
        public int FrameCount { get { return (this.endFrame - this.beginFrame); } } // 拉伸帧数

        public int CopyEndFrame
        {
            get { return this.copyEndFrame; }
            private set
            {
                this.copyEndFrame = value;
                this.currentNodeControl.CurrentNodeBaseControl.UpdateCopyEndFrameFormattedText(); // 更新复制结束帧的文本
            }
        } // 复制拉伸帧

        public double Scale
        {
            get { return this.scale; }
            private set
            {
                this.scale = value;
                this.currentNodeControl.CurrentNodeBaseControl.UpdateFrameCountFormattedText(); // 更新拉伸帧数的文本
            }
        } // 拉伸倍数

        public Direction AdjustDirection { get { return this.adjustDirection; } } // 拉伸方向

        internal AdjustMode AdjustMode { get { return this.currentAdjsutMode; } } //调整模式

        public SequenceElement CurrentSequenceElement { get { return this.currentSequenceElement; } set { this.currentSequenceElement = value; } } // 当前SequenceElement

        internal NodeControl CurrentNodeControl { get { return this.currentNodeControl; } } // 当前NodeControl

        #endregion

        #region 非公共属性(只读)

        // 非公共属性
        internal double X { get { return this.centerPosition.X; } } // NodeBaseControl的X坐标

        /// <summary>
        /// Canvas X is the NodeControl left plus 10; GetElementRect and the frame-controler offsets
        /// use this value.
        /// </summary>
        internal double CanvasX { get { return this.X + 10; } } // 该元素（NodeElement）在Canvas中的位置

        /// <summary>
        /// Example: sequence Y 100, canvasIndex 2 and row height 30 give 160.
        /// </summary>
        internal double CanvasY { get { return this.currentSequenceElement.CenterPosition.Y + canvasIndex * GraphSetting.NodeCanvasDefaultHeight; } } // 该元素（NodeElement）在Canvas中的位置

        /// <summary>
        /// End includes the copy section; BaseEnd stops at the base section and drives EndFrame.
        /// </summary>
        internal double End { get { return (this.centerPosition.X + this.width); } } // NodeControl的结束位置

        internal double BaseEnd { get { return (this.centerPosition.X + this.baseWidth); } } // NodeBaseControl的结束位置

        #endregion

        internal override void ClearData()
        {
            base.ClearData();
        }

        /// <summary>
        /// Events are unbound while the control still exists, and the element leaves its sequence
        /// before the references are cleared; a second call returns at the uninited guard.
        /// </summary>
        internal override void Uninit()
        {
            if (this.uninited)
            {
                return;
            }
            this.ClearData();
            this.UnbindEvent();
            this.currentNodeControl.Uninit();
            this.currentSequenceElement.RemoveNodeElement(this.id, true);

            this.currentNodeControl = null;
            this.data = null;
            this.currentSequenceElement = null;
            base.Uninit();
        }

        /// <summary>
        /// Each key except frameControlerData must be present and boxed as the exact type cast
        /// here, since unboxing a value of another type throws InvalidCastException. The frame
        /// values read here are then replaced when UpdateElementValue recomputes them from the
        /// position and widths.
        /// </summary>
        internal override void SetData(Dictionary<string, object> elementData)
        {
            base.SetData(elementData);
            this.beginFrame = (int)elementData["beginFrame"];
            this.endFrame = (int)elementData["endFrame"];
            this.copyEndFrame = (int)elementData["copyEndFrame"];
            this.initialBaseWidth = (double)elementData["initialBaseWidth"];
            this.baseWidth = (double)elementData["baseWidth"];
            this.logicalBaseWidth = (double)elementData["logicalBaseWidth"];
            this.copyWidth = (double)elementData["copyWidth"];
            this.logicalCopyWidth = (double)elementData["logicalCopyWidth"];
            this.name = elementData["name"] as string;
            this.copyCount = (int)elementData["copyCount"];
            this.typeID = (int)elementData["typeID"];
            this.backColor = Helper.String2Color(elementData["backColor"] as string);
            // The key is optional, so data without keyframes still loads; data from GetData always
            // carries it.
            if (elementData.ContainsKey("frameControlerData"))
            {
                var frameControlerData = elementData["frameControlerData"] as Dictionary<int, Dictionary<string, object>>;
                this.SetFrameControlerData(frameControlerData);
            }
            this.UpdateWidth();
            this.UpdateControlPosition();
            this.UpdateControlWidth();
            this.UpdateElementValue();
        }

        /// <summary>
        /// Each controler is built with ID 0 and takes its ID from its own data before
        /// AddFrameControler files it under that ID; the outer dictionary key is not used. MoveTo
        /// then places it at its stored frame.
        /// </summary>
        private void SetFrameControlerData(Dictionary<int, Dictionary<string, object>> frameControlerData)
        {
            foreach (var keyValue in frameControlerData)
            {
                var frameControler = new FrameControler(0, this);
                frameControler.SetData(keyValue.Value);
                this.AddFrameControler(frameControler);
                frameControler.MoveTo(frameControler.CurrentFrame);
            }
        }

        /// <summary>
        /// Writes the same keys SetData reads, so its output can be fed back into SetData.
        /// </summary>
        internal override Dictionary<string, object> GetData()
        {
            var elementData = base.GetData();
            elementData["beginFrame"] = this.beginFrame;
            elementData["endFrame"] = this.endFrame;
            elementData["copyEndFrame"] = this.copyEndFrame;
            elementData["initialBaseWidth"] = this.initialBaseWidth;
            elementData["baseWidth"] = this.baseWidth;
            elementData["logicalBaseWidth"] = this.logicalBaseWidth;
            elementData["copyWidth"] = this.copyWidth;
            elementData["logicalCopyWidth"] = this.logicalCopyWidth;
            elementData["name"] = this.name;
            elementData["copyCount"] = this.copyCount;
            elementData["typeID"] = this.typeID;
            elementData["backColor"] = Helper.Color2String(this.backColor);
            elementData["frameControlerData"] = this.GetFrameControlerData();
            return elementData;
        }

        private Dictionary<int, Dictionary<string, object>> GetFrameControlerData()
        {
            var frameControlerData = new Dictionary<int, Dictionary<string, object>>();
            foreach (var keyValue in this.frameControlerDic)
            {
                frameControlerData[keyValue.Key] = keyValue.Value.GetData();
            }
            return frameControlerData;
        }

        /// <summary>
        /// When deactivated during a move the adjust mode is kept, so a move in progress keeps its
        /// mode; otherwise it returns to None.
        /// </summary>
        protected override void HandleActivatedChanged()
        {
            if (!this.activated)
            {
                if (!this.moving)
                {
                    this.ResetAdjustMode();
                }
            }
            if (this.currentNodeControl != null)
            {
                this.currentNodeControl.UpdateBorderBrush();
            }
        }

        /// <summary>
        /// Unlike deactivation, losing the selection resets the adjust mode even while moving.
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            if (!this.selected)
            {
                this.ResetAdjustMode();
            }
            if (this.currentNodeControl != null)
            {
                this.currentNodeControl.UpdateBorderBrush();
            }
        }

        protected override void HandleNameChanged()
        {
            this.currentNodeControl.CurrentNodeBaseControl.UpdateElementNameFormattedText();
            this.CurrentGraphManager.InvokeNodeNameChanged(this);
        }

        protected override void HandleTooltipChanged()
        {
            this.currentNodeControl.ToolTip = this.tooltip;
        }

        private void HandleMovingChanged()
        {
            if (this.uninited)
            {
                return;
            }
            if (!this.moving)
            {
                this.ResetAdjustMode();
            }
        }

        /// <summary>
        /// Repaints only when the mode actually changes from something other than None.
        /// </summary>
        internal void ResetAdjustMode()
        {
            if (this.currentAdjsutMode != AdjustMode.None)
            {
                this.currentAdjsutMode = AdjustMode.None;
                this.RefreshControl();
            }
        }

        /// <summary>
        /// Clears the direction without repainting or touching the mode.
        /// </summary>
        internal void ResetAdjustDirection()
        {
            this.adjustDirection = Direction.None;
        }

        /// <summary>
        /// Returns the region for the side chosen by the last GetAdjustMode, or EmptyRect when no
        /// side was chosen.
        /// </summary>
        internal Rect GetResizeRegion()
        {
            switch (this.adjustDirection)
            {
                case Direction.Left:
                    return this.leftResizeRegion;
                case Direction.Right:
                    return this.rightResizeRegion;
                default:
                    return GraphSetting.EmptyRect;
            }
        }

        internal Rect GetCopyRegion()
        {
            switch (this.adjustDirection)
            {
                case Direction.Left:
                    return this.leftCopyRegion;
                case Direction.Right:
                    return this.rightCopyRegion;
                default:
                    return GraphSetting.EmptyRect;
            }
        }

        private void UpdateAdjustRegion()
        {
            this.UpdateResizeRegion();
            this.UpdateCopyRegion();
        }

        /// <summary>
        /// Example: base height 40 and Width 150 give a left region at x 0–10 and a right region at
        /// x 138–148, both spanning y 20–40. Width includes the copy section, so the right region
        /// sits at the end of the copies.
        /// </summary>
        private void UpdateResizeRegion()
        {
            var elementHeight = ElementManager.GetNodeBaseControlHeight(this);
            var height = elementHeight / 2;
            var top = elementHeight / 2;
            this.leftResizeRegion = new Rect(0, top, 10, height);
            this.rightResizeRegion = new Rect(this.Width - 10 - 2, top, 10, height);
        }

        /// <summary>
        /// Same x positions as the resize regions but spanning y 0 to half the base control height.
        /// </summary>
        private void UpdateCopyRegion()
        {
            var height = ElementManager.GetNodeBaseControlHeight(this) / 2;
            var top = 0;

            this.leftCopyRegion = new Rect(0, top, 10, height);
            this.rightCopyRegion = new Rect(this.Width - 10 - 2, top, 10, height);
        }

        /// <summary>
        /// The right side is tested before the left, while IsInCopyRegion tests the left first.
        /// </summary>
        private bool IsInResizeRegion(Point p, out Direction resizeDirection)
        {
            resizeDirection = Direction.None;
            if (this.rightResizeRegion.Contains(p))
            {
                resizeDirection = Direction.Right;
                return true;
            }
            if (this.leftResizeRegion.Contains(p))
            {
                resizeDirection = Direction.Left;
                return true;
            }
            return false;
        }

        private bool IsInCopyRegion(Point p, out Direction copyDirection)
        {
            copyDirection = Direction.None;
            if (this.leftCopyRegion.Contains(p))
            {
                copyDirection = Direction.Left;
                return true;
            }
            if (this.rightCopyRegion.Contains(p))
            {
                copyDirection = Direction.Right;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resize wins over copy, and copy wins over move. Both edge modes need canResize and a
        /// width above 30. Copy also needs EnableCopyNode. When a condition short-circuits before
        /// an IsIn…Region call, adjustDirection keeps its previous value. Example at width 150 and
        /// height 40: (145, 30) gives Resize to the Right, (5, 10) gives Copy to the Left, and (75,
        /// 10) gives Move if canMove.
        /// </summary>
        private AdjustMode GetAdjustMode(Point p)
        {
            var enoughWidth = this.width > 30;
            if (this.canResize && enoughWidth && this.IsInResizeRegion(p, out this.adjustDirection))
            {
                return AdjustMode.Resize;
            }
            if (this.canResize && enoughWidth && this.CurrentGraphManager.EnableCopyNode && this.IsInCopyRegion(p, out this.adjustDirection))
            {
                return AdjustMode.Copy;
            }
            if (this.canMove)
            {
                return AdjustMode.Move;
            }
            return AdjustMode.None;
        }

        /// <summary>
        /// Stores the mode on every call but repaints only when it differs from the previous one.
        /// </summary>
        private void UpdateAdjustMode(Point p)
        {
            var newAdjustMode = this.GetAdjustMode(p);
            var adjustModeChanged = newAdjustMode != this.currentAdjsutMode;
            this.currentAdjsutMode = newAdjustMode;
            
            if (adjustModeChanged)
            {
                this.RefreshControl();
            }
        }

        /// <summary>
        /// Skipped before the control exists, after Uninit, or while the element is hidden; only
        /// the base control is invalidated.
        /// </summary>
        public override void RefreshControl()
        {
            if (this.currentNodeControl == null || !this.visible)
            {
                return;
            }
            this.currentNodeControl.CurrentNodeBaseControl.InvalidateVisual();
        }    // 刷新该元素的显示

        /// <summary>
        /// Skipped while adjusting, while batch-locked or after Uninit; otherwise refreshes against
        /// the manager's current viewport.
        /// </summary>
        internal void RefreshFrameControlerControl()
        {
            if (this.adjusting || this.lockRefreshFrameControlerControl || this.Uninited)
            {
                return;
            }
            var viewportRect = this.CurrentGraphManager.GetViewportRect();
            this.RefreshFrameControlerControl(viewportRect);
        }    // 刷新关键帧的显示

        /// <summary>
        /// The whole element is culled first when its canvas rectangle lies fully outside the
        /// viewport. Each remaining controler gets the element's canvas origin as CanvasOffset
        /// before its own viewport test, so controlers of culled elements keep their old offsets.
        /// Example: CanvasX 110 and Width 150 against a viewport ending at x 100 return an empty
        /// list.
        /// </summary>
        private List<FrameControler> GetFrameControlerGroup(Rect viewportRect)
        {
            var frameControlers = new List<FrameControler>();
            if (this.currentNodeControl == null || !this.visible || this.lockRefreshFrameControlerControl)
            {
                return frameControlers;
            }
            var elementX = this.CanvasX;
            var elementEnd = elementX + this.Width;
            var elementY = this.CanvasY;
            var elementBottom = elementY + this.CurrentNodeControl.Height;
            if (elementY > viewportRect.Bottom || elementBottom < viewportRect.Top || elementX > viewportRect.Right || elementEnd < viewportRect.Left)
            {
                return frameControlers;
            }
            foreach (var frameControler in this.FrameControlers)
            {
                frameControler.CanvasOffset = new Size(this.CanvasX, this.CanvasY);
                if (frameControler.IsInViewport(viewportRect))
                {
                    frameControlers.Add(frameControler);
                }
            }
            return frameControlers;
        }

        /// <summary>
        /// When every frame holds a keyframe, a mask rect covering the whole element is passed
        /// alongside the controler list; otherwise the mask is null.
        /// </summary>
        internal void RefreshFrameControlerControl(Rect viewportRect)
        {
            var frameControlers = this.GetFrameControlerGroup(viewportRect);
            Rect? maskRect = null;
            if (this.IsAllFillFrameControler())
            {
                maskRect = new Rect(this.CanvasX, this.CanvasY, this.Width, this.CurrentNodeControl.Height);
            }
            this.CurrentGraphManager.RefreshCanvasFrameControlerControl(this.id, frameControlers, maskRect);
        }

        /// <summary>
        /// Events are bound before UpdateElementValue because the frame setters write text into the
        /// new control.
        /// </summary>
        private void InitNodeControl()
        {
            this.currentNodeControl = new NodeControl(this);
            this.BindEvent();
            this.UpdateElementValue();
        }

        /// <summary>
        /// The hotspots depend on the base control height taken from ElementManager, so they are
        /// computed here together with the text.
        /// </summary>
        internal void InitAfterControlAdded()
        {
            this.UpdateAdjustRegion();
            this.currentNodeControl.CurrentNodeBaseControl.UpdateFormattedText(); // 更新文字信息
        }

        /// <summary>
        /// Hotspots are local to the control, so while adjusting their update is skipped, but the
        /// logical X is always recomputed from the new render X.
        /// </summary>
        private void UpdateControlPosition()
        {
            Canvas.SetLeft(this.currentNodeControl, this.centerPosition.X);
            if (!this.adjusting)
            {
                this.UpdateAdjustRegion();
            }
            this.UpdateLogicalX();
        }    // 更新反应区域

        /// <summary>
        /// Unlike UpdateControlPosition, hotspots are rebuilt even while adjusting because they
        /// depend on Width; frames, repaint and group width wait until adjusting ends.
        /// </summary>
        private void UpdateControlWidth()
        {
            this.currentNodeControl.Width = this.width;
            this.UpdateLogicalWidth();
            this.UpdateAdjustRegion();
            if (!this.adjusting)
            {
                this.UpdateElementValue();
                this.RefreshControl(); // 刷新显示
                this.UpdateSequenceGroupElementWidth(); // 更新SequenceGroupElement的宽度
            }
        }    // 更新反应区域宽度

        private void UpdateBeginFrame()
        {
            this.BeginFrame = ElementManager.GetFrameValue(CurrentGraphManager, this.centerPosition.X);
        }

        /// <summary>
        /// Also records each controler's frame, so it should run before a move starts if
        /// BeginFrameBeforeMove is to be compared afterwards.
        /// </summary>
        public void UpdateBeginFrameBeforeMove()
        {
            this.beginFrameBeforeMove = ElementManager.GetFrameValue(this.CurrentGraphManager, this.centerPosition.X);
            this.UpdateFrameControlerFrameBeforeMove();
        }

        /// <summary>
        /// Uses BaseEnd, so copies do not extend EndFrame; UpdateCopyEndFrame uses End instead.
        /// </summary>
        private void UpdateEndFrame()
        {
            this.EndFrame = ElementManager.GetFrameValue(this.CurrentGraphManager, this.BaseEnd);
        }

        private void UpdateCopyEndFrame()
        {
            this.CopyEndFrame = ElementManager.GetFrameValue(this.CurrentGraphManager, this.End);
        }

        /// <summary>
        /// Double division, so an initialBaseWidth of 0 gives Infinity or NaN rather than an
        /// exception.
        /// </summary>
        private void UpdateScale()
        {
            this.Scale = this.logicalBaseWidth / this.initialBaseWidth;
        }

        /// <summary>
        /// Recomputes begin, end, copy end and scale from the current geometry, then rewrites all
        /// text.
        /// </summary>
        internal void UpdateElementValue()
        {
            this.UpdateBeginFrame();
            this.UpdateEndFrame();
            this.UpdateCopyEndFrame();
            this.UpdateScale();
            this.currentNodeControl.CurrentNodeBaseControl.UpdateFormattedText();
        }

        /// <summary>
        /// Compares against the other clip's frames through the overload below.
        /// </summary>
        public bool IntersectWith(NodeElement nodeElement)
        {
            return this.IntersectWith(nodeElement.BeginFrame, nodeElement.EndFrame);
        }    // 与指定element冲突

        /// <summary>
        /// True when an end equals the matching edge of this clip or the two ranges overlap.
        /// Example: this clip 10–20; 20–30 gives false because the ends only touch, while
        /// 15–25 and 5–25 give true.
        /// </summary>
        public bool IntersectWith(int currentBeginFrame, int currentEndFrame)
        {
            // Catches ranges the strict test misses, e.g. this 10–20 against 10–10: 10 < 20 but 10
            // > 10 fails, so only this equality check returns true.
            if (currentBeginFrame == this.beginFrame || currentEndFrame == this.endFrame)
            {
                return true;
            }
            return currentBeginFrame < this.endFrame && currentEndFrame > this.beginFrame;
        } // 与指定frame冲突

        /// <summary>
        /// Exclusive at both ends: for 10–20, frames 11 to 19 give true and 10 or 20 give false.
        /// </summary>
        internal bool Contains(int frame)
        {
            if (frame > this.beginFrame && frame < this.endFrame)
            {
                return true;
            }
            return false;
        }    // 是否包含指定frame

        /// <summary>
        /// True only for a point strictly inside the full element, copies included, and at least
        /// deviation away from both edges. Example: X 100, End 250, deviation 5: 103 false, 150
        /// true, 248 false.
        /// </summary>
        internal bool Contains(double xOffset, double deviation)
        {
            if (xOffset > this.centerPosition.X && xOffset < this.End)
            {
                if (xOffset - this.centerPosition.X < deviation)
                {
                    return false;
                }
                if (this.End - xOffset < deviation)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Identity is the id alone, matching GetHashCode, so two elements with the same id are
        /// equal in hash-based collections.
        /// </summary>
        public bool Equals(NodeElement nodeElement)
        {
            return (this.id == nodeElement.ID);
        }

        public override bool Equals(object obj)
        {
            return (obj is NodeElement && this.Equals(obj as NodeElement));
        }

        public override int GetHashCode()
        {
            return this.id;
        }
        
        /// <summary>
        /// Starts at 150 logical units, converted to render units for baseWidth; copyWidth is still
        /// 0 so width equals baseWidth. The default name uses the id, e.g. id 7 gives Clip7.
        /// </summary>
        private void Init()
        {
            this.initialBaseWidth = 150;
            this.baseWidth = Helper.LogicalValue2RenderValue(this.CurrentGraphManager, 150);
            this.UpdateWidth();
            this.UpdateLogicalX();
            this.UpdateLogicalWidth();
            this.name = string.Format("Clip{0}", this.id);

            this.InitNodeControl();
        }

        /// <summary>
        /// Elements 3 px wide or less are skipped by hit testing and rectangle selection.
        /// </summary>
        internal bool CheckCanRender()
        {
            return this.width > 3;
        }

        /// <summary>
        /// Canvas-space rectangle using the default row height, not the control's actual height
        /// used in GetFrameControlerGroup.
        /// </summary>
        internal Rect GetElementRect()
        {
            return new Rect(this.CanvasX, this.CanvasY, this.width, GraphSetting.NodeCanvasDefaultHeight);
        }

        /// <summary>
        /// Expects canvas coordinates; unlike ElementInRect it does not test visibility.
        /// </summary>
        internal bool PointInElement(Point p)
        {
            if (this.uninited || this.previewMode)
            {
                return false;
            }
            if (!this.CheckCanRender())
            {
                return false;
            }
            return this.GetElementRect().Contains(p);
        }

        /// <summary>
        /// IntersectsWith is already true for a contained rectangle, so any overlap selects the
        /// element.
        /// </summary>
        internal bool ElementInRect(Rect rect)
        {
            if (this.uninited || this.previewMode || !this.visible)
            {
                return false;
            }
            if (!this.CheckCanRender())
            {
                return false;
            }
            var elementRect = this.GetElementRect();
            return rect.Contains(elementRect) || rect.IntersectsWith(elementRect);
        }

        /// <summary>
        /// Converts a canvas X to element-local X, e.g. CanvasX 110 and canvasX 150 give 40.
        /// </summary>
        internal double GetRelevateX(double canvasX)
        {
            return (canvasX - this.CanvasX);
        }

        private void BindEvent()
        {
            this.currentNodeControl.MouseMove += new MouseEventHandler(this.nodeControl_MouseMove);
            this.currentNodeControl.MouseLeftButtonDown += new MouseButtonEventHandler(this.nodeControl_MouseLeftButtonDown);
            this.currentNodeControl.MouseLeftButtonUp += new MouseButtonEventHandler(this.nodeControl_MouseLeftButtonUp);
            this.currentNodeControl.MouseDown += new MouseButtonEventHandler(this.nodeControl_MouseDown);
            this.currentNodeControl.MouseDoubleClick += new MouseButtonEventHandler(this.nodeControl_MouseDoubleClick);
            this.currentNodeControl.MouseLeave += new MouseEventHandler(this.nodeControl_MouseLeave);

            this.currentNodeControl.DragEnter += new DragEventHandler(this.nodeControl_DragEnter);
            this.currentNodeControl.Drop += new DragEventHandler(this.nodeControl_Drop);
        }    // 绑定事件

        /// <summary>
        /// Delegates built from the same target and method compare equal, so these new instances
        /// remove the handlers added in BindEvent.
        /// </summary>
        private void UnbindEvent()
        {
            this.currentNodeControl.MouseMove -= new MouseEventHandler(this.nodeControl_MouseMove);
            this.currentNodeControl.MouseLeftButtonDown -= new MouseButtonEventHandler(this.nodeControl_MouseLeftButtonDown);
            this.currentNodeControl.MouseLeftButtonUp -= new MouseButtonEventHandler(this.nodeControl_MouseLeftButtonUp);
            this.currentNodeControl.MouseDown -= new MouseButtonEventHandler(this.nodeControl_MouseDown);
            this.currentNodeControl.MouseDoubleClick -= new MouseButtonEventHandler(this.nodeControl_MouseDoubleClick);
            this.currentNodeControl.MouseLeave -= new MouseEventHandler(this.nodeControl_MouseLeave);

            this.currentNodeControl.DragEnter -= new DragEventHandler(this.nodeControl_DragEnter);
            this.currentNodeControl.Drop -= new DragEventHandler(this.nodeControl_Drop);
        }    // 注销事件

        /// <summary>
        /// Leaving the control clears whichever node the manager has active.
        /// </summary>
        private void nodeControl_MouseLeave(object sender, MouseEventArgs e)
        {
            this.CurrentGraphManager.DeactivateActivatedNodeElement();
        }

        /// <summary>
        /// Already-handled events are ignored, and forwarded ones are marked handled; Drop follows
        /// the same pattern.
        /// </summary>
        private void nodeControl_DragEnter(object sender, DragEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            if (e.Handled)
            {
                return;
            }
            this.CurrentGraphManager.InvokeOnElementDragEnter(this, e);
            e.Handled = true;
        }

        private void nodeControl_Drop(object sender, DragEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            if (e.Handled)
            {
                return;
            }
            this.CurrentGraphManager.InvokeOnElementDragDrop(this, e);
            e.Handled = true;
        }

        private void nodeControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            this.CurrentGraphManager.InvokeOnNodeDoubleClick(this);
        }

        /// <summary>
        /// Only plain hover is handled here; with any button pressed this handler does nothing.
        /// </summary>
        private void nodeControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            var p = e.GetPosition(this.currentNodeControl);
            if (e.LeftButton != MouseButtonState.Pressed
              && e.MiddleButton != MouseButtonState.Pressed
              && e.RightButton != MouseButtonState.Pressed)
            {
                this.nodeControl_MouseNonButtonMove(p);
            }
        }    // 鼠标移动事件

        /// <summary>
        /// Hover updates the mode, and so the highlighted hotspot, only when the manager is not in
        /// the middle of an operation.
        /// </summary>
        private void nodeControl_MouseNonButtonMove(Point p)
        {
            if (this.CurrentGraphManager.CurrentOperateMode == OperateMode.None)
            {
                this.UpdateAdjustMode(p);
                this.CurrentGraphManager.ActivateNodeElement(this);
            }
        } // 鼠标非按键移动事件

        /// <summary>
        /// Any button except the middle one records this node as the context target and drops the
        /// hover mode.
        /// </summary>
        private void nodeControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            if (e.MiddleButton != MouseButtonState.Pressed)
            {
                this.CurrentGraphManager.UpdateCurrentContextOperateNodeElement(this);
                this.ResetAdjustMode();
            }
        }

        /// <summary>
        /// The mode is recomputed at the press point and passed to SelectNodeElement, which decides
        /// the operation that follows.
        /// </summary>
        private void nodeControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            var p = e.GetPosition(this.currentNodeControl);
            if (this.CurrentGraphManager.CurrentOperateMode == OperateMode.None)
            {
                this.UpdateAdjustMode(p);
                this.CurrentGraphManager.SelectNodeElement(this, this.currentAdjsutMode);
            }
        }    // 鼠标左键按下事件

        private void nodeControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
        }    // 鼠标左键释放事件

        /// <summary>
        /// The current left X is saved, and after the element joins the new sequence MoveTo
        /// reapplies it, running the new sequence's validity checks.
        /// </summary>
        internal void UpdateSequenceElement(SequenceElement newSequenceElement)
        {
            this.currentSequenceElement.RemoveNodeElement(this.id, false);
            var currentLeft = this.centerPosition.X;
            newSequenceElement.AddNodeElement(this);
            this.MoveTo(currentLeft);
            this.RefreshFrameControlerControl();
        } // 更改元素的Sequence

        private void UpdateSequenceGroupElementWidth()
        {
            this.currentSequenceElement.SequenceGroupElement.UpdateRegionWidth();
        } // 更新SequenceGroupElement的宽度

        #region 关键帧

        /// <summary>
        /// Duplicates are collected first because removing from frameControlerDic while enumerating
        /// it would throw. Selected controlers are kept, and each removal can still be refused by
        /// CheckCanRemoveFrameControler.
        /// </summary>
        internal void RemoveDumplicateFrameControler(FrameControler currentFrameControler)
        {
            var dupFrameControlers = new List<FrameControler>();
            foreach (var frameControler in this.FrameControlers)
            {
                if (frameControler != currentFrameControler && frameControler.CurrentFrame == currentFrameControler.CurrentFrame && !frameControler.Selected)
                {
                    dupFrameControlers.Add(frameControler);
                }
            }
            dupFrameControlers.ForEach(a => this.RemoveFrameControler(a, true));
        }

        /// <summary>
        /// Returns null for a controler that belongs to another node. Unlike
        /// AddFrameControler(int), it skips the canAdd, range and duplicate checks and raises no
        /// after-added event.
        /// </summary>
        internal FrameControler CopyFrameControler(FrameControler frameControler)
        {
            if (frameControler.CurrentNode != this)
            {
                return null;
            }
            var newFrameControler = new FrameControler(this.CurrentGraphManager.CurrentElementManager.GetFrameControlerID(), this);
            this.AddFrameControler(newFrameControler);
            newFrameControler.MoveTo(frameControler.CurrentFrame);
            return newFrameControler;
        }

        /// <summary>
        /// Range is inclusive: for 10–20, frames 10 and 20 are accepted and 21 returns null. An
        /// existing controler at the frame, found through the cache, also gives null.
        /// </summary>
        public FrameControler AddFrameControler(int frame)
        {
            if (!this.canAddFrameControler)
            {
                return null;
            }
            if (frame < this.beginFrame || frame > this.endFrame)
            {
                return null;
            }
            var existsFrameControler = this.GetFrameControlerByFrame(frame);
            if (existsFrameControler != null)
            {
                return null;
            }
            var frameControler = new FrameControler(this.CurrentGraphManager.CurrentElementManager.GetFrameControlerID(), this);
            this.AddFrameControler(frameControler);
            frameControler.MoveTo(frame);
            this.CurrentGraphManager.InvokeAfterFrameControlerAdded(frameControler);
            return frameControler;
        }

        /// <summary>
        /// Refreshes are locked during the loop and done once at the end; frames that fail are left
        /// out of the returned list.
        /// </summary>
        public List<FrameControler> AddFrameControler(List<int> frameGroup)
        {
            this.lockRefreshFrameControlerControl = true;
            var frameControlerGroup = new List<FrameControler>();
            foreach (var frame in frameGroup)
            {
                var frameControler = this.AddFrameControler(frame);
                if (frameControler != null)
                {
                    frameControlerGroup.Add(frameControler);
                }
            }
            this.lockRefreshFrameControlerControl = false;
            this.RefreshFrameControlerControl();
            return frameControlerGroup;
        }

        /// <summary>
        /// A controler with an existing ID replaces the old entry; its visibility follows the
        /// manager's global setting when a manager is present.
        /// </summary>
        private void AddFrameControler(FrameControler frameControler)
        {
            this.frameControlerDic[frameControler.ID] = frameControler;
            if (this.CurrentGraphManager != null)
            {
                frameControler.Visible = this.CurrentGraphManager.FrameControlerVisible;
            }
            this.RefreshFrameControlerControl();
        }

        public void RemoveFrameControler(int frameControlerID)
        {
            var frameControler = this.GetFrameControler(frameControlerID);
            if (frameControler == null)
            {
                return;
            }
            this.RemoveFrameControler(frameControler, true);
        }

        /// <summary>
        /// A true result from InvokeBeforeFrameControlerRemoved cancels the removal, as does
        /// CanRemove being false.
        /// </summary>
        internal bool CheckCanRemoveFrameControler(FrameControler frameControler)
        {
            if (!frameControler.CanRemove || this.CurrentGraphManager.InvokeBeforeFrameControlerRemoved(frameControler))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The cache entry is removed while CurrentFrame still holds the frame it was filed under,
        /// and the after-removed event fires before Uninit.
        /// </summary>
        public void RemoveFrameControler(FrameControler frameControler, bool invokeEvent)
        {
            if (!this.CheckCanRemoveFrameControler(frameControler))
            {
                return;
            }
            this.RemoveFromCache(frameControler);
            this.frameControlerDic.Remove(frameControler.ID);
            this.CurrentGraphManager.SelectedFrameControlerGroup.Remove(frameControler);
            if (invokeEvent)
            {
                this.CurrentGraphManager.InvokeAfterFrameControlerRemoved(new List<FrameControler>() { frameControler });
            }
            frameControler.Uninit();
            this.RefreshFrameControlerControl();
        }

        public FrameControler GetFrameControler(int frameControlerID)
        {
            FrameControler frameControler;
            if (this.frameControlerDic.TryGetValue(frameControlerID, out frameControler))
            {
                return frameControler;
            }
            return null;
        }

        /// <summary>
        /// Returns the first cached controler whose CurrentFrame still equals the frame, so stale
        /// cache entries are skipped.
        /// </summary>
        public FrameControler GetFrameControlerByFrame(int frame)
        {
            List<FrameControler> frameControlerGroup;
            if (this.frameControlerCache.TryGetValue(frame, out frameControlerGroup))
            {
                foreach (var frameControler in frameControlerGroup)
                {
                    if (frameControler.CurrentFrame == frame)
                    {
                        return frameControler;
                    }
                }
            }
            return null;
        }

        public List<FrameControler> GetAllFrameControler()
        {
            return this.frameControlerDic.Values.ToList();
        }

        public List<FrameControler> GetAllVisibleFrameControler()
        {
            var visibleFrameControlers = new List<FrameControler>();
            foreach (var frameControler in this.FrameControlers)
            {
                if (frameControler.Visible)
                {
                    visibleFrameControlers.Add(frameControler);
                }
            }
            return visibleFrameControlers;
        }

        /// <summary>
        /// Each controler recomputes its own position; the node calls this during AdjustPosition.
        /// </summary>
        private void AdjustFrameControlerPosition()
        {
            foreach (var frameControler in this.FrameControlers)
            {
                frameControler.AdjustPosition();
            }
        }

        /// <summary>
        /// Inclusive at both ends, unlike Contains(int).
        /// </summary>
        private bool IsFrameControlerInNode(FrameControler frameControler)
        {
            return frameControler.CurrentFrame >= this.BeginFrame && frameControler.CurrentFrame <= this.EndFrame;
        }

        /// <summary>
        /// Skipped while adjusting or while controlers are globally hidden; controlers outside
        /// begin–end are hidden, and a refresh happens only if some visibility changed.
        /// </summary>
        private void UpdateFrameControlerVisible()
        {
            if (this.adjusting)
            {
                return;
            }
            if (this.CurrentGraphManager != null && this.CurrentGraphManager.FrameControlerVisible == false)
            {
                return;
            }
            var hasVisibleChanged = false;
            this.lockRefreshFrameControlerControl = true;
            foreach (var frameControler in this.FrameControlers)
            {
                var currentVisible = this.IsFrameControlerInNode(frameControler);
                if (currentVisible != frameControler.Visible)
                {
                    frameControler.Visible = currentVisible;
                    hasVisibleChanged = true;
                }
            }
            this.lockRefreshFrameControlerControl = false;
            if (hasVisibleChanged)
            {
                this.RefreshFrameControlerControl();
            }
        }

        /// <summary>
        /// Unlike the private overload, this one applies even when hiding and always refreshes
        /// unless there are no controlers.
        /// </summary>
        public void UpdateFrameControlerVisible(bool frameControlerVisible)
        {
            if (this.frameControlerDic.Count == 0)
            {
                return;
            }
            this.lockRefreshFrameControlerControl = true;
            foreach (var frameControler in this.FrameControlers)
            {
                frameControler.Visible = frameControlerVisible && this.IsFrameControlerInNode(frameControler);
            }
            this.lockRefreshFrameControlerControl = false;
            this.RefreshFrameControlerControl();
        }

        /// <summary>
        /// A single after-removed event lists every controler up front, so each removal passes
        /// false. CanRemove is forced true, but InvokeBeforeFrameControlerRemoved is still asked
        /// for each controler.
        /// </summary>
        public void ClearFrameControler()
        {
            if (this.frameControlerDic.Count == 0)
            {
                return;
            }
            this.lockRefreshFrameControlerControl = true;
            var frameControlers = this.frameControlerDic.Values.ToList();
            this.CurrentGraphManager.InvokeAfterFrameControlerRemoved(frameControlers);
            foreach (var frameControler in frameControlers)
            {
                frameControler.CanRemove = true;
                this.RemoveFrameControler(frameControler, false);
            }
            this.lockRefreshFrameControlerControl = false;
            this.RefreshFrameControlerControl();
        }

        /// <summary>
        /// Inclusive count: begin 10 and end 20 need 11 controlers.
        /// </summary>
        internal bool IsAllFillFrameControler()
        {
            return (this.endFrame - this.beginFrame + 1 == this.frameControlerDic.Count);
        }

        internal void UpdateFrameControlerFrameBeforeMove()
        {
            foreach (var frameControler in this.FrameControlers)
            {
                frameControler.UpdateFrameBeforeMove();
            }
        }

        /// <summary>
        /// Passes every controler of the node to the manager's moved event.
        /// </summary>
        internal void CheckAndInvokeAfterFrameControlerMoved()
        {
            var frameControlers = this.frameControlerDic.Values.ToList();
            this.CurrentGraphManager.InvokeAfterFrameControlerMoved(frameControlers);
        }

        /// <summary>
        /// The shift is the move rounded to whole frames with Math.Round's default midpoint-to-even
        /// rule, so 25 / 10 gives 2. Example: grid 10 and move −34 give −3, which fails for a
        /// controler at frame 2.
        /// </summary>
        private bool CheckFrameControlerNewFrameValid(double moveOffset)
        {
            var gridXOffset = Helper.GetGridXOffset(this.CurrentGraphManager);
            var frameChanged = (int)Math.Round(moveOffset / gridXOffset);
            if (frameChanged == 0)
            {
                return true;
            }
            foreach (var frameControler in this.FrameControlers)
            {
                if (frameControler.CurrentFrame + frameChanged < 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when any controler would lie before the frame at newX, e.g. new left frame 12 with
        /// a controler at 11. Resize refuses such left-edge shrinks.
        /// </summary>
        private bool CheckIntersectWithFrameControlerFrame(double newX)
        {
            if (this.suspendLayout)
            {
                return false;
            }
            var leftFrame = ElementManager.GetFrameValue(this.CurrentGraphManager, newX);
            foreach (var frameControler in this.FrameControlers)
            {
                if (frameControler.CurrentFrame < leftFrame)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Filed under the controler's frame at call time; a repeated call does not add it twice.
        /// </summary>
        internal void AddToCache(FrameControler frameControler)
        {
            var frame = frameControler.CurrentFrame;
            List<FrameControler> frameControlers;
            if (!this.frameControlerCache.TryGetValue(frame, out frameControlers))
            {
                frameControlers = new List<FrameControler>();
                this.frameControlerCache[frame] = frameControlers;
            }
            if (!frameControlers.Contains(frameControler))
            {
                frameControlers.Add(frameControler);
            }
        }

        /// <summary>
        /// Must run before the controler's frame changes, since it looks only under the current
        /// frame; emptied lists stay in the cache.
        /// </summary>
        internal void RemoveFromCache(FrameControler frameControler)
        {
            var frame = frameControler.CurrentFrame;
            List<FrameControler> frameControlers;
            if (this.frameControlerCache.TryGetValue(frame, out frameControlers))
            {
                if (frameControlers.Contains(frameControler))
                {
                    frameControlers.Remove(frameControler);
                }
            }
        }

        #endregion

        #region 位置与宽度

        private void UpdateWidth()
        {
            this.width = this.baseWidth + this.copyWidth;
        }

        /// <summary>
        /// Rejects a negative X or one the sequence refuses; always accepted while suspendLayout is
        /// set.
        /// </summary>
        private bool CheckNewXValid(double newX)
        {
            if (this.suspendLayout)
            {
                return true;
            }
            if (newX < 0)
            {
                return false;
            }
            if (!this.currentSequenceElement.CheckXOffsetValid(this, newX))
            {
                return false;
            }
            return true;
        }

        private void UpdateLogicalX()
        {
            this.logicalPosition.X = Helper.RenderValue2LogicalValue(this.CurrentGraphManager, this.centerPosition.X);
        }    // 更新逻辑值

        private void UpdateLogicalWidth()
        {
            this.logicalBaseWidth = Helper.RenderValue2LogicalValue(this.CurrentGraphManager, this.baseWidth);
            this.logicalCopyWidth = Helper.RenderValue2LogicalValue(this.CurrentGraphManager, this.copyWidth);
        }    // 更新逻辑值

        /// <summary>
        /// Both flags are raised together so the internal move and resize skip validation and
        /// refreshes while render values are rebuilt from the logical ones; they are lowered only
        /// after the controlers and text are repositioned.
        /// </summary>
        internal void AdjustPosition()
        {
            this.suspendLayout = true;
            this.adjusting = true;
            this.AdjustX();
            this.AdjustWidth();
            this.AdjustFrameControlerPosition();
            this.currentNodeControl.CurrentNodeBaseControl.UpdateTextPosition();
            this.adjusting = false;
            this.suspendLayout = false;
        }

        /// <summary>
        /// Converts the stored logical X back to render units and moves there.
        /// </summary>
        private void AdjustX()
        {
            var currentX = Helper.LogicalValue2RenderValue(this.CurrentGraphManager, this.logicalPosition.X);
            this.MoveTo(currentX);
        }

        /// <summary>
        /// The width change goes through Resize without position adjustment; Resize shares it over
        /// the base and copy slices.
        /// </summary>
        private void AdjustWidth()
        {
            var currentWidth = Helper.LogicalValue2RenderValue(this.CurrentGraphManager, this.logicalBaseWidth) + Helper.LogicalValue2RenderValue(this.CurrentGraphManager, this.logicalCopyWidth);
            var sizeOffset = currentWidth - this.Width;
            this.Resize(sizeOffset, false);
        }

        /// <summary>
        /// A result within 0.1 below zero is snapped to 0, e.g. −0.05 becomes 0. Start, end and
        /// controler frames must all stay valid.
        /// </summary>
        internal bool CheckCanMove(double moveOffset)
        {
            if (this.suspendLayout)
            {
                return true;
            }

            var newX = this.centerPosition.X + moveOffset;
            if (newX < 0 && Math.Abs(newX) < 0.1)
            {
                newX = 0;
            }
            if (!this.CheckNewXValid(newX))
            {
                return false;
            }

            var newEnd = newX + this.Width;
            if (!this.CheckNewEndValid(newEnd))
            {
                return false;
            }

            if (!this.CheckFrameControlerNewFrameValid(moveOffset))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same snap is applied to the stored X. Frames, repaint and group width are updated
        /// only when not adjusting.
        /// </summary>
        internal bool Move(double moveOffset)
        {
            if (!this.CheckCanMove(moveOffset))
            {
                return false;
            }

            this.centerPosition.X += moveOffset;
            if (this.centerPosition.X < 0 && Math.Abs(this.centerPosition.X) < 0.1)
            {
                this.centerPosition.X = 0;
            }
            this.UpdateControlPosition();

            if (!this.adjusting)
            {
                this.UpdateElementValue();
                this.RefreshControl(); // 刷新显示
                this.UpdateSequenceGroupElementWidth(); // 更新SequenceGroupElement的宽度
            }

            return true;
        }

        /// <summary>
        /// A zero offset returns true without running any checks.
        /// </summary>
        internal bool MoveTo(double newX)
        {
            var moveOffset = newX - this.centerPosition.X;
            if (moveOffset == 0)
            {
                return true;
            }
            return this.Move(moveOffset);
        }

        /// <summary>
        /// The target X is frame times grid step, e.g. frame 12 at 10 px gives 120. On failure with
        /// AutoAddSequenceWhenAdjustNode set, the element moves to a new sequence and the move is
        /// retried; controlers refresh either way.
        /// </summary>
        public void MoveTo(int beginFrame)
        {
            var gridXOffset = Helper.GetGridXOffset(this.CurrentGraphManager);
            var newX = beginFrame * gridXOffset;
            if (!this.MoveTo(newX) && this.CurrentGraphManager.AutoAddSequenceWhenAdjustNode)
            {
                this.CurrentGraphManager.MoveToNewSequenceElement(this);
                this.MoveTo(newX);
            }
            this.RefreshFrameControlerControl();
        }

        private bool CheckNewEndValid(double newEnd)
        {
            if (this.suspendLayout)
            {
                return true;
            }
            return this.currentSequenceElement.CheckXOffsetValid(this, newEnd);
        }

        /// <summary>
        /// The minimum is 10 logical units per slice, e.g. copyCount 2 at a 1:1 conversion needs at
        /// least 30.
        /// </summary>
        private bool CheckNewWidthIsLowerThanMin(double newWidth)
        {
            return newWidth <= 0 || newWidth < Helper.LogicalValue2RenderValue(this.CurrentGraphManager, 10) * (this.copyCount + 1);
        }

        /// <summary>
        /// Always accepted while suspendLayout is set; otherwise both the minimum and the new end
        /// inside the sequence must hold.
        /// </summary>
        private bool CheckNewWidthValid(double newWidth)
        {
            if (this.suspendLayout)
            {
                return true;
            }
            if (this.CheckNewWidthIsLowerThanMin(newWidth))
            {
                return false;
            }
            var newEnd = this.centerPosition.X + newWidth;
            if (!this.CheckNewEndValid(newEnd))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Target width is frameCount times grid step minus the full Width, copies included; e.g. 8
        /// frames at 10 px with Width 100 gives −20. On failure it can move to a new sequence and
        /// retry, as MoveTo(int) does.
        /// </summary>
        public void SetSize(int frameCount)
        {
            var gridXOffset = Helper.GetGridXOffset(this.CurrentGraphManager);
            var sizeOffset = frameCount * gridXOffset - this.Width;
            if (!this.Resize(sizeOffset, false) && this.CurrentGraphManager.AutoAddSequenceWhenAdjustNode)
            {
                this.CurrentGraphManager.MoveToNewSequenceElement(this);
                this.Resize(sizeOffset, false);
            }
        }

        /// <summary>
        /// Zero and any offset at or above FrameCount return false; e.g. with FrameCount 10, +10 is
        /// rejected while +9 and −9 go on to the pixel overload.
        /// </summary>
        public bool Resize(int frameOffset, bool adjustPosition)
        {
            if (frameOffset == 0 || frameOffset >= this.FrameCount)
            {
                return false;
            }
            var gridXOffset = Helper.GetGridXOffset(this.CurrentGraphManager);
            var sizeOffset = frameOffset * gridXOffset;
            return this.Resize(sizeOffset, adjustPosition);
        }        // 改变元素大小

        /// <summary>
        /// With adjustPosition the left edge moves: an offset s becomes −s, so the width shrinks by
        /// s and X moves right by s. A left-edge change may pass when only the end check fails,
        /// since the end does not move, but never below the minimum width. The change is shared per
        /// slice, e.g. −30 with copyCount 2 takes 10 from baseWidth and 20 from copyWidth.
        /// Controlers are shifted only when the Move succeeds.
        /// </summary>
        internal bool Resize(double sizeOffset, bool adjustPosition)
        {
            this.frameControlerMovedForLock = false;
            if (adjustPosition)
            {
                sizeOffset = -sizeOffset;
            }
            var newWidth = this.Width + sizeOffset; // 计算新的宽度
            if (adjustPosition)
            {
                var newX = this.centerPosition.X - sizeOffset;
                if (!this.CheckNewXValid(newX) || this.CheckIntersectWithFrameControlerFrame(newX))
                {
                    return false;
                }
            }
            if (!this.CheckNewWidthValid(newWidth))
            {
                if (this.CheckNewWidthIsLowerThanMin(newWidth) || !adjustPosition)
                {
                    return false;
                }
            }
            var sliceWidth = sizeOffset / (1 + this.copyCount);
            this.baseWidth += sliceWidth;
            this.copyWidth += sliceWidth * this.copyCount;
            this.UpdateWidth();
            if (adjustPosition && this.Move(-sizeOffset))
            {
                this.CheckAndResetFrameControlerFrame(sizeOffset);
            }
            this.UpdateControlWidth();
            this.UpdateFrameControlerVisible();
            return true;
        }

        /// <summary>
        /// Runs only with LockFrameControlerOnResize enabled and a non-zero rounded shift; every
        /// controler is moved by round(offset / grid step) frames, e.g. −20 at 10 px gives −2.
        /// </summary>
        private void CheckAndResetFrameControlerFrame(double moveOffset)
        {
            var gridXOffset = Helper.GetGridXOffset(this.CurrentGraphManager);
            var frameChanged = (int)Math.Round(moveOffset / gridXOffset);
            if (!this.CurrentGraphManager.LockFrameControlerOnResize || frameChanged == 0)
            {
                return;
            }
            foreach (var frameControler in this.FrameControlers)
            {
                var newFrame = frameControler.CurrentFrame + frameChanged;
                frameControler.MoveTo(newFrame);
            }
            this.frameControlerMovedForLock = true;
        }

        /// <summary>
        /// Folds the copy section into the base: total width is unchanged, and copyCount and
        /// copyWidth become 0.
        /// </summary>
        internal void ClearCopy()
        {
            this.baseWidth = this.width;
            this.copyCount = 0;
            this.copyWidth = 0;
        }

        /// <summary>
        /// With adjustPosition the change grows or shrinks the copy section toward the left and
        /// moves X by the opposite amount. A result below zero copy width, or a width that fails
        /// validation, leaves the element unchanged.
        /// </summary>
        internal void Copy(double sizeOffset, bool adjustPosition)
        {
            if (adjustPosition)
            {
                sizeOffset = -sizeOffset;
            }
            var newCopyWidth = this.copyWidth + sizeOffset;
            if (newCopyWidth < 0)
            {
                return;
            }

            var newWidth = this.Width + sizeOffset; // 计算新的宽度
            if (!this.CheckNewWidthValid(newWidth))
            {
                return;
            }

            this.copyWidth = newCopyWidth;
            this.UpdateWidth();
            if (adjustPosition)
            {
                this.Move(-sizeOffset);
            }
            this.UpdateCopyCount();
            this.UpdateControlWidth();
        }

        /// <summary>
        /// The count comes from ElementManager; text is refreshed only when it changes.
        /// </summary>
        private void UpdateCopyCount()
        {
            var newCopyCount = ElementManager.GetCopyCount(this);
            if (newCopyCount == this.copyCount)
            {
                return;
            }
            this.copyCount = newCopyCount;
            this.currentNodeControl.CurrentNodeBaseControl.UpdateCopyEndFrameFormattedText();
        }

        /// <summary>
        /// Snaps copyWidth to whole copies of the base, e.g. baseWidth 100 and copyCount 2 turn 230
        /// into 200.
        /// </summary>
        private void UpdateCopyWidth()
        {
            var newCopyWidth = this.copyCount * this.baseWidth;
            if (newCopyWidth == this.copyWidth)
            {
                return;
            }
            this.copyWidth = newCopyWidth;
            this.UpdateWidth();
            this.UpdateControlWidth();
        }

        /// <summary>
        /// The count is taken first so the width then snaps to that count.
        /// </summary>
        internal void ValidateCopy()
        {
            this.UpdateCopyCount();
            this.UpdateCopyWidth();
        }

        #endregion

        /// <summary>
        /// Copies only type, name and color through the public setters; frames, widths and
        /// controlers are not copied.
        /// </summary>
        internal void CopyData(NodeElement sourceNodeElement)
        {
            this.TypeID = sourceNodeElement.TypeID;
            this.Name = sourceNodeElement.Name;
            this.BackColor = sourceNodeElement.BackColor;
        }

        /// <summary>
        /// Builds a fresh element in the same sequence with Init's defaults; CopyData supplies the
        /// descriptive values afterwards.
        /// </summary>
        internal NodeElement Copy(int newID)
        {
            return new NodeElement(this.currentSequenceElement, newID);
        }
    }
}
