using System;

namespace MovieEditor.ResourceExplorer
{
    /// <summary>
    /// A resource picked in the resource browser, with the caller's tag.
    /// </summary>
    public class ResourceSelectEventArgs : EventArgs
    {
        public object Value { get; private set; }
        public object Tag { get; private set; }

        public ResourceSelectEventArgs(object value, object tag)
        {
            Value = value;
            Tag = tag;
        }
    }

    /// <summary>
    /// The resource a property was changed to, with the caller's tag (the owning action).
    /// </summary>
    public class ResourceSelectChangeEventArgs : EventArgs
    {
        public object NewValue { get; private set; }
        public object Tag { get; private set; }

        public ResourceSelectChangeEventArgs(object newValue, object tag)
        {
            NewValue = newValue;
            Tag = tag;
        }
    }

    /// <summary>
    /// The JsonIns material a JsonIns browser was changed to, with the caller's tag.
    /// </summary>
    public class JsonInsChangeEventArgs : EventArgs
    {
        public string NewJsonIns { get; private set; }
        public object Tag { get; private set; }

        public JsonInsChangeEventArgs(string newJsonIns, object tag)
        {
            NewJsonIns = newJsonIns;
            Tag = tag;
        }
    }

    /// <summary>
    /// One face motion of the face animation table (section MotionN of the table file).
    /// </summary>
    public class KFaceMotionInfo
    {
        public int ID;
        public string Name;
        public string Suffix;
    }
}
