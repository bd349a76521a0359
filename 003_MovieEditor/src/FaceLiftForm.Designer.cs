using System;

namespace MovieEditor
{
    partial class FaceLiftForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.Slider sliderYanjingKaihe;
        private DevComponents.DotNetBar.Controls.Slider sliderMeiguTuchu;
        private DevComponents.DotNetBar.Controls.Slider sliderMeimaoQingxie;
        private DevComponents.DotNetBar.Controls.Slider sliderMeimaoGaodu;
        private DevComponents.DotNetBar.Controls.Slider sliderTongkongDaxiao;
        private DevComponents.DotNetBar.Controls.Slider sliderTongkongWeizhi;
        private DevComponents.DotNetBar.Controls.Slider sliderShangyanjianGaodu;
        private DevComponents.DotNetBar.Controls.Slider sliderXiayanjianGaodu;
        private DevComponents.DotNetBar.Controls.Slider sliderZuozuijiaoGaodu;
        private DevComponents.DotNetBar.Controls.Slider sliderZuibaWeizhi;
        private DevComponents.DotNetBar.Controls.Slider sliderZuibaDaxiao;
        private DevComponents.DotNetBar.Controls.Slider sliderZuichunKaihe;
        private DevComponents.DotNetBar.Controls.Slider sliderZuijiaoweizhi;
        private DevComponents.DotNetBar.Controls.Slider sliderZuibaTuchu;
        private DevComponents.DotNetBar.Controls.Slider sliderShangchunHoudu;
        private DevComponents.DotNetBar.Controls.Slider sliderXiachunHoudu;
        private DevComponents.DotNetBar.Controls.Slider sliderShangchunWeizhi;
        private DevComponents.DotNetBar.Controls.Slider sliderXiachunWeizhi;
        private DevComponents.DotNetBar.Controls.Slider sliderYouzuijiaoGaodu;
        private DevComponents.DotNetBar.Controls.Slider sliderLianjiaKuandu;
        private DevComponents.DotNetBar.Controls.Slider sliderLianjiaGaodu;
        private System.Windows.Forms.CheckedListBox checkedListBoxActivatedParams;
        private DevComponents.DotNetBar.ButtonX buttonSelectAll;
        private DevComponents.DotNetBar.ButtonX buttonSelectCurrent;
        private DevComponents.DotNetBar.Controls.Slider sliderYouyanXieshi;
        private DevComponents.DotNetBar.Controls.Slider sliderZuoyanXieshi;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_SingleMode;
        private DevComponents.DotNetBar.ButtonX buttonSelectKey;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.ButtonX buttonX_Save;
        private DevComponents.DotNetBar.ButtonX buttonX_Load;

        MovieEditorControllers.BoxControl2D con_brows;
        MovieEditorControllers.BoxControl2D con_mouth;
        MovieEditorControllers.BoxControl2D con_eyes;

