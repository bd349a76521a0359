/*
 * Defines value structs that each describe one component table of a scene-editor entity. Each
 * table carries a display name in _tableName and a type key in _tableType. Constructors fill every
 * field with fixed defaults plus the few values passed in. Vector3, Vector4 and Matrix4x4 data sit
 * in private fields and are shown only through get-only properties that build new float arrays, so
 * the public surface is plain ints, floats, strings and number arrays. ComPointLight is the
 * exception that pulls its values live from a movie object through
 * CommandHelper.GetObjectProperty. The item structs in the next file combine these components into
 * whole entity records.
 */
using MovieEditor.DataLayer;
using System;
using System.Numerics;
using System.Drawing;

namespace MovieEditor.SceneEditorFileHelper
{
    /// <summary>
    /// Placement and bounds component that almost every item record includes.
    /// </summary>
    struct ComBasic
    {
        /// <summary>
        /// Only the matrix, the two box corners and the frequency come from the caller; the centers
        /// and scaling rotation start at (0,0,0), the actor is selectable (1) and uniform scaling
        /// is off (0).
        /// </summary>
        public ComBasic(Matrix4x4 localMatrix, Vector3 bboxMin, Vector3 bboxMax, int nActorBoundBoxFrequency)
        {
            _ignoreBatch = 0;
            _tableName = "Basic";
            _tableType = "comBasic";
            this.actorBoundBoxFrequency = nActorBoundBoxFrequency;
            this._actorBoundBoxMax = bboxMax;
            this._actorBoundBoxMin = bboxMin;
            this._actorLocalMatrix = localMatrix;
            this._actorRotationCenter = new Vector3(0, 0, 0);
            this._actorScalingCenter = new Vector3(0, 0, 0);
            this._actorScalingRotation = new Vector3(0, 0, 0);
            this.actorSelectable = 1;
            this.uniformScaling = 0;
        }
        public int _ignoreBatch;
        public string _tableName;
        public string _tableType;
        /// <summary>
        /// Each get builds a new 3-element array {X, Y, Z}, so changing the returned array never
        /// changes the struct.
        /// </summary>
        public float[] actorBoundBoxMax
        {
            get
            {
                return new float[] { this._actorBoundBoxMax.X, this._actorBoundBoxMax.Y, this._actorBoundBoxMax.Z };
            }
        }
        public float[] actorBoundBoxMin
        {
            get
            {
                return new float[] { this._actorBoundBoxMin.X, this._actorBoundBoxMin.Y, this._actorBoundBoxMin.Z };
            }
        }
        public int actorBoundBoxFrequency;
        /// <summary>
        /// Flattens the matrix row by row into 16 floats, M11..M14 first and M41..M44 last; with
        /// System.Numerics conventions the translation lands at indices 12, 13 and 14.
        /// </summary>
        public float[] actorLocalMatrix
        {
            get
            {
                    return new float[]
                    {
                        this._actorLocalMatrix.M11, this._actorLocalMatrix.M12, this._actorLocalMatrix.M13, this._actorLocalMatrix.M14,
                        this._actorLocalMatrix.M21, this._actorLocalMatrix.M22, this._actorLocalMatrix.M23, this._actorLocalMatrix.M24,
                        this._actorLocalMatrix.M31, this._actorLocalMatrix.M32, this._actorLocalMatrix.M33, this._actorLocalMatrix.M34,
                        this._actorLocalMatrix.M41, this._actorLocalMatrix.M42, this._actorLocalMatrix.M43, this._actorLocalMatrix.M44
                    };
            }
        }
        public float[] actorRotationCenter
        {
            get
            {
                return new float[] { this._actorRotationCenter.X, this._actorRotationCenter.Y, this._actorRotationCenter.Z };
            }
        }
        public float[] actorScalingCenter
        {
            get
            {
                return new float[] { this._actorScalingCenter.X, this._actorScalingCenter.Y, this._actorScalingCenter.Z };
            }
        }
        public float[] actorScalingRotation
        {
            get
            {
                return new float[] { this._actorScalingRotation.X, this._actorScalingRotation.Y, this._actorScalingRotation.Z };
            }
        }
        public int actorSelectable;
        public int uniformScaling;
        private Vector3 _actorBoundBoxMax;
        private Vector3 _actorBoundBoxMin;
        private Matrix4x4 _actorLocalMatrix;
        private Vector3 _actorRotationCenter;
        private Vector3 _actorScalingCenter;
        private Vector3 _actorScalingRotation;
    }

