// Stand-in for the 3D engine's managed wrappers: the scene environment. It keeps the lights,
// sky, clouds, far mountains, lens flares, weather, wind, fog and probes the editor hands it and
// gives them back; nothing is rendered.
using System.Collections.Generic;

namespace MovieEngineCLR
{
    public class KG_EnvironmentCLR
    {
        private readonly Kept m_kept = new Kept();
        private EnvGlobalLightDescCLR m_sun, m_moon;
        private readonly Dictionary<uint, EnvPlayerLightDescCLR> m_playerLights = new Dictionary<uint, EnvPlayerLightDescCLR>();
        private readonly Dictionary<uint, EnvCameraDirLightDescCLR> m_dirLights = new Dictionary<uint, EnvCameraDirLightDescCLR>();
        private readonly Dictionary<uint, EnvCameraSpotLightDescCLR> m_firstSpots = new Dictionary<uint, EnvCameraSpotLightDescCLR>();
        private readonly Dictionary<uint, EnvCameraSpotLightDescCLR> m_secondSpots = new Dictionary<uint, EnvCameraSpotLightDescCLR>();
        private readonly List<EnvCloudDescCLR> m_clouds = new List<EnvCloudDescCLR>();
        private readonly List<EnvFarMountainDescCLR> m_farMountains = new List<EnvFarMountainDescCLR>();
        // Index 0 holds the moon's lens flares, index 1 the sun's.
        private readonly List<EnvLensFlareCLR>[] m_lensFlares = { new List<EnvLensFlareCLR>(), new List<EnvLensFlareCLR>() };
        private readonly EnvLensFlareDescCLR[] m_lensFlareDescs = new EnvLensFlareDescCLR[2];
        private EnvSkyBoxDescCLR m_skyBox;
        private EnvWeatherDescCLR m_weather;
        private EnvWindDescCLR m_wind;
        private FogVolumeDescCLR m_fog;
        private IndirectLightVolumeDescCLR m_ilv;
        private EnvShadowMaskSharpenParamCLR m_sunSharpen, m_playerSharpen;
        private uint m_playerEnvIndex;

        private static TValue At<TValue>(Dictionary<uint, TValue> map, uint index)
        {
            TValue value;
            map.TryGetValue(index, out value);
            return value;
        }

        private EnvPlayerLightDescCLR Player(uint index) { return At(m_playerLights, index); }

        public void ResetEnvironment(string strRoot, string strEnvFile, string strPlayerEnvFile)
        {
            // Files are not read: a reset drops everything kept so far.
            m_kept.Clear();
            m_sun = m_moon = new EnvGlobalLightDescCLR();
            m_playerLights.Clear(); m_dirLights.Clear(); m_firstSpots.Clear(); m_secondSpots.Clear();
            m_clouds.Clear(); m_farMountains.Clear(); m_lensFlares[0].Clear(); m_lensFlares[1].Clear();
            m_lensFlareDescs[0] = m_lensFlareDescs[1] = new EnvLensFlareDescCLR();
            m_skyBox = new EnvSkyBoxDescCLR(); m_weather = new EnvWeatherDescCLR(); m_wind = new EnvWindDescCLR();
            m_fog = new FogVolumeDescCLR(); m_ilv = new IndirectLightVolumeDescCLR();
            m_sunSharpen = m_playerSharpen = new EnvShadowMaskSharpenParamCLR();
        }

        #region sun and moon
        public void SetMainLight(int nMainLight) { m_kept.Set("MainLight", nMainLight); }
        public int GetMainLightState() { return m_kept.Get<int>("MainLight"); }
        public void SetSunLightParameters(EnvGlobalLightDescCLR desc) { m_sun = desc; }
        // The engine hands back a fresh unit direction each time (pointing down until one is set), here and for the wind.
        public void GetSunLightParameters(ref EnvGlobalLightDescCLR desc) { desc = m_sun; desc.fDir = Dir(m_sun.fDir); }
        public void SetMoonLightParameters(EnvGlobalLightDescCLR desc) { m_moon = desc; }
        public void GetMoonLightParameters(ref EnvGlobalLightDescCLR desc) { desc = m_moon; desc.fDir = Dir(m_moon.fDir); }

