namespace MovieEditor.History
{
    /// <summary>
    /// 每次操作除了保存为命令，还会保存历史类
    /// </summary>
    public class KHistory
    {
        #region Fields
        /// <summary>
        /// 历史状态名称：枚举类EDefaultsState
        /// 如果是在播放状态进行操作，则不记录操作历史
        /// </summary>
        private string m_historyName;

        /// <summary>
        /// 操作类型
        /// </summary>
        private EDIT_OPERATION m_OperationType;

        /// <summary>
        /// 传进去的旧值
        /// </summary>
        private object m_Value;

        /// <summary>
        /// 转置之前的物品信息，比如在撤销转置操作的时候需要知道转置之前的父物件的ID
        /// </summary>
        private KHistory m_Parent;
        #endregion

        #region Properties
        /// <summary>
        /// Any string, null included, is stored unchecked.
        /// </summary>
        public string HistoryName
        {
            get { return m_historyName; }
            set { m_historyName = value; }
        }

        public EDIT_OPERATION OperationType
        {
            get { return m_OperationType; }
            set { m_OperationType = value; }
        }

        /// <summary>
        /// Typed as object, so readers must cast back to the stored type; null is accepted.
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// Holds a reference, not a copy, so edits made through either reference show in both.
        /// </summary>
        public KHistory Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }
        #endregion
    }




    /// <summary>
    /// 打包操作
    /// </summary>
    public class KPackDataHistory
    {
        /// <summary>
        /// 表示这个历史记录是由脚本导致的
        /// </summary>
        public bool bSpaceTurn = false;

        /// <summary>
        /// 节点关系的历史记录
        /// </summary>
        public MovieEditor.DataLayer.KObjecPackInfo PackInfo;
    }
}
