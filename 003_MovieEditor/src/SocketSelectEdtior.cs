/*
 * Lets the user pick either a socket or a bone on an element, depending on the bind type, and
 * stores the chosen name in the same field for both cases. The dialog runs inside the constructor.
 * SelectSuccess tells whether SocketName holds a choice.
 */
using MovieEditor.DataLayer;
using System.Windows.Forms;

namespace MovieEditor
{
    public class SocketSelectEdtior
    {
        string m_strSocketName = "";
        bool m_bSelectSuccess = false;

        public string SocketName 
        {
            get 
            {
                return m_strSocketName;
            }
        }

        public bool SelectSuccess 
        {
            get 
            {
                return m_bSelectSuccess;
            }
        }

        public SocketSelectEdtior(uint nElementID, EnumBindType bindType)
        {
            // A bind type other than socket or bone opens nothing, which leaves SelectSuccess
            // false and SocketName empty.
            if (bindType == EnumBindType.BIND_SOCKET)
            {
                ShowSocketSelectPanel(nElementID);
            }
            else if (bindType == EnumBindType.BIND_BONE)
            {
                ShowBoneSelectPanel(nElementID);
            }
        }

        void ShowSocketSelectPanel(uint nElementID)
        {
            SocketSelectPanel panel = new SocketSelectPanel(nElementID);

            if (panel.ShowDialog() == DialogResult.OK)
            {
                m_strSocketName = panel.SocketName;
                m_bSelectSuccess = true;
            }
        }

        void ShowBoneSelectPanel(uint nElementID)
        {
            BoneSelectPlane panel = new BoneSelectPlane(nElementID);

            if (panel.ShowDialog() == DialogResult.OK)
            {
                // The bone name goes into the same field as a socket name, so callers read
                // SocketName in either case.
                m_strSocketName = panel.SelectedBone;
                m_bSelectSuccess = true;
            }
        }
    }
}
