// Stand-in for the 3D engine's managed wrappers: a scene with its environment, render chain (RC),
// gizmo, output windows, models and actors. It keeps what the editor sets and gives it back;
// nothing is drawn, and no map, model or animation file is read.
using System;
using System.Collections.Generic;

namespace MovieEngineCLR
{
    public class KGSceneCLR
    {
        private readonly Kept m_kept = new Kept();
        private readonly KG_EnvironmentCLR m_environment = new KG_EnvironmentCLR();
        private readonly KGRC_CLR m_rc = new KGRC_CLR();
        private readonly KGGizmoAxisOperator_CLR m_gizmo = new KGGizmoAxisOperator_CLR();
        private readonly List<long> m_outputWindows = new List<long>();
        private readonly List<long> m_models = new List<long>();
        private readonly List<int> m_representModels = new List<int>();
        private long m_nextWindow = 1;

        public KG_EnvironmentCLR GetEnvironment() { return m_environment; }
        public KGRC_CLR GetMainRC() { return m_rc; }
        public KGGizmoAxisOperator_CLR GetGizmoAxisOperator() { return m_gizmo; }
        public void ReleaseScene() { m_outputWindows.Clear(); m_models.Clear(); m_representModels.Clear(); }
        public void SetActiveEnvironment() { }
        public void ResetRC() { }

        // A map is only remembered: 0 (not negative) reports it as loaded.
        public int LoadMap(string strFilePath, bool bAsync) { m_kept.Set("Map", strFilePath); return 0; }
        public void LoadMap(string strFilePath) { m_kept.Set("Map", strFilePath); }

        public long AddOutputWindow(string strName, long hWnd, int nType)
        {
            long id = m_nextWindow++;
            m_outputWindows.Add(id);
            return id;
        }
        public void RemoveOutputWindow(long nWindowId) { m_outputWindows.Remove(nWindowId); }
        public void RecreateOutputWindow(long nWindowId, long hWnd) { }
        public void SetCurOutputWindow(long nWindowId) { m_kept.Set("CurOutputWindow", nWindowId); }
        public void SetPrimaryWindow(int nWindowId) { m_kept.Set("PrimaryWindow", nWindowId); }
        public void OnResizeWindow() { }

        public void AppendModel(long nModelHandle) { m_models.Add(nModelHandle); }
        public void RemoveModel(long nModelHandle) { m_models.Remove(nModelHandle); }
        public void FocusOnModel() { }
        public void AddRepresentModel(int nRepresentID, CLRfloat3 pos, CLRfloat4 quat) { m_representModels.Add(nRepresentID); }
        public void ClearRepresentModel() { m_representModels.Clear(); }

        public void ExecAction(int nAction, int nExecState, int wParam, int lParam) { }
        public void InputUnivrsalHotKey() { }
        public void SetCamareMoveState(int nMoveState, int nExecState) { m_kept.Set("CameraMoveState", nMoveState); }
        public void SetCoordMode(int nCoordMode) { m_kept.Set("CoordMode", nCoordMode); }
        public void EnableWindArcBall(int nEnable) { m_kept.Set("WindArcBall", nEnable); }
        public void EnableSunLightArcBall(int nEnable) { m_kept.Set("SunLightArcBall", nEnable); }
        public void SetViewAngleFactor(float f) { m_kept.Set("ViewAngleFactor", f); }
        public float GetViewAngleFactor() { return m_kept.Get<float>("ViewAngleFactor"); }
        public void SetEnableEnvironmentProbe(int nEnable) { m_kept.Set("EnvironmentProbe", nEnable); }
        public int GetEnableEnvironmentProbe() { return m_kept.Get<int>("EnvironmentProbe"); }
        public void SceneDefaultProbeUseFile(string strSpecular, string strDiffuse) { m_kept.Set("DefaultProbe", new[] { strSpecular, strDiffuse }); }

