/*
 * A Windows Forms window that reshapes the selected actor's body with a set of sliders. When an
 * actor element is attached, either at construction or through a selection event from
 * PlotDataManager, the form works out a player-type number from the model file name and passes it
 * to the engine. It also builds a map from bone names to bone IDs for the actor's bone hierarchy.
 * Every slider change sends all thirty body parameters, most of them as offsets from 100, to the
 * actor as one property. The same array can be saved to or loaded from an .ini file, and a
 * separate save writes some sliders as constant 100-frame bone timelines into an .action file. The
 * form registers as a view when shown; on closing it unregisters and switches off bone display and
 * the bone transform modes.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using IniParser;
using IniParser.Model;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using MovieEditorControllers;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor.BodyCustom
{
    public partial class BodyCustomForm : OfficeForm, IView
    {

        //框中人体体型
        KElement m_Actor = null;
        /// <summary>
        /// Maps each bone name to its bone ID for the attached actor. FillBoneTree rebuilds it and
        /// GetBoneID reads it. If two bones share a name, the one visited last wins.
        /// </summary>
        Dictionary<string, int> m_MapBoneName2ID = new Dictionary<string, int>();
        /// <summary>
        /// Stays -1 until a model name matches one of the patterns in AttachActor. If a later
        /// actor's model matches none of them, it keeps its last value. It is also written as
        /// RoleType in the .ini save.
        /// </summary>
        int m_PlayerTypeAsInClient = -1;

        /// <summary>
        /// Looks up sliders by parameter name for the single-reset and reset-all commands; it is
        /// built once in the constructor.
        /// </summary>
        private Dictionary<string, Slider> m_dicSlider;


        #region 主要流程

        public BodyCustomForm()
        {
            InitializeComponent();
            // InitSliderDic must run after InitializeComponent, because the dictionary stores the
            // slider field values and would otherwise store nulls.
            InitSliderDic();

            // Only the first selected element is used; AttachActor detaches the form if that
            // element is not an actor.
            if (EditorLayer.MainFrm.SelectedElements.Count>0)
            {
                AttachActor(EditorLayer.MainFrm.SelectedElements[0]);
            }

        }

        //IView函数
        public void UpdateView(Object pSender, PlotEventArg e)
        {
            // Events that this form raised itself are ignored, so it does not react to its own
            // notifications.
            if (pSender == this)
            {
                return;
            }

            // Only selection events are handled. Any exception is shown in a message box, prefixed
            // with the method name, and is not passed back to the sender.
            try
            {
                if (e.EventId == ViewEventId.ElementsSelected)
                {
                    OnElementsSelected(e);
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("BodyCustomForm::UpdateView : " + err.Message);
            }
        }

        #endregion




        #region 事件

        void OnElementsSelected(PlotEventArg e)
        {
            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam param = (e.Param1 as ElementsSelectedParam);

                // An empty selection drops the attached actor but leaves the title and the sliders
                // as they are, so later slider changes are no longer sent to any actor.
                if (param.listSelectElements.Count<1)
                {
                    m_Actor = null;
                    return;
                }

 
                // As in the constructor, only the first selected ID is used.
                uint selectedid = param.listSelectElements[0];

                KElement ele = PlotDataManager.Instance.GetElement(selectedid);

                AttachActor(ele);
            }
        }

        #endregion

        /// <summary>
        /// 初始化Actor数据
        /// </summary>
        void AttachActor(KElement element)
        {
            // A non-actor element detaches the form and clears the title. The bone map is not
            // rebuilt, so the previous actor's entries remain.
            if (element.MovieObject.Type != EnumObjectType.MOT_ACTOR)
            {
                m_Actor = null;
                TitleText = string.Empty;
                return;
            }

            m_Actor = element;
            TitleText = "当前选择角色" + m_Actor.MovieObject.ResourceName;

            // Without a template model name, neither the player type nor the bone map is updated
            // for this actor.
            string strModel = (string)CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
            if (string.IsNullOrEmpty(strModel))
            {
                return;
            }

            string strFileOnly = System.IO.Path.GetFileNameWithoutExtension(strModel);
            // The four checks run in sequence, and each later match overwrites an earlier one, so
            // m2 takes precedence over m1, then f2, then f1. For example, a name containing both
            // "f1" and "m2" ends with 1. If nothing matches, the previous value, initially -1, is
            // passed to the engine.
            m_PlayerTypeAsInClient = strFileOnly.Contains("f1") == true ? 6 : m_PlayerTypeAsInClient;
            m_PlayerTypeAsInClient = strFileOnly.Contains("f2") == true ? 2 : m_PlayerTypeAsInClient;
            m_PlayerTypeAsInClient = strFileOnly.Contains("m1") == true ? 5 : m_PlayerTypeAsInClient;
            m_PlayerTypeAsInClient = strFileOnly.Contains("m2") == true ? 1 : m_PlayerTypeAsInClient;
            EngineLayer.atlEngine.SetMainPlayerType(m_PlayerTypeAsInClient);

            this.InitBonedata();
        }

        private void InitBonedata()
        {
            if (m_Actor == null)
            {
                return;
            }

            this.FillBoneTree();
        }

        private void FillBoneTree()
        {
            uint uMovieActorID = m_Actor.MovieObject.ID;
            // The base bones are the roots of the walk. FillChildrenBone visits each one depth
            // first, so the map ends up holding every bone reachable from them.
            List<int> arrProp = (List<int>)CommandHelper.GetObjectProperty(uMovieActorID, EnumPropertyType.EPT_MovieActor_BipBaseBones, 0);
            // The map is cleared before refilling so that bones of a previously attached actor do
            // not remain.
            m_MapBoneName2ID.Clear();
            foreach (int subitem in arrProp)
            {
                string strBoneName = (string)CommandHelper.GetObjectProperty(uMovieActorID, EnumPropertyType.EPT_MovieActor_BipBoneName, (uint)subitem);
                m_MapBoneName2ID[strBoneName] = subitem;
                this.FillChildrenBone(uMovieActorID, subitem); 
            }
        }

        private void FillChildrenBone(uint uObjId, int nBoneId)
        {
            // Recurses once per child bone; the walk stops at bones whose child list is empty.
            List<int> childrenBones = (List<int>)CommandHelper.GetObjectProperty(uObjId, EnumPropertyType.EPT_MovieActor_BipBoneChildren, (uint)nBoneId);

            foreach (int subitem in childrenBones)
            {
                string childrenName = (string)CommandHelper.GetObjectProperty(uObjId, EnumPropertyType.EPT_MovieActor_BipBoneName, (uint)subitem);
                m_MapBoneName2ID[childrenName] = subitem;
                this.FillChildrenBone(uObjId, subitem);
            }
        }


        private void BodyCustomForm_Shown(object sender, EventArgs e)
        {
            // Registering when the form is shown pairs with RemoveView on closing, so selection
            // events reach the form only while it is open.
            PlotDataManager.Instance.AddView(this);
        }

        private void BodyCustomForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Bone display is switched off only when an actor is attached. The three global bone
            // modes below are switched off in every case.
            if (m_Actor != null)
            {
                CommandHelper.ShowBone(m_Actor.MovieObject.ID, false, false);
            }

            CommandHelper.EnableFKToActorBone(false);
            CommandHelper.EnablePostTransformToActorBone(false);
            CommandHelper.AlwaysEnableBoneTransform(false);

            PlotDataManager.Instance.RemoveView(this);
        }

        List<int> GetBoneID(string[] strBones)
        {
            List<int> arrBoneID = new List<int>();
            // Names not in the map are skipped silently, so the returned list keeps the input
            // order but can be shorter than the input, or empty.
            for (int i = 0; i < strBones.Length; i++)
            {
                if (m_MapBoneName2ID.ContainsKey(strBones[i]))
                {
                    arrBoneID.Add(m_MapBoneName2ID[strBones[i]]);
                }
            }
            return arrBoneID;
        }

        void TranslateBones(string[] strBones, float tx, float ty, float tz)
        {
            // With no actor attached, nothing happens. Otherwise the helper receives the IDs found
            // in the current bone map.
            if (m_Actor == null)
            {
                return;
            }
            CommandHelper.TranslateBones(GetBoneID(strBones), tx, ty, tz);
        }

        void ScaleBones(string[] strBones, float sx, float sy, float sz)
        {
            // Same guard and name-to-ID lookup as TranslateBones, forwarded to the scale command.
            if (m_Actor == null)
            {
                return;
            }
            CommandHelper.ScaleBones(GetBoneID(strBones), sx, sy, sz);
        }

        void PostScaleBones(string[] strBones, float sx, float sy, float sz)
        {
            // Same guard and lookup again, forwarded to the post-scale command.
            if (m_Actor == null)
            {
                return;
            }
            CommandHelper.PostScaleBones(GetBoneID(strBones), sx, sy, sz);
        }

        void AssignTimeLineXYZ(KTimeLineIKBone boneTimeLine, string strBoneName, float x, float y, float z)
        {
            // Each call adds one sub-line, named after the bone, with three curves (one per axis),
            // each holding a constant value.
            KTimeLineXYZ timeLine = new KTimeLineXYZ();
            timeLine.Name = strBoneName;
            // Every axis gets 100 frames, all equal to its value. For x=20, y=0, z=0, the X curve
            // is 100 frames of 20 and the Y and Z curves are 100 frames of 0.
            int frameCount = 100;
            double[][] arrLine = new double[3][] { new double[frameCount], new double[frameCount], new double[frameCount] };
            double[] arrValue = new double[3] { x, y, z };
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < frameCount; j++)
                {
                    arrLine[i][j] = arrValue[i];
                }
                timeLine.TimeLines[i].FrameData = arrLine[i];

                // A single smooth key at frame 0 carries the same value as the frame data.
                KFrameKey keyAssign = new KFrameKey();
                keyAssign.Frame = 0;
                keyAssign.Y = arrValue[i];
                keyAssign.lineType = CurveDataEditControlLib.Utils.LineType.Smooth;
                timeLine.TimeLines[i].AddFrameKey(keyAssign);
            }

            boneTimeLine.AddSubLine(timeLine, "null");
        }

        private void AddTimeline_BodyHeight(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            // The key must already be in the map, or the indexer throws. buttonX_SaveAction_Click
            // adds all four timeline kinds before calling any AddTimeline method. The "as" cast
            // gives null if the stored timeline is not a KTimeLineIKBone.
            KTimeLineIKBone timelineTranslate = mapTimeLines[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation] as KTimeLineIKBone;

            // A slider value of 115 gives 15 here, and a value of 100 gives 0.
            float fBodyHeight = slider_BodyHeight.Value - 100;
            // The spine moves by the slider's offset from its default of 100, and both thighs
            // move by the same amount in the opposite direction along X.
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 spine1", fBodyHeight, 0, 0);
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 l thigh", -fBodyHeight, 0, 0);
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 r thigh", -fBodyHeight, 0, 0);
        }

        void AddTimeline_HeadSize(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            KTimeLineIKBone timelineHeadScale = mapTimeLines[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale] as KTimeLineIKBone;
            // Unlike body height, the raw slider value is used, not an offset from 100, and it is
            // applied equally to all three axes.
            float fHeadSize = slider_HeadSize.Value;
            this.AssignTimeLineXYZ(timelineHeadScale, "bip01 head", fHeadSize, fHeadSize, fHeadSize);
        }

        private void slider_NeckLength_ValueChanged(object sender, EventArgs e)
        {
            OnBodyParamChange();
        }

        private void AddTimeline_NeckLength(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            KTimeLineIKBone timelineTranslate = mapTimeLines[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation] as KTimeLineIKBone;
            // The raw slider value becomes the head's X translation. AddTimeline_HeadSize writes
            // the same bone name, but to the scale timeline.
            float fNeckLength = slider_NeckLength.Value;
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 head", fNeckLength, 0, 0);
        }

        private void AddTimeline_ShoulderWidth(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            KTimeLineIKBone timelineTranslate = mapTimeLines[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation] as KTimeLineIKBone;
            // The offset from 100 moves the left clavicle along +Y and the right clavicle along -Y
            // by the same amount; a slider value of 110 gives +10 and -10.
            float fshoulderWidth = slider_shoulderWidth.Value - 100;
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 l clavicle", 0, fshoulderWidth, 0);
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 r clavicle", 0, -fshoulderWidth, 0);
        }

        private void AddTimeline_CalfSize(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            // Although the variable is named for translation, this is the post-scale timeline. X
            // is fixed at 100, and Y and Z take the raw slider value.
            KTimeLineIKBone timelineTranslate = mapTimeLines[EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale] as KTimeLineIKBone;
            float fCalfSize = slider_calfSize.Value;
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 l calf", 100, fCalfSize, fCalfSize);
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 r calf", 100, fCalfSize, fCalfSize);
        }

        private void AddTimeline_LowerThighSize(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            KTimeLineIKBone timelineTranslate = mapTimeLines[EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale] as KTimeLineIKBone;
            float fLowerThighSize = slider_LowerThighSize.Value;
            // The same thigh names are written by AddTimeline_BodyHeight, but into the translation
            // timeline object rather than this post-scale one.
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 l thigh", 100, fLowerThighSize, fLowerThighSize);
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 r thigh", 100, fLowerThighSize, fLowerThighSize);
        }

        private void AddTimeline_UpperArm(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            // Post-scale again: X fixed at 100, and Y and Z from the raw slider value, for both
            // upper arms.
            KTimeLineIKBone timelineTranslate = mapTimeLines[EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale] as KTimeLineIKBone;
            float fUpperArmSize = slider_upperArmSize.Value;
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 l upperarm", 100, fUpperArmSize, fUpperArmSize);
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 r upperarm", 100, fUpperArmSize, fUpperArmSize);
        }

        private void AddTimeline_ForeArm(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            KTimeLineIKBone timelineTranslate = mapTimeLines[EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale] as KTimeLineIKBone;
            // The forearm entry reads the UpperForearmSize slider; the LowerForearmSize slider is
            // not written to the action.
            float fForeArmSize = slider_UpperForearmSize.Value;
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 l forearm", 100, fForeArmSize, fForeArmSize);
            this.AssignTimeLineXYZ(timelineTranslate, "bip01 r forearm", 100, fForeArmSize, fForeArmSize);
        }

        private void AddTimeline_HandSize(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            // The raw slider value is used as a uniform scale for both hands.
            KTimeLineIKBone timelineScale = mapTimeLines[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale] as KTimeLineIKBone;
            float fHandSize = slider_handSize.Value;
            this.AssignTimeLineXYZ(timelineScale, "bip01 l hand", fHandSize, fHandSize, fHandSize);
            this.AssignTimeLineXYZ(timelineScale, "bip01 r hand", fHandSize, fHandSize, fHandSize);
        }

        /// <summary>
        /// 设置虚拟骨骼的大小到时间轴
        /// </summary>
        private void AddTimeline_BreastSize(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            KTimeLineIKBone timelineScale = mapTimeLines[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale] as KTimeLineIKBone;
            float fBreastSize = slider_BreastSize.Value;
            // Uses the bone names bone_chest_l and bone_chest_r, which are not prefixed with
            // bip01.
            this.AssignTimeLineXYZ(timelineScale, "bone_chest_l", fBreastSize, fBreastSize, fBreastSize);
            this.AssignTimeLineXYZ(timelineScale, "bone_chest_r", fBreastSize, fBreastSize, fBreastSize);
        }

        private void AddTimeline_FootSize(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            KTimeLineIKBone timelineScale = mapTimeLines[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale] as KTimeLineIKBone;
            // The raw slider value is used as a uniform scale for both feet.
            float fFootSize = slider_FootSize.Value;
            this.AssignTimeLineXYZ(timelineScale, "bip01 l foot", fFootSize, fFootSize, fFootSize);
            this.AssignTimeLineXYZ(timelineScale, "bip01 r foot", fFootSize, fFootSize, fFootSize);
        }

        private void AddTimeline_NeckSize(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines)
        {
            KTimeLineIKBone timelinePostScale = mapTimeLines[EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale] as KTimeLineIKBone;
            float fNeckSize = slider_NeckSize.Value;
            // Only the one neck bone is post-scaled: X is fixed at 100, and Y and Z take the raw
            // slider value.
            this.AssignTimeLineXYZ(timelinePostScale, "bip01 neck1", 100, fNeckSize, fNeckSize);
        }

        #region 滑动条的UI交互


        /// <summary>
        /// 参数滑动条改变以后的事件
        /// </summary>
        private void command_SliderChange_Executed(object sender, EventArgs e)
        {
            // Every change recomputes and sends the whole parameter array, not only the value of
            // the slider that moved.
            OnBodyParamChange();
        }


        private void buttonX_ResetAll_Click(object sender, EventArgs e)
        {
            // Each slider in the dictionary returns to the default stored in its Tag.
            foreach (var slider in GetAllSlider())
            {
                ResetSlider(slider);
            }
        }

        #endregion


        #region 重置滑动条
        
        private void InitSliderDic()
        {
            // The keys are the names the reset command passes as CommandParameter. The set of
            // sliders matches the thirty read by GetBodyParamFromUI.
            m_dicSlider = new Dictionary<string, Slider>()
            {
                {"BodyHeight", slider_BodyHeight },
                {"HeadSize", slider_HeadSize },
                {"NeckLength", slider_NeckLength },
                {"NeckSize", slider_NeckSize },
                {"ShoulderWidth", slider_shoulderWidth},
                {"ShoulderThick", slider_ShoulderThick},                
                { "ChestWidth", slider_ChestWidth},
                { "ChestThick", slider_ChestThick},
                { "LoinWidth" , slider_LoinWidth},
                { "LoinThick" , slider_LoinThick},
                { "LoinUpDown" , slider_LoinUpDown},
                { "BellyWidth" , slider_BellyWidth},
                { "BellyThick" , slider_BellyThick},
                { "HipWidth" , slider_HipWidth},
                { "HipThick" , slider_HipThick},
                {"LegSize", slider_LegSize },
                {"UpperThighSize", slider_UpperThighSize },
                {"LowerThighSize", slider_LowerThighSize },
                {"CalfSize", slider_calfSize },
                { "ArmSize" , slider_ArmSize},
                {"UpperArmSize", slider_upperArmSize },
                {"UpperForearmSize", slider_UpperForearmSize },
                {"LowerForearmSize", slider_LowerForearmSize },
                {"HandSize", slider_handSize },
                {"FootSize", slider_FootSize },
                {"BreastSize", slider_BreastSize },
                {"BreastAngle", slider_BreastAngle },
                {"FingerLength", slider_FingerLength },
                {"FingerSize", slider_FingerSize },
                {"HemlineSize", slider_HemlineSize },
            };

        }

        private Slider GetSlider(string strName)
        {
            // An unknown name gives null, which ResetSlider ignores.
            if (m_dicSlider.ContainsKey(strName))
            {
                return m_dicSlider[strName];
            }
            return null;
        }

        private List<Slider> GetAllSlider()
        {
            // Returns a new list, so callers iterate a copy of the dictionary's values, not the
            // dictionary itself.
            List<Slider> res = new List<Slider>();
            foreach (var item in m_dicSlider.Values)
            {
                res.Add(item);
            }
            return res;
        }

        private void ResetSlider(Slider slider)
        {
            if (slider!=null)
            {
                // The slider's Tag must hold the default as an integer string; a null or
                // non-numeric Tag makes this line throw.
                int nValue = int.Parse(slider.Tag.ToString());
                slider.Value = nValue;
            }
        }

        private void command_Reset_Executed(object sender, EventArgs e)
        {
            // The sender is expected to be an ICommandSource whose parameter is a key of
            // m_dicSlider. A key not in the dictionary resets nothing.
            ICommandSource cmdSrc = sender as ICommandSource;
            if (cmdSrc.CommandParameter != null)
            {
                string str = cmdSrc.CommandParameter.ToString();
                Slider slider = GetSlider(str);
                ResetSlider(slider);
            }
        }
        #endregion



        #region 保存/读取体型

        void buttonX_SaveAction_Click(object sender, EventArgs e)
        {

            string strFileName = string.Empty;
            // The dialog result is not checked. A cancelled dialog leaves FileName empty, and that
            // is what ends the handler below.
            using (SaveFileDialog fd = new SaveFileDialog())
            {
                fd.Filter = "MovieAction (*.action)|*.action";
                fd.InitialDirectory = EditorLayer.SourcesDir;
                fd.FileName = "";
                fd.ShowDialog();

                if (fd.FileName == "")
                {
                    return;
                }
                strFileName = fd.FileName;
            }

            KAction action = KAction.Create(EnumActionType.EAT_BoneAni, 0, Guid.Empty);

            // The AddTimeline methods look up their timelines by these keys, so every key they use
            // must be added before they run.
            Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();
            mapTimeLines.Add(EnumPropertyType.EPT_Action_Animation_FKTimeLine, action[EnumPropertyType.EPT_Action_Animation_FKTimeLine] as KTimeLineBase);
            mapTimeLines.Add(EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale, action[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Scale] as KTimeLineBase);
            mapTimeLines.Add(EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation, action[EnumPropertyType.EPT_Action_Animation_FKTimeLine_Translation] as KTimeLineBase);
            mapTimeLines.Add(EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale, action[EnumPropertyType.EPT_Action_Animation_TimeLine_PostScale] as KTimeLineBase);
            // Only twelve parameters are written to the action. Sliders such as the thickness and
            // finger sliders exist only in the body-parameter array.
            this.AddTimeline_BodyHeight(mapTimeLines);
            this.AddTimeline_HeadSize(mapTimeLines);
            this.AddTimeline_NeckLength(mapTimeLines);
            this.AddTimeline_NeckSize(mapTimeLines);
            this.AddTimeline_ShoulderWidth(mapTimeLines);
            this.AddTimeline_LowerThighSize(mapTimeLines);
            this.AddTimeline_CalfSize(mapTimeLines);
            this.AddTimeline_UpperArm(mapTimeLines);
            this.AddTimeline_HandSize(mapTimeLines);
            this.AddTimeline_FootSize(mapTimeLines);
            this.AddTimeline_ForeArm(mapTimeLines);
            AddTimeline_BreastSize(mapTimeLines);
            KActionHelper.SaveActionToXML(action, strFileName);
        }

        #endregion

        /// <summary>
        /// 从窗口读取体型数据
        /// </summary>
        int[] GetBodyParamFromUI()
        {
            // Because the array size is a constant, the compiler requires exactly that many
            // initializers, here thirty. Their order must match s_ParamName and SetBodyParamToUI.
            // Most entries subtract 100, so a slider at 100 reads as 0; NeckLength and LoinUpDown
            // are passed unchanged.
            int[] vBodyParam = new int[(int)EnumBodyParam.EBP_COUNT]{
                                    slider_BodyHeight.Value - 100,
                                    slider_HeadSize.Value - 100,
                                    slider_NeckLength.Value,
                                    slider_NeckSize.Value - 100,
                                    slider_shoulderWidth.Value - 100,
                                    slider_ShoulderThick.Value - 100,
                                    slider_ChestWidth.Value - 100,
                                    slider_ChestThick.Value - 100,
                                    slider_LoinWidth.Value - 100,
                                    slider_LoinThick.Value - 100,
                                    slider_LoinUpDown.Value,
                                    slider_BellyWidth.Value - 100,
                                    slider_BellyThick.Value-100,
                                    slider_HipWidth.Value - 100,
                                    slider_HipThick.Value - 100,
                                    slider_LegSize.Value - 100,
                                    slider_UpperThighSize.Value - 100,
                                    slider_LowerThighSize.Value - 100,
                                    slider_calfSize.Value - 100,
                                    slider_ArmSize.Value-100,
                                    slider_upperArmSize.Value - 100,
                                    slider_UpperForearmSize.Value - 100,
                                    slider_LowerForearmSize.Value - 100,
                                    slider_handSize.Value - 100,
                                    slider_FootSize.Value - 100,
                                    slider_BreastSize.Value - 100,
                                    slider_BreastAngle.Value - 100,
                                    slider_FingerLength.Value - 100,
                                    slider_FingerSize.Value - 100,
                                    slider_HemlineSize.Value - 100
                                };
            return vBodyParam;
        }

        /// <summary>
        /// 从外部设置体型参数到窗口
        /// </summary>
        void SetBodyParamToUI(int[] vBodyParam)
        {
            // This is the exact inverse of GetBodyParamFromUI: index i goes back to the same
            // slider, with 100 added except at indices 2 and 10. For example, -20 at index 0 sets
            // the height slider to 80. The array needs at least thirty entries.
            slider_BodyHeight.Value = vBodyParam[0] + 100;
            slider_HeadSize.Value = vBodyParam[1] + 100;
            slider_NeckLength.Value = vBodyParam[2];
            slider_NeckSize.Value = vBodyParam[3] + 100;
            slider_shoulderWidth.Value = vBodyParam[4] + 100;
            slider_ShoulderThick.Value = vBodyParam[5] + 100;
            slider_ChestWidth.Value = vBodyParam[6] + 100;
            slider_ChestThick.Value = vBodyParam[7] + 100;
            slider_LoinWidth.Value = vBodyParam[8] + 100;
            slider_LoinThick.Value = vBodyParam[9] + 100;
            slider_LoinUpDown.Value = vBodyParam[10] ;
            slider_BellyWidth.Value = vBodyParam[11] + 100;
            slider_BellyThick.Value = vBodyParam[12] + 100;
            slider_HipWidth.Value = vBodyParam[13] + 100;
            slider_HipThick.Value = vBodyParam[14] + 100;
            slider_LegSize.Value = vBodyParam[15] + 100;
            slider_UpperThighSize.Value = vBodyParam[16] + 100;
            slider_LowerThighSize.Value = vBodyParam[17] + 100;
            slider_calfSize.Value = vBodyParam[18] + 100;
            slider_ArmSize.Value = vBodyParam[19] + 100;
            slider_upperArmSize.Value = vBodyParam[20] + 100;
            slider_UpperForearmSize.Value = vBodyParam[21] + 100;
            slider_LowerForearmSize.Value = vBodyParam[22] + 100;
            slider_handSize.Value = vBodyParam[23] + 100;
            slider_FootSize.Value = vBodyParam[24] + 100;
            slider_BreastSize.Value = vBodyParam[25] + 100;
            slider_BreastAngle.Value = vBodyParam[26] + 100;
            slider_FingerLength.Value = vBodyParam[27] + 100;
            slider_FingerSize.Value = vBodyParam[28] + 100;
            slider_HemlineSize.Value = vBodyParam[29] + 100;
        }

        private void OnBodyParamChange()
        {
            // The parameters are read even when no actor is attached, but they are sent only when
            // one is, as the whole array in a single property.
            int[] parameters = GetBodyParamFromUI();
            if (m_Actor != null)
            {
                CommandHelper.SetObjectProperty(m_Actor.MovieObject.ID,EnumPropertyType.EPT_Object_Actor_BodyParams, 0, parameters);
            }
        }

        #region 保存/读取体型(.ini)

        /// <summary>
        /// These are the key names in the Body section of the .ini file, indexed like the parameter
        /// array. Both reading and writing use this table, so renaming an entry leaves values in
        /// existing files unreadable under the new name.
        /// </summary>
        static string[] s_ParamName = new string[(int)EnumBodyParam.EBP_COUNT]{
            "BodyHeight",
            "HeadSize",
            "NeckLength",
            "NeckSize",
            "ShoulderWidth" ,
            "ShoulderThick" ,
            "ChestWidth" ,
            "ChestThick" ,
            "LoinWidth" ,
            "LoinThick" ,
            "LoinUpDown",
            "BellyWidth" ,
            "BellyThick",
            "HipWidth",
            "HipThick",
            "LegSize" ,
            "UpperThighSize" ,
            "LowerThighSize" ,
            "CalfSize" ,
            "ArmSzie" ,
            "UpperArmSize" ,
            "UpperForearmSize" ,
            "LowerForearmSize",
            "HandSize" ,
            "FootSize" ,
            "BreastSize" ,
            "BreastAngle",
            "FingerLength" ,
            "FingerSize" ,
            "HemlineSize"
        };

        void buttonX_Save_Click(object sender, EventArgs e)
        {
            #region 选取保存路径
            string strFileName = string.Empty;
            using (SaveFileDialog fd = new SaveFileDialog())
            {
                fd.Filter = "Body Def (*.ini)|*.ini";
                fd.InitialDirectory = EditorLayer.SourcesDir;
                fd.FileName = "";
                fd.ShowDialog();

                if (fd.FileName == "")
                {
                    return;
                }
                strFileName = fd.FileName;
            }
            #endregion


            int[] gBodyParm = GetBodyParamFromUI();

            IniData iniData = new IniData();
            // RoleType is written from the last derived player type, which is -1 if no pattern
            // ever matched; buttonX_Read_Click does not read it back.
            iniData["Base"]["RoleType"] = m_PlayerTypeAsInClient.ToString();
            for (int paramId = 0; paramId < (int)EnumBodyParam.EBP_COUNT; paramId++)
            {
                iniData["Body"][s_ParamName[paramId]] = gBodyParm[paramId].ToString();
            }

            FileIniDataParser parser = new FileIniDataParser();
            // The same Encoding.Default is used when reading, so files round-trip with the same
            // code page.
            parser.WriteFile(strFileName, iniData, Encoding.Default);
        }

        void buttonX_Read_Click(object sender, EventArgs e)
        {
            #region 选取打开的文件
            string strFileName = string.Empty;
            using (OpenFileDialog fd = new OpenFileDialog())
            {
                fd.Filter = "Body Def (*.ini) | *.ini|体型数据(*.dat)|*.dat";
                fd.InitialDirectory = EditorLayer.SourcesDir;
                fd.FileName = "";
                fd.ShowDialog();

                if (fd.FileName == "")
                {
                    return;
                }
                strFileName = fd.FileName;
            }
            #endregion

            // A .dat file is first converted into an .ini with the same base name in the BodyData
            // folder under SourcesDir, and that .ini is read instead. If the conversion produced
            // no file, nothing is loaded.
            if (FileHelper.GetFileExt(strFileName) == "dat")
            {
                string strTemp = EditorLayer.SourcesDir + "BodyData\\" + FileHelper.GetFileNameNoExt(strFileName) + ".ini";
                BodyCustomFileHelper.ConvertDATToINI(strFileName, strTemp);

                if (System.IO.File.Exists(strTemp))
                {
                    strFileName = strTemp;
                }
                else
                {
                    return;
                }
            }

            IniData data = new FileIniDataParser().ReadFile(strFileName, Encoding.Default);
            // A file without a Body section leaves the sliders unchanged.
            if (data["Body"] == null)
            {
                return;
            }
            int[] gBodyParm = new int[(int)EnumBodyParam.EBP_COUNT];
            for (int paramId = 0; paramId < (int)EnumBodyParam.EBP_COUNT; paramId++)
            {
                // TryParse sets the value to 0 when a key is missing or not numeric. Such a
                // parameter loads as 0, which puts offset sliders at 100 and the NeckLength and
                // LoinUpDown sliders at 0.
                int.TryParse(data["Body"][s_ParamName[paramId]], out gBodyParm[paramId]);
            }

            SetBodyParamToUI(gBodyParm);
        }
        #endregion

    }
}
