using System;

namespace AnimationTimeShaftWinFormControl
{
    partial class AnimationTimeShaftControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(413, 243);
            this.elementHost.TabIndex = 0;
            this.elementHost.Text = "elementHost1";
            this.elementHost.Child = null;
            // 
            // AnimationTimeShaftControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost);
            this.Name = "AnimationTimeShaftControl";
            this.Size = new System.Drawing.Size(413, 243);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost elementHost;

        private AnimationTimeShaftControlLib.AnimationTimeShaftControl currentAnimationTimeShaftControl;

        /******************************************************************/
        #region frame controler evnet

        /// <summary>
        /// 在帧线添加完成时触发
        /// (info:SenderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.FrameControlerEventArgs> AfterFrameControlerAdded;

        /// <summary>
        /// 在帧线将要被移除时触发
        /// (info:SenderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.FrameControlerEventArgs> BeforeFrameControlerRemoved;

        /// <summary>
        /// 在帧线移除之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.FrameControlerGroupEventArgs> AfterFrameControlerRemoved;

        /// <summary>
        /// 在帧线移动时触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.FrameControlerGroupEventArgs> OnFrameControlerMove;

        /// <summary>
        /// 在帧线移动完成后触发
        /// (info:NewFrame->帧线移动到的之后的新的所在帧)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.FrameControlerGroupEventArgs> AfterFrameControlerMoved;

        /// <summary>
        /// 在帧线选择状态变化后触发(使用拖选也会触发)
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.FrameControlerGroupEventArgs> SelectedFrameControlerChanged;

        /// <summary>
        /// 在帧线可见状态变化后触发
        /// (info:null)
        /// </summary> 
        public event EventHandler<AnimationTimeShaftControlLib.Events.FrameControlerGroupEventArgs> FrameControlerVisibleChanged;

        #endregion frame controler event

        /******************************************************************/
        #region node event
      
        /// <summary>
        /// 在节点添加完成后触发
        /// (info:SenderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs> AfterNodeAdded;

        /// <summary>
        /// 在节点将要被移除前触发
        /// (info:SenderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs> BeforeNodeRemoved;

        /// <summary>
        /// 在节点被移除之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs> AfterNodeRemoved;

        /// <summary>
        /// 在节点被移动时触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs> OnNodeMove;

        /// <summary>
        /// 在节点被移动完成后触发
        /// (info:对应的序列当前帧)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementGroupEventArgs> AfterNodeMoved;

        /// <summary>
        /// 在节点选择状态被改变之后触发（用户可能会通过拖选来选择多个节点）
        /// (info:对应序列组的当前选择节点帧)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementGroupEventArgs> AfterNodeSelected;

        /// <summary>
        /// 在节点将要被缩放时触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs> OnNodeResize;

        /// <summary>
        /// 在节点缩放完成时触发
        /// (info:对应的序列当前帧)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs> AfterNodeResized;

        /// <summary>
        /// 在节点被双击时触发
        /// (info:SenderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs> OnNodeDoubleClick;

        /// <summary>
        /// 在节点名字改变时触发
        /// (info:SenderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementEventArgs> NodeNameChanged;

        /// <summary>
        /// 在分割节点之后触发
        /// (info:被分割对象的ID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementSplitEventArgs> AfterNodeSplited;

        /// <summary>
        /// 在拷贝节点之后触发
        /// (info:拷贝目标节点ID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.NodeElementCopyEventArgs> AfterNodeCopied;

        /// <summary>
        /// 在节点元素接收拖动进入事件时触发
        /// (info:客户端传递过来的拖动消息数据)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.ElementDragEventArgs> OnElementDragEnter;

        /// <summary>
        /// 在节点元素接收拖动完毕事件时触发
        /// (info:客户端传递过来的拖动消息数据)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.ElementDragEventArgs> OnElementDragDrop;

        #endregion node event

        /******************************************************************/
        #region sequence event

        /// <summary>
        /// 在序列节点添加完成后触发
        /// (info:SenderID,TypeID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceElementEventArgs> AfterSequenceAdded;

        /// <summary>
        /// 在序列节点将要被移除前触发
        /// (info:SenderID,TypeID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceElementEventArgs> BeforeSequenceRemoved;

