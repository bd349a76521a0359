/*
 * Converts property values stored as text into typed objects for the movie editor. A single shared
 * instance holds two lookup tables, both built once in the private constructor. One maps lowercase
 * type names such as "int", "color" or "timelinexyz" to parse delegates. The other maps each
 * EnumPropertyType to one of those names. Callers reach Instance and call either ToValue overload;
 * the property overload first resolves the type name, then both look up and run the delegate. A
 * type name with no delegate comes back as the unchanged input string, and among the parsers
 * defined here only ColorParse catches its own errors.
 */
using System;
using System.Collections.Generic;
using MovieEditor.DataLayer;
using System.Drawing;
using System.Text.RegularExpressions;
using MovieEditor.TimeLine;

namespace MovieEditor
{
	/// <summary>
	/// Keeps no state between calls. Both dictionaries are written only while the singleton is
	/// constructed, and afterwards the two ToValue overloads only read them, so each result depends
	/// only on the arguments.
	/// </summary>
	public class KParser
	{
        /// <summary>
        /// The static field initializer creates this the first time KParser is touched, so every
        /// table entry exists before Instance can return. A duplicate key in either table would
        /// make Dictionary.Add throw during that initialization, and that failure would surface as
        /// a TypeInitializationException on first use.
        /// </summary>
        static private KParser s_Instance = new KParser();
		/// <summary>
		/// The one shared parser. The constructor is private, so this property is the only way to
		/// reach the ToValue overloads, which are instance methods.
		/// </summary>
		public static KParser Instance
		{
			get { return KParser.s_Instance; }
		}
		
		/// <summary>
		/// Maps a type name to its parser. Every key is lowercase ASCII. That matters because
		/// ToValue(string, string) lowercases its type argument before the lookup, while
		/// ToValue(EnumPropertyType, string) uses the table value exactly as stored.
		/// </summary>
		Dictionary<string, ParseEventHandler> m_Parsers = new Dictionary<string, ParseEventHandler>();
		/// <summary>
		/// Maps a property kind to a type name. For a property to be converted, its value here has
		/// to be a key of m_Parsers; a value without a matching key makes ToValue return the raw
		/// text instead.
		/// </summary>
		Dictionary<EnumPropertyType, string> m_TypeTable = new Dictionary<EnumPropertyType, string>();
		
