/*
 * Numbers the input actions the scene view can carry out: camera and view moves, selection
 * modifiers, terrain height edits, touch-device keys, object jumps, gizmo states and plot
 * playback.
 */
using System.Windows.Controls;
using System.Windows;
using MovieEditor.Managers;
using MovieEditor.History;
using MovieEditor.DataLayer;
using ResourcePack;
using MovieEditor.Fbx;
using MovieEditor.LogicalInfo;
using System.Windows.Media.Media3D;


namespace MovieEditor
{
    public enum EXEACTION
    {
        /// <summary>
        /// Values are explicit and grouped in ranges with gaps (1–33, 50–53, 1001–1004, 2004,
        /// 2100–2103, 3000), so the numbers themselves matter; give new members an unused explicit
        /// value.
        /// </summary>
        ROTATE_CAMERA = 1,
        ZOOM_VIEW = 2,
        PAN_VIEW = 3,
        ROTATE_VIEW = 4,
        INVERT_ACTION = 5,
        GO_FORWARD = 6,
        GO_BACKWARD = 7,
        TURN_LEFT = 8,
        TURN_RIGHT = 9,
        MOV_LEFT = 10,
        MOV_RIGHT  = 11,
        CAM_CIRCLE = 12,
        JUMP = 13,
        TURN_LEFT_VIEW_FOLLOWED = 14,
        TURN_RIGHT_VIEW_FOLLOWED = 15,
        PRESURE = 16,
        INNER_CIRCLE = 17,
        OUTTER_CIRCLE = 18,
        LEFE_KEY_DOWN = 19,
        SELECTION_ADD = 20,
        SELECTION_SUTRACT = 21,
        SELECTION_NOGROUP = 22,
        POWER = 23,//压力力度显示
        SMOOTH_TERRAIN = 24,
        SPEED_UP = 25,
        SPEED_DOWN = 26,
        MOV_UP = 27,
        MOV_DOWN = 28,
        SET_EDITSTATE = 29,
        MOUSE_MOVE = 30,
        MOUSE_WHEEL = 31,
        GETHEIGHT_TERRAIN = 32,
        SETHEIGHT_TERRAIN = 33,
		
		HOME = 50, //触摸设备专用 与之搭配的还有 PAGEUP PAGEDOWN
		PAGEUP = 51, //触摸设备专用
		PAGEDOWN = 52, //触摸设备专用
		DELETE = 53, //触摸设备专用

        //增加双击跳转摄像机动画
        ZOOM_TO_OBJECT = 1001,
        PLAY_CAM_ANI = 1002,
        /// <summary>
        /// 1003 is skipped, so this value is 1004, not the next number after PLAY_CAM_ANI.
        /// </summary>
        LOCATE_TO_OBJECT = 1004,

        DE_MOVE_ANEAR_GROUND = 2004,

        /// <summary>
        /// The four edit states select, move, rotate and scale are 2100–2103 in that order.
        /// </summary>
        SET_STATE_SELECT = 2100,
        SET_STATE_MOVE = 2101,
        SET_STATE_ROTATE = 2102,
        SET_STATE_SCALE = 2103,

        PLAY_PLOT = 3000,
    };
}
