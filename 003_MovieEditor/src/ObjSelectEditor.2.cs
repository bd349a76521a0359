/*
 * Shows an object picker limited to the given object types as soon as it is constructed, and
 * reports the chosen element ID. The single-type constructor wraps its type in a one-item list and
 * shares ShowSelectDialog with the list constructor.
 */
using System.Collections.Generic;

namespace MovieEditor
{
    public class ObjSelectEditor
    {
        /// <summary>
        /// The ID stays 0xFFFFFFFF when the dialog is cancelled, so callers test bSelectSuccess
        /// rather than the ID.
        /// </summary>
        uint m_nElementID = 0xFFffFFff;
        public uint SelectedElementID { get { return m_nElementID; } }

        //是否成功选中
        private bool m_bSelectSuccess = false;
        public bool bSelectSuccess { get { return m_bSelectSuccess; } }
        public ObjSelectEditor(EnumObjectType eObjectType)
        {
            List<EnumObjectType> nlist = new List<EnumObjectType>();
            nlist.Add(eObjectType);
            ShowSelectDialog(nlist);
        }        

        public ObjSelectEditor(List<EnumObjectType> listObjectType)
        {
            ShowSelectDialog(listObjectType);
        }

        private void ShowSelectDialog(List<EnumObjectType> listObjectType)
        {
            KObjSelectPanel objPanel = new KObjSelectPanel();
            foreach (EnumObjectType eType in listObjectType)
            {
                objPanel.EnableSelected(eType, true);
            }

            // The picker's list is built only after every requested type is enabled.
            objPanel.InitList(null);
            if (objPanel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_nElementID = objPanel.SelectElementID;
                m_bSelectSuccess = true;
            }
        }
    }
}