        /// <summary>
        /// 在序列节点被移除之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceElementEventArgs> AfterSequenceRemoved;

        /// <summary>
        /// 在序列节点选择状态改变后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceElementEventArgs> SelectedSequenceChanged;

        /// <summary>
        /// 在序列节点的名字改变后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceElementEventArgs> SequenceNameChanged;

        /// <summary>
        /// 在序列节点的可见性改变后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceElementEventArgs> SequenceVisibleChanged;

        #endregion sequence event

        /******************************************************************/
        #region sequence group event

        /// <summary>
        /// 在序列组节点添加完成后触发
        /// (info:senderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs> AfterSequenceGroupAdded;

        /// <summary>
        /// 在序列组节点将要被移除前触发
        /// (info:senderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs> BeforeSequenceGroupRemoved;

        /// <summary>
        /// 在序列组节点被移除后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs> AfterSequenceGroupRemoved;
        
        /// <summary>
        /// 在序列组节点选择状态改变完成之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs> SelectedSequenceGroupChanged;
        
        /// <summary>
        /// 在序列组名字改变之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs> SequenceGroupNameChanged;
        
        /// <summary>
        /// 在序列组颜色改变之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs> SequenceGroupBackColorChanged;

        /// <summary>
        /// 在序列组可见性改变之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementEventArgs> SequenceGroupVisibleChanged;

        /// <summary>
        /// 在两个序列组交换之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementCoupleEventArgs> SequenceGroupExchanged;

        #endregion sequence group event

        /******************************************************************/
        #region player group event

        /// <summary>
        /// 在播放器组节点添加完成后触发
        /// (info:SenderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.PlayerGroupElementEventArgs> AfterPlayerGroupAdded;

        /// <summary>
        /// 在播放器组节点将要被移除前触发
        /// (info:SenderID)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.PlayerGroupElementEventArgs> BeforePlayerGroupRemoved;

        /// <summary>
        /// 在播放器组节点移除之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.PlayerGroupElementEventArgs> AfterPlayerGroupRemoved;

        /// <summary>
        /// 在播放器组节点选择状态改变之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.PlayerGroupElementEventArgs> SelectedPlayerGroupChanged;

        /// <summary>
        /// 在播放器组节点名字改变之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.PlayerGroupElementEventArgs> PlayerGroupNameChanged;

        /// <summary>
        /// 在播放器组节点可见性改变之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<AnimationTimeShaftControlLib.Events.PlayerGroupElementEventArgs> PlayerGroupVisibleChanged;

        #endregion player group event

        /******************************************************************/
        #region canvas event

        /// <summary>
        /// 在画布刻度变化之后触发
        /// (info:null)
        /// </summary>
        public event EventHandler CanvasScaleChanged;

        /// <summary>
        /// 在时间轴光标位置发生改变时触发
        /// (info:null)
        /// </summary>
        public event EventHandler TimeShaftFrameChanged;

        #endregion canvas event

        /******************************************************************/

        #region editor event

        /// <summary>
        /// 在键盘按下事件执行之后触发（这将触发BubbleSource事件）
        /// (info:OriginalSource)
        /// </summary>
        public event EventHandler<System.Windows.Input.KeyEventArgs> OnEditorKeyDown;
        /// <summary>
        /// 在键盘抬起事件执行之后触发（这将触发BubbleSource事件）
        /// (info:OriginalSource)
        /// </summary>
        public event EventHandler<System.Windows.Input.KeyEventArgs> OnEditorKeyUp;
        /// <summary>
        /// 画布加载完成后触发
        /// (info:null)
        /// </summary>
        public event EventHandler OnEditorLoaded;
        /// <summary>
        /// 滚动条位置发生变化后触发
        /// (info:null)
        /// </summary>
        public event EventHandler<System.Windows.Controls.ScrollChangedEventArgs> ScrollChanged;

        #endregion editor event

        /******************************************************************/

        #region property