        public void SetDffiuseColor_SunLight(int nColor) { m_sun.nDiffuseColor = nColor; }
        public int GetDffiuseColor_SunLight() { return m_sun.nDiffuseColor; }
        public void SetSpecularColor_SunLight(int nColor) { m_sun.nSpecularColor = nColor; }
        public int GetSpecularColor_SunLight() { return m_sun.nSpecularColor; }
        // The sun's ambient, sky and common light setters report success (1), as the editor's delegates expect an int.
        public int SetAmbientColor_SunLight(int nColor) { m_sun.nAmbientColor = nColor; return 1; }
        public int SetSkyLightColor_SunLight(int nColor) { m_sun.nSkylightColor = nColor; return 1; }
        public int SetCommonLightColor_SunLight(int nColor) { m_sun.nCommonlightColor = nColor; return 1; }
        public int SetAmbientIntensity_SunLight(float f) { m_sun.fAmbientIntensity = f; return 1; }
        public int SetSkyLightIntensity_SunLight(float f) { m_sun.fSkylightIntensity = f; return 1; }
        public int SetCommonLightIntensity_SunLight(float f) { m_sun.fCommonlightIntensity = f; return 1; }
        public int GetSkyLightColor_SunLight() { return m_sun.nSkylightColor; }
        public int GetCommonLightColor_SunLight() { return m_sun.nCommonlightColor; }
        public int GetAmbientColor_SunLight() { return m_sun.nAmbientColor; }
        public void SetDiffuseIntensity_SunLight(float f) { m_sun.fDiffuseIntensity = f; }
        public float GetDiffuseIntensity_SunLight() { return m_sun.fDiffuseIntensity; }
        public void SetSpecularIntensity_SunLight(float f) { m_sun.fSpecularIntensity = f; }
        public float GetSpecularIntensity_SunLight() { return m_sun.fSpecularIntensity; }
        public float GetSkyLightIntensity_SunLight() { return m_sun.fSkylightIntensity; }
        public float GetCommonLightIntensity_SunLight() { return m_sun.fCommonlightIntensity; }
        public float GetAmbientIntensity_SunLight() { return m_sun.fAmbientIntensity; }
        public void SetDirection_SunLight(float x, float y, float z) { m_sun.fDir = new[] { x, y, z }; }
        public void GetDirection_SunLight(ref float x, ref float y, ref float z) { GetDirection(m_sun.fDir, ref x, ref y, ref z); }

        public void SetDiffuseColor_MoonLight(int nColor) { m_moon.nDiffuseColor = nColor; }
        public int GetDiffuseColor_MoonLight() { return m_moon.nDiffuseColor; }
        public void SetSpecularColor_MoonLight(int nColor) { m_moon.nSpecularColor = nColor; }
        public int GetSpecularColor_MoonLight() { return m_moon.nSpecularColor; }
        public void SetDiffuseIntensity_MoonLight(float f) { m_moon.fDiffuseIntensity = f; }
        public float GetDiffuseIntensity_MoonLight() { return m_moon.fDiffuseIntensity; }
        public void SetSpecularIntensity_MoonLight(float f) { m_moon.fSpecularIntensity = f; }
        public float GetSpecularIntensity_MoonLight() { return m_moon.fSpecularIntensity; }
        public void SetDirection_MoonLight(float x, float y, float z) { m_moon.fDir = new[] { x, y, z }; }
        public void GetDirection_MoonLight(ref float x, ref float y, ref float z) { GetDirection(m_moon.fDir, ref x, ref y, ref z); }

        private static void GetDirection(float[] dir, ref float x, ref float y, ref float z)
        {
            if (dir == null || dir.Length < 3)
                return;
            x = dir[0]; y = dir[1]; z = dir[2];
        }
        private static float[] Dir(float[] dir) { return dir == null ? new[] { 0f, -1f, 0f } : (float[])dir.Clone(); }
        #endregion

