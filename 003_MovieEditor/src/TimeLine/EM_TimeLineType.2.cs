namespace MovieEditor.TimeLine
{
    /// <summary>
    /// 轨迹类型
    /// </summary>
    public enum EM_TimeLineType
    {
        /// <summary>
        /// Implicit values, so EM_Count is 7 and stays equal to the number of kinds only while new
        /// kinds are added before it.
        /// </summary>
        EM_X,           // X轴向的TimeLine
        EM_XY,          // XY轴向的TimeLine
        EM_XYZ,         // XYZ轴向的TimeLine
        EM_XYZW,        // 四元数TimeLine
        EM_Color,       // 颜色TimeLine
        EM_IKBone,      // IKBone 的TimeLine
        EM_Material,    // 材质的TimeLine
        EM_Count        // 类型总数
    };
}
