/*
 * Keeps the movie editor's settings in one shared instance and loads and saves them, along with
 * several lookup tables the editor reads from. LoadConfig reads MovieEditorConfig.xml from the
 * startup folder into the fields, and reads the render level from config.ini. SaveConfig writes
 * the persisted fields back as one element per setting, each with a "value" attribute. Separate
 * loaders fill bone-name, player-animation, face-animation and hotkey tables from ini and tab
 * files, usually trying a file under the working directory before a copy under ResourcePack in the
 * startup folder. Load and save failures are reported in a message box rather than thrown, so
 * callers carry on with whatever was filled so far.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using EasyConfig;

namespace MovieEditor
{
    internal class EditorConfig
    {
        /// <summary>
        /// Buffer capacity handed to the ini reads in LoadBoneNameMap and LoadFaceAnimationTable,
        /// and the size of the StringBuilder that receives each value.
        /// </summary>
        private const int MAX_PATH = 260;
        private bool m_bBoneAniEditing = false;
        private int m_nActionBindTransEditNum = 0;
        private float m_fActionLength;
        private int m_nTweenTime;
        private bool m_bActorRealTimeInterpolate = false;
        private string[] m_strPlayerPath;
        private bool m_bSynInitTran = true;
        private bool m_bAutoAddAniGroup = true;
        private ANIMATIONPLAYMODE m_nAniPlayMode = ANIMATIONPLAYMODE.ADDCURRENT_CIRCLE;
        private bool m_bAniStopWhenFinish = true;
        /// <summary>
        /// Bit flags stored as an int. The default combines APEX and CLIENT_OBJECT, which
        /// SaveConfig writes as "APEX|CLIENT_OBJECT".
        /// </summary>
        private int m_ActorCreateOption = (int)(ACTOR_CREATE_OPTION.APEX | ACTOR_CREATE_OPTION.CLIENT_OBJECT);
        private float m_fActorFlexibleBodyImportance = 0.1f;
        /// <summary>
        /// Interval read and written under the element name "AuotSaveIntervalTime", not the
        /// property name, so LoadConfig and SaveConfig must keep that spelling in step.
        /// </summary>
        private double m_dAutoSaveIntervalTime = 600;
        private int m_nMaxSaveFileCount = 10;
        private bool m_nEnableAutoSave = false;
        private bool m_nEnableAutoSaveRC = false;
        private bool m_nEnableAutoSaveDayNightParamPathToOutline = false;
        private string m_strAutoSavePath = string.Empty;
        private string m_strAutoSaveRCPath = string.Empty;
        private int m_nMovieRecWindowWidth = 1920;
        private int m_nMovieRecWindowHeight = 1080;
        private bool m_bEnableModelAsyncLoad = true;
        private bool m_bEnableMapAsyncLoad = true;
        private bool m_bEnableAutoKey = false;
        private bool m_bEnableHotKey = true;
        private RtxRadiusMode m_eRtxRadiusMode = RtxRadiusMode.HIGHT;
        private int m_nUpdateInterval = 200;
        private bool m_bEnableHttpFile = false;
        private string m_strHttpConfig = string.Empty;

        //动画列表
        private Dictionary<int, string> m_mapAnimation = new Dictionary<int, string>();
        /// <summary>
        /// Animation file paths per body type, indexed by body type. Slot 0 is null.
        /// LoadPlayerAnimationTable fills slots 1, 2, 5 and 6 from the M2, F2, M1 and F1 columns,
        /// so slots 3 and 4 stay empty.
        /// </summary>
        private Dictionary<int, string>[] m_mapAniPath = { null, new Dictionary<int, string>(), new Dictionary<int, string>(), new Dictionary<int, string>(), new Dictionary<int, string>(), new Dictionary<int, string>(), new Dictionary<int, string>() };
        //表情列表
        private Dictionary<int, string> m_mapPlayerFaceAnimation = new Dictionary<int, string>();
        //表情D3D文件路径
        private Dictionary<int, string>[] m_mapPlayerFaceAniPath = { null, new Dictionary<int, string>(), new Dictionary<int, string>(), new Dictionary<int, string>(), new Dictionary<int, string>(), new Dictionary<int, string>(), new Dictionary<int, string>() };
        //嘴部表情列表
        private Dictionary<int, MovieEditor.ResourceExplorer.KFaceMotionInfo> m_mapFaceAnimation = new Dictionary<int, MovieEditor.ResourceExplorer.KFaceMotionInfo>();
        //UI热键列表
        private Dictionary<string, string> m_mapUIHotKeys = new Dictionary<string, string>();
        //按键Code对应的按键名
        private Dictionary<uint, string> m_mapUIRealKeyCodes = new Dictionary<uint, string>();

        /// <summary>
        /// Protected so that other classes reach the shared object through Instance instead of
        /// creating their own.
        /// </summary>
        protected EditorConfig()
        {
        }

        /// <summary>
        /// Created once, when the type is initialised. The object starts with the field defaults
        /// until LoadConfig has run.
        /// </summary>
        private static EditorConfig s_EditorConfig = new EditorConfig();
        public static EditorConfig Instance
        {
            get { return s_EditorConfig; }
        }
		
        //列表项-动作重定向自动创建动作组
        public bool AutoAddAniGroup
        {
            get { return m_bAutoAddAniGroup; }
            set { m_bAutoAddAniGroup = value; }
        }
        //同步初始化动作修正与动作修正
        public bool SynInitTran
        {
            get { return m_bSynInitTran; }
            set { m_bSynInitTran = value; }
        }
        //骨骼动画可保存
        public bool BoneAniEditing
        {
            get { return m_bBoneAniEditing; }
            set { m_bBoneAniEditing = value; }
        }
        //动作修正中的编辑数
        public int ActionBindTransEditNum
        {
            get { return m_nActionBindTransEditNum; }
            set { m_nActionBindTransEditNum = value; }
        }
        //动作长度
        public float ActionLength
        {
            get { return m_fActionLength; }
            set { m_fActionLength = value; }
        }
        //动作衔接时间
        public int TweenTime
        {
            get { return m_nTweenTime; }
            set { m_nTweenTime = value; }
        }
        //角色动作播放模式
        public ANIMATIONPLAYMODE AniPlayMode
        {
            get { return m_nAniPlayMode; }
            set { m_nAniPlayMode = value; }

        }

        //播放结束后是否停止
        public bool AniStopWhenFinish
        {
            get { return m_bAniStopWhenFinish; }
            set { m_bAniStopWhenFinish = value; }
        }
        //导表角色创建选项
        public int ActorCreateOption
        {
            // Holds ACTOR_CREATE_OPTION bits. LoadConfig rebuilds it from a "|"-separated list of
            // names, and SaveConfig writes back only the APEX and CLIENT_OBJECT bits.
            get { return m_ActorCreateOption; }
            set { m_ActorCreateOption = value; }
        }
        //动作实时连接
        public bool ActorRealTimeInterpolate
        {
            get { return m_bActorRealTimeInterpolate; }
            set { m_bActorRealTimeInterpolate = value; }
        }
        //角色体重
        public float ActorFlexibleBodyImportance
        {
            get { return m_fActorFlexibleBodyImportance; }
            set { m_fActorFlexibleBodyImportance = value; }
        }
        //自动保存间隔时间
        public double AutoSaveIntervalTime
        {
            // Kept in the "AuotSaveIntervalTime" element of the XML file.
            get { return m_dAutoSaveIntervalTime; }
            set { m_dAutoSaveIntervalTime = value; }
        }
        //保存文件最多个数
        public int MaxSaveFileCount
        {
            get { return m_nMaxSaveFileCount; }
            set { m_nMaxSaveFileCount = value; }
        }
        //是否启用自动保存
        public bool EnableAutoSave
        {
            get { return m_nEnableAutoSave; }
            set { m_nEnableAutoSave = value; }
        }
        //自动保存路径
        public string AutoSavePath
        {
            get { return m_strAutoSavePath; }
            set { m_strAutoSavePath = value; }
        }
        //是否自动预处理
        public bool EnableAutoSaveRC
        {
            get { return m_nEnableAutoSaveRC; }
            set { m_nEnableAutoSaveRC = value; }
        }
        //自动预处理路径
        public string AutoSaveRCPath
        {
            get { return m_strAutoSaveRCPath; }
            set { m_strAutoSaveRCPath = value; }
        }
        //是否自动保存日夜配置中的文件路径到beg.wor的Outline.obj里
        public bool EnableAutoSaveDayNightParamPathToOutline
        {
            get { return m_nEnableAutoSaveDayNightParamPathToOutline; }
            set { m_nEnableAutoSaveDayNightParamPathToOutline = value; }
        }
        //录制时编辑器窗口宽度
        public int MovieRecWindowWidth
        {
            get { return m_nMovieRecWindowWidth; }
            set { m_nMovieRecWindowWidth = value; }
        }
        //录制时编辑器窗口高度
        public int MovieRecWindowHeight
        {
            get { return m_nMovieRecWindowHeight; }
            set { m_nMovieRecWindowHeight = value; }
        }
        //打开导表自动K帧
        public bool EnableAutoKey
        {
            get { return m_bEnableAutoKey; }
            set { m_bEnableAutoKey = value; }
        }
        //是否使用模型异步加载
        public bool EnableModelAsyncLoad
        {
            get { return m_bEnableModelAsyncLoad; }
            set { m_bEnableModelAsyncLoad = value; }
        }
        //是否使用地图异步加载
        public bool EnableMapAysncLoad
        {
            // Backs the "EnableMapAsyncLoad" element in both LoadConfig and SaveConfig.
            get { return m_bEnableMapAsyncLoad; }
            set { m_bEnableMapAsyncLoad = value; }
        }
        //开启或关闭热键
        public bool EnableHotKey
        {
            get { return m_bEnableHotKey; }
            set { m_bEnableHotKey = value; }
        }
        //主角脚掌权重计算模式
        public RtxRadiusMode RtxRadiusMode
        {
            get { return m_eRtxRadiusMode; }
            set { m_eRtxRadiusMode = value; }
        }
        //时间线更新间隔时间
        public int UpdateInterval
        {
            // Read-only and not loaded from the file, so it keeps its initial 200.
            get { return m_nUpdateInterval; }
        }
        //是否开启了从网络读取文件
        public bool EnableHttpFile
        {
            // Set only by LoadConfig from the "enable" attribute of the HttpConfig element, and
            // false when that element or attribute is missing.
            get { return m_bEnableHttpFile; }
        }
        //从网络读取文件的配置文件
        public string HttpConfig
        {
            // After LoadConfig this is the file's "value" attribute combined with the startup path
            // by Path.Combine. An absolute value is used as given, and an empty value yields the
            // startup path itself.
            get { return m_strHttpConfig; }
        }
        //【输出属性】是否开启了文件高版本输出
        private bool m_bEnableDirVersion = true;
        /// <summary>
        /// Has a setter, but LoadConfig and SaveConfig neither read nor write it, so it starts as
        /// true on every run.
        /// </summary>
        public bool EnableDirVersion
        {
            get
            {
                return m_bEnableDirVersion;
            }
            set
            {
                m_bEnableDirVersion = value;
            }
        }
        //【输出属性】高版本输出文件的最大版本号
        private int m_nDirCurrentVersion = 1;
        public int DirCurrentVersion
        {
            get
            {
                return m_nDirCurrentVersion;
            }
            set
            {
                m_nDirCurrentVersion = value;
            }
        }
        //【输出属性】文件路径格式
        private string m_strOutputDirFormat = "{movies_dir}\\{project_name}\\";
        /// <summary>
        /// Live directory template with braced placeholders. Setting it does not persist it:
        /// SaveConfig writes the separate saved copy, which only SaveOutputFormatConfig updates
        /// from this value.
        /// </summary>
        public string OutputDirFormat
        {
            get
            {
                return m_strOutputDirFormat;
            }
            set
            {
                m_strOutputDirFormat = value;
            }
        }
        //【输出属性】文件名格式
        private string m_strOutputFilenameFormat = "{project_name}_{frame_number}";
        /// <summary>
        /// Live file name template. It is persisted the same way as OutputDirFormat, through
        /// SaveOutputFormatConfig.
        /// </summary>
        public string OutputFilenameFormat
        {
            get
            {
                return m_strOutputFilenameFormat;
            }
            set
            {
                m_strOutputFilenameFormat = value;
            }
        }
        //已保存到配置文件的输出格式
        private string m_strOutputDirFormatSave = "{movies_dir}\\{project_name}\\";
        /// <summary>
        /// The pair of *Save fields holds the templates as last loaded or persisted. LoadConfig
        /// copies them into the live fields, and SaveConfig always writes these rather than the
        /// live ones, so a plain SaveConfig keeps the stored templates even after the live ones
        /// change.
        /// </summary>
        private string m_strOutputFilenameFormatSave = "{project_name}_{frame_number}";
        //是否是发布版
        public bool IsPublish
        {
            // Hard-coded to true; nothing in the class changes it.
            get { return true; }
        }
        //记录当前渲染等级
        private int m_nRenderLevel = 200;
        /// <summary>
        /// Starts at the high-detail level (200, the same as RENDER_LEVEL_HD). LoadConfig
        /// overwrites it from the nRenderLevel key under KGDENGINE's "KG3DENGINE" section of
        /// config.ini, and SaveConfig never writes it.
        /// </summary>
        public int CurrentRenderLevel
        {
            get
            {
                return m_nRenderLevel;
            }
            set
            {
                m_nRenderLevel = value;
            }
        }
        //高精度渲染等级
        public int RENDER_LEVEL_HD
        {
            // Fixed value 200, equal to the initial m_nRenderLevel.
            get { return 200; }
        }
        //低精度渲染等级
        public int RENDER_LEVEL_BD
        {
            get { return 250; }
        }

        // 安全读取配置的方法
        private void SafeReadFloatValue(XElement xFile, string strKey, string strAttribue, float fDef, out float fValue)
        {
            // Reads attribute strAttribue of the first child element strKey and parses it as
            // float. If the element or attribute is missing, or the parse fails, fValue gets fDef.
            // TryParse writes 0 to the out argument on failure, so passing the same field as both
            // fDef and fValue still works: fDef was copied when the call began. For example, "abc"
            // leaves the field at its previous value.
            XElement xBone = xFile.Element(strKey);
            if (xBone != null && xBone.Attribute(strAttribue) != null && float.TryParse(xBone.Attribute(strAttribue).Value, out fValue))
            {
                return;
            }
            fValue = fDef;
        }

        /// <summary>
        /// Works the same as SafeReadFloatValue, but parses with double.TryParse.
        /// </summary>
        private void SafeReadDoubleValue(XElement xFile, string strKey, string strAttribue, double dDef, out double dValue)
        {
            XElement xBone = xFile.Element(strKey);
            if (xBone != null && xBone.Attribute(strAttribue) != null && double.TryParse(xBone.Attribute(strAttribue).Value, out dValue))
            {
                return;
            }
            dValue = dDef;
        }

        /// <summary>
        /// Works the same as SafeReadFloatValue, but parses with int.TryParse. For example,
        /// value="12.5" fails to parse and the default is kept.
        /// </summary>
        private void SafeReadIntValue(XElement xFile, string strKey, string strAttribue, int nDef, out int nValue)
        {
            XElement xBone = xFile.Element(strKey);
            if (xBone != null && xBone.Attribute(strAttribue) != null && int.TryParse(xBone.Attribute(strAttribue).Value, out nValue))
            {
                return;
            }
            nValue = nDef;
        }

        /// <summary>
        /// bool.TryParse accepts "True" and "False" in any letter case, which matches the output of
        /// bool.ToString in SaveConfig. Anything else, such as "1", falls back to bDef.
        /// </summary>
        private void SafeReadBoolValue(XElement xFile, string strKey, string strAttribue, bool bDef, out bool bValue)
        {
            XElement xBone = xFile.Element(strKey);
            if (xBone != null && xBone.Attribute(strAttribue) != null && bool.TryParse(xBone.Attribute(strAttribue).Value, out bValue))
            {
                return;
            }
            bValue = bDef;
        }

        /// <summary>
        /// Takes the attribute text as it is, with no parsing. An empty attribute returns "" rather
        /// than strDef; only a missing element or attribute uses the default.
        /// </summary>
        private void SafeReadStringValue(XElement xFile, string strKey, string strAttribue, string strDef, out string strValue)
        {
            XElement xBone = xFile.Element(strKey);
            if (xBone != null && xBone.Attribute(strAttribue) != null)
            {
                strValue = xBone.Attribute(strAttribue).Value;
                return;
            }
            strValue = strDef;
        }

        /// <summary>
        /// Assigns the player model paths first, outside the try, so GetPlayerPath has an array
        /// even when the XML fails to load. Then it reads every setting, using each field's current
        /// value as the default. Any exception, such as a missing XML file or an enum name that
        /// Enum.Parse does not know, ends the remaining reads, leaves earlier assignments in place
        /// and shows a message box with the stack trace. GetPlayerPath needs this method to have
        /// run, because the path array is only assigned here.
        /// </summary>
        public void LoadConfig()
        {
            // 初始化播放器路径数组
            m_strPlayerPath = new string[] { "", 
                EditorLayer.m_StartupPath + "\\source\\主角替换模型\\M2主角模.actor", 
                EditorLayer.m_StartupPath + "\\source\\主角替换模型\\F2主角模型.actor", 
                "", "", 
                EditorLayer.m_StartupPath + "\\source\\主角替换模型\\M1主角模.actor", 
                EditorLayer.m_StartupPath + "\\source\\主角替换模型\\F1主角模.actor" 
            };

            // config.ini is used only at the end of this method, for the render level.
            string strFullPath = EditorLayer.StartupPath + "\\config.ini";
            
            // The player path array has seven slots that match the body-type indices of
            // m_mapAniPath. Slots 0, 3 and 4 are empty strings, so GetPlayerPath returns "" for
            // them.
            try
            {
                // 加载XML配置文件
                XElement xFile = XElement.Load(EditorLayer.m_StartupPath + "\\MovieEditorConfig.xml");

                if (xFile == null)
                    return;

                // 读取基本配置
                SafeReadFloatValue(xFile, "ActionLength", "value", m_fActionLength, out m_fActionLength);
                // Each read passes the field as both the default and the output, so an element
                // missing from an older XML file leaves that setting at its initial value.
                SafeReadBoolValue(xFile, "AutoAddAniGroup", "value", m_bAutoAddAniGroup, out m_bAutoAddAniGroup);
                SafeReadIntValue(xFile, "TweenTime", "value", m_nTweenTime, out m_nTweenTime);
                SafeReadBoolValue(xFile, "AniStopWhenFinish", "value", m_bAniStopWhenFinish, out m_bAniStopWhenFinish);
                SafeReadBoolValue(xFile, "ActorRealTimeInterpolate", "value", m_bActorRealTimeInterpolate, out m_bActorRealTimeInterpolate);
                SafeReadFloatValue(xFile, "ActorFlexibleBodyImportance", "value", m_fActorFlexibleBodyImportance, out m_fActorFlexibleBodyImportance);
                SafeReadDoubleValue(xFile, "AuotSaveIntervalTime", "value", m_dAutoSaveIntervalTime, out m_dAutoSaveIntervalTime);
                SafeReadIntValue(xFile, "MaxSaveFileCount", "value", m_nMaxSaveFileCount, out m_nMaxSaveFileCount);
                SafeReadBoolValue(xFile, "EnableAutoSave", "value", m_nEnableAutoSave, out m_nEnableAutoSave);
                SafeReadStringValue(xFile, "AutoSavePath", "value", m_strAutoSavePath, out m_strAutoSavePath);
                SafeReadStringValue(xFile, "AutoSaveRCPath", "value", m_strAutoSaveRCPath, out m_strAutoSaveRCPath);
                SafeReadBoolValue(xFile, "EnableAutoSaveRC", "value", m_nEnableAutoSaveRC, out m_nEnableAutoSaveRC);
                SafeReadBoolValue(xFile, "EnableAutoSaveDayNightParamPathToOutline", "value", m_nEnableAutoSaveDayNightParamPathToOutline, out m_nEnableAutoSaveDayNightParamPathToOutline);
                SafeReadIntValue(xFile, "MovieRecWindowWidth", "value", m_nMovieRecWindowWidth, out m_nMovieRecWindowWidth);
                SafeReadIntValue(xFile, "MovieRecWindowHeight", "value", m_nMovieRecWindowHeight, out m_nMovieRecWindowHeight);
                SafeReadBoolValue(xFile, "EnableModelAsyncLoad", "value", m_bEnableModelAsyncLoad, out m_bEnableModelAsyncLoad);
                SafeReadBoolValue(xFile, "EnableMapAsyncLoad", "value", m_bEnableMapAsyncLoad, out m_bEnableMapAsyncLoad);
                SafeReadBoolValue(xFile, "EnableHotKey", "value", m_bEnableHotKey, out m_bEnableHotKey);

                // 读取播放模式
                string strValue = string.Empty;
                // Starts from an empty default so that a missing element can be told apart: it
                // leaves strValue empty, and m_nAniPlayMode then keeps its value.
                SafeReadStringValue(xFile, "AniPlayMode", "value", strValue, out strValue);
                if (!string.IsNullOrEmpty(strValue))
                {
                    // Enum.Parse is case-sensitive here and throws on a name it does not know,
                    // which sends control to the catch and skips every read below.
                    m_nAniPlayMode = (ANIMATIONPLAYMODE)Enum.Parse(typeof(ANIMATIONPLAYMODE), strValue);
                }

                // 读取脚掌权重计算方式
                string strRtxRadiusMode = string.Empty;
                // Handled the same way as AniPlayMode. A missing or empty element keeps the
                // default RtxRadiusMode.HIGHT.
                SafeReadStringValue(xFile, "RtxRadiusMode", "value", strRtxRadiusMode, out strRtxRadiusMode);
                if (!string.IsNullOrEmpty(strRtxRadiusMode))
                {
                    m_eRtxRadiusMode = (RtxRadiusMode)Enum.Parse(typeof(RtxRadiusMode), strRtxRadiusMode);
                }

                // 读取创建角色的方式
                string strActorCreateOption = string.Empty;
                // Only collected here. It is parsed further down, after the HTTP and output
                // settings have been read.
                SafeReadStringValue(xFile, "ActorCreateOption", "value", strActorCreateOption, out strActorCreateOption);

                // 读取HTTP配置
                SafeReadBoolValue(xFile, "HttpConfig", "enable", false, out m_bEnableHttpFile);
                // Reads into the field with a default of "". The field is turned into a full path
                // a few lines further on.
                SafeReadStringValue(xFile, "HttpConfig", "value", "", out m_strHttpConfig);

                // 读取输出配置
                SafeReadStringValue(xFile, "OutputDirFormatConfig", "value", "{movies_dir}\\{project_name}\\", out m_strOutputDirFormatSave);
                // Loads the persisted template pair, with built-in defaults. These are then copied
                // into the live fields, so the live and saved templates start out equal.
                SafeReadStringValue(xFile, "OutputFilenameFormatConfig", "value", "{project_name}_{frame_number}", out m_strOutputFilenameFormatSave);
                
                // 设置初始值
                m_strOutputDirFormat = m_strOutputDirFormatSave;
                // From here the live templates can be edited freely, and SaveConfig still writes
                // the saved pair.
                m_strOutputFilenameFormat = m_strOutputFilenameFormatSave;
                
                // 设置HTTP配置路径
                m_strHttpConfig = Path.Combine(EditorLayer.StartupPath, m_strHttpConfig);

                // 解析ActorCreateOption标志
                if (!string.IsNullOrEmpty(strActorCreateOption))
                {
                    // Example: "APEX|CLIENT_OBJECT" splits into two names, whose bits are OR'd
                    // into a field reset to 0, giving the same value as the initial default. An
                    // empty string or a missing element skips this block, so the default stays.
                    string[] strValues = strActorCreateOption.Split('|');
                    // Cleared before the loop so the file's list replaces the default instead of
                    // adding to it.
                    m_ActorCreateOption = 0;
                    foreach (string strV in strValues)
                    {
                        // Each part must be an exact enum member name. A space around "|" or an
                        // unknown name makes Enum.Parse throw, and that also skips the
                        // render-level read that follows.
                        ACTOR_CREATE_OPTION v = (ACTOR_CREATE_OPTION)Enum.Parse(typeof(ACTOR_CREATE_OPTION), strV);
                        m_ActorCreateOption = (int)(m_ActorCreateOption | (int)v);
                    }
                }

                // 从config.ini读取渲染等级
                FileHelper.SafeReadIntFromIniFile("KG3DENGINE", "nRenderLevel", "200", strFullPath, out m_nRenderLevel);
            }
            catch (Exception e)
            {
                // Shows the message and the stack trace. The exception is not rethrown, so startup
                // continues with the settings read so far.
                System.Windows.Forms.MessageBox.Show("EditorConfig::LoadConfig :" + e.Message + "\n" + e.StackTrace);
            }
        }
		
        public void SaveConfig()
        {
            try
            {
                // The same file name LoadConfig reads, built from m_StartupPath.
                string strFullPath = EditorLayer.m_StartupPath + "\\MovieEditorConfig.xml";

                XmlDocument doc = new XmlDocument();
                // Declares utf-8 so paths and templates that are not ASCII round-trip through
                // XElement.Load.
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                doc.AppendChild(dec);

                XmlElement root = doc.CreateElement("Config");
                doc.AppendChild(root);
                // One variable reused for every element. Each element is appended to root before
                // the variable is given a new element.
                XmlElement xBone = null;

                //写入Root
                xBone = doc.CreateElement("ActionLength");
                // Numbers are written with ToString in the current culture, and LoadConfig parses
                // them with TryParse in the current culture, so the two agree as long as the
                // culture is the same.
                xBone.SetAttribute("value", m_fActionLength.ToString());
                root.AppendChild(xBone);
                xBone = doc.CreateElement("AutoAddAniGroup");
                xBone.SetAttribute("value", m_bAutoAddAniGroup.ToString());
                root.AppendChild(xBone);

                xBone = doc.CreateElement("AniStopWhenFinish");
                xBone.SetAttribute("value", m_bAniStopWhenFinish.ToString());
                root.AppendChild(xBone);

                xBone = doc.CreateElement("TweenTime");
                xBone.SetAttribute("value", m_nTweenTime.ToString());
                root.AppendChild(xBone);

	            // The enum member name is written, which is the form Enum.Parse expects in
	            // LoadConfig.
	            xBone = doc.CreateElement("AniPlayMode");
                xBone.SetAttribute("value", m_nAniPlayMode.ToString());
                root.AppendChild(xBone);

                xBone = doc.CreateElement("ActorCreateOption");
                // Builds the "|"-joined name list that LoadConfig splits. Both bits give
                // "APEX|CLIENT_OBJECT", only CLIENT_OBJECT gives "CLIENT_OBJECT", and neither
                // gives "".
                string strValue =  string.Empty;
                // Only these two flags are tested, so any other bit set in m_ActorCreateOption is
                // not written and is lost on the next load.
                if((m_ActorCreateOption & (int)(ACTOR_CREATE_OPTION.APEX)) != 0)
                {
                    strValue += "APEX";
                }
                if ((m_ActorCreateOption & (int)(ACTOR_CREATE_OPTION.CLIENT_OBJECT)) != 0)
                {
                    // The separator is added only when APEX was already written, so the list never
                    // starts with "|".
                    strValue = (strValue.Length > 0 ? strValue + "|" : "") + "CLIENT_OBJECT";
                }
                // An empty string is still written. LoadConfig treats an empty value as absent and
                // keeps its default of APEX|CLIENT_OBJECT.
                xBone.SetAttribute("value", strValue);
                root.AppendChild(xBone);

                xBone = doc.CreateElement("ActorRealTimeInterpolate");
                xBone.SetAttribute("value", m_bActorRealTimeInterpolate.ToString());
                root.AppendChild(xBone);

                xBone = doc.CreateElement("ActorFlexibleBodyImportance");
                xBone.SetAttribute("value", m_fActorFlexibleBodyImportance.ToString());
                root.AppendChild(xBone);

                //写入自动保存间隔时间
                xBone = doc.CreateElement("AuotSaveIntervalTime");
                // The misspelled name matches the key LoadConfig reads, so the interval
                // round-trips.
                xBone.SetAttribute("value", m_dAutoSaveIntervalTime.ToString());
                root.AppendChild(xBone);

                //写入要保存的文件最大个数
                xBone = doc.CreateElement("MaxSaveFileCount");
                xBone.SetAttribute("value", m_nMaxSaveFileCount.ToString());
                root.AppendChild(xBone);

                //是否使用自动保存
                xBone = doc.CreateElement("EnableAutoSave");
                xBone.SetAttribute("value", m_nEnableAutoSave.ToString());
                root.AppendChild(xBone);

                //是否自动预处理
                xBone = doc.CreateElement("EnableAutoSaveRC");
                xBone.SetAttribute("value", m_nEnableAutoSaveRC.ToString());
                root.AppendChild(xBone);

                //保存自动保存路径
                xBone = doc.CreateElement("AutoSavePath");
                xBone.SetAttribute("value", m_strAutoSavePath.ToString());
                root.AppendChild(xBone);

                //保存自动预处理路径
                xBone = doc.CreateElement("AutoSaveRCPath");
                xBone.SetAttribute("value", m_strAutoSaveRCPath.ToString());
                root.AppendChild(xBone);

                //是否自动保存日夜配置中的文件路径到beg.wor的Outline.obj里
                xBone = doc.CreateElement("EnableAutoSaveDayNightParamPathToOutline");
                xBone.SetAttribute("value", m_nEnableAutoSaveDayNightParamPathToOutline.ToString());
                root.AppendChild(xBone);

                //录制时窗口编辑器输出窗口的宽度
                xBone = doc.CreateElement("MovieRecWindowWidth");
                xBone.SetAttribute("value", m_nMovieRecWindowWidth.ToString());
                root.AppendChild(xBone);

                //录制时窗口编辑器输出窗口的高度
                xBone = doc.CreateElement("MovieRecWindowHeight");
                xBone.SetAttribute("value", m_nMovieRecWindowHeight.ToString());
                root.AppendChild(xBone);

                //打开或关闭模型的异步加载
                xBone = doc.CreateElement("EnableModelAsyncLoad");
                xBone.SetAttribute("value", m_bEnableModelAsyncLoad.ToString());
                root.AppendChild(xBone);

                //打开或关闭地图的异步加载
                xBone = doc.CreateElement("EnableMapAsyncLoad");
                xBone.SetAttribute("value", m_bEnableMapAsyncLoad.ToString());
                root.AppendChild(xBone);

                //开启或关闭热键
                xBone = doc.CreateElement("EnableHotKey");
                xBone.SetAttribute("value", m_bEnableHotKey.ToString());
                root.AppendChild(xBone);

                //脚掌权重计算方式
                xBone = doc.CreateElement("RtxRadiusMode");
                xBone.SetAttribute("value", m_eRtxRadiusMode.ToString());
                root.AppendChild(xBone);

                //输出文件路径格式
                xBone = doc.CreateElement("OutputDirFormatConfig");
                // Writes the saved template, not the live OutputDirFormat.
                xBone.SetAttribute("value", m_strOutputDirFormatSave);
                root.AppendChild(xBone);

                //输出文件文件名格式
                xBone = doc.CreateElement("OutputFilenameFormatConfig");
                xBone.SetAttribute("value", m_strOutputFilenameFormatSave);
                root.AppendChild(xBone);

                // Overwrites the whole file. Any element LoadConfig reads but this method does not
                // write, such as HttpConfig, is absent from the file afterwards.
                doc.Save(strFullPath);
            }
            catch (Exception e)
            {
                // Reports only the message. Nothing is rethrown, so callers cannot tell that the
                // save failed.
                System.Windows.Forms.MessageBox.Show("EditorConfig::SaveConfig :" + e.Message);
            }
        }

		/// <summary>
		/// The only way the live output templates reach the file: they are copied into the saved
		/// pair first, then SaveConfig runs and also writes all other settings.
		/// </summary>
		public void SaveOutputFormatConfig()
        {
            m_strOutputDirFormatSave = m_strOutputDirFormat;
            m_strOutputFilenameFormatSave = m_strOutputFilenameFormat;
            SaveConfig();
        }

        //骨骼映射表
        private Dictionary<string, string> m_mapBoneName = new Dictionary<string, string>();
        //骨骼英文映射表（多语言时使用，以后多语言代码修改）
        private Dictionary<string, string> m_mapBoneEnglishName = new Dictionary<string, string>();

		//骨骼名称映射表
        public void LoadBoneNameMap()
        {
            //检查表中是否已经有数据了
            if (m_mapBoneName.Count != 0 && m_mapBoneEnglishName.Count != 0)
                return;
            #region Check whether is exists
            // Only this one location is used; the bone map has no working-directory fallback. The
            // method returns at once when both maps already hold entries, so a repeat call does
            // not read the file again.
            string ResourcePackBonePath = EditorLayer.m_StartupPath + "\\ResourcePack\\BoneNameMap.ini";
            #endregion
            //读取所有骨骼名字到映射表中
            #region ReadIniFile
            StringBuilder strResult = new StringBuilder(MAX_PATH);
            // The Global/NumOfNameMap count sets how many NameMap sections are read. A missing key
            // reads as "0", and then no sections are read.
            int iNumOfNameMap = 0;
            // Sections are read as NameMap0 up to NameMap(count-1), so a gap or an extra section
            // in the file beyond the count is not seen.
            FileHelper.SafeReadIntFromIniFile("Global", "NumOfNameMap", "0", ResourcePackBonePath, out iNumOfNameMap);
            for (int i = 0; i < iNumOfNameMap; i++)
            {
                // One StringBuilder is reused for the three reads of each section, and each value
                // is copied out with ToString before the next read overwrites it.
                string SectionName = "NameMap" + i.ToString();  //读入骨骼名
                FileHelper.ReadIniFile(SectionName, "BoneName", "", strResult, MAX_PATH, ResourcePackBonePath);
                
                // Keys are lowercased so that GetBoneReadableName can look names up without regard
                // to case.
                string Key = strResult.ToString().ToLower();
                
                FileHelper.ReadIniFile(SectionName, "BoneReadableName", "", strResult, MAX_PATH, ResourcePackBonePath);
                string Value = strResult.ToString();

                FileHelper.ReadIniFile(SectionName, "BoneReadableEnglishName", "", strResult, MAX_PATH, ResourcePackBonePath);
                string ValueEnglish = strResult.ToString();
                // Adds to both maps under the same key. A duplicate key makes the first Add throw,
                // so neither map changes for that section, and the loop moves on to the next
                // section after the message.
                try
                {
                    m_mapBoneName.Add(Key, Value);
                    m_mapBoneEnglishName.Add(Key, ValueEnglish);
                }
                catch (Exception E)
                {
                    // Reports the duplicate bone name and keeps reading the remaining sections.
                    System.Windows.Forms.MessageBox.Show(Key + "已存在m_mapBoneName表里！请检查BoneNameMap.ini文件\n" + E);
                }
            }
            #endregion
        }//函数结束

        //将编码中的骨骼名转换为策划可读的中文名或者对应语言的名字（多语言用）
        public string GetBoneReadableName(string boneName)
        {
            // Lowercased to match the keys stored by LoadBoneNameMap.
            string key = boneName.ToLower();   //去掉大小写区分
            // Both maps were filled with the same keys in LoadBoneNameMap, so a key found here is
            // present in the English map too.
            if (m_mapBoneName.ContainsKey(key))
			{
				// Returns the readable name for the current UI language. The English map may hold
				// "" for bones whose section had no BoneReadableEnglishName.
				if (EditorLayer.m_bIsCurrentUICultureChinese)
				{
					return m_mapBoneName[key];
				}
				else
				{
					return m_mapBoneEnglishName[key];
				}
				
			}
            // An unknown bone, or a call before LoadBoneNameMap, returns the name that was passed
            // in, with its original case.
            return boneName;
        }//函数结束

        /// <summary>
        /// Indexes the array that LoadConfig fills. Index 1 returns the M2 model path; indices 0, 3
        /// and 4 and anything from 7 upward return "".
        /// </summary>
        public string GetPlayerPath(int nBodyType)
        {
            if (nBodyType < m_strPlayerPath.Length)
            {
                return m_strPlayerPath[nBodyType];
            }
            return "";
        }//函数结束

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made by callers affect every other
        /// reader.
        /// </summary>
        public Dictionary<int, string> AnimationTable
        {
            get
            {
                return m_mapAnimation;
            }
        }

        public Dictionary<int, string> PlayerFaceAnimationTable
        {
            get
            {
                return m_mapPlayerFaceAnimation;
            }
        }

        public Dictionary<int, MovieEditor.ResourceExplorer.KFaceMotionInfo> FaceAnimationTable
        {
            get
            {
                return m_mapFaceAnimation;
            }
        }

        

        /// <summary>
        /// Only body types 1 to 6 return a table; 0 would be the null slot. Types 3 and 4 return
        /// empty tables.
        /// </summary>
        public Dictionary<int, string> GetAnimationPathTable(int nBodyType)
        {
            if (nBodyType < 7 && nBodyType > 0)
            {
                return m_mapAniPath[nBodyType];
            }
            return null;
        }

		/// <summary>
		/// Same range check as GetAnimationPathTable, applied to the face animation path tables.
		/// </summary>
		public Dictionary<int, string> GetPlayerFaceAnimationPathTable(int nBodyType)
        {
            if (nBodyType < 7 && nBodyType > 0)
            {
                return m_mapPlayerFaceAniPath[nBodyType];
            }
            return null;
        }
        #region 给p主角动作表
        /// <summary>
        /// Reads the player animation table from the working-directory copy if it exists, and
        /// otherwise from ResourcePack. Each row maps its ID to a name and to four body-type paths.
        /// A missing or unreadable file leaves the tables as they were.
        /// </summary>
        public void LoadPlayerAnimationTable()
        {
            try
            {
                #region Check whether is exists
                string AniTablePath = EditorLayer.WorkingDir + "\\data\\public\\MovieEditor\\AniTable.txt";
                if (!File.Exists(AniTablePath))
                {
                    AniTablePath = EditorLayer.m_StartupPath + "\\ResourcePack\\AniTable.txt";
                }
                #endregion
                #region PLayerAnitable
                TabFile tabFile = new TabFile();
                if (tabFile.OpenTabFile(AniTablePath))
                {
                    // Only the name table is cleared here; the four path tables are appended to as
                    // they are.
                    m_mapAnimation.Clear();
                    int aniid = 0;
                    for (int i = 0; i < tabFile.GetRowNum(); ++i)
                    {
                        // A row without a usable ID gets 0. Two such rows would give a duplicate
                        // key.
                        tabFile.GetInteger(i, "ID", 0, out aniid);
                        string aniName, path2m, path2f, path1m, path1f;
                        // Rows without a name show the same fallback text that GetAnimationName
                        // returns for unknown IDs.
                        tabFile.GetString(i, "AnimationName", "未知动作", out aniName);
                        tabFile.GetString(i, "M2", "", out path2m);
                        tabFile.GetString(i, "F2", "", out path2f);
                        tabFile.GetString(i, "M1", "", out path1m);
                        tabFile.GetString(i, "F1", "", out path1f);
                        // Dictionary.Add throws on an ID already present. The catch below then
                        // stops the load, leaving earlier rows in place and later rows unread.
                        m_mapAnimation.Add(aniid, aniName);
                        // Column-to-slot mapping: M2 goes to 1, F2 to 2, M1 to 5 and F1 to 6, the
                        // same indices as the player model paths in LoadConfig.
                        m_mapAniPath[1].Add(aniid,path2m);
                        m_mapAniPath[2].Add(aniid,path2f);
                        m_mapAniPath[5].Add(aniid,path1m);
                        m_mapAniPath[6].Add(aniid, path1f);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("EditorLayer::LoadPlayerAnimationTable :" + e.Message);
            }
        }

        /// <summary>
        /// Same lookup order, columns and slot mapping as LoadPlayerAnimationTable, but fills the
        /// player face animation name and path tables from FaceAniTable.txt.
        /// </summary>
        public void LoadPlayerFaceAnimationTable()
        {
            try
            {
                #region Check whether is exists
                string AniTablePath = EditorLayer.WorkingDir + "\\data\\public\\MovieEditor\\FaceAniTable.txt";
                if (!File.Exists(AniTablePath))
                {
                    AniTablePath = EditorLayer.m_StartupPath + "\\ResourcePack\\FaceAniTable.txt";
                }
                #endregion
                #region PLayerAnitable
                TabFile tabFile = new TabFile();
                if (tabFile.OpenTabFile(AniTablePath))
                {
                    m_mapPlayerFaceAnimation.Clear();
                    int aniid = 0;
                    for (int i = 0; i < tabFile.GetRowNum(); ++i)
                    {
                        tabFile.GetInteger(i, "ID", 0, out aniid);
                        string aniName, path2m, path2f, path1m, path1f;
                        tabFile.GetString(i, "AnimationName", "未知动作", out aniName);
                        tabFile.GetString(i, "M2", "", out path2m);
                        tabFile.GetString(i, "F2", "", out path2f);
                        tabFile.GetString(i, "M1", "", out path1m);
                        tabFile.GetString(i, "F1", "", out path1f);
                        // A repeated ID throws here in the same way, and the catch ends the load.
                        m_mapPlayerFaceAnimation.Add(aniid, aniName);
                        m_mapPlayerFaceAniPath[1].Add(aniid, path2m);
                        m_mapPlayerFaceAniPath[2].Add(aniid, path2f);
                        m_mapPlayerFaceAniPath[5].Add(aniid, path1m);
                        m_mapPlayerFaceAniPath[6].Add(aniid, path1f);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("EditorLayer::LoadPlayerFaceAnimationTable :" + e.Message);
            }
        }
        #endregion

        #region 嘴部表情动作表
        /// <summary>
        /// Reads mouth motion entries from FaceMotionSettings.ini, from the TagEditor folder under
        /// the working directory or else from ResourcePack.
        /// </summary>
        public void LoadFaceAnimationTable()
        {
            try
            {
                #region Check whether is exists
                string AniTablePath = EditorLayer.WorkingDir + "\\data\\public\\TagEditor\\FaceMotionSettings.ini";
                if (!File.Exists(AniTablePath))
                {
                    AniTablePath = EditorLayer.m_StartupPath + "\\ResourcePack\\FaceMotionSettings.ini";
                }
                #endregion
                #region FaceAnitable
                StringBuilder strResult = new StringBuilder(MAX_PATH);
                int idNumFaceMotion = 0;
                // Headers/NumFaceMotion sets how many Motion sections are read. A missing key
                // reads as "0", and then the table is left unchanged.
                FileHelper.SafeReadIntFromIniFile("Headers", "NumFaceMotion", "0", AniTablePath,out idNumFaceMotion);
                for (int i = 0; i < idNumFaceMotion; ++i)
                {
                    string strMotion = "Motion" + i.ToString();
                    MovieEditor.ResourceExplorer.KFaceMotionInfo info = new MovieEditor.ResourceExplorer.KFaceMotionInfo();
                    // The ID is the section index, not a value stored in the file, so Motion3
                    // always becomes ID 3.
                    info.ID = i;
                    FileHelper.ReadIniFile(strMotion, "Name", "", strResult, MAX_PATH, AniTablePath);
                    // Trimmed so that stray spaces in the ini do not end up in names shown to
                    // users or in suffixes.
                    info.Name = strResult.ToString().Trim();
                    FileHelper.ReadIniFile(strMotion, "Suffix", "", strResult, MAX_PATH, AniTablePath);
                    info.Suffix = strResult.ToString().Trim();
                    // Uses the indexer rather than Add, so loading again overwrites entries with
                    // the same index instead of throwing.
                    m_mapFaceAnimation[i] = info;
                }
                #endregion
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("EditorConfig :LoadFaceAnimationTable" + e.Message);
            }
        }
        #endregion

        #region 读表函数
        public string GetAnimationName(int nId)
        {
            // Falls back to the same placeholder text that the loader gives to rows without a
            // name.
            if (m_mapAnimation.ContainsKey(nId))
            {
                return m_mapAnimation[nId];
            }
            return "未知动作";
        }

        public string GetPlayerFaceAnimationName(int nId)
        {
            if (m_mapPlayerFaceAnimation.ContainsKey(nId))
            {
                return m_mapPlayerFaceAnimation[nId];
            }
            return "未知动作";
        }
         /// <summary>
         /// Returns only the Name of the stored KFaceMotionInfo. The Suffix is reached through
         /// FaceAnimationTable.
         /// </summary>
         public string GetFaceAniType(int nId)
        {
            if (m_mapFaceAnimation.ContainsKey(nId))
            {
                return m_mapFaceAnimation[nId].Name;
            }
            return "未知类型";
        }

        /// <summary>
        /// The empty catch covers body types outside 0 to 6, which index past the array, and type
        /// 0, whose slot is null. Both return "", the same as an unknown ID. Example:
        /// GetAnimationPath(5, 1) returns the M2 path of animation 5 if that row was loaded.
        /// </summary>
        public string GetAnimationPath(int nId,int nBodyType)
        {
            try
            {
                if (m_mapAniPath[nBodyType].ContainsKey(nId))
                {
                    return m_mapAniPath[nBodyType][nId];
                }
            }
            catch { }
            return "";
        }

		/// <summary>
		/// Same lookup and fallback as GetAnimationPath, applied to the face animation path tables.
		/// </summary>
		public string GetPlayerFaceAnimationPath(int nId, int nBodyType)
        {
            try
            {
                if (m_mapPlayerFaceAniPath[nBodyType].ContainsKey(nId))
                {
                    return m_mapPlayerFaceAniPath[nBodyType][nId];
                }
            }
            catch { }
            return "";
        }

        #endregion

        
        #region UI热键
        public Dictionary<string, string> mapUIHotKeys
        {
            get
            {
                return m_mapUIHotKeys;
            }
        }
        /// <summary>
        /// Fills m_mapUIHotKeys from bindings.ini, found under the working directory's ui\hotkey
        /// folder or else in ResourcePack. The map is not cleared, so a second call fails on the
        /// first Add and ends in the message box.
        /// </summary>
        public void LoadUIHotKeys()
        {
            try
            {
                #region Check whether is exists
                string HotKeyPath = EditorLayer.WorkingDir + "\\ui\\hotkey\\bindings.ini";
                if (!File.Exists(HotKeyPath))
                {
                    HotKeyPath = EditorLayer.m_StartupPath + "\\ResourcePack\\bindings.ini";
                }
                #endregion
                #region HotKeyTable

                // ConfigFile comes from the EasyConfig library. Each settings group in the file
                // becomes one entry, keyed by the group name.
                ConfigFile cf = new ConfigFile(HotKeyPath);

                // The description is the group's "desc" setting. A group without one makes the
                // lookup or AsString fail, and the catch then ends the load.
                foreach (KeyValuePair<string,SettingsGroup> item in cf.SettingGroups)
                {
                    //通过item.key获取快捷键描述，desc为快捷键设置文件键值为desc的值
                    m_mapUIHotKeys.Add(item.Key, item.Value["desc"].AsString());
                }
                //添加尚未包含的键描述
                m_mapUIHotKeys.Add("SHIFT", "Shift");
                // The modifier and combination labels are added after the file entries. A file
                // group that already uses one of these names makes Add throw, and the labels after
                // it are not added.
                m_mapUIHotKeys.Add("CTRL", "Ctrl");
                m_mapUIHotKeys.Add("ALT", "Alt");
                m_mapUIHotKeys.Add("W+SPACE", "W+Space");
                m_mapUIHotKeys.Add("W+SHIFT", "W+Shift");
                #endregion
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("LoadUIHotKeys :" + e.Message);
            }
        }
        #endregion

        #region VK按键键值表
        /// <summary>
        /// Maps a Windows key code to the description HotKeyItem gives for it, for only the keys
        /// listed in the hotkey tab file.
        /// </summary>
        public Dictionary<uint, string> mapUIRealKeyCodes
        {
            get
            {
                return m_mapUIRealKeyCodes;
            }
        }
        /// <summary>
        /// Reads the key1 and key2 columns of each row of default.txt and records a description for
        /// every nonzero code. It shows a message and stops if the tab file cannot be opened.
        /// </summary>
        public void LoadUIRealKeyCodes()
        {
            //读取热键映射表，只有配置表中有的按键才会显示
            #region 读取热键映射表
            try
            {
                #region Check whether is exists
                // Looks under the working directory's ui\hotkey folder first, then under
                // ResourcePack\hotkey.
                string HotKeyPath = EditorLayer.WorkingDir + "\\ui\\hotkey\\default.txt";
                if (!File.Exists(HotKeyPath))
                {
                    HotKeyPath = EditorLayer.m_StartupPath + "\\ResourcePack\\hotkey\\default.txt";
                }
                #endregion
                #region HotKeyCode
                TabFile tabFile = new TabFile();
                if (!tabFile.OpenTabFile(HotKeyPath))
                {
                    System.Windows.Forms.MessageBox.Show("LoadUIRealKeyCodes :" + HotKeyPath + "load failed.");
                    return;
                }

                // A code listed in several rows is simply written again through the indexer, so
                // duplicates do not throw.
                for (int i = 0; i < tabFile.GetRowNum(); ++i)
                {
                   int itmp,itmp2;
                   uint key1, key2;
                   tabFile.GetInteger(i, "key1", 0, out itmp);
                   tabFile.GetInteger(i, "key2", 0, out itmp2);
                   // The columns are read as int and cast to uint so they can serve as dictionary
                   // keys. A missing column reads as 0.
                   key1 = (uint)itmp;
                   key2 = (uint)itmp2;
                   // One HotKeyItem is reused for both codes of a row. Its Description is read
                   // right after each SetWindowsKeyCode call, so each entry gets the text for its
                   // own code.
                   HotKeyItem hotkey = new HotKeyItem();
                   
                   // A code of 0 means the row has no key in that column, so nothing is recorded
                   // for it.
                   if (key1 > 0)
                   {
                       hotkey.SetWindowsKeyCode(key1);
                       m_mapUIRealKeyCodes[key1] = hotkey.Description;
                   }
                   if (key2 > 0)
                   {
                       hotkey.SetWindowsKeyCode(key2);
                       m_mapUIRealKeyCodes[key2] = hotkey.Description;
                   }
                }
                #endregion
            }
            catch (Exception e)
            {
                // Shows the same "LoadUIHotKeys" label that LoadUIHotKeys uses.
                System.Windows.Forms.MessageBox.Show("LoadUIHotKeys :" + e.Message);
            }
            #endregion
        }
        #endregion
    }
}