        #region environment maps and probes
        public void SetDiffuseEnvironment(string strPath) { m_kept.Set("DiffuseEnvironment", strPath); }
        // The engine's path is a string, empty while no map is set.
        public string GetDiffuseEnvironment() { return m_kept.Get<string>("DiffuseEnvironment") ?? ""; }
        public void SetSpecularEnvironment(string strPath) { m_kept.Set("SpecularEnvironment", strPath); }
        public string GetSpecularEnvironment() { return m_kept.Get<string>("SpecularEnvironment"); }
        public void SetEnvironmentMapIntensity(float f) { m_kept.Set("EnvMapIntensity", f); }
        public float GetEnvironmentMapIntensity() { return m_kept.Get<float>("EnvMapIntensity"); }
        public void SetEnvironmentMapSaturation(float f) { m_kept.Set("EnvMapSaturation", f); }
        public float GetEnvironmentMapSaturation() { return m_kept.Get<float>("EnvMapSaturation"); }
        public void SetEnvironmentMapIntensity_Player(float f, uint i) { m_kept.Set("EnvMapIntensity_Player" + i, f); }
        public float GetEnvironmentMapIntensity_Player(uint i) { return m_kept.Get<float>("EnvMapIntensity_Player" + i); }
        public void SetEnvironmentMapSaturation_Player(float f, uint i) { m_kept.Set("EnvMapSaturation_Player" + i, f); }
        public float GetEnvironmentMapSaturation_Player(uint i) { return m_kept.Get<float>("EnvMapSaturation_Player" + i); }
        public void SetEnvironmentMapRotationAxisYAngle_Player(float f, uint i) { m_kept.Set("EnvMapRotationY_Player" + i, f); }
        public float GetEnvironmentMapRotationAxisYAngle_Player(uint i) { return m_kept.Get<float>("EnvMapRotationY_Player" + i); }
        public void SetShadowDarkValueForPlayer(float f, uint i) { m_kept.Set("ShadowDark_Player" + i, f); }
        public float GetShadowDarkValueForPlayer(uint i) { return m_kept.Get<float>("ShadowDark_Player" + i); }
        public void SetPlayerEnvProbeDiffuse(string strFile) { m_kept.Set("ProbeDiffuse", strFile); }
        public string GetPlayerEnvProbeDiffuse() { return m_kept.Get<string>("ProbeDiffuse"); }
        public void SetPlayerEnvProbeSpecular(string strFile) { m_kept.Set("ProbeSpecular", strFile); }
        public string GetPlayerEnvProbeSpecular() { return m_kept.Get<string>("ProbeSpecular"); }
        public void SetPlayerEnvProbeMixProportion(float f) { m_kept.Set("ProbeMix", f); }
        public float GetPlayerEnvProbeMixProportion() { return m_kept.Get<float>("ProbeMix"); }
        public void SwitchPlayerEnvironment(uint nIndex) { m_playerEnvIndex = nIndex; }
        public void SwitchPlayerEnvironment(int nIndex) { m_playerEnvIndex = (uint)nIndex; }
        public uint GetPlayerEnvironmentIndex() { return m_playerEnvIndex; }
        #endregion

        #region player lights
        public void SetPlayerLightParameters(EnvPlayerLightDescCLR desc, uint i) { m_playerLights[i] = desc; }
        public void GetPlayerLightParameters(ref EnvPlayerLightDescCLR desc, uint i) { m_playerLights.TryGetValue(i, out desc); }

        private void SetPlayer(uint i, System.Func<EnvPlayerLightDescCLR, EnvPlayerLightDescCLR> change) { m_playerLights[i] = change(Player(i)); }
        public void SetDiffuseColor_PlayerLight(int n, uint i) { SetPlayer(i, d => { d.nDiffuseColor = n; return d; }); }
        public void SetSpecularColor_PlayerLight(int n, uint i) { SetPlayer(i, d => { d.nSpecularColor = n; return d; }); }
        public int SetSkyLightColor_PlayerLight(int n, uint i) { SetPlayer(i, d => { d.nSkyLightColor = n; return d; }); return 1; }
        public int SetCommonLightColor_PlayerLight(int n, uint i) { SetPlayer(i, d => { d.nCommonLightColor = n; return d; }); return 1; }
        public int SetAmbientColor_PlayerLight(int n, uint i) { SetPlayer(i, d => { d.nAmbientColor = n; return d; }); return 1; }
        public void SetDiffuseIntensity_PlayerLight(float f, uint i) { SetPlayer(i, d => { d.fDiffuseIntensity = f; return d; }); }
        public void SetDiffuseIntensity_PlayerLight(float f, int i) { SetDiffuseIntensity_PlayerLight(f, (uint)i); }
        public void SetSpecularIntensity_PlayerLight(float f, uint i) { SetPlayer(i, d => { d.fSpecularIntensity = f; return d; }); }
        public int SetSkyLightIntensity_PlayerLight(float f, uint i) { SetPlayer(i, d => { d.fSkyLightIntensity = f; return d; }); return 1; }
        public int SetCommonLightIntensity_PlayerLight(float f, uint i) { SetPlayer(i, d => { d.fCommonLightIntensity = f; return d; }); return 1; }
        public int SetAmbientIntensity_PlayerLight(float f, uint i) { SetPlayer(i, d => { d.fAmbientIntensity = f; return d; }); return 1; }
        public int GetDiffuseColor_PlayerLight(uint i) { return Player(i).nDiffuseColor; }
        public int GetSpecularColor_PlayerLight(uint i) { return Player(i).nSpecularColor; }
        public int GetSkyLightColor_PlayerLight(uint i) { return Player(i).nSkyLightColor; }
        public int GetCommonLightColor_PlayerLight(uint i) { return Player(i).nCommonLightColor; }
        public int GetAmbientColor_PlayerLight(uint i) { return Player(i).nAmbientColor; }
        public float GetDiffuseIntensity_PlayerLight(uint i) { return Player(i).fDiffuseIntensity; }
        public float GetSpecularIntensity_PlayerLight(uint i) { return Player(i).fSpecularIntensity; }
        public float GetSkyLightIntensity_PlayerLight(uint i) { return Player(i).fSkyLightIntensity; }
        public float GetCommonLightIntensity_PlayerLight(uint i) { return Player(i).fCommonLightIntensity; }
        public float GetAmbientIntensity_PlayerLight(uint i) { return Player(i).fAmbientIntensity; }
        #endregion

