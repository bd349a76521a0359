/*
 * Lets the user pick a socket or a bone on an element, chosen by bind type, and exposes the picked
 * name. The constructor shows the matching modal panel. Both panels write the same m_strSocketName
 * field and set m_bSelectSuccess only on OK, so a bone choice is also read through SocketName.
 */
using System.Windows.Forms;
namespace MovieEditor
{
    /// <summary>
    /// 挂接点设置器
    /// </summary>
    public class SocketSelectEdtior
    {
        string m_strSocketName = "";
        /// <summary>
        /// 选择的挂点，如果没有选择，返回空串
        /// </summary>
        public string SocketName
        {
            get { return m_strSocketName; }
        }
        bool m_bSelectSuccess = false;
        /// <summary>
        /// 是否选择成功
        /// </summary>
        public bool SelectSuccess
        {
            get { return m_bSelectSuccess; }
        }

        public SocketSelectEdtior(uint nElementID, EnumBindType bindType)
        {
            // Bind types other than socket and bone open no panel, so SelectSuccess stays false
            // and SocketName stays empty.
            if (bindType == EnumBindType.BIND_SOCKET)
            {
                //绑定挂接点
                ShowSocketSelectPanel(nElementID);

            }
            else if (bindType == EnumBindType.BIND_BONE) 
            {
                //绑定骨骼
                ShowBoneSelectPanel(nElementID);
            }
        }

        /// <summary>
        /// 显示Socket选择面板
        /// </summary>
        private void ShowSocketSelectPanel(uint nElementID)
        {
            SocketSelectPanel socketpannel = new SocketSelectPanel(nElementID);
            if (socketpannel.ShowDialog() == DialogResult.OK)
            {
                m_strSocketName = socketpannel.SocketName;
                m_bSelectSuccess = true;
            }
        }


        /// <summary>
        /// 显示骨骼选择面板
        /// </summary>
        private void ShowBoneSelectPanel(uint nElementID)
        {            
            BoneSelectPlane boneSelect=new BoneSelectPlane(nElementID);
            if (boneSelect.ShowDialog() == DialogResult.OK)
            {
                // The bone name goes into the socket-name field, so one property serves both bind
                // types.
                m_strSocketName = boneSelect.SelectedBone;
                m_bSelectSuccess = true;
            }
        }
    }
}
