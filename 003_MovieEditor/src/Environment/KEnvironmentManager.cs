/*
 * Keeps one shared instance that passes environment events on to registered views and reads
 * environment settings from EngineLayer.environment for editor panels. Views join through
 * AddEnvironmentView, and each later broadcast, such as ReFreshData, reaches them in the order
 * they were added. Plot value changes arrive through UpdateView. They are filtered by event id and
 * then by instance and property type, and a match leads to ReFresh. The getters pull raw values
 * from the engine and turn packed ARGB integers into Color. The ByType methods pick one value out
 * by property type and return null for types they do not handle.
 */
using System;
using MovieEditor.DataLayer;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EditorControl;
using MovieEditor.Property;
using MovieEngineCLR;

namespace MovieEditor.Environment
{
    public class KEnvironmentManager : IView
    {
        /// <summary>
        /// The flag is only held for callers; no method in this class reads or changes it.
        /// </summary>
        private bool m_bModify = false;
        public bool Modify
        {
            get { return m_bModify; }
            set { m_bModify = value; }
        }

        /// <summary>
        /// The constructor is private, so this field is the only instance, and every registration
        /// and broadcast goes through it.
        /// </summary>
        public static KEnvironmentManager Instance = new KEnvironmentManager();

        /// <summary>
        /// Registered views. Duplicates are allowed, so a view added twice gets each broadcast
        /// twice, and RemoveEnvironmentView drops only its first entry.
        /// </summary>
        private List<IEnvironmentView> m_EnvironmentViewList = new List<IEnvironmentView>();

        private KEnvironmentManager()
        {
           
        }

        public void AddEnvironmentView( IEnvironmentView EnvView )
        {
            m_EnvironmentViewList.Add( EnvView );
        }

        public void RemoveEnvironmentView( IEnvironmentView EnvView )
        {
            m_EnvironmentViewList.Remove( EnvView );
        }

        /// <summary>
        /// Views are called one after another on the calling thread. A view that adds or removes
        /// views inside its UpdateView changes the list during the foreach, and List enumeration
        /// then throws InvalidOperationException.
        /// </summary>
        public void UpdateAllEnvView( object sender, EnvironmentEventArg e )
        {
            foreach( IEnvironmentView element in m_EnvironmentViewList )
            {
                element.UpdateView( sender, e );
            }
        }

        public void ClearEnvironmentView()
        {
        }

        public void ReFresh()
        {
        }

        public void ReFreshData()
        {
            // The sender is this manager and Param1 is null, so the event carries no data and only
            // tells views to reload.
            EnvironmentEventArg e = new EnvironmentEventArg( EnvironmentEventEventId.ReFreshData, ( object )null );
            UpdateAllEnvView( this, e );
        }

        public bool Init()
        {
            ReFresh();
            return true;
        }



        /// <summary>
        /// Acts only when Param2 holds a ValueChangedParam for the plot's environment configuration
        /// property; any other value change is ignored.
        /// </summary>
        private void OnValueChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            if (e.Param2 is MovieEditor.DataLayer.ValueChangedParam)
            {
                MovieEditor.DataLayer.ValueChangedParam param = e.Param2 as MovieEditor.DataLayer.ValueChangedParam;

                if (param.instanceType == EnumInstanceType.EIT_Plot && param.propertyType == EnumPropertyType.EPT_Plot_EnvConfig)
                {
                    String newValue = (String)param.newValue;
                    ReFresh();
                }

            }

        }

        public void UpdateView(object pSender, MovieEditor.DataLayer.PlotEventArg e)
        {
            // Events that this manager raised itself are skipped, so it does not react to its own
            // broadcasts.
            if (pSender == this)
            {
                return;
            }
            // Any exception from handling is caught and shown in a message box rather than
            // reaching the code that raised the event.
            try
            {
                switch (e.EventId)
                {
                    case MovieEditor.DataLayer.ViewEventId.ValueChanged:
                        OnValueChanged(e);
                        break;
                }
            }
            catch (Exception exception)
            {
                String szInfo = "KEnvironmentManager::UpdateView :" + exception.Message;
                MessageBox.Show(szInfo);
            }
        }



        /// <summary>
        /// The sun direction comes back through the ref arguments, which are passed straight to the
        /// engine.
        /// </summary>
        public void GetSunLightDirection(ref float x, ref float y, ref float z)
        {
            EngineLayer.environment.GetDirection_SunLight(ref x, ref y, ref z);
        }
        /// <summary>
        /// Color.FromArgb reads the int as packed bytes A, R, G, B from high to low, so the value
        /// with hex digits FF0000FF gives opaque blue.
        /// </summary>
        public Color GetSunLightDiffuseColor()
        {
            int color = EngineLayer.environment.GetDffiuseColor_SunLight();
            return Color.FromArgb(color);
        }
        public float GetSunLightDiffuseIntensity()
        {
            return EngineLayer.environment.GetDiffuseIntensity_SunLight();
        }

        public float GetEnvMapIntensity()
        {
            return EngineLayer.environment.GetEnvironmentMapIntensity();
        }
        public float GetEnvMapSaturation()
        {
            return EngineLayer.environment.GetEnvironmentMapSaturation();
        }