        #region camera lights
        public void SetEnvDirectionalLightParameters(EnvCameraDirLightDescCLR desc, uint i) { m_dirLights[i] = desc; }
        public void GetEnvDirectionalLightParameters(ref EnvCameraDirLightDescCLR desc, uint i) { m_dirLights.TryGetValue(i, out desc); }
        public void GetEnvDirectionalLightParameters(uint i, ref int nColor, ref float fRadius, ref float fIntensity, ref float fLength,
            ref float fRadialAttenuationStart, ref float fAxialAttenuationStart)
        {
            EnvCameraDirLightDescCLR d = At(m_dirLights, i);
            nColor = d.nBaseColor; fRadius = d.fRadius; fIntensity = d.fIntensity; fLength = d.fLength;
            fRadialAttenuationStart = d.fRadialAttenuationStart; fAxialAttenuationStart = d.fAxialAttenuationStart;
        }
        public void SetEnvDirectionalLight_Intensity(float f, int i) { EnvCameraDirLightDescCLR d = At(m_dirLights, (uint)i); d.fIntensity = f; m_dirLights[(uint)i] = d; }
        public void EnableDL(int nEnable, uint i) { EnvCameraDirLightDescCLR d = At(m_dirLights, i); d.nEnable = nEnable; m_dirLights[i] = d; }
        public int IsDLEnable(uint i) { return At(m_dirLights, i).nEnable; }
        public void SetEnvFirstSpotLightParameters(EnvCameraSpotLightDescCLR desc, uint i) { m_firstSpots[i] = desc; }
        public void GetEnvFirstSpotLightParameters(ref EnvCameraSpotLightDescCLR desc, uint i) { m_firstSpots.TryGetValue(i, out desc); }
        public void SetEnvSecondSpotLightParameters(EnvCameraSpotLightDescCLR desc, uint i) { m_secondSpots[i] = desc; }
        public void GetEnvSecondSpotLightParameters(ref EnvCameraSpotLightDescCLR desc, uint i) { m_secondSpots.TryGetValue(i, out desc); }
        public int IsCameraLightEnable_First(uint i) { return At(m_firstSpots, i).bEnable ? 1 : 0; }
        public int IsCameraLightEnable_Second(uint i) { return At(m_secondSpots, i).bEnable ? 1 : 0; }
        public void EnableCameraLight_Third(int nEnable, uint i) { m_kept.Set("CameraLightThird" + i, nEnable); }
        public int IsCameraLightEnable_Third(uint i) { return m_kept.Get<int>("CameraLightThird" + i); }
        #endregion

        #region clouds
        public uint GetCloudCount() { return (uint)m_clouds.Count; }
        public void AddCloud(EnvCloudDescCLR desc) { m_clouds.Add(desc); }
        public void InsertCloud(uint uIndex, EnvCloudDescCLR desc) { m_clouds.Insert((int)System.Math.Min(uIndex, (uint)m_clouds.Count), desc); }
        public void SetCloudParameters(EnvCloudDescCLR desc, uint uIndex) { if (uIndex < m_clouds.Count) m_clouds[(int)uIndex] = desc; }
        public void GetCloudParameters(ref EnvCloudDescCLR desc, uint uIndex) { if (uIndex < m_clouds.Count) desc = m_clouds[(int)uIndex]; }
        public void DeleteCloud(uint uIndex) { if (uIndex < m_clouds.Count) m_clouds.RemoveAt((int)uIndex); }
        public void DeleteCloud(int nIndex) { DeleteCloud((uint)nIndex); }

