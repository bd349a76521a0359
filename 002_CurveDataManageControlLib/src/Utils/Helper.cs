using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using CurveDataEditControlLib.Utils;

namespace CurveDataManageControlLib.Utils
{
    /// <summary>
    /// provides different methods.
    /// </summary>
    static class Helper
    {
        #region fields
        /// <summary>
        /// Cached image sources; each one is built on first access and then shared by every caller.
        /// </summary>
        private static ImageSource beginRecordKeyFrameImageSource;
        private static ImageSource stopRecordKeyFrameImageSource;
        private static ImageSource beginAnimationImageSource;
        private static ImageSource stopAnimationImageSource;
        #endregion

        #region methods
        /// <summary>
        /// gets the beginRecordKeyFrameImageSource.
        /// </summary>
        public static ImageSource BeginRecordKeyFrameImageSource
        {
            get
            {
                if (beginRecordKeyFrameImageSource == null)
                {
                    // The name is resolved under the Images folder of this assembly by
                    // GetImageSource.
                    beginRecordKeyFrameImageSource = GetImageSource("beginRecordKeyFrame.png");
                }
                return beginRecordKeyFrameImageSource;
            }
        }

        /// <summary>
        /// gets the stopRecordKeyFrameImageSource.
        /// </summary>
        public static ImageSource StopRecordKeyFrameImageSource
        {
            get
            {
                if (stopRecordKeyFrameImageSource == null)
                {
                    stopRecordKeyFrameImageSource = GetImageSource("stopRecordKeyFrame.png");
                }
                return stopRecordKeyFrameImageSource;
            }
        }

        /// <summary>
        /// gets the beginAnimationImageSource.
        /// </summary>
        public static ImageSource BeginAnimationImageSource
        {
            get
            {
                if (beginAnimationImageSource == null)
                {
                    beginAnimationImageSource = GetImageSource("beginAnimation.png");
                }
                return beginAnimationImageSource;
            }
        }

        /// <summary>
        /// gets the stopAnimationImageSource.
        /// </summary>
        public static ImageSource StopAnimationImageSource
        {
            get
            {
                if (stopAnimationImageSource == null)
                {
                    stopAnimationImageSource = GetImageSource("stopAnimation.png");
                }
                return stopAnimationImageSource;
            }
        }

        /// <summary>
        /// gets the parent treeViewItem group.
        /// </summary>
        /// <param name="treeViewItem"></param>
        /// <returns></returns>
        public static List<TreeViewItem> GetParentTreeViewItemGroup(TreeViewItem treeViewItem)
        {
            // Ordered from nearest to farthest: the first entry is the direct parent and the last
            // is the root item. It is empty for a root item.
            List<TreeViewItem> parentTreeViewItemGroup = new List<TreeViewItem>();
            // A root item's Parent is the TreeView, so the as-cast yields null and the loop ends
            // there.
            TreeViewItem currentParent = treeViewItem.Parent as TreeViewItem;
            while (currentParent != null)
            {
                parentTreeViewItemGroup.Add(currentParent);
                currentParent = currentParent.Parent as TreeViewItem;
            }
            return parentTreeViewItemGroup;
        }

        /// <summary>
        /// gets the sub treeViewItem group.
        /// </summary>
        /// <param name="treeViewItem"></param>
        /// <returns></returns>
        public static List<TreeViewItem> GetSubTreeViewItemGroup(TreeViewItem treeViewItem)
        {
            List<TreeViewItem> subTreeViewItemGroup = new List<TreeViewItem>();
            // Depth-first pre-order: each child is added before its own descendants. The item
            // itself is not included.
            UpdateSubTreeViewItemGroup(treeViewItem, subTreeViewItemGroup);
            return subTreeViewItemGroup;
        }

        /// <summary>
        /// updates the sub treeViewItem group.
        /// </summary>
        /// <param name="treeViewItem"></param>
        /// <param name="subTreeViewItemGroup"></param>
        private static void UpdateSubTreeViewItemGroup(TreeViewItem treeViewItem, List<TreeViewItem> subTreeViewItemGroup)
        {
            // The foreach casts every item to TreeViewItem, so Items must hold only TreeViewItem
            // objects.
            foreach (TreeViewItem item in treeViewItem.Items)
            {
                subTreeViewItemGroup.Add(item);
                UpdateSubTreeViewItemGroup(item, subTreeViewItemGroup);
            }
        }

