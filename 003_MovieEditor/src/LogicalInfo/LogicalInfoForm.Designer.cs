namespace MovieEditor.LogicalInfo
{
    partial class LogicalInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogicalInfoForm));
            this.buttonX_LoadAllNpc = new DevComponents.DotNetBar.ButtonX();
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.buttonX_ClearAllNpc = new DevComponents.DotNetBar.ButtonX();
            this.statusStrip_LogicInfo = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar_Load = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel_State = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.checkBoxX_Async = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            this.statusStrip_LogicInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonX_LoadAllNpc
            // 
            this.buttonX_LoadAllNpc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_LoadAllNpc.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_LoadAllNpc, "buttonX_LoadAllNpc");
            this.buttonX_LoadAllNpc.Name = "buttonX_LoadAllNpc";
            this.buttonX_LoadAllNpc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_LoadAllNpc.Click += new System.EventHandler(this.buttonX_LoadAllNpc_Click);
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // 
            // 
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.advTree1, "advTree1");
            this.advTree1.ForeColor = System.Drawing.Color.Silver;
            this.advTree1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.advTree1.Name = "advTree1";
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.PathSeparator = ";";
            this.advTree1.Styles.Add(this.elementStyle1);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // buttonX_ClearAllNpc
            // 
            this.buttonX_ClearAllNpc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_ClearAllNpc.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonX_ClearAllNpc, "buttonX_ClearAllNpc");
            this.buttonX_ClearAllNpc.Name = "buttonX_ClearAllNpc";
            this.buttonX_ClearAllNpc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_ClearAllNpc.Click += new System.EventHandler(this.buttonX_ClearAllNpc_Click);
            // 
            // statusStrip_LogicInfo
            // 
            this.statusStrip_LogicInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar_Load,
            this.toolStripStatusLabel_State});
            resources.ApplyResources(this.statusStrip_LogicInfo, "statusStrip_LogicInfo");
            this.statusStrip_LogicInfo.Name = "statusStrip_LogicInfo";
            // 
            // toolStripProgressBar_Load
            // 
            this.toolStripProgressBar_Load.Name = "toolStripProgressBar_Load";
            resources.ApplyResources(this.toolStripProgressBar_Load, "toolStripProgressBar_Load");
            // 
            // toolStripStatusLabel_State
            // 
            this.toolStripStatusLabel_State.ForeColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabel_State.Name = "toolStripStatusLabel_State";
            resources.ApplyResources(this.toolStripStatusLabel_State, "toolStripStatusLabel_State");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBoxX_Async
            // 
            // 
            // 
            // 
            this.checkBoxX_Async.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBoxX_Async, "checkBoxX_Async");
            this.checkBoxX_Async.Name = "checkBoxX_Async";
            this.checkBoxX_Async.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Async.TextColor = System.Drawing.Color.Silver;
            // 
            // LogicalInfoForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBoxX_Async);
            this.Controls.Add(this.statusStrip_LogicInfo);
            this.Controls.Add(this.advTree1);
            this.Controls.Add(this.buttonX_ClearAllNpc);
            this.Controls.Add(this.buttonX_LoadAllNpc);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "LogicalInfoForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogicalInfoForm_FormClosing);
            this.Load += new System.EventHandler(this.LogicalInfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            this.statusStrip_LogicInfo.ResumeLayout(false);
            this.statusStrip_LogicInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonX_LoadAllNpc;
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ButtonX buttonX_ClearAllNpc;
        private System.Windows.Forms.StatusStrip statusStrip_LogicInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_State;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_Load;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Async;
    }
}
