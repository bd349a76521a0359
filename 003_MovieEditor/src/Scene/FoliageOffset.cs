/*
 * Shows a top-most window with one text box per foliage pattern of the main scene, each starting
 * at "0.0". Pressing Return in any box reads every box in panel order, turns each into a float and
 * sends the whole array to the main scene as Y offsets. The stored pattern count sizes both the
 * boxes built in the constructor and the array read back in the key handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor.Scene
{
    public partial class FoliageOffset : Form
    {
        public FoliageOffset()
        {
            InitializeComponent();
            // With no main scene, no boxes are made and the count stays 0.
            if( EngineLayer.MainScene != null )
            {
                m_uFoliagePatternCount = EngineLayer.MainScene.GetFoliagePatternCount();
                // Box i in the panel stands for pattern i; the key handler reads them back by the
                // same index.
                for (int i = 0; i < m_uFoliagePatternCount; i++)
                {
                    TextBox text_Box = new TextBox();
                    text_Box.Text = "0.0";
                    text_Box.KeyPress += TextBox_KeyPress;
                    this.flowLayoutPanel1.Controls.Add(text_Box);
                }
            }
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Other keys are ignored, so typing only edits text and Return pushes all values at
            // once.
            if (e.KeyChar != Convert.ToChar(Keys.Return))
            {
                return;
            }
            float[] arrFloats = new float[m_uFoliagePatternCount];
            for (int i = 0; i < m_uFoliagePatternCount; i++)
            {
                float fFloat = 0.0f;
                // When parsing fails, TryParse leaves fFloat at 0, so text such as "abc" is sent
                // as 0.
                float.TryParse(this.flowLayoutPanel1.Controls[i].Text, out fFloat);
                arrFloats[i] = fFloat;
            }
            EngineLayer.MainScene.SetYOffsetFloatArray(arrFloats);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(632, 351);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // FoliageOffset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 351);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "FoliageOffset";
            this.Text = "FoliageOffset";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private UInt32 m_uFoliagePatternCount;
    }
}
