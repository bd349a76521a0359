namespace MovieEditor.ToolForm
{
    partial class AiStyleTransferForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AiStyleTransferForm));
            this.comboBoxEx_Style = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.comboItem_as = new DevComponents.Editors.ComboItem();
            this.comboItem_dm = new DevComponents.Editors.ComboItem();
            this.comboItem_kh = new DevComponents.Editors.ComboItem();
            this.comboItem_kp = new DevComponents.Editors.ComboItem();
            this.comboItem_miyaziki = new DevComponents.Editors.ComboItem();
            this.comboItem_pp = new DevComponents.Editors.ComboItem();
            this.comboItem_rc = new DevComponents.Editors.ComboItem();
            this.comboItem_sc = new DevComponents.Editors.ComboItem();
            this.comboItem_tr = new DevComponents.Editors.ComboItem();
            this.labelX_Style = new DevComponents.DotNetBar.LabelX();
            this.buttonX_RunServer = new DevComponents.DotNetBar.ButtonX();
            this.slider_blur = new DevComponents.DotNetBar.Controls.Slider();
            this.buttonX_PreView = new DevComponents.DotNetBar.ButtonX();
            this.panel_PreView = new System.Windows.Forms.Panel();
            this.fileSystemWatcher_PreView = new System.IO.FileSystemWatcher();
            this.timer_RefreshPreivewImage = new System.Windows.Forms.Timer(this.components);
            this.checkBoxX_RecUseStyleTransfer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.fileSystemWatcher_Rec = new System.IO.FileSystemWatcher();
            this.timer_TimerPreview = new System.Windows.Forms.Timer(this.components);
            this.checkBoxX_TimerPreview = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.progressBarX_Process = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.curveDataManage = new CurveDataManageWinFormControlLib.CurveDataManageWinFormControl();
            this.curveDataEdit = new CurveDataEditWinFormControlLib.CurveDataEditWinFormControl();
            this.labelX_ToolExePath = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_ToolDir = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX_ToolDir = new DevComponents.DotNetBar.ButtonX();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher_PreView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher_Rec)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEx_Style
            // 
            this.comboBoxEx_Style.DisplayMember = "Text";
            this.comboBoxEx_Style.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Style.FormattingEnabled = true;
            this.comboBoxEx_Style.Images = this.imageList1;
            this.comboBoxEx_Style.ItemHeight = 15;
            this.comboBoxEx_Style.Items.AddRange(new object[] {
            this.comboItem_as,
            this.comboItem_dm,
            this.comboItem_kh,
            this.comboItem_kp,
            this.comboItem_miyaziki,
            this.comboItem_pp,
            this.comboItem_rc,
            this.comboItem_sc,
            this.comboItem_tr});
            this.comboBoxEx_Style.Location = new System.Drawing.Point(102, 160);
            this.comboBoxEx_Style.Name = "comboBoxEx_Style";
            this.comboBoxEx_Style.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEx_Style.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.comboBoxEx_Style.TabIndex = 0;
            this.comboBoxEx_Style.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_Style_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1.jpg");
            this.imageList1.Images.SetKeyName(1, "2.jpg");
            this.imageList1.Images.SetKeyName(2, "3.jpg");
            this.imageList1.Images.SetKeyName(3, "4.jpg");
            this.imageList1.Images.SetKeyName(4, "6.jpg");
            this.imageList1.Images.SetKeyName(5, "7.jpg");
            this.imageList1.Images.SetKeyName(6, "8.jpg");
            this.imageList1.Images.SetKeyName(7, "9.jpg");
            this.imageList1.Images.SetKeyName(8, "11.jpg");
            // 
            // comboItem_as
            // 
            this.comboItem_as.ImageIndex = 0;
            this.comboItem_as.Text = "as";
            // 
            // comboItem_dm
            // 
            this.comboItem_dm.ImageIndex = 1;
            this.comboItem_dm.Text = "dm";
            // 
            // comboItem_kh
            // 
            this.comboItem_kh.ImageIndex = 2;
            this.comboItem_kh.Text = "kh";
            // 
            // comboItem_kp
            // 
            this.comboItem_kp.ImageIndex = 3;
            this.comboItem_kp.Text = "kp";
            // 
            // comboItem_miyaziki
            // 
            this.comboItem_miyaziki.ImageIndex = 4;
            this.comboItem_miyaziki.Text = "miyaziki";
            // 
            // comboItem_pp
            // 
            this.comboItem_pp.ImageIndex = 5;
            this.comboItem_pp.Text = "pp";
            // 
            // comboItem_rc
            // 
            this.comboItem_rc.ImageIndex = 6;
            this.comboItem_rc.Text = "rc";
            // 
            // comboItem_sc
            // 
            this.comboItem_sc.ImageIndex = 7;
            this.comboItem_sc.Text = "sc";
            // 
            // comboItem_tr
            // 
            this.comboItem_tr.ImageIndex = 8;
            this.comboItem_tr.Text = "tr";
            // 
            // labelX_Style
            // 
            // 
            // 
            // 
            this.labelX_Style.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Style.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Style.Location = new System.Drawing.Point(21, 160);
            this.labelX_Style.Name = "labelX_Style";
            this.labelX_Style.Size = new System.Drawing.Size(75, 23);
            this.labelX_Style.TabIndex = 1;
            this.labelX_Style.Text = "风格类型";
            // 
            // buttonX_RunServer
            // 
            this.buttonX_RunServer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_RunServer.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX_RunServer.Location = new System.Drawing.Point(21, 12);
            this.buttonX_RunServer.Name = "buttonX_RunServer";
            this.buttonX_RunServer.Size = new System.Drawing.Size(75, 23);
            this.buttonX_RunServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_RunServer.TabIndex = 2;
            this.buttonX_RunServer.Text = "Run Server";
            this.buttonX_RunServer.Visible = false;
            this.buttonX_RunServer.Click += new System.EventHandler(this.buttonX_RunServer_Click);
            // 
            // slider_blur
            // 
            // 
            // 
            // 
            this.slider_blur.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_blur.Location = new System.Drawing.Point(21, 190);
            this.slider_blur.Name = "slider_blur";
            this.slider_blur.Size = new System.Drawing.Size(150, 23);
            this.slider_blur.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.slider_blur.TabIndex = 3;
            this.slider_blur.Text = "blur";
            this.slider_blur.TextColor = System.Drawing.Color.Silver;
            this.slider_blur.Value = 50;
            // 
            // buttonX_PreView
            // 
            this.buttonX_PreView.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_PreView.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX_PreView.Location = new System.Drawing.Point(21, 219);
            this.buttonX_PreView.Name = "buttonX_PreView";
            this.buttonX_PreView.Size = new System.Drawing.Size(53, 23);
            this.buttonX_PreView.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_PreView.TabIndex = 2;
            this.buttonX_PreView.Text = "预览";
            this.buttonX_PreView.Click += new System.EventHandler(this.buttonX_PreView_Click);
            // 
            // panel_PreView
            // 
            this.panel_PreView.Location = new System.Drawing.Point(411, 12);
            this.panel_PreView.Name = "panel_PreView";
            this.panel_PreView.Size = new System.Drawing.Size(839, 415);
            this.panel_PreView.TabIndex = 8;
            // 
            // fileSystemWatcher_PreView
            // 
            this.fileSystemWatcher_PreView.EnableRaisingEvents = true;
            this.fileSystemWatcher_PreView.SynchronizingObject = this;
            this.fileSystemWatcher_PreView.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Changed);
            // 
            // timer_RefreshPreivewImage
            // 
            this.timer_RefreshPreivewImage.Enabled = true;
            this.timer_RefreshPreivewImage.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBoxX_RecUseStyleTransfer
            // 
            // 
            // 
            // 
            this.checkBoxX_RecUseStyleTransfer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_RecUseStyleTransfer.Location = new System.Drawing.Point(21, 265);
            this.checkBoxX_RecUseStyleTransfer.Name = "checkBoxX_RecUseStyleTransfer";
            this.checkBoxX_RecUseStyleTransfer.Size = new System.Drawing.Size(160, 23);
            this.checkBoxX_RecUseStyleTransfer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.checkBoxX_RecUseStyleTransfer.TabIndex = 9;
            this.checkBoxX_RecUseStyleTransfer.Text = "输出序列帧使用风格迁移";
            this.checkBoxX_RecUseStyleTransfer.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_RecUseStyleTransfer.CheckedChanged += new System.EventHandler(this.checkBoxX_RecUseStyleTransfer_CheckedChanged);
            // 
            // fileSystemWatcher_Rec
            // 
            this.fileSystemWatcher_Rec.EnableRaisingEvents = true;
            this.fileSystemWatcher_Rec.SynchronizingObject = this;
            this.fileSystemWatcher_Rec.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Rec_Changed);
            // 
            // timer_TimerPreview
            // 
            this.timer_TimerPreview.Tick += new System.EventHandler(this.timer_Preview_Tick);
            // 
            // checkBoxX_TimerPreview
            // 
            // 
            // 
            // 
            this.checkBoxX_TimerPreview.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_TimerPreview.Location = new System.Drawing.Point(21, 294);
            this.checkBoxX_TimerPreview.Name = "checkBoxX_TimerPreview";
            this.checkBoxX_TimerPreview.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_TimerPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.checkBoxX_TimerPreview.TabIndex = 10;
            this.checkBoxX_TimerPreview.Text = "定时预览";
            this.checkBoxX_TimerPreview.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_TimerPreview.CheckedChanged += new System.EventHandler(this.checkBoxX_TimerPreview_CheckedChanged);
            // 
            // progressBarX_Process
            // 
            // 
            // 
            // 
            this.progressBarX_Process.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX_Process.Location = new System.Drawing.Point(21, 404);
            this.progressBarX_Process.Name = "progressBarX_Process";
            this.progressBarX_Process.Size = new System.Drawing.Size(370, 23);
            this.progressBarX_Process.TabIndex = 11;
            this.progressBarX_Process.Text = "progressBarX1";
            this.progressBarX_Process.Visible = false;
            // 
            // curveDataManage
            // 
            this.curveDataManage.Location = new System.Drawing.Point(21, 434);
            this.curveDataManage.Margin = new System.Windows.Forms.Padding(4);
            this.curveDataManage.Name = "curveDataManage";
            this.curveDataManage.Size = new System.Drawing.Size(249, 241);
            this.curveDataManage.TabIndex = 14;
            // 
            // curveDataEdit
            // 
            this.curveDataEdit.AnimationInterval = 100;
            this.curveDataEdit.AutoResize = true;
            this.curveDataEdit.CurrentLineType = CurveDataEditControlLib.Utils.LineType.Linear;
            this.curveDataEdit.CurrentOperateMode = CurveDataEditControlLib.Utils.OperateMode.None;
            this.curveDataEdit.GridXMarkVisible = true;
            this.curveDataEdit.Location = new System.Drawing.Point(277, 434);
            this.curveDataEdit.Margin = new System.Windows.Forms.Padding(4);
            this.curveDataEdit.MaxFrame = -1;
            this.curveDataEdit.MinRenderX = -11;
            this.curveDataEdit.Name = "curveDataEdit";
            this.curveDataEdit.Size = new System.Drawing.Size(985, 241);
            this.curveDataEdit.TabIndex = 15;
            this.curveDataEdit.TimeShaftControlBackColor = System.Windows.Media.Color.FromArgb(((byte)(255)), ((byte)(55)), ((byte)(55)), ((byte)(55)));
            this.curveDataEdit.TimeShaftControlKeyFrameVisible = true;
            this.curveDataEdit.TimeShaftCursorFrame = 0;
            this.curveDataEdit.TimeShaftCursorVisible = true;
            // 
            // labelX_ToolExePath
            // 
            // 
            // 
            // 
            this.labelX_ToolExePath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_ToolExePath.ForeColor = System.Drawing.Color.Silver;
            this.labelX_ToolExePath.Location = new System.Drawing.Point(21, 77);
            this.labelX_ToolExePath.Name = "labelX_ToolExePath";
            this.labelX_ToolExePath.Size = new System.Drawing.Size(115, 23);
            this.labelX_ToolExePath.TabIndex = 1;
            this.labelX_ToolExePath.Text = "风格迁移工具路径:";
            // 
            // textBoxX_ToolDir
            // 
            // 
            // 
            // 
            this.textBoxX_ToolDir.Border.Class = "TextBoxBorder";
            this.textBoxX_ToolDir.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_ToolDir.Location = new System.Drawing.Point(143, 77);
            this.textBoxX_ToolDir.Name = "textBoxX_ToolDir";
            this.textBoxX_ToolDir.PreventEnterBeep = true;
            this.textBoxX_ToolDir.Size = new System.Drawing.Size(204, 21);
            this.textBoxX_ToolDir.TabIndex = 16;
            this.textBoxX_ToolDir.TextChanged += new System.EventHandler(this.textBoxX_ToolDir_TextChanged);
            // 
            // buttonX_ToolDir
            // 
            this.buttonX_ToolDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_ToolDir.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX_ToolDir.Location = new System.Drawing.Point(354, 77);
            this.buttonX_ToolDir.Name = "buttonX_ToolDir";
            this.buttonX_ToolDir.Size = new System.Drawing.Size(37, 23);
            this.buttonX_ToolDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_ToolDir.Symbol = "\uF07B";
            this.buttonX_ToolDir.TabIndex = 18;
            this.buttonX_ToolDir.Click += new System.EventHandler(this.buttonX_ToolDir_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkColor = System.Drawing.Color.Silver;
            this.linkLabel1.Location = new System.Drawing.Point(23, 52);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(113, 12);
            this.linkLabel1.TabIndex = 19;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "AI风格迁移工具下载";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // AiStyleTransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(1275, 698);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.buttonX_ToolDir);
            this.Controls.Add(this.textBoxX_ToolDir);
            this.Controls.Add(this.curveDataEdit);
            this.Controls.Add(this.curveDataManage);
            this.Controls.Add(this.progressBarX_Process);
            this.Controls.Add(this.checkBoxX_TimerPreview);
            this.Controls.Add(this.checkBoxX_RecUseStyleTransfer);
            this.Controls.Add(this.panel_PreView);
            this.Controls.Add(this.slider_blur);
            this.Controls.Add(this.buttonX_PreView);
            this.Controls.Add(this.buttonX_RunServer);
            this.Controls.Add(this.labelX_ToolExePath);
            this.Controls.Add(this.labelX_Style);
            this.Controls.Add(this.comboBoxEx_Style);
            this.Name = "AiStyleTransferForm";
            this.ShowIcon = false;
            this.Text = "AiStyleTransferForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AiStyleTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.AiStyleTransferForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher_PreView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher_Rec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Style;
        private DevComponents.DotNetBar.LabelX labelX_Style;
        private DevComponents.DotNetBar.ButtonX buttonX_RunServer;
        private DevComponents.DotNetBar.Controls.Slider slider_blur;
        private DevComponents.DotNetBar.ButtonX buttonX_PreView;
        private System.Windows.Forms.Panel panel_PreView;
        private System.IO.FileSystemWatcher fileSystemWatcher_PreView;
        private System.Windows.Forms.Timer timer_RefreshPreivewImage;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_RecUseStyleTransfer;
        private System.IO.FileSystemWatcher fileSystemWatcher_Rec;
        private System.Windows.Forms.Timer timer_TimerPreview;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_TimerPreview;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX_Process;
        private CurveDataManageWinFormControlLib.CurveDataManageWinFormControl curveDataManage;
        private CurveDataEditWinFormControlLib.CurveDataEditWinFormControl curveDataEdit;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.Editors.ComboItem comboItem_as;
        private DevComponents.Editors.ComboItem comboItem_dm;
        private DevComponents.Editors.ComboItem comboItem_kh;
        private DevComponents.Editors.ComboItem comboItem_kp;
        private DevComponents.Editors.ComboItem comboItem_miyaziki;
        private DevComponents.Editors.ComboItem comboItem_pp;
        private DevComponents.Editors.ComboItem comboItem_rc;
        private DevComponents.Editors.ComboItem comboItem_sc;
        private DevComponents.Editors.ComboItem comboItem_tr;
        private DevComponents.DotNetBar.LabelX labelX_ToolExePath;
        private DevComponents.DotNetBar.ButtonX buttonX_ToolDir;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ToolDir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
