/*
 * Receives native events from the movie engine, unpacks each into a KEventArg and turns it into
 * edits or view updates on the plot data. OnReceive switches on the event ID and hands off to one
 * handler per event. Each handler reads its payload from the raw pbyBuffer, using the counts and
 * flags carried in nTag, nTag2 and nInstanceType, then calls PlotDataManager to change objects,
 * actions, editor state or the time shaft, or to broadcast to all views. Handlers that may change
 * several values wrap the work in a KHistoryManager group, and every handler shows any caught
 * exception in a message box. The two selection lists are fields that are reused across events.
 */
using System;
using ResourcePack;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using MovieEditor.TimeLine;
using MovieEditor.History;

using System.IO;

namespace MovieEditor.DataLayer
{
    internal class KPlotEventReceiver : MovieEngineCLR.KGEventReceiverCLR
    {
        /// <summary>
        /// Data layer given at construction; used to look up objects by engine ID and passed as the
        /// first argument to several PlotDataManager calls.
        /// </summary>
        private PlotDataLayer m_DataLayer;

        /// <summary>
        /// Element IDs of the current object selection; cleared and refilled by each selection
        /// event, and handed to views by reference.
        /// </summary>
        private List<uint> m_listSelectElements = new List<uint>();

        /// <summary>
        /// Bone IDs of the current bone selection; cleared and refilled the same way, and also
        /// handed out by reference.
        /// </summary>
        private List<uint> m_listSelectBoneIDs = new List<uint>();

        public KPlotEventReceiver(PlotDataLayer dataLayer)
        {
            this.m_DataLayer = dataLayer;
        }

