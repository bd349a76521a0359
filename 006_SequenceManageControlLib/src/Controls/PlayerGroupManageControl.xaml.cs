/*
 * Builds the header row for one player group in the sequence manager and hosts that group's
 * SequenceGroupManageControl rows in playerGroupStackPanel. It styles its buttons and border, then
 * refreshes header colour, border, name and expand icon from the PlayerGroupManageElement it was
 * built with. Custom tool buttons are added and removed at run time at the front of
 * buttonStackPanel, and each keeps its CustomToolButtonConfigItem in Tag. Clicking one flips its
 * image and forwards the click, with the player group, to the animation sequence manage control.
 * The Update methods read CurrentPlayerGroupManageElement, so they must not be called after Uninit
 * has cleared it.
 */
using SequenceManageControlLib.Elements;
using SequenceManageControlLib.Items;
using SequenceManageControlLib.Utils;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Controls;

namespace SequenceManageControlLib.Controls
{
    /// <summary>
    /// PlayerGroupManageControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlayerGroupManageControl : UserControl
    {
        internal PlayerGroupManageElement CurrentPlayerGroupManageElement { get; private set; }
        internal Button AddNodeButton => addNodeButton;
        internal Button AddKeyFrameButton => addKeyFrameButton;
        internal Button DisplaySequenceGroupButton => displaySequenceGroupButton;
        public PlayerGroupManageControl(PlayerGroupManageElement playerGroupElement)
        {
            CurrentPlayerGroupManageElement = playerGroupElement;
            InitializeComponent();
            // Init styles the named XAML parts, so it must run after InitializeComponent has
            // created them.
            Init();
        }

        private void Init()
        {
            Helper.InitButton(addNodeButton);
            Helper.InitButton(addKeyFrameButton);
            Helper.InitButton(displaySequenceGroupButton);
            Helper.InitBorder(controlBorder);
            Helper.InitTextBlock(playerGroupNameTextBlock);
            AllowDrop = true;
            Margin = new Thickness(0, 0, 0, 1);
            Background = AnimationTimeShaftControlLib.Utils.GraphSetting.ControlBackgroundBrush;
        }

        internal void Uninit()
        {
            CurrentPlayerGroupManageElement = null;
        }

        internal void UpdateHeader()
        {
            headerStackPanel.Background = Helper.GetBackgroundBrush(CurrentPlayerGroupManageElement);
        }

        internal void UpdateBorder()
        {
            controlBorder.BorderBrush = Helper.GetBorderBrush(CurrentPlayerGroupManageElement);
        }

        internal void UpdateHeaderName()
        {
            playerGroupNameTextBlock.Text = Helper.FormatTextBlockText(CurrentPlayerGroupManageElement.Name);
        }

        /// <summary>
        /// The expand image is shown while the player group is Expanded, and the collapse image
        /// otherwise.
        /// </summary>
        internal void UpdateDisplaySequenceImage()
        {
            if (CurrentPlayerGroupManageElement.CurrentPlayerGroupElement.Expanded)
            {
                displaySequenceGroupImage.Source = GraphSetting.ExpandImageSource.Value;
            }
            else
            {
                displaySequenceGroupImage.Source = GraphSetting.CollapseImageSource.Value;
            }
        }

        /// <summary>
        /// Counts the custom buttons now in buttonStackPanel and gives the insert index for the
        /// next one, so custom buttons keep the order they were added in, ahead of the other
        /// children. For example, after two adds the third goes in at index 2.
        /// </summary>
        int _customToolButtonCount;
        internal void AddCustomToolButton(CustomToolButtonConfigItem configItem)
        {
            var image = new Image();
            image.Source = configItem.ToggleOnImage;
            var button = new Button()
            {
                Name = configItem.Name,
                ToolTip = configItem.Tooltip,
                Tag = configItem,
            };
            button.Content = image;
            button.Click += customToolButton_Click;
            Helper.InitButton(button);
            buttonStackPanel.Children.Insert(_customToolButtonCount, button);
            _customToolButtonCount++;
        }

        /// <summary>
        /// Sets the icon explicitly, unlike the click handler, which flips it. An unknown name is
        /// ignored.
        /// </summary>
        internal void UpdateCustomToolButtonToggleState(string buttonName, bool isOn)
        {
            var button = GetCustomToolButton(buttonName);
            if (button == null)
            {
                return;
            }
            var buttonConfigItem = button.Tag as CustomToolButtonConfigItem;
            (button.Content as Image).Source = isOn ? buttonConfigItem.ToggleOnImage : buttonConfigItem.ToggleOffImage;
        }

        /// <summary>
        /// Searches buttonStackPanel by Button.Name, skipping any child that is not a Button, and
        /// returns null when nothing matches.
        /// </summary>
        private Button GetCustomToolButton(string buttonName)
        {
            foreach (var child in buttonStackPanel.Children)
            {
                var button = child as Button;
                if (button == null)
                {
                    continue;
                }
                if (button.Name == buttonName)
                {
                    return button;
                }
            }
            return null;
        }

        /// <summary>
        /// Tag and the Click handler are cleared so the detached button holds no config item and no
        /// longer calls back here. Decrementing the counter keeps the next insert index at the end
        /// of the custom buttons.
        /// </summary>
        internal void RemoveCustomToolButton(string buttonName)
        {
            var button = GetCustomToolButton(buttonName);
            if (button != null)
            {
                button.Tag = null;
                button.Click -= customToolButton_Click;
                buttonStackPanel.Children.Remove(button);
                _customToolButtonCount--;
            }
        }

        /// <summary>
        /// The on/off state is not stored; it is read from the image now shown, so a button showing
        /// ToggleOnImage switches to ToggleOffImage. The image is flipped before the notification
        /// is raised.
        /// </summary>
        private void customToolButton_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            var buttonConfigItem = button.Tag as CustomToolButtonConfigItem;
            var image = button.Content as Image;
            image.Source = (image.Source == buttonConfigItem.ToggleOnImage) ? buttonConfigItem.ToggleOffImage : buttonConfigItem.ToggleOnImage;
            CurrentPlayerGroupManageElement.CurrentGraphManager.CurrentAnimationSequenceManageControl.InvokeOnPlayerGroupCustomToolButtonClick(buttonConfigItem.Name, CurrentPlayerGroupManageElement.CurrentPlayerGroupElement);
        }

