/*
 * An empty user control; its constructor only runs designer initialization.
 */
using System.Windows.Forms;

namespace ResourceForm
{
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
    }
}
