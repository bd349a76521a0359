/*
 * Converts environment settings between the engine's descriptor objects from MovieEngineCLR and
 * the editor's parameter structures, in both directions, one method pair per settings group. Each
 * descriptor stores a color as one packed 32-bit ARGB integer, and each editor structure stores it
 * as a four-float array in r, g, b, a order. Every color conversion goes through Int2Color and
 * Color2Int. Many engine booleans become 0/1 integers on the editor side, and the return trip
 * treats only exactly 1 as true. Each converter builds a new target object and copies fields
 * across, and no state is kept between calls.
 */
using System;
using MovieEngineCLR;
using MovieEditor.Environment;

namespace MovieEditor.Environment
{	
	/// <summary>
	/// Holds only static conversion helpers, so callers use it without creating an instance.
	/// </summary>
	public class KEnvTypeUtil
	{		
		/// <summary>
		/// Unpacks an ARGB integer (alpha in the top byte, blue in the low byte) into a new
		/// four-element array ordered red, green, blue, alpha, with each channel scaled to the
		/// range 0 to 1.
		/// </summary>
		public static float[] Int2Color(int nColor)
		{
			float[] color = new float[4];
			// The hex masks are unsigned literals, so each expression is evaluated as a long and
			// every channel lands in 0..255. This holds even when nColor is negative, which
			// happens whenever alpha is 128 or more: 0x80FF4000 still yields alpha 128.
			float a = (float)((nColor & 0xff000000) >> 24);
			float r = (float)((nColor & 0x00ff0000) >> 16);
			float g = (float)((nColor & 0x0000ff00) >> 8);
			float b = (float)((nColor & 0x000000ff));

			// Dividing by 255 maps 0 to 0.0 and 255 to 1.0. For 0x80FF4000 this gives a≈0.502,
			// r=1.0, g≈0.251 and b=0.0.
			a = (float)a / (float)0xff;
			r = (float)r / (float)0xff;
			g = (float)g / (float)0xff;
			b = (float)b / (float)0xff;

			// The packed order is a,r,g,b, but the array is r,g,b,a. Color2Int reads it back with
			// the same index layout, with alpha at index 3.
			color[0] = r;
			color[1] = g;
			color[2] = b;
			color[3] = a;

			return color;
		}

		/// <summary>
		/// Packs an r,g,b,a float array back into one ARGB integer, reversing Int2Color. Each
		/// channel is scaled by 255, truncated and masked to one byte.
		/// </summary>
		public static int Color2Int(float[] color)
		{
			// Any array that is not exactly four long packs to 0, with every channel zero
			// including alpha. A null array is not guarded here, so reading Length throws.
			if (color.Length != 4)
			{
				return 0;
			}

			// The int casts below truncate toward zero instead of rounding. For example, 0.5 gives
			// 127.5 and then 127, and 1.0 gives 255. A float product that lands just under a whole
			// number drops one step, so a round trip through Int2Color can come back one lower.
			float a = (float)color[3] * (float)0xff;
			float r = (float)color[0] * (float)0xff;
			float g = (float)color[1] * (float)0xff;
			float b = (float)color[2] * (float)0xff;

			// The & 0xff mask keeps only the low byte, and out-of-range values are not clamped.
			// 1.2 becomes 306, which masks to 50, and -0.1 becomes -25, which masks to 231. An
			// alpha of 128 or more shifted left by 24 sets the sign bit, so the result is
			// negative, matching what Int2Color accepts.
			return ((int)(a) & 0x000000ff) << 24 | ((int)(r) & 0x000000ff) << 16 | ((int)(g) & 0x000000ff) << 8 | ((int)(b) & 0x000000ff);
		}

		/// <summary>
		/// Copies a cloud descriptor into the editor's cloud structure. Texture paths and scalar
		/// settings carry over directly, and only the colors and the control-color flag change
		/// form.
		/// </summary>
		public static EDITOR_CLOUD_PARAM CloudParam2Editor(EnvCloudDescCLR cloudDesc)
		{
			EDITOR_CLOUD_PARAM param = new EDITOR_CLOUD_PARAM();
			param.colorMapPath = cloudDesc.strColorMapPath;
			param.blendColorMapPath = cloudDesc.strBlendColorMapPath;
			param.maskMapPath = cloudDesc.strMaskMapPath;
			param.height = cloudDesc.fHeight;
			param.speed = cloudDesc.fSpeed;
			param.angle = cloudDesc.fAngle;
			param.size = cloudDesc.fSize;
			param.uvRepeat = cloudDesc.fUVRepeat;
			param.visibility = cloudDesc.fVisibility;
			param.alphaRef = cloudDesc.fAlphaRef;
			param.blendTexRatio = cloudDesc.fBlendTexRatio;
			// Each call to Int2Color creates a new array, so the diffuse and ambient colors never
			// share storage.
			param.diffuseColor = KEnvTypeUtil.Int2Color(cloudDesc.nDiffuseColor);
			param.ambientColor = KEnvTypeUtil.Int2Color(cloudDesc.nAmbientColor);
			// The editor keeps this flag as an integer, with true stored as 1 and false as 0.
			param.enableControlColor = cloudDesc.bEnableControlColor ? 1 : 0;
			param.texFactor = cloudDesc.fTexFactor;
			return param;
		}

