/*
 * Plain data types for cloud layers, far-mountain rings, wind, shadow sharpening and player
 * lighting, in two parallel shapes. The EDITOR_ types hold colors and vectors as float arrays, and
 * some of their fields carry Newtonsoft JsonIgnore, which shapes what JSON serialization writes.
 * The other types keep colors as packed ints and vectors as separate scalars, and closely mirror
 * their editor counterparts field by field. Most are structs, so assignment copies them, but the
 * float arrays inside a copy are still the same array objects. Constructors mostly store arguments
 * or fixed defaults; the only real logic is GetNameFromPath, which derives a name from a texture
 * path and writes it back into strName.
 */
using System;
using MovieEditor;
using MovieEngineCLR;
using System.Windows;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Editor form of a cloud layer: paths and scalars as public fields, with diffuse and ambient
    /// colors held as four-float arrays instead of the packed ints CLOUD_PARAM uses.
    /// </summary>
    public struct EDITOR_CLOUD_PARAM
    {
        /// <summary>
        /// strName is left out of JSON; GetNameFromPath can rebuild it from colorMapPath after
        /// loading.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string strName;
        public string colorMapPath;
        public string blendColorMapPath; //贴图渐变过渡
        public string maskMapPath;
        public float height;
        public float speed;
        public float angle;
        public float size;
        public float uvRepeat;
        public float visibility;
        public float alphaRef;
        public float blendTexRatio;
        public float[] diffuseColor;
        public float[] ambientColor;
        public int enableControlColor;
        public float texFactor;

        /// <summary>
        /// Default paths start with a backslash, and blendColorMapPath defaults to empty. A bare
        /// new EDITOR_CLOUD_PARAM() skips this constructor and yields the struct's zero value, with
        /// null paths and null color arrays.
        /// </summary>
        public EDITOR_CLOUD_PARAM(string strName,
        string strColorMapPath = @"\data\public\Cloud\cloud.tga", string strMaskMapPath = @"\data\public\Cloud\mask.dds", string strBlendColorMapPath = "",
        float fHeight = 80000f, float fSpeed = 0.03f, float fAngle = 0f, float fSize = 500000f,
        float fUVRepeat = 3f, float fVisibility = 1f, float fAlphaRef = 0.5f, float fBlendTexRatio = 0f,
        float[] nDiffuseColor = null, float[] nAmbientColor = null,
        int bEnableControlColor = 0, float fTexFactor = 1f)
        {
            this.strName = strName;
            this.colorMapPath = strColorMapPath;
            this.maskMapPath = strMaskMapPath;
            this.blendColorMapPath = strBlendColorMapPath;
            this.height = fHeight;
            this.speed = fSpeed;
            this.angle = fAngle;
            this.size = fSize;
            this.uvRepeat = fUVRepeat;
            this.visibility = fVisibility;
            this.alphaRef = fAlphaRef;
            this.blendTexRatio = fBlendTexRatio;
            // Diffuse and ambient each start as a fresh array of four ones, so two values built
            // here share no color array until one is copied from the other.
            this.diffuseColor = new float[] { 1, 1, 1, 1 };
            this.ambientColor = new float[] { 1, 1, 1, 1 };
            this.enableControlColor = bEnableControlColor;
            this.texFactor = fTexFactor;
        }

        /// <summary>
        /// Derives the layer name from the file name in colorMapPath, without directory or
        /// extension, stores it in strName and returns it. Example: for
        /// \data\public\Cloud\cloud.tga the last backslash is at 18 and the last dot at 24, so the
        /// result is Substring(19, 5), which is cloud. Because this is a struct, the strName write
        /// lands only on the instance the call runs on; calling it on a copy returned by a property
        /// or list indexer leaves the stored value unchanged.
        /// </summary>
        public string GetNameFromPath()
        {
            int nBegin,nEnd;
            // Both separators are searched so mixed-style paths work; whichever occurs later marks
            // where the file name begins.
            int nSlash1 = this.colorMapPath.LastIndexOf("/");
            int nSlash2 = this.colorMapPath.LastIndexOf(@"\");
            if (nSlash1 > nSlash2)
                nBegin = nSlash1;
            else
                nBegin = nSlash2;
            // With no dot the name runs to the end of the string. When the last dot comes before
            // the last separator, as in a.b\c, nEnd - nBegin is negative and Substring throws
            // ArgumentOutOfRangeException; a null colorMapPath throws before this.
            nEnd = this.colorMapPath.LastIndexOf(".");
            if (nBegin < 0)
                nBegin = -1;
            if (nEnd < 0)
                nEnd = this.colorMapPath.Length;
            // Steps past the separator; with no separator, -1 becomes 0 and the name starts at the
            // first character, so cloud.tga alone gives cloud.
            nBegin++;
            strName = colorMapPath.Substring(nBegin, nEnd - nBegin);
            return strName;
        }
    }

    //远山的编辑器数据结构和参数
    public struct EDITOR_FAR_MOUNTAIN_PARAM
    {
        /// <summary>
        /// Editor form of a far-mountain ring: texture paths and geometry scalars, with colors and
        /// the up vector expanded into float arrays. strName is kept out of JSON and can be rebuilt
        /// by GetNameFromPath.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string strName;
        public string texturePath;
        public string blendTexturePath;
        public float texFactor;
        public float cylinderAngleDegree;
        public float radius;
        public float height;
        public float botmZPos;
        public float zRotation;
        public float texCordUTiles;
        public int enableTexColor;
        public float fogBlendFactor;
        public float botmBlendHeight;
        public float speed;
        public float blendTextureRatio;    //0~1    贴图渐变度
        public float[] color;
        public float[] fogColor;
        public float[] up;


        /// <summary>
        /// The packed Color and FogColor ints are turned into float arrays by
        /// KEnvTypeUtil.Int2Color, while FAR_MOUNTAIN_PARAM keeps the same defaults as raw ints.
        /// The default texture path has no leading backslash, unlike the cloud paths. A bare new
        /// EDITOR_FAR_MOUNTAIN_PARAM() bypasses this constructor and leaves every array null.
        /// </summary>
        public EDITOR_FAR_MOUNTAIN_PARAM(string strName,
         string strTexturePath = @"data\public\FarMountain\Texture\farmountain01.tga", string strBlendTexturePath = "",
         int Color = -3038360, int FogColor = -1, float fBlendTextureRatio = 0f,
          float fRadius = 300000f, float fHeight = 50000f, float fZRotation = 0f, float fTexCordUTiles = 15, float fBotmZPos = 0,
          float fCylinderAngleDegree = 360, float fBotmBlendHeight = 0, float fFogBlendFactor = 0, float fTexFactor = 1f, int bEnableTexColor = 0, float fSpeed = 0f,

          float fUpx = 0f, float fUpy = 1f, float fUpz = 0f)
        {
            this.strName = strName;
            this.texturePath = strTexturePath;
            this.blendTexturePath = strBlendTexturePath;
            this.blendTextureRatio = fBlendTextureRatio;
            this.radius = fRadius;
            this.height = fHeight;
            this.zRotation = fZRotation;
            this.texCordUTiles = fTexCordUTiles;
            this.botmZPos = fBotmZPos;
            this.cylinderAngleDegree = fCylinderAngleDegree;
            this.botmBlendHeight = fBotmBlendHeight;
            this.fogBlendFactor = fFogBlendFactor;
            this.texFactor = fTexFactor;
            this.color = KEnvTypeUtil.Int2Color(Color);
            this.fogColor = KEnvTypeUtil.Int2Color(FogColor);
            this.enableTexColor = bEnableTexColor;
            this.speed = fSpeed;
            // The up vector is packed into a new three-element array; the defaults give (0, 1, 0).
            this.up = new float[] { fUpx ,fUpy,fUpz};
        }
        //名称有texturePath参数的文件名得到
        public string GetNameFromPath()
        {
            // Same derivation as the cloud version, applied to texturePath: the default path gives
            // farmountain01, and a dot before the last separator makes Substring throw. The result
            // is also written to strName on this instance only.
            int nBegin, nEnd;
            int nSlash1 = this.texturePath.LastIndexOf("/");
            int nSlash2 = this.texturePath.LastIndexOf(@"\");
            if (nSlash1 > nSlash2)
                nBegin = nSlash1;
            else
                nBegin = nSlash2;
            nEnd = this.texturePath.LastIndexOf(".");
            if (nBegin < 0)
                nBegin = -1;
            if (nEnd < 0)
                nEnd = this.texturePath.Length;
            nBegin++;
            strName = texturePath.Substring(nBegin, nEnd - nBegin);
            return strName;
        }
    }

    //风参数
    public class EDITOR_WIND_PARAM
    {
        /// <summary>
        /// Editor wind settings as a class, so instances are shared by reference. randomWind and
        /// gustingWind start at their types' default values, since the constructor assigns neither.
        /// </summary>
        public EDITOR_RANDOM_WIND randomWind;
        public EDITOR_GUSTING_WIND gustingWind;
        public int enableWind;
        public float windStrength; //范围从1到10
        public float clothingWindAdaption;
        public float[] windDirection;
        public int enableGusting;
        public float seasonTime;

        public EDITOR_WIND_PARAM()
        {
            // windDirection is the only member allocated here: three zeros, the array form of the
            // separate fWindDirx, fWindDiry and fWindDirz in WIND_PARAM.
            this.windDirection = new float[3];
        }
    }

    public struct EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM
    {
        /// <summary>
        /// Six blur and contrast values. The constructor defaults are scale 1, distribution 5,
        /// contrast 0 and bias 0, but a bare new EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM() gives
        /// all zeros.
        /// </summary>
        public float blurHScale;
        public float blurHDistribution;
        public float blurVScale;
        public float blurVDistribution;
        public float contrastFactor;
        public float gaussianBias;
        public EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM(
            float fBlurHScale = 1, float fBlurHDistribution = 5,
            float fBlurVScale = 1, float fBlurVDistribution = 5,
            float fContrastFactor = 0, float fGaussianBias = 0)
        {
            this.blurHScale = fBlurHScale;
            this.blurHDistribution = fBlurHDistribution;
            this.blurVScale = fBlurVScale;
            this.blurVDistribution = fBlurVDistribution;
            this.contrastFactor = fContrastFactor;
            this.gaussianBias = fGaussianBias;
        }
    }
    public struct EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM
    {
        /// <summary>
        /// Same six values and defaults as the player version, under sunLight-prefixed field names,
        /// so JSON writes the two under distinct keys.
        /// </summary>
        public float sunLightBlurHScale;
        public float sunLightBlurHDistribution;
        public float sunLightBlurVScale;
        public float sunLightBlurVDistribution;
        public float sunLightContrastFactor;
        public float sunLightGaussianBias;
        public EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM(
            float fBlurHScale = 1, float fBlurHDistribution = 5,
            float fBlurVScale = 1, float fBlurVDistribution = 5,
            float fContrastFactor = 0, float fGaussianBias = 0)
        {
            this.sunLightBlurHScale = fBlurHScale;
            this.sunLightBlurHDistribution = fBlurHDistribution;
            this.sunLightBlurVScale = fBlurVScale;
            this.sunLightBlurVDistribution = fBlurVDistribution;
            this.sunLightContrastFactor = fContrastFactor;
            this.sunLightGaussianBias = fGaussianBias;
        }
    }
    public struct EDITOR_CAMERA_DIRLIGHT
    {
        /// <summary>
        /// Camera directional light in editor form: an int enable flag, a color array and five
        /// scalars. The constructor defaults enable to 1, but EDITOR_PLAYER_ENV_SET creates it with
        /// a bare new, which yields enable 0, a null baseColor and zero scalars.
        /// </summary>
        public int enable;
        public float[] baseColor;
        public float intensity;
        public float radius;
        public float length;
        public float radialAttenuationStart;
        public float axialAttenuationStart;

        public EDITOR_CAMERA_DIRLIGHT(
            int nEnable = 1,
            float[] nBaseColor = null,
            float fIntensity = 0f,
            float fRadius = 0f,
            float fLength = 0f,
            float fRadialAttenuationStart = 0f,
            float fAxialAttenuationStart = 0f)
        {
            this.enable = nEnable;
            // The array reference is stored as given, so the null default stays null and a passed
            // array stays shared with the caller.
            this.baseColor = nBaseColor;
            this.intensity = fIntensity;
            this.radius = fRadius;
            this.length = fLength;
            this.radialAttenuationStart = fRadialAttenuationStart;
            this.axialAttenuationStart = fAxialAttenuationStart;
        }
    }
    //player的光照相关的环境参数
    public class EDITOR_PLAYER_LIGHT
    {
        /// <summary>
        /// Player lighting colors and intensities in editor form. The constructor gives each color
        /// its own four-element array of ones and each intensity 1, so editing one color array
        /// never changes another.
        /// </summary>
        public float[] diffuse;     //扩散光颜色
        public float diffuseIntensity; //扩散光强度
        public float[] specular;  //高光颜色
        public float specularIntensity; //高光强度
        public float[] ambientColor;   //环境光颜色
        public float ambientIntensity; //环境光强度
        public float[] skyLightColor;
        public float skyLightIntensity;
        public float[] commonLightColor;
        public float commonLightIntensity;
        public EDITOR_PLAYER_LIGHT()
        {
            this.diffuse = new float[] { 1,1,1,1};
            this.diffuseIntensity = 1;
            this.specular = new float[] { 1,1,1,1};
            this.specularIntensity = 1;
            this.ambientColor = new float[] { 1,1,1,1};
            this.ambientIntensity = 1;
            this.skyLightColor = new float[] { 1, 1, 1,1 };
            this.skyLightIntensity = 1;
            this.commonLightColor = new float[] { 1, 1, 1, 1 };
            this.commonLightIntensity = 1;
        }
    }

    public struct EDITOR_CAMERA_SPOT_LIGHT
    {
        /// <summary>
        /// Every constructor default is false, zero or null, so the zero value produced by a bare
        /// new EDITOR_CAMERA_SPOT_LIGHT() matches what the constructor's own defaults would give.
        /// </summary>
        public bool enable;
        public float[] baseColor;
        public float spotLightLength;
        public float rotationMin;
        public float intensityMax;
        public float intensityMin;

        public bool enableCastShadow;    //是否产生阴影
        public bool enableDynamic;       //static or dynamic
        public bool castOITShadow;
        public bool enableForPlayer;
        public bool enableForScene;
        public bool enableShadowSharpen;
        public float sourceRadius;        // 灯最初的半径
        public int textureSize;        //阴影的像素和精度有关系
        public float depthBias;
        public float nearPlane;
        public float lightShapeLength;
        public float lightShapeCutoff;    // 形状半角
        public EDITOR_CAMERA_SPOT_LIGHT(bool nEnable = false, float[] nBaseColor = null, float fSpotLightLength = 0f, float fRotationMin = 0f, float fIntensityMax = 0f, float fIntensityMin = 0f,
        bool bCastShadow = false, bool bDynamic = false, bool bCastOITShadow = false, bool bForPlayer = false, bool bForScene = false, bool bShadowSharpen = false, float fSourceRadius = 0f, int nTextureSize = 0, float fDepthBias = 0f, float fNearPlane = 0f,
        float fLightShapeLength = 0f, float fLightShapeCutoff = 0f)
        {
            this.enable = nEnable;
            // baseColor keeps the caller's array reference and is null by default.
            this.baseColor = nBaseColor;
            this.spotLightLength = fSpotLightLength;
            this.rotationMin = fRotationMin;
            this.intensityMax = fIntensityMax;
            this.intensityMin = fIntensityMin;
            this.enableCastShadow = bCastShadow;
            this.enableDynamic = bDynamic;
            this.castOITShadow = bCastOITShadow;
            this.enableForPlayer = bForPlayer;
            this.enableForScene = bForScene;
            this.enableShadowSharpen = bShadowSharpen;
            this.sourceRadius = fSourceRadius;
            this.textureSize = nTextureSize;
            this.depthBias = fDepthBias;
            this.nearPlane = fNearPlane;
            this.lightShapeLength = fLightShapeLength;
            this.lightShapeCutoff = fLightShapeCutoff;
        }
    }
    public class EDITOR_PLAYER_ENV_SET
    {
        /// <summary>
        /// One player lighting set: playerLight, cameraLight, envMapPlayer and two spot lights,
        /// each created fresh per set so the two sets in EDITOR_PLAYER_ENV_PARAM share nothing.
        /// </summary>
        public EDITOR_PLAYER_LIGHT playerLight;
        public EDITOR_CAMERA_DIRLIGHT cameraLight;
        public EDITOR_PLAYER_ENV_MAP envMapPlayer;

        /// <summary>
        /// Both spot lights are excluded from JSON, so when Newtonsoft builds a set through this
        /// constructor they keep the all-zero structs assigned below.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public EDITOR_CAMERA_SPOT_LIGHT cameraSpotLightFirst;
        [Newtonsoft.Json.JsonIgnore]
        public EDITOR_CAMERA_SPOT_LIGHT cameraSpotLightSecond;
        public EDITOR_PLAYER_ENV_SET()
        {
            this.playerLight = new EDITOR_PLAYER_LIGHT();
            // A struct created with new and no arguments takes its zero value, not its constructor
            // defaults, so cameraLight gets enable 0 and a null baseColor.
            this.cameraLight = new EDITOR_CAMERA_DIRLIGHT();
            this.envMapPlayer = new EDITOR_PLAYER_ENV_MAP();
            this.cameraSpotLightFirst = new EDITOR_CAMERA_SPOT_LIGHT();
            this.cameraSpotLightSecond = new EDITOR_CAMERA_SPOT_LIGHT();
        }
    }
    public struct EDITOR_PLAYER_ENV_PROBE
    {
        /// <summary>
        /// Diffuse and specular probe file names plus their mix proportion. A bare new
        /// EDITOR_PLAYER_ENV_PROBE() leaves both strings null, while calling the constructor with
        /// any argument defaults them to empty.
        /// </summary>
        public string diffuseFile;
        public string specularFile;
        public float mixProportion;
        public EDITOR_PLAYER_ENV_PROBE(string strDiffuseEnvProbe = "", string strSpecularEnvProbe = "", float fMix = 0)
        {
            this.diffuseFile = strDiffuseEnvProbe;
            this.specularFile = strSpecularEnvProbe;
            this.mixProportion = fMix;
        }
    }
    public class EDITOR_PLAYER_ENV_PARAM
    {
        /// <summary>
        /// Both constructors set this to 1, pointing at the second entry; envSet holds only indexes
        /// 0 and 1.
        /// </summary>
        public uint applySetIndex;//UI上 === uPlayerEnvIndex 表示player是哪一套
        /// <summary>
        /// The array itself is kept out of JSON; its two entries are written and read through the
        /// set0 and set1 properties, which index straight into it and so need at least two
        /// elements.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public EDITOR_PLAYER_ENV_SET[] envSet;// 第0 和第1套 player的光照
        [Newtonsoft.Json.JsonIgnore]
        public EDITOR_PLAYER_ENV_PROBE m_playerEnvProbe;
        /// <summary>
        /// A bare new EDITOR_PLAYER_ENV_PARAM() resolves to this parameterless overload, as does
        /// Newtonsoft; it builds the same state as the uint overload called with 1.
        /// </summary>
        public EDITOR_PLAYER_ENV_PARAM()
        {
            this.applySetIndex = 1;
            this.envSet = new EDITOR_PLAYER_ENV_SET[2];
            this.envSet[0] = new EDITOR_PLAYER_ENV_SET();
            this.envSet[1] = new EDITOR_PLAYER_ENV_SET();
            this.m_playerEnvProbe = new EDITOR_PLAYER_ENV_PROBE();
        }

        public EDITOR_PLAYER_ENV_SET set0
        {
            get { return this.envSet[0]; }
            set { this.envSet[0] = value; }
        }
        public EDITOR_PLAYER_ENV_SET set1
        {
            get { return this.envSet[1]; }
            set { this.envSet[1] = value; }
        }
        /// <summary>
        /// The probe is a struct, so the getter returns a copy: changing one field means reading
        /// the value, editing it and assigning it back, and assigning playerEnvProbe.diffuseFile
        /// directly does not compile.
        /// </summary>
        public EDITOR_PLAYER_ENV_PROBE playerEnvProbe
        {
            get { return this.m_playerEnvProbe; }
            set { this.m_playerEnvProbe = value; }
        }

        /// <summary>
        /// A call without arguments resolves to the parameterless overload, so this one runs only
        /// when an index is passed. It creates two fresh sets and a probe with null file names.
        /// </summary>
        public EDITOR_PLAYER_ENV_PARAM(uint uPlayerEnvIndex = 1)
        {
            this.applySetIndex = uPlayerEnvIndex;
            this.envSet = new EDITOR_PLAYER_ENV_SET[2];
            this.envSet[0] = new EDITOR_PLAYER_ENV_SET();
            this.envSet[1] = new EDITOR_PLAYER_ENV_SET();
            this.m_playerEnvProbe = new EDITOR_PLAYER_ENV_PROBE();
        }

    }
    public struct CAMERA_DIRLIGHT_PARAM
    {
        /// <summary>
        /// Flat camera directional light: the color as a packed int plus five scalars, with no
        /// enable flag, unlike EDITOR_CAMERA_DIRLIGHT; every default is zero.
        /// </summary>
        public int nBaseColor;
        public float fIntensity;
        public float fRadius;
        public float fLength;
        public float fRadialAttenuationStart;
        public float fAxialAttenuationStart;

        public CAMERA_DIRLIGHT_PARAM(
           int nBaseColor = 0, 
           float fIntensity = 0f, 
           float fRadius = 0f, 
           float fLength = 0f, 
           float fRadialAttenuationStart = 0f,
           float fAxialAttenuationStart = 0f)
        {
            this.nBaseColor = nBaseColor;
            this.fIntensity = fIntensity;
            this.fRadius = fRadius;
            this.fLength = fLength;
            this.fRadialAttenuationStart = fRadialAttenuationStart;
            this.fAxialAttenuationStart = fAxialAttenuationStart;
        }
    }

    //从m3a里提取出来的与人相关的一层环境信息
    public struct PLAYER_ENV_PARAM
    {
        /// <summary>
        /// Flat player environment: the applied set index, two light entries, and the probe inlined
        /// as two strings and a mix value.
        /// </summary>
        public uint uPlayerEnvIndex;
        public PLAYER_LIGHT_PARAM[] param;
        public string strDiffuseEnvProbe;
        public string strSpecularEnvProbe;
        public float fMix;
        public PLAYER_ENV_PARAM(uint uPlayerEnvIndex)
        {
            this.uPlayerEnvIndex = uPlayerEnvIndex;
            // Each entry gets a bare new PLAYER_LIGHT_PARAM(), its zero value, so its own
            // bDirectionalLightIsEnabled and uPlayerEnvIndex are 0 rather than the constructor
            // defaults of -1 and 1.
            this.param = new PLAYER_LIGHT_PARAM[2];
            for (int i = 0; i < 2; ++i)
            {
                this.param[i] = new PLAYER_LIGHT_PARAM();
            }
            // The probe names start empty here, whereas the bare new EDITOR_PLAYER_ENV_PROBE()
            // used by the editor form leaves them null.
            this.strDiffuseEnvProbe = "";
            this.strSpecularEnvProbe = "";
            this.fMix = 0;
        }
    }

    public struct PLAYER_LIGHT_PARAM
    {
        public int bDirectionalLightIsEnabled; //没用到
        public CAMERA_DIRLIGHT_PARAM directionalLightParam;
        public uint uPlayerEnvIndex;   //0 、1 套
        /// <summary>
        /// Colors are packed ints, each paired with a float intensity, in place of the float arrays
        /// of EDITOR_PLAYER_LIGHT; the env map intensity and saturation below have no field there.
        /// </summary>
        public int nDiffuseColor;
        public float fDiffuseIntensity;
        public int nSpecularColor;
        public float fSpecularIntensity;
        public int nAmbientColor;
        public float fAmbientIntensity;
        public int nSkyLightColor;
        public float fSkyLightIntensity;
        public int nCommonLightColor;
        public float fCommonLightIntensity;

        public float fEnvMapIntensity;
        public float fEnvMapSaturation;

        /// <summary>
        /// The -1 and 1 defaults apply only when at least one argument is passed; new
        /// PLAYER_LIGHT_PARAM() gives 0 for both.
        /// </summary>
        public PLAYER_LIGHT_PARAM(int bDirectionalLightIsEnabled = -1, //是否启动摄像机方向光
            uint uPlayerEnvIndex = 1, //0 1 套实际索引环境信息
            //Diffuse 光
                int nDiffuseColor = 0,
                float fDiffuseIntensity = 0f,
            //Specular 光
                int nSpecularColor = 0,
                float fSpecularIntensity = 0f,
            //Ambient 光
                int nAmbientColor = 0,
                float fAmbientIntensity = 0f,
            //Sky Light
                 int nSkyLightColor = 0,
                 float fSkyLightIntensity = 0f,
            //CommonLight
                 int nCommonLightColor = 0,
                 float fCommonLightIntensity = 0f,
                 float fEnvMapIntensity = 0f,
                 float fEnvMapSaturation = 0f)
        {
            this.bDirectionalLightIsEnabled = bDirectionalLightIsEnabled;
            this.uPlayerEnvIndex = uPlayerEnvIndex;
            this.nDiffuseColor = nDiffuseColor;
            this.fDiffuseIntensity = fDiffuseIntensity;
            this.nSpecularColor = nSpecularColor;
            this.fSpecularIntensity = fSpecularIntensity;
            this.nAmbientColor = nAmbientColor;
            this.fAmbientIntensity = fAmbientIntensity;
            this.nSkyLightColor = nSkyLightColor;
            this.fSkyLightIntensity = fSkyLightIntensity;
            this.nCommonLightColor = nCommonLightColor;
            this.fCommonLightIntensity = fCommonLightIntensity;
            this.fEnvMapIntensity = fEnvMapIntensity;
            this.fEnvMapSaturation = fEnvMapSaturation;

            // The directional light is not a constructor argument and always starts zeroed here.
            this.directionalLightParam = new CAMERA_DIRLIGHT_PARAM();
        }
    }
    //云的编辑器数据结构和参数
    public struct CLOUD_PARAM
    {
        /// <summary>
        /// Flat counterpart of EDITOR_CLOUD_PARAM with the same defaults, except that diffuse and
        /// ambient are packed ints stored as passed, -1 unless given. strName is an ordinary field
        /// here, with no JsonIgnore.
        /// </summary>
        public string strName;
        public string strColorMapPath;
        public string strMaskMapPath;
        public string strBlendColorMapPath; //贴图渐变过渡
        public float fHeight;
        public float fSpeed;
        public float fAngle;
        public float fSize;
        public float fUVRepeat;
        public float fVisibility;
        public float fAlphaRef;
        public float fBlendTexRatio;
        public int nDiffuseColor;
        public int nAmbientColor;
        public int bEnableControlColor;
        public float fTexFactor;

        public CLOUD_PARAM(string strName,
        string strColorMapPath = @"\data\public\Cloud\cloud.tga", string strMaskMapPath = @"\data\public\Cloud\mask.dds", string strBlendColorMapPath = "",
        float fHeight = 80000f, float fSpeed = 0.03f, float fAngle = 0f, float fSize = 500000f,
        float fUVRepeat = 3f, float fVisibility = 1f, float fAlphaRef = 0.5f, float fBlendTexRatio = 0f,
        int nDiffuseColor = -1, int nAmbientColor = -1,
        int bEnableControlColor = 0, float fTexFactor = 1f)
        {
            this.strName = strName;
            this.strColorMapPath = strColorMapPath;
            this.strMaskMapPath = strMaskMapPath;
            this.strBlendColorMapPath = strBlendColorMapPath;
            this.fHeight = fHeight;
            this.fSpeed = fSpeed;
            this.fAngle = fAngle;
            this.fSize = fSize;
            this.fUVRepeat = fUVRepeat;
            this.fVisibility = fVisibility;
            this.fAlphaRef = fAlphaRef;
            this.fBlendTexRatio = fBlendTexRatio;
            this.nDiffuseColor = nDiffuseColor;
            this.nAmbientColor = nAmbientColor;
            this.bEnableControlColor = bEnableControlColor;
            this.fTexFactor = fTexFactor;
        }

        /// <summary>
        /// Same name derivation as the editor version, on strColorMapPath: cloud for the default
        /// path, the whole string when there is neither a separator nor a dot, and
        /// ArgumentOutOfRangeException when the last dot precedes the last separator.
        /// </summary>
        public string GetNameFromPath()
        {
            int nBegin, nEnd;
            int nSlash1 = this.strColorMapPath.LastIndexOf("/");
            int nSlash2 = this.strColorMapPath.LastIndexOf(@"\");
            if (nSlash1 > nSlash2)
                nBegin = nSlash1;
            else
                nBegin = nSlash2;
            nEnd = this.strColorMapPath.LastIndexOf(".");
            if (nBegin < 0)
                nBegin = -1;
            if (nEnd < 0)
                nEnd = this.strColorMapPath.Length;
            nBegin++;
            strName = strColorMapPath.Substring(nBegin, nEnd - nBegin);
            return strName;
        }
    }

    //远山的编辑器数据结构和参数
    public struct FAR_MOUNTAIN_PARAM
    {
        /// <summary>
        /// Flat counterpart of EDITOR_FAR_MOUNTAIN_PARAM with the same defaults, but Color and
        /// FogColor stay packed ints and the up vector stays three floats, defaulting to (0, 1, 0).
        /// </summary>
        public string strName;
        public string strTexturePath;
        public string strBlendTexturePath;
        public float fTexFactor;
        public float fCylinderAngleDegree;
        public float fRadius;
        public float fHeight;
        public float fBotmZPos;
        public float fZRotation;
        public float fTexCordUTiles;
        public int bEnableTexColor;
        public float fFogBlendFactor;
        public float fBotmBlendHeight;
        public float fSpeed;
        public float fBlendTextureRatio;    //0~1    贴图渐变度
        public int Color;
        public int FogColor;
        public float fUpx;
        public float fUpy;
        public float fUpz;


        public FAR_MOUNTAIN_PARAM(string strName,
         string strTexturePath = @"data\public\FarMountain\Texture\farmountain01.tga", string strBlendTexturePath = "",
         int Color = -3038360, int FogColor = -1, float fBlendTextureRatio = 0f,
          float fRadius = 300000f, float fHeight = 50000f, float fZRotation = 0f, float fTexCordUTiles = 15, float fBotmZPos = 0,
          float fCylinderAngleDegree = 360, float fBotmBlendHeight = 0, float fFogBlendFactor = 0, float fTexFactor = 1f, int bEnableTexColor = 0, float fSpeed = 0f,

          float fUpx = 0f, float fUpy = 1f, float fUpz = 0f)
        {
            this.strName = strName;
            this.strTexturePath = strTexturePath;
            this.strBlendTexturePath = strBlendTexturePath;
            this.fBlendTextureRatio = fBlendTextureRatio;
            this.fRadius = fRadius;
            this.fHeight = fHeight;
            this.fZRotation = fZRotation;
            this.fTexCordUTiles = fTexCordUTiles;
            this.fBotmZPos = fBotmZPos;
            this.fCylinderAngleDegree = fCylinderAngleDegree;
            this.fBotmBlendHeight = fBotmBlendHeight;
            this.fFogBlendFactor = fFogBlendFactor;
            this.fTexFactor = fTexFactor;
            this.Color = Color;
            this.FogColor = FogColor;

            this.bEnableTexColor = bEnableTexColor;
            this.fSpeed = fSpeed;

            this.fUpx = fUpx;
            this.fUpy = fUpy;
            this.fUpz = fUpz;
        }
        //名称有texturePath参数的文件名得到
        public string GetNameFromPath()
        {
            // Takes the file name between the later of the last / and the last \ and the last dot.
            // For a/b\c.tga the backslash wins at 3 and the dot is at 5, so Substring(4, 1) gives
            // c, which also lands in strName.
            int nBegin, nEnd;
            int nSlash1 = this.strTexturePath.LastIndexOf("/");
            int nSlash2 = this.strTexturePath.LastIndexOf(@"\");
            if (nSlash1 > nSlash2)
                nBegin = nSlash1;
            else
                nBegin = nSlash2;
            nEnd = this.strTexturePath.LastIndexOf(".");
            if (nBegin < 0)
                nBegin = -1;
            if (nEnd < 0)
                nEnd = this.strTexturePath.Length;
            nBegin++;
            strName = strTexturePath.Substring(nBegin, nEnd - nBegin);
            return strName;
        }
    }

    //风参数
    public struct WIND_PARAM
    {
        /// <summary>
        /// Flat wind settings: unlike EDITOR_WIND_PARAM, the random and gusting settings are
        /// inlined as scalars and the direction as three floats.
        /// </summary>
        public float fSeasonTime;
        // RandomWind
        public int nEnableRandomWind;
        public float fWindStrengthDisturbRatio;
        public float fWindStrengthDisturbFreq;
        public float fWindDirDisturb;
        public float fWindDirDisturbFreq;

        // 阵风
        public int nEnableGustingWind;
        public float fGustingWindLifeTime;
        public float fGustingWindSpaceTime;
        public float fGustingWindBlendTime;
        public int nEnableRandomLifeTime;

        public int bEnableWind;
        public float fWindStrength; //范围从1到10
        public float fWindDirx;
        public float fWindDiry;
        public float fWindDirz;
        public int bEnableGusting;

        /// <summary>
        /// Every value but nEnableRandomLifeTime must be passed; fSeasonTime is not an argument and
        /// always starts at 0. A bare new WIND_PARAM() gives all zeros, including bEnableWind and
        /// fWindStrength.
        /// </summary>
        public WIND_PARAM(
        int nEnableRandomWind,
        float fWindStrengthDisturbRatio,
        float fWindStrengthDisturbFreq,
        float fWindDirDisturb,
        float fWindDirDisturbFreq,
        int nEnableGustingWind,
        float fGustingWindLifeTime,
        float fGustingWindSpaceTime,
        float fGustingWindBlendTime,
        int bEnableWind,
        float fWindStrength,
        float fWindDirx,
        float fWindDiry,
        float fWindDirz,
        int bEnableGusting,
        int nEnableRandomLifeTime = 0)
        {
            this.fSeasonTime = 0;
            this.nEnableRandomWind = nEnableRandomWind;
            this.fWindStrengthDisturbRatio = fWindStrengthDisturbRatio;
            this.fWindStrengthDisturbFreq = fWindStrengthDisturbFreq;
            this.fWindDirDisturb = fWindDirDisturb;
            this.fWindDirDisturbFreq = fWindDirDisturbFreq;
            this.nEnableGustingWind = nEnableGustingWind;
            this.fGustingWindLifeTime = fGustingWindLifeTime;
            this.fGustingWindSpaceTime = fGustingWindSpaceTime;
            this.fGustingWindBlendTime = fGustingWindBlendTime;
            this.nEnableRandomLifeTime = nEnableRandomLifeTime;
            this.bEnableWind = bEnableWind;
            this.fWindStrength = fWindStrength;
            this.fWindDirx = fWindDirx;
            this.fWindDiry = fWindDiry;
            this.fWindDirz = fWindDirz;
            this.bEnableGusting = bEnableGusting;
        }
    }
}
