/*
 * Lists the UI hot key table with each key's value and keeps the key names in a parallel list. On
 * OK it stores the chosen name and trigger state in public fields for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieEditor
{
    /// <summary>
    /// Picks one of the UI hot keys (EditorConfig.mapUIHotKeys) and the state that triggers it.
    /// Closes with DialogResult.Yes when a key is chosen.
    /// </summary>
    public class KUIHotKeySelectPanel : Office2007Form
    {
        public string m_SelectedHotKeyName = string.Empty;
        /// <summary>
        /// Stays -1 until OK; after OK it holds 0..3 for the first four states, or -1 for Any.
        /// </summary>
        public int m_SelectedHotKeyState = -1;

        private ListBox listBox_HotKey;
        private ComboBox comboBox_State;
        private Button button_OK;
        private Button button_Cancel;
        /// <summary>
        /// Holds the key of each list row at the same index, so the picked row maps straight back
        /// to its name.
        /// </summary>
        private List<string> m_listKeys = new List<string>();

        public KUIHotKeySelectPanel()
        {
            InitializeComponent();
            // Same trigger states as the hot key setting panel; -1 is "Any".
            comboBox_State.Items.AddRange(new object[] { "Down", "Click", "Double Down", "Double Click", "Any" });
            comboBox_State.SelectedIndex = 4;
            // Nothing else loads the UI hot key table, so the first panel loads it.
            if (EditorConfig.Instance.mapUIHotKeys.Count == 0)
                EditorConfig.Instance.LoadUIHotKeys();
            foreach (KeyValuePair<string, string> pair in EditorConfig.Instance.mapUIHotKeys)
            {
                m_listKeys.Add(pair.Key);
                listBox_HotKey.Items.Add(pair.Key + "  " + pair.Value);
            }
        }

        /// <summary>
        /// Also wired to the list's double-click; with no row selected, the dialog stays open and
        /// the fields keep their defaults.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (listBox_HotKey.SelectedIndex < 0)
                return;
            m_SelectedHotKeyName = m_listKeys[listBox_HotKey.SelectedIndex];
            // For example, "Double Down" is index 2 and is stored as 2.
            m_SelectedHotKeyState = comboBox_State.SelectedIndex == 4 ? -1 : comboBox_State.SelectedIndex;
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.listBox_HotKey = new ListBox();
            this.comboBox_State = new ComboBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.listBox_HotKey.Location = new System.Drawing.Point(12, 12);
            this.listBox_HotKey.Size = new System.Drawing.Size(260, 199);
            this.listBox_HotKey.DoubleClick += new EventHandler(this.button_OK_Click);
            this.comboBox_State.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_State.Location = new System.Drawing.Point(12, 219);
            this.comboBox_State.Size = new System.Drawing.Size(260, 20);
            this.button_OK.Location = new System.Drawing.Point(116, 247);
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.Text = "确定";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.Location = new System.Drawing.Point(197, 247);
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.Text = "取消";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 280);
            this.Controls.Add(this.listBox_HotKey);
            this.Controls.Add(this.comboBox_State);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择快捷键";
            this.ResumeLayout(false);
        }
    }
}
