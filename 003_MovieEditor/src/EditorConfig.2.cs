/*
 * Holds the movie editor's global settings on one shared instance, along with the lookup tables
 * built from resource files. LoadConfig sets the player model paths and then reads the settings
 * from MovieEditorConfig.xml in the startup folder. SaveConfig writes the same eleven elements
 * back, so a value changed through a property survives a restart only if SaveConfig runs.
 * LoadBoneNameMap, LoadPlayerAnimationTable and LoadFaceAnimationTable each fill a dictionary from
 * an ini or tab file. The Get methods read those dictionaries and return a fallback string when a
 * key is absent. Errors raised inside the methods' try blocks are shown in a message box rather
 * than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml;
using System.Windows.Forms;
using BoneSelector;
using MovieEditor.ResourceExplorer;
using System.Dynamic;
using System.IO;

namespace MovieEditor
{
    /// <summary>
    /// Reached through Instance; the protected constructor keeps outside code from creating a
    /// second copy.
    /// </summary>
    class EditorConfig
    {
        /// <summary>
        /// Capacity of the StringBuilder used for ini reads, also passed as the buffer size to
        /// FileHelper.ReadIniFile.
        /// </summary>
        const int MAX_PATH            = 260;
       
        private bool m_bAutoAddAniGroup = true;     //添加动作时是否自动增加新的编辑项组
        private bool m_bSynInitTran     = true;     //是否同步假人动作变换到假人模式动作变换
        private ANIMATIONPLAYMODE m_nAniPlayMode = ANIMATIONPLAYMODE.ADDCURRENT_CIRCLE;       //假人播放模式
        private bool m_bBoneAniEditing;             //是否编辑骨骼动画
        private int m_nActionBindTransEditNum = 0;  //编辑动作绑定变换编辑的次数选择0次代表逐帧编辑
        private float m_fActionLength;              //动作时间轴上7秒的长度
        private int m_nTweenTime;                  //增补间时间(过渡时间)
        /// <summary>
        /// Created when the class is first used, so Instance never returns null and all settings
        /// live on this one object.
        /// </summary>
        private static EditorConfig s_EditorConfig = new EditorConfig();
        //演员模板控制属性
        private ACTOR_CREATE_OPTION m_ActorCreateOption;
        private bool m_bActorRealTimeInterpolate;
        private float m_fActorFlexibleBodyImportance = 0.1f;
        private double m_dAutoSaveIntervalTime = 600;//自动存储时间间隔
        private int m_nMaxSaveFileCount = 10;//自动存储文件个数
        private bool m_nEnableAutoSave;//是否自动存储
        private string m_strAutoSavePath = string.Empty;//自动存储路径

        //根据模型不同，对应的动作路径也不同
        private Dictionary<string, string> m_mapBoneName = new Dictionary<string, string>();
        private Dictionary<string, string> m_mapBoneEnglishName = new Dictionary<string, string>();

        //动作列表
        private Dictionary<int, string> m_mapAnimation = new Dictionary<int, string>();
        /// <summary>
        /// Seven slots indexed by body type, each mapping an animation ID to that body type's file
        /// path. Slot 0 stays null: GetAnimationPathTable rejects it, and GetAnimationPath absorbs
        /// it through its catch.
        /// </summary>
        private Dictionary<int, string> []m_mapAniPath = new Dictionary<int,string>[7]
        {
            null,
            new Dictionary<int, string>(),
            new Dictionary<int, string>(),
            new Dictionary<int, string>(),
            new Dictionary<int, string>(),
            new Dictionary<int, string>(),
            new Dictionary<int, string>()
        };      //按照 NPC id 和动作ID 索引
        //主角模型动作路径固定保存
        private string[] m_strPlayerPath;

        //面部动作列表
        private Dictionary<int, KFaceMotionInfo> m_mapFaceAnimation = new Dictionary<int, KFaceMotionInfo>();

        public static EditorConfig Instance
        {
            get
            {
                return s_EditorConfig;
            }
        }

        protected EditorConfig()
        {
        }

        #region attribute
        //添加动作时是否自动增加新的编辑项组
        public bool AutoAddAniGroup
        {
            get
            {
                return m_bAutoAddAniGroup;
            }
            set
            {
                m_bAutoAddAniGroup = value;
            }
        }

        //是否同步假人动作变换到假人模式动作变换
        public bool SynInitTran
        {
            get
            {
                return m_bSynInitTran;
            }
            set
            {
                m_bSynInitTran = value;
            }
        }

        //是否编辑骨骼动画
        public bool BoneAniEditing
        {
            get
            {
                return m_bBoneAniEditing;
            }
            set
            {
                m_bBoneAniEditing = value;
            }
        }

        //全局 KFRAME 动作绑定变换 编辑的 次数 0表示 逐帧编辑
        public int ActionBindTransEditNum
        {
            get
            {
                return m_nActionBindTransEditNum;
            }
            set
            {
                m_nActionBindTransEditNum = value;
            }
        }

        //动作时间轴上 7 秒的长度   3-7 秒长度
        public float ActionLength
        {
            get
            {
                return m_fActionLength;
            }
            set
            {
                m_fActionLength = value;
            }
        }

        //增补间时间
        public int TweenTime
        {
            get
            {
                return m_nTweenTime;
            }
            set
            {
                m_nTweenTime = value;
            }
        }

        //假人播放模式
        public ANIMATIONPLAYMODE AniPlayMode
        {
            get
            {
                return m_nAniPlayMode;
            }
            set
            {
                m_nAniPlayMode = value;
            }
        }

        //演员模板控制属性
        //创建选项
        public ACTOR_CREATE_OPTION ActorCreateOption
        {
            get
            {
                return m_ActorCreateOption;
            }
            set
            {
                m_ActorCreateOption = value;
            }
        }

        //实时插值
        public bool ActorRealTimeInterpolate
        {
            get
            {
                return m_bActorRealTimeInterpolate;
            }
            set
            {
                m_bActorRealTimeInterpolate = value;
            }
        }

        //估计融合的骨骼到的影响骨骼多少0-1之间的小数
        public float ActorFlexibleBodyImportance
        {
            get
            {
                return m_fActorFlexibleBodyImportance;
            }
            // Stores any value without clamping it into the 0 to 1 range the comment above
            // describes.
            set
            {
                m_fActorFlexibleBodyImportance = value;
            }
        }

        public double AutoSaveIntervalTime
        {
            get
            {
                return m_dAutoSaveIntervalTime;
            }
            set
            {
                m_dAutoSaveIntervalTime = value;
            }
        }

        public int MaxSaveFileCount
        {
            get
            {
                return m_nMaxSaveFileCount;
            }
            set
            {
                m_nMaxSaveFileCount = value;
            }
        }

        public bool EnableAutoSave
        {
            get
            {
                return m_nEnableAutoSave;
            }
            set
            {
                m_nEnableAutoSave = value;
            }
        }

        public string AutoSavePath
        {
            get
            {
                return m_strAutoSavePath;
            }
            set
            {
                m_strAutoSavePath = value;
            }
        }
        #endregion

        #region public method
        //读取配置
        public void LoadConfig()
        {
                                  
            // The player model paths are set before the XML is read, so they exist even if the
            // config file fails to load. Slots 0, 3 and 4 hold empty strings. GetPlayerPath
            // depends on this array, so LoadConfig must run before it.
            m_strPlayerPath = new string[7];
            m_strPlayerPath[0] = "";
            m_strPlayerPath[1] = EditorLayer.m_StartupPath + "\\source\\主角替换模型\\M2主角模.actor";
            m_strPlayerPath[2] = EditorLayer.m_StartupPath + "\\source\\主角替换模型\\F2主角模型.actor";
            m_strPlayerPath[3] = "";
            m_strPlayerPath[4] = "";     
            m_strPlayerPath[5] = EditorLayer.m_StartupPath + "\\source\\主角替换模型\\M1主角模.actor";
            m_strPlayerPath[6] = EditorLayer.m_StartupPath + "\\source\\主角替换模型\\F1主角模.actor";
            

            try
            {  
                string strXmlFullPath = EditorLayer.m_StartupPath + "\\MovieEditorConfig.xml";

                // XElement.Load throws if the file is missing or malformed; the catch below then
                // shows the error and the remaining settings keep their earlier values.
                XElement xConfig =  XElement.Load(strXmlFullPath);
                if (xConfig == null)
                {
                    return;
                }
                // Settings are parsed in order with no per-field fallback. A missing element makes
                // Element return null and the Attribute call throws, so fields before it already
                // hold new values while fields after it keep old ones. The number parsers use the
                // current culture, as do the ToString calls in SaveConfig, so the file reads back
                // as written only under the same culture settings.
                m_fActionLength =float.Parse(xConfig.Element("ActionLength").Attribute("value").Value);
                m_bAutoAddAniGroup =bool.Parse( xConfig.Element("AutoAddAniGroup").Attribute("value").Value);
                m_nTweenTime = int.Parse(xConfig.Element("TweenTime").Attribute("value").Value);
                // Enum.Parse takes the member name that SaveConfig writes with ToString, and
                // throws on a name the enum does not have.
                m_nAniPlayMode = (ANIMATIONPLAYMODE)(Enum.Parse(typeof(ANIMATIONPLAYMODE), xConfig.Element("AniPlayMode").Attribute("value").Value));
                m_ActorCreateOption = (ACTOR_CREATE_OPTION)(Enum.Parse(typeof(ACTOR_CREATE_OPTION), xConfig.Element("ActorCreateOption").Attribute("value").Value));
                m_bActorRealTimeInterpolate =bool.Parse( xConfig.Element("ActorRealTimeInterpolate").Attribute("value").Value);
                m_fActorFlexibleBodyImportance = float.Parse(xConfig.Element("ActorFlexibleBodyImportance").Attribute("value").Value);
                // The element name must match the one SaveConfig writes, spelling included, or
                // this line throws.
                m_dAutoSaveIntervalTime = double.Parse(xConfig.Element("AuotSaveIntervalTime").Attribute("value").Value);
                m_nMaxSaveFileCount = int.Parse(xConfig.Element("MaxSaveFileCount").Attribute("value").Value);
                m_nEnableAutoSave = bool.Parse(xConfig.Element("EnableAutoSave").Attribute("value").Value);
                m_strAutoSavePath = xConfig.Element("AutoSavePath").Attribute("value").Value;
            }
            catch (Exception exp)
            {
                string strErr = "EditorConfig::LoadConfig :" + exp.Message;
                MessageBox.Show(strErr);
                return;
            }
           
            
        }

        //保存配置
        public void SaveConfig()
        {
            try
            {
                string strXmlFullPath = EditorLayer.m_StartupPath + "\\MovieEditorConfig.xml";
                // The whole document is rebuilt from the current fields each time, so any element
                // not written here disappears from the file.
                XmlDocument xDoc = new XmlDocument();
                XmlDeclaration xDecl = xDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                xDoc.AppendChild(xDecl);
                // Root element; LoadConfig finds the children by name, so their order here does
                // not matter.
                XmlElement xConfig = xDoc.CreateElement("Config");
                xDoc.AppendChild(xConfig);

                XmlElement xNode = null;    
                xNode = xDoc.CreateElement("ActionLength");               //动作时间轴上 7 秒的长度   3-7 秒长度
                xNode.SetAttribute("value", m_fActionLength.ToString());      //默认7秒对应的长度
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("AutoAddAniGroup");
                xNode.SetAttribute("value", m_bAutoAddAniGroup.ToString());
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("TweenTime");
                xNode.SetAttribute("value", m_nTweenTime.ToString());
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("AniPlayMode");
                xNode.SetAttribute("value", m_nAniPlayMode.ToString());
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("ActorCreateOption");
                xNode.SetAttribute("value", m_ActorCreateOption.ToString());
                 xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("ActorRealTimeInterpolate");
                xNode.SetAttribute("value", m_bActorRealTimeInterpolate.ToString());
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("ActorFlexibleBodyImportance");
                xNode.SetAttribute("value", m_fActorFlexibleBodyImportance.ToString());
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("AuotSaveIntervalTime");
                xNode.SetAttribute("value", m_dAutoSaveIntervalTime.ToString());
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("MaxSaveFileCount");
                xNode.SetAttribute("value", m_nMaxSaveFileCount.ToString());
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("EnableAutoSave");
                xNode.SetAttribute("value", m_nEnableAutoSave.ToString());
                xConfig.AppendChild(xNode);

                xNode = xDoc.CreateElement("AutoSavePath");
                xNode.SetAttribute("value", m_strAutoSavePath.ToString());
                xConfig.AppendChild(xNode);

                // Overwrites the existing file; an I/O failure lands in the catch below, and the
                // message box is the only report.
                xDoc.Save(strXmlFullPath);
            }
            catch (Exception exp)
            {
                string strErr = "EditorConfig::LoadConfig :" + exp.Message;
                MessageBox.Show(strErr);
                return;
            }
          
        }

        //载入名字映射
        public void LoadBoneNameMap()
        {
            // Loads once: when both maps already hold entries the file is not read again.
            if(m_mapBoneName.Count != 0 && m_mapBoneEnglishName.Count != 0)
                return;
            string strFileName = EditorLayer.m_StartupPath+ "\\ResourcePack\\BoneNameMap.ini";
            StringBuilder readStr = new StringBuilder(MAX_PATH);
            // Passes 0 as the default for a missing key. A count that does not parse is also
            // treated as 0, so the loop below then reads nothing.
            FileHelper.ReadIniFile("Global", "NumOfNameMap",  "0", readStr, MAX_PATH,strFileName);
            int nNumOfNameMap = 0;
            try
            {
                nNumOfNameMap = int.Parse(readStr.ToString().Trim());
            }
            catch
            {
                nNumOfNameMap = 0;
            }

            for (int i = 0; i < nNumOfNameMap; ++i)
            {
                // Sections are read in index order; with a count of 3, sections NameMap0 to
                // NameMap2 are read.
                string strNameMap = "NameMap" + i.ToString();
                FileHelper.ReadIniFile(strNameMap, "BoneName", "",readStr, MAX_PATH,strFileName);
                // The key is lowercased so GetBoneReadableName can match bone names in any case.
                // readStr is reused for every read, so each value is copied out with ToString
                // before the next call.
                string strBoneName = readStr.ToString().ToLower();

                FileHelper.ReadIniFile(strNameMap, "BoneReadableName", "", readStr, MAX_PATH,strFileName);
                string strBoneReadableName = readStr.ToString();

                FileHelper.ReadIniFile(strNameMap, "BoneReadableEnglishName", "", readStr, MAX_PATH,strFileName);
                string strBoneReadableEnglishName = readStr.ToString();

                try
                {
                    // A repeated bone name makes this first Add throw before the English map is
                    // touched. Both maps then keep the first entry, a message is shown, and the
                    // loop moves on to the next section.
                    m_mapBoneName.Add(strBoneName, strBoneReadableName);
                    m_mapBoneEnglishName.Add(strBoneName, strBoneReadableEnglishName);
                }
                catch (Exception exp)
                {
                    string strErr = strBoneName + "已存在m_mapBoneName表里！请检查BoneNameMap.ini文件\n" + exp;
                    MessageBox.Show(strErr);
                }
          
            }
        }

        public string GetBoneReadableName(string boneName)
        {
            // Lowercased to match the keys built in LoadBoneNameMap.
            string  strName = boneName.ToLower();
            if(m_mapBoneName.ContainsKey(strName))
            {
                // Only the Chinese map is checked for the key; the English map is read with the
                // same key because LoadBoneNameMap adds to both together. When no mapping exists,
                // the caller's name is returned in its original case.
                if (!EditorLayer.m_bIsCurrentUICultureChinese)
                    return m_mapBoneEnglishName[strName];
                return m_mapBoneName[strName];
            }

            return boneName;
        }

        //获取配置文件里面的主角模型 
        public string GetPlayerPath(int nBodyType)
        {
            // Indexes past the end give an empty string; a negative index is not guarded and
            // throws.
            if (nBodyType < m_strPlayerPath.Length)
                return m_strPlayerPath[nBodyType];
            return "";
        }

        //动作表
        public Dictionary<int, string>AnimationTable
        {
            get
            {
                return m_mapAnimation;
            }
        }

        public Dictionary<int, KFaceMotionInfo> FaceAnimationTable
        {
            get
            {
                return m_mapFaceAnimation;
            }
        }

        // nBodyType: NPC模型类型 
        // m_mapAniPath 按照 NPC 模型类型 和动作ID 索引
        public Dictionary<int, string> GetAnimationPathTable(int nBodyType)
        {
            // Only indexes 1 to 6 are accepted, so the null slot 0 and anything outside the array
            // both give null, which callers must check for.
            if (nBodyType < 7 && nBodyType > 0)
            {
                return m_mapAniPath[nBodyType];
            }
            else 
            {
                return null ;
            }
                
        }
               
        //动作表载入
        public void LoadPlayerAnimationTable()
        {
            try
            {
                // The copy under the working directory takes precedence; the one under the startup
                // path is used only when it does not exist.
                string strFileName = EditorLayer.WorkingDir + "\\data\\public\\MovieEditor\\AniTable.txt";
                if (!File.Exists(strFileName))
                {
                    strFileName = EditorLayer.m_StartupPath + "\\ResourcePack\\AniTable.txt";
                }

                TabFile tab = new TabFile();
                // If the tab file cannot be opened, nothing is cleared or loaded and the tables
                // keep their previous contents.
                bool bRet = tab.OpenTabFile(strFileName);
                if (bRet)
                {
                    // Only the ID-to-name table is cleared here; rows are added to the
                    // per-body-type path tables as they stand.
                    m_mapAnimation.Clear();

                    int nID; 
                    string strAniName; 
                    string strPathM2; 
                    string strPathF2; 
                    string strPathM1;
                    string strPathF1; 
                    nID = 0;

                  
                    int nRowCount = tab.GetRowNum();
                    for (int i = 0; i < nRowCount; i++)
                    {
                        // Missing cells fall back to the given defaults. A row with no ID gets 0,
                        // and a row with no name gets the same unknown-action text that
                        // GetAnimationName returns.
                        tab.GetInteger(i, "ID", 0, out nID); 
                        tab.GetString(i, "AnimationName", "未知动作", out strAniName);   
                        tab.GetString(i, "M2", "",out strPathM2);
                        tab.GetString(i, "F2", "",out strPathF2);
                        tab.GetString(i, "M1", "",out strPathM1);
                        tab.GetString(i, "F1", "",out strPathF1);

                        //填充动作ID 和名称表
                       this.m_mapAnimation.Add(nID, strAniName);

                       // Each row fills four of the path tables under the same ID. Add throws on
                       // an ID already present, which ends the loop in the catch below, so rows
                       // after a repeated ID are not loaded.
                       m_mapAniPath[(int)NPCTYPE.NPC_M2].Add(nID, strPathM2);
                       m_mapAniPath[(int)NPCTYPE.NPC_F2].Add(nID, strPathF2);
                       m_mapAniPath[(int)NPCTYPE.NPC_M1].Add(nID, strPathM1);
                       m_mapAniPath[(int)NPCTYPE.NPC_F1].Add(nID, strPathF1);    
                    }
                }
            }
            catch (Exception exp)
            {
                string strErr = "EditorLayer::LoadPlayerAnimationTable :" +exp.Message;
                System.Windows.Forms.MessageBox.Show(strErr);
            }
        }
        
        public void LoadFaceAnimationTable()
        {
            try
            {
                //read from data\public\TagEditor\FaceMotionSettings.ini;
                string strFileName = EditorLayer.WorkingDir + "\\data\\public\\TagEditor\\FaceMotionSettings.ini";
                // Same precedence as the animation table: the working directory copy first, then
                // the startup path copy.
                if (!File.Exists(strFileName))
                {
                    strFileName = EditorLayer.m_StartupPath + "\\ResourcePack\\FaceMotionSettings.ini";
                }

                StringBuilder readStr = new StringBuilder(MAX_PATH);
                FileHelper.ReadIniFile("Header", "NumFaceMotion", "", readStr, MAX_PATH, strFileName);
                // No default count is given, so a missing or non-numeric NumFaceMotion makes
                // int.Parse throw and no motions are loaded.
                int nMotionNum = int.Parse(readStr.ToString().Trim());               

                for (int i = 0; i < nMotionNum; ++i)
                {
                    string strMotion = "Motion" + i.ToString();
                                       
                    KFaceMotionInfo info = new KFaceMotionInfo();
                    // The ID is the section index, so section Motion2 becomes ID 2, matching the
                    // keys that GetFaceAniType looks up.
                    info.ID = i;

                    FileHelper.ReadIniFile(strMotion, "Name", "", readStr, MAX_PATH, strFileName);
                    info.Name = readStr.ToString().Trim();

                    FileHelper.ReadIniFile(strMotion, "Suffix", "", readStr, MAX_PATH, strFileName);
                    info.Suffix = readStr.ToString().Trim();

                    // The indexer replaces rather than adds, so a second load overwrites entries
                    // with the same index instead of throwing. Entries with higher indexes from an
                    // earlier, longer file remain.
                    m_mapFaceAnimation[i] = info;
                }
            }
            catch (Exception exp)
            {
                string strErr = "EditorConfig :LoadFaceAnimationTable" + exp.Message;
                System.Windows.Forms.MessageBox.Show(strErr);
            }
        }

        //获取动作名称
        public string GetAnimationName(int nId)
        {
            // The fallback text is the same default name LoadPlayerAnimationTable gives rows with
            // no name, so callers cannot tell those two cases apart.
            if (m_mapAnimation.ContainsKey(nId))
                return m_mapAnimation[nId];
            else
                return "未知动作";
        }

        public string GetFaceAniType(int nId)
        {
            if (m_mapFaceAnimation.ContainsKey(nId))
            {
                return m_mapFaceAnimation[nId].Name;
            }
            else
            {
                return "未知类型";
            }
        }

        //通过nId查找路径
        public string GetAnimationPath(int nId, int nBodyType)
        {
            try
            {
                // Body type 0 reaches the null slot, and an index outside 0 to 6 throws. The empty
                // catch swallows both, so the caller gets an empty string, the same as for an
                // unknown animation ID.
                if (m_mapAniPath[nBodyType].ContainsKey(nId))
                    return m_mapAniPath[nBodyType][nId];
                else
                    return "";
            }
            catch
            {
            }
            return "";
            
        }
        #endregion
    }
}
