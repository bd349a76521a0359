namespace MovieEditor
{
    partial class KSceneOptionPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSceneOptionPanel));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxX_Fur = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_BakedShadow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Grass = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Env = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_ObjectLOD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Entity = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Client = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_SFX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Scene = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_FarGrass = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Pointlight = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Water = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_SelectMark = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Info = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_VideoInfo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Stone = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_FRUTEX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Tree = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_TrrainLOD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_FPS = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Terrain = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_FarTree = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_EditorRender = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Background = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_GrassOptimization = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_EnvVolume = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_EnvCubeMap = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_CameraAsMainPlayer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonXFoliageStreamingViewSize = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFoliageStreamingViewSize = new System.Windows.Forms.TextBox();
            this.slider_ViewAngleFactor = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxViewAngleFactor = new System.Windows.Forms.TextBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCurrentPackageIndex = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.button_BGColor = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.groupPanel1.Controls.Add(this.buttonXFoliageStreamingViewSize);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.textBoxFoliageStreamingViewSize);
            this.groupPanel1.Controls.Add(this.slider_ViewAngleFactor);
            this.groupPanel1.Controls.Add(this.textBoxViewAngleFactor);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.comboBoxCurrentPackageIndex);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.button_BGColor);
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_Fur, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_BakedShadow, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Grass, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Env, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_ObjectLOD, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Entity, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Client, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_SFX, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Scene, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_FarGrass, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Pointlight, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_Water, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_SelectMark, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Info, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_VideoInfo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Stone, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_FRUTEX, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Tree, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_TrrainLOD, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_FPS, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Terrain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_FarTree, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_EditorRender, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_Background, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_GrassOptimization, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_EnvVolume, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_EnvCubeMap, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxX_CameraAsMainPlayer, 1, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkBoxX_Fur
            // 
            resources.ApplyResources(this.checkBoxX_Fur, "checkBoxX_Fur");
            this.checkBoxX_Fur.Name = "checkBoxX_Fur";
            this.checkBoxX_Fur.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Fur.CheckedChanged += new System.EventHandler(this.checkBoxX_Fur_CheckedChanged);
            // 
            // checkBoxX_BakedShadow
            // 
            resources.ApplyResources(this.checkBoxX_BakedShadow, "checkBoxX_BakedShadow");
            this.checkBoxX_BakedShadow.Name = "checkBoxX_BakedShadow";
            this.checkBoxX_BakedShadow.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_BakedShadow.CheckedChanged += new System.EventHandler(this.checkBoxX_BakedShadow_CheckedChanged);
            // 
            // checkBox_Grass
            // 
            this.checkBox_Grass.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Grass, "checkBox_Grass");
            this.checkBox_Grass.Name = "checkBox_Grass";
            this.checkBox_Grass.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Grass.CheckedChanged += new System.EventHandler(this.checkBox_Grass_CheckedChanged);
            // 
            // checkBox_Env
            // 
            this.checkBox_Env.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Env, "checkBox_Env");
            this.checkBox_Env.Name = "checkBox_Env";
            this.checkBox_Env.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Env.CheckedChanged += new System.EventHandler(this.checkBox_Env_CheckedChanged);
            // 
            // checkBox_ObjectLOD
            // 
            resources.ApplyResources(this.checkBox_ObjectLOD, "checkBox_ObjectLOD");
            this.checkBox_ObjectLOD.Name = "checkBox_ObjectLOD";
            this.checkBox_ObjectLOD.TextColor = System.Drawing.Color.Silver;
            this.checkBox_ObjectLOD.CheckedChanged += new System.EventHandler(this.checkBox_ObjectLOD_CheckedChanged);
            // 
            // checkBox_Entity
            // 
            this.checkBox_Entity.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Entity, "checkBox_Entity");
            this.checkBox_Entity.Name = "checkBox_Entity";
            this.checkBox_Entity.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Entity.CheckedChanged += new System.EventHandler(this.checkBox_Entity_CheckedChanged);
            // 
            // checkBox_Client
            // 
            this.checkBox_Client.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Client, "checkBox_Client");
            this.checkBox_Client.Name = "checkBox_Client";
            this.checkBox_Client.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Client.CheckedChanged += new System.EventHandler(this.checkBox_Client_CheckedChanged);
            // 
            // checkBox_SFX
            // 
            this.checkBox_SFX.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_SFX, "checkBox_SFX");
            this.checkBox_SFX.Name = "checkBox_SFX";
            this.checkBox_SFX.TextColor = System.Drawing.Color.Silver;
            this.checkBox_SFX.CheckedChanged += new System.EventHandler(this.checkBox_SFX_CheckedChanged);
            // 
            // checkBox_Scene
            // 
            this.checkBox_Scene.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Scene, "checkBox_Scene");
            this.checkBox_Scene.Name = "checkBox_Scene";
            this.checkBox_Scene.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Scene.CheckedChanged += new System.EventHandler(this.checkBox_Scene_CheckedChanged);
            // 
            // checkBoxX_FarGrass
            // 
            this.checkBoxX_FarGrass.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxX_FarGrass, "checkBoxX_FarGrass");
            this.checkBoxX_FarGrass.Name = "checkBoxX_FarGrass";
            this.checkBoxX_FarGrass.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_FarGrass.CheckedChanged += new System.EventHandler(this.checkBoxX_FarGrass_CheckedChanged);
            // 
            // checkBox_Pointlight
            // 
            this.checkBox_Pointlight.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Pointlight, "checkBox_Pointlight");
            this.checkBox_Pointlight.Name = "checkBox_Pointlight";
            this.checkBox_Pointlight.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Pointlight.CheckedChanged += new System.EventHandler(this.checkBox_Pointlight_CheckedChanged);
            // 
            // checkBoxX_Water
            // 
            this.checkBoxX_Water.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxX_Water, "checkBoxX_Water");
            this.checkBoxX_Water.Name = "checkBoxX_Water";
            this.checkBoxX_Water.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Water.CheckedChanged += new System.EventHandler(this.checkBoxX_Water_CheckedChanged);
            // 
            // checkBoxX_SelectMark
            // 
            this.checkBoxX_SelectMark.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_SelectMark.Checked = true;
            this.checkBoxX_SelectMark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_SelectMark.CheckValue = "Y";
            resources.ApplyResources(this.checkBoxX_SelectMark, "checkBoxX_SelectMark");
            this.checkBoxX_SelectMark.Name = "checkBoxX_SelectMark";
            this.checkBoxX_SelectMark.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_SelectMark.CheckedChanged += new System.EventHandler(this.checkBoxX_SelectMark_CheckedChanged);
            // 
            // checkBox_Info
            // 
            this.checkBox_Info.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Info, "checkBox_Info");
            this.checkBox_Info.Name = "checkBox_Info";
            this.checkBox_Info.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Info.CheckedChanged += new System.EventHandler(this.checkBox_Info_CheckedChanged);
            // 
            // checkBox_VideoInfo
            // 
            this.checkBox_VideoInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_VideoInfo, "checkBox_VideoInfo");
            this.checkBox_VideoInfo.Name = "checkBox_VideoInfo";
            this.checkBox_VideoInfo.TextColor = System.Drawing.Color.Silver;
            this.checkBox_VideoInfo.CheckedChanged += new System.EventHandler(this.checkBox_VideoInfo_CheckedChanged);
            // 
            // checkBox_Stone
            // 
            this.checkBox_Stone.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Stone, "checkBox_Stone");
            this.checkBox_Stone.Name = "checkBox_Stone";
            this.checkBox_Stone.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Stone.CheckedChanged += new System.EventHandler(this.checkBox_Stone_CheckedChanged);
            // 
            // checkBox_FRUTEX
            // 
            this.checkBox_FRUTEX.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_FRUTEX, "checkBox_FRUTEX");
            this.checkBox_FRUTEX.Name = "checkBox_FRUTEX";
            this.checkBox_FRUTEX.TextColor = System.Drawing.Color.Silver;
            this.checkBox_FRUTEX.CheckedChanged += new System.EventHandler(this.checkBox_FRUTEX_CheckedChanged);
            // 
            // checkBox_Tree
            // 
            this.checkBox_Tree.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Tree, "checkBox_Tree");
            this.checkBox_Tree.Name = "checkBox_Tree";
            this.checkBox_Tree.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Tree.CheckedChanged += new System.EventHandler(this.checkBox_Tree_CheckedChanged);
            // 
            // checkBoxX_TrrainLOD
            // 
            resources.ApplyResources(this.checkBoxX_TrrainLOD, "checkBoxX_TrrainLOD");
            this.checkBoxX_TrrainLOD.Name = "checkBoxX_TrrainLOD";
            this.checkBoxX_TrrainLOD.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_TrrainLOD.CheckedChanged += new System.EventHandler(this.checkBoxX_TrrainLOD_CheckedChanged);
            // 
            // checkBox_FPS
            // 
            this.checkBox_FPS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_FPS, "checkBox_FPS");
            this.checkBox_FPS.Name = "checkBox_FPS";
            this.checkBox_FPS.TextColor = System.Drawing.Color.Silver;
            this.checkBox_FPS.CheckedChanged += new System.EventHandler(this.checkBox_FPS_CheckedChanged);
            // 
            // checkBox_Terrain
            // 
            this.checkBox_Terrain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Terrain, "checkBox_Terrain");
            this.checkBox_Terrain.Name = "checkBox_Terrain";
            this.checkBox_Terrain.Tag = "";
            this.checkBox_Terrain.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Terrain.CheckedChanged += new System.EventHandler(this.checkBox_Terrain_CheckedChanged);
            // 
            // checkBoxX_FarTree
            // 
            this.checkBoxX_FarTree.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxX_FarTree, "checkBoxX_FarTree");
            this.checkBoxX_FarTree.Name = "checkBoxX_FarTree";
            this.checkBoxX_FarTree.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_FarTree.CheckedChanged += new System.EventHandler(this.checkBoxX_FarTree_CheckedChanged);
            // 
            // checkBox_EditorRender
            // 
            resources.ApplyResources(this.checkBox_EditorRender, "checkBox_EditorRender");
            this.checkBox_EditorRender.Name = "checkBox_EditorRender";
            this.checkBox_EditorRender.TextColor = System.Drawing.Color.Silver;
            this.checkBox_EditorRender.CheckedChanged += new System.EventHandler(this.checkBox_EditorRender_CheckedChanged);
            // 
            // checkBox_Background
            // 
            this.checkBox_Background.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_Background, "checkBox_Background");
            this.checkBox_Background.Name = "checkBox_Background";
            this.checkBox_Background.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Background.CheckedChanged += new System.EventHandler(this.checkBox_Background_CheckedChanged);
            // 
            // checkBoxX_GrassOptimization
            // 
            this.checkBoxX_GrassOptimization.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxX_GrassOptimization, "checkBoxX_GrassOptimization");
            this.checkBoxX_GrassOptimization.Name = "checkBoxX_GrassOptimization";
            this.checkBoxX_GrassOptimization.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_GrassOptimization.CheckedChanged += new System.EventHandler(this.checkBoxX_GrassOptimization_CheckedChanged);
            // 
            // checkBoxX_EnvVolume
            // 
            this.checkBoxX_EnvVolume.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxX_EnvVolume, "checkBoxX_EnvVolume");
            this.checkBoxX_EnvVolume.Name = "checkBoxX_EnvVolume";
            this.checkBoxX_EnvVolume.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_EnvVolume.CheckedChanged += new System.EventHandler(this.checkBoxX_EnvVolume_CheckedChanged);
            // 
            // checkBox_EnvCubeMap
            // 
            this.checkBox_EnvCubeMap.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBox_EnvCubeMap, "checkBox_EnvCubeMap");
            this.checkBox_EnvCubeMap.Name = "checkBox_EnvCubeMap";
            this.checkBox_EnvCubeMap.TextColor = System.Drawing.Color.Silver;
            this.checkBox_EnvCubeMap.CheckedChanged += new System.EventHandler(this.checkBox_EnvCubeMap_CheckedChanged);
            // 
            // checkBoxX_CameraAsMainPlayer
            // 
            resources.ApplyResources(this.checkBoxX_CameraAsMainPlayer, "checkBoxX_CameraAsMainPlayer");
            this.checkBoxX_CameraAsMainPlayer.Name = "checkBoxX_CameraAsMainPlayer";
            this.checkBoxX_CameraAsMainPlayer.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_CameraAsMainPlayer.CheckedChanged += new System.EventHandler(this.checkBoxX_CameraAsMainPlayer_CheckedChanged);
            // 
            // buttonXFoliageStreamingViewSize
            // 
            this.buttonXFoliageStreamingViewSize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXFoliageStreamingViewSize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXFoliageStreamingViewSize.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonXFoliageStreamingViewSize, "buttonXFoliageStreamingViewSize");
            this.buttonXFoliageStreamingViewSize.Name = "buttonXFoliageStreamingViewSize";
            this.buttonXFoliageStreamingViewSize.Click += new System.EventHandler(this.buttonXFoliageStreamingViewSize_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxFoliageStreamingViewSize
            // 
            resources.ApplyResources(this.textBoxFoliageStreamingViewSize, "textBoxFoliageStreamingViewSize");
            this.textBoxFoliageStreamingViewSize.Name = "textBoxFoliageStreamingViewSize";
            // 
            // slider_ViewAngleFactor
            // 
            this.slider_ViewAngleFactor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slider_ViewAngleFactor.LabelWidth = 1;
            resources.ApplyResources(this.slider_ViewAngleFactor, "slider_ViewAngleFactor");
            this.slider_ViewAngleFactor.Name = "slider_ViewAngleFactor";
            this.slider_ViewAngleFactor.TextColor = System.Drawing.Color.Silver;
            this.slider_ViewAngleFactor.Value = 55;
            this.slider_ViewAngleFactor.ValueChanged += new System.EventHandler(this.slider_ViewAngleFactor_ValueChanged);
            // 
            // textBoxViewAngleFactor
            // 
            resources.ApplyResources(this.textBoxViewAngleFactor, "textBoxViewAngleFactor");
            this.textBoxViewAngleFactor.Name = "textBoxViewAngleFactor";
            this.textBoxViewAngleFactor.TextChanged += new System.EventHandler(this.textBoxViewAngleFactor_TextChanged);
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // comboBoxCurrentPackageIndex
            // 
            this.comboBoxCurrentPackageIndex.DisplayMember = "Text";
            this.comboBoxCurrentPackageIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCurrentPackageIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentPackageIndex.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCurrentPackageIndex, "comboBoxCurrentPackageIndex");
            this.comboBoxCurrentPackageIndex.Name = "comboBoxCurrentPackageIndex";
            this.comboBoxCurrentPackageIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentPackageIndex_SelectedIndexChanged);
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // button_BGColor
            // 
            this.button_BGColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            resources.ApplyResources(this.button_BGColor, "button_BGColor");
            this.button_BGColor.Name = "button_BGColor";
            this.button_BGColor.UseVisualStyleBackColor = true;
            this.button_BGColor.Click += new System.EventHandler(this.button_BGColor_Click);
            // 
            // KSceneOptionPanel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupPanel1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "KSceneOptionPanel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KSceneOptionPanel_FormClosing);
            this.Shown += new System.EventHandler(this.KSceneOptionPanel_Shown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Scene;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Client;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Entity;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Env;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Grass;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Terrain;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Stone;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_VideoInfo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Info;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Tree;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_SFX;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_FPS;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_FRUTEX;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_TrrainLOD;
        private System.Windows.Forms.Button button_BGColor;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Pointlight;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_SelectMark;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Water;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnvVolume;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxCurrentPackageIndex;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.TextBox textBoxViewAngleFactor;
        private DevComponents.DotNetBar.Controls.Slider slider_ViewAngleFactor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_FarGrass;
        private System.Windows.Forms.TextBox textBoxFoliageStreamingViewSize;
        private DevComponents.DotNetBar.ButtonX buttonXFoliageStreamingViewSize;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_ObjectLOD;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_EnvCubeMap;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Background;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_EditorRender;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_FarTree;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_GrassOptimization;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CameraAsMainPlayer;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_BakedShadow;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Fur;
    }
}
