/*
 * Wraps calls from the editor into the native engine for bone editing, IK/FK, post-render,
 * weather, camera, animation queries and action packing. Most methods fill a fresh
 * KMovieCommandArg with a numeric action code in nActionType and put IDs or flags in nInstanceID,
 * nPropertyID and nTag. They then pass it by reference to InteractiveHelper.OnAction, together
 * with a delegate bound to EngineLayer.atlEditor.OnAction (two methods use OnDataAction). Variable
 * payloads go into an AtlDataHelper unmanaged buffer whose pointer and length are stored in the
 * arg; the helper is freed after the call, so any result in the buffer must be copied out first.
 * Results come back either in arg.nTag or in that buffer. Other methods call atlEditor or
 * atlEngine directly, and the static m_bModelSelectable flag, exposed through bModelSelectable, is
 * read by the body-change methods.
 */
namespace MovieEditor
{
    using MovieEditor.DataLayer;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;

    public partial class CommandHelper
    {
        // Methods
        public static void AddIKBoneNodeToActorBone(uint nNodeId, string boneName, int boneIndex)
        {
            // The node ID travels in nInstanceID and the bone index in nPropertyID, while the bone
            // name is written into a fixed 0x208-byte unmanaged buffer. The buffer is released
            // only after OnAction returns, so the pointer stored in arg stays valid for the whole
            // call.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x1f;
            arg.nInstanceType = 0;
            arg.nInstanceID = nNodeId;
            arg.nPropertyID = (uint) boneIndex;
            AtlDataHelper helper = new AtlDataHelper(0x208);
            helper.CopyFrom(boneName);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void AlwaysEnableBoneTransform(bool bEnable)
        {
            // Toggle commands like this one encode the bool as 1 or 0 in nTag. No payload is
            // needed, so nothing is allocated or freed.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x2a;
            arg.nInstanceType = 0;
            arg.nTag = bEnable ? 1 : 0;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void ChangeAllPlayerBody(int uBodyType)
        {
            // Reads the shared selectable flag at call time, so a value set earlier through
            // bModelSelectable is forwarded with this call as 1 or 0.
            int nSelectable = m_bModelSelectable ? 1 : 0;
            EngineLayer.atlEditor.ChangeAllPlayerBodyType(uBodyType, nSelectable);
        }

        public static void ChangePlayerBody(uint uElementId, int uBodyType)
        {
            int nSelectable = m_bModelSelectable ? 1 : 0;
            // The uint element ID is cast to int for the engine call. In an unchecked context, IDs
            // above int.MaxValue arrive as negative numbers with the same 32 bits.
            EngineLayer.atlEditor.ChangePlayerBodyType((int) uElementId, uBodyType, nSelectable);
        }

        public static void ChangePlayerBodyByObjectID(uint uObjectId, int uBodyType)
        {
            // Translates an object ID into its KElement through the plot data. When no element
            // matches, the method returns without calling the engine and without reporting
            // anything.
            KElement elementByObjectId = PlotDataManager.Instance.PlotData.GetElementByObjectId(uObjectId);
            if (elementByObjectId != null)
            {
                ChangePlayerBody(elementByObjectId.ID, uBodyType);
            }
        }

        public static void ClearActorBoneIKFK(bool bFK)
        {
            // The same action code is used for both values of bFK; only nTag (1 for true, 0 for
            // false) tells them apart.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x27;
            arg.nInstanceType = 0;
            arg.nTag = bFK ? 1 : 0;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void ClearActorBonePostTransform()
        {
            // Carries only the action code and instance type; no bone ID or flag is sent.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x29;
            arg.nInstanceType = 0;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void ConversionOldData(string strOldFile, string strNewFile, int nStartFrame, int nEndFrame)
        {
            // Straight pass-through to the engine; the frame range and both file paths are
            // forwarded unchanged.
            EngineLayer.atlEditor.ConversionOldData(strOldFile, strNewFile, nStartFrame, nEndFrame);
        }

        public static void DisableBoneCover(int nBoneID)
        {
            // The bone ID goes in nTag. EnableBoneCover uses the neighbouring code 0x2b with the
            // same layout.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x2c;
            arg.nInstanceType = 0;
            arg.nTag = nBoneID;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void DoPackAction(uint uObjectID, uint uActionGroupID, List<uint> listActionID)
        {
            // Sends a variable-length list of action IDs. nPropertyID holds the count, nTag the
            // group ID, nInstanceID the object, and the buffer one 4-byte int per ID. For example,
            // three IDs give nPropertyID 3 and a 12-byte buffer.
            KMovieCommandArg arg = new KMovieCommandArg();
            int i;
            arg.nActionType = 0x53;
            arg.nInstanceID = uObjectID;
            arg.nPropertyID = (uint) listActionID.Count;
            arg.nTag = (int) uActionGroupID;
            // Sized at 4 bytes per entry to match the int array copied in below. The list is first
            // turned into an int[] because CopyFrom is given an int array and a count.
            AtlDataHelper helper = new AtlDataHelper(4 * listActionID.Count);
            int[] nActionIDs = new int[listActionID.Count];
            for (i = 0; i < listActionID.Count; i++)
            {
                // The unchecked uint-to-int cast keeps the bit pattern, so IDs above int.MaxValue
                // become negative ints without their 32 bits changing.
                nActionIDs[i] = (int) listActionID[i];
            }
            helper.CopyFrom(nActionIDs, listActionID.Count);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            // Released only after OnAction returns, so the pointer held in arg is valid throughout
            // the engine call.
            helper.FreeHGlobal();
        }

        public static void DoPackObject(uint uObjectID, uint ParentObjectID)
        {
            // The parent goes in nInstanceID and the child object in nTag. This is the reverse of
            // DoPackAction, where the object sits in nInstanceID. DoUnPackObject uses this same
            // layout with code 0x56.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x55;
            arg.nInstanceID = ParentObjectID;
            arg.nTag = (int) uObjectID;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void DoUnPackAction(uint uObjectID, uint uActionGroupID, List<uint> listActionID)
        {
            // Mirror of DoPackAction with code 0x54. It uses the same count, group and int-buffer
            // layout, so any change to one payload format needs the same change here.
            KMovieCommandArg arg = new KMovieCommandArg();
            int i;
            arg.nActionType = 0x54;
            arg.nInstanceID = uObjectID;
            arg.nPropertyID = (uint) listActionID.Count;
            arg.nTag = (int) uActionGroupID;
            AtlDataHelper helper = new AtlDataHelper(4 * listActionID.Count);
            int[] nActionIDs = new int[listActionID.Count];
            for (i = 0; i < listActionID.Count; i++)
            {
                nActionIDs[i] = (int) listActionID[i];
            }
            helper.CopyFrom(nActionIDs, listActionID.Count);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void DoUnPackObject(uint uObjectId, uint ParentObjectID)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x56;
            arg.nInstanceID = ParentObjectID;
            arg.nTag = (int) uObjectId;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void EnableBoneCover(int nBoneID)
        {
            // The bone ID goes in nTag; this is the counterpart of DisableBoneCover's 0x2c.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x2b;
            arg.nInstanceType = 0;
            arg.nTag = nBoneID;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void EnableDynamicWeather(bool bEnable)
        {
            // Calls the engine object directly rather than going through the command path. Unlike
            // SetDynamicWeatherParameters, it does not set the environment's Modify flag.
            EngineLayer.atlEngine.EnableDynamicWeather(bEnable ? 1 : 0);
        }

        public static void EnableFKToActorBone(bool bEnable)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x26;
            arg.nInstanceType = 0;
            arg.nTag = bEnable ? 1 : 0;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void EnablePostRender(EnumPostRender ePostRender, bool bEnable)
        {
            // Both the enum and the bool are converted to plain ints, 1 or 0 for the flag, before
            // crossing into the engine.
            EngineLayer.atlEditor.EnablePostRender((int) ePostRender, bEnable ? 1 : 0);
        }

        public static void EnablePostTransformToActorBone(bool bEnable)
        {
            // The action code is written in decimal: 40 is 0x28, which sits between
            // ClearActorBoneIKFK (0x27) and ClearActorBonePostTransform (0x29).
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 40;
            arg.nInstanceType = 0;
            arg.nTag = bEnable ? 1 : 0;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void EnableScreenRefLine(bool bEnable, EnumRefLineType lineType)
        {
            // Unlike the other toggles, the flag goes in nPropertyType and the line-type enum in
            // nInstanceType, while nTag keeps its default value.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x3ed;
            arg.nInstanceType = (int) lineType;
            arg.nPropertyType = bEnable ? 1 : 0;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void EndSeekPlot_Trans()
        {
            // This is the last of three requests with consecutive codes: 0x3a
            // (StartSeekPlot_Trans), 0x3b (SeekPlot_Trans) and 0x3c here. Nothing in this class
            // enforces the order in which they are called.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 60;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void ExportCameraTrack(string strFileName, int nCameraTrackId, int nCameraCLKId, int nConsultID)
        {
            EngineLayer.atlEditor.ExportCameraTrack(strFileName, nCameraTrackId, nCameraCLKId, nConsultID);
        }

        public static void GenerateBonebound(uint uObjId, List<string> listAinName)
        {
            // An empty list returns immediately, so the engine is never sent this request with
            // zero names.
            if (listAinName.Count != 0)
            {
                KMovieCommandArg arg = new KMovieCommandArg();
                arg.nActionType = 30;
                arg.nInstanceType = 0;
                arg.nInstanceID = uObjId;
                arg.nTag = listAinName.Count;
                // Reserves 2 * ENUM_MAX_PATH_SIZE bytes per name, and successive CopyFrom calls
                // append the names one after another. For two names, the buffer is 4 *
                // ENUM_MAX_PATH_SIZE bytes and nTag is 2.
                int nUtf8CharSize = listAinName.Count * 2 * EnumBufferDefine.ENUM_MAX_PATH_SIZE;
                AtlDataHelper helper = new AtlDataHelper(nUtf8CharSize);
                foreach (string str in listAinName)
                {
                    helper.CopyFrom(str);
                }
                arg.pbyBuffer = helper.Ptr;
                // The length is set from the computed size rather than from helper.Length, unlike
                // most methods here.
                arg.nBufferLength = nUtf8CharSize;
                InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
                new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
                helper.FreeHGlobal();
            }
        }

        public static int GetAnimationNumFrame(string szAniName)
        {
            // Returns the engine's answer from arg.nTag, which OnAction can write back because arg
            // is passed by reference. The three animation queries differ only in their action
            // codes: 0x48, 0x49 and 0x4a.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x48;
            AtlDataHelper helper = new AtlDataHelper(0x208);
            helper.CopyFrom(szAniName);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            // nTag is copied before the buffer is freed. GetAnimationLength reads it afterwards,
            // which gives the same result because nTag lives in the managed struct, not in the
            // buffer.
            int nTag = arg.nTag;
            helper.FreeHGlobal();
            return nTag;
        }

        public static int GetAnimationFrameLength(string szAniName)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x49;
            AtlDataHelper helper = new AtlDataHelper(0x208);
            helper.CopyFrom(szAniName);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            int nTag = arg.nTag;
            helper.FreeHGlobal();
            return nTag;
        }

        public static int GetAnimationLength(string szAniName)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x4a;
            AtlDataHelper helper = new AtlDataHelper(0x208);
            helper.CopyFrom(szAniName);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
            return arg.nTag;
        }

        public static float3 GetActorBoneRelativePos(uint uObjId)
        {
            // Allocates an empty buffer of exactly the marshalled size of float3 for the engine to
            // fill, then copies it into a managed float3. That copy must happen before FreeHGlobal
            // releases the memory.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x22;
            arg.nInstanceType = 0;
            arg.nInstanceID = uObjId;
            AtlDataHelper helper = new AtlDataHelper(Marshal.SizeOf(typeof(float3)));
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            float3 pOut = new float3();
            helper.CopyTo(out pOut);
            helper.FreeHGlobal();
            return pOut;
        }

        public static float3 GetActorBoneRotation(int nBoneID)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            // The bone is chosen through nTag rather than nInstanceID, and the rotation is read
            // back the same way as in GetActorBoneRelativePos.
            arg.nActionType = 0x2d;
            arg.nInstanceType = 0;
            arg.nTag = nBoneID;
            AtlDataHelper helper = new AtlDataHelper(Marshal.SizeOf(typeof(float3)));
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            float3 pOut = new float3();
            helper.CopyTo(out pOut);
            helper.FreeHGlobal();
            return pOut;
        }

        public static string GetDependModelName(string strActorFileName)
        {
            // Sends the actor file name in the buffer. It then reads the answer through a second
            // AtlDataHelper wrapped around the pointer and length found in arg after OnAction
            // returns, rather than through the first helper.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 80;
            string pOut = "";
            AtlDataHelper helper = new AtlDataHelper(0x208);
            helper.CopyFrom(strActorFileName);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = helper.Length;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            AtlDataHelper resultHelper = new AtlDataHelper(arg.pbyBuffer, arg.nBufferLength);
            resultHelper.CopyTo(out pOut);
            helper.FreeHGlobal();
            resultHelper.FreeHGlobal();
            return pOut;
        }

        public static KENGINE_OPTION GetEngineOption()
        {
            // Fetches the whole option struct through the generic GetProperty. SetEngineOption
            // sends a struct back the same way, so callers can read, change one field and write
            // the whole struct.
            InteractiveHelper<KENGINE_OPTION>.delegateZeroParam dele = new InteractiveHelper<KENGINE_OPTION>.delegateZeroParam(EngineLayer.atlEditor.GetEngineOption);
            return new InteractiveHelper<KENGINE_OPTION>().GetProperty(dele);
        }

        public static void GetDynamicWeatherParameters(out float fDensity, out float fSpeed, out float fLength, out float fWidth, out float fAlpha, out float fWind, out float fBrightNess, out float fSplashAlpha, out float fSplashScale, out float fWindScale, out float fWaterWaveIntensity, out float fRainRippleIntensity)
        {
            // The locals start at zero because ref arguments must be definitely assigned. The
            // engine fills all twelve, and each is copied to the out parameter in the same
            // position: the first goes to fDensity and the twelfth to fRainRippleIntensity.
            float nFirstBg = 0f;
            float nSeconBg = 0f;
            float nThirdBg = 0f;
            float nFourBg = 0f;
            float nFifBg = 0f;
            float nSizBg = 0f;
            float nSevBg = 0f;
            float nEigBg = 0f;
            float nNinBg = 0f;
            float nTenBg = 0f;
            float nElevBg = 0f;
            float nTweBg = 0f;
            EngineLayer.atlEngine.GetDynamicWeatherParameters(ref nFirstBg, ref nSeconBg, ref nThirdBg, ref nFourBg, ref nFifBg, ref nSizBg, ref nSevBg, ref nEigBg, ref nNinBg, ref nTenBg, ref nElevBg, ref nTweBg);
            fDensity = nFirstBg;
            fSpeed = nSeconBg;
            fLength = nThirdBg;
            fWidth = nFourBg;
            fAlpha = nFifBg;
            fWind = nSizBg;
            fBrightNess = nSevBg;
            fSplashAlpha = nEigBg;
            fSplashScale = nNinBg;
            fWindScale = nTenBg;
            fWaterWaveIntensity = nElevBg;
            fRainRippleIntensity = nTweBg;
        }

        public static void GetPointLightRadiusAndColor(string szPointName, out float fRadius, out Color sColor)
        {
            // The engine returns the color as a packed int, which Color.FromArgb(int) splits into
            // alpha, red, green and blue bytes, from the highest byte down.
            float nNinBg = 0.0f;
            int nFirstBg = 0;
            EngineLayer.atlEditor.GetPointLightRadiusAndColor(szPointName, ref nNinBg, ref nFirstBg);
            fRadius = nNinBg;
            sColor = Color.FromArgb(nFirstBg);
        }

        public static KPostRenderParam GetPostRenderParam(EnumPostRenderParamType paramType)
        {
            // The enum is cast to int and passed as the single argument to
            // atlEditor.GetPostRenderParam through the one-parameter delegate.
            InteractiveHelper<KPostRenderParam>.delegateOneParam<int> dele = new InteractiveHelper<KPostRenderParam>.delegateOneParam<int>(EngineLayer.atlEditor.GetPostRenderParam);
            return new InteractiveHelper<KPostRenderParam>().GetProperty((int)paramType,dele);
        }

        public static KPostRenderOption GetPostRenderOption()
        {
            InteractiveHelper<KPostRenderOption>.delegateZeroParam dele = new InteractiveHelper<KPostRenderOption>.delegateZeroParam(EngineLayer.atlEditor.GetPostRenderOption);
            return new InteractiveHelper<KPostRenderOption>().GetProperty(dele);
        }

        public static string[] GetPartResource(int nMovieActorID, EnumPartType _PartType)
        {
            // Goes through OnDataAction rather than OnAction, with code 0x3e8 and nPropertyType
            // 40. GetPartModelName differs only in nPropertyType 0x29 and in its buffer size.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x3e8;
            arg.nInstanceType = 0;
            arg.nInstanceID = (uint) nMovieActorID;
            arg.nPropertyType = 40;
            arg.nPropertyID = (uint) _PartType;
            // 0x410 bytes is twice 0x208, which gives room for the two strings copied out into
            // sourceString after the call.
            int nNumBytes = 0x410;
            AtlDataHelper helper = new AtlDataHelper(nNumBytes);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = nNumBytes;
            string[] sourceString = new string[2];
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnDataAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            // Reads exactly two strings, so the returned array always has length 2.
            helper.CopyTo(sourceString, 2);
            helper.FreeHGlobal();
            return sourceString;
        }

        public static string GetPartModelName(int nMovieActorID, EnumPartType ePartType)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x3e8;
            arg.nInstanceType = 0;
            arg.nInstanceID = (uint) nMovieActorID;
            arg.nPropertyType = 0x29;
            arg.nPropertyID = (uint) ePartType;
            // Single-string result: the engine writes into the 0x208-byte buffer, and CopyTo reads
            // it back before the memory is freed.
            int numBytes = 0x208;
            AtlDataHelper helper = new AtlDataHelper(numBytes);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = numBytes;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnDataAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            string sourceString = string.Empty;
            helper.CopyTo(out sourceString);
            helper.FreeHGlobal();
            return sourceString;
        }

        public static KSceneViewRenderOption GetSceneViewRenderOption()
        {
            InteractiveHelper<KSceneViewRenderOption>.delegateZeroParam dele = new InteractiveHelper<KSceneViewRenderOption>.delegateZeroParam(EngineLayer.atlEditor.GetSceneViewOption);
            return new InteractiveHelper<KSceneViewRenderOption>().GetProperty(dele);
        }

        public static int GetSFXLength(string szSFXName)
        {
            // Same request shape as the animation queries but with code 0x4b; the result comes
            // back in nTag, which stays readable after the buffer is freed.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x4b;
            AtlDataHelper helper = new AtlDataHelper(0x208);
            helper.CopyFrom(szSFXName);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
            return arg.nTag;
        }

        public static bool IsEnableDynamicWeather()
        {
            // Only an output of exactly 1 counts as enabled; any other value, including other
            // nonzero values, returns false.
            int pOut = 0;
            EngineLayer.atlEngine.IsEnableDynamicWeather(ref pOut);
            return (pOut == 1);
        }

        public static bool IsVaildBoneBound(uint uObjId)
        {
            // Any nonzero nTag written back by the engine is treated as true, which is looser than
            // IsEnableDynamicWeather's comparison with 1.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x1d;
            arg.nInstanceType = 0;
            arg.nInstanceID = uObjId;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            return (arg.nTag != 0);
        }

        public static void OpenRecDir()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            // No field besides the action code is set; all others keep their default values.
            arg.nActionType = 0x51;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void PostScaleBones(List<int> selectedBoneIDs, float fScaleX, float fScaleY, float fScaleZ)
        {
            // The buffer holds the bone IDs as consecutive ints, followed by the three scale
            // floats. With Marshal.SizeOf returning 4 for both types, two bones give 2*4 + 3*4 =
            // 20 bytes, and nTag says how many ints come before the floats. ScaleBones,
            // RotateBones and TranslateBones build the same layout with codes 50, 0x31 and 0x34.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x33;
            arg.nInstanceType = 0;
            arg.nTag = selectedBoneIDs.Count;
            AtlDataHelper helper = new AtlDataHelper((selectedBoneIDs.Count * Marshal.SizeOf(typeof(int))) + (3 * Marshal.SizeOf(typeof(float))));
            foreach (int n in selectedBoneIDs)
            {
                helper.CopyFrom(n);
            }
            // Order matters: the IDs are appended first, then X, Y and Z, matching the size
            // computed above.
            helper.CopyFrom(fScaleX);
            helper.CopyFrom(fScaleY);
            helper.CopyFrom(fScaleZ);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = helper.Length;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void RemoveActionRunTime(int nActionID)
        {
            // Uses nInstanceType 2 instead of the 0 used by the bone commands, with the action ID
            // cast to uint in nInstanceID.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x4f;
            arg.nInstanceType = 2;
            arg.nInstanceID = (uint) nActionID;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void RemoveIKBoneNodeFormActorBone(string boneName)
        {
            // Identifies the IK node only by bone name in a 0x208-byte buffer, whereas
            // AddIKBoneNodeToActorBone also sends a node ID and a bone index.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x20;
            AtlDataHelper helper = new AtlDataHelper(0x208);
            helper.CopyFrom(boneName);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void RotateBone(string boneName, float rotateRadianX, float rotateRadianY, float rotateRadianZ)
        {
            // Here the three radian floats come first and the bone name follows, so the buffer is
            // 3*4 + 0x208 bytes. This is the reverse of the IDs-then-floats layout used by
            // RotateBones.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x30;
            arg.nInstanceType = 0;
            AtlDataHelper helper = new AtlDataHelper((3 * Marshal.SizeOf(typeof(float))) + 0x208);
            helper.CopyFrom(rotateRadianX);
            helper.CopyFrom(rotateRadianY);
            helper.CopyFrom(rotateRadianZ);
            helper.CopyFrom(boneName);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = helper.Length;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void RotateBones(List<int> selectedBoneIDs, float rotateRadianX, float rotateRadianY, float rotateRadianZ)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x31;
            arg.nInstanceType = 0;
            arg.nTag = selectedBoneIDs.Count;
            AtlDataHelper helper = new AtlDataHelper((selectedBoneIDs.Count * Marshal.SizeOf(typeof(int))) + (3 * Marshal.SizeOf(typeof(float))));
            foreach (int n in selectedBoneIDs)
            {
                helper.CopyFrom(n);
            }
            helper.CopyFrom(rotateRadianX);
            helper.CopyFrom(rotateRadianY);
            helper.CopyFrom(rotateRadianZ);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = helper.Length;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void SaveActionFile(string strFileName, int nActionID)
        {
            // The buffer is 0x20c bytes: 0x208 for the file name, followed by 4 for the int action
            // ID. nInstanceType 3 and nInstanceID 0 are fixed for this request.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x3ec;
            arg.nInstanceID = 0;
            arg.nInstanceType = 3;
            AtlDataHelper helper = new AtlDataHelper(0x20c);
            helper.CopyFrom(strFileName);
            helper.CopyFrom(nActionID);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = helper.Length;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void ScaleBones(List<int> selectedBoneIDs, float fScaleX, float fScaleY, float fScaleZ)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            // Decimal 50 is 0x32, between RotateBones (0x31) and PostScaleBones (0x33). The
            // payload layout is identical to PostScaleBones.
            arg.nActionType = 50;
            arg.nInstanceType = 0;
            arg.nTag = selectedBoneIDs.Count;
            AtlDataHelper helper = new AtlDataHelper((selectedBoneIDs.Count * Marshal.SizeOf(typeof(int))) + (3 * Marshal.SizeOf(typeof(float))));
            foreach (int n in selectedBoneIDs)
            {
                helper.CopyFrom(n);
            }
            helper.CopyFrom(fScaleX);
            helper.CopyFrom(fScaleY);
            helper.CopyFrom(fScaleZ);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = helper.Length;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void SeekPlot_Trans(int nFrame)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x3b;
            // The target frame goes in nTag; no buffer is used.
            arg.nTag = nFrame;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void SetActiveCamera(uint uObjId)
        {
            // Only the camera object's ID is sent; SynchronizeCamera uses the neighbouring code
            // 0x4c.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x4d;
            arg.nInstanceType = 0;
            arg.nInstanceID = uObjId;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void SetActorBoneSelectedIDs(List<int> listSelectedBoneIDs)
        {
            // nTag carries the count and the buffer holds one int per selected bone, so
            // nUtf8CharSize here is count * 4 bytes; three bones give 12. An empty list sends a
            // count of 0.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x24;
            arg.nTag = listSelectedBoneIDs.Count;
            int nUtf8CharSize = listSelectedBoneIDs.Count * Marshal.SizeOf(typeof(int));
            AtlDataHelper helper = new AtlDataHelper(nUtf8CharSize);
            foreach (int n in listSelectedBoneIDs)
            {
                helper.CopyFrom(n);
            }
            arg.pbyBuffer = helper.Ptr;
            // Uses the computed size instead of helper.Length, as GenerateBonebound does.
            arg.nBufferLength = nUtf8CharSize;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        public static void SetActorBonesVisible(int bVisible)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x25;
            // The int is forwarded unchanged, so any value reaches the engine as is; no conversion
            // from bool happens here.
            arg.nTag = bVisible;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void SetDynamicWeatherParameters(float fDensity, float fSpeed, float fLength, float fWidth, float fAlpha, float fWind, float fBrightNess, float fSplashAlpha, float fSplashScale, float fWindScale, float fWaterWaveIntensity, float fRainRippleIntensity)
        {
            EngineLayer.atlEngine.SetDynamicWeatherParameters(fDensity, fSpeed, fLength, fWidth, fAlpha, fWind, fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity);
            // After pushing the values, it sets KEnvironmentManager.Instance.Modify, so weather
            // edits mark the environment as changed.
            MovieEditor.Environment.KEnvironmentManager.Instance.Modify = true;
        }

        public static void SetEngineOption(KENGINE_OPTION optionValue)
        {
            // The struct is passed by ref to SetProperty, together with a delegate bound to
            // atlEditor.SetEngineOption.
            InteractiveHelper<KENGINE_OPTION>.delegateZeroParam dele = new InteractiveHelper<KENGINE_OPTION>.delegateZeroParam(EngineLayer.atlEditor.SetEngineOption);
            new InteractiveHelper<KENGINE_OPTION>().SetProperty(ref optionValue,dele);
        }

        public static void SetIKBoneNodeRootName(int nBondId, int nRootBondId)
        {
            // Sends two integer IDs, the bone in nPropertyID and the root bone in nTag, with no
            // string buffer.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x21;
            arg.nPropertyID = (uint) nBondId;
            arg.nTag = nRootBondId;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void SetPostRenderParam(EnumPostRenderParamType paramType, KPostRenderParam uValue)
        {
            // The parameter type becomes the int argument of the setter delegate, and uValue is
            // passed by ref. SetPostRenderParamString handles string values through a direct call
            // instead.
            InteractiveHelper<KPostRenderParam>.delegateOneParam<int> dele = new InteractiveHelper<KPostRenderParam>.delegateOneParam<int>(EngineLayer.atlEditor.SetPostRenderParam);
            new InteractiveHelper<KPostRenderParam>().SetProperty<int>(ref uValue, (int)paramType,dele);
        }

        public static void SetPostRenderParamString(EnumPostRenderParamType paramType, string strValue)
        {
            EngineLayer.atlEditor.SetPostRenderParamString((int)paramType, strValue);
        }

        public static void ExcuteScript(string strScriptCMD)
        {
            EngineLayer.atlEditor.ExcuteScript(strScriptCMD);
        }

        public static void SetSceneViewRenderOption(KSceneViewRenderOption optionValue)
        {
            InteractiveHelper<KSceneViewRenderOption>.delegateZeroParam dele = new InteractiveHelper<KSceneViewRenderOption>.delegateZeroParam(EngineLayer.atlEditor.SetSceneViewOption);
            new InteractiveHelper<KSceneViewRenderOption>().SetProperty(ref optionValue,dele);
        }

        public static void StartSeekPlot_Trans()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x3a;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void SynchronizeCamera(uint uObjId, long nOutoutWndID)
        {
            // The window ID is cast from long to uint for nPropertyID. In an unchecked context
            // only its low 32 bits are kept, so 0x100000005 arrives as 5.
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = 0x4c;
            arg.nInstanceType = 0;
            arg.nInstanceID = uObjId;
            arg.nPropertyID = (uint) nOutoutWndID;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
        }

        public static void TranslateBones(List<int> selectedBoneIDs, float fTranslationX, float fTranslationY, float fTranslationZ)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            // Code 0x34, with the translation floats placed after the bone IDs exactly as in
            // PostScaleBones.
            arg.nActionType = 0x34;
            arg.nInstanceType = 0;
            arg.nTag = selectedBoneIDs.Count;
            AtlDataHelper helper = new AtlDataHelper((selectedBoneIDs.Count * Marshal.SizeOf(typeof(int))) + (3 * Marshal.SizeOf(typeof(float))));
            foreach (int n in selectedBoneIDs)
            {
                helper.CopyFrom(n);
            }
            helper.CopyFrom(fTranslationX);
            helper.CopyFrom(fTranslationY);
            helper.CopyFrom(fTranslationZ);
            arg.pbyBuffer = helper.Ptr;
            arg.nBufferLength = helper.Length;
            InteractiveHelper<KMovieCommandArg>.delegateZeroParam dele = new InteractiveHelper<KMovieCommandArg>.delegateZeroParam(EngineLayer.atlEditor.OnAction);
            new InteractiveHelper<KMovieCommandArg>().OnAction(ref arg, dele);
            helper.FreeHGlobal();
        }

        // Properties
        public static bool bModelSelectable
        {
            // Property over the static field read by ChangePlayerBody and ChangeAllPlayerBody. A
            // new value affects only body changes made after it is set.
            get
            {
                return m_bModelSelectable;
            }
            set
            {
                m_bModelSelectable = value;
            }
        }
    }
}
