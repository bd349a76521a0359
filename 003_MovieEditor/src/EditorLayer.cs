/*
 * Bootstraps the editor process and holds its global settings as static state. Init runs startup
 * in a fixed order. It starts resource pack loading on a worker thread, then runs LoadTable
 * (hotkey file, MovieEditor.ini, working directory, environment probes, editor tables), then
 * creates the main form, then starts the engine through EngineLayer. Last, it pushes the
 * configured frame rate into the plot data and the engine. Paths resolved here (StartupPath,
 * WorkingDir, EngineDir, SourcesDir) are read by later steps and by EngineLayer, so that order
 * matters. Hotkeys live in two forms: a 15-slot list that is read from and written back to a
 * tab-separated file, and a dictionary from packed key code to action.
 */
using System;
using MPV12;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.Properties;
using LuaInterface;
using MovieEditorControllers;
using System.Threading.Tasks;
using sysIO = System.IO;
using System.Numerics;
using MovieEngineCLR;
using System.Text;

namespace MovieEditor
{
    class EditorLayer
    {
        /// <summary>
        /// Same dictionary instance as m_HotKeyTable. InitHotKeyTable clears and refills it in
        /// place, so anyone holding this reference sees the rebuilt table.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, EnumHotKeyType> HotKeyTable
        {
            get
            {
                return m_HotKeyTable;
            }
        }

        /// <summary>
        /// Index into EnvProbeList. InitEnvProbeList resets it to 0, which is the built-in
        /// "Default" entry.
        /// </summary>
        public static int CurrEnvProbeIndex
        {
            get { return m_currEnvProbeIndex; }
            set { m_currEnvProbeIndex = value; }
        }

        public static List<EnvProbeParam> EnvProbeList
        {
            get{return m_envProbeList;}
        }

        public static string EngineDir
        {
            get { return m_EngineDir; }
        }

        public static string WorkingDir
        {
            get{return m_WorkingDir;}
        }

        public static string SourcesDir
        {
            get{return m_SourcesDir;}
        }

        public static string RootDir
        {
            get { return m_RootDir; }
        }

        public static string OpenFileDir
        {
            get { return m_OpenFileDir; }
        }

        public static string CurrentKmsDir
        {
            get { return m_CurrentKmsDir; }
        }

        public static string StartupPath
        {
            get { return m_StartupPath; }
        }

        public static Form CurFocusFrm = null;

        /// <summary>
        /// Only Uninit clears this flag. DoWork keeps calling FrameMove and Render while it is
        /// true.
        /// </summary>
        private static bool bloop = true; //!< Application主循环开启标志

        public static MainForm MainFrm = null;	                //!< MainForm实例
        private static string m_EngineDir = string.Empty;		//!< 3D引擎目录
        private static string m_WorkingDir = string.Empty;		//!< 工作目录
        private static string m_SourcesDir = string.Empty;		//!< 资源目录
        private static string m_ClientDir = string.Empty;		//!< 客户端目录
        private static string m_OpenFileDir = string.Empty;	    //!<读取KMS文件的路径
        private static string m_CurrentKmsDir = string.Empty;	//!<编辑器当前KMS文件路径
        /// <summary>
        /// Application.StartupPath with every "\bin64" substring removed, so an executable inside a
        /// bin64 folder resolves to the folder above it. The ini, ResourcePack, source and logs
        /// paths are all built from this value.
        /// </summary>
        public static string m_StartupPath = System.Windows.Forms.Application.StartupPath.Replace("\\bin64", "");	//!< 程序运行路径

        /// <summary>
        /// Set by InitMainForm from the form's handle. EngineLayer.Init passes it to the sound
        /// system, so the form must exist before the engine starts.
        /// </summary>
        public static long MainFrmHwnd = 0;		//!< 主窗口句柄

        private static string m_RootDir = string.Empty;			//!< 客户端根目录
        /// <summary>
        /// Overwritten by ReadMovieEditorINI (default 30.0) and then copied into the plot data and
        /// the engine by Init.
        /// </summary>
        public static float m_fFrameRateInConfig = 30.0f;        //!< 读取ini配置的帧率
        /// <summary>
        /// Set from the ini's OpenDump value, where any nonzero number means true.
        /// EngineLayer.InitBaseLib starts the dumper only when this is true.
        /// </summary>
        public static bool m_bOpenDumper = true;                    //!< 是否开启dumper

