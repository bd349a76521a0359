/*
 * Describes the depth-of-field post-render action as four scalar timelines. Init creates them
 * bounded by the action's start and end frames, and GetTimeLines returns them keyed by property
 * type with a display name and tag set on each. The timelines GetTimeLines reads are the ones Init
 * added under the same keys.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
  public class KActionDof : KAction
  {
    public KActionDof() { }
    #region Parameter Methods

    /// <summary>
    /// The useful range is copied from StartFrame and EndFrame when Init runs; for an action
    /// covering frames 0 to 120, every depth-of-field timeline gets 0 to 120.
    /// </summary>
    public override void Init()
    {
      base.Init();

      {
        // A fresh KTimeLine per block keeps the four parameters independent, so keys placed on one
        // never appear on another.
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        this.AddKValue(EnumPropertyType.EPT_Action_PostRender_DofDis, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_DofRange, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_DofDegree, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_DofBlurSize, tKTimeLine);
      }
    }

    /// <summary>
    /// When bClone is false, the returned entries are the action's own timelines, so changes made
    /// by the caller reach the stored data; the default true gives copies that can be edited
    /// freely.
    /// </summary>
    public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
    {
      Dictionary<EnumPropertyType, KTimeLineBase> resultValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_DofDis];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        // Tag records the property key on the timeline itself, which lets code that receives only
        // the timeline map it back to its parameter.
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_DofDis;
        tTimeLine.Name = "景深对焦距离";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_DofDis,tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_DofRange];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_DofRange;
        tTimeLine.Name = "景深范围";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_DofRange, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_DofDegree];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_DofDegree;
        tTimeLine.Name = "景深过渡";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_DofDegree, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_DofBlurSize];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_DofBlurSize;
        tTimeLine.Name = "景深模糊大小";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_DofBlurSize, tTimeLine);
      }

      // The dictionary always contains the four depth-of-field keys and nothing else.
      return resultValue;
    }


    #endregion Parameter Methods
  }
}
