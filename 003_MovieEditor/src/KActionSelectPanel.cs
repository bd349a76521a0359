/*
 * Fills a list box from the actions passed to Init, one row per action, and maps the row the user
 * picks back to its action after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    /// <summary>
    /// Lists the given actions, each under its element's name, and returns the one picked.
    /// </summary>
    public class KActionSelectPanel : Office2007Form
    {
        private ListBox listBox_Actions;
        private Button button_OK;
        private Button button_Cancel;
        private KAction[] m_Actions = new KAction[0];

        public KActionSelectPanel()
        {
            InitializeComponent();
        }

        public void Init(KAction[] actions)
        {
            // Null input becomes an empty array, so the bound check in CurSelectedAction still
            // works.
            m_Actions = actions ?? new KAction[0];
            listBox_Actions.Items.Clear();
            foreach (KAction action in m_Actions)
            {
                KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                // Row i stands for m_Actions[i]; an action whose object has no element is shown by
                // its text alone.
                listBox_Actions.Items.Add((element != null ? element.Name + " - " : string.Empty) + action.Text);
            }
        }

        public KAction CurSelectedAction()
        {
            int index = listBox_Actions.SelectedIndex;
            // Returns null when no row is selected.
            return index >= 0 && index < m_Actions.Length ? m_Actions[index] : null;
        }

        private void listBox_Actions_DoubleClick(object sender, EventArgs e)
        {
            // A double-click away from any row leaves the dialog open.
            if (listBox_Actions.SelectedIndex < 0)
                return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.listBox_Actions = new ListBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.listBox_Actions.Location = new System.Drawing.Point(12, 12);
            this.listBox_Actions.Size = new System.Drawing.Size(260, 212);
            this.listBox_Actions.DoubleClick += new EventHandler(this.listBox_Actions_DoubleClick);
            this.button_OK.Location = new System.Drawing.Point(116, 232);
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.Text = "确定";
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_Cancel.Location = new System.Drawing.Point(197, 232);
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.Text = "取消";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 265);
            this.Controls.Add(this.listBox_Actions);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择动作";
            this.ResumeLayout(false);
        }
    }
}
