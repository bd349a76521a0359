namespace ResourcePack
{
    /// <summary>
    /// Kind of a resource and of its table. The numbers are the ones the editor's EnumResourceType and
    /// its resource browsers index by; KResourcePack keeps one flag per value of a pack's type, and packs only
    /// take the types below 20 (GetResourceType), which stay below its TYPECOUNT.
    /// </summary>
    public enum ResourceType
    {
        ERT_Error = 0,
        ERT_Folder = 1,
        ERT_MESH = 2,
        ERT_MTL = 3,
        ERT_MDL = 4,
        ERT_ANI = 5,
        ERT_TANI = 6,
        ERT_Actor = 7,
        ERT_SFX = 8,
        ERT_State = 9,
        ERT_PointLight = 10,
        ERT_PSS = 11,
        ERT_TEXTURE = 12,
        ERT_TREE = 13,
        ERT_DEF = 14,
        ERT_Inspack = 15,
        ERT_Alembic = 16,
        ERT_JsonIns = 17,
        ERT_SceneNode = 18,
        ERT_TressFX = 19,
        ERT_SOUND = 20,
        ERT_NPC = 21,
        ERT_RootNPCInt = 22,
        ERT_PATH_NODE = 23,
        ERT_WEATHER = 24,
        ERT_SCENE = 25,
        ERT_SPT = 26,
        ERT_BACKLOGMODEL = 27,
        ERT_BACKLOGGAO_MODEL = 28,
        ERT_BACKLOG_MULTI_ANI = 29,
    }
}
