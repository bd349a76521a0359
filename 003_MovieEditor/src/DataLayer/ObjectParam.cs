/*
 * Describes one plot object for creation, copying and saving: its type, element and object IDs,
 * names, resource path, property values and attached actions. The constructors fill different
 * subsets of these fields. Clone produces a copy whose transforms, timelines and actions can be
 * edited without touching the source, optionally with fresh action GUIDs.
 */
using System;
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class ObjectParam
    {
        public EnumObjectType obectType;
        /// <summary>
        /// 0xffffffff is the default for both IDs and equals the UInt32.MaxValue that OnObjectAdd
        /// passes when it creates an element.
        /// </summary>
        public UInt32 elementId = 0xffffffff;
        public UInt32 objId = 0xffffffff;
        public String strName = String.Empty;
        public String resourceName = String.Empty;
        public String strTagName = String.Empty;
        public List<KValue> listValue;
        public List<ActionParam> listAction;

        /// <summary>
        /// This is the only overload that creates both lists empty; all name and path strings keep
        /// their empty defaults.
        /// </summary>
        public ObjectParam(EnumObjectType _objType)
        {
            obectType = _objType;
            listValue = new List<KValue>();
            listAction = new List<ActionParam>();
        }

        /// <summary>
        /// This overload leaves listValue null.
        /// </summary>
        public ObjectParam(EnumObjectType _objType, String _resourceName)
        {
            obectType = _objType;
            resourceName = _resourceName;
            listAction = new List<ActionParam>();
        }

        public ObjectParam(EnumObjectType _objType, String _resourceName, List<KValue> _listValue)
        {
            obectType = _objType;
            resourceName = _resourceName;
            listValue = _listValue;
            listAction = new List<ActionParam>();
        }

        /// <summary>
        /// Stores both lists by reference, so the caller's lists become this object's lists.
        /// </summary>
        public ObjectParam(UInt32 _elementId, UInt32 _objId, EnumObjectType _objType, String _resourceName, List<KValue> _listValue, List<ActionParam> _listAction)
        {
            elementId = _elementId;
            objId = _objId;
            obectType = _objType;
            resourceName = _resourceName;
            listValue = _listValue;
            listAction = _listAction;
        }

        /// <summary>
        /// Copies values the same way ActionParam.Clone does, treating a null listValue as empty,
        /// and clones each action. A null or empty action list gives an empty copied list.
        /// </summary>
        public ObjectParam Clone(Boolean bCreateNewGuid = false)
        {
            List<KValue> listValueCopy = new List<KValue>();
            foreach (KValue value in listValue ?? new List<KValue>())
            {
                if (value.Value is KTRSValue)
                {
                    KTRSValue ktrsValue = (KTRSValue)(value.Value as KTRSValue).Clone();
                    listValueCopy.Add(new KValue(value.Type, ktrsValue));
                }
                else if (value.Value is KTimeLineBase)
                {
                    KTimeLineBase tlb = (KTimeLineBase)(value.Value as KTimeLineBase).Clone();
                    listValueCopy.Add(new KValue(value.Type, tlb));
                }
                else
                {
                    listValueCopy.Add(value);
                }
            }

            List<ActionParam> listActionCopy = new List<ActionParam>();
            if (listAction != null && listAction.Count > 0)
            {
                foreach (ActionParam action in listAction)
                {
                    ActionParam actionCopy = (ActionParam)action.Clone();
                    listActionCopy.Add(actionCopy);
                }
            }

            // Each distinct action GUID gets one new GUID; then every action, and every parent
            // link that points inside the copied list, is remapped. For example, A(g1) with child
            // B(g2, parent g1) becomes A(n1), B(n2, parent n1), while a parent GUID not found in
            // the list is kept as is.
            if (bCreateNewGuid)
            {
                Dictionary<Guid, Guid> dicNewGuid = new Dictionary<Guid, Guid>();
                foreach(var action in listActionCopy)
                {
                    if(!dicNewGuid.ContainsKey(action.guid))
                    {
                        dicNewGuid[action.guid] = Guid.NewGuid();
                    }
                }

                foreach (var action in listActionCopy)
                {
                    action.guid = dicNewGuid[action.guid];
                    if(action.parentGuid != Guid.Empty && dicNewGuid.ContainsKey(action.parentGuid))
                    {
                        action.parentGuid = dicNewGuid[action.parentGuid];
                    }
                }
            }

            ObjectParam objParam = new ObjectParam(elementId, objId, obectType, resourceName, listValueCopy, listActionCopy);
            // The constructor does not take names, so both are copied here.
            objParam.strName = strName;
            objParam.strTagName = strTagName;
            return objParam;
        }
    }
}
