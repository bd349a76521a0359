// Stand-in for the 3D engine's managed wrappers: the keyed store each stand-in object keeps the
// values it is handed in, so that what the editor sets it can read back.
using System.Collections.Generic;

namespace MovieEngineCLR
{
    internal class Kept
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public void Set(string key, object value) { m_values[key] = value; }

        public T Get<T>(string key)
        {
            object value;
            return m_values.TryGetValue(key, out value) && value is T ? (T)value : default(T);
        }

        // Leaves the caller's value as it is when nothing was kept under the key.
        public void Get<T>(string key, ref T value)
        {
            object kept;
            if (m_values.TryGetValue(key, out kept) && kept is T)
                value = (T)kept;
        }

        public void Clear() { m_values.Clear(); }
    }
}
