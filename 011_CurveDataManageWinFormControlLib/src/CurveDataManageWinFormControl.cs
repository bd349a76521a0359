/*
 * Wraps a WPF CurveDataManageControl inside a Windows Forms UserControl through an ElementHost, so
 * a Windows Forms form can place and talk to it. The constructor first builds and docks the host
 * in InitializeComponent, then Init creates the inner control, makes it the host's child and
 * subscribes to its three events. Each inner event is raised again from this wrapper with the
 * wrapper as sender. The property, the public Init overload and SetTreeViewItemChecked simply
 * forward to the inner control.
 */
namespace CurveDataManageWinFormControlLib
{
    #region Function
    public class CurveDataManageWinFormControl : System.Windows.Forms.UserControl
    {
        #region Event
        //=====================================================================================================================
        //! @brief Event
        //=====================================================================================================================

        #region OnBeginAnimation
        //=====================================================================================================================
        //! @brief OnBeginAnimation
        //=====================================================================================================================
        public event System.EventHandler OnBeginAnimation;
        #endregion
        #region OnStopAnimation
        //=====================================================================================================================
        //! @brief OnStopAnimation
        //=====================================================================================================================
        public event System.EventHandler OnStopAnimation;
        #endregion
        #region OnAddKeyFrame
        //=====================================================================================================================
        //! @brief OnAddKeyFrame
        //=====================================================================================================================
        public event System.EventHandler OnAddKeyFrame;
        #endregion

        #endregion

        #region Public
        #region Constructor
        public CurveDataManageWinFormControl()
        {
            // InitializeComponent must run before Init, because Init assigns the child of
            // elementHost, which only exists once InitializeComponent has created it.
            InitializeComponent();
            Init();
        }
        #endregion
        #region Property
        /// <summary>
        /// Write-only pass-through with no getter, so callers cannot read the current visibility
        /// back from the wrapper.
        /// </summary>
        public bool GotoKeyFrameButtonVisible
        {
            set { this.curveDataManageControl.GotoKeyFrameButtonVisible = value; }
        }
        #endregion
        #region Init
        private void Init()
        {
            // The inner control is created here rather than in InitializeComponent, which leaves
            // the host's child null.
            this.curveDataManageControl = new CurveDataManageControlLib.CurveDataManageControl();
            this.elementHost.Child = this.curveDataManageControl;

            this.BindEvent();
        }

        /// <summary>
        /// Links the inner control to the edit control's CurrentCurveDataEditControl. This can only
        /// be called after construction, since it relies on the inner control created by the
        /// private Init.
        /// </summary>
        public void Init(CurveDataEditWinFormControlLib.CurveDataEditWinFormControl curveDataEditWinFormControl)
        {
            this.curveDataManageControl.Init(curveDataEditWinFormControl.CurrentCurveDataEditControl);
        }

        /// <summary>
        /// Runs once from the private Init. A second call would subscribe each handler twice, so
        /// each inner event would raise the matching wrapper event twice.
        /// </summary>
        private void BindEvent()
        {
            this.curveDataManageControl.OnBeginAnimation += new System.EventHandler(curveDataManageControl_OnBeginAnimation);
            this.curveDataManageControl.OnStopAnimation += new System.EventHandler(curveDataManageControl_OnStopAnimation);
            this.curveDataManageControl.OnAddKeyFrame += new System.EventHandler(curveDataManageControl_OnAddKeyFrame);
        }

        /// <summary>
        /// An event with no subscribers is null, so the check avoids a NullReferenceException. The
        /// sender becomes this wrapper while the original EventArgs pass through unchanged.
        /// </summary>
        private void InvokeOnBeginAnimation(System.EventArgs e)
        {
            if (this.OnBeginAnimation != null)
            {
                this.OnBeginAnimation(this, e);
            }
        }
        private void curveDataManageControl_OnBeginAnimation(object sender, System.EventArgs e)
        {
            this.InvokeOnBeginAnimation(e);
        }
        private void InvokeOnStopAnimation(System.EventArgs e)
        {
            if (this.OnStopAnimation != null)
            {
                this.OnStopAnimation(this, e);
            }
        }
        private void curveDataManageControl_OnStopAnimation(object sender, System.EventArgs e)
        {
            this.InvokeOnStopAnimation(e);
        }
        private void InvokeOnAddKeyFrame(System.EventArgs e)
        {
            if (this.OnAddKeyFrame != null)
            {
                this.OnAddKeyFrame(this, e);
            }
        }
        private void curveDataManageControl_OnAddKeyFrame(object sender, System.EventArgs e)
        {
            this.InvokeOnAddKeyFrame(e);
        }
        #endregion
        #region SetTreeViewItemChecked
        /// <summary>
        /// Both overloads forward unchanged. What lineIDGroup and updateCurrentLine do is decided
        /// entirely by the inner control.
        /// </summary>
        public void SetTreeViewItemChecked(System.Collections.Generic.List<int> lineIDGroup, bool isChecked)
        {
            this.curveDataManageControl.SetTreeViewItemChecked(lineIDGroup, isChecked);
        }
        public void SetTreeViewItemChecked(System.Collections.Generic.List<int> lineIDGroup, bool isChecked, bool updateCurrentLine)
        {
            this.curveDataManageControl.SetTreeViewItemChecked(lineIDGroup, isChecked, updateCurrentLine);
        }
        #endregion
        #endregion
        #region Protected
        /// <summary>
        /// components is disposed only when disposing is true, meaning the call came from Dispose()
        /// and not from a finalizer. The base call then disposes child controls such as
        /// elementHost.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Private
        #region メンバ変数
        //=====================================================================================================================
        //! @brief メンバ変数
        //=====================================================================================================================
        //! @var System.ComponentModel.IContainer components
        //! @brief members
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the hosted control that every public member and event handler forwards to.
        /// </summary>
        private CurveDataManageControlLib.CurveDataManageControl curveDataManageControl;
        private System.Windows.Forms.Integration.ElementHost elementHost;
        #endregion

        #region メソッド
        /// <summary>
        /// SuspendLayout and ResumeLayout(false) batch the property changes without forcing an
        /// immediate layout. With DockStyle.Fill, the 150 by 150 size is replaced by the size of
        /// this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(150, 150);
            this.elementHost.TabIndex = 0;
            this.elementHost.Child = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost);
            this.Name = "CurveDataManageWinFormControl";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
    #endregion
}
