/*
 * Pairs a property type with an untyped value. As a struct it is copied on assignment, but a
 * reference-type Value stays shared between copies, and default(KValue) has a null Value.
 */
namespace MovieEditor.DataLayer
{
    public struct KValue
    {
        // 属性类型
        private EnumPropertyType m_Type;
        public EnumPropertyType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        // 值
        private object m_Value;
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public KValue(EnumPropertyType eType, object value)
        {
            m_Type = eType;
            m_Value = value;
        }
    }
}
