using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MovieEngineCLR;

namespace MovieEditor.ResourceExplorer
{
    /// <summary>
    /// Picks a player animation by ID from the animation table (ID to name). With a path table
    /// (ID to file for the body type) only the IDs it holds are listed. OK gives SelectedAniID.
    /// </summary>
    public class PlayerAniBrower : Form
    {
        private bool m_bIsFace = false;
        private ListBox listBox_Ani = new ListBox();

        public int SelectedAniID { get; private set; }

        public PlayerAniBrower(KGEngineCLR engine)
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
            this.Text = "动作";
        }

        /// <summary>
        /// True when the tables are the player's face animations.
        /// </summary>
        public bool IsFace
        {
            get { return m_bIsFace; }
            set
            {
                m_bIsFace = value;
                this.Text = m_bIsFace ? "表情" : "动作";
            }
        }

        public void Init(string strModelPath, Dictionary<int, string> aniTable, Dictionary<int, string> aniPathTable)
        {
            listBox_Ani.Items.Clear();
            if (aniTable == null)
                return;
            foreach (KeyValuePair<int, string> pair in aniTable)
            {
                if (aniPathTable != null && !aniPathTable.ContainsKey(pair.Key))
                    continue;
                listBox_Ani.Items.Add(new KeyValuePair<int, string>(pair.Key, pair.Key + " " + pair.Value));
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBox_Ani.SelectedItem == null)
                return;
            SelectedAniID = ((KeyValuePair<int, string>)listBox_Ani.SelectedItem).Key;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
