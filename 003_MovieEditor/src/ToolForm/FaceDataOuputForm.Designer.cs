namespace MovieEditor.ToolForm
{
    partial class FaceDataOuputForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonX_RecBegin = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Stop = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_OpenRecDir = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxX_Standby = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Eat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.checkBoxX_Talk = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Drink = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Close = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Happy = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Provoke = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox_FaceAni = new System.Windows.Forms.GroupBox();
            this.groupBox_ActorAni = new System.Windows.Forms.GroupBox();
            this.checkBoxX_HeadShaking = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Nod = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox_CustomAction = new System.Windows.Forms.GroupBox();
            this.checkBoxX_TurningEye = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_splitDir = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox_FaceAni.SuspendLayout();
            this.groupBox_ActorAni.SuspendLayout();
            this.groupBox_CustomAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonX_RecBegin
            // 
            this.buttonX_RecBegin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_RecBegin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_RecBegin.Location = new System.Drawing.Point(47, 294);
            this.buttonX_RecBegin.Name = "buttonX_RecBegin";
            this.buttonX_RecBegin.Size = new System.Drawing.Size(83, 23);
            this.buttonX_RecBegin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_RecBegin.TabIndex = 3;
            this.buttonX_RecBegin.Text = "开始录制";
            this.buttonX_RecBegin.Click += new System.EventHandler(this.buttonX_RecBegin_Click);
            // 
            // buttonX_Stop
            // 
            this.buttonX_Stop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Stop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Stop.Location = new System.Drawing.Point(164, 294);
            this.buttonX_Stop.Name = "buttonX_Stop";
            this.buttonX_Stop.Size = new System.Drawing.Size(89, 23);
            this.buttonX_Stop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Stop.TabIndex = 3;
            this.buttonX_Stop.Text = "结束录制";
            this.buttonX_Stop.Click += new System.EventHandler(this.buttonX_Stop_Click);
            // 
            // buttonX_OpenRecDir
            // 
            this.buttonX_OpenRecDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_OpenRecDir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_OpenRecDir.Location = new System.Drawing.Point(297, 294);
            this.buttonX_OpenRecDir.Name = "buttonX_OpenRecDir";
            this.buttonX_OpenRecDir.Size = new System.Drawing.Size(89, 23);
            this.buttonX_OpenRecDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_OpenRecDir.TabIndex = 3;
            this.buttonX_OpenRecDir.Text = "打开输出目录";
            this.buttonX_OpenRecDir.Click += new System.EventHandler(this.buttonX_OpenRecDir_Click);
            // 
            // checkBoxX_Standby
            // 
            this.checkBoxX_Standby.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Standby.Checked = true;
            this.checkBoxX_Standby.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_Standby.CheckValue = "Y";
            this.checkBoxX_Standby.Location = new System.Drawing.Point(6, 20);
            this.checkBoxX_Standby.Name = "checkBoxX_Standby";
            this.checkBoxX_Standby.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_Standby.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Standby.TabIndex = 4;
            this.checkBoxX_Standby.Tag = "_standby";
            this.checkBoxX_Standby.Text = "眨眼";
            this.checkBoxX_Standby.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_Eat
            // 
            this.checkBoxX_Eat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Eat.Checked = true;
            this.checkBoxX_Eat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_Eat.CheckValue = "Y";
            this.checkBoxX_Eat.Location = new System.Drawing.Point(112, 20);
            this.checkBoxX_Eat.Name = "checkBoxX_Eat";
            this.checkBoxX_Eat.Size = new System.Drawing.Size(54, 23);
            this.checkBoxX_Eat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Eat.TabIndex = 4;
            this.checkBoxX_Eat.Tag = "_eat";
            this.checkBoxX_Eat.Text = "吃";
            this.checkBoxX_Eat.TextColor = System.Drawing.Color.Silver;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBoxX_Talk
            // 
            this.checkBoxX_Talk.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Talk.Checked = true;
            this.checkBoxX_Talk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_Talk.CheckValue = "Y";
            this.checkBoxX_Talk.Location = new System.Drawing.Point(6, 79);
            this.checkBoxX_Talk.Name = "checkBoxX_Talk";
            this.checkBoxX_Talk.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_Talk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Talk.TabIndex = 4;
            this.checkBoxX_Talk.Tag = "_talk";
            this.checkBoxX_Talk.Text = "讲话";
            this.checkBoxX_Talk.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_Drink
            // 
            this.checkBoxX_Drink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Drink.Checked = true;
            this.checkBoxX_Drink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_Drink.CheckValue = "Y";
            this.checkBoxX_Drink.Location = new System.Drawing.Point(112, 49);
            this.checkBoxX_Drink.Name = "checkBoxX_Drink";
            this.checkBoxX_Drink.Size = new System.Drawing.Size(41, 23);
            this.checkBoxX_Drink.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Drink.TabIndex = 4;
            this.checkBoxX_Drink.Tag = "_drink";
            this.checkBoxX_Drink.Text = "喝";
            this.checkBoxX_Drink.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_Close
            // 
            this.checkBoxX_Close.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Close.Checked = true;
            this.checkBoxX_Close.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_Close.CheckValue = "Y";
            this.checkBoxX_Close.Location = new System.Drawing.Point(6, 49);
            this.checkBoxX_Close.Name = "checkBoxX_Close";
            this.checkBoxX_Close.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_Close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Close.TabIndex = 4;
            this.checkBoxX_Close.Tag = "_close";
            this.checkBoxX_Close.Text = "闭眼";
            this.checkBoxX_Close.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_Happy
            // 
            this.checkBoxX_Happy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Happy.Checked = true;
            this.checkBoxX_Happy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_Happy.CheckValue = "Y";
            this.checkBoxX_Happy.Location = new System.Drawing.Point(6, 108);
            this.checkBoxX_Happy.Name = "checkBoxX_Happy";
            this.checkBoxX_Happy.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_Happy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Happy.TabIndex = 4;
            this.checkBoxX_Happy.Tag = "_happy";
            this.checkBoxX_Happy.Text = "高兴";
            this.checkBoxX_Happy.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_Provoke
            // 
            this.checkBoxX_Provoke.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Provoke.Checked = true;
            this.checkBoxX_Provoke.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_Provoke.CheckValue = "Y";
            this.checkBoxX_Provoke.Location = new System.Drawing.Point(6, 137);
            this.checkBoxX_Provoke.Name = "checkBoxX_Provoke";
            this.checkBoxX_Provoke.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_Provoke.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Provoke.TabIndex = 4;
            this.checkBoxX_Provoke.Tag = "_provoke";
            this.checkBoxX_Provoke.Text = "挑衅";
            this.checkBoxX_Provoke.TextColor = System.Drawing.Color.Silver;
            // 
            // groupBox_FaceAni
            // 
            this.groupBox_FaceAni.Controls.Add(this.checkBoxX_Standby);
            this.groupBox_FaceAni.Controls.Add(this.checkBoxX_Drink);
            this.groupBox_FaceAni.Controls.Add(this.checkBoxX_Close);
            this.groupBox_FaceAni.Controls.Add(this.checkBoxX_Eat);
            this.groupBox_FaceAni.Controls.Add(this.checkBoxX_Talk);
            this.groupBox_FaceAni.Controls.Add(this.checkBoxX_Provoke);
            this.groupBox_FaceAni.Controls.Add(this.checkBoxX_Happy);
            this.groupBox_FaceAni.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_FaceAni.Location = new System.Drawing.Point(41, 21);
            this.groupBox_FaceAni.Name = "groupBox_FaceAni";
            this.groupBox_FaceAni.Size = new System.Drawing.Size(172, 208);
            this.groupBox_FaceAni.TabIndex = 5;
            this.groupBox_FaceAni.TabStop = false;
            this.groupBox_FaceAni.Text = "表情";
            // 
            // groupBox_ActorAni
            // 
            this.groupBox_ActorAni.Controls.Add(this.checkBoxX_HeadShaking);
            this.groupBox_ActorAni.Controls.Add(this.checkBoxX_Nod);
            this.groupBox_ActorAni.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_ActorAni.Location = new System.Drawing.Point(232, 23);
            this.groupBox_ActorAni.Name = "groupBox_ActorAni";
            this.groupBox_ActorAni.Size = new System.Drawing.Size(200, 100);
            this.groupBox_ActorAni.TabIndex = 8;
            this.groupBox_ActorAni.TabStop = false;
            this.groupBox_ActorAni.Text = "肢体动作";
            // 
            // checkBoxX_HeadShaking
            // 
            this.checkBoxX_HeadShaking.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_HeadShaking.Checked = true;
            this.checkBoxX_HeadShaking.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_HeadShaking.CheckValue = "Y";
            this.checkBoxX_HeadShaking.Location = new System.Drawing.Point(19, 49);
            this.checkBoxX_HeadShaking.Name = "checkBoxX_HeadShaking";
            this.checkBoxX_HeadShaking.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_HeadShaking.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_HeadShaking.TabIndex = 0;
            this.checkBoxX_HeadShaking.Tag = "b02dj摇头";
            this.checkBoxX_HeadShaking.Text = "摇头";
            this.checkBoxX_HeadShaking.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_Nod
            // 
            this.checkBoxX_Nod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Nod.Checked = true;
            this.checkBoxX_Nod.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_Nod.CheckValue = "Y";
            this.checkBoxX_Nod.Location = new System.Drawing.Point(19, 20);
            this.checkBoxX_Nod.Name = "checkBoxX_Nod";
            this.checkBoxX_Nod.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_Nod.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Nod.TabIndex = 0;
            this.checkBoxX_Nod.Tag = "b02dj点头";
            this.checkBoxX_Nod.Text = "点头";
            this.checkBoxX_Nod.TextColor = System.Drawing.Color.Silver;
            // 
            // groupBox_CustomAction
            // 
            this.groupBox_CustomAction.Controls.Add(this.checkBoxX_TurningEye);
            this.groupBox_CustomAction.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_CustomAction.Location = new System.Drawing.Point(232, 129);
            this.groupBox_CustomAction.Name = "groupBox_CustomAction";
            this.groupBox_CustomAction.Size = new System.Drawing.Size(200, 100);
            this.groupBox_CustomAction.TabIndex = 9;
            this.groupBox_CustomAction.TabStop = false;
            this.groupBox_CustomAction.Text = "自定义动画块";
            // 
            // checkBoxX_TurningEye
            // 
            this.checkBoxX_TurningEye.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_TurningEye.Checked = true;
            this.checkBoxX_TurningEye.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_TurningEye.CheckValue = "Y";
            this.checkBoxX_TurningEye.Location = new System.Drawing.Point(6, 20);
            this.checkBoxX_TurningEye.Name = "checkBoxX_TurningEye";
            this.checkBoxX_TurningEye.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_TurningEye.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_TurningEye.TabIndex = 0;
            this.checkBoxX_TurningEye.Tag = "TurningEye";
            this.checkBoxX_TurningEye.Text = "转动眼珠";
            this.checkBoxX_TurningEye.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_splitDir
            // 
            this.checkBoxX_splitDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_splitDir.Location = new System.Drawing.Point(41, 235);
            this.checkBoxX_splitDir.Name = "checkBoxX_splitDir";
            this.checkBoxX_splitDir.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_splitDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_splitDir.TabIndex = 4;
            this.checkBoxX_splitDir.Tag = "";
            this.checkBoxX_splitDir.Text = "分目录输出";
            this.checkBoxX_splitDir.TextColor = System.Drawing.Color.Silver;
            // 
            // FaceDataOuputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(463, 365);
            this.Controls.Add(this.groupBox_CustomAction);
            this.Controls.Add(this.groupBox_ActorAni);
            this.Controls.Add(this.groupBox_FaceAni);
            this.Controls.Add(this.buttonX_OpenRecDir);
            this.Controls.Add(this.buttonX_Stop);
            this.Controls.Add(this.checkBoxX_splitDir);
            this.Controls.Add(this.buttonX_RecBegin);
            this.DoubleBuffered = true;
            this.Name = "FaceDataOuputForm";
            this.Text = "FaceDataOuputPanel";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FaceDataOuputForm_FormClosing);
            this.Shown += new System.EventHandler(this.FaceDataOuputForm_Shown);
            this.groupBox_FaceAni.ResumeLayout(false);
            this.groupBox_ActorAni.ResumeLayout(false);
            this.groupBox_CustomAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ButtonX buttonX_RecBegin;
        private DevComponents.DotNetBar.ButtonX buttonX_Stop;
        private DevComponents.DotNetBar.ButtonX buttonX_OpenRecDir;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Standby;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Eat;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Talk;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Drink;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Close;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Happy;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Provoke;
        private System.Windows.Forms.GroupBox groupBox_FaceAni;
        private System.Windows.Forms.GroupBox groupBox_ActorAni;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_HeadShaking;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Nod;
        private System.Windows.Forms.GroupBox groupBox_CustomAction;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_TurningEye;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_splitDir;
    }
}
