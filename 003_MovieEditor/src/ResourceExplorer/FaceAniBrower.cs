/*
 * Lists the entries of a face motion table and returns the chosen ID. Init rebuilds the list with
 * one KeyValuePair per non-null entry, holding the ID and the text "ID name"; ID 12 named Blink
 * shows as "12 Blink". OK or a double click stores the ID in SelectedAniID and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MovieEngineCLR;

namespace MovieEditor.ResourceExplorer
{
    /// <summary>
    /// Picks a face motion by ID from the face animation table. OK gives SelectedAniID.
    /// </summary>
    public class FaceAniBrower : Form
    {
        private ListBox listBox_Ani = new ListBox();

        /// <summary>
        /// Stays 0 until OK is pressed with a selection.
        /// </summary>
        public int SelectedAniID { get; private set; }

        public FaceAniBrower(KGEngineCLR engine)
        {
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            listBox_Ani.Dock = DockStyle.Fill;
            listBox_Ani.DisplayMember = "Value";
            listBox_Ani.DoubleClick += new EventHandler(buttonOK_Click);
            this.Controls.Add(listBox_Ani);
            this.Controls.Add(buttonOK);
            this.ClientSize = new Size(320, 480);
            this.Text = "表情";
        }

        public void Init(string strModelPath, Dictionary<int, KFaceMotionInfo> faceAniTable)
        {
            listBox_Ani.Items.Clear();
            if (faceAniTable == null)
                return;
            foreach (KeyValuePair<int, KFaceMotionInfo> pair in faceAniTable)
            {
                if (pair.Value == null)
                    continue;
                // Items keep the dictionary's enumeration order, and DisplayMember "Value" shows
                // the combined text.
                listBox_Ani.Items.Add(new KeyValuePair<int, string>(pair.Key, pair.Key + " " + pair.Value.Name));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBox_Ani.SelectedItem == null)
                return;
            // The cast holds because Init adds only KeyValuePair<int, string> items.
            SelectedAniID = ((KeyValuePair<int, string>)listBox_Ani.SelectedItem).Key;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
