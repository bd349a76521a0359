namespace MovieEditor
{
    /// <summary>
    /// A property edited with a combo box: the shown keys and, at the same index, their values.
    /// </summary>
    public class ExternInfoComboBox : IKEditorExternInfo
    {
        public string[] strKeyArr;
        public object[] objValueArr;
    }

    /// <summary>The same combo box information under the name the attribute code gives it.</summary>
    public class EditorInfoComboBox : ExternInfoComboBox
    {
    }
}
