using System.Windows;
using System.Windows.Controls;

using CurveDataEditControlLib;
using CurveDataEditControlLib.Elements;

using CurveDataManageControlLib.Managers;
using CurveDataManageControlLib.Utils;
using GenericSetting = CurveDataEditControlLib.Utils.GenericSetting;

using System.Collections.Generic;

namespace CurveDataManageControlLib
{
    /// <summary>
    /// CurveDataManageControl.xaml 的交互逻辑
    /// </summary>
    public partial class CurveDataManageControl : UserControl
    {
        /// <summary>
        /// Null until Init(CurveDataEditControl) runs; every button and key handler below
        /// dereferences it, so the host must call that overload before the user can click.
        /// </summary>
        private DocumentManager documentManager;
        private CurveDataEditControl currentCurveDataEditControl;

        public event System.EventHandler OnBeginAnimation;
        public event System.EventHandler OnStopAnimation;
        public event System.EventHandler OnAddKeyFrame;

        /// <summary>
        /// initialize the CurveDataManageControl.
        /// </summary>
        public CurveDataManageControl()
        {
            InitializeComponent();
            // Only styling is applied here; the manager and its text boxes are wired later by
            // Init(CurveDataEditControl).
            Init();
        }

        /// <summary>
        /// sets control visible of boolean type.
        /// </summary>
        public bool GotoKeyFrameButtonVisible
        {
            // Set-only: there is no getter, and both jump buttons always share one visibility.
            set
            {
                gotoPreviousKeyFrameButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                gotoNextKeyFrameButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        #region private methods

        /// <summary>
        /// initialize the control styles.
        /// </summary>
        private void Init()
        {
            controlBorder.BorderBrush = GenericSetting.BorderNormalBrush;
            curveManageTree.Resources = GenericSetting.ScrollViewerResourceDictionary;
            InitToolStackPanel();
            InitObjectPropertyStackPanel();
            InitCurveManageTree();
        }

        /// <summary>
        /// initialize the CurveDataEditControl.
        /// </summary>
        /// <param name="curveDataEditControl"></param>
        public void Init(CurveDataEditControl curveDataEditControl)
        {
            this.currentCurveDataEditControl = curveDataEditControl;
            // Each call builds a new DocumentManager, so calling Init twice drops the previous
            // manager and its tree-item map.
            this.documentManager = new DocumentManager(curveDataEditControl);
            // Must follow the DocumentManager creation, since it writes into
            // documentManager.CurrentControlManager.
            InitControlManager();
        }

        /// <summary>
        /// initialize the ToolStackPanel.
        /// </summary>
        private void InitToolStackPanel()
        {
            toolStackPanel.Background = GenericSetting.ControlBackgroundBrush;
            Helper.InitBorder(this.toolBorder);
            Helper.InitButton(this.recordKeyFrameButton);
            Helper.InitButton(this.animationButton);
            Helper.InitButton(this.addKeyFrameButton);
            Helper.InitButton(this.gotoPreviousKeyFrameButton);
            Helper.InitButton(this.gotoNextKeyFrameButton);
        }

        /// <summary>
        /// initialize the ObjectPropertyStackPanel.
        /// </summary>
        private void InitObjectPropertyStackPanel()
        {
            Helper.InitTextBlock(this.lineControlerXTextBlock);
            Helper.InitTextBlock(this.lineControlerYTextBlock);
            Helper.InitTextBox(lineControlerXBox);
            Helper.InitTextBox(lineControlerYBox);
        }

        /// <summary>
        /// initialize the CurveManageTree.
        /// </summary>
        private void InitCurveManageTree()
        {
            Helper.InitTree(curveManageTree);
        }

        /// <summary>
        /// initialize the ControlManager.
        /// </summary>
        private void InitControlManager()
        {
            documentManager.CurrentControlManager.LineTree = curveManageTree;
            documentManager.CurrentControlManager.LineControlerXBox = lineControlerXBox;
            documentManager.CurrentControlManager.LineControlerYBox = lineControlerYBox;
        }

        /// <summary>
        /// Raises OnBeginAnimation with this control as sender and no event data; does nothing when
        /// no handler is attached.
        /// </summary>
        internal void InvokeOnBeginAnimation()
        {
            if (OnBeginAnimation != null)
            {
                OnBeginAnimation(this, System.EventArgs.Empty);
            }
        }

        internal void InvokeOnStopAnimation()
        {
            if (OnStopAnimation != null)
            {
                OnStopAnimation(this, System.EventArgs.Empty);
            }
        }

        internal void InvokeOnAddKeyFrame()
        {
            if (OnAddKeyFrame != null)
            {
                OnAddKeyFrame(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// gets the current lineControler.
        /// </summary>
        /// <returns></returns>
        private LineControler GetCurrentLineControler()
        {
            // Returns null unless exactly one control point is selected, so the X and Y boxes edit
            // nothing when zero or several are selected.
            List<LineControler> lineControlerGroup = documentManager.CurrentControlManager.CurveDataEditControl.GetSelectedLineControler();
            if (lineControlerGroup.Count != 1)
            {
                return null;
            }
            return lineControlerGroup[0];
        }

        /// <summary>
        /// updates the lineControlerX according to textbox value.
        /// </summary>
        /// <param name="lineControler"></param>
        internal void UpdateLineControlerX(LineControler lineControler, int newFrame)
        {
            // Keeps Y and changes only the frame; the after-move notification follows so listeners
            // see the new position.
            lineControler.MoveTo(newFrame, lineControler.Y);
            currentCurveDataEditControl.InvokeAfterUserMoveLineControler();
        }

        /// <summary>
        /// updates the lineControlerY according to textbox value.
        /// </summary>
        /// <param name="lineControler"></param>
        internal void UpdateLineControlerY(LineControler lineControler, double newY)
        {
            // Keeps the frame and changes only Y.
            lineControler.MoveTo(lineControler.Frame, newY);
            currentCurveDataEditControl.InvokeAfterUserMoveLineControler();
        }

        /// <summary>
        /// sets the treeViewItem with specific linID checked.
        /// </summary>
        /// <param name="lineIDGroup"></param>
        /// <param name="isChecked"></param>
        /// <param name="updateCurrentLine"></param>
        public void SetTreeViewItemChecked(List<int> lineIDGroup, bool isChecked, bool updateCurrentLine)
        {
            // An empty or null list returns early, which also guards the last-element index below.
            if (lineIDGroup == null || lineIDGroup.Count == 0)
            {
                return;
            }
            documentManager.CurrentControlManager.SetTreeViewItemChecked(lineIDGroup, isChecked);
            // Visibility is recomputed after the check change so the edit control matches the
            // tree.
            documentManager.CurrentControlManager.UpdateLineVisible();
            if (updateCurrentLine)
            {
                // The last ID in the list becomes the current line, e.g. for IDs {3, 7, 9} line 9
                // becomes current.
                currentCurveDataEditControl.SetCurrentLine(lineIDGroup[lineIDGroup.Count - 1]);
            }
        }

        /// <summary>
        /// sets the treeViewItem with specific linID checked.
        /// </summary>
        /// <param name="lineIDGroup"></param>
        /// <param name="isChecked"></param>
        public void SetTreeViewItemChecked(List<int> lineIDGroup, bool isChecked)
        {
            SetTreeViewItemChecked(lineIDGroup, isChecked, true);
        }
        #endregion

        #region private events

        /// <summary>
        /// deals with the record keyframe button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recordKeyFrameButton_Click(object sender, RoutedEventArgs e)
        {
            documentManager.CurrentCurveDataEditControl.ScrollToCurrentLine();
        }

        /// <summary>
        /// deals with the begin animation click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void animationButton_Click(object sender, RoutedEventArgs e)
        {
            // IsBeginAnimation true means "the next click starts playback"; it is flipped after
            // either branch, so the button toggles between starting and stopping.
            if (documentManager.IsBeginAnimation)
            {
                documentManager.BeginAnimation();
                this.InvokeOnBeginAnimation();
                // The icon then shows the action the next click will perform.
                this.animationImage.Source = Helper.StopAnimationImageSource;
            }
            else
            {
                documentManager.StopAnimation();
                this.InvokeOnStopAnimation();
                this.animationImage.Source = Helper.BeginAnimationImageSource;
            }
            // Toggled last so that each branch above reads the state from before the click.
            documentManager.IsBeginAnimation = !documentManager.IsBeginAnimation;
        }

        /// <summary>
        /// deals with the previous frame button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gotoPreviousFrameButton_Click(object sender, RoutedEventArgs e)
        {
            // Not wired in the XAML; the jump buttons use the KeyFrameButton_Click handlers below.
            documentManager.GotoPreviousKeyFrame();
        }

        /// <summary>
        /// deals with the next frame button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gotoNextFrameButton_Click(object sender, RoutedEventArgs e)
        {
            documentManager.GotoNextKeyFrame();
        }

        /// <summary>
        /// deals with the addKeyFrame button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addKeyFrameButton_Click(object sender, RoutedEventArgs e)
        {
            this.InvokeOnAddKeyFrame();
        }

        /// <summary>
        /// deals with the keydown event of lineControlerXBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lineControlerXBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Return commits the value; other keys leave the text uncommitted.
            if (e.Key != System.Windows.Input.Key.Return)
            {
                return;
            }
            LineControler lineControler = GetCurrentLineControler();
            if (lineControler == null)
            {
                return;
            }
            int newFrame;
            // Non-integer text, such as "1.5", is ignored silently and the point is not moved.
            if (!int.TryParse(lineControlerXBox.Text, out newFrame))
            {
                return;
            }
            UpdateLineControlerX(lineControler, newFrame);
        }

        /// <summary>
        /// deals with the keydown event of lineControlerYBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lineControlerYBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key != System.Windows.Input.Key.Return)
            {
                return;
            }
            LineControler lineControler = GetCurrentLineControler();
            if (lineControler == null)
            {
                return;
            }
            double newY;
            // Parsed with the current culture, so the decimal separator follows the user's
            // settings.
            if (!double.TryParse(lineControlerYBox.Text, out newY))
            {
                return;
            }
            UpdateLineControlerY(lineControler, newY);
        }

        /// <summary>
        /// Goes to the edit control directly rather than through documentManager.
        /// </summary>
        private void gotoPreviousKeyFrameButton_Click(object sender, RoutedEventArgs e)
        {
            currentCurveDataEditControl.GotoPreviousKeyFrame();
        }

        private void gotoNextKeyFrameButton_Click(object sender, RoutedEventArgs e)
        {
            currentCurveDataEditControl.GotoNextKeyFrame();
        }
        #endregion

    }
}
