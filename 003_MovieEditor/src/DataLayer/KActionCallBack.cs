/*
 * Action type whose Init only runs the base KAction.Init, so it adds no properties of its own
 * beyond the base set.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MovieEditor;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 回调的Action；只是单帧使用
    /// </summary>
    public class KActionCallBack : KAction
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();
        }
    }
}