        private static EnvCloudDescCLR Cloud(string strColorMap, string strMaskMap, string strBlendColorMap, float fHeight, float fSpeed,
            float fAngle, float fSize, float fUVRepeat, float fVisibility, float fAlphaRef, float fBlendTexRatio, int nDiffuseColor,
            int nAmbientColor, int nEnableControlColor, float fTexFactor)
        {
            return new EnvCloudDescCLR
            {
                strColorMapPath = strColorMap, strMaskMapPath = strMaskMap, strBlendColorMapPath = strBlendColorMap,
                fHeight = fHeight, fSpeed = fSpeed, fAngle = fAngle, fSize = fSize, fUVRepeat = fUVRepeat,
                fVisibility = fVisibility, fAlphaRef = fAlphaRef, fBlendTexRatio = fBlendTexRatio, nDiffuseColor = nDiffuseColor,
                nAmbientColor = nAmbientColor, bEnableControlColor = nEnableControlColor != 0, fTexFactor = fTexFactor
            };
        }
        public void AddCloud(string a, string b, string c, float f1, float f2, float f3, float f4, float f5, float f6, float f7, float f8, int n1, int n2, int n3, float f9)
        { AddCloud(Cloud(a, b, c, f1, f2, f3, f4, f5, f6, f7, f8, n1, n2, n3, f9)); }
        public void InsertCloud(uint uIndex, string a, string b, string c, float f1, float f2, float f3, float f4, float f5, float f6, float f7, float f8, int n1, int n2, int n3, float f9)
        { InsertCloud(uIndex, Cloud(a, b, c, f1, f2, f3, f4, f5, f6, f7, f8, n1, n2, n3, f9)); }
        public void SetCloudParameters(string a, string b, string c, float f1, float f2, float f3, float f4, float f5, float f6, float f7, float f8, int n1, int n2, int n3, float f9, uint uIndex)
        { SetCloudParameters(Cloud(a, b, c, f1, f2, f3, f4, f5, f6, f7, f8, n1, n2, n3, f9), uIndex); }
        public void GetCloudParameters(ref string strColorMap, ref string strMaskMap, ref string strBlendColorMap, ref float fHeight, ref float fSpeed,
            ref float fAngle, ref float fSize, ref float fUVRepeat, ref float fVisibility, ref float fAlphaRef, ref float fBlendTexRatio,
            ref int nDiffuseColor, ref int nAmbientColor, ref int nEnableControlColor, ref float fTexFactor, uint uIndex)
        {
            if (uIndex >= m_clouds.Count)
                return;
            EnvCloudDescCLR d = m_clouds[(int)uIndex];
            strColorMap = d.strColorMapPath; strMaskMap = d.strMaskMapPath; strBlendColorMap = d.strBlendColorMapPath;
            fHeight = d.fHeight; fSpeed = d.fSpeed; fAngle = d.fAngle; fSize = d.fSize; fUVRepeat = d.fUVRepeat; fVisibility = d.fVisibility;
            fAlphaRef = d.fAlphaRef; fBlendTexRatio = d.fBlendTexRatio; nDiffuseColor = d.nDiffuseColor; nAmbientColor = d.nAmbientColor;
            nEnableControlColor = d.bEnableControlColor ? 1 : 0; fTexFactor = d.fTexFactor;
        }
        #endregion

        #region far mountains
        public uint GetFarMountainCount() { return (uint)m_farMountains.Count; }
        public void AddFarMountain(EnvFarMountainDescCLR desc) { m_farMountains.Add(desc); }
        public void InsertFarMountain(uint uIndex, EnvFarMountainDescCLR desc) { m_farMountains.Insert((int)System.Math.Min(uIndex, (uint)m_farMountains.Count), desc); }
        public void SetFarMountainParameters(EnvFarMountainDescCLR desc, uint uIndex) { if (uIndex < m_farMountains.Count) m_farMountains[(int)uIndex] = desc; }
        public void GetFarMountainParameters(ref EnvFarMountainDescCLR desc, uint uIndex) { if (uIndex < m_farMountains.Count) desc = m_farMountains[(int)uIndex]; }
        public void DeleteFarMountain(uint uIndex) { if (uIndex < m_farMountains.Count) m_farMountains.RemoveAt((int)uIndex); }
        public void DeleteFarMountain(int nIndex) { DeleteFarMountain((uint)nIndex); }

