using MovieEditor.DataLayer;
using MovieEditor.History;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Plain value struct: copying it copies every field, so an edit made to a copy does not reach
    /// the stored settings.
    /// </summary>
    public struct ENVLIGHT_PARAM
    {
        public int nMainLight;
        public float fSunDirX;
        public float fSunDirY;
        public float fSunDirZ;
        public int nDiffuseColor;
        public int nSpecularColor;
        public float fDiffuseIntensity;
        public float fSpecularIntensity;

        public float fMoonDirX;
        public float fMoonDirY;
        public float fMoonDirZ;
        public int nMoonDiffuseColor;
        public int nMoonSpecularColor;
        public float fMoonDiffuseIntensity;
        public float fMoonSpecularIntensity;
        public float fEnvMapIntensity;
        public float fEnvMapSaturation;
    }

    /// <summary>
    /// The weather switches are ints rather than bools; the shown code only ever treats them as
    /// on/off flags.
    /// </summary>
    public struct WEATHER_PARAM
    {
        public float fDetity;
        public float fSpeed;
        public float fLength;
        public float fWidth;
        public float fAlpha;
        public float fWind;
        public float fBright;
        public int nEnableSplash;
        public int nEnableWeather;
    }

    public struct SKYBOX_PARAM
    {
        public int nTopColor;
        public int nMidColor;
        public int nBotmColor;
        public float fTopColorPercent;
        public float fMidColorPercent;
        public float fBotmColorPercent;
        public float fTopMidBlendPercent;
        public float fMidBotmBlendPercent;
    }

    /// <summary>
    /// Holds only the current frame number of the movie editor.
    /// </summary>
    public struct EDITOR_UI_ATTRIBUTE
    {
        public int movieEditorCurrFrame;
    };

    /// <summary>
    /// The float arrays are reference fields, so a copy of this struct shares them with the
    /// original; replace an array, rather than write into it, when an independent copy is needed.
    /// In a default instance they are null.
    /// </summary>
    public struct EDITOR_GLOBAL_LIGHT_PARAM
    {
        public float[] dir;
        public float[] diffuse;
        public float[] specular;
        public float diffuseIntensity;
        public float specularIntensity;
        public float[] ambientColor;
        public float[] skyLightColor;
        public float[] commonLightColor;
        public float ambientIntensity;
        public float skyLightIntensity;
        public float commonLightIntensity;
    };

    public struct EDITOR_PLAYER_ENV_MAP
    {
        public float intensity;
        public float saturation;
        public float rotationAxisYAngle;
        public float shadowDarkValue;
    };

    public struct EDITOR_ENV_MAP
    {
        public float intensity;
        public float saturation;
    };

    /// <summary>
    /// The First and Second groups describe two camera spot lights with the same field layout; a
    /// change to one group usually needs the matching change in the other.
    /// </summary>
    public struct FOCUS_FACE_CAMERA_LIGHT_ENV_PARAM
    {
        public bool EnableUseEnvDefault;

        public bool FirstCameraSpotLight;
        public float[] f4BaseColor_First;
        public float fSpotLightLength_First;
        public float fRotationMin_First;
        public float fIntensityMax_First_Y;
        public float fIntensityMin_First_Y;
        public int bCastShadow_First;
        public int bIsDynamic_First;
        public int bCastOITShadow_First;

        public int bForPlayer_First;
        public int bForScene_First;

        public int bEnableShadowSharpen_First;
        public float fSourceRadius_First;
        public int nTextureSize_First;
        public float fDepthBias_First;
        public float fNearPlane_First;

        public float spotLightShape_fLength_First;
        public float spotLightShape_fCutoff_First;

        /// <summary>
        /// Second camera light, laid out field for field like the first group above.
        /// </summary>
        public bool SecondCameraSpotLight;
        public float[] f4BaseColor_Second;
        public float fSpotLightLength_Second;
        public float fRotationMin_Second;
        public float fIntensityMax_Second_Y;
        public float fIntensityMin_Second_Y;
        public int bCastShadow_Second;
        public int bIsDynamic_Second;
        public int bCastOITShadow_Second;
        public int bForPlayer_Second;
        public int bForScene_Second;
        public int bEnableShadowSharpen_Second;
        public float fSourceRadius_Second;
        public int nTextureSize_Second;
        public float fDepthBias_Second;
        public float fNearPlane_Second;
        public float spotLightShape_fLength_Second;
        public float spotLightShape_fCutoff_Second;
    };

    public struct FOCUS_FACE_ENV_PARAM
    {
        public FOCUS_FACE_CAMERA_LIGHT_ENV_PARAM CameraLight;
    };

    /// <summary>
    /// Float-array counterpart of SKYBOX_PARAM, which stores its colours as ints.
    /// </summary>
    public struct EDITOR_SKYBOX_PARAM
    {
        public float[] topColor;
        public float[] midColor;
        public float[] botmColor;
        public float topPercent;
        public float midPercent;
        public float botmPercent;
        public float topMidBlendPercent;
        public float midBotmBlendPercent;
    }

    /// <summary>
    /// Like the other editor structs, the on/off switches here are int rather than bool.
    /// </summary>
    public struct EDITOR_WEATHER_PARAM
    {
        public int enable;
        public int enableSnowCover;
        public int enableSplash;
        public int enableWaterDrop;
        public int enableDropShockWave;
        public int useNew;
        public int useMaterial;

        public float density;
        public float densityGate;
        public float speed;
        public float speedGate;
        public float length;
        public float width;
        public float alpha;
        public float wind;
        public float brightnessPercent;
        /// <summary>
        /// The array and string fields are null in a default instance and must be set before use.
        /// </summary>
        public string strParticalTexture;
        public int eType;
        public float splashAlpha;
        public float splashScale;
        public float[] rainColor;
        public string[] arrStrRainTexture;
        public string strMaterialFile;
        public float waterWaveIntensity;
        public float rainRippleIntensity;
        public float windScale;
    }

    public struct EDITOR_GUSTING_WIND
    {
        public int enableGustingWind;
        public float gustingWindLifeTime;
        public float gustingWindSpaceTime;
        public float gustingWindBlendTime;
        public int enableRandomLifeTime;
    };

    public struct EDITOR_RANDOM_WIND
    {
        public int enableRandomWind;
        public float windStrengthDisturbRatio;
        public float windStrengthDisturbFreq;
        public float windDirDisturb;
        public float windDirDisturbFreq;
    };

    // EDITOR_WIND_PARAM, EDITOR_CLOUD_PARAM and EDITOR_FAR_MOUNTAIN_PARAM repeat the ones in EnvStruct.cs,
    // which the forms and KEnvTypeUtil use.
