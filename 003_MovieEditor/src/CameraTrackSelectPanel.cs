/*
 * A modal picker that lists one element's actions of a single action type as flat tree nodes.
 * Double-clicking a node stores that action's ID in SelectID, sets DialogResult to OK and closes
 * the form. Callers read SelectID only after an OK result; otherwise it stays uint.MaxValue.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using MovieEditor.DataLayer;
namespace MovieEditor
{
    public partial class CameraTrackSelectPanel : DevComponents.DotNetBar.Office2007Form
    {
        public CameraTrackSelectPanel(KElement CurElement, EnumActionType ActionType)
        {
            InitializeComponent();
            this.FillCameraTrack(CurElement, ActionType);
        }
        private uint m_uSelectID = uint.MaxValue;
        public uint SelectID
        {
            get
            {
                return m_uSelectID;
            }
            set
            {
                m_uSelectID = value;
            }
        }
        void FillCameraTrack(KElement CurElement, EnumActionType ActionType)
        {
            this.advTree_Camera.Nodes.Clear();
            foreach (KAction temp in CurElement.Actions)
            {
                // Actions of other types are skipped, so the tree can be empty and nothing can
                // then be chosen.
                if (temp.Type == ActionType)
                {
                    DevComponents.AdvTree.Node cameraNode = new DevComponents.AdvTree.Node();
                    cameraNode.Text = temp.Text;
                    cameraNode.Name = temp.Name;
                    // The action ID is boxed into Tag. The double-click handler unboxes it with a
                    // uint cast, so the value stored here has to be a uint.
                    cameraNode.Tag = temp.ID;
                    this.advTree_Camera.Nodes.Add(cameraNode);
                }
            }
        }
        private void advTree_Camera_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no node selected does nothing and the dialog stays open.
            if (this.advTree_Camera.SelectedNode == null)
            {
                return;
            }
            Node AcotrNode = this.advTree_Camera.SelectedNode;
            //选择了动作
            m_uSelectID = (uint)AcotrNode.Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
