using System;
using MovieEditor.TimeLine;
using MovieEditor.History;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace MovieEditor.DataLayer
{
	/// <summary>
	/// Holds one animation key: its transform, two curve control points, and the interpolation
	/// settings.
	/// </summary>
	public struct KeyValue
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
		/// Control points for curve interpolation; they are presumably ignored by other
		/// interpolation types.
		/// </summary>
		public float m_Control1_X;
		public float m_Control1_Y;
		public float m_Control1_Z;
		public float m_Control2_X;
		public float m_Control2_Y;
		public float m_Control2_Z;

		public int m_nInterType;
		public float m_fSpeed;
		public int m_nSegmentCount;
		public int m_SegmentFunctionType;
	};

	public enum enumTrackFollowType
	{
		X, Y, Z
	};

    public interface IView
    {
        void UpdateView(object pSender, PlotEventArg e);
    }

    /// <summary>
    /// Identifies an element on the timeline, both by id and by its tag name and original name.
    /// </summary>
    public struct ElementTag
    {
        public UInt32 elementID;
        public EnumObjectType objectType;
        public int nPlayerGroupID;
        public string strTagName;
        public string strOriginName;
    }

    public enum ViewEventId
    {
        Refresh,
        ObjectAdded,
        ObjectRemoved,
        ObjectLoadModelFinished,
        FullScreen,
        ExitFullScreen,
        EditStateChanged,
        ValueChanged,
        ActionAdded,
        ActionRemoved,
        ActionSelected,
        SceneViewAdded, 
        SceneViewRemoved,
        BeforeLoadScene,
        AfterLoadScene,
        HistoryChanged,
        ElementAniGroupAdded,
        ElementsSelected,
        BoneSelected,
        BoneChanged,
        SaveFile,
        ChangeTimeShaft,
        EditBindTrans,
        PackObj,
        UnPackObj,
        ShowCameraView,
        UnShowCameraView,
        ItemCopied,
        FaceLiftTimeLineActivationChanged,
        FaceLiftTimeLineSelected,
        SetKey,
        ShowActionDialog,
        AniFrameKeySelected,
        AniFrameKeyModified,
        DefaultLineTypeChanged,
        RCAttributeValueChanged,
        TagAdded,
        PackAction,
        UnPackAction,
        ElementsSequeceGroupVisible,
        MetaFaceTimeLineActivationChanged,
        EngineOptionChanged,
        RenderLevelChanged,
        MetaFacePoseTimeLineActivationChanged
    };

    /// <summary>
    /// Count marks the number of real ids and must stay last.
    /// </summary>
    public enum ObserverEventID
    {
        LoadMap,
        LoadKms,
        LoadKmsc,
        Count
    };
}
