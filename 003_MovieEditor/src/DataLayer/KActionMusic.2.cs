/*
 * Defines a music action. Its Init stores fixed defaults for file name, volume (1.0) and
 * background flag (false), then reads the sound type and the stop-when-finished flag from the
 * engine.
 */
using MovieEngine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 音乐动作.
    /// </summary>
    public class KActionMusic : KAction
    {
        public KActionMusic()
        {

        }
        /// <summary>
        /// 初始化.
        /// </summary>
        public override void Init()
        {
            base.Init();
            AddKValue(EnumPropertyType.EPT_Action_Music_FileName, (object)string.Empty);
            AddKValue(EnumPropertyType.EPT_Action_Music_Volume, (object)1.0f);
            AddKValue(EnumPropertyType.EPT_Action_Music_IsBGMusic, (object)false);

               // The engine returns the sound type as an int, which is cast to EnumSoundType, so
               // the property holds the enum value rather than the raw number.
               int SoundType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Music_SoundType, 0);
			EnumSoundType eSoundType = (EnumSoundType)SoundType;
            AddKValue(EnumPropertyType.EPT_Action_Music_SoundType, (object)eSoundType);

            bool bStop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, (object)bStop);
        }
    }
}
