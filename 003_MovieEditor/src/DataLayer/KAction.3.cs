/*
 * Builds timeline actions for the movie editor. Create maps an EnumActionType to a concrete
 * KAction subclass, sets the shared identity fields, then runs Init and AfterActionCreate in that
 * order. KAction.Init reads the action's start frame and two flags from the engine, writes the
 * configured default length back to the engine, and copies these values into the object's own
 * property store. StartFrame and EndFrame read that store. Subclass Init overrides therefore call
 * base.Init first, then size their keyframe timelines to [StartFrame, EndFrame]. GetTimeLines
 * returns tagged, labelled clones of those timelines, keyed by property type.
 */
using System;
using System.Collections.Generic;
using MovieEngineCLR;
using MovieEditor.TimeLine;
using MovieEditor.TimeLine.BaseCommandContainer;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Base for every action placed on the timeline. Create builds subclasses with their
    /// parameterless constructors, and subclasses extend Init, AfterActionCreate and GetTimeLines.
    /// </summary>
    public class KAction : KBaseClass
    {
        /// <summary>
        /// Set only by Create and exposed read-only through Type. Sun and moon lens flares share
        /// one class, so this field is what distinguishes them.
        /// </summary>
        private EnumActionType m_Type;
        private uint m_ObjectID;   // 通过动画绑定的对像ID
        private bool m_bPreView;
        /// <summary>
        /// Only stored here; it is read and written through the UpdateFrameViewInstantly property.
        /// </summary>
        private bool m_bUpdateFrameViewInstantly ;

        //-----------------------------------------------------------------

        #region 静态接口

        public static KAction Create(EnumActionType type, uint id)
        {
            // Stays null when the type has no case below. Create then skips all setup and returns
            // null, so callers must check the result.
            KAction pAction = null;
            
            switch (type)
            {
                case EnumActionType.EAT_ActorAnimation:
                    pAction = new KActionActorAnimation();
                    break;
                case EnumActionType.EAT_Track:
                    pAction = new KActionTrack();
                    break;
                case EnumActionType.EAT_TrackCLK:
                    pAction = new KActionTrackCLK();
                    break;
                case EnumActionType.EAT_KeyTrack:
                    pAction = new KActionKeyTrack();
                    break;
                case EnumActionType.EAT_RadioKeyTrack:
                    pAction = new KActionRaidoKayTrack();
                    break;
                case EnumActionType.EAT_GlobalSFX:
                    pAction = new KActionGlobalSFX();
                    break;
                case EnumActionType.EAT_PostRender:
                    pAction = new KActionPostRender();
                    break;
                case EnumActionType.EAT_TrackBlur:
                    pAction = new KActionTrackBlur();
                    break;
                case EnumActionType.EAT_CameraActive:
                    pAction = new KActionCameraActive();
                    break;
                case EnumActionType.EAT_Script:
                      pAction = new KActionScript();
                    break;
                case EnumActionType.EAT_Bind:
                    pAction = new KActionBind();
                    break;
                case EnumActionType.EAT_CameraRoll:
                    pAction = new KActionCameraRoll();
                    break;
                case EnumActionType.EAT_CameraPerspective:
                    pAction = new KActionCamearPers();
                    break;
                case EnumActionType.EAT_CameraTrack:
                      pAction = new KActionCameraTrack();
                    break;
                case EnumActionType.EAT_CameraRadioTrack:
                      pAction = new KActionCameraRadioTrack();
                    break;
                case EnumActionType.EAT_CameraNearPlane:
                      pAction = new KActionCameraNearPlane();
                    break;
                case EnumActionType.EAT_Music:
                      pAction = new KActionMusic();
                    break;
                case EnumActionType.EAT_BoneAni:
                      pAction = new KActionBoneAni();
                    break;
                case EnumActionType.EAT_SubTitles:
                      pAction = new KActionSubTitles();
                    break;
                case EnumActionType.EAT_FaceMotion:
                      pAction = new KActionFaceMotion();
                    break;
                case EnumActionType.EAT_DynamicWeather:
                      pAction = new KActionDynamicWeather();
                    break;
                case EnumActionType.EAT_SeasonTime:
                      pAction = new KActionSeasonTime();
                    break;
                case EnumActionType.EAT_Visible:
                      pAction = new KActionVisiable();
                    break;
                case EnumActionType.EAT_PlayerAnimation:
                      pAction = new KActionPlayerAnimation();
                    break;
                case EnumActionType.EAT_EnvLight:
                    pAction = new KActionEnvLight();
                    break;
                case EnumActionType.EAT_Ghost:
                      pAction = new KActionGhost();
                    break;
                case EnumActionType.EAT_EnvFarMountain:
                    pAction = new KActionEnvFarMountain();
                    break;
                case EnumActionType.EAT_EnvCloud:
                    pAction = new KActionEnvCloud();
                    break;
                case EnumActionType.EAT_EnvFog:
                      pAction = new KActionEnvFog();
                    break;
                case EnumActionType.EAT_EnvSkyBox:
                      pAction = new KActionEnvSkyBox();
                    break;
                // Both lens-flare types build the same class; only m_Type, assigned after the
                // switch, records which one was requested.
                case EnumActionType.EAT_EnvLensFlare_Sun:
                case EnumActionType.EAT_EnvLensFlare_Moon:
                      pAction = new KActionEnvLeanFlare();
                    break;
                case EnumActionType.EAT_PDCameraTrack:
                      pAction = new KActionPDCameraTrack();
                    break;
                case EnumActionType.EAT_ActionGroup:
                      pAction = new KActionGroup();
                    break;
                case EnumActionType.EAT_Transition:
                      pAction = new KActionTransition();
                    break;
                case EnumActionType.EAT_SplitAnimation:
                      pAction = new KActionSplitAnimation();
                    break;
                case EnumActionType.EAT_PointLight:
                      pAction = new KActionPointLight();
                    break;
                case EnumActionType.EAT_Dof:
                      pAction = new KActionDof();
                    break;
                case EnumActionType.EAT_Bloom:
                      pAction = new KActionBloom();
                    break;
                case EnumActionType.EAT_GodRay:
                      pAction = new KActionGodRay();
                    break;
                case EnumActionType.EAT_HDR:
                      pAction = new KActionHDR();
                    break;
                case EnumActionType.EAT_RCEffect:
                      pAction = new KActionRCEffect();
                    break;
                case EnumActionType.EAT_ScreenSFX:
                      pAction = new KActionScreenSFX();
                    break;
                case EnumActionType.EAT_CallBack:
                      pAction = new KActionCallBack();
                    break;
                case EnumActionType.EAT_FaceLiftAnimation:
                      pAction = new KActionFaceLiftAnimation();
                    break;
                case EnumActionType.EAT_Material:
                      pAction = new KActionMaterial();
                    break;
                case EnumActionType.EAT_MatTexture:
                      pAction = new KActionMaterialTexture();
                    break;
                case EnumActionType.EAT_NewFaceAnimation:
                      pAction = new KActionNewFaceAnimation();
                    break;
                case EnumActionType.EAT_CameraBind:
                      pAction = new KActionCameraBind();
                    break;
                case EnumActionType.EAT_LookAt:
                      pAction = new KActionLookAt();
                    break;
                case EnumActionType.EAT_DirectionalLight:
                      pAction = new KActionDirectionalLight();
                    break;
                case EnumActionType.EAT_SpotLight:
                      pAction = new KActionSpotLight();
                    break;
                case EnumActionType.EAT_EnvGlobalLighting:
                    pAction = new KActionEnvGlobalLighting();
                    break;
                case EnumActionType.EAT_FreezeAnimation:
                    pAction = new KActionFreezeAnimation();
                    break;
                case EnumActionType.EAT_BindTo:
                    pAction = new KActionBindTo();
                    break;
                case EnumActionType.EAT_EnvDirectionalLight:
                    pAction = new KActionEnvDirectionalLight();
                    break;
                case EnumActionType.EAT_EnvWind:
                    pAction = new KActionEnvWind();
                    break;

                case EnumActionType.EAT_EnvActorEnvLight:
                    pAction = new KActionEnvActorEnvLight();
                    break;
            }

            if (pAction != null)
            {
                 // Identity fields are set before Init because Init and the subclass overrides
                 // read ID and Name. The name joins the enum name and the id: type EAT_Music with
                 // id 7 gives "EAT_Music7".
                 pAction.m_Type = type;
                 pAction.m_ID = id;
                 pAction.Name = type.ToString()+id;
                 pAction.m_InstanceType = EnumInstanceType.EIT_Action;
                 // The template ID is the enum's integer value, so each action type selects its
                 // property template by its own type number.
                 pAction.m_nPropertyTemplateID = (int)type;   // 只有动作是这么设计的
                 // Init fills the property store first. AfterActionCreate comes after it, so an
                 // override can rely on every property Init added already being present.
                 pAction.Init();
                 pAction.AfterActionCreate();
            }

            return pAction;
        }

        #endregion



        
        /// <summary>
        /// Protected so that plain KAction objects are not created; concrete actions come from the
        /// subclasses, whose constructors are public and which Create calls.
        /// </summary>
        protected KAction() {}






        public EnumActionType Type {
            get { return  m_Type; }
        }

        public uint ObjectID
        {
            get { return m_ObjectID; }
            set { m_ObjectID = value; }
        }

        public bool IsPreView
        {
            get { return m_bPreView; }
        }

        /// <summary>
        /// Unboxes the value that Init stored. The stored object must be a boxed int or the cast
        /// throws, and the key exists only once Init has run.
        /// </summary>
        public int StartFrame
        {
            get
            {
                return (int)this[EnumPropertyType.EPT_ActionStartFrame];
            }
        }


        /// <summary>
        /// Start plus the length truncated toward zero: start 10 with length 24.9 gives 34. Init
        /// stores the length as a float, so it is unboxed as float before the integer conversion.
        /// </summary>
        public int EndFrame
        {
            get
            {
                int startFrame = (int)this[EnumPropertyType.EPT_ActionStartFrame];
                float len = (float)this[EnumPropertyType.EPT_ActionLength];
                int endFrame = startFrame + (int)len;
                return endFrame;
            }
        }

        public bool UpdateFrameViewInstantly
        {
            get { return m_bUpdateFrameViewInstantly; }
            set { m_bUpdateFrameViewInstantly = value; }
        }



        /// <summary>
        /// Reads the start frame and the duration and represent flags for this action's ID from the
        /// engine, but does not read the engine's length. Instead, EditorConfig.ActionLength is
        /// written back to the engine and used, so a newly initialised action always gets the
        /// configured length. The name from Create and these four values then go into the local
        /// store, where StartFrame and EndFrame find them.
        /// </summary>
        public virtual void Init()
        {
            int startFrame = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_ActionStartFrame, 0);
            bool bDuration = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_ActionIsDuration, 0);
            bool bRepesent = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_ActionShowRepesent, 0);
            float actLen = EditorConfig.Instance.ActionLength;
            CommandHelper.SetActionProperty(this.ID, EnumPropertyType.EPT_ActionLength, 0, actLen);
            this.AddKValue(EnumPropertyType.EPT_TEXT, this.Name);
            this.AddKValue(EnumPropertyType.EPT_ActionStartFrame, startFrame);
            this.AddKValue(EnumPropertyType.EPT_ActionLength, actLen);
            this.AddKValue(EnumPropertyType.EPT_ActionIsDuration, bDuration);
            this.AddKValue(EnumPropertyType.EPT_ActionShowRepesent, bRepesent);
        }

        /// <summary>
        /// The default allows frame positioning for every action; a subclass override can return
        /// false.
        /// </summary>
        public virtual bool IsCanFrameKey()
        {
            //显示帧定位
            return true;
        }

        /// <summary>
        /// Empty for a plain action, so changes to a property cause no reaction unless a subclass
        /// overrides this with its own handling of eType.
        /// </summary>
        public override void AfterValueChange(EnumPropertyType eType)
        { 
        
        }

        /// <summary>
        /// Called once by Create, immediately after Init. It is empty here, so only subclasses that
        /// override it do extra work after creation.
        /// </summary>
        public virtual void AfterActionCreate()
        { 
            
        }


        /// <summary>
        /// A plain action owns no timelines, so callers get an empty dictionary rather than null
        /// and can iterate without checking.
        /// </summary>
        public virtual Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            return new Dictionary<EnumPropertyType, KTimeLineBase>();
        }

    }

    /// <summary>
    /// Camera track action with two XYZ keyframe timelines, stored under the camera-track position
    /// and look-at property keys.
    /// </summary>
    class KActionCameraTrack : KAction
    {
        public KActionCameraTrack()
            : base() { }

        public override void Init()
        {
            // Must run first, because StartFrame and EndFrame below read the start frame and
            // length that base.Init stores.
            base.Init();

            KTimeLineXYZ posTimeLine = new KTimeLineXYZ();
            // The usable range is fixed from the action's span at init time. For example, start 10
            // and length 30 give frames 10 through 40.
            posTimeLine.UsefulRangeMin = this.StartFrame;
            posTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posTimeLine);

            KTimeLineXYZ lookatPosTimeLine = new KTimeLineXYZ();
            lookatPosTimeLine.UsefulRangeMin = this.StartFrame;
            lookatPosTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, lookatPosTimeLine);
        }

        /// <summary>
        /// Returns clones, so edits to the returned timelines do not reach the stored ones. Tag
        /// records the property key each clone came from, and Name sets a display label. A missing
        /// or mistyped property makes the as-cast yield null, and Clone then throws.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> retValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase posTimeLine = this[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline] as KTimeLineBase;
            posTimeLine = posTimeLine.Clone() as KTimeLineBase;
            posTimeLine.Tag = EnumPropertyType.EPT_Action_CameraTrack_PosTimeline;
            posTimeLine.Name = "摄像机位置";
            retValue.Add(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posTimeLine);

            KTimeLineBase lookatPosTimeLine = this[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine] as KTimeLineBase;
            lookatPosTimeLine = lookatPosTimeLine.Clone() as KTimeLineBase;
            lookatPosTimeLine.Tag = EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine;
            lookatPosTimeLine.Name = "摄像机视点位置";
            retValue.Add(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, lookatPosTimeLine);

            return retValue;            
        }
    }


    /// <summary>
    /// Same two XYZ timelines and property keys as KActionCameraTrack, plus a scalar KTimeLine
    /// stored under EPT_Action_Track_RadioTimeLine.
    /// </summary>
    class KActionCameraRadioTrack : KAction
    {
        public KActionCameraRadioTrack()
            : base() { }

        public override void Init()
        {
            base.Init();

            KTimeLineXYZ posTimeLine = new KTimeLineXYZ();
            posTimeLine.UsefulRangeMin = this.StartFrame;
            posTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posTimeLine);

            KTimeLineXYZ lookatPosTimeLine = new KTimeLineXYZ();
            lookatPosTimeLine.UsefulRangeMin = this.StartFrame;
            lookatPosTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, lookatPosTimeLine);


            // The scalar track is given the same frame span as the two position timelines, so all
            // three cover identical frames.
            KTimeLine radioTrack = new KTimeLine();
            radioTrack.UsefulRangeMin = this.StartFrame;
            radioTrack.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Track_RadioTimeLine, radioTrack);

        }


        /// <summary>
        /// Follows the same clone, tag and label pattern as KActionCameraTrack.GetTimeLines and
        /// returns three entries, one per stored timeline.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> retValue = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase posTimeLine = this[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline] as KTimeLineBase;
            posTimeLine = posTimeLine.Clone() as KTimeLineBase;
            posTimeLine.Tag = EnumPropertyType.EPT_Action_CameraTrack_PosTimeline;
            posTimeLine.Name = "摄像机位置";
            retValue.Add(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posTimeLine);

            KTimeLineBase lookatPosTimeLine = this[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine] as KTimeLineBase;
            lookatPosTimeLine = lookatPosTimeLine.Clone() as KTimeLineBase;
            lookatPosTimeLine.Tag = EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine;
            lookatPosTimeLine.Name = "摄像机视点位置";
            retValue.Add(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, lookatPosTimeLine);

            KTimeLineBase radioTrack = this[EnumPropertyType.EPT_Action_Track_RadioTimeLine] as KTimeLineBase;
            radioTrack = radioTrack.Clone() as KTimeLineBase;
            radioTrack.Tag = EnumPropertyType.EPT_Action_Track_RadioTimeLine;
            radioTrack.Name = "比率";
            retValue.Add(EnumPropertyType.EPT_Action_Track_RadioTimeLine, radioTrack);

            return retValue;            
        }
    }
}
