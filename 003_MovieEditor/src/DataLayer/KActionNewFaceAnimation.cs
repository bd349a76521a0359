/*
 * Facial-animation action whose Init mirrors the engine's resource name, length, play speed and
 * start position for this action's ID. Play mode and stop-when-finished come from the editor
 * configuration instead and are written to the engine before being stored. The tween time is also
 * taken from the configuration.
 */
using System.Windows.Forms;
using MovieEditor.TimeLine;
using System.Drawing.Design;
using ResourcePack;
using MovieEditor.ResourceExplorer;
using System.ComponentModel.DataAnnotations;
using MovieEditor;
using MovieEngineCLR;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 播放新的面部动画活动
    /// </summary>
    public class KActionNewFaceAnimation : KAction
    {
        /// <summary>
        /// 初始化相应的属性
        /// </summary>
        public override void Init()
        {
            base.Init();
            //获取动画的资源名称
            string sResourceName = (string)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniResource, 0);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniResource, sResourceName);
            
            //动画的长度
            float fAniLength = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniLength, 0);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, fAniLength);

            //动画的播放速度
            float fAniPlaySpeed = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed, 0);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, fAniPlaySpeed);

            //起始位置
            int nStartPos = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StartPos, 0);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, nStartPos);

            //播放类型
            int nPlayType = (int)EditorConfig.Instance.AniPlayMode;
            // Setting the engine property first keeps the engine and the editor value in step with
            // the configured mode.
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0, nPlayType);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, nPlayType);

            //动画的过渡时间
            int nTime = EditorConfig.Instance.TweenTime;
            // Unlike play type, the tween time is only stored in the editor value; nothing is sent
            // to the engine here.
            AddKValue(EnumPropertyType.EPT_Action_Animation_TweenTime, nTime);

            bool bStopWhenActionFinished = EditorConfig.Instance.AniStopWhenFinish;
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0, bStopWhenActionFinished);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bStopWhenActionFinished);
        }
    }
}
