/*
 * Hosts the camera panel of the movie editor: a tree of camera elements, bound sliders for the
 * active camera's field of view, roll, speed, focus and near/far planes, and sliders that drive
 * the renderer's depth-of-field effect. The form registers itself with PlotDataManager as a view,
 * so UpdateView receives plot events and adds, removes or relabels tree nodes, or calls
 * RefreshParam to re-read values. User choices flow out through CommandHelper, CameraController
 * and the renderer object returned by EditorLayer.MainRcClr. RefreshParam and the slider and
 * checkbox handlers share the m_bNoNeedToUpdate flag, so values loaded from the renderer are not
 * written straight back to it. The six-view buttons move the editor camera around the selected
 * element and keep one snapshot, which the Init button restores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using MovieEngineCLR;
using MovieEditor.Controller;
using MovieEditor.DataLayer;
using MovieEditor.DataSource;
using MovieEditor.Camera;

namespace MovieEditor
{

    /// <summary>
    /// 摄像机参数窗
    /// </summary>
    public class CameraForm : System.Windows.Forms.Form, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// ID of the element last made current through the tree, or uint.MaxValue for none.
        /// advTree1_AfterNodeSelect compares against it, so reselecting the same camera sends no
        /// commands. Instance_CameraActive sets it before selecting a node, so the AfterNodeSelect
        /// that follows returns early.
        /// </summary>
        private uint m_uCurSelCamera = uint.MaxValue;
        /// <summary>
        /// ID of the first element in the latest selection, or uint.MaxValue when nothing is
        /// selected. SetSixView does nothing while it holds uint.MaxValue. Instance_CameraActive
        /// uses it to ignore activation of the element that is already selected.
        /// </summary>
        private uint m_uCurSelElementId = uint.MaxValue;

        /// <summary>
        /// Raised while code rather than the user writes slider or checkbox values. The handlers
        /// that read it then skip pushing the value to the renderer or to plot properties.
        /// </summary>
        private bool m_bNoNeedToUpdate;
        /// <summary>
        /// Editor camera position, look-at and roll, saved by SetSixView and written back by
        /// buttonItem_Init_Click.
        /// </summary>
        private MovieEditor.DataLayer.EditorData m_InitEditorData;
        /// <summary>
        /// True while m_InitEditorData holds a snapshot that has not yet been restored.
        /// </summary>
        private bool m_bCanRevert;
        /// <summary>
        /// Camera data source taken from CameraController. The six camera sliders are bound to its
        /// properties in InitDataBinding, and the reset button writes to it directly.
        /// </summary>
        private MovieEditor.DataSource.KCameraDataSource m_CameraDataSource;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxLockCameraWhenRunning;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.LabelX labelX_Camera;
        private DevComponents.DotNetBar.Controls.Slider sliderSpeed;
        private DevComponents.DotNetBar.Controls.Slider slider_Fov;
        private DevComponents.DotNetBar.Controls.Slider sliderRoll;
        private DevComponents.AdvTree.AdvTree advTreeCamera;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button buttonXReset;
        private DevComponents.DotNetBar.ButtonItem buttonItemAdd;
        private DevComponents.DotNetBar.ButtonItem buttonItemDel;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Roll;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Speed;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Fov;
        private System.Windows.Forms.CheckBox checkBox_UseCameraActiveAction;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Focus;
        private DevComponents.DotNetBar.Controls.Slider sliderFocus;
        private System.Windows.Forms.CheckBox checkBox_ShowFocus;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Far;
        private DevComponents.DotNetBar.Controls.Slider slider_Far;
        private DevComponents.DotNetBar.LabelX labelX_M;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ShowCameraView;
        private DevComponents.DotNetBar.ButtonX buttonXSetDefault;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Near;
        private DevComponents.DotNetBar.Controls.Slider sliderNear;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_dofFocusDis;
        private DevComponents.DotNetBar.Controls.Slider slider_dofDegree;
        private DevComponents.DotNetBar.Controls.Slider slider_dofRange;
        private DevComponents.DotNetBar.Controls.Slider slider_dofFocusDis;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_dofRange;
        private DevComponents.DotNetBar.LabelX labelX_CM2;
        private DevComponents.DotNetBar.LabelX labelX_SelectCameraTitle;
        private DevComponents.DotNetBar.LabelX labelX_CM1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_dofDegree;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_dofBlurSize;
        private DevComponents.DotNetBar.Controls.Slider slider_dofBlurSize;
        private DevComponents.DotNetBar.LabelX labelX_Dof;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Sync2DofDis;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_KeyFrameMode;
        private DevComponents.Editors.ComboItem comboItem_MainCamera;
        private DevComponents.Editors.ComboItem comboItem_SelectedCamera;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.LabelX labelX_KeyFrameMode;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DebugDof;
        private DevComponents.DotNetBar.ButtonItem buttonItem_SixView;
        private DevComponents.DotNetBar.ButtonItem buttonItem_cameraFront;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraBack;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraLeft;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraRight;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraTop;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraBottom;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraInit;
        private DevComponents.DotNetBar.ButtonItem buttonItem_EditCameraPos;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BookMark;


        /// <summary>
        /// Chooses which camera key frames are generated from. The choice is held in the static
        /// kMode and set by the key-frame combo box.
        /// </summary>
        public enum KeyFrameMode
        {
            MainCamera,
            SelectedCamera,
        }
        // Key frames from the editor's own camera (KeyFrameMode.MainCamera) are read as Mode.System.
        public static class Mode
        {
            public const KeyFrameMode System = KeyFrameMode.MainCamera;
        }
        /// <summary>
        /// Static, so every instance shares one value, and the last combo box choice survives after
        /// the form closes.
        /// </summary>
        public static KeyFrameMode kMode; // 为了满足C++程序决定key生成模式而建

        /// <summary>
        /// InitializeComponent must run first so the sliders exist before InitCoinfig changes their
        /// maximums and InitDataBinding binds them. Setting the combo box index to 0 fires its
        /// SelectedIndexChanged handler, which resets kMode to MainCamera. RefreshParam runs after
        /// the bindings are in place, so the depth-of-field sliders start from the renderer's
        /// current values.
        /// </summary>
        public CameraForm()
        {
            InitializeComponent();
            InitCoinfig();
            MovieEditor.DataLayer.PlotDataManager.Instance.AddView(this);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraAsMainPlayer, true);
            comboBoxEx_KeyFrameMode.SelectedIndex = 0;

            InitDataBinding();
            RefreshParam();

            CameraController.Instance.AfterCameraAdd+=new CameraController.OnAfterCameraAdd(Instance_AfterCameraAdd);
            CameraController.Instance.CameraActive += new CameraController.OnCameraActive(Instance_CameraActive);
        }

        /// <summary>
        /// Mirrors an activation raised by CameraController into the tree. If the event is for the
        /// element that OnElementSelected has just recorded, nothing more happens. m_uCurSelCamera
        /// is set before SelectedNode, so the AfterNodeSelect this triggers sees the same ID and
        /// does not send the selection and activation commands again.
        /// </summary>
        void Instance_CameraActive(CameraEventArgs e)
        {
            KElement element = e.Element;

            if (null != element)
            {
                if (m_uCurSelElementId == element.ID)
                {
                    // 已经选中
                    return;
                }

                m_uCurSelCamera = element.ID;
                // Nodes are named after the movie object's Name. The lookup finds nothing, and the
                // selection stays as it is, when no node was added for that object.
                Node node = advTreeCamera.FindNodeByName(element.MovieObject.Name);
                if (null != node)
                {
                    advTreeCamera.SelectedNode = node;
                }

                m_uCurSelElementId = element.ID;
            }
        }

        void Instance_AfterCameraAdd(CameraEventArgs e)
        {
            
        }

        /// <summary>
        /// Raises the maximums of the speed, far-plane and near-plane sliders from application
        /// settings. Any exception is swallowed, and the sliders then keep the maximums the
        /// designer gave them.
        /// </summary>
        private void InitCoinfig()
        {
            try
            {
                sliderSpeed.Maximum = MovieEditor.Properties.Settings.Default.CameraMaxSpeed;
                slider_Far.Maximum = MovieEditor.Properties.Settings.Default.CameraMaxFarPlane;
                sliderNear.Maximum = MovieEditor.Properties.Settings.Default.CameraMaxNearPlane;
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Binds in two layers. Each slider's Value is bound to a data source property with
        /// OnPropertyChanged, so dragging writes immediately. Each text box's Text is bound to its
        /// slider's Value with the default mode, which pushes text only on validation. For that
        /// reason ProcessKeyCommand validates when Enter is pressed.
        /// </summary>
        private void InitDataBinding()
        {
            m_CameraDataSource = CameraController.Instance.CameraDataSource;

            // 数值绑定
            slider_Fov.DataBindings.Add("Value", m_CameraDataSource, "Fov", false, DataSourceUpdateMode.OnPropertyChanged);
            sliderRoll.DataBindings.Add("Value", m_CameraDataSource, "Roll", false, DataSourceUpdateMode.OnPropertyChanged);
            sliderSpeed.DataBindings.Add("Value", m_CameraDataSource, "Speed", false, DataSourceUpdateMode.OnPropertyChanged);
            sliderFocus.DataBindings.Add("Value", m_CameraDataSource, "Focus", false, DataSourceUpdateMode.OnPropertyChanged);
            slider_Far.DataBindings.Add("Value", m_CameraDataSource, "Far", false, DataSourceUpdateMode.OnPropertyChanged);
            sliderNear.DataBindings.Add("Value", m_CameraDataSource, "Near", false, DataSourceUpdateMode.OnPropertyChanged);
            
            // 输入框绑定
            textBoxX_Fov.DataBindings.Add("Text", slider_Fov, "Value");
            textBoxX_Roll.DataBindings.Add("Text", sliderRoll, "Value");
            textBoxX_Speed.DataBindings.Add("Text", sliderSpeed, "Value");
            textBoxX_Focus.DataBindings.Add("Text", sliderFocus, "Value");
            textBoxX_Far.DataBindings.Add("Text", slider_Far, "Value");
            textBoxX_Near.DataBindings.Add("Text", sliderNear, "Value");
        }

        /// <summary>
        ///  实现观察者接口
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        public void UpdateView(Object pSender, MovieEditor.DataLayer.PlotEventArg e)
        {
            // Events this form broadcast itself, such as ShowCameraView, are dropped here.
            if (pSender == this)
            {
                return;
            }

            // Model-load, full-screen, exit-full-screen and any unlisted event IDs are ignored.
            // Time-shaft, edit-state, scene-load and refresh events all just call RefreshParam.
            switch (e.EventId)
            {             
                case MovieEditor.DataLayer.ViewEventId.ObjectAdded:
                    {
                        OnObjectAdded(e);
                    }
                    break;
                case MovieEditor.DataLayer.ViewEventId.ObjectRemoved:
                    {
                        OnObjectRemoved(e);
                    }
                    break;
                case MovieEditor.DataLayer.ViewEventId.ObjectLoadModelFinished:  
                    {
                    }
                    break;
                case MovieEditor.DataLayer.ViewEventId.ElementsSelected:
                    OnElementSelected(e);
                    break;
                case ViewEventId.ValueChanged:
                    {
                        OnValueChanged(e);
                    }
                    break;
                case MovieEditor.DataLayer.ViewEventId.EditStateChanged:
                    {
                        OnEditStateChanged(e);
                    }
                    break;
                case MovieEditor.DataLayer.ViewEventId.AfterLoadScene:
                    {
                        OnAfterLoadScene(e);
                    }
                    break;
                case ViewEventId.Refresh:
                    {
                        OnRefresh(e);
                    }
                    break;
                case ViewEventId.ChangeTimeShaft:
                    {
                        OnTimeShaftChanged(e);
                    }
                    break;
                case ViewEventId.FullScreen: break;
                case ViewEventId.ExitFullScreen: break;
            } 
        }

        /// <summary>
        /// 响应添加元素（物体）事件，将元素加入树上
        /// </summary>

        private void OnObjectAdded(MovieEditor.DataLayer.PlotEventArg e)
        {
            // Only KElement payloads are handled, and AddElementToAdvTree keeps only camera
            // objects. Errors are shown in a message box instead of propagating back to the
            // notifier.
            try
            {
                if (e.Param1 is KElement)
                {
                    KElement elem = e.Param1 as KElement;
                    AddElementToAdvTree(elem);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("CameraForm::OnObjectAdded :" + ex.Message);
            }
        }

        private void OnObjectRemoved(MovieEditor.DataLayer.PlotEventArg e)
        {
            try
            {
                // The node is found by object name, so a removed element that never had a node,
                // such as a non-camera object, is skipped.
                if (e.Param1 is KElement)
                {
                    KElement elem = e.Param1 as KElement;
                    RemoveElementFromAdvTree(elem);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("CameraForm::OnObjectRemoved :" + ex.Message);
            }
        }

        private void OnValueChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            // Only text changes of camera objects matter here: the node named after the object is
            // relabelled with the object's new Text. Any failure is reported in a message box.
            try
            {
                if (e.Param1 is KObject && e.Param2 is ValueChangedParam)
                {
                    KObject obj = e.Param1 as KObject;
                    ValueChangedParam param = e.Param2 as ValueChangedParam;

                    if (obj.Type != EnumObjectType.MOT_CAMERA)
                    {
                        return;
                    }
                    if (param.propertyType == EnumPropertyType.EPT_TEXT)
                    {
                        Node node = advTreeCamera.FindNodeByName(obj.Name);
                        node.Text = obj.Text;
                    }
                }
            }
            catch (System.Exception e1)
            {
                MessageBox.Show("CameraForm::OnValueChanged :" + e1.Message);
            }
        }

        private void OnElementSelected(MovieEditor.DataLayer.PlotEventArg e)
        {
            try
            {
                // Takes the first ID of the selection as the current element and asks
                // CameraController to activate it. An empty selection resets m_uCurSelElementId to
                // uint.MaxValue, which makes the six-view buttons do nothing.
                if (e.Param1 is ElementsSelectedParam)
                {
                    ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;

                    if (param.listSelectElements.Count < 1)
                    {
                        m_uCurSelElementId = uint.MaxValue;
                        return;
                    }

                    uint id = param.listSelectElements[0];
                    // Recorded before SetActiveCamera, so Instance_CameraActive treats this
                    // element as already selected.
                    m_uCurSelElementId = id;

                    CameraController.Instance.SetActiveCamera(id);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("CameraForm::OnElementSelected :" + ex.Message);
            }
        }

        private void OnTimeShaftChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            RefreshParam();
        }

        private void OnEditStateChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            RefreshParam();
        }

        private void OnAfterLoadScene(MovieEditor.DataLayer.PlotEventArg e)
        {
            
                RefreshParam();
         
        }

        private void OnRefresh(MovieEditor.DataLayer.PlotEventArg e)
        {
            RefreshParam();
        }
        /// <summary>
        /// 创建新节点并加入树中
        /// </summary> 
        private Node AddElementToAdvTree(KElement element)
        {
            // Returns the new node. It returns null for a null element, for an element without a
            // movie object, or for a non-camera object. Node.Name holds the object's Name, which
            // every later lookup uses. Tag holds the element, which the selection and toolbar
            // handlers read back.
            if (element == null)
            {
                return null;
            }
            if (element.MovieObject != null)
            {
                Node node = null;
                // 相机相关操作
                if (element.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                {
                    node = new Node();
                    node.Name = element.MovieObject.Name;
                    node.Text = element.MovieObject.Text;
                    node.FullRowBackground = true;
                    node.Tag = element;
                    advTreeCamera.Nodes.Add(node);
                }
                return node;
            }
            return null;
        }


        /// <summary>
        /// 从树中删除一个节点
        /// </summary>
        private void RemoveElementFromAdvTree(KElement element)
        {
            if (element == null)
            {
                return;
            }
            if (element.MovieObject != null)
            {
                Node node = advTreeCamera.FindNodeByName(element.MovieObject.Name);
                if (null != node)
                {
                    node.Remove();
                }
            }
        }

        /// <summary>
        ///  刷新参数
        /// </summary>
        public void RefreshParam()
        {
            // Reloads the bound camera values from the data source. It then reads the renderer's
            // depth-of-field vector and turns it into the three slider values, holding
            // m_bNoNeedToUpdate so the ValueChanged handlers do not write them back.
            if (null != m_CameraDataSource)
            {
                m_CameraDataSource.Refresh();
            }

            // The four values are read in x to w order, the same order in which SetRcDofParam
            // writes its four edges.
            float fDofNear = 0.0f, fDofFarPlane = 0.0f, fDofFocusDis = 0.0f, fDofFar = 0.0f;
            GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector4("Depth.DOFDepths", 
                ref fDofNear, ref fDofFarPlane, ref fDofFocusDis, ref fDofFar);
            m_bNoNeedToUpdate = true;
            // This is the inverse of SetRcDofParam. Focus distance is the middle of the second and
            // third edges, range is the distance between them, and degree is the mean width of the
            // two outer bands. Edges 600, 800, 1200 and 1400 give 1000, 400 and 200. The casts to
            // int truncate any fractions.
            slider_dofFocusDis.Value = (int)((fDofFarPlane + fDofFocusDis) / 2);
            slider_dofRange.Value = (int)(fDofFocusDis - fDofFarPlane);
            slider_dofDegree.Value = (int)((fDofFar - fDofNear - fDofFocusDis + fDofFarPlane) / 2);
            m_bNoNeedToUpdate = false;

            // Blur size is truncated to an int for its slider, under the same guard.
            float fGatherBlurSize = 0.0f;
            GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32("Depth.GatherBlurSize", ref fGatherBlurSize);
            m_bNoNeedToUpdate = true;
            slider_dofBlurSize.Value = (int)fGatherBlurSize;
            m_bNoNeedToUpdate = false;
        }

        /// <summary>
        /// Unlike the other two plot-setting checkboxes, this one does not check m_bNoNeedToUpdate
        /// and always sends the lock setting.
        /// </summary>
        private void checkBoxLockCameraWhenRunning_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool bLockCamera = checkBoxLockCameraWhenRunning.Checked;
                CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_LockCameraWhenPlaying, bLockCamera);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("CameraForm::checkBoxLockCameraWhenRunning_CheckedChanged:" + ex.Message);
            }
        }

        /// <summary>
        /// Writes fixed default camera values to the shared data source. RefreshParam then reloads
        /// the data source and the depth-of-field sliders.
        /// </summary>
        private void buttonXReset_Click(object sender, EventArgs e)
        {
            m_CameraDataSource.Fov = 55;
            m_CameraDataSource.Speed = 100;
            m_CameraDataSource.Near = 10;
            m_CameraDataSource.Far = 400000;
            m_CameraDataSource.Roll = 0;
            m_CameraDataSource.Focus = 1000;

            RefreshParam();
        }

        /// <summary>
        /// Unregisters from PlotDataManager so UpdateView is no longer called for a closed form.
        /// </summary>
        private void CameraForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MovieEditor.DataLayer.PlotDataManager.Instance.RemoveView(this);
        }

        /// <summary>
        /// Handles a tree selection, whether made by the user or by Instance_CameraActive. Nodes
        /// whose Tag is not a KElement are ignored. The label shows the node text even when the
        /// same camera is reselected, but commands are sent only when the element ID differs from
        /// m_uCurSelCamera. The object is then selected, made the active camera and synchronised,
        /// and the parameters are re-read.
        /// </summary>
        private void advTree1_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (e.Node == null)
                return;

            // 相机点击处理
            if (e.Node.Tag is KElement)
            {
                labelX_Camera.Text = e.Node.Text;
                KElement element = e.Node.Tag as KElement;

                if (null == element)
                {
                    return;
                }

                if (null == element.MovieObject)
                {
                    return;
                }

                if (m_uCurSelCamera == element.ID)
                {
                    // 已经选中
                    return;
                }

                m_uCurSelCamera = element.ID;
                CommandHelper.SelectedObj(element.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);

                // 设置当前相机
                CommandHelper.SetActiveCamera(element.MovieObject.ID);
                CommandHelper.SynchronizeCamera(element.MovieObject.ID, -1);
                m_bNoNeedToUpdate = true;
                RefreshParam();
                m_bNoNeedToUpdate = false;
            }
         }


        private void buttonItemDel_Click(object sender, EventArgs e)
        {
            // Deletes the selected camera through CameraController without touching the tree.
            // Nodes leave the tree only through RemoveElementFromAdvTree when an ObjectRemoved
            // event arrives.
            Node node = advTreeCamera.SelectedNode;
            if (node == null)
                return;
            if (node.Tag is KElement)
            {
                KElement element = node.Tag as KElement;

                if (null == element)
                {
                    return;
                }

                CameraController.Instance.RemoveCamera(element);
            }
        }

        private void buttonItemAdd_Click(object sender, EventArgs e)
        {
            // Adds a camera with an empty name argument and makes it active. The tree gains a node
            // only when an ObjectAdded event reaches OnObjectAdded.
            KElement element = CameraController.Instance.AddCamera("");
            CameraController.Instance.SetActiveCamera(element);
        }

        public void ClearData()
        {
            // Only the tree and the label are cleared; m_uCurSelCamera and m_uCurSelElementId keep
            // their values.
            advTreeCamera.Nodes.Clear();
            labelX_Camera.Text = string.Empty;
        }

        private void checkBox_UseCameraActiveAction_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool bUseCameraActiveAction = checkBox_UseCameraActiveAction.Checked;

                // The check state is read first, but nothing is sent while m_bNoNeedToUpdate marks
                // a change made by code.
                if (m_bNoNeedToUpdate)
                {
                    return;
                }
                CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_UseCameraActiveAction, bUseCameraActiveAction);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("CameraForm::checkBox_UseCameraActiveAction_CheckedChanged:" + ex.Message);
            }
        }

        private void checkBox_ShowFocus_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool showFocus = checkBox_ShowFocus.Checked;
                // Same guard as the camera-action checkbox: a change made by code is not sent as
                // an editor property.
                if (m_bNoNeedToUpdate)
                {
                    return;
                }
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_ShowFocus, showFocus);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("CameraForm::checkBox_ShowFocus_CheckedChanged:" + ex.Message);
            }
        }

        private void buttonItem_ShowCameraView_Click(object sender, EventArgs e)
        {
            // 显示选中的相机
            Node node = advTreeCamera.SelectedNode;
            if (node == null)
                return;
            if (node.Tag is KElement)
            {
                KElement element = node.Tag as KElement;
                MovieEditor.DataLayer.PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ShowCameraView, element.ID, this);
            }
        }

        private void buttonXSetDefault_Click(object sender, EventArgs e)
        {
            // Stores the editor camera's current position as the selected element's initial
            // translation. The element's local transform is fetched, its translation is replaced
            // with the editor camera position, and a clone is sent as EPT_Object_InitTrans. For
            // camera objects, the current target position is also stored as the target's initial
            // position.
            Node node = advTreeCamera.SelectedNode;
            if (node == null)
                return;
            if (node.Tag is KElement)
            {
                KElement element = node.Tag as KElement;

                MovieEditor.DataLayer.EditorData gameCamInitData = new MovieEditor.DataLayer.EditorData();

                gameCamInitData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);

                MovieEditor.DataLayer.KTRSValue tv = (CommandHelper.GetObjectProperty(element.MovieObject.ID, EnumPropertyType.EPT_Object_LocalTrans, 0) as MovieEditor.DataLayer.KTRSValue);

                tv.TranX = gameCamInitData.CameraPos.x;
                tv.TranY = gameCamInitData.CameraPos.y;
                tv.TranZ = gameCamInitData.CameraPos.z;

                MovieEditor.DataLayer.PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_InitTrans, tv.Clone(), true);

                if (element.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                {
                    MovieEditor.DataLayer.Positon3D target = (Positon3D)(element.MovieObject[EnumPropertyType.EPT_Object_CameraTarget_Trans]);
                    MovieEditor.DataLayer.PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_CameraTarget_InitTrans, target, true);
                }

            }
        }

        private void slider_dofFocusDis_ValueChanged(object sender, EventArgs e)
        {
            // Echoes the value into the text box, then sends all three depth-of-field values to
            // the renderer. Unlike the range and degree handlers, this one also sends during an
            // update made by code when the sync checkbox is ticked.
            textBoxX_dofFocusDis.Text = slider_dofFocusDis.Value.ToString();

            if (m_bNoNeedToUpdate && !checkBoxX_Sync2DofDis.Checked)
            {
                return;
            }
            SetRcDofParam(slider_dofFocusDis.Value, slider_dofRange.Value, slider_dofDegree.Value);
        }

        private void slider_dofRange_ValueChanged(object sender, EventArgs e)
        {
            textBoxX_dofRange.Text = slider_dofRange.Value.ToString();

            // Skipped during updates made by code, so RefreshParam does not write back what it has
            // just read.
            if (m_bNoNeedToUpdate)
            {
                return;
            }
            SetRcDofParam(slider_dofFocusDis.Value, slider_dofRange.Value, slider_dofDegree.Value);
        }

        private void slider_dofDegree_ValueChanged(object sender, EventArgs e)
        {
            textBoxX_dofDegree.Text = slider_dofDegree.Value.ToString();

            if (m_bNoNeedToUpdate)
            {
                return;
            }
            SetRcDofParam(slider_dofFocusDis.Value, slider_dofRange.Value, slider_dofDegree.Value);
        }

        

        /// <summary>
        /// 设置渲染器参数
        /// </summary>
        private void SetRcDofParam(float fDofFocusDis, float fDofRange, float fDofDegree)
        {
            // Builds four edges around the focus distance: the middle span is range wide, and each
            // outer band is degree wide. Focus 1000, range 400 and degree 200 give edges 600, 800,
            // 1200 and 1400, written as x, y, z and w. Nothing is sent when there is no renderer
            // object.
            float fDofFarPlane = fDofFocusDis - 0.5f * fDofRange;
            float fDofFocus = fDofFocusDis + 0.5f * fDofRange;
            float fDofNear = fDofFarPlane - fDofDegree;
            float fDofFar = fDofFocus + fDofDegree;

            CLRfloat4 fvDof = new CLRfloat4();
            fvDof.x = fDofNear;
            fvDof.y = fDofFarPlane;
            fvDof.z = fDofFocus;
            fvDof.w = fDofFar;

            MovieEngineCLR.KGRC_CLR renderClr = EditorLayer.MainRcClr();
            if (null != renderClr)
            {
                renderClr.SetEffectPropertyDVector4fByName("Depth.DOFDepths", fvDof);
            }
        }

        /// <summary>
        /// Typing into a depth-of-field box moves its slider through TextBoxX2Slider. The slider's
        /// ValueChanged handler then applies the value.
        /// </summary>
        private void textBoxX_dofFocusDis_TextChanged(object sender, EventArgs e)
        {
            TextBoxX2Slider(textBoxX_dofFocusDis, slider_dofFocusDis);
        }

        private void textBoxX_dofRange_TextChanged(object sender, EventArgs e)
        {
            TextBoxX2Slider(textBoxX_dofRange, slider_dofRange);
        }

        private void textBoxX_dofDegree_TextChanged(object sender, EventArgs e)
        {
            TextBoxX2Slider(textBoxX_dofDegree, slider_dofDegree);
        }

        private void slider_dofBlurSize_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the depth vector, blur size goes to the renderer as the text box string. The
            // line above has just set that string from the slider value.
            textBoxX_dofBlurSize.Text = slider_dofBlurSize.Value.ToString();

            if (m_bNoNeedToUpdate)
            {
                return;
            }

            MovieEngineCLR.KGRC_CLR renderClr = EditorLayer.MainRcClr();
            if (null != renderClr)
            {
                renderClr.SetEffectPropertyStringValueByName("Depth.GatherBlurSize", textBoxX_dofBlurSize.Text);
            }
        }

        private void textBoxX_dofBlurSize_TextChanged(object sender, EventArgs e)
        {
            TextBoxX2Slider(textBoxX_dofBlurSize, slider_dofBlurSize);
        }

        /// <summary>
        /// 检查就TextBoxX中的文本是否合法
        /// </summary>
        private void TextBoxX2Slider(TextBoxX textBox, Slider slider)
        {
            // Copies an integer typed into a text box to its slider when it lies within
            // Minimum..Maximum, and otherwise puts the slider's value back into the text. For a
            // slider with maximum 200000, typing 250000 restores the old value. Text that is not
            // an integer, including an empty box while typing, makes int.Parse throw; the
            // exception is ignored and both controls stay unchanged.
            try
            {
                int textValue = int.Parse(textBox.Text);
                if ((textValue >= slider.Minimum) &&
                    (textValue <= slider.Maximum))
                {
                    slider.Value = textValue;
                }
                else
                {
                    textBox.Text = slider.Value.ToString();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Directions for SetSixView, each an offset along one world axis from the selected
        /// element.
        /// </summary>
        enum SixViewMode
        {
            Front,
            Back,
            Left,
            Right,
            Top,
            Bottom,
        }

        /// <summary>
        /// 六视图相关操作
        /// </summary>
        private void SetSixView(CameraForm.SixViewMode eMode)
        {
            // Requires a selected element. With none (uint.MaxValue), the six-view buttons do
            // nothing.
            if (m_uCurSelElementId == uint.MaxValue)
            {
                return;
            }

            // Points the editor camera at the selected element's world position from 500 units
            // along one axis. Front views from -Z, Back from +Z, Left from +X, Right from -X, Top
            // from +Y and Bottom from -Y. For an element at (0, 0, 0), Front places the camera at
            // (0, 0, -500) looking at the origin. Roll is taken from the data source.
            try
            {
                EditorData gamCamCurData = new MovieEditor.DataLayer.EditorData();

                // 求指定坐标
                KTRSValue tv = (CommandHelper.GetObjectProperty(MovieEditor.DataLayer.PlotDataManager.Instance.GetElement(m_uCurSelElementId).MovieObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as MovieEditor.DataLayer.KTRSValue); 
                gamCamCurData.CameraLookAt = tv.TRS.Trans;

                switch (eMode)
                {
                    case SixViewMode.Front:
                        tv.TranZ -= 500.0f;
                        break;
                    case SixViewMode.Back:
                        tv.TranZ += 500.0f;
                        break;
                    case SixViewMode.Left:
                        tv.TranX += 500.0f;
                        break;
                    case SixViewMode.Right:
                        tv.TranX -= 500.0f;
                        break;
                    case SixViewMode.Top:
                        tv.TranY += 500.0f;
                        tv.TranX += 0.001f;// 为了避免相机在看上的时候矩阵遇到万向锁而计算不出旋转角度，作了特殊处理
                        break;
                    case SixViewMode.Bottom:
                        tv.TranY -= 500.0f;
                        tv.TranX += 0.001f;// 为了避免相机在看上的时候矩阵遇到万向锁而计算不出旋转角度，作了特殊处理
                        break;
                }
                gamCamCurData.CameraPos = tv.TRS.Trans;

                // 设置指定坐标
                gamCamCurData.m_CameraRoll = m_CameraDataSource.Roll;

                // Only the first jump after a restore saves the editor camera, so Init returns to
                // the view from before the first jump, not to the previous six-view position.
                if (false == m_bCanRevert)
                {
                    m_bCanRevert = true;
                    m_InitEditorData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
                }
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, gamCamCurData.CameraPosAnLookAtRoll);
            }
            catch (System.Exception e1)
            {
                MessageBox.Show("Cameraform::SetSixView " + e1.Message);
            }
        }

        private void buttonItem_Front_Click(object sender, EventArgs e)
        {
            SetSixView(SixViewMode.Front);
        }

        private void buttonItem_back_Click(object sender, EventArgs e)
        {
            SetSixView(SixViewMode.Back);
        }

        private void buttonItem_Left_Click(object sender, EventArgs e)
        {
            SetSixView(SixViewMode.Left);
        }

        private void buttonItem_Right_Click(object sender, EventArgs e)
        {
            SetSixView(SixViewMode.Right);
        }

        private void buttonItem_Top_Click(object sender, EventArgs e)
        {
            SetSixView(SixViewMode.Top);
        }

        private void buttonItem_Bottom_Click(object sender, EventArgs e)
        {
            SetSixView(SixViewMode.Bottom);
        }

        private void buttonItem_Init_Click(object sender, EventArgs e)
        {
            // Without a saved snapshot this does nothing, so a second click after a restore has no
            // effect.
            if (false == m_bCanRevert)
            {
                return;
            }

            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, m_InitEditorData.CameraPosAnLookAtRoll);
            m_bCanRevert = false;
        }

        private void comboBoxEx_KeyFrameMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 selects MainCamera; every other index selects SelectedCamera.
            if (comboBoxEx_KeyFrameMode.SelectedIndex == 0)
            {
                kMode = KeyFrameMode.MainCamera;
            }
            else
            {
                kMode = KeyFrameMode.SelectedCamera;
            }
        }

        private void checkBoxX_DebugDof_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the debug switch as a float: 1.0 when checked and 0.0 otherwise.
            MovieEngineCLR.KGRC_CLR renderClr = EditorLayer.MainRcClr();
            if (null != renderClr)
            {
                renderClr.SetEffectPropertyF32ByName("Depth.Debug.EnableDebug", checkBoxX_DebugDof.Checked ? 1.0f : 0.0f);
            }
        }

        private void textBoxX_KeyPress(object sender, KeyPressEventArgs e)
        {
            ProcessKeyCommand(sender, e);
        }

        private void ProcessKeyCommand(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is the Enter key. Validating the child controls pushes text-box bindings,
            // which update only on validation, into the sliders and from there into the data
            // source.
            if (sender is TextBoxX && e.KeyChar == 13)
            {
                this.ValidateChildren();
            }
        }

        private void buttonItem_EditCameraPos_Click(object sender, EventArgs e)
        {
            // Opens the position editor modally and disposes it when the dialog closes.
            using (CameraPosEditForm frm = new CameraPosEditForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void buttonItem_BookMark_Click(object sender, EventArgs e)
        {
             // The bookmark window is modeless and owned by this form, and it is not disposed
             // here.
             CameraBookMarkForm bookMarkForm = new CameraBookMarkForm();

            bookMarkForm.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the camera tree sits in the left panel of the split container,
        /// the parameter controls in the right panel, and the toolbar above both. Apart from the
        /// data bindings, this is the only place controls are connected to handlers. The six bound
        /// camera sliders get no ValueChanged handler, so they change the camera only through their
        /// bindings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.advTreeCamera = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.checkBoxX_DebugDof = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX_KeyFrameMode = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEx_KeyFrameMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.checkBoxX_Sync2DofDis = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.textBoxX_dofBlurSize = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.slider_dofBlurSize = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX_Dof = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_dofDegree = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_dofFocusDis = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.slider_dofDegree = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_dofRange = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_dofFocusDis = new DevComponents.DotNetBar.Controls.Slider();
            this.checkBox_UseCameraActiveAction = new System.Windows.Forms.CheckBox();
            this.textBoxX_Near = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_Roll = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sliderFocus = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderNear = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_Speed = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.sliderSpeed = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_Focus = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonXSetDefault = new DevComponents.DotNetBar.ButtonX();
            this.textBoxX_Fov = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.slider_Fov = new DevComponents.DotNetBar.Controls.Slider();
            this.checkBox_ShowFocus = new System.Windows.Forms.CheckBox();
            this.checkBoxLockCameraWhenRunning = new System.Windows.Forms.CheckBox();
            this.labelX_Camera = new DevComponents.DotNetBar.LabelX();
            this.slider_Far = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX_M = new DevComponents.DotNetBar.LabelX();
            this.buttonXReset = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.sliderRoll = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_Far = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_dofRange = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX_CM2 = new DevComponents.DotNetBar.LabelX();
            this.labelX_SelectCameraTitle = new DevComponents.DotNetBar.LabelX();
            this.labelX_CM1 = new DevComponents.DotNetBar.LabelX();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemAdd = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDel = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ShowCameraView = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_SixView = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_cameraFront = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraBack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraLeft = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraRight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraTop = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraBottom = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraInit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_EditCameraPos = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BookMark = new DevComponents.DotNetBar.ButtonItem();
            this.comboItem_MainCamera = new DevComponents.Editors.ComboItem();
            this.comboItem_SelectedCamera = new DevComponents.Editors.ComboItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.advTreeCamera);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxX_DebugDof);
            this.splitContainer1.Panel2.Controls.Add(this.labelX_KeyFrameMode);
            this.splitContainer1.Panel2.Controls.Add(this.comboBoxEx_KeyFrameMode);
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxX_Sync2DofDis);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_dofBlurSize);
            this.splitContainer1.Panel2.Controls.Add(this.slider_dofBlurSize);
            this.splitContainer1.Panel2.Controls.Add(this.labelX_Dof);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_dofDegree);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_dofFocusDis);
            this.splitContainer1.Panel2.Controls.Add(this.slider_dofDegree);
            this.splitContainer1.Panel2.Controls.Add(this.slider_dofRange);
            this.splitContainer1.Panel2.Controls.Add(this.slider_dofFocusDis);
            this.splitContainer1.Panel2.Controls.Add(this.checkBox_UseCameraActiveAction);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_Near);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_Roll);
            this.splitContainer1.Panel2.Controls.Add(this.sliderFocus);
            this.splitContainer1.Panel2.Controls.Add(this.sliderNear);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_Speed);
            this.splitContainer1.Panel2.Controls.Add(this.sliderSpeed);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_Focus);
            this.splitContainer1.Panel2.Controls.Add(this.buttonXSetDefault);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_Fov);
            this.splitContainer1.Panel2.Controls.Add(this.slider_Fov);
            this.splitContainer1.Panel2.Controls.Add(this.checkBox_ShowFocus);
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxLockCameraWhenRunning);
            this.splitContainer1.Panel2.Controls.Add(this.labelX_Camera);
            this.splitContainer1.Panel2.Controls.Add(this.slider_Far);
            this.splitContainer1.Panel2.Controls.Add(this.labelX_M);
            this.splitContainer1.Panel2.Controls.Add(this.buttonXReset);
            this.splitContainer1.Panel2.Controls.Add(this.sliderRoll);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_Far);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_dofRange);
            this.splitContainer1.Panel2.Controls.Add(this.labelX_CM2);
            this.splitContainer1.Panel2.Controls.Add(this.labelX_SelectCameraTitle);
            this.splitContainer1.Panel2.Controls.Add(this.labelX_CM1);
            // 
            // advTreeCamera
            // 
            this.advTreeCamera.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeCamera.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeCamera.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeCamera.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.advTreeCamera.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeCamera.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeCamera.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeCamera.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeCamera.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.advTreeCamera, "advTreeCamera");
            this.advTreeCamera.DragDropEnabled = false;
            this.advTreeCamera.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTreeCamera.Name = "advTreeCamera";
            this.advTreeCamera.NodesConnector = this.nodeConnector1;
            this.advTreeCamera.NodeSpacing = 0;
            this.advTreeCamera.NodeStyle = this.elementStyle1;
            this.advTreeCamera.NodeStyleSelected = this.elementStyle2;
            this.advTreeCamera.PathSeparator = ";";
            this.advTreeCamera.SelectionBox = false;
            this.advTreeCamera.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree1_AfterNodeSelect);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            this.nodeConnector1.LineWidth = 0;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 2;
            this.elementStyle1.PaddingTop = 2;
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 2;
            this.elementStyle2.PaddingTop = 2;
            this.elementStyle2.TextColor = System.Drawing.Color.White;
            // 
            // checkBoxX_DebugDof
            // 
            this.checkBoxX_DebugDof.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_DebugDof, "checkBoxX_DebugDof");
            this.checkBoxX_DebugDof.Name = "checkBoxX_DebugDof";
            this.checkBoxX_DebugDof.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_DebugDof.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_DebugDof.CheckedChanged += new System.EventHandler(this.checkBoxX_DebugDof_CheckedChanged);
            // 
            // labelX_KeyFrameMode
            // 
            this.labelX_KeyFrameMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_KeyFrameMode.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_KeyFrameMode, "labelX_KeyFrameMode");
            this.labelX_KeyFrameMode.Name = "labelX_KeyFrameMode";
            this.superTooltip1.SetSuperTooltip(this.labelX_KeyFrameMode, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("labelX_KeyFrameMode.SuperTooltip"), resources.GetString("labelX_KeyFrameMode.SuperTooltip1"), resources.GetString("labelX_KeyFrameMode.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("labelX_KeyFrameMode.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("labelX_KeyFrameMode.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("labelX_KeyFrameMode.SuperTooltip5")))));
            this.labelX_KeyFrameMode.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxEx_KeyFrameMode
            // 
            this.comboBoxEx_KeyFrameMode.DisplayMember = "Text";
            this.comboBoxEx_KeyFrameMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_KeyFrameMode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEx_KeyFrameMode, "comboBoxEx_KeyFrameMode");
            this.comboBoxEx_KeyFrameMode.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.comboBoxEx_KeyFrameMode.Name = "comboBoxEx_KeyFrameMode";
            this.comboBoxEx_KeyFrameMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx_KeyFrameMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_KeyFrameMode_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // comboItem2
            // 
            resources.ApplyResources(this.comboItem2, "comboItem2");
            // 
            // checkBoxX_Sync2DofDis
            // 
            this.checkBoxX_Sync2DofDis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_Sync2DofDis, "checkBoxX_Sync2DofDis");
            this.checkBoxX_Sync2DofDis.Name = "checkBoxX_Sync2DofDis";
            this.checkBoxX_Sync2DofDis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Sync2DofDis.TextColor = System.Drawing.Color.Silver;
            // 
            // textBoxX_dofBlurSize
            // 
            this.textBoxX_dofBlurSize.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_dofBlurSize.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_dofBlurSize.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_dofBlurSize, "textBoxX_dofBlurSize");
            this.textBoxX_dofBlurSize.Name = "textBoxX_dofBlurSize";
            this.textBoxX_dofBlurSize.PreventEnterBeep = true;
            this.textBoxX_dofBlurSize.TextChanged += new System.EventHandler(this.textBoxX_dofBlurSize_TextChanged);
            // 
            // slider_dofBlurSize
            // 
            this.slider_dofBlurSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_dofBlurSize.LabelWidth = 60;
            resources.ApplyResources(this.slider_dofBlurSize, "slider_dofBlurSize");
            this.slider_dofBlurSize.Name = "slider_dofBlurSize";
            this.slider_dofBlurSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_dofBlurSize.TextColor = System.Drawing.Color.Silver;
            this.slider_dofBlurSize.Value = 0;
            this.slider_dofBlurSize.ValueChanged += new System.EventHandler(this.slider_dofBlurSize_ValueChanged);
            // 
            // labelX_Dof
            // 
            this.labelX_Dof.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Dof.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_Dof, "labelX_Dof");
            this.labelX_Dof.Name = "labelX_Dof";
            // 
            // textBoxX_dofDegree
            // 
            this.textBoxX_dofDegree.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_dofDegree.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_dofDegree.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_dofDegree, "textBoxX_dofDegree");
            this.textBoxX_dofDegree.Name = "textBoxX_dofDegree";
            this.textBoxX_dofDegree.PreventEnterBeep = true;
            this.textBoxX_dofDegree.TextChanged += new System.EventHandler(this.textBoxX_dofDegree_TextChanged);
            // 
            // textBoxX_dofFocusDis
            // 
            this.textBoxX_dofFocusDis.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_dofFocusDis.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_dofFocusDis.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_dofFocusDis, "textBoxX_dofFocusDis");
            this.textBoxX_dofFocusDis.Name = "textBoxX_dofFocusDis";
            this.textBoxX_dofFocusDis.PreventEnterBeep = true;
            this.textBoxX_dofFocusDis.TextChanged += new System.EventHandler(this.textBoxX_dofFocusDis_TextChanged);
            // 
            // slider_dofDegree
            // 
            this.slider_dofDegree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.slider_dofDegree, "slider_dofDegree");
            this.slider_dofDegree.LabelWidth = 60;
            this.slider_dofDegree.Maximum = 200000;
            this.slider_dofDegree.Name = "slider_dofDegree";
            this.slider_dofDegree.Step = 100;
            this.slider_dofDegree.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_dofDegree.TextColor = System.Drawing.Color.Silver;
            this.slider_dofDegree.Value = 0;
            this.slider_dofDegree.ValueChanged += new System.EventHandler(this.slider_dofDegree_ValueChanged);
            // 
            // slider_dofRange
            // 
            this.slider_dofRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.slider_dofRange, "slider_dofRange");
            this.slider_dofRange.LabelWidth = 60;
            this.slider_dofRange.Maximum = 200000;
            this.slider_dofRange.Name = "slider_dofRange";
            this.slider_dofRange.Step = 100;
            this.slider_dofRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_dofRange.TextColor = System.Drawing.Color.Silver;
            this.slider_dofRange.Value = 0;
            this.slider_dofRange.ValueChanged += new System.EventHandler(this.slider_dofRange_ValueChanged);
            // 
            // slider_dofFocusDis
            // 
            this.slider_dofFocusDis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.slider_dofFocusDis, "slider_dofFocusDis");
            this.slider_dofFocusDis.LabelWidth = 60;
            this.slider_dofFocusDis.Maximum = 200000;
            this.slider_dofFocusDis.Name = "slider_dofFocusDis";
            this.slider_dofFocusDis.Step = 100;
            this.slider_dofFocusDis.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_dofFocusDis.TextColor = System.Drawing.Color.Silver;
            this.slider_dofFocusDis.Value = 0;
            this.slider_dofFocusDis.ValueChanged += new System.EventHandler(this.slider_dofFocusDis_ValueChanged);
            // 
            // checkBox_UseCameraActiveAction
            // 
            resources.ApplyResources(this.checkBox_UseCameraActiveAction, "checkBox_UseCameraActiveAction");
            this.checkBox_UseCameraActiveAction.Checked = true;
            this.checkBox_UseCameraActiveAction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_UseCameraActiveAction.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_UseCameraActiveAction.Name = "checkBox_UseCameraActiveAction";
            this.checkBox_UseCameraActiveAction.UseVisualStyleBackColor = true;
            this.checkBox_UseCameraActiveAction.CheckedChanged += new System.EventHandler(this.checkBox_UseCameraActiveAction_CheckedChanged);
            // 
            // textBoxX_Near
            // 
            this.textBoxX_Near.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Near.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Near.Border.BackColor2 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Near.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Near.Border.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Near.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Near.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Near.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Near.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Near.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Near.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Near.Border.Class = "TextBoxBorder";
            this.textBoxX_Near.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Near.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_Near, "textBoxX_Near");
            this.textBoxX_Near.Name = "textBoxX_Near";
            this.textBoxX_Near.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_Roll
            // 
            this.textBoxX_Roll.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Roll.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Roll.Border.BackColor2 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Roll.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Roll.Border.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Roll.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Roll.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Roll.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Roll.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Roll.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Roll.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Roll.Border.Class = "TextBoxBorder";
            this.textBoxX_Roll.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Roll.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_Roll, "textBoxX_Roll");
            this.textBoxX_Roll.Name = "textBoxX_Roll";
            this.textBoxX_Roll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // sliderFocus
            // 
            this.sliderFocus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderFocus.LabelWidth = 40;
            resources.ApplyResources(this.sliderFocus, "sliderFocus");
            this.sliderFocus.Maximum = 200000;
            this.sliderFocus.Minimum = 10;
            this.sliderFocus.Name = "sliderFocus";
            this.sliderFocus.Step = 400;
            this.sliderFocus.TextColor = System.Drawing.Color.Silver;
            this.sliderFocus.Value = 1000;
            // 
            // sliderNear
            // 
            this.sliderNear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderNear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sliderNear.LabelWidth = 40;
            resources.ApplyResources(this.sliderNear, "sliderNear");
            this.sliderNear.Minimum = 1;
            this.sliderNear.Name = "sliderNear";
            this.sliderNear.TextColor = System.Drawing.Color.Silver;
            this.sliderNear.Value = 10;
            // 
            // textBoxX_Speed
            // 
            this.textBoxX_Speed.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Speed.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Speed.Border.BackColor2 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Speed.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Speed.Border.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Speed.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Speed.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Speed.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Speed.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Speed.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Speed.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Speed.Border.Class = "TextBoxBorder";
            this.textBoxX_Speed.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Speed.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_Speed, "textBoxX_Speed");
            this.textBoxX_Speed.Name = "textBoxX_Speed";
            this.textBoxX_Speed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // sliderSpeed
            // 
            this.sliderSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderSpeed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sliderSpeed.LabelWidth = 40;
            resources.ApplyResources(this.sliderSpeed, "sliderSpeed");
            this.sliderSpeed.Maximum = 400;
            this.sliderSpeed.Minimum = 1;
            this.sliderSpeed.Name = "sliderSpeed";
            this.sliderSpeed.TextColor = System.Drawing.Color.Silver;
            this.sliderSpeed.Value = 20;
            // 
            // textBoxX_Focus
            // 
            this.textBoxX_Focus.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Focus.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Focus.Border.BackColor2 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Focus.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Focus.Border.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Focus.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Focus.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Focus.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Focus.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Focus.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Focus.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Focus.Border.Class = "TextBoxBorder";
            this.textBoxX_Focus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Focus.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_Focus, "textBoxX_Focus");
            this.textBoxX_Focus.Name = "textBoxX_Focus";
            this.textBoxX_Focus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // buttonXSetDefault
            // 
            this.buttonXSetDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetDefault.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.buttonXSetDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.buttonXSetDefault, "buttonXSetDefault");
            this.buttonXSetDefault.Name = "buttonXSetDefault";
            this.buttonXSetDefault.Click += new System.EventHandler(this.buttonXSetDefault_Click);
            // 
            // textBoxX_Fov
            // 
            this.textBoxX_Fov.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Fov.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Fov.Border.BackColor2 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Fov.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Fov.Border.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Fov.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Fov.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Fov.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Fov.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Fov.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Fov.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Fov.Border.Class = "TextBoxBorder";
            this.textBoxX_Fov.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Fov.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_Fov, "textBoxX_Fov");
            this.textBoxX_Fov.Name = "textBoxX_Fov";
            this.textBoxX_Fov.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // slider_Fov
            // 
            this.slider_Fov.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Fov.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slider_Fov.LabelWidth = 40;
            resources.ApplyResources(this.slider_Fov, "slider_Fov");
            this.slider_Fov.Maximum = 179;
            this.slider_Fov.Minimum = 1;
            this.slider_Fov.Name = "slider_Fov";
            this.slider_Fov.TextColor = System.Drawing.Color.Silver;
            this.slider_Fov.Value = 55;
            // 
            // checkBox_ShowFocus
            // 
            resources.ApplyResources(this.checkBox_ShowFocus, "checkBox_ShowFocus");
            this.checkBox_ShowFocus.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_ShowFocus.Name = "checkBox_ShowFocus";
            this.checkBox_ShowFocus.UseVisualStyleBackColor = true;
            this.checkBox_ShowFocus.CheckedChanged += new System.EventHandler(this.checkBox_ShowFocus_CheckedChanged);
            // 
            // checkBoxLockCameraWhenRunning
            // 
            resources.ApplyResources(this.checkBoxLockCameraWhenRunning, "checkBoxLockCameraWhenRunning");
            this.checkBoxLockCameraWhenRunning.ForeColor = System.Drawing.Color.Silver;
            this.checkBoxLockCameraWhenRunning.Name = "checkBoxLockCameraWhenRunning";
            this.checkBoxLockCameraWhenRunning.UseVisualStyleBackColor = true;
            this.checkBoxLockCameraWhenRunning.CheckedChanged += new System.EventHandler(this.checkBoxLockCameraWhenRunning_CheckedChanged);
            // 
            // labelX_Camera
            // 
            this.labelX_Camera.BackColor = System.Drawing.Color.Transparent;
            this.labelX_Camera.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Camera.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_Camera, "labelX_Camera");
            this.labelX_Camera.Name = "labelX_Camera";
            // 
            // slider_Far
            // 
            this.slider_Far.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Far.LabelWidth = 40;
            resources.ApplyResources(this.slider_Far, "slider_Far");
            this.slider_Far.Maximum = 200000;
            this.slider_Far.Minimum = 200;
            this.slider_Far.Name = "slider_Far";
            this.slider_Far.Step = 10;
            this.slider_Far.TextColor = System.Drawing.Color.Silver;
            this.slider_Far.Value = 400;
            // 
            // labelX_M
            // 
            resources.ApplyResources(this.labelX_M, "labelX_M");
            this.labelX_M.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_M.ForeColor = System.Drawing.Color.Silver;
            this.labelX_M.Name = "labelX_M";
            // 
            // buttonXReset
            // 
            this.buttonXReset.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.buttonXReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonXReset.FlatAppearance.BorderSize = 0;
            this.buttonXReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonXReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.buttonXReset, "buttonXReset");
            this.buttonXReset.ForeColor = System.Drawing.Color.Silver;
            this.buttonXReset.ImageList = this.imageList2;
            this.buttonXReset.Name = "buttonXReset";
            this.buttonXReset.UseVisualStyleBackColor = false;
            this.buttonXReset.Click += new System.EventHandler(this.buttonXReset_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "button_220X22.png");
            this.imageList2.Images.SetKeyName(1, "buttonMouseDown_220X22.png");
            this.imageList2.Images.SetKeyName(2, "buttonMouseMove_220X22.png");
            // 
            // sliderRoll
            // 
            this.sliderRoll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderRoll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sliderRoll.LabelWidth = 40;
            resources.ApplyResources(this.sliderRoll, "sliderRoll");
            this.sliderRoll.Maximum = 360;
            this.sliderRoll.Minimum = -360;
            this.sliderRoll.Name = "sliderRoll";
            this.sliderRoll.TextColor = System.Drawing.Color.Silver;
            this.sliderRoll.Value = 1;
            // 
            // textBoxX_Far
            // 
            this.textBoxX_Far.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Far.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Far.Border.BackColor2 = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Far.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Far.Border.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Far.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Far.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Far.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Far.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Far.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Far.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Far.Border.Class = "TextBoxBorder";
            this.textBoxX_Far.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Far.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_Far, "textBoxX_Far");
            this.textBoxX_Far.Name = "textBoxX_Far";
            this.textBoxX_Far.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBoxX_dofRange
            // 
            this.textBoxX_dofRange.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_dofRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_dofRange.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.textBoxX_dofRange, "textBoxX_dofRange");
            this.textBoxX_dofRange.Name = "textBoxX_dofRange";
            this.textBoxX_dofRange.PreventEnterBeep = true;
            this.textBoxX_dofRange.TextChanged += new System.EventHandler(this.textBoxX_dofRange_TextChanged);
            // 
            // labelX_CM2
            // 
            resources.ApplyResources(this.labelX_CM2, "labelX_CM2");
            this.labelX_CM2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_CM2.ForeColor = System.Drawing.Color.Silver;
            this.labelX_CM2.Name = "labelX_CM2";
            this.labelX_CM2.Tag = "";
            // 
            // labelX_SelectCameraTitle
            // 
            this.labelX_SelectCameraTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelX_SelectCameraTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_SelectCameraTitle.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_SelectCameraTitle, "labelX_SelectCameraTitle");
            this.labelX_SelectCameraTitle.Name = "labelX_SelectCameraTitle";
            // 
            // labelX_CM1
            // 
            resources.ApplyResources(this.labelX_CM1, "labelX_CM1");
            this.labelX_CM1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_CM1.ForeColor = System.Drawing.Color.Silver;
            this.labelX_CM1.Name = "labelX_CM1";
            this.labelX_CM1.Tag = "";
            // 
            // bar1
            // 
            this.bar1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.bar1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.bar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.bar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.bar1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.bar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAdd,
            this.buttonItemDel,
            this.buttonItem_ShowCameraView,
            this.buttonItem_SixView,
            this.buttonItem_EditCameraPos,
            this.buttonItem_BookMark});
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.bar1.TabStop = false;
            // 
            // buttonItemAdd
            // 
            this.buttonItemAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemAdd.Image")));
            this.buttonItemAdd.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemAdd.Name = "buttonItemAdd";
            resources.ApplyResources(this.buttonItemAdd, "buttonItemAdd");
            this.buttonItemAdd.Click += new System.EventHandler(this.buttonItemAdd_Click);
            // 
            // buttonItemDel
            // 
            this.buttonItemDel.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemDel.Image")));
            this.buttonItemDel.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemDel.Name = "buttonItemDel";
            resources.ApplyResources(this.buttonItemDel, "buttonItemDel");
            this.buttonItemDel.Click += new System.EventHandler(this.buttonItemDel_Click);
            // 
            // buttonItem_ShowCameraView
            // 
            this.buttonItem_ShowCameraView.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem_ShowCameraView.Image")));
            this.buttonItem_ShowCameraView.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItem_ShowCameraView.Name = "buttonItem_ShowCameraView";
            resources.ApplyResources(this.buttonItem_ShowCameraView, "buttonItem_ShowCameraView");
            this.buttonItem_ShowCameraView.Click += new System.EventHandler(this.buttonItem_ShowCameraView_Click);
            // 
            // buttonItem_SixView
            // 
            this.buttonItem_SixView.Name = "buttonItem_SixView";
            this.buttonItem_SixView.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_cameraFront,
            this.buttonItem_CameraBack,
            this.buttonItem_CameraLeft,
            this.buttonItem_CameraRight,
            this.buttonItem_CameraTop,
            this.buttonItem_CameraBottom,
            this.buttonItem_CameraInit});
            resources.ApplyResources(this.buttonItem_SixView, "buttonItem_SixView");
            // 
            // buttonItem_cameraFront
            // 
            this.buttonItem_cameraFront.Name = "buttonItem_cameraFront";
            resources.ApplyResources(this.buttonItem_cameraFront, "buttonItem_cameraFront");
            this.buttonItem_cameraFront.Click += new System.EventHandler(this.buttonItem_Front_Click);
            // 
            // buttonItem_CameraBack
            // 
            this.buttonItem_CameraBack.Name = "buttonItem_CameraBack";
            resources.ApplyResources(this.buttonItem_CameraBack, "buttonItem_CameraBack");
            this.buttonItem_CameraBack.Click += new System.EventHandler(this.buttonItem_back_Click);
            // 
            // buttonItem_CameraLeft
            // 
            this.buttonItem_CameraLeft.Name = "buttonItem_CameraLeft";
            resources.ApplyResources(this.buttonItem_CameraLeft, "buttonItem_CameraLeft");
            this.buttonItem_CameraLeft.Click += new System.EventHandler(this.buttonItem_Left_Click);
            // 
            // buttonItem_CameraRight
            // 
            this.buttonItem_CameraRight.Name = "buttonItem_CameraRight";
            resources.ApplyResources(this.buttonItem_CameraRight, "buttonItem_CameraRight");
            this.buttonItem_CameraRight.Click += new System.EventHandler(this.buttonItem_Right_Click);
            // 
            // buttonItem_CameraTop
            // 
            this.buttonItem_CameraTop.Name = "buttonItem_CameraTop";
            resources.ApplyResources(this.buttonItem_CameraTop, "buttonItem_CameraTop");
            this.buttonItem_CameraTop.Click += new System.EventHandler(this.buttonItem_Top_Click);
            // 
            // buttonItem_CameraBottom
            // 
            this.buttonItem_CameraBottom.Name = "buttonItem_CameraBottom";
            resources.ApplyResources(this.buttonItem_CameraBottom, "buttonItem_CameraBottom");
            this.buttonItem_CameraBottom.Click += new System.EventHandler(this.buttonItem_Bottom_Click);
            // 
            // buttonItem_CameraInit
            // 
            this.buttonItem_CameraInit.Name = "buttonItem_CameraInit";
            resources.ApplyResources(this.buttonItem_CameraInit, "buttonItem_CameraInit");
            this.buttonItem_CameraInit.Click += new System.EventHandler(this.buttonItem_Init_Click);
            // 
            // buttonItem_EditCameraPos
            // 
            this.buttonItem_EditCameraPos.Name = "buttonItem_EditCameraPos";
            this.buttonItem_EditCameraPos.Symbol = "58270";
            this.buttonItem_EditCameraPos.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            resources.ApplyResources(this.buttonItem_EditCameraPos, "buttonItem_EditCameraPos");
            this.buttonItem_EditCameraPos.Click += new System.EventHandler(this.buttonItem_EditCameraPos_Click);
            // 
            // buttonItem_BookMark
            // 
            this.buttonItem_BookMark.Name = "buttonItem_BookMark";
            resources.ApplyResources(this.buttonItem_BookMark, "buttonItem_BookMark");
            this.buttonItem_BookMark.Click += new System.EventHandler(this.buttonItem_BookMark_Click);
            // 
            // comboItem_MainCamera
            // 
            resources.ApplyResources(this.comboItem_MainCamera, "comboItem_MainCamera");
            // 
            // comboItem_SelectedCamera
            // 
            resources.ApplyResources(this.comboItem_SelectedCamera, "comboItem_SelectedCamera");
            // 
            // superTooltip1
            // 
            resources.ApplyResources(this.superTooltip1, "superTooltip1");
            this.superTooltip1.IgnoreFormActiveState = true;
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // CameraForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.bar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CameraForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraForm_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
