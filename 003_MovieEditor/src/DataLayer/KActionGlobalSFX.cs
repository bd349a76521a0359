/*
 * Global effect action built on the track action. Init first runs KActionTrack.Init. It then reads
 * the resource ID, speed, loop and pause settings from CommandHelper for this action's ID and
 * stores them. It adds fixed defaults for alpha, start position and length, and creates an alpha
 * timeline bounded by the action's frames. GetTimeLines lists only that alpha timeline, so the
 * ratio timeline that the base Init stores does not appear in its result.
 */
using MovieEditor.ResourceExplorer;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionGlobalSFX : KActionTrack
    {
        public KActionGlobalSFX()
        {
            
        }

        public override void Init()
        {
            base.Init();

            //全局特效类型
            string strResourceID = (string)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID, 0u);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID, strResourceID);
            // These casts are unboxing conversions, so each stored property must already be a
            // boxed float or bool of exactly that type; any other boxed type throws
            // InvalidCastException.
            float fSpeed = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_GlobalSFX_SFXSpeed, 0u);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXSpeed, fSpeed);
            bool bLoop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_GlobalSFX_SFXLOOP, 0u);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXLOOP, bLoop);
            bool bPause = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_GlobalSFX_SFXPAUSE, 0u);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXPAUSE, bPause);
            // Alpha starts at 1.0, start position at 0 and length at 0.0. These are fixed defaults
            // and are not read from CommandHelper.
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXAlpha, 1.0f);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXStartPos, (int)0);
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXLength, (float)0);
            // The useful range copies StartFrame and EndFrame as they stand when Init runs.
            KTimeLine tlA = new KTimeLine();
            tlA.UsefulRangeMin = StartFrame;
            tlA.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXAlphaTimeLine, tlA);
        }

        public void ResourceSelectEvent(object sender, ResourceSelectEventArgs e)
        {

        }

        public override void AfterValueChange(EnumPropertyType eType)
        {

        }

        public override System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            //起始特效透明度
            System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> tls = new System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase>();
            // Tag and Name are set on the object Clone returns, which becomes the only entry in
            // the returned dictionary.
            KTimeLineBase TL = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_GlobalSFX_SFXAlphaTimeLine]).Clone();
            TL.Tag = EnumPropertyType.EPT_Action_GlobalSFX_SFXAlphaTimeLine;
            TL.Name = "特效透明度";
            tls.Add(EnumPropertyType.EPT_Action_GlobalSFX_SFXAlphaTimeLine, TL);
            return tls;
        }
    }
}
