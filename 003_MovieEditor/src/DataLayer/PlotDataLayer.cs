/*
 * Holds the plot's data: the element list, an ID counter, frame rate, max frame, map ID and path,
 * a version string and the plot properties, together with lookups over elements, objects and
 * actions. New elements get IDs from a post-incrementing counter, while an element added with an
 * explicit ID is refused if that ID already exists. The constructor registers a KPlotEventReceiver
 * bound to this layer with the engine. Clear empties the list and resets the counter but leaves
 * the other fields as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace MovieEditor.DataLayer
{
    public class PlotDataLayer
    {
        /// <summary>
        /// Predicate for GetActions(Judge): an action is returned when it yields true.
        /// </summary>
        public delegate bool Judge(KAction action);

        #region 数据成员
        private List<KElement> m_listElement = new List<KElement>();
        /// <summary>
        /// The next ID AddElement() will hand out.
        /// </summary>
        private uint m_uCurElementID = 0;  //current element ID
        /// <summary>
        /// uint.MaxValue means no action is being previewed.
        /// </summary>
        private uint m_nPreViewActionID = uint.MaxValue; //preview  actionID
        private float m_fFrameRate = 30;
        private int m_MaxFrame = 100;
        private int m_MapId = 0;
        private string m_strMapPath = string.Empty;
        private string m_Version = "2.0.0";
        #endregion
        
        #region 属性
        public float FrameRate
        {
            get { return m_fFrameRate; }
            set { m_fFrameRate = value; }
        }

        public uint CurElementID
        {
            get { return m_uCurElementID; }
            set { m_uCurElementID = value; }
        }

        public int MaxFrame
        {
            get { return m_MaxFrame; }
            set { m_MaxFrame = value; }
        }

        public uint PreViewActionID
        {
            get { return m_nPreViewActionID; }
            set { m_nPreViewActionID = value; }
        }
        public int MapId
        {
            get { return m_MapId; }
            set { m_MapId = value; }
        }
        public string MapPath
        {
            get { return m_strMapPath; }
            set { m_strMapPath = value; }
        }
        public string Version
        {
            get { return m_Version; }
        }
        
        public KElement[] Elements
        {
            // Returns a new array, so changing the array does not change the element list.
            get { return m_listElement.ToArray(); }
        }

        public int ElementsCount
        {
            get { return m_listElement.Count; }
        }
        #endregion

        private KPlotEventReceiver m_Receiver;
        public PlotDataLayer()
        {
            try
            {
                m_Receiver = new KPlotEventReceiver(this);
                // If creating or registering the receiver throws, a message box is shown and the
                // layer is still built, without engine events.
                EngineLayer.atlEditor.RegisterEventReceiver(m_Receiver);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("PlotDataLayer() KPlotEventReceiver ：" + ex.Message);
            }
        }

        /// <summary>
        /// Post-increment: the first call returns 0, the next 1, and so on.
        /// </summary>
        private uint GetCurElementID() { return m_uCurElementID++; }

        //create new property(for new kms)
        public void ReCreatePlotProperty()
        {
            // These engine flags are set to false before Create, so the new property set reads
            // them back as false.
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_EnableGameDOF, false);
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_DisableGameBGMusic, false);
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_EnableGameMusic, false);
            m_PlotProperty = KPlotProperty.Create();
        }

        public KElement AddElement() //new  element
        {
            KElement element = new KElement();
            element.ID = this.GetCurElementID();
            m_listElement.Add(element);
            return element;
        }

        public KElement AddElement(uint id) //new  element
        {
            // The explicit ID does not advance the counter used by AddElement().
            if (this.FindElement(id))
            {
                MessageBox.Show("Id(" + id.ToString() + ") 的Element已经存在!不能添加相同ID号的Element");
                return null;
            }
            KElement element = new KElement();
            element.ID = id;
            m_listElement.Add(element);
            return element;
        }

        public bool FindElement(uint nID)
        {
            // Linear search by element ID; the same test as GetElement, reduced to a bool.
            return (m_listElement.Find(delegate(KElement e) { return e.ID == nID; }) != null);
        }

        public KElement GetElement(uint nID) //find  element with ID
        {
            return m_listElement.Find(delegate(KElement e) { return e.ID == nID; });
        }
        
        public KElement GetElementByObjectId(uint nObjID) // find element with objectID
        {
            // Matches the movie object's ID and skips elements that have no object.
            return m_listElement.Find(delegate(KElement e) { return (null != e.MovieObject && e.MovieObject.ID == nObjID); });
        }
        public KObject GetObject(uint nID) //find  element with ID
        {
            foreach (KElement element in m_listElement)
            {
                // Matches the movie object's ID, not the element's ID, and returns the first match
                // in list order.
                if (element.MovieObject != null && element.MovieObject.ID == nID)
                    return element.MovieObject;
            }
            return null;
        }

        public KAction GetAction(uint nActionID)
        {
            foreach (KElement e in m_listElement)
            {
                // Asks each element in list order and returns the first action found with that ID.
                KAction _Act = e.GetAction(nActionID);
                if (_Act != null)
                    return _Act;
            }
            return null;
        }

        public List<KObject> GetObjectsByType(EnumObjectType eType)
        {
            List<KObject> objListRet = new List<KObject>();
            foreach (KElement element in m_listElement)
            {
                // Like GetObject, this skips elements that have no MovieObject.
                if (element.MovieObject != null && element.MovieObject.Type == eType)
                    objListRet.Add(element.MovieObject);
            }
            return objListRet;
        }
        public List<KElement> GetElementsByType(EnumObjectType eType)
        {
            List<KElement> eleListRet = new List<KElement>();
            foreach (KElement element in m_listElement)
            {
                if (element.MovieObject != null && element.MovieObject.Type == eType)
                    eleListRet.Add(element);
            }
            return eleListRet;
        }

        public void RemoveElement(KElement element)
        {
            // The element is uninitialised before it is taken out of the list; a null element
            // throws here.
            element.UnInit();
            m_listElement.Remove(element);
        }

        public void ExchangeElement(int nIndex1, int nIndex2)
        {
            // An out-of-range index on either side makes the call do nothing; equal indices leave
            // the list unchanged.
            if (nIndex1 >= m_listElement.Count || nIndex1 < 0 ||
                 nIndex2 >= m_listElement.Count || nIndex2 < 0)
                return;
            KElement tmp = null;
            tmp = m_listElement[nIndex1];
            m_listElement[nIndex1] = m_listElement[nIndex2];
            m_listElement[nIndex2] = tmp;
        }

        /// <summary>
        /// Elements whose IDs appear in listElementOrder keep their slots, which are refilled in
        /// the given order, while all other elements stay where they are. Example: the list
        /// [1,2,3,4] with order [3,1] gives the slots 0 and 2, so slot 0 gets element 3 and slot 2
        /// gets element 1, which yields [3,2,1,4]. The elements are fetched through
        /// PlotDataManager.Instance.GetElement, not from this list.
        /// </summary>
        public void ReorderElement(List<uint> listElementOrder)
        {
            List<int> listIndex = new List<int>();
            for (int index = 0; index < m_listElement.Count; index++ )
            {
                KElement element = m_listElement[index];
                if (listElementOrder.Contains(element.ID))
                {
                    listIndex.Add(index);
                }
            }
            for (int i = 0; i < listIndex.Count; i++)
            {
                var element = PlotDataManager.Instance.GetElement(listElementOrder[i]);
                int index = listIndex[i];
                m_listElement[index] = element;
            }
        }

        /// <summary>
        /// Created during construction, so building a layer queries the engine's plot properties.
        /// </summary>
        private KPlotProperty m_PlotProperty = KPlotProperty.Create();
        public KPlotProperty PlotProperty
        {
            get { return m_PlotProperty; }
        }

        public void Clear()
        {
            // Elements are not uninitialised here, and the map, frame and plot property fields are
            // kept.
            m_listElement.Clear();
            m_uCurElementID = 0;
        }

        public KAction[] GetActions(EnumActionType ActionType)
        {
            List<KAction> listAction = new List<KAction>();
            foreach (KElement element in m_listElement)
            {
                // Results follow the element list order and then each element's own action order.
                foreach (KAction action in element.Actions)
                {
                    if (action.Type == ActionType)
                    {
                        listAction.Add(action);
                    }
                }
            }
            return listAction.ToArray();
        }

        public List<KAction> GetActions(Judge judge)
        {
            List<KAction> listAction = new List<KAction>();
            foreach (KElement element in m_listElement)
            {
                foreach (KAction action in element.Actions)
                {
                    // judge must not be null; each action is passed to it exactly once.
                    if ((bool)judge.Invoke(action) == true)
                    {
                        listAction.Add(action);
                    }
                }
            }
            return listAction;
        }
    }
}
