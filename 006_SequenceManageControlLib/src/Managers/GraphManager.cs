/*
 * Mirrors an AnimationTimeShaftControl in a stacked panel of player group, sequence group,
 * sequence and parameter rows, and keeps selection, hover highlighting, vertical scrolling and the
 * frame and scale text boxes in step between the two. Timeline events create, remove, rename,
 * recolour or show and hide the matching manage elements, which are found by ID through the
 * player-group dictionary. Clicks on manage rows flow back through the timeline's Select methods.
 * Selection cascades upward from parameter to sequence to sequence group to player group, and each
 * level drops selected children that no longer belong to the new parent. The constructor only
 * styles the scroll viewer; assigning CurrentAnimationTimeShaftControl creates the tooltip and
 * timer and binds events, and Uninit undoes that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Point = System.Windows.Point;

namespace SequenceManageControlLib.Managers
{
	using Controls;

	using AnimationTimeShaftControlLib;
	using AnimationTimeShaftControlLib.Events;
	using AnimationTimeShaftControlLib.Elements;
	using AnimationTimeShaftControlLib.Utils;

	using Items;

	using Elements;

	using Utils;

	/// <summary>
	/// 图形管理类，用来管理控件上显示的图形元素，包括显示和效果展示，同时选中上层对应的element对象
	/// </summary>
	internal class GraphManager
	{
		#region Private Members

		/// <summary>
		/// Every handler, lookup and Select call reads this control, so it must be assigned through
		/// the property before any timeline event or panel click arrives.
		/// </summary>
		private AnimationTimeShaftControl _currentAnimationTimeShaftControl;

		//  是否锁住自动滚动，该功能主要是当滚动滚动条时会触发自动滚动到短轴，此时滚动就锁住
		private bool _lockAutoScroll = false;

		//  上一次鼠标位置
		private Point _lastMousePosition;

		//  上一次光标位置
		private Point _lastCursorPosition;

		//  控件的提示
		private System.Windows.Controls.ToolTip _controlToolTip;
		//  上次打开Tip的时间
		private DateTime _lastOpenToolTipTime;
		//  控件的计时器
		private System.Windows.Threading.DispatcherTimer _controlerTimer;

		//  当前激活的SequenceParameterManageElement对象
		private SequenceParameterManageElement _activatedSequenceParameterManageElement;
		//  当前选中的SequenceParameterManageElement对象
		private SequenceParameterManageElement _selectedSequenceParameterManageElement;

		//  当前激活的SequenceManageElement对象
		private SequenceManageElement _activatedSequenceManageElement = null;
		//  当前选中的SequenceManageElement对象
		private SequenceManageElement _selectedSequenceManageElement = null;
		//  当前选中的SequenceManageElement组
		private List<SequenceManageElement> _selectedSequenceManageElementGroup = new List<SequenceManageElement>();

		//  当前激活的SequenceGroupManageElement对象
		private SequenceGroupManageElement _activatedSequenceGroupManageElement = null;
		//  当前选中的SequenceGroupManageElement对象
		private SequenceGroupManageElement _selectedSequenceGroupManageElement = null;
        //  当前选中的SequenceGroupManageElement组
        private List<SequenceGroupManageElement> _selectedSequenceGroupManageElementGroup = new List<SequenceGroupManageElement>();

        //  当前激活的PlayerGroupManageElement对象
        private PlayerGroupManageElement _activatedPlayerGroupManageElement = null;
		//  当前选中的PlayerGroupManageElement对象
		private PlayerGroupManageElement _selectedPlayerGroupManageElement = null;

		//  播放组子元素对象字典，键为播放组元素的ID，值为播放组管理元素对象
		private Dictionary<Int32, PlayerGroupManageElement> _playerGroupManageElementDic = new Dictionary<Int32, PlayerGroupManageElement>();

		//  播放组的自定义ToolButton对象字典，键为ToolButton对象的Name，值为控件配置项对象
		private Dictionary<String, CustomToolButtonConfigItem> _playerGroupCustomToolButtonConfigItemDic = new Dictionary<string, CustomToolButtonConfigItem>();

		//  兼容组的自定义ToolButton对象字典，键为ToolButton对象的Name，值为控件配置项对象
		private Dictionary<String, CustomToolButtonConfigItem> _sequenceGroupCustomToolButtonConfigItemDic = new Dictionary<string, CustomToolButtonConfigItem>();

		#endregion

		#region Public Static Properties

		/// <summary>
		/// 获取当前选中的SequenceGroupManageElement对象
		/// </summary>
		internal SequenceGroupManageElement SelectedSequenceGroupManageElement
		{
			get
			{
				return _selectedSequenceGroupManageElement;
			}
		}

		/// <summary>
		/// 获取当前选中的SequenceManageElement对象
		/// </summary>
		internal SequenceManageElement SelectedSequenceManageElement
		{
			get
			{
				return _selectedSequenceManageElement;
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// 获取当前动画时间轴控件对象
		/// </summary>
		internal AnimationTimeShaftControl CurrentAnimationTimeShaftControl
		{
			get
			{
				return _currentAnimationTimeShaftControl;
			}

			set
			{
				_currentAnimationTimeShaftControl = value;

				// Tooltip, timer and event subscriptions are set up here rather than in the
				// constructor, so the manager reacts to nothing until a timeline control is
				// assigned; the tooltip and timer are only created on the first assignment, while
				// BindEvent subscribes to whichever control was just assigned.
				InitControl();
			}
		}

		/// <summary>
		/// 获取当前动画帧管理控件的对象
		/// </summary>
		internal AnimationSequenceManageControl CurrentAnimationSequenceManageControl { get; private set; }

		/// <summary>
		/// 获取兼容组栈板控件
		/// </summary>
		internal StackPanel SequenceStackPanel
		{
			get
			{
				// SequenceStackPanel and SequenceScrollViewer simply forward to the manage control
				// given to the constructor, so they are usable from construction onward, before
				// any timeline control exists.
				return CurrentAnimationSequenceManageControl.SequenceStackPanel;
			}
		}

		/// <summary>
		/// 获取兼容组滚动容器控件
		/// </summary>
		internal ScrollViewer SequenceScrollViewer
		{
			get
			{
				return CurrentAnimationSequenceManageControl.SequenceScrollViewer;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Construction only stores the manage control and styles its scroll viewer; linking to a
		/// timeline control is a separate later step through CurrentAnimationTimeShaftControl.
		/// </summary>
		public GraphManager(AnimationSequenceManageControl animationSequenceManageControl)
		{
			CurrentAnimationSequenceManageControl = animationSequenceManageControl;

			Init();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// 初始化
		/// </summary>
		private void Init()
		{
			// The whole resource dictionary of the viewer is replaced by the shared GraphSetting
			// one, which carries the scroll bar styling.
			SequenceScrollViewer.Resources = GraphSetting.ScrollViewerResourceDictionary;
		}

		/// <summary>
		/// 初始化控件
		/// </summary>
		private void InitControl()
		{
			// The tooltip is built before the timer starts because controlTimer_Tick reads
			// _controlToolTip.IsOpen on every tick and has no null check.
			InitControlTip();

			InitControlTimer();

			BindEvent();
		}

		/// <summary>
		/// 反初始化
		/// </summary>
		internal void Uninit()
		{
			// Reverses InitControl by stopping the timer and detaching handlers; it relies on
			// CurrentAnimationTimeShaftControl having been assigned, since both the timer and the
			// control it uses come from that assignment.
			UninitControlTip();

			UninitControlTimer();

			UnbindEvent();
		}

		/// <summary>
		/// 绑定事件
		/// </summary>
		private void BindEvent()
		{
			//  绑定动画时间轴控件的事件
			_currentAnimationTimeShaftControl.AfterNodeAdded += animationTimeShaftControl_AfterNodeAdded;
			// Node events keep the per-sequence parameter rows in step; each handler looks the
			// sequence up by the node's sequence ID.
			_currentAnimationTimeShaftControl.AfterNodeRemoved += animationTimeShaftControl_AfterNodeRemoved;
			_currentAnimationTimeShaftControl.AfterNodeSelected += animationTimeShaftControl_AfterNodeSelected;
			_currentAnimationTimeShaftControl.NodeNameChanged += animationTimeShaftControl_NodeNameChanged;

			// Sequence events add or remove rows inside their sequence group and mirror the
			// timeline's selection, names and visibility.
			_currentAnimationTimeShaftControl.AfterSequenceAdded += animationTimeShaftControl_AfterSequenceAdded;
			_currentAnimationTimeShaftControl.AfterSequenceRemoved += animationTimeShaftControl_AfterSequenceRemoved;
			_currentAnimationTimeShaftControl.SelectedSequenceChanged += animationTimeShaftControl_SelectedSequenceChanged;
			_currentAnimationTimeShaftControl.SequenceNameChanged += animationTimeShaftControl_SequenceNameChanged;
			_currentAnimationTimeShaftControl.SequenceVisibleChanged += animationTimeShaftControl_SequenceVisibleChanged;

			// Sequence group events create and remove group rows under their player group and
			// refresh header name, back colour and visibility.
			_currentAnimationTimeShaftControl.AfterSequenceGroupAdded += animationTimeShaftControl_AfterSequenceGroupAdded;
			_currentAnimationTimeShaftControl.AfterSequenceGroupRemoved += animationTimeShaftControl_AfterSequenceGroupRemoved;
			_currentAnimationTimeShaftControl.SelectedSequenceGroupChanged += animationTimeShaftControl_SelectedSequenceGroupChanged;
			_currentAnimationTimeShaftControl.SequenceGroupNameChanged += animationTimeShaftControl_SequenceGroupNameChanged;
			_currentAnimationTimeShaftControl.SequenceGroupBackColorChanged += aniamtionTimeShaftControl_SequenceGroupBackColorChanged;
			_currentAnimationTimeShaftControl.SequenceGroupVisibleChanged += animationTimeShaftControl_SequenceGroupVisibleChanged;

			// Player group events maintain _playerGroupManageElementDic, the root that every ID
			// lookup in this class walks.
			_currentAnimationTimeShaftControl.AfterPlayerGroupAdded += animationTimeShaftControl_AfterPlayerGroupAdded;
			_currentAnimationTimeShaftControl.AfterPlayerGroupRemoved += animationTimeShaftControl_AfterPlayerGroupRemoved;
			_currentAnimationTimeShaftControl.SelectedPlayerGroupChanged += animationTimeShaftControl_SelectedPlayerGroupChanged;
			_currentAnimationTimeShaftControl.PlayerGroupNameChanged += animationTimeShaftControl_PlayerGroupNameChanged;
			_currentAnimationTimeShaftControl.PlayerGroupVisibleChanged += animationTimeShaftControl_PlayerGroupVisibleChanged;
			
			// Scroll offset, current frame and zoom changes on the timeline flow into the panel's
			// scroll viewer and the frame and scale text boxes.
			_currentAnimationTimeShaftControl.VerticalScrollOffsetChanged += animationTimeShaftControl_VerticalScrollOffsetChanged;
			_currentAnimationTimeShaftControl.TimeShaftFrameChanged += animationTimeShaftControl_TimeShaftFrameChanged;
			_currentAnimationTimeShaftControl.CanvasScaleChanged += animationTimeShaftControl_CanvasScaleChanged;

			// Panel input: scrolling pushes the offset back to the timeline, leaving clears hover
			// highlights, and the middle button drag-scrolls the panel.
			SequenceScrollViewer.ScrollChanged += sequenceScollViewer_ScrollChanged;
			SequenceStackPanel.MouseLeave += sequenceStackPanel_MouseLeave;
			SequenceStackPanel.MouseDown += sequenceStackPanel_MouseDown;
			SequenceStackPanel.MouseUp += sequenceStackPanel_MouseUp;
			SequenceStackPanel.MouseMove += sequenceStackPanel_MouseMove;

			//  绑定动画帧管理控件的事件
			CurrentAnimationSequenceManageControl.PreviewKeyDown += animationSequenceManageControl_KeyDown;
			// Preview events tunnel before the child controls see the key, so editor key handling
			// runs for keys typed anywhere in the manage control, including inside the frame and
			// scale boxes; those two boxes also react to Return on their own KeyDown.
			CurrentAnimationSequenceManageControl.PreviewKeyUp += animationSequenceManagePanel_KeyUp;
			CurrentAnimationSequenceManageControl.TimeShaftFrameBox.KeyDown += timeShaftBox_KeyDown;
			CurrentAnimationSequenceManageControl.ScaleBox.KeyDown += scaleBox_KeyDown;
		}

		/// <summary>
		/// 取消绑定事件
		/// </summary>
		private void UnbindEvent()
		{
			//  取消绑定动画时间轴控件的事件
			_currentAnimationTimeShaftControl.AfterNodeAdded -= animationTimeShaftControl_AfterNodeAdded;
			// Handlers are removed from the control currently held in
			// _currentAnimationTimeShaftControl, so this must run before another control is
			// assigned, or the old control keeps calling into this manager.
			_currentAnimationTimeShaftControl.AfterNodeRemoved -= animationTimeShaftControl_AfterNodeRemoved;
			_currentAnimationTimeShaftControl.AfterNodeSelected -= animationTimeShaftControl_AfterNodeSelected;
			_currentAnimationTimeShaftControl.NodeNameChanged -= animationTimeShaftControl_NodeNameChanged;

			_currentAnimationTimeShaftControl.AfterSequenceAdded -= animationTimeShaftControl_AfterSequenceAdded;
			_currentAnimationTimeShaftControl.AfterSequenceRemoved -= animationTimeShaftControl_AfterSequenceRemoved;
			_currentAnimationTimeShaftControl.SelectedSequenceChanged -= animationTimeShaftControl_SelectedSequenceChanged;
			_currentAnimationTimeShaftControl.SequenceNameChanged -= animationTimeShaftControl_SequenceNameChanged;
			_currentAnimationTimeShaftControl.SequenceVisibleChanged -= animationTimeShaftControl_SequenceVisibleChanged;

			_currentAnimationTimeShaftControl.AfterSequenceGroupAdded -= animationTimeShaftControl_AfterSequenceGroupAdded;
			_currentAnimationTimeShaftControl.AfterSequenceGroupRemoved -= animationTimeShaftControl_AfterSequenceGroupRemoved;
			_currentAnimationTimeShaftControl.SelectedSequenceGroupChanged -= animationTimeShaftControl_SelectedSequenceGroupChanged;
			_currentAnimationTimeShaftControl.SequenceGroupNameChanged -= animationTimeShaftControl_SequenceGroupNameChanged;
			_currentAnimationTimeShaftControl.SequenceGroupBackColorChanged -= aniamtionTimeShaftControl_SequenceGroupBackColorChanged;
			_currentAnimationTimeShaftControl.SequenceGroupVisibleChanged -= animationTimeShaftControl_SequenceGroupVisibleChanged;

			_currentAnimationTimeShaftControl.AfterPlayerGroupAdded -= animationTimeShaftControl_AfterPlayerGroupAdded;
			_currentAnimationTimeShaftControl.AfterPlayerGroupRemoved -= animationTimeShaftControl_AfterPlayerGroupRemoved;
			_currentAnimationTimeShaftControl.SelectedPlayerGroupChanged -= animationTimeShaftControl_SelectedPlayerGroupChanged;
			_currentAnimationTimeShaftControl.PlayerGroupNameChanged -= animationTimeShaftControl_PlayerGroupNameChanged;
			_currentAnimationTimeShaftControl.PlayerGroupVisibleChanged -= animationTimeShaftControl_PlayerGroupVisibleChanged;
			
			_currentAnimationTimeShaftControl.VerticalScrollOffsetChanged -= animationTimeShaftControl_VerticalScrollOffsetChanged;
			_currentAnimationTimeShaftControl.TimeShaftFrameChanged -= animationTimeShaftControl_TimeShaftFrameChanged;
			_currentAnimationTimeShaftControl.CanvasScaleChanged -= animationTimeShaftControl_CanvasScaleChanged;

			SequenceScrollViewer.ScrollChanged -= sequenceScollViewer_ScrollChanged;
			SequenceStackPanel.MouseLeave -= sequenceStackPanel_MouseLeave;

			//  取消绑定动画帧管理控件的事件
			CurrentAnimationSequenceManageControl.PreviewKeyDown -= animationSequenceManageControl_KeyDown;
			CurrentAnimationSequenceManageControl.PreviewKeyUp -= animationSequenceManagePanel_KeyUp;
			CurrentAnimationSequenceManageControl.TimeShaftFrameBox.KeyDown -= timeShaftBox_KeyDown;
			CurrentAnimationSequenceManageControl.ScaleBox.KeyDown -= scaleBox_KeyDown;
		}

		/// <summary>
		/// 画布缩放修改事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_CanvasScaleChanged(object sender, EventArgs e)
		{
			// Rewrites the scale box from CanvasXScale whenever the timeline zoom changes, so the
			// box shows the zoom even when it was changed by the mouse rather than by typing.
			UpdateScaleBox();
		}

		/// <summary>
		/// 锁定当前时间轴修改事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
		{
			// Keeps the frame box showing the timeline's current frame, whichever side changed it.
			UpdateTimeShaftFrameBox();
		}

		/// <summary>
		/// 选中兼容元素事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_SelectedSequenceChanged(object sender, SequenceElementEventArgs e)
		{
            // The timeline can hold several selected sequences, so the full selected group is
            // fetched instead of using only the sequence carried by e.
            List<SequenceElement> sequenceElementGroup = _currentAnimationTimeShaftControl.GetSelectedSequenceElementGroup();

            // Clearing first makes the manage selection an exact copy of the timeline's; this also
            // drops the selected parameter when it sits inside one of the cleared sequences.
            DeselectSelectedSequenceManageElement();
            foreach (SequenceElement sequenceElement in sequenceElementGroup)
            {
                // Sequences with no manage row in any player group are skipped rather than
                // failing.
                SequenceManageElement sequenceManageElement = GetSequenceManageElement(sequenceElement.ID);
                if (sequenceManageElement != null)
                {
                    // AddToSelectedSequenceManageElementGroup only marks and records the row; it
                    // neither selects parent groups nor calls the timeline, so mirroring a
                    // timeline selection cannot raise another timeline selection event from here.
                    AddToSelectedSequenceManageElementGroup(sequenceManageElement);
                }
            }
		}

		/// <summary>
		/// 选中兼容组事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_SelectedSequenceGroupChanged(object sender, SequenceGroupElementEventArgs e)
		{
            // Same rebuild as for sequences: the timeline's whole selected group list is mirrored,
            // not only the group in e.
            List<SequenceGroupElement> sequenceGroupElementGroup = _currentAnimationTimeShaftControl.GetSelectedSequenceGroupElementGroup();
            // Deselecting the groups also deselects any selected sequence rows contained in them.
            DeselectSelectedSequenceGroupManageElement();
            foreach (SequenceGroupElement sequenceGroupElement in sequenceGroupElementGroup)
            {
                SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupElement.ID);
                if (sequenceGroupManageElement != null)
                {
                    // Adds without cascading to the player group or calling back into the
                    // timeline.
                    AddToSelectedSequenceGroupManageElementGroup(sequenceGroupManageElement);
                }
            }
		}

		/// <summary>
		/// 添加兼容组事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterSequenceGroupAdded(object sender, SequenceGroupElementEventArgs e)
		{
			SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;

			// The new group row is only created when its player group's manage element already
			// exists; otherwise the event is dropped.
			AddSequenceGroupManageElement(sequenceGroupElement);
		}

		/// <summary>
		/// 删除兼容组事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
		{
			// Removal is keyed by the group's player group; an unknown player group makes this a
			// no-op.
			RemoveSequenceGroupManageElement(e.SequenceGroupElement);
		}

		/// <summary>
		/// 添加播放组事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterPlayerGroupAdded(object sender, PlayerGroupElementEventArgs e)
		{
			// The element is built first, then AddPlayerGroupManageElement gives it every stored
			// custom player-group button and keys it by its ID.
			PlayerGroupManageElement playerGroupManageElement = new PlayerGroupManageElement(this, e.PlayerGroupElement);

			AddPlayerGroupManageElement(playerGroupManageElement);
		}

		/// <summary>
		/// 删除播放组事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterPlayerGroupRemoved(object sender, PlayerGroupElementEventArgs e)
		{
			// Unknown IDs are ignored by RemovePlayerGroupManageElement.
			RemovePlayerGroupManageElement(e.PlayerGroupElement.ID);
		}

		/// <summary>
		/// 选中播放组事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_SelectedPlayerGroupChanged(object sender, PlayerGroupElementEventArgs e)
		{
            // Player groups without a manage element are ignored.
            PlayerGroupManageElement playerGroupManageElement = GetPlayerGroupManageElement(e.PlayerGroupElement.ID);
            if (playerGroupManageElement == null)
            {
                return;
            }

            // Passing false stops the selection from being pushed back to the timeline, which is
            // where it came from.
            SelectPlayerGroupManageElement(playerGroupManageElement, false);
		}

		/// <summary>
		/// 修改播放组名称事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_PlayerGroupNameChanged(object sender, PlayerGroupElementEventArgs e)
		{
            PlayerGroupManageElement playerGroupManageElement = GetPlayerGroupManageElement(e.PlayerGroupElement.ID);
            if (playerGroupManageElement == null)
            {
                return;
            }

            // Only the header text is refreshed; the element keeps its identity in the dictionary.
            playerGroupManageElement.CurrentPlayerGroupManageControl.UpdateHeaderName();
		}

		/// <summary>
		/// 修改播放组可见性的事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_PlayerGroupVisibleChanged(object sender, PlayerGroupElementEventArgs e)
		{
			PlayerGroupElement playerGroupElement = e.PlayerGroupElement;

			PlayerGroupManageElement playerGroupManageElement = GetPlayerGroupManageElement(playerGroupElement.ID);
            if (playerGroupManageElement == null)
			{
				return;
			}

			// The manage element reads its visibility from its own player group element.
			playerGroupManageElement.UpdateControlVisible();
		}

		/// <summary>
		/// 修改兼容组的排列顺序的事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_SequenceOrderChanged(object sender, SequenceGroupElementEventArgs e)
		{
			SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;

			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupElement.ID);
		}

		/// <summary>
		/// 添加兼容事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterSequenceAdded(object sender, SequenceElementEventArgs e)
		{
			SequenceElement sequenceElement = e.SequenceElement;

			// Unlike the name and visibility handlers, the lookup result is used without a null
			// check, so the sequence's group row must already exist when AfterSequenceAdded fires.
			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceElement.SequenceGroupElement.ID);

			// The group row creates the sequence row itself from the timeline element.
			sequenceGroupManageElement.AddSequenceManageElement(sequenceElement);
		}

		/// <summary>
		/// 删除兼容事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterSequenceRemoved(object sender, SequenceElementEventArgs e)
		{
			SequenceElement sequenceElement = e.SequenceElement;

			// Same precondition as adding: the group row must still exist when the sequence is
			// removed.
			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceElement.SequenceGroupElement.ID);
			sequenceGroupManageElement.RemoveSequenceManageElement(sequenceElement);
		}

		/// <summary>
		/// 修改兼容名称事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_SequenceNameChanged(object sender, SequenceElementEventArgs e)
		{
			SequenceElement sequenceElement = e.SequenceElement;

            // GetSequenceManageElement asks each player group in turn, so missing sequences cost a
            // walk over every group before null comes back.
            SequenceManageElement sequenceManageElement = GetSequenceManageElement(sequenceElement.ID);
            if (sequenceManageElement == null)
			{
				return;
			}

			// The row re-reads the name from its sequence element.
			sequenceManageElement.UpdateSequenceName();
		}

		/// <summary>
		/// 修改兼容可见性的事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_SequenceVisibleChanged(object sender, SequenceElementEventArgs e)
		{
			SequenceElement sequenceElement = e.SequenceElement;

            SequenceManageElement sequenceManageElement = GetSequenceManageElement(sequenceElement.ID);
            if (sequenceManageElement == null)
			{
				return;
			}

			// Visibility is re-read from the sequence element by the row itself.
			sequenceManageElement.UpdateControlVisible();
		}

		/// <summary>
		/// 添加NodeElement事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterNodeAdded(object sender, NodeElementEventArgs e)
		{
			// Parameter rows are only maintained while the timeline lets sequences expand; when
			// CanExpandSequence is false, added nodes leave the panel untouched.
			if (!_currentAnimationTimeShaftControl.CanExpandSequence)
			{
				return;
			}

			NodeElement nodeElement = e.NodeElement;

			SequenceManageElement sequenceManageElement = GetSequenceManageElement(nodeElement.CurrentSequenceElement.ID);
            if (sequenceManageElement == null)
			{
				return;
			}

			// The sequence row builds a parameter row for the node.
			sequenceManageElement.AddParameter(nodeElement);
		}

		/// <summary>
		/// 删除NodeElement事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterNodeRemoved(object sender, NodeElementEventArgs e)
		{
			// Mirrors the add guard, so rows are only removed under the same condition they were
			// added.
			if (!_currentAnimationTimeShaftControl.CanExpandSequence)
			{
				return;
			}

			NodeElement nodeElement = e.NodeElement;

			SequenceManageElement sequenceManageElement = GetSequenceManageElement(nodeElement.CurrentSequenceElement.ID);
			if (sequenceManageElement == null)
			{
				return;
			}

			// The sequence row finds and drops the parameter row for this node.
			sequenceManageElement.RemoveParameter(nodeElement);
		}

		/// <summary>
		/// 选中NodeElement事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_AfterNodeSelected(object sender, NodeElementGroupEventArgs e)
		{
			// Only the last node of the selection drives the parameter highlight; with nodes A, B
			// and C selected, C's row becomes selected and, through the upward cascade, its
			// sequence and groups too.
			List<NodeElement> nodeElementGroup = e.NodeElementGroup;

			//  选中最后一个NodeElement对应的SequenceParameter对象
			if (nodeElementGroup.Count == 0)
			{
				// An empty node selection returns early and keeps whatever parameter row was
				// selected.
				return;
			}

			NodeElement nodeElement = nodeElementGroup[nodeElementGroup.Count - 1];

			SequenceManageElement sequenceManageElement = GetSequenceManageElement(nodeElement.CurrentSequenceElement.ID);
            if (sequenceManageElement == null)
			{
				return;
			}

			// Nodes whose sequence has no row for them, for example while CanExpandSequence is
			// false, stop here.
			SequenceParameterManageElement sequenceParameterManageElement = sequenceManageElement.GetSequenceParameterManageElement(nodeElement.ID);
            if (sequenceParameterManageElement == null)
			{
				return;
			}

			// False keeps the node selection from being pushed back to the timeline, which raised
			// this event.
			SelectSequenceParameterManageElement(sequenceParameterManageElement, false);
		}

		/// <summary>
		/// 选中SequenceGroupManageElement, 该函数用来配合从AnimationTimeShaftControl选择的NodeElement更新选择状态
		/// </summary>
		/// <param name="nodeElementGroup"></param>
		private void SelectSequenceGroupManageElement(List<NodeElement> nodeElementGroup)
		{
			// Zero or one node leaves the sequence group selection unchanged; only multi-node
			// selections rebuild it.
			if (nodeElementGroup.Count <= 1)
			{
				return;
			}

			#region 获取包含这些NodeElement的兼容组在界面的位置

			//  收集这些NodeElement对应的兼容组的ID
			List<Int32> sequenceGroupIDs = new List<int>();
			// Collects distinct group IDs in first-seen order; nodes in groups 4, 7 and 4 give [4,
			// 7].
			foreach (NodeElement nodeElement in nodeElementGroup)
			{
				// Nodes not attached to a sequence, or whose sequence has no group, contribute
				// nothing.
				if (nodeElement.CurrentSequenceElement == null || nodeElement.CurrentSequenceElement.SequenceGroupElement == null)
				{
					continue;
				}

				Int32 sequenceGroupID = nodeElement.CurrentSequenceElement.SequenceGroupElement.ID;
				if (!sequenceGroupIDs.Contains(sequenceGroupID))
				{
					sequenceGroupIDs.Add(sequenceGroupID);
				}
			}

			#endregion

			//  先取消选择已选的SequenceGroup
			DeselectSelectedSequenceGroupManageElement();

			//  依次选中这些兼容组
			foreach (Int32 sequenceGroupID in sequenceGroupIDs)
			{
				SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupID);
                if (sequenceGroupManageElement == null)
				{
					continue;
				}

                // Each add makes that group primary, so the group of the last collected ID ends up
                // as _selectedSequenceGroupManageElement.
                AddToSelectedSequenceGroupManageElementGroup(sequenceGroupManageElement);
			}
		}

		/// <summary>
		/// 修改NodeElement名称事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_NodeNameChanged(object sender, NodeElementEventArgs e)
		{
			NodeElement nodeElement = e.NodeElement;

			// No CanExpandSequence check is needed here: without parameter rows the lookups below
			// return null and the handler stops.
			SequenceManageElement sequenceManageElement = GetSequenceManageElement(nodeElement.CurrentSequenceElement.ID);
			if (sequenceManageElement == null)
			{
				return;
			}

			SequenceParameterManageElement sequenceParameterManageElement = sequenceManageElement.GetSequenceParameterManageElement(nodeElement.ID);
			if (sequenceParameterManageElement == null)
			{
				return;
			}

			// The parameter row re-reads the node's name for its header.
			sequenceParameterManageElement.UpdateHeaderName();
		}

		/// <summary>
		/// 修改兼容组名称事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_SequenceGroupNameChanged(object sender, SequenceGroupElementEventArgs e)
		{
			SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;

            SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupElement.ID);
            if (sequenceGroupManageElement == null)
			{
				return;
			}

			// Only the header of the group's control is refreshed.
			sequenceGroupManageElement.CurrentSequenceGroupManageControl.UpdateHeaderName();
		}

		/// <summary>
		/// 兼容组背景色修改的事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aniamtionTimeShaftControl_SequenceGroupBackColorChanged(object sender, SequenceGroupElementEventArgs e)
		{
			SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;

			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupElement.ID);
            if (sequenceGroupManageElement == null)
			{
				return;
			}

			// The group control re-reads the back colour from its element.
			sequenceGroupManageElement.CurrentSequenceGroupManageControl.UpdateDisplayBackColor();
		}

		/// <summary>
		/// 兼容组可见性修改的事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_SequenceGroupVisibleChanged(object sender, SequenceGroupElementEventArgs e)
		{
			SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;

			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupElement.ID);
            if (sequenceGroupManageElement == null)
			{
				return;
			}

			// Visibility is re-read by the group manage element itself.
			sequenceGroupManageElement.UpdateControlVisible();
		}

		/// <summary>
		/// 修改纵向滚动条的事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimeShaftControl_VerticalScrollOffsetChanged(object sender, EventArgs e)
		{
			// _lockAutoScroll is true only while AdjustVerticalScrollOffset pushes the panel's own
			// offset into the timeline, so the timeline's resulting event does not scroll the
			// panel back again.
			if (_lockAutoScroll)
			{
				return;
			}

			// The timeline's offset is copied unscaled, so both views scroll by the same number of
			// pixels.
			SequenceScrollViewer.ScrollToVerticalOffset(_currentAnimationTimeShaftControl.VerticalScrollOffset);
		}

		/// <summary>
		/// 鼠标按下事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sequenceStackPanel_MouseDown(object sender, MouseButtonEventArgs e)
		{
			//  当前鼠标坐标为相对于兼容组栈板panel的坐标
			Point currentMousePosition = e.GetPosition(SequenceStackPanel);

			//  当前光标坐标，直接为桌面坐标，即主窗口左上角为(0, 0)
			Point currentCursorPosition = e.GetPosition(null);

			// Only the middle button changes state here, switching to the scroll cursor for
			// drag-scrolling; left and right presses just record positions.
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

			// Positions are stored for every button; drag-scrolling measures from
			// _lastCursorPosition, which is window-relative so it does not shift while the panel
			// content moves under the mouse.
			_lastMousePosition = currentMousePosition;
			_lastCursorPosition = currentCursorPosition;
		}

		/// <summary>
		/// 鼠标弹起事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sequenceStackPanel_MouseUp(object sender, MouseButtonEventArgs e)
		{
			switch (e.ChangedButton)
			{
				case MouseButton.Middle:
					// Releasing the middle button puts back the arrow cursor, ending the
					// drag-scroll look.
					ResetCursor();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 鼠标移动事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sequenceStackPanel_MouseMove(object sender, MouseEventArgs e)
		{
			Point currentMousePosition = e.GetPosition(SequenceStackPanel);

			// The window-relative position is the one that drives scrolling, matching what
			// MouseDown stored in _lastCursorPosition.
			Point currentCursorPosition = e.GetPosition(null);

			if (e.LeftButton == MouseButtonState.Pressed)
			{
			}

			//  按下鼠标中键的过程为整个兼容组控件栈板滚动
			else if (e.MiddleButton == MouseButtonState.Pressed)
			{
				// Each move scrolls by the distance since the previous move, then resets the
				// reference point; dragging down 30 pixels lowers VerticalOffset by 30.
				CheckAndUpdateSequenceScrollViewer(currentCursorPosition);
			}

			else if (e.RightButton == MouseButtonState.Pressed)
			{
			}
		}

		/// <summary>
		/// 鼠标出控件事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sequenceStackPanel_MouseLeave(object sender, MouseEventArgs e)
		{
			// Leaving the panel clears the hover highlight on sequence and sequence group rows;
			// parameter and player group highlights are left as they are.
			DeactivateActivatedSequenceManageElement();
            DeactivateActivatedSequenceGroupManageElement();
		}

		/// <summary>
		/// KeyDown的响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationSequenceManageControl_KeyDown(object sender, KeyEventArgs e)
		{
			// The key is passed on unchanged to the manage control's editor key-down path; because
			// this hangs on PreviewKeyDown, it runs before the text boxes' own KeyDown handlers.
			CurrentAnimationSequenceManageControl.InvokeOnEditorKeyDown(e);
		}

		/// <summary>
		/// KeyUp的响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationSequenceManagePanel_KeyUp(object sender, KeyEventArgs e)
		{
			// Key-up mirrors key-down through the same preview routing.
			CurrentAnimationSequenceManageControl.InvokeOnEditorKeyUp(e);
		}

		/// <summary>
		/// 兼容组栈板滚动事件响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sequenceScollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// Only changes to the vertical offset are pushed to the timeline; horizontal scrolling
			// and changes that leave the vertical offset as it was are ignored.
			if (e.VerticalChange != 0)
			{
				AdjustVerticalScrollOffset();
			}
		}

		/// <summary>
		/// 时间轴文本控件的按键功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timeShaftBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// Return commits the typed frame; other keys only edit the box text.
				GotoTimeShaftFrame();
			}
		}

		/// <summary>
		/// 缩放控件的按键功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scaleBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// Return applies the typed zoom; until then the box text can differ from the real
				// zoom.
				UpdateAnimationTimeShaftControlScale();
			}
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// 通知动画帧管理控件按下添加动作元素按钮
		/// </summary>
		/// <param name="sequenceGroupElement">兼容组元素对象</param>
		internal void InvokeOnAddNode(SequenceGroupElement sequenceGroupElement)
		{
			// These Invoke methods only pass the request on; manage rows are created in this class
			// solely from the timeline's After…Added events.
			CurrentAnimationSequenceManageControl.InvokeOnAddNode(sequenceGroupElement);
		}

		/// <summary>
		/// 通知动画帧管理控件按下添加播放组按钮
		/// </summary>
		internal void InvokeOnAddPlayerGroup()
		{
			CurrentAnimationSequenceManageControl.InvokeOnAddPlayerGroup();
		}

		/// <summary>
		/// 通知动画帧管理控件按下添加兼容组按钮
		/// </summary>
		/// <param name="playerGroupElement">播放组元素对象</param>
		internal void InvokeOnAddSequenceGroup(PlayerGroupElement playerGroupElement)
		{
			CurrentAnimationSequenceManageControl.InvokeOnAddSequenceGroup(playerGroupElement);
		}

		/// <summary>
		/// 通知动画帧管理控件按下添加关键帧按钮
		/// </summary>
		/// <param name="baseElement"></param>
		internal void InvokeOnAddKeyFrame(BaseElement baseElement)
		{
			CurrentAnimationSequenceManageControl.InvokeOnAddKeyFrame(baseElement);
		}

		#endregion

		#region Private Methods - About Cursor

		/// <summary>
		/// 更新光标
		/// </summary>
		/// <param name="newCursor">新光标对象</param>
		private void UpdateCursor(System.Windows.Input.Cursor newCursor)
		{
			// The cursor is set on the stack panel, so it only shows while the pointer is over the
			// panel.
			SequenceStackPanel.Cursor = newCursor;
		}

		/// <summary>
		/// 重置光标
		/// </summary>
		private void ResetCursor()
		{
			// Restores the plain arrow rather than any cursor that was set before the drag.
			UpdateCursor(Cursors.Arrow);
		}

		#endregion

		#region CurrentAnimationSequenceManageControl Methods

		/// <summary>
		/// 跳转到当前时间轴控件时间轴所在的动作帧
		/// </summary>
		private void GotoTimeShaftFrame()
		{
			Int32 timeShaftFrame;
			// Text that is not a whole number, such as "12a", is ignored and the box keeps that
			// text; a parsed number is assigned to the timeline's TimeShaftFrame unchanged.
			if (Int32.TryParse(CurrentAnimationSequenceManageControl.TimeShaftFrameBox.Text, out timeShaftFrame))
			{
				CurrentAnimationTimeShaftControl.TimeShaftFrame = timeShaftFrame;
			}
		}

		/// <summary>
		/// 更新时间轴文本控件
		/// </summary>
		private void UpdateTimeShaftFrameBox()
		{
			// Written back as plain integer text, the same form GotoTimeShaftFrame parses.
			CurrentAnimationSequenceManageControl.TimeShaftFrameBox.Text = _currentAnimationTimeShaftControl.TimeShaftFrame.ToString();
		}

		/// <summary>
		/// 更新动画时间轴的缩放
		/// </summary>
		private void UpdateAnimationTimeShaftControlScale()
		{
			string scaleString = CurrentAnimationSequenceManageControl.ScaleBox.Text;
			// An empty box leaves the zoom as it is.
			if (string.IsNullOrEmpty(scaleString))
			{
				return;
			}
			// Only leading and trailing '%' and spaces are removed, so "150 %" and " 150%" both
			// become "150", while "1 50" keeps its inner space and fails to parse.
			scaleString = scaleString.Trim(new char[] { '%', ' ' });

			Int32 scale;
			// Zero, negative or non-numeric values leave the zoom untouched, which keeps the
			// factor below strictly positive.
			if (!Int32.TryParse(scaleString, out scale) || scale <= 0)
			{
				return;
			}
			// Percent to factor: 150 gives 1.5, 25 gives 0.25.
			Double canvasXScale = scale / 100.0;

			//  调整横向端点delta值
			Double startDelta;
			Double endDelta;
			Int32 maxDuration;
			// The current horizontal scroll state is read so that only the scale changes;
			// startDelta and maxDuration go back unchanged and endDelta is not passed on.
			_currentAnimationTimeShaftControl.GetHorizontalScrollInfo(out startDelta, out endDelta, out maxDuration);

			_currentAnimationTimeShaftControl.UpdateHorizontalScroll(startDelta, canvasXScale, maxDuration);
		}

		/// <summary>
		/// 更新缩放选择
		/// </summary>
		private void UpdateScaleBox()
		{
			// Inverse of the box parsing: a CanvasXScale of 1.257 gives 125.7, rounded to 126 and
			// shown as "126%", which the parser reads back as 126.
			int scale = (int)Math.Round(_currentAnimationTimeShaftControl.CanvasXScale * 100);
			CurrentAnimationSequenceManageControl.ScaleBox.Text = String.Format("{0}%", scale);
		}

		/// <summary>
		/// 取消激活当前激活的SequenceParameterManageElement对象
		/// </summary>
		private void DeactivateActivatedSequenceParameterManageElement()
		{
			// Activation is the hover highlight; this field tracks the single activated parameter
			// row and is cleared together with the row's flag.
			if (_activatedSequenceParameterManageElement != null)
			{
				_activatedSequenceParameterManageElement.Activated = false;
				_activatedSequenceParameterManageElement = null;
			}
		}

		/// <summary>
		/// 激活指定sequenceParameterManageElement对象
		/// </summary>
		/// <param name="sequenceParameterManageElement">指定SequenceParameterManageElement对象</param>
		public void ActivateSequenceParameterManageElement(SequenceParameterManageElement sequenceParameterManageElement)
		{
			// Re-activating the current row is a no-op; otherwise the previous row loses Activated
			// before the new one gains it. The argument must not be null, since it is dereferenced
			// below.
			if (sequenceParameterManageElement == _activatedSequenceParameterManageElement)
			{
				return;
			}

			DeactivateActivatedSequenceParameterManageElement();

			sequenceParameterManageElement.Activated = true;

			_activatedSequenceParameterManageElement = sequenceParameterManageElement;
		}

		/// <summary>
		/// 取消选中当前选中的SequenceParameterManageElement对象
		/// </summary>
		internal void DeselectSelectedSequenceParameterManageElement()
		{
			// Nothing selected means nothing to clear.
			if (_selectedSequenceParameterManageElement == null)
			{
				return;
			}

			_selectedSequenceParameterManageElement.Selected = false;
			_selectedSequenceParameterManageElement = null;
		}

		/// <summary>
		/// 选中SequenceParameterManageElement对象
		/// </summary>
		/// <param name="sequenceParameterManageElement">选中的SequenceParameterManageElement对象</param>
		/// <param name="selectNodeElement">是否需要选中对应的NodeElement</param>
		public void SelectSequenceParameterManageElement(SequenceParameterManageElement sequenceParameterManageElement, bool selectNodeElement)
		{
			// Returning for the same row keeps repeated clicks from running the upward cascade
			// again.
			if (sequenceParameterManageElement == _selectedSequenceParameterManageElement)
			{
				return;
			}

			// At most one parameter row is selected at a time, so the old one is cleared first.
			DeselectSelectedSequenceParameterManageElement();

			sequenceParameterManageElement.Selected = true;

			_selectedSequenceParameterManageElement = sequenceParameterManageElement;

			// Selection then cascades upward with true, so the parameter's sequence, group and
			// player group are selected in the panel and on the timeline.
			SelectSequenceManageElement(sequenceParameterManageElement.CurrentSequenceManageElement, true);

			if (selectNodeElement)
			{
				// Node sync is optional because calls that start from the timeline's own node
				// selection pass false.
				SelectNodeElement(sequenceParameterManageElement.CurrentNodeElement);
			}
		}

		/// <summary>
		/// 选中指定的NodeElement对象
		/// </summary>
		/// <param name="nodeElement"></param>
		private void SelectNodeElement(NodeElement nodeElement)
		{
			// The timeline selects the node by ID.
			_currentAnimationTimeShaftControl.SelectNodeElement(nodeElement.ID);
		}

		#endregion

		#region SequenceManageControl Methods

		/// <summary>
		/// 取消激活当前激活的SequenceManageElement对象
		/// </summary>
		private void DeactivateActivatedSequenceManageElement()
		{
			// Clears the single hovered sequence row, if any; used when the mouse leaves the
			// panel.
			if (_activatedSequenceManageElement != null)
			{
				_activatedSequenceManageElement.Activated = false;
				_activatedSequenceManageElement = null;
			}
		}

		/// <summary>
		/// 激活指定的SequenceManageElement对象
		/// </summary>
		/// <param name="sequenceManageElement">指定SequenceManageElement对象</param>
		public void ActivateSequenceManageElement(SequenceManageElement sequenceManageElement)
		{
			// Same one-at-a-time hover rule as for parameter rows; the argument must not be null.
			if (sequenceManageElement == _activatedSequenceManageElement)
			{
				return;
			}

			DeactivateActivatedSequenceManageElement();

			sequenceManageElement.Activated = true;

			_activatedSequenceManageElement = sequenceManageElement;
		}

		/// <summary>
		/// 取消选中当前选中的SequenceManageElement对象
		/// </summary>
		private void DeselectSelectedSequenceManageElement()
		{
			// An empty group means nothing is selected; _selectedSequenceManageElement is then
			// null or already cleared.
			if (_selectedSequenceManageElementGroup.Count == 0)
			{
				return;
			}

			//  逐个取消兼容元素的选中状态
			foreach (SequenceManageElement sequenceManageElement in _selectedSequenceManageElementGroup)
			{
				sequenceManageElement.Selected = false;

                // A selected parameter inside any cleared sequence loses its selection too, so no
                // parameter stays selected under an unselected sequence.
                if (_selectedSequenceParameterManageElement != null &&
                    sequenceManageElement.ContainsSequenceParameterManageElement(_selectedSequenceParameterManageElement.ID))
                {
                    DeselectSelectedSequenceParameterManageElement();
                }
			}

			// The list and the primary element are reset together; code elsewhere treats an empty
			// list as "nothing selected".
			_selectedSequenceManageElementGroup.Clear();
			_selectedSequenceManageElement = null;
		}

		/// <summary>
		/// 选中SequenceManageElement对象
		/// </summary>
		/// <param name="sequenceManageElement">选中的SequenceManageElement对象</param>
		/// <param name="selectSequenceElement">是否需要选中对应的SequenceElement对象</param>
		public void SelectSequenceManageElement(SequenceManageElement sequenceManageElement, bool selectSequenceElement)
		{
			// Only the primary element is compared, so clicking the primary row of a
			// multi-selection returns without collapsing it to one row.
			if (sequenceManageElement == _selectedSequenceManageElement)
			{
				return;
			}

            // A plain select replaces the whole multi-selection with a single row.
            DeselectSelectedSequenceManageElement();

            // The row becomes the only member and the primary; next, its group is selected with
            // selectSequenceElement passed up, so a timeline-originated selection does not push
            // the group back either, while the player group step inside it passes true.
            AddToSelectedSequenceManageElementGroup(sequenceManageElement);

			//  自定选中SequenceManageElement对应的SequenceGroupManageElement对象
			SelectSequenceGroupManageElement(sequenceManageElement.CurrentSequenceGroupManageElement, selectSequenceElement);

			//  当前SequenceParameterManageElement不属于当前选中的SequenceManageElement对象时需要取消选中
            if (_selectedSequenceParameterManageElement != null && !_selectedSequenceManageElement.ContainsSequenceParameterManageElement(_selectedSequenceParameterManageElement.ID))
			{
				// At this point _selectedSequenceManageElement is the row just added, so a
				// selected parameter survives only if it lies inside that row.
				DeselectSelectedSequenceParameterManageElement();
			}

			//  同步选中SequenceElement对象
			if (selectSequenceElement)
			{
				// The timeline selects the matching sequence element by ID.
				SelectSequenceElement(sequenceManageElement.CurrentSequenceElement);
			}
		}

		/// <summary>
		/// 选中指定的SequenceElement对象
		/// </summary>
		/// <param name="sequenceElement">指定的SequenceElement对象</param>
		private void SelectSequenceElement(SequenceElement sequenceElement)
		{
			// Single-ID selection on the timeline, as opposed to the list overload used for
			// multi-selection.
			_currentAnimationTimeShaftControl.SelectSequenceElement(sequenceElement.ID);
		}

		/// <summary>
		/// 根据ID获取SequenceManageElement对象
		/// </summary>
		/// <param name="id">指定ID</param>
		/// <returns>获取成功返回SequenceManageElement，否则返回null</returns>
		internal SequenceManageElement GetSequenceManageElement(Int32 id)
		{
			// Each player group is asked in turn and the first one that reports the ID wins; null
			// means no player group holds the sequence.
			foreach (PlayerGroupManageElement playerGroupManageElement in _playerGroupManageElementDic.Values)
			{
				SequenceManageElement sequenceManageElement = playerGroupManageElement.GetSequenceManageElement(id);
				if (sequenceManageElement != null)
				{
					return sequenceManageElement;
				}
			}

			return null;
		}

		/// <summary>
		/// 删除一个SequenceManageElement
		/// </summary>
		/// <param name="id"></param>
		internal void RemoveSequenceManageElement(Int32 id)
		{
			// Unknown IDs do nothing; otherwise removal is asked of the timeline, and the panel
			// row goes away in the AfterSequenceRemoved handler.
			SequenceManageElement sequenceManageElement = GetSequenceManageElement(id);
			if (sequenceManageElement == null)
			{
				return;
			}

			//  让时间轴控件执行移除对象的操作
			_currentAnimationTimeShaftControl.RemoveSequenceElement(sequenceManageElement.ID);
		}

		/// <summary>
		/// 取消选中一个兼容管理元素
		/// </summary>
		/// <param name="sequenceManageElement"></param>
		private void DeselectSequenceManageElement(SequenceManageElement sequenceManageElement)
		{
			// Drops one row from a multi-selection, as used by Ctrl-click and by group
			// deselection.
			sequenceManageElement.Selected = false;

			//  将该兼容元素从选择兼容元素组中移除
			_selectedSequenceManageElementGroup.Remove(sequenceManageElement);
			if (sequenceManageElement == _selectedSequenceManageElement)
			{
				// Removing the primary row promotes the most recently added remaining one; with
				// [A, B, C] and primary C, removing C leaves [A, B] with B primary, and removing
				// the last row leaves null.
				_selectedSequenceManageElement = _selectedSequenceManageElementGroup.Count > 0 ? _selectedSequenceManageElementGroup[_selectedSequenceManageElementGroup.Count - 1] : null;
			}

			//  当前SequenceParameterManageElement不属于当前选中的SequenceManageElement对象时需要取消选中
            if (_selectedSequenceParameterManageElement != null && (_selectedSequenceManageElement == null || !_selectedSequenceManageElement.ContainsSequenceParameterManageElement(_selectedSequenceParameterManageElement.ID)))
			{
				// If no row remains selected, or the new primary does not hold the selected
				// parameter, the parameter is deselected as well.
				DeselectSelectedSequenceParameterManageElement();
			}
		}

		/// <summary>
		/// 增加一个兼容元素到当前选择兼容元素组中
		/// </summary>
		/// <param name="sequenceManageElement"></param>
		private void AddToSelectedSequenceManageElementGroup(SequenceManageElement sequenceManageElement)
		{
			// There is no duplicate check: the Ctrl path tests Contains first, and the other
			// callers clear the group before adding.
			sequenceManageElement.Selected = true;

			//  将该兼容元素增加到当前选择兼容元素组中
			_selectedSequenceManageElementGroup.Add(sequenceManageElement);
			// The last added row becomes primary, which is what the Shift range and Ctrl paths
			// rely on.
			_selectedSequenceManageElement = sequenceManageElement;
		}

		/// <summary>
		/// 选取一定纵向范围内的兼容元素，并增加到当前选择的兼容元素组中，仅在当前选中的兼容组内选取
		/// </summary>
		/// <param name="sequenceManageElement"></param>
		private void SelectSequenceManageElementByRange(SequenceManageElement sequenceManageElement)
		{
            // Shift-click falls back to a plain selection when nothing is selected, no group is
            // selected, or the clicked row lies outside the selected group, so ranges never cross
            // groups.
            if (_selectedSequenceManageElementGroup.Count == 0 ||
                _selectedSequenceGroupManageElement == null ||
				!_selectedSequenceGroupManageElement.ContainsSequenceManageElement(sequenceManageElement.ID))
			{
				SelectSequenceManageElement(sequenceManageElement, true);
				return;
			}

			#region 获取界面已选中的兼容元素的最小和最大纵轴坐标
			Point elementPoint = new Point(0, 0);
			// Rows are compared by the screen Y of their top-left corner, so order follows what
			// the user sees, including the current scroll position.
			Point screenPoint = sequenceManageElement.CurrentSequenceManageControl.PointToScreen(elementPoint);
			Double sequenceManageElementY = screenPoint.Y;
			Double minY = Double.NaN;
			Double maxY = Double.NaN;
			foreach (SequenceManageElement tempSequenceManageElement in _selectedSequenceManageElementGroup)
			{
				Point tempScreenPoint = tempSequenceManageElement.CurrentSequenceManageControl.PointToScreen(elementPoint);
				Double tempSequenceManageElementY = tempScreenPoint.Y;

				// NaN seeds let the first selected row set both bounds.
				if (Double.IsNaN(minY) || tempSequenceManageElementY < minY)
				{
					minY = tempSequenceManageElementY;
				}

				if (Double.IsNaN(maxY) || tempSequenceManageElementY > maxY)
				{
					maxY = tempSequenceManageElementY;
				}
			}
			#endregion

			//  在最小和最大纵轴坐标之间的所有兼容元素都成为新的选中对象
			DeselectSelectedSequenceManageElement();
			// The range spans the clicked row and every selected one; selected tops at 200 and 260
			// with a click at 140 give 140 to 260.
			Double sequenceManageElementMinY = Math.Min(sequenceManageElementY, minY);
			Double sequenceManageElementMaxY = Math.Max(sequenceManageElementY, maxY);

			//  先选择当前兼容组内位于纵向范围内的兼容元素
			SelectSequenceManageElementByRange(_selectedSequenceGroupManageElement.SequenceManageElements, sequenceManageElementMinY, sequenceManageElementMaxY);

			//  收集这些兼容元素对应的轨迹元素，并全部设置为选中
			List<Int32> sequenceIDs = _selectedSequenceManageElementGroup.ConvertAll<Int32>(tempSequenceManageElement => tempSequenceManageElement.ID);
			// The whole range is sent to the timeline in one call, keeping both selections equal.
			_currentAnimationTimeShaftControl.SelectSequenceElement(sequenceIDs);
		}

		/// <summary>
		/// 选取一定纵向范围内的兼容元素，并增加到当前选择的兼容元素组中，仅在兼容组内选取
		/// </summary>
		/// <param name="sequenceManageElements">兼容元素对象集合</param>
		/// <param name="minY">最小纵轴坐标</param>
		/// <param name="maxY">最大纵轴坐标</param>
		private void SelectSequenceManageElementByRange(IEnumerable<SequenceManageElement> sequenceManageElements, Double minY, Double maxY)
		{
			// Walks the rows of the selected sequence group and adds those whose top lies within
			// minY to maxY inclusive, in the group's order, so the last match becomes primary.
			Point elementPoint = new Point(0, 0);
			foreach (SequenceManageElement tempSequenceManageElement in _selectedSequenceGroupManageElement.SequenceManageElements)
			{
				Point tempScreenPoint = tempSequenceManageElement.CurrentSequenceManageControl.PointToScreen(elementPoint);
				Double tempSequenceManageElementY = tempScreenPoint.Y;

				// Rows outside the range are skipped.
				if (tempSequenceManageElementY < minY || tempSequenceManageElementY > maxY)
				{
					continue;
				}

				AddToSelectedSequenceManageElementGroup(tempSequenceManageElement);
			}
		}

		/// <summary>
		/// 更新当前选中兼容元素组的状态，会根据当前选择的兼容元素和按住的按键调整兼容元素组
		/// 该方法一般在SequenceManageElement元素上按下鼠标时被调用
		/// </summary>
		internal void UpdateSelectedSequenceManageElementGroup(SequenceManageElement sequenceManageElement)
		{
			//  如果同时按下了Ctrl按键
			if (Helper.CheckControlKeyPressed())
			{
				// Ctrl toggles one row and leaves the others; it does not cascade to groups.
				if (_selectedSequenceManageElementGroup.Contains(sequenceManageElement))
				{
					DeselectSequenceManageElement(sequenceManageElement);
				}
				else
				{
                    AddToSelectedSequenceManageElementGroup(sequenceManageElement);
				}

                //  收集这些兼容元素对应的轨迹元素，并全部设置为选中
                List<Int32> sequenceIDs = _selectedSequenceManageElementGroup.ConvertAll<Int32>(tempSequenceManageElement => tempSequenceManageElement.ID);
                // After the toggle the full current selection, possibly empty, is pushed to the
                // timeline.
                CurrentAnimationTimeShaftControl.SelectSequenceElement(sequenceIDs);
			}
			//  如果同时按下了Shift按键
			else if (Helper.CheckShiftKeyPressed())
			{
				// Shift extends from the current selection to the clicked row.
				SelectSequenceManageElementByRange(sequenceManageElement);
			}
			//  否则直接选中
			else
			{
				// A plain click selects only this row and syncs the timeline.
				SelectSequenceManageElement(sequenceManageElement, true);
			}
		}

		#endregion

		#region SequenceGroupManageControl Methods

		/// <summary>
		/// 取消激活当前激活的SequenceGroupManageElement对象
		/// </summary>
		private void DeactivateActivatedSequenceGroupManageElement()
		{
			// Clears the single hovered group row, if any.
			if (_activatedSequenceGroupManageElement != null)
			{
				_activatedSequenceGroupManageElement.Activated = false;
				_activatedSequenceGroupManageElement = null;
			}
		}

		/// <summary>
		/// 激活指定的SequenceGroupManageElement对象
		/// </summary>
		/// <param name="sequenceGroupManageElement">指定SequenceGroupManageElement对象</param>
		public void ActivateSequenceGroupManageElement(SequenceGroupManageElement sequenceGroupManageElement)
		{
			// One hovered group at a time; the argument must not be null.
			if (sequenceGroupManageElement == _activatedSequenceGroupManageElement)
			{
				return;
			}

			DeactivateActivatedSequenceGroupManageElement();

			sequenceGroupManageElement.Activated = true;

			_activatedSequenceGroupManageElement = sequenceGroupManageElement;
		}

		/// <summary>
		/// 选中指定的SequenceGroupElement对象
		/// </summary>
		/// <param name="sequenceGroupID"></param>
		private void SelectSequenceGroupElement(Int32 sequenceGroupID)
		{
			// Single-ID group selection on the timeline.
			_currentAnimationTimeShaftControl.SelectSequenceGroupElement(sequenceGroupID);
		}

		/// <summary>
		/// 取消选中当前选中的SequenceGroupManageElement对象
		/// </summary>
		private void DeselectSelectedSequenceGroupManageElement()
		{
            // Nothing to clear when the list is empty.
            if (_selectedSequenceGroupManageElementGroup.Count == 0)
            {
                return;
            }

            //  逐个取消所有的SequenceGroupManageElement已选对象选中状态
            foreach (SequenceGroupManageElement sequenceGroupManageElement in _selectedSequenceGroupManageElementGroup)
            {
                sequenceGroupManageElement.Selected = false;

                //  取消所有包含于该SequenceGroupManageElement的SequenceManageElement对象的选中状态
                foreach (SequenceManageElement sequenceManageElement in _selectedSequenceManageElementGroup.ToArray())
                {
                    // The inner loop walks a ToArray copy because DeselectSequenceManageElement
                    // removes entries from _selectedSequenceManageElementGroup while it runs.
                    if (sequenceGroupManageElement.ContainsSequenceManageElement(sequenceManageElement.ID))
                    {
                        DeselectSequenceManageElement(sequenceManageElement);
                    }
                }
            }

            // List and primary are reset together, as for sequences.
            _selectedSequenceGroupManageElementGroup.Clear();
            _selectedSequenceGroupManageElement = null;
		}

		/// <summary>
		/// 选中指定的SequenceGroupManageElement对象
		/// </summary>
		/// <param name="sequenceGroupManageElement">指定的SequenceGroupManageElement对象</param>
		/// <param name="selectSequenceGroupElement">是否需要选中对应的SequenceGroupElement对象</param>
		internal void SelectSequenceGroupManageElement(SequenceGroupManageElement sequenceGroupManageElement, bool selectSequenceGroupElement)
		{
			// Only the primary group is compared, so reselecting it returns early without touching
			// a multi-selection.
			if (sequenceGroupManageElement == _selectedSequenceGroupManageElement)
			{
				return;
			}

            DeselectSelectedSequenceGroupManageElement();

            // The group becomes the only selected group; next, its player group is selected and
            // synced to the timeline.
            AddToSelectedSequenceGroupManageElementGroup(sequenceGroupManageElement);

			//  自动选中SequenceGroupManageElement对象对应的PlayerGroupManageElement对象
			SelectPlayerGroupManageElement(sequenceGroupManageElement.CurrentPlayerGroupManageElement, true);

            //  取消未包含于SequenceGroupManageElement的SequenceManageElement对象的选中状态
            foreach (SequenceManageElement sequenceManageElement in _selectedSequenceManageElementGroup.ToArray())
            {
                // Selected sequence rows from other groups are dropped, so sequence selections
                // stay within the selected group.
                if (!sequenceGroupManageElement.ContainsSequenceManageElement(sequenceManageElement.ID))
                {
                    DeselectSequenceManageElement(sequenceManageElement);
                }
            }

			//  同步选中SequenceGroupElement
			if (selectSequenceGroupElement)
			{
				// The timeline selects the group element by ID.
				SelectSequenceGroupElement(sequenceGroupManageElement.ID);
			}
		}

		/// <summary>
		/// 取消选中一个兼容组管理元素
		/// </summary>
		/// <param name="sequenceGroupManageElement"></param>
		private void DeselectSequenceGroupManageElement(SequenceGroupManageElement sequenceGroupManageElement)
		{
			// Removes one group from a multi-selection, as used by Ctrl-click and player group
			// changes.
			sequenceGroupManageElement.Selected = false;

            //  将该兼容组元素从选择该兼容组元素组中移除
            _selectedSequenceGroupManageElementGroup.Remove(sequenceGroupManageElement);
            if (sequenceGroupManageElement == _selectedSequenceGroupManageElement)
            {
                // Promotes the most recently added remaining group, or null when none is left, the
                // same rule as for sequence rows.
                _selectedSequenceGroupManageElement = _selectedSequenceGroupManageElementGroup.Count > 0 ? _selectedSequenceGroupManageElementGroup[_selectedSequenceGroupManageElementGroup.Count - 1] : null;
            }

            //  取消包含于该SequenceGroupManageElement的SequenceManageElement对象的选中状态
            foreach (SequenceManageElement sequenceManageElement in _selectedSequenceManageElementGroup.ToArray())
            {
                // Sequence rows inside the removed group lose their selection as well.
                if (sequenceGroupManageElement.ContainsSequenceManageElement(sequenceManageElement.ID))
                {
                    DeselectSequenceManageElement(sequenceManageElement);
                }
            }
		}

		/// <summary>
		/// 增加一个兼容组元素到当前选择兼容组元素组中
		/// </summary>
		/// <param name="sequenceGroupManageElement"></param>
		private void AddToSelectedSequenceGroupManageElementGroup(SequenceGroupManageElement sequenceGroupManageElement)
		{
			// No duplicate check here either; callers test Contains or clear the list first.
			sequenceGroupManageElement.Selected = true;

			//  将该兼容组元素增加到当前选择兼容组元素组中
			_selectedSequenceGroupManageElementGroup.Add(sequenceGroupManageElement);
			_selectedSequenceGroupManageElement = sequenceGroupManageElement;
		}

		/// <summary>
		/// 选取一定纵向范围内的兼容组元素，并增加到当前选择的兼容组元素组中
		/// </summary>
		/// <param name="sequenceGroupManageElement"></param>
		private void SelectSequenceGroupManageElementByRange(SequenceGroupManageElement sequenceGroupManageElement)
		{
            // Shift-click falls back to a plain selection unless groups are already selected and
            // the clicked group lies in the selected player group, so ranges stay within one
            // player group.
            if (_selectedSequenceGroupManageElementGroup.Count == 0 ||
                _selectedPlayerGroupManageElement == null ||
				!_selectedPlayerGroupManageElement.ContainsSequenceGroupManageElement(sequenceGroupManageElement.ID))
			{
				SelectSequenceGroupManageElement(sequenceGroupManageElement, true);
				return;
			}

			#region 获取界面已选中的兼容组元素的最小和最大纵轴坐标
			Point elementPoint = new Point(0, 0);
			// Groups are ordered by the screen Y of their controls' top-left corners.
			Point screenPoint = sequenceGroupManageElement.CurrentSequenceGroupManageControl.PointToScreen(elementPoint);
			Double sequenceGroupManageElementY = screenPoint.Y;
			Double minY = Double.NaN;
			Double maxY = Double.NaN;
			foreach (SequenceGroupManageElement tempSequenceGroupManageElement in _selectedSequenceGroupManageElementGroup)
			{
				Point tempScreenPoint = tempSequenceGroupManageElement.CurrentSequenceGroupManageControl.PointToScreen(elementPoint);
				Double tempSequenceGroupManageElementY = tempScreenPoint.Y;

				if (Double.IsNaN(minY) || tempSequenceGroupManageElementY < minY)
				{
					minY = tempSequenceGroupManageElementY;
				}

				if (Double.IsNaN(maxY) || tempSequenceGroupManageElementY > maxY)
				{
					maxY = tempSequenceGroupManageElementY;
				}
			}
			#endregion

			//  在最小和最大纵轴坐标之间的所有兼容组元素都成为新的选中对象
			DeselectSelectedSequenceGroupManageElement();
			// The range covers the clicked group and all selected ones, e.g. selected at 300 and
			// 420 with a click at 500 give 300 to 500.
			Double sequenceGroupManageElementMinY = Math.Min(sequenceGroupManageElementY, minY);
			Double sequenceGroupManageElementMaxY = Math.Max(sequenceGroupManageElementY, maxY);

			//  选择当前播放组内位于纵向范围内的兼容组元素
			SelectSequenceGroupManageElementByRange(_selectedPlayerGroupManageElement.SequenceGroupManageElements, sequenceGroupManageElementMinY, sequenceGroupManageElementMaxY);

			//  收集这些兼容组元素对应的轨迹组元素，并全部设置为选中
			List<Int32> sequenceGroupIDs = _selectedSequenceGroupManageElementGroup.ConvertAll<Int32>(tempSequenceGroupManageElement => tempSequenceGroupManageElement.ID);
			// The whole group range is sent to the timeline in one call.
			_currentAnimationTimeShaftControl.SelectSequenceGroupElement(sequenceGroupIDs);
		}

		/// <summary>
		/// 选取一定纵向范围内的兼容组元素，并增加到当前选择的兼容组元素组中，仅在播放组内选取
		/// </summary>
		/// <param name="sequenceGroupManageElements">兼容组元素对象集合</param>
		/// <param name="minY">最小纵轴坐标</param>
		/// <param name="maxY">最大纵轴坐标</param>
		private void SelectSequenceGroupManageElementByRange(IEnumerable<SequenceGroupManageElement> sequenceGroupManageElements, Double minY, Double maxY)
		{
			Point elementPoint = new Point(0, 0);
			// Walks the groups of the selected player group, adding those whose top lies within
			// the inclusive range.
			foreach (SequenceGroupManageElement tempSequenceGroupManageElement in _selectedPlayerGroupManageElement.SequenceGroupManageElements)
			{
				Point tempScreenPoint = tempSequenceGroupManageElement.CurrentSequenceGroupManageControl.PointToScreen(elementPoint);
				Double tempSequenceGroupManageElementY = tempScreenPoint.Y;

				if (tempSequenceGroupManageElementY < minY || tempSequenceGroupManageElementY > maxY)
				{
					continue;
				}

				AddToSelectedSequenceGroupManageElementGroup(tempSequenceGroupManageElement);
			}
		}

		/// <summary>
		/// 更新当前选中兼容组元素组的状态，会根据当前选择的兼容组元素和按住的按键调整兼容组元素组
		/// 该方法一般在SequenceGroupManageElement元素上按下鼠标时被调用
		/// </summary>
		internal void UpdateSelectedSequenceGroupManageElementGroup(SequenceGroupManageElement sequenceGroupManageElement)
		{
			//  如果同时按下了Ctrl按键
			if (Helper.CheckControlKeyPressed())
			{
				// Ctrl toggles one group, then the full selection is pushed to the timeline.
				if (_selectedSequenceGroupManageElementGroup.Contains(sequenceGroupManageElement))
				{
					DeselectSequenceGroupManageElement(sequenceGroupManageElement);
				}
				else
				{
					AddToSelectedSequenceGroupManageElementGroup(sequenceGroupManageElement);
				}

                //  收集这些SequenceGroup对应的轨迹组，并全部设置为选中
                List<Int32> sequenceGroupIDs = _selectedSequenceGroupManageElementGroup.ConvertAll<Int32>(tempSequenceGroupManageElement => tempSequenceGroupManageElement.ID);
                CurrentAnimationTimeShaftControl.SelectSequenceGroupElement(sequenceGroupIDs);
			}
			//  如果同时按下了Shift按键
			else if (Helper.CheckShiftKeyPressed())
			{
				// Shift extends the group selection within the player group.
				SelectSequenceGroupManageElementByRange(sequenceGroupManageElement);
			}
			//  否则直接选中
			else
			{
				// A plain click clears a multi-selection first, because
				// SelectSequenceGroupManageElement returns early for the primary group; with A and
				// B selected and B primary, clicking B clears both and selects only B.
				if (_selectedSequenceGroupManageElementGroup.Count > 1)
				{
					DeselectSelectedSequenceGroupManageElement();
				}
				SelectSequenceGroupManageElement(sequenceGroupManageElement, true);
			}
		}

		/// <summary>
		/// 添加兼容组
		/// </summary>
		/// <param name="sequenceGroupElement">兼容组元素的对象</param>
		private void AddSequenceGroupManageElement(SequenceGroupElement sequenceGroupElement)
		{
			// A new group needs its player group's manage element; without it the group is
			// dropped.
			PlayerGroupManageElement playerGroupManageElement = GetPlayerGroupManageElement(sequenceGroupElement.CurrentPlayerGroupElement.ID);
			if (playerGroupManageElement == null)
			{
				return;
			}

			SequenceGroupManageElement sequenceGroupManageElement = new SequenceGroupManageElement(playerGroupManageElement, sequenceGroupElement);

			// Every stored custom group button is added before the group is registered, so groups
			// created later get the same buttons as existing ones.
			foreach (CustomToolButtonConfigItem customToolButtonConfigItem in _sequenceGroupCustomToolButtonConfigItemDic.Values)
			{
				sequenceGroupManageElement.CurrentSequenceGroupManageControl.AddCustomToolButton(customToolButtonConfigItem);
			}

			playerGroupManageElement.AddSequenceGroupManageElement(sequenceGroupManageElement);
		}

		/// <summary>
		/// 移除兼容组
		/// </summary>
		/// <param name="sequenceGroupElement">兼容组元素的对象</param>
		private void RemoveSequenceGroupManageElement(SequenceGroupElement sequenceGroupElement)
		{
			PlayerGroupManageElement playerGroupManageElement = GetPlayerGroupManageElement(sequenceGroupElement.CurrentPlayerGroupElement.ID);
			if (playerGroupManageElement == null)
			{
				return;
			}

			// The player group removes the row by the group's ID.
			playerGroupManageElement.RemoveSequenceGroupManageElement(sequenceGroupElement.ID);
		}

		/// <summary>
		/// 获取指定ID的兼容组的管理元素对象
		/// </summary>
		/// <param name="id">指定ID</param>
		/// <returns>获取成功返回兼容组的管理元素对象，失败返回null</returns>
		internal SequenceGroupManageElement GetSequenceGroupManageElement(Int32 id)
		{
			// First player group reporting the ID wins; null when none does.
			foreach (PlayerGroupManageElement playerGroupManageElement in _playerGroupManageElementDic.Values)
			{
				SequenceGroupManageElement sequenceGroupManageElement = playerGroupManageElement.GetSequenceGroupManageElement(id);
				if (sequenceGroupManageElement != null)
				{
					return sequenceGroupManageElement;
				}
			}

			return null;
		}

		/// <summary>
		/// 移除指定ID的兼容组
		/// </summary>
		/// <param name="id">指定ID</param>
		internal void RemoveSequenceGroupManageElement(Int32 id)
		{
			// Unknown IDs do nothing; the panel row is removed by the AfterSequenceGroupRemoved
			// handler after the timeline acts.
			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(id);
			if (sequenceGroupManageElement == null)
			{
				return;
			}

			//  让时间轴控件执行移除对象的操作
			_currentAnimationTimeShaftControl.RemoveSequenceGroupElement(sequenceGroupManageElement.ID);
		}

		/// <summary>
		/// 添加兼容组ToolButton
		/// </summary>
		/// <param name="buttonName">控件名称</param>
		/// <param name="tooltip">按钮提示</param>
		/// <param name="toggleOnImage">按钮打开时的图片</param>
		/// <param name="toggleOffImage">按钮关闭时的图片</param>
		internal void AddSequenceGroupCustomToolButton(String buttonName, String tooltip, Bitmap toggleOnImage, Bitmap toggleOffImage)
		{
			// A name that is already registered is ignored, so the first registration keeps its
			// tooltip and images.
			if (_sequenceGroupCustomToolButtonConfigItemDic.ContainsKey(buttonName))
			{
				return;
			}

			// The bitmaps are converted once, and the single config item is shared by every group
			// control.
			ImageSource toggleOnImageSource = Helper.Bitmap2ImageSource(toggleOnImage);
			ImageSource toggleOffImageSource = Helper.Bitmap2ImageSource(toggleOffImage);
			CustomToolButtonConfigItem customToolButtonConfigItem = new CustomToolButtonConfigItem(buttonName)
			{
				Tooltip = tooltip,
				ToggleOnImage = toggleOnImageSource,
				ToggleOffImage = toggleOffImageSource
			};

			// Stored so groups added later receive the button in AddSequenceGroupManageElement.
			_sequenceGroupCustomToolButtonConfigItemDic[buttonName] = customToolButtonConfigItem;

			//  给现有的兼容组都添加该按钮
			foreach (PlayerGroupManageElement playerGroupManageElement in _playerGroupManageElementDic.Values)
			{
				// Existing groups in every player group get the button now.
				foreach (SequenceGroupManageElement sequenceGroupManageElement in playerGroupManageElement.SequenceGroupManageElements)
				{
					sequenceGroupManageElement.CurrentSequenceGroupManageControl.AddCustomToolButton(customToolButtonConfigItem);
				}
			}
		}

		/// <summary>
		/// 移除兼容组ToolButton
		/// </summary>
		/// <param name="buttonName">需要移除的自定义按钮的键名</param>
		internal void RemoveSequenceGroupCustomToolButton(String buttonName)
		{
			// Removing an unknown name is harmless for the dictionary, and every group control is
			// still asked to remove it.
			_sequenceGroupCustomToolButtonConfigItemDic.Remove(buttonName);

			//  给现有的兼容组都移除该按钮
			foreach (PlayerGroupManageElement playerGroupManageElement in _playerGroupManageElementDic.Values)
			{
				foreach (SequenceGroupManageElement sequenceGroupManageElement in playerGroupManageElement.SequenceGroupManageElements)
				{
					sequenceGroupManageElement.CurrentSequenceGroupManageControl.RemoveCustomToolButton(buttonName);
				}
			}
		}

		/// <summary>
		/// 更新兼容组上ToggleButton的状态
		/// </summary>
		/// <param name="sequenceGroupID">指定的兼容组元素ID</param>
		/// <param name="buttonName">指定的按钮名称</param>
		/// <param name="isOn">该按钮是否已经按下</param>
		internal void UpdateSequenceGroupCustomToolButtonToggleState(Int32 sequenceGroupID, String buttonName, Boolean isOn)
		{
			// Unknown group IDs are ignored.
			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupID);
			if (sequenceGroupManageElement != null)
			{
				sequenceGroupManageElement.CurrentSequenceGroupManageControl.UpdateCustomToolButtonToggleState(buttonName, isOn);
			}
		}

		#endregion

		#region PlayerGroupManageControl Methods

		/// <summary>
		/// 增加一个播放组
		/// </summary>
		/// <param name="playerGroupManageElement"></param>
		private void AddPlayerGroupManageElement(PlayerGroupManageElement playerGroupManageElement)
		{
			// Stored custom player-group buttons are attached before the element becomes reachable
			// through the dictionary.
			foreach (KeyValuePair<String, CustomToolButtonConfigItem> value in _playerGroupCustomToolButtonConfigItemDic)
			{
				playerGroupManageElement.CurrentPlayerGroupManageControl.AddCustomToolButton(value.Value);
			}

			// Indexer assignment means a second element with the same ID replaces the first entry.
			_playerGroupManageElementDic[playerGroupManageElement.ID] = playerGroupManageElement;
		}

		/// <summary>
		/// 通过播放组的ID删除一个播放组
		/// </summary>
		/// <param name="playerGroupID"></param>
		private void RemovePlayerGroupManageElement(Int32 playerGroupID)
		{
			// Unknown IDs are ignored.
			PlayerGroupManageElement playerGroupManageElement = GetPlayerGroupManageElement(playerGroupID);
			if (playerGroupManageElement == null)
			{
				return;
			}

			RemovePlayerGroupManageElement(playerGroupManageElement);
		}

		/// <summary>
		/// 通过播放组管理元素对象删除一个播放组
		/// </summary>
		/// <param name="playerGroupManageElement"></param>
		private void RemovePlayerGroupManageElement(PlayerGroupManageElement playerGroupManageElement)
		{
			// The entry is dropped from the dictionary first, so lookups stop finding it, and then
			// the element's Uninit runs.
			_playerGroupManageElementDic.Remove(playerGroupManageElement.ID);
			playerGroupManageElement.Uninit();
		}

		/// <summary>
		/// 根据ID检索播放组管理控件
		/// </summary>
		/// <param name="id"></param>
		/// <returns>指定ID的播放组管理元素对象，若不存在则返回null</returns>
		internal PlayerGroupManageElement GetPlayerGroupManageElement(Int32 id)
		{
			// Returns null instead of throwing for unknown IDs.
			if (_playerGroupManageElementDic.ContainsKey(id))
			{
				return _playerGroupManageElementDic[id];
			}

			return null;
		}

		/// <summary>
		/// 取消激活当前激活的PlayerGroupManageElement对象
		/// </summary>
		private void DeactivateActivatedPlayerGroupManageElement()
		{
			// Clears the single hovered player group row, if any.
			if (_activatedPlayerGroupManageElement != null)
			{
				_activatedPlayerGroupManageElement.Activated = false;
				_activatedPlayerGroupManageElement = null;
			}
		}

		/// <summary>
		/// 激活指定的PlayerGroupManageElement对象
		/// </summary>
		/// <param name="playerGroupManageElement">指定的PlayerGroupManageElement对象</param>
		public void ActivatePlayerGroupManageElement(PlayerGroupManageElement playerGroupManageElement)
		{
			// One hovered player group at a time; the argument must not be null.
			if (playerGroupManageElement == _activatedPlayerGroupManageElement)
			{
				return;
			}

			DeactivateActivatedPlayerGroupManageElement();

			playerGroupManageElement.Activated = true;

			_activatedPlayerGroupManageElement = playerGroupManageElement;
		}

		/// <summary>
		/// 选中指定的PlayerGroupElement对象
		/// </summary>
		/// <param name="playerGroupID"></param>
		private void SelectPlayerGroupElement(Int32 playerGroupID)
		{
			// Single-ID player group selection on the timeline.
			_currentAnimationTimeShaftControl.SelectPlayerGroupElement(playerGroupID);
		}

		/// <summary>
		/// 取消选中当前选中的PlayerGroupManageElement对象
		/// </summary>
		private void DeselectSelectedPlayerGroupManageElement()
		{
			// Only one player group is selected at a time, so null means nothing to clear.
			if (_selectedPlayerGroupManageElement == null)
			{
				return;
			}

			//  取消选中该对象下的所有兼容组
            foreach (SequenceGroupManageElement sequenceGroupManageElement in _selectedSequenceGroupManageElementGroup.ToArray())
            {
                // Selected groups inside the outgoing player group are deselected, which in turn
                // drops their selected sequence rows.
                if (_selectedPlayerGroupManageElement.ContainsSequenceGroupManageElement(sequenceGroupManageElement.ID))
                {
                    DeselectSequenceGroupManageElement(sequenceGroupManageElement);
                }
            }

			_selectedPlayerGroupManageElement.Selected = false;
			_selectedPlayerGroupManageElement = null;
		}

		/// <summary>
		/// 选中指定的PlayerGroupManageElement对象
		/// </summary>
		/// <param name="playerGroupManageElement">指定的PlayerGroupManageElement对象</param>
		/// <param name="selectPlayerGroupElement">是否需要选中对应的PlayerGroupElement对象</param>
		internal void SelectPlayerGroupManageElement(PlayerGroupManageElement playerGroupManageElement, bool selectPlayerGroupElement)
		{
			// Reselecting the current player group does nothing.
			if (playerGroupManageElement == _selectedPlayerGroupManageElement)
			{
				return;
			}

			DeselectSelectedPlayerGroupManageElement();

			playerGroupManageElement.Selected = true;

			// Recorded before the loop below, which tests membership against the new player group.
			_selectedPlayerGroupManageElement = playerGroupManageElement;

            //  取消未包含于PlayerGroupManageElement的SequenceGroupManageElement对象的选中状态
            foreach (SequenceGroupManageElement sequenceGroupManageElement in _selectedSequenceGroupManageElementGroup.ToArray())
            {
                // Selected groups from other player groups are dropped, so every selected group
                // belongs to the selected player group.
                if (!_selectedPlayerGroupManageElement.ContainsSequenceGroupManageElement(sequenceGroupManageElement.ID))
                {
                    DeselectSequenceGroupManageElement(sequenceGroupManageElement);
                }
            }

			//  同步选中PlayerGroupElement
			if (selectPlayerGroupElement)
			{
				// The timeline selects the player group element by ID.
				SelectPlayerGroupElement(playerGroupManageElement.ID);
			}
		}

		/// <summary>
		/// 获取指定ID兼容组在播放组内管理控件内的索引
		/// </summary>
		/// <param name="id"></param>
		/// <returns>获取成功则返回索引值，失败则返回-1</returns>
		internal Int32 GetSequenceGroupControlIndex(Int32 id)
		{
			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(id);
			if (sequenceGroupManageElement == null)
			{
				return -1;
			}

			Int32 index;
			// The position comes from the player group control; -1 when either the group or its
			// control cannot be found.
			if (sequenceGroupManageElement.CurrentPlayerGroupManageElement.CurrentPlayerGroupManageControl.GetSequenceGroupManageControl(id, out index) == null)
			{
				return -1;
			}

			return index;
		}

		/// <summary>
		/// 修改一个兼容组在播放组内管理控件内的索引
		/// </summary>
		/// <param name="id"></param>
		/// <param name="index"></param>
		internal Boolean UpdateSequenceGroupManageControlIndex(Int32 id, Int32 index)
		{
			// False when the group is unknown or its control is missing.
			SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(id);
			if (sequenceGroupManageElement == null)
			{
				return false;
			}

			PlayerGroupManageControl playerGroupManageControl = sequenceGroupManageElement.CurrentPlayerGroupManageElement.CurrentPlayerGroupManageControl;
			Int32 originalIndex;
			SequenceGroupManageControl sequenceGroupManageControl = playerGroupManageControl.GetSequenceGroupManageControl(id, out originalIndex);
			if (sequenceGroupManageControl == null)
			{
				return false;
			}

			// The control is taken out before it is reinserted, so index counts positions with the
			// control already removed.
			playerGroupManageControl.RemoveSequenceGroupManageControl(sequenceGroupManageControl);
			playerGroupManageControl.InsertSequenceGroupManageControl(index, sequenceGroupManageControl);
			return true;
		}

		/// <summary>
		/// 交换两个兼容组在播放组内管理控件内的索引
		/// </summary>
		/// <param name="id1"></param>
		/// <param name="id2"></param>
		/// <returns></returns>
		internal Boolean ExchangeSequenceGroupManageControl(Int32 id1, Int32 id2)
		{
			// Swapping a group with itself is rejected.
			if (id1 == id2)
			{
				return false;
			}

			SequenceGroupManageElement sequenceGroupManageElement1 = GetSequenceGroupManageElement(id1);
			SequenceGroupManageElement sequenceGroupManageElement2 = GetSequenceGroupManageElement(id2);
			// Both groups must exist and share a player group, since only controls within one
			// player group control can swap.
			if (sequenceGroupManageElement1 == null || sequenceGroupManageElement2 == null || sequenceGroupManageElement1.CurrentPlayerGroupManageElement != sequenceGroupManageElement2.CurrentPlayerGroupManageElement)
			{
				return false;
			}

			PlayerGroupManageControl playerGroupManageControl = sequenceGroupManageElement1.CurrentPlayerGroupManageElement.CurrentPlayerGroupManageControl;
			Int32 originalIndex1;
			SequenceGroupManageControl sequenceGroupManageControl1 = playerGroupManageControl.GetSequenceGroupManageControl(id1, out originalIndex1);
			Int32 originalIndex2;
			SequenceGroupManageControl sequenceGroupManageControl2 = playerGroupManageControl.GetSequenceGroupManageControl(id2, out originalIndex2);
			if (sequenceGroupManageControl1 == null || sequenceGroupManageControl2 == null)
			{
				return false;
			}

			//  按照索引的大小重新安排
			Int32 index = originalIndex1;
			// The control at the lower index is reinserted later at the higher index, and the
			// other one goes to the lower index first, so the higher index still exists when the
			// second insert runs. In [A, B, C, D], swapping B (1) and D (3) removes both to give
			// [A, C], inserts D at 1 giving [A, D, C], then B at 3 giving [A, D, C, B].
			SequenceGroupManageControl comparedControl = sequenceGroupManageControl1;
			Int32 comparedIndex = originalIndex2;
			SequenceGroupManageControl comparingControl = sequenceGroupManageControl2;
			if (originalIndex1 > originalIndex2)
			{
				index = originalIndex2;
				comparedControl = sequenceGroupManageControl2;
				comparedIndex = originalIndex1;
				comparingControl = sequenceGroupManageControl1;
			}

			// Both are removed before either is inserted, so neither insert position is shifted by
			// the other control still being in the list.
			playerGroupManageControl.RemoveSequenceGroupManageControl(sequenceGroupManageControl1);
			playerGroupManageControl.RemoveSequenceGroupManageControl(sequenceGroupManageControl2);
			playerGroupManageControl.InsertSequenceGroupManageControl(index, comparingControl);
			playerGroupManageControl.InsertSequenceGroupManageControl(comparedIndex, comparedControl);
			return true;
		}

		/// <summary>
		/// 增加播放组ToolButton
		/// </summary>
		/// <param name="buttonName">控件名称</param>
		/// <param name="tooltip">按钮提示</param>
		/// <param name="toggleOnImage">按钮打开时的图片</param>
		/// <param name="toggleOffImage">按钮关闭时的图片</param>
		internal void AddPlayerGroupCustomToolButton(String buttonName, String tooltip, Bitmap toggleOnImage, Bitmap toggleOffImage)
		{
			// Duplicate names are ignored, keeping the first registration.
			if (_playerGroupCustomToolButtonConfigItemDic.ContainsKey(buttonName))
			{
				return;
			}

			// Converted once; the config item is shared by every player group control.
			ImageSource toggleOnImageSource = Helper.Bitmap2ImageSource(toggleOnImage);
			ImageSource toggleOffImageSource = Helper.Bitmap2ImageSource(toggleOffImage);
			CustomToolButtonConfigItem customToolButtonConfigItem = new CustomToolButtonConfigItem(buttonName)
			{
				Tooltip = tooltip,
				ToggleOnImage = toggleOnImageSource,
				ToggleOffImage = toggleOffImageSource
			};

			// Stored so player groups added later get the button in AddPlayerGroupManageElement.
			_playerGroupCustomToolButtonConfigItemDic[buttonName] = customToolButtonConfigItem;

			//  给现有的播放组都添加该按钮
			foreach (PlayerGroupManageElement playerGroupManageElement in _playerGroupManageElementDic.Values)
			{
				// Existing player groups get the button now.
				playerGroupManageElement.CurrentPlayerGroupManageControl.AddCustomToolButton(customToolButtonConfigItem);
			}
		}

		/// <summary>
		/// 移除播放组ToolButton
		/// </summary>
		/// <param name="buttonName">需要移除的自定义按钮的键名</param>
		internal void RemovePlayerGroupCustomToolButton(String buttonName)
		{
			// Every player group control is asked to remove the name, even if it was never
			// registered.
			_playerGroupCustomToolButtonConfigItemDic.Remove(buttonName);

			//  给现有的播放组都移除该按钮
			foreach (PlayerGroupManageElement playerGroupManageElement in _playerGroupManageElementDic.Values)
			{
				playerGroupManageElement.CurrentPlayerGroupManageControl.RemoveCustomToolButton(buttonName);
			}
		}

		/// <summary>
		/// 更新播放组上ToggleButton的状态
		/// </summary>
		/// <param name="playerGroupID">指定的播放组元素ID</param>
		/// <param name="buttonName">指定的按钮名称</param>
		/// <param name="isOn">该按钮是否已经按下</param>
		internal void UpdatePlayerGroupCustomToolButtonToggleState(Int32 playerGroupID, String buttonName, Boolean isOn)
		{
			// Unknown player group IDs are ignored.
			PlayerGroupManageElement playerGroupManageElement = GetPlayerGroupManageElement(playerGroupID);
			if (playerGroupManageElement != null)
			{
				playerGroupManageElement.CurrentPlayerGroupManageControl.UpdateCustomToolButtonToggleState(buttonName, isOn);
			}
		}

		#endregion

		#region RemoveNodeElement

		/// <summary>
		/// 移除指定的动作元素
		/// 该函数主要用来支持SequenceParameterManageControl上的删除按钮
		/// </summary>
		/// <param name="id">指定动作对应的AnimationTimeShaftControlLib.NodeElement元素ID</param>
		/// <param name="showMessage">是否先弹出确认提示</param>
		internal void RemoveNodeElement(Int32 id, Boolean showMessage)
		{
			if (showMessage)
			{
				// Declining the question box cancels the removal; with showMessage false the node
				// is removed without asking.
				if (!Helper.ShowQuestionBox("确定要删除当前轨迹中选中的动作吗？", "删除动作"))
				{
					return;
				}
			}

			#region 执行动作移除

			// The timeline removes the node; the parameter row disappears through
			// AfterNodeRemoved, which only acts while CanExpandSequence is true.
			_currentAnimationTimeShaftControl.RemoveNodeElement(id);
			#endregion
		}

		/// <summary>
		/// 清除当前选中的NodeElement对象
		/// </summary>
		internal void ClearSelectedNodeElement()
		{
			// Clears the node selection on the timeline side.
			_currentAnimationTimeShaftControl.ClearSelectedNodeElementGroup();
		}

		#endregion

		#region Private Methods -  Scrolling Event

		/// <summary>
		///  更新滚动条
		/// </summary>
		private void AdjustVerticalScrollOffset()
		{
			// The lock is held only for the assignment, so a VerticalScrollOffsetChanged raised
			// during it does not scroll the panel back.
			_lockAutoScroll = true;
			// The panel's offset is copied unscaled, matching the reverse copy in the timeline
			// handler.
			_currentAnimationTimeShaftControl.VerticalScrollOffset = SequenceScrollViewer.VerticalOffset;
			_lockAutoScroll = false;
		}

		#endregion

		#region Private Methods - Scolling Moment

		/// <summary>
		/// 检测并更新SequenceScrollViewer控件位置
		/// </summary>
		/// <param name="p">当前鼠标位置</param>
		private void CheckAndUpdateSequenceScrollViewer(Point p)
		{
			//  获取当前鼠标屏幕坐标与上一次鼠标坐标的坐标差
			Vector v = p - _lastCursorPosition;

			//  根据纵向滚动条的当前坐标和坐标差调整滚动条纵向坐标
			Double verticalOffset = SequenceScrollViewer.VerticalOffset - v.Y;

			// Only the lower bound is clamped here: an offset of 20 with a 35-pixel downward drag
			// gives -15, which becomes 0.
			if (verticalOffset < 0)
			{
				verticalOffset = 0;
			}

			// Scrolling the panel raises ScrollChanged, which pushes the new offset on to the
			// timeline.
			SequenceScrollViewer.ScrollToVerticalOffset(verticalOffset);

			//  重新设置上次鼠标坐标
			_lastCursorPosition = p;
		}

		#endregion

		#region Private Methods - Control Tip

		/// <summary>
		/// 初始化提示
		/// </summary>
		private void InitControlTip()
		{
			// Created once; later assignments of a timeline control reuse it.
			if (_controlToolTip != null)
			{
				return;
			}

			//  初始化界面显示内容
			_controlToolTip = new ToolTip();
			// The tooltip opens at the mouse pointer; it is not assigned to any element here, so
			// it is shown and hidden only through IsOpen.
			_controlToolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
		}

		/// <summary>
		/// 反初始化提示
		/// </summary>
		private void UninitControlTip()
		{
		}

		/// <summary>
		/// 初始化计时器
		/// </summary>
		private void InitControlTimer()
		{
			// Created once; later assignments keep the running timer.
			if (_controlerTimer != null)
			{
				return;
			}

			_controlerTimer = new DispatcherTimer();
			// The timer ticks every 500 ms; with the 1-second check below, a tooltip closes
			// between about 1 and 1.5 seconds after the last ShowTooltip call.
			_controlerTimer.Interval = TimeSpan.FromMilliseconds(500);
			_controlerTimer.Tick += controlTimer_Tick;

			_controlerTimer.Start();
		}

		/// <summary>
		/// 计时器超出时间的响应函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void controlTimer_Tick(object sender, EventArgs e)
		{
			// Nothing to do while the tooltip is closed.
			if (!_controlToolTip.IsOpen)
			{
				return;
			}

			//  检查控件是否达到显示的时间，如果已经达到就隐藏它
			if ((DateTime.Now - _lastOpenToolTipTime).TotalSeconds < 1)
			{
				// Each ShowTooltip call renews _lastOpenToolTipTime, so repeated calls keep the
				// tooltip open.
				return;
			}

			// Closes it but keeps the content, so the next ShowTooltip with the same text only
			// renews the timestamp without reopening.
			_controlToolTip.IsOpen = false;
		}

		/// <summary>
		///  反初始化计时器
		/// </summary>
		private void UninitControlTimer()
		{
			// Stops the timer and detaches the tick; the timer object stays in the field, so a
			// later InitControlTimer does not create or restart one.
			_controlerTimer.Stop();
			_controlerTimer.Tick -= controlTimer_Tick;
		}
		#endregion

		#region Public Methods - Control Tip

		/// <summary>
		/// 显示工具项
		/// </summary>
		/// <param name="tipContent"></param>
		public void ShowTooltip(String tipContent)
		{
			// Text that differs closes, replaces and reopens the tooltip so it reappears at the
			// current mouse point; the same text only renews the open time.
			if (_controlToolTip.Content as String != tipContent)
			{
				_controlToolTip.IsOpen = false;
				_controlToolTip.Content = tipContent;
				_controlToolTip.IsOpen = true;
			}

			//  记录打开ToolTip的时间
			_lastOpenToolTipTime = DateTime.Now;
		}

		/// <summary>
		/// 隐藏工具项
		/// </summary>
		public void HideTooltip()
		{
			// Clearing the content makes the next ShowTooltip see different text and reopen the
			// tooltip.
			_controlToolTip.Content = null;
			_controlToolTip.IsOpen = false;
		}

		#endregion
	}
}
