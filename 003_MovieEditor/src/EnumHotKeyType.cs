/*
 * Numbers the editor's hot-key actions from 0 in declaration order.
 */
using System.Windows;
using System.Windows.Controls;
using MovieEditor.DataLayer;
using System.Windows.Threading;
using MovieEditor.TimeLine;

namespace MovieEditor
{
    //2017.10.20 HotKeys
    public enum EnumHotKeyType
    {
        /// <summary>
        /// Values are implicit, so EHKT_Count equals the number of hot keys (15) only while new
        /// entries go before it.
        /// </summary>
        EHKT_SaveFile = 0,
        EHKT_Undo,
        EHKT_Redo,
        EHKT_PlayPause,
        EHKT_Stop,
        EHKT_ZoomToActor,
        EHKT_SetKey,
        EHKT_MiddleMap,
        EHKT_MoveAction,
        EHKT_Command,
        EHKT_MinishGizmo,
        EHKT_MagnifyGizmo,
        EHKT_CamareUp,
        EHKT_CamareDown,
        EHKT_ChangeCoordMode, //每个UI控件可以在这里增加一个
        EHKT_Count //作为检查的上限条目
    };
}
