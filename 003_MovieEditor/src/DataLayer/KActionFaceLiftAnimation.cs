/*
 * Keeps 26 keyframe timelines for one action and a matching array of on/off flags. Init builds
 * every timeline over the action's StartFrame to EndFrame range, stores each under its own
 * property type and clears the flags. Flags are then set one at a time, written through the
 * exposed array, or recomputed by UpdataActivatedTimeLine from whether a timeline has key frames.
 * GetTimeLines returns only the flagged timelines, labelled and optionally cloned. Init must run
 * first, because every other member that reads a timeline looks it up among the values Init adds.
 */
using MovieEditor.TimeLine;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// An action whose editable data is a fixed set of 26 timelines. Flag index i, the ith timeline
    /// added in Init and the ith check in GetTimeLines all refer to the same timeline. A new
    /// timeline therefore has to be added at the same position in all three places, and the array
    /// size grown to match.
    /// </summary>
    class KActionFaceLiftAnimation : KAction
    {
        /// <summary>
        /// One flag per timeline, sized to the 26 timelines Init adds. A true entry makes
        /// GetTimeLines include that timeline. Every entry starts false, and Init clears them
        /// again.
        /// </summary>
        private bool[] m_vActivatedTimeLine = new bool[26];
        /// <summary>
        /// Returns the array object itself, so a caller that writes into it changes the flags
        /// without going through SetTimeLineActivation and its error handling.
        /// </summary>
        public bool[] ActivatedTimeLine
        {
            get { return m_vActivatedTimeLine; }
        }

        /// <summary>
        /// Does no setup; the timelines only exist after Init is called.
        /// </summary>
        public KActionFaceLiftAnimation()
        {

        }


        /// <summary>
        /// Calls base.Init before anything else so the base values are added ahead of the
        /// timelines. It then appends one timeline per flag slot in the fixed index order 0 to 25.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Clears every flag because the field initializer only runs when the object is built.
            // An Init on an existing object would otherwise keep the flags it had before.
            for (int i = 0; i < m_vActivatedTimeLine.Length; i++)
            {
                m_vActivatedTimeLine[i] = false;
            }

            // Slot 0. The useful range is taken from StartFrame and EndFrame as they stand when
            // Init runs, and every slot below gets the same range.
            KTimeLine vKTimeLine0 = new KTimeLine();
            vKTimeLine0.UsefulRangeMin = StartFrame;
            vKTimeLine0.UsefulRangeMax = EndFrame;
            // The property type is the key that GetTimeLines, GetTimeLineID and
            // UpdataActivatedTimeLine use to fetch this timeline back through the indexer.
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine, vKTimeLine0);

            KTimeLine vKTimeLine1 = new KTimeLine();
            vKTimeLine1.UsefulRangeMin = StartFrame;
            vKTimeLine1.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine, vKTimeLine1);

            KTimeLine vKTimeLine2 = new KTimeLine();
            vKTimeLine2.UsefulRangeMin = StartFrame;
            vKTimeLine2.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine, vKTimeLine2);

            KTimeLine vKTimeLine3 = new KTimeLine();
            vKTimeLine3.UsefulRangeMin = StartFrame;
            vKTimeLine3.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine, vKTimeLine3);

            KTimeLine vKTimeLine4 = new KTimeLine();
            vKTimeLine4.UsefulRangeMin = StartFrame;
            vKTimeLine4.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine, vKTimeLine4);

            // Slot 5; calling SetTimeLineActivation(5, true) is what makes GetTimeLines return
            // this timeline.
            KTimeLine vKTimeLine5 = new KTimeLine();
            vKTimeLine5.UsefulRangeMin = StartFrame;
            vKTimeLine5.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine, vKTimeLine5);

            KTimeLine vKTimeLine6 = new KTimeLine();
            vKTimeLine6.UsefulRangeMin = StartFrame;
            vKTimeLine6.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine, vKTimeLine6);

            KTimeLine vKTimeLine7 = new KTimeLine();
            vKTimeLine7.UsefulRangeMin = StartFrame;
            vKTimeLine7.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine, vKTimeLine7);

            KTimeLine vKTimeLine8 = new KTimeLine();
            vKTimeLine8.UsefulRangeMin = StartFrame;
            vKTimeLine8.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine, vKTimeLine8);

            KTimeLine vKTimeLine9 = new KTimeLine();
            vKTimeLine9.UsefulRangeMin = StartFrame;
            vKTimeLine9.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine, vKTimeLine9);

            // Slot 10. The slot numbers follow the order the blocks appear here, so inserting a
            // block in the middle shifts every later slot and its flag.
            KTimeLine vKTimeLine10 = new KTimeLine();
            vKTimeLine10.UsefulRangeMin = StartFrame;
            vKTimeLine10.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine, vKTimeLine10);

            KTimeLine vKTimeLine11 = new KTimeLine();
            vKTimeLine11.UsefulRangeMin = StartFrame;
            vKTimeLine11.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine, vKTimeLine11);

            KTimeLine vKTimeLine12 = new KTimeLine();
            vKTimeLine12.UsefulRangeMin = StartFrame;
            vKTimeLine12.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine, vKTimeLine12);
            
            KTimeLine vKTimeLine13 = new KTimeLine();
            vKTimeLine13.UsefulRangeMin = StartFrame;
            vKTimeLine13.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine, vKTimeLine13);

            KTimeLine vKTimeLine14 = new KTimeLine();
            vKTimeLine14.UsefulRangeMin = StartFrame;
            vKTimeLine14.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine, vKTimeLine14);

            // Slot 15. GetTimeLineID(15) finds this timeline only if this property type sits 16
            // places after EPT_Action_FaceLift_Animation in the enum, since 1 + 15 = 16.
            KTimeLine vKTimeLine15 = new KTimeLine();
            vKTimeLine15.UsefulRangeMin = StartFrame;
            vKTimeLine15.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine, vKTimeLine15);

            KTimeLine vKTimeLine16 = new KTimeLine();
            vKTimeLine16.UsefulRangeMin = StartFrame;
            vKTimeLine16.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine, vKTimeLine16);

            KTimeLine vKTimeLine17 = new KTimeLine();
            vKTimeLine17.UsefulRangeMin = StartFrame;
            vKTimeLine17.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine, vKTimeLine17);

            KTimeLine vKTimeLine18 = new KTimeLine();
            vKTimeLine18.UsefulRangeMin = StartFrame;
            vKTimeLine18.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine, vKTimeLine18);

            KTimeLine vKTimeLine19 = new KTimeLine();
            vKTimeLine19.UsefulRangeMin = StartFrame;
            vKTimeLine19.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine, vKTimeLine19);

            // Slot 20. UpdataActivatedTimeLine sets flag 20 from this timeline's key frames, using
            // the same offset of 21 from EPT_Action_FaceLift_Animation.
            KTimeLine vKTimeLine20 = new KTimeLine();
            vKTimeLine20.UsefulRangeMin = StartFrame;
            vKTimeLine20.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine, vKTimeLine20);

            KTimeLine vKTimeLine21 = new KTimeLine();
            vKTimeLine21.UsefulRangeMin = StartFrame;
            vKTimeLine21.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine, vKTimeLine21);

            KTimeLine vKTimeLine22 = new KTimeLine();
            vKTimeLine22.UsefulRangeMin = StartFrame;
            vKTimeLine22.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine, vKTimeLine22);

            KTimeLine vKTimeLine23 = new KTimeLine();
            vKTimeLine23.UsefulRangeMin = StartFrame;
            vKTimeLine23.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuoyanKaiheTimeLine, vKTimeLine23);

            KTimeLine vKTimeLine24 = new KTimeLine();
            vKTimeLine24.UsefulRangeMin = StartFrame;
            vKTimeLine24.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_YouyanKaiheTimeLine, vKTimeLine24);

            // Slot 25, the last one; its flag is the final array entry, index 25 of 26.
            KTimeLine vKTimeLine25 = new KTimeLine();
            vKTimeLine25.UsefulRangeMin = StartFrame;
            vKTimeLine25.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_XiabaKaiheTimeLine, vKTimeLine25);


        }

        /// <summary>
        /// Collects the timelines whose flag is on into a new dictionary keyed by property type.
        /// With bClone true each entry is a copy, so edits to it leave the action untouched. With
        /// bClone false the stored timeline itself is returned, and edits go straight into the
        /// action. For example, with only flags 0 and 25 on, the result holds two entries and the
        /// other 24 timelines are skipped.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // A fresh dictionary on each call, so callers can add to or remove from it without
            // affecting the action or later calls.
            Dictionary<EnumPropertyType, KTimeLineBase> dic = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Flag 0 pairs with slot 0, the first timeline built in Init; each block below repeats
            // this pattern for the next index.
            if (m_vActivatedTimeLine[0])
            {
                // The indexer returns the stored value, which has to be a KTimeLine for this cast
                // to succeed. Init stores one under every key read here.
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine];
                // Cloning happens before Tag and Name are written, so with bClone true the labels
                // land only on the copy.
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                // With bClone false this relabels the stored timeline itself. The Tag lets a
                // receiver map the timeline back to its property type.
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine;
                // A fixed name per timeline, written again on every call.
                vKTimeLine.Name = "眼睛开合";
                // Add cannot meet a duplicate key here, since each property type is added by only
                // one block.
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[1])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine;
                vKTimeLine.Name = "眉骨突出";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[2])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine;
                vKTimeLine.Name = "眉毛倾斜";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[3])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine;
                vKTimeLine.Name = "眉毛高度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[4])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine;
                vKTimeLine.Name = "瞳孔大小";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine, vKTimeLine);
            }

            // Flag 5 pairs with slot 5, the sixth timeline added in Init.
            if (m_vActivatedTimeLine[5])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine;
                vKTimeLine.Name = "瞳孔位置";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[6])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine;
                vKTimeLine.Name = "上眼睑高度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[7])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine;
                vKTimeLine.Name = "下眼睑高度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[8])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine;
                vKTimeLine.Name = "嘴巴位置";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[9])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine;
                vKTimeLine.Name = "嘴巴大小";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine, vKTimeLine);
            }

            // Flag 10 pairs with slot 10; the flag index, not the property type, decides whether
            // this timeline is returned.
            if (m_vActivatedTimeLine[10])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine;
                vKTimeLine.Name = "嘴唇开合";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[11])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine;
                vKTimeLine.Name = "嘴角位置";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[12])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine;
                vKTimeLine.Name = "嘴巴突出";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[13])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine;
                vKTimeLine.Name = "上唇厚度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[14])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine;
                vKTimeLine.Name = "下唇厚度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine, vKTimeLine);
            }

            // Flag 15 pairs with slot 15, the sixteenth timeline added in Init.
            if (m_vActivatedTimeLine[15])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine;
                vKTimeLine.Name = "上唇位置";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[16])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine;
                vKTimeLine.Name = "下唇位置";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[17])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine;
                vKTimeLine.Name = "左嘴角高度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[18])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine;
                vKTimeLine.Name = "右嘴角高度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[19])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine;
                vKTimeLine.Name = "脸颊宽度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[20])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine;
                vKTimeLine.Name = "脸颊高度";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[21])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine;
                vKTimeLine.Name = "左眼斜视";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[22])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine;
                vKTimeLine.Name = "右眼斜视";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[23])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuoyanKaiheTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuoyanKaiheTimeLine;
                vKTimeLine.Name = "左眼开合";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_ZuoyanKaiheTimeLine, vKTimeLine);
            }

            if (m_vActivatedTimeLine[24])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_YouyanKaiheTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_YouyanKaiheTimeLine;
                vKTimeLine.Name = "右眼开合";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_YouyanKaiheTimeLine, vKTimeLine);
            }

            // Flag 25 is the last array entry, so this block is the last one that can add a
            // timeline.
            if (m_vActivatedTimeLine[25])
            {
                KTimeLine vKTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_XiabaKaiheTimeLine];
                if (bClone)
                    vKTimeLine = (KTimeLine)vKTimeLine.Clone();
                vKTimeLine.Tag = EnumPropertyType.EPT_Action_FaceLift_XiabaKaiheTimeLine;
                vKTimeLine.Name = "下巴开合";
                dic.Add(EnumPropertyType.EPT_Action_FaceLift_XiabaKaiheTimeLine, vKTimeLine);
            }





            // The dictionary is empty when no flag is on, which is the state straight after Init.
            return dic;
        }



        /// <summary>
        /// Switches one timeline on or off for GetTimeLines by its slot index, 0 to 25.
        /// </summary>
        public void SetTimeLineActivation(int nID, bool bActive)
        {

            try
            {
                // An index outside 0 to 25 throws IndexOutOfRangeException, which the catch turns
                // into a message box. The flags are then left as they were.
                m_vActivatedTimeLine[nID] = bActive;
            }
            catch (Exception vException)
            {
                MessageBox.Show("KActionFaceLiftAnimation::SetTimeLineActivation :" + vException.Message);
            }


        }

        /// <summary>
        /// Reads one timeline's flag by slot index.
        /// </summary>
        public bool GetTimeLineActivation(int nID)
        {
            // Stays false when the index is out of range, so a bad index reads as a switched-off
            // timeline after the message box closes.
            bool vbResult = false;

            try
            {
                vbResult = m_vActivatedTimeLine[nID];
            }
            catch (Exception vException)
            {
                MessageBox.Show("KActionFaceLiftAnimation::GetTimeLineActivation :" + vException.Message);
            }

            return vbResult;
        }

        /// <summary>
        /// Returns the LineID of the timeline in slot nID, or -1 when it cannot be read.
        /// </summary>
        public int GetTimeLineID(int nID)
        {
            // -1 marks failure and is what the caller gets after the message box.
            int iResult = -1;

            try
            {
                // Maps the slot index to a property type by offset: nID 0 gives
                // EPT_Action_FaceLift_Animation + 1, and nID 3 gives + 4. This matches Init's
                // slots only while the enum lists the timeline types directly after that value, in
                // the same order.
                EnumPropertyType assetType = (EnumPropertyType)((int)(EnumPropertyType.EPT_Action_FaceLift_Animation) + 1 + nID);
                // If the value is not a KTimeLine, the as cast yields null and reading LineID
                // throws NullReferenceException. The catch reports it, and -1 is returned.
                iResult = (this[assetType] as KTimeLine).LineID;
            }
            catch (Exception vException)
            {
                MessageBox.Show("KActionFaceLiftAnimation::GetTimeLineID :" + vException.Message);
            }

            return iResult;
        }


        /// <summary>
        /// Recomputes every flag from the timelines' content: a timeline is on exactly when it has
        /// at least one key frame. Any flag set by hand is overwritten.
        /// </summary>
        public void UpdataActivatedTimeLine()
        {
            // The loop count is the distance between the two enum values, so the number of flags
            // updated follows the enum, not the array length.
            int nMaxLen = (int)(EnumPropertyType.EPT_Action_FaceLift_Animation_Max - EnumPropertyType.EPT_Action_FaceLift_Animation);

            for (int i = 0; i < nMaxLen; i++)
            {
                // Uses the same offset as GetTimeLineID, so i 0 reads
                // EPT_Action_FaceLift_Animation + 1.
                EnumPropertyType enumPropertyType = (EnumPropertyType)((int)EnumPropertyType.EPT_Action_FaceLift_Animation + 1 + i);

                // There is no try/catch in this method, so a null from the as cast throws
                // NullReferenceException out to the caller.
                List<int> frameNumbers = (this[enumPropertyType] as KTimeLine).GetAllKeyFrame();

                // A timeline with no key frames counts as off, so GetTimeLines will leave it out.
                m_vActivatedTimeLine[i] = (frameNumbers.Count > 0);

            }



        }
    }
}
