using System.Collections.Generic;

namespace MovieEditor.TimeLine
{
    /// <summary>
    /// 按类型解析时间轴
    /// </summary>
    public partial class TimeLineParse
    {

    }
}
