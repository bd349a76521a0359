// Stand-in for the 3D engine's managed wrappers: the command block the editor marshals to the
// engine's OnAction/OnDataAction entry points, and the command codes the engine understands.
using System;
using System.Runtime.InteropServices;

namespace MovieEngineCLR
{
    // The engine's view of the editor's command block (same field order and sizes).
    [StructLayout(LayoutKind.Sequential)]
    internal struct CommandArg
    {
        public int nActionType;
        public int nInstanceType;
        public uint nInstanceID;
        public int nPropertyType;
        public uint nPropertyID;
        public int nTag;
        public int nSuccess;
        public int nDataType;
        public int nBufferLength;
        public IntPtr pbyBuffer;

        public static CommandArg Read(IntPtr p) { return (CommandArg)Marshal.PtrToStructure(p, typeof(CommandArg)); }
        public void Write(IntPtr p) { Marshal.StructureToPtr(this, p, false); }

        public byte[] Buffer()
        {
            byte[] bytes = new byte[Math.Max(nBufferLength, 0)];
            if (bytes.Length > 0 && pbyBuffer != IntPtr.Zero)
                Marshal.Copy(pbyBuffer, bytes, 0, bytes.Length);
            return bytes;
        }

        // Fills the caller's buffer from kept bytes; what was never kept reads as zeros.
        public void Fill(byte[] kept)
        {
            if (pbyBuffer == IntPtr.Zero || nBufferLength <= 0)
                return;
            byte[] bytes = new byte[nBufferLength];
            if (kept != null)
                Array.Copy(kept, bytes, Math.Min(kept.Length, bytes.Length));
            Marshal.Copy(bytes, 0, pbyBuffer, bytes.Length);
        }
    }

    // The event block the engine hands to the registered receiver.
    [StructLayout(LayoutKind.Sequential)]
    internal struct EventArg
    {
        public int nEventId;
        public int nInstanceType;
        public uint nInstanceID;
        public int nPropertyType;
        public uint nPropertyID;
        public int nTag;
        public int nTag2;
        public int nBufferLength;
        public IntPtr pbyBuffer;
    }

    // Command codes. OnAction and OnDataAction tell commands apart by their number alone, so the
    // groups below do not overlap: editor commands from 0, object commands from 100, screen
    // commands from 200, data reads and writes from 1000 (1000 reads, 1001 writes).

    /// <summary>Editor commands of OnAction.</summary>
    public enum EnumMovieEditorCommand
    {
        UNDO, REDO, RESETPLOT, CLEARPLOT, SETPLOTLOOP, LOAD_KMSC_FILE, CHANGE_SCENE_ENVIROMENT, CHANGE_PLAYER_ENVIROMENT,
        CHANGE_PLAYER_SPOTLIGHT_ENVIROMENT, SET_EDITOR_STATE, OBJECT_DROP_TOFLOOR, SELECTED_OBJ, SELECTED_OBJS, UNSELECTED_OBJS,
        ADD_ACTION, REMOVE_ACTION, ADD_OBJECT, REMOVE_OBJECT,
    }

    /// <summary>Object commands of OnAction; DELB_GET_PROPERTY reads through OnDataAction.</summary>
    public enum EMOATION
    {
        DELB_GET_PROPERTY = 100, DELB_SET_OBJ_MODEL, DELB_LOAD_MODEL_TO_OBJ, DELB_PRE_VIEW_ACTION, DELB_STOP_PRE_VIEW_ACTION,
        DELB_PLACE_OBJ_BY_HAND, DELB_PLACE_OBJ_BY_HAND_TO_POINT, DELB_TRACK_INSERT, DELB_TRACK_ADJUST, DELB_TRACK_BATCH_CHANGE_POINT_TYPE,
        DELB_FORCE_PLAY_AT_FPS, DELB_TRACK_SET_SHOW_TRACK_EVENT_POINT, DELB_ARCBALLCAMERA_REPRESENTLIGHT, DELB_ARCBALLCAMERA_ISREPRESENTLIGHT,
        DELB_ACTION_SEEK_FRAME, DELB_ACTION_SEEK_RATE, DELB_RELOAD_SCRIPT_DIRECTORY, DELB_ACTION_RESET_SETKEY_TRANS,
        DELB_ACTION_OBJECTS_SET_SELECTABLE, DELB_BIND_OBJECT, DELB_UNBIND_OBJECT, DELB_PLAY_ANIMATION, DELB_SET_COOD_MODE, DELB_SHOW_BOND,
        DELB_SET_ACTOR_BOND_SKELETON_PREVIEW_BOND,
    }

