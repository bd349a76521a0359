/*
 * Edits the pose weights of an actor for one meta face pose animation action. The form registers
 * itself as a view with PlotDataManager, and plot events arrive in UpdateView. Selecting an
 * action, changing a value or moving the time shaft reads the actor's pose parameter array through
 * CommandHelper.GetObjectProperty into m_fPose_Alphas and pushes it to the hosted
 * FacePoseUserControl. Edits made in that control, or on a slider, update the same array, and
 * UpdateParams writes the whole array back to the actor. InitData must succeed first, because
 * UpdateParams writes nothing while m_Actor is null.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Collections;
using MovieEditor.DataLayer;
using DevComponents.DotNetBar;
using System.Drawing;
using System.Xml.Serialization;

namespace MovieEditor
{
    public partial class MetaFacePoseAnimationForm : DevComponents.DotNetBar.Office2007Form, IView
    {
        /// <summary>
        /// Starts at 0xffffffff and takes the ID of the last action InitData accepted.
        /// OnActionRemoved compares removed action IDs against it.
        /// </summary>
        private UInt32 m_nEditorActionId = 0xffffffff;

        /// <summary>
        /// One weight per pose, 146 in all, shared by the UI path and the actor path. Sliders write
        /// values from 0.0 to 1.0.
        /// </summary>
        private float[] m_fPose_Alphas = new float[m_nPoseCount];
        private const int MAX_PATH = 260;
        private static string m_strIdle = "Idle";
        private const int m_BoneNum = 115;

        /// <summary>
        /// The constructor gives a neutral bone: zero translation, the identity quaternion (w = 1),
        /// unit scale and an identity local matrix.
        /// </summary>
        private struct KMBoneInfo
        {
            public string Name;
            public int Index;
            public Vector3 f3Transform;
            public Vector4 f4Rotation;
            public Vector3 f3Scale;
            public Matrix4x4 matLocal;

            public KMBoneInfo(int nIndex)
            {
                this.Name = String.Empty;
                this.Index = nIndex;
                this.f3Transform = new Vector3(0.0f, 0.0f, 0.0f);
                this.f4Rotation = new Vector4(0.0f, 0.0f, 0.0f, 1.0f);        //Rotation quaternion[ x, y, z, w ]
                this.f3Scale = new Vector3(1.0f, 1.0f, 1.0f);
                this.matLocal = Matrix4x4.Identity;
            }
        };

        private struct Meta_Pose
        {
            public int Index;
            public int NumActiveBones;
            public List<KMBoneInfo> bones;
            public System.Collections.Generic.HashSet<int> bonesIndex;
        };

        private static int m_nPoseCount = 146;
        private static Meta_Pose[] m_PoseDefineArray = null;

        /// <summary>
        /// One matrix per bone, 115 in all. ClearData resets each one to identity.
        /// </summary>
        private Matrix4x4[] m_BoneMat = new Matrix4x4[m_BoneNum];

        private MovieEditor.DataLayer.KActionMetaFacePoseAnimation m_Action = null;
        private MovieEditor.DataLayer.KElement m_Actor = null;

        /// <summary>
        /// InitUI fills this, indexed by pose number.
        /// </summary>
        private Slider[] m_SliderArray = new Slider[m_nPoseCount];
        private bool m_bDisableMessage = false;
        private bool m_bManualChangeValue = false;
        private FacePoseUserControl m_facePoseUserControl;
        /// <summary>
        /// Replaces the child that the designer placed in elementHost1 with a new
        /// FacePoseUserControl and subscribes to its change event. It then registers with
        /// PlotDataManager so that UpdateView receives plot events.
        /// </summary>
        public MetaFacePoseAnimationForm()
        {
            InitializeComponent();
            m_facePoseUserControl = new FacePoseUserControl();
            elementHost1.Child = m_facePoseUserControl;
            m_facePoseUserControl.OnArrayChanged += M_facePoseUserControl_OnArrayChanged;
            MovieEditor.DataLayer.PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// Builds one 0–100 slider per pose in columns of 30. For example, i = 31 falls in column 1
        /// and row 1: x = 5*2 + 1*270 = 280 and y = 5*2 + 20*1 = 30. TabIndex holds the pose index,
        /// which Slider_ValueChanged reads back.
        /// </summary>
        private void InitUI()
        {
            for (int i = 0; i < m_nPoseCount; i++)
            {
                Slider slider = new Slider();
                slider.ValueChanged += new EventHandler(this.Slider_ValueChanged);
                slider.LabelWidth = 100;
                slider.Size = new System.Drawing.Size(270, 20);
                slider.TabIndex = i;
                slider.TextColor = System.Drawing.Color.Silver;

                slider.Text = MetaBoneParamClassify.m_MetaFacePoseNameArray_EN[i];
                slider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                slider.Maximum = 100;
                slider.Minimum = 0;
                slider.TabIndex = i;
                slider.Value = 0;

                slider.Location = new System.Drawing.Point(5 * (i / 30 + 1) + (i / 30) * 270, 5 * (i % 30 + 1) + 20 * (i % 30));
                m_SliderArray[i] = slider;
            }
        }

        #region slider的方法

        /// <summary>
        /// Returns false when the element is not an actor or when the action is not a
        /// KActionMetaFacePoseAnimation. A null element throws at element.MovieObject; the catch
        /// shows a message box and returns false. On success the actor's current parameters replace
        /// m_fPose_Alphas and are shown in the control.
        /// </summary>
        public bool InitData(MovieEditor.DataLayer.KElement element, MovieEditor.DataLayer.KAction orgAction)
        {
            try
            {
                if (element.MovieObject.Type  != EnumObjectType.MOT_ACTOR)
                {
                    return false;
                }

                m_Actor = element;
                if (m_Actor == null || m_Actor.MovieObject == null)
                {
                    return false;
                }

                m_Action = orgAction as MovieEditor.DataLayer.KActionMetaFacePoseAnimation;

                string curActionName = "没选中Action";
                if (m_Action != null)
                {
                    curActionName = m_Action.Text;
                    m_nEditorActionId = (UInt32)m_Action.ID;

                    this.Text = String.Format("META动画编辑  -- [{0}] -- ({1})", m_Actor.MovieObject.Text, curActionName);
                }
                else
                {
                    return false;
                }

                //编辑器加载时Action的属性应该与Actor的记录相等
                float[] outParam = (float[])(CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams, 0));
                // Copies only the first 146 entries. A null or shorter result throws, and the
                // catch reports it.
                for (int i = 0; i < m_nPoseCount; ++i)
                {
                    m_fPose_Alphas[i] = outParam[i];
                }

                // m_bManualChangeValue is raised only while the loaded values are pushed to the
                // control and is lowered right after.
                m_bManualChangeValue = true;
                UpdateParamsToUI();
                m_bManualChangeValue = false;
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("MetaFaceForm::InitData :" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Dropping m_Actor stops UpdateParams from writing. The weights go to zero and the bone
        /// matrices to identity. m_nEditorActionId keeps its last value.
        /// </summary>
        public void ClearData()
        {
            m_Actor = null;
            m_Action = null;
            for (int i = 0; i < m_nPoseCount; i++)
            {
                m_fPose_Alphas[i] = 0.0f;
            }

            for (uint i = 0; i < m_BoneNum; ++i)
            {
                m_BoneMat[i] = Matrix4x4.Identity;
            }

            m_facePoseUserControl.Clear();
        }

        /// <summary>
        /// Maps a slider position to a weight, e.g. 37 becomes 0.37.
        /// </summary>
        private float Slider_Int_to_Float(int inNum)
        {
            return inNum / 100.0f;
        }

        /// <summary>
        /// Truncates toward zero, e.g. 0.999 becomes 99, not 100.
        /// </summary>
        private int Slider_Float_to_Int(float inNum)
        {
            return (int)(inNum * 100.0f);
        }

        /// <summary>
        /// Ignores senders that are not sliders and TabIndex values outside 0..145. Each change
        /// sends the full array to the actor.
        /// </summary>
        private void Slider_ValueChanged(object sender, EventArgs e)
        {
            Slider s = sender as Slider;
            if (s == null)
            {
                return;
            }
            int i = s.TabIndex;
            if (i >= m_nPoseCount || i < 0)
            {
                return;
            }

            m_fPose_Alphas[i] = Slider_Int_to_Float(s.Value);
            UpdateParams();
        }

        /// <summary>
        /// GetArray takes the field by ref, so the control fills m_fPose_Alphas directly before it
        /// is written to the actor.
        /// </summary>
        private void M_facePoseUserControl_OnArrayChanged(object sender, EventArgs e)
        {
            if (m_facePoseUserControl == null)
            {
                return;
            }

            m_facePoseUserControl.GetArray(ref m_fPose_Alphas);
            UpdateParams();
        }

        /// <summary>
        /// Events this form sent itself are skipped. ActionAdded and ElementsSelected do nothing.
        /// Exceptions from any handler end in a message box.
        /// </summary>
        public void UpdateView(System.Object pSender, MovieEditor.DataLayer.PlotEventArg e)
        {
            if (pSender == this)
                return;

            try
            {
                switch (e.EventId)
                {
                    case MovieEditor.DataLayer.ViewEventId.ElementsSelected:
                        OnElementsSelected(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.ActionSelected:
                        OnActionSelected(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.ValueChanged:
                        OnValueChanged(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.ChangeTimeShaft:
                        OnChangeTimeShaft(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.ActionRemoved:
                        OnActionRemoved(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.ActionAdded:
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("FaceLiftForm::UpdateView :" + ex.Message);
            }
        }

        /// <summary>
        /// Always sends all 146 weights, not only the changed one. It does nothing until an actor
        /// is loaded.
        /// </summary>
        public void UpdateParams()
        {
            if (m_Actor  != null)
                CommandHelper.SetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams, 0, m_fPose_Alphas);

        }


        /// <summary>
        /// Param1 can be a single KAction or a list of them. A single action is loaded only if its
        /// type is EAT_MetaFacePoseAnimation.
        /// </summary>
        private void OnActionSelected(MovieEditor.DataLayer.PlotEventArg e)
        {
            if (e.Param1 == null)
            {
                return;
            }

            if (e.Param1 is MovieEditor.DataLayer.KAction)
            {
                var actions = e.Param1 as MovieEditor.DataLayer.KAction;

                if (actions != null && actions.Type == EnumActionType.EAT_MetaFacePoseAnimation)
                {
                    MovieEditor.DataLayer.KElement foundElement = MovieEditor.DataLayer.PlotDataManager.Instance.PlotData.GetElementByObjectId(actions.ObjectID);

                    ClearData();
                    InitData(foundElement, actions);
                }

                return;
            }

            // the last item as curAction.
            if (e.Param1.GetType().IsGenericType && e.Param1 is System.Collections.IEnumerable)
            {
                // A generic enumerable that is not a List<KAction> throws here, and UpdateView
                // catches it. For a list, the last action is loaded without a type check, so
                // ClearData runs first and InitData then returns false for other action types.
                var actions = (List<MovieEditor.DataLayer.KAction>)e.Param1;

                if (actions.Count == 0)
                {
                    return;
                }

                var curAction = actions[actions.Count - 1];
                MovieEditor.DataLayer.KElement foundElement = MovieEditor.DataLayer.PlotDataManager.Instance.PlotData.GetElementByObjectId(curAction.ObjectID);

                ClearData();
                InitData(foundElement, curAction);
            }
        }

        public void OnElementsSelected(MovieEditor.DataLayer.PlotEventArg e)
        {
            return;
        }

        /// <summary>
        /// Any value change on a KBaseClass reloads the actor's weights into the control. If the
        /// change was to the text of this actor's object, the title is rebuilt with the new name.
        /// </summary>
        private void OnValueChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            try
            {
                if (m_Actor == null)
                {
                    return;
                }
                if (e.Param1 is MovieEditor.DataLayer.KBaseClass && e.Param2 is MovieEditor.DataLayer.ValueChangedParam)
                {
                    float[] outParam = (float[])(CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams, 0));

                    if (outParam == null)
                    {
                        return;
                    }

                    for (int i = 0; i < m_nPoseCount; ++i)
                    {
                        m_fPose_Alphas[i] = outParam[i];
                    }

                    m_bManualChangeValue = true;
                    UpdateParamsToUI();
                    m_bManualChangeValue = false;

                    KBaseClass actionObj;
                    actionObj = e.Param1 as KBaseClass;
                    if ((e.Param2 as MovieEditor.DataLayer.ValueChangedParam).propertyType == EnumPropertyType.EPT_TEXT)
                    {
                        if (actionObj is MovieEditor.DataLayer.KObject &&
                            actionObj.ID == m_Actor.MovieObject.ID
                            )
                        {
                            this.Text = String.Format("Meta捏脸动画编辑  -- [{0}]", m_Actor.MovieObject.Text);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("MetaFaceForm::OnValueChanged :" + ex.Message);
            }
        }

        private void UpdateParamsToUI()
        {
            m_facePoseUserControl.SetArray(m_fPose_Alphas);
        }

        /// <summary>
        /// Reloads the actor's current parameters into m_fPose_Alphas and the control whenever the
        /// time shaft changes. An actor that returns null leaves the values as they were.
        /// </summary>
        private void OnChangeTimeShaft(MovieEditor.DataLayer.PlotEventArg e)
        {
            if (m_Actor == null)
            {
                return;
            }

            float[] outParam = (float[])(CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams, 0));
            if (outParam == null)
            {
                return;
            }

            for (int i = 0; i < m_nPoseCount; ++i)
            {
                m_fPose_Alphas[i] = outParam[i];
            }

            m_bManualChangeValue = true;
            UpdateParamsToUI();
            m_bManualChangeValue = false;
        }

        /// <summary>
        /// Clears the form only when the removed action is the one last loaded by InitData.
        /// </summary>
        private void OnActionRemoved(MovieEditor.DataLayer.PlotEventArg e)
        {
            try
            {
                if (e.Param2 is MovieEditor.DataLayer.ActionParam)
                {
                    if ((e.Param2 as MovieEditor.DataLayer.ActionParam).actionId == m_nEditorActionId)
                    {
                        ClearData();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("MetaFaceForm::OnActionRemoved :" + ex.Message);
            }
        }
        #endregion
    }

}
