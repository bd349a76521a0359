/*
 * Forwards editor requests to the native movie engine. Each public method fills a fresh
 * KMovieCommandArg with an action code, a target and the input values in fields such as nTag,
 * nDataType, nPropertyID and nInstanceID. It then passes the struct by ref through
 * InteractiveHelper.OnAction to atlEditor.OnAction or atlEditor.OnDataAction, and reads any result
 * back from fields of that same struct. Strings and material values travel in unmanaged buffers
 * from AtlDataHelper, which are allocated before the engine call and released with FreeHGlobal
 * after it returns. Material reads take two engine calls on one struct: the first returns the
 * needed byte count, the second fills a buffer of that size.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Numerics;
using System.Runtime.InteropServices;
using MovieEditor.DataLayer;
using MovieEngineCLR;

namespace MovieEditor
{
    public partial class CommandHelper
    {
        /// <summary>
        /// Reports whether a reference line of the given type is on. The type goes in
        /// nInstanceType, and the engine's answer comes back in nPropertyType rather than nTag,
        /// where any nonzero value counts as enabled.
        /// </summary>
        public static bool GetScreenRefLineEnabled(EnumRefLineType lineType)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_ENABLED;
            // The enum value is sent as its integer, so the engine must use the same numbering as
            // EnumRefLineType.
            arg.nInstanceType = (int)lineType;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            // Only zero means disabled here; a negative reply still reads as true.
            if (arg.nPropertyType != 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the grid-line switch as 1 or 0 in nTag. The matching getter is
        /// GetScreenGridLineEnable.
        /// </summary>
        public static void EnableScreenGridLine(bool bEnable)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_GRID_LINES_ENABLE;
            arg.nTag = bEnable ? 1 : 0;


            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }


        /// <summary>
        /// Reads the grid-line switch from nTag after the call. This getter treats any nonzero
        /// value as on, while the safe-line getters below need a value above zero.
        /// </summary>
        public static bool GetScreenGridLineEnable()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_GRID_LINES_ENABLE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            // For example, a reply of -1 returns true here but would return false in
            // GetScreenSafeLineEnable.
            if (arg.nTag != 0) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rows go in nTag and columns in nDataType. GetScreenGridLineSize reads them back from the
        /// same two fields, so both methods must keep this slot order.
        /// </summary>
        public static void SetScreenGridLineSize(int nRow, int nCol)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_GRID_LINES_SIZE;
            arg.nTag = nRow;
            arg.nDataType = nCol;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }

        /// <summary>
        /// Overwrites both ref arguments with whatever the engine leaves in nTag and nDataType.
        /// Their incoming values are ignored.
        /// </summary>
        public static void GetScreenGridLineSize(ref int nRow, ref int nCol)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_GRID_LINES_SIZE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            nRow = arg.nTag;
            nCol = arg.nDataType;
        }

        /// <summary>
        /// Turns the safe line on or off through the RATIO_RHOMBUS enable command, with 1 or 0 in
        /// nTag.
        /// </summary>
        public static void EnableScreenSafeLine(bool bEnable)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_RHOMBUS_ENABLE;
            arg.nTag = bEnable ? 1 : 0;


            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }
        /// <summary>
        /// Reads the RATIO_RHOMBUS enable state. Only a positive nTag counts as enabled, so 0 and
        /// negative replies both give false.
        /// </summary>
        public static bool GetScreenSafeLineEnable()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_RHOMBUS_ENABLE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            // A reply of 0 or less, including a negative value, returns false.
            if (arg.nTag > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Safe-action setters and getters all use the RATIO_RECT command family. Each value goes
        /// in nTag, and a second value, where there is one, goes in nDataType.
        /// </summary>
        public static void EnableScreenSafeActionLine(bool bEnable)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_RECT_ENABLE;
            arg.nTag = bEnable ? 1 : 0;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }
        public static bool GetScreenSafeActionLineEnable()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_RECT_ENABLE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            if (arg.nTag > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes the percentage in nTag unchanged, with no range check, so any int, even a
        /// negative one or one above 100, reaches the engine as given.
        /// </summary>
        public static void SetScreenSafeActionLinePCT(int nPCT)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_RECT_SIZE;
            arg.nTag = nPCT;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

        }
        /// <summary>
        /// Replaces nPCT with the engine's nTag value. The caller's value is not sent.
        /// </summary>
        public static void GetScreenSafeActionLinePCT(ref int nPCT)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_RECT_SIZE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            nPCT = arg.nTag;
        }

        /// <summary>
        /// Sets the RATIO_RECT locked flag as 1 or 0. GetScreenSafeActionLineLocked reads it back,
        /// counting only positive values as locked.
        /// </summary>
        public static void ScreenSafeActionLocked(bool bLocked)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_RECT_LOCKED;
            arg.nTag = bLocked ? 1 : 0;


            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }
        /// <summary>
        /// Returns true only when the engine answers with a positive nTag.
        /// </summary>
        public static bool GetScreenSafeActionLineLocked()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_RECT_LOCKED;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            if (arg.nTag > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Horizontal value in nTag, vertical in nDataType. GetScreenSafeActionLineHV reads them
        /// back in the same order.
        /// </summary>
        public static void SetScreenSafeActionLineHV(int nH, int nV)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_RECT_SCALE;
            arg.nTag = nH;
            arg.nDataType = nV;


            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }
        /// <summary>
        /// Both ref arguments are outputs only. nH comes from nTag and nV from nDataType.
        /// </summary>
        public static void GetScreenSafeActionLineHV(ref int nH, ref int nV)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_RECT_SCALE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            nH = arg.nTag;
            nV = arg.nDataType;
        }

        /// <summary>
        /// Safe-title methods mirror the safe-action ones, but use the RATIO_2D_RECT command family
        /// with the same field layout.
        /// </summary>
        public static void EnableScreenSafeTitleLine(bool bEnable)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_2D_RECT_ENABLE;
            arg.nTag = bEnable ? 1 : 0;


            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }
        public static bool GetScreenSafeTitleLineEnable()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_2D_RECT_ENABLE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            if (arg.nTag > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Percentage passed in nTag without clamping.
        /// </summary>
        public static void SetScreenSafeTitleLinePCT(int nPCT)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_2D_RECT_SIZE;
            arg.nTag = nPCT;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

        }
        public static void GetScreenSafeTitleLinePCT(ref int nPCT)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_2D_RECT_SIZE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            nPCT = arg.nTag;
        }

        /// <summary>
        /// Lock flag for the RATIO_2D_RECT line, sent as 1 or 0 in nTag.
        /// </summary>
        public static void ScreenSafeTitleLocked(bool bLocked)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_2D_RECT_LOCKED;
            arg.nTag = bLocked ? 1 : 0;


            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }
        public static bool GetScreenSafeTitleLineLocked()
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_2D_RECT_LOCKED;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            if (arg.nTag > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Horizontal value in nTag, vertical in nDataType, the same layout as
        /// SetScreenSafeActionLineHV.
        /// </summary>
        public static void SetScreenSafeTitleLineHV(int nH, int nV)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SET_REF_LINE_RATIO_2D_RECT_SCALE;
            arg.nTag = nH;
            arg.nDataType = nV;


            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
        }
        /// <summary>
        /// Outputs only: nH from nTag, nV from nDataType.
        /// </summary>
        public static void GetScreenSafeTitleLineHV(ref int nH, ref int nV)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.GET_REF_LINE_RATIO_2D_RECT_SCALE;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            nH = arg.nTag;
            nV = arg.nDataType;
        }

        /// <summary>
        /// Sends the file name, not the file contents, to the engine's post-render load command.
        /// </summary>
        public static void LoadPostRender(string fileName)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.LOAD_POST_RENDER_FILE;
            // The name is copied into an unmanaged buffer, and its pointer and length travel in
            // pbyBuffer and nBufferLength.
            AtlDataHelper helper = new AtlDataHelper(fileName);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;

            InteractiveHelper<KMovieCommandArg> intHelper = new InteractiveHelper<KMovieCommandArg>();
            intHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            // Freed only after OnAction returns, because the engine reads the name through the raw
            // pointer during the call.
            helper.FreeHGlobal();
        }


        /// <summary>
        /// Same buffer handling as LoadPostRender, but with the save command.
        /// </summary>
        public static void SavePostRender(string fileName)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SAVE_POST_RENDER_FILE;
            AtlDataHelper helper = new AtlDataHelper(fileName);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;

            InteractiveHelper<KMovieCommandArg> intHelper = new InteractiveHelper<KMovieCommandArg>();
            intHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            helper.FreeHGlobal();
        }

        /// <summary>
        /// Prefixes the message with the caller's location before handing it to the engine's log.
        /// </summary>
        public static void WriteLog(string strLog)
        {
            StackTrace st = new StackTrace();
            // Frame 0 is WriteLog itself, so frame 1 is the method that called it.
            StackFrame sf = st.GetFrame(1);
            // Gives text such as "at line: 42 in Foo-Bar <Message> : text". GetFileLineNumber
            // returns 0 when no line information is available, so the line part can read "at line:
            // 0".
            string showText = "at line: " + sf.GetFileLineNumber().ToString() + " in " + sf.GetMethod().ReflectedType.Name + "-" + sf.GetMethod().Name + " <Message> : " + strLog;

            EngineLayer.atlBaselib.WriteLog(showText);
        }



        public static void GetFaceLiftAnimationParams(out List<char> vParams)
        {
            vParams = new List<char>(21);
        }

        public static void SetFaceLiftAnimationParams(List<char> vParams)
        {

        }
        /// <summary>
        /// Asks the engine about the scene node's sub-model list property and turns the nTag reply
        /// into a bool, where nonzero means true.
        /// </summary>
        public static bool GetObjectCanRedress(uint ObjectID)
        {
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atpSceneParam_SubModelList;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            return movieArg.nTag != 0;
        }
        /// <summary>
        /// Reads the visibility of one subset within one part. The subset ID goes in nPropertyID
        /// and the part ID in nTag, and the engine then overwrites nTag with the answer.
        /// </summary>
        public static bool GetSubSetVisible(uint ObjectID, uint uPartID, uint uSubsetID)
        {
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelListVisible;
            movieArg.nPropertyID = uSubsetID;
            // The uint part ID is cast to int to fit nTag, so IDs above int.MaxValue arrive as
            // negative numbers.
            movieArg.nTag = (int)uPartID;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            return movieArg.nTag != 0;
        }

        /// <summary>
        /// Overload without a part ID. nTag is not set before the call and is read back as the
        /// visibility answer.
        /// </summary>
        public static bool GetSubSetVisible(uint ObjectID, uint nSubSet)
        {
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelListVisible;
            movieArg.nPropertyID = nSubSet;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            return movieArg.nTag != 0;
        }

        /// <summary>
        /// Skips any change when EditorConfig marks a publish build, so that mode never sends this
        /// command.
        /// </summary>
        public static void SetSubSetVisible(uint ObjectID, uint uPartID, uint uSubsetID, bool bVisible)
        {
            // The early return happens before the struct is built, so nothing reaches the engine.
            if (EditorConfig.Instance.IsPublish)
            {
                return;
            }
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_SET_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelListVisible;
            movieArg.nPropertyID = uSubsetID;
            movieArg.nTag = bVisible ? 1 : 0;
            // Unlike GetSubSetVisible, the part ID moves to nDataType here, because nTag carries
            // the visibility flag in a set command.
            movieArg.nDataType = (int)uPartID;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);
        }

        /// <summary>
        /// Part-less setter. It has the same publish guard, and the subset goes in nPropertyID with
        /// the flag in nTag.
        /// </summary>
        public static void SetSubSetVisible(uint ObjectID, uint nSubSet, bool bVisible)
        {
            if (EditorConfig.Instance.IsPublish)
            {
                return;
            }
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_SET_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelListVisible;
            movieArg.nPropertyID = nSubSet;
            movieArg.nTag = bVisible ? 1 : 0;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);
        }

        /// <summary>
        /// Fetches one subset's material in two engine calls that reuse one struct. The first asks
        /// for the parameter list size, the second fills a buffer of that size. The result is
        /// parsed into a KMaterial, or null if either step yields nothing.
        /// </summary>
        public static KMaterial GetMaterialParam(uint ObjectID, uint PartID, uint uSubSet)
        {
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelMetrial_ParamList;
            movieArg.nPropertyID = uSubSet;
            movieArg.nTag = (int)PartID;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            // After the first call, nTag no longer holds the part ID; it holds the byte length the
            // engine needs.
            int len = movieArg.nTag;

            // A zero length returns null before any unmanaged memory is allocated.
            if (len == 0)
            {
                return null;
            }
            // For example, a reply of 256 allocates a 256-byte buffer for the second call.
            AtlDataHelper atlHelp = new AtlDataHelper(len);

            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelMetrial;
            movieArg.pbyBuffer = atlHelp.Ptr;
            movieArg.nBufferLength = atlHelp.Length;
            // nTag must be reset to the part ID, because the first call replaced it with the
            // length. Without this, the second call would target the wrong part.
            movieArg.nTag = (int)PartID;
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            // The engine reports the bytes it wrote in nBufferLength. Zero or less means no
            // material, and the buffer is freed before returning null.
            if (movieArg.nBufferLength <= 0)
            {
                atlHelp.FreeHGlobal();
                return null;
            }

            // Parsing has to finish before FreeHGlobal on the next line, because ParseFromBuffer
            // reads from the unmanaged pointer.
            KMaterial mtlParam = KMaterial.ParseFromBuffer(movieArg.pbyBuffer, movieArg.nBufferLength);
            atlHelp.FreeHGlobal();
            // The returned material gets the caller's part and subset IDs set on it.
            mtlParam.PartID = PartID;
            mtlParam.ID = uSubSet;
            return mtlParam;
        }

        /// <summary>
        /// Same two-call read as GetMaterialParam, for the node's decal material. It uses no part
        /// or subset ID.
        /// </summary>
        public static KMaterial GetDecalMaterialPram(uint ObjectID)
        {
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_DecalModelMetrial_ParamList;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            // Unlike GetMaterialParam, a zero length is not checked here; the buffer is sized from
            // it directly.
            int len = movieArg.nTag;

            AtlDataHelper atlHelp = new AtlDataHelper(len);

            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_DecalModelMetrial;
            movieArg.pbyBuffer = atlHelp.Ptr;
            movieArg.nBufferLength = atlHelp.Length;
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            if (movieArg.nBufferLength <= 0)
            {
                atlHelp.FreeHGlobal();
                return null;
            }

            KMaterial mtlParam = KMaterial.ParseFromBuffer(movieArg.pbyBuffer, movieArg.nBufferLength);
            atlHelp.FreeHGlobal();
            // Decal materials come back with PartID UInt32.MaxValue and ID 0, which sets them
            // apart from subset materials that carry real IDs.
            mtlParam.PartID = UInt32.MaxValue;
            mtlParam.ID = 0;
            return mtlParam;
        }

        /// <summary>
        /// Subset-only read. It follows the two-call sequence of GetMaterialParam but never puts a
        /// part ID in nTag.
        /// </summary>
        public static KMaterial GetMaterailParam(uint ObjectID, uint nSubSet)
        {
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelMetrial_ParamList;
            movieArg.nPropertyID = nSubSet;


            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            int len = movieArg.nTag;

            AtlDataHelper atlHelp = new AtlDataHelper(len);

            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelMetrial;
            movieArg.pbyBuffer = atlHelp.Ptr;
            movieArg.nBufferLength = atlHelp.Length;
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);

            if (movieArg.nBufferLength <= 0)
            {
                atlHelp.FreeHGlobal();
                return null;
            }

            KMaterial mtlParam = KMaterial.ParseFromBuffer(movieArg.pbyBuffer, movieArg.nBufferLength);
            atlHelp.FreeHGlobal();
            // With no part ID in this path, PartID is set to UInt32.MaxValue and ID to the
            // requested subset.
            mtlParam.PartID = UInt32.MaxValue;
            mtlParam.ID = nSubSet;
            return mtlParam;
        }

        /// <summary>
        /// Packs one material parameter into an unmanaged buffer: a 4-byte int index (IndexOfDef)
        /// copied first, then the value. The size depends on the type, for example 4 + 12 = 16
        /// bytes for Float3. Types not handled by the switch return null. The caller owns the
        /// buffer and must free it.
        /// </summary>
        private static AtlDataHelper GetDataHelperByMtlParam(MTL_PARAM mtlparam)
        {
            AtlDataHelper mtlHelper = null;

            // ParamType is converted to int and then to the enum, so the engine's numeric code
            // picks the case.
            EnumMtlInsParamType mtl_param_type = (EnumMtlInsParamType)(int)mtlparam.ParamType;
            switch (mtl_param_type)
            {
                case EnumMtlInsParamType.MPT_Float:
                    // Each unboxing cast below needs ParamValue to hold exactly the matching type.
                    // A boxed double in a Float slot, for example, throws InvalidCastException.
                    mtlHelper = new AtlDataHelper(4 + 4);
                    int floatIndex = (int)mtlparam.IndexOfDef;
                    float floatValue = (float)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(floatIndex);
                    mtlHelper.CopyFrom(floatValue);
                    break;
                case EnumMtlInsParamType.MPT_Float2:
                    mtlHelper = new AtlDataHelper(4 + 8);
                    int f2Index = (int)mtlparam.IndexOfDef;
                    KVector2 f2Value = (KVector2)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(f2Index);
                    // ValueCount floats from ValueArray follow the index. The buffer holds 8 bytes
                    // for them, which fits two 4-byte floats.
                    mtlHelper.CopyFrom(f2Value.ValueArray, f2Value.ValueCount);
                    break;
                case EnumMtlInsParamType.MPT_Float3:
                    mtlHelper = new AtlDataHelper(4 + 12);
                    int f3Index = (int)mtlparam.IndexOfDef;
                    KVector3 f3Value = (KVector3)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(f3Index);
                    mtlHelper.CopyFrom(f3Value.ValueArray, f3Value.ValueCount);
                    break;
                case EnumMtlInsParamType.MPT_Float4:
                    mtlHelper = new AtlDataHelper(4 + 16);
                    int f4Index = (int)mtlparam.IndexOfDef;
                    KVector4 f4Value = (KVector4)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(f4Index);
                    mtlHelper.CopyFrom(f4Value.ValueArray, f4Value.ValueCount);
                    break;
                // Colours travel as one 32-bit ARGB int after the index, 8 bytes in total.
                case EnumMtlInsParamType.MPT_Color:
                    mtlHelper = new AtlDataHelper(4 + 4);
                    int colIndex = (int)mtlparam.IndexOfDef;
                    Color colValue = (Color)mtlparam.ParamValue;
                    // ToArgb puts alpha in the top byte, so opaque red becomes 0xFFFF0000.
                    int col = colValue.ToArgb();

                    mtlHelper.CopyFrom(colIndex);
                    mtlHelper.CopyFrom(col);
                    break;
                case EnumMtlInsParamType.MPT_Texture:
                    // Texture values are strings in a fixed 520-byte area after the index, the
                    // same size the export methods use for file names.
                    mtlHelper = new AtlDataHelper(4 + 520);
                    int texIndex = (int)mtlparam.IndexOfDef;
                    string textValue = (string)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(texIndex);
                    mtlHelper.CopyFrom(textValue);
                    break;


                // Unknown types leave mtlHelper null, and callers must handle a null return.
                default:
                    break;
            }
            return mtlHelper;
        }
        /// <summary>
        /// Writes one material parameter for a part's subset: subset in nPropertyID, part in nTag,
        /// type code in nDataType.
        /// </summary>
        public static void SetMaterialParamValue(uint ObjectID, uint PartID, uint SubSetID, MTL_PARAM mtlparam)
        {
            AtlDataHelper mtlHelper = GetDataHelperByMtlParam(mtlparam);

            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_SET_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelMetrial_Value;
            movieArg.nPropertyID = SubSetID;
            movieArg.nTag = (int)PartID;
            movieArg.nDataType = (int)mtlparam.ParamType;

            // When the type was not packed, the command is still sent, only without a buffer. The
            // engine then gets the type code but no value.
            if (null != mtlHelper)
            {
                movieArg.pbyBuffer = mtlHelper.Ptr;
                movieArg.nBufferLength = mtlHelper.Length;
            }

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);
            // The buffer is freed only after OnDataAction returns, and only if one was allocated.
            if (null != mtlHelper)
            {
                mtlHelper.FreeHGlobal();
            }
        }

        /// <summary>
        /// Decal version of SetMaterialParamValue. It sends no subset or part ID, only the type
        /// code and the packed value.
        /// </summary>
        public static void SetDecalMaterialParamValue(uint ObjectID, MTL_PARAM mtlparam)
        {
            AtlDataHelper mtlHelper = GetDataHelperByMtlParam(mtlparam);

            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_SET_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_DecalModelMetrial_Value;
            movieArg.nDataType = (int)mtlparam.ParamType;

            if (null != mtlHelper)
            {
                movieArg.pbyBuffer = mtlHelper.Ptr;
                movieArg.nBufferLength = mtlHelper.Length;
            }

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);
            if (null != mtlHelper)
            {
                mtlHelper.FreeHGlobal();
            }
        }

        /// <summary>
        /// Subset-only setter. It builds the same buffer layout as GetDataHelperByMtlParam with its
        /// own switch, and returns early without any engine call when the type is not handled.
        /// </summary>
        public static void SetMaterailParamValue(uint ObjectID, uint nSubSet, MTL_PARAM mtlparam)
        {
            AtlDataHelper mtlHelper = null;
            EnumMtlInsParamType mtl_param_type = (EnumMtlInsParamType)(int)mtlparam.ParamType;
            switch (mtl_param_type)
            {
                case EnumMtlInsParamType.MPT_Float:
                    mtlHelper = new AtlDataHelper(4 + 4);
                    int floatIndex = (int)mtlparam.IndexOfDef;
                    float floatValue = (float)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(floatIndex);
                    mtlHelper.CopyFrom(floatValue);
                    break;
                case EnumMtlInsParamType.MPT_Float2:
                    mtlHelper = new AtlDataHelper(4 + 8);
                    int f2Index = (int)mtlparam.IndexOfDef;
                    KVector2 f2Value = (KVector2)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(f2Index);
                    mtlHelper.CopyFrom(f2Value.ValueArray, f2Value.ValueCount);
                    break;
                case EnumMtlInsParamType.MPT_Float3:
                    mtlHelper = new AtlDataHelper(4 + 12);
                    int f3Index = (int)mtlparam.IndexOfDef;
                    KVector3 f3Value = (KVector3)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(f3Index);
                    mtlHelper.CopyFrom(f3Value.ValueArray, f3Value.ValueCount);
                    break;
                case EnumMtlInsParamType.MPT_Float4:
                    mtlHelper = new AtlDataHelper(4 + 16);
                    int f4Index = (int)mtlparam.IndexOfDef;
                    KVector4 f4Value = (KVector4)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(f4Index);
                    mtlHelper.CopyFrom(f4Value.ValueArray, f4Value.ValueCount);
                    break;
                case EnumMtlInsParamType.MPT_Color:
                    mtlHelper = new AtlDataHelper(4 + 4);
                    int colIndex = (int)mtlparam.IndexOfDef;
                    Color colValue = (Color)mtlparam.ParamValue;
                    int col = colValue.ToArgb();

                    mtlHelper.CopyFrom(colIndex);
                    mtlHelper.CopyFrom(col);
                    break;
                case EnumMtlInsParamType.MPT_Texture:
                    mtlHelper = new AtlDataHelper(4 + 520);
                    int texIndex = (int)mtlparam.IndexOfDef;
                    string textValue = (string)mtlparam.ParamValue;

                    mtlHelper.CopyFrom(texIndex);
                    mtlHelper.CopyFrom(textValue);
                    break;


                default:
                    break;
            }
            // Here an unhandled type sends nothing at all, unlike SetMaterialParamValue, which
            // still sends the command.
            if (mtlHelper == null)
            {
                return;
            }

            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumAtlAction.AA_MOVIE_SET_COMMAND;
            movieArg.nInstanceType = (int)EnumMovieObjType.MOV_OBJ_SCENE_NODE;
            movieArg.nInstanceID = ObjectID;
            movieArg.nPropertyType = (int)EnumMovieProperty.atSceneParam_SubModelMetrial_Value;
            movieArg.nPropertyID = nSubSet;
            // The enum value is sent, which is numerically the same as ParamType after the int
            // conversion above.
            movieArg.nDataType = (int)mtl_param_type;

            movieArg.pbyBuffer = mtlHelper.Ptr;
            movieArg.nBufferLength = mtlHelper.Length;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);
            mtlHelper.FreeHGlobal();
        }

        /// <summary>
        /// Camera ID in nInstanceID, source object ID in nPropertyID, and the adjust-up flag as 1
        /// or 0 in nTag. The command goes through OnDataAction, not OnAction.
        /// </summary>
        public static void UpdataCameraPos(uint uCameraObjId, uint uSourceObjId, bool bAdjustUp)
        {
            KMovieCommandArg movieArg = new KMovieCommandArg();
            movieArg.nActionType = (int)EnumMovieCmd.UPDATE_CAMERA_POS;
            movieArg.nInstanceID = uCameraObjId;
            movieArg.nPropertyID = uSourceObjId;
            movieArg.nTag = bAdjustUp ? 1 : 0;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref movieArg, EngineLayer.atlEditor.OnDataAction);
        }


        /// <summary>
        /// Passes the index straight to the engine without building a command struct.
        /// </summary>
        public static void SetCurrentPackageIndex(int nID)
        {
            EngineLayer.atlEditor.SetCurrentPackageIndex(nID);
        }

        /// <summary>
        /// Combines a parent and a child RTS in the engine. Both structs are copied into unmanaged
        /// memory, their pointers go to atlEditor.GetAbsoluteRTS through GetProperty, and the
        /// returned RTS_Movie comes back by value.
        /// </summary>
        public static RTS_Movie GetAbsoluteRTS(RTS_Movie parentRTS, RTS_Movie childRTS)
        {
            IntPtr parentPtr = Marshal.AllocHGlobal(Marshal.SizeOf(parentRTS));
            // fDeleteOld is false because the memory was just allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(parentRTS, parentPtr, false);

            IntPtr childPtr = Marshal.AllocHGlobal(Marshal.SizeOf(childRTS));
            Marshal.StructureToPtr(childRTS, childPtr, false);

            InteractiveHelper<RTS_Movie> helper = new InteractiveHelper<RTS_Movie>();
            RTS_Movie outValue = helper.GetProperty(parentPtr, childPtr, EngineLayer.atlEditor.GetAbsoluteRTS);
            // Both blocks are freed only after GetProperty has returned its result, since the
            // engine reads them through the pointers.
            Marshal.FreeHGlobal(parentPtr);
            Marshal.FreeHGlobal(childPtr);
            return outValue;
        }

        /// <summary>
        /// Inverse of GetAbsoluteRTS, with the same marshalling steps. The engine works out
        /// currentRTS relative to parentRTS.
        /// </summary>
        public static RTS_Movie GetRelativeRTS(RTS_Movie parentRTS, RTS_Movie currentRTS)
        {
            IntPtr parentPtr = Marshal.AllocHGlobal(Marshal.SizeOf(parentRTS));
            Marshal.StructureToPtr(parentRTS, parentPtr, false);

            IntPtr currentPtr = Marshal.AllocHGlobal(Marshal.SizeOf(currentRTS));
            Marshal.StructureToPtr(currentRTS, currentPtr, false);

            InteractiveHelper<RTS_Movie> helper = new InteractiveHelper<RTS_Movie>();
            RTS_Movie outValue = helper.GetProperty(parentPtr, currentPtr, EngineLayer.atlEditor.GetRelativeRTS);
            Marshal.FreeHGlobal(parentPtr);
            Marshal.FreeHGlobal(currentPtr);
            return outValue;
        }

        /// <summary>
        /// The USD scene path goes to the engine in a buffer sized from the string itself, not in a
        /// fixed 520-byte buffer.
        /// </summary>
        public static void ExportCameraToUsd(string strUsdSceneFile)
        {
            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.EXPORT_CAMERA_TO_USD;

            AtlDataHelper helper = new AtlDataHelper(strUsdSceneFile);
            arg.nBufferLength = helper.Length;
            arg.pbyBuffer = helper.Ptr;

            InteractiveHelper<KMovieCommandArg> intHelper = new InteractiveHelper<KMovieCommandArg>();
            intHelper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);
            helper.FreeHGlobal();
        }

        /// <summary>
        /// Exports the element's plot to strFileName. The name sits in a fixed 520-byte buffer, and
        /// the two options are packed as bits in nTag.
        /// </summary>
        public static void ExportObjectPlot(KElement element, string strFileName, bool bHasAction = false, bool bLayerExport = false)
        {
            // The buffer is allocated before element.ID is read and freed after the engine call.
            AtlDataHelper strHelper = new AtlDataHelper(520);
            strHelper.CopyFrom(strFileName);

            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.EXPORT_OBJECT_PLOT;
            arg.nInstanceID = element.ID;

            // Bit 0 is bHasAction and bit 1 is bLayerExport, so both true gives nTag = 3 and only
            // the layer option gives 2.
            int nTag = 0;
            if (bHasAction)
                nTag |= 1;
            if (bLayerExport)
                nTag |= 2;
            arg.nTag = nTag;

            arg.nBufferLength = strHelper.Length;
            arg.pbyBuffer = strHelper.Ptr;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            strHelper.FreeHGlobal();
        }

        /// <summary>
        /// Same call pattern as ExportObjectPlot, with the scene-node export command. The only flag
        /// is bForceSave, in bit 0 of nTag.
        /// </summary>
        public static void ExportSceneNode(KElement element, string strFileName, bool bForceSave = false)
        {
            AtlDataHelper strHelper = new AtlDataHelper(520);
            strHelper.CopyFrom(strFileName);

            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.EXPORT_SCENENODE;
            arg.nInstanceID = element.ID;

            int nTag = 0;
            if (bForceSave)
                nTag |= 1;
            arg.nTag = nTag;

            arg.nBufferLength = strHelper.Length;
            arg.pbyBuffer = strHelper.Ptr;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            strHelper.FreeHGlobal();
        }

        /// <summary>
        /// Object ID in nInstanceID, part ID in nPropertyID, and the file name in a 520-byte
        /// buffer, freed after the engine returns.
        /// </summary>
        public static void SaveInsPackFile(uint ObjectID, uint PartID, string strFileName)
        {
            AtlDataHelper strHelper = new AtlDataHelper(520);
            strHelper.CopyFrom(strFileName);

            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.SAVE_INSOBJ;
            arg.nInstanceID = ObjectID;
            arg.nPropertyID = PartID;
            arg.nBufferLength = strHelper.Length;
            arg.pbyBuffer = strHelper.Ptr;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            strHelper.FreeHGlobal();
        }

        /// <summary>
        /// Mirror of SaveInsPackFile with the load command and the same field layout.
        /// </summary>
        public static void LoadInsPackFile(uint ObjectID, uint PartID, string strFileName)
        {
            AtlDataHelper strHelper = new AtlDataHelper(520);
            strHelper.CopyFrom(strFileName);

            KMovieCommandArg arg = new KMovieCommandArg();
            arg.nActionType = (int)EnumMovieCmd.LOAD_INSOBJ;
            arg.nInstanceID = ObjectID;
            arg.nPropertyID = PartID;
            arg.nBufferLength = strHelper.Length;
            arg.pbyBuffer = strHelper.Ptr;

            InteractiveHelper<KMovieCommandArg> helper = new InteractiveHelper<KMovieCommandArg>();
            helper.OnAction(ref arg, EngineLayer.atlEditor.OnAction);

            strHelper.FreeHGlobal();
        }


        private static bool m_bModelSelectable = true;
    }
}