    /// <summary>
    /// Editor-side flags that tie an item to a template file.
    /// </summary>
    struct ComEditor
    {
        /// <summary>
        /// Only the template path and editorOnly (0 unless passed) vary; editorVisible is set to 2
        /// while the other flags are 0 or 1.
        /// </summary>
        public ComEditor(string strTemplate, int nEditorOnly = 0)
        {
            SaveAsSceneNode = 0;
            _tableName = "Editor";
            _tableType = "comEditor";
            editorDeletable = 1;
            this.editorOnly = nEditorOnly;
            editorReadOnly = 0;
            editorSelectable = 1;
            editorVisible = 2;
            enableGroup = 1;
            isSingleton = 0;
            listInResourcePanel = 1;
            saveSeparatelyFlag = 0;
            templateFile = strTemplate;
        }
        public int SaveAsSceneNode;
        public string _tableName;
        public string _tableType;
        public int editorDeletable;
        public int editorOnly;
        public int editorReadOnly;
        public int editorSelectable;
        public int editorVisible;
        public int enableGroup;
        public int isSingleton;
        public int listInResourcePanel;
        public int saveSeparatelyFlag;
        public string templateFile;
    }

    /// <summary>
    /// Group component holding cluster-bake settings, with a bake texture size of 512.
    /// </summary>
    struct ComGroup
    {
        public ComGroup(string strName)
        {
            _tableName = "Group";
            _tableType = "comGroup";
            clusterBakeAlone = 0;
            clusterBakeReduceTo = 0;
            clusterBakeTextureSize = 512;
            enableScaleDelivery = 1;
            selectAll = 1;
            userdata = "";
        }
        public string _tableName;
        public string _tableType;
        public int clusterBakeAlone;
        public int clusterBakeReduceTo;
        public int clusterBakeTextureSize;
        public int enableScaleDelivery;
        public int selectAll;
        public string userdata;
    }

    struct ComGroupBBox
    {
        /// <summary>
        /// Both corners are kept as given and are returned by the properties as {X, Y, Z} arrays.
        /// </summary>
        public ComGroupBBox(Vector3 bboxMin, Vector3 bboxMax)
        {
            _BBoxMax = bboxMax;
            _BBoxMin = bboxMin;
            _tableName = "GroupBBox";
            _tableType = "comGroupBBox";
        }
        private Vector3 _BBoxMax;
        private Vector3 _BBoxMin;
        public string _tableName;
        public string _tableType;
        public float[] BBoxMax
        {
            get
            {
                return new float[] { this._BBoxMax.X, this._BBoxMax.Y, this._BBoxMax.Z };
            }
        }
        public float[] BBoxMin
        {
            get
            {
                return new float[] { this._BBoxMin.X, this._BBoxMin.Y, this._BBoxMin.Z };
            }
        }

    }

    /// <summary>
    /// Prefab instance link with a per-instance ID.
    /// </summary>
    struct ComPrefab
    {
        public ComPrefab(string strPrefabFile)
        {
            _apply = 0;
            _revert = 0;
            _tableName = "Prefab Instance";
            _tableType = "comPrefab";
            this.connectToPrefab = 1;
            this.prefabFile = strPrefabFile;
            // Each construction yields a new GUID wrapped in braces, for example
            // "{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}", so two instances made from the same prefab
            // file still get different IDs.
            this.prefabID = "{" + string.Format("{0}", Guid.NewGuid().ToString()) + "}";
        }
        public int _apply;
        public int _revert;
        public string _tableName;
        public string _tableType;
        public int connectToPrefab;
        public string prefabFile;
        public string prefabID;
    }

