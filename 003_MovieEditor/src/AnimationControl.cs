/*
 * Hosts the movie editor's animation area: a time-shaft panel of sequences, a hidden curve and
 * keyframe panel, and a sequence manager bar with custom freeze and visibility toggles. The
 * constructor builds these in a fixed order, and then the control waits for plot events.
 * UpdateView receives each event and sends it to one private OnXxx handler by its event id. The
 * handlers change shared state: keyframe flags, toolbar enable state, and sequence-group toggle
 * buttons. They also open the editing form for the action that was passed in. The properties read
 * their values straight from the hosted panels, so those panels must exist before anyone reads
 * them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using System.Drawing;
using MovieEditor.History;
using AnimationTimeShaftControlLib.Elements;
using WwiseControls;
using DevComponents.AdvTree;
using System.Threading;
using MovieEditor.ResourceExplorer;
using MovieEditor.ObjectPack;

namespace MovieEditor
{
    /// <summary>
    /// 动画控制窗口类
    /// </summary>
    public partial class AnimationControl : UserControl, IView
    {
        /// <summary>
        /// 层级关系显示区域中的信息项
        /// </summary>
        #region AnimationHierarchy XML标签
        private Node m_cameraNode = null;
        private Node m_actorNode = null;
        private Node m_globalNode = null;
        private Node m_trackNode = null;
        private Node m_DirectNode = null;

        #endregion

        /// <summary>
        /// 当前展示的表单
        /// </summary>
        #region 8 当前展示的表单
        private Form m_CurForm;
        #endregion

        /// <summary>
        /// 动画编辑Form实例变量
        /// </summary>
        #region 动画编辑Form类对象
        private AnimationTimeShaftPanel m_AnimationTimePanel; // 动画态势面板
        private FrameKeyControl m_FrameKeyControl; // 曲线和关键帧编辑面板
        private IKFKBoneAniForm m_BoneAniForm; // IK/FK骨骼动画编辑面板
        private FaceLiftForm m_FaceLiftForm;
        private MetaFaceForm m_MetaFaceForm;
        private MetaFacePoseAnimationForm m_MetaFacePoseForm;
        private ANI_SPLIT_TYPE m_splitType;
        private ElementHierarchyPanel m_ElementHierarchyPanel;
        #endregion

        /// <summary>
        /// 标记信息
        /// </summary>
        #region 标记信息

        private readonly string strVisible = "Visible";
        private readonly string strFreeze = "Freeze";
        /// <summary>
        /// 标记是否需要添加关键帧
        /// </summary>
        private bool m_bNeedSetKey = false;

        /// <summary>
        /// 标记是否进行属性值改变时是否进行批量添加关键帧处理
        /// </summary>
        private bool m_bMultiAdd = false;
        private List<int> m_listNeedUpdateSequenceGroup = new List<int>();
        #endregion

        /// <summary>
        /// 是否第一次显示
        /// </summary>
        #region 是否第一次显示
        private bool m_bShown;
        #endregion

        #region WWISE
        /// <summary>
        /// Field initializers run before the constructor body, so both dialogs are built when the
        /// control is built. They read EditorLayer.WorkingDir and EditorConfig.Instance.IsPublish
        /// at that moment, and an exception here escapes from the constructor. One dialog is
        /// created with the Event choose type and the other with the State type.
        /// </summary>
        private WwiseControls.WwiseChooseDialog wwiseChooseDialog_Event = new WwiseChooseDialog(WwiseChooseDialog.ChooseType.Event,
            EditorLayer.WorkingDir, EditorConfig.Instance.IsPublish);
        private WwiseControls.WwiseChooseDialog wwiseChooseDialog_State = new WwiseChooseDialog(WwiseChooseDialog.ChooseType.State,
            EditorLayer.WorkingDir, EditorConfig.Instance.IsPublish);
        #endregion


        #region 属性
        /// <summary>
        /// 表示自己是否为当前视图
        /// </summary>
        public bool IsShow { get { return m_bShown; } }

        /// <summary>
        /// 当前帧计数
        /// </summary>
        public int CurrentFrame
        {
            // Reads the frame from the curve and keyframe panel, not from the time-shaft panel. It
            // therefore depends on InitFrameKeyControl having run; before that, m_FrameKeyControl
            // is null and reading it throws.
            get { return m_FrameKeyControl.TimeShaftFrame; }
        }
        /// <summary>
        /// 当前展示的Action
        /// </summary>
        public List<KAction> CurrentActivedAction
        {
            // Each read asks the time-shaft panel again for the actions selected in the UI, so the
            // result reflects the selection at the moment of the call. It throws if
            // InitAnimationTimeShaft failed and left the panel null.
            get { return m_AnimationTimePanel.GetUISelectedAction(); }
        }

        /// <summary>
        /// 获取选中的KElement列表
        /// </summary>
        public List<KElement> SelectedElements
        {
            // Like CurrentActivedAction, this gets the list from the time-shaft panel on every
            // read rather than keeping its own copy.
            get { return m_AnimationTimePanel.GetSelectedElements(); }
        }
        #endregion

        /// <summary>
        /// Tag标签信息
        /// </summary>
        #region Tag标签信息
        private Dictionary<string, TagItems> m_dicTagItems = new Dictionary<string, TagItems>();
        #endregion

        #region 界面控件
        /// <summary>
        /// The fields from here to the end of the region are filled by InitializeComponent. They
        /// stay null until it has run, which is why it must come first in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.Bar bar_AniGroup;
        private DevComponents.DotNetBar.PanelEx panelEx_Sequence;
        private DevComponents.DotNetBar.Bar bar_Tool;
        private DevComponents.DotNetBar.ButtonItem buttonItemCurve;
        private DevComponents.DotNetBar.ButtonItem buttonItemAll;
        private DevComponents.DotNetBar.ButtonItem buttonItemCamera;
        private DevComponents.DotNetBar.ButtonItem buttonItemActor;
        private DevComponents.DotNetBar.ButtonItem buttonItemNullObj;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ItemContainer itemContainerOtherPanel;
        private DevComponents.DotNetBar.ItemContainer itemContainerPlayControler;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlay;
        private SequenceManageWinFormControlLib.SequenceManageControl sequenceManageControl1;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem CameraPopup;
        private DevComponents.DotNetBar.ButtonItem CameraTransformItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemCameraPers;
        private DevComponents.DotNetBar.ButtonItem CameraTrackItem;
        private DevComponents.DotNetBar.ButtonItem CLKItem;
        private DevComponents.DotNetBar.ButtonItem ActorPopup;
        private DevComponents.DotNetBar.ButtonItem ActorAnimationItem;
        private DevComponents.DotNetBar.ButtonItem ActorTrackItem;
        private DevComponents.DotNetBar.ButtonItem ScriptItem;
        private DevComponents.DotNetBar.ButtonItem BindItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemKeyTrack;
        private DevComponents.DotNetBar.ButtonItem GlobalObjectPopup;
        private DevComponents.DotNetBar.ButtonItem AddSfxItem;
        private DevComponents.DotNetBar.ButtonItem AddPostRenderItem;
        private DevComponents.DotNetBar.ButtonItem AddTrackBlur;
        private DevComponents.DotNetBar.Command PopupCommand;
        private DevComponents.DotNetBar.ButtonItem DirectorPopup;
        private DevComponents.DotNetBar.ButtonItem CameraActive;
        private DevComponents.DotNetBar.ButtonItem buttonItemDire;
        private DevComponents.DotNetBar.ButtonItem buttonItemMusic;
        private DevComponents.DotNetBar.ButtonItem buttonItemWwiseEvent;
        private DevComponents.DotNetBar.ButtonItem buttonItemWwiseState;
        private DevComponents.DotNetBar.ButtonItem buttonItemIKFK;
        private DevComponents.DotNetBar.ButtonItem buttonItemFaceMotion;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonItem buttonItemSubTitles;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonItem buttonItemReSet;
        private DevComponents.DotNetBar.ButtonItem buttonItemDynamicWeather;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Visible;
        private DevComponents.DotNetBar.ButtonItem PlayerPopup;
        private DevComponents.DotNetBar.ButtonItem PlayerTrackItem;
        private DevComponents.DotNetBar.ButtonItem PlayerTransItem;
        private DevComponents.DotNetBar.ButtonItem PlayerBindItem;
        private DevComponents.DotNetBar.ButtonItem PlayerVisableItem;
        private DevComponents.DotNetBar.ButtonItem PlayerAniItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Light;
        private DevComponents.DotNetBar.ButtonItem GhostItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemSelected;
        private DevComponents.DotNetBar.TextBoxItem textBoxItemPlaySpeed;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ButtonItem PlayerGhostItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlayerFaceMotion;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Follow;
        private DevComponents.DotNetBar.ButtonItem buttonItemCustom;
        private DevComponents.DotNetBar.ButtonItem buttonItemGroupScript;
        private DevComponents.DotNetBar.ButtonItem buttonItemAlphaScript;
        private DevComponents.DotNetBar.ButtonItem buttonItem_FarMountain;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Cloud;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Fog;
        private DevComponents.DotNetBar.ButtonItem buttonItem_SkyBox;
        private DevComponents.DotNetBar.ButtonItem buttonItem_LeansFlareSun;
        private DevComponents.DotNetBar.ButtonItem buttonItem_LeansFlare_Moon;
        private DevComponents.DotNetBar.ButtonItem buttonItem_PDCameraTrack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private DevComponents.DotNetBar.ButtonItem GroupPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemGroupKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ShowElementhierarchy;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BackToRoot;
        private DevComponents.DotNetBar.ButtonItem GroupTrackItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraRoll;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Transition;
        private DevComponents.DotNetBar.ButtonItem checkBoxItemLoop;
        private DevComponents.DotNetBar.ButtonItem SplitAniItem_top;
        private DevComponents.DotNetBar.ButtonItem PointLightPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemPointLightKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemPointLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemDisplayKey;
        private DevComponents.DotNetBar.ButtonItem GroupVisableItem;
        private DevComponents.DotNetBar.ItemContainer itemContainerRangePlay;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItemRangePlay;
        private DevComponents.DotNetBar.LabelItem labelItemStartFrame;
        private DevComponents.DotNetBar.TextBoxItem textBoxItemStartFrame;
        private DevComponents.DotNetBar.LabelItem labelItemEndFrame;
        private DevComponents.DotNetBar.TextBoxItem textBoxItemEndFrame;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainerFrameKey;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Dof;
        private DevComponents.DotNetBar.ButtonItem buttonItemEnviromentSystem;
        private DevComponents.DotNetBar.ButtonItem buttonItemPostEffect;
        private DevComponents.DotNetBar.ButtonItem buttonItemBloomEffect;
        private DevComponents.DotNetBar.ButtonItem buttonGodRay;
        private DevComponents.DotNetBar.ButtonItem buttonHDR;
        private DevComponents.DotNetBar.ButtonItem buttonItemGlobalKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemGlobalTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemScreenSFX;
        private DevComponents.DotNetBar.ButtonItem buttonItemCallBack;
        private DevComponents.DotNetBar.ButtonItem buttonItemFace;
        private DevComponents.DotNetBar.ButtonItem MaterialPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemMtl;
        private DevComponents.DotNetBar.ButtonItem ActorMtlItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemMtlValue;
        private DevComponents.DotNetBar.ButtonItem buttonItemMtlTex;
        private DevComponents.DotNetBar.ButtonItem buttonItemMatTex;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraBind;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlayerLookAt;
        private DevComponents.DotNetBar.ButtonItem buttonItemActorLookAt;
        private DevComponents.DotNetBar.ButtonItem buttonItemRadioKeyTrack;
        private System.Windows.Forms.Panel panel_Curve;
        private DevComponents.DotNetBar.ButtonItem CameraRadioTransformItem;
        private DevComponents.DotNetBar.ButtonItem PlayerRadioTransItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemGroupRadioKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemPointLightRadioKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemGlobalRadioKeyTrack;
        private DevComponents.DotNetBar.ButtonItem SpotLightPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem FreezeAniItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemBindforCamera;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BindTo;
        private DevComponents.DotNetBar.ButtonItem buttonItemEnvDirectionalLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemSeasonTime;
        private DevComponents.DotNetBar.ButtonItem buttonRCEffect;
        private DevComponents.DotNetBar.ButtonItem buttonItemAutoScroll;
        private DevComponents.DotNetBar.ButtonItem buttonItem_wind;
        private DevComponents.DotNetBar.ButtonItem buttonItemNearPlane;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActorEnvLight;
        private DevComponents.DotNetBar.ButtonItem buttonRCEffect_DOF;
        private DevComponents.DotNetBar.ButtonItem buttonItem_GlobalObjScript;
        private DevComponents.DotNetBar.ButtonItem buttonItem_GlobalObjScriptOpacity;
        private DevComponents.DotNetBar.ButtonItem MoviePlaySpeed;
        private DevComponents.DotNetBar.ButtonItem buttonRCEffect_DayNightCircle;
        private DevComponents.DotNetBar.ButtonItem buttonItemScreenSFXQTE;
        private DevComponents.DotNetBar.ButtonItem buttonItemQTEResponsePlaySpeed;
        private DevComponents.DotNetBar.ButtonItem buttonItemSubTitlesQTE;
        private DevComponents.DotNetBar.ButtonItem buttonItemSunMoonState;
        private DevComponents.DotNetBar.ButtonItem buttonItemLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemSFCChannel;
        private DevComponents.DotNetBar.ButtonItem buttonItemAutoMoveScript;
        private DevComponents.DotNetBar.ButtonItem buttonItemRainMaterial;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem_FindText;
        private DevComponents.DotNetBar.ButtonItem buttonItem_find;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ClearFindText;
        private DevComponents.DotNetBar.ButtonItem buttonItemAutoMove;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem_AutoSetFrameKey;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.ButtonItem buttonRCEffect_ColorTuner;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Filter;
        private DevComponents.DotNetBar.ButtonItem buttonItemDayNightParamExprot;
        private DevComponents.DotNetBar.ButtonItem buttonItemDayNightParamImport;
        private DevComponents.DotNetBar.ButtonItem buttonRCEffect_UserCustom;
        private DevComponents.DotNetBar.ButtonItem buttonRCEffect_UnderWater;
        private DevComponents.DotNetBar.ButtonItem buttonRCEffect_GlobalIllumination;
        private DevComponents.DotNetBar.ButtonItem buttonItem_KeyTrack;
        private DevComponents.DotNetBar.ButtonItem PointLightVisibleItem;
        private DevComponents.DotNetBar.ButtonItem SpotLightVisibleItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AutoStarTrails;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActorBindTo;
        private DevComponents.DotNetBar.ButtonItem buttonItem_GroupBindTo;
        private DevComponents.DotNetBar.ButtonItem buttonItem_FarPlane;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Tag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddTag;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_TagDisplay;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RemoveTag;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AssignTag;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ClearTag;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Freeze;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Melt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Hide;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Show;
        private DevComponents.DotNetBar.ButtonItem buttonItemFrameRecord;
        private DevComponents.DotNetBar.ItemContainer itemContainer_DayNight;
        private DevComponents.DotNetBar.ItemContainer itemContainer_SelectionTool;
        private DevComponents.DotNetBar.ButtonItem buttonItem_autoDock;
        private DevComponents.DotNetBar.ButtonItem DecalPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemDecalKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItem_SubsetVisible;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraScript;
        private DevComponents.DotNetBar.ButtonItem buttonItem_FacialAround;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AutoRotateScript;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActorScriptMarkTeleport;
        private DevComponents.DotNetBar.ButtonItem buttonItem_PlayerScript;
        private DevComponents.DotNetBar.ButtonItem buttonItem_PlayerScriptMarkTeleport;
        private DevComponents.DotNetBar.ButtonItem buttonItemActorFullBodyIK;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlayerFullBodyIK;
        private DevComponents.DotNetBar.ButtonItem SceneNodePopup;
        private DevComponents.DotNetBar.ButtonItem SceneNodeKeyTrack;
        private DevComponents.DotNetBar.ButtonItem SceneNodeTrack;
        private DevComponents.DotNetBar.ButtonItem SceneNodeBindTo;
        private DevComponents.DotNetBar.ButtonItem SceneNodeScript;
        private DevComponents.DotNetBar.ButtonItem SceneNodeScript_AutoMove;
        private DevComponents.DotNetBar.ButtonItem SceneNodeScript_AutoRotate;
        private DevComponents.DotNetBar.Command SimpleScriptCommand;
        private DevComponents.DotNetBar.ButtonItem GroupScript;
        private DevComponents.DotNetBar.ButtonItem GroupScript_AutoMove;
        private DevComponents.DotNetBar.ButtonItem GroupScript_AutoRotate;
        private DevComponents.DotNetBar.ButtonItem DirectionalLightPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemDirectionalLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemDirectionalLightKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemDirectionalLightRadioKeyTrack;
        private DevComponents.DotNetBar.ButtonItem DirectionalLightVisibleItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem_GroupAlpha;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem RectLightPopup;
        private DevComponents.DotNetBar.ButtonItem buutonItem_RectLightKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem_FogVolume;
        private DevComponents.DotNetBar.ButtonItem buttonItem_TrueSky;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DecalVisible;
        private DevComponents.DotNetBar.ButtonItem buttonItem_MoveMent;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Animation;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AllBind;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DecalMtlParam;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DecalMtlTexture;
        private DevComponents.DotNetBar.CheckBoxItem textBoxItem_CustomExportDir;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BackToParent;
        private DevComponents.DotNetBar.ButtonItem GlobalVisible;
        private DevComponents.DotNetBar.ButtonItem SplitAniItem_bottom;
        private DevComponents.DotNetBar.ItemContainer itemContainer_visiableFrameController;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem_EnableLineControl;
        private DevComponents.DotNetBar.ButtonItem buttonItem_WwiseSubtitle;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ILV;
        private DevComponents.DotNetBar.ButtonItem buttonItemFaceLiftAnimation;
        private DevComponents.DotNetBar.ButtonItem buttonItem_MetaFaceAnimation;
        private DevComponents.DotNetBar.ButtonItem buttonItemFreezeGlobalSFX;
        private DevComponents.DotNetBar.ButtonItem buttonItem_MetaFacePoseAni;
        #endregion


        /// <summary>
        ///  构造函数
        /// </summary>
        public AnimationControl()
        {
            // This must run first because the Init methods below add child forms to
            // panelEx_Sequence and panel_Curve, read images from imageList1, and call
            // sequenceManageControl1. All of these are null until the designer code has created
            // them.
            InitializeComponent();
            // The time-shaft panel is created before the sequence buttons are added and before any
            // event binding. InitAnimationTimeShaft also binds sequenceManageControl1 to the time
            // shaft, and the later bindings may expect that link to exist.
            InitAnimationTimeShaft();
            // Unlike the other two Init methods, InitFrameKeyControl has no try/catch. Any
            // exception it raises fails the whole constructor instead of only showing a message
            // box.
            InitFrameKeyControl();
            InitSequenceControl();
            // Event wiring comes last, after the time-shaft panel, the keyframe panel and the
            // custom tool buttons are all in place. This way no handler can fire against a
            // half-built control.
            BindEvent();
            BindControlEvent();
        }

        #region 对外全局方法

        #region 视图UI显示状态更新回调函数
        /// <summary>
        /// 视图UI显示状态更新回调函数
        /// 视图响应编辑事件状态函数
        /// </summary>
        /// <param name="pSender">调用者</param>
        /// <param name="e">状态及参数</param>
        public void UpdateView(Object pSender, PlotEventArg e)
        {
            // Every handler is wrapped here. An exception from any event is shown in a message box
            // with the method name as prefix, and it is not passed back to whoever raised the
            // event.
            try
            {
                // 判断是否非自调用状态
                if (pSender != this)
                {
                    // Only the six event ids listed below are handled. Any other ViewEventId
                    // matches no case and is silently ignored.
                    switch (e.EventId)
                    {
                        // 编辑状态改变事件
                        case ViewEventId.EditStateChanged:
                            #region 编辑状态改变事件
                            // The payload is checked inside OnStateChanged. An event whose Param1
                            // is not an EnumMovieEditorState does nothing.
                            OnStateChanged(e);
                            #endregion
                            break;
                        // 设置关键帧
                        case ViewEventId.SetKey:
                            #region 设置关键帧
                            // Only a Boolean false in Param1 leads to a key being set; see
                            // OnSetKeyFrame.
                            OnSetKeyFrame(e);
                            #endregion
                            break;
                        // 显示action对应的编辑窗口
                        case ViewEventId.ShowActionDialog:
                            #region 显示action对应的编辑窗口
                            // Opens the editor form for the KAction carried in Param1. Action
                            // types that have no case in OnShowActionDialog are ignored.
                            OnShowActionDialog(e);
                            #endregion
                            break;
                        // 值发生改变的时候发生
                        case ViewEventId.ValueChanged:
                            #region 值发生改变的时候发生
                            // Handles transform, visibility and selectability changes. It stops
                            // early during undo or redo, and when the payload types do not match.
                            OnValueChanged(e);
                            #endregion
                            break;

                        // 添加Tag标签事件
                        case ViewEventId.TagAdded:
                            #region 添加Tag标签事件
                            // A tag that already exists by name is not added a second time.
                            OnTagAdded(e);
                            #endregion
                            break;
                        case ViewEventId.ElementsSequeceGroupVisible:
                            #region 修改序列组的可视性
                            // Param1 carries the element ids, and the time-shaft panel applies the
                            // visibility to their sequence groups.
                            OnElementSequenceGroupVisible(e);
                            #endregion
                            break;
                    }//end switch
                }// end if
            }
            catch (System.Exception ex)
            {
                // The event id is not included in the message, so this text alone does not tell
                // which handler failed.
                MessageBox.Show("AnimationControl::UpdateView : " + ex.Message);
            }
        }
        #endregion

        #region 响应编辑状态发生改变事件
        /// <summary>
        /// 响应编辑状态发生改变事件
        /// </summary>
        /// <param name="e">事件参数包</param>
        private void OnStateChanged(PlotEventArg e)
        {
            // The type test guards the unboxing cast below. A null or wrongly typed Param1 makes
            // the whole method a no-op, with no state change and no change to button enabling.
            if (e.Param1 is EnumMovieEditorState)
            {
                EnumMovieEditorState newState = (EnumMovieEditorState)e.Param1;
                // The new state is stored before the UI is adjusted, so SetEditorState sees it for
                // every kind of state, not only play and record.
                SetEditorState(newState);
                // Playback (MES_PLAY) and recording (MES_REC) are treated the same way: the frame
                // controller on the time shaft is hidden and the buttons are disabled. Every other
                // state takes the else branch.
                if (newState == EnumMovieEditorState.MES_PLAY || newState == EnumMovieEditorState.MES_REC)
                {
                    // The null check covers the case where InitAnimationTimeShaft caught an
                    // exception and never assigned the panel. EnableButton still runs in that
                    // case.
                    if (m_AnimationTimePanel != null)
                    {
                        m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible = false;
                    }
                    EnableButton(false);
                }
                else
                {
                    // When editing resumes, the frame controller comes back only if
                    // buttonItemDisplayKey is unchecked. If that button is checked, the controller
                    // stays hidden even after play or record ends. EnableButton(true) runs either
                    // way.
                    if (!this.buttonItemDisplayKey.Checked && m_AnimationTimePanel != null)
                    {
                        m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible = true;
                    }
                    EnableButton(true);
                }
            }
        }
       
        #endregion

        /// <summary>
        /// 响应设置关键帧事件
        /// </summary>
        /// <param name="e">事件参数包</param>
        private void OnSetKeyFrame(PlotEventArg e)
        {
            // The type test comes before the unboxing cast. A true value, a null, or a non-Boolean
            // payload never reaches _OnSetKey; only an explicit false does.
            if (e.Param1 is Boolean && !(Boolean)e.Param1)
            {
                this._OnSetKey();
            }
        }

        /// <summary>
        /// 响应显示Action对应的编辑窗口事件
        /// </summary>
        /// <param name="e">事件参数包</param>
        private void OnShowActionDialog(PlotEventArg e)
        {
            // Any Param1 that is not a KAction, including null, is ignored without a message.
            if (e.Param1 is KAction)
            {
                KAction act = (KAction)e.Param1;
                // The owning element is looked up through the action's ObjectID. Most form helpers
                // below take both the element and the action.
                KElement ent = PlotDataManager.Instance.PlotData.GetElementByObjectId(act.ObjectID);
                switch (act.Type)
                {
                    // Actions of type EAT_NewFaceAnimation and EAT_CameraBind are matched on
                    // purpose and then dropped, so they open no form.
                    case EnumActionType.EAT_NewFaceAnimation:
                        break;
                    case EnumActionType.EAT_CameraBind:
                        break;
                    case EnumActionType.EAT_BoneAni:
                        ShowBoneAniForm(ent, act);
                        break;
                    case EnumActionType.EAT_FaceLiftAnimation:
                        ShowFaceLiftForm(ent, act);
                        break;
                    case EnumActionType.EAT_Material:
                        ShowMaterialForm(ent, act);
                        break;
                    case EnumActionType.EAT_MatTexture:
                        // Of all the form helpers, only the texture form is given the action
                        // alone. The element looked up above is not passed to it.
                        ShowMtlTextureForm(act);
                        break;
                    case EnumActionType.EAT_LookAt:
                        {
                            ShowLookAtForm(ent, act);
                            break;
                        }
                    case EnumActionType.EAT_FullBodyIK:
                        {
                            ShowLookAtForm(ent, act);
                            break;
                        }
                    case EnumActionType.EAT_MetaFaceAnimation:
                        {
                            ShowMetaFaceForm(ent, act);
                            break;
                        }
                    case EnumActionType.EAT_MatSubsetVisible:
                        {
                            ShowMaterialListForm(ent, act);
                            break;
                        }
                    case EnumActionType.EAT_MetaFacePoseAnimation:
                        {
                            ShowMetaFacePoseForm(ent, act);
                            break;
                        }
                }//end switch
            }//end if
        }

        /// <summary>
        /// 响应处理属性值改变事件
        /// </summary>
        /// <param name="e">事件参数包</param>
        private void OnValueChanged(PlotEventArg e)
        {
            try
            {
                // Value changes replayed by undo or redo are ignored. Without this check,
                // replaying a transform could mark a key to be added again, and replaying a
                // visibility change would toggle buttons a second time.
                if (KHistoryManager.Instance.InUnDoReDo) return;
                // Both payloads must have the expected types, or the method returns before
                // anything is cast. Param1 must be the changed KObject and Param2 the
                // ValueChangedParam that describes the property.
                if (!(e.Param1 is KObject)) return;
                if (!(e.Param2 is ValueChangedParam)) return;
                KObject kobject = e.Param1 as KObject;
                ValueChangedParam param = e.Param2 as ValueChangedParam;
                // Only three property types are handled: transform, visibility and selectability.
                // Any other property change does nothing here.
                if (param.propertyType == EnumPropertyType.EPT_Object_Trans)
                {
                    //自动添加关键帧             
                    if (!EditorConfig.Instance.EnableAutoKey)
                        return;
                    // With nothing selected on the time shaft, there is no track to check and no
                    // key is requested.
                    List<NodeElement> selectedNodes = m_AnimationTimePanel.AnimationTimeShaft.GetSelectedNodeElementGroup();
                    if (selectedNodes.Count < 1)
                        return;
                    // Only the first selected node is checked; its Data holds the action id as a
                    // uint. For example, if three nodes are selected and only the second is a key
                    // track, no key is requested, because the first one is checked and is not a
                    // key track.
                    uint actionId = (uint)selectedNodes[0].Data;
                    if (PlotDataManager.Instance.GetAction(actionId).Type == EnumActionType.EAT_KeyTrack)
                    {
                        // This only raises the flag that a key is needed. None of this code clears
                        // it, so whatever reads m_bNeedSetKey has to reset it.
                        this.m_bNeedSetKey = true;
                    }
                }
                else if (param.propertyType == EnumPropertyType.EPT_Object_Visable)
                {
                    // The current visibility is read back from the object through its indexer,
                    // rather than taken from the event.
                    bool visable = (bool)kobject[EnumPropertyType.EPT_Object_Visable];
                    // The object's sequence group is found through the time-shaft panel. That
                    // group's Visible button is then set to the object's current visibility, so
                    // the button matches the object.
                    int groupID = m_AnimationTimePanel.GetSequenceGroupIDByObjectID(kobject.ID);
                    sequenceManageControl1.UpdateSequenceGroupCustomToolButtonToggleState(groupID, strVisible, visable);
                }
                else if (param.propertyType == EnumPropertyType.EPT_Object_Selectable)
                {
                    // The Freeze button's toggle state is set to the raw value of
                    // EPT_Object_Selectable, without inverting it.
                    bool select = (bool)kobject[EnumPropertyType.EPT_Object_Selectable];
                    int groupID = m_AnimationTimePanel.GetSequenceGroupIDByObjectID(kobject.ID);
                    sequenceManageControl1.UpdateSequenceGroupCustomToolButtonToggleState(groupID, strFreeze, select);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("AnimationControl::OnValueChanged : " + ex.Message);
            }
        }

        /// <summary>
        /// 响应Tag添加事件
        /// </summary>
        /// <param name="e">事件参数包</param>
        private void OnTagAdded(PlotEventArg e)
        {
            // A non-string or null payload is dropped. HasTag and AddTag are only called with a
            // real name.
            if (!(e.Param1 is string))
                return;
            string tabName = e.Param1 as string;
            // HasTag prevents duplicates, so raising the same tag event twice adds the tag only
            // once.
            if (HasTag(tabName))
            {
                return;
            }
            else
            {
                AddTag(tabName);
            }
        }

        /// <summary>
        /// 响应设置可视性
        /// </summary>
        /// <param name="e">事件参数包</param>
        private void OnElementSequenceGroupVisible(PlotEventArg e)
        {
            // Param1 is cast with as. A payload of another type reaches SetSequenceGroupVisible as
            // null instead of throwing here.
            uint[] elementIDs = e.Param1 as uint[];
            // The time-shaft panel can be null if its setup failed in InitAnimationTimeShaft, and
            // in that case the event is dropped.
            if (m_AnimationTimePanel != null)
            {
                m_AnimationTimePanel.SetSequenceGroupVisible(elementIDs);
            }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化动画编辑界面
        /// </summary>
        private void InitAnimationTimeShaft()
        {
            try
            {
                // The null check means repeated calls create only one panel and register it only
                // once.
                if (m_AnimationTimePanel == null)
                {
                    m_AnimationTimePanel = new AnimationTimeShaftPanel();
                    // The frame controller is locked in place when the panel is resized.
                    m_AnimationTimePanel.AnimationTimeShaft.LockFrameControlerOnResize = true;
                    // The panel is registered with the plot data manager as a view, alongside this
                    // control.
                    PlotDataManager.Instance.AddView(m_AnimationTimePanel);
                    // A Form must have TopLevel set to false before it is added to another
                    // control's Controls collection. WinForms rejects adding a top-level form as a
                    // child, so this line must stay before the Add call.
                    m_AnimationTimePanel.TopLevel = false;
                    panelEx_Sequence.Controls.Add(m_AnimationTimePanel);
                    m_AnimationTimePanel.Dock = System.Windows.Forms.DockStyle.Fill;
                    // A Form is hidden until it is shown, even when it is embedded, so without
                    // Show the sequence area would stay empty.
                    m_AnimationTimePanel.Show();
                    // Binds the sequence manager to this panel's time shaft. The custom Freeze and
                    // Visible buttons added later act on groups of this time shaft.
                    this.sequenceManageControl1.Bind(this.m_AnimationTimePanel.AnimationTimeShaft);
                    // The time-shaft panel is recorded as the form shown at start.
                    m_CurForm = m_AnimationTimePanel;
                }
            }
            catch (Exception ex)
            {
                // If the panel cannot be built, the error is only shown and the constructor goes
                // on. m_AnimationTimePanel stays null, which is why the later handlers check it.
                MessageBox.Show("AinmationControl::InitAnimationPanel :" + ex.Message);
            }
        }

        #region  初始化
        /// <summary>
        /// 初始化关键帧编辑面板
        /// </summary>
        private void InitFrameKeyControl()
        {
            // The null check makes this method idempotent, so a second call does not add a second
            // control to panel_Curve.
            if (m_FrameKeyControl == null)
            {
                this.m_FrameKeyControl = new FrameKeyControl();
                // As with the time-shaft panel, TopLevel is turned off before the form is placed
                // into panel_Curve. Otherwise WinForms refuses to add it as a child.
                m_FrameKeyControl.TopLevel = false;
                panel_Curve.Controls.Add(m_FrameKeyControl);
                m_FrameKeyControl.Dock = System.Windows.Forms.DockStyle.Fill;
                // The embedded control is marked visible, but its host panel_Curve is hidden on
                // the next line. The curve panel therefore appears only when panel_Curve itself is
                // shown, and the inner control needs no extra step then.
                m_FrameKeyControl.Visible = true;
                panel_Curve.Visible = false;
            }
        }

        /// <summary>
        /// 初始化序列控件
        /// </summary>
        private void InitSequenceControl()
        {
            try
            {
                // The bitmaps are copied out of imageList1 by fixed index, and imageList1 must
                // hold at least 19 images. A shorter list throws, the catch below reports it, and
                // then neither custom button is added, or only the first one.
                Bitmap visibleBitmap = new Bitmap(this.imageList1.Images[17]);
                Bitmap visibleSelBitmap = new Bitmap(this.imageList1.Images[18]);
                // The Freeze button is added under the key strFreeze, with the image at index 18
                // passed before the one at index 17. OnValueChanged later uses the same key to
                // update this button's toggle state, so the two strings must stay equal.
                sequenceManageControl1.AddSequenceGroupCustomToolButton(this.strFreeze, "冻结/解冻", visibleSelBitmap, visibleBitmap);

                Bitmap freezeBitmap = new Bitmap(this.imageList1.Images[15]);
                Bitmap freezeSelBitmap = new Bitmap(this.imageList1.Images[16]);
                // The Visible button is added under the key strVisible, with the image at index 16
                // passed before the one at index 15. The caption is "隐藏/显示". OnValueChanged finds
                // it again by strVisible when an object's visibility changes.
                sequenceManageControl1.AddSequenceGroupCustomToolButton(this.strVisible, "隐藏/显示", freezeSelBitmap, freezeBitmap);

            }
            catch (Exception ex)
            {
                // Failures are reported with this method's name as the prefix. Construction still
                // goes on afterwards, without the custom tool buttons.
                MessageBox.Show("AnimationControl::InitSequenceControl " + ex.Message);
            }
        }
        #endregion

        #endregion
    }
}