        /// <summary>
        /// 画布自动缩放模式
        /// </summary>
        public AnimationTimeShaftControlLib.Utils.AutoScaleMode CanvasAutoScaleMode
        {
            set { currentAnimationTimeShaftControl.CanvasAutoScaleMode = value; }
            get { return currentAnimationTimeShaftControl.CanvasAutoScaleMode; }
        }
        /// <summary>
        /// 序列组（帧线）是否有选择中的对象
        /// </summary>
        public bool FrameControlerSelected { get { return currentAnimationTimeShaftControl.FrameControlerSelected; } }
        /// <summary>
        /// 序列组（节点）是否有选择中的对象
        /// </summary>
        public bool NodeSelected { get { return currentAnimationTimeShaftControl.NodeSelected; } }
        /// <summary>
        /// 序列组是否有选择中的对象
        /// </summary>
        public bool SequenceSelected { get { return currentAnimationTimeShaftControl.SequenceSelected; } }
        /// <summary>
        /// 序列组是否有选择中的对象
        /// </summary>
        public bool SequenceGroupSelected { get { return currentAnimationTimeShaftControl.SequenceGroupSelecetd; } }
        /// <summary>
        /// 帧线显示状态
        /// </summary>
        public bool FrameControlerVisible
        {
            set { currentAnimationTimeShaftControl.FrameControlerVisible = value; }
            get { return currentAnimationTimeShaftControl.FrameControlerVisible; }
        }
        /// <summary>
        /// 动画时间轴的范围
        /// </summary>
        public int MaxFrame
        {
            set { currentAnimationTimeShaftControl.MaxFrame = value; }
            get { return currentAnimationTimeShaftControl.MaxFrame; }
        }
        /// <summary>
        /// 动画时间轴最后一次结束的帧位置
        /// （动画节点不能使用这个属性来判断选择状态）
        /// </summary>
        public int LastSelectedFrame { get { return currentAnimationTimeShaftControl.LastSelectedFrame; } }
        /// <summary>
        /// 垂直滚动条的位置
        /// </summary>
        public double VerticalScrollOffset
        {
            set { currentAnimationTimeShaftControl.VerticalScrollOffset = value; }
            get { return currentAnimationTimeShaftControl.VerticalScrollOffset; }
        }
        /// <summary>
        /// 动画刷新间隔(单位:ms) 
        /// </summary>
        public int AnimationInterval
        {
            set { currentAnimationTimeShaftControl.AnimationInterval = value; }
            get { return currentAnimationTimeShaftControl.AnimationInterval; }
        }
        /// <summary>
        /// 时间轴光标帧位置
        /// </summary>
        public int TimeShaftFrame
        {
            set { currentAnimationTimeShaftControl.TimeShaftFrame = value; }
            get { return currentAnimationTimeShaftControl.TimeShaftFrame; }
        }
        /// <summary>
        /// 允许扩展序列
        /// </summary>
        public bool CanExpandSequence
        {
            set { currentAnimationTimeShaftControl.CanExpandSequence = value; }
            get { return currentAnimationTimeShaftControl.CanExpandSequence; }
        }
        /// <summary>
        /// 允许自动调整序列
        /// </summary>
        public bool CanAutoAdjustSequence
        {
            set { currentAnimationTimeShaftControl.CanAutoAdjustSequence = value; }
            get { return currentAnimationTimeShaftControl.CanAutoAdjustSequence; }
        }
        /// <summary>
        /// 允许拷贝到其他动画节点
        /// </summary>
        public bool CanCopyNode
        {
            set { currentAnimationTimeShaftControl.CanCopyNode = value; }
            get { return currentAnimationTimeShaftControl.CanCopyNode; }
        }
        /// <summary>
        /// 允许在画布变化的时候锁定帧线
        /// </summary>
        public bool LockFrameControlerOnResize
        {
            set { currentAnimationTimeShaftControl.LockFrameControlerOnResize = value; }
            get { return currentAnimationTimeShaftControl.LockFrameControlerOnResize; }
        }
        /// <summary>
        /// 允许在调整节点时自动调整对应的序列
        /// </summary>
        public bool AutoAdjustSequenceWhenAdjustNode 
        {
            set { currentAnimationTimeShaftControl.AutoAddSequenceWhenAdjustNode = value; }
            get { return currentAnimationTimeShaftControl.AutoAddSequenceWhenAdjustNode; }
        }

        #endregion property
    }
}
