/*
 * Drives an animation timeline editor drawn on a WPF canvas inside a scroll viewer. It owns the
 * player groups, keyed by ID, which hold sequence groups, sequences, nodes and frame controllers,
 * and it tracks which of these are selected or activated. Canvas mouse, wheel and key events are
 * routed by the current OperateMode and AdjustMode into selection, node moving, resizing and
 * copying, rectangle multi-select and panning, while a dispatcher timer scrolls the canvas when a
 * drag nears the viewport edge. Horizontal zoom is the pair xScale and integer xValueQuotiety,
 * kept in step with the separate time shaft control and its cursor. Changes go out through Invoke
 * methods that forward to the AnimationTimeShaftControl, whose Before methods can veto removals,
 * and SaveData/LoadData serialize the whole state as one dictionary.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Items;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System;

namespace AnimationTimeShaftControlLib.Managers
{
    /// <summary>
    /// Each element kind has at most one activated element, tracked by a field plus its Activated
    /// property, and either one selected element or a list of selected ones. Every Activate and
    /// Select call also sets a per-kind flag, which the canvas mouse handlers read and then reset.
    /// </summary>
    public class GraphManager
    {
        #region 成员
        /// <summary>
        /// Frame under lastMousePosition; every UpdateLastMousePosition overload recomputes it
        /// through Helper.GetFrame.
        /// </summary>
        private int lastSelectedFrame;
        /// <summary>
        /// Frame last reported through InvokeTimeShaftFrameChanged; the cursor handler compares
        /// against it so repeated notifications for one frame raise the event only once.
        /// </summary>
        private int lastTimeShaftFrame;
        /// <summary>
        /// Starts at -1, so the first MaxFrame assignment of any other value passes the equality
        /// check in CheckAndUpdateMaxFrame.
        /// </summary>
        private int maxFrame = -1;
        /// <summary>
        /// Last three arguments accepted by UpdateHorizontalScroll; a call that repeats all three
        /// returns before doing any work.
        /// </summary>
        private double lastUpdatedCanvasXScale;
        private double lastUpdatedCanvasXQuotiety;
        private double lastUpdateZeroFrameLogicalOffset;
        /// <summary>
        /// Horizontal zoom is this pair: the zoom methods keep xScale between
        /// GraphSetting.MinXScale and MaxXScale by resetting it to 1 and multiplying or dividing
        /// xValueQuotiety by XValueQuotietyOffset. Helper's render and logical conversions receive
        /// both, either explicitly or through the manager.
        /// </summary>
        private double xScale = 1;
        private int xValueQuotiety = 1;

        /// <summary>
        /// Single activated sequence group; ActivateSequenceGroupElement clears the old one's
        /// Activated flag before setting the new one.
        /// </summary>
        private SequenceGroupElement activatedSequenceGroupElement;
        /// <summary>
        /// Selected sequence groups in the order they were added; selectedSequenceGroupElement is
        /// the primary one, normally the last added.
        /// </summary>
        private List<SequenceGroupElement> selectedSequenceGroupElementGroup = new List<SequenceGroupElement>();
        private SequenceGroupElement selectedSequenceGroupElement;
        private PlayerGroupElement activatedPlayerGroupElement;
        private PlayerGroupElement selectedPlayerGroupElement;
        /// <summary>
        /// Player groups keyed by ID. Lookups for sequence groups, sequences and nodes search these
        /// in dictionary enumeration order and return the first hit.
        /// </summary>
        private Dictionary<int,PlayerGroupElement> playerGroupElementData = new Dictionary<int,PlayerGroupElement>();
        private SequenceElement selectedSequenceElement;
        private SequenceElement activatedSequenceElement;
        private NodeElement activatedNodeElement;
        /// <summary>
        /// Preview controls on the canvas, one per selected node, that exist only during the
        /// CopyNode operation; they are dragged in place of the nodes and removed on left release
        /// or when the canvas is left with the button down.
        /// </summary>
        private List<NodePreviewControl> nodePreviewControlGroup = new List<NodePreviewControl>();
        private List<NodeElement> selectedNodeElementGroup = new List<NodeElement>();

        /// <summary>
        /// Frame controllers follow the same pattern as the other kinds: one activated, any number
        /// selected, with the selection list used for group moves and removal.
        /// </summary>
        private FrameControler activatedFrameControler;
        private List<FrameControler> selectedFrameControlerGroup = new List<FrameControler>();

        /// <summary>
        /// Checked in insertion order by InvokeHotkey; the first item whose CanInvoke accepts the
        /// key runs and ends the search.
        /// </summary>
        private List<HotkeyHandleItem> hotkeyHandleItemData = new List<HotkeyHandleItem>();

        /// <summary>
        /// Elements recorded through the UpdateCurrentContextOperate methods; the custom context
        /// menu items pass them to their callbacks at click time, so they must be set before a menu
        /// opens.
        /// </summary>
        private NodeElement currentContextOperateNodeElement;
        private SequenceElement currentContextOperateSequenceElemenet;
        private SequenceGroupElement currentContextOperateSequenceGroupElement;
        private PlayerGroupElement currentContextOperatePlayerGroupElement;

        private AnimationTimeLineElement animationLineElement;

        /// <summary>
        /// Position of the last left press; the left release compares against it to tell a click
        /// from a drag.
        /// </summary>
        private Point mouseDownPosition;
        /// <summary>
        /// Anchor for drag deltas. Move handlers advance it by the amount actually applied rather
        /// than jumping to the raw mouse position, so motion that was not applied stays in the next
        /// delta.
        /// </summary>
        private Point lastMousePosition;

        private bool canCopyNode = true;
        /// <summary>
        /// Setting CanAutoAdjustSequence or CanExpandSequence to true clears the other; both may be
        /// false at once.
        /// </summary>
        private bool canAutoAdjustSequence = true;
        private bool frameControlerVisible = true;

        private bool autoAddSequenceWhenAdjustNode = true;

        /// <summary>
        /// OperateMode picks how left-button events are handled (None, MultiSelect, CopyNode,
        /// SplitNode); AdjustMode records how the pressed node is being changed (None, Move,
        /// Resize, Copy) and goes back to None on every canvas mouse up.
        /// </summary>
        private OperateMode currentOperateMode = OperateMode.None;
        private AdjustMode currentAdjustMode = AdjustMode.None;

        private bool doingAnimation;
        private bool canExpandSequence;
        /// <summary>
        /// Selected flags are set by each Select call and cleared on every canvas mouse up;
        /// activated flags are set by each Activate call and cleared at the end of every canvas
        /// mouse move. They tell a canvas handler whether some element already claimed the current
        /// press or move.
        /// </summary>
        private bool nodeSelected;
        private bool nodeActivated;
        private bool sequenceSelected;
        private bool sequenceActivated;
        private bool sequenceGroupActivated;
        private bool sequenceGroupSelected;
        private bool playerGroupSelected;
        private bool playerGroupActivated;
        private bool frameControlerActivated;
        private bool frameControlerSelected;

        /// <summary>
        /// Started in Init; each tick polls the mouse for edge auto-scrolling while a drag is in
        /// progress.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer applicationTimer;
        /// <summary>
        /// Created in Init but started only by BeginAnimation; each tick advances the animation
        /// line by one grid step.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer animationTimer;

        /// <summary>
        /// Source of new player group and node IDs; its state is saved and restored with the rest
        /// of the data.
        /// </summary>
        private ElementManager currentElementManager = new ElementManager();

        private AnimationTimeShaftControl currentAnimationTimeShaftControl;
        private TimeShaftControl currentTimeShaftControl;
        private MultiSelectMarkControl currentMultiSelectMarkControl;
        /// <summary>
        /// Canvas child that draws frame controllers; it is reset to the viewport and repainted as
        /// scrolling and node edits change what is visible.
        /// </summary>
        private CanvasFrameControlerControl currentCanvasFrameControlerControl;

        private ContextMenu playerGroupContextMenu;
        private ContextMenu sequenceGroupContextMenu;
        private ContextMenu sequenceContextMenu;
        private ContextMenu nodeContextMenu;

        /// <summary>
        /// A list becomes non-empty once a custom item has been added to that menu; the first
        /// addition to each menu inserts a separator.
        /// </summary>
        private List<MenuItem> nodeCustomMenuItemGroup = new List<MenuItem>();
        private List<MenuItem> sequenceCustomMenuItemGroup = new List<MenuItem>();
        private List<MenuItem> sequenceGroupCustomMenuItemGroup = new List<MenuItem>();
        private List<MenuItem> playerGroupCustomMenuItemGroup = new List<MenuItem>();

        /// <summary>
        /// Decides which position ZoomInCanvas and ZoomOutCanvas preserve: the viewport's left
        /// edge, the time shaft frame, or nothing, in which case the zoom is skipped.
        /// </summary>
        private AutoScaleMode canvasAutoScaleMode = AutoScaleMode.Viewport;
        #endregion

        public GraphManager(AnimationTimeShaftControl animationTimeShaftControl, TimeShaftControl timeShaftControl)
        {
            // Both controls are stored before Init runs, because Init binds their events and
            // reaches the canvas and scroll viewer through them.
            currentAnimationTimeShaftControl = animationTimeShaftControl;
            currentTimeShaftControl = timeShaftControl;
            Init();
        }

        #region 属性

        /// <summary>
        /// Set by BeginSplitNode and SplitNodeElement, and passed along when InvokeAfterNodeSplited
        /// reports a split.
        /// </summary>
        public int SplitNodeType { get; set; }

        public bool AutoAddSequenceWhenAdjustNode
        {
            get
            {
                return autoAddSequenceWhenAdjustNode;
            }
            set
            {
                autoAddSequenceWhenAdjustNode = value;
            }
        }

        public AutoScaleMode CanvasAutoScaleMode
        {
            get
            {
                return canvasAutoScaleMode;
            }
            set
            {
                canvasAutoScaleMode = value;
            }
        }

        public bool FrameControlerVisible
        {
            get
            {
                return frameControlerVisible;
            }
            set
            {
                // Only a real change pushes the new visibility to every player group and raises
                // the visibility event with all frame controllers.
                if (frameControlerVisible != value)
                {
                    frameControlerVisible = value;
                    HandleFrameControlerVisibleChanged();
                }
            }
        }

        /// <summary>
        /// Returns the live list, so callers see and affect the manager's selection directly.
        /// </summary>
        internal List<FrameControler> SelectedFrameControlerGroup
        {
            get
            {
                return selectedFrameControlerGroup;
            }
        }      

        /// <summary>
        /// These flags report whether an Activate or Select call for that kind happened since the
        /// canvas last reset them, which is the end of each mouse move for activation and each
        /// mouse up for selection.
        /// </summary>
        internal bool FrameControlerActivated
        {
            get
            {
                return frameControlerActivated;
            }
        }

        internal bool FrameControlerSelected
        {
            get
            {
                return frameControlerSelected;
            }
        }

        internal bool NodeActivated
        {
            get
            {
                return nodeActivated;
            }
        }

        internal bool NodeSelected
        {
            get
            {
                return nodeSelected;
            }
        }

        internal bool SequenceActivated
        {
            get
            {
                return sequenceActivated;
            }
        }

        internal bool SequenceSelected
        {
            get
            {
                return sequenceSelected;
            }
        }

        internal bool SequenceGroupActivated
        {
            get
            {
                return sequenceGroupActivated;
            }
        }

        internal bool SequenceGroupSelected
        {
            get
            {
                return sequenceGroupSelected;
            }
        }

        internal bool PlayerGroupActivated
        {
            get
            {
                return playerGroupActivated;
            }
        }

        internal bool PlayerGroupSelected
        {
            get
            {
                return playerGroupSelected;
            }
        }

        public bool CanCopyNode
        {
            get
            {
                return canCopyNode;
            }
            set
            {
                canCopyNode = value;
            }
        }

        /// <summary>
        /// Gates three behaviors: dragging selected nodes into another sequence, creating a new
        /// sequence when a lone node is dragged below its own, and removing emptied sequences.
        /// </summary>
        public bool CanAutoAdjustSequence
        {
            get
            {
                return canAutoAdjustSequence;
            }
            set
            {
                canAutoAdjustSequence = value;

                // Turning this on turns CanExpandSequence off; turning it off leaves
                // CanExpandSequence unchanged.
                if (value)
                {
                    canExpandSequence = false;
                }
            }
        }

        public bool CanExpandSequence
        {
            get
            {
                return canExpandSequence;
            }
            set
            {
                canExpandSequence = value;

                // Turning this on turns CanAutoAdjustSequence off, which also disables automatic
                // sequence creation and empty-sequence removal.
                if (value)
                {
                    canAutoAdjustSequence = false;
                }
            }
        }

        public bool LockFrameControlerOnResize
        {
            get;
            set;
        }

        /// <summary>
        /// Setting widens the canvas to the render width of the new maximum frame when needed; the
        /// canvas is never narrowed here.
        /// </summary>
        public int MaxFrame
        {
            get
            {
                return maxFrame;
            }
            set
            {
                CheckAndUpdateMaxFrame(value);
            }
        }

        public int LastSelectedFrame
        {
            get
            {
                return lastSelectedFrame;
            }
        }

        public double XScale
        {
            get
            {
                return xScale;
            }
        }

        public int XValueQuotiety
        {
            get
            {
                return xValueQuotiety;
            }
        }

        /// <summary>
        /// Reads the time shaft cursor. Writing goes through UpdateCurrentFrame with auto-scroll,
        /// so negative values and the current frame are ignored and a new frame is centered in the
        /// viewport.
        /// </summary>
        public int TimeShaftFrame
        {
            get
            {
                return currentTimeShaftControl.TimeShaftCursorFrame;
            }
            set
            {
                UpdateCurrentFrame(value, true);
            }
        }

        /// <summary>
        /// Returns the live dictionary; adding or removing entries through it bypasses the event
        /// hookup done by AddPlayerGroupElement.
        /// </summary>
        public Dictionary<int, PlayerGroupElement> PlayerGroupElementData
        {
            get
            {
                return playerGroupElementData;
            }
        }

        public SequenceGroupElement SelectedSequenceGroupElement
        {
            get
            {
                return selectedSequenceGroupElement;
            }
        }

        /// <summary>
        /// Live selection list; selectedSequenceGroupElement is kept in step with it only by the
        /// manager's own methods.
        /// </summary>
        public List<SequenceGroupElement> SelectedSequenceGroupElementGroup
        {
            get
            {
                return selectedSequenceGroupElementGroup;
            }
        }

        public SequenceElement SelectedSequenceElement
        {
            get
            {
                return selectedSequenceElement;
            }
        }

        /// <summary>
        /// Live node selection list; index 0 is the node used for resize, copy and copy-offset
        /// calculations.
        /// </summary>
        public List<NodeElement> SelectedNodeElementGroup
        {
            get
            {
                return selectedNodeElementGroup;
            }
        }

        public bool DoingAnimation
        {
            get
            {
                return doingAnimation;
            }
        }

        internal ElementManager CurrentElementManager
        {
            get
            {
                return currentElementManager;
            }
        }

        public OperateMode CurrentOperateMode
        {
            get
            {
                return currentOperateMode;
            }
        }

        public ScrollViewer SequenceScrollViewer
        {
            get
            {
                return currentAnimationTimeShaftControl.ScrollViewer;
            }
        }
        
        public Canvas SequenceCanvas
        {
            get
            {
                return currentAnimationTimeShaftControl.SequenceCanvas;
            }
        }

        public StackPanel SequenceStackPanel
        {
            get
            {
                return currentAnimationTimeShaftControl.SequenceStackPanel;
            }
        }

        internal ContextMenu PlayerGroupContextMenu
        {
            get
            {
                return playerGroupContextMenu;
            }
        }

        internal ContextMenu SequenceGroupContextMenu
        {
            get
            {
                return sequenceGroupContextMenu;
            }
        }

        internal ContextMenu SequenceContextMenu
        {
            get
            {
                return sequenceContextMenu;
            }
        }

        internal ContextMenu NodeContextMenu
        {
            get
            {
                return nodeContextMenu;
            }
        }

        /// <summary>
        /// ExchangeSequenceGroupControl sets this after reordering controls and before raising the
        /// exchange event.
        /// </summary>
        internal bool HandleSequenceGroupControlLayoutUpdated
        {
            get;
            set;
        }
        #endregion

        #region 外部交互方法

        private void HandleFrameControlerVisibleChanged()
        {
            UpdateFrameControlerVisible();
        }

        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out double xValueQuotiety)
        {
            // The time shaft's XOffset is the zero frame's render offset; it is converted to
            // logical units and returned with the current zoom pair, the counterpart of
            // UpdateHorizontalScroll.
            double zeroFrameRenderOffset = currentTimeShaftControl.XOffset;
            zeroFrameLogicalOffset = Helper.RenderValue2LogicalValue(this, zeroFrameRenderOffset);
            xScale = this.xScale;
            xValueQuotiety = this.xValueQuotiety;
        }

        /// <summary>
        /// 手动拖拽滚动时间轴时，更新canvas的显示<c>zeroFrameLogicalOffset</c>
        /// </summary>
        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, double xValueQuotiety)
        {
            // Skips the update when all three values equal the previous call, so values echoed
            // back from the time shaft cause no second re-layout.
            if (zeroFrameLogicalOffset == lastUpdateZeroFrameLogicalOffset
                && xScale == lastUpdatedCanvasXScale
                && xValueQuotiety == lastUpdatedCanvasXQuotiety)
            {
                return;
            }

            lastUpdateZeroFrameLogicalOffset = zeroFrameLogicalOffset;
            lastUpdatedCanvasXScale = xScale;
            lastUpdatedCanvasXQuotiety = xValueQuotiety;

            // The zero frame sits the left margin plus the label width from the canvas edge;
            // converting that distance at the given zoom and adding it turns the zero-frame offset
            // into the canvas's logical scroll offset.
            double offset = GetZeroFrameOffest();

            double newHorizontalLogicalOffset = zeroFrameLogicalOffset + Helper.RenderValue2LogicalValue(xScale, xValueQuotiety, offset);
            ZoomCanvas(xScale, xValueQuotiety, newHorizontalLogicalOffset);
        }

        /// <summary>
        /// 将指定的<c>NodeElement</c>尽可能置于canvas视图的中间位置
        /// </summary>
        public void ScrollToElement(NodeElement nodeElement)
        {
            // Scrolls to the node's sequence; only the vertical offset changes.
            ScrollToElement(nodeElement.CurrentSequenceElement);
        }

        /// <summary>
        /// 将指定的<c>SequenceElement</c>尽可能置于canvas视图的中间位置
        /// </summary>
        public void ScrollToElement(SequenceElement sequenceElement)
        {
            // Sets the vertical offset to the sequence's center Y; the horizontal offset is left
            // as it is.
            ScrollToY(sequenceElement.CenterPosition.Y);
        }

        /// <summary>
        /// 将指定的<c>SequenceGroupElement</c>置于canvas视图的中间位置
        /// </summary>
        public void ScrollToElement(SequenceGroupElement sequenceGroupElement)
        {
            // A sequence group is scrolled to through its first sequence.
            SequenceElement sequenceElement = sequenceGroupElement.GetFirstSequenceElement();
            ScrollToElement(sequenceElement);
        }

        public void ScrollToY(double y)
        {
            SequenceScrollViewer.ScrollToVerticalOffset(y);
        }

        public Rect GetViewportRect()
        {
            // Visible region in canvas coordinates: the scroll offsets give the top-left corner
            // and the viewport size gives width and height.
            return new Rect(SequenceScrollViewer.HorizontalOffset, SequenceScrollViewer.VerticalOffset, SequenceScrollViewer.ViewportWidth, SequenceScrollViewer.ViewportHeight);
        }
        #endregion

        #region 显示区域缩放
        private void InitApplicationTimer()
        {
            // Returns when a timer exists, so a second call does not create a second timer with a
            // second Tick subscription.
            if (applicationTimer != null)
            {
                return;
            }

            applicationTimer = new System.Windows.Threading.DispatcherTimer();
            applicationTimer.Interval = TimeSpan.FromMilliseconds(ApplicationSetting.ApplicationTimerInterval);
            applicationTimer.Tick += applicationTimer_Tick;
            applicationTimer.Start();
        }

        private void UninitApplicationTimer()
        {
            if (applicationTimer != null)
            {
                applicationTimer.Stop();
                applicationTimer.Tick -= applicationTimer_Tick;
                applicationTimer = null;
            }
        }

        void applicationTimer_Tick(object sender, EventArgs e)
        {
            // Every tick runs the edge check, which returns at once unless the left button is down
            // during an operation or a node drag.
            AutoScrollAndResizeCanvas();
        }

        internal void ZoomInCanvas()
        {
            // Lowers xScale by XScaleOffset. When that drops below MinXScale, xScale restarts at 1
            // and xValueQuotiety is multiplied by XValueQuotietyOffset; with an offset of 2 and
            // quotiety 1, crossing the minimum gives scale 1 and quotiety 2.
            double newXScale = xScale - GraphSetting.XScaleOffset;
            double newXValueQuotiety = xValueQuotiety;

            if (newXScale < GraphSetting.MinXScale)
            {
                newXValueQuotiety *= GraphSetting.XValueQuotietyOffset;
                newXScale = 1;
            }

            ZoomCanvas(newXScale, newXValueQuotiety);
        }

        internal void ZoomOutCanvas()
        {
            // Raises xScale by XScaleOffset; past MaxXScale it restarts at 1 and the quotiety is
            // divided. From quotiety 1 the result is below 1, which the three-argument ZoomCanvas
            // rejects, so 1 is the smallest quotiety.
            double newXScale = xScale + GraphSetting.XScaleOffset;
            double newXValueQuotiety = xValueQuotiety;

            if (newXScale > GraphSetting.MaxXScale)
            {
                newXValueQuotiety /= GraphSetting.XValueQuotietyOffset;
                newXScale = 1;
            }

            ZoomCanvas(newXScale, newXValueQuotiety);
        }

        public void ZoomCanvas(double newXScale)
        {
            // Brings an arbitrary scale into the band by repeated multiplication or division by
            // XValueQuotietyOffset, counting the factor in times, then zooms with scale 1 and
            // quotiety times. With a minimum of 0.5 and an offset of 2, a request of 0.2 becomes
            // 0.4 then 0.8, times is 4, and the result is scale 1, quotiety 4.
            int times = 1;

            if (newXScale < GraphSetting.MinXScale)
            {
                while (newXScale < GraphSetting.MinXScale)
                {
                    newXScale *= GraphSetting.XValueQuotietyOffset;
                    times *= GraphSetting.XValueQuotietyOffset;
                }
                newXScale = 1;
            }
            else if (newXScale > GraphSetting.MaxXScale)
            {
                while (newXScale > GraphSetting.MaxXScale)
                {
                    newXScale /= GraphSetting.XValueQuotietyOffset;
                    times /= GraphSetting.XValueQuotietyOffset;
                }
                newXScale = 1;
            }

            // The quotiety passed here replaces the current one rather than scaling it, so an
            // in-band request sets quotiety 1.
            ZoomCanvas(newXScale, times);
        }

        private void CheckAndUpdateCanvasWidth(double horizontalOffset)
        {
            // Widens the canvas so that scrolling to horizontalOffset still leaves a full viewport
            // of content to its right; it never narrows.
            double canvasExpectedWidth = horizontalOffset + SequenceScrollViewer.ViewportWidth;
            if (canvasExpectedWidth > SequenceCanvas.Width)
            {
                currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(canvasExpectedWidth);
            }
        }

        private void ZoomCanvas(double newXScale, double newXValueQuotiety, double newHorizontalLogicalOffset)
        {
            // Applies a zoom pair and a target logical scroll offset. Quotiety below 1 is
            // rejected, and an unchanged scale, quotiety and offset return early.
            if (newXValueQuotiety < 1)
            {
                return;
            }

            // The current render offset is converted with the new zoom pair, so the no-change test
            // compares it in the same units as newHorizontalLogicalOffset.
            double originLogicalOffset = Helper.RenderValue2LogicalValue(newXScale, newXValueQuotiety, SequenceScrollViewer.HorizontalOffset);
            if (xScale == newXScale
                && xValueQuotiety == newXValueQuotiety
                && originLogicalOffset == newHorizontalLogicalOffset)
            {
                return;
            }

            double newHorizontalOffset = newHorizontalLogicalOffset;

            xScale = newXScale;
            // The incoming quotiety is a double and is rounded to the nearest integer, so 2.6
            // would be stored as 3.
            xValueQuotiety = (int)Math.Round(newXValueQuotiety);

            // Nodes are repositioned and the time shaft redrawn with the new zoom, and only then
            // is the logical offset converted back, with Helper given the manager whose fields
            // already hold the new values.
            AdjustNodePosition();
            currentTimeShaftControl.RefreshControl();

            newHorizontalOffset = Helper.LogicalValue2RenderValue(this, newHorizontalLogicalOffset);

            // Widening first lets ScrollToHorizontalOffset reach an offset beyond the old content
            // width instead of being held to it.
            CheckAndUpdateCanvasWidth(newHorizontalOffset);

            SequenceScrollViewer.ScrollToHorizontalOffset(newHorizontalOffset);
            // Listeners hear of the scale change after the scroll request has been issued.
            InvokeCanvasScaleChanged();
        }

        private void ZoomCanvas(double newXScale, double newXValueQuotiety)
        {
            // NaN marks "no anchor chosen"; only the Viewport and TimeLine cases replace it.
            double newHorizontalLogicalOffset = double.NaN;
            switch (canvasAutoScaleMode)
            {
                case AutoScaleMode.Viewport:
                    // Viewport mode keeps the current left edge: the present render offset is
                    // converted to logical units under the current zoom.
                    newHorizontalLogicalOffset = Helper.RenderValue2LogicalValue(this, SequenceScrollViewer.HorizontalOffset);
                    break;
                case AutoScaleMode.TimeLine:
                    // TimeLine mode puts the time shaft frame mid-viewport: a frame rendered at
                    // 1000 with a 400-wide viewport gives a left offset of 800, and negative
                    // results are clamped to 0.
                    double newHorizontalRenderOffset = Helper.Frame2RenderValue(this, currentAnimationTimeShaftControl.TimeShaftFrame) - SequenceScrollViewer.ViewportWidth / 2;
                    if (newHorizontalRenderOffset < 0)
                    {
                        newHorizontalRenderOffset = 0;
                    }
                    newHorizontalLogicalOffset = Helper.RenderValue2LogicalValue(this, newHorizontalRenderOffset);
                    break;
                case AutoScaleMode.None:
                    break;
            }           

            // In AutoScaleMode.None the offset stays NaN and the zoom is dropped, so ZoomInCanvas
            // and ZoomOutCanvas do nothing in that mode.
            if (double.IsNaN(newHorizontalLogicalOffset))
            {
                return;
            }
            ZoomCanvas(newXScale, newXValueQuotiety, newHorizontalLogicalOffset);
        }

        private void AdjustNodePosition()
        {
            // Each player group repositions its own nodes for the current zoom.
            foreach (var playerGroup in playerGroupElementData.Values)
            {
                playerGroup.AdjustNodePosition();
            }
        }
        #endregion
        
        #region 动画相关
        private void InitAnimationLineElement()
        {
            // Returns when the line exists, so repeated initialization keeps a single line
            // element.
            if (animationLineElement != null)
            {
                return;
            }

            animationLineElement = new AnimationTimeLineElement(this);
        }
        #endregion

        #region 选中及激活

        private void DeactivateActivatedElement()
        {
            // Clears the activated element of each kind whose Activate call did not happen since
            // the previous canvas mouse move, because the mouse move handler resets those flags
            // after every move.
            if (!FrameControlerActivated)
            {
                DeactivateActivatedFrameControler();
            }

            if (!NodeActivated)
            {
                DeactivateActivatedNodeElement();
            }

            if (!SequenceActivated)
            {
                DeactivateActivatedSequenceElement();
            }

            if (!SequenceGroupActivated)
            {
                DeactivateActivatedSequenceGroupElement();
            }

            if (!PlayerGroupActivated)
            {
                DeactivateActivatedPlayerGroupElement();
            }
        }
        
        public void DeselectSelectedElement(bool checkSelected)
        {
            // With checkSelected true, only kinds not selected during the current press are
            // cleared, so a click that selected a node keeps it while other kinds lose their
            // selection; with false, every kind is cleared.
            if (!FrameControlerSelected || !checkSelected)
            {
                ClearSelectedFrameControlerGroup();
            }

            if (!NodeSelected || !checkSelected)
            {
                ClearSelectedNodeElementGroup();
            }

            if (!SequenceSelected || !checkSelected)
            {
                DeselectSelectedSequenceElement();
            }

            if (!SequenceGroupSelected || !checkSelected)
            {
                DeselectSelectedSequenceGroupElement();
            }

            if (!PlayerGroupSelected || !checkSelected)
            {
                DeselectSelectedPlayerGroupElement();
            }
        }        

        private void RemoveSelectedElement()
        {
            // Removes a single kind per call, in priority order: frame controllers, nodes, the
            // selected sequence, sequence groups, then the player group. A Delete press with both
            // nodes and frame controllers selected removes only the controllers.
            if (selectedFrameControlerGroup.Count > 0)
            {
                RemoveSelectedFrameControler();
            }
            else if (selectedNodeElementGroup.Count > 0)
            {
                RemoveSelectedNodeElement();
            }
            else if (selectedSequenceElement != null)
            {
                RemoveSelectedSequenceElement();
            }
            else if (selectedSequenceGroupElementGroup.Count > 0)
            {
                RemoveSelectedSequenceGroupElement();
            }
            else if (selectedPlayerGroupElement != null)
            {
                RemoveSelectedPlayerGroupElement();
            }
        }

        #region 序列组（注：行）
        /// <summary>
        /// 取消激活序列组
        /// </summary>
        private void DeactivateActivatedSequenceGroupElement()
        {
            // Clears Activated on the element before dropping the reference, so the element itself
            // does not stay marked.
            if (activatedSequenceGroupElement != null)
            {
                activatedSequenceGroupElement.Activated = false;
                activatedSequenceGroupElement = null;
            }
        }

        public void ActivateSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
        {
            // Activated flags move only when the element changes, but sequenceGroupActivated is
            // set even when the same group is activated again, which keeps
            // DeactivateActivatedElement from clearing it on the next drag.
            if (sequenceGroupElement != activatedSequenceGroupElement)
            {
                DeactivateActivatedSequenceGroupElement();
                sequenceGroupElement.Activated = true;
                activatedSequenceGroupElement = sequenceGroupElement;
            }

            sequenceGroupActivated = true;
        }

        public void DeselectSelectedSequenceGroupElement()
        {
            // Clears the whole sequence group selection; the one-argument overload removes a
            // single group.
            ClearSelectedSequenceGroupElementGroup();
        }

        public void DeselectSelectedSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
        {
            // Removes one group from the selection. If it was the primary, the primary falls back
            // to the last remaining group, or null when none remain.
            sequenceGroupElement.Selected = false;
            selectedSequenceGroupElementGroup.Remove(sequenceGroupElement);
            if (sequenceGroupElement == selectedSequenceGroupElement)
            {
                selectedSequenceGroupElement = (selectedSequenceGroupElementGroup.Count > 0) ? selectedSequenceGroupElementGroup[selectedSequenceGroupElementGroup.Count - 1] : null;
            }
        }

        private void AddToSelectedSequenceGroupElementGroup(SequenceGroupElement sequenceGroupElement)
        {
            // Adds without a duplicate check and makes the added group the primary.
            sequenceGroupElement.Selected = true;
            selectedSequenceGroupElementGroup.Add(sequenceGroupElement);
            selectedSequenceGroupElement = sequenceGroupElement;
        }

        public void SelectSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
        {
            // A press on the current primary keeps the whole multi-selection; any other group
            // replaces it and raises the change event.
            if (sequenceGroupElement != selectedSequenceGroupElement)
            {
                ClearSelectedSequenceGroupElementGroup();
                AddToSelectedSequenceGroupElementGroup(sequenceGroupElement);
                InvokeSelectedSequenceGroupChanged(sequenceGroupElement);
            }
            sequenceGroupSelected = true;
        }

        public void UpdateCurrentContextOperateSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
        {
            // Recorded for the custom sequence group menu items, which pass it to their callbacks
            // when clicked.
            currentContextOperateSequenceGroupElement = sequenceGroupElement;
        }

        /// <returns>返回新序列组的ID（失败返回-1）</returns>
        public int AddSequenceGroupElement(int playerGroupID)
        {
            // Returns -1 when the player group ID is unknown or the player group did not create a
            // sequence group, otherwise the new group's ID.
            PlayerGroupElement playerGroupElement = GetPlayerGroupElement(playerGroupID);
            if (playerGroupElement == null)
            {
                return -1;
            }
            SequenceGroupElement sequenceGroupElement = playerGroupElement.AddSequenceGroupElement();
            if (sequenceGroupElement == null)
            {
                return -1;
            }

            return sequenceGroupElement.ID;
        }

        public void RemoveSequenceGroupElement(int id)
        {
            // Unknown IDs are ignored; removal is done by the group's own player group.
            SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(id);
            if (sequenceGroupElement == null)
            {
                return;
            }

            sequenceGroupElement.CurrentPlayerGroupElement.RemoveSequenceGroupElement(sequenceGroupElement);
        }

        public SequenceGroupElement GetSequenceGroupElement(int id)
        {
            // Returns the first player group's match in dictionary enumeration order, or null when
            // no player group has that ID.
            foreach (var playerGroup in playerGroupElementData.Values)
            {
                var sequenceGroup = playerGroup.GetSequenceGroupElement(id);
                if (sequenceGroup != null)
                {
                    return sequenceGroup;
                }
            }
            return null;
        }

        public void RemoveSelectedSequenceGroupElement()
        {
            // Iterates a snapshot array so removals cannot disturb the loop; afterwards the
            // selection is emptied whatever each removal did.
            foreach (SequenceGroupElement sequenceGroupElement in selectedSequenceGroupElementGroup.ToArray())
            {
                sequenceGroupElement.CurrentPlayerGroupElement.RemoveSequenceGroupElement(sequenceGroupElement);
            }
            selectedSequenceGroupElementGroup.Clear();
            selectedSequenceGroupElement = null;
        }

        public void ClearSelectedSequenceGroupElementGroup()
        {
            // Resets Selected on each group before emptying the list, so no group keeps Selected
            // true after it leaves the selection.
            selectedSequenceGroupElementGroup.ForEach(a =>
                {
                    a.Selected = false;
                });

            selectedSequenceGroupElementGroup.Clear();
            selectedSequenceGroupElement = null;
        }

        public void UpdateSelectedSequenceGroupElementGroup(SequenceGroupElement sequenceGroupElement)
        {
            // Ctrl toggles the clicked group's membership and always raises the change event with
            // it; without Ctrl the click acts as SelectSequenceGroupElement.
            if (Helper.CheckControlKeyPressed())
            {
                if (selectedSequenceGroupElementGroup.Contains(sequenceGroupElement))
                {
                    DeselectSelectedSequenceGroupElement(sequenceGroupElement);
                }
                else
                {
                    AddToSelectedSequenceGroupElementGroup(sequenceGroupElement);
                }

                InvokeSelectedSequenceGroupChanged(sequenceGroupElement);
            }
            else
            {
                SelectSequenceGroupElement(sequenceGroupElement);
            }
            sequenceGroupSelected = true;
        }

        /// <summary>
        /// 如果需要，触发添加序列
        /// </summary>
        /// <returns>是否成功</returns>
        private bool CheckAndAddSequenceElement(Point p)
        {
            // A new sequence is considered only with a selected sequence group and exactly one
            // selected node.
            if (selectedSequenceGroupElement == null || selectedNodeElementGroup.Count != 1)
            {
                return false;
            }

            NodeElement nodeElement = selectedNodeElementGroup[0];
            // The mouse must be below the node's sequence, past its End by twice the bottom margin
            // of a sequence control.
            if (p.Y < nodeElement.CurrentSequenceElement.End + GraphSetting.SequenceControlMargin.Bottom * 2)
            {
                return false;
            }

            SequenceElement currentSequenceElement = activatedSequenceElement;
            if (currentSequenceElement != null)
            {
                // If the sequence under the mouse is selected or has the node's type, no new
                // sequence is made; AdjustElementInSequence then moves the node into that sequence
                // where allowed.
                if (currentSequenceElement.Selected || nodeElement.TypeID == currentSequenceElement.TypeID)
                {
                    return false;
                }
            }

            if (!CanAutoAdjustSequence)
            {
                return false;
            }

            // A node alone in its sequence is not moved into a new one.
            if (nodeElement.CurrentSequenceElement.NodeCount == 1)
            {
                return false;
            }

            // The new sequence gets the node's type, so the type check in
            // UpdateNodeElementSequence passes when the selected nodes are moved into it.
            int id = AddSequenceElement(selectedSequenceGroupElement.ID, nodeElement.TypeID);
            currentSequenceElement = selectedSequenceGroupElement.GetSequenceElement(id);
            UpdateSelectedNodeElementSequence(currentSequenceElement);
            return true;
        }

        public void MoveToNewSequenceElement(NodeElement nodeElement)
        {
            // Unlike the drag path, this ignores CanAutoAdjustSequence and the node count; the
            // node moves only if UpdateNodeElementSequence's checks pass.
            SequenceGroupElement sequenceGroupElement = nodeElement.CurrentSequenceElement.SequenceGroupElement;
            int id = AddSequenceElement(sequenceGroupElement.ID, nodeElement.TypeID);
            SequenceElement sequenceElement = sequenceGroupElement.GetSequenceElement(id);
            UpdateNodeElementSequence(nodeElement, sequenceElement);
        }

        /// <summary>
        /// 移动<c>nodePreviewControlGroup</c>，要求节点内所有节点预览同步移动
        /// </summary>
        private void MoveNodePreviewControl(double xOffset)
        {
            // Shifts every preview by the same amount so the group keeps its layout during edge
            // auto-scroll.
            foreach (var nodePreviewControl in nodePreviewControlGroup)
            {
                nodePreviewControl.Move(xOffset);
            }
        }

        private void MoveNodePreviewControl(Point p)
        {
            // Previews are centered on the activated sequence, or on the activated group when no
            // sequence is activated; with neither, nothing moves and the anchor stays put.
            double y = 0;
            SequenceElement sequenceElement = activatedSequenceElement;
            if (sequenceElement != null)
            {
                y = sequenceElement.CenterPosition.Y;
            }
            else
            {
                var sequenceGroupElement = activatedSequenceGroupElement;
                if (sequenceGroupElement != null)
                {
                    y = sequenceGroupElement.CenterPosition.Y;
                }
                else
                {
                    return;
                }
            }

            // Only X is formatted; the anchor then advances by the formatted X and the raw Y.
            Vector   v = p - lastMousePosition;
            v.X = Helper.GetFormattedMoveOffset(this, v.X);
            foreach (var nodePreviewControl in nodePreviewControlGroup)
            {
                nodePreviewControl.Move(y, v.X);
            }
            UpdateLastMousePosition(v);
        }

        private void AdjustElementInSequence(Point p)
        {
            // With frame controllers selected, the drag moves them and nothing else.
            if (selectedFrameControlerGroup.Count > 0)
            {
                MoveSelectedFrameControler(p);
                return;
            }
            // Creating a new sequence consumes the step; the anchor jumps to p so the same motion
            // is not also applied as a horizontal shift.
            if (currentAdjustMode == AdjustMode.Move && CheckAndAddSequenceElement(p))
            {
                lastMousePosition = p;
                return;
            }

            SequenceElement sequenceElement = activatedSequenceElement;
            // Without an activated sequence under the mouse the step is ignored and the anchor is
            // not advanced.
            if (sequenceElement == null)
            {
                return;
            }

            // Dragging onto an unselected sequence moves the selected nodes into it where
            // UpdateNodeElementSequence allows, and that also consumes the step.
            if (currentAdjustMode == AdjustMode.Move && !sequenceElement.Selected)
            {
                UpdateSelectedNodeElementSequence(sequenceElement);
                lastMousePosition = p;
                return;
            }

            // If the sequence itself handles the point for a selected node already in it, the step
            // is consumed.
            if (currentAdjustMode == AdjustMode.Move && UpdateSelectedNodeCanvas(sequenceElement, p))
            {
                lastMousePosition = p;
                return;
            }

            double moveOffset = p.X - lastMousePosition.X;
            double formattedMoveOffset = Helper.GetFormattedMoveOffset(this, moveOffset);
            // Motion that formats to 0 leaves the anchor where it was, so small movements
            // accumulate over later events until they give a non-zero formatted offset.
            if (formattedMoveOffset == 0)
            {
                return;
            }

            // The raw offset is kept for the resize check, while nodes are moved by the formatted
            // one.
            AdjustNodeElement(sequenceElement, moveOffset, formattedMoveOffset);
        }
        #endregion

        #region 序列
        public void UpdateCurrentContextOperateSequenceElement(SequenceElement sequenceElement)
        {
            // Recorded for the custom sequence menu items, which pass it to their callbacks when
            // clicked.
            currentContextOperateSequenceElemenet = sequenceElement;
        }

        /// <summary>
        /// 取消激活序列
        /// </summary>
        public void DeactivateActivatedSequenceElement()
        {
            if (activatedSequenceElement != null)
            {
                // Clears Activated on the element before dropping the reference.
                activatedSequenceElement.Activated = false;
                activatedSequenceElement = null;
            }
        }

        /// <summary>
        /// 激活序列
        /// </summary>
        public void ActivateSequenceElement(SequenceElement sequenceElement)
        {
            if (sequenceElement != activatedSequenceElement)
            {
                // Switches Activated only when the sequence changes, but sets sequenceActivated
                // every time.
                DeactivateActivatedSequenceElement();
                sequenceElement.Activated = true;
                activatedSequenceElement = sequenceElement;
            }

            sequenceActivated = true;
        }

        internal void DeselectSelectedSequenceElement()
        {
            if (selectedSequenceElement != null)
            {
                // Single selection: the old sequence loses Selected before the reference is
                // cleared.
                selectedSequenceElement.Selected = false;
                selectedSequenceElement = null;
            }
        }

        /// <summary>
        /// 选中序列
        /// </summary>
        public void SelectSequenceElement(SequenceElement sequenceElement)
        {
            if (sequenceElement != selectedSequenceElement)
            {
                // Only a change of sequence raises InvokeSelectedSequenceChanged; sequenceSelected
                // is set either way.
                DeselectSelectedSequenceElement();
                sequenceElement.Selected = true;
                selectedSequenceElement = sequenceElement;
                InvokeSelectedSequenceChanged(sequenceElement);
            }

            sequenceSelected = true;
        }

        /// <summary>
        /// 删除空序列
        /// </summary>
        private void RemoveEmptySequenceElement()
        {
            // Does nothing unless CanAutoAdjustSequence is on; otherwise each player group removes
            // its own empty sequences.
            if (!CanAutoAdjustSequence)
            {
                return;
            }

            bool done = false;
            foreach (var playerGroupElement in playerGroupElementData.Values)
            {
                done = playerGroupElement.RemoveEmptySequenceElement() ? true : done;
            }
        }

        public int AddSequenceElement(int sequenceGroupID, int typeID)
        {
            // Returns -1 for an unknown group, otherwise whatever ID the group returns for the new
            // sequence.
            SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(sequenceGroupID);
            if (sequenceGroupElement == null)
            {
                return -1;
            }
            int sequenceID = sequenceGroupElement.AddSequenceElement(typeID);
            return sequenceID;
        }

        /// <summary>
        /// 删除选中序列
        /// </summary>
        public void RemoveSelectedSequenceElement()
        {
            // Does nothing without a selected sequence; the selected reference itself is not
            // cleared here.
            if (selectedSequenceElement == null)
            {
                return;
            }
            RemoveSequenceElement(selectedSequenceElement);
        }
        
        private void RemoveSequenceElement(SequenceElement sequenceElement)
        {
            // Removal is delegated to the sequence's owning group.
            SequenceGroupElement sequenceGroupElement = sequenceElement.SequenceGroupElement;    
            sequenceGroupElement.RemoveSequenceElement(sequenceElement);
        }

        /// <returns>第一个满足条件的element</returns>
        public SequenceElement GetSequenceElement(int sequenceID)
        {
            // Returns the first player group's match in enumeration order, or null.
            foreach (var playerGroup in playerGroupElementData.Values)
            {
                var sequence = playerGroup.GetSequenceElement(sequenceID);
                if (sequence != null)
                {
                    return sequence;
                }
            }
            return null;
        }

        public void SelectSequenceElement(int id)
        {
            // Unknown IDs are ignored.
            SequenceElement sequenceElement = GetSequenceElement(id);
            if (sequenceElement == null)
            {
                return;
            }

            SelectSequenceElement(sequenceElement);
        }

        public void RemoveSequenceElement(int id)
        {
            SequenceElement sequenceElement = GetSequenceElement(id);
            if (sequenceElement == null)
            {
                return;
            }
            RemoveSequenceElement(sequenceElement);
        }
        #endregion

        #region 玩家组
        private void DeactivateActivatedPlayerGroupElement()
        {
            // Clears Activated on the player group before dropping the reference.
            if (activatedPlayerGroupElement != null)
            {
                activatedPlayerGroupElement.Activated = false;
                activatedPlayerGroupElement = null;
            }
        }

        public void ActivatePlayerGroupElement(PlayerGroupElement playerGroupElement)
        {
            // Switches Activated only on change, but sets playerGroupActivated on every call.
            if (playerGroupElement != activatedPlayerGroupElement)
            {
                DeactivateActivatedPlayerGroupElement();
                playerGroupElement.Activated = true;
                activatedPlayerGroupElement = playerGroupElement;
            }

            playerGroupActivated = true;
        }       

        private void DeselectSelectedPlayerGroupElement()
        {
            // Single selection: the old player group loses Selected before the reference is
            // cleared.
            if (selectedPlayerGroupElement != null)
            {
                selectedPlayerGroupElement.Selected = false;
                selectedPlayerGroupElement = null;
            }
        }

        /// <summary>
        /// 选中玩家组
        /// </summary>
        public void SelectPlayerGroupElement(PlayerGroupElement playerGroupElement)
        {
            // Only a different player group replaces the selection and raises
            // InvokeSelectedPlayerGroupChanged.
            if (playerGroupElement != selectedPlayerGroupElement)
            {
                DeselectSelectedPlayerGroupElement();
                playerGroupElement.Selected = true;
                selectedPlayerGroupElement = playerGroupElement;
                InvokeSelectedPlayerGroupChanged(playerGroupElement);
            }

            playerGroupSelected = true;
        }

        public void SelectPlayerGroupElement(int playerGroupID)
        {
            // Unknown IDs are ignored.
            PlayerGroupElement playerGroupElement = GetPlayerGroupElement(playerGroupID);
            if (playerGroupElement == null)
            {                
                return;
            }

            SelectPlayerGroupElement(playerGroupElement);
        }
        
        /// <returns>返回玩家组ID</returns>
        public int AddPlayerGroupElement()
        {
            // The ID comes from the element manager, whose counter state is saved and restored
            // with the rest of the data.
            int id = currentElementManager.GetPlayerGroupElementID();           
            PlayerGroupElement playerGroupElement = new PlayerGroupElement(this,id);           
            AddPlayerGroupElement(playerGroupElement);
            return id;
        }

        public void AddPlayerGroupElement(PlayerGroupElement playerGroupElement)
        {
            // Subscribes to the control's SizeChanged and Unloaded so center positions are
            // recomputed, stores the element under its ID, overwriting any entry with the same ID,
            // then raises the added event.
            playerGroupElement.CurrentPlayerGroupControl.SizeChanged += new SizeChangedEventHandler(playerGroupControl_SizeChanged);
            playerGroupElement.CurrentPlayerGroupControl.Unloaded += new RoutedEventHandler(playerGroupControl_Unloaded);

            playerGroupElementData[playerGroupElement.ID] = playerGroupElement;
            InvokeAfterPlayerGroupAdded(playerGroupElement);
        }

        void playerGroupControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Any player group resize recomputes the center positions of all player groups.
            UpdateCenterPosition();
        }

        void playerGroupControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes itself, so each control triggers this once, then recomputes center
            // positions for the groups still registered.
            PlayerGroupControl playerGroupControl = sender as PlayerGroupControl;
            playerGroupControl.Unloaded -= new RoutedEventHandler(playerGroupControl_Unloaded);
            UpdateCenterPosition();
        }

        public void RemovePlayerGroupElement(int id)
        {
            // Unknown IDs are ignored.
            PlayerGroupElement playerGroupElement = GetPlayerGroupElement(id);
            if (playerGroupElement == null)
            {
                return;
            }

            RemovePlayerGroupElement(playerGroupElement);
        }

        public void RemovePlayerGroupElement(PlayerGroupElement playerGroupElement)
        {
            // Stops when CanRemove is false or a BeforePlayerGroupRemoved listener returns true.
            if (!playerGroupElement.CanRemove || InvokeBeforePlayerGroupRemoved(playerGroupElement))
            {
                return;
            }
            // SizeChanged is detached here; Unloaded stays subscribed until the control unloads
            // and detaches itself.
            playerGroupElement.CurrentPlayerGroupControl.SizeChanged -= new SizeChangedEventHandler(playerGroupControl_SizeChanged);

            if (selectedPlayerGroupElement == playerGroupElement)
            {
                DeselectSelectedPlayerGroupElement();
            }

            // The entry leaves the dictionary before ClearData and the removed event, and Uninit
            // runs last, after listeners have seen the element.
            playerGroupElementData.Remove(playerGroupElement.ID);
            playerGroupElement.ClearData();
            InvokeAfterPlayerGroupRemoved(playerGroupElement);
            
            playerGroupElement.Uninit();
        }

        public PlayerGroupElement GetPlayerGroupElement(int id)
        {
            // Returns null for an unknown ID instead of throwing.
            if (playerGroupElementData.ContainsKey(id))
            {
                return playerGroupElementData[id];
            }
            return null;
        }

        public void ClearPlayerGroupElement()
        {
            // Works over a copy because removal edits the dictionary. CanRemove is forced true,
            // but a BeforePlayerGroupRemoved listener can still veto a group, which then stays.
            List<PlayerGroupElement> tempPlayerGroupElementGroup = new List<PlayerGroupElement>(playerGroupElementData.Values);
            foreach (var playerGroupElement in tempPlayerGroupElementGroup)
            {
                playerGroupElement.CanRemove = true;
                RemovePlayerGroupElement(playerGroupElement);
            }

            // Then clears every selection kind regardless of the current-press flags.
            DeselectSelectedElement(false);
        }

        public void RemoveSelectedPlayerGroupElement()
        {
            if (selectedPlayerGroupElement == null)
            {
                return;
            }

            RemovePlayerGroupElement(selectedPlayerGroupElement);
        }

        public void UpdateCurrentContextOperatePlayerGroupElement(PlayerGroupElement playerGroupElement)
        {
            // Recorded for the custom player group menu items, which pass it to their callbacks
            // when clicked.
            currentContextOperatePlayerGroupElement = playerGroupElement;
        }

        internal void UpdateCenterPosition()
        {
            // Each player group recomputes its own center positions.
            foreach (var playerGroupElement in playerGroupElementData.Values)
            {
                playerGroupElement.UpdateCenterPosition();
            }
        }

        /// <summary>
        /// 交换指定组的显示位置
        /// </summary>
        /// <returns>是否成功交换</returns>
        public bool ExchangeSequenceGroupControl(int id1, int id2)
        {
            // Swaps two sequence groups of one player group in its control and swaps their
            // OrderIndex values; equal IDs, unknown IDs, different player groups or a missing
            // control return false with nothing changed.
            if (id1 == id2)
            {
                return false;
            }

            SequenceGroupElement sequenceGroupElement1 = GetSequenceGroupElement(id1);
            SequenceGroupElement sequenceGroupElement2 = GetSequenceGroupElement(id2);
            if (sequenceGroupElement1 == null
                || sequenceGroupElement2 == null
                || sequenceGroupElement1.CurrentPlayerGroupElement != sequenceGroupElement2.CurrentPlayerGroupElement)
            {
                return false;
            }

            PlayerGroupControl playerGroupControl = sequenceGroupElement1.CurrentPlayerGroupElement.CurrentPlayerGroupControl;
            int idIndex1;
            int idIndex2;

            SequenceGroupControl sequenceGroupControl1 = playerGroupControl.GetSequenceGroupControl(id1, out idIndex1);
            SequenceGroupControl sequenceGroupControl2 = playerGroupControl.GetSequenceGroupControl(id2, out idIndex2);

            if (sequenceGroupControl1 == null || sequenceGroupControl2 == null)
            {
                return false;
            }

            // Orders the pair by index so the lower slot is filled first. With A,B,C,D,E and B at
            // 1, E at 4: removing both leaves A,C,D; inserting E at 1 gives A,E,C,D; inserting B
            // at 4 gives A,E,C,D,B. Inserting the higher one first would use index 4 on a
            // three-item list.
            int idBeginIndex = idIndex1;
            SequenceGroupControl sequenceGroupControlBegin = sequenceGroupControl1;
            int idEndIndex = idIndex2;
            SequenceGroupControl sequenceGroupControlEnd = sequenceGroupControl2;
            if (idIndex1 > idIndex2)
            {
                idBeginIndex = idIndex2;
                sequenceGroupControlBegin = sequenceGroupControl2;
                idEndIndex = idIndex1;
                sequenceGroupControlEnd = sequenceGroupControl1;
            }            

            // OrderIndex values are read before the controls move and exchanged afterwards, so
            // each element takes the other's value.
            int orderIndex1 = sequenceGroupControlBegin.CurrentElement.OrderIndex;
            int orderIndex2 = sequenceGroupControlEnd.CurrentElement.OrderIndex;
            playerGroupControl.RemoveSequenceGroupControl(sequenceGroupControl1);
            playerGroupControl.RemoveSequenceGroupControl(sequenceGroupControl2);
            playerGroupControl.InsertSequenceGroupControl(idBeginIndex, sequenceGroupControlEnd);
            playerGroupControl.InsertSequenceGroupControl(idEndIndex, sequenceGroupControlBegin);

            sequenceGroupControlBegin.CurrentElement.OrderIndex = orderIndex2;
            sequenceGroupControlEnd.CurrentElement.OrderIndex = orderIndex1;

            // Set after the reorder and before listeners receive the exchange event.
            HandleSequenceGroupControlLayoutUpdated = true;
            currentAnimationTimeShaftControl.InvokeSequenceGroupExchanged(sequenceGroupElement1, sequenceGroupElement2);
            return true;
        }

        public PlayerGroupControl GetPlayerGroupControl(int id, out int idIndex)
        {
            // Scans the stack panel children in order. idIndex is the child position of the match,
            // or -1 with a null result; children of other types are skipped but still count toward
            // the index.
            idIndex = -1;
            for (int i = 0; i < SequenceStackPanel.Children.Count; i++)
            {
                PlayerGroupControl playerGroupControl = SequenceStackPanel.Children[i] as PlayerGroupControl;
                if (playerGroupControl != null && playerGroupControl.CurrentPlayerGroupElement.ID == id)
                {
                    idIndex = i;
                    return playerGroupControl;
                }
            }

            return null;
        }

        #endregion

        #region 节点
        private void ResetNodeMoveState()
        {            
            // Iterates a copy of the player groups and lets each reset the move state of its
            // nodes.
            foreach (var playerGroupElement in new List<PlayerGroupElement>(playerGroupElementData.Values))
            {
                playerGroupElement.ResetNodeMoveState();
            }
        }

        private void UpdateSelectedNodeMoveState(bool moving)
        {
            // Marks each selected node as moving or not; starting a move also records each node's
            // begin frame through UpdateBeginFrameBeforeMove.
            foreach (var nodeElement in selectedNodeElementGroup)
            {
                nodeElement.Moving = moving;

                if (moving)
                {
                    nodeElement.UpdateBeginFrameBeforeMove();
                }
            }
        }

        /// <summary>
        /// 结束复制操作时，调用<c>InvokeAfterNodeCopied</c>
        /// </summary>
        private void CheckAndCopyNode(Point mousePosition)
        {
            // The target group is the activated sequence's group, or the activated sequence group
            // when no sequence is activated; with neither, the copy is dropped without an event.
            SequenceGroupElement sequenceGroupElement = null;
            SequenceElement sequenceElement = activatedSequenceElement;
            if (sequenceElement != null)
            {
                sequenceGroupElement = sequenceElement.SequenceGroupElement;
            }

            if (sequenceGroupElement == null)
            {
                sequenceGroupElement = activatedSequenceGroupElement;
            }

            if (sequenceGroupElement == null)
            {
                return;
            }    

            // The frame offset is the first preview's center X, less the label width, converted to
            // a frame, minus the first selected node's BeginFrame: a center at frame 35 over a
            // node beginning at 20 reports 15. Expects at least one preview and one selected node.
            int canvasFrameOnCanvas = Helper.RenderValue2Frame(this, nodePreviewControlGroup[0].CenterPosition.X - GraphSetting.SequenceLabelWidth);
            int actualFrameOffset = canvasFrameOnCanvas - selectedNodeElementGroup[0].BeginFrame;
            InvokeAfterNodeCopied(sequenceGroupElement, actualFrameOffset);
        }

        private void ClearNodePreviewControlGroup()
        {
            // Every preview is taken off the canvas before the list is emptied.
            foreach (var nodePreviewControl in nodePreviewControlGroup)
            {
                RemoveFromSequenceCanvas(nodePreviewControl);
            }

            nodePreviewControlGroup.Clear();
        }

        /// <summary>
        /// 复制时，为<c>selectedNodeElementGroup</c>中的每个节点创建预览
        /// </summary>
        internal void UpdateNodePreviewControlGroup()
        {
            // Rebuilds previews for the current node selection and switches to CopyNode, even when
            // the selection is empty.
            ClearNodePreviewControlGroup();
            NodePreviewControl nodePreviewControl = null;
            foreach (var nodeElement in selectedNodeElementGroup)
            {
                nodePreviewControl = new NodePreviewControl(nodeElement);
                AddToSequenceCanvas(nodePreviewControl);
                nodePreviewControlGroup.Add(nodePreviewControl);
            }
            UpdateOperateMode(OperateMode.CopyNode);
        }

        public void SelectSequenceGroupElement(int id)
        {
            // Unknown IDs are ignored.
            SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(id);
            if (sequenceGroupElement == null)
            {
                return;
            }

            SelectSequenceGroupElement(sequenceGroupElement);
        }

        public void SelectSequenceGroupElement(List<int> idGroup)
        {
            // Replaces the selection with the groups whose IDs resolve, skipping unknown ones; the
            // last resolved group becomes primary, and the change event is raised even when none
            // resolved, then with null.
            ClearSelectedSequenceGroupElementGroup();
            SequenceGroupElement sequenceGroupElement = null;
            foreach (var id in idGroup)
            {
                sequenceGroupElement = GetSequenceGroupElement(id);
                if (sequenceGroupElement != null)
                {
                    AddToSelectedSequenceGroupElementGroup(sequenceGroupElement);
                }
            }
            sequenceGroupSelected = true;
            InvokeSelectedSequenceGroupChanged(selectedSequenceGroupElement);
        }

        /// <summary>
        /// 检查并调用<c>InvokeAfterNodeResized</c>
        /// </summary>
        public void CheckAndInvokeAfterNodeResized()
        {
            // Fires only in OperateMode None, with exactly one node selected, and while AdjustMode
            // is Resize.
            if (currentOperateMode != OperateMode.None || selectedNodeElementGroup.Count != 1)
            {
                return;
            }
            if (currentAdjustMode != AdjustMode.Resize)
            {
                return;
            }
            NodeElement nodeElement = selectedNodeElementGroup[0];
            InvokeAfterNodeResized(nodeElement);
            // After the resize event the node checks and reports moves of its own frame
            // controllers.
            nodeElement.CheckAndInvokeAfterFrameControlerMoved();
        }
        
        public void ValidateCurrentAdjsutNodeElementCopy()
        {
            // Acts only on a single selected node while AdjustMode is Copy; the node itself
            // validates the copy.
            if (selectedNodeElementGroup.Count != 1)
            {
                return;
            }

            if (currentAdjustMode != AdjustMode.Copy)
            {
                return;
            }

            NodeElement nodeElement = selectedNodeElementGroup[0];
            nodeElement.ValidateCopy();
        }

        /// <summary>
        /// 检查并调用<c>InvokeAfterNodeMoved</c>
        /// </summary>
        public void CheckAndInvokeAfterNodeMoved()
        {
            // Requires a non-empty node selection and AdjustMode Move; listeners receive the whole
            // selection list.
            if (selectedNodeElementGroup.Count == 0 || currentAdjustMode != AdjustMode.Move)
            {
                return;
            }

            InvokeAfterNodeMoved(selectedNodeElementGroup);
        }

        /// <summary>
        /// 移动、修改或复制<c>NodeElement</c>
        /// </summary>
        /// <returns>是否成功</returns>
        private bool AdjustNodeElement(SequenceElement sequenceElement, double moveOffset, double formattedMoveOffset)
        {
            // Returns false only with no selected nodes; every other path returns true, even a
            // refused resize.
            if (selectedNodeElementGroup.Count == 0)
            {
                return false;
            }

            bool realMove = true;
            NodeElement nodeElement = selectedNodeElementGroup[0];
            switch (currentAdjustMode)
            {
                // None and Move move every selected node; Resize and Copy act only when at most
                // one node is selected, and then on that node.
                case AdjustMode.None:
                case AdjustMode.Move:
                    MoveSelectedNodeElement(formattedMoveOffset);
                    break;
                case AdjustMode.Resize:
                    if (selectedNodeElementGroup.Count <= 1)
                    {
                        // The resize check uses the raw offset; if it fails, realMove is false and
                        // the anchor is not advanced, so the refused motion is retried on the next
                        // event.
                        if (ElementManager.CanResize(nodeElement, moveOffset))
                        {
                            ResizeNodeElement(nodeElement, formattedMoveOffset);
                        }
                        else
                        {
                            realMove = false;
                        }
                    }
                    break;
                case AdjustMode.Copy:
                    if (selectedNodeElementGroup.Count <= 1)
                    {
                        CopyNodeElement(nodeElement, formattedMoveOffset);
                    }
                    break;
            }  

            if (realMove)
            {
                // Advances the anchor by the formatted offset, leaving any remainder of the raw
                // motion for later events.
                UpdateLastMousePosition(formattedMoveOffset);
            }
            // The frame controller overlay is refreshed after every adjustment because node
            // positions may have changed.
            RefreshFrameControlerControl();
            return true;
        }

        private void ResizeNodeElement(NodeElement nodeElement, double moveOffset)
        {
            // Which edge is resized comes from the node's AdjustDirection; OnNodeResize reports
            // each step, while AfterNodeResized is raised at release.
            bool left = nodeElement.AdjustDirection == Direction.Left;
            nodeElement.Resize(moveOffset, left);
            InvokeOnNodeResize(nodeElement);
        }

        private void CopyNodeElement(NodeElement nodeElement, double moveOffset)
        {
            // Copying also works from the node's AdjustDirection, Left or otherwise.
            bool left = nodeElement.AdjustDirection == Direction.Left;
            nodeElement.Copy(moveOffset, left);
        }  

        public void UpdateCurrentContextOperateNodeElement(NodeElement nodeElement)
        {
            // Recorded for the custom node menu items, which pass it to their callbacks when
            // clicked.
            currentContextOperateNodeElement = nodeElement;
        }

        /// <returns>是否更新成功</returns>
        public bool UpdateNodeElementSequence(NodeElement nodeElement, SequenceElement sequenceElement)
        {
            // A node moves only to a different sequence of the same type in the same sequence
            // group that accepts it at offset 0; any failed rule returns false with no change.
            if (nodeElement.CurrentSequenceElement == sequenceElement)
            {
                return false;
            }

            if (nodeElement.TypeID != sequenceElement.TypeID)
            {
                return false;
            }

            if (nodeElement.CurrentSequenceElement.SequenceGroupElement != sequenceElement.SequenceGroupElement)
            {
                return false;
            }

            if (!sequenceElement.CanAddNodeElement(nodeElement, 0))
            {
                return false;
            }

            nodeElement.UpdateSequenceElement(sequenceElement);
            return true;
        }

        private bool UpdateSelectedNodeCanvas(SequenceElement sequenceElement, Point p)
        {
            // Offers the point to the sequence for each selected node already in it; returns true
            // if any node was handled.
            bool done = false;
            foreach (var nodeElement in selectedNodeElementGroup)
            {
                if (nodeElement.CurrentSequenceElement == sequenceElement
                    && sequenceElement.UpdateNodeCanvas(nodeElement, p))
                {
                    done = true;
                }
            }

            return done;
        }

        private bool UpdateSelectedNodeElementSequence(SequenceElement sequenceElement)
        {
            // Returns false with no change when automatic sequence adjustment is off.
            if (!canAutoAdjustSequence)
            {
                return false;
            }

            bool realChange = false;
            foreach (var nodeElement in selectedNodeElementGroup)
            {
                if (UpdateNodeElementSequence(nodeElement, sequenceElement))
                {
                    realChange = true;
                }
            }

            // The target sequence is selected only when at least one node actually moved into it.
            if (realChange)
            {
                SelectSequenceElement(sequenceElement);
            }

            return realChange;
        }

        private void MoveSelectedNodeElement(double moveOffset)
        {
            // All-or-nothing: if any movable node refuses the offset, no node moves. Nodes whose
            // CanMove is false are skipped in both passes.
            bool hasMove = false;
            foreach (var nodeElement in selectedNodeElementGroup)
            {
                if (nodeElement.CanMove && !nodeElement.CheckCanMove(moveOffset))
                {
                    return;
                }
            }
            foreach (var nodeElement in selectedNodeElementGroup)
            {
                if (nodeElement.CanMove && nodeElement.Move(moveOffset))
                {
                    hasMove = true;
                }
            }
            // OnNodeMove is raised for every selected node, including those that did not move.
            if (hasMove)
            {
                InvokeOnNodeMove(selectedNodeElementGroup);
            }
        }

        private double GetLeftX(List<NodeElement> nodeGroup)
        {
            double result = -1;
            foreach (var node in nodeGroup)
            {
                if (node.X < result || result == -1)
                {
                    result = node.X;
                }
            }
            return result;
        }

        private double GetRightX(List<NodeElement> nodeGroup)
        {
            double result = -1;
            foreach (var node in nodeGroup)
            {
                if (node.End > result || result == -1)
                {
                    result = node.End;
                }
            }
            return result;
        }

        private double GetLeftX(List<NodePreviewControl> nodeGroup)
        {
            double result = -1;
            foreach (var node in nodeGroup)
            {
                if (node.X < result || result == -1)
                {
                    result = node.X;
                }
            }
            return result;
        }

        private double GetRightX(List<NodePreviewControl> nodeGroup)
        {
            double result = -1;
            foreach (var node in nodeGroup)
            {
                if (node.End > result || result == -1)
                {
                    result = node.End;
                }
            }
            return result;
        }

        /// <summary>
        /// 取消激活节点
        /// </summary>
        public void DeactivateActivatedNodeElement()
        {
            // Clears Activated on the node before dropping the reference.
            if (activatedNodeElement != null)
            {
                activatedNodeElement.Activated = false;
                activatedNodeElement = null;
            }
        }

        /// <summary>
        /// 激活节点
        /// </summary>
        public void ActivateNodeElement(NodeElement nodeElement)
        {
            // Switches Activated only on change, but sets nodeActivated on every call.
            if (nodeElement != activatedNodeElement)
            {
                DeactivateActivatedNodeElement();
                nodeElement.Activated = true;
                activatedNodeElement = nodeElement;
            }

            nodeActivated = true;
        }

        public void ClearSelectedNodeElementGroup()
        {
            // Resets Selected on every node before emptying the list.
            selectedNodeElementGroup.ForEach(a =>
            {
                a.Selected = false;
            });

            selectedNodeElementGroup.Clear();
        }

        private void UpdateSelectedNodeElementGroup(NodeElement nodeElement)
        {
            // Toggles membership: a selected node is removed, any other node is added.
            if (selectedNodeElementGroup.Contains(nodeElement))
            {
                RemoveFromSelectedNodeElementGroup(nodeElement);
                return;
            }

            AddToSelectedNodeElementGroup(nodeElement);
        }

        public void SelectNodeElement(NodeElement nodeElement, AdjustMode adjustMode)
        {
            // The adjust mode is recorded first, so the following drag handling knows whether this
            // press moves, resizes or copies.
            currentAdjustMode = adjustMode;

            bool realSelect = false;
            // Shift adds the node without toggling and starts a copy by building previews for the
            // whole selection.
            if (Helper.CheckShiftKeyPressed())
            {
                realSelect = AddToSelectedNodeElementGroup(nodeElement);
                UpdateNodePreviewControlGroup();
            }
            else if (Helper.CheckControlKeyPressed())
            {
                // Ctrl toggles the node's membership and always counts as a selection change.
                UpdateSelectedNodeElementGroup(nodeElement);
                realSelect = true;
            }
            else
            {
                // A plain press keeps an existing multi-selection when the node is already in it,
                // so the whole group can be dragged; otherwise the node replaces the selection.
                SelectNodeElement(nodeElement);
            }
            // Clears move state everywhere, then marks only the current selection as moving and
            // snapshots their begin frames.
            ResetNodeMoveState();
            UpdateSelectedNodeMoveState(true);

            if (realSelect)
            {
                // The plain path has already raised its own event inside SelectNodeElement, so
                // realSelect only covers Shift and Ctrl.
                InvokeAfterNodeSelected();
            }

            nodeSelected = true;
        }

        /// <summary>
        /// 选中节点
        /// </summary>
        private void SelectNodeElement(NodeElement nodeElement)
        {
            // Keeps the selection if the node is already in it; the event fires only when the node
            // was newly added.
            if (!selectedNodeElementGroup.Contains(nodeElement))
            {
                ClearSelectedNodeElementGroup();
            }

            if (AddToSelectedNodeElementGroup(nodeElement))
            {
                InvokeAfterNodeSelected();
            }
        }

        /// <returns>是否成功</returns>
        private bool AddToSelectedNodeElementGroup(NodeElement nodeElement)
        {
            // Returns false for a node already selected, leaving the list and its Selected flag as
            // they are.
            if (selectedNodeElementGroup.Contains(nodeElement))
            {
                return false;
            }

            nodeElement.Selected = true;
            selectedNodeElementGroup.Add(nodeElement);
            return true;
        }

        private void RemoveFromSelectedNodeElementGroup(NodeElement nodeElement)
        {
            nodeElement.Selected = false;
            // Clears Selected before removing, so the node is unmarked even if it was not in the
            // list.
            selectedNodeElementGroup.Remove(nodeElement);
        }       
        
        /// <summary>
        /// 选中节点，区分是否已经选中
        /// </summary>
        public void SelectNodeElement(int id)
        {
            // Unknown IDs are ignored.
            NodeElement nodeElement = GetNodeElement(id);
            if (nodeElement == null)
            {
                return;
            }
            SelectNodeElement(nodeElement);
        }

        private void SelectNodeElement(Rect rect)
        {
            // Replaces the node selection with the nodes each player group reports inside the
            // rectangle; the event fires only when some were found.
            ClearSelectedNodeElementGroup();
            List<NodeElement> nodeGroup = GetNodeElement(rect);
            foreach (var nodeElement in nodeGroup)
            {
                AddToSelectedNodeElementGroup(nodeElement);
            }

            if (nodeGroup.Count > 0)
            {
                InvokeAfterNodeSelected();
            }
        }

        internal NodeElement CreateNodeElement(SequenceElement sequenceElement)
        {
            // Takes a fresh ID from the element manager; the node is not added to any sequence
            // here.
            int nodeID = currentElementManager.GetNodeElementID();
            NodeElement nodeElement = new NodeElement(sequenceElement, nodeID);
            return nodeElement;
        }

        /// <returns>返回新节点的ID（失败返回-1）</returns>
        public int AddNodeElement(int sequenceID)
        {
            // Returns -1 for an unknown sequence.
            SequenceElement sequenceElement = GetSequenceElement(sequenceID);
            if (sequenceElement == null)
            {
                return -1;
            }
            // Selecting the sequence first makes selectedSequenceElement the target that the
            // following lines rely on.
            SelectSequenceElement(sequenceElement);
            NodeElement nodeElement = CreateNodeElement(sequenceElement);

            selectedSequenceElement.AddNodeElement(nodeElement);
            InvokeAfterNodeAdded(nodeElement);
            // The new node is raised through AfterNodeAdded and then selected, replacing any
            // previous node selection.
            SelectNodeElement(nodeElement);
            
            return nodeElement.ID;
        }

        /// <returns>返回新节点的ID（失败返回-1）</returns>
        public int AddNodeElement(int sequenceGroupID, int typeID)
        {
            // Returns -1 when the group is unknown or the group reports -1 for the new sequence.
            SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(sequenceGroupID);
            if (sequenceGroupElement == null)
            {
                return -1;
            }
            // A sequence of typeID is added through the group, and the node is placed in whatever
            // sequence that returns.
            int sequenceID = AddSequenceElement(sequenceGroupID, typeID);
            if (sequenceID == -1)
            {
                return -1;
            }
            return AddNodeElement(sequenceID); 
        }        

        /// <summary>
        /// 删除节点，检查<c>SelectedNodeElement</c>
        /// </summary>
        public void RemoveSelectedNodeElement()
        {
            bool done = false;
            // Iterates a copy so the loop is not disturbed if removal changes the selection list.
            List<NodeElement> tmpSelectedNodeElementGroup = new List<NodeElement>(selectedNodeElementGroup);
            foreach (var nodeElement in tmpSelectedNodeElementGroup)
            {
                // A BeforeNodeRemoved listener returning true keeps that node; the others are
                // uninitialized.
                bool cancel = InvokeBeforeNodeRemoved(nodeElement);
                if (cancel)
                {
                    continue;
                }

                nodeElement.Uninit();
                
                done = true;
            }

            if (done)
            {
                // Empty-sequence cleanup runs only if at least one node was removed, and only when
                // CanAutoAdjustSequence is on.
                RemoveEmptySequenceElement();
            }
        }

        /// <returns>第一个满足条件的element</returns>
        public NodeElement GetNodeElement(int id)
        {
            // Returns the first player group's match in enumeration order, or null.
            foreach (var playerGroup in playerGroupElementData.Values)
            {
                var node = playerGroup.GetNodeElement(id);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <returns>第一个满足条件的element</returns>
        internal NodeElement GetNodeElement(Point p)
        {
            // Hit test by point; the first player group reporting a node wins.
            foreach (var playerGroup in playerGroupElementData.Values)
            {
                var node = playerGroup.GetNodeElement(p);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <returns>返回所有符合条件的element</returns>
        internal List<NodeElement> GetNodeElement(Rect rect)
        {
            List<NodeElement> nodeGroup = new List<NodeElement>();
            // A zero-width or zero-height rectangle, as from a click without a drag, yields an
            // empty list.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return nodeGroup;
            }
            foreach (var playerGroup in playerGroupElementData.Values)
            {
                nodeGroup.AddRange(playerGroup.GetNodeElement(rect));
            }
            return nodeGroup;
        }

        public void RemoveNodeElement(int id)
        {
            NodeElement nodeElement = GetNodeElement(id);
            if (nodeElement == null)
            {
                return;
            }

            // The node leaves the selection list before its sequence removes it by ID.
            if (selectedNodeElementGroup.Contains(nodeElement))
            {
                selectedNodeElementGroup.Remove(nodeElement);                
            }
            nodeElement.CurrentSequenceElement.RemoveNodeElement(id, true);
        }

        internal void ValidateCurrentNodeOperation()
        {
            // Each of the three checks requires a different AdjustMode, so at most one of them
            // acts per call.
            ValidateCurrentAdjsutNodeElementCopy();
            CheckAndInvokeAfterNodeResized();
            CheckAndInvokeAfterNodeMoved();
        }
        
        /// <returns>是否成功</returns>
        public bool SplitNodeElement(int id, int frameFromNode, int splitNodeType)
        {
            NodeElement nodeElement = GetNodeElement(id);
            // Fails for an unknown node or one without a sequence.
            if (nodeElement == null || nodeElement.CurrentSequenceElement == null)
            {
                return false;
            }
            // Stored before the split so InvokeAfterNodeSplited, which reads SplitNodeType,
            // reports this type.
            SplitNodeType = splitNodeType;
            return nodeElement.CurrentSequenceElement.SplitNodeElement(nodeElement, frameFromNode);
        }
        #endregion

        #region 帧控制器
        private void DeactivateActivatedFrameControler()
        {
            // Clears Activated on the controller before dropping the reference.
            if (activatedFrameControler != null)
            {
                activatedFrameControler.Activated = false;
                activatedFrameControler = null;
            }
        }

        public void ActivateFrameControler(FrameControler frameControler)
        {
            // Switches Activated only on change, but sets frameControlerActivated on every call,
            // which also keeps HandleMouseMove from resetting the cursor.
            if (frameControler != activatedFrameControler)
            {
                DeactivateActivatedFrameControler();
                frameControler.Activated = true;
                activatedFrameControler = frameControler;
            }

            frameControlerActivated = true;
        }

        private void ClearSelectedFrameControlerGroup()
        {
            // Resets Selected on every controller before emptying the list.
            foreach (var frameControler in selectedFrameControlerGroup)
            {
                frameControler.Selected = false;
            }
            selectedFrameControlerGroup.Clear();
        }

        /// <summary>
        /// 选中<c>FrameControler</c>
        /// </summary>
        public void SelectFrameControler(FrameControler frameControler)
        {            
            // Ctrl flips Selected and toggles membership in the selection list.
            if (Helper.CheckControlKeyPressed())
            {
                frameControler.Selected = !frameControler.Selected;

                if (selectedFrameControlerGroup.Contains(frameControler))
                {
                    selectedFrameControlerGroup.Remove(frameControler);
                }
                else
                {
                    selectedFrameControlerGroup.Add(frameControler);
                }
            }
            else
            {
                // A plain press on an already selected controller keeps the group so all of them
                // can be dragged together; otherwise it becomes the only selection.
                if (!selectedFrameControlerGroup.Contains(frameControler))
                {
                    ClearSelectedFrameControlerGroup();
                    frameControler.Selected = true;
                    selectedFrameControlerGroup.Add(frameControler);
                }
            }

            // Every press snapshots each selected controller's frame before a possible move and
            // raises the selection event, even when the selection is unchanged.
            UpdateSelectedFrameControlerFrameBeforeMove();
            InvokeSelectedFrameControlerChanged();
            frameControlerSelected = true;
        }

        public void MoveSelectedFrameControler(Point p)
        {
            // Motion that formats to 0 is ignored without advancing the anchor, so it accumulates.
            double moveOffset = p.X - lastMousePosition.X;
            double formattedMoveOffset = Helper.GetFormattedMoveOffset(this, moveOffset);
            if (formattedMoveOffset == 0)
            {
                return;
            }

            // The anchor advances before the CanMove check, so a refused step is dropped rather
            // than retried.
            UpdateLastMousePosition(formattedMoveOffset);

            // The formatted render offset becomes a whole frame offset, and the move happens only
            // if every selected controller accepts it.
            int frameOffset = Helper.RenderValue2Frame(this, formattedMoveOffset);
            foreach (var frameControler in selectedFrameControlerGroup)
            {
                if (!frameControler.CanMove(frameOffset))
                {
                    return;
                }
            }

            foreach (var frameControler in selectedFrameControlerGroup)
            {
                frameControler.Move(frameOffset);
            }

            // OnFrameControlerMove reports each applied step; AfterFrameControlerMoved is raised
            // at release.
            InvokeOnFrameControlerMove(selectedFrameControlerGroup);
        }

        private void UpdateSelectedFrameControlerFrameBeforeMove()
        {
            selectedFrameControlerGroup.ForEach(a =>
            {
                a.UpdateFrameBeforeMove();
            });
        }        

        public void CheckAndInvokeAfterFrameControlerMoved()
        {
            // Nothing is reported with no selected controllers.
            if (selectedFrameControlerGroup.Count == 0)
            {
                return;
            }

            selectedFrameControlerGroup.ForEach(a =>
            {
                // Each selected controller is passed to its node's RemoveDumplicateFrameControler
                // before listeners receive the selection list.
                a.CurrentNode.RemoveDumplicateFrameControler(a);
            });
            InvokeAfterFrameControlerMoved(selectedFrameControlerGroup);
        }

        public List<FrameControler> GetAllFrameControler()
        {
            List<FrameControler> frameControlerGroup = new List<FrameControler>();

            // Collects every controller, visible or not, from all player groups.
            foreach (var playerGroup in playerGroupElementData.Values)
            {
                frameControlerGroup.AddRange(playerGroup.GetAllFrameControler());
            }
            return frameControlerGroup;
        }

        public List<FrameControler> GetAllVisibleFrameControler()
        {
            List<FrameControler> frameControlerGroup = new List<FrameControler>();

            foreach (var playerGroup in playerGroupElementData.Values)
            {
                // Only player groups whose Visible is true contribute, and each contributes only
                // its visible controllers.
                if (playerGroup.Visible)
                {
                    frameControlerGroup.AddRange(playerGroup.GetAllVisibleFrameControler());
                }
            }
            return frameControlerGroup;
        }

        private void SelectFrameControler(Rect rect)
        {
            // Replaces the selection; a degenerate rectangle leaves it empty.
            ClearSelectedFrameControlerGroup();

            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }

            List<FrameControler> frameControlerGroup = GetAllVisibleFrameControler();
            foreach (var fc in frameControlerGroup)
            {
                Point p = fc.CenterPosition;
                // Controller centers are relative to their node, so the node's CanvasX and CanvasY
                // shift them into canvas coordinates before the rectangle test.
                p = new Point(p.X + fc.CurrentNode.CanvasX, fc.CenterPosition.Y + fc.CurrentNode.CanvasY);
                if (rect.Contains(p))
                {
                    fc.Selected = true;
                    selectedFrameControlerGroup.Add(fc);
                }
            }

            UpdateSelectedFrameControlerFrameBeforeMove();
            // The event is raised only when something was picked.
            if (selectedFrameControlerGroup.Count > 0)
            {
                InvokeSelectedFrameControlerChanged();
            }
        }

        public void RemoveSelectedFrameControler()
        {
            // Works on a copy of the selection. The removed event receives only controllers that
            // pass CheckCanRemoveFrameControler on their node, and it is raised before any removal
            // happens.
            List<FrameControler> tmpSelectedFrameControlerGroup = new List<FrameControler>(selectedFrameControlerGroup);
            List<FrameControler> frameControlerGroup = new List<FrameControler>();

            foreach (var fc in tmpSelectedFrameControlerGroup)
            {
                if (fc.CurrentNode.CheckCanRemoveFrameControler(fc))
                {
                    frameControlerGroup.Add(fc);
                }
            }
            InvokeAfterFrameControlerRemoved(frameControlerGroup);
            frameControlerGroup.Clear();
            // Each selected controller is then handed to its node's RemoveFrameControler with
            // false, and the selection list is emptied.
            foreach (var fc in tmpSelectedFrameControlerGroup)
            {
                fc.CurrentNode.RemoveFrameControler(fc, false);
            }
            tmpSelectedFrameControlerGroup.Clear();
            selectedFrameControlerGroup.Clear();
        }

        public void SelectFrameControlerByFrame(int frame)
        {
            // A single frame is wrapped in a list and handled like several.
            SelectFrameControlerByFrame(new List<int> { frame });
        }

        public void SelectFrameControlerByFrame(List<int> frameGroup)
        {
            // The dictionary acts as a set of frames; the inner break keeps a controller from
            // being added twice. Unlike the interactive paths, this raises no selection event.
            var dic = new Dictionary<int, bool>();
            foreach (var frame in frameGroup)
            {
                dic[frame] = true;
            }

            List<FrameControler> tempFrameControlerGroup = GetAllVisibleFrameControler();
            ClearSelectedFrameControlerGroup();
            foreach (var fc in tempFrameControlerGroup)
            {
                foreach (var frameItem in dic.Keys)
                {
                    if (fc.CurrentFrame == frameItem)
                    {
                        fc.Selected = true;
                        selectedFrameControlerGroup.Add(fc);
                        break;
                    }
                }
            }

            UpdateSelectedFrameControlerFrameBeforeMove();
        }

        private List<int> GetKeyFrameGroup()
        {
            List<int> result = new List<int>();
            // Empty when no node is selected; otherwise the distinct frames of all visible
            // controllers on the selected nodes, in ascending order, with the dictionary acting as
            // a set.
            if (selectedNodeElementGroup.Count == 0)
            {
                return result;
            }

            var dic = new Dictionary<int, bool>();
            foreach (var nodeElement in selectedNodeElementGroup)
            {
                foreach (var frameControler in nodeElement.GetAllVisibleFrameControler())
                {
                    dic[frameControler.CurrentFrame] = true;
                }
            }
            result.AddRange(dic.Keys);
            result.Sort();
            return result;
        }

        public void GotoNextKeyFrame()
        {
            // Picks the first key frame after the cursor in the sorted list: with key frames 5, 12
            // and 30 and the cursor at 12 it jumps to 30; at 30 nothing happens.
            List<int> frameControlerGroup = GetKeyFrameGroup();
            for (int i = 0; i < frameControlerGroup.Count; i++)
            {
                int frame = frameControlerGroup[i];
                if (frame > TimeShaftFrame)
                {
                    TimeShaftFrame = frame;
                    return;
                }
            }
        }

        public void GotoPreviousKeyFrame()
        {
            // Scans from the end for the last key frame before the cursor: with 5, 12 and 30 and
            // the cursor at 12 it jumps to 5; without selected nodes the list is empty and nothing
            // happens.
            List<int> frameControlerGroup = GetKeyFrameGroup();
            for (int i = frameControlerGroup.Count-1; i >= 0; i--)
            {
                int frame = frameControlerGroup[i];
                if (frame < TimeShaftFrame)
                {
                    TimeShaftFrame = frame;
                    return;
                }
            }
        }

        private void UpdateFrameControlerVisible()
        {
            // Each player group applies the flag, then listeners receive every controller, visible
            // or not.
            foreach (var playerGroup in playerGroupElementData.Values)
            {
                playerGroup.UpdateFrameControlerVisible(FrameControlerVisible);
            }

            List<FrameControler> allFrameControler = GetAllFrameControler();
            InvokeFrameControlerVisibleChanged(allFrameControler);
        }

        internal void RefreshFrameControlerControl()
        {
            // The overlay is reset to the current viewport before each player group refreshes its
            // controllers against the same rectangle.
            Rect viewportRect = GetViewportRect();
            currentCanvasFrameControlerControl.Reset(viewportRect);
            foreach (PlayerGroupElement playerGroup in playerGroupElementData.Values)
            {
                playerGroup.RefreshFrameControlerControl(viewportRect);
            }
        }
        #endregion

        #region custom
        public void ResetCursor()
        {
            UpdateCursor(Cursors.Arrow);
        }

        public void UpdateCursor(Cursor newCursor)
        {
            // The cursor is set on the canvas only, so it applies while the mouse is over it.
            SequenceCanvas.Cursor = newCursor;
        }

        public void SwitchSplitMode()
        {
            // Toggles: in split mode it returns to None, otherwise it starts splitting with type
            // 0.
            if (currentOperateMode == OperateMode.SplitNode)
            {
                UpdateOperateMode(OperateMode.None);
            }
            else
            {
                BeginSplitNode(0);
            }
        }

        private void UpdateOperateMode(OperateMode newMode)
        {
            // Returns when unchanged, so a repeated mode does not reset the cursor. Any mode but
            // SplitNode restores the arrow cursor.
            if (currentOperateMode == newMode)
            {
                return;
            }
            currentOperateMode = newMode;
            if (currentOperateMode != OperateMode.SplitNode)
            {
                ResetCursor();
            }
        }

        private void ResetOperateMode()
        {
            UpdateOperateMode(OperateMode.None);
        }
        
        public void BeginSplitNode(int splitNodeType)
        {
            // The mode is switched first, then the split cursor is set, since UpdateOperateMode
            // leaves the cursor alone only for SplitNode.
            UpdateOperateMode(OperateMode.SplitNode);
            UpdateCursor(GraphSetting.SplitNodeCursor);
            SplitNodeType = splitNodeType;
        }
        #endregion

        #region 初始化
        private void Init()
        {
            // The canvas is prepared first, since it binds the mouse, key, scroll and time shaft
            // events; the overlays follow, the animation timer is prepared but not started while
            // the application timer starts at once, and hotkeys come last.
            InitSequenceCanvas();
            InitContextMenu();
            InitMultiSelectMarkControl();
            InitTimeShaftControl();
            InitCanvasFrameControlerControl();
            InitAnimationTimer();
            InitApplicationTimer();
            InitAnimationLineElement();
            InitHotkey();
        }       

        private void InitCanvasFrameControlerControl()
        {
            // The overlay is added as a canvas child and is reset and repainted by the refresh
            // methods.
            currentCanvasFrameControlerControl = new CanvasFrameControlerControl(this);
            SequenceCanvas.Children.Add(currentCanvasFrameControlerControl);
        }

        internal void RefreshCanvasFrameControlerControl(int nodeID, List<FrameControler> frameControlerGroup, Rect? nodeRect)
        {
            // Pushes one node's controllers and rectangle into the shared overlay and repaints it.
            currentCanvasFrameControlerControl.RefreshData(nodeID, frameControlerGroup, nodeRect);
            currentCanvasFrameControlerControl.InvalidateVisual();
        }

        internal void RemoveFromCanvasFrameControlerControl(int nodeID)
        {
            // Drops one node's entries from the overlay and repaints it.
            currentCanvasFrameControlerControl.RemoveFrameControeler(nodeID);
            currentCanvasFrameControlerControl.InvalidateVisual();
        }

        internal void RefreshCanvasFrameControlerControl()
        {
            currentCanvasFrameControlerControl.InvalidateVisual();
        }
        #endregion

        #region 测试
        private void DoTest1()
        {
            // Bound to Ctrl+F1 in InitHotkey; writes the log through Helper.SaveLog.
            Helper.SaveLog();            
        }

        private void DoTest2()
        {
        }
        #endregion

        #region hotkey

        private void InitHotkey()
        {
            // Escape leaves the current mode, Delete removes the highest-priority selected kind, C
            // toggles split mode, J and K jump to the previous and next key frame.
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Escape, ModifierKeys.None, ResetOperateMode));            
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.Delete, ModifierKeys.None, RemoveSelectedElement));            

            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.C, ModifierKeys.None, SwitchSplitMode));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.J, ModifierKeys.None, GotoPreviousKeyFrame));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.K, ModifierKeys.None, GotoNextKeyFrame));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.F1, ModifierKeys.Control, DoTest1));
            hotkeyHandleItemData.Add(new HotkeyHandleItem(Key.F2, ModifierKeys.Control, DoTest2));
        }

        /// <returns>是否成功</returns>
        private bool InvokeHotkey(Key key)
        {
            // Runs only the first item that accepts the key and reports whether one ran, which
            // lets the key handler mark the event handled.
            foreach (var hotkeyHandleItem in hotkeyHandleItemData)
            {
                if (hotkeyHandleItem.CanInvoke(key))
                {
                    hotkeyHandleItem.Invoke();
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 多选框
        private void InitMultiSelectMarkControl()
        {
            // The rectangle control lives on the canvas and starts in whatever visibility its own
            // constructor gives it.
            currentMultiSelectMarkControl = new MultiSelectMarkControl();
            SequenceCanvas.Children.Add(currentMultiSelectMarkControl);
        }

        private void UpdateMultiSelectBeginPosition(Point p)
        {
            // Stores the rectangle's start point when a multi-select begins.
            currentMultiSelectMarkControl.UpdateBeginPosition(p);
        }

        private void UpdateMultiSelectEndPosition(Point p)
        {
            // The rectangle becomes visible only once the drag supplies an end point.
            currentMultiSelectMarkControl.UpdateEndPosition(p);
            currentMultiSelectMarkControl.Visibility = Visibility.Visible;
        }

        private void HideMultiSelectMarkControl()
        {
            // The stored rectangle is reset before hiding, so a later release without a drag does
            // not reuse it.
            currentMultiSelectMarkControl.ResetElementRect();
            currentMultiSelectMarkControl.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region 时间轴
        public void UpdateCurrentFrame(int newFrame, bool autoScroll)
        {
            // Negative frames and the current frame are ignored; with autoScroll the new frame is
            // centered in the viewport.
            if (newFrame < 0 || newFrame == currentTimeShaftControl.TimeShaftCursorFrame)
            {
                return;
            }
            currentTimeShaftControl.TimeShaftCursorFrame = newFrame;
            if (autoScroll)
            {
                UpdateHorizontalScrollOffset(newFrame);
            }
        }

        private void InitTimeShaftControl()
        {
            // Links the time shaft back to this manager and seeds lastTimeShaftFrame so the first
            // cursor event compares against the starting frame.
            currentTimeShaftControl.CurrentGraphManager = this;
            lastTimeShaftFrame = currentTimeShaftControl.TimeShaftCursorFrame;
        }

        /// <summary>
        /// 获取时间轴游标当前的X坐标（相对Canvas）
        /// </summary>
        private double GetTimeShaftCursorX()
        {
            // Frame times grid step, minus the time shaft's XOffset, plus the canvas scroll
            // offset: with step 8, frame 50, XOffset 120 and scroll 120 the result is 400.
            double xOffset = Helper.GetGridXOffset(this);
            double x = currentTimeShaftControl.TimeShaftCursorFrame * xOffset - currentTimeShaftControl.XOffset;
            x += SequenceScrollViewer.HorizontalOffset;
            return x;
        }

        public void ResetTimeShaftCursor()
        {
            // An animation in progress is stopped before the cursor is reset, so the timer cannot
            // move it again afterwards.
            if (doingAnimation)
            {
                StopAnimation();
            }

            currentTimeShaftControl.ResetTimeShaftCursor();
        }
        #endregion

        #region 滚动条

        private double GetZeroFrameOffest()
        {
            // Render distance from the canvas's left edge to frame 0: the sequence control's left
            // margin plus the label width.
            double offset =GraphSetting.SequenceControlMargin.Left + GraphSetting.SequenceLabelWidth;
            return offset;
        }

        /// <summary>
        /// 根据Canvas的滚动及第0帧偏移值，更新时间轴显示。
        /// <para>
        /// 该方法负责时间轴控件的X偏移值。
        /// </para>
        /// </summary>
        internal void UpdateScrollTimeShaftControl()
        {
            // The zero frame's canvas point is taken to screen coordinates and then into the time
            // shaft's coordinates.
            Point p = GetSequencePanelScreenBeginPosition();
            p = currentTimeShaftControl.PointFromScreen(p);

            // Negating turns the zero frame's position relative to the time shaft into its scroll
            // amount: a zero frame 150 units left of the shaft's origin gives XOffset 150.
            p.X = -p.X;
            p.Y = -p.Y;

            currentTimeShaftControl.XOffset = p.X;
            currentTimeShaftControl.RefreshControl();
        }
        #endregion
        
        #region ContextMenu
        private void InitContextMenu()
        {
            // Builds the four built-in menus; custom items are appended later through the
            // Add...MenuItem methods.
            InitPlayerGroupContextMenu();
            InitSequenceGroupContextMenu();
            InitSequenceContextMenu();
            InitNodeContextMenu();
        }

        private void InitPlayerGroupContextMenu()
        {
            playerGroupContextMenu = new ContextMenu();
            // The single built-in item calls RemoveSelectedPlayerGroupElement.
            AddMenuItem(playerGroupContextMenu, "隐藏", removePlayerGroupMenuItem_Click);
        }

        void removePlayerGroupMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RemoveSelectedPlayerGroupElement();
        }

        private void InitSequenceGroupContextMenu()
        {
            sequenceGroupContextMenu = new ContextMenu();
            // The single built-in item calls RemoveSelectedSequenceGroupElement.
            AddMenuItem(sequenceGroupContextMenu, "隐藏", removeSequenceGroupMenuItem_Click);           
        }

        void removeSequenceGroupMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RemoveSelectedSequenceGroupElement();
        }

        private void InitSequenceContextMenu()
        {
            sequenceContextMenu = new ContextMenu();
            // The single built-in item calls RemoveSelectedSequenceElement.
            AddMenuItem(sequenceContextMenu, "删除", removeSequenceMenuItem_Click);
        }

        void removeSequenceMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RemoveSelectedSequenceElement();
        }

        private void InitNodeContextMenu()
        {
            nodeContextMenu = new ContextMenu();            
            // The first item enters split mode with type 0; the second removes the selected nodes.
            AddMenuItem(nodeContextMenu, "切割", splitNodeMenuItem_Click);
            AddMenuItem(nodeContextMenu, "删除", removeNodeMenuItem_Click);
        }

        private void AddMenuSeparator(ContextMenu contextMenu)
        {
            Separator separator = new Separator();
            contextMenu.Items.Add(separator);
        }

        private MenuItem AddMenuItem(ContextMenu contextMenu, string header, RoutedEventHandler menuItem_Click)
        {
            // The header is the string given, so GetMenuItem can later find the item by that exact
            // text.
            MenuItem menuItem = new MenuItem();
            menuItem.Header = header;
            menuItem.Click += menuItem_Click;
            contextMenu.Items.Add(menuItem);
            return menuItem;
        }

        public void AddPlayerGroupMenuItem(string itemName, HandlePlayerGroupMenuItemClicked handlePlayerGroupMenuItemClicked)
        {
            // The first custom item on this menu is preceded by a separator; later ones are not.
            if (playerGroupCustomMenuItemGroup.Count == 0)
            {
                AddMenuSeparator(playerGroupContextMenu);
            }
            // The callback reads currentContextOperatePlayerGroupElement when clicked, not when
            // the item is registered.
            MenuItem menuItem = AddMenuItem(playerGroupContextMenu, itemName, delegate(object sender, RoutedEventArgs e)
            {
                handlePlayerGroupMenuItemClicked(currentContextOperatePlayerGroupElement);
            });

            playerGroupCustomMenuItemGroup.Add(menuItem);
        }

        public void AddSequenceGroupMenuItem(string itemName, HandleSequenceGroupMenuItemClicked handleSequenceGroupMenuItemClicked)
        {
            if (sequenceGroupCustomMenuItemGroup.Count == 0)
            {
                AddMenuSeparator(sequenceGroupContextMenu);
            }
            // The callback reads currentContextOperateSequenceGroupElement when clicked.
            MenuItem menuItem = AddMenuItem(sequenceGroupContextMenu, itemName, delegate(object sender, RoutedEventArgs e)
            {
                handleSequenceGroupMenuItemClicked(currentContextOperateSequenceGroupElement);
            });

            sequenceGroupCustomMenuItemGroup.Add(menuItem);
        }

        public void AddSequenceMenuItem(string itemName, HandleSequenceMenuItemClicked handleSequenceMenuItemClicked)
        {
            if (sequenceCustomMenuItemGroup.Count == 0)
            {
                AddMenuSeparator(sequenceContextMenu);
            }
            // The callback reads currentContextOperateSequenceElemenet when clicked.
            MenuItem menuItem = AddMenuItem(sequenceContextMenu, itemName, delegate(object sender, RoutedEventArgs e)
            {
                handleSequenceMenuItemClicked(currentContextOperateSequenceElemenet);
            });
            
            sequenceCustomMenuItemGroup.Add(menuItem);
        }

        public void AddNodeMenuItem(string itemName, HandleNodeMenuItemClicked handleNodeMenuItemClicked)
        {
            if (nodeCustomMenuItemGroup.Count == 0)
            {
                AddMenuSeparator(nodeContextMenu);
            }
            // The callback reads currentContextOperateNodeElement when clicked.
            MenuItem menuItem = AddMenuItem(nodeContextMenu, itemName, delegate(object sender, RoutedEventArgs e)
            {
                handleNodeMenuItemClicked(currentContextOperateNodeElement);
            });           
            nodeCustomMenuItemGroup.Add(menuItem);
        }

        private MenuItem GetMenuItem(string itemName, ContextMenu contextMenu)
        {
            // Returns the first MenuItem whose header is a string equal to itemName; separators
            // and non-string headers never match, and a miss returns null.
            foreach (var item in contextMenu.Items)
            {
                MenuItem menuItem = item as MenuItem;
                if (menuItem != null && menuItem.Header as string == itemName)
                {
                    return menuItem;
                }
            }
            return null;
        }

        private void UpdateMenuItemEnable(string itemName, ContextMenu contextMenu, bool enable)
        {
            // An unknown name is ignored.
            MenuItem menuItem = GetMenuItem(itemName, contextMenu);
            if (menuItem != null)
            {
                menuItem.IsEnabled = enable;
            }
        }

        private void UpdateMenuItemVisible(string itemName, ContextMenu contextMenu, bool visible)
        {
            MenuItem menuItem = GetMenuItem(itemName, contextMenu);
            if (menuItem != null)
            {
                // Hidden items use Collapsed, so they take no space in the menu.
                menuItem.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public void UpdateNodeMenuItemEnable(string itemName, bool enable)
        {
            UpdateMenuItemEnable(itemName, nodeContextMenu, enable);
        }

        public void UpdateNodeMenuItemVisible(string itemName, bool visible)
        {
            UpdateMenuItemVisible(itemName, nodeContextMenu, visible);
        }

        public void UpdateSequenceMenuItemEnable(string itemName, bool enable)
        {
            UpdateMenuItemEnable(itemName, sequenceContextMenu, enable);
        }

        public void UpdateSequenceMenuItemVisible(string itemName, bool visible)
        {
            UpdateMenuItemVisible(itemName, sequenceContextMenu, visible);
        }

        public void UpdateSequenceGroupMenuItemEnable(string itemName, bool enable)
        {
            UpdateMenuItemEnable(itemName, sequenceGroupContextMenu, enable);
        }

        public void UpdateSequenceGroupMenuItemVisible(string itemName, bool visible)
        {
            UpdateMenuItemVisible(itemName, sequenceGroupContextMenu, visible);
        }

        void removeNodeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RemoveSelectedNodeElement();
        }

        void splitNodeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            BeginSplitNode(0);
        }
        #endregion

        #region Canvas
        private void InitSequenceCanvas()
        {
            // The background is set before events are bound.
            SequenceCanvas.Background = GraphSetting.BackgroundBrush;
            BindEvent();
        }

        private void FocusSequenceCanvas()
        {
            // Focus lets the canvas receive the KeyDown events that drive the hotkeys.
            currentAnimationTimeShaftControl.SequenceCanvas.Focus();
        }

        public void AddToSequenceCanvas(UIElement currentUIElement)
        {
            // Callers own the element; RemoveFromSequenceCanvas takes it off again.
            SequenceCanvas.Children.Add(currentUIElement);
        }

        public void RemoveFromSequenceCanvas(UIElement currentUIElement)
        {
            SequenceCanvas.Children.Remove(currentUIElement);
        }

        internal void AutoAdjustHeight()
        {
            // The height needed is the sum of player group heights plus one viewport height of
            // slack: groups of 300 and 200 with a 400-high viewport need 900. The canvas only
            // grows, and the animation line is refreshed when it does.
            double totalHeight = 0;
            foreach (PlayerGroupElement playerGroup in playerGroupElementData.Values)
            {
                totalHeight += playerGroup.Height;
            }
            totalHeight += SequenceScrollViewer.ViewportHeight;

            if (totalHeight > currentAnimationTimeShaftControl.SequenceCanvas.Height)
            {
                currentAnimationTimeShaftControl.UpdateSequenceCanvasHeight(totalHeight);
                animationLineElement.RefreshControl();
            }
        }

        public void AdjustElementWidth(double newWidth)
        {
            foreach (var playerGroupElement in playerGroupElementData.Values)
            {
                playerGroupElement.AdjustSequenceGroupWidth(newWidth);
            }
        }

        /// <summary>
        /// SequencePanel序列区左上角的坐标（下限）
        /// </summary>
        private Point GetSequencePanelScreenBeginPosition()
        {
            // Screen point of frame 0 along the canvas: X is the zero-frame offset, Y keeps
            // GraphSetting.EmptyPoint's Y.
            Point p = GraphSetting.EmptyPoint;
            p.X = GetZeroFrameOffest();
            p = SequenceCanvas.PointToScreen(p);
            return p;
        }

        internal void AdjustSequenceCanvasSize(Size userControlSize)
        {
            // Sizes the canvas to at least the user control minus the time shaft height: an 800 by
            // 600 control with a 40-high shaft needs 800 by 560.
            double width = userControlSize.Width;
            double height = userControlSize.Height;

            // A zero width or height, as before first layout, is ignored.
            if (width == 0 || height == 0)
            {
                return;
            }

            height -= currentTimeShaftControl.Height;

            // The canvas only grows here; a larger canvas is never shrunk to the control size.
            if (SequenceCanvas.Width < width && width >= 0)
            {
                currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(width);
            }

            if (SequenceCanvas.Height < height && height >= 0)
            {
                currentAnimationTimeShaftControl.UpdateSequenceCanvasHeight(height);
            }
            // The animation line and frame controller overlay are refreshed on every accepted
            // size.
            animationLineElement.RefreshControl();
            RefreshFrameControlerControl();
        }

        private void BindEvent()
        {
            // Subscribes to the canvas, the scroll viewer and the time shaft control; each handler
            // below is listed here.
            SequenceCanvas.MouseLeftButtonDown += sequenceCanvas_MouseLeftButtonDown;
            SequenceCanvas.MouseLeftButtonUp += sequenceCanvas_MouseLeftButtonUp;
            SequenceCanvas.MouseRightButtonDown += sequenceCanvas_MouseRightButtonDown;
            SequenceCanvas.MouseDown += sequenceCanvas_MouseDown;
            SequenceCanvas.MouseUp += sequenceCanvas_MouseUp;
            SequenceCanvas.MouseMove += sequenceCanvas_MouseMove;
            SequenceCanvas.MouseLeave += sequenceCanvas_MouseLeave;
            SequenceCanvas.MouseWheel += sequenceCanvas_MouseWheel;
            SequenceCanvas.MouseEnter += sequenceCanvas_MouseEnter;
            SequenceCanvas.KeyDown += sequenceCanvas_KeyDown;
            SequenceCanvas.KeyUp += sequenceCanvas_KeyUp;

            SequenceScrollViewer.ScrollChanged += sequenceScrollViewer_ScrollChanged;

            currentTimeShaftControl.AfterTimeShaftCursorFrameChanged += timeShaftControl_AfterTimeShaftCursorFrameChanged;
            currentTimeShaftControl.AfterTimeShaftCursorVisibleChanged += timeShaftControl_AfterTimeShaftCursorVisibleChanged;
        }

        private void UnbindEvent()
        {
            SequenceCanvas.MouseLeftButtonDown -= sequenceCanvas_MouseLeftButtonDown;
            SequenceCanvas.MouseLeftButtonUp -= sequenceCanvas_MouseLeftButtonUp;
            SequenceCanvas.MouseRightButtonDown -= sequenceCanvas_MouseRightButtonDown;
            SequenceCanvas.MouseDown -= sequenceCanvas_MouseDown;
            SequenceCanvas.MouseUp -= sequenceCanvas_MouseUp;
            SequenceCanvas.MouseMove -= sequenceCanvas_MouseMove;
            SequenceCanvas.MouseLeave -= sequenceCanvas_MouseLeave;
            SequenceCanvas.MouseWheel -= sequenceCanvas_MouseWheel;
            SequenceCanvas.MouseEnter -= sequenceCanvas_MouseEnter;
            SequenceCanvas.KeyDown -= sequenceCanvas_KeyDown;
            SequenceCanvas.KeyUp -= sequenceCanvas_KeyUp;

            SequenceScrollViewer.ScrollChanged -= sequenceScrollViewer_ScrollChanged;

            currentTimeShaftControl.AfterTimeShaftCursorFrameChanged -= timeShaftControl_AfterTimeShaftCursorFrameChanged;
            currentTimeShaftControl.AfterTimeShaftCursorVisibleChanged -= timeShaftControl_AfterTimeShaftCursorVisibleChanged;
        }

        private void sequenceScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // A vertical scroll notifies listeners and refreshes the frame controllers for the new
            // viewport.
            if (e.VerticalChange != 0)
            {
                currentAnimationTimeShaftControl.InvokeVerticalScrollOffsetChanged();
                RefreshFrameControlerControl();
            }
            // A horizontal scroll or viewport width change resynchronizes the time shaft's offset
            // with the canvas.
            if (e.HorizontalChange != 0 || e.ViewportWidthChange != 0)
            {
                UpdateScrollTimeShaftControl();
                RefreshFrameControlerControl();
            }
            if (e.VerticalChange != 0 || e.HorizontalChange !=0)
            {
                RefreshCanvasFrameControlerControl();
            }

            // Scroll listeners are notified for every change, including ones that moved nothing
            // here.
            InvokeScrollChanged(e);
        }

        void sequenceCanvas_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hovering gives the canvas focus so hotkeys work without a click.
            FocusSequenceCanvas();
        }

        void timeShaftControl_AfterTimeShaftCursorFrameChanged(object sender, EventArgs e)
        {
            // The animation line follows the cursor on every notification, while the frame-changed
            // event is raised only when the frame differs from the last one reported.
            double x = GetTimeShaftCursorX();
            animationLineElement.MoveTo(x, currentTimeShaftControl.TimeShaftCursorFrame);

            if (lastTimeShaftFrame != currentTimeShaftControl.TimeShaftCursorFrame)
            {
                currentAnimationTimeShaftControl.InvokeTimeShaftFrameChanged();
                lastTimeShaftFrame = currentTimeShaftControl.TimeShaftCursorFrame;
            }
        }

        void timeShaftControl_AfterTimeShaftCursorVisibleChanged(object sender, EventArgs e)
        {
            // The animation line mirrors the time shaft cursor's visibility.
            animationLineElement.Visible = currentTimeShaftControl.TimeShaftCursorVisible;
        }

        void sequenceCanvas_KeyDown(object sender, KeyEventArgs e)
        {
            // A handled hotkey marks the event, but listeners still receive the key through
            // InvokeOnEditorKeyDown.
            if (InvokeHotkey(e.Key))
            {
                e.Handled = true;
            }

            currentAnimationTimeShaftControl.InvokeOnEditorKeyDown(e);
        }

        void sequenceCanvas_KeyUp(object sender, KeyEventArgs e)
        {
            currentAnimationTimeShaftControl.InvokeOnEditorKeyUp(e);
        }

        void sequenceCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {          
            // Every button press moves the anchor to the press point; a middle press also shows
            // the panning cursor.
            Point p = e.GetPosition(SequenceCanvas);

            switch (e.ChangedButton)
            {
                case MouseButton.Middle:
                    UpdateCursor(GraphSetting.ScrollCanvasCursor);
                    break;
                case MouseButton.Left:
                    break;
                case MouseButton.Right:
                    break;
                default:
                    break;
            }
            UpdateLastMousePosition(p);
        }

        void sequenceCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            switch (e.ChangedButton)
            {
                case MouseButton.Left:
                    // A left release ends a node drag: the first selected node's adjust mode is
                    // reset and, if allowed, emptied sequences are removed.
                    if (selectedNodeElementGroup.Count > 0)
                    {
                        NodeElement nodeElement = selectedNodeElementGroup[0];
                        nodeElement.ResetAdjustMode();
                        RemoveEmptySequenceElement();
                    }
                    break;
                case MouseButton.Middle:
                    ResetCursor();
                    break;
                case MouseButton.Right:
                    break;
                default:
                    break;
            }

            // Every release, for any button, ends the press: the selected flags and AdjustMode
            // return to their idle values.
            frameControlerSelected = false;
            nodeSelected = false;
            sequenceSelected = false;
            sequenceGroupSelected = false;
            playerGroupSelected = false;

            currentAdjustMode = AdjustMode.None;
        }

        void sequenceCanvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Only Ctrl turns the wheel into zoom; a positive delta calls ZoomInCanvas, otherwise
            // ZoomOutCanvas, and the event is marked handled so it does not also scroll.
            if (Helper.CheckControlKeyPressed())
            {
                if (e.Delta > 0)
                {
                    ZoomInCanvas();
                }
                else
                {
                    ZoomOutCanvas();
                }
                e.Handled = true;
            }
        }

        void sequenceCanvas_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            Point p = e.GetPosition(SequenceCanvas);
            switch (currentOperateMode)
            {
                case OperateMode.None:
                    // A rectangle select starts when Alt is held or when no node and no frame
                    // controller was selected earlier in this press; capturing the mouse keeps
                    // moves and the release coming to the canvas even outside it.
                    if (Helper.CheckAltKeyPressed() || (!nodeSelected && !frameControlerSelected))
                    {
                        UpdateMultiSelectBeginPosition(p);
                        UpdateOperateMode(OperateMode.MultiSelect);
                        Mouse.Capture(SequenceCanvas);
                    }
                    // Selections of kinds not picked during this press are dropped.
                    DeselectSelectedElement(true);
                    break;
                case OperateMode.SplitNode:
                    break;
                case OperateMode.CopyNode:
                    break;
            }

            // Both the drag anchor and the press position are set; the release compares against
            // mouseDownPosition.
            UpdateLastMousePosition(p);
            mouseDownPosition = p;
        }

        void sequenceCanvas_MouseRightButtonDown(object sender, MouseEventArgs e)
        {
            // A right press returns to OperateMode None and moves the anchor to the press point.
            ResetOperateMode();
            Point p = e.GetPosition(SequenceCanvas);
            UpdateLastMousePosition(p);
        }

        void sequenceCanvas_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            Point p = e.GetPosition(SequenceCanvas);
            // Any difference from the press position counts as a move, even a fraction of a unit.
            bool realMove = p != mouseDownPosition;
            switch (currentOperateMode)
            {
                case OperateMode.None:                                       
                    // Nodes stop moving; after a real drag, frame controller moves are reported
                    // and the active node operation is validated.
                    UpdateSelectedNodeMoveState(false);
                    if (realMove)
                    {
                        CheckAndInvokeAfterFrameControlerMoved();
                        ValidateCurrentNodeOperation();
                    }
                    ResetCursor();
                    break;
                case OperateMode.CopyNode:
                    // The copy is reported at release, the previews are removed and the mode
                    // returns to None.
                    CheckAndCopyNode(p);
                    ClearNodePreviewControlGroup();
                    ResetOperateMode();
                    break;
                case OperateMode.MultiSelect:
                    // Alt at release picks frame controllers, otherwise nodes. A release without
                    // movement selects nothing but still hides the rectangle, resets the mode and
                    // releases capture.
                    if (realMove)
                    {
                        if (Helper.CheckAltKeyPressed())
                        {
                            SelectFrameControler(currentMultiSelectMarkControl.ElementRect);
                        }
                        else
                        {
                            SelectNodeElement(currentMultiSelectMarkControl.ElementRect);
                        }
                        
                    }
                    HideMultiSelectMarkControl();
                    ResetOperateMode();
                    Mouse.Capture(null);
                    break;
                case OperateMode.SplitNode:
                    break;
                default:
                    break;
            }
        }

        void sequenceCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            // With the left button down, the current operation is finished as on a release; the
            // mode is reset either way.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                HandleLeftMouseLeave();
            }
            ResetOperateMode();
        }

        void sequenceCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = e.GetPosition(SequenceCanvas);
            // Left drags take precedence, right drags are ignored, middle drags pan, and moves
            // without a button only manage the cursor.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                HandleLeftMouseMove(p);
            }
            else if (e.RightButton == MouseButtonState.Pressed)
            {
            }
            else if (e.MiddleButton == MouseButtonState.Pressed)
            {
                HandleMiddleMouseMove(p);
            }
            else
            {
                HandleMouseMove(p);
            }

            // Cleared after the handlers have run, so the flags cover only Activate calls made
            // between two canvas moves, which DeactivateActivatedElement relies on during the next
            // left drag.
            frameControlerActivated = false;
            nodeActivated = false;
            sequenceActivated = false;
            sequenceGroupActivated = false;
            playerGroupActivated = false;
        }

        void sequenceCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SequenceStackPanel.Width = e.NewSize.Width;
            SequenceStackPanel.Height = e.NewSize.Height;            
        }

        private void HandleMouseMove(Point mousePosition)
        {
            switch (currentOperateMode)
            {
                case OperateMode.None:
                    // Without a button, the cursor returns to the arrow unless a frame controller
                    // was activated during this move.
                    if (!FrameControlerActivated)
                    {
                        ResetCursor();
                    }
                    break;
            }
        }

        private void HandleLeftMouseMove(Point mousePosition)
        {
            switch (currentOperateMode)
            {
                case OperateMode.None:
                    // Stale activations are cleared before the drag adjusts elements, so only the
                    // current hover targets count.
                    DeactivateActivatedElement();
                    AdjustElementInSequence(mousePosition);                    
                    break;
                case OperateMode.CopyNode:
                    // During a copy the previews follow the mouse instead of the nodes.
                    MoveNodePreviewControl(mousePosition);
                    break;
                case OperateMode.MultiSelect:
                    // The rectangle's end point follows the mouse until release.
                    UpdateMultiSelectEndPosition(mousePosition);
                    break;
                case OperateMode.SplitNode:
                    break;
                default:
                    break;
            }
        }        

        private void HandleMiddleMouseMove(Point p)
        {
            // Middle drag pans: the canvas scrolls by the negative of the motion since the anchor,
            // and widens when the scroll goes right past its content.
            Vector moveOffset = p - lastMousePosition;
            AutoScrollAndResizeCanvas(-moveOffset);
        }

        private void HandleLeftMouseLeave()
        {
            switch (currentOperateMode)
            {
                case OperateMode.None:
                    // Leaving during a plain drag validates the node operation as a release would.
                    ValidateCurrentNodeOperation();
                    break;
                case OperateMode.CopyNode:
                    // Leaving during a copy reports it at the last anchor and removes the
                    // previews.
                    CheckAndCopyNode(lastMousePosition);
                    ClearNodePreviewControlGroup();
                    break;
            }

            // Emptied sequences are cleaned up whenever nodes are selected, if
            // CanAutoAdjustSequence allows.
            if (selectedNodeElementGroup.Count > 0)
            {
                RemoveEmptySequenceElement();
            }
        }
        #endregion

        #region 时间轴事件
        #region 帧控制器事件

        internal void InvokeAfterFrameControlerAdded(FrameControler frameControler)
        {
            // The methods in this region forward to the AnimationTimeShaftControl so element
            // classes can report through the manager.
            currentAnimationTimeShaftControl.InvokeAfterFrameControlerAdded(frameControler);
        }

        internal bool InvokeBeforeFrameControlerRemoved(FrameControler frameControler)
        {
            // Before methods return the listener's answer; callers here treat true as a veto.
            return currentAnimationTimeShaftControl.InvokeBeforeFrameControlerRemoved(frameControler);
        }

        internal void InvokeAfterFrameControlerRemoved(List<FrameControler> frameControlerGroup)
        {
            currentAnimationTimeShaftControl.InvokeAfterFrameControlerRemoved(frameControlerGroup);
        }

        internal void InvokeOnFrameControlerMove(List<FrameControler> frameControlerGroup)
        {
            currentAnimationTimeShaftControl.InvokeOnFrameControlerMove(frameControlerGroup);
        }

        internal void InvokeAfterFrameControlerMoved(List<FrameControler> frameControlerGroup)
        {
            currentAnimationTimeShaftControl.InvokeAfterFrameControlerMoved(frameControlerGroup);
        }

        internal void InvokeSelectedFrameControlerChanged()
        {
            currentAnimationTimeShaftControl.InvokeSelectedFrameControlerChanged(selectedFrameControlerGroup);
        }

        internal void InvokeFrameControlerVisibleChanged(List<FrameControler> frameControlerGroup)
        {
            currentAnimationTimeShaftControl.InvokeFrameControlerVisibleChanged(frameControlerGroup);
        }
        #endregion        

        #region Node Event
        internal void InvokeAfterNodeAdded(NodeElement nodeElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterNodeAdded(nodeElement);
        }

        internal bool InvokeBeforeNodeRemoved(NodeElement nodeElement)
        {
            return currentAnimationTimeShaftControl.InvokeBeforeNodeRemoved(nodeElement);
        }

        internal void InvokeAfterNodeRemoved(NodeElement nodeElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterNodeRemoved(nodeElement);
        }

        internal void InvokeOnNodeMove(List<NodeElement> nodeElementGroup)
        {
            // Raises OnNodeMove once per node in the list.
            foreach (var nodeElement in nodeElementGroup)
            {
                InvokeOnNodeMove(nodeElement);
            }
        }

        internal void InvokeOnNodeMove(NodeElement nodeElement)
        {
            currentAnimationTimeShaftControl.InvokeOnNodeMove(nodeElement);
        }

        internal void InvokeAfterNodeMoved(List<NodeElement> nodeElementGroup)
        {
            currentAnimationTimeShaftControl.InvokeAfterNodeMoved(nodeElementGroup);
        }

        internal void InvokeAfterNodeSelected()
        {
            currentAnimationTimeShaftControl.InvokeAfterNodeSelected(selectedNodeElementGroup);
        }

        internal void InvokeOnNodeResize(NodeElement nodeElement)
        {
            currentAnimationTimeShaftControl.InvokeOnNodeResize(nodeElement);
        }

        internal void InvokeAfterNodeResized(NodeElement nodeElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterNodeResized(nodeElement);
        }

        internal void InvokeOnNodeDoubleClick(NodeElement nodeElement)
        {
            currentAnimationTimeShaftControl.InvokeOnNodeDoubleClick(nodeElement);
        }

        internal void InvokeNodeNameChanged(NodeElement nodeElement)
        {
            currentAnimationTimeShaftControl.InvokeNodeNameChanged(nodeElement);
        }

        internal void InvokeAfterNodeSplited(NodeElement originNode, NodeElement newNode)
        {
            // The split type comes from SplitNodeType, set before the split.
            currentAnimationTimeShaftControl.InvokeAfterNodeSplited(originNode, newNode, SplitNodeType);
        }

        internal void InvokeAfterNodeCopied(SequenceGroupElement sequenceGroupElement, int frameOffset)
        {
            currentAnimationTimeShaftControl.InvokeAfterNodeCopied(sequenceGroupElement, frameOffset);
        }

        internal void InvokeOnElementDragEnter(object element, DragEventArgs e)
        {
            // The frame passed along is computed from the drop position; positions left of frame 0
            // give -1.
            int frame = GetFrameFromMousePosition(e);
            currentAnimationTimeShaftControl.InvokeOnElementDragEnter(element, frame, e);           
        }

        internal void InvokeOnElementDragDrop(object element, DragEventArgs e)
        {
            int frame = GetFrameFromMousePosition(e);
            currentAnimationTimeShaftControl.InvokeOnElementDragDrop(element, frame, e);
        }
        #endregion      

        #region Sequence Event
        internal void InvokeAfterSequenceAdded(SequenceElement sequenceElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterSequenceAdded(sequenceElement);
        }

        internal bool InvokeBeforeSequenceRemoved(SequenceElement sequenceElement)
        {
            return currentAnimationTimeShaftControl.InvokeBeforeSequenceRemoved(sequenceElement);
        }

        internal void InvokeAfterSequenceRemoved(SequenceElement sequenceElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterSequenceRemoved(sequenceElement);
        }

        internal void InvokeSelectedSequenceChanged(SequenceElement sequenceElement)
        {
            currentAnimationTimeShaftControl.InvokeSelectedSequenceChanged(sequenceElement);
        }

        internal void InvokeSequenceNameChanged(SequenceElement sequenceElement)
        {
            currentAnimationTimeShaftControl.InvokeSequenceNameChanged(sequenceElement);
        }

        internal void InvokeSequenceVisibleChanged(SequenceElement sequenceElement)
        {
            currentAnimationTimeShaftControl.InvokeSequenceVisibleChanged(sequenceElement);
        }
        #endregion

        #region SequenceGroup Event
        internal void InvokeAfterSequenceGroupAdded(SequenceGroupElement sequenceGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterSequenceGroupAdded(sequenceGroupElement);
        }

        internal bool InvokeBeforeSequenceGroupRemoved(SequenceGroupElement sequenceGroupElement)
        {
            return currentAnimationTimeShaftControl.InvokeBeforeSequenceGroupRemoved(sequenceGroupElement);
        }

        internal void InvokeAfterSequenceGroupRemoved(SequenceGroupElement sequenceGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterSequenceGroupRemoved(sequenceGroupElement);
        }

        internal void InvokeSelectedSequenceGroupChanged(SequenceGroupElement sequenceGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeSelectedSequenceGroupChanged(sequenceGroupElement);
        }

        internal void InvokeSequenceGroupNameChanged(SequenceGroupElement sequenceGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeSequenceGroupNameChanged(sequenceGroupElement);
        }

        internal void InvokeSequenceGroupBackColorChanged(SequenceGroupElement sequenceGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeSequenceGroupBackColorChanged(sequenceGroupElement);
        }

        internal void InvokeSequenceGroupVisibleChanged(SequenceGroupElement sequenceGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeSequenceGroupVisibleChanged(sequenceGroupElement);
        }
        #endregion

        #region PlayerGroup Event
        internal void InvokeAfterPlayerGroupAdded(PlayerGroupElement playerGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterPlayerGroupAdded(playerGroupElement);
        }

        internal bool InvokeBeforePlayerGroupRemoved(PlayerGroupElement playerGroupElement)
        {
            return currentAnimationTimeShaftControl.InvokeBeforePlayerGroupRemoved(playerGroupElement);
        }

        internal void InvokeAfterPlayerGroupRemoved(PlayerGroupElement playerGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeAfterPlayerGroupRemoved(playerGroupElement);
        }

        internal void InvokeSelectedPlayerGroupChanged(PlayerGroupElement playerGroupElement)
        {
            currentAnimationTimeShaftControl.InvokeSelectedPlayerGroupChanged(playerGroupElement);
        }

        internal void InvokePlayerGroupNameChanged(PlayerGroupElement playerGroupElement)
        {
            currentAnimationTimeShaftControl.InvokePlayerGroupNameChanged(playerGroupElement);
        }

        internal void InvokePlayerGroupVisibleChanged(PlayerGroupElement playerGroupElement)
        {
            currentAnimationTimeShaftControl.InvokePlayerGroupVisibleChanged(playerGroupElement);
        }
        #endregion

        #region TimeShaft Event
        internal void InvokeCanvasScaleChanged()
        {
            currentAnimationTimeShaftControl.InvokeCanvasScaleChanged();
        }

        internal void InvokeScrollChanged(ScrollChangedEventArgs e)
        {
            currentAnimationTimeShaftControl.InvokeScrollChanged(e);
        }
        #endregion
        #endregion

        #region 鼠标坐标处理
        public void UpdateLastMousePosition(Point p)
        {
            // Every overload updates lastSelectedFrame from the new anchor.
            lastMousePosition = p;
            UpdateLastSelectedFrame();
        }

        public void UpdateLastMousePosition(double moveOffset)
        {
            // Shifts only X, keeping the anchor's Y.
            lastMousePosition.X += moveOffset;
            UpdateLastSelectedFrame();
        }

        public void UpdateLastMousePosition(Vector moveOffset)
        {
            // Shifts both coordinates by the vector.
            lastMousePosition += moveOffset;
            UpdateLastSelectedFrame();
        }

        /// <summary>
        /// 根据鼠标坐标，设置当前选中帧号
        /// </summary>
        private void UpdateLastSelectedFrame()
        {
            // Helper.GetFrame maps the anchor's X to a frame.
            lastSelectedFrame = Helper.GetFrame(this, lastMousePosition.X);
        }

        private int GetFrameFromMousePosition(DragEventArgs e)
        {
            Point mousePosition = e.GetPosition(SequenceCanvas);
            // The label width is subtracted so frame 0 starts where the sequence content begins.
            int frame = Helper.RenderValue2Frame(this, mousePosition.X - GraphSetting.SequenceLabelWidth);
            
            // Every negative result becomes -1, so listeners see a single value for positions left
            // of frame 0.
            if (frame < 0)
            {
                frame = -1;
            }

            return frame;
        }
        #endregion

        #region 动画
        internal void UpdateAnimationTimer()
        {
            // Re-reads the interval from ApplicationSetting, so a changed setting takes effect on
            // a running timer.
            animationTimer.Interval = TimeSpan.FromMilliseconds(ApplicationSetting.AnimaitonTimerInterval);
        }

        private void InitAnimationTimer()
        {
            // Returns when the timer exists, so Tick is subscribed only once.
            if (animationTimer != null)
            {
                return;
            }

            animationTimer = new System.Windows.Threading.DispatcherTimer();
            animationTimer.Interval = TimeSpan.FromMilliseconds(ApplicationSetting.AnimaitonTimerInterval);
            animationTimer.Tick += animationTimer_Tick;
        }

        private void animationTimer_Tick(object sender, EventArgs e)
        {
            // Stops once the line has reached the canvas width.
            if (animationLineElement.X >= SequenceCanvas.Width)
            {
                StopAnimation();
                return;
            }

            // Each tick moves the line one grid step and makes its frame the time shaft frame; the
            // assignment skips unchanged frames, and the explicit call then centers the frame in
            // the viewport on every tick.
            double xOffset = Helper.GetGridXOffset(this);
            animationLineElement.Move(xOffset);
            TimeShaftFrame = animationLineElement.CurrentFrame;           
            UpdateHorizontalScrollOffset(animationLineElement.CurrentFrame);
        }

        public void BeginAnimation()
        {
            // Ignored while already running.
            if (doingAnimation)
            {
                return;
            }

            doingAnimation = true;

            // The line starts at the time shaft cursor's canvas X and frame and is shown before
            // ScrollToHome and the timer start.
            double x = GetTimeShaftCursorX();
            animationLineElement.MoveTo(x, currentTimeShaftControl.TimeShaftCursorFrame);
            animationLineElement.Visible = true;
            currentAnimationTimeShaftControl.ScrollViewer.ScrollToHome();
            animationTimer.Start();
        }

        public void StopAnimation()
        {
            // Only the timer and flag change; the line stays where it stopped.
            animationTimer.Stop();
            doingAnimation = false;
        }
        #endregion

        #region 横向滚动及块扩展

        /// <summary>
        /// 自动横向滚动，必要时扩大canvas宽度
        /// </summary>
        /// <returns>是否成功滚动</returns>
        private bool AutoHorizontalScrollAndResize(double moveOffset)
        {
            // The new offset is clamped at 0 on the left.
            double newHorizontalOffset = currentAnimationTimeShaftControl.ScrollViewer.HorizontalOffset + moveOffset;

            if (newHorizontalOffset < 0)
            {
                newHorizontalOffset = 0;
            }

            // Any rightward step widens the canvas by the step, even when it is already wide
            // enough.
            if (moveOffset > 0)
            {
                double newWidth = SequenceCanvas.Width + moveOffset;
                currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(newWidth);
            }

            // Returns false when the clamped offset equals the current one, for example a leftward
            // step at offset 0.
            if (newHorizontalOffset == SequenceScrollViewer.HorizontalOffset)
            {
                return false;
            }

            SequenceScrollViewer.ScrollToHorizontalOffset(newHorizontalOffset);
            return true;
        }

        /// <summary>
        /// 如果鼠标靠近边界则自动滚动Canvas，如果需要，则滚动NodeElement
        /// </summary>
        private void AutoScrollAndResizeCanvas()
        {
            // Runs only while the left button is down and either an operation is active or a node
            // was selected in this press.
            if (Mouse.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            if (currentOperateMode == OperateMode.None && !nodeSelected)
            {
                return;
            }
            Point mousePosition = Mouse.GetPosition(SequenceCanvas);
            Vector offset = new Vector(0, 0);
            double leftBoundary = SequenceScrollViewer.HorizontalOffset;
            double rightBoundary = SequenceScrollViewer.HorizontalOffset + SequenceScrollViewer.ViewportWidth;
            // The scroll step is GraphSetting.CanvasAutoScrollOffset passed through
            // GetFormattedMoveOffset, and it also sets the width of each edge zone.
            double canvasAutoScrollOffset = Helper.GetFormattedMoveOffset(this, GraphSetting.CanvasAutoScrollOffset);

            // Inside the left zone the step is negative, inside the right zone positive: with the
            // viewport spanning 300 to 700 and a step of 20, a mouse at 310 scrolls left by 20, at
            // 690 right by 20, and at 500 nothing happens.
            if (mousePosition.X > leftBoundary && mousePosition.X < leftBoundary + canvasAutoScrollOffset)
            {
                offset.X = -canvasAutoScrollOffset;
            }
            else if (mousePosition.X > rightBoundary - canvasAutoScrollOffset && mousePosition.X < rightBoundary)
            {
                offset.X = canvasAutoScrollOffset;
            }

            if (offset.X == 0)
            {
                return;
            }

            // If the scroll could not move, neither nodes nor previews move.
            bool doScroll = AutoHorizontalScrollAndResize(offset.X);
            if (!doScroll)
            {
                return;
            }

            // A node drag moves the selected nodes by the same step, and a copy moves the
            // previews; a MultiSelect drag only scrolls.
            switch (currentOperateMode)
            {
                case OperateMode.None:
                    if (currentAdjustMode == AdjustMode.None || currentAdjustMode == AdjustMode.Move)
                    {
                        MoveSelectedNodeElement(offset.X);
                    }
                    break;
                case OperateMode.CopyNode:
                    MoveNodePreviewControl(offset.X);
                    break;
            }

            // The mouse anchor shifts by the scroll offset. At the left edge, where the offset
            // clamps to 0, the return above leaves it put so later drag deltas are not skewed.
            UpdateLastMousePosition(offset);
        }

        /// <summary>
        /// 按偏移量滚动canvas，必要时扩大宽度
        /// </summary>
        private void AutoScrollAndResizeCanvas(Vector moveOffset)
        {
            // Each axis is handled only when it has motion.
            if (moveOffset.X != 0)
            {
                HorizontalAutoScrollAndResizeCanvas(moveOffset.X);
            }
            if (moveOffset.Y != 0)
            {
                VerticalAutoScrollCanvas(moveOffset.Y);
            }
        }        
        #endregion

        #region 时间轴
        /// <summary>
        /// 更新时间轴最大帧数，调整canvas宽度
        /// </summary>
        private void CheckAndUpdateMaxFrame(int newMaxFrame)
        {
            // An unchanged value is ignored; a new one widens the canvas to its render width when
            // needed, never narrowing it.
            if (newMaxFrame == maxFrame)
            {
                return;
            }

            maxFrame = newMaxFrame;
            double newWidth = Helper.Frame2RenderValue(this, maxFrame);
            if (newWidth > currentAnimationTimeShaftControl.SequenceCanvas.Width)
            {
                currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(newWidth);
            }
        }

        public void UpdateHorizontalScrollOffset(int frame)
        {
            // Centers the frame in the viewport: a frame rendered at 1000 in a 400-wide viewport
            // gives 800.
            double centerOffset = Helper.Frame2RenderValue(this, frame);
            
            double newOffset = centerOffset - SequenceScrollViewer.ViewportWidth / 2;
            // When the centered point lies past the canvas width, the offset is pinned to the last
            // full viewport: with width 900, 800 + 200 > 900 gives 500. Negative results then
            // become 0.
            if (newOffset + SequenceScrollViewer.ViewportWidth / 2 > SequenceCanvas.Width)
            {
                newOffset = SequenceCanvas.Width - SequenceScrollViewer.ViewportWidth;
            }

            if (newOffset < 0)
            {
                newOffset = 0;
            }

            SequenceScrollViewer.ScrollToHorizontalOffset(newOffset);
        }

        /// <summary>
        /// 如果需要，重设canvas宽度
        /// </summary>
        private void HorizontalAutoScrollAndResizeCanvas(double moveOffset)
        {
            // Left scrolls clamp at 0; right scrolls widen the canvas just enough to keep a full
            // viewport at the new offset.
            double newOffset = SequenceScrollViewer.HorizontalOffset + moveOffset;

            if (moveOffset < 0)//left scroll
            {
                if (newOffset < 0)
                {
                    newOffset = 0;
                }
            }
            else//right scroll
            {
                if (newOffset + SequenceScrollViewer.ViewportWidth > SequenceCanvas.Width)
                {
                    currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(newOffset + SequenceScrollViewer.ViewportWidth);
                }
            }

            SequenceScrollViewer.ScrollToHorizontalOffset(newOffset);
        }        
        #endregion

        #region 纵向
        private void VerticalAutoScrollCanvas(double moveOffset)
        {
            // Clamps only at the top; the scroll viewer limits offsets past the content's bottom.
            double newOffset = SequenceScrollViewer.VerticalOffset + moveOffset;

            if (newOffset < 0)
            {
                newOffset = 0;
            }

            SequenceScrollViewer.ScrollToVerticalOffset(newOffset);
        }
        #endregion
        #endregion

        #region 数据
        public byte[] SaveData()
        {
            // The manager state becomes a dictionary, and Helper serializes it to bytes.
            Dictionary<string, object> data = GetManagerData();
            byte[] buffer = Helper.SerializeData(data);
            return buffer;
        }

        private void ResetData()
        {
            // Selection lists go through their Clear methods, so those elements lose Selected;
            // single references are only nulled.
            activatedPlayerGroupElement = null;
            selectedPlayerGroupElement = null;
            activatedSequenceGroupElement = null;
            ClearSelectedSequenceGroupElementGroup();
            activatedSequenceElement = null;
            selectedSequenceElement = null;
            activatedNodeElement = null;
            ClearSelectedNodeElementGroup();

            currentContextOperateNodeElement = null;
            currentContextOperateSequenceElemenet = null;
            currentContextOperateSequenceGroupElement = null;
            currentContextOperatePlayerGroupElement = null;
        }

        private Dictionary<string,object> GetManagerData()
        {
            // Stores the zoom pair, canvas size, element manager data, per-group data keyed by ID,
            // and both scroll offsets; SetManagerData reads exactly these keys.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["xScale"] = xScale;
            data["xValueQuotiety"] = xValueQuotiety;          
            data["canvasSize"] = new Size(SequenceCanvas.Width, SequenceCanvas.Height);
            data["elementManagerData"] = currentElementManager.GetData();
            data["playerGroupData"] = GetPlayerGroupData();
            data["horizontalOffset"] = SequenceScrollViewer.HorizontalOffset;
            data["verticalOffset"] = SequenceScrollViewer.VerticalOffset;
            return data;
        }

        private void SetManagerData(Dictionary<string, object> data)
        {
            // The zoom pair is restored before anything is built. xValueQuotiety was boxed as int
            // by GetManagerData, which matches the unboxing cast here.
            xScale = (double)data["xScale"];
            xValueQuotiety = (int)data["xValueQuotiety"];

            Size canvasSize = (Size)data["canvasSize"];
            currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(canvasSize.Width);
            currentAnimationTimeShaftControl.UpdateSequenceCanvasHeight(canvasSize.Height);

            Dictionary<string,object> elementManagerData = data["elementManagerData"] as Dictionary<string,object>;
            // Element manager counters are restored before the player groups are rebuilt with
            // their saved IDs.
            currentElementManager.SetData(elementManagerData);
            // References to previous selections and context elements are dropped before the new
            // groups arrive. Existing entries in playerGroupElementData are not removed, and a
            // loaded ID overwrites an entry with the same ID.
            ResetData();
            Dictionary<int, object> playerGroupData = data["playerGroupData"] as Dictionary<int, object>;
            SetPlayerGroupData(playerGroupData);           

            // Scroll offsets are applied last, once the canvas size and content exist.
            double horizontalOffset = (double)data["horizontalOffset"];
            SequenceScrollViewer.ScrollToHorizontalOffset(horizontalOffset);
            double verticalOffset = (double)data["verticalOffset"];
            SequenceScrollViewer.ScrollToVerticalOffset(verticalOffset);
        }

        private Dictionary<int, object> GetPlayerGroupData()
        {
            // One entry per player group, keyed by its ID, holding the group's own data.
            Dictionary<int, object> data = new Dictionary<int, object>();
            foreach (PlayerGroupElement playerGroup in playerGroupElementData.Values)
            {
                data[playerGroup.ID] = playerGroup.GetData();
            }
            return data;
        }

        private void SetPlayerGroupData(Dictionary<int, object> data)
        {
            foreach (int id in data.Keys)
            {
                // Each group is registered through AddPlayerGroupElement, raising the added event,
                // before SetData fills it.
                PlayerGroupElement playerGroup = new PlayerGroupElement(this, id);
                AddPlayerGroupElement(playerGroup);
                playerGroup.SetData(data[id] as Dictionary<string, object>);
            }
        }

        public void LoadData(byte[] buffer)
        {
            // Expects a buffer produced by SaveData; a result that is not a dictionary becomes
            // null, and a missing key throws from the dictionary indexer in SetManagerData.
            Dictionary<string, object> data = Helper.DeserializeData(buffer) as Dictionary<string, object>;
            SetManagerData(data);
        }
        #endregion
    }
}
