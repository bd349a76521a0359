/*
 * Builds and initialises the actions placed on the movie timeline. The static KAction.Create maps
 * an EnumActionType to a concrete subclass and stamps its type, id, name, property template id and
 * Guid on it. It then runs Init and AfterActionCreate, in that order. Every Init override here
 * calls the base Init first; that reads the start frame and flags through CommandHelper, writes
 * the configured length and records the base values with AddKValue. The override then adds its own
 * type-specific values the same way. Actions link into a parent/child tree by Guid, and the
 * bone-animation action hands out cloned FK timelines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Base for every action type built by Create. It holds the action's type, its Guid and its
    /// parent/child links by Guid, and it derives the frame extent from the start frame and length
    /// property values.
    /// </summary>
    public class KAction : KBaseClass
    {
        /// <summary>
        /// Set only by Create. Two enum values can map to one subclass (the sun and moon lens
        /// flares), so this field, not the runtime class, tells such actions apart.
        /// </summary>
        private EnumActionType m_Type;
        private uint m_ObjectID;
        private bool m_bPreView;
        private bool m_bUpdateFrameViewInstantly;

        /// <summary>
        /// 获取Action
        /// </summary>
        /// <param name="type">Action类别名称</param>
        /// <param name="id">类Action ID</param>
        /// <param name="guid">唯一标识号</param>
        /// <returns>具体的Action类</returns>
        public static KAction Create(EnumActionType type, uint id, Guid guid)
        {
            // Stays null when the requested type has no case below, so Create then returns null
            // without initialising anything, and callers must check for that.
            KAction action = null;
            switch (type)
            {
                case EnumActionType.EAT_ActorAnimation:
                    action = new KActionActorAnimation();
                    break;
                case EnumActionType.EAT_Track:
                    action = new KActionTrack();
                    break;
                case EnumActionType.EAT_TrackCLK:
                    action = new KActionTrackCLK();
                    break;
                case EnumActionType.EAT_KeyTrack:
                    action = new KActionKeyTrack();
                    break;
                case EnumActionType.EAT_RadioKeyTrack:
                    action = new KActionRaidoKayTrack();
                    break;
                case EnumActionType.EAT_GlobalSFX:
                    action = new KActionGlobalSFX();
                    break;
                case EnumActionType.EAT_PostRender:
                    action = new KActionPostRender();
                    break;
                case EnumActionType.EAT_TrackBlur:
                    action = new KActionTrackBlur();
                    break;
                case EnumActionType.EAT_CameraActive:
                    action = new KActionCameraActive();
                    break;
                case EnumActionType.EAT_Script:
                    action = new KActionScript();
                    break;
                case EnumActionType.EAT_Bind:
                    action = new KActionBind();
                    break;
                case EnumActionType.EAT_CameraRoll:
                    action = new KActionCameraRoll();
                    break;
                case EnumActionType.EAT_CameraPerspective:
                    action = new KActionCamearPers();
                    break;
                case EnumActionType.EAT_CameraTrack:
                    action = new KActionCameraTrack();
                    break;
                case EnumActionType.EAT_CameraRadioTrack:
                    action = new KActionCameraRadioTrack();
                    break;
                case EnumActionType.EAT_CameraNearPlane:
                    action = new KActionCameraNearPlane();
                    break;
                case EnumActionType.EAT_Music:
                    action = new KActionMusic();
                    break;
                case EnumActionType.EAT_WwiseEvent:
                    action = new KActionWwiseEvent();
                    break;
                case EnumActionType.EAT_WwiseState:
                    action = new KActionWwiseState();
                    break;
                case EnumActionType.EAT_WwiseSubtitles:
                    action = new KActionWwiseSubtitle();
                    break;
                case EnumActionType.EAT_BoneAni:
                    action = new KActionBoneAni();
                    break;
                case EnumActionType.EAT_SubTitles:
                    action = new KActionSubTitles();
                    break;
                case EnumActionType.EAT_FaceMotion:
                    action = new KActionFaceMotion();
                    break;
                case EnumActionType.EAT_DynamicWeather:
                    action = new KActionDynamicWeather();
                    break;
                case EnumActionType.EAT_SeasonTime:
                    action = new KActionSeasonTime();
                    break;
                case EnumActionType.EAT_Visible:
                    action = new KActionVisiable();
                    break;
                case EnumActionType.EAT_PlayerAnimation:
                    action = new KActionPlayerAnimation();
                    break;
                case EnumActionType.EAT_EnvLight:
                    action = new KActionEnvLight();
                    break;
                case EnumActionType.EAT_Ghost:
                    action = new KActionGhost();
                    break;
                case EnumActionType.EAT_EnvFarMountain:
                    action = new KActionEnvFarMountain();
                    break;
                case EnumActionType.EAT_EnvCloud:
                    action = new KActionEnvCloud();
                    break;
                case EnumActionType.EAT_EnvFog:
                    action = new KActionEnvFog();
                    break;

                case EnumActionType.EAT_EnvSkyBox:
                    action = new KActionEnvSkyBox();
                    break;

                // Sun and moon lens flares share one class. The requested type is still stored in
                // m_Type and drives the default Name and the template id, so the two stay
                // distinguishable.
                case EnumActionType.EAT_EnvLensFlare_Sun:
                case EnumActionType.EAT_EnvLensFlare_Moon:
                    action = new KActionEnvLeanFlare();
                    break;
                case EnumActionType.EAT_EnvIndirectLightVolume:
                    action = new KActionEnvIndirectLightVolume();
                    break;
                case EnumActionType.EAT_PDCameraTrack:
                    action = new KActionPDCameraTrack();
                    break;
                case EnumActionType.EAT_ActionGroup:
                    action = new KActionGroup();
                    break;
                case EnumActionType.EAT_Transition:
                    action = new KActionTransition();
                    break;
                case EnumActionType.EAT_SplitAnimation:
                    action = new KActionSplitAnimation();
                    break;
                case EnumActionType.EAT_PointLight:
                    action = new KActionPointLight();
                    break;
                case EnumActionType.EAT_Dof:
                    action = new KActionDof();
                    break;
                case EnumActionType.EAT_Bloom:
                    action = new KActionBloom();
                    break;
                case EnumActionType.EAT_GodRay:
                    action = new KActionGodRay();
                    break;
                case EnumActionType.EAT_HDR:
                    action = new KActionHDR();
                    break;
                case EnumActionType.EAT_RCEffect:
                    action = new KActionRCEffect();
                    break;
                case EnumActionType.EAT_RCEffect_DOF:
                    action = new KActionRCEffect_DOF();
                    break;
                case EnumActionType.EAT_RCEffectGroup_DOF:
                    action = new KActionRCEffectGroup_DOF();
                    break;
                case EnumActionType.EAT_RCEffectGroup_DayNightCircle:
                    action = new KActionRCEffectGroup_DayNightCircle();
                    break;
                case EnumActionType.EAT_RCEffectGroup_ColorTuner:
                    action = new KActionRCEffectGroup_ColorTuner();
                    break;
                case EnumActionType.EAT_RCEffectGroup_UserCustom:
                    action = new KActionRCEffectGroup_UserCustom();
                    break;
                case EnumActionType.EAT_RCEffectGroup_UnderWater:
                    action = new KActionRCEffectGroup_UnderWater();
                    break;
                case EnumActionType.EAT_RCEffectGroup_GlobalIllumination:
                    action = new KActionRCEffectGroup_GlobalIllumination();
                    break;
                case EnumActionType.EAT_ScreenSFX:
                    action = new KActionScreenSFX();
                    break;
                case EnumActionType.EAT_CallBack:
                    action = new KActionCallBack();
                    break;
                case EnumActionType.EAT_FaceLiftAnimation:
                    action = new KActionFaceLiftAnimation();
                    break;
                case EnumActionType.EAT_Material:
                    action = new KActionMaterial();
                    break;
                case EnumActionType.EAT_MatTexture:
                    action = new KActionMaterialTexture();
                    break;
                case EnumActionType.EAT_NewFaceAnimation:
                    action = new KActionNewFaceAnimation();
                    break;
                case EnumActionType.EAT_CameraBind:
                    action = new KActionCameraBind();
                    break;
                case EnumActionType.EAT_LookAt:
                    action = new KActionLookAt();
                    break;
                case EnumActionType.EAT_FullBodyIK:
                    action = new KActionFullBodyIK();
                    break;
                case EnumActionType.EAT_DirectionalLight:
                    action = new KActionDirectionalLight();
                    break;
                case EnumActionType.EAT_SpotLight:
                    action = new KActionSpotLight();
                    break;
				case EnumActionType.EAT_EnvGlobalLighting:
					action = new KActionEnvGlobalLighting();
					break;
                case EnumActionType.EAT_EnvSunMoonState:
                    action = new KActionEnvSunMoonState();
                    break;
                case EnumActionType.EAT_FreezeAnimation:
                    action = new KActionFreezeAnimation();
                    break;
                case EnumActionType.EAT_BindTo:
                    action = new KActionBindTo();
                    break;
                case EnumActionType.EAT_EnvDirectionalLight:
                    action = new KActionEnvDirectionalLight();
                    break;
                case EnumActionType.EAT_EnvWind:
                    action = new KActionEnvWind();
                    break;
                case EnumActionType.EAT_EnvActorEnvLight:
                    action = new KActionEnvActorEnvLight();
                    break;
                case EnumActionType.EAT_MoviePlaySpeed:
                    action = new KActionMoviePlaySpeed();
                    break;
                case EnumActionType.EAT_ScreenSFXQTE:
                    action = new KActionScreenSFXQTE();
                    break;
                case EnumActionType.EAT_SubTitlesQTE:
                    action = new KAcionSubTitlesQTE();
                    break;
                case EnumActionType.EAT_QTEResponseSetPlaySpeed:
                    action = new KActionQTEResponsePlaySpeed();
                    break;
                case EnumActionType.EAT_SFXChannel:
                    action = new KActionSFXChannel();
                    break;
                case EnumActionType.EAT_MaterialRain:
                    action = new KActionMaterialRain();
                    break;
                case EnumActionType.EAT_AutoMove:
                    action = new KActionAutoMove();
                    break;
                case EnumActionType.EAT_Filter:
                    action = new KActionFilter();
                    break;
                case EnumActionType.EAT_RealSys_AutoStarTrails:
                    action = new KActionAutoStarTrails();
                    break;
                case EnumActionType.EAT_CameraFarPlane:
                    action = new KActionCameraFarPlane();
                    break;
                case EnumActionType.EAT_PlayerFaceAnimation:
                    action = new KActionPlayerFaceAnimation();
                    break;
                case EnumActionType.EAT_MatSubsetVisible:
                    action = new KActionMaterialSubsetVisible();
                    break;
                case EnumActionType.EAT_FogVolume:
                    action = new KActionFogVolume();
                    break;
                case EnumActionType.EAT_TrueSky:
                    action = new KActionTrueSky();
                    break;
                case EnumActionType.EAT_MetaFaceAnimation:
                    action = new KActionMetaFaceAnimation();
                    break;
                case EnumActionType.EAT_GlobalSFXFreeze:
                    action = new KActionGlobalSFXFreeze();
                    break;
                case EnumActionType.EAT_MetaFacePoseAnimation:
                    action = new KActionMetaFacePoseAnimation();
                    break;
            }
            // Identity fields are assigned only for a successfully built action, and before Init,
            // because Init passes ID to CommandHelper and stores Name as a value.
            if (action != null)
            {
                action.m_Type = type;
                action.m_ID = id;
                // The default name is the enum name followed by the id; for example, EAT_Track
                // with id 5 gives "EAT_Track5".
                action.Name = type.ToString() + id.ToString();
                action.m_InstanceType = EnumInstanceType.EIT_Action;
                // The enum's numeric value is reused as the property template id, so each action
                // type selects its own template.
                action.m_nPropertyTemplateID = (int)type;
                // An empty Guid asks for a fresh one; any other value is kept as given, so the
                // caller decides whether the action gets a new identity or reuses an existing one.
                if (guid == Guid.Empty)
                {
                    action.Guid = Guid.NewGuid();
                }
                else
                {
                    action.Guid = guid;
                }
                // Init runs only after every field above is set, and AfterActionCreate runs after
                // it, so the hook sees the subclass values already added.
                action.Init();
                action.AfterActionCreate();
            }
            return action;
        }

        /// <summary>
        /// Protected, so KAction itself cannot be constructed directly. Building a subclass with
        /// new skips the type, id, name and Guid setup that Create performs, and it does not run
        /// Init.
        /// </summary>
        protected KAction()
        {
        }

        /// <summary>
        /// Empty until Create assigns it. AddChildAction copies this value into a child's
        /// ParentGuid, so it should be set before children are attached.
        /// </summary>
        private Guid m_guid = Guid.Empty;

        /// <summary>
        /// Guid.Empty means the action has no parent; RemoveChildAction resets the field to that
        /// value.
        /// </summary>
        private Guid m_parentGuid = Guid.Empty;
        /// <summary>
        /// Guids of the direct children in insertion order. The list holds no duplicates as long as
        /// it is filled only through AddChildAction.
        /// </summary>
        private List<Guid> m_listChildGuid = new List<Guid>();

        public EnumActionType Type
        {
            get { return m_Type; }
        }

        public uint ObjectID
        {
            get { return m_ObjectID; }
            set { m_ObjectID = value; }
        }

        public Guid Guid
        {
            get { return m_guid; }
            set { m_guid = value; }
        }

        public Guid ParentGuid
        {
            get { return m_parentGuid; }
            set { m_parentGuid = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy. Adding or removing through it skips the ParentGuid
        /// updates that AddChildAction and RemoveChildAction make.
        /// </summary>
        public List<Guid> ChildGuids
        {
            get { return m_listChildGuid; }
        }

        public bool IsPreView
        {
            get { return m_bPreView; }
        }

        public int StartFrame
        {
            get { return (int)this[EnumPropertyType.EPT_ActionStartFrame]; }
        }

        public int EndFrame
        {
            get
            {
                // The length is a float and is truncated toward zero by the int cast. For example,
                // start 10 and length 24.7 give 10 + 24 = 34; a length of 0.9 gives an EndFrame
                // equal to StartFrame.
                int iStartFrame = (int)this[EnumPropertyType.EPT_ActionStartFrame];
                float dLength = (float)this[EnumPropertyType.EPT_ActionLength];
                return iStartFrame + (int)(dLength);
            }
        }

        public float Length
        {
            get { return (float)this[EnumPropertyType.EPT_ActionLength]; }
        }

        public bool UpdateFrameViewInstantly
        {
            set
            {
                m_bUpdateFrameViewInstantly = value;
            }
            get
            {
                return m_bUpdateFrameViewInstantly;
            }
        }
        public void AddChildAction(KAction _childAction)
        {
            // Only the Guid is recorded. A child whose Guid is already in the list is skipped
            // entirely, including the ParentGuid assignment.
            Guid _childAcitonId = _childAction.Guid;
            if(!m_listChildGuid.Contains(_childAcitonId))
            {
                m_listChildGuid.Add(_childAcitonId);
                _childAction.ParentGuid = this.m_guid;
            }
        }
        public void RemoveChildAction(KAction _childAction)
        {
            // Only an action that is actually in the list has its ParentGuid cleared to
            // Guid.Empty; for any other action nothing changes.
            Guid _childAcitonId = _childAction.Guid;
            if(m_listChildGuid.Contains(_childAcitonId))
            {
                m_listChildGuid.Remove(_childAcitonId);
                _childAction.ParentGuid = Guid.Empty;
            }
        }

        /// <summary>
        /// 加载Action信息
        /// </summary>
        public virtual void Init()
        {
            // Start frame, duration flag and representation flag are read back for this ID through
            // CommandHelper, with 0u as the last argument, and are then cast to their expected
            // types.
            int startFrame = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_ActionStartFrame, 0u);

            bool isDuration = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_ActionIsDuration, 0u);

            bool bShowRepesent = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_ActionShowRepesent, 0u);
            // The stored length is not read back. The EditorConfig default is written through
            // CommandHelper first, so each action created by Create starts with the configured
            // length, and EndFrame is based on it.
            float fLength = EditorConfig.Instance.ActionLength;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_ActionLength, 0u, fLength);

            // Name must already be set at this point, because it becomes the EPT_TEXT value.
            AddKValue(EnumPropertyType.EPT_TEXT, this.Name);
            AddKValue(EnumPropertyType.EPT_ActionStartFrame, startFrame);
            AddKValue(EnumPropertyType.EPT_ActionLength, fLength);
            AddKValue(EnumPropertyType.EPT_ActionIsDuration, isDuration);
            AddKValue(EnumPropertyType.EPT_ActionShowRepesent, bShowRepesent);          
            // Play speed always starts at 1.0 instead of being read back.
            AddKValue(EnumPropertyType.EPT_ActionPlaySpeed, 1.0f); 
           
        }

        /// <summary>
        /// 是否可按帧打点
        /// </summary>
        public virtual bool IsCanFrameKey()
        {
            // By default every action can be keyed by frame; a subclass overrides this to return
            // false.
            return true;
        }

        /// <summary>
        /// No reaction to property changes at this level; subclasses override this to respond.
        /// </summary>
        public override void AfterValueChange(EnumPropertyType eType)
        {
        }

        /// <summary>
        /// Hook that Create calls once, after Init has added all values. It is empty by default.
        /// </summary>
        public virtual void AfterActionCreate()
        {
        } 

        public virtual Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // The base returns a new empty map, so an action without timelines yields no entries.
            // The bClone flag is not used here.
            return new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
        }

		public virtual bool SetupAdditionValues(List<System.Object> listValue)
		{
			// The base ignores the list and always reports success.
			return true;
		}
    }

    /// <summary>
    /// Camera action that adds one roll value, read back through CommandHelper after the base
    /// values.
    /// </summary>
    public class KActionCameraRoll : KAction
    {
        public KActionCameraRoll()
        {

        }

        public override void Init()
        {
            // The base values come first, so the roll value is added after the common start frame
            // and length.
            base.Init();

            float fRoll = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_CameraTrack_Roll, 0u);
            AddKValue(EnumPropertyType.EPT_Action_CameraTrack_Roll, fRoll);
        }
    }
    //动画
    public class KActionActorAnimation : KAction
    {
        /// <summary>
        /// Actor animation action. Its Init reads the resource, length, speed and start position
        /// back from the stored properties, and it forces play type, tween time and stop flag from
        /// EditorConfig.
        /// </summary>
        public KActionActorAnimation()
        {
        }

        public override void Init()
        {
            // Base Init runs first, so the start frame and configured length are in place before
            // the animation values are added.
            base.Init();

            string pAniResource = (string)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_AniResource, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniResource, pAniResource);

            float dwAniLength = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_AniLength, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, dwAniLength);

            float fPlaySpeed = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, fPlaySpeed);

            int iStartPos = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StartPos, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, iStartPos);

            // Play type, tween time and the stop flag are not read back. The EditorConfig defaults
            // are written through CommandHelper and then added, so they replace any stored values.
            // The play mode is cast to int before it is stored.
            int iPlayTypeID = (int)EditorConfig.Instance.AniPlayMode;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0u, iPlayTypeID);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, iPlayTypeID);

            int iTweenTime = EditorConfig.Instance.TweenTime;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_TweenTime, 0u, iTweenTime);
            AddKValue(EnumPropertyType.EPT_Action_Animation_TweenTime, iTweenTime);

            bool bStop = EditorConfig.Instance.AniStopWhenFinish;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0u, bStop);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bStop);
        }
    }
    //骨骼动画
    public class KActionBoneAni : KAction
    {
        /// <summary>
        /// Bone animation action. Its Init creates empty IK and FK bone timelines covering the
        /// action's frames, and the FK methods below give out clones of them.
        /// </summary>
        public KActionBoneAni()
        { 

        }

        public override void Init()
        {
            base.Init();

            // Each bone timeline takes its useful range from StartFrame and EndFrame as they stand
            // right after base Init. For example, start 0 and a configured length of 100 give the
            // range 0 to 100. The range is set only here.
            TimeLine.KTimeLineIKBone timeLineIKBone = new TimeLine.KTimeLineIKBone();
            timeLineIKBone.UsefulRangeMin = this.StartFrame;
            timeLineIKBone.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Animation_IKTimeLine, timeLineIKBone);

            // The FK rotation, FK scale, post-scale and FK translation timelines also use the
            // KTimeLineIKBone class, which the FK methods below rely on when they cast.
            TimeLine.KTimeLineIKBone timeLineFKBone = new TimeLine.KTimeLineIKBone();
            timeLineFKBone.UsefulRangeMin = this.StartFrame;
            timeLineFKBone.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Animation_FKTimeLine, timeLineFKBone);

            TimeLine.KTimeLineIKBone timeLineFKScaleBone = new TimeLine.KTimeLineIKBone();
            timeLineFKScaleBone.UsefulRangeMin = this.StartFrame;
            timeLineFKScaleBone.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale, timeLineFKScaleBone);

            TimeLine.KTimeLineIKBone timeLineRootScaleBone = new TimeLine.KTimeLineIKBone();
            timeLineRootScaleBone.UsefulRangeMin = this.StartFrame;
            timeLineRootScaleBone.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale, timeLineRootScaleBone);

            TimeLine.KTimeLineIKBone timeLineFKTranslationBone = new TimeLine.KTimeLineIKBone();
            timeLineFKTranslationBone.UsefulRangeMin = this.StartFrame;
            timeLineFKTranslationBone.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation, timeLineFKTranslationBone);
            // Per-bone cover flags, keyed by bone name, start empty.
            SerializableDictionary<string /*boneName*/, bool /*bEnableCover*/> dicBoneCover = new SerializableDictionary<string, bool>();
            AddKValue(EnumPropertyType.EPT_Action_Animation_EnableBoneCover, dicBoneCover);
        }

        public override Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // Returns an empty map, like the base. The bone timelines are handed out through the
            // FK methods below instead.
            return new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
        }

        public List<TimeLine.KTimeLineBase> GetFKTimeLines()
        {
            // Clones the stored FK rotation timeline and returns the clone's sub-lines. The list
            // therefore comes from the copy, not from the stored instance. The cast throws if the
            // stored value is not a KTimeLineIKBone.
            List<TimeLine.KTimeLineBase> listFK = new List<TimeLine.KTimeLineBase>();
            TimeLine.KTimeLineIKBone timeLineBone = (TimeLine.KTimeLineIKBone)((TimeLine.KTimeLineIKBone)this[EnumPropertyType.EPT_Action_Animation_FKTimeLine]).Clone();
            foreach (TimeLine.KTimeLineBase item in timeLineBone.SubLines)
            {
                listFK.Add(item);
            }
            return listFK;
        }

        public TimeLine.KTimeLineBase GetFKRootTimeLine()
        {
            // Returns a clone of the FK rotation timeline rather than the stored instance.
            return (TimeLine.KTimeLineIKBone)((TimeLine.KTimeLineIKBone)this[EnumPropertyType.EPT_Action_Animation_FKTimeLine]).Clone();
        }

        public Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetFKRootTimeLineAsMap()
        {
            // Builds a map of clones of four stored timelines: FK rotation, FK scale, FK
            // translation and post-scale. Each clone is tagged with its property type and given a
            // display name, and the IK timeline is left out. The four keys are distinct, so
            // Dictionary.Add cannot throw on a duplicate key here.
            Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> fkTimeLineMaps = new Dictionary<EnumPropertyType, TimeLine.KTimeLineBase>();
            TimeLine.KTimeLineIKBone timeLineBone = (TimeLine.KTimeLineIKBone)((TimeLine.KTimeLineIKBone)this[EnumPropertyType.EPT_Action_Animation_FKTimeLine]).Clone();
            timeLineBone.Tag = EnumPropertyType.EPT_Action_Animation_FKTimeLine;
            timeLineBone.Name = "FK旋转";
            fkTimeLineMaps.Add(EnumPropertyType.EPT_Action_Animation_FKTimeLine, timeLineBone);

            TimeLine.KTimeLineIKBone timeLineFKScaleBone = (TimeLine.KTimeLineIKBone)((TimeLine.KTimeLineIKBone)this[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale]).Clone();
            timeLineFKScaleBone.Tag = EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale;
            timeLineFKScaleBone.Name = "FK缩放";
            fkTimeLineMaps.Add(EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale, timeLineFKScaleBone);

            TimeLine.KTimeLineIKBone timeLineFKTranslationBone = (TimeLine.KTimeLineIKBone)((TimeLine.KTimeLineIKBone)this[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation]).Clone();
            timeLineFKTranslationBone.Tag = EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation;
            timeLineFKTranslationBone.Name = "FK位移";
            fkTimeLineMaps.Add(EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation, timeLineFKTranslationBone);

            TimeLine.KTimeLineIKBone timeLineFKPostScaleBone = (TimeLine.KTimeLineIKBone)((TimeLine.KTimeLineIKBone)this[EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale]).Clone();
            timeLineFKPostScaleBone.Tag = EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale;
            timeLineFKPostScaleBone.Name = "非继承缩放";
            fkTimeLineMaps.Add(EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale, timeLineFKPostScaleBone);

            return fkTimeLineMaps;
        }
    }

    //表情
    public class KActionFaceMotion : KAction
    {
        /// <summary>
        /// Face motion action. It adds animation values plus a face motion type.
        /// </summary>
        public KActionFaceMotion()
        {
        }

        public override void Init()
        {
            base.Init();

            // The animation length starts at 0 instead of being read back.
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, 0.0f);

            float fPlaySpeed = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, fPlaySpeed);

            // As in the actor animation action, play type and the stop flag come from EditorConfig
            // and are written back through CommandHelper. Unlike that action, no tween time is
            // added.
            int iPlayTypeID = (int)EditorConfig.Instance.AniPlayMode;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0u, iPlayTypeID);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, iPlayTypeID);

            int iFaceMotionType = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_FaceMotionType, 0u);
            AddKValue(EnumPropertyType.EPT_Action_FaceMotionType, iFaceMotionType);

            int iStartPos = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StartPos, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, iStartPos);

            bool bStop = EditorConfig.Instance.AniStopWhenFinish;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0u, bStop);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bStop);

        }
    }

    /// <summary>
    /// Carries a single visibility flag, read back through CommandHelper after the base values.
    /// </summary>
    public class KActionVisiable : KAction
    {
        public KActionVisiable()
        {
        }

        public override void Init()
        {
            base.Init();

            bool bVisible = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Visible, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Visible, bVisible);
        }
    }

    /// <summary>
    /// Like the actor animation action, but the animation is identified by an integer id rather
    /// than a resource string.
    /// </summary>
    public class KActionPlayerAnimation : KAction
    {
        public KActionPlayerAnimation()
        {
        }

        public override void Init()
        {
            base.Init();

            int dwAniID = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_AniID, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniID, dwAniID);
            float dwAniLength = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_AniLength, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniLength, dwAniLength);

            float fPlaySpeed = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, fPlaySpeed);

            int iStartPos = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StartPos, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, iStartPos);

            // Play type and the stop flag are forced from EditorConfig and written back, as in the
            // other animation actions.
            int iPlayTypeID = (int)EditorConfig.Instance.AniPlayMode;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0u, iPlayTypeID);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, iPlayTypeID);

            int iTweenTime = EditorConfig.Instance.TweenTime;
            AddKValue(EnumPropertyType.EPT_Action_Animation_TweenTime, iTweenTime);

            bool bStop = EditorConfig.Instance.AniStopWhenFinish;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0u, bStop);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bStop);
        }
    }

    /// <summary>
    /// Player animation variant that keeps every inherited value except the animation id, which is
    /// swapped for a face-animation id.
    /// </summary>
    public class KActionPlayerFaceAnimation : KActionPlayerAnimation
    {
        public KActionPlayerFaceAnimation()
        {
        }

        public override void Init()
        {
            base.Init();

            // Base Init has already added EPT_Action_Animation_AniID, so it is removed here and
            // replaced by the face-animation id. This removal must come after base.Init; otherwise
            // the base would add the id back.
            RemoveKValue(EnumPropertyType.EPT_Action_Animation_AniID);
            int dwAniID = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID, 0u);
            AddKValue(EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID, dwAniID);
        }
    }

    /// <summary>
    /// Ghost action. It combines ghost settings (life time, alpha, colour, type, follow, solid
    /// colour, distance) with animation settings.
    /// </summary>
    public class KActionGhost : KAction
    {
        public KActionGhost()
        {

        }

        public override void Init()
        {
            base.Init();

            // All values are read back first and added afterwards. Unlike the animation actions,
            // the play type comes from the stored property rather than EditorConfig, and nothing
            // is written back through CommandHelper.
            float fLifeTime = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Ghost_LifeTime, 0u);
            float fAlpha = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Ghost_Alpha, 0u);
            System.Drawing.Color color = (System.Drawing.Color)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Ghost_Color, 0u);
            int iType = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Ghost_Type, 0u);

            string pAnimation = (string)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_AniResource, 0u);

            float fPlaySpeed = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlaySpeed, 0u);

            int iPlayMode = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_PlayType, 0u);

            int iStartPos = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Animation_StartPos, 0u);

            bool bFollow = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Ghost_Follow, 0u);

            bool bSolidColor = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Ghost_SolidColor, 0u);

            float fDistane = (float)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Ghost_Distance, 0u);

            AddKValue(EnumPropertyType.EPT_Action_Ghost_LifeTime, fLifeTime);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Alpha, fAlpha);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Color, color);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Type, iType);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Follow, bFollow);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_SolidColor, bSolidColor);
            AddKValue(EnumPropertyType.EPT_Action_Ghost_Distance, fDistane);
            AddKValue(EnumPropertyType.EPT_Action_Animation_AniResource, pAnimation);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlaySpeed, fPlaySpeed);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StartPos, iStartPos);
            AddKValue(EnumPropertyType.EPT_Action_Animation_PlayType, iPlayMode);
        }
    }
}
