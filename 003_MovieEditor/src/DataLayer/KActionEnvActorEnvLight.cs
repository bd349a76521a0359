/*
 * Sets up an environment-lighting action for the player's actor. It records which environment
 * index applies, plus twelve timelines: env-map intensity and saturation, and intensity-and-colour
 * pairs for diffuse, specular, ambient, fill and sky light. Init asks the engine for the player's
 * environment index, sends it out through CommandHelper and keeps it locally, then registers the
 * timelines over the action's frame span. GetTimeLines returns labelled clones of the timelines
 * only. The actor index is stored as a plain value and is left out of that dictionary.
 */
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 角色环境光效
    /// </summary>
    public class KActionEnvActorEnvLight : KAction
    {
        /// <summary>
        /// The constructor does nothing; all setup happens in Init, so an instance holds no
        /// timelines and no actor index until Init has run.
        /// </summary>
        public KActionEnvActorEnvLight()
        {

        }

        #region override
        /// <summary>
        /// The keys registered here are the ones GetTimeLines reads back. Adding a property means
        /// adding it in both methods under the same key.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The engine's index is cast to int so that the command call and the local store
            // receive the same int value.
            int nActorIndex = (int)EngineLayer.environment.GetPlayerEnvironmentIndex();
            // The index goes to two places: through CommandHelper for this action's ID, then
            // locally through AddKValue. Both then hold the index read at Init time.
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex, 0, nActorIndex);
            AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex, nActorIndex);

            // Every timeline from here on spans StartFrame..EndFrame as read now; for an action
            // from frame 0 to 120, each gets UsefulRangeMin 0 and UsefulRangeMax 120.
            TimeLine.KTimeLine kEnvMapIntensityTimeLine = new TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine, kEnvMapIntensityTimeLine);

            // Saturation has no colour partner; it is the second scalar timeline tied to the env
            // map.
            TimeLine.KTimeLine kEnvMapSaturationTimeLine = new TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine, kEnvMapSaturationTimeLine);

            TimeLine.KTimeLine kDiffuseIntensityTimeLine = new TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine, kDiffuseIntensityTimeLine);

            // Colour properties use KFrameTimeLineColor and intensities use KTimeLine. Specular,
            // ambient, fill and sky light follow the same intensity-then-colour pattern below.
            TimeLine.KFrameTimeLineColor kDiffuseColorTimeLine = new TimeLine.KFrameTimeLineColor()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine, kDiffuseColorTimeLine);

            TimeLine.KTimeLine kSpecularIntensityTimeLine = new TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine, kSpecularIntensityTimeLine);

            TimeLine.KFrameTimeLineColor kSpecularColorTimeLine = new TimeLine.KFrameTimeLineColor()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine, kSpecularColorTimeLine);

            TimeLine.KTimeLine kAmbientLightIntensityTimeLine = new TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine, kAmbientLightIntensityTimeLine);

            TimeLine.KFrameTimeLineColor kAmbientLightColorTimeLine = new TimeLine.KFrameTimeLineColor()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine, kAmbientLightColorTimeLine);

            // GetTimeLines labels this common-light pair as the fill light.
            TimeLine.KTimeLine kCommonLightIntensityTimeLine = new TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine, kCommonLightIntensityTimeLine);

            TimeLine.KFrameTimeLineColor kCommonLightColorTimeLine = new TimeLine.KFrameTimeLineColor()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine, kCommonLightColorTimeLine);

            TimeLine.KTimeLine kSkyLightIntensityTimeLine = new TimeLine.KTimeLine()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine, kSkyLightIntensityTimeLine);

            TimeLine.KFrameTimeLineColor kSkyLightColorTimeLine = new TimeLine.KFrameTimeLineColor()
            {
                UsefulRangeMin = this.StartFrame,
                UsefulRangeMax = this.EndFrame,
            };
            this.AddKValue(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine, kSkyLightColorTimeLine);
        }

        /// <summary>
        /// Builds twelve entries, one per timeline registered in Init, and none for the actor
        /// index. Diffuse colour is added before diffuse intensity here, the reverse of Init.
        /// Entries are looked up by key, so this order does not change which clone a key maps to.
        /// </summary>
        public override Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> kRet = new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
            {
                // Each block reads the stored timeline through the indexer, casts it to
                // KTimeLineBase and clones it; a value under the key that is not a timeline fails
                // the cast here. Tag carries the key so the clone can be traced back to its
                // property, and Name is the label shown for it.
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine;
                kCloneTimeLine.Name = "环境贴图系数";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine;
                kCloneTimeLine.Name = "环境贴图饱和度";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine;
                kCloneTimeLine.Name = "漫反射颜色";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine;
                kCloneTimeLine.Name = "漫反射系数";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine;
                kCloneTimeLine.Name = "高光系数";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine;
                kCloneTimeLine.Name = "高光颜色";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine;
                kCloneTimeLine.Name = "环境光系数";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine;
                kCloneTimeLine.Name = "环境光颜色";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine;
                kCloneTimeLine.Name = "补光系数";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine;
                kCloneTimeLine.Name = "补光颜色";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine;
                kCloneTimeLine.Name = "天光系数";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine, kCloneTimeLine);
            }
            {
                TimeLine.KTimeLineBase kCloneTimeLine = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)(this[EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine])).Clone();
                kCloneTimeLine.Tag = EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine;
                kCloneTimeLine.Name = "天光颜色";
                kRet.Add(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine, kCloneTimeLine);
            }
            // Each key appears once, so Add never sees a duplicate. A new block reusing an
            // existing key would throw ArgumentException.
            return kRet;
        }
        #endregion
    }
}
