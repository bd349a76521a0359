/*
 * Keeps four path tracing and DDGI values in one instance shared by every caller, and raises
 * PropertyChanged with the property's name on every set so bound controls refresh. Setters do not
 * compare old and new values, so assigning the same number still notifies listeners.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MovieEditor.DataSource.RTX
{
    /// <summary>
    /// Binding source for the scene option panel's path tracing and DDGI values.
    /// </summary>
    class KPathTracingDataSource : INotifyPropertyChanged
    {
        /// <summary>
        /// Created when the type is first used and never replaced, so a value set from one place is
        /// seen by every binding to Instance.
        /// </summary>
        private static KPathTracingDataSource s_Instance = new KPathTracingDataSource();
        public static KPathTracingDataSource Instance
        {
            get { return s_Instance; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private int m_nPathTracingBounce;
        private float m_fDDGIOpacityThreshold;
        private float m_fPathTracingBgRou;
        private float m_fPathTracingTransMtlRou;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter passes nothing and
        /// listeners receive, for example, "PathTracingBounce".
        /// </summary>
        private void SendPropertyChange([CallerMemberName] string strPropertyName = "")
        {
            // With no subscribers the event field is null and the set only stores the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }

        public int PathTracingBounce
        {
            get { return m_nPathTracingBounce; }
            set { m_nPathTracingBounce = value; SendPropertyChange(); }
        }

        public float DDGIOpacityThreshold
        {
            get { return m_fDDGIOpacityThreshold; }
            set { m_fDDGIOpacityThreshold = value; SendPropertyChange(); }
        }

        public float PathTracingBgRou
        {
            get { return m_fPathTracingBgRou; }
            set { m_fPathTracingBgRou = value; SendPropertyChange(); }
        }

        public float PathTracingTransMtlRou
        {
            get { return m_fPathTracingTransMtlRou; }
            set { m_fPathTracingTransMtlRou = value; SendPropertyChange(); }
        }
    }
}
