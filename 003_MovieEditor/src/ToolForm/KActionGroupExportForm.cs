/*
 * A dialog that builds an action-group export from two lists and sends it to the editor engine as
 * one packed buffer. The first list holds the selected element's actions, with some action types
 * filtered out; the second holds .mani files the user adds. Each tree node's Tag is the same KMani
 * object held in the matching list. Editing the start-frame box or the local-space box changes
 * that shared object, and deleting a node removes it from both the tree and the list. On export,
 * the file name, the consult element ID, the .mani entries and the action entries are written in
 * that order. The buffer is then handed to atlEditor.OnAction and freed.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using static MovieEditor.EngineLayer;
using MovieEditor.DataLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace MovieEditor.ToolForm
{
    public class KActionGroupExportForm : Office2007Form
    {
        /// <summary>
        /// One export entry, shared by both lists: action entries keep ManiName empty and set
        /// Action, while .mani entries set ManiName and leave Action null.
        /// </summary>
        public class KMani
        {
            private string m_strManiName;

            private int m_nStartFrame;

            private bool m_bLocalSpace;

            private KAction m_Action;

            public string ManiName
            {
                get
                {
                    return this.m_strManiName;
                }
                set
                {
                    this.m_strManiName = value;
                }
            }

            public int StartFrame
            {
                get
                {
                    return this.m_nStartFrame;
                }
                set
                {
                    this.m_nStartFrame = value;
                }
            }

            public bool LocalSpace
            {
                get
                {
                    return this.m_bLocalSpace;
                }
                set
                {
                    this.m_bLocalSpace = value;
                }
            }

            public KAction Action
            {
                get
                {
                    return this.m_Action;
                }
                set
                {
                    this.m_Action = value;
                }
            }

            /// <summary>
            /// Starts every entry at frame 0, not local space, with no name and no action; the
            /// creating code then overwrites the fields it needs.
            /// </summary>
            public KMani()
            {
                this.m_strManiName = "";
                this.m_nStartFrame = 0;
                this.m_bLocalSpace = false;
                this.m_Action = null;
            }
        }

        /// <summary>
        /// Element whose actions fill ActionList; it is also the element passed to the object-plot
        /// export and may be null.
        /// </summary>
        private KElement m_SelectElement;

        /// <summary>
        /// Optional element whose ID goes into the export buffer; when it is null, -1 is written
        /// instead.
        /// </summary>
        private KElement m_ConsultElement;

        /// <summary>
        /// Entries rebuilt from m_SelectElement by FillPlotActionList, in the same order as the
        /// nodes of advTree_ActionList.
        /// </summary>
        private List<KActionGroupExportForm.KMani> ActionList = new List<KActionGroupExportForm.KMani>();

        /// <summary>
        /// Entries added from chosen .mani files; the same path can be added more than once, giving
        /// separate entries.
        /// </summary>
        private List<KActionGroupExportForm.KMani> ManiList = new List<KActionGroupExportForm.KMani>();

        private IContainer components;

        private Button button_SelectObject;

        private LabelX label_ObjectText;

        private LabelX labelX5;

        private Button button_Apply;

        private SaveFileDialog saveFileDialog1;

        private OpenFileDialog openFileDialog1;

        private SplitContainer splitContainer1;

        private DevComponents.DotNetBar.TabControl tabControl1;

        private TabControlPanel tabControlPanel1;

        private TabItem tabItem1;

        private TabControlPanel tabControlPanel2;

        private TabItem tabItem2;

        private Button button_ExportActionGroup;

        private AdvTree advTree_ActionList;

        private NodeConnector nodeConnector1;

        private ElementStyle elementStyle1;

        private CheckBox checkBox_LocalSpace;

        private LabelX labelX1;

        private LabelX label_Consult;

        private Button button_Consult;

        private DevComponents.DotNetBar.Controls.TextBoxX textBox_StartFrame;

        private LabelX labelX3;

        private AdvTree advTree_ManiList;

        private NodeConnector nodeConnector2;

        private ElementStyle elementStyle2;

        private LabelX labelX2;

        private DevComponents.DotNetBar.Controls.TextBoxX textBox_ManiStartFrame;

        private CheckBox checkBox_ManiLocalSpace;

        private StatusStrip statusStrip1;

        private ToolStripStatusLabel toolStripStatusLabel1;

        private Bar bar1;

        private ButtonItem buttonItem_AddMani;

        private Bar bar2;

        private ButtonItem button_DeleteAction;

        private ButtonItem buttonItem_DeleteMani;

        private LabelX labelX4;

        private Button button_ExportObjectPlot;

        public KActionGroupExportForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick any object type; a returned ID equal to uint.MaxValue clears the
        /// selection.
        /// </summary>
        private void button_SelectObject_Click(object sender, EventArgs e)
        {
            KObjSelectPanel kObjSelectPanel = new KObjSelectPanel(4294967295u);
            // Enables every object type in the picker, unlike the consult picker, which enables
            // the actor type.
            kObjSelectPanel.EnableSelectedAll();
            kObjSelectPanel.InitList(null);
            if (kObjSelectPanel.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (kObjSelectPanel.SelectElementID != 4294967295u)
            {
                KElement element = PlotDataManager.Instance.GetElement(kObjSelectPanel.SelectElementID);
                this.AttachElement(element);
                return;
            }
            // Reached when the dialog returned OK with no element chosen, so the selection and the
            // action list are cleared.
            this.AttachElement(null);
        }

        private void button_Consult_Click(object sender, EventArgs e)
        {
            KObjSelectPanel kObjSelectPanel = new KObjSelectPanel(4294967295u);
            // Only the actor type is enabled here, so the consult element is picked from actors.
            kObjSelectPanel.EnableSelected(EnumObjectType.MOT_ACTOR, true);
            kObjSelectPanel.InitList(null);
            if (kObjSelectPanel.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (kObjSelectPanel.SelectElementID != 4294967295u)
            {
                KElement element = PlotDataManager.Instance.GetElement(kObjSelectPanel.SelectElementID);
                this.AttachConsultElement(element);
                return;
            }
            this.AttachConsultElement(null);
        }

        /// <summary>
        /// Changing the element always rebuilds the action list, so any start frames or local-space
        /// flags edited for the old list are lost.
        /// </summary>
        private void AttachElement(KElement CurElement)
        {
            if (CurElement == null)
            {
                this.label_ObjectText.Text = "None";
            }
            else
            {
                this.label_ObjectText.Text = CurElement.MovieObject.Text;
            }
            this.m_SelectElement = CurElement;
            this.FillPlotActionList();
        }

        /// <summary>
        /// The consult element is only stored and shown; nothing is refreshed, because it is read
        /// only at export time.
        /// </summary>
        private void AttachConsultElement(KElement CurElement)
        {
            this.m_ConsultElement = CurElement;
            if (CurElement == null)
            {
                this.label_Consult.Text = "None";
                return;
            }
            this.label_Consult.Text = CurElement.MovieObject.Text;
        }

        /// <summary>
        /// Clears both the tree and ActionList before refilling them, so the two stay
        /// index-aligned. With no element selected, both end up empty.
        /// </summary>
        private void FillPlotActionList()
        {
            this.advTree_ActionList.Nodes.Clear();
            this.ActionList.Clear();
            if (this.m_SelectElement == null)
            {
                return;
            }
            KAction[] actions = this.m_SelectElement.Actions;
            EnumObjectType type = this.m_SelectElement.MovieObject.Type;
            for (int i = 0; i < actions.Length; i++)
            {
                KAction kAction = actions[i];
                // A Bind action is kept only when its source element ID property is -1. A Bind
                // action with any other source ID is skipped, while actions of other types go on
                // to the next test.
                if (kAction.Type != EnumActionType.EAT_Bind || (int)kAction[EnumPropertyType.EPT_Action_Bind_SourceElementID] == -1)
                {
                    // Track, TrackCLK and TrackBlur actions are never listed, so they never reach
                    // the export.
                    if (kAction.Type != EnumActionType.EAT_Track && kAction.Type != EnumActionType.EAT_TrackCLK && kAction.Type != EnumActionType.EAT_TrackBlur)
                    {
                        KActionGroupExportForm.KMani kMani = new KActionGroupExportForm.KMani();
                        kMani.Action = kAction;
                        kMani.LocalSpace = false;
                        kMani.ManiName = "";
                        // Each entry starts from the action's own start frame. The user can then
                        // override it per entry without changing the action itself.
                        kMani.StartFrame = kAction.StartFrame;
                        Node node = new Node();
                        node.Name = kAction.Name;
                        node.Text = kAction.Text;
                        node.FullRowBackground = true;
                        // The Tag and the list hold the same KMani object, so edits made through
                        // the selected node show up in ActionList at export.
                        node.Tag = kMani;
                        this.advTree_ActionList.Nodes.Add(node);
                        this.ActionList.Add(kMani);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the selected entry into the editors. Setting the text and the checkbox raises
        /// their change handlers, which write the same values straight back.
        /// </summary>
        private void advTree_ActionList_Click(object sender, EventArgs e)
        {
            Node selectedNode = this.advTree_ActionList.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            KActionGroupExportForm.KMani kMani = selectedNode.Tag as KActionGroupExportForm.KMani;
            if (kMani == null)
            {
                return;
            }
            this.textBox_StartFrame.Text = kMani.StartFrame.ToString();
            this.checkBox_LocalSpace.Checked = kMani.LocalSpace;
        }

        /// <summary>
        /// Writes the typed frame into the selected entry whenever the text changes; with no node
        /// selected, the edit is dropped.
        /// </summary>
        private void textBox_StartFrame_TextChanged(object sender, EventArgs e)
        {
            Node selectedNode = this.advTree_ActionList.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            KActionGroupExportForm.KMani kMani = selectedNode.Tag as KActionGroupExportForm.KMani;
            if (kMani == null)
            {
                return;
            }
            try
            {
                // Text that does not parse as an int (for example "12a" or an empty box) throws,
                // and the catch leaves the previous StartFrame unchanged.
                int startFrame = int.Parse(this.textBox_StartFrame.Text);
                kMani.StartFrame = startFrame;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the checkbox state in whichever action node is selected at the moment of the
        /// change.
        /// </summary>
        private void checkBox_LocalSpace_CheckedChanged(object sender, EventArgs e)
        {
            Node selectedNode = this.advTree_ActionList.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            KActionGroupExportForm.KMani kMani = selectedNode.Tag as KActionGroupExportForm.KMani;
            if (kMani == null)
            {
                return;
            }
            kMani.LocalSpace = this.checkBox_LocalSpace.Checked;
        }

        /// <summary>
        /// The dialog result is not checked; each name returned in FileNames becomes a new entry at
        /// frame 0 with local space off.
        /// </summary>
        private void buttonItem_AddMani_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "noName (*.mani)|*.mani";
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.ShowDialog();
            string[] fileNames = this.openFileDialog1.FileNames;
            for (int i = 0; i < fileNames.Length; i++)
            {
                string fileName = fileNames[i];
                KActionGroupExportForm.KMani kMani = new KActionGroupExportForm.KMani();
                // The full path returned by the dialog is stored as the name; it is written into
                // the export buffer unchanged.
                kMani.ManiName = fileName;
                kMani.StartFrame = 0;
                kMani.Action = null;
                Node node = new Node();
                node.Text = kMani.ManiName;
                node.Name = fileName;
                node.FullRowBackground = true;
                node.Tag = kMani;
                this.advTree_ManiList.Nodes.Add(node);
                this.ManiList.Add(kMani);
            }
        }

        /// <summary>
        /// Mirrors the action-list click for the .mani tab, filling that tab's own start-frame box
        /// and checkbox.
        /// </summary>
        private void advTree_ManiList_Click_1(object sender, EventArgs e)
        {
            Node selectedNode = this.advTree_ManiList.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            KActionGroupExportForm.KMani kMani = selectedNode.Tag as KActionGroupExportForm.KMani;
            if (kMani == null)
            {
                return;
            }
            this.textBox_ManiStartFrame.Text = kMani.StartFrame.ToString();
            this.checkBox_ManiLocalSpace.Checked = kMani.LocalSpace;
        }

        /// <summary>
        /// As with the action list, text that does not parse is ignored and the entry keeps its
        /// last valid frame.
        /// </summary>
        private void textBox_ManiStartFrame_TextChanged(object sender, EventArgs e)
        {
            Node selectedNode = this.advTree_ManiList.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            KActionGroupExportForm.KMani kMani = selectedNode.Tag as KActionGroupExportForm.KMani;
            if (kMani == null)
            {
                return;
            }
            try
            {
                int startFrame = int.Parse(this.textBox_ManiStartFrame.Text);
                kMani.StartFrame = startFrame;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the .mani tab checkbox to the selected .mani entry only.
        /// </summary>
        private void checkBox_ManiLocalSpace_CheckedChanged(object sender, EventArgs e)
        {
            Node selectedNode = this.advTree_ManiList.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            KActionGroupExportForm.KMani kMani = selectedNode.Tag as KActionGroupExportForm.KMani;
            if (kMani == null)
            {
                return;
            }
            kMani.LocalSpace = this.checkBox_ManiLocalSpace.Checked;
        }

        /// <summary>
        /// Removes the node and its entry together, so the tree and ActionList stay in step;
        /// ActionList.Remove matches the same object referenced by the Tag.
        /// </summary>
        private void button_DeleteAction_Click(object sender, EventArgs e)
        {
            Node selectedNode = this.advTree_ActionList.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            KActionGroupExportForm.KMani item = selectedNode.Tag as KActionGroupExportForm.KMani;
            if (item == null)
            {
                return;
            }
            this.advTree_ActionList.Nodes.Remove(selectedNode);
            this.ActionList.Remove(item);
        }

        /// <summary>
        /// Same paired removal for the .mani tab; removing one of two entries with the same path
        /// leaves the other.
        /// </summary>
        private void buttonItem_DeleteMani_Click(object sender, EventArgs e)
        {
            Node selectedNode = this.advTree_ManiList.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            KActionGroupExportForm.KMani item = selectedNode.Tag as KActionGroupExportForm.KMani;
            if (item == null)
            {
                return;
            }
            this.advTree_ManiList.Nodes.Remove(selectedNode);
            this.ManiList.Remove(item);
        }

        /// <summary>
        /// FileName is reset to empty before the dialog opens, so an empty value afterwards means
        /// no file was chosen and nothing is exported.
        /// </summary>
        private void button_ExportActionGroup_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "ActionGroup (*.mani)|*.mani";
            this.saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            this.saveFileDialog1.FileName = "";
            this.saveFileDialog1.ShowDialog();
            if (this.saveFileDialog1.FileName == "")
            {
                return;
            }
            int nValue = -1;
            // Buffer size grows with both list counts. For 2 .mani entries and 3 actions: 532 +
            // 2*2*260 + 2*4*2 + 3*4*3 = 532 + 1040 + 16 + 36 = 1624. Each action adds 12 bytes,
            // matching the three ints written per action.
            AtlDataHelper atlDataHelper = new AtlDataHelper(532 + this.ManiList.Count * 2 * 260 + this.ManiList.Count * 4 * 2 + this.ActionList.Count * 4 * 3);
            atlDataHelper.CopyFrom(this.saveFileDialog1.FileName);
            if (this.m_ConsultElement != null)
            {
                nValue = (int)this.m_ConsultElement.ID;
            }
            // The consult ID is written even when no consult element is set, as -1, so the record
            // layout is fixed.
            atlDataHelper.CopyFrom(nValue);
            // Each count precedes its records so a reader knows how many entries follow.
            // Reordering these writes changes the layout the engine receives.
            atlDataHelper.CopyFrom(this.ManiList.Count);
            foreach (KActionGroupExportForm.KMani mani in this.ManiList)
            {
                atlDataHelper.CopyFrom(mani.ManiName);
                atlDataHelper.CopyFrom(mani.StartFrame);
                // Booleans are written as the ints 1 or 0.
                atlDataHelper.CopyFrom(mani.LocalSpace ? 1 : 0);
            }
            atlDataHelper.CopyFrom(this.ActionList.Count);
            foreach (KActionGroupExportForm.KMani actionEntry in this.ActionList)
            {
                // Every ActionList entry comes from FillPlotActionList, so Action is set here;
                // .mani entries, whose Action is null, are only in ManiList.
                atlDataHelper.CopyFrom((int)actionEntry.Action.ID);
                atlDataHelper.CopyFrom(actionEntry.StartFrame);
                atlDataHelper.CopyFrom(actionEntry.LocalSpace ? 1 : 0);
            }
            KMovieCommandArg data = default(KMovieCommandArg);
            data.nActionType  = (int)MOVIEEDITOR_ACTION_TYPE.ME_ACTION_ExportActionGroup;
            data.nBufferLength = atlDataHelper.Length;
            data.pbyBuffer = atlDataHelper.Ptr;
            // The engine receives the buffer length and pointer inside KMovieCommandArg, passed by
            // reference through the helper to atlEditor.OnAction.
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref data, new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(atlEditor.OnAction));
            // Frees the unmanaged buffer only after OnAction has returned, since data.pbyBuffer
            // points into it until then.
            atlDataHelper.FreeHGlobal();
        }

        /// <summary>
        /// Unlike the action-group export, this one runs only when the dialog returns OK, and it
        /// passes the current m_SelectElement.
        /// </summary>
        private void button_ExportObjectPlot_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "Object Plot (*.kmsc)|*.kmsc";
            this.saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            this.saveFileDialog1.FileName = "";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                CommandHelper.ExportObjectPlot(this.m_SelectElement, this.saveFileDialog1.FileName, false, false);
            }
        }

        /// <summary>
        /// Disposes the designer container that owns components such as the tab items, then lets
        /// the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and connects each button, tree, text box and checkbox event to the
        /// handlers above. It must run before any handler, because they read these controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MovieEditor.ToolForm.KActionGroupExportForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label_Consult = new DevComponents.DotNetBar.LabelX();
            this.button_Consult = new System.Windows.Forms.Button();
            this.button_ExportActionGroup = new System.Windows.Forms.Button();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.label_ObjectText = new DevComponents.DotNetBar.LabelX();
            this.button_SelectObject = new System.Windows.Forms.Button();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBox_StartFrame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.checkBox_LocalSpace = new System.Windows.Forms.CheckBox();
            this.advTree_ActionList = new DevComponents.AdvTree.AdvTree();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.button_DeleteAction = new DevComponents.DotNetBar.ButtonItem();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.textBox_ManiStartFrame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.checkBox_ManiLocalSpace = new System.Windows.Forms.CheckBox();
            this.advTree_ManiList = new DevComponents.AdvTree.AdvTree();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem_AddMani = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DeleteMani = new DevComponents.DotNetBar.ButtonItem();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.button_Apply = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.button_ExportObjectPlot = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_ActionList)).BeginInit();
            this.advTree_ActionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_ManiList)).BeginInit();
            this.advTree_ManiList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.labelX4);
            this.splitContainer1.Panel1.Controls.Add(this.labelX1);
            this.splitContainer1.Panel1.Controls.Add(this.label_Consult);
            this.splitContainer1.Panel1.Controls.Add(this.button_Consult);
            this.splitContainer1.Panel1.Controls.Add(this.button_ExportObjectPlot);
            this.splitContainer1.Panel1.Controls.Add(this.button_ExportActionGroup);
            this.splitContainer1.Panel1.Controls.Add(this.labelX5);
            this.splitContainer1.Panel1.Controls.Add(this.label_ObjectText);
            this.splitContainer1.Panel1.Controls.Add(this.button_SelectObject);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            componentResourceManager.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            componentResourceManager.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            this.label_Consult.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_Consult.ForeColor = System.Drawing.Color.Silver;
            componentResourceManager.ApplyResources(this.label_Consult, "label_Consult");
            this.label_Consult.Name = "label_Consult";
            componentResourceManager.ApplyResources(this.button_Consult, "button_Consult");
            this.button_Consult.FlatAppearance.BorderSize = 0;
            this.button_Consult.ForeColor = System.Drawing.Color.Silver;
            this.button_Consult.Name = "button_Consult";
            this.button_Consult.UseVisualStyleBackColor = true;
            this.button_Consult.Click += new System.EventHandler(this.button_Consult_Click);
            this.button_ExportActionGroup.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            componentResourceManager.ApplyResources(this.button_ExportActionGroup, "button_ExportActionGroup");
            this.button_ExportActionGroup.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ExportActionGroup.FlatAppearance.BorderSize = 0;
            this.button_ExportActionGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_ExportActionGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_ExportActionGroup.ForeColor = System.Drawing.Color.Silver;
            this.button_ExportActionGroup.Name = "button_ExportActionGroup";
            this.button_ExportActionGroup.UseVisualStyleBackColor = false;
            this.button_ExportActionGroup.Click += new System.EventHandler(this.button_ExportActionGroup_Click);
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            componentResourceManager.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            this.label_ObjectText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_ObjectText.ForeColor = System.Drawing.Color.Silver;
            componentResourceManager.ApplyResources(this.label_ObjectText, "label_ObjectText");
            this.label_ObjectText.Name = "label_ObjectText";
            componentResourceManager.ApplyResources(this.button_SelectObject, "button_SelectObject");
            this.button_SelectObject.FlatAppearance.BorderSize = 0;
            this.button_SelectObject.ForeColor = System.Drawing.Color.Silver;
            this.button_SelectObject.Name = "button_SelectObject";
            this.button_SelectObject.UseVisualStyleBackColor = true;
            this.button_SelectObject.Click += new System.EventHandler(this.button_SelectObject_Click);
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.CloseButtonPosition = DevComponents.DotNetBar.eTabCloseButtonPosition.Right;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(71, 71, 71);
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(43, 43, 43);
            this.tabControl1.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[]
            {
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(216, 220, 226), 0f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(180, 189, 199), 0.45f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(212, 217, 223), 0.45f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(235, 235, 235), 1f)
            });
            this.tabControl1.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tabControl1.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabControl1.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[]
            {
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1f)
            });
            this.tabControl1.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(90, 90, 90);
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabControl1.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[]
            {
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(247, 247, 247), 0.45f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(247, 247, 247), 0.45f),
                new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(247, 247, 247), 1f)
            });
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSeparator = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabItemSeparatorShade = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabItemText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            componentResourceManager.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ForeColor = System.Drawing.Color.Silver;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControlPanel1.Controls.Add(this.statusStrip1);
            this.tabControlPanel1.Controls.Add(this.textBox_StartFrame);
            this.tabControlPanel1.Controls.Add(this.labelX3);
            this.tabControlPanel1.Controls.Add(this.checkBox_LocalSpace);
            this.tabControlPanel1.Controls.Add(this.advTree_ActionList);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            componentResourceManager.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.toolStripStatusLabel1
            });
            componentResourceManager.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            componentResourceManager.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.textBox_StartFrame.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.textBox_StartFrame.Border.Class = "TextBoxBorder";
            this.textBox_StartFrame.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_StartFrame.ForeColor = System.Drawing.Color.Silver;
            componentResourceManager.ApplyResources(this.textBox_StartFrame, "textBox_StartFrame");
            this.textBox_StartFrame.Name = "textBox_StartFrame";
            this.textBox_StartFrame.TextChanged += new System.EventHandler(this.textBox_StartFrame_TextChanged);
            this.labelX3.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            componentResourceManager.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            componentResourceManager.ApplyResources(this.checkBox_LocalSpace, "checkBox_LocalSpace");
            this.checkBox_LocalSpace.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.checkBox_LocalSpace.Name = "checkBox_LocalSpace";
            this.checkBox_LocalSpace.UseVisualStyleBackColor = false;
            this.checkBox_LocalSpace.CheckedChanged += new System.EventHandler(this.checkBox_LocalSpace_CheckedChanged);
            this.advTree_ActionList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_ActionList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTree_ActionList.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_ActionList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree_ActionList.Controls.Add(this.bar2);
            componentResourceManager.ApplyResources(this.advTree_ActionList, "advTree_ActionList");
            this.advTree_ActionList.LicenseKey = "LICENSE_KEY_PLACEHOLDER";
            this.advTree_ActionList.Name = "advTree_ActionList";
            this.advTree_ActionList.NodesConnector = this.nodeConnector1;
            this.advTree_ActionList.NodeStyle = this.elementStyle1;
            this.advTree_ActionList.PathSeparator = ";";
            this.advTree_ActionList.Styles.Add(this.elementStyle1);
            this.advTree_ActionList.Click += new System.EventHandler(this.advTree_ActionList_Click);
            this.bar2.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            componentResourceManager.ApplyResources(this.bar2, "bar2");
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar2.IsMaximized = false;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[]
            {
                this.button_DeleteAction
            });
            this.bar2.Name = "bar2";
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabStop = false;
            this.button_DeleteAction.Name = "button_DeleteAction";
            componentResourceManager.ApplyResources(this.button_DeleteAction, "button_DeleteAction");
            this.button_DeleteAction.Click += new System.EventHandler(this.button_DeleteAction_Click);
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            componentResourceManager.ApplyResources(this.tabItem1, "tabItem1");
            this.tabControlPanel2.Controls.Add(this.textBox_ManiStartFrame);
            this.tabControlPanel2.Controls.Add(this.labelX2);
            this.tabControlPanel2.Controls.Add(this.checkBox_ManiLocalSpace);
            this.tabControlPanel2.Controls.Add(this.advTree_ManiList);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            componentResourceManager.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItem2;
            this.textBox_ManiStartFrame.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.textBox_ManiStartFrame.Border.Class = "TextBoxBorder";
            this.textBox_ManiStartFrame.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_ManiStartFrame.ForeColor = System.Drawing.Color.Silver;
            componentResourceManager.ApplyResources(this.textBox_ManiStartFrame, "textBox_ManiStartFrame");
            this.textBox_ManiStartFrame.Name = "textBox_ManiStartFrame";
            this.textBox_ManiStartFrame.TextChanged += new System.EventHandler(this.textBox_ManiStartFrame_TextChanged);
            this.labelX2.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            componentResourceManager.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            componentResourceManager.ApplyResources(this.checkBox_ManiLocalSpace, "checkBox_ManiLocalSpace");
            this.checkBox_ManiLocalSpace.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.checkBox_ManiLocalSpace.Name = "checkBox_ManiLocalSpace";
            this.checkBox_ManiLocalSpace.UseVisualStyleBackColor = false;
            this.checkBox_ManiLocalSpace.CheckedChanged += new System.EventHandler(this.checkBox_ManiLocalSpace_CheckedChanged);
            this.advTree_ManiList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_ManiList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTree_ManiList.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_ManiList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree_ManiList.Controls.Add(this.bar1);
            componentResourceManager.ApplyResources(this.advTree_ManiList, "advTree_ManiList");
            this.advTree_ManiList.LicenseKey = "LICENSE_KEY_PLACEHOLDER";
            this.advTree_ManiList.Name = "advTree_ManiList";
            this.advTree_ManiList.NodesConnector = this.nodeConnector2;
            this.advTree_ManiList.NodeStyle = this.elementStyle2;
            this.advTree_ManiList.PathSeparator = ";";
            this.advTree_ManiList.Styles.Add(this.elementStyle2);
            this.advTree_ManiList.Click += new System.EventHandler(this.advTree_ManiList_Click_1);
            this.bar1.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            componentResourceManager.ApplyResources(this.bar1, "bar1");
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[]
            {
                this.buttonItem_AddMani,
                this.buttonItem_DeleteMani
            });
            this.bar1.Name = "bar1";
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabStop = false;
            this.buttonItem_AddMani.Name = "buttonItem_AddMani";
            componentResourceManager.ApplyResources(this.buttonItem_AddMani, "buttonItem_AddMani");
            this.buttonItem_AddMani.Click += new System.EventHandler(this.buttonItem_AddMani_Click);
            this.buttonItem_DeleteMani.Name = "buttonItem_DeleteMani";
            componentResourceManager.ApplyResources(this.buttonItem_DeleteMani, "buttonItem_DeleteMani");
            this.buttonItem_DeleteMani.Click += new System.EventHandler(this.buttonItem_DeleteMani_Click);
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            componentResourceManager.ApplyResources(this.tabItem2, "tabItem2");
            this.button_Apply.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            componentResourceManager.ApplyResources(this.button_Apply, "button_Apply");
            this.button_Apply.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_Apply.FlatAppearance.BorderSize = 0;
            this.button_Apply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_Apply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_Apply.ForeColor = System.Drawing.Color.Silver;
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.UseVisualStyleBackColor = false;
            this.openFileDialog1.FileName = "openFileDialog1";
            this.button_ExportObjectPlot.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            componentResourceManager.ApplyResources(this.button_ExportObjectPlot, "button_ExportObjectPlot");
            this.button_ExportObjectPlot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ExportObjectPlot.FlatAppearance.BorderSize = 0;
            this.button_ExportObjectPlot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_ExportObjectPlot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_ExportObjectPlot.ForeColor = System.Drawing.Color.Silver;
            this.button_ExportObjectPlot.Name = "button_ExportObjectPlot";
            this.button_ExportObjectPlot.UseVisualStyleBackColor = false;
            this.button_ExportObjectPlot.Click += new System.EventHandler(this.button_ExportObjectPlot_Click);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            componentResourceManager.ApplyResources(this, "$this");
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.button_Apply);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            base.Name = "KActionGroupExportForm";
            base.ShowIcon = false;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_ActionList)).EndInit();
            this.advTree_ActionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_ManiList)).EndInit();
            this.advTree_ManiList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
