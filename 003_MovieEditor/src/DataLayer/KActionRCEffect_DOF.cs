/*
 * Defines a depth-of-field effect action with two animated values. Init stores their property-name
 * strings and creates a four-component timeline for depths and a scalar one for gather blur size.
 * GetTimeLines returns those two timelines with fixed display names.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
  public class KActionRCEffect_DOF : KAction
  {
    public KActionRCEffect_DOF() { }
    #region Parameter Methods
    /// <summary>
    /// Both timelines take their useful range from StartFrame and EndFrame when Init runs. For
    /// frames 0 to 100, each gets the range 0 to 100.
    /// </summary>
    public override void Init()
    {
      base.Init();

      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, "");
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_EnableContinue, false);

      // These name values start empty and are stored separately from the value timelines added
      // below.
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName_DOF_Depths, "");
      AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName_DOF_GatherBlurSize, "");

      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        this.AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyValue_DOF_GatherBlurSize, tKTimeLine);
      }

      {
        // Depths uses KTimeLineXYZW, so every key along it carries four components rather than
        // one.
        KTimeLineXYZW tKTimeLineXYZW = new KTimeLineXYZW();
        tKTimeLineXYZW.UsefulRangeMin = this.StartFrame;
        tKTimeLineXYZW.UsefulRangeMax = this.EndFrame;

        AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyValue_DOF_Depths, tKTimeLineXYZW);
      }
    }

    /// <summary>
    /// Always returns exactly two entries. With bClone false, the stored timelines come back and
    /// get Tag and Name set directly on them. With the default true, only the copies are changed.
    /// </summary>
    public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
    {
      Dictionary<EnumPropertyType, KTimeLineBase> resultValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

      EnumPropertyType eType = EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyValue_DOF_Depths;
      KTimeLineBase tTimeLine = (KTimeLineBase)this[eType];
      if (bClone)
      {
        tTimeLine = (KTimeLineBase)tTimeLine.Clone();
      }
      tTimeLine.Tag = eType;
      tTimeLine.Name = "DOF_Depths";
      resultValue.Add(eType, tTimeLine);

      // The second entry uses its own variable, so the first timeline already added is not
      // overwritten.
      eType = EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyValue_DOF_GatherBlurSize;
      KTimeLineBase tTimeLine1 = (KTimeLineBase)this[eType];
      if (bClone)
      {
        tTimeLine1 = (KTimeLineBase)tTimeLine1.Clone();
      }
      tTimeLine1.Tag = eType;
      tTimeLine1.Name = "DOF_GatherBlurSize";
      resultValue.Add(eType, tTimeLine1);

      return resultValue;
    }
    #endregion Parameter Methods
  }
}
