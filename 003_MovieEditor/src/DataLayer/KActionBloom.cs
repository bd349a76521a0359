/*
 * Defines the bloom post-render action's four animatable scalar parameters. Init registers one
 * timeline per parameter, each limited to the action's frame span. GetTimeLines hands the same
 * four back, keyed by property type and tagged and named for display. GetTimeLines reads the
 * timelines Init stored under these keys, so it depends on Init having run first.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
  public class KActionBloom : KAction
  {
    public KActionBloom() { }
    #region Parameter Methods

    /// <summary>
    /// Runs base.Init before adding the bloom timelines. Each new KTimeLine takes its useful range
    /// from StartFrame and EndFrame as they stand at this call, so an action spanning frames 10 to
    /// 50 gives all four timelines the range 10 to 50.
    /// </summary>
    public override void Init()
    {
      base.Init();
      {
        // Each braced block scopes its own tKTimeLine, so every key gets a distinct timeline
        // instance instead of one shared object.
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        this.AddKValue(EnumPropertyType.EPT_Action_PostRender_Bloom_Gate, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient, tKTimeLine);
      }
    }

    /// <summary>
    /// Builds a new dictionary on every call. With bClone true (the default), each entry is a copy,
    /// so writing Tag and Name changes only the copy. With bClone false, the stored timelines
    /// themselves are returned and get Tag and Name written onto them.
    /// </summary>
    public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
    {
      Dictionary<EnumPropertyType, KTimeLineBase> resultValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_Bloom_Gate];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        // Tag repeats the property key so a consumer holding only the timeline can tell which
        // parameter it animates, and Name is the label shown for it.
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_Bloom_Gate;
        tTimeLine.Name = "颜色阈值";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_Bloom_Gate,tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1;
        tTimeLine.Name = "Source系数";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2;
        tTimeLine.Name = "Bloom 系数";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient;
        tTimeLine.Name = "Gauss 系数";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient, tTimeLine);
      }

      // Holds exactly the four keys added above; Add throws on a repeated key, which these
      // distinct keys avoid.
      return resultValue;
    }


    #endregion Parameter Methods
  }
}
