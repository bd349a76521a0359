/*
 * Lists the animation resources of one model and reports the one the user confirms. Init stores a
 * KModelAniInfo, and FillList rebuilds the list from its body pack and face pack. Each pack tree
 * is walked down to its leaves, keeping leaves that pass the search text and, for the face pack,
 * the face-model filters. Typing in the search box reruns FillList. OK or a double click stores
 * the selection in SelectResourceInfo and raises SelectEvent, then closes with DialogResult.OK
 * unless IsOKButtonCloseForm is false. The model button hands OnModelSelected to
 * SelectModelEvent's handler, which calls back to reload the list with another model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MovieEngineCLR;
using ResourcePack;

namespace MovieEditor.ResourceExplorer
{
    /// <summary>
    /// Asks for another model; the handler hands the model's KModelAniInfo to Callback.
    /// </summary>
    public delegate void OnSelectModel(object sender, ResouceSelectEvent Callback);

    /// <summary>
    /// Lists the animations of a model (KModelAniInfo): the body pack and the face pack, face
    /// animations filtered by the face model names. The search box filters by name. OK raises
    /// SelectEvent with the chosen KResourceInfo; the model button raises SelectModelEvent.
    /// </summary>
    public class AniBrower : Form
    {
        public event ResouceSelectEvent SelectEvent;
        public event OnSelectModel SelectModelEvent;

        /// <summary>
        /// False keeps the browser open after OK, so several animations can be picked in a row.
        /// </summary>
        public bool IsOKButtonCloseForm = true;

        /// <summary>
        /// Null until Init; FillList then leaves the list empty.
        /// </summary>
        private KModelAniInfo m_Info;
        /// <summary>
        /// Both flags start true, so both packs are listed. OnlyAni and OnlyFaceAni take effect at
        /// the next FillList, so they belong before Init.
        /// </summary>
        private bool m_bShowAni = true;
        private bool m_bShowFaceAni = true;

        private TextBox textBox_Search = new TextBox();
        private Button button_SelectModel = new Button();
        private ListBox listBox_Ani = new ListBox();
        private Button button_OK = new Button();

        public AniBrower(KGEngineCLR engine)
        {
            Panel panelTop = new Panel();
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 24;
            button_SelectModel.Dock = DockStyle.Right;
            button_SelectModel.Text = "选择模型";
            button_SelectModel.Click += new EventHandler(button_SelectModel_Click);
            textBox_Search.Dock = DockStyle.Fill;
            textBox_Search.TextChanged += new EventHandler(textBox_Search_TextChanged);
            // The text box is added before the button. Docking then lays out the right-docked
            // button first, and the Fill text box takes the rest of the panel.
            panelTop.Controls.Add(textBox_Search);
            panelTop.Controls.Add(button_SelectModel);

            listBox_Ani.Dock = DockStyle.Fill;
            // The items are KResourceInfo objects shown by their Name.
            listBox_Ani.DisplayMember = "Name";
            // A double click runs the same handler as OK, so it also needs a selection.
            listBox_Ani.DoubleClick += new EventHandler(button_OK_Click);
            button_OK.Dock = DockStyle.Bottom;
            button_OK.Text = "确定";
            button_OK.Click += new EventHandler(button_OK_Click);

            // The list is added first so it sits on top of the z-order. Docking then places the
            // top panel and bottom button first, and the Fill list takes the space between them.
            this.Controls.Add(listBox_Ani);
            this.Controls.Add(panelTop);
            this.Controls.Add(button_OK);
            this.ClientSize = new Size(320, 480);
            this.Text = "动作";
        }

        /// <summary>
        /// The animation last confirmed with OK, or null.
        /// </summary>
        public KResourceInfo SelectResourceInfo { get; private set; }

        public string ButtonOKText
        {
            get { return button_OK.Text; }
            set { button_OK.Text = value; }
        }

        /// <summary>
        /// Reads and sets the search box text. Setting a different value raises TextChanged, which
        /// refills the list from the current model.
        /// </summary>
        public string ButtonSearchText
        {
            get { return textBox_Search.Text; }
            set { textBox_Search.Text = value; }
        }

        public void OnlyAni()
        {
            m_bShowAni = true;
            m_bShowFaceAni = false;
        }

        public void OnlyFaceAni()
        {
            m_bShowAni = false;
            m_bShowFaceAni = true;
        }

        public void DisableSelectModel()
        {
            button_SelectModel.Enabled = false;
        }

        /// <summary>
        /// Replaces the model and refills the list; null clears it.
        /// </summary>
        public void Init(KModelAniInfo info)
        {
            m_Info = info;
            FillList();
        }

        private void FillList()
        {
            // Updates are suspended so the clear and the many adds redraw once. Body animations
            // are listed before face ones.
            listBox_Ani.BeginUpdate();
            listBox_Ani.Items.Clear();
            if (m_Info != null)
            {
                if (m_bShowAni)
                    AddResources(m_Info.AniPack, null);
                if (m_bShowFaceAni)
                    AddResources(m_Info.FaceAniPack, m_Info.FaceAniFilters);
            }
            listBox_Ani.EndUpdate();
        }

        /// <summary>
        /// Branch packs contribute only through their leaves; each leaf is looked up as a resource.
        /// </summary>
        private void AddResources(KResourcePack pack, List<string> filters)
        {
            if (pack == null)
                return;
            if (pack.IsHaveSub())
            {
                foreach (KResourcePack sub in pack.Nodes.Values)
                    AddResources(sub, filters);
                return;
            }

            KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
            // A leaf with no resource or no name is skipped.
            if (info == null || info.Name == null)
                return;
            // The search is a case-sensitive substring test: "run" matches "run_01" but not
            // "Run_01". An empty box lets everything through.
            if (textBox_Search.Text != "" && !info.Name.Contains(textBox_Search.Text))
                return;
            // A name passes if it contains any filter; for example, filter "F1" keeps "F1_smile".
            // A null or empty filter list, as used for the body pack, lets all names through.
            if (filters != null && filters.Count > 0 && !filters.Exists(f => info.Name.Contains(f)))
                return;
            listBox_Ani.Items.Add(info);
        }

        private void textBox_Search_TextChanged(object sender, EventArgs e)
        {
            FillList();
        }

        private void button_SelectModel_Click(object sender, EventArgs e)
        {
            // With no subscriber the button does nothing.
            if (SelectModelEvent != null)
                SelectModelEvent(this, new ResouceSelectEvent(OnModelSelected));
        }

        private void OnModelSelected(object sender, ResourceSelectEventArgs e)
        {
            // Any value that is not a KModelAniInfo is ignored and the current list stays.
            KModelAniInfo info = e.Value as KModelAniInfo;
            if (info != null)
                Init(info);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            KResourceInfo info = listBox_Ani.SelectedItem as KResourceInfo;
            // Without a selection, OK does nothing and the form stays open.
            if (info == null)
                return;
            SelectResourceInfo = info;
            if (SelectEvent != null)
                SelectEvent(this, new ResourceSelectEventArgs(info, null));
            if (IsOKButtonCloseForm)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