        public void SetTrueSkyDayTime(float f) { m_kept.Set("TrueSkyDayTime", f); }
        public float GetTrueSkyDayTime() { return m_kept.Get<float>("TrueSkyDayTime"); }
        public void UpdateSeasonRelativeYearTime(float f) { m_kept.Set("SeasonRelativeYearTime", f); }
        public float GetSeasonRelativeYearTime() { return m_kept.Get<float>("SeasonRelativeYearTime"); }
        public void SetSeasonParam(bool bUseSeason, float fSeason, float fIntensity) { m_kept.Set("Season", new object[] { bUseSeason, fSeason, fIntensity }); }
        public void GetSeasonParam(ref bool bUseSeason, ref float fSeason, ref float fIntensity)
        {
            object[] season = m_kept.Get<object[]>("Season");
            if (season == null)
                return;
            bUseSeason = (bool)season[0]; fSeason = (float)season[1]; fIntensity = (float)season[2];
        }

        public void SetFoliageStreamingViewSize(int nSize) { m_kept.Set("FoliageViewSize", nSize); }
        public void SetYOffsetFloatArray(float[] arrOffsets) { m_kept.Set("YOffsets", (float[])arrOffsets.Clone()); }
        // Foliage patterns come with a map, which is not read.
        public uint GetFoliagePatternCount() { return 0; }

        public void SetScreenShot(string strPath, int nType) { m_kept.Set("ScreenShot", strPath); }
        public void DoScreenShotImmediate() { }
        public void ExportSceneToUsd(string strPath) { }
        public void ExportSceneToFbx(int n1, int n2, int n3, int nMaterial, int nSkin, int nSkeletonAni, int nSocket, int nSelected,
            uint uWidth, uint uHeight, uint uTextureType, uint uTargetType, string strDir, string strName) { }
    }

    public class KGGizmoAxisOperator_CLR
    {
        private readonly Dictionary<GIZMO_AXIS_TRANSFORM_MODE_CLR, uint> m_units = new Dictionary<GIZMO_AXIS_TRANSFORM_MODE_CLR, uint>();
        private readonly Dictionary<GIZMO_AXIS_TRANSFORM_MODE_CLR, int> m_enabled = new Dictionary<GIZMO_AXIS_TRANSFORM_MODE_CLR, int>();
        private int m_freeRotation, m_scaling;

