/*
 * Exposes the editor camera's settings as whole-number properties that CameraForm can bind. Each
 * getter reads CommandHelper's editor property. Each setter writes it and raises PropertyChanged
 * with the property's name. Refresh raises that event for all six properties so that bound
 * controls read the values again.
 */
using System;
using System.ComponentModel;

namespace MovieEditor.DataSource
{
    /// <summary>
    /// The editor camera's settings as CameraForm binds them to its sliders. Each property reads
    /// and writes the editor property; Fov is shown in degrees and kept in radians.
    /// </summary>
    public class KCameraDataSource : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int Fov
        {
            // The stored radians are converted and rounded to the nearest degree, so 1.0472 shows
            // as 60. The setter converts degrees back, so the slider moves in whole-degree steps.
            get { return (int)Math.Round(Helper.ToDegree(GetFloat(EnumPropertyType.EPT_Editor_CameraFov))); }
            set { SetFloat(EnumPropertyType.EPT_Editor_CameraFov, Helper.ToRadian(value), "Fov"); }
        }

        public int Roll
        {
            // The cast drops the fraction toward zero, so 2.9 shows as 2. The int setter value
            // widens to float.
            get { return (int)GetFloat(EnumPropertyType.EPT_Editor_CameraRoll); }
            set { SetFloat(EnumPropertyType.EPT_Editor_CameraRoll, value, "Roll"); }
        }

        public int Speed
        {
            get { return (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraSpeed); }
            set
            {
                // Speed alone is written as an int, not passed through SetFloat.
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraSpeed, value);
                OnPropertyChanged("Speed");
            }
        }

        public int Focus
        {
            get { return (int)GetFloat(EnumPropertyType.EPT_Editor_CameraFocus); }
            set { SetFloat(EnumPropertyType.EPT_Editor_CameraFocus, value, "Focus"); }
        }

        public int Near
        {
            get { return (int)GetFloat(EnumPropertyType.EPT_Editor_CameraNear); }
            set { SetFloat(EnumPropertyType.EPT_Editor_CameraNear, value, "Near"); }
        }

        public int Far
        {
            get { return (int)GetFloat(EnumPropertyType.EPT_Editor_CameraFar); }
            set { SetFloat(EnumPropertyType.EPT_Editor_CameraFar, value, "Far"); }
        }

        /// <summary>
        /// Re-reads every value from the editor, e.g. after a camera was switched.
        /// </summary>
        public void Refresh()
        {
            // The names must match the property names, or bound controls will not pick up the
            // change.
            foreach (string name in new[] { "Fov", "Roll", "Speed", "Focus", "Near", "Far" })
                OnPropertyChanged(name);
        }

        float GetFloat(EnumPropertyType type)
        {
            return (float)CommandHelper.GetEditorProperty(type);
        }

        void SetFloat(EnumPropertyType type, float value, string name)
        {
            CommandHelper.SetEditorProperty(type, value);
            OnPropertyChanged(name);
        }

        void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
