/*
 * Declares the data layer's shared types: the tag that identifies a scene element, and the event
 * IDs passed to views and observers. KeyValue and IView are declared partial, with no members in
 * this declaration.
 */
using System;
using MovieEditor.TimeLine;
using MovieEditor.History;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace MovieEditor.DataLayer
{
	public partial struct KeyValue
	{

	};


    public partial interface IView
    {

    }

    public partial struct ElementTag
    {
        /// <summary>
        /// elementID is an unsigned 32-bit value, so a negative marker such as -1 cannot be stored
        /// in it.
        /// </summary>
        public UInt32 elementID;
        public EnumObjectType objectType;
        public int nPlayerGroupID;
        public string strTagName;
        public string strOriginName;
    }

    /// <summary>
    /// Values are implicit and count up from Refresh = 0, so inserting a member mid-list renumbers
    /// every later event; add new events at the end if the numbers are stored or compared.
    /// </summary>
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

    public enum ObserverEventID
    {
        LoadMap,
        LoadKms,
        LoadKmsc,
        /// <summary>
        /// Count is not an event: it equals the number of real IDs (3) and can size an array
        /// indexed by ObserverEventID.
        /// </summary>
        Count
    };
}
