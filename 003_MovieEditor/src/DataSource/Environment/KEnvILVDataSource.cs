/*
 * Exposes the engine's indirect light volume settings as editable, bindable properties, following
 * the same read-modify-push pattern as the fog data source. Each getter fills the shared cached
 * descriptor from the environment and returns one field. Each setter changes that field in the
 * cached copy, sends the whole descriptor back, and raises PropertyChanged with the property's
 * name. There is no Refresh method here, so change events come only from setters.
 */
using MovieEngineCLR;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace MovieEditor.DataSource.Environment
{
    class KEnvILVDataSource : INotifyPropertyChanged
    {
        private KG_EnvironmentCLR environment = null;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by every property. Setters send all of its fields, so fields they do not touch
        /// carry the values from the most recent get or set.
        /// </summary>
        private IndirectLightVolumeDescCLR ILV = new IndirectLightVolumeDescCLR();

        public KEnvILVDataSource(KG_EnvironmentCLR _environment)
        {
            environment = _environment;
        }
        private void SendPropertyChange([CallerMemberName] string strPropertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }
        [Category("间接光开关"), DisplayName("开启")]
        public bool EnableILV
        {
            // The getter is a single statement pair: fill the cached descriptor by ref from the
            // environment, then return one field. Every getter in this class repeats this pattern
            // for its own field.
            get { environment.GetIndirectLightVolumeParam(ref ILV); return ILV.bEnableILV; }
            set {
                ILV.bEnableILV = value;
                environment.SetIndirectLightVolumeParam(ILV);
                SendPropertyChange("EnableILV");
            }
        }
        [Category("不同lod边缘光滑过滤"), DisplayName("开启")]
        public bool EnableDiffLodSmoothFilter
        {
            get { environment.GetIndirectLightVolumeParam(ref ILV); return ILV.bEnableDiffLodSmoothFilter; }
            set {
                ILV.bEnableDiffLodSmoothFilter = value;
                environment.SetIndirectLightVolumeParam(ILV);
                SendPropertyChange("EnableDiffLodSmoothFilter");
            }
        }
        /// <summary>
        /// The slider range starts at 0.4 rather than 0, but the setter does not clamp, so
        /// out-of-range values set from code still reach the environment.
        /// </summary>
        [Category("不同lod边缘光滑过滤"),DisplayName("起始位置占当前lod的比例"), KRangeAttribute(0.4, 0.95, 0.001), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float DiffLodSmoothFilterBeginPosScale
        {
            get { environment.GetIndirectLightVolumeParam(ref ILV); return ILV.fDiffLodSmoothFilterBeginPosScale; }
            set {
                ILV.fDiffLodSmoothFilterBeginPosScale = value;
                environment.SetIndirectLightVolumeParam(ILV);
                SendPropertyChange("DiffLodSmoothFilterBeginPosScale");
            }
        }
        /// <summary>
        /// Properties with no Category attribute fall into the property grid's default group, apart
        /// from the two switch categories above.
        /// </summary>
        [DisplayName("间接光体积强度"), KRangeAttribute(0, 1, 0.001), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float IndirectLightVolumeWeight
        {
            get { environment.GetIndirectLightVolumeParam(ref ILV); return ILV.fIndirectLightVolumeWeight; }
            set {
                ILV.fIndirectLightVolumeWeight = value;
                environment.SetIndirectLightVolumeParam(ILV);
                SendPropertyChange("IndirectLightVolumeWeight");
            }
        }
        /// <summary>
        /// This is the only slider here whose range starts at 1, covering 1 to 2. As with the
        /// others, the setter does no clamping.
        /// </summary>
        [DisplayName("反射率"), KRangeAttribute(1, 2, 0.001), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float SurfelAlbedoIntensity
        {
            get { environment.GetIndirectLightVolumeParam(ref ILV); return ILV.fSurfelAlbedoIntensity; }
            set {
                ILV.fSurfelAlbedoIntensity = value;
                environment.SetIndirectLightVolumeParam(ILV);
                SendPropertyChange("SurfelAlbedoIntensity");
            }
        }
        [DisplayName("局部光源影响系数"), KRangeAttribute(0, 10, 0.01), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float LocalLightAffect
        {
            get { environment.GetIndirectLightVolumeParam(ref ILV); return ILV.fLocalLightAffect; }
            set {
                ILV.fLocalLightAffect = value;
                environment.SetIndirectLightVolumeParam(ILV);
                SendPropertyChange("LocalLightAffect");
            }
        }
        [DisplayName("主光源影响系数"), KRangeAttribute(0, 10, 0.01), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float MainLightAffect
        {
            get { environment.GetIndirectLightVolumeParam(ref ILV); return ILV.fMainLightAffect; }
            set {
                ILV.fMainLightAffect = value;
                environment.SetIndirectLightVolumeParam(ILV);
                SendPropertyChange("MainLightAffect");
            }
        }
        /// <summary>
        /// The range stops at 0.9, but the setter accepts any float.
        /// </summary>
        [DisplayName("抖动采样权重"), KRangeAttribute(0, 0.9, 0.001), Editor(typeof(KSliderEditor), typeof(UITypeEditor))]
        public float JitterPrevWeight
        {
            get { environment.GetIndirectLightVolumeParam(ref ILV); return ILV.fJitterPrevWeight; }
            set {
                ILV.fJitterPrevWeight = value;
                environment.SetIndirectLightVolumeParam(ILV);
                SendPropertyChange("JitterPrevWeight");
            }
        }
    }
}
