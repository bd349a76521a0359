/*
 * Defines a subtitle action. Init stores defaults for type, content ID, image ID, text, placement
 * and priority, plus six keyframe timelines for X, Y, width, height, alpha and rotation. When this
 * action is shown and its type is ESTT_Content, AfterActionCreate and AfterValueChange hide every
 * other content-type subtitle on the same element through PlotDataManager. A change of content ID
 * looks up the text in KSubTitleContentPool and writes it to the content property while history is
 * switched off.
 */
using System;
using System.Collections.Generic;


using MovieEngine;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 字幕
    /// </summary>
    public class KActionSubTitles:KAction
    {
        public override void Init()
        {            
            base.Init();
            // Starts as ESTT_NPCName, so the content-type test in AfterActionCreate fails for a
            // freshly initialised subtitle unless its type is changed first.
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Type, EnumSubTitlesType.ESTT_NPCName);
            // ContentID starts at -1; only a later change to this property triggers the pool
            // lookup in AfterValueChange.
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_ContentID, (int)-1);
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_ImageID, (int)0);
            AddKValue(EnumPropertyType.EPT_Action_Subtitles_Content, string.Empty);

            AddKValue(EnumPropertyType.EPT_Action_SubTitles_X, (float)0);
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Y, (float)0);
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Width, (float)1);
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Height, (float)1);
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Alpha, (float)1);
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Rotation, (float)0);

            AddKValue(EnumPropertyType.EPT_Action_Subtitles_Priority, (int)0);

            // Each curve's useful range is the frame span at Init time; with StartFrame 0 and
            // EndFrame 120, all six get the range 0 to 120.
            KTimeLine newXTimeLine = new KTimeLine();
            newXTimeLine.UsefulRangeMin = StartFrame;
            newXTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_XTimeLine, newXTimeLine);

            KTimeLine newYTimeLine = new KTimeLine();
            newYTimeLine.UsefulRangeMin = StartFrame;
            newYTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_YTimeLine, newYTimeLine);

            KTimeLine newWidthTimeLine = new KTimeLine();
            newWidthTimeLine.UsefulRangeMin = StartFrame;
            newWidthTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine, newWidthTimeLine);

            KTimeLine newHeightTimeLine = new KTimeLine();
            newHeightTimeLine.UsefulRangeMin = StartFrame;
            newHeightTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine, newHeightTimeLine);

            KTimeLine newAlphaTimeLine = new KTimeLine();
            newAlphaTimeLine.UsefulRangeMin = StartFrame;
            newAlphaTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine, newAlphaTimeLine);

            KTimeLine newRotationTimeLine = new KTimeLine();
            newRotationTimeLine.UsefulRangeMin = StartFrame;
            newRotationTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine, newRotationTimeLine);
        }

        public override void AfterValueChange(EnumPropertyType eType)
        {
            // A visibility change and a type change can each make this action a shown content
            // subtitle, so either one re-runs the sibling check.
            if (eType == EnumPropertyType.EPT_ActionShowRepesent || eType == EnumPropertyType.EPT_Action_SubTitles_Type)
            {
                // Sibling actions are found through the element that owns this action's ObjectID;
                // if no element is found, there is nothing to hide and the method returns.
                KElement AffectElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(this.ObjectID);
                if (AffectElement == null)
                    return;
                // Example: an element holds content subtitles A and B and an NPC-name subtitle C.
                // When B becomes shown as content, the loop hides A, skips C by the type test and
                // skips B by the identity test.
                if ((bool)this[EnumPropertyType.EPT_ActionShowRepesent] == true && (EnumSubTitlesType)this[EnumPropertyType.EPT_Action_SubTitles_Type] == EnumSubTitlesType.ESTT_Content)
                {
                    KAction[] Actions = AffectElement.Actions;
                    foreach (KAction SubAction in Actions)
                    {
                        if (SubAction == this)
                            continue;
                        if (SubAction.Type != EnumActionType.EAT_SubTitles)
                            continue;
                        if ((EnumSubTitlesType)SubAction[EnumPropertyType.EPT_Action_SubTitles_Type] != EnumSubTitlesType.ESTT_Content)
                            continue;
                        // The value written is false, so if this change reaches the sibling's own
                        // AfterValueChange, that sibling's shown test fails there and the hiding
                        // goes no further.
                        PlotDataManager.Instance.ChangeActionValue(null, SubAction.ID, EnumPropertyType.EPT_ActionShowRepesent, false, false, false);                        
                    }
                }
            }
            else if (eType == EnumPropertyType.EPT_Action_SubTitles_ContentID)
            {
                // Reads back the ID that was just changed and resolves it against the pool's
                // content entries.
                int nSCrollSubtitleID = (int)this[eType];
                string str = KSubTitleContentPool.Instance.GetContentByID(nSCrollSubtitleID, ME_SUBTITLE_TYPE.ME_ST_Content);
                // The current Enable state is saved and then restored instead of being set to
                // true, so a caller that already had history off still has it off afterwards.
                bool bHistoryEnable = MovieEditor.History.KHistoryManager.Instance.Enable;
                MovieEditor.History.KHistoryManager.Instance.Enable = false;
                // The Content key matches none of this method's branches, so if this write
                // re-enters AfterValueChange it does nothing further.
                PlotDataManager.Instance.ChangeActionValue(null, this.ID, EnumPropertyType.EPT_Action_Subtitles_Content, str, true,false);
                MovieEditor.History.KHistoryManager.Instance.Enable = bHistoryEnable;
            }   
        }

        public override void AfterActionCreate()
        {
            // Runs the same sibling-hiding pass as AfterValueChange, so a subtitle that already
            // exists as a shown content subtitle hides its content siblings; with no owning
            // element it returns without changes.
            KElement AffectElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(this.ObjectID);
            if (AffectElement == null)
                return;
            if ((bool)this[EnumPropertyType.EPT_ActionShowRepesent] == true && (EnumSubTitlesType)this[EnumPropertyType.EPT_Action_SubTitles_Type] == EnumSubTitlesType.ESTT_Content)
            {
                KAction[] Actions = AffectElement.Actions;
                foreach (KAction SubAction in Actions)
                {
                    if (SubAction == this)
                        continue;
                    if (SubAction.Type != EnumActionType.EAT_SubTitles)
                        continue;
                    if ((EnumSubTitlesType)SubAction[EnumPropertyType.EPT_Action_SubTitles_Type] != EnumSubTitlesType.ESTT_Content)
                        continue;
                    PlotDataManager.Instance.ChangeActionValue(null, SubAction.ID, EnumPropertyType.EPT_ActionShowRepesent, false, false, false);
                }
            }
        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            // Keys and display names follow the six timelines created in Init; each entry is a
            // Clone whose Tag matches the key it is stored under.
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase xTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_XTimeLine]).Clone();
            xTimeline.Tag = EnumPropertyType.EPT_Action_SubTitles_XTimeLine;
            xTimeline.Name = "起始X值";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_SubTitles_XTimeLine, xTimeline);

            KTimeLineBase yTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_YTimeLine]).Clone();
            yTimeline.Tag = EnumPropertyType.EPT_Action_SubTitles_YTimeLine;
            yTimeline.Name = "起始Y值";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_SubTitles_YTimeLine, yTimeline);

            KTimeLineBase widthTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine]).Clone();
            widthTimeline.Tag = EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine;
            widthTimeline.Name = "宽度";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine, widthTimeline);

            KTimeLineBase heightTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine]).Clone();
            heightTimeline.Tag = EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine;
            heightTimeline.Name = "高度";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine, heightTimeline);

            KTimeLineBase alphaTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine]).Clone();
            alphaTimeline.Tag = EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine;
            alphaTimeline.Name = "透明度";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine, alphaTimeline);

            KTimeLineBase rotationTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine]).Clone();
            rotationTimeline.Tag = EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine;
            rotationTimeline.Name = "旋转度";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine, rotationTimeline);
            return dicTimeLine;
        }
    }
}
