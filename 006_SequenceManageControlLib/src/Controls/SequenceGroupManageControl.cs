/*
 * Shows the header and child sequence rows of one sequence group, and lets the user reorder groups
 * by dragging one group's header onto another's. The element passed to the constructor supplies
 * the name, colours, expand state, ID and graph manager that the Update methods copy into the XAML
 * parts. Pressing and then moving the pointer starts a drag that carries a tab-separated string of
 * a marker, the group name and the group ID. DragOver on another group's header parses that string
 * to show a tooltip, and Drop parses it again to work out a target index. Custom tool buttons sit
 * at the front of the button panel, and _customToolButtonCount counts them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SequenceManageControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using SequenceManageControlLib.Items;
using SequenceManageControlLib.Utils;

namespace SequenceManageControlLib.Controls
{
    public partial class SequenceGroupManageControl : UserControl
    {
        /// <summary>
        /// Number of custom tool buttons at the front of buttonStackPanel. It is the insertion
        /// index for the next custom button, so it must go up with every add and down with every
        /// remove.
        /// </summary>
        private int _customToolButtonCount = 0;
        /// <summary>
        /// Pointer position at the last mouse press, relative to this control;
        /// UserControl_MouseMove measures the drag threshold from it.
        /// </summary>
        private Point _mouseDownPosition;

        internal Managers.GraphManager CurrentGraphManager
        {
            get
            {
                return this.CurrentSequenceGroupManageElement.CurrentGraphManager;
            }
        }

        /// <summary>
        /// Set by the constructor and cleared by Uninit; the drag handlers test it for null before
        /// using it.
        /// </summary>
        internal SequenceGroupManageElement CurrentSequenceGroupManageElement { get; private set; }

        #region ui
        internal Button AddNodeButton
        {
            get
            {
                return this.addNodeButton;
            }
        }

        internal Button AddKeyFrameButton
        {
            get
            {
                return addKeyFrameButton;
            }
        }

        internal Button DisplaySequenceButton
        {
    		get
            {
                return this.displaySequenceButton;
            }
        }

        internal Label SequenceGroupColorLabel
        {
            get
            {
                return this.sequenceGroupColorLabel;
            }
        }

        internal TextBlock SequenceGroupNameTextBlock
        {
            get
            {
                return this.sequenceGroupNameTextBlock;
            }
        }
        #endregion

        public SequenceGroupManageControl(SequenceGroupManageElement sequenceGroupManageElement)
    	{
            this.CurrentSequenceGroupManageElement = sequenceGroupManageElement;

            InitializeComponent();
            Init();
        }

    	private void Init()
    	{
            Helper.InitButton(this.addNodeButton);
            Helper.InitButton(this.addKeyFrameButton);
            Helper.InitButton(this.displaySequenceButton);
            Helper.InitTextBlock(this.sequenceGroupNameTextBlock);
            Helper.InitBorder(this.controlBorder);

            this.Margin = new Thickness(1, 0, 1, 1);

            // AllowDrop is inherited by child elements, so the header panel can receive the
            // DragOver and Drop events handled below.
            this.AllowDrop = true;

            this.headerDockPanel.Background = GraphSetting.ControlBackgroundBrush;
            this.Background = GraphSetting.ControlBackgroundBrush;
        }

        internal void Uninit()
        {
            // The drag handlers return early after this, but the Update methods dereference the
            // element, so they must not be called once it is cleared.
            this.CurrentSequenceGroupManageElement = null;
        }

        internal void UpdateHeader()
        {
            this.headerStackPanel.Background = Helper.GetBackgroundBrush(CurrentSequenceGroupManageElement);
        }

        internal void UpdateBorder()
        {
            this.controlBorder.BorderBrush = Helper.GetBorderBrush(this.CurrentSequenceGroupManageElement);
        }

        internal void UpdateHeaderName()
        {
            this.sequenceGroupNameTextBlock.Text = Helper.FormatTextBlockText(this.CurrentSequenceGroupManageElement.Name);
        }

        internal void UpdateDisplayBackColor()
        {
            Brush brush = GraphSetting.GetBrush(this.CurrentSequenceGroupManageElement.BackColor);
            this.sequenceGroupColorLabel.Background = brush;
        }

        internal void UpdateDisplaySequenceImage()
        {
            if (this.CurrentSequenceGroupManageElement.CurrentSequenceGroupElement.Expanded)
            {
                this.displaySequenceImage.Source = GraphSetting.ExpandImageSource.Value;
            }
            else
            {
                this.displaySequenceImage.Source = GraphSetting.CollapseImageSource.Value;
            }
        }

        /// <summary>
        /// Creates a button that shows the config's on image and is tagged with the config, so
        /// later toggles can find both images again. It is inserted after the custom buttons
        /// already added: with two present, the new one goes to index 2, ahead of any other
        /// children of the panel.
        /// </summary>
        internal void AddCustomToolButton(CustomToolButtonConfigItem configItem)
        {
            Image contentImage = new Image();
            contentImage.Source = configItem.ToggleOnImage;

            Button button = new Button
            {
                Name = configItem.Name,
                ToolTip = configItem.Tooltip,
                Tag = configItem
            };
            button.Content = contentImage;
            button.Click += new RoutedEventHandler(customToolButton_Click);
            Helper.InitButton(button);
            this.buttonStackPanel.Children.Insert(_customToolButtonCount, button);

            _customToolButtonCount++;
        }

        /// <summary>
        /// Finds the button by its Name, which is the config's Name, and sets the on or off image;
        /// an unknown name is ignored.
        /// </summary>
        internal void UpdateCustomToolButtonToggleState(string buttonName, bool isOn)
        {
            Button button = GetCustomToolButton(buttonName);

            if (button == null)
            {
                return;
            }

            CustomToolButtonConfigItem configItem = button.Tag as CustomToolButtonConfigItem;
            Image contentImage = button.Content as Image;
            contentImage.Source = (isOn ? configItem.ToggleOnImage : configItem.ToggleOffImage);
        }

        /// <summary>
        /// Linear search of the button panel that returns the first Button whose Name matches, or
        /// null; children that are not buttons are skipped.
        /// </summary>
        private Button GetCustomToolButton(string buttonName)
        {
            foreach (UIElement element in this.buttonStackPanel.Children)
            {
                Button button = element as Button;

                if (button != null && button.Name == buttonName)
                {
                    return button;
                }
            }

            return null;
        }

        /// <summary>
        /// Clears the tag, detaches the handler and removes the button, then decrements the count
        /// so later insertions still land at the end of the custom block. A fresh delegate for the
        /// same method and target compares equal, so the original handler is detached. An unknown
        /// name changes nothing.
        /// </summary>
        internal void RemoveCustomToolButton(string buttonName)
        {
            Button button = GetCustomToolButton(buttonName);

            if (button != null)
            {
                button.Tag = null;
                button.Click -= new RoutedEventHandler(customToolButton_Click);
                this.buttonStackPanel.Children.Remove(button);
                _customToolButtonCount--;
            }
        }

        /// <summary>
        /// Flips the image by comparing the current source with the config's on image by reference.
        /// It then reports the click, with the config's name and the group element, to the
        /// animation sequence manage control.
        /// </summary>
        private void customToolButton_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            var configItem = button.Tag as CustomToolButtonConfigItem;
            Image contentImage = button.Content as Image;
            contentImage.Source = (contentImage.Source == configItem.ToggleOnImage ? configItem.ToggleOffImage : configItem.ToggleOnImage);
            this.CurrentSequenceGroupManageElement.CurrentGraphManager.CurrentAnimationSequenceManageControl.InvokeOnSequenceGroupElementToolButtonClick(configItem.Name, CurrentSequenceGroupManageElement.CurrentSequenceGroupElement);
        }

        internal void AddSequenceManageControl(SequenceManageControl sequenceManageControl)
        {
            this.sequenceGroupStackPanel.Children.Add(sequenceManageControl);
        }

        internal void RemoveSequenceManageControl(SequenceManageControl sequenceManageControl)
        {
            this.sequenceGroupStackPanel.Children.Remove(sequenceManageControl);
        }

        /// <summary>
        /// Returns the children of sequenceGroupStackPanel from the second one onward; the first
        /// child is left out, matching SortSequenceManageControl, which keeps it in place.
        /// </summary>
        internal List<SequenceManageControl> GetSequenceManageControlGroup()
        {
            List<SequenceManageControl> sequenceManageControlGroup = new List<SequenceManageControl>();

            for (int i = 1; i < this.sequenceGroupStackPanel.Children.Count; i++)
            {
                SequenceManageControl sequenceManageControl = this.sequenceGroupStackPanel.Children[i] as SequenceManageControl;
                sequenceManageControlGroup.Add(sequenceManageControl);
            }

            return sequenceManageControlGroup;
        }

        /// <summary>
        /// Removes every child except the first, then re-adds each element's control in list order,
        /// so the panel follows the given list; an empty list leaves only the first child.
        /// </summary>
        internal void SortSequenceManageControl(List<SequenceManageElement> sequenceManageElementGroup)
        {
            while (this.sequenceGroupStackPanel.Children.Count > 1)
            {
                this.sequenceGroupStackPanel.Children.RemoveAt(1);
            }

            foreach (SequenceManageElement sequenceManageElement in sequenceManageElementGroup)
            {
                this.sequenceGroupStackPanel.Children.Add(sequenceManageElement.CurrentSequenceManageControl);
            }
        }

        /// <summary>
        /// Returns the dragged string only when this control still has its elements and Helper
        /// accepts the string; an unaccepted string sets the effect to Move and returns null.
        /// </summary>
        private string GetDragDropInfo(DragEventArgs e)
        {
            if (this.CurrentSequenceGroupManageElement == null || this.CurrentSequenceGroupManageElement.CurrentSequenceGroupElement == null)
            {
                return null;
            }

            string data = e.Data.GetData(typeof(string)) as string;

            if (!Helper.CheckSequenceGroupManageControlDragInfoValid(data))
            {
                e.Effects = DragDropEffects.Move;
                return null;
            }

            return data;
        }

        /// <summary>
        /// Runs the same checks as Drop without changing anything. When a drop here would be
        /// accepted, it shows a tooltip such as "name -&gt; group↑" and returns true, which lets
        /// DragOver mark the event handled.
        /// </summary>
        private bool UpdateDragDropTooltip(DragEventArgs e)
        {
            string data = GetDragDropInfo(e);

            if (string.IsNullOrEmpty(data))
            {
                return false;
            }

            // The expected layout is marker, name, ID. Because of RemoveEmptyEntries, an empty
            // name gives two segments and a name containing a tab gives more than three, and both
            // are rejected.
            string[] dataSegment = data.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

            if (dataSegment.Length != 3)
            {
                return false;
            }

            int id = int.Parse(dataSegment[2]);

            // A group dropped onto its own header is ignored.
            if (id == this.CurrentSequenceGroupManageElement.ID)
            {
                return false;
            }

            SequenceGroupManageElement sequenceGroupManageElement = this.CurrentGraphManager.GetSequenceGroupManageElement(id);

            // Reordering is only allowed between groups that share the same player group.
            if (sequenceGroupManageElement == null ||
                sequenceGroupManageElement.CurrentPlayerGroupManageElement != this.CurrentSequenceGroupManageElement.CurrentPlayerGroupManageElement)
            {
                return false;
            }

            string sequenceName = dataSegment[1];
            Point position = e.GetPosition(this.headerDockPanel);
            // The arrow shows which half of the header the pointer is over: the upper half means
            // before this group and the lower half means after it, the same split Drop uses.
            string positionLocation = "↑";

            if (position.Y > (this.headerDockPanel.ActualHeight / 2))
            {
                positionLocation = "↓";
            }

            this.CurrentGraphManager.ShowTooltip(string.Format("{0} -> {1}{2}", sequenceName, this.CurrentSequenceGroupManageElement.Name, positionLocation));
            return true;
        }

        #region event
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this._mouseDownPosition = e.GetPosition(this);
        }

    	private void UserControl_MouseMove(object sender, MouseEventArgs e)
    	{
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (this.CurrentSequenceGroupManageElement == null || this.CurrentSequenceGroupManageElement.CurrentSequenceGroupElement == null)
                {
                    return;
                }

                Point position = e.GetPosition(this);
                // A drag begins once the pointer moves at least 5 px from the press point on
                // either axis.
                if (Math.Abs(position.X - this._mouseDownPosition.X) >= 5 ||
                    Math.Abs(position.Y - this._mouseDownPosition.Y) >= 5)
                {
                    //start drag-drop
                    try
                    {
                        // The payload is the marker, name and ID joined by tabs, and the parsing
                        // in the drag handlers depends on this layout. Exceptions raised during
                        // the drag are caught and discarded.
                        DragDrop.DoDragDrop(this, string.Format("{0}\t{1}\t{2}", "DragSequenceGroupControl", this.CurrentSequenceGroupManageElement.Name, this.CurrentSequenceGroupManageElement.ID), DragDropEffects.Move);
                    }
                    catch
                    {

                    }
                }
            }
    	}

        private void HeaderDockPanel_DragOver(object sender, DragEventArgs e)
        {
            if (this.UpdateDragDropTooltip(e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Repeats the tooltip checks, then maps the drop position to a new index and passes it,
        /// with the dragged ID, to UpdateSequenceGroupManageControlIndex.
        /// </summary>
        private void HeaderDockPanel_Drop(object sender, DragEventArgs e)
        {
            string data = GetDragDropInfo(e);

            if (string.IsNullOrEmpty(data))
            {
                return;
            }

            string[] dataSegment = data.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

            if (dataSegment.Length != 3)
            {
                return;
            }

            int id = int.Parse(dataSegment[2]);
            int currentID = this.CurrentSequenceGroupManageElement.ID;

            if (id == currentID)
            {
                return;
            }

            SequenceGroupManageElement sequenceGroupManageElement = this.CurrentGraphManager.GetSequenceGroupManageElement(id);

            if (sequenceGroupManageElement == null ||
                sequenceGroupManageElement.CurrentPlayerGroupManageElement != this.CurrentSequenceGroupManageElement.CurrentPlayerGroupManageElement)
            {
                return;
            }

            // Both positions come from the graph manager, and InvalidID for either one ends the
            // drop.
            int from = this.CurrentGraphManager.GetSequenceGroupControlIndex(id);
            int to = this.CurrentGraphManager.GetSequenceGroupControlIndex(currentID);

            if (from == ApplicationSetting.InvalidID || to == ApplicationSetting.InvalidID)
            {
                return;
            }

            //compute index change
            Point position = e.GetPosition(this.headerDockPanel);
            bool insertAfter = (position.Y > (this.headerDockPanel.ActualHeight / 2));
            int index = ApplicationSetting.InvalidID;

            // When the dragged group comes earlier (from < to), the upper half gives to - 1, never
            // below 1, and the lower half gives to. Otherwise the upper half gives to and the
            // lower half gives to + 1. For example, from 2 to 5 gives 4 or 5; from 5 to 2 gives 2
            // or 3; from 0 to 1 in the upper half gives 1 rather than 0.
            if (!insertAfter)
            {
                if (from < to)
                {
                    index = Math.Max(1, to - 1);
                }
                else
                {
                    index = to;
                }
            }
            else
            {
                if (from < to)
                {
                    index = to;
                }
                else
                {
                    index = to + 1;
                }
            }
            this.CurrentGraphManager.CurrentAnimationSequenceManageControl.UpdateSequenceGroupManageControlIndex(id, index);
            // The tooltip shown during DragOver is hidden here only on a completed drop; the early
            // returns leave it as it is.
            this.CurrentGraphManager.HideTooltip();
            e.Handled = true;
        }
        #endregion
    }
}
