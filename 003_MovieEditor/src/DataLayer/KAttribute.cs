using System;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Holds one value for a property panel, with its display name, description, editability and
    /// visibility flags.
    /// </summary>
    public class KAttribute
    {
        public KAttribute(EnumValueType eType, object objVal)
        {
            this.SetData(eType, objVal);
        }

        /// <summary>
        /// The type and value are replaced together, so DataType always describes the current Data.
        /// </summary>
        public void SetData(EnumValueType eType, object objVal)
        {
            m_eValType = eType;
            m_objValue = objVal;
        }

        // 数据大类型
        EnumValueType m_eValType;
        public EnumValueType DataType { get { return m_eValType; } }

        // 值
        object m_objValue;
        public object Data { get { return m_objValue; } }

        // 名称
        string m_strName = "unnamed";
        public string Name { get { return m_strName; } set { m_strName = value; } }

        // 描述
        string m_strDesc = "no describe";
        public string Describe { get { return m_strDesc; } set { m_strDesc = value; } }

        // 可编辑性
        bool m_bEditable = true;
        public bool Editable { get { return m_bEditable; } set { m_bEditable = value; } }

        // 可见性
        bool m_bVisible = true;
        public bool Visible { get { return m_bVisible; } set { m_bVisible = value; } }

        // 用户数据
        System.Object m_objUserData;
        public System.Object UserData { get { return m_objUserData; } set { m_objUserData = value; } }

        // 额外信息
        object m_objExternInfo = null;
        public object ExternInfo { get { return m_objExternInfo; } set { m_objExternInfo = value; } }
    }
}
