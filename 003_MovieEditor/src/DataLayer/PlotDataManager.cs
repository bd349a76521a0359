/*
 * Holds the whole plot being edited as one shared instance: its elements, their actions, the frame
 * and playback state, and the list of views to notify. Most edits follow the same path. The target
 * is found through the id and guid dictionaries, the value goes to the engine through
 * CommandHelper unless the sender is the data layer itself, the in-memory value is stored, and a
 * PlotEventArg is sent to each registered view. Loading rebuilds elements and actions from XML,
 * then links action groups, then object hierarchy, then local transforms, between BeforeLoadScene
 * and AfterLoadScene events. Export and import rewrite resource paths and copy the files they
 * refer to. Init must run before anything that touches the data layer or the observer array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using ResourcePack;
using MovieEditor.Environment;
using MovieEditor.TimeLine;
using MovieEditor.XmlFile;
using MovieEditor.ObjectPack;
using System.Windows.Controls;
using Newtonsoft.Json;
using MovieEditor.History;

namespace MovieEditor.DataLayer
{
    public class PlotDataManager
    {
        /// <summary>
        /// Target type for reading an .rcidx JSON file; only RCEffectName is read, and it names the
        /// .rcdb file copied next to the exported plot.
        /// </summary>
        private struct Rcidx_File_Data
        {
            public string RCEffectName;
        }
        /// <summary>
        /// Current playback state; only ChangeMovieEditorState writes it, after its transition
        /// rules accept a request.
        /// </summary>
        private EnumMovieEditorState m_EditorState = EnumMovieEditorState.MES_NONE;
        private string m_plotFile = string.Empty;
        /// <summary>
        /// Created in Init, so MaxFrame, PlotData and the element and object lookups fail before
        /// Init runs. Edit methods also compare sender to this reference: when the data layer
        /// itself is the sender, the change is an internal refresh and is not pushed back to the
        /// engine.
        /// </summary>
        private PlotDataLayer m_PlotDataLayer = null;
        /// <summary>
        /// Playhead relative to StartFrame; the engine always receives TimeShaft + StartFrame, so
        /// TimeShaft 10 with StartFrame 100 seeks engine frame 110.
        /// </summary>
        private int m_nTimeShaft = 0;
        private int m_nStartFrame = 0;
        /// <summary>
        /// Set only for the duration of LoadKms, so IsLoadingKms reports whether that load is in
        /// progress; LoadKmsToMap does not set it.
        /// </summary>
        private bool m_bLoadingKms;

        /// <summary>
        /// Range play fields use the same relative frames as TimeShaft; ChangeMovieEditorState
        /// keeps the playhead inside [RangeBeginFrame, EndFrame] while this is on.
        /// </summary>
        private bool m_bEnableRangePlay = false;
        private int m_nRangeBeginFrame = 0;
        private int m_nEndFrame = 0;
        /// <summary>
        /// Editor-side settings saved with the plot; the camera pose is copied in from the engine
        /// before each save and pushed back to the engine after a load that contains it.
        /// </summary>
        public EditorData m_EditorData = new EditorData();

        public delegate void ObserverHandler(object pSender, ObserverEventArg e);
        /// <summary>
        /// One multicast handler slot per ObserverEventID, indexed by casting the id to int; the
        /// array is allocated with three slots in Init, so registering before Init throws.
        /// </summary>
        private ObserverHandler[] m_listObserver = null;
        /// <summary>
        /// The four dictionaries are lookup indexes over the data layer and must stay in step with
        /// it: entries are added in _AddAction and AddNewElement/AddNewElementById, removed in
        /// RemoveAction and the two RemoveElement methods, and cleared together in ClearPloatData.
        /// </summary>
        private Dictionary<Guid, KAction> m_dicGuidAction = new Dictionary<Guid, KAction>();
        private Dictionary<uint, KAction> m_dicIDAction = new Dictionary<uint, KAction>();
        private Dictionary<uint, KElement> m_dicElementID = new Dictionary<uint, KElement>();
        /// <summary>
        /// Maps a movie object id to its element; filled only after the element's object is
        /// created, because that id does not exist before.
        /// </summary>
        private Dictionary<uint, KElement> m_dicObjectID = new Dictionary<uint, KElement>();
        /// <summary>
        /// Ordered element ids for the animation group; AddElementAniGroup keeps it free of
        /// duplicates, and the order is what ExchangeElemInElementAniGroup and
        /// ReorderElementAniGroup change and what is saved to XML.
        /// </summary>
        private List<uint> m_listElementAniGroup = new List<uint>();

        /// <summary>
        /// Views are notified in registration order; Init registers the history manager first and
        /// the environment manager second.
        /// </summary>
        private List<IView> m_listView = new List<IView>();

        #region Initialize
        /// <summary>
        /// Created eagerly with the type; the constructor does no set-up, so callers must call Init
        /// before first use.
        /// </summary>
        static PlotDataManager s_DataManager = new PlotDataManager();
        public static PlotDataManager Instance { get { return s_DataManager; } }
        #endregion
        #region PropertyList

        public bool IsLoadingKms { get { return m_bLoadingKms; } }
        public string PlotFile { get { return m_plotFile; } set { m_plotFile = value; } }

        public EnumMovieEditorState EditorState
        {
            get { return m_EditorState; }
        }

        /// <summary>
        /// Reads and writes the data layer's frame count; _AddAction raises it when an action ends
        /// past the current value.
        /// </summary>
        public int MaxFrame { get { return m_PlotDataLayer.MaxFrame; } set { m_PlotDataLayer.MaxFrame = value; } }
        public int StartFrame { get { return m_nStartFrame; } set { m_nStartFrame = value; } }
        public bool EnableRangePlay { get { return m_bEnableRangePlay; } set { m_bEnableRangePlay = value; } }
        public int RangeBeginFrame { get { return m_nRangeBeginFrame; } set { m_nRangeBeginFrame = value; } }
        public int EndFrame { get { return m_nEndFrame; } set { m_nEndFrame = value; } }
        public int TimeShaft { get { return m_nTimeShaft; } set { m_nTimeShaft = value; } }
        public PlotDataLayer PlotData { get { return m_PlotDataLayer; } }

        public List<uint> ListElementAniGroup { get { return m_listElementAniGroup; } }
        #endregion


        /// <summary>
        /// Duplicates are not checked, so a view added twice receives each event twice.
        /// </summary>
        public void AddView(IView pIView)
        {
            m_listView.Add(pIView);
        }

        /// <summary>
        /// List.Remove drops only the first matching entry, so a view added twice needs two calls.
        /// </summary>
        public void RemoveView(IView pIView)
        {
            m_listView.Remove(pIView);
        }

        //此通知可能会导致视图同时处于不一致状态，需要特殊处理
        public bool IsLoadingEvent(ViewEventId EventId)
        {
            // Eight event ids count as loading events; any other id, including Refresh and the add
            // or remove events, returns false.
            if (EventId == ViewEventId.BeforeLoadScene
                || EventId == ViewEventId.AfterLoadScene
                || EventId == ViewEventId.SceneViewAdded
                || EventId == ViewEventId.SceneViewRemoved
                || EventId == ViewEventId.TagAdded
                || EventId == ViewEventId.ValueChanged
                || EventId == ViewEventId.RenderLevelChanged
                || EventId == ViewEventId.EngineOptionChanged)
            {
                return true;
            }
            return false;
        }

        //某些事件对视图影响太大，需要重新刷新所有视图
        public void UpdateAllView(Object pSender, PlotEventArg pEvent)
        {
            //前面处理的视图可能影响后面处理的视图，使用列表副本
            foreach (IView pIView in m_listView.ToArray())
            {
                // Views receive the same PlotEventArg instance in turn, so a view that changes the
                // argument affects the views after it.
                pIView.UpdateView(pSender, pEvent);
            }
        }

        /// <summary>
        /// Same dispatch as the overload above, building the PlotEventArg from an event id and two
        /// optional parameters.
        /// </summary>
        public void UpdateAllView(Object pSender, ViewEventId EventId, Object param1, Object param2)
        {
            PlotEventArg pEvent = new PlotEventArg(EventId, param1, param2);
            foreach (IView pIView in m_listView.ToArray())
            {
                pIView.UpdateView(pSender, pEvent);
            }
        }
        
        public void RefreshAllView(Object sender)
        {
            // Refresh carries no payload; it goes through the singleton rather than this instance,
            // which is the same object.
            PlotEventArg arg = new PlotEventArg(ViewEventId.Refresh, null);
            PlotDataManager.Instance.UpdateAllView(sender, arg);
        }

        /// <summary>
        /// Init must have run because the slot array is created there; += combines handlers, so
        /// several can share one id.
        /// </summary>
        public void RegisterObserver(ObserverEventID id, ObserverHandler handler)
        {
            m_listObserver[(int)id] += handler;
        }

        /// <summary>
        /// -= removes the most recently added matching handler from the slot; removing one that is
        /// absent leaves the slot unchanged.
        /// </summary>
        public void UnregisterObserver(ObserverEventID id, ObserverHandler handler)
        {
            m_listObserver[(int)id] -= handler;
        }

        public void TriggerObserver(Object pSender, ObserverEventArg e)
        {
            // Calls the handlers combined into the slot for e.EventID, in the order they were
            // registered.
            m_listObserver[(int)e.EventID](pSender, e);
        }

        /// <summary>
        /// Sets up the data layer, the two built-in views and the observer array; any exception is
        /// shown in a message box and swallowed, so later calls may find these fields still null.
        /// </summary>
        public void Init()
        {
            try
            {
                m_PlotDataLayer = new PlotDataLayer();

                //需要第一个View,
                AddView(KHistoryManager.Instance);
                // Registered after the history manager, so the history manager sees each event
                // before the environment manager does.
                AddView(KEnvironmentManager.Instance);
                // Three property types are given to the history manager's filter list, the same
                // three each time Init runs.
                KHistoryManager.Instance.AddFilterPropertyType(EnumPropertyType.EPT_Action_Animation_AniLength);
                KHistoryManager.Instance.AddFilterPropertyType(EnumPropertyType.EPT_Action_GlobalSFX_SFXLength);
                KHistoryManager.Instance.AddFilterPropertyType(EnumPropertyType.EPT_Action_Bind_EditTrans);//特效绑定偏移编辑就不要历史记录

                // Three slots cover ObserverEventID values 0 to 2; a larger id passed to the
                // observer methods indexes past the array and throws.
                int count = 3;
                m_listObserver = new ObserverHandler[count];
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::Init :" + e.Message);
            }

        }

        /// <summary>
        /// An id already in the list is ignored, so ElementAniGroupAdded is sent only when the list
        /// actually grows.
        /// </summary>
        public void AddElementAniGroup(uint elementId)
        {
            if (!m_listElementAniGroup.Contains(elementId))
            {
                m_listElementAniGroup.Add(elementId);
                PlotEventArg arg = new PlotEventArg(ViewEventId.ElementAniGroupAdded, elementId);
                PlotDataManager.Instance.UpdateAllView(this, arg);
            }
        }

        public void RemoveElementAniGroup(uint elementId)
        {
            // Unlike adding, removal sends no view event; an id not in the list is ignored.
            m_listElementAniGroup.Remove(elementId);
        }

        /// <summary>
        /// Each saved layer is recreated by name, and its element ids are turned into movie object
        /// ids before the actors are added, because AddActorToLayer is given object ids.
        /// </summary>
        public void AddLayerInfo(List<LayerInfo> lstLayerInfo)
        {
            foreach (LayerInfo info in lstLayerInfo)
            {
                uint ID = LayerHelper.AddLayer(info.strLayerName);
                List<uint> obj = new List<uint>();
                foreach(uint elemID in info.lstElementID)
                {
                    // Each element id must already be loaded; a missing one makes GetElement
                    // return null and the next line throws, which the loading caller reports.
                    KElement element = GetElement(elemID);
                    obj.Add(element.MovieObject.ID);
                }
                LayerHelper.AddActorToLayer(ID, obj);
            }
        }

        /// <summary>
        /// Swaps two positions in place; an index below zero or at or past Count on either side
        /// makes it a no-op. Example: [5, 8, 9] with indexes 0 and 2 becomes [9, 8, 5]. No view
        /// event is sent.
        /// </summary>
        public void ExchangeElemInElementAniGroup(int nIndex1, int nIndex2)
        {
            if (nIndex1 >= m_listElementAniGroup.Count || nIndex1 < 0 || nIndex2 >= m_listElementAniGroup.Count || nIndex2 < 0)
            {
                return;
            }

            uint nTemp = m_listElementAniGroup[nIndex1];
            m_listElementAniGroup[nIndex1] = m_listElementAniGroup[nIndex2];
            m_listElementAniGroup[nIndex2] = nTemp;
        }

        /// <summary>
        /// Rewrites only the slots that hold ids found in listElementOrder, filling them in the
        /// given order while all other slots stay put. Example: group [1, 2, 3, 4] with order [3,
        /// 1] finds slots 0 and 2 and writes 3 then 1, giving [3, 2, 1, 4].
        /// </summary>
        public void ReorderElementAniGroup(List<uint> listElementOrder)
        {
            List<int> listChangeIndex = new List<int>();//需要改变的位置
            // First pass records slot positions in list order; the second pass assumes
            // listElementOrder has at least as many entries as slots found.
            for (int i = 0; i < m_listElementAniGroup.Count; ++i)
            {
                uint nElementId = m_listElementAniGroup[i];
                if (listElementOrder.Contains(nElementId))
                {
                    listChangeIndex.Add(i);
                }
            }

            for (int i = 0; i < listChangeIndex.Count; ++i)
            {
                int index = listChangeIndex[i];
                m_listElementAniGroup[index] = listElementOrder[i];
            }
        }

        /// <summary>
        /// Creates the element's movie object of the requested type, writes the new ids back into
        /// objParam, applies the stored object values, then adds the actions and restores their
        /// group links. Returns false when no object could be created or when any step throws.
        /// </summary>
        private bool OnInitElement(KElement element, ObjectParam objParam, object sender)
        {
            try
            {
                KObject obj = element.NewObject(objParam.obectType);
                if (obj == null) return false;
               
                // objParam is changed in place so callers that send it in an ObjectAdded event
                // pass the real element and object ids.
                objParam.elementId = element.ID;
                objParam.objId = element.MovieObject.ID;

                // The tag name is set on the new object right away; _LoadElement sets it again on
                // the element's movie object after this returns.
                obj.TagName = objParam.strTagName;

                EnumObjectType type = element.MovieObject.Type;

                //--物件属性--
                PlotDataManager.Instance.ChangeObjectValue(sender, element.MovieObject, EnumPropertyType.EPT_Object_ElementID, (int)element.ID, false, true);
              
                // For models the resource name is held here and applied after the other values, so
                // the model loads once the rest of its properties are in place.
                object rsValue = null;
                if (objParam.listValue != null)
                {
                    foreach (KValue kValue in objParam.listValue)
                    {
                        // Catches the resource name only for MOT_MODEL; other object types apply
                        // it in the loop like any other value.
                        if (type == EnumObjectType.MOT_MODEL && (kValue.Type == EnumPropertyType.EPT_RESOURCE_NAME))
                        {
                            rsValue = kValue.Value;
                            continue;//先计算出本地动作
                        }

                        // ElementID was just set from the new element, so a stored one is skipped;
                        // LocalTrans is not replayed, and the load and import paths later read it
                        // back from the engine in _InitElement.
                        if (kValue.Type == EnumPropertyType.EPT_Object_LocalTrans
                            || kValue.Type == EnumPropertyType.EPT_Object_ElementID)
                        {
                            continue;
                        }

                        // The forced setter applies the value even when it equals the stored one,
                        // with no view message.
                        PlotDataManager.Instance.ForceChangeObjectValue(sender, element.MovieObject, kValue.Type, kValue.Value, false);
                    }

                    // Runs only when a resource name was found; ForceChangeObjectValue sends it to
                    // LoadModelToObject through SetObjValueToEngine.
                    if (type == EnumObjectType.MOT_MODEL && rsValue != null)
                    {
                        //计算出本地动作之后加载资源,需要特殊处理,跟ChangeObjectValue判断是否相同的逻辑冲突
                        PlotDataManager.Instance.ForceChangeObjectValue(sender, element.MovieObject, EnumPropertyType.EPT_RESOURCE_NAME, rsValue, false);
                    }
                }


                //--动作--
                if (objParam.listAction != null)
                {
                    // Parent guid to child guids; links are collected here and made only after all
                    // of the element's actions exist, so a child listed before its parent still
                    // resolves.
                    Dictionary<Guid, List<Guid>> dicParentChild = new Dictionary<Guid, List<Guid>>();

                    foreach (ActionParam actionParams in objParam.listAction)
                    {
                        actionParams.elementId = element.ID;

                        // Each action keeps its saved guid and is added with no parent and no
                        // message; the parent link is restored in the loop below.
                        PlotDataManager.Instance.AddActionByGuid(
                            element.ID,
                            actionParams.actionType,
                            actionParams.listValue,
                            actionParams.guid,
                            Guid.Empty,
                            sender,
                            false);

                        // Only actions that name a parent are recorded; top-level actions are left
                        // as added.
                        if (actionParams.parentGuid != Guid.Empty)
                        {
                            if (!dicParentChild.ContainsKey(actionParams.parentGuid))
                            {
                                dicParentChild[actionParams.parentGuid] = new List<Guid>();
                            }
                            dicParentChild[actionParams.parentGuid].Add(actionParams.guid);
                        }
                    }

                    foreach (KeyValuePair<Guid, List<Guid>> kvp in dicParentChild)
                    {
                        // Group objects are handled apart because PackAction returns at once for
                        // elements whose object is MOT_GROUP.
                        if (obj.Type == EnumObjectType.MOT_GROUP)
                        {
                            //组加载时特殊对待
                            KAction actionGroup = GetAction(kvp.Key);

                            foreach (Guid childGuid in kvp.Value)
                            {
                                KAction actionChild = GetAction(childGuid);
                                actionGroup.AddChildAction(actionChild);
                            }
                        }
                        else
                        {
                            //加载不触发逻辑事件
                            PlotDataManager.Instance.PackAction(this, element.ID, kvp.Key, kvp.Value, false);
                        }
                    }

                }

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::OnInitElement() :" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds an element that keeps the given id, builds its object and actions, indexes it and
        /// notifies views. Returns null when the data layer refuses the id, when set-up fails, or
        /// on any exception.
        /// </summary>
        public KElement AddNewElementById(uint elementId, ObjectParam objParam, object sender)
        {
            try
            {
                KElement pElement = m_PlotDataLayer.AddElement(elementId);

                if (pElement == null) return null;

                // Indexed before OnInitElement because adding actions looks the element up through
                // GetElement, and that lookup must already succeed.
                m_dicElementID.Add(pElement.ID, pElement);

                if (!OnInitElement(pElement, objParam, sender) ) 
                {
                    return null;
                }

                // Only now is the movie object id known, since OnInitElement creates the object.
                m_dicObjectID.Add(pElement.MovieObject.ID, pElement);

                // The event carries objParam as filled in by OnInitElement, with the new element
                // and object ids.
                PlotEventArg arg = new PlotEventArg(ViewEventId.ObjectAdded, pElement, objParam);
                UpdateAllView(sender, arg);
                // Joining the animation group depends on the editor setting and comes after the
                // ObjectAdded event, so views see the object before the ElementAniGroupAdded
                // event.
                if (EditorConfig.Instance.AutoAddAniGroup)
                {
                    AddElementAniGroup(pElement.ID);
                }
                return pElement;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::AddNewElementById(uint ,EnumObjectType) :" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Same steps as AddNewElementById, except the data layer chooses the element id and the
        /// event parameter is rebuilt from the finished element.
        /// </summary>
        public KElement AddNewElement(ObjectParam objParam, object sender)
        {
            try
            {
                // No id is passed, so the data layer assigns one; a null result aborts with null.
                KElement element = m_PlotDataLayer.AddElement();
                if (element == null) return null;

                m_dicElementID.Add(element.ID, element);

                if (!OnInitElement(element, objParam, sender)) return null;

                m_dicObjectID.Add(element.MovieObject.ID, element);

                // Rebuilt with Helper.BulidObjectParam so views get the element's actual state,
                // including actions, rather than the caller's description.
                ObjectParam objParam2 = Helper.BulidObjectParam(element);

                PlotEventArg arg = new PlotEventArg(ViewEventId.ObjectAdded, element, objParam2);
                UpdateAllView(sender, arg);
                if (EditorConfig.Instance.AutoAddAniGroup)
                {
                    AddElementAniGroup(element.ID);
                }
                return element;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::AddNewElement :" + e.Message);
                return null;
            }
        }

        public KAction AddAction(uint elementID, EnumActionType actionType, List<KValue> listValue, Guid actionGroupGuid, object sender, bool bSendMessage = true)
        {
            // Short form with no follow values and no preview; Guid.Empty is passed as the
            // action's own guid, leaving its identity to KElement.AddAction.
            return AddAction(elementID, actionType, listValue, null, actionGroupGuid, false, sender, bSendMessage);
        }

        /// <summary>
        /// Keeps the given guid, which lets loading restore actions whose parent links refer to
        /// saved guids; parentGuid is used as the group to join. Exceptions are reported and null
        /// is returned.
        /// </summary>
        public KAction AddActionByGuid(uint elementID, EnumActionType actionType, List<KValue> listValue, Guid guid, Guid parentGuid, object sender, bool bSendMessage)
        {
            KAction action = null;
            try
            {
                action = _AddAction(elementID, actionType, listValue, null, guid, parentGuid, false, sender, bSendMessage);
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::AddActionByGuid :" + e.Message);
            }

            return action;
        }

        /// <summary>
        /// Full form; the action gets no preset guid, and any exception is shown and turned into a
        /// null result.
        /// </summary>
        public KAction AddAction(uint elementID, EnumActionType actionType, List<KValue> listValue, List<object> listFollowValue, Guid actionGroupGuid, bool bPreView, object sender, bool bSendMessage)
        {
            KAction action = null;
            try
            {
                action = _AddAction(elementID, actionType, listValue, listFollowValue, Guid.Empty, actionGroupGuid, bPreView, sender, bSendMessage);
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::AddAction :" + e.Message);
            }

            return action;
        }

        /// <summary>
        /// Creates the action on the element, indexes it, applies values, optionally joins a group,
        /// notifies views and raises MaxFrame. Exceptions are not caught here, so a missing element
        /// throws into the public wrappers.
        /// </summary>
        public KAction _AddAction(uint elementID, EnumActionType actionType, List<KValue> listValue, List<object> listFollowValue, Guid guid, Guid actionGroupGuid, bool bPreView, object sender, bool bSendMessage)
        {
            KElement element = null;
            KAction action = null;

            element = GetElement(elementID);

            // A null here means the element would not create the action; nothing has been indexed
            // yet, so returning is enough.
            action = element.AddAction(actionType, guid);
            if (null == action)
            {
                return null;
            }

            // Both indexes use Add, so a guid or id already present throws, and the wrapper
            // reports it and returns null.
            m_dicGuidAction.Add(action.Guid, action);
            m_dicIDAction.Add(action.ID, action);

            if (listValue != null)
            {
                foreach (KValue value in listValue)
                {
                    // Values are forced with this manager as sender, so each one is also sent to
                    // the engine, and no message is sent per value.
                    PlotDataManager.Instance.ForceChangeActionValue(this, action.ID, value.Type, value.Value, false);
                }
            }

            // Follow values are handed to the action after its own values are set.
            if (listFollowValue != null)
            {
                action.SetupAdditionValues(listFollowValue);
            }

            // The group is found by guid; if it does not exist the action simply stays ungrouped.
            if (actionGroupGuid != Guid.Empty)
            {
                KAction actionGroup = PlotDataManager.Instance.GetAction(actionGroupGuid);
                if (null != actionGroup)
                {
                    // The engine pack is done before the in-memory child link, matching the order
                    // used in PackAction.
                    CommandHelper.DoPackAction(actionGroup.ObjectID, actionGroup.ID, new List<uint> { action.ID });
                    actionGroup.AddChildAction(action);
                }
            }

            if (bSendMessage)
            {
                // Values are copied into a new list so the event holds its own snapshot of which
                // values the action had.
                List<KValue> listKValue = new List<KValue>(action.Values);

                // The ActionParam carries the element id, type, preview flag and both guids so
                // views can describe the new action without reading it back.
                ActionParam objParam = new ActionParam(elementID, action.ID, actionType, bPreView, listKValue, action.Guid, action.ParentGuid);

                PlotEventArg arg = new PlotEventArg(ViewEventId.ActionAdded, action, objParam);
                PlotDataManager.Instance.UpdateAllView(sender, arg);
            }

            //调整总帧数
            if (action.EndFrame > MaxFrame)
            {
                // This runs whether or not a message is sent, so silent adds during loading also
                // extend the plot. It only raises the value: MaxFrame 300 and an action ending at
                // 350 gives 350, and a shorter action leaves 300.
                MaxFrame = action.EndFrame;
            }

            return action;
        }

        /// <summary>
        /// Detaches the action from its parent group, removes it from its element and both indexes,
        /// then sends ActionRemoved. An unknown id or a missing owner element returns quietly;
        /// other failures are shown in a message box.
        /// </summary>
        public void RemoveAction(uint nActionID, object sender)
        {
            try
            {
                KAction action = GetAction(nActionID);
                if (null == action) return;

                // The parent guid is read first so the event can still report it after the action
                // leaves its group.
                Guid parentGuid = action.ParentGuid;

                if (parentGuid != Guid.Empty)
                {
                    GetAction(parentGuid).RemoveChildAction(action);
                }

                // The owner is found through the data layer by the action's object id, not through
                // the element index.
                KElement element = m_PlotDataLayer.GetElementByObjectId(action.ObjectID);
                if (null == element) return;

                element.RemoveAction(action.ID);

                // Index entries are dropped only after the element lets go of the action, and
                // before views are notified.
                m_dicGuidAction.Remove(action.Guid);
                m_dicIDAction.Remove(action.ID);


                // The action object itself is still readable after removal, so its values can go
                // into the event.
                List<KValue> listKValue = new List<KValue>(action.Values);

                ActionParam objParam = new ActionParam(element.ID, action.ID, action.Type, action.IsPreView, listKValue, action.Guid, parentGuid);

                PlotEventArg arg = new PlotEventArg(ViewEventId.ActionRemoved, action, objParam);
                PlotDataManager.Instance.UpdateAllView(sender, arg);


            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::RemoveAction :" + e.Message);
            }
        }

        /// <summary>
        /// Returns null for an unknown guid; callers such as RemoveAction and _AddAction check for
        /// that.
        /// </summary>
        public KAction GetAction(Guid guid)
        {
            if (m_dicGuidAction.ContainsKey(guid))
            {
                return m_dicGuidAction[guid];
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unknown action id.
        /// </summary>
        public KAction GetAction(uint ID)
        {
            if (m_dicIDAction.ContainsKey(ID))
            {
                return m_dicIDAction[ID];
            }

            return null;
        }

        /// <summary>
        /// Returns null for an unknown element id; many callers here use the result without a
        /// check.
        /// </summary>
        public KElement GetElement(uint ID)
        {
            if (m_dicElementID.ContainsKey(ID))
            {
                return m_dicElementID[ID];
            }

            return null;
        }

        /// <summary>
        /// Appends all descendants of elementParent depth first, parent before its children,
        /// without the starting element. Example: A with children B and C, and B with child D,
        /// gives [B, D, C].
        /// </summary>
        public void GetAllChildElement(KElement elementParent, List<KElement> listElement)
        {
            // A null start is ignored, so callers may pass a lookup result directly.
            if (elementParent == null) return;

            foreach (uint childId in elementParent.ChildIDs)
            {
                KElement childelement = GetElement(childId);
                listElement.Add(childelement);
                GetAllChildElement(childelement, listElement);
            }
        }

        /// <summary>
        /// Returns null when no element owns that object id.
        /// </summary>
        public KElement GetElementByObjectID(uint ID)
        {
            if (m_dicObjectID.ContainsKey(ID))
            {
                return m_dicObjectID[ID];
            }

            return null;
        }


        /// <summary>
        /// Resets the plot to empty: the engine plot, the data layer, the group list, all four
        /// indexes and the history. Range-play fields, editor state, m_EditorData and the
        /// registered views are left as they are.
        /// </summary>
        public void ClearPloatData()
        {
            m_nTimeShaft = 0;
            m_nStartFrame = 0;
            m_plotFile = string.Empty;

            // The engine plot is cleared before the in-memory data, so both sides are empty when
            // the indexes are dropped.
            CommandHelper.ClearPlot();
            m_PlotDataLayer.Clear();
            m_listElementAniGroup.Clear();
            m_dicGuidAction.Clear();
            m_dicIDAction.Clear();
            m_dicElementID.Clear();
            m_dicObjectID.Clear();
            // History is cleared as well as disabled, so steps from the old plot cannot be undone
            // into the new one.
            KHistoryManager.Instance.ClearHistory();
            KHistoryManager.Instance.Enable = false;//disable History until play some actions.
        }

        /// <summary>
        /// Removes the element owning an object, together with its sub-elements, and sends
        /// ObjectRemoved. When beginGroupHistory is true the whole removal is wrapped in one named
        /// history group.
        /// </summary>
        public void RemoveElementByObjectId(uint nObjectId, object sender, bool beginGroupHistory = true)
        {
            if(beginGroupHistory) KHistoryManager.Instance.BeginGroup("删除物件");
            try
            {
                KElement element = GetElementByObjectID(nObjectId);
                if (null == element)
                {
                    // EndGroup on this early exit keeps BeginGroup and EndGroup balanced.
                    if (beginGroupHistory) KHistoryManager.Instance.EndGroup();
                    return;
                }

                // UInt32.MaxValue marks an element with no parent throughout this class.
                if (element.ParentID != UInt32.MaxValue)
                {
                    KElement parentElement = GetElement(element.ParentID);
                    // The element is unpacked from its parent first, with space turn and messages
                    // on, so the parent's structure is updated before the element disappears.
                    UnPackObject(sender, parentElement.ID, element.ID, true, true);
                }

                // Snapshot taken after unpacking, unlike RemoveElement, so it describes the
                // element already detached from its parent.
                ObjectParam objParam = Helper.BulidObjectParam(element);

                // Children are removed by recursion with the default beginGroupHistory, so each
                // opens its own history group inside the outer one.
                foreach (uint uSubElementId in element.ChildIDs)
                {
                    KElement subElement = GetElement(uSubElementId);
                    RemoveElementByObjectId(subElement.MovieObject.ID, sender);
                }

                RemoveElementAniGroup(element.ID);
                // Removed from the animation group before the data layer drops it.
                m_PlotDataLayer.RemoveElement(element);

                //remove action from map.
                foreach (ActionParam actionParam in objParam.listAction)
                {
                    // The element is gone from the data layer, so its actions are dropped from the
                    // indexes using the snapshot's action list.
                    m_dicGuidAction.Remove(actionParam.guid);
                    m_dicIDAction.Remove(actionParam.actionId);
                }
                m_dicElementID.Remove(element.ID);
                m_dicObjectID.Remove(element.MovieObject.ID);


                // The ObjectRemoved event carries the snapshot, which still lists the actions and
                // values the element had.
                PlotEventArg arg = new PlotEventArg(ViewEventId.ObjectRemoved, element, objParam);
                PlotDataManager.Instance.UpdateAllView(sender, arg);
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::RemoveElementByObjectId :" + e.Message);
            }

            // Also reached after a caught exception, so the history group is closed in that case
            // too.
            if(beginGroupHistory) KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Same removal as RemoveElementByObjectId but looked up by element id.
        /// </summary>
        public void RemoveElement(uint nElementId, object sender, bool beginGroupHistory = true)
        {
            if (beginGroupHistory) KHistoryManager.Instance.BeginGroup("删除物件");

            try
            {
                KElement element = GetElement(nElementId);
                if (null == element)
                {
                    if (beginGroupHistory) KHistoryManager.Instance.EndGroup();
                    return;
                }

                // Snapshot taken before unpacking, whereas RemoveElementByObjectId takes it after.
                ObjectParam objParam = Helper.BulidObjectParam(element);

                if (element.ParentID != UInt32.MaxValue)
                {
                    KElement parentElement = GetElement(element.ParentID);
                    UnPackObject(sender, parentElement.ID, element.ID, true, true);
                }

                // Sub-elements go through RemoveElementByObjectId with its default history flag.
                foreach (uint uSubElementId in element.ChildIDs)
                 {
                     KElement subElement = GetElement(uSubElementId);
                     RemoveElementByObjectId(subElement.MovieObject.ID, sender);
                 }

                // From here on the steps match RemoveElementByObjectId: animation group, data
                // layer, action indexes, element indexes, event.
                RemoveElementAniGroup(element.ID);
                m_PlotDataLayer.RemoveElement(element);

                //remove action from map.
                foreach (ActionParam actionParam in objParam.listAction)
                {
                    m_dicGuidAction.Remove(actionParam.guid);
                    m_dicIDAction.Remove(actionParam.actionId);
                }
                m_dicElementID.Remove(element.ID);
                m_dicObjectID.Remove(element.MovieObject.ID);

                PlotEventArg arg = new PlotEventArg(ViewEventId.ObjectRemoved, element, objParam);
                PlotDataManager.Instance.UpdateAllView(sender, arg);
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::RemoveElement :" + e.Message);
            }

            if (beginGroupHistory) KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Decides when ChangeObjectValue should drop a change. For the resource name, a change
        /// that Helper.CanChangeBodyType rejects counts as equal so it is dropped; otherwise the
        /// stored value's Equals decides. Resource values are cast to string.
        /// </summary>
        private bool ValueEquals(EnumPropertyType propertyType, object oldValue, object value)
        {
            if (propertyType == EnumPropertyType.EPT_RESOURCE_NAME)
            {
                if (!Helper.CanChangeBodyType((string)oldValue, (string)value))
                {
                    return true;
                }
            }
            // oldValue is non-null here because the one caller checks it first.
            return oldValue.Equals(value);
        }

        /// <summary>
        /// Sends an object property to the engine. The resource name is handled by
        /// LoadModelToObject whatever bUpdate says; other properties are sent only when bUpdate is
        /// true, which callers pass as sender not being the data layer.
        /// </summary>
        private void SetObjValueToEngine(KObject obj, EnumPropertyType propertyType, object value, bool bUpdate)
        {
            if (propertyType == EnumPropertyType.EPT_RESOURCE_NAME)
            {
                //加载Model特殊处理
                LoadModelToObject(obj, (string)value);
                return;
            }
            //设置material name,需要先设置其他属性,后设置name
            if (bUpdate)
            {
                // A material model name gets the extra ChangeMaterialModel call, and is then set
                // as a plain property as well.
                if (propertyType == EnumPropertyType.EPT_Material_ModelName)
                {
                    CommandHelper.ChangeMaterialModel(obj.ID, (string)value);
                }
                //不需要同步数据
                CommandHelper.SetObjectProperty(obj.ID, propertyType, 0, value);
            }
        }

        /// <summary>
        /// Resolves the object through the data layer; an unknown id passes null on, which returns
        /// null.
        /// </summary>
        public Object GetObjectValue(uint nObjectId, EnumPropertyType propertyType)
        {
            KObject obj = m_PlotDataLayer.GetObject(nObjectId);
            return GetObjectValue(obj, propertyType);
        }
        /// <summary>
        /// Returns the stored value when the object has one, and asks the engine otherwise; a value
        /// read from the engine is not stored.
        /// </summary>
        public Object GetObjectValue(KObject obj, EnumPropertyType propertyType)
        {
            try
            {
                if (obj == null)
                {
                    return null;
                }
                Object value = null;
                if (obj != null) value = obj[propertyType];

                if (value == null)
                {
                    // Engine fallback for properties the object has not stored.
                    value = CommandHelper.GetObjectProperty(obj.ID, propertyType, 0);
                }

                return value;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::GetObjectValue :" + e.Message);
                return null;
            }

        }
        /// <summary>
        /// Resolves the object and forwards; an unknown id is ignored by the overload below.
        /// </summary>
        public void ForceChangeObjectValue(Object sender, uint nObjectId, EnumPropertyType propertyType, Object value, bool bSendMessage)
        {
            KObject obj = m_PlotDataLayer.GetObject(nObjectId);
            ForceChangeObjectValue(sender, obj, propertyType, value, bSendMessage);
        }
        /// <summary>
        /// Sets an object property without the equality check ChangeObjectValue does, so reapplying
        /// an equal value still reaches the engine, which is what resource loading relies on.
        /// </summary>
        public void ForceChangeObjectValue(Object sender, KObject obj, EnumPropertyType propertyType, Object value, bool bSendMessage)
        {

            try
            {
                if (obj == null)
                {
                    return;
                }

                uint objId = obj.ID;

                // The old value is read before writing: it decides between adding and overwriting
                // and is sent to views as the previous value.
                Object oldValue = obj[propertyType];

                // The engine is updated before the in-memory store.
                SetObjValueToEngine(obj, propertyType, value, (sender != m_PlotDataLayer));

                // A null old value is treated as an unset property, which is added rather than
                // assigned.
                if (oldValue == null)
                {
                    obj.AddKValue(propertyType, value);

                }
                else
                {
                    obj[propertyType] = value;
                }

                // The ValueChanged event carries the object id, the new value and the old one,
                // which is null for a newly added property.
                if (bSendMessage)
                {
                    ValueChangedParam objParam = new ValueChangedParam(objId, EnumInstanceType.EIT_Object,
                                        propertyType, value, oldValue);
                    PlotEventArg arg = new PlotEventArg(ViewEventId.ValueChanged, obj, objParam);
                    UpdateAllView(sender, arg);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::ForceChangeObjectValue :" + e.Message);
            }

        }

        /// <summary>
        /// Resolves the object and forwards; an unknown id is ignored.
        /// </summary>
        public void ChangeObjectValue(Object sender, uint nObjectId, EnumPropertyType propertyType, Object value, bool bSendMessage, bool bSyncToEngine = true)
        {
            KObject obj = m_PlotDataLayer.GetObject(nObjectId);

            ChangeObjectValue(sender, obj, propertyType, value, bSendMessage, bSyncToEngine);
        }

        /// <summary>
        /// Sets an object property only when it changes. bSyncToEngine false skips the engine
        /// entirely, which _InitElement uses to store a value it has just read from the engine.
        /// </summary>
        public void ChangeObjectValue(Object sender, KObject obj, EnumPropertyType propertyType, Object value, bool bSendMessage, bool bSyncToEngine = true)
        {
            try
            {

                //特殊处理,不是真正的修改值
                if (obj == null)
                {
                    return;
                }

                Object oldValue = obj[propertyType];

                // A null old value means the property is unset, so the first assignment always
                // goes through.
                if (oldValue != null && ValueEquals(propertyType, oldValue, value)) return;

                //sender==程序内部在刷新时不需要同步数据
                if (bSyncToEngine)
                {
                    // The engine update also depends on the sender, inside SetObjValueToEngine.
                    SetObjValueToEngine(obj, propertyType, value, (sender != m_PlotDataLayer));
                }

                if (oldValue == null)
                {
                    obj.AddKValue(propertyType, value);

                }
                else
                {
                    obj[propertyType] = value;
                }
                // Unchanged values returned earlier, so views get no event for them.
                if (bSendMessage)
                {
                    ValueChangedParam objParam = new ValueChangedParam(obj.ID, EnumInstanceType.EIT_Object,
                                        propertyType, value, oldValue);
                    PlotEventArg arg = new PlotEventArg(ViewEventId.ValueChanged, obj, objParam);
                    UpdateAllView(sender, arg);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::ChangeObjectValue :" + e.Message);

            }
        }

        /// <summary>
        /// Sets an action property without an equality check. Timeline values first get their
        /// useful range set to the action's length. Engine sync depends only on bSyncToEngine, not
        /// on the sender, unlike ChangeActionValue.
        /// </summary>
        public void ForceChangeActionValue(Object sender, uint nActionId, EnumPropertyType propertyType, Object value, bool bSendMessage, bool bUpdateFrameViewInstantly = false, bool bSyncToEngine = true)
        {
            try
            {
                KAction action = GetAction(nActionId);
                if (action == null)
                {
                    return;
                }

                // Null means the action does not store this property yet, so it is added below
                // instead of assigned.
                Object oldValue = action[propertyType];

                if (value is KTimeLineBase)
                {
                    KTimeLineBase tl = value as KTimeLineBase;
                    // Range runs from 0 to the action's length: an action from frame 20 to 80
                    // gives a range of 0 to 60.
                    tl.UsefulRangeMin = 0;
                    tl.UsefulRangeMax = action.EndFrame - action.StartFrame;
                }
                if (bSyncToEngine)//sender==程序内部在刷新时不需要同步数据
                {
                    CommandHelper.SetActionProperty(nActionId, propertyType, 0, value);
                }

                if (oldValue == null)
                {
                    action.AddKValue(propertyType, value);
                }
                else
                {
                    action[propertyType] = value;
                }

                if (bSendMessage)
                {
                    ValueChangedParam objParam = new ValueChangedParam(nActionId, EnumInstanceType.EIT_Action,
                                        propertyType, value, oldValue);
                    PlotEventArg arg = new PlotEventArg(ViewEventId.ValueChanged, action, objParam);
                    // The instant-refresh flag is on only while views handle this event and is
                    // reset right after.
                    action.UpdateFrameViewInstantly = bUpdateFrameViewInstantly;
                    UpdateAllView(sender, arg);
                    action.UpdateFrameViewInstantly = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::ForceChangeActionValue :" + propertyType.ToString() + e.Message);

            }
        }

        /// <summary>
        /// Sets an action property only when it changes. When the data layer is the sender, the
        /// timeline range fix and the engine call are both skipped, and only the in-memory value is
        /// stored.
        /// </summary>
        public void ChangeActionValue(Object sender, uint nActionId, EnumPropertyType propertyType, Object value, bool bSendMessage = true, bool bUpdateFrameViewInstantly = false, bool bSyncToEngine = true)
        {
            try
            {
                KAction action = GetAction(nActionId);
                if (action == null)
                {
                    return;
                }

                Object oldValue = action[propertyType];

                // Equal values return early, so no engine call and no event.
                if (oldValue != null && oldValue.Equals(value)) return;
                // Timeline range fixing happens only for outside senders; internal refreshes keep
                // the range already on the value.
                if (sender != m_PlotDataLayer)//sender==程序内部在刷新时不需要同步数据
                {
                    if (value is KTimeLineBase)
                    {
                        KTimeLineBase tl = value as KTimeLineBase;
                        tl.UsefulRangeMin = 0;
                        tl.UsefulRangeMax = action.EndFrame - action.StartFrame;
                    }
                    if (bSyncToEngine)
                    {
                        CommandHelper.SetActionProperty(nActionId, propertyType, 0, value);
                    }
                }

                if (oldValue == null)
                {
                    action.AddKValue(propertyType, value);
                }
                else
                {
                    action[propertyType] = value;
                }

                if (bSendMessage)
                {
                    ValueChangedParam objParam = new ValueChangedParam(nActionId, EnumInstanceType.EIT_Action,
                                        propertyType, value, oldValue);
                    PlotEventArg arg = new PlotEventArg(ViewEventId.ValueChanged, action, objParam);
                    action.UpdateFrameViewInstantly = bUpdateFrameViewInstantly;
                    UpdateAllView(sender, arg);
                    action.UpdateFrameViewInstantly = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::ChangeActionValue :" + propertyType.ToString() + e.Message);

            }
        }

        /// <summary>
        /// Sets a plot-wide property when it changes, pushing it to the engine unless the data
        /// layer is the sender. The event uses instance type EIT_Plot with id 0, since the plot has
        /// a single property set.
        /// </summary>
        public void ChangePlotValue(Object Sender, EnumPropertyType propertyType, Object value, bool bSendMessage)
        {
            try
            {
                KPlotProperty plot = m_PlotDataLayer.PlotProperty;

                Object oldValue = plot[propertyType];

                // Compared with the stored value's Equals, so the plot property must already hold
                // a value.
                if (oldValue.Equals(value)) return;

                if (Sender != m_PlotDataLayer)//sender==程序内部数据
                {
                    CommandHelper.SetPlotProperty(propertyType, value);
                }

                plot[propertyType] = value;

                if (bSendMessage)
                {
                    // Old and new values both go into the event for views.
                    ValueChangedParam objParam = new ValueChangedParam(0, EnumInstanceType.EIT_Plot, propertyType, value, oldValue);
                    PlotEventArg arg = new PlotEventArg(ViewEventId.ValueChanged, plot, objParam);
                    UpdateAllView(Sender, arg);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::ChangePlotValue :" + propertyType.ToString() + e.Message);
            }

        }

        /// <summary>
        /// Resolves both element ids and forwards; a missing element makes the pack a silent no-op.
        /// </summary>
        public void PackObject(Object Sender, uint parentElementID, uint childElementID, bool bSpaceTurn, bool bSendMessage)
        {
            KElement parentElement = Instance.GetElement(parentElementID);
            KElement childElement = Instance.GetElement(childElementID);

            _PackObject(Sender, parentElement, childElement, bSpaceTurn, bSendMessage);
        }

        /// <summary>
        /// Packs child under parent through KPackObjTool, then sends PackObj with the ids and the
        /// space-turn flag when asked. Missing elements return quietly; errors are shown in a
        /// message box.
        /// </summary>
        public void _PackObject(Object Sender, KElement parentElement, KElement childElement, bool bSpaceTurn, bool bSendMessage)
        {
            try
            {
                if (parentElement == null || childElement == null) return;

                // KPackObjTool receives the sender and message flag too, so it can send its own
                // value changes.
                KPackObjTool.Instance.PackObj(parentElement, childElement, bSpaceTurn, Sender, bSendMessage);

                if (bSendMessage)//发送组织结构改变的消息
                {
                    KObjecPackInfo info = new KObjecPackInfo();
                    info.ParentElementID = parentElement.ID;
                    info.ChildElementID = childElement.ID;

                    PlotEventArg arg = new PlotEventArg(ViewEventId.PackObj, info, bSpaceTurn);
                    UpdateAllView(Sender, arg);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::_PackObject :" + e.Message);

            }
        }

        /// <summary>
        /// Unpacks every child of a group element; returns false for an unknown group or when a
        /// child fails.
        /// </summary>
        public bool UnPackGroup(Object Sender, uint nGroupElementId, bool bSpaceTurn, bool bSendMessage)
        {
            KElement group = GetElement(nGroupElementId);
            return _UnPackGroup(Sender, group, bSpaceTurn, bSendMessage);
        }

        public bool _UnPackGroup(Object Sender, KElement elementGroup, bool bSpaceTurn, bool bSendMessage)
        {
            if (elementGroup == null) return false;

            // Stops at the first child that fails; children unpacked before it stay unpacked.
            foreach (uint id in elementGroup.ChildIDs)
            {
                KElement child = GetElement(id);
                if (!_UnPackObject(Sender, elementGroup, child, bSpaceTurn, bSendMessage))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Resolves parent and child ids and forwards to _UnPackObject.
        /// </summary>
        public bool UnPackObject(Object Sender, uint elementID, uint subElementID, bool bSpaceTurn, bool bSendMessage)
        {
            KElement elementParent = GetElement(elementID);
            KElement elementChild = GetElement(subElementID);
            return _UnPackObject(Sender, elementParent, elementChild, bSpaceTurn, bSendMessage);
        }

        /// <summary>
        /// Mirror of _PackObject using UnPackObj and an UnPackObj event. Returns false when either
        /// element is missing or the unpack throws, and true otherwise.
        /// </summary>
        public bool _UnPackObject(Object Sender, KElement parentElement, KElement childElement, bool bSpaceTurn, bool bSendMessage)
        {
            try
            {
                if (parentElement == null || childElement == null) return false;

                KPackObjTool.Instance.UnPackObj(parentElement, childElement, bSpaceTurn, Sender, bSendMessage);

                if (bSendMessage)
                {
                    KObjecPackInfo info = new KObjecPackInfo();
                    info.ParentElementID = parentElement.ID;
                    info.ChildElementID = childElement.ID;

                    PlotEventArg arg = new PlotEventArg(ViewEventId.UnPackObj, info, bSpaceTurn);
                    UpdateAllView(Sender, arg);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::_UnPackObject :" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates a group element placed at the average translation of the selected elements.
        /// Positions are read from the engine, not from stored values. With no name, one is made
        /// from the current element id. The group carries a fixed resource and an empty action
        /// list.
        /// </summary>
        private KElement _BuildObjectGroup(List<uint> listSelectedElements, string groupName, bool bSendMessage, Object sender)
        {
            //计算选中的物体的平均坐标，然后以这个位置创建一个组

            float3 trans = new float3();
            trans.x = trans.y = trans.z = 0;
            foreach (uint elementId in listSelectedElements)
            {
                // Every selected id must resolve to an element whose engine translation is a
                // KTRSValue.
                KTRSValue objTrans = CommandHelper.GetObjectProperty(GetElement(elementId).MovieObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                trans.x += objTrans.TranX;
                trans.y += objTrans.TranY;
                trans.z += objTrans.TranZ;
            }

            // Averaging example: translations (0, 0, 0) and (4, 2, 0) give (2, 1, 0).
            int nSize = listSelectedElements.Count;
            trans.x /= nSize;
            trans.y /= nSize;
            trans.z /= nSize;

            // The same transform, with unit scale and zero rotation, is used for both Trans and
            // InitTrans of the group.
            KTRSValue location = new KTRSValue();
            location.TranX = trans.x;
            location.TranY = trans.y;
            location.TranZ = trans.z;
            location.ScaleX = 1;
            location.ScaleY = 1;
            location.ScaleZ = 1;
            location.RotationX = 0;
            location.RotationY = 0;
            location.RotationZ = 0;

            //加载一个路标模型,组本身是个物件
            string rs = @"data\source\doodad\通用\路标\xwj_战旗001.mesh";

            if (groupName == null)
            {
                // The current element id formatted to three digits, so 7 becomes 007, is appended
                // to a fixed prefix.
                string index = Instance.PlotData.CurElementID.ToString("D3");
                groupName = "组" + index;
            }
            // Four values describe the group: resource, display text, transform and initial
            // transform.
            List<KValue> listValue = new List<KValue>{
        new KValue(EnumPropertyType.EPT_RESOURCE_NAME, rs),
        new KValue(EnumPropertyType.EPT_TEXT, groupName),
        new KValue(EnumPropertyType.EPT_Object_Trans,location),
        new KValue(EnumPropertyType.EPT_Object_InitTrans,location),
        };

            // Both ids are set to UInt32.MaxValue; OnInitElement overwrites them with the new
            // element's ids.
            ObjectParam objParam = new ObjectParam(UInt32.MaxValue, UInt32.MaxValue, EnumObjectType.MOT_GROUP,
                rs, listValue, new List<ActionParam>());

            // Goes through AddNewElement, so the group is indexed, announced to views and possibly
            // added to the animation group.
            return Instance.AddNewElement(objParam, sender);
        }

        /// <summary>
        /// Builds a group at the selection's average position, packs each selected element into it
        /// and selects the group in the engine. Returns null when the group cannot be built or any
        /// step throws.
        /// </summary>
        public KElement PackObject(List<uint> listSelectedElements, bool bSpaceTurn, Object sender, bool bSendMessage, string groupName)
        {
            try
            {
                KElement group = _BuildObjectGroup(listSelectedElements, groupName, bSendMessage, sender);

                if (group == null) return null;

                // The loop runs over a copy, so changes to the caller's list during packing do not
                // affect it.
                List<uint> listElementIds = new List<uint>(listSelectedElements);

                foreach (uint elementId in listElementIds)
                {
                    KElement element = GetElement(elementId);
                    _PackObject(sender, group, element, bSpaceTurn, bSendMessage);
                }

                // Selection goes to the engine by object id, with the default option.
                CommandHelper.SelectedObj(group.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);

                return group;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::PackObject :" + e.Message);

                return null;
            }
        }


        /// <summary>
        /// Creates a group action on the element spanning its children: start is the earliest child
        /// start and length runs to the latest child end. Example: children 10 to 40 and 25 to 90
        /// give start 10 and length 80.
        /// </summary>
        private KAction _BuildActionGroup(uint uObjectID, List<Guid> listChildAction)
        {
            // Start from the int extremes so the first child sets both bounds.
            int startFrame = Int32.MaxValue;
            int endFrame = Int32.MinValue;

            foreach (Guid guid in listChildAction)
            {
                KAction child = GetAction(guid);

                if (child.StartFrame < startFrame)
                {
                    startFrame = child.StartFrame;
                }

                if (child.EndFrame > endFrame)
                {
                    endFrame = child.EndFrame;
                }
            }

            // Length is stored as a float, matching how CoverBaseLine and
            // AdjustParentGroupActionSize read and write EPT_ActionLength.
            List<KValue> listValue = new List<KValue>
            {
                new KValue(EnumPropertyType.EPT_ActionStartFrame, startFrame),
                new KValue(EnumPropertyType.EPT_ActionLength, (float)(endFrame - startFrame))
            };

            // Added with this manager as sender and messages on.
            return AddAction(uObjectID, EnumActionType.EAT_ActionGroup, listValue, Guid.Empty, this, true);
        }

        /// <summary>
        /// Links child actions under a group action on one element, in the engine first and then in
        /// memory. Elements whose object is a group are skipped. An empty group guid makes a new
        /// group action sized to the children.
        /// </summary>
        public void PackAction(Object sender, uint uElementID, Guid actionGroupGuid, List<Guid> childActionGuid, bool bSendMessage)
        {
            try
            {
                KElement element = Instance.GetElement(uElementID);

                // Group objects are refused here; OnInitElement links their actions itself.
                if (element == null || element.MovieObject.Type == EnumObjectType.MOT_GROUP) return;

                KAction actionGroup = null;

                // The new group's guid replaces the empty one so the event below reports the real
                // parent.
                if (actionGroupGuid == Guid.Empty)
                {
                    actionGroup = _BuildActionGroup(uElementID, childActionGuid);
                    if (actionGroup != null)
                    {
                        actionGroupGuid = actionGroup.Guid;
                    }
                }
                else
                {
                    actionGroup = GetAction(actionGroupGuid);
                }

                if (actionGroup != null)
                {
                    // Unknown child guids are skipped, so only resolvable children are packed.
                    List<uint> childActionIDs = new List<uint>();

                    foreach (Guid guid in childActionGuid)
                    {
                        KAction child = GetAction(guid);
                        if (child != null)
                        {
                            childActionIDs.Add(child.ID);
                        }
                    }

                    if (childActionIDs.Count == 0) return;//可能是音效动作失败产生空的情况

                    // The engine receives the element's object id, the group id and all child ids
                    // in one call.
                    CommandHelper.DoPackAction(element.MovieObject.ID, actionGroup.ID, childActionIDs);

                    // Children are looked up again by id, which resolves because they were just
                    // found by guid.
                    foreach (uint childActionID in childActionIDs)
                    {
                        KAction child = GetAction(childActionID);
                        actionGroup.AddChildAction(child);
                    }

                    // The event lists the caller's guid list, which can include guids skipped
                    // above.
                    if (bSendMessage)
                    {
                        KActionPackInfo info = new KActionPackInfo();
                        info.ElementID = uElementID;
                        info.ParentActionGuid = actionGroupGuid;
                        info.ChildActionGuids = childActionGuid;

                        UpdateAllView(sender, ViewEventId.PackAction, info, null);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::PackAction:" + e.Message);
            }
        }

        /// <summary>
        /// Reverse of PackAction for an existing group action: engine unpack, then the in-memory
        /// links are removed. Group-object elements return false. A missing group or child throws,
        /// which is reported and returns false.
        /// </summary>
        public bool UnPackAction(Object sender, uint uElementID, Guid actionGroupGuid, List<Guid> childActionGuids, bool bSendMessage)
        {
            try
            {
                KElement element = Instance.GetElement(uElementID);

                if (element == null || element.MovieObject.Type == EnumObjectType.MOT_GROUP) return false;

                // The group must exist; a null here makes the engine call below throw.
                KAction actionGroup = GetAction(actionGroupGuid);

                List<uint> childActionIDs = new List<uint>();
                foreach (Guid guid in childActionGuids)
                {
                    KAction child = GetAction(guid);
                    childActionIDs.Add(child.ID);
                }

                // The engine is updated before the in-memory links, the same order as packing.
                CommandHelper.DoUnPackAction(element.MovieObject.ID, actionGroup.ID, childActionIDs);

                foreach (uint actionID in childActionIDs)
                {
                    KAction child = GetAction(actionID);
                    actionGroup.RemoveChildAction(child);
                }



                if (bSendMessage)
                {
                    KActionPackInfo info = new KActionPackInfo();
                    info.ElementID = uElementID;
                    info.ParentActionGuid = actionGroupGuid;
                    info.ChildActionGuids = childActionGuids;

                    UpdateAllView(sender, ViewEventId.UnPackAction, info, null);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::UnPackAction:" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Widens the group actions on every ancestor of the element so they cover the given
        /// action's span. Groups only grow. Each ancestor is compared with the action's own span,
        /// not with the group just widened. Errors are shown in a message box.
        /// </summary>
        public void AdjustParentGroupActionSize(uint uActionID, KElement element)
        {
            try
            {
                KAction action = GetAction(uActionID);

                // With no element passed, the owner is found from the action's object id.
                if (element == null) element = m_PlotDataLayer.GetElementByObjectId(action.ObjectID);

                int nMinStart = action.StartFrame;
                int nMaxEnd = action.EndFrame;
                uint parentID = element.ParentID;

                // Climbs parent links until the no-parent marker or an id that no longer resolves.
                while (parentID != UInt32.MaxValue)
                {
                    KElement parentElement = GetElement(parentID);
                    if (parentElement == null)
                    {
                        break;
                    }

                    // Every group action on the ancestor is widened, not just one.
                    foreach (KAction parentAction in parentElement.Actions)
                    {
                        KActionGroup actionGroup = parentAction as KActionGroup;

                        if (actionGroup != null)
                        {
                            int nOldStart = actionGroup.StartFrame;
                            int nOldEnd = actionGroup.EndFrame;
                            int nOldLen = nOldEnd - nOldStart;

                            int nNewLen = nOldLen;

                            // Example: group 20 to 60 (length 40) and action 10 to 80. Start
                            // becomes 10 and length 50. The end check then gives 80 - 10 = 70, so
                            // the group becomes 10 to 80.
                            if (nMinStart < nOldStart)
                            {
                                // The start change asks for an instant frame-view update; the
                                // length change below does not.
                                PlotDataManager.Instance.ChangeActionValue(this, actionGroup.ID, EnumPropertyType.EPT_ActionStartFrame, nMinStart, true, true);
                                nNewLen = nOldEnd - nMinStart;
                                nOldStart = nMinStart;
                            }

                            // Uses nOldStart, which already holds the new start if it moved.
                            if (nMaxEnd > nOldEnd)
                            {
                                nNewLen = nMaxEnd - nOldStart;
                            }

                            // Length is written only when it changed, as a float.
                            if (nNewLen != nOldLen)
                            {
                                PlotDataManager.Instance.ChangeActionValue(this, actionGroup.ID, EnumPropertyType.EPT_ActionLength, (float)nNewLen, true, false);
                            }
                        }
                    }

                    parentID = parentElement.ParentID;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::AdjustParentGroupActionSize :" + e.Message);
            }
        }




        /// <summary>
        /// Loads a model file onto an object through the engine. For the listed object types it
        /// also records the resource type. A data track with an empty file name is skipped and
        /// returns false, and a null object returns false. Otherwise the load is requested and true
        /// is returned.
        /// </summary>
        private bool LoadModelToObject(KObject obj, string filename)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.Type == EnumObjectType.MOT_DATATRACK && filename == string.Empty)
            {
                return false;
            }

            // Only these object types get a resource type set; other types go straight to the
            // engine load.
            if (obj.Type == EnumObjectType.MOT_MODEL || obj.Type == EnumObjectType.MOT_PLAYER || obj.Type == EnumObjectType.MOT_STATUS
                || obj.Type == EnumObjectType.MOT_GROUP || obj.Type == EnumObjectType.MOT_POINTLIGHT
                || obj.Type == EnumObjectType.MOT_DIRECTIONALLIGHT || obj.Type == EnumObjectType.MOT_POINTLIGHT || obj.Type == EnumObjectType.MOT_MATERIAL)
            {

                // The resource pack lookup is tried first; when it has no entry, the type is
                // guessed from the path instead.
                KResourceInfo resInfo = ResourcePack.ResourceHelper.Instance.GetResource(filename);
                if (resInfo != null)
                {
                    obj.ResourceType = RTConvert.RTtoERT(resInfo.ResourceType);
                }
                else
                {
                    //实际上KResourceInfo类表示查询结果有误，找不到资源；
                    //需注意到ResourcePack有个GetResource方法代表查询
                    //其他方法并不能查到实际存在的类型，有点容易误解（可优化位置）
                    obj.ResourceType = RTConvert.RTtoERT(ResourcePack.ResourceHelper.Instance.GetResouceTypeByPath(filename));
                }
            }

            // The engine load happens whether or not a resource type was resolved.
            CommandHelper.LoadModelToObject(obj.ID, filename, -1);
            return true;
        }

        /// <summary>
        /// Copies the face definition ini named by an actor file into destDir and points the actor
        /// file at the copy. An actor with no FaceDefIni entry is left alone. The actor file passed
        /// in is the copied one, so the source actor is not edited.
        /// </summary>
        private void CopyFaceDefinitinIniFile(string destDir, string actorFileName, bool bNomalizePath)
        {
            //拷贝actor中的面部ini
            StringBuilder iniFile = new StringBuilder(260);
            // Reads key FaceDefIni from section ROOT of the actor file into a buffer of 260
            // characters; an empty default means no entry.
            FileHelper.ReadIniFile("ROOT", "FaceDefIni", "", iniFile, 260, actorFileName);
            string iniFileStr = iniFile.ToString();
            if (iniFileStr == "") return;

            string fileName = FileHelper.GetFileName(iniFileStr);
            // The copy keeps the ini's file name and overwrites any file of that name in destDir.
            string dest = string.Format("{0}/{1}", destDir, fileName);

            FileInfo info = new FileInfo(iniFileStr);
            info.CopyTo(dest, true);

            // Separators are turned into backslashes before the path is searched and written.
            dest = dest.Replace('/', '\\');
            string strNewIniPath = "";
            // Normalized form cuts the path at its first "source", ignoring case, and prefixes the
            // fixed editor tool folder. Example: a copy at ...\Source\scene1\face.ini is written
            // as ..\editortool\movieeditor\Source\scene1\face.ini.
            if (bNomalizePath)//专门用于打包输出资源的时候处理
            {
                string stringToFind = "source";
                int index = dest.IndexOf(stringToFind, StringComparison.OrdinalIgnoreCase);
                string normalStr = dest.Substring(index);
                strNewIniPath = "..\\editortool\\movieeditor\\" + normalStr;
            }
            else
            {
                strNewIniPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, dest);
            }
            // The copied actor file is rewritten to hold the new ini path.
            FileHelper.WriteIniFile("ROOT", "FaceDefIni", strNewIniPath, actorFileName);


        }

        /// <summary>
        /// Copies the five plot-level config files one by one; each call reloads and saves the
        /// exported plot XML to patch its own entry.
        /// </summary>
        private void CopyPlotDataFiles(string destDir, string strKMSFullPath, bool bNormalizePath)
        {
            CopyPlotDataFile(destDir, strKMSFullPath, EnumPropertyType.EPT_Plot_RCidx, bNormalizePath);
            CopyPlotDataFile(destDir, strKMSFullPath, EnumPropertyType.EPT_Plot_EnvConfig, bNormalizePath);
            CopyPlotDataFile(destDir, strKMSFullPath, EnumPropertyType.EPT_Plot_PlayerEnvConfig, bNormalizePath);
            CopyPlotDataFile(destDir, strKMSFullPath, EnumPropertyType.EPT_Plot_PostRenderConfig, bNormalizePath);
            CopyPlotDataFile(destDir, strKMSFullPath, EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig, bNormalizePath);

        }

        /// <summary>
        /// Copies one config file named by a plot property and rewrites that property's attribute
        /// in the saved plot XML to the copy's path. For an .rcidx file it also copies the .rcdb
        /// file named inside it. Errors are shown in a message box and the copy is abandoned.
        /// </summary>
        private void CopyPlotDataFile(string destDir, string strKMSFullPath, EnumPropertyType enumPropertyType, bool bNormalizePath)
        {
            try
            {
                //拷贝Camera,Render,Sunlight配置文件
                KPlotProperty plotProperty = Instance.PlotData.PlotProperty;
                // No plot properties, or an empty value for this one, means there is nothing to
                // copy.
                if (plotProperty == null) return;
                string oldValue = (string)plotProperty[enumPropertyType];
                if (oldValue.Length == 0) return;
                // Stored values are relative to the working directory.
                string sourceFileName = EditorLayer.WorkingDir + "\\" + oldValue;
                string fileName = FileHelper.GetFileName(sourceFileName);
                string dest = string.Format("{0}/{1}", destDir, fileName);

                FileInfo info = new FileInfo(sourceFileName);
                info.CopyTo(dest, true);
                //文件已拷贝,替换kms中文件路径
                dest = dest.Replace('/', '\\');
                // The path is built the same way as in CopyFaceDefinitinIniFile: cut at "source"
                // when normalizing, relative to the working directory otherwise.
                string strNewFileName = "";
                if (bNormalizePath)//专门用于打包输出资源的时候处理
                {
                    string stringToFind = "source";
                    int index = dest.IndexOf(stringToFind, StringComparison.OrdinalIgnoreCase);
                    string normalStr = dest.Substring(index);
                    strNewFileName = "..\\editortool\\movieeditor\\" + normalStr;
                }
                else
                {
                    strNewFileName = FileHelper.GetRelativePath(EditorLayer.WorkingDir, dest);
                }

                // The attribute on PlotData/KPlotProperty is named after the enum member, so the
                // saved XML must use enum names as attribute names.
                XDocument xDoc = XDocument.Load(strKMSFullPath);
                XElement temp = xDoc.Element("PlotData").Element("KPlotProperty");
                string enumPropertyName = System.Enum.GetName(typeof(EnumPropertyType), enumPropertyType);
                temp.SetAttributeValue(enumPropertyName, strNewFileName);
                xDoc.Save(strKMSFullPath);

                //复制RC引用的额外文件
                if (enumPropertyType == EnumPropertyType.EPT_Plot_RCidx)
                {
                    // Only RC index files ending in .rcidx carry an effect database to copy.
                    if (oldValue.EndsWith(".rcidx"))
                    {
                        using (JsonTextReader jtr = new JsonTextReader(new StreamReader(sourceFileName)))
                        {
                            // Moves the reader onto the first token before deserializing the
                            // object.
                            jtr.Read();
                            Rcidx_File_Data rcidx = new JsonSerializer().Deserialize<Rcidx_File_Data>(jtr);

                            // The .rcdb file is looked for next to the .rcidx source and copied
                            // into destDir under the same name.
                            string RCEffectPath = FileHelper.GetDirectory(sourceFileName) + '\\' + rcidx.RCEffectName + ".rcdb";
                            string rc_dest = string.Format("{0}/{1}.rcdb", destDir, rcidx.RCEffectName);

                            FileInfo rc_info = new FileInfo(RCEffectPath);
                            rc_info.CopyTo(rc_dest, true);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("拷贝配置文件错误。错误信息:\n" + e.Message);
            }
        }


        /// <summary>
        /// Copies each file into destDir, overwriting existing ones. Any path containing .actor,
        /// ignoring case, also gets its face ini copied. The first failure stops the remaining
        /// copies and returns false.
        /// </summary>
        public bool CopyFiles(string destDir, List<string> fileNames, bool bNomalizePath)
        {
            try
            {
                foreach (string filename in fileNames)
                {
                    // Only the file name is kept, so two sources with the same name overwrite each
                    // other in destDir.
                    string fileNameOnly = Path.GetFileName(filename);
                    string dest = string.Format("{0}/{1}", destDir, fileNameOnly);
                    FileInfo info = new FileInfo(filename);

                    info.CopyTo(dest, true);
                    // The copied actor is passed on, so its ini reference is rewritten in the
                    // export copy.
                    if (dest.IndexOf(".actor", StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        //特殊处理玩家的ini
                        CopyFaceDefinitinIniFile(destDir, dest, bNomalizePath);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::CopyFiles :" + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exports the plot to an XML file inside the editor's Source folder. Resource paths are
        /// rewritten to point into the export folder and the files they name are copied there,
        /// followed by the plot config files. Returns false when the target is outside the Source
        /// folder or an error occurs.
        /// </summary>
        public bool ExportKmsToXml(string filename)
        {
            try
            {
                // Becomes true only if the user agrees below; it selects the fixed editor-tool
                // path form for every rewritten path.
                bool bNormalizePath = false;
                string norStr = @"/editortool/movieeditor/source/";//专门用于打包输出资源的时候处理
                // Both paths are lowercased with separators normalized, so the containment test
                // ignores case and separator style.
                string srcDir = FileHelper.NormalizeSplitChar(EditorLayer.SourcesDir).ToLower();
                string destDir = Path.GetDirectoryName(filename).ToLower();

                destDir = FileHelper.NormalizeSplitChar(destDir);

                int length = srcDir.Length;
                // relDir is the part of the target folder after the Source folder. Example: Source
                // e:/me/source/ and target e:/me/source/scene1 give relDir scene1.
                int index = destDir.IndexOf(srcDir);
                if (index == -1)
                {
                    MessageBox.Show("请选择在MovieEditor/Source/里的目录！");
                    return false; //必须放在movieEditor/Source/***/
                }

                string relDir = destDir.Substring(index + length);

                // The prompt appears only when the target path lacks the standard editor folder
                // segment.
                if (destDir.IndexOf(norStr) == -1)
                {
                    DialogResult result = MessageBox.Show("编辑器所在目录不是叫\"Editortool/MovieEditor\",是否把actor路径按\"Editortool/MovieEditor\"处理？", "规范化路径", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.OK || result == DialogResult.Yes)
                    {
                        bNormalizePath = true;
                    }
                }

                // Camera pose is pulled from the engine first so the exported editor data holds
                // the current view.
                UpdataCameraData(true);
                XElement plotElement = XmlConverter.PlotDataToXml(m_PlotDataLayer);
                // Unlike SaveKmsToXml, layer information is not included here.
                XElement groupElement = XmlConverter.ListElementAinGroupToXml(m_listElementAniGroup);
                XElement editorElement = XmlConverter.EditorDataToXml(m_EditorData);
                plotElement.Add(groupElement);
                plotElement.Add(editorElement);


                // Original attribute values of files to copy, each recorded once.
                List<string> fileNames = new List<string>();

                // Called for each resource attribute in the plot tree; values starting with data
                // are left as they are, and others are pointed at a file of the same name in the
                // export folder.
                XmlConverter.FindResourceInPlotData(plotElement, (attri) =>
                {
                    XAttribute attribute = attri;
                    string strValue = attribute.Value;

                    if (!string.IsNullOrEmpty(strValue))
                    {
                        string lowerStr = FileHelper.NormalizeSplitChar(strValue.ToLower());
                        // The value is resolved against the working directory and only the
                        // lowercased file name is kept. Example: models/Hero.actor becomes
                        // hero.actor.
                        string lowerOriginPath = Path.GetFileName(FileHelper.NormalizeSplitChar(Path.GetFullPath(Path.Combine(EditorLayer.WorkingDir, lowerStr))).ToLower());
                        string baseSrcDir = FileHelper.NormalizeSplitChar(EditorLayer.SourcesDir.ToLower());
                        string baseWorkDir = FileHelper.NormalizeSplitChar(EditorLayer.WorkingDir.ToLower());
                        // Full path of where the file will sit after copying, used for the
                        // relative form.
                        string originPath = baseSrcDir + relDir + "/" + lowerOriginPath;
                        string NewStrValue = "";
                        if (lowerStr.StartsWith("data") || lowerStr.StartsWith("/data"))
                        {
                            //data目录不需更改
                            return;
                        }

                        // Normalized form uses the fixed editor-tool prefix plus relDir and the
                        // file name.
                        if (bNormalizePath)
                        {
                            NewStrValue = @"..\editortool\movieeditor\source\" + relDir + "\\" + lowerOriginPath;
                        }
                        else
                        {
                            NewStrValue = FileHelper.GetRelativePath(baseWorkDir.Replace('/', '\\'), originPath.Replace('/', '\\'));
                        }

                        // The original, non-lowercased value is recorded, since that is the path
                        // the copy reads from.
                        if (!fileNames.Contains(strValue))
                        {
                            fileNames.Add(strValue);
                        }

                        // Only the exported tree changes; the in-memory plot keeps its original
                        // paths.
                        attribute.Value = NewStrValue;
                    }
                });

                XDocument xDoc = new XDocument(plotElement);
                xDoc.Declaration = new System.Xml.Linq.XDeclaration("1.0", "utf-8", "true");

                xDoc.Save(filename);

                // CopyFiles shows its own errors; the export goes on to the config files and still
                // returns true.
                CopyFiles(destDir, fileNames, bNormalizePath);
                // Must follow Save, because CopyPlotDataFile reloads the saved file and patches
                // it.
                CopyPlotDataFiles(destDir, filename, bNormalizePath);
                return true;

            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::SaveToXml :" + e.Message);
                return false;
            }
        }
        /// <summary>
        /// True copies the engine's camera position, look-at and roll into m_EditorData; false
        /// sends the stored values back to the engine.
        /// </summary>
        public void UpdataCameraData(bool bToEditorData)
        {
            if (bToEditorData)
            {
                m_EditorData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
            }
            else
            {
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, m_EditorData.CameraPosAnLookAtRoll);
            }
        }

        /// <summary>
        /// Saves the plot as it is, with the animation group, editor data and layers, and without
        /// rewriting paths or copying files. Returns false on any error.
        /// </summary>
        public bool SaveKmsToXml(string filename)
        {
            try
            {
                UpdataCameraData(true);
                XElement plotElement = XmlConverter.PlotDataToXml(m_PlotDataLayer);
                XElement groupElement = XmlConverter.ListElementAinGroupToXml(m_listElementAniGroup);
                XElement editorElement = XmlConverter.EditorDataToXml(m_EditorData);
                // Layer information is taken from LayerHelper at save time and written in its own
                // element.
                XElement layerElement = XmlConverter.LayerInfoToXml(LayerHelper.GetAllLayerInfo());
                plotElement.Add(groupElement);
                plotElement.Add(editorElement);
                plotElement.Add(layerElement);

                XDocument xDoc = new XDocument(plotElement);

                xDoc.Declaration = new System.Xml.Linq.XDeclaration("1.0", "utf-8", "true");

                xDoc.Save(filename);

                return true;
            }
            catch (UnauthorizedAccessException e1)
            {
                // File attributes are read when access is denied; the message box shows the
                // exception text.
                FileInfo fileinfo = new FileInfo(filename);
                FileAttributes attribues = fileinfo.Attributes;
                string message = "PlotDataManager::SaveKmsToXml :" + e1.Message + "\nThis file attribues is : " + attribues.ToString();
                MessageBox.Show(e1.Message);
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::SaveKmsToXml :" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads a plot XML into the current data, adding to whatever is already loaded: elements
        /// and actions, the animation group, editor data with the camera, then layers. Returns
        /// false and shows the stack trace on error.
        /// </summary>
        public bool _LoadXml(string filename)
        {
            try
            {
                // Set first because _LoadResolutionFromKMSCFile finds its companion file from
                // m_plotFile during the load.
                m_plotFile = filename;
                XElement element = XElement.Load(filename);

                PlotSaveData plotSaveData = XmlConverter.XmlToPlotDataEx(element);
                List<uint> listElementIds = XmlConverter.XmlToListElementAinGroup(element);

                // Elements must exist before the group list and layers are applied, since both
                // refer to element ids.
                _LoadFormPlotData(plotSaveData);
                foreach (uint elementId in listElementIds)
                {
                    AddElementAniGroup(elementId);
                }

                // The camera is pushed to the engine only when the file held editor data.
                if(XmlConverter.XmlToEditorData(element, ref m_EditorData))
                {
                    PlotDataManager.Instance.UpdataCameraData(false);
                }

                // Layers come last, after elements are indexed, since AddLayerInfo resolves
                // element ids.
                List<LayerInfo> lstInfo = new List<LayerInfo>();
                if (XmlConverter.XmlToLayerInfo(element, ref lstInfo))
                {
                    AddLayerInfo(lstInfo);
                }
                
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::_LoadXml :" + e.Message + "\n" + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Same load as _LoadXml, except the map id and path given by the caller replace those in
        /// the file. It does not set the loading flag.
        /// </summary>
        public bool LoadKmsToMap(string filename, int nMapId, string strMapPath = "")
        {
            try
            {
                m_plotFile = filename;
                XElement element = XElement.Load(filename);

                PlotSaveData plotSaveData = XmlConverter.XmlToPlotDataEx(element);
                List<uint> listElementIds = XmlConverter.XmlToListElementAinGroup(element);

                // Overrides happen before _LoadFormPlotData, which sends the map to views in
                // BeforeLoadScene.
                plotSaveData.nMapId = nMapId;
                plotSaveData.strMapPath = strMapPath;

                _LoadFormPlotData(plotSaveData);
                foreach (uint elementId in listElementIds)
                {
                    AddElementAniGroup(elementId);
                }

                if (XmlConverter.XmlToEditorData(element, ref m_EditorData))
                {
                    PlotDataManager.Instance.UpdataCameraData(false);
                }

                List<LayerInfo> lstInfo = new List<LayerInfo>();
                if (XmlConverter.XmlToLayerInfo(element, ref lstInfo))
                {
                    AddLayerInfo(lstInfo);
                }

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::_LoadXmlToMap :" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Wraps _LoadXml with the loading flag on and returns its result.
        /// </summary>
        public bool LoadKms(string filename)
        {
            bool res = false;
            //记录以下加载的是否是新的movie文件
            //并且在加载过程中，所有消息都不用立即响应(如果是编辑器持有的拖动物件或者相机的控制响应，则响应)
            try
            {
                m_bLoadingKms = true;
                res = _LoadXml(filename);
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::Load :" + e.Message);
                res = false;
            }

            // The flag is cleared after both the normal and the caught paths.
            m_bLoadingKms = false;
            return res;
        }

        public bool LoadKmscToMap(string strFileName,int nMapId,string strMapPath)
        {
           
            return true;
        }

        /// <summary>
        /// Used for files of version 1.0.0. It sets each timeline value's useful range to the
        /// action's absolute span and calls its conversion. Example: start 30 and length 50 give
        /// the range 30 to 80.
        /// </summary>
        private void CoverBaseLine(ActionParam acParam)
        {
            try
            {
                int delayFrame = 0;
                int length = 0;
                foreach (KValue kvalue in acParam.listValue)
                {
                    // Start frame is expected as a boxed int and length as a boxed float, matching
                    // how they are stored elsewhere.
                    if (kvalue.Type == EnumPropertyType.EPT_ActionStartFrame) delayFrame = (int)kvalue.Value;
                    if (kvalue.Type == EnumPropertyType.EPT_ActionLength) length = (int)(float)kvalue.Value;
                }
                foreach (KValue kvalue in acParam.listValue)
                {
                    if (kvalue.Value is KTimeLineBase)
                    {
                        KTimeLineBase tl = kvalue.Value as KTimeLineBase;
                        tl.UsefulRangeMin = delayFrame;
                        tl.UsefulRangeMax = (delayFrame + length);
                        // Conversion runs after the range is set, so it sees the absolute span.
                        tl.oldConversionNew();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("XmlConverter::CoverBaseLine :" + e.Message);
            }
        }

        /// <summary>
        /// Recreates one saved element and its actions. bNewId true gives new ids and records old
        /// to new action guids in the dictionary. bNewId false keeps saved ids and the parent id.
        /// Group links between actions are left for _PackAction.
        /// </summary>
        private KElement _LoadElement(ElementData elemData, bool bNewId, bool bCoverBaseLine, Dictionary<Guid, Guid> dicOld2NewGuid)
        {
            try
            {
                KElement element = null;
                // New-id mode is used by import, saved-id mode by plot loading.
                if (bNewId)
                {
                    element = Instance.AddNewElement(elemData.objParam, null);
                }
                else
                {
                    element = Instance.AddNewElementById(elemData.uID, elemData.objParam, null);

                    if (null != element)
                    {
                        // Only the parent id is stored here; the actual packing is done later by
                        // _ProcessGroup once all elements exist.
                        element.ParentID = elemData.uParentID;
                    }
                }

                if (null == element) return null;

                // Tag name is copied onto the movie object after set-up.
                element.MovieObject.TagName = elemData.objParam.strTagName;

                // Actions are added with messages on and no parent.
                foreach (ActionParam param in elemData.listActionParam)
                {
                    if (bCoverBaseLine)
                    {
                        CoverBaseLine(param);
                    }

                    KAction action = null;
                    if (bNewId)
                    {
                        action = AddAction(element.ID, param.actionType, param.listValue, Guid.Empty, null, true);
                        // New-id mode needs a non-null dictionary so guids can be remapped before
                        // packing.
                        dicOld2NewGuid[param.guid] = action.Guid;
                    }
                    else
                    {
                        // Saved-id mode keeps the stored guid so parent guids in the file still
                        // match.
                        action = AddActionByGuid(element.ID, param.actionType, param.listValue, param.guid, Guid.Empty, null, true);
                    }


                }

                return element;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::_LoadElement :" + e.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Groups each action of the element under its parent guid and calls PackAction for every
        /// non-empty parent. During import mapOld2New turns the saved element id into the new one.
        /// </summary>
        private void _PackAction(ElementData elemData, Dictionary<uint, KElement> mapOld2New = null)
        {
            try
            {
                Dictionary<Guid, List<Guid>> dicParentChild = new Dictionary<Guid, List<Guid>>();

                foreach (ActionParam param in elemData.listActionParam)
                {
                    // Top-level actions fall under Guid.Empty, which the loop below skips.
                    if (!dicParentChild.ContainsKey(param.parentGuid))
                    {
                        dicParentChild[param.parentGuid] = new List<Guid>();
                    }
                    dicParentChild[param.parentGuid].Add(param.guid);
                }

                foreach (KeyValuePair<Guid, List<Guid>> pair in dicParentChild)
                {
                    if (pair.Key != Guid.Empty)
                    {
                        uint uElementID = elemData.uID;
                        // Without a mapping, the saved element id is used as is, which matches
                        // plot loading where ids are kept.
                        if (mapOld2New != null && mapOld2New.ContainsKey(uElementID))
                        {
                            uElementID = mapOld2New[elemData.uID].ID;
                        }

                        // Sent with this manager as sender and messages on.
                        PackAction(this, uElementID, pair.Key, pair.Value, true);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::_PackAction :" + e.Message);
            }
        }

        /// <summary>
        /// Announces an element's tag to views with TagAdded; an empty tag sends nothing.
        /// </summary>
        private void _AddTag(ElementData elemData)
        {
            try
            {
                string tag = elemData.objParam.strTagName;
                if (!string.IsNullOrEmpty(tag))
                {
                    UpdateAllView(this, ViewEventId.TagAdded, tag, null);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::_AddTag :" + e.Message);
            }
        }

        /// <summary>
        /// Reads the plot resolution from the file next to the plot with a kmsc extension. It skips
        /// 24 bytes and reads two 32-bit integers, little-endian as BinaryReader reads them. A
        /// missing file is skipped; read errors are shown and the load continues.
        /// </summary>
        private void _LoadResolutionFromKMSCFile()
        {
            try
            {
                //从kmsc 中读取分辨率
                string strFileName = FileHelper.ReplaceFileExt(m_plotFile, "kmsc");
                if (!File.Exists(strFileName))
                {
                    return;
                }
                FileStream fs = new FileStream(strFileName, FileMode.Open);
                fs.Seek(24, SeekOrigin.Begin);
                BinaryReader br = new BinaryReader(fs);

                int resolutionX = br.ReadInt32();
                int resolutionY = br.ReadInt32();
                // A null sender means ChangePlotValue also sends a changed value to the engine.
                PlotDataManager.Instance.ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionX, resolutionX, false);
                PlotDataManager.Instance.ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionY, resolutionY, false);

                br.Close();
                fs.Close();

            }
            catch (Exception e)
            {
                MessageBox.Show("文件访问错误，无法识别kmsc的分辨率，将不设置默认分辨率。点击确认继续加载。\n出错信息:" + e.Message);
            }
        }

        /// <summary>
        /// Rebuilds the plot from parsed save data. The order is map and frame settings,
        /// BeforeLoadScene, frame rate, plot properties, elements, action groups, tags, object
        /// hierarchy, local transforms, element counter, then AfterLoadScene. Each stage needs
        /// everything from the stage before it.
        /// </summary>
        private bool _LoadFormPlotData(PlotSaveData plotSaveData)
        {
            if (plotSaveData == null) return false;

            int mapId = plotSaveData.nMapId;
            string mapPath = plotSaveData.strMapPath;
            // Map and max frame are set before views hear BeforeLoadScene, so the event matches
            // the stored map.
            PlotDataManager.Instance.PlotData.MapId = mapId;
            PlotDataManager.Instance.PlotData.MapPath = mapPath;
            PlotDataManager.Instance.PlotData.MaxFrame = plotSaveData.nMaxFrame;
            Instance.UpdateAllView(null, ViewEventId.BeforeLoadScene, mapId, mapPath);

            // Only files marked version 1.0.0 get their timeline ranges converted.
            bool bCoverBaseLine = plotSaveData.strVersion == "1.0.0";
            
            float fFrameRate = plotSaveData.fFrameRate;
            // An exact float comparison; on a mismatch the user chooses, and any answer but Yes
            // uses the configured rate.
            if (fFrameRate != EditorLayer.m_fFrameRateInConfig)
            {
                DialogResult dlgRes = MessageBox.Show("帧率与配置表中不同，使用该帧率??", "注意", MessageBoxButtons.YesNo);
                if (dlgRes != DialogResult.Yes)
                {
                    fFrameRate = EditorLayer.m_fFrameRateInConfig;
                }
            }

            // The chosen rate is stored and sent to the engine before any action is added.
            PlotDataManager.Instance.PlotData.FrameRate = fFrameRate;
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_FrameRate, fFrameRate);

            // With a null sender each property goes to the engine, and views are told of each
            // change.
            foreach (KValue kvalue in plotSaveData.listProperty)
            {
                ChangePlotValue(null, kvalue.Type, kvalue.Value, true);
            }

            //从kmsc 中读取分辨率
            if (plotSaveData.listProperty.Count <= 7)
                _LoadResolutionFromKMSCFile();

            // First pass adds all elements and actions with their saved ids.
            foreach (ElementData elemData in plotSaveData.listElementData)
            {
                _LoadElement(elemData, false, bCoverBaseLine, null);
            }

            // Second pass, after every element and action exists, restores action groups.
            foreach (ElementData elemData in plotSaveData.listElementData)
            {
                _PackAction(elemData);
            }

            // Tags are announced after the structure is complete.
            foreach (ElementData elemData in plotSaveData.listElementData)
            {
                _AddTag(elemData);
            }

            // Object hierarchy is applied after all elements exist, since a child may be listed
            // before its parent.
            _ProcessGroup(Instance.PlotData.Elements);
            _InitElement(Instance.PlotData.Elements); //在最后面一点点加载，防止lua脚本死循环导致加载崩溃

            // The saved counter replaces whatever value the additions left.
            Instance.PlotData.CurElementID = plotSaveData.nCurElementID;
            Instance.UpdateAllView(null, ViewEventId.AfterLoadScene, mapId, mapPath);

            return true;
        }

        /// <summary>
        /// Packs each element that has a parent into that parent, with space turn off and messages
        /// on.
        /// </summary>
        private static void _ProcessGroup(KElement[] Elements)
        {
            foreach (KElement child in Elements)
            {
                // Elements with the no-parent marker are skipped.
                if (child.ParentID != UInt32.MaxValue)
                {
                    KElement parent = Instance.GetElement(child.ParentID);

                    Instance._PackObject(null, parent, child, false, true);

                }
            }
        }

        /// <summary>
        /// Reads each element's local transform from the engine and stores it on the object without
        /// sending it back and without messages.
        /// </summary>
        private static void _InitElement(KElement[] elements)
        {
            foreach (KElement child in elements)
            {
                KTRSValue trans = (KTRSValue)CommandHelper.GetObjectProperty(child.MovieObject.ID, EnumPropertyType.EPT_Object_LocalTrans, 0);
                // bSyncToEngine false stops the just-read value from being written back to the
                // engine.
                Instance.ChangeObjectValue(null, child.MovieObject, EnumPropertyType.EPT_Object_LocalTrans, trans, false, false);
            }
        }

        /// <summary>
        /// Applies a requested playback state. With range play on and an empty range it only seeks
        /// to the range start. From play, only stop and pause are accepted. From pause, a repeated
        /// pause is stored as play. From recording, play and pause are ignored.
        /// </summary>
        public void ChangeMovieEditorState(object sender, EnumMovieEditorState EditorState, bool bSendMessage = true)
        {
            // A zero-width range has nothing to play, so the playhead moves there and the state is
            // not touched.
            if (m_bEnableRangePlay && RangeBeginFrame == EndFrame)
            {
                ChangeTimeShaft(null, RangeBeginFrame, true);
                return;
            }

            // state keeps the request as given: later rewrites of EditorState change only what is
            // stored and broadcast, not what the engine receives.
            EnumMovieEditorState state = EditorState;
            // From play: stop passes, pause passes, and any other request returns here.
            if (m_EditorState == EnumMovieEditorState.MES_PLAY)
            {
                if (EditorState == EnumMovieEditorState.MES_STOP)
                {

                }
                else if (EditorState == EnumMovieEditorState.MES_PAUSE)
                {
                    if (m_bEnableRangePlay)
                    {
                        EditorState = EnumMovieEditorState.MES_STOP;//范围播放时实际上停止后又重新开始
                    }
                }
                else
                {
                    return;
                }
            }
            else if (m_EditorState == EnumMovieEditorState.MES_PAUSE)
            {
                // Pausing an already paused editor toggles the stored state back to play.
                if (EditorState == EnumMovieEditorState.MES_PAUSE)
                {
                    EditorState = EnumMovieEditorState.MES_PLAY;
                }
            }
            else if (m_EditorState == EnumMovieEditorState.MES_REC)
            {
                // While recording, only requests other than play and pause get through.
                if (EditorState == EnumMovieEditorState.MES_PLAY || EditorState == EnumMovieEditorState.MES_PAUSE)
                {
                    return;
                }
            }

            // Without range play the engine gets the absolute playhead and 0 to -1 as its range
            // arguments.
            if (!EnableRangePlay)
            {
                CommandHelper.SetEditorState(state, TimeShaft + StartFrame, 0, -1);
            }
            else
            {
                // A playhead outside the range is moved to its start first. Example: range 50 to
                // 120 with playhead 200 moves to 50.
                if (TimeShaft < RangeBeginFrame || TimeShaft > EndFrame)
                {
                    ChangeTimeShaft(null, RangeBeginFrame,true);//修正当前时间轴到范围播放左端点处
                }

                // Range bounds are sent as absolute frames: StartFrame 100 with range 50 to 120
                // gives 150 to 220.
                CommandHelper.SetEditorState(state, TimeShaft + StartFrame, RangeBeginFrame + StartFrame, EndFrame + StartFrame);
            }

            // Stored after the engine call, so the engine sees the request before the editor
            // records it.
            m_EditorState = EditorState;

            if (bSendMessage)
            {
                PlotEventArg arg = new PlotEventArg(ViewEventId.EditStateChanged, m_EditorState);
                UpdateAllView(sender, arg);
            }
        }

        /// <summary>
        /// Moves the playhead and tells views with ChangeTimeShaft. Setting the same value does
        /// nothing and sends no event.
        /// </summary>
        public void ChangeTimeShaft(object sender, int nTimeShaft, bool bSendMessage = true)
        {
            if (m_nTimeShaft == nTimeShaft) return;

            m_nTimeShaft = nTimeShaft;

            // The engine is sought only outside play and recording; during those the new value is
            // just stored and announced.
            if (EditorState != EnumMovieEditorState.MES_PLAY && EditorState != EnumMovieEditorState.MES_REC)
            {
                CommandHelper.PlotSeekFrame(m_nTimeShaft + StartFrame);
            }

            if (bSendMessage)
            {
                // The event carries the new playhead and the current editor state.
                PlotEventArg arg = new PlotEventArg(ViewEventId.ChangeTimeShaft, m_nTimeShaft, EditorState);

                UpdateAllView(sender, arg);
            }
        }

        /// <summary>
        /// 时间轴改变时，会刷新一次。但是时间轴并没有改变时，需要刷新ReProceedTheTimeShaft()进行刷新
        /// </summary>
        public void ReProceedTheTimeShaft()
        {
            // Seeks the engine to the current absolute frame even when the playhead has not
            // changed.
            CommandHelper.PlotSeekFrame(m_nTimeShaft + StartFrame);
        }

        /// <summary>
        /// Writes one element's data to its own XML file; returns false and shows the error on
        /// failure.
        /// </summary>
        public bool ExportElementToXml(string filename, uint uElementId)
        {
            try
            {
                KElement element = GetElement(uElementId);

                XElement groupElement = XmlConverter.ExportElementDataToXml(m_PlotDataLayer, element);

                XDocument xDoc = new XDocument(groupElement);
                xDoc.Declaration = new System.Xml.Linq.XDeclaration("1.0", "utf-8", "true");

                xDoc.Save(filename);

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("PlotDataManager::ExportGroupToXml :" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Imports elements from an XML file under new ids, inside one history group. Bind source
        /// ids, parent ids, object groups, local transforms and action guids are remapped to the
        /// new elements before action groups are rebuilt.
        /// </summary>
        public bool ImportElementFormXml(string filename)
        {
            bool bInGroupHistory = false;
            try
            {
                // An empty file adds nothing; only the final EndGroup runs.
                List<ElementData> elemDatas = XmlConverter.LoadElementData(XElement.Load(filename));
                if (elemDatas.Count > 0)
                {
                    KHistoryManager.Instance.BeginGroup("导入Object");
                    bInGroupHistory = true;

                    List<KElement> listKElement = new List<KElement>();
                    Dictionary<uint, KElement> mapOld2New = new Dictionary<uint, KElement>();
                    Dictionary<Guid, Guid> dicOld2NewGuid = new Dictionary<Guid, Guid>();
                    // Elements that fail to load are left out of both the list and the id map.
                    foreach (ElementData elemData in elemDatas)
                    {
                        KElement element = _LoadElement(elemData, true, false, dicOld2NewGuid);//直接导入不需要修正基线，否则导入的数据会开始播放两遍
                        if (element != null)
                        {
                            listKElement.Add(element);
                            mapOld2New.Add(elemData.uID, element);
                        }
                    }

                    // fix new binder element id and new target element id of new binder actions.
                    // fix bind element id.
                    foreach (KElement element in listKElement)
                    {
                        // Bind and BindTo actions may name a source element; if that element was
                        // imported too, its id is replaced with the new one.
                        foreach (KAction action in element.Actions)
                        {
                            if (action.Type == EnumActionType.EAT_Bind || action.Type == EnumActionType.EAT_BindTo)
                            {
                                if (action[EnumPropertyType.EPT_Action_Bind_SourceElementID] != null)
                                {
                                    // The id is stored as a boxed int, so it is unboxed as int
                                    // before turning it into uint.
                                    uint oldId = (uint)(int)action[EnumPropertyType.EPT_Action_Bind_SourceElementID];
                                    if (mapOld2New.ContainsKey(oldId))
                                    {
                                        int newId = (int)mapOld2New[oldId].ID;
                                        // Null sender sends the new id to the engine; no view
                                        // message is sent.
                                        PlotDataManager.Instance.ChangeActionValue(null, action.ID, EnumPropertyType.EPT_Action_Bind_SourceElementID, newId, false, false);
                                    }
                                }
                            }
                        }
                    }

                    //fix parnet id
                    foreach (ElementData elemData in elemDatas)
                    {
                        // Parent links are restored only when both child and parent were imported.
                        if (mapOld2New.ContainsKey(elemData.uID) && mapOld2New.ContainsKey(elemData.uParentID))
                        {
                            mapOld2New[elemData.uID].ParentID = mapOld2New[elemData.uParentID].ID;
                        }
                    }

                    // Object groups and transforms are applied only to the imported elements,
                    // after their parent ids are fixed.
                    _ProcessGroup(listKElement.ToArray());
                    _InitElement(listKElement.ToArray());

                    //fix actions'guid in all elements
                    foreach (ElementData elemData in elemDatas)
                    {
                        // The parsed data still holds the file's guids; they are replaced with new
                        // ones because _PackAction and PackAction resolve actions by guid, and
                        // only the new guids are indexed.
                        foreach (ActionParam param in elemData.listActionParam)
                        {
                            if (dicOld2NewGuid.ContainsKey(param.guid))
                            {
                                param.guid = dicOld2NewGuid[param.guid];
                            }
                            if (param.parentGuid != Guid.Empty && dicOld2NewGuid.ContainsKey(param.parentGuid))
                            {
                                param.parentGuid = dicOld2NewGuid[param.parentGuid];
                            }
                        }
                    }

                    // Action groups are rebuilt last, using the remapped guids and the element id
                    // map.
                    foreach (ElementData elemData in elemDatas)
                    {
                        _PackAction(elemData, mapOld2New);
                    }
                }
                // The group opened above is closed here on the normal path; the catch closes it on
                // failure.
                KHistoryManager.Instance.EndGroup();
                bInGroupHistory = false;

                return true;
            }
            catch (Exception e)
            {
                if (bInGroupHistory) KHistoryManager.Instance.EndGroup();

                MessageBox.Show("PlotDataManager::ImportGroupFormXml :" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets the resolution in the engine, then stores it through ChangePlotValue with no view
        /// message. With a null sender ChangePlotValue sends any changed value to the engine a
        /// second time.
        /// </summary>
        public void SetPlotResolution(int nWidth, int nHeight)
        {
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_ResolutionX, nWidth);
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_ResolutionY, nHeight);
            ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionX, nWidth, false);
            ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionY, nHeight, false);
        }
    }
}