        /// <summary>
        /// Read from bUseClientDLL in the ini. SetEngineDir uses it to choose where to look for the
        /// engine DLL.
        /// </summary>
        public static bool m_bUseClientDLL = false;                //!< 是否使用客户端DLL

        /// <summary>
        /// True only when the UI culture name is exactly "zh-CN"; other Chinese cultures such as
        /// "zh-TW" give false.
        /// </summary>
        public static bool m_bIsCurrentUICultureChinese = string.Equals(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString(), "zh-CN");
        public static string m_strLastDragDataPath = string.Empty;
        /// <summary>
        /// Maps a packed key code (see GetHotKey) to its action. An item's HotKey and its positive
        /// HotKeyCombination are both used as keys.
        /// </summary>
        public static Dictionary<int, EnumHotKeyType> m_HotKeyTable = new Dictionary<int, EnumHotKeyType>();
        /// <summary>
        /// Fixed at 15 slots, matching the count used by InitHotKey, SaveHotKey and
        /// InitHotKeyTable. Slots stay null if the hotkey file has fewer lines.
        /// </summary>
        public static HotKeyItem[] m_HotKeyList = new HotKeyItem[15];

        /// <summary>
        /// Settings for one environment probe: texture and ini paths, plus lighting values read
        /// from that ini. The lighting fields are filled only when bEnvParamAvaliable is true.
        /// </summary>
        public struct EnvProbeParam
        {
            public string strProbeName;
            public string strDiffTexPath;
            public string strSpecTexPath;
            public string strIniFilePath;
            public bool bEnvParamAvaliable;
            public float fAmbientBrightness;
            public float fDirectLightBrightness;
            public int nDirectLightColor;
            public float fLightDirectionX;
            public float fLightDirectionY;
            public float fLightDirectionZ;
            /// <summary>
            /// Because this is a value type, the call changes the copy it is made on and returns
            /// that copy. A caller working on an entry of m_envProbeList must store the result
            /// back, e.g. list[i] = list[i].SetDiffTexPath(p).
            /// </summary>
            public EnvProbeParam SetDiffTexPath(string strDiffTexPath)
            {
                this.strDiffTexPath = strDiffTexPath;
                return this;
            }
            public EnvProbeParam SetSpecTexPath(string strSpecTexPath)
            {
                this.strSpecTexPath = strSpecTexPath;
                return this;
            }
        };
        /// <summary>
        /// Rebuilt by InitEnvProbeList. Element 0 is always the "Default" probe, with null paths
        /// and zeroed lighting.
        /// </summary>
        public static List<EnvProbeParam> m_envProbeList= new List<EnvProbeParam>();
        public static int m_currEnvProbeIndex = 0;
        public static bool isRender = false;
        
        /// <summary>
        /// Buffer capacity for ini reads, the classic Windows path length limit.
        /// </summary>
        private const int MAX_PATH = 260;

        private static string m_strConfigFormatFile;		//编辑器配置文件
        /*!	@fn		private void ReadMovieEditorINI()
         *!	@brief	读取编辑器配置文件
         *!	@remark	2013.7.17完善此功能 
         */
        private const string configFile = "MovieEditor.ini";

