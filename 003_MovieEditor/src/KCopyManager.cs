/*
 * Keeps a clipboard of element trees and turns it back into new plot elements, either as one
 * shifted copy per paste or as a grid of copies. It also copies or aligns transforms between
 * existing elements. Copy snapshots each selected element and its descendants into KCopyData
 * trees. Paste and both PasteRectangle overloads clone those snapshots, shift each transform by an
 * offset rotated into an object's orientation, add the result through PlotDataManager, attach it
 * to a parent, and remap bind and action-group references to the new copies. Copy resets
 * m_nPasteCount and every paste raises it, so it drives both the growing offset and the name
 * suffixes. Each paste and alignment wraps its edits in one KHistoryManager group, and the align
 * calls depend on AlignBegin having stored the elements first.
 */
using MovieEditor.DataLayer;
using MovieEditor.History;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MovieEditor
{
    /// <summary>
    /// One shared instance holds the clipboard, the paste counter, the batch settings and the
    /// alignment state, so every caller of Instance sees the same settings.
    /// </summary>
    class KCopyManager
    {
        /// <summary>
        /// Created when the type is first used; the protected constructor stops code outside the
        /// class and its subclasses from making another instance.
        /// </summary>
        static KCopyManager s_copyManager = new KCopyManager();

        /// <summary>
        /// One snapshot node holds an element's parameters, the ID of the parent it had when
        /// copied, and snapshots of its children. Together the nodes form a tree that mirrors the
        /// element hierarchy.
        /// </summary>
        public class KCopyData
        {
            /// <summary>
            /// uint.MaxValue stands for no parent. The batch child code climbs ParentID links until
            /// it meets this value, and the pastes only pack a copy when looking this ID up returns
            /// an element.
            /// </summary>
            public uint ParentElementID = uint.MaxValue;
            public ObjectParam objectparam;
            /// <summary>
            /// Children keep the order of the element's ChildIDs and are pasted in that order.
            /// </summary>
            public List<KCopyData> ChildCopyDataList = new List<KCopyData>();
            /// <summary>
            /// 克隆
            /// </summary>
            /// <returns></returns>
            public KCopyData Clone()
            {
                // Builds a deep copy of the node tree, with cloned parameters and recursively
                // cloned children. UpdateParentActionGroupInfo can then rewrite GUIDs on the copy
                // instead of the stored clipboard nodes.
                KCopyData copyData = new KCopyData();
                copyData.ParentElementID = this.ParentElementID;
                // Clone is called with false here, while the paste paths call Clone(true) when
                // they build parameters for a new element.
                copyData.objectparam = objectparam.Clone(false);
                foreach (KCopyData childcopyData in ChildCopyDataList)
                {
                    copyData.ChildCopyDataList.Add(childcopyData.Clone());
                }
                return copyData;
            }
        }

        /// <summary>
        /// The only way to reach the shared instance.
        /// </summary>
        static public KCopyManager Instance
        {
            get { return KCopyManager.s_copyManager; }
        }
        /// <summary>
        /// 构造
        /// </summary>
        protected KCopyManager()
        {
            // Casting the tick count to int keeps only its low 32 bits. The generator drives
            // position jitter, random animation picks and random start offsets.
            int nSeed = (int)DateTime.Now.Ticks;
            rng = new System.Random(nSeed);
        }
        #region 属性
        /// <summary>
        /// Counts only top-level copied nodes; children inside them are not counted.
        /// </summary>
        public int CopyListCount
        {
            get { return m_ObjCopyList.Count; }
        }
        /// <summary>
        /// True once one top-level node is stored. Paste and PasteRectangle return at once when
        /// this is false.
        /// </summary>
        public bool EnabledPaste
        {
            get
            {
                return (m_ObjCopyList.Count > 0);
            }
        }
        /// <summary>
        /// 粘贴个数
        /// </summary>
        private int m_nPasteCount;
        /// <summary>
        /// 粘贴偏移
        /// </summary>
        private int m_nOffsetX = 100;
        /// <summary>
        /// 粘贴偏移
        /// </summary>
        private int m_nOffsetY = 0;
        /// <summary>
        /// 粘贴偏移
        /// </summary>
        private int m_nOffsetZ = 0;

        /// <summary>
        /// 粘贴偏移
        /// </summary>
        public int OffsetX
        {
            // Paste multiplies all three offsets by the paste count, while the grid paths add them
            // once to every cell's offset.
            set { m_nOffsetX = value; }
            get { return m_nOffsetX; }
        }
        /// <summary>
        /// 粘贴偏移
        /// </summary>
        public int OffsetY
        {
            set { m_nOffsetY = value; }
            get { return m_nOffsetY; }
        }
        /// <summary>
        /// 粘贴偏移
        /// </summary>
        public int OffsetZ
        {
            set { m_nOffsetZ = value; }
            get { return m_nOffsetZ; }
        }
        /// <summary>
        /// 随机数
        /// </summary>
        System.Random rng;
        /// <summary>
        /// 偏移随机范围
        /// </summary>
        private int m_nOffsetRandom;
        /// <summary>
        /// Random offset of the grid cell being pasted; its children take the same offset.
        /// </summary>
        private Vector3 m_vJitter = new Vector3(0, 0, 0);
        /// <summary>
        /// 生成组
        /// </summary>
        private bool m_bEnableGenerateGroup;
        /// <summary>
        /// 是否打开位置随机
        /// </summary>
        private bool m_bEnableRandomPosition = false;
        /// <summary>
        /// X方向是否打开
        /// </summary>
        private bool m_bEnableRandomPositionX = true;
        /// <summary>
        /// Y方向是否打开
        /// </summary>
        private bool m_bEnableRandomPositionY = true;
        /// <summary>
        /// Z方向是否打开
        /// </summary>
        private bool m_bEnableRandomPositionZ = true;
        /// <summary>
        /// 是否打开动作随机
        /// </summary>
        private bool m_bEnableRandomAnimation;
        /// <summary>
        /// 是否打开动作起始时间随机
        /// </summary>
        private bool m_bEnableRandomAniStartFrame;
        /// <summary>      
        /// 配置窗口里面的动作
        /// </summary>
        List<string> m_strAnimationList = new List<string>();
        /// <summary>
        /// 随机 动作开始时间 范围
        /// </summary>
        int m_nRandomAniStartSec;
        /// <summary>
        /// 行数
        /// </summary>
        private int m_nRow = 5;
        /// <summary>
        /// 列数
        /// </summary>
        private int m_nColumn = 5;
        /// <summary>
        /// 高度
        /// </summary>
        private int m_nHeight = 1;
        /// <summary>
        /// 批量复制->编组名称
        /// </summary>
        private string m_strGroupName = "未命名";
        /// <summary>
        /// 批量复制->编组名称
        /// </summary>
        public string StrGroupName
        {
            // The name passed to PackObject when the grid copies are packed into one new group.
            get { return m_strGroupName; }
            set { m_strGroupName = value; }
        }
        /// <summary>
        /// 是否生成编组
        /// </summary>
        public bool EnableGenerateGroup
        {
            // When true, grid copies go into listNeedPackElements and are packed together after
            // the loop, instead of being packed under their original parent.
            get { return m_bEnableGenerateGroup; }
            set { m_bEnableGenerateGroup = value; }
        }
        /// <summary>
        /// 是否打开物件位置随机
        /// </summary>
        public bool EnableRandomPosition
        {
            // Turns on the per-copy jitter in both PasteRectangle overloads. Paste itself never
            // adds jitter.
            get { return m_bEnableRandomPosition; }
            set { m_bEnableRandomPosition = value; }
        }
        /// <summary>
        /// X方向是否打开
        /// </summary>
        public bool EnableRandomPositionX
        {
            // Only the six-argument PasteRectangle reads the per-axis flags. The four-argument
            // overload always jitters X and Z and never Y.
            get { return m_bEnableRandomPositionX; }
            set { m_bEnableRandomPositionX = value; }
        }
        /// <summary>
        /// Y方向是否打开
        /// </summary>
        public bool EnableRandomPositionY
        {
            get { return m_bEnableRandomPositionY; }
            set { m_bEnableRandomPositionY = value; }
        }
        /// <summary>
        /// Z方向是否打开
        /// </summary>
        public bool EnableRandomPositionZ
        {
            get { return m_bEnableRandomPositionZ; }
            set { m_bEnableRandomPositionZ = value; }
        }
        /// <summary>
        /// 是否打开物件动作随机
        /// </summary>
        public bool EnableRandomAnimation
        {
            // Has no effect while m_strAnimationList is empty, because every random pick and every
            // added animation checks the list count first.
            get { return m_bEnableRandomAnimation; }
            set { m_bEnableRandomAnimation = value; }
        }
        /// <summary>
        /// 是否打开物件动作起点随机
        /// </summary>
        public bool EnableRandomAniStartPos
        {
            // Adds a random 0..RandomAniStartSec to each existing actor animation's start
            // position. On an animation created by AddNewActorAnimation, it sets the start
            // position to such a value.
            get { return m_bEnableRandomAniStartFrame; }
            set { m_bEnableRandomAniStartFrame = value; }
        }
        /// <summary>
        /// 偏移随机范围
        /// </summary>
        public int OffsetRandom
        {
            // The full width of the jitter range. Each jittered axis gets a value in
            // [-OffsetRandom/2, OffsetRandom/2), so 10 gives values from -5 up to just under 5.
            set { m_nOffsetRandom = value; }
            get { return m_nOffsetRandom; }
        }
        /// <summary>
        /// 动作起始时间
        /// </summary>
        public int RandomAniStartSec
        {
            // The upper bound is inclusive, because rng.Next(RandomAniStartSec + 1) is used: a
            // value of 3 yields 0, 1, 2 or 3.
            set { m_nRandomAniStartSec = value; }
            get { return m_nRandomAniStartSec; }
        }
        /// <summary>
        /// 行数
        /// </summary>
        public int PasteRow
        {
            // The PasteRectangle overloads take their row, column and height counts as arguments
            // and do not read PasteRow, PasteColumn or PasteHeight.
            set { m_nRow = value; }
            get { return m_nRow; }
        }
        /// <summary>
        /// 列数
        /// </summary>
        public int PasteColumn
        {
            set { m_nColumn = value; }
            get { return m_nColumn; }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public int PasteHeight
        {
            set { m_nHeight = value; }
            get { return m_nHeight; }
        }
        #endregion
        #region 成员变量
        /// <summary>
        /// 保存的数据
        /// </summary>
        List<KCopyData> m_ObjCopyList = new List<KCopyData>();
        /// <summary>
        /// 需要组装的物件-用于批量复制
        /// </summary>
        List<uint> listNeedPackElements = new List<uint>();
        #endregion

        /// <summary>
        /// Recursively snapshots an element and all of its descendants from PlotDataManager. It
        /// returns null when the ID has no element, and such a child is left out of its parent's
        /// list.
        /// </summary>
        private KCopyData _BluidCopyData(uint uElementId)
        {
            KCopyData copyData = null;
            KElement element = PlotDataManager.Instance.GetElement(uElementId);
            if (element != null)
            {
                copyData = new KCopyData();
                //得到KObject
                ObjectParam objectparam = Helper.BulidObjectParam(element);
                // The parent ID is kept so that Paste can pack the copy under the same parent as
                // the original.
                copyData.ParentElementID = element.ParentID;
                copyData.objectparam = objectparam;
                //加入子物件
                for (int i = 0; i < element.ChildIDs.Length; i++)
                {
                    uint uChildId = element.ChildIDs[i];
                    KCopyData copyData1 = _BluidCopyData(uChildId);
                    if (copyData1 != null)
                    {
                        copyData.ChildCopyDataList.Add(copyData1);
                    }
                }
            }
            return copyData;
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="listElement"></param>
        public void Copy(List<uint> listElement)
        {
            // A null or empty selection returns early and leaves the previous clipboard and paste
            // count as they were.
            if (listElement == null)
            {
                return;
            }
            if (listElement.Count == 0)
            {
                return;
            }
            //保存要复制物件的ID
            m_ObjCopyList.Clear();
            // Resetting the count makes the first paste after a copy use offset × 1 and the name
            // suffix _1.
            m_nPasteCount = 0;
            for (int i = 0; i < listElement.Count; i++)
            {
                KCopyData copyData = _BluidCopyData(listElement[i]);
                if (copyData != null)
                {
                    m_ObjCopyList.Add(copyData);
                }
            }
            //进行视图的通知，剪切粘贴
            PlotEventArg arg = new PlotEventArg(ViewEventId.ItemCopied, null);
            // Views are told that the clipboard changed; the event carries no payload.
            PlotDataManager.Instance.UpdateAllView(this, arg);
        }
        /// <summary>
        /// 得到ws_id（物件名字）
        /// </summary>
        /// <returns></returns>
        public List<string> GetCopiedItemNames()
        {
            // For each top-level node, collects the value of its first EPT_TEXT property. A node
            // without one adds nothing, so the result can be shorter than CopyListCount, and
            // children are never included.
            List<string> strNames = new List<string>();
            foreach (KCopyData data in m_ObjCopyList)
            {
                for (int i = 0; i < data.objectparam.listValue.Count; i++)
                {
                    if (data.objectparam.listValue[i].Type == EnumPropertyType.EPT_TEXT)
                    {
                        strNames.Add(data.objectparam.listValue[i].Value.ToString());
                        break;
                    }
                }
            }
            return strNames;
        }
        /// <summary>
        /// 动作列表-加入动作
        /// </summary>
        /// <param name="item"></param>
        public void AddNodeToAnimationList(string item)
        {
            // The list accepts duplicates. Picks are uniform over list entries, so a duplicated
            // path is more likely to be drawn.
            this.m_strAnimationList.Add(item);
        }
        /// <summary>
        /// 动作列表-去除动作
        /// </summary>
        /// <param name="item"></param>
        public void RemoveNodeFromAnimationList(string item)
        {
            // List.Remove drops only the first matching entry, so any other duplicates stay.
            this.m_strAnimationList.Remove(item);
        }
        /// <summary>
        /// 动作列表-清空
        /// </summary>
        public void ClearAnimationList()
        {
            this.m_strAnimationList.Clear();
        }
        /// <summary>
        /// 移除已删除的物件
        /// </summary>
        /// <returns></returns>
        public bool RemoveDeletedItem()
        {
            // Returns true when at least one stored top-level node no longer has an element in
            // PlotDataManager. Only top-level nodes are checked, not their children.
            bool bRet = false;
            // Walking from the end keeps the indices of entries not yet visited valid while
            // entries are removed.
            for (int i = m_ObjCopyList.Count - 1; i >= 0; i--)
            {
                KCopyData copyData = m_ObjCopyList[i];
                if (PlotDataManager.Instance.GetElement(copyData.objectparam.elementId) == null)
                {
                    m_ObjCopyList.Remove(copyData);
                    bRet = true;
                }
            }
            return bRet;
        }

        #region 粘贴
        private uint CopyBindObj(uint elementID)
        {
            // Duplicates a live element: it snapshots it, shifts and renames it through
            // CreateNewObjectParam, adds it, and packs it under the original's parent.
            // uint.MaxValue is returned when the source element is missing.
            KElement element = PlotDataManager.Instance.GetElement(elementID);
            if (element == null)
            {
                return uint.MaxValue;
            }
            //构建新元素
            ObjectParam newobjparam = Helper.BulidObjectParam(element);
            ObjectParam objectparam = CreateNewObjectParam(newobjparam, null);
            KElement elementnew = PlotDataManager.Instance.AddNewElement(objectparam, this);
            //绑定父元素
            KElement parentElement = PlotDataManager.Instance.GetElement(element.ParentID);
            UpdateParentInformation(elementnew, parentElement);
            return elementnew.ID;
        }
        private uint CopyBindObjBatchPaste(uint elementID, int index)
        {
            // Works like CopyBindObj but adds a second suffix after CreateNewObjectParam's
            // paste-count suffix. On the second paste with index 5, box becomes box_2_5. It also
            // follows the grouping setting.
            KElement element = PlotDataManager.Instance.GetElement(elementID);
            if (element == null)
            {
                return uint.MaxValue;
            }
            //构建新元素
            ObjectParam newobjparam = Helper.BulidObjectParam(element);
            ObjectParam objectparam = CreateNewObjectParam(newobjparam, null);
            for (int i = 0; i < objectparam.listValue.Count; i++)
            {
                if (objectparam.listValue[i].Type == EnumPropertyType.EPT_TEXT)
                {
                    string strValue = objectparam.listValue[i].Value.ToString() + "_" + index.ToString();
                    objectparam.listValue[i] = new KValue(EnumPropertyType.EPT_TEXT, strValue);
                    break;
                }
            }

            KElement elementnew = PlotDataManager.Instance.AddNewElement(objectparam, this);
            //绑定父元素
            KElement parentElement = PlotDataManager.Instance.GetElement(element.ParentID);
            // With grouping on, the new element is queued for the later pack instead of being
            // attached to the original's parent.
            if (m_bEnableGenerateGroup == true)
            {
                listNeedPackElements.Add(elementnew.ID);
            }
            else
            {
                if (parentElement != null)
                {
                    UpdateParentInformation(elementnew, parentElement);
                }
            }
            return elementnew.ID;
        }
        /// <summary>
        /// 取得新的绑定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int getNewBindObj(object value)
        {
            // Bridges the signed action-value form and element IDs: -1 means no bound object, and
            // a failed copy (uint.MaxValue) is mapped back to -1.
            if (Convert.ToInt32(value) == -1)
            {
                return -1;
            }
            uint elementID = Convert.ToUInt32(value);
            uint uValue = CopyBindObj(elementID);
            if (uValue == uint.MaxValue)
            {
                return -1;
            }
            // Convert.ToInt32 throws OverflowException for an ID above int.MaxValue.
            return Convert.ToInt32(uValue);
        }
        /// <summary>
        /// 取得新的绑定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int getNewBindObjBatch(object value, int nCount)
        {
            // The batch form of getNewBindObj; nCount is passed on as the name suffix.
            if (Convert.ToInt32(value) == -1)
            {
                return -1;
            }
            uint elementID = Convert.ToUInt32(value);
            uint uValue = CopyBindObjBatchPaste(elementID, nCount);
            if (uValue == uint.MaxValue)
            {
                return -1;
            }
            return Convert.ToInt32(uValue);
        }
        /// <summary>
        /// Holds the four quaternion components made by EulerToQuaternion; w is the scalar part
        /// that RotateVectorByQuaternion reads.
        /// </summary>
        class Quaternion
        {
            public double x, y, z, w;
        }
        /// <summary>
        /// A small mutable double vector used only for offset math. The operators return new
        /// vectors, while the X, Y and Z setters change the instance in place, which is how
        /// m_vJitter is filled.
        /// </summary>
        class Vector3
        {
            public Vector3(double fx, double fy, double fz)
            {
                m_x = fx;
                m_y = fy;
                m_z = fz;
            }
            private double m_x;
            private double m_y;
            private double m_z;


            public double X { get => m_x; set => m_x = value; }
            public double Y { get => m_y; set => m_y = value; }
            public double Z { get => m_z; set => m_z = value; }


            /// <summary>
            /// Adds component by component; the unary operators below negate or copy the
            /// components.
            /// </summary>
            public static Vector3 operator +(Vector3 v1, Vector3 v2)
            {
                double fx = v1.X + v2.X;
                double fy = v1.Y + v2.Y;
                double fz = v1.Z + v2.Z;
                return (new Vector3(fx, fy, fz));
            }
            public static Vector3 operator -(Vector3 v1, Vector3 v2)
            {
                double fx = v1.X - v2.X;
                double fy = v1.Y - v2.Y;
                double fz = v1.Z - v2.Z;
                return (new KCopyManager.Vector3(fx, fy, fz));
            }
            public static Vector3 operator -(Vector3 v1)
            {
                double fx = -v1.X;
                double fy = -v1.Y;
                double fz = -v1.Z;
                return (new KCopyManager.Vector3(fx, fy, fz));
            }
            public static Vector3 operator +(Vector3 v1)
            {
                double fx = +v1.X;
                double fy = +v1.Y;
                double fz = +v1.Z;
                return (new Vector3(fx, fy, fz));
            }
            public static Vector3 operator *(Vector3 v1, double d2)
            {
                double fx = v1.X * d2;
                double fy = v1.Y * d2;
                double fz = v1.Z * d2;
                return new Vector3(fx, fy, fz);
            }
            public static Vector3 operator *(double d1, Vector3 v2)
            {
                return (v2 * d1);
            }
            /// <summary>
            /// Scalar product, for example (1,2,3)·(4,5,6) = 4 + 10 + 18 = 32.
            /// </summary>
            public static double Dot(Vector3 u, Vector3 v)
            {
                return u.m_x * v.m_x + u.m_y * v.m_y + u.m_z * v.m_z;
            }
            /// <summary>
            /// Right-handed cross product, for example the X axis × the Y axis = (0,0,1).
            /// </summary>
            public static Vector3 Cross(Vector3 v1, Vector3 v2)
            {
                return (new Vector3((v1.Y) * (v2.Z) - (v1.Z) * (v2.Y),
                    (v1.Z) * (v2.X) - (v1.X) * (v2.Z),
                    (v1.X) * (v2.Y) - (v1.Y) * (v2.X)));
            }
        }

        private Quaternion EulerToQuaternion(double fYaw, double fPitch, double fRoll)
        {
            // Builds a rotation quaternion from three angles, which Math.Cos and Math.Sin read as
            // radians. Callers pass RotationX, RotationY and RotationZ as yaw, pitch and roll, in
            // that order.
            Quaternion q = new Quaternion();
            double cosHalfRoll = Math.Cos(fRoll * 0.5);
            double sinHalfRoll = Math.Sin(fRoll * 0.5);
            double cosHalfPitch = Math.Cos(fPitch * 0.5);
            double sinHalfPitch = Math.Sin(fPitch * 0.5);
            double cosHalfYaw = Math.Cos(fYaw * 0.5);
            double sinHalfYaw = Math.Sin(fYaw * 0.5);

            // The yaw half-angle leads q.y, pitch leads q.x and roll leads q.z. With all three
            // angles at zero, the result is w = 1 and x = y = z = 0, the identity rotation.
            q.w = (cosHalfRoll) * (cosHalfPitch) * (cosHalfYaw) + (sinHalfRoll) * (sinHalfPitch) * (sinHalfYaw);
            q.x = (cosHalfRoll) * (sinHalfPitch) * (cosHalfYaw) + (sinHalfRoll) * (cosHalfPitch) * (sinHalfYaw);
            q.y = (cosHalfRoll) * (cosHalfPitch) * (sinHalfYaw) - (sinHalfRoll) * (sinHalfPitch) * (cosHalfYaw);
            q.z = (sinHalfRoll) * (cosHalfPitch) * (cosHalfYaw) - (cosHalfRoll) * (sinHalfPitch) * (sinHalfYaw);
            return q;
        }
        private Vector3 RotateVectorByQuaternion(Vector3 v, Quaternion q)
        {
            // Rotates v by q using v' = 2(u·v)u + (s² − u·u)v + 2s(u×v), where u is the vector
            // part and s the scalar part. This equals q·v·q⁻¹ for a unit quaternion such as the
            // ones EulerToQuaternion returns.
            Vector3 u = new Vector3(q.x, q.y, q.z);
            double s = q.w;

            // With the identity quaternion, u is zero and s is 1, so v comes back unchanged. The
            // 2f literals are widened to double.
            return (2f * Vector3.Dot(u, v) * u + (s * s - Vector3.Dot(u, u)) * v + 2f * s * Vector3.Cross(u, v));
        }
        private KTRSValue CalculateNewPos(KTRSValue pos)
        {
            return pos;
        }
        private ObjectParam CreateNewObjectParam(ObjectParam buffer, KTRSValue parentTrs)
        {
            // Builds the parameters for one pasted element. It clones the snapshot, moves its
            // transform by m_nPasteCount × (OffsetX, OffsetY, OffsetZ) rotated into an
            // orientation, and adds an underscore and the paste count to its first text value.
            ObjectParam param = buffer.Clone(true);
            //改变坐标
            KValue oldvalue = param.listValue.Find(
                delegate (KValue e)
                {
                    return (e.Type == EnumPropertyType.EPT_Object_Trans);
                });
            Quaternion rootQ;
            // The snapshot needs an EPT_Object_Trans value. Its TRS is cloned so the stored
            // snapshot keeps its original position.
            KTRSValue newTRS = (KTRSValue)(oldvalue.Value as KTRSValue).Clone();
            // Children pass the new root's world transform, so they shift along the root's axes.
            // Top-level copies pass null and use their own rotation.
            if (parentTrs != null)
            {
                rootQ = EulerToQuaternion(parentTrs.RotationX, parentTrs.RotationY, parentTrs.RotationZ);
            }
            else
            {
                rootQ = EulerToQuaternion(newTRS.RotationX, newTRS.RotationY, newTRS.RotationZ);
            }
            // On the third paste with the default offsets (100, 0, 0), the offset is (300, 0, 0).
            // With zero rotation that adds 300 to TranX, so successive pastes line up 100 units
            // apart along the object's local X.
            Vector3 offset = (m_nPasteCount) * (new Vector3(m_nOffsetX, m_nOffsetY, m_nOffsetZ));

            Vector3 rotatedOffset = RotateVectorByQuaternion(offset, rootQ);

            newTRS.TranX += (float)rotatedOffset.X;
            newTRS.TranY += (float)rotatedOffset.Y;
            newTRS.TranZ += (float)rotatedOffset.Z;
            // InitTrans and Trans both get a clone of the shifted transform, so the copy's
            // starting and current placement match. Only the first entry of each type is replaced.
            for (int i = 0; i < param.listValue.Count; i++)
            {
                if (param.listValue[i].Type == EnumPropertyType.EPT_Object_InitTrans)
                {
                    param.listValue[i] = new KValue(EnumPropertyType.EPT_Object_InitTrans, newTRS.Clone());
                    break;
                }
            }

            for (int i = 0; i < param.listValue.Count; i++)
            {
                if (param.listValue[i].Type == EnumPropertyType.EPT_Object_Trans)
                {
                    param.listValue[i] = new KValue(EnumPropertyType.EPT_Object_Trans, newTRS.Clone());
                    break;
                }
            }
            //改变名称
            for (int i = 0; i < param.listValue.Count; i++)
            {
                // Only the first text value is renamed, so box becomes box_2 on the second paste.
                if (param.listValue[i].Type == EnumPropertyType.EPT_TEXT)
                {
                    string strValue = param.listValue[i].Value.ToString() + "_" + m_nPasteCount.ToString();
                    param.listValue[i] = new KValue(EnumPropertyType.EPT_TEXT, strValue);
                    break;
                }
            }
            return param;
        }
        private void PastedObjectRebind(Dictionary<uint, uint> dicElementID)
        {
            //开始组group
            KHistoryManager.Instance.BeginGroup("PastedObjectRebind");

            //调整被绑定物件
            foreach (uint uOldId in dicElementID.Keys)
            {
                // Both the original and its copy must still exist. The copy's actions come from a
                // fresh snapshot of the new element, and its bind source IDs still name the
                // originals because its parameters were cloned from the clipboard.
                KElement element = PlotDataManager.Instance.GetElement(uOldId);
                KElement newelement = PlotDataManager.Instance.GetElement(dicElementID[uOldId]);
                if (element != null && newelement != null)
                {
                    //新物件的动作列表
                    ObjectParam objparam = Helper.BulidObjectParam(newelement);
                    //所有绑定动作
                    foreach (ActionParam param in objparam.listAction)
                    {
                        // Only the three bind action types and the SFX channel type hold element
                        // IDs that are remapped here. Other action types are left as they are.
                        if (param.actionType == EnumActionType.EAT_Bind || param.actionType == EnumActionType.EAT_BindTo || param.actionType == EnumActionType.EAT_CameraBind)
                        {
                            //需要处理三种情况:1.本体绑定(自己调整自己)2.外部绑定(绑定到其他物件上面)3.内部绑定(绑定子物件)
                            //动作如果是 绑定to，绑定物件的ID可以直接从动作里面取得，只能绑定子物件
                            //动作如果是 绑定，绑定物件ID要先取得此物件panamID，然后取此panamID绑定的element
                            KValue value = param.listValue.Find(delegate (KValue key) { return key.Type == EnumPropertyType.EPT_Action_Bind_SourceElementID; });
                            // A Find result of type EPT_IllEgalType counts as no source ID being
                            // present.
                            if (value.Type != EnumPropertyType.EPT_IllEgalType)
                            {
                                // Original 10 with child 11, pasted as 20 and 21, gives {10→20,
                                // 11→21}. A bind action on 20 whose source is 11 becomes 21, while
                                // a source outside the pasted set still points at the original.
                                int nSourceUniqueID = (int)value.Value;
                                if (dicElementID.ContainsKey((uint)nSourceUniqueID))
                                {
                                    PlotDataManager.Instance.ChangeActionValue(this, param.actionId, EnumPropertyType.EPT_Action_Bind_SourceElementID,
                                        (int)dicElementID[(uint)nSourceUniqueID], true, false, true);
                                }
                            }
                        }
                        else if (param.actionType == EnumActionType.EAT_SFXChannel)
                        {
                            //需要处理三种情况:1.本体绑定(自己调整自己)2.外部绑定(绑定到其他物件上面)3.内部绑定(绑定子物件)
                            //SourceID 及 DestID 
                            KValue valueSource = param.listValue.Find(delegate (KValue key) { return key.Type == EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource; });
                            KValue valueDest = param.listValue.Find(delegate (KValue key) { return key.Type == EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest; });

                            // Both the source and destination values must be present before either
                            // is remapped. Each one is then remapped on its own, so one may still
                            // point outside the pasted set.
                            if (valueSource.Type != EnumPropertyType.EPT_IllEgalType && valueDest.Type != EnumPropertyType.EPT_IllEgalType)
                            {
                                int nSourceUniqueID = (int)valueSource.Value;
                                if (dicElementID.ContainsKey((uint)nSourceUniqueID))
                                {
                                    PlotDataManager.Instance.ChangeActionValue(this, param.actionId, EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource,
                                        (int)dicElementID[(uint)nSourceUniqueID], true, false, true);
                                }
                                nSourceUniqueID = (int)valueDest.Value;
                                if (dicElementID.ContainsKey((uint)nSourceUniqueID))
                                {
                                    PlotDataManager.Instance.ChangeActionValue(this, param.actionId, EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest,
                                        (int)dicElementID[(uint)nSourceUniqueID], true, false, true);
                                }
                            }
                        }
                    }
                }
            }

            //结束group
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// 拷贝物件的子物件
        /// </summary>
        /// <param name="ParentElement"></param>
        private void CopyChildElement(KElement ParentElement, List<KCopyData> ChildCopyDataList, Dictionary<uint, uint> ListObjectID, KTRSValue rootTrs)
        {
            try
            {
                // Recursively creates copies of the snapshot children under ParentElement and
                // records old→new IDs in ListObjectID for the later rebind. Every level gets the
                // same rootTrs, so all descendants shift along the pasted root's axes.
                foreach (KCopyData data in ChildCopyDataList)
                {
                    ObjectParam param = CreateNewObjectParam(data.objectparam, rootTrs);
                    KElement NewChildElement = PlotDataManager.Instance.AddNewElement(param, this);
                    // The first mapping for an original ID wins; a later copy of the same original
                    // in one paste is not recorded.
                    if (!ListObjectID.ContainsKey(data.objectparam.elementId))
                    {
                        ListObjectID.Add(data.objectparam.elementId, NewChildElement.ID);
                    }

                    //放入父亲里面
                    UpdateParentInformation(NewChildElement, ParentElement);
                    // Before recursing, the grandchildren are cloned and their action-group parent
                    // GUIDs are moved from this child's old group to the group in its new
                    // parameters.
                    if (data.ChildCopyDataList.Count != 0)
                    {
                        //修正孩子对应父亲的动作组绑定
                        List<KCopyData> newChildCopyDataList = UpdateParentActionGroupInfo(data.objectparam, param, data.ChildCopyDataList);
                        CopyChildElement(NewChildElement, newChildCopyDataList, ListObjectID, rootTrs);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the rest of this sibling list and any deeper levels. It is
                // shown in a message box and not rethrown, so the caller carries on.
                MessageBox.Show("KCopyManager::ChildElementPaste :" + e.Message);
            }
        }
        /// <summary>
        /// 更新绑定信息
        /// </summary>
        /// <param name="NewElement"></param>
        /// <param name="ParentElement"></param>
        private void UpdateParentInformation(KElement NewElement, KElement ParentElement)
        {
            // A null parent leaves the new element unattached and nothing else happens.
            if (ParentElement != null)
            {
                try
                {
                    //绑定父物件,由于子父物件只能通过pack绑定，pack命令绑定后才生成相应动作
                    CommandHelper.DoPackObject(NewElement.MovieObject.ID, ParentElement.MovieObject.ID);
                    ParentElement.AddChild(NewElement);

                    // After packing, the element's local transform relative to the new parent is
                    // read back and written as its InitTrans, so the initial placement is stored
                    // in parent space.
                    KTRSValue newTRS = CommandHelper.GetObjectProperty(NewElement.MovieObject.ID, EnumPropertyType.EPT_Object_LocalTrans, 0) as KTRSValue;
                    PlotDataManager.Instance.ChangeObjectValue(this, NewElement.MovieObject.ID,
                        EnumPropertyType.EPT_Object_InitTrans, newTRS, true, true);

                    //物件绑定了还需要绘图
                    KObjecPackInfo pack = new KObjecPackInfo();
                    // The PackObj event carries both IDs so the views can draw the new link.
                    pack.ParentElementID = ParentElement.ID;
                    pack.ChildElementID = NewElement.ID;
                    PlotEventArg arg = new PlotEventArg(ViewEventId.PackObj, pack, false);
                    PlotDataManager.Instance.UpdateAllView(this, arg);
                }
                catch (Exception e)
                {
                    MessageBox.Show("KCopyManager::UpdateParentInformation :" + e.Message);
                }
            }
        }
        /// <summary>
        /// 解决动作组件的绑定问题
        /// </summary>
        /// <param name="OldParentObjParam"></param>
        /// <param name="NewParentObjParam"></param>
        /// <param name="ChildCopyDataList"></param>
        /// <returns></returns>
        private List<KCopyData> UpdateParentActionGroupInfo(ObjectParam OldParentObjParam, ObjectParam NewParentObjParam, List<KCopyData> ChildCopyDataList)
        {
            // Moves child actions whose parentGuid equals the old parent's EAT_ActionGroup GUID
            // over to the new parent's group GUID. The returned list holds clones, so the stored
            // clipboard keeps the original GUIDs for later pastes.
            List<KCopyData> newChildCopyDataList = new List<KCopyData>();
            Guid oldParentActionGroup = Guid.Empty;
            Guid NewParentActionGroup = Guid.Empty;
            // When several action-group actions exist, the last one in list order is used; when
            // there are none, the GUID stays Guid.Empty.
            foreach (ActionParam action in OldParentObjParam.listAction)
            {
                if (action.actionType == EnumActionType.EAT_ActionGroup)
                {
                    oldParentActionGroup = action.guid;
                }
            }
            foreach (ActionParam action in NewParentObjParam.listAction)
            {
                if (action.actionType == EnumActionType.EAT_ActionGroup)
                {
                    NewParentActionGroup = action.guid;
                }
            }
            foreach (KCopyData copydata in ChildCopyDataList)
            {
                KCopyData newCopyData = copydata.Clone();
                foreach (ActionParam action in newCopyData.objectparam.listAction)
                {
                    // When the old parent has no action group, oldParentActionGroup is Guid.Empty.
                    // Child actions whose parentGuid is also empty then move to the new group's
                    // GUID, or stay empty if the new parent has no group either.
                    if (action.parentGuid == oldParentActionGroup)
                    {
                        action.parentGuid = NewParentActionGroup;
                    }
                }
                newChildCopyDataList.Add(newCopyData);
            }
            return newChildCopyDataList;
        }
        public bool Paste()
        {
            // An empty clipboard returns false without opening a history group.
            if (m_ObjCopyList.Count == 0)
            {
                return false;
            }
            // Raised before anything is built, so the first paste after Copy uses the count 1 for
            // offsets and names.
            m_nPasteCount++;
            // dicElements maps original element IDs to new ones across all roots and children of
            // this paste. listNewElementID collects the new roots' movie-object IDs for the final
            // selection.
            Dictionary<uint, uint> dicElements = new Dictionary<uint, uint>();
            List<uint> listNewElementID = new List<uint>();

            //开始组group
            KHistoryManager.Instance.BeginGroup("增加物件");

            try
            {
                foreach (KCopyData data in m_ObjCopyList)
                {
                    ObjectParam objParam = CreateNewObjectParam(data.objectparam, null);
                    KElement newelement = PlotDataManager.Instance.AddNewElement(objParam, this);

                    if (!dicElements.ContainsKey(data.objectparam.elementId))
                    {
                        dicElements.Add(data.objectparam.elementId, newelement.ID);
                    }
                    listNewElementID.Add(newelement.MovieObject.ID);
                    // The copy is packed under the original's parent, so a copied child lands
                    // beside the original inside the same parent.
                    KElement ParentElement = PlotDataManager.Instance.GetElement(data.ParentElementID);
                    UpdateParentInformation(newelement, ParentElement);
                    if (data.ChildCopyDataList.Count != 0)
                    {
                        //修正孩子对应父亲的动作组绑定
                        List<KCopyData> newChildCopyDataList = UpdateParentActionGroupInfo(data.objectparam, objParam, data.ChildCopyDataList);
                        // The root's world transform is read after packing and then cloned. Its
                        // rotation sets the direction of every descendant's offset.
                        KTRSValue rootTrs = (KTRSValue)(CommandHelper.GetObjectProperty(newelement.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue).Clone();
                        CopyChildElement(newelement, newChildCopyDataList, dicElements, rootTrs);
                    }
                }
                //大循环结束，处理id参数的绑定
                PastedObjectRebind(dicElements);
            }
            catch (Exception e)
            {
                // After an exception, elements already created stay and the rebind is skipped. The
                // history group is still closed below, and the method still returns true.
                MessageBox.Show("KCopyManager::Paste :" + e.Message);
            }

            //结束history组group
            KHistoryManager.Instance.EndGroup();

            //取消其他所有选中
            CommandHelper.UnselectedObj();
            // The old selection is cleared and only the new top-level copies are selected; their
            // children are not added.
            CommandHelper.SelectedObjs(listNewElementID, EnumSelectionOption.MSO_DEFAULT);
            return true;
        }
        /// <summary>
        /// 动作替换为随机
        /// </summary>
        /// <param name="objParam"></param>
        /// <returns></returns>
        private bool ReplaceWithRadomAnimation(ref ObjectParam objParam)
        {
            // Works on the already cloned parameters of one new element and reports whether any
            // EAT_ActorAnimation action exists. When it returns false, the grid pastes may add a
            // new actor animation instead.
            bool bRet = false;
            try
            {
                for (int i = 0; i < objParam.listAction.Count; i++)
                {
                    if (objParam.listAction[i].actionType == EnumActionType.EAT_ActorAnimation)
                    {
                        bRet = true;
                        string strAnimationFile = null;
                        string strAnimationName = null;
                        // One file is drawn for each actor animation action, so two such actions
                        // on one element can get different files.
                        if (m_bEnableRandomAnimation && m_strAnimationList.Count != 0)
                        {
                            strAnimationFile = m_strAnimationList[(rng.Next(m_strAnimationList.Count))];
                            strAnimationName = System.IO.Path.GetFileNameWithoutExtension(strAnimationFile);
                        }
                        for (int j = 0; j < objParam.listAction[i].listValue.Count; j++)
                        {
                            // One random file is picked per action, so the resource and the
                            // label come from the same pick.
                            if (m_bEnableRandomAnimation && m_strAnimationList.Count != 0)
                            {
                                //设置动作名称
                                if (objParam.listAction[i].listValue[j].Type == EnumPropertyType.EPT_Action_Animation_AniResource)
                                {
                                    objParam.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strAnimationFile);
                                }
                                //设置动作标签
                                if (objParam.listAction[i].listValue[j].Type == EnumPropertyType.EPT_TEXT)
                                {
                                    // The label is rebuilt by swapping its second
                                    // underscore-separated segment for the file name without its
                                    // extension, as getNewAnimationName does.
                                    string strNewActionName = getNewAnimationName(strAnimationName, objParam.listAction[i].listValue[j].Value.ToString());
                                    objParam.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_TEXT, strNewActionName);
                                }
                            }
                            if (m_bEnableRandomAniStartFrame)
                            {
                                if (objParam.listAction[i].listValue[j].Type == EnumPropertyType.EPT_Action_Animation_StartPos)
                                {
                                    int randomAniStartPos = Convert.ToInt32(objParam.listAction[i].listValue[j].Value.ToString());
                                    // The existing start position is parsed from its text form and
                                    // raised by a random 0..m_nRandomAniStartSec, so 12 with a
                                    // range of 3 becomes 12 to 15.
                                    randomAniStartPos += rng.Next(m_nRandomAniStartSec + 1);
                                    objParam.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_Action_Animation_StartPos, randomAniStartPos);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception, such as from a label that getNewAnimationName cannot split, ends
                // the scan. Values already replaced stay, and the flag found so far is returned.
                MessageBox.Show("KCopyManager::ReplaceWithRadomAnimation :" + e.Message);
            }
            return bRet;
        }
        /// <summary>
        /// 拷贝物件的子物件 批量黏贴
        /// </summary>
        /// <param name="ParentElement"></param>
        private void CopyChildElementBatchPaste(KElement ParentElement, List<KCopyData> ChildCopyDataList, Dictionary<uint, uint> dicElements, int row, int col, int nOffsetX, int nOffsetZ, int nCount)
        {
            try
            {
                // Places each snapshot child for one grid cell. Its stored position is shifted by
                // the cell's local offset, rotated into the top-level ancestor's orientation, so
                // the children move with their cell.
                foreach (KCopyData data in ChildCopyDataList)
                {
                    //改变坐标
                    ObjectParam objParam = data.objectparam;
                    KValue oldvalue = objParam.listValue.Find(
                        delegate (KValue e)
                        {
                            return (e.Type == EnumPropertyType.EPT_Object_Trans);
                        });
                    // The child's stored Trans is cloned so the clipboard snapshot does not move.
                    KTRSValue trs = (KTRSValue)(oldvalue.Value as KTRSValue).Clone();

                    //旋转
                    KElement sonElement = ParentElement;
                    // Climbs ParentID links up to the top-level ancestor, whose current Trans
                    // supplies the rotation for the offset.
                    while (sonElement.ParentID != uint.MaxValue)
                    {
                        sonElement = PlotDataManager.Instance.GetElement(sonElement.ParentID);
                    }
                    KTRSValue rootTrs = (KTRSValue)(CommandHelper.GetObjectProperty(sonElement.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue);

                    Quaternion rootQ = EulerToQuaternion(rootTrs.RotationX, rootTrs.RotationY, rootTrs.RotationZ);

                    Vector3 localOffset = new Vector3(0, 0, 0);
                    // Row 1, column 2, nOffsetX 50, nOffsetZ 40 and the default offsets (100, 0,
                    // 0) give a local offset of (150, 0, 80) before jitter. The Y part gets only
                    // OffsetY.
                    localOffset.X += (nOffsetX * row + m_nOffsetX);
                    localOffset.Y += (m_nOffsetY);
                    localOffset.Z += (nOffsetZ * col + m_nOffsetZ);
                    localOffset += m_vJitter;

                    Vector3 rotatedOffset = RotateVectorByQuaternion(localOffset, rootQ);

                    trs.TranX += (float)rotatedOffset.X;
                    trs.TranY += (float)rotatedOffset.Y;
                    trs.TranZ += (float)rotatedOffset.Z;

                    // The parameters are cloned only after the transform is computed; both
                    // InitTrans and Trans then get the shifted transform.
                    ObjectParam param = objParam.Clone(true);

                    //更新坐标
                    for (int i = 0; i < param.listValue.Count; i++)
                    {
                        if (param.listValue[i].Type == EnumPropertyType.EPT_Object_InitTrans)
                        {
                            param.listValue[i] = new KValue(EnumPropertyType.EPT_Object_InitTrans, trs.Clone());
                            break;
                        }
                    }
                    for (int i = 0; i < param.listValue.Count; i++)
                    {
                        if (param.listValue[i].Type == EnumPropertyType.EPT_Object_Trans)
                        {
                            param.listValue[i] = new KValue(EnumPropertyType.EPT_Object_Trans, trs.Clone());
                            break;
                        }
                    }
                    //改变名称
                    for (int i = 0; i < param.listValue.Count; i++)
                    {
                        if (param.listValue[i].Type == EnumPropertyType.EPT_TEXT)
                        {
                            // Children get only the cell counter as a suffix, so arm becomes
                            // arm_7, without the paste count that top-level copies carry.
                            string strValue = param.listValue[i].Value.ToString() + "_" + nCount.ToString();
                            param.listValue[i] = new KValue(EnumPropertyType.EPT_TEXT, strValue);
                            break;
                        }
                    }
                    // Children are always packed under their new parent here, whatever the
                    // grouping setting.
                    KElement NewChildElement = PlotDataManager.Instance.AddNewElement(param, this);
                    if (!dicElements.ContainsKey(data.objectparam.elementId))
                    {
                        dicElements.Add(data.objectparam.elementId, NewChildElement.ID);
                    }
                    //放入父亲里面
                    UpdateParentInformation(NewChildElement, ParentElement);
                    if (data.ChildCopyDataList.Count != 0)
                    {
                        //修正孩子对应父亲的动作组绑定
                        List<KCopyData> newChildCopyDataList = UpdateParentActionGroupInfo(data.objectparam, param, data.ChildCopyDataList);
                        // The recursion keeps the same row, column and counter, so deeper
                        // descendants use the same cell offset.
                        CopyChildElementBatchPaste(NewChildElement, newChildCopyDataList, dicElements, row, col, nOffsetX, nOffsetZ, nCount);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining siblings at this level and is shown in a
                // message box, not rethrown.
                MessageBox.Show("KCopyManager::CopyChildElementBatchPaste :" + e.Message);
            }
        }

        /// <summary>
        /// 批量复制-创建实际的新物件
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private ObjectParam CreateNewObjParamBatchPaste(ObjectParam buffer, KTRSValue trs, int nCount)
        {
            // Unlike CreateNewObjectParam, this gets a transform that is already computed. It only
            // clones the snapshot, writes the transform to InitTrans and Trans, and renames.
            ObjectParam param = buffer.Clone(true);
            for (int i = 0; i < param.listValue.Count; i++)
            {
                if (param.listValue[i].Type == EnumPropertyType.EPT_Object_InitTrans)
                {
                    param.listValue[i] = new KValue(EnumPropertyType.EPT_Object_InitTrans, trs.Clone());
                    break;
                }
            }
            for (int i = 0; i < param.listValue.Count; i++)
            {
                if (param.listValue[i].Type == EnumPropertyType.EPT_Object_Trans)
                {
                    param.listValue[i] = new KValue(EnumPropertyType.EPT_Object_Trans, trs.Clone());
                    break;
                }
            }
            for (int i = 0; i < param.listValue.Count; i++)
            {
                if (param.listValue[i].Type == EnumPropertyType.EPT_TEXT)
                {
                    // On the second paste with cell counter 7, box becomes box_2_7.
                    string strValue = param.listValue[i].Value.ToString() + "_" + m_nPasteCount.ToString() + "_" + nCount.ToString();
                    param.listValue[i] = new KValue(EnumPropertyType.EPT_TEXT, strValue);
                    break;
                }
            }
            return param;
        }
        /// <summary>
        /// 如果随机动作为启用状态，但动作列表为空，自动增加一个actoranimation
        /// </summary>
        /// <param name="ElementID"></param>
        private void AddNewActorAnimation(uint ElementID)
        {
            // Creates an actor animation action with a random file from m_strAnimationList. The
            // list must not be empty, because rng.Next(0) returns 0 and indexing an empty list
            // throws; both callers check the count first.
            string prefix = Helper.GetActionPrefix(EnumActionType.EAT_ActorAnimation);
            List<KValue> listValue = new List<KValue>();
            string strFilePath = m_strAnimationList[rng.Next(m_strAnimationList.Count)];
            // The length is read from the animation file and stored with the action.
            float fActionLength = CommandHelper.GetAnimationFrameLength(strFilePath);
            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strFilePath));
            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));
            // The label is the action-type prefix plus the file name without its extension.
            // Helper.ActionTextAppendIndex then adds an index based on the element.
            string namePostfix = prefix + "_" + System.IO.Path.GetFileNameWithoutExtension(strFilePath);
            namePostfix = Helper.ActionTextAppendIndex(namePostfix, ElementID);
            listValue.Add(new KValue(EnumPropertyType.EPT_TEXT, namePostfix));
            listValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, 0));  // 存帧计数
            //设置起始时间
            if (m_bEnableRandomAniStartFrame)
            {
                // A start position is added only when random start is on, and then as a fresh
                // 0..RandomAniStartSec value rather than an increase.
                listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_StartPos, rng.Next(m_nRandomAniStartSec + 1)));
            }
            PlotDataManager.Instance.AddAction(ElementID, EnumActionType.EAT_ActorAnimation, listValue, Guid.Empty, this, true);
        }
        // Copied from the excluded twin KCopyManager.2.cs: CopyPasteForm calls this four-argument form.
        /// <summary>
        /// Lays out nRow × nColumn copies of every copied object. Returns true only if every cell
        /// was created without an exception.
        /// </summary>
        public bool PasteRectangle(int nRow, int nColumn, int nOffsetX, int nOffsetZ)
        {
            // Flat grid paste: each top-level node gets nRow × nColumn copies. The cell offsets
            // use that node's own rotation, jitter touches only X and Z, and no ID rebind is done.
            bool ret = false;
            if (m_ObjCopyList.Count == 0)
            {
                return ret;
            }

            // One paste count covers the whole grid, so every name in it has the same count part.
            m_nPasteCount++;
            listNeedPackElements.Clear();

            KHistoryManager.Instance.BeginGroup("增加物件");

            try
            {
                // nCount restarts at zero for each top-level node, so two nodes with the same base
                // name get the same suffixed names.
                foreach (KCopyData copydata in m_ObjCopyList)
                {
                    ObjectParam bparam = copydata.objectparam;

                    // 位置
                    KValue trsValue = bparam.listValue.Find(delegate(KValue kv) { return kv.Type == EnumPropertyType.EPT_Object_Trans; });
                    KTRSValue trs = trsValue.Value as KTRSValue;
                    // Cells are counted row by row from 1: with nColumn 5, row 1 column 2 is cell
                    // 8.
                    int nCount = 0;
                    for (int i = 0; i < nRow; i++)
                    {
                        for (int j = 0; j < nColumn; j++)
                        {
                            ++nCount;

                            KTRSValue new_trs = (KTRSValue)trs.Clone();                            

                            // The rotation comes from the snapshot's stored Trans, not from the
                            // live element.
                            Quaternion quaternion = this.EulerToQuaternion(new_trs.RotationX, new_trs.RotationY, new_trs.RotationZ);
                            Vector3 vector = new Vector3(0, 0, 0);
                            vector.X += (double)(nOffsetX * i + m_nOffsetX);
                            vector.Y += (double)m_nOffsetY;
                            vector.Z += (double)(nOffsetZ * j + m_nOffsetZ);

                            // Reset to zero for every cell, so when random position is off, the
                            // cell's children get no jitter either.
                            m_vJitter = new Vector3(0, 0, 0);
                            if (m_bEnableRandomPosition)
                            {
                                // NextDouble 0.8 with OffsetRandom 10 gives (0.8 − 0.5) × 10 = 3.
                                m_vJitter.X = (Convert.ToSingle(rng.NextDouble()) - 0.5f) * m_nOffsetRandom;
                                m_vJitter.Z = (Convert.ToSingle(rng.NextDouble()) - 0.5f) * m_nOffsetRandom;
                            }
                            vector += m_vJitter;

                            Vector3 finalVector = this.RotateVectorByQuaternion(vector, quaternion);
                            new_trs.TranX += (float)finalVector.X;
                            new_trs.TranY += (float)finalVector.Y;
                            new_trs.TranZ += (float)finalVector.Z;

                            ObjectParam final_param = CreateNewObjParamBatchPaste(bparam, new_trs, nCount);

                            // Starts as true so that no animation is added when neither random
                            // option is on.
                            bool bFindAnimation = true;
                            if (m_bEnableRandomAnimation || m_bEnableRandomAniStartFrame)
                            {
                                bFindAnimation = ReplaceWithRadomAnimation(ref final_param);
                            }

                            KElement newElement = PlotDataManager.Instance.AddNewElement(final_param, this);
                            if (newElement != null)
                            {
                                KElement parentElement = PlotDataManager.Instance.PlotData.GetElement(copydata.ParentElementID);

                                // A new actor animation is added only when random animation is on,
                                // the copy had no actor animation, and files are available.
                                if (m_bEnableRandomAnimation && !bFindAnimation && m_strAnimationList.Count != 0)
                                {
                                    this.AddNewActorAnimation(newElement.ID);
                                }

                                if (m_bEnableGenerateGroup)
                                {
                                    this.listNeedPackElements.Add(newElement.ID);
                                }
                                else if (parentElement != null)
                                {
                                    UpdateParentInformation(newElement, parentElement);
                                }

                                if (copydata.ChildCopyDataList.Count != 0)
                                {
                                    // Each call for children gets a new, separate dictionary, so
                                    // their IDs are not kept for any rebind. The stored children
                                    // list is passed without re-pointing their action groups.
                                    CopyChildElementBatchPaste(newElement, copydata.ChildCopyDataList, new Dictionary<uint, uint>(), i, j, nOffsetX, nOffsetZ, nCount);
                                }
                            }
                        }
                    }
                }                
                // Elements made before an exception stay in the plot and are still part of the
                // pack below.
                ret = true;
            }
            catch (System.Exception ex)
            {
                string strEx = "KCopyManager::BatchPaste :" + ex.Message;
                MessageBox.Show(strEx);
            }

            // The pack runs even after an exception, over whatever was queued. It sits inside the
            // same history group as the copies.
            if (m_bEnableGenerateGroup)
            {
                try
                {                    
                    PlotDataManager.Instance.PackObject(this.listNeedPackElements, true, this, true, this.StrGroupName);
                }
                catch (System.Exception ex)
                {
                    string strEx = "KCopyManager::BatchPastePackObject :" + ex.Message;
                    MessageBox.Show(strEx);
                }                                
            }
            // Reached on every path after BeginGroup, including after exceptions.
            KHistoryManager.Instance.EndGroup();

            return ret;
        }


        /// <summary>
        /// 批量粘贴
        /// </summary>
        /// <param name="nRow">行数</param>
        /// <param name="nColumn">列数</param>
        /// <param name="nOffsetX">列距</param>
        /// <param name="nOffsetZ">行距</param>
        /// <param name="nOffsetY">高度</param>
        /// <returns></returns>
        public bool PasteRectangle(int nRow, int nColumn, int nHeight, int nOffsetX, int nOffsetZ, int nOffsetY)
        {
            // Three-dimensional grid paste: for every row, column and layer, each top-level node
            // is copied once. Each copy's own rotation sets the direction of the cell offset, and
            // the copy can get per-axis jitter, random animations and a bind remap limited to its
            // cell.
            bool bRes = false;
            if (m_ObjCopyList.Count == 0)
            {
                return bRes;
            }
            m_nPasteCount++;

            listNeedPackElements.Clear(); // 每次复制之前清空该List
            KHistoryManager.Instance.BeginGroup("增加物件");
            // Maps original IDs to this cell's copies; it is rebound and then cleared after every
            // cell.
            Dictionary<uint, uint> dicElements = new Dictionary<uint, uint>();
            try
            {
                // Shared by all nodes and cells, so the counters run across the whole grid. With
                // two nodes, cell (0,0,0) gives counters 1 and 2 and the next cell gives 3 and 4.
                int nCount = 0;
                for (int i = 0; i < nRow; i++)            //行数
                {
                    for (int j = 0; j < nColumn; j++)        //列数
                    {
                        for (int k = 0; k < nHeight; k++)   //层高
                        {
                            // The nodes are the innermost loop, so all copies for one cell exist
                            // before that cell's rebind.
                            foreach (KCopyData data in m_ObjCopyList)
                            {
                                //改变坐标
                                ObjectParam objParam = data.objectparam;
                                KValue oldvalue = objParam.listValue.Find(
                                    delegate (KValue e)
                                    {
                                        return (e.Type == EnumPropertyType.EPT_Object_Trans);
                                    });
                                KTRSValue trs = oldvalue.Value as KTRSValue;

                                nCount++;

                                KTRSValue newTRS = (KTRSValue)(trs.Clone());
                                //获取当前物体的rotation，转换为quaternion，用quaternion向量旋转offset，得到新物体在本地坐标系的GAP（以用户视角看来是物体的局部坐标系）                  
                                Quaternion q = EulerToQuaternion(newTRS.RotationX, newTRS.RotationY, newTRS.RotationZ);


                                Vector3 localOffset = new Vector3(0, 0, 0);
                                localOffset.X += nOffsetX * i + m_nOffsetX;
                                // With nOffsetX 50, nOffsetY 30, nOffsetZ 40, the defaults (100,
                                // 0, 0), row 2, column 1 and layer 3, the offset is (200, 90, 40).
                                localOffset.Y += nOffsetY * k + m_nOffsetY;
                                localOffset.Z += nOffsetZ * j + m_nOffsetZ;

                                // Each copy draws its own jitter, and the axis flags decide which
                                // components stay zero.
                                m_vJitter = new Vector3(0, 0, 0);
                                if (m_bEnableRandomPosition)    // 随机位置的条件判断
                                {
                                    //计算随机偏移量
                                    if (m_bEnableRandomPositionX)
                                    {
                                        m_vJitter.X = (Convert.ToSingle(rng.NextDouble()) - 0.5f) * m_nOffsetRandom;
                                    }
                                    if (m_bEnableRandomPositionY)
                                    {
                                        m_vJitter.Y = (Convert.ToSingle(rng.NextDouble()) - 0.5f) * m_nOffsetRandom;
                                    }
                                    if (m_bEnableRandomPositionZ)
                                    {
                                        m_vJitter.Z = (Convert.ToSingle(rng.NextDouble()) - 0.5f) * m_nOffsetRandom;
                                    }
                                }
                                localOffset += m_vJitter;

                                Vector3 rotatedOffset = RotateVectorByQuaternion(localOffset, q);

                                newTRS.TranX += (float)rotatedOffset.X;
                                newTRS.TranY += (float)rotatedOffset.Y;
                                newTRS.TranZ += (float)rotatedOffset.Z;

                                //创建object
                                ObjectParam param = CreateNewObjParamBatchPaste(data.objectparam, newTRS, nCount);

                                //如果勾选replace to random 替换动作为随机
                                bool bReRandom = true;
                                // Random animation and random start are applied to the cloned
                                // parameters before the element is added.
                                if (m_bEnableRandomAnimation || m_bEnableRandomAniStartFrame)
                                {
                                    bReRandom = ReplaceWithRadomAnimation(ref param);
                                }

                                //添加新物件
                                KElement newelement = PlotDataManager.Instance.AddNewElement(param, this);

                                if (newelement != null)
                                {
                                    // Only the first copy of each original in the cell is
                                    // recorded.
                                    if (!dicElements.ContainsKey(data.objectparam.elementId))
                                    {
                                        dicElements.Add(data.objectparam.elementId, newelement.ID);
                                    }

                                    KElement ParentElement = PlotDataManager.Instance.GetElement(data.ParentElementID);

                                    // The same rule as in the four-argument overload: an actor
                                    // animation is added only to copies that had none.
                                    if (m_bEnableRandomAnimation && bReRandom == false && m_strAnimationList.Count != 0)
                                    {
                                        AddNewActorAnimation(newelement.ID);
                                    }

                                    if (m_bEnableGenerateGroup)
                                    {
                                        listNeedPackElements.Add(newelement.ID);
                                    }
                                    else
                                    {
                                        if (ParentElement != null)
                                        {
                                            UpdateParentInformation(newelement, ParentElement);
                                        }
                                    }

                                    if (data.ChildCopyDataList.Count != 0)
                                    {
                                        //修正孩子对应父亲的动作组绑定
                                        List<KCopyData> newChildCopyDataList = UpdateParentActionGroupInfo(data.objectparam, param, data.ChildCopyDataList);
                                        // Unlike the four-argument overload, children get
                                        // re-pointed action groups and share dicElements. Bindings
                                        // between a root and its children are therefore remapped
                                        // within the cell.
                                        CopyChildElementBatchPaste(newelement, newChildCopyDataList, dicElements, i, j, nOffsetX, nOffsetZ, nCount);
                                    }
                                }
                            }
                            //批量复制，每个循环都需要粘贴
                            PastedObjectRebind(dicElements);
                            // Clearing stops one cell's mapping from redirecting the next cell's
                            // bindings.
                            dicElements.Clear();
                        }
                    }
                }
                // When nRow, nColumn or nHeight is zero or less, nothing is created but the method
                // still returns true.
                bRes = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("KCopyManager::BatchPaste :" + e.Message);
            }
            //组装批量复制的物件
            if (m_bEnableGenerateGroup)
            {
                try
                {
                    // All queued copies from every cell are packed into one group named
                    // StrGroupName.
                    PlotDataManager.Instance.PackObject(listNeedPackElements, true, this, true, StrGroupName);
                }
                catch (Exception e)
                {
                    MessageBox.Show("KCopyManager::BatchPastePackObject :" + e.Message);
                }
            }
            KHistoryManager.Instance.EndGroup();
            return bRes;
        }

        public uint getElementUID()
        {
            // Returns the original ID of the stored element only when exactly one top-level node
            // with no children is on the clipboard. Every other case returns uint.MaxValue.
            int size = m_ObjCopyList.Count;
            if (size == 0 || size > 1)
            {
                return uint.MaxValue;
            }
            //如果是父子结构，就不能单独label撤销
            if (size == 1 && m_ObjCopyList[0].ChildCopyDataList.Count != 0)
            {
                return uint.MaxValue;
            }
            return m_ObjCopyList[0].objectparam.elementId;
        }
        #endregion

        #region 批量修改动画系列
        /// <summary>
        /// 新动作返回
        /// </summary>
        /// <param name="replaceString"></param>
        /// <param name="oldAnimationName"></param>
        /// <returns></returns>
        private string getNewAnimationName(string replaceString, string oldAnimationName)
        {
            // Swaps the segment between the first and second underscore of oldAnimationName for
            // replaceString: run with Anim_walk_01 gives Anim_run_01. String.Replace changes every
            // occurrence of that segment, and a name without a second underscore makes Substring
            // throw.
            int nIndex = -1;
            nIndex = oldAnimationName.IndexOf('_');
            string strBuffer = oldAnimationName.Substring(nIndex + 1);
            nIndex = strBuffer.IndexOf('_');
            strBuffer = strBuffer.Substring(0, nIndex);
            return oldAnimationName.Replace(strBuffer, replaceString);
        }
        #endregion

        #region 坐标随机、粘贴以及动态花\SRT\粘贴SRT\对位\对位组中心
        /// <summary>
        /// The elements chosen by AlignBegin. They are kept until AlignBegin is called again, so
        /// several align calls can reuse them.
        /// </summary>
        private List<KElement> m_AlignElements;
        /// <summary>
        /// The transform captured by CopySRT. It is null until then, and PasteSRT does nothing
        /// while it is null.
        /// </summary>
        private KTRSValue m_copyTRS = null;

        public void CopySRT(uint uElementID)
        {
            KElement element = PlotDataManager.Instance.GetElement(uElementID);
            CopySRT(element);
        }
        public void CopySRT(KElement element)
        {
            // Stores the element's current Trans as the command layer returns it; PasteSRT clones
            // it for each target.
            m_copyTRS = CommandHelper.GetObjectProperty(element.MovieObject.ID,
                EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
        }
        public void PasteSRT(List<uint> lstElementID)
        {
            List<KElement> lstElement = new List<KElement>();
            for (int i = 0; i < lstElementID.Count; i++)
            {
                // Each ID is looked up through PlotDataManager, and the list keeps the order of
                // the IDs.
                lstElement.Add(PlotDataManager.Instance.GetElement(lstElementID[i]));
            }
            PasteSRT(lstElement);
        }
        public void PasteSRT(List<KElement> lstElement)
        {
            if (m_copyTRS == null)
            {
                return;
            }
            KHistoryManager.Instance.BeginGroup("复制-粘贴坐标");
            foreach (KElement element in lstElement)
            {
                uint ElementID = element.MovieObject.ID;
                KTRSValue oldValue = CommandHelper.GetObjectProperty(ElementID, 
                    EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                // Each target gets the copied position and rotation but keeps its own scale.
                KTRSValue newValue = m_copyTRS.Clone() as KTRSValue;
                newValue.ScaleX = oldValue.ScaleX;
                newValue.ScaleY = oldValue.ScaleY;
                newValue.ScaleZ = oldValue.ScaleZ;
                PlotDataManager.Instance.ChangeObjectValue(this, ElementID, EnumPropertyType.EPT_Object_Trans, newValue, true, true);

                // With SynInitTran on, the local transform is read back after the change and
                // stored as InitTrans, so the initial placement follows the new one.
                if (EditorConfig.Instance.SynInitTran)
                {
                    //重新获取一次 避免出现内外插冲突值改变
                    KTRSValue newValue1 = CommandHelper.GetObjectProperty(ElementID, EnumPropertyType.EPT_Object_LocalTrans, 0) as KTRSValue;
                    PlotDataManager.Instance.ChangeObjectValue(null, ElementID, EnumPropertyType.EPT_Object_InitTrans, newValue1.Clone(), true, true);
                }
            }
            KHistoryManager.Instance.EndGroup();
        }
        public void AlignBegin(List<uint> lstElementID)
        {
            List<KElement> lstElement = new List<KElement>();
            for (int i = 0; i < lstElementID.Count; i++)
            {
                lstElement.Add(PlotDataManager.Instance.GetElement(lstElementID[i]));
            }
            AlignBegin(lstElement);
        }
        public void AlignBegin(List<KElement> lstElement)
        {
            // Only stores the list; nothing moves until AlignEnd or AlignEndGroupCenter runs.
            this.m_AlignElements = lstElement;
        }
        public void AlignEnd(uint uElementID)
        {
            KElement element = PlotDataManager.Instance.GetElement(uElementID);
            AlignEnd(element);
        }
        public void AlignEnd(KElement element)
        {
            if (m_AlignElements == null)
            {
                return;
            }
            // Every stored element takes this element's position and rotation but keeps its own
            // scale. All the changes form one history group.
            KTRSValue oldValue = CommandHelper.GetObjectProperty(element.MovieObject.ID,
                EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;

            KHistoryManager.Instance.BeginGroup("对位坐标");
            foreach (KElement refelement in m_AlignElements)
            {
                uint ElementID = refelement.MovieObject.ID;
                KTRSValue refValue = CommandHelper.GetObjectProperty(ElementID, 
                    EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                KTRSValue newValue = oldValue.Clone() as KTRSValue;
                newValue.ScaleX = refValue.ScaleX;
                newValue.ScaleY = refValue.ScaleY;
                newValue.ScaleZ = refValue.ScaleZ;
                PlotDataManager.Instance.ChangeObjectValue(this, ElementID, EnumPropertyType.EPT_Object_Trans, newValue, true, true);

                if (EditorConfig.Instance.SynInitTran)
                {
                    //重新获取一次 避免出现内外插冲突值改变
                    KTRSValue newValue1 = CommandHelper.GetObjectProperty(ElementID, EnumPropertyType.EPT_Object_LocalTrans, 0) as KTRSValue;
                    PlotDataManager.Instance.ChangeObjectValue(null, ElementID, EnumPropertyType.EPT_Object_InitTrans, newValue1.Clone(), true, true);
                }
            }
            KHistoryManager.Instance.EndGroup();
        }
        public void ActionLocalToWorld(KElement childElement)
        {
            // Converts the child's key-track and camera-track actions from parent space to world
            // space. KPackObjTool fills AlignActions with the changed timelines for each action,
            // and these are written back with property types taken from each timeline's Tag.
            Dictionary<KAction, Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>>
               AlignActions = new Dictionary<KAction, Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>>();

            foreach (KAction action in childElement.Actions)
            {
                // The parent must exist, because its movie object is passed to the conversion.
                KElement parentElement = PlotDataManager.Instance.GetElement(childElement.ParentID);
                if (action.Type == EnumActionType.EAT_KeyTrack)
                {

                    ObjectPack.KPackObjTool.Instance.ChangeLocalSpaceToWorldSpace(action, parentElement.MovieObject, childElement.MovieObject, ref AlignActions);
                }
                else if (action.Type == EnumActionType.EAT_CameraTrack)
                {
                    ObjectPack.KPackObjTool.Instance.ChangeCameraLocalSpaceToWorldSpace(action, parentElement.MovieObject, childElement.MovieObject, ref AlignActions);
                }
            }
            foreach (KAction action in AlignActions.Keys)
            {
                foreach (TimeLine.KTimeLineBase timeline in AlignActions[action].Values)
                {
                    EnumPropertyType prop = (EnumPropertyType)timeline.Tag;
                    // Each timeline is cloned before it is written back.
                    PlotDataManager.Instance.ChangeActionValue(null, action.ID, prop, timeline.Clone(), false, false, true);
                }
            }
        }
        public void ActionWorldToLocal(KElement childElement)
        {
            // The reverse of ActionLocalToWorld: it converts the key and camera tracks back into
            // the parent's space directly through KPackObjTool.
            foreach (KAction action in childElement.Actions)
            {
                KElement parentElement = PlotDataManager.Instance.GetElement(childElement.ParentID);
                if (action.Type == EnumActionType.EAT_KeyTrack)
                {
                    ObjectPack.KPackObjTool.Instance.ChangeWorldSpaceToLocalSpace(action, parentElement.MovieObject, childElement.MovieObject, 0);
                }
                else if (action.Type == EnumActionType.EAT_CameraTrack)
                {
                    ObjectPack.KPackObjTool.Instance.ChangeCameraTrackWorldSpaceToLocalSpace(action, parentElement.MovieObject, childElement.MovieObject, 0);
                }
            }
        }
        public void AlignEndGroupCenter(KElement element)
        {
            // Moves each stored element to the target's position and rotation and keeps its scale,
            // while its descendants keep their world placement. Their transforms and track actions
            // are captured in world space first, then rewritten relative to the moved parents.
            if (m_AlignElements == null)
            {
                return;
            }
            KTRSValue oldValue = CommandHelper.GetObjectProperty(element.MovieObject.ID,
                EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;


            // The plot is reset before any value is read or changed, outside the history group.
            CommandHelper.ResetPlot();
            KHistoryManager.Instance.BeginGroup("对位组中心");
            foreach (KElement refelement in m_AlignElements)
            {
                List<KElement> lstChids = new List<KElement>();
                List<KTRSValue> lstChildScaleValue = new List<KTRSValue>();
                // Descendants and their Trans values are gathered before the reference element
                // moves, and the two lists keep matching indices.
                PlotDataManager.Instance.GetAllChildElement(refelement, lstChids);
                foreach (KElement chile in lstChids)
                {
                    KTRSValue chilevalue = CommandHelper.GetObjectProperty(chile.MovieObject.ID,
                EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                    lstChildScaleValue.Add(chilevalue);
                    ActionLocalToWorld(chile);
                }
                //大物件对位
                uint ElementID = refelement.MovieObject.ID;

                KTRSValue refValue = CommandHelper.GetObjectProperty(ElementID,
                EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;

                KTRSValue newValue = oldValue.Clone() as KTRSValue;
                newValue.ScaleX = refValue.ScaleX;
                newValue.ScaleY = refValue.ScaleY;
                newValue.ScaleZ = refValue.ScaleZ;

                PlotDataManager.Instance.ChangeObjectValue(this, ElementID, EnumPropertyType.EPT_Object_Trans, newValue, true, true);

                if (EditorConfig.Instance.SynInitTran)
                {
                    //重新获取一次 避免出现内外插冲突值改变
                    KTRSValue newValue1 = CommandHelper.GetObjectProperty(ElementID, EnumPropertyType.EPT_Object_LocalTrans, 0) as KTRSValue;
                    PlotDataManager.Instance.ChangeObjectValue(null, ElementID, EnumPropertyType.EPT_Object_InitTrans, newValue1.Clone(), true, true);
                }
                for (int j = 0; j < lstChids.Count; j++)
                {
                    KElement child = lstChids[j];
                    KElement parent = PlotDataManager.Instance.GetElement(child.ParentID);
                    KTRSValue childValue = lstChildScaleValue[j];

                    KTRSValue parentWSTrs = CommandHelper.GetObjectProperty(parent.MovieObject.ID,
                        EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;

                    // The recorded world transform is turned into a local one under the parent's
                    // current world transform and written as LocalTrans.
                    KTRSValue trs = Helper.GetLocalTRS(parentWSTrs, childValue);
                    PlotDataManager.Instance.ChangeObjectValue(this, child.MovieObject.ID, EnumPropertyType.EPT_Object_LocalTrans, trs.Clone(), true, true);

                    if (EditorConfig.Instance.SynInitTran)
                    {
                        //重新获取一次 避免出现内外插冲突值改变
                        KTRSValue newValue1 = CommandHelper.GetObjectProperty(child.MovieObject.ID, EnumPropertyType.EPT_Object_LocalTrans, 0) as KTRSValue;
                        PlotDataManager.Instance.ChangeObjectValue(null, child.MovieObject.ID, EnumPropertyType.EPT_Object_InitTrans, newValue1.Clone(), true, true);
                    }

                    // Tracks go back into parent space only after the new local transform is set.
                    ActionWorldToLocal(child);
                }

            }
            KHistoryManager.Instance.EndGroup();
        }
        #endregion

    }
}
