/*
 * Defines a freeze-animation action that adds no properties beyond those set by base.Init.
 */
using MovieEngine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 冻结动画
    /// </summary>
    public class KActionFreezeAnimation : KAction
    {
        public override void Init()
        {
            base.Init();
        }
    }
}
