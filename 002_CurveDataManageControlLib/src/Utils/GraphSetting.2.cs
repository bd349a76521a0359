/*
 * Static display values: a LineControl height of 25, a margin of 1 on each side for line
 * controlers, and a gray selected background brush that is assigned on first read.
 */
using System.Windows;
using System.Windows.Media;

namespace CurveDataManageControlLib.Utils {
	static class GraphSetting {
		static double lineControlHeight = 25;
		public static double LineControlHeight {
			get { return lineControlHeight; }
		}

		static Brush lineControlerSelectedBackgroundBrush;
		public static Brush LineControlerSelectedBackgroundBrush {
			get {
				if(lineControlerSelectedBackgroundBrush == null) {
					lineControlerSelectedBackgroundBrush = Brushes.Gray;
				}
				return lineControlerSelectedBackgroundBrush;
			}
		}

		static Thickness lineControlerMargin = new Thickness(1, 1, 1, 1);
		public static Thickness LineControlerMargin {
			get { return lineControlerMargin; }
		}
	}
}