		/// <summary>
		/// Reverse of CloudParam2Editor. It builds a new engine cloud descriptor from the editor
		/// fields.
		/// </summary>
		public static EnvCloudDescCLR Editor2CloudParam(EDITOR_CLOUD_PARAM parameter)
		{
			EnvCloudDescCLR clodDesc = new EnvCloudDescCLR();
			clodDesc.strColorMapPath = parameter.colorMapPath;
			clodDesc.strBlendColorMapPath = parameter.blendColorMapPath;
			clodDesc.strMaskMapPath = parameter.maskMapPath;
			clodDesc.fHeight = parameter.height;
			clodDesc.fSpeed = parameter.speed;
			clodDesc.fAngle = parameter.angle;
			clodDesc.fSize = parameter.size;
			clodDesc.fUVRepeat = parameter.uvRepeat;
			clodDesc.fVisibility = parameter.visibility;
			clodDesc.fAlphaRef = parameter.alphaRef;
			clodDesc.fBlendTexRatio = parameter.blendTexRatio;
			// Both color arrays must be non-null, since Color2Int reads their Length. An array
			// whose length is not four packs to 0.
			clodDesc.nDiffuseColor = KEnvTypeUtil.Color2Int(parameter.diffuseColor);
			clodDesc.nAmbientColor = KEnvTypeUtil.Color2Int(parameter.ambientColor);
			// Only the value 1 counts as enabled. Any other integer, such as 2 or -1, turns the
			// flag off.
			clodDesc.bEnableControlColor = (parameter.enableControlColor == 1) ? true : false;
			clodDesc.fTexFactor = parameter.texFactor;
			return clodDesc;
		}

		/// <summary>
		/// Copies the far-mountain descriptor into the editor structure. The texture-color flag
		/// becomes 0/1, and both colors are unpacked into float arrays.
		/// </summary>
		public static EDITOR_FAR_MOUNTAIN_PARAM FarMountainParam2Editor(EnvFarMountainDescCLR farMountainDesc)
		{
			EDITOR_FAR_MOUNTAIN_PARAM param = new EDITOR_FAR_MOUNTAIN_PARAM();
			param.texturePath = farMountainDesc.strTexturePath;
			param.blendTexturePath = farMountainDesc.strBlendTexturePath;
			param.texFactor = farMountainDesc.fTexFactor;
			param.cylinderAngleDegree = farMountainDesc.fCylinderAngleDegree;
			param.radius = farMountainDesc.fRadius;
			param.height = farMountainDesc.fHeight;
			param.botmZPos = farMountainDesc.fBotmZPos;
			param.zRotation = farMountainDesc.fZRotation;
			param.texCordUTiles = farMountainDesc.fTexCordUTiles;
			param.enableTexColor = (farMountainDesc.bEnableTexColor == true) ? 1 : 0;
			param.fogBlendFactor = farMountainDesc.fFogBlendFactor;
			param.botmBlendHeight = farMountainDesc.fBotmBlendHeight;
			param.speed = farMountainDesc.fSpeed;
			param.blendTextureRatio = farMountainDesc.fBlendTextureRatio;
			param.color = KEnvTypeUtil.Int2Color(farMountainDesc.nColor);
			param.fogColor = KEnvTypeUtil.Int2Color(farMountainDesc.nFogColor);
			// The up field is assigned as-is, with no per-element conversion, unlike the colors
			// above.
			param.up = farMountainDesc.fArrUp;

			return param;
		}

		/// <summary>
		/// Reverse of FarMountainParam2Editor. It packs the color and fog color back into integers
		/// and turns the texture-color flag back into a boolean.
		/// </summary>
		public static EnvFarMountainDescCLR Editor2FarMountainParam(EDITOR_FAR_MOUNTAIN_PARAM parameters)
		{
			EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
			farMountainDesc.strTexturePath = parameters.texturePath;
			farMountainDesc.strBlendTexturePath = parameters.blendTexturePath;
			farMountainDesc.fTexFactor = parameters.texFactor;
			farMountainDesc.fCylinderAngleDegree = parameters.cylinderAngleDegree;
			farMountainDesc.fRadius = parameters.radius;
			farMountainDesc.fHeight = parameters.height;
			farMountainDesc.fBotmZPos = parameters.botmZPos;
			farMountainDesc.fZRotation = parameters.zRotation;
			farMountainDesc.fTexCordUTiles = parameters.texCordUTiles;
			// As elsewhere, only exactly 1 becomes true.
			farMountainDesc.bEnableTexColor = (parameters.enableTexColor == 1) ? true : false;
			farMountainDesc.fFogBlendFactor = parameters.fogBlendFactor;
			farMountainDesc.fBotmBlendHeight = parameters.botmBlendHeight;
			farMountainDesc.fSpeed = parameters.speed;
			farMountainDesc.fBlendTextureRatio = parameters.blendTextureRatio;
			farMountainDesc.nColor = KEnvTypeUtil.Color2Int(parameters.color);
			farMountainDesc.nFogColor = KEnvTypeUtil.Color2Int(parameters.fogColor);
			farMountainDesc.fArrUp = parameters.up;

			return farMountainDesc;
		}

