/*
 * Static helpers shared across the editor. They cover keyboard-state queries, conversions between
 * property values (float3, int, float, TRS components) and their text forms, snapshots of elements
 * and actions into ObjectParam and ActionParam, and angle, rounding and hash math. Per-action-type
 * display data comes from two parallel arrays indexed by the enum's integer value. CheckActionBind
 * picks one whitelist by object type to decide which actions may be attached. GetBodyRootPack
 * resolves a resource to its body root pack through ResourceHelper, and CanChangeBodyType compares
 * two such results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.EditorCommonModule.Command;
using MovieEditor.Hotkey;
using MovieEditor.ResourceExplorer;
using MovieEditor.TimeLine;
using MovieEditor.Windows;
using MovieEngineCLR;
using ResourcePack;

namespace MovieEditor
{
	internal class Helper
	{
		public const float Math_PI = 3.1415927f;

		/// <summary>
		/// Sentinel ID equal to uint.MaxValue, with all 32 bits set.
		/// </summary>
		public const uint ID_ERROR = 4294967295u;

		/// <summary>
		/// Relative mesh paths for editor placeholder models; several object kinds point at the
		/// same file.
		/// </summary>
		public const string CAMERA_FILENAME = "data\\editor\\MovieModel\\Camera.Mesh";

		public const string GLOBAL_FILENAME = "data\\editor\\MovieModel\\Global.Mesh";

		public const string PLAYER_FILENAME = "data\\editor\\MovieModel\\Global.Mesh";

		public const string POINT_LIGHT_FILENAME = "data\\editor\\MovieModel\\Global.Mesh";

		public const string DIRECTIONAL_LIGHT_FILENAME = "data\\editor\\MovieModel\\Global.Mesh";

		public const string SPOT_LIGHT_FILENAME = "data\\editor\\MovieModel\\Global.Mesh";

		public const string GROUP_FILENAME = "data\\source\\doodad\\通用\\路标\\xwj_战旗001.mesh";

		public const string PATHPOINT_FILENAME = "data\\editor\\MovieModel\\PathPoint.Mesh";

		public const string CONTROLER_FILENAME = "data\\editor\\MovieModel\\controler.Mesh";

		/// <summary>
		/// Win32 virtual-key codes, usable as indexes for KeyBoardStat.
		/// </summary>
		public const int VK_TAB = 9;

		public const int VK_SHIFT = 16;

		public const int VK_CONTROL = 17;

		public const int VK_MENU = 18;

		public const int VK_PAUSE = 19;

		public const int VK_CAPITAL = 20;

		/// <summary>
		/// One shared KValue holding EPT_IllEgalType and a null value; because the instance is
		/// shared, changing it would affect every place that holds it.
		/// </summary>
		public static KValue ErrorKValue = new KValue(EnumPropertyType.EPT_IllEgalType, null);

		/// <summary>
		/// The buffer GetKeyboardState writes into. It is static, so every KeyBoardStat call, from
		/// any thread, overwrites the same array.
		/// </summary>
		private static byte[] keyboard = new byte[256];

		/// <summary>
		/// Display prefixes indexed by the integer value of EnumActionType and read by
		/// GetActionPrefix. Entry order must follow the enum's numbering, so inserting or removing
		/// an entry shifts the prefix of every later action type.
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
			"EnvActorLight"
		};

		/// <summary>
		/// Timeline colours indexed the same way as m_ActionPrefix and read by GetActionColor; keep
		/// both arrays aligned with the enum order.
		/// </summary>
		private static Color[] m_ActionColor = new Color[]
		{
			Color.MistyRose,
			Color.LightSalmon,
			Color.PaleVioletRed,
			Color.SteelBlue,
			Color.MediumPurple,
			Color.RosyBrown,
			Color.AliceBlue,
			Color.Khaki,
			Color.DarkKhaki,
			Color.YellowGreen,
			Color.SkyBlue,
			Color.LightCyan,
			Color.PaleGreen,
			Color.Moccasin,
			Color.DimGray,
			Color.LightSkyBlue,
			Color.DeepSkyBlue,
			Color.Thistle,
			Color.SeaGreen,
			Color.Goldenrod,
			Color.PaleGoldenrod,
			Color.PaleTurquoise,
			Color.LightBlue,
			Color.Gainsboro,
			Color.DarkGoldenrod,
			Color.GhostWhite,
			Color.GreenYellow,
			Color.Honeydew,
			Color.HotPink,
			Color.IndianRed,
			Color.Indigo,
			Color.LightGoldenrodYellow,
			Color.CadetBlue,
			Color.Aquamarine,
			Color.Salmon,
			Color.Snow,
			Color.Beige,
			Color.Azure,
			Color.BurlyWood,
			Color.DarkSalmon,
			Color.FloralWhite,
			Color.Firebrick,
			Color.Orange,
			Color.OldLace,
			Color.WhiteSmoke,
			Color.LightGreen,
			Color.Bisque,
			Color.MediumVioletRed,
			Color.LemonChiffon,
			Color.LawnGreen,
			Color.CornflowerBlue,
			Color.Silver,
			Color.LightGray,
			Color.Gainsboro,
			Color.DarkOliveGreen,
			Color.Ivory,
			Color.LightSkyBlue,
			Color.MediumSeaGreen,
			Color.Aqua,
			Color.AntiqueWhite,
			Color.DodgerBlue
		};

		/// <summary>
		/// Per-object-type whitelists used by CheckActionBind; an action type missing from an
		/// object's list is rejected for it. One type can appear in several lists, as EAT_Track
		/// does.
		/// </summary>
		private static List<EnumActionType> m_ActorList = new List<EnumActionType>
		{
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
			EnumActionType.EAT_LookAt
		};

		private static List<EnumActionType> m_CameraList = new List<EnumActionType>
		{
			EnumActionType.EAT_CameraTrack,
			EnumActionType.EAT_CameraRadioTrack,
			EnumActionType.EAT_CameraPerspective,
			EnumActionType.EAT_Track,
			EnumActionType.EAT_TrackCLK,
			EnumActionType.EAT_Script,
			EnumActionType.EAT_CameraBind,
			EnumActionType.EAT_Bind
		};

		private static List<EnumActionType> m_GobalList = new List<EnumActionType>
		{
			EnumActionType.EAT_Track,
			EnumActionType.EAT_KeyTrack,
			EnumActionType.EAT_GlobalSFX,
			EnumActionType.EAT_TrackBlur,
			EnumActionType.EAT_PostRender
		};

		private static List<EnumActionType> m_DirectorList = new List<EnumActionType>
		{
			EnumActionType.EAT_CameraActive,
			EnumActionType.EAT_Music,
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
			EnumActionType.EAT_EnvDirectionalLight
		};

		private static List<EnumActionType> m_PlayerList = new List<EnumActionType>
		{
			EnumActionType.EAT_PlayerAnimation,
			EnumActionType.EAT_Bind,
			EnumActionType.EAT_Visible,
			EnumActionType.EAT_Track,
			EnumActionType.EAT_KeyTrack,
			EnumActionType.EAT_Ghost,
			EnumActionType.EAT_Script
		};

		private static List<EnumActionType> m_GroupList = new List<EnumActionType>
		{
			EnumActionType.EAT_KeyTrack,
			EnumActionType.EAT_ActionGroup,
			EnumActionType.EAT_Visible
		};

		private static List<EnumActionType> m_PointLightList = new List<EnumActionType>
		{
			EnumActionType.EAT_KeyTrack,
			EnumActionType.EAT_PointLight,
			EnumActionType.EAT_BindTo,
			EnumActionType.EAT_Visible
		};

		private static List<EnumActionType> m_DirectionalLightList = new List<EnumActionType>
		{
			EnumActionType.EAT_KeyTrack,
			EnumActionType.EAT_DirectionalLight,
			EnumActionType.EAT_BindTo,
			EnumActionType.EAT_Visible
		};

		private static List<EnumActionType> m_SpotLightList = new List<EnumActionType>
		{
			EnumActionType.EAT_KeyTrack,
			EnumActionType.EAT_SpotLight,
			EnumActionType.EAT_BindTo,
			EnumActionType.EAT_Visible
		};

		private static List<EnumActionType> m_MaterialList = new List<EnumActionType>
		{
			EnumActionType.EAT_Material
		};

		/// <summary>
		/// Win32 call that copies the state of all 256 virtual keys, as seen by the calling thread,
		/// into the given array.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int GetKeyboardState(byte[] pbKeyState);

		/// <summary>
		/// Fills the shared 256-byte buffer for this thread's keyboard state; nKey is a virtual-key
		/// code from 0 to 255. The high bit of a key's byte is set while the key is held down.
		/// </summary>
		public static bool KeyBoardStat(int nKey)
		{
			// nKey is not range-checked here; a value outside 0 to 255 throws
			// IndexOutOfRangeException on the next line.
			Helper.GetKeyboardState(Helper.keyboard);
			// Masking with 0x80 tests only the pressed bit; the low toggle bit (as used for Caps
			// Lock) is ignored.
			return (Helper.keyboard[nKey] & 0x80) != 0;
		}

		/// <summary>
		/// Control.ModifierKeys is read directly, so this needs no KeyBoardStat call first and does
		/// not touch the shared buffer.
		/// </summary>
		public static bool IsCtrlPressed()
		{
			return (Control.ModifierKeys & Keys.Control) != Keys.None;
		}

		public static bool IsAltPressed()
		{
			return (Control.ModifierKeys & Keys.Alt) != Keys.None;
		}

		public static bool IsShitPressed()
		{
			return (Control.ModifierKeys & Keys.Shift) != Keys.None;
		}

		/// <summary>
		/// ValueIndex 0 gives the whole vector as "x,y,z", and 1 to 3 give a single component; any
		/// other index yields an empty string. For example, (1.5, 2, 0) with index 0 gives
		/// "1.5,2,0". The cast throws if _Value is not a boxed float3.
		/// </summary>
		public static string ChangeFloat3ToString(object _Value, int ValueIndex)
		{
			string result = "";
			float3 value = (float3)_Value;
			int num = ValueIndex;
			switch (num)
			{
			case 0:
				result = value.x + "," + value.y + "," + value.z;
				break;
			case 1:
				result = value.x.ToString();
				break;
			case 2:
				result = value.y.ToString();
				break;
			case 3:
				result = value.z.ToString();
				break;
			}
			return result;
		}

		/// <summary>
		/// _Value must be a boxed int; a boxed uint or long throws InvalidCastException on
		/// unboxing. Only index 0 produces text, and every other index returns an empty string.
		/// </summary>
		public static string ChangeDWrodToString(object _Value, int nValueIndex)
		{
			string result = "";
			int num = (int)_Value;
			if (nValueIndex == 0)
			{
				result = num.ToString();
			}
			return result;
		}

		/// <summary>
		/// Same pattern for a boxed float: index 0 gives its text, and other indexes give an empty
		/// string.
		/// </summary>
		public static string ChangeFloatToString(object _Value, int nValueIndex)
		{
			string result = "";
			float num = (float)_Value;
			if (nValueIndex == 0)
			{
				result = num.ToString();
			}
			return result;
		}

		/// <summary>
		/// Reverses ChangeFloat3ToString. The text must split into exactly three comma-separated
		/// parts, or null is returned even for indexes 1 to 3. Index 0 returns a boxed float3, 1 to
		/// 3 return a boxed float from the matching part, and other indexes return null. For
		/// example, "1,2.5,3" with index 2 returns 2.5f. float.Parse throws FormatException on a
		/// non-numeric part.
		/// </summary>
		public static object ChangeStringToFloat3(string _value, int nValueIndex)
		{
			object result = null;
			string[] array = _value.Split(new char[]
			{
				','
			});
			if (array.Length != 3)
			{
				return null;
			}
			int num = nValueIndex;
			switch (num)
			{
			case 0:
				result = new float3
				{
					x = float.Parse(array[0]),
					y = float.Parse(array[1]),
					z = float.Parse(array[2])
				};
				break;
			case 1:
				result = float.Parse(array[0]);
				break;
			case 2:
				result = float.Parse(array[1]);
				break;
			case 3:
				result = float.Parse(array[2]);
				break;
			}
			return result;
		}

		/// <summary>
		/// Unboxes a float3. For null or any other type it returns the zero vector instead of
		/// throwing.
		/// </summary>
		public static float3 ConverTofloat3(object value)
		{
			float3 result = default(float3);
			if (value is float3)
			{
				result = (float3)value;
				return result;
			}
			result.x = 0f;
			result.y = 0f;
			result.z = 0f;
			return result;
		}

		/// <summary>
		/// nid selects a component in the order translation X, Y, Z (0 to 2), scale X, Y, Z (3 to
		/// 5), then rotation X, Y, Z (6 to 8); any other value returns 0. SetTRSValue uses the same
		/// numbering, so the two must stay in step.
		/// </summary>
		public static float GetTRSValue(KTRSValue trsValue, int nid)
		{
			float result = 0f;
			int num = nid;
			switch (num)
			{
			case 0:
				result = trsValue.TranX;
				break;
			case 1:
				result = trsValue.TranY;
				break;
			case 2:
				result = trsValue.TranZ;
				break;
			case 3:
				result = trsValue.ScaleX;
				break;
			case 4:
				result = trsValue.ScaleY;
				break;
			case 5:
				result = trsValue.ScaleZ;
				break;
			case 6:
				result = trsValue.RotationX;
				break;
			case 7:
				result = trsValue.RotationY;
				break;
			case 8:
				result = trsValue.RotationZ;
				break;
			}
			return result;
		}

		/// <summary>
		/// Writes one component using the same 0 to 8 numbering as GetTRSValue; an out-of-range nid
		/// leaves trsValue unchanged.
		/// </summary>
		public static void SetTRSValue(ref KTRSValue trsValue, int nid, float value)
		{
			int num = nid;
			switch (num)
			{
			case 0:
				trsValue.TranX = value;
				break;
			case 1:
				trsValue.TranY = value;
				break;
			case 2:
				trsValue.TranZ = value;
				break;
			case 3:
				trsValue.ScaleX = value;
				break;
			case 4:
				trsValue.ScaleY = value;
				break;
			case 5:
				trsValue.ScaleZ = value;
				break;
			case 6:
				trsValue.RotationX = value;
				break;
			case 7:
				trsValue.RotationY = value;
				break;
			case 8:
				trsValue.RotationZ = value;
				break;
			}
		}

		/// <summary>
		/// Builds an ObjectParam snapshot of an element. KTRSValue and KTimeLineBase values are
		/// replaced by their Clone() results wrapped in new KValues, while every other KValue is
		/// added as the same instance. Each action is converted by BulidActionParam, which receives
		/// the element's ID.
		/// </summary>
		public static ObjectParam BulidObjectParam(KElement element)
		{
			uint id = element.ID;
			uint id2 = element.MovieObject.ID;
			EnumObjectType type = element.MovieObject.Type;
			string resourceName = element.MovieObject.ResourceName;
			List<KValue> list = new List<KValue>();
			foreach (KValue current in element.MovieObject.Values)
			{
				if (current.Value is KTRSValue)
				{
					KTRSValue value = (KTRSValue)(current.Value as KTRSValue).Clone();
					KValue item = new KValue(current.Type, value);
					list.Add(item);
				}
				else
				{
					if (current.Value is KTimeLineBase)
					{
						KTimeLineBase value2 = (KTimeLineBase)(current.Value as KTimeLineBase).Clone();
						KValue item = new KValue(current.Type, value2);
						list.Add(item);
					}
					else
					{
						list.Add(current);
					}
				}
			}
			List<ActionParam> list2 = new List<ActionParam>();
			foreach (KAction current2 in element.Actions)
			{
				ActionParam item2 = Helper.BulidActionParam(id, current2);
				list2.Add(item2);
			}
			return new ObjectParam(id, id2, type, resourceName, list, list2);
		}

		/// <summary>
		/// Applies the same value-copying rule as BulidObjectParam to one action's values.
		/// elementId is passed into the ActionParam along with the action's ID, type and IsPreView
		/// flag.
		/// </summary>
		public static ActionParam BulidActionParam(uint elementId, KAction action)
		{
			List<KValue> list = new List<KValue>();
			foreach (KValue current in action.Values)
			{
				if (current.Value is KTRSValue)
				{
					KTRSValue value = (KTRSValue)(current.Value as KTRSValue).Clone();
					KValue item = new KValue(current.Type, value);
					list.Add(item);
				}
				else
				{
					if (current.Value is KTimeLineBase)
					{
						KTimeLineBase value2 = (KTimeLineBase)(current.Value as KTimeLineBase).Clone();
						KValue item = new KValue(current.Type, value2);
						list.Add(item);
					}
					else
					{
						list.Add(current);
					}
				}
			}
			ActionParam result = new ActionParam(elementId, action.ID, action.Type, action.IsPreView, list);
			return result;
		}

		public static float[] ChangeToArray(float3 f3)
		{
			return new float[]
			{
				f3.x,
				f3.y,
				f3.z
			};
		}

		/// <summary>
		/// If the file does not exist, a message box shows the path and no process starts.
		/// Otherwise the returned Process is discarded, so the caller neither waits for it nor
		/// tracks it.
		/// </summary>
		public static void StartProcess(string strWholeExeDir)
		{
			if (!File.Exists(strWholeExeDir))
			{
				string text = "找不到程序：" + strWholeExeDir;
				MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			ProcessStartInfo startInfo = new ProcessStartInfo(strWholeExeDir);
			Process.Start(startInfo);
		}

		/// <summary>
		/// Returns ptr moved by nOffset bytes; a negative offset moves backwards.
		/// </summary>
		public static IntPtr MovePtr(IntPtr ptr, int nOffset)
		{
			return IntPtr.Add(ptr, nOffset);
		}

		/// <summary>
		/// A folder counts as valid only if a fixed executable exists under its bin64 subfolder.
		/// GetFullPath resolves a relative folder against the current working directory.
		/// </summary>
		public static bool IsClientPathValid(string strClientFolder)
		{
			string path = Path.Combine(strClientFolder, "bin64\\JX3ClientX64.exe");
			string fullPath = Path.GetFullPath(path);
			FileInfo fileInfo = new FileInfo(fullPath);
			return fileInfo.Exists;
		}

		/// <summary>
		/// Stores the editor's shaders folder, with a trailing backslash, as ShaderDirectory in the
		/// KG3DENGINE section of config.ini inside the editor path. For example, "Editor" gives
		/// "Editor\shaders\".
		/// </summary>
		public static void SetShaderDirectoryToConfig(string strClientPath, string strEditorPath)
		{
			string value = strEditorPath + "\\shaders\\";
			string path = strEditorPath + "\\config.ini";
			FileHelper.WriteIniFile("KG3DENGINE", "ShaderDirectory", value, path);
		}

		/// <summary>
		/// A negative or too-large enum value returns "Nothing" instead of throwing.
		/// </summary>
		public static string GetActionPrefix(EnumActionType ActionType)
		{
			int num = (int)ActionType;
			if (num >= Helper.m_ActionPrefix.Length || num < 0)
			{
				return "Nothing";
			}
			return Helper.m_ActionPrefix[num];
		}

		/// <summary>
		/// Makes the text unique among the element's action texts by appending "_" and a counter
		/// padded to three digits, starting at 000. The foreach rescans from the start after each
		/// collision. For example, with "Track_000" and "Track_001" already taken, "Track" becomes
		/// "Track_002". An unknown element returns the text with no suffix. D3 is only a minimum
		/// width, so the counter simply grows past 999.
		/// </summary>
		public static string ActionTextAppendIndex(string strActionText, uint uElementId)
		{
			KElement element = PlotDataManager.Instance.PlotData.GetElement(uElementId);
			if (element == null)
			{
				return strActionText;
			}
			string result = strActionText;
			int num = 0;
			bool flag = true;
			while (flag)
			{
				flag = false;
				result = strActionText + "_" + num.ToString("D3");
				foreach (KAction current in element.Actions)
				{
					if (current.Text == result)
					{
						flag = true;
						num++;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// A value outside the colour array falls back to red.
		/// </summary>
		public static Color GetActionColor(EnumActionType ActionType)
		{
			int num = (int)ActionType;
			if (num >= Helper.m_ActionColor.Length || num < 0)
			{
				return Color.Red;
			}
			return Helper.m_ActionColor[num];
		}

		/// <summary>
		/// Object types with no case return false, as do action types missing from the chosen list.
		/// </summary>
		public static bool CheckActionBind(EnumObjectType ObjectType, EnumActionType ActionType)
		{
			EnumObjectType enumObjectType = ObjectType;
			switch (enumObjectType)
			{
			case EnumObjectType.MOT_ACTOR:
				return Helper.m_ActorList.Contains(ActionType);
			case EnumObjectType.MOT_GLOBAL:
				return Helper.m_GobalList.Contains(ActionType);
			case EnumObjectType.MOT_CAMERA:
				return Helper.m_CameraList.Contains(ActionType);
			case EnumObjectType.MOT_DIRECTOR:
				return Helper.m_DirectorList.Contains(ActionType);
			case EnumObjectType.MOT_PLAYER:
				return Helper.m_PlayerList.Contains(ActionType);
			case EnumObjectType.MOT_GROUP:
				return Helper.m_GroupList.Contains(ActionType);
			case EnumObjectType.MOT_POINTLIGHT:
				return Helper.m_PointLightList.Contains(ActionType);
			case EnumObjectType.MOT_DIRECTIONALLIGHT:
				return Helper.m_DirectionalLightList.Contains(ActionType);
			case EnumObjectType.MOT_SPOTLIGHT:
				return Helper.m_SpotLightList.Contains(ActionType);
			case EnumObjectType.MOT_MATERIAL:
				return Helper.m_MaterialList.Contains(ActionType);
			}
			return false;
		}

		public static float ToRadian(float degree)
		{
			// 0.0174532924f is pi/180 in single precision.
			return degree * 0.0174532924f;
		}

		public static float ToDegree(float radian)
		{
			// 57.295776f is 180/pi in single precision.
			return radian * 57.295776f;
		}

		/// <summary>
		/// Scales each 0 to 255 byte channel to the 0..1 range; for example, R = 128 gives about
		/// 0.502.
		/// </summary>
		public static D3DCOLORVALUE ColorToD3DColorValue(Color SystemColor)
		{
			return new D3DCOLORVALUE
			{
				r = (float)SystemColor.R / 255f,
				g = (float)SystemColor.G / 255f,
				b = (float)SystemColor.B / 255f,
				a = (float)SystemColor.A / 255f
			};
		}

		/// <summary>
		/// For an actor resource, a temporary actor is loaded to read its template model property.
		/// That model's resource replaces the actor's before the pack lookup, and the actor is
		/// uninitialised afterwards. A pack that is not a body returns its FatherPack, and a body
		/// pack is resolved through GetBodyTypeRootpack. A null from any lookup returns null.
		/// </summary>
		public static KResourcePack GetBodyRootPack(string strResourceName)
		{
			KResourceInfo kResourceInfo = ResourceHelper.Instance.GetResource(strResourceName);
			if (kResourceInfo != null && kResourceInfo.ResourceType == ResourceType.EL_Actor)
			{
				KGMovieActorCLR movieActor = new KGMovieActorCLR();
				movieActor.Init();
				MovieEditor.ActorEditor.ActorEditorCommandHelper.LoadFromFile(movieActor, strResourceName);
				string text = (string)MovieEditor.ActorEditor.ActorEditorCommandHelper.GetObjectProperty(movieActor, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0u);
				kResourceInfo = ResourceHelper.Instance.GetResource(text);
				movieActor.UnInit();
			}
			if (kResourceInfo == null)
			{
				return null;
			}
			KResourcePack resourcePackbyShellPath = ResourceHelper.Instance.GetResourcePackbyShellPath(kResourceInfo.ShellPath);
			if (resourcePackbyShellPath == null)
			{
				return null;
			}
			if (resourcePackbyShellPath.ResourceType != ResourceType.EL_Body)
			{
				return resourcePackbyShellPath.FatherPack;
			}
			KResourcePack bodyTypeRootpack = ResourceHelper.Instance.GetBodyTypeRootpack(resourcePackbyShellPath);
			return bodyTypeRootpack;
		}

		/// <summary>
		/// When oldResource equals string.Empty, the change is allowed without any lookup.
		/// Otherwise both resources must resolve to the same root pack, and a null on either side
		/// refuses. A refusal also shows a message box, so callers get a UI side effect.
		/// </summary>
		public static bool CanChangeBodyType(string oldResource, string newResource)
		{
			if (oldResource == string.Empty)
			{
				return true;
			}
			KResourcePack bodyRootPack = Helper.GetBodyRootPack(oldResource);
			KResourcePack bodyRootPack2 = Helper.GetBodyRootPack(newResource);
			bool result = false;
			if (bodyRootPack != null && bodyRootPack2 != null && bodyRootPack == bodyRootPack2)
			{
				result = true;
			}
			if (!result)
			{
				MessageBox.Show("体型不匹配,不能替换");
			}
			return result;
		}

		/// <summary>
		/// Splits a direction into heading and altitude in radians, with y as up. Altitude is acos
		/// of the y component over the vector's length.
		/// </summary>
		public static void MT_VecToAngle(float3 f3, out float fHeadingAngle, out float fAltitudeAngle)
		{
			double dLength = Math.Sqrt((double)(f3.x * f3.x + f3.y * f3.y + f3.z * f3.z));
			// A vertical or zero vector has no heading, so heading is 0. Altitude is +pi/2 when y
			// > 0 and -pi/2 otherwise, which includes the zero vector.
			if (0f == f3.x && 0f == f3.z)
			{
				fHeadingAngle = 0f;
				if (f3.y > 0f)
				{
					fAltitudeAngle = 1.57079637f;
					return;
				}
				fAltitudeAngle = -1.57079637f;
				return;
			}
			else
			{
				// Swapping y and z lets the following math work in a z-up frame.
				float3 tempVec = default(float3);
				tempVec.x = f3.x;
				tempVec.y = f3.z;
				tempVec.z = f3.y;
				// This is the polar angle measured from the up axis; altitude is its complement,
				// so a horizontal vector gives 0.
				float num = (float)Math.Acos((double)tempVec.z / dLength);
				float num2 = 0f;
				// Checking x first keeps the Atan argument from dividing by zero.
				if (0f != tempVec.x)
				{
					num2 = (float)Math.Atan((double)(tempVec.y / tempVec.x));
				}
				// Atan only covers -pi/2..pi/2, so the sign of x picks the half-plane. For
				// example, (1,0,0) gives num2 = 0 and heading pi/2, (-1,0,0) gives heading -pi/2,
				// and (0,0,1) reaches the x = 0 branch with y > 0 and gets heading 0.
				if (tempVec.x > 0f)
				{
					fHeadingAngle = 1.57079637f - num2;
				}
				else
				{
					if (0f == tempVec.x)
					{
						fHeadingAngle = ((tempVec.y > 0f) ? 0f : 3.14159274f);
					}
					else
					{
						fHeadingAngle = -1.57079637f - num2;
					}
				}
				fAltitudeAngle = 1.57079637f - num;
				return;
			}
		}

		/// <summary>
		/// Reverses MT_VecToAngle: it builds a unit vector from heading and altitude in a z-up
		/// frame, then swaps y and z back to y-up. For example, heading 0 and altitude 0 give
		/// (0,0,1), and heading pi/2 gives (1,0,0).
		/// </summary>
		public static void MT_AngleToVec(float fHeadingAngle, float fAltitudeAngle, out float3 f3)
		{
			Helper.ToDegree(fHeadingAngle);
			Helper.ToDegree(fAltitudeAngle);
			float num = 1.57079637f - fAltitudeAngle;
			float num2 = 1.57079637f - fHeadingAngle;
			float num3 = (float)Math.Sin((double)num);
			float num4 = (float)Math.Cos((double)num2);
			float num5 = (float)Math.Sin((double)num2);
			float3 @float = default(float3);
			@float.x = num3 * num4;
			@float.y = num3 * num5;
			@float.z = (float)Math.Cos((double)num);
			f3 = default(float3);
			f3.x = @float.x;
			f3.y = @float.z;
			f3.z = @float.y;
		}

		/// <summary>
		/// Formats each component with two decimals using the current culture's separator; for
		/// example, (1, 2.5, -0.25) gives "1.00,2.50,-0.25".
		/// </summary>
		public static string ValueToString(float3 f3)
		{
			return f3.x.ToString("f2") + "," + f3.y.ToString("f2") + "," + f3.z.ToString("f2");
		}

		/// <summary>
		/// Rounds half away from zero by rounding the magnitude and then restoring the sign. For
		/// example, -2.5 gives -3 and 2.4 gives 2.
		/// </summary>
		public static int MT_Round(float fNum)
		{
			if (fNum < 0f)
			{
				fNum = -fNum;
				int num = Helper.MT_ROUND_HELPER(fNum);
				return -num;
			}
			return Helper.MT_ROUND_HELPER(fNum);
		}

		/// <summary>
		/// Rounds up when the fraction exceeds 0.5 minus 1E-06, so values just below .5, such as
		/// 2.4999995, also round up. The (int) cast truncates toward zero, which is why MT_Round
		/// passes only non-negative input.
		/// </summary>
		public static int MT_ROUND_HELPER(float fNum)
		{
			if ((double)fNum > Math.Floor((double)fNum) + 0.5 - 1E-06)
			{
				return (int)fNum + 1;
			}
			return (int)fNum;
		}

		/// <summary>
		/// Returns whether text occurs in CurString, with the searched-for string as the first
		/// argument. IndexOf(string) compares using the current culture.
		/// </summary>
		public static bool IsSubString(string text, string CurString)
		{
			bool result = false;
			int num = CurString.IndexOf(text);
			if (num != -1)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Polynomial hash: each character code is multiplied by 31 raised to its index, and the
		/// products are summed, wrapping around in uint arithmetic in the default unchecked
		/// context. With lowTolerance, the extra i++ skips every other character, and the extra
		/// multiply keeps the remaining characters at their original position weights. For example,
		/// "ab" gives 97 + 98*31 = 3135, and with lowTolerance it gives 97.
		/// </summary>
		public static uint CalculateHash(string read, bool lowTolerance = false)
		{
			uint num = 0u;
			uint power = 1u;
			for (int i = 0; i < read.Length; i++)
			{
				num += (uint)read[i] * power;
				power *= 31u;
				if (lowTolerance)
				{
					i++;
					power *= 31u;
				}
			}
			return num;
		}
	}
}
