namespace MovieEditor
{
    partial class FaceLiftForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sliderYanjingKaihe
            // 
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
            resources.GetString("checkedListBoxActivatedParams.Items22")});
            resources.ApplyResources(this.checkedListBoxActivatedParams, "checkedListBoxActivatedParams");
            this.checkedListBoxActivatedParams.Name = "checkedListBoxActivatedParams";
            this.checkedListBoxActivatedParams.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.FaceLiftParamActivationItemCheck);
            this.checkedListBoxActivatedParams.SelectedIndexChanged += new System.EventHandler(this.FaceLiftParamActivationSelectedIndexChanged);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSelectAll.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonSelectCurrent
            // 
            this.buttonSelectCurrent.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelectCurrent.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSelectCurrent.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonSelectCurrent, "buttonSelectCurrent");
            this.buttonSelectCurrent.Name = "buttonSelectCurrent";
            this.buttonSelectCurrent.Click += new System.EventHandler(this.buttonSelectCurrent_Click);
            // 
            // sliderYouyanXieshi
            // 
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
            this.groupBox1.Controls.Add(this.buttonSelectKey);
            this.groupBox1.Controls.Add(this.checkBox_SingleMode);
            this.groupBox1.Controls.Add(this.checkedListBoxActivatedParams);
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
            this.buttonSelectKey.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSelectKey.ForeColor = System.Drawing.Color.Black;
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
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX5
            // 
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // labelX7
            // 
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // labelX8
            // 
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // labelX9
            // 
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // labelX10
            // 
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // labelX11
            // 
            this.labelX11.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.Name = "labelX11";
            // 
            // labelX12
            // 
            this.labelX12.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.Name = "labelX12";
            // 
            // labelX13
            // 
            this.labelX13.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            // 
            // labelX14
            // 
            this.labelX14.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.Name = "labelX14";
            // 
            // labelX15
            // 
            this.labelX15.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX15, "labelX15");
            this.labelX15.Name = "labelX15";
            // 
            // labelX16
            // 
            this.labelX16.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX16, "labelX16");
            this.labelX16.Name = "labelX16";
            // 
            // labelX17
            // 
            this.labelX17.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX17, "labelX17");
            this.labelX17.Name = "labelX17";
            // 
            // labelX18
            // 
            this.labelX18.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX18, "labelX18");
            this.labelX18.Name = "labelX18";
            // 
            // labelX19
            // 
            this.labelX19.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX19, "labelX19");
            this.labelX19.Name = "labelX19";
            // 
            // labelX20
            // 
            this.labelX20.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX20, "labelX20");
            this.labelX20.Name = "labelX20";
            // 
            // labelX21
            // 
            this.labelX21.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX21, "labelX21");
            this.labelX21.Name = "labelX21";
            // 
            // labelX22
            // 
            this.labelX22.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX22, "labelX22");
            this.labelX22.Name = "labelX22";
            // 
            // labelX23
            // 
            this.labelX23.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX23, "labelX23");
            this.labelX23.Name = "labelX23";
            // 
            // FaceLiftForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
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
            this.Name = "FaceLiftForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FaceLiftFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FaceLiftForm_KeyDown);
            this.MouseEnter += new System.EventHandler(this.FaceLiftForm_MouseEnter);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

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
    }
}
