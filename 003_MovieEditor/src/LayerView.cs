/*
 * Keeps a list view of the engine's layers, with each row's Tag holding its layer ID, and routes
 * the buttons to LayerHelper calls on the selected row. Calls that change layers or their
 * membership rebuild the list afterwards, so names and element counts stay current; select, show
 * and hide leave the list as it is. The scene's selected elements are read from MainForm's scene
 * form at the moment a button is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieEditor
{
    /// <summary>
    /// Scene layer window opened from MainForm's Layer button: lists the engine's layers through
    /// LayerHelper and adds, renames, removes, shows, hides and selects them, and moves the scene's
    /// selected elements in and out of a layer.
    /// </summary>
    public class LayerView : Office2007Form
    {
        private MainForm m_MainForm;
        private ListView listView_Layer;
        private TextBox textBox_LayerName;
        private FlowLayoutPanel panel_Buttons;

        public LayerView(MainForm mainForm)
        {
            m_MainForm = mainForm;
            InitializeComponent();
            RefreshLayers();
        }

        private void InitializeComponent()
        {
            listView_Layer = new ListView();
            textBox_LayerName = new TextBox();
            panel_Buttons = new FlowLayoutPanel();

            listView_Layer.Dock = DockStyle.Fill;
            listView_Layer.View = View.Details;
            listView_Layer.FullRowSelect = true;
            listView_Layer.HideSelection = false;
            listView_Layer.MultiSelect = false;
            listView_Layer.Columns.Add("Layer", 160);
            listView_Layer.Columns.Add("Elements", 70);
            listView_Layer.SelectedIndexChanged += new EventHandler(listView_Layer_SelectedIndexChanged);

            textBox_LayerName.Dock = DockStyle.Top;

            panel_Buttons.Dock = DockStyle.Bottom;
            panel_Buttons.Height = 64;
            AddButton("Add", button_Add_Click);
            AddButton("Rename", button_Rename_Click);
            AddButton("Remove", button_Remove_Click);
            AddButton("Add Selected", button_AddSelected_Click);
            AddButton("Remove Selected", button_RemoveSelected_Click);
            AddButton("Select", button_Select_Click);
            AddButton("Show", button_Show_Click);
            AddButton("Hide", button_Hide_Click);

            Controls.Add(listView_Layer);
            Controls.Add(textBox_LayerName);
            Controls.Add(panel_Buttons);
            ClientSize = new System.Drawing.Size(330, 360);
            Name = "LayerView";
            Text = "Layer";
        }

        /// <summary>
        /// Buttons flow into the bottom panel in the order they are added and wrap inside its
        /// 64-pixel height.
        /// </summary>
        private void AddButton(string strText, EventHandler onClick)
        {
            Button button = new Button();
            button.Text = strText;
            button.AutoSize = true;
            button.Click += onClick;
            panel_Buttons.Controls.Add(button);
        }

        /// <summary>
        /// Rebuilding clears the list, so the row selection is lost after each change.
        /// </summary>
        public void RefreshLayers()
        {
            listView_Layer.Items.Clear();
            foreach (LayerInfo info in LayerHelper.GetAllLayerInfo())
            {
                ListViewItem item = new ListViewItem(info.strLayerName);
                item.SubItems.Add(info.lstElementID.Count.ToString());
                item.Tag = info.uLayerID;
                listView_Layer.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns false, with ID 0, when no row is selected; MultiSelect is off, so the first
        /// selected item is the only one.
        /// </summary>
        private bool GetSelectedLayer(out UInt32 uLayerID)
        {
            uLayerID = 0;
            if (listView_Layer.SelectedItems.Count == 0)
                return false;
            // The unbox needs the Tag to be a UInt32, which RefreshLayers sets on every row.
            uLayerID = (UInt32)listView_Layer.SelectedItems[0].Tag;
            return true;
        }

        /// <summary>
        /// Copies the selection into a new list; with no scene form or no selection, it gives an
        /// empty list.
        /// </summary>
        private List<UInt32> GetSceneSelection()
        {
            if (m_MainForm.sceneform == null || m_MainForm.sceneform.SelectedElements == null)
                return new List<UInt32>();
            return new List<UInt32>(m_MainForm.sceneform.SelectedElements);
        }

        private void listView_Layer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Puts the selected layer's name in the text box, ready to be edited for Rename.
            if (listView_Layer.SelectedItems.Count > 0)
                textBox_LayerName.Text = listView_Layer.SelectedItems[0].Text;
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is ignored, and the name passed on is trimmed.
            if (textBox_LayerName.Text.Trim() == "")
                return;
            LayerHelper.AddLayer(textBox_LayerName.Text.Trim());
            RefreshLayers();
        }

        private void button_Rename_Click(object sender, EventArgs e)
        {
            UInt32 uLayerID;
            if (!GetSelectedLayer(out uLayerID) || textBox_LayerName.Text.Trim() == "")
                return;
            LayerHelper.RenameLayer(uLayerID, textBox_LayerName.Text.Trim());
            RefreshLayers();
        }

        private void button_Remove_Click(object sender, EventArgs e)
        {
            UInt32 uLayerID;
            if (!GetSelectedLayer(out uLayerID))
                return;
            LayerHelper.RemoveLayer(uLayerID);
            RefreshLayers();
        }

        private void button_AddSelected_Click(object sender, EventArgs e)
        {
            UInt32 uLayerID;
            if (!GetSelectedLayer(out uLayerID))
                return;
            // With nothing selected in the scene, an empty list is passed.
            LayerHelper.AddActorToLayer(uLayerID, GetSceneSelection());
            RefreshLayers();
        }

        private void button_RemoveSelected_Click(object sender, EventArgs e)
        {
            UInt32 uLayerID;
            if (!GetSelectedLayer(out uLayerID))
                return;
            LayerHelper.RemoveActorFormLayer(uLayerID, GetSceneSelection());
            RefreshLayers();
        }

        private void button_Select_Click(object sender, EventArgs e)
        {
            UInt32 uLayerID;
            // Select, Show and Hide change no layer membership, so the list is not rebuilt.
            if (GetSelectedLayer(out uLayerID))
                LayerHelper.SelectActorInLayer(uLayerID);
        }

        private void button_Show_Click(object sender, EventArgs e)
        {
            UInt32 uLayerID;
            if (GetSelectedLayer(out uLayerID))
                LayerHelper.ShowLayerElement(uLayerID);
        }

        private void button_Hide_Click(object sender, EventArgs e)
        {
            UInt32 uLayerID;
            if (GetSelectedLayer(out uLayerID))
                LayerHelper.HideLayerElement(uLayerID);
        }
    }
}
