/*
 * Collects FBX export settings from a dark-themed dialog and passes them to the scene's native
 * export call when the Export button is clicked. The two checkbox handlers enable or disable
 * dependent options: texture settings follow the material box, and skeleton-animation and socket
 * options follow the skin box. The caller sets ExportFileName, ExportSelected and EnableExportSkin
 * before showing the form, and the click handler reads them along with the control states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;

using MovieEngineCLR;

namespace MovieEditor.Fbx
{
    public class FbxExportForm : Office2007Form
    {
        /// <summary>
        /// Used both as the name of the export's subfolder and as the file name passed to the
        /// exporter.
        /// </summary>
        String m_strExportFileName = String.Empty;
        public String ExportFileName
        {
            set { m_strExportFileName = value; }
            get { return m_strExportFileName; }
        }

        MovieEngineCLR.KGSceneCLR m_Scene;
        bool m_bEnableExportSkin = false;
        /// <summary>
        /// The setter also enables or disables the skin checkbox, so it relies on the constructor
        /// having already created the controls.
        /// </summary>
        public bool EnableExportSkin
        {
            set 
            { 
                m_bEnableExportSkin = value;
                checkBox_Skin.Enabled = value;
            }
            get {return m_bEnableExportSkin;}
        }

        bool m_bExportSelected = true;
        public bool ExportSelected
        {
            set { m_bExportSelected = value; }
            get { return m_bExportSelected; }
        }

        public FbxExportForm(MovieEngineCLR.KGSceneCLR scene)
        {
            this.m_Scene = scene;

            // Must run before the next two lines, which touch controls that InitializeComponent
            // creates.
            InitializeComponent();
            checkBox_Skin.Enabled = m_bEnableExportSkin;

            // The list holds tga then png, so index 1 selects png.
            this.comboBoxEx_ImageType.SelectedIndex = 1;
        }

        private void buttonX_ExportFbx_Click(object sender, EventArgs e)
        {
            bool bExportMaterial = checkBox_Material.Checked;
            bool bExportSkin = checkBox_Skin.Checked;
            bool bExportSkeletonAni = checkBox_ExportSkeletonAni.Checked;
            bool bExportSocket = checkBox_ExportSocketAsBone.Checked;
            // TryParse overwrites these defaults with 0 when the text is not a valid unsigned
            // number, such as "abc" or "-5".
            uint uWidth = 1024, uHeight = 1024;
            String dir = EditorLayer.SourcesDir + "fbx/";
            uint uTextureType = 0;
            //目标格式
            ImageType targetType = ImageType.png;

            uint.TryParse(textBox_TextureWidth.Text, out uWidth);
            uint.TryParse(textBox_TextureHeight.Text, out uHeight);

            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }

            // Builds a bit mask by OR-ing one flag per checked texture box; for example, diffuse
            // plus normal sets both the ALBEDO and NORMAL bits.
            if (checkBox_Diffuse.Checked)
                uTextureType |= (uint)IXMEREN_FBX_EXPORT_TEXTURE_OPTION_MANAGED.ALBEDO;
            if (checkBox_Normal.Checked)
                uTextureType |= (uint)IXMEREN_FBX_EXPORT_TEXTURE_OPTION_MANAGED.NORMAL;
            if (checkBox_MRE.Checked)
                uTextureType |= (uint)IXMEREN_FBX_EXPORT_TEXTURE_OPTION_MANAGED.MRE;
            if (checkBox_Specular.Checked)
                uTextureType |= (uint)IXMEREN_FBX_EXPORT_TEXTURE_OPTION_MANAGED.SPECULAR;

            // Text that matches no case leaves targetType at png.
            switch (comboBoxEx_ImageType.Text)
            {
                case "tga":
                    targetType = ImageType.tga;
                    break;
                case "png":
                    targetType = ImageType.png;
                    break;
                case "dds":
                    targetType = ImageType.dds;
                    break;
            }

            // Booleans are passed as 1 or 0. For ExportFileName "hero", the output folder is
            // SourcesDir + "fbx/hero/" and the file name is "hero".
            m_Scene.ExportSceneToFbx(0, 0, 1, bExportMaterial ? 1 : 0, bExportSkin ? 1 : 0,
                                    bExportSkeletonAni ? 1 : 0, bExportSocket ? 1 : 0,
                                   m_bExportSelected ? 1 : 0,
                                   uWidth, uHeight, uTextureType, (uint)targetType,
                                   dir + ExportFileName + "/", ExportFileName);
        }

        /// <summary>
        /// Texture size, texture-type and format controls are usable only while material export is
        /// checked.
        /// </summary>
        private void checkBox_Material_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnabled = checkBox_Material.Checked;
            textBox_TextureHeight.Enabled = bEnabled;
            textBox_TextureWidth.Enabled = bEnabled;
            checkBox_Diffuse.Enabled = bEnabled;
            checkBox_Normal.Enabled = bEnabled;
            checkBox_MRE.Enabled = bEnabled;
            checkBox_Specular.Enabled = bEnabled;
            comboBoxEx_ImageType.Enabled = bEnabled;
        }

        /// <summary>
        /// Both dependent boxes start disabled and become usable only while skin export is checked.
        /// </summary>
        private void checkBox_Skin_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnabled = checkBox_Skin.Checked;
            checkBox_ExportSkeletonAni.Enabled = bEnabled;
            checkBox_ExportSocketAsBone.Enabled = bEnabled;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Material is set to checked before its handler is attached, so the handler does not run
        /// during setup, and its dependent controls keep their default enabled state.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_Material = new System.Windows.Forms.CheckBox();
            this.checkBox_Skin = new System.Windows.Forms.CheckBox();
            this.textBox_TextureWidth = new System.Windows.Forms.TextBox();
            this.textBox_TextureHeight = new System.Windows.Forms.TextBox();
            this.buttonX_ExportFbx = new DevComponents.DotNetBar.ButtonX();
            this.labelX_TextureWidth = new DevComponents.DotNetBar.LabelX();
            this.labelX_TextureHeight = new DevComponents.DotNetBar.LabelX();
            this.checkBox_Diffuse = new System.Windows.Forms.CheckBox();
            this.checkBox_Normal = new System.Windows.Forms.CheckBox();
            this.checkBox_MRE = new System.Windows.Forms.CheckBox();
            this.checkBox_Specular = new System.Windows.Forms.CheckBox();
            this.label_ExportSkinTips = new System.Windows.Forms.Label();
            this.checkBox_ExportSkeletonAni = new System.Windows.Forms.CheckBox();
            this.checkBox_ExportSocketAsBone = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxEx_ImageType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX_ImageType = new DevComponents.DotNetBar.LabelX();
            this.comboItem_tga = new DevComponents.Editors.ComboItem();
            this.comboItem_png = new DevComponents.Editors.ComboItem();
            this.SuspendLayout();
            // 
            // checkBox_Material
            // 
            this.checkBox_Material.AutoSize = true;
            this.checkBox_Material.Checked = true;
            this.checkBox_Material.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Material.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_Material.Location = new System.Drawing.Point(12, 12);
            this.checkBox_Material.Name = "checkBox_Material";
            this.checkBox_Material.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Material.TabIndex = 0;
            this.checkBox_Material.Text = "导出材质";
            this.checkBox_Material.UseVisualStyleBackColor = true;
            this.checkBox_Material.CheckedChanged += new System.EventHandler(this.checkBox_Material_CheckedChanged);
            // 
            // checkBox_Skin
            // 
            this.checkBox_Skin.AutoSize = true;
            this.checkBox_Skin.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_Skin.Location = new System.Drawing.Point(12, 129);
            this.checkBox_Skin.Name = "checkBox_Skin";
            this.checkBox_Skin.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Skin.TabIndex = 1;
            this.checkBox_Skin.Text = "导出蒙皮";
            this.checkBox_Skin.UseVisualStyleBackColor = true;
            this.checkBox_Skin.CheckedChanged += new System.EventHandler(this.checkBox_Skin_CheckedChanged);
            // 
            // textBox_TextureWidth
            // 
            this.textBox_TextureWidth.Location = new System.Drawing.Point(211, 7);
            this.textBox_TextureWidth.Name = "textBox_TextureWidth";
            this.textBox_TextureWidth.Size = new System.Drawing.Size(100, 21);
            this.textBox_TextureWidth.TabIndex = 2;
            this.textBox_TextureWidth.Text = "1024";
            // 
            // textBox_TextureHeight
            // 
            this.textBox_TextureHeight.Location = new System.Drawing.Point(211, 34);
            this.textBox_TextureHeight.Name = "textBox_TextureHeight";
            this.textBox_TextureHeight.Size = new System.Drawing.Size(100, 21);
            this.textBox_TextureHeight.TabIndex = 2;
            this.textBox_TextureHeight.Text = "1024";
            // 
            // buttonX_ExportFbx
            // 
            this.buttonX_ExportFbx.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_ExportFbx.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_ExportFbx.Location = new System.Drawing.Point(236, 215);
            this.buttonX_ExportFbx.Name = "buttonX_ExportFbx";
            this.buttonX_ExportFbx.Size = new System.Drawing.Size(75, 23);
            this.buttonX_ExportFbx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_ExportFbx.TabIndex = 3;
            this.buttonX_ExportFbx.Text = "导出";
            this.buttonX_ExportFbx.Click += new System.EventHandler(this.buttonX_ExportFbx_Click);
            // 
            // labelX_TextureWidth
            // 
            this.labelX_TextureWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_TextureWidth.ForeColor = System.Drawing.Color.Silver;
            this.labelX_TextureWidth.Location = new System.Drawing.Point(168, 5);
            this.labelX_TextureWidth.Name = "labelX_TextureWidth";
            this.labelX_TextureWidth.Size = new System.Drawing.Size(37, 23);
            this.labelX_TextureWidth.TabIndex = 4;
            this.labelX_TextureWidth.Text = "宽";
            // 
            // labelX_TextureHeight
            // 
            this.labelX_TextureHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_TextureHeight.ForeColor = System.Drawing.Color.Silver;
            this.labelX_TextureHeight.Location = new System.Drawing.Point(168, 31);
            this.labelX_TextureHeight.Name = "labelX_TextureHeight";
            this.labelX_TextureHeight.Size = new System.Drawing.Size(37, 23);
            this.labelX_TextureHeight.TabIndex = 4;
            this.labelX_TextureHeight.Text = "高";
            // 
            // checkBox_Diffuse
            // 
            this.checkBox_Diffuse.AutoSize = true;
            this.checkBox_Diffuse.Checked = true;
            this.checkBox_Diffuse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Diffuse.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_Diffuse.Location = new System.Drawing.Point(28, 65);
            this.checkBox_Diffuse.Name = "checkBox_Diffuse";
            this.checkBox_Diffuse.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Diffuse.TabIndex = 0;
            this.checkBox_Diffuse.Text = "基础色";
            this.checkBox_Diffuse.UseVisualStyleBackColor = true;
            // 
            // checkBox_Normal
            // 
            this.checkBox_Normal.AutoSize = true;
            this.checkBox_Normal.Checked = true;
            this.checkBox_Normal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Normal.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_Normal.Location = new System.Drawing.Point(94, 65);
            this.checkBox_Normal.Name = "checkBox_Normal";
            this.checkBox_Normal.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Normal.TabIndex = 0;
            this.checkBox_Normal.Text = "法线";
            this.checkBox_Normal.UseVisualStyleBackColor = true;
            // 
            // checkBox_MRE
            // 
            this.checkBox_MRE.AutoSize = true;
            this.checkBox_MRE.Checked = true;
            this.checkBox_MRE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_MRE.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_MRE.Location = new System.Drawing.Point(148, 65);
            this.checkBox_MRE.Name = "checkBox_MRE";
            this.checkBox_MRE.Size = new System.Drawing.Size(78, 16);
            this.checkBox_MRE.TabIndex = 0;
            this.checkBox_MRE.Text = "金属&&粗糙";
            this.checkBox_MRE.UseVisualStyleBackColor = true;
            // 
            // checkBox_Specular
            // 
            this.checkBox_Specular.AutoSize = true;
            this.checkBox_Specular.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_Specular.Location = new System.Drawing.Point(232, 65);
            this.checkBox_Specular.Name = "checkBox_Specular";
            this.checkBox_Specular.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Specular.TabIndex = 0;
            this.checkBox_Specular.Text = "Specular";
            this.checkBox_Specular.UseVisualStyleBackColor = true;
            // 
            // label_ExportSkinTips
            // 
            this.label_ExportSkinTips.AutoSize = true;
            this.label_ExportSkinTips.ForeColor = System.Drawing.Color.Silver;
            this.label_ExportSkinTips.Location = new System.Drawing.Point(26, 148);
            this.label_ExportSkinTips.Name = "label_ExportSkinTips";
            this.label_ExportSkinTips.Size = new System.Drawing.Size(245, 12);
            this.label_ExportSkinTips.TabIndex = 5;
            this.label_ExportSkinTips.Text = "部分模型在没有播放动画时无法正确导出骨架";
            // 
            // checkBox_ExportSkeletonAni
            // 
            this.checkBox_ExportSkeletonAni.AutoSize = true;
            this.checkBox_ExportSkeletonAni.Enabled = false;
            this.checkBox_ExportSkeletonAni.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_ExportSkeletonAni.Location = new System.Drawing.Point(28, 189);
            this.checkBox_ExportSkeletonAni.Name = "checkBox_ExportSkeletonAni";
            this.checkBox_ExportSkeletonAni.Size = new System.Drawing.Size(96, 16);
            this.checkBox_ExportSkeletonAni.TabIndex = 1;
            this.checkBox_ExportSkeletonAni.Text = "导出骨骼动画";
            this.checkBox_ExportSkeletonAni.UseVisualStyleBackColor = true;
            // 
            // checkBox_ExportSocketAsBone
            // 
            this.checkBox_ExportSocketAsBone.AutoSize = true;
            this.checkBox_ExportSocketAsBone.Enabled = false;
            this.checkBox_ExportSocketAsBone.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_ExportSocketAsBone.Location = new System.Drawing.Point(130, 189);
            this.checkBox_ExportSocketAsBone.Name = "checkBox_ExportSocketAsBone";
            this.checkBox_ExportSocketAsBone.Size = new System.Drawing.Size(120, 16);
            this.checkBox_ExportSocketAsBone.TabIndex = 1;
            this.checkBox_ExportSocketAsBone.Text = "插槽作为骨骼导出";
            this.checkBox_ExportSocketAsBone.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(26, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "主角体型可以选择tpose动作";
            // 
            // comboBoxEx_ImageType
            // 
            this.comboBoxEx_ImageType.DisplayMember = "Text";
            this.comboBoxEx_ImageType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_ImageType.FormattingEnabled = true;
            this.comboBoxEx_ImageType.ItemHeight = 15;
            this.comboBoxEx_ImageType.Items.AddRange(new object[] {
            this.comboItem_tga,
            this.comboItem_png});
            this.comboBoxEx_ImageType.Location = new System.Drawing.Point(105, 86);
            this.comboBoxEx_ImageType.Name = "comboBoxEx_ImageType";
            this.comboBoxEx_ImageType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEx_ImageType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx_ImageType.TabIndex = 6;
            // 
            // labelX_ImageType
            // 
            this.labelX_ImageType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_ImageType.ForeColor = System.Drawing.Color.Silver;
            this.labelX_ImageType.Location = new System.Drawing.Point(24, 87);
            this.labelX_ImageType.Name = "labelX_ImageType";
            this.labelX_ImageType.Size = new System.Drawing.Size(75, 23);
            this.labelX_ImageType.TabIndex = 7;
            this.labelX_ImageType.Text = "贴图格式：";
            // 
            // comboItem_tga
            // 
            this.comboItem_tga.Text = "tga";
            // 
            // comboItem_png
            // 
            this.comboItem_png.Text = "png";
            // 
            // FbxExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(319, 246);
            this.Controls.Add(this.labelX_ImageType);
            this.Controls.Add(this.comboBoxEx_ImageType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_ExportSkinTips);
            this.Controls.Add(this.labelX_TextureHeight);
            this.Controls.Add(this.labelX_TextureWidth);
            this.Controls.Add(this.buttonX_ExportFbx);
            this.Controls.Add(this.textBox_TextureHeight);
            this.Controls.Add(this.textBox_TextureWidth);
            this.Controls.Add(this.checkBox_ExportSocketAsBone);
            this.Controls.Add(this.checkBox_ExportSkeletonAni);
            this.Controls.Add(this.checkBox_Skin);
            this.Controls.Add(this.checkBox_Specular);
            this.Controls.Add(this.checkBox_MRE);
            this.Controls.Add(this.checkBox_Normal);
            this.Controls.Add(this.checkBox_Diffuse);
            this.Controls.Add(this.checkBox_Material);
            this.DoubleBuffered = true;
            this.FlattenMDIBorder = false;
            this.Name = "FbxExportForm";
            this.RenderFormIcon = false;
            this.TitleText = "Fbx导出";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These controls are created in InitializeComponent and read by the click and checkbox
        /// handlers.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Material;
        private System.Windows.Forms.CheckBox checkBox_Skin;
        private System.Windows.Forms.TextBox textBox_TextureWidth;
        private System.Windows.Forms.TextBox textBox_TextureHeight;
        private DevComponents.DotNetBar.ButtonX buttonX_ExportFbx;
        private DevComponents.DotNetBar.LabelX labelX_TextureWidth;
        private DevComponents.DotNetBar.LabelX labelX_TextureHeight;
        private System.Windows.Forms.CheckBox checkBox_Diffuse;
        private System.Windows.Forms.CheckBox checkBox_Normal;
        private System.Windows.Forms.CheckBox checkBox_MRE;
        private System.Windows.Forms.CheckBox checkBox_Specular;
        private System.Windows.Forms.Label label_ExportSkinTips;
        private System.Windows.Forms.CheckBox checkBox_ExportSkeletonAni;
        private System.Windows.Forms.CheckBox checkBox_ExportSocketAsBone;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_ImageType;
        private DevComponents.DotNetBar.LabelX labelX_ImageType;
        private DevComponents.Editors.ComboItem comboItem_tga;
        private DevComponents.Editors.ComboItem comboItem_png;
    }
}
