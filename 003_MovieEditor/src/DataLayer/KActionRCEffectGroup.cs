/*
 * Holds only a guid, a name and an EnableContinue flag, all starting empty or false, and no
 * timelines.
 */
namespace MovieEditor.DataLayer
{
  public class KActionRCEffectGroup : KAction
  {
    public KActionRCEffectGroup() { }
    #region Parameter Methods
    public override void Init()
    {
      base.Init();

      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid, "");
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, "");
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_EnableContinue, false);
    }
    #endregion Parameter Methods
  }
}
