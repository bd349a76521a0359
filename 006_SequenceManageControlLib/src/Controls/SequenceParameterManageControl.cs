/*
 * Shows one parameter row. Its height is fixed to the node canvas row height, which is the same
 * per-node amount SequenceManageControl subtracts from its header height. Any left press on the
 * row raises HeaderMouseLeftButtonDown, which the owning SequenceManageControl forwards along with
 * this row's element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SequenceManageControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using SequenceManageControlLib.Utils;

namespace SequenceManageControlLib.Controls
{
    public partial class SequenceParameterManageControl : UserControl
    {
        internal SequenceParameterManageElement CurrentSequenceParameterManageElement { get; private set; }

        public SequenceParameterManageControl(SequenceParameterManageElement sequenceParameterManageElement)
        {
            this.CurrentSequenceParameterManageElement = sequenceParameterManageElement;

            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.parameterNameTextBlock.Margin = GraphSetting.ParameterControlMargin;
            Helper.InitTextBlock(this.parameterNameTextBlock);
            this.Height = GraphSetting.NodeCanvasDefaultHeight;

            BindEvent();
        }

        private void BindEvent()
        {
            this.MouseLeftButtonDown += new MouseButtonEventHandler(this.parameterHeader_MouseLeftButtonDown);
        }

        #region parameterlabel mouse event
        /// <summary>
        /// Fires for a left press anywhere on the row, not only on the name.
        /// </summary>
        private void parameterHeader_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InvokeHeaderMouseLeftButtonDown();
        }
        #endregion

        private void InvokeHeaderMouseLeftButtonDown()
        {
            if (HeaderMouseLeftButtonDown != null)
            {
                HeaderMouseLeftButtonDown(this, EventArgs.Empty);
            }
        }

        internal void UpdateHeader()
        {
            this.controlBorder.Background = Helper.GetBackgroundBrush(this.CurrentSequenceParameterManageElement);
        }

        internal void UpdateHeaderName()
        {
            this.parameterNameTextBlock.Text = Helper.FormatTextBlockText(this.CurrentSequenceParameterManageElement.Name);
        }

        internal void UpdateBorder()
        {
            this.controlBorder.BorderBrush = Helper.GetBorderBrush(this.CurrentSequenceParameterManageElement);
        }

        /// <summary>
        /// Raised with empty arguments, so listeners identify the row by the sender.
        /// </summary>
        public event EventHandler HeaderMouseLeftButtonDown;
    }
}
