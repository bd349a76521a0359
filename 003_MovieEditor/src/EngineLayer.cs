/*
 * Holds the native engine, base library, movie editor and sound objects as static members and
 * drives their lifetime. Init creates all four and initializes the base library and 3D engine,
 * then the editor and sound modules, and finally applies editor config options. It depends on
 * EditorLayer having set WorkingDir, EngineDir and MainFrmHwnd. Flags record which modules
 * started, so Uninit tears down only those. EditorLayer's loop calls FrameMove and Render each
 * frame, and Render also refreshes the public FPS counter.
 */
using System;
using System.Windows.Forms;
using MPV12;
using MovieEditor.Properties;
using MovieEngineCLR;
using sysIO = System.IO;

namespace MovieEditor
{
    class EngineLayer
    {
        public static int KGLOG_OPTION_FILE = 1;   //!< KGLOG宏常量

        public static KGEngineCLR atlEngine = null;
        public static KGBaseCLR atlBaselib = null;
        public static KGMovieEditorCLR atlEditor = null;
        public static IXMERENSoundCLR atlSound = null;
        private static bool m_bInitDumper = false;
        private static bool m_bInitSound = false;
        private static bool m_bInitAtlEditor = false;
        private static MovieEngineCLR.KG_EnvironmentCLR m_environment;
        public static KG_EnvironmentCLR environment
        {
            get { return m_environment; }
            set { m_environment = value; }
        }

        	private static MovieEngineCLR.KGSceneCLR m_mainScene;
        	public static MovieEngineCLR.KGSceneCLR MainScene { get { return m_mainScene; } set { m_mainScene = value; } }


