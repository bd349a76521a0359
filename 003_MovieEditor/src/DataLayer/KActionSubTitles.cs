/*
 * Subtitle action data. Init stores defaults for type, content ID, image ID, text, position, size,
 * alpha, rotation and priority, plus six scalar timelines bounded by the action's frames.
 * AfterValueChange and AfterActionCreate keep one rule on the owning element: when this action is
 * shown and its type is Content, every other subtitle or QTE subtitle on that element with Content
 * type has its show flag switched off through PlotDataManager. A change of content ID looks up the
 * text in KSubTitleContentPool and writes it into the content property with history recording
 * paused. GetTimeLines returns the six timelines keyed by property, cloned when requested.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;
using MovieEditor.DataLayer;
using MovieEditor.History;

namespace MovieEditor.DataLayer
{
    public class KActionSubTitles : KAction
    {
        public KActionSubTitles()
        {

        }

        public override void Init()
        {
            base.Init();

            //字幕类型
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Type, EnumSubTitlesType.ESTT_NPCName);
            //字幕ID
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_ContentID, -1);
            // The image ID defaults to 0, while the content ID defaults to -1. The content-ID
            // branch of AfterValueChange passes whatever ID is stored straight to the pool lookup.
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_ImageID, 0);
            //要显示的内容
            AddKValue(EnumPropertyType.EPT_Action_Subtitles_Content, string.Empty);
            //起始X值
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_X, 0f);
            //起始Y值
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Y, 0f);
            //宽度
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Width, 1.0f);
            //高度
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Height, 1.0f);
            //透明度
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Alpha, 1.0f);
            //旋转度
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_Rotation, 0f);
            //优先级
            AddKValue(EnumPropertyType.EPT_Action_Subtitles_Priority, 0);

            // Each timeline's useful range copies StartFrame and EndFrame at Init time. The six
            // timelines pair with the X, Y, width, height, alpha and rotation values above.
            KTimeLine XTimeLine = new KTimeLine();
            XTimeLine.UsefulRangeMin = StartFrame;
            XTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_XTimeLine, XTimeLine);

            KTimeLine YTimeLine = new KTimeLine();
            YTimeLine.UsefulRangeMin = StartFrame;
            YTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_YTimeLine, YTimeLine);

            KTimeLine WidthTimeLine = new KTimeLine();
            WidthTimeLine.UsefulRangeMin = StartFrame;
            WidthTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine, WidthTimeLine);

            KTimeLine HeightTimeLine = new KTimeLine();
            HeightTimeLine.UsefulRangeMin = StartFrame;
            HeightTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine, HeightTimeLine);

            KTimeLine ATimeLine = new KTimeLine();
            ATimeLine.UsefulRangeMin = StartFrame;
            ATimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine, ATimeLine);

            KTimeLine RotationTimeLine = new KTimeLine();
            RotationTimeLine.UsefulRangeMin = StartFrame;
            RotationTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine, RotationTimeLine);

        }

        public override void AfterValueChange(EnumPropertyType eType)
        {
            // Only a change to the show flag or to the subtitle type can change which Content
            // subtitle is shown, so other property changes skip this block.
            if (eType == EnumPropertyType.EPT_ActionShowRepesent ||
               eType == EnumPropertyType.EPT_Action_SubTitles_Type)
            {
                //显不显示在字幕区域
                KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(ObjectID);
                // The owning element is found by ObjectID. With no element there are no siblings
                // to update, and the method returns at once.
                if (ele == null)
                {
                    return;
                }

                //显示在字幕区域
                if ((bool)this[EnumPropertyType.EPT_ActionShowRepesent] && 
                    (EnumSubTitlesType)this[EnumPropertyType.EPT_Action_SubTitles_Type] == EnumSubTitlesType.ESTT_Content)
                {
                    foreach (KAction action in ele.Actions)
                    {
                        // Skipping this action keeps it shown while each matching sibling is
                        // switched off. Example: subtitles A and B sit on one element, both are
                        // Content, and B is shown. Setting A's show flag to true sets B's flag to
                        // false.
                        if (action != this)
                        {
                            if (action.Type == EnumActionType.EAT_SubTitles ||
                                action.Type == EnumActionType.EAT_SubTitlesQTE)
                            {
                                // The type is read from each sibling itself, so siblings of other
                                // subtitle types, such as NPC name, keep their show flag.
                                if ((EnumSubTitlesType)action[EnumPropertyType.EPT_Action_SubTitles_Type] == EnumSubTitlesType.ESTT_Content)
                                {
                                    // The sibling is addressed by its ID, not through the loop
                                    // variable, so PlotDataManager performs the write.
                                    PlotDataManager.Instance.ChangeActionValue(null, action.ID, EnumPropertyType.EPT_ActionShowRepesent,
                                                                               false, false, false, true);
                                }
                            }

                        }
                    }
                }
            }

            // A new content ID pulls the matching text from KSubTitleContentPool and stores it as
            // the content. Example: setting ContentID to 12 looks up ID 12 with ME_ST_Content and
            // writes the returned string into the content property.
            if (eType == EnumPropertyType.EPT_Action_SubTitles_ContentID)
            {
                int id = (int)this[eType];
                string strContent = KSubTitleContentPool.Instance.GetContentByID(id, ME_SUBTITLE_TYPE.ME_ST_Content);
                // The current history flag is saved and then switched off for the derived content
                // write. Afterwards it is set back to the saved value rather than forced on, so a
                // caller that had history disabled keeps it disabled.
                bool bHistory = KHistoryManager.Instance.Enable;
                KHistoryManager.Instance.Enable = false;
                PlotDataManager.Instance.ChangeActionValue(null, ID, EnumPropertyType.EPT_Action_Subtitles_Content, strContent, true, false, true);
                KHistoryManager.Instance.Enable = bHistory;
            }
        }

        public override void AfterActionCreate()
        {
            // Runs the same sibling rule as AfterValueChange once the action exists. A new action
            // created as a shown Content subtitle therefore switches off the show flag of existing
            // Content subtitles on the same element.
            KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(ObjectID);
            // Without an owning element there are no siblings to check.
            if (ele == null)
            {
                return;
            }

            //显示在字幕区域
            if ((bool)this[EnumPropertyType.EPT_ActionShowRepesent] &&
                (EnumSubTitlesType)this[EnumPropertyType.EPT_Action_SubTitles_Type] == EnumSubTitlesType.ESTT_Content)
            {
                foreach (KAction action in ele.Actions)
                {
                    if (action != this)
                    {
                        if (action.Type == EnumActionType.EAT_SubTitles ||
                            action.Type == EnumActionType.EAT_SubTitlesQTE)
                        {
                            if ((EnumSubTitlesType)action[EnumPropertyType.EPT_Action_SubTitles_Type] == EnumSubTitlesType.ESTT_Content)
                            {
                                PlotDataManager.Instance.ChangeActionValue(null, action.ID, EnumPropertyType.EPT_ActionShowRepesent,
                                                                           false, false, false, true);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Builds the six timelines in the order X, Y, width, height, alpha, rotation. Each is
        /// tagged with its own key and given a display name.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> tls = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase TLX = (KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_XTimeLine];
            // With bClone false the stored timeline itself goes into the dictionary, so Tag and
            // Name are written onto the action's own data; the same holds for the five timelines
            // below.
            if (bClone)
            {
                TLX = (KTimeLineBase)TLX.Clone();
            }
            TLX.Tag = EnumPropertyType.EPT_Action_SubTitles_XTimeLine;
            TLX.Name = "起始X值";
            tls.Add(EnumPropertyType.EPT_Action_SubTitles_XTimeLine, TLX);

            KTimeLineBase TLY = (KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_YTimeLine];
            if (bClone)
            {
                TLY = (KTimeLineBase)TLY.Clone();
            }
            TLY.Tag = EnumPropertyType.EPT_Action_SubTitles_YTimeLine;
            TLY.Name = "起始Y值";
            tls.Add(EnumPropertyType.EPT_Action_SubTitles_YTimeLine, TLY);

            KTimeLineBase TLW = (KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine];
            if (bClone)
            {
                TLW = (KTimeLineBase)TLW.Clone();
            }
            TLW.Tag = EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine;
            TLW.Name = "宽度";
            tls.Add(EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine, TLW);

            KTimeLineBase TLH = (KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine];
            if (bClone)
            {
                TLH = (KTimeLineBase)TLH.Clone();
            }
            TLH.Tag = EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine;
            TLH.Name = "高度";
            tls.Add(EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine, TLH);

            KTimeLineBase TLA = (KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine];
            if (bClone)
            {
                TLA = (KTimeLineBase)TLA.Clone();
            }
            TLA.Tag = EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine;
            TLA.Name = "透明度";
            tls.Add(EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine, TLA);

            KTimeLineBase TLR = (KTimeLineBase)this[EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine];
            if (bClone)
            {
                TLR = (KTimeLineBase)TLR.Clone();
            }
            TLR.Tag = EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine;
            TLR.Name = "旋转度";
            tls.Add(EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine, TLR);
            return tls;
        }
    }
}
