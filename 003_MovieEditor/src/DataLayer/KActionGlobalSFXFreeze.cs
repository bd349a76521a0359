using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 全局特效冻结的Action
    /// </summary>
    public class KActionGlobalSFXFreeze : KAction
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            // Adds no values beyond those of the base action.
            base.Init(); 
        }
    }
}