        internal void AddSequenceGroupManageControl(SequenceGroupManageControl sequenceGroupManageControl)
        {
            playerGroupStackPanel.Children.Add(sequenceGroupManageControl);
        }
        /// <summary>
        /// An index at or past the end appends instead; with 3 children, index 5 makes the control
        /// the fourth child.
        /// </summary>
        internal void InsertSequenceGroupManageControl(int index, SequenceGroupManageControl sequenceGroupManageControl)
        {
            if (index < playerGroupStackPanel.Children.Count)
            {
                playerGroupStackPanel.Children.Insert(index, sequenceGroupManageControl);
            }
            else
            {
                playerGroupStackPanel.Children.Add(sequenceGroupManageControl);
            }
        }
        internal void RemoveSequenceGroupManageControl(SequenceGroupManageControl sequenceManageControl)
        {
            playerGroupStackPanel.Children.Remove(sequenceManageControl);
        }

        /// <summary>
        /// controlIndex counts all children of playerGroupStackPanel, not only
        /// SequenceGroupManageControl ones. It stays ApplicationSetting.InvalidID, with a null
        /// result, when no child has the ID.
        /// </summary>
        internal SequenceGroupManageControl GetSequenceGroupManageControl(int id, out int controlIndex)
        {
            controlIndex = ApplicationSetting.InvalidID;
            for (int i = 0; i < playerGroupStackPanel.Children.Count; i++)
            {
                var child = playerGroupStackPanel.Children[i];
                var sequenceGroupManageControl = child as SequenceGroupManageControl;
                if (sequenceGroupManageControl == null)
                {
                    continue;
                }
                if (sequenceGroupManageControl.CurrentSequenceGroupManageElement.ID == id)
                {
                    controlIndex = i;
                    return sequenceGroupManageControl;
                }
            }
            return null;
        }
    }
}