        /// <summary>
        /// Instance field initializers run before this body, so both dictionaries already exist
        /// here. The parser table is filled first and initTypeTable runs last.
        /// </summary>
        private KParser()
		{
			// Private methods of this class and static Parse methods of other types are wrapped
			// the same way. Each must take the raw string and return object to fit
			// ParseEventHandler; the parsers defined below box their int, uint, float, double and
			// bool results.
			m_Parsers.Add("uint", new ParseEventHandler(this.uintParse));
			m_Parsers.Add("int", new ParseEventHandler(this.intParse));
			m_Parsers.Add("float", new ParseEventHandler(this.floatParse));
			m_Parsers.Add("double", new ParseEventHandler(this.doubleParse));
			m_Parsers.Add("bool", new ParseEventHandler(this.boolParse));
			m_Parsers.Add("string", new ParseEventHandler(this.stringParse));
			// From here on, most keys point to static Parse methods on other types. What those
			// keys produce, and how they fail on bad text, is decided in those types, not in
			// KParser.
			m_Parsers.Add("trs", new ParseEventHandler(KTRSValue.Parse));
            m_Parsers.Add("track",new ParseEventHandler(KTrack.Parse));
            m_Parsers.Add("position3d", new ParseEventHandler(Positon3D.Parse));
			// The three enum keys map to private wrappers around Enum.Parse. Key names are matched
			// exactly as written, so "tracktypeparse" is the name a type table entry or a caller
			// must give to reach TrackTypeParse.
			m_Parsers.Add("subtitlestype", new ParseEventHandler(this.SubTitlesTypeParse));
			m_Parsers.Add("tracktypeparse", new ParseEventHandler(this.TrackTypeParse));
			// Apart from "string", ColorParse is the only parser defined in this class that
			// returns a value instead of throwing on bad text; its fallback is Color.White.
			m_Parsers.Add("color", new ParseEventHandler(this.ColorParse));
			// The colour timeline goes to KFrameTimeLineColor.Parse, not ColorParse, so "color"
			// and "colortimeline" text are read by different code.
			m_Parsers.Add("colortimeline", new ParseEventHandler(KFrameTimeLineColor.Parse));
			// Four timeline keys differ by suffix and map to four separate Parse methods. The
			// suffix picks the parser; the text format each one expects is set by its own type.
			m_Parsers.Add("timeline", new ParseEventHandler(KTimeLine.Parse));
			m_Parsers.Add("timelinexy", new ParseEventHandler(KTimeLineXY.Parse));
			m_Parsers.Add("timelinexyz", new ParseEventHandler(KTimeLineXYZ.Parse));
			m_Parsers.Add("timelinexyzw", new ParseEventHandler(KTimeLineXYZW.Parse));
			m_Parsers.Add("iktimeline", new ParseEventHandler(KTimeLineIKBone.Parse));
			m_Parsers.Add("mtltimeline", new ParseEventHandler(KTimeLineMaterial.Parse));
            m_Parsers.Add("rcgrouptimeline", new ParseEventHandler(KTimeLineRCEffectGroup.Parse));
            m_Parsers.Add("kscript", new ParseEventHandler(KScript.Parse));
			// The vector keys are lowercase names for KVector2, KVector3 and KVector4.
			// "intvector2" below is a separate key that goes to KIntVector2.Parse.
			m_Parsers.Add("vector2",new ParseEventHandler(KVector2.Parse));
			m_Parsers.Add("vector3", new ParseEventHandler(KVector3.Parse));
			m_Parsers.Add("vector4", new ParseEventHandler(KVector4.Parse));
			m_Parsers.Add("soundtype", new ParseEventHandler(this.SoundTypeParse));
			// SerializableDictionary<string, bool> and SerializableList<int> are closed generic
			// types, and each supplies a static Parse that fits the delegate. Other element types
			// would need keys and registrations of their own.
			m_Parsers.Add("dictionary_string_bool", new ParseEventHandler(SerializableDictionary<string, bool>.Parse));
			m_Parsers.Add("intvector2", new ParseEventHandler(KIntVector2.Parse));
			m_Parsers.Add("list_int", new ParseEventHandler(SerializableList<int>.Parse));
			// Nothing here checks that each type name initTypeTable adds is a key of m_Parsers.
			// That match is tested only later, per call, inside ToValue.
			initTypeTable();
		}
		/// <summary>
		/// Each EnumPropertyType that ToValue(EnumPropertyType, string) must handle needs exactly
		/// one entry here. A missing entry makes that overload throw KeyNotFoundException, and a
		/// repeated key makes Add throw while the singleton is being built.
		/// </summary>
		void initTypeTable()
		{
			// Both transform properties use "trs", so their text goes to KTRSValue.Parse. Calls
			// that wrap over two or three lines further down are the same single Add, split only
			// for width.
			m_TypeTable.Add(EnumPropertyType.EPT_Object_InitTrans, "trs");
			m_TypeTable.Add(EnumPropertyType.EPT_Object_Trans, "trs");
			// An "int" entry returns a boxed int. Callers must unbox it as int; casting the object
			// straight to long or float throws InvalidCastException even when the number would
			// fit.
			m_TypeTable.Add(EnumPropertyType.EPT_Object_ElementID, "int");
			// The two camera-target transforms use "position3d", so they go to Positon3D.Parse
			// rather than the "trs" parser used for the object transforms above.
			m_TypeTable.Add(EnumPropertyType.EPT_Object_CameraTarget_InitTrans, "position3d");
			m_TypeTable.Add(EnumPropertyType.EPT_Object_CameraTarget_Trans, "position3d");
			// The start frame is parsed as int, while the length and play speed below are float.
			// Text "12" suits all three, but "12.5" fails with FormatException for the int
			// entries.
			m_TypeTable.Add(EnumPropertyType.EPT_ActionStartFrame, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_ActionLength, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_ActionIsDuration, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_ActionShowRepesent, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_ActionPlaySpeed, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_ActionTrackUpdateState, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_CameraTrack_Roll, "float");
			// For every "bool" entry, bool.Parse accepts "True" or "false" in any letter case.
			// Text such as "1", "0" or "yes" throws FormatException, and ToValue does not catch
			// it.
			m_TypeTable.Add(EnumPropertyType.EPT_Object_Camera_Enable, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Object_Visable, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Object_Selectable, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Object_InLayer, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_GlobalObject_UseForExportAnchorPoint, "bool");
			// The anchor-point state and the weather and season type entries below are plain
			// "int", so their text must be an integer, not an enum member name.
			m_TypeTable.Add(EnumPropertyType.EPT_GlobalObject_AnchorPointState, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint, 
				"bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType, "int");
			// "string" entries come back as the very same string object passed in, with no
			// trimming and no null check.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_AniResource, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_PlaySpeed, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_AniLength, "float");
			// The IK and FK timelines, including scale, post-scale and translation, all share
			// KTimeLineIKBone.Parse. Changing that parser changes how all five of these properties
			// are read.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_IKTimeLine, "iktimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_FKTimeLine, "iktimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale, 
				"iktimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale, "iktimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation, "iktimeline");
			// The bone cover setting goes to SerializableDictionary<string, bool>.Parse, so
			// callers get back whatever object that Parse returns, not a bool.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Animation_EnableBoneCover, 
				"dictionary_string_bool");
			// The animation start position, play type, IDs and tween time are all parsed as int.
			// The play speed and length above are float, so "0.5" is accepted there but not here.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_StartPos, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_PlayType, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_AniID, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_TweenTime, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Animation_SplitType, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceMotionType, "int");
			// The SFX resource ID is a "string", not an "int", so its text is kept exactly as
			// written, leading zeros and any letters included.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_GlobalSFX_SFXSpeed, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_GlobalSFX_SFXLOOP, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_GlobalSFX_SFXPAUSE, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_GlobalSFX_SFXAlpha, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_GlobalSFX_SFXStartPos, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_GlobalSFX_SFXLength, "float");
			// The track flags are "bool" and the data track ID is "int". The follow mode and
			// follow flip are bool, and the follow type between them is an int.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_IsAutoDropGround, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_IsConstantSpeed, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_DataTrackID, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FollowMode, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FollowType, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FollowFlip, "bool");
			// The track key points use "track" and are handed whole to KTrack.Parse; no other
			// property in this table uses that key.
			m_TypeTable.Add(EnumPropertyType.EPT_Data_Track_KeyPoint, "track");
			// Translation, rotation and scaling timelines use the three-component "timelinexyz"
			// parser. The radio timeline after them uses the one-component "timeline" parser, so
			// their texts follow different formats.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_TransTimeLine, "timelinexyz");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Track_RotationTimeLine, "timelinexyz");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_ScalingTimeLine, "timelinexyz");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_RadioTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_Usage, "int");
			// The track offset is a full "trs" value, parsed like the object transforms at the
			// top. The bool beside it toggles whether the offset is edited.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_Offset, "trs");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Track_EnableEditOffset, "bool");
			// The shock blur and track blur timelines go to KTimeLine.Parse. The plain sample
			// distance and strength entries just below are single floats, so each quantity appears
			// in two properties with different text.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_ShockBlurEnable, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_KeepState, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_TrackBlur_SampleDist, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_TrackBlur_SampleStrength, "float");
			// The active camera and bind source IDs are "int". The bind mesh and socket names are
			// "string", and the bind SFX speed is "float".
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ActiveCameraElementID, "int");
			// Script parameters are the only entry mapped to "kscript", so their text goes to
			// KScript.Parse.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Script_Param, "kscript");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_BindMeshName, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_SocketName, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_SourceElementID, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_SFXSpeed, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_SFXLOOP, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_EditTrans, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_Type, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_EnableRoll, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Bind_CameraType, "int");
			// The five perspective timelines, fov through roll, all use the single-component
			// "timeline" parser.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraPerspective_AspectTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraPerspective_NearTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraPerspective_FarTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine, "timeline");
			// EPT_TEXT is an ordinary string entry, so ToValue returns its input reference
			// unchanged.
			m_TypeTable.Add(EnumPropertyType.EPT_TEXT, "string");
			// The camera track position and look-at timelines use "timelinexyz". The roll entry
			// near the top of the table is a plain float, not a timeline.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, "timelinexyz");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, "timelinexyz");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_CameraTrack_Offset, "trs");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraTrack_EnableEditOffset, "bool");
			// The music volume is a float, the file name a string and the BG flag a bool. The
			// sound type entry next goes through Enum.Parse instead.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Music_Volume, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Music_FileName, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Music_IsBGMusic, "bool");
			// Only this property uses "soundtype", so it is the single table route to
			// SoundTypeParse. An unknown member name throws ArgumentException out of ToValue.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Music_SoundType, "soundtype");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Music_UseClientVolume, "bool");
			// The Wwise event, bank, state and state group are kept as raw strings. The fade-out
			// time is a float; Prepare and the animation-jump flag are bool.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Wwise_Event, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Wwise_Bank, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Wwise_FadeOutTime, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Wwise_Prepare, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Wwise_PlayWhenAnimationJump, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Wwise_State, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Wwise_StateGroup, "string");
			// Only this property uses "subtitlestype", so its text must be an EnumSubTitlesType
			// member name or a number, matched case-sensitively by Enum.Parse.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_Type, "subtitlestype");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_ImageID, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Subtitles_Priority, "int");
			// Each static float here, X, Y, Width, Height, Alpha and Rotation, also has a
			// *TimeLine entry below that KTimeLine.Parse reads. They are separate properties with
			// separate text.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_X, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_Y, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_Width, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_Height, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Subtitles_Content, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_ContentID, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_Alpha, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_Rotation, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine, 
				"timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_XTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SubTitles_YTimeLine, "timeline");
			// The resource name is a string. The weather flags that follow are bool; the rain
			// material and new rain colour are int, and the two gates are float.
			m_TypeTable.Add(EnumPropertyType.EPT_RESOURCE_NAME, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_Enable, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_KeepState, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_MaterialRain_Rain, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_UseMaterial, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_EnableSplash, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_UseNew, "bool");
			// The new rain colour is parsed as "int", not through ColorParse. Its text must
			// therefore be a plain integer such as "255", not the bracketed Color form.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_NewRainColor, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_SpeedGate, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_DensityGate, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Weather_NewRainTextures, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Visible, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Ghost_LifeTime, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Ghost_Alpha, "float");
			// Ghost colour goes through ColorParse. Unreadable text yields Color.White rather than
			// an exception, unlike the float and int ghost entries around it.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Ghost_Color, "color");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Ghost_Type, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Ghost_SolidColor, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Ghost_Follow, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Ghost_Distance, "float");
			// The weather timelines from density to rain ripple intensity are all one-component
			// "timeline" values.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Weather_DensityTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_SpeedTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_LengthTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_WidthTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_AlphaTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Weather_WindTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Weather_BrightNessTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Weather_SplashAlphaTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Weather_SplashScaleTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Weather_WindScaleTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Weather_WaterWaveIntensityTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Weather_RainRippleIntensityTimeLine, "timeline");
			// The season time switch is a bool, and its year time and intensity are "timeline"
			// values.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_SeasonTime_Enable, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SeasonTime_SeasonIntensity, "timeline");
			// The seven environment light colours use "colortimeline", so they are read by
			// KFrameTimeLineColor.Parse. The direction just below uses "timelinexyz".
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLight_Color0, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLight_Color1, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLight_Color2, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLight_Color3, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLight_Color4, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLight_Color5, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLight_Color6, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLight_Direction, "timelinexyz");
			// The environment index and type are ints. The main light state is a bool, and the
			// global light entries that follow mix colour timelines with scalar timelines.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvBase_EnvIndex, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvBase_EnvType, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_MainLightState, "bool");
			// In this global light block, entries named ...ColorTimeLine map to "colortimeline"
			// and entries named ...IntensityTimeLine or EnvMap... map to the scalar "timeline".
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine, 
				"colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine, "timelinexyz");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapSaturationTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_SpecularColorTimeLine, 
				"colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_SkyLightColorTimeLine, 
				"colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_CommonLightColorTimeLine, 
				"colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_AmbientLightColorTimeLine, 
				"colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_SpecularIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_SkyLightIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_CommonLightIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvGlobalLight_AmbientLightIntensityTimeLine, 
				"timeline");
			// For the far mountain, the index is an int and most settings are scalar timelines.
			// The up vector is "timelinexyz", and the colour and fog colour are "colortimeline".
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_Index, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_BlendTextureRatio, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_Radius, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_Height, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_ZRotation, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_TexCordUTies, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_BotmZPos, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_CylinderAngleDegree, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_Up, "timelinexyz");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_BotmBlendHeight, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_Color, 
				"colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_FogColor, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_TexFactor, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_FogBlendFactor, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_Speed, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_AlphaFactor, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvFarMountain_ColorTexBlendRatio, 
				"timeline");
			// Despite "Color" in their names, these two textures are plain strings, unlike the
			// "colortimeline" colour entries around them. The same holds for the cloud textures
			// below.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex1, "string");
			// The cloud block follows the far mountain pattern: an int index, scalar timelines,
			// colour timelines for the diffuse and ambient colours, and string textures.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_Index, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_Height, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_Speed, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_Angle, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_Size, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_UVRepeat, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_Visibility, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_AlphaRef, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_BlendTexRatio, 
				"timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor, 
				"colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_AmbientColor, 
				"colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_TexFactor, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_ColorTex, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_ColorTex1, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvCloud_ColorTexBlendRatio, 
				"timeline");
			// The fog and sky box colours use "colortimeline". Their start, end and percent values
			// are scalar timelines.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFog_Color, "colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFog_StartValue, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvFog_EndValue, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvSkyBox_TopColor, 
				"colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvSkyBox_MidColor, 
				"colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvSkyBox_BotmColor, 
				"colortimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent, 
				"timeline");
			// The lens flare visibility is the last environment entry, a scalar timeline like the
			// sky box percentages.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvLensFlare_Visibility, "timeline");
			// The track type is the only property mapped to "tracktypeparse", so its text must
			// name an EnumDataTrackType member or be a number.
			m_TypeTable.Add(
				EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, "tracktypeparse");
			// The remaining data track extra parameters are numeric: the control count is an int,
			// and the radius, radians, arc length and end ratio are float. Clockwise is a bool.
			m_TypeTable.Add(
				EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise, 
				"bool");
			m_TypeTable.Add(EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio, 
				"float");
			// The plot flags are bool, the config names and RCidx are strings, and the resolution
			// fields are ints.
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_EnableGameDOF, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_DisableGameBGMusic, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_EnableGameMusic, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_EnvConfig, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_PlayerEnvConfig, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_PostRenderConfig, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_RCidx, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_ResolutionX, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Plot_ResolutionY, "int");
			// The movie player socket flag is a bool and the body type is an int. The PD camera
			// distance is a scalar timeline.
			m_TypeTable.Add(EnumPropertyType.EPT_MoviePlayer_HideSocket, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_MoviePlayer_BodyType, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_TransitionType, "int");
			// The transition blend colour is an "int" entry, so ColorParse is not used and its
			// text must be a plain integer.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Transition_BlendColor, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_PointLight_Radius, "float");
			// The point light colour goes through ColorParse. The radius and inner radius are
			// float, and the custom attenuation switch is bool.
			m_TypeTable.Add(EnumPropertyType.EPT_PointLight_Color, "color");
			m_TypeTable.Add(EnumPropertyType.EPT_PointLight_InnerRadius, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_PointLight_EnableCustomAtten, "bool");
			// The control point distance and attenuation are "vector4", so KVector4.Parse reads
			// them.
			m_TypeTable.Add(
				EnumPropertyType.EPT_PointLight_CotrolPointDis, "vector4");
			m_TypeTable.Add(
				EnumPropertyType.EPT_PointLight_CotrolPointAtten, "vector4");
			// These light settings are single floats, bools or strings. The texture size mode is
			// the one int among them.
			m_TypeTable.Add(EnumPropertyType.EPT_Light_Intensity, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_CastShadow, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_IsDynamic, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_NearPlane, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_DepthBias, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_TextureSizeMode, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_Length, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_RadialAttenuationStart, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_AxialAttenuationStart, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_Culloff, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_InterCulloff, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_Strength, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_IntensityAtten, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_Frequency, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_FlashDarkness, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_IESItensityScale, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_SourceLength, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_SourceRadius, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_MaskLength, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_MaskScale, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_MaskOuterLength, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_TextureIES, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_TextureMask, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_UseIESIntensity, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_ForPlayer, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_EnableForPlayer, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_EnableForScene, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_EnableSpecifiedLight, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_EnableCastOITShadow, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Light_EnableShadowSharpen, "bool");
			// MaskPosPow uses "vector3" and is read by KVector3.Parse, unlike the scalar light
			// fields above it.
			m_TypeTable.Add(EnumPropertyType.EPT_Light_MaskPosPow, "vector3");
			// The animated light values are timelines: the point light colour is "colortimeline"
			// and the other eight entries are scalar "timeline".
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PointLight_ColorTimeLine, "colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Light_IntensityTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Light_LengthTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Light_CulloffTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Light_InterCulloffTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Light_StrengthTimeLine, "timeline");
			// The decal order is an int. The decal material, scene node slot and Wwise bank and
			// event names are strings.
			m_TypeTable.Add(EnumPropertyType.EPT_Decal_OrderNum, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Decal_MaterialName, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_SceneNode_SlotName, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_WWISE_BANK_NAME, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_WWISE_EVENT_NAME, "string");
			// This is the only property that uses "uint". uint.Parse accepts 0 through 4294967295,
			// so "-1" throws OverflowException rather than wrapping.
			m_TypeTable.Add(EnumPropertyType.EPT_WWISE_EVENT_ID, "uint");
			// The post-render DOF, bloom, god ray and HDR settings are all scalar timelines read
			// by KTimeLine.Parse.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_DofDis, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_DofDegree, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_DofRange, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_DofBlurSize, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_Bloom_Gate, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_GodRay_Density, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_GodRay_Weight, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_GodRay_Decay, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_GodRay_Angle, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_HDR_Rectify, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_HDR_StarScale, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale, "timeline");
			// The RC effect guid, name and property name are strings, the index and type ID are
			// ints, and the two switches are bool.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffect_Guid, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffect_Name, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffect_Index, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName, 
				"string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffect_IsColor, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_RCEffect_EnableContinue, 
				"bool");
			// The effect value entries pick a timeline parser by component count: "timeline" for
			// F32, then "timelinexy", "timelinexyz" and "timelinexyzw" for VECTOR2 to VECTOR4.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffect_F32, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2, 
				"timelinexy");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3, 
				"timelinexyz");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4, 
				"timelinexyzw");
			// Each DOF name property is a string paired with a value property. Depths uses the
			// four-component timeline and the gather blur size uses the one-component timeline.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName_DOF_Depths, 
				"string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyValue_DOF_Depths, 
				"timelinexyzw");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName_DOF_GatherBlurSize, 
				"string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyValue_DOF_GatherBlurSize, 
				"timeline");
			// All six effect-group timelines share "rcgrouptimeline" and are handed to
			// KTimeLineRCEffectGroup.Parse.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_DOF_Timeline, 
				"rcgrouptimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_DayNightCircle_Timeline, 
				"rcgrouptimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_ColorTuner_Timeline, 
				"rcgrouptimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_UserCustom_Timeline, 
				"rcgrouptimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_UnderWater_Timeline, 
				"rcgrouptimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_GlobalIllumination_Timeline, 
				"rcgrouptimeline");
			// For the screen SFX, the resource name is a string and the position, scale, speed and
			// alpha values are floats.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ScreenSFX_X, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ScreenSFX_Y, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ScreenSFX_Alpha, "float");
			// The timeline variants of those screen SFX values follow. Each float above has a
			// scalar timeline here under the same name plus a TimeLine suffix.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFX_AlphaTimeLine, "timeline");
			// The global SFX alpha also has a timeline form, alongside its plain float entry near
			// the top of the table.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_GlobalSFX_SFXAlphaTimeLine, "timeline");
			// Every FaceLift entry maps to "timeline", so each of these properties is one scalar
			// KTimeLine.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine, 
				"timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine, 
				"timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine, 
				"timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_ZuoyanKaiheTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FaceLift_YouyanKaiheTimeLine, "timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_FaceLift_XiabaKaiheTimeLine, 
				"timeline");
			// The material timeline is the only "mtltimeline" entry and is read by
			// KTimeLineMaterial.Parse. The part, subset and definition index fields are ints.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Material_TimeLine, "mtltimeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Material_PartID, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Material_SubsetId, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Material_IndexOfDef, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_Material_Texture, "string");
			// The material model name and look-at bind name are strings. The look-at bind type and
			// object are ints.
			m_TypeTable.Add(EnumPropertyType.EPT_Material_ModelName, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_LookAt_BindType, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_LookAt_Object, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_LookAt_BindName, "string");
			// For the directional light, the enable and keep flags are bool and the actor index is
			// an int.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvDirectionalLight_Enable, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvDirectionalLight_KeepState, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex, "int");
			// The wind flags are bool. The direction and gusting are "timelinexyz", the random
			// wind is "timelinexyzw", and the intensity and clothing adaption are scalar
			// timelines.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvWind_Enable, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvWind_KeepState, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvWind_EnableRandomWind, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvWind_EnableGusting, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine, "timelinexyz");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvWind_GustingTimeLine, "timelinexyz");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvWind_RandomWindTimeLine, "timelinexyzw");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_EnvWind_ClothingWindAdaptionTimeLine, 
				"timeline");
			// The actor environment light repeats the global light pattern for one actor: an int
			// index, colour timelines, and scalar timelines for intensities and env map values.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine, "colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine, "colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine, "colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine, 
				"colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine, 
				"colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapRotationAngleTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapShadowDarkValueTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapProbeMixTimeLine, 
				"timeline");
			// The ILV switches are bool, and their weights and affect values are scalar timelines.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_ILV_EnableILV, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ILV_EnableDiffLodSmoothFilter, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ILV_DiffLodSmoothFilterBeginPosScaleTimeline, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ILV_IndirectLightVolumeWeightTimeline, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ILV_JitterPrevWeightTimeline, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ILV_LocalLightAffectTimeline, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ILV_MainLightAffectTimeline, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ILV_SurfelAlbedoIntensityTimeline, 
				"timeline");
			// The near plane value is a plain float here, while the far plane further down is
			// stored as a timeline.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraNearPlane_Value, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraNearPlane_Enable, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraNearPlane_KeepState, "bool");
			// The movie actor settings are scalars: importance and scale values are float, the
			// flags bool, and names and tags string.
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_FlexibleBodyImportance, "float");
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_IsRealTimeInterpolate, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_EnableAutoScaleWhenBinded, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_AutoScaleValueMale, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleBoy, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_AutoScaleValueFemale, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleGirl, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_DefaultAniName, "string");
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_TagName, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_EnableFlexibleAnimation, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_RtxForceEnable, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_RtxForceDisable, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_RtxRadius, "float");
			// The material detail uses "intvector2", so it goes to KIntVector2.Parse rather than
			// the float vector parsers.
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_MaterialDetail, "intvector2");
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_IsCreateApex, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_IsMainPlayer, "bool");
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_EnableDecal, "bool");
			// The LOD and cull levels and the scene node model flag are ints, while the body
			// definition ini name is a string.
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_LodLevel, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_CullLevel, "int");
			m_TypeTable.Add(EnumPropertyType.EPT_MovieActor_EnableCombiMesh, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Object_Actor_BodyDefIni, "string");
			// The movie play speed is a float. The QTE hot key names are strings and their states
			// ints.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_MoviePlaySpeed_Value, 
				"float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_Name, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_State, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_QTEResponse_HotKey_Name, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_QTEResponse_HotKey_State, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_QTEResponse_PlaySpeed, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_Name, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_State, "int");
			// The sun and moon state is an int and its keep flag a bool.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvSunMoonState_State, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_EnvSunMoonState_Keep, "bool");
			// Each SFX channel end, source and destination, has a string socket name, an int
			// element ID and an int bind type.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SFXChannel_SocketNameSource, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SFXChannel_BindTypeSource, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SFXChannel_SocketNameDest, "string");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_SFXChannel_BindTypeDest, "int");
			// The auto-move axis is an int, the speed a float, and both options bool.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_AutoMove_Axis, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_AutoMove_Speed, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_AutoMove_AutoDropGround, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_AutoMove_LocalAxis, "bool");
			// The filter index is an int. Every filter adjustment from intensity to roughness
			// factor is a scalar timeline.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_FilterIndex, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_FilterIntensityTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_ColorGradeGainTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_ColorGradeContrastTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_ColorGradeSaturationTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_VignetteIntensityTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_GrainIntensityTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_FixedExposureTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_BloomThresholdTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_ChromaticAberrationIntensityTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Filter_RoughnessMulFactorTimeLine, "timeline");
			// The star trail key state is a bool. The day time of the star trails and of the sky
			// are scalar timelines.
			m_TypeTable.Add(EnumPropertyType.EPT_Action_RealSys_AutoStarTrails_KeyState, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_RealSys_AutoStarTrailsDayTime_TimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_TrueSky_DayTimeTimeline, "timeline");
			// The camera far plane is a scalar timeline, unlike the float near plane value.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_CameraFarPlane_FarPlane, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Material_Visible, "bool");
			// The visible material IDs are the only "list_int" entry and are handed to
			// SerializableList<int>.Parse. The visibility flag above them is a bool.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_Material_VisibleMtlID, "list_int");
			// The IK body and effector types are ints. Each effector weight exists both as a float
			// and as a scalar timeline.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FullBodyIK_BodyType, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FullBodyIK_EffectorType, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeight, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeight, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeightTimeLine, "timeline");
			// The fog volume scalars from intensity to base speed are all one-component timelines.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Intensity, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Softness, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Jitter, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_IterationStepSize, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_DrawDistance, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_FogVisibility, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Absorption, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_HeightAbsorption, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_DirectionalLightDistance, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_DirectionalLightDensity, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_NoiseScale, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Swirl, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_RotationSpeed, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Rotation, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Coverage, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Contrast, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Density, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_BaseTiling, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_BaseSpeed, "timeline");
			// The three fog volume colours use "colortimeline" and the scroll uses "timelinexyz",
			// so these four go to parsers other than KTimeLine.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_FogColor, "colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_AmibentColor, "colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_DirectionalLightColor, "colortimeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_FogVolume_Scroll, "timelinexyz");
			// The flex effect type and entity count are ints. The box and local position are
			// "vector3", read by KVector3.Parse.
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_Type, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_EntityCount, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_BOX, "vector3");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_LocalPos, "vector3");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_AlwaysAroundPlayer, "bool");
			// The quad is a "vector4" value. The weight is the only "vector2" entry and the
			// lifetime uses "intvector2".
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_Quad, "vector4");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_IsSquare, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_Weight, "vector2");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_LifeTime, "intvector2");
			// The flex effect colour goes through ColorParse and falls back to White on unreadable
			// text.
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_Color, "color");
			// m_Parsers has no "material" key, so ToValue returns this property's text unchanged
			// as a string.
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_Material, "material");
			// The emitter flags are bool, the emittance is an int, the emit direction a "vector3"
			// and the speed a float.
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_IsEmitter, "bool");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_Emittance, "int");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_EmitDir, "vector3");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_EmitSpeed, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_FLEXEFFECT_IsEmitCyclic, "bool");
			// The volume material scalars, from extinction to box edge attenuation, are plain
			// floats.
			m_TypeTable.Add(
				EnumPropertyType.EPT_MATERIAL_VOLUME_Extinction, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseWeight, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseCustomTranslation, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MATERIAL_VOLUME_NoisePowValue, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MATERIAL_VOLUME_Phase, "float");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MATERIAL_VOLUME_BoxEdgeAttenuation, "float");
			// Albedo, emissive and noise texture coordinate scale all use "color", so all three
			// are read by ColorParse and need the bracketed Color form.
			m_TypeTable.Add(
				EnumPropertyType.EPT_MATERIAL_VOLUME_Albedo, "color");
			m_TypeTable.Add(EnumPropertyType.EPT_MATERIAL_VOLUME_Emissive, "color");
			m_TypeTable.Add(
				EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseTexCoordScale, "color");
			// Every MetaBone entry maps to "timeline", so each translation, rotation and scale
			// channel is its own scalar KTimeLine.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ForeHeadTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ForeHeadTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_AppleTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_AppleTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_AppleTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinEdgeTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinEdgeTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinEdgeTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinBottomTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinBottomTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinBottomTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ForeHeadRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_AppleRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_AppleRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_AppleRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinBottomRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MalarSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_CheekSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinEdgeSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinEdgeSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinEdgeSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinBottomSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ChinBottomSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowGrpTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowEndTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowEndTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowEndTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowMiddleTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowMiddleTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowEndRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowEndRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowEndRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowMiddleRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowGrpRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowStartSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowEndSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_ElbowEndSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseGrpTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseGrpTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseTipTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseTipTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseEdgeTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseEdgeTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseEdgeTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBridgeTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBridgeTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBottomTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBottomTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseGrpRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseTipRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseEdgeRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseEdgeRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseEdgeRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBridgeRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBottomRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseGrpSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseGrpSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseGrpSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseTipSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseTipSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseEdgeSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseEdgeSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBridgeSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBridgeSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBridgeSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBottomSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_NoseBottomSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MouthGrpTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MouthGrpTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthGrpTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthGrpTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthGrpTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthGrpTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_modiolusTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_modiolusTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_modiolusTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UpMouthMTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UpMouthMTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthSideTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthSideTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthSideTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthMTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthMTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthSideTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthSideTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthSideTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MouthGrpRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthGrpRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthGrpRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_modiolusRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_modiolusRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_modiolusRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UpMouthMRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthSideRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthSideRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthSideRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthMRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthSideRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthSideRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthSideRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MouthGrpSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MouthGrpSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_MouthGrpSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthGrpSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthGrpSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthGrpSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthGrpSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UpMouthMSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UpMouthMSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UpMouthMSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthSideSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_UMouthSideSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthMSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthMSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthMSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthSideSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_DMouthSideSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpTYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeUTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeUTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeDTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeDTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeITXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeITZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeOTXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeOTZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeURYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeURXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeDRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeDRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeIRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeIRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeIRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeORYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeORXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeGrpSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeUSXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeUSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeUSZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeDSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeISYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeOSYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeLashURZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeLashURXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeLashURYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeLashDRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeLashDRXTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeLashDRYTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeBallRZTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaBone_EyeBallRXTimeLine, "timeline");
			// Every MetaPose entry also maps to "timeline", each pose weight being one scalar
			// KTimeLine.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_brow_raiseInTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_brow_raiseInTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_brow_raiseOutTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_brow_raiseOutTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_brow_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_brow_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_brow_lateralTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_brow_lateralTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_squintInnerTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_squintInnerTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_cheekRaiseTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_cheekRaiseTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_blink_InTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_blink_OutTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_blink_InTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_blink_OutTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_pupil_OutTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_pupil_InTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_pupil_OutTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R__eye_pupil_InTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_rotate_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_rotate_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_rotate_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_eye_rotate_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_rotate_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_rotate_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_rotate_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_eye_rotate_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_nose_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_nose_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_nose_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_nose_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_nose_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_nose_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_nose_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_nose_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_mouth_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_mouth_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_mouth_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_mouth_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_upperLipRaiseTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_upperLipRaiseTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_sharpCornerPullTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_sharpCornerPullTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_cornerPullTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_cornerPullTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_dimpleTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_dimpleTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_cornerDepressTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_cornerDepressTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_stretchTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_stretchTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_lowerLipDepressTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_lowerLipDepressTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_suckBlow_OutTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_suckBlow_InTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_suckBlow_OutTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_suckBlow_InTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_purseUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_purseUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_purseDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_purseDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_towardsUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_towardsUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_towardsDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_towardsDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_funnelUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_funnelUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_funnelDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_funnelDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipsTogetherUTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipsTogetherUTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipsTogetherDTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipsTogetherDTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_pressUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_pressUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_pressDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_pressDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipsBlowTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipsBlowTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_tightenUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_tightenUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_tightenDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_tightenDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipsPressUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipsPressUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipBiteUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipBiteUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipBiteDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipBiteDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_stickyOuterUTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_stickyInnerUTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_mouth_stickyUTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_stickyInnerUTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_stickyOuterUTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_stickyOuterDTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_stickyInnerDTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_mouth_stickyDTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_stickyInnerDTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_stickyOuterDTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipStickyTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipStickyTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_inOut_outTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_inOut_inTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_narrowWide_outTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_narrowWide_inTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_roll_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_roll_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_roll_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_roll_rightTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_pressTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_tip_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_tip_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_tip_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_tongue_tip_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_jaw_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_jaw_rightTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_jaw_leftTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_jaw_clenchTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_jaw_clenchTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_jaw_fwdBack_outTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_jaw_fwdBack_inTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_upperteeth_fwdBack_outTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_upperteeth_fwdBack_inTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_lowerteeth_fwdBack_outTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_lowerteeth_fwdBack_inTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_brow_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_brow_upTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_L_mouth_corner_InTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_R_mouth_corner_InTimeLine, 
				"timeline");
			m_TypeTable.Add(EnumPropertyType.EPT_Action_MetaPose_C_eye_upTimeLine, 
				"timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_eye_downTimeLine, "timeline");
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_eye_leftTimeLine, "timeline");
			// This is the last entry. Any EnumPropertyType member added later also needs a line
			// here before ToValue(EnumPropertyType, string) can take it.
			m_TypeTable.Add(
				EnumPropertyType.EPT_Action_MetaPose_C_eye_rightTimeLine, "timeline");
		}

		#region Parsers

		/// <summary>
		/// Backs the "int" key. int.Parse accepts an optional sign and surrounding whitespace, so "
		/// -7 " gives -7. "7.0" throws FormatException, "3000000000" throws OverflowException and
		/// null throws ArgumentNullException, and none of these are caught on the way out of
		/// ToValue.
		/// </summary>
		private object intParse(string value)
		{
			return int.Parse(value);
		}

		/// <summary>
		/// Backs the "uint" key, used by the Wwise event ID. A leading minus on a non-zero value or
		/// a number above 4294967295 throws OverflowException; "42" gives 42u.
		/// </summary>
		private object uintParse(string value)
		{
			return uint.Parse(value);
		}

		/// <summary>
		/// float.Parse reads the decimal separator from the current culture. "0.5" gives 0.5f where
		/// that separator is a dot, but the same text is read differently or rejected under a
		/// comma-separator culture.
		/// </summary>
		private object floatParse(string value)
		{
			return float.Parse(value);
		}

		/// <summary>
		/// Registered under "double", but no m_TypeTable entry names that key, so it is reached
		/// only through ToValue(string, string). It follows the same culture rule as floatParse.
		/// </summary>
		private object doubleParse(string value)
		{
			return double.Parse(value);
		}

		/// <summary>
		/// bool.Parse is case-insensitive, so "TRUE" and "false" work, while numeric text throws
		/// FormatException.
		/// </summary>
		private object boolParse(string value)
		{
			return bool.Parse(value);
		}

		/// <summary>
		/// Identity conversion that returns the same reference, null included. A "string" entry and
		/// an unknown type name therefore give identical results.
		/// </summary>
		private object stringParse(string value)
		{
			return value;
		}

		/// <summary>
		/// Enum.Parse matches member names case-sensitively and also accepts numeric text, so "3"
		/// yields EnumSoundType value 3 even if no member has that value. An unknown name throws
		/// ArgumentException. The cast only fixes the static type before the value is boxed again
		/// as object.
		/// </summary>
		private object SoundTypeParse(string value)
		{
			return (EnumSoundType)Enum.Parse(typeof(EnumSoundType), value);
		}

		/// <summary>
		/// Same conversion for EnumSubTitlesType. Comma-separated names are combined as flags by
		/// Enum.Parse, so "A, B" is accepted whenever both members exist.
		/// </summary>
		private object SubTitlesTypeParse(string value)
		{
			return (EnumSubTitlesType)Enum.Parse(typeof(EnumSubTitlesType), value);
		}

		/// <summary>
		/// Backs the key "tracktypeparse" and converts to EnumDataTrackType by the same Enum.Parse
		/// rules.
		/// </summary>
		private object TrackTypeParse(string value)
		{
			return (EnumDataTrackType)Enum.Parse(typeof(EnumDataTrackType), value);
		}

		/// <summary>
		/// Backs the "color" key. Unlike the other parsers here it never lets an exception out:
		/// anything that fails to parse, null included, ends as Color.White.
		/// </summary>
		private object ColorParse(string value)
		{
			try
			{
				string result = value;
				// Lookbehind for '[' followed by everything up to the next ']'. For "Color [A=255,
				// R=10, G=20, B=30]", the shape Color.ToString gives for a colour built from
				// components, the match is "A=255, R=10, G=20, B=30".
				string pattern = @"(?<=\[)[^\]]+";
				// A new Regex is built on every call. Match returns only the first bracketed
				// group, so anything after its ']' is ignored.
				result = new Regex(pattern).Match(result).Value;

				// One part means a colour name and four parts mean numeric components. Two, three
				// or five parts skip both branches and fall through to White.
				string[] strs = result.Split(',');
				if (strs.Length == 1)
				{
					// Handles the named form: "Color [Red]" gives "Red", which Color.FromName
					// looks up among the known colours.
					return Color.FromName(result);
				}
				else if (strs.Length == 4)
				{
					// Each part is "name=number", and IndexOf('=') + 1 points just past the '=',
					// so " R=10" yields "10". A part without '=' gives -1 + 1 = 0, so the whole
					// part is parsed; " R10" then throws and is caught below.
					int index = strs[0].IndexOf('=') + 1;
					int r = int.Parse(strs[0].Substring(index));

					index = strs[1].IndexOf('=') + 1;
					int g = int.Parse(strs[1].Substring(index));

					index = strs[2].IndexOf('=') + 1;
					int b = int.Parse(strs[2].Substring(index));

					index = strs[3].IndexOf('=') + 1;
					int a = int.Parse(strs[3].Substring(index));

					// Color.FromArgb takes alpha, red, green, blue in that order, so the four
					// numbers go in the order they appear in the text. "A=255, R=10, G=20, B=30"
					// gives alpha 255 with red 10, green 20 and blue 30, despite the local names.
					// A value outside 0 to 255 makes FromArgb throw ArgumentException, which is
					// caught below.
					return Color.FromArgb(r, g, b, a);
				}
			}
			catch (System.Exception)
			{

			}
			// Fallback for any caught exception and for part counts other than one or four.
			return Color.White;
		}
		#endregion

		/// <summary>
		/// Finds a parser by type name, case-insensitively by lowercasing. A name with no parser,
		/// e.g. "material" or "Unknown", returns the input string untouched, so callers must allow
		/// for a string result as well as the parsed type. Exceptions from the chosen parser
		/// propagate.
		/// </summary>
		public object ToValue(string type, string value)
		{
			// A null type throws NullReferenceException here. ToLower follows the current culture;
			// names already written in lowercase ASCII, like every key in m_Parsers, always come
			// out unchanged.
			string lowerType = type.ToLower();
			if (!m_Parsers.ContainsKey(lowerType))
			{
				// Passing the text through, rather than throwing, lets unknown type names survive
				// as strings.
				return value;
			}

			// ContainsKey and the indexer hash the key twice. The indexer cannot miss, because the
			// key was just checked and the table never changes after construction.
			return m_Parsers[lowerType](value);
		}

		/// <summary>
		/// Resolves the property's type name through m_TypeTable, then parses the same way as the
		/// string overload but without lowercasing; the table values are already lowercase.
		/// </summary>
		public object ToValue(EnumPropertyType type, string value)
		{
			// The indexer throws KeyNotFoundException for any EnumPropertyType that initTypeTable
			// did not add. Unlike an unknown type name, an unknown property is not passed through.
			string typename = m_TypeTable[type];
			if (!m_Parsers.ContainsKey(typename))
			{
				// Reached for table values with no parser key, as with "material", so such
				// properties keep their raw text.
				return value;
			}
			return m_Parsers[typename](value);
		}
	}
}