    /// <summary>
    /// Render component naming the model file plus bounding-box colors and render switches.
    /// </summary>
    struct ComRender
    {
        /// <summary>
        /// acceptDecal and usedAsIcon are ints that default to 0; callers pass 1 to switch them on.
        /// </summary>
        public ComRender(string strModelPath, int nAcceptDecal = 0, int bUsedAsIcon = 0)
        {
            _operator_actorMtl = 0;
            _tableName = "Render";
            _tableType = "comRender";
            acceptBake = 1;
            acceptDecal = nAcceptDecal;
            actorAlpha = 1.0f;
            actorAni = "";
            // The colors are stored as (1,1,0,1) and (1,1,1,0.1) and come back from the properties
            // as 4-element arrays in X, Y, Z, W order.
            _actorBoundBoxColor = new Vector4(1, 1, 0, 1);
            _actorBoundBoxGeometryColor = new Vector4(1, 1, 1, 0.1f);
            actorDetailIndex = 0;
            actorDetailName = "";
            actorEnableRender = 1;
            actorModel = strModelPath;
            actorMtl = "";
            actorStateMachine = "";
            actorVisible = 1;
            castViceLightShadow = 0;
            modelSet = "";
            nvrtxCastPointLightShadow = 0;
            nvrtxComputeExclusiveAnimation = 0;
            // The only non-zero nvrtx value; the force and precision switches start at 0.
            nvrtxEffectiveRadius = 10000.0f;
            nvrtxForceOff = 0;
            nvrtxForceOn = 0;
            nvrtxHighPrecision = 0;
            renderLevel = 1;
            usedAsIcon = bUsedAsIcon;
        }
        public int _operator_actorMtl;
        public string _tableName;
        public string _tableType;
        public int acceptBake;
        public int acceptDecal;
        public float actorAlpha;
        public string actorAni;
        public float[] actorBoundBoxColor
        {
            get
            {
                return new float[] { this._actorBoundBoxColor.X, this._actorBoundBoxColor.Y, this._actorBoundBoxColor.Z, this._actorBoundBoxColor.W };
            }
        }
        public float[] actorBoundBoxGeometryColor
        {
            get
            {
                return new float[] { this._actorBoundBoxGeometryColor.X, this._actorBoundBoxGeometryColor.Y, this._actorBoundBoxGeometryColor.Z, this._actorBoundBoxGeometryColor.W };
            }
        }
        public int actorDetailIndex;
        public string actorDetailName;
        public int actorEnableRender;
        public string actorModel;
        public string actorMtl;
        public string actorStateMachine;
        public int actorVisible;
        public int castViceLightShadow;
        public string modelSet;
        public int nvrtxCastPointLightShadow;
        public int nvrtxComputeExclusiveAnimation;
        public float nvrtxEffectiveRadius;
        public int nvrtxForceOff;
        public int nvrtxForceOn;
        public int nvrtxHighPrecision;
        public int renderLevel;
        public int usedAsIcon;
        private Vector4 _actorBoundBoxColor;
        private Vector4 _actorBoundBoxGeometryColor;
    }

    /// <summary>
    /// Particle component with a single play type, set to 1.
    /// </summary>
    struct ComParticleSystem
    {
        public ComParticleSystem(string strName)
        {
            _tableName = "Particle System";
            _tableType = "comParticleSystem";
            playType = 1;
        }
        public string _tableName;
        public string _tableType;
        public int playType;
        
    }

    /// <summary>
    /// SpeedTree component with actorUniscale set to 1.
    /// </summary>
    struct ComSpeedTree
    {
        public ComSpeedTree(string strName)
        {
            _tableName = "Speed Tree";
            _tableType = "comSpeedTree";
            actorUniscale = 1;
        }
        public string _tableName;
        public string _tableType;
        public int actorUniscale;
        
    }

