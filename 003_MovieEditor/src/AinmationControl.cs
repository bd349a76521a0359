/*
 * Hosts the plot editor's animation area: a time-shaft panel with a sequence list beside it, a
 * curve/key-frame editor beneath that can be shown or hidden, filter buttons, playback and range
 * controls, and right-click menus that add actions to elements. The constructor builds the
 * designer layout first. It then embeds the time-shaft panel, registers it with PlotDataManager,
 * embeds the key-frame editor in the hidden lower panel, and finally wires the events, which need
 * both panels to exist. Adding an action follows one path: a menu item fires the shared
 * PopupCommand, PopupCommand_Executed turns the item's string parameter into an EnumActionType,
 * _GetActionValues collects values (usually through a dialog), and _AddAction hands them to
 * PlotDataManager and broadcasts ActionSelected. As an IView, UpdateView receives broadcasts from
 * other views and ignores the ones this control sent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Controls.Primitives;
using ScrollChangedEventArgs = System.Windows.Controls.ScrollChangedEventArgs;
using System.IO;
using DevComponents.AdvTree;
using ResourcePack;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;
using System.Data.Common;
using MovieEditor.DataLayer;
using AnimationTimeShaftControlLib;
using AnimationTimeShaftControlLib.Elements;
using MovieEditor.ObjectPack;
using MovieEditor.ResourceExplorer;

namespace MovieEditor
{
    public partial class AinmationControl : UserControl, IView
    {
        /// <summary>
        /// The embedded form currently shown in the panel area. ShowPanel hides it before it shows
        /// another, and InitAnimationTimeShaft sets it to the time-shaft panel.
        /// </summary>
        private Form m_CurForm;
        /// <summary>
        /// Targets for ShowPanel. Director only hides the current form and shows nothing in its
        /// place.
        /// </summary>
        private enum EnumPanelType { Ainmation, FrameKey, Director }
        /// <summary>
        /// Created once in InitAnimationTimeShaft. Creation sits inside a try block, so most
        /// methods check for null before using it.
        /// </summary>
        private AnimationTimeShaftPanel m_AnimationTimePanel;
        /// <summary>
        /// Curve/key-frame editor hosted in panel2. The curve button shows or hides it by toggling
        /// panel2's visibility.
        /// </summary>
        private FrameKeyControl m_FrameKeyControl;
        /// <summary>
        /// Created on demand by ShowBoneAniForm and created again once the user has closed and
        /// disposed it.
        /// </summary>
        private IKFKBoneAniForm m_BoneAniForm;
        /// <summary>
        /// Tree nodes read by SetAdvTreeNodeVisable. Each may be null, and that method skips any
        /// that are.
        /// </summary>
        private Node m_cameraNode = null;
        private Node m_actorNode = null;
        private Node m_globalNode = null;
        private Node m_trackNode = null;
        private Node m_DirectNode = null;
        /// <summary>
        /// Created on demand by ShowFaceLiftForm and created again after it has been disposed.
        /// </summary>
        private FaceLiftForm m_FaceLiftForm;
        /// <summary>
        /// Non-modal window opened by the hierarchy button. ClearData closes it.
        /// </summary>
        private ElementHierarchyPanel m_ElementHierarchyPanel;
        private bool m_bShown = false;
        public bool IsShow
        {
            get { return m_bShown; }
        }
        /// <summary>
        /// The call order matters. The designer controls must exist before the panels are added to
        /// them, and both panels must exist before BindControlEvent subscribes to them.
        /// </summary>
        public AinmationControl()
        {
            InitializeComponent();
            // If creation throws here, a message box is shown and m_AnimationTimePanel stays null,
            // so BindControlEvent's first line throws and shows its own message box.
            InitAnimationTimeShaft();
            InitFrameKeyControl();
            BindEvent();
            // Connects scroll and zoom events between the time shaft and the curve editor, so that
            // scrolling one moves the other.
            BindControlEvent();
        }
        #region Observer
        /// <summary>
        /// Observer entry point called by PlotDataManager. It casts EventId to ViewEventId and acts
        /// only on edit-state changes, key requests and action-dialog requests; other ids are
        /// ignored.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Skips notifications this control raised itself, such as the ActionSelected broadcast
            // sent from _AddAction with this as the sender, so it does not react to its own
            // changes.
            if (pSender == this)
                return;
            switch ((ViewEventId)e.EventId)
            {
                case ViewEventId.EditStateChanged:
                    {
                        OnStateChanged(e);
                    }
                    break;
                case ViewEventId.SetKey:
                    {
                        OnSetKeyFrame(e);
                    }
                    break;
                case ViewEventId.ShowActionDialog:
                    {
                        OnShowActionDialog(e);
                    }
                    break;
            }
        }
        /// <summary>
        /// Keeps the toolbar and panels in line with the editor state. Play and record lock
        /// editing; any other state unlocks it.
        /// </summary>
        void OnStateChanged(PlotEventArg e)
        {
            // A notification whose Param1 is not an EnumMovieEditorState is ignored.
            if (e.Param1 is EnumMovieEditorState)
            {
                EnumMovieEditorState EditorState = (EnumMovieEditorState)e.Param1;
                SetEditorState(EditorState);

                // During play or record the frame controller is hidden and every editing control
                // is disabled through EnableButton(false).
                if (EditorState == EnumMovieEditorState.MES_PLAY || EditorState == EnumMovieEditorState.MES_REC)
                {
                    if (m_AnimationTimePanel != null)
                    {
                        m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible = false;
                    }
                    EnableButton(false);
                }
                else
                {
                    // The frame controller is shown again only if the display-key button is
                    // unchecked. A checked button means the user hid it, because
                    // buttonItemDisplayKey_Click keeps Checked equal to "not visible".
                    if (!this.buttonItemDisplayKey.Checked)
                    {
                        if (m_AnimationTimePanel != null)
                        {
                            m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible = true;
                        }
                    }
                    EnableButton(true);
                }
            }
        }
        /// <summary>
        /// Only a single-key request (Param1 false) sets a key here; batch requests (true) and
        /// non-bool payloads are ignored.
        /// </summary>
        void OnSetKeyFrame(PlotEventArg e)
        {
            if (e.Param1 is bool)
            {
                bool isBatch = (bool)e.Param1;
                if (!isBatch)
                {
                    _OnSetKey();
                }
            }
        }
        /// <summary>
        /// Opens the editing window that matches an action's type. The element is found through
        /// action.ObjectID and may be null if no element has that object id. NewFaceAnimation,
        /// CameraBind and any type not listed do nothing.
        /// </summary>
        void OnShowActionDialog(PlotEventArg e)
        {
            if (e.Param1 is KAction)
            {
                KAction action = (KAction)e.Param1;
                KElement kElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                switch (action.Type)
                {
                    case EnumActionType.EAT_NewFaceAnimation:    break;
                    case EnumActionType.EAT_CameraBind: break;
                    case EnumActionType.EAT_BoneAni:
                        ShowBoneAniForm(kElement, action);
                        break;
                    case EnumActionType.EAT_FaceLiftAnimation:
                        ShowFaceLiftForm(kElement, action);
                        break;
                    case EnumActionType.EAT_Material:
                        ShowMaterialForm(kElement, action);
                        break;
                    case EnumActionType.EAT_MatTexture:
                        ShowMtlTextureForm(action);
                        break;
                    case EnumActionType.EAT_LookAt:
                        ShowLookAtForm(kElement, action);
                        break;
                }
            }
        }
        #endregion
        /// <summary>
        /// Builds the main time-shaft panel only once; if the field is already set, the call does
        /// nothing.
        /// </summary>
        private void InitAnimationTimeShaft()
        {
            try
            {
                if (m_AnimationTimePanel == null)
                {
                    m_AnimationTimePanel = new AnimationTimeShaftPanel();
                    m_AnimationTimePanel.AnimationTimeShaft.LockFrameControlerOnResize = true;
                    // Registers the panel with PlotDataManager as a view of its own, so it
                    // receives the same broadcasts as this control.
                    PlotDataManager.Instance.AddView(m_AnimationTimePanel);
                    // A Form can be placed in another control's Controls collection only when
                    // TopLevel is false; adding a top-level form throws.
                    m_AnimationTimePanel.TopLevel = false;
                    this.panelEx1.Controls.Add(m_AnimationTimePanel);
                    m_AnimationTimePanel.Dock = DockStyle.Fill;
                    m_AnimationTimePanel.Show();
                    // Links the sequence list on the left to this time shaft, so its rows and the
                    // shaft's groups belong together.
                    this.sequenceManageControl1.Bind(this.m_AnimationTimePanel.AnimationTimeShaft);
                    this.m_CurForm = this.m_AnimationTimePanel;
                }
            }
            catch (Exception ex)
            {
                string strMsg = "AinmationControl::InitAnimationPanel :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Embeds the key-frame editor and leaves it hidden behind panel2. There is no try block
        /// here, so a failure propagates to the constructor.
        /// </summary>
        private void InitFrameKeyControl()
        {
            if (m_FrameKeyControl == null)
            {
                m_FrameKeyControl = new FrameKeyControl();
                m_FrameKeyControl.TopLevel = false;
                panel2.Controls.Add(m_FrameKeyControl);
                m_FrameKeyControl.Dock = DockStyle.Fill;
                m_FrameKeyControl.Visible = true;
                // The child itself is visible and only panel2 is hidden, so buttonItemCurve_Click
                // has to toggle just panel2 to show or hide the editor.
                panel2.Visible = false;
            }
        }
        /// <summary>
        /// Wires both directions of scroll syncing, plus zoom changes from the time shaft and group
        /// reordering. Any exception, for example from a null panel, is reported in a message box.
        /// </summary>
        private void BindControlEvent()
        {
            try
            {
                m_AnimationTimePanel.AnimationTimeShaft.CanvasScaleChanged += new EventHandler(animationTimeShaftControl_CanvasScaleChanged);
                m_AnimationTimePanel.AnimationTimeShaft.ScrollChanged += new EventHandler<ScrollChangedEventArgs>(animationTimeShaftControl_ScrollChanged);
                // When the user swaps two rows in the time shaft, the plot data is swapped to
                // match.
                m_AnimationTimePanel.AnimationTimeShaft.SequenceGroupExchanged += new EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementCoupleEventArgs>(this.animationTimeShaftControl_SequenceGroupExchanged);
                m_FrameKeyControl.CurveDataEdit.ScrollChanged += new EventHandler<ScrollChangedEventArgs>(curveDataEditControl_ScrollChanged);
            }
            catch (Exception ex)
            {
                string strMsg = "AinmationControl::BindControlEvent :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Detaches the zoom and scroll handlers. Removing with a newly created delegate works
        /// because delegates are equal when their target and method match.
        /// </summary>
        private void UnbindControlEvent()
        {
            try
            {
                m_AnimationTimePanel.AnimationTimeShaft.CanvasScaleChanged -= new EventHandler(animationTimeShaftControl_CanvasScaleChanged);
                m_AnimationTimePanel.AnimationTimeShaft.ScrollChanged -= new EventHandler<ScrollChangedEventArgs>(animationTimeShaftControl_ScrollChanged);
                m_FrameKeyControl.CurveDataEdit.ScrollChanged -= new EventHandler<ScrollChangedEventArgs>(curveDataEditControl_ScrollChanged);
            }
            catch (Exception ex)
            {
                string strMsg = "AinmationControl::UnbindControlEvent :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// A zoom change in the time shaft is passed to the curve editor so its horizontal scale
        /// follows.
        /// </summary>
        void animationTimeShaftControl_CanvasScaleChanged(object sender, EventArgs e)
        {
            CoordinateCurveDataEditControl();
        }
        /// <summary>
        /// Moves the curve editor's cursor to the time shaft's current frame. Errors are reported
        /// in a message box rather than thrown.
        /// </summary>
        private void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
        {
            try
            {
                int currentFrame = m_AnimationTimePanel.AnimationTimeShaft.TimeShaftFrame;
                m_FrameKeyControl.CurveDataEdit.UpdateCurrentFrame(currentFrame, false);
            }
            catch (Exception ex)
            {
                string strMsg = "AinmationControl::animationTimeShaftControl_TimeShaftFrameChanged :" + ex.Message;
                MessageBox.Show(strMsg);
            }

        }
        /// <summary>
        /// The reverse of the handler above: moves the time shaft's cursor to the curve editor's
        /// cursor frame.
        /// </summary>
        private void curveDataEditControl_AfterTimeShaftCursorMoved(object sender, EventArgs e)
        {
            try
            {
                int currentFrame = m_FrameKeyControl.CurveDataEdit.TimeShaftCursorFrame;
                m_AnimationTimePanel.AnimationTimeShaft.UpdateCurrentFrame(currentFrame, false);
            }
            catch (Exception ex)
            {
                string strMsg = "AinmationControl::curveDataEditControl_AfterTimeShaftCursorMoved :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Scrolling the time shaft pushes its scroll state to the curve editor.
        /// </summary>
        void animationTimeShaftControl_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            CoordinateCurveDataEditControl();
        }
        /// <summary>
        /// Scrolling the curve editor pushes its scroll state to the time shaft.
        /// </summary>
        void curveDataEditControl_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            CoordinateAnimationTimeShaftControl();
        }
        /// <summary>
        /// OrderIndex counts from 1 and the plot data counts from 0, hence the minus one. For
        /// example, rows 3 and 5 swap data entries 2 and 4. The element list and the element
        /// animation groups are swapped with the same indices so they stay in the same order.
        /// </summary>
        void animationTimeShaftControl_SequenceGroupExchanged(object sender, AnimationTimeShaftControlLib.Events.SequenceGroupElementCoupleEventArgs e)
        {
            int index1 = e.SequenceGroupElement1.OrderIndex - 1;
            int index2 = e.SequenceGroupElement2.OrderIndex - 1;
            PlotDataManager.Instance.PlotData.ExchangeElement(index1, index2);
            PlotDataManager.Instance.ExchangeElemInElementAniGroup(index1, index2);
        }
        /// <summary>
        /// Copies the time shaft's horizontal view, given as an offset, a length in milliseconds
        /// and a canvas width, into the curve editor, so both show the same stretch of time.
        /// </summary>
        private void CoordinateCurveDataEditControl()
        {
            try
            {
                double offset;
                double lengthInMillisec;
                double canvasWidth;
                //获取协调信息
                m_AnimationTimePanel.AnimationTimeShaft.GetHorizontalScrollInfo(out offset, out lengthInMillisec, out canvasWidth);
                //将协调信息传递给曲线控件
                m_FrameKeyControl.CurveDataEdit.UpdateHorizontalScroll(offset, lengthInMillisec, canvasWidth);
            }
            catch (Exception ex)
            {
                string strMsg = "AinmationControl::CoordinateCurveDataEditControl :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }
        /// <summary>
        /// Copies the same three values in the other direction, from the curve editor to the time
        /// shaft.
        /// </summary>
        private void CoordinateAnimationTimeShaftControl()
        {
            try
            {
                double offset;
                double lengthInMillisec;
                double canvasWidth;
                //从曲线控件获取协调信息
                m_FrameKeyControl.CurveDataEdit.GetHorizontalScrollInfo(out offset, out lengthInMillisec, out canvasWidth);
                //将协调信息传递给时间轴控件
                m_AnimationTimePanel.AnimationTimeShaft.UpdateHorizontalScroll(offset, lengthInMillisec, canvasWidth);
            }
            catch (Exception ex)
            {
                string strMsg = "AinmationControl::CoordinateAnimationTimeShaftControl :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }

        #region Operation
        /// <summary>
        /// Has no body; nothing is loaded when the view is initialised.
        /// </summary>
        public void InitData()
        {
        }
        /// <summary>
        /// Resets each child view that exists. The bone and face-lift forms are cleared only if not
        /// yet disposed, and the hierarchy window is closed rather than cleared.
        /// </summary>
        public void ClearData()
        {
            if (m_BoneAniForm != null && !m_BoneAniForm.IsDisposed)
            {
                m_BoneAniForm.ClearAllData();
            }
            if (m_AnimationTimePanel != null)
            {
                m_AnimationTimePanel.ClearData();
            }
            if (m_FrameKeyControl != null)
            {
                m_FrameKeyControl.ClearData();
            }
            if (m_ElementHierarchyPanel != null)
            {
                m_ElementHierarchyPanel.Close();
            }
            if (m_FaceLiftForm != null && !m_FaceLiftForm.IsDisposed)
            {
                m_FaceLiftForm.ClearData();
            }
        }
        #endregion
        #region UICallBack

        /// <summary>
        /// Hides the current form and the key-frame toolbar group, then shows the requested panel.
        /// The key-frame group reappears only with the FrameKey panel. If the requested panel is
        /// null, nothing is shown and m_CurForm still points at the form that was just hidden.
        /// </summary>
        private void ShowPanel(EnumPanelType panelType)
        {
            if (m_CurForm != null)
            {
                m_CurForm.Visible = false;
            }
            itemContainerFrameKey.Visible = false;
            switch (panelType)
            {
                case EnumPanelType.Ainmation:
                    if (m_AnimationTimePanel != null)
                    {
                        m_AnimationTimePanel.Visible = true;
                        m_CurForm = m_AnimationTimePanel;
                    }
                    break;
                case EnumPanelType.FrameKey:
                    if (m_FrameKeyControl != null)
                    {
                        m_FrameKeyControl.Visible = true;
                        m_CurForm = m_FrameKeyControl;
                        itemContainerFrameKey.Visible = true;
                    }
                    break;
                case EnumPanelType.Director:
                    break;
            }
        }
        private void buttonItemAni_Click(object sender, EventArgs e)
        {
            ShowPanel(EnumPanelType.Ainmation);
        }
        private void buttonItemDirector_Click(object sender, EventArgs e)
        {
            ShowPanel(EnumPanelType.Director);
        }
        /// <summary>
        /// Shows or hides the curve/key-frame editor below the time shaft.
        /// </summary>
        private void buttonItemCurve_Click(object sender, EventArgs e)
        {
            panel2.Visible = !panel2.Visible;
        }

        /// <summary>
        /// Gives the six filter buttons radio-button behaviour: index 0 is All, then Camera, Actor,
        /// NullObj, Dire and Selected in that order. For example, 3 checks only NullObj. A value
        /// outside 0 to 5 unchecks them all.
        /// </summary>
        private void SetButtonChecked(int i)
        {
            buttonItemAll.Checked = (i == 0);
            buttonItemCamera.Checked = (i == 1);
            buttonItemActor.Checked = (i == 2);
            buttonItemNullObj.Checked = (i == 3);
            buttonItemDire.Checked = (i == 4);
            buttonItemSelected.Checked = (i == 5);
        }

        /// <summary>
        /// Only ObjectRoot and the *Node members are used, by SetAdvTreeNodeVisable; the others are
        /// never passed in this control.
        /// </summary>
        private enum EnumImageType
        {
            Root = 0,                      //根结点
            ObjectRoot = 1,                //对象根
            CameraNode = 2,                //镜头节点
            GlobalSfxNode = 3,             //特效节点
            ActorNode = 4,                 //角色节点
            TrackNode = 5,                 //轨迹节点
            Camera = 6,                    //镜头结点
            GlobalSfx = 7,                 //特效结点
            Actor = 8,                     //角色节点
            Track = 9,                     //轨迹节点
            DirectNode = 10,                //导演节点
            Director = 11,                  //导演结点
            Action = 12
        }

        /// <summary>
        /// ObjectRoot shows all five category nodes. Any other value shows only the node whose type
        /// matches and hides the rest. For example, CameraNode leaves only the camera node visible.
        /// A value such as Camera, which matches none, hides all five.
        /// </summary>
        private void SetAdvTreeNodeVisable(EnumImageType eType)
        {
            if (eType == EnumImageType.ObjectRoot)
            {
                if (m_cameraNode != null)
                {
                    m_cameraNode.Visible = true;
                }
                if (m_actorNode != null)
                {
                    m_actorNode.Visible = true;
                }
                if (m_globalNode != null)
                {
                    m_globalNode.Visible = true;
                }
                if (m_trackNode != null)
                {
                    m_trackNode.Visible = true;
                }
                if (m_DirectNode != null)
                {
                    m_DirectNode.Visible = true;
                }
            }
            else
            {
                if (m_cameraNode != null)
                {
                    m_cameraNode.Visible = (eType == EnumImageType.CameraNode);
                }
                if (m_actorNode != null)
                {
                    m_actorNode.Visible = (eType == EnumImageType.ActorNode);
                }
                if (m_globalNode != null)
                {
                    m_globalNode.Visible = (eType == EnumImageType.GlobalSfxNode);
                }
                if (m_trackNode != null)
                {
                    m_trackNode.Visible = (eType == EnumImageType.TrackNode);
                }
                if (m_DirectNode != null)
                {
                    m_DirectNode.Visible = (eType == EnumImageType.DirectNode);
                }
            }
        }
        /// <summary>
        /// Shows every sequence group, checks the first filter button, shows every tree node and
        /// sets the list header.
        /// </summary>
        private void buttonItemAll_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
            {
                m_AnimationTimePanel.AllSequenceGroupVisible(true);
            }
            SetButtonChecked(0);
            SetAdvTreeNodeVisable(EnumImageType.ObjectRoot);
            this.sequenceManageControl1.HeaderName = "全部";
        }
        /// <summary>
        /// Filters the shaft to camera groups and matches the buttons, tree nodes and header to
        /// that filter.
        /// </summary>
        private void buttonItemCamera_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
            {
                m_AnimationTimePanel.SetSequenceGroupVisible(EnumObjectType.MOT_CAMERA);
            }
            SetButtonChecked(1);
            SetAdvTreeNodeVisable(EnumImageType.CameraNode);
            sequenceManageControl1.HeaderName = "摄像机";
        }
        private void buttonItemActor_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
            {
                m_AnimationTimePanel.SetSequenceGroupVisible(EnumObjectType.MOT_ACTOR);
            }
            SetButtonChecked(2);
            SetAdvTreeNodeVisable(EnumImageType.ActorNode);
            sequenceManageControl1.HeaderName = "演员";
        }
        private void buttonItemNullObj_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
            {
                m_AnimationTimePanel.SetSequenceGroupVisible(EnumObjectType.MOT_GLOBAL);
            }
            SetButtonChecked(3);
            SetAdvTreeNodeVisable(EnumImageType.GlobalSfxNode);
            sequenceManageControl1.HeaderName = "全局特效";
        }
        /// <summary>
        /// Unlike the other type filters, this one leaves tree-node visibility as it was.
        /// </summary>
        private void buttonItemDire_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
            {
                m_AnimationTimePanel.SetSequenceGroupVisible(EnumObjectType.MOT_DIRECTOR);
            }
            SetButtonChecked(4);
            sequenceManageControl1.HeaderName = "导演";
        }
        /// <summary>
        /// Shows only the selected groups. As with the director filter, tree nodes are left
        /// unchanged.
        /// </summary>
        private void buttonItemSelected_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
            {
                m_AnimationTimePanel.SelectedSequenceGroupVisible(true);
            }
            SetButtonChecked(5);
            sequenceManageControl1.HeaderName = "当前选中";
        }
        /// <summary>
        /// Toggles playback: recording ignores the click, playing becomes paused, and any other
        /// state starts playing. The sender is null, so if the change is broadcast with that
        /// sender, UpdateView does not filter it out and SetEditorState updates the button.
        /// </summary>
        private void buttonItemPlay_Click(object sender, EventArgs e)
        {
            EnumMovieEditorState editorState = PlotDataManager.Instance.EditorState;
            if (editorState == EnumMovieEditorState.MES_REC)
            {
                return;
            }
            else if (EnumMovieEditorState.MES_PLAY == editorState)
            {
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PAUSE, true);
            }
            else
            {
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLAY, true);
            }
        }

        /// <summary>
        /// The image indices point into imageList1 as the designer keys it: 2 is the play icon and
        /// 3 is the pause icon. The button is disabled only while recording.
        /// </summary>
        public void SetEditorState(EnumMovieEditorState EditorState)
        {
            if (EditorState == EnumMovieEditorState.MES_REC)
            {
                buttonItemPlay.ImageIndex = 2;
                this.buttonItemPlay.Tooltip = "播放";
                this.buttonItemPlay.Enabled = false;
            }
            else if (EditorState == EnumMovieEditorState.MES_PLAY)
            {
                buttonItemPlay.ImageIndex = 3;
                this.buttonItemPlay.Tooltip = "暂停";
                this.buttonItemPlay.Enabled = true;
            }
            else
            {
                buttonItemPlay.ImageIndex = 2;
                buttonItemPlay.Tooltip = "播放";
                this.buttonItemPlay.Enabled = true;
            }
        }
        /// <summary>
        /// Turns the editing surfaces and toolbar items on or off together. The play button is not
        /// included; SetEditorState handles it.
        /// </summary>
        private void EnableButton(bool bEnable)
        {
            this.panel2.Enabled = bEnable;
            this.panelEx1.Enabled = bEnable;
            this.splitContainer1.Panel1.Enabled = bEnable;
            this.buttonItemCurve.Enabled = bEnable;
            this.buttonItem_BackToRoot.Enabled = bEnable;
            this.buttonItem_ShowElementhierarchy.Enabled = bEnable;
            this.buttonItemDisplayKey.Enabled = bEnable;
            this.checkBoxItemRangePlay.Enabled = bEnable;
            this.textBoxItemPlaySpeed.Enabled = bEnable;
            this.textBoxItemStartFrame.Enabled = bEnable;
            this.textBoxItemEndFrame.Enabled = bEnable;
        }

        #endregion

        #region Event
        /// <summary>
        /// Wires the sequence list's add-node, key-up and add-key-frame events.
        /// </summary>
        private void BindEvent()
        {
            sequenceManageControl1.OnAddNode += new EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs>(SequenceManageControl_OnAddNode);
            this.sequenceManageControl1.OnEditorKeyUp += new EventHandler<System.Windows.Input.KeyEventArgs>(this.SequenceManageControl_OnEditorKeyUp);
            this.sequenceManageControl1.OnAddKeyFrame += new EventHandler<AnimationTimeShaftControlLib.Events.BaseElementEventArgs>(OnSetKey);
        }

        /// <summary>
        /// Returns null when the time-shaft panel does not exist; otherwise returns the shaft's
        /// current selection, which may also be null.
        /// </summary>
        private AnimationTimeShaftControlLib.Elements.SequenceGroupElement GetSelectedSequenceGroupElement()
        {
            if (m_AnimationTimePanel == null)
            {
                return null;
            }
            return m_AnimationTimePanel.AnimationTimeShaft.GetSelectedSequenceGroupElement();
        }
        /// <summary>
        /// Returns -1 when there is no time-shaft panel; otherwise the panel's result for the given
        /// group and action type.
        /// </summary>
        private int AddSequenceElement(int nSequenceGroupElement, EnumActionType actionType)
        {
            if (m_AnimationTimePanel == null)
            {
                return -1;
            }
            return m_AnimationTimePanel.AddSequenceElement((int)nSequenceGroupElement, (int)actionType);
        }
        /// <summary>
        /// The Delete key removes the selected element through PlotDataManager. Director and camera
        /// elements are never removed this way.
        /// </summary>
        private void SequenceManageControl_OnEditorKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                SequenceGroupElement selGroupElem = GetSelectedSequenceGroupElement();
                if (selGroupElem != null)
                {
                    ElementTag tag = selGroupElem.Data as ElementTag;
                    if (tag.objectType == EnumObjectType.MOT_DIRECTOR || tag.objectType == EnumObjectType.MOT_CAMERA)
                    {
                        return;
                    }
                    PlotDataManager.Instance.RemoveElement(tag.elementID, null, true);
                }
            }
        }
        /// <summary>
        /// Selects the clicked group first, because PopupCommand_Executed later reads the shaft's
        /// selection to decide which element gets the new action. Then it opens the menu for that
        /// element's type.
        /// </summary>
        void SequenceManageControl_OnAddNode(object sender, AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs e)
        {
            SequenceGroupElement selectedElement = e.SequenceGroupElement;
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            m_AnimationTimePanel.AnimationTimeShaft.SelectSequenceGroupElement(selectedElement.ID);

            ElementTag tag = selectedElement.Data as ElementTag;
            this.ShowContextMenu(tag.objectType);
        }

        /// <summary>
        /// Sets a key on the first selected node element only; with no selection, nothing happens.
        /// </summary>
        private void _OnSetKey()
        {
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            List<NodeElement> retList = m_AnimationTimePanel.AnimationTimeShaft.GetSelectedNodeElementGroup();
            if (retList.Count < 1)
                return;

            NodeElement keyAddElement = retList[0];
            if (keyAddElement == null)
                return;
            // Invoke runs SetFrameKey on the thread that owns this control and waits for it to
            // finish, so a request arriving from another thread still touches the UI safely. It
            // needs the control's handle to exist.
            this.Invoke(new Action(() =>
            {
                m_AnimationTimePanel.SetFrameKey(keyAddElement);
            }));
        }

        /// <summary>
        /// Reacts only to sequence-group rows. Selecting the row first makes _OnSetKey act on it.
        /// </summary>
        void OnSetKey(object sender, AnimationTimeShaftControlLib.Events.BaseElementEventArgs e)
        {
            if (!(e.CurrentElement is SequenceGroupElement))
                return;
            SequenceGroupElement selectedElement = e.CurrentElement as SequenceGroupElement;
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            m_AnimationTimePanel.AnimationTimeShaft.SelectSequenceGroupElement(selectedElement.ID);

            _OnSetKey();
        }

        /// <summary>
        /// Picks the popup whose items suit the object type and opens it at the mouse position.
        /// Types with no popup listed show nothing.
        /// </summary>
        private void ShowContextMenu(EnumObjectType objType)
        {
            ButtonItem popupItem = null;
            switch (objType)
            {
                case EnumObjectType.MOT_CAMERA:
                    popupItem = CameraPopup;
                    break;
                case EnumObjectType.MOT_ACTOR:
                    popupItem = ActorPopup;
                    break;
                case EnumObjectType.MOT_GLOBAL:
                    popupItem = GlobalObjectPopup;
                    break;
                case EnumObjectType.MOT_DIRECTOR:
                    popupItem = DirectorPopup;
                    break;
                case EnumObjectType.MOT_PLAYER:
                    popupItem = PlayerPopup;
                    break;
                case EnumObjectType.MOT_GROUP:
                    popupItem = GroupPopup;
                    break;
                case EnumObjectType.MOT_POINTLIGHT:
                    popupItem = PointLightPopup;
                    break;
                case EnumObjectType.MOT_DIRECTIONALLIGHT:
                    popupItem = DirectionalLightPopup;
                    break;
                case EnumObjectType.MOT_SPOTLIGHT:
                    popupItem = SpotLightPopup;
                    break;
                case EnumObjectType.MOT_MATERIAL:
                    popupItem = MaterialPopup;
                    break;
            }
            if (popupItem != null)
            {
                popupItem.PopupMenu(Control.MousePosition);
            }
        }

        /// <summary>
        /// Every action menu item shares PopupCommand. Each item's CommandParameter, applied from
        /// resources, is the name of an EnumActionType member. Enum.Parse throws ArgumentException
        /// for a name that is not a member, and nothing here catches it. The action starts at
        /// PlotDataManager's current time-shaft frame.
        /// </summary>
        private void PopupCommand_Executed(object sender, EventArgs e)
        {
            ICommandSource source = sender as ICommandSource;
            if (source.CommandParameter is string)
            {
                EnumActionType actionType = (EnumActionType)Enum.Parse(typeof(EnumActionType), source.CommandParameter.ToString());
                SequenceGroupElement sequenceGroupElement = GetSelectedSequenceGroupElement();
                AddActionToElement(sequenceGroupElement, actionType, PlotDataManager.Instance.TimeShaft);
            }
        }
        /// <summary>
        /// A null list means the user cancelled, the type is not added from the menu, or an error
        /// was already reported. In all three cases nothing is added.
        /// </summary>
        private void AddActionToElement(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, int nFrame)
        {
            List<KValue> list = this._GetActionValues(sequenceGroupElement, actionType, nFrame);
            if (list == null)
            {
                return;
            }
            this._AddActionToElement(sequenceGroupElement, actionType, list);
        }

        /// <summary>
        /// 添加动作给元素之前，设置必须的动作参数
        /// </summary>
        /// <param name="sequenceGroupElement">元素组对象</param>
        /// <param name="actionType">动作类型</param>
        /// <param name="nFrame">添加时的当前帧</param>
        /// <returns></returns>
        private List<KValue> _GetActionValues(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, int nFrame)
        {
            // Builds the property list for a new action. The label starts as the type's prefix;
            // each case may open a dialog, add values and extend the label. Cancelling returns
            // null. Every list that is returned ends with the indexed label and the start frame.
            // Any exception is shown in a message box and also returns null.
            List<KValue> listValues = new List<KValue>();
            try
            {
                if (sequenceGroupElement == null)
                {
                    return null;
                }
                ElementTag tag = sequenceGroupElement.Data as ElementTag;
                string strTextPrefix = Helper.GetActionPrefix(actionType);
                string strText = strTextPrefix;

                switch (actionType)
                {
                    case EnumActionType.EAT_EnvActorEnvLight:
                        strText = strTextPrefix + "_角色光照";
                        break;
                    case EnumActionType.EAT_CameraNearPlane:
                        strText = strTextPrefix + "_近平面";
                        break;
                    case EnumActionType.EAT_FreezeAnimation:
                        strText = strTextPrefix + "_定格动画";
                        break;
                    case EnumActionType.EAT_SplitAnimation:
                        // Split animations need an actor that supports upper and lower body
                        // actions; otherwise the user is told and nothing is added.
                        if (!ActionDialog.IsCanSplitAni(tag.elementID))
                        {
                            MessageBox.Show("角色不支持上下半身动作！无法添加动作");
                            return null;
                        }
                        string actionResourcePath = string.Empty;
                        if (!ActionDialog.ShowAnimationDialog(tag.elementID, out actionResourcePath, false))
                        {
                            return null;
                        }
                        // The stored action length comes from the chosen animation resource, and
                        // the label gets that resource's file name without its extension.
                        float fActionLength = CommandHelper.GetAnimationFrameLength(actionResourcePath);
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, actionResourcePath));
                        listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));
                        strText = strTextPrefix + "_" + System.IO.Path.GetFileNameWithoutExtension(actionResourcePath);
                        break;
                    case EnumActionType.EAT_ActorAnimation:
                        string strText1 = string.Empty;
                        if (!ActionDialog.ShowActionAnimationForm(tag.elementID, false, EnumActionType.EAT_ActorAnimation, EditorLayer.MainFrm))
                        {
                            return null;
                        }
                        float fActionLength1 = CommandHelper.GetAnimationFrameLength(strText1);
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strText1));
                        listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength1));
                        strText = strTextPrefix + "_" + System.IO.Path.GetFileNameWithoutExtension(strText1);
                        break;
                    case EnumActionType.EAT_NewFaceAnimation:
                        string actionResourcePath2 = string.Empty;
                        if (!ActionDialog.ShowAnimationDialog(tag.elementID, out actionResourcePath2, true))
                        {
                            return null;
                        }
                        float fActionLength2 = CommandHelper.GetAnimationFrameLength(actionResourcePath2);
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, actionResourcePath2));
                        listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength2));
                        strText = strTextPrefix + "_" + System.IO.Path.GetFileNameWithoutExtension(actionResourcePath2);
                        break;
                    case EnumActionType.EAT_FaceMotion:
                        // Face motion stores three values: the motion type from the dialog, the
                        // length in frames, and the raw animation length of the same file.
                        string faceActionFile = string.Empty; int faceActionType = 0; string strFaceActionResName = string.Empty;
                        if (!ActionDialog.ShowFaceAniDialog(tag.elementID, out faceActionType, out strFaceActionResName, out faceActionFile))
                        {
                            return null;
                        }
                        float fActionLength3 = CommandHelper.GetAnimationFrameLength(faceActionFile);
                        float fResourceLength = CommandHelper.GetAnimationLength(faceActionFile);
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_FaceMotionType, faceActionType));
                        listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength3));
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniLength, fResourceLength));
                        strText = strTextPrefix + "_" + strFaceActionResName;
                        break;
                    case EnumActionType.EAT_Track:
                    case EnumActionType.EAT_TrackCLK:
                    case EnumActionType.EAT_PDCameraTrack:
                        // Shared by the three track actions. The chosen track id is stored as an
                        // int. The label uses the track element's text, or the suffix _Null if no
                        // element has that id.
                        uint uTrackID = uint.MaxValue;
                        if (!ActionDialog.ShowTrackDialog(out uTrackID))
                        {
                            return null;
                        }
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_Track_DataTrackID, (int)uTrackID));
                        KElement element = PlotDataManager.Instance.PlotData.GetElement(uTrackID);
                        if (element != null)
                        {
                            strText = strTextPrefix + "_" + element.MovieObject.Text;
                        }
                        else
                        {
                            strText = strTextPrefix + "_Null";
                        }
                        break;
                    case EnumActionType.EAT_Bind:
                        // The bind dialogs fill in both the values and the label through ref
                        // parameters.
                        if (!ActionDialog.ShowBindDialog(tag.elementID, ref listValues, ref strText))
                        {
                            return null;
                        }
                        break;
                    case EnumActionType.EAT_BindTo:
                        if (!ActionDialog.ShowBindToDialog(tag.elementID, ref listValues, ref strText))
                        {
                            return null;
                        }
                        break;
                    // A modal picker limited to cameras opens at the mouse. If it is not
                    // confirmed, the method does not return null, so the action is still added
                    // with only its label and start frame.
                    case EnumActionType.EAT_CameraActive:
                        KObjSelectPanel objPanel = new KObjSelectPanel();
                        objPanel.EnableSelected(EnumObjectType.MOT_CAMERA, true);
                        objPanel.InitList(null);
                        objPanel.Text = "镜头选择";
                        objPanel.StartPosition = FormStartPosition.Manual;
                        objPanel.Location = Control.MousePosition;
                        if (objPanel.ShowDialog() == DialogResult.OK)
                        {
                            int objId = (int)objPanel.SelectElementID;
                            listValues.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, objId));
                            listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                        }
                        break;
                    case EnumActionType.EAT_Music:
                        // The music file is stored relative to EditorLayer.RootDir, with a fixed
                        // default length of 4.0. A cancelled dialog or an empty file name adds
                        // nothing.
                        OpenFileDialog openFileDialog = new OpenFileDialog();
                        openFileDialog.Filter = "";
                        openFileDialog.Multiselect = false;
                        openFileDialog.InitialDirectory = EditorLayer.SourcesDir;
                        openFileDialog.FileName = "";
                        if (openFileDialog.ShowDialog() != DialogResult.OK)
                        {
                            return null;
                        }
                        if (openFileDialog.FileName == "")
                        {
                            return null;
                        }
                        strText = strTextPrefix + "_" + FileHelper.GetFileNameNoExt(openFileDialog.FileName);
                        string strRelativePath = FileHelper.GetRelativePath(EditorLayer.RootDir, openFileDialog.FileName);
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_Music_FileName, strRelativePath));
                        listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, 4.0f));
                        break;
                    case EnumActionType.EAT_SubTitles:
                        // Copies every value the subtitle panel collected into the list.
                        KCreateSubTitilesActionPanel createSubTitilesPanel = new KCreateSubTitilesActionPanel();
                        if (createSubTitilesPanel.ShowDialog() != DialogResult.OK)
                        {
                            return null;
                        }
                        foreach (KValue value in createSubTitilesPanel.ListValue)
                        {
                            listValues.Add(value);
                        }
                        break;
                    case EnumActionType.EAT_DynamicWeather:
                        strText = strTextPrefix + "_雨雪";
                        break;
                    // Visibility actions get a default length of 1.0.
                    case EnumActionType.EAT_Visible:
                        listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                        break;
                    case EnumActionType.EAT_PlayerAnimation:
                        string actionResourcePath3 = string.Empty;
                        // The label uses the configured name for the chosen animation id rather
                        // than a file name.
                        int nAniId = 0;
                        if (!ActionDialog.ShowPlayerAniDialog(tag.elementID, out nAniId, out actionResourcePath3))
                        {
                            return null;
                        }
                        float fActionLength4 = CommandHelper.GetAnimationFrameLength(actionResourcePath3);
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniID, nAniId));
                        listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength4));
                        strText = strTextPrefix + "_" + EditorConfig.Instance.GetAnimationName(nAniId);
                        break;
                    case EnumActionType.EAT_EnvWind:
                        strText = strTextPrefix + "_风";
                        break;
                    // These environment types return null before the common tail, so choosing them
                    // from the menu adds no action.
                    case EnumActionType.EAT_EnvLight:
                    case EnumActionType.EAT_EnvFarMountain:
                    case EnumActionType.EAT_EnvCloud:
                    case EnumActionType.EAT_EnvFog:
                    case EnumActionType.EAT_EnvSkyBox:
                    case EnumActionType.EAT_EnvLensFlare_Sun:
                    case EnumActionType.EAT_EnvLensFlare_Moon:
                        return null;
                    case EnumActionType.EAT_GlobalSFX:
                        // Opens a resource browser over three effect packs; only the selected
                        // resource's path is stored.
                        ResourceBrower resourceBrower = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir);
                        resourceBrower.EnableResource[8] = true;
                        resourceBrower.EnableResource[11] = true;
                        KResourcePack resPackHD = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\HD特效");
                        KResourcePack resPackMain = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效");
                        KResourcePack resPackNew = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\新特效");
                        resourceBrower.AddPack(resPackHD, true);
                        resourceBrower.AddPack(resPackMain, true);
                        resourceBrower.AddPack(resPackNew,true);
                        resourceBrower.InitResourceBrower();
                        if(resourceBrower.ShowDialog() != DialogResult.OK)
                        {
                            return null;
                        }
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID, resourceBrower.SelectedResource.Path));
                        break;
                    case EnumActionType.EAT_ScreenSFX:
                        // Same browser and packs as the global effect. This adds fixed screen
                        // coordinates of 100.0 for X and for Y.
                        ResourceBrower resourceBrowerScreen = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir);
                        resourceBrowerScreen.EnableResource[8] = true;
                        resourceBrowerScreen.EnableResource[11] = true;
                        KResourcePack resPackHDScreen = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\HD特效");
                        KResourcePack resPackMainScreen = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效");
                        KResourcePack resPackNewScreen = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\新特效");
                        resourceBrowerScreen.AddPack(resPackHDScreen, true);
                        resourceBrowerScreen.AddPack(resPackMainScreen, true);
                        resourceBrowerScreen.AddPack(resPackNewScreen,true);
                        resourceBrowerScreen.InitResourceBrower();
                        if (resourceBrowerScreen.ShowDialog() != DialogResult.OK)
                        {
                            return null;
                        }
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName, resourceBrowerScreen.SelectedResource.Path));
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_ScreenSFX_X, 100.0f));
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_ScreenSFX_Y, 100.0f));
                        break;
                    case EnumActionType.EAT_Material:
                        if (!ActionDialog.ShowMaterialDialog(tag.elementID, ref listValues, ref strText))
                        {
                            return null;
                        }
                        break;
                    case EnumActionType.EAT_MatTexture:
                        if (!ActionDialog.ShowMaterialTextureDialog(tag.elementID, ref listValues, ref strText))
                        {
                            return null;
                        }
                        break;
                    case EnumActionType.EAT_CameraBind:
                        if (!ActionDialog.ShowCameraBindDialog(tag.elementID, ref listValues, ref strText))
                        {
                            return null;
                        }
                        break;
                    case EnumActionType.EAT_LookAt:
                        // The look-at panel fills in the values and the label.
                        ActorLookAtPanel lookatFrm = new ActorLookAtPanel();
                        if (!lookatFrm.DoModel(tag.elementID, ref listValues, ref strText))
                        {
                            return null;
                        }
                        break;
                    case EnumActionType.EAT_RCEffect:
                        // The dialog is placed so that its bottom edge sits at the mouse. For
                        // example, with the mouse at Y 500 and a dialog 200 high, the top is at
                        // 300. The label becomes the attribute name with no prefix. The property
                        // type is stored after subtracting 320 from the dialog's value.
                        RCAttributeActionSelectedDialog dialog = new RCAttributeActionSelectedDialog();
                        dialog.StartPosition = FormStartPosition.Manual;
                        dialog.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y- dialog.Height);
                        if (dialog.ShowDialog() != DialogResult.OK)
                        {
                            return null;
                        }
                        int retIndex = dialog.GetRCAttributeIndex();
                        int retPropertyType = dialog.GetRCAttributePropertyType() - 320;
                        string retEffectName = dialog.GetRCEffectName();
                        string retProAttrName = dialog.GetRCAttributeName();
                        strText = retProAttrName;
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, retEffectName));
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Index, retIndex));
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName, retProAttrName));
                        listValues.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID, retPropertyType));
                        break;
                }
                // Adds an index to the label based on the element id, before the label and start
                // frame are appended.
                strText = Helper.ActionTextAppendIndex(strText, tag.elementID);
                listValues.Add(new KValue(EnumPropertyType.EPT_TEXT, strText));
                listValues.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));
                return listValues;
            }
            catch (System.Exception ex)
            {
                string strMsg = "AnimationControl::_GetActionValues :" + ex.Message;
                MessageBox.Show(strMsg);
                return null;
            }
        }

        /// <summary>
        /// 添加动作给元素
        /// </summary>
        /// <param name="sequenceGroupElement">SequenceGroup对象</param>
        /// <param name="actionType">动作类型</param>
        /// <param name="listValues">动作参数</param>
        public void _AddActionToElement(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, List<KValue> listValues)
        {
            // Looks up the element id from the row's tag and passes it to _AddAction. A null row
            // does nothing, and exceptions are shown in a message box.
            try
            {
                if (sequenceGroupElement == null)
                {
                    return;
                }
                ElementTag tag = sequenceGroupElement.Data as ElementTag;
                _AddAction(tag.elementID, actionType, listValues);
            }
            catch (System.Exception e)
            {
                string strMsg = "AnimationControl::_AddActionToElement :" + e.Message;
                MessageBox.Show(strMsg);
            }
        }

        /// <summary>
        /// uint.MaxValue is treated as "no element" and adds nothing. The action is added with this
        /// control as the source. A face-lift action opens its editor straight away. The
        /// ActionSelected broadcast lets other views select the new action, while UpdateView here
        /// ignores it.
        /// </summary>
        public void _AddAction(uint uElementID, EnumActionType actionType, List<KValue> listValues)
        {
            try
            {
                KAction kaction = null;
                if (uElementID == uint.MaxValue)
                {
                    return;
                }
                kaction = PlotDataManager.Instance.AddAction(uElementID, actionType, listValues, false, this, true);
                if (actionType == EnumActionType.EAT_FaceLiftAnimation)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElement(uElementID);
                    ShowFaceLiftForm(element, kaction);
                }
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, kaction);
            }
            catch (System.Exception e)
            {
                string strMsg = "AnimationControl::_AddAction :" + e.Message;
                MessageBox.Show(strMsg);
            }
        }

        /// <summary>
        /// 显示材质通道纹理
        /// </summary>
        /// <param name="action"></param>
        public void ShowMtlTextureForm(KAction action)
        {
            // Opens a non-modal texture browser for a texture action. The action travels in the
            // form's Tag, so the two static handlers can read it back. Each selection previews the
            // texture, and closing either restores or commits it.
            if (action == null)
            {
                return;
            }
            if (action.Type != EnumActionType.EAT_MatTexture)
            {
                return;
            }
            KResourcePack textureResPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\纹理");
            string oldPath = action[EnumPropertyType.EPT_Action_Material_Texture] as string;

            KResourceInfo oldResInfo = ResourceHelper.Instance.GetResource(oldPath);
            TextureBrowser fm = new TextureBrowser();
            fm.Init(textureResPack, EditorLayer.WorkingDir);
            fm.OldResourceInfo = oldResInfo;
            fm.Tag = action;
            fm.FormClosing += CloseTextureDialog;
            fm.AfterSelectChangeEvent += AfterTextureChangeEvent;
            fm.Show();
        }
        /// <summary>
        /// 显示材质属性
        /// </summary>
        /// <param name="action"></param>
        public void ShowMaterialForm(KElement _Element, KAction action)
        {
            // Opens the material editor for the action's subset. A negative subset id opens
            // nothing.
            if (action == null)
            {
                return;
            }
            if (action.Type != EnumActionType.EAT_Material)
            {
                return;
            }
            int nSubsetID = (int)action[EnumPropertyType.EPT_Action_Material_SubsetId];
            if (nSubsetID < 0)
            {
                return;
            }
            MaterialInsForm.ShowForm(this).InitData(_Element, (uint)nSubsetID);
        }
        /// <summary>
        /// 显示LookAt属性界面
        /// </summary>
        /// <param name="action"></param>
        public void ShowLookAtForm(KElement _Element, KAction action)
        {
            // Reads the bind type, target object and bind name from the action and shows them in a
            // modal panel. Only if the user confirms are all three written back through
            // PlotDataManager.
            if (action == null)
            {
                return;
            }
            if (EnumActionType.EAT_LookAt != action.Type)
            {
                return;
            }
            int nLookAtType = (int)action[EnumPropertyType.EPT_Action_LookAt_BindType];
            int nObject = (int)action[EnumPropertyType.EPT_Action_LookAt_Object];
            string strBindName = (string)action[EnumPropertyType.EPT_Action_LookAt_BindName];
            ActorLookAtPanel frm = new ActorLookAtPanel();
            if (frm.DoModel(ref nLookAtType, ref nObject, ref strBindName))
            {
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_LookAt_BindType, nLookAtType, false, false);
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_LookAt_Object, nObject, false, false);
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_LookAt_BindName, strBindName, false, false);
            }
        }
        /// <summary>
        /// 显示骨骼混合动作界面
        /// </summary>
        /// <param name="action"></param>
        public void ShowBoneAniForm(KElement element, KAction action = null)
        {
            // Reuses an open form by clearing it; a missing or disposed one is replaced. Show is
            // called only for a new form, because an open form is already on screen. With a null
            // element the form is shown empty.
            bool bNew = true;
            if (m_BoneAniForm == null)
            {
                m_BoneAniForm = new IKFKBoneAniForm();
            }
            else if (m_BoneAniForm.IsDisposed)
            {
                m_BoneAniForm = new IKFKBoneAniForm();
            }
            else
            {
                bNew = false;
                m_BoneAniForm.ClearAllData();
            }
            if (element != null)
            {
                m_BoneAniForm.InitData(element, action);
            }
            if (bNew)
            {
                m_BoneAniForm.Show(this);
            }
        }
        /// <summary>
        /// Opens the bone form for the selected row's element. With no selection, nothing happens.
        /// </summary>
        private void buttonItemIKFK_Click(object sender, EventArgs e)
        {
            SequenceGroupElement sequenceGroupElement = GetSelectedSequenceGroupElement();
            if (sequenceGroupElement == null)
            {
                return;
            }
            ElementTag tag = sequenceGroupElement.Data as ElementTag;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(tag.elementID);
            ShowBoneAniForm(element);
        }
        /// <summary>
        /// Moves the time shaft to the range start when range play is on, otherwise to frame 0,
        /// then stops playback.
        /// </summary>
        private void buttonItemReSet_Click(object sender, EventArgs e)
        {
            if (checkBoxItemRangePlay.Checked)
            {
                PlotDataManager.Instance.ChangeTimeShaft(this, PlotDataManager.Instance.RangeBeginFrame, true);
            }
            else
            {
                PlotDataManager.Instance.ChangeTimeShaft(this, 0, true);
            }
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP, true);
        }
        /// <summary>
        /// The loop control is a plain ButtonItem, so its checked state is flipped here before
        /// being passed to the engine.
        /// </summary>
        private void checkBoxItemLoop_Click(object sender, EventArgs e)
        {
            checkBoxItemLoop.Checked = !checkBoxItemLoop.Checked;
            CommandHelper.SetPlotLoop(checkBoxItemLoop.Checked);
        }
        /// <summary>
        /// Text that float.Parse cannot read, such as an empty box partway through typing, is
        /// ignored silently, so the last valid speed stays in effect. Parsing uses the current
        /// culture.
        /// </summary>
        private void textBoxItemPlaySpeed_InputTextChanged(object sender)
        {
            float fPlaySpeed = 1.0f;
            try
            {
                fPlaySpeed = float.Parse(this.textBoxItemPlaySpeed.TextBox.Text);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_PlaySpeed, fPlaySpeed);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Range play turns the start and end fields on and off with it and tells PlotDataManager
        /// whether playback is limited to the range.
        /// </summary>
        private void checkBoxItemRangePlay_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (checkBoxItemRangePlay.Checked)
            {
                this.labelItemEndFrame.Enabled = true;
                this.labelItemStartFrame.Enabled = true;
                this.textBoxItemStartFrame.Enabled = true;
                this.textBoxItemEndFrame.Enabled = true;
                PlotDataManager.Instance.EnableRangePlay = true;

            }
            else
            {
                this.labelItemEndFrame.Enabled = false;
                this.labelItemStartFrame.Enabled = false;
                this.textBoxItemStartFrame.Enabled = false;
                this.textBoxItemEndFrame.Enabled = false;
                PlotDataManager.Instance.EnableRangePlay = false;
            }
        }
        /// <summary>
        /// Checks the start frame when the box loses focus. Empty or unreadable text becomes "0"
        /// with a start of 0, and a negative number is reset to 0 after a message. The value is
        /// stored as RangeBeginFrame. The end box's text is then raised to the start if it is lower
        /// or empty. For example, start 40 and end 25 set the end text to "40"; PlotDataManager's
        /// end frame is written only by the end box's handler.
        /// </summary>
        private void textBoxItemStartFrame_LostFocus(object sender, EventArgs e)
        {
            int nStart = 0, nEnd;
            if (textBoxItemStartFrame.TextBox.Text != "")
            {
                try
                {
                    nStart = int.Parse(textBoxItemStartFrame.TextBox.Text);
                    if (nStart < 0)
                    {
                        MessageBox.Show("请输入正整数");
                        textBoxItemStartFrame.TextBox.Text = "0";
                        nStart = 0;
                    }
                }
                catch
                {
                    MessageBox.Show("输入数值格式错误");
                    textBoxItemStartFrame.TextBox.Text = "0";
                }
            }
            else
            {
                textBoxItemStartFrame.TextBox.Text = "0";
            }
            PlotDataManager.Instance.RangeBeginFrame = nStart;
            if (textBoxItemEndFrame.TextBox.Text != "")
            {
                nEnd = int.Parse(textBoxItemEndFrame.TextBox.Text);
                if (nEnd < nStart)
                {
                    textBoxItemEndFrame.TextBox.Text = Convert.ToString(nStart);
                }
            }
            else
            {
                textBoxItemEndFrame.TextBox.Text = Convert.ToString(nStart);
            }
        }
        /// <summary>
        /// Checks the end frame, which defaults to the start value. A negative end, or one below
        /// the start, shows a message, resets the text and returns without storing anything.
        /// Unreadable text becomes "0", but the stored end stays at the start. For example, start
        /// 10 and end "abc" leave the box showing 0 and EndFrame set to 10.
        /// </summary>
        private void textBoxItemEndFrame_LostFocus(object sender, EventArgs e)
        {
            int nStart = 0, nEnd;
            if (textBoxItemStartFrame.TextBox.Text != "")
            {
                nStart = int.Parse(textBoxItemStartFrame.TextBox.Text);
            }
            nEnd = nStart;

            if (textBoxItemEndFrame.TextBox.Text != "")
            {
                try
                {
                    nEnd = int.Parse(textBoxItemEndFrame.TextBox.Text);
                    if (nEnd < 0)
                    {
                        MessageBox.Show("请输入正整数");
                        textBoxItemEndFrame.TextBox.Text = "0";
                        return;
                    }
                    if (nEnd < nStart)
                    {
                        MessageBox.Show("结束帧数必须大于开始帧数");
                        textBoxItemEndFrame.TextBox.Text = Convert.ToString(nStart);
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("输入数值格式错误");
                    textBoxItemEndFrame.TextBox.Text = "0";
                }
            }
            PlotDataManager.Instance.EndFrame = nEnd;
        }

        /// <summary>
        /// Adds a script action at the current time-shaft frame to the selected row's element,
        /// which it expects to exist. The label is the script prefix plus the script file's name,
        /// indexed per element, and the KScript object itself is stored as the parameter.
        /// </summary>
        private void AddScriptAction(KScript script)
        {
            int _AddFrame = PlotDataManager.Instance.TimeShaft;
            SequenceGroupElement selElemGroup = GetSelectedSequenceGroupElement();
            ElementTag tag = selElemGroup.Data as ElementTag;
            string strtext = Helper.GetActionPrefix(EnumActionType.EAT_Script);
            string textwithpre = strtext + "_" + FileHelper.GetFileNameNoExt(script.Name);
            List<KValue> list = new List<KValue>();
            textwithpre = Helper.ActionTextAppendIndex(textwithpre, tag.elementID);
            list.Add(new KValue(EnumPropertyType.EPT_TEXT, textwithpre));
            list.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, _AddFrame));
            list.Add(new KValue(EnumPropertyType.EPT_Action_Script_Param, script));
            KAction action = PlotDataManager.Instance.AddAction(tag.elementID, EnumActionType.EAT_Script, list, false, this, true);
            PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, action);
        }
        /// <summary>
        /// Runs the follow dialog and attaches the bundled follow script. The target id and
        /// distance are stored as doubles, the number type the script receives.
        /// </summary>
        private void buttonItem_Follow_Click(object sender, EventArgs e)
        {
            FollowForm form = new FollowForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                string _File = (EditorLayer.m_StartupPath + "\\Scripts\\action\\MovieActionFollow.lua");
                KScript script = new KScript();
                script.AttchLuaFile(_File);
                script["nFollowObj"] = (double)form.SelectElenemtId;
                script["nKeepDis"] = (double)form.KeepDistance;
                AddScriptAction(script);
            }
        }
        /// <summary>
        /// Lets the user pick any .lua file from the action scripts folder and attaches it without
        /// parameters.
        /// </summary>
        private void buttonItemCustom_Click(object sender, EventArgs e)
        {
            string strFilter = "Script (*.lua)|*.lua";
            string strCurFolder = (EditorLayer.m_StartupPath+"\\Scripts\\action");
            FileSelectEditor sel = new FileSelectEditor(strFilter, strCurFolder);
            if (sel.ShowDialog())
            {
                string _File = sel.FileName;
                KScript script = new KScript();
                script.AttchLuaFile(_File);
                AddScriptAction(script);
            }
        }
        /// <summary>
        /// Attaches the bundled group script without parameters.
        /// </summary>
        private void buttonItemGroupScript_Click(object sender, EventArgs e)
        {
            string _File = (EditorLayer.m_StartupPath + "\\Scripts\\action\\MovieActionGroup.lua");
            KScript script = new KScript();
            script.AttchLuaFile(_File);
            AddScriptAction(script);
        }
        /// <summary>
        /// Attaches the bundled alpha script without parameters.
        /// </summary>
        private void buttonItemAlphaScript_Click(object sender, EventArgs e)
        {
            string _File = (EditorLayer.m_StartupPath + "\\Scripts\\action\\MovieActionAlpha.lua");
            KScript script = new KScript();
            script.AttchLuaFile(_File);
            AddScriptAction(script);
        }
        /// <summary>
        /// Gives the lower panel half of the height left after bar1. For example, a height of 600
        /// with a 40-pixel bar gives 280.
        /// </summary>
        private void AinmationControl_SizeChanged(object sender, EventArgs e)
        {
            this.panel2.Height = (this.Height - this.bar1.Height) / 2;
        }

        /// <summary>
        /// Keeps at most one hierarchy window. A new one is created the first time or after the old
        /// one was disposed; a window that is still open is left as it is.
        /// </summary>
        private void buttonItem_ShowElementhierarchy_Click(object sender, EventArgs e)
        {
            if (m_ElementHierarchyPanel == null)
            {
                m_ElementHierarchyPanel = new ElementHierarchyPanel();
                m_ElementHierarchyPanel.Show(this);
                return;
            }
            if(m_ElementHierarchyPanel.IsDisposed)
            {
                m_ElementHierarchyPanel = new ElementHierarchyPanel();
                m_ElementHierarchyPanel.Show(this);
            }
        }

        /// <summary>
        /// Passes uint.MaxValue, the value this file uses for "no element", so the shaft is no
        /// longer attached to a single element group.
        /// </summary>
        private void buttonItem_BackToRoot_Click(object sender, EventArgs e)
        {
            m_AnimationTimePanel.AttachElementGroup(uint.MaxValue);
        }

        /// <summary>
        /// Moves the time shaft to the next key frame, if the panel exists.
        /// </summary>
        void OnGotoNextKeyFrame(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            m_AnimationTimePanel.GotoNextKeyFrame();
        }

        /// <summary>
        /// Moves the time shaft to the previous key frame, if the panel exists.
        /// </summary>
        void OnGotoPreviousKeyFrame(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            m_AnimationTimePanel.GotoPreviousKeyFrame();
        }

        /// <summary>
        /// Flips the frame controller's visibility and keeps the button checked while the
        /// controller is hidden. The tooltip then names the action the next click will perform.
        /// OnStateChanged reads this Checked state when it restores the controller after playback.
        /// </summary>
        private void buttonItemDisplayKey_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible = !m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible;

            buttonItemDisplayKey.Checked = !m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible;
            string strKeyItemText = "隐藏 关键帧";
            if (buttonItemDisplayKey.Checked)
            {
                strKeyItemText = "显示 关键帧";
            }
            buttonItemDisplayKey.Tooltip = strKeyItemText;
        }
        /// <summary>
        /// Unlike the bone form, this form is always cleared and reloaded, whether it is new or
        /// reused. Show is called only for a newly created form.
        /// </summary>
        public void ShowFaceLiftForm(KElement element,KAction action)
        {
            bool bNew = false;
            if (m_FaceLiftForm == null)
            {
                m_FaceLiftForm = new FaceLiftForm();
                bNew = true;
            }
            else if (m_FaceLiftForm.IsDisposed)
            {
                bNew = true;
                m_FaceLiftForm = new FaceLiftForm();
            }
            m_FaceLiftForm.ClearData();
            m_FaceLiftForm.InitData(element, action);
            if (bNew)
            {
                m_FaceLiftForm.Show(this);
            }
        }
        private void buttonItemFaceLift_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Previews a newly chosen texture on the engine material without changing the stored
        /// action. It reads the definition index and subset from the action in the event's Tag. It
        /// returns early if either the tag or the new value is missing.
        /// </summary>
        public static void AfterTextureChangeEvent(object sender, ResourceSelectChangeEventArgs e)
        {
            if (e.Tag == null || e.NewValue == null)
            {
                return;
            }
            KResourceInfo resInfo = e.NewValue as KResourceInfo;
            KAction action = e.Tag as KAction;
            int def = (int)action[EnumPropertyType.EPT_Action_Material_IndexOfDef];
            int nSubsetID = (int)action[EnumPropertyType.EPT_Action_Material_SubsetId];
            MTL_PARAM param = new MTL_PARAM((uint)def, 5u, resInfo.Path);
            KElement elem = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
            CommandHelper.SetMaterailParamValue(elem.MovieObject.ID, (uint)nSubsetID, param);
        }

        /// <summary>
        /// Runs when the texture browser closes. It first puts back the texture stored on the
        /// action, which undoes any preview. Only if the dialog ended with OK is the new path
        /// written to the action and sent to the engine.
        /// </summary>
        public static void CloseTextureDialog(object sender, FormClosingEventArgs e)
        {
            TextureBrowser fm = sender as TextureBrowser;
            if (fm.Tag == null)
            {
                return;
            }
            KAction action = fm.Tag as KAction;
            int def = (int)action[EnumPropertyType.EPT_Action_Material_IndexOfDef];
            int nSubsetID = (int)action[EnumPropertyType.EPT_Action_Material_SubsetId];
            string textureOldPath = action[EnumPropertyType.EPT_Action_Material_Texture] as string;
            MTL_PARAM param = new MTL_PARAM((uint)def, 5u, textureOldPath);
            KElement elem = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
            CommandHelper.SetMaterailParamValue(elem.MovieObject.ID, (uint)nSubsetID, param);

            if (DialogResult.OK == fm.DialogResult)
            {
                action[EnumPropertyType.EPT_Action_Material_Texture] = fm.SelectResourceInfo.Path;
                CommandHelper.SetActionProperty(action.ID, EnumPropertyType.EPT_Action_Material_Texture, 0, fm.SelectResourceInfo.Path);
            }
        }

        /// <summary>
        /// The first two tests compare the argument with the face-lift and bone forms. The third
        /// does not look at the argument: it is true whenever the time-shaft panel is
        /// EditorLayer.CurFocusFrm.
        /// </summary>
        public bool IsActiveForm(Form form)
        {
            if (m_FaceLiftForm != null && form == m_FaceLiftForm)
            {
                return true;
            }
            if (m_BoneAniForm != null && form == m_BoneAniForm)
            {
                return true;
            }
            if (m_AnimationTimePanel == EditorLayer.CurFocusFrm)
            {
                return true;
            }
            return false;
        }

        private void PlayerPopup_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles automatic scrolling of the time shaft and keeps the button's checked state equal
        /// to the panel's setting.
        /// </summary>
        private void buttonItemAutoScroll_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            m_AnimationTimePanel.AutoScrollTimeShaft = !m_AnimationTimePanel.AutoScrollTimeShaft;
            buttonItemAutoScroll.Checked = m_AnimationTimePanel.AutoScrollTimeShaft;
        }
        #endregion
    }

}
