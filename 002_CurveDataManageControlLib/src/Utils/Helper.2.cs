using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CurveDataEditControlLib.Utils;

namespace CurveDataManageControlLib.Utils {
	static class Helper {
		static ImageSource beginRecordKeyFrameImageSource;
		// return the ImageSource for "Begin Record KeyFrame" image
		public static ImageSource BeginRecordKeyFrameImageSource {
			get {
				if(beginRecordKeyFrameImageSource == null) {
					beginRecordKeyFrameImageSource = GetImageSource("beginRecordKeyFrame.png");
				}
				return beginRecordKeyFrameImageSource;
			}
		}

		static ImageSource stopRecordKeyFrameImageSource;
		// return the ImageSource for "Stop Record KeyFrame" image
		public static ImageSource StopRecordKeyFrameImageSource {
			get {
				if(stopRecordKeyFrameImageSource == null) {
					stopRecordKeyFrameImageSource = GetImageSource("stopRecordKeyFrame.png");
				}
				return stopRecordKeyFrameImageSource;
			}
		}

		static ImageSource beginAnimationImageSource;
		// return the ImageSource for "Begin Animation" image
		public static ImageSource BeginAnimationImageSource {
			get {
				if(beginAnimationImageSource == null) {
					beginAnimationImageSource = GetImageSource("beginAnimation.png");
				}
				return beginAnimationImageSource;
			}
		}

		static ImageSource stopAnimationImageSource;
		// return the ImageSource for "Stop Animation" image
		public static ImageSource StopAnimationImageSource {
			get {
				if(stopAnimationImageSource == null) {
					stopAnimationImageSource = GetImageSource("stopAnimation.png");
				}
				return stopAnimationImageSource;
			}
		}

		// get all parent TreeViewItems of the specified TreeViewItem
		public static List<TreeViewItem> GetParentTreeViewItemGroup(TreeViewItem treeViewItem) {
			List<TreeViewItem> parentTreeViewItemGroup = new List<TreeViewItem>();
			// Ancestors are listed nearest first. The walk stops at the TreeView, so the TreeView
			// itself is not included.
			TreeViewItem parentTreeViewItem = treeViewItem.Parent as TreeViewItem;
			while(parentTreeViewItem != null) {
				parentTreeViewItemGroup.Add(parentTreeViewItem);
				parentTreeViewItem = parentTreeViewItem.Parent as TreeViewItem;
			}
			return parentTreeViewItemGroup;
		}

		// get all sub TreeViewItems of the specified TreeViewItem, including TreeViewItems of sub levels
		public static List<TreeViewItem> GetSubTreeViewItemGroup(TreeViewItem treeViewItem) {
			// Descendants are listed depth-first, each parent before its children.
			List<TreeViewItem> subTreeViewItemGroup = new List<TreeViewItem>();
			UpdateSubTreeViewItemGroup(treeViewItem, subTreeViewItemGroup);
			return subTreeViewItemGroup;
		}

		// recurse current TreeViewItem's all sub TreeViewItems and add to the specified list
		private static void UpdateSubTreeViewItemGroup(TreeViewItem treeViewItem, List<TreeViewItem> subTreeViewItemGroup) {
			foreach(TreeViewItem subTreeViewItem in treeViewItem.Items) {
				subTreeViewItemGroup.Add(subTreeViewItem);
				UpdateSubTreeViewItemGroup(subTreeViewItem, subTreeViewItemGroup);
			}
		}

		// determine whether specified TreeViewItem contains the specified point
		public static bool Contains(TreeViewItem treeViewItem, Point p) {
			// p is in the item's own coordinates, and the edges count as inside. For example, with
			// a width of 100, X = 100 is inside and X = 100.5 is not.
			if(p.X < 0 || p.X > treeViewItem.ActualWidth) {
				return false;
			}
			if(p.Y < 0 || p.Y > treeViewItem.ActualHeight) {
				return false;
			}
			return true;
		}

		// determine whether the Control key has been pressed
		public static bool CheckControlKeyPressed() {
			// This is an exact match, so Ctrl+Shift returns false. The same holds for the Alt and
			// Shift checks.
			return Keyboard.Modifiers == ModifierKeys.Control;
		}

		// determine whether the Alt key has been pressed
		public static bool CheckAltKeyPressed() {
			return Keyboard.Modifiers == ModifierKeys.Alt;
		}

		// determine whether the Shift key has been pressed
		public static bool CheckShiftKeyPressed() {
			return Keyboard.Modifiers == ModifierKeys.Shift;
		}

		// initialize the specified Border for displaying
		public static void InitBorder(Border border) {
			border.BorderBrush = GenericSetting.BorderNormalBrush;
		}

		// initialize the specified Button for displaying
		public static void InitButton(Button button) {
			button.Background = GenericSetting.ControlBackgroundBrush;
			button.BorderBrush = GenericSetting.BorderNormalBrush;
		}
		// initialize the specified TextBox for displaying
		public static void InitTextBox(TextBox textBox) {
			textBox.Background = GenericSetting.ControlBackgroundBrush;
			textBox.Foreground = GenericSetting.ForegroundBrush;
			textBox.BorderBrush = GenericSetting.BorderNormalBrush;
		}

		// initialize the specified TextBlock for displaying
		public static void InitTextBlock(TextBlock textBlock) {
			textBlock.Foreground = GenericSetting.ForegroundBrush;
		}
		// initialize the specified TreeViewItem for displaying
		public static void InitTreeViewItem(TreeViewItem treeViewItem) {
			treeViewItem.Foreground = GenericSetting.ForegroundBrush;
		}

		// initialize the specified Label for displaying
		public static void InitLabel(Label label) {
			label.Background = GenericSetting.ControlBackgroundBrush;
			label.Foreground = GenericSetting.ForegroundBrush;
			label.BorderBrush = GenericSetting.BorderNormalBrush;
		}

		// initialize the specified Tree for displaying
		public static void InitTree(TreeView tree) {
			tree.Background = GenericSetting.BackgroundBrush;
			tree.BorderBrush = GenericSetting.BorderNormalBrush;
			tree.Foreground = GenericSetting.ForegroundBrush;
		}

		// format the specified double value for displaying
		public static string FormatDoubleString(double value, int decimalCount) {
			// A decimalCount of -1, or a whole value, is printed as an integer. The cast
			// truncates, so 2.7 with -1 gives "2", and 5.0 gives "5".
			if(decimalCount == -1 || Math.Floor(value) == value) {
				return string.Format("{0}", (int)value);
			}
			// The doubled braces produce a literal format: decimalCount 3 gives "{0:F3}", so
			// 1.23456 becomes "1.235".
			string formatString = string.Format("{{0:F{0}}}", decimalCount);
			return string.Format(formatString, value);
		}

		// return an ImageSource of the specified image
		private static ImageSource GetImageSource(string resourceName) {
			// A pack URI to the Images folder compiled into this assembly's resources.
			Uri uri = new Uri(string.Format("pack://application:,,,/CurveDataManageControlLib;component/Images/{0}", resourceName));
			BitmapImage bitmapImage = new BitmapImage(uri);
			return bitmapImage;
		}
	}
}
