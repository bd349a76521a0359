/*
 * A dialog that picks the element to follow and the distance to keep from it. OK stays disabled
 * until the selection panel returns an element that PlotDataManager can find. The caller reads
 * SelectElenemtId and KeepDistance after the dialog closes.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    /// <summary>
    /// 跟随: picks the element to follow and the distance to keep, for the follow script.
    /// </summary>
    public class FollowForm : Office2007Form
    {
        /// <summary>
        /// uint.MaxValue means no element has been chosen yet.
        /// </summary>
        private uint m_uSelectElenemtId = uint.MaxValue;
        public uint SelectElenemtId { get { return m_uSelectElenemtId; } }
        /// <summary>
        /// Read from the control at call time; the value ranges from 0 to 100000 with two decimal
        /// places.
        /// </summary>
        public float KeepDistance { get { return (float)numericUpDown_Distance.Value; } }

        private Label label_Object;
        private TextBox textBox_Object;
        private Button button_Select;
        private Label label_Distance;
        private NumericUpDown numericUpDown_Distance;
        private Button button_OK;
        private Button button_Cancel;

        public FollowForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the panel returns an id with no matching element, the id is still stored, but the
        /// name box is cleared and OK is disabled, so the dialog cannot be accepted with it.
        /// </summary>
        private void button_Select_Click(object sender, EventArgs e)
        {
            KObjSelectPanel dlg = new KObjSelectPanel(uint.MaxValue);
            dlg.EnableSelectedAll();
            dlg.InitList(null);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_uSelectElenemtId = dlg.SelectElementID;
                KElement element = PlotDataManager.Instance.GetElement(m_uSelectElenemtId);
                textBox_Object.Text = element != null ? element.Name : string.Empty;
                button_OK.Enabled = element != null;
            }
        }

        private void InitializeComponent()
        {
            this.label_Object = new Label();
            this.textBox_Object = new TextBox();
            this.button_Select = new Button();
            this.label_Distance = new Label();
            this.numericUpDown_Distance = new NumericUpDown();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Distance)).BeginInit();
            this.SuspendLayout();
            this.label_Object.Location = new System.Drawing.Point(12, 15);
            this.label_Object.Size = new System.Drawing.Size(60, 20);
            this.label_Object.Text = "跟随对象";
            this.textBox_Object.Location = new System.Drawing.Point(78, 12);
            this.textBox_Object.Size = new System.Drawing.Size(140, 21);
            this.textBox_Object.ReadOnly = true;
            this.button_Select.Location = new System.Drawing.Point(224, 11);
            this.button_Select.Size = new System.Drawing.Size(48, 23);
            this.button_Select.Text = "...";
            this.button_Select.Click += new EventHandler(this.button_Select_Click);
            this.label_Distance.Location = new System.Drawing.Point(12, 45);
            this.label_Distance.Size = new System.Drawing.Size(60, 20);
            this.label_Distance.Text = "保持距离";
            this.numericUpDown_Distance.Location = new System.Drawing.Point(78, 43);
            this.numericUpDown_Distance.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_Distance.DecimalPlaces = 2;
            this.numericUpDown_Distance.Maximum = 100000;
            this.button_OK.Location = new System.Drawing.Point(116, 78);
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.Text = "确定";
            this.button_OK.Enabled = false;
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_Cancel.Location = new System.Drawing.Point(197, 78);
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.Text = "取消";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 113);
            this.Controls.Add(this.label_Object);
            this.Controls.Add(this.textBox_Object);
            this.Controls.Add(this.button_Select);
            this.Controls.Add(this.label_Distance);
            this.Controls.Add(this.numericUpDown_Distance);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "跟随";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Distance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