		/// <summary>
		/// Copies the lens-flare sheet settings, which are the texture, the tile counts in X and Y,
		/// visibility, bound and dummy lens size, into the editor structure. The engine's
		/// strTextureName feeds the editor's lensflareDescTexturePath.
		/// </summary>
		public static EDITOR_LENSFLARE_PARAM LensFlareParam2Editor(EnvLensFlareDescCLR lensFlareDesc)
		{
			EDITOR_LENSFLARE_PARAM param = new EDITOR_LENSFLARE_PARAM();
			param.lensflareDescTexturePath = lensFlareDesc.strTextureName;
			param.lensflareDescTexNumX = lensFlareDesc.nTexNumX;
			param.lensflareDescTexNumY = lensFlareDesc.nTexNumY;
			param.lensflareDescVisibility = lensFlareDesc.fVisibility;
			param.lensflareDescBound = lensFlareDesc.fBound;
			param.lensflareDescDummyLenSize = lensFlareDesc.fDummyLenSize;

			return param;
		}

		/// <summary>
		/// Reverse of LensFlareParam2Editor. Unlike most converters here, it also replaces a
		/// missing texture name before returning.
		/// </summary>
		public static EnvLensFlareDescCLR Editor2LensFlareParam(EDITOR_LENSFLARE_PARAM parameters)
		{
			EnvLensFlareDescCLR lensFlareDesc = new EnvLensFlareDescCLR();
			lensFlareDesc.strTextureName = parameters.lensflareDescTexturePath;
			lensFlareDesc.nTexNumX = parameters.lensflareDescTexNumX;
			lensFlareDesc.nTexNumY = parameters.lensflareDescTexNumY;
			lensFlareDesc.fVisibility = parameters.lensflareDescVisibility;
			lensFlareDesc.fBound = parameters.lensflareDescBound;
			lensFlareDesc.fDummyLenSize = parameters.lensflareDescDummyLenSize;

			// A null path from the editor becomes string.Empty, so the returned descriptor always
			// carries a non-null texture name.
			if (lensFlareDesc.strTextureName == null)
			{
				lensFlareDesc.strTextureName = string.Empty;
			}

			return lensFlareDesc;
		}

		/// <summary>
		/// Converts one flare element, made of its tile index in X and Y, height, size and rate,
		/// into the editor form. This is a plain field-by-field copy with no type changes.
		/// </summary>
		public static EDITOR_LENSFLARE LensFlare2Editor(EnvLensFlareCLR lensFlareClr)
		{
			EDITOR_LENSFLARE editorLensFlare = new EDITOR_LENSFLARE();
			editorLensFlare.lensflareIndexX = lensFlareClr.nIndexX;
			editorLensFlare.lensflareIndexY = lensFlareClr.nIndexY;
			editorLensFlare.lensflareHeight = lensFlareClr.fHeight;
			editorLensFlare.lensflareSize = lensFlareClr.fSize;
			editorLensFlare.lensflareRate = lensFlareClr.fRate;

			return editorLensFlare;
		}

		/// <summary>
		/// Reverse of LensFlare2Editor. It copies the same five fields back into a new engine flare
		/// element.
		/// </summary>
		public static EnvLensFlareCLR Editor2LensFlare(EDITOR_LENSFLARE editorLensFlare)
		{
			EnvLensFlareCLR lensFlareClr = new EnvLensFlareCLR();
			lensFlareClr.nIndexX = editorLensFlare.lensflareIndexX;
			lensFlareClr.nIndexY = editorLensFlare.lensflareIndexY;
			lensFlareClr.fHeight = editorLensFlare.lensflareHeight;
			lensFlareClr.fSize = editorLensFlare.lensflareSize;
			lensFlareClr.fRate = editorLensFlare.lensflareRate;

			return lensFlareClr;
		}

		/// <summary>
		/// Copies wind settings into the editor structure, including the nested random-wind and
		/// gusting-wind groups. Unlike the cloud and weather converters, every flag here is copied
		/// unchanged in both directions.
		/// </summary>
		public static EDITOR_WIND_PARAM WindParam2Editor(EnvWindDescCLR windDesc)
		{
			EDITOR_WIND_PARAM param = new EDITOR_WIND_PARAM();
			// The enable fields are passed through as-is, with no 0/1 or boolean conversion, so
			// whatever values the engine holds reach the editor unchanged.
			param.randomWind.enableRandomWind = windDesc.randomWind.nEnableRandomWind;
			param.randomWind.windStrengthDisturbRatio = windDesc.randomWind.fWindStrengthDisturbRatio;
			param.randomWind.windStrengthDisturbFreq = windDesc.randomWind.fWindStrengthDisturbFreq;
			param.randomWind.windDirDisturb = windDesc.randomWind.fWindDirDisturb;
			param.randomWind.windDirDisturbFreq = windDesc.randomWind.fWindDirDisturbFreq;
			param.gustingWind.enableGustingWind = windDesc.gustingWind.nEnableGustingWind;
			param.gustingWind.gustingWindLifeTime = windDesc.gustingWind.fGustingWindLifeTime;
			param.gustingWind.gustingWindSpaceTime = windDesc.gustingWind.fGustingWindSpaceTime;
			param.gustingWind.gustingWindBlendTime = windDesc.gustingWind.fGustingWindBlendTime;
			param.gustingWind.enableRandomLifeTime = windDesc.gustingWind.nEnableRandomLifeTime;
			// The top-level enable flag, strength, clothing adaption, wind direction and gusting
			// switch follow the nested groups as direct copies.
			param.enableWind = windDesc.bEnableWind;
			param.windStrength = windDesc.fWindStrength;
			param.clothingWindAdaption = windDesc.fClothingWindAdaption;
			param.windDirection = windDesc.vWindDirection;
			param.enableGusting = windDesc.nEnableGusting;

			return param;
		}

