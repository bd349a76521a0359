/*
 * Exposes editor track settings (refine mode, interpolation type for new keys, add mode, and
 * speed, segment-count and used-time display flags) as typed properties with no storage of their
 * own. Each getter and setter forwards to the static CommandHelper editor-property accessors,
 * keyed by an EnumPropertyType value.
 */
using System.Windows;
using System.Windows.Controls;
using MovieEditorControllers;
using System.Windows.Media.Animation;
using EditorControl;

namespace MovieEditor
{
    public class KTrackEditorOption
    {
        /// <summary>
        /// Every instance reads and writes the same CommandHelper values, so this shared instance
        /// is a convenience rather than a holder of separate state.
        /// </summary>
        public static KTrackEditorOption Instance = new KTrackEditorOption();

        #region Properties

        public bool RefineMode
        {
            // Unboxing cast: a null or non-bool stored value throws instead of defaulting to
            // false.
            get => (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_TrackRefine);
            set => CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_TrackRefine, value);
        }

        public EnumInterpolationType NewInterpolationType
        {
            // The boxed value must be this enum or its underlying integer type, or the unboxing
            // cast throws.
            get => (EnumInterpolationType)(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_TrackInterType));
            set => CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_TrackInterType, value);
        }

        public enumAddTrackMode TrackAddMode
        {
            // Same unboxing rule as the interpolation type: the stored value must match the enum.
            get => (enumAddTrackMode)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_TrackAddMode);
            set => CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_TrackAddMode, value);
        }

        public bool ShowSpeed
        {
            get => (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_DataTrackShowSpeed);
            set => CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_DataTrackShowSpeed, value);
        }

        public bool ShowSegmentCount
        {
            get => (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_DataTrackShowSegmentCount);
            set => CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_DataTrackShowSegmentCount, value);
        }

        public bool ShowUsedTime
        {
            get => (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_DataTrackShowUsedTime);
            set => CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_DataTrackShowUsedTime, value);
        }
        #endregion


    }
}