        public static bool Init()
        {
            // Passed by reference to Init3DEngine; whatever value it holds afterwards is handed to
            // atlEditor.Init.
            int nType = 1;

            atlEngine = new KGEngineCLR();
            atlBaselib = new KGBaseCLR();
            atlEditor = new KGMovieEditorCLR();
            atlSound = new IXMERENSoundCLR();

            // Base library setup (paths, memory, packs, dumper) must succeed before the 3D engine
            // is initialized.
            if (!InitBaseLib(EditorConfig.Instance.EnableHttpFile))
            {
                DevComponents.DotNetBar.Controls.DesktopAlert.Show("初始化包失败，请检查客户端的完整性并尝试修复!!");
                return false;
            }

            // A return of 0 means failure. The HTTP setting is passed as 1 or 0, together with the
            // HTTP config.
            if (atlEngine.Init3DEngine(Application.StartupPath, EditorLayer.EngineDir,
                                                               EditorLayer.WorkingDir,
                                                                   EditorConfig.Instance.EnableHttpFile? 1:0, EditorConfig.Instance.HttpConfig, ref nType) == 0)
            {
                string errStr = "引擎初始化失败!\n请检查客户端和编辑器是否匹配！\n1.如果是更新了客户端导致此问题，尝试将编辑器更新到匹配的版本，如果没有最新的匹配版本，请等待新版编辑器。\n 2.如果是更新了编辑器导致此问题，尝试将客户端更新到匹配的版本解决此问题。\n3.如果未进行任何更新操作出现此问题，尝试修复客户端或重装客户端解决此问题。";
                DevComponents.DotNetBar.Controls.DesktopAlert.MaximumAlertSize = new System.Drawing.Size(500, 300);
                DevComponents.DotNetBar.Controls.DesktopAlert.Show(errStr, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
                return false;
            }

            try
            {
                atlEditor.Init(EditorLayer.StartupPath, nType);
                // Set only after Init returns, so Uninit calls UnInit only on a module that
                // actually started; m_bInitSound works the same way.
                m_bInitAtlEditor = true;
            }
            catch(Exception ee)
            {
                MessageBox.Show("atlEditor初始化失败！/n" + ee.Message);
                return false;
            }

            try
            {
                // Needs the main window handle, so EditorLayer.InitMainForm must run before this.
                atlSound.Init(Application.StartupPath, EditorLayer.MainFrmHwnd);
                m_bInitSound = true;
            }
            catch (Exception ee)
            {
                MessageBox.Show("IXMERENSoundCLR初始化失败！/n" + ee.Message);
                return false;
            }

            atlEngine.SetActorCreateOption(EditorConfig.Instance.ActorCreateOption);
            // The radius mode enum is sent as its integer value, e.g. a mode value of 2 produces
            // "rtxradius 2".
            string radiusCommand = string.Format("rtxradius {0}", (int)EditorConfig.Instance.RtxRadiusMode);
            atlEngine.ExecCommand(radiusCommand);
            atlEditor.EnableModelAsyncLoad(EditorConfig.Instance.EnableModelAsyncLoad);
            atlEditor.EnableMapAsyncLoad(EditorConfig.Instance.EnableMapAysncLoad);
            return true;

        }

        /// <summary>
        /// Sets the engine root to WorkingDir, optionally opens a console log, and makes sure
        /// StartupPath\logs\ exists. It then initializes paths, memory, packs and the dumper. Only
        /// a nonzero InitPak result returns false; memory and dumper failures show a message and
        /// startup continues.
        /// </summary>
        static bool InitBaseLib(bool bEnableHttpFile = false)
        {

            atlEngine.SetRootPath(EditorLayer.WorkingDir);

            if(Settings.Default.EnableConsole)
            {
                atlBaselib.InitConsoleLog();
            }

            string strLogDir = EditorLayer.StartupPath + "\\logs\\";
            if (!sysIO.Directory.Exists(strLogDir))
            {
                sysIO.Directory.CreateDirectory(strLogDir);
            }    

            atlBaselib.InitPath(EditorLayer.WorkingDir, bEnableHttpFile);
            if (atlBaselib.InitMemory("MovieEditor.memory") != 0)
                MessageBox.Show("MovieEditor.memory初始化失败!");

            if (atlBaselib.InitPak(false) != 0)
                return false;

			try
			{
				// The dumper is set up only when OpenDump in the ini is nonzero. m_bInitDumper is
				// set only when InitDumper returns 0.
				if (EditorLayer.m_bOpenDumper == true)
				{
					if (atlBaselib.InitDumper() != 0)
						MessageBox.Show("Dumper初始化失败！");
					else
						m_bInitDumper = true;
				}
			}
			catch (Exception ee)
			{
				MessageBox.Show("Dumper初始化失败！/n" + ee.Message);
			}
            atlBaselib.WriteLog("test c# log");

            return true;
        }

        /// <summary>
        /// Shuts modules down in roughly reverse order: editor, sound, engine, dumper, memory,
        /// console. An exception skips the remaining steps and is ignored.
        /// </summary>
        public static void Uninit()
        {
            try
            {
                if (m_bInitAtlEditor == true)
                {
                    atlEditor.UnInit();
                }
                if (m_bInitSound == true)
                {
                    atlSound.UnInit();
                }

                if (atlEngine != null)
                {
                    atlEngine.UnInit3DEngine();
                }
				if (m_bInitDumper == true)
				{
					atlBaselib.UnInitDumper();
				}
                if (atlBaselib != null)
                {
                    atlBaselib.UnInitMemory();
                }
                if(Settings.Default.EnableConsole)
                {
                    if (atlBaselib != null)
                    {
                        atlBaselib.UninitConsoleLog();
                    }
                }                    
            }
            catch 
            {
                
            }
        }

        public static void NewScene(int nSceneType, out long nHandle)
        {
        	long iHandle = atlEngine.NewScene(nSceneType);
			nHandle = (long)(iHandle);
        }

        /// <summary>
        /// Sound is advanced before the engine on each frame.
        /// </summary>
        public static void FrameMove()
        {
            atlSound.FrameMove();
            atlEngine.FrameMove();
        }

		/// <summary>
		/// Updates s_uFPS before the engine draws.
		/// </summary>
		public static void Render()
		{
            long ret = CalculateFPS();
            atlEngine.Render();
		}

        #region FPS计算

        private static long s_uFrameCount = 0;
        private static long s_uLastTime = 0;
        public static long s_uFPS = 0;

        /// <summary>
        /// Counts calls and, once at least 1000 ms have passed since the last sample, sets s_uFPS
        /// to frames per second rounded to the nearest whole number. Example: 45 frames over 1500
        /// ms gives 45·1000/1500 = 30, plus 0.5, truncated to 30. Because s_uLastTime starts at 0,
        /// the first call sees a huge dt and sets s_uFPS to 0.
        /// </summary>
        private static long CalculateFPS()
        {
            long now = System.DateTime.Now.Ticks;

            long dt = (now - s_uLastTime) / 10000;
            ++s_uFrameCount;
            if (dt >= 1000)
            {
                s_uFPS = (long)((s_uFrameCount * 1000.0f / dt) + 0.5);

                s_uLastTime = now;
                s_uFrameCount = 0;
            }

            return s_uFPS;
        }

        #endregion
    }
    
}