		/// <summary>
		/// Reverse of WindParam2Editor. It fills the nested random-wind and gusting-wind groups of
		/// a new descriptor field by field.
		/// </summary>
		public static EnvWindDescCLR Editor2WindParam(EDITOR_WIND_PARAM parameters)
		{
			EnvWindDescCLR windDesc = new EnvWindDescCLR();
			windDesc.randomWind.nEnableRandomWind = parameters.randomWind.enableRandomWind;
			windDesc.randomWind.fWindStrengthDisturbRatio = parameters.randomWind.windStrengthDisturbRatio;
			windDesc.randomWind.fWindStrengthDisturbFreq = parameters.randomWind.windStrengthDisturbFreq;
			windDesc.randomWind.fWindDirDisturb = parameters.randomWind.windDirDisturb;
			windDesc.randomWind.fWindDirDisturbFreq = parameters.randomWind.windDirDisturbFreq;
			windDesc.gustingWind.nEnableGustingWind = parameters.gustingWind.enableGustingWind;
			windDesc.gustingWind.fGustingWindLifeTime = parameters.gustingWind.gustingWindLifeTime;
			windDesc.gustingWind.fGustingWindSpaceTime = parameters.gustingWind.gustingWindSpaceTime;
			windDesc.gustingWind.fGustingWindBlendTime = parameters.gustingWind.gustingWindBlendTime;
			windDesc.gustingWind.nEnableRandomLifeTime = parameters.gustingWind.enableRandomLifeTime;
			windDesc.bEnableWind = parameters.enableWind;
			windDesc.fWindStrength = parameters.windStrength;
			windDesc.fClothingWindAdaption = parameters.clothingWindAdaption;
			windDesc.vWindDirection = parameters.windDirection;
			windDesc.nEnableGusting = parameters.enableGusting;

			return windDesc;
		}

		/// <summary>
		/// Converts the weather descriptor to editor form. The seven boolean switches become 0/1
		/// integers, the rain color is unpacked, and every other field, including the texture list
		/// and material file, is copied directly.
		/// </summary>
		public static EDITOR_WEATHER_PARAM WeatherParam2Editor(EnvWeatherDescCLR weatherDesc)
		{
			EDITOR_WEATHER_PARAM param = new EDITOR_WEATHER_PARAM();
			// The integer 1 means on and 0 means off for each switch in this block.
			// Editor2WeatherParam reads them back by comparing with 1.
			param.enable = weatherDesc.bEnable ? 1 : 0;
			param.enableSnowCover = weatherDesc.bEnableSnowCover ? 1 : 0;
			param.enableSplash = weatherDesc.bEnableSplash ? 1 : 0;
			param.enableWaterDrop = weatherDesc.bEnableWaterDrop ? 1 : 0;
			param.enableDropShockWave = weatherDesc.bEnableDropShockWave ? 1 : 0;
			param.useNew = weatherDesc.bUseNew ? 1 : 0;
			param.useMaterial = weatherDesc.bUseMaterial ? 1 : 0;
			param.density = weatherDesc.fDensity;
			param.densityGate = weatherDesc.fDensityGate;
			param.speed = weatherDesc.fSpeed;
			param.speedGate = weatherDesc.fSpeedGate;
			param.length = weatherDesc.fLength;
			param.width = weatherDesc.fWidth;
			param.alpha = weatherDesc.fAlpha;
			param.wind = weatherDesc.fWind;
			param.brightnessPercent = weatherDesc.fBrightNessPercent;
			// The engine's strParticleTexture is stored in the editor field spelled
			// strParticalTexture, and the reverse converter maps it back the same way.
			param.strParticalTexture = weatherDesc.strParticleTexture;
			param.eType = weatherDesc.eType;
			param.splashAlpha = weatherDesc.fSplashAlpha;
			param.splashScale = weatherDesc.fSplashScale;
			param.rainColor = KEnvTypeUtil.Int2Color(weatherDesc.nRainColor);
			// The rain texture list is copied as-is. Nothing here checks its contents or length.
			param.arrStrRainTexture = weatherDesc.arrStrRainTexture;
			param.strMaterialFile = weatherDesc.strMaterialFile;
			param.waterWaveIntensity = weatherDesc.fWaterWaveIntensity;
			param.rainRippleIntensity = weatherDesc.fRainRippleIntensity;
			param.windScale = weatherDesc.fWindScale;

			return param;
		}