        private static EnvFarMountainDescCLR Mountain(string strTexture, string strBlendTexture, float fTexFactor, float fCylinderAngleDegree,
            float fRadius, float fHeight, float fBotmZPos, float fZRotation, float fTexCordUTiles, int nEnableTexColor, float fFogBlendFactor,
            float fBotmBlendHeight, float fSpeed, float fBlendTextureRatio, int nColor, int nFogColor, float fUpx, float fUpy, float fUpz)
        {
            return new EnvFarMountainDescCLR
            {
                strTexturePath = strTexture, strBlendTexturePath = strBlendTexture, fTexFactor = fTexFactor,
                fCylinderAngleDegree = fCylinderAngleDegree, fRadius = fRadius, fHeight = fHeight, fBotmZPos = fBotmZPos,
                fZRotation = fZRotation, fTexCordUTiles = fTexCordUTiles, bEnableTexColor = nEnableTexColor != 0,
                fFogBlendFactor = fFogBlendFactor, fBotmBlendHeight = fBotmBlendHeight, fSpeed = fSpeed,
                fBlendTextureRatio = fBlendTextureRatio, nColor = nColor, nFogColor = nFogColor, fArrUp = new[] { fUpx, fUpy, fUpz }
            };
        }
        public void AddFarMountain(string a, string b, float f1, float f2, float f3, float f4, float f5, float f6, float f7, int n1, float f8, float f9, float f10, float f11, int n2, int n3, float x, float y, float z)
        { AddFarMountain(Mountain(a, b, f1, f2, f3, f4, f5, f6, f7, n1, f8, f9, f10, f11, n2, n3, x, y, z)); }
        public void InsertFarMountain(uint uIndex, string a, string b, float f1, float f2, float f3, float f4, float f5, float f6, float f7, int n1, float f8, float f9, float f10, float f11, int n2, int n3, float x, float y, float z)
        { InsertFarMountain(uIndex, Mountain(a, b, f1, f2, f3, f4, f5, f6, f7, n1, f8, f9, f10, f11, n2, n3, x, y, z)); }
        public void SetFarMountainParamters(string a, string b, float f1, float f2, float f3, float f4, float f5, float f6, float f7, int n1, float f8, float f9, float f10, float f11, int n2, int n3, float x, float y, float z, uint uIndex)
        { SetFarMountainParameters(Mountain(a, b, f1, f2, f3, f4, f5, f6, f7, n1, f8, f9, f10, f11, n2, n3, x, y, z), uIndex); }
        public void GetFarMountainParameters(ref string strTexture, ref string strBlendTexture, ref float fTexFactor, ref float fCylinderAngleDegree,
            ref float fRadius, ref float fHeight, ref float fBotmZPos, ref float fZRotation, ref float fTexCordUTiles, ref int nEnableTexColor,
            ref float fFogBlendFactor, ref float fBotmBlendHeight, ref float fSpeed, ref float fBlendTextureRatio, ref int nColor, ref int nFogColor,
            ref float fUpx, ref float fUpy, ref float fUpz, uint uIndex)
        {
            if (uIndex >= m_farMountains.Count)
                return;
            EnvFarMountainDescCLR d = m_farMountains[(int)uIndex];
            strTexture = d.strTexturePath; strBlendTexture = d.strBlendTexturePath; fTexFactor = d.fTexFactor;
            fCylinderAngleDegree = d.fCylinderAngleDegree; fRadius = d.fRadius; fHeight = d.fHeight; fBotmZPos = d.fBotmZPos;
            fZRotation = d.fZRotation; fTexCordUTiles = d.fTexCordUTiles; nEnableTexColor = d.bEnableTexColor ? 1 : 0;
            fFogBlendFactor = d.fFogBlendFactor; fBotmBlendHeight = d.fBotmBlendHeight; fSpeed = d.fSpeed;
            fBlendTextureRatio = d.fBlendTextureRatio; nColor = d.nColor; nFogColor = d.nFogColor;
            GetDirection(d.fArrUp, ref fUpx, ref fUpy, ref fUpz);
        }
        #endregion

        #region lens flares
        public uint GetLensFlareCount(int nIsSun) { return (uint)m_lensFlares[nIsSun != 0 ? 1 : 0].Count; }
        public void AddLensFlare(EnvLensFlareCLR lensFlare, int nIsSun) { m_lensFlares[nIsSun != 0 ? 1 : 0].Add(lensFlare); }
        public void DeleteLensFlare(uint uIndex, int nIsSun)
        {
            List<EnvLensFlareCLR> list = m_lensFlares[nIsSun != 0 ? 1 : 0];
            if (uIndex < list.Count)
                list.RemoveAt((int)uIndex);
        }
        public void DeleteLensFlare(int nIndex, int nIsSun) { DeleteLensFlare((uint)nIndex, nIsSun); }
        public void SetLensFlareParamByIndex(EnvLensFlareCLR lensFlare, uint uIndex, int nIsSun)
        {
            List<EnvLensFlareCLR> list = m_lensFlares[nIsSun != 0 ? 1 : 0];
            if (uIndex < list.Count)
                list[(int)uIndex] = lensFlare;
        }
        public void GetLensFlareParamByIndex(ref EnvLensFlareCLR lensFlare, uint uIndex, int nIsSun)
        {
            List<EnvLensFlareCLR> list = m_lensFlares[nIsSun != 0 ? 1 : 0];
            if (uIndex < list.Count)
                lensFlare = list[(int)uIndex];
        }
        public void SetLensFlareDesc(EnvLensFlareDescCLR desc, int nIsSun) { m_lensFlareDescs[nIsSun != 0 ? 1 : 0] = desc; }
        public void GetLensFlareDesc(ref EnvLensFlareDescCLR desc, int nIsSun) { desc = m_lensFlareDescs[nIsSun != 0 ? 1 : 0]; }
        #endregion

