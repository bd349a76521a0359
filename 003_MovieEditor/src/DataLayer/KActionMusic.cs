/*
 * Sets up a music action with an empty file name, volume 1.0f, and the background and
 * client-volume flags off. It also adds a sound type and a stop-when-finished flag, both read from
 * CommandHelper for this action's ID.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionMusic : KAction
    {
        public KActionMusic()
        {
        }
        public override void Init()
        {
            base.Init();

            this.AddKValue(EnumPropertyType.EPT_Action_Music_FileName, string.Empty);
            this.AddKValue(EnumPropertyType.EPT_Action_Music_Volume, 1.0f);
            this.AddKValue(EnumPropertyType.EPT_Action_Music_IsBGMusic, false);
            this.AddKValue(EnumPropertyType.EPT_Action_Music_UseClientVolume, false);
            // The property is unboxed as int and then converted to EnumSoundType, so it must be
            // stored as a boxed int.
            EnumSoundType eSound = (EnumSoundType)(int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Music_SoundType, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Music_SoundType, eSound);
            bool stopWhenActionFinish = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, stopWhenActionFinish);
        }
    }
}
