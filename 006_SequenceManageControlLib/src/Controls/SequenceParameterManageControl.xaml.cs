/*
 * Row control that shows one sequence parameter element. It keeps the element passed to its
 * constructor, and after InitializeComponent it sets the name text block's margin and style and
 * the row's height. Any left-button press on the row is turned into a HeaderMouseLeftButtonDown
 * event. The owning element calls UpdateHeaderName, UpdateHeader and UpdateBorder to redraw the
 * name, background and border from the element's state through Helper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;


using AnimationTimeShaftControlLib.Utils;
using SequenceManageControlLib.Elements;
using SequenceManageControlLib.Utils;

namespace SequenceManageControlLib.Controls
{
    public partial class SequenceParameterManageControl : UserControl
    {
        #region SequenceParameterManageControl的数据段

        /// <summary>
        /// The element this row shows. It is set once in the constructor and read by the Update
        /// methods to compute the text and brushes.
        /// </summary>
        private SequenceParameterManageElement currentSequenceParameterManageElement;
        #endregion

        #region SequenceParameterManageControl的构造函数

        /// <summary>
        /// 构造 SequenceParameterManageControl
        /// </summary>
        public SequenceParameterManageControl(SequenceParameterManageElement sequenceParameterManageElement)
        {
            // Init does not read this field, but the owning element calls UpdateHeaderName right
            // after construction, and that call needs it.
            this.currentSequenceParameterManageElement = sequenceParameterManageElement;

            // This must run before Init, because parameterNameTextBlock is created and assigned by
            // the XAML inside InitializeComponent.
            InitializeComponent();

            Init();
        }
        #endregion

        #region SequenceParameterManageControl的属性和方法

        internal SequenceParameterManageElement CurrentElement
        {
            get
            {
                return this.currentSequenceParameterManageElement;
            }
        }

        private void Init()
        {
            this.parameterNameTextBlock.Margin = GraphSetting.ParameterControlMargin;
            
            Helper.InitTextBlock(this.parameterNameTextBlock);

            this.Height = GenericSetting.NodeCanvasDefaultHeight;

            BindEvent();
        }

        private void BindEvent()
        {
            // The handler is attached to the whole control, not just the text block, so a press
            // anywhere in the row raises the event.
            this.MouseLeftButtonDown += new MouseButtonEventHandler(parameterHeader_MouseLeftButtonDown);
        }

        private void parameterHeader_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InvokeHeaderMouseLeftButtonDown();
        }

        #region HeaderMouseLeftButtonDown

        public event EventHandler HeaderMouseLeftButtonDown;

        /// <summary>
        /// With no subscribers nothing happens. The sender is this control, and its CurrentElement
        /// gives the element.
        /// </summary>
        private void InvokeHeaderMouseLeftButtonDown()
        {
            if (this.HeaderMouseLeftButtonDown != null)
            {
                EventArgs e = new EventArgs();

                this.HeaderMouseLeftButtonDown(this, e);
            }
        }

        #endregion

        internal void UpdateHeader()
        {
            // Called by the element's HandleSelectedChanged, so the background follows the
            // Selected state.
            this.controlBorder.Background = Helper.GetBackgroundBrush(this.currentSequenceParameterManageElement);
        }

        internal void UpdateHeaderName()
        {
            this.parameterNameTextBlock.Text = Helper.FormatTextBlockText(this.currentSequenceParameterManageElement.Name);
        }

        internal void UpdateBorder()
        {
            this.controlBorder.BorderBrush = Helper.GetBorderBrush(this.currentSequenceParameterManageElement);
        }
        #endregion
    }
}
