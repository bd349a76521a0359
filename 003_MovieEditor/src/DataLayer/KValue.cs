/*
 * Mutable struct that pairs a property key with a boxed value. Because it is a value type, each
 * copy is independent, so setting Type or Value on a copy leaves the original unchanged.
 */
namespace MovieEditor.DataLayer
{
    public struct KValue
    {
        private EnumPropertyType m_Type;
        private object m_Value;

        public KValue(EnumPropertyType eType, object value)
        {
            m_Type = eType;
            m_Value = value;
        }

        public EnumPropertyType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
    }

}