        /// <summary>
        /// Reads MovieEditor.ini from StartupPath. It shows a message box and returns false, which
        /// stops startup, when the file is missing or the RootDir read returns 0. The other keys
        /// fall back to defaults: FrameRate 30.0, OpenDump 1, bUseClientDLL 0.
        /// </summary>
        private static bool ReadMovieEditorINI()
        {
            string strFileName = StartupPath + "\\" + configFile;
            sysIO.FileInfo fileInfo = new sysIO.FileInfo(strFileName);
            if (!fileInfo.Exists)
            {
                MessageBox.Show("程序即将退出，请重新设置客户端路径。", "配置文件 MovieEditor.ini 不存在。");
                return false;
            }
            else
            {
                System.Text.StringBuilder buffer = new System.Text.StringBuilder(MAX_PATH);
                if (FileHelper.ReadIniFile("General", "RootDir", "", buffer, MAX_PATH, strFileName) == 0)
                {
                    MessageBox.Show("RootDir读取失败，请重新设置客户端路径。", "配置文件 MovieEditor.ini读取失败。");
                    return false;
                }
                m_ClientDir = buffer.ToString();
                // A relative RootDir is taken relative to StartupPath, e.g. "..\Client" becomes
                // StartupPath + "\..\Client". SetWorkingDir normalizes it later.
                if(!sysIO.Path.IsPathRooted(m_ClientDir))
                {
                    m_ClientDir = m_StartupPath + "\\" + m_ClientDir;
                }
                FileHelper.SafeReadFloatFromIniFile("General", "FrameRate", "30.0", strFileName, out m_fFrameRateInConfig);
                int nParam = 0;
                FileHelper.SafeReadIntFromIniFile("General", "OpenDump", "1", strFileName, out nParam);
                m_bOpenDumper = (nParam != 0) ? true : false;

                FileHelper.SafeReadIntFromIniFile("General", "bUseClientDLL", "0", strFileName, out nParam);
                m_bUseClientDLL = (nParam != 0) ? true : false;
            }
            return true;
        }

        /*! @fn		private static void SetWorkingDir()
         *  @brief	设置工作目录
         */
        private static bool SetWorkingDir()
        {
            // Path.Combine returns m_ClientDir alone when it is rooted, as ReadMovieEditorINI
            // makes it, and GetFullPath collapses "." and ".." segments. Example: RootDir "."
            // becomes StartupPath + "\.", which normalizes back to StartupPath and is rejected
            // below.
            m_WorkingDir = sysIO.Path.GetFullPath(sysIO.Path.Combine(StartupPath, m_ClientDir.Trim()));
            // This is an exact string comparison, so only a path that normalizes to identical text
            // is rejected.
            if (m_WorkingDir == StartupPath)
            {
                MessageBox.Show("当前客户端路径:" + m_WorkingDir +
                                "\n请勿将客户端路径设置成编辑器路径!请重新设置客户端路径。", "客户端目录设置错误");
                return false;
            }
            // After startup, RootDir and WorkingDir hold the same value.
            m_RootDir = m_WorkingDir;       //!< 设置客户端根目录
            return true;
        }

        /*! @fn		private static void SetEngineDir()
         *  @brief	设置3D引擎目录
         */
        private static bool SetEngineDir()
        {
            // The DLL is looked for either beside the running executable (Application.StartupPath,
            // including any bin64 folder) or in the client's bin64 folder, depending on
            // bUseClientDLL. EngineDir is set only if the file exists at the chosen location.
            string dllname = "IXMERENEngineDX11EX64.dll";
            string exedir = System.Windows.Forms.Application.StartupPath;
            string temp = null;
            string tempdir = null;
            if (m_bUseClientDLL == false)
            {
                temp = sysIO.Path.Combine(exedir, dllname);
                tempdir = exedir;
            }
            else
            {
                temp = WorkingDir + "\\bin64\\" + dllname;
                tempdir = WorkingDir + "\\bin64";
            }
            
            
            if (sysIO.File.Exists(temp))
                m_EngineDir = tempdir;
            else
            {
                MessageBox.Show(temp + "引擎目录不正确。请重新设定MovieEditor.ini\r\n程序即将退出。");
                return false;
            }

            // Reached only when the DLL was found. This runs before EngineLayer.Init, which reads
            // EngineDir.
            Helper.SetShaderDirectoryToConfig(m_WorkingDir, StartupPath);
            return true;
        }