        /// <summary>
        /// Copies the native event header at pArg into a managed KEventArg, then dispatches on
        /// nEventId. IDs with no case, including values not defined in EnumEventID, fall to default
        /// and are ignored. pArg must point to memory laid out as a KEventArg.
        /// </summary>
        public override void OnReceive(IntPtr pArg)
        {
            KEventArg arg = (KEventArg)Marshal.PtrToStructure(pArg, typeof(KEventArg));
            switch ((EnumEventID)(arg.nEventId))
            {
                case EnumEventID.EEID_Object_Add:
                    OnObjectAdd(arg);
                    break;
                case EnumEventID.EEID_Object_LoadModelFinished:
                    this.OnObjectModelLoadFinished(arg);
                    break;
                case EnumEventID.EEID_ObjectTrack_Add:
                    OnObjectTrackAdd(arg);
                    break;
                case EnumEventID.EEID_TrackPoint_Changed:
                    OnTrackPointChange(arg);
                    break;
                case EnumEventID.EEID_Action_AniLengthChanged:
                    OnActionAniLengthChanged(arg);
                    break;
                case EnumEventID.EEID_Action_ActionLengthChanged:
                    OnActionLengthChanged(arg);
                    break;
                case EnumEventID.EEID_Action_ValueChanged:
                    OnActionValueChanged(arg);
                    break;
                case EnumEventID.EEID_Delete_Objects:
                    OnDeleteObjects(arg);
                    break;
                case EnumEventID.EEID_Tracks_ValueChange:
                    OnTrackValueChange(arg);
                    break;
                case EnumEventID.EEID_Translation_Objects:
                    this.OnTranslationObjects(arg);
                    break;
                case EnumEventID.EEID_Selected_Objects:
                    this.OnSelectedObjects(arg);
                    break;
                case EnumEventID.EEID_Selected_Bones:
                    OnSelectedBones(arg);
                    break;
                case EnumEventID.EEID_Plot_TheEnd:
                    this.OnPlotTheEnd(arg);
                    break;
                case EnumEventID.EEID_Plot_FrameMove:
                    this.OnPlotFrameMove(arg);
                    break;
                case EnumEventID.EEID_Translation_Bones:
                    OnTranslationBones(arg);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a new element for an object the engine has just placed. pbyBuffer holds its
        /// RTS_Movie transform, nTag its EnumObjectType, nPropertyType and nPropertyID select a
        /// resource, and nTag2 feeds actor material data. Only nInstanceType 0 with a valid object
        /// type is handled; anything else does nothing beyond opening and closing an empty history
        /// group.
        /// </summary>
        private void OnObjectAdd(KEventArg e)
        {
            // The history group is closed at the end of the method. EndGroup sits after the catch,
            // so it still runs when an exception is caught here.
            KHistoryManager.Instance.BeginGroup("添加对象");
            try
            {
                KTRSValue TRS = new KTRSValue();
                // This transform is stored as EPT_Object_Trans below, while InitTrans and
                // LocalTrans each receive their own clone of it.
                TRS.TRS = (RTS_Movie)Marshal.PtrToStructure(e.pbyBuffer, typeof(RTS_Movie));
                if (e.nInstanceType == 0)
                {
                    EnumObjectType eObjType = (EnumObjectType)e.nTag;
                    if (Helper.IsValidObjectType(eObjType))
                    {
                        string strResourceName = string.Empty;
                        string strDefaultObjectName = string.Empty;
                        // Default names end with the current element ID padded to three digits: 7
                        // gives "007", while 1234 stays "1234".
                        string strCurIndex = PlotDataManager.Instance.PlotData.CurElementID.ToString("D3");
                        // Each case picks a resource path and a default display name whose prefix
                        // follows the UI culture. Data track, material volume, fluid and rag
                        // objects keep an empty resource name, and the default case leaves both
                        // strings empty.
                        switch (eObjType)
                        {
                            case EnumObjectType.MOT_ACTOR:
                                {
                                    // If the resource lookup finds nothing, the last drag path is
                                    // used instead. The name uses the file name without extension:
                                    // resource "x/hero.mesh" at index 7 gives "Actor_hero_007" in
                                    // the English UI.
                                    KResourceInfo resource = ResourceHelper.Instance.GetResource((ResourceType)e.nPropertyType, (int)e.nPropertyID);
                                    if (resource != null)
                                    {
                                        strResourceName = resource.Path;
                                    }
                                    else
                                    {
                                        strResourceName = EditorLayer.m_strLastDragDataPath;
                                    }

                                    strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "演员_" : "Actor_") + Path.GetFileNameWithoutExtension(strResourceName) + "_" + strCurIndex;
                                    break;
                                }			
                            case EnumObjectType.MOT_CAMERA:
                                {
                                    strResourceName = @"data\editor\MovieModel\Camera.Mesh";
                                    strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "摄像机_" : "Camera_") + strCurIndex;
                                    break;
                                }

                            case EnumObjectType.MOT_GLOBAL:
                                strResourceName = @"data\editor\MovieModel\Global.Mesh";
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "屏幕特效_" : "ScreenSFX_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_PLAYER:
                                strResourceName = ResourceHelper.Instance.GetResource((ResourceType)e.nPropertyType, (int)e.nPropertyID).Path;
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "主角_" : "Player_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_STATUS:
                                strResourceName = ResourceHelper.Instance.GetResource((ResourceType)e.nPropertyType, (int)e.nPropertyID).Path;
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "状态物体_" : "Status_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_GROUP:
                                // Group objects use a fixed mesh under the startup path, converted
                                // to a path relative to the working directory.
                                strResourceName = EditorLayer.StartupPath + @"data\source\doodad\通用\路标\xwj_战旗001.mesh";
                                strResourceName = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strResourceName);
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "组_" : "Group_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_POINTLIGHT:
                                strResourceName = "data/editor/MovieModel/PointLight.pss";
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "点光源_" : "PointLight_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_DIRECTIONALLIGHT:
                                strResourceName = "data/editor/MovieModel/DirectionalLight.pss";
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "方向光_" : "DirectionalLight_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_SPOTLIGHT:
                                strResourceName = "data/editor/MovieModel/SpotLight.pss";
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "聚光灯_" : "SpotLight_") + strCurIndex;
                                break;
                            case EnumObjectType.MOT_RECTLIGHT:
                                strResourceName = "data/editor/MovieModel/PointLight.pss";
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "矩形光源_" : "RectLight_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_MATERIAL:
                                strResourceName = ResourceHelper.Instance.GetResource((ResourceType)e.nPropertyType, (int)e.nPropertyID).Path;
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "材质_" : "Material_") + Path.GetFileNameWithoutExtension(strResourceName) + "_" + strCurIndex;
                                break;

                            case EnumObjectType.MOT_DECAL:
                                strResourceName = "data/editor/MovieModel/Decal.pss";
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "贴花_" : "Decal_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_DATATRACK:
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "轨迹_" : "Track_") + strCurIndex;
                                break;

                            case EnumObjectType.MOT_SCENENODE:
                                {
                                    KResourceInfo resource = ResourceHelper.Instance.GetResource((ResourceType)e.nPropertyType, (int)e.nPropertyID);
                                    if (resource != null)
                                    {
                                        strResourceName = resource.Path;
                                    }
                                    else
                                    {
                                        strResourceName = EditorLayer.m_strLastDragDataPath;
                                    }

                                    strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "房屋_" : "House_") + Path.GetFileNameWithoutExtension(strResourceName) + "_" + strCurIndex;
                                    break;
                                }

