/*
 * Keeps the editor-side model of a plot: an ordered list of KElement objects, plus frame rate,
 * frame count, map ID, preview action ID and plot properties. On construction it registers a
 * KPlotEventReceiver, given this layer, with the engine editor. Elements get IDs from an
 * auto-incrementing counter or from an explicit ID. Lookups for elements, objects and actions
 * search the list in order and return the first match. RemoveElement releases an element's engine
 * records through KElement.UnInit, while Clear only empties the list and resets the counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.IO;
using MovieEngineCLR;

namespace MovieEditor.DataLayer
{
    public class PlotDataLayer
    {
        public float FrameRate
        {
            get { return (m_fFrameRate); }
            set { m_fFrameRate = value; }
        }

        /// <summary>
        /// The next ID that AddElement() will hand out. Setting it moves where automatic numbering
        /// continues.
        /// </summary>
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

        /// <summary>
        /// uint.MaxValue by default.
        /// </summary>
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
        public string Version
        {
            get { return m_Version; }
        }

        public KElement[] Elements
        {
            // Returns a copy in list order. Reordering is done through ExchangeElement.
            get { return m_listElement.ToArray(); }
        }

        public int ElementsCount
        {
            get { return m_listElement.Count; }
        }

        private List<KElement> m_listElement = new List<KElement>();
        private KPlotEventReceiver m_Receiver;
        private uint m_nPreViewActionID = uint.MaxValue;
        private float m_fFrameRate = 30; //默认帧率为30f
        private uint m_uCurElementID = 0;
        private int m_MaxFrame = 100;
        private string m_Version = "2.0.0";
        private int m_MapId;
        /// <summary>
        /// This field initializer runs before the constructor body, so the engine's plot properties
        /// are read as soon as the layer is created.
        /// </summary>
        private KPlotProperty m_PlotProperty = KPlotProperty.Create();

        /// <summary>
        /// If creating or registering the receiver throws, the message is shown and construction
        /// still completes.
        /// </summary>
        public PlotDataLayer()
        {
            try
            {
                m_Receiver = new KPlotEventReceiver(this);
                EngineLayer.atlEditor.RegisterEventReceiver(m_Receiver);
            }
            catch (Exception ex)
            {
                String Info = "PlotDataLayer() KPlotEventReceiver ：" + ex.Message;
                MessageBox.Show(Info);
            }
        }

        /// <summary>
        /// Post-increment returns the current value and then advances it. With the counter at 0,
        /// the first call yields ID 0, the second yields ID 1, and the counter ends at 2.
        /// </summary>
        private uint GetCurElementID()
        {
            return (m_uCurElementID++);
        }
        /// <summary>
        /// 重置剧情属性并重新创建
        /// </summary>
        public void ReCreatePlotProperty()
        {
            // The engine flags are set to false first, so the new KPlotProperty reads back false
            // for all three. The old property object is replaced, not modified.
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_EnableGameDOF, false);
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_DisableGameBGMusic, false);
            CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_EnableGameMusic, false);
            m_PlotProperty = KPlotProperty.Create();
        }

        public KElement AddElement()
        {
            KElement oElement = new KElement();
            oElement.ID = GetCurElementID();
            m_listElement.Add(oElement);
            return oElement;
        }

        /// <summary>
        /// An ID already in use is rejected with a message, and null is returned. This overload
        /// leaves the ID counter unchanged.
        /// </summary>
        public KElement AddElement(uint id)
        {
            if (FindElement(id))
            {
                string str = "Id(" + id.ToString() + ") 的Element已经存在!不能添加相同ID号的Element";
                MessageBox.Show(str);
                return null;
            }
            KElement oElement = new KElement();
            oElement.ID = id;
            m_listElement.Add(oElement);
            return oElement;
        }

        /// <summary>
        /// 根据ID寻找 Element,找到返回 true,未找到返回 false
        /// </summary>
        public bool FindElement(uint nID)
        {
            KElement _E = m_listElement.Find(e => e.ID == nID);
            if (_E != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 根据ID寻找 Element,有可能返回 null
        /// </summary>
        public KElement GetElement(uint nID)
        {
            KElement _E = m_listElement.Find(e => e.ID == nID);
            return _E;
        }
        public KElement GetElementByObjectId(uint nObjID)
        {
            // Elements without an object are skipped. The first element whose object has this ID
            // is returned.
            KElement _E = m_listElement.Find(e => e.MovieObject != null && e.MovieObject.ID == nObjID);
            return _E;
        }
        public KObject GetObject(uint nID)
        {
            foreach (KElement e in m_listElement)
            {
                KObject _Obj = e.MovieObject;
                if (_Obj != null && _Obj.ID == nID)
                    return _Obj;
            }
            return null;
        }

        /// <summary>
        /// Elements are searched in list order, and the first element that holds the action wins.
        /// </summary>
        public KAction GetAction(uint nActionID)
        {
            foreach (KElement e in m_listElement)
            {
                KAction _Act = e.GetAction(nActionID);
                if (_Act != null)
                    return _Act;
            }
            return null;
        }

        // 移除 Element，清除 Element 记录的所有 Action 信息并清除引擎中的记录
        public void RemoveElement(KElement element)
        {
            element.UnInit();
            m_listElement.Remove(element);
        }

        public KPlotProperty PlotProperty
        {
            get { return m_PlotProperty; }
        }

        /// <summary>
        /// Swaps by list position, not by ID. Any out-of-range index makes it a no-op, and equal
        /// indices leave the order unchanged.
        /// </summary>
        public void ExchangeElement(int nIndex1, int nIndex2)
        {
            if (nIndex1 >= m_listElement.Count || nIndex1 < 0 ||
                nIndex2 >= m_listElement.Count || nIndex2 < 0)
                return;

            KElement temp = null;
            temp = m_listElement[nIndex1];
            m_listElement[nIndex1] = m_listElement[nIndex2];
            m_listElement[nIndex2] = temp;
        }

        /// <summary>
        /// After this call the next AddElement() returns ID 0. Unlike RemoveElement, no UnInit is
        /// called on the elements.
        /// </summary>
        public void Clear()
        {
            m_listElement.Clear();
            m_uCurElementID = 0;
        }
        /// <summary>
        /// 找出所有指定类型的 Action
        /// </summary>
        public KAction[] GetActions(EnumActionType ActionType)
        {
            // Results are in element order, then action creation order. If nothing matches, an
            // empty array is returned.
            List<KAction> listActions = new List<KAction>();
            foreach (KElement e in m_listElement)
            {
                KAction[] eds = e.Actions;
                foreach (KAction act in eds)
                {
                    if (act.Type == ActionType)
                    {
                        listActions.Add(act);
                    }
                }
            }
            return (listActions.ToArray());
        }

  
    }


}