		/// <summary>
		/// Reverse of WeatherParam2Editor. It rebuilds a new descriptor and treats a missing rain
		/// texture list differently from the other fields.
		/// </summary>
		public static EnvWeatherDescCLR Editor2WeatherParam(EDITOR_WEATHER_PARAM parameters)
		{
			EnvWeatherDescCLR weatherDesc = new EnvWeatherDescCLR();
			// Each switch becomes true only when the editor value equals exactly 1.
			weatherDesc.bEnable = (parameters.enable == 1) ? true : false;
			weatherDesc.bEnableSnowCover = (parameters.enableSnowCover == 1) ? true : false;
			weatherDesc.bEnableSplash = (parameters.enableSplash == 1) ? true : false;
			weatherDesc.bEnableWaterDrop = (parameters.enableWaterDrop == 1) ? true : false;
			weatherDesc.bEnableDropShockWave = (parameters.enableDropShockWave == 1) ? true : false;
			weatherDesc.bUseNew = (parameters.useNew == 1) ? true : false;
			weatherDesc.bUseMaterial = (parameters.useMaterial == 1) ? true : false;
			weatherDesc.fDensity = parameters.density;
			weatherDesc.fDensityGate = parameters.densityGate;
			weatherDesc.fSpeed = parameters.speed;
			weatherDesc.fSpeedGate = parameters.speedGate;
			weatherDesc.fLength = parameters.length;
			weatherDesc.fWidth = parameters.width;
			weatherDesc.fAlpha = parameters.alpha;
			weatherDesc.fWind = parameters.wind;
			weatherDesc.fBrightNessPercent = parameters.brightnessPercent;
			weatherDesc.strParticleTexture = parameters.strParticalTexture;
			weatherDesc.eType = parameters.eType;
			weatherDesc.fSplashAlpha = parameters.splashAlpha;
			weatherDesc.fSplashScale = parameters.splashScale;
			weatherDesc.nRainColor = KEnvTypeUtil.Color2Int(parameters.rainColor);
			weatherDesc.fWaterWaveIntensity = parameters.waterWaveIntensity;
			weatherDesc.fRainRippleIntensity = parameters.rainRippleIntensity;
			weatherDesc.fWindScale = parameters.windScale;

			// A null texture list from the editor is not copied, so the new descriptor keeps
			// whatever its own constructor placed in arrStrRainTexture.
			if (parameters.arrStrRainTexture != null)
			{
				weatherDesc.arrStrRainTexture = parameters.arrStrRainTexture;
			}
			// Unlike the texture list, the material file path is assigned even when it is null.
			weatherDesc.strMaterialFile = parameters.strMaterialFile;

			return weatherDesc;
		}

		/// <summary>
		/// Unpacks the three sky-box gradient colors, top, middle and bottom, and copies the band
		/// percentages and the two blend percentages into the editor structure.
		/// </summary>
		public static EDITOR_SKYBOX_PARAM SkyBoxParam2Editor(EnvSkyBoxDescCLR skyBoxDesc)
		{
			EDITOR_SKYBOX_PARAM param = new EDITOR_SKYBOX_PARAM();
			param.topColor = KEnvTypeUtil.Int2Color(skyBoxDesc.nTopColor);
			param.midColor = KEnvTypeUtil.Int2Color(skyBoxDesc.nMidColor);
			param.botmColor = KEnvTypeUtil.Int2Color(skyBoxDesc.nBotmColor);
			param.topPercent = skyBoxDesc.fTopPercent;
			param.midPercent = skyBoxDesc.fMidPercent;
			param.botmPercent = skyBoxDesc.fBotmPercent;
			// The engine's underscore names fTop_MidBlendPercent and fMid_BotmBlendPercent
			// correspond to topMidBlendPercent and midBotmBlendPercent here.
			param.topMidBlendPercent = skyBoxDesc.fTop_MidBlendPercent;
			param.midBotmBlendPercent = skyBoxDesc.fMid_BotmBlendPercent;

			return param;
		}

		/// <summary>
		/// Reverse of SkyBoxParam2Editor. It packs the three gradient colors back into integers,
		/// and none of them is null-checked.
		/// </summary>
		public static EnvSkyBoxDescCLR Editor2SkyBoxParam(EDITOR_SKYBOX_PARAM parameters)
		{
			EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
			skyBoxDesc.nTopColor = KEnvTypeUtil.Color2Int(parameters.topColor);
			skyBoxDesc.nMidColor = KEnvTypeUtil.Color2Int(parameters.midColor);
			skyBoxDesc.nBotmColor = KEnvTypeUtil.Color2Int(parameters.botmColor);
			skyBoxDesc.fTopPercent = parameters.topPercent;
			skyBoxDesc.fMidPercent = parameters.midPercent;
			skyBoxDesc.fBotmPercent = parameters.botmPercent;
			skyBoxDesc.fTop_MidBlendPercent = parameters.topMidBlendPercent;
			skyBoxDesc.fMid_BotmBlendPercent = parameters.midBotmBlendPercent;

			return skyBoxDesc;
		}

        /// <summary>
        /// Converts the global light descriptor to editor form. The direction is copied as-is, the
        /// five colors are unpacked, and the five intensities are copied.
        /// </summary>
        public static EDITOR_GLOBAL_LIGHT_PARAM GlobalLightParam2Editor(EnvGlobalLightDescCLR lightDesc)
        {
            EDITOR_GLOBAL_LIGHT_PARAM param = new EDITOR_GLOBAL_LIGHT_PARAM();
            param.dir = lightDesc.fDir;
            // Each color field is cast to int before unpacking. Int2Color handles the top bit
            // correctly, so colors with high alpha survive the cast.
            param.diffuse = KEnvTypeUtil.Int2Color((int)lightDesc.nDiffuseColor);
            param.specular = KEnvTypeUtil.Int2Color((int)lightDesc.nSpecularColor);
            param.diffuseIntensity = lightDesc.fDiffuseIntensity;
            param.specularIntensity = lightDesc.fSpecularIntensity;
            param.ambientColor = KEnvTypeUtil.Int2Color((int)lightDesc.nAmbientColor);
            param.skyLightColor = KEnvTypeUtil.Int2Color((int)lightDesc.nSkylightColor);
            param.commonLightColor = KEnvTypeUtil.Int2Color((int)lightDesc.nCommonlightColor);
            param.ambientIntensity = lightDesc.fAmbientIntensity;
            param.skyLightIntensity = lightDesc.fSkylightIntensity;
            param.commonLightIntensity = lightDesc.fCommonlightIntensity;
            return param;
        }