        /// <summary>
        /// A negative index means the player's environment entry: index 2 reads entry 2, while -1
        /// reads whatever GetPlayerEnvironmentIndex returns. The resolved index is the return
        /// value, so callers learn which entry was read.
        /// </summary>
        public int GetEnvDirectionalLightParameters(int index, out Color nColor, out float fRadius, out float fIntensity, out float fLength, out float fRadialAttenuationStart, out float fAxialAttenuationStart)
        {
            int color = 0;
            uint index_new = 0; 
            if (index < 0)
            {
                index_new = EngineLayer.environment.GetPlayerEnvironmentIndex();
            }
            else
            {
                index_new = (uint)index;
            }
            // Temporaries are needed because out parameters are unassigned on entry and C# does
            // not allow passing them as ref; they are copied into the outs after the engine call.
            float fRadius_temp = 0;
            float fIntensity_temp = 0;
            float fLength_temp = 0;
            float fRadialAttenuationStart_temp = 0;
            float fAxialAttenuationStart_temp = 0;
            EngineLayer.environment.GetEnvDirectionalLightParameters(index_new, ref color, ref fRadius_temp, ref fIntensity_temp, ref fLength_temp, ref fRadialAttenuationStart_temp, ref fAxialAttenuationStart_temp);
            nColor = Color.FromArgb(color);
            fRadius = fRadius_temp;
            fIntensity = fIntensity_temp;
            fLength = fLength_temp;
            fRadialAttenuationStart = fRadialAttenuationStart_temp;
            fAxialAttenuationStart = fAxialAttenuationStart_temp;
            return (int)index_new;
        }

        public void GetEnvSeasonRelativeYearTime(out float fRelativeTime)
        {
            // Season time is read from the scene currently held by the main form's scene form, not
            // from EngineLayer.environment.
            KGSceneCLR NowScene = EditorLayer.MainFrm.sceneform.Scene;
            fRelativeTime = NowScene.GetSeasonRelativeYearTime();
        }

        public void SetEnvSeasonRelativeYearTime(float fRelativeTime)
        {
            // The new time is written to the same scene the getter reads, so a get right after a
            // set goes to the same object.
            KGSceneCLR NowScene = EditorLayer.MainFrm.sceneform.Scene;
            NowScene.UpdateSeasonRelativeYearTime(fRelativeTime);
        }



        /// <summary>
        /// A single engine call fetches every wind setting, but only the direction vector and the
        /// intensity are used; the other values are read and dropped.
        /// </summary>
        public object GetEnvWindPropertyParametersByType(EnumPropertyType type)
        {
            int direction = 0;
            float frequency = 0;
            float powerPriod = 0;
            float PowerVariation = 0;
            int windType = 0;
            float windFluct = 0;
            float windgus = 0;
            float windspe = 0;
            int enableWind = 0;
            float intensity = 0;
            float radious = 0;
            float x = 0;
            float y = 0;
            float z = -1;
            int wind2Effects = 0;
            int combineWind = 0;
            EngineLayer.environment.GetWindParameters(ref direction, ref frequency, ref powerPriod, ref PowerVariation, ref windType,
                ref windFluct, ref windgus, ref windspe, ref enableWind, ref intensity, ref radious, ref x, ref y, ref z,
                ref wind2Effects, ref combineWind);

            switch (type)
            {
                case EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine:
                    // The direction comes back as a new float[3] of x, y, z and the intensity as a
                    // boxed float, so callers must cast according to the type they asked for.
                    float[] temp3 = { x, y, z };
                    return temp3;
                case EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine:
                    return intensity;
                default:
                    // Other wind property types, including valid ones that this method does not
                    // map, give null.
                    return null;
            }

        }

        /// <summary>
        /// Each colour type is converted from packed ARGB to Color, and each intensity type returns
        /// the engine value boxed as object. Any other type gives null. The index picks the
        /// per-actor light entry and is passed to the engine as uint.
        /// </summary>
        public object GetEnvActorEnvLightParametersByType(EnumPropertyType type, int index)
        {
            uint index_New = (uint)index;
            switch (type)
            {
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine:
                    return Color.FromArgb(EngineLayer.environment.GetAmbientColor_PlayerLight(index_New));
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine:
                    return Color.FromArgb(EngineLayer.environment.GetCommonLightColor_PlayerLight(index_New));
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine:
                    return Color.FromArgb(EngineLayer.environment.GetDiffuseColor_PlayerLight(index_New));
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine:
                    return Color.FromArgb(EngineLayer.environment.GetSkyLightColor_PlayerLight(index_New));
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine:
                    return Color.FromArgb(EngineLayer.environment.GetSpecularColor_PlayerLight(index_New));
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine:
                    return EngineLayer.environment.GetAmbientIntensity_PlayerLight(index_New);
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine:
                    return EngineLayer.environment.GetCommonLightIntensity_PlayerLight(index_New);
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine:
                    return EngineLayer.environment.GetDiffuseIntensity_PlayerLight(index_New);
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine:
                    return EngineLayer.environment.GetSpecularIntensity_PlayerLight(index_New);
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine:
                    return EngineLayer.environment.GetSkyLightIntensity_PlayerLight(index_New);
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine:
                    return EngineLayer.environment.GetEnvironmentMapIntensity_Player(index_New);
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine:
                    return EngineLayer.environment.GetEnvironmentMapSaturation_Player(index_New);
                default:
                    return null;
            }

        }
    }
}
