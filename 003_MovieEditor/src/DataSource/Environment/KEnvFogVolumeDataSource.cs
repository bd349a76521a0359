/*
 * Exposes the engine's fog volume settings as editable, bindable properties for a property grid,
 * grouped by Category attributes. Each getter first refreshes the shared cached descriptor from
 * the environment and then returns one field. Each setter changes one field of that cached copy,
 * pushes the whole descriptor back to the environment, and raises PropertyChanged with the
 * property's own name. Colours are converted between the engine's per-channel colour type and
 * System.Drawing.Color. Refresh asks bound views to re-read every property, and each re-read
 * fetches fresh values from the environment.
 */
using MovieEngineCLR;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace MovieEditor.DataSource.Environment
{
    class KEnvFogVolumeDataSource : INotifyPropertyChanged
    {
        /// <summary>
        /// Every property reads from and writes to this environment, and it is never null-checked.
        /// If the constructor is given null, the first property access throws
        /// NullReferenceException.
        /// </summary>
        private KG_EnvironmentCLR environment = null;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One descriptor is shared by all properties. Getters overwrite it through a ref call.
        /// Setters send the whole object back, so any field a setter does not touch goes out with
        /// whatever the most recent getter or setter left in it.
        /// </summary>
        private FogVolumeDescCLR fogVolume = new FogVolumeDescCLR();

        public KEnvFogVolumeDataSource(KG_EnvironmentCLR _environment)
        {
            environment = _environment;
        }
        /// <summary>
        /// CallerMemberName fills in the caller's name only when no argument is given, but every
        /// caller here passes an explicit name. Nothing is raised when no handler is attached.
        /// </summary>
        private void SendPropertyChange([CallerMemberName] string strPropertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }

        /// <summary>
        /// By the INotifyPropertyChanged convention, an empty property name means all properties
        /// changed. Bound views therefore re-run every getter, and each getter re-fetches the
        /// descriptor from the environment.
        /// </summary>
        public void Refresh()
        {
            SendPropertyChange(String.Empty);
        }
        /// <summary>
        /// Each float channel goes through Helper.ToIntColor, and the results are passed to
        /// FromArgb in alpha, red, green, blue order. FromArgb throws ArgumentException if any
        /// converted channel falls outside 0 to 255.
        /// </summary>
        private System.Drawing.Color GetColor(ColorCLR colorClR)
        {
            int alpha = Helper.ToIntColor(colorClR.alpha);
            int red = Helper.ToIntColor(colorClR.red);
            int green = Helper.ToIntColor(colorClR.green);
            int blue = Helper.ToIntColor(colorClR.blue);

            return System.Drawing.Color.FromArgb(alpha, red, green, blue);
        }
        /// <summary>
        /// This is the reverse of GetColor. Each byte channel of the Color is widened to int and
        /// converted with Helper.ToFloatColor. The results are written through the ref parameter,
        /// so the caller's descriptor field itself is changed and no copy has to be assigned back.
        /// </summary>
        private void SetColor(System.Drawing.Color clolor, ref ColorCLR colorCLR)
        {
            float alpha = Helper.ToFloatColor((int)clolor.A);
            float red = Helper.ToFloatColor((int)clolor.R);
            float green = Helper.ToFloatColor((int)clolor.G);
            float blue = Helper.ToFloatColor((int)clolor.B);
            colorCLR.alpha = alpha;
            colorCLR.red = red;
            colorCLR.green = green;
            colorCLR.blue = blue;
        }
        [Category("fog"), DisplayName("颜色"), Editor(typeof(KColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color FogColor
        {
            // The getter refreshes the cached descriptor first, so the colour shown reflects the
            // environment's current state rather than the last value set here.
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return GetColor(fogVolume.v4FogColor);
            }
            set
            {
                // Only the four colour channels of v4FogColor are replaced in the cached copy. The
                // descriptor is then pushed whole, and it is followed by the change notification
                // so listeners read the new value.
                SetColor(value, ref fogVolume.v4FogColor);
                environment.SetFogVolumeParam(fogVolume);
                SendPropertyChange("FogColor");
            }
        }
        /// <summary>
        /// There is no range or editor attribute, so the grid offers plain text entry and the
        /// setter accepts any float, including negatives.
        /// </summary>
        [Category("fog"), DisplayName("能见度")]
        public float FogVisibility
        {
            // Like every getter in this class, this one reads the whole descriptor from the
            // environment just to return one field.
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fFogVisibility;
            }
            set
            {

                fogVolume.fFogVisibility = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("FogVisibility");
            }
        }
        [Category("lighting"), DisplayName("环境色"), Editor(typeof(KColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color AmibentColor
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return GetColor(fogVolume.v4AmibentColor);
            }
            set
            {
                // This works the same way as FogColor but targets v4AmibentColor. The property
                // name and its notification string keep that spelling, and they must stay
                // identical for bindings to match.
                SetColor(value, ref fogVolume.v4AmibentColor);
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("AmibentColor");
            }
        }
        /// <summary>
        /// KRangeAttribute goes with the slider editor here, but the setter does no clamping, so a
        /// value set from code outside that range is passed to the environment unchanged.
        /// </summary>
        [Category("lighting"), DisplayName("吸收"), KRangeAttribute(0, 1, 0.001), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Absorption
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fAbsorption;
            }
            set
            {
                fogVolume.fAbsorption = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Absorption");
            }
        }
        /// <summary>
        /// This follows the same read-modify-push pattern as Absorption, applied to
        /// fHeightAbsorption.
        /// </summary>
        [Category("lighting"), DisplayName("高度吸收"), KRangeAttribute(0, 1, 0.001), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float HeightAbsorption
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fHeightAbsorption;
            }
            set
            {
                fogVolume.fHeightAbsorption = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("HeightAbsorption");
            }
        }
        [Category("directional light"), DisplayName("颜色"), Editor(typeof(KColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color DirectionalLightColor
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return GetColor(fogVolume.v4DirectionalLightColor);
            }
            set
            {
                SetColor(value, ref fogVolume.v4DirectionalLightColor);
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("DirectionalLightColor");
            }
        }
        /// <summary>
        /// This maps to the descriptor field fDirectionaLightDistance, whose spelling differs from
        /// the property name. Renaming either side must keep that mapping.
        /// </summary>
        [Category("directional light"), DisplayName("距离"), KRangeAttribute(0, 2, 0.01), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float DirectionalLightDistance
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fDirectionaLightDistance;
            }
            set
            {
                fogVolume.fDirectionaLightDistance = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("DirectionalLightDistance");
            }
        }
        /// <summary>
        /// The range attribute runs up to 15, but as with every slider here, the setter stores any
        /// float it receives.
        /// </summary>
        [Category("directional light"), DisplayName("密度"), KRangeAttribute(0, 15, 0.01), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float DirectionalLightDensity
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fDirectionaLightDensity;
            }
            set
            {
                fogVolume.fDirectionaLightDensity = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("DirectionalLightDensity");
            }
        }
        [Category("render"), DisplayName("强度"), KRangeAttribute(0, 1, 0.01), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Intensity
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fIntensity;
            }
            set
            {
                fogVolume.fIntensity = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Intensity");
            }
        }
        /// <summary>
        /// Softness and Jitter both declare a 0 to 0.1 slider range, which is narrower than most
        /// other render settings in this class.
        /// </summary>
        [Category("render"), DisplayName("柔软度"), KRangeAttribute(0, 0.1, 0.001), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Softness
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fSoftness;
            }
            set
            {
                fogVolume.fSoftness = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Softness");
            }
        }
        [Category("render"), DisplayName("抖动"), KRangeAttribute(0, 0.1, 0.001), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Jitter
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fJitter;
            }
            set
            {
                fogVolume.fJitter = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Jitter");
            }
        }
        /// <summary>
        /// The notification string must match the property name exactly, including its spelling,
        /// because bindings look up properties by the name raised.
        /// </summary>
        [Category("render"), DisplayName("最大迭代次数-不可k")]
        public int MaxInterations
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.nMaxIterations;
            }
            set
            {
                // The int is stored without any bounds check, so zero or negative values reach the
                // environment as given.
                fogVolume.nMaxIterations = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("MaxInterations");
            }
        }
        [Category("render"), DisplayName("迭代步长")]
        public float IterationStepSize
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fIterationStepSize;
            }
            set
            {
                fogVolume.fIterationStepSize = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("IterationStepSize");
            }
        }
        [Category("render"), DisplayName("绘制距离")]
        public float DrawDistance
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fDrawDistance;
            }
            set
            {
                fogVolume.fDrawDistance = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("DrawDistance");
            }
        }
        [Category("noise"), DisplayName("缩放")]
        public float Scale
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fScale;
            }
            set
            {
                fogVolume.fScale = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Scale");
            }
        }
        [Category("noise.coordinates"), DisplayName("滚动"), TypeConverterAttribute(typeof(KFloat3Converter))]
        public float3 Scroll
        {
            // The getter copies the three components into a new float3. Changing x, y or z on the
            // returned value does not reach the environment, so a caller must assign a whole
            // float3 back through the setter.
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                float3 temp = new float3();
                temp.x = fogVolume.v3Scroll.x;
                temp.y = fogVolume.v3Scroll.y;
                temp.z = fogVolume.v3Scroll.z;
                return temp;
            }
            set
            {
                // A fresh Float3CLR is built from the incoming value and replaces v3Scroll in the
                // cached descriptor before the whole descriptor is pushed.
                Float3CLR tempClr = new Float3CLR();
                tempClr.x = value.x;
                tempClr.y = value.y;
                tempClr.z = value.z;
                fogVolume.v3Scroll = tempClr;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Scroll");
            }
        }
        [Category("noise.deformers"), DisplayName("漩涡"), KRangeAttribute(0, 3, 0.1), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Swirl
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fSwirl;
            }
            set
            {
                fogVolume.fSwirl = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Swirl");
            }
        }
        [Category("noise.deformers"), DisplayName("旋转速度"), KRangeAttribute(0, 10, 0.1), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float RotationSpeed
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fRotationSpeed;
            }
            set
            {
                fogVolume.fRotationSpeed = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("RotationSpeed");
            }
        }
        /// <summary>
        /// The slider declares 0 to 360, but values outside that range are not wrapped or clamped
        /// here.
        /// </summary>
        [Category("noise.deformers"), DisplayName("旋转"), KRangeAttribute(0, 360, 0.1), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Rotation
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fRotation;
            }
            set
            {
                fogVolume.fRotation = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Rotation");
            }
        }
        /// <summary>
        /// The raw int is shown and edited through KAxisConverter. The setter stores whatever int
        /// the converter or the caller supplies, with no validation.
        /// </summary>
        [Category("noise.deformers"), DisplayName("轴-不可k"), TypeConverterAttribute(typeof(KAxisConverter))]
        public int nAxis
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.nAxis;

            }
            set
            {
                fogVolume.nAxis = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("nAxis");
            }
        }
        [Category("noise.baselayer"), DisplayName("规模"), KRangeAttribute(0, 5, 0.1), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Coverage
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fCoverage;
            }
            set
            {
                fogVolume.fCoverage = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Coverage");
            }
        }
        [Category("noise.baselayer"), DisplayName("差异"), KRangeAttribute(0, 20, 0.1), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Contrast
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fContrast;
            }
            set
            {
                fogVolume.fContrast = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Contrast");
            }
        }
        [Category("noise.baselayer"), DisplayName("密度"), KRangeAttribute(0, 20, 0.01), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float Density
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fDensity;
            }
            set
            {
                fogVolume.fDensity = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Density");
            }
        }
        /// <summary>
        /// This int setting has no range attribute, so the grid offers plain text entry and any int
        /// is stored.
        /// </summary>
        [Category("noise.baselayer"), DisplayName("层数-不可K")]
        public int Octaves
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.nOctaves;
            }
            set
            {
                fogVolume.nOctaves = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("Octaves");
            }
        }
        [Category("noise.baselayer"), DisplayName("平铺")]
        public float BaseTiling
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fBaseTiling;
            }
            set
            {
                fogVolume.fBaseTiling = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("BaseTiling");
            }
        }
        [Category("noise.baselayer"), DisplayName("速度"), KRangeAttribute(0, 4, 0.01), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float BaseSpeed
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.fBaseSpeed;
            }
            set
            {
                fogVolume.fBaseSpeed = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("BaseSpeed");
            }
        }
        /// <summary>
        /// Without a Category attribute, this property appears in the property grid's default group
        /// rather than alongside the fog or render settings.
        /// </summary>
        [DisplayName("阴影")]
        public bool EnableShadow
        {
            get
            {
                environment.GetFogVolumeParam(ref fogVolume);
                return fogVolume.bEnableShadow;
            }
            set
            {
                fogVolume.bEnableShadow = value;
                environment.SetFogVolumeParam(fogVolume);

                SendPropertyChange("EnableShadow");
            }
        }
    }
}
