/*
 * Starts the editor and drives its per-frame loop. Init reads MovieEditor.ini from the startup
 * path and resolves the working, engine and source directories. It then builds the
 * environment-probe list, loads the resource pack and editor tables, and creates the main form.
 * Next it calls EngineLayer.Init, which reads these directories and the form handle back through
 * the static properties, so the order of these steps matters. DoWork then repeats FrameMove and a
 * throttled Render until Uninit clears bloop.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ResourcePack; 
using System.Threading;
using MovieEditor.Commands;

namespace MovieEditor
{
    class EditorLayer
    {
        /// <summary>
        /// Loop flag for DoWork; Uninit sets it to false so the loop ends after its current pass.
        /// </summary>
        static bool bloop = true;

        /// <summary>
        /// Settings for one environment probe; the numeric fields are filled only when
        /// bEnvParamAvaliable is true and stay 0 otherwise.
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
            /// EnvProbeParam is a struct, so this sets the field on the instance it is called on
            /// and returns a copy. Calling it on a list indexer result changes only a temporary, so
            /// the caller must store the returned value for the change to persist.
            /// </summary>
            public EnvProbeParam SetDiffTexPath(String strDiffTexPath)
            {
                this.strDiffTexPath = strDiffTexPath;
                return this;
            }

            public EnvProbeParam SetSpecTexPath(String strSpecTexPath)
            {
                this.strSpecTexPath = strSpecTexPath;
                return this;
            }
        }

        /// <summary>
        /// Capacity of the StringBuilder buffers that receive INI values.
        /// </summary>
        private const Int32 MAX_PATH = 260;
        private const string configFile = "MovieEditor.ini";
        public static MainForm MainFrm = null;
        public static int CurrEnvProbeIndex
        {
            set { m_currEnvProbeIndex = value; }
            get { return m_currEnvProbeIndex; }
        }
        public static System.Collections.Generic.List<EnvProbeParam> EnvProbeList
        {
            get { return m_envProbeList; }
        }
        public static String EngineDir
        {
            get { return m_EngineDir; }
        }
        public static String WorkingDir
        {
            get { return m_WorkingDir; }
        }
        public static String SourcesDir
        {
            get { return m_SourcesDir; }
        }
        public static String RootDir
        {
            get { return m_RootDir; }
        }

        public static String StartupPath
        {
            get { return m_StartupPath; }
        }

        public static Form CurFocusFrm = null;

        private static String m_EngineDir = String.Empty;
        private static String m_WorkingDir = String.Empty;
        private static String m_SourcesDir = String.Empty;
        /// <summary>
        /// Removes every "\bin64" from the launch folder, so an exe started from &lt;dir&gt;\bin64
        /// treats &lt;dir&gt; as its startup path; the INI, resource pack, logs and source folders
        /// are all found relative to it.
        /// </summary>
        public static String m_StartupPath = Application.StartupPath.Replace("\\bin64", "");
        public static long MainFrmHwnd = 0;
        private static String m_RootDir = String.Empty;
        public static float m_fFrameRateInConfig = 30.0f;

        public static bool m_bOpenDumper = true;

        /// <summary>
        /// True only when the UI culture name is exactly "zh-CN".
        /// </summary>
        public static bool m_bIsCurrentUICultureChinese = String.Equals(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString(), "zh-CN");

        /// <summary>
        /// Returns false, after showing a message, when the INI or engine DLL is missing or when
        /// any step in the second try block throws. A failure to load the resource pack is only
        /// reported, and start-up goes on.
        /// </summary>
        public static bool Init()
        {
            string ENGINE_DLL = "IXMERENEngineDX11EX64.dll";

            String strConfigFile = StartupPath + "\\" + configFile;

            FileInfo file = new FileInfo(strConfigFile);

            if (!file.Exists)
            {
                MessageBox.Show("配置文件 MovieEditor.ini 不存在。\r\n程序即将退出。");
                return false;
            }
            StringBuilder sbPath = new StringBuilder(MAX_PATH);
            
            FileHelper.ReadIniFile("General", "RootDir", "", sbPath, MAX_PATH, strConfigFile);
            // Path.Combine returns the INI value unchanged when it is absolute. An empty value
            // leaves just StartupPath, and GetFullPath then resolves any ".." parts.
            string rootDir = Path.Combine(StartupPath, sbPath.ToString().Trim());

            m_WorkingDir = System.IO.Path.GetFullPath(rootDir);

            // The working directory is checked for a client executable under bin64; if it is
            // absent, the user picks a replacement directory in a dialog.
            String strExeFile = Path.Combine(m_WorkingDir, "bin64\\JX3ClientX64.exe");

            FileInfo info = new FileInfo(strExeFile);

            if (!info.Exists)
            {
                //// 这里作了字符串拼接，所以没法用资源文件
                MessageBox.Show("(" + strExeFile + ")不存在。请重新设定MovieEditor.ini\r");

                WorkingPathForm dlgWorkPath = new WorkingPathForm();
                dlgWorkPath.ShowDialog();
                m_WorkingDir = dlgWorkPath.WorkingPath;
            }
     
            string localExe = Path.Combine(Application.StartupPath, ENGINE_DLL);
            string clientExe = Path.Combine(WorkingDir, ENGINE_DLL);
            // The engine DLL is searched for in the editor's own folder first, then in the working
            // directory. Whichever folder holds it becomes EngineDir, which EngineLayer passes to
            // Init3DEngine.
            if (File.Exists(localExe))//只是运行需要把引擎的dll和shader拷到相同目录
            {
                m_EngineDir = Application.StartupPath;
            }
            else if (File.Exists(clientExe))
            {
                m_EngineDir = WorkingDir;
            }
            else
            {
                MessageBox.Show(clientExe + "引擎目录不正确。请重新设定MovieEditor.ini\r\n程序即将退出。");
                return false;
            }
            
            //修改config文件里ShaderDefinePath的设置：(2017-1-4)
            Helper.SetShaderDirectoryToConfig(m_WorkingDir, StartupPath);

            m_RootDir = m_WorkingDir;
            
            m_SourcesDir = StartupPath + "\\source\\";

            // Must run after m_WorkingDir is final, because probe INI paths are resolved against
            // it.
            InitEnvProbeList();
         
            // sbPath is reused: each ReadIniFile call overwrites it with the next value.
            FileHelper.ReadIniFile("General", "FrameRate", "30.0", sbPath, MAX_PATH, strConfigFile);
            // float.Parse uses the invariant culture, so "30.0" reads the same under any
            // locale.
            m_fFrameRateInConfig = float.Parse(sbPath.ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture);

            FileHelper.ReadIniFile("General", "OpenDump", "1", sbPath, MAX_PATH, strConfigFile);
            // Any nonzero integer turns the dumper on, and 0 turns it off. This parse is outside
            // both try blocks, so a non-integer value throws straight out of Init.
            m_bOpenDumper = (int.Parse(sbPath.ToString().Trim()) == 0 ? false : true);

            

            String strResourcePackDir = StartupPath + "\\ResourcePack";
            try
            {
                ResourceHelper.Instance.LoadFromFile(strResourcePackDir);
                ResourceHelper.Instance.RootResourcePack.DeterMinePackHasWhichChildType();
            }
            catch (System.Exception e)
            {
                MessageBox.Show("ResourceHelper.Instance 出错" + e.Message);
            }
            
            try
            {
                LanguageManager.Instance.Init();//初始化时读取多字节设置,不受mutiLanguage开关影响                          
                EditorConfig.Instance.LoadBoneNameMap();
                EditorConfig.Instance.LoadPlayerAnimationTable();
                EditorConfig.Instance.LoadFaceAnimationTable();
                EditorConfig.Instance.LoadConfig();

                // The form is created before EngineLayer.Init because the engine renders into the
                // window handle stored here.
                MainFrm = new MainForm();
                MainFrmHwnd = (long)MainFrm.Handle;

                EngineLayer.Init();

              
                DataLayer.PlotDataManager.Instance.Init();

                // The configured rate is applied only after PlotDataManager.Init, so
                // initialisation cannot overwrite it.
                DataLayer.PlotDataManager.Instance.PlotData.FrameRate = m_fFrameRateInConfig;
                CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_FrameRate, m_fFrameRateInConfig);

                KSubTitleContentPool.Instance.SyncFromEngine();

                // Seeds the render throttle before the timer starts frames.
                m_lastTime = System.DateTime.Now.Ticks;

                MainFrm.EnableTimer(true);

                versionDetectorThread = new Thread(new ThreadStart(VersionDetector.Run));
                versionDetectorThread.Start(); 
            }
            catch (System.Exception e)
            {
                string mess;
                mess = "EditorLayer::Init :" + e.Message;
                MessageBox.Show(mess);
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Stops the loop first, then releases engine resources through EngineLayer.Uninit.
        /// </summary>
        public static void Uninit()
        {
            bloop = false; 
            EngineLayer.Uninit();
        }

        public static void Run()
        {
            Application.Run(MainFrm);
        }

        

        // 引擎每帧更新的处理
        public static void DoWork()
        {
            // Waits two seconds before the first frame.
            System.Threading.Thread.Sleep(2000);

            long thisTimeTick;
            long deltaTicks;
            DateTime timeNow = System.DateTime.Now;
            m_lastTime = timeNow.Ticks;

            while (bloop)
            {
                // 引擎逻辑
                EngineLayer.FrameMove();
                thisTimeTick = System.DateTime.Now.Ticks;
                // DateTime ticks are 100 ns, so dividing by 10000 gives whole milliseconds.
                // FrameMove runs on every pass, but Render runs only when more than 10 ms have
                // passed: 105,000 ticks gives 10 and skips, while 110,000 gives 11 and renders.
                deltaTicks = (thisTimeTick - m_lastTime) / 10000;

                if (deltaTicks > 10)
                {
                    m_lastTime = thisTimeTick;
                    // 引擎渲染
                    EngineLayer.Render();
                }
            }
            
        }

        /// <summary>
        /// Same FrameMove-then-throttled-Render step as one pass of DoWork, written as an
        /// Application.Idle handler.
        /// </summary>
        private static void Application_Idle(object sender, EventArgs e)
        {
            // 引擎逻辑
            EngineLayer.FrameMove();
            long thisTimeTick = System.DateTime.Now.Ticks;
            long deltaTicks = (thisTimeTick - m_lastTime) / 10000;

            if (deltaTicks > 10)
            {
                m_lastTime = thisTimeTick;
                // 引擎渲染
                EngineLayer.Render();
            }
        }

//构造环境贴图列表：---------------------------------------
static public bool isRender = false;
static public List<EnvProbeParam> m_envProbeList = new List<EnvProbeParam>();
static public int m_currEnvProbeIndex = 0;
/// <summary>
/// Index 0 is always a "Default" probe with null paths and no parameters, and the current index is
/// reset to it. When EnvProbeList.xml is absent, that entry is the whole list.
/// </summary>
static void InitEnvProbeList()
{
    String strXMLPath = EditorLayer.m_StartupPath + @"/ResourcePack/Environment/EnvProbeList.xml";

    m_envProbeList.Clear();

    m_currEnvProbeIndex = 0;

    EnvProbeParam envProbe = new EnvProbeParam();
    envProbe.strProbeName = "Default";
    m_envProbeList.Add(envProbe);

    FileInfo file = new FileInfo(strXMLPath);

    if (!file.Exists)
    {      
        return;
    }

    try
    {
        XmlTextReader textReader = new XmlTextReader(strXMLPath);
        // With a null resolver the reader does not fetch external DTDs or entities referenced by
        // the file.
        textReader.XmlResolver = null;

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(textReader);

        textReader.Close();
        textReader.Dispose();

        XmlNode rootNode = xmlDoc.DocumentElement;
        XmlNodeList envProbesNodeList = rootNode.SelectNodes("EnvProbe");
        foreach (XmlNode node in envProbesNodeList)
        {
            envProbe = new EnvProbeParam();

            // Each EnvProbe element needs a name attribute and DiffTex, SpecTex and IniFile
            // children with path attributes. A missing one throws NullReferenceException, which
            // the catch reports; probes added before it stay in the list.
            envProbe.strProbeName = node.SelectSingleNode("@name").InnerText;
            envProbe.strDiffTexPath = node.SelectSingleNode("DiffTex").SelectSingleNode("@path").InnerText;
            envProbe.strSpecTexPath = node.SelectSingleNode("SpecTex").SelectSingleNode("@path").InnerText;
            envProbe.strIniFilePath = node.SelectSingleNode("IniFile").SelectSingleNode("@path").InnerText;

            if (envProbe.strIniFilePath != "" && System.IO.File.Exists(m_WorkingDir + "/" + envProbe.strIniFilePath))
            {
                envProbe.bEnvParamAvaliable = true;

                StringBuilder sbPath = new StringBuilder(MAX_PATH);

                string strEnvIniFile = m_WorkingDir + "/" + envProbe.strIniFilePath;

                FileHelper.ReadIniFile("Env", "fAmbientBrightness", "1.0", sbPath, MAX_PATH, strEnvIniFile);
                // No culture is passed here, so these floats are parsed with the current culture,
                // unlike the frame rate in Init.
                envProbe.fAmbientBrightness = float.Parse(sbPath.ToString().Trim());

                FileHelper.ReadIniFile("Env", "fDirectLightBrightness", "1.0", sbPath, MAX_PATH, strEnvIniFile);
                envProbe.fDirectLightBrightness = float.Parse(sbPath.ToString().Trim());

                FileHelper.ReadIniFile("Env", "fLightDirectionX", "1.0", sbPath, MAX_PATH, strEnvIniFile);
                envProbe.fLightDirectionX = float.Parse(sbPath.ToString().Trim());
                FileHelper.ReadIniFile("Env", "fLightDirectionY", "1.0", sbPath, MAX_PATH, strEnvIniFile);
                envProbe.fLightDirectionY = float.Parse(sbPath.ToString().Trim());
                FileHelper.ReadIniFile("Env", "fLightDirectionZ", "1.0", sbPath, MAX_PATH, strEnvIniFile);
                envProbe.fLightDirectionZ = float.Parse(sbPath.ToString().Trim());

                // A missing colour key falls back to the integer default "1".
                FileHelper.ReadIniFile("Env", "nDirectLightRed", "1", sbPath, MAX_PATH, strEnvIniFile);
                int nDirectLightRed = int.Parse(sbPath.ToString().Trim());

                FileHelper.ReadIniFile("Env", "nDirectLightGreen", "1", sbPath, MAX_PATH, strEnvIniFile);
                int nDirectLightGreen = int.Parse(sbPath.ToString().Trim());

                FileHelper.ReadIniFile("Env", "nDirectLightBlue", "1", sbPath, MAX_PATH, strEnvIniFile);
                int nDirectLightBlue = int.Parse(sbPath.ToString().Trim());

                // FromArgb throws for any component outside 0–255. ToArgb packs the colour as
                // 0xAARRGGBB, so 255,128,0 becomes 0xFFFF8000 and the defaults 1,1,1 become
                // 0xFF010101.
                envProbe.nDirectLightColor = System.Drawing.Color.FromArgb(255, nDirectLightRed, nDirectLightGreen, nDirectLightBlue).ToArgb();
            }

            m_envProbeList.Add(envProbe);
        }
    }
    catch (System.Exception e)
    {
        MessageBox.Show("EditorLayer::InitEnvProbeList" + e.Message);
    }
}
    //版本检测：---------------------------------------
    static long m_lastTime = 0;
    static Thread versionDetectorThread;
    }
}
