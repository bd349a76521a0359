/*
 * Holds one plot element: at most one engine object, the actions created on that object, and
 * parent and child links stored as IDs. Each engine-side record is created and removed through
 * CommandHelper together with the local list, so NewObject must succeed before AddAction can
 * return anything. UnInit releases the element's engine actions and its object. Child links are
 * kept on both sides: AddChild stores the child's ID and sets the child's parent ID, and
 * RemoveChild undoes both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    public class KElement
    {
        //Element ID 
        private uint m_ID;
        /// <summary>
        /// uint.MaxValue means no parent. It is the initial value and is restored by RemoveChild.
        /// </summary>
        public uint ParentID
        {
            get { return m_ParentID; }
            set { m_ParentID = value; }
        }

        public uint[] ChildIDs
        {
            // Returns a copy, so changing the array does not change the element's links. Use
            // AddChild and RemoveChild for that.
            get { return m_ChildIDs.ToArray(); }
        }
        //Element 的 ID 标识
        public uint ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        //Element 的 Object 对象
        private KObject m_Object = null;
        public KObject MovieObject
        {
            get { return m_Object; }
        }

        //Element 的 Action 列表
        private List<KAction> m_listAction = new List<KAction>();
        public KAction[] Actions
        {
            // Returns a copy of the list in creation order.
            get { return m_listAction.ToArray(); }
        }
        public int ActionsCount
        {
            get { return m_listAction.Count; }
        }
        private uint m_ParentID  = uint.MaxValue;
        private List<uint> m_ChildIDs = new List<uint>();

        /// <summary>
        /// Linear search that returns the first action with this ID, or null if there is none.
        /// </summary>
        public KAction GetAction(uint nID)
        {
            KAction _Act = m_listAction.Find(Act => Act.ID == nID);
            return _Act;
        }

        /// <summary>
        /// Only the first successful call creates an engine object. Later calls return that object
        /// whatever objType is passed. If the engine result is not OK, m_Object stays null and null
        /// is returned, so a later call tries again.
        /// </summary>
        public KObject NewObject(EnumObjectType objType)
        {
            if (m_Object == null)
            {
                uint nObjID = CommandHelper.AddObject(objType);
                EnumFunResultType nResult = CommandHelper.GetLastFuncResult();
                if (nResult == EnumFunResultType.EFRT_OK)  //创建成功
                {
                    m_Object = KObject.Create(objType, nObjID);
                }
            }
            return m_Object;
        }

        /// <summary>
        /// Returns null if there is no object yet or if the engine fails. The new action records
        /// the object's ID and is appended to the list.
        /// </summary>
        public KAction AddAction(EnumActionType _ActionType, bool bPreView)
        {
            if (m_Object == null)
                return null;
            uint nActionID = CommandHelper.AddAction(_ActionType, m_Object.ID);
            // The unchecked cast turns -1 into uint.MaxValue, 4294967295, which the engine returns
            // on failure.
            if (nActionID == unchecked((uint)-1))
                return null;
            KAction _Action = KAction.Create(_ActionType, nActionID);
            _Action.ObjectID = m_Object.ID;
            m_listAction.Add(_Action);
            return _Action;
        }

        /// <summary>
        /// IDs that are not found are ignored. The engine record is removed before the local entry.
        /// </summary>
        public void RemoveAction(uint actionID)
        {
            KAction _Act = GetAction(actionID);
            if (_Act != null)
            {
                CommandHelper.RemoveAction(_Act.ID);
                m_listAction.Remove(_Act);
            }
        }

        /// <summary>
        /// Returns the last preview action in list order, or null if there is none. When more than
        /// one exists, a warning with the count is shown, and the last one is still returned.
        /// </summary>
        public KAction GetPreViewAction()
        {
            int nCount = 0;
            KAction _action = null;
            foreach (KAction a in m_listAction)
            {
                if (a.IsPreView)
                {
                    _action = a;
                    nCount++;
                }
            }
            if (nCount > 1)
            {
                string str = String.Format("警告！Element 有{0}个PreViewAction!", nCount);
                MessageBox.Show(str);
            }
            return _action;
        }

        /// <summary>
        /// An ID already in the list is ignored, so adding the same child twice leaves one entry.
        /// The child's private parent field can be written here because both objects are of the
        /// same class.
        /// </summary>
        public void AddChild(KElement _Child)
        {
            uint nChildID = _Child.ID;
            bool bFind = false;
            foreach (uint objID in m_ChildIDs)
            {
                if (objID == nChildID)
                {
                    bFind = true;
                    break;
                }
            }
            if (!bFind)
            {
                m_ChildIDs.Add(nChildID);
                _Child.m_ParentID = this.ID;
            }
        }

        public void RemoveChild(KElement _Child)
        {
            uint nChildID = _Child.ID;
            bool bFind = false;
            foreach (uint objID in m_ChildIDs)
            {
                if (objID == nChildID)
                {
                    bFind = true;
                    break;
                }
            }
            // The child's parent is reset only when the ID was found. Otherwise the child is left
            // untouched.
            if (bFind)
            {
                m_ChildIDs.Remove(nChildID);
                _Child.m_ParentID = uint.MaxValue;
            }
        }

        //----在移除 Element 时解除引擎中的信息
        public void UnInit()
        {
            // Null entries are skipped. The local list is cleared only after every engine removal.
            foreach (KAction action in m_listAction)
            {
                if (action != null)
                {
                    CommandHelper.RemoveAction(action.ID);
                }
            }
            m_listAction.Clear();
            if (m_Object != null)
            {
                CommandHelper.RemoveObject(m_Object.ID);
            }
        }
    }
}
