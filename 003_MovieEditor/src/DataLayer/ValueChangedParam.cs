/*
 * Carries one property change of an engine instance, together with its new and old values. The
 * constructor takes the instance type before the property type, the reverse of the field order.
 */
using System;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class ValueChangedParam
    {
        public UInt32 id;
        public EnumPropertyType propertyType;
        public EnumInstanceType instanceType;
        public Object newValue;
        public Object oldValue;

        public ValueChangedParam(UInt32 _id, EnumInstanceType _instanceType, EnumPropertyType _propertyType, Object _newValue, Object _oldValue)
        {
            id = _id;
            instanceType = _instanceType;
            propertyType = _propertyType;
            newValue = _newValue;
            oldValue = _oldValue;
        }
    }
}
