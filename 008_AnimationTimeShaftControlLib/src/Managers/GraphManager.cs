/*
 * Runs an editable animation timeline on a WPF canvas. It holds player groups, which contain
 * sequence groups, sequences, nodes and frame controllers, and it tracks which of those are
 * activated and which are selected. Canvas mouse, wheel and key events become selecting, moving,
 * resizing, copying, splitting and removing those elements. Zoom is held as XScale plus an integer
 * XValueQuotiety; each applied zoom re-scrolls the ScrollViewer, widens the canvas if needed and
 * repositions nodes. One DispatcherTimer edge-scrolls during drags and another advances the
 * playback line. Results are forwarded to the owning AnimationTimeShaftControl, and the state can
 * be saved to and loaded from a byte array.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Items;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftControlLib.Managers
{
	public class GraphManager
	{
		/// <summary>
		/// Starts at -1, so the first MaxFrame assignment of any non-negative value counts as a
		/// change and can widen the canvas.
		/// </summary>
		int maxFrame = -1;
		/// <summary>
		/// These hold the values last passed to UpdateHorizontalScroll, so a repeat call with the
		/// same three values returns early. lastTimeShaftFrame is the frame last reported through
		/// InvokeTimeShaftFrameChanged.
		/// </summary>
		double lastUpdatedCanvasXScale;
		int lastUpdatedCanvasXQuotiety;
		int lastTimeShaftFrame;
		double lastUpdateZeroFrameLogicalOffset;

		/// <summary>
		/// The activated element of each kind is the one whose Activate method ran last. Sequence
		/// groups, sequences, nodes and frame controllers are selected as lists; for the first two,
		/// the single selected field is the primary entry, which is the one added last.
		/// </summary>
		SequenceGroupElement activatedSequenceGroupElement;
		SequenceGroupElement selectedSequenceGroupElement;

		List<SequenceGroupElement> selectedSequenceGroupElementGroup =
			new List<SequenceGroupElement>();

		PlayerGroupElement activatedPlayerGroupElement;
		PlayerGroupElement selectedPlayerGroupElement;

		SequenceElement selectedSequenceElement;
		SequenceElement activatedSequenceElement;

		NodeElement activatedNodeElement;
		FrameControler activatedFrameControler;

		/// <summary>
		/// These are the elements of the latest context-menu request, set by the
		/// UpdateCurrentContextOperate methods and read when a custom menu item is clicked.
		/// </summary>
		NodeElement currentContextOperateNodeElement;
		SequenceElement currentContextOperateSequenceElemenet;
		SequenceGroupElement currentContextOperateSequenceGroupElement;
		PlayerGroupElement currentContextOperatePlayerGroupElement;

		MarkLineElement _animationLineElement;
		MarkLineElement _dockLineElement;

		/// <summary>
		/// Player groups keyed by ID; adding one with an ID already present replaces the earlier
		/// entry.
		/// </summary>
		Dictionary<int, PlayerGroupElement> playerGroupElementData =
			new Dictionary<int, PlayerGroupElement>();

		/// <summary>
		/// mouseDownPosition and lastMousePosition are in SequenceCanvas coordinates.
		/// lastCursorPosition is root-relative, from Mouse.GetPosition(null), and serves only to
		/// ignore near-stationary mouse moves.
		/// </summary>
		Point mouseDownPosition;
		Point lastMousePosition;
		Point lastCursorPosition;

		/// <summary>
		/// Holds the ghost copies shown in CopyNode mode, one per selected node, rebuilt by
		/// UpdateNodePreviewControlGroup.
		/// </summary>
		List<NodePreviewControl> nodePreviewControlGroup = new List<NodePreviewControl>();
		List<SequenceElement> selectedSequenceElementGroup = new List<SequenceElement>();
		List<NodeElement> selectedNodeElementGroup = new List<NodeElement>();

		List<FrameControler> selectedFrameControlerGroup = new List<FrameControler>();

		/// <summary>
		/// Sets how the current left drag changes the selected nodes. SelectNodeElement sets it,
		/// and every mouse-button release sets it back to None.
		/// </summary>
		AdjustMode currentAdjustMode = AdjustMode.None;
		/// <summary>
		/// The two flags are kept mutually exclusive by their property setters: switching one on
		/// switches the other off.
		/// </summary>
		bool enableAutoAdjustSequence = true;
		bool enableExpandSequence = false;

		bool frameControlerVisible = true;

		/// <summary>
		/// Set on a left press over the canvas and cleared on mouse leave, so a left drag only acts
		/// after a press made on the canvas since the pointer last left it.
		/// </summary>
		bool canHandleMouseButtonPressedOperation = false;

		List<HotkeyHandleItem> hotkeyHandleItemData = new List<HotkeyHandleItem>();

		/// <summary>
		/// Ticks every 250 ms to edge-scroll the canvas while dragging.
		/// </summary>
		DispatcherTimer applicationTimer;

		/// <summary>
		/// Advances the playback line; it is created stopped and started by BeginAnimation.
		/// </summary>
		DispatcherTimer animationTimer;

		/// <summary>
		/// Custom items per context menu; an empty list means the separator that precedes custom
		/// items has not been added yet.
		/// </summary>
		List<MenuItem> nodeCustomMenuItemGroup = new List<MenuItem>();
		List<MenuItem> sequenceCustomMenuItemGroup = new List<MenuItem>();
		List<MenuItem> sequenceGroupCustomMenuItemGroup = new List<MenuItem>();
		List<MenuItem> playerGroupCustomMenuItemGroup = new List<MenuItem>();

		AnimationTimeShaftControl currentAnimationTimeShaftControl;
		TimeShaftControl currentTimeShaftControl;
		MultiSelectMarkControl currentMultiSelectMarkControl;
		CanvasFrameControlerControl currentCanvasFrameControlerControl;
		MarkRegionControl _markRegionControl;

		/// <summary>
		/// Chooses which position the two-argument ZoomCanvas keeps fixed; None makes that
		/// overload, and so wheel zooming, do nothing.
		/// </summary>
		public AutoScaleMode CanvasAutoScaleMode { get; set; } = AutoScaleMode.Viewport;

		public bool EnableCopyNode { get; set; } = true;

		public bool AutoAddSequenceWhenAdjustNode { get; set; } = true;

		/// <summary>
		/// Horizontal zoom is XScale together with the integer XValueQuotiety. The wheel zoom
		/// methods keep XScale within about 0.5 to 5 by moving factors of 5 into the quotiety.
		/// </summary>
		public double XScale { get; private set; } = 1d;

		public int XValueQuotiety { get; private set; } = 1;

		/// <summary>
		/// Hands out IDs for new player groups and nodes, and is saved and restored along with the
		/// rest of the state.
		/// </summary>
		internal ElementManager CurrentElementManager { get; } = new ElementManager();

		/// <summary>
		/// Keeps both controls, then runs Init. Init binds the canvas events, adds the overlay
		/// controls and starts the edge-scroll timer, so the manager is live once constructed.
		/// </summary>
		public GraphManager(AnimationTimeShaftControl animationTimeShaftControl, TimeShaftControl timeShaftControl)
		{
			currentAnimationTimeShaftControl = animationTimeShaftControl;
			currentTimeShaftControl = timeShaftControl;

			Init();
		}

		#region FrameControlerPresent
		public bool FrameControlerVisible
		{
			get { return frameControlerVisible; }
			// The setter pushes the new visibility to every player group and raises a
			// notification, but only when the value actually changes.
			set
			{
				if (frameControlerVisible != value)
				{
					frameControlerVisible = value;
					HandleFrameControlerVisibleChanged();
				}
			}
		}

		internal List<FrameControler> SelectedFrameControlerGroup { get { return selectedFrameControlerGroup; } }
		/// <summary>
		/// The Activated and Selected flags record whether an Activate or Select call of that kind
		/// happened in the current mouse cycle. sequenceCanvas_MouseMove clears the Activated ones
		/// after each move, and sequenceCanvas_MouseUp clears the Selected ones.
		/// </summary>
		internal bool FrameControlerActivated { get; private set; }

		internal bool FrameControlerSelected { get; private set; }
		#endregion

		#region NodeElementProperty
		internal bool NodeActivated { get; private set; }

		internal bool NodeSelected { get; private set; }
		#endregion

		#region AutoAdjustSequenceProperty
		public bool EnableAutoAdjustSequence
		{
			get { return enableAutoAdjustSequence; }
			// Turning this on switches EnableExpandSequence off; turning it off leaves that flag
			// alone, so both may be false. While it is off, nodes are not moved between sequences
			// and empty sequences are not removed.
			set
			{
				enableAutoAdjustSequence = value;
				if (value)
				{
					enableExpandSequence = false;
				}
			}
		}
		#endregion

		#region EnableExpandSequence
		public bool EnableExpandSequence
		{
			get { return enableExpandSequence; }
			set
			{
				// Mirrors EnableAutoAdjustSequence: switching this on turns auto adjust off.
				enableExpandSequence = value;
				if (value)
				{
					enableAutoAdjustSequence = false;
				}
			}
		}
		#endregion

		#region LockFrameControlerOnResize
		public bool LockFrameControlerOnResize { get; set; }
		#endregion

		#region AutoDockNodeOffset
		public double AutoDockNodeOffset { get; set; }
		#endregion

		#region SequenceElementProperty
		internal bool SequenceActivated { get; private set; }

		internal bool SequenceSelected { get; private set; }
		#endregion

		#region SequenceGroupElementProperty
		internal bool SequenceGroupActivated { get; private set; }

		internal bool SequenceGroupSelected { get; private set; }
		#endregion

		#region PlayerGroupElementProperty
		public int MinFrame { get; set; }

		public int MaxFrame
		{
			get { return maxFrame; }
			// Stores the value and widens the canvas to reach that frame when needed; the canvas
			// is never narrowed here.
			set
			{
				CheckAndUpdateMaxFrame(value);
			}
		}

		internal bool PlayerGroupActivated { get; private set; }

		internal bool PlayerGroupSelected { get; private set; }

		public int LastSelectedFrame { get; private set; }

		/// <summary>
		/// Reads the cursor frame from the time shaft control. Setting it goes through
		/// UpdateCurrentFrame with auto scroll, so negative or unchanged frames are ignored.
		/// </summary>
		public int TimeShaftFrame
		{
			get { return currentTimeShaftControl.TimeShaftCursorFrame; }
			set
			{
				UpdateCurrentFrame(value, true);
			}
		}

		internal IEnumerable<PlayerGroupElement> PlayerGroupElements { get { return playerGroupElementData.Values; } }
		public Dictionary<int, PlayerGroupElement> PlayerGroupElementData { get { return playerGroupElementData; } }

		public SequenceGroupElement SelectedSequenceGroupElement
		{
			get { return selectedSequenceGroupElement; }
		}

		public List<SequenceGroupElement> SelectedSequenceGroupElementGroup
		{
			get { return selectedSequenceGroupElementGroup; }
		}

		public SequenceElement SelectedSequenceElement
		{
			get { return selectedSequenceElement; }
		}
		#endregion

		public List<SequenceElement> SelectedSequenceElementGroup
		{
			get { return selectedSequenceElementGroup; }
		}

		public List<NodeElement> SelectedNodeElementGroup { get { return selectedNodeElementGroup; } }

		public bool DoingAnimation { get; private set; }

		public OperateMode CurrentOperateMode { get; private set; }

		/// <summary>
		/// The ScrollViewer, canvas and stack panel belong to the AnimationTimeShaftControl; this
		/// class only reaches them through these properties.
		/// </summary>
		public ScrollViewer SequenceScrollViewer { get { return currentAnimationTimeShaftControl.ScrollViewer; } }

		public Canvas SequenceCanvas { get { return currentAnimationTimeShaftControl.SequenceCanvas; } }

		public StackPanel SequenceStackPanel { get { return currentAnimationTimeShaftControl.SequenceStackPanel; } }

		internal ContextMenu PlayerGroupContextMenu { get; private set; }
		internal ContextMenu SequenceGroupContextMenu { get; private set; }

		internal ContextMenu SequenceContextMenu { get; private set; }

		internal ContextMenu NodeContextMenu { get; private set; }

		/// <summary>
		/// Set to true after sequence group controls are reordered or exchanged.
		/// </summary>
		internal bool HandleSequenceGroupControlLayoutUpdated { get; set; }

		/// <summary>
		/// Mark region state drawn by the MarkRegionControl; either bound may be null, see
		/// MarkRegion.
		/// </summary>
		internal bool EnableMarkRegion { get; set; }

		internal int? MarkRegionBeginFrame { get; set; }

		internal int? MarkRegionEndFrame { get; set; }

		/// <summary>
		/// Stored when a split starts and passed along with the AfterNodeSplited notification.
		/// </summary>
		public int SplitNodeType { get; set; }

		private void HandleFrameControlerVisibleChanged()
		{
			UpdateFrameControlerVisible();
		}

		//Zoom
		public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out int xValueQuotiety)
		{
			// Returns the current zoom and the time shaft's XOffset in logical units, in the same
			// form that UpdateHorizontalScroll accepts.
			double offset = currentTimeShaftControl.XOffset;
			zeroFrameLogicalOffset = Utils.Helper.RenderValue2LogicalValue(this, offset);
			xScale = XScale;
			xValueQuotiety = XValueQuotiety;
		}

		/// <summary>
		/// If zeroFrameLogicalOffset, xScale, xValueQuotiety is equal the old controler return;
		/// </summary>
		public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, int xValueQuotiety)
		{
			// Compares against the values last passed in here, not against the current zoom. A
			// wheel zoom made in between therefore does not make an identical call apply again.
			if (zeroFrameLogicalOffset == lastUpdateZeroFrameLogicalOffset &&
				xScale == lastUpdatedCanvasXScale &&
				xValueQuotiety == lastUpdatedCanvasXQuotiety)
			{
				return;
			}
			lastUpdateZeroFrameLogicalOffset = zeroFrameLogicalOffset;
			lastUpdatedCanvasXScale = xScale;
			lastUpdatedCanvasXQuotiety = xValueQuotiety;

			// The target left edge is the given zero-frame offset plus the canvas margin before
			// frame zero. That margin is converted to logical units with the incoming scale and
			// quotiety, not the current ones.
			double zeroFrameOffset = GetZeroFrameOffest();
			double newHorizontalOffset = zeroFrameLogicalOffset + Helper.RenderValue2LogicalValue(xScale, xValueQuotiety, zeroFrameOffset);
			ZoomCanvas(xScale, xValueQuotiety, newHorizontalOffset);
		}

		public void ScrollToElement(NodeElement nodeElement)
		{
			// A node scrolls to its sequence. Every overload sets the vertical offset to the
			// element's centre Y, which puts that Y at the top of the viewport, and leaves the
			// horizontal offset alone.
			ScrollToElement(nodeElement.CurrentSequenceElement);
		}

		public void ScrollToElement(SequenceElement sequenceElement)
		{
			ScrollToY(sequenceElement.CenterPosition.Y);
		}

		public void ScrollToElement(SequenceGroupElement sequenceGroupElement)
		{
			ScrollToY(sequenceGroupElement.CenterPosition.Y);
		}

		public void ScrollToY(double y)
		{
			SequenceScrollViewer.ScrollToVerticalOffset(y);
		}

		public Rect GetViewportRect()
		{
			// Returns the visible part of the canvas in canvas coordinates; frame controller
			// refreshes are limited to this rectangle.
			return new Rect(
				SequenceScrollViewer.HorizontalOffset,
				SequenceScrollViewer.VerticalOffset,
				SequenceScrollViewer.ViewportWidth,
				SequenceScrollViewer.ViewportHeight);
		}

		void InitApplicationTimer()
		{
			// A second call returns early, so at most one timer exists.
			if (applicationTimer != null)
			{
				return;
			}
			applicationTimer = new DispatcherTimer();
			applicationTimer.Interval = TimeSpan.FromMilliseconds(250);
			applicationTimer.Tick += applicationTimer_Tick;
			applicationTimer.Start();
		}

		void UninitApplicationTimer()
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
			// Runs on every tick; AutoScrollAndResizeCanvas returns at once unless the left button
			// is held.
			AutoScrollAndResizeCanvas();
		}

		internal void ZoomInCanvas()
		{
			// Lowers XScale by 0.1. If the result drops below 0.5, the quotiety grows fivefold and
			// the scale restarts at 1. Example: scale 0.5 with quotiety 1 gives 0.4, so the result
			// is scale 1 with quotiety 5.
			double newXScale = XScale - 0.1;
			int newXValueQuotiety = XValueQuotiety;

			if (newXScale < 0.5)
			{
				newXValueQuotiety *= 5;
				newXScale = 1;
			}
			ZoomCanvas(newXScale, newXValueQuotiety);
		}

		internal void ZoomOutCanvas()
		{
			// Raises XScale by 0.1. Past 5, the quotiety is divided by 5 (kept at least 1) and the
			// scale restarts at 1. Example: scale 5.0 with quotiety 25 gives 5.1, so the result is
			// scale 1 with quotiety 5; a quotiety of 1 stays 1.
			double newXScale = XScale + 0.1;
			int newXValueQuotiety = XValueQuotiety;
			if (newXScale > 5)
			{
				newXValueQuotiety = newXValueQuotiety / 5;
				newXValueQuotiety = Math.Max(newXValueQuotiety, 1);
				newXScale = 1;
			}
			ZoomCanvas(newXScale, newXValueQuotiety);
		}

		public void ZoomCanvas(double newXScale)
		{
			// Normalizes an absolute scale by factors of 5, starting from quotiety 1, then applies
			// scale 1 with the accumulated quotiety. Values between 0.5 and 5 pass through with
			// quotiety 1. Example: 0.05 becomes 0.25 and then 1.25, giving quotiety 25 and scale
			// 1. If the quotiety ends below 1, the three-argument overload returns without change.
			int newXValueQuotiety = 1;
			if (newXScale < 0.5)
			{
				while (newXScale < 0.5)
				{
					newXScale *= 5;
					newXValueQuotiety *= 5;
				}
				newXScale = 1;
			}
			else if (newXScale > 5)
			{
				while (newXScale > 5)
				{
					newXScale /= 5;
					newXValueQuotiety /= 5;
				}
				newXScale = 1;
			}
			ZoomCanvas(newXScale, newXValueQuotiety);
		}

		void CheckAndUpdateCanvasWidth(double horizontalOffset)
		{
			// A ScrollViewer clamps its offset to the extent minus the viewport, so the canvas is
			// first widened to at least the offset plus the viewport width. It is never narrowed
			// here. Example: offset 900, viewport 400 and width 1200 grow the width to 1300.
			double newCanvasWidth = horizontalOffset + SequenceScrollViewer.ViewportWidth;
			if (newCanvasWidth > SequenceCanvas.Width)
			{
				currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(newCanvasWidth);
			}
		}

		void ZoomCanvas(double newXScale, int newXValueQuotiety, double newHorizontalLogicalOffset)
		{
			// A quotiety below 1 is rejected outright.
			if (newXValueQuotiety < 1)
			{
				return;
			}
			// The current left edge is converted with the new factors before comparing. A call
			// that changes neither the scale, the quotiety nor the logical position returns
			// without scrolling or notifying.
			double currentZeroFrameLogicalOffset = Helper.RenderValue2LogicalValue(newXScale, newXValueQuotiety, SequenceScrollViewer.HorizontalOffset);
			if (XScale == newXScale && XValueQuotiety == newXValueQuotiety && currentZeroFrameLogicalOffset == newHorizontalLogicalOffset)
			{
				return;
			}
			double newHorizontalOffset = newHorizontalLogicalOffset;
			// The new factors are stored before LogicalValue2RenderValue(this, …) runs. That
			// conversion receives this manager rather than explicit factors, and the target offset
			// must be converted at the new zoom.
			XScale = newXScale;
			XValueQuotiety = newXValueQuotiety;
			newHorizontalOffset = Helper.LogicalValue2RenderValue(this, newHorizontalOffset);
			// The order is: widen the canvas, scroll, lay nodes out at the new scale, redraw the
			// time shaft, then notify listeners.
			CheckAndUpdateCanvasWidth(newHorizontalOffset);
			SequenceScrollViewer.ScrollToHorizontalOffset(newHorizontalOffset);
			AdjustNodePosition();
			currentTimeShaftControl.RefreshControl();
			InvokeCanvasScaleChanged();
		}

		void ZoomCanvas(double newXScale, int newXValueQuotiety)
		{
			// NaN means no anchor was found. AutoScaleMode.None leaves it as NaN, and the zoom is
			// skipped.
			double newZeroFrameLogicalOffset = double.NaN;
			switch(CanvasAutoScaleMode)
			{
				case AutoScaleMode.Viewport:
					// Viewport mode keeps the current left edge at the same logical position.
					newZeroFrameLogicalOffset = Utils.Helper.RenderValue2LogicalValue(this, SequenceScrollViewer.HorizontalOffset);
					break;
				case AutoScaleMode.TimeLine:
					// TimeLine mode centres the time shaft frame in the viewport, clamping so the
					// offset is not negative. Example: a frame at render x 300 with a viewport of
					// 800 gives -100, which becomes 0.
					double horizontalOffset = Helper.Frame2RenderValue(this, currentAnimationTimeShaftControl.TimeShaftFrame) - SequenceScrollViewer.ViewportWidth / 2;
					if (horizontalOffset < 0)
					{
						horizontalOffset = 0;
					}
					newZeroFrameLogicalOffset = Utils.Helper.RenderValue2LogicalValue(this, horizontalOffset);
					break;
                case AutoScaleMode.None:
                    break;
			}
			if (double.IsNaN(newZeroFrameLogicalOffset))
			{
				return;
			}
			ZoomCanvas(newXScale, newXValueQuotiety, newZeroFrameLogicalOffset);
		}

		void AdjustNodePosition()
		{
			// Called after each zoom change so every group lays its nodes out at the new scale;
			// the frame controller overlay is then refreshed for the viewport.
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				playerGroupElement.AdjustNodePosition();
			}
			RefreshFrameControlerControl();
		}

		void InitMarkLineElement()
		{
			// Creates two marker lines, both hidden at first. The red one follows the time shaft
			// cursor and playback; the white one marks the frame a dragged node has docked to.
			_animationLineElement = new MarkLineElement(this, Colors.Red);
			_animationLineElement.Visible = false;

			_dockLineElement = new MarkLineElement(this, Colors.White);
			_dockLineElement.Visible = false;
		}

		void DeactivateActivatedElement()
		{
			// Deactivates each kind whose Activate method has not run since the last mouse move
			// cleared the flags. Kinds activated during the current move keep their activation.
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
			// With checkSelected true, a kind keeps its selection only if one of its Select
			// methods ran since the last mouse-button release. With false, every kind is cleared.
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

		void RemoveSelectedElement()
		{
			// Bound to the Delete key. It removes only the first non-empty kind, in the order
			// frame controllers, nodes, sequences, sequence groups, player group. With both nodes
			// and a sequence selected, one press removes just the nodes.
			if(selectedFrameControlerGroup.Count > 0)
			{
				RemoveSelectedFrameControler();
				return;
			}
			if(selectedNodeElementGroup.Count > 0)
			{
				RemoveSelectedNodeElement();
				return;
			}
			if (selectedSequenceElementGroup.Count > 0)
			{
				RemoveSelectedSequenceElement();
				return;
			}
			if (selectedSequenceGroupElementGroup.Count > 0)
			{
				RemoveSelectedSequenceGroupElement();
				return;
			}
			if (selectedPlayerGroupElement != null)
			{
				RemoveSelectedPlayerGroupElement();
				return;
			}
		}

		#region SequenceGroupElement
		void DeactivateActivatedSequenceGroupElement()
		{
			if (activatedSequenceGroupElement != null)
			{
				activatedSequenceGroupElement.Activated = false;
				activatedSequenceGroupElement = null;
			}
		}

		public void ActivateSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
		{
			// Only one sequence group is activated at a time. Re-activating the same group skips
			// the deactivate step but still sets the flag that protects it in
			// DeactivateActivatedElement.
			if (sequenceGroupElement != activatedSequenceGroupElement)
			{
				DeactivateActivatedSequenceGroupElement();
				sequenceGroupElement.Activated = true;
				activatedSequenceGroupElement = sequenceGroupElement;
			}
			SequenceGroupActivated = true;
		}

		public void DeselectSelectedSequenceGroupElement()
		{
			ClearSelectedSequenceGroupElementGroup();
		}

		public void DeselectSelectedSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
		{
			sequenceGroupElement.Selected = false;
			selectedSequenceGroupElementGroup.Remove(sequenceGroupElement);
			// If the removed element was the primary one, the most recently added remaining
			// element becomes primary, or null when none remain.
			if (sequenceGroupElement == selectedSequenceGroupElement)
			{
				selectedSequenceGroupElement = (selectedSequenceGroupElementGroup.Count > 0) ?
					selectedSequenceGroupElementGroup[selectedSequenceGroupElementGroup.Count - 1] : null;
			}
		}

		void AddToSelectedSequenceGroupElementGroup(SequenceGroupElement sequenceGroupElement)
		{
			// The element added last always becomes the primary selection.
			sequenceGroupElement.Selected = true;
			selectedSequenceGroupElementGroup.Add(sequenceGroupElement);
			selectedSequenceGroupElement = sequenceGroupElement;
		}

		public void SelectSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
		{
			// If the element is already primary, the existing list, including members added with
			// Ctrl, is kept and no change is raised. Otherwise the selection is replaced by this
			// element alone.
			if (sequenceGroupElement != selectedSequenceGroupElement)
			{
				ClearSelectedSequenceGroupElementGroup();
				AddToSelectedSequenceGroupElementGroup(sequenceGroupElement);

				InvokeSelectedSequenceGroupChanged(sequenceGroupElement);
			}

			SequenceGroupSelected = true;
		}

		public void UpdateCurrentContextOperateSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
		{
			currentContextOperateSequenceGroupElement = sequenceGroupElement;
		}

		public int AddSequenceGroupElement(int playerGroupID)
		{
			// Returns the new group's ID, or -1 when the player group ID is unknown or the player
			// group returns no new group.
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
			SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(id);
			if (sequenceGroupElement == null)
			{
				return;
			}
			sequenceGroupElement.CurrentPlayerGroupElement.RemoveSequenceGroupElement(sequenceGroupElement);
		}

		public SequenceGroupElement GetSequenceGroupElement(int id)
		{
			// Searches every player group in turn and returns the first match in dictionary
			// enumeration order.
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				SequenceGroupElement sequenceGroupElement = playerGroupElement.GetSequenceGroupElement(id);
				if (sequenceGroupElement != null)
				{
					return sequenceGroupElement;
				}
			}
			return null;
		}

		public void RemoveSelectedSequenceGroupElement()
		{
			// Iterates over a snapshot array, then empties the selection list and clears the
			// primary.
			foreach (SequenceGroupElement sequenceGroupElement in selectedSequenceGroupElementGroup.ToArray())
			{
				sequenceGroupElement.CurrentPlayerGroupElement.RemoveSequenceGroupElement(sequenceGroupElement);
			}
			selectedSequenceGroupElementGroup.Clear();
			selectedSequenceGroupElement = null;
		}

		public void ClearSelectedSequenceGroupElementGroup()
		{
			// Clears each element's Selected flag before emptying the list, so no element stays
			// flagged after leaving the selection.
			selectedSequenceGroupElementGroup.ForEach(a => a.Selected = false);
			selectedSequenceGroupElementGroup.Clear();
			selectedSequenceGroupElement = null;
		}

		public void UpdateSelectedSequenceGroupElementGroup(SequenceGroupElement sequenceGroupElement)
		{
			// With Ctrl held, the element is toggled in or out of the multi-selection and a change
			// is always raised. Without Ctrl, it becomes the only selection.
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

			SequenceGroupSelected = true;
		}

		public void SelectSequenceGroupElement(int id)
		{
			SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(id);
			if (sequenceGroupElement == null)
			{
				return;
			}
			SelectSequenceGroupElement(sequenceGroupElement);
		}

		public void SelectSequenceGroupElement(List<int> idGroup)
		{
			// Unknown IDs are skipped and the last ID found becomes primary. The change is raised
			// even when none are found, and then it passes null.
			ClearSelectedSequenceGroupElementGroup();
			foreach (int id in idGroup)
			{
				SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(id);
				if (sequenceGroupElement != null)
				{
					AddToSelectedSequenceGroupElementGroup(sequenceGroupElement);
				}
			}
			SequenceGroupSelected = true;
			InvokeSelectedSequenceGroupChanged(selectedSequenceGroupElement);
		}
		#endregion

		#region SequenceElement
		bool CheckAndAddSequenceElement(Point p)
		{
			// Moves a dragged node into a new sequence only when all of these hold: exactly one
			// node and a primary sequence group are selected; the pointer is at least twice the
			// bottom margin below the node's sequence; the activated sequence, if any, is neither
			// selected nor of the node's type; auto adjust is on; and the node's sequence holds
			// other nodes. A true result tells the caller the move was handled.
			if (selectedSequenceGroupElement == null || selectedNodeElementGroup.Count != 1)
			{
				return false;
			}
			NodeElement nodeElement = selectedNodeElementGroup[0];
			if (p.Y < nodeElement.CurrentSequenceElement.End + GraphSetting.SequenceControlMargin.Bottom * 2)
			{
				return false;
			}
			SequenceElement sequenceElement = activatedSequenceElement;
			if (sequenceElement != null)
			{
				if (sequenceElement.Selected || nodeElement.TypeID == sequenceElement.TypeID)
				{
					return false;
				}
			}
			if (!enableAutoAdjustSequence)
			{
				return false;
			}
			if (nodeElement.CurrentSequenceElement.NodeCount == 1)
			{
				return false;
			}
			// The new sequence gets the node's type in the selected group. Moving the selected
			// nodes into it also makes it the selected sequence.
			int id = AddSequenceElement(selectedSequenceGroupElement.ID, nodeElement.TypeID);
			sequenceElement = selectedSequenceGroupElement.GetSequenceElement(id);
			UpdateSelectedNodeElementSequence(sequenceElement);
			return true;
		}

		public void MoveToNewSequenceElement(NodeElement nodeElement)
		{
			// Always creates a new sequence of the node's type in the node's own group. The node
			// then moves only if UpdateNodeElementSequence accepts the new sequence.
			SequenceGroupElement sequenceGroupElement = nodeElement.CurrentSequenceElement.SequenceGroupElement;
			int id = AddSequenceElement(sequenceGroupElement.ID, nodeElement.TypeID);
			SequenceElement sequenceElement = sequenceGroupElement.GetSequenceElement(id);
			UpdateNodeElementSequence(nodeElement, sequenceElement);
		}

		void MoveNodePreviewControl(double xOffset)
		{
			// Shifts every copy preview horizontally by the same amount; edge scrolling uses this
			// so the previews follow the view.
			foreach (NodePreviewControl nodePreivewControl in nodePreviewControlGroup)
			{
				nodePreivewControl.Move(xOffset);
			}
		}

		void MoveNodePreviewControl(Point p)
		{
			// Previews snap vertically to the centre of the activated sequence, or else of the
			// activated sequence group. With neither activated, they stay where they are and
			// lastMousePosition is not advanced.
			double y = 0;
			SequenceElement sequenceElement = activatedSequenceElement;
			if (sequenceElement != null)
			{
				y = sequenceElement.CenterPosition.Y;
			}
			else
			{
				SequenceGroupElement sequenceGroupElement = activatedSequenceGroupElement;
				if (sequenceGroupElement != null)
				{
					y = sequenceGroupElement.CenterPosition.Y;
				}
				else
				{
					return;
				}
			}
			// Only the snapped X offset is added to lastMousePosition, so any remainder of the raw
			// X movement carries into the next event.
			Vector vector = p - lastMousePosition;
			vector.X = Helper.GetFormattedMoveOffset(this, vector.X);
			foreach (NodePreviewControl nodePreivewControl in nodePreviewControlGroup)
			{
				nodePreivewControl.Move(y, vector.X);
			}
			UpdateLastMousePosition(vector);
		}

		void AdjustElementInSequence(Point p)
		{
			// Priority for a left drag in None mode: selected frame controllers move first.
			// Otherwise, in Move mode, the node may split into a new sequence, or move into an
			// unselected activated sequence, or get a per-node canvas update. If none of these
			// applies, the drag becomes a horizontal move, resize or copy.
			if(selectedFrameControlerGroup.Count > 0)
			{
				MoveSelectedFrameControler(p);
				return;
			}

			if (currentAdjustMode == AdjustMode.Move && CheckAndAddSequenceElement(p))
			{
				UpdateLastMousePosition(p);
				return;
			}
			SequenceElement sequenceElement = activatedSequenceElement;
			if (sequenceElement == null) { return; }
			if (currentAdjustMode == AdjustMode.Move && !sequenceElement.Selected)
			{
				UpdateSelectedNodeElementSequence(sequenceElement);
				UpdateLastMousePosition(p);
			}
			else if (currentAdjustMode == AdjustMode.Move && UpdateSelectedNodeCanvas(sequenceElement, p))
			{
				UpdateLastMousePosition(p);
			}
			else
			{
				// The raw offset is first reduced by the dock threshold and then snapped. A zero
				// result leaves lastMousePosition untouched, so small movements add up across
				// events.
				double moveOffset = p.X - lastMousePosition.X;
				double dockMoveOffset = GetDockMoveOffset(moveOffset);
				double formattedMoveOffset = Helper.GetFormattedMoveOffset(this, dockMoveOffset);

				if (formattedMoveOffset == 0)
				{
					return;
				}

				AdjustNodeElement(sequenceElement, moveOffset, formattedMoveOffset);
			}
		}

		double GetDockMoveOffset(double moveOffset)
		{
			// While the dock line is shown, the first AutoDockNodeOffset of movement in either
			// direction is absorbed, so a docked node stays put. Example: with threshold 8, offset
			// 5 gives 0, offset 12 gives 4 and offset -12 gives -4. Shift or a threshold of zero
			// passes the offset through unchanged.
			if (AutoDockNodeOffset <= 0 ||
				moveOffset == 0 ||
				!_dockLineElement.Visible ||
				Helper.CheckShiftKeyPressed())
			{
				return moveOffset;
			}
			if (moveOffset > 0)
			{
				return Math.Max(0, moveOffset - AutoDockNodeOffset);
			}
			return Math.Min(0, moveOffset + AutoDockNodeOffset);
		}

		public void UpdateCurrentContextOperateSequenceElement(SequenceElement sequenceElement)
		{
			currentContextOperateSequenceElemenet = sequenceElement;
		}

		public void DeactivateActivatedSequenceElement()
		{
			if (activatedSequenceElement != null)
			{
				activatedSequenceElement.Activated = false;
				activatedSequenceElement = null;
			}
		}

		public void ActivateSequenceElement(SequenceElement sequenceElement)
		{
			// Only one sequence is activated at a time; the flag is set even when it was already
			// active.
			if (sequenceElement != activatedSequenceElement)
			{
				DeactivateActivatedSequenceElement();
				sequenceElement.Activated = true;
				activatedSequenceElement = sequenceElement;
			}
			SequenceActivated = true;
		}

		internal void DeselectSelectedSequenceElement()
		{
			ClearSelectedSequenceElementGroup();
		}

		void AddToSelectedSequenceElementGroup(SequenceElement sequenceElement)
		{
			sequenceElement.Selected = true;
			selectedSequenceElementGroup.Add(sequenceElement);
			selectedSequenceElement = sequenceElement;
		}

		public void SelectSequenceElement(SequenceElement sequenceElement)
		{
			// Mirrors SelectSequenceGroupElement: when the sequence is already primary, the list
			// is kept and no change is raised.
			if (sequenceElement != selectedSequenceElement)
			{
				ClearSelectedSequenceElementGroup();
				AddToSelectedSequenceElementGroup(sequenceElement);

				InvokeSelectedSequenceChanged(sequenceElement);
			}
			SequenceSelected = true;
		}

		void RemoveEmptySequenceElement()
		{
			// Skipped when auto adjust is off, so empty sequences then stay.
			if (!enableAutoAdjustSequence)
			{
				return;
			}
			bool removed = false;
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				removed |= playerGroupElement.RemoveEmptySequenceElement();
			}
		}

		public int AddSequenceElement(int sequenceGroupID, int typeID)
		{
			// Returns -1 for an unknown group; otherwise it returns whatever ID the group's
			// AddSequenceElement produces.
			SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(sequenceGroupID);
			if (sequenceGroupElement == null)
			{
				return -1;
			}
			return sequenceGroupElement.AddSequenceElement(typeID);
		}

		public void RemoveSelectedSequenceElement()
		{
			// Each sequence is removed through its own group; the selection list is emptied once
			// afterwards rather than item by item.
			foreach (SequenceElement sequenceElement in selectedSequenceElementGroup.ToArray())
			{
				RemoveSequenceElement(sequenceElement);
			}
			selectedSequenceElementGroup.Clear();
			selectedSequenceElement = null;
		}

		void RemoveSequenceElement(SequenceElement sequenceElement)
		{
			sequenceElement.SequenceGroupElement.RemoveSequenceElement(sequenceElement);
		}

		public SequenceElement GetSequenceElement(int sequenceID)
		{
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				SequenceElement sequenceElement = playerGroupElement.GetSequenceElement(sequenceID);
				if (sequenceElement != null)
				{
					return sequenceElement;
				}
			}
			return null;
		}

		public void SelectSequenceElement(int id)
		{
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

		public void ClearSequenceElement(int sequenceGroupID)
		{
			SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(sequenceGroupID);
			if (sequenceGroupElement == null)
			{
				return;
			}
			sequenceGroupElement.ClearSequenceElement();
		}

		public void ClearSelectedSequenceElementGroup()
		{
			selectedSequenceElementGroup.ForEach(a => a.Selected = false);
			selectedSequenceElementGroup.Clear();
			selectedSequenceElement = null;
		}

		public void SelectSequenceElement(List<int> idGroup)
		{
			// As in the sequence group version, unknown IDs are skipped, and the change is raised
			// even when nothing is found.
			ClearSelectedSequenceElementGroup();
			foreach (int id in idGroup)
			{
				SequenceElement sequenceElement = GetSequenceElement(id);
				if (sequenceElement != null)
				{
					AddToSelectedSequenceElementGroup(sequenceElement);
				}
			}
			SequenceSelected = true;
			InvokeSelectedSequenceChanged(selectedSequenceElement);
		}
		#endregion

		#region PlayerGroupElement
		void DeactivateActivatedPlayerGroupElement()
		{
			if (activatedPlayerGroupElement != null)
			{
				activatedPlayerGroupElement.Activated = false;
				activatedPlayerGroupElement = null;
			}
		}

		public void ActivatePlayerGroupElement(PlayerGroupElement playerGroupElement)
		{
			if (playerGroupElement != activatedPlayerGroupElement)
			{
				DeactivateActivatedPlayerGroupElement();
				playerGroupElement.Activated = true;
				activatedPlayerGroupElement = playerGroupElement;
			}
			PlayerGroupActivated = true;
		}

		void DeselectSelectedPlayerGroupElement()
		{
			if (selectedPlayerGroupElement != null)
			{
				selectedPlayerGroupElement.Selected = false;
				selectedPlayerGroupElement = null;
			}
		}

		public void SelectPlayerGroupElement(PlayerGroupElement playerGroupElement)
		{
			// A player group selection is a single element, not a list; a change is raised only
			// when the element differs.
			if (playerGroupElement != selectedPlayerGroupElement)
			{
				DeselectSelectedPlayerGroupElement();
				playerGroupElement.Selected = true;
				selectedPlayerGroupElement = playerGroupElement;
				InvokeSelectedPlayerGroupChanged(playerGroupElement);
			}
			PlayerGroupSelected = true;
		}

		public void SelectPlayerGroupElement(int playerGroupID)
		{
			PlayerGroupElement playerGroupElement = GetPlayerGroupElement(playerGroupID);
			if (playerGroupElement == null)
			{
				return;
			}
			SelectPlayerGroupElement(playerGroupElement);
		}

		public int AddPlayerGroupElement()
		{
			// The ID comes from the element manager, whose data is also saved and restored with
			// the rest of the state.
			int id = CurrentElementManager.GetPlayerGroupElementID();
			PlayerGroupElement playerGroupElement = new PlayerGroupElement(this, id);
			AddPlayerGroupElement(playerGroupElement);
			return id;
		}

		public void AddPlayerGroupElement(PlayerGroupElement playerGroupElement)
		{
			// Both handlers refresh the centre positions of all player groups, not only this one.
			playerGroupElement.CurrentPlayerGroupControl.SizeChanged += playerGroupControl_SizeChanged;
			playerGroupElement.CurrentPlayerGroupControl.Unloaded += playerGroupControl_Unloaded;
			// Indexing by ID replaces any element already stored under the same ID.
			playerGroupElementData[playerGroupElement.ID] = playerGroupElement;

			InvokeAfterPlayerGroupAdded(playerGroupElement);
		}

		void playerGroupControl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			UpdateCenterPosition();
		}

		/// <summary>
		/// The handler detaches itself from the control that unloaded, so later unloads of that
		/// control are not handled here.
		/// </summary>
		void playerGroupControl_Unloaded(object sender, RoutedEventArgs e)
		{
			(sender as PlayerGroupControl).Unloaded -= playerGroupControl_Unloaded;
			UpdateCenterPosition();
		}

		public void RemovePlayerGroupElement(int id)
		{
			PlayerGroupElement playerGroupElement = GetPlayerGroupElement(id);
			if (playerGroupElement == null)
			{
				return;
			}
			RemovePlayerGroupElement(playerGroupElement);
		}

		public void RemovePlayerGroupElement(PlayerGroupElement playerGroupElement)
		{
			// Stops if the group cannot be removed or a Before listener returns true. Otherwise it
			// detaches SizeChanged, drops the selection if it points here, removes the dictionary
			// entry, clears the group's data, notifies listeners, and only then calls Uninit.
			if (!playerGroupElement.CanRemove)
			{
				return;
			}
			if (InvokeBeforePlayerGroupRemoved(playerGroupElement))
			{
				return;
			}
			playerGroupElement.CurrentPlayerGroupControl.SizeChanged -= playerGroupControl_SizeChanged;
			if (selectedPlayerGroupElement == playerGroupElement)
			{
				DeselectSelectedPlayerGroupElement();
			}
			playerGroupElementData.Remove(playerGroupElement.ID);
			playerGroupElement.ClearData();

			InvokeAfterPlayerGroupRemoved(playerGroupElement);
			playerGroupElement.Uninit();
		}

		public PlayerGroupElement GetPlayerGroupElement(int id)
		{
			// Returns null for an unknown ID; callers here treat null as nothing to do.
			if (playerGroupElementData.ContainsKey(id))
			{
				return playerGroupElementData[id];
			}
			return null;
		}

		public void ClearPlayerGroupElement()
		{
			// Iterates over a copy because removal edits the dictionary. CanRemove is forced to
			// true, but a Before listener can still keep a group. Afterwards every remaining
			// selection is cleared, whatever the per-press flags say.
			foreach (PlayerGroupElement playerGroupElement in (new List<PlayerGroupElement>(playerGroupElementData.Values)))
			{
				playerGroupElement.CanRemove = true;
				RemovePlayerGroupElement(playerGroupElement);
			}
			DeselectSelectedElement(false);
		}

		public void HideSelectedPlayerGroupElement()
		{
			if (selectedPlayerGroupElement == null)
			{
				return;
			}
			selectedPlayerGroupElement.Visible = false;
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
			currentContextOperatePlayerGroupElement = playerGroupElement;
		}

		internal void UpdateCenterPosition()
		{
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				playerGroupElement.UpdateCenterPosition();
			}
		}

		public bool UpdateSequenceGroupControlIndex(int id, int index)
		{
			// Moves a sequence group control to a new position in its player group; the index
			// applies to the list after the control has been taken out. Example: moving B to index
			// 3 in [A,B,C,D,E] gives [A,C,D,B,E].
			SequenceGroupElement sequenceGroupElement = GetSequenceGroupElement(id);
			if (sequenceGroupElement == null)
			{
				return false;
			}
			PlayerGroupControl playerGroupControl = sequenceGroupElement.CurrentPlayerGroupElement.CurrentPlayerGroupControl;
			int oldIndex;
			var sequenceGroupControl = playerGroupControl.GetSequenceGroupControl(id, out oldIndex);
			if (sequenceGroupControl == null)
			{
				return false;
			}
			playerGroupControl.RemoveSequenceGroupControl(sequenceGroupControl);
			playerGroupControl.InsertSequenceGroupControl(index, sequenceGroupControl);

			// Order numbers are recomputed from the new layout before listeners are told.
			sequenceGroupElement.CurrentPlayerGroupElement.UpdateSequenceGroupElementOrderNumber();
			HandleSequenceGroupControlLayoutUpdated = true;

			currentAnimationTimeShaftControl.InvokeSequenceGroupMoved(sequenceGroupElement);
			return true;
		}

		public bool ExchangeSequenceGroupControl(int id1, int id2)
		{
			// Swaps two sequence group controls in the same player group. It returns false for
			// equal IDs, unknown IDs, or groups in different player groups.
			if (id1 == id2)
			{
				return false;
			}
			SequenceGroupElement sequenceGroupElement1 = GetSequenceGroupElement(id1);
			SequenceGroupElement sequenceGroupElement2 = GetSequenceGroupElement(id2);
			if (sequenceGroupElement1 == null || sequenceGroupElement2 == null || sequenceGroupElement1.CurrentPlayerGroupElement != sequenceGroupElement2.CurrentPlayerGroupElement)
			{
				return false;
			}
			PlayerGroupControl playerGroupControl = sequenceGroupElement1.CurrentPlayerGroupElement.CurrentPlayerGroupControl;
			int oldIndex1;
			var sequenceGroupControl1 = playerGroupControl.GetSequenceGroupControl(id1, out oldIndex1);
			int oldIndex2;
			var sequenceGroupControl2 = playerGroupControl.GetSequenceGroupControl(id2, out oldIndex2);

			if (sequenceGroupControl1 == null || sequenceGroupControl2 == null)
			{
				return false;
			}

			int smallIndex = oldIndex1;
			SequenceGroupControl smallSequenceGroupControl = sequenceGroupControl1;

			int bigIndex = oldIndex2;
			SequenceGroupControl bigSequenceGroupControl = sequenceGroupControl2;
			if (oldIndex1 > oldIndex2)
			{
				smallIndex = oldIndex2;
				smallSequenceGroupControl = sequenceGroupControl2;

				bigIndex = oldIndex1;
				bigSequenceGroupControl = sequenceGroupControl1;
			}
			int smallOrderNumber = smallSequenceGroupControl.CurrentElement.OrderNumber;
			int bigOrderNumber = bigSequenceGroupControl.CurrentElement.OrderNumber;

			// Both controls are removed first, and the smaller index is filled first, so both land
			// in their swapped places. Example: swapping B at 1 and D at 3 in [A,B,C,D,E] gives
			// [A,C,E], then [A,D,C,E] with D at 1, then [A,D,C,B,E] with B at 3.
			playerGroupControl.RemoveSequenceGroupControl(sequenceGroupControl1);
			playerGroupControl.RemoveSequenceGroupControl(sequenceGroupControl2);

			playerGroupControl.InsertSequenceGroupControl(smallIndex, bigSequenceGroupControl);
			playerGroupControl.InsertSequenceGroupControl(bigIndex, smallSequenceGroupControl);

			// Order numbers are swapped directly to match the exchanged positions instead of being
			// recomputed.
			smallSequenceGroupControl.CurrentElement.OrderNumber = bigOrderNumber;
			bigSequenceGroupControl.CurrentElement.OrderNumber = smallOrderNumber;

			HandleSequenceGroupControlLayoutUpdated = true;

			currentAnimationTimeShaftControl.InvokeSequenceGroupExchanged(sequenceGroupElement1, sequenceGroupElement2);

			return true;
		}

		public PlayerGroupControl GetPlayerGroupControl(int id, out int idIndex)
		{
			// Scans the stack panel children and skips any that are not player group controls.
			// idIndex is the child's index counting every child, or -1 when none matches.
			idIndex = -1;
			for (int j = 0; j < SequenceStackPanel.Children.Count; j++)
			{
				PlayerGroupControl playerGroupControl = SequenceStackPanel.Children[j] as PlayerGroupControl;
				if (playerGroupControl != null && playerGroupControl.CurrentPlayerGroupElement.ID == id)
				{
					idIndex = j;
					return playerGroupControl;
				}
			}
			return null;
		}
		#endregion

		#region NodeElement
		void ResetNodeMoveState()
		{
			// Each player group resets the move state of its own nodes.
			new List<PlayerGroupElement>(playerGroupElementData.Values).ForEach(a => a.ResetNodeMoveState());
		}

		void UpdateSelectedNodeMoveState(bool moving)
		{
			// When a move starts, each selected node records its begin frame as the reference
			// point for that move.
			foreach (NodeElement nodeElement in selectedNodeElementGroup)
			{
				nodeElement.Moving = moving;
				if (moving)
				{
					nodeElement.UpdateBeginFrameBeforeMove();
				}
			}
		}

		void CheckAndCopyNode(Point mousePosition)
		{
			// Takes the target group from the activated sequence, or else from the activated
			// sequence group; with neither, no copy is reported. Both the preview list and the
			// node selection must be non-empty, since indexing [0] on an empty List throws.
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
			if (sequenceGroupElement == null) { return; }

			// The offset is the frame under the first preview's centre, shifted 10 render units
			// left, minus the first selected node's begin frame. Example: frame 40 under the
			// preview and a node beginning at 25 give 15.
			int frameOffset = Helper.RenderValue2Frame(this, nodePreviewControlGroup[0].CenterPosition.X - 10) - selectedNodeElementGroup[0].BeginFrame;
			// No nodes are created here; only the target group and the frame offset are reported.
			InvokeAfterNodeCopied(sequenceGroupElement, frameOffset);
		}

		void ClearNodePreviewControlGroup()
		{
			foreach (NodePreviewControl nodePreviewControl in nodePreviewControlGroup)
			{
				RemoveFromSequenceCanvas(nodePreviewControl);
			}
			nodePreviewControlGroup.Clear();
		}

		internal void UpdateNodePreviewControlGroup()
		{
			// Rebuilds one preview per selected node on the canvas and switches to CopyNode mode,
			// which sends later left drags to MoveNodePreviewControl.
			ClearNodePreviewControlGroup();

			foreach (NodeElement nodeElement in selectedNodeElementGroup)
			{
				NodePreviewControl c = new NodePreviewControl(nodeElement);
				AddToSequenceCanvas(c);
				nodePreviewControlGroup.Add(c);
			}
			UpdateOperateMode(OperateMode.CopyNode);
		}
		public void CheckAndInvokeAfterNodeResized()
		{
			// Reports a finished resize only in None mode, with exactly one selected node and
			// Resize as the adjust mode; it then calls that node's
			// CheckAndInvokeAfterFrameControlerMoved.
			if (CurrentOperateMode != OperateMode.None)
			{
				return;
			}
			if (selectedNodeElementGroup.Count != 1 || currentAdjustMode != AdjustMode.Resize)
			{
				return;
			}
			NodeElement nodeElement = selectedNodeElementGroup[0];
			InvokeAfterNodeResized(nodeElement);
			nodeElement.CheckAndInvokeAfterFrameControlerMoved();
		}

		public void ValidateCurrentAdjsutNodeElementCopy()
		{
			if (selectedNodeElementGroup.Count != 1 || currentAdjustMode != AdjustMode.Copy)
			{
				return;
			}
			selectedNodeElementGroup[0].ValidateCopy();
		}

		public void CheckAndInvokeAfterNodeMoved()
		{
			if (selectedNodeElementGroup.Count == 0 || currentAdjustMode != AdjustMode.Move)
			{
				return;
			}
			InvokeAfterNodeMoved(selectedNodeElementGroup);
		}

		bool AdjustNodeElement(SequenceElement sequenceElement, double moveOffset, double formattedMoveOffset)
		{
			// Applies the snapped offset according to currentAdjustMode, treating None like Move.
			// Resize checks CanResize with the raw offset but resizes by the snapped one.
			if (selectedNodeElementGroup.Count == 0)
			{
				return false;
			}
			bool success = true;
			NodeElement nodeElement = selectedNodeElementGroup[0];
			switch (currentAdjustMode)
			{
				case AdjustMode.None:
				case AdjustMode.Move:
					MoveSelectedNodeElement(formattedMoveOffset);
					break;
				case AdjustMode.Resize:
					//只有一个才可以改变大小
					if (selectedNodeElementGroup.Count > 1)
					{
						break;
					}
					if (ElementManager.CanResize(nodeElement, moveOffset))
					{
						ResizeNodeElement(nodeElement, formattedMoveOffset);
					}
					else
					{
						success = false;
					}
					break;
				case AdjustMode.Copy:
					//只有一个才可以复制
					if (selectedNodeElementGroup.Count > 1)
					{
						break;
					}
					CopyNodeElement(nodeElement, formattedMoveOffset);
					break;
				default:
					break;
			}
			// A refused resize leaves lastMousePosition unchanged, so the next move measures from
			// the same point. The method returns true whenever any node is selected.
			if (success)
			{
				UpdateLastMousePosition(formattedMoveOffset);
			}
			RefreshFrameControlerControl();
			return true;
		}

		void ResizeNodeElement(NodeElement nodeElement, double moveOffset)
		{
			// isFront is true only when the node's AdjustDirection is Left. Each step raises the
			// live OnNodeResize notification.
			bool isFront = nodeElement.AdjustDirection == Direction.Left;
			nodeElement.Resize(moveOffset, isFront);
			InvokeOnNodeResize(nodeElement);
		}

		void CopyNodeElement(NodeElement nodeElement, double moveOffset)
		{
			bool isFront = nodeElement.AdjustDirection == Direction.Left;
			nodeElement.Copy(moveOffset, isFront);
		}

		public void UpdateCurrentContextOperateNodeElement(NodeElement nodeElement)
		{
			currentContextOperateNodeElement = nodeElement;
		}

		public bool UpdateNodeElementSequence(NodeElement nodeElement, SequenceElement sequenceElement)
		{
			// Moves a node only into a different sequence of the same type, in the same sequence
			// group, that accepts the node at offset 0. Any failed check returns false and changes
			// nothing.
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

		bool UpdateSelectedNodeCanvas(SequenceElement sequenceElement, Point p)
		{
			// Only nodes already in the given sequence are offered the point; the result is true
			// if any of them reports an update.
			bool updated = false;
			foreach (NodeElement nodeElement in selectedNodeElementGroup)
			{
				if (nodeElement.CurrentSequenceElement == sequenceElement && sequenceElement.UpdateNodeCanvas(nodeElement, p))
				{
					updated = true;
				}
			}
			return updated;
		}
		bool UpdateSelectedNodeElementSequence(SequenceElement sequenceElement)
		{
			// Tries every selected node, so some may move while others stay. If any moved, the
			// target becomes the selected sequence.
			if (!enableAutoAdjustSequence)
			{
				return false;
			}
			bool updated = false;
			foreach (NodeElement nodeElement in selectedNodeElementGroup)
			{
				if (UpdateNodeElementSequence(nodeElement, sequenceElement))
				{
					updated = true;
				}
			}
			if (updated)
			{
				SelectSequenceElement(sequenceElement);
			}
			return updated;
		}

		bool CheckCanModeSelectedNode(double moveOffset)
		{
			// Acts as an all-or-nothing gate: one movable node that cannot move by the offset
			// blocks the whole group. Nodes whose CanMove is false are not checked.
			foreach (NodeElement nodeElement in selectedNodeElementGroup)
			{
				if (nodeElement.CanMove && !nodeElement.CheckCanMove(moveOffset))
				{
					return false;
				}
			}
			return true;
		}

		List<NodeElement> GetVisibleNodeElements()
		{
			// Nodes can dock only to nodes in player groups that are both visible and expanded.
			List<NodeElement> nodeGroup = new List<NodeElement>();
			foreach (PlayerGroupElement playerGroupElement in PlayerGroupElements)
			{
				if (playerGroupElement.Visible && playerGroupElement.Expanded)
				{
					nodeGroup.AddRange(playerGroupElement.GetVisibleNodeElements());
				}
			}
			return nodeGroup;
		}

		double GetDockDistance(NodeElement node, double moveOffset)
		{
			// Returns the smallest gap, no larger than AutoDockNodeOffset, from the moving edge to
			// another visible node's start or end lying ahead in the move direction. It returns
			// NaN when nothing qualifies, when not moving, or while Shift is held. Example: moving
			// right with End 100, threshold 10 and another node at X 105 gives 5; moving left with
			// X 200 and another End at 194 gives 6.
			if (moveOffset == 0 || Helper.CheckShiftKeyPressed())
			{
				return double.NaN;
			}
			List<NodeElement> nodeGroup = GetVisibleNodeElements();
			double result = double.NaN;
			foreach (NodeElement otherNode in nodeGroup)
			{
				if (otherNode == node)
				{
					continue;
				}
				if (moveOffset > 0)
				{
					foreach (double nodeMarkPosition in new double[] { otherNode.End, otherNode.X })
					{
						if (nodeMarkPosition < node.End)
						{
							continue;
						}
						double tempNodeMarkOffset = nodeMarkPosition - node.End;
						if (tempNodeMarkOffset > AutoDockNodeOffset)
						{
							continue;
						}
						if (double.IsNaN(result) || tempNodeMarkOffset < result)
						{
							result = tempNodeMarkOffset;
						}
					}
				}
				else
				{
					foreach (double nodeMarkPosition in new double[] { otherNode.X, otherNode.End})
					{
						if (nodeMarkPosition > node.X)
						{
							continue;
						}
						double tempNodeMarkOffset = node.X - nodeMarkPosition;
						if (tempNodeMarkOffset > AutoDockNodeOffset)
						{
							continue;
						}
						if (double.IsNaN(result) || tempNodeMarkOffset < result)
						{
							result = tempNodeMarkOffset;
						}
					}
				}
			}
			return result;
		}

		void CheckAndDockNode(NodeElement node, double moveOffset)
		{
			// With no dock target, the dock line is hidden. Otherwise the node moves the remaining
			// gap, and the line is placed at its end frame when moving right or at its begin frame
			// when moving left.
			double dockDistance = GetDockDistance(node, moveOffset);
			if (double.IsNaN(dockDistance))
			{
				_dockLineElement.Visible = false;
				return;
			}

			int nodeMarkFrame;
			if (moveOffset > 0)
			{
				node.Move(dockDistance);
				nodeMarkFrame = node.EndFrame;
			}
			else
			{
				node.Move(-dockDistance);
				nodeMarkFrame = node.BeginFrame;
			}

			double nodeMarkX = GetTimeShaftCursorX(nodeMarkFrame);
			_dockLineElement.MoveTo(nodeMarkX, nodeMarkFrame);
			_dockLineElement.Visible = true;
		}

		void MoveSelectedNodeElement(double moveOffset)
		{
			// Checks the whole group first, then moves each movable node. Docking applies only
			// when exactly one node is selected and docking is enabled. OnNodeMove is raised per
			// node, and only if something moved.
			if (!CheckCanModeSelectedNode(moveOffset))
			{
				return;
			}
			bool moved = false;
			foreach (NodeElement nodeElement in selectedNodeElementGroup)
			{
				if (nodeElement.CanMove && nodeElement.Move(moveOffset))
				{
					moved = true;
				}
			}
			if (moved && selectedNodeElementGroup.Count == 1 && AutoDockNodeOffset > 0)
			{
				CheckAndDockNode(selectedNodeElementGroup[0], moveOffset);
			}

			if (moved)
			{
				InvokeOnNodeMove(selectedNodeElementGroup);
			}
		}

		public void DeactivateActivatedNodeElement()
		{
			if (activatedNodeElement != null)
			{
				activatedNodeElement.Activated = false;
				activatedNodeElement = null;
			}
		}

		public void ActivateNodeElement(NodeElement nodeElement)
		{
			if (nodeElement != activatedNodeElement)
			{
				DeactivateActivatedNodeElement();
				nodeElement.Activated = true;
				activatedNodeElement = nodeElement;
			}
			NodeActivated = true;
		}

		public void ClearSelectedNodeElementGroup()
		{
			selectedNodeElementGroup.ForEach(a => a.Selected = false);
			selectedNodeElementGroup.Clear();
		}

		void UpdateSelectedNodeElementGroup(NodeElement nodeElement)
		{
			if (selectedNodeElementGroup.Contains(nodeElement))
			{
				RemoveFromSelectedNodeElementGroup(nodeElement);
			}
			else
			{
				AddToSelectedNodeElementGroup(nodeElement);
			}
		}

		public void SelectNodeElement(NodeElement nodeElement, AdjustMode adjustMode)
		{
			// Shift adds the node and enters CopyNode mode with fresh previews. Ctrl toggles the
			// node in or out. A plain click selects the node alone, unless it is already selected,
			// in which case the multi-selection stays intact.
			currentAdjustMode = adjustMode;
			bool changed = false;
			if (Helper.CheckShiftKeyPressed())
			{
				changed = AddToSelectedNodeElementGroup(nodeElement);
				UpdateNodePreviewControlGroup();
			}
			else if (Helper.CheckControlKeyPressed())
			{
				UpdateSelectedNodeElementGroup(nodeElement);
				changed = true;
			}
			else
			{
				SelectNodeElement(nodeElement);
			}

			// The move state of all nodes is reset; then the current selection is marked as moving
			// and its begin frames are recorded.
			ResetNodeMoveState();
			UpdateSelectedNodeMoveState(true);

			// changed covers only the Shift and Ctrl paths; the plain path raises its own
			// notification inside the private overload.
			if (changed)
			{
				InvokeAfterNodeSelected();
			}

			NodeSelected = true;
		}

		void SelectNodeElement(NodeElement nodeElement)
		{
			// Keeps an existing multi-selection when the node is already part of it. The
			// notification is raised only if the node was newly added.
			if (!selectedNodeElementGroup.Contains(nodeElement))
			{
				ClearSelectedNodeElementGroup();
			}
			if (AddToSelectedNodeElementGroup(nodeElement))
			{
				InvokeAfterNodeSelected();
			}
		}

		bool AddToSelectedNodeElementGroup(NodeElement nodeElement)
		{
			// Returns false for a node that is already selected; callers use this to decide
			// whether to raise a change.
			if (selectedNodeElementGroup.Contains(nodeElement))
			{
				return false;
			}
			nodeElement.Selected = true;
			selectedNodeElementGroup.Add(nodeElement);
			return true;
		}

		void RemoveFromSelectedNodeElementGroup(NodeElement nodeElement)
		{
			nodeElement.Selected = false;
			selectedNodeElementGroup.Remove(nodeElement);
		}

		public void SelectNodeElement(int id)
		{
			NodeElement nodeElement = GetNodeElement(id);
			if (nodeElement == null)
			{
				return;
			}
			SelectNodeElement(nodeElement);
		}

		public void SelectNodeElement(List<int> idGroup)
		{
			// Unknown IDs are skipped. When none are found, no change is raised.
			ClearSelectedNodeElementGroup();
			List<NodeElement> nodeGroup = new List<NodeElement>();
			foreach (int id in idGroup)
			{
				NodeElement nodeElement = GetNodeElement(id);
				if (nodeElement != null)
				{
					nodeGroup.Add(nodeElement);
				}
			}
			nodeGroup.ForEach(a => AddToSelectedNodeElementGroup(a));
			if (nodeGroup.Count > 0)
			{
				InvokeAfterNodeSelected();
			}
		}

		void SelectNodeElement(Rect rect)
		{
			// Replaces the selection with the nodes that any player group reports inside the
			// rectangle.
			ClearSelectedNodeElementGroup();
			List<NodeElement> nodeGroup = GetNodeElement(rect);
			nodeGroup.ForEach(a => AddToSelectedNodeElementGroup(a));
			if(nodeGroup.Count > 0)
			{
				InvokeAfterNodeSelected();
			}
		}

		internal NodeElement CreateNodeElement(SequenceElement sequenceElement)
		{
			int id = CurrentElementManager.GetNodeElementID();
			return new NodeElement(sequenceElement, id);
		}

		public int AddNodeElement(int sequenceID)
		{
			// Returns -1 for an unknown sequence. The sequence is selected first so that
			// selectedSequenceElement is the one receiving the node; the new node is then
			// announced and selected.
			SequenceElement sequenceElement = GetSequenceElement(sequenceID);
			if (sequenceElement == null)
			{
				return -1;
			}
			SelectSequenceElement(sequenceElement);
			NodeElement newNodeElement = CreateNodeElement(sequenceElement);
			selectedSequenceElement.AddNodeElement(newNodeElement);

			InvokeAfterNodeAdded(newNodeElement);
			SelectNodeElement(newNodeElement);
			return newNodeElement.ID;
		}

		public int AddNodeElement(int sequenceGroupID, int typeID)
		{
			// Always creates a new sequence of the given type in the group and adds the node
			// there; any failure returns -1.
			if (GetSequenceGroupElement(sequenceGroupID) == null)
			{
				return -1;
			}
			int sequenceID = AddSequenceElement(sequenceGroupID, typeID);
			if (sequenceID == -1)
			{
				return -1;
			}
			return AddNodeElement(sequenceID);
		}

		public void RemoveSelectedNodeElement()
		{
			// Iterates over a copy of the selection; a Before listener returning true keeps that
			// node. Empty sequences are cleaned up once, and only if at least one node was
			// removed.
			bool removed = false;
			foreach (NodeElement nodeElement in new List<NodeElement>(selectedNodeElementGroup))
			{
				if (!InvokeBeforeNodeRemoved(nodeElement))
				{
					nodeElement.Uninit();
					removed = true;
				}
			}
			if (removed)
			{
				RemoveEmptySequenceElement();
			}
		}

		public NodeElement GetNodeElement(int id)
		{
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				NodeElement nodeElement = playerGroupElement.GetNodeElement(id);
				if (nodeElement != null)
				{
					return nodeElement;
				}
			}
			return null;
		}

		internal NodeElement GetNodeElement(Point p)
		{
			// Returns the first node that any player group reports at the point.
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				NodeElement nodeElement = playerGroupElement.GetNodeElement(p);
				if (nodeElement != null)
				{
					return nodeElement;
				}
			}
			return null;
		}

		internal List<NodeElement> GetNodeElement(Rect rect)
		{
			List<NodeElement> nodeGroup = new List<NodeElement>();
			// A zero-width or zero-height rectangle, such as a click without dragging, yields no
			// nodes.
			if (rect.Width == 0 || rect.Height == 0)
			{
				return nodeGroup;
			}
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				nodeGroup.AddRange(playerGroupElement.GetNodeElement(rect));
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
			// The node leaves the selection list before its sequence is asked to remove it.
			if (selectedNodeElementGroup.Contains(nodeElement))
			{
				selectedNodeElementGroup.Remove(nodeElement);
			}
			nodeElement.CurrentSequenceElement.RemoveNodeElement(id, true);
		}

		internal void ValidateCurrentNodeOperation()
		{
			// Ends a node drag: it hides the dock line, then runs the copy, resize and move
			// checks, each of which acts only in its own adjust mode.
			_dockLineElement.Visible = false;
			ValidateCurrentAdjsutNodeElementCopy();
			CheckAndInvokeAfterNodeResized();
			CheckAndInvokeAfterNodeMoved();
		}

		public bool SplitNodeElement(int id, int frameFromNode, int splitNodeType)
		{
			// The split type is stored before splitting so that InvokeAfterNodeSplited passes it
			// on.
			NodeElement nodeElement = GetNodeElement(id);
			if (nodeElement == null || nodeElement.CurrentSequenceElement == null)
			{
				return false;
			}
			SplitNodeType = splitNodeType;
			return nodeElement.CurrentSequenceElement.SplitNodeElement(nodeElement, frameFromNode);
		}

		void DeactivateActivatedFrameControler()
		{
			if (activatedFrameControler != null)
			{
				activatedFrameControler.Activated = false;
				activatedFrameControler = null;
			}
		}

		public void ActivateFrameControler(FrameControler frameControler)
		{
			if (frameControler != activatedFrameControler)
			{
				DeactivateActivatedFrameControler();
				frameControler.Activated = true;
				activatedFrameControler = frameControler;
			}
			FrameControlerActivated = true;
		}

		void ClearSelectedFrameControlerGroup()
		{
			selectedFrameControlerGroup.ForEach(a => a.Selected = false);
			selectedFrameControlerGroup.Clear();
		}

		void CopySelectedFrameControlerGroup()
		{
			// Replaces the selection with new copies of the selected controllers: the originals
			// are unflagged, and the copies become the selected list and are announced.
			List<FrameControler> copiedFrameControlerGroup = new List<FrameControler>();
			selectedFrameControlerGroup.ForEach(a => copiedFrameControlerGroup.Add(a.Copy()));
			ClearSelectedFrameControlerGroup();

			selectedFrameControlerGroup = copiedFrameControlerGroup;
			selectedFrameControlerGroup.ForEach(a => a.Selected = true);

			InvokeAfterFrameControlerCopied(copiedFrameControlerGroup);
		}

		public void SelectFrameControler(FrameControler frameControler)
		{
			// Ctrl toggles the controller. Shift on a selected controller duplicates the whole
			// selection; Shift on any other controller selects it alone. A plain click selects it
			// alone unless it is already selected. In every case the pre-move frames are recorded
			// and a selection change is raised.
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
			else if (Helper.CheckShiftKeyPressed())
			{
				if (selectedFrameControlerGroup.Contains(frameControler))
				{
					CopySelectedFrameControlerGroup();
				}
				else
				{
					ClearSelectedFrameControlerGroup();
					frameControler.Selected = true;
					selectedFrameControlerGroup.Add(frameControler);
				}
			}
			else
			{
				if (!selectedFrameControlerGroup.Contains(frameControler))
				{
					ClearSelectedFrameControlerGroup();
					frameControler.Selected = true;
					selectedFrameControlerGroup.Add(frameControler);
				}
			}
			UpdateSelectedFrameControlerFrameBeforeMove();
			InvokeSelectedFrameControlerChanged();
			FrameControlerSelected = true;
		}

		public bool CheckCanMoveSelectedFrameControler(int frameOffset)
		{
			// True only if every selected controller can move by the frame offset.
			foreach (FrameControler frameControler in selectedFrameControlerGroup)
			{
				if (!frameControler.CanMove(frameOffset))
				{
					return false;
				}
			}
			return true;
		}

		public void MoveSelectedFrameControler(Point p)
		{
			// Converts the snapped pixel offset to frames and moves all selected controllers only
			// if each one can move. lastMousePosition advances before that check, so a refused
			// step is not retried.
			double moveOffset = p.X - lastMousePosition.X;
			double formattedMoveOffset = Helper.GetFormattedMoveOffset(this, moveOffset);
			if (formattedMoveOffset == 0)
			{
				return;
			}
			UpdateLastMousePosition(formattedMoveOffset);
			int frameOffset = Helper.RenderValue2Frame(this, formattedMoveOffset);
			foreach (FrameControler frameControler in selectedFrameControlerGroup)
			{
				if (!frameControler.CanMove(frameOffset))
				{
					return;
				}
			}

			selectedFrameControlerGroup.ForEach(a => a.Move(frameOffset));
			InvokeOnFrameControlerMove(selectedFrameControlerGroup);
		}

		void UpdateSelectedFrameControlerFrameBeforeMove()
		{
			selectedFrameControlerGroup.ForEach(a => a.UpdateFrameBeforeMove());
		}

		public void CheckAndInvokeAfterFrameControlerMoved()
		{
			// After a drag, each selected controller that is not Uninited has its node remove
			// duplicate controllers. The moved notification then carries the whole selection.
			if (selectedFrameControlerGroup.Count == 0)
			{
				return;
			}
			foreach (FrameControler frameControler in new List<FrameControler>(selectedFrameControlerGroup))
			{
				if (frameControler.Uninited)
				{
					continue;
				}
				frameControler.CurrentNode.RemoveDumplicateFrameControler(frameControler);
			}
			InvokeAfterFrameControlerMoved(selectedFrameControlerGroup);
		}

		public List<FrameControler> GetAllFrameControler()
		{
			List<FrameControler> frameControlerGroup = new List<FrameControler>();
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				frameControlerGroup.AddRange(playerGroupElement.GetAllFrameControler());
			}
			return frameControlerGroup;
		}

		public List<FrameControler> GetAllVisibleFrameControler()
		{
			// Hidden player groups contribute nothing; each visible group decides which of its own
			// controllers count as visible.
			List<FrameControler> frameControlerGroup = new List<FrameControler>();
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				if (playerGroupElement.Visible)
				{
					frameControlerGroup.AddRange(playerGroupElement.GetAllVisibleFrameControler());
				}
			}
			return frameControlerGroup;
		}

		void SelectFrameControler(Rect rect)
		{
			// The selection is cleared even when the rectangle is empty.
			ClearSelectedFrameControlerGroup();
			if (rect.Width == 0 || rect.Height == 0)
			{
				return;
			}

			List<FrameControler> frameControlerGroup = GetAllVisibleFrameControler();
			foreach (FrameControler frameControler in frameControlerGroup)
			{
				// Controller centres are relative to their node, so the node's canvas position is
				// added before testing against the canvas-space rectangle.
				Point p = new Point(frameControler.CenterPosition.X + frameControler.CurrentNode.CanvasX, frameControler.CenterPosition.Y + frameControler.CurrentNode.CanvasY);
				if (rect.Contains(p))
				{
					frameControler.Selected = true;
					selectedFrameControlerGroup.Add(frameControler);
				}
			}
			UpdateSelectedFrameControlerFrameBeforeMove();
			if (selectedFrameControlerGroup.Count > 0)
			{
				InvokeSelectedFrameControlerChanged();
			}
		}

		public void RemoveSelectedFrameControler()
		{
			//首先删除可以删除的
			List<FrameControler> removableFrameControlerGroup = new List<FrameControler>(selectedFrameControlerGroup);
			// The removed notification lists only the controllers whose node allows removal, and
			// it is raised before anything is removed. The second loop then passes every selected
			// controller to its node's RemoveFrameControler with false.
			List<FrameControler> removedFrameControlerGroup = new List<FrameControler>();
			foreach (FrameControler frameControler in removableFrameControlerGroup)
			{
				if (frameControler.CurrentNode.CheckCanRemoveFrameControler(frameControler))
				{
					removedFrameControlerGroup.Add(frameControler);
				}
			}
			InvokeAfterFrameControlerRemoved(removedFrameControlerGroup);
			removedFrameControlerGroup.Clear();

			//删除所有
			foreach (FrameControler frameControler in removableFrameControlerGroup)
			{
				frameControler.CurrentNode.RemoveFrameControler(frameControler, false);
			}
			removableFrameControlerGroup.Clear();
			selectedFrameControlerGroup.Clear();
		}

		public void SelectFrameControlerByFrame(int frame)
		{
			SelectFrameControlerByFrame(new List<int>() { frame });
		}

		public void SelectFrameControlerByFrame(List<int> frameGroup)
		{
			// The dictionary turns the frame list into a set. Every visible controller on a listed
			// frame is selected; no selection change is raised.
			Dictionary<int, bool> frameDic = new Dictionary<int, bool>();
			frameGroup.ForEach(a => frameDic[a] = true);
			List<FrameControler> frameControlerGroup = GetAllVisibleFrameControler();
			ClearSelectedFrameControlerGroup();
			foreach (FrameControler frameControler in frameControlerGroup)
			{
				foreach (int frame in frameDic.Keys)
				{
					if (frameControler.CurrentFrame == frame)
					{
						frameControler.Selected = true;
						selectedFrameControlerGroup.Add(frameControler);
						break;
					}
				}
			}
			UpdateSelectedFrameControlerFrameBeforeMove();
		}

		List<int> GetKeyFrameGroup()
		{
			// Collects the distinct frames of all visible controllers of the selected nodes,
			// sorted ascending; the list is empty when no node is selected.
			List<int> result = new List<int>();

			if (selectedNodeElementGroup.Count == 0)
			{
				return result;
			}
			Dictionary<int, bool> musterFrameDic = new Dictionary<int, bool>();
			foreach (NodeElement nodeElement in selectedNodeElementGroup)
			{
				foreach (FrameControler frameControler in nodeElement.GetAllVisibleFrameControler())
				{
					musterFrameDic[frameControler.CurrentFrame] = true;
				}
			}

			result.AddRange(musterFrameDic.Keys);
			result.Sort();
			return result;
		}

		public void GotoNextKeyFrame()
		{
			// Jumps to the first key frame after the cursor. Example: with keys 10, 30 and 55, a
			// cursor at 30 goes to 55; a cursor at 55 stays.
			List<int> keyFrameGroup = GetKeyFrameGroup();
			for (int i = 0; i < keyFrameGroup.Count; i++)
			{
				int currentKeyFrame = keyFrameGroup[i];
				if (currentKeyFrame > TimeShaftFrame)
				{
					TimeShaftFrame = currentKeyFrame;
					return;
				}
			}
		}

		public void GotoPreviousKeyFrame()
		{
			// Scans from the end for the last key frame before the cursor; with keys 10, 30 and 55
			// and the cursor at 30, it goes to 10.
			List<int> keyFrameGroup = GetKeyFrameGroup();
			for (int i = keyFrameGroup.Count - 1; i >= 0; i--)
			{
				int currentKeyFrame = keyFrameGroup[i];
				if (currentKeyFrame < TimeShaftFrame)
				{
					TimeShaftFrame = currentKeyFrame;
					return;
				}
			}
		}

		void UpdateFrameControlerVisible()
		{
			// Pushes the flag to each player group, then reports every controller, not only the
			// visible ones.
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				playerGroupElement.UpdateFrameControlerVisible(frameControlerVisible);
			}

			List<FrameControler> frameControlerGroup = GetAllFrameControler();
			InvokeFrameControlerVisibleChanged(frameControlerGroup);
		}

		internal void RefreshFrameControlerControl()
		{
			// The shared overlay is reset to the current viewport before each group refreshes its
			// controllers for the same rectangle.
			Rect viewportRect = GetViewportRect();
			currentCanvasFrameControlerControl.Reset(viewportRect);
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				playerGroupElement.RefreshFrameControlerControl(viewportRect);
			}
		}
		#endregion

		#region Cursor
		public void ResetCursor()
		{
			UpdateCursor(Cursors.Arrow);
		}

		public void UpdateCursor(Cursor newCursor)
		{
			SequenceCanvas.Cursor = newCursor;
		}
		#endregion

		#region OperateMode
		public void SwitchSplitMode()
		{
			// Toggles split mode and is bound to C; entering split mode this way always uses split
			// type 0.
			if (CurrentOperateMode == OperateMode.SplitNode)
			{
				UpdateOperateMode(OperateMode.None);
			}
			else
			{
				BeginSplitNode(0);
			}
		}

		void UpdateOperateMode(OperateMode newMode)
		{
			// Switching to any mode except SplitNode restores the arrow cursor. For SplitNode the
			// cursor is left to BeginSplitNode, which sets it right after.
			if (CurrentOperateMode == newMode)
			{
				return;
			}
			CurrentOperateMode = newMode;
			if (CurrentOperateMode != OperateMode.SplitNode)
			{
				ResetCursor();
			}
		}

		void ResetOperateMode()
		{
			UpdateOperateMode(OperateMode.None);
		}

		public void BeginSplitNode(int splitNodeType)
		{
			UpdateOperateMode(OperateMode.SplitNode);
			UpdateCursor(GraphSetting.SplitNodeCursor);
            SplitNodeType = splitNodeType;
        }
		#endregion

		#region InitImplements
		void Init()
		{
			// The canvas background and event bindings come first. Then the overlay controls are
			// added to the canvas, where later children draw above earlier ones. Timers, marker
			// lines and hotkeys follow.
			InitSequenceCanvas();
			InitContextMenu();
			InitMultiSelectMarkControl();
			InitTimeShaftControl();
			InitCanvasFrameControlerControl();
			InitMarkRegionControl();

			InitAnimationTimer();
			InitApplicationTimer();
			InitMarkLineElement();
			InitHotkey();
		}
		#endregion

		#region CanvasFrameControler
		void InitCanvasFrameControlerControl()
		{
			// One overlay control on the canvas holds the frame controllers of all nodes, keyed by
			// node ID through RefreshData and RemoveFrameControeler.
			currentCanvasFrameControlerControl = new CanvasFrameControlerControl(this);
			SequenceCanvas.Children.Add(currentCanvasFrameControlerControl);
		}

		internal void RefreshCanvasFrameControlerControl(int nodeID, List<FrameControler> frameControlerGroup, Rect? nodeRect)
		{
			// Replaces the data kept for one node, then asks for a redraw.
			currentCanvasFrameControlerControl.RefreshData(nodeID, frameControlerGroup, nodeRect);
			currentCanvasFrameControlerControl.InvalidateVisual();
		}

		internal void RemoveFromCanvasFrameControlerControl(int nodeID)
		{
			currentCanvasFrameControlerControl.RemoveFrameControeler(nodeID);
			currentCanvasFrameControlerControl.InvalidateVisual();
		}

		internal void RefreshCanvasFrameControlerControl()
		{
			currentCanvasFrameControlerControl.InvalidateVisual();
		}

		void DoTest1()
		{
			Helper.SaveLog();
        }

		void DoTest2()
		{

        }
		#endregion

		#region Hotkey
		void InitHotkey()
		{
			// Key bindings: Escape leaves the current operate mode, Delete removes selected
			// elements, C toggles split mode, and Ctrl+F1 and Ctrl+F2 call DoTest1 and DoTest2.
			hotkeyHandleItemData.Add(
				new HotkeyHandleItem(
					Key.Escape,
					ModifierKeys.None,
					ResetOperateMode));
			hotkeyHandleItemData.Add(
				new HotkeyHandleItem(
					Key.Delete,
					ModifierKeys.None,
					RemoveSelectedElement));
			hotkeyHandleItemData.Add(
				new HotkeyHandleItem(
					Key.C,
					ModifierKeys.None,
					SwitchSplitMode));
            hotkeyHandleItemData.Add(
                new HotkeyHandleItem(
                    Key.F1,
                    ModifierKeys.Control,
                    DoTest1));
            hotkeyHandleItemData.Add(
                new HotkeyHandleItem(
                    Key.F2,
                    ModifierKeys.Control,
                    DoTest2));
        }

		bool InvokeHotkey(Key key)
		{
			// Only the first matching entry runs, so registration order decides which handler wins
			// for a shared key.
			foreach (HotkeyHandleItem item in hotkeyHandleItemData)
			{
				if (item.CanInvoke(key))
				{
					item.Invoke();
					return true;
				}
			}
			return false;
		}
		#endregion

		#region MultiSelectMark
		void InitMultiSelectMarkControl()
		{
			currentMultiSelectMarkControl = new MultiSelectMarkControl();
			SequenceCanvas.Children.Add(currentMultiSelectMarkControl);
		}

		void UpdateMultiSelectBeginPosition(Point p)
		{
			currentMultiSelectMarkControl.UpdateBeginPosition(p);
		}

		void UpdateMultiSelectEndPosition(Point p)
		{
			// The rubber band becomes visible only on the first drag update, so a plain click
			// never shows it.
			currentMultiSelectMarkControl.UpdateEndPosition(p);
			currentMultiSelectMarkControl.Visibility = Visibility.Visible;
		}

		void HideMultiSelectMarkControl()
		{
			currentMultiSelectMarkControl.ResetElementRect();
			currentMultiSelectMarkControl.Visibility = Visibility.Collapsed;
		}
		#endregion

		#region TimeShaft
		public void UpdateCurrentFrame(int newFrame, bool autoScroll)
		{
			// Negative frames and the current frame are ignored, and then no scroll happens
			// either. With autoScroll, the new frame is centred through
			// UpdateHorizontalScrollOffset.
			if (newFrame < 0)
			{
				return;
			}
			if (newFrame == currentTimeShaftControl.TimeShaftCursorFrame)
			{
				return;
			}
			currentTimeShaftControl.TimeShaftCursorFrame = newFrame;
			if (autoScroll)
			{
				UpdateHorizontalScrollOffset(newFrame, true);
			}
		}

		void InitTimeShaftControl()
		{
			// Records the starting frame, so the first frame-changed event raises
			// TimeShaftFrameChanged only if the frame really differs.
			currentTimeShaftControl.CurrentGraphManager = this;
			lastTimeShaftFrame = currentTimeShaftControl.TimeShaftCursorFrame;
		}

		double GetTimeShaftCursorX(int frame)
		{
			// Computes the frame's grid position, corrected by the time shaft's XOffset and the
			// current horizontal scroll offset.
			double gridXOffset = Helper.GetGridXOffset(this);
			double x = (frame * gridXOffset) - currentTimeShaftControl.XOffset + SequenceScrollViewer.HorizontalOffset;
			return x;
		}

		double GetTimeShaftCursorX()
		{
			return GetTimeShaftCursorX(currentTimeShaftControl.TimeShaftCursorFrame);
		}

		public void ResetTimeShaftCursor()
		{
			// Playback is stopped first so the animation timer cannot move the cursor again after
			// the reset.
			if (DoingAnimation)
			{
				StopAnimation();
			}
			currentTimeShaftControl.ResetTimeShaftCursor();
		}
		#endregion

		#region SequenceCanvas
		double GetZeroFrameOffest()
		{
			// Canvas X of frame zero: the sequence controls' left margin plus 10.
			return GraphSetting.SequenceControlMargin.Left + 10;
		}

		internal void UpdateScrollTimeShaftControl()
		{
			// Maps the canvas's zero-frame point through screen coordinates into time shaft
			// coordinates, and the negated X becomes XOffset. Example: if frame zero lands at -50
			// on the time shaft, XOffset becomes 50.
			Point screenBeginPoint = GetSequencePanelScreenBeginPosition();
			screenBeginPoint = currentTimeShaftControl.PointFromScreen(screenBeginPoint);
			screenBeginPoint.X = -screenBeginPoint.X;
			screenBeginPoint.Y = -screenBeginPoint.Y;
			currentTimeShaftControl.XOffset = screenBeginPoint.X;
			currentTimeShaftControl.RefreshControl();
		}

		void InitContextMenu()
		{
			// The player group and sequence group menus start empty; the sequence and node menus
			// get built-in items.
			InitPlayerGroupContextMenu();
			InitSequenceGroupContextMenu();
			InitSequenceContextMenu();
			InitNodeContextMenu();
		}

		void InitPlayerGroupContextMenu()
		{
			PlayerGroupContextMenu = new ContextMenu();
		}

		void InitSequenceGroupContextMenu()
		{
			SequenceGroupContextMenu = new ContextMenu();
		}

		void InitSequenceContextMenu()
		{
			SequenceContextMenu = new ContextMenu();
			AddMenuItem(SequenceContextMenu, "删除", removeSequenceMenuItem_Click);
		}

		void removeSequenceMenuItem_Click(object sender, RoutedEventArgs e)
		{
			RemoveSelectedSequenceElement();
		}

		void InitNodeContextMenu()
		{
			NodeContextMenu = new ContextMenu();
			AddMenuItem(NodeContextMenu, "切割", splitNodeMenuItem_Click);
			AddMenuItem(NodeContextMenu, "删除", removeNodeMenuItem_Click);
		}

		void AddMenuSeparator(ContextMenu contextMenu)
		{
			Separator separator = new Separator();
			contextMenu.Items.Add(separator);
		}

		MenuItem AddMenuItem(ContextMenu contextMenu, string header, RoutedEventHandler menuItem_Click)
		{
			MenuItem t = new MenuItem();
			t.Header = header;
			t.Click += menuItem_Click;
			contextMenu.Items.Add(t);
			return t;
		}

		public void AddPlayerGroupMenuItem(string itemName, HandlePlayerGroupMenuItemClicked handlePlayerGroupMenuItemClicked)
		{
			// A separator is added once, before the first custom item. The click handler reads
			// currentContextOperatePlayerGroupElement at click time, so that element must be set
			// with UpdateCurrentContextOperatePlayerGroupElement before the menu opens.
			if (playerGroupCustomMenuItemGroup.Count == 0)
			{
				AddMenuSeparator(PlayerGroupContextMenu);
			}
			MenuItem menuItem = AddMenuItem(
				PlayerGroupContextMenu,
				itemName,
				(object sender, RoutedEventArgs e) =>
				{
					handlePlayerGroupMenuItemClicked(currentContextOperatePlayerGroupElement);
				});
			playerGroupCustomMenuItemGroup.Add(menuItem);
		}

		public void AddSequenceGroupMenuItem(string itemName, HandleSequenceGroupMenuItemClicked handleSequenceGroupMenuItemClicked)
		{
			// Works like the player group version: one separator before the first custom item, and
			// the context element is read when the item is clicked.
			if (sequenceGroupCustomMenuItemGroup.Count == 0)
			{
				AddMenuSeparator(SequenceGroupContextMenu);
			}
			MenuItem menuItem = AddMenuItem(
				SequenceGroupContextMenu,
				itemName,
				(object sender, RoutedEventArgs e) =>
				{
					handleSequenceGroupMenuItemClicked(currentContextOperateSequenceGroupElement);
				});
			sequenceGroupCustomMenuItemGroup.Add(menuItem);
		}

		public void AddSequenceMenuItem(string itemName, HandleSequenceMenuItemClicked handleSequenceMenuItemClicked)
		{
			// Works like the player group version; the clicked item receives
			// currentContextOperateSequenceElemenet as it stands at click time.
			if (sequenceCustomMenuItemGroup.Count == 0)
			{
				AddMenuSeparator(SequenceContextMenu);
			}
			MenuItem menuItem = AddMenuItem(
				SequenceContextMenu,
				itemName,
				(object sender, RoutedEventArgs e) =>
				{
					handleSequenceMenuItemClicked(currentContextOperateSequenceElemenet);
				});
			sequenceCustomMenuItemGroup.Add(menuItem);
		}

		public void AddNodeMenuItem(string itemName, HandleNodeMenuItemClicked handleNodeMenuItemClicked)
		{
			// Works like the player group version; the clicked item receives
			// currentContextOperateNodeElement as it stands at click time.
			if (nodeCustomMenuItemGroup.Count == 0)
			{
				AddMenuSeparator(NodeContextMenu);
			}
			MenuItem menuItem = AddMenuItem(
				NodeContextMenu,
				itemName,
				(object sender, RoutedEventArgs e) =>
				{
					handleNodeMenuItemClicked(currentContextOperateNodeElement);
				});
			nodeCustomMenuItemGroup.Add(menuItem);
		}

		MenuItem GetMenuItem(string itemName, ContextMenu contextMenu)
		{
			// Matches by exact header text, and the first match wins. Separators and items whose
			// header is not a string never match, and the Update…Enable and Update…Visible methods
			// do nothing when no item matches.
			foreach (object item in contextMenu.Items)
			{
				MenuItem menuItem = item as MenuItem;
				if (menuItem != null && (menuItem.Header as string) == itemName)
				{
					return menuItem;
				}
			}
			return null;
		}

		void UpdateMenuItemEnable(string itemName, ContextMenu contextMenu, bool enable)
		{
			MenuItem menuItem = GetMenuItem(itemName, contextMenu);
			if (menuItem != null)
			{
				menuItem.IsEnabled = enable;
			}
		}

		void UpdateMenuItemVisible(string itemName, ContextMenu contextMenu, bool visible)
		{
			MenuItem menuItem = GetMenuItem(itemName, contextMenu);
			if (menuItem != null)
			{
				menuItem.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		public void UpdateNodeMenuItemEnable(string itemName, bool enable)
		{
			UpdateMenuItemEnable(itemName, NodeContextMenu, enable);
		}

		public void UpdateNodeMenuItemVisible(string itemName, bool visible)
		{
			UpdateMenuItemVisible(itemName, NodeContextMenu, visible);
		}

		public void UpdateSequenceMenuItemEnable(string itemName, bool enable)
		{
			UpdateMenuItemEnable(itemName, SequenceContextMenu, enable);
		}

		public void UpdateSequenceMenuItemVisible(string itemName, bool visible)
		{
			UpdateMenuItemVisible(itemName, SequenceContextMenu, visible);
		}

		public void UpdateSequenceGroupMenuItemEnable(string itemName, bool enable)
		{
			UpdateMenuItemEnable(itemName, SequenceGroupContextMenu, enable);
		}

		public void UpdateSequenceGroupMenuItemVisible(string itemName, bool visible)
		{
			UpdateMenuItemVisible(itemName, SequenceGroupContextMenu, visible);
		}

		void removeNodeMenuItem_Click(object sender, RoutedEventArgs e)
		{
			RemoveSelectedNodeElement();
		}

		void splitNodeMenuItem_Click(object sender, RoutedEventArgs e)
		{
			BeginSplitNode(0);
		}

		void InitSequenceCanvas()
		{
			SequenceCanvas.Background = GraphSetting.BackgroundBrush;
			BindEvent();
		}

		void FocusSequenceCanvas()
		{
			currentAnimationTimeShaftControl.SequenceCanvas.Focus();
		}

		public void AddToSequenceCanvas(UIElement currentUIElement)
		{
			SequenceCanvas.Children.Add(currentUIElement);
		}

		public void RemoveFromSequenceCanvas(UIElement currentUIElement)
		{
			SequenceCanvas.Children.Remove(currentUIElement);
		}

		internal void AutoAdjustHeight()
		{
			// The target height is the sum of all player group heights plus one viewport height.
			// The canvas only grows, and the marker lines are refreshed when it does.
			double canvasHeight = 0;
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				canvasHeight += playerGroupElement.Height;
			}
			canvasHeight += SequenceScrollViewer.ViewportHeight;

			if (canvasHeight > currentAnimationTimeShaftControl.SequenceCanvas.Height)
			{
				currentAnimationTimeShaftControl.UpdateSequenceCanvasHeight(canvasHeight);
				_animationLineElement.RefreshControl();
				_dockLineElement.RefreshControl();
			}
		}

		public void AdjustElementWidth(double newWidth)
		{
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				playerGroupElement.AdjustSequenceGroupWidth(newWidth);
			}
		}

		Point GetSequencePanelScreenBeginPosition()
		{
			// Screen position of frame zero on the canvas, built from GraphSetting.EmptyPoint with
			// X replaced.
			Point result = GraphSetting.EmptyPoint;
			result.X = GetZeroFrameOffest();
			result = SequenceCanvas.PointToScreen(result);
			return result;
		}

		internal void AdjustSequenceCanvasSize(Size userControlSize)
		{
			// A zero-sized control is ignored. The time shaft's height is taken off the available
			// height, and the canvas only grows to fill what remains; marker lines and frame
			// controllers are refreshed afterwards.
			double nowWidth = userControlSize.Width;
			double nowHeight = userControlSize.Height;
			if (nowWidth == 0 || nowHeight == 0)
			{
				return;
			}
			nowHeight -= currentTimeShaftControl.Height;

			if (SequenceCanvas.Width < nowWidth && nowWidth >= 0)
			{
				currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(nowWidth);
			}

			if (SequenceCanvas.Height < nowHeight && nowHeight >= 0)
			{
				currentAnimationTimeShaftControl.UpdateSequenceCanvasHeight(nowHeight);
			}
			_animationLineElement.RefreshControl();
			_dockLineElement.RefreshControl();

			RefreshFrameControlerControl();
		}

		void BindEvent()
		{
			// Every handler bound here is removed again by UnbindEvent.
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

		void UnbindEvent()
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

		void sequenceScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// Vertical changes notify listeners and refresh controllers. Horizontal or
			// viewport-width changes realign the time shaft with the canvas. Any scroll redraws
			// the overlay, and every call redraws the mark region.
			if (e.VerticalChange != 0)
			{
				currentAnimationTimeShaftControl.InvokeVerticalScrollOffsetChanged();
				RefreshFrameControlerControl();
			}
			if (e.HorizontalChange != 0 || e.ViewportWidthChange != 0)
			{
				UpdateScrollTimeShaftControl();
				RefreshFrameControlerControl();
			}
			if (e.VerticalChange != 0 || e.HorizontalChange != 0)
			{
				RefreshCanvasFrameControlerControl();
			}
			RefreshMarkRegionControl();
			InvokeScrollChanged(e);
		}

		void sequenceCanvas_MouseEnter(object sender, MouseEventArgs e)
		{
			// Focuses the canvas on entry so its KeyDown handler, and so the hotkeys, receive keys
			// without a click.
			FocusSequenceCanvas();
		}

		void timeShaftControl_AfterTimeShaftCursorFrameChanged(object sender, EventArgs e)
		{
			// The red line follows every cursor change, but the frame-changed notification fires
			// only when the frame differs from the last one reported.
			double x = GetTimeShaftCursorX();

			_animationLineElement.MoveTo(x, currentTimeShaftControl.TimeShaftCursorFrame);
			if (lastTimeShaftFrame != currentTimeShaftControl.TimeShaftCursorFrame)
			{
				currentAnimationTimeShaftControl.InvokeTimeShaftFrameChanged();
				lastTimeShaftFrame = currentTimeShaftControl.TimeShaftCursorFrame;
			}
		}

		void timeShaftControl_AfterTimeShaftCursorVisibleChanged(object sender, EventArgs e)
		{
			_animationLineElement.Visible = currentTimeShaftControl.TimeShaftCursorVisible;
		}

		void sequenceCanvas_KeyDown(object sender, KeyEventArgs e)
		{
			// A handled hotkey is still forwarded to the control's key-down listeners.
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
			// The middle button shows the scroll cursor for panning; every button records the
			// press position as lastMousePosition.
			Point currentPosition = e.GetPosition(SequenceCanvas);
			switch (e.ChangedButton)
			{
				case MouseButton.Middle:
					UpdateCursor(GraphSetting.ScrollCanvasCursor);
					break;
				case MouseButton.Left:
					break;
				case MouseButton.Right:
					break;
			}
			UpdateLastMousePosition(currentPosition);
		}

		void sequenceCanvas_MouseUp(object sender, MouseButtonEventArgs e)
		{
			// A left release resets the first selected node's adjust mode and removes sequences
			// left empty. For any button, the Selected flags and the adjust mode are then cleared,
			// which ends the current press cycle.
			switch (e.ChangedButton)
			{
				case MouseButton.Left:
					if (selectedNodeElementGroup.Count > 0)
					{
						selectedNodeElementGroup[0].ResetAdjustMode();
						RemoveEmptySequenceElement();
					}
					break;
				case MouseButton.Middle:
					ResetCursor();
					break;
				case MouseButton.Right:
					break;
			}
			FrameControlerSelected = false;
			NodeSelected = false;
			SequenceSelected = false;
			SequenceGroupSelected = false;
			PlayerGroupSelected = false;

			currentAdjustMode = AdjustMode.None;
		}

		void sequenceCanvas_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			// Ctrl+wheel zooms and marks the event handled so the ScrollViewer does not scroll as
			// well; without Ctrl the wheel is left alone.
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
			// In None mode, a press with Alt, or one during which no node or frame controller was
			// selected, starts a rubber-band selection. The mouse is captured so the release
			// arrives even outside the canvas.
			Point currentPosition = e.GetPosition(SequenceCanvas);
			switch (CurrentOperateMode)
			{
				case OperateMode.None:
					if (Helper.CheckAltKeyPressed() || (!NodeSelected && !FrameControlerSelected))
					{
						UpdateMultiSelectBeginPosition(currentPosition);
						UpdateOperateMode(Utils.OperateMode.BatchSelect);
						Mouse.Capture(SequenceCanvas);
					}
					// Selections made during this press survive; all others are cleared.
					DeselectSelectedElement(true);
					break;
				case OperateMode.CopyNode:
					break;
				default:
					break;
			}
			UpdateLastMousePosition(currentPosition);
			mouseDownPosition = currentPosition;
			// Enables left-drag handling until the pointer leaves the canvas.
			canHandleMouseButtonPressedOperation = true;
		}

		void sequenceCanvas_MouseRightButtonDown(object sender, MouseEventArgs e)
		{
			// A right press cancels any operate mode, such as split or copy.
			ResetOperateMode();
			Point currentPosition = e.GetPosition(SequenceCanvas);
			UpdateLastMousePosition(currentPosition);
		}

		void sequenceCanvas_MouseLeftButtonUp(object sender, MouseEventArgs e)
		{
			Point currentPosition = e.GetPosition(SequenceCanvas);
			// Exact position equality tells a click from a drag: a click skips the post-move
			// checks and the rubber-band selection.
			bool positionChanged = currentPosition != mouseDownPosition;
			switch (CurrentOperateMode)
			{
				case OperateMode.None:
					UpdateSelectedNodeMoveState(false);
					if (positionChanged)
					{
						CheckAndInvokeAfterFrameControlerMoved();
						ValidateCurrentNodeOperation();
					}
					ResetCursor();
					break;
				// CopyNode mode ends by reporting the copy, removing the previews and returning to
				// None mode.
				case OperateMode.CopyNode:
					CheckAndCopyNode(currentPosition);
					ClearNodePreviewControlGroup();
					ResetOperateMode();
					break;
				// Alt held at release selects the frame controllers inside the rubber band;
				// otherwise nodes are selected. Mouse capture is released afterwards.
				case OperateMode.BatchSelect:
					if (positionChanged)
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
			// Leaving with the left button held finishes the drag as a release would. Any operate
			// mode is then reset, and drag handling stays off until the next press on the canvas.
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				HandleLeftMouseLeave();
			}
			ResetOperateMode();
			canHandleMouseButtonPressedOperation = false;
		}

		void sequenceCanvas_MouseMove(object sender, MouseEventArgs e)
		{
			// Ignores moves that Helper.IsSubstantiallySame judges within 1 of the pointer
			// position recorded by the last UpdateLastMousePosition. After dispatching by button,
			// all Activated flags are cleared, so each move starts a fresh activation cycle.
			Point currentPosition = e.GetPosition(SequenceCanvas);
			Point currentCursorPosition = e.GetPosition(null);
			if(Helper.IsSubstantiallySame(lastCursorPosition, currentCursorPosition, 1))
			{
				return;
			}
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				HandleLeftMouseMove(currentPosition);
			}
			else if (e.RightButton == MouseButtonState.Pressed)
			{
			}
			else if (e.MiddleButton == MouseButtonState.Pressed)
			{
				HandleMiddleMouseMove(currentPosition);
			}
			else
			{
				HandleMouseMove(currentPosition);
			}
			FrameControlerActivated = false;
			NodeActivated = false;
			SequenceActivated = false;
			SequenceGroupActivated = false;
			PlayerGroupActivated = false;
		}

		void HandleMouseMove(Point mousePosition)
		{
			// With no button held, None mode restores the arrow cursor unless a frame controller
			// was activated during this move.
			switch (CurrentOperateMode)
			{
				case OperateMode.None:
					if (!FrameControlerActivated)
					{
						ResetCursor();
					}
					break;
				case OperateMode.CopyNode:
				case OperateMode.BatchSelect:
				default:
					break;
			}
		}

		void HandleLeftMouseMove(Point mousePosition)
		{
			// Left drags act only after a left press on the canvas. In None mode, stale
			// activations are dropped before elements are adjusted.
			if (!canHandleMouseButtonPressedOperation)
			{
				return;
			}

			switch (CurrentOperateMode)
			{
				case OperateMode.None:
					DeactivateActivatedElement();
					AdjustElementInSequence(mousePosition);
					break;
				case OperateMode.CopyNode:
					MoveNodePreviewControl(mousePosition);
					break;
				case OperateMode.BatchSelect:
					UpdateMultiSelectEndPosition(mousePosition);
					break;
				case OperateMode.SplitNode:
				default:
					break;
			}
		}

		void HandleMiddleMouseMove(Point p)
		{
			// Panning scrolls opposite to the pointer's movement. Example: dragging 20 right and
			// 10 down scrolls 20 left and 10 up; the canvas widens only when the view scrolls
			// right.
			Vector moveOffset = p - lastMousePosition;
			AutoScrollAndResizeCanvas(-moveOffset);
		}

		void HandleLeftMouseLeave()
		{
			// Finishes the current drag. None mode runs the release checks; CopyNode reports the
			// copy at the last known pointer position and removes the previews. Empty sequences
			// are then cleaned up if any node is selected.
			switch (CurrentOperateMode)
			{
				case OperateMode.None:
					CheckAndInvokeAfterFrameControlerMoved();
					ValidateCurrentNodeOperation();
					break;
				case OperateMode.CopyNode:
					CheckAndCopyNode(lastMousePosition);
					ClearNodePreviewControlGroup();
					break;
				default:
					break;
			}
			if (selectedNodeElementGroup.Count > 0)
			{
				RemoveEmptySequenceElement();
			}
		}
		#endregion

		#region Invoke
		/// <summary>
		/// Each Invoke method forwards to the same-named method of the owning
		/// AnimationTimeShaftControl. The bool Before… methods return its answer, which callers in
		/// this class treat as a veto when true.
		/// </summary>
		internal void InvokeAfterFrameControlerAdded(FrameControler frameControler)
		{
			currentAnimationTimeShaftControl.InvokeAfterFrameControlerAdded(frameControler);
		}

		internal bool InvokeBeforeFrameControlerRemoved(FrameControler frameControler)
		{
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

		internal void InvokeAfterFrameControlerCopied(List<FrameControler> frameControlerGroup)
		{
			currentAnimationTimeShaftControl.InvokeAfterFrameControlerCopied(frameControlerGroup);
		}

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
			// Raises one OnNodeMove per node rather than one notification for the whole list.
			foreach (NodeElement nodeElement in nodeElementGroup)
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
			// Adds the SplitNodeType last set by BeginSplitNode or SplitNodeElement.
			currentAnimationTimeShaftControl.InvokeAfterNodeSplited(originNode, newNode, SplitNodeType);
		}

		internal void InvokeAfterNodeCopied(SequenceGroupElement sequenceGroupElement, int frameOffset)
		{
			currentAnimationTimeShaftControl.InvokeAfterNodeCopied(sequenceGroupElement, frameOffset);
		}

		internal void InvokeOnElementDragEnter(object element, DragEventArgs e)
		{
			// Drag notifications carry the frame under the drop point, or -1 when it falls before
			// frame zero.
			int frame = GetFrameFromMousePosition(e);
			currentAnimationTimeShaftControl.InvokeOnElementDragEnter(element, frame, e);
		}

		internal void InvokeOnElementDragDrop(object element, DragEventArgs e)
		{
			int frame = GetFrameFromMousePosition(e);
			currentAnimationTimeShaftControl.InvokeOnElementDragDrop(element, frame, e);
		}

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

		internal void InvokeCanvasScaleChanged()
		{
			currentAnimationTimeShaftControl.InvokeCanvasScaleChanged();
		}

		internal void InvokeScrollChanged(ScrollChangedEventArgs e)
		{
			currentAnimationTimeShaftControl.InvokeScrollChanged(e);
		}
		#endregion

		#region UpdateLastMousePosition
		public void UpdateLastMousePosition(Point p)
		{
			// Also records the root-relative pointer position used by the MouseMove filter, and
			// recomputes LastSelectedFrame from the new X.
			lastMousePosition = p;
			lastCursorPosition = Mouse.GetPosition(null);
			UpdateLastSelectedFrame();
		}

		public void UpdateLastMousePosition(double xOffset)
		{
			// Advances only X by the given offset and keeps Y; snapped moves use this so the
			// unsnapped remainder stays in the next delta.
			Point p = lastMousePosition + new Vector(xOffset, 0);
			UpdateLastMousePosition(p);
		}

		public void UpdateLastMousePosition(Vector moveOffset)
		{
			Point p = lastMousePosition + moveOffset;
			UpdateLastMousePosition(p);
		}

		void UpdateLastSelectedFrame()
		{
			LastSelectedFrame = Helper.GetFrame(this, lastMousePosition.X);
		}

		int GetFrameFromMousePosition(DragEventArgs e)
		{
			Point p = e.GetPosition(SequenceCanvas);
			// Shifts by 10 before converting, as CheckAndCopyNode does, and maps every negative
			// frame to -1.
			int frame = Helper.RenderValue2Frame(this, p.X - 10);
			if (frame < 0)
			{
				frame = -1;
			}
			return frame;
		}
		#endregion

		#region AnimationTimer
		internal void UpdateAnimationTimer()
		{
			// Applies the current setting to the timer, which Init creates during construction.
			animationTimer.Interval = TimeSpan.FromMilliseconds(ApplicationSetting.AnimaitonTimerInterval);
		}

		void InitAnimationTimer()
		{
			if (animationTimer != null)
			{
				return;
			}
			animationTimer = new DispatcherTimer();
			animationTimer.Interval = TimeSpan.FromMilliseconds(ApplicationSetting.AnimaitonTimerInterval);
			animationTimer.Tick += animationTimer_Tick;
		}

		void animationTimer_Tick(object sender, EventArgs e)
		{
			// Playback stops once the line reaches the canvas's right edge.
			if (_animationLineElement.X >= SequenceCanvas.Width)
			{
				StopAnimation();
				return;
			}
			double gridXOffset = Helper.GetGridXOffset(this);
			// Each tick advances one grid step and copies the line's frame into TimeShaftFrame,
			// which scrolls through UpdateCurrentFrame; the view is then centred on that frame.
			_animationLineElement.Move(gridXOffset);
			TimeShaftFrame = _animationLineElement.CurrentFrame;

			UpdateHorizontalScrollOffset(_animationLineElement.CurrentFrame);
		}

		public void BeginAnimation()
		{
			// A second call while playing is ignored. The line starts at the cursor frame and is
			// shown, the view is scrolled home, and the timer starts.
			if (DoingAnimation)
			{
				return;
			}
			DoingAnimation = true;

			double x = GetTimeShaftCursorX();
			_animationLineElement.MoveTo(x, currentTimeShaftControl.TimeShaftCursorFrame);
			_animationLineElement.Visible = true;

			currentAnimationTimeShaftControl.ScrollViewer.ScrollToHome();
			animationTimer.Start();
		}

		public void StopAnimation()
		{
			animationTimer.Stop();
			DoingAnimation = false;
		}
		#endregion

		#region AutoScrollAndResize
		bool AutoHorizontalScrollAndResize(double moveOffset)
		{
			// Scrolling right grows the canvas by the whole offset before scrolling. The return
			// value says whether the offset actually changed; for example, scrolling left from 0
			// clamps to 0 and returns false.
			double newHorizontalOffset = currentAnimationTimeShaftControl.ScrollViewer.HorizontalOffset + moveOffset;
			if (newHorizontalOffset < 0)
			{
				newHorizontalOffset = 0;
			}
			if (moveOffset > 0)
			{
				double canvasWidth = SequenceCanvas.Width + moveOffset;
				currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(canvasWidth);
			}

			if (newHorizontalOffset == SequenceScrollViewer.HorizontalOffset)
			{
				return false;
			}
			SequenceScrollViewer.ScrollToHorizontalOffset(newHorizontalOffset);
			return true;
		}

		void AutoScrollAndResizeCanvas()
		{
			// Runs only while the left button is held, and only in a mode other than None or when
			// a node was selected during this press.
			if(Mouse.LeftButton != MouseButtonState.Pressed)
			{
				return;
			}
			if(CurrentOperateMode == OperateMode.None && !NodeSelected)
			{
				return;
			}
			Point currentMousePosition = Mouse.GetPosition(SequenceCanvas);
			Vector moveOffset = new Vector(0, 0);
			double horizontalOffsetLeft = SequenceScrollViewer.HorizontalOffset;
			double horizontalOffsetRight = SequenceScrollViewer.HorizontalOffset + SequenceScrollViewer.ViewportWidth;
			// The edge zone is 30 render units after snapping. A pointer inside the left or right
			// zone of the viewport scrolls by that width in that direction.
			double moveWidth = Helper.GetFormattedMoveOffset(this, 30);
			if (currentMousePosition.X > horizontalOffsetLeft && currentMousePosition.X < horizontalOffsetLeft + moveWidth)
			{
				moveOffset.X = -moveWidth;
			}
			else if (currentMousePosition.X > horizontalOffsetRight - moveWidth && currentMousePosition.X < horizontalOffsetRight)
			{
				moveOffset.X = moveWidth;
			}
			if (moveOffset.X == 0)
			{
				return;
			}
			bool scrolled = AutoHorizontalScrollAndResize(moveOffset.X);
			if (!scrolled)
			{
				return;
			}
			// Selected nodes or copy previews move by the scrolled amount, and lastMousePosition
			// shifts by the same vector, so the next mouse move does not count the scroll again.
			switch (CurrentOperateMode)
			{
				case OperateMode.None:
					if (currentAdjustMode == AdjustMode.None || currentAdjustMode == AdjustMode.Move)
					{
						MoveSelectedNodeElement(moveOffset.X);
					}
					break;
				case OperateMode.CopyNode:
					MoveNodePreviewControl(moveOffset.X);
					break;
				default:
					break;
			}
			UpdateLastMousePosition(moveOffset);
		}

		void AutoScrollAndResizeCanvas(Vector moveOffset)
		{
			if (moveOffset.X != 0)
			{
				HorizontalAutoScrollAndResizeCanvas(moveOffset.X);
			}
			if (moveOffset.Y != 0)
			{
				VerticalAutoScrollCanvas(moveOffset.Y);
			}
		}

		void CheckAndUpdateMaxFrame(int newMaxFrame)
		{
			if (newMaxFrame == maxFrame)
			{
				return;
			}
			maxFrame = newMaxFrame;
			double width = Helper.Frame2RenderValue(this, maxFrame);
			if (width > currentAnimationTimeShaftControl.SequenceCanvas.Width)
			{
				currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(width);
			}
		}

		public void UpdateHorizontalScrollOffset(int frame, bool scrollToCenter = true)
		{
			// Places the frame at the viewport centre, or at its left edge, and clamps so the view
			// does not run past the canvas width, never going below 0. Example: a frame at 1000,
			// viewport 400 and canvas 1100 give 800 when centred; left-aligned, 1000 exceeds 1100
			// minus 400 and becomes 700.
			double horizontalOffset = Helper.Frame2RenderValue(this, frame);
			double newHorizontalOffset = scrollToCenter ?
				(horizontalOffset - (SequenceScrollViewer.ViewportWidth / 2)) :
				horizontalOffset;

			if (scrollToCenter)
			{
				if ((newHorizontalOffset + SequenceScrollViewer.ViewportWidth / 2) > SequenceCanvas.Width)
				{
					newHorizontalOffset = SequenceCanvas.Width - (SequenceScrollViewer.ViewportWidth / 2);
				}
			}
			else
			{
				if ((newHorizontalOffset + SequenceScrollViewer.ViewportWidth) > SequenceCanvas.Width)
				{
					newHorizontalOffset = SequenceCanvas.Width - (SequenceScrollViewer.ViewportWidth);
				}
			}
			if (newHorizontalOffset < 0)
			{
				newHorizontalOffset = 0;
			}
			SequenceScrollViewer.ScrollToHorizontalOffset(newHorizontalOffset);
		}

		void HorizontalAutoScrollAndResizeCanvas(double moveOffset)
		{
			// Scrolling left clamps at 0. Scrolling right first widens the canvas if the viewport
			// would pass its end.
			double newHorizontalOffset = SequenceScrollViewer.HorizontalOffset + moveOffset;
			if (moveOffset < 0)
			{
				if (newHorizontalOffset < 0)
				{
					newHorizontalOffset = 0;
				}
			}
			else
			{
				if ((newHorizontalOffset + SequenceScrollViewer.ViewportWidth) > SequenceCanvas.Width)
				{
					currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(newHorizontalOffset + SequenceScrollViewer.ViewportWidth);
				}
			}
			SequenceScrollViewer.ScrollToHorizontalOffset(newHorizontalOffset);
		}

		void VerticalAutoScrollCanvas(double moveOffset)
		{
			double newVerticalOffset = SequenceScrollViewer.VerticalOffset + moveOffset;
			if (newVerticalOffset < 0)
			{
				newVerticalOffset = 0;
			}
			SequenceScrollViewer.ScrollToVerticalOffset(newVerticalOffset);
		}
		#endregion

		#region Serialize/Deserialize
		public byte[] SaveData()
		{
			// Serializes the dictionary built by GetManagerData with Helper.SerializeData;
			// LoadData expects the same layout.
			return Helper.SerializeData(GetManagerData());
		}

		void ResetData()
		{
			// Only references and selections are cleared here: activated, selected and
			// context-menu elements.
			activatedPlayerGroupElement = null;
			selectedPlayerGroupElement = null;
			activatedSequenceGroupElement = null;
			ClearSelectedSequenceGroupElementGroup();
			activatedSequenceElement = null;
			ClearSelectedSequenceElementGroup();
			activatedNodeElement = null;
			ClearSelectedNodeElementGroup();

			currentContextOperateNodeElement = null;
			currentContextOperateSequenceElemenet = null;
			currentContextOperateSequenceGroupElement = null;
			currentContextOperatePlayerGroupElement = null;
		}

		Dictionary<string, object> GetManagerData()
		{
			// SetManagerData reads back these keys: the zoom factors, canvas size, element manager
			// data, per-player-group data and both scroll offsets.
			return new Dictionary<string, object>()
			{
				{ "xScale", XScale},
				{ "xValueQuotiety", XValueQuotiety},
				{ "canvasSize", new Size(SequenceCanvas.Width, SequenceCanvas.Height)},
				{ "elementManagerData", CurrentElementManager.GetData()},
				{ "playerGroupData", GetPlayerGroupData()},
				{ "horizontalOffset", SequenceScrollViewer.HorizontalOffset},
				{ "verticalOffset", SequenceScrollViewer.VerticalOffset}
			};
		}

		void SetManagerData(Dictionary<string, object> data)
		{
			// Zoom is restored by assigning the factors directly rather than through ZoomCanvas.
			// The canvas size is set before any elements, so the saved scroll offsets fit within
			// it. A missing key throws KeyNotFoundException, and a value of the wrong type throws
			// InvalidCastException.
			XScale = (double)data["xScale"];
			XValueQuotiety = (int)data["xValueQuotiety"];
			Size canvasSize = (Size)data["canvasSize"];
			currentAnimationTimeShaftControl.UpdateSequenceCanvasWidth(canvasSize.Width);
			currentAnimationTimeShaftControl.UpdateSequenceCanvasHeight(canvasSize.Height);

			Dictionary<string, object> elementManagerData = data["elementManagerData"] as Dictionary<string, object>;
			CurrentElementManager.SetData(elementManagerData);

			// Selections are reset after the element manager data is restored and before the
			// player groups are recreated.
			ResetData();

			Dictionary<int, object> playerGroupData = data["playerGroupData"] as Dictionary<int, object>;
			SetPlayerGroupData(playerGroupData);

			double horizontalOffset = (double)data["horizontalOffset"];
			SequenceScrollViewer.ScrollToHorizontalOffset(horizontalOffset);
			double verticalOffset = (double)data["verticalOffset"];
			SequenceScrollViewer.ScrollToVerticalOffset(verticalOffset);
		}

		Dictionary<int, object> GetPlayerGroupData()
		{
			Dictionary<int, object> playerGroupData = new Dictionary<int, object>();
			foreach (PlayerGroupElement playerGroupElement in playerGroupElementData.Values)
			{
				playerGroupData[playerGroupElement.ID] = playerGroupElement.GetData();
			}
			return playerGroupData;
		}

		void SetPlayerGroupData(Dictionary<int, object> data)
		{
			// Recreates each group under its saved ID and registers it, which raises
			// AfterPlayerGroupAdded, before loading its contents.
			foreach (int ID in data.Keys)
			{
				PlayerGroupElement playerGroupElement = new PlayerGroupElement(this, ID);
				AddPlayerGroupElement(playerGroupElement);
				playerGroupElement.SetData(data[ID] as Dictionary<string, object>);
			}
		}

		public void LoadData(byte[] buffer)
		{
			// A payload that does not deserialize to a string-keyed dictionary gives null here,
			// and SetManagerData then fails on its first lookup.
			Dictionary<string, object> data = Helper.DeserializeData(buffer) as Dictionary<string, object>;
			SetManagerData(data);
		}
		#endregion

		#region MarkRegion
		void InitMarkRegionControl()
		{
			_markRegionControl = new MarkRegionControl(this);
			SequenceCanvas.Children.Add(_markRegionControl);
		}

		void RefreshMarkRegionControl()
		{
			_markRegionControl.InvalidateVisual();
		}

		internal void MarkRegion(int? beginFrame, int? endFrame)
		{
			// A reversed range is rejected only when both bounds are given, and a null bound is
			// stored as-is. Example: (10, 5) is ignored, while (null, 5) is marked.
			if(beginFrame != null && endFrame != null && beginFrame > endFrame)
			{
				return;
			}
			MarkRegionBeginFrame = beginFrame;
			MarkRegionEndFrame = endFrame;
			EnableMarkRegion = true;
			RefreshMarkRegionControl();
		}

		internal void UnmarkRegion()
		{
			// Hides the region but keeps the stored bounds.
			EnableMarkRegion = false;
			RefreshMarkRegionControl();
		}
		#endregion
	}
}
