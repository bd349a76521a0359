/*
 * Holds two untyped values, a and b, which callers must cast back to their real types.
 */
namespace MovieEditor.DataLayer
{
    public class KPair
    {
        private object m_a;
        private object m_b;
        public object  a
        {
            get { return m_a; }
            set { m_a = value; }
        }
        public object b
        {
            get { return m_b; }
            set { m_b = value; }
        }
    }
}
