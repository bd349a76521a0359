/*
 * Holds one history record's data: a saved name, the edit operation kind, an untyped value, and a
 * parent link so records can form a tree.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MovieEditor.History
{
    public partial class KHistory
    {
        /// <summary>
        /// 随着历史记录一起保存
        /// </summary>
        private string m_historyName;
        public string HistoryName
        {
            get { return m_historyName; }
            set { m_historyName = value; }
        }

        /// <summary>
        /// 记录的操作类型，增加、删除、属性修改
        /// </summary>
        private EDIT_OPERATION m_OperationType;
        public EDIT_OPERATION OperationType
        {
            get { return m_OperationType; }
            set { m_OperationType = value; }
        }


        /// <summary>
        /// 操作的节点数
        /// </summary>
        private object m_Value;
        /// <summary>
        /// Typed as object, so readers must cast it back to whatever the recording code stored.
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }


        /// <summary>
        /// 用For树结构
        /// </summary>
        private KHistory m_Parent;
        /// <summary>
        /// Stays null unless assigned.
        /// </summary>
        public KHistory Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

    }
}
