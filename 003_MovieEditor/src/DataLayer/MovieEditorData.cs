/*
 * Data holders passed between the plot data manager, the engine event receiver and the views.
 * PlotSaveData collects a map id, an element counter, a version, a frame rate, global properties
 * and per-element records, and each ElementData ties an element to its parent, its object
 * parameters and its actions. ObjectParam and ActionParam carry a type plus a list of KValue
 * properties; their Clone methods copy transforms and timelines but share all other values. The
 * remaining classes wrap event payloads: a changed property with old and new value, a selection
 * list, and a parent/child element pair.
 */
using System;
using System.Collections.Generic;
using MovieEditor.TimeLine;
using MovieEditor.PlotData;

namespace MovieEditor.DataLayer
{
    public class PlotSaveData
    {
        public int nMapId;//物件入场后，CurObject里没有nMapId,所以单独存储
        public uint nCurElementID;
        public string strVersion = "0.0.0";
        public float fFrameRate = 30.0f;
        public List<KValue> listProperty;
        public List<ElementData> listElementData;
    }

    public class ElementData
    {
        public uint uID;
        public uint uParentID;//父元素ID
        public ObjectParam objParam;
        public List<ActionParam> listActionParam;
    }

    public class ObjectParam
    {
        /// <summary>
        /// Leaves resourceName empty and both ids at uint.MaxValue.
        /// </summary>
        public ObjectParam(EnumObjectType _objType)
        {
            obectType = _objType;
            listValue = new List<KValue>();
            listAction = new List<ActionParam>();
        }
        /// <summary>
        /// Sets up empty value and action lists; Clone iterates listValue and needs it set.
        /// </summary>
        public ObjectParam(EnumObjectType _objType, string _resourceName)
        {
            obectType = _objType;
            resourceName = _resourceName;
            listValue = new List<KValue>();
            listAction = new List<ActionParam>();
        }
        public ObjectParam(EnumObjectType _objType, string _resourceName, List<KValue> _listValue)
        {
            obectType = _objType;
            resourceName = _resourceName;
            listValue = _listValue;
            listAction = new List<ActionParam>();
        }
        /// <summary>
        /// Both lists are stored by reference, not copied, so callers that share them see each
        /// other's edits until Clone is used.
        /// </summary>
        public ObjectParam(uint _elementId, uint _objId, EnumObjectType _objType, string _resourceName, List<KValue> _listValue, List<ActionParam> _listAction)
        {
            elementId = _elementId;
            objId = _objId;
            obectType = _objType;
            resourceName = _resourceName;
            listValue = _listValue;
            listAction = _listAction;
        }

        /// <summary>
        /// KTRSValue and KTimeLineBase values get fresh copies, and every other KValue is added as
        /// it is, so its value object is shared with the original; ids, type and resource name
        /// carry over unchanged.
        /// </summary>
        public ObjectParam Clone()
        {
            List<KValue> _listValue = new List<KValue>();
            foreach (KValue kValue in listValue)
            {
                if (kValue.Value is KTRSValue)
                {
                    KTRSValue ktrsValue = (KTRSValue)((kValue.Value as KTRSValue).Clone());
                    _listValue.Add(new KValue(kValue.Type, ktrsValue));
                }
                else if (kValue.Value is KTimeLineBase)
                {
                    KTimeLineBase timeLine = (KTimeLineBase)((kValue.Value as KTimeLineBase).Clone());
                    _listValue.Add(new KValue(kValue.Type, timeLine));
                }
                else
                {
                    _listValue.Add(kValue);
                }
            }

            List<ActionParam> _listAction = new List<ActionParam>();
            // A null action list clones to an empty list rather than to null; listValue has no
            // such check.
            if (this.listAction != null && listAction.Count > 0)
            {
                foreach (ActionParam actionParam in this.listAction)
                {
                    ActionParam param = (ActionParam)actionParam.Clone();
                    _listAction.Add(param);
                }
            }
            return new ObjectParam(elementId, objId, this.obectType, this.resourceName, _listValue, _listAction);
        }

        /// <summary>
        /// uint.MaxValue stands for an id not given to the constructor; OnObjectAdd passes the same
        /// value explicitly.
        /// </summary>
        public uint elementId = uint.MaxValue;
        public uint objId = uint.MaxValue;
        public EnumObjectType obectType;
        public string resourceName = string.Empty;
        public List<KValue> listValue;
        public List<ActionParam> listAction;
    }

    public class ActionParam
    {
        public ActionParam(uint _elementId, uint _actionId, EnumActionType _actionType, bool bPreView, List<KValue> _listValue)
        {
            elementId = _elementId;
            actionId = _actionId;
            actionType = _actionType;
            listValue = _listValue;
            this.bPreView = bPreView;
        }

        /// <summary>
        /// Returns object, so callers cast the result back; listValue must not be null, and values
        /// other than transforms and timelines stay shared with the original.
        /// </summary>
        public object Clone()
        {
            List<KValue> _listValue = new List<KValue>();
            foreach (KValue kValue in listValue)
            {
                if (kValue.Value is KTRSValue)
                {
                    KTRSValue ktrsValue = (KTRSValue)((kValue.Value as KTRSValue).Clone());
                    _listValue.Add(new KValue(kValue.Type, ktrsValue));
                }
                else if (kValue.Value is KTimeLineBase)
                {
                    KTimeLineBase timeLine = (KTimeLineBase)((kValue.Value as KTimeLineBase).Clone());
                    _listValue.Add(new KValue(kValue.Type, timeLine));
                }
                else
                {
                    _listValue.Add(kValue);
                }
            }
            return new ActionParam(elementId, actionId, actionType, bPreView, _listValue);
        }

        public uint elementId;//属主元素ID
        public uint actionId;//动作ID
        public bool bPreView;//是否预览模式
        public EnumActionType actionType;//动作类型
        public List<KValue> listValue;
    }

    public class ValueChangedParam
    {
        /// <summary>
        /// Both values are stored as given, without copying.
        /// </summary>
        public ValueChangedParam(uint _id, EnumInstanceType _instanceType, EnumPropertyType _propertyType, object _newValue, object _oldValue)
        {
            id = _id;
            instanceType = _instanceType;
            propertyType = _propertyType;
            newValue = _newValue;
            oldValue = _oldValue;
        }

        public uint id;//应用ID
        public EnumInstanceType instanceType;
        public EnumPropertyType propertyType;
        public Object oldValue;
        public Object newValue;
    }

    public class ElementsSelectedParam
    {
        /// <summary>
        /// Keeps the caller's list reference; the event receiver clears and refills that same list
        /// on the next selection event.
        /// </summary>
        public ElementsSelectedParam(List<uint> _listSelectElements)
        {
            listSelectElements = _listSelectElements;
        }

        public List<uint> listSelectElements;
    }

    /// <summary>
    /// 物体封装信息
    /// </summary>
    public class KObjecPackInfo
    {
        public uint ParentElementID
        {
            get { return m_ParentElementID; }
            set { m_ParentElementID = value; }
        }

        public uint ChildElementID
        {
            get { return m_ChildElementID; }
            set { m_ChildElementID = value; }
        }

        private uint m_ParentElementID;
        private uint m_ChildElementID;
    }
}
