/*
 * Named group of Setting objects, keyed by setting name. Writing stores the value's ToString text,
 * adding a new Setting or updating the existing one. Array values are joined with commas before
 * being written. Reading through the indexer adds an empty Setting for a name that is missing, so
 * lookups grow the group.
 */
namespace EasyConfig
{
    using System.Collections.Generic;

    public class SettingsGroup
    {
        string _name;
        Dictionary<string, Setting> _settings;

        public string Name { get { return _name; } }
        public Dictionary<string, Setting> Settings { get { return _settings; } }

        internal SettingsGroup(string name)
        {
            _name = name;
            _settings = new Dictionary<string, Setting>();
        }

        /// <summary>
        /// Dictionary.Add throws if two settings in the list share a name.
        /// </summary>
        internal SettingsGroup(string name, List<Setting> settings)
        {
            _name = name;
            _settings = new Dictionary<string, Setting>();

            foreach (var setting in settings)
            {
                _settings.Add(setting.Name, setting);
            }
        }

        public void WriteSetting(string name, object value, bool isArray = false)
        {
            string rawValue = value.ToString();

            if (!_settings.ContainsKey(name))
            {
                _settings.Add(name, new Setting(name, rawValue, isArray, string.Empty));
            }
            else
            {
                _settings[name].RawValue = rawValue;
                _settings[name].IsArray = isArray;
            }
        }

        /// <summary>
        /// For example, WriteArraySetting("a", 1, 2, 3) stores "1,2,3" with IsArray true, and an
        /// empty array stores an empty string.
        /// </summary>
        public void WriteArraySetting<T>(string name, params T[] values)
        {
            var builder = new System.Text.StringBuilder();

            for (int i = 0; i < values.Length; ++i)
            {
                builder.Append(values[i]);
                if (i < values.Length - 1) builder.Append(",");
            }

            WriteSetting(name, builder.ToString(), true);
        }

        public void DeleteSetting(string name)
        {
            if (_settings.ContainsKey(name))
            {
                _settings.Remove(name);
            }
        }

        /// <summary>
        /// A missing name is never reported. An empty, non-array Setting is created, stored and
        /// returned instead.
        /// </summary>
        public Setting this[string name]
        {
            get
            {
                Setting setting;

                if (Settings.TryGetValue(name, out setting))
                {
                    return setting;
                }
                else
                {
                    setting = new Setting(name, string.Empty, false, string.Empty);
                    Settings.Add(name, setting);
                    return setting;
                }
            }
        }
    }
}
