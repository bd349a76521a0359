/*
 * Exposes shadow mask sharpening settings for two targets, the player light and the sun light, as
 * bindable properties. Float getters refresh the matching cached descriptor from the environment
 * and return one field. Float setters call a dedicated per-field setter on the environment instead
 * of pushing a descriptor, then raise PropertyChanged. Two whole-descriptor properties return and
 * replace the cached copies directly. Two read-only flags are read from the editor through
 * CommandHelper. Refresh uses reflection to raise one change event for each public property.
 */
using System;
using System.Reflection;
using MovieEngineCLR;
using Microsoft.Win32;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MovieEditor.DataSource.Environment
{
    class KEnvShadowMaskSharpenDataSource : INotifyPropertyChanged
    {
        /// <summary>
        /// The environment is not null-checked, so a null passed to the constructor makes the first
        /// property access throw NullReferenceException.
        /// </summary>
        private KG_EnvironmentCLR m_Environment = null;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This cached player-light descriptor is filled by the player float getters. Because the
        /// float setters bypass it, it holds the values from the most recent get rather than the
        /// latest set.
        /// </summary>
        private MovieEngineCLR.EnvShadowMaskSharpenParamCLR m_ShadowMaskSharpen = new MovieEngineCLR.EnvShadowMaskSharpenParamCLR();
        /// <summary>
        /// The sun-light counterpart works the same way, filled only by the SunLight float getters
        /// and by the SunLightShadowMaskSharpenDesc setter.
        /// </summary>
        private MovieEngineCLR.EnvShadowMaskSharpenParamCLR m_SunLightShadowMaskSharpen = new MovieEngineCLR.EnvShadowMaskSharpenParamCLR();

        /// <summary>
        /// The getter returns the cached field without asking the environment first, so it is only
        /// as current as the last float getter read. The setter replaces the cache, pushes it
        /// whole, and raises no change event.
        /// </summary>
        public MovieEngineCLR.EnvShadowMaskSharpenParamCLR ShadowMaskSharpenDesc
        {
            get
            {
                return m_ShadowMaskSharpen;
            }
            set
            {
                m_ShadowMaskSharpen = value;
                m_Environment.SetPlayerShadowMaskSharpenDesc(m_ShadowMaskSharpen);
            }
        }
        public MovieEngineCLR.EnvShadowMaskSharpenParamCLR SunLightShadowMaskSharpenDesc
        {
            get
            {
                return m_SunLightShadowMaskSharpen;
            }
            set
            {
                m_SunLightShadowMaskSharpen = value;
                // The sun-light descriptor is pushed through its own environment setter, separate
                // from the player one.
                m_Environment.SetSunShadowMaskSharpenDesc(m_SunLightShadowMaskSharpen);
            }
        }

        private void SendPropertyChange([CallerMemberName] string strPropertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }

        public KEnvShadowMaskSharpenDataSource(KG_EnvironmentCLR _environment)
        {
            m_Environment = _environment;
        }

        public void Refresh()
        {
            // GetProperties with no arguments returns the public instance and static properties.
            // One event is raised for each of them, including the two descriptor properties and
            // the two read-only flags, so every bound value is re-read.
            PropertyInfo[] propertyInfoArray = typeof(KEnvShadowMaskSharpenDataSource).GetProperties();
            foreach (PropertyInfo info in propertyInfoArray)
            {
                SendPropertyChange(info.Name);
            }
        }

        [DisplayName("水平模糊缩放")]
        public float BlurHScale
        {
            get
            {
                m_Environment.GetPlayerShadowMaskSharpenDesc(ref m_ShadowMaskSharpen);
                return m_ShadowMaskSharpen.blurHScale;
            }
            set
            {
                // A single-field setter on the environment is used here. The cached
                // m_ShadowMaskSharpen is not updated, so ShadowMaskSharpenDesc returns the old
                // value until a player getter runs again.
                m_Environment.SetPlayerLightHScale(value);

                SendPropertyChange("BlurHScale");
            }
        }

        [DisplayName("水平模糊分布")]
        public float BlurHDistribution
        {
            get
            {
                m_Environment.GetPlayerShadowMaskSharpenDesc(ref m_ShadowMaskSharpen);
                return m_ShadowMaskSharpen.blurHDistribution;
            }
            set
            {
                m_Environment.SetPlayerLightHDistribution(value);

                SendPropertyChange("BlurHDistribution");
            }
        }

        [DisplayName("垂直模糊缩放")]
        public float BlurVScale
        {
            get
            {
                m_Environment.GetPlayerShadowMaskSharpenDesc(ref m_ShadowMaskSharpen);
                return m_ShadowMaskSharpen.blurVScale;
            }
            set
            {
                m_Environment.SetPlayerLightVScale(value);

                SendPropertyChange("BlurVScale");
            }
        }

        [DisplayName("垂直模糊分布")]
        public float BlurVDistribution
        {
            get
            {
                m_Environment.GetPlayerShadowMaskSharpenDesc(ref m_ShadowMaskSharpen);
                return m_ShadowMaskSharpen.blurVDistribution;
            }
            set
            {
                m_Environment.SetPlayerLightVDistribution(value);

                SendPropertyChange("BlurVDistribution");
            }
        }

        [DisplayName("反差系数")]
        public float ContrastFactor
        {
            get
            {
                m_Environment.GetPlayerShadowMaskSharpenDesc(ref m_ShadowMaskSharpen);
                return m_ShadowMaskSharpen.contrastFactor;
            }
            set
            {
                m_Environment.SetPlayerLightContrastFactor(value);

                SendPropertyChange("ContrastFactor");
            }
        }
        [DisplayName("高斯偏差")]
        public float GaussianBias
        {
            get
            {
                m_Environment.GetPlayerShadowMaskSharpenDesc(ref m_ShadowMaskSharpen);
                return m_ShadowMaskSharpen.gaussianBias;
            }
            set
            {
                m_Environment.SetPlayerLightGaussianBias(value);

                SendPropertyChange("GaussianBias");
            }
        }

        [DisplayName("日光水平模糊缩放")]
        public float SunLightBlurHScale
        {
            get
            {
                m_Environment.GetSunShadowMaskSharpenDesc(ref m_SunLightShadowMaskSharpen);
                return m_SunLightShadowMaskSharpen.blurHScale;
            }
            set
            {
                // The sun-light setters mirror the player ones, each calling its own single-field
                // environment setter and leaving m_SunLightShadowMaskSharpen unchanged.
                m_Environment.SetSunLightHScale(value);

                SendPropertyChange("SunLightBlurHScale");
            }
        }

        [DisplayName("日光水平模糊分布")]
        public float SunLightBlurHDistribution
        {
            get
            {
                m_Environment.GetSunShadowMaskSharpenDesc(ref m_SunLightShadowMaskSharpen);
                return m_SunLightShadowMaskSharpen.blurHDistribution;
            }
            set
            {
                m_Environment.SetSunLightHDistribution(value);

                SendPropertyChange("SunLightBlurHDistribution");
            }
        }

        [DisplayName("日光垂直模糊缩放")]
        public float SunLightBlurVScale
        {
            get
            {
                m_Environment.GetSunShadowMaskSharpenDesc(ref m_SunLightShadowMaskSharpen);
                return m_SunLightShadowMaskSharpen.blurVScale;
            }
            set
            {
                m_Environment.SetSunLightVScale(value);

                SendPropertyChange("SunLightBlurVScale");
            }
        }

        [DisplayName("日光垂直模糊分布")]
        public float SunLightBlurVDistribution
        {
            get
            {
                m_Environment.GetSunShadowMaskSharpenDesc(ref m_SunLightShadowMaskSharpen);
                return m_SunLightShadowMaskSharpen.blurVDistribution;
            }
            set
            {
                m_Environment.SetSunLightVDistribution(value);

                SendPropertyChange("SunLightBlurVDistribution");
            }
        }

        [DisplayName("日光反差系数")]
        public float SunLightContrastFactor
        {
            get
            {
                m_Environment.GetSunShadowMaskSharpenDesc(ref m_SunLightShadowMaskSharpen);
                return m_SunLightShadowMaskSharpen.contrastFactor;
            }
            set
            {
                m_Environment.SetSunLightContrastFactor(value);

                SendPropertyChange("SunLightContrastFactor");
            }
        }
        [DisplayName("日光高斯偏差")]
        public float SunLightGaussianBias
        {
            get
            {
                m_Environment.GetSunShadowMaskSharpenDesc(ref m_SunLightShadowMaskSharpen);
                return m_SunLightShadowMaskSharpen.gaussianBias;
            }
            set
            {
                m_Environment.SetSunLightGaussianBias(value);

                SendPropertyChange("SunLightGaussianBias");
            }
        }

        [DisplayName("角色阴影后处理可用")]
        public bool OpenActorShadowSharpen
        {
            get
            {
                // The property has no setter, so the grid shows it as read-only. The value is
                // unboxed straight to bool, which throws InvalidCastException if the editor
                // property holds a non-bool, or NullReferenceException if it holds null.
                return (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_SHADOW_SHARPEN);
            }
        }
        [DisplayName("日光阴影后处理可用")]
        public bool OpenSunLightShadowSharpen
        {
            get
            {
                // The same unboxing rule applies here, this time for the sun-light sharpening
                // option.
                return (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OPEN_SUNLIGHT_SHADOW_SHARPEN);
            }
        }
    }
}
