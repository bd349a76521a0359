/*
 * The constructor parses the whole file in one pass. Lines are collected into a settings list for
 * the group being read, and that group goes into SettingGroups when the next header or the end of
 * the file is reached. Two settings with the same name in one group are both added to the list
 * passed to SettingsGroup. A repeated group name makes Dictionary.Add throw ArgumentException.
 */
namespace EasyConfig
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Reads an ini-style file: "[group]" lines open a group, "name = value" lines fill it, and
    /// text after ';' or '#' is a comment. A value in braces "{a,b}" is an array.
    /// </summary>
    public class ConfigFile
    {
        Dictionary<string, SettingsGroup> _settingGroups = new Dictionary<string, SettingsGroup>();

        public Dictionary<string, SettingsGroup> SettingGroups { get { return _settingGroups; } }

        public ConfigFile(string file)
        {
            string groupName = null;
            List<Setting> settings = null;

            foreach (string rawLine in File.ReadAllLines(file))
            {
                string line = rawLine;
                string comment = string.Empty;
                // The first ';' or '#' ends the line's content even inside quotes, so the line a =
                // "x;y" keeps the value "x with only its opening quote.
                int commentStart = line.IndexOfAny(new[] { ';', '#' });
                if (commentStart >= 0)
                {
                    comment = line.Substring(commentStart + 1).Trim();
                    line = line.Substring(0, commentStart);
                }
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }

                // A header needs both brackets after trimming, and its name is trimmed inside, so
                // "[ Render ]" opens the group "Render".
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (groupName != null)
                    {
                        _settingGroups.Add(groupName, new SettingsGroup(groupName, settings));
                    }
                    groupName = line.Substring(1, line.Length - 2).Trim();
                    settings = new List<Setting>();
                    continue;
                }

                int equals = line.IndexOf('=');
                // A line without '=' throws InvalidDataException, naming the file and the raw
                // line. So does a setting that comes before any header.
                if (equals < 0 || settings == null)
                {
                    throw new InvalidDataException("Bad line in " + file + ": " + rawLine);
                }
                string name = line.Substring(0, equals).Trim();
                string value = line.Substring(equals + 1).Trim();
                // For "{1, 2}" the braces are stripped, leaving "1, 2". The items are not split
                // here.
                bool isArray = value.StartsWith("{") && value.EndsWith("}");
                if (isArray)
                {
                    value = value.Substring(1, value.Length - 2).Trim();
                }
                else if (value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
                {
                    // Only one pair of surrounding quotes is removed and the inside is not
                    // trimmed. A lone '"' is kept, since the length must be at least 2.
                    value = value.Substring(1, value.Length - 2);
                }
                settings.Add(new Setting(name, value, isArray, comment));
            }

            // The last group has no following header to store it, so it is stored here. A file of
            // only blank and comment lines gives an empty dictionary.
            if (groupName != null)
            {
                _settingGroups.Add(groupName, new SettingsGroup(groupName, settings));
            }
        }
    }
}
