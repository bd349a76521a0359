/*
 * Gathers static helpers the movie editor calls from many places: keyboard-state queries,
 * conversions between float3 values, boxed objects and strings, access to single TRS components by
 * id, and undo/redo snapshots of elements and actions that clone mutable values. Action types map
 * to a display prefix and a color by using the enum's integer value as an array index.
 * Per-object-type lists, checked in CheckActionBind, decide which action types an object may
 * carry. Angle, rounding, quaternion and matrix helpers convert between direction vectors,
 * heading/altitude angles, Euler angles and parent-relative TRS values. Resource helpers find the
 * body root pack of a model and refuse swaps across body types. Apart from a few internal calls
 * the methods are independent; the static state they share is the key-state buffer, the lookup
 * tables and the error KValue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using ResourcePack;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using MovieEditor.ActorEditor;

namespace MovieEditor
{
    /// <summary>
    /// Every member is static, so the class is used without an instance; with no access modifier it
    /// is internal to its assembly.
    /// </summary>
    class Helper
    {
        /// <summary>
        /// Single-precision pi used by ToRadian and ToDegree; it carries fewer digits than Math.PI,
        /// which MT_VecToAngle and MT_AngleToVec use, so the two groups compute with slightly
        /// different constants.
        /// </summary>
        public const float Math_PI = 3.1415926f;
        public const uint ID_ERROR =uint.MaxValue;// 无效ID，无效索引都用这个宏

        //默认的几个模型文件名
        public const string CAMERA_FILENAME = "data\\editor\\MovieModel\\Camera.Mesh";
        public const string GLOBAL_FILENAME = "data\\editor\\MovieModel\\Global.Mesh";
        public const string PLAYER_FILENAME = "data\\source\\player\\m2\\部件\\mdl\\m2_3001_jianghu_hd.mdl";
        public const string POINT_LIGHT_FILENAME = "data/editor/MovieModel/PointLight.pss";
        public const string DIRECTIONAL_LIGHT_FILENAME = "data/editor/MovieModel/DirectionalLight.pss";
        public const string SPOT_LIGHT_FILENAME = "data/editor/MovieModel/SpotLight.pss";
        public const string DECAL_FILENAME = "data/editor/MovieModel/Decal.pss";
        public const string SOUND_FILENAME = "data/editor/sceneEditor/Icons/Sound.pss";
        public const string GROUP_FILENAME = "data\\source\\doodad\\通用\\路标\\xwj_战旗001.mesh";
        
        public const string PATHPOINT_FILENAME = "data\\editor\\MovieModel\\PathPoint.Mesh"; //2016/6/17单独区分
        public const string CONTROLER_FILENAME = "data\\editor\\MovieModel\\controler.Mesh";

        /// <summary>
        /// Win32 call that copies the calling thread's 256 virtual-key state bytes into the
        /// supplied array; KeyBoardStat passes the shared buffer below.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetKeyboardState(byte[] pbKeyState);

        /// <summary>
        /// One buffer shared by all KeyBoardStat calls and overwritten on each one, so its contents
        /// reflect only the most recent query.
        /// </summary>
        private static byte[] keyboard = new byte[256];  

        //////////////////////////////////////////////////////////////////////////
        //Key 常量
        public const int VK_TAB = 0x09;
        /// <summary>
        /// Like the other codes here, these are Win32 virtual-key codes and serve as indexes into
        /// the buffer that KeyBoardStat fills.
        /// </summary>
        public const int VK_SHIFT = 0x10;    //shift key
        public const int VK_CONTROL = 0x11;  //control key
        public const int VK_MENU = 0x12;     //alt key
        public const int VK_PAUSE = 0x13;    //pause key
        public const int VK_CAPITAL = 0x14;  //caps lock key

        /// <summary>
        /// Refreshes the shared buffer through GetKeyboardState and tests the byte for key nKey.
        /// nKey must lie in 0–255 or the array access throws IndexOutOfRangeException; for example
        /// KeyBoardStat(VK_SHIFT) reads byte 0x10.
        /// </summary>
        public static bool KeyBoardStat(int nKey)
        {
            GetKeyboardState(keyboard);

            // The high bit of the state byte is set while the key is held down.
            return (keyboard[nKey] & 0x80) != 0;
        }
        
        //获取控制键的状态
        public static bool IsCtrlPressed()
        {
            // Control.ModifierKeys reports the modifier state at the moment of the call, so no
            // buffer is involved; the mask keeps only the Control flag.
            return (Control.ModifierKeys & Keys.Control) != 0;
        }
        /// <summary>
        /// IsAltPressed and IsShitPressed follow the same pattern, each masking ModifierKeys with a
        /// single flag, so other modifiers held at the same time do not change the result.
        /// </summary>
        public static bool IsAltPressed()
        {
            return (Control.ModifierKeys & Keys.Alt) != 0;
        }
        public static bool IsShitPressed()
        {
            return (Control.ModifierKeys & Keys.Shift) != 0;
        }

        /// <summary>
        /// Formats a boxed float3. ValueIndex 0 joins all three components with commas, 1 to 3 give
        /// x, y or z alone, and any other index gives an empty string. Unboxing throws
        /// InvalidCastException if _Value holds something other than a float3, and
        /// NullReferenceException if it is null. Numbers use the current culture. For example, (1,
        /// 2.5, 0) with index 0 gives "1,2.5,0" where the decimal separator is a dot.
        /// </summary>
        public static string ChangeFloat3ToString( object _Value , int ValueIndex)
        {
            string strValue="";

            float3 value = (float3)_Value;
            switch (ValueIndex)
            {
                case 0:        //x y z
                    strValue = value.x.ToString() + ","
                             + value.y.ToString() + ","
                             + value.z.ToString();
                    break;
                case 1:        //x
                    strValue = value.x.ToString();
                    break;
                case 2:        //y
                    strValue = value.y.ToString();
                    break;
                case 3:        //z
                    strValue = value.z.ToString();
                    break;
            }

            return strValue;
        }

        /// <summary>
        /// Formats a boxed int. Only index 0 yields text; every other index returns an empty
        /// string. The unboxing cast needs _Value to be exactly an int, so a boxed uint or long
        /// throws InvalidCastException.
        /// </summary>
        public static string ChangeDWrodToString(object _Value, int nValueIndex)
        {
            string strValue = "";
            int nValue = (int)_Value;
            if (nValueIndex == 0)
            {
                strValue = nValue.ToString();
            }
            return strValue;
        }
        /// <summary>
        /// Same shape as ChangeDWrodToString for a boxed float. Index 0 returns fValue.ToString()
        /// in the current culture, other indexes return an empty string, and a box of any other
        /// type throws on the cast.
        /// </summary>
        public static string ChangeFloatToString(object _Value, int nValueIndex)
        {
            string strValue = "";
            float fValue = (float)_Value;
            if (nValueIndex == 0)
            {
                strValue = fValue.ToString();
            }
            return strValue;
        }

        /// <summary>
        /// Parses "x,y,z" text back into a boxed value, the reverse of ChangeFloat3ToString. Text
        /// that does not split into exactly three comma-separated parts returns null, and so does
        /// an index outside 0 to 3. For "1,2,3", index 0 returns a boxed float3 (1,2,3) and index 2
        /// returns the boxed float 2. A part that float.Parse cannot read throws FormatException
        /// rather than returning null.
        /// </summary>
        public static object ChangeStringToFloat3(string _value , int nValueIndex)
        {
            object objValue = null;

            string[] valuestr = _value.Split(',');

            if (valuestr.Length != 3)
            {
                return null;
            }

            // For indexes 1 to 3 only the selected part is parsed. So "1,abc,3" with index 1
            // returns 1, while index 0 throws on the middle part.
            switch (nValueIndex)
            {
                case 0:		//x y z
                    objValue = new float3()
                    {
                        x = float.Parse(valuestr[0]),
                        y = float.Parse(valuestr[1]),
                        z = float.Parse(valuestr[2])
                    };

                    break;
                case 1:		//x
                    objValue = float.Parse(valuestr[0]);
                    break;
                case 2:		//y
                    objValue = float.Parse(valuestr[1]);
                    break;
                case 3:		//z
                    objValue = float.Parse(valuestr[2]);
                    break;
            }

            return objValue;
        }

        /// <summary>
        /// Unboxes value when it holds a float3. Anything else, including null, yields the zero
        /// vector instead of throwing, unlike the Change* helpers above.
        /// </summary>
        public static float3 ConverTofloat3(object value)
        {
            float3 f3Value = new float3();
            if (value is float3)
            {
                return (float3)value;
            }
            else
            {
                f3Value.x = 0;
                f3Value.y = 0;
                f3Value.z = 0;
            }
            return f3Value;
        }

        //从其m_TRS中获得相应的值
        public static float GetTRSValue(KTRSValue trsValue, int nid)
        {
            // Starts at 0, so an nid that matches no EnumTRSIDType case returns 0. The switch
            // compares nid with each enum member's integer value; for example, passing
            // (int)EnumTRSIDType.TRSIdType_ScaleY returns ScaleY.
            float fValue = 0;
            switch (nid)
            {
                case (int)EnumTRSIDType.TRSIdType_TranX:
                    fValue = trsValue.TranX;
                    break;
                case (int)EnumTRSIDType.TRSIdType_TranY:
                    fValue = trsValue.TranY;
                    break;
                case (int)EnumTRSIDType.TRSIdType_TranZ:
                    fValue = trsValue.TranZ;
                    break;
                case (int)EnumTRSIDType.TRSIdType_ScaleX:
                    fValue = trsValue.ScaleX;
                    break;
                case (int)EnumTRSIDType.TRSIdType_ScaleY:
                    fValue = trsValue.ScaleY;
                    break;
                case (int)EnumTRSIDType.TRSIdType_ScaleZ:
                    fValue = trsValue.ScaleZ;
                    break;
                case (int)EnumTRSIDType.TRSIdType_RotationX:
                    fValue = trsValue.RotationX;
                    break;
                case (int)EnumTRSIDType.TRSIdType_RotationY:
                    fValue = trsValue.RotationY;
                    break;
                case (int)EnumTRSIDType.TRSIdType_RotationZ:
                    fValue = trsValue.RotationZ;
                    break;
            }
            return fValue;
        }
        //设置TRS某个值
        public static void SetTRSValue(ref KTRSValue trsValue, int nid, float value)
        {
            // Writes value into the one component that nid selects; an nid that matches no case
            // leaves trsValue unchanged.
            switch (nid)
            {
                case (int)EnumTRSIDType.TRSIdType_TranX:
                    trsValue.TranX = value;
                    break;
                case (int)EnumTRSIDType.TRSIdType_TranY:
                    trsValue.TranY = value;
                    break;
                case (int)EnumTRSIDType.TRSIdType_TranZ:
                    trsValue.TranZ = value;
                    break;
                case (int)EnumTRSIDType.TRSIdType_ScaleX:
                    trsValue.ScaleX = value;
                    break;
                case (int)EnumTRSIDType.TRSIdType_ScaleY:
                    trsValue.ScaleY = value;
                    break;
                case (int)EnumTRSIDType.TRSIdType_ScaleZ:
                    trsValue.ScaleZ = value;
                    break;
                case (int)EnumTRSIDType.TRSIdType_RotationX:
                    trsValue.RotationX = value;
                    break;
                case (int)EnumTRSIDType.TRSIdType_RotationY:
                    trsValue.RotationY = value;
                    break;
                case (int)EnumTRSIDType.TRSIdType_RotationZ:
                    trsValue.RotationZ = value;
                    break;
                default:
                    break;
            }
        }
      
        //通过KElement取得一个ObjectParam对象，主要是用于命令的Undo和Redo
        public static ObjectParam BulidObjectParam(KElement element)
        {
            // Builds an undo/redo snapshot of the element. It holds the element's ID, its movie
            // object's ID, type and resource name, a copied value list, and one ActionParam per
            // action made by BulidActionParam. Both lists keep the element's order. The element
            // must have a MovieObject, since it is dereferenced here.
            uint ElementID = element.ID; 
            uint Movie = element.MovieObject.ID;

            EnumObjectType type   = element.MovieObject.Type;
            String strResourceName = element.MovieObject.ResourceName;

            List<KValue> listValue = new List<KValue>();

            //拷贝一份KValue
            foreach (KValue value in element.MovieObject.Values)
            {
                //类型为TRSValue这种类型需要拷贝不同的value，否则在redo/undo的时候，撤销的命令会被修改
                //导致value的类和指针没有改变，只是改变了value的内容，导致redo找不到上一个保存状态（命令）的value
                if (value.Value is KTRSValue)
                {
                    // Clone returns object, hence the cast back. The clone goes into a new KValue
                    // with the original Type, so the snapshot owns both the wrapper and the value.
                    KTRSValue trsvalue = (KTRSValue)(value.Value as KTRSValue).Clone();
                    listValue.Add(new KValue(value.Type, trsvalue));
                }
                else if( value.Value is KTimeLineBase )
                {
                    KTimeLineBase timelineValue = (KTimeLineBase)(value.Value as KTimeLineBase).Clone();
                    listValue.Add(new KValue(value.Type, timelineValue));
                }
                else
                {
                    // Any other value is stored as the element's own KValue instance, not a copy,
                    // so the snapshot and the element share that object.
                    listValue.Add(value);
                }
            }

            // Each action is snapshotted with the element's ID, so every ActionParam in the list
            // records the same owning element.
            List<ActionParam> listAction = new List<ActionParam>();
            foreach(KAction action in element.Actions)
            {
                ActionParam actionParam = BulidActionParam(ElementID, action);
                listAction.Add(actionParam);
            }

            return new ObjectParam(ElementID, Movie, type, strResourceName, listValue, listAction);
        }

        //通过KAction获得一个ActionParam，主要用于Undo和Redo
        public static ActionParam BulidActionParam(uint elementId , KAction action)
        {            
            // Copies the action's values with the same rule BulidObjectParam applies to element
            // values. TRS and timeline values are cloned into new KValue wrappers; every other
            // KValue instance is shared with the action.
            List<KValue> listValue = new List<KValue>();

            //拷贝一份KValue
            foreach (KValue value in action.Values)
            {
                //类型为TRSValue这种类型需要拷贝不同的value，否则在redo/undo的时候，撤销的命令会被修改
                //导致value的类和指针没有改变，只是改变了value的内容，导致redo找不到上一个保存状态（命令）的value
                if (value.Value is KTRSValue)
                {
                    KTRSValue trsvalue = (KTRSValue)(value.Value as KTRSValue).Clone();
                    listValue.Add(new KValue(value.Type, trsvalue));
                }
                else if( value.Value is KTimeLineBase )
                {
                    KTimeLineBase timelineValue = (KTimeLineBase)(value.Value as KTimeLineBase).Clone();
                    listValue.Add(new KValue(value.Type, timelineValue));
                }
                else
                {
                    listValue.Add(value);
                }
            }
                                    
            // The element ID comes from the argument, not from the action. It is stored together
            // with the action's ID, type, preview flag, Guid and ParentGuid.
            return new ActionParam(elementId , action.ID , action.Type , action.IsPreView , listValue, action.Guid, action.ParentGuid);
        }

        //转换
        public static float[] ChangeToArray(float3 f3)
        {
            // Builds a new array in x, y, z order on every call; for example (1, 2, 3) gives {1,
            // 2, 3}.
            float[] value = new float[3] {f3.x, f3.y, f3.z};

            return value;
        }
        //执行一个外部程序
        public static void StartProcess(string strWholeExeDir)
        {
            // A missing file shows an error box and returns without launching anything.
            // File.Exists also returns false for a directory path, so such a path lands here too.
            if (!File.Exists(strWholeExeDir))
            {
                MessageBox.Show("找不到程序：" + strWholeExeDir, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The program is started with default start settings. The Process returned by Start is
            // not used afterwards, so nothing waits for or tracks the launched program.
            System.Diagnostics.ProcessStartInfo entityInfo = new System.Diagnostics.ProcessStartInfo(strWholeExeDir);
            System.Diagnostics.Process entityMessage = System.Diagnostics.Process.Start(entityInfo);
        }

        //移动内存
        public static IntPtr MovePtr(IntPtr ptr, int nOffset)
        {
            // IntPtr.Add moves the address by nOffset bytes, not elements, and a negative offset
            // moves backwards. For example, address 0x1000 with offset 16 gives 0x1010.
            return IntPtr.Add(ptr, nOffset);
        }

        //////////////////////////////////////////////////////////////////////////
        //判断是否是合法的客户端路径
        public static bool IsClientPathValid(string strClientFolder)
        {
            // A folder counts as valid when the named engine DLL exists in its bin64 subfolder.
            // GetFullPath resolves a relative strClientFolder against the process's current
            // directory. A malformed path string makes Combine or GetFullPath throw instead of
            // returning false.
            FileInfo fileInfo = new FileInfo(Path.GetFullPath(Path.Combine(strClientFolder, "bin64\\IXMERENEngineDX11EX64.dll")));
            if (fileInfo.Exists)
            {
                return true;
            }
            return false;
        }

        //改config.ini里面的编辑器路平
        public static void SetShaderDirectoryToConfig(string strClientPath, string strEditorPath)
        {
            // Both paths are built from strEditorPath. For an editor folder P, the ShaderDirectory
            // key in section KG3DENGINE of P\config.ini is set to P\shaders\, including the
            // trailing backslash.
            string strShaderDirectory = strEditorPath + "\\shaders\\";
            string strConfigPath = strEditorPath + "\\config.ini";
            FileHelper.WriteIniFile("KG3DENGINE", "ShaderDirectory", strShaderDirectory, strConfigPath);
        }
        
        /// <summary>
        /// Display prefix for each action type, looked up in GetActionPrefix by the integer value
        /// of EnumActionType. Array position is the only link to the enum, so inserting or removing
        /// an entry shifts the prefix of every later action type. Some prefixes occur at more than
        /// one position, so searching for a prefix cannot recover a unique action type.
        /// </summary>
        private static string[] m_ActionPrefix = new string[]
        {
            "CameraRoll",
            "Animation",
            "GlobalSFX",
            "Track",
            "PostRender",
            "TrackBlur",
            "CameraActive",
            "Script",
            "Bind",
            "CameraPerspective",
            "Transform",
            "FaceMotion", 
            "FKBoneAni", 
            "IKBoneAni",
            "TargetTrack",
	        "Transform",
	        "TargetTransform",
            "Visible",
            "Music",
	        "SubTitles",
	        "BoneAni",
	        "Weather", 
	        "Animation",
	        "EnvLight",
	        "Ghost",
	        "ActionGroup",
	        "EnvFarMountain",
	        "EnvCloud",
	        "EnvFog",
	        "EnvSkyBox",
	        "LeansFlare_Sun",
	        "LeansFlare_Moon",
	        "PDCameraTrack",
	        "Transition",
	        "SplitAni",
	        "PointLight",
	        "Dof",
	        "Bloom",
	        "GodRay",
	        "HDR",
	        "ScreenSFX",
	        "Callback",
	        "FaceLift",
	        "Material",
	        "MatTexture",
	        "FaceAni",
	        "CameraBind",
	        "ActorLookAt",
        
	        "RadioTrackTransform",
	        "CameraRaidoTransform",
	        "FreezeAnimation",
	        "DirectionalLight",
	        "SpotLight",
	        "EnvGlobalLighting",
	        "EnvDirctionalLight",
	        "BindTo",
	        "RCEffect",
			"Season",
	        "EnvWind",
			"CameraNearPlane",
            "EnvActorLight",
	        "RCEffect-DOF",
            "MoviePlaySpeed",
            "RCEffectGroup-DOF",
            "RCEffectGroup-DayNightCircle",
            "ScreenSFXQTE",
            "QTEResponseBase",
            "QTEResponsePlaySpeed",
            "SubTitlesQTE",
        
            "SunMoonState",
            "SFXChannel",
            "Volume",
            "MaterialRain",
			"AutoMove",
            "RCEffectGroup-ColorTuner",
            "Filter",
            "RCEffectGroup-UserCustom",
            "RCEffectGroup-UnderWater",
            "RCEffectGroup-GlobalIllumination",
            "RealSys-AutoStarTrails",                
			"CameraFarPlane",
			"PlayerFaceAni",
			"MatSubsetVisible",
			"FullBodyIK",	
			"EnvFogVolume",	
			"TrueSky",
			"Wwise-Event",
			"Wwise-State",
			"Wwise-Subtitles",
			"IndirectLightVolume",
			"MetaBoneAni",
			"FreezeSFX"
		};
        
	    /// <summary>
	    /// Timeline color for each action type, indexed the same way by the enum's integer value in
	    /// GetActionColor. It has the same position-only link to EnumActionType as m_ActionPrefix.
	    /// Several colors repeat, so different action types can share a color.
	    /// </summary>
	    private static System.Drawing.Color[] m_ActionColor = new System.Drawing.Color[]
        {
            System.Drawing.Color.MistyRose,
            System.Drawing.Color.LightSalmon,
            System.Drawing.Color.PaleVioletRed,
            System.Drawing.Color.SteelBlue,
            System.Drawing.Color.MediumPurple,
            System.Drawing.Color.RosyBrown,
            System.Drawing.Color.AliceBlue,
            System.Drawing.Color.Khaki,
            System.Drawing.Color.DarkKhaki,
            System.Drawing.Color.YellowGreen,
            System.Drawing.Color.SkyBlue,
            System.Drawing.Color.LightCyan,
            System.Drawing.Color.PaleGreen,
            System.Drawing.Color.Moccasin,
            System.Drawing.Color.DimGray,
            System.Drawing.Color.LightSkyBlue,
            System.Drawing.Color.DeepSkyBlue,
            System.Drawing.Color.Thistle,
            System.Drawing.Color.SeaGreen,
            System.Drawing.Color.Goldenrod,
            System.Drawing.Color.PaleGoldenrod,
            System.Drawing.Color.PaleTurquoise,
            System.Drawing.Color.LightBlue,
            System.Drawing.Color.Gainsboro,
            System.Drawing.Color.DarkGoldenrod,
            System.Drawing.Color.GhostWhite,
            System.Drawing.Color.GreenYellow,
            System.Drawing.Color.Honeydew,
            System.Drawing.Color.HotPink,
            System.Drawing.Color.IndianRed,
            System.Drawing.Color.Indigo,
            System.Drawing.Color.LightGoldenrodYellow,
            System.Drawing.Color.CadetBlue,
            System.Drawing.Color.Aquamarine,
            System.Drawing.Color.Salmon,
            System.Drawing.Color.Snow,
            System.Drawing.Color.Beige,
            System.Drawing.Color.Azure,
            System.Drawing.Color.BurlyWood,
            System.Drawing.Color.DarkSalmon,
            System.Drawing.Color.FloralWhite,
            System.Drawing.Color.Firebrick,
            System.Drawing.Color.Orange,

            System.Drawing.Color.OldLace,
            System.Drawing.Color.WhiteSmoke,
            System.Drawing.Color.LightGreen,
            System.Drawing.Color.Bisque,
            System.Drawing.Color.MediumVioletRed,
            System.Drawing.Color.LemonChiffon,
            System.Drawing.Color.LawnGreen,
            System.Drawing.Color.CornflowerBlue,
            System.Drawing.Color.Silver,

            System.Drawing.Color.LightGray,
            System.Drawing.Color.Gainsboro,
            System.Drawing.Color.DarkOliveGreen,
            System.Drawing.Color.Ivory, 
            System.Drawing.Color.FromArgb(157,230,167),
            System.Drawing.Color.MediumSeaGreen,
            System.Drawing.Color.Aqua, 
            System.Drawing.Color.AntiqueWhite,
            System.Drawing.Color.DodgerBlue,
            System.Drawing.Color.FromArgb(157,230,167),

			System.Drawing.Color.Goldenrod,
			System.Drawing.Color.FromArgb(157,230,167),
            System.Drawing.Color.FromArgb(157,230,100),
            System.Drawing.Color.FromArgb(190,255,120),
            System.Drawing.Color.FromArgb(180, 215, 150),
            System.Drawing.Color.FromArgb(180, 215, 150),
            System.Drawing.Color.FromArgb(157,230,50),
            System.Drawing.Color.FromArgb(157,150,100),
            System.Drawing.Color.FromArgb(0,150,100),
            System.Drawing.Color.FromArgb(50,150,20),

			System.Drawing.Color.FromArgb(50,150,250),
            System.Drawing.Color.DarkCyan,
            System.Drawing.Color.FromArgb(228, 248, 203),
            System.Drawing.Color.DarkGoldenrod,
            System.Drawing.Color.FromArgb(228, 248, 180),
            System.Drawing.Color.FromArgb(228, 220, 180),
            System.Drawing.Color.FromArgb(200, 220, 180),
            System.Drawing.Color.FromArgb(200, 220, 80),
            System.Drawing.Color.DarkViolet,
            System.Drawing.Color.Tan,

			System.Drawing.Color.FloralWhite,
			System.Drawing.Color.PeachPuff,
            System.Drawing.Color.Coral,
            System.Drawing.Color.FromArgb(255,196,51),
            System.Drawing.Color.FromArgb(167,220,74),
            System.Drawing.Color.FromArgb(74,220,114),
            System.Drawing.Color.FromArgb(74,132,220),
            System.Drawing.Color.FromArgb(191,74,220),
            System.Drawing.Color.FromArgb(127,179,177),
            System.Drawing.Color.FromArgb(155,155,177),
            System.Drawing.Color.FromArgb(255,246,143),
        };


        public static string GetActionPrefix(EnumActionType ActionType)
        {
            // Casting the enum to int gives the array index directly. Values below 0, or at or
            // past the array length, return "Nothing" instead of throwing, so an action type with
            // no entry still gets a name.
            int nActionTypeIndex = (int)ActionType;

            if (nActionTypeIndex >= m_ActionPrefix.Length || nActionTypeIndex < 0)
            {
                return "Nothing";
            }
            return m_ActionPrefix[nActionTypeIndex];
        }

        //用于在少有action时，每次在名字后面加_000,实际情况是名字重复太多很麻烦，导致这个的优先级降低了
        //条件是这个object不能为空,这个函数需要在guid赋值前运行
        public static string ActionTextAppendIndex(string strActionText , uint uElementId)
        {
            // Looks the element up by ID in PlotDataManager. When no element is found, the text
            // comes back unchanged and without any suffix.
            KElement element = PlotDataManager.Instance.GetElement(uElementId);
            if (element == null)
            {
                return strActionText;
            }

            string strNewActionText = strActionText;
            int ActionIndex = 0;

            // Tries suffixes from _000 upward and rescans all of the element's actions after each
            // hit, returning the first suffix that no action's Text equals. For example, with
            // actions named Walk_000 and Walk_001, "Walk" yields Walk_002; with neither, it yields
            // Walk_000. The == comparison is ordinal and case-sensitive.
            bool IsReCheck = true;
            while (IsReCheck)
            {
                IsReCheck = false;
                // D3 pads to three digits. Past 999 the number simply grows, for example
                // Walk_1000.
                strNewActionText = strActionText + "_" + ActionIndex.ToString("D3");
                foreach (DataLayer.KAction action in element.Actions)
                {
                    if (action.Text == strNewActionText)
                    {
                        IsReCheck = true;
                        ActionIndex++;
                        break;
                    }
                }

            }
            return strNewActionText;
        }

        //获得Action的颜色
        public static Color GetActionColor( EnumActionType ActionType )
        {
            // Uses the same index rule as GetActionPrefix; an out-of-range action type falls back
            // to Red instead of throwing.
            int nActionTypeIndex = (int)ActionType;
            if (nActionTypeIndex >= m_ActionColor.Length || nActionTypeIndex < 0)
            {
                return Color.Red;
            }
            return m_ActionColor[nActionTypeIndex];
        }

        //判断某个Action是否属于这个类型的物体
        private static List<EnumActionType> m_ActorList = new List<EnumActionType>{
                EnumActionType.EAT_ActorAnimation,
                EnumActionType.EAT_Bind,
                EnumActionType.EAT_FaceMotion,
                EnumActionType.EAT_Visible,
                EnumActionType.EAT_Track,
                EnumActionType.EAT_Script,
                EnumActionType.EAT_KeyTrack,
                EnumActionType.EAT_Ghost,
                EnumActionType.EAT_BoneAni,
                EnumActionType.EAT_SplitAnimation,
                EnumActionType.EAT_FaceLiftAnimation,
                EnumActionType.EAT_Material,
                EnumActionType.EAT_NewFaceAnimation,
                EnumActionType.EAT_LookAt,
                EnumActionType.EAT_SFXChannel,
                EnumActionType.EAT_AutoMove,
                EnumActionType.EAT_MatSubsetVisible,
                EnumActionType.EAT_FullBodyIK,
                EnumActionType.EAT_ActionGroup,
                EnumActionType.EAT_MetaFaceAnimation,
                EnumActionType.EAT_MetaFacePoseAnimation, 
                EnumActionType.EAT_MatTexture
            };
        /// <summary>
        /// Each of these lists names the action types that one object type may carry;
        /// CheckActionBind reads them with List.Contains. An action type can appear in several
        /// lists: EAT_Track is allowed on actors, cameras, the global object and players, and
        /// EAT_ActionGroup on every list except materials.
        /// </summary>
        private static List<EnumActionType> m_CameraList = new List<EnumActionType>{
                EnumActionType.EAT_CameraTrack,
                EnumActionType.EAT_CameraRadioTrack,
                EnumActionType.EAT_CameraPerspective,
                EnumActionType.EAT_Track,
                EnumActionType.EAT_TrackCLK,
                EnumActionType.EAT_Script,
                EnumActionType.EAT_CameraBind,
                EnumActionType.EAT_Bind,
                EnumActionType.EAT_Dof,
                EnumActionType.EAT_KeyTrack,
                EnumActionType.EAT_CameraFarPlane,
                EnumActionType.EAT_ActionGroup
            };
        private static List<EnumActionType> m_GobalList = new List<EnumActionType>{
                EnumActionType.EAT_Track,
                EnumActionType.EAT_KeyTrack,
                EnumActionType.EAT_GlobalSFX,
                EnumActionType.EAT_TrackBlur,
                EnumActionType.EAT_PostRender,
                EnumActionType.EAT_ActionGroup
            };

        /// <summary>
        /// EAT_Dof is listed here and in m_CameraList, so both the director and cameras accept it;
        /// EAT_Script is allowed on actors, cameras and players but not the director.
        /// </summary>
        private static List<EnumActionType> m_DirectorList = new List<EnumActionType>{
                EnumActionType.EAT_CameraActive,
                EnumActionType.EAT_Music,
                EnumActionType.EAT_WwiseEvent,
                EnumActionType.EAT_WwiseState,
                EnumActionType.EAT_WwiseSubtitles,
                EnumActionType.EAT_SubTitles,
                EnumActionType.EAT_DynamicWeather,
                EnumActionType.EAT_EnvLight,
                EnumActionType.EAT_EnvFarMountain,
                EnumActionType.EAT_EnvCloud,
                EnumActionType.EAT_EnvFog,
                EnumActionType.EAT_EnvSkyBox,
                EnumActionType.EAT_EnvLensFlare_Sun,
                EnumActionType.EAT_EnvLensFlare_Moon,
                EnumActionType.EAT_Transition,
                EnumActionType.EAT_Dof,
                EnumActionType.EAT_Bloom,
                EnumActionType.EAT_GodRay,
                EnumActionType.EAT_HDR,
                EnumActionType.EAT_ScreenSFX,
                EnumActionType.EAT_CallBack,
                EnumActionType.EAT_EnvGlobalLighting,
                EnumActionType.EAT_EnvDirectionalLight,
                EnumActionType.EAT_RCEffect,
                EnumActionType.EAT_RCEffect_DOF,
                EnumActionType.EAT_MoviePlaySpeed,
                EnumActionType.EAT_ScreenSFXQTE,
                EnumActionType.EAT_QTEResponseSetPlaySpeed,
                EnumActionType.EAT_SubTitlesQTE,
                EnumActionType.EAT_EnvSunMoonState,
                EnumActionType.EAT_EnvWind,
                EnumActionType.EAT_SeasonTime,
                EnumActionType.EAT_EnvActorEnvLight,
                EnumActionType.EAT_MaterialRain,
                EnumActionType.EAT_Filter,
                EnumActionType.EAT_FogVolume,
                EnumActionType.EAT_TrueSky,
                EnumActionType.EAT_ActionGroup,
                EnumActionType.EAT_RCEffectGroup_ColorTuner,
                EnumActionType.EAT_RCEffectGroup_DayNightCircle,
                EnumActionType.EAT_RCEffectGroup_DOF,
                EnumActionType.EAT_RCEffectGroup_GlobalIllumination,
                EnumActionType.EAT_RCEffectGroup_UnderWater,
                EnumActionType.EAT_RCEffectGroup_UserCustom,
                EnumActionType.EAT_EnvIndirectLightVolume 
            };
            /// <summary>
            /// Players take EAT_PlayerAnimation where actors take EAT_ActorAnimation; neither
            /// animation type appears in the other's list.
            /// </summary>
            private static List<EnumActionType> m_PlayerList = new List<EnumActionType>{
                EnumActionType.EAT_PlayerAnimation,
                EnumActionType.EAT_Bind,
                EnumActionType.EAT_Visible,
                EnumActionType.EAT_Track,
                EnumActionType.EAT_KeyTrack,
                EnumActionType.EAT_Ghost,
                EnumActionType.EAT_Script,
                EnumActionType.EAT_FullBodyIK,
                EnumActionType.EAT_ActionGroup
            };
        private static List<EnumActionType> m_GroupList = new List<EnumActionType>{
            EnumActionType.EAT_KeyTrack,
            EnumActionType.EAT_ActionGroup,
			EnumActionType.EAT_Visible
        };
        /// <summary>
        /// The three light lists differ only in their light-specific action type. Each also allows
        /// key tracks, BindTo, visibility and action groups.
        /// </summary>
        private static List<EnumActionType> m_PointLightList = new List<EnumActionType>{
                EnumActionType.EAT_KeyTrack,
                EnumActionType.EAT_PointLight,
                EnumActionType.EAT_BindTo,
				EnumActionType.EAT_Visible,
                EnumActionType.EAT_ActionGroup
            };
        private static List<EnumActionType> m_DirectionalLightList = new List<EnumActionType>{ 
                EnumActionType.EAT_KeyTrack,
                EnumActionType.EAT_DirectionalLight,
                EnumActionType.EAT_BindTo,
				EnumActionType.EAT_Visible,
                EnumActionType.EAT_ActionGroup
            };
        private static List<EnumActionType> m_SpotLightList = new List<EnumActionType>{
                EnumActionType.EAT_KeyTrack,
                EnumActionType.EAT_SpotLight,
                EnumActionType.EAT_BindTo,
				EnumActionType.EAT_Visible,
                EnumActionType.EAT_ActionGroup
            };
        /// <summary>
        /// Materials accept EAT_Material alone.
        /// </summary>
        private static List<EnumActionType> m_MaterialList = new List<EnumActionType>{
                EnumActionType.EAT_Material
            };
        /// <summary>
        /// Answers whether an action type may be added to an object of the given type by checking
        /// membership in that type's list. Object types without a case here, such as MOT_DECAL or
        /// MOT_SCENENODE, return false for every action, even though IsValidObjectType accepts
        /// them. Example: (MOT_CAMERA, EAT_Dof) is true; (MOT_GROUP, EAT_Track) is false.
        /// </summary>
        public static bool CheckActionBind(EnumObjectType ObjectType, EnumActionType ActionType)
        {
            switch (ObjectType)
            {
                case (EnumObjectType.MOT_ACTOR):
                    return m_ActorList.Contains(ActionType);
                    
                case (EnumObjectType.MOT_GLOBAL):
                    return m_GobalList.Contains(ActionType);

                case (EnumObjectType.MOT_CAMERA):
                    return m_CameraList.Contains(ActionType);
                   
                case (EnumObjectType.MOT_DIRECTOR):
                    return m_DirectorList.Contains(ActionType);

                case (EnumObjectType.MOT_PLAYER):
                    return m_PlayerList.Contains(ActionType);
                
                case (EnumObjectType.MOT_GROUP):
                    return m_GroupList.Contains(ActionType);
                   
                case (EnumObjectType.MOT_POINTLIGHT):
                    return m_PointLightList.Contains(ActionType);
                    
                case (EnumObjectType.MOT_DIRECTIONALLIGHT):
                    return m_DirectionalLightList.Contains(ActionType);
                  
                case (EnumObjectType.MOT_SPOTLIGHT):
                   return m_SpotLightList.Contains(ActionType);
                
                case (EnumObjectType.MOT_MATERIAL):
                   return m_MaterialList.Contains(ActionType);
            }
            return false;
        }

        public static float ToRadian(float degree)
        {
            // Multiplies by Math_PI/180, so 180 degrees gives Math_PI and 90 gives about 1.5708.
            return degree * (Math_PI / 180.0f);
        }

        public static float ToDegree(float radian)
        {
            // Inverse of ToRadian; Math_PI maps back to 180.
            return radian * (180.0f / Math_PI);
        }

        //将系统的颜色转换为引擎的颜色
        public static DataLayer.D3DCOLORVALUE ColorToD3DColorValue(Color SystemColor)
        {
            // Scales each 0–255 channel into 0–1, so R 255 gives 1.0 and R 128 gives about 0.502.
            // Alpha is converted the same way, so an opaque color gets a = 1.
            DataLayer.D3DCOLORVALUE color = new DataLayer.D3DCOLORVALUE()
            {
                r = (float)(SystemColor.R) / 255.0f,
                g = (float)(SystemColor.G) / 255.0f,
                b = (float)(SystemColor.B)/ 255.0f,
                a = (float)(SystemColor.A)/ 255.0f
            };

            return color;
        }

        public static int ToIntColor(float fColor)
        {
            // The cast truncates toward zero rather than rounding, so 0.999 gives 254 and 0.5
            // gives 127. Inputs above 1 give results above 255, since nothing clamps them.
            return (int)(fColor * 255);
        }

        public static float ToFloatColor(int nColor)
        {
            // Divides by 255 without clamping, so inputs outside 0–255 give values outside 0–1.
            return (float)nColor / 255.0f;
        }

        //获得骨骼包的根目录
        public static KResourcePack GetBodyRootPack(String strResourceName)
        {
            // Resolves the resource by name. A .actor resource is replaced by the .mdl named in
            // its TemplateMDL property. That name is read from a temporary actor object, which is
            // initialised, loaded from the file, queried and then uninitialised. When either
            // lookup finds no resource, null is returned.
            KResourceInfo resource = ResourceHelper.Instance.GetResource(strResourceName);
            //如果是.actor的话需要获得包内的.mdl
            if (resource != null && resource.ResourceType == ResourceType.ERT_Actor)
            {
                MovieEngineCLR.KGMovieActorCLR actorData = new MovieEngineCLR.KGMovieActorCLR();
                actorData.Init();
                ActorEditorCommandHelper.LoadFromFile(actorData, strResourceName, 0);
                String strMdlName = (String)ActorEditorCommandHelper.GetObjectProperty(actorData, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0u);
                resource = ResourceHelper.Instance.GetResource(strMdlName);
                actorData.UnInit();
            }
            if (resource == null)
            {
                return null;
            }

            //获得骨骼包
            KResourcePack resourcePack = ResourceHelper.Instance.GetResourcePackbyShellPath(resource.ShellPath);
            // No pack for the resource's ShellPath means no body root can be found, so null is
            // returned.
            if (resourcePack == null)
            {
                return null;
            }
            // A pack that is not a body root is taken to sit one level below the body root, so its
            // father is returned.
            if (!resourcePack.bBodyRoot)
            {
                return resourcePack.FatherPack;
            }
            else
            {
                // For a pack marked as a body root, ResourceHelper chooses which body-type root
                // pack to return.
                return ResourceHelper.Instance.GetBodyTypeRootpack(resourcePack);
            }
        }

        /// <summary>
        /// Decides whether a model resource may be replaced by another. An empty old name is
        /// accepted, and so is a pair in which neither extension is .actor or .mdl (compared
        /// case-insensitively). Otherwise both names are reduced to body root packs with
        /// GetBodyRootPack and compared. A mismatch shows a message box and returns false.
        /// </summary>
        public static bool CanChangeBodyType(string oldResource, string newResource)
        {
            //判断是否为骨骼
            if (oldResource == String.Empty)
            {
                return true;
            }

            String strOldExt = Path.GetExtension(oldResource);
            String strNewExt = Path.GetExtension(newResource);
            //对于.actor 和.mdl都要进行判断
            if (!strOldExt.Equals(".actor", StringComparison.CurrentCultureIgnoreCase) && !strOldExt.Equals(".mdl", StringComparison.CurrentCultureIgnoreCase)
                && !strNewExt.Equals(".actor", StringComparison.CurrentCultureIgnoreCase) && !strNewExt.Equals(".mdl", StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            // If only one side is .actor or .mdl, the packs are still compared. For example,
            // replacing a .mdl with a .mesh succeeds only when both resolve to the same body root
            // pack.
            KResourcePack oldpack = GetBodyRootPack(oldResource);
            KResourcePack newpack = GetBodyRootPack(newResource);
            bool bSame = false;
            //这里判断主要是如果old为空, 为第一次创建, 走下面的判断会把bsame设为false.
            if (oldpack == null)
            {
                bSame = true;
            }
            else if (oldpack != null && newpack != null && oldpack == newpack)
            {
                bSame = true;
            }
            // When oldpack is null the swap is accepted whatever newpack is. When only newpack is
            // null, or the two packs differ, it is rejected.
            if (!bSame)
            {
                MessageBox.Show("体型不匹配,不能替换");
            }
            return bSame;
        }

        //计算两个向量在一个平面上x和y轴的夹角
        public static void MT_VecToAngle(float3 f3, out float fHeadingAngle, out float fAltitudeAngle)
        {
            //归一化
            double dLegth = Math.Sqrt(f3.x * f3.x + f3.y * f3.y + f3.z * f3.z);
            // The input's y axis is vertical, so a vector along y has no heading. Heading is set
            // to 0 and altitude to +π/2 for positive y, otherwise -π/2. A zero vector also takes
            // this branch and gets -π/2.
            if (0 == f3.x && 0 == f3.z)
            {
                fHeadingAngle = 0;
                if (f3.y > 0)
                {
                    fAltitudeAngle = (float)(Math.PI / 2);
                }
                else
                {
                    fAltitudeAngle = (float)(-Math.PI / 2);
                }
                return;
            }

            float3 CurDirection;
            
            // Swapping y and z lets the spherical formulas below treat z as the vertical axis.
            CurDirection.x = f3.x;
            CurDirection.y = f3.z;
            CurDirection.z = f3.y;
            // The vertical component is divided by the vector's length before Acos, so the input
            // need not be unit length.
            float fLegth = (float)dLegth;

            float fAlpha = (float)Math.Acos(CurDirection.z / fLegth);
            // fAlpha is the angle from vertical, so the final altitude π/2 - fAlpha lies between
            // -π/2 and π/2. fBeta is the horizontal angle from the x axis. Atan alone only covers
            // -π/2 to π/2, so the sign tests below pick the quadrant.
            float fBeta = 0;
            if (0 != CurDirection.x)
                fBeta = (float)Math.Atan(CurDirection.y / CurDirection.x);

            // Heading is measured from +z toward +x: (0,0,1) gives 0, (1,0,0) gives π/2, (-1,0,0)
            // gives -π/2 and (0,0,-1) gives π. Trace for (1,0,0): fBeta = Atan(0/1) = 0, so
            // heading = π/2. fAlpha = Acos(0/1) = π/2, so altitude = 0.
            if (CurDirection.x > 0)
                fHeadingAngle = (float)(Math.PI / 2 - fBeta);
            else if (0 == CurDirection.x)
            {
                if (CurDirection.y > 0)
                    fHeadingAngle = 0;
                else
                    fHeadingAngle = (float)(Math.PI);
            }
            else
                fHeadingAngle = (float)(-Math.PI / 2 - fBeta);

            fAltitudeAngle = (float)(Math.PI / 2 - fAlpha);
        }

        /// <summary>
        /// Inverse of MT_VecToAngle: turns heading and altitude back into a unit vector with y
        /// vertical. Heading π/2 and altitude 0 give alpha = π/2 and beta = 0, so the spherical
        /// direction is (1, 0, 0) and so is the output. Altitude π/2 gives (0, 1, 0), up to float
        /// rounding.
        /// </summary>
        public static void MT_AngleToVec(float fHeadingAngle, float fAltitudeAngle, out float3 f3)
        {
            //转角度
            float fTmpAlx = ToDegree(fHeadingAngle);
            float fTmpAly = ToDegree(fAltitudeAngle);

            // alpha is the polar angle from vertical and beta the azimuth from x, the same
            // quantities MT_VecToAngle derives before converting them to heading and altitude.
            float alpha = (float)Math.PI / 2 - fAltitudeAngle;
            float beta = (float)Math.PI / 2 - fHeadingAngle;
            float SinAlpha = (float)Math.Sin(alpha);
            float CosBeta = (float)Math.Cos(beta);
            float SinBeta = (float)Math.Sin(beta);
            float CosAlpha = (float)Math.Cos(alpha);

            float3 CurDirection;
            CurDirection.x = SinAlpha * CosBeta;
            CurDirection.y = SinAlpha * SinBeta;
            CurDirection.z = CosAlpha;

            

            // Swapping y and z back restores y as the vertical axis of the result.
            f3.x = CurDirection.x;
            f3.y = CurDirection.z;
            f3.z = CurDirection.y;
        }

        //将float3转化为字符串
        public static string ValueToString(float3 f3)
        {
            string strText;

            // Uses two fixed decimals in the current culture, so (1, 0.5, -2) gives
            // "1.00,0.50,-2.00". Unlike ChangeFloat3ToString the digits are rounded, so parsing
            // the text back can lose precision.
            strText = f3.x.ToString("f2") + "," + 
                        f3.y.ToString("f2") + "," +
                        f3.z.ToString("f2");

            return strText;
        }
        /// <summary>
        /// Rounds to the nearest integer with halves moving away from zero. A negative input is
        /// mirrored, rounded as a positive value and negated. For example, 2.5 gives 3, -2.5 gives
        /// -3 and 2.4 gives 2.
        /// </summary>
        public static int MT_Round( float fNum )
        {
	        if( fNum < 0 )
	        {
		        fNum = -fNum;
		        return -MT_ROUND_HELPER( fNum );
	        }

	        return MT_ROUND_HELPER( fNum );	
        }

        public static int MT_ROUND_HELPER( float fNum)
        {
	        // A fraction above 0.5 minus 1e-6 rounds up, so values just under a half, such as
	        // 2.4999995, also go to 3. The (int) casts assume the value fits in an int.
	        if( fNum > Math.Floor(fNum) + 0.5-1e-6 )
		        return (int)fNum+1;
	        else
		        return (int)fNum;
        }


        //判断字符串
        public static bool IsSubString(string text, string CurString)
        {
            // The first argument is searched for inside the second: true when text occurs in
            // CurString. IndexOf(string) compares with the current culture, and an empty text is
            // found at index 0, which returns true.
            bool bRet = false;
            if (CurString.IndexOf(text) != -1)
                bRet = true;

            return bRet;
        }

        //获得字符串的哈希值
        public static uint CalculateHash(string read, bool lowTolerance = false)
        {
            // Polynomial hash over UTF-16 code units; an empty string hashes to 0. With
            // lowTolerance only characters at indexes 0, 2, 4… are read, and the power steps by
            // 31² so each weight still follows the character's position. For example, "abc" gives
            // 97 + 99*961 = 95236.
            uint hashed = 0;
            uint power = 1;
            for (int i = 0; i < read.Length; ){
                // Each character is weighted by 31 to the power of its position. For example, "ab"
                // gives 97 + 98*31 = 3135. The power and the uint sum wrap silently on long strings.
                hashed = hashed + (uint)read[i] * power;
                if (lowTolerance)
                    i += 2;
                else
                    i++;
                power = lowTolerance ? power * 31 * 31 : power * 31;
            }
            return hashed;
        }

        // 检查数值范围
        public static decimal CheckValueRange(decimal nMax, decimal nMin, decimal nValue, ref bool bIsChange)
        {
            // Clamps nValue into [nMin, nMax]; note that max comes before min in the parameter
            // list. bIsChange is only ever set to true here, never cleared, so the caller must
            // reset it. Example: max 10, min 0, value 12 returns 10 and sets the flag; value 5
            // returns 5 and leaves the flag as it was.
            if (nValue < nMin)
            {
                bIsChange = true;
                return nMin;
            }
            else if (nValue > nMax)
            {
                bIsChange = true;
                return nMax;
            }
            return nValue;
        }

        public static void SetNumericUpDownValue(NumericUpDown numericUpDown, float fValue)
        {
            // Assigning Value outside the control's Minimum..Maximum throws
            // ArgumentOutOfRangeException, and casting NaN or infinity to decimal throws
            // OverflowException. Both are caught and written to debug output with the control's
            // name, and the control keeps its previous value.
            try
            {
                numericUpDown.Value = (decimal)fValue;
            }
            catch (Exception exce)
            {
                System.Diagnostics.Debug.WriteLine(numericUpDown.Name+" : "+exce.Message);
            }
            
        }

        //判断物体类型是否是可以加入movie的类型
        public static bool IsValidObjectType(EnumObjectType eType)
        {
            // Accepts exactly the seventeen object types listed. Every other EnumObjectType value,
            // MOT_DIRECTOR included, returns false.
            if (eType == EnumObjectType.MOT_ACTOR 
                || eType == EnumObjectType.MOT_PLAYER            
                || eType == EnumObjectType.MOT_GROUP
                || eType == EnumObjectType.MOT_POINTLIGHT
                || eType == EnumObjectType.MOT_DIRECTIONALLIGHT
                || eType == EnumObjectType.MOT_SPOTLIGHT
                || eType == EnumObjectType.MOT_MATERIAL
                || eType == EnumObjectType.MOT_CAMERA
                || eType == EnumObjectType.MOT_GLOBAL
                || eType == EnumObjectType.MOT_DECAL
                || eType == EnumObjectType.MOT_SCENENODE
                || eType == EnumObjectType.MOT_RECTLIGHT
                || eType == EnumObjectType.MOT_DATATRACK
                || eType == EnumObjectType.MOT_FLEXEFFECT_FLUID
                || eType == EnumObjectType.MOT_FLEXEFFECT_RAG
                || eType == EnumObjectType.MOT_WwiseObject
                || eType == EnumObjectType.MOT_MATERIAL_VOLUME
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从Quaternion转化成listPanelitemValue里面的格式
        /// </summary>
        public static void QuaternionToEuler(System.Numerics.Quaternion quat, out float yaw, out float pitch, out float roll)
        {
            // pitch = Asin(2*test), so test near ±0.5 means a pitch near ±90°, where yaw and roll
            // can no longer be told apart. In that case roll is fixed at 0 and the whole turn is
            // given to yaw from the Y and W components. The 0.4999995 threshold also keeps 2*test
            // inside Asin's domain; outside [-1, 1] Math.Asin returns NaN.
            float test = quat.W * quat.X - quat.Y * quat.Z;
            if (test > 0.4999995f)
            { // singularity at north pole
                roll = 0;
                pitch = (float)(Math.PI / 2);
                yaw = (float)(2 * Math.Atan2(quat.Y, quat.W));
                return;
            }
            if (test < -0.4999995f)
            { // singularity at south pole
                roll = 0;
                pitch = (float)(-Math.PI / 2);
                yaw = (float)(2 * Math.Atan2(quat.Y, quat.W));
                return;
            }

            // Angles are in radians. The identity quaternion (W = 1) gives test = 0, and all three
            // angles come out as 0.
            roll = (float)Math.Atan2((2f * (quat.W * quat.Z + quat.X * quat.Y)), (1f - 2f * (quat.Z * quat.Z + quat.X * quat.X)));	// Roll
            pitch = (float)Math.Asin((2f * test));								// Pitch
            yaw = (float)(Math.Atan2((2f * (quat.W * quat.Y + quat.Z * quat.X)), (1f - 2f * (quat.X * quat.X + quat.Y * quat.Y))));	// Yaw
            
            
            return;
        }

        //从世界变换中计算出物体自身的变换
        public static KTRSValue GetLocalTRS(KTRSValue parentWorldtrs, KTRSValue childWorldTRSValue)
        {
            // System.Numerics uses row vectors, so S * R * T applies scale first, then rotation,
            // then translation. RotationX, RotationY and RotationZ are passed as yaw, pitch and
            // roll. QuaternionToEuler's results are written back to the same three fields, so both
            // directions use one convention.
            System.Numerics.Matrix4x4 parentS = System.Numerics.Matrix4x4.CreateScale(parentWorldtrs.ScaleX, parentWorldtrs.ScaleY, parentWorldtrs.ScaleZ);
            System.Numerics.Matrix4x4 parentR = System.Numerics.Matrix4x4.CreateFromYawPitchRoll(parentWorldtrs.RotationX, parentWorldtrs.RotationY, parentWorldtrs.RotationZ);
            System.Numerics.Matrix4x4 parentT = System.Numerics.Matrix4x4.CreateTranslation(parentWorldtrs.TranX, parentWorldtrs.TranY, parentWorldtrs.TranZ);

            System.Numerics.Matrix4x4 parentWorld = parentS * parentR * parentT;
                
            System.Numerics.Matrix4x4 invparentWorld;
            System.Numerics.Matrix4x4.Invert(parentWorld, out invparentWorld);
            System.Numerics.Matrix4x4 childS = System.Numerics.Matrix4x4.CreateScale(childWorldTRSValue.ScaleX, childWorldTRSValue.ScaleY, childWorldTRSValue.ScaleZ);
            System.Numerics.Matrix4x4 childR = System.Numerics.Matrix4x4.CreateFromYawPitchRoll(childWorldTRSValue.RotationX, childWorldTRSValue.RotationY, childWorldTRSValue.RotationZ);
            System.Numerics.Matrix4x4 childT = System.Numerics.Matrix4x4.CreateTranslation(childWorldTRSValue.TranX, childWorldTRSValue.TranY, childWorldTRSValue.TranZ);

            System.Numerics.Matrix4x4 childworld = childS * childR * childT;
            // Multiplying the child's world matrix by the inverse of the parent's world matrix
            // removes the parent's transform, leaving the child relative to its parent. Example:
            // parent at translation (10, 0, 0) with unit scale and no rotation, child at (12, 0,
            // 0) with unit scale. The result is local translation (2, 0, 0), scale 1 and zero
            // rotation.
            System.Numerics.Matrix4x4 childlocal = childS * childR * childT * invparentWorld;
            KTRSValue mylocal = new KTRSValue();

            System.Numerics.Vector3 scale = new System.Numerics.Vector3();
            System.Numerics.Quaternion rotate = new System.Numerics.Quaternion();
            System.Numerics.Vector3 translate = new System.Numerics.Vector3();
            // Decompose splits the local matrix into scale, a rotation quaternion and translation;
            // only the quaternion needs converting before it is stored.
            System.Numerics.Matrix4x4.Decompose(childlocal, out scale, out rotate, out translate);

            mylocal.ScaleX = scale.X;
            mylocal.ScaleY = scale.Y;
            mylocal.ScaleZ = scale.Z;

            float yaw;
            float pitch;
            float roll;
            QuaternionToEuler(rotate, out yaw, out pitch, out roll);
            mylocal.RotationX = yaw;
            mylocal.RotationY = pitch;
            mylocal.RotationZ = roll;

            mylocal.TranX = translate.X;
            mylocal.TranY = translate.Y;
            mylocal.TranZ = translate.Z;

            return mylocal;
        }

        //通过帧数获得时间
        public static float GetTimeFromFrame(float fFrame, float fFrameRate)
        {
            // Returns milliseconds, since each frame lasts 1000 / fFrameRate ms. Frame 30 at 30
            // fps gives 1000, and frame 12 at 24 fps gives 500. A frame rate of 0 produces
            // infinity, or NaN for frame 0, rather than an exception, because this is float
            // arithmetic.
            return fFrame * (1000f / fFrameRate);
        }

        //通过时间获得帧数
        public static float GetFrameFromTime(float fTime, float fFrameRate)
        {
            // Inverse of GetTimeFromFrame, with time in milliseconds: 500 ms at 24 fps gives frame
            // 12. The result can be fractional and is not rounded.
            return fTime / 1000f * (fFrameRate);
        }

        //定义一个错误类型的KValue
        public static KValue ErrorKValue = new KValue(EnumPropertyType.EPT_IllEgalType, null);

    }
}