        /// <summary>
        /// Reverse of GlobalLightParam2Editor. It tolerates missing arrays: a null direction or
        /// color never reaches Color2Int.
        /// </summary>
        public static EnvGlobalLightDescCLR Editor2GlobalLightParam(EDITOR_GLOBAL_LIGHT_PARAM parameters)
        {
            EnvGlobalLightDescCLR lightDesc = new EnvGlobalLightDescCLR();
            // A null direction is replaced by a new three-element array, which starts as all
            // zeros.
            if (parameters.dir == null)
            {
                lightDesc.fDir = new float[3];
            }
            else
            {
                lightDesc.fDir = parameters.dir;
            }
            // A null color array is skipped, so the matching descriptor color keeps the default
            // that the new descriptor gave it. The same rule applies to the four other colors
            // below.
            if (parameters.diffuse != null)
            {
                lightDesc.nDiffuseColor = KEnvTypeUtil.Color2Int(parameters.diffuse);
            }
            if (parameters.specular != null)
            {
                lightDesc.nSpecularColor = KEnvTypeUtil.Color2Int(parameters.specular);
            }
            lightDesc.fDiffuseIntensity = parameters.diffuseIntensity;
            lightDesc.fSpecularIntensity = parameters.specularIntensity;
            if (parameters.ambientColor != null)
            {
                lightDesc.nAmbientColor = KEnvTypeUtil.Color2Int(parameters.ambientColor);
            }
            if (parameters.skyLightColor != null)
            {
                lightDesc.nSkylightColor = KEnvTypeUtil.Color2Int(parameters.skyLightColor);
            }
            if (parameters.commonLightColor != null)
            {
                lightDesc.nCommonlightColor = KEnvTypeUtil.Color2Int(parameters.commonLightColor);
            }
            lightDesc.fAmbientIntensity = parameters.ambientIntensity;
            lightDesc.fSkylightIntensity = parameters.skyLightIntensity;
            lightDesc.fCommonlightIntensity = parameters.commonLightIntensity;
            return lightDesc;
        }

        /// <summary>
        /// Converts the player light descriptor to editor form. It unpacks five colors (diffuse,
        /// specular, ambient, sky light and common light), each paired with its intensity.
        /// </summary>
        public static EDITOR_PLAYER_LIGHT PlayerLightParam2Editor(EnvPlayerLightDescCLR playerLightDesc)
        {
            EDITOR_PLAYER_LIGHT param = new EDITOR_PLAYER_LIGHT();
            param.diffuse = KEnvTypeUtil.Int2Color((int)playerLightDesc.nDiffuseColor);
            param.diffuseIntensity = playerLightDesc.fDiffuseIntensity;
            param.specular = KEnvTypeUtil.Int2Color((int)playerLightDesc.nSpecularColor);
            param.specularIntensity = playerLightDesc.fSpecularIntensity;
            param.ambientColor = KEnvTypeUtil.Int2Color((int)playerLightDesc.nAmbientColor);
            param.ambientIntensity = playerLightDesc.fAmbientIntensity;
            param.skyLightColor = KEnvTypeUtil.Int2Color((int)playerLightDesc.nSkyLightColor);
            param.skyLightIntensity = playerLightDesc.fSkyLightIntensity;
            param.commonLightColor = KEnvTypeUtil.Int2Color((int)playerLightDesc.nCommonLightColor);
            param.commonLightIntensity = playerLightDesc.fCommonLightIntensity;
            return param;
        }

        /// <summary>
        /// Reverse of PlayerLightParam2Editor. Unlike Editor2GlobalLightParam, it does no null
        /// checks.
        /// </summary>
        public static EnvPlayerLightDescCLR Editor2PlayerLightParam(EDITOR_PLAYER_LIGHT parameters)
        {
            EnvPlayerLightDescCLR playerLightDesc = new EnvPlayerLightDescCLR();
            // All five color arrays go straight to Color2Int, so each must be non-null, or the
            // Length check there throws. An array whose length is not four packs to 0.
            playerLightDesc.nDiffuseColor = KEnvTypeUtil.Color2Int(parameters.diffuse);
            playerLightDesc.fDiffuseIntensity = parameters.diffuseIntensity;
            playerLightDesc.nSpecularColor = KEnvTypeUtil.Color2Int(parameters.specular);
            playerLightDesc.fSpecularIntensity = parameters.specularIntensity;
            playerLightDesc.nAmbientColor = KEnvTypeUtil.Color2Int(parameters.ambientColor);
            playerLightDesc.fAmbientIntensity = parameters.ambientIntensity;
            playerLightDesc.nSkyLightColor = KEnvTypeUtil.Color2Int(parameters.skyLightColor);
            playerLightDesc.fSkyLightIntensity = parameters.skyLightIntensity;
            playerLightDesc.nCommonLightColor = KEnvTypeUtil.Color2Int(parameters.commonLightColor);
            playerLightDesc.fCommonLightIntensity = parameters.commonLightIntensity;
            return playerLightDesc;
        }