        /*! @fn		private static void InitResoucePack()
         *  @brief	初始化且加载资源信息xml
         */
        private async static Task<bool> InitResoucePack()
        {
            try
            {
                // Loading and pack-type scanning run on a thread-pool thread. An exception thrown
                // there surfaces at this await and is caught below, so the method returns false
                // instead of throwing.
                await Task.Run(() => {
                    string StartupPath = EditorLayer.StartupPath + @"\ResourcePack";
                    ResourcePack.ResourceHelper.Instance.LoadFromFile(StartupPath);
                    ResourcePack.ResourceHelper.Instance.RootResourcePack.DeterMinePackHasWhichChildType();
                });
            }
            catch (System.Xml.XmlException xmlE)
            {
                // XmlException is caught ahead of the general handler so the message can name the
                // failing file from SourceUri.
                string str = string.Empty;
                string strpath = xmlE.SourceUri;
                MessageBox.Show(str + strpath + "加载失败！\n" + xmlE.Message + "\n\n" + xmlE.StackTrace + "\n", "资源表可能已损坏，请回滚资源表（ResourcePack目录下的表）！");
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Empty + "ResourceHelper.Instance 出错\n" + ex.Message, "资源表可能已损坏，请回滚资源表（ResourcePack目录下的表）！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads configuration in dependency order: hotkeys need only StartupPath, the ini must be
        /// read before SetWorkingDir, and probes and editor tables come after. Only ini and
        /// working-directory failures return false. An exception from any step is shown in a
        /// message box and the method still returns true.
        /// </summary>
        static bool LoadTable()
        {
            try
            {
                InitHotKey();

                if (!ReadMovieEditorINI())
                    return false;

                if(!SetWorkingDir())
                    return false;

                // Runs after SetWorkingDir so probe INI paths resolve from the client folder.
                InitEnvProbeList();

                
                LanguageManager.Instance.Init();
                EditorConfig.Instance.LoadBoneNameMap();
                EditorConfig.Instance.LoadPlayerAnimationTable();
                EditorConfig.Instance.LoadPlayerFaceAnimationTable();
                EditorConfig.Instance.LoadFaceAnimationTable();
                EditorConfig.Instance.LoadConfig();
                // Reading Instance forces the singleton to be created during startup; the local is
                // not used afterwards.
                var GARLATIXAttributeParameterConfigInstance = GARLATIXAttributeParameterConfig.Instance;

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            return true;
        }

        static bool InitMainForm()
        {
            try
            {
                MainFrm = new MainForm();
                // Reading Handle makes the form create its window handle now, so MainFrmHwnd is
                // valid before Init3DEngine passes it to the sound system.
                MainFrmHwnd = MainFrm.Handle.ToInt64();
                // Seeds the render timer used by DoWork and Application_Idle.
                m_lastTime = System.DateTime.Now.Ticks;
            }
            catch (Exception ex)
            {
                MessageBox.Show("EditorLayer::InitMainForm:" + ex.Message + ex.StackTrace);
                return false;
            }
            try
            {
                // Version checking runs on its own thread. A failure to start that thread is
                // ignored and does not stop startup.
                versionDetectorThread = new System.Threading.Thread(new System.Threading.ThreadStart(VersionDetector.Run));
                versionDetectorThread.Start();
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Depends on WorkingDir and the ini flags set by LoadTable. SetEngineDir must succeed
        /// before EngineLayer.Init reads EngineDir.
        /// </summary>
        static bool Init3DEngine()
        {
            if (SetEngineDir() == false)
                return false;

            if (EngineLayer.Init() == false)
                return false;

            return true;
        }

        public static bool Init()
        {
            // The returned task is not awaited. Loading continues on a worker thread while the
            // rest of startup runs, and its result does not affect Init's return value.
            EditorLayer.InitResoucePack();
            // SourcesDir ends with a backslash. It is also the starting KMS directory and the
            // fallback used by GetMemoryFileDir and SetCurrentKmsDir.
            m_SourcesDir = EditorLayer.StartupPath + "\\source\\";
            m_CurrentKmsDir = m_SourcesDir;
            // The return value of InitMainForm is ignored; config and engine failures stop
            // startup.
            if (EditorLayer.LoadTable() == false)
                return false;
            EditorLayer.InitMainForm();
            if (EditorLayer.Init3DEngine() == false)
                return false;
            
            // Once the engine is up, the ini frame rate is written both to the data layer and to
            // the engine through CommandHelper, so the two start with the same value.
            MovieEditor.DataLayer.PlotDataManager.Instance.Init();
            MovieEditor.DataLayer.PlotDataManager.Instance.PlotData.FrameRate = m_fFrameRateInConfig;
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_FrameRate, m_fFrameRateInConfig);
            KSubTitleContentPool.Instance.SyncFromEngine();
            MovieEditor.DataSource.RTX.KPathTracingDataSource.Instance.DDGIOpacityThreshold = 0.1f;
            return true;
        }

        /// <summary>
        /// Clearing bloop lets DoWork finish its current pass and leave the loop. The engine is
        /// then shut down and the process ends with exit code 0, so nothing after this call runs.
        /// </summary>
        public static void Uninit()
        {
            bloop = false;
            EngineLayer.Uninit();
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Blocks in the WinForms message loop until MainFrm closes. Init must have created MainFrm
        /// first.
        /// </summary>
        public static void Run()
        {
            System.Windows.Forms.Application.Run(MainFrm);
        }

        /// <summary>
        /// Waits 2 seconds, then loops while bloop is set. FrameMove runs on every pass, but Render
        /// runs only when more than 10 ms have passed since the last render. DateTime ticks are 100
        /// ns, so dividing by 10000 gives milliseconds: 105000 ticks give 10 and are skipped, while
        /// 110000 give 11 and render.
        /// </summary>
        public static void DoWork()
        {
            System.Threading.Thread.Sleep(2000);
            m_lastTime = System.DateTime.Now.Ticks;
        
            while (bloop)
            {
                EngineLayer.FrameMove();						//!帧开始					
                
                long now = System.DateTime.Now.Ticks;
                if (((now - m_lastTime) / 10000) > 10)
                {
                    m_lastTime = now;
                    EngineLayer.Render();
                }
            }
        }

        private static long m_lastTime;
        private static System.Threading.Thread versionDetectorThread;

        /// <summary>
        /// Performs the same frame step and render throttling as one pass of DoWork, with the
        /// WinForms idle event handler signature.
        /// </summary>
        private static void Application_Idle(object sender, System.EventArgs e)
        {
            EngineLayer.FrameMove();						//!帧开始					

            long now = System.DateTime.Now.Ticks;
            if (((now - m_lastTime) / 10000) > 10)
            {
                m_lastTime = now;
                EngineLayer.Render();
            }
        }

        /// <summary>
        /// Always starts the list with a "Default" entry whose strings are null and numbers zero,
        /// so index 0 is valid even when the XML file is missing.
        /// </summary>
        private static void InitEnvProbeList()
        {
            string xmlpath = m_StartupPath + "/ResourcePack/Environment/EnvProbeList.xml";
            m_envProbeList.Clear();
            m_currEnvProbeIndex = 0;
            EnvProbeParam param = new EnvProbeParam();
            param.strProbeName = "Default";
            m_envProbeList.Add(param);
            if (!sysIO.File.Exists(xmlpath))
                return;

            try
            {
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(xmlpath);
                // A null XmlResolver stops the reader and the document from fetching external DTDs
                // or entities.
                reader.XmlResolver = null;
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.XmlResolver = null;
                document.Load(reader);
                reader.Close();
                reader.Dispose();

                // Each EnvProbe element needs a name attribute and DiffTex, SpecTex and IniFile
                // children, each with a path attribute. If one is missing, SelectSingleNode
                // returns null and the resulting exception ends the loop; probes already added
                // stay in the list.
                foreach (System.Xml.XmlNode element in document.DocumentElement.SelectNodes("EnvProbe"))
                {
                    EnvProbeParam param2 = new EnvProbeParam();

                    param2.strProbeName = element.SelectSingleNode("@name").InnerText;
                    param2.strDiffTexPath = element.SelectSingleNode("DiffTex").SelectSingleNode("@path").InnerText;
                    param2.strSpecTexPath = element.SelectSingleNode("SpecTex").SelectSingleNode("@path").InnerText;
                    param2.strIniFilePath = element.SelectSingleNode("IniFile").SelectSingleNode("@path").InnerText;

                    // The ini path is relative to the client working directory. Without a usable
                    // ini, the probe keeps bEnvParamAvaliable false and zeroed lighting.
                    if (param2.strIniFilePath != "" && sysIO.File.Exists(m_WorkingDir + "/" + param2.strIniFilePath))
                    {
                        param2.bEnvParamAvaliable = true;
                        string strIniFullPath = m_WorkingDir + "/" + param2.strIniFilePath;
                        FileHelper.SafeReadFloatFromIniFile("Env", "fAmbientBrightness", "1.0f", strIniFullPath, out param2.fAmbientBrightness);
                        FileHelper.SafeReadFloatFromIniFile("Env", "fDirectLightBrightness", "1.0", strIniFullPath, out param2.fDirectLightBrightness);
                        FileHelper.SafeReadFloatFromIniFile("Env", "fLightDirectionX", "1.0", strIniFullPath, out param2.fLightDirectionX);
                        FileHelper.SafeReadFloatFromIniFile("Env", "fLightDirectionY", "1.0", strIniFullPath, out param2.fLightDirectionY);
                        FileHelper.SafeReadFloatFromIniFile("Env", "fLightDirectionZ", "1.0", strIniFullPath, out param2.fLightDirectionZ);

                        float fr, fg, fb;
                        FileHelper.SafeReadFloatFromIniFile("Env", "nDirectLightRed", "1.0", strIniFullPath, out fr);
                        FileHelper.SafeReadFloatFromIniFile("Env", "nDirectLightGreen", "1.0", strIniFullPath, out fg);
                        FileHelper.SafeReadFloatFromIniFile("Env", "nDirectLightBlue", "1.0", strIniFullPath, out fb);
                        // The color channels are stored as floats and truncated to int, e.g. 200.7
                        // becomes 200. Color.FromArgb throws for values outside 0–255, and the
                        // catch below reports that. The packed ARGB int always has alpha 255.
                        param2.nDirectLightColor = System.Drawing.Color.FromArgb(255, (int)fr, (int)fg, (int)fb).ToArgb();

                    }

                    m_envProbeList.Add(param2);
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show("EditorLayer::InitEnvProbeList" + ee.Message);
            }

        }

        /// <summary>
        /// Reads up to 15 tab-separated lines into m_HotKeyList: name, English name, action name,
        /// packed hotkey and packed combination. It stops early at end of file. Without the file,
        /// the list stays all null and the table is not built. A line with fewer than 5 fields or
        /// an unknown action name throws, and the exception reaches LoadTable's catch.
        /// </summary>
        private static void InitHotKey()
        {
            m_strConfigFormatFile = StartupPath + @"\ResourcePack\Config\HotKeyConfig.txt";
            if (!sysIO.File.Exists(m_strConfigFormatFile))
                return;

            using (sysIO.FileStream fs = new sysIO.FileStream(m_strConfigFormatFile, sysIO.FileMode.Open, sysIO.FileAccess.Read))
            using (sysIO.StreamReader sr = new sysIO.StreamReader(fs, Encoding.Default))
            {
                string line = null;
                int i = 0;
                int nCount = 15;
                do 
                {
                    line = sr.ReadLine();
                    if (line == null)
                        break;
                    string[] stringsplit = line.Split(new char[]{'\t'});
                    HotKeyItem item = new HotKeyItem();
                    item.Name = stringsplit[0];
                    item.EnglishName = stringsplit[1];
                    item.HotKeyType = (EnumHotKeyType)(Enum.Parse(typeof(EnumHotKeyType), stringsplit[2])); 
                    item.HotKey = int.Parse(stringsplit[3]);
                    item.HotKeyCombination = int.Parse(stringsplit[4]);
                    // Rebuilds the description text from the packed HotKey just parsed.
                    item.GenerateDescription();
                    m_HotKeyList[i] = item;
                    ++i;
                }while(i < nCount);
                InitHotKeyTable();
            }
        }

        /// <summary>
        /// Overwrites the file with all 15 slots, using HotKeyItem.ToString, whose column order
        /// matches what InitHotKey parses. Requires InitHotKey to have set m_strConfigFormatFile
        /// and every slot to hold an item.
        /// </summary>
        public static void SaveHotKey()
        {
            using (sysIO.StreamWriter sw = new sysIO.StreamWriter(m_strConfigFormatFile, false, Encoding.UTF8))
            {
                int i = 0;
                int nCount = 15;
                do
                {
                    sw.WriteLine(m_HotKeyList[i].ToString());
                    ++i;
                } while (i < nCount);
            }
        }

        /// <summary>
        /// Packs the modifiers below the key code: key &lt;&lt; 3, then Ctrl, Alt and Shift in bits
        /// 2, 1 and 0. Example: key 65 with Ctrl and Shift gives 65·8 + 4 + 1 = 525. HotKeyItem's
        /// flag struct uses the same layout, so results can be looked up in HotKeyTable.
        /// </summary>
        public static int GetHotKey(bool bCtrl, bool bAlt, bool bShift, int nKeyValue)
        {
            int value = nKeyValue;
            value = value << 1;
            if (bCtrl) 
                value = value + 1;

            value = value << 1;
            if (bAlt)
                value = value + 1;

            value = value << 1;
            if (bShift)
                value = value + 1;
            return value;
        }

        /// <summary>
        /// Returns false only when MovieEditor.ini is missing. An empty or absent OpenFileDir key
        /// falls back to SourcesDir, which Init must already have set.
        /// </summary>
        public static bool GetMemoryFileDir()
        {
            string strFileName = StartupPath + "\\" + configFile;
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(MAX_PATH);
            sysIO.FileInfo fileInfo = new sysIO.FileInfo(strFileName);
            if (!fileInfo.Exists)
                return false;
            if (FileHelper.ReadIniFile("General", "OpenFileDir", "", buffer, MAX_PATH, strFileName) == 0)
                m_OpenFileDir = m_SourcesDir;
            else
                m_OpenFileDir = buffer.ToString();
            return true;
        }

        /// <summary>
        /// Expects a file path and keeps only its directory. A null or empty argument resets the
        /// value to SourcesDir.
        /// </summary>
        public static void SetCurrentKmsDir(string fileDir)
        {
            if (!string.IsNullOrEmpty(fileDir))
                m_CurrentKmsDir = sysIO.Path.GetDirectoryName(fileDir);
            else
                m_CurrentKmsDir = m_SourcesDir;
        }

        /// <summary>
        /// Does nothing when the ini is absent, so the directory is remembered only if the file
        /// exists.
        /// </summary>
        public static void SetMemoryFileDir(string fileDir)
        {
            string strFileName = StartupPath + "\\" + configFile;
            sysIO.FileInfo fileInfo = new sysIO.FileInfo(strFileName);
            if (!fileInfo.Exists)
                return;
            FileHelper.WriteIniFile("General", "OpenFileDir", fileDir, strFileName);
        }

        /// <summary>
        /// Null slots are skipped. When two items share a code, the later slot overwrites the
        /// earlier mapping. A combination of 0 or less is not registered.
        /// </summary>
        public static void InitHotKeyTable()
        {
            m_HotKeyTable.Clear();
            int i = 0;
            int nCount = 15;
            do
            {
                if (m_HotKeyList[i] != null)
                {
                    HotKeyItem Item = m_HotKeyList[i];
                    m_HotKeyTable[Item.HotKey] = Item.HotKeyType;
                    if (Item.HotKeyCombination > 0)
                        m_HotKeyTable[Item.HotKeyCombination] = Item.HotKeyType;
                }
                ++i;
            } while (i < nCount);
        }

        /// <summary>
        /// Returns null when no scene form exists. Any exception, including one caused by MainFrm
        /// not yet being created, is shown in a message box and null is returned.
        /// </summary>
        public static MovieEngineCLR.KGRC_CLR MainRcClr()
        {
            MovieEngineCLR.KGRC_CLR rcClr = null;
            try
            {
                if (MainFrm.sceneform != null)
                {
                    rcClr = MainFrm.sceneform.Scene.GetMainRC();
                }

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }

            return rcClr;

        }

    }
}
