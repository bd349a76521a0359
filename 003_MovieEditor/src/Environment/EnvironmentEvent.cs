/*
 * Carries environment change notifications to registered views and gives read access to the
 * engine's environment lighting, wind and season data. EnvironmentEventArg pairs an event id with
 * up to two untyped parameters. KEnvironmentManager is one shared object that keeps a list of
 * IEnvironmentView subscribers and forwards each event to them in registration order. As an IView
 * it also receives plot events, and value changes to the plot's environment configurations are
 * passed on to CommandHelper. Most getters read EngineLayer.environment and turn packed integer
 * colors into Color, while the season and star-trail day-time calls go through the scene held by
 * the main frame's scene form.
 */
using MovieEditor.DataLayer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor.Environment
{
    /// <summary>
    /// The meaning of Param1 and Param2 depends on EventId, so a receiver must check EventId before
    /// casting either parameter.
    /// </summary>
    public class EnvironmentEventArg
    {        
        public EnvironmentEventEventId EventId;
        public Object Param1;
        public Object Param2;

        /// <summary>
        /// Param2 is set to null here, so a receiver of a one-parameter event can test Param2
        /// against null. ReFreshData uses this constructor with a null Param1 as well.
        /// </summary>
        public EnvironmentEventArg(EnvironmentEventEventId id, Object Param1)
        {
            this.EventId = id;
            this.Param1 = Param1;
            this.Param2 = null;
        }

        /// <summary>
        /// Used when an event needs a second value; both parameters are stored as given, including
        /// null.
        /// </summary>
        public EnvironmentEventArg(EnvironmentEventEventId id, Object Param1, Object Param2)
        {
            this.EventId = id;
            this.Param1 = Param1;
            this.Param2 = Param2;
        }    
    };  
        
    public class KEnvironmentManager : IView
    {
        /// <summary>
        /// Only Modify reads or writes this flag; no method in this class sets it, so it changes
        /// only when callers assign Modify.
        /// </summary>
        private bool m_bModify = false;
        public bool Modify
        {
            get { return m_bModify; }
            set { m_bModify = value; }
        }

        
        /// <summary>
        /// List order is notification order. Nothing prevents duplicates, so a view added twice is
        /// updated twice per event.
        /// </summary>
        private List<IEnvironmentView>  m_EnvironmentViewList = new List<IEnvironmentView>();
        /// <summary>
        /// With the constructor private, Instance is the only KEnvironmentManager this code
        /// creates.
        /// </summary>
        private KEnvironmentManager() { }

        /// <summary>
        /// Created during type initialization, before any member of the class is first used.
        /// </summary>
        public static KEnvironmentManager Instance = new KEnvironmentManager();

        public void AddEnvironmentView(IEnvironmentView EnvView) 
        {
            // No duplicate or null check is made before adding.
            m_EnvironmentViewList.Add(EnvView);
        }

        public void RemoveEnvironmentView(IEnvironmentView EnvView) 
        {
            // List.Remove drops only the first matching entry and returns false without error when
            // the view is not registered; the result is ignored here.
            m_EnvironmentViewList.Remove(EnvView);
        }

        public void UpdateAllEnvView(Object sender, EnvironmentEventArg e)
        {
            // Because a List enumerator is used, a view that adds or removes views from inside
            // UpdateView makes the loop throw InvalidOperationException. An exception from any
            // view also stops the views after it from being notified.
            foreach (IEnvironmentView EnvView in m_EnvironmentViewList)
            {
                EnvView.UpdateView(sender, e);
            }
        }

        public void ClearEnvironmentView() 
        {
        }

        public void ReFresh() 
        {
        }

 
        /// <summary>
        /// Sends a ReFreshData event with this manager as sender and no parameters to every
        /// registered view.
        /// </summary>
        public void ReFreshData()
        {
            EnvironmentEventArg e = new EnvironmentEventArg(EnvironmentEventEventId.ReFreshData, null);
            UpdateAllEnvView(this, e);
        }

        public bool Init()
        {
            // Init reports success without checking anything, so it returns true on every call.
            ReFresh();
            return true;
        }

        /// <summary>
        /// Acts only when Param2 is a ValueChangedParam whose instance type is EIT_Plot. For the
        /// three environment config properties, newValue is cast to string, so a value of another
        /// type throws InvalidCastException, which UpdateView catches and shows.
        /// </summary>
        void OnValueChanged(PlotEventArg e)
        {
            if (e.Param2 is ValueChangedParam)
            {
                ValueChangedParam vcp = e.Param2 as ValueChangedParam;

                if (vcp.instanceType == EnumInstanceType.EIT_Plot)
                {
                    if (vcp.propertyType == EnumPropertyType.EPT_Plot_EnvConfig)
                    {
                        // Each of the three checks is a separate if, but a single propertyType can
                        // match only one of them, so one CommandHelper call runs per event.
                        CommandHelper.ChangeSceneEnviroment((string)vcp.newValue);
                        ReFresh();
                    }
                    if(vcp.propertyType == EnumPropertyType.EPT_Plot_PlayerEnvConfig)
                    {
                        CommandHelper.ChangePlayerEnviroment((string)vcp.newValue);
                        ReFresh();
                    }

                    if (vcp.propertyType == EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig)
                    {
                        CommandHelper.ChangePlayerSpotLightEnviroment((string)vcp.newValue);
                        ReFresh();
                    }
                }
            }
        }

        /// <summary>
        /// Events this manager raised itself are ignored, so its own notifications are not handled
        /// again.
        /// </summary>
        public void UpdateView(Object pSender, PlotEventArg e)
        {
            if (pSender == this)
            {
                return;
            }

            // Exceptions from handling are shown in a message box rather than passed up, so the
            // caller that dispatches the plot event keeps going.
            try
            {
                // Only ValueChanged events are handled; every other event id is ignored.
                if (e.EventId == ViewEventId.ValueChanged)
                {
                    OnValueChanged(e);
                }
            }
            catch( System.Exception ex)
            {
                MessageBox.Show("KEnvironmentManager::UpdateView :" + ex.Message);
            }
        }

        // Get Evn Data
        public int GetMainLightState()
        {
            // The engine's value is passed through unchanged.
            return EngineLayer.environment.GetMainLightState();
        }

        //Sun Light Data
        public void GetSunLightDirection(ref float x, ref float y, ref float z)
        {
            // Writes the three components straight into the caller's variables; their values on
            // entry are passed to the engine as well.
            EngineLayer.environment.GetDirection_SunLight(ref x, ref y, ref z);
        }

        public Color GetSunLightDiffuseColor()
        {
            int nColor = EngineLayer.environment.GetDffiuseColor_SunLight();
            // Color.FromArgb(int) reads the integer as 0xAARRGGBB. For example, 0xFF0000FF as an
            // int gives opaque blue, and a value whose top byte is zero gives a fully transparent
            // color.
            return Color.FromArgb(nColor);
        }

        public float GetSunLightDiffuseIntensity()
        {
            float fIntensity = EngineLayer.environment.GetDiffuseIntensity_SunLight();
            return fIntensity;
        }

        //Moon Light Data
        public void GetMoonLightDirection(ref float x, ref float y, ref float z)
        {
            EngineLayer.environment.GetDirection_MoonLight(ref x, ref y, ref z);
        }

        public Color GetMoonLightDiffuseColor()
        {
            int nColor = EngineLayer.environment.GetDiffuseColor_MoonLight();
            return Color.FromArgb(nColor);
        }

        public float GetMoonLightDiffuseIntensity()
        {
            float fIntensity = EngineLayer.environment.GetDiffuseIntensity_MoonLight();
            return fIntensity;
        }

        public float GetEnvMapIntensity()
        {
            float fIntensity = EngineLayer.environment.GetEnvironmentMapIntensity();
            return fIntensity;
        }

        public float GetEnvMapSaturation()
        {
            float fSaturation = EngineLayer.environment.GetEnvironmentMapSaturation();
            return fSaturation;
        }

        public Color GetSunLightSpecularColor()
        {
            int nColor = EngineLayer.environment.GetSpecularColor_SunLight();
            return Color.FromArgb(nColor);
        }

        public float GetSunLightSpecularIntensity()
        {
            float fIntensity = EngineLayer.environment.GetSpecularIntensity_SunLight();
            return fIntensity;
        }

        public Color GetMoonLightSpecularColor()
        {
            int nColor = EngineLayer.environment.GetSpecularColor_MoonLight();
            return Color.FromArgb(nColor);
        }

        public float GetMoonLightSpecularIntensity()
        {
            float fIntensity = EngineLayer.environment.GetSpecularIntensity_MoonLight();
            return fIntensity;
        }

        //Sky Light Data
        public Color GetSkyLightColor()
        {
            int nColor = EngineLayer.environment.GetSkyLightColor_SunLight();
            return Color.FromArgb(nColor);
        }

        public float GetSkyLightIntensity()
        {
            float fIntensity = EngineLayer.environment.GetSkyLightIntensity_SunLight();
            return fIntensity;
        }

        //Common Light Data
        public Color GetCommonLightColor() 
        {
            int nColor = EngineLayer.environment.GetCommonLightColor_SunLight();
            return Color.FromArgb(nColor);
        }

        public float GetCommonLightIntensity()
        {
            float fIntensity = EngineLayer.environment.GetCommonLightIntensity_SunLight();
            return fIntensity;
        }

        //Ambient Light Data
        public Color GetAmbientLightColor()
        {
            int nColor = EngineLayer.environment.GetAmbientColor_SunLight();
            return Color.FromArgb(nColor);
        }

        public float GetAmbientLightIntensity()
        {
            float fIntensity = EngineLayer.environment.GetAmbientIntensity_SunLight();
            return fIntensity;
        }

        //Special Light Data
        public int GetEnvDirectionalLightParameters(
            int index,
            out Color nColor,
            out float fRadius,
            out float fIntensity,
            out float fLength,
            out float fRadialAttenuationStart,
            out float fAxialAttenuationStart
            )
        {

            // A negative index means "use the player's current environment index", and the
            // resolved index is returned. For example, index -1 with a player index of 3 reads
            // environment 3 and returns 3.
            int nInnerColor = 0;
            uint anIndex = 0;
            if (index<0)
            {
                anIndex = EngineLayer.environment.GetPlayerEnvironmentIndex();
            }
            else{
                // A non-negative int keeps its value when cast to uint.
                anIndex =(uint) index;
            }

            float nInnerRadius = 0;
            float nInnerIntensity = 0;
            float nInnerLength = 0;
            // The attenuation starts are preset to -1.0 and passed by ref, so -1.0 is what the out
            // parameters receive whenever the engine leaves these two values as they are.
            float nInnerRadialAttenuationStart = -1.0F;
            float nInnerAxialAttenuationStart = -1.0F;

            EngineLayer.environment.GetEnvDirectionalLightParameters(
                anIndex,
                ref nInnerColor,
                ref nInnerRadius,
                ref nInnerIntensity,
                ref nInnerLength,
                ref nInnerRadialAttenuationStart,
                ref nInnerAxialAttenuationStart);
            // The packed color is converted to Color in the same way as the other color getters.
            nColor = Color.FromArgb(nInnerColor);
            fRadius = nInnerRadius;
            fIntensity = nInnerIntensity;
            fLength = nInnerLength;
            fRadialAttenuationStart = nInnerRadialAttenuationStart;
            fAxialAttenuationStart = nInnerAxialAttenuationStart;
            // Returning the resolved index lets a caller that passed a negative index learn which
            // environment was read.
            return (int)anIndex;
        }

        public void GetEnvSeasonRelativeYearTime(out float fRelativeTime)
        {
            // Unlike the other getters, the season time is read from the scene of the main frame's
            // scene form, so that form and its scene must exist when this is called.
            MovieEngineCLR.KGSceneCLR scnene = EditorLayer.MainFrm.sceneform.Scene;
            fRelativeTime = scnene.GetSeasonRelativeYearTime();
        }

        public void SetEnvSeasonRelativeYearTime(float fRelativeTime)
        {
            // Sends the value straight to the scene; no range check is made here.
            EditorLayer.MainFrm.sceneform.Scene.UpdateSeasonRelativeYearTime(fRelativeTime);
        }

        public void GetEnvRealSysAutoStarTrailsDayTime(out float fDayTime)
        {
            // The environment object is fetched from the scene on every call rather than cached.
            MovieEngineCLR.KG_EnvironmentCLR envManager = EditorLayer.MainFrm.sceneform.Scene.GetEnvironment();
            fDayTime = envManager.GetRealSystemDayTime();
        }

        public void SetEnvRealSysAutoStarTrailsDayTime(float fDayTime)
        {
            MovieEngineCLR.KG_EnvironmentCLR envManager = EditorLayer.MainFrm.sceneform.Scene.GetEnvironment();
            // Writes the day time through the same environment object the getter reads from.
            envManager.SetRealSystemDayTime(fDayTime);
        }

        // Wind
        public Object GetEnvWindPropertyParametersByType(EnumPropertyType type)
        {
           // The full set of wind values is read on every call, even though each property type
           // returns only a few of them.
           int nWindType = 0;
           float fAngle = 0;
           float fBaseAngle = 0;
           float fDiffuseAngle = 0;
           float fSpeed = 0;
           int nGustingType = 0;
           float fGustingSpeed = 0;
           float fGustingRange = 0;
           float fGustingPeriod = 0;
           int nSwingType = 0;
           float fSwingSpeed = 0;
           float fSwingRange = 0;
           float fSwingPeriod = 0;
           float fClothingWindAdaption = 0;
           int nUseWindDirTine = 0;
           int nUseWindIntensityTine = 0;
           MovieEngineCLR.EnvWindDescCLR sWindDesc = new MovieEngineCLR.EnvWindDescCLR();

           EngineLayer.environment.GetWindParameters(
				ref nWindType,
				ref fAngle,
				ref fBaseAngle,
				ref fDiffuseAngle,
				ref fSpeed, 
				ref nGustingType, 
				ref fGustingSpeed,
				ref fGustingRange, 
				ref fGustingPeriod,
				ref nSwingType,
				ref fSwingSpeed,
				ref fSwingRange, 
				ref fSwingPeriod,
                ref fClothingWindAdaption,
                ref nUseWindDirTine,
                ref nUseWindIntensityTine);
           
            // A second read fills the descriptor; only the ClothingWindAdaption case uses it,
            // while the direction case takes clothing adaption from the first read.
            EngineLayer.environment.GetWindParameters(ref sWindDesc);

            // The returned type depends on the property: the direction and gusting cases give a
            // float[] of three, the random-wind case gives a float[] of four (angle, base angle,
            // diffuse angle, speed), intensity gives speed, clothing adaption gives the
            // descriptor's field, and any other type gives null. Callers must cast to match.
            switch (type)
            {
                case EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine:
                    return new float[] { fDiffuseAngle, fSpeed,fClothingWindAdaption};
                case EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine:
                    return fSpeed;
                case EnumPropertyType.EPT_Action_EnvWind_GustingTimeLine:
                    return new float[] { fGustingSpeed, fGustingRange,fGustingPeriod };
                case EnumPropertyType.EPT_Action_EnvWind_RandomWindTimeLine:
                    return new float[] { fAngle,fBaseAngle,fDiffuseAngle,fSpeed};
                case EnumPropertyType.EPT_Action_EnvWind_ClothingWindAdaptionTimeLine:
                    return sWindDesc.fClothingWindAdaption;
                default:
                    return null;
            }
        }


        /// <summary>
        /// Colors come back as Color and the other properties as the engine's values boxed as
        /// Object; unknown types give null. The index is cast to uint with no negative check, so -1
        /// becomes 4294967295, unlike GetEnvDirectionalLightParameters, which swaps a negative
        /// index for the player index.
        /// </summary>
        public Object GetEnvActorEnvLightParametersByType(EnumPropertyType type,int index)
        {
            uint anIndex = (uint)index;
            switch (type)
            {
  
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine:
                    {
                        return Color.FromArgb(EngineLayer.environment.GetAmbientColor_PlayerLight(anIndex));
                        
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine:
                    {
                        return Color.FromArgb(EngineLayer.environment.GetCommonLightColor_PlayerLight(anIndex));
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine:
                    {
                        return Color.FromArgb(EngineLayer.environment.GetDiffuseColor_PlayerLight(anIndex));
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine:
                    {
                        return Color.FromArgb(EngineLayer.environment.GetSkyLightColor_PlayerLight(anIndex));
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine:
                    {
                        return Color.FromArgb(EngineLayer.environment.GetSpecularColor_PlayerLight(anIndex));
                    }

                case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine:
                    {
                        return EngineLayer.environment.GetAmbientIntensity_PlayerLight(anIndex);
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine:
                    {
                        return EngineLayer.environment.GetCommonLightIntensity_PlayerLight(anIndex);
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine:
                    {
                       return EngineLayer.environment.GetDiffuseIntensity_PlayerLight(anIndex);
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine:
                    {
                        return EngineLayer.environment.GetSpecularIntensity_PlayerLight(anIndex);
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine:
                    {
                        return EngineLayer.environment.GetSkyLightIntensity_PlayerLight(anIndex);
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine:
                    {
                        return EngineLayer.environment.GetEnvironmentMapIntensity_Player(anIndex);
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine:
                    {
                        return EngineLayer.environment.GetEnvironmentMapSaturation_Player(anIndex);
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapRotationAngleTimeLine:
                    {
                        return EngineLayer.environment.GetEnvironmentMapRotationAxisYAngle_Player(anIndex);
                    }
                
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapShadowDarkValueTimeLine:
                    {
                        return EngineLayer.environment.GetShadowDarkValueForPlayer(anIndex);
                    }
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapProbeMixTimeLine:
                    // The probe mix proportion ignores the index and reads the player's single
                    // value.
                    return EngineLayer.environment.GetPlayerEnvProbeMixProportion();
                default:
                    return null;
            }
        }

    }
}
