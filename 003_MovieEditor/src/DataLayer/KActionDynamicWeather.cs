/*
 * Manages a weather action that combines fixed flags and numbers with twelve per-frame timelines.
 * Init reads the enable, keep-state, material, splash, gate and new-rain settings from
 * CommandHelper by this action's ID. It also adds one KTimeLine per animated weather property,
 * each bounded by StartFrame and EndFrame as they are when Init runs. GetTimeLines gathers those
 * twelve timelines into a dictionary keyed by property type. It gives each one a Tag equal to its
 * key and a display name, and returns clones unless the caller passes bClone false.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionDynamicWeather : KAction
    {
        public KActionDynamicWeather()
        {
        }

        public override void Init()
        {
            base.Init();
            // Each CommandHelper value is read with a direct cast. A bool, float or int property
            // must be stored as exactly that boxed type, or the cast throws InvalidCastException.
            bool isEnable = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_Enable, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_Enable, isEnable);
            // The keep-state flag is read the same way as the enable flag, with the same 0 passed
            // as the third argument.
            bool keepState = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_KeepState, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_KeepState, keepState);

            // Each timeline's usable range is copied from StartFrame and EndFrame at this point;
            // if the action's frames change later, nothing in this class resizes the ranges.
            KTimeLine kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_DensityTimeLine, kTimeLine);

            // The variable is reassigned to a freshly built KTimeLine before every AddKValue call
            // rather than reusing the previous instance.
            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_SpeedTimeLine, kTimeLine);
            
            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_LengthTimeLine, kTimeLine);

            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_WidthTimeLine, kTimeLine);
            
            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_AlphaTimeLine, kTimeLine);

            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_WindTimeLine, kTimeLine);

            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_BrightNessTimeLine, kTimeLine);

            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            // The splash alpha, splash scale, wind scale, water wave and rain ripple timelines
            // bring the set to twelve. Any timeline added here also needs a matching block in
            // GetTimeLines, because that method lists its keys one by one and returns nothing
            // else.
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_SplashAlphaTimeLine, kTimeLine);
            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_SplashScaleTimeLine, kTimeLine);
            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_WindScaleTimeLine, kTimeLine);

            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_WaterWaveIntensityTimeLine, kTimeLine);
            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_RainRippleIntensityTimeLine, kTimeLine);

            // The material and splash switches are read as bool, so a null value here would make
            // the unboxing cast throw.
            bool bUseMaterial = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_UseMaterial, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_UseMaterial, bUseMaterial);
            bool splashEnable = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_EnableSplash, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_EnableSplash, splashEnable);
            // SpeedGate and DensityGate are read as float, so the property store must hold them as
            // boxed float; a boxed double or int would fail the cast.
            float SpeedGate = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_SpeedGate, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_SpeedGate, SpeedGate);
            float DensityGate = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_DensityGate, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_DensityGate, DensityGate);

            // The new-rain group reads a bool, an int color and a string of textures. The string
            // cast lets a null pass through, while the bool and int casts throw on null.
            bool UseNew = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_UseNew, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_UseNew, UseNew);
            int NewRainColor = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_NewRainColor, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_NewRainColor, NewRainColor);
            string NewRainTextures = (string)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_NewRainTextures, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_NewRainTextures, NewRainTextures);

        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each of the twelve
            // property types below may be listed only once.
            Dictionary<EnumPropertyType, KTimeLineBase> arrPlotDataActionTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();
            // Relies on Init having stored a timeline under this key; the cast to KTimeLineBase
            // throws if the stored value is some other type.
            KTimeLineBase kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_DensityTimeLine];
            // When bClone is true, callers get copies, and editing the result leaves the action's
            // own timelines unchanged. When it is false, the stored objects are returned and the
            // Tag and Name assignments below modify them.
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            // Tag holds the key the timeline came from. Name sets the display label and overwrites
            // any name already on the returned object.
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_DensityTimeLine;
            kTimeLine.Name = "密度";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_DensityTimeLine, kTimeLine);

            // Each later block repeats the same steps for one property: read, optional clone, set
            // Tag, set Name, add.
            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_SpeedTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_SpeedTimeLine;
            kTimeLine.Name = "速度";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_SpeedTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_LengthTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_LengthTimeLine;
            kTimeLine.Name = "长";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_LengthTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_WidthTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_WidthTimeLine;
            kTimeLine.Name = "宽";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_WidthTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_AlphaTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_AlphaTimeLine;
            kTimeLine.Name = "透明";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_AlphaTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_WindTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_WindTimeLine;
            kTimeLine.Name = "风速";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_WindTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_BrightNessTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_BrightNessTimeLine;
            kTimeLine.Name = "明度";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_BrightNessTimeLine, kTimeLine);

            // The splash, wind scale, water wave and rain ripple blocks follow the same order as
            // Init, which keeps the returned set aligned with the timelines created there.
            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_SplashAlphaTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_SplashAlphaTimeLine;
            kTimeLine.Name = "水花透明度";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_SplashAlphaTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_SplashScaleTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_SplashScaleTimeLine;
            kTimeLine.Name = "水花大小";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_SplashScaleTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_WindScaleTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_WindScaleTimeLine;
            kTimeLine.Name = "风力系数";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_WindScaleTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_WaterWaveIntensityTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_WaterWaveIntensityTimeLine;
            kTimeLine.Name = "水面波浪强度";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_WaterWaveIntensityTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_RainRippleIntensityTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_Weather_RainRippleIntensityTimeLine;
            kTimeLine.Name = "水面雨涟漪强度";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_Weather_RainRippleIntensityTimeLine, kTimeLine);

            // The returned dictionary always holds twelve entries, one for each timeline created
            // in Init.
            return arrPlotDataActionTimeLine;
        }
    }
}