        #region sky, weather, wind, fog
        public void SetSkyBoxParameters(EnvSkyBoxDescCLR desc) { m_skyBox = desc; }
        public void GetSkyBoxParameters(ref EnvSkyBoxDescCLR desc) { desc = m_skyBox; }
        public void SetSkyBoxParameters(int nTop, int nMid, int nBotm, float fTop, float fMid, float fBotm, float fTopMid, float fMidBotm)
        {
            m_skyBox = new EnvSkyBoxDescCLR
            {
                nTopColor = nTop, nMidColor = nMid, nBotmColor = nBotm, fTopPercent = fTop, fMidPercent = fMid, fBotmPercent = fBotm,
                fTop_MidBlendPercent = fTopMid, fMid_BotmBlendPercent = fMidBotm
            };
        }
        public void GetSkyBoxParameters(ref int nTop, ref int nMid, ref int nBotm, ref float fTop, ref float fMid, ref float fBotm, ref float fTopMid, ref float fMidBotm)
        {
            nTop = m_skyBox.nTopColor; nMid = m_skyBox.nMidColor; nBotm = m_skyBox.nBotmColor; fTop = m_skyBox.fTopPercent;
            fMid = m_skyBox.fMidPercent; fBotm = m_skyBox.fBotmPercent; fTopMid = m_skyBox.fTop_MidBlendPercent; fMidBotm = m_skyBox.fMid_BotmBlendPercent;
        }

        public void SetWeatherParameters(EnvWeatherDescCLR desc) { m_weather = desc; }
        public void GetWeatherParameters(ref EnvWeatherDescCLR desc) { desc = m_weather; }
        public void SetWeatherParameters(float fDensity, float fSpeed, float fLength, float fWidth, float fAlpha, float fWind, float fBright, int nEnableSplash)
        {
            m_weather.fDensity = fDensity; m_weather.fSpeed = fSpeed; m_weather.fLength = fLength; m_weather.fWidth = fWidth;
            m_weather.fAlpha = fAlpha; m_weather.fWind = fWind; m_weather.fBrightNessPercent = fBright; m_weather.bEnableSplash = nEnableSplash != 0;
        }
        public void GetWeatherParameters(ref float fDensity, ref float fSpeed, ref float fLength, ref float fWidth, ref float fAlpha, ref float fWind, ref float fBright, ref int nEnableSplash)
        {
            fDensity = m_weather.fDensity; fSpeed = m_weather.fSpeed; fLength = m_weather.fLength; fWidth = m_weather.fWidth;
            fAlpha = m_weather.fAlpha; fWind = m_weather.fWind; fBright = m_weather.fBrightNessPercent; nEnableSplash = m_weather.bEnableSplash ? 1 : 0;
        }
        public bool IsEnableDynamicWeather() { return m_weather.bEnable; }

        public void SetWindParameters(EnvWindDescCLR desc) { m_wind = desc; }
        public void GetWindParameters(ref EnvWindDescCLR desc) { desc = m_wind; desc.vWindDirection = Dir(m_wind.vWindDirection); }
        public void SetWindParameters(int nEnableRandomWind, float fStrengthDisturbRatio, float fStrengthDisturbFreq, float fDirDisturb, float fDirDisturbFreq,
            int nEnableGustingWind, float fGustingLifeTime, float fGustingSpaceTime, float fGustingBlendTime, int bEnableWind, float fWindStrength,
            float fDirX, float fDirY, float fDirZ, int nEnableGusting, int nEnableRandomLifeTime)
        {
            m_wind.randomWind = new EnvRandomWindDescCLR
            {
                nEnableRandomWind = nEnableRandomWind, fWindStrengthDisturbRatio = fStrengthDisturbRatio,
                fWindStrengthDisturbFreq = fStrengthDisturbFreq, fWindDirDisturb = fDirDisturb, fWindDirDisturbFreq = fDirDisturbFreq
            };
            m_wind.gustingWind = new EnvGustingWindDescCLR
            {
                nEnableGustingWind = nEnableGustingWind, fGustingWindLifeTime = fGustingLifeTime, fGustingWindSpaceTime = fGustingSpaceTime,
                fGustingWindBlendTime = fGustingBlendTime, nEnableRandomLifeTime = nEnableRandomLifeTime
            };
            m_wind.bEnableWind = bEnableWind; m_wind.fWindStrength = fWindStrength; m_wind.vWindDirection = new[] { fDirX, fDirY, fDirZ };
            m_wind.nEnableGusting = nEnableGusting;
        }
        public void GetWindParameters(ref int nEnableRandomWind, ref float fStrengthDisturbRatio, ref float fStrengthDisturbFreq, ref float fDirDisturb,
            ref float fDirDisturbFreq, ref int nEnableGustingWind, ref float fGustingLifeTime, ref float fGustingSpaceTime, ref float fGustingBlendTime,
            ref int bEnableWind, ref float fWindStrength, ref float fDirX, ref float fDirY, ref float fDirZ, ref int nEnableGusting, ref int nEnableRandomLifeTime)
        {
            nEnableRandomWind = m_wind.randomWind.nEnableRandomWind; fStrengthDisturbRatio = m_wind.randomWind.fWindStrengthDisturbRatio;
            fStrengthDisturbFreq = m_wind.randomWind.fWindStrengthDisturbFreq; fDirDisturb = m_wind.randomWind.fWindDirDisturb;
            fDirDisturbFreq = m_wind.randomWind.fWindDirDisturbFreq; nEnableGustingWind = m_wind.gustingWind.nEnableGustingWind;
            fGustingLifeTime = m_wind.gustingWind.fGustingWindLifeTime; fGustingSpaceTime = m_wind.gustingWind.fGustingWindSpaceTime;
            fGustingBlendTime = m_wind.gustingWind.fGustingWindBlendTime; bEnableWind = m_wind.bEnableWind; fWindStrength = m_wind.fWindStrength;
            GetDirection(m_wind.vWindDirection, ref fDirX, ref fDirY, ref fDirZ);
            nEnableGusting = m_wind.nEnableGusting; nEnableRandomLifeTime = m_wind.gustingWind.nEnableRandomLifeTime;
        }
        // An older form of the wind query whose values nothing sets: the arguments are left as they are.
        public void GetWindParameters(ref int a1, ref float a2, ref float a3, ref float a4, ref int a5, ref float a6, ref float a7, ref float a8,
            ref int a9, ref float a10, ref float a11, ref float a12, ref float a13, ref float a14, ref int a15, ref int a16) { }

