/*
 * Builds and commits new timeline actions for the element behind a sequence group.
 * _GetActionValues shows a dialog chosen by the action type and turns the user's choices into a
 * list of KValue properties, always ending with a display name and a start frame.
 * _GetActionAdditionValues collects extra plain values; only the user-custom post-render group
 * produces any. _AddActionToElement takes the element ID from the group's ElementTag and hands the
 * lists to _AddAction, which stores the action through PlotDataManager, opens a face editor for
 * the face-animation types, and then tells every view that the new action is selected. Several
 * cases read shared state held on the control: m_splitType, m_AnimationTimePanel and the two
 * reusable Wwise dialogs.
 */
using MovieEditor.DataLayer;
using MovieEditor.RCToolPanel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnimationTimeShaftControlLib;
using AnimationTimeShaftControlLib.Elements;
using MovieEditor.ResourceExplorer;
using ResourcePack;

namespace MovieEditor
{
    public partial class AnimationControl : UserControl, IView
    {
        /// <summary>
        /// Returns the property list for a new action of the given type on the group's element, or
        /// null when the element is missing, the user cancels a dialog, the type is refused, or
        /// anything throws. On success the list holds the case-specific values first, then EPT_TEXT
        /// and EPT_ActionStartFrame, in that order. Types with no case below still get a list
        /// holding only the name and the start frame.
        /// </summary>
        private List<KValue> _GetActionValues(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, int nFrame)
        {
            // Any exception from a dialog or data lookup is caught at the bottom, shown with its
            // stack trace, and turned into a null result.
            try
            {
                // The list is created up front because several dialogs below add to it directly
                // through ref parameters.
                List<KValue> listValue = new List<KValue>();
                // A null group yields null, the same result as a cancelled dialog, so callers
                // cannot tell the two apart.
                if (sequenceGroupElement == null)
                {
                    return null;
                }

                // Data is cast directly, so a group whose Data is not an ElementTag throws here
                // and ends in the catch block. tag.elementID is the element that most of the
                // dialogs below edit.
                ElementTag tag = (ElementTag)sequenceGroupElement.Data;
                string szActionText = Helper.GetActionPrefix(actionType);
                // The name starts as the bare prefix for the type. Cases that never assign it,
                // such as EAT_Visible or EAT_CameraActive, keep this prefix as their name.
                string szActionName = szActionText;

                #region AddActionValue

                // Each case either returns null to abort or adds its values and breaks to the
                // shared tail that appends the name and the start frame. Most cases follow a
                // pattern: show a modal dialog, return null unless it reports success, then add
                // the chosen resource, an ID or index, and usually an EPT_ActionLength.
                switch (actionType)
                {
                    // These naming-only cases add no properties of their own. Only the name suffix
                    // and the tail values reach the list.
                    case EnumActionType.EAT_EnvActorEnvLight:       // 角色光照
                        {
                            szActionName = szActionText + "_角色光照";
                            break;
                        }
                    case EnumActionType.EAT_CameraNearPlane:        // 近平面
                        {
                            szActionName = szActionText + "_近平面";
                            break;
                        }
                    case EnumActionType.EAT_CameraFarPlane:        // 远平面
                        {
                            szActionName = szActionText + "_远平面(视距)";
                            break;
                        }
                    case EnumActionType.EAT_FreezeAnimation:        // 定格动画
                        {
                            szActionName = szActionText + "_定格动画";
                            break;
                        }
                    case EnumActionType.EAT_GlobalSFXFreeze:        // 定格全屏特效动画
                        {
                            szActionName = szActionText + "_定格特效动画";
                            break;
                        }
                    // Split animations are allowed only when ActionDialog says the element
                    // supports them. Otherwise a toast appears over this control and no action is
                    // built.
                    case EnumActionType.EAT_SplitAnimation:         // 上、下半身动作
                        {
                            if (!ActionDialog.IsCanSplitAni(tag.elementID))
                            {
                                DevComponents.DotNetBar.ToastNotification.Show(this, "角色不支持上下半身动作！无法添加动作",
                                    DevComponents.DotNetBar.eToastPosition.MiddleCenter);

                                return null;
                            }

                            //调用ShowAnimationDialog函数或者已经录制过的动漫
                            string szAnimationName = string.Empty;
                            // The last argument is false here and true for EAT_NewFaceAnimation
                            // below. It is the only difference between the two dialog calls.
                            if (ActionDialog.ShowAnimationDialog(tag.elementID, out szAnimationName, false) == false)
                            {
                                return null;
                            }

                            // The length is taken from the chosen animation resource, so the
                            // action starts out as long as the clip.
                            float fActionLength = CommandHelper.GetAnimationFrameLength(szAnimationName);
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, szAnimationName));
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));
                            // The split type is read from the m_splitType field at the moment of
                            // the call, not from the dialog, so it must be set before this action
                            // is requested.
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_SplitType, (int)m_splitType));

                            // The suffix is the bare file name. For example, a chosen resource of
                            // "anims/run.ani" gives a name of the prefix followed by "_run".
                            szActionName = szActionText + "_" + Path.GetFileNameWithoutExtension(szAnimationName);
                            break;
                        }
                    case EnumActionType.EAT_ActorAnimation:         // 角色动作
                        {
                            // The .abc test lower-cases the resource name first, so the match
                            // ignores case. Such elements use their own resource as the animation
                            // and skip the selection form entirely.
                            string szAnimationName = string.Empty;
                            
                            var kel = PlotDataManager.Instance.GetElement(tag.elementID);
                            if (kel.MovieObject.ResourceName.ToLower().Contains(@".abc"))
                            {
                                szAnimationName = kel.MovieObject.ResourceName;
                            }
                            else if (ActionDialog.ShowActionAnimationForm(tag.elementID, false, EnumActionType.EAT_ActorAnimation, m_AnimationTimePanel.ActionGroupGuid, EditorLayer.MainFrm) == false)
                            {
                                return null;
                            }

                            // Both branches then share the same length lookup and property keys,
                            // keyed on szAnimationName.
                            float fActionLength = CommandHelper.GetAnimationFrameLength(szAnimationName);
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, szAnimationName));
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));

                            szActionName = szActionText + "_" + Path.GetFileNameWithoutExtension(szAnimationName);
                            break;
                        }
                    // This case matches EAT_SplitAnimation except that it passes true to the
                    // dialog and stores no split type.
                    case EnumActionType.EAT_NewFaceAnimation:       // part4新表情添加
                        {
                            //调用ShowAnimationDialog函数或者已经录制过的动漫
                            string szAnimationName = string.Empty;
                            if (ActionDialog.ShowAnimationDialog(tag.elementID, out szAnimationName, true) == false)
                            {
                                return null;
                            }

                            float fActionLength = CommandHelper.GetAnimationFrameLength(szAnimationName);
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, szAnimationName));
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));

                            szActionName = szActionText + "_" + Path.GetFileNameWithoutExtension(szAnimationName);
                            break;
                        }
                    // The face-motion dialog returns three things: a motion type, a display name
                    // for the face animation, and the animation resource. The resource is used
                    // only to measure lengths and is not stored as a property.
                    case EnumActionType.EAT_FaceMotion:             // 表情肢体动作
                        {
                            string szAnimationName = string.Empty;
                            int nFaceMotionType = 0;
                            string szFaceAniName = string.Empty;
                            if (ActionDialog.ShowFaceAniDialog(tag.elementID, out nFaceMotionType, out szFaceAniName, out szAnimationName) == false)
                            {
                                return null;
                            }

                            float fActionLength = CommandHelper.GetAnimationFrameLength(szAnimationName);
                            // Two lengths are kept: the frame length from GetAnimationFrameLength
                            // as the action length, and the raw GetAnimationLength value under its
                            // own key.
                            float fAniLength = CommandHelper.GetAnimationLength(szAnimationName);
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_FaceMotionType, nFaceMotionType));
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniLength, fAniLength));

                            // Unlike the animation cases, the suffix is the dialog's
                            // face-animation name rather than a file name.
                            szActionName = szActionText + "_" + szFaceAniName;
                            break;
                        }
                    // The true flag picks the face-animation variant of the player dialog.
                    // EAT_PlayerAnimation below passes false.
                    case EnumActionType.EAT_PlayerFaceAnimation:    //角色情绪和播放模式
                        {
                            string szAnimationName = string.Empty;
                            int nAnimationID = 0;
                            if (ActionDialog.ShowPlayerAniDialog(tag.elementID, out nAnimationID, out szAnimationName, true) == false)
                            {
                                return null;
                            }

                            float fActionLength = CommandHelper.GetAnimationFrameLength(szAnimationName);
                            // Only the numeric animation ID is stored. The display suffix is
                            // looked up from EditorConfig by that ID, so the name reflects the
                            // config at the time of creation.
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID, nAnimationID));
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));

                            szActionName = szActionText + "_" + EditorConfig.Instance.GetPlayerFaceAnimationName(nAnimationID);

                            break;
                        }
                    // The three track types share one dialog, which picks the data-track element
                    // that the action follows.
                    case EnumActionType.EAT_Track:                  // 轨道动作
                    case EnumActionType.EAT_TrackCLK:
                    case EnumActionType.EAT_PDCameraTrack:
                        {
                            uint uDataTrackElementID = uint.MaxValue;
                            if (ActionDialog.ShowTrackDialog(out uDataTrackElementID) == false)
                            {
                                return null;
                            }
                            // The uint ID is stored as int. Under C#'s default unchecked
                            // conversion, IDs above int.MaxValue wrap to negative values;
                            // uint.MaxValue, for example, becomes -1.
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Track_DataTrackID, (int)uDataTrackElementID));

                            // When the picked ID has no element, the name falls back to a "_Null"
                            // suffix, but the ID property is still stored.
                            KElement trackElement = PlotDataManager.Instance.GetElement(uDataTrackElementID);
                            if (trackElement != null)
                            {
                                szActionName = szActionText + "_" + trackElement.MovieObject.Text;
                            }
                            else
                            {
                                szActionName = szActionText + "_Null";
                            }
                            break;
                        }
                    // The bind dialogs fill listValue and szActionName themselves through ref. On
                    // success this method adds nothing more before the tail.
                    case EnumActionType.EAT_Bind:                   // 绑定
                        {
                            if (ActionDialog.ShowBindDialog(tag.elementID, ref listValue, ref szActionName) == false)
                            {
                                return null;
                            }
                            break;
                        }
                    case EnumActionType.EAT_BindTo:                 // 直接绑定
                        {
                            if (ActionDialog.ShowBindToDialog(tag.elementID, ref listValue, ref szActionName) == false)
                            {
                                return null;
                            }
                            break;
                        }
                    // Despite the SFX-channel type name, this case opens the bind-to-two-points
                    // dialog, as its comment says.
                    case EnumActionType.EAT_SFXChannel:                 // 绑定至两点
                        {
                            if (ActionDialog.ShowBindToTwoDialog(tag.elementID, ref listValue, ref szActionName) == false)
                            {
                                return null;
                            }
                            break;
                        }
                    // The selection panel is limited to camera objects and opens at the mouse
                    // cursor.
                    case EnumActionType.EAT_CameraActive:           // 镜头激活
                        {
                            using (KObjSelectPanel objSelectPanel = new KObjSelectPanel(uint.MaxValue))
                            {
                                objSelectPanel.EnableSelected(EnumObjectType.MOT_CAMERA, true);
                                objSelectPanel.InitList(null);
                                objSelectPanel.Text = "镜头选择";
                                objSelectPanel.StartPosition = FormStartPosition.Manual;
                                objSelectPanel.Location = Control.MousePosition;
                                // The camera ID is added only when the user confirms. The
                                // one-frame length on the next lines is added either way, so
                                // cancelling still creates a camera action, just one with no
                                // camera ID.
                                if (objSelectPanel.ShowDialog() == DialogResult.OK)
                                {
                                    int selectCamIndex = (int)objSelectPanel.SelectElementID;
                                    listValue.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, selectCamIndex));
                                }
                                listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                            }
                            break;
                        }
                    // Background music takes a file from an open-file dialog that starts in
                    // EditorLayer.SourcesDir.
                    case EnumActionType.EAT_Music:                  // 背景音乐
                        {
                            var strFilename = string.Empty;
                            using (var openFileDialog = new OpenFileDialog())
                            {
                                openFileDialog.Filter = "";
                                openFileDialog.Multiselect = false;
                                openFileDialog.InitialDirectory = EditorLayer.SourcesDir;
                                openFileDialog.FileName = "";
                                if (openFileDialog.ShowDialog() != DialogResult.OK)
                                {
                                    return null;
                                }
                                // An OK result with an empty file name is treated the same as a
                                // cancel.
                                if (openFileDialog.FileName == "")
                                    return null;

                                strFilename = openFileDialog.FileName;
                            }

                            szActionName = szActionText + "_" + FileHelper.GetFileNameNoExt(strFilename);
                            // The file is stored as a path relative to EditorLayer.RootDir. The
                            // action length starts at the fixed value 4 rather than one measured
                            // from the file.
                            string szReltivePath = FileHelper.GetRelativePath(EditorLayer.RootDir, strFilename);
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Music_FileName, szReltivePath));
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, (float)4));

                            break;
                        }
                    case EnumActionType.EAT_WwiseEvent:             // Wwise背景音
                        {
                            // wwiseChooseDialog_Event is a field reused across calls, so RefreshUI
                            // runs before each display to reload its contents. The dialog is not
                            // disposed here.
                            wwiseChooseDialog_Event.RefreshUI();
                            if (wwiseChooseDialog_Event.ShowDialog() != DialogResult.OK)
                            {
                                return null;
                            }

                            // The name is the bare event name, with no type prefix.
                            szActionName = wwiseChooseDialog_Event.GetEvent();

                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Event, wwiseChooseDialog_Event.GetEvent()));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Bank, wwiseChooseDialog_Event.GetEventBank()));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Prepare, wwiseChooseDialog_Event.IsPrepareEvent()));
                            // The maximum duration is multiplied by 1000 before conversion to
                            // frames at the plot's frame rate. For example, a duration of 2.5 is
                            // passed as 2500.
                            float fActionLength = Helper.GetFrameFromTime(wwiseChooseDialog_Event.GetDurationMax() * 1000, PlotDataManager.Instance.PlotData.FrameRate);
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));

                            break;
                        }
                    case EnumActionType.EAT_WwiseState:             // Wwise状态
                        {
                            // The state dialog is also a reused field. State actions get a fixed
                            // one-frame length.
                            wwiseChooseDialog_State.RefreshUI();
                            if (wwiseChooseDialog_State.ShowDialog() != DialogResult.OK)
                            {
                                return null;
                            }

                            szActionName = wwiseChooseDialog_State.GetState();

                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_State, wwiseChooseDialog_State.GetState()));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_StateGroup, wwiseChooseDialog_State.GetStateGroup()));
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));

                            break;
                        }
                    // Both subtitle types copy every value the subtitle panel produced into the
                    // list and keep the prefix as their name.
                    case EnumActionType.EAT_SubTitles:              // 字幕
                    case EnumActionType.EAT_SubTitlesQTE:           // 字幕QTE板
                    {
                        using (KCreateSubTitilesActionPanel subTitlesPanel = new KCreateSubTitilesActionPanel())
                        {
                            if (subTitlesPanel.ShowDialog() != DialogResult.OK)
                            {
                                return null;
                            }

                            foreach (var item in subTitlesPanel.ListValue)
                            {
                                listValue.Add(item);
                            }
                        }
                        break;
                    }
                    // Voiced subtitles run two dialogs in sequence: first the subtitle panel, then
                    // the Wwise event picker. Cancelling the second returns null, which discards
                    // the subtitle values already gathered.
                    case EnumActionType.EAT_WwiseSubtitles:         // Wwise配音字幕
                    {
                        using (KCreateSubTitilesActionPanel subTitlesPanel = new KCreateSubTitilesActionPanel())
                        {
                            if (subTitlesPanel.ShowDialog() != DialogResult.OK)
                            {
                                return null;
                            }

                            foreach (var item in subTitlesPanel.ListValue)
                            {
                                listValue.Add(item);
                            }
                        }

                        wwiseChooseDialog_Event.RefreshUI();
                        if (wwiseChooseDialog_Event.ShowDialog() != DialogResult.OK)
                        {
                            return null;
                        }

                        // From here on the case repeats EAT_WwiseEvent, so the event name replaces
                        // the prefix and the length comes from the event's maximum duration.
                        szActionName = wwiseChooseDialog_Event.GetEvent();

                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Event, wwiseChooseDialog_Event.GetEvent()));
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Bank, wwiseChooseDialog_Event.GetEventBank()));
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_Wwise_Prepare, wwiseChooseDialog_Event.IsPrepareEvent()));
                        float fActionLength = Helper.GetFrameFromTime(wwiseChooseDialog_Event.GetDurationMax() * 1000, PlotDataManager.Instance.PlotData.FrameRate);
                        listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));

                        break;
                    }
                    case EnumActionType.EAT_DynamicWeather:     // 动态天气
                    {
                        szActionName = szActionText + "_雨雪";
                        break;
                    }
                    // Visibility actions carry only a one-frame length besides the tail values.
                    case EnumActionType.EAT_Visible:                // 是否可见
                        {
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1.0f));
                            break;
                        }
                    // This mirrors EAT_PlayerFaceAnimation but passes false, stores the ID under
                    // EPT_Action_Animation_AniID, and takes its name from GetAnimationName.
                    case EnumActionType.EAT_PlayerAnimation:        // 角色动作
                        {
                            string szAnimationName = string.Empty;
                            int nAnimationID = 0;
                            if (ActionDialog.ShowPlayerAniDialog(tag.elementID, out nAnimationID, out szAnimationName, false) == false)
                            {
                                return null;
                            }

                            float fActionLength = CommandHelper.GetAnimationFrameLength(szAnimationName);
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniID, nAnimationID));
                            listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionLength));

                            szActionName = szActionText + "_" + EditorConfig.Instance.GetAnimationName(nAnimationID);
                            break;
                        }
                    case EnumActionType.EAT_EnvWind:                // 环境--风
                        {
                            szActionName = szActionText + "_风";
                            break;
                        }
                    case EnumActionType.EAT_EnvFarMountain:         // 环境--远山
                        {
                            int farMountainIndex = 0;
                            // The selector must have its Type set before SetUp runs. The result is
                            // read from the form's DialogResult property after ShowDialog returns.
                            using (MovieEditor.Environment.EnvironmentSelectionForm Selector = new Environment.EnvironmentSelectionForm())
                            {
                                Selector.Type = MovieEditor.Environment.EnvironmentSelectionForm.SelectionType.FarMountain;

                                Selector.SetUp();

                                Selector.ShowDialog();

                                if (Selector.DialogResult != DialogResult.OK)
                                {
                                    return null;
                                }

                                farMountainIndex = Selector.SelectedIndex;
                            }
                            // Only the selected index is stored, and the name stays as the bare
                            // prefix.
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_EnvFarMountain_Index, farMountainIndex));
                            break;
                        }
                    case EnumActionType.EAT_EnvCloud:               // 环境--天空云
                        {
                            int cloudIndex = 0;
                            // This case is the same flow as the far-mountain case, but it uses the
                            // Cloud selection type and stores under the cloud key.
                            using (MovieEditor.Environment.EnvironmentSelectionForm Selector = new Environment.EnvironmentSelectionForm())
                            {
                                Selector.Type = MovieEditor.Environment.EnvironmentSelectionForm.SelectionType.Cloud;

                                Selector.SetUp();

                                Selector.ShowDialog();

                                if (Selector.DialogResult != DialogResult.OK)
                                {
                                    return null;
                                }

                                cloudIndex = Selector.SelectedIndex;
                            }
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_EnvCloud_Index, cloudIndex));
                            break;
                        }
                    // These four environment types always return null here, so this method never
                    // produces values for them.
                    case EnumActionType.EAT_EnvLight:               // 环境--光照
                    case EnumActionType.EAT_EnvFog:                 // 环境--雾
                    case EnumActionType.EAT_EnvLensFlare_Sun:       // 环境--太阳光晕光斑
                    case EnumActionType.EAT_EnvLensFlare_Moon:      // 环境--月亮光晕光斑
                    {
                        return null;
                    }
                    case EnumActionType.EAT_EnvIndirectLightVolume: // 环境--间接光
                    {
                        szActionName = szActionText + "_间接光";
                        break;
                    }
                    case EnumActionType.EAT_GlobalSFX:              // 播放全局特效
                        {
                            // The browser is limited to SFX and PSS resources and loads the three
                            // official effect packs, in a fixed order, before InitResourceBrower
                            // runs.
                            using (ResourceBrower resourceBrower = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir))
                            {
                                resourceBrower.EnableResource[(int)ResourceType.ERT_SFX] = true;
                                resourceBrower.EnableResource[(int)ResourceType.ERT_PSS] = true;
                                KResourcePack resourcePack_Official_1 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\HD特效");
                                KResourcePack resourcePack_Official_2 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效");
                                KResourcePack resourcePack_Official_3 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\新特效");
                                resourceBrower.AddPack(resourcePack_Official_1, true);
                                resourceBrower.AddPack(resourcePack_Official_2, true);
                                resourceBrower.AddPack(resourcePack_Official_3, true);
                                resourceBrower.InitResourceBrower();
                                if (resourceBrower.ShowDialog() != DialogResult.OK)
                                {
                                    return null;
                                }
                                // The selected resource's path is stored as the effect ID.
                                listValue.Add(new KValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID, resourceBrower.SelectedResource.Path));
                                float fActionLength = CommandHelper.GetSFXLength(resourceBrower.SelectedResource.Path);
                                // Only a positive length is converted to frames and stored as the
                                // action length. For zero or a negative value the effect length is
                                // stored as 0 and no EPT_ActionLength is added.
                                if (fActionLength > 0.0f)
                                {
                                    float fActionFrameLength = Helper.GetFrameFromTime(fActionLength, PlotDataManager.Instance.PlotData.FrameRate);
                                    listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, fActionFrameLength));
                                    listValue.Add(new KValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXLength, fActionLength));
                                }
                                else
                                {
                                    listValue.Add(new KValue(EnumPropertyType.EPT_Action_GlobalSFX_SFXLength, 0.0f));
                                }
                            }
                            break;
                        }
                    // Screen effects use the same browser setup as the global effect case but
                    // store no length. Position and alpha start at fixed defaults of 100, 100 and
                    // 1.
                    case EnumActionType.EAT_ScreenSFX:              // 播放局部特效
                    case EnumActionType.EAT_ScreenSFXQTE:           // 播放局部特效QTE
                    {
                        using (ResourceBrower resourceBrower = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir))
                        {
                            resourceBrower.EnableResource[(int)ResourceType.ERT_SFX] = true;
                            resourceBrower.EnableResource[(int)ResourceType.ERT_PSS] = true;
                            KResourcePack resourcePack_Official_1 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\HD特效");
                            KResourcePack resourcePack_Official_2 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效");
                            KResourcePack resourcePack_Official_3 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\新特效");
                            resourceBrower.AddPack(resourcePack_Official_1, true);
                            resourceBrower.AddPack(resourcePack_Official_2, true);
                            resourceBrower.AddPack(resourcePack_Official_3, true);

                            resourceBrower.InitResourceBrower();
                            if (resourceBrower.ShowDialog() != DialogResult.OK)
                            {
                                return null;
                            }
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName, resourceBrower.SelectedResource.Path));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_ScreenSFX_X, 100.0f));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_ScreenSFX_Y, 100.0f));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_ScreenSFX_Alpha, 1.0f));
                        }
                        break;
                    }
                    case EnumActionType.EAT_Material:                       // 材质参数
                    {
                        // The second argument is true for material parameters and false for
                        // EAT_MatSubsetVisible below. Both calls go through the same material
                        // dialog.
                        if (ActionDialog.ShowMaterialDialog(tag.elementID, true, ref listValue, ref szActionName) == false)
                        {
                            return null;
                        }
                        break;
                    }
                    case EnumActionType.EAT_MatSubsetVisible:               // 模型子物件显隐
                    {
                        if (ActionDialog.ShowMaterialDialog(tag.elementID, false, ref listValue, ref szActionName) == false)
                        {
                            return null;
                        }
                        break;
                    }
                    case EnumActionType.EAT_MatTexture:                      // 子物件部分贴图
                    {
                        if (ActionDialog.ShowMaterialTextureDialog(tag.elementID, ref listValue, ref szActionName) == false)
                        {
                            return null;
                        }
                        break;
                    }
                    case EnumActionType.EAT_CameraBind:                     // 镜头绑定
                    {
                        if (ActionDialog.ShowCameraBindDialog(tag.elementID, ref listValue, ref szActionName) == false)
                        {
                            return null;
                        }
                        break;
                    }
                    case EnumActionType.EAT_LookAt:                         // 注目
                    {
                        // Look-at and full-body IK build the same panel and call it the same way.
                        // DoModel fills the values and the name through ref.
                        ActorLookAtPanel panel = new ActorLookAtPanel();
                        if (!panel.DoModel(tag.elementID, ref listValue, ref szActionName))
                        {
                            return null;
                        }
                        break;
                    }
                    case EnumActionType.EAT_FullBodyIK:                     // 全身IK
                    {
                        ActorLookAtPanel panel = new ActorLookAtPanel();
                        if (!panel.DoModel(tag.elementID, ref listValue, ref szActionName))
                        {
                            return null;
                        }
                        break;
                    }
                    case EnumActionType.EAT_SeasonTime:                     // 开关真实系统
                    {
                        // This case needs no dialog. It stores an enable flag of true and a fixed
                        // name that carries no type prefix.
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_SeasonTime_Enable, true));
                        szActionName = "SeasonTime";
                        break;
                    }
                    case EnumActionType.EAT_RCEffect:                       // 后处理效果
                    {
                        using (RCAttributeActionSelectedDialog actionSelecteDlg = new RCAttributeActionSelectedDialog())
                        {
                            // The dialog runs in single-selection mode, so every query below reads
                            // selection 0.
                            actionSelecteDlg.SingleSelectionMode = true;
                            if (actionSelecteDlg.ShowDialog() != DialogResult.OK)
                            {
                                return null;
                            }

                            int propertyIndex = actionSelecteDlg.GetSelectedRCAttributeIndex(0);
                            // For example, a property type of 475 is stored as 5.
                            int propertyType = actionSelecteDlg.GetSelectedRCAttributePropertyType(0) -
                                               470; //470：index起始位置
                            bool isColor = actionSelecteDlg.IsColorSelectedRCAttributeProperty(0);
                            string rcEffectGuid = actionSelecteDlg.GetRCEffectGuid();
                            string rcEffectName = actionSelecteDlg.GetRCEffectName();

                            string propertyName = actionSelecteDlg.GetSelectedRCAttributeName(0);
                            // The selected attribute's name becomes the action name in place of
                            // the prefix.
                            szActionName = propertyName;

                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid,
                                                             rcEffectGuid));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, rcEffectName));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Index,
                                                             propertyIndex));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName,
                                                             propertyName));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_IsColor, isColor));
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID,
                                                             propertyType));
                        }
                        break;
                    }
                    case EnumActionType.EAT_RCEffectGroup_DOF:      // 景深效果
                    {
                        // Each group case takes the effect that is currently active in
                        // GARLATIXAttributeOperator rather than asking the user to pick one.
                        string rcEffectGuid = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectGuid();
                        string rcEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid,
                                                         rcEffectGuid));
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, rcEffectName));
                        // Each group case stores only the GUID and name of the current effect,
                        // plus a fixed name. That name still goes through ActionTextAppendIndex in
                        // the tail.
                        szActionName = "RCEffectGroup-DOF";

                        break;
                    }
                    case EnumActionType.EAT_RCEffectGroup_DayNightCircle: // 昼夜效果
                    {
                        string rcEffectGuid = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectGuid();
                        string rcEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid,
                                                         rcEffectGuid));
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, rcEffectName));
                        szActionName = "RCEffectGroup-DayNightCircle";

                        break;
                    }
                    case EnumActionType.EAT_RCEffectGroup_ColorTuner:  // 颜色调节
                    {
                        string rcEffectGuid = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectGuid();
                        string rcEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid,
                                                         rcEffectGuid));
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, rcEffectName));
                        szActionName = "RCEffectGroup-ColorTuner";

                        break;
                    }
                    case EnumActionType.EAT_RCEffectGroup_UserCustom:  // 自定义效果

                    {
                        // The user-custom group stores the same two values here. Its chosen
                        // attribute names come separately from _GetActionAdditionValues.
                        string rcEffectGuid = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectGuid();
                        string rcEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid,
                                                         rcEffectGuid));
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, rcEffectName));
                        szActionName = "RCEffectGroup-UserCustom";

                        break;
                    }
                    case EnumActionType.EAT_RCEffectGroup_UnderWater:  // 水下效果
                    {
                        string rcEffectGuid = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectGuid();
                        string rcEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid,
                                                         rcEffectGuid));
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, rcEffectName));
                        szActionName = "RCEffectGroup-UnderWater";

                        break;
                    }
                    case EnumActionType.EAT_RCEffectGroup_GlobalIllumination:   // 全局光照
                    {
                        string rcEffectGuid = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectGuid();
                        string rcEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid,
                                                         rcEffectGuid));
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, rcEffectName));
                        szActionName = "RCEffectGroup-GlobalIllumination";

                        break;
                    }
                    case EnumActionType.EAT_AutoMove:                       // 自动移动
                        {
                            szActionName = szActionText + "_自动移动";
                            break;
                        }
                    case EnumActionType.EAT_Filter:                         // 滤镜
                        {
                            // The filter form is checked for DialogResult.Yes, not OK. Any other
                            // result keeps index 0, and the action is still created.
                            int filterIndex = 0;
                            using (FilterSelectionForm fm = new FilterSelectionForm())
                            {
                                if (fm.ShowDialog() == DialogResult.Yes)
                                {
                                    filterIndex = fm.FilterIndex;
                                }
                            }

                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_Filter_FilterIndex, filterIndex));

                            szActionName = szActionText + "_滤镜";

                            break;
                        }
                    case EnumActionType.EAT_RealSys_AutoStarTrails: // 实景自动流星轨迹效果
                        {
                            // This fixed name replaces the prefix entirely.
                            szActionName = "RealSys-AutoStarTrails";
                            break;
                        }
                    //part4 scene edit
                    case EnumActionType.EAT_MetaFacePoseAnimation:
                        {
                            szActionName = szActionText + "_MetaPoseAni";
                            break;
                        }
                    
                    #endregion
                }

                // Every successful path ends here. The name is passed through
                // ActionTextAppendIndex together with the element ID, and the result becomes the
                // EPT_TEXT property. The start frame is appended last.
                szActionName = Helper.ActionTextAppendIndex(szActionName, tag.elementID);
                listValue.Add(new KValue(EnumPropertyType.EPT_TEXT, szActionName));
                //增加帧起点
                listValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nFrame));

                return listValue;
            }
            catch (Exception ex)
            {
                // The message includes the stack trace. Null is returned, so the caller sees the
                // same result as a cancelled dialog.
                MessageBox.Show(string.Empty + "AnimationControl::_GetActionValues :" + ex.Message + "\n" + ex.StackTrace);
                return null;
            }
        }
        /// <summary>
        /// Returns extra values for a new action. The list is empty for every type except
        /// EAT_RCEffectGroup_UserCustom, which gets the chosen attribute names. It returns null for
        /// a null group or a cancelled dialog. Unlike _GetActionValues, nothing here is wrapped in
        /// try/catch.
        /// </summary>
        private List<object> _GetActionAdditionValues(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, int nFrame)
        {
            List<object> listAdditionValue = new List<object>();
            if (sequenceGroupElement == null)
            {
                return null;
            }

            if (actionType == EnumActionType.EAT_RCEffectGroup_UserCustom)
            {
                using (RCAttributeActionSelectedDialog actionSelecteDlg = new RCAttributeActionSelectedDialog())
                {
                    // Multi-selection mode lets the user choose several attributes.
                    actionSelecteDlg.SingleSelectionMode = false;
                    if (actionSelecteDlg.ShowDialog() != DialogResult.OK)
                    {
                        return null;
                    }

                    int index = 0;
                    var selectionCount = actionSelecteDlg.GetSelectionCount();
                    // Names are added in selection order, from 0 to the selection count minus 1.
                    // An OK with nothing selected gives an empty list rather than null.
                    for (index = 0; index < selectionCount; index++)
                    {
                        listAdditionValue.Add(actionSelecteDlg.GetSelectedRCAttributeName(index));
                    }
                }
            }

            return listAdditionValue;
        }
        /// <summary>
        /// Takes the element ID from the group's ElementTag and delegates to _AddAction. A null
        /// group is ignored silently, and any exception, such as a bad cast of Data, is shown in a
        /// message box.
        /// </summary>
        public void _AddActionToElement(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, 
            List<KValue> listValues, List<object> listAdditionValues, Guid actionGroupGuid)
        {
            try
            {
                if (sequenceGroupElement == null)
                {
                    return;
                }

                ElementTag tag = (ElementTag)sequenceGroupElement.Data;

                _AddAction(tag.elementID, actionType, listValues, listAdditionValues, actionGroupGuid);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AnimationControl::_AddActionToElement :" + ex.Message);
            }
        }
        /// <summary>
        /// Stores a new action on the element through PlotDataManager, opens a face editor for the
        /// three face-animation types, and then broadcasts ActionSelected for the new action to all
        /// views. Exceptions are reported in a message box and stop the remaining steps.
        /// </summary>
        public void _AddAction(uint uElementID, EnumActionType actionType,
            List<KValue> listValues, List<object> listAdditionValues, Guid actionGroupGuid)
        {
            try
            {
                KAction newAction = null;
                // uint.MaxValue is treated as "no element", and the method returns without adding
                // anything.
                if (uElementID == uint.MaxValue)
                {
                    return;
                }

                // This control is passed as the view that triggers the change. The other three
                // arguments are fixed flags.
                newAction = PlotDataManager.Instance.AddAction(uElementID, actionType, listValues, listAdditionValues, actionGroupGuid, false, this, true);

                // EAT_FaceLiftAnimation and EAT_MetaFaceAnimation have no case in
                // _GetActionValues, so their lists carry only the name and start frame. Their
                // details are edited in these forms after the action exists.
                if (actionType == EnumActionType.EAT_FaceLiftAnimation)//表情动画
                {
                    KElement theEditingElement = PlotDataManager.Instance.GetElement(uElementID);
                    ShowFaceLiftForm(theEditingElement, newAction);
                }

                //part4 scene edit
                if (actionType == EnumActionType.EAT_MetaFaceAnimation)//表情动画
                {
                    KElement theEditingElement = PlotDataManager.Instance.GetElement(uElementID);
                    ShowMetaFaceForm(theEditingElement, newAction);
                }
                // The meta pose type does have a case above, which names it "_MetaPoseAni". Its
                // pose form opens here on the stored action.
                if (actionType == EnumActionType.EAT_MetaFacePoseAnimation)//表情动画
                {
                    KElement theEditingElement = PlotDataManager.Instance.GetElement(uElementID);
                    ShowMetaFacePoseForm(theEditingElement, newAction);
                }

                // The selection broadcast runs after any face form opens, so views receive the
                // action once that step is done.
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, newAction, null);

            }
            catch (Exception ex)
            {
                // Unlike _GetActionValues, this message omits the stack trace.
                MessageBox.Show("AnimationControl::_AddAction :" + ex.Message);
            }
        }
    }
}
