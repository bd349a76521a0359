/*
 * Edits actor settings in the shared EditorConfig instance. The constructor reads the two creation
 * flags, the interpolation switch and the body weight into controls. OK merges them back, saves
 * the config and closes with OK. Cancel or Esc closes without touching the config.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor.ActorConfig
{
    /// <summary>
    /// The actor settings of EditorConfig: how actors are created (read by the engine at start)
    /// and the values new actors start with. OK stores them and saves the config.
    /// </summary>
    public class ActorConfigForm : Form
    {
        private CheckBox checkBox_Apex;
        private CheckBox checkBox_ClientObject;
        private CheckBox checkBox_RealTimeInterpolate;
        private NumericUpDown numericUpDown_FlexibleBodyImportance;

        public ActorConfigForm()
        {
            this.Text = "角色设置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 170);

            EditorConfig config = EditorConfig.Instance;
            // Each box shows one bit of ActorCreateOption.
            checkBox_Apex = AddCheckBox("APEX", 10, (config.ActorCreateOption & (int)ACTOR_CREATE_OPTION.APEX) != 0);
            checkBox_ClientObject = AddCheckBox("CLIENT_OBJECT", 35, (config.ActorCreateOption & (int)ACTOR_CREATE_OPTION.CLIENT_OBJECT) != 0);
            checkBox_RealTimeInterpolate = AddCheckBox("动作实时连接", 60, config.ActorRealTimeInterpolate);

            Label label = new Label();
            label.Text = "角色体重";
            label.Location = new Point(12, 90);
            label.AutoSize = true;
            this.Controls.Add(label);
            numericUpDown_FlexibleBodyImportance = new NumericUpDown();
            numericUpDown_FlexibleBodyImportance.DecimalPlaces = 2;
            numericUpDown_FlexibleBodyImportance.Increment = 0.05m;
            numericUpDown_FlexibleBodyImportance.Maximum = 1000m;
            numericUpDown_FlexibleBodyImportance.Location = new Point(120, 88);
            // The stored value is clamped to 0 through 1000 first, since NumericUpDown throws when
            // Value falls outside Minimum (0 by default) and Maximum.
            numericUpDown_FlexibleBodyImportance.Value = Math.Min(1000m, Math.Max(0m, (decimal)config.ActorFlexibleBodyImportance));
            this.Controls.Add(numericUpDown_FlexibleBodyImportance);

            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.Location = new Point(120, 130);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            this.Controls.Add(buttonOK);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.Location = new Point(205, 130);
            // Setting DialogResult lets Cancel close the dialog without a handler, and nothing is
            // stored.
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
        }

        private CheckBox AddCheckBox(string strText, int nTop, bool bChecked)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Text = strText;
            checkBox.Location = new Point(12, nTop);
            checkBox.AutoSize = true;
            checkBox.Checked = bChecked;
            this.Controls.Add(checkBox);
            return checkBox;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            EditorConfig config = EditorConfig.Instance;
            // Only the APEX and CLIENT_OBJECT bits are cleared and set again from the boxes. Any
            // other bits in ActorCreateOption pass through unchanged.
            int nOption = config.ActorCreateOption & ~(int)(ACTOR_CREATE_OPTION.APEX | ACTOR_CREATE_OPTION.CLIENT_OBJECT);
            if (checkBox_Apex.Checked)
                nOption |= (int)ACTOR_CREATE_OPTION.APEX;
            if (checkBox_ClientObject.Checked)
                nOption |= (int)ACTOR_CREATE_OPTION.CLIENT_OBJECT;
            config.ActorCreateOption = nOption;
            config.ActorRealTimeInterpolate = checkBox_RealTimeInterpolate.Checked;
            config.ActorFlexibleBodyImportance = (float)numericUpDown_FlexibleBodyImportance.Value;
            // DialogResult is set only after saving, so if SaveConfig throws the dialog stays
            // open.
            config.SaveConfig();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
