/*
 * Shows one sequence's header and the stack of its parameter rows, sized from the sequence element
 * of the time-shaft library. Presses on the header are timed to detect double-clicks, which are
 * raised as HeaderMouseDoubleClick. A press on any parameter row's header is forwarded as
 * ParameterHeaderMouseLeftButtonDown, carrying that row's element. UpdateParameterVisible
 * recalculates the header height through UpdateHeaderHeight before it shows or collapses the
 * parameter panel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SequenceManageControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using SequenceManageControlLib.Utils;

namespace SequenceManageControlLib.Controls
{
    public partial class SequenceManageControl : UserControl
    {
        public SequenceManageControl(SequenceManageElement sequenceManageElement)
        {
            this.CurrentSequenceManageElement = sequenceManageElement;

            InitializeComponent();
            Init();
        }

        internal SequenceManageElement CurrentSequenceManageElement { get; private set; }

        /// <summary>
        /// Returns the height last set by UpdateHeaderHeight; the press handler compares against
        /// the same panel height to decide whether a press is on the header.
        /// </summary>
        internal double HeaderHeight
        {
            get
            {
                return this.headerStackPanel.Height;
            }
        }

        private void Init()
        {
            Helper.InitTextBlock(this.sequenceNameTextBlock);
            Helper.InitSeparator(this.parameterSeparator);

            this.AllowDrop = true;
            this.Background = GraphSetting.ControlBackgroundBrush;
            this.Margin = GraphSetting.SequenceControlMargin;

            BindEvent();

            UpdateHeaderName();

            // Rows are added before UpdateParameterVisible runs, so the panel already holds them
            // when its visibility is first applied.
            InitParameter();
            UpdateParameterVisible();
        }

        private void BindEvent()
        {
            this.MouseLeftButtonDown += new MouseButtonEventHandler(this.sequenceHeader_MouseLeftButtonDown);
        }

        private void InvokeHeaderMouseDoubleClick()
        {
            if (this.HeaderMouseDoubleClick != null)
            {
                this.HeaderMouseDoubleClick(this, EventArgs.Empty);
            }
        }

        private void InvokeParameterHeaderMouseLeftButtonDown(SequenceParameterManageControl parameterControl)
        {
            if (ParameterHeaderMouseLeftButtonDown != null)
            {
                ParameterHeaderMouseLeftButtonDown(this, new SequenceManageControlLib.Events.SequenceParameterManageElementEventArgs(parameterControl.CurrentSequenceParameterManageElement));
            }
        }

        #region sequence header mouse event

        /// <summary>
        /// Time of the previous header press. It starts at construction time, so a first press
        /// within the window after construction also counts as a double-click.
        /// </summary>
        private DateTime _lastHeaderMouseDownTime = DateTime.Now;

        /// <summary>
        /// Presses below the header return before the timestamp is updated. Two header presses less
        /// than MouseDoubleClickWaitMiniseconds apart raise the event: with the 250 ms setting,
        /// presses 200 ms apart do and presses 300 ms apart do not.
        /// </summary>
        private void sequenceHeader_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //only handle header moused double-click
            if (e.GetPosition(this).Y > this.headerStackPanel.Height)
            {
                return;
            }

            DateTime now = DateTime.Now;
            TimeSpan timeSpan = now - _lastHeaderMouseDownTime;
            _lastHeaderMouseDownTime = now;

            if (timeSpan.TotalMilliseconds < ApplicationSetting.MouseDoubleClickWaitMiniseconds)
            {
                InvokeHeaderMouseDoubleClick();
            }
        }

        /// <summary>
        /// A double-click on the name label raises the same event directly, without the timing
        /// check.
        /// </summary>
        private void sequenceNameLabel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            InvokeHeaderMouseDoubleClick();
        }
        #endregion

        #region parameter mouse event
        private void sequeneParameterControl_HeaderMouseLeftButtonDown(object sender, EventArgs e)
        {
            SequenceParameterManageControl parameterControl = sender as SequenceParameterManageControl;
            this.InvokeParameterHeaderMouseLeftButtonDown(parameterControl);
        }
        #endregion

        internal void UpdateBorder()
        {
            this.controlBorder.BorderBrush = Helper.GetBorderBrush(this.CurrentSequenceManageElement);
        }

        internal void UpdateHeader()
        {
            this.headerStackPanel.Background = Helper.GetBackgroundBrush(CurrentSequenceManageElement);
        }

        internal void UpdateHeaderName()
        {
            this.sequenceNameTextBlock.Text = Helper.FormatTextBlockText(this.CurrentSequenceManageElement.Name);
        }

        /// <summary>
        /// Starts from the sequence element's control height and removes two border widths. When
        /// parameters are shown and there are nodes, it also removes one row height per node plus
        /// three border widths. For example, with a control height of 100, a border width of 1, a
        /// row height of 20 and two nodes: 100 - 2 = 98, then 98 - (40 + 3) = 55.
        /// </summary>
        internal void UpdateHeaderHeight()
        {
            AnimationTimeShaftControlLib.Elements.SequenceElement sequenceElement = CurrentSequenceManageElement.CurrentSequenceElement;
            double height = sequenceElement.GetControlHeight();
            height -= GraphSetting.BorderWidth * 2;

            if (sequenceElement.ParameterVisible && sequenceElement.NodeCount > 0)
            {
                height -= sequenceElement.NodeCount * GraphSetting.NodeCanvasDefaultHeight + GraphSetting.BorderWidth * 3;
            }

            this.headerStackPanel.Height = height;
        }

        /// <summary>
        /// Adds a row for each parameter element, in the dictionary's enumeration order.
        /// </summary>
        internal void InitParameter()
        {
            foreach (SequenceParameterManageElement parameterElement in this.CurrentSequenceManageElement.SequenceParameterElementDic.Values)
            {
                this.AddParameter(parameterElement.CurrentSequenceParameterManageControl);
            }
        }

        /// <summary>
        /// Subscribes before adding the row so its header presses are forwarded; RemoveParameter
        /// undoes both steps, and a fresh delegate for the same method removes the original
        /// subscription.
        /// </summary>
        internal void AddParameter(SequenceParameterManageControl parameterControl)
        {
            parameterControl.HeaderMouseLeftButtonDown += new EventHandler(this.sequeneParameterControl_HeaderMouseLeftButtonDown);
            this.parameterStackPanel.Children.Add(parameterControl);
        }

        internal void RemoveParameter(SequenceParameterManageControl parameterControl)
        {
            parameterControl.HeaderMouseLeftButtonDown -= new EventHandler(this.sequeneParameterControl_HeaderMouseLeftButtonDown);
            this.parameterStackPanel.Children.Remove(parameterControl);
        }

        internal void UpdateParameterVisible()
        {
            this.UpdateHeaderHeight();
            this.parameterStackPanel.Visibility = CurrentSequenceManageElement.CurrentSequenceElement.ParameterVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The separator is shown only when the sequence has at least one node.
        /// </summary>
        private void UpdateSequenceParameterSeparatorVisible()
        {
            bool parameterVisible = CurrentSequenceManageElement.CurrentSequenceElement.NodeCount > 0;
            this.parameterSeparator.Visibility = parameterVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        public event EventHandler HeaderMouseDoubleClick;
        public event EventHandler<SequenceManageControlLib.Events.SequenceParameterManageElementEventArgs> ParameterHeaderMouseLeftButtonDown;
    }
}
