namespace EasyConfig
{
    /// <summary>
    /// One "name = value" entry of a settings group; an array value is stored comma-joined.
    /// </summary>
    public class Setting
    {
        public string Name { get; private set; }
        public string RawValue { get; set; }
        public bool IsArray { get; set; }
        public string Comment { get; private set; }

        internal Setting(string name, string rawValue, bool isArray, string comment)
        {
            Name = name;
            RawValue = rawValue;
            IsArray = isArray;
            Comment = comment;
        }

        public string AsString()
        {
            return RawValue;
        }
    }
}