        /// <summary>
        /// Converts the camera directional light descriptor to editor form. It unpacks the base
        /// color and copies the intensity, radius, length and the two attenuation starts.
        /// </summary>
        public static EDITOR_CAMERA_DIRLIGHT CameraDirLightParam2Editor(EnvCameraDirLightDescCLR cameraDirLightDesc)
        {
            EDITOR_CAMERA_DIRLIGHT param = new EDITOR_CAMERA_DIRLIGHT();
            // The enable value stays an integer on both sides and is copied without any 0/1
            // conversion.
            param.enable = cameraDirLightDesc.nEnable;
            param.baseColor = KEnvTypeUtil.Int2Color((int)cameraDirLightDesc.nBaseColor);
            param.intensity = cameraDirLightDesc.fIntensity;
            param.radius = cameraDirLightDesc.fRadius;
            param.length = cameraDirLightDesc.fLength;
            param.radialAttenuationStart = cameraDirLightDesc.fRadialAttenuationStart;
            param.axialAttenuationStart = cameraDirLightDesc.fAxialAttenuationStart;
            return param;
        }

        /// <summary>
        /// Reverse of CameraDirLightParam2Editor. The base color must be a non-null array for
        /// Color2Int.
        /// </summary>
        public static EnvCameraDirLightDescCLR Editor2CameraDirLightParam(EDITOR_CAMERA_DIRLIGHT parameters)
        {
            EnvCameraDirLightDescCLR cameraDirLightDesc = new EnvCameraDirLightDescCLR();
            cameraDirLightDesc.nEnable = parameters.enable;
            cameraDirLightDesc.nBaseColor = KEnvTypeUtil.Color2Int(parameters.baseColor);
            cameraDirLightDesc.fIntensity = parameters.intensity;
            cameraDirLightDesc.fRadius = parameters.radius;
            cameraDirLightDesc.fLength = parameters.length;
            cameraDirLightDesc.fRadialAttenuationStart = parameters.radialAttenuationStart;
            cameraDirLightDesc.fAxialAttenuationStart = parameters.axialAttenuationStart;
            return cameraDirLightDesc;
        }

        /// <summary>
        /// Builds a camera spot light descriptor from the editor structure. Only the base color
        /// changes form; the boolean switches, shadow settings, texture size and light-shape values
        /// are copied directly.
        /// </summary>
        public static EnvCameraSpotLightDescCLR Editor2CameraSpotLightParam(EDITOR_CAMERA_SPOT_LIGHT parameters)
        {
            EnvCameraSpotLightDescCLR cameraSpotLightDesc = new EnvCameraSpotLightDescCLR();
            // Both sides store these switches as the same kind of value, so they are assigned
            // without the == 1 test used for the cloud and weather flags.
            cameraSpotLightDesc.bEnable = parameters.enable;
            cameraSpotLightDesc.nBaseColor = KEnvTypeUtil.Color2Int(parameters.baseColor);
            cameraSpotLightDesc.fSpotLightLength = parameters.spotLightLength;
            cameraSpotLightDesc.fRotationMin = parameters.rotationMin;
            cameraSpotLightDesc.fIntensityMax = parameters.intensityMax;
            cameraSpotLightDesc.fIntensityMin = parameters.intensityMin;
            cameraSpotLightDesc.bCastShadow = parameters.enableCastShadow;
            cameraSpotLightDesc.bDynamic = parameters.enableDynamic;
            cameraSpotLightDesc.bCastOITShadow = parameters.castOITShadow;
            cameraSpotLightDesc.bForPlayer = parameters.enableForPlayer;
            cameraSpotLightDesc.bForScene = parameters.enableForScene;
            cameraSpotLightDesc.bShadowSharpen = parameters.enableShadowSharpen;
            cameraSpotLightDesc.fSourceRadius = parameters.sourceRadius;
            cameraSpotLightDesc.nTextureSize = parameters.textureSize;
            cameraSpotLightDesc.fDepthBias = parameters.depthBias;
            cameraSpotLightDesc.fNearPlane = parameters.nearPlane;
            cameraSpotLightDesc.fLightShapeLength = parameters.lightShapeLength;
            cameraSpotLightDesc.fLightShapeCutoff = parameters.lightShapeCutoff;
            return cameraSpotLightDesc;
        }

