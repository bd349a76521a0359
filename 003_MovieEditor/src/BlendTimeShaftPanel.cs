/*
 * Shows each director element of the plot data as a row group on a time-shaft control, with one
 * sequence per action type and one node per action. The form registers itself with PlotDataManager
 * as a view, rebuilds its rows from the manager when it is shown, and unregisters when it closes.
 * Two dictionaries tie data IDs to control element IDs: element ID to group element ID, and action
 * ID to node element ID. Edits made on the time shaft are written back to PlotDataManager with
 * this form as the sender. UpdateView skips notifications that this form sent, so its own edits
 * are not applied twice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
	public partial class BlendTimeShaftPanel : Form, IView
	{
		/// <summary>
		/// Gives direct access to the time-shaft control; several helpers below reach nodes and
		/// sequences through this property rather than the field.
		/// </summary>
		public AnimationTimeShaftWinFormControl.AnimationTimeShaftControl AnimationTimeShaft
		{
			get { return animationTimeShaftControl1; }
		}

		/// <summary>
		/// Frame position on the time shaft, counted from its own zero; the plot's StartFrame is
		/// added to it only when seeking (see animationTimeShaftControl_TimeShaftFrameChanged).
		/// </summary>
		public int TimeShaftFrame
		{
			get { return animationTimeShaftControl1.TimeShaftFrame; }
		}

		/// <summary>
		/// Registration happens before the form is shown, so UpdateView may be called before the
		/// first RefreshPanel; BlendTimeShaftPanel_FormClosing undoes it.
		/// </summary>
		public BlendTimeShaftPanel()
		{
			InitializeComponent();

			PlotDataManager.Instance.AddView(this);
			// Links the left-hand sequence list to the time-shaft control so that the two present
			// the same groups.
			sequenceManageControl1.Bind(animationTimeShaftControl1);
			BindEvent();
		}

		#region 事件

		/// <summary>
		/// Connects the control events to the handlers below. The "添加action" sequence menu entry
		/// hands the clicked sequence to SequenceMenuItemClickedAddAction.
		/// </summary>
		private void BindEvent()
		{
			sequenceManageControl1.OnAddNode += new EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs>(animationSequenceManageControl_OnAddNode);
			animationTimeShaftControl1.SelectedSequenceGroupChanged += new EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs>(OnSelectedSequenceGroupChanged);
			animationTimeShaftControl1.SequenceGroupNameChanged += new EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs>(OnSequenceGroupNameChanged);
			animationTimeShaftControl1.AfterNodeMoved += new EventHandler<AnimationTimeShaftControlLib.Events.NodeElementGroupEventArgs>(OnAfterNodeMoved);
			animationTimeShaftControl1.AfterNodeResized += new EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs>(OnAfterNodeResized);
			animationTimeShaftControl1.AfterNodeSelected += new EventHandler<AnimationTimeShaftControlLib.Events.NodeElementGroupEventArgs>(OnAfterNodeSelected);
			animationTimeShaftControl1.AfterNodeRemoved += new EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs>(OnAfterNodeRemoved);
			animationTimeShaftControl1.TimeShaftFrameChanged += new EventHandler(animationTimeShaftControl_TimeShaftFrameChanged);
			animationTimeShaftControl1.OnNodeDoubleClick += new EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs>(OnNodeElementDoubleClick);

			animationTimeShaftControl1.AddSequenceMenuItem("添加action", SequenceMenuItemClickedAddAction);
		}

		

		/// <summary>
		/// Receives change notifications from PlotDataManager. Any event ID not listed, such as
		/// ActionSelected, is ignored, and any exception is shown in a message box instead of being
		/// passed back to the manager.
		/// </summary>
		public void UpdateView(object pSender, PlotEventArg e)
		{
			try
			{
				// Handlers such as OnAfterNodeMoved and AddCameraActiveAction pass this form as
				// the sender and have already updated the control, so their echoes are skipped
				// here.
				if (pSender != this)
				{
					switch (e.EventId)
					{
						case ViewEventId.ObjectRemoved:
							{
								OnObjectRemoved(e);
							}
							break;
						case ViewEventId.ActionAdded:
							{
								OnActionAdded(e);
							}
							break;

						case ViewEventId.ActionRemoved:
							{
								OnActionRemoved(e);
							}
							break;
						case ViewEventId.ValueChanged:
							{
								OnValueChanged(e);
							}
							break;
						case ViewEventId.ElementAniGroupAdded:
							OnElementAniGroupAdded(e);
							break;
						default:
							break;
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::UpdateView :" + ex.Message);
			}
		}

		/// <summary>
		/// Unregisters so that the manager stops calling UpdateView on a closing form.
		/// </summary>
		private void BlendTimeShaftPanel_FormClosing(object sender, FormClosingEventArgs e)
		{
			PlotDataManager.Instance.RemoveView(this);
		}

		private void BlendTimeShaftPanel_Shown(object sender, EventArgs e)
		{
			// The rows are loaded on Shown rather than in the constructor, so the form shows
			// whatever data the manager holds at that moment.
			RefreshPanel();
		}

		#endregion

		#region 

		/// <summary>
		/// Stored in each group element's Data field. OnAddNode, AddCameraActiveAction and the
		/// selection and rename handlers read it back to find the plot element and its object type.
		/// </summary>
		public struct ElementTag
		{
			public uint elementID;
			public EnumObjectType objectType;
		};

		public struct ActionTag
		{
			public uint actionID;
			public int nodeElementID;
			public int groupElementID;
		};

		
		/// <summary>
		/// One generator is shared for all group colours.
		/// </summary>
		Random m_Random = new Random();
		/// <summary>
		/// Maps a plot element ID to the group element ID returned by AddSequenceGroupElement; it
		/// is filled by AddObjectSequenceGroup and emptied by RemoveObjectSequenceGroup and
		/// ClearData.
		/// </summary>
		System.Collections.Generic.Dictionary<uint, int> m_mapElement_Group = new System.Collections.Generic.Dictionary<uint, int>();
		/// <summary>
		/// Maps an action ID to the node element ID returned by AddNodeElement; it is filled by
		/// AddActionNodeToSequenceElement.
		/// </summary>
		System.Collections.Generic.Dictionary<uint, int> m_mapAction_Node = new System.Collections.Generic.Dictionary<uint, int>();


		/// <summary>
		/// Handles the popup menu commands. The command parameter, such as "EAT_CameraActive", is
		/// parsed by name into EnumActionType, and Enum.Parse throws if no member has that name.
		/// The call then makes sure the selected group has a sequence of that type, creating one if
		/// needed.
		/// </summary>
		private void PopupCommand(object sender, EventArgs e)
		{
			DevComponents.DotNetBar.ICommandSource iCommand = sender as DevComponents.DotNetBar.ICommandSource;
			if (iCommand.CommandParameter is string)
			{
				EnumActionType actionType = (EnumActionType)Enum.Parse(typeof(EnumActionType), iCommand.CommandParameter.ToString());
				AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = animationTimeShaftControl1.GetSelectedSequenceGroupElement();

				var seqElementId = GetSequenceElementId(sequenceGroupElement, actionType);
			}
		}

		/// <summary>
		/// Only director objects have a popup menu. It opens at the current cursor position, and
		/// other object types get nothing.
		/// </summary>
		void ShowContextMenu(EnumObjectType objType)
		{
			switch (objType)
			{
				case EnumObjectType.MOT_DIRECTOR:
					{
						DevComponents.DotNetBar.ButtonItem btnItem = DirectorPopup;
						btnItem.PopupMenu(System.Windows.Forms.Control.MousePosition);
					}
					break;
				default:
					break;
			}
		}

		public void RefreshPanel()
		{
			FillList();
		}

		/// <summary>
		/// Random.Next(255) returns 0 to 254, so each channel stays in that range and the colour is
		/// always fully opaque.
		/// </summary>
		System.Drawing.Color GetRandomColor()
		{
			byte nRed = (byte)m_Random.Next(255);
			byte nGreen = (byte)m_Random.Next(255);
			byte nBlue = (byte)m_Random.Next(255);
			System.Drawing.Color color = System.Drawing.Color.FromArgb(nRed, nGreen, nBlue);
			return color;
		}

		

		/// <summary>
		/// 添加对象
		/// </summary>
		private AnimationTimeShaftControlLib.Elements.SequenceGroupElement AddObjectSequenceGroup(KElement element)
		{
			ElementTag tag = new ElementTag();
			tag.elementID = element.ID;
			tag.objectType = element.MovieObject.Type;

			// Adds an empty group to the control. Dictionary.Add below throws if the element
			// already has a group, which is why FillList clears the map before re-adding.
			int groupElementId = animationTimeShaftControl1.AddSequenceGroupElement(0);
			AnimationTimeShaftControlLib.Elements.SequenceGroupElement groupElement = animationTimeShaftControl1.GetSequenceGroupElement(groupElementId);

			System.Drawing.Color color = GetRandomColor();
			// The control takes a WPF colour, so the GDI+ colour is copied channel by channel.
			groupElement.BackColor = System.Windows.Media.Color.FromRgb(color.R, color.G, color.B);

			groupElement.Name = element.MovieObject.Text;
			groupElement.Data = tag;

			m_mapElement_Group.Add(element.ID, groupElementId);

			return groupElement;
		}

		/// <summary>
		/// 根据对象ID，来获得对象Element分页
		/// </summary>
		AnimationTimeShaftControlLib.Elements.SequenceGroupElement GetObjectSequenceGroupByObjectID(uint uObjectId)
		{
			AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = null;
			// The element is looked up by its object ID. If no element matches, element.ID throws,
			// and both callers catch that. The method returns null when the element has no group,
			// for example when it is not a director.
			KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(uObjectId);
			if (m_mapElement_Group.ContainsKey(element.ID))
			{
				int index = m_mapElement_Group[element.ID];
				sequenceGroupElement = animationTimeShaftControl1.GetSequenceGroupElement(index);
			}

			return sequenceGroupElement;
		}

		/// <summary>
		/// 根据ActionID，来获得对应的NodeElement
		/// </summary>
		AnimationTimeShaftControlLib.Elements.NodeElement GetNodeElement(uint actionId)
		{
			AnimationTimeShaftControlLib.Elements.NodeElement nodeElement = null;
			// Returns null for actions that have no node on this panel.
			if (m_mapAction_Node.ContainsKey(actionId))
			{
				int index = m_mapAction_Node[actionId];
				nodeElement = AnimationTimeShaft.GetNodeElement(index);
			}
			return nodeElement;
		}

		/// <summary>
		/// 消息:移除对象
		/// </summary>
		void RemoveObjectSequenceGroup(uint elementId)
		{
			try
			{
				if (m_mapElement_Group.ContainsKey(elementId) == true)
				{
					int index = m_mapElement_Group[elementId];
					// The map entry is removed before the control element. If the control call
					// then throws, the catch shows the error and the map no longer points at the
					// group.
					m_mapElement_Group.Remove(elementId);
					animationTimeShaftControl1.RemoveSequenceGroupElement(index);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::RemoveObjectSequenceGroup :" + ex.Message);
			}			
		}

		/// <summary>
		/// 根据节点AnimationGroupNode、动作类型，来获得对应的NodeSequence组，如果没有，则新建该组并返回其ID
		/// </summary>
		int GetSequenceElementId(AnimationTimeShaftControlLib.Elements.SequenceGroupElement groupElement, EnumActionType eType)
		{
			// The first sequence whose TypeID equals the action type is reused. This keeps at most
			// one sequence per action type in a group, provided sequences are only created through
			// this method.
			foreach (AnimationTimeShaftControlLib.Elements.SequenceElement sequence in groupElement.GetSortedSequenceElementGroup())
			{
				if (sequence.TypeID == (int)eType)
				{
					return sequence.ID;
				}
			}
			int seqElementId = AnimationTimeShaft.AddSequenceElement(groupElement.ID, (int)eType);
			return seqElementId;
		}

		/// <summary>
		/// Only the lookup maps are emptied; groups and nodes already on the control are left in
		/// place.
		/// </summary>
		public void ClearData()
		{
			m_mapElement_Group.Clear();
			m_mapAction_Node.Clear();
		}


		private void FillList()
		{
			// Removes the existing groups and empties both maps so AddDirector can re-add every
			// element without duplicate keys or duplicate groups.
			foreach (uint elementId in new List<uint>(m_mapElement_Group.Keys))
			{
				RemoveObjectSequenceGroup(elementId);
			}
			ClearData();
			// Every ID in the manager's list is offered, and AddDirector skips those that are not
			// directors or no longer exist.
			foreach (uint elementId in PlotDataManager.Instance.ListElementAniGroup)
			{
				this.AddDirector(elementId);
			}
		}

		/// <summary>
		/// True stops playback on the time shaft and false starts it.
		/// </summary>
		public void PlayAnimtion(bool bPause)
		{
			if (bPause)
			{
				animationTimeShaftControl1.StopAnimation();
			}
			else
			{
				animationTimeShaftControl1.BeginAnimation();
			}
		}

		/// <summary>
		/// 打开选择镜头
		/// </summary>
		private void AddCameraActiveAction(AnimationTimeShaftControlLib.Elements.SequenceElement sequenceElement, int nFrame)
		{
			// Asks the user for a camera with a dialog that allows only camera objects and opens
			// at the cursor. On OK it adds a camera-activate action that starts at nFrame, has a
			// length of 1 and stores the chosen camera's element ID.
			try
			{
				var dlg = new KObjSelectPanel(uint.MaxValue);
				dlg.EnableSelected(EnumObjectType.MOT_CAMERA, true);
				dlg.InitList(null);
				dlg.Text = "镜头选择";
				dlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				dlg.Location = Control.MousePosition;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					int camEleID = (int)dlg.SelectElementID;

					List<KValue> lstValue = new List<KValue>();
					lstValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));
					lstValue.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, camEleID));
					lstValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1f));

					// The sequence's group must carry an ElementTag, which it does when
					// AddObjectSequenceGroup created it; otherwise this cast throws and the error
					// is shown.
					ElementTag elementTag = (ElementTag)sequenceElement.SequenceGroupElement.Data;
					KAction action = PlotDataManager.Instance.AddAction(elementTag.elementID,
						EnumActionType.EAT_CameraActive, lstValue, Guid.Empty, this, true);


					// AddAction was passed this form as sender, so UpdateView will skip the
					// matching ActionAdded echo; the node therefore has to be added here.
					AddActionNodeToSequenceElement(sequenceElement.ID, action);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::AddCameraActiveAction :" + ex.Message);
			}
		}


		/// <summary>
		/// The group is selected before the menu opens because PopupCommand works on the selected
		/// group, not on the event's group.
		/// </summary>
		private void animationSequenceManageControl_OnAddNode(object sender, AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs e)
		{
			AnimationTimeShaftControlLib.Elements.SequenceGroupElement groupElement = e.SequenceGroupElement;
			animationTimeShaftControl1.SelectSequenceGroupElement(groupElement.ID);
			ElementTag tag = (ElementTag)groupElement.Data;
			ShowContextMenu(tag.objectType);
		}

		private void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
		{
			int iTS = animationTimeShaftControl1.TimeShaftFrame;
			// Converts the time-shaft frame to a plot frame. For example, frame 10 with StartFrame
			// 100 seeks frame 110.
			CommandHelper.PlotSeekFrame(iTS + PlotDataManager.Instance.StartFrame);
		}

		private void OnSelectedSequenceGroupChanged(object sender, AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs e)
		{
			try
			{
				if (e.SequenceGroupElement == null)
				{
					return;
				}

				// Returns early while nodes in the group are selected, so that clicking a node
				// does not also select the owning object.
				if (e.SequenceGroupElement.GetSelectedNodeElementGroup().Count != 0)
				{
					return;
				}

				if (e.SequenceGroupElement.Data is ElementTag)
				{
					ElementTag tag = (ElementTag)e.SequenceGroupElement.Data;
					CommandHelper.SelectedObj(
						PlotDataManager.Instance.GetElement(tag.elementID).MovieObject.ID,
						EnumSelectionOption.MSO_DEFAULT);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnSelectedSequenceGroupChanged :" + ex.Message);
			}
		}

		private void OnSequenceGroupNameChanged(object sender, AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs e)
		{
			if (e.SequenceGroupElement == null)
			{
				return;
			}

			if (e.SequenceGroupElement.Data is ElementTag)
			{
				ElementTag tag = (ElementTag)e.SequenceGroupElement.Data;
				string strName = e.SequenceGroupElement.Name;
				KElement element = PlotDataManager.Instance.GetElement(tag.elementID);
				if (element == null || element.MovieObject == null)
				{
					return;
				}

				// Writes the edited group name back to the object's EPT_TEXT property with this
				// form as the sender.
				PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_TEXT, strName, true, true);
			}
		}

		private void OnAfterNodeMoved(object sender, AnimationTimeShaftControlLib.Events.NodeElementGroupEventArgs e)
		{
			try
			{
				if (e.NodeElementGroup == null)
				{
					return;
				}

				if (e.NodeElementGroup.Count == 0)
				{
					return;
				}

				foreach (AnimationTimeShaftControlLib.Elements.NodeElement node in e.NodeElementGroup)
				{
					// Node Data holds the action ID, which AddActionNodeToSequenceElement stored
					// as a boxed uint.
					uint actionId = (uint)node.Data;

					PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionStartFrame, node.BeginFrame,
					true, false, true);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnAfterNodeMoved :" + ex.Message);
			}
		}

		private void OnAfterNodeResized(object sender, AnimationTimeShaftControlLib.Events.NodeElementEventArgs e)
		{
			try
			{
				if (e.NodeElement != null)
				{
					uint actionId = (uint)e.NodeElement.Data;
					// Length is sent as float to match how it is read back with (int)(float). The
					// start frame is sent as well because a resize can change it.
					PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionLength, (float)e.NodeElement.FrameCount, true, false, true);
					PlotDataManager.Instance.ChangeActionValue(this, actionId, EnumPropertyType.EPT_ActionStartFrame, e.NodeElement.BeginFrame, true, false, true);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnAfterNodeResized :" + ex.Message);
			}
		}
		private void OnNodeElementDoubleClick(object sender, AnimationTimeShaftControlLib.Events.NodeElementEventArgs e)
		{
			try
			{ 
				AnimationTimeShaftControlLib.Elements.NodeElement nodeElement = e.NodeElement;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnNodeElementDoubleClick :" + ex.Message);
			}
		}
		

		private void OnAfterNodeSelected(object sender, AnimationTimeShaftControlLib.Events.NodeElementGroupEventArgs e)
		{
			try
			{
				if (e.NodeElementGroup == null)
				{
					return;
				}

				if (e.NodeElementGroup.Count == 0)
				{
					return;
				}

				// Only the first selected node is broadcast as the selected action.
				if (e.NodeElementGroup[0].Data == null)
				{
					return;
				}

				uint actionId = (uint)e.NodeElementGroup[0].Data;
				KAction action = PlotDataManager.Instance.GetAction(actionId);
				PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, action, null);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnAfterNodeSelected :" + ex.Message);
			}
		}

		private void OnAfterNodeRemoved(object sender, AnimationTimeShaftControlLib.Events.NodeElementEventArgs e)
		{
			if (e.NodeElement == null)
			{
				return;
			}

			uint actionId = (uint)e.NodeElement.Data;
			// The action is removed from the data with this form as sender, and its map entry is
			// dropped. Then a null ActionSelected is broadcast so that other views clear their
			// selection.
			PlotDataManager.Instance.RemoveAction(actionId, this);
			m_mapAction_Node.Remove(actionId);

			PlotEventArg parg = new PlotEventArg(ViewEventId.ActionSelected, null);
			PlotDataManager.Instance.UpdateAllView(this, parg);
		}

		/// <summary>
		/// 消息传递：对象移除
		/// </summary>
		void OnObjectRemoved(PlotEventArg e)
		{
			try
			{
				// The map entries for all of the element's actions are dropped, so later lookups
				// by those action IDs return null.
				if (e.Param1 as KElement != null)
				{
					KElement element = e.Param1 as KElement;

					RemoveObjectSequenceGroup(element.ID);

					foreach (KAction action in element.Actions)
					{
						m_mapAction_Node.Remove(action.ID);
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnObjectRemoved :" + ex.Message);
			}
		}

		void OnActionAdded(PlotEventArg e)
		{
			try
			{
				if (e.Param1 as KAction != null)
				{
					KAction action = (e.Param1 as KAction);
					// Actions added elsewhere appear only when their object already has a group
					// here; any other action is skipped.
					AnimationTimeShaftControlLib.Elements.SequenceGroupElement groupElement = GetObjectSequenceGroupByObjectID(action.ObjectID);
					if (groupElement != null)
					{
						int seqElementId = GetSequenceElementId(groupElement, action.Type);
						AddActionNodeToSequenceElement(seqElementId, action);
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnActionAdded :" + ex.Message);
			}
		}

		void OnElementAniGroupAdded(PlotEventArg e)
		{
			// Param1 must be a boxed uint element ID, and any other payload is ignored.
			if (e.Param1 is uint)
			{
				uint elementId = (uint)e.Param1;
				AddDirector(elementId);
			}
		}


		void AddDirector(uint elementId)
		{
			KElement element = PlotDataManager.Instance.GetElement(elementId);
			if (element == null)
			{
				return;
			}
			// A camera-activate sequence is created first, so a director with no actions still
			// shows a row where the "添加action" menu can add one. After that, each existing action
			// goes into the sequence for its type.
			if (element.MovieObject.Type == EnumObjectType.MOT_DIRECTOR)
			{
				AnimationTimeShaftControlLib.Elements.SequenceGroupElement groupElement = AddObjectSequenceGroup(element);
				var seqCamActiveId = GetSequenceElementId(groupElement, EnumActionType.EAT_CameraActive);
				foreach (KAction action in element.Actions)
				{
					int seqElementId = GetSequenceElementId(groupElement, action.Type);
					AddActionNodeToSequenceElement(seqElementId, action);
				}
			}
		}

		void OnValueChanged(PlotEventArg e)
		{
			try
			{
				if (e.Param2 is ValueChangedParam)
				{
					ValueChangedParam param = e.Param2 as ValueChangedParam;
					// For action changes, the node is found through m_mapAction_Node, and actions
					// without a node are ignored.
					if (param.instanceType == EnumInstanceType.EIT_Action)
					{
						AnimationTimeShaftControlLib.Elements.NodeElement nodeElement = GetNodeElement(param.id);
						if (nodeElement == null)
						{
							return;
						}
						switch (param.propertyType)
						{
							case EnumPropertyType.EPT_ActionLength:
								{
									// The length arrives as a boxed float and is truncated, then
									// raised to at least 1 frame. For example, 0.4f gives 0, which
									// becomes 1. If the box holds another type, the unboxing
									// throws and the catch shows the error.
									int frameCount = (int)(float)param.newValue;
									if (frameCount < 1)
									{
										frameCount = 1;
									}
									nodeElement.SetSize(frameCount);
								}
								break;
							case EnumPropertyType.EPT_ActionStartFrame:
								{
									int startFrame = (int)param.newValue;
									nodeElement.MoveTo(startFrame);
								}
								break;
							case EnumPropertyType.EPT_TEXT:
								{
									string strName = (string)param.newValue;
									nodeElement.Name = strName;
									nodeElement.RefreshControl();
								}
								break;
							default:
								break;
						}
					}
					else if (param.instanceType == EnumInstanceType.EIT_Object)
					{
						if (param.propertyType == EnumPropertyType.EPT_TEXT)
						{
							AnimationTimeShaftControlLib.Elements.SequenceGroupElement groupElement = GetObjectSequenceGroupByObjectID(param.id);
							if (groupElement != null)
							{
								string strName = (string)param.newValue;
								groupElement.Name = strName;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnValueChanged :" + ex.Message);
			}
		}


		/// <summary>
		/// 消息传递：移除动作
		/// </summary>
		void OnActionRemoved(PlotEventArg e)
		{
			try
			{
				if (e.Param2 is ActionParam)
				{
					ActionParam action = e.Param2 as ActionParam;
					// The node to remove is found through the action-to-node map, and actions not
					// on this panel are ignored.
					if (m_mapAction_Node.ContainsKey(action.actionId))
					{
						int index = m_mapAction_Node[action.actionId];
						animationTimeShaftControl1.RemoveNodeElement(index);
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::OnActionRemoved :" + ex.Message);
			}
		}


		// 在弹出菜单点击"添加action"，响应此函数
		void SequenceMenuItemClickedAddAction(AnimationTimeShaftControlLib.Elements.SequenceElement sequenceElement)
		{
			// Only camera-activate sequences respond to the menu, and the last frame selected on
			// the time shaft becomes the new action's start frame.
			if (sequenceElement.TypeID == (int)EnumActionType.EAT_CameraActive)
			{
				AddCameraActiveAction(sequenceElement, AnimationTimeShaft.LastSelectedFrame);
			}
		}



		/// <summary>
		/// 向组中增加节点
		/// </summary>
		AnimationTimeShaftControlLib.Elements.NodeElement AddActionNodeToSequenceElement(int nSequenceElementId, KAction action)
		{
			// Returns null without adding anything when the sequence does not exist or its type
			// differs from the action's type.
			try
			{
				AnimationTimeShaftControlLib.Elements.SequenceElement sequenceElement = AnimationTimeShaft.GetSequenceElement(nSequenceElementId);
				if (sequenceElement == null || sequenceElement.TypeID != (int)action.Type)
				{
					return null;
				}

				int nodeElementId = AnimationTimeShaft.AddNodeElement(nSequenceElementId);
				AnimationTimeShaftControlLib.Elements.NodeElement nodeElement = AnimationTimeShaft.GetNodeElement(nodeElementId);
				nodeElement.Name = action.Text;
				nodeElement.Data = action.ID;

				// Camera-activate nodes cannot be resized; every other action type can be.
				if (action.Type == EnumActionType.EAT_CameraActive)
				{
					nodeElement.CanResize = false;
				}
				else
				{
					nodeElement.CanResize = true;
				}
				
				// The start frame is read as a boxed int and the length as a boxed float. The
				// length is raised to at least 1 frame, the same rule OnValueChanged uses.
				int nStartFrame = (int)action[EnumPropertyType.EPT_ActionStartFrame];
				nodeElement.MoveTo(nStartFrame);

				int nLength = (int)(float)action[EnumPropertyType.EPT_ActionLength];
				if (nLength < 1)
				{
					nLength = 1;
				}
				nodeElement.SetSize(nLength);

				System.Drawing.Color actionClr = Helper.GetActionColor(action.Type);
				nodeElement.BackColor = System.Windows.Media.Color.FromRgb(actionClr.R, actionClr.G, actionClr.B);

				// Dictionary.Add throws if the action already has a node. The catch then shows the
				// message and the method returns null.
				m_mapAction_Node.Add(action.ID, nodeElementId);

				return nodeElement;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("BlendTimeShaftPanel::AddActionNodeToSequenceElement :" + ex.Message);
				return null;
			}
		}
		#endregion
	}
}
