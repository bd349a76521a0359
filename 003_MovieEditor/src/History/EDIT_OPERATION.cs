namespace MovieEditor.History
{
    /// <summary>
    /// 编辑操作
    /// </summary>
    public enum EDIT_OPERATION
    {
        /// <summary>
        /// Implicit values from 0 to 7. Inserting a member renumbers everything after it, up to
        /// GROUP.
        /// </summary>
        ADD_OBJECT,		// 增加物体
        DEL_OBJECT,		// 删除物体
        ADD_ACTION,    // 增加物体动画
        DEL_ACTION,    // 动作类
        CHANGED_VALUE, // 修改物体属性分组
        PACK_OBJECT,
        UNPACK_OBJECT,
        GROUP          // 多选模式下修改属性分组的操作
    }
}
