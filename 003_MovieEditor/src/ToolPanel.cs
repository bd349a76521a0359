/*
 * ToolPanel is a borderless form holding a DevComponents tab control, with one tab per editing
 * tool. The constructor builds the designer layout first and then places a child view into each
 * tab panel. Changing tabs refreshes or activates the view being shown, and closing the panel
 * closes the embedded forms. The track form lives in a static field, so every ToolPanel instance
 * shares the one most recently created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Security.Cryptography;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public class ToolPanel : Form
    {
        private CustomPropertyGrid m_PropertyGrid;
        private CameraForm m_CameraForm;
        /// <summary>
        /// Static, so each new ToolPanel replaces the track form that GetCreateTrack returns to all
        /// callers.
        /// </summary>
        private static CreateTrack m_TrackForm;
        private ResourceFormEx m_ResourceForm;
        private GlobalEditorParamPanel m_PostEffect;
        private GARLATIXAttributePanel m_RCAttribute;

        public ToolPanel()
        {
            // Must run first, because the Init methods below add their views into tab panels this
            // call creates.
            InitializeComponent();
            InitCameraForm();
            InitTrack();
            InitPropertyGrid();
            InitResource();
            // The post-effect tab is hidden and its InitPostEffect is not called here, so
            // m_PostEffect stays null and the null checks elsewhere skip it.
            this.tabItem_PostEffect.Visible = false;
            InitRCAttributeView();
        }

        void InitCameraForm()
        {
            try
            {
                m_CameraForm = new CameraForm();
                // A Form can only be added to another control's Controls collection when TopLevel
                // is false; otherwise Windows Forms throws.
                m_CameraForm.TopLevel = false;
                m_CameraForm.FormBorderStyle = FormBorderStyle.None;
                this.tabControlPanel_Camera.Controls.Add(this.m_CameraForm);
                m_CameraForm.Dock = DockStyle.Fill;
                m_CameraForm.Show();
            }
            catch (System.Exception ex)
            {
                // Each Init method reports its own failure and lets construction continue, which
                // can leave its tab empty and its field null or half set up.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void InitPropertyGrid()
        {
            try
            {
                m_PropertyGrid = new CustomPropertyGrid();
                // Registered with the shared PlotDataManager as a view before it is placed in the
                // Property tab.
                PlotDataManager.Instance.AddView(m_PropertyGrid);
                this.tabControlPanel_Property.Controls.Add(this.m_PropertyGrid);
                m_PropertyGrid.Dock = DockStyle.Fill;
                m_PropertyGrid.Show();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void InitRCAttributeView()
        {
            try
            {
                m_RCAttribute = new GARLATIXAttributePanel();
                m_RCAttribute.Dock = DockStyle.Fill;
                m_RCAttribute.Show();
                this.tabControlPanel_RcAttribute.Controls.Add(this.m_RCAttribute);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void InitTrack()
        {
            try
            {
                m_TrackForm = new CreateTrack();
                m_TrackForm.TopLevel = false;
                this.tabControlPanel_Track.Controls.Add(m_TrackForm);
                m_TrackForm.Dock = DockStyle.Fill;
                m_TrackForm.Show();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void InitResource()
        {
            try
            {
                m_ResourceForm = new ResourceFormEx();
                m_ResourceForm.TopLevel = false;
                this.tabControlPanel_Resource.Controls.Add(m_ResourceForm);
                m_ResourceForm.Dock = DockStyle.Fill;
                m_ResourceForm.Show();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void InitOptionForm()
        {
        }

        void InitPostEffect()
        { 
            try
            {
                m_PostEffect = new GlobalEditorParamPanel();
                m_PostEffect.TopLevel = false;
                this.tabControlPanel_PostEffect.Controls.Add(m_PostEffect);
                m_PostEffect.Dock = DockStyle.Fill;
                m_PostEffect.Show();          
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }        
        }
        
        /// <summary>
        /// Forwards the clear only to the track and camera forms; the resource, property and
        /// attribute views keep their data.
        /// </summary>
        public void ClearData()
        {
            if (m_TrackForm != null)
            {
                m_TrackForm.ClearData();
            }
            if (m_CameraForm != null)
            {
                m_CameraForm.ClearData();
            }
        }

        /// <summary>
        /// Closes the embedded forms when the panel closes; the property grid and attribute panel
        /// are not closed here.
        /// </summary>
        private void ToolPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(m_CameraForm != null)
            {
                m_CameraForm.Close();
            }
            if (m_TrackForm != null)
            {
                m_TrackForm.Close();
            }
            if (m_ResourceForm != null)
            {
                m_ResourceForm.Close();
            }
            if (m_PostEffect != null)
            {
                m_PostEffect.Close();
            }
        }
		
        private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            // Switching away from Track deactivates it before the new tab is handled. For example,
            // going from Track to Camera calls SetActivated(false) and then RefreshParam on the
            // camera form.
            if (e.OldTab == tabItem_Track && e.NewTab != tabItem_Track)
            {
                m_TrackForm.SetActivated(false);
            }
            if (e.NewTab == tabItem_Camera && m_CameraForm != null)
            {
                m_CameraForm.RefreshParam();
            }
            else if (e.NewTab == tabItem_Track && m_TrackForm != null)
			{
                m_TrackForm.SetActivated(true);
            }
            else if (e.NewTab == tabItem_PostEffect && m_PostEffect != null)
            {
                m_PostEffect.RefreshParam();
            }
            // This is a separate if rather than part of the else-if chain, but the chain never
            // matches the RcAttribute tab, so only this branch runs for it.
            if (e.NewTab == tabItem_RcAttribute && m_RCAttribute != null)
            {
                m_RCAttribute.RefreshParam();
            }
        }

        private void RemoveResource()
        {
            try
            {
                if (m_ResourceForm != null)
                {
                    // The resource form is detached from the panel before it is closed. Afterwards
                    // the ResourceForm property returns null.
                    tabControlPanel_Resource.Controls.Clear();
                    m_ResourceForm.Close();
                    m_ResourceForm = null;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns null if the resource form failed to build or has been removed by RemoveResource.
        /// </summary>
        public ResourceFormEx ResourceForm
        {
            get { return m_ResourceForm; }
        }

        public static CreateTrack GetCreateTrack
        {
            get { return m_TrackForm; }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The components container owns the tab items and the image list created in
            // InitializeComponent, so disposing it disposes them as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Tabs are added in the order Camera, Track, Resource, Property, Option,
        /// PostEffect, RcAttribute. Each tab's ImageIndex picks the image with the same index in
        /// imageList1, for example Track is 1, which is tab1_path.png. The Option tab is hidden,
        /// SelectedTabIndex 0 opens on Camera, and the SelectedTabChanged and FormClosing handlers
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolPanel));
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel_Camera = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_Camera = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_RcAttribute = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_RcAttribute = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_PostEffect = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_PostEffect = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_OPtion = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_Option = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_Property = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_Property = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_Resource = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_Resource = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_Track = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_Track = new DevComponents.DotNetBar.TabItem(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.CloseButtonPosition = DevComponents.DotNetBar.eTabCloseButtonPosition.Right;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(71, 71, 71);
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(43, 43, 43);
            this.tabControl1.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tabControl1.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabControl1.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(90, 90, 90);
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSeparator = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabItemSeparatorShade = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabItemText = System.Drawing.Color.Silver;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.Controls.Add(this.tabControlPanel_PostEffect);
            this.tabControl1.Controls.Add(this.tabControlPanel_OPtion);
            this.tabControl1.Controls.Add(this.tabControlPanel_RcAttribute);
            this.tabControl1.Controls.Add(this.tabControlPanel_Property);
            this.tabControl1.Controls.Add(this.tabControlPanel_Resource);
            this.tabControl1.Controls.Add(this.tabControlPanel_Track);
            this.tabControl1.Controls.Add(this.tabControlPanel_Camera);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.FixedTabSize = new System.Drawing.Size(30, 24);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.ShowFocusRectangle = false;
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.RoundHeader;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem_Camera);
            this.tabControl1.Tabs.Add(this.tabItem_Track);
            this.tabControl1.Tabs.Add(this.tabItem_Resource);
            this.tabControl1.Tabs.Add(this.tabItem_Property);
            this.tabControl1.Tabs.Add(this.tabItem_Option);
            this.tabControl1.Tabs.Add(this.tabItem_PostEffect);
            this.tabControl1.Tabs.Add(this.tabItem_RcAttribute);
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // tabControlPanel_Camera
            // 
            this.tabControlPanel_Camera.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_Camera, "tabControlPanel_Camera");
            this.tabControlPanel_Camera.Name = "tabControlPanel_Camera";
            this.tabControlPanel_Camera.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Camera.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Camera.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_Camera.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_Camera.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel_Camera.Style.GradientAngle = 90;
            this.tabControlPanel_Camera.TabItem = this.tabItem_Camera;
            // 
            // tabItem_Camera
            // 
            this.tabItem_Camera.AttachedControl = this.tabControlPanel_Camera;
            this.tabItem_Camera.ImageIndex = 0;
            this.tabItem_Camera.Name = "tabItem_Camera";
            resources.ApplyResources(this.tabItem_Camera, "tabItem_Camera");
            // 
            // tabControlPanel_RcAttribute
            // 
            this.tabControlPanel_RcAttribute.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_RcAttribute, "tabControlPanel_RcAttribute");
            this.tabControlPanel_RcAttribute.Name = "tabControlPanel_RcAttribute";
            this.tabControlPanel_RcAttribute.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_RcAttribute.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_RcAttribute.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_RcAttribute.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_RcAttribute.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel_RcAttribute.Style.GradientAngle = 90;
            this.tabControlPanel_RcAttribute.TabItem = this.tabItem_RcAttribute;
            // 
            // tabItem_RcAttribute
            // 
            this.tabItem_RcAttribute.AttachedControl = this.tabControlPanel_RcAttribute;
            this.tabItem_RcAttribute.ImageIndex = 6;
            this.tabItem_RcAttribute.Name = "tabItem_RcAttribute";
            resources.ApplyResources(this.tabItem_RcAttribute, "tabItem_RcAttribute");
            // 
            // tabControlPanel_PostEffect
            // 
            this.tabControlPanel_PostEffect.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_PostEffect, "tabControlPanel_PostEffect");
            this.tabControlPanel_PostEffect.Name = "tabControlPanel_PostEffect";
            this.tabControlPanel_PostEffect.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_PostEffect.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_PostEffect.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_PostEffect.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_PostEffect.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel_PostEffect.Style.GradientAngle = 90;
            this.tabControlPanel_PostEffect.TabItem = this.tabItem_PostEffect;
            // 
            // tabItem_PostEffect
            // 
            this.tabItem_PostEffect.AttachedControl = this.tabControlPanel_PostEffect;
            this.tabItem_PostEffect.ImageIndex = 5;
            this.tabItem_PostEffect.Name = "tabItem_PostEffect";
            resources.ApplyResources(this.tabItem_PostEffect, "tabItem_PostEffect");
            // 
            // tabControlPanel_OPtion
            // 
            this.tabControlPanel_OPtion.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_OPtion, "tabControlPanel_OPtion");
            this.tabControlPanel_OPtion.Name = "tabControlPanel_OPtion";
            this.tabControlPanel_OPtion.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_OPtion.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_OPtion.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_OPtion.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_OPtion.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel_OPtion.Style.GradientAngle = 90;
            this.tabControlPanel_OPtion.TabItem = this.tabItem_Option;
            // 
            // tabItem_Option
            // 
            this.tabItem_Option.AttachedControl = this.tabControlPanel_OPtion;
            this.tabItem_Option.ImageIndex = 4;
            this.tabItem_Option.Name = "tabItem_Option";
            resources.ApplyResources(this.tabItem_Option, "tabItem_Option");
            this.tabItem_Option.Visible = false;
            // 
            // tabControlPanel_Property
            // 
            this.tabControlPanel_Property.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_Property, "tabControlPanel_Property");
            this.tabControlPanel_Property.Name = "tabControlPanel_Property";
            this.tabControlPanel_Property.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Property.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Property.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_Property.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_Property.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel_Property.Style.GradientAngle = 90;
            this.tabControlPanel_Property.TabItem = this.tabItem_Property;
            // 
            // tabItem_Property
            // 
            this.tabItem_Property.AttachedControl = this.tabControlPanel_Property;
            this.tabItem_Property.ImageIndex = 3;
            this.tabItem_Property.Name = "tabItem_Property";
            resources.ApplyResources(this.tabItem_Property, "tabItem_Property");
            // 
            // tabControlPanel_Resource
            // 
            this.tabControlPanel_Resource.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_Resource, "tabControlPanel_Resource");
            this.tabControlPanel_Resource.Name = "tabControlPanel_Resource";
            this.tabControlPanel_Resource.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Resource.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Resource.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_Resource.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_Resource.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel_Resource.Style.GradientAngle = 90;
            this.tabControlPanel_Resource.TabItem = this.tabItem_Resource;
            // 
            // tabItem_Resource
            // 
            this.tabItem_Resource.AttachedControl = this.tabControlPanel_Resource;
            this.tabItem_Resource.ImageIndex = 2;
            this.tabItem_Resource.Name = "tabItem_Resource";
            resources.ApplyResources(this.tabItem_Resource, "tabItem_Resource");
            // 
            // tabControlPanel_Track
            // 
            this.tabControlPanel_Track.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel_Track, "tabControlPanel_Track");
            this.tabControlPanel_Track.Name = "tabControlPanel_Track";
            this.tabControlPanel_Track.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Track.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel_Track.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_Track.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel_Track.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel_Track.Style.GradientAngle = 90;
            this.tabControlPanel_Track.TabItem = this.tabItem_Track;
            // 
            // tabItem_Track
            // 
            this.tabItem_Track.AttachedControl = this.tabControlPanel_Track;
            this.tabItem_Track.ImageIndex = 1;
            this.tabItem_Track.Name = "tabItem_Track";
            resources.ApplyResources(this.tabItem_Track, "tabItem_Track");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tab1_camera.png");
            this.imageList1.Images.SetKeyName(1, "tab1_path.png");
            this.imageList1.Images.SetKeyName(2, "tab1_source.png");
            this.imageList1.Images.SetKeyName(3, "tab2_struct.png");
            this.imageList1.Images.SetKeyName(4, "tab1_renderSelection.png");
            this.imageList1.Images.SetKeyName(5, "tab1_postEffect.png");
            this.imageList1.Images.SetKeyName(6, "tab1_prop.png");
            // 
            // ToolPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ToolPanel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ToolPanel_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_Camera;
        private DevComponents.DotNetBar.TabItem tabItem_Camera;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_Property;
        private DevComponents.DotNetBar.TabItem tabItem_Property;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_Track;
        private DevComponents.DotNetBar.TabItem tabItem_Track;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_Resource;
        private DevComponents.DotNetBar.TabItem tabItem_Resource;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_OPtion;
        private DevComponents.DotNetBar.TabItem tabItem_Option;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_PostEffect;
        private DevComponents.DotNetBar.TabItem tabItem_PostEffect;
        /// <summary>
        /// Holds the seven tab icons, indexed 0 to 6 in the order their keys are set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_RcAttribute;
        private DevComponents.DotNetBar.TabItem tabItem_RcAttribute;
    }
}
