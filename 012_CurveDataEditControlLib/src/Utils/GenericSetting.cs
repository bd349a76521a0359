/*
 * Exposes a static set of brushes and a scroll viewer resource dictionary by forwarding each
 * property and method to GraphSetting, holding no state of its own. Each getter reads GraphSetting
 * when called, so any change there shows up here on the next read.
 */
namespace CurveDataEditControlLib.Utils
{
    using CurveDataEditControlLib.Utils;
    using System.Windows;
    using System.Windows.Media;

    public static class GenericSetting
    {
        #region Properties

        /// <summary>
        /// Returns whatever dictionary GraphSetting holds at call time, so callers share that same
        /// reference.
        /// </summary>
        public static System.Windows.ResourceDictionary ScrollViewerResourceDictionary
        {
            get
            {
                return GraphSetting.ScrollViewerResourceDictionary;
            }
        }

        public static Brush BackgroundBrush
        {
            get
            {
                return GraphSetting.BackgroundBrush;
            }
        }
        public static Brush ControlBackgroundBrush
        {
            get
            {
                return GraphSetting.ControlBackgroundBrush;
            }
        }

        public static Brush BorderNormalBrush
        {
            get
            {
                return GraphSetting.BorderNormalBrush;
            }
        }
        public static Brush BorderActivatedBrush
        {
            get
            {
                return GraphSetting.BorderActivatedBrush;
            }
        }
        public static Brush BorderSelectedBrush
        {
            get
            {
                return GraphSetting.BorderSelectedBrush;
            }
        }
        public static Brush ForegroundBrush
        {
            get
            {
                return GraphSetting.ForegroundBrush;
            }
        }
        /// <summary>
        /// Reads GraphSetting.HeighLightForegroundBrush, whose name differs in spelling from this
        /// property's.
        /// </summary>
        public static Brush HeightlightForegroundBrush
        {
            get
            {
                return GraphSetting.HeighLightForegroundBrush;
            }
        }
        #endregion

        /// <summary>
        /// Passes index through unchanged, so GraphSetting.GetLineBrush decides how out-of-range or
        /// negative values behave.
        /// </summary>
        public static Brush GetLineBrush(int index)
        {
            return GraphSetting.GetLineBrush(index);
        }
    }
}
