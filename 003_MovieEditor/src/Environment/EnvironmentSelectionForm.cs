/*
 * Shows the far mountains or cloud layers of the engine's current environment in a list and lets
 * the user pick one. Set Type before calling SetUp, because SetUp reads it to choose which engine
 * list to fill and what title to show. After the dialog closes with OK, SelectedIndex is the
 * engine index of the chosen entry.
 */
using System;
using System.Windows.Forms;
using MovieEngineCLR;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Lets the user pick one far mountain or one cloud layer of the current environment, by its
    /// index in the engine's list. SetUp fills the list for Type; OK closes with SelectedIndex set.
    /// </summary>
    public class EnvironmentSelectionForm : Form
    {
        /// <summary>
        /// Chooses which engine list SetUp reads.
        /// </summary>
        public enum SelectionType
        {
            FarMountain,
            Cloud,
        }

        /// <summary>
        /// With no Type set, SetUp lists far mountains.
        /// </summary>
        private SelectionType m_Type = SelectionType.FarMountain;
        private ListBox listBox_Selection;
        private Button button_OK;
        private Button button_Cancel;

        public EnvironmentSelectionForm()
        {
            InitializeComponent();
        }

        public SelectionType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Items are added in engine order, so the list position is also the engine index; the
        /// value is -1 when nothing is selected.
        /// </summary>
        public int SelectedIndex
        {
            get { return listBox_Selection.SelectedIndex; }
        }

        /// <summary>Lists the engine's far mountains or clouds by the name of their texture.</summary>
        public void SetUp()
        {
            // The list is cleared before the null check, so when there is no environment the
            // dialog shows an empty list and no old entries.
            listBox_Selection.Items.Clear();
            KG_EnvironmentCLR environment = EngineLayer.environment;
            if (environment == null)
                return;

            if (m_Type == SelectionType.FarMountain)
            {
                this.Text = "远山";
                uint uCount = environment.GetFarMountainCount();
                for (uint i = 0; i < uCount; i++)
                {
                    EnvFarMountainDescCLR desc = new EnvFarMountainDescCLR();
                    environment.GetFarMountainParameters(ref desc, i);
                    EDITOR_FAR_MOUNTAIN_PARAM param = KEnvTypeUtil.FarMountainParam2Editor(desc);
                    // An entry with no texture path shows its index instead, for example "2" for
                    // the third far mountain.
                    listBox_Selection.Items.Add(string.IsNullOrEmpty(param.texturePath) ? i.ToString() : param.GetNameFromPath());
                }
            }
            else
            {
                this.Text = "天空云";
                uint uCount = environment.GetCloudCount();
                for (uint i = 0; i < uCount; i++)
                {
                    EnvCloudDescCLR desc = new EnvCloudDescCLR();
                    environment.GetCloudParameters(ref desc, i);
                    EDITOR_CLOUD_PARAM param = KEnvTypeUtil.CloudParam2Editor(desc);
                    listBox_Selection.Items.Add(string.IsNullOrEmpty(param.colorMapPath) ? i.ToString() : param.GetNameFromPath());
                }
            }
            // Selecting the first entry means OK always returns a valid index; OK is disabled when
            // the list is empty.
            if (listBox_Selection.Items.Count > 0)
                listBox_Selection.SelectedIndex = 0;
            button_OK.Enabled = listBox_Selection.Items.Count > 0;
        }

        private void InitializeComponent()
        {
            this.listBox_Selection = new ListBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            FlowLayoutPanel panel_Buttons = new FlowLayoutPanel();
            this.SuspendLayout();

            this.listBox_Selection.Dock = DockStyle.Fill;
            this.listBox_Selection.Name = "listBox_Selection";
            this.listBox_Selection.DoubleClick += delegate (object sender, EventArgs e)
            {
                if (listBox_Selection.SelectedIndex >= 0)
                    this.DialogResult = DialogResult.OK;
            };
            this.button_OK.Name = "button_OK";
            this.button_OK.Text = "确定";
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Text = "取消";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            panel_Buttons.Dock = DockStyle.Bottom;
            panel_Buttons.Height = 32;
            panel_Buttons.FlowDirection = FlowDirection.RightToLeft;
            panel_Buttons.Controls.Add(this.button_Cancel);
            panel_Buttons.Controls.Add(this.button_OK);

            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(260, 320);
            this.Controls.Add(this.listBox_Selection);
            this.Controls.Add(panel_Buttons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvironmentSelectionForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
