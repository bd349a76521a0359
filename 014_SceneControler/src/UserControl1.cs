/*
 * An empty user control that only runs its designer-generated layout.
 */
using System.Windows.Forms;

namespace SceneControler
{
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
    }
}