#if false
    /// <summary>
    /// Groups the gusting and random wind settings, each with its own enable flag.
    /// </summary>
    public struct EDITOR_WIND_PARAM
    {
        public EDITOR_GUSTING_WIND gustingWind;
        public EDITOR_RANDOM_WIND randomWind;
    };

    public struct EDITOR_CLOUD_PARAM
    {
        public string cloudMeshPath;
        public string cloudTexturePath;
        public float[] rgb;
        public float intensity;
        public float saturation;
        public float alpha;
        public float detail;
        public float gamma;
        public float zOffset;
        public float height;
        public float movingSpeedX;
        public float movingSpeedY;
        public float rotationAngle;
        public int toneMappingType;
        public float reinhardKey;
        public float halfCoverageLum;
        public float coverage_cover;
        public float coverage_density;
        public float weatherSystemLum;
        public float fogDensityBase_cover;
        public float fogDensityBase_density;
    };

    public struct EDITOR_FAR_MOUNTAIN_PARAM
    {
        public string meshPath;
        public string coverMapPath;
        public string wssmMapPath;
        public float[] rgb;
        public float intensity;
        public float saturation;
        public float intensityRescale;
        public float alpha;
        public float gamma;
        public float zOffset;
        public float yaw;
        public float pitch;
        public float roll;
        public float scale;
        public float tileU;
        public float tileV;
        public float translationX;
        public float translationY;
        public float translationZ;
        public float distanceScale;
        public float normalTilingU;
        public float normalTilingV;
        public float normalScale;
        public int enableWssmMap;
        public int castShadow;
    };
