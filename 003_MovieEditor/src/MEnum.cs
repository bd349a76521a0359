/*
 * Declares shared enums, delegates and small value structs for the editor. These cover input and
 * camera action codes, terrain and camera-movement states, creation and log options as bit values,
 * and object, sound and scene kinds. The structs are plain float holders for ranges, vectors and
 * quaternions. None of them holds logic; each only binds names to integer values or fields.
 */
using System;
using System.Runtime.InteropServices;

namespace MovieEditor
{
    public enum EXEACTION
    {
        /// <summary>
        /// Values are set explicitly, so reordering members leaves them unchanged. The members sit
        /// in separate ranges: 1–33 for input and view actions, 50–53 for navigation keys,
        /// 1001–1002 for camera, 2004 and 2100–2103 for other states, and 3000 for plot playback.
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
        MOV_RIGHT = 11,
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
        POWER = 22,
        SMOOTH_TERRAIN = 23,
        SPEED_UP = 24,
        SPEED_DOWN = 25,
        MOV_UP = 26,
        MOV_DOWN = 27,
        SET_EDITSTATE = 28,
        MOUSE_MOVE = 30,
        MOUSE_WHEEL = 31,
        GETHEIGHT_TERRAIN = 32,
        SETHEIGHT_TERRAIN = 33,

        HOME = 50,
        PAGEUP = 51,
        PAGEDOWN = 52,
        DELETE = 53,

        ////////////////////////////////////////-------------camera
        ZOOM_TO_OBJECT = 1001,
        PLAY_CAM_ANI = 1002,

        ///////////-------------others
        DE_MOVE_ANEAR_GROUND = 2004,
        SET_STATE_SELECT = 2100,
        SET_STATE_MOVE = 2101,
        SET_STATE_ROTATE = 2102,
        SET_STATE_SCALE = 2103,


        ////////////////////////////////////////-------------plot action
        PLAY_PLOT = 3000,
    };
    public enum TERRAIN_STATE
    {
        GROUND_UP = 100,			
        GROUND_DOWN = 101,		
        GROUND_FLAT = 102,		
        GROUND_NOISE = 103,		
        GROUND_SET = 104,
        GROUND_GET = 105,
    };
    public enum CAMERA_MOVE_STATE
    {
        /// <summary>
        /// Each nonzero member is a single bit, so several movements can be held at once by OR-ing
        /// them and tested with AND; e.g. cmsFoward | cmsSpeedUp = 0x201, and cmsNone (0) means no
        /// movement.
        /// </summary>
        cmsNone = 0x00000,
        cmsFoward = 0x00000001,
        cmsBack = 0x00000002,
        cmsTurnLeft = 0x00000004,
        
        cmsMoveLeft = 0x00000040,
        cmsMoveRight = 0x00000080,
        cmsCamareUp = 0x00000100,
        cmsSpeedUp = 0x00000200,
        cmsSpeedDown = 0x00000400,
        cmsCamareDown = 0x00000800,
    };
	public enum OUTPUTWND
	{
		SCENE_MAIN         = 0,  ///<主窗口
        OBJECT_PREVEIW     = 2,  ///< 属性区的预览窗口
	}

    /// <summary>
    /// 创建选项
    /// </summary>
    [Flags(), ComVisible(false)]
    public enum ACTOR_CREATE_OPTION
    {
        /// <summary>
        /// Each option is its own bit under Flags, so MAIN_PLAYER | FORCE_RELOAD gives 5, and
        /// DEFAULT (0) means no option is set.
        /// </summary>
        DEFAULT = 0,
        MAIN_PLAYER = 1,	    // 主角
        FORCE_FULL_EFFECT = 2,	// 完全显示逻辑(Go Up_In Sword Only)
        FORCE_RELOAD = 4,       // 强制重新分配
        CLIENT_OBJECT = 8,      //客户端对象
    }
    //不区分大小写
    public enum ANIMATIONPLAYMODE
    {
        CIRCLE = 0,//循环
        ONCE = 1,//一次
        ADDCURRENT_CIRCLE = 2,
        ADDCURRENT_ONCE = 3,
    }

    public enum SCENETYPE
    {
		DEFAULT            = 0,
		SCENEEDITOR        = 1,
        MODELEDITOR        = 2,
        OBJECTEDITOR       = 3,
		SFXEDITOR          = 4,
		SWORDTEST          = 5,
		CLIENT             = 6,
        DATAFLOWEDITOR     = 7,
        PVSEDITOR          = 8,
        PHYSICSEDITOR      = 9, 
        PICTUREVIEWER      = 10,
        PARSYSEDITOR       = 11,
    };

