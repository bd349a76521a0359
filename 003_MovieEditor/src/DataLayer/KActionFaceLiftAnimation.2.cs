/*
 * Keeps 23 face-lift timelines for one action, each spanning the action's frame range, plus one
 * on/off flag per timeline that decides which of them are handed out. Init must run first: it runs
 * the base setup, clears all flags and stores one KTimeLine per face-lift property through
 * AddKValue. The flags are then changed one at a time by SetTimeLineActivation, or rebuilt in one
 * pass by UpdataActivatedTimeLine from whether each timeline holds key frames. GetTimeLines reads
 * the flags and returns labelled clones of just the active timelines, keyed by property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Face-lift action whose per-feature curves live as KTimeLine values in the base property
    /// store and are read back through the indexer.
    /// </summary>
    class KActionFaceLiftAnimation : KAction
    {
        /// <summary>
        /// One flag per face-lift timeline, and every slot starts false. Index i is the i-th
        /// timeline added in Init. GetTimeLineID and UpdataActivatedTimeLine reach that timeline as
        /// the first face-lift property plus i, so those 23 enum members must stay consecutive and
        /// in this order.
        /// </summary>
        private bool[] m_vActivatedTimeLine = new bool[23];
        /// <summary>
        /// Hands out the array itself, so a caller writing into it changes the flags GetTimeLines
        /// reads, and skips the bounds message that SetTimeLineActivation gives.
        /// </summary>
        public bool[] ActivatedTimeLine
        {
            get { return m_vActivatedTimeLine; }            
        }

        public KActionFaceLiftAnimation()
        {
        }

        /// <summary>
        /// Must run before GetTimeLines, GetTimeLineID or UpdataActivatedTimeLine, since only this
        /// method stores the timelines they look up through the indexer.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Clears every flag, so a freshly initialised action hands out no timeline until flags
            // are set again.
            for (int i = 0; i < m_vActivatedTimeLine.Length; ++i)
            {
                m_vActivatedTimeLine[i] = false;
            }

            // Each of the 23 blocks follows one pattern: a new KTimeLine whose useful range is the
            // action's StartFrame and EndFrame as they stand when Init runs, stored under its own
            // property. Block order is flag index order, so this first block is flag 0 and the
            // last is flag 22.
            KTimeLine eyelidTimeLine = new KTimeLine();
            eyelidTimeLine.UsefulRangeMin = this.StartFrame;
            eyelidTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine, eyelidTimeLine);

            KTimeLine browboneTimeLine = new KTimeLine();
            browboneTimeLine.UsefulRangeMin = this.StartFrame;
            browboneTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine, browboneTimeLine);

            KTimeLine eyebrowTiltTimeLine = new KTimeLine();
            eyebrowTiltTimeLine.UsefulRangeMin = this.StartFrame;
            eyebrowTiltTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine, eyebrowTiltTimeLine);

            KTimeLine eyebrowHeightTimeLine = new KTimeLine();
            eyebrowHeightTimeLine.UsefulRangeMin = this.StartFrame;
            eyebrowHeightTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine, eyebrowHeightTimeLine);

            KTimeLine pupilSizeTimeLine = new KTimeLine();
            pupilSizeTimeLine.UsefulRangeMin = this.StartFrame;
            pupilSizeTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine, pupilSizeTimeLine);

            KTimeLine pupilPosTimeLine = new KTimeLine();
            pupilPosTimeLine.UsefulRangeMin = this.StartFrame;
            pupilPosTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine, pupilPosTimeLine);

            KTimeLine uppereyelidTimeLine = new KTimeLine();
            uppereyelidTimeLine.UsefulRangeMin = this.StartFrame;
            uppereyelidTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine, uppereyelidTimeLine);

            KTimeLine loweyelidTimeLine = new KTimeLine();
            loweyelidTimeLine.UsefulRangeMin = this.StartFrame;
            loweyelidTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine, loweyelidTimeLine);

            KTimeLine mouthPosTimeLine = new KTimeLine();
            mouthPosTimeLine.UsefulRangeMin = this.StartFrame;
            mouthPosTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine, mouthPosTimeLine);

            KTimeLine mouthSizeTimeLine = new KTimeLine();
            mouthSizeTimeLine.UsefulRangeMin = this.StartFrame;
            mouthSizeTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine, mouthSizeTimeLine);

            KTimeLine mouthOpenTimeLine = new KTimeLine();
            mouthOpenTimeLine.UsefulRangeMin = this.StartFrame;
            mouthOpenTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine, mouthOpenTimeLine);

            KTimeLine corners = new KTimeLine();
            corners.UsefulRangeMin = this.StartFrame;
            corners.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine, corners);

            KTimeLine mouthProtrusion = new KTimeLine();
            mouthProtrusion.UsefulRangeMin = this.StartFrame;
            mouthProtrusion.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine, mouthProtrusion);

            KTimeLine uppперlipHeight = new KTimeLine();
            uppперlipHeight.UsefulRangeMin = this.StartFrame;
            uppперlipHeight.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine, uppперlipHeight);

            KTimeLine lowerlipHeight = new KTimeLine();
            lowerlipHeight.UsefulRangeMin = this.StartFrame;
            lowerlipHeight.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine, lowerlipHeight);

            KTimeLine upperlipPos = new KTimeLine();
            upperlipPos.UsefulRangeMin = this.StartFrame;
            upperlipPos.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine, upperlipPos);

            KTimeLine lowerlipPos = new KTimeLine();
            lowerlipPos.UsefulRangeMin = this.StartFrame;
            lowerlipPos.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine, lowerlipPos);

            KTimeLine xleftLipslitHeight = new KTimeLine();
            xleftLipslitHeight.UsefulRangeMin = this.StartFrame;
            xleftLipslitHeight.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine, xleftLipslitHeight);

            KTimeLine xrightLipslitHeight = new KTimeLine();
            xrightLipslitHeight.UsefulRangeMin = this.StartFrame;
            xrightLipslitHeight.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine, xrightLipslitHeight);

            KTimeLine cheekWidth = new KTimeLine();
            cheekWidth.UsefulRangeMin = this.StartFrame;
            cheekWidth.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine, cheekWidth);

            KTimeLine cheekheight = new KTimeLine();
            cheekheight.UsefulRangeMin = this.StartFrame;
            cheekheight.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine, cheekheight);

            // These last two blocks are flags 21 and 22. A 24th timeline would also need a larger
            // array and a change to the hard-coded 23 in UpdataActivatedTimeLine.
            KTimeLine leftEyestrabismus = new KTimeLine();
            leftEyestrabismus.UsefulRangeMin = this.StartFrame;
            leftEyestrabismus.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine, leftEyestrabismus);

            KTimeLine rightEyestrabismus = new KTimeLine();
            rightEyestrabismus.UsefulRangeMin = this.StartFrame;
            rightEyestrabismus.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine, rightEyestrabismus);
        }

        /// <summary>
        /// Builds a fresh dictionary on every call, so callers may change it freely. Only timelines
        /// whose flag is set are included, so straight after Init the result is empty. Each entry
        /// is a Clone of the stored line, with Tag set to its own property key and Name set to a
        /// fixed display label. Both fields are written on the clone, not on the stored timeline.
        /// </summary>
        public override System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> allTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // Flag 0 pairs with the first timeline added in Init, and each block below uses the
            // next index and the next property in the same order. For example, with only flags 0
            // and 22 set, the result holds exactly two entries.
            if (m_vActivatedTimeLine[0])
            {
                // The indexer result is cast to KTimeLine both before and after Clone, so the
                // stored value and its clone must both be KTimeLine, as Init stores them.
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine;
                line.Name = "眼睛开合";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine, line);
            }

            if (m_vActivatedTimeLine[1])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine;
                line.Name = "眉骨突出";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine, line);
            }

            if (m_vActivatedTimeLine[2])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine;
                line.Name = "眉毛倾斜";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine, line);
            }

            if (m_vActivatedTimeLine[3])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine;
                line.Name = "眉毛高度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine, line);
            }

            if (m_vActivatedTimeLine[4])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine;
                line.Name = "瞳孔大小";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine, line);
            }

            if (m_vActivatedTimeLine[5])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine;
                line.Name = "瞳孔位置";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine, line);
            }

            if (m_vActivatedTimeLine[6])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine;
                line.Name = "上眼睑高度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine, line);
            }

            if (m_vActivatedTimeLine[7])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine;
                line.Name = "下眼睑高度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine, line);
            }

            if (m_vActivatedTimeLine[8])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine;
                line.Name = "嘴巴位置";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine, line);
            }

            if (m_vActivatedTimeLine[9])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine;
                line.Name = "嘴巴大小";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine, line);
            }

            if (m_vActivatedTimeLine[10])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine;
                line.Name = "嘴唇开合";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine, line);
            }

            if (m_vActivatedTimeLine[11])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine;
                line.Name = "嘴角位置";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine, line);
            }

            if (m_vActivatedTimeLine[12])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine;
                line.Name = "嘴巴突出";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine, line);
            }

            if (m_vActivatedTimeLine[13])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine;
                line.Name = "上唇厚度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine, line);
            }

            if (m_vActivatedTimeLine[14])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine;
                line.Name = "下唇厚度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine, line);
            }

            if (m_vActivatedTimeLine[15])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine;
                line.Name = "上唇位置";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine, line);
            }

            if (m_vActivatedTimeLine[16])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine;
                line.Name = "下唇位置";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine, line);
            }

            if (m_vActivatedTimeLine[17])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine;
                line.Name = "左嘴角高度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine, line);
            }

            if (m_vActivatedTimeLine[18])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine;
                line.Name = "右嘴角高度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine, line);
            }

            if (m_vActivatedTimeLine[19])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine;
                line.Name = "脸颊宽度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine, line);
            }

            if (m_vActivatedTimeLine[20])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine;
                line.Name = "脸颊高度";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine, line);
            }

            if (m_vActivatedTimeLine[21])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine;
                line.Name = "左眼斜视";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine, line);
            }

            if (m_vActivatedTimeLine[22])
            {
                KTimeLine line = (KTimeLine)((KTimeLine)this[EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine]).Clone();
                line.Tag = EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine;
                line.Name = "右眼斜视";
                allTimeLines.Add(EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine, line);
            }

            return allTimeLines;
        }

        /// <summary>
        /// Sets one flag by index; a valid nID is 0 to 22. Any other value, such as 23 or -1,
        /// throws IndexOutOfRangeException, which is caught and shown in a message box, and every
        /// flag stays unchanged.
        /// </summary>
        public void SetTimeLineActivation(int nID, bool bActive)
        {
            try
            {
                m_vActivatedTimeLine[nID] = bActive;
            }
            catch (Exception ex)
            {
                // The message puts the class and method name ahead of the exception text.
                string msg = "KActionFaceLiftAnimation::SetTimeLineActivation :" + ex.Message;
                MessageBox.Show(msg);
            }

        }

        /// <summary>
        /// Reads one flag by index. An nID outside 0 to 22 shows the exception text in a message
        /// box and returns false, so a false result alone does not tell a cleared flag from a bad
        /// index.
        /// </summary>
        public bool GetTimeLineActivation(int nID)
        {
            bool bActive = false;
            try
            {
                bActive = m_vActivatedTimeLine[nID];
            }
            catch (Exception ex)
            {
                string msg = "KActionFaceLiftAnimation::GetTimeLineActivation :" + ex.Message;
                MessageBox.Show(msg);
            }
            return bActive;
        }

        /// <summary>
        /// Returns the LineID of the nID-th face-lift timeline, found as the first face-lift
        /// property plus nID; for example, nID 0 gives the LineID of the first timeline added in
        /// Init. Nothing here checks nID against the 23 flags. Any failure in the lookup or cast is
        /// shown in a message box and gives -1.
        /// </summary>
        public int GetTimeLineID(int nID)
        {
            int nLineID = -1;
            try
            {
                EnumPropertyType property = (EnumPropertyType)(EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine + nID);
                KTimeLine line = (KTimeLine)this[property];
                nLineID = line.LineID;
            }
            catch (Exception ex)
            {
                string msg = "KActionFaceLiftAnimation::GetTimeLineID :" + ex.Message;
                MessageBox.Show(msg);
            }
            return nLineID;
        }

        /// <summary>
        /// Rebuilds every flag from the timelines themselves: a flag becomes true exactly when its
        /// timeline has at least one key frame. This overwrites earlier SetTimeLineActivation
        /// calls, so a line switched on by hand but holding no key frames goes back to false.
        /// Unlike the getters, nothing here is caught, so a failed lookup or cast reaches the
        /// caller.
        /// </summary>
        public void UpdataActivatedTimeLine()
        {
            // Hard-coded to match the 23-slot array, so the two must change together.
            int nCount = 23;
            for (int i = 0; i < nCount;++i )
            {
                EnumPropertyType property = (EnumPropertyType)(EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine + i);
                KTimeLine line = (KTimeLine)this[property];
                List<int> vAllKeyFrame = line.GetAllKeyFrame();
                // For example, a timeline with key frames at 10 and 20 gives a count of 2 and a
                // true flag, and one with none gives false.
                m_vActivatedTimeLine[i] = vAllKeyFrame.Count > 0 ? true : false;
            }
        }
    }
}
