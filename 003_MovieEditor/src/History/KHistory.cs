namespace MovieEditor.History
{
    /// <summary>
    /// 每次操作除了保存为命令，还会保存历史类
    /// </summary>
    public partial class KHistory
    {

        #region Fields
        #endregion
        #region Properties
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
