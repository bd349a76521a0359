/*
 * Collects scene-level enums, plain vector and quaternion structs, and two delegate types. The
 * enums cover binding, colour filters, image formats, logging, output windows, scene object kinds,
 * scene kinds, model flags and terrain brushes. Most enums give explicit values, so reordering
 * members does not change their numbers.
 */
namespace MovieEditor
{
    /// <summary>
    /// Values 100 and 101 sit apart from the basic bind kinds 0–3: one keeps socket position only,
    /// the other position and rotation.
    /// </summary>
    public enum EnumBindType
    {
        BIND_NONE = 0,
        BIND_SOCKET = 1,
        BIND_BONE = 2,
        BIND_WORLD = 3,
        MOVIE_BIND_TO_ORIGIN_WITH_SOCKET_POSTION_ONLY = 100,
        MOVIE_BIND_TO_ORIGIN_WITH_SOCKET_POSTION_ROTATION = 101,
    };

    /// <summary>
    /// Names are Chinese filter names; 0 means no filter and 1–23 each select a filter.
    /// </summary>
    public enum FILTERTYPE
    {
        无滤镜 = 0,
        艾草 = 1,
        暗日 = 2,
        碧波 = 3,
        黑白 = 4,
        琥珀 = 5,
        旧光阴 = 6,
        旧梦 = 7,
        玛瑙 = 8,
        朦雨 = 9,
        青葱 = 10,
        日落 = 11,
        时光 = 12,
        水墨 = 13,
        天河 = 14,
        温暖 = 15,
        印象派 = 16,
        幽暗森林 = 17,
        幽深 = 18,
        玉髓 = 19,
        月光 = 20,
        紫翠玉 = 21,
        紫黄晶 = 22,
        紫水晶 = 23,
    };

    /// <summary>
    /// unkonow = 0 is the default value, so an uninitialised ImageType reads as unknown.
    /// </summary>
    public enum ImageType
    {
        unkonow = 0,
        bmp = 1,
        jpg = 2,
        tga = 3,
        png = 4,
        tiff = 5,
        dds = 6,
        webp = 7,
        jmip = 8,
        wmip = 9,
        ies = 10,
    };

    /// <summary>
    /// Values are powers of two, so options combine with bitwise OR, e.g. FILE | CONSOLE = 3.
    /// </summary>
    internal enum KGLOG_OPTIONS
    {
        KGLOG_OPTION_FILE = 1,
        KGLOG_OPTION_CONSOLE = 2,
        KGLOG_OPTION_STDERR = 4,
    };

    public delegate void MtlValueChangeEvent(object sender, MtlValueChangeEventArgs e);

    /// <summary>
    /// No member has the value 1; OBJECT_PREVEIW is 2.
    /// </summary>
    public enum OUTPUTWND
    {
        SCENE_MAIN = 0,
        OBJECT_PREVEIW = 2,
    };

    public delegate object ParseEventHandler(string value);

    /// <summary>
    /// COUNT = 31 equals the number of kinds 0–30. NONE = 0x0FFFFFFF lies far outside that range,
    /// and DEFAULT is 0.
    /// </summary>
    public enum REPRESENTOBJECT_TYPE
    {
        DEFAULT = 0,
        NPC = 1,
        PROP = 2,
        MAGIC = 3,
        EFFECT = 4,
        SKILL = 5,
        SET = 6,
        VISIBLESET = 7,
        DOODAD = 8,
        WAYPOINT = 9,
        REFRESHPOINT = 10,
        POLY = 11,
        SOUNDBALL = 12,
        PVS = 13,
        ANTIPORTAL = 14,
        NODE = 15,
        TERRAINBLOCK = 16,
        DATAFLOWDATA = 17,
        DATAFLOWPROCESSOR = 18,
        DATAFLOWARC = 19,
        POINTLIGHT = 20,
        TEST = 21,
        TRAFFICPOINT = 22,
        WALL = 23,
        DUMMY = 24,
        OBSTACLE = 25,
        RULERNODE = 26,
        RULER = 27,
        BEZIER_HANDLE = 28,
        BEZIER_NODE = 29,
        BEZIER_PATH = 30,
        COUNT = 31,
        NONE = 0x0FFFFFFF,
    };

    public enum SCENETYPE
    {
        DEFAULT = 0,
        SCENEEDITOR = 1,
        MODELEDITOR = 2,
        OBJECTEDITOR = 3,
        SFXEDITOR = 4,
        SWORDTEST = 5,
        CLIENT = 6,
        DATAFLOWEDITOR = 7,
        PVSEDITOR = 8,
        PHYSICSEDITOR = 9,
        PICTUREVIEWER = 10,
        PARSYSEDITOR = 11,
    };

    /// <summary>
    /// Powers of two, so one model can carry several flags, e.g. StructureModel | WaterModel = 9;
    /// None = 0 sets none.
    /// </summary>
    public enum SceneNodeModelFlag
    {
        None = 0,
        StructureModel = 1,
        ClusterModel = 2,
        TerrainHoleModel = 4,
        WaterModel = 8,
        ViceLightCastShadow = 16,
    };

    /// <summary>
    /// Values start at 100 rather than 0.
    /// </summary>
    public enum TERRAIN_STATE
    {
        GROUND_UP = 100,
        GROUND_DOWN = 101,
        GROUND_FLAT = 102,
        GROUND_NOISE = 103,
        GROUND_SET = 104,
        GROUND_GET = 105,
    };

    /// <summary>
    /// Three floats in x, y, z order; a default instance is the zero vector.
    /// </summary>
    public struct _D3DVECTOR
    {
        public float x;
        public float y;
        public float z;
    };

    /// <summary>
    /// Components are stored x, y, z, w; a default quaternion is all zeros, not the identity with w
    /// = 1.
    /// </summary>
    public struct quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;
    };
}
