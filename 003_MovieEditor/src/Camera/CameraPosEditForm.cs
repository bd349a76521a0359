/*
 * Small tool window where a camera position or look-at target is typed as "x,y,z" and applied to
 * the editor camera. Both buttons parse the same text box with ParsePosition. They then read the
 * engine's current position/look-at/roll array into the shared editor data and overwrite only the
 * position or only the look-at. The whole array goes back to the engine, so the other values are
 * kept.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor.Camera
{
    /// <summary>
    /// 用于编辑Camera摄像机位置与朝向的对话框。
    /// </summary>
    public class CameraPosEditForm : Form
    {
        private IContainer components;
        private DevComponents.DotNetBar.LabelX labelX_Pos;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Pos;
        private DevComponents.DotNetBar.ButtonX buttonX_Pos;
        private DevComponents.DotNetBar.ButtonX buttonX_Lookat;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        public CameraPosEditForm()
        {
            InitializeComponent();
        }

        #region Private Function

        /// <summary>
        /// Returns false unless the text splits into exactly three comma-separated parts that each
        /// parse as a float; "1.5,2,-3" gives (1.5, 2, -3). float.Parse uses the current culture's
        /// number format. On failure, position may already hold some parsed values.
        /// </summary>
        private bool ParsePosition(string strText, ref float3 position)
        {
            try
            {
                string[] tempStr = strText.Split(',');
                if (tempStr.Length != 3)
                {
                    return false;
                }
                position.x = float.Parse(tempStr[0]);
                position.y = float.Parse(tempStr[1]);
                position.z = float.Parse(tempStr[2]);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region UI Event Function
        private void buttonX_Pos_Click(object sender, EventArgs e)
        {           
            float3 newCmaerPos = new float3();
            if (ParsePosition(textBoxX_Pos.Text, ref newCmaerPos))
            {
                // The array is read again just before the edit, so only the position changes;
                // look-at and roll stay as the engine had them.
                PlotDataManager.Instance.m_EditorData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
                PlotDataManager.Instance.m_EditorData.CameraPos = newCmaerPos;
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, PlotDataManager.Instance.m_EditorData.CameraPosAnLookAtRoll);
            }
            else
                MessageBox.Show(this, "格式错误！");
        }

        private void buttonX_Lookat_Click(object sender, EventArgs e)
        {           
            float3 newCmaerPos = new float3();
            // The same text box supplies the point here too.
            if (ParsePosition(textBoxX_Pos.Text, ref newCmaerPos))
            {
                PlotDataManager.Instance.m_EditorData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
                // Same round trip as the position button, except that the typed point replaces the
                // look-at target.
                PlotDataManager.Instance.m_EditorData.CameraLookAt = newCmaerPos;
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, PlotDataManager.Instance.m_EditorData.CameraPosAnLookAtRoll);
            }
            else
                MessageBox.Show(this, "格式错误！");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelX_Pos = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Pos = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX_Pos = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Lookat = new DevComponents.DotNetBar.ButtonX();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX_Pos
            // 
            this.labelX_Pos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Pos.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Pos.Location = new System.Drawing.Point(3, 3);
            this.labelX_Pos.Name = "labelX_Pos";
            this.labelX_Pos.Size = new System.Drawing.Size(49, 23);
            this.labelX_Pos.TabIndex = 0;
            this.labelX_Pos.Text = "位置：";
            // 
            // textBoxX_Pos
            // 
            this.textBoxX_Pos.Border.Class = "TextBoxBorder";
            this.textBoxX_Pos.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Pos.Location = new System.Drawing.Point(58, 3);
            this.textBoxX_Pos.Name = "textBoxX_Pos";
            this.textBoxX_Pos.PreventEnterBeep = true;
            this.textBoxX_Pos.Size = new System.Drawing.Size(115, 21);
            this.textBoxX_Pos.TabIndex = 1;
            this.textBoxX_Pos.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.textBoxX_Pos.WatermarkText = "x,y,z";
            // 
            // buttonX_Pos
            // 
            this.buttonX_Pos.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Pos.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX_Pos.Location = new System.Drawing.Point(179, 3);
            this.buttonX_Pos.Name = "buttonX_Pos";
            this.buttonX_Pos.Size = new System.Drawing.Size(75, 23);
            this.buttonX_Pos.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Pos.TabIndex = 2;
            this.buttonX_Pos.Text = "前往";
            this.buttonX_Pos.Click += new System.EventHandler(this.buttonX_Pos_Click);
            // 
            // buttonX_Lookat
            // 
            this.buttonX_Lookat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Lookat.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX_Lookat.Location = new System.Drawing.Point(260, 3);
            this.buttonX_Lookat.Name = "buttonX_Lookat";
            this.buttonX_Lookat.Size = new System.Drawing.Size(75, 23);
            this.buttonX_Lookat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Lookat.TabIndex = 3;
            this.buttonX_Lookat.Text = "看向";
            this.buttonX_Lookat.Click += new System.EventHandler(this.buttonX_Lookat_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelX_Pos);
            this.flowLayoutPanel1.Controls.Add(this.textBoxX_Pos);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_Pos);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_Lookat);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(343, 34);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // CameraPosEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(343, 34);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "CameraPosEditForm";
            this.Text = "CameraPosEditForm";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
