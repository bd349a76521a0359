namespace MovieEditor
{
    /// <summary>
    /// The dialog for one hot key. MainForm's keyboard hook lets keys through while it (or
    /// KHotKeySettingPanel) has focus; nothing in this code opens it yet.
    /// </summary>
    public class KHotKeyItemSettingPanel : DevComponents.DotNetBar.Office2007Form
    {
    }
}
