using MovieEditor.DataLayer;
using MovieEditor.TimeLine;

namespace MovieEditor.History
{


    
    public enum EDIT_UNDO_REDO_TYPE
    {
        HET_UNDO,
        HET_REDO,
    };
  
}
