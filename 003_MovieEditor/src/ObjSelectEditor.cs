/*
 * Shows an object-picker panel limited to the given object types, optionally under a parent ID,
 * and exposes the chosen element ID along with whether a choice was made. Both constructors run
 * the dialog immediately, so the results can be read right after construction.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MovieEditor
{
    public class ObjSelectEditor
    {
        bool m_bSelectSuccess;
        /// <summary>
        /// Stays 0xffffffff unless the panel returns OK, so bSelectSuccess should be checked before
        /// this ID is used.
        /// </summary>
        uint m_nElementID = 0xffffffff;

        public uint SelectedElementID 
        {
            get 
            {
                return m_nElementID; 
            } 
        }

        public bool bSelectSuccess 
        {
            get 
            {
                return m_bSelectSuccess; 
            } 
        }

        /// <summary>
        /// The single-type form wraps its type in a one-item list and then follows the same path as
        /// the list form.
        /// </summary>
        public ObjSelectEditor(EnumObjectType eObjectType, uint uParentID = uint.MaxValue)
        {
            List<EnumObjectType> objTypeList = new List<EnumObjectType>();
            objTypeList.Add(eObjectType);

            ShowSelectDialog(objTypeList, uParentID);
        }

        public ObjSelectEditor(List<EnumObjectType> listObjectType, uint uParentID = uint.MaxValue)
        {
            ShowSelectDialog(listObjectType, uParentID);
        }

        void ShowSelectDialog(List<EnumObjectType> listObjectType, uint uParentID = uint.MaxValue)
        {
            KObjSelectPanel panel = new KObjSelectPanel(uParentID);
            // Every listed type is enabled before InitList builds the list, and types that are not
            // listed stay disabled.
            foreach (EnumObjectType eType in listObjectType)
            {
                panel.EnableSelected(eType, true);
            }

            panel.InitList();

            if (panel.ShowDialog() == DialogResult.OK)
            {
                m_nElementID = panel.SelectElementID;
                m_bSelectSuccess = true;
            }
        }
    }
}