        /// <summary>
        /// checks whether the TreeViewItem contains the point.
        /// </summary>
        /// <param name="treeViewItem"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool Contains(TreeViewItem treeViewItem, Point p)
        {
            // Point p is in the item's own coordinates, and the edges count as inside: for an item
            // 100 wide, X = 0 and X = 100 both pass.
            if (p.X < 0 || p.X > treeViewItem.ActualWidth)
            {
                return false;
            }
            if (p.Y < 0 || p.Y > treeViewItem.ActualHeight)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks whether the control key is pressed.
        /// </summary>
        /// <returns></returns>
        public static bool CheckControlKeyPressed()
        {
            // Exact comparison: Ctrl+Shift returns false, so only Ctrl on its own counts.
            return Keyboard.Modifiers == ModifierKeys.Control;
        }

        /// <summary>
        /// Checks whether the Alt key is pressed.
        /// </summary>
        /// <returns></returns>
        public static bool CheckAltKeyPressed()
        {
            return Keyboard.Modifiers == ModifierKeys.Alt;
        }

        /// <summary>
        /// Checks whether the shift key is pressed.
        /// </summary>
        /// <returns></returns>
        public static bool CheckShiftKeyPressed()
        {
            return Keyboard.Modifiers == ModifierKeys.Shift;
        }

        /// <summary>
        /// initializes Border.
        /// </summary>
        /// <param name="border"></param>
        public static void InitBorder(Border border)
        {
            border.BorderBrush = GenericSetting.BorderNormalBrush;
        }

        /// <summary>
        /// initializes button.
        /// </summary>
        /// <param name="button"></param>
        public static void InitButton(Button button)
        {
            button.Background = GenericSetting.ControlBackgroundBrush;
            button.BorderBrush = GenericSetting.BorderNormalBrush;
        }

        /// <summary>
        /// initializes TextBox.
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitTextBox(TextBox textBox)
        {
            textBox.Background = GenericSetting.ControlBackgroundBrush;
            textBox.Foreground = GenericSetting.ForegroundBrush;
            textBox.BorderBrush = GenericSetting.BorderNormalBrush;
        }

        /// <summary>
        /// initializes TextBlock.
        /// </summary>
        /// <param name="textBlock"></param>
        public static void InitTextBlock(TextBlock textBlock)
        {
            textBlock.Foreground = GenericSetting.ForegroundBrush;
        }

        /// <summary>
        /// initializes TreeViewItem.
        /// </summary>
        /// <param name="treeViewItem"></param>
        public static void InitTreeViewItem(TreeViewItem treeViewItem)
        {
            treeViewItem.Foreground = GenericSetting.ForegroundBrush;
        }

        /// <summary>
        /// initializes Label.
        /// </summary>
        /// <param name="label"></param>
        public static void InitLabel(Label label)
        {
            label.Background = GenericSetting.ControlBackgroundBrush;
            label.Foreground = GenericSetting.ForegroundBrush;
            label.BorderBrush = GenericSetting.BorderNormalBrush;
        }

        /// <summary>
        /// initializes Tree.
        /// </summary>
        /// <param name="tree"></param>
        public static void InitTree(TreeView tree)
        {
            tree.Background = GenericSetting.BackgroundBrush;
            tree.BorderBrush = GenericSetting.BorderNormalBrush;
            tree.Foreground = GenericSetting.ForegroundBrush;
        }

        /// <summary>
        /// formats the specific double.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="decimalCount"></param>
        /// <returns></returns>
        public static string FormatDoubleString(double value, int decimalCount)
        {
            // Whole numbers and decimalCount -1 print with no decimals, e.g. 3.0 gives "3". Values
            // outside the int range overflow the cast.
            if (decimalCount == -1 || Math.Floor(value) == value)
            {
                return string.Format("{0}", (int)value);
            }
            // Builds a format like "{0:F2}", so (1.456, 2) gives "1.46".
            return string.Format(string.Format("{{0:F{0}}}", decimalCount), value);
        }

        /// <summary>
        /// gets a new ImageSource instance.
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private static ImageSource GetImageSource(string resourceName)
        {
            // A pack URI pointing at the Images folder of the CurveDataManageControlLib assembly.
            return new System.Windows.Media.Imaging.BitmapImage(new Uri(string.Format("pack://application:,,,/CurveDataManageControlLib;component/Images/{0}", resourceName)));
        }
        #endregion
    }
}
