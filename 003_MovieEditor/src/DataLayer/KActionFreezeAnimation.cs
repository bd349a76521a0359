using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 冻结动画播放活动
    /// </summary>
    public class KActionFreezeAnimation : KAction
    {
        /// <summary>
        /// 初始化相应的属性
        /// </summary>
        public override void Init()
        {
            // Adds no values beyond those of the base action.
            base.Init();
        }
    }
}
