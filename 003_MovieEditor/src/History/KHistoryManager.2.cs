/*
 * Keeps the editor's undo/redo history as a list of KHistory entries with a cursor, m_nHistoryPos,
 * that points at the last applied entry (-1 when none is applied). As an IView it receives
 * data-change notifications through UpdateView and turns value, action, object, pack and unpack
 * events into entries. Each entry is appended through AddHistory or, while BeginGroup/EndGroup has
 * a group open in m_OperateHistory, collected into that group's child list. Undo and Redo move the
 * cursor and replay entries by calling back into PlotDataManager.Instance, passing this manager as
 * the source. Replaying an add can give an action or object a new ID, so every stored entry naming
 * the old ID is rewritten in place and later steps target the live item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor.History
{
    //#_class_History_Manager_class_01_1# Start
    //<class>
    public class KHistoryManager : IView
    {
        //<function>
        public static KHistoryManager Instance
        {
            // Returns the instance created by the static field initializer; the constructor is
            // public, so other instances can be made, but each has its own lists and cursor.
            get
            {
                return s_historyManager;
            }
        }
        //</function>
        //<function>
        public bool Enable
        {
            // Gates recording only: UpdateView and AddHistory return early when it is false, while
            // Undo, Redo, ClearHistory and BeginGroup do not check it.
            get
            {
                return m_bEnable;
            }
            set
            {
                m_bEnable = value; 
            }
        }
        //</function>
        //<function>
        public int MaxHistoryLen
        {
            get
            {
                return m_maxHistoryLen;
            }
            // Setting a smaller limit does not trim the list at once; the next AddHistory removes
            // the oldest entries until the new one fits.
            set
            {
                m_maxHistoryLen = value;
            }
        }
        //</function>
        //<function>
        public void AddFilterObj(uint uEleID, uint uObjID)
        {
            // Element and object IDs go into separate lists, each ID at most once; the element
            // list silences action, object, pack and unpack events for that element, while the
            // object list silences only value changes on objects.
            if (m_listFilterElement.Contains(uEleID) == false)
            {
                m_listFilterElement.Add(uEleID);
            }
            if (m_listFilterObj.Contains(uObjID) == false)
            {
                m_listFilterObj.Add(uObjID);
            }
        }
        //</function>
        //<function>
        public void AddFilterPropertyType(EnumPropertyType eType)
        {
            // A filtered property type blocks value-change entries for every instance type, not
            // only objects.
            if (m_listFilterProType.Contains(eType) == false)
            {
                m_listFilterProType.Add(eType);
            }
        }
        //</function>
        //<function>
        public void RemoveFilterObj(uint uEleID, uint uObjID)
        {
            // List.Remove drops the first match and does nothing when the ID is absent; the
            // element and object IDs are removed independently of each other.
            m_listFilterElement.Remove(uEleID);
            m_listFilterObj.Remove(uObjID);
        }
        //</function>
        //<function>
        public void RemoveFilterPropertyType(EnumPropertyType eType)
        {
            // Has no effect when the type was never added.
            m_listFilterProType.Remove(eType);
        }
        //</function>
        #region IView 成员
        /// <summary>
        /// 刷新视图
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        //<function>
        public void UpdateView(Object pSender, PlotEventArg e)
        {
            // Any exception raised while recording is caught here and shown in a message box
            // instead of reaching the code that broadcast the event.
            try
            {
                if (m_bEnable == false)
                {
                    return;
                }

                // Events whose sender is this manager are dropped; AddHistory, Undo and Redo
                // broadcast with this as sender, and the replay calls into PlotDataManager pass
                // this as well.
                if (pSender == this)
                {
                    return;
                }

                // Only the seven data-editing events create entries; full-screen, edit-state and
                // unknown event IDs fall through with no effect.
                switch (e.EventId)
                {
                    case ViewEventId.ValueChanged:
                        OnValueChanged(e);
                        break;
                    case ViewEventId.ActionAdded:
                        OnActionAdded(e);
                        break;
                    case ViewEventId.ActionRemoved:
                        OnActionRemoved(e);
                        break;
                    case ViewEventId.ObjectAdded:
                        OnObjectAdded(e);
                        break;
                    case ViewEventId.ObjectRemoved:
                        OnObjectRemoved(e);
                        break;
                    case ViewEventId.PackObj:
                        OnObjectPack(e);
                        break;
                    case ViewEventId.UnPackObj:
                        OnObjectUnPack(e);
                        break;
                    case ViewEventId.FullScreen:
                        break;
                    case ViewEventId.ExitFullScreen:
                        break;
                    case ViewEventId.EditStateChanged:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::UpdateView :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        public List<string> UndoHistoryNames
        {
            get
            {
                // Names run from the cursor back to the oldest entry, so the most recently applied
                // step comes first; with the cursor at -1 the loop body never runs and the list is
                // empty.
                List<string> strNames = new List<string>();

                // The walk is skipped if the cursor is not below the list count.
                if (m_nHistoryPos < m_listHistory.Count)
                {
                    for (int i = m_nHistoryPos; i >= 0; i--)
                    {
                        KHistory info = m_listHistory[i];
                        strNames.Add(info.HistoryName);
                    }
                }

                return strNames;
            }
        }

        public List<string> RedoHistoryNames
        {
            get
            {
                // Names of the entries after the cursor, in the order Redo would replay them;
                // empty when the cursor is on the last entry.
                List<string> strNames = new List<string>();

                for (int i = m_nHistoryPos + 1; i < m_listHistory.Count; i++)
                {
                    KHistory info = m_listHistory[i];
                    strNames.Add(info.HistoryName);
                }
                return strNames;
            }
        }

        /// <summary>
        /// Index of the last applied entry; -1 means Undo has nothing left and entry 0 is the next
        /// one Redo replays.
        /// </summary>
        public int HistoryPosition
        {
            get
            {
                return m_nHistoryPos;
            }
        }
        #endregion

        //<function>
        public void AddHistory(KHistory history)
        {
            // Disabled recording drops the entry, including a finished group passed in by
            // EndGroup.
            if (m_bEnable == false)
            {
                return;
            }
            
            // Adding after one or more undos discards the undone tail: with 5 entries and the
            // cursor at 2, entries 4 and 3 are removed from the end, leaving 3 entries, so Redo
            // has nothing left.
            int nCount = 0;
            while ((nCount = m_listHistory.Count) > m_nHistoryPos + 1)
            {
                KHistory endInfo = m_listHistory[nCount-1];
                m_listHistory.Remove(endInfo);
            }

            
            // With the default limit of 50 and the cursor at 49 (50 entries), one pass removes
            // entry 0 and moves the cursor to 48; after the add below the cursor is 49 again, so
            // the list holds at most MaxHistoryLen entries.
            while (m_nHistoryPos >= m_maxHistoryLen-1)//如果达到上限就删除最初的数据,因为删除该元素之前需要访问它的位置信息，所以必须先执行这个操作
            {
                KHistory info = m_listHistory[0];
                m_listHistory.Remove(info);
                m_nHistoryPos--;

            }

            // The new entry becomes the last applied one, and all views are then told the history
            // changed, with this manager as sender.
            m_listHistory.Add(history);
            m_nHistoryPos++;
            //更新视图
            PlotEventArg e = new PlotEventArg(ViewEventId.HistoryChanged);
            PlotDataManager.Instance.UpdateAllView(this, e);
            
        }
        //</function>
        //<function>
        public bool Redo(int n)
        {
            // While set, BeginGroup and EndGroup ignore calls made during the replay.
            m_bInUnDoOrReDo = true;
            for (int i = 0; i < n; i++)
            {
                KHistory history = null;
                // Redo advances the cursor before applying, so the entry replayed is the one just
                // after the last applied one.
                if (m_nHistoryPos < m_listHistory.Count - 1)
                {
                    m_nHistoryPos++;
                    history = m_listHistory[m_nHistoryPos];
                }
                else
                {
                    // When fewer than n entries remain, the ones already replayed in this call
                    // stay applied and the method returns false without the HistoryChanged
                    // broadcast.
                    m_bInUnDoOrReDo = false;
                    return false;
                }

                // Each entry is replayed forward (bUndo false): the new value is written again,
                // the item is added or removed again, or the pack or unpack is repeated.
                switch (history.OperationType)
                {
                    case EDIT_OPERATION.CHANGED_VALUE:
                        DoChangedValueHistory(history,false);
                        break;
                    case EDIT_OPERATION.ADD_ACTION:
                        DoAddActionHistory(history,false);
                        break;
                    case EDIT_OPERATION.DEL_ACTION:
                        DoRemoveActionHistory(history,false);
                        break;
                    case EDIT_OPERATION.ADD_OBJECT:
                        DoAddObjectHistory(history, false);
                        break;
                    case EDIT_OPERATION.DEL_OBJECT:
                        DoRemvoeObjectHistory(history, false);
                        break;
                    case EDIT_OPERATION.PACK_OBJECT:
                        DoPackObjectHistory(history, false);
                        break;
                    case EDIT_OPERATION.UNPACK_OBJECT:
                        DoUnPackObjectHistory(history, false);
                        break;
                    case EDIT_OPERATION.GROUP:
                        DoGroupHistory(history, false);
                        break;
                    default:
                        break;
                }
            }
            //更新视图
            PlotEventArg e = new PlotEventArg(ViewEventId.HistoryChanged);
            // With n of 0 the loop is skipped and the call still broadcasts and returns true.
            PlotDataManager.Instance.UpdateAllView(this, e);
            m_bInUnDoOrReDo = false;
            return true;
        }
        //</function>
        //<function>
        public bool Undo(int n)
        {
            // Undo mirrors Redo: it applies the entry at the cursor and then steps back, so
            // Undo(1) followed by Redo(1) replays the same entry.
            m_bInUnDoOrReDo = true;
            for (int i = 0; i < n; i++)
            {
                KHistory history = null;
                if (m_nHistoryPos >= 0)
                {
                    history = m_listHistory[m_nHistoryPos];
                    m_nHistoryPos--;
                }
                else
                {
                    // Running out before n steps keeps the earlier undos applied and returns false
                    // without the broadcast.
                    m_bInUnDoOrReDo = false;
                    return false;
                }
                // Same dispatch as Redo with bUndo true, so each handler performs the inverse of
                // the recorded operation; an unknown type only moves the cursor.
                switch (history.OperationType)
                {
                    case EDIT_OPERATION.CHANGED_VALUE:
                        DoChangedValueHistory(history, true);
                        break;
                    case EDIT_OPERATION.ADD_ACTION:
                        DoAddActionHistory(history, true);
                        break;
                    case EDIT_OPERATION.DEL_ACTION:
                        DoRemoveActionHistory(history, true);
                        break;
                    case EDIT_OPERATION.ADD_OBJECT:
                        DoAddObjectHistory(history, true);
                        break;
                    case EDIT_OPERATION.DEL_OBJECT:
                        DoRemvoeObjectHistory(history, true);
                        break;
                    case EDIT_OPERATION.PACK_OBJECT:
                        DoPackObjectHistory(history, true);
                        break;
                    case EDIT_OPERATION.UNPACK_OBJECT:
                        DoUnPackObjectHistory(history, true);
                        break;
                    case EDIT_OPERATION.GROUP:
                        DoGroupHistory(history, true);
                        break;
                    default:
                        break;
                }
            }
            //更新视图
            PlotEventArg e = new PlotEventArg(ViewEventId.HistoryChanged);
            PlotDataManager.Instance.UpdateAllView(this, e);
            m_bInUnDoOrReDo = false;
            return true;
        }
        //</function>
        //<function>
        public bool ClearHistory()
        {
            // Resets the cursor together with the list; an open group in m_OperateHistory is kept
            // and no HistoryChanged broadcast is sent.
            m_nHistoryPos = -1;
            m_listHistory.Clear();
            return true;
        }
        //</function>
        //<function>
        private void DoChangedValueHistory(KHistory history,bool bUndo)
        {
            try
            {
                // The type check makes the handler return quietly when given an entry of another
                // kind.
                if (history.OperationType != EDIT_OPERATION.CHANGED_VALUE)
                {
                    return;
                }
                ValueChangedParam value = history.Value as ValueChangedParam;

                object objValueTemp = null;
                // Undo writes back the value from before the change, Redo the value after it.
                if (bUndo)
                {
                    objValueTemp = value.oldValue;
                }
                else
                {
                    objValueTemp = value.newValue;
                }
            
                // The instance type picks the PlotDataManager setter; the plot-level setter takes
                // no ID, and any other instance type changes nothing.
                if (value.instanceType == EnumInstanceType.EIT_Object)
                {
                    PlotDataManager.Instance.ChangeObjectValue(this, value.id, value.propertyType, objValueTemp,true);
                }
                else if (value.instanceType == EnumInstanceType.EIT_Action)
                {
                    PlotDataManager.Instance.ChangeActionValue(this, value.id, value.propertyType, objValueTemp, true, false);                
                }
                else if(value.instanceType == EnumInstanceType.EIT_Plot)
                {
                    PlotDataManager.Instance.ChangePlotValue(this, value.propertyType, objValueTemp, true);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::DoChangedValueHistory :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// Undoing an add removes the action by its recorded ID; redoing it creates the action
        /// again from the stored element, type, values and preview flag.
        /// </summary>
        private void DoAddActionHistory(KHistory history, bool bUndo)
        {
            try
            {
                if (history.OperationType != EDIT_OPERATION.ADD_ACTION)
                {
                    return;
                }
                ActionParam action = history.Value as ActionParam;
                if (bUndo)
                {
                    PlotDataManager.Instance.RemoveAction(action.actionId,this);
                }
                else
                {
                    KAction actionNew = PlotDataManager.Instance.AddAction(action.elementId, action.actionType, action.listValue,action.bPreView, this, true);
                    // AddAction returns a new KAction whose ID can differ from the recorded one;
                    // if recorded ID 7 comes back as 12, every stored entry naming action 7, this
                    // one included, is changed to 12 so later steps find it.
                    uint id1 = action.actionId;
                    uint id2 = actionNew.ID;
                    ChangedActionIdInHistoryList(id1, id2);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::DoAddActionHistory :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// The inverse of DoAddActionHistory: undo re-creates the deleted action and remaps its ID,
        /// redo deletes it again by the recorded ID.
        /// </summary>
        private void DoRemoveActionHistory(KHistory history, bool bUndo)
        {
            try
            {
                if (history.OperationType != EDIT_OPERATION.DEL_ACTION)
                {
                    return;
                }
                ActionParam action = history.Value as ActionParam;
                if (bUndo)
                {
                    KAction actionNew = PlotDataManager.Instance.AddAction(action.elementId, action.actionType, action.listValue, action.bPreView, this, true);
                    uint id1 = action.actionId;
                    uint id2 = actionNew.ID;

                    ChangedActionIdInHistoryList(id1, id2);
                }
                else
                {
                    PlotDataManager.Instance.RemoveAction(action.actionId,this);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::DoAddActionHistory :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// Undo removes the whole element by its element ID; redo rebuilds the element and then its
        /// actions.
        /// </summary>
        private void DoAddObjectHistory(KHistory history,bool bUndo)
        {
            try
            {
                if (history.OperationType != EDIT_OPERATION.ADD_OBJECT)
                {
                    return;
                }
                ObjectParam pObj = history.Value as ObjectParam;
                if (bUndo)
                {
                    PlotDataManager.Instance.RemoveElement(pObj.elementId,this, true);                    
                }
                else
                {
                    
                    uint uOldObjID = pObj.objId;
                    // The element is built from the result of Clone with listAction set to null,
                    // and the stored actions are then added one by one so each new action ID can
                    // be captured and remapped.
                    ObjectParam objParam = pObj.Clone();
                    objParam.listAction = null;
                    KElement element = PlotDataManager.Instance.AddNewElementById(pObj.elementId, objParam, this);
                    uint uNewObjID = element.MovieObject.ID;
                    foreach (ActionParam action in pObj.listAction)
                    {
                        // The stored action is pointed at the element that now exists before it is
                        // re-added; this changes the recorded ActionParam itself.
                        action.elementId = element.ID;
                        KAction actionNew = PlotDataManager.Instance.AddAction(element.ID, action.actionType, action.listValue, action.bPreView,this, true);
                        uint id1 = action.actionId;
                        uint id2 = actionNew.ID;
                        ChangedActionIdInHistoryList(id1, id2);
                    }
                    // The object ID is remapped only after all actions are back, updating
                    // value-change and object entries that named the old object.
                    ChangedObjIdInHistoryList(uOldObjID, uNewObjID);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::DoAddObjectHistory :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }
        /// <summary>
        /// Mirror of DoAddObjectHistory: undo rebuilds the deleted element with its actions and
        /// remaps IDs, redo removes the element again.
        /// </summary>
        private void DoRemvoeObjectHistory(KHistory history, bool bUndo)
        {
            try
            {
                if (history.OperationType != EDIT_OPERATION.DEL_OBJECT)
                {
                    return;
                }
                ObjectParam pObj = history.Value as ObjectParam;
                if (bUndo)
                {
                    uint uOldObjID = pObj.objId;
                    ObjectParam objParam = pObj.Clone();
                    objParam.listAction = null;
                    KElement element = PlotDataManager.Instance.AddNewElementById(pObj.elementId, objParam, this);
                    uint uNewObjID = element.MovieObject.ID;
                    foreach (ActionParam action in pObj.listAction)
                    {
                        action.elementId = element.ID;
                        KAction actionNew = PlotDataManager.Instance.AddAction(element.ID, action.actionType, action.listValue, action.bPreView, this, true);
                        uint id1 = action.actionId;
                        uint id2 = actionNew.ID;

                        ChangedActionIdInHistoryList(id1, id2);
                    }
                    ChangedObjIdInHistoryList(uOldObjID, uNewObjID);
                }
                else
                {
                    PlotDataManager.Instance.RemoveElement(pObj.elementId, this,true);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::DoAddObjectHistory :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }
        /// <summary>
        /// Undo of a pack calls UnPackObject with the same parent, child and flag; redo packs the
        /// pair again.
        /// </summary>
        private void DoPackObjectHistory(KHistory history, bool bUndo)
        {
            try
            {
                if (history.OperationType != EDIT_OPERATION.PACK_OBJECT)
                {
                    return;
                }
                KPackDataHistory packData = history.Value as KPackDataHistory;
                if(bUndo)
                {
                    PlotDataManager.Instance.UnPackObject(this,packData.PackInfo.ParentElementID, packData.PackInfo.ChildElementID, packData.bSpaceTurn,true);
                }
                else
                {
                    PlotDataManager.Instance.PackObject(this,packData.PackInfo.ParentElementID, packData.PackInfo.ChildElementID, packData.bSpaceTurn,true);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::DoPackObjectHistory :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// Reverse pairing of DoPackObjectHistory: undo packs the parent and child again, redo
        /// unpacks them.
        /// </summary>
        private void DoUnPackObjectHistory(KHistory history, bool bUndo)
        {
            try
            {
                if (history.OperationType != EDIT_OPERATION.UNPACK_OBJECT)
                {
                    return;
                }
                KPackDataHistory packData = history.Value as KPackDataHistory;
                uint packParentElementId = packData.PackInfo.ParentElementID;
                uint packChildElementId = packData.PackInfo.ChildElementID;
                if (bUndo)
                {
                    PlotDataManager.Instance.PackObject(this, packParentElementId, packChildElementId, packData.bSpaceTurn,true);
                }
                else
                {
                    PlotDataManager.Instance.UnPackObject(this, packParentElementId, packChildElementId, packData.bSpaceTurn,true);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::DoUnPackObjectHistory :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// Runs a group's children in recorded order for redo and in reverse for undo, so later
        /// steps are undone before the ones before them; nested groups recurse with the same
        /// direction.
        /// </summary>
        private void DoGroupHistory(KHistory history, bool bUndo)
        {
            try
            {
                // Reversing a new list built from an array leaves the stored child order intact
                // for the next replay.
                KHistory[] arrayHistory = (history.Value as List<KHistory>).ToArray();
                List < KHistory > listHistory = new List<KHistory>(arrayHistory);
                if (bUndo)
                {
                    listHistory.Reverse();
                }
                foreach (KHistory Undohistory in listHistory)
                {
                    // Unlike the top-level dispatch there is no default branch; children of an
                    // unknown type are skipped.
                    switch (Undohistory.OperationType)
                    {
                        case EDIT_OPERATION.CHANGED_VALUE:
                            DoChangedValueHistory(Undohistory, bUndo);
                            break;
                        case EDIT_OPERATION.ADD_ACTION:
                            DoAddActionHistory(Undohistory, bUndo);
                            break;
                        case EDIT_OPERATION.DEL_ACTION:
                            DoRemoveActionHistory(Undohistory, bUndo);
                            break;
                        case EDIT_OPERATION.ADD_OBJECT:
                            DoAddObjectHistory(Undohistory, bUndo);
                            break;
                        case EDIT_OPERATION.DEL_OBJECT:
                            DoRemvoeObjectHistory(Undohistory, bUndo);
                            break;
                        case EDIT_OPERATION.PACK_OBJECT:
                            DoPackObjectHistory(Undohistory, bUndo);
                            break;
                        case EDIT_OPERATION.UNPACK_OBJECT:
                            DoUnPackObjectHistory(Undohistory, bUndo);
                            break;
                        case EDIT_OPERATION.GROUP:
                            DoGroupHistory(Undohistory, bUndo);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::DoGroupHistory :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// Builds a CHANGED_VALUE entry from the event's ValueChangedParam unless a filter matches.
        /// </summary>
        private void OnValueChanged(PlotEventArg e)
        {
            try
            {
                // Payloads of any other type are ignored.
                if (e.Param2 is ValueChangedParam)
                {
                    ValueChangedParam value = e.Param2 as ValueChangedParam;

                    // The object filter applies only to object instances; action or plot changes
                    // carrying the same ID are still recorded.
                    if (value.instanceType == EnumInstanceType.EIT_Object && m_listFilterObj.Contains(value.id))
                    {
                        return;
                    }
                    
                    if (m_listFilterProType.Contains(value.propertyType))
                    {
                        return;
                    }
                    KHistory history = new KHistory();
                    // For object 3 the name becomes "Modify  EIT_Object3 " followed by the
                    // property type's enum name.
                    string strInfo = value.instanceType.ToString() + value.id.ToString() + " " + value.propertyType.ToString();
                    history.HistoryName = "Modify  " + strInfo;
                    history.OperationType = EDIT_OPERATION.CHANGED_VALUE;
                    // The event's ValueChangedParam is stored by reference, so the ID remapping
                    // methods later update this same object.
                    history.Value = value;
                    // While a group is open the entry goes into that group's child list and
                    // reaches the main list only when the outermost EndGroup calls AddHistory;
                    // otherwise it is added now, discarding any redo tail.
                    if (m_OperateHistory != null)
                    {
                        List < KHistory > historyList = m_OperateHistory.Value as List<KHistory>;
                        historyList.Add(history);
                    }
                    else
                    {
                        AddHistory(history);
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistory::OnValueChanged :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }
        /// <summary>
        /// Records an action creation; the element filter is checked against the action's owning
        /// element, not the action ID.
        /// </summary>
        private void OnActionAdded(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ActionParam)
                {
                    ActionParam value = e.Param2 as ActionParam;
                    if (m_listFilterElement.Contains(value.elementId))
                    {
                        return;
                    }
                    string strInfo = value.actionType.ToString() + value.actionId.ToString();
                    KHistory history = new KHistory();
                    history.HistoryName = "Add  " + strInfo;
                    history.OperationType = EDIT_OPERATION.ADD_ACTION;
                    history.Value = value;
                    if (m_OperateHistory != null)
                    {
                        List<KHistory> historyList = m_OperateHistory.Value as List<KHistory>;
                        historyList.Add(history);
                    }
                    else
                    {
                        AddHistory(history);
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistoryManager::OnActionAdded :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }
        /// <summary>
        /// Same as OnActionAdded but recorded as DEL_ACTION, so undo re-creates the action from the
        /// stored parameters.
        /// </summary>
        private void OnActionRemoved(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ActionParam)
                {
                    ActionParam value = e.Param2 as ActionParam;

                    if (m_listFilterElement.Contains(value.elementId))
                    {
                        return;
                    }

                    KHistory history = new KHistory();
                    string strInfo = value.actionType.ToString() + value.actionId.ToString();
                    history.HistoryName = "Delete  " + strInfo;
                    history.OperationType = EDIT_OPERATION.DEL_ACTION;
                    history.Value = value;
                    if (m_OperateHistory != null)
                    {
                        List<KHistory> historyList = m_OperateHistory.Value as List<KHistory>;
                        historyList.Add(history);
                    }
                    else
                    {                        
                        AddHistory(history);
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistoryManager::OnActionRemoved :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// Records an object creation; the stored ObjectParam keeps its action list, which the
        /// object handlers use when they rebuild the element.
        /// </summary>
        private void OnObjectAdded(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ObjectParam)
                {
                    // The direct cast cannot fail here because of the type test above.
                    ObjectParam value = (ObjectParam)e.Param2;
                    if (m_listFilterElement.Contains(value.elementId))
                    {
                        return;
                    }
                    KHistory history = new KHistory();
                    string strInfo = value.obectType.ToString() + value.objId.ToString();
                    history.HistoryName = "Add  " + strInfo;
                    history.OperationType = EDIT_OPERATION.ADD_OBJECT;
                    history.Value = value;
                    if (m_OperateHistory != null)
                    {
                        List<KHistory> historyList = m_OperateHistory.Value as List<KHistory>;
                        historyList.Add(history);
                    }
                    else
                    {
                        AddHistory(history);
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistoryManager::OnObjectRemoved :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// Records an object deletion as DEL_OBJECT; undoing it rebuilds the element and its
        /// actions from this stored parameter.
        /// </summary>
        private void OnObjectRemoved(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ObjectParam)
                {
                    ObjectParam value = (ObjectParam)e.Param2;

                    if (m_listFilterElement.Contains(value.elementId))
                    {
                        return;
                    }

                    string strInfo = value.obectType.ToString() + value.objId.ToString();
                    KHistory history = new KHistory();
                    history.HistoryName = "Delete  " + strInfo;
                    history.OperationType = EDIT_OPERATION.DEL_OBJECT;
                    history.Value = value;
                    if (m_OperateHistory != null)
                    {
                        List<KHistory> historyList = m_OperateHistory.Value as List<KHistory>;
                        historyList.Add(history);
                    }
                    else
                    {                        
                        AddHistory(history);
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistoryManager::OnObjectRemoved :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        
        /// <summary>
        /// Records a pack; Param1 carries the parent and child element IDs, and Param2 must hold a
        /// boxed bool, which is replayed unchanged.
        /// </summary>
        private void OnObjectPack(PlotEventArg e)
        {
            try
            {
                KObjecPackInfo objInfo = e.Param1 as KObjecPackInfo;
                
                // The entry is skipped if either side of the pack is a filtered element.
                if (m_listFilterElement.Contains(objInfo.ParentElementID) || m_listFilterElement.Contains(objInfo.ChildElementID))
                {
                    return;
                }

                KPackDataHistory packData = new KPackDataHistory();
                packData.PackInfo = objInfo;
                // A null or non-bool Param2 throws here, and the catch below shows the message.
                packData.bSpaceTurn = (bool)e.Param2;
                string strInfo = packData.PackInfo.ParentElementID.ToString() + "," + packData.PackInfo.ChildElementID.ToString();
                KHistory history = new KHistory();
                history.HistoryName = "PackObject  " + strInfo;
                history.OperationType = EDIT_OPERATION.PACK_OBJECT;
                history.Value = packData;
                if (m_OperateHistory != null)
                {
                    List<KHistory> historyList = m_OperateHistory.Value as List<KHistory>;
                    historyList.Add(history);
                }
                else
                {
                    AddHistory(history);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistoryManager::OnObjectPack :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }
        /// <summary>
        /// Same payload as OnObjectPack, recorded as UNPACK_OBJECT so undo packs the pair again.
        /// </summary>
        private void OnObjectUnPack(PlotEventArg e)
        {
            try
            {
                KObjecPackInfo objInfo = e.Param1 as KObjecPackInfo;

                if (m_listFilterElement.Contains(objInfo.ParentElementID) || m_listFilterElement.Contains(objInfo.ChildElementID))
                {
                    return;
                }

                KPackDataHistory packData = new KPackDataHistory();
                packData.PackInfo = objInfo;
                packData.bSpaceTurn = (bool)e.Param2;
                KObjecPackInfo objChildToParentInfo = new KObjecPackInfo();
                string strInfo = packData.PackInfo.ParentElementID.ToString() + "," + packData.PackInfo.ChildElementID.ToString();
                KHistory history = new KHistory();
                history.HistoryName = "UnPackObject  " + strInfo;
                history.OperationType = EDIT_OPERATION.UNPACK_OBJECT;
                history.Value = packData;
                if (m_OperateHistory != null)
                {
                    List<KHistory> historyList = m_OperateHistory.Value as List<KHistory>;
                    historyList.Add(history);
                }
                else
                {
                    AddHistory(history);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistoryManager::OnUnObjectPack :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// 操作成功所带来的动作id的变化所影响的历史操作列表
        /// </summary>
        /// <param name="OldActionId"></param>
        /// <param name="newActionId"></param>
        private void ChangedActionIdInHistoryList(uint OldActionId, uint newActionId)
        {
            // Walks every entry in the main list, applied or undone, and rewrites the action ID in
            // value changes on actions, in action add/delete entries and in actions stored inside
            // object entries; groups go to the recursive helper.
            foreach (KHistory history in m_listHistory)
            {
                // Value changes on objects or the plot keep their IDs even when they equal
                // OldActionId.
                if (history.OperationType == EDIT_OPERATION.CHANGED_VALUE)
                {
                    ValueChangedParam value = history.Value as ValueChangedParam;
                    if (value.instanceType == EnumInstanceType.EIT_Action && value.id == OldActionId)
                    {
                        value.id = newActionId;
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.ADD_ACTION ||history.OperationType == EDIT_OPERATION.DEL_ACTION)
                {
                    ActionParam actionValue = history.Value as ActionParam;

                    if (actionValue.actionId == OldActionId)
                    {
                        actionValue.actionId = newActionId;
                    }
                }
                else if(history.OperationType == EDIT_OPERATION.ADD_OBJECT || history.OperationType == EDIT_OPERATION.DEL_OBJECT)
                {
                    ObjectParam objectParam = history.Value as ObjectParam;
                    foreach (ActionParam action in objectParam.listAction)
                    {
                        if (action.actionId == OldActionId)
                        {
                            action.actionId = newActionId;
                        }
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.GROUP)
                {
                    ChangedActionIdInHistoryGroup(history, OldActionId, newActionId);
                }
            }
        }
        /// <summary>
        /// 一个操作组合中操作成功所带来的动作id的变化所影响的历史操作列表
        /// </summary>
        /// <param name="History"></param>
        /// <param name="OldActionId"></param>
        /// <param name="newActionId"></param>
        private void ChangedActionIdInHistoryGroup(KHistory History, uint OldActionId, uint newActionId)
        {
            // Applies the same rewrite to one group's child list, recursing into nested groups at
            // any depth.
            List<KHistory> historyList = History.Value as List<KHistory>;
            foreach (KHistory history in historyList)
            {
                if (history.OperationType == EDIT_OPERATION.CHANGED_VALUE)
                {
                    ValueChangedParam value = history.Value as ValueChangedParam;
                    if (value.instanceType == EnumInstanceType.EIT_Action && value.id == OldActionId)
                    {
                        value.id = newActionId;
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.ADD_ACTION || history.OperationType == EDIT_OPERATION.DEL_ACTION)
                {
                    ActionParam actionValue = history.Value as ActionParam;

                    if (actionValue.actionId == OldActionId)
                    {
                        actionValue.actionId = newActionId;
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.ADD_OBJECT || history.OperationType == EDIT_OPERATION.DEL_OBJECT)
                {
                    ObjectParam objectParam = history.Value as ObjectParam;
                    foreach (ActionParam action in objectParam.listAction)
                    {
                        if (action.actionId == OldActionId)
                        {
                            action.actionId = newActionId;
                        }
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.GROUP)
                {
                    ChangedActionIdInHistoryGroup(history, OldActionId, newActionId);
                }
            }
        }

        /// <summary>
        /// 操作成功所带来的对象id的变化所影响的列表
        /// </summary>
        /// <param name="OldObjId"></param>
        /// <param name="newObjId"></param>
        private void ChangedObjIdInHistoryList(uint OldObjId, uint newObjId)
        {
            // Object IDs are looked for only in value changes on objects and in object add/delete
            // entries, so action entries are not visited; groups recurse through
            // ChangeObjIDInHistoryGroup.
            foreach (KHistory history in m_listHistory)
            {
                if (history.OperationType == EDIT_OPERATION.CHANGED_VALUE)
                {
                    ValueChangedParam value = history.Value as ValueChangedParam;
                    if (value.instanceType == EnumInstanceType.EIT_Object && value.id == OldObjId)
                    {
                        value.id = newObjId;
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.ADD_OBJECT ||history.OperationType == EDIT_OPERATION.DEL_OBJECT)
                {
                    ObjectParam objValue = history.Value as ObjectParam;
                    if (objValue.objId == OldObjId)
                    {
                        objValue.objId = newObjId;
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.GROUP)
                {
                    ChangeObjIDInHistoryGroup(history,OldObjId,newObjId);
                }
            }
        }
        /// <summary>
        /// 操作成功所带来的对象id的变化所影响的组合操作列表
        /// </summary>
        /// <param name="History"></param>
        /// <param name="OldObjId"></param>
        /// <param name="newObjId"></param>
        private void ChangeObjIDInHistoryGroup(KHistory History, uint OldObjId, uint newObjId)
        {
            // Same rewrite inside one group's child list, recursing for nested groups.
            List<KHistory> historyList = History.Value as List<KHistory>;
            foreach (KHistory history in historyList)
            {
                if (history.OperationType == EDIT_OPERATION.CHANGED_VALUE)
                {
                    ValueChangedParam value = history.Value as ValueChangedParam;
                    if (value.instanceType == EnumInstanceType.EIT_Object && value.id == OldObjId)
                    {
                        value.id = newObjId;
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.ADD_OBJECT || history.OperationType == EDIT_OPERATION.DEL_OBJECT)
                {
                    ObjectParam objValue = history.Value as ObjectParam;
                    if (objValue.objId == OldObjId)
                    {
                        objValue.objId = newObjId;
                    }
                }
                else if (history.OperationType == EDIT_OPERATION.GROUP)
                {
                    ChangeObjIDInHistoryGroup(history, OldObjId, newObjId);
                }
            }
        }

        #region 操作组合
        /// <summary>
        /// 开始添加组合操作该方法必须和方法EndGroup同时使用，放在操作之前
        /// </summary>
        public void BeginGroup(string strHistoryName)
        {
            try
            {
                // Ignored during Undo or Redo so replayed operations open no groups; EndGroup
                // checks the same flag, so the calls stay paired.
                if (m_bInUnDoOrReDo)
                {
                    return;
                }
                KHistory history = new KHistory();
                history.HistoryName = strHistoryName;
                history.OperationType = EDIT_OPERATION.GROUP;
                history.Value = new List<KHistory>();
                // A group opened while another is open records that one as Parent and becomes
                // current, forming a stack: BeginGroup A, BeginGroup B, EndGroup, EndGroup puts B
                // inside A and then commits A.
                if (m_OperateHistory != null)
                {
                    history.Parent = m_OperateHistory;
                    m_OperateHistory = history;
                }
                else
                {
                    m_OperateHistory = history;
                }
            }
            catch(Exception ex)
            {
                string strInfo = "KHistoryManager::BeginGroup :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }
        /// <summary>
        /// 结束添加组合操作该方法必须和方法BeginGroup同时使用，放在操作之后
        /// </summary>
        public void EndGroup()
        {
            try
            {
                if (m_bInUnDoOrReDo)
                {
                    return;
                }
                // EndGroup with no open group does nothing.
                if (m_OperateHistory == null)
                {
                    return;
                }
                // Only the outermost group reaches the main list, even when it has no children; if
                // recording is disabled AddHistory drops it, but the open group is cleared either
                // way.
                if (m_OperateHistory.Parent == null)
                {
                    AddHistory(m_OperateHistory);
                    m_OperateHistory = null;
                }
                else
                {
                    // An inner group is appended to its parent's child list, and the parent
                    // becomes the current group again.
                    KHistory Child = m_OperateHistory;
                    m_OperateHistory = Child.Parent;
                    List<KHistory> parentList = m_OperateHistory.Value as List<KHistory>;
                    parentList.Add(Child);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KHistoryManager::EndGroup :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }
        #endregion
        #region 属性变量

        //当前历史的位置
        private int m_nHistoryPos = -1;
        //保存最大历史数量，目前默认为50个
        private int m_maxHistoryLen = 50;
        //历史队列
        private List<KHistory> m_listHistory = new List<KHistory>();
        //过滤对象
        private List<uint> m_listFilterObj = new List<uint>();
        //过滤元素
        private List<uint> m_listFilterElement = new List<uint>();
        //过滤属性类型
        private List<EnumPropertyType> m_listFilterProType = new List<EnumPropertyType>();

        //记录操作操作历史,如果为NULL表示，操作没有历史
        //如果不为NULL表示，表示当前正在进行多次编辑操作，这时候出现的操作必须存放在m_OperateHistory对应的List<KHistory>列表中，
        //当多次操作完成后，生成新的同一的操作历史记录，并置空m_OperateHistory
        private KHistory m_OperateHistory = null;
        /// <summary>
        /// True only while Undo or Redo runs; the recording handlers reached from UpdateView do not
        /// check it.
        /// </summary>
        private bool m_bInUnDoOrReDo = false;
        /// <summary>
        /// Recording stays off until Enable is set to true.
        /// </summary>
        private bool m_bEnable = false;
        #endregion
        public KHistoryManager()
        {
        }

        /// <summary>
        /// Created when the type is initialized and returned by Instance.
        /// </summary>
        static private KHistoryManager s_historyManager = new KHistoryManager();
    }
    //</class>
    //#_class_History_Manager_class_01_1# End
}
