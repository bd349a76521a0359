using System.Collections.Generic;

namespace MovieEditor.ObjectPack
{
    /// <summary>
    /// The "move to" dialog of ElementHierarchyPanel: picks the new parent among the plot's
    /// objects, the moved ones left out; "Empty" (uint.MaxValue) moves them to the top level.
    /// </summary>
    public class ElementHierarchySelectPanel : KObjSelectPanel
    {
        public uint m_SelectID { get { return SelectElementID; } }

        public void Init(List<uint> listMove)
        {
            EnableSelectedAll();
            InitList(listMove);
        }
    }
}
