/*
 * Scene element that pairs one engine object with the list of actions attached to it, and with
 * parent and child links stored as element IDs. NewObject creates the engine object once, and
 * AddAction needs that object to exist before it asks the engine for a new action. RemoveAction
 * and UnInit release actions in the engine before dropping them from the list. Parent links are
 * written on the child by the parent's AddChild and RemoveChild, and the public child-ID and
 * action arrays are fresh copies of the internal lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MovieEngineCLR;

namespace MovieEditor.DataLayer
{
    public class KElement
    {
        uint m_ID;
        KObject m_Object;

        /// <summary>
        /// Name and ToString read through m_Object, so they need NewObject to have succeeded.
        /// </summary>
        public string Name
        {
            get { return m_Object.Name; }
        }
        public uint ParentID
        {
            get { return m_ParentID; }
            set { m_ParentID = value; }
        }
        public uint[] ChildIDs
        {
            get { return m_ChildIDs.ToArray(); }
        }

        public uint ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public KObject MovieObject
        {
            get { return m_Object; }
        }

        public KAction[] Actions
        {
            get { return m_listAction.ToArray(); }
        }

        public int ActionsCount
        {
            get { return m_listAction.Count; }
        }


        /// <summary>
        /// Both GetAction overloads return the first match in insertion order, or null when none
        /// matches.
        /// </summary>
        public KAction GetAction(uint nID)
        {
            return (m_listAction.Find((KAction Act) => { return Act.ID == nID; }));
        }

        public KAction GetAction(Guid guid)
        {
            return (m_listAction.Find((KAction Act) => { return Act.Guid == guid; }));
        }

        public KObject NewObject(EnumObjectType objType)
        {
            // An existing object is returned unchanged; on an engine result other than EFRT_OK,
            // m_Object stays null and null is returned.
            if (m_Object == null)
            {
                uint nObjectID = CommandHelper.AddObject(objType);
                if (CommandHelper.GetLastFuncResult() == EnumFunResultType.EFRT_OK)
                {
                    m_Object = KObject.Create(objType, nObjectID);
                }
            }

            return m_Object;
        }


        public KObject NewObject(EnumObjectType objType, List<KValue> listValue)
        {
            if (m_Object == null)
            {
                uint nObjectID = CommandHelper.AddObject(objType);
                if (CommandHelper.GetLastFuncResult() == EnumFunResultType.EFRT_OK)
                {
                    m_Object = KObject.Create(objType, nObjectID);
                }
            }

            return m_Object;
        }

        public KAction AddAction(EnumActionType _ActionType, Guid guid)
        {
            if (m_Object == null)
                return null;
            
            uint nActionID = CommandHelper.AddAction(_ActionType, m_Object.ID);
            // The engine signals failure with (uint)-1, that is 4294967295; in that case no
            // wrapper is created and null is returned.
            if (nActionID != unchecked((uint)-1))
            {
                KAction newAction = KAction.Create(_ActionType, nActionID, guid);
                newAction.ObjectID = m_Object.ID;
                m_listAction.Add(newAction);
                return newAction;
            }

            return null;
        }

        public void RemoveAction(uint actionID)
        {
            KAction action = this.GetAction(actionID);

            if (action != null)
            {
                // An unknown ID does nothing.
                CommandHelper.RemoveAction(action.ID);
                m_listAction.Remove(action);
            }
        }

        public KAction GetPreViewAction()
        {
            int nPreViewCount = 0;
            KAction PreViewAction = null;
            // If several actions are flagged, the last one in the list is returned after the
            // warning; with none flagged, null is returned.
            foreach (KAction subAction in m_listAction)
            {
                if (subAction.IsPreView)
                {
                    PreViewAction = subAction;
                    ++nPreViewCount;
                }
            }
            if (nPreViewCount > 1)
            {
                MessageBox.Show(String.Format("警告！Element 有{0}个PreViewAction!", nPreViewCount));
            }
            return PreViewAction;
        }

        public void AddChild(KElement _Child)
        {
            uint nChildElementID = _Child.ID;
            bool bRepeat = false;
            // A child already listed is ignored, so its parent ID is not rewritten.
            foreach (uint childid in m_ChildIDs)
            {
                if (childid == nChildElementID)
                {
                    bRepeat = true;
                    break;
                }
            }

            if (bRepeat == false)
            {
                m_ChildIDs.Add(nChildElementID);
                _Child.m_ParentID = this.ID;
            }
        }

        public void RemoveChild(KElement _Child)
        {
            uint nChildElementID = _Child.ID;
            bool bExist = false;
            foreach (uint childid in m_ChildIDs)
            {
                if (childid == nChildElementID)
                {
                    bExist = true;
                    break;
                }
            }

            if (bExist)
            {
                m_ChildIDs.Remove(nChildElementID);
                // The child's parent is reset to the same (uint)-1 sentinel that a new element
                // starts with.
                _Child.m_ParentID = unchecked((uint)-1);
            }
        }

        public void ReorderChild(List<uint> listElementOrder)
        {
            // Stores the caller's list itself, so later changes the caller makes to it change this
            // element's children.
            m_ChildIDs = listElementOrder;
        }


        public void UnInit()
        {

            // Null entries are skipped for the engine call but are still cleared from the list.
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

        public override string ToString()
        {
            return m_Object.Text;
        }

        List<KAction> m_listAction = new List<KAction>();
        uint m_ParentID = unchecked((uint)-1);
        List<uint> m_ChildIDs = new List<uint>();

    }
}
