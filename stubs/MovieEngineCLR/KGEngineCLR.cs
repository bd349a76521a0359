// Stand-in for the 3D engine's managed wrappers: the engine, base library, sound, terrain editor,
// console and event receiver modules. They start without a device, keep the settings they are
// handed and give them back; scenes created here are plain KGSceneCLR objects.
using System;
using System.Collections.Generic;

namespace MovieEngineCLR
{
    public class KGEngineCLR
    {
        private readonly Kept m_kept = new Kept();
        private long m_nextScene = 1;

        public void SetRootPath(string strRootPath) { m_kept.Set("RootPath", strRootPath); }
        // Returns non-zero on success; nType is left as the caller passed it.
        public int Init3DEngine(string strStartupPath, string strEngineDir, string strWorkingDir, int nEnableHttpFile, string strHttpConfig, ref int nType) { return 1; }
        public int Init3DEngine(string strEngineDir, string strWorkingDir, long hWnd, ref int nLogCpp) { return 1; }
        public void UnInit3DEngine() { }
        public void FrameMove() { }
        public void Render() { }
        public void ReloadTexture() { }
        public void ExecCommand(string strCommand) { }

        public long NewScene(int nSceneType) { return m_nextScene++; }
        public KGSceneCLR NewEmptyScene() { return new KGSceneCLR(); }

        public void SetActorCreateOption(int nOption) { m_kept.Set("ActorCreateOption", nOption); }
        public void SetMainPlayerType(int nType) { m_kept.Set("MainPlayerType", nType); }

        public void SetEngineOption(KGEngineOptionProxyCLR option)
        {
            m_kept.Set("EngineOption", new KGEngineOptionProxyCLR
            {
                nRenderLevel = option.nRenderLevel, bEnableDayNightCycle = option.bEnableDayNightCycle,
                bArrRCOption = (bool[])option.bArrRCOption.Clone()
            });
        }
        public void GetEngineOption(ref KGEngineOptionProxyCLR option)
        {
            KGEngineOptionProxyCLR kept = m_kept.Get<KGEngineOptionProxyCLR>("EngineOption");
            if (kept == null)
                return;
            option.nRenderLevel = kept.nRenderLevel;
            option.bEnableDayNightCycle = kept.bEnableDayNightCycle;
            option.bArrRCOption = (bool[])kept.bArrRCOption.Clone();
        }

        public void EnableDynamicWeather(int nEnable) { m_kept.Set("DynamicWeather", nEnable); }
        public void IsEnableDynamicWeather(ref int nEnable) { m_kept.Get("DynamicWeather", ref nEnable); }
        public void SetDynamicWeatherParameters(float f1, float f2, float f3, float f4, float f5, float f6, float f7, float f8, float f9, float f10, float f11, float f12)
        {
            m_kept.Set("DynamicWeatherParameters", new[] { f1, f2, f3, f4, f5, f6, f7, f8, f9, f10, f11, f12 });
        }
        public void GetDynamicWeatherParameters(ref float f1, ref float f2, ref float f3, ref float f4, ref float f5, ref float f6, ref float f7, ref float f8, ref float f9, ref float f10, ref float f11, ref float f12)
        {
            float[] f = m_kept.Get<float[]>("DynamicWeatherParameters");
            if (f == null)
                return;
            f1 = f[0]; f2 = f[1]; f3 = f[2]; f4 = f[3]; f5 = f[4]; f6 = f[5]; f7 = f[6]; f8 = f[7]; f9 = f[8]; f10 = f[9]; f11 = f[10]; f12 = f[11];
        }
    }

    public class KGBaseCLR
    {
        private readonly List<string> m_log = new List<string>();
        private string m_workingDir;
        private bool m_usePak;

        // Each Init… returns 0 on success.
        public void InitPath(string strWorkingDir) { m_workingDir = strWorkingDir; }
        public void InitPath(string strWorkingDir, bool bEnableHttpFile) { m_workingDir = strWorkingDir; }
        public int InitMemory(string strMemoryFile) { return 0; }
        public int InitPak(bool bUsePak) { m_usePak = bUsePak; return 0; }
        public int InitDumper() { return 0; }
        public void UnInitDumper() { }
        public void UnInitMemory() { }
        public void InitConsoleLog() { }
        public void UninitConsoleLog() { }
        public void WriteLog(string strText) { m_log.Add(strText); }
        public bool IsPakUsed() { return m_usePak; }

        // There are no packs to extract from: non-zero reports the file as not extracted.
        public int LoadPakFileToLocal(string strPakFile, string strLocalFile) { return -1; }
    }

    public class IXMERENSoundCLR
    {
        public void Init(string strStartupPath, long hWnd) { }
        public void UnInit() { }
        public void FrameMove() { }
    }

    public class KGTerrainEditorCLR
    {
        private int m_state;
        public void Init() { }
        public void UnInit() { }
        public void SetTerrainState(int nState) { m_state = nState; }
        public void ImportHeightMap(string strFileName) { }
        public void ExportHeightMap(string strFileName) { }
    }

    public static class ConsoleHelperCLR
    {
        public static void OpenConsole() { }
        public static void CloseConsole() { }
    }

    /// <summary>Receives the engine's events (a pointer to the event block).</summary>
    public class KGEventReceiverCLR
    {
        public virtual void OnReceive(IntPtr pArg) { }
    }

    public class TressFXSimulationParam { }
}
