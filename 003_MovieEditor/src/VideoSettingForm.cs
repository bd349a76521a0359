/*
 * Shows a dialog that lets the user view video quality presets loaded from two tab-separated
 * config files and send the option values to the engine. At construction the form reads a preset
 * table and a format table, inserts one tab per preset ahead of the designer's placeholder tab,
 * and selects the first preset. Each tab change calls UpdateForm, which finds the preset row whose
 * description matches the tab text and builds one grid row per format entry, tagging the value
 * cell with an OptionParam. On the placeholder tab, clicking a row lays a floating editor over the
 * value cell, and that editor writes each text change back into the cell. Apply converts every
 * value cell by its display type and writes it into a new engine option object, which is then
 * passed to the engine.
 */
namespace MovieEditor
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using MovieEditor.Property;
    using MovieEngineCLR;
    using ResourcePack;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class VideoSettingForm : Office2007Form
    {
        /// <summary>
        /// Preset table read from m_strConfigDataFile: one row per preset, with Desc and
        /// EnglishDesc columns and one column per option, named as the format table's Name values.
        /// It stays null if either file is missing, and UpdateForm then shows nothing.
        /// </summary>
        private DataTable m_ConfigDataTable = null;
        /// <summary>
        /// Format table read from m_strConfigFormatFile: one row per option, giving its Name,
        /// Group, Type, labels, MIN/MAX/INC bounds and the engine Param name.
        /// </summary>
        private DataTable m_ConfigFormatTable = null;
        /// <summary>
        /// True only while the untagged placeholder tab is selected. The preset tabs set it false,
        /// so dataGridView_Click opens no editor on them.
        /// </summary>
        private bool m_bEditable;
        private IContainer components;
        private TabStrip tabStrip1;
        private System.Windows.Forms.Button buttonApply;
        private GalleryContainer galleryContainer1;
        private PanelEx panelEx1;
        private ExpandablePanel expandablePanel2;
        private DataGridViewX dataGridViewRenderSwitch;
        private TabItem tabItem0;
        private PanelEx panelEx2;
        private ExpandablePanel expandablePanel1;
        private DataGridViewX dataGridViewRenderEffect;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// Both paths are built from EditorLayer.StartupPath. InitConfigDataTable loads neither
        /// table unless both files exist.
        /// </summary>
        private string m_strConfigDataFile = EditorLayer.StartupPath + @"\ResourcePack\Config\VideoSetting_hd.txt";
        private string m_strConfigFormatFile = EditorLayer.StartupPath + @"\ResourcePack\Config\VideoSettingConfig_hd.tab";
        /// <summary>
        /// The position of each entry becomes its TabItemParam.nDataTabIndex. The same index is
        /// used in this array and in m_strArrTabEnglishText, so the two arrays must stay the same
        /// length and in the same order, and each text must equal a Desc or EnglishDesc value in
        /// the preset table.
        /// </summary>
        private string[] m_strArrTabText = new string[] { "最高HD", "电影级画面", "超高", "高配", "中配", "低配", "最低配" };
        private string[] m_strArrTabEnglishText = new string[] { "HyperHD", "UltraHD", "SuperHigh", "High", "Medium", "Low", "Lowest" };
        /// <summary>
        /// Index 0 means off and index 1 means on. UpdateForm maps a stored "0"/"1" to these texts,
        /// and UpdateOptionInfo maps a text back to its index, so the order must stay as it is.
        /// </summary>
        private string[] m_strArrComboText = new string[] { "关闭", "开启" };
        private string[] m_strArrComboEnglishText = new string[] { "Off", "On" };
        /// <summary>
        /// Index into the tab text arrays for the selected preset. A value of -1 means the
        /// placeholder tab is selected, and UpdateForm then leaves the grids untouched.
        /// </summary>
        private int m_nSelectTabDataIndex = -1;
        /// <summary>
        /// These three editors are shared by both grids. dataGridView_Click moves the matching one
        /// into the clicked grid's Controls and sizes it over the value cell.
        /// </summary>
        private CustomNumericUpDown girdInputNumericUpDown = new CustomNumericUpDown();
        private CustomComboBox gridInputComboBoxEx = new CustomComboBox();
        private CustomTextBox gridInputTextBox = new CustomTextBox();

        public VideoSettingForm()
        {
            // Must run first, because the setup below and both Init calls use controls that it
            // creates.
            this.InitializeComponent();

            // girdInputNumericUpDown
            this.girdInputNumericUpDown.BackColor = Color.Gainsboro;
            this.girdInputNumericUpDown.Location = new Point(15, 502);
            this.girdInputNumericUpDown.Name = "girdInputNumericUpDown";
            this.girdInputNumericUpDown.Size = new Size(163, 21);
            this.girdInputNumericUpDown.TabIndex = 61;
            this.girdInputNumericUpDown.TabStop = false;

            // gridInputComboBoxEx
            this.gridInputComboBoxEx.DisabledBackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.gridInputComboBoxEx.DisabledForeColor = Color.Black;
            this.gridInputComboBoxEx.DisplayMember = "Text";
            this.gridInputComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
            this.gridInputComboBoxEx.FlatStyle = FlatStyle.Popup;
            this.gridInputComboBoxEx.FocusCuesEnabled = false;
            this.gridInputComboBoxEx.FocusHighlightColor = Color.White;
            this.gridInputComboBoxEx.ForeColor = Color.Black;
            this.gridInputComboBoxEx.FormattingEnabled = true;
            this.gridInputComboBoxEx.ItemHeight = 12;
            this.gridInputComboBoxEx.Location = new Point(22, 528);
            this.gridInputComboBoxEx.Name = "gridInputComboBoxEx";
            this.gridInputComboBoxEx.PreventEnterBeep = true;
            this.gridInputComboBoxEx.Size = new Size(0x98, 20);
            this.gridInputComboBoxEx.Style = eDotNetBarStyle.VS2005;
            this.gridInputComboBoxEx.TabIndex = 59;
            this.gridInputComboBoxEx.Visible = false;
            this.gridInputComboBoxEx.WatermarkColor = SystemColors.ButtonHighlight;

            // gridInputTextBox
            this.gridInputTextBox.Name = "gridInputTextBox";
            this.gridInputTextBox.Size = new Size(120, 15);
            this.gridInputTextBox.Visible = false;

            // The handlers are wired before InitTabStripItem so that its selection of the first
            // preset reaches tabStrip1_SelectedTabChanged.
            tabStrip1.SelectedTabChanged +=
                new TabStrip.SelectedTabChangedEventHandler(tabStrip1_SelectedTabChanged);
            this.dataGridViewRenderSwitch.LostFocus +=
                new EventHandler(dataGridView_LostFocus);
            this.dataGridViewRenderSwitch.Click +=
                new EventHandler(dataGridView_Click);
            this.dataGridViewRenderSwitch.KeyDown +=
             new KeyEventHandler(dataGridView_KeyDown);
            this.dataGridViewRenderEffect.LostFocus +=
                new EventHandler(dataGridView_LostFocus);
            this.dataGridViewRenderEffect.Click +=
                new EventHandler(dataGridView_Click);
            this.dataGridViewRenderEffect.KeyDown +=
                new KeyEventHandler(dataGridView_KeyDown);
            this.Shown += new EventHandler(this.VideoSettingForm_Shown);
            // The tables must be loaded before the tabs are added, because selecting a tab calls
            // UpdateForm, and UpdateForm reads both tables.
            this.InitConfigDataTable();
            this.InitTabStripItem();
        }

        /// <summary>
        /// Clears the selection that the switch grid may hold when it first appears, so no row
        /// looks picked before the user clicks.
        /// </summary>
        private void VideoSettingForm_Shown(object sender, EventArgs e)
        {
            this.ClearSelection(this.dataGridViewRenderSwitch);
        }

        private void InitConfigDataTable()
        {
            // A missing file leaves both tables null after the message box. The form still opens,
            // but every preset shows empty grids.
            if (!(File.Exists(m_strConfigFormatFile)) || !(File.Exists(m_strConfigDataFile)))
            {
                MessageBox.Show("缺少配置文件");
                return;
            }
            this.m_ConfigDataTable = FileHelper.ReadTabFile(this.m_strConfigDataFile);
            this.m_ConfigFormatTable = FileHelper.ReadTabFile(this.m_strConfigFormatFile);
        }

        /// <summary>
        /// Creates one tab per preset text in the current UI language. Each tab is tagged with its
        /// array index, which is how tabStrip1_SelectedTabChanged tells presets apart from the
        /// placeholder tab.
        /// </summary>
        private void InitTabStripItem()
        {
            if (EditorLayer.m_bIsCurrentUICultureChinese)
            {
                for (int i = 0; i < m_strArrTabText.Length; ++i)
                {
                    string strItemText = m_strArrTabText[i];
                    TabItemParam newTabItemParam = new TabItemParam();
                    newTabItemParam.nDataTabIndex = i;
                    TabItem tab = new TabItem(this.components);
                    tab.Name = "item" + i.ToString();
                    tab.Text = strItemText;
                    tab.Tag = newTabItemParam;
                    // Inserting at Count - 1 places each tab just before the last tab, so the
                    // designer's tabItem0 always stays last. For example, with seven presets the
                    // strip ends up as the seven presets in array order followed by tabItem0.
                    tabStrip1.Tabs.Insert(tabStrip1.Tabs.Count - 1, tab);
                }
            }
            else
            {
                for (int i = 0; i < m_strArrTabEnglishText.Length; ++i)
                {
                    string strItemText = m_strArrTabEnglishText[i];
                    TabItemParam newTabItemParam = new TabItemParam();
                    newTabItemParam.nDataTabIndex = i;
                    TabItem tab = new TabItem(this.components);
                    tab.Name = "item" + i.ToString();
                    tab.Text = strItemText;
                    tab.Tag = newTabItemParam;
                    tabStrip1.Tabs.Insert(tabStrip1.Tabs.Count - 1, tab);
                }
            }

            // Tabs[0] is now the first preset, not tabItem0, which the inserts pushed to the end.
            tabStrip1.SelectedTab = tabStrip1.Tabs[0];
        }

        #region Output dataGridView

        /// <summary>
        /// Swallows Enter and Tab in the grids so the keys do not move the row selection away from
        /// the row an editor was opened for.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens an inline editor over column 1 of the single selected row. The editor's kind comes
        /// from the cell's OptionParam.nDisplayType, and its bounds from GetCellDisplayRectangle.
        /// Each editor's Tag is set to the cell, and its TextChanged handler copies the editor's
        /// text into that cell's Value while it is shown. Leave or Enter removes that handler and
        /// hides the editor.
        /// </summary>
        private void dataGridView_Click(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (false == m_bEditable)
                return;

            // Both grids use full-row select with MultiSelect off, so this only passes when
            // exactly one row is selected.
            if (dgv.SelectedRows.Count != 1)
                return;

            // Column 1 holds the value. Its Tag was set to an OptionParam by UpdateForm.
            DataGridViewCell cell = dgv.SelectedRows[0].Cells[1];
            OptionParam param = (OptionParam)cell.Tag;
            switch (param.nDisplayType)
            {
                case OptionDisplayType.BOOL_COMBO:
                    dgv.Controls.Add(gridInputComboBoxEx);
                    gridInputComboBoxEx.Bounds = dgv.GetCellDisplayRectangle(
                        1,
                        cell.RowIndex,
                        true
                        );
                    gridInputComboBoxEx.Items.Clear();
                    if (EditorLayer.m_bIsCurrentUICultureChinese)
                    {
                        gridInputComboBoxEx.Items.Add(m_strArrComboText[0]);
                        gridInputComboBoxEx.Items.Add(m_strArrComboText[1]);
                    }
                    else
                    {
                        gridInputComboBoxEx.Items.Add(m_strArrComboEnglishText[0]);
                        gridInputComboBoxEx.Items.Add(m_strArrComboEnglishText[1]);
                    }
                    // The cell holds the on/off text that UpdateForm produced, so assigning it
                    // selects the matching list item.
                    gridInputComboBoxEx.Text = cell.Value.ToString();
                    gridInputComboBoxEx.Leave +=
                        new EventHandler(GridInputComboBoxEx_Leave);
                    gridInputComboBoxEx.TextChanged +=
                        new EventHandler(GridInputComboBoxEx_TextChanged);
                    gridInputComboBoxEx.EnterKeyPressEvent +=
                        new EventHandler(GridInputComboBoxEx_EnterKeyPressEvent);
                    gridInputComboBoxEx.Tag = cell;
                    gridInputComboBoxEx.Visible = true;
                    gridInputComboBoxEx.BringToFront();
                    gridInputComboBoxEx.Select();
                    break;
                case OptionDisplayType.INT_TEXT:
                case OptionDisplayType.UINT_TEXT:
                    dgv.Controls.Add(girdInputNumericUpDown);
                    girdInputNumericUpDown.Bounds = dgv.GetCellDisplayRectangle(
                        1,
                        cell.RowIndex,
                        true
                        );
                    // With zero decimal places, the integer bounds and step taken from the format
                    // row apply here. UINT_TEXT shares this branch.
                    girdInputNumericUpDown.DecimalPlaces = 0;
                    girdInputNumericUpDown.Minimum = Convert.ToInt32(param.strMinValue);
                    girdInputNumericUpDown.Maximum = Convert.ToInt32(param.strMaxValue);
                    girdInputNumericUpDown.Increment = Convert.ToInt32(param.strIncValue);
                    girdInputNumericUpDown.Leave +=
                        new EventHandler(GridInputNumericUpDown_Leave);
                    girdInputNumericUpDown.TextChanged +=
                        new EventHandler(GridInputNumericUpDown_TextChanged);
                    girdInputNumericUpDown.EnterKeyPressEvent +=
                        new EventHandler(GridInputNumericUpDown_EnterKeyPressEvent);
                    // Tag must be set before Text here, because TextChanged is already subscribed
                    // and its handler writes to the cell stored in Tag.
                    girdInputNumericUpDown.Tag = cell;
                    girdInputNumericUpDown.Text = cell.Value.ToString();
                    girdInputNumericUpDown.Visible = true;
                    girdInputNumericUpDown.BringToFront();
                    girdInputNumericUpDown.Select();
                    break;
                case OptionDisplayType.INT_COMBO:
                    dgv.Controls.Add(gridInputComboBoxEx);
                    gridInputComboBoxEx.Bounds = dgv.GetCellDisplayRectangle(
                        1,
                        cell.RowIndex,
                        true
                        );
                    gridInputComboBoxEx.Items.Clear();
                    // Lists every value from MIN to MAX inclusive in steps of INC. For example,
                    // MIN 0, MAX 8 and INC 2 give the items 0, 2, 4, 6 and 8.
                    for (int i = Convert.ToInt32(param.strMinValue); i <= Convert.ToInt32(param.strMaxValue); i += Convert.ToInt32(param.strIncValue))
                    {
                        gridInputComboBoxEx.Items.Add(i);
                    }
                    gridInputComboBoxEx.Text = cell.Value.ToString();
                    gridInputComboBoxEx.Leave +=
                        new EventHandler(GridInputComboBoxEx_Leave);
                    gridInputComboBoxEx.TextChanged +=
                        new EventHandler(GridInputComboBoxEx_TextChanged);
                    gridInputComboBoxEx.EnterKeyPressEvent +=
                        new EventHandler(GridInputComboBoxEx_EnterKeyPressEvent);
                    gridInputComboBoxEx.Tag = cell;
                    gridInputComboBoxEx.Visible = true;
                    gridInputComboBoxEx.BringToFront();
                    gridInputComboBoxEx.Select();
                    break;
                case OptionDisplayType.FLT_TEXT:
                    dgv.Controls.Add(girdInputNumericUpDown);
                    girdInputNumericUpDown.Bounds = dgv.GetCellDisplayRectangle(
                        1,
                        cell.RowIndex,
                        true
                        );
                    // Shows two decimal places and uses decimal bounds and step, so values such as
                    // 0.25 can be entered.
                    girdInputNumericUpDown.DecimalPlaces = 2;
                    girdInputNumericUpDown.Minimum = Convert.ToDecimal(param.strMinValue);
                    girdInputNumericUpDown.Maximum = Convert.ToDecimal(param.strMaxValue);
                    girdInputNumericUpDown.Increment = Convert.ToDecimal(param.strIncValue);
                    girdInputNumericUpDown.Leave +=
                        new EventHandler(GridInputNumericUpDown_Leave);
                    girdInputNumericUpDown.TextChanged +=
                        new EventHandler(GridInputNumericUpDown_TextChanged);
                    girdInputNumericUpDown.EnterKeyPressEvent +=
                        new EventHandler(GridInputNumericUpDown_EnterKeyPressEvent);
                    girdInputNumericUpDown.Tag = cell;
                    girdInputNumericUpDown.Text = cell.Value.ToString();
                    girdInputNumericUpDown.Visible = true;
                    girdInputNumericUpDown.BringToFront();
                    girdInputNumericUpDown.Select();
                    break;
                case OptionDisplayType.FLT_ARRAY:
                    // A free text box is used for FLT_ARRAY, where the value is a '|' separated
                    // list that ConverToFloatArray parses later on Apply.
                    dgv.Controls.Add(gridInputTextBox);
                    gridInputTextBox.Bounds = dgv.GetCellDisplayRectangle(
                        1,
                        cell.RowIndex,
                        true
                        );
                    gridInputTextBox.Leave +=
                        new EventHandler(GridInputTextBox_Leave);
                    gridInputTextBox.TextChanged +=
                        new EventHandler(GridInputTextBox_TextChanged);
                    gridInputTextBox.EnterKeyPressEvent +=
                        new EventHandler(GridInputTextBox_EnterKeyPressEvent);
                    gridInputTextBox.Tag = cell;
                    gridInputTextBox.Text = cell.Value.ToString();
                    gridInputTextBox.Visible = true;
                    gridInputTextBox.TextAlign = HorizontalAlignment.Left;
                    gridInputTextBox.Select();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the selection when a grid loses focus, so a later Click needs a fresh row
        /// selection before it opens an editor.
        /// </summary>
        private void dataGridView_LostFocus(object sender, EventArgs e)
        {
            this.ClearSelection(sender as DataGridView);
        }

        /// <summary>
        /// Deselects each selected cell one by one, then calls the grid's own ClearSelection.
        /// </summary>
        private void ClearSelection(DataGridView dgv)
        {
            if (dgv.SelectedCells.Count > 0)
            {
                for (int i = 0; i < dgv.SelectedCells.Count; i++)
                {
                    dgv.SelectedCells[i].Selected = false;
                }
            }
            dgv.ClearSelection();
        }

        /// <summary>
        /// On Enter or Leave, the handler stops copying text into the cell and hides the editor.
        /// The cell keeps the last copied text.
        /// </summary>
        private void GridInputComboBoxEx_EnterKeyPressEvent(object sender, EventArgs e)
        {
            this.gridInputComboBoxEx.TextChanged -=
                new EventHandler(this.GridInputComboBoxEx_TextChanged);
            this.gridInputComboBoxEx.Visible = false;
        }

        private void GridInputComboBoxEx_Leave(object sender, EventArgs e)
        {
            this.gridInputComboBoxEx.TextChanged -=
                new EventHandler(this.GridInputComboBoxEx_TextChanged);
            this.gridInputComboBoxEx.Visible = false;
        }

        /// <summary>
        /// Copies the combo text into the value cell stored in Tag. That cell text is what
        /// UpdateOptionInfo later reads.
        /// </summary>
        private void GridInputComboBoxEx_TextChanged(object sender, EventArgs e)
        {
            (this.gridInputComboBoxEx.Tag as DataGridViewCell).Value =
                this.gridInputComboBoxEx.Text.ToString();
        }

        private void GridInputNumericUpDown_EnterKeyPressEvent(object sender, EventArgs e)
        {
            this.girdInputNumericUpDown.TextChanged -=
                new EventHandler(this.GridInputNumericUpDown_TextChanged);
            this.girdInputNumericUpDown.Visible = false;
        }

        private void GridInputNumericUpDown_Leave(object sender, EventArgs e)
        {
            this.girdInputNumericUpDown.TextChanged -=
                new EventHandler(this.GridInputNumericUpDown_TextChanged);
            this.girdInputNumericUpDown.Visible = false;
        }

        private void GridInputNumericUpDown_TextChanged(object sender, EventArgs e)
        {
            (this.girdInputNumericUpDown.Tag as DataGridViewCell).Value =
                this.girdInputNumericUpDown.Text.ToString();
        }

        private void GridInputTextBox_EnterKeyPressEvent(object sender, EventArgs e)
        {
            this.gridInputTextBox.TextChanged -=
                new EventHandler(this.GridInputTextBox_TextChanged);
            this.gridInputTextBox.Visible = false;
        }

        private void GridInputTextBox_Leave(object sender, EventArgs e)
        {
            this.gridInputTextBox.TextChanged -=
                new EventHandler(this.GridInputTextBox_TextChanged);
            this.gridInputTextBox.Visible = false;
        }

        private void GridInputTextBox_TextChanged(object sender, EventArgs e)
        {
            (this.gridInputTextBox.Tag as DataGridViewCell).Value =
                this.gridInputTextBox.Text.ToString();
        }
        #endregion


        /// <summary>
        /// Text box that raises EnterKeyPressEvent on Return and consumes the key, so the form
        /// handles Return as closing the editor.
        /// </summary>
        public class CustomTextBox : TextBoxX
        {
            public event EventHandler EnterKeyPressEvent;

            protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
            {
                if (keyData == Keys.Return)
                {
                    if (this.EnterKeyPressEvent != null)
                    {
                        this.EnterKeyPressEvent(this, null);
                    }
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Numeric editor that turns Return into EnterKeyPressEvent. It also drops WM_MOUSEWHEEL
        /// messages, so scrolling over it does not change the value.
        /// </summary>
        public class CustomNumericUpDown : NumericUpDown
        {
            private const int WM_MOUSEWHEEL = 0x20a;

            public event EventHandler EnterKeyPressEvent;

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (keyData == Keys.Return)
                {
                    if (this.EnterKeyPressEvent != null)
                    {
                        this.EnterKeyPressEvent(this, null);
                    }
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                if (m.Msg != WM_MOUSEWHEEL)
                {
                    base.WndProc(ref m);
                }
            }
        }

        /// <summary>
        /// Combo editor with the same Return and mouse-wheel handling as CustomNumericUpDown, so
        /// the wheel cannot change the selected item.
        /// </summary>
        public class CustomComboBox : ComboBoxEx
        {
            private const int WM_MOUSEWHEEL = 0x20a;

            public event EventHandler EnterKeyPressEvent;

            protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
            {
                if (keyData == Keys.Return)
                {
                    if (this.EnterKeyPressEvent != null)
                    {
                        this.EnterKeyPressEvent(this, null);
                    }
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                if (m.Msg != WM_MOUSEWHEEL)
                {
                    base.WndProc(ref m);
                }
            }
        }

        #region Tabstrip, filldata, apply setting.
        /// <summary>
        /// Hides the combo and numeric editors, then records which preset is shown. An untagged
        /// tab, which is only tabItem0, gives index -1 and allows editing, and UpdateForm then
        /// returns early and keeps the rows of the last preset viewed. Every preset tab refills the
        /// grids and makes them read-only.
        /// </summary>
        private void tabStrip1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            this.gridInputComboBoxEx.Visible = false;
            this.girdInputNumericUpDown.Visible = false;

            TabItem item = tabStrip1.SelectedTab;
            if (item.Tag == null)
            {
                this.m_nSelectTabDataIndex = -1;
                m_bEditable = true;
            }
            else
            {
                TabItemParam param = item.Tag as TabItemParam;
                this.m_nSelectTabDataIndex = param.nDataTabIndex;
                m_bEditable = false;
            }
            this.UpdateForm();
        }

        /// <summary>
        /// Rebuilds both grids for the selected preset. It first finds the preset row whose
        /// description in the current UI language equals the tab text. It then walks the format
        /// table in order, adding a label cell and a value cell for each option that the preset row
        /// has a column for.
        /// </summary>
        private void UpdateForm()
        {
            // Nothing is redrawn for the placeholder tab or when either table failed to load.
            if (this.m_nSelectTabDataIndex < 0)
                return;

            if (this.m_ConfigDataTable == null || this.m_ConfigFormatTable == null)
                return;

            this.dataGridViewRenderSwitch.Rows.Clear();
            this.dataGridViewRenderEffect.Rows.Clear();

            DataRow findDataRow = null;

            foreach (DataRow dr in this.m_ConfigDataTable.Rows)
            {
                if (EditorLayer.m_bIsCurrentUICultureChinese)
                {
                    string ss = (string)dr["Desc"];
                    if (!string.Equals(ss, m_strArrTabText[m_nSelectTabDataIndex]))
                        continue;

                    findDataRow = dr;
                    break;
                }
                else
                {
                    string ss = (string)dr["EnglishDesc"];
                    if (!string.Equals(ss, m_strArrTabEnglishText[m_nSelectTabDataIndex]))
                        continue;

                    findDataRow = dr;
                    break;
                }
            }

            // If no preset row has a matching description, the grids stay empty because they were
            // cleared above.
            if (findDataRow == null)
                return;

            foreach (DataRow dr in this.m_ConfigFormatTable.Rows)
            {
                DataGridViewRow row = new DataGridViewRow();
                DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                if (EditorLayer.m_bIsCurrentUICultureChinese)
                {
                    cell0.Value = dr["Text"].ToString();
                }
                else
                {
                    cell0.Value = dr["EnglishText"].ToString();
                }

                DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                string strKey = dr["Name"].ToString();
                string strFindValue = string.Empty;
                OptionParamType nParamType = OptionParamType.PT_None;
                string strGroup = dr["Group"].ToString();
                // The Group column picks the target grid. RENDER_EFFECT rows go to
                // dataGridViewRenderEffect and RC_RENDER_SWITCH rows go to
                // dataGridViewRenderSwitch. Rows of any other group are built but never added.
                switch (strGroup)
                {
                    case "RENDER_EFFECT":
                        nParamType = OptionParamType.PT_EngineOption;
                        break;
                    case "RC_RENDER_SWITCH":
                        nParamType = OptionParamType.PT_EngineRCOption;
                        break;
                    default:
                        break;
                }
                // Format rows whose Name is not a column of the preset table are skipped
                // completely.
                if (findDataRow.Table.Columns.Contains(strKey))
                {
                    object value = findDataRow[strKey];
                    // Bool columns are stored as "1" or "0", so the BOOL_COMBO case below can turn
                    // them into an array index. For example, true gives "1", which gives
                    // m_strArrComboText[1].
                    if (value is bool)
                        strFindValue = (bool)value ? "1" : "0";
                    else
                        strFindValue = value.ToString();
                    cell1.Value = strFindValue;

                    // add tag
                    OptionParam newParam = new OptionParam();
                    string strType = dr["Type"].ToString();

                    switch (strType)
                    {
                        case "BOOL_COMBO":
                            int nValue = Convert.ToInt32(cell1.Value.ToString());
                            if (EditorLayer.m_bIsCurrentUICultureChinese)
                            {
                                cell1.Value = m_strArrComboText[nValue];
                            }
                            else
                            {
                                cell1.Value = m_strArrComboEnglishText[nValue];
                            }
                            newParam.nDisplayType = OptionDisplayType.BOOL_COMBO;
                            break;
                        case "INT_TEXT":
                            newParam.nDisplayType = OptionDisplayType.INT_TEXT;
                            break;
                        case "FLT_TEXT":
                            newParam.nDisplayType = OptionDisplayType.FLT_TEXT;
                            break;
                        case "INT_COMBO":
                            newParam.nDisplayType = OptionDisplayType.INT_COMBO;
                            break;
                        case "UINT_TEXT":
                            newParam.nDisplayType = OptionDisplayType.UINT_TEXT;
                            break;
                        case "FLT_ARRAY":
                            newParam.nDisplayType = OptionDisplayType.FLT_ARRAY;
                            break;
                        default:
                            break;
                    }

                    // MIN, MAX and INC stay as strings and are parsed only when the editor opens.
                    // Param is the engine field or switch name that UpdateOptionInfo resolves.
                    newParam.nParamType = nParamType;
                    newParam.strMinValue = dr["MIN"].ToString();
                    newParam.strMaxValue = dr["MAX"].ToString();
                    newParam.strIncValue = dr["INC"].ToString();
                    newParam.strParamName = dr["Param"].ToString();
                    cell1.Tag = newParam;

                    row.Cells.Add(cell0);
                    row.Cells.Add(cell1);

                    switch (nParamType)
                    {
                        case OptionParamType.PT_EngineOption:
                            this.dataGridViewRenderEffect.Rows.Add(row);
                            break;
                        case OptionParamType.PT_EngineRCOption:
                            this.dataGridViewRenderSwitch.Rows.Add(row);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Leaves both grids freshly filled with no row selected, so a click is needed before
            // any editor opens.
            ClearSelection(dataGridViewRenderSwitch);
            ClearSelection(dataGridViewRenderEffect);
        }

        /// <summary>
        /// Converts each value cell in the grid to a typed value according to its display type. It
        /// then stores the value in optionObject, either in the public field named by strParamName
        /// or, for render-switch rows, in bArrRCOption at the index of the enum member with that
        /// name.
        /// </summary>
        private void UpdateOptionInfo(ref KGEngineOptionProxyCLR optionObject, DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DataGridViewTextBoxCell cell1 = row.Cells[1] as DataGridViewTextBoxCell;
                OptionParam param = cell1.Tag as OptionParam;
                object value = null;
                switch (param.nDisplayType)
                {
                    case OptionDisplayType.BOOL_COMBO:
                        int nIndex = 0;
                        if (EditorLayer.m_bIsCurrentUICultureChinese)
                        {
                            // A text that is not in the array gives -1, which the comparison below
                            // also treats as true. Only index 0, the off text, gives false.
                            nIndex = Array.IndexOf<string>(m_strArrComboText, cell1.Value.ToString());
                        }
                        else
                        {
                            nIndex = Array.IndexOf<string>(m_strArrComboEnglishText, cell1.Value.ToString());
                        }
                        value = nIndex != 0;
                        break;
                    case OptionDisplayType.FLT_ARRAY:
                        value = ConverToFloatArray(cell1.Value.ToString());
                        break;
                    case OptionDisplayType.FLT_TEXT:
                        value = ConvertToFloat(cell1.Value);
                        break;
                    case OptionDisplayType.INT_COMBO:
                    case OptionDisplayType.INT_TEXT:
                        value = ConvertToInt(cell1.Value);
                        break;
                    case OptionDisplayType.UINT_TEXT:
                        value = ConvertToUInt(cell1.Value);
                        break;
                    default:
                        // This return ends the whole pass, so any rows after a cell with an
                        // unhandled display type are not applied.
                        return;
                }
                // Only ConverToFloatArray can return null. When it does, only that row is
                // skipped.
                if (null == value)
                    continue;

                switch (param.nParamType)
                {
                    case OptionParamType.PT_EngineOption:
                        // Any failure here is swallowed, including a field name that GetField
                        // cannot find or a value type that does not match the field, and that
                        // option is simply not set.
                        try
                        {
                            Type type = typeof(KGEngineOptionProxyCLR);
                            FieldInfo field = type.GetField(param.strParamName);
                            field.SetValue(optionObject, value);
                        }
                        catch
                        {
                        }
                        break;
                    case OptionParamType.PT_EngineRCOption:
                        try
                        {
                            // The parameter name must match a member of RCOptionType, and its
                            // numeric value is used as the index into bArrRCOption. The bool cast
                            // throws for non-bool values, and the catch swallows it.
                            object obj = Enum.Parse(typeof(KGEngineOptionProxyCLR.RCOptionType), param.strParamName);
                            int nAddress = (int)obj;
                            optionObject.bArrRCOption[nAddress] = (bool)value;
                        }
                        catch
                        {
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a new option object from both grids, the switch grid first and then the effect
        /// grid, and passes it to the engine. Options that appear in neither grid keep whatever
        /// values the new object starts with.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            TabItem item = tabStrip1.SelectedTab;
            if (item == null)
                return;

            KGEngineOptionProxyCLR option = new KGEngineOptionProxyCLR();
            UpdateOptionInfo(ref option, this.dataGridViewRenderSwitch);
            UpdateOptionInfo(ref option, this.dataGridViewRenderEffect);
            EngineLayer.atlEngine.SetEngineOption(option);
        }

        #endregion

        #region convert functions
        // 转换函数
        private int ConvertToInt(object value)
        {
            // An empty cell gives 0. Text that Convert.ToInt32 rejects, such as "3.5", also gives
            // 0 through the catch.
            if (value.ToString() == "")
                return 0;

            int finalValue = 0;
            try
            {
                finalValue = Convert.ToInt32(value);
            }
            catch
            {
                finalValue = 0;
            }
            return finalValue;
        }

        /// <summary>
        /// Empty text or any conversion failure, such as a negative value that does not fit in
        /// uint, gives 0.
        /// </summary>
        private uint ConvertToUInt(object value)
        {
            uint finalValue = 0;
            if (value.ToString() == "")
                return finalValue;

            try
            {
                finalValue = Convert.ToUInt32(value);
            }
            catch
            {
                finalValue = 0;
            }
            return finalValue;
        }

        /// <summary>
        /// Parses through double and then narrows to float. For example, "1.5" gives 1.5f, and
        /// empty or unparsable text gives 0.
        /// </summary>
        private float ConvertToFloat(object value)
        {
            if (value.ToString() == "")
                return 0;

            float finalValue = 0;
            try
            {
                finalValue = (float)Convert.ToDouble(value);
            }
            catch
            {
                finalValue = 0;
            }
            return finalValue;
        }

        /// <summary>
        /// Returns null for empty text or for any part that does not parse, and UpdateOptionInfo
        /// then skips the row. Text without '|' becomes a one-element array. Empty parts are
        /// dropped, so "0.5||2" gives {0.5, 2}, while "0.5|x|2" gives null. Parsing uses
        /// float.TryParse with the current culture.
        /// </summary>
        private float[] ConverToFloatArray(string strVal)
        {
            if (strVal.Length == 0)
                return null;

            float finalValue = 0;
            if (!strVal.Contains("|"))
            {
                if (!float.TryParse(strVal, out finalValue))
                {
                    return null;
                }
                return new float[] { finalValue };
            }

            string[] finalValues = strVal.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            float[] finalArrValues = new float[finalValues.Length];
            for (int i = 0; i < finalValues.Length; i++)
            {
                if (!float.TryParse(finalValues[i], out finalValue))
                {
                    return null;
                }
                finalArrValues[i] = finalValue;
            }
            return finalArrValues;
        }
        #endregion

        /// <summary>
        /// Disposes the container that owns the designer components and each preset TabItem created
        /// in InitTabStripItem.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static layout. It creates a tab strip with one placeholder tab, an Apply
        /// button, and two panels, each holding a two-column grid. Both grids are ReadOnly with
        /// EditMode set to EditProgrammatically, so values change only through the floating
        /// editors. Full-row select and single selection match what dataGridView_Click expects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoSettingForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabStrip1 = new TabStrip();
            this.tabItem0 = new TabItem(this.components);
            this.buttonApply = new System.Windows.Forms.Button();
            this.galleryContainer1 = new GalleryContainer();
            this.panelEx1 = new PanelEx();
            this.expandablePanel2 = new ExpandablePanel();
            this.dataGridViewRenderSwitch = new DataGridViewX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx2 = new PanelEx();
            this.expandablePanel1 = new ExpandablePanel();
            this.dataGridViewRenderEffect = new DataGridViewX();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewRenderSwitch).BeginInit();
            this.panelEx2.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewRenderEffect).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();

            // tabStrip1
            resources.ApplyResources(this.tabStrip1, "tabStrip1");
            this.tabStrip1.AutoSelectAttachedControl = true;
            this.tabStrip1.CanReorderTabs = true;
            this.tabStrip1.CloseButtonVisible = true;
            this.tabStrip1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.tabStrip1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.tabStrip1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(0x16, 0x16, 0x16);
            this.tabStrip1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(0x47, 0x47, 0x47);
            this.tabStrip1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(0x2b, 0x2b, 0x2b);
            this.tabStrip1.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.tabStrip1.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(0x22, 0x22, 0x22);
            this.tabStrip1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabStrip1.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
            this.tabStrip1.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.tabStrip1.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.tabStrip1.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(0x22, 0x22, 0x22);
            this.tabStrip1.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabStrip1.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabStrip1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(90, 90, 90);
            this.tabStrip1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(0x36, 0x36, 0x36);
            this.tabStrip1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.tabStrip1.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(0x22, 0x22, 0x22);
            this.tabStrip1.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabStrip1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabStrip1.ColorScheme.TabItemSeparator = System.Drawing.Color.FromArgb(0x53, 0x53, 0x53);
            this.tabStrip1.ColorScheme.TabItemSeparatorShade = System.Drawing.Color.FromArgb(0x53, 0x53, 0x53);
            this.tabStrip1.ColorScheme.TabItemText = System.Drawing.Color.Silver;
            this.tabStrip1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(0x53, 0x53, 0x53);
            this.tabStrip1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(0x53, 0x53, 0x53);
            this.tabStrip1.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(0x16, 0x16, 0x16);
            this.tabStrip1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.SelectedTab = this.tabItem0;
            this.tabStrip1.SelectedTabFont = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.tabStrip1.Style = eTabStripStyle.VS2005Document;
            this.tabStrip1.Tabs.Add(this.tabItem0);

            // tabItem0
            this.tabItem0.Name = "tabItem0";
            resources.ApplyResources(this.tabItem0, "tabItem0");

            // buttonApply
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonApply.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonApply.FlatAppearance.BorderSize = 0;
            this.buttonApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.buttonApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0x6b, 0x6b, 0x6b);
            this.buttonApply.ForeColor = System.Drawing.Color.Silver;
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new EventHandler(this.buttonApply_Click);

            // galleryContainer1
            resources.ApplyResources(this.galleryContainer1, "galleryContainer1");
            this.galleryContainer1.EnableGalleryPopup = false;
            this.galleryContainer1.LayoutOrientation = eOrientation.Vertical;
            this.galleryContainer1.MinimumSize = new Size(150, 200);
            this.galleryContainer1.MultiLine = false;
            this.galleryContainer1.Name = "galleryContainer1";
            this.galleryContainer1.PopupUsesStandardScrollbars = false;

            // panelEx1
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.expandablePanel2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.panelEx1.Style.Border = eBorderType.SunkenInner;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;

            // expandablePanel2
            resources.ApplyResources(this.expandablePanel2, "expandablePanel2");
            this.expandablePanel2.CanvasColor = SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.expandablePanel2.Controls.Add(this.dataGridViewRenderSwitch);
            this.expandablePanel2.ExpandButtonVisible = false;
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Style.Alignment = StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.expandablePanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.expandablePanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0x16, 0x16, 0x16);
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TitleHeight = 20;
            this.expandablePanel2.TitleStyle.Alignment = StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.expandablePanel2.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.expandablePanel2.TitleStyle.Border = eBorderType.Sunken;
            this.expandablePanel2.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0x16, 0x16, 0x16);
            this.expandablePanel2.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;

            // dataGridViewRenderSwitch
            resources.ApplyResources(this.dataGridViewRenderSwitch, "dataGridViewRenderSwitch");
            this.dataGridViewRenderSwitch.AllowUserToAddRows = false;
            this.dataGridViewRenderSwitch.AllowUserToDeleteRows = false;
            this.dataGridViewRenderSwitch.AllowUserToResizeColumns = false;
            this.dataGridViewRenderSwitch.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.dataGridViewRenderSwitch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRenderSwitch.BackgroundColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridViewRenderSwitch.BorderStyle = BorderStyle.None;
            this.dataGridViewRenderSwitch.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridViewRenderSwitch.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            dataGridViewCellStyle2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridViewRenderSwitch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRenderSwitch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRenderSwitch.ColumnHeadersVisible = false;
            this.dataGridViewRenderSwitch.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2 });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridViewRenderSwitch.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRenderSwitch.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewRenderSwitch.EnableHeadersVisualStyles = false;
            this.dataGridViewRenderSwitch.GridColor = System.Drawing.Color.FromArgb(0xd0, 0xd7, 0xe5);
            this.dataGridViewRenderSwitch.HighlightSelectedColumnHeaders = false;
            this.dataGridViewRenderSwitch.MultiSelect = false;
            this.dataGridViewRenderSwitch.Name = "dataGridViewRenderSwitch";
            this.dataGridViewRenderSwitch.PaintEnhancedSelection = false;
            this.dataGridViewRenderSwitch.ReadOnly = true;
            this.dataGridViewRenderSwitch.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridViewRenderSwitch.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewRenderSwitch.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewRenderSwitch.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewRenderSwitch.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridViewRenderSwitch.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Silver;
            this.dataGridViewRenderSwitch.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkGray;
            this.dataGridViewRenderSwitch.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewRenderSwitch.RowTemplate.Height = 0x11;
            this.dataGridViewRenderSwitch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // dataGridViewTextBoxColumn1
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;

            // dataGridViewTextBoxColumn2
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle6.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;

            // panelEx2
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.CanvasColor = SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.expandablePanel1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.panelEx2.Style.Border = eBorderType.SunkenInner;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;

            // expandablePanel1
            resources.ApplyResources(this.expandablePanel1, "expandablePanel1");
            this.expandablePanel1.CanvasColor = SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.dataGridViewRenderEffect);
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Style.Alignment = StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.expandablePanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.expandablePanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(0x16, 0x16, 0x16);
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TitleHeight = 20;
            this.expandablePanel1.TitleStyle.Alignment = StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.expandablePanel1.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.expandablePanel1.TitleStyle.Border = eBorderType.Sunken;
            this.expandablePanel1.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(0x16, 0x16, 0x16);
            this.expandablePanel1.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;

            // dataGridViewRenderEffect
            resources.ApplyResources(this.dataGridViewRenderEffect, "dataGridViewRenderEffect");
            this.dataGridViewRenderEffect.AllowUserToAddRows = false;
            this.dataGridViewRenderEffect.AllowUserToDeleteRows = false;
            this.dataGridViewRenderEffect.AllowUserToResizeColumns = false;
            this.dataGridViewRenderEffect.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            this.dataGridViewRenderEffect.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewRenderEffect.BackgroundColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridViewRenderEffect.BorderStyle = BorderStyle.None;
            this.dataGridViewRenderEffect.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridViewRenderEffect.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            dataGridViewCellStyle8.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.dataGridViewRenderEffect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewRenderEffect.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRenderEffect.ColumnHeadersVisible = false;
            this.dataGridViewRenderEffect.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn4 });
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle9.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.False;
            this.dataGridViewRenderEffect.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewRenderEffect.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewRenderEffect.EnableHeadersVisualStyles = false;
            this.dataGridViewRenderEffect.GridColor = System.Drawing.Color.FromArgb(0xd0, 0xd7, 0xe5);
            this.dataGridViewRenderEffect.HighlightSelectedColumnHeaders = false;
            this.dataGridViewRenderEffect.MultiSelect = false;
            this.dataGridViewRenderEffect.Name = "dataGridViewRenderEffect";
            this.dataGridViewRenderEffect.PaintEnhancedSelection = false;
            this.dataGridViewRenderEffect.ReadOnly = true;
            this.dataGridViewRenderEffect.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle10.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.dataGridViewRenderEffect.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewRenderEffect.RowHeadersVisible = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewRenderEffect.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewRenderEffect.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.dataGridViewRenderEffect.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Silver;
            this.dataGridViewRenderEffect.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.DarkGray;
            this.dataGridViewRenderEffect.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewRenderEffect.RowTemplate.Height = 0x11;
            this.dataGridViewRenderEffect.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // dataGridViewTextBoxColumn3
            this.dataGridViewTextBoxColumn3.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;

            // dataGridViewTextBoxColumn4
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            dataGridViewCellStyle12.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;

            // panel1
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Controls.Add(this.panelEx2);
            this.panel1.Name = "panel1";

            // VideoSettingForm
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.tabStrip1);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = "VideoSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.expandablePanel2.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewRenderSwitch).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.expandablePanel1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewRenderEffect).EndInit();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #region  enum ,properties.
        /// <summary>
        /// Stored as the Tag of each value cell. It carries the display type that picks the editor
        /// and the converter, the target kind that picks how the value reaches the engine, and the
        /// raw bound strings copied from the format row.
        /// </summary>
        public class OptionParam
        {
            public OptionDisplayType nDisplayType;
            public OptionParamType nParamType;
            public string strParamName;
            public string strMinValue;
            public string strMaxValue;
            public string strIncValue;
        }

        /// <summary>
        /// The member names match the format table's Type strings one for one, which UpdateForm
        /// maps onto them.
        /// </summary>
        public enum OptionDisplayType
        {
            BOOL_COMBO,
            INT_TEXT,
            UINT_TEXT,
            INT_COMBO,
            FLT_TEXT,
            FLT_ARRAY,
        }

        /// <summary>
        /// PT_None marks rows whose Group matched neither known group. Such rows are never added to
        /// a grid.
        /// </summary>
        public enum OptionParamType
        {
            PT_None,
            PT_EngineOption,
            PT_EngineRCOption,
        }

        /// <summary>
        /// Attached to the Tag of each preset tab. The placeholder tab has no Tag, which is how it
        /// is told apart.
        /// </summary>
        public class TabItemParam
        {
            public int nDataTabIndex = -1;
        }
        #endregion
    }
}
