/*******************************************************************
** 描  述:	
           1. 这里只有编辑器端自己数据的改变可以发消息。
           2. 引擎数据的改变，由引擎驱动
********************************************************************/

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Axiom.Math;
using MovieEditor.Environment;
using System.Xml.Linq;
using ResourcePack;
using Axiom.ECSManipulator;
using MovieEditor.XmlFile;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 编辑器数据管理层，管理编辑器数据(非单例)
    /// </summary>
    public class PlotDataManager
    {
        /// <summary>
        /// Shared object that the rest of the file reaches through Instance. Many methods below
        /// call Instance.X instead of this.X, so they act on this static object. It is created at
        /// type initialisation, but its data layer stays null until Init runs.
        /// </summary>
        private static PlotDataManager s_DataManager = new PlotDataManager();
        /// <summary>
        /// File path of the last plot load. _LoadXml and LoadToMap set it before reading the file,
        /// so it holds the new name even when the load then fails.
        /// </summary>
        private string m_plotFile = string.Empty;

        /// <summary>
        /// Static accessor for the shared object; there is no setter, so the object it returns
        /// never changes.
        /// </summary>
        public static PlotDataManager Instance
        {
            get { return s_DataManager; }
        }
        public string PlotFile 
        {
            get { return m_plotFile; }
            set { m_plotFile = value; }
        }
        #region 底层数据访问
        /// <summary>
        /// 底层数据
        /// </summary>
        private PlotDataLayer m_PlotDataLayer;

        /// <summary>
        /// Stored editor state. ChangeMovieEditorState may store a state different from the one it
        /// sends to the engine, so this can differ from the last engine request.
        /// </summary>
        private EnumMovieEditorState m_EditorState = EnumMovieEditorState.MES_NONE;

        /// <summary>
        /// Frame offset from m_nStartFrame, not an absolute frame. ChangeTimeShaft seeks the engine
        /// to m_nTimeShaft + m_nStartFrame, e.g. 10 + 100 = frame 110.
        /// </summary>
        private int m_nTimeShaft;//时间轴//当前帧
        /// <summary>
        /// Base added to every editor-side frame before it reaches the engine, including the time
        /// shaft and both range bounds.
        /// </summary>
        private int m_nStartFrame;//开始帧

        /// <summary>
        /// When true, ChangeMovieEditorState sends the range bounds to the engine and clamps the
        /// time shaft into them. When false it sends 0 and -1 as bounds.
        /// </summary>
        private bool m_bEnableRangePlay;//开启部分范围播放
        /// <summary>
        /// Range bounds, relative to m_nStartFrame like the time shaft. ClearPloatData resets
        /// neither of them, nor the range flag.
        /// </summary>
        private int m_nRangeBeginFrame;
        private int m_nEndFrame;

        /// <summary>
        /// 界面状态
        /// </summary>
        public EnumMovieEditorState EditorState { get { return m_EditorState; } }
        /// <summary>
        /// 开始帧
        /// </summary>
        public int StartFrame 
        {
            get { return m_nStartFrame; }
            set { m_nStartFrame = value; }
        }

        /// <summary>
        /// 开启部分范围播放
        /// </summary>
        public bool EnableRangePlay 
        {
            get { return m_bEnableRangePlay; }
            set { m_bEnableRangePlay = value; }
        }
        /// <summary>
        /// 开始帧
        /// </summary>
        public int RangeBeginFrame
        {
            get { return m_nRangeBeginFrame; }
            set { m_nRangeBeginFrame = value; }
        } 
        /// <summary>
        /// 结束帧
        /// </summary>
        public int EndFrame
        {
            get { return m_nEndFrame; }
            set { m_nEndFrame = value; }
        }
        /// <summary>
        /// 时间轴//当前帧
        /// </summary>
        public int TimeShaft 
        {
            get { return m_nTimeShaft; }
            set { m_nTimeShaft = value; }
        }
        /// <summary>
        /// 底层数据
        /// </summary>
        public PlotDataLayer PlotData { get { return m_PlotDataLayer; } }

        /// <summary>
        /// Element ids in insertion order. AddElementAniGroup keeps them unique,
        /// ExchangeElemInElementAniGroup reorders them, and both save paths write the list out.
        /// </summary>
        List<UInt32> m_listElementAniGroup = new List<UInt32>();
        public List<UInt32> ListElementAniGroup 
        {
            get { return m_listElementAniGroup; }
        }

        /// <summary>
        /// Public so that XmlToEditorData can replace it by ref on load. UpdataCameraData copies
        /// the camera values between it and the engine.
        /// </summary>
        public EditorData m_EditorData = new EditorData();
        #endregion

        #region 视图
        //可能有多个视图: view1 : C3DDataList view2: CObjectTree , view3 : CObjectProperty
        List<IView> m_listView = new List<IView>();
        /// <summary>
        /// 添加视图
        /// </summary>
        /// <param name="IView"></param>
        public void AddView(IView pIView)
        {
            // There is no duplicate check, so a view added twice receives every event twice.
            m_listView.Add(pIView);
        }

        /// <summary>
        /// 删除视图
        /// </summary>
        /// <param name="IView"></param>
        public void RemoveView(IView pIView)
        {
            // List.Remove drops only the first match and does nothing when the view is absent.
            m_listView.Remove(pIView);
        }

        /// <summary>
        /// 更新所有视图数据
        /// </summary>
        public void UpdateAllView(object pSender, PlotEventArg pEvent)
        {
            // Views are called in registration order; Init registers the history manager and then
            // the environment manager. The loop reads Count on each pass, so a view added during a
            // callback is reached in the same broadcast.
            for (int i = 0; i < m_listView.Count; i++)
            {

                IView View = m_listView[i]; View.UpdateView(pSender, pEvent);
            }
        }
        /// <summary>
        /// 更新所有视图数据
        /// </summary>
        public void UpdateAllView(object pSender, ViewEventId EventId, object param1, object param2)
        {
            // Same broadcast as the overload above, with the event built here from its id and two
            // payloads.
            PlotEventArg pEvent = new PlotEventArg(EventId, param1, param2);
            for (int i = 0; i < m_listView.Count; i++)
            {

                IView View = m_listView[i]; View.UpdateView(pSender, pEvent);
            }
        }
        /// <summary>
        /// 刷新所有视图数据
        /// </summary>
        /// <param name="Sender"></param>
        public void RefreshAllView(object sender)
        {
            // Sent through Instance, so it reaches the shared object's views.
            PlotEventArg Event = new PlotEventArg(ViewEventId.Refresh);
            Instance.UpdateAllView(sender, Event);
        }
        #endregion
        #region 初始化与清理
        /// <summary>
        /// 初始化Datamanager
        /// </summary>
        public void Init()
        {
            try
            {
                // Creates the data layer that most other methods read. Calling them before Init
                // leaves m_PlotDataLayer null, and they fail with a null reference.
                m_PlotDataLayer = new PlotDataLayer();
                this.AddView(MovieEditor.History.KHistoryManager.Instance);
                this.AddView(MovieEditor.Environment.KEnvironmentManager.Instance);

                // Registers these two property types with the history manager as filtered; what
                // filtering does is decided inside the history manager.
                MovieEditor.History.KHistoryManager.Instance.AddFilterPropertyType(EnumPropertyType.EPT_Action_Animation_AniLength);//添加需要过滤的属性
                MovieEditor.History.KHistoryManager.Instance.AddFilterPropertyType(EnumPropertyType.EPT_Action_Bind_EditTrans);//添加需要过滤的属性
            }
            catch (Exception e)
            {
                // A failure here is only shown in a message box and is not rethrown, so the caller
                // cannot tell that Init failed.
                string strException = "PlotDataManager::Init :" + e.Message;
                MessageBox.Show(strException);
            }
        }
        #endregion



        #region 物件动作组管理
        /// <summary>
        /// Adds only ids not yet present and broadcasts ElementAniGroupAdded for new ones; a
        /// duplicate is ignored silently. The load paths rely on this when they add saved ids that
        /// auto-add may already have inserted.
        /// </summary>
        public void AddElementAniGroup(UInt32 elementId)
        {
            //--判断是否有重复元素，同一个Id的物件在列表中的名字应唯一
            bool bRepeat = m_listElementAniGroup.Contains(elementId);
            if (bRepeat == false)
            {
                m_listElementAniGroup.Add(elementId);
                /**发送消息：物件动作组已经建立**/
                PlotEventArg Event = new PlotEventArg(ViewEventId.ElementAniGroupAdded, elementId);
                Instance.UpdateAllView(this, Event);
            }
        }
        /// <summary>
        /// 移除动作组元素
        /// </summary>
        /// <parms=indexRemove="移除物件的位置">物件的索引</parms>
        public void RemoveElementAniGroup(UInt32 elementId)
        {
            // Removes the id without sending a message to the views, unlike AddElementAniGroup.
            m_listElementAniGroup.Remove(elementId);
        }
        public void ExchangeElemInElementAniGroup(int nIndex1, int nIndex2)
        {
            // Both indices must lie in [0, Count), or the call is a silent no-op. Equal indices
            // swap an item with itself.
            if (nIndex1 >= m_listElementAniGroup.Count || nIndex1 < 0 || nIndex2 >= m_listElementAniGroup.Count || nIndex2 < 0)
            {
                return;
            }

            // Plain three-step swap. No view is told about the new order.
            UInt32 temp = m_listElementAniGroup[nIndex1];
            m_listElementAniGroup[nIndex1] = m_listElementAniGroup[nIndex2];
            m_listElementAniGroup[nIndex2] = temp;
        }
        #endregion
        #region
        /// <summary>
        /// Fills a freshly created element. It builds the movie object, writes the ids back into
        /// objParam, then applies properties and actions. Every change here uses bSendMessage
        /// false, so the views see only the single ObjectAdded event the caller sends afterwards.
        /// If any step throws, it shows a message box and returns false.
        /// </summary>
        private bool OnInitElement(KElement element, ObjectParam objParam, object sender)
        {
            try
            {
                //-创建Element对应的MovieObject
                //引擎每次创建物件成功，会返回一个新id,而这个Id对新增的物件始终是相同的
                element.NewObject(objParam.obectType);
                // objParam is updated in place. Placeholder ids such as the uint.MaxValue pair in
                // _BulidGroup are replaced by the real ones, and the ObjectAdded event then
                // carries them.
                uint newId = element.ID;
                objParam.elementId = newId;//这里要保证引擎的id和编辑器一致，新增的物件时如此的
                uint objId = element.MovieObject.ID;
                objParam.objId = objId;

                // The element id property is set from the live element. The loop below skips any
                // saved ElementID value, so a stale id from a file cannot overwrite it.
                Instance.ChangeObjectValue(sender, objId, EnumPropertyType.EPT_Object_ElementID, (int)element.ID,false);

                //-设置属性
                if (objParam.listValue != null)
                {
                    foreach (KValue nodevalue in objParam.listValue)
                    {
                        if (nodevalue.Type != EnumPropertyType.EPT_Object_ElementID)
                        {
                            // sender is passed through unchanged. When it is the data layer,
                            // nothing but a resource name is sent to the engine.
                            Instance.ChangeObjectValue(sender, objId, nodevalue.Type, nodevalue.Value, false);
                        }
                    }
                }

                //-添加动作
                if (objParam.listAction != null)
                {
                    foreach (ActionParam action in objParam.listAction)
                    {
                        // Each action is re-pointed at the new element id before it is added, so
                        // loaded or copied action data refers to this element.
                        action.elementId = newId;
                        // Added on the shared instance with bSendMessage false; the action's
                        // values are applied inside AddAction.
                        Instance.AddAction(newId, action.actionType, action.listValue, action.bPreView, sender, false);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::OnInitElement() :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }
        }
        #endregion

        #region 修改-元素部分
        /// <summary>
        /// 添加一个新的元素(指定初始化物件和动作)
        /// 人物和灯光,环境的id暂时写死了
        /// </summary>
        public KElement AddNewElementById(uint elementId,ObjectParam objParam,Object sender)
        {
            try
            {
                //底层数据
                KElement elemen = m_PlotDataLayer.AddElement(elementId);
                // On init failure, null is returned and no ObjectAdded message goes out.
                if (!OnInitElement(elemen, objParam, sender))
                {
                    return null;
                }
                //发送消息：有新的元素加入
                PlotEventArg pEvent = new PlotEventArg(ViewEventId.ObjectAdded,elemen,objParam);
                // A single ObjectAdded event carrying the element and the filled objParam. It is
                // sent only after all properties and actions are in place.
                UpdateAllView(sender, pEvent);

                //添加到动作组列表
                if (EditorConfig.Instance.AutoAddAniGroup)
                {
                    AddElementAniGroup(elemen.ID);
                }
                return elemen;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::AddNewElementById(uint ,EnumObjectType) :" + e.Message;
                MessageBox.Show(strException);
                return null;
            }
        }
        /// <summary>
        /// 添加一个新的元素(指定初始化物件和动作)
        /// 人物和灯光,环境的id暂时写死了
        /// </summary>
        public KElement AddNewElement(ObjectParam objParam,Object sender)
        {
            try
            {
                //底层数据
                KElement elemen = m_PlotDataLayer.AddElement();
                if (!OnInitElement(elemen, objParam, sender))
                {
                    return null;
                }
                //发送消息：有新的元素加入
                PlotEventArg pEvent = new PlotEventArg(ViewEventId.ObjectAdded, elemen, objParam);
                UpdateAllView(sender, pEvent);

                //添加到动作组列表
                if (EditorConfig.Instance.AutoAddAniGroup)
                {
                    Instance.AddElementAniGroup(elemen.ID);
                }
                return elemen;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::AddNewElement :" + e.Message;
                MessageBox.Show(strException);
                return null;
            }
        }
        #endregion

        #region 修改-动作部分
        /// <summary>
        /// 添加一个动作
        /// </summary>
        public KAction AddAction(UInt32 elementID, EnumActionType actionType,Object sender,bool bSendMessage)
        {
            // Shorthand for an action with no initial values and preview off.
            return AddAction(elementID, actionType, null, false, sender, bSendMessage);
        }
        public KAction AddAction(UInt32 elementID, EnumActionType actionType, List<KValue> listValue, bool bPreView, Object sender, bool bSendMessage)
        {
            KAction pAction = null;
            try
            {
                KElement pElement = m_PlotDataLayer.GetElement(elementID);
                // Any exception from the lookup or creation, such as a null element, lands in the
                // catch, and null is returned.
                pAction = pElement.AddAction(actionType, bPreView);
                if (listValue != null)
                {
                    foreach (KValue v in listValue)
                    {
                        // Values go through ChangeActionValue with this manager as sender. That is
                        // not the data layer, so each value is also sent to the engine. Per-value
                        // messages are off.
                        Instance.ChangeActionValue(this, pAction.ID, v.Type, v.Value, false);
                    }
                }

                if (bSendMessage)
                {
                    //删除时需要这个信息
                    List<KValue> values = new List<KValue>(pAction.Values);//一定要注意深拷贝问题
                    ActionParam param = new ActionParam(elementID, pAction.ID, actionType, bPreView, values);

                    //发送消息：创建了新的动作
                    PlotEventArg pEvent = new PlotEventArg(ViewEventId.ActionAdded, pAction, param);
                    Instance.UpdateAllView(sender, pEvent);
                }

            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::AddAction :" + e.Message;
                MessageBox.Show(strException);

            }
            // The action is returned even when a later step threw, so a non-null result does not
            // prove that every value was applied.
            return pAction;
        }

        /// <summary>
        /// 移除动作
        /// </summary>
        /// <param name="nActionID">待移除的动作ID</param>
        public void RemoveAction(UInt32 nActionID,Object sender)
        {
            try
            {
                // A missing action, or a missing owning element, ends the call silently, with no
                // message box and no event.
                KAction action = m_PlotDataLayer.GetAction(nActionID);
                if (action == null)
                {
                    return;
                }

                KElement elem = m_PlotDataLayer.GetElementByObjectId(action.ObjectID);
                if (elem == null)
                {
                    return;
                }
                //删除操作
                elem.RemoveAction(action.ID);

            
                //删除时需要这个信息
                List<KValue> values = new List<KValue>(action.Values);//一定要注意深拷贝问题
                // The removed action object is still held here, so its element id, id, type,
                // preview flag and values can be packed into the ActionRemoved event after
                // removal.
                ActionParam param = new ActionParam(elem.ID,action.ID, action.Type, action.IsPreView,values);

                //发送消息：移除了动作
                PlotEventArg pEvent = new PlotEventArg(ViewEventId.ActionRemoved, action, param);
                Instance.UpdateAllView(sender, pEvent);

            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::RemoveAction :" + e.Message;
                MessageBox.Show(strException);
            }
        }
        #endregion
        #region 修改-其他
        /// <summary>
        /// Resets to an empty plot. Frames, engine plot, data layer and group list are cleared,
        /// then history is cleared and switched off. Range play settings and registered views are
        /// left as they were.
        /// </summary>
        public void ClearPloatData()
        {
            m_nTimeShaft = 0;
            m_nStartFrame = 0;
            CommandHelper.ClearPlot();
            m_PlotDataLayer.Clear();
            m_listElementAniGroup.Clear();
            MovieEditor.History.KHistoryManager.Instance.ClearHistory();
            MovieEditor.History.KHistoryManager.Instance.Enable = false;
        }

        /// <summary>
        /// 移除指定id的物件
        /// </summary>
        /// <param name="nObjectId"></param>
        public void RemoveElementByObjectId(uint nObjectId,object sender,bool beginGroupHistory= true)
        {
            // When beginGroupHistory is true, the whole removal goes under one history group. That
            // covers the parent unbinding and the recursive child removals.
            if (beginGroupHistory)
            {
                MovieEditor.History.KHistoryManager.Instance.BeginGroup("删除物件");
            }
            try
            {
                KElement elem = m_PlotDataLayer.GetElementByObjectId(nObjectId);
                if (elem == null)
                {
                    // The group is closed here before returning, because a return inside try
                    // does not reach the EndGroup after the catch.
                    if (beginGroupHistory)
                    {
                        MovieEditor.History.KHistoryManager.Instance.EndGroup();
                    }
                    return;
                }

                // Captures the element's state before any unbinding, so the ObjectRemoved event
                // describes the element as it was.
                ObjectParam param = Helper.BulidObjectParam(elem);
                //从父结点解绑
                if (elem.ParentID != uint.MaxValue)
                {
                    //解绑
                    KElement elemParent = m_PlotDataLayer.GetElement(elem.ParentID);
                    // A ParentID of uint.MaxValue means no parent. Otherwise the element is first
                    // unbound from its parent, with space transform and a message.
                    UnPackObject(sender, elemParent.ID, elem.ID, true, true);
                }

                // The child ids are read into a local array before the loop. The loop then removes
                // each child, and its subtree, recursively by movie object id.
                uint[] childIds = elem.ChildIDs;//需要保留一份复制
                //从子结点解绑
                foreach (uint childId in childIds)
                {
                    //解绑
                    KElement elemChild = m_PlotDataLayer.GetElement(childId);
                    // Each child still has this element as its parent, so its own call unbinds it
                    // from here before removing it.
                    RemoveElementByObjectId(elemChild.MovieObject.ID, sender, true);
                }
                // The group-list entry and the data-layer entry are removed only after all
                // children are gone, and the event is sent last.
                this.RemoveElementAniGroup(elem.ID);
                m_PlotDataLayer.RemoveElement(elem);
                //发送消息
                PlotEventArg pEvent = new PlotEventArg(ViewEventId.ObjectRemoved, elem, param);
                Instance.UpdateAllView(sender, pEvent);

            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::RemoveElementByObjectId :" + e.Message;
                MessageBox.Show(strException);
            }
            // Closing the group here covers both the normal path and the catch path. The early
            // return above closes its own group.
            if (beginGroupHistory)
            {
                MovieEditor.History.KHistoryManager.Instance.EndGroup();
            }
        }
        /// <summary>
        /// 移除指定id的物件
        /// </summary>
        public void RemoveElement(UInt32 nElementId,object sender,bool beginGroupHistory = true)
        {
            
            // Same steps as RemoveElementByObjectId, except the element is looked up by element id
            // instead of movie object id.
            if (beginGroupHistory)
            {
                MovieEditor.History.KHistoryManager.Instance.BeginGroup("删除物件");
            }
                       
            try
            {
                KElement elem = m_PlotDataLayer.GetElement(nElementId);
                if (elem == null)
                {
                    if (beginGroupHistory)
                    {
                        MovieEditor.History.KHistoryManager.Instance.EndGroup();
                    }
                    return;
                }

                ObjectParam param = Helper.BulidObjectParam(elem);
                //从父结点解绑
                if (elem.ParentID != uint.MaxValue)
                {
                    //解绑
                    KElement elemParent = m_PlotDataLayer.GetElement(elem.ParentID);
                    UnPackObject(sender, elemParent.ID, elem.ID, true, true);
                }

                uint[] childIds = elem.ChildIDs;
                //从子结点解绑
                foreach (uint childId in childIds)
                {
                    //解绑
                    KElement elemChild = m_PlotDataLayer.GetElement(childId);
                    // Children are removed through RemoveElementByObjectId, so each nested removal
                    // opens its own history group.
                    RemoveElementByObjectId(elemChild.MovieObject.ID, sender, true);
                }
                this.RemoveElementAniGroup(elem.ID);
                m_PlotDataLayer.RemoveElement(elem);
                //发送消息
                PlotEventArg pEvent = new PlotEventArg(ViewEventId.ObjectRemoved, elem, param);
                Instance.UpdateAllView(sender, pEvent);

            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::RemoveElement :" + e.Message;
                MessageBox.Show(strException);
            }
            if (beginGroupHistory)
            {
                MovieEditor.History.KHistoryManager.Instance.EndGroup();
            }
        }
        #endregion
        /// <summary>
        /// 比较属性值
        /// </summary>
        /// <param name="propertyType">属性类型</param>
        /// <param name="oldValue">原始值</param>
        /// <param name="value">新值</param>
        /// <returns>true：一样，false：不一样</returns>
        private bool ValueEquals(EnumPropertyType propertyType, object oldValue, object value)
        {
            //模型类型
            if (propertyType == EnumPropertyType.EPT_RESOURCE_NAME)
            {
                // For resource names, a change that Helper.CanChangeBodyType rejects is reported
                // as equal. ChangeObjectValue then drops it without touching the engine or the
                // data.
                if ( !Helper.CanChangeBodyType((string)oldValue, (string)value) )
                {
                    return true;
                }
            }
            
            

            // Every other property type compares by the old value's Equals.
            return oldValue.Equals(value);
        }
        //发送消息到引擎
        private void SetObjValueToEngine(uint nObjectId, EnumPropertyType propertyType , object value , bool bUpdate)
        {
            // A resource name is always pushed to the engine by loading the model, even when
            // bUpdate is false. No generic property set follows it.
            if (propertyType == EnumPropertyType.EPT_RESOURCE_NAME)
            {
                LoadModelToObject(nObjectId, (string)value);
                return;
            }

            if (bUpdate)
            {
                //统一的接口
                if (propertyType == EnumPropertyType.EPT_Material_ModelName)
                {
                    // Material model names get this extra call before the generic property set
                    // below.
                    CommandHelper.ChangeMaterialModel(nObjectId, (string)value);
                }
                CommandHelper.SetObjectProperty(nObjectId, propertyType, 0, value);
            }
        }

        /// <summary>
        /// 修改当前选中的物件的数据
        /// </summary>
        /// <param name="propertyTipe">物件属性</param>
        /// <param name="value">修改后的值</param>
        public void ChangeObjectValue( object sender,uint nObjectId,EnumPropertyType propertyType, object value,bool bSendMessage)
        {
            try
            {
                // Order of steps: engine update, then the stored value, then the event. A sender
                // equal to the data layer suppresses the engine update, except for resource names.
                KObject pObj = m_PlotDataLayer.GetObject(nObjectId);
                // The old value serves both the equality test and the ValueChanged event. A null
                // old value skips the equality test, so a first assignment always goes through.
                object beforValue = pObj[propertyType];//记录修改前的值
                //修改前的值
                if (beforValue != null && ValueEquals(propertyType, beforValue ,value ) ) return;



                // update property to Engine
                SetObjValueToEngine(nObjectId, propertyType, value,sender != m_PlotDataLayer);

                //修改底层值
                pObj[propertyType] = value;

                //发送消息
                if (bSendMessage)
                {
                    // The event carries the id, the instance kind, the property, the new value and
                    // the old value, so listeners can tell what changed and from what.
                    ValueChangedParam param = new ValueChangedParam(nObjectId, EnumInstanceType.EIT_Object, propertyType, value, beforValue);
                    PlotEventArg pEvent = new PlotEventArg(ViewEventId.ValueChanged, pObj,param);
                    UpdateAllView(sender, pEvent);
                }
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::ChangeObjectValue :" + e.Message;
                MessageBox.Show(strException);
            }

        }

        /// <summary>
        /// 修改当前选中的动作的数据
        /// </summary>
        /// <param name="propertyTipe">动作属性</param>
        /// <param name="value">修改后的值</param>
        public void ChangeActionValue(object sender,uint nActionId,EnumPropertyType propertyType, object value,bool bSendMessage ,bool bUpdateFrameViewInstantly= false )
        {

            try
            {
                KAction pAction = m_PlotDataLayer.GetAction(nActionId);
                // Equal values end the call with nothing sent to the engine or the views.
                object beforValue = pAction[propertyType];//记录修改前的值
                //修改前的值
                if (beforValue.Equals( value))
                {
                     	return;
                }
           



                //发消息给引擎
                if (sender != m_PlotDataLayer)
                {
                    //时间属性
                    if (value is MovieEditor.TimeLine.KTimeLineBase)
                    {
                        //设置时间比例
                        MovieEditor.TimeLine.KTimeLineBase timeline = value as MovieEditor.TimeLine.KTimeLineBase;
                        // Time-line values get a usable range relative to the action: StartFrame
                        // 10 and EndFrame 40 give 0..30. This is set on the passed object itself,
                        // so the stored value carries the range too.
                        timeline.UsefulRangeMin = 0;
                        timeline.UsefulRangeMax = pAction.EndFrame - pAction.StartFrame;
                    }
                    // Only senders other than the data layer reach the engine; the stored value is
                    // updated in either case.
                    CommandHelper.SetActionProperty(nActionId, propertyType, 0, value);
                }
                //修改底层值
                pAction[propertyType] = value;

                //发送消息
                if (bSendMessage)
                {
                    ValueChangedParam param = new ValueChangedParam(nActionId, EnumInstanceType.EIT_Action, propertyType, value, beforValue);
                    PlotEventArg pEvent = new PlotEventArg(ViewEventId.ValueChanged, pAction, param);
                    // The flag is true only while the views handle this event and is reset right
                    // after. Only listeners of this broadcast can see it set.
                    pAction.UpdateFrameViewInstantly = bUpdateFrameViewInstantly;
                    UpdateAllView(sender, pEvent);
                    pAction.UpdateFrameViewInstantly = false;
                }
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::ChangeActionValue :" + propertyType.ToString() + e.Message;
                MessageBox.Show(strException);
            }

        }

        /// <summary>
        /// 修改当前选中的剧情管理器的数据
        /// </summary>
        /// <param name="propertyTipe">动作属性</param>
        /// <param name="value">修改后的值</param>
        public void ChangePlotValue(Object Sender, EnumPropertyType propertyType, object value,bool bSendMessage)
        {
            try
            {
                // Plot-wide properties. The event uses id 0 and EIT_Plot because no owning object
                // exists.
                KPlotProperty pProperty = m_PlotDataLayer.PlotProperty;
                object beforValue = pProperty[propertyType];//记录修改前的值
                //修改前的值
                if (beforValue.Equals(value)) return;

                //发消息给引擎
                if (Sender != m_PlotDataLayer)
                {
                    // Skipped when the data layer is the sender. The load path passes null, so
                    // restored plot properties are sent to the engine.
                    CommandHelper.SetPlotProperty(propertyType, value);
                }
                //修改底层值
                pProperty[propertyType] = value;
                //发送消息
                if (bSendMessage)
                {
                    ValueChangedParam param = new ValueChangedParam(0, EnumInstanceType.EIT_Plot, propertyType, value, beforValue);
                    PlotEventArg pEvent = new PlotEventArg(ViewEventId.ValueChanged, pProperty, param);
                    UpdateAllView(Sender, pEvent);
                }
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::ChangePlotValue :" + propertyType.ToString() + e.Message;
                MessageBox.Show(strException);
            }


        }

        /// <summary>
        /// 绑定物件
        /// </summary>
        /// <param name="parentElementID">父元素</param>
        /// <param name="childElementID">子元素</param>
        public void PackObject(Object Sender,uint parentElementID, uint childElementID,bool bSpaceTurn,bool bSendMessage)
        {
            // There is no try here. The lookups need PlotData to be set, and a null element is
            // handled inside _PackObject.
            KElement parentElement = Instance.PlotData.GetElement(parentElementID);//父节点
            KElement childElement = Instance.PlotData.GetElement(childElementID);//子节点
            _PackObject(Sender, parentElement, childElement, bSpaceTurn, bSendMessage);
            
        }

        public void _PackObject(object Sender, KElement parentElement, KElement childElement, bool bSpaceTurn, bool bSendMessage)
        {
            try
            {
                // A missing parent or child makes the call a silent no-op.
                if (parentElement == null || childElement == null)return;

 

                //绑定物件
                MovieEditor.ObjectPack.KPackObjTool.Instance.PackObj(parentElement, childElement, bSpaceTurn, Sender, bSendMessage);
                //发送消息
                if (bSendMessage)
                {
                    // The PackObj event carries both element ids, plus bSpaceTurn as its second
                    // payload.
                    KObjecPackInfo param = new KObjecPackInfo();
                    param.ParentElementID = parentElement.ID;
                    param.ChildElementID = childElement.ID;

                    PlotEventArg pEvent = new PlotEventArg(ViewEventId.PackObj, param, bSpaceTurn);
                    UpdateAllView(Sender, pEvent);
                }
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::_PackObject :" + e.Message;
                MessageBox.Show(strException);
            }
        }
        /// <summary>
        /// 解绑物件
        /// </summary>
        /// <param name="Sender">把解绑的物件Id删除</param>
        /// <param name="parentElementID">父节点的Id</param>
        /// <param name="subElementID">子节点的Id</param>
        public void UnPackGroup(Object Sender, uint nGroupElementId, bool bSpaceTurn,bool bSendMessage)
        {
            // No null check is needed here, because _UnPackGroup returns on a null group.
            KElement elementGroup = PlotData.GetElement(nGroupElementId);
            _UnPackGroup(Sender, elementGroup, bSpaceTurn, bSendMessage);
        }
        public void _UnPackGroup(Object Sender, KElement elementGroup, bool bSpaceTurn, bool bSendMessage)
        {
            if (elementGroup == null) return;
            // Each child of the group is unbound through _UnPackObject with the same flags.
            foreach (uint Id in elementGroup.ChildIDs)
            {
                KElement elementChild = PlotData.GetElement(Id);
          
                _UnPackObject(Sender, elementGroup, elementChild, bSpaceTurn, bSendMessage);

            }
        }

        /// <summary>
        /// 解绑物件
        /// </summary>
        /// <param name="Sender">把解绑的物件Id删除</param>
        /// <param name="parentElementID">父节点的Id</param>
        /// <param name="subElementID">子节点的Id</param>
        public void UnPackObject(Object Sender, uint elementID, uint subElementID,bool bSpaceTurn,bool bSendMessage)
        {
            // Lookups only; _UnPackObject does the null checks and the work.
            KElement parentElement = PlotData.GetElement(elementID);
            KElement childElement = PlotData.GetElement(subElementID);

            _UnPackObject(Sender, parentElement, childElement, bSpaceTurn, bSendMessage);

        }
        public void _UnPackObject(object Sender, KElement parentElement, KElement childElement, bool bSpaceTurn, bool bSendMessage)
        {
            try
            {
                // Same shape as _PackObject, using UnPackObj and an UnPackObj event.
                if (parentElement == null || childElement == null)return;
                //解绑物件
                MovieEditor.ObjectPack.KPackObjTool.Instance.UnPackObj(parentElement, childElement, bSpaceTurn, Sender, bSendMessage);

                //发送消息
                if (bSendMessage)
                {
                    KObjecPackInfo param = new KObjecPackInfo();
                    param.ParentElementID = parentElement.ID;
                    param.ChildElementID = childElement.ID;
                    PlotEventArg pEvent = new PlotEventArg(ViewEventId.UnPackObj, param, bSpaceTurn);
                    UpdateAllView(Sender, pEvent);
                }

            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::_UnPackObject :" + e.Message;
                MessageBox.Show(strException);
            }
        }

        /// <summary>
        /// Builds an empty group element placed at the mean position of the selected elements, with
        /// unit scale and zero rotation. The caller then binds the selection under it. bSendMessage
        /// is not read here.
        /// </summary>
        private KElement _BulidGroup(List<uint> listSelectedElements,string groupName,bool bSendMessage,object sender)
        {
            //--以重心为Group的默认位置
            float3 pos;
            // Zero start for the running sums of the translations.
            pos.x = pos.y = pos.z = 0;
            //--计算重心
            foreach (uint id in listSelectedElements)
            {
                KElement ese= m_PlotDataLayer.GetElement(id);
                KObject obj=ese.MovieObject;
                // Each selected id must resolve to an element whose transform is a KTRSValue.
                // Otherwise the access throws into the caller's catch.
                KTRSValue trsObj = obj[EnumPropertyType.EPT_Object_Trans] as KTRSValue;
                pos.x += trsObj.TranX;
                pos.y += trsObj.TranY;
                pos.z += trsObj.TranZ;
            }
            // Averaging per axis, e.g. x positions 0, 2 and 4 sum to 6 and divide by 3 to give 2.
            int count = listSelectedElements.Count;
            pos.x /= count;
                pos.y /= count;
            pos.z /= count;
                // The same transform serves as both the current and the initial transform below.
                KTRSValue trsGroup = new KTRSValue();
                trsGroup.TranX = pos.x;
                trsGroup.TranY = pos.y;
                trsGroup.TranZ = pos.z;
                trsGroup.ScaleX = 1;
                trsGroup.ScaleY = 1;
                trsGroup.ScaleZ = 1;
                trsGroup.RotationX = 0;
                trsGroup.RotationY = 0;
                trsGroup.RotationZ = 0;
           
            // Fixed model path used for every group object.
            string resName = "data\\source\\doodad\\通用\\路标\\xwj_战旗001.mesh";
            if (groupName == null)
            {
                // The default name is "组" plus the data layer's current element counter padded to
                // three digits, e.g. 7 becomes "组007".
                string number = Instance.PlotData.CurElementID.ToString("D3");
                groupName = "组" + number;
            }


            List<KValue> listObjValue = new List<KValue>()
            {
                new KValue(EnumPropertyType.EPT_RESOURCE_NAME, resName),//--组的模型
                new KValue(EnumPropertyType.EPT_TEXT, groupName),
                new KValue(EnumPropertyType.EPT_Object_Trans, trsGroup),
                new KValue(EnumPropertyType.EPT_Object_InitTrans, trsGroup)   
            };
            
            List<ActionParam> listAction = new List<ActionParam>();
            // The uint.MaxValue ids are placeholders; OnInitElement writes the real element and
            // object ids into objParam.
            ObjectParam objParam = new ObjectParam(uint.MaxValue, uint.MaxValue,
                EnumObjectType.MOT_GROUP , resName, listObjValue, listAction);

            // Goes through AddNewElement, so the group gets a data-layer id and an ObjectAdded
            // event. With auto-add on, it also gets a place in the animation group list.
            KElement elementGroup = Instance.AddNewElement(objParam, sender);
            return elementGroup;
        }
      
        public void PackObject(List<uint> listSelectedElements, bool bSpaceTurn,object sender,bool bSendMessage,string groupName)
        {
            try
            {
                //1，先创建群组物件
                //2,然后再打组
                KElement elementGroup = _BulidGroup(listSelectedElements,groupName,bSendMessage,sender);
                // Loops over a copy, so the caller's list can change during packing without
                // breaking the foreach.
                List<uint> list = new List<uint>(listSelectedElements);
                foreach (uint Id in list)
                {
                    KElement elementChild = m_PlotDataLayer.GetElement(Id);
                    _PackObject(sender, elementGroup, elementChild, bSpaceTurn, bSendMessage);
                }
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::PackObject :" + e.Message;
                MessageBox.Show(strException);
            }
        }

        #region CommandFunction
        #region ObjectCommand
        /// <summary>
        /// 加载模型 并设置
        /// </summary>
        private bool LoadModelToObject(uint nObjectId, string filename)
        {
            // An empty name, or an unknown object, returns false with nothing sent.
            // SetObjValueToEngine ignores the result.
            if (filename == string.Empty)
                return false;

            KObject pObj = m_PlotDataLayer.GetObject(nObjectId);
            if (pObj == null)
                return false;

            // Only these object types get their resource type refreshed. Other types load the
            // model with their current resource type.
            if ( pObj.Type == EnumObjectType.MOT_SKYBOX
                || pObj.Type == EnumObjectType.MOT_PLAYER
                || pObj.Type == EnumObjectType.MOT_STATUS
                || pObj.Type == EnumObjectType.MOT_GROUP
                || pObj.Type == EnumObjectType.MOT_POINTLIGHT || pObj.Type == EnumObjectType.MOT_DIRECTIONALLIGHT
                || pObj.Type == EnumObjectType.MOT_POINTLIGHT || pObj.Type == EnumObjectType.MOT_MATERIAL)
            {
                // The type comes from the resource registry when the file is known there;
                // otherwise it is derived from the path.
                KResourceInfo rsInfo = ResourceHelper.Instance.GetResource(filename);
                if (rsInfo != null)
                {
                    pObj.ResourceType = RTConvert.RTtoERT(rsInfo.ResourceType);
                }
                else
                {
                    pObj.ResourceType = RTConvert.RTtoERT(ResourceHelper.Instance.GetResouceTypeByPath(filename));
                }
            }

            //--设置模型
            CommandHelper.LoadModelToObject(nObjectId, filename);
            return true;
        }
        #endregion
        private void CopyFaceDefinitinIniFile(string destDir ,string actorFileName)
        {
            // Fixed 260-character buffer for the INI read, with an empty default value.
            StringBuilder sbFaceDefIni = new StringBuilder(260);
            FileHelper.ReadIniFile("ROOT", "FaceDefIni", "", sbFaceDefIni, 260, actorFileName);
            string faceDefIniFile = sbFaceDefIni.ToString();
            // An actor without a FaceDefIni entry needs no extra file.
            if (faceDefIniFile == "")
            {
                return;
            }
            string fileName = FileHelper.GetFileName(faceDefIniFile);
            // The INI is copied next to the actor, overwriting any file with that name.
            string destFile = string.Format("{0}/{1}", destDir, fileName);
            System.IO.FileInfo fi = new System.IO.FileInfo(faceDefIniFile);
            fi.CopyTo(destFile, true);
            // Separators become backslashes before the path is made relative to
            // EditorLayer.WorkingDir. That relative path is written back into the actor file.
            destFile = destFile.Replace('/', '\\');
            //--写入相对路径
            string relPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, destFile);
            // actorFileName is the copy in destDir, so the source actor keeps its old entry.
            FileHelper.WriteIniFile("ROOT", "FaceDefIni", relPath, actorFileName);
        }

        public bool CopyFiles(string destDir, List<string> fileNames)
        {
            try
            {
                // Copies in list order, overwriting existing files. The first failure stops the
                // loop and returns false, and files copied before it stay in place.
                foreach (string filename in fileNames)
                {
                    string fileName = System.IO.Path.GetFileName(filename);
                    string destFile = string.Format("{0}/{1}", destDir, fileName);
                    System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                    fi.CopyTo(destFile, true);
                    // Any destination path containing ".actor", ignoring case, also gets its face
                    // definition INI copied and relinked.
                    if (destFile.IndexOf(".actor", StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        CopyFaceDefinitinIniFile(destDir, destFile);
                    }
                }
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::CopyFiles :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the same document as SaveToXml, but the target must lie under the
        /// movieeditor/source tree. Referenced resources are copied there and their paths are
        /// rewritten.
        /// </summary>
        public bool ExportKmsToXml(string filename)
        {
            try
            {
                // Marker compared against lowercased paths with normalised separators. Both the
                // target directory and each resource path are tested against it.
                const string plotPath = "/movieeditor/source/";

                string workingPath = System.IO.Path.GetDirectoryName(filename).ToLower();
                workingPath = FileHelper.NormalizeSplitChar(workingPath);

                // A target directory ending in movieeditor/source/art/test gives relDir "art/test"
                // below. A target outside that tree is refused with a message.
                int index = workingPath.IndexOf(plotPath);
                if (index == -1)
                {
                    MessageBox.Show("请选择在MovieEditor/Source/里的目录！");
                    return false;
                }

                string relDir = workingPath.Substring(index + plotPath.Length); //--如source/art/map/nm_jianzhutest/scene/cutscene/test 

                // Pulls the current engine camera into m_EditorData before it is serialised.
                UpdataCameraData(true);
                //--1.场景信息
                XElement root = XmlConverter.PlotDataToXml(m_PlotDataLayer);
                //--2.参与物件动作组的物件
                XElement eleElementAinGroup = XmlConverter.ListElementAinGroupToXml(m_listElementAniGroup);
                //--3.保存整个场景编辑器数据
                XElement eleEditorData = XmlConverter.EditorDataToXml(m_EditorData);

                root.Add(eleElementAinGroup);
                root.Add(eleEditorData);

                //--收集需要复制的资源文件，并把路径改到导出目录
                List<string> fileNames = new List<string>();
                // The callback visits resource attributes. A value containing the marker is queued
                // for copying under its original text and rewritten to the same file name inside
                // relDir, e.g. "e:/res/movieeditor/source/x/m.mesh" with relDir "art/test" becomes
                // "e:/res/movieeditor/source/art/test/m.mesh".
                XmlConverter.FindResourceInPlotData(root, new XmlConverter.DoSomethingFunction((XAttribute attri) =>
                {
                    string value = attri.Value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        string attVal = FileHelper.NormalizeSplitChar(value.ToLower());
                        int pos = attVal.IndexOf(plotPath);
                        if (pos >= 0)
                        {
                            // Each source path is queued only once, even when many attributes use
                            // it.
                            if (!fileNames.Contains(value))
                            {
                                fileNames.Add(value);
                            }
                            string dir = attVal.Substring(0, pos + plotPath.Length);
                            string fileName = System.IO.Path.GetFileName(attVal);
                            string newPath = string.Format("{0}{1}/{2}", dir, relDir, fileName);
                            attri.Value = newPath;
                        }
                    }
                }
                ));
                XDocument doc = new XDocument(root);
                doc.Declaration = new XDeclaration("1.0", "utf-8", "true");
                // The XML is written before the resources are copied. CopyFiles reports its own
                // errors, and its result does not change the return value here.
                doc.Save(filename);

                CopyFiles(workingPath, fileNames);
                return true;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::SaveToXml :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }

        }
        /// <summary>
        /// 每次保存的时候更新相机文件
        /// </summary>
        public void UpdataCameraData(bool bToEditorData)
        {
            // true copies the engine camera into m_EditorData; false pushes the stored camera back
            // to the engine.
            if (bToEditorData)
            {
                m_EditorData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
                return;
            }
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, m_EditorData.CameraPosAnLookAtRoll);
        }

        /// <summary>
        /// Same document layout as ExportKmsToXml: data layer, then group list, then editor data.
        /// Resource paths are kept as they are and no files are copied.
        /// </summary>
        public bool SaveToXml(string filename)
        {
            try
            {
                UpdataCameraData(true);
                //--1.场景信息
                XElement root = XmlConverter.PlotDataToXml(m_PlotDataLayer);
                //--2.参与物件动作组的物件
                XElement eleElementAinGroup = XmlConverter.ListElementAinGroupToXml(m_listElementAniGroup);
                //--3.保存整个场景编辑器数据
                XElement eleEditorData = XmlConverter.EditorDataToXml(m_EditorData);

                root.Add(eleElementAinGroup);
                root.Add(eleEditorData);
                XDocument doc = new XDocument(root);
                doc.Declaration = new XDeclaration("1.0", "utf-8", "true");
                doc.Save(filename);
                return true;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::SaveToXml :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }
        }

        public bool _LoadXml(string filename)
        {
            try
            {
                // Set before reading; see m_plotFile.
                m_plotFile = filename;
                XElement xelement = XElement.Load(filename);
                PlotSaveData plotSaveData = XmlConverter.XmlToPlotDataEx(xelement);
                List<uint> listElementAinGroup = XmlConverter.XmlToListElementAinGroup(xelement);
                // The scene is built first. Saved group ids are added afterwards, and ids already
                // inserted by auto-add are skipped as duplicates.
                _LoadFormPlotData(plotSaveData);
                //--添加物件动作组的物件
                foreach (uint elemetID in listElementAinGroup)
                {
                    this.AddElementAniGroup(elemetID);
                }

                // The camera is pushed to the engine only when editor data was found in the file.
                bool bLoadedEditorData = XmlConverter.XmlToEditorData(xelement, ref m_EditorData);

                if (bLoadedEditorData)
                {
                    Instance.UpdataCameraData(false);
                }
                return true;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::_LoadXml :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }
        }

        public bool LoadToMap(string filename,int nMapId)
        {
            try
            {
                m_plotFile = filename;
                XElement xelement = XElement.Load(filename);
                PlotSaveData plotSaveData = XmlConverter.XmlToPlotDataEx(xelement);
                List<uint> listElementAinGroup = XmlConverter.XmlToListElementAinGroup(xelement);
                //force change mapId
                plotSaveData.nMapId = nMapId;
                _LoadFormPlotData(plotSaveData);
                //--添加物件动作组的物件
                foreach (uint elemetID in listElementAinGroup)
                {
                    this.AddElementAniGroup(elemetID);
                }

                bool bLoadedEditorData = XmlConverter.XmlToEditorData(xelement, ref m_EditorData);

                if (bLoadedEditorData)
                {
                    Instance.UpdataCameraData(false);
                }
                return true;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::_LoadXmlToMap :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }
        }

        public bool Load(string filename)
        {
            try
            {
                // _LoadXml already catches and reports its own exceptions and returns false.
                return _LoadXml(filename);
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::Load :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }

        }
        /// <summary>
        /// 根据动作的开始帧，持续时间，覆盖底层数据的开始帧和结束帧(自动计算时间比率)
        /// </summary>
        private void CoverBaseLine(ActionParam acParam)
        {
            try
            {
                // Both default to 0 when the action has no start value or no length value.
                int startFrame = 0;
                int durFrame = 0;
                foreach (KValue v in acParam.listValue)
                {
                    if (v.Type == EnumPropertyType.EPT_ActionStartFrame)
                    {
                        // The start frame must be stored as a boxed int, or this cast throws.
                        startFrame = (int)v.Value;
                    }
					
                    if (v.Type == EnumPropertyType.EPT_ActionLength)
                    {
                        // The length must be a boxed float. It is unboxed as float and then
                        // truncated, e.g. 30.7f becomes 30; a direct int cast of a boxed float
                        // would throw.
                        durFrame = (int)(float)v.Value;
                    }
                }

                foreach (KValue v in acParam.listValue)
                {
                    //设置时间轴的大小
                    if (v.Value is MovieEditor.TimeLine.KTimeLineBase)
                    {
						
                        MovieEditor.TimeLine.KTimeLineBase timePro = v.Value as MovieEditor.TimeLine.KTimeLineBase;
                        // Absolute range: start 20 with length 30 gives 20..50, unlike
                        // ChangeActionValue, which uses 0..length. oldConversionNew then runs with
                        // this range in place.
                        timePro.UsefulRangeMin = startFrame;
                        timePro.UsefulRangeMax = startFrame + durFrame;
                        timePro.oldConversionNew();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown and swallowed, so loading continues with the values as they
                // were.
                string strException = "XmlConverter::CoverBaseLine :" + e.Message;
                MessageBox.Show(strException);
            }
			
			
        }
        /// <summary>
        /// 加载物件数据
        /// 不覆盖原来的id，用于正常的Load
        /// </summary>
        private KElement _LoadElement(ElementData elemData, bool bNewId,bool bCoverBaseLine)
        {
            try
            {
                KElement elem = null;
                // Import uses new ids and sets no ParentID here. The normal load keeps saved ids
                // and stores the saved parent id now; the actual binding happens later in
                // _ProcessGroup.
                if (bNewId)
                {
                    elem = Instance.AddNewElement(elemData.objParam, null);
                }
                else
                {
                    elem = Instance.AddNewElementById(elemData.uID, elemData.objParam, null);
                    elem.ParentID = elemData.uParentID;
                }

                //加载对应的动作
                foreach (ActionParam acParam in elemData.listActionParam)
                {
                    if (bCoverBaseLine)
                    {
                        // Rewrites the time-line ranges in the saved values before the action is
                        // created from them.
                        CoverBaseLine(acParam);
                    }

                    // Messages are on, so each loaded action is announced with ActionAdded.
                    // Preview is always passed as false here.
                    Instance.AddAction(elem.ID, acParam.actionType, acParam.listValue, false,null, true);
                }
                return elem;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::_LoadElement :" + e.Message;
                MessageBox.Show(strException);
                return null;
            }
        }

        private bool _LoadFormPlotData(PlotSaveData plotSaveData)
        {
            // Null data is rejected before BeforeLoadScene is sent.
            if (plotSaveData == null)
            {
                return false;
            }

            //加载物件
            int mapId = plotSaveData.nMapId;
            // Views hear BeforeLoadScene with the map id before any plot value changes, and
            // AfterLoadScene once everything is built.
            Instance.UpdateAllView(null, ViewEventId.BeforeLoadScene, mapId, null);
            // Only files whose version string equals "1.0.0" get their time-line ranges rewritten
            // by CoverBaseLine.
            bool bCoverBaseLine = plotSaveData.strVersion == "1.0.0";

            float frameRate = plotSaveData.fFrameRate;
            // A saved rate that differs from the configured one is kept only if the user answers
            // Yes; otherwise the configured rate is used. The test is exact float inequality.
            if (frameRate != EditorLayer.m_fFrameRateInConfig)
            {
                var result = MessageBox.Show("帧率与配置表中不同，使用该帧率??", "注意", MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    frameRate = EditorLayer.m_fFrameRateInConfig;
                }
            }
            Instance.PlotData.MaxFrame = plotSaveData.nMaxFrame;
            Instance.PlotData.FrameRate = frameRate;
            // The chosen rate goes to the data layer and straight to the engine.
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_FrameRate, frameRate);

            foreach (KValue kv in plotSaveData.listProperty)
            {
                // A null sender is not the data layer, so each saved plot property is sent to the
                // engine and announced.
                ChangePlotValue(null, kv.Type, kv.Value, true);
            }

            foreach (ElementData elemData in plotSaveData.listElementData)
            {
                // All elements are created before any binding, so a child listed before its parent
                // still finds that parent in _ProcessGroup.
                _LoadElement(elemData, false, bCoverBaseLine);
            }

            _ProcessGroup(Instance.PlotData.Elements);

            // Set after the elements are added, so the saved counter is the value that remains.
            Instance.PlotData.CurElementID = plotSaveData.nCurElementID;

            Instance.UpdateAllView(null, ViewEventId.AfterLoadScene, mapId, null);

            return true;
        }

        /// <summary>
        /// Turns stored ParentID values into real bindings. For each element with a parent, it does
        /// the engine pack, adds the child to the parent in the data layer, and sends a PackObj
        /// event with bSpaceTurn false. The method is static, so it works through Instance.
        /// </summary>
        private static void _ProcessGroup(KElement[] Elements)
        {
            //1. 构建group关系
            foreach (KElement elem in Elements)
            {
                if (elem.ParentID != uint.MaxValue)
                {
                    // A ParentID other than uint.MaxValue must name an existing element, or the
                    // next lines throw.
                    var parentElement = Instance.PlotData.GetElement(elem.ParentID);
                    var kChildObj = elem.MovieObject;
                    var kParentobj = parentElement.MovieObject;

                    CommandHelper.DoPackObject(kChildObj.ID, kParentobj.ID);
                    parentElement.AddChild(elem);
                    KObjecPackInfo param = new KObjecPackInfo();
                    param.ParentElementID = parentElement.ID;
                    param.ChildElementID = elem.ID;
                    PlotEventArg pEvent = new PlotEventArg(ViewEventId.PackObj, param, false);
                    Instance.UpdateAllView(null, pEvent);
                }
            }
        }

        public void ChangeMovieEditorState(object sender, EnumMovieEditorState EditorState,bool bSendMessage)
        {

            // With range play on and an empty range (begin equals end), the call only moves the
            // time shaft to that frame and returns. No state change reaches the engine or the
            // views.
            if (m_bEnableRangePlay && RangeBeginFrame == EndFrame)
            {
                ///--可能在编辑器改变了GUI的范围，需要及时修改
                ChangeTimeShaft(null, RangeBeginFrame,true);
                return;
            }

            //--发给引擎的是请求的状态
            EnumMovieEditorState requestState = EditorState;

            //--目前编辑器在循环开启的状态下姑且认为无法编辑
            //--播放---》暂停，变为停止
            if (m_EditorState == EnumMovieEditorState.MES_PLAY)
            {
                // From PLAY, only PAUSE and STOP are accepted; any other request, including PLAY
                // again, is ignored. With range play, PAUSE is stored as STOP while the engine is
                // still sent PAUSE.
                switch (EditorState)
                {
                    case EnumMovieEditorState.MES_PAUSE:
                        if (m_bEnableRangePlay)
                        {
                            EditorState = EnumMovieEditorState.MES_STOP;
                        }
                        break;

                    case EnumMovieEditorState.MES_STOP:
                        break;

                    default:
                        return;
                }
            }
            else if (m_EditorState == EnumMovieEditorState.MES_PAUSE)
            {
                //暂停--》暂停，变成播放
                if (EditorState == EnumMovieEditorState.MES_PAUSE)
                {
                    // Pausing while paused acts as a toggle: the stored state becomes PLAY, while
                    // the engine request stays PAUSE.
                    EditorState = EnumMovieEditorState.MES_PLAY;
                }
            }
            else if (m_EditorState == EnumMovieEditorState.MES_REC)
            {
                // While recording, PLAY and PAUSE requests are ignored.
                if (EditorState == EnumMovieEditorState.MES_PLAY || EditorState == EnumMovieEditorState.MES_PAUSE)
                {
                    return;
                }
            }

            if (!EnableRangePlay)
            {
                // Without range play, the engine gets the absolute current frame and 0, -1 as
                // range bounds.
                CommandHelper.SetEditorState(requestState, TimeShaft + StartFrame, 0, -1);
            }
            else
            {

                // A time shaft outside the range is first moved to the range start. The bounds are
                // then sent as absolute frames, e.g. range 5..25 with StartFrame 100 becomes
                // 105..125.
                if (TimeShaft < RangeBeginFrame || TimeShaft > EndFrame)
                {
                    ChangeTimeShaft(null, RangeBeginFrame,true);
                }
                CommandHelper.SetEditorState(requestState, TimeShaft + StartFrame,RangeBeginFrame + StartFrame, EndFrame + StartFrame);

            }
            // The possibly remapped state is stored and announced, not requestState.
            m_EditorState = EditorState;
            if (bSendMessage)
            {
                PlotEventArg Event = new PlotEventArg(ViewEventId.EditStateChanged, EditorState);
                UpdateAllView(sender, Event);
            }
        }/**处理编辑器状态改变的函数**/

        public void ChangeTimeShaft(Object sender, int nTimeShaft, bool bSendMessage)
        {
            //！！这个if语句很关键，如果时间没有变化，不往下进行
            //！！会造成逻辑混乱
            if (m_nTimeShaft == nTimeShaft) { return; }

            // An unchanged frame returns above, with no seek and no message.
            m_nTimeShaft = nTimeShaft;

            // The engine seeks only while not playing or recording. In those two states the new
            // frame is just stored and announced.
            if (EditorState != EnumMovieEditorState.MES_PLAY && EditorState != EnumMovieEditorState.MES_REC)
            {
                CommandHelper.PlotSeekFrame(m_nTimeShaft + m_nStartFrame);
            }

            if (bSendMessage)
            {
                // The event carries the relative frame and the current editor state.
                PlotEventArg Event = new PlotEventArg(ViewEventId.ChangeTimeShaft, m_nTimeShaft, EditorState);
                UpdateAllView(sender, Event);
            }
        }
        #endregion
        #region 部分导出
		/// <summary>
		/// 导出物件
		/// </summary>
        public bool ExportElementToXml(string filename, UInt32 uElementId)
        {
            try
            {
                bool result = false;
                // The element is handed to ExportElementDataToXml together with the data layer;
                // what gets written is decided there.
                KElement pElement = m_PlotDataLayer.GetElement(uElementId);

                XElement root = XmlConverter.ExportElementDataToXml(m_PlotDataLayer, pElement);
                XDocument doc = new XDocument(root);
                doc.Declaration = new XDeclaration("1.0", "utf-8", "true");
                doc.Save(filename);

                result = true;
                return result;
            }
            catch (Exception e)
            {
                string strException = "PlotDataManager::ExportGroupToXml :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }
        }

        /// <summary>
        /// 导入物件
        /// </summary>
        public bool ImportElementFormXml(string filename)
        {
            bool bSerInHistory = false;
            try
            {
                XElement root = XElement.Load(filename);
                List<ElementData> elementsData = XmlConverter.LoadElementData(root);                
                // A file with no elements changes nothing and still returns true.
                if (elementsData.Count > 0)//有物体则进行操作
                {
                    // All imported elements form one history group.
                    History.KHistoryManager.Instance.BeginGroup("导入Object");
                    bSerInHistory = true;

                    List<KElement> elements = new List<KElement>();
                    Dictionary<uint, KElement> dicOldIDToKElement = new Dictionary<uint, KElement>();
                    foreach (ElementData elemData in elementsData)
                    {
                        // Each element gets a fresh id, and elements that fail to load are
                        // skipped. A repeated uID in the file makes Dictionary.Add throw into the
                        // catch.
                        KElement elem = _LoadElement(elemData,true ,false);
                        if (elem != null)
                        {
                            elements.Add(elem);
                            dicOldIDToKElement.Add(elemData.uID, elem);
                        }
                    }
                    // Second pass that maps saved parent ids to the new elements. A saved child 5
                    // under saved parent 3 gets the new id of whatever element 3 became. Parents
                    // not in the file are not mapped.
                    foreach (ElementData elemData in elementsData)
                    {
                        if (dicOldIDToKElement.ContainsKey(elemData.uParentID))
                        {
                            dicOldIDToKElement[elemData.uID].ParentID = dicOldIDToKElement[elemData.uParentID].ID;
                        }
                    }

                    // Binds only the imported elements, using the ParentID values set above.
                    _ProcessGroup(elements.ToArray());
                }
                History.KHistoryManager.Instance.EndGroup();
				bSerInHistory = false;
                return true;
            }
            catch (Exception e)
            {

                // Closes the history group when the failure came after BeginGroup.
                if (bSerInHistory)
                {
                    History.KHistoryManager.Instance.EndGroup();
                }
                string strException = "PlotDataManager::ImportGroupFormXml :" + e.Message;
                MessageBox.Show(strException);
                return false;
            }
        }
        #endregion
        #region Plot属性
        /// <summary>
        /// Sent straight to the engine; neither the data layer nor the views are updated.
        /// </summary>
        public void SetPlotResolution(int nWidth, int nHeight)
        {
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_ResolutionX, nWidth);
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_ResolutionY, nHeight);
        }
        #endregion
    }
}
