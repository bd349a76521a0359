/*
 * Holds the engine's managed wrapper objects as static fields and runs their start-up, per-frame
 * work and shutdown. Init creates all five wrappers, then prepares the base library, starts the 3D
 * engine with EditorLayer's directories and window handle, and brings up the editor, sound and
 * terrain parts. Each of those three parts has its own try, and a success flag records whether it
 * started. Uninit reads these flags to release only what started. EditorLayer calls FrameMove and
 * Render each frame, and Render also keeps a frames-per-second count.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.AdvTree;
using MovieEditor.Commands;
using DevComponents.DotNetBar;
using MovieEditor.IPC; 

namespace MovieEditor
{
    class EngineLayer
    {
        static MovieEngineCLR.KG_EnvironmentCLR m_environment = null;

        static public MovieEngineCLR.KG_EnvironmentCLR environment
        {
            set { m_environment = value; }
            get { return m_environment; }
        }

        public static int KGLOG_OPTION_FILE = 1;//CLog::TARGET_FILE

        public static MovieEngineCLR.KGEngineCLR atlEngine = null;
        public static MovieEngineCLR.KGBaseCLR atlBaselib = null;
        public static MovieEngineCLR.KGMovieEditorCLR atlEditor = null;
        public static MovieEngineCLR.IXMERENSoundCLR atlSound = null;
        public static MovieEngineCLR.KGTerrainEditorCLR atlTerrain = null;

        private static Boolean m_bInitDumper = false;
        private static Boolean m_bInitSound = false;
        private static Boolean m_bInitAtlEditor = false;
        private static Boolean m_bInitAtlTerrain = false;
        
        /// <summary>
        /// Exceptions from InitBaseLib or Init3DEngine are not caught here, so they reach
        /// EditorLayer.Init, which returns false.
        /// </summary>
        public static void Init()
        {
            atlEngine = new MovieEngineCLR.KGEngineCLR();

            atlBaselib = new MovieEngineCLR.KGBaseCLR();

            atlEditor = new MovieEngineCLR.KGMovieEditorCLR();

            atlSound = new MovieEngineCLR.IXMERENSoundCLR();

            atlTerrain = new MovieEngineCLR.KGTerrainEditorCLR();    
            
            InitBaseLib();

            int nLogCpp = 1;

            // nLogCpp is passed by reference, and whatever value the engine leaves in it is handed
            // on to atlEditor.Init.
            atlEngine.Init3DEngine(EditorLayer.EngineDir, EditorLayer.WorkingDir, EditorLayer.MainFrmHwnd, ref nLogCpp);

            try
            {
                atlEditor.Init(EditorLayer.StartupPath, nLogCpp);
                m_bInitAtlEditor = true;
            }
            catch (System.Exception e)
            {
                String mess = "atlEditor初始化失败！/n" + e.Message;
                MessageBox.Show(mess);
            }
          
            try
            {
                atlSound.Init(Application.StartupPath, EditorLayer.MainFrmHwnd);
                m_bInitSound = true;
            }
            catch (System.Exception e)
            {
                String mess = "IXMERENSoundCLR初始化失败！/n" + e.Message;
                MessageBox.Show(mess);
            }

            try
            {
                atlTerrain.Init();
                m_bInitAtlTerrain = true;
            }
            catch (System.Exception e)
            {
                String mess = "atlTerrain初始化失败！/n" + e.Message;
                MessageBox.Show(mess);
            }

            atlEngine.SetActorCreateOption((int)EditorConfig.Instance.ActorCreateOption);
        }

        /// <summary>
        /// Sets the root and base-library paths to the working directory, creates the logs folder
        /// under the startup path if needed, and sets up memory and pak handling. The dumper starts
        /// only when the INI enabled it, and a dumper failure is reported without stopping
        /// start-up.
        /// </summary>
        static void InitBaseLib()
        {
            atlEngine.SetRootPath(EditorLayer.WorkingDir);

            String strLogPath = EditorLayer.StartupPath + "\\logs\\";
            if (!Directory.Exists(strLogPath))
            {
                Directory.CreateDirectory(strLogPath);
            }

            atlBaselib.InitPath(EditorLayer.WorkingDir);

            atlBaselib.InitMemory("MovieEditor.memory");

            atlBaselib.InitPak(false);

            //开关Dumper
            try
            {
                if (EditorLayer.m_bOpenDumper)
                {
                    atlBaselib.InitDumper();
                    m_bInitDumper = true;
                }
            }
            catch (System.Exception e)
            {
                String mess = "Dumper初始化失败！/n" + e.Message;
                MessageBox.Show(mess);
            }
          
            atlBaselib.WriteLog("test c# log");
        }

        /// <summary>
        /// Releases the parts roughly in reverse order of start-up, with the base-library memory
        /// last. Any exception skips the remaining steps and is discarded.
        /// </summary>
        public static void Uninit()
        {
            try
            {
                if (m_bInitAtlTerrain)
                {
                    atlTerrain.UnInit();
                }

                if (m_bInitAtlEditor)
                {
                    atlEditor.UnInit();
                }

                if (m_bInitSound)
                {
                    atlSound.UnInit();
                }

                atlEngine.UnInit3DEngine();
                
                if (m_bInitDumper)
                {
                    atlBaselib.UnInitDumper();
                }

                atlBaselib.UnInitMemory();

            }
            catch
            {
            }
        }
        
        #region 场景

        // Scene manager 
        public static void NewScene(int nSceneType, out long nHandle)
        {
            long handle = atlEngine.NewScene(nSceneType);

            nHandle = handle;
            
        }

        #endregion // 场景管理
        
        /// <summary>
        /// Sound is advanced before the engine on each frame.
        /// </summary>
        public static void FrameMove()
        {
            // 引擎内部的处理，实际上音乐和引擎是分开的，以后可以独立出来处理
            atlSound.FrameMove();
            atlEngine.FrameMove();
        }

        static long s_uFrameCount = 0;
        static long s_uLastTime = 0;
        public static long s_uFPS = 0;

        public static void Render()
        {
            try
            {
                CalculateFPS();

                atlEngine.Render();
            }
            catch (System.Exception e)
            {
                string mess; 
                mess = "异常处理跳出！！atlEngine.Render()/n" + e;
                MessageBox.Show(mess);
            }
        }

        /// <summary>
        /// Counts frames and, once at least 1000 ms have passed, sets s_uFPS to frames per second
        /// rounded to nearest. For example, 61 frames in 1016 ms gives 60.04 + 0.5, which truncates
        /// to 60. On the first call s_uLastTime is 0, so the elapsed time is huge and the first
        /// result is 0.
        /// </summary>
        static private long CalculateFPS()
        {
            long thisTimeTick = System.DateTime.Now.Ticks;
            long deltaTicks = (thisTimeTick - s_uLastTime) / 10000;
            s_uFrameCount++;

            if (deltaTicks >= 1000)
            {
                s_uFPS = (long)((float)(s_uFrameCount * 1000) / (float)(deltaTicks) + 0.5);
                s_uLastTime = thisTimeTick;
                s_uFrameCount = 0;
            }

            return s_uFPS;
        }   
    }
}
