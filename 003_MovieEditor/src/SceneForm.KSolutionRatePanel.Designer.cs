namespace MovieEditor
{
    partial class KSolutionRatePanel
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSolutionRatePanel));
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.textBox_Height = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.textBox_Width = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.button_ModifySolutionRatio = new System.Windows.Forms.Button();
			this.checkBox_Max = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBox_EnableSafeLine = new System.Windows.Forms.CheckBox();
			this.labelX_GridLineCol = new DevComponents.DotNetBar.LabelX();
			this.labelX_GridLineRow = new DevComponents.DotNetBar.LabelX();
			this.integerInput_GridLineCol = new DevComponents.Editors.IntegerInput();
			this.integerInput_GridLineRow = new DevComponents.Editors.IntegerInput();
			this.checkBox_GridLine = new System.Windows.Forms.CheckBox();
			this.checkBox_centercross = new System.Windows.Forms.CheckBox();
			this.checkBox_16p9 = new System.Windows.Forms.CheckBox();
			this.checkBox_16p10 = new System.Windows.Forms.CheckBox();
			this.checkBox_4p3 = new System.Windows.Forms.CheckBox();
			this.checkBox_1p1 = new System.Windows.Forms.CheckBox();
			this.checkBox_1p2 = new System.Windows.Forms.CheckBox();
			this.checkBox_9p16 = new System.Windows.Forms.CheckBox();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.numericUpDown_Ratio = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxSafeLine = new System.Windows.Forms.GroupBox();
			this.integerInput_SafeTitle_V = new DevComponents.Editors.IntegerInput();
			this.integerInput_SafeTitle_H = new DevComponents.Editors.IntegerInput();
			this.checkBox_SafeTitleLock = new System.Windows.Forms.CheckBox();
			this.integerInput_SafeTitlePCT = new DevComponents.Editors.IntegerInput();
			this.checkBox_EnableSafeTitleLine = new System.Windows.Forms.CheckBox();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.integerInput_SafeAction_V = new DevComponents.Editors.IntegerInput();
			this.integerInput_SafeAction_H = new DevComponents.Editors.IntegerInput();
			this.checkBox_SafeActionLock = new System.Windows.Forms.CheckBox();
			this.integerInput_SafeActionPCT = new DevComponents.Editors.IntegerInput();
			this.checkBox_EnableSafeActionLine = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_GridLineCol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_GridLineRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ratio)).BeginInit();
			this.groupBoxSafeLine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeTitle_V)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeTitle_H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeTitlePCT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeAction_V)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeAction_H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeActionPCT)).BeginInit();
			this.SuspendLayout();
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.labelX1.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.labelX1, "labelX1");
			this.labelX1.Name = "labelX1";
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.labelX2.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.labelX2, "labelX2");
			this.labelX2.Name = "labelX2";
			// 
			// textBox_Height
			// 
			// 
			// 
			// 
			this.textBox_Height.Border.Class = "TextBoxBorder";
			this.textBox_Height.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.textBox_Height.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.textBox_Height, "textBox_Height");
			this.textBox_Height.Name = "textBox_Height";
			// 
			// textBox_Width
			// 
			// 
			// 
			// 
			this.textBox_Width.Border.Class = "TextBoxBorder";
			this.textBox_Width.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.textBox_Width.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.textBox_Width, "textBox_Width");
			this.textBox_Width.Name = "textBox_Width";
			// 
			// button_ModifySolutionRatio
			// 
			resources.ApplyResources(this.button_ModifySolutionRatio, "button_ModifySolutionRatio");
			this.button_ModifySolutionRatio.Name = "button_ModifySolutionRatio";
			this.button_ModifySolutionRatio.UseVisualStyleBackColor = true;
			this.button_ModifySolutionRatio.Click += new System.EventHandler(this.button_ModifySolutionRatio_Click);
			// 
			// checkBox_Max
			// 
			resources.ApplyResources(this.checkBox_Max, "checkBox_Max");
			this.checkBox_Max.ForeColor = System.Drawing.Color.Silver;
			this.checkBox_Max.Name = "checkBox_Max";
			this.checkBox_Max.UseVisualStyleBackColor = true;
			this.checkBox_Max.CheckedChanged += new System.EventHandler(this.checkBox_Max_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBox_EnableSafeLine);
			this.groupBox1.Controls.Add(this.labelX_GridLineCol);
			this.groupBox1.Controls.Add(this.labelX_GridLineRow);
			this.groupBox1.Controls.Add(this.integerInput_GridLineCol);
			this.groupBox1.Controls.Add(this.integerInput_GridLineRow);
			this.groupBox1.Controls.Add(this.checkBox_GridLine);
			this.groupBox1.Controls.Add(this.checkBox_centercross);
			this.groupBox1.Controls.Add(this.checkBox_16p9);
			this.groupBox1.Controls.Add(this.checkBox_16p10);
			this.groupBox1.Controls.Add(this.checkBox_4p3);
			this.groupBox1.Controls.Add(this.checkBox_1p1);
			this.groupBox1.Controls.Add(this.checkBox_1p2);
			this.groupBox1.Controls.Add(this.checkBox_9p16);
			this.groupBox1.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// checkBox_EnableSafeLine
			// 
			this.checkBox_EnableSafeLine.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.checkBox_EnableSafeLine, "checkBox_EnableSafeLine");
			this.checkBox_EnableSafeLine.Name = "checkBox_EnableSafeLine";
			this.checkBox_EnableSafeLine.UseVisualStyleBackColor = true;
			this.checkBox_EnableSafeLine.CheckedChanged += new System.EventHandler(this.checkBox_EnableSafeLine_CheckedChanged);
			// 
			// labelX_GridLineCol
			// 
			this.labelX_GridLineCol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX_GridLineCol, "labelX_GridLineCol");
			this.labelX_GridLineCol.Name = "labelX_GridLineCol";
			// 
			// labelX_GridLineRow
			// 
			this.labelX_GridLineRow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX_GridLineRow, "labelX_GridLineRow");
			this.labelX_GridLineRow.Name = "labelX_GridLineRow";
			// 
			// integerInput_GridLineCol
			// 
			// 
			// 
			// 
			this.integerInput_GridLineCol.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput_GridLineCol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			// 
			// 
			// 
			this.integerInput_GridLineCol.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.integerInput_GridLineCol, "integerInput_GridLineCol");
			this.integerInput_GridLineCol.MaxValue = 100;
			this.integerInput_GridLineCol.MinValue = 1;
			this.integerInput_GridLineCol.Name = "integerInput_GridLineCol";
			this.integerInput_GridLineCol.ShowUpDown = true;
			this.integerInput_GridLineCol.Value = 3;
			this.integerInput_GridLineCol.ValueChanged += new System.EventHandler(this.integerInput_GridLineCol_ValueChanged);
			// 
			// integerInput_GridLineRow
			// 
			// 
			// 
			// 
			this.integerInput_GridLineRow.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput_GridLineRow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			// 
			// 
			// 
			this.integerInput_GridLineRow.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.integerInput_GridLineRow, "integerInput_GridLineRow");
			this.integerInput_GridLineRow.MaxValue = 100;
			this.integerInput_GridLineRow.MinValue = 1;
			this.integerInput_GridLineRow.Name = "integerInput_GridLineRow";
			this.integerInput_GridLineRow.ShowUpDown = true;
			this.integerInput_GridLineRow.Value = 3;
			this.integerInput_GridLineRow.ValueChanged += new System.EventHandler(this.integerInput_GridLineRow_ValueChanged);
			// 
			// checkBox_GridLine
			// 
			this.checkBox_GridLine.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.checkBox_GridLine, "checkBox_GridLine");
			this.checkBox_GridLine.Name = "checkBox_GridLine";
			this.checkBox_GridLine.UseVisualStyleBackColor = true;
			this.checkBox_GridLine.CheckedChanged += new System.EventHandler(this.checkBox_GridLine_CheckedChanged);
			// 
			// checkBox_centercross
			// 
			resources.ApplyResources(this.checkBox_centercross, "checkBox_centercross");
			this.checkBox_centercross.ForeColor = System.Drawing.Color.Silver;
			this.checkBox_centercross.Name = "checkBox_centercross";
			this.checkBox_centercross.UseVisualStyleBackColor = true;
			this.checkBox_centercross.CheckedChanged += new System.EventHandler(this.checkBox_centercross_CheckedChanged);
			// 
			// checkBox_16p9
			// 
			resources.ApplyResources(this.checkBox_16p9, "checkBox_16p9");
			this.checkBox_16p9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(170)))), ((int)(((byte)(250)))));
			this.checkBox_16p9.Name = "checkBox_16p9";
			this.checkBox_16p9.UseVisualStyleBackColor = true;
			this.checkBox_16p9.CheckedChanged += new System.EventHandler(this.checkBox_16p9_CheckedChanged);
			// 
			// checkBox_16p10
			// 
			resources.ApplyResources(this.checkBox_16p10, "checkBox_16p10");
			this.checkBox_16p10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(50)))));
			this.checkBox_16p10.Name = "checkBox_16p10";
			this.checkBox_16p10.UseVisualStyleBackColor = true;
			this.checkBox_16p10.CheckedChanged += new System.EventHandler(this.checkBox_16p10_CheckedChanged);
			// 
			// checkBox_4p3
			// 
			resources.ApplyResources(this.checkBox_4p3, "checkBox_4p3");
			this.checkBox_4p3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(200)))), ((int)(((byte)(50)))));
			this.checkBox_4p3.Name = "checkBox_4p3";
			this.checkBox_4p3.UseVisualStyleBackColor = true;
			this.checkBox_4p3.CheckedChanged += new System.EventHandler(this.checkBox_4p3_CheckedChanged);
			// 
			// checkBox_1p1
			// 
			resources.ApplyResources(this.checkBox_1p1, "checkBox_1p1");
			this.checkBox_1p1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
			this.checkBox_1p1.Name = "checkBox_1p1";
			this.checkBox_1p1.UseVisualStyleBackColor = true;
			this.checkBox_1p1.CheckedChanged += new System.EventHandler(this.checkBox_1p1_CheckedChanged);
			// 
			// checkBox_1p2
			// 
			this.checkBox_1p2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			resources.ApplyResources(this.checkBox_1p2, "checkBox_1p2");
			this.checkBox_1p2.Name = "checkBox_1p2";
			this.checkBox_1p2.UseVisualStyleBackColor = true;
			this.checkBox_1p2.CheckedChanged += new System.EventHandler(this.checkBox_1p2_CheckedChanged);
			// 
			// checkBox_9p16
			// 
			this.checkBox_9p16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			resources.ApplyResources(this.checkBox_9p16, "checkBox_9p16");
			this.checkBox_9p16.Name = "checkBox_9p16";
			this.checkBox_9p16.UseVisualStyleBackColor = true;
			this.checkBox_9p16.CheckedChanged += new System.EventHandler(this.checkBox_9p16_CheckedChanged);
			// 
			// labelX3
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.labelX3.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.labelX3, "labelX3");
			this.labelX3.Name = "labelX3";
			// 
			// numericUpDown_Ratio
			// 
			resources.ApplyResources(this.numericUpDown_Ratio, "numericUpDown_Ratio");
			this.numericUpDown_Ratio.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown_Ratio.Name = "numericUpDown_Ratio";
			this.numericUpDown_Ratio.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Silver;
			this.label1.Name = "label1";
			// 
			// groupBoxSafeLine
			// 
			this.groupBoxSafeLine.Controls.Add(this.integerInput_SafeTitle_V);
			this.groupBoxSafeLine.Controls.Add(this.integerInput_SafeTitle_H);
			this.groupBoxSafeLine.Controls.Add(this.checkBox_SafeTitleLock);
			this.groupBoxSafeLine.Controls.Add(this.integerInput_SafeTitlePCT);
			this.groupBoxSafeLine.Controls.Add(this.checkBox_EnableSafeTitleLine);
			this.groupBoxSafeLine.Controls.Add(this.labelX7);
			this.groupBoxSafeLine.Controls.Add(this.labelX6);
			this.groupBoxSafeLine.Controls.Add(this.labelX5);
			this.groupBoxSafeLine.Controls.Add(this.labelX4);
			this.groupBoxSafeLine.Controls.Add(this.integerInput_SafeAction_V);
			this.groupBoxSafeLine.Controls.Add(this.integerInput_SafeAction_H);
			this.groupBoxSafeLine.Controls.Add(this.checkBox_SafeActionLock);
			this.groupBoxSafeLine.Controls.Add(this.integerInput_SafeActionPCT);
			this.groupBoxSafeLine.Controls.Add(this.checkBox_EnableSafeActionLine);
			resources.ApplyResources(this.groupBoxSafeLine, "groupBoxSafeLine");
			this.groupBoxSafeLine.ForeColor = System.Drawing.Color.Silver;
			this.groupBoxSafeLine.Name = "groupBoxSafeLine";
			this.groupBoxSafeLine.TabStop = false;
			// 
			// integerInput_SafeTitle_V
			// 
			// 
			// 
			// 
			this.integerInput_SafeTitle_V.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput_SafeTitle_V.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			// 
			// 
			// 
			this.integerInput_SafeTitle_V.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.integerInput_SafeTitle_V, "integerInput_SafeTitle_V");
			this.integerInput_SafeTitle_V.MaxValue = 100;
			this.integerInput_SafeTitle_V.MinValue = 1;
			this.integerInput_SafeTitle_V.Name = "integerInput_SafeTitle_V";
			this.integerInput_SafeTitle_V.ShowUpDown = true;
			this.integerInput_SafeTitle_V.Value = 20;
			this.integerInput_SafeTitle_V.ValueChanged += new System.EventHandler(this.integerInput_SafeTitle_V_ValueChanged);
			// 
			// integerInput_SafeTitle_H
			// 
			// 
			// 
			// 
			this.integerInput_SafeTitle_H.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput_SafeTitle_H.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			// 
			// 
			// 
			this.integerInput_SafeTitle_H.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.integerInput_SafeTitle_H, "integerInput_SafeTitle_H");
			this.integerInput_SafeTitle_H.MaxValue = 100;
			this.integerInput_SafeTitle_H.MinValue = 1;
			this.integerInput_SafeTitle_H.Name = "integerInput_SafeTitle_H";
			this.integerInput_SafeTitle_H.ShowUpDown = true;
			this.integerInput_SafeTitle_H.Value = 20;
			this.integerInput_SafeTitle_H.ValueChanged += new System.EventHandler(this.integerInput_SafeTitle_H_ValueChanged);
			// 
			// checkBox_SafeTitleLock
			// 
			this.checkBox_SafeTitleLock.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.checkBox_SafeTitleLock, "checkBox_SafeTitleLock");
			this.checkBox_SafeTitleLock.Name = "checkBox_SafeTitleLock";
			this.checkBox_SafeTitleLock.UseVisualStyleBackColor = true;
			this.checkBox_SafeTitleLock.CheckedChanged += new System.EventHandler(this.checkBox_SafeTitleLock_CheckedChanged);
			// 
			// integerInput_SafeTitlePCT
			// 
			// 
			// 
			// 
			this.integerInput_SafeTitlePCT.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput_SafeTitlePCT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			// 
			// 
			// 
			this.integerInput_SafeTitlePCT.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.integerInput_SafeTitlePCT, "integerInput_SafeTitlePCT");
			this.integerInput_SafeTitlePCT.MaxValue = 100;
			this.integerInput_SafeTitlePCT.MinValue = 1;
			this.integerInput_SafeTitlePCT.Name = "integerInput_SafeTitlePCT";
			this.integerInput_SafeTitlePCT.ShowUpDown = true;
			this.integerInput_SafeTitlePCT.Value = 20;
			this.integerInput_SafeTitlePCT.ValueChanged += new System.EventHandler(this.integerInput_SafeTitlePCT_ValueChanged);
			// 
			// checkBox_EnableSafeTitleLine
			// 
			this.checkBox_EnableSafeTitleLine.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.checkBox_EnableSafeTitleLine, "checkBox_EnableSafeTitleLine");
			this.checkBox_EnableSafeTitleLine.Name = "checkBox_EnableSafeTitleLine";
			this.checkBox_EnableSafeTitleLine.UseVisualStyleBackColor = true;
			this.checkBox_EnableSafeTitleLine.CheckedChanged += new System.EventHandler(this.checkBox_EnableSafeTitleLine_CheckedChanged);
			// 
			// labelX7
			// 
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX7, "labelX7");
			this.labelX7.Name = "labelX7";
			// 
			// labelX6
			// 
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX6, "labelX6");
			this.labelX6.Name = "labelX6";
			// 
			// labelX5
			// 
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX5, "labelX5");
			this.labelX5.Name = "labelX5";
			// 
			// labelX4
			// 
			this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX4, "labelX4");
			this.labelX4.Name = "labelX4";
			// 
			// integerInput_SafeAction_V
			// 
			// 
			// 
			// 
			this.integerInput_SafeAction_V.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput_SafeAction_V.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			// 
			// 
			// 
			this.integerInput_SafeAction_V.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.integerInput_SafeAction_V, "integerInput_SafeAction_V");
			this.integerInput_SafeAction_V.MaxValue = 100;
			this.integerInput_SafeAction_V.MinValue = 1;
			this.integerInput_SafeAction_V.Name = "integerInput_SafeAction_V";
			this.integerInput_SafeAction_V.ShowUpDown = true;
			this.integerInput_SafeAction_V.Value = 10;
			this.integerInput_SafeAction_V.ValueChanged += new System.EventHandler(this.integerInput_SafeAction_V_ValueChanged);
			// 
			// integerInput_SafeAction_H
			// 
			// 
			// 
			// 
			this.integerInput_SafeAction_H.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput_SafeAction_H.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			// 
			// 
			// 
			this.integerInput_SafeAction_H.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.integerInput_SafeAction_H, "integerInput_SafeAction_H");
			this.integerInput_SafeAction_H.MaxValue = 100;
			this.integerInput_SafeAction_H.MinValue = 1;
			this.integerInput_SafeAction_H.Name = "integerInput_SafeAction_H";
			this.integerInput_SafeAction_H.ShowUpDown = true;
			this.integerInput_SafeAction_H.Value = 10;
			this.integerInput_SafeAction_H.ValueChanged += new System.EventHandler(this.integerInput_SafeAction_H_ValueChanged);
			// 
			// checkBox_SafeActionLock
			// 
			this.checkBox_SafeActionLock.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.checkBox_SafeActionLock, "checkBox_SafeActionLock");
			this.checkBox_SafeActionLock.Name = "checkBox_SafeActionLock";
			this.checkBox_SafeActionLock.UseVisualStyleBackColor = true;
			this.checkBox_SafeActionLock.CheckedChanged += new System.EventHandler(this.checkBox_SafeActionLock_CheckedChanged);
			// 
			// integerInput_SafeActionPCT
			// 
			// 
			// 
			// 
			this.integerInput_SafeActionPCT.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput_SafeActionPCT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			// 
			// 
			// 
			this.integerInput_SafeActionPCT.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			resources.ApplyResources(this.integerInput_SafeActionPCT, "integerInput_SafeActionPCT");
			this.integerInput_SafeActionPCT.MaxValue = 100;
			this.integerInput_SafeActionPCT.MinValue = 1;
			this.integerInput_SafeActionPCT.Name = "integerInput_SafeActionPCT";
			this.integerInput_SafeActionPCT.ShowUpDown = true;
			this.integerInput_SafeActionPCT.Value = 10;
			this.integerInput_SafeActionPCT.ValueChanged += new System.EventHandler(this.integerInput_SafeActionPCT_ValueChanged);
			// 
			// checkBox_EnableSafeActionLine
			// 
			this.checkBox_EnableSafeActionLine.ForeColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.checkBox_EnableSafeActionLine, "checkBox_EnableSafeActionLine");
			this.checkBox_EnableSafeActionLine.Name = "checkBox_EnableSafeActionLine";
			this.checkBox_EnableSafeActionLine.UseVisualStyleBackColor = true;
			this.checkBox_EnableSafeActionLine.CheckedChanged += new System.EventHandler(this.checkBox_EnableSafeActionLine_CheckedChanged);
			// 
			// KSolutionRatePanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.Controls.Add(this.groupBoxSafeLine);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown_Ratio);
			this.Controls.Add(this.labelX3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.checkBox_Max);
			this.Controls.Add(this.button_ModifySolutionRatio);
			this.Controls.Add(this.textBox_Width);
			this.Controls.Add(this.textBox_Height);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.labelX1);
			this.DoubleBuffered = true;
			this.EnableGlass = false;
			this.Name = "KSolutionRatePanel";
			this.ShowIcon = false;
			this.Activated += new System.EventHandler(this.KSolutionRatePanel_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_GridLineCol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_GridLineRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ratio)).EndInit();
			this.groupBoxSafeLine.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeTitle_V)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeTitle_H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeTitlePCT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeAction_V)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeAction_H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SafeActionPCT)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Height;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Width;
        private System.Windows.Forms.Button button_ModifySolutionRatio;
        private System.Windows.Forms.CheckBox checkBox_Max;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_centercross;
        private System.Windows.Forms.CheckBox checkBox_16p9;
        private System.Windows.Forms.CheckBox checkBox_16p10;
        private System.Windows.Forms.CheckBox checkBox_4p3;
        private System.Windows.Forms.CheckBox checkBox_1p1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.NumericUpDown numericUpDown_Ratio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_9p16;
        private System.Windows.Forms.CheckBox checkBox_1p2;
        private System.Windows.Forms.CheckBox checkBox_GridLine;
        private DevComponents.DotNetBar.LabelX labelX_GridLineCol;
        private DevComponents.DotNetBar.LabelX labelX_GridLineRow;
        private DevComponents.Editors.IntegerInput integerInput_GridLineCol;
        private DevComponents.Editors.IntegerInput integerInput_GridLineRow;
        private System.Windows.Forms.CheckBox checkBox_EnableSafeLine;
        private System.Windows.Forms.GroupBox groupBoxSafeLine;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.Editors.IntegerInput integerInput_SafeAction_V;
        private DevComponents.Editors.IntegerInput integerInput_SafeAction_H;
        private System.Windows.Forms.CheckBox checkBox_SafeActionLock;
        private DevComponents.Editors.IntegerInput integerInput_SafeActionPCT;
        private System.Windows.Forms.CheckBox checkBox_EnableSafeActionLine;
        private DevComponents.Editors.IntegerInput integerInput_SafeTitle_V;
        private DevComponents.Editors.IntegerInput integerInput_SafeTitle_H;
        private System.Windows.Forms.CheckBox checkBox_SafeTitleLock;
        private DevComponents.Editors.IntegerInput integerInput_SafeTitlePCT;
        private System.Windows.Forms.CheckBox checkBox_EnableSafeTitleLine;
        private DevComponents.DotNetBar.LabelX labelX7;
    }
}