    //-------------------  横向纹理填充分区    -------------------
    public enum TEXTURESIZEMODE
    {
        /// <summary>
        /// Each member's value n matches the size in its name as 128 shifted left by n, e.g.
        /// SIZE_512 = 2 gives 128 &lt;&lt; 2 = 512.
        /// </summary>
        SIZE_128 = 0,
        SIZE_256 = 1,
        SIZE_512 = 2,
        SIZE_1024 = 3
    };

    [FlagsAttribute()]
    public enum EnumBindType
    {
        /// <summary>
        /// Values 1 and 2 are single bits and BIND_WORLD's 3 is their OR, so a bitwise test for
        /// BIND_SOCKET or BIND_BONE also matches BIND_WORLD.
        /// </summary>
        BIND_NONE = 0,
        BIND_SOCKET = 1,
        BIND_BONE = 2,
        BIND_WORLD = 3,
    };

    public enum ANI_SPLIT_TYPE
    {
        SPLIT_TOP,
        SPLIT_BOTTOM
    };

    public enum EnumSoundType
    {
        BG_MUSIC = 0,// 背景音乐
        UI_SOUND = 1,// UI
        UI_ERROR_SOUND = 2,// 错误提示音
        SCENE_SOUND = 3,// 场景音
        CHARACTER_SOUND = 4,// 角色交互音效
        CHARACTER_SPEAK = 5,// 角色语音
        FRESHER_TIP = 6, // 新手提示音
        SYSTEM_TIP = 7, // 系统提示音
        TREATYANI_SOUND = 8, // 动作包声音
    }
    /// <summary>
    /// 物件类型
    /// </summary>
    public enum REPRESENTOBJECT_TYPE
    {
        /// <summary>
        /// Real types run without break from 0 to 30, so COUNT (31) can size an array indexed by
        /// type.
        /// </summary>
        DEFAULT = 0,
        NPC = 1,
        PROP = 2,
        MAGIC = 3,
        EFFECT = 4,
        SKILL = 5,
        SET = 6,  //单个文件绑定的模型
        VISIBLESET = 7,  //单个文件绑定的模型组合, 不是一个artist能控制的模型
        DOODAD = 8,

        WAYPOINT = 9,
		REFRESHPOINT = 10,
        POLY = 11,			//多边形，区域的标志
        SOUNDBALL = 12,		//音效球
        PVS = 13,			//弧线区域
        ANTIPORTAL = 14,
        NODE = 15,			//节点
        TERRAINBLOCK = 16,

        DATAFLOWDATA = 17,
        DATAFLOWPROCESSOR = 18,
        DATAFLOWARC = 19,

        POINTLIGHT = 20, // 灯光

        TEST = 21,
        TRAFFICPOINT = 22,

        WALL = 23,   //墙体  

        DUMMY = 24,   //DUMMY 节点

        OBSTACLE = 25,   //障碍 节点

        RULERNODE = 26,
        RULER = 27,
        BEZIER_HANDLE = 28,
        BEZIER_NODE = 29,
        BEZIER_PATH = 30,

        COUNT = 31,

        /// <summary>
        /// NONE equals 0x0FFFFFFF, far outside the 0..COUNT-1 index range.
        /// </summary>
        NONE = 268435455,
    };

    /// <summary>
    /// ActorModel动作包绑定方式。
    /// </summary>
    public enum EnumTransitionType
    {
        /// <summary>
        /// Members use Chinese identifiers; the default value 0 is 交叉过渡.
        /// </summary>
        交叉过渡 = 0,
        淡入 = 1,
        淡出 = 2,
    }

    internal enum KGLOG_OPTIONS
    {
        /// <summary>
        /// The values are distinct bits (1, 2, 4), so file and console output can be combined as 3.
        /// </summary>
        KGLOG_OPTION_FILE = 1,
        KGLOG_OPTION_CONSOLE = 2,
        KGLOG_OPTION_STDERR = 4,
    }

    public delegate void MtlValueChangeEvent(object sender, MtlValueChangeEventArgs e);

    /// <summary>
    /// The return type is object, so callers must cast the parsed result.
    /// </summary>
    public delegate object ParseEventHandler(string value);

    public struct Randomfloat
    {
        /// <summary>
        /// No constructor or check relates Max and Min, so any pair can be stored.
        /// </summary>
        public float Max;
        public float Min;
    }

    public struct _D3DVECTOR
    {
        /// <summary>
        /// Structs default to sequential layout, so x, y, z keep this order when marshaled.
        /// </summary>
        public float x;
        public float y;
        public float z;
    }

    public struct quaternion
    {
        /// <summary>
        /// Components are stored in x, y, z, w order, with the scalar part last.
        /// </summary>
        public float x;
        public float y;
        public float z;
        public float w;
    }
}
