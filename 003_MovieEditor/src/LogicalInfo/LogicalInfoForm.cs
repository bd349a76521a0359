/*
 * Windows Forms view for the logical NPC data. It passes button clicks, the form's Load and
 * Closing events and each timer tick to the presenter. The presenter calls back into small methods
 * that set the status text, the progress bar and the button state. Presenter must be set before
 * the form loads; LogicalInfoPresenter's constructor does this.
 */
using System.Windows.Forms;

namespace MovieEditor.LogicalInfo
{
    public partial class LogicalInfoForm : DevComponents.DotNetBar.OfficeForm
    {
        public LogicalInfoForm()
        {
            InitializeComponent();
            // The buttons stay disabled until the presenter reports that NPC data has loaded.
            EnableAddNpc(false);
        }
        public LogicalInfoPresenter Presenter { private get; set; }

        private void buttonX_LoadAllNpc_Click(object sender, System.EventArgs e)
        {
            // With the async box checked, the click only raises a flag; later timer ticks add the
            // NPCs in small batches so the form stays responsive.
            if (checkBoxX_Async.Checked)
            {
                Presenter.EnableAsyncAddNpcToScene = true;
                return;
            }
            Presenter.AddAllNpcToScene();
        }

        private void buttonX_ClearAllNpc_Click(object sender, System.EventArgs e)
        {
            Presenter.ClearAllNpc();
        }

        private void LogicalInfoForm_Load(object sender, System.EventArgs e)
        {
            Presenter.LoadLogicData();
        }

        private void LogicalInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the background load is still running, since that task
            // marshals its progress calls onto this form.
            if (Presenter.AsyncLoad && !Presenter.LoadTaskComplete)
            {
                e.Cancel = true;
                return;
            }
            Presenter.OnViewClosing();
        }

        public void UpdateStatusText(string strValue)
        {
            toolStripStatusLabel_State.Text = strValue;
        }

        public void UpdateProgressBar(int nValue)
        {
            toolStripProgressBar_Load.Value = nValue;
        }

        public void EnableAddNpc(bool bEnable)
        {
            buttonX_LoadAllNpc.Enabled = bEnable;
            buttonX_ClearAllNpc.Enabled = bEnable;
        }

        public void EnableProgressBar(bool bEnalble)
        {
            toolStripProgressBar_Load.Visible = bEnalble;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            Presenter.OnTick();
        }
    }
}
