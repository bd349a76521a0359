namespace MovieEditor.ToolForm
{
    partial class DestructionBake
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
            this.button_simulate = new System.Windows.Forms.Button();
            this.button_bake = new System.Windows.Forms.Button();
            this.button_reset = new System.Windows.Forms.Button();
            this.label_bakePath = new System.Windows.Forms.Label();
            this.textBox_bakePath = new System.Windows.Forms.TextBox();
            this.buttonX_bakePath = new DevComponents.DotNetBar.ButtonX();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.slider_staticFriction = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_staticFriction = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.slider_dynamicFriction = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_dynamicFriction = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.slider_Restitution = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_Restitution = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_BakeFrame = new System.Windows.Forms.Label();
            this.textBox_bakeFrame = new System.Windows.Forms.TextBox();
            this.buttonX_OpenDir = new DevComponents.DotNetBar.ButtonX();
            this.slider_AngleX = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_AngleY = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_AngleZ = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_AngleX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_AngleY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_AngleZ = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.slider_lineraDamping = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_angularDamping = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxX_linearDamping = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_angularDamping = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_SleepThreshold = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_SleepThreshold = new System.Windows.Forms.Label();
            this.checkBoxX_SaveBakedSceneNode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_AddFadeOutMovie = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.textBoxX_FadeOutFrame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_FadeOutFrame = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_simulate
            // 
            this.button_simulate.Location = new System.Drawing.Point(18, 274);
            this.button_simulate.Name = "button_simulate";
            this.button_simulate.Size = new System.Drawing.Size(75, 23);
            this.button_simulate.TabIndex = 0;
            this.button_simulate.Text = "模拟";
            this.button_simulate.UseVisualStyleBackColor = true;
            this.button_simulate.Click += new System.EventHandler(this.button_simulate_Click);
            // 
            // button_bake
            // 
            this.button_bake.Location = new System.Drawing.Point(12, 458);
            this.button_bake.Name = "button_bake";
            this.button_bake.Size = new System.Drawing.Size(75, 23);
            this.button_bake.TabIndex = 1;
            this.button_bake.Text = "烘培";
            this.button_bake.UseVisualStyleBackColor = true;
            this.button_bake.Click += new System.EventHandler(this.button_bake_Click);
            // 
            // button_reset
            // 
            this.button_reset.Location = new System.Drawing.Point(99, 274);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(75, 23);
            this.button_reset.TabIndex = 2;
            this.button_reset.Text = "重置";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // label_bakePath
            // 
            this.label_bakePath.AutoSize = true;
            this.label_bakePath.Location = new System.Drawing.Point(16, 397);
            this.label_bakePath.Name = "label_bakePath";
            this.label_bakePath.Size = new System.Drawing.Size(77, 12);
            this.label_bakePath.TabIndex = 3;
            this.label_bakePath.Text = "烘培输出路径";
            // 
            // textBox_bakePath
            // 
            this.textBox_bakePath.Location = new System.Drawing.Point(100, 394);
            this.textBox_bakePath.Name = "textBox_bakePath";
            this.textBox_bakePath.Size = new System.Drawing.Size(229, 21);
            this.textBox_bakePath.TabIndex = 4;
            this.textBox_bakePath.TextChanged += new System.EventHandler(this.textBox_bakePath_TextChanged);
            // 
            // buttonX_bakePath
            // 
            this.buttonX_bakePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_bakePath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_bakePath.Location = new System.Drawing.Point(335, 394);
            this.buttonX_bakePath.Name = "buttonX_bakePath";
            this.buttonX_bakePath.Size = new System.Drawing.Size(45, 21);
            this.buttonX_bakePath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_bakePath.Symbol = "\uF07C";
            this.buttonX_bakePath.SymbolSize = 10F;
            this.buttonX_bakePath.TabIndex = 5;
            this.buttonX_bakePath.Click += new System.EventHandler(this.buttonX_bakePath_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // slider_staticFriction
            // 
            this.slider_staticFriction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_staticFriction.LabelWidth = 60;
            this.slider_staticFriction.Location = new System.Drawing.Point(18, 3);
            this.slider_staticFriction.Name = "slider_staticFriction";
            this.slider_staticFriction.Size = new System.Drawing.Size(239, 23);
            this.slider_staticFriction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_staticFriction.TabIndex = 8;
            this.slider_staticFriction.Text = "静摩擦";
            this.slider_staticFriction.Value = 0;
            this.slider_staticFriction.ValueChanged += new System.EventHandler(this.slider_staticFriction_ValueChanged);
            // 
            // textBoxX_staticFriction
            // 
            this.textBoxX_staticFriction.Border.Class = "TextBoxBorder";
            this.textBoxX_staticFriction.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_staticFriction.Location = new System.Drawing.Point(264, 3);
            this.textBoxX_staticFriction.Name = "textBoxX_staticFriction";
            this.textBoxX_staticFriction.PreventEnterBeep = true;
            this.textBoxX_staticFriction.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_staticFriction.TabIndex = 9;
            this.textBoxX_staticFriction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_staticFriction_KeyPress);
            // 
            // slider_dynamicFriction
            // 
            this.slider_dynamicFriction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_dynamicFriction.LabelWidth = 60;
            this.slider_dynamicFriction.Location = new System.Drawing.Point(18, 32);
            this.slider_dynamicFriction.Name = "slider_dynamicFriction";
            this.slider_dynamicFriction.Size = new System.Drawing.Size(239, 23);
            this.slider_dynamicFriction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_dynamicFriction.TabIndex = 8;
            this.slider_dynamicFriction.Text = "动摩擦";
            this.slider_dynamicFriction.Value = 0;
            this.slider_dynamicFriction.ValueChanged += new System.EventHandler(this.slider_dynamicFriction_ValueChanged);
            // 
            // textBoxX_dynamicFriction
            // 
            this.textBoxX_dynamicFriction.Border.Class = "TextBoxBorder";
            this.textBoxX_dynamicFriction.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_dynamicFriction.Location = new System.Drawing.Point(264, 32);
            this.textBoxX_dynamicFriction.Name = "textBoxX_dynamicFriction";
            this.textBoxX_dynamicFriction.PreventEnterBeep = true;
            this.textBoxX_dynamicFriction.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_dynamicFriction.TabIndex = 9;
            this.textBoxX_dynamicFriction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_dynamicFriction_KeyPress);
            // 
            // slider_Restitution
            // 
            this.slider_Restitution.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_Restitution.LabelWidth = 60;
            this.slider_Restitution.Location = new System.Drawing.Point(18, 61);
            this.slider_Restitution.Name = "slider_Restitution";
            this.slider_Restitution.Size = new System.Drawing.Size(239, 23);
            this.slider_Restitution.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_Restitution.TabIndex = 8;
            this.slider_Restitution.Text = "回弹系数";
            this.slider_Restitution.Value = 0;
            this.slider_Restitution.ValueChanged += new System.EventHandler(this.slider_Restitution_ValueChanged);
            // 
            // textBoxX_Restitution
            // 
            this.textBoxX_Restitution.Border.Class = "TextBoxBorder";
            this.textBoxX_Restitution.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Restitution.Location = new System.Drawing.Point(264, 61);
            this.textBoxX_Restitution.Name = "textBoxX_Restitution";
            this.textBoxX_Restitution.PreventEnterBeep = true;
            this.textBoxX_Restitution.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_Restitution.TabIndex = 9;
            this.textBoxX_Restitution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_Restitution_KeyPress);
            // 
            // label_BakeFrame
            // 
            this.label_BakeFrame.AutoSize = true;
            this.label_BakeFrame.Location = new System.Drawing.Point(16, 424);
            this.label_BakeFrame.Name = "label_BakeFrame";
            this.label_BakeFrame.Size = new System.Drawing.Size(77, 12);
            this.label_BakeFrame.TabIndex = 3;
            this.label_BakeFrame.Text = "烘培输出帧数";
            // 
            // textBox_bakeFrame
            // 
            this.textBox_bakeFrame.Location = new System.Drawing.Point(100, 421);
            this.textBox_bakeFrame.Name = "textBox_bakeFrame";
            this.textBox_bakeFrame.Size = new System.Drawing.Size(78, 21);
            this.textBox_bakeFrame.TabIndex = 4;
            // 
            // buttonX_OpenDir
            // 
            this.buttonX_OpenDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_OpenDir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_OpenDir.Location = new System.Drawing.Point(388, 394);
            this.buttonX_OpenDir.Name = "buttonX_OpenDir";
            this.buttonX_OpenDir.Size = new System.Drawing.Size(45, 21);
            this.buttonX_OpenDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_OpenDir.Symbol = "\uF122";
            this.buttonX_OpenDir.SymbolSize = 10F;
            this.buttonX_OpenDir.TabIndex = 5;
            this.buttonX_OpenDir.Click += new System.EventHandler(this.buttonX_OpenDir_Click);
            // 
            // slider_AngleX
            // 
            this.slider_AngleX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_AngleX.LabelWidth = 60;
            this.slider_AngleX.Location = new System.Drawing.Point(18, 95);
            this.slider_AngleX.Maximum = 180;
            this.slider_AngleX.Minimum = -179;
            this.slider_AngleX.Name = "slider_AngleX";
            this.slider_AngleX.Size = new System.Drawing.Size(239, 23);
            this.slider_AngleX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_AngleX.TabIndex = 8;
            this.slider_AngleX.Text = "角度X";
            this.slider_AngleX.Value = 0;
            this.slider_AngleX.ValueChanged += new System.EventHandler(this.slider_AngleX_ValueChanged);
            // 
            // slider_AngleY
            // 
            this.slider_AngleY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_AngleY.LabelWidth = 60;
            this.slider_AngleY.Location = new System.Drawing.Point(18, 124);
            this.slider_AngleY.Maximum = 180;
            this.slider_AngleY.Minimum = -179;
            this.slider_AngleY.Name = "slider_AngleY";
            this.slider_AngleY.Size = new System.Drawing.Size(239, 23);
            this.slider_AngleY.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_AngleY.TabIndex = 8;
            this.slider_AngleY.Text = "角度Y";
            this.slider_AngleY.Value = 0;
            this.slider_AngleY.ValueChanged += new System.EventHandler(this.slider_AngleY_ValueChanged);
            // 
            // slider_AngleZ
            // 
            this.slider_AngleZ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_AngleZ.LabelWidth = 60;
            this.slider_AngleZ.Location = new System.Drawing.Point(18, 153);
            this.slider_AngleZ.Maximum = 180;
            this.slider_AngleZ.Minimum = -179;
            this.slider_AngleZ.Name = "slider_AngleZ";
            this.slider_AngleZ.Size = new System.Drawing.Size(239, 23);
            this.slider_AngleZ.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_AngleZ.TabIndex = 8;
            this.slider_AngleZ.Text = "角度Z";
            this.slider_AngleZ.Value = 0;
            this.slider_AngleZ.ValueChanged += new System.EventHandler(this.slider_AngleZ_ValueChanged);
            // 
            // textBoxX_AngleX
            // 
            this.textBoxX_AngleX.Border.Class = "TextBoxBorder";
            this.textBoxX_AngleX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_AngleX.Location = new System.Drawing.Point(264, 95);
            this.textBoxX_AngleX.Name = "textBoxX_AngleX";
            this.textBoxX_AngleX.PreventEnterBeep = true;
            this.textBoxX_AngleX.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_AngleX.TabIndex = 9;
            this.textBoxX_AngleX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_AngleX_KeyPress);
            // 
            // textBoxX_AngleY
            // 
            this.textBoxX_AngleY.Border.Class = "TextBoxBorder";
            this.textBoxX_AngleY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_AngleY.Location = new System.Drawing.Point(264, 124);
            this.textBoxX_AngleY.Name = "textBoxX_AngleY";
            this.textBoxX_AngleY.PreventEnterBeep = true;
            this.textBoxX_AngleY.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_AngleY.TabIndex = 9;
            this.textBoxX_AngleY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_AngleY_KeyPress);
            // 
            // textBoxX_AngleZ
            // 
            this.textBoxX_AngleZ.Border.Class = "TextBoxBorder";
            this.textBoxX_AngleZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_AngleZ.Location = new System.Drawing.Point(264, 153);
            this.textBoxX_AngleZ.Name = "textBoxX_AngleZ";
            this.textBoxX_AngleZ.PreventEnterBeep = true;
            this.textBoxX_AngleZ.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_AngleZ.TabIndex = 9;
            this.textBoxX_AngleZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_AngleZ_KeyPress);
            // 
            // slider_lineraDamping
            // 
            this.slider_lineraDamping.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_lineraDamping.LabelWidth = 60;
            this.slider_lineraDamping.Location = new System.Drawing.Point(18, 189);
            this.slider_lineraDamping.Name = "slider_lineraDamping";
            this.slider_lineraDamping.Size = new System.Drawing.Size(239, 23);
            this.slider_lineraDamping.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_lineraDamping.TabIndex = 8;
            this.slider_lineraDamping.Text = "线性阻尼";
            this.slider_lineraDamping.Value = 0;
            this.slider_lineraDamping.ValueChanged += new System.EventHandler(this.slider_lineraDamping_ValueChanged);
            // 
            // slider_angularDamping
            // 
            this.slider_angularDamping.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_angularDamping.LabelWidth = 60;
            this.slider_angularDamping.Location = new System.Drawing.Point(18, 218);
            this.slider_angularDamping.Name = "slider_angularDamping";
            this.slider_angularDamping.Size = new System.Drawing.Size(239, 23);
            this.slider_angularDamping.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_angularDamping.TabIndex = 8;
            this.slider_angularDamping.Text = "角度阻尼";
            this.slider_angularDamping.Value = 0;
            this.slider_angularDamping.ValueChanged += new System.EventHandler(this.slider_angluarDamping_ValueChanged);
            // 
            // textBoxX_linearDamping
            // 
            this.textBoxX_linearDamping.Border.Class = "TextBoxBorder";
            this.textBoxX_linearDamping.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_linearDamping.Location = new System.Drawing.Point(264, 189);
            this.textBoxX_linearDamping.Name = "textBoxX_linearDamping";
            this.textBoxX_linearDamping.PreventEnterBeep = true;
            this.textBoxX_linearDamping.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_linearDamping.TabIndex = 9;
            this.textBoxX_linearDamping.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_linearDamping_KeyPress);
            // 
            // textBoxX_angularDamping
            // 
            this.textBoxX_angularDamping.Border.Class = "TextBoxBorder";
            this.textBoxX_angularDamping.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_angularDamping.Location = new System.Drawing.Point(264, 218);
            this.textBoxX_angularDamping.Name = "textBoxX_angularDamping";
            this.textBoxX_angularDamping.PreventEnterBeep = true;
            this.textBoxX_angularDamping.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_angularDamping.TabIndex = 9;
            this.textBoxX_angularDamping.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_angularDamping_KeyPress);
            // 
            // textBoxX_SleepThreshold
            // 
            this.textBoxX_SleepThreshold.Border.Class = "TextBoxBorder";
            this.textBoxX_SleepThreshold.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_SleepThreshold.Location = new System.Drawing.Point(81, 247);
            this.textBoxX_SleepThreshold.Name = "textBoxX_SleepThreshold";
            this.textBoxX_SleepThreshold.PreventEnterBeep = true;
            this.textBoxX_SleepThreshold.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_SleepThreshold.TabIndex = 9;
            this.textBoxX_SleepThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_SleepThreshold_KeyPress);
            // 
            // label_SleepThreshold
            // 
            this.label_SleepThreshold.AutoSize = true;
            this.label_SleepThreshold.Location = new System.Drawing.Point(22, 249);
            this.label_SleepThreshold.Name = "label_SleepThreshold";
            this.label_SleepThreshold.Size = new System.Drawing.Size(53, 12);
            this.label_SleepThreshold.TabIndex = 10;
            this.label_SleepThreshold.Text = "睡眠阈值";
            // 
            // checkBoxX_SaveBakedSceneNode
            // 
            this.checkBoxX_SaveBakedSceneNode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_SaveBakedSceneNode.Location = new System.Drawing.Point(18, 312);
            this.checkBoxX_SaveBakedSceneNode.Name = "checkBoxX_SaveBakedSceneNode";
            this.checkBoxX_SaveBakedSceneNode.Size = new System.Drawing.Size(150, 23);
            this.checkBoxX_SaveBakedSceneNode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_SaveBakedSceneNode.TabIndex = 11;
            this.checkBoxX_SaveBakedSceneNode.Text = "输出坍塌SceneNode";
            // 
            // checkBoxX_AddFadeOutMovie
            // 
            this.checkBoxX_AddFadeOutMovie.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_AddFadeOutMovie.Location = new System.Drawing.Point(18, 341);
            this.checkBoxX_AddFadeOutMovie.Name = "checkBoxX_AddFadeOutMovie";
            this.checkBoxX_AddFadeOutMovie.Size = new System.Drawing.Size(150, 23);
            this.checkBoxX_AddFadeOutMovie.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_AddFadeOutMovie.TabIndex = 11;
            this.checkBoxX_AddFadeOutMovie.Text = "输出渐隐动画";
            // 
            // textBoxX_FadeOutFrame
            // 
            this.textBoxX_FadeOutFrame.Border.Class = "TextBoxBorder";
            this.textBoxX_FadeOutFrame.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_FadeOutFrame.Location = new System.Drawing.Point(274, 336);
            this.textBoxX_FadeOutFrame.Name = "textBoxX_FadeOutFrame";
            this.textBoxX_FadeOutFrame.PreventEnterBeep = true;
            this.textBoxX_FadeOutFrame.Size = new System.Drawing.Size(48, 21);
            this.textBoxX_FadeOutFrame.TabIndex = 9;
            // 
            // label_FadeOutFrame
            // 
            this.label_FadeOutFrame.AutoSize = true;
            this.label_FadeOutFrame.Location = new System.Drawing.Point(191, 341);
            this.label_FadeOutFrame.Name = "label_FadeOutFrame";
            this.label_FadeOutFrame.Size = new System.Drawing.Size(77, 12);
            this.label_FadeOutFrame.TabIndex = 10;
            this.label_FadeOutFrame.Text = "渐隐动画帧数";
            // 
            // DestructionBake
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 527);
            this.Controls.Add(this.checkBoxX_AddFadeOutMovie);
            this.Controls.Add(this.checkBoxX_SaveBakedSceneNode);
            this.Controls.Add(this.label_FadeOutFrame);
            this.Controls.Add(this.textBoxX_FadeOutFrame);
            this.Controls.Add(this.label_SleepThreshold);
            this.Controls.Add(this.textBoxX_SleepThreshold);
            this.Controls.Add(this.textBoxX_AngleZ);
            this.Controls.Add(this.textBoxX_Restitution);
            this.Controls.Add(this.textBoxX_angularDamping);
            this.Controls.Add(this.textBoxX_AngleY);
            this.Controls.Add(this.textBoxX_dynamicFriction);
            this.Controls.Add(this.textBoxX_linearDamping);
            this.Controls.Add(this.textBoxX_AngleX);
            this.Controls.Add(this.textBoxX_staticFriction);
            this.Controls.Add(this.slider_angularDamping);
            this.Controls.Add(this.slider_AngleZ);
            this.Controls.Add(this.slider_AngleY);
            this.Controls.Add(this.slider_lineraDamping);
            this.Controls.Add(this.slider_Restitution);
            this.Controls.Add(this.slider_AngleX);
            this.Controls.Add(this.slider_dynamicFriction);
            this.Controls.Add(this.slider_staticFriction);
            this.Controls.Add(this.buttonX_OpenDir);
            this.Controls.Add(this.buttonX_bakePath);
            this.Controls.Add(this.textBox_bakeFrame);
            this.Controls.Add(this.textBox_bakePath);
            this.Controls.Add(this.label_BakeFrame);
            this.Controls.Add(this.label_bakePath);
            this.Controls.Add(this.button_reset);
            this.Controls.Add(this.button_bake);
            this.Controls.Add(this.button_simulate);
            this.Name = "DestructionBake";
            this.Text = "DestructionBake";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button_simulate;
        private System.Windows.Forms.Button button_bake;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.Label label_bakePath;
        private System.Windows.Forms.TextBox textBox_bakePath;
        private DevComponents.DotNetBar.ButtonX buttonX_bakePath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevComponents.DotNetBar.Controls.Slider slider_staticFriction;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_staticFriction;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_dynamicFriction;
        private DevComponents.DotNetBar.Controls.Slider slider_dynamicFriction;
        private DevComponents.DotNetBar.Controls.Slider slider_Restitution;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Restitution;
        private System.Windows.Forms.Label label_BakeFrame;
        private System.Windows.Forms.TextBox textBox_bakeFrame;
        private DevComponents.DotNetBar.ButtonX buttonX_OpenDir;
        private DevComponents.DotNetBar.Controls.Slider slider_AngleX;
        private DevComponents.DotNetBar.Controls.Slider slider_AngleY;
        private DevComponents.DotNetBar.Controls.Slider slider_AngleZ;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_AngleX;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_AngleY;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_AngleZ;
        private DevComponents.DotNetBar.Controls.Slider slider_lineraDamping;
        private DevComponents.DotNetBar.Controls.Slider slider_angularDamping;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_linearDamping;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_angularDamping;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_SleepThreshold;
        private System.Windows.Forms.Label label_SleepThreshold;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_SaveBakedSceneNode;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_AddFadeOutMovie;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_FadeOutFrame;
        private System.Windows.Forms.Label label_FadeOutFrame;
    }
}
