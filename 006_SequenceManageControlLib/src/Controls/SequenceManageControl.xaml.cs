/*
 * Shows one sequence: a header name, a separator and a stack panel of parameter child controls.
 * Init styles the control, hooks the left-button handler, sets the name, adds a child control for
 * each parameter element, then sizes the header and sets parameter visibility.
 * HeaderMouseDoubleClick is raised from the control's own timing of presses inside the header
 * area. A child's header left-button press is re-raised as ParameterHeaderMouseLeftButtonDown
 * carrying that child's element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using SequenceManageControlLib.Elements;
using SequenceManageControlLib.Events;
using SequenceManageControlLib.Utils;

namespace SequenceManageControlLib.Controls
{
    /// <summary>
    /// SequenceManageControl.xaml 的交互逻辑
    /// </summary>
    public partial class SequenceManageControl : UserControl
    {
        /// <summary>
        /// DateTime ticks of the previous header press, compared against the next press.
        /// </summary>
        long lastHeaderMouseDownTimeTick;
        SequenceManageElement currentSequenceManageElement;
        internal SequenceManageElement CurrentSequenceManageElement
        {
            get
            {
                return currentSequenceManageElement;
            }
        }
        internal double HeaderHeight
        {
            get
            {
                return headerStackPanel.Height;
            }
        }

        public event EventHandler HeaderMouseDoubleClick;
        public event EventHandler<SequenceParameterManageElementEventArgs> ParameterHeaderMouseLeftButtonDown;

        public SequenceManageControl(SequenceManageElement sequenceManageElement)
        {
            currentSequenceManageElement = sequenceManageElement;
            this.InitializeComponent();
            Init();
        }

        #region 初始化与销毁
        void Init()
        {    
            Helper.InitTextBlock(sequenceNameTextBlock);
            Helper.InitSeparator(parameterSeparator);

            this.AllowDrop = true;
            this.Background = GenericSetting.ControlBackgroundBrush;
            this.Margin = GraphSetting.SequenceControlMargin;

            BindEvent();
            UpdateHeaderName();
            InitParameter();
            UpdateParameterVisible();
        }
        void BindEvent()
        {
            this.MouseLeftButtonDown += new MouseButtonEventHandler(sequenceHeader_MouseLeftButtonDown);
        }
        void InvokeHeaderMouseDoubleClick()
        {
            if (HeaderMouseDoubleClick != null)
            {
                EventArgs e = new EventArgs();
                HeaderMouseDoubleClick(this, e);
            }
        }
        void sequenceHeader_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var position = e.GetPosition(this);
            // Presses below the header height are ignored and leave the stored time unchanged.
            if (position.Y > headerStackPanel.Height)
            {
                return;
            }
            long timeNow = DateTime.Now.Ticks;
            // Ticks are 100-nanosecond units, so dividing by 10000 gives milliseconds. Example:
            // presses 3,000,000 ticks apart give 300, which raises the event when
            // MouseDoubleClickInterval is at least 300. A negative gap returns.
            int timeOffset = (int)((timeNow - lastHeaderMouseDownTimeTick) / 10000);
            // The time is stored before the check, so each press is measured against the one
            // before it. Three quick presses raise the event twice.
            lastHeaderMouseDownTimeTick = timeNow;
            if (timeOffset < 0 || timeOffset > ApplicationSetting.MouseDoubleClickInterval)
            {
                return;
            }
            InvokeHeaderMouseDoubleClick();
        }

        void sequenceNameLabel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            InvokeHeaderMouseDoubleClick();
        }
        void InvokeParameterHeaderMouseLeftButtonDown(SequenceParameterManageControl parameterControl)
        {
            if (ParameterHeaderMouseLeftButtonDown != null)
            {
                var sequenceParameterManageElement = parameterControl.CurrentElement;
                SequenceParameterManageElementEventArgs e = new SequenceParameterManageElementEventArgs(sequenceParameterManageElement);
                ParameterHeaderMouseLeftButtonDown(this, e);
            }
        }
        void sequeneParameterControl_HeaderMouseLeftButtonDown(object sender, EventArgs e)
        {
            // The sender is the child control whose header was pressed; its CurrentElement is what
            // gets forwarded.
            var parameterControl = sender as SequenceParameterManageControl;
            InvokeParameterHeaderMouseLeftButtonDown(parameterControl);
        }
        #endregion Init and Uninit Methods
        #region Properties Update Methods
        internal void UpdateBorder()
        {
            controlBorder.BorderBrush = Helper.GetBorderBrush(currentSequenceManageElement);
        }
        internal void UpdateHeader()
        {
            headerStackPanel.Background = Helper.GetBackgroundBrush(currentSequenceManageElement);
        }
        internal void UpdateHeaderName()
        {
            sequenceNameTextBlock.Text = Helper.FormatTextBlockText(currentSequenceManageElement.Name);
        }
        /// <summary>
        /// The header gets what remains after borders and the parameter rows. Example: a control
        /// height of 100, BorderWidth 1, and two visible nodes of height 20 give 100 − 2 = 98, then
        /// 98 − (40 + 3) = 55.
        /// </summary>
        internal void UpdateHeaderHeight()
        {
            SequenceElement sequenceElement = currentSequenceManageElement.CurrentSequenceElement;
            double height = sequenceElement.GetControlHeight();
            height -= GenericSetting.BorderWidth * 2;
            if (sequenceElement.ParameterVisible && sequenceElement.NodeCount > 0)
            {
                height -= sequenceElement.NodeCount * GenericSetting.NodeCanvasDefaultHeight + GenericSetting.BorderWidth * 3;
            }
            headerStackPanel.Height = height;
        }
        #endregion Properties Update Methods
        #region Sequence Parameter Manage Methods
        internal void InitParameter()
        {
            foreach (var parameterElement in currentSequenceManageElement.SequenceParameterElementData.Values)
            {
                AddParameter(parameterElement.CurrentControl);
            }
        }
        internal void AddParameter(SequenceParameterManageControl parameterControl)
        {
            parameterControl.HeaderMouseLeftButtonDown += new EventHandler(sequeneParameterControl_HeaderMouseLeftButtonDown);
            parameterStackPanel.Children.Add(parameterControl);
        }
        internal void RemoveParameter(SequenceParameterManageControl parameterControl)
        {
            // Removing works with a new delegate because delegates compare equal when target and
            // method match, so the handler added in AddParameter is detached.
            parameterControl.HeaderMouseLeftButtonDown -= new EventHandler(sequeneParameterControl_HeaderMouseLeftButtonDown);
            parameterStackPanel.Children.Remove(parameterControl);
        }
        internal void UpdateParameterVisible()
        {
            // The header height is recomputed first, because it depends on ParameterVisible just
            // as the panel visibility does.
            UpdateHeaderHeight();
            parameterStackPanel.Visibility = currentSequenceManageElement.CurrentSequenceElement.ParameterVisible ?
                 Visibility.Visible : Visibility.Collapsed;
        }
        void UpdateSequenceParameterSeparatorVisible()
        {
            // The separator shows only when the sequence has at least one node.
            bool visible = currentSequenceManageElement.CurrentSequenceElement.NodeCount > 0;
            parameterSeparator.Visibility = visible ? Visibility.Visible : System.Windows.Visibility.Collapsed;
        }
        #endregion

    }
}
