/*
 * Defines action types that each fill their keyed value store in Init: after base.Init() they read
 * per-action properties through CommandHelper.GetActionProperty(ID, ...) and keep each one with
 * AddKValue under the same EnumPropertyType key. Several animation actions first push the
 * editor-wide play mode, and some the tween time, from EditorConfig into the action with
 * SetActionProperty, so that setting replaces what the action held. The bone and point-light
 * actions instead store new timelines spanning StartFrame to EndFrame, and the point-light action
 * hands Clone() results of its three timelines, tagged and labelled, to callers of GetTimeLines.
 */
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    public class KActionCameraRoll : KAction
    {
        public override void Init()
        {
            base.Init();

            // The cast unboxes the returned object, so the property must come back as a boxed
            // float; any other type throws InvalidCastException and Init stops at that point.
            float valueRoll = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_CameraTrack_Roll);
            AddKValue(EnumPropertyType.EPT_Action_CameraTrack_Roll, valueRoll);
        }
    }

    public class KActionActorAnimation : KAction
    {
        public override void Init()
        {
            base.Init();

            string AniName = (string)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniResource);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniResource, AniName);
            
            float AniLenght = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniLength);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, AniLenght);

            float SpeedRatio = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, SpeedRatio);

            int nStartFrame = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StartPos);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, nStartFrame);

            // The play mode comes from the editor configuration, not from the action: it is first
            // written to the action with SetActionProperty and then stored, so both hold the same
            // value.
            int nLoopMode = (int)EditorConfig.Instance.AniPlayMode;
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0, nLoopMode);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, nLoopMode);

            //增加融合时间的参数
            int nTweenTime = EditorConfig.Instance.TweenTime;
            // Unlike the player and split animation actions, this one also writes the tween time
            // back to the action before storing it.
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_TweenTime, 0, nTweenTime);
            AddKValue(EnumPropertyType.EPT_Action_Animation_TweenTime, nTweenTime);

            // The bool cast likewise requires the property to come back as a boxed bool.
            bool bCanStop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bCanStop);
        }
    }

    public class KActionBoneAni : KAction
    {
        public override void Init()
        {
            base.Init();

            // Two separate timeline objects are made, one for the IK key and one for the FK key,
            // both limited to the action's StartFrame..EndFrame range as it stands when Init runs.
            TimeLine.KTimeLineIKBone IKTL = new TimeLine.KTimeLineIKBone();
            IKTL.UsefulRangeMin = StartFrame;
            IKTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Animation_IKTimeLine,  IKTL );

            TimeLine.KTimeLineIKBone FKTL = new TimeLine.KTimeLineIKBone();
            FKTL.UsefulRangeMin = StartFrame;
            FKTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Animation_FKTimeLine, FKTL);
        }

        /// <summary>
        /// Returns a new, empty dictionary, so this action offers none of its IK or FK timelines
        /// through this call.
        /// </summary>
        public override Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> timeLines = new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
            return timeLines;
        }
    }

    public class KActionFaceMotion : KAction
    {
        public override void Init()
        {
            base.Init();

            // The length is not read from the action but fixed at 0; the f suffix keeps the stored
            // value a float, like the length stored by the other animation actions.
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, 0f);

            float SpeedRatio = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, SpeedRatio);

            // As in the other animation actions, the editor's play mode overrides the action's own
            // and is written to it before being stored.
            int nLoopMode = (int)EditorConfig.Instance.AniPlayMode;
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0, nLoopMode);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, nLoopMode);

            // The face motion type is read as an int and kept under its own key; this action
            // stores no resource name and no tween time.
            int nMotionType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_FaceMotionType);
            AddKValue(EnumPropertyType.EPT_Action_FaceMotionType, nMotionType);

            int nStartFrame = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StartPos);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, nStartFrame);

            bool bCanStop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bCanStop);
        }
    }
    
    public class KActionVisiable : KAction
    {
        public override void Init()
        {
            base.Init();

            // Stores only the visibility flag; the property must come back as a boxed bool or the
            // cast throws.
            bool bVisiable = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Visible);
            AddKValue(EnumPropertyType.EPT_Action_Visible, bVisiable);
        }
    }

    public class KActionPlayerAnimation : KAction
    {
        public override void Init()
        {
            base.Init();

            // Identifies the animation by an int ID rather than by the resource name string the
            // actor animation action uses.
            int nAniID = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniID);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniID, nAniID);

            float AniLenght = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniLength);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, AniLenght);

            float SpeedRatio = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, SpeedRatio);

            int nStartFrame = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StartPos);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, nStartFrame);

            int nLoopMode = (int)EditorConfig.Instance.AniPlayMode;
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0, nLoopMode);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, nLoopMode);

            //增加融合时间的参数
            int nTweenTime = EditorConfig.Instance.TweenTime;
            // The configured tween time is stored in the value store only; unlike the play mode
            // above, it is not written to the action.
            AddKValue(EnumPropertyType.EPT_Action_Animation_TweenTime, nTweenTime);

            bool bCanStop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bCanStop);
        }
    }

    public class KActionGhost : KAction
    {
        public override void Init()
        {
            base.Init();

            // All eleven properties are read before anything is stored, so a failing cast here
            // happens before any AddKValue call in this method.
            float lifeTime = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Ghost_LifeTime);
            float alpha = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Ghost_Alpha);
            System.Drawing.Color color = (System.Drawing.Color)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Ghost_Color);
            int type = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Ghost_Type);
            string AniName = (string)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniResource);
            
            float speedRatio = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed);
            // The play mode is taken from the action itself, not from EditorConfig as in the other
            // animation actions, and no length or tween time is read.
            int loopMode = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlayType);
            int nStartFrame = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StartPos);
            bool follow = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Ghost_Follow);
            bool solid = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Ghost_SolidColor);
            float distance = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Ghost_Distance);

            AddKValue(EnumPropertyType.EPT_Action_Ghost_LifeTime, lifeTime);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Alpha, alpha);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Color, color);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Type, type);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Follow, follow);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_SolidColor, solid);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Distance, distance);

            AddKValue(EnumPropertyType.EPT_Action_Animation_AniResource, AniName);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, speedRatio);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, nStartFrame);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, loopMode);

        }
    }

    public class KActionSplitAnimation : KAction
    {
        public override void Init()
        {
            base.Init();

            string AniName = (string)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniResource);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniResource, AniName);

            float AniLenght = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_AniLength);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, AniLenght);

            float SpeedRatio = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, SpeedRatio);

            int nStartFrame = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StartPos);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, nStartFrame);

            int nLoopMode = (int)EditorConfig.Instance.AniPlayMode;
            CommandHelper.SetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0, nLoopMode);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, nLoopMode);

            //增加融合时间的参数
            int nTweenTime = EditorConfig.Instance.TweenTime;
            // As in the player animation action, the tween time is stored but not written to the
            // action.
            AddKValue(EnumPropertyType.EPT_Action_Animation_TweenTime, nTweenTime);

            bool bCanStop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bCanStop);

            // Apart from this split type, the steps match the player animation action, except that
            // the animation is named by its resource string.
            int nSplitType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_SplitType);
            AddKValue(EnumPropertyType.EPT_Action_Animation_SplitType, nSplitType);
        }
    }

    public class KActionPointLight : KAction
    {
        public override void Init()
        {
            base.Init();

            // Three timelines are created, each bounded to StartFrame..EndFrame at the time Init
            // runs: radius and intensity as KTimeLine and colour as KFrameTimeLineColor.
            TimeLine.KTimeLine radius = new TimeLine.KTimeLine();
            radius.UsefulRangeMin = StartFrame;
            radius.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, radius);

            TimeLine.KFrameTimeLineColor color = new TimeLine.KFrameTimeLineColor();
            color.UsefulRangeMin = StartFrame;
            color.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, color);

            TimeLine.KTimeLine intensity = new TimeLine.KTimeLine();
            intensity.UsefulRangeMin = StartFrame;
            intensity.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, intensity);
        }

        /// <summary>
        /// Needs Init to have stored all three timelines under these keys; each stored object is
        /// cast to KTimeLineBase, so a value of another type throws InvalidCastException.
        /// </summary>
        public override Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> timeLines = new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
            
            // The entry is the Clone() of the stored timeline rather than the stored object
            // itself, with Tag set to its property key and Name set to a Chinese display label for
            // the light radius.
            TimeLine.KTimeLineBase radius = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)this[EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine]).Clone();
            radius.Tag = EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine;
            radius.Name = "光源半径";
            timeLines.Add(EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, radius);

            TimeLine.KTimeLineBase color = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)this[EnumPropertyType.EPT_Action_PointLight_ColorTimeLine]).Clone();
            color.Tag = EnumPropertyType.EPT_Action_PointLight_ColorTimeLine;
            color.Name = "光源颜色";
            timeLines.Add(EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, color);

            TimeLine.KTimeLineBase intensity = (TimeLine.KTimeLineBase)((TimeLine.KTimeLineBase)this[EnumPropertyType.EPT_Action_Light_IntensityTimeLine]).Clone();
            intensity.Tag = EnumPropertyType.EPT_Action_Light_IntensityTimeLine;
            intensity.Name = "光源强度";
            timeLines.Add(EnumPropertyType.EPT_Action_Light_IntensityTimeLine, intensity);

            // The dictionary holds exactly three entries on return, one per distinct key, so none
            // of the Add calls meets a duplicate.
            return timeLines;
        }
    }
}