        public void SetFogVolumeParam(FogVolumeDescCLR desc) { m_fog = desc; }
        public void GetFogVolumeParam(ref FogVolumeDescCLR desc) { desc = m_fog; }
        public void SetIndirectLightVolumeParam(IndirectLightVolumeDescCLR desc) { m_ilv = desc; }
        public void GetIndirectLightVolumeParam(ref IndirectLightVolumeDescCLR desc) { desc = m_ilv; }
        #endregion

        #region shadow mask sharpen
        public void SetSunShadowMaskSharpenDesc(EnvShadowMaskSharpenParamCLR desc) { m_sunSharpen = desc; }
        public void GetSunShadowMaskSharpenDesc(ref EnvShadowMaskSharpenParamCLR desc) { desc = m_sunSharpen; }
        public void SetPlayerShadowMaskSharpenDesc(EnvShadowMaskSharpenParamCLR desc) { m_playerSharpen = desc; }
        public void GetPlayerShadowMaskSharpenDesc(ref EnvShadowMaskSharpenParamCLR desc) { desc = m_playerSharpen; }
        public void SetSunLightHScale(float f) { m_sunSharpen.blurHScale = f; }
        public void SetSunLightHDistribution(float f) { m_sunSharpen.blurHDistribution = f; }
        public void SetSunLightVScale(float f) { m_sunSharpen.blurVScale = f; }
        public void SetSunLightVDistribution(float f) { m_sunSharpen.blurVDistribution = f; }
        public void SetSunLightContrastFactor(float f) { m_sunSharpen.contrastFactor = f; }
        public void SetSunLightGaussianBias(float f) { m_sunSharpen.gaussianBias = f; }
        public void SetPlayerLightHScale(float f) { m_playerSharpen.blurHScale = f; }
        public void SetPlayerLightHDistribution(float f) { m_playerSharpen.blurHDistribution = f; }
        public void SetPlayerLightVScale(float f) { m_playerSharpen.blurVScale = f; }
        public void SetPlayerLightVDistribution(float f) { m_playerSharpen.blurVDistribution = f; }
        public void SetPlayerLightContrastFactor(float f) { m_playerSharpen.contrastFactor = f; }
        public void SetPlayerLightGaussianBias(float f) { m_playerSharpen.gaussianBias = f; }
        #endregion

        #region real system time and switches
        public void SetRealSystemDayTime(float fDayTime) { m_kept.Set("RealSystemDayTime", fDayTime); }
        public float GetRealSystemDayTime() { return m_kept.Get<float>("RealSystemDayTime"); }
        public void SetRealSystemAutoTrailsEnable(bool bEnable) { m_kept.Set("AutoTrails", bEnable ? 1u : 0u); }
        public uint GetRealSystemAutoTrailsEnable() { return m_kept.Get<uint>("AutoTrails"); }
        // Nothing sets these: they report their defaults.
        public void GetRealSystemStartDate(ref uint nYear, ref uint nMonth, ref uint nDay) { }
        public int IsCloudSeaEnable() { return m_kept.Get<int>("CloudSea"); }
        public int IsEnableConverMap() { return m_kept.Get<int>("ConverMap"); }
        public int IsEnableWSSM() { return m_kept.Get<int>("WSSM"); }
        public int IsEnableWSSMBlur() { return m_kept.Get<int>("WSSMBlur"); }
        public float GetWSSMBlurBrightness() { return m_kept.Get<float>("WSSMBlurBrightness"); }
        #endregion
    }
}
