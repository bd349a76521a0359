/*
 * A dialog that builds a binding between a target element and a source. The source is either a
 * scene element or a resource from the resource browser, and the dialog also collects a bind type
 * (socket, bone or none) and a socket or bone name. SetMode supplies the target before the form is
 * shown. The two pick buttons fill either m_BindElementId or m_ResourceInfo, and each pick clears
 * the other. The confirm button validates the choices and closes with OK, after which callers read
 * the public getters. While shown, the form is registered as a view with PlotDataManager, and
 * UpdateView resets a target or source whose element is removed elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using ResourcePack;

namespace MovieEditor
{
    public partial class CreateActionBind : DevComponents.DotNetBar.Office2007Form, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// uint.MaxValue marks "no element" for both IDs; the removal handler, the validation and
        /// the getters all compare against it.
        /// </summary>
        private uint m_BindElementId = uint.MaxValue;
        private uint m_TargetElementID = uint.MaxValue;
        /// <summary>
        /// True when the source was picked from the scene, false when it came from the resource
        /// browser; buttonX1_Click uses it to decide whether m_BindElementId or m_ResourceInfo must
        /// be set.
        /// </summary>
        private bool m_bSelectBindFromSceneObj;
        /// <summary>
        /// Starts as socket to match the socket radio button the designer checks by default; after
        /// that, the radio handlers keep it in step.
        /// </summary>
        private EnumBindType m_BindTye = EnumBindType.BIND_SOCKET;
        private string m_SocketName = string.Empty;
        private string m_BindMeshName = string.Empty;
        /// <summary>
        /// Non-null only when the last source pick was a resource, since a scene pick sets it back
        /// to null.
        /// </summary>
        private KResourceInfo m_ResourceInfo;
        private List<string> m_listSocket = new List<string>();
        /// <summary>
        /// Set in Shown and cleared in FormClosing, so IsShow reports whether the form is currently
        /// registered as a view.
        /// </summary>
        private bool m_bShown = false;

        public CreateActionBind()
        {
            InitializeComponent();
        }

        public bool IsShow
        {
            get { return m_bShown; }
        }

        /// <summary>
        /// Only events raised by other senders are handled, so changes this form raises itself are
        /// not processed again here.
        /// </summary>
        public void UpdateView(Object pSender, PlotEventArg e)
        { 
            if (pSender != this)
            {
                if (e.EventId == ViewEventId.ObjectRemoved)
                {
                    OnObjectRemoved(e);
                }
                if (e.EventId == ViewEventId.ElementsSelected)
                {
                    OnElementSelected(e);
                }
            }
        }

        /// <summary>
        /// Compares the removed element's ID with the target first and then with the bind source,
        /// and resets the one that matches to uint.MaxValue with its label back to the placeholder;
        /// other removals are ignored.
        /// </summary>
        private void OnObjectRemoved(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement pElement = e.Param1 as KElement;
                if (pElement.ID == m_TargetElementID)
                {
                    m_TargetElementID = uint.MaxValue;
                    labelX_TargetName.Text = "No Object";
                }
                else if (pElement.ID == m_BindElementId)
                {
                    m_BindElementId = uint.MaxValue;
                    labelX_BindName.Text = "No Object";
                }
            }
        }

        private void OnElementSelected(PlotEventArg e)
        {
            ElementsSelectedParam pParam = e.Param1 as ElementsSelectedParam;
            if (pParam.listSelectElements.Count < 1)
            {
                return;
            }
            KElement pSelectElement = PlotDataManager.Instance.GetElement(pParam.listSelectElements[0]);
        }

        private void button_SelectObjForBind_Click(object sender, EventArgs e)
        {
            // Object types offered by the selection editor: the enum's default value plus the
            // player and three light types.
            List<EnumObjectType> listType = new List<EnumObjectType>
            {
                default(EnumObjectType),
                EnumObjectType.MOT_PLAYER,
                EnumObjectType.MOT_POINTLIGHT,
                EnumObjectType.MOT_DIRECTIONALLIGHT,
                EnumObjectType.MOT_SPOTLIGHT
            };
            ObjSelectEditor pEditor = new ObjSelectEditor(listType);
            // A successful pick is rejected with a message if it equals the current target, so
            // source and target stay distinct.
            if (pEditor.bSelectSuccess)
            {
                if (pEditor.SelectedElementID != uint.MaxValue)
                {
                    if (pEditor.SelectedElementID == m_TargetElementID)
                    {
                        string szText = "目标跟源不能是同一个";
                        MessageBox.Show(szText);
                        return;
                    }
                }

                // Re-picking the element that is already bound returns early and keeps the current
                // source state as it is.
                if (m_BindElementId == pEditor.SelectedElementID)
                {
                    return;
                }
                m_BindElementId = pEditor.SelectedElementID;
                KElement pElement = PlotDataManager.Instance.PlotData.GetElement(m_BindElementId);
                labelX_BindName.Text = pElement.MovieObject.Text;

                // A scene pick replaces any resource pick, so the resource is dropped and the flag
                // switched to scene.
                m_ResourceInfo = null;
                m_bSelectBindFromSceneObj = true;
            }
        }

        private void button_SelectResourceForBind_Click(object sender, EventArgs e)
        {
            ResourceExplorer.ResourceBrower pEditor = new ResourceExplorer.ResourceBrower(EngineLayer.atlEngine,
                                                                    EditorLayer.StartupPath, EditorLayer.RootDir);
            // These EnableResource entries and the root pack are set before InitResourceBrower and
            // ShowDialog are called.
            pEditor.EnableResource[4] = true;
            pEditor.EnableResource[2] = true;
            pEditor.EnableResource[7] = false;
            pEditor.EnableResource[8] = true;
            pEditor.EnableResource[11] = true;
            pEditor.EnableResource[10] = true;
            pEditor.AddPack(ResourceHelper.Instance.RootResourcePack, false);

            pEditor.InitResourceBrower();

            if (pEditor.ShowDialog() == DialogResult.OK)
            {
                // A resource pick replaces any scene pick: the element ID goes back to
                // uint.MaxValue and the flag to false.
                m_ResourceInfo = pEditor.SelectedResource;
                m_bSelectBindFromSceneObj = false;
                labelX_BindName.Text = m_ResourceInfo.Name;

                m_BindElementId = uint.MaxValue;
            }
        }

        private void CreateActionBind_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bShown = false;
            // Pairs with AddView in Shown, so the manager stops passing events to UpdateView once
            // the form closes.
            MovieEditor.DataLayer.PlotDataManager.Instance.RemoveView(this);
        }

        private void CreateActionBind_Shown(object sender, EventArgs e)
        {
            m_bShown = true;
            MovieEditor.DataLayer.PlotDataManager.Instance.AddView(this);
        }

        public uint BindElementID
        {
            get { return m_BindElementId; }
        }
        public uint TargetElementID
        {
            get { return m_TargetElementID; }
        }

        public string SocketName
        {
            get { return m_SocketName; }
        }

        public string BindMeshName
        {
             get { return m_BindMeshName; }
        }

        public EnumBindType BindType
        {
            get { return m_BindTye; }
        }

        //设置模式
        public void SetMode(bool bDialog, uint uElementId, string objName)
        {
            buttonX1.Visible = bDialog;
            m_TargetElementID = uElementId;
            labelX_TargetName.Text = objName;
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Checks run in order, first the target and then whichever source
            // m_bSelectBindFromSceneObj selects; any failure shows a message and leaves the form
            // open.
            if (m_TargetElementID == uint.MaxValue)
            {
                String szText = "没有选择目标";
                MessageBox.Show(szText);
                return;
            }
            if (!m_bSelectBindFromSceneObj)
            {
                if (m_ResourceInfo == null)
                {
                    String szText = "没有选择源";
                    MessageBox.Show(szText);
                    return;
                }
            }
            else
            {
                if (m_BindElementId == uint.MaxValue)
                {
                    String szText = "没有选择源";
                    MessageBox.Show(szText);
                    return;
                }
            }

            // Only a resource source sets BindMeshName, to the resource's Path; with a scene
            // source it keeps whatever value it held before.
            if (m_ResourceInfo != null)
            {
                m_BindMeshName = m_ResourceInfo.Path;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // Which picker opens depends on the checked radio button, and both store their result
            // in m_SocketName and show its readable name; with None checked nothing happens, and
            // cancelling keeps the previous name.
            if (radioButton_Socket.Checked)
            {
                SocketSelectPanel pSocketSelect = new SocketSelectPanel(m_TargetElementID);
                if (pSocketSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_SocketName = pSocketSelect.SocketName;
                    textBoxSelectName.Text = EditorConfig.Instance.GetBoneReadableName(m_SocketName);
                }
            }
            else if (radioButton_Bone.Checked)
            {
                BoneSelectPlane pBoneSelect = new BoneSelectPlane(m_TargetElementID);
                if (pBoneSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_SocketName = pBoneSelect.SelectedBone;
                    textBoxSelectName.Text = EditorConfig.Instance.GetBoneReadableName(m_SocketName);
                }
            }
        }

        private void radioButton_Socket_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Socket.Checked)
            {
                // Checking the socket type opens the picker at once; the picker chooses by radio
                // state, not by m_BindTye, so the order of these two lines does not change which
                // picker opens.
                buttonSelect_Click(sender, e);
                m_BindTye = EnumBindType.BIND_SOCKET;
            }
        }

        private void radioButton_Bone_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Bone.Checked)
            {
                buttonSelect_Click(sender, e);
                m_BindTye = EnumBindType.BIND_BONE;
            }
        }

        private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNone.Checked)
            {
                // None clears the socket name and shows the button's own caption in the read-only
                // text box.
                m_BindTye = EnumBindType.BIND_NONE;
                m_SocketName = "";
                textBoxSelectName.Text = radioButtonNone.Text;
            }
        }


    }
}
