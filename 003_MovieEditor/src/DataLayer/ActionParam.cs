/*
 * Holds the data for one timeline action: its owning element, action ID and type, preview flag,
 * property values, and the GUID pair that links it to a parent action. It also provides a Clone,
 * which ObjectParam.Clone uses to copy whole action lists.
 */
using System;
using System.Collections.Generic;

using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class ActionParam
    {
        public UInt32 elementId;
        public UInt32 actionId;
        public String strName;
        public Boolean bPreView;
        public System.Guid guid;
        public System.Guid parentGuid;
        public EnumActionType actionType;
        public List<KValue> listValue;
        /// <summary>
        /// The value list is stored by reference. strName is not a constructor argument and always
        /// starts empty.
        /// </summary>
        public ActionParam(UInt32 _elementId, UInt32 _actionId, EnumActionType _actionType, Boolean bPreView, List<KValue> _listValue, System.Guid actionGuid, System.Guid parentGuid)
        {
            elementId = _elementId;
            actionId = _actionId;
            actionType = _actionType;
            listValue = _listValue;
            this.bPreView = bPreView;
            this.strName = "";
            this.guid = actionGuid;
            this.parentGuid = parentGuid;
        }
        /// <summary>
        /// The copy clones each KTRSValue and KTimeLineBase value, so editing its transforms or
        /// timelines leaves the source alone; any other entry is added as is and its Value object
        /// is shared. The copy keeps guid and parentGuid, and its strName is empty because the
        /// constructor sets it. listValue must be non-null.
        /// </summary>
        public Object Clone()
        {
            List<KValue> listValueCopy = new List<KValue>();
            foreach (KValue value in listValue)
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
            ActionParam actionParam = new ActionParam(elementId, actionId, actionType, bPreView, listValueCopy, guid, parentGuid);
            return actionParam;
        }
    }
}
