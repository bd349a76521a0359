/*
 * Static settings: one shared EventArgs created on first use, and the 2 decimal places used when
 * rounding a line controler's Y for display.
 */
using System;

namespace CurveDataManageControlLib.Utils {
	class ApplicationSetting {
		private ApplicationSetting() {

		}

		static EventArgs emptyEventArgs;
		public static EventArgs EmptyEventArgs {
			get {
				if(emptyEventArgs == null) {
					emptyEventArgs = new EventArgs();
				}
				return emptyEventArgs;
			}
		}

		static int lineControlerYDecimalCount = 2;
		public static int LineControlerYDecimalCount {
			get { return lineControlerYDecimalCount; }
		}
	}
}
