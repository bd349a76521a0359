/*
 * Holds one typed value together with its display metadata: name, description, editable and
 * visible flags, and two free object slots for caller data.
 */
using System;

namespace MovieEditor.DataLayer
{
    public partial class KAttribute
    {
        public KAttribute(EnumValueType eType, object objVal)
        {
            this.SetData(eType, objVal);
        }

        /// <summary>
        /// Type and value are replaced together and are not checked against each other, so a
        /// mismatched pair is stored as given. The constructor goes through this same method.
        /// </summary>
        public void SetData(EnumValueType eType, object objVal)
        {
            m_eValType = eType;
            m_objValue = objVal;
        }

        public EnumValueType DataType { get { return m_eValType; } }

        public object Data { get { return m_objValue; } }

        public string Name { get { return m_strName; } set { m_strName = value; } }

        public string Describe { get { return m_strDesc; } set { m_strDesc = value; } }

        public bool Editable { get { return m_bEditable; } set { m_bEditable = value; } }

        public bool Visible { get { return m_bVisible; } set { m_bVisible = value; } }

        // 用户数据
        System.Object m_objUserData;
        public System.Object UserData { get { return m_objUserData; } set { m_objUserData = value; } }

        // 额外信息
        object m_objExternInfo = null;
        public object ExternInfo { get { return m_objExternInfo; } set { m_objExternInfo = value; } }
    }
}
