using System.Windows.Forms;

namespace MovieEditor
{
    /// <summary>
    /// The scene window's page render settings window. The scene window only closes it with
    /// itself; the editor names no setting shown in it.
    /// </summary>
    public class SettingForm : Form
    {
        public SettingForm()
        {
            this.Name = "SettingForm";
            this.Text = "页面渲染";
        }
    }
}
