/*
 * Shows one sequence group: a header with name, color swatch, expand image and border, over a
 * stack panel of sequence child controls. It also reorders groups by drag and drop. Mouse-down
 * records a point, and moving five units with the left button held starts a drag whose text
 * payload carries this group's name and ID. A target group's DragEnter shows a swap tooltip, and
 * its Drop asks the graph manager's animation sequence control to exchange the two groups. The
 * first stack panel child stays fixed, and listing and sorting act only on children from index 1
 * on.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SequenceManageControlLib.Elements;
using SequenceManageControlLib.Utils;
using SequenceManageControlLib.Managers;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;

namespace SequenceManageControlLib.Controls
{
    /// <summary>
    /// SequenceGroupManageControl.xaml 的交互逻辑
    /// </summary>
    public partial class SequenceGroupManageControl : UserControl
    {
        /// <summary>
        /// Position of the last mouse-down relative to this control; MouseMove measures the drag
        /// distance from it.
        /// </summary>
        Point mouseDownPosition = new Point();

        /// <summary>
        /// Reads through the element property, so it throws a NullReferenceException after Uninit
        /// has cleared the element.
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get
            {
                return CurrentSequenceGroupManageElement.CurrentGraphManager;
            }
        }
        SequenceGroupManageElement currentSequenceGroupManageElement;
        internal SequenceGroupManageElement CurrentSequenceGroupManageElement
        {
            get
            {
                return currentSequenceGroupManageElement;
            }
        }
        internal Button AddNodeButton
        {
            get
            {
                return addNodeButton;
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
                return displaySequenceButton;
            }
        }
        internal Label SequenceGroupColorLabel
        {
            get
            {
                return sequenceGroupColorLabel;
            }
        }
        internal TextBlock SequenceGroupNameTextBlock
        {
            get
            {
                return sequenceGroupNameTextBlock;
            }
        }

        public SequenceGroupManageControl(SequenceGroupManageElement sequenceGroupManageElement)
        {
            currentSequenceGroupManageElement = sequenceGroupManageElement;
            this.InitializeComponent();
            Init();
        }

        #region 初始化与销毁
        void Init()
        {
            Helper.InitButton(addNodeButton);
            Helper.InitButton(addKeyFrameButton);
            Helper.InitButton(displaySequenceButton);                    
            Helper.InitTextBlock(sequenceGroupNameTextBlock);
            Helper.InitBorder(controlBorder);
            this.Margin = new Thickness(1,0,1,1);
            this.AllowDrop = true;
            this.Background = GenericSetting.ControlBackgroundBrush;
        }

        /// <summary>
        /// The drag handlers check for a null element and do nothing, but UpdateHeaderName,
        /// UpdateDisplayBackColor, UpdateDisplaySequenceImage and CurrentGraphManager dereference
        /// it.
        /// </summary>
        internal void Uninit()
        {
            currentSequenceGroupManageElement = null;
        }
        #endregion
        #region 属性更新
        internal void UpdateHeader()
        {
            headerStackPanel.Background = Helper.GetBackgroundBrush(currentSequenceGroupManageElement);
        }
        internal void UpdateBorder()
        {
            controlBorder.BorderBrush = Helper.GetBorderBrush(currentSequenceGroupManageElement);
        }   
        internal void UpdateHeaderName()
        {
            sequenceGroupNameTextBlock.Text = Helper.FormatTextBlockText(currentSequenceGroupManageElement.Name);
        }
        internal void UpdateDisplayBackColor()
        {
            // GraphSetting.GetBrush turns the element's BackColor value into the brush painted on
            // the color label.
            Brush brush = GraphSetting.GetBrush(currentSequenceGroupManageElement.BackColor);
            sequenceGroupColorLabel.Background = brush;
        }
        internal void UpdateDisplaySequenceImage()
        {
            if (currentSequenceGroupManageElement.CurrentSequenceGroupElement.Expanded)
            {
                displaySequenceImage.Source = GraphSetting.ExpandImageSource;
            }
            else
            {
                displaySequenceImage.Source = GraphSetting.CollapseImageSource;
            }
        }
        #endregion

        #region 子控件管理
        internal void AddSequenceManageControl(SequenceManageControl sequenceManageControl)
        {
            sequenceGroupStackPanel.Children.Add(sequenceManageControl);
        }
        internal void RemoveSequenceManageControl(SequenceManageControl sequenceManageControl)
        {
            sequenceGroupStackPanel.Children.Remove(sequenceManageControl);
        }   
        /// <summary>
        /// Starts at index 1, so the first child is never included. Each later child is cast with
        /// as, so a child of another type enters the list as null. Example: with four children, the
        /// list holds children 1, 2 and 3.
        /// </summary>
        internal List<SequenceManageControl> GetSequenceManageControlGroup()
        {
            List<SequenceManageControl> sequenceManageControlGroup = new List<SequenceManageControl>();
            for (int i = 1; i < sequenceGroupStackPanel.Children.Count; i++)
            {
                var control=sequenceGroupStackPanel.Children[i] as SequenceManageControl;
                sequenceManageControlGroup.Add(control);
            }
            return sequenceManageControlGroup;
        }
        /// <summary>
        /// Removes every child after the first, then appends each element's control in list order,
        /// so the panel ends up in the list's order. An empty list leaves only the first child.
        /// </summary>
        internal void SortSequenceManageControl(List<SequenceManageElement> sequenceManageElementGroup)
        {
            while (sequenceGroupStackPanel.Children.Count > 1)
            {
                sequenceGroupStackPanel.Children.RemoveAt(1);
            }
            foreach (var element in sequenceManageElementGroup)
            {
                sequenceGroupStackPanel.Children.Add(element.CurrentSequenceManageControl);
            }
        }
        #endregion

        #region 界面事件
        private void UserControl_DragEnter(object sender, DragEventArgs e)
        {
            // A missing element or underlying group element means this control cannot take part in
            // a swap.
            if (currentSequenceGroupManageElement == null||currentSequenceGroupManageElement.CurrentSequenceGroupElement==null)
            {
                return;
            }
            var info = e.Data.GetData(typeof(string)) as string;
            bool valid = Helper.CheckSequenceGroupManageControlDragInfoValid(info);
            // A payload that fails the helper's check only sets the Move effect. Later rejections
            // return without setting effects or marking the event handled.
            if (!valid)
            {
                e.Effects = DragDropEffects.Move;
                return;
            }
            // The payload built in MouseMove is "DragSequenceGroupControl\t{name}\t{ID}", so the
            // ID is the third field. Example: "DragSequenceGroupControl\tIntro\t12" splits into
            // three fields, giving name Intro and id 12. RemoveEmptyEntries drops an empty name,
            // which leaves two fields and ends the handler.
            var strings = info.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (strings.Length != 3)
            {
                return;
            }
            int id = int.Parse(strings[2]);
            // Dragging a group onto itself does nothing.
            if (id == currentSequenceGroupManageElement.ID)
            {
                return;
            }
            var dragSequenceGroupManageElement = CurrentGraphManager.GetSequenceGroupManageElement(id);
            if (dragSequenceGroupManageElement == null)
            {
                return;
            }
            // Only groups under the same player group manage element may swap.
            if (dragSequenceGroupManageElement.CurrentPlayerGroupManageElement != currentSequenceGroupManageElement.CurrentPlayerGroupManageElement)
            {
                return;
            }
            string dragName = strings[1];
            // The tooltip reads "draggedName <-> targetName".
            CurrentGraphManager.ShowTooltip(string.Format("{0} <-> {1}", dragName, currentSequenceGroupManageElement.Name));
            e.Handled = true;
        }

        private void UserControl_Drop(object sender, DragEventArgs e)
        {
            if (currentSequenceGroupManageElement == null || currentSequenceGroupManageElement.CurrentSequenceGroupElement == null)
            {
                return;
            }
            var info = e.Data.GetData(typeof(string)) as string;
            bool valid = Helper.CheckSequenceGroupManageControlDragInfoValid(info);
            if (!valid)
            {
                return;
            }
            var strings = info.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (strings.Length != 3)
            {
                return;
            }
            int id = int.Parse(strings[2]);
            int currentId = currentSequenceGroupManageElement.ID;
            // The same checks as DragEnter are repeated here, because Drop receives the payload
            // independently.
            if (id == currentId)
            {
                return;
            }
            var dragSequenceGroupManageElement = CurrentGraphManager.GetSequenceGroupManageElement(id);
            if (dragSequenceGroupManageElement == null)
            {
                return;
            }
            if (dragSequenceGroupManageElement.CurrentPlayerGroupManageElement != currentSequenceGroupManageElement.CurrentPlayerGroupManageElement)
            {
                return;
            }

            var graphManager = CurrentSequenceGroupManageElement.CurrentGraphManager;
            // The dragged group's ID goes first and this target group's ID second.
            graphManager.CurrentAnimationSequenceManageControl.ExchangeSequenceGroupManageControl(id, currentId);
            e.Handled = true;
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            mouseDownPosition = e.GetPosition(this);
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (currentSequenceGroupManageElement == null || currentSequenceGroupManageElement.CurrentSequenceGroupElement == null)
                {
                    return;
                }
                var position = e.GetPosition(this);
                // A drag starts once the pointer moves at least 5 units from the mouse-down point
                // on either axis.
                if (Math.Abs(position.X - mouseDownPosition.X) >= 5 || Math.Abs(position.Y - mouseDownPosition.Y) >= 5)
                {
                    // DoDragDrop blocks until the drag ends. Any exception it throws is caught and
                    // ignored, so it does not leave the mouse-move handler. A null name becomes an
                    // empty field, which the target's split removes, so that payload is rejected.
                    try
                    {
                        DragDrop.DoDragDrop(this, string.Format("DragSequenceGroupControl\t{0}\t{1}", (currentSequenceGroupManageElement.Name) ?? "", currentSequenceGroupManageElement.ID), DragDropEffects.Move);
                    }
                    catch { }
                }
            }
        }
        #endregion
    }
}