        public void EnableUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR mode, int nEnable) { m_enabled[mode] = nEnable; }
        public void SetUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR mode, uint uUnit) { m_units[mode] = uUnit; }
        public uint GetUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR mode) { uint u; m_units.TryGetValue(mode, out u); return u; }
        public void EnableFreeRotation(int nEnable) { m_freeRotation = nEnable; }
        public void SetGizmoScaling(int nScaling) { m_scaling = nScaling; }
    }

    /// <summary>The render chain: the current effect, its properties and the post-render filter.</summary>
    public class KGRC_CLR
    {
        private readonly Dictionary<int, object> m_byIndex = new Dictionary<int, object>();
        private readonly Dictionary<string, object> m_byName = new Dictionary<string, object>();
        private string m_effect;
        private bool m_capture, m_safeModify;
        private uint m_filter;
        private float m_filterIntensity;

        public void SetEffectAndProperty(string strEffect, string strFileDir, string strFileName) { m_effect = strEffect; }
        public string GetCurrentEffect() { return m_effect; }
        // Each effect the editor switches to gets its own id, kept for as long as the stand-in lives.
        private readonly Dictionary<string, string> m_effectGuids = new Dictionary<string, string>();
        public string GetCurrentEffectGuid()
        {
            if (string.IsNullOrEmpty(m_effect))
                return string.Empty;
            string strGuid;
            if (!m_effectGuids.TryGetValue(m_effect, out strGuid))
                m_effectGuids[m_effect] = strGuid = Guid.NewGuid().ToString();
            return strGuid;
        }
        public void SaveEffectAndProperty(string strFileDir, string strFileName, bool bFlag) { }
        public void EnableCapture(bool bEnable) { m_capture = bEnable; }
        public bool IsEnableCapture() { return m_capture; }
        public void SetSafeModifyMode(bool bSafe) { m_safeModify = bSafe; }

        // The effect's property list belongs to its file, which is not read: it has no entries.
        public int GetEffectPropertyCount() { return 0; }
        public string GetEffectPropertyName(int nIndex) { return null; }
        public string GetEffectPropertyType(int nIndex) { return null; }
        public string GetEffectPropertyEditCtrl(int nIndex) { return null; }

        private bool Get<T>(Dictionary<int, object> map, int nIndex, ref T value)
        {
            object kept;
            if (!map.TryGetValue(nIndex, out kept) || !(kept is T))
                return false;
            value = (T)kept;
            return true;
        }
        private bool GetByName<T>(string strName, ref T value)
        {
            object kept;
            if (!m_byName.TryGetValue(strName, out kept) || !(kept is T))
                return false;
            value = (T)kept;
            return true;
        }

        public bool SetEffectPropertyF32(int nIndex, float f) { m_byIndex[nIndex] = f; return true; }
        public bool GetEffectPropertyF32(int nIndex, ref ValueType value)
        {
            object kept;
            if (!m_byIndex.TryGetValue(nIndex, out kept) || !(kept is float))
                return false;
            value = (float)kept;
            return true;
        }
        public bool SetEffectPropertyDVector2f(int nIndex, CLRfloat2 v) { m_byIndex[nIndex] = v; return true; }
        public bool GetEffectPropertyDVector2f(int nIndex, ref CLRfloat2 v) { return Get(m_byIndex, nIndex, ref v); }
        public bool SetEffectPropertyDVector3f(int nIndex, CLRfloat3 v) { m_byIndex[nIndex] = v; return true; }
        public bool GetEffectPropertyDVector3f(int nIndex, ref CLRfloat3 v) { return Get(m_byIndex, nIndex, ref v); }
        public bool SetEffectPropertyDVector4f(int nIndex, CLRfloat4 v) { m_byIndex[nIndex] = v; return true; }
        public bool GetEffectPropertyDVector4f(int nIndex, ref CLRfloat4 v) { return Get(m_byIndex, nIndex, ref v); }
        public bool SetEffectPropertyStringValue(int nIndex, string s) { m_byIndex[nIndex] = s; return true; }
        public string GetEffectPropertyStringValue(int nIndex) { string s = null; Get(m_byIndex, nIndex, ref s); return s; }

        public void SetEffectPropertyF32ByName(string strName, float f) { m_byName[strName] = f; }
        public void SetEffectPropertyDVector4fByName(string strName, CLRfloat4 v) { m_byName[strName] = v; }
        public void SetEffectPropertyStringValueByName(string strName, string s) { m_byName[strName] = s; }
        public bool SetEffectPropertyF32ByFilter(string strName, float f) { m_byName[strName] = f; return true; }
        public bool GetEffectPropertyF32ByFilter(string strName, ref ValueType value)
        {
            float f = 0;
            if (!GetByName(strName, ref f))
                return false;
            value = f;
            return true;
        }
        public bool SetEffectPropertyDVector4fByFilter(string strName, CLRfloat4 v) { m_byName[strName] = v; return true; }
        public bool GetEffectPropertyDVector4fByFilter(string strName, ref CLRfloat4 v) { return GetByName(strName, ref v); }

        public void SetPostRenderFilter(uint uFilter) { m_filter = uFilter; }
        public uint GetPostRenderFilter() { return m_filter; }
        public void SetPostRenderFilterIntensity(float f) { m_filterIntensity = f; }
        public void GetPostRenderFilterIntensity(ref ValueType value) { value = m_filterIntensity; }
        // A filter's default parameters come with its file, which is not read: nothing is filled.
        public bool GetPostRenderFilterDefaultParams(uint uIndex, ref CLRfloat4 f4Saturation, ref CLRfloat4 f4Contrast, ref CLRfloat4 f4Gain) { return false; }
    }
}
