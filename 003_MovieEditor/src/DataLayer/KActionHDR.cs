/*
 * Models the HDR post-render action as six scalar timelines. Init creates each one bounded by the
 * action's start and end frames. GetTimeLines returns them keyed by property type, with each
 * tagged with its key and given a display name. GetTimeLines reads back exactly the keys Init
 * registered, so the two lists must stay in step when a parameter is added or removed.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
  public class KActionHDR : KAction
  {
    public KActionHDR() { }
    #region Parameter Methods

    /// <summary>
    /// After base.Init, six timelines are added. The useful range of each comes from StartFrame and
    /// EndFrame at the moment Init runs, so an action spanning frames 5 to 65 gives all six the
    /// range 5 to 65.
    /// </summary>
    public override void Init()
    {
      base.Init();
      {
        // Each block creates its own KTimeLine, so every HDR parameter is animated independently
        // of the others.
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        this.AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_Rectify, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_StarScale, tKTimeLine);
      }
      {
        KTimeLine tKTimeLine = new KTimeLine();
        tKTimeLine.UsefulRangeMin = this.StartFrame;
        tKTimeLine.UsefulRangeMax = this.EndFrame;
        AddKValue(EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale, tKTimeLine);
      }
    }

    /// <summary>
    /// Returns a new dictionary with one entry per HDR parameter. With the default bClone true,
    /// callers get copies and the stored timelines stay untouched. With false, they get the stored
    /// timelines themselves, and the Tag and Name writes below modify them.
    /// </summary>
    public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
    {
      Dictionary<EnumPropertyType, KTimeLineBase> resultValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

      {
        // The cast assumes the key holds a timeline, which Init sets up for each of these keys.
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate];
        if (bClone)
        {
          // Clone makes the Tag and Name writes and any later edits by the caller land on a copy,
          // not on the action's data.
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        // Tag stores the property key on the timeline so it can be matched back to its parameter
        // without the dictionary.
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate;
        tTimeLine.Name = "亮度阈值";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_HDR_Rectify];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_Rectify;
        tTimeLine.Name = "校正参数";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_HDR_Rectify, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel;
        tTimeLine.Name = "明暗等级";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel, tTimeLine);
      }

      {
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale;
        tTimeLine.Name = "曝光范围";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale, tTimeLine);
      }

      { 
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_HDR_StarScale];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_StarScale;
        tTimeLine.Name = "星光范围";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_HDR_StarScale, tTimeLine);
      }

      { 
        // The last of the six blocks follows the same pattern of read, optional clone, tag, name
        // and add.
        KTimeLineBase tTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale];
        if (bClone)
        {
          tTimeLine = (KTimeLineBase)tTimeLine.Clone();
        }
        tTimeLine.Tag = EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale;
        tTimeLine.Name = "整体缩放";
        resultValue.Add(EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale, tTimeLine);
      }

      // Holds exactly six entries; the keys are all different, so no Add throws.
      return resultValue;
    }


    #endregion Parameter Methods
  }

}
