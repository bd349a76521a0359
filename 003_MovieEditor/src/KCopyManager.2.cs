/*
 * Keeps a snapshot of selected plot elements and recreates them as new elements, either once per
 * paste with a growing offset or as a grid of copies. Copy turns each selected element and its
 * descendants into a KCopyData tree of ObjectParams built from those elements. Paste and
 * PasteRectangle walk those trees and build new params for each node with a shifted transform, a
 * suffixed name and freshly copied bind sources. They add each node through PlotDataManager and
 * attach it to a parent with UpdateParentInformation. Offsets are rotated by a quaternion made
 * from the element's, or its root's, Euler rotation, so copies step along the object's own axes.
 * Both paste paths share m_nPasteCount and bracket their work in one history group, and
 * PasteRectangle can also randomise position and animations and pack its new copies into one
 * group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using MovieEditor.DataLayer;
using MovieEditor.History;

namespace MovieEditor
{
    /// <summary>
    /// Singleton reached through Instance; all copy and paste state lives in this one object, so
    /// settings made through its properties apply to every later paste.
    /// </summary>
    class KCopyManager
    {
        /// <summary>
        /// Created eagerly when the class is first used; the protected constructor seeds the shared
        /// random generator.
        /// </summary>
        private static KCopyManager s_copyManager = new KCopyManager();        
        /// <summary>
        /// Top-level snapshot roots, each holding its descendants in ChildCopyDataList. Replaced by
        /// Copy, pruned by RemoveDeletedItem, and read by both paste paths.
        /// </summary>
        private List<KCopyData> m_ObjCopyList = new List<KCopyData>();        
        /// <summary>
        /// Cleared at the start of PasteRectangle and filled only while m_bEnableGenerateGroup is
        /// set, by top-level grid copies and batch-copied bind sources, then handed to PackObject
        /// once the grid is done.
        /// </summary>
        private List<uint> listNeedPackElements = new List<uint>();//记录当前框选批量复制操作中所有被创建的可以打组的物件

        /// <summary>
        /// Reset to 0 by Copy and raised before each Paste or PasteRectangle, so the first paste
        /// after a copy uses 1. Paste multiplies the offset by it and both paths append it to
        /// names, keeping successive pastes apart.
        /// </summary>
        private int m_nPasteCount;//已进行的粘贴次数
        /// <summary>
        /// Default step of 100 on X. Paste scales (OffsetX, OffsetY, OffsetZ) by the paste count,
        /// while PasteRectangle adds them once to every cell's offset.
        /// </summary>
        private int m_nOffsetX = 100;//当前的偏移量
        private int m_nOffsetY = 0;
        private int m_nOffsetZ = 0;

        /// <summary>
        /// Pool of animation resource paths for random picks. Picks are uniform over indices, so a
        /// path added twice is twice as likely; RemoveNodeFromAnimationList drops only the first
        /// match.
        /// </summary>
        private List<string> m_strAnimationList = new List<string>();
        /// <summary>
        /// Name handed to PackObject for the group PasteRectangle creates when grouping is on.
        /// </summary>
        private String m_strGroupName = "未命名";

        // 批量粘贴
        private int m_nRow = 5;
        /// <summary>
        /// Default 5×5 grid size exposed as PasteRow and PasteColumn; PasteRectangle itself
        /// receives its row and column counts as arguments.
        /// </summary>
        private int m_nColumn = 5;

        /// <summary>
        /// One generator shared by position jitter, animation choice and start-value offsets.
        /// </summary>
        private System.Random rng;

        //批量粘贴控制参数
        private bool m_bEnableGenerateGroup;//是否生成打包对象
        private bool m_bEnableRandomPosition;//是否开启位置偏移
        private bool m_bEnableRandomAnimation;//是否开启随机动画
        private bool m_bEnableRandomAniStartFrame;//是否开启随机动画开始帧

        /// <summary>
        /// Full width of the position jitter: each axis gets (NextDouble − 0.5) × this value, which
        /// lies in [−R/2, R/2). With 40 the jitter runs from −20 to just under 20.
        /// </summary>
        private int m_nOffsetRandom;
        /// <summary>
        /// Inclusive upper bound of the random start offset, since rng.Next(n + 1) yields 0 through
        /// n.
        /// </summary>
        private int m_nRandomAniStartSec;
        /// <summary>
        /// Jitter chosen for the current grid cell, kept in fields so CopyChildElementBatchPaste
        /// shifts that cell's children by the same amount; PasteRectangle resets both to 0 for
        /// every cell.
        /// </summary>
        private float m_fJitterX;
        private float m_fJitterZ;

        public static KCopyManager Instance
        {
            get { return s_copyManager; }
        }

        protected KCopyManager()
        {
            // The tick count is narrowed to int and used as the seed, so the random sequence
            // changes with the clock.
            int time_tick = (int)DateTime.Now.Ticks;
            rng = new System.Random(time_tick);
        }

        /// <summary>
        /// Snapshot node: the element's parameters as built at copy time, the parent it had then,
        /// and the same data for each of its children.
        /// </summary>
        public class KCopyData
        {
            public ObjectParam objectparam;
            /// <summary>
            /// uint.MaxValue marks no parent, the same mark the root walk in
            /// CopyChildElementBatchPaste stops on; _BluidCopyData overwrites it with the element's
            /// ParentID.
            /// </summary>
            public uint ParentElementID = uint.MaxValue;
            public List<KCopyData> ChildCopyDataList = new List<KCopyData>();
        }

        //复制的组件数量，用于判断粘贴按钮是否开启
        public int CopyListCount
        {
            get
            {
                return m_ObjCopyList.Count;
            }
        }

        //判断是否开启粘贴按钮
        public bool EnabledPaste
        {
            get
            {
                // Paste and PasteRectangle add nothing and return false when this is false.
                return m_ObjCopyList.Count > 0;
            }
        }
        public int OffsetX
        {
            get
            {
                return m_nOffsetX;
            }
            set
            {
                m_nOffsetX = value;
            }
        }
        public int OffsetY
        {
            get
            {
                return m_nOffsetY;
            }
            set
            {
                m_nOffsetY = value;
            }
        }
        public int OffsetZ
        {
            get
            {
                return m_nOffsetZ;
            }
            set
            {
                m_nOffsetZ = value;
            }
        }
        public int OffsetRandom
        {
            get
            {
                return m_nOffsetRandom;
            }
            set
            {
                m_nOffsetRandom = value;
            }
        }

        public int RandomAniStartSec
        {
            get
            {
                return m_nRandomAniStartSec;
            }
            set
            {
                m_nRandomAniStartSec = value;
            }
        }

        public int PasteRow
        {
            get
            {
                return m_nRow;
            }
            set
            {
                m_nRow = value;
            }
        }
        public int PasteColumn
        {
            get
            {
                return m_nColumn;
            }
            set
            {
                m_nColumn = value;
            }
        }
        //是否生成打包对象
        public bool EnableGenerateGroup
        {
            get
            {
                return m_bEnableGenerateGroup;
            }
            set
            {
                m_bEnableGenerateGroup = value;
            }
        }

        //是否开启位置偏移
        public bool EnableRandomPosition
        {
            get
            {
                return m_bEnableRandomPosition;
            }
            set
            {
                m_bEnableRandomPosition = value;
            }
        }

        //是否开启随机动画
        public bool EnableRandomAnimation
        {
            get
            {
                return m_bEnableRandomAnimation;
            }
            set
            {
                m_bEnableRandomAnimation = value;
            }
        }

        //是否开启随机动画开始帧
        public bool EnableRandomAniStartPos
        {
            get
            {
                return m_bEnableRandomAniStartFrame;
            }
            set
            {
                m_bEnableRandomAniStartFrame = value;
            }
        }

        public string StrGroupName
        {
            get
            {
                return m_strGroupName;
            }
            set
            {
                m_strGroupName = value;
            }
        }

        /// <summary>
        /// Builds the KCopyData tree for one element depth-first: its params and ParentID, then one
        /// child node per child ID. Returns null when the ID no longer resolves, and such children
        /// are simply left out instead of failing the whole copy.
        /// </summary>
        private KCopyData _BluidCopyData(uint uElementId)
        {
            KCopyData copyData = null;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(uElementId);//获取ElementID所对应的元素
            if (element != null)
            {
                copyData = new KCopyData();
                ObjectParam bparam = Helper.BulidObjectParam(element);//创建元素参数
                // Only top-level copies are reattached through this recorded parent; children are
                // reattached by following the tree.
                copyData.ParentElementID = element.ParentID;
                copyData.objectparam = bparam;

                for (int i = 0; i < element.ChildIDs.Length; i++)
                {
                    uint id = element.ChildIDs[i];
                    KCopyData childdata = _BluidCopyData(id);//递归创建子物体的参数
                    if (childdata != null)
                    {
                        copyData.ChildCopyDataList.Add(childdata);
                    }
                }
            }
            return copyData;
        }

        /// <summary>
        /// A null or empty selection leaves the previous snapshot untouched. Otherwise the old
        /// snapshot is replaced and the paste count restarts, so the next paste is one offset step
        /// away again. IDs that don't resolve are skipped, and an ItemCopied event lets views
        /// refresh their paste state.
        /// </summary>
        public void Copy(List<uint> listElement)
        {
            if (listElement == null)
            {
                return;
            }
            if (listElement.Count == 0)
            {
                return;
            }
            m_ObjCopyList.Clear();
            m_nPasteCount = 0;//复制之后清空粘贴次数

            for (int i = 0; i < listElement.Count; i++)
            {
                KCopyData newData = _BluidCopyData(listElement[i]);
                if (newData != null)
                {
                    m_ObjCopyList.Add(newData);
                }
            }
 
            PlotEventArg arg = new PlotEventArg(ViewEventId.ItemCopied, null);
            PlotDataManager.Instance.UpdateAllView(this, arg);
        }

        //得到复制的物体
        public List<string>GetCopiedItemNames()
        {
            // Takes the first EPT_TEXT value of each top-level entry as its name. Entries without
            // one add nothing, so the result can be shorter than CopyListCount, and children are
            // never listed.
            List<string> itemNames = new List<string>();
            foreach (KCopyData copydata in m_ObjCopyList)
            {
                for(int i=0;i<copydata.objectparam.listValue.Count;i++)
                {
                    KValue value = copydata.objectparam.listValue[i];
                    if(value.Type == EnumPropertyType.EPT_TEXT)
                    {
                        itemNames.Add(copydata.objectparam.listValue[i].Value.ToString());
                        break;
                    }
                }                
            }
            return itemNames;
        }

        /// <summary>
        /// The animation pool is independent of the copy snapshot and survives Copy; it feeds
        /// ReplaceWithRadomAnimation and AddNewActorAnimation.
        /// </summary>
        public void AddNodeToAnimationList(string item)
        { 
            m_strAnimationList.Add(item);
        }

        public void RemoveNodeFromAnimationList(string item)
        {
            m_strAnimationList.Remove(item);
        }

        public void ClearAnimationList()
        {
            m_strAnimationList.Clear();
        }

        //将已删除的物件从复制列表中清楚，返回值为true说明有物件删除了，需要刷新复制列表
        public bool RemoveDeletedItem()
        {
            bool bFind = false;
            // Walks backwards so removing an entry doesn't shift entries not yet visited. Only
            // top-level entries are checked against the plot, so a deleted child stays inside its
            // parent's snapshot.
            for (int i = m_ObjCopyList.Count - 1; i >= 0;i--)
            {
                KCopyData copydata = m_ObjCopyList[i];
                KElement element = PlotDataManager.Instance.PlotData.GetElement(copydata.objectparam.elementId);
                if(element == null)
                {
                    m_ObjCopyList.Remove(copydata);
                    bFind = true;
                }
            }
            return bFind;
        }

        /// <summary>
        /// Copies a bound source element as it is in the plot now, not as it was at copy time. Its
        /// params are rebuilt from the live element, shifted and renamed by CreateNewObjectParam
        /// like a normal paste (which also copies that element's own bind sources), added, and
        /// attached to the source's parent. Returns uint.MaxValue when the source no longer exists.
        /// </summary>
        private uint CopyBindObj(uint elementID)
        {
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementID);
            if (element == null)
            {
                return uint.MaxValue;
            }
            ObjectParam buffer = Helper.BulidObjectParam(element);//创建元素参数            
            ObjectParam bparam = CreateNewObjectParam(buffer, null);            
            //粘贴 
            KElement newElement = PlotDataManager.Instance.AddNewElement(bparam, this);//增加新元素
            KElement parentElement = PlotDataManager.Instance.PlotData.GetElement(element.ParentID);
            UpdateParentInformation(newElement, parentElement);//更新父节点信息
            return newElement.ID;
        }

        //批量粘贴的绑定操作
        private uint CopyBindObjBatchPaste(uint elementID, int index)
        {
            // Batch variant of CopyBindObj. CreateNewObjectParam has already appended "_" plus the
            // paste count, and "_" plus the index follows, so a source "Rope" on paste 2, cell 5
            // becomes "Rope_2_5". The shift applied is the paste-count step from
            // CreateNewObjectParam, not the cell offset.
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementID);
            if (element == null)
            {
                return uint.MaxValue;
            }
            ObjectParam buffer = Helper.BulidObjectParam(element);//创建元素参数            
            ObjectParam bparam = CreateNewObjectParam(buffer, null);

            //修改物件名
            //增加伪物件名后面的下标
            for (int i = 0; i < bparam.listValue.Count; i++)
            {
                KValue _value = bparam.listValue[i];
                if (_value.Type == EnumPropertyType.EPT_TEXT)
                {
                    string newObjName = bparam.listValue[i].Value.ToString() + "_" + index.ToString();
                    bparam.listValue[i] = new KValue(EnumPropertyType.EPT_TEXT, newObjName);
                    break;
                }
            }

            //粘贴 
            KElement newElement = PlotDataManager.Instance.AddNewElement(bparam, this);//增加新元素
            KElement parentElement = PlotDataManager.Instance.PlotData.GetElement(element.ParentID);

            // With grouping on, the copy joins the pack list instead of its source's parent, so
            // PackObject gathers it together with the grid copies.
            if (m_bEnableGenerateGroup)
            {
                this.listNeedPackElements.Add(newElement.ID);
            }
            else if (parentElement != null)
            {
                UpdateParentInformation(newElement, parentElement);//更新父节点信息
            }
            return newElement.ID;
        }

        /// <summary>
        /// Maps a bind action's source value to the ID of a fresh copy of that source. −1 means no
        /// binding and comes back unchanged; a source that can't be found also yields −1, and the
        /// caller then keeps the original ID in the action.
        /// </summary>
        private int getNewBindObj(object value)
        {
            // Compared as int first so the −1 marker is recognised before the unsigned conversion.
            int bindObjId = Convert.ToInt32(value);
            if (bindObjId == -1)
            {
                return -1;
            }
            uint uElementId = Convert.ToUInt32(value);
            uint _uElementId = CopyBindObj(uElementId);
            if (_uElementId == uint.MaxValue)
            {
                return -1;
            }
            // The new uint ID goes back as int because the bind value is stored as int.
            return Convert.ToInt32(_uElementId);
        }

        //批量粘贴的绑定操作
        private int getNewBindObjBatch(object value, int nCount)
        {
            // Same flow as getNewBindObj, but routed through CopyBindObjBatchPaste so the copy
            // carries the cell index in its name and can join the pack list.
            int bindObjId = Convert.ToInt32(value);
            if (bindObjId == -1)
            {
                return -1;
            }
            uint uElementId = Convert.ToUInt32(value);
            uint _uElementId = CopyBindObjBatchPaste(uElementId, nCount);
            if (_uElementId == uint.MaxValue)
            {
                return -1;
            }
            return Convert.ToInt32(_uElementId);
        }

        /// <summary>
        /// Plain w, x, y, z holder, used here only to rotate offsets.
        /// </summary>
        private class Quaternion
        {
            public double x;
            public double y;
            public double z;
            public double w;
        }

        /// <summary>
        /// Minimal double vector for rotating offsets; every operator returns a new instance, so
        /// operands are not changed.
        /// </summary>
        private class Vector3
        {
            private double m_x;
            private double m_y;
            private double m_z;

            public double X
            {
                get { return m_x; }
                set { m_x = value; }
            }
            public double Y
            {
                get { return m_y; }
                set { m_y = value; }
            }
            public double Z
            {
                get { return m_z; }
                set { m_z = value; }
            }

            public Vector3(double fx, double fy, double fz)
            {
                m_x = fx;
                m_y = fy;
                m_z = fz;
            }

            public static Vector3 operator +(Vector3 v1, Vector3 v2)
            {
                return new Vector3(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z);
            }

            public static Vector3 operator -(Vector3 v1, Vector3 v2)
            {
                return new Vector3(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z);
            }

            public static Vector3 operator -(Vector3 v1)
            {
                return new Vector3(-v1.X, -v1.Y, -v1.Z);
            }

            public static Vector3 operator +(Vector3 v1)
            {
                return new Vector3(v1.X, v1.Y, v1.Z);
            }

            public static Vector3 operator *(Vector3 v1, double d2)
            {
                return new Vector3(v1.X * d2, v1.Y * d2, v1.Z * d2);
            }

            public static Vector3 operator *(double d1, Vector3 v2)
            {
                return v2 * d1;
            }

            public static double Dot(Vector3 u, Vector3 v)
            {
                return (u.m_x * v.m_x + u.m_y * v.m_y + u.m_z * v.m_z);
            }

            /// <summary>
            /// Right-handed cross product; together with Dot it feeds RotateVectorByQuaternion.
            /// </summary>
            public static Vector3 Cross(Vector3 v1, Vector3 v2)
            {
                return new Vector3(v1.Y * v2.Z - v1.Z * v2.Y,
                                  v1.Z * v2.X - v1.X * v2.Z,
                                  v1.X * v2.Y - v1.Y * v2.X);
            }
        }

        /// <summary>
        /// Builds a quaternion from half-angle sines and cosines. Callers pass RotationX,
        /// RotationY, RotationZ in that order, so X drives cp/sp, Y drives cr/sr and Z drives
        /// cy/sy. Math.Cos and Math.Sin take radians, so the rotation values are used as radians.
        /// An all-zero rotation gives w = 1 and x = y = z = 0, the identity.
        /// </summary>
        private Quaternion EulerToQuaternion(double fYaw, double fPitch, double fRoll)
        {
            Quaternion q = new Quaternion();
            double cy = Math.Cos(fRoll * 0.5);
            double sy = Math.Sin(fRoll * 0.5);
            double cr = Math.Cos(fPitch * 0.5);
            double sr = Math.Sin(fPitch * 0.5);
            double cp = Math.Cos(fYaw * 0.5);
            double sp = Math.Sin(fYaw * 0.5);

            q.w = cy * cr * cp + sy * sr * sp;
            q.x = cy * sr * cp + sy * cr * sp;
            q.y = cy * cr * sp - sy * sr * cp;
            q.z = sy * cr * cp - cy * sr * sp;

            return q;
        }

        /// <summary>
        /// Rotates v with v' = 2(u·v)u + (s² − u·u)v + 2s(u×v), where u is the vector part and s
        /// the scalar part; this equals q·v·q⁻¹ for a unit quaternion, which EulerToQuaternion
        /// produces. With the identity quaternion the result is v itself, so unrotated elements
        /// shift along world axes.
        /// </summary>
        private Vector3 RotateVectorByQuaternion(Vector3 v, Quaternion q)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            double s = q.w;
            return 2d * Vector3.Dot(u, v) * u + (s * s - Vector3.Dot(u, u)) * v + 2d * s * Vector3.Cross(u, v);
        }      

        /// <summary>
        /// Returns the value it is given, unchanged.
        /// </summary>
        private KTRSValue CalculateNewPos(KTRSValue pos)
        {          
            return pos;
        }

        /// <summary>
        /// Produces the params for one pasted node: clones the snapshot params and shifts the
        /// position by m_nPasteCount × (OffsetX, OffsetY, OffsetZ), rotated by parentTrs's rotation
        /// if given, else by the node's own. It writes the result into both InitTrans and Trans,
        /// suffixes the name with the paste count and copies bind sources. Expects an
        /// EPT_Object_Trans value; without one Find returns null and the cast throws into the
        /// caller's catch.
        /// </summary>
        private ObjectParam CreateNewObjectParam(ObjectParam buffer, KTRSValue parentTrs)
        {
            ObjectParam bparam = buffer.Clone();
            KValue trsValue = bparam.listValue.Find(delegate(KValue kv) { return kv.Type == EnumPropertyType.EPT_Object_Trans; });

            Quaternion rootQuaternion;
            KTRSValue new_trs = (MovieEditor.DataLayer.KTRSValue)((MovieEditor.DataLayer.KTRSValue)(trsValue.Value)).Clone();
            if (parentTrs != null)
            {
                rootQuaternion = this.EulerToQuaternion(parentTrs.RotationX, parentTrs.RotationY, parentTrs.RotationZ);
            }
            else
            {
                rootQuaternion = this.EulerToQuaternion(new_trs.RotationX, new_trs.RotationY, new_trs.RotationZ);
            }

            //修改坐标:根据旋转值生成的四元数在三个方向应用
            Vector3 vector = (double)this.m_nPasteCount * new Vector3(this.m_nOffsetX, this.m_nOffsetY, this.m_nOffsetZ);
            Vector3 finalVector = this.RotateVectorByQuaternion(vector, rootQuaternion);
            new_trs.TranX += (float)finalVector.X;
            new_trs.TranY += (float)finalVector.Y;
            new_trs.TranZ += (float)finalVector.Z;

            // InitTrans and Trans each get their own clone of the new transform, and only the
            // first value of each type is replaced.
            for (int i = 0; i < bparam.listValue.Count; i++)
            {
                KValue _value = bparam.listValue[i];
                if (_value.Type == KProperty.EnumPropertyType.EPT_Object_InitTrans)
                {
                    bparam.listValue[i] = new KValue(EnumPropertyType.EPT_Object_InitTrans, new_trs.Clone());
                    break;
                }
            }
            for (int i = 0; i < bparam.listValue.Count; i++)
            {
                KValue _value = bparam.listValue[i];
                if (_value.Type == KProperty.EnumPropertyType.EPT_Object_Trans)
                {
                    bparam.listValue[i] = new KValue(EnumPropertyType.EPT_Object_Trans, new_trs.Clone());
                    break;
                }
            }

            //修改物件名
            //将排序的物件名从旧的1_i改成1_n
            for (int i = 0; i < bparam.listValue.Count; i++)
            {
                KValue _value = bparam.listValue[i];
                if (_value.Type == EnumPropertyType.EPT_TEXT)
                {
                    KValue value = bparam.listValue[i];
                    // Example: a first text value "Box" on the second paste becomes "Box_2"; only
                    // the first text value is renamed.
                    string newObjName = value.Value.ToString() + "_" + m_nPasteCount.ToString();
                    bparam.listValue[i] = new KValue(EnumPropertyType.EPT_TEXT, newObjName);
                    break;
                }
            }

            // Only the first source-ID value of each bind action is handled. A failed copy breaks
            // out and leaves the old ID in place, and each copied source is added to the plot
            // here, before the element that binds to it.
            for (int i = 0; i < bparam.listAction.Count; i++)
            {
                if (bparam.listAction[i].actionType == EnumActionType.EAT_Bind)
                {
                    for (int j = 0; j < bparam.listAction[i].listValue.Count; j++)
                    {
                        KValue _value = bparam.listAction[i].listValue[j];
                        if (_value.Type == KProperty.EnumPropertyType.EPT_Action_Bind_SourceElementID)
                        {
                            int bindObjId = getNewBindObj(bparam.listAction[i].listValue[j].Value);//复制的粘贴
                            if (bindObjId == -1)
                            {
                                break;
                            }
                            bparam.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, bindObjId);
                            break;
                        }                        
                    }
                }
            }

            return bparam;
        }

        /// <summary>
        /// Pastes child snapshots under ParentElement depth-first. Every level passes the same
        /// rootTrs, so all descendants' offsets are rotated by the top pasted element's transform
        /// rather than each child's own rotation. An exception stops the remaining siblings at that
        /// level and is shown in a message box, while elements already added stay.
        /// </summary>
        private void CopyChildElement(KElement ParentElement, List<KCopyData> ChildCopyDataList, KTRSValue rootTrs)
        {
            try
            {
                foreach (KCopyData copydata in ChildCopyDataList)
                {
                    ObjectParam bparam = CreateNewObjectParam(copydata.objectparam, rootTrs);

                    KElement newElement = PlotDataManager.Instance.AddNewElement(bparam, this);//粘贴
                    UpdateParentInformation(newElement, ParentElement);

                    if (copydata.ChildCopyDataList.Count != 0)
                    {
                        CopyChildElement(newElement, copydata.ChildCopyDataList, rootTrs);
                    }
                }
            }
            catch (System.Exception ex)
            {
                string strEx = "KCopyManager::ChildElementPaste :" + ex.Message;
                MessageBox.Show(strEx);
            }
        }


        /// <summary>
        /// Attaches NewElement under ParentElement. It packs the movie objects and links the
        /// elements, then reads the object's local transform, after packing, and stores it as
        /// InitTrans. Last, it sends a PackObj event to the views. A null parent leaves the element
        /// unattached, and exceptions are shown in a message box.
        /// </summary>
        private void UpdateParentInformation(KElement NewElement, KElement ParentElement)
        {
            if (ParentElement != null)
            {
                try
                {
                    CommandHelper.DoPackObject(NewElement.MovieObject.ID, ParentElement.MovieObject.ID);
                    ParentElement.AddChild(NewElement);

                    KTRSValue trsProperty = CommandHelper.GetObjectProperty(NewElement.MovieObject.ID, EnumPropertyType.EPT_Object_LocalTrans, (uint)0) as KTRSValue;
                    PlotDataManager.Instance.ChangeObjectValue(this, NewElement.MovieObject.ID, EnumPropertyType.EPT_Object_InitTrans, trsProperty, true);//false说明不需要移动

                    KObjecPackInfo packInfo = new KObjecPackInfo();
                    packInfo.ParentElementID = ParentElement.ID;
                    packInfo.ChildElementID = NewElement.ID;
                    PlotEventArg arg = new PlotEventArg(ViewEventId.PackObj, packInfo, false);
                    PlotDataManager.Instance.UpdateAllView(this, arg);
                }
                catch (System.Exception ex)
                {
                    string strEx = "KCopyManager::UpdateParentInformation :" + ex.Message;
                    MessageBox.Show(strEx);
                }
            }
            
        }

        /// <summary>
        /// Pastes every top-level snapshot once. The paste count is raised first so this paste's
        /// offset and "_n" suffix differ from the previous one. Returns false only when nothing is
        /// copied; an exception halts the rest of the paste, is shown in a message box, and the
        /// method still returns true. All additions, bind-source copies included, fall inside one
        /// history group.
        /// </summary>
        public bool Paste()
        {            
            if (m_ObjCopyList.Count == 0)
            {
                return false;
            }
            m_nPasteCount++;
            KHistoryManager.Instance.BeginGroup("增加物件");
            try
            {
                foreach (KCopyData copydata in m_ObjCopyList)
                {
                    ObjectParam bparam = CreateNewObjectParam(copydata.objectparam, null);
                    KElement newElement = PlotDataManager.Instance.AddNewElement(bparam, this);//增加新元素
                    // The parent recorded at copy time; when it no longer resolves,
                    // UpdateParentInformation skips attaching.
                    KElement parentElement = PlotDataManager.Instance.PlotData.GetElement(copydata.ParentElementID);
                    UpdateParentInformation(newElement, parentElement);//设置父节点                    

                    if (copydata.ChildCopyDataList.Count != 0)
                    {
                        // Children are rotated by the transform the new object reports after
                        // parenting, not by the snapshot's values.
                        KTRSValue newProperty = (CommandHelper.GetObjectProperty(newElement.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, (uint)0) as KTRSValue);
                        KTRSValue trs = (KTRSValue)newProperty.Clone();
                        CopyChildElement(newElement, copydata.ChildCopyDataList, trs);
                    }
                }
            }
            catch (System.Exception ex)
            {
                string strEx = "KCopyManager::Paste :" + ex.Message;
                MessageBox.Show(strEx);
            }
            // Also reached after a caught exception, so the history group opened above gets
            // closed.
            KHistoryManager.Instance.EndGroup(); 
            return true;
        }

        //随机化复制的动画
        private bool ReplaceWithRadomAnimation(ref ObjectParam objParam)
        {
            // Edits a grid copy's actor-animation actions in place. With random animation on and a
            // non-empty pool it swaps in a random resource and renames the action, and with random
            // start on it adds 0 to m_nRandomAniStartSec to the start value. Returns whether any
            // actor-animation action exists, which PasteRectangle uses to add one when none is
            // found. On an exception the message is shown and the flag is still returned.
            bool bFindAnimation = false;
            try
            {
                for (int i = 0; i < objParam.listAction.Count; i++)
                {
                    if (objParam.listAction[i].actionType == KCommandDefine.EnumActionType.EAT_ActorAnimation)
                    {
                        bFindAnimation = true;
                        // One animation is drawn per action. Only the resource and text values take it.
                        string strRawPath = null;
                        if (m_bEnableRandomAnimation && m_strAnimationList.Count != 0)
                        {
                            strRawPath = m_strAnimationList[rng.Next(m_strAnimationList.Count)]; // 随机一段动画
                        }
                        // With no pick, strRawPath is null and so is replaceName; both are used
                        // only under the same enabled-and-non-empty check.
                        string replaceName = Path.GetFileNameWithoutExtension(strRawPath);
                        for (int j = 0; j < objParam.listAction[i].listValue.Count; j++)
                        {
                            if (m_bEnableRandomAnimation && m_strAnimationList.Count != 0)
                            {
                                if (objParam.listAction[i].listValue[j].Type == KProperty.EnumPropertyType.EPT_Action_Animation_AniResource)
                                {                                    
                                    objParam.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strRawPath);
                                }
                                if (objParam.listAction[i].listValue[j].Type == KProperty.EnumPropertyType.EPT_TEXT)
                                {
                                    // getNewAnimationName swaps the segment between the first and
                                    // second underscore for the picked file name.
                                    string newAnimationName = getNewAnimationName(replaceName, objParam.listAction[i].listValue[j].Value.ToString());
                                    objParam.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_TEXT, newAnimationName);
                                }
                            }                            
                            if (m_bEnableRandomAniStartFrame)
                            {                                
                                if (objParam.listAction[i].listValue[j].Type == KProperty.EnumPropertyType.EPT_Action_Animation_StartPos)
                                {
                                    //随机化修改起始时间轴
                                    int nTime = Convert.ToInt32(objParam.listAction[i].listValue[j].Value.ToString());                                   
                                    // Added to the stored value, so an action at 10 with a limit
                                    // of 5 ends up between 10 and 15.
                                    nTime += rng.Next(this.m_nRandomAniStartSec+1);
                                    objParam.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_Action_Animation_StartPos, nTime);
                                }

                            }
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                string strEx = "KCopyManager::ReplaceWithRadomAnimation :" + ex.Message;
                MessageBox.Show(strEx);
            }
            return bFindAnimation;
        }

        /// <summary>
        /// Grid variant of CopyChildElement for one cell (row, col). Each child's transform starts
        /// from its snapshot value and is shifted by the cell offset plus that cell's jitter,
        /// rotated by the current rotation of the topmost ancestor of ParentElement. Children are
        /// always attached to ParentElement, even with grouping on, and recurse with the same cell
        /// values. An exception ends this level's remaining siblings and is shown in a message box.
        /// </summary>
        private void CopyChildElementBatchPaste(KElement ParentElement, List<KCopyData> ChildCopyDataList, int row, int col, int nOffsetX, int nOffsetZ, int nCount)
        {
            try
            {
                foreach (KCopyData copydata in ChildCopyDataList)
                {
                    ObjectParam bparam = copydata.objectparam;

                    // 位置
                    KValue trsValue = bparam.listValue.Find(delegate(KValue kv) { return kv.Type == EnumPropertyType.EPT_Object_Trans; });
                    KTRSValue trs = trsValue.Value as KTRSValue;

                    KTRSValue new_trs = (KTRSValue)trs.Clone();

                    KElement root = ParentElement;
                    // Follows ParentID links until one equals uint.MaxValue, the no-parent mark;
                    // the root is looked up again for every child.
                    while (root.ParentID != uint.MaxValue)
                    {
                        root = PlotDataManager.Instance.PlotData.GetElement(root.ParentID);
                    }
                    // Read from the live object, so the rotation used is the root's state at this
                    // moment.
                    MovieEditor.DataLayer.KTRSValue rootTrs = CommandHelper.GetObjectProperty(root.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, (uint)0) as MovieEditor.DataLayer.KTRSValue;
                    Quaternion rootQuaternion = this.EulerToQuaternion(rootTrs.RotationX, rootTrs.RotationY, rootTrs.RotationZ);

                    Vector3 vector = new Vector3(0, 0, 0);
                    // Child offset for cell (row, col) is row × nOffsetX + OffsetX on X, and col ×
                    // nOffsetZ + OffsetZ on Z. The cell's random jitter is added as well.
                    vector.X += nOffsetX * row + m_nOffsetX;
                    vector.Y += m_nOffsetY;
                    vector.Z += nOffsetZ * col + m_nOffsetZ;
                    vector.X += m_fJitterX;
                    vector.Z += m_fJitterZ;
                    Vector3 finalVector = this.RotateVectorByQuaternion(vector, rootQuaternion);
                    new_trs.TranX += (float)finalVector.X;
                    new_trs.TranY += (float)finalVector.Y;
                    new_trs.TranZ += (float)finalVector.Z;

                    ObjectParam final_param = bparam.Clone();
                    for (int i = 0; i < final_param.listValue.Count; i++)
                    {
                        if (final_param.listValue[i].Type == EnumPropertyType.EPT_Object_InitTrans)
                        {
                            final_param.listValue[i] = new KValue(EnumPropertyType.EPT_Object_InitTrans, new_trs.Clone());
                            break;
                        }
                    }
                    for (int i = 0; i < final_param.listValue.Count; i++)
                    {
                        if (final_param.listValue[i].Type == EnumPropertyType.EPT_Object_Trans)
                        {
                            final_param.listValue[i] = new KValue(EnumPropertyType.EPT_Object_Trans, new_trs.Clone());
                            break;
                        }
                    }

                    //修改物件名
                    //将排序的物件名从旧的1_i改成1_n
                    for (int i = 0; i < final_param.listValue.Count; i++)
                    {
                        KValue _value = final_param.listValue[i];
                        if (_value.Type == EnumPropertyType.EPT_TEXT)
                        {
                            KValue value = final_param.listValue[i];
                            // Children get only the cell number, so "Leg" in cell 4 becomes
                            // "Leg_4", while top-level grid copies also carry the paste count.
                            string newObjName = value.Value.ToString() + "_" + nCount.ToString();
                            final_param.listValue[i] = new KValue(EnumPropertyType.EPT_TEXT, newObjName);
                            break;
                        }
                    }


                    // Bind sources are copied through the batch path, so they take the cell number
                    // and can join the pack list.
                    for (int i = 0; i < final_param.listAction.Count; i++)
                    {
                        if (final_param.listAction[i].actionType == EnumActionType.EAT_Bind)
                        {
                            for (int j = 0; j < final_param.listAction[i].listValue.Count; j++)
                            {
                                KValue _value = final_param.listAction[i].listValue[j];
                                if (_value.Type == KProperty.EnumPropertyType.EPT_Action_Bind_SourceElementID)
                                {
                                    int bindObjId = getNewBindObjBatch(final_param.listAction[i].listValue[j].Value, nCount);//批量粘贴
                                    if (bindObjId == -1)
                                    {
                                        break;
                                    }
                                    final_param.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, bindObjId);
                                    break;
                                }
                            }
                        }
                    }

                    KElement newElement = PlotDataManager.Instance.AddNewElement(final_param, this);//粘贴
                    UpdateParentInformation(newElement, ParentElement);

                    if (copydata.ChildCopyDataList.Count != 0)
                    {
                        CopyChildElementBatchPaste(newElement, copydata.ChildCopyDataList, row, col, nOffsetX, nOffsetZ, nCount);
                    }
                }
            }
            catch (System.Exception ex)
            {
                string strEx = "KCopyManager::CopyChildElementBatchPaste :" + ex.Message;
                MessageBox.Show(strEx);
            }
        }

        /// <summary>
        /// Finishes a grid copy's params from an already computed transform. It writes that
        /// transform into InitTrans and Trans, renames the copy with both the paste count and the
        /// cell number, and copies bind sources with the cell number. Example: "Box" on the first
        /// rectangle paste, cell 6, becomes "Box_1_6".
        /// </summary>
        private ObjectParam CreateNewObjParamBatchPaste(ObjectParam buffer, KTRSValue trs, int nCount)        
        {
            ObjectParam bparam = buffer.Clone();

            for (int i = 0; i < bparam.listValue.Count; i++)
            {
                KValue _value = bparam.listValue[i];
                if (_value.Type == KProperty.EnumPropertyType.EPT_Object_InitTrans)
                {
                    bparam.listValue[i] = new KValue(EnumPropertyType.EPT_Object_InitTrans, trs.Clone());
                    break;
                }
            }
            for (int i = 0; i < bparam.listValue.Count; i++)
            {
                KValue _value = bparam.listValue[i];
                if (_value.Type == KProperty.EnumPropertyType.EPT_Object_Trans)
                {
                    bparam.listValue[i] = new KValue(EnumPropertyType.EPT_Object_Trans, trs.Clone());
                    break;
                }
            }

            //修改物件名
            //将排序的物件名从旧的1_i改成1_n	
            for (int i = 0; i < bparam.listValue.Count; i++)
            {
                KValue _value = bparam.listValue[i];
                if (_value.Type == EnumPropertyType.EPT_TEXT)
                {
                    string newObjName = bparam.listValue[i].Value.ToString() + "_" + m_nPasteCount.ToString() + "_" + nCount.ToString();
                    bparam.listValue[i] = new KValue(EnumPropertyType.EPT_TEXT, newObjName);
                    break;
                }
            }

            for (int i = 0; i < bparam.listAction.Count; i++)
            {
                if (bparam.listAction[i].actionType == EnumActionType.EAT_Bind)
                {
                    for (int j = 0; j < bparam.listAction[i].listValue.Count; j++)
                    {
                        KValue _value = bparam.listAction[i].listValue[j];
                        if (_value.Type == KProperty.EnumPropertyType.EPT_Action_Bind_SourceElementID)
                        {
                            int bindObjId = getNewBindObjBatch(bparam.listAction[i].listValue[j].Value, nCount);//批量粘贴
                            if (bindObjId == -1)
                            {
                                break;
                            }
                            bparam.listAction[i].listValue[j] = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, bindObjId);
                            break;
                        }
                    }
                }
            }
            return bparam;
        }

        //增加新的角色动画
        private void AddNewActorAnimation(uint ElementID)
        {
            // Adds an actor-animation action to an element that had none; callers must ensure the
            // pool is non-empty, since indexing an empty list throws. The action gets the
            // resource, its frame length from CommandHelper, a name from the action prefix and
            // file name, start frame 0, and with random start on a start value from 0 to
            // m_nRandomAniStartSec.
            string prefix = Helper.GetActionPrefix(EnumActionType.EAT_ActorAnimation);
            List<KValue> paramList = new List<KValue>();

            string strRawPath = m_strAnimationList[rng.Next(m_strAnimationList.Count)]; // 随机一段动画
            float length = CommandHelper.GetAnimationFrameLength(strRawPath);

            paramList.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, strRawPath));	//资源路径
            paramList.Add(new KValue(EnumPropertyType.EPT_ActionLength, length));	//长度
            string name = prefix + "_" + Path.GetFileNameWithoutExtension(strRawPath);
            name = Helper.ActionTextAppendIndex(name, ElementID);
            paramList.Add(new KValue(EnumPropertyType.EPT_TEXT, name));			//名称
            paramList.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, 0)); //起始位置

            if(m_bEnableRandomAniStartFrame)
            {
                paramList.Add(new KValue(EnumPropertyType.EPT_Action_Animation_StartPos, rng.Next(m_nRandomAniStartSec+1)));
            } 

            PlotDataManager.Instance.AddAction(ElementID, EnumActionType.EAT_ActorAnimation, paramList, false, this, true);
        }

        /// <summary>
        /// Creates nRow × nColumn copies of each top-level snapshot on a grid. Cell (i, j) is
        /// offset by (nOffsetX·i + OffsetX, OffsetY, nOffsetZ·j + OffsetZ) plus optional jitter,
        /// rotated by the element's own rotation; the paste count is not multiplied in here.
        /// Returns true only if the whole grid was built without an exception. With grouping on,
        /// the collected copies are packed once after the loop, even after an error.
        /// </summary>
        public bool PasteRectangle(int nRow, int nColumn, int nOffsetX, int nOffsetZ)
        {
            bool ret = false;
            if (m_ObjCopyList.Count == 0)
            {
                return ret;
            }

            m_nPasteCount++;
            listNeedPackElements.Clear();

            KHistoryManager.Instance.BeginGroup("增加物件");

            try
            {
                foreach (KCopyData copydata in m_ObjCopyList)
                {
                    ObjectParam bparam = copydata.objectparam;

                    // 位置
                    KValue trsValue = bparam.listValue.Find(delegate(KValue kv) { return kv.Type == EnumPropertyType.EPT_Object_Trans; });
                    KTRSValue trs = trsValue.Value as KTRSValue;
                    // Numbers cells 1 to nRow×nColumn in row-major order, restarting for each
                    // top-level entry. With nColumn 3, cell (1, 2) is number 6.
                    int nCount = 0;
                    for (int i = 0; i < nRow; i++)
                    {
                        for (int j = 0; j < nColumn; j++)
                        {
                            ++nCount;

                            KTRSValue new_trs = (KTRSValue)trs.Clone();                            

                            Quaternion quaternion = this.EulerToQuaternion(new_trs.RotationX, new_trs.RotationY, new_trs.RotationZ);
                            Vector3 vector = new Vector3(0, 0, 0);
                            // Example: nOffsetX 50, OffsetX 100 and i = 1 give X 150; nOffsetZ 80,
                            // OffsetZ 0 and j = 2 give Z 160.
                            vector.X += (double)(nOffsetX * i + m_nOffsetX);
                            vector.Y += (double)m_nOffsetY;
                            vector.Z += (double)(nOffsetZ * j + m_nOffsetZ);

                            // Reset per cell so a value from an earlier cell never reaches this
                            // cell's children.
                            m_fJitterX = 0f;
                            m_fJitterZ = 0f;
                            if (m_bEnableRandomPosition)
                            {
                                m_fJitterX = (Convert.ToSingle(rng.NextDouble()) - 0.5f) * m_nOffsetRandom;
                                m_fJitterZ = (Convert.ToSingle(rng.NextDouble()) - 0.5f) * m_nOffsetRandom;
                                vector.X += m_fJitterX;
                                vector.Z += m_fJitterZ;
                            }

                            Vector3 finalVector = this.RotateVectorByQuaternion(vector, quaternion);
                            new_trs.TranX += (float)finalVector.X;
                            new_trs.TranY += (float)finalVector.Y;
                            new_trs.TranZ += (float)finalVector.Z;

                            ObjectParam final_param = CreateNewObjParamBatchPaste(bparam, new_trs, nCount);

                            // Starts true so no animation is added when neither random option is
                            // on.
                            bool bFindAnimation = true;
                            if (m_bEnableRandomAnimation || m_bEnableRandomAniStartFrame)
                            {
                                bFindAnimation = ReplaceWithRadomAnimation(ref final_param);
                            }

                            KElement newElement = PlotDataManager.Instance.AddNewElement(final_param, this);
                            if (newElement != null)
                            {
                                KElement parentElement = PlotDataManager.Instance.PlotData.GetElement(copydata.ParentElementID);

                                // An action is added only when random animation is on, the copy
                                // has no actor animation and the pool has entries.
                                if (m_bEnableRandomAnimation && !bFindAnimation && m_strAnimationList.Count != 0)
                                {
                                    this.AddNewActorAnimation(newElement.ID);
                                }

                                // Grouping takes precedence over the recorded parent: such copies
                                // are collected for PackObject instead of being attached.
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
                                    // Passes i and j so children get the same cell offset and
                                    // jitter as their top-level copy.
                                    CopyChildElementBatchPaste(newElement, copydata.ChildCopyDataList, i, j, nOffsetX, nOffsetZ, nCount);
                                }
                            }
                        }
                    }
                }                
                // Set only after all entries finish; a caught exception leaves it false.
                ret = true;
            }
            catch (System.Exception ex)
            {
                string strEx = "KCopyManager::BatchPaste :" + ex.Message;
                MessageBox.Show(strEx);
            }

            // Runs even after an error, packing whatever copies were collected; each
            // PasteRectangle call makes its own group named StrGroupName.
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
            KHistoryManager.Instance.EndGroup();

            return ret;
        }

        /// <summary>
        /// Returns the source element ID only when exactly one element without children was copied;
        /// any other case gives uint.MaxValue.
        /// </summary>
        public uint getElementUID()
        {
            int nCopiedObjCount = m_ObjCopyList.Count;
            if (nCopiedObjCount == 0 || nCopiedObjCount > 1)
            {
                return uint.MaxValue;
            }
            if (nCopiedObjCount == 1 && m_ObjCopyList[0].ChildCopyDataList.Count != 0)
            {
                return uint.MaxValue;
            }
            // 复制的物件
            ObjectParam bparam = m_ObjCopyList[0].objectparam;
            return bparam.elementId;
        }

        /// <summary>
        /// Takes the text between the first and second '_' of oldAnimationName and replaces every
        /// occurrence of it with replaceString, so "Act_walk_2" with "run" gives "Act_run_2".
        /// Without a second underscore Substring receives −1 and throws, which
        /// ReplaceWithRadomAnimation catches.
        /// </summary>
        private string getNewAnimationName(string replaceString, string oldAnimationName)
        {
            int pos = oldAnimationName.IndexOf('_');
            string a = oldAnimationName.Substring(pos + 1);
            pos = a.IndexOf('_');
            a = a.Substring(0, pos);

            return oldAnimationName.Replace(a,replaceString);
        }

    }
}
