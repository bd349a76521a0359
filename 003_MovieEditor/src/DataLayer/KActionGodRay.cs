/*
 * Holds the god-ray post-render action's five scalar parameters as timelines. Init adds them with
 * a useful range equal to the action's frame span. GetTimeLines returns the stored timelines, or
 * copies of them, keyed by property type and labelled for display. Both methods use the same five
 * keys, so a parameter added to one needs a matching entry in the other.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
  public class KActionGodRay : KAction
  {
    public KActionGodRay() { }
    #region Parameter Methods

    /// <summary>
    /// base.Init runs first, then five KTimeLine objects are added; each gets UsefulRangeMin from
    /// StartFrame and UsefulRangeMax from EndFrame, e.g. 30 and 90 for an action over frames 30 to
    /// 90.
    /// </summary>
    public override void Init()
    {
      base.Init();
      {
        // Every parameter gets its own new timeline in its own block, so no two keys share an
        // instance.
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        this.AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Density, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Weight, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Decay, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_GodRay_Angle, tKTimeLine);
      }

    }

    /// <summary>
    /// The result is rebuilt per call with one entry for each of the five keys. bClone decides
    /// whether the entries are copies (the default) or the stored timelines, which then get Tag and
    /// Name set on them directly.
    /// </summary>
    public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
    {
      Dictionary<EnumPropertyType, KTimeLineBase> resultValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

      {
        // The indexer value is cast to KTimeLineBase, so the key must hold a timeline, as Init
        // arranges.
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_GodRay_Density];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        // Tag carries the key so a consumer holding just the timeline knows which parameter it
        // drives, and Name is its label.
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Density;
        tTimeLine.Name = "密度";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Density, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_GodRay_Weight];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Weight;
        tTimeLine.Name = "权重";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Weight, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_GodRay_Decay];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Decay;
        tTimeLine.Name = "衰减";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Decay, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure;
        tTimeLine.Name = "曝光度";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_GodRay_Angle];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_GodRay_Angle;
        tTimeLine.Name = "角度";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_GodRay_Angle, tTimeLine);
      }

      // Contains exactly five entries; the keys are distinct, so none of the Add calls collide.
      return resultValue;
    }


    #endregion Parameter Methods
  }
}
