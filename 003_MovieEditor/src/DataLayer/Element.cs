/*
 * Declares data-layer types: an empty partial tag struct, a view interface whose one update
 * callback takes a sender and a plot event argument, an X/Y/Z track-follow axis enum, and
 * KeyValue, a keyframe record. KeyValue holds translation, scale and rotation, two control points,
 * and interpolation and segment settings.
 */
using System;

namespace MovieEditor.DataLayer
{


    public partial struct ElementTag
    {

    }
    public partial interface IView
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
    public partial struct KeyValue
    {
        public float m_TranX;
        public float m_TranY;
        public float m_TranZ;

        public float m_ScaleX;
        public float m_ScaleY;
        public float m_ScaleZ;

        public float m_RotationX;
        public float m_RotationY;
        public float m_RotationZ;

        /// <summary>
        /// Each key carries two control points, each stored as its own X/Y/Z triple next to the
        /// key's transform.
        /// </summary>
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
