namespace MovieEditor.ToolForm
{
    partial class AiFacialCaptureForm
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button_Reset = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_StartFacialCapture = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Record = new System.Windows.Forms.Button();
            this.textBox_TextContent = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Facial = new System.Windows.Forms.GroupBox();
            this.button_Facial_Convert = new System.Windows.Forms.Button();
            this.labelX_DataPath = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_DataPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_Facial_DataPath = new DevComponents.DotNetBar.ButtonX();
            this.groupBox_Text = new System.Windows.Forms.GroupBox();
            this.label_TextConv_State = new System.Windows.Forms.Label();
            this.label_TextConv_Tip = new System.Windows.Forms.Label();
            this.button_Text_Convert = new System.Windows.Forms.Button();
            this.groupBox_Audio = new System.Windows.Forms.GroupBox();
            this.label_AudioConv_State = new System.Windows.Forms.Label();
            this.label_AudioConv_Tip = new System.Windows.Forms.Label();
            this.button_Audio_Convert = new System.Windows.Forms.Button();
            this.comboBox_AudioDevices = new System.Windows.Forms.ComboBox();
            this.progressBar_RecordingProgress = new System.Windows.Forms.ProgressBar();
            this.button_Audio_Browser = new DevComponents.DotNetBar.ButtonX();
            this.textBox_AudioPath = new System.Windows.Forms.TextBox();
            this.label_textAudio = new System.Windows.Forms.Label();
            this.button_StopRecord = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Facial.SuspendLayout();
            this.groupBox_Text.SuspendLayout();
            this.groupBox_Audio.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 16;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button_Reset
            // 
            this.button_Reset.ForeColor = System.Drawing.Color.Black;
            this.button_Reset.Location = new System.Drawing.Point(303, 97);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(75, 23);
            this.button_Reset.TabIndex = 22;
            this.button_Reset.Text = "停止";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // button_Start
            // 
            this.button_Start.ForeColor = System.Drawing.Color.Black;
            this.button_Start.Location = new System.Drawing.Point(136, 97);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(75, 23);
            this.button_Start.TabIndex = 22;
            this.button_Start.Text = "开始播放";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // button_StartFacialCapture
            // 
            this.button_StartFacialCapture.ForeColor = System.Drawing.Color.Black;
            this.button_StartFacialCapture.Location = new System.Drawing.Point(92, 59);
            this.button_StartFacialCapture.Name = "button_StartFacialCapture";
            this.button_StartFacialCapture.Size = new System.Drawing.Size(370, 23);
            this.button_StartFacialCapture.TabIndex = 23;
            this.button_StartFacialCapture.Text = "开始面部动画捕捉";
            this.button_StartFacialCapture.UseVisualStyleBackColor = true;
            this.button_StartFacialCapture.Click += new System.EventHandler(this.button_StartFacialCapture_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(154, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "(提示：按“s”开始捕捉，按“g”结束捕捉)";
            // 
            // button_Record
            // 
            this.button_Record.ForeColor = System.Drawing.Color.Black;
            this.button_Record.Location = new System.Drawing.Point(15, 60);
            this.button_Record.Name = "button_Record";
            this.button_Record.Size = new System.Drawing.Size(75, 23);
            this.button_Record.TabIndex = 25;
            this.button_Record.Text = "开始录音";
            this.button_Record.UseVisualStyleBackColor = true;
            this.button_Record.Click += new System.EventHandler(this.button_Record_Click);
            // 
            // textBox_TextContent
            // 
            this.textBox_TextContent.Location = new System.Drawing.Point(73, 27);
            this.textBox_TextContent.Multiline = true;
            this.textBox_TextContent.Name = "textBox_TextContent";
            this.textBox_TextContent.Size = new System.Drawing.Size(438, 58);
            this.textBox_TextContent.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(13, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "输入文本:";
            // 
            // groupBox_Facial
            // 
            this.groupBox_Facial.Controls.Add(this.button_Facial_Convert);
            this.groupBox_Facial.Controls.Add(this.labelX_DataPath);
            this.groupBox_Facial.Controls.Add(this.button_StartFacialCapture);
            this.groupBox_Facial.Controls.Add(this.button_Reset);
            this.groupBox_Facial.Controls.Add(this.textBoxX_DataPath);
            this.groupBox_Facial.Controls.Add(this.label1);
            this.groupBox_Facial.Controls.Add(this.button_Start);
            this.groupBox_Facial.Controls.Add(this.button_Facial_DataPath);
            this.groupBox_Facial.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_Facial.Location = new System.Drawing.Point(13, 13);
            this.groupBox_Facial.Name = "groupBox_Facial";
            this.groupBox_Facial.Size = new System.Drawing.Size(535, 169);
            this.groupBox_Facial.TabIndex = 29;
            this.groupBox_Facial.TabStop = false;
            this.groupBox_Facial.Text = "视频转捏脸动画";
            // 
            // button_Facial_Convert
            // 
            this.button_Facial_Convert.ForeColor = System.Drawing.Color.Black;
            this.button_Facial_Convert.Location = new System.Drawing.Point(435, 132);
            this.button_Facial_Convert.Name = "button_Facial_Convert";
            this.button_Facial_Convert.Size = new System.Drawing.Size(84, 23);
            this.button_Facial_Convert.TabIndex = 36;
            this.button_Facial_Convert.Text = "转换捏脸动画";
            this.button_Facial_Convert.UseVisualStyleBackColor = true;
            this.button_Facial_Convert.Click += new System.EventHandler(this.button_Convert_Click);
            // 
            // labelX_DataPath
            // 
            this.labelX_DataPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_DataPath.ForeColor = System.Drawing.Color.Silver;
            this.labelX_DataPath.Location = new System.Drawing.Point(15, 20);
            this.labelX_DataPath.Name = "labelX_DataPath";
            this.labelX_DataPath.Size = new System.Drawing.Size(137, 23);
            this.labelX_DataPath.TabIndex = 32;
            this.labelX_DataPath.Text = "面部捕捉数据读取路径:";
            // 
            // textBoxX_DataPath
            // 
            this.textBoxX_DataPath.Border.Class = "TextBoxBorder";
            this.textBoxX_DataPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_DataPath.Location = new System.Drawing.Point(158, 24);
            this.textBoxX_DataPath.Name = "textBoxX_DataPath";
            this.textBoxX_DataPath.PreventEnterBeep = true;
            this.textBoxX_DataPath.Size = new System.Drawing.Size(282, 21);
            this.textBoxX_DataPath.TabIndex = 33;
            // 
            // button_Facial_DataPath
            // 
            this.button_Facial_DataPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Facial_DataPath.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.button_Facial_DataPath.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.button_Facial_DataPath.Location = new System.Drawing.Point(461, 24);
            this.button_Facial_DataPath.Name = "button_Facial_DataPath";
            this.button_Facial_DataPath.Size = new System.Drawing.Size(50, 24);
            this.button_Facial_DataPath.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.button_Facial_DataPath.Symbol = "\uf07b";
            this.button_Facial_DataPath.SymbolSize = 18F;
            this.button_Facial_DataPath.TabIndex = 34;
            this.button_Facial_DataPath.Click += new System.EventHandler(this.button_DataPath_Click);
            // 
            // groupBox_Text
            // 
            this.groupBox_Text.Controls.Add(this.label_TextConv_State);
            this.groupBox_Text.Controls.Add(this.label_TextConv_Tip);
            this.groupBox_Text.Controls.Add(this.button_Text_Convert);
            this.groupBox_Text.Controls.Add(this.textBox_TextContent);
            this.groupBox_Text.Controls.Add(this.label2);
            this.groupBox_Text.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_Text.Location = new System.Drawing.Point(13, 197);
            this.groupBox_Text.Name = "groupBox_Text";
            this.groupBox_Text.Size = new System.Drawing.Size(535, 152);
            this.groupBox_Text.TabIndex = 30;
            this.groupBox_Text.TabStop = false;
            this.groupBox_Text.Text = "文本转捏脸动画";
            // 
            // label_TextConv_State
            // 
            this.label_TextConv_State.AutoSize = true;
            this.label_TextConv_State.ForeColor = System.Drawing.Color.OrangeRed;
            this.label_TextConv_State.Location = new System.Drawing.Point(452, 121);
            this.label_TextConv_State.Name = "label_TextConv_State";
            this.label_TextConv_State.Size = new System.Drawing.Size(59, 12);
            this.label_TextConv_State.TabIndex = 38;
            this.label_TextConv_State.Text = "转换中...";
            // 
            // label_TextConv_Tip
            // 
            this.label_TextConv_Tip.AutoSize = true;
            this.label_TextConv_Tip.ForeColor = System.Drawing.Color.Orange;
            this.label_TextConv_Tip.Location = new System.Drawing.Point(6, 95);
            this.label_TextConv_Tip.MaximumSize = new System.Drawing.Size(400, 0);
            this.label_TextConv_Tip.Name = "label_TextConv_Tip";
            this.label_TextConv_Tip.Size = new System.Drawing.Size(89, 12);
            this.label_TextConv_Tip.TabIndex = 37;
            this.label_TextConv_Tip.Text = "文件保存位置：";
            // 
            // button_Text_Convert
            // 
            this.button_Text_Convert.ForeColor = System.Drawing.Color.Black;
            this.button_Text_Convert.Location = new System.Drawing.Point(427, 95);
            this.button_Text_Convert.Name = "button_Text_Convert";
            this.button_Text_Convert.Size = new System.Drawing.Size(92, 23);
            this.button_Text_Convert.TabIndex = 36;
            this.button_Text_Convert.Text = "转换捏脸动画";
            this.button_Text_Convert.UseVisualStyleBackColor = true;
            this.button_Text_Convert.Click += new System.EventHandler(this.button_Text_Convert_Click);
            // 
            // groupBox_Audio
            // 
            this.groupBox_Audio.Controls.Add(this.label_AudioConv_State);
            this.groupBox_Audio.Controls.Add(this.label_AudioConv_Tip);
            this.groupBox_Audio.Controls.Add(this.button_Audio_Convert);
            this.groupBox_Audio.Controls.Add(this.comboBox_AudioDevices);
            this.groupBox_Audio.Controls.Add(this.progressBar_RecordingProgress);
            this.groupBox_Audio.Controls.Add(this.button_Audio_Browser);
            this.groupBox_Audio.Controls.Add(this.textBox_AudioPath);
            this.groupBox_Audio.Controls.Add(this.label_textAudio);
            this.groupBox_Audio.Controls.Add(this.button_Record);
            this.groupBox_Audio.Controls.Add(this.button_StopRecord);
            this.groupBox_Audio.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_Audio.Location = new System.Drawing.Point(13, 369);
            this.groupBox_Audio.Name = "groupBox_Audio";
            this.groupBox_Audio.Size = new System.Drawing.Size(535, 154);
            this.groupBox_Audio.TabIndex = 31;
            this.groupBox_Audio.TabStop = false;
            this.groupBox_Audio.Text = "音频转捏脸动画";
            // 
            // label_AudioConv_State
            // 
            this.label_AudioConv_State.AutoSize = true;
            this.label_AudioConv_State.ForeColor = System.Drawing.Color.OrangeRed;
            this.label_AudioConv_State.Location = new System.Drawing.Point(452, 112);
            this.label_AudioConv_State.Name = "label_AudioConv_State";
            this.label_AudioConv_State.Size = new System.Drawing.Size(59, 12);
            this.label_AudioConv_State.TabIndex = 41;
            this.label_AudioConv_State.Text = "转换中...";
            // 
            // label_AudioConv_Tip
            // 
            this.label_AudioConv_Tip.AutoEllipsis = true;
            this.label_AudioConv_Tip.AutoSize = true;
            this.label_AudioConv_Tip.ForeColor = System.Drawing.Color.Orange;
            this.label_AudioConv_Tip.Location = new System.Drawing.Point(6, 91);
            this.label_AudioConv_Tip.MaximumSize = new System.Drawing.Size(400, 0);
            this.label_AudioConv_Tip.Name = "label_AudioConv_Tip";
            this.label_AudioConv_Tip.Size = new System.Drawing.Size(89, 12);
            this.label_AudioConv_Tip.TabIndex = 40;
            this.label_AudioConv_Tip.Text = "文件保存位置：";
            // 
            // button_Audio_Convert
            // 
            this.button_Audio_Convert.ForeColor = System.Drawing.Color.Black;
            this.button_Audio_Convert.Location = new System.Drawing.Point(427, 86);
            this.button_Audio_Convert.Name = "button_Audio_Convert";
            this.button_Audio_Convert.Size = new System.Drawing.Size(92, 23);
            this.button_Audio_Convert.TabIndex = 39;
            this.button_Audio_Convert.Text = "转换捏脸动画";
            this.button_Audio_Convert.UseVisualStyleBackColor = true;
            this.button_Audio_Convert.Click += new System.EventHandler(this.button_Audio_Convert_Click);
            // 
            // comboBox_AudioDevices
            // 
            this.comboBox_AudioDevices.FormattingEnabled = true;
            this.comboBox_AudioDevices.Location = new System.Drawing.Point(420, 21);
            this.comboBox_AudioDevices.Name = "comboBox_AudioDevices";
            this.comboBox_AudioDevices.Size = new System.Drawing.Size(107, 20);
            this.comboBox_AudioDevices.TabIndex = 37;
            // 
            // progressBar_RecordingProgress
            // 
            this.progressBar_RecordingProgress.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.progressBar_RecordingProgress.Location = new System.Drawing.Point(96, 59);
            this.progressBar_RecordingProgress.Name = "progressBar_RecordingProgress";
            this.progressBar_RecordingProgress.Size = new System.Drawing.Size(201, 23);
            this.progressBar_RecordingProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_RecordingProgress.TabIndex = 36;
            // 
            // button_Audio_Browser
            // 
            this.button_Audio_Browser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Audio_Browser.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
            this.button_Audio_Browser.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.button_Audio_Browser.Location = new System.Drawing.Point(367, 20);
            this.button_Audio_Browser.Name = "button_Audio_Browser";
            this.button_Audio_Browser.Size = new System.Drawing.Size(32, 21);
            this.button_Audio_Browser.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.button_Audio_Browser.Symbol = "\uf07b";
            this.button_Audio_Browser.SymbolSize = 15F;
            this.button_Audio_Browser.TabIndex = 35;
            this.button_Audio_Browser.Click += new System.EventHandler(this.button_AudioPathBrowser_Click);
            // 
            // textBox_AudioPath
            // 
            this.textBox_AudioPath.Location = new System.Drawing.Point(92, 20);
            this.textBox_AudioPath.Name = "textBox_AudioPath";
            this.textBox_AudioPath.Size = new System.Drawing.Size(269, 21);
            this.textBox_AudioPath.TabIndex = 30;
            // 
            // label_textAudio
            // 
            this.label_textAudio.AutoSize = true;
            this.label_textAudio.Location = new System.Drawing.Point(6, 23);
            this.label_textAudio.Name = "label_textAudio";
            this.label_textAudio.Size = new System.Drawing.Size(89, 12);
            this.label_textAudio.TabIndex = 29;
            this.label_textAudio.Text = "音频文件位置：";
            // 
            // button_StopRecord
            // 
            this.button_StopRecord.ForeColor = System.Drawing.Color.Black;
            this.button_StopRecord.Location = new System.Drawing.Point(303, 60);
            this.button_StopRecord.Name = "button_StopRecord";
            this.button_StopRecord.Size = new System.Drawing.Size(75, 23);
            this.button_StopRecord.TabIndex = 28;
            this.button_StopRecord.Text = "停止录音";
            this.button_StopRecord.UseVisualStyleBackColor = true;
            this.button_StopRecord.Click += new System.EventHandler(this.button_StopRecord_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.groupBox_Facial);
            this.panel1.Controls.Add(this.groupBox_Text);
            this.panel1.Controls.Add(this.groupBox_Audio);
            this.panel1.Location = new System.Drawing.Point(2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(558, 548);
            this.panel1.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Orange;
            this.label3.Location = new System.Drawing.Point(203, 526);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(185, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "请在此页面打开后，重新选择角色";
            // 
            // AiFacialCaptureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(562, 563);
            this.Controls.Add(this.panel1);
            this.Name = "AiFacialCaptureForm";
            this.Text = "AiFacialCaptureForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AiFacialCaptureForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AiFacialCaptureForm_FormClosed);
            this.Load += new System.EventHandler(this.AiFacialCaptureForm_Load);
            this.groupBox_Facial.ResumeLayout(false);
            this.groupBox_Facial.PerformLayout();
            this.groupBox_Text.ResumeLayout(false);
            this.groupBox_Text.PerformLayout();
            this.groupBox_Audio.ResumeLayout(false);
            this.groupBox_Audio.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_StartFacialCapture;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Record;
        private System.Windows.Forms.TextBox textBox_TextContent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox_Facial;
        private System.Windows.Forms.GroupBox groupBox_Text;
        private System.Windows.Forms.GroupBox groupBox_Audio;
        private DevComponents.DotNetBar.LabelX labelX_DataPath;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_DataPath;
        private DevComponents.DotNetBar.ButtonX button_Facial_DataPath;
        private DevComponents.DotNetBar.ButtonX button_Audio_Browser;
        private System.Windows.Forms.TextBox textBox_AudioPath;
        private System.Windows.Forms.Label label_textAudio;
        private System.Windows.Forms.Button button_Facial_Convert;
        private System.Windows.Forms.Label label_TextConv_Tip;
        private System.Windows.Forms.Button button_Text_Convert;
        private System.Windows.Forms.Label label_AudioConv_Tip;
        private System.Windows.Forms.Button button_Audio_Convert;
        private System.Windows.Forms.ComboBox comboBox_AudioDevices;
        private System.Windows.Forms.ProgressBar progressBar_RecordingProgress;
        private System.Windows.Forms.Button button_StopRecord;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_TextConv_State;
        private System.Windows.Forms.Label label_AudioConv_State;
        private System.Windows.Forms.Label label3;
    }
}
