/*
 * Turns native engine notifications into changes on the plot data and on the editor views.
 * OnReceive copies the raw event argument into a managed struct, picks a handler by event id, and
 * each handler reads a count from nTag and ids, transforms or floats from the unmanaged pbyBuffer
 * before calling PlotDataManager. Handlers that touch several objects at once wrap their edits in
 * one KHistoryManager group, opened before the try block and closed after the catch, so the group
 * is closed even when a step fails. Most handlers catch errors and show them in a message box
 * instead of passing them back to the caller. The two selection handlers reuse list fields across
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MovieEditor.History;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Holds the data layer given at construction and two reusable selection lists; apart from the
    /// constructor, OnReceive is the only public member and every handler is private.
    /// </summary>
    class KPlotEventReceiver:MovieEngineCLR.KGEventReceiverCLR
    {
        /// <summary>
        /// The data layer is kept for object lookups and passed on to several PlotDataManager
        /// calls; nothing here checks it for null, so a null layer shows up as an exception in the
        /// first handler that uses it.
        /// </summary>
        public KPlotEventReceiver(PlotDataLayer dataLayer)
        {
            m_DataLayer = dataLayer;
        }

        /// <summary>
        /// Receives a pointer to a native event argument; the pointer and its buffer are only read
        /// during this call and nothing here keeps them afterwards.
        /// </summary>
        public void OnReceive(System.IntPtr pArg)
        {
            // The pointer must reference a native struct laid out like KEventArg; its fields are
            // copied into a managed value, but pbyBuffer still points at native memory that the
            // handlers read later in this same call.
            KEventArg kArg = (KEventArg)Marshal.PtrToStructure(pArg, typeof(KEventArg));

            EnumEventID eEventID = (EnumEventID)kArg.nEventId;
            // Event ids with no handler, including bone translation, fall through to a break and
            // are ignored without error.
            switch(eEventID)
            {
                case EnumEventID.EEID_Object_Add:
                    {
                        OnObjectAdd(kArg);
                        break;
                    }
                case EnumEventID.EEID_TrackPoint_Changed:
                    {
                        OnTrackPointChange(kArg);
                        break;
                    }
                case EnumEventID.EEID_Action_AniLengthChanged:
                    {
                        OnActionAniLengthChanged(kArg);
                        break;
                    }
                case EnumEventID.EEID_Action_ActionLengthChanged:
                    {
                        OnActionLengthChanged(kArg);
                        break;
                    }
                case EnumEventID.EEID_Delete_Objects:
                    {
                        OnDeleteObjects(kArg);
                        break;
                    }
                case EnumEventID.EEID_Tracks_ValueChange:
                    {
                        OnTrackValueChange(kArg);
                        break;
                    }
                case EnumEventID.EEID_Translation_Objects:
                    {
                        OnTranslationObjects(kArg);
                        break;
                    }
                case EnumEventID.EEID_Selected_Objects:
                    {
                        OnSelectedObjects(kArg);
                        break;
                    }
                case EnumEventID.EEID_Selected_Bones:
                    {
                        OnSelectedBones(kArg);
                        break;
                    }
                case EnumEventID.EEID_Plot_TheEnd:
                    {
                        OnPlotTheEnd(kArg);
                        break;
                    }
                case EnumEventID.EEID_Plot_FrameMove:
                    {
                        OnPlotFrameMove(kArg);
                        break;
                    }
                case EnumEventID.EEID_Translation_Bones:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 引擎添加物体通知
        /// </summary>
        private void OnObjectAdd(KEventArg e)
        {
            try
            {
                //设置物件坐标
                KTRSValue trans = new KTRSValue();
                // pbyBuffer is read as one RTS_Movie struct before any type check, so it is read
                // even for events that end up adding no element.
                trans.TRS = (RTS_Movie)Marshal.PtrToStructure(e.pbyBuffer, typeof(RTS_Movie));

                //在时间轴新建元素
                EnumInstanceType eInstanceType = (EnumInstanceType)e.nInstanceType;
                // Only object instances whose nTag is one of the ten listed object types create an
                // element; every other add event ends here after the transform has been read.
                if (eInstanceType == EnumInstanceType.EIT_Object)
                {
                    var type = (EnumObjectType)e.nTag;
                    if (type == EnumObjectType.MOT_ACTOR  ||
                        type == EnumObjectType.MOT_CAMERA ||
                        type == EnumObjectType.MOT_GLOBAL ||
                        type == EnumObjectType.MOT_PLAYER ||
                        type == EnumObjectType.MOT_STATUS || 
                        type == EnumObjectType.MOT_GROUP  ||
                        type == EnumObjectType.MOT_POINTLIGHT ||
                        type == EnumObjectType.MOT_MATERIAL   ||
                        type == EnumObjectType.MOT_DIRECTIONALLIGHT ||
                        type == EnumObjectType.MOT_SPOTLIGHT)

                    {
                        string path = string.Empty;
                        string name = string.Empty;
                        // CurElementID is zero-padded to at least three digits, so 7 becomes "007"
                        // while 1234 stays "1234"; this number is appended to the display name of
                        // every type below.
                        string id = PlotDataManager.Instance.PlotData.CurElementID.ToString("D3");
                        // Each of the ten types admitted above has a case here, so path and name
                        // are always set; a type added to that condition also needs a case, or it
                        // is created with an empty path and name.
                        switch (type)
                        {
                            case EnumObjectType.MOT_ACTOR:
                                {
                                    // Actor, player, status and material resources are looked up
                                    // from nPropertyType and nPropertyID; if the lookup returns
                                    // null, the Path access throws, the catch reports it, and no
                                    // element is added.
                                    var pResource = ResourcePack.ResourceHelper.Instance.GetResource((ResourcePack.ResourceType)e.nPropertyType,
                                                                                                     (int)e.nPropertyID);
                                    path = pResource.Path;
                                    // The prefix follows the UI culture flag; for a resource path
                                    // ending in hero.mesh and id 007 the English name is
                                    // Actor_hero_007.
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "演员_" : "Actor_") + 
                                           System.IO.Path.GetFileNameWithoutExtension(path) + "_" + id;
                                }
                                break;
                            case EnumObjectType.MOT_CAMERA:
                                {
                                    // Camera, global and the three light types use a fixed mesh
                                    // path instead of a resource lookup; the lights and the global
                                    // type share the same mesh.
                                    path = "data\\editor\\MovieModel\\Camera.Mesh";
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "摄像机_" : "Camera_") + id;
                                }
                                break;
                            case EnumObjectType.MOT_GLOBAL:
                                {
                                    path = "data\\editor\\MovieModel\\Global.Mesh";
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "屏幕特效_" : "ScreenSFX_") + id;
                                }
                                break;
                            case EnumObjectType.MOT_PLAYER:
                                {
                                    var pResource = ResourcePack.ResourceHelper.Instance.GetResource((ResourcePack.ResourceType)e.nPropertyType, (int)e.nPropertyID);
                                    path = pResource.Path;
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "主角_" : "Player_") + id;
                                }
                                break;
                            case EnumObjectType.MOT_STATUS:
                                {
                                    var pResource = ResourcePack.ResourceHelper.Instance.GetResource((ResourcePack.ResourceType)e.nPropertyType, (int)e.nPropertyID);
                                    path = pResource.Path;
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "状态物体_" : "Status_") + id;
                                }
                                break;
                            case EnumObjectType.MOT_GROUP:
                                {
                                    path = EditorLayer.StartupPath + "data\\source\\doodad\\通用\\路标\\xwj_战旗001.mesh";//有路标的资源就能选择一个路标
                                    // The absolute path built under StartupPath is turned into a
                                    // path relative to WorkingDir, the same relative form as the
                                    // fixed mesh paths.
                                    path = FileHelper.GetRelativePath(EditorLayer.WorkingDir, path);
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "组_" : "Group_") + id;
                                }
                                break;
                            case EnumObjectType.MOT_POINTLIGHT:
                                {
                                    path = "data\\editor\\MovieModel\\Global.Mesh";
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "点光源_" : "PointLight_") + id;
                                }
                                break;
                            case EnumObjectType.MOT_DIRECTIONALLIGHT:
                                {
                                    path = "data\\editor\\MovieModel\\Global.Mesh";
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "方向光_" : "DirectionalLight_") + id;
                                }
                                break;
                            case EnumObjectType.MOT_SPOTLIGHT:
                                {
                                    path = "data\\editor\\MovieModel\\Global.Mesh";
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "聚光灯_" : "SpotLight_") + id;
                                }
                                break;
                            case EnumObjectType.MOT_MATERIAL:
                                {
                                    var pResource = ResourcePack.ResourceHelper.Instance.GetResource((ResourcePack.ResourceType)e.nPropertyType, (int)e.nPropertyID);
                                    path = pResource.Path;
                                    name = (EditorLayer.m_bIsCurrentUICultureChinese ? "材质_" : "Material_") + 
                                           System.IO.Path.GetFileNameWithoutExtension(path) + "_" + id;
                                }
                                break;
                            default:
                                break;
                        }

                        List<KValue> listValue = new List<KValue>();
                        // Every new element starts with its resource path, its display name, and
                        // the engine transform stored both as current and as initial transform;
                        // both entries hold the same KTRSValue instance.
                        listValue.AddRange(new KValue[] { new KValue(EnumPropertyType.EPT_RESOURCE_NAME, path),
                                                          new KValue(EnumPropertyType.EPT_TEXT, name),
                                                          new KValue(EnumPropertyType.EPT_Object_Trans, trans),
                                                          new KValue(EnumPropertyType.EPT_Object_InitTrans, trans)});
                        if (type == EnumObjectType.MOT_CAMERA)
                        {
                            Positon3D target = new Positon3D();
                            // The camera target is placed 100 units along X and Z from the camera
                            // with Y unchanged, so a camera at (10, 0, 20) looks at (110, 0, 120);
                            // the same Positon3D is stored as both current and initial target.
                            target.X = trans.TranX + 100.0f;
                            target.Y = trans.TranY;
                            target.Z = trans.TranZ + 100.0f;

                            listValue.AddRange(new KValue[] { new KValue(EnumPropertyType.EPT_Object_CameraTarget_Trans, target),
                                                              new KValue(EnumPropertyType.EPT_Object_CameraTarget_InitTrans, target)});
                        }
                        else if (type == EnumObjectType.MOT_POINTLIGHT)
                        {
                            // These light defaults are fixed here, not taken from the event; the
                            // directional and spot branches repeat the shared values, so changing
                            // a shared default means editing each branch.
                            float fRadius = 500.0f;
                            float fLightIntensity = 20.0f;
                            System.Drawing.Color colorLight = System.Drawing.Color.YellowGreen;
                            bool bCastShadow = false;
                            float fDepthBias = 0.005f;
                            float fNearPlane = 10.0f;
                            int   textureSizeMode = 2;

                            listValue.AddRange(new KValue[] { new KValue(EnumPropertyType.EPT_PointLight_Radius, fRadius),
                                                              new KValue(EnumPropertyType.EPT_PointLight_Color,colorLight),
                                                              new KValue(EnumPropertyType.EPT_Light_Intensity, fLightIntensity),
                                                              new KValue(EnumPropertyType.EPT_Light_CastShadow,bCastShadow),
                                                              new KValue(EnumPropertyType.EPT_Light_NearPlane,fNearPlane),
                                                              new KValue(EnumPropertyType.EPT_Light_DepthBias,fDepthBias),
                                                              new KValue(EnumPropertyType.EPT_Light_TextureSizeMode, textureSizeMode)
                            });
                        }
                        else if (type == EnumObjectType.MOT_DIRECTIONALLIGHT)
                        {
                            float fRadius = 500.0f;
                            float fLightIntensity = 20.0f;
                            System.Drawing.Color colorLight = System.Drawing.Color.YellowGreen;
                            bool bCastShadow = false;
                            float fDepthBias = 0.005f;
                            float fNearPlane = 10.0f;
                            int   textureSizeMode = 2;

                            // Directional lights add a length of 1000 and both attenuation starts
                            // at 0 on top of the shared light defaults.
                            float fLength = 1000.0f;
                            float fRadialAttenuationStart = 0.0f;
                            float fAxialAttenuationStart = 0.0f;

                            listValue.AddRange(new KValue[] { new KValue(EnumPropertyType.EPT_PointLight_Radius, fRadius),
                                                              new KValue(EnumPropertyType.EPT_PointLight_Color,colorLight),
                                                              new KValue(EnumPropertyType.EPT_Light_Intensity, fLightIntensity),
                                                              new KValue(EnumPropertyType.EPT_Light_Length, fLength),
                                                              new KValue(EnumPropertyType.EPT_Light_RadialAttenuationStart, fRadialAttenuationStart),
                                                              new KValue(EnumPropertyType.EPT_Light_AxialAttenuationStart,fAxialAttenuationStart),
                                                              
                                                              new KValue(EnumPropertyType.EPT_Light_CastShadow,bCastShadow),
                                                              new KValue(EnumPropertyType.EPT_Light_NearPlane,fNearPlane),
                                                              new KValue(EnumPropertyType.EPT_Light_DepthBias,fDepthBias),
                                                              new KValue(EnumPropertyType.EPT_Light_TextureSizeMode, textureSizeMode)
                            });
                        }
                        else if (type == EnumObjectType.MOT_SPOTLIGHT)
                        {
                            float fRadius = 500.0f;
                            float fLightIntensity = 20.0f;
                            System.Drawing.Color colorLight = System.Drawing.Color.YellowGreen;
                            bool bCastShadow = false;
                            float fDepthBias = 0.005f;
                            float fNearPlane = 10.0f;
                            int   textureSizeMode = 2;

                            // Spot lights add a cutoff of 30 and a strength of 1 to the shared
                            // light defaults.
                            float fCulloff = 30.0f;
                            float fStrength = 1.0f;

                            listValue.AddRange(new KValue[] { 
                                new KValue(EnumPropertyType.EPT_Light_Length, fRadius),
                                new KValue(EnumPropertyType.EPT_PointLight_Color, colorLight),
                                new KValue(EnumPropertyType.EPT_Light_Intensity, fLightIntensity),

                                new KValue(EnumPropertyType.EPT_Light_Culloff, fCulloff),
                                new KValue(EnumPropertyType.EPT_Light_Strength, fStrength),

                                new KValue(EnumPropertyType.EPT_Light_CastShadow,bCastShadow),
                                new KValue(EnumPropertyType.EPT_Light_NearPlane,fNearPlane),
                                new KValue(EnumPropertyType.EPT_Light_DepthBias,fDepthBias),
                                new KValue(EnumPropertyType.EPT_Light_TextureSizeMode, textureSizeMode)
                            
                            });
                        }
                        else if (type == EnumObjectType.MOT_PLAYER)
                        {
                            // Players get only a body type of 1 beyond the common values.
                            int bodyType = 1;
                            listValue.AddRange(new KValue[] { new KValue(EnumPropertyType.EPT_MoviePlayer_BodyType, bodyType) });
                        }

                        // Element and object ids are left at uint.MaxValue, the same value the
                        // ObjectParam fields default to, and the action list starts empty.
                        ObjectParam param = new ObjectParam(uint.MaxValue,
                                                            uint.MaxValue,
                                                            type,
                                                            path,
                                                            listValue,
                                                            new List<ActionParam>());
                        // The element is handed to PlotDataManager only after its whole property
                        // list is built, so a failure in any earlier step adds nothing.
                        PlotDataManager.Instance.AddNewElement(param, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step are shown to the user and swallowed, so OnReceive
                // returns normally to its caller.
                string strInfo = "KPlotEventReceiver::OnActorAdded :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// 引擎删除物体通知
        /// </summary>
        private void OnDeleteObjects(KEventArg e)
        {
            // All removals from one event go into a single history group; it is opened before the
            // try, so the EndGroup below still pairs with it after a caught failure.
            KHistoryManager.Instance.BeginGroup("删除物件");
            try
            {
                // nTag holds the number of ids and pbyBuffer holds that many 32-bit ints; a count
                // of 0 opens and closes an empty group, while a negative count makes the array
                // allocation throw.
                int count = e.nTag;
                int[] objIDs = new int[count];
                Marshal.Copy(e.pbyBuffer, objIDs, 0, count);
                for (int i = 0; i < count; i++)
                {
                    // Ids arrive as signed ints and are reinterpreted as uint, so -1 would become
                    // 4294967295.
                    uint objID = (uint)objIDs[i];
                    // If one removal throws, the elements removed before it stay removed and the
                    // rest of the ids are skipped.
                    PlotDataManager.Instance.RemoveElementByObjectId(objID, m_DataLayer, true);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KPlotEventReceiver::OnActorRemove :" + ex.Message;
                MessageBox.Show(strInfo);
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// 引擎关键点发生变化通知
        /// </summary>
        private void OnTrackPointChange(KEventArg e)
        {
            // Unlike the multi-object track handler below, this single-object update opens no
            // history group.
            try
            {
                // Events for objects the data layer does not know are ignored.
                KObject obj = m_DataLayer.GetObject(e.nInstanceID);
                if (obj != null)
                {
                    // The new key points are not in the event buffer; the whole key-point track is
                    // read back from the engine and then stored through ChangeObjectValue with
                    // this data layer.
                    KTrack track = (KTrack)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Data_Track_KeyPoint);
                    PlotDataManager.Instance.ChangeObjectValue(m_DataLayer, obj.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, track, true);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KPlotEventReceiver::OnTrackPointChange :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }


        /// <summary>
        /// 引擎Track值发生变化通知
        /// </summary>
        private void OnTrackValueChange(KEventArg e)
        {
            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                // This is the same payload as deletion, nTag ints in pbyBuffer; each known object
                // has its key-point track re-read from the engine, and unknown ids are skipped.
                int count = e.nTag;
                int[] objIDs = new int[count];
                Marshal.Copy(e.pbyBuffer, objIDs, 0, count);
                for (int i = 0; i < count; i++)
                {
                    uint objID = (uint)objIDs[i];
                    KObject obj = m_DataLayer.GetObject(objID);
                    if (obj != null)
                    {
                        KTrack track = (KTrack)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Data_Track_KeyPoint);
                        PlotDataManager.Instance.ChangeObjectValue(m_DataLayer, obj.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, track, true);
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KPlotEventReceiver::OnTrackValueChange :" + ex.Message;
                MessageBox.Show(strInfo);
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// 引擎动作动画时长发生变化通知
        /// </summary>
        private void OnActionAniLengthChanged(KEventArg e)
        {
            uint nInstanceID = e.nInstanceID;
            // Handled only when the instance type is object and nPropertyType equals the
            // MOT_ACTION value; any other combination is ignored. There is no try block here, so a
            // marshalling or update failure propagates out of OnReceive.
            if (e.nInstanceType == (int)EnumInstanceType.EIT_Object &&
                   e.nPropertyType == (int)EnumObjectType.MOT_ACTION)
            {
                // pbyBuffer holds one float, the new animation length, copied out through a
                // one-element array; the event's instance id names the action that receives the
                // value.
                float[] fAniLength = new float[1];
                Marshal.Copy(e.pbyBuffer, fAniLength, 0, 1);
                float fValue = fAniLength[0];

                PlotDataManager.Instance.ChangeActionValue(m_DataLayer, nInstanceID, EnumPropertyType.EPT_Action_Animation_AniLength, fValue);
            }
        }

        /// <summary>
        /// 引擎动作时长发生变化通知
        /// </summary>
        private void OnActionLengthChanged(KEventArg e)
        {
            // Same shape as the animation-length handler, but keyed on EPT_ActionLength and
            // writing that property; it also has no try block.
            if (e.nInstanceType == (int)EnumInstanceType.EIT_Object &&
                   e.nPropertyType == (int)EnumPropertyType.EPT_ActionLength)
            {
                float[] fAniLength = new float[1];
                Marshal.Copy(e.pbyBuffer, fAniLength, 0, 1);
                float fValue = fAniLength[0];

                PlotDataManager.Instance.ChangeActionValue(m_DataLayer, e.nInstanceID, EnumPropertyType.EPT_ActionLength, fValue);
            }
        }

        /// <summary>
        /// 移动物件事件
        /// </summary>
        private void OnTranslationObjects(KEventArg e)
        {
            KHistoryManager.Instance.BeginGroup("改变坐标");
            try
            {
                // pbyBuffer packs nTag records back to back, each a 4-byte object id followed by
                // one RTS_Movie; with a struct size of S, record i starts at byte offset i * (4 +
                // S).
                int nCount = e.nTag;
                IntPtr p = e.pbyBuffer;
                for (int i = 0; i < nCount; ++i)
                {
                    int[] nObjID = new int[1];
                    Marshal.Copy(p, nObjID, 0, 1);
                    p = IntPtr.Add(p, 4);//移动四个字节，因为存放的是int类型的物件ID

                    uint objID = (uint)nObjID[0];

                    KTRSValue trans = new KTRSValue();
                    trans.TRS = (RTS_Movie)Marshal.PtrToStructure(p, typeof(RTS_Movie));
                    // The pointer advances before the object lookup, so a record for an unknown
                    // object is skipped without shifting the offsets of the records after it.
                    p = IntPtr.Add(p, Marshal.SizeOf(typeof(RTS_Movie)));//移动RTS_Movie 的长度，因为现在要读取下一个物件ID了

                    KObject obj = m_DataLayer.GetObject(objID);
                    if (obj != null)//物件入场之前挨着拖动物件
                    {
                        PlotDataManager.Instance.ChangeObjectValue(null, objID, EnumPropertyType.EPT_Object_Trans, trans, true);

                        // With SynInitTran set, the initial transform is also replaced by a copy
                        // of the local transform read back from the engine, not by the transform
                        // taken from the buffer.
                        if (EditorConfig.Instance.SynInitTran)
                        {
                            var localTran = CommandHelper.GetObjectProperty(objID, EnumPropertyType.EPT_Object_LocalTrans) as KTRSValue;
                            PlotDataManager.Instance.ChangeObjectValue(null, objID, EnumPropertyType.EPT_Object_InitTrans, localTran.Clone(), true);
                        }

                        // Camera targets are not in the buffer; the target is read from the engine
                        // after the move and stored, and with SynInitTran also stored as the
                        // initial target, using the same object for both.
                        if (obj.Type == EnumObjectType.MOT_CAMERA)
                        {
                            object target = CommandHelper.GetObjectProperty(objID, EnumPropertyType.EPT_Object_CameraTarget_Trans);
                            PlotDataManager.Instance.ChangeObjectValue(m_DataLayer, objID, EnumPropertyType.EPT_Object_CameraTarget_Trans, target, true);
                            if (EditorConfig.Instance.SynInitTran)
                            {
                                PlotDataManager.Instance.ChangeObjectValue(null, objID, EnumPropertyType.EPT_Object_CameraTarget_InitTrans, target, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KPlotEventReceiver::OnTranslationObjects :" + ex.Message;
                MessageBox.Show(strInfo);
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// 引擎选中物件发生变化通知
        /// </summary>
        private void OnSelectedObjects(KEventArg e)
        {
            try
            {
                // Selection events for non-object instances return before the stored selection is
                // cleared.
                if (e.nInstanceType != (int)EnumInstanceType.EIT_Object)
                {
                    return;
                }
                // The list field is reused and handed to the views by reference, so a later
                // selection event clears and refills any list a view kept from an earlier one.
                m_listSelectElements.Clear();

                int count = e.nTag;
                // A count of 0 still reaches the broadcast below with an empty list, so an empty
                // selection is still sent to all views.
                if (count > 0)
                {
                    int[] objIDs = new int[count];
                    Marshal.Copy(e.pbyBuffer, objIDs, 0, count);
                    for (int i = 0; i < count; i++)
                    {
                        uint objID = (uint)objIDs[i];
                        // Engine object ids are translated to element ids; objects with no element
                        // are dropped, so the list can be shorter than nTag.
                        KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(objID);
                        if (ele != null)
                        {
                            m_listSelectElements.Add(ele.ID);
                        }
                    }
                }
                ElementsSelectedParam param = new ElementsSelectedParam(m_listSelectElements);
                PlotEventArg arg = new PlotEventArg(ViewEventId.ElementsSelected, param);
                PlotDataManager.Instance.UpdateAllView(null, arg);
            }
            catch (Exception ex)
            {
                string strInfo = "KPlotEventReceiver::OnSelectedObjects :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// 引擎选中骨骼发生变化通知
        /// </summary>
        private void OnSelectedBones(KEventArg e)
        {
            try
            {
                if (e.nInstanceType != (int)EnumInstanceType.EIT_Object)
                {
                    return;
                }
                m_listSelectBoneIDs.Clear();

                int count = e.nTag;
                if (count > 0)
                {
                    int[] boneIDs = new int[count];
                    Marshal.Copy(e.pbyBuffer, boneIDs, 0, count);
                    for (int i = 0; i < count; i++)
                    {
                        // Bone ids are passed through unchanged with no lookup, in the same
                        // reused-list pattern as object selection.
                        uint boneID = (uint)boneIDs[i];
                        m_listSelectBoneIDs.Add(boneID);
                    }
                }
                // The bone list is wrapped in the same ElementsSelectedParam as element ids; only
                // the BoneSelected event id tells the two apart.
                ElementsSelectedParam param = new ElementsSelectedParam(m_listSelectBoneIDs);
                PlotEventArg arg = new PlotEventArg(ViewEventId.BoneSelected, param);
                PlotDataManager.Instance.UpdateAllView(null, arg);
            }
            catch (Exception ex)
            {
                string strInfo = "KPlotEventReceiver::OnSelectedBones :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        //引擎通知 剧情播放到结尾
        private void OnPlotTheEnd(KEventArg e)
        {
            try
            {
                // The instance type field carries the plot event type here; anything other than
                // PlotTheEnd is ignored.
                if (e.nInstanceType != (int)MovieEditor.EnumEventType.PlotEventType_PlotTheEnd)
                {
                    return;
                }

                // Reaching the end while recording stops the editor; in every other state it
                // pauses instead.
                if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_REC)
                {
                    PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP);
                }
                else
                {
                    PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PAUSE);
                }
            }
            catch (Exception ex)
            {
                string strInfo = "KPlotEventReceiver::OnPlotTheEnd :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        //引擎通知 剧情播放到当前帧
        private void OnPlotFrameMove(KEventArg e)
        {
            try
            {
                if (e.nInstanceType != (int)MovieEditor.EnumEventType.PlotEventType_FrameMove)
                {
                    return;
                }

                // nTag is the engine frame number, and StartFrame is subtracted to get the
                // timeline position; with nTag 130 and StartFrame 100 the time shaft moves to
                // frame 30.
                int frame = e.nTag - PlotDataManager.Instance.StartFrame;
                PlotDataManager.Instance.ChangeTimeShaft(null, frame, true);
            }
            catch (Exception ex)
            {
                string strInfo = "KPlotEventReceiver::OnPlotFrameMove :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

        /// <summary>
        /// Set once in the constructor; used for object lookups and as the data layer argument in
        /// several PlotDataManager calls.
        /// </summary>
        private PlotDataLayer m_DataLayer;
        /// <summary>
        /// Reused across selection events; each handled event clears it and refills it.
        /// </summary>
        List<uint> m_listSelectElements = new List<uint>();
        List<uint> m_listSelectBoneIDs = new List<uint>();
    }
}
