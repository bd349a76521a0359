namespace MovieEditor
{
    /// <summary>
    /// Fixed buffer sizes of the binary track data.
    /// </summary>
    public static class EnumBufferDefine
    {
        // Characters of a fixed-size name slot (MAX_PATH).
        public const int ENUM_MAX_PATH_SIZE = 260;
    }

    /// <summary>
    /// Ids of the nine translation, rotation and scale channels of a KTRSValue.
    /// </summary>
    public enum EnumTRSIDType
    {
        TRSIdType_TranX,
        TRSIdType_TranY,
        TRSIdType_TranZ,
        TRSIdType_RotationX,
        TRSIdType_RotationY,
        TRSIdType_RotationZ,
        TRSIdType_ScaleX,
        TRSIdType_ScaleY,
        TRSIdType_ScaleZ,
    }

    /// <summary>
    /// Body types of the animation table's path columns, numbered as ME_ROLETYPE.
    /// </summary>
    public enum NPCTYPE
    {
        NPC_M2 = 1,
        NPC_F2 = 2,
        NPC_M1 = 5,
        NPC_F1 = 6,
    }

    /// <summary>
    /// Kind of plot event the engine reports in KEventArg.nInstanceType (plot end, frame move).
    /// </summary>
    public enum EnumEventType
    {
        PlotEventType_PlotTheEnd,
        PlotEventType_FrameMove,
    }
}
