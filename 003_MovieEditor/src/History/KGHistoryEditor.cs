/*
 * Lists the edit operations the history records and the undo or redo direction.
 */
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;

namespace MovieEditor.History
{
    public enum EDIT_OPERATION
    {
        ADD_OBJECT,
        DEL_OBJECT,
        ADD_ACTION,
        DEL_ACTION,
        RC_VALUE_CHANGED,
        CHANGED_VALUE,
        PACK_OBJECT,
        UNPACK_OBJECT,
        GROUP,
        PACK_ACTION,
        UNPACK_ACTION,
    };

    
    public enum EDIT_UNDO_REDO_TYPE
    {
        HET_UNDO,
        HET_REDO,
        /// <summary>
        /// UNDO is an alias of HET_UNDO (both 0), so the enum has only two distinct values.
        /// </summary>
        UNDO = HET_UNDO,
    };
  
}
