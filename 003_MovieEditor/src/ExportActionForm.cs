/*
 * Shows a modal dialog that collects an exported action's name, start and end frame, track usage
 * and target (file or scene), and hands them back through read-only properties. The caller sets
 * IsObjectCamera before showing the form, since that setter fills the track-usage list and Export
 * refuses to close while nothing is selected. On Export the text boxes are parsed into the fields
 * and DialogResult becomes OK. The caller reads the properties only after that.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace MovieEditor
{
	public class ExportActionForm : DevComponents.DotNetBar.Office2007RibbonForm
	{
        private System.ComponentModel.IContainer components;
        private RibbonControl ribbonControl1;
        private LabelX labelX1;
        private LabelX labelX2;
        private TextBoxX textBoxX1;
        private TextBoxX textBoxX2;
        private Button button_Export;
        private TextBoxX textBoxX_Name;
        private LabelX labelX3;
        private ButtonX buttonXCancel;
        private System.Windows.Forms.RadioButton radioButton_File;
        private System.Windows.Forms.RadioButton radioButton_Scene;
        private System.Windows.Forms.ComboBox comboBox_TrackUsage;
        private LabelX labelX4;        

        private string m_strName = string.Empty;
        private int m_nStartFrame;
        /// <summary>
        /// Matches the end-frame box's initial text "30"; it is overwritten from that box on every
        /// Export click even while the box is hidden.
        /// </summary>
        private int m_nEndFrame = 30;
        private bool m_bExportToScene;

        public string ActionName
        {
            get { return m_strName; }
        }

        public int StartFrame
        {
            get { return m_nStartFrame; }
        }

        public int ActionLength
        {
            get 
            {
                // For example, start 10 and end 25 give 15, while start 30 and end 30 give 0,
                // which is raised to 1 so a length is never below one frame.
                int nLength = (m_nEndFrame - m_nStartFrame) ;
                if (nLength < 1)
                {
                    nLength = 1;
                }
                return nLength; 
            }
        }

        public bool IsExporToScene
        {
            get { return m_bExportToScene; }
        }

        private bool m_bIsObjectCamera;
        public bool IsObjectCamera
        {
            get { return m_bIsObjectCamera; }
            set 
            {
                m_bIsObjectCamera = value;
                // Clearing first keeps repeated sets from adding duplicates; it also drops any
                // earlier selection, so SelectedItem is null until the user picks again.
                comboBox_TrackUsage.Items.Clear();
                if (m_bIsObjectCamera)
                {
                    comboBox_TrackUsage.Items.Add("ETU_Camera");
                    comboBox_TrackUsage.Items.Add("ETU_CameraLookAt");
                }
                else
                {
                    comboBox_TrackUsage.Items.Add("ETU_Normal");
                }
            }
        }

		public ExportActionForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
        }
        
        public bool EanbleExportToScene
        {
            get { return radioButton_Scene.Enabled; }
            set { radioButton_Scene.Enabled = value; }
        }

        public bool VisableEndFrame
        {
            get { return textBoxX2.Visible; }
            set 
            {
                textBoxX2.Visible = value;
                labelX2.Visible = value;
            }
        }

        private EnumTrackUsage m_TrackUsage;
        public EnumTrackUsage TrackUsage
        {
            get { return m_TrackUsage; }
        }

        /// <summary>
        /// If either int.Parse throws, the exception is caught and shown, and the dialog stays
        /// open. Fields assigned before the failing parse keep their new values.
        /// </summary>
        private void button_Export_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_strName = this.textBoxX_Name.Text;
                m_nStartFrame = int.Parse(this.textBoxX1.Text);
                m_nEndFrame = int.Parse(this.textBoxX2.Text);
                if (comboBox_TrackUsage.SelectedItem != null)
                {
                    string strInfo = (string)comboBox_TrackUsage.SelectedItem;
                    // The combo entry is parsed by name, so each string added in IsObjectCamera
                    // must name an EnumTrackUsage member or Enum.Parse throws into the catch
                    // below.
                    m_TrackUsage = (EnumTrackUsage)Enum.Parse(typeof(EnumTrackUsage), strInfo);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("没选择轨迹用途!!");
                    return;
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show("ExportAction::button_Export_Click :" + err.Message);
            }
        }

        private void buttonXCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void radioButton_File_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the File button's event is wired. Because the two radio buttons share a
            // container, checking Scene unchecks File and still fires this event, so the Scene
            // state is read here.
            m_bExportToScene = this.radioButton_Scene.Checked;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_Export = new System.Windows.Forms.Button();
            this.textBoxX_Name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.buttonXCancel = new DevComponents.DotNetBar.ButtonX();
            this.radioButton_File = new System.Windows.Forms.RadioButton();
            this.radioButton_Scene = new System.Windows.Forms.RadioButton();
            this.comboBox_TrackUsage = new System.Windows.Forms.ComboBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.CaptionVisible = true;
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(4, 1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue;
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonControl1.Size = new System.Drawing.Size(211, 31);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 0;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(16, 67);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(55, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "开始帧";
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(17, 96);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(55, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "结束帧";
            this.labelX2.Visible = false;
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Location = new System.Drawing.Point(100, 68);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(100, 21);
            this.textBoxX1.TabIndex = 3;
            this.textBoxX1.Text = "0";
            // 
            // textBoxX2
            // 
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Location = new System.Drawing.Point(101, 96);
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.Size = new System.Drawing.Size(100, 21);
            this.textBoxX2.TabIndex = 4;
            this.textBoxX2.Text = "30";
            this.textBoxX2.Visible = false;
            // 
            // button_Export
            // 
            this.button_Export.Location = new System.Drawing.Point(16, 174);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(75, 23);
            this.button_Export.TabIndex = 5;
            this.button_Export.Text = "导出";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // textBoxX_Name
            // 
            this.textBoxX_Name.Border.Class = "TextBoxBorder";
            this.textBoxX_Name.Location = new System.Drawing.Point(100, 41);
            this.textBoxX_Name.Name = "textBoxX_Name";
            this.textBoxX_Name.Size = new System.Drawing.Size(100, 21);
            this.textBoxX_Name.TabIndex = 6;
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(16, 42);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 20);
            this.labelX3.TabIndex = 7;
            this.labelX3.Text = "名字：";
            // 
            // buttonXCancel
            // 
            this.buttonXCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonXCancel.Location = new System.Drawing.Point(125, 174);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonXCancel.TabIndex = 8;
            this.buttonXCancel.Text = "取消";
            this.buttonXCancel.Click += new System.EventHandler(this.buttonXCancel_Click);
            // 
            // radioButton_File
            // 
            this.radioButton_File.AutoSize = true;
            this.radioButton_File.Checked = true;
            this.radioButton_File.Location = new System.Drawing.Point(16, 149);
            this.radioButton_File.Name = "radioButton_File";
            this.radioButton_File.Size = new System.Drawing.Size(59, 16);
            this.radioButton_File.TabIndex = 9;
            this.radioButton_File.TabStop = true;
            this.radioButton_File.Text = "到文件";
            this.radioButton_File.UseVisualStyleBackColor = true;
            this.radioButton_File.CheckedChanged += new System.EventHandler(this.radioButton_File_CheckedChanged);
            // 
            // radioButton_Scene
            // 
            this.radioButton_Scene.AutoSize = true;
            this.radioButton_Scene.Location = new System.Drawing.Point(101, 149);
            this.radioButton_Scene.Name = "radioButton_Scene";
            this.radioButton_Scene.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Scene.TabIndex = 9;
            this.radioButton_Scene.TabStop = true;
            this.radioButton_Scene.Text = "到场景";
            this.radioButton_Scene.UseVisualStyleBackColor = true;
            // 
            // comboBox_TrackUsage
            // 
            this.comboBox_TrackUsage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TrackUsage.FormattingEnabled = true;
            this.comboBox_TrackUsage.Location = new System.Drawing.Point(101, 124);
            this.comboBox_TrackUsage.Name = "comboBox_TrackUsage";
            this.comboBox_TrackUsage.Size = new System.Drawing.Size(99, 20);
            this.comboBox_TrackUsage.TabIndex = 10;
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(17, 124);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 23);
            this.labelX4.TabIndex = 11;
            this.labelX4.Text = "用途";
            // 
            // ExportActionForm
            // 
            this.ClientSize = new System.Drawing.Size(219, 219);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.comboBox_TrackUsage);
            this.Controls.Add(this.radioButton_Scene);
            this.Controls.Add(this.radioButton_File);
            this.Controls.Add(this.buttonXCancel);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.textBoxX_Name);
            this.Controls.Add(this.button_Export);
            this.Controls.Add(this.textBoxX2);
            this.Controls.Add(this.textBoxX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.ribbonControl1);
            this.EnableGlass = false;
            this.Name = "ExportActionForm";
            this.Text = "导出action";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