                            case EnumObjectType.MOT_FLEXEFFECT_FLUID:
                                // The fluid, rag and Wwise names use fixed prefixes that do not
                                // change with the UI culture.
                                strDefaultObjectName = "流体_" + strCurIndex;
                                break;

                            case EnumObjectType.MOT_FLEXEFFECT_RAG:
                                strDefaultObjectName = "碎屑_" + strCurIndex;
                                break;
                                
                            // Wwise
                            case EnumObjectType.MOT_WwiseObject:
                                strResourceName = "data/editor/sceneEditor/Icons/Sound.pss";
                                strDefaultObjectName = "Wwise_" + strCurIndex;
                                break;

                            case EnumObjectType.MOT_MATERIAL_VOLUME:
                                strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "体积雾_" : "MaterialVolume_") + strCurIndex;
                                break;

                            default:

                                break;
                        }

                        // Every object type gets these four base properties. InitTrans gets a
                        // clone, so it does not share the TRS instance stored as Trans.
                        List<KValue> listValue = new List<KValue>();
                        listValue.AddRange(new KValue[]{
                        new KValue(EnumPropertyType.EPT_RESOURCE_NAME ,strResourceName ),
                        new KValue(EnumPropertyType.EPT_TEXT, strDefaultObjectName),
                        new KValue(EnumPropertyType.EPT_Object_Trans, TRS),
                        new KValue(EnumPropertyType.EPT_Object_InitTrans, TRS.Clone())});

                        // Type-specific extras: actors get a material detail pair with X fixed at
                        // -1 and Y taken from nTag2, cameras get a target, and players get a body
                        // type of 1.
                        if (eObjType == EnumObjectType.MOT_ACTOR)
                        {
                            KIntVector2 material = new KIntVector2();
                            material.X = -1;
                            material.Y = e.nTag2;
                            listValue.Add(new KValue(EnumPropertyType.EPT_MovieActor_MaterialDetail, material));
                        }
                        else if (eObjType == EnumObjectType.MOT_CAMERA)
                        {
                            // The camera target starts offset by 100 on X and Z from the camera,
                            // so a camera at (0, 50, 0) gets a target at (100, 50, 100). The same
                            // Positon3D instance is passed for both the target and the initial
                            // target.
                            Positon3D camTargetTarn = new Positon3D();
                            camTargetTarn.X = TRS.TranX + 100f;
                            camTargetTarn.Y = TRS.TranY;
                            camTargetTarn.Z = TRS.TranZ + 100f;
                            listValue.AddRange(new KValue[]{
                            new KValue(EnumPropertyType.EPT_Object_CameraTarget_Trans, camTargetTarn),
                            new KValue(EnumPropertyType.EPT_Object_CameraTarget_InitTrans, camTargetTarn),});

                        }
                        else if (eObjType == EnumObjectType.MOT_PLAYER)
                        {
                            int nBodyType = 1;
                            listValue.AddRange(
                                new KValue[]{
                                    new KValue(EnumPropertyType.EPT_MoviePlayer_BodyType, nBodyType)
                                }
                            );
                        }
                        // Element and object IDs start as UInt32.MaxValue, the same value
                        // ObjectParam's field initializers use, and the action list starts empty.
                        ObjectParam objParam = new ObjectParam(UInt32.MaxValue, UInt32.MaxValue, eObjType, strResourceName, listValue, new List<ActionParam>());
                        // When AddNewElement returns null, neither the placement element ID nor
                        // the local transform is set.
                        KElement newElement = PlotDataManager.Instance.AddNewElement(objParam, null);
                        if (newElement != null)
                        {
                            PlacementHelper.s_uElementID = newElement.ID;
                            // Records the new element ID for PlacementHelper, then sets the local
                            // transform from another clone of the placed TRS.
                            PlotDataManager.Instance.ChangeObjectValue(this, newElement.MovieObject, EnumPropertyType.EPT_Object_LocalTrans, TRS.Clone(), true, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnActorAdded :" + ex.Message);
            }

            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Tells all views that an object model has finished loading; the event payload is not
        /// read.
        /// </summary>
        private void OnObjectModelLoadFinished(KEventArg e)
        {
            try
            {
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ObjectLoadModelFinished, null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnObjectModelLoadFinished :" + ex.Message);
            }
        }

        /// <summary>
        /// 轨迹创建完成,添加物件
        /// </summary>
        void OnObjectTrackAdd(KEventArg e)
        {
            KHistoryManager.Instance.BeginGroup("创建路径");
            try
            {
                // The track type comes from CreateTrack's static state, not from the event. The
                // event supplies only the transform in pbyBuffer and the instance ID that is
                // passed on to CreateTrackRealize.
                EnumDataTrackType eTrackType = CreateTrack.m_TrackType;
                KTRSValue TRS = new KTRSValue();
                TRS.TRS = (RTS_Movie)Marshal.PtrToStructure(e.pbyBuffer, typeof(RTS_Movie));

                //轨迹默认资源名
                string strResourceName = string.Empty;
                //轨迹默认名称
                string strDefaultObjectName = string.Empty;

                string strCurIndex = PlotDataManager.Instance.PlotData.CurElementID.ToString("D3");

                // Only base tracks leave CreateTrack.NeedCreateElement untouched; circle, arc,
                // EDTT_PHLYON and helix set it to true. A type outside these five gets an empty
                // name.
                switch (eTrackType)
                {
                    case EnumDataTrackType.EDTT_BASE:
                        strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "轨迹_" : "Track_") + strCurIndex;
                        break;
                    case EnumDataTrackType.EDTT_CIRCLE:
                        strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "圆_" : "Circle_") + strCurIndex;
                        CreateTrack.NeedCreateElement = true;
                        break;
                    case EnumDataTrackType.EDTT_ARC:
                        strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "弧线_" : "Arc_") + strCurIndex;
                        CreateTrack.NeedCreateElement = true;
                        break;
                    case EnumDataTrackType.EDTT_PHLYON:
                        strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "多边形_" : "PHLYON_") + strCurIndex;
                        CreateTrack.NeedCreateElement = true;
                        break;
                    case EnumDataTrackType.EDTT_HELIX:
                        strDefaultObjectName = (EditorLayer.m_bIsCurrentUICultureChinese ? "螺旋线_" : "HELIX_") + strCurIndex;
                        CreateTrack.NeedCreateElement = true;
                        break;
                }

                // The resource name stays empty for tracks. The shape parameters start at fixed
                // defaults: 8 control points, start radian 0, radius 1000, clockwise flag false,
                // arc length 3.1415925 and end radius ratio 0.5, followed by the track type
                // itself.
                List<KValue> listValue = new List<KValue>();
                listValue.AddRange(new KValue[]{
                    new KValue(EnumPropertyType.EPT_RESOURCE_NAME, strResourceName),
                    new KValue(EnumPropertyType.EPT_TEXT, strDefaultObjectName),
                    new KValue(EnumPropertyType.EPT_Object_Trans,TRS),
                    new KValue(EnumPropertyType.EPT_Object_InitTrans,TRS.Clone()),
                    new KValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum,(int)8),
                    new KValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian,(int)0),
                    new KValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius,(float)1000),
                    new KValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise,(bool)false),
                    new KValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength,3.1415925f),
                    new KValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio,(float)0.5),
                    new KValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType,eTrackType),
                });
                // The track is built in CreateTrack.CreateTrackRealize, which runs inside the
                // history group opened above.
                CreateTrack.Instance.CreateTrackRealize(eTrackType, listValue, TRS, e.nInstanceID);
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnActorRemove :" + ex.Message);
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Removes the elements for a batch of engine object IDs. nTag is the count and pbyBuffer
        /// holds that many Int32 IDs. All removals share one history group, and a count of 0
        /// removes nothing.
        /// </summary>
        private void OnDeleteObjects(KEventArg e)
        {
            KHistoryManager.Instance.BeginGroup("删除物件");
            try
            {
                Int32 nLen = e.nTag;
                Int32[] objIDs = new Int32[nLen];
                Marshal.Copy(e.pbyBuffer, objIDs, 0, nLen);

                for (Int32 i = 0; i < nLen; i++)
                {
                    // IDs arrive as Int32 and are reinterpreted as UInt32 for the lookup.
                    UInt32 objId = (UInt32)objIDs[i];
                    PlotDataManager.Instance.RemoveElementByObjectId(objId, this.m_DataLayer, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnActorRemove :" + ex.Message);
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Handles a single track whose key points changed in the engine. It reads the current
        /// EPT_Data_Track_KeyPoint value back from the engine and passes it to ChangeObjectValue,
        /// without a history group. Instance IDs with no object are ignored.
        /// </summary>
        private void OnTrackPointChange(KEventArg e)
        {
            try
            {
                KObject obj = m_DataLayer.GetObject(e.nInstanceID);
                if (obj == null)
                    return;
                KTrack _KTrack = (KTrack)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, 0);
                PlotDataManager.Instance.ChangeObjectValue(this.m_DataLayer, obj.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, _KTrack, true, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnTrackPointChange :" + ex.Message);
            }
        }

        /// <summary>
        /// Batch form of OnTrackPointChange: pbyBuffer holds nTag Int32 track IDs. Each track's key
        /// points are re-read from the engine and set again, all inside one history group; IDs with
        /// no object are skipped.
        /// </summary>
        private void OnTrackValueChange(KEventArg e)
        {
            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                Int32 nLen = e.nTag;
                Int32[] tracIDs = new Int32[nLen];
                Marshal.Copy(e.pbyBuffer, tracIDs, 0, nLen);

                for (Int32 i = 0; i < nLen; i++)
                {
                    UInt32 trackId = (UInt32)tracIDs[i];
                    KObject obj = m_DataLayer.GetObject(trackId);
                    if (obj == null)
                        continue;
                    KTrack _KTrack = (KTrack)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, 0);
                    PlotDataManager.Instance.ChangeObjectValue(this.m_DataLayer, obj.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, _KTrack, true, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnTrackValueChange :" + ex.Message);
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Accepts only action instances carrying EPT_Action_Animation_AniLength; any other
        /// combination is ignored. The payload is a single float, forwarded as the new animation
        /// length of action nInstanceID.
        /// </summary>
        private void OnActionAniLengthChanged(KEventArg e)
        {
            if (e.nInstanceType == (int)EnumInstanceType.EIT_Action)
            {
                if ((EnumPropertyType)e.nPropertyType == EnumPropertyType.EPT_Action_Animation_AniLength)
                {
                    Single[] values = new Single[1];
                    Marshal.Copy(e.pbyBuffer, values, 0, 1);

                    Single fValue = values[0];
                    PlotDataManager.Instance.ChangeActionValue(this.m_DataLayer, e.nInstanceID, EnumPropertyType.EPT_Action_Animation_AniLength, fValue, false, false, true);
                }
            }
        } 
        /// <summary>
        /// Same shape as OnActionAniLengthChanged, but for EPT_ActionLength, and it passes the same
        /// flag arguments to ChangeActionValue.
        /// </summary>
        private void OnActionLengthChanged(KEventArg e)
        {
            if (e.nInstanceType == (int)EnumInstanceType.EIT_Action)
            {
                if ((EnumPropertyType)e.nPropertyType == EnumPropertyType.EPT_ActionLength)
                {
                    Single[] values = new Single[1];
                    Marshal.Copy(e.pbyBuffer, values, 0, 1);

                    Single fValue = values[0];
                    PlotDataManager.Instance.ChangeActionValue(this.m_DataLayer, e.nInstanceID, EnumPropertyType.EPT_ActionLength, fValue, false, false, true);
                }
            }
        } 


        /// <summary>
        /// Handles action property changes pushed from the engine. Only action instances with the
        /// three property types below are handled; every other property is ignored. Payloads are
        /// unpacked through AtlDataHelper, sized by nBufferLength.
        /// </summary>
        private void OnActionValueChanged(KEventArg e)
        {
            if (e.nInstanceType == (int)EnumInstanceType.EIT_Action)
            {
                EnumPropertyType propType = (EnumPropertyType)e.nPropertyType;
                switch (propType)
                {
                    case EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish:
                        {
                            Int32 nIsBreak = 0;
                            Int32 nDataSize = e.nBufferLength;
                            AtlDataHelper dh = new AtlDataHelper(e.pbyBuffer, nDataSize);

                            // The flag arrives as an Int32 and any nonzero value becomes true: 2
                            // gives true, 0 gives false.
                            dh.CopyTo(out nIsBreak);

                            PlotDataManager.Instance.ChangeActionValue(this.m_DataLayer, e.nInstanceID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, (nIsBreak == 0 ? false : true), true, false, false);
                        }
                        break;
                    // Both offset properties carry an RTS_Movie payload. It is wrapped in a
                    // KTRSValue and forwarded under the property type the event named, so one path
                    // serves both.
                    case EnumPropertyType.EPT_Action_Track_Offset:
                    case EnumPropertyType.EPT_Action_CameraTrack_Offset:
                        {
                            RTS_Movie xoffset = new RTS_Movie();
                            KTRSValue ktrs = new KTRSValue();
                            AtlDataHelper dh = new AtlDataHelper(e.pbyBuffer, e.nBufferLength);

                            dh.CopyTo(out xoffset);
                            ktrs.TRS = xoffset;

                            PlotDataManager.Instance.ChangeActionValue(this.m_DataLayer, e.nInstanceID, (EnumPropertyType)e.nPropertyType, ktrs, true, true, false);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Applies engine-side moves of several objects. pbyBuffer holds nTag + nTag2 records, each
        /// laid out as an Int32 object ID, an Int32 flag and an RTS_Movie. For example, nTag 1 and
        /// nTag2 2 mean three records, each 8 bytes plus the size of RTS_Movie. All changes share
        /// one history group.
        /// </summary>
        private void OnTranslationObjects(KEventArg e)
        {
            KHistoryManager.Instance.BeginGroup("改变坐标");
            try
            {
                IntPtr pBuffer = e.pbyBuffer;
                Int32 nTransTag1ObjectCount = e.nTag;
                Int32 nTransTag2ObjectCount = e.nTag2;

                // The flag inside each record decides how its transform is applied, not the
                // record's position; the two counts are only summed to get the loop bound.
                for (Int32 i = 0; i < (nTransTag1ObjectCount + nTransTag2ObjectCount); i++)
                {
                    Int32[] objIDs = new Int32[2];
                    Marshal.Copy(pBuffer, objIDs, 0, 2);
                    // The pointer is advanced past each field as it is read, before the object
                    // lookup, so skipping an unknown object still leaves it at the start of the
                    // next record.
                    pBuffer = IntPtr.Add(pBuffer, 2 * sizeof(UInt32));

                    UInt32 objId = (UInt32)objIDs[0];
                    Boolean isTag1 = objIDs[1] == 0 ? false : true;

                    KTRSValue TRS = new KTRSValue();
                    TRS.TRS = (RTS_Movie)Marshal.PtrToStructure(pBuffer, typeof(RTS_Movie));
                    pBuffer = IntPtr.Add(pBuffer, Marshal.SizeOf(typeof(RTS_Movie)));
                    KObject obj = m_DataLayer.GetObject(objId);

                    if (obj == null)
                        continue;

                    // A nonzero flag sets EPT_Object_LocalTrans and a zero flag sets
                    // EPT_Object_Trans. The last ChangeObjectValue argument also differs between
                    // the two calls.
                    if (isTag1)
                    {
                        PlotDataManager.Instance.ChangeObjectValue(null, objId, EnumPropertyType.EPT_Object_LocalTrans, TRS, true, false);
                    }
                    else
                    {
                        PlotDataManager.Instance.ChangeObjectValue(null, objId, EnumPropertyType.EPT_Object_Trans, TRS, true, true);
                    }

                    // With SynInitTran on, the initial transform follows the move: the local
                    // transform is read back from the engine after the change, and a clone of it
                    // is stored as EPT_Object_InitTrans.
                    if (EditorConfig.Instance.SynInitTran)
                    {
                        TRS = (KTRSValue)CommandHelper.GetObjectProperty(objId, EnumPropertyType.EPT_Object_LocalTrans, 0);
                        PlotDataManager.Instance.ChangeObjectValue(null, objId, EnumPropertyType.EPT_Object_InitTrans, TRS.Clone(), true, true);
                    }

                    // Cameras also re-read their target transform from the engine and store it,
                    // and with SynInitTran they copy it to the initial target as well. The target
                    // call passes m_DataLayer as the first argument, where the other calls here
                    // pass null.
                    if (obj.Type == EnumObjectType.MOT_CAMERA)
                    {
                        //相机目标点
                        Object camTarget = CommandHelper.GetObjectProperty(objId, EnumPropertyType.EPT_Object_CameraTarget_Trans, 0);
                        PlotDataManager.Instance.ChangeObjectValue(m_DataLayer, objId, EnumPropertyType.EPT_Object_CameraTarget_Trans, camTarget, true, true);
                        if (EditorConfig.Instance.SynInitTran)
                        {
                            PlotDataManager.Instance.ChangeObjectValue(null, objId, EnumPropertyType.EPT_Object_CameraTarget_InitTrans, camTarget, true, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnTranslationObjects :" + ex.Message);
            }

            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Turns an engine object selection into an element selection. pbyBuffer holds nTag Int32
        /// object IDs, which are mapped to element IDs; objects without an element are dropped, and
        /// the result is broadcast as ElementsSelected. A count of 0 broadcasts an empty selection,
        /// and non-object instance types are ignored.
        /// </summary>
        private void OnSelectedObjects(KEventArg e)
        {
            try
            {
                if (e.nInstanceType != (int)EnumInstanceType.EIT_Object)
                    return;

                m_listSelectElements.Clear();
                Int32 nLen = e.nTag;
                if (nLen > 0)
                {
                    List<UInt32> listObjID = new List<UInt32>();
                    Int32[] objIDs = new Int32[nLen];
                    Marshal.Copy(e.pbyBuffer, objIDs, 0, nLen);
                    for (Int32 i = 0; i < nLen; i++)
                    {
                        UInt32 objId = (UInt32)objIDs[i];
                        var value = PlotDataManager.Instance.PlotData.GetElementByObjectId(objId);
                        if (value != null)
                        {
                            m_listSelectElements.Add(value.ID);
                        }
                    }
                }
                // The param holds m_listSelectElements itself, not a copy, so a view that keeps it
                // sees its contents replaced on the next selection event.
                ElementsSelectedParam param = new ElementsSelectedParam(m_listSelectElements);
                PlotEventArg arg = new PlotEventArg(ViewEventId.ElementsSelected, param);
                PlotDataManager.Instance.UpdateAllView(null, arg);
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnSelectedObjects :" + ex.Message);
            }
        }

        /// <summary>
        /// Works like OnSelectedObjects, but the IDs are kept as bone IDs without any element
        /// lookup and are broadcast as BoneSelected.
        /// </summary>
        private void OnSelectedBones(KEventArg e)
        {
            try
            {
                if (e.nInstanceType != (int)EnumInstanceType.EIT_Object)
                    return;

                m_listSelectBoneIDs.Clear();
                Int32 nLen = e.nTag;
                if (nLen > 0)
                {
                    List<UInt32> listObjID = new List<UInt32>();
                    Int32[] objIDs = new Int32[nLen];
                    Marshal.Copy(e.pbyBuffer, objIDs, 0, nLen);
                    for (Int32 i = 0; i < nLen; i++)
                    {
                        UInt32 objId = (UInt32)objIDs[i];
                        m_listSelectBoneIDs.Add(objId);
                    }
                }
                ElementsSelectedParam param = new ElementsSelectedParam(m_listSelectBoneIDs);
                PlotEventArg arg = new PlotEventArg(ViewEventId.BoneSelected, param);
                PlotDataManager.Instance.UpdateAllView(null, arg);
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnSelectedBones :" + ex.Message);
            }
        }

        /// <summary>
        /// Playback reached the end (root instance only): if recording, the editor stops; in any
        /// other state it pauses.
        /// </summary>
        private void OnPlotTheEnd(KEventArg e)
        {
            try
            {
                if (e.nInstanceType != (int)EnumInstanceType.EIT_Root)
                    return;

                if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_REC)
                {
                    PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP, true);
                }
                else
                {
                    PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PAUSE, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnPlotTheEnd :" + ex.Message);
            }
        }

        /// <summary>
        /// Moves the time shaft to follow engine playback. nTag is the engine frame, shifted by
        /// StartFrame to get the ruler position: frame 25 with StartFrame 10 gives ruler position
        /// 15. Only root instances are handled.
        /// </summary>
        private void OnPlotFrameMove(KEventArg e)
        {
            try
            {
                if (e.nInstanceType != (int)EnumInstanceType.EIT_Root)
                    return;

                Int32 nRulerPos = e.nTag - PlotDataManager.Instance.StartFrame;
                PlotDataManager.Instance.ChangeTimeShaft(null, nRulerPos, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnPlotFrameMove :" + ex.Message);
            }
        }

        /// <summary>
        /// Forwards a bone move to all views. pbyBuffer starts with an Int32 bone ID. With nTag 0,
        /// an RTS_Movie transform follows and is sent along with the ID; with nTag 1, only the ID
        /// is sent; any other nTag sends nothing.
        /// </summary>
        private void OnTranslationBones(KEventArg e)
        {
            try
            {
                IntPtr pBuffer = e.pbyBuffer;
                Int32[] objIDs = new Int32[1];
                Marshal.Copy(pBuffer, objIDs, 0, 1);
                pBuffer = IntPtr.Add(pBuffer, 1 * sizeof(Int32));
                UInt32 boneId = (UInt32)(objIDs[0]);

                if (e.nTag == 0)
                {
                    KTRSValue TRS = new KTRSValue();
                    TRS.TRS = (RTS_Movie)Marshal.PtrToStructure(pBuffer, typeof(RTS_Movie));
                    pBuffer = IntPtr.Add(pBuffer, Marshal.SizeOf(typeof(RTS_Movie)));
                    PlotEventArg arg = new PlotEventArg(ViewEventId.BoneChanged, boneId, TRS);
                    PlotDataManager.Instance.UpdateAllView(this, arg);
                }
                else if (e.nTag == 1)
                {
                    PlotEventArg arg = new PlotEventArg(ViewEventId.BoneChanged, boneId);
                    PlotDataManager.Instance.UpdateAllView(this, arg);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlotEventReceiver::OnTranslationBoens : " + ex.Message);
            }
        }

    }
}
