/*
 * Defines a global effect action on a plain track. Init reads the effect resource name, playback
 * speed and loop flag from the engine and stores them as properties. The resource-select handler
 * and AfterValueChange are both empty, so selecting a resource or changing a value does nothing
 * here.
 */
using MovieEngine;

using MovieEditor.ResourceExplorer;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 全局特效
    /// </summary>
    public class KActionGlobalSFX:KActionTrack
    {
        public override void Init()
        {
            base.Init();
            // The value stored under the SFXResourceID key is a string name, not a number.
            string strSFXResourceName = (string)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID, 0);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID, strSFXResourceName);

            float SFXSpeed = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_GlobalSFX_SFXSpeed, 0);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXSpeed, (float)SFXSpeed);

            bool SFXLoop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_GlobalSFX_SFXLOOP, 0);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXLOOP, (bool)SFXLoop);
        }
        public void ResourceSelectEvent(object sender, ResourceSelectEventArgs e)
        {
        }
        public override void AfterValueChange(EnumPropertyType eType)
        {
        }
    }
}