    /// <summary>
    /// Decal component holding the material file and sort order from the caller, with viewDistRatio
    /// fixed at 100.
    /// </summary>
    struct ComDecal
    {
        public ComDecal(string strMtlFile, int nSortOrder)
        {
            _refreshFuse = 0;
            _tableName = "Decal";
            _tableType = "comDecal";
            materialFile = strMtlFile;
            sortOrder = nSortOrder;
            viewDistRatio = 100.0f;
        }
        public int _refreshFuse;
        public string _tableName;
        public string _tableType;
        public string materialFile;
        public int sortOrder;
        public float viewDistRatio;
    }

    /// <summary>
    /// Hit-test box whose selectable flag comes from the caller; type and update start at 0.
    /// </summary>
    struct ComHitTestBox
    {
        public ComHitTestBox(int bhitTestBoxSelectable)
        {
            _tableName = "Hit test box";
            _tableType = "comHitTestBox";
            hitTestBoxSelectable = bhitTestBoxSelectable;
            hitTestBoxType = 0;
            hitTestBoxUpdate = 0;
        }
        public string _tableName;
        public string _tableType;
        public int hitTestBoxSelectable;
        public int hitTestBoxType;
        public int hitTestBoxUpdate;
    }

    /// <summary>
    /// Arrow-line geometry component with fixed color, length 200 and depth testing off.
    /// </summary>
    struct ComGeoArrowLine
    {
        public ComGeoArrowLine(Matrix4x4 localMatrix)
        {
            _tableName = "GeoArrowLine";
            _tableType = "comGeoArrowLine";
            this._Color = new Vector4(0.768f, 0.96f, 1.0f, 0.6f);
            this.DepthEnabled = 0;
            this.Length = 200.0f;
            this.Visible = 1;
            // The caller's matrix is kept as the WOMatrix and flattened row by row, like
            // ComBasic's local matrix.
            this._WOMatrix = localMatrix;
        }
        public string _tableName;
        public string _tableType;
        private Vector4 _Color;
        public int DepthEnabled;
        public float Length;
        public int Visible;
        private Matrix4x4 _WOMatrix;
        public float[] Color
        {
            get
            {
                return new float[] { this._Color.X, this._Color.Y, this._Color.Z, this._Color.W };
            }
        }
        public float[] WOMatrix
        {
            get
            {
                return new float[]
                {
                    this._WOMatrix.M11, this._WOMatrix.M12, this._WOMatrix.M13, this._WOMatrix.M14,
                    this._WOMatrix.M21, this._WOMatrix.M22, this._WOMatrix.M23, this._WOMatrix.M24,
                    this._WOMatrix.M31, this._WOMatrix.M32, this._WOMatrix.M33, this._WOMatrix.M34,
                    this._WOMatrix.M41, this._WOMatrix.M42, this._WOMatrix.M43, this._WOMatrix.M44
                };
            }
        }
    }

