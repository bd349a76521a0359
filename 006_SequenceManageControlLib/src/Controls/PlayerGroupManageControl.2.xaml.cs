/*
 * Hosts one player group's header (name, border, background, expand/collapse image) above a stack
 * panel of sequence-group child controls. The constructor stores the element and then builds and
 * styles the XAML tree. The Update methods read that element to refresh the header. Children are
 * added, inserted, removed and found by ID in the same stack panel, and the index that lookup
 * returns is the one the insert call takes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SequenceManageControlLib.Elements;
using SequenceManageControlLib.Utils;
using AnimationTimeShaftControlLib.Utils;
using SequenceManageControlLib.Managers;
using AnimationTimeShaftControlLib.Elements;

namespace SequenceManageControlLib.Controls
{
    /// <summary>
    /// PlayerGroupManageControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlayerGroupManageControl : UserControl
    {
        /// <summary>
        /// The element shown by this control. UpdateHeaderName and UpdateDisplaySequenceImage
        /// dereference it, so they fail once Uninit has set it to null.
        /// </summary>
        PlayerGroupManageElement currentPlayerGroupManageElement;
        internal PlayerGroupManageElement CurrentPlayerGroupManageElement
        {
            get
            {
                return currentPlayerGroupManageElement;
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
        internal Button DisplaySequenceGroupButton
        {
            get
            {
                return displaySequenceGroupButton;
            }
        }

        public PlayerGroupManageControl(PlayerGroupManageElement playerGroupElement)
        {
            currentPlayerGroupManageElement = playerGroupElement;
            this.InitializeComponent();
            Init();
        }

        void Init()
        {
            Helper.InitButton(addNodeButton);
            Helper.InitButton(addKeyFrameButton);
            Helper.InitButton(displaySequenceGroupButton);
            Helper.InitBorder(controlBorder);
            Helper.InitTextBlock(playerGroupNameTextBlock);
            // AllowDrop lets drag-and-drop events reach this control, and the one-unit bottom
            // margin separates stacked group controls.
            this.AllowDrop = true;
            this.Margin = new Thickness(0,0,0, 1);
            this.Background = GenericSetting.ControlBackgroundBrush;
        }

        internal void Uninit()
        {
            currentPlayerGroupManageElement = null;
        }

        internal void UpdateHeader()
        {
            headerStackPanel.Background = Helper.GetBackgroundBrush(currentPlayerGroupManageElement);
        }
        internal void UpdateBorder()
        {
            controlBorder.BorderBrush = Helper.GetBorderBrush(currentPlayerGroupManageElement);
        }  
        internal void UpdateHeaderName()
        {
            playerGroupNameTextBlock.Text = Helper.FormatTextBlockText(currentPlayerGroupManageElement.Name);
        }
        internal void UpdateDisplaySequenceImage()
        {
            // The image follows the underlying player group element's Expanded flag: the expand
            // image when it is true, the collapse image otherwise.
            if (currentPlayerGroupManageElement.CurrentPlayerGroupElement.Expanded)
            {
                displaySequenceGroupImage.Source = GraphSetting.ExpandImageSource;
            }
            else
            {
                displaySequenceGroupImage.Source = GraphSetting.CollapseImageSource;
            }
        }

        internal void AddSequenceGroupManageControl(SequenceGroupManageControl sequenceGroupManageControl)
        {
            playerGroupStackPanel.Children.Add(sequenceGroupManageControl);
        }
        /// <summary>
        /// The index is a position among all of the stack panel's children, the same numbering that
        /// GetSequenceGroupManageControl reports in controlIndex.
        /// </summary>
        internal void InsertSequenceGroupManageControl(int index, SequenceGroupManageControl sequenceGroupManageControl)
        {
            playerGroupStackPanel.Children.Insert(index,sequenceGroupManageControl);
        }
        internal void RemoveSequenceGroupManageControl(SequenceGroupManageControl sequenceManageControl)
        {
            playerGroupStackPanel.Children.Remove(sequenceManageControl);
        }
        /// <summary>
        /// Scans the children in order and returns the first sequence-group control whose element
        /// ID matches, with its index. Other child types are skipped but still count toward the
        /// index. With no match it returns null and controlIndex stays -1. Example: for children
        /// [X, A(ID 4), B(ID 7)] and id 7, it returns B with controlIndex 2.
        /// </summary>
        internal SequenceGroupManageControl GetSequenceGroupManageControl(int id,out int controlIndex)
        {
            controlIndex = -1;
            for (int i = 0; i < playerGroupStackPanel.Children.Count; i++)
            {
                var control=playerGroupStackPanel.Children[i] as SequenceGroupManageControl;
                if (control != null)
                {
                    if (control.CurrentSequenceGroupManageElement.ID == id)
                    {
                        controlIndex = i;
                        return control;
                    }
                }
            }
            return null;
        }
    }
}
