/*
 * Hosts the sequence list panel that sits beside an animation time-shaft control. Nearly all of
 * its work goes to a GraphManager that the constructor creates with this control as its owner.
 * Internal Invoke methods let that manager and its elements raise the public events, and each
 * event fires only when a handler is attached. The public tool-button methods pass straight
 * through to the manager. Reorder and exchange calls change the manager first and touch the
 * time-shaft control only when the manager reports success. Load and resize handlers keep a filler
 * label sized to the free viewport height.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SequenceManageControlLib.Managers;
using AnimationTimeShaftControlLib;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftControlLib.Elements;
using System.Windows.Input;

namespace SequenceManageControlLib
{
    public partial class AnimationSequenceManageControl : UserControl
    {
        /// <summary>
        /// Raised through InvokeOnAddSequenceGroup, which wraps the player group element in the
        /// event args and passes this control as the sender.
        /// </summary>
        public event EventHandler<PlayerGroupElementEventArgs> OnAddSequenceGroup;
        /// <summary>
        /// Raised with a plain, empty EventArgs because there is no element to report.
        /// </summary>
        public event EventHandler OnAddPlayerGroup;
        public event EventHandler<SequenceGroupElementEventArgs> OnAddNode;
        public event EventHandler<BaseElementEventArgs> OnAddKeyFrame;
        /// <summary>
        /// The key events hand the caller's KeyEventArgs instance on unchanged, so handlers see the
        /// same object, including its Handled flag.
        /// </summary>
        public event EventHandler<KeyEventArgs> OnEditorKeyDown;
        public event EventHandler<KeyEventArgs> OnEditorKeyUp;
        // The sender of these two is the name of the button clicked.
        public event EventHandler<PlayerGroupElementEventArgs> OnPlayerGroupCustomToolButtonClick;
        public event EventHandler<SequenceGroupElementEventArgs> OnSequenceGroupCustomToolButtonClick;

        /// <summary>
        /// Created once in Init and never replaced here; every pass-through member dereferences it,
        /// so it must exist before any of them runs.
        /// </summary>
        private GraphManager currentGraphManager;
        
        /// <summary>
        /// 标题
        /// </summary>
        public string HeaderName
        {
            get { return this.headerNameTextBlock.Text; }
            // The setter stores the result of Helper.FormatTextBlockText, so the getter can return
            // text that differs from the value that was set.
            set { this.headerNameTextBlock.Text = SequenceManageControlLib.Utils.Helper.FormatTextBlockText(value);}
        }

        /// <summary>
        /// 序列滚动视图
        /// </summary>
        internal ScrollViewer SequenceScrollViewer
        {
            get { return sequenceScrollViewer; }
        }

        /// <summary>
        /// 序列面板
        /// </summary>
        internal StackPanel SequenceStackPanel
        {
            get { return sequenceStackPanel; }
        }

        /// <summary>
        /// 时间轴帧化文本框
        /// </summary>
        internal TextBox TimeShaftFrameBox
        {
            get { return timeShaftFrameBox; }
        }

        /// <summary>
        /// 比例文本框
        /// </summary>
        internal TextBox ScaleBox
        {
            get { return scaleBox; }
        }

        /// <summary>
        /// 当前时间轴控件
        /// </summary>
        public AnimationTimeShaftControl CurrentAnimationTimeShaftControl
        {
            // This control keeps no copy of the time-shaft control; both the getter and the setter
            // read and write whatever the manager currently holds.
            get { return currentGraphManager.CurrentAnimationTimeShaftControl; }
            set { currentGraphManager.CurrentAnimationTimeShaftControl = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AnimationSequenceManageControl()
        {
            // Must run before Init, because InitControl styles the named XAML elements and the
            // manager receives a control whose parts already exist.
            InitializeComponent();

            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The manager is created before the visual styling, so it is ready as soon as
            // InitControl returns.
            InitGraphManager();
            InitControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // Colours come from GraphSetting in the time-shaft library, the same settings class
            // that supplies this control's own Background at the end of the method.
            this.sequenceToolPanel.Background = AnimationTimeShaftControlLib.Utils.GraphSetting.ControlBackgroundBrush;
            SequenceManageControlLib.Utils.Helper.InitBorder(this.sequenceTopToolBorder);
            SequenceManageControlLib.Utils.Helper.InitButton(this.gotoNextKeyFrameButton);
            SequenceManageControlLib.Utils.Helper.InitButton(this.gotoPreviousKeyFrameButton);
            SequenceManageControlLib.Utils.Helper.InitTextBlock(this.headerNameTextBlock);
            SequenceManageControlLib.Utils.Helper.InitTextBlock(this.scaleTextBlock);
            SequenceManageControlLib.Utils.Helper.InitTextBox(this.scaleBox);
            SequenceManageControlLib.Utils.Helper.InitTextBlock(this.timeShaftFrameTextBlock);
            SequenceManageControlLib.Utils.Helper.InitTextBox(this.timeShaftFrameBox);
            this.Background = AnimationTimeShaftControlLib.Utils.GraphSetting.BackgroundBrush;
        }

        /// <summary>
        /// 初始化图表管理器
        /// </summary>
        private void InitGraphManager()
        {
            currentGraphManager = new GraphManager(this);
        }

        /// <summary>
        /// 执行添加动画序列组事件
        /// </summary>
        internal void InvokeOnAddSequenceGroup(PlayerGroupElement playerGroupElement)
        {
            // With no subscribers, nothing is allocated and the call does nothing.
            if (OnAddSequenceGroup != null)
            {
                PlayerGroupElementEventArgs e = new PlayerGroupElementEventArgs(playerGroupElement);
                OnAddSequenceGroup(this, e);
            }
        }

        /// <summary>
        /// 执行添加播放器组事件
        /// </summary>
        internal void InvokeOnAddPlayerGroup()
        {
            if (OnAddPlayerGroup != null)
            {
                EventArgs e = new EventArgs();
                OnAddPlayerGroup(this, e);
            }
        }

        /// <summary>
        /// 执行添加节点事件
        /// </summary>
        /// <param name="sequenceGroupElement">序列组元素</param>
        internal void InvokeOnAddNode(SequenceGroupElement sequenceGroupElement)
        {
            if (OnAddNode != null)
            {
                SequenceGroupElementEventArgs e = new SequenceGroupElementEventArgs(sequenceGroupElement);
                OnAddNode(this, e);
            }
        }

        internal void InvokeOnPlayerGroupCustomToolButtonClick(string buttonName, PlayerGroupElement playerGroupElement)
        {
            if (OnPlayerGroupCustomToolButtonClick != null)
            {
                // The sender is the button name string, not this control. A handler that casts the
                // sender to the control will fail.
                OnPlayerGroupCustomToolButtonClick(buttonName, new PlayerGroupElementEventArgs(playerGroupElement));
            }
        }

        internal void InvokeOnSequenceGroupElementToolButtonClick(string buttonName, SequenceGroupElement sequenceGroupElement)
        {
            if (OnSequenceGroupCustomToolButtonClick != null)
            {
                OnSequenceGroupCustomToolButtonClick(buttonName, new SequenceGroupElementEventArgs(sequenceGroupElement));
            }
        }

        /// <summary>
        /// The System.Drawing bitmaps for the on and off states are handed to the manager as given.
        /// </summary>
        public void AddPlayerGroupCustomToolButton(string buttonName, string tooltip, System.Drawing.Bitmap toggleOnImage, System.Drawing.Bitmap toggleOffImage)
        {
            currentGraphManager.AddPlayerGroupCustomToolButton(buttonName, tooltip, toggleOnImage, toggleOffImage);
        }

        public void RemovePlayerGroupCustomToolButton(string buttonName)
        {
            currentGraphManager.RemovePlayerGroupCustomToolButton(buttonName);
        }

        /// <summary>
        /// playerGroupID selects the group whose button with this name changes its toggle state.
        /// </summary>
        public void UpdatePlayerGroupCustomToolButtonToggleState(int playerGroupID, string buttonName, bool isOn)
        {
            currentGraphManager.UpdatePlayerGroupCustomToolButtonToggleState(playerGroupID, buttonName, isOn);
        }

        public void AddSequenceGroupCustomToolButton(string buttonName, string tooltip, System.Drawing.Bitmap toggleOnImage, System.Drawing.Bitmap toggleOffImage)
        {
            currentGraphManager.AddSequenceGroupCustomToolButton(buttonName, tooltip, toggleOnImage, toggleOffImage);
        }

        public void RemoveSequenceGroupCustomToolButton(string buttonName)
        {
            currentGraphManager.RemoveSequenceGroupCustomToolButton(buttonName);
        }

        public void UpdateSequenceGroupCustomToolButtonToggleState(int sequenceGroupID, string buttonName, bool isOn)
        {
            currentGraphManager.UpdateSequenceGroupCustomToolButtonToggleState(sequenceGroupID, buttonName, isOn);
        }

        /// <summary>
        /// Moves a sequence group to a new index in both views.
        /// </summary>
        internal void UpdateSequenceGroupManageControlIndex(int id, int index)
        {
            // The time-shaft control is reordered only when the manager returns true. On false,
            // this method leaves the time-shaft view untouched.
            if (currentGraphManager.UpdateSequenceGroupManageControlIndex(id, index))
                CurrentAnimationTimeShaftControl.UpdateSequenceGroupControlIndex(id, index);
        }

        internal void InvokeOnAddKeyFrame(BaseElement baseElement)
        {
            if (OnAddKeyFrame != null)
            {
                BaseElementEventArgs e = new BaseElementEventArgs(baseElement);
                OnAddKeyFrame(this, e);
            }
        }

        internal void InvokeOnEditorKeyDown(KeyEventArgs e)
        {
            if (OnEditorKeyDown != null)
            {
                // The handler receives this control as the sender together with the original key
                // arguments.
                this.OnEditorKeyDown(this, e);
            }
        }
        internal void InvokeOnEditorKeyUp(KeyEventArgs e)
        {
            if (OnEditorKeyUp != null)
            {
                this.OnEditorKeyUp(this, e);
            }
        }

        /// <summary>
        /// 更新序列间隙标签高度
        /// </summary>
        private void UpdateSequenceSpanLabelHeight()
        {
            // The viewport height minus one default group height leaves the space below a single
            // group. For example, a viewport of 300 with a default of 40 gives a label height of
            // 260. When the result is zero or less, the label keeps whatever height it had before.
            Double height = sequenceScrollViewer.ViewportHeight - AnimationTimeShaftControlLib.Utils.GraphSetting.SequenceGroupDefaultHeight;
            if (height > 0)
            {
                sequenceSpanLabel.Height = height;
            }
        }

        /// <summary>
        /// 交换序列组控件管理控件
        /// </summary>
        /// <param name="id1">编号1</param>
        /// <param name="id2">编号2</param>
        public void ExchangeSequenceGroupManageControl(int id1, int id2)
        {
            // Same pattern as the reorder method: the element swap in the time-shaft control
            // follows only after the manager swap succeeds.
            if(currentGraphManager.ExchangeSequenceGroupManageControl(id1, id2))
                CurrentAnimationTimeShaftControl.ExchangeSequenceGroupElement(id1, id2);
        }


        /// <summary>
        /// 控件加载时执行
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // ViewportHeight is only meaningful after layout, so the label is sized on load and
            // again on every resize.
            UpdateSequenceSpanLabelHeight();
        }

        /// <summary>
        /// 控件大小改变时执行
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateSequenceSpanLabelHeight();
        }

        #region 按钮

        /// <summary>
        /// 转跳到下一个关键帧按钮点击
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void gotoNextKeyFrameButton_Click(object sender, RoutedEventArgs e)
        {
            // Both navigation buttons call into the time-shaft control, so one must have been
            // assigned before they are clicked.
            CurrentAnimationTimeShaftControl.GotoNextKeyFrame();
        }

        /// <summary>
        /// 转跳到上一个关键帧按钮点击
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void gotoPreviousKeyFrameButton_Click(object sender, RoutedEventArgs e)
        {
            CurrentAnimationTimeShaftControl.GotoPreviousKeyFrame();
        }

        #endregion
    }
}