        VerticalSlider.VerticalSlider con_mouthcorners;
        VerticalSlider.VerticalSlider con_eyelids;
        VerticalSlider.VerticalSlider con_lips;
        VerticalSlider.VerticalSlider con_upperlip;
        VerticalSlider.VerticalSlider con_lowerlip;
        VerticalSlider.VerticalSlider con_cheeks;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaceLiftForm));
            this.sliderYanjingKaihe = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderMeiguTuchu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderMeimaoQingxie = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderMeimaoGaodu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderTongkongDaxiao = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderTongkongWeizhi = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderShangyanjianGaodu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderXiayanjianGaodu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZuibaWeizhi = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZuibaDaxiao = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZuichunKaihe = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZuijiaoweizhi = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZuibaTuchu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderShangchunHoudu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderXiachunHoudu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderShangchunWeizhi = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderXiachunWeizhi = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZuozuijiaoGaodu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderYouzuijiaoGaodu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderLianjiaKuandu = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderLianjiaGaodu = new DevComponents.DotNetBar.Controls.Slider();
            this.checkedListBoxActivatedParams = new System.Windows.Forms.CheckedListBox();
            this.buttonSelectAll = new DevComponents.DotNetBar.ButtonX();
            this.buttonSelectCurrent = new DevComponents.DotNetBar.ButtonX();
            this.sliderYouyanXieshi = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZuoyanXieshi = new DevComponents.DotNetBar.Controls.Slider();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSelectKey = new DevComponents.DotNetBar.ButtonX();
            this.checkBox_SingleMode = new System.Windows.Forms.CheckBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.buttonX_Save = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Load = new DevComponents.DotNetBar.ButtonX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.sliderYouyanKaihe = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderZuoyanKaihe = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderXiabaKaihe = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelLowwerLip = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderLowerLipScale = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderLowerLipY = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelUpperLip = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderUpperLipScale = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderUpperLipY = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelLips = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderLipsScale = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderLipsY = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelMouthCorner = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderMouthCornerX = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelMouth = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderMouthScale = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderMouthY = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderMouthX = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelCheeks = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderCheeksScale = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderCheeksY = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelEyeLid = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderEyeLidY = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelEye = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderEyeScale = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderEyeY = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderEyeX = new DevComponents.DotNetBar.Controls.Slider();
            this.groupPanelEyeBrows = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sliderEyeBrowScale = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderEyeBrowY = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderEyeBrowX = new DevComponents.DotNetBar.Controls.Slider();
            this.con_cheeks = new VerticalSlider.VerticalSlider();
            this.con_lowerlip = new VerticalSlider.VerticalSlider();
            this.con_upperlip = new VerticalSlider.VerticalSlider();
            this.con_lips = new VerticalSlider.VerticalSlider();
            this.con_eyelids = new VerticalSlider.VerticalSlider();
            this.con_mouthcorners = new VerticalSlider.VerticalSlider();
            this.con_eyes = new MovieEditorControllers.BoxControl2D();
            this.con_mouth = new MovieEditorControllers.BoxControl2D();
            this.con_brows = new MovieEditorControllers.BoxControl2D();
            this.buttonX_UnselectMouth = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_SelectMouth = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_UnSelectFace = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_SelectFace = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.groupPanelLowwerLip.SuspendLayout();
            this.groupPanelUpperLip.SuspendLayout();
            this.groupPanelLips.SuspendLayout();
            this.groupPanelMouthCorner.SuspendLayout();
            this.groupPanelMouth.SuspendLayout();
            this.groupPanelCheeks.SuspendLayout();
            this.groupPanelEyeLid.SuspendLayout();
            this.groupPanelEye.SuspendLayout();
            this.groupPanelEyeBrows.SuspendLayout();
            this.SuspendLayout();
            // 
            // sliderYanjingKaihe
            // 
            this.sliderYanjingKaihe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderYanjingKaihe.LabelWidth = 1;
            resources.ApplyResources(this.sliderYanjingKaihe, "sliderYanjingKaihe");
            this.sliderYanjingKaihe.Maximum = 127;
            this.sliderYanjingKaihe.Minimum = -128;
            this.sliderYanjingKaihe.Name = "sliderYanjingKaihe";
            this.sliderYanjingKaihe.TextColor = System.Drawing.Color.Silver;
            this.sliderYanjingKaihe.Value = 0;
            this.sliderYanjingKaihe.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderYanjingKaihe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderMeiguTuchu
            // 
            this.sliderMeiguTuchu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderMeiguTuchu.LabelWidth = 1;
            resources.ApplyResources(this.sliderMeiguTuchu, "sliderMeiguTuchu");
            this.sliderMeiguTuchu.Maximum = 127;
            this.sliderMeiguTuchu.Minimum = -128;
            this.sliderMeiguTuchu.Name = "sliderMeiguTuchu";
            this.sliderMeiguTuchu.TextColor = System.Drawing.Color.Silver;
            this.sliderMeiguTuchu.Value = 0;
            this.sliderMeiguTuchu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderMeiguTuchu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderMeimaoQingxie
            // 
            this.sliderMeimaoQingxie.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderMeimaoQingxie.LabelWidth = 1;
            resources.ApplyResources(this.sliderMeimaoQingxie, "sliderMeimaoQingxie");
            this.sliderMeimaoQingxie.Maximum = 127;
            this.sliderMeimaoQingxie.Minimum = -128;
            this.sliderMeimaoQingxie.Name = "sliderMeimaoQingxie";
            this.sliderMeimaoQingxie.TextColor = System.Drawing.Color.Silver;
            this.sliderMeimaoQingxie.Value = 0;
            this.sliderMeimaoQingxie.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderMeimaoQingxie.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderMeimaoGaodu
            // 
            this.sliderMeimaoGaodu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderMeimaoGaodu.LabelWidth = 1;
            resources.ApplyResources(this.sliderMeimaoGaodu, "sliderMeimaoGaodu");
            this.sliderMeimaoGaodu.Maximum = 127;
            this.sliderMeimaoGaodu.Minimum = -128;
            this.sliderMeimaoGaodu.Name = "sliderMeimaoGaodu";
            this.sliderMeimaoGaodu.TextColor = System.Drawing.Color.Silver;
            this.sliderMeimaoGaodu.Value = 0;
            this.sliderMeimaoGaodu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderMeimaoGaodu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderTongkongDaxiao
            // 
            this.sliderTongkongDaxiao.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderTongkongDaxiao.LabelWidth = 1;
            resources.ApplyResources(this.sliderTongkongDaxiao, "sliderTongkongDaxiao");
            this.sliderTongkongDaxiao.Maximum = 127;
            this.sliderTongkongDaxiao.Minimum = -128;
            this.sliderTongkongDaxiao.Name = "sliderTongkongDaxiao";
            this.sliderTongkongDaxiao.TextColor = System.Drawing.Color.Silver;
            this.sliderTongkongDaxiao.Value = 0;
            this.sliderTongkongDaxiao.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderTongkongDaxiao.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderTongkongWeizhi
            // 
            this.sliderTongkongWeizhi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderTongkongWeizhi.LabelWidth = 1;
            resources.ApplyResources(this.sliderTongkongWeizhi, "sliderTongkongWeizhi");
            this.sliderTongkongWeizhi.Maximum = 127;
            this.sliderTongkongWeizhi.Minimum = -128;
            this.sliderTongkongWeizhi.Name = "sliderTongkongWeizhi";
            this.sliderTongkongWeizhi.TextColor = System.Drawing.Color.Silver;
            this.sliderTongkongWeizhi.Value = 0;
            this.sliderTongkongWeizhi.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderTongkongWeizhi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderShangyanjianGaodu
            // 
            this.sliderShangyanjianGaodu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderShangyanjianGaodu.LabelWidth = 1;
            resources.ApplyResources(this.sliderShangyanjianGaodu, "sliderShangyanjianGaodu");
            this.sliderShangyanjianGaodu.Maximum = 127;
            this.sliderShangyanjianGaodu.Minimum = -128;
            this.sliderShangyanjianGaodu.Name = "sliderShangyanjianGaodu";
            this.sliderShangyanjianGaodu.TextColor = System.Drawing.Color.Silver;
            this.sliderShangyanjianGaodu.Value = 0;
            this.sliderShangyanjianGaodu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderShangyanjianGaodu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderXiayanjianGaodu
            // 
            this.sliderXiayanjianGaodu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderXiayanjianGaodu.LabelWidth = 1;
            resources.ApplyResources(this.sliderXiayanjianGaodu, "sliderXiayanjianGaodu");
            this.sliderXiayanjianGaodu.Maximum = 127;
            this.sliderXiayanjianGaodu.Minimum = -128;
            this.sliderXiayanjianGaodu.Name = "sliderXiayanjianGaodu";
            this.sliderXiayanjianGaodu.TextColor = System.Drawing.Color.Silver;
            this.sliderXiayanjianGaodu.Value = 0;
            this.sliderXiayanjianGaodu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderXiayanjianGaodu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderZuibaWeizhi
            // 
            this.sliderZuibaWeizhi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZuibaWeizhi.LabelWidth = 1;
            resources.ApplyResources(this.sliderZuibaWeizhi, "sliderZuibaWeizhi");
            this.sliderZuibaWeizhi.Maximum = 127;
            this.sliderZuibaWeizhi.Minimum = -128;
            this.sliderZuibaWeizhi.Name = "sliderZuibaWeizhi";
            this.sliderZuibaWeizhi.TextColor = System.Drawing.Color.Silver;
            this.sliderZuibaWeizhi.Value = 0;
            this.sliderZuibaWeizhi.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderZuibaWeizhi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderZuibaDaxiao
            // 
            this.sliderZuibaDaxiao.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZuibaDaxiao.LabelWidth = 1;
            resources.ApplyResources(this.sliderZuibaDaxiao, "sliderZuibaDaxiao");
            this.sliderZuibaDaxiao.Maximum = 127;
            this.sliderZuibaDaxiao.Minimum = -128;
            this.sliderZuibaDaxiao.Name = "sliderZuibaDaxiao";
            this.sliderZuibaDaxiao.TextColor = System.Drawing.Color.Silver;
            this.sliderZuibaDaxiao.Value = 0;
            this.sliderZuibaDaxiao.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderZuibaDaxiao.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderZuichunKaihe
            // 
            this.sliderZuichunKaihe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZuichunKaihe.LabelWidth = 1;
            resources.ApplyResources(this.sliderZuichunKaihe, "sliderZuichunKaihe");
            this.sliderZuichunKaihe.Maximum = 127;
            this.sliderZuichunKaihe.Minimum = -128;
            this.sliderZuichunKaihe.Name = "sliderZuichunKaihe";
            this.sliderZuichunKaihe.TextColor = System.Drawing.Color.Silver;
            this.sliderZuichunKaihe.Value = 0;
            this.sliderZuichunKaihe.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderZuichunKaihe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderZuijiaoweizhi
            // 
            this.sliderZuijiaoweizhi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZuijiaoweizhi.LabelWidth = 1;
            resources.ApplyResources(this.sliderZuijiaoweizhi, "sliderZuijiaoweizhi");
            this.sliderZuijiaoweizhi.Maximum = 127;
            this.sliderZuijiaoweizhi.Minimum = -128;
            this.sliderZuijiaoweizhi.Name = "sliderZuijiaoweizhi";
            this.sliderZuijiaoweizhi.TextColor = System.Drawing.Color.Silver;
            this.sliderZuijiaoweizhi.Value = 0;
            this.sliderZuijiaoweizhi.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderZuijiaoweizhi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderZuibaTuchu
            // 
            this.sliderZuibaTuchu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZuibaTuchu.LabelWidth = 1;
            resources.ApplyResources(this.sliderZuibaTuchu, "sliderZuibaTuchu");
            this.sliderZuibaTuchu.Maximum = 127;
            this.sliderZuibaTuchu.Minimum = -128;
            this.sliderZuibaTuchu.Name = "sliderZuibaTuchu";
            this.sliderZuibaTuchu.TextColor = System.Drawing.Color.Silver;
            this.sliderZuibaTuchu.Value = 0;
            this.sliderZuibaTuchu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderZuibaTuchu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderShangchunHoudu
            // 
            this.sliderShangchunHoudu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderShangchunHoudu.LabelWidth = 1;
            resources.ApplyResources(this.sliderShangchunHoudu, "sliderShangchunHoudu");
            this.sliderShangchunHoudu.Maximum = 127;
            this.sliderShangchunHoudu.Minimum = -128;
            this.sliderShangchunHoudu.Name = "sliderShangchunHoudu";
            this.sliderShangchunHoudu.TextColor = System.Drawing.Color.Silver;
            this.sliderShangchunHoudu.Value = 0;
            this.sliderShangchunHoudu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderShangchunHoudu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderXiachunHoudu
            // 
            this.sliderXiachunHoudu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderXiachunHoudu.LabelWidth = 1;
            resources.ApplyResources(this.sliderXiachunHoudu, "sliderXiachunHoudu");
            this.sliderXiachunHoudu.Maximum = 127;
            this.sliderXiachunHoudu.Minimum = -128;
            this.sliderXiachunHoudu.Name = "sliderXiachunHoudu";
            this.sliderXiachunHoudu.TextColor = System.Drawing.Color.Silver;
            this.sliderXiachunHoudu.Value = 0;
            this.sliderXiachunHoudu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderXiachunHoudu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderShangchunWeizhi
            // 
            this.sliderShangchunWeizhi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderShangchunWeizhi.LabelWidth = 1;
            resources.ApplyResources(this.sliderShangchunWeizhi, "sliderShangchunWeizhi");
            this.sliderShangchunWeizhi.Maximum = 127;
            this.sliderShangchunWeizhi.Minimum = -128;
            this.sliderShangchunWeizhi.Name = "sliderShangchunWeizhi";
            this.sliderShangchunWeizhi.TextColor = System.Drawing.Color.Silver;
            this.sliderShangchunWeizhi.Value = 0;
            this.sliderShangchunWeizhi.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderShangchunWeizhi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderXiachunWeizhi
            // 
            this.sliderXiachunWeizhi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderXiachunWeizhi.LabelWidth = 1;
            resources.ApplyResources(this.sliderXiachunWeizhi, "sliderXiachunWeizhi");
            this.sliderXiachunWeizhi.Maximum = 127;
            this.sliderXiachunWeizhi.Minimum = -128;
            this.sliderXiachunWeizhi.Name = "sliderXiachunWeizhi";
            this.sliderXiachunWeizhi.TextColor = System.Drawing.Color.Silver;
            this.sliderXiachunWeizhi.Value = 0;
            this.sliderXiachunWeizhi.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderXiachunWeizhi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderZuozuijiaoGaodu
            // 
            this.sliderZuozuijiaoGaodu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZuozuijiaoGaodu.LabelWidth = 1;
            resources.ApplyResources(this.sliderZuozuijiaoGaodu, "sliderZuozuijiaoGaodu");
            this.sliderZuozuijiaoGaodu.Maximum = 127;
            this.sliderZuozuijiaoGaodu.Minimum = -128;
            this.sliderZuozuijiaoGaodu.Name = "sliderZuozuijiaoGaodu";
            this.sliderZuozuijiaoGaodu.TextColor = System.Drawing.Color.Silver;
            this.sliderZuozuijiaoGaodu.Value = 0;
            this.sliderZuozuijiaoGaodu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderZuozuijiaoGaodu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderYouzuijiaoGaodu
            // 
            this.sliderYouzuijiaoGaodu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderYouzuijiaoGaodu.LabelWidth = 1;
            resources.ApplyResources(this.sliderYouzuijiaoGaodu, "sliderYouzuijiaoGaodu");
            this.sliderYouzuijiaoGaodu.Maximum = 127;
            this.sliderYouzuijiaoGaodu.Minimum = -128;
            this.sliderYouzuijiaoGaodu.Name = "sliderYouzuijiaoGaodu";
            this.sliderYouzuijiaoGaodu.TextColor = System.Drawing.Color.Silver;
            this.sliderYouzuijiaoGaodu.Value = 0;
            this.sliderYouzuijiaoGaodu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderYouzuijiaoGaodu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderLianjiaKuandu
            // 
            this.sliderLianjiaKuandu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLianjiaKuandu.LabelWidth = 1;
            resources.ApplyResources(this.sliderLianjiaKuandu, "sliderLianjiaKuandu");
            this.sliderLianjiaKuandu.Maximum = 127;
            this.sliderLianjiaKuandu.Minimum = -128;
            this.sliderLianjiaKuandu.Name = "sliderLianjiaKuandu";
            this.sliderLianjiaKuandu.TextColor = System.Drawing.Color.Silver;
            this.sliderLianjiaKuandu.Value = 0;
            this.sliderLianjiaKuandu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderLianjiaKuandu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderLianjiaGaodu
            // 
            this.sliderLianjiaGaodu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLianjiaGaodu.LabelWidth = 1;
            resources.ApplyResources(this.sliderLianjiaGaodu, "sliderLianjiaGaodu");
            this.sliderLianjiaGaodu.Maximum = 127;
            this.sliderLianjiaGaodu.Minimum = -128;
            this.sliderLianjiaGaodu.Name = "sliderLianjiaGaodu";
            this.sliderLianjiaGaodu.TextColor = System.Drawing.Color.Silver;
            this.sliderLianjiaGaodu.Value = 0;
            this.sliderLianjiaGaodu.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderLianjiaGaodu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // checkedListBoxActivatedParams
            // 
            this.checkedListBoxActivatedParams.FormattingEnabled = true;
            this.checkedListBoxActivatedParams.Items.AddRange(new object[] {
            resources.GetString("checkedListBoxActivatedParams.Items"),
            resources.GetString("checkedListBoxActivatedParams.Items1"),
            resources.GetString("checkedListBoxActivatedParams.Items2"),
            resources.GetString("checkedListBoxActivatedParams.Items3"),
            resources.GetString("checkedListBoxActivatedParams.Items4"),
            resources.GetString("checkedListBoxActivatedParams.Items5"),
            resources.GetString("checkedListBoxActivatedParams.Items6"),
            resources.GetString("checkedListBoxActivatedParams.Items7"),
            resources.GetString("checkedListBoxActivatedParams.Items8"),
            resources.GetString("checkedListBoxActivatedParams.Items9"),
            resources.GetString("checkedListBoxActivatedParams.Items10"),
            resources.GetString("checkedListBoxActivatedParams.Items11"),
            resources.GetString("checkedListBoxActivatedParams.Items12"),
            resources.GetString("checkedListBoxActivatedParams.Items13"),
            resources.GetString("checkedListBoxActivatedParams.Items14"),
            resources.GetString("checkedListBoxActivatedParams.Items15"),
            resources.GetString("checkedListBoxActivatedParams.Items16"),
            resources.GetString("checkedListBoxActivatedParams.Items17"),
            resources.GetString("checkedListBoxActivatedParams.Items18"),
            resources.GetString("checkedListBoxActivatedParams.Items19"),
            resources.GetString("checkedListBoxActivatedParams.Items20"),
            resources.GetString("checkedListBoxActivatedParams.Items21"),
            resources.GetString("checkedListBoxActivatedParams.Items22"),
            resources.GetString("checkedListBoxActivatedParams.Items23"),
            resources.GetString("checkedListBoxActivatedParams.Items24"),
            resources.GetString("checkedListBoxActivatedParams.Items25")});
            resources.ApplyResources(this.checkedListBoxActivatedParams, "checkedListBoxActivatedParams");
            this.checkedListBoxActivatedParams.Name = "checkedListBoxActivatedParams";
            this.checkedListBoxActivatedParams.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.FaceLiftParamActivationItemCheck);
            this.checkedListBoxActivatedParams.SelectedIndexChanged += new System.EventHandler(this.FaceLiftParamActivationSelectedIndexChanged);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonSelectCurrent
            // 
            this.buttonSelectCurrent.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelectCurrent.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonSelectCurrent, "buttonSelectCurrent");
            this.buttonSelectCurrent.Name = "buttonSelectCurrent";
            this.buttonSelectCurrent.Click += new System.EventHandler(this.buttonSelectCurrent_Click);
            // 
            // sliderYouyanXieshi
            // 
            this.sliderYouyanXieshi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderYouyanXieshi.LabelWidth = 1;
            resources.ApplyResources(this.sliderYouyanXieshi, "sliderYouyanXieshi");
            this.sliderYouyanXieshi.Maximum = 127;
            this.sliderYouyanXieshi.Minimum = -128;
            this.sliderYouyanXieshi.Name = "sliderYouyanXieshi";
            this.sliderYouyanXieshi.TextColor = System.Drawing.Color.Silver;
            this.sliderYouyanXieshi.Value = 0;
            this.sliderYouyanXieshi.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderYouyanXieshi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderZuoyanXieshi
            // 
            this.sliderZuoyanXieshi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZuoyanXieshi.LabelWidth = 1;
            resources.ApplyResources(this.sliderZuoyanXieshi, "sliderZuoyanXieshi");
            this.sliderZuoyanXieshi.Maximum = 127;
            this.sliderZuoyanXieshi.Minimum = -128;
            this.sliderZuoyanXieshi.Name = "sliderZuoyanXieshi";
            this.sliderZuoyanXieshi.TextColor = System.Drawing.Color.Silver;
            this.sliderZuoyanXieshi.Value = 0;
            this.sliderZuoyanXieshi.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderZuoyanXieshi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonX_SelectFace);
            this.groupBox1.Controls.Add(this.buttonX_SelectMouth);
            this.groupBox1.Controls.Add(this.buttonSelectKey);
            this.groupBox1.Controls.Add(this.checkBox_SingleMode);
            this.groupBox1.Controls.Add(this.buttonX_UnSelectFace);
            this.groupBox1.Controls.Add(this.checkedListBoxActivatedParams);
            this.groupBox1.Controls.Add(this.buttonX_UnselectMouth);
            this.groupBox1.Controls.Add(this.buttonSelectAll);
            this.groupBox1.Controls.Add(this.buttonSelectCurrent);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonSelectKey
            // 
            this.buttonSelectKey.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelectKey.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonSelectKey, "buttonSelectKey");
            this.buttonSelectKey.Name = "buttonSelectKey";
            this.buttonSelectKey.Click += new System.EventHandler(this.buttonSelectKey_Click);
            // 
            // checkBox_SingleMode
            // 
            resources.ApplyResources(this.checkBox_SingleMode, "checkBox_SingleMode");
            this.checkBox_SingleMode.Name = "checkBox_SingleMode";
            this.checkBox_SingleMode.UseVisualStyleBackColor = true;
            this.checkBox_SingleMode.CheckedChanged += new System.EventHandler(this.checkBox_SingleMode_CheckedChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.Name = "labelX11";
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.Name = "labelX12";
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.Name = "labelX14";
            // 
            // labelX15
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX15, "labelX15");
            this.labelX15.Name = "labelX15";
            // 
            // labelX16
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX16, "labelX16");
            this.labelX16.Name = "labelX16";
            // 
            // labelX17
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX17, "labelX17");
            this.labelX17.Name = "labelX17";
            // 
            // labelX18
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX18, "labelX18");
            this.labelX18.Name = "labelX18";
            // 
            // labelX19
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX19, "labelX19");
            this.labelX19.Name = "labelX19";
            // 
            // labelX20
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX20, "labelX20");
            this.labelX20.Name = "labelX20";
            // 
            // labelX21
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX21, "labelX21");
            this.labelX21.Name = "labelX21";
            // 
            // labelX22
            // 
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX22, "labelX22");
            this.labelX22.Name = "labelX22";
            // 
            // labelX23
            // 
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX23, "labelX23");
            this.labelX23.Name = "labelX23";
            // 
            // buttonX_Save
            // 
            this.buttonX_Save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Save.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_Save, "buttonX_Save");
            this.buttonX_Save.Name = "buttonX_Save";
            this.buttonX_Save.Click += new System.EventHandler(this.buttonX_Save_Click);
            // 
            // buttonX_Load
            // 
            this.buttonX_Load.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Load.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_Load, "buttonX_Load");
            this.buttonX_Load.Name = "buttonX_Load";
            this.buttonX_Load.Click += new System.EventHandler(this.buttonX_Load_Click);
            // 
            // labelX24
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX24, "labelX24");
            this.labelX24.Name = "labelX24";
            this.labelX24.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX25
            // 
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX25, "labelX25");
            this.labelX25.Name = "labelX25";
            this.labelX25.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX26
            // 
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX26.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX26, "labelX26");
            this.labelX26.Name = "labelX26";
            this.labelX26.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX27
            // 
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX27.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX27, "labelX27");
            this.labelX27.Name = "labelX27";
            this.labelX27.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX28
            // 
            this.labelX28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX28.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX28, "labelX28");
            this.labelX28.Name = "labelX28";
            this.labelX28.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX29
            // 
            this.labelX29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX29.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX29, "labelX29");
            this.labelX29.Name = "labelX29";
            this.labelX29.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX30
            // 
            this.labelX30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX30.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX30, "labelX30");
            this.labelX30.Name = "labelX30";
            this.labelX30.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX31
            // 
            this.labelX31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX31.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX31, "labelX31");
            this.labelX31.Name = "labelX31";
            this.labelX31.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX32
            // 
            this.labelX32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX32.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX32, "labelX32");
            this.labelX32.Name = "labelX32";
            this.labelX32.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // sliderYouyanKaihe
            // 
            this.sliderYouyanKaihe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderYouyanKaihe.LabelWidth = 105;
            resources.ApplyResources(this.sliderYouyanKaihe, "sliderYouyanKaihe");
            this.sliderYouyanKaihe.Maximum = 127;
            this.sliderYouyanKaihe.Minimum = -128;
            this.sliderYouyanKaihe.Name = "sliderYouyanKaihe";
            this.sliderYouyanKaihe.TextColor = System.Drawing.Color.Silver;
            this.sliderYouyanKaihe.Value = 0;
            this.sliderYouyanKaihe.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderYouyanKaihe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderZuoyanKaihe
            // 
            this.sliderZuoyanKaihe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZuoyanKaihe.LabelWidth = 105;
            resources.ApplyResources(this.sliderZuoyanKaihe, "sliderZuoyanKaihe");
            this.sliderZuoyanKaihe.Maximum = 127;
            this.sliderZuoyanKaihe.Minimum = -128;
            this.sliderZuoyanKaihe.Name = "sliderZuoyanKaihe";
            this.sliderZuoyanKaihe.TextColor = System.Drawing.Color.Silver;
            this.sliderZuoyanKaihe.Value = 0;
            this.sliderZuoyanKaihe.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderZuoyanKaihe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // sliderXiabaKaihe
            // 
            this.sliderXiabaKaihe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderXiabaKaihe.LabelWidth = 105;
            resources.ApplyResources(this.sliderXiabaKaihe, "sliderXiabaKaihe");
            this.sliderXiabaKaihe.Maximum = 127;
            this.sliderXiabaKaihe.Name = "sliderXiabaKaihe";
            this.sliderXiabaKaihe.TextColor = System.Drawing.Color.Silver;
            this.sliderXiabaKaihe.Value = 0;
            this.sliderXiabaKaihe.ValueChanged += new System.EventHandler(this.sliderValueChanged);
            this.sliderXiabaKaihe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sliderMouseClick);
            // 
            // groupPanelLowwerLip
            // 
            this.groupPanelLowwerLip.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLowwerLip.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLowwerLip.Controls.Add(this.sliderLowerLipScale);
            this.groupPanelLowwerLip.Controls.Add(this.sliderLowerLipY);
            this.groupPanelLowwerLip.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelLowwerLip, "groupPanelLowwerLip");
            this.groupPanelLowwerLip.Name = "groupPanelLowwerLip";
            this.groupPanelLowwerLip.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelLowwerLip.Style.BackColorGradientAngle = 90;
            this.groupPanelLowwerLip.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelLowwerLip.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLowwerLip.Style.BorderBottomWidth = 1;
            this.groupPanelLowwerLip.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelLowwerLip.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLowwerLip.Style.BorderLeftWidth = 1;
            this.groupPanelLowwerLip.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLowwerLip.Style.BorderRightWidth = 1;
            this.groupPanelLowwerLip.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLowwerLip.Style.BorderTopWidth = 1;
            this.groupPanelLowwerLip.Style.CornerDiameter = 4;
            this.groupPanelLowwerLip.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLowwerLip.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelLowwerLip.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelLowwerLip.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelLowwerLip.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelLowwerLip.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderLowerLipScale
            // 
            this.sliderLowerLipScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLowerLipScale.LabelWidth = 40;
            resources.ApplyResources(this.sliderLowerLipScale, "sliderLowerLipScale");
            this.sliderLowerLipScale.Maximum = 127;
            this.sliderLowerLipScale.Minimum = -128;
            this.sliderLowerLipScale.Name = "sliderLowerLipScale";
            this.sliderLowerLipScale.TextColor = System.Drawing.Color.Silver;
            this.sliderLowerLipScale.Value = 0;
            // 
            // sliderLowerLipY
            // 
            this.sliderLowerLipY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLowerLipY.LabelWidth = 20;
            resources.ApplyResources(this.sliderLowerLipY, "sliderLowerLipY");
            this.sliderLowerLipY.Maximum = 127;
            this.sliderLowerLipY.Minimum = -128;
            this.sliderLowerLipY.Name = "sliderLowerLipY";
            this.sliderLowerLipY.TextColor = System.Drawing.Color.Silver;
            this.sliderLowerLipY.Value = 0;
            // 
            // groupPanelUpperLip
            // 
            this.groupPanelUpperLip.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelUpperLip.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelUpperLip.Controls.Add(this.sliderUpperLipScale);
            this.groupPanelUpperLip.Controls.Add(this.sliderUpperLipY);
            this.groupPanelUpperLip.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelUpperLip, "groupPanelUpperLip");
            this.groupPanelUpperLip.Name = "groupPanelUpperLip";
            this.groupPanelUpperLip.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelUpperLip.Style.BackColorGradientAngle = 90;
            this.groupPanelUpperLip.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelUpperLip.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelUpperLip.Style.BorderBottomWidth = 1;
            this.groupPanelUpperLip.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelUpperLip.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelUpperLip.Style.BorderLeftWidth = 1;
            this.groupPanelUpperLip.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelUpperLip.Style.BorderRightWidth = 1;
            this.groupPanelUpperLip.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelUpperLip.Style.BorderTopWidth = 1;
            this.groupPanelUpperLip.Style.CornerDiameter = 4;
            this.groupPanelUpperLip.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelUpperLip.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelUpperLip.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelUpperLip.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelUpperLip.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelUpperLip.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderUpperLipScale
            // 
            this.sliderUpperLipScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderUpperLipScale.LabelWidth = 40;
            resources.ApplyResources(this.sliderUpperLipScale, "sliderUpperLipScale");
            this.sliderUpperLipScale.Maximum = 127;
            this.sliderUpperLipScale.Minimum = -128;
            this.sliderUpperLipScale.Name = "sliderUpperLipScale";
            this.sliderUpperLipScale.TextColor = System.Drawing.Color.Silver;
            this.sliderUpperLipScale.Value = 0;
            // 
            // sliderUpperLipY
            // 
            this.sliderUpperLipY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderUpperLipY.LabelWidth = 20;
            resources.ApplyResources(this.sliderUpperLipY, "sliderUpperLipY");
            this.sliderUpperLipY.Maximum = 127;
            this.sliderUpperLipY.Minimum = -128;
            this.sliderUpperLipY.Name = "sliderUpperLipY";
            this.sliderUpperLipY.TextColor = System.Drawing.Color.Silver;
            this.sliderUpperLipY.Value = 0;
            // 
            // groupPanelLips
            // 
            this.groupPanelLips.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLips.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLips.Controls.Add(this.sliderLipsScale);
            this.groupPanelLips.Controls.Add(this.sliderLipsY);
            this.groupPanelLips.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelLips, "groupPanelLips");
            this.groupPanelLips.Name = "groupPanelLips";
            this.groupPanelLips.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelLips.Style.BackColorGradientAngle = 90;
            this.groupPanelLips.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelLips.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLips.Style.BorderBottomWidth = 1;
            this.groupPanelLips.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelLips.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLips.Style.BorderLeftWidth = 1;
            this.groupPanelLips.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLips.Style.BorderRightWidth = 1;
            this.groupPanelLips.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLips.Style.BorderTopWidth = 1;
            this.groupPanelLips.Style.CornerDiameter = 4;
            this.groupPanelLips.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLips.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelLips.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelLips.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelLips.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelLips.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderLipsScale
            // 
            this.sliderLipsScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLipsScale.LabelWidth = 40;
            resources.ApplyResources(this.sliderLipsScale, "sliderLipsScale");
            this.sliderLipsScale.Maximum = 127;
            this.sliderLipsScale.Minimum = -128;
            this.sliderLipsScale.Name = "sliderLipsScale";
            this.sliderLipsScale.TextColor = System.Drawing.Color.Silver;
            this.sliderLipsScale.Value = 0;
            // 
            // sliderLipsY
            // 
            this.sliderLipsY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderLipsY.LabelWidth = 20;
            resources.ApplyResources(this.sliderLipsY, "sliderLipsY");
            this.sliderLipsY.Maximum = 127;
            this.sliderLipsY.Minimum = -128;
            this.sliderLipsY.Name = "sliderLipsY";
            this.sliderLipsY.TextColor = System.Drawing.Color.Silver;
            this.sliderLipsY.Value = 0;
            // 
            // groupPanelMouthCorner
            // 
            this.groupPanelMouthCorner.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelMouthCorner.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelMouthCorner.Controls.Add(this.sliderMouthCornerX);
            this.groupPanelMouthCorner.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelMouthCorner, "groupPanelMouthCorner");
            this.groupPanelMouthCorner.Name = "groupPanelMouthCorner";
            this.groupPanelMouthCorner.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelMouthCorner.Style.BackColorGradientAngle = 90;
            this.groupPanelMouthCorner.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelMouthCorner.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMouthCorner.Style.BorderBottomWidth = 1;
            this.groupPanelMouthCorner.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelMouthCorner.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMouthCorner.Style.BorderLeftWidth = 1;
            this.groupPanelMouthCorner.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMouthCorner.Style.BorderRightWidth = 1;
            this.groupPanelMouthCorner.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMouthCorner.Style.BorderTopWidth = 1;
            this.groupPanelMouthCorner.Style.CornerDiameter = 4;
            this.groupPanelMouthCorner.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelMouthCorner.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelMouthCorner.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelMouthCorner.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelMouthCorner.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelMouthCorner.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderMouthCornerX
            // 
            this.sliderMouthCornerX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderMouthCornerX.LabelWidth = 20;
            resources.ApplyResources(this.sliderMouthCornerX, "sliderMouthCornerX");
            this.sliderMouthCornerX.Maximum = 127;
            this.sliderMouthCornerX.Minimum = -128;
            this.sliderMouthCornerX.Name = "sliderMouthCornerX";
            this.sliderMouthCornerX.TextColor = System.Drawing.Color.Silver;
            this.sliderMouthCornerX.Value = 0;
            // 
            // groupPanelMouth
            // 
            this.groupPanelMouth.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelMouth.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelMouth.Controls.Add(this.sliderMouthScale);
            this.groupPanelMouth.Controls.Add(this.sliderMouthY);
            this.groupPanelMouth.Controls.Add(this.sliderMouthX);
            this.groupPanelMouth.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelMouth, "groupPanelMouth");
            this.groupPanelMouth.Name = "groupPanelMouth";
            this.groupPanelMouth.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelMouth.Style.BackColorGradientAngle = 90;
            this.groupPanelMouth.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelMouth.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMouth.Style.BorderBottomWidth = 1;
            this.groupPanelMouth.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelMouth.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMouth.Style.BorderLeftWidth = 1;
            this.groupPanelMouth.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMouth.Style.BorderRightWidth = 1;
            this.groupPanelMouth.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelMouth.Style.BorderTopWidth = 1;
            this.groupPanelMouth.Style.CornerDiameter = 4;
            this.groupPanelMouth.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelMouth.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelMouth.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelMouth.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelMouth.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelMouth.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderMouthScale
            // 
            this.sliderMouthScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderMouthScale.LabelWidth = 40;
            resources.ApplyResources(this.sliderMouthScale, "sliderMouthScale");
            this.sliderMouthScale.Maximum = 127;
            this.sliderMouthScale.Minimum = -128;
            this.sliderMouthScale.Name = "sliderMouthScale";
            this.sliderMouthScale.TextColor = System.Drawing.Color.Silver;
            this.sliderMouthScale.Value = 0;
            // 
            // sliderMouthY
            // 
            this.sliderMouthY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderMouthY.LabelWidth = 20;
            resources.ApplyResources(this.sliderMouthY, "sliderMouthY");
            this.sliderMouthY.Maximum = 127;
            this.sliderMouthY.Minimum = -128;
            this.sliderMouthY.Name = "sliderMouthY";
            this.sliderMouthY.TextColor = System.Drawing.Color.Silver;
            this.sliderMouthY.Value = 0;
            // 
            // sliderMouthX
            // 
            this.sliderMouthX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderMouthX.LabelWidth = 20;
            resources.ApplyResources(this.sliderMouthX, "sliderMouthX");
            this.sliderMouthX.Maximum = 127;
            this.sliderMouthX.Minimum = -128;
            this.sliderMouthX.Name = "sliderMouthX";
            this.sliderMouthX.TextColor = System.Drawing.Color.Silver;
            this.sliderMouthX.Value = 0;
            // 
            // groupPanelCheeks
            // 
            this.groupPanelCheeks.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCheeks.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCheeks.Controls.Add(this.sliderCheeksScale);
            this.groupPanelCheeks.Controls.Add(this.sliderCheeksY);
            this.groupPanelCheeks.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelCheeks, "groupPanelCheeks");
            this.groupPanelCheeks.Name = "groupPanelCheeks";
            this.groupPanelCheeks.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelCheeks.Style.BackColorGradientAngle = 90;
            this.groupPanelCheeks.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelCheeks.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCheeks.Style.BorderBottomWidth = 1;
            this.groupPanelCheeks.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCheeks.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCheeks.Style.BorderLeftWidth = 1;
            this.groupPanelCheeks.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCheeks.Style.BorderRightWidth = 1;
            this.groupPanelCheeks.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCheeks.Style.BorderTopWidth = 1;
            this.groupPanelCheeks.Style.CornerDiameter = 4;
            this.groupPanelCheeks.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCheeks.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelCheeks.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCheeks.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelCheeks.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCheeks.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderCheeksScale
            // 
            this.sliderCheeksScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderCheeksScale.LabelWidth = 40;
            resources.ApplyResources(this.sliderCheeksScale, "sliderCheeksScale");
            this.sliderCheeksScale.Maximum = 127;
            this.sliderCheeksScale.Minimum = -128;
            this.sliderCheeksScale.Name = "sliderCheeksScale";
            this.sliderCheeksScale.TextColor = System.Drawing.Color.Silver;
            this.sliderCheeksScale.Value = 0;
            // 
            // sliderCheeksY
            // 
            this.sliderCheeksY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderCheeksY.LabelWidth = 20;
            resources.ApplyResources(this.sliderCheeksY, "sliderCheeksY");
            this.sliderCheeksY.Maximum = 127;
            this.sliderCheeksY.Minimum = -128;
            this.sliderCheeksY.Name = "sliderCheeksY";
            this.sliderCheeksY.TextColor = System.Drawing.Color.Silver;
            this.sliderCheeksY.Value = 0;
            // 
            // groupPanelEyeLid
            // 
            this.groupPanelEyeLid.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelEyeLid.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelEyeLid.Controls.Add(this.sliderEyeLidY);
            this.groupPanelEyeLid.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelEyeLid, "groupPanelEyeLid");
            this.groupPanelEyeLid.Name = "groupPanelEyeLid";
            this.groupPanelEyeLid.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelEyeLid.Style.BackColorGradientAngle = 90;
            this.groupPanelEyeLid.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelEyeLid.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEyeLid.Style.BorderBottomWidth = 1;
            this.groupPanelEyeLid.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelEyeLid.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEyeLid.Style.BorderLeftWidth = 1;
            this.groupPanelEyeLid.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEyeLid.Style.BorderRightWidth = 1;
            this.groupPanelEyeLid.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEyeLid.Style.BorderTopWidth = 1;
            this.groupPanelEyeLid.Style.CornerDiameter = 4;
            this.groupPanelEyeLid.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelEyeLid.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelEyeLid.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelEyeLid.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelEyeLid.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelEyeLid.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderEyeLidY
            // 
            this.sliderEyeLidY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderEyeLidY.LabelWidth = 20;
            resources.ApplyResources(this.sliderEyeLidY, "sliderEyeLidY");
            this.sliderEyeLidY.Maximum = 127;
            this.sliderEyeLidY.Minimum = -128;
            this.sliderEyeLidY.Name = "sliderEyeLidY";
            this.sliderEyeLidY.TextColor = System.Drawing.Color.Silver;
            this.sliderEyeLidY.Value = 0;
            // 
            // groupPanelEye
            // 
            this.groupPanelEye.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelEye.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelEye.Controls.Add(this.sliderEyeScale);
            this.groupPanelEye.Controls.Add(this.sliderEyeY);
            this.groupPanelEye.Controls.Add(this.sliderEyeX);
            this.groupPanelEye.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelEye, "groupPanelEye");
            this.groupPanelEye.Name = "groupPanelEye";
            this.groupPanelEye.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelEye.Style.BackColorGradientAngle = 90;
            this.groupPanelEye.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelEye.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEye.Style.BorderBottomWidth = 1;
            this.groupPanelEye.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelEye.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEye.Style.BorderLeftWidth = 1;
            this.groupPanelEye.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEye.Style.BorderRightWidth = 1;
            this.groupPanelEye.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEye.Style.BorderTopWidth = 1;
            this.groupPanelEye.Style.CornerDiameter = 4;
            this.groupPanelEye.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelEye.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelEye.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelEye.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelEye.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelEye.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderEyeScale
            // 
            this.sliderEyeScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderEyeScale.LabelWidth = 40;
            resources.ApplyResources(this.sliderEyeScale, "sliderEyeScale");
            this.sliderEyeScale.Maximum = 127;
            this.sliderEyeScale.Minimum = -128;
            this.sliderEyeScale.Name = "sliderEyeScale";
            this.sliderEyeScale.TextColor = System.Drawing.Color.Silver;
            this.sliderEyeScale.Value = 0;
            // 
            // sliderEyeY
            // 
            this.sliderEyeY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderEyeY.LabelWidth = 20;
            resources.ApplyResources(this.sliderEyeY, "sliderEyeY");
            this.sliderEyeY.Maximum = 127;
            this.sliderEyeY.Minimum = -128;
            this.sliderEyeY.Name = "sliderEyeY";
            this.sliderEyeY.TextColor = System.Drawing.Color.Silver;
            this.sliderEyeY.Value = 0;
            // 
            // sliderEyeX
            // 
            this.sliderEyeX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderEyeX.LabelWidth = 20;
            resources.ApplyResources(this.sliderEyeX, "sliderEyeX");
            this.sliderEyeX.Maximum = 127;
            this.sliderEyeX.Minimum = -128;
            this.sliderEyeX.Name = "sliderEyeX";
            this.sliderEyeX.TextColor = System.Drawing.Color.Silver;
            this.sliderEyeX.Value = 0;
            // 
            // groupPanelEyeBrows
            // 
            this.groupPanelEyeBrows.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelEyeBrows.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelEyeBrows.Controls.Add(this.sliderEyeBrowScale);
            this.groupPanelEyeBrows.Controls.Add(this.sliderEyeBrowY);
            this.groupPanelEyeBrows.Controls.Add(this.sliderEyeBrowX);
            this.groupPanelEyeBrows.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanelEyeBrows, "groupPanelEyeBrows");
            this.groupPanelEyeBrows.Name = "groupPanelEyeBrows";
            this.groupPanelEyeBrows.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelEyeBrows.Style.BackColorGradientAngle = 90;
            this.groupPanelEyeBrows.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelEyeBrows.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEyeBrows.Style.BorderBottomWidth = 1;
            this.groupPanelEyeBrows.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelEyeBrows.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEyeBrows.Style.BorderLeftWidth = 1;
            this.groupPanelEyeBrows.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEyeBrows.Style.BorderRightWidth = 1;
            this.groupPanelEyeBrows.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelEyeBrows.Style.BorderTopWidth = 1;
            this.groupPanelEyeBrows.Style.CornerDiameter = 4;
            this.groupPanelEyeBrows.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelEyeBrows.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelEyeBrows.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelEyeBrows.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelEyeBrows.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelEyeBrows.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sliderEyeBrowScale
            // 
            this.sliderEyeBrowScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderEyeBrowScale.LabelWidth = 40;
            resources.ApplyResources(this.sliderEyeBrowScale, "sliderEyeBrowScale");
            this.sliderEyeBrowScale.Maximum = 127;
            this.sliderEyeBrowScale.Minimum = -128;
            this.sliderEyeBrowScale.Name = "sliderEyeBrowScale";
            this.sliderEyeBrowScale.TextColor = System.Drawing.Color.Silver;
            this.sliderEyeBrowScale.Value = 0;
            // 
            // sliderEyeBrowY
            // 
            this.sliderEyeBrowY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderEyeBrowY.LabelWidth = 20;
            resources.ApplyResources(this.sliderEyeBrowY, "sliderEyeBrowY");
            this.sliderEyeBrowY.Maximum = 127;
            this.sliderEyeBrowY.Minimum = -128;
            this.sliderEyeBrowY.Name = "sliderEyeBrowY";
            this.sliderEyeBrowY.TextColor = System.Drawing.Color.Silver;
            this.sliderEyeBrowY.Value = 0;
            // 
            // sliderEyeBrowX
            // 
            this.sliderEyeBrowX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderEyeBrowX.LabelWidth = 20;
            resources.ApplyResources(this.sliderEyeBrowX, "sliderEyeBrowX");
            this.sliderEyeBrowX.Maximum = 127;
            this.sliderEyeBrowX.Minimum = -128;
            this.sliderEyeBrowX.Name = "sliderEyeBrowX";
            this.sliderEyeBrowX.TextColor = System.Drawing.Color.Silver;
            this.sliderEyeBrowX.Value = 0;
            // 
            // con_cheeks
            // 
            this.con_cheeks.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_cheeks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_cheeks.BarBase = System.Drawing.Color.DimGray;
            this.con_cheeks.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_cheeks.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_cheeks.HandleLocation = 0;
            resources.ApplyResources(this.con_cheeks, "con_cheeks");
            this.con_cheeks.Name = "con_cheeks";
            this.con_cheeks.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_cheeks.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_cheeks.RingSize = 0F;
            this.con_cheeks.RingToggle = true;
            this.con_cheeks.TextColor = System.Drawing.Color.Silver;
            this.con_cheeks.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // con_lowerlip
            // 
            this.con_lowerlip.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_lowerlip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_lowerlip.BarBase = System.Drawing.Color.DimGray;
            this.con_lowerlip.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_lowerlip.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_lowerlip.HandleLocation = 0;
            resources.ApplyResources(this.con_lowerlip, "con_lowerlip");
            this.con_lowerlip.Name = "con_lowerlip";
            this.con_lowerlip.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_lowerlip.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_lowerlip.RingSize = 0F;
            this.con_lowerlip.RingToggle = true;
            this.con_lowerlip.TextColor = System.Drawing.Color.Silver;
            this.con_lowerlip.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // con_upperlip
            // 
            this.con_upperlip.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_upperlip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_upperlip.BarBase = System.Drawing.Color.DimGray;
            this.con_upperlip.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_upperlip.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_upperlip.HandleLocation = 0;
            resources.ApplyResources(this.con_upperlip, "con_upperlip");
            this.con_upperlip.Name = "con_upperlip";
            this.con_upperlip.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_upperlip.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_upperlip.RingSize = 0F;
            this.con_upperlip.RingToggle = true;
            this.con_upperlip.TextColor = System.Drawing.Color.Silver;
            this.con_upperlip.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // con_lips
            // 
            this.con_lips.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_lips.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_lips.BarBase = System.Drawing.Color.DimGray;
            this.con_lips.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_lips.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_lips.HandleLocation = 0;
            resources.ApplyResources(this.con_lips, "con_lips");
            this.con_lips.Name = "con_lips";
            this.con_lips.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_lips.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_lips.RingSize = 0F;
            this.con_lips.RingToggle = true;
            this.con_lips.TextColor = System.Drawing.Color.Silver;
            this.con_lips.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // con_eyelids
            // 
            this.con_eyelids.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_eyelids.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_eyelids.BarBase = System.Drawing.Color.DimGray;
            this.con_eyelids.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_eyelids.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_eyelids.HandleLocation = 0;
            resources.ApplyResources(this.con_eyelids, "con_eyelids");
            this.con_eyelids.Name = "con_eyelids";
            this.con_eyelids.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_eyelids.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_eyelids.RingSize = 0F;
            this.con_eyelids.RingToggle = true;
            this.con_eyelids.TextColor = System.Drawing.Color.Silver;
            this.con_eyelids.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // con_mouthcorners
            // 
            this.con_mouthcorners.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_mouthcorners.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_mouthcorners.BarBase = System.Drawing.Color.DimGray;
            this.con_mouthcorners.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_mouthcorners.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_mouthcorners.HandleLocation = 0;
            resources.ApplyResources(this.con_mouthcorners, "con_mouthcorners");
            this.con_mouthcorners.Name = "con_mouthcorners";
            this.con_mouthcorners.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_mouthcorners.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_mouthcorners.RingSize = 0F;
            this.con_mouthcorners.RingToggle = true;
            this.con_mouthcorners.TextColor = System.Drawing.Color.DarkGray;
            this.con_mouthcorners.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // con_eyes
            // 
            resources.ApplyResources(this.con_eyes, "con_eyes");
            this.con_eyes.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_eyes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_eyes.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_eyes.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_eyes.HandleLocation = new System.Drawing.Point(0, 0);
            this.con_eyes.Name = "con_eyes";
            this.con_eyes.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_eyes.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_eyes.RingSize = 0F;
            this.con_eyes.TextColor = System.Drawing.Color.Silver;
            this.con_eyes.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // con_mouth
            // 
            resources.ApplyResources(this.con_mouth, "con_mouth");
            this.con_mouth.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_mouth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_mouth.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_mouth.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_mouth.HandleLocation = new System.Drawing.Point(0, 0);
            this.con_mouth.Name = "con_mouth";
            this.con_mouth.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_mouth.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_mouth.RingSize = 0F;
            this.con_mouth.TextColor = System.Drawing.Color.Silver;
            this.con_mouth.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // con_brows
            // 
            resources.ApplyResources(this.con_brows, "con_brows");
            this.con_brows.BackBox = System.Drawing.SystemColors.ControlLight;
            this.con_brows.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.con_brows.HandleBase = System.Drawing.Color.LightSkyBlue;
            this.con_brows.HandleHover = System.Drawing.Color.DodgerBlue;
            this.con_brows.HandleLocation = new System.Drawing.Point(0, 0);
            this.con_brows.Name = "con_brows";
            this.con_brows.RingBase = System.Drawing.Color.DodgerBlue;
            this.con_brows.RingHover = System.Drawing.Color.LightSkyBlue;
            this.con_brows.RingSize = 0F;
            this.con_brows.TextColor = System.Drawing.Color.Silver;
            this.con_brows.UIElements = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // buttonX_UnselectMouth
            // 
            this.buttonX_UnselectMouth.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_UnselectMouth.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_UnselectMouth, "buttonX_UnselectMouth");
            this.buttonX_UnselectMouth.Name = "buttonX_UnselectMouth";
            this.buttonX_UnselectMouth.Click += new System.EventHandler(this.buttonX_UnselectMouth_Click);
            // 
            // buttonX_SelectMouth
            // 
            this.buttonX_SelectMouth.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectMouth.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_SelectMouth, "buttonX_SelectMouth");
            this.buttonX_SelectMouth.Name = "buttonX_SelectMouth";
            this.buttonX_SelectMouth.Click += new System.EventHandler(this.buttonX_SelectMouth_Click);
            // 
            // buttonX_UnSelectFace
            // 
            this.buttonX_UnSelectFace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_UnSelectFace.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_UnSelectFace, "buttonX_UnSelectFace");
            this.buttonX_UnSelectFace.Name = "buttonX_UnSelectFace";
            this.buttonX_UnSelectFace.Click += new System.EventHandler(this.buttonX_UnSelectFace_Click);
            // 
            // buttonX_SelectFace
            // 
            this.buttonX_SelectFace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectFace.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_SelectFace, "buttonX_SelectFace");
            this.buttonX_SelectFace.Name = "buttonX_SelectFace";
            this.buttonX_SelectFace.Click += new System.EventHandler(this.buttonX_SelectFace_Click);
            // 
            // FaceLiftForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.groupPanelLowwerLip);
            this.Controls.Add(this.groupPanelUpperLip);
            this.Controls.Add(this.groupPanelLips);
            this.Controls.Add(this.groupPanelMouthCorner);
            this.Controls.Add(this.groupPanelMouth);
            this.Controls.Add(this.groupPanelCheeks);
            this.Controls.Add(this.groupPanelEyeLid);
            this.Controls.Add(this.groupPanelEye);
            this.Controls.Add(this.groupPanelEyeBrows);
            this.Controls.Add(this.sliderXiabaKaihe);
            this.Controls.Add(this.sliderYouyanKaihe);
            this.Controls.Add(this.sliderZuoyanKaihe);
            this.Controls.Add(this.labelX32);
            this.Controls.Add(this.labelX31);
            this.Controls.Add(this.labelX30);
            this.Controls.Add(this.labelX29);
            this.Controls.Add(this.labelX28);
            this.Controls.Add(this.labelX27);
            this.Controls.Add(this.labelX26);
            this.Controls.Add(this.labelX25);
            this.Controls.Add(this.labelX24);
            this.Controls.Add(this.con_cheeks);
            this.Controls.Add(this.con_lowerlip);
            this.Controls.Add(this.con_upperlip);
            this.Controls.Add(this.con_lips);
            this.Controls.Add(this.con_eyelids);
            this.Controls.Add(this.con_mouthcorners);
            this.Controls.Add(this.con_eyes);
            this.Controls.Add(this.con_mouth);
            this.Controls.Add(this.con_brows);
            this.Controls.Add(this.buttonX_Load);
            this.Controls.Add(this.buttonX_Save);
            this.Controls.Add(this.labelX23);
            this.Controls.Add(this.labelX22);
            this.Controls.Add(this.labelX21);
            this.Controls.Add(this.labelX20);
            this.Controls.Add(this.labelX19);
            this.Controls.Add(this.labelX18);
            this.Controls.Add(this.labelX17);
            this.Controls.Add(this.labelX16);
            this.Controls.Add(this.labelX15);
            this.Controls.Add(this.labelX14);
            this.Controls.Add(this.labelX13);
            this.Controls.Add(this.labelX12);
            this.Controls.Add(this.labelX11);
            this.Controls.Add(this.labelX10);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.sliderYouyanXieshi);
            this.Controls.Add(this.sliderZuoyanXieshi);
            this.Controls.Add(this.sliderLianjiaGaodu);
            this.Controls.Add(this.sliderLianjiaKuandu);
            this.Controls.Add(this.sliderYouzuijiaoGaodu);
            this.Controls.Add(this.sliderZuozuijiaoGaodu);
            this.Controls.Add(this.sliderXiachunWeizhi);
            this.Controls.Add(this.sliderShangchunWeizhi);
            this.Controls.Add(this.sliderXiachunHoudu);
            this.Controls.Add(this.sliderShangchunHoudu);
            this.Controls.Add(this.sliderZuibaTuchu);
            this.Controls.Add(this.sliderZuijiaoweizhi);
            this.Controls.Add(this.sliderZuichunKaihe);
            this.Controls.Add(this.sliderZuibaDaxiao);
            this.Controls.Add(this.sliderZuibaWeizhi);
            this.Controls.Add(this.sliderXiayanjianGaodu);
            this.Controls.Add(this.sliderShangyanjianGaodu);
            this.Controls.Add(this.sliderTongkongWeizhi);
            this.Controls.Add(this.sliderTongkongDaxiao);
            this.Controls.Add(this.sliderMeimaoGaodu);
            this.Controls.Add(this.sliderMeimaoQingxie);
            this.Controls.Add(this.sliderMeiguTuchu);
            this.Controls.Add(this.sliderYanjingKaihe);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "FaceLiftForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FaceLiftFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FaceLiftForm_KeyDown);
            this.MouseEnter += new System.EventHandler(this.FaceLiftForm_MouseEnter);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupPanelLowwerLip.ResumeLayout(false);
            this.groupPanelUpperLip.ResumeLayout(false);
            this.groupPanelLips.ResumeLayout(false);
            this.groupPanelMouthCorner.ResumeLayout(false);
            this.groupPanelMouth.ResumeLayout(false);
            this.groupPanelCheeks.ResumeLayout(false);
            this.groupPanelEyeLid.ResumeLayout(false);
            this.groupPanelEye.ResumeLayout(false);
            this.groupPanelEyeBrows.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelLowwerLip;
        private DevComponents.DotNetBar.Controls.Slider sliderLowerLipScale;
        private DevComponents.DotNetBar.Controls.Slider sliderLowerLipY;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelUpperLip;
        private DevComponents.DotNetBar.Controls.Slider sliderUpperLipScale;
        private DevComponents.DotNetBar.Controls.Slider sliderUpperLipY;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelLips;
        private DevComponents.DotNetBar.Controls.Slider sliderLipsScale;
        private DevComponents.DotNetBar.Controls.Slider sliderLipsY;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelMouthCorner;
        private DevComponents.DotNetBar.Controls.Slider sliderMouthCornerX;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelMouth;
        private DevComponents.DotNetBar.Controls.Slider sliderMouthScale;
        private DevComponents.DotNetBar.Controls.Slider sliderMouthY;
        private DevComponents.DotNetBar.Controls.Slider sliderMouthX;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCheeks;
        private DevComponents.DotNetBar.Controls.Slider sliderCheeksScale;
        private DevComponents.DotNetBar.Controls.Slider sliderCheeksY;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelEyeLid;
        private DevComponents.DotNetBar.Controls.Slider sliderEyeLidY;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelEye;
        private DevComponents.DotNetBar.Controls.Slider sliderEyeScale;
        private DevComponents.DotNetBar.Controls.Slider sliderEyeY;
        private DevComponents.DotNetBar.Controls.Slider sliderEyeX;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelEyeBrows;
        private DevComponents.DotNetBar.Controls.Slider sliderEyeBrowScale;
        private DevComponents.DotNetBar.Controls.Slider sliderEyeBrowY;
        private DevComponents.DotNetBar.Controls.Slider sliderEyeBrowX;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX28;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.LabelX labelX31;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.Controls.Slider sliderYouyanKaihe;
        private DevComponents.DotNetBar.Controls.Slider sliderZuoyanKaihe;
        private DevComponents.DotNetBar.Controls.Slider sliderXiabaKaihe;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectFace;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectMouth;
        private DevComponents.DotNetBar.ButtonX buttonX_UnSelectFace;
        private DevComponents.DotNetBar.ButtonX buttonX_UnselectMouth;
    }
}
