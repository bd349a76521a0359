/*
 * Keeps a list box of opened actors, each paired with its file. New and Open create and Init an
 * actor, add it and select it. Selecting an item passes its actor to the check tool, and an empty
 * selection passes null. Save writes the selected actor and notifies the tool. Close removes the
 * item and then UnInits the actor. The export buttons act on the tool, whatever actor is selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MovieEngineCLR;

namespace MovieEditor.ActorEditor
{
    /// <summary>
    /// The actor list of the actor check tool: new, open, save and close actors, and export the
    /// tool's scene. Picking an actor hands it to the tool (OnChangeSelectActor), which shows it
    /// and passes it to the redress, bind and animation tabs.
    /// </summary>
    public class KPlayerListForm : Form
    {
        private KPlayerCheckTool m_PlayerCheckTool;
        private ListBox listBox_Player;
        private FlowLayoutPanel panel_Buttons;

        /// <summary>One opened actor and the file it was opened from or saved to.</summary>
        class KPlayerItem
        {
            public KGMovieActorCLR MovieActor;
            public string FileName = "";

            public override string ToString()
            {
                // The list box shows items through ToString, so an unsaved actor shows a
                // placeholder label.
                return FileName == "" ? "新形象" : Path.GetFileName(FileName);
            }
        }

        public KPlayerListForm(KPlayerCheckTool PlayerCheckTool)
        {
            m_PlayerCheckTool = PlayerCheckTool;
            InitializeComponent();
        }

        KPlayerItem SelectedItem
        {
            get { return listBox_Player.SelectedItem as KPlayerItem; }
        }

        private void button_New_Click(object sender, EventArgs e)
        {
            KPlayerItem item = new KPlayerItem();
            item.MovieActor = new KGMovieActorCLR();
            // Init comes before the item is added, because selecting it hands the actor to the
            // tool at once.
            item.MovieActor.Init();
            listBox_Player.Items.Add(item);
            listBox_Player.SelectedItem = item;
        }

        private void button_Open_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = EditorLayer.WorkingDir;
                dlg.Filter = "Actor|*.actor;*.modelst;*.mdl|All files|*.*";
                // A cancelled dialog returns before any actor is created.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                KPlayerItem item = new KPlayerItem();
                item.MovieActor = new KGMovieActorCLR();
                item.MovieActor.Init();
                ActorEditorCommandHelper.LoadFromFile(item.MovieActor, dlg.FileName);
                item.FileName = dlg.FileName;
                listBox_Player.Items.Add(item);
                listBox_Player.SelectedItem = item;
            }
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            KPlayerItem item = SelectedItem;
            if (item == null)
                return;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.InitialDirectory = EditorLayer.WorkingDir;
                dlg.Filter = "Actor|*.actor|All files|*.*";
                dlg.FileName = item.FileName;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                ActorEditorCommandHelper.SaveToFile(item.MovieActor, dlg.FileName);
                item.FileName = dlg.FileName;
                // Assigning the item back to its slot makes the list redraw it under the new file
                // name.
                listBox_Player.Items[listBox_Player.SelectedIndex] = item;
                m_PlayerCheckTool.OnAfterSaveActorFile(this, EventArgs.Empty);
            }
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            KPlayerItem item = SelectedItem;
            if (item == null)
                return;
            listBox_Player.Items.Remove(item);
            // The tool is handed null only when the list becomes empty. UnInit runs after the item
            // has left the list.
            if (listBox_Player.Items.Count == 0)
                m_PlayerCheckTool.OnChangeSelectActor(null);
            item.MovieActor.UnInit();
        }

        private void button_ExportFbx_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "FBX|*.fbx";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    m_PlayerCheckTool.ExportFbx(dlg.FileName);
            }
        }

        private void button_ExportUSD_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "USD|*.usd";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    m_PlayerCheckTool.ExportUSD(dlg.FileName);
            }
        }

        private void listBox_Player_SelectedIndexChanged(object sender, EventArgs e)
        {
            KPlayerItem item = SelectedItem;
            // With nothing selected the tool gets null.
            m_PlayerCheckTool.OnChangeSelectActor(item == null ? null : item.MovieActor);
        }

        /// <summary>
        /// The list is added before the top panel because WinForms docks in reverse z-order: the
        /// panel takes the top strip and the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox_Player = new ListBox();
            this.panel_Buttons = new FlowLayoutPanel();
            this.SuspendLayout();

            this.listBox_Player.Dock = DockStyle.Fill;
            this.listBox_Player.Name = "listBox_Player";
            this.listBox_Player.SelectedIndexChanged += new EventHandler(this.listBox_Player_SelectedIndexChanged);

            this.panel_Buttons.Dock = DockStyle.Top;
            this.panel_Buttons.Height = 64;
            this.panel_Buttons.Name = "panel_Buttons";
            AddButton("button_New", "新建", this.button_New_Click);
            AddButton("button_Open", "打开", this.button_Open_Click);
            AddButton("button_Save", "保存", this.button_Save_Click);
            AddButton("button_Close", "关闭", this.button_Close_Click);
            AddButton("button_ExportFbx", "导出FBX", this.button_ExportFbx_Click);
            AddButton("button_ExportUSD", "导出USD", this.button_ExportUSD_Click);

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(284, 432);
            this.Controls.Add(this.listBox_Player);
            this.Controls.Add(this.panel_Buttons);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "KPlayerListForm";
            this.Text = "KPlayerList";
            this.ResumeLayout(false);
        }

        private void AddButton(string strName, string strText, EventHandler onClick)
        {
            Button button = new Button();
            button.Name = strName;
            button.Text = strText;
            button.Width = 64;
            button.Click += onClick;
            this.panel_Buttons.Controls.Add(button);
        }
    }
}
