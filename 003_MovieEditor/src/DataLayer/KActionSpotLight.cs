/*
 * Describes a spotlight action as six animated properties: five scalar timelines and one color
 * timeline. Init creates them all with a useful range matching the action's frames. GetTimeLines
 * returns them keyed by property type, each tagged with its key and given a display name. The
 * color entry uses the EPT_Action_PointLight_ColorTimeLine key, and both methods rely on this
 * exact key.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
  public class KActionSpotLight : KAction
  {
    public KActionSpotLight() { }

    #region Parameter Methods

    /// <summary>
    /// After base.Init, every timeline's range is set from StartFrame and EndFrame at this call. A
    /// spotlight over frames 20 to 80 therefore gives all six timelines the range 20 to 80.
    /// </summary>
    public override void Init()
    {
      base.Init();

      // Each timeline has its own named local variable, so every key receives a separate instance.
      KTimeLine tTimeLine4_0_0 = new KTimeLine();
      tTimeLine4_0_0.UsefulRangeMin = this.StartFrame;
      tTimeLine4_0_0.UsefulRangeMax = this.EndFrame;

      AddKValue(EnumPropertyType.EPT_Action_Light_LengthTimeLine, tTimeLine4_0_0);

      // The color property uses KFrameTimeLineColor, not KTimeLine. GetTimeLines still treats it
      // as a KTimeLineBase when it casts and clones it.
      KFrameTimeLineColor tKFrameTimeLineColor = new KFrameTimeLineColor();
      tKFrameTimeLineColor.UsefulRangeMin = this.StartFrame;
      tKFrameTimeLineColor.UsefulRangeMax = this.EndFrame;
      AddKValue(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, tKFrameTimeLineColor);

      KTimeLine tTimeLine4_3_0 = new KTimeLine();
      tTimeLine4_3_0.UsefulRangeMin = this.StartFrame;
      tTimeLine4_3_0.UsefulRangeMax = this.EndFrame;

      AddKValue(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, tTimeLine4_3_0);

      // The outer and inner cone properties get separate timelines, so the two can be keyed
      // independently.
      KTimeLine tTimeLine_culloff_0 = new KTimeLine();
      tTimeLine_culloff_0.UsefulRangeMin = this.StartFrame;
      tTimeLine_culloff_0.UsefulRangeMax = this.EndFrame;

      AddKValue(EnumPropertyType.EPT_Action_Light_CulloffTimeLine, tTimeLine_culloff_0);

      KTimeLine tTimeLine_InterCulloff_0 = new KTimeLine();
      tTimeLine_InterCulloff_0.UsefulRangeMin = this.StartFrame;
      tTimeLine_InterCulloff_0.UsefulRangeMax = this.EndFrame;

      AddKValue(EnumPropertyType.EPT_Action_Light_InterCulloffTimeLine, tTimeLine_InterCulloff_0);

      KTimeLine tTimeLine_StrengthTimeLine = new KTimeLine();
      tTimeLine_StrengthTimeLine.UsefulRangeMin = this.StartFrame;
      tTimeLine_StrengthTimeLine.UsefulRangeMax = this.EndFrame;

      AddKValue(EnumPropertyType.EPT_Action_Light_StrengthTimeLine, tTimeLine_StrengthTimeLine);
    }

    /// <summary>
    /// Builds a new dictionary with all six properties. With the default bClone true, each entry is
    /// a copy, and Tag and Name are written only on the copy. With false, the action's own
    /// timelines are returned and modified.
    /// </summary>
    public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
    {
      Dictionary<EnumPropertyType, KTimeLineBase> resultDictionary = new Dictionary<EnumPropertyType, KTimeLineBase>();

      // The cast to KTimeLineBase assumes the key holds a timeline, which Init ensures for all six
      // keys read here.
      KTimeLineBase tTimeLine1 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_LengthTimeLine];
      if (bClone)
      {
        tTimeLine1 = (KTimeLineBase)tTimeLine1.Clone();
      }
      tTimeLine1.Tag = EnumPropertyType.EPT_Action_Light_LengthTimeLine;
      tTimeLine1.Name = "光源长度";
      resultDictionary.Add(EnumPropertyType.EPT_Action_Light_LengthTimeLine, tTimeLine1);

      // The color timeline is read through the same base type, so its Clone call returns whatever
      // copy KFrameTimeLineColor produces.
      KTimeLineBase tTimeLine2 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PointLight_ColorTimeLine];
      if (bClone)
      {
        tTimeLine2 = (KTimeLineBase)tTimeLine2.Clone();
      }
      tTimeLine2.Tag = EnumPropertyType.EPT_Action_PointLight_ColorTimeLine;
      tTimeLine2.Name = "光源颜色";
      resultDictionary.Add(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, tTimeLine2);

      KTimeLineBase tTimeLine3 = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_IntensityTimeLine];
      if (bClone)
      {
        tTimeLine3 = (KTimeLineBase)tTimeLine3.Clone();
      }
      tTimeLine3.Tag = EnumPropertyType.EPT_Action_Light_IntensityTimeLine;
      tTimeLine3.Name = "光源强度";
      resultDictionary.Add(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, tTimeLine3);

      KTimeLineBase tTimeLine_Culloff = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_CulloffTimeLine];
      if (bClone)
      {
        tTimeLine_Culloff = (KTimeLineBase)tTimeLine_Culloff.Clone();
      }
      tTimeLine_Culloff.Tag = EnumPropertyType.EPT_Action_Light_CulloffTimeLine;
      tTimeLine_Culloff.Name = "光源角度";
      resultDictionary.Add(EnumPropertyType.EPT_Action_Light_CulloffTimeLine, tTimeLine_Culloff);

      KTimeLineBase tTimeLine_InterCulloff = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_InterCulloffTimeLine];
      if (bClone)
      {
        tTimeLine_InterCulloff = (KTimeLineBase)tTimeLine_InterCulloff.Clone();
      }
      tTimeLine_InterCulloff.Tag = EnumPropertyType.EPT_Action_Light_InterCulloffTimeLine;
      tTimeLine_InterCulloff.Name = "光源内角";
      resultDictionary.Add(EnumPropertyType.EPT_Action_Light_InterCulloffTimeLine, tTimeLine_InterCulloff);

      // This block follows the same read, optional clone, tag, name and add sequence as the five
      // above it.
      KTimeLineBase tTimeLine_Strength = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_StrengthTimeLine];
      if (bClone)
      {
        tTimeLine_Strength = (KTimeLineBase)tTimeLine_Strength.Clone();
      }
      tTimeLine_Strength.Tag = EnumPropertyType.EPT_Action_Light_StrengthTimeLine;
      tTimeLine_Strength.Name = "阴影强度";
      resultDictionary.Add(EnumPropertyType.EPT_Action_Light_StrengthTimeLine, tTimeLine_Strength);
      // Holds exactly six entries; because the keys are distinct, none of the Add calls throw.
      return resultDictionary;
    }
    #endregion Parameter Methods
  }

}