    /// <summary>
    /// Point-light component whose values are copied from a live movie object when it is
    /// constructed.
    /// </summary>
    struct ComPointLight
    {
        /// <summary>
        /// Each property comes back as an object and is unboxed with a direct cast, so it must be
        /// boxed as exactly that type: a null or a differently typed value makes the cast throw.
        /// The string properties use "as" and become null instead.
        /// </summary>
        public ComPointLight(KElement element)
        {
            _tableName = "Point Light";
            _tableType = "comPointLight";

            UInt32 uID = element.MovieObject.ID;
            // Booleans are stored as ints: true gives 1 and false gives 0.
            PLCastShadow = (bool)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_CastShadow, 0) ? 1 : 0;
            PLDepthBias = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_DepthBias, 0);
            PLDynamicShadow = (bool)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_IsDynamic, 0) ? 1 : 0;
            // Start and end time, RTX flag and material path are not read from the object; they
            // are always zero or empty.
            _PLEndTime = Vector3.Zero;
            _PLStartTime = Vector3.Zero;
            PLFlashDarkness = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_FlashDarkness, 0);
            PLForRTX = 0;
            PLFrequency = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_Frequency, 0);
            PLInnerRadius = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_PointLight_InnerRadius, 0);

            float fIntensityAtten = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_IntensityAtten, 0);
            PLIntensityAtten = fIntensityAtten;
            PLMaterialPath = string.Empty;
            PLNearPlane = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_NearPlane, 0);
            PLStrength = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_Strength, 0);
            PLTextureMaskPath = CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_TextureMask, 0) as string;
            // Stays 512 when the mode index is not 0 to 5.
            int nTextureSize = 512;
            int nIndex = (int)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_TextureSizeMode, 0);
            // Maps the size mode index to a texture edge that doubles at each step: 0 gives 128, 1
            // gives 256, and so on up to 5 giving 4096; index 3, for example, gives 1024.
            switch (nIndex)
            {
                case 0:
                    nTextureSize = 128;
                    break;
                case 1:
                    nTextureSize = 256;
                    break;
                case 2:
                    nTextureSize = 512;
                    break;
                case 3:
                    nTextureSize = 1024;
                    break;
                case 4:
                    nTextureSize = 2048;
                    break;
                case 5:
                    nTextureSize = 4096;
                    break;
            }
            PLTextureSize = nTextureSize;
            iesIntensityScale = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_IESItensityScale, 0);
            maskLength = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_MaskLength, 0);
            maskOuterLength = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_MaskOuterLength, 0);

            // The mask position power is always (1,1,1) and is not read from the object.
            _maskPosPow = Vector3.One;
            maskScale = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_MaskScale, 0);
            Color color = (Color)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_PointLight_Color, 0);
            // Turns 0–255 color bytes into 0–1 floats in R, G, B, A order; for example R = 255
            // gives 1.0 and R = 128 gives about 0.502.
            _pointLightDiffuse = new Vector4((float)color.R / 255.0f, (float)color.G / 255.0f, (float)color.B / 255.0f, (float)color.A / 255.0f);
            pointLightIntensity = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_Intensity, 0);
            pointLightRadius = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_PointLight_Radius, 0);
            sourceLength = (float)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_SourceLength, 0);
            textureIES = CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_TextureIES, 0) as string;
            useIESIntensity = (bool)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_Light_UseIESIntensity, 0) ? 1 : 0;
        }
        public string _tableName;
        public string _tableType;
        public int PLCastShadow;
        public float PLDepthBias;
        public int PLDynamicShadow;
        private Vector3 _PLEndTime;
        public float PLFlashDarkness;
        public int PLForRTX;
        public float PLFrequency;
        public float PLInnerRadius;
        public float PLIntensityAtten;
        public string PLMaterialPath;
        public float PLNearPlane;
        public float[] PLEndTime
        {
            get
            {
                return new float[] { this._PLEndTime.X, this._PLEndTime.Y, this._PLEndTime.Z };
            }
        }
        public float[] PLStartTime
        {
            get
            {
                return new float[] { this._PLStartTime.X, this._PLStartTime.Y, this._PLStartTime.Z };
            }
        }
        private Vector3 _PLStartTime;
        public float PLStrength;
        public string PLTextureMaskPath;
        public int PLTextureSize;
        public float iesIntensityScale;
        public float maskLength;
        public float maskOuterLength;
        public float[] maskPosPow
        {
            get
            {
                return new float[] { this._maskPosPow.X, this._maskPosPow.Y, this._maskPosPow.Z };
            }
        }
        private Vector3 _maskPosPow;
        public float maskScale;
        public float[] pointLightDiffuse
        {
            get
            {
                return new float[] { this._pointLightDiffuse.X, this._pointLightDiffuse.Y, this._pointLightDiffuse.Z, this._pointLightDiffuse.W };
            }
        }
        private Vector4 _pointLightDiffuse;
        public float pointLightIntensity;
        public float pointLightRadius;
        public float sourceLength;
        public string textureIES;
        public int useIESIntensity;
    }

}
