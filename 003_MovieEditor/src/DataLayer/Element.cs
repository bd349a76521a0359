using System;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Values are implicit from 0, so inserting a member renumbers every event after it.
    /// </summary>
    public enum ViewEventId
    {
        Refresh,
        ObjectAdded,                          
        ObjectRemoved,                    // 移除物体
        FullScreen,                           // 全屏
        ExitFullScreen,                      // 退出全屏
        EditStateChanged,               // 编辑状态改变
        ValueChanged,                        // 物体任意属性值改变
        ActionAdded,                          // 增加新的动作
        ActionRemoved,                    // 移除动作
        ActionSelected,                        // 动作被选中
        SceneViewAdded,                 // 新增加一个ScenView
        SceneViewRemoved,               // 移除一个SceneView
        BeforeLoadScene,              //加载场景之前
        AfterLoadScene,               //加载场景之后
        HistoryChanged,
        ElementAniGroupAdded,           //给物件增加动作组
        ElementsSelected,              //多选物体

        BoneSelected,//骨骼
        SaveFile,//保存文件
        ChangeTimeShaft,//切换时间轴
        EditBindTrans,//编辑绑定信息
        PackObj,
        UnPackObj,//解绑

        ShowCameraView,//查看摄像机视图
        UnShowCameraView,//关闭摄像机视图

        ItemCopied, //copy event

        FaceLiftTimeLineActivationChanged,
        FaceLiftTimeLineSelected,

        SetKey,   // 对话中, VisitorView需要响应这个事件

        ShowActionDialog,
    }

    /// <summary>
    /// Plain value type, so a copy does not update the original tag.
    /// </summary>
    public struct ElementTag
    {
        public uint          elementID;
        public EnumObjectType objectType;

        public int nPlayerGroupID;
    }
    public interface IView
    {
        void UpdateView(Object pSender, PlotEventArg e);
    }

    /// <summary>
    /// 轨迹跟随类型
    /// </summary>
    public enum enumTrackFollowType
    {
        X = 0,
        Y = 1,
        Z = 2,
    }
    /// <summary>
    /// 关键点结构
    /// </summary>
    public struct KeyValue
    {
        /// <summary>
        /// Translation, scale and rotation per axis come first, followed by the two control points,
        /// each stored as separate floats.
        /// </summary>
        public float m_TranX;
        public float m_TranY;
        public float m_TranZ;

        public float m_ScaleX;
        public float m_ScaleY;
        public float m_ScaleZ;

        public float m_RotationX;
        public float m_RotationY;
        public float m_RotationZ;

        public float m_Control1_X; // 控制点1的X
        public float m_Control1_Y; // 控制点1的Y
        public float m_Control1_Z; // 控制点1的Z

        public float m_Control2_X; // 控制点2的X
        public float m_Control2_Y; // 控制点2的Y
        public float m_Control2_Z; // 控制点2的Z

        //插值类型
        public int m_nInterType;

        // 插值速度
        public float m_fSpeed;

        public int m_nSegmentCount;

        public int m_SegmentFunctionType;
    }
}