#endif

    public struct EDITOR_LENSFLARE
    {
        public int lensflareIndexX;
        public int lensflareIndexY;
        public float lensflareHeight; //flare center height ratio in viewport
        public float lensflareSize;  //flare size to viewport height ratio
        public float lensflareRate; //relative ratio to other flares
    };

    public struct EDITOR_LENSFLARE_PARAM
    {
        public string lensflareDescTexturePath;
        public int lensflareDescTexNumX;//num sprites for each x of the lens flare texture
        public int lensflareDescTexNumY;//num sprites for each y of the lens flare texture
        public float lensflareDescVisibility;//maximum intensity for the sun flare, from 0 to 1
        public float lensflareDescBound;//max screen offset of the sun flare, from 0 to 1
        public float lensflareDescDummyLenSize;//dummy lens size for sun collision
        /// <summary>
        /// Dictionary keys are sprite names, so each name holds at most one flare piece.
        /// </summary>
        public Dictionary<string, EDITOR_LENSFLARE> lensflareList;//(string)name:(EDITOR_LENSFLARE)lensflarePiece
    };

    public struct EDITOR_LENSFLARES_PARAM
    {
        public EDITOR_LENSFLARE_PARAM sunLensflareDesc;//setting for sun lensflares
        public EDITOR_LENSFLARE_PARAM moonLensflareDesc;//setting for moon lensflares
    };

    public struct EDITOR_INDIRECTLIGHT_VOLUME
    {
        public int enable;
        public int enableDiffLodSmoothFilter;
        public float diffLodSmoothFilterBeginPosScale;
        public float indirectLightVolumeWeight;
        public float surfelAlbedoIntensity;
        public float localLightAffect;
        public float mainLightAffect;
        public float jitterPrevWeight;
    };
    
    public struct EDITOR_SHADOW_MASK_SHARPEN_PARAM
    {
        public float blurHScale;
        public float blurHDistribution;
        public float blurVScale;
        public float blurVDistribution;
        public float contrastFactor;
        public float gaussianBias;
        public float sunBlurHScale;
        public float sunBlurHDistribution;
        public float sunBlurVScale;
        public float sunBlurVDistribution;
        public float sunContrastFactor;
        public float sunGaussianBias;
    };

    /// <summary>
    /// Root of the environment settings. Its dictionaries and arrays are references, so copying
    /// this struct does not deep-copy them.
    /// </summary>
    public struct EDITOR_ALL_ENV_PARAM
    {
        public int environmentType;
        public int enableDayNightCycle;
        public int lightSource;
        public int enableCovermap;
        public int enableWssm;
        public int enableWssmBlur;
        public float wssmBlurBrightness;
        public EDITOR_GLOBAL_LIGHT_PARAM sunlight;
        public EDITOR_GLOBAL_LIGHT_PARAM moonlight;
        public EDITOR_ENV_MAP envMap;
        public EDITOR_SKYBOX_PARAM oldSkySkyBox;
        public EDITOR_WEATHER_PARAM oldSkyWeather;
        public EDITOR_WIND_PARAM wind;
        /// <summary>
        /// Keyed by name, so adding a name that already exists replaces that entry through the
        /// indexer and throws through Add.
        /// </summary>
        public Dictionary<string, EDITOR_CLOUD_PARAM> cloudList;//(string)name:(EDITOR_CLOUD_PARAM)cloudParam
        public Dictionary<string, EDITOR_FAR_MOUNTAIN_PARAM> farMountainList;//(string)name:(EDITOR_FAR_MOUNTAIN_PARAM)farMountainParam
        public EDITOR_LENSFLARES_PARAM lensflares;//setting for lensflares
        public EDITOR_INDIRECTLIGHT_VOLUME indirectLightVolume;
        public EDITOR_SHADOW_MASK_SHARPEN_PARAM shadowMaskSharpen;
    };

    public delegate void OnButtonClick(object sender, EventArgs e);

    /// <summary>
    /// Views implement this so the environment data can ask them to redraw or to react to a single
    /// event.
    /// </summary>
    public interface IEnvironmentView
    {
        void ReFreshView();
        void UpdateView(object pSender, EnvironmentEventArg e);
    }

    /// <summary>
    /// AddEnvEffect and RemoveEnvEffect report single changes; ReFreshData signals that all data
    /// should be reloaded.
    /// </summary>
    public enum EnvironmentEventEventId
    {
        AddEnvEffect,
        RemoveEnvEffect,
        ReFreshData
    }
}
