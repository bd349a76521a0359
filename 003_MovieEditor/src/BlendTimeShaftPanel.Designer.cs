namespace MovieEditor
{
    partial class BlendTimeShaftPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.sequenceManageControl1 = new SequenceManageWinFormControlLib.SequenceManageControl();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.DirectorPopup = new DevComponents.DotNetBar.ButtonItem();
            this.CamearActive = new DevComponents.DotNetBar.ButtonItem();
            this.command1 = new DevComponents.DotNetBar.Command();
            this.animationTimeShaftControl1 = new AnimationTimeShaftWinFormControl.AnimationTimeShaftControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.sequenceManageControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.contextMenuBar1);
            this.splitContainer1.Panel2.Controls.Add(this.animationTimeShaftControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1065, 302);
            this.splitContainer1.SplitterDistance = 275;
            this.splitContainer1.TabIndex = 1;
            // 
            // sequenceManageControl1
            // 
            this.sequenceManageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sequenceManageControl1.Location = new System.Drawing.Point(0, 0);
            this.sequenceManageControl1.Name = "sequenceManageControl1";
            this.sequenceManageControl1.Size = new System.Drawing.Size(275, 302);
            this.sequenceManageControl1.TabIndex = 0;
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.contextMenuBar1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.contextMenuBar1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.contextMenuBar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.contextMenuBar1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.contextMenuBar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.contextMenuBar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.contextMenuBar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.contextMenuBar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.contextMenuBar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.contextMenuBar1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.contextMenuBar1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextMenuBar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.contextMenuBar1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.DirectorPopup});
            this.contextMenuBar1.Location = new System.Drawing.Point(89, 89);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(186, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.contextMenuBar1.TabIndex = 1;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // DirectorPopup
            // 
            this.DirectorPopup.AutoExpandOnClick = true;
            this.DirectorPopup.ImagePaddingHorizontal = 8;
            this.DirectorPopup.Name = "DirectorPopup";
            this.DirectorPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CamearActive});
            this.DirectorPopup.Text = "DirectorPopup";
            // 
            // CamearActive
            // 
            this.CamearActive.Command = this.command1;
            this.CamearActive.CommandParameter = "EAT_CameraActive";
            this.CamearActive.ImagePaddingHorizontal = 8;
            this.CamearActive.Name = "CamearActive";
            this.CamearActive.Text = "CamearActive";
            // 
            // command1
            // 
            this.command1.Executed += new System.EventHandler(this.PopupCommand);
            // 
            // animationTimeShaftControl1
            // 
            this.animationTimeShaftControl1.AnimationInterval = 100;
            this.animationTimeShaftControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.animationTimeShaftControl1.Location = new System.Drawing.Point(0, 0);
            this.animationTimeShaftControl1.Name = "animationTimeShaftControl1";
            this.animationTimeShaftControl1.Size = new System.Drawing.Size(786, 302);
            this.animationTimeShaftControl1.TabIndex = 0;
            this.animationTimeShaftControl1.TimeShaftFrame = 0;
            this.animationTimeShaftControl1.VerticalScrollOffset = 0D;
            // 
            // BlendTimeShaftPanel
            // 
            this.ClientSize = new System.Drawing.Size(1065, 302);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BlendTimeShaftPanel";
            this.Text = "导演面板";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlendTimeShaftPanel_FormClosing);
            this.Shown += new System.EventHandler(this.BlendTimeShaftPanel_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private SequenceManageWinFormControlLib.SequenceManageControl sequenceManageControl1;
        private AnimationTimeShaftWinFormControl.AnimationTimeShaftControl animationTimeShaftControl1;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem DirectorPopup;
        private DevComponents.DotNetBar.ButtonItem CamearActive;
        private DevComponents.DotNetBar.Command command1;
    }
}