    /// <summary>Screen and file commands of OnAction; each SET_X has its GET_X.</summary>
    public enum EnumMovieCmd
    {
        GET_REF_LINE_ENABLED = 200, SET_REF_LINE_GRID_LINES_ENABLE, GET_REF_LINE_GRID_LINES_ENABLE, SET_REF_LINE_GRID_LINES_SIZE,
        GET_REF_LINE_GRID_LINES_SIZE, SET_REF_LINE_RATIO_RECT_ENABLE, GET_REF_LINE_RATIO_RECT_ENABLE, SET_REF_LINE_RATIO_RECT_LOCKED,
        GET_REF_LINE_RATIO_RECT_LOCKED, SET_REF_LINE_RATIO_RECT_SCALE, GET_REF_LINE_RATIO_RECT_SCALE, SET_REF_LINE_RATIO_RECT_SIZE,
        GET_REF_LINE_RATIO_RECT_SIZE, SET_REF_LINE_RATIO_2D_RECT_ENABLE, GET_REF_LINE_RATIO_2D_RECT_ENABLE,
        SET_REF_LINE_RATIO_2D_RECT_LOCKED, GET_REF_LINE_RATIO_2D_RECT_LOCKED, SET_REF_LINE_RATIO_2D_RECT_SCALE,
        GET_REF_LINE_RATIO_2D_RECT_SCALE, SET_REF_LINE_RATIO_2D_RECT_SIZE, GET_REF_LINE_RATIO_2D_RECT_SIZE,
        SET_REF_LINE_RATIO_RHOMBUS_ENABLE, GET_REF_LINE_RATIO_RHOMBUS_ENABLE, UPDATE_CAMERA_POS, LOAD_INSOBJ, SAVE_INSOBJ,
        LOAD_POST_RENDER_FILE, SAVE_POST_RENDER_FILE, EXPORT_OBJECT_PLOT, EXPORT_SCENENODE, EXPORT_CAMERA_TO_USD,
    }

    /// <summary>Scene layer commands of OnAction (the layer id in nTag).</summary>
    public enum EnumLayerCommand
    {
        ADD = 1040, REMOVE, ADD_ELEMENTS, REMOVE_ELEMENTS, SELECT, COUNT, LIST, ELEMENT_COUNT, ELEMENT_IDS, OBJECT_IDS, SHOW, HIDE, RENAME,
    }

    /// <summary>Data commands of OnDataAction: MCA_DATA writes a property.</summary>
    public enum EnumCommandAction { MCA_DATA = 1001 }

    public class CMODelegator
    {
        /// <summary>Reads a property through OnDataAction.</summary>
        public enum KProp_ActionType { EProp_ActionType_GET = 1000 }
    }

    /// <summary>Reads an action's settings through OnDataAction.</summary>
    public enum EnumMovieCommandType { MOVIE_COMMAND_ACTION_CONFIG = 1002 }

    public enum EnumMovieCommandInstanceType { MOVIE_INSTANCE_TYPE_ACTION }

    /// <summary>Scene-node commands of OnDataAction: AA_MOVIE_COMMAND reads, AA_MOVIE_SET_COMMAND writes (value in nTag).</summary>
    public enum EnumAtlAction { AA_MOVIE_COMMAND = 1003, AA_MOVIE_SET_COMMAND }

    public enum EnumMovieObjType { MOV_OBJ_SCENE_NODE }

    public enum EnumMovieProperty
    {
        atpSceneParam_SubModelList, atSceneParam_SubModelListVisible, atSceneParam_SubModelMetrial, atSceneParam_SubModelMetrial_ParamList,
        atSceneParam_SubModelMetrial_Value, atSceneParam_DecalModelMetrial, atSceneParam_DecalModelMetrial_ParamList,
        atSceneParam_DecalModelMetrial_Value,
    }

    /// <summary>Commands of a movie actor's OnDataFunction/OnAction entry points.</summary>
    public enum actionType { MCA_SET, MCA_GET, MCA_LOAD, MCA_SAVE, MCA_OTHER_CUSTOM, MCA_OTHER_CUSTOM2, MCA_OTHER_CUSTOM_CLEARBIND }

    public enum instanceType { IT_ACTOR }
}
