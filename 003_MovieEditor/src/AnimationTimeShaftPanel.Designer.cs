namespace MovieEditor
{
    partial class AnimationTimeShaftPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AnimationTimeShaftWinFormControl.AnimationTimeShaftControl aniTimeShaftControl;
        private System.Windows.Forms.ImageList imageList1;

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
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimationTimeShaftPanel));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.aniTimeShaftControl = new AnimationTimeShaftWinFormControl.AnimationTimeShaftControl();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "user.ico");
            this.imageList1.Images.SetKeyName(1, "fonfile.ico");
            this.imageList1.Images.SetKeyName(2, "warning.ico");
            // 
            // aniTimeShaftControl
            // 
            this.aniTimeShaftControl.AllowDrop = true;
            this.aniTimeShaftControl.AnimationInterval = 100;
            this.aniTimeShaftControl.CanAutoAdjustSequence = true;
            this.aniTimeShaftControl.CanCopyNode = true;
            this.aniTimeShaftControl.CanExpandSequence = false;
            this.aniTimeShaftControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aniTimeShaftControl.FrameControlerVisible = true;
            this.aniTimeShaftControl.Location = new System.Drawing.Point(0, 0);
            this.aniTimeShaftControl.MaxFrame = -1;
            this.aniTimeShaftControl.Name = "aniTimeShaftControl";
            this.aniTimeShaftControl.Size = new System.Drawing.Size(854, 271);
            this.aniTimeShaftControl.TabIndex = 0;
            this.aniTimeShaftControl.TimeShaftFrame = 0;
            this.aniTimeShaftControl.VerticalScrollOffset = 0D;
            this.aniTimeShaftControl.MouseLeave += new System.EventHandler(this.aniTimeShaftControl_MouseLeave);
            // 
            // AnimationTimeShaftPanel
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 271);
            this.Controls.Add(this.aniTimeShaftControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AnimationTimeShaftPanel";
            this.Text = "AnimationTimeShaftPanel";
            this.MouseEnter += new System.EventHandler(this.AnimationTimeShaftPanel_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
