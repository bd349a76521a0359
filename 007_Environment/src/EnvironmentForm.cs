/*
 * Lists the scene environment settings from a tab file as a tree and reloads the current scene's
 * environment when a row is selected. The constructor reads the file into m_MapSettingList, then
 * builds one tree node per entry. Each node stores its entry's list index in Tag, so the selection
 * handlers can find that entry's resource path again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using KCommonData;
using ResourcePack;

namespace Environment
{
	public class EnvironmentForm : Form
	{
		/// <summary>
		/// 所有天空状态设置列表数据
		/// </summary>
		public struct SettingData
		{
			public int nId;
			public string strMapName;		// 场景名称
			public string strSettingPath;	// 资源地址
		};

		private System.ComponentModel.IContainer components ;

		/// <summary>
		/// 初始化 EnvironmentForm 类的新实例。
		/// </summary>
		public EnvironmentForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			InitMapSettingList();

			FillAdvTree();
		}

		private ArrayList m_MapSettingList = new ArrayList();

		/// <summary>
		/// 初始化资源列表
		/// </summary>
		private void InitMapSettingList()
		{
			ResourcePack.TabFile settingFile = new ResourcePack.TabFile();
			// The file is read from ResourcePack\SceneEnv.Env under the application's startup
			// folder.
			string strPath = System.Windows.Forms.Application.StartupPath + "\\" +"ResourcePack" + "\\"+"SceneEnv" +".Env";
			bool bOpen = settingFile.OpenTabFile(strPath);
			// If the file can't be opened, the list stays as it was, empty on first construction,
			// and the tree ends up with no nodes.
			if (bOpen)
			{
				m_MapSettingList.Clear();
				for ( int i = 0; i < settingFile.GetRowNum(); i++)
				{
					SettingData modelData;
					// Missing cells fall back to ID 0, name "NoName" and an empty resource path.
					settingFile.GetInteger(i, "ID", 0, out modelData.nId);
					settingFile.GetString(i, "Name", "NoName", out modelData.strMapName);
					settingFile.GetString(i, "ResourcePath", "", out modelData.strSettingPath);
					m_MapSettingList.Add(modelData);
				}
			}
		}

		private void FillAdvTree()
		{
			// Clearing first also removes the designer's placeholder node1.
			advTreeSkybox.Nodes.Clear();
			int nIndex =0;
			foreach(SettingData sData in m_MapSettingList)
			{
				DevComponents.AdvTree.Node node1 = new DevComponents.AdvTree.Node();
				node1.FullRowBackground = true;
				node1.Name = sData.strMapName;
				node1.Text = sData.strMapName;
				node1.FullRowBackground = true;
				// Tag holds the position in m_MapSettingList, so the first row gets 0, the second
				// 1, and so on; nId from the file is not used here.
				node1.Tag = nIndex ++;
				advTreeSkybox.Nodes.Add(node1);
			}
		}

		private void advTreeSkybox_DoubleClick(object sender, EventArgs e)
		{
			if ( advTreeSkybox.SelectedNode == null)
				return;
			DevComponents.AdvTree.Node node = advTreeSkybox.SelectedNode;
			int nModelIndex = (int)(node.Tag);

			SettingData modelData = (SettingData)m_MapSettingList[nModelIndex];
			if (KDataLayer.Instance.Scene != null)
			{
				KDataLayer.Instance.Scene.ReLoadEnvironment(modelData.strSettingPath);

			}
		}

		private void advTreeSkybox_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
		{
			if ( advTreeSkybox.SelectedNode == null)
				return;
			try
			{
				DevComponents.AdvTree.Node node = advTreeSkybox.SelectedNode;
				int nModelIndex = (int)(node.Tag);

				SettingData modelData = (SettingData)m_MapSettingList[nModelIndex];
				// Any failure here, including a missing scene, is caught below and shown to the
				// user in a message box rather than thrown.
				KDataLayer.Instance.Scene.ReLoadEnvironment(modelData.strSettingPath);
			}
			catch ( Exception ex)
			{
				string strError = "EnvironmentForm::advTreeSkybox_AfterNodeSelect :" + ex.Message;
				MessageBox.Show( strError );
			}
		}
		#region Windows 窗体设计器生成的代码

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

		private void InitializeComponent()
		{
			this.advTreeSkybox = new DevComponents.AdvTree.AdvTree();
			this.node1 = new DevComponents.AdvTree.Node();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
			((System.ComponentModel.ISupportInitialize)(this.advTreeSkybox)).BeginInit();
			this.SuspendLayout();
			// 
			// advTreeSkybox
			// 
			this.advTreeSkybox.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.advTreeSkybox.AllowDrop = true;
			this.advTreeSkybox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.advTreeSkybox.BackgroundStyle.Class = "TreeBorderKey";
			this.advTreeSkybox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.advTreeSkybox.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.advTreeSkybox.Location = new System.Drawing.Point(0, 0);
			this.advTreeSkybox.Name = "advTreeSkybox";
			this.advTreeSkybox.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
			this.advTreeSkybox.NodesConnector = this.nodeConnector1;
			this.advTreeSkybox.NodeStyle = this.elementStyle1;
			this.advTreeSkybox.NodeStyleSelected = this.elementStyle2;
			this.advTreeSkybox.PathSeparator = ";";
			this.advTreeSkybox.SelectionBox = false;
			this.advTreeSkybox.Size = new System.Drawing.Size(247, 262);
			this.advTreeSkybox.Styles.Add(this.elementStyle1);
			this.advTreeSkybox.Styles.Add(this.elementStyle2);
			this.advTreeSkybox.TabIndex = 5;
			this.advTreeSkybox.Text = "advTree1";
			this.advTreeSkybox.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeSkybox_AfterNodeSelect);
			// 
			// node1
			// 
			this.node1.Expanded = true;
			this.node1.Name = "node1";
			this.node1.Text = "node1";
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle1
			// 
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.Color.Silver;
			// 
			// elementStyle2
			// 
			this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.elementStyle2.Name = "elementStyle2";
			this.elementStyle2.PaddingBottom = 2;
			this.elementStyle2.PaddingLeft = 2;
			this.elementStyle2.PaddingRight = 2;
			this.elementStyle2.PaddingTop = 2;
			this.elementStyle2.TextColor = System.Drawing.Color.White;
			// 
			// EnvironmentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(247, 262);
			this.Controls.Add(this.advTreeSkybox);
			this.Name = "EnvironmentForm";
			this.Text = "天空";
			((System.ComponentModel.ISupportInitialize)(this.advTreeSkybox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevComponents.AdvTree.AdvTree advTreeSkybox;
		private DevComponents.AdvTree.Node node1;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		private DevComponents.DotNetBar.ElementStyle elementStyle2;

	}
}
