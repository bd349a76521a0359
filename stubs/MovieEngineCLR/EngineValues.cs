// Stand-in for the 3D engine's managed wrappers: the value structures the editor hands to the
// engine and reads back (vectors, colours, environment descriptions, engine options).
namespace MovieEngineCLR
{
    public struct CLRfloat2 { public float x, y; }
    public struct CLRfloat3 { public float x, y, z; }
    public struct CLRfloat4 { public float x, y, z, w; }
    public struct Float3CLR { public float x, y, z; }
    public struct ColorCLR { public float red, green, blue, alpha; }

    public enum GIZMO_AXIS_TRANSFORM_MODE_CLR { GATMC_TRANSLATION, GATMC_ROTATION, GATMC_SCALE }

    public struct EnvCloudDescCLR
    {
        public string strColorMapPath, strMaskMapPath, strBlendColorMapPath;
        public float fHeight, fSpeed, fAngle, fSize, fUVRepeat, fVisibility, fAlphaRef, fBlendTexRatio, fTexFactor;
        public int nDiffuseColor, nAmbientColor;
        public bool bEnableControlColor;
    }

    public struct EnvFarMountainDescCLR
    {
        public string strTexturePath, strBlendTexturePath;
        public float fTexFactor, fCylinderAngleDegree, fRadius, fHeight, fBotmZPos, fZRotation, fTexCordUTiles;
        public float fFogBlendFactor, fBotmBlendHeight, fSpeed, fBlendTextureRatio;
        public bool bEnableTexColor;
        public int nColor, nFogColor;
        public float[] fArrUp;
    }

    public struct EnvSkyBoxDescCLR
    {
        public int nTopColor, nMidColor, nBotmColor;
        public float fTopPercent, fMidPercent, fBotmPercent, fTop_MidBlendPercent, fMid_BotmBlendPercent;
    }

    public struct EnvWeatherDescCLR
    {
        public int eType, nRainColor;
        public bool bEnable, bEnableDropShockWave, bEnableSnowCover, bEnableSplash, bEnableWaterDrop;
        public bool bRefreshResource, bUseMaterial, bUseNew;
        public float fAlpha, fBrightNessPercent, fDensity, fDensityGate, fLength, fRainRippleIntensity, fSpeed, fSpeedGate;
        public float fSplashAlpha, fSplashScale, fWaterWaveIntensity, fWidth, fWind, fWindScale;
        public string strMaterialFile, strParticleTexture;
        public string[] arrStrRainTexture;
    }

    public struct EnvRandomWindDescCLR
    {
        public int nEnableRandomWind;
        public float fWindStrengthDisturbRatio, fWindStrengthDisturbFreq, fWindDirDisturb, fWindDirDisturbFreq;
    }

    public struct EnvGustingWindDescCLR
    {
        public int nEnableGustingWind, nEnableRandomLifeTime;
        public float fGustingWindLifeTime, fGustingWindSpaceTime, fGustingWindBlendTime;
    }

    public struct EnvWindDescCLR
    {
        public EnvRandomWindDescCLR randomWind;
        public EnvGustingWindDescCLR gustingWind;
        public int bEnableWind, nEnableGusting;
        public float fWindStrength, fClothingWindAdaption;
        public float[] vWindDirection;
    }

    public struct EnvGlobalLightDescCLR
    {
        public int nDiffuseColor, nSpecularColor, nSkylightColor, nCommonlightColor, nAmbientColor;
        public float fDiffuseIntensity, fSpecularIntensity, fSkylightIntensity, fCommonlightIntensity, fAmbientIntensity;
        public float[] fDir;
    }

    public struct EnvPlayerLightDescCLR
    {
        public int nDiffuseColor, nSpecularColor, nSkyLightColor, nCommonLightColor, nAmbientColor;
        public float fDiffuseIntensity, fSpecularIntensity, fSkyLightIntensity, fCommonLightIntensity, fAmbientIntensity;
    }

    public struct EnvCameraDirLightDescCLR
    {
        public int nEnable, nBaseColor;
        public float fIntensity, fLength, fRadius, fRadialAttenuationStart, fAxialAttenuationStart;
    }

    public struct EnvCameraSpotLightDescCLR
    {
        public bool bEnable, bCastShadow, bCastOITShadow, bDynamic, bForPlayer, bForScene, bShadowSharpen;
        public int nBaseColor, nTextureSize;
        public float fDepthBias, fIntensityMax, fIntensityMin, fLightShapeCutoff, fLightShapeLength, fNearPlane;
        public float fRotationMin, fSourceRadius, fSpotLightLength;
    }

    public struct EnvLensFlareDescCLR
    {
        public string strTextureName;
        public int nTexNumX, nTexNumY;
        public float fVisibility, fBound, fDummyLenSize;
    }

    public struct EnvLensFlareCLR
    {
        public int nIndexX, nIndexY;
        public float fHeight, fSize, fRate;
    }

    public struct EnvShadowMaskSharpenParamCLR
    {
        public float blurHScale, blurHDistribution, blurVScale, blurVDistribution, contrastFactor, gaussianBias;
    }

    public struct FogVolumeDescCLR
    {
        public bool bEnableShadow;
        public int nAxis, nMaxIterations, nOctaves;
        public float fAbsorption, fBaseSpeed, fBaseTiling, fContrast, fCoverage, fDensity, fDirectionaLightDensity;
        public float fDirectionaLightDistance, fDrawDistance, fFogVisibility, fHeightAbsorption, fIntensity;
        public float fIterationStepSize, fJitter, fRotation, fRotationSpeed, fScale, fSoftness, fSwirl;
        public Float3CLR v3Scroll;
        public ColorCLR v4FogColor, v4AmibentColor, v4DirectionalLightColor;
    }

    public struct IndirectLightVolumeDescCLR
    {
        public bool bEnableILV, bEnableDiffLodSmoothFilter;
        public float fDiffLodSmoothFilterBeginPosScale, fIndirectLightVolumeWeight, fJitterPrevWeight;
        public float fLocalLightAffect, fMainLightAffect, fSurfelAlbedoIntensity;
    }

    public class KGEngineOptionProxyCLR
    {
        public int nRenderLevel;
        public bool bEnableDayNightCycle;
        public bool[] bArrRCOption = new bool[0];

        // Render-chain switches named by the editor's option table; none is named in code.
        public enum RCOptionType { }
    }
}
