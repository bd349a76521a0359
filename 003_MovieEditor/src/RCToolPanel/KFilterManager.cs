/*
 * Wraps the engine object returned by EditorLayer.MainRcClr and exposes the post-render filter
 * choice, the filter intensity and several named effect parameters as properties that raise
 * PropertyChanged. Every call fetches the engine object again, and does nothing or returns a
 * default when it is null. Color grade gain, contrast and saturation are stored in the engine as a
 * blend of the selected filter's default vectors and filter 0's vectors, weighted by intensity.
 * The properties convert between that blended vector and one user-facing scalar.
 * UpdateParamFormEngine reloads the cached default vectors whenever the engine's filter index
 * changes, and the color grade getters call it before converting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MovieEngineCLR;
using System.Runtime.CompilerServices;
using MovieEditor.RCToolPanel;

namespace MovieEditor.RCToolPanel
{
    class KFilterManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Default color grade vectors of the selected filter, as read from the engine. They are
        /// all ones while filter 0 is active. They weight the intensity share of the blend.
        /// </summary>
        CLRfloat4 m_f4InitGain = new CLRfloat4 { x = 1.0f, y = 1.0f, z = 1.0f, w = 1.0f };
        CLRfloat4 m_f4InitContrast = new CLRfloat4 { x = 1.0f, y = 1.0f, z = 1.0f, w = 1.0f };
        CLRfloat4 m_f4InitSaturation = new CLRfloat4 { x = 1.0f, y = 1.0f, z = 1.0f, w = 1.0f };

        /// <summary>
        /// Default vectors of filter 0. They weight the (1 - intensity) share of the blend.
        /// </summary>
        CLRfloat4 m_f4BeforeGain = new CLRfloat4 { x = 1.0f, y = 1.0f, z = 1.0f, w = 1.0f };
        CLRfloat4 m_f4BeforeContrast = new CLRfloat4 { x = 1.0f, y = 1.0f, z = 1.0f, w = 1.0f };
        CLRfloat4 m_f4BeforeSaturation = new CLRfloat4 { x = 1.0f, y = 1.0f, z = 1.0f, w = 1.0f };

        /// <summary>
        /// Last user-facing color grade scalars. The getters return these unchanged while intensity
        /// is zero, because the inverse formula would divide by zero.
        /// </summary>
        float m_fColorGradeGain;
        float m_fColorGradeContrast;
        float m_fColorGradeSaturation;

        /// <summary>
        /// Filter index that the cached default vectors were loaded for. It starts at 0, which
        /// matches the all-ones initial vectors.
        /// </summary>
        uint m_uFilterIndex = 0;

        private KFilterManager() { }
        public static readonly string PROPERTY_NAME_COLOR_GRADE_GAIN = "ColorGrade.Global.Gain";
        public static readonly string PROPERTY_NAME_COLOR_GRADE_CONTRAST = "ColorGrade.Global.Contrast";
        public static readonly string PROPERTY_NAME_COLOR_GRADE_SATURATION = "ColorGrade.Global.Saturation";

        public static readonly string PROPERTY_NAME_VIGNETTE_INTENSITY = "Vignette.VignetteIntensity";
        public static readonly string PROPERTY_NAME_GRAIN_INTENSITY = "Grain.Intensity";
        public static readonly string PROPERTY_NAME_FIXED_EXPOSURE = "EyeAdaptation.FixedExposure(EV)";
        public static readonly string PROPERTY_NAME_BLOOM_THRESHOLD = "Bloom.Threshold";
        public static readonly string PROPERTY_NAME_CHROMATICABERRATION_INTENSITY = "ChromaticAberration.Intensity";
        public static readonly string PROPERTY_NAME_ROUGHNESS_MULFACTOR = "Roughness.MulFactor";

        /// <summary>
        /// Position in this array is the filter number, and FilterSelectionForm lists the names in
        /// this order.
        /// </summary>
        public static string[] strFilterNames = new string[] {"无滤镜", "艾草", "暗日", "碧波", "黑白", "琥珀",
            "旧光阴", "旧梦", "玛瑙", "朦雨", "青葱", "日落", "时光", "水墨", "天河", "温暖", "印象派",
            "幽暗森林", "幽深", "玉髓", "月光", "紫翠玉", "紫黄晶", "紫水晶" };
        static KFilterManager s_filterInstance = null;

        /// <summary>
        /// The shared instance is created on the first access, without locking.
        /// </summary>
        public static KFilterManager Instance
        {
            get
            {
                if (s_filterInstance == null)
                    s_filterInstance = new KFilterManager();
                return s_filterInstance;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter raises
        /// PropertyChanged for itself without passing a string.
        /// </summary>
        private void SendPropertyChange([CallerMemberName]string strPropertyName = "")
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }

        public void Refresh()
        {
            // An empty property name tells bound listeners that every property may have changed.
            SendPropertyChange(string.Empty);
        }

        /// <summary>
        /// Largest of four components. For example, (1.2, 0.8, 1.0, 1.0) gives 1.2. The color grade
        /// conversions scale by this value.
        /// </summary>
        static public float MaxValue(float a, float b, float c, float d)
        {
            float ab = Math.Max(a, b);
            float cd = Math.Max(c, d);

            return Math.Max(ab, cd);
        }

        /// <summary>
        /// Returns false and leaves the ref vectors untouched when there is no engine object.
        /// </summary>
        public bool GetPostRenderFilterDefaultParams(uint uIndex, ref CLRfloat4 f4InitSaturation, ref CLRfloat4 f4InitConstrast, ref CLRfloat4 f4InitGain)
        {
            KGRC_CLR rcClr = EditorLayer.MainRcClr();
            bool bResult = false;
            if (rcClr != null)
            {
                bResult = rcClr.GetPostRenderFilterDefaultParams(uIndex, ref f4InitSaturation, ref f4InitConstrast, ref f4InitGain);
            }
            return bResult;
        }

        void SetRCPostRenderParamF32(string strPropertyName, float fValue)
        {
            KGRC_CLR rcClr = EditorLayer.MainRcClr();
            if (rcClr != null)
            {

                // The engine's success flag is not checked, so a failed set has no visible effect
                // here.
                bool bResult = rcClr.SetEffectPropertyF32ByFilter(strPropertyName, fValue);
            }
        }

        float GetRCPostRenderParamF32(string strPropertyName)
        {
            // A boxed float lets the engine write through a ref ValueType. It stays 0.0 when there
            // is no engine object.
            System.ValueType param = (System.ValueType)0.0f;
            KGRC_CLR rcClr = EditorLayer.MainRcClr();
            if (rcClr != null)
            {
                bool bResult = rcClr.GetEffectPropertyF32ByFilter(strPropertyName, ref param);
            }
            return (float)param;
        }

        void SetRCPostRenderParamDVector4f(string strPropertyName, CLRfloat4 f4Value)
        {
            KGRC_CLR rcClr = EditorLayer.MainRcClr();
            if (rcClr != null)
            {
                bool bResult = rcClr.SetEffectPropertyDVector4fByFilter(strPropertyName, f4Value);
            }
        }

        CLRfloat4 GetRCPostRenderParamDVector4f(string strPropertyName)
        {
            // Returns a zero vector when there is no engine object.
            CLRfloat4 param = new CLRfloat4();
            KGRC_CLR rcClr = EditorLayer.MainRcClr();
            if (rcClr != null)
            {
                bool bResult = rcClr.GetEffectPropertyDVector4fByFilter(strPropertyName, ref param);
            }
            return param;
        }

        public bool IsEnableCapture()
        {
            KGRC_CLR rcClr = EditorLayer.MainRcClr();
            if (rcClr == null)
            {
                return false;
            }
            return rcClr.IsEnableCapture();
        }

        public void EnableCapture(bool bEnable)
        {
            KGRC_CLR rcClr = EditorLayer.MainRcClr();
            if (rcClr == null)
            {
                return;
            }
            rcClr.EnableCapture(bEnable);
        }

        /// <summary>
        /// Reloads the cached default vectors only when the engine's filter index differs from
        /// m_uFilterIndex. Repeated calls from the getters therefore cost one index query.
        /// </summary>
        public void UpdateParamFormEngine()
        {
            KGRC_CLR rcClr = EditorLayer.MainRcClr();
            if (rcClr == null)
            {
                return;
            }
            uint uCurrentIndex = rcClr.GetPostRenderFilter();
            if (uCurrentIndex == m_uFilterIndex)
            {
                return ;
            }
            m_uFilterIndex = uCurrentIndex;

            System.ValueType tempFilterIntensity = (System.ValueType)0.0f;
            rcClr.GetPostRenderFilterIntensity(ref tempFilterIntensity);
            // A nonzero filter loads its own defaults plus filter 0's defaults for the blend.
            // Filter 0 resets both sets to all ones, so the blend reduces to the scalar itself.
            if (uCurrentIndex != 0)
            {
                // The engine fills the vectors in saturation, contrast, gain order.
                rcClr.GetPostRenderFilterDefaultParams(uCurrentIndex, ref m_f4InitSaturation, ref m_f4InitContrast, ref m_f4InitGain);
                rcClr.GetPostRenderFilterDefaultParams(0, ref m_f4BeforeSaturation, ref m_f4BeforeContrast, ref m_f4BeforeGain);
            }
            else
            {
                m_f4InitSaturation.x = m_f4InitSaturation.y = m_f4InitSaturation.z = m_f4InitSaturation.w = 1.0f;
                m_f4BeforeSaturation.x = m_f4BeforeSaturation.y = m_f4BeforeSaturation.z = m_f4BeforeSaturation.w = 1.0f;

                m_f4InitContrast.x = m_f4InitContrast.y = m_f4InitContrast.z = m_f4InitContrast.w = 1.0f;
                m_f4BeforeContrast.x = m_f4BeforeContrast.y = m_f4BeforeContrast.z = m_f4BeforeContrast.w = 1.0f;

                m_f4InitGain.x = m_f4InitGain.y = m_f4InitGain.z = m_f4InitGain.w = 1.0f;
                m_f4BeforeGain.x = m_f4BeforeGain.y = m_f4BeforeGain.z = m_f4BeforeGain.w = 1.0f;
            }
        }

        /// <summary>
        /// Returns 0 when there is no engine object, which is the same as no filter.
        /// </summary>
        public uint FilterIndex
        {
            get
            {
                KGRC_CLR rcClr = EditorLayer.MainRcClr();
                if (rcClr == null)
                {
                    return 0;
                }
                return rcClr.GetPostRenderFilter();
            }
            set
            {
                KGRC_CLR rcClr = EditorLayer.MainRcClr();
                if (rcClr == null)
                {
                    return;
                }

                // Choosing the current filter again does nothing and raises no event.
                if (rcClr.GetPostRenderFilter() == value)
                {
                    return;
                }

                // Filter 0 is applied immediately and capture is turned off. Any nonzero filter
                // turns capture on first.
                if(value == 0)
                {
                    rcClr.SetPostRenderFilter(value);
                    if(this.IsEnableCapture())
                    {
                        this.EnableCapture(false);
                    }
                }
                else
                {
                    if (!this.IsEnableCapture())
                    {
                        this.EnableCapture(true);
                    }
                }

                // This runs only when capture ended up enabled. It applies the filter at full
                // intensity and resets six effect parameters to fixed starting values, and each
                // reset raises its own PropertyChanged.
                if (IsEnableCapture())
                {
                    rcClr.SetPostRenderFilter(value);
                    rcClr.SetPostRenderFilterIntensity(1.0f);

                    this.VignetteIntensity = 0.0f;
                    this.GrainIntensity = 0.0f;
                    this.FixedExposure = 0.3f;
                    this.BloomThreshold = 2.0f;
                    this.ChromaticAmberrationIntensity = 0.1f;
                    this.RoughnessMulFactor = 0.0f;
                }
                // Raises "FilterIndex", then reloads the default vectors for the new filter so the
                // color grade conversions use them.
                SendPropertyChange();
                UpdateParamFormEngine();

            }
        }

        /// <summary>
        /// Changing intensity would change the meaning of the stored blended vectors. So the three
        /// scalars are read under the old intensity and written back under the new one, which
        /// recomputes each blend. The whole update runs between SetSafeModifyMode(true) and
        /// SetSafeModifyMode(false).
        /// </summary>
        public float FilterIntensity
        {
            set
            {
                KGRC_CLR rcClr = EditorLayer.MainRcClr();
                if (rcClr != null)
                {
                    float fGain = ColorGradeGain;
                    float fContrast = ColorGradeContrast;
                    float fSaturation = ColorGradeSaturation;
                    rcClr.SetSafeModifyMode(true);
                    rcClr.SetPostRenderFilterIntensity(value);
                    ColorGradeGain = fGain;
                    ColorGradeContrast = fContrast;
                    ColorGradeSaturation = fSaturation;
                    rcClr.SetSafeModifyMode(false);
                    SendPropertyChange();
                }
            }

            get
            {
                // Returns 0 when there is no engine object.
                System.ValueType intensity = (System.ValueType)0.0f;
                KGRC_CLR rcClr = EditorLayer.MainRcClr();
                if (rcClr != null)
                {
                    rcClr.GetPostRenderFilterIntensity(ref intensity);
                }
                return (float)intensity;
            }
        }

        /// <summary>
        /// Absolute tolerance of 1e-6. It is used only to detect zero intensity before dividing by
        /// it.
        /// </summary>
        bool FloatEqual(float a, float b)
        {
            return Math.Abs(a - b) < 1e-6;
        }

        /// <summary>
        /// Inverts the setter using the x component only: (stored.x - before.x*(1-i)) / (init.x*i)
        /// * max(init). With init (2,1,1,1), before all ones, i = 0.5 and stored.x = 2.0, this
        /// gives (2.0 - 0.5) / 1.0 * 2 = 3.
        /// </summary>
        public float ColorGradeGain
        {
            get
            {
                float fIntensity = FilterIntensity;
                if (!FloatEqual(fIntensity, 0.0f))
                {
                    UpdateParamFormEngine();
                    CLRfloat4 ff4ColorGradeGain = GetRCPostRenderParamDVector4f(PROPERTY_NAME_COLOR_GRADE_GAIN);
                    ff4ColorGradeGain.x = ff4ColorGradeGain.x - m_f4BeforeGain.x * (1.0f - fIntensity);
                    ff4ColorGradeGain.x = ff4ColorGradeGain.x / (m_f4InitGain.x * fIntensity);
                    m_fColorGradeGain = ff4ColorGradeGain.x * MaxValue(m_f4InitGain.x, m_f4InitGain.y, m_f4InitGain.z, m_f4InitGain.w);
                }
                return m_fColorGradeGain;
            }

            set
            {
                float fIntensity = this.FilterIntensity;
                // Each component becomes init*i*(value/max(init)) + before*(1-i). For example,
                // with init (2,1,1,1), before all ones, i = 0.5 and value 3, VarGain is 1.5, so x
                // = 2*0.5*1.5 + 1*0.5 = 2.0. At i = 0 the result is just filter 0's defaults.
                float VarGain = value / MaxValue(m_f4InitGain.x, m_f4InitGain.y, m_f4InitGain.z, m_f4InitGain.w);
                CLRfloat4 ff4ColorGradeGain = new CLRfloat4();
                ff4ColorGradeGain.x = m_f4InitGain.x * fIntensity * VarGain + m_f4BeforeGain.x * (1.0f - fIntensity);
                ff4ColorGradeGain.y = m_f4InitGain.y * fIntensity * VarGain + m_f4BeforeGain.y * (1.0f - fIntensity);
                ff4ColorGradeGain.z = m_f4InitGain.z * fIntensity * VarGain + m_f4BeforeGain.z * (1.0f - fIntensity);
                ff4ColorGradeGain.w = m_f4InitGain.w * fIntensity * VarGain + m_f4BeforeGain.w * (1.0f - fIntensity);
                SetRCPostRenderParamDVector4f(PROPERTY_NAME_COLOR_GRADE_GAIN, ff4ColorGradeGain);
                m_fColorGradeGain = value;
                SendPropertyChange();
            }
        }

        public float ColorGradeContrast
        {
            // Same inversion as ColorGradeGain, using the contrast vectors and x component.
            get
            {
                float fIntensity = FilterIntensity;
                if (!FloatEqual(fIntensity, 0.0f))
                {
                    UpdateParamFormEngine();
                    CLRfloat4 ff4ColorGradeContrast = GetRCPostRenderParamDVector4f(PROPERTY_NAME_COLOR_GRADE_CONTRAST);
                    ff4ColorGradeContrast.x = ff4ColorGradeContrast.x - m_f4BeforeContrast.x * (1.0f - fIntensity);
                    ff4ColorGradeContrast.x = ff4ColorGradeContrast.x / (m_f4InitContrast.x * fIntensity);
                    m_fColorGradeContrast = ff4ColorGradeContrast.x * MaxValue(m_f4InitContrast.x, m_f4InitContrast.y, m_f4InitContrast.z, m_f4InitContrast.w);
                }
                return m_fColorGradeContrast;
            }

            set
            {
                // Same blend as the ColorGradeGain setter, applied to the contrast vectors.
                float VarContrast = value / MaxValue(m_f4InitContrast.x, m_f4InitContrast.y ,m_f4InitContrast.z,m_f4InitContrast.w);
                CLRfloat4 ff4ColorGradeContrast = new CLRfloat4();
                float fIntensity = FilterIntensity;
                ff4ColorGradeContrast.x = m_f4InitContrast.x * fIntensity * VarContrast + m_f4BeforeContrast.x * (1.0f - FilterIntensity);
                ff4ColorGradeContrast.y = m_f4InitContrast.y * fIntensity * VarContrast + m_f4BeforeContrast.y * (1.0f - FilterIntensity);
                ff4ColorGradeContrast.z = m_f4InitContrast.z * fIntensity * VarContrast + m_f4BeforeContrast.z * (1.0f - FilterIntensity);
                ff4ColorGradeContrast.w = m_f4InitContrast.w * fIntensity * VarContrast + m_f4BeforeContrast.w * (1.0f - FilterIntensity);

                SetRCPostRenderParamDVector4f(PROPERTY_NAME_COLOR_GRADE_CONTRAST, ff4ColorGradeContrast);
                m_fColorGradeContrast = value;
                SendPropertyChange();
            }
        }

        public float ColorGradeSaturation
        {
            // Same inversion as ColorGradeGain, using the saturation vectors and x component.
            get
            {
                float fIntensity = FilterIntensity;
                if (!FloatEqual(fIntensity, 0.0f))
                {
                    UpdateParamFormEngine();
                    CLRfloat4 ff4ColorGradeSaturation = GetRCPostRenderParamDVector4f(PROPERTY_NAME_COLOR_GRADE_SATURATION);
                    ff4ColorGradeSaturation.x = ff4ColorGradeSaturation.x - m_f4BeforeSaturation.x * (1.0f - fIntensity);
                    ff4ColorGradeSaturation.x = ff4ColorGradeSaturation.x / (m_f4InitSaturation.x * fIntensity);
                    m_fColorGradeSaturation = ff4ColorGradeSaturation.x * MaxValue(m_f4InitSaturation.x, m_f4InitSaturation.y, m_f4InitSaturation.z, m_f4InitSaturation.w);
                }
                return m_fColorGradeSaturation;
            }

            set
            {
                // Same blend as the ColorGradeGain setter, applied to the saturation vectors.
                float VarSaturation = value / MaxValue(m_f4InitSaturation.x, m_f4InitSaturation.y, m_f4InitSaturation.z, m_f4InitSaturation.w);
                CLRfloat4 ff4ColorGradeSaturation = new CLRfloat4();
                float fIntensity = FilterIntensity;
                ff4ColorGradeSaturation.x = m_f4InitSaturation.x * fIntensity * VarSaturation + m_f4BeforeSaturation.x * (1.0f - fIntensity);
                ff4ColorGradeSaturation.y = m_f4InitSaturation.y * fIntensity * VarSaturation + m_f4BeforeSaturation.y * (1.0f - fIntensity);
                ff4ColorGradeSaturation.z = m_f4InitSaturation.z * fIntensity * VarSaturation + m_f4BeforeSaturation.z * (1.0f - fIntensity);
                ff4ColorGradeSaturation.w = m_f4InitSaturation.w * fIntensity * VarSaturation + m_f4BeforeSaturation.w * (1.0f - fIntensity);

                SetRCPostRenderParamDVector4f(PROPERTY_NAME_COLOR_GRADE_SATURATION, ff4ColorGradeSaturation);
                m_fColorGradeSaturation = value;
                SendPropertyChange();
            }
        }

        /// <summary>
        /// This property and the four after it pass straight through to the named engine parameter.
        /// The getters return 0 when there is no engine object.
        /// </summary>
        public float VignetteIntensity
        {

            get
            {
                return GetRCPostRenderParamF32(PROPERTY_NAME_VIGNETTE_INTENSITY);
            }

            set
            {
                SetRCPostRenderParamF32(PROPERTY_NAME_VIGNETTE_INTENSITY, value);
                SendPropertyChange();
            }
        }

        public float GrainIntensity
        {

            get
            {
                return GetRCPostRenderParamF32(PROPERTY_NAME_GRAIN_INTENSITY);
            }

            set
            {
                SetRCPostRenderParamF32(PROPERTY_NAME_GRAIN_INTENSITY, value);
                SendPropertyChange();
            }
        }

        public float FixedExposure
        {

            get
            {
                return GetRCPostRenderParamF32(PROPERTY_NAME_FIXED_EXPOSURE);
            }

            set
            {
                SetRCPostRenderParamF32(PROPERTY_NAME_FIXED_EXPOSURE, value);
                SendPropertyChange();
            }
        }

        public float BloomThreshold
        {

            get
            {
                return GetRCPostRenderParamF32(PROPERTY_NAME_BLOOM_THRESHOLD);
            }

            set
            {
                SetRCPostRenderParamF32(PROPERTY_NAME_BLOOM_THRESHOLD, value);
                SendPropertyChange();
            }
        }

        public float ChromaticAmberrationIntensity
        {

            get
            {
                return GetRCPostRenderParamF32(PROPERTY_NAME_CHROMATICABERRATION_INTENSITY);
            }

            set
            {
                SetRCPostRenderParamF32(PROPERTY_NAME_CHROMATICABERRATION_INTENSITY, value);
                SendPropertyChange();
            }
        }

        /// <summary>
        /// The engine value is 1 - v/2, so user values 0..1 map to 1..0.5. The getter reverses this
        /// exactly, for example 0.5 is stored as 0.75 and read back as 2*(1-0.75) = 0.5.
        /// </summary>
        public float RoughnessMulFactor
        {

            get
            {
                float f = GetRCPostRenderParamF32(PROPERTY_NAME_ROUGHNESS_MULFACTOR);
                f = 2 * (1.0f - f);
                return f;
            }

            set
            {
                float f = (1.0f - value) / 2 + 0.5f;
                SetRCPostRenderParamF32(PROPERTY_NAME_ROUGHNESS_MULFACTOR, f);
                SendPropertyChange();
            }
        }
    }
}
