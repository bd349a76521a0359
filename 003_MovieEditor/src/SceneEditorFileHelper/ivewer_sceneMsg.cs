/*
 * Plain data classes that describe a scene object by name, type and transform (RTS_Movie). There
 * is one for generic actors with a resource path, and one each for point, directional and spot
 * lights. Each light class nests its settings in a _property object whose fields use the PL, DL
 * and SL prefixes. The point-light fields share names with ComPointLight.
 */
using Newtonsoft.Json;
using MovieEditor.DataLayer;

namespace MovieEditor.SceneEditorFileHelper
{
    /// <summary>
    /// Generic actor entry: the resource field holds the asset it refers to.
    /// </summary>
    class ActorProperty
    {
        public ActorProperty() { }
        public string name;
        public string type;        
        public string resource;

        public RTS_Movie trs;
    }

    class PointLightProperty
    {
        public PointLightProperty() { }
        public string name;
        public string type;
        /// <summary>
        /// Created with the object, so property is not null unless it is later replaced.
        /// </summary>
        public _property property = new _property();
        public RTS_Movie trs;

        public class _property
        {
            /// <summary>
            /// Preallocated with four slots, the same length as the RGBA array ComPointLight
            /// produces.
            /// </summary>
            public float[] pointLightDiffuse = new float[4];
            public float pointLightIntensity;
            public float pointLightRadius;
            public float PLInnerRadius;
            public float PLIntensityAtten;            
            public int PLDynamicShadow;
            public int PLCastShadow;
            public float PLStrength;
            public float PLNearPlane;
            public float PLDepthBias;
            public int PLTextureSize;
            public float PLFlashDarkness;
            public float PLFrequency;
            public string PLTextureMaskPath;
            
            /// <summary>
            /// The custom attenuation flag and the two KVector4 control values have no counterpart
            /// in ComPointLight.
            /// </summary>
            public bool PLEnableCustomAtten;
            public KVector4 PLCotrolPointDis;
            public KVector4 PLCotrolPointAtten;
        }
    }

    class DirectionalLightProperty
    {
        public DirectionalLightProperty() { }
        public string name;
        public string type;
        /// <summary>
        /// Created with the object, like the point-light settings.
        /// </summary>
        public _property property = new _property();
        public RTS_Movie trs;

        public class _property
        {
            /// <summary>
            /// Four-slot diffuse color, matching the point-light layout.
            /// </summary>
            public float[] dirLightDiffuse = new float[4];
            public float dirLightIntensity;
            public float dirLightOuterRadius;
            public float dirLightOuterLength;
            public float dirLightInnerRadius;
            public float dirLightInnerLength;
            public float DLStrength;
            public float DLDepthBias;
            public float DLNearPlane;
            public int DLCastShadow;
            public int DLDynamicShadow;
            public int DLTextureSize;
        }
    }

    /// <summary>
    /// Spot-light entry; its settings use the SL prefix for shadow and depth values.
    /// </summary>
    class SpotLightProprty
    {
        public SpotLightProprty() { }
        public string name;
        public string type;
        public _property property = new _property();
        public RTS_Movie trs;

        public class _property
        {
            /// <summary>
            /// Four-slot diffuse color with its intensity kept in a separate field.
            /// </summary>
            public float[] spotLightDiffuse = new float[4];
            public float spotLightDiffuseIntensity;
            public float spotLightAngle;
            public float spotLightRange;
            public int SLCastShadow;
            public int SLDynamicShadow;
            public int SLTextureSize;
            public float SLStrength;
            public float SLDepthBias;
            public float SLNearPlane;


        }
    }
}
