namespace WwiseControls
{
    partial class WwiseChooseDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WwiseChooseDialog));
            this.treeView_Wwise = new System.Windows.Forms.TreeView();
            this.button_Update = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_NO = new System.Windows.Forms.Button();
            this.textBox_Search = new System.Windows.Forms.TextBox();
            this.imageList_Wwise = new System.Windows.Forms.ImageList(this.components);
            this.button_Find = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView_Wwise
            // 
            this.treeView_Wwise.Location = new System.Drawing.Point(12, 38);
            this.treeView_Wwise.Name = "treeView_Wwise";
            this.treeView_Wwise.Size = new System.Drawing.Size(350, 400);
            this.treeView_Wwise.TabIndex = 2;
            // 
            // button_Update
            // 
            this.button_Update.Location = new System.Drawing.Point(384, 185);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(75, 23);
            this.button_Update.TabIndex = 3;
            this.button_Update.Text = "刷新";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(384, 214);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_NO
            // 
            this.button_NO.Location = new System.Drawing.Point(384, 244);
            this.button_NO.Name = "button_NO";
            this.button_NO.Size = new System.Drawing.Size(75, 23);
            this.button_NO.TabIndex = 5;
            this.button_NO.Text = "取消";
            this.button_NO.UseVisualStyleBackColor = true;
            this.button_NO.Click += new System.EventHandler(this.button_NO_Click);
            // 
            // textBox_Search
            // 
            this.textBox_Search.Location = new System.Drawing.Point(12, 9);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new System.Drawing.Size(300, 21);
            this.textBox_Search.TabIndex = 6;
            // 
            // imageList_Wwise
            // 
            this.imageList_Wwise.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Wwise.ImageStream")));
            this.imageList_Wwise.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Wwise.Images.SetKeyName(0, "wwiseProject.png");
            this.imageList_Wwise.Images.SetKeyName(1, "workunit.png");
            this.imageList_Wwise.Images.SetKeyName(2, "event.png");
            this.imageList_Wwise.Images.SetKeyName(3, "state.png");
            this.imageList_Wwise.Images.SetKeyName(4, "stategroup.png");
            this.imageList_Wwise.Images.SetKeyName(5, "soundbank.png");
            // 
            // button_Find
            // 
            this.button_Find.Location = new System.Drawing.Point(312, 9);
            this.button_Find.Name = "button_Find";
            this.button_Find.Size = new System.Drawing.Size(50, 21);
            this.button_Find.TabIndex = 7;
            this.button_Find.Text = "搜索";
            this.button_Find.UseVisualStyleBackColor = true;
            this.button_Find.Click += new System.EventHandler(this.button_Find_Click);
            // 
            // WwiseChooseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.button_Find);
            this.Controls.Add(this.textBox_Search);
            this.Controls.Add(this.button_NO);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.treeView_Wwise);
            this.Name = "WwiseChooseDialog";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView_Wwise;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_NO;
        private System.Windows.Forms.TextBox textBox_Search;
        private System.Windows.Forms.ImageList imageList_Wwise;
        private System.Windows.Forms.Button button_Find;
    }
}
