using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace MovieEditor.ToolForm
{
    partial class BatchActionImportForm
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
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonX_SelectDir = new DevComponents.DotNetBar.ButtonX();
            this.labelX_Camera = new DevComponents.DotNetBar.LabelX();
            this.buttonX_SelectCamera = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_AddActor = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_RemoveActor = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_ScanData = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_AddAllCameraCut = new DevComponents.DotNetBar.ButtonX();
            this.listBoxAdv_Actor = new DevComponents.DotNetBar.ListBoxAdv();
            this.textBoxX_Path = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // buttonX_SelectDir
            // 
            this.buttonX_SelectDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectDir.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_SelectDir.Location = new System.Drawing.Point(400, 12);
            this.buttonX_SelectDir.Name = "buttonX_SelectDir";
            this.buttonX_SelectDir.Size = new System.Drawing.Size(29, 23);
            this.buttonX_SelectDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_SelectDir.Symbol = "";
            this.buttonX_SelectDir.TabIndex = 0;
            this.buttonX_SelectDir.Click += new System.EventHandler(this.buttonX_SelectDir_Click);
            // 
            // labelX_Camera
            // 
            // 
            // 
            // 
            this.labelX_Camera.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Camera.Location = new System.Drawing.Point(12, 13);
            this.labelX_Camera.Name = "labelX_Camera";
            this.labelX_Camera.Size = new System.Drawing.Size(75, 23);
            this.labelX_Camera.TabIndex = 2;
            this.labelX_Camera.Text = "相机：";
            // 
            // buttonX_SelectCamera
            // 
            this.buttonX_SelectCamera.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectCamera.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_SelectCamera.Location = new System.Drawing.Point(137, 13);
            this.buttonX_SelectCamera.Name = "buttonX_SelectCamera";
            this.buttonX_SelectCamera.Size = new System.Drawing.Size(75, 23);
            this.buttonX_SelectCamera.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_SelectCamera.TabIndex = 0;
            this.buttonX_SelectCamera.Text = "选择摄像机";
            this.buttonX_SelectCamera.Click += new System.EventHandler(this.buttonX_SelectCamera_Click);
            // 
            // buttonX_AddActor
            // 
            this.buttonX_AddActor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_AddActor.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_AddActor.Location = new System.Drawing.Point(12, 63);
            this.buttonX_AddActor.Name = "buttonX_AddActor";
            this.buttonX_AddActor.Size = new System.Drawing.Size(75, 23);
            this.buttonX_AddActor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_AddActor.TabIndex = 0;
            this.buttonX_AddActor.Text = "添加演员";
            this.buttonX_AddActor.Click += new System.EventHandler(this.buttonX_AddActor_Click);
            // 
            // buttonX_RemoveActor
            // 
            this.buttonX_RemoveActor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_RemoveActor.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_RemoveActor.Location = new System.Drawing.Point(93, 63);
            this.buttonX_RemoveActor.Name = "buttonX_RemoveActor";
            this.buttonX_RemoveActor.Size = new System.Drawing.Size(75, 23);
            this.buttonX_RemoveActor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_RemoveActor.TabIndex = 0;
            this.buttonX_RemoveActor.Text = "删除演员";
            this.buttonX_RemoveActor.Click += new System.EventHandler(this.buttonX_RemoveActor_Click);
            // 
            // buttonX_ScanData
            // 
            this.buttonX_ScanData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_ScanData.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_ScanData.Location = new System.Drawing.Point(252, 52);
            this.buttonX_ScanData.Name = "buttonX_ScanData";
            this.buttonX_ScanData.Size = new System.Drawing.Size(90, 23);
            this.buttonX_ScanData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_ScanData.TabIndex = 0;
            this.buttonX_ScanData.Text = "扫描镜头数据";
            this.buttonX_ScanData.Click += new System.EventHandler(this.buttonX_ScanData_Click);
            // 
            // buttonX_AddAllCameraCut
            // 
            this.buttonX_AddAllCameraCut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_AddAllCameraCut.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_AddAllCameraCut.Location = new System.Drawing.Point(359, 52);
            this.buttonX_AddAllCameraCut.Name = "buttonX_AddAllCameraCut";
            this.buttonX_AddAllCameraCut.Size = new System.Drawing.Size(82, 23);
            this.buttonX_AddAllCameraCut.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_AddAllCameraCut.TabIndex = 0;
            this.buttonX_AddAllCameraCut.Text = "添加所有镜头";
            this.buttonX_AddAllCameraCut.Click += new System.EventHandler(this.buttonX_AddAllCameraCut_Click);
            // 
            // listBoxAdv_Actor
            // 
            this.listBoxAdv_Actor.AutoScroll = true;
            // 
            // 
            // 
            this.listBoxAdv_Actor.BackgroundStyle.Class = "ListBoxAdv";
            this.listBoxAdv_Actor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listBoxAdv_Actor.CheckStateMember = null;
            // 
            // 
            // 
            this.listBoxAdv_Actor.ContainerControlProcessDialogKey = true;
            this.listBoxAdv_Actor.DragDropSupport = true;
            this.listBoxAdv_Actor.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.listBoxAdv_Actor.Location = new System.Drawing.Point(12, 92);
            this.listBoxAdv_Actor.Name = "listBoxAdv_Actor";
            this.listBoxAdv_Actor.SelectionMode = DevComponents.DotNetBar.eSelectionMode.MultipleItems;
            this.listBoxAdv_Actor.Size = new System.Drawing.Size(200, 213);
            this.listBoxAdv_Actor.TabIndex = 4;
            this.listBoxAdv_Actor.Text = "listBoxAdv1";
            // 
            // textBoxX_Path
            // 
            // 
            // 
            // 
            this.textBoxX_Path.Border.Class = "TextBoxBorder";
            this.textBoxX_Path.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Path.Location = new System.Drawing.Point(252, 12);
            this.textBoxX_Path.Name = "textBoxX_Path";
            this.textBoxX_Path.PreventEnterBeep = true;
            this.textBoxX_Path.Size = new System.Drawing.Size(142, 21);
            this.textBoxX_Path.TabIndex = 5;
            this.textBoxX_Path.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxX_Path_KeyDown);
            this.textBoxX_Path.Validated += new System.EventHandler(this.textBoxX_Path_Validated);
            // 
            // BatchActionImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 321);
            this.Controls.Add(this.textBoxX_Path);
            this.Controls.Add(this.listBoxAdv_Actor);
            this.Controls.Add(this.labelX_Camera);
            this.Controls.Add(this.buttonX_RemoveActor);
            this.Controls.Add(this.buttonX_AddActor);
            this.Controls.Add(this.buttonX_SelectCamera);
            this.Controls.Add(this.buttonX_ScanData);
            this.Controls.Add(this.buttonX_AddAllCameraCut);
            this.Controls.Add(this.buttonX_SelectDir);
            this.Name = "BatchActionImportForm";
            this.Text = "BatchActionImportForm";
            this.ResumeLayout(false);

        }

        #endregion

        private FolderBrowserDialog folderBrowserDialog1;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectDir;
        private DevComponents.DotNetBar.LabelX labelX_Camera;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectCamera;
        private DevComponents.DotNetBar.ButtonX buttonX_AddActor;
        private DevComponents.DotNetBar.ButtonX buttonX_RemoveActor;
        private DevComponents.DotNetBar.ButtonX buttonX_ScanData;
        private DevComponents.DotNetBar.ButtonX buttonX_AddAllCameraCut;
        private DevComponents.DotNetBar.ListBoxAdv listBoxAdv_Actor;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Path;
    }
}
