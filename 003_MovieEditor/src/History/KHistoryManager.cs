/*
 * Keeps an undo/redo history for the plot editor's data edits. As a registered view, it receives
 * change events through UpdateView. Each event becomes a KHistory entry that goes either into the
 * group currently being built or into the main list. Undo and Redo move a cursor through that list
 * and replay each entry by calling PlotDataManager with the old or new state. Re-creating an
 * object or action yields a fresh ID, so the stored entries are rewritten to carry it. Recording
 * only happens after Enable is set, and events sent by the manager itself are never recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MovieEditor.DataLayer;
using System.Windows.Forms;
namespace MovieEditor.History
{
		/// <summary>
		/// A single shared instance, reached through Instance, holds every list and the cursor.
		/// Undo and Redo read the same state that the event handlers write.
		/// </summary>
		public class KHistoryManager : IView
		{
				/// <summary>
				/// Handler for history entries this manager cannot replay itself; the second
				/// argument says whether the entry is being undone or redone.
				/// </summary>
				public delegate void OnHistoryValueChangedHandle(KHistory histroy,EDIT_UNDO_REDO_TYPE eType);
				/// <summary>
				/// Raised by Undo and Redo for RC_VALUE_CHANGED entries, which have no internal
				/// replay method; subscribers must apply the RCAttributeValueChangedParam
				/// themselves.
				/// </summary>
				public event OnHistoryValueChangedHandle HistroyValueChangedEvent;

				/// <summary>
				/// Starts false, so UpdateView and AddHistory record nothing until a caller turns
				/// recording on; Undo and Redo do not check it.
				/// </summary>
				private bool m_bEnable = false;
				/// <summary>
				/// Index of the newest entry that can be undone; -1 means nothing to undo. Entries
				/// 0..pos are undoable and pos+1..Count-1 are redoable.
				/// </summary>
				private int m_nHistoryPos = -1;
				/// <summary>
				/// Cap used by AddHistory when trimming the oldest entries.
				/// </summary>
				private int m_maxHistoryLen = 50;
				/// <summary>
				/// Top-level history entries, oldest first. Group entries hold their children in
				/// their own Value list, not here.
				/// </summary>
				private List<KHistory> m_listHistory = new List<KHistory>();
				/// <summary>
				/// Object IDs whose value changes are not recorded; OnValueChanged checks this only
				/// for EIT_Object params.
				/// </summary>
				private List<uint> m_listFilterObj = new List<uint>();
				private List<uint> m_listFilterElement = new List<uint>();
				/// <summary>
				/// Property types whose value changes are never recorded, whatever instance they
				/// belong to.
				/// </summary>
				private List<EnumPropertyType> m_listFilterProType = new List<EnumPropertyType>();
				/// <summary>
				/// True while Undo or Redo replays entries; BeginGroup and EndGroup do nothing
				/// while it is set.
				/// </summary>
				private bool m_bInUnDoOrReDo = false;
				private bool m_bInGroup = false;
				/// <summary>
				/// Innermost open group, or null when no group is open. While it is set, every
				/// handler appends to its child list instead of calling AddHistory.
				/// </summary>
				private KHistory m_OperateHistory = null;

				/// <summary>
				/// Returns the single instance created by the static field initializer at the end
				/// of the class.
				/// </summary>
				public static KHistoryManager Instance
				{
						get { return s_historyManager; }
				}

				public bool Enable
				{
						set { m_bEnable = value; }
						get { return m_bEnable; }
				}

				/// <summary>
				/// Read by AddHistory only on the next add, so lowering it shrinks the list at that
				/// point rather than at once.
				/// </summary>
				public int MaxHistoryLen
				{
						set { m_maxHistoryLen = value; }
						get { return m_maxHistoryLen; }
				}

				/// <summary>
				/// Lets other code tell a replayed change apart from a user edit while Undo or Redo
				/// is running.
				/// </summary>
				public bool InUnDoReDo
				{
						get { return m_bInUnDoOrReDo; }
				}

				public bool InGroup
				{
						get { return m_bInGroup; }
				}

				/// <summary>
				/// The element ID and object ID go into separate lists and are each added at most
				/// once. The element list also silences action, object and pack events for that
				/// element.
				/// </summary>
				public void AddFilterObj(uint uEleID, uint uObjID)
				{
						if (!m_listFilterElement.Contains(uEleID))
						{
								m_listFilterElement.Add(uEleID);
						}

						if (!m_listFilterObj.Contains(uObjID))
						{
								m_listFilterObj.Add(uObjID);
						}
				}

				/// <summary>
				/// Each property type is added once; OnValueChanged then ignores changes of that
				/// type for every instance.
				/// </summary>
				public void AddFilterPropertyType(EnumPropertyType eType)
				{
						if (!m_listFilterProType.Contains(eType))
						{
								m_listFilterProType.Add(eType);
						}
				}

				/// <summary>
				/// Removes one occurrence of each ID; an ID that is not in the list leaves it
				/// unchanged.
				/// </summary>
				public void RemoveFilterObj(uint uEleID, uint uObjID)
				{
						m_listFilterElement.Remove(uEleID);
						m_listFilterObj.Remove(uObjID);
				}

				public void RemoveFilterPropertyType(EnumPropertyType eType)
				{
						m_listFilterProType.Remove(eType);
				}

				/// <summary>
				/// Entry point for plot events. Each handled event ID is routed to the matching On*
				/// handler, and other IDs are ignored. Any exception from a handler is shown in a
				/// message box and not rethrown.
				/// </summary>
				public void UpdateView(object pSender, PlotEventArg e)
				{

						try
						{
								// Recording is switched off, so the event is dropped without any
								// history being kept.
								if (!Enable) return;

								// The replay methods and AddHistory pass this manager as the
								// sender to PlotDataManager. Events that come back with that
								// sender are skipped, so replays and HistoryChanged notices are
								// not recorded as new edits.
								if (pSender == this) return;

								switch (e.EventId)
								{
										case ViewEventId.ValueChanged: OnValueChanged(e); break;
										case ViewEventId.ActionAdded: OnActionAdded(e); break;
										case ViewEventId.ActionRemoved: OnActionRemoved(e); break;
										case ViewEventId.RCAttributeValueChanged: OnRCAttributeValueChanged(e); break;
										case ViewEventId.ObjectAdded: OnObjectAdded(e); break;
										case ViewEventId.ObjectRemoved: OnObjectRemoved(e); break;
										case ViewEventId.PackObj: OnObjectPack(e); break;
										case ViewEventId.UnPackObj: OnObjectUnPack(e); break;

										case ViewEventId.PackAction: OnActionPack(e); break;
										case ViewEventId.UnPackAction: OnActionUnPack(e); break;

										default: break;
								}
						}
						catch (Exception ex)
						{
								System.Windows.Forms.MessageBox.Show("KHistory::UpdateView :" + ex.Message);
						}
				}

				//獲得被撤銷的歷史操作名稱
				public List<string> UndoHistoryNames
				{
						// Lists the undoable names from the newest back to the oldest, starting at
						// the cursor. When the cursor is -1 the loop never runs and the list is
						// empty.
						get
						{
								List<string> listName = new List<string>();
								if (m_nHistoryPos < m_listHistory.Count)
								{
										for (int i = m_nHistoryPos; i >= 0; i--)
										{
												KHistory history = m_listHistory[i];
												listName.Add(history.HistoryName);
										}
								}
								return listName;
						}
				}

				//獲得撤銷歷史後能恢復的操作名稱
				public List<string> RedoHistoryNames
				{
						get
						{
								List<string> listName = new List<string>();
								// Lists the redoable names in the order Redo would apply them,
								// nearest first. With the cursor on the last entry, the result is
								// empty.
								for (int i = m_nHistoryPos + 1; i < m_listHistory.Count; i++)
								{
										KHistory history = m_listHistory[i];
										listName.Add(history.HistoryName);
								}
								return listName;
						}
				}

				//獲得當前歷史位置
				public int HistoryPosition
				{
						// -1 when nothing can be undone; otherwise an index into the history list.
						get { return m_nHistoryPos; }
				}

				/// <summary>
				/// Appends an entry at the cursor, drops any redo tail, and trims the oldest
				/// entries to respect MaxHistoryLen. Both EndGroup and the handlers use it for
				/// top-level entries.
				/// </summary>
				public void AddHistory(KHistory history)
				{
						if (!Enable)
								return;

						// A new edit discards everything after the cursor. With 5 entries and pos
						// 2, entries 4 and 3 are removed and Count becomes 3.
						int nCount = 0;
						while ((nCount = m_listHistory.Count) > m_nHistoryPos + 1)
						{
								KHistory deleteHistory = m_listHistory[nCount - 1];
								m_listHistory.Remove(deleteHistory);
						}

						// Drops the oldest entry until one slot is free under the cap. With max 50
						// and pos 49 (50 entries), one entry goes, pos becomes 48, and the append
						// brings it back to 49. With max 10 and pos 49, forty entries go first.
						while (m_nHistoryPos >= m_maxHistoryLen - 1)
						{
								KHistory deleteHistory = m_listHistory[0];
								m_listHistory.Remove(deleteHistory);
								m_nHistoryPos--;
						}
						m_listHistory.Add(history);
						m_nHistoryPos++;

						// Tells all views that the history changed, with this manager as the
						// sender so UpdateView ignores its own notice.
						PlotEventArg e1 = new PlotEventArg(ViewEventId.HistoryChanged, null);
						PlotDataManager.Instance.UpdateAllView(this, e1);
				}

				//恢復n歩歷史操作
				public bool Redo(int n)
				{
						// Replays up to n entries forward. Each step first advances the cursor and
						// then applies the entry with bUndo false. When n is 0 or less, nothing is
						// replayed but HistoryChanged is still sent and the result is true.
						m_bInUnDoOrReDo = true;

						for (int i = 0; i < n; i++)
						{
								KHistory history = null;
								if (m_nHistoryPos < m_listHistory.Count - 1)
								{
										m_nHistoryPos++;
										history = m_listHistory[m_nHistoryPos];
								}
								else
								{
										// Running past the last entry returns false at once. Steps
										// already replayed in this call stay applied, and this
										// path sends no HistoryChanged notice.
										m_bInUnDoOrReDo = false;
										return false;
								}

								// Each operation type has its own replay method. The same method
								// handles undo and redo, chosen by the bool.
								switch (history.OperationType)
								{
										case EDIT_OPERATION.CHANGED_VALUE:
												DoChangedValueHistory(history, false);
												break;

										case EDIT_OPERATION.ADD_ACTION:
												DoAddActionHistory(history, false);
												break;

										case EDIT_OPERATION.DEL_ACTION:
												DoRemoveActionHistory(history, false);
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

										// Held as an RCAttributeValueChangedParam that this class
										// cannot apply, so replay is left to
										// HistroyValueChangedEvent subscribers.
										case EDIT_OPERATION.RC_VALUE_CHANGED:
												if (HistroyValueChangedEvent != null)
														HistroyValueChangedEvent(history, EDIT_UNDO_REDO_TYPE.HET_REDO);
												break;

										case EDIT_OPERATION.PACK_ACTION:
												DoPackActionHistory(history, false);
												break;

										case EDIT_OPERATION.UNPACK_ACTION:
												DoUnPackActionHistory(history, false);
												break;

										default: break;
								}
						}

						// Sent once after all n steps, not once per step.
						PlotEventArg e1 = new PlotEventArg(ViewEventId.HistoryChanged, null);
						PlotDataManager.Instance.UpdateAllView(this, e1);
						m_bInUnDoOrReDo = false;
						return true;
				}

				/// <summary>
				/// Walks back up to n entries. Each step reads the entry at the cursor, moves the
				/// cursor down, and applies the entry with bUndo true. Example: pos 3 and n 2 undo
				/// entries 3 and 2, leaving pos at 1.
				/// </summary>
				public bool Undo(int n)
				{
						m_bInUnDoOrReDo = true;

						for (int i = 0; i < n; i++)
						{
								KHistory history = null;
								// A cursor of -1 means nothing is left. Earlier steps of this call
								// stay undone and false is returned with no HistoryChanged notice.
								if (m_nHistoryPos >= 0)
								{
										history = m_listHistory[m_nHistoryPos];
										m_nHistoryPos--;
								}
								else
								{
										m_bInUnDoOrReDo = false;
										return false;
								}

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

										case EDIT_OPERATION.RC_VALUE_CHANGED:
												if (HistroyValueChangedEvent != null)
														HistroyValueChangedEvent(history, EDIT_UNDO_REDO_TYPE.HET_UNDO);
												break;

										case EDIT_OPERATION.PACK_ACTION:
												DoPackActionHistory(history, true);
												break;

										case EDIT_OPERATION.UNPACK_ACTION:
												DoUnPackActionHistory(history, true);
												break;

										default: break;
								}
						}

						PlotEventArg e1 = new PlotEventArg(ViewEventId.HistoryChanged, null);
						PlotDataManager.Instance.UpdateAllView(this, e1);
						m_bInUnDoOrReDo = false;
						return true;
				}

				/// <summary>
				/// Empties the list and resets the cursor; an open group, the filters and the
				/// Enable flag are left as they are. No HistoryChanged notice is sent.
				/// </summary>
				public bool ClearHistory()
				{
						m_nHistoryPos = -1;
						m_listHistory.Clear();
						return true;
				}

				/// <summary>
				/// Applies a recorded property change: the old value on undo and the new value on
				/// redo. It routes by instance type to the object, action or plot setter, passing
				/// this manager as the sender.
				/// </summary>
				private void DoChangedValueHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.CHANGED_VALUE)
										return;

								ValueChangedParam valueParam = history.Value as ValueChangedParam;
								object objValue = null;
								// The ValueChangedParam holds both sides of the edit, so a single
								// entry serves both directions.
								if (bUndo)
								{
										objValue = valueParam.oldValue;
								}
								else
								{
										objValue = valueParam.newValue;
								}

								// valueParam.id may have been rewritten by the ID-remapping
								// methods after an object or action was re-created, so it points
								// at the current instance.
								if (valueParam.instanceType == EnumInstanceType.EIT_Object)
								{
										PlotDataManager.Instance.ChangeObjectValue(this, valueParam.id, valueParam.propertyType, objValue, true, true);
								}
								else if (valueParam.instanceType == EnumInstanceType.EIT_Action)
								{
										PlotDataManager.Instance.ChangeActionValue(this, valueParam.id, valueParam.propertyType, objValue, true, false, true);
								}
								else if (valueParam.instanceType == EnumInstanceType.EIT_Plot)
								{
										PlotDataManager.Instance.ChangePlotValue(this, valueParam.propertyType, objValue, true);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoChangedValueHistory :" + ex.Message);
						}
				}

				/// <summary>
				/// Undo of an add removes the action by its stored ID. Redo re-creates it from the
				/// stored type, values, guid and parent guid.
				/// </summary>
				private void DoAddActionHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.ADD_ACTION)
										return;

								ActionParam actionParam = history.Value as ActionParam;

								if (bUndo)
								{
										//不改ID
										PlotDataManager.Instance.RemoveAction(actionParam.actionId, this);
								}
								else
								{
										//这里用唯一标识加上ID生成到对应的Obj上，感觉有点怪怪的
										KAction action = PlotDataManager.Instance.AddActionByGuid(actionParam.elementId, actionParam.actionType,
												actionParam.listValue, actionParam.guid, actionParam.parentGuid, this, true);
										// Re-creating an action gives it a new ID, so the stored
										// ID no longer matches the live action.
										uint newActionID = action.ID;
										uint oldActionID = actionParam.actionId;

										// Rewrites the old action ID throughout the history,
										// including this entry's own ActionParam, so later undo or
										// redo of it or of its value changes reaches the new
										// action.
										ChangedActionIdInHistoryList(oldActionID, newActionID);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoAddActionHistory :" + ex.Message);
						}
				}

				/// <summary>
				/// Mirror of DoAddActionHistory: undo re-creates the deleted action and remaps its
				/// ID, and redo removes it again.
				/// </summary>
				private void DoRemoveActionHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.DEL_ACTION)
										return;

								ActionParam actionParam = history.Value as ActionParam;

								if (bUndo)
								{
										KAction action = PlotDataManager.Instance.AddActionByGuid(actionParam.elementId, actionParam.actionType,
												actionParam.listValue, actionParam.guid, actionParam.parentGuid, this, true);

										uint newActionID = action.ID;
										uint oldActionID = actionParam.actionId;

										ChangedActionIdInHistoryList(oldActionID, newActionID);
								}
								else
								{
										PlotDataManager.Instance.RemoveAction(actionParam.actionId, this);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoAddActionHistory :" + ex.Message);
						}
				}

				/// <summary>
				/// Undo of an object add removes the whole element. Redo rebuilds the element, then
				/// its actions, then the action packing, and last of all remaps the object ID.
				/// </summary>
				private void DoAddObjectHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.ADD_OBJECT)
										return;

								ObjectParam objParam = history.Value as ObjectParam;

								if (bUndo)
								{
										PlotDataManager.Instance.RemoveElement(objParam.elementId, this, true);
								}
								else
								{
										//将原来的ObjectParam丢失
										uint oldObJID = objParam.objId;
										// The element is created from a copy with no action list,
										// so AddNewElementById builds it bare. The stored objParam
										// keeps its listAction for the loop below.
										ObjectParam newObjParam = objParam.Clone(false);
										newObjParam.listAction = null;
										KElement element = PlotDataManager.Instance.AddNewElementById(objParam.elementId, newObjParam, this);
										uint newObjID = element.MovieObject.ID;

										// 这里一定要要用一个中间变量存储相关属性，不然会因为列表的变化而变化，导致动作有问题
										Dictionary<Guid, List<Guid>> actionPackInfo = new Dictionary<Guid, List<Guid>>();

										// Each action is re-added with Guid.Empty as its parent,
										// so every action exists before any packing is done.
										foreach (ActionParam actionParam in objParam.listAction)
										{
												// Writes the new element ID back into the stored
												// ActionParam, so the history entry now refers to
												// the re-created element.
												actionParam.elementId = element.ID;
												KAction action = PlotDataManager.Instance.AddActionByGuid(element.ID, actionParam.actionType, actionParam.listValue,
														actionParam.guid, Guid.Empty, this, true);

												// Parent links are gathered by parent guid. For
												// actions A (no parent), B and C (both parent A),
												// the dictionary ends as {A: [B, C]}, which leads to
												// one PackAction call below.
												if (actionParam.parentGuid != Guid.Empty)
												{
														if (!actionPackInfo.ContainsKey(actionParam.parentGuid))
														{
																actionPackInfo[actionParam.parentGuid] = new List<Guid>();
														}

														actionPackInfo[actionParam.parentGuid].Add(actionParam.guid);
												}

												uint oldActionID = actionParam.actionId;
												uint newActionID = action.ID;

												// Each action gets a new ID, so every entry that
												// names the old one, including this objParam's own
												// listAction, is updated.
												ChangedActionIdInHistoryList(oldActionID, newActionID);
										}

										// Packing runs only after the loop, once every parent and
										// child action exists again on the element.
										foreach (var actionPackPair in actionPackInfo)
										{
												PlotDataManager.Instance.PackAction(this, element.ID, actionPackPair.Key, actionPackPair.Value, true);
										}

										// The object ID is remapped last, after all action IDs,
										// across CHANGED_VALUE and ADD/DEL_OBJECT entries and
										// groups.
										ChangedObjIdInHistoryList(oldObJID, newObjID);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoAddObjectHistory :" + ex.Message);
						}
				}

				/// <summary>
				/// Mirror of DoAddObjectHistory. Undo rebuilds the deleted element with its
				/// actions, packing and remapped IDs, and redo removes it again by element ID.
				/// </summary>
				private void DoRemvoeObjectHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.DEL_OBJECT)
										return;

								ObjectParam objParam = history.Value as ObjectParam;

								if (bUndo)
								{
										//将原来的ObjectParam丢失
										uint oldObJID = objParam.objId;
										ObjectParam newObjParam = objParam.Clone(false);
										newObjParam.listAction = null;
										KElement element = PlotDataManager.Instance.AddNewElementById(objParam.elementId, newObjParam, this);
										uint newObjID = element.MovieObject.ID;

										Dictionary<Guid, List<Guid>> actionPackInfo = new Dictionary<Guid, List<Guid>>();

										foreach (ActionParam actionParam in objParam.listAction)
										{
												actionParam.elementId = element.ID;
												KAction action = PlotDataManager.Instance.AddActionByGuid(element.ID, actionParam.actionType, actionParam.listValue,
														actionParam.guid, Guid.Empty, this, true);

												if (actionParam.parentGuid != Guid.Empty)
												{
														if (!actionPackInfo.ContainsKey(actionParam.parentGuid))
														{
																actionPackInfo[actionParam.parentGuid] = new List<Guid>();
														}

														actionPackInfo[actionParam.parentGuid].Add(actionParam.guid);

												}
												uint oldActionID = actionParam.actionId;
												uint newActionID = action.ID;

												ChangedActionIdInHistoryList(oldActionID, newActionID);
										}

										foreach (var actionPackPair in actionPackInfo)
										{
												PlotDataManager.Instance.PackAction(this, element.ID, actionPackPair.Key, actionPackPair.Value, true);
										}


										ChangedObjIdInHistoryList(oldObJID, newObjID);
								}
								else
								{
										// Removal is keyed by elementId, which the rebuild path
										// leaves unchanged on the stored param.
										PlotDataManager.Instance.RemoveElement(objParam.elementId, this, true);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoAddObjectHistory :" + ex.Message);
						}
				}

				/// <summary>
				/// The bSpaceTurn flag recorded with the pack is passed back unchanged; undo
				/// unpacks the child from the parent and redo packs it again.
				/// </summary>
				private void DoPackObjectHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.PACK_OBJECT)
										return;

								KPackDataHistory packInfo = history.Value as KPackDataHistory;

								if (bUndo)
								{
										PlotDataManager.Instance.UnPackObject(this, packInfo.PackInfo.ParentElementID, packInfo.PackInfo.ChildElementID,
												packInfo.bSpaceTurn, true);
								}
								else
								{
										PlotDataManager.Instance.PackObject(this, packInfo.PackInfo.ParentElementID, packInfo.PackInfo.ChildElementID,
												packInfo.bSpaceTurn, true);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoPackObjectHistory :" + ex.Message);
						}
				}

				/// <summary>
				/// Inverse of DoPackObjectHistory: undo re-packs the child into the parent, and
				/// redo unpacks it again.
				/// </summary>
				private void DoUnPackObjectHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.UNPACK_OBJECT)
										return;

								KPackDataHistory packInfo = history.Value as KPackDataHistory;
								uint oldPackObjID = packInfo.PackInfo.ParentElementID;
								uint oldUnPackObjID = packInfo.PackInfo.ChildElementID;

								if (bUndo)
								{
										PlotDataManager.Instance.PackObject(this, oldPackObjID, oldUnPackObjID,
												packInfo.bSpaceTurn, true);

								}
								else
								{
										PlotDataManager.Instance.UnPackObject(this, oldPackObjID, oldUnPackObjID,
												packInfo.bSpaceTurn, true);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoUnPackObjectHistory :" + ex.Message);
						}
				}

				/// <summary>
				/// Undo unpacks the recorded child actions from their parent action on the element,
				/// and redo packs them again.
				/// </summary>
				private void DoPackActionHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.PACK_ACTION)
										return;

								KActionPackInfo actionPackInfo = history.Value as KActionPackInfo;

								if (bUndo)
								{
										PlotDataManager.Instance.UnPackAction(this, actionPackInfo.ElementID, actionPackInfo.ParentActionGuid,
														actionPackInfo.ChildActionGuids, true);
								}
								else
								{
										PlotDataManager.Instance.PackAction(this, actionPackInfo.ElementID, actionPackInfo.ParentActionGuid,
														actionPackInfo.ChildActionGuids, true);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoPackActionHistory : " + ex.Message);
						}
				}

				/// <summary>
				/// Inverse of DoPackActionHistory: undo re-packs the children under the parent
				/// action, and redo unpacks them.
				/// </summary>
				private void DoUnPackActionHistory(KHistory history, bool bUndo)
				{
						try
						{
								if (history.OperationType != EDIT_OPERATION.UNPACK_ACTION)
										return;

								KActionPackInfo actionPackInfo = history.Value as KActionPackInfo;

								if (bUndo)
								{
										PlotDataManager.Instance.PackAction(this, actionPackInfo.ElementID, actionPackInfo.ParentActionGuid,
												actionPackInfo.ChildActionGuids, true);
								}
								else
								{
										PlotDataManager.Instance.UnPackAction(this, actionPackInfo.ElementID, actionPackInfo.ParentActionGuid,
												actionPackInfo.ChildActionGuids, true);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoUnPackActionHistory : " + ex.Message);
						}

				}


				/// <summary>
				/// Replays every child of a group entry as a single step. Undo runs the children in
				/// reverse order and redo in recorded order, and nested groups recurse with the
				/// same direction.
				/// </summary>
				private void DoGroupHistory(KHistory history, bool bUndo)
				{
						try
						{
								// Works on a copy, so the Reverse below leaves the stored child
								// order as it was for later redos.
								List<KHistory> historys = new List<KHistory>((history.Value as List<KHistory>).ToArray());
								if (bUndo)
								{
										// Undo must reverse the last edit first. Children [add
										// object, change its value] are undone as: restore the
										// value, then remove the object.
										historys.Reverse();
								}

								// The switch has no default case, so any child type it does not
								// list is passed over.
								foreach (KHistory childHistory in historys)
								{
										switch (childHistory.OperationType)
										{
												case EDIT_OPERATION.CHANGED_VALUE:
														DoChangedValueHistory(childHistory, bUndo);
														break;

												case EDIT_OPERATION.ADD_ACTION:
														DoAddActionHistory(childHistory, bUndo);
														break;

												case EDIT_OPERATION.DEL_ACTION:
														DoRemoveActionHistory(childHistory, bUndo);
														break;

												case EDIT_OPERATION.ADD_OBJECT:
														DoAddObjectHistory(childHistory, bUndo);
														break;

												case EDIT_OPERATION.DEL_OBJECT:
														DoRemvoeObjectHistory(childHistory, bUndo);
														break;

												case EDIT_OPERATION.PACK_OBJECT:
														DoPackObjectHistory(childHistory, bUndo);
														break;

												case EDIT_OPERATION.UNPACK_OBJECT:
														DoUnPackObjectHistory(childHistory, bUndo);
														break;

												case EDIT_OPERATION.GROUP:
														DoGroupHistory(childHistory, bUndo);
														break;
												case EDIT_OPERATION.PACK_ACTION:
														DoPackActionHistory(childHistory, bUndo);
														break;
												case EDIT_OPERATION.UNPACK_ACTION:
														DoUnPackActionHistory(childHistory, bUndo);
														break;
										}
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::DoGroupHistory :" + ex.Message);
						}
				}

				/// <summary>
				/// Turns a ValueChangedParam from Param2 into a CHANGED_VALUE entry unless a filter
				/// matches. The entry goes to the open group if there is one, and otherwise
				/// straight into the list.
				/// </summary>
				private void OnValueChanged(PlotEventArg e)
				{

						try
						{
								if (e.Param2 is ValueChangedParam)
								{
										ValueChangedParam valueParam = e.Param2 as ValueChangedParam;
										// Object IDs are filtered only for object instances; an
										// action or plot change with the same numeric ID is still
										// recorded.
										if (valueParam.instanceType == EnumInstanceType.EIT_Object && m_listFilterObj.Contains(valueParam.id))
												return;

										// Filtered property types are skipped for every instance
										// type.
										if (m_listFilterProType.Contains(valueParam.propertyType))
												return;

										KHistory history = new KHistory();

										string strCont = valueParam.instanceType.ToString() + valueParam.id.ToString() + " " + valueParam.propertyType.ToString();
										history.HistoryName = "Modify  " + strCont;
										history.OperationType = EDIT_OPERATION.CHANGED_VALUE;
										// Stores the event's own param object, so later ID
										// remapping edits it in place.
										history.Value = valueParam;
										// While a group is open, the entry is only collected; it
										// reaches the list when the outermost EndGroup calls
										// AddHistory.
										if (m_OperateHistory != null)
										{
												(m_OperateHistory.Value as List<KHistory>).Add(history);
										}
										else
										{
												AddHistory(history);
										}
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistory::OnValueChanged :" + ex.Message);
						}
				}

				/// <summary>
				/// Records an ADD_ACTION entry from Param2. It is skipped when the action's element
				/// is filtered, and otherwise goes to the open group or the list.
				/// </summary>
				private void OnActionAdded(PlotEventArg e)
				{
						try
						{
								if (e.Param2 is ActionParam)
								{
										ActionParam actionParam = e.Param2 as ActionParam;
										// Actions are filtered by their element ID, not by action
										// ID.
										if (m_listFilterElement.Contains(actionParam.elementId))
												return;

										string strCont = actionParam.actionType.ToString() + actionParam.actionId.ToString();

										KHistory history = new KHistory();
										history.HistoryName = "Add  " + strCont;
										history.OperationType = EDIT_OPERATION.ADD_ACTION;
										history.Value = actionParam;
										if (m_OperateHistory != null)
										{
												(m_OperateHistory.Value as List<KHistory>).Add(history);
										}
										else
										{
												AddHistory(history);
										}
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::OnActionAdded :" + ex.Message);
						}
				}

				/// <summary>
				/// Same as OnActionAdded but builds a DEL_ACTION entry; undoing it re-creates the
				/// action from the stored ActionParam.
				/// </summary>
				private void OnActionRemoved(PlotEventArg e)
				{
						try
						{
								if (e.Param2 is ActionParam)
								{
										ActionParam actionParam = e.Param2 as ActionParam;
										if (m_listFilterElement.Contains(actionParam.elementId))
												return;

										KHistory history = new KHistory();

										string strCont = actionParam.actionType.ToString() + actionParam.actionId.ToString();
										history.HistoryName = "Delete  " + strCont;
										history.OperationType = EDIT_OPERATION.DEL_ACTION;
										history.Value = actionParam;
										if (m_OperateHistory != null)
										{
												(m_OperateHistory.Value as List<KHistory>).Add(history);
										}
										else
										{
												AddHistory(history);
										}
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::OnActionRemoved :" + ex.Message);
						}
				}

				/// <summary>
				/// Unlike the other handlers, this reads Param1 and has no try block, so an
				/// exception thrown here is caught by UpdateView's handler.
				/// </summary>
				private void OnRCAttributeValueChanged(PlotEventArg e)
				{
						RCAttributeValueChangedParam valueParam = e.Param1 as RCAttributeValueChangedParam;

						if (valueParam == null) return;

						KHistory history = new KHistory();

						// The property name itself becomes the display name, with no prefix.
						history.HistoryName = valueParam.m_strPropertyName;
						history.OperationType = EDIT_OPERATION.RC_VALUE_CHANGED;
						history.Value = valueParam;
						if (m_OperateHistory != null)
						{
								(m_OperateHistory.Value as List<KHistory>).Add(history);
						}
						else
						{
								AddHistory(history);
						}
				}

				/// <summary>
				/// Records an ADD_OBJECT entry from Param2. The stored ObjectParam, with its
				/// listAction, is what redo uses to rebuild the element.
				/// </summary>
				private void OnObjectAdded(PlotEventArg e)
				{
						try
						{
								if (e.Param2 is ObjectParam)
								{
										// A direct cast is safe here, since the is-check above has
										// passed.
										ObjectParam objParam = (ObjectParam)(e.Param2);

										if (m_listFilterElement.Contains(objParam.elementId))
												return;

										KHistory history = new KHistory();

										string strCont = objParam.obectType.ToString() + objParam.objId.ToString();
										history.HistoryName = "Add  " + strCont;
										history.OperationType = EDIT_OPERATION.ADD_OBJECT;
										history.Value = objParam;
										if (m_OperateHistory != null)
										{
												(m_OperateHistory.Value as List<KHistory>).Add(history);
										}
										else
										{
												AddHistory(history);
										}
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::OnObjectRemoved :" + ex.Message);
						}
				}

				/// <summary>
				/// Records a DEL_OBJECT entry. Undo later rebuilds the element from the stored
				/// ObjectParam and its action list.
				/// </summary>
				private void OnObjectRemoved(PlotEventArg e)
				{
						try
						{
								if (e.Param2 is ObjectParam)
								{
										ObjectParam objParam = (ObjectParam)(e.Param2);

										if (m_listFilterElement.Contains(objParam.elementId))
												return;

										string strCont = objParam.obectType.ToString() + objParam.objId.ToString();
										KHistory history = new KHistory();
										history.HistoryName = "Delete  " + strCont;
										history.OperationType = EDIT_OPERATION.DEL_OBJECT;
										history.Value = objParam;
										if (m_OperateHistory != null)
										{
												(m_OperateHistory.Value as List<KHistory>).Add(history);
										}
										else
										{
												AddHistory(history);
										}
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::OnObjectRemoved :" + ex.Message);
						}
				}



				/// <summary>
				/// Param1 carries the parent and child element IDs and Param2 the boxed bSpaceTurn
				/// flag. A non-bool Param2 makes the cast throw, and the exception is shown in a
				/// message box.
				/// </summary>
				private void OnObjectPack(PlotEventArg e)
				{
						try
						{
								KObjecPackInfo packInfo = e.Param1 as KObjecPackInfo;
								// The pack is skipped if either side is a filtered element.
								if (m_listFilterElement.Contains(packInfo.ParentElementID) ||
										m_listFilterElement.Contains(packInfo.ChildElementID))
								{
										return;
								}

								KPackDataHistory packHistory = new KPackDataHistory();
								packHistory.PackInfo = packInfo;
								// Stored so that undo and redo pass the same flag back to
								// UnPackObject and PackObject.
								packHistory.bSpaceTurn = (bool)e.Param2;

								string strCont = packHistory.PackInfo.ParentElementID.ToString() + "," + packHistory.PackInfo.ChildElementID.ToString();

								KHistory history = new KHistory();
								history.HistoryName = "PackObject  " + strCont;
								history.OperationType = EDIT_OPERATION.PACK_OBJECT;
								history.Value = packHistory;

								if (m_OperateHistory != null)
								{
										(m_OperateHistory.Value as List<KHistory>).Add(history);
								}
								else
								{
										AddHistory(history);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::OnObjectPack :" + ex.Message);
						}
				}

				/// <summary>
				/// Same as OnObjectPack but builds an UNPACK_OBJECT entry, which undo reverses by
				/// packing again.
				/// </summary>
				private void OnObjectUnPack(PlotEventArg e)
				{
						try
						{
								KObjecPackInfo packInfo = e.Param1 as KObjecPackInfo;
								if (m_listFilterElement.Contains(packInfo.ParentElementID) ||
										m_listFilterElement.Contains(packInfo.ChildElementID))
								{
										return;
								}

								KPackDataHistory packHistory = new KPackDataHistory();
								packHistory.PackInfo = packInfo;
								packHistory.bSpaceTurn = (bool)e.Param2;

								KObjecPackInfo oldPackInfo = new KObjecPackInfo();

								string strCont = packHistory.PackInfo.ParentElementID.ToString() + "," + packHistory.PackInfo.ChildElementID.ToString();
								KHistory history = new KHistory();
								history.HistoryName = "UnPackObject  " + strCont;
								history.OperationType = EDIT_OPERATION.UNPACK_OBJECT;
								history.Value = packHistory;

								if (m_OperateHistory != null)
								{
										(m_OperateHistory.Value as List<KHistory>).Add(history);
								}
								else
								{
										AddHistory(history);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::OnUnObjectPack :" + ex.Message);
						}
				}


				/// <summary>
				/// Records an action pack from Param1. Unlike the object handlers, the element
				/// filter is not checked here.
				/// </summary>
				private void OnActionPack(PlotEventArg e)
				{
						try
						{
								// With the as cast, a Param1 of another type stores null.
								// Replaying that entry would then throw inside
								// DoPackActionHistory, where the exception is caught.
								KActionPackInfo actionPackInfo = e.Param1 as KActionPackInfo;
								KHistory history = new KHistory();

								history.HistoryName = "PackAction";
								history.OperationType = EDIT_OPERATION.PACK_ACTION;
								history.Value = actionPackInfo;

								if (m_OperateHistory != null)
								{
										(m_OperateHistory.Value as List<KHistory>).Add(history);
								}
								else
								{
										AddHistory(history);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::OnActionPack: " + ex.Message);
						}
				}

				private void OnActionUnPack(PlotEventArg e)
				{
						try
						{
								KActionPackInfo actionPackInfo = e.Param1 as KActionPackInfo;
								KHistory history = new KHistory();

								history.HistoryName = "UnPackAction";
								history.OperationType = EDIT_OPERATION.UNPACK_ACTION;
								history.Value = actionPackInfo;

								if (m_OperateHistory != null)
								{
										(m_OperateHistory.Value as List<KHistory>).Add(history);
								}
								else
								{
										AddHistory(history);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::OnActionUnPack: " + ex.Message);
						}

				}
				/// <summary>
				/// Replaces an old object ID with a new one in top-level entries: EIT_Object value
				/// changes and ADD/DEL_OBJECT params. Groups are handed to
				/// ChangeObjIDInHistoryGroup.
				/// </summary>
				private void ChangedObjIdInHistoryList(uint OldObjId, uint newObjId)
				{
						foreach (var history in m_listHistory)
						{
								// A value change is matched only when its instance type is
								// EIT_Object, since action IDs may share the same numbers.
								if (history.OperationType == EDIT_OPERATION.CHANGED_VALUE)
								{
										ValueChangedParam valueParam = history.Value as ValueChangedParam;
										if (valueParam.instanceType == EnumInstanceType.EIT_Object && valueParam.id == OldObjId)
										{
												valueParam.id = newObjId;
										}
								}
								else if (history.OperationType == EDIT_OPERATION.ADD_OBJECT || history.OperationType == EDIT_OPERATION.DEL_OBJECT)
								{
										ObjectParam objParam = history.Value as ObjectParam;
										if (objParam.objId == OldObjId)
										{
												objParam.objId = newObjId;
										}
								}
								else if (history.OperationType == EDIT_OPERATION.GROUP)
								{
										// Group children live in the group's Value list, not in
										// m_listHistory, so they need their own walk.
										ChangeObjIDInHistoryGroup(history, OldObjId, newObjId);
								}
						}
				}

				/// <summary>
				/// Recursive form of ChangedObjIdInHistoryList for a group's children, descending
				/// into nested groups.
				/// </summary>
				private void ChangeObjIDInHistoryGroup(KHistory History, uint OldObjId, uint newObjId)
				{
						foreach (var history in (History.Value as List<KHistory>))
						{
								if (history.OperationType == EDIT_OPERATION.CHANGED_VALUE)
								{
										ValueChangedParam valueParam = history.Value as ValueChangedParam;
										if (valueParam.instanceType == EnumInstanceType.EIT_Object && valueParam.id == OldObjId)
										{
												valueParam.id = newObjId;
										}

								}
								else if (history.OperationType == EDIT_OPERATION.ADD_OBJECT || history.OperationType == EDIT_OPERATION.DEL_OBJECT)
								{
										ObjectParam objParam = history.Value as ObjectParam;
										if (objParam.objId == OldObjId)
										{
												objParam.objId = newObjId;
										}
								}
								else if (history.OperationType == EDIT_OPERATION.GROUP)
								{
										ChangeObjIDInHistoryGroup(history, OldObjId, newObjId);
								}
						}
				}

				/// <summary>
				/// Replaces an old action ID with a new one in top-level entries: EIT_Action value
				/// changes, ADD/DEL_ACTION params, and the action lists held by ADD/DEL_OBJECT
				/// params. Groups are handed to ChangedActionIdInHistoryGroup.
				/// </summary>
				private void ChangedActionIdInHistoryList(uint OldActionId, uint newActionId)
				{
						// 一般是Add，但也可能是Del
						foreach (KHistory History in m_listHistory)
						{
								if (History.OperationType == EDIT_OPERATION.CHANGED_VALUE)
								{
										ValueChangedParam valueParam = History.Value as ValueChangedParam;
										if (valueParam.instanceType == EnumInstanceType.EIT_Action && valueParam.id == OldActionId)
										{
												valueParam.id = newActionId;
										}

								}
								else if (History.OperationType == EDIT_OPERATION.ADD_ACTION || History.OperationType == EDIT_OPERATION.DEL_ACTION)
								{
										ActionParam actionparam = History.Value as ActionParam;
										if (actionparam.actionId == OldActionId)
										{
												actionparam.actionId = newActionId;
										}
								}
								else if (History.OperationType == EDIT_OPERATION.ADD_OBJECT || History.OperationType == EDIT_OPERATION.DEL_OBJECT) // 一种意外情况。属于对象的删除
								{
										// Object entries keep their actions in listAction, and
										// those IDs must follow too so a later rebuild of the
										// object remaps the right actions.
										ObjectParam objParam = History.Value as ObjectParam;
										foreach (ActionParam actionParam in objParam.listAction)
										{
												if (actionParam.actionId == OldActionId)
												{
														actionParam.actionId = newActionId;
												}
										}
								}
								else if (History.OperationType == EDIT_OPERATION.GROUP)
								{
										// Recurses into the group so that child and nested-group
										// entries are updated the same way.
										ChangedActionIdInHistoryGroup(History, OldActionId, newActionId);
								}
						}
				}

				/// <summary>
				/// Recursive form of ChangedActionIdInHistoryList for a group's child list.
				/// </summary>
				private void ChangedActionIdInHistoryGroup(KHistory History, uint OldActionId, uint newActionId)
				{
						foreach (var history in (History.Value as List<KHistory>))
						{
								if (history.OperationType == EDIT_OPERATION.CHANGED_VALUE)
								{
										ValueChangedParam valueParam = history.Value as ValueChangedParam;
										if (valueParam.instanceType == EnumInstanceType.EIT_Action && valueParam.id == OldActionId)
										{
												valueParam.id = newActionId;
										}
								}
								else if (history.OperationType == EDIT_OPERATION.ADD_ACTION || history.OperationType == EDIT_OPERATION.DEL_ACTION)
								{
										ActionParam actionparam = history.Value as ActionParam;
										if (actionparam.actionId == OldActionId)
										{
												actionparam.actionId = newActionId;
										}
								}
								else if (history.OperationType == EDIT_OPERATION.ADD_OBJECT || history.OperationType == EDIT_OPERATION.DEL_OBJECT) // 一种意外情况。属于对象的删除
								{

										ObjectParam objParam = history.Value as ObjectParam;
										foreach (ActionParam actionParam in objParam.listAction)
										{
												if (actionParam.actionId == OldActionId)
												{
														actionParam.actionId = newActionId;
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
				/// Opens a group so later events collect into one entry. Calls may nest, and each
				/// BeginGroup must be matched by an EndGroup.
				/// </summary>
				public void BeginGroup(string strHistoryName)
				{
						try
						{
								// Replay of a group must not open new groups, so bracket calls
								// made while Undo or Redo is running are ignored.
								if (m_bInUnDoOrReDo)
										return;
								m_bInGroup = true;

								KHistory history = new KHistory();
								history.HistoryName = strHistoryName;
								history.OperationType = EDIT_OPERATION.GROUP;
								history.Value = new List<KHistory>();
								// A nested group keeps its enclosing group as Parent, so EndGroup
								// can return to it.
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
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::BeginGroup :" + ex.Message);
						}
				}

				/// <summary>
				/// Closes the innermost open group. An outermost group is added to the history, and
				/// a nested one is appended to its parent's child list.
				/// </summary>
				public void EndGroup()
				{
						try
						{
								if (m_bInUnDoOrReDo)
										return;

								// Without an open group there is nothing to close, so an unmatched
								// EndGroup does nothing.
								if (m_OperateHistory == null)
										return;

								m_bInGroup = false;
								// AddHistory still checks Enable, so a finished group is dropped
								// when recording is off. A group with no children is still added
								// and takes one undo step.
								if (m_OperateHistory.Parent == null)
								{
										AddHistory(m_OperateHistory);
										m_OperateHistory = null;
								}
								else
								{
										// The finished inner group becomes a single child of its
										// parent, and the parent becomes the current group again.
										KHistory currentHistory = m_OperateHistory;
										m_OperateHistory = currentHistory.Parent;
										(m_OperateHistory.Value as List<KHistory>).Add(currentHistory);
								}
						}
						catch (System.Exception ex)
						{
								MessageBox.Show("KHistoryManager::EndGroup :" + ex.Message);
						}
				}

				/// <summary>
				/// Created when the class is first used and returned by Instance; every caller
				/// shares this object.
				/// </summary>
				private static KHistoryManager s_historyManager = new KHistoryManager();
		}
}
