/*
 * Extends the directional light action with environment state for the player's actor. After the
 * inherited six timelines are set up, it records whether the engine's directional light is
 * enabled, a keep-state flag and the environment index. These three are stored as plain values, so
 * GetTimeLines, which only defers to the base, lists just the inherited timelines.
 */
using System.Collections.Generic;
using KEngine;

namespace MovieEditor.DataLayer
{
    public class KActionEnvDirectionalLight : KActionDirectionalLight
    {
        public KActionEnvDirectionalLight()
        {

        }

        #region override

        public override void Init()
        {
            base.Init();

            int nActorIndex = (int)EngineLayer.environment.GetPlayerEnvironmentIndex();
            bool bEnable = EngineLayer.environment.IsDLEnable((uint)nActorIndex) > 0;
            CommandHelper.SetActionProperty(base.ID, EnumPropertyType.EPT_Action_EnvDirectionalLight_Enable, 0, bEnable);
            base.AddKValue(EnumPropertyType.EPT_Action_EnvDirectionalLight_Enable, bEnable);

            // Unboxes the value CommandHelper holds for this action; a null or non-bool result
            // throws here.
            bool bKeepOld = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_EnvDirectionalLight_KeepState, 0);
            base.AddKValue(EnumPropertyType.EPT_Action_EnvDirectionalLight_KeepState, bKeepOld);

            CommandHelper.SetActionProperty(base.ID, EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex, 0, nActorIndex);
            base.AddKValue(EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex, nActorIndex);
        }

        public override Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetTimeLines()
        {
            return base.GetTimeLines();
        }
        #endregion
    }
}
