/*
 * Provides the header shown for one curve line in a tree view: the line's name and colour on
 * nameBox, plus a text box holding the line's Y value. Clicking the control or focusing the Y box
 * marks its parent TreeViewItem as selected and reports it to the ControlManager given at
 * construction. Pressing Enter in the Y box parses the text and asks the current document's edit
 * control to add and move a line controler to that Y. The Selected flag only swaps the background
 * and border brushes between their normal and selected settings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Events;

using CurveDataManageControlLib.Managers;
using CurveDataManageControlLib.Utils;

using CurveDataEditControlLib.Utils;

namespace CurveDataManageControlLib.Controls
{
    /// <summary>
    /// LineControl.xaml 的交互逻辑
    /// </summary>
    public partial class LineControl : UserControl
    {
        private bool selected = false;
        /// <summary>
        /// Supplied by the constructor and used by the event handlers to reach the tree selection
        /// and the current document; no code in this class assigns it again.
        /// </summary>
        private ControlManager controlManager = null;

        internal LineControl(ControlManager controlManager)
        {
            this.controlManager = controlManager;

            // InitializeComponent must run before Init, because Init styles and subscribes to
            // nameBox, yValueBox and lineBorder, which exist only after the XAML is loaded.
            InitializeComponent();
            Init();
        }

        public bool Editable
        {
            set;
            get;
        }

        public double CurrentYValue
        {
            set
            {
                // Display only: the value is formatted with
                // ApplicationSetting.LineControlerYDecimalCount, which is 2, as the decimal count,
                // and there is no getter, so the text box holds the only copy.
                yValueBox.Text = Helper.FormatDoubleString(value, ApplicationSetting.LineControlerYDecimalCount);
            }
        }

        public bool ColorLabelVisible
        {
            set { this.colorLabel.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool YValueBoxVisible
        {
            set { this.yValueBox.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                // Repaints only on a real change, so setting the same value again does no work.
                if (this.selected != value)
                {
                    this.selected = value;

                    HandleSelectedChanged();
                }
            }
        }

        public bool Checked
        {
            // IsChecked is nullable; null counts as false so the result stays a plain bool.
            get { return this.nameBox.IsChecked == true; }
            set
            {
                this.nameBox.IsChecked = value;
            }
        }

        public string LineName
        {
            get { return this.nameBox.Content as string; }
            set
            {
                this.nameBox.Content = value;
            }
        }
        
        public System.Windows.Media.Brush LineBrush
        {
            set
            { 
                this.nameBox.Foreground = value;
            }
        }

        private void Init()
        {
            InitControl();
            BindEvent();
        }

        private void InitControl()
        {
            this.Background = GenericSetting.ControlBackgroundBrush;
            this.Margin = GraphSetting.LineControlerMargin;

            this.nameBox.Foreground = GenericSetting.ForegroundBrush;
            // Disabled so the user cannot toggle the check mark directly; it changes through the
            // Checked property instead.
            this.nameBox.IsEnabled = false;

            Helper.InitTextBox(yValueBox);

            Helper.InitBorder(lineBorder);
        }

        private void BindEvent()
        {
            this.MouseLeftButtonDown += lineControl_MouseDown;

            this.yValueBox.GotFocus += yValueBox_GotFocus;
            this.yValueBox.KeyDown += yValueBox_KeyDown;
        }

        private void lineControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Expects to be the header of a TreeViewItem: Parent is cast to it, selected in WPF,
            // and the ControlManager is told of the same item.
            TreeViewItem treeViewItem = this.Parent as TreeViewItem;
            treeViewItem.IsSelected = true;

            controlManager.SelectTreeViewItem(treeViewItem);
        }

        private void yValueBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Enter commits the value; any other key just edits the text.
            if (e.Key != System.Windows.Input.Key.Return)
            {
                return;
            }

            double y;
            // Text that does not parse as a double under the current culture is ignored without
            // feedback, and the box keeps what was typed.
            if (!double.TryParse(yValueBox.Text, out y))
            {
                return;
            }
            // The Y goes to the current document's edit control rather than to this line directly.
            controlManager.CurrentDocumentManager.CurrentCurveDataEditControl.AddAndMoveLineControler(y);
        }

        private void yValueBox_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same selection step as a mouse click, so tabbing into the Y box also selects the
            // line.
            TreeViewItem treeViewItem = this.Parent as TreeViewItem;
            treeViewItem.IsSelected = true;

            controlManager.SelectTreeViewItem(treeViewItem);
        }

        private void HandleSelectedChanged()
        {
            UpdateFontWeight();
        }

        private void UpdateFontWeight()
        {
            // When selected, the selected background and border brushes are used; otherwise the
            // background returns to the brush set in InitControl and the border to the normal
            // brush.
            if (selected)
            {
                this.Background = GraphSetting.LineControlerSelectedBackgroundBrush;
                this.lineBorder.BorderBrush = GenericSetting.BorderSelectedBrush;
            }
            else
            {
                this.Background = GenericSetting.ControlBackgroundBrush;
                this.lineBorder.BorderBrush = GenericSetting.BorderNormalBrush;
            }
        }
    }
}
