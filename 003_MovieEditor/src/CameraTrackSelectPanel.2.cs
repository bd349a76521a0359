/*
 * Lists the actions of an element whose type matches the requested action type, one flat tree node
 * per action, with each node keeping the action's ID in its Tag. The constructor builds the
 * controls and then fills the tree. Double-clicking a node stores that ID in SelectID, sets
 * DialogResult to OK and closes the form, so after an OK result SelectID holds the chosen action's
 * ID.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    /// <summary>
    /// 选择摄像机轨道窗口
    /// </summary>
    public class CameraTrackSelectPanel : Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.AdvTree.AdvTree advTree_Camera;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        
        public uint SelectID
        {
            get { return m_uSelectID; }
            set { m_uSelectID = value; }
        }
        /// <summary>
        /// Starts at uint.MaxValue and keeps that value unless a node is double-clicked.
        /// </summary>
        uint m_uSelectID = 0xFFFFFFFF;

        public CameraTrackSelectPanel(KElement CurElement, EnumActionType ActionType)
        {
            InitializeComponent();
            FillCameraTrack(CurElement, ActionType);
        }
        private void FillCameraTrack(KElement CurElement, EnumActionType ActionType)
        {
            // Clearing first means a refill never duplicates nodes.
            advTree_Camera.Nodes.Clear();
            //... 首先填装摄像机轨道
            KAction[] Actions = CurElement.Actions;
            foreach (KAction eAction in Actions)
            {
                // Only matching actions become nodes; if none match, the tree stays empty and
                // nothing can be chosen.
                if (eAction.Type != ActionType) continue;

                Node node = new Node();
                node.Text = eAction.Text;
                node.Name = eAction.Name;
                node.Tag = eAction.ID;
                this.advTree_Camera.Nodes.Add(node);
            }
        }

        private void advTree_Camera_DoubleClick(object sender, EventArgs e)
        {
            if (advTree_Camera.SelectedNode == null) return;

            // The unboxing cast requires Tag to hold a boxed uint, as stored from eAction.ID in
            // FillCameraTrack.
            m_uSelectID = (uint)advTree_Camera.SelectedNode.Tag;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraTrackSelectPanel));
            this.advTree_Camera = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Camera)).BeginInit();
            this.SuspendLayout();
            // 
            // advTree_Camera
            // 
            resources.ApplyResources(this.advTree_Camera, "advTree_Camera");
            this.advTree_Camera.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Camera.AllowDrop = true;
            this.advTree_Camera.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTree_Camera.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_Camera.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTree_Camera.Name = "advTree_Camera";
            this.advTree_Camera.NodesConnector = this.nodeConnector1;
            this.advTree_Camera.NodeStyle = this.elementStyle1;
            this.advTree_Camera.NodeStyleSelected = this.elementStyle2;
            this.advTree_Camera.PathSeparator = ";";
            this.advTree_Camera.SelectionBox = false;
            this.advTree_Camera.Styles.Add(this.elementStyle1);
            this.advTree_Camera.Styles.Add(this.elementStyle2);
            this.advTree_Camera.DoubleClick += new System.EventHandler(this.advTree_Camera_DoubleClick);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // CameraTrackSelectPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.advTree_Camera);
            this.DoubleBuffered = true;
            this.Name = "CameraTrackSelectPanel";
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Camera)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