        /// <summary>
        /// Reverse of Editor2CameraSpotLightParam. It unpacks the base color after casting it to
        /// int and copies the remaining fields one for one.
        /// </summary>
        public static EDITOR_CAMERA_SPOT_LIGHT CameraSpotLightParam2Editor(EnvCameraSpotLightDescCLR cameraSpotLightDesc)
        {
            EDITOR_CAMERA_SPOT_LIGHT param = new EDITOR_CAMERA_SPOT_LIGHT();
            param.enable = cameraSpotLightDesc.bEnable;
            param.baseColor = KEnvTypeUtil.Int2Color((int)cameraSpotLightDesc.nBaseColor);
            param.spotLightLength = cameraSpotLightDesc.fSpotLightLength;
            param.rotationMin = cameraSpotLightDesc.fRotationMin;
            param.intensityMax = cameraSpotLightDesc.fIntensityMax;
            param.intensityMin = cameraSpotLightDesc.fIntensityMin;
            param.enableCastShadow = cameraSpotLightDesc.bCastShadow;
            param.enableDynamic = cameraSpotLightDesc.bDynamic;
            param.castOITShadow = cameraSpotLightDesc.bCastOITShadow;
            param.enableForPlayer = cameraSpotLightDesc.bForPlayer;
            param.enableForScene = cameraSpotLightDesc.bForScene;
            param.enableShadowSharpen = cameraSpotLightDesc.bShadowSharpen;
            param.sourceRadius = cameraSpotLightDesc.fSourceRadius;
            param.textureSize = cameraSpotLightDesc.nTextureSize;
            param.depthBias = cameraSpotLightDesc.fDepthBias;
            param.nearPlane = cameraSpotLightDesc.fNearPlane;
            param.lightShapeLength = cameraSpotLightDesc.fLightShapeLength;
            param.lightShapeCutoff = cameraSpotLightDesc.fLightShapeCutoff;
            return param;
        }

        /// <summary>
        /// Copies the player shadow-mask sharpen settings, which are the horizontal and vertical
        /// blur scale and distribution, the contrast factor and the Gaussian bias. The field names
        /// match on both sides.
        /// </summary>
        public static EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM ShadowMaskSharpenParam2Editor(EnvShadowMaskSharpenParamCLR shadowMaskSharpenDesc)
        {
            EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM param = new EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM();
            param.blurHScale = shadowMaskSharpenDesc.blurHScale;
            param.blurHDistribution = shadowMaskSharpenDesc.blurHDistribution;
            param.blurVScale = shadowMaskSharpenDesc.blurVScale;
            param.blurVDistribution = shadowMaskSharpenDesc.blurVDistribution;
            param.contrastFactor = shadowMaskSharpenDesc.contrastFactor;
            param.gaussianBias = shadowMaskSharpenDesc.gaussianBias;
            return param;
        }

        /// <summary>
        /// Reverse of ShadowMaskSharpenParam2Editor. It creates a new EnvShadowMaskSharpenParamCLR
        /// holding the same six values.
        /// </summary>
        public static EnvShadowMaskSharpenParamCLR Editor2ShadowMaskSharpenParam(EDITOR_PLAYER_SHADOW_MASK_SHARPEN_PARAM parameters)
        {
            EnvShadowMaskSharpenParamCLR shadowMaskSharpenDesc = new EnvShadowMaskSharpenParamCLR();
            shadowMaskSharpenDesc.blurHScale = parameters.blurHScale;
            shadowMaskSharpenDesc.blurHDistribution = parameters.blurHDistribution;
            shadowMaskSharpenDesc.blurVScale = parameters.blurVScale;
            shadowMaskSharpenDesc.blurVDistribution = parameters.blurVDistribution;
            shadowMaskSharpenDesc.contrastFactor = parameters.contrastFactor;
            shadowMaskSharpenDesc.gaussianBias = parameters.gaussianBias;
            return shadowMaskSharpenDesc;
        }

        /// <summary>
        /// Reads the same engine type, EnvShadowMaskSharpenParamCLR, as the player version, but
        /// writes the sun-light editor structure, whose fields carry a sunLight prefix.
        /// </summary>
        public static EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM SunLightShadowMaskSharpenParam2Editor(EnvShadowMaskSharpenParamCLR sunLightShadowMaskSharpenDesc)
        {
            EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM param = new EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM();
            param.sunLightBlurHScale = sunLightShadowMaskSharpenDesc.blurHScale;
            param.sunLightBlurHDistribution = sunLightShadowMaskSharpenDesc.blurHDistribution;
            param.sunLightBlurVScale = sunLightShadowMaskSharpenDesc.blurVScale;
            param.sunLightBlurVDistribution = sunLightShadowMaskSharpenDesc.blurVDistribution;
            param.sunLightContrastFactor = sunLightShadowMaskSharpenDesc.contrastFactor;
            param.sunLightGaussianBias = sunLightShadowMaskSharpenDesc.gaussianBias;
            return param;
        }

        /// <summary>
        /// Reverse of SunLightShadowMaskSharpenParam2Editor. It drops the sunLight prefix to fill a
        /// new shared EnvShadowMaskSharpenParamCLR.
        /// </summary>
        public static EnvShadowMaskSharpenParamCLR Editor2SunLightShadowMaskSharpenParam(EDITOR_SUN_LIGHT_SHADOW_MASK_SHARPEN_PARAM parameters)
        {
            EnvShadowMaskSharpenParamCLR sunLightShadowMaskSharpenDesc = new EnvShadowMaskSharpenParamCLR();
            sunLightShadowMaskSharpenDesc.blurHScale = parameters.sunLightBlurHScale;
            sunLightShadowMaskSharpenDesc.blurHDistribution = parameters.sunLightBlurHDistribution;
            sunLightShadowMaskSharpenDesc.blurVScale = parameters.sunLightBlurVScale;
            sunLightShadowMaskSharpenDesc.blurVDistribution = parameters.sunLightBlurVDistribution;
            sunLightShadowMaskSharpenDesc.contrastFactor = parameters.sunLightContrastFactor;
            sunLightShadowMaskSharpenDesc.gaussianBias = parameters.sunLightGaussianBias;
            return sunLightShadowMaskSharpenDesc;
        }
    }
}
